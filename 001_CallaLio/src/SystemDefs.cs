namespace CallaLio
{
   #region Initialization Test Enumerations

   /// <summary>
   /// Initialization test phases
   /// </summary>
   public enum InitTestPhase_t
   {
      /// <summary>
      /// Values are implicit from 0, so inserting a member shifts every later value.
      /// </summary>
      InitSystemInitializing,
      InitSystemStartTests,
      InitSystemCableTest,
      InitSystemTableTest,
      InitSystemThermalTest,
      InitSystemCarriageHoming,
      InitSystemPaperTest,
      InitSystemCameraTest,
      InitSystemTankTest,
      InitSystemSupportJetTest,
      InitSystemBuildJetTest,
      InitSystemPlateTest,
      InitSystemComplete,
   }

      #endregion Initialization Test Enumerations

   #region System Enumerations

   /// <summary>
   /// Material types.
   /// </summary>
   public enum MaterialKind_t : int
   {
      /// <summary>
      /// Values 0 and 1 both mean no usable material kind; only 2 and 3 name one.
      /// </summary>
      UnknownMaterial = 0,    // Indicates Unknown BadgeId
      UnspecifiedMaterial = 1,    // Indicates BadgeId is good, but some other part of label failed
      BuildMaterial = 2,
      SupportMaterial = 3
   }

   /// <summary>
   /// thermal display type.
   /// </summary>
   public enum ThermalKind_t : int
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
   /// Printer Model types.
   /// </summary>
   public enum MachineKind_t : int
   {
      UnknownUnit = 0,
      JewelryUnit = 1,
      DentalUnit = 2,
      /// <summary>
      /// The underscore is needed because an identifier cannot start with a digit.
      /// </summary>
      _3ZProUnit = 3,
      _3ZStudioUnit = 4,
      _3ZLabUnit = 5,
      _3ZSprayUnit = 6,
      _3ZMaxUnit = 7,
      _3ZMax2Unit = 8
   }

   /// <summary>
   /// Jet kinds.
   /// </summary>
   public enum JetKind_t : int
   {
      JetNone = 0,
      JetBld = 1,
      JetSpt = 2,
      /// <summary>
      /// The value equals JetBld | JetSpt, although the enum is not marked as flags.
      /// </summary>
      JetBldSpt = 3
   }

   /// <summary>
   /// Jet volumes.
   /// </summary>
   public enum JetVolume_t : int
   {
      JetVolUnknown = 0,
      JetVolHighBld = 1,
      JetVolLowBld = 2,
      JetVolHighSpt = 3,
      JetVolLowSpt = 4
   }

   #endregion System Enumerations

}
