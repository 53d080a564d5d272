/*
 * Declares shared types for the namespace: a delegate for command handlers and enums for material,
 * machine, jet, jet volume, thermal zone and init-test phase. Five of the six enums put 0 on an
 * unknown or none member, which is also the value an unassigned enum field holds. InitTestPhase_t
 * instead starts at 0 with the initializing phase.
 */
namespace CallaLio
{
    /// <summary>
    /// Handler signature that receives the raising object together with the Command it delivers.
    /// </summary>
    public delegate void ReceivedCmdEventDelegate(object sender, Command cmd);

    public enum MaterialKind_t
    {
        UnknownMaterial = 0,
        UnspecifiedMaterial = 1,
        BuildMaterial = 2,
        SupportMaterial = 3
    }

    public enum MachineKind_t
    {
        UnknownUnit = 0,
        JewelryUnit = 1,
        DentalUnit = 2,
        _3ZProUnit = 3,
        _3ZStudioUnit = 4,
        _3ZLabUnit = 5,
        _3ZSprayUnit = 6,
        _3ZMaxUnit = 7,
        _3ZMax2Unit = 8
    }

    public enum JetKind_t
    {
        JetNone = 0,
        JetBld = 1,
        JetSpt = 2,
        /// <summary>
        /// Its value 3 equals JetBld | JetSpt, though the enum is not marked with a Flags
        /// attribute.
        /// </summary>
        JetBldSpt = 3
    }

    public enum JetVolume_t
    {
        JetVolUnknown = 0,
        JetVolHighBld = 1,
        JetVolLowBld = 2,
        JetVolHighSpt = 3,
        JetVolLowSpt = 4,
    }



    public enum ThermalKind_t
    {
        Unknown = 0,
        BuildJet = 1,
        BuildLine = 2,
        SupportJet = 3,
        SupportLine = 4,
        Tanks = 5,
        Chamber = 6
    }

    /// <summary>
    /// Enumeration defines the init tests and their sequence order in equipment that uses
    /// automted test.
    /// </summary>
    public enum InitTestPhase_t
    {
        /// <summary>
        /// Values rise in the order the summary gives, so phases can be compared numerically to
        /// tell which comes first.
        /// </summary>
        InitSystemInitializing = 0,
        InitSystemStartTests = 1,
        InitSystemCableTest = 2,
        InitSystemTableTest = 3,
        InitSystemThermalTest = 4,
        InitSystemCarriageHoming = 5,
        InitSystemPaperTest = 6,
        InitSystemCameraTest = 7,
        InitSystemTankTest = 8,
        InitSystemSupportJetTest = 9,
        InitSystemBuildJetTest = 10,
        InitSystemPlateTest = 11,
        InitSystemComplete = 12
    }
}
