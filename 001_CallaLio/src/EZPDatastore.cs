/*
 * Defines the byte-level data model for a command protocol. It has three parts: a four-part
 * version record, a command frame builder with readers for its header words, and a set of structs
 * that each decode one tag-length-value block from a byte buffer. Each decoding constructor wraps
 * the buffer at an offset in a TlvObject and reads every field by a tag taken from a matching
 * tlv…_t enum, passing a second argument per field. Nested blocks come back as embedded
 * TlvObjects, which are null-checked before use. The state enums give names to the codes those
 * blocks carry, and all integers go through BitConverter, so they use the host's byte order.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Windows.Forms;

namespace CallaLio
{
    /// <summary>
    /// Serves as the container for all nested types and holds one instance value: the version built
    /// by the bool constructor. A default-constructed EZPDatastore has every field zero.
    /// </summary>
    public struct EZPDatastore
    {
        /// <summary>
        /// After the bool constructor this holds 1.8.84 with the revision copied from
        /// m_subCommandSetVersion. Under default construction all four parts stay 0.
        /// </summary>
        public ezp_shared_version m_version;
        /// <summary>
        /// Is 0 under default construction. The bool constructor sets it and then copies it into
        /// m_version.revision, so the two agree only after that constructor has run.
        /// </summary>
        public int m_subCommandSetVersion;

        /// <summary>
        /// The bool argument is never read. The : this() call zero-fills every field first, so the
        /// body does not have to assign each field to satisfy C#'s struct definite-assignment rule.
        /// </summary>
        public EZPDatastore(bool dontcare)
            : this()
        {
            // Must run before the init call below, which reads this value as the revision. If the
            // two lines were swapped, the revision would be written as 0.
            m_subCommandSetVersion = 43;
            m_version.major = m_version.minor = m_version.build = m_version.revision = 0;
            // Overwrites all four parts that were zeroed on the line above, giving 1.8.84.43.
            m_version.init(1, 8, 84, m_subCommandSetVersion);
        }

        /// <summary>
        /// Holds four 32-bit parts: major, minor, build and revision. Both CopyTo overloads and
        /// GetVersion move them as 16 bytes in that order, which is the figure Size reports.
        /// </summary>
        public struct ezp_shared_version {
            /// <summary>
            /// Plain assignment with no range check, so negative parts are accepted here.
            /// GetVersion's call to the Version constructor would reject those same values when
            /// reading them back.
            /// </summary>
            public void init(int _major, int _minor, int _build, int _revision) {
                major = _major;
                minor = _minor;
                build = _build;
                revision = _revision;
            }

            /// <summary>
            /// Writes the four parts as 4-byte integers starting at offset and returns the offset
            /// just past them, so calls can be chained. For example, offset 8 fills bytes 8 to 23
            /// and returns 24. Array.CopyTo throws ArgumentException when fewer than 4 bytes remain
            /// at a step, and any parts written before that point stay in the buffer.
            /// </summary>
            public int CopyTo(byte[] buffer, int offset) {
                byte[] temp = BitConverter.GetBytes(this.major);
                temp.CopyTo(buffer, offset);
                offset += 4;
                
                temp = BitConverter.GetBytes(this.minor);
                temp.CopyTo(buffer, offset);
                offset += 4;
                
                temp = BitConverter.GetBytes(this.build);
                temp.CopyTo(buffer, offset);
                offset += 4;

                temp = BitConverter.GetBytes(this.revision);
                temp.CopyTo(buffer, offset);
                offset += 4;

                return offset;
            }

            /// <summary>
            /// Uses the same 16-byte layout, taking the parts from a System.Version. A Version
            /// built from only two or three parts reports -1 for Build or Revision. In that case -1
            /// is written as four 0xFF bytes, which is the same in either byte order.
            /// </summary>
            public static int CopyTo(Version version, byte[] buffer, int offset) {
                byte[] temp = BitConverter.GetBytes(version.Major);
                temp.CopyTo(buffer, offset);
                offset += 4;

                temp = BitConverter.GetBytes(version.Minor);
                temp.CopyTo(buffer, offset);
                offset += 4;

                temp = BitConverter.GetBytes(version.Build);
                temp.CopyTo(buffer, offset);
                offset += 4;

                temp = BitConverter.GetBytes(version.Revision);
                temp.CopyTo(buffer, offset);
                offset += 4;

                return offset;
            }

            /// <summary>
            /// Returns null instead of throwing when buffer is null or shorter than offset + 16.
            /// Otherwise it reads the parts in CopyTo order. The Version constructor throws
            /// ArgumentOutOfRangeException for any negative part, so a buffer holding -1 for build
            /// or revision cannot be read back this way.
            /// </summary>
            public static Version GetVersion(byte[] buffer, int offset) {
                Version v = null;
                // One length check covers all 16 bytes, so the method never does a partial read.
                // For example, offset 4 on a 20-byte buffer passes because 4 + 16 = 20, while a
                // 19-byte buffer returns null.
                if (buffer != null && buffer.Length >= offset + ezp_shared_version.Size) {
                    int major = BitConverter.ToInt32(buffer, offset);
                    offset += 4;
                    
                    int minor = BitConverter.ToInt32(buffer, offset);
                    offset += 4;
                    
                    int build = BitConverter.ToInt32(buffer, offset);
                    offset += 4;
                    
                    int revision = BitConverter.ToInt32(buffer, offset);
                    offset += 4;

                    // Reached only when all four reads succeed, so a non-null result always
                    // carries four explicit parts.
                    v = new Version(major, minor, build, revision);
                }
                return v;
            }

            public int major;
            public int minor;
            public int build;
            public int revision;

            /// <summary>
            /// Four ints at 4 bytes each, giving 16. CmdWrapper.Size and the offsets used by GetPHC
            /// and GetResult are all computed from this value.
            /// </summary>
            public static int Size {
                get { return (4 * 4); }
            }
        }

        /// <summary>
        /// Decodes one block of 52 boolean flags, tags 0x00 to 0x33 from tlvCommandEnables_t, with
        /// one field per tag.
        /// </summary>
        public struct CommandEnables
        {
            /// <summary>
            /// Reads every tag in enum order, each with false as the second argument. The field a
            /// tag lands in depends only on the enum member named at that line, so renumbering
            /// tlvCommandEnables_t changes which flag each field receives. This constructor has no
            /// : this(), so any field added to the struct needs an assignment here or the struct
            /// will not compile.
            /// </summary>
            public CommandEnables(byte[] buffer, int offset) {
                TlvObject tlv = new TlvObject(buffer, offset);
                StartJobEnable = tlv.getBool((byte)tlvCommandEnables_t.StartJobEnable_e, false);
                EnterStandbyEnable = tlv.getBool((byte)tlvCommandEnables_t.EnterStandbyEnable_e, false);
                WakeSystemEnable = tlv.getBool((byte)tlvCommandEnables_t.WakeSystemEnable_e, false);
                PauseJobEnable = tlv.getBool((byte)tlvCommandEnables_t.PauseJobEnable_e, false);
                ResumeJobEnable = tlv.getBool((byte)tlvCommandEnables_t.ResumeJobEnable_e, false);
                ClearJobEnable = tlv.getBool((byte)tlvCommandEnables_t.ClearJobEnable_e, false);
                TerminateJobEnable = tlv.getBool((byte)tlvCommandEnables_t.TerminateJobEnable_e, false);
                FinishJobEnable = tlv.getBool((byte)tlvCommandEnables_t.FinishJobEnable_e, false);
                CrossPlateUsageConfirmedEnable = tlv.getBool((byte)tlvCommandEnables_t.CrossPlateUsageConfirmedEnable_e, false);
                CoverOpenEnable = tlv.getBool((byte)tlvCommandEnables_t.CoverOpenEnable_e, false);
                MoveTableEnable = tlv.getBool((byte)tlvCommandEnables_t.MoveTableEnable_e, false);
                TrimCutEnable = tlv.getBool((byte)tlvCommandEnables_t.TrimCutEnable_e, false);
                FoamCutEnable = tlv.getBool((byte)tlvCommandEnables_t.FoamCutEnable_e, false);
                PrintheadsEnable = tlv.getBool((byte)tlvCommandEnables_t.PrintheadsEnable_e, false);
                JetMaintBldEnable = tlv.getBool((byte)tlvCommandEnables_t.JetMaintBldEnable_e, false);
                JetMaintSptEnable = tlv.getBool((byte)tlvCommandEnables_t.JetMaintSptEnable_e, false);
                CameraEnable = tlv.getBool((byte)tlvCommandEnables_t.CameraEnable_e, false);
                PaperEnable = tlv.getBool((byte)tlvCommandEnables_t.PaperEnable_e, false);
                AddBldMatEnable = tlv.getBool((byte)tlvCommandEnables_t.AddBldMatEnable_e, false);
                AddSptMatEnable = tlv.getBool((byte)tlvCommandEnables_t.AddSptMatEnable_e, false);
                StopAllActionEnable = tlv.getBool((byte)tlvCommandEnables_t.StopAllActionEnable_e, false);
                FunctionTestsEnable = tlv.getBool((byte)tlvCommandEnables_t.FunctionTestsEnable_e, false);
                CarriageHomeEnable = tlv.getBool((byte)tlvCommandEnables_t.CarriageHomeEnable_e, false);
                CarriageParkEnable = tlv.getBool((byte)tlvCommandEnables_t.CarriageParkEnable_e, false);
                CutterPowerEnable = tlv.getBool((byte)tlvCommandEnables_t.CutterPowerEnable_e, false);
                CutterPickupTestEnable = tlv.getBool((byte)tlvCommandEnables_t.CutterPickupTestEnable_e, false);
                VacuumPowerEnable = tlv.getBool((byte)tlvCommandEnables_t.VacuumPowerEnable_e, false);
                FanPowerEnable = tlv.getBool((byte)tlvCommandEnables_t.FanPowerEnable_e, false);
                TableMoveDownEnable = tlv.getBool((byte)tlvCommandEnables_t.TableMoveDownEnable_e, false);
                TableMoveUpEnable = tlv.getBool((byte)tlvCommandEnables_t.TableMoveUpEnable_e, false);
                PaperAdvanceEnable = tlv.getBool((byte)tlvCommandEnables_t.PaperAdvanceEnable_e, false);
                PaperSolenoidEnable = tlv.getBool((byte)tlvCommandEnables_t.PaperSolenoidEnable_e, false);
                JetQuickRecoverEnable = tlv.getBool((byte)tlvCommandEnables_t.JetQuickRecoverEnable_e, false);
                JetFullRecoverEnable = tlv.getBool((byte)tlvCommandEnables_t.JetFullRecoverEnable_e, false);
                JetSetupEnable = tlv.getBool((byte)tlvCommandEnables_t.JetSetupEnable_e, false);
                JetReplaceEnable = tlv.getBool((byte)tlvCommandEnables_t.JetReplaceEnable_e, false);
                JetTestEnable = tlv.getBool((byte)tlvCommandEnables_t.JetTestEnable_e, false);
                JetMultiTestEnable = tlv.getBool((byte)tlvCommandEnables_t.JetMultiTestEnable_e, false);
                JetPurgeEnable = tlv.getBool((byte)tlvCommandEnables_t.JetPurgeEnable_e, false);
                JetFirePurgeEnable = tlv.getBool((byte)tlvCommandEnables_t.JetFirePurgeEnable_e, false);
                JetWipeEnable = tlv.getBool((byte)tlvCommandEnables_t.JetWipeEnable_e, false);
                JetCalLowVolumeEnable = tlv.getBool((byte)tlvCommandEnables_t.JetCalLowVolumeEnable_e, false);
                JetCalHighVolumeEnable = tlv.getBool((byte)tlvCommandEnables_t.JetCalHighVolumeEnable_e, false);
                JetCalOffsetEnable = tlv.getBool((byte)tlvCommandEnables_t.JetCalOffsetEnable_e, false);
                JetVerifyOffsetEnable = tlv.getBool((byte)tlvCommandEnables_t.JetVerifyOffsetEnable_e, false);
                JetVerifyChipLowVolEnable = tlv.getBool((byte)tlvCommandEnables_t.JetVerifyChipLowVolEnable_e, false);
                JetVerifyChipHighVolEnable = tlv.getBool((byte)tlvCommandEnables_t.JetVerifyChipHighVolEnable_e, false);
                JetAdjustVoltageEnable = tlv.getBool((byte)tlvCommandEnables_t.JetAdjustVoltageEnable_e, false);
                JetResetVoltageLastCalibratedEnable = tlv.getBool((byte)tlvCommandEnables_t.JetResetVoltageLastCalibratedEnable_e, false);
                JetResetVoltageFactoryEnable = tlv.getBool((byte)tlvCommandEnables_t.JetResetVoltageFactoryEnable_e, false);
                JetResetOffsetsEnable = tlv.getBool((byte)tlvCommandEnables_t.JetResetOffsetsEnable_e, false);
                CutbackEnable = tlv.getBool((byte)tlvCommandEnables_t.CutbackEnable_e, false);
            }

            /// <summary>
            /// Field order matches tag order, but decoding does not depend on it. Only the tag
            /// passed to getBool links a field to its data.
            /// </summary>
            public bool StartJobEnable;
            public bool EnterStandbyEnable;
            public bool WakeSystemEnable;
            public bool PauseJobEnable;
            public bool ResumeJobEnable;
            public bool ClearJobEnable;
            public bool TerminateJobEnable;
            public bool FinishJobEnable;
            public bool CrossPlateUsageConfirmedEnable;
            public bool CoverOpenEnable;
            public bool MoveTableEnable;
            public bool TrimCutEnable;
            public bool FoamCutEnable;
            public bool PrintheadsEnable;
            public bool JetMaintBldEnable;
            public bool JetMaintSptEnable;
            public bool CameraEnable;
            public bool PaperEnable;
            public bool AddBldMatEnable;
            public bool AddSptMatEnable;
            public bool StopAllActionEnable;
            public bool FunctionTestsEnable;
            public bool CarriageHomeEnable;
            public bool CarriageParkEnable;
            public bool CutterPowerEnable;
            public bool CutterPickupTestEnable;
            public bool VacuumPowerEnable;
            public bool FanPowerEnable;
            public bool TableMoveDownEnable;
            public bool TableMoveUpEnable;
            public bool PaperAdvanceEnable;
            public bool PaperSolenoidEnable;
            public bool JetQuickRecoverEnable;
            public bool JetFullRecoverEnable;
            public bool JetSetupEnable;
            public bool JetReplaceEnable;
            public bool JetTestEnable;
            public bool JetMultiTestEnable;
            public bool JetPurgeEnable;
            public bool JetFirePurgeEnable;
            public bool JetWipeEnable;
            public bool JetCalLowVolumeEnable;
            public bool JetCalHighVolumeEnable;
            public bool JetCalOffsetEnable;
            public bool JetVerifyOffsetEnable;
            public bool JetVerifyChipLowVolEnable;
            public bool JetVerifyChipHighVolEnable;
            public bool JetAdjustVoltageEnable;
            public bool JetResetVoltageLastCalibratedEnable;
            public bool JetResetVoltageFactoryEnable;
            public bool JetResetOffsetsEnable;
            public bool CutbackEnable;
        }

        /// <summary>
        /// Decodes four indicator bytes, each read with LED_Off (0) as the second argument. Values
        /// are kept as raw bytes rather than LEDState_t, so a value outside 0 to 2 passes through
        /// unchanged.
        /// </summary>
        public struct LEDStatus
        {
            public LEDStatus(byte[] buffer, int offset) {
                TlvObject tlv = new TlvObject(buffer, offset);
                m_power = tlv.getByte((byte)tlvLEDStatus_t.power_e, (byte)LEDState_t.LED_Off);
                m_busy = tlv.getByte((byte)tlvLEDStatus_t.busy_e, (byte)LEDState_t.LED_Off);
                m_caution = tlv.getByte((byte)tlvLEDStatus_t.caution_e, (byte)LEDState_t.LED_Off);
                m_intervention = tlv.getByte((byte)tlvLEDStatus_t.intervention_e, (byte)LEDState_t.LED_Off);
            }

            /// <summary>
            /// Compare these bytes against LEDState_t members cast to byte. For example, m_busy ==
            /// 1 corresponds to LED_Blink and 2 to LED_On.
            /// </summary>
            public byte m_power;
            public byte m_busy;
            public byte m_caution;
            public byte m_intervention;
        }

        /// <summary>
        /// Reads one 32-bit word from tag status_e (0), with 0 as the second argument.
        /// </summary>
        public struct ConnectionStatus
        {
            public ConnectionStatus(byte[] buffer, int offset) {
                TlvObject tlv = new TlvObject(buffer, offset);
                m_status = tlv.getInt32((byte)tlvConnectionStatus_t.status_e, 0);
            }

            /// <summary>
            /// connection_Status defines single-bit masks for an int of this width. For example,
            /// (m_status &amp; (int)connection_Status.connector_Cutter) != 0 tests bit 0x40, and a
            /// value of 0x3 has both the X axis and Y axis bits set.
            /// </summary>
            public int m_status;
        }

        /// <summary>
        /// Reads two 32-bit words from tags status1_e (0) and status2_e (1), each with 0 as the
        /// second argument.
        /// </summary>
        public struct FaultStatus
        {
            public FaultStatus(byte[] buffer, int offset) {
                TlvObject tlv = new TlvObject(buffer, offset);
                m_status1 = tlv.getInt32((byte)tlvFaultStatus_t.status1_e, 0);
                m_status2 = tlv.getInt32((byte)tlvFaultStatus_t.status2_e, 0);
            }

            /// <summary>
            /// fault_Status1 and fault_Status2 list single-bit masks for ints of this width. Tested
            /// with fault_Status2, a value of 0x21 matches fault_BuildJetHeater (0x01) and
            /// fault_Heaters (0x20).
            /// </summary>
            public int m_status1;
            public int m_status2;
        }

        /// <summary>
        /// Decodes calibration data for one jet: seven ints, two floats for the current X and Y
        /// offsets, two calibration states and two attempt counters. Each field is read by its
        /// tlvJetCal_t tag with 0 as the second argument.
        /// </summary>
        public struct JetCal
        {
            public JetCal(byte[] buffer, int offset) {
                TlvObject tlv = new TlvObject(buffer, offset);
                // WhichJet is read as Int32 here, as it is in JetUsage, MultiJetCheck and CalJob.
                // JetMemory and JetStatus read their jet index as a byte instead.
                WhichJet = tlv.getInt32((byte)tlvJetCal_t.JetCalJet_e, 0);
                HighVolumeHoldVoltage = tlv.getInt32((byte)tlvJetCal_t.HighVolumeHoldVoltage_e, 0);
                HighVolumeFireVoltage = tlv.getInt32((byte)tlvJetCal_t.HighVolumeFireVoltage_e, 0);
                LowVolumeHoldVoltage = tlv.getInt32((byte)tlvJetCal_t.LowVolumeHoldVoltage_e, 0);
                LowVolumeFireVoltage = tlv.getInt32((byte)tlvJetCal_t.LowVolumeFireVoltage_e, 0);
                NominalLoVolChipWeightAdjustIndex = tlv.getInt32((byte)tlvJetCal_t.NominalLoVolChipWeightAdjustIndex_e, 0);
                NominalHiVolChipWeightAdjustIndex = tlv.getInt32((byte)tlvJetCal_t.NominalHiVolChipWeightAdjustIndex_e, 0);
                // The two offsets come from tags 7 and 8 through getFloat, so they keep fractional
                // values that the int fields cannot hold.
                CurrentOffsetX = tlv.getFloat((byte)tlvJetCal_t.CurrentOffsetX_e, 0);
                CurrentOffsetY = tlv.getFloat((byte)tlvJetCal_t.CurrentOffsetY_e, 0);
                // The Int32 read is cast to JetCalState_t without a range check, so a value such
                // as 7 is stored even though no member has it. The second argument 0 corresponds
                // to CalUnknown.
                HighVolCalState = (JetCalState_t)tlv.getInt32((byte)tlvJetCal_t.HighVolCalState_e, 0);
                offset += 4;
                LowVolCalState = (JetCalState_t)tlv.getInt32((byte)tlvJetCal_t.LowVolCalState_e, 0);
                offset += 4;
                HighVolCalAttempts = tlv.getInt32((byte)tlvJetCal_t.HighVolCalAttempts_e, 0);
                LowVolCalAttempts = tlv.getInt32((byte)tlvJetCal_t.LowVolCalAttempts_e, 0);
            }

            public int WhichJet;
            public int HighVolumeHoldVoltage;
            public int HighVolumeFireVoltage;
            public int LowVolumeHoldVoltage;
            public int LowVolumeFireVoltage;
            public int NominalLoVolChipWeightAdjustIndex;
            public int NominalHiVolChipWeightAdjustIndex;
            public float CurrentOffsetX;
            public float CurrentOffsetY;
            public JetCalState_t HighVolCalState;
            public JetCalState_t LowVolCalState;
            public int HighVolCalAttempts;
            public int LowVolCalAttempts;
        }

        /// <summary>
        /// Decodes a jet's stored record: two frequencies, hold and fire voltages in test, factory
        /// and last sets, a temperature offset, usage counters, a frequency profile, two flags, the
        /// jet index and four strings.
        /// </summary>
        public struct JetMemory
        {
            public JetMemory(byte[] buffer, int offset) {
                TlvObject tlv = new TlvObject(buffer, offset);
                normalFreq = tlv.getInt32((byte)tlvJetMemory_t.normalFreq_e, 0);
                resonanceFreq = tlv.getInt32((byte)tlvJetMemory_t.resonanceFreq_e, 0);
                // The twelve voltages form three sets, test, factory and last, each with normal
                // and resonance hold and fire values. They are read from consecutive tags 2 to 13.
                testNormalHoldVoltage = tlv.getInt32((byte)tlvJetMemory_t.testNormalHoldVoltage_e, 0);
                testNormalFireVoltage = tlv.getInt32((byte)tlvJetMemory_t.testNormalFireVoltage_e, 0);
                testResonanceHoldVoltage = tlv.getInt32((byte)tlvJetMemory_t.testResonanceHoldVoltage_e, 0);
                testResonanceFireVoltage = tlv.getInt32((byte)tlvJetMemory_t.testResonanceFireVoltage_e, 0);
                factoryNormalHoldVoltage = tlv.getInt32((byte)tlvJetMemory_t.factoryNormalHoldVoltage_e, 0);
                factoryNormalFireVoltage = tlv.getInt32((byte)tlvJetMemory_t.factoryNormalFireVoltage_e, 0);
                factoryResonanceHoldVoltage = tlv.getInt32((byte)tlvJetMemory_t.factoryResonanceHoldVoltage_e, 0);
                factoryResonanceFireVoltage = tlv.getInt32((byte)tlvJetMemory_t.factoryResonanceFireVoltage_e, 0);
                lastNormalHoldVoltage = tlv.getInt32((byte)tlvJetMemory_t.lastNormalHoldVoltage_e, 0);
                lastNormalFireVoltage = tlv.getInt32((byte)tlvJetMemory_t.lastNormalFireVoltage_e, 0);
                lastResonanceHoldVoltage = tlv.getInt32((byte)tlvJetMemory_t.lastResonanceHoldVoltage_e, 0);
                lastResonanceFireVoltage = tlv.getInt32((byte)tlvJetMemory_t.lastResonanceFireVoltage_e, 0);
                temperatureOffset = tlv.getInt32((byte)tlvJetMemory_t.temperatureOffset_e, 0);
                numberOfFailures = tlv.getInt32((byte)tlvJetMemory_t.numberOfFailures_e, 0);
                numberOfRecoveries = tlv.getInt32((byte)tlvJetMemory_t.numberOfRecoveries_e, 0);
                numberOfHours = tlv.getInt32((byte)tlvJetMemory_t.numberOfHours_e, 0);
                frequencyProfile = tlv.getInt32((byte)tlvJetMemory_t.frequencyProfile_e, 0);
                // Both flags are read with false as the second argument.
                compatibleJet = tlv.getBool((byte)tlvJetMemory_t.compatibleJet_e, false);
                checksumValid = tlv.getBool((byte)tlvJetMemory_t.checksumValid_e, false);
                // The index is read as a byte from tag 21. JetCal, JetUsage, MultiJetCheck and
                // CalJob read their WhichJet as Int32 instead.
                WhichJet = tlv.getByte((byte)tlvJetMemory_t.jetMemoryJet_e, 0);
                // The strings are read from tags 26 to 29 with the empty string as the second
                // argument. These tag numbers follow from tlvJetMemory_t's implicit numbering:
                // serialNumber_e is 26 because the four length tags, 22 to 25, come before it.
                serialNumber = tlv.getString((byte)tlvJetMemory_t.serialNumber_e, "");
                modelType = tlv.getString((byte)tlvJetMemory_t.modelType_e, "");
                startDate = tlv.getString((byte)tlvJetMemory_t.startDate_e, "");
                lastSavedDate = tlv.getString((byte)tlvJetMemory_t.lastSavedDate_e, "");
            }

            public int normalFreq;
            public int resonanceFreq;

            public int testNormalHoldVoltage;
            public int testNormalFireVoltage;
            public int testResonanceHoldVoltage;
            public int testResonanceFireVoltage;
            public int factoryNormalHoldVoltage;
            public int factoryNormalFireVoltage;
            public int factoryResonanceHoldVoltage;
            public int factoryResonanceFireVoltage;
            public int lastNormalHoldVoltage;
            public int lastNormalFireVoltage;
            public int lastResonanceHoldVoltage;
            public int lastResonanceFireVoltage;

            public int temperatureOffset;

            public int numberOfFailures;
            public int numberOfRecoveries;
            public int numberOfHours;

            public int frequencyProfile;

            public bool compatibleJet;
            public bool checksumValid;
            public byte WhichJet;

            /// <summary>
            /// Kept as the text received. startDate and lastSavedDate are not parsed into dates
            /// here.
            /// </summary>
            public string serialNumber;
            public string modelType;
            public string startDate;
            public string lastSavedDate;
        }

        /// <summary>
        /// Decodes the status of one jet: five single-byte codes and an Int32 count of seconds in
        /// the current state.
        /// </summary>
        public struct JetStatus
        {
            public JetStatus(byte[] buffer, int offset) {
                TlvObject tlv = new TlvObject(buffer, offset);
                m_whichJet = tlv.getByte((byte)tlvJetStatus_t.whichJet_e, 0);
                // The second argument 0 is the Unknown member in each of JetState_t, JetTest_t,
                // JetRecover_t and JetCondition_t.
                m_jetState = tlv.getByte((byte)tlvJetStatus_t.jetState_e, 0);
                m_jetTest = tlv.getByte((byte)tlvJetStatus_t.jetTest_e, 0);
                m_jetRecover = tlv.getByte((byte)tlvJetStatus_t.jetRecover_e, 0);
                m_jetCondition = tlv.getByte((byte)tlvJetStatus_t.jetCondition_e, 0);
                m_jetStateTime_sec = tlv.getInt32((byte)tlvJetStatus_t.jetStateTime_sec_e, 0);
            }

            public byte m_whichJet;
            /// <summary>
            /// Stored as raw bytes with no conversion. Every JetState_t value, up to 108, fits in a
            /// byte.
            /// </summary>
            public byte m_jetState;
            public byte m_jetTest;
            public byte m_jetRecover;
            public byte m_jetCondition;
            public int m_jetStateTime_sec;
        }

        /// <summary>
        /// Decodes one jet's programmed hold and fire voltages and its last low-volume and
        /// high-volume check results. All five fields are Int32 read with 0 as the second argument.
        /// </summary>
        public struct JetUsage
        {
            public JetUsage(byte[] buffer, int offset) {
                TlvObject tlv = new TlvObject(buffer, offset);
                WhichJet = tlv.getInt32((byte)tlvJetUsage_t.JetUsageJet_e, 0);
                ProgrammedHoldVoltage = tlv.getInt32((byte)tlvJetUsage_t.ProgrammedHoldVoltage_e, 0);
                ProgrammedFireVoltage = tlv.getInt32((byte)tlvJetUsage_t.ProgrammedFireVoltage_e, 0);
                LastLowVolJetCheckResult = tlv.getInt32((byte)tlvJetUsage_t.LastLowVolJetCheckResult_e, 0);
                LastHighVolJetCheckResult = tlv.getInt32((byte)tlvJetUsage_t.LastHighVolJetCheckResult_e, 0);
            }

            public int WhichJet;
            public int ProgrammedHoldVoltage;
            public int ProgrammedFireVoltage;
            public int LastLowVolJetCheckResult;
            public int LastHighVolJetCheckResult;
        }

        /// <summary>
        /// Decodes the counters of a repeated jet check plus a flag showing whether the check is
        /// active.
        /// </summary>
        public struct MultiJetCheck
        {
            public MultiJetCheck(byte[] buffer, int offset) {
                TlvObject tlv = new TlvObject(buffer, offset);
                WhichJet = tlv.getInt32((byte)tlvMultiJetCheck_t.MultiJetCheckJet_e, 0);
                JetCheckCount = tlv.getInt32((byte)tlvMultiJetCheck_t.JetCheckCount_e, 0);
                // Passes and failures come from separate tags. Nothing here checks that they add
                // up to JetCheckCount.
                JetCheckPasses = tlv.getInt32((byte)tlvMultiJetCheck_t.JetCheckPasses_e, 0);
                JetCheckFailures = tlv.getInt32((byte)tlvMultiJetCheck_t.JetCheckFailures_e, 0);
                MultiJetCheckActive = tlv.getBool((byte)tlvMultiJetCheck_t.MultiJetCheckActive_e, false);
            }

            public int WhichJet;
            public int JetCheckCount;
            public int JetCheckPasses;
            public int JetCheckFailures;
            public bool MultiJetCheckActive;
        }

        /// <summary>
        /// Decodes iteration counts, check-failure counts and status codes for each of three
        /// calibration phases: high volume, low volume and offset.
        /// </summary>
        public struct CalJob
        {
            public CalJob(byte[] buffer, int offset) {
                TlvObject tlv = new TlvObject(buffer, offset);
                WhichJet = tlv.getInt32((byte)tlvCalJob_t.CalJobJet_e, 0);
                IterationsHighVol = tlv.getInt32((byte)tlvCalJob_t.IterationsHighVol_e, 0);
                IterationsLowVol = tlv.getInt32((byte)tlvCalJob_t.IterationsLowVol_e, 0);
                IterationsOffset = tlv.getInt32((byte)tlvCalJob_t.IterationsOffset_e, 0);
                jetCheckFailuresHighVol = tlv.getInt32((byte)tlvCalJob_t.jetCheckFailuresHighVol_e, 0);
                jetCheckFailuresLowVol = tlv.getInt32((byte)tlvCalJob_t.jetCheckFailuresLowVol_e, 0);
                jetCheckFailuresOffset = tlv.getInt32((byte)tlvCalJob_t.jetCheckFailuresOffset_e, 0);
                // The statuses are kept as ints. Read with CalJobStatus_t, the second argument 0
                // is CALJOB_UNCALIBRATED rather than an unknown state.
                StatusHighVol = tlv.getInt32((byte)tlvCalJob_t.StatusHighVol_e, 0);
                StatusLowVol = tlv.getInt32((byte)tlvCalJob_t.StatusLowVol_e, 0);
                StatusOffset = tlv.getInt32((byte)tlvCalJob_t.StatusOffset_e, 0);
            }

            public int WhichJet;
            public int IterationsHighVol;
            public int IterationsLowVol;
            public int IterationsOffset;
            public int jetCheckFailuresHighVol;
            public int jetCheckFailuresLowVol;
            public int jetCheckFailuresOffset;
            public int StatusHighVol;
            public int StatusLowVol;
            public int StatusOffset;
        }

        /// <summary>
        /// Decodes job progress: two nested timestamps, elapsed and remaining seconds, layer
        /// counts, six jet-check counters, a state byte and the job name.
        /// </summary>
        public struct JobStatus
        {
            public JobStatus(byte[] buffer, int offset) {

                TlvObject m_tlvJobStatus = new TlvObject(buffer, offset);

                // Timestamps arrive as nested blocks. A null result gives an all-zero
                // EZPTimeStamp, so year 0 marks a missing stamp. When the block is present, each
                // part is read with 0 as the second argument.
                TlvObject EZPTimeStampTlv = m_tlvJobStatus.getEmbeddedTlvObject((byte)tlvJobStatus_t.jobStartTime_e);
                if( EZPTimeStampTlv == null )
                    m_jobStartTime = new EZPDatastore.EZPTimeStamp();
                else {
                    // All six parts must be assigned in this branch. The constructor has no :
                    // this(), so C# requires m_jobStartTime to be fully assigned on every path,
                    // and a field added to EZPTimeStamp would need a line here.
                    m_jobStartTime.year   = EZPTimeStampTlv.getInt16((byte)tlvEZPTimeStamp_t.year_e  , 0);
                    m_jobStartTime.month  = EZPTimeStampTlv.getInt16((byte)tlvEZPTimeStamp_t.month_e , 0);
                    m_jobStartTime.day    = EZPTimeStampTlv.getInt16((byte)tlvEZPTimeStamp_t.day_e   , 0);
                    m_jobStartTime.hour   = EZPTimeStampTlv.getInt16((byte)tlvEZPTimeStamp_t.hour_e  , 0);
                    m_jobStartTime.minute = EZPTimeStampTlv.getInt16((byte)tlvEZPTimeStamp_t.minute_e, 0);
                    m_jobStartTime.second = EZPTimeStampTlv.getInt16((byte)tlvEZPTimeStamp_t.second_e, 0);
                }

                // The local is reassigned before its own null check, so the first block's result
                // has no bearing on this one.
                EZPTimeStampTlv = m_tlvJobStatus.getEmbeddedTlvObject((byte)tlvJobStatus_t.jobCompleteTime_e);
                if( EZPTimeStampTlv == null )
                    m_jobLastLayerCompleteTime = new EZPDatastore.EZPTimeStamp();
                else {
                    m_jobLastLayerCompleteTime.year   = EZPTimeStampTlv.getInt16((byte)tlvEZPTimeStamp_t.year_e  , 0);
                    m_jobLastLayerCompleteTime.month  = EZPTimeStampTlv.getInt16((byte)tlvEZPTimeStamp_t.month_e , 0);
                    m_jobLastLayerCompleteTime.day    = EZPTimeStampTlv.getInt16((byte)tlvEZPTimeStamp_t.day_e   , 0);
                    m_jobLastLayerCompleteTime.hour   = EZPTimeStampTlv.getInt16((byte)tlvEZPTimeStamp_t.hour_e  , 0);
                    m_jobLastLayerCompleteTime.minute = EZPTimeStampTlv.getInt16((byte)tlvEZPTimeStamp_t.minute_e, 0);
                    m_jobLastLayerCompleteTime.second = EZPTimeStampTlv.getInt16((byte)tlvEZPTimeStamp_t.second_e, 0);
                }

                // Each count comes from its own tag with 0 as the second argument. A progress
                // ratio such as numberOfLayersPrinted / numberOfLayersTotal therefore divides by
                // zero whenever the total tag yields 0.
                m_jobTimeElapsed_sec               = m_tlvJobStatus.getInt32 ((byte)tlvJobStatus_t.jobTimeElapsed_sec_e          , 0);
                m_jobTimeRemaining_sec             = m_tlvJobStatus.getInt32 ((byte)tlvJobStatus_t.jobTimeRemaining_sec_e        , 0);
                numberOfLayersTotal                = m_tlvJobStatus.getInt32 ((byte)tlvJobStatus_t.numberOfLayersTotal_e         , 0);
                numberOfLayersPrinted              = m_tlvJobStatus.getInt32 ((byte)tlvJobStatus_t.numberOfLayersPrinted_e       , 0);
                m_buildJetCheckPreFailures         = m_tlvJobStatus.getInt32 ((byte)tlvJobStatus_t.buildJetCheckPreFailures_e    , 0);
                m_buildJetCheckPostFailures        = m_tlvJobStatus.getInt32 ((byte)tlvJobStatus_t.buildJetCheckPostFailures_e   , 0);
                m_buildJetCheckStoppages           = m_tlvJobStatus.getInt32 ((byte)tlvJobStatus_t.buildJetCheckStoppages_e      , 0);
                m_supportJetCheckPreFailures       = m_tlvJobStatus.getInt32 ((byte)tlvJobStatus_t.supportJetCheckPreFailures_e  , 0);
                m_supportJetCheckPostFailures      = m_tlvJobStatus.getInt32 ((byte)tlvJobStatus_t.supportJetCheckPostFailures_e , 0);
                m_supportJetCheckStoppages         = m_tlvJobStatus.getInt32 ((byte)tlvJobStatus_t.supportJetCheckStoppages_e    , 0);
                // Stored as a raw byte. JobState_t values 0 to 8 fit, and 0 corresponds to
                // JobUnknown.
                m_jobState                         = m_tlvJobStatus.getByte  ((byte)tlvJobStatus_t.jobState_e                    , 0);
                // The second argument is the empty string, which differs from a default JobStatus,
                // whose m_jobName is null.
                m_jobName                          = m_tlvJobStatus.getString((byte)tlvJobStatus_t.jobName_e                     , "");
            }

            public EZPTimeStamp m_jobStartTime;
            public EZPTimeStamp m_jobLastLayerCompleteTime;
            public int          m_jobTimeElapsed_sec;
            public int          m_jobTimeRemaining_sec;
            public int          numberOfLayersTotal;
            public int          numberOfLayersPrinted;
            public int          m_buildJetCheckPreFailures, m_buildJetCheckPostFailures, m_buildJetCheckStoppages;
            public int          m_supportJetCheckPreFailures, m_supportJetCheckPostFailures, m_supportJetCheckStoppages;
            public byte         m_jobState;
            public string       m_jobName;
        }

        /// <summary>
        /// Decodes hardware and software identity: serial numbers, board revisions, manufacture and
        /// software dates split into a year plus month and day, and control and driver software
        /// versions as four separate byte parts.
        /// </summary>
        public struct MachineSpecs
        {
            /// <summary>
            /// Each getter's width matches the field's type. Int32 is used for printerSN and
            /// operatingHours, UInt16 for years, board serials and some revisions, and byte for
            /// months, days, version parts and machineKind. The tags run 0 to 31 in the same
            /// grouping.
            /// </summary>
            public MachineSpecs(byte[] buffer, int offset, int length) {
                TlvObject tlv = new TlvObject(buffer, offset);

                printerSN              = tlv.getInt32 ((byte)tlvMachineSpecs_t.printerSN_e            , 0);
                operatingHours         = tlv.getInt32 ((byte)tlvMachineSpecs_t.operatingHours_e       , 0);
                ctrlBdSN               = tlv.getUInt16((byte)tlvMachineSpecs_t.ctrlBdSN_e             , 0);
                ctrlBdRev              = tlv.getUInt16((byte)tlvMachineSpecs_t.ctrlBdRev_e            , 0);
                ctrlBdMfgYear          = tlv.getUInt16((byte)tlvMachineSpecs_t.ctrlBdMfgYear_e        , 0);
                backplaneSN            = tlv.getUInt16((byte)tlvMachineSpecs_t.backplaneSN_e          , 0);
                backplaneMfgYear       = tlv.getUInt16((byte)tlvMachineSpecs_t.backplaneMfgYear_e     , 0);
                heatersMicroRev        = tlv.getUInt16((byte)tlvMachineSpecs_t.heatersMicroRev_e      , 0);
                controlSWDateYear      = tlv.getUInt16((byte)tlvMachineSpecs_t.controlSWDateYear_e    , 0);
                driverSWDateYear       = tlv.getUInt16((byte)tlvMachineSpecs_t.driverSWDateYear_e     , 0);
                machineMfgYear         = tlv.getUInt16((byte)tlvMachineSpecs_t.machineMfgYear_e       , 0);
                // Stored as a byte. MachineKind_t numbers its members 0 to 6, with 0 meaning
                // unknown.
                machineKind            = tlv.getByte  ((byte)tlvMachineSpecs_t.machineKind_e          , 0);
                machineMfgMonth        = tlv.getByte  ((byte)tlvMachineSpecs_t.machineMfgMonth_e      , 0);
                machineMfgDay          = tlv.getByte  ((byte)tlvMachineSpecs_t.machineMfgDay_e        , 0);
                // Each software version arrives as four one-byte tags rather than the 16-byte
                // ezp_shared_version layout, so GetVersion cannot read it. Each part is limited to
                // 0 to 255.
                controlSWVersionMajor  = tlv.getByte  ((byte)tlvMachineSpecs_t.controlSWVersionMajor_e, 0);
                controlSWVersionMinor  = tlv.getByte  ((byte)tlvMachineSpecs_t.controlSWVersionMinor_e, 0);
                controlSWVersionBuild  = tlv.getByte  ((byte)tlvMachineSpecs_t.controlSWVersionBuild_e, 0);
                controlSWVersionRevision=tlv.getByte  ((byte)tlvMachineSpecs_t.controlSWVersionRevision_e,0);
                controlSWDateMonth     = tlv.getByte  ((byte)tlvMachineSpecs_t.controlSWDateMonth_e   , 0);
                controlSWDateDay       = tlv.getByte  ((byte)tlvMachineSpecs_t.controlSWDateDay_e     , 0);
                driverSWVersionMajor   = tlv.getByte  ((byte)tlvMachineSpecs_t.driverSWVersionMajor_e , 0);
                driverSWVersionMinor   = tlv.getByte  ((byte)tlvMachineSpecs_t.driverSWVersionMinor_e , 0);
                driverSWVersionBuild   = tlv.getByte  ((byte)tlvMachineSpecs_t.driverSWVersionBuild_e , 0);
                driverSWVersionRevision= tlv.getByte  ((byte)tlvMachineSpecs_t.driverSWVersionRevision_e,0);
                driverSWDateMonth      = tlv.getByte  ((byte)tlvMachineSpecs_t.driverSWDateMonth_e    , 0);
                driverSWDateDay        = tlv.getByte  ((byte)tlvMachineSpecs_t.driverSWDateDay_e      , 0);
                ctrlBdMfgMonth         = tlv.getByte  ((byte)tlvMachineSpecs_t.ctrlBdMfgMonth_e       , 0);
                ctrlBdMfgDay           = tlv.getByte  ((byte)tlvMachineSpecs_t.ctrlBdMfgDay_e         , 0);
                backplaneRev           = tlv.getByte  ((byte)tlvMachineSpecs_t.backplaneRev_e         , 0);
                backplaneMfgMonth      = tlv.getByte  ((byte)tlvMachineSpecs_t.backplaneMfgMonth_e    , 0);
                backplaneMfgDay        = tlv.getByte  ((byte)tlvMachineSpecs_t.backplaneMfgDay_e      , 0);
                PLDRev                 = tlv.getByte  ((byte)tlvMachineSpecs_t.PLDRev_e               , 0);
            }

            public int printerSN;
            public int operatingHours;
            public ushort ctrlBdSN;
            public ushort ctrlBdRev;
            public ushort ctrlBdMfgYear;
            public ushort backplaneSN;
            public ushort backplaneMfgYear;
            public ushort heatersMicroRev;
            public ushort controlSWDateYear;
            public ushort driverSWDateYear;
            public ushort machineMfgYear; 
            public byte machineKind;
            public byte machineMfgMonth;
            public byte machineMfgDay;
            public byte controlSWVersionMajor;
            public byte controlSWVersionMinor;
            public byte controlSWVersionBuild;
            public byte controlSWVersionRevision;
            public byte controlSWDateMonth;
            public byte controlSWDateDay;
            public byte driverSWVersionMajor;
            public byte driverSWVersionMinor;
            public byte driverSWVersionBuild;
            public byte driverSWVersionRevision;
            public byte driverSWDateMonth;
            public byte driverSWDateDay;
            public byte ctrlBdMfgMonth;
            public byte ctrlBdMfgDay;
            public byte backplaneRev;
            public byte backplaneMfgMonth;
            public byte backplaneMfgDay;
            public byte PLDRev;
        }

        /// <summary>
        /// Decodes three tags: the barcode type and success as bytes, and the numeric barcode value
        /// as UInt32, each with 0 as the second argument.
        /// </summary>
        public struct BarcodeScanResult
        {
            public BarcodeScanResult(byte[] buffer, int offset) {

                TlvObject m_tlvBarcodeScanResult = new TlvObject(buffer, offset);

                // Stored as a byte. BarcodeType defines 0 for build material, 1 for support
                // material and 2 for plate.
                m_barcodeType           = m_tlvBarcodeScanResult.getByte  ((byte)tlvBarcodeScanResult_t.barcodeType_e             , 0);
                m_success               = m_tlvBarcodeScanResult.getByte  ((byte)tlvBarcodeScanResult_t.success_e                 , 0);
                // The read is unsigned, so values up to 4294967295 are kept intact. PlateStatus
                // reads its plateBarcodeNumber as Int32 instead.
                m_numericBarcodeValue   = m_tlvBarcodeScanResult.getUInt32((byte)tlvBarcodeScanResult_t.numericBarcodeValue_e     , 0);
            }

            public byte m_barcodeType;
            public byte m_success;
            public uint m_numericBarcodeValue;
        }

        /// <summary>
        /// Decodes one MDS record: jet and volume, device state, calibration step, a hardware
        /// count, low and high card limits, and target and measured values in mg.
        /// </summary>
        public struct MDSDevice
        {
            public MDSDevice(byte[] buffer, int offset) {

                TlvObject m_tlvMDSDevice    = new TlvObject(buffer, offset);

                // Each of the three enum fields is cast from a byte without validation, so it can
                // hold any value from 0 to 255 whether or not the enum defines it.
                whichJetVol                 = (JetVolume_t)m_tlvMDSDevice.getByte((byte)tlvMDSDevice_t.whichJetVol_e            , 0);
                state                       = (MDSstate_t)m_tlvMDSDevice.getByte ((byte)tlvMDSDevice_t.state_e                  , 0);   
                calSequenceNumber           = (MDScalSequence_t)m_tlvMDSDevice.getByte((byte)tlvMDSDevice_t.calSequenceNumber_e , 0);
                HWcounts                    = m_tlvMDSDevice.getInt32((byte)tlvMDSDevice_t.HWcounts_e             , 0);
                // The four mg values come from tags 4, 5, 7 and 8. tlvMDSDevice_t jumps from 5 to
                // 7, so cardTartget_mg uses tag 7 and tag 6 is never read.
                cardLowLimit_mg             = m_tlvMDSDevice.getInt32((byte)tlvMDSDevice_t.cardLowLimit_mg_e      , 0);
                cardHighLimit_mg            = m_tlvMDSDevice.getInt32((byte)tlvMDSDevice_t.cardHighLimit_mg_e     , 0);
                cardTartget_mg              = m_tlvMDSDevice.getInt32((byte)tlvMDSDevice_t.cardTartget_mg_e       , 0);
                cardMeasured_mg             = m_tlvMDSDevice.getInt32((byte)tlvMDSDevice_t.cardMeasured_mg_e      , 0);
            }

            public JetVolume_t      whichJetVol;
            public MDSstate_t       state;
            public MDScalSequence_t calSequenceNumber;
            public int              HWcounts;
            public int              cardLowLimit_mg;
            public int              cardHighLimit_mg;
            public int              cardTartget_mg;
            public int              cardMeasured_mg;
        }

        /// <summary>
        /// Decodes an 18-tag status snapshot, tags 0 to 17: system state, plate, cover, tank levels
        /// and percentages, paper tape, camera, cutter, vacuum, number of connected GUIs, command
        /// lockout and log retrieval.
        /// </summary>
        public struct ServerStatus
        {
            public ServerStatus(byte[] buffer, int offset) {
                TlvObject tlv = new TlvObject(buffer, offset);
                // Every second argument in this constructor is 0: Null_st, the Unknown members and
                // CopyAllIdle all have value 0. A missing block therefore decodes the same as one
                // reporting unknown everywhere.
                m_systemState = tlv.getByte((byte)tlvServerStatus_t.ss_systemState_e, (byte)SystemState_t.Null_st);
                m_plateCondition = tlv.getByte((byte)tlvServerStatus_t.ss_plateCondition_e, (byte)PlateCondition_t.PlateUnknown);
                m_coverState = tlv.getByte((byte)tlvServerStatus_t.ss_coverState_e, (byte)CoverState_t.CoverUnknown);
                m_coverOpenState = tlv.getByte((byte)tlvServerStatus_t.ss_coverOpenState_e, (byte)CoverOpenState_t.COS_CoverUnknown);
                m_buildTankLevel = tlv.getByte((byte)tlvServerStatus_t.ss_buildTankLevel_e, (byte)MaterialLevel_t.LevelUnknown);
                m_supportTankLevel = tlv.getByte((byte)tlvServerStatus_t.ss_supportTankLevel_e, (byte)MaterialLevel_t.LevelUnknown);
                // Percentages are bytes read with 0 as the second argument. Nothing here caps them
                // at 100.
                m_buildTankPercent = tlv.getByte((byte)tlvServerStatus_t.ss_buildTankPercent_e, 0);
                m_supportTankPercent = tlv.getByte((byte)tlvServerStatus_t.ss_supportTankPercent_e, 0);
                m_papertapeState = tlv.getByte((byte)tlvServerStatus_t.ss_papertapeState_e, (byte)PaperState_t.PaperDeviceUnknown);
                m_cameraState = tlv.getByte((byte)tlvServerStatus_t.ss_cameraState_e, (byte)CameraState_t.CameraUnknown);
                m_cameraImageState = tlv.getByte((byte)tlvServerStatus_t.ss_cameraImageState_e, (byte)CameraImageState_t.CameraImageUnknown);
                m_cameraFocusState = tlv.getByte((byte)tlvServerStatus_t.ss_cameraFocusState_e, (byte)CameraFocusState_t.CameraFocusUnknown);
                m_cameraOffsetCalState = tlv.getByte((byte)tlvServerStatus_t.ss_cameraOffsetCalState_e, (byte)CameraOffsetCalState_t.CameraOffsetCalUnknown);
                m_cutterState = tlv.getByte((byte)tlvServerStatus_t.ss_cutterState_e, (byte)CutterState_t.CutterUnknown);
                m_vacuumState = tlv.getByte((byte)tlvServerStatus_t.ss_vacuumState_e, (byte)VacuumState_t.VaccumStateUnknown);
                // A count read with 0 as the second argument, not an enum code.
                m_guiConnections = tlv.getByte((byte)tlvServerStatus_t.ss_guiConnections_e, 0);
                // The only field converted to its enum type. The byte is cast to CmdLockoutState_t
                // without a range check.
                m_cmdLockoutState = (CmdLockoutState_t)tlv.getByte((byte)tlvServerStatus_t.ss_cmdLockoutState_e, (byte)CmdLockoutState_t.CmdLockoutUnknown);
                // Stays a byte even though OneTouchLogRetrieval_t is byte-based, so comparing it
                // needs a cast to that enum.
                m_oneTouchLogRetrieval = tlv.getByte((byte)tlvServerStatus_t.ss_oneTouchLogRetrievalState_e, (byte)OneTouchLogRetrieval_t.CopyAllIdle);
            }

            public byte m_systemState;
            public byte m_plateCondition;
            public byte m_coverState;
            public byte m_coverOpenState;
            public byte m_buildTankLevel;
            public byte m_supportTankLevel;
            public byte m_buildTankPercent;
            public byte m_supportTankPercent;
            public byte m_papertapeState;
            public byte m_cameraState;
            public byte m_cameraImageState;            
            public byte m_cameraFocusState;
            public byte m_cameraOffsetCalState;
            public byte m_cutterState;
            public byte m_vacuumState;
            public byte m_guiConnections;
            public CmdLockoutState_t m_cmdLockoutState;
            public byte m_oneTouchLogRetrieval;
        }

        /// <summary>
        /// Decodes plate condition, current action, foam level, remaining foam height in inches and
        /// the plate barcode number.
        /// </summary>
        public struct PlateStatus
        {
            public PlateStatus(byte[] buffer, int offset) {
                TlvObject tlv = new TlvObject(buffer, offset);
                // All three enum fields are cast from bytes without a range check. Each uses its
                // enum's 0 member as the second argument.
                plateCondition = (PlateCondition_t)tlv.getByte((byte)tlvPlateStatus_t.plateCondition_e, (byte)PlateCondition_t.PlateUnknown);
                plateAction = (PlateActions_t)tlv.getByte((byte)tlvPlateStatus_t.plateAction_e, (byte)PlateActions_t.PlateActionNone);
                plateLevel = (PlateLevel_t)tlv.getByte((byte)tlvPlateStatus_t.plateLevel_e, (byte)PlateLevel_t.PlateLevelUnknown);
                // Read as a float with 0.0f as the second argument, so a missing height looks the
                // same as an empty plate.
                foamHeightRemaining_inch = tlv.getFloat((byte)tlvPlateStatus_t.foamHeightRemaining_inch_e, 0.0f);
                plateBarcodeNumber = tlv.getInt32((byte)tlvPlateStatus_t.plateBarcodeNumber_e, 0);
            }

            public PlateCondition_t plateCondition;
            public PlateActions_t plateAction;
            public PlateLevel_t plateLevel;
            public float foamHeightRemaining_inch;
            public int plateBarcodeNumber;
        }

        /// <summary>
        /// Decodes the current table position, the top-of-foam position in inches and a table
        /// status code.
        /// </summary>
        public struct TableStatus
        {
            public TableStatus(byte[] buffer, int offset) {
                TlvObject tlv = new TlvObject(buffer, offset);
                CurrentTablePosition = tlv.getFloat((byte)tlvTableStatus_t.CurrentTablePosition_e, 0.0f);
                TopOfFoamPosition_inch = tlv.getFloat((byte)tlvTableStatus_t.TopOfFoamPosition_inch_e, 0.0f);
                // Here the second argument 0 maps to tableAtHome, not to an unknown state, because
                // TableStatus_t starts with tableAtHome = 0. A missing tag therefore reads as "at
                // home".
                tableStatus = (TableStatus_t)tlv.getByte((byte)tlvTableStatus_t.TableStatus_e, 0);
            }

            public float CurrentTablePosition;
            public float TopOfFoamPosition_inch;
            public TableStatus_t tableStatus;
        }

        /// <summary>
        /// Decodes one thermal device: set point, reading, tolerance and range limits, default set
        /// point and calibration offset as whole °C, plus a current value, two flags, the device
        /// index and two out-of-tolerance counters.
        /// </summary>
        public struct ThermalDevice
        {
            public ThermalDevice(byte[] buffer, int offset) {
                TlvObject tlv = new TlvObject(buffer, offset);
                // Temperatures are Int32 degrees, so a fractional reading cannot be stored here.
                setPt_degC = tlv.getInt32((byte)tlvThermalDevice_t.setPt_degC_e, 0);
                reading_degC = tlv.getInt32((byte)tlvThermalDevice_t.reading_degC_e, 0);
                toleranceUL_degC = tlv.getInt32((byte)tlvThermalDevice_t.toleranceUL_degC_e, 0);
                toleranceLL_degC = tlv.getInt32((byte)tlvThermalDevice_t.toleranceLL_degC_e, 0);
                rangeUL_degC = tlv.getInt32((byte)tlvThermalDevice_t.rangeUL_degC_e, 0);
                rangeLL_degC = tlv.getInt32((byte)tlvThermalDevice_t.rangeLL_degC_e, 0);
                setptDefault_degC = tlv.getInt32((byte)tlvThermalDevice_t.setptDefault_degC_e, 0);
                calOffset_degC = tlv.getInt32((byte)tlvThermalDevice_t.calOffset_degC_e, 0);
                current = tlv.getInt32((byte)tlvThermalDevice_t.current_e, 0);
                commFault = tlv.getBool((byte)tlvThermalDevice_t.commFault_e, false);
                stabilizing = tlv.getBool((byte)tlvThermalDevice_t.stabilizing_e, false);
                // The index is a byte. ThermalDevices numbers BuildJet as 0 through Chamber as 5.
                whichDevice = tlv.getByte((byte)tlvThermalDevice_t.whichDevice_e, (byte)0);
                outOfToleranceCountUL = tlv.getInt32((byte)tlvThermalDevice_t.outOfToleranceCountUL_e, 0);
                outOfToleranceCountLL = tlv.getInt32((byte)tlvThermalDevice_t.outOfToleranceCountLL_e, 0);
            }

            public int setPt_degC;
            public int reading_degC;
            public int toleranceUL_degC;
            public int toleranceLL_degC;
            public int rangeUL_degC;
            public int rangeLL_degC;
            public int setptDefault_degC;
            public int calOffset_degC;
            public int current;
            public bool commFault;
            public bool stabilizing;
            public byte whichDevice;
            public int outOfToleranceCountUL;
            public int outOfToleranceCountLL;
        }

        /// <summary>
        /// Decodes build and support tank levels and percentages, two barcode reminder bytes, a
        /// barcode-support flag, and two nested MaterialBarcodeInfo blocks, each of which holds its
        /// own nested timestamp.
        /// </summary>
        public struct TankDevices
        {
            public TankDevices(byte[] buffer, int offset) {
                TlvObject tlv = new TlvObject(buffer, offset);
                // Levels are read with LevelUnknown (0) and percentages with 0 as the second
                // argument, using tags 0 to 3 of this block.
                buildTankLevel          = tlv.getByte((byte)tlvTankDevices_t.buildTankLevel_e               , (byte)MaterialLevel_t.LevelUnknown);
                supportTankLevel        = tlv.getByte((byte)tlvTankDevices_t.supportTankLevel_e             , (byte)MaterialLevel_t.LevelUnknown);
                buildTankPercent        = tlv.getByte((byte)tlvTankDevices_t.buildTankPercent_e             , 0);
                supportTankPercent      = tlv.getByte((byte)tlvTankDevices_t.supportTankPercent_e           , 0);
                buildNagForMaterialBarcode  = tlv.getByte((byte)tlvTankDevices_t.buildNagForMaterialBarcode_e, (byte)0);
                supportNagForMaterialBarcode= tlv.getByte((byte)tlvTankDevices_t.supportNagForMaterialBarcode_e, (byte)0);
                materialBarcodesSupported   = tlv.getBool((byte)tlvTankDevices_t.materialBarcodesSupported_e, false);

                // Decoding goes two levels deep. A missing build block gives new
                // MaterialBarcodeInfo(): brand MaterialUnknown (0), an all-zero timestamp and a
                // null barCode. A present block without the barcode tag gets the empty string
                // instead, so readers of barCode see either null or "".
                TlvObject MaterialBarcodeInfoTlv = tlv.getEmbeddedTlvObject((byte)tlvTankDevices_t.materialBarcodeBuild_e);
                if( MaterialBarcodeInfoTlv == null )
                    materialBarcodeBuild = new EZPDatastore.MaterialBarcodeInfo();
                else{
                    // The brand byte is cast to MaterialBrand_t without a range check.
                    materialBarcodeBuild.brand    = (MaterialBrand_t)MaterialBarcodeInfoTlv.getByte((byte)tlvMaterialBarcodeInfo_t.MaterialBarcodeInfoBrand_e, (byte)MaterialBrand_t.MaterialUnknown);
                    materialBarcodeBuild.barCode  = 
                        MaterialBarcodeInfoTlv.getString((byte)tlvMaterialBarcodeInfo_t.MaterialBarcodeInfoBarCode_e,"");

                    // A missing inner timestamp block zeroes only the timestamp. The brand and
                    // barCode read just above are kept.
                    TlvObject EZPTimeStampTlv = MaterialBarcodeInfoTlv.getEmbeddedTlvObject((byte)tlvMaterialBarcodeInfo_t.MaterialBarcodeInfoTimestamp_e);
                    if( EZPTimeStampTlv == null )
                        materialBarcodeBuild.timestamp = new EZPDatastore.EZPTimeStamp();
                    else {
                        // This branch assigns brand, barCode and timestamp on every path, which
                        // meets the definite-assignment rule for materialBarcodeBuild in a
                        // constructor without : this().
                        materialBarcodeBuild.timestamp.year      = EZPTimeStampTlv.getInt16((byte)tlvEZPTimeStamp_t.year_e  , 0);
                        materialBarcodeBuild.timestamp.month     = EZPTimeStampTlv.getInt16((byte)tlvEZPTimeStamp_t.month_e , 0);
                        materialBarcodeBuild.timestamp.day       = EZPTimeStampTlv.getInt16((byte)tlvEZPTimeStamp_t.day_e   , 0);
                        materialBarcodeBuild.timestamp.hour      = EZPTimeStampTlv.getInt16((byte)tlvEZPTimeStamp_t.hour_e  , 0);
                        materialBarcodeBuild.timestamp.minute    = EZPTimeStampTlv.getInt16((byte)tlvEZPTimeStamp_t.minute_e, 0);
                        materialBarcodeBuild.timestamp.second    = EZPTimeStampTlv.getInt16((byte)tlvEZPTimeStamp_t.second_e, 0);
                    }
                }

                // Repeats the same two-level decoding for the support block, reusing the local
                // variable. The null check runs again on the new result.
                MaterialBarcodeInfoTlv = tlv.getEmbeddedTlvObject((byte)tlvTankDevices_t.materialBarcodeSupport_e);
                if( MaterialBarcodeInfoTlv == null )
                    materialBarcodeSupport = new EZPDatastore.MaterialBarcodeInfo();
                else{
                    materialBarcodeSupport.brand    = (MaterialBrand_t)MaterialBarcodeInfoTlv.getByte((byte)tlvMaterialBarcodeInfo_t.MaterialBarcodeInfoBrand_e, (byte)MaterialBrand_t.MaterialUnknown);
                    materialBarcodeSupport.barCode  = 
                        MaterialBarcodeInfoTlv.getString((byte)tlvMaterialBarcodeInfo_t.MaterialBarcodeInfoBarCode_e,"");


                    TlvObject EZPTimeStampTlv = MaterialBarcodeInfoTlv.getEmbeddedTlvObject((byte)tlvMaterialBarcodeInfo_t.MaterialBarcodeInfoTimestamp_e);
                    if( EZPTimeStampTlv == null )
                        materialBarcodeSupport.timestamp = new EZPDatastore.EZPTimeStamp();
                    else {
                        materialBarcodeSupport.timestamp.year      = EZPTimeStampTlv.getInt16((byte)tlvEZPTimeStamp_t.year_e  , 0);
                        materialBarcodeSupport.timestamp.month     = EZPTimeStampTlv.getInt16((byte)tlvEZPTimeStamp_t.month_e , 0);
                        materialBarcodeSupport.timestamp.day       = EZPTimeStampTlv.getInt16((byte)tlvEZPTimeStamp_t.day_e   , 0);
                        materialBarcodeSupport.timestamp.hour      = EZPTimeStampTlv.getInt16((byte)tlvEZPTimeStamp_t.hour_e  , 0);
                        materialBarcodeSupport.timestamp.minute    = EZPTimeStampTlv.getInt16((byte)tlvEZPTimeStamp_t.minute_e, 0);
                        materialBarcodeSupport.timestamp.second    = EZPTimeStampTlv.getInt16((byte)tlvEZPTimeStamp_t.second_e, 0);
                    }
                }
            }

            /// <summary>
            /// These names match ServerStatus fields, but the values come from this block's own
            /// tags, 0 to 3, and the two structs are filled independently.
            /// </summary>
            public byte buildTankLevel;
            public byte supportTankLevel;
            public byte buildTankPercent;
            public byte supportTankPercent;

            /// <summary>
            /// Bytes read with 0 as the second argument. The code here gives their values no
            /// meaning.
            /// </summary>
            public byte buildNagForMaterialBarcode;
            public byte supportNagForMaterialBarcode;
            public MaterialBarcodeInfo materialBarcodeBuild;
            public MaterialBarcodeInfo materialBarcodeSupport;
            /// <summary>
            /// Read from tag 8 with false as the second argument, after the two nested blocks (tags
            /// 6 and 7) in enum order.
            /// </summary>
            public bool materialBarcodesSupported;
        }        

        /// <summary>
        /// Builds and reads a command frame. The frame is a 4-byte marker, a 4-byte total length, a
        /// 16-byte version, a 4-byte result slot and a 4-byte phc, followed by the command's own
        /// bytes from offset 32.
        /// </summary>
        public struct CmdWrapper
        {
            /// <summary>
            /// Returns the frame length, or 0 without writing when the buffer is null or too short.
            /// total is Size - 1 + cmd.Size: Size is 33 and counts one byte for m_cmd, so
            /// subtracting 1 leaves the 32 header bytes. With cmd.Size 10, total is 42, and a
            /// 41-byte buffer is rejected.
            /// </summary>
            public static int Init(int phc, Version version, byte[] buffer, Command cmd) {
                int len = 0;
                int total = Size - 1 + cmd.Size;
                if (buffer != null && cmd != null && buffer.Length >= total) {
                    int idx = 0;
                    // The marker goes first so that IsMarkerValid can check bytes 0 to 3.
                    byte[] temp = BitConverter.GetBytes((int)EZPCmdWrapper.Marker.MarkerValue);
                    temp.CopyTo(buffer, idx);
                    idx += 4;

                    // The length stored is total, which covers the whole frame including this
                    // header, not just the command bytes.
                    temp = BitConverter.GetBytes(total);
                    temp.CopyTo(buffer, idx);
                    idx += 4;

                    // The version comes from the caller's argument and fills bytes 8 to 23. Its
                    // Build and Revision are written as -1 when the Version lacks them.
                    idx = ezp_shared_version.CopyTo(version, buffer, idx);

                    // The result slot, bytes 24 to 27, is always written as 0 here.
                    temp = BitConverter.GetBytes(0);
                    temp.CopyTo(buffer, idx);
                    idx += 4;

                    // phc fills bytes 28 to 31, the last header word.
                    temp = BitConverter.GetBytes(phc);
                    temp.CopyTo(buffer, idx);
                    idx += 4;

                    // Command bytes start at offset 32. The returned length comes from cmd.Size,
                    // not from what WriteCommand writes, so the two must agree for GetLength to
                    // describe the frame.
                    cmd.WriteCommand(buffer, idx);

                    len = total;
                }
                return len;
            }

            /// <summary>
            /// Returns true only when the buffer has at least 4 bytes and its first Int32 equals
            /// Marker.MarkerValue. A null or short buffer gives false instead of throwing.
            /// </summary>
            public static bool IsMarkerValid(byte[] buffer) {
                bool rtn = false;
                if (buffer != null && buffer.Length >= 4) {
                    int marker = BitConverter.ToInt32(buffer, 0);

                    rtn = (marker == (int)EZPCmdWrapper.Marker.MarkerValue);
                }
                return rtn;
            }

            /// <summary>
            /// Reads the total that Init stored in bytes 4 to 7. Returns 0 for a null buffer or one
            /// shorter than 8 bytes, so a result of 0 can mean either case.
            /// </summary>
            public static int GetLength(byte[] buffer) {
                int len = 0;
                if (buffer != null && buffer.Length >= 8) {
                    len = BitConverter.ToInt32(buffer, 4);
                }
                return len;
            }

            /// <summary>
            /// Reads the version from offset 0, so the buffer passed in must begin at the version
            /// field. In the frame Init builds, that field starts at byte 8, after the marker and
            /// length. Returns null when fewer than 16 bytes are available.
            /// </summary>
            public static Version GetVersion(byte[] buffer) {
                Version v = ezp_shared_version.GetVersion(buffer, 0);
                return v;
            }

            /// <summary>
            /// Offsets count from the version field, as in GetVersion: phc is at 16 + 4 = 20, after
            /// the version and result words. Needs 24 bytes and otherwise returns 0, which looks
            /// the same as a phc of 0.
            /// </summary>
            public static int GetPHC(byte[] buffer) {
                int phc = 0;
                if (buffer != null && buffer.Length >= (EZPDatastore.ezp_shared_version.Size + 8)) {
                    phc = BitConverter.ToInt32(buffer, (EZPDatastore.ezp_shared_version.Size + 4));
                }
                return phc;
            }

            /// <summary>
            /// Reads the result word at offset 16, right after the version, and needs 20 bytes. In
            /// Init's frame this is the slot written as 0 at byte 24. A short or null buffer also
            /// returns 0.
            /// </summary>
            public static int GetResult(byte[] buffer) {
                int result = 0;
                if (buffer != null && buffer.Length >= (EZPDatastore.ezp_shared_version.Size + 4)) {
                    result = BitConverter.ToInt32(buffer, EZPDatastore.ezp_shared_version.Size);
                }
                return result;
            }

            /// <summary>
            /// 9 + 8 + 16 = 33. This is marker, length, result and phc at 4 bytes each plus the
            /// one-byte m_cmd (17 bytes), plus the 16-byte version.
            /// </summary>
            public static int Size {
                get { return (9 + 8 + ezp_shared_version.Size); }
            }
        }

        /// <summary>
        /// Lists the header fields in the same order Init writes them. Their sizes add up to the 33
        /// bytes that CmdWrapper.Size counts.
        /// </summary>
        public struct EZPCmdWrapper
        {
            public int m_marker;

            public int m_length;

            /// <summary>
            /// Takes 16 bytes, laid out as ezp_shared_version.CopyTo writes them.
            /// </summary>
            public ezp_shared_version m_version;

            public int m_result;

            public int m_phc;

            public byte m_cmd;

            /// <summary>
            /// Init writes this value as an Int32, and IsMarkerValid compares the first 4 bytes of
            /// a buffer against it.
            /// </summary>
            public enum Marker : int
            {
                MarkerValue = 0x55AA55
            }
        }

        /// <summary>
        /// Explicit values 0 to 2, with 0 being BST_OK.
        /// </summary>
        public enum BarcodeStatusType : int
        {
            BST_OK = 0,
            BST_Cancel = 1,
            BST_Rescan = 2,
        }

        /// <summary>
        /// Explicit values 0 to 2. BarcodeScanResult stores its barcode type as a byte in this
        /// range.
        /// </summary>
        public enum BarcodeType : int
        {
            BT_MaterialBuild = 0,
            BT_MaterialSupport = 1,
            BT_Plate = 2,
        }

        /// <summary>
        /// 0 is CableUnknown, so a zero-filled field reads as unknown rather than disconnected.
        /// </summary>
        public enum CableState_t : int
        {
            CableUnknown = 0,
            CableDisconnected = 1,
            CableConnected = 2,
        }

        /// <summary>
        /// Seven states, 0 to 6. Here 0 means uncalibrated, not unknown, so a zero value does not
        /// mark missing data.
        /// </summary>
        public enum CalJobStatus_t : int
        {
            CALJOB_UNCALIBRATED = 0,
            CALJOB_SKIPPED = 1,
            CALJOB_NOTREQUIRED = 2,
            CALJOB_CALIBRATING = 3,
            CALJOB_PASSED = 4,
            CALJOB_FAILED = 5,
            CALJOB_TERMINATED = 6,
        }

        /// <summary>
        /// Starts at CameraFocusUnknown = 0, the value ServerStatus passes as the second argument
        /// for the focus field.
        /// </summary>
        public enum CameraFocusState_t : int
        {
            CameraFocusUnknown = 0,
            CameraFocusOk = 1,
            CameraFocusFault = 2,
        }

        /// <summary>
        /// Starts at CameraImageUnknown = 0, the value ServerStatus passes as the second argument
        /// for the image field.
        /// </summary>
        public enum CameraImageState_t : int
        {
            CameraImageUnknown = 0,
            CameraImageOk = 1,
            CameraImageFault = 2,
        }

        /// <summary>
        /// Starts at CameraOffsetCalUnknown = 0. Values 1 to 3 cover OK, in progress and fault.
        /// </summary>
        public enum CameraOffsetCalState_t : int
        {
            CameraOffsetCalUnknown = 0,
            CameraOffsetCalOk = 1,
            CameraOffsetCalInProgress = 2,
            CameraOffsetCalFault = 3,
        }

        /// <summary>
        /// Values 0 to 8. Faults are separate consecutive codes rather than bits, so compare with
        /// == instead of masking.
        /// </summary>
        public enum CameraState_t : int
        {
            CameraUnknown = 0,
            CameraOK = 1,
            CameraScanning = 2,
            CameraFault = 3,
            CameraImageFaulted = 4,
            CameraFocusFaulted = 5,
            CameraImageFocusFault = 6,
            CameraDustyLens = 7,
            CameraDirtyLens = 8,
        }

        /// <summary>
        /// 0 is AxisUnknown. The pass and fail members report the X and Y axes separately and
        /// together.
        /// </summary>
        public enum CarriageState_t : int
        {
            AxisUnknown = 0,
            CarriageHoming = 1,
            BothAxesPass = 2,
            XAxisFail = 3,
            YAxisFail = 4,
            BothAxesFail = 5,
        }

        /// <summary>
        /// ServerStatus decodes this type directly into m_cmdLockoutState, using CmdLockoutUnknown
        /// (0) as the second argument.
        /// </summary>
        public enum CmdLockoutState_t : int
        {
            CmdLockoutUnknown = 0,
            CmdLockoutInactive = 1,
            CmdLockoutActiveRemoteGUIs = 2
        }

        /// <summary>
        /// Values are implicit, counting up from NoOp = 0 to OneTouchLogRetrieval = 30, with ushort
        /// as the underlying type. Inserting a member anywhere shifts every later value; for
        /// example, LockoutRequest is 26 and Msg is 27.
        /// </summary>
        public enum CommandId : ushort
        {
            NoOp = 0, //no subcommand ids provided       
            StartJob, //no subcommand
            EnterStandby, //no subcommand
            WakeSystem, //no subcommand
            PauseJob, //no subcommand
            ResumeJob, //no subcommand
            ClearJob, //no subcommand
            TerminateJob, //no subcommand
            FinishJob, //no subcommand
            CrossPlateUsageConfirmed, //no subcommand       
            OpenCover, //no subcommand
            TableMove, //gimbel
            PrintheadRequest, //gimbel
            TrimCut, //no subcommand
            FoamCut, //no subcommand
            CameraRequest, //gimbel
            ModelCutbackRequest, //gimbel
            PaperRequest, //gimbel
            CarriageRequest, //gimbel
            CutterRequest, //gimbel
            VacuumRequest, //gimbel
            MDSCalRequest, //gimbel       
            ThermalSetPoint, //gimbel
            ThermalOffset, //gimbel
            TankRequest, //gimbel
            CoolingFanRequest, //gimbel

			LockoutRequest, //gimbel

            //This next entry is for transferring generic non-programmed messages.
            //Both the GUI and the PHC need to know about it so that they can decode the
            //responses.
            Msg,
            /// <summary>
            /// Data is 28, directly after Msg. ManualBarcode (29) and OneTouchLogRetrieval (30)
            /// keep their values only while these two stay in place.
            /// </summary>
            Data,

            /// <summary>
            /// The PHC does not understand how to decode the following 
            /// commands, so they need to be sent as messages instead 
            /// It would be better to move all of the other PHC commands 
            /// away from gimbel because they don't require decoding.
            /// But leave the existing commands alone, because the rather
            /// large amount of work required is not justified now.
            /// </summary>
            ManualBarcode,
            /// <summary>
            /// The last member, at 30.
            /// </summary>
            OneTouchLogRetrieval,
        }

        /// <summary>
        /// Values are grouped by command, and many groups restart at 0 or 1, so one number can
        /// stand for several names; for example, 0 is CoolingFanPowerOn, CameraPower, CarriagePark
        /// and others. Enum.ToString on a shared value may return any of its names, and a switch
        /// cannot list two names with the same value, so a subtype must be read together with its
        /// CommandId.
        /// </summary>
        public enum CommandIdSubType : ushort
        {
            /// <summary>
            /// Jet subtypes run from 100 to 150 (JetReplaceCompleteSpt is 150), so they do not
            /// overlap the low groups.
            /// </summary>
            JetPurgeBld = 100,
            JetFireBld,
            JetPurgeFireBld,
            JetWipeBld,
            JetTestBld,
            JetTestMultiBld,
            JetPurgeSpt,
            JetFireSpt,
            JetPurgeFireSpt,
            JetWipeSpt,
            JetTestSpt,
            JetTestMultiSpt,
            JetQuickRecoverBld,
            JetFullRecoverBld,
            JetSetupBld,
            JetReplaceBld,
            JetQuickRecoverSpt,
            JetFullRecoverSpt,
            JetSetupSpt,
            JetReplaceSpt,
            JetCalibrateBld,
            JetCalibrateLowVolumeBld,
            JetCalibrateHighVolumeBld,
            JetCalibrateOffsetBld,
            JetCalibrateSpt,
            JetCalibrateLowVolumeSpt,
            JetCalibrateHighVolumeSpt,
            JetCalibrateOffsetSpt,
            JetVerifyLowVolBld,
            JetVerifyHighVolBld,
            JetVerifyE5Bld,
            JetVerifyLowVolSpt,
            JetVerifyHighVolSpt,
            JetVerifyE5Spt,
            JetVoltDiffHighVolBld,
            JetVoltDiffHighVolSpt,
            JetVoltDiffLowVolBld,
            JetVoltDiffLowVolSpt,
            JetVoltageLastCalibratedBld,
            JetVoltageLastCalibratedSpt,
            JetVoltageFactoryBld,
            JetVoltageFactorySpt,
            JetOffsetAdjustXaxisBld,
            JetOffsetAdjustYaxisBld,
            JetOffsetAdjustXaxisSpt,
            JetOffsetAdjustYaxisSpt,
            JetStop,
            JetRecoverBld,
            JetRecoverSpt,
            JetReplaceCompleteBld,
            JetReplaceCompleteSpt,
            //CoolingFan
            CoolingFanPowerOn = 0,
            CoolingFanPowerOff,
            CoolingFanPowerToggle,

            /// <summary>
            /// Another group restarting at 0, running up to CameraLightChamber at 3.
            /// </summary>
            CameraPower = 0,
            CameraLightFull,
            CameraLightSide,
            CameraLightChamber,

            /// <summary>
            /// Restarts at 0 and runs to ModelCutBackByNoOfLayers at 3.
            /// </summary>
            ModelCutBackToHeight = 0,
            ModelCutBackByHeight,
            ModelCutBackToLayerNo,
            ModelCutBackByNoOfLayers,

            /// <summary>
            /// Paper subtypes use 10 to 14 and end with PaperStop at 14.
            /// </summary>
            PaperAutoFeed = 10,
            PaperAdvanceDistance,
            PaperTest,
            PaperWipeSolenoid,
            PaperStop,

            /// <summary>
            /// Equals 0, the same value as the first member of each 0-based group.
            /// </summary>
            SkipCalibration = 0,

            //no subcommand ids provided
            GetPlateReady = 30,

            /// <summary>
            /// Carriage subtypes take 0 to 3. GetPlateReady, just above, is 30.
            /// </summary>
            CarriagePark = 0,
            CarriageCenter,
            CarriageHomeOp,
            CarriageFreeFloat,

            /// <summary>
            /// Cutter subtypes use 20 to 23.
            /// </summary>
            CutterPowerOn = 20,
            CutterPowerOff,
            CutterPowerToggle,
            CutterPickupTest,

            /// <summary>
            /// Vacuum subtypes take 0 to 2.
            /// </summary>
            VacuumPowerOn = 0,
            VacuumPowerOff,
            VacuumPowerToggle,

            /// <summary>
            /// MDS calibration subtypes take 0 to 12, with MDSCalTerminate at 12.
            /// </summary>
            MDScalAll = 0,
            MDScalBuild,
            MDScalSupport,
            MDScalBuildLowVol,
            MDScalBuildHighVol,
            MDScalSupportLowVol,
            MDScalSupportHighVol,
            MDScalStartBigChip,
            MDScalChipWeightEntered,
            MDScalReportDataOn,
            MDScalReportDataOff,
            MDSStop,
            MDSCalTerminate,

            //subcommands to choose device
            BuildJetSetPt = 1,
            /// <summary>
            /// Set point subtypes run from 1 to 6 in the same order as ThermalDevices 0 to 5, so
            /// BuildLineSetPt (2) is BuildLine (1) plus one.
            /// </summary>
            BuildLineSetPt,
            SupportJetSetPt,
            SupportLineSetPt,
            TanksSetPt,
            ChamberSetPt,

            /// <summary>
            /// Offset subtypes also take 1 to 6, the same values as the set point subtypes above.
            /// </summary>
            BuildJetOffset = 1,
            BuildLineOffset,
            SupportJetOffset,
            SupportLineOffset,
            TanksOffset,
            ChamberOffset,

            //Resent to GUI for both support and build tank
            CalDepthBuild = 0,
            CalDepthSupport,
            /// <summary>
            /// MaterialAddRequest is 2 and MaterialBarcodeReadyToRead is 3, continuing from
            /// CalDepthBuild at 0.
            /// </summary>
            MaterialAddRequest, // Material request
            MaterialBarcodeReadyToRead, // Barcode ready

            //sent to GUI
            JetCalibrate = 0,
            /// <summary>
            /// JetCalibrate is 0 and JetNewStartup is 1.
            /// </summary>
            JetNewStartup,

            //Lockout
            LockoutRemoteOn = 0,
            /// <summary>
            /// Lockout subtypes take 0 to 2, with LockoutRemoteOn at 0.
            /// </summary>
            LockoutRemoteOff,
            LockoutRemoteToggle,

            /// <summary>
            /// Table subtypes take 0 to 9, ending with TableStop.
            /// </summary>
            TableHomeOp = 0,
            TableMoveRel,
            TableMoveAbs,
            TableMovePos,
            TableTopOfFoam,
            TableTopOfModel,
            TableTop,
            TableMidway,
            TableBottom,
            TableStop,
        }

        /// <summary>
        /// Seven steps from 0 to 6, with 0 unknown. ServerStatus keeps this value as a raw byte.
        /// </summary>
        public enum CoverOpenState_t : int
        {
            COS_CoverUnknown = 0,
            COS_CoverIsClosed = 1,
            COS_CoverOpenRequested = 2,
            COS_AwaitingOpenVerify = 3,
            COS_CoverIsOpen = 4,
            COS_CoverOpenManually = 5,
            COS_CoverOpenFailed = 6,
        }

        /// <summary>
        /// 0 is CoverUnknown, the second argument ServerStatus uses for the cover state.
        /// </summary>
        public enum CoverState_t : int
        {
            CoverUnknown = 0,
            CoverOpen = 1,
            CoverClose = 2,
            CoverBroken = 3,
        }

        /// <summary>
        /// Consecutive codes from 0 to 8. CutterInuseHighCurrent (7) is its own member, so compare
        /// with == rather than testing bits.
        /// </summary>
        public enum CutterState_t : int
        {
            CutterUnknown = 0,
            CutterOK = 1,
            CutterDullBlade = 2,
            CutterHighCurrent = 3,
            CutterBrokenBelt = 4,
            CutterInuse = 5,
            CutterFault = 6,
            CutterInuseHighCurrent = 7,
            CutterNoPower = 8,
        }

        /// <summary>
        /// Six shorts filled from tlvEZPTimeStamp_t tags 0 to 5. The decoders zero the whole stamp
        /// when its nested block is missing, so a year of 0 can be used to detect a missing stamp.
        /// </summary>
        public struct EZPTimeStamp
        {
            public short year;
            public short month;
            public short day;
            public short hour;
            public short minute;
            public short second;
        }

        /// <summary>
        /// JetCal obtains this type by casting an Int32. 0 is CalUnknown.
        /// </summary>
        public enum JetCalState_t : int
        {
            CalUnknown = 0,
            CalInProgress = 1,
            CalPassed = 2,
            CalFailed = 3,
        }

        /// <summary>
        /// Values 0 to 4, with 0 unknown and 1 OK. JetStatus stores a condition as a byte.
        /// </summary>
        public enum JetCondition_t : int
        {
            JetConditionUnknown = 0,
            JetConditionOK = 1,
            JetConditionWrongLocation = 2,
            JetConditionSwappedLocation = 3,
            JetConditionWrongType = 4,
        }

        /// <summary>
        /// 0 for the build jet, 1 for the support jet.
        /// </summary>
        public enum JetDevices : int
        {
            JD_BuildJet = 0,
            JD_SupportJet = 1,
        }

        /// <summary>
        /// JetBldSpt (3) has the same value as JetBld | JetSpt (1 | 2).
        /// </summary>
        public enum JetKind_t : int
        {
            JetNone = 0,
            JetBld = 1,
            JetSpt = 2,
            JetBldSpt = 3,
        }        

        /// <summary>
        /// Values 0 to 5. Quick and full recovery each have a matching failed code.
        /// </summary>
        public enum JetRecover_t : int
        {
            JetRecoverUnknown = 0,
            JetRecoverIdle = 1,
            JetRecoverQuick = 2,
            JetRecoverFull = 3,
            JetRecoverQuickFailed = 4,
            JetRecoverFullFailed = 5,
        } 

        /// <summary>
        /// Values come in ranges: 0 to 5 for normal actions, 10 and 11 for tests, 20 for
        /// calibration, 40 and 41 for recovery, and 100 to 108 for failures. A check such as value
        /// &gt;= 100 picks out the failure group only while this grouping holds.
        /// </summary>
        public enum JetState_t : int
        {
            JetUnknown = 0,
            JetOK = 1,
            JetFire = 2,
            JetPurge,
            JetFirePurge,
            JetWipe,

            JetTest = 10,
            JetMultiTest = 11,

            JetCalibration = 20,            

            JetQuickRecovery = 40,
            JetFullRecovery = 41,

            JetFailure = 100,
            JetCapDisloged,
            JetUserReplace,
            JetCalFailed,
            JetCapStuck,
            JetWrongLocation,
            JetSwappedLocations,
            JetIncompatible,
            JetMultiFailRecover,
        }

        /// <summary>
        /// 0 is unknown, 1 passed, 2 failed, and 3 a fire fault.
        /// </summary>
        public enum JetTest_t : int
        {
            JetTestUnknown = 0,
            JetTestOK = 1,
            JetTestFail = 2,
            JetFireFault = 3,            
        }

        /// <summary>
        /// 0 to 3 pair low and high volume with build and support jets. JetUnknownVol is -1.
        /// </summary>
        public enum JetVolume_t : int
        {
            JetLowVolBld = 0,
            JetHighVolBld = 1,
            JetLowVolSpt = 2,
            JetHighVolSpt = 3,
            JetUnknownVol = -1,
        }

        /// <summary>
        /// Values 0 to 8 in job life order, from JobUnknown through JobFinished.
        /// </summary>
        public enum JobState_t : int
        {
            JobUnknown = 0,
            JobNone = 1,
            JobModelLoading = 2,
            JobModelLoaded = 3,
            JobModelChecking = 4,
            JobIntegrityFailed = 5,
            JobReady = 6,
            JobRunning = 7,
            JobFinished = 8,
        }

        /// <summary>
        /// LEDStatus passes LED_Off (0) as the second argument for every indicator.
        /// </summary>
        public enum LEDState_t : int
        {
            LED_Off = 0,
            LED_Blink = 1,
            LED_On = 2,
        }

        /// <summary>
        /// Values 0 to 6 follow the calibration steps in order. MDS_CalUnknown is -1.
        /// </summary>
        public enum MDScalSequence_t : int
        {
            MDS_CalInit = 0,
            MDS_DoingCalChips = 1,
            MDS_WaitingUserChipWeightSetup = 2,
            MDS_DoingBigChip = 3,
            MDS_WaitingUserChipWeightEntry = 4,
            MDS_CalCompleteSuccess = 5,
            MDS_CalFailed = 6,
            MDS_CalUnknown = -1,
        }

        /// <summary>
        /// Values 0 to 4, with 0 unknown.
        /// </summary>
        public enum MDSstate_t : int
        {
            MDS_Unknown = 0,
            MDS_OK = 1,
            MDS_InUse = 2,
            MDS_Calibrating = 3,
            MDS_Fault = 4,
        }

        /// <summary>
        /// Model codes 0 to 6, with 0 unknown. MachineSpecs.machineKind holds one as a byte.
        /// </summary>
        public enum MachineKind_t : int
        {
            ModelUnknown = 0,
            Model3ZPro = 1,
            Model3ZStudio = 2,
            Model3ZLab = 3,
            Model3ZSpray = 4,
            Model3ZMax = 5,
            Model3ZMax2 = 6,
        }

        /// <summary>
        /// Keeps the timestamp, a length byte and the text as separate fields. Nothing here keeps
        /// m_barCodeLength equal to m_barCode.Length.
        /// </summary>
        public struct MaterialBarcode
        {
            public EZPTimeStamp m_timestamp;
            public byte m_barCodeLength;
            public string m_barCode;
        }

        /// <summary>
        /// The decoded form of one TankDevices nested block. A default instance has a null barCode
        /// and an all-zero timestamp.
        /// </summary>
        public struct MaterialBarcodeInfo
        {
            public EZPTimeStamp timestamp;
            public MaterialBrand_t brand;
            public string barCode;
        }

        /// <summary>
        /// 0 is unknown, 1 and 2 are generic build and support, and 3 to 6 are specific material
        /// codes. TankDevices casts a byte to this type without a range check.
        /// </summary>
        public enum MaterialBrand_t : int
        {
            MaterialUnknown = 0,
            MaterialGenericBuild = 1,
            MaterialGenericSupport = 2,
            Material3ZModel = 3,
            Material3ZSelect = 4,
            Material3ZDenta = 5,
            Material3ZSupport = 6,
        }

        /// <summary>
        /// Ordered from Empty (1) to Full (5), so level &lt;= LevelLow holds for Empty, VeryLow and
        /// Low but also for Unknown (0). LevelFault (6) sorts above Full.
        /// </summary>
        public enum MaterialLevel_t : int
        {
            LevelUnknown = 0,
            LevelEmpty = 1,
            LevelVeryLow = 2,
            LevelLow = 3,
            LevelOK = 4,
            LevelFull = 5,
            LevelFault = 6,
        }

        /// <summary>
        /// Byte-based, unlike the int enums around it. 0 is idle, 1 in progress, 2 success, and 3
        /// to 5 are failure codes.
        /// </summary>
        public enum OneTouchLogRetrieval_t : byte
        {
            CopyAllIdle = 0,
            CopyAllInProgress = 1,
            CopyAllSuccess = 2,
            CopyAllFailed = 3,
            CopyAllFailedNoCard = 4,
            CopyAllFailedNoSpace = 5,
        }

        /// <summary>
        /// Codes 0 to 9: levels Empty to Full are 1 to 4, faults are 5 to 7, and in-use and in-test
        /// are 8 and 9.
        /// </summary>
        public enum PaperState_t : int
        {
            PaperDeviceUnknown = 0,
            PaperDeviceEmpty = 1,
            PaperDeviceLow = 2,
            PaperDeviceOK = 3,
            PaperDeviceFull = 4,
            PaperDeviceJammed = 5,
            PaperDeviceFaulted = 6,
            PaperSensorFault = 7,
            PaperDeviceInUse = 8,
            PaperDeviceInTest = 9,
        }

        /// <summary>
        /// Values 0 to 3. PlateStatus uses PlateActionNone (0) as the second argument.
        /// </summary>
        public enum PlateActions_t : int
        {
            PlateActionNone = 0,
            PlateActionScanning = 1,
            PlateActionCutting = 2,
            PlateActionTrimming = 3,
        }

        /// <summary>
        /// Values 0 to 9, with 0 unknown. Both ServerStatus and PlateStatus read this value from a
        /// byte.
        /// </summary>
        public enum PlateCondition_t : int
        {
            PlateUnknown = 0,
            PlateMissing = 1,
            PlateUnrecognized = 2,
            PlateRejected = 3,
            PlateInUse = 4,
            PlateClean = 5,
            PlateDirty = 6,
            PlateJobFinish = 7,
            PlateBarcodeFail = 8,
            PlateChangeDetected = 9,
        }

        /// <summary>
        /// Values 0 to 4, with 0 unknown, ordered from a new plate to out of foam.
        /// </summary>
        public enum PlateLevel_t : int
        {
            PlateLevelUnknown = 0,
            PlateLevelNew = 1,
            PlateLevelOk = 2,
            PlateLevelLowFoam = 3,
            PlateLevelOutOfFoam = 4,
        }

        /// <summary>
        /// Implicit numbering from 0 (CmdDataCommandEnables) to 18 (CmdDataBarcodeScanResult).
        /// Inserting or reordering a member renumbers every member after it.
        /// </summary>
        public enum SubType : int
        {             
            CmdDataCommandEnables,        
            CmdDataJobStatus,             
            CmdDataLEDStatus,             
            CmdDataServerStatus,          
            CmdDataThermalDevice ,        

            CmdDataConnectionStatus ,     
            CmdDataFaultStatus,

            CmdDataJetMemory,             
            CmdDataJetStatus,             
            CmdDataJetUsage,              
            CmdDataJetCal,                
                                          
            CmdDataCalJob,                

            CmdDataMachineSpecs,          
            CmdDataMDSStatus,             
            CmdDataMultiJetCheck,
            CmdDataPlateStatus,           
            CmdDataTable,                 
            CmdDataTankDevices,
            CmdDataBarcodeScanResult,
        }

        /// <summary>
        /// Implicit values 0 to 9. Null_st (0) is the second argument ServerStatus uses for the
        /// system state.
        /// </summary>
        public enum SystemState_t : int
        {
            Null_st = 0,
            Init_st,
            Diagnostic_st,
            Idle_st,
            Standby_st,
            JobWaiting_st,
            JobRunning_st,
            JobPaused_st,
            CalRunning_st,
            CalPaused_st,
        }

        /// <summary>
        /// Implicit values 0 to 6, starting from tableAtHome. TableStatus casts a byte into this
        /// type.
        /// </summary>
        public enum TableStatus_t : int
        {
            tableAtHome = 0,
            tableAtTopOfFoam,
            tableAtTopOfModel,
            tableAtPosition,
            tableMovingUp,
            tableMovingDown,
            tableFaulted,
        }

        /// <summary>
        /// Device indices 0 to 5. NUM_THERMAL_DEVICES is 6, one past Chamber, so it equals the
        /// number of devices listed before it.
        /// </summary>
        public enum ThermalDevices : int//THERMAL_DEVICES
        {
            BuildJet = 0,
            BuildLine,
            SupportJet,
            SupportLine,
            MaterialTanks,
            Chamber,
            NUM_THERMAL_DEVICES           
        }

        /// <summary>
        /// 0 is VaccumStateUnknown, and ServerStatus refers to it by exactly that spelling.
        /// </summary>
        public enum VacuumState_t : int
        {
            VaccumStateUnknown = 0,
            VacuumStateOK = 1,
            VacuumStateBagFull = 2,
            VacuumStateNotWorking = 3,
        }

        /// <summary>
        /// 24 single-bit masks from 0x1 to 0x800000, each a distinct power of two. The enum has no
        /// [Flags] attribute, so ToString on a combined value such as 0x3 returns the number
        /// instead of two names.
        /// </summary>
        public enum connection_Status : int
        {
            connector_XAxis             = 0x00000001,
            connector_YAxis             = 0x00000002,
            connector_Interlock         = 0x00000004,
            connector_PaperTape         = 0x00000008,
            connector_Valve             = 0x00000010,
            connector_Pump              = 0x00000020,
            connector_Cutter            = 0x00000040,
            connector_Vacuum            = 0x00000080,
            connector_TableLimit        = 0x00000100,
            connector_InterlockSwitch   = 0x00000200,
            connector_PrintHead         = 0x00000400,
            connector_TankHeater        = 0x00000800,
            connector_SupportTankHeater = 0x00001000,
            connector_TankRTD           = 0x00002000,
            connector_SupportTankRTD    = 0x00004000,
            connector_BuildLine         = 0x00008000,
            connector_SupportLine       = 0x00010000,
            connector_ZAxis             = 0x00020000,
            connector_Capacitor         = 0x00040000,
            connector_Fan               = 0x00080000,
            connector_CutterEngaged     = 0x00100000,
            connector_Solenoid          = 0x00200000,
            connector_ZHomeFlag         = 0x00400000,
            connector_Illuminator       = 0x00800000,
        }

        /// <summary>
        /// 16 single-bit masks covering the low 16 bits, from 0x1 to 0x8000.
        /// </summary>
        public enum fault_Status1 : int
        {
            fault_PaperTape         = 0x00000001,
            fault_ZAxis             = 0x00000002,
            fault_Pump              = 0x00000004,
            fault_Cutter            = 0x00000008,
            fault_XAxis             = 0x00000010,
            fault_YAxis             = 0x00000020,
            fault_TankValve         = 0x00000040,
            fault_CupValve          = 0x00000080,
            fault_Spare             = 0x00000100,
            fault_LockSolinoid      = 0x00000200,
            fault_Fan               = 0x00000400,
            fault_WipeSolinoid      = 0x00000800,
            fault_JetFireCircuitUL  = 0x00001000,
            fault_JetFireCircuit    = 0x00002000,
            fault_JetFireAmpUL      = 0x00004000,
            fault_JetFireAmp        = 0x00008000,
        }

        /// <summary>
        /// 26 single-bit masks from 0x1 to 0x2000000. As with the other mask enums, there is no
        /// [Flags] attribute.
        /// </summary>
        public enum fault_Status2 : int
        {
            fault_BuildJetHeater            = 0x00000001,
            fault_BuildLineHeater           = 0x00000002,
            fault_SupportJetHeater          = 0x00000004,
            fault_SupportLineHeater         = 0x00000008,
            fault_TankHeater                = 0x00000010,
            fault_Heaters                   = 0x00000020,
            fault_SupportJetOverTempUL      = 0x00000040,
            fault_SupportJetUnderTempUL     = 0x00000080,
            fault_SupportJetDrive           = 0x00000100,
            fault_SupportJet                = 0x00000200,
            fault_BuildJetOverTempUL        = 0x00000400,
            fault_BuildJetUnderTempUL       = 0x00000800,
            fault_BuildJetDrive             = 0x00001000,
            fault_BuildJet                  = 0x00002000,
            fault_SupportLineOverTempUL     = 0x00004000,
            fault_SupportLineUnderTempUL    = 0x00008000,
            fault_SupportLineDrive          = 0x00010000,
            fault_SupportLine               = 0x00020000,
            fault_BuildLineOverTempUL       = 0x00040000,
            fault_BuildLineUnderTempUL      = 0x00080000,
            fault_BuildLineDrive            = 0x00100000,
            fault_BuildLine                 = 0x00200000,
            fault_TankOverTempUL            = 0x00400000,
            fault_TankUnderTempUL           = 0x00800000,
            fault_TankDrive                 = 0x01000000,
            fault_Tank                      = 0x02000000,
        }

        /// <summary>
        /// Tags 0 to 2 for BarcodeScanResult, set explicitly.
        /// </summary>
        public enum tlvBarcodeScanResult_t : byte
        {
            barcodeType_e       = 0,
            success_e           = 1,
            numericBarcodeValue_e= 2,
        }

        /// <summary>
        /// Tags 0 to 9, in the same order as CalJob's fields.
        /// </summary>
        public enum tlvCalJob_t : byte
        {
            CalJobJet_e = 0,
            IterationsHighVol_e,
            IterationsLowVol_e,
            IterationsOffset_e,
            jetCheckFailuresHighVol_e,
            jetCheckFailuresLowVol_e,
            jetCheckFailuresOffset_e,
            StatusHighVol_e,
            StatusLowVol_e,
            StatusOffset_e,
        }

        /// <summary>
        /// The trailing comments restate values that come from implicit numbering and do not set
        /// them. Inserting a member would shift the real values while the comments stayed the same.
        /// </summary>
        public enum tlvCommandEnables_t : byte
        {
            StartJobEnable_e,                   //0x00
            EnterStandbyEnable_e,               //0x01
            WakeSystemEnable_e,                 //0x02
            PauseJobEnable_e,                   //0x03
            ResumeJobEnable_e,                  //0x04
            ClearJobEnable_e,                   //0x05
            TerminateJobEnable_e,               //0x06
            FinishJobEnable_e,                  //0x07
            CrossPlateUsageConfirmedEnable_e,   //0x08
            CoverOpenEnable_e,                  //0x09
            MoveTableEnable_e,                  //0x0A
            TrimCutEnable_e,                    //0x0B
            FoamCutEnable_e,                    //0x0C
            PrintheadsEnable_e,                 //0x0D
            JetMaintBldEnable_e,                //0x0E
            JetMaintSptEnable_e,                //0x0F
            CameraEnable_e,                     //0x10
            PaperEnable_e,                      //0x11
            AddBldMatEnable_e,                  //0x12
            AddSptMatEnable_e,                  //0x13
            StopAllActionEnable_e,              //0x14
            FunctionTestsEnable_e,              //0x15 
            CarriageHomeEnable_e,               //0x16
            CarriageParkEnable_e,               //0x17
            CutterPowerEnable_e,                //0x18
            CutterPickupTestEnable_e,           //0x19
            VacuumPowerEnable_e,                //0x1A
            FanPowerEnable_e,                   //0x1B
            TableMoveDownEnable_e,              //0x1C
            TableMoveUpEnable_e,                //0x1D
            PaperAdvanceEnable_e,               //0x1E
            PaperSolenoidEnable_e,              //0x1F
            JetQuickRecoverEnable_e,            //0x20
            JetFullRecoverEnable_e,             //0x21
            JetSetupEnable_e,                   //0x22
            JetReplaceEnable_e,                 //0x23
            JetTestEnable_e,                    //0x24
            JetMultiTestEnable_e,               //0x25
            JetPurgeEnable_e,                   //0x26
            JetFirePurgeEnable_e,               //0x27
            JetWipeEnable_e,                    //0x28
            JetCalLowVolumeEnable_e,            //0x29
            JetCalHighVolumeEnable_e,           //0x2A
            JetCalOffsetEnable_e,               //0x2B
            JetVerifyOffsetEnable_e,            //0x2C
            JetVerifyChipLowVolEnable_e,        //0x2D
            JetVerifyChipHighVolEnable_e,       //0x2E
            JetAdjustVoltageEnable_e,           //0x2F
            JetResetVoltageLastCalibratedEnable_e,//0x30
            JetResetVoltageFactoryEnable_e,     //0x31
            JetResetOffsetsEnable_e,            //0x32
            CutbackEnable_e,                    //0x33
        }

        /// <summary>
        /// A single tag, 0, holding the whole connection word.
        /// </summary>
        public enum tlvConnectionStatus_t : byte
        {
            status_e = 0,
        }

        /// <summary>
        /// Tags 0 to 5. Every nested timestamp block in the decoders above is read with these tags.
        /// </summary>
        public enum tlvEZPTimeStamp_t : byte
        {
            year_e = 0,
            month_e,
            day_e,
            hour_e,
            minute_e,
            second_e,
        }

        /// <summary>
        /// Tags 0 and 1 for the two fault words.
        /// </summary>
        public enum tlvFaultStatus_t : byte
        {
            status1_e = 0,
            status2_e,
        }

        /// <summary>
        /// Tags 0 to 12. CurrentOffsetX_e is 7 and CurrentOffsetY_e is 8, both read as floats.
        /// </summary>
        public enum tlvJetCal_t : byte
        {
            JetCalJet_e = 0,
            HighVolumeHoldVoltage_e,
            HighVolumeFireVoltage_e,
            LowVolumeHoldVoltage_e,
            LowVolumeFireVoltage_e,
            NominalLoVolChipWeightAdjustIndex_e,
            NominalHiVolChipWeightAdjustIndex_e,
            CurrentOffsetX_e,
            CurrentOffsetY_e,
            HighVolCalState_e,
            LowVolCalState_e,
            HighVolCalAttempts_e,
            LowVolCalAttempts_e,
        }

        /// <summary>
        /// Tags 0 to 29. The four string tags come last, 26 to 29, after their length tags 22 to
        /// 25.
        /// </summary>
        public enum tlvJetMemory_t : byte
        {
            normalFreq_e = 0,
            resonanceFreq_e,
            testNormalHoldVoltage_e,
            testNormalFireVoltage_e,
            testResonanceHoldVoltage_e,
            testResonanceFireVoltage_e,
            factoryNormalHoldVoltage_e,
            factoryNormalFireVoltage_e,
            factoryResonanceHoldVoltage_e,
            factoryResonanceFireVoltage_e,
            lastNormalHoldVoltage_e,
            lastNormalFireVoltage_e,
            lastResonanceHoldVoltage_e,
            lastResonanceFireVoltage_e,
            temperatureOffset_e,
            numberOfFailures_e,
            numberOfRecoveries_e,
            numberOfHours_e,
            frequencyProfile_e,
            compatibleJet_e,
            checksumValid_e,
            jetMemoryJet_e,
            serialNumberLength_e,
            modelTypeLength_e,
            startDateLength_e,
            lastSavedDateLength_e,
            serialNumber_e,
            modelType_e,
            startDate_e,
            lastSavedDate_e,
        }

        /// <summary>
        /// Tags 0 to 5, with jetStateTime_sec_e at 5 read as Int32.
        /// </summary>
        public enum tlvJetStatus_t : byte
        {
            whichJet_e = 0,
            jetState_e,
            jetTest_e,
            jetRecover_e,
            jetCondition_e,
            jetStateTime_sec_e
        }

        /// <summary>
        /// Tags 0 to 4, in the same order as JetUsage's fields.
        /// </summary>
        public enum tlvJetUsage_t : byte
        {
            JetUsageJet_e = 0,
            ProgrammedHoldVoltage_e,
            ProgrammedFireVoltage_e,
            LastLowVolJetCheckResult_e,
            LastHighVolJetCheckResult_e,
        }

        /// <summary>
        /// Tags 0 to 15. jobTimeElapsed_sec_e is 4, jobState_e is 14 and jobName_e is 15.
        /// </summary>
        public enum tlvJobStatus_t : byte
        {
            jobStartTime_e = 0,
            jobCompleteTime_e,
            jobLastLayerComple_e,
            jobDuration_sec_e,
            jobTimeElapsed_sec_e, 
            jobTimeRemaining_sec_e,       
            numberOfLayersTotal_e,
            numberOfLayersPrinted_e,
            buildJetCheckPreFailures_e,
            buildJetCheckPostFailures_e,
            buildJetCheckStoppages_e,
            supportJetCheckPreFailures_e,
            supportJetCheckPostFailures_e,            
            supportJetCheckStoppages_e,
            jobState_e,
            jobName_e,
        }                               

        /// <summary>
        /// Tags 0 to 3: power, busy, caution and intervention.
        /// </summary>
        public enum tlvLEDStatus_t : byte
        {
            power_e = 0,
            busy_e,
            caution_e,
            intervention_e,
        }

        /// <summary>
        /// The explicit 7 creates a gap after cardHighLimit_mg_e (5), leaving 6 unassigned.
        /// cardMeasured_mg_e follows as 8.
        /// </summary>
        public enum tlvMDSDevice_t : byte
        {
            whichJetVol_e = 0,
            state_e,
            calSequenceNumber_e,
            HWcounts_e,
            cardLowLimit_mg_e,
            cardHighLimit_mg_e,
            cardTartget_mg_e = 7,
            cardMeasured_mg_e
        }

        /// <summary>
        /// Tags 0 to 31, with PLDRev_e at 31. Tags 2 to 10 are read as UInt16 and tags 11 to 31 as
        /// single bytes.
        /// </summary>
        public enum tlvMachineSpecs_t : byte
        {
            printerSN_e = 0,
            operatingHours_e,
            ctrlBdSN_e,
            ctrlBdRev_e,
            ctrlBdMfgYear_e,
            backplaneSN_e,
            backplaneMfgYear_e,
            heatersMicroRev_e,
            controlSWDateYear_e,
            driverSWDateYear_e,
            machineMfgYear_e,            
            machineKind_e,
            machineMfgMonth_e,
            machineMfgDay_e,
            controlSWVersionMajor_e,
            controlSWVersionMinor_e,
            controlSWVersionBuild_e,
            controlSWVersionRevision_e,
            controlSWDateMonth_e,
            controlSWDateDay_e,
            driverSWVersionMajor_e,
            driverSWVersionMinor_e,
            driverSWVersionBuild_e,
            driverSWVersionRevision_e,
            driverSWDateMonth_e,
            driverSWDateDay_e,
            ctrlBdMfgMonth_e,
            ctrlBdMfgDay_e,
            backplaneRev_e,
            backplaneMfgMonth_e,
            backplaneMfgDay_e,
            PLDRev_e,
        }

        /// <summary>
        /// The timestamp is tag 0 and is itself a nested block. The brand is tag 1 and the barcode
        /// text tag 2.
        /// </summary>
        public enum tlvMaterialBarcodeInfo_t : byte
        {
            MaterialBarcodeInfoTimestamp_e = 0,
            MaterialBarcodeInfoBrand_e     = 1,
            MaterialBarcodeInfoBarCode_e   = 2,
        }

        /// <summary>
        /// Two tags, 0 and 1, with explicit numbering only on the first.
        /// </summary>
        public enum tlvMaterialBarcode_t : byte
        {
            timestamp_e = 0,
            barCodeLength_e,
        }

        /// <summary>
        /// Tags 0 to 4. MultiJetCheckActive_e (4) is read as a bool.
        /// </summary>
        public enum tlvMultiJetCheck_t : byte
        {
            MultiJetCheckJet_e = 0,
            JetCheckCount_e,
            JetCheckPasses_e,
            JetCheckFailures_e,
            MultiJetCheckActive_e,
        }

        /// <summary>
        /// Tags 0 to 4. foamHeightRemaining_inch_e (3) is read as a float.
        /// </summary>
        public enum tlvPlateStatus_t : byte
        {
            plateCondition_e = 0,
            plateAction_e,
            plateLevel_e,
            foamHeightRemaining_inch_e,
            plateBarcodeNumber_e,
        }

        /// <summary>
        /// Tags 0 to 17, one per ServerStatus field, in the same order.
        /// </summary>
        public enum tlvServerStatus_t : byte
        {
            ss_systemState_e = 0,
            ss_plateCondition_e,
            ss_coverState_e,
            ss_coverOpenState_e,
            ss_buildTankLevel_e,
            ss_supportTankLevel_e,
            ss_buildTankPercent_e,
            ss_supportTankPercent_e,
            ss_papertapeState_e,
            ss_cameraState_e,
            ss_cameraImageState_e,
            ss_cameraFocusState_e,
            ss_cameraOffsetCalState_e,
            ss_cutterState_e,
            ss_vacuumState_e,
            ss_guiConnections_e,
            ss_cmdLockoutState_e,
            ss_oneTouchLogRetrievalState_e,
        }

        /// <summary>
        /// Tags 0 to 2. The first two are read as floats and TableStatus_e as a byte.
        /// </summary>
        public enum tlvTableStatus_t : byte
        {
            CurrentTablePosition_e = 0,
            TopOfFoamPosition_inch_e,
            TableStatus_e,
        }

        /// <summary>
        /// Tags 0 to 8. materialBarcodeBuild_e (6) and materialBarcodeSupport_e (7) are nested
        /// blocks, and materialBarcodesSupported_e (8) is a bool.
        /// </summary>
        public enum tlvTankDevices_t : byte
        {
            buildTankLevel_e = 0,
            supportTankLevel_e,
            buildTankPercent_e,
            supportTankPercent_e,
            buildNagForMaterialBarcode_e,
            supportNagForMaterialBarcode_e,
            materialBarcodeBuild_e,
            materialBarcodeSupport_e,
            materialBarcodesSupported_e,
        }

        /// <summary>
        /// Tags 0 to 13. commFault_e and stabilizing_e are 9 and 10, and whichDevice_e is 11.
        /// </summary>
        public enum tlvThermalDevice_t : byte
        {
            setPt_degC_e = 0,
            reading_degC_e,
            toleranceUL_degC_e,
            toleranceLL_degC_e,
            rangeUL_degC_e,
            rangeLL_degC_e,
            setptDefault_degC_e,
            calOffset_degC_e,
            current_e,
            commFault_e,
            stabilizing_e,
            whichDevice_e,
            outOfToleranceCountUL_e,
            outOfToleranceCountLL_e,
        }
    }
}
