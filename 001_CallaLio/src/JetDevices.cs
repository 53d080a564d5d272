/*
 * Keeps the host-side status of two printheads, a build jet and a support jet, each held in a
 * JetDeviceDescriptor, and turns it into status queries and display text. Datastore records arrive
 * through the SetValuesDataStore overloads. All but the thermal one pick a descriptor from the
 * record's jet field and copy or translate its values; the JetStatus overload also folds the jet's
 * condition and test result into its state. Readers ask by JetKind_t, where JetBldSpt merges both
 * jets. They poll GetDirtyData or GetDirtyDataJetCalJetMemory with their last-seen count to learn
 * whether anything changed. In simulation mode the _sim methods write the same fields directly,
 * and busy timers advanced by SimulateJetActionUpdate_sim return jets to JetOK.
 */
using System;

namespace CallaLio
{
    /// <summary>
    /// Two change counters are shared by every writer in this class: m_dataPacketCount for general
    /// status and m_dataPacketCountJetCalJetMemory for calibration and jet-memory values, so a
    /// writer must bump the matching one for pollers to notice an update.
    /// </summary>
    public class JetDevices
    {
        /// <summary>
        /// The numeric order of these members matters, because the class tests membership with
        /// strict comparisons against the Range_ markers rather than listing states. Members placed
        /// between two markers join that range automatically.
        /// </summary>
        public enum JetState_t
        {
            /// <summary>
            /// JetUnknown (0) and JetOK (1) sit below both ranges, so GetJetPrepActive and
            /// GetJetFaulted treat them as neither preparing nor faulted.
            /// </summary>
            JetUnknown = 0,
            JetOK = 1,
            /// <summary>
            /// With this marker at 2, the following members count up from JetFire = 3 to
            /// JetFullRecovery = 17. Since the tests use strict greater-than and less-than, exactly
            /// the states 3 through 17 count as preparing.
            /// </summary>
            Range_JetPrep_Lower = 2,            // if moved below Range_JetPrep_Lower, then the test that determines jet active must be changed
            JetFire,                // jets are are firing
            JetPurge,               // jets are performing purge
            JetFirePurge,           // jets are performing fire, then purge
            JetWipe,                // jets are performing wipe
            JetTest,                // jets are in performing a jet test
            JetMultiTest,           // jets are performing multiple jet tests
            JetInCalibration,       // jets are performing manual calibration
            JetCalLowVol,           // jets are performing low volume calibration sequence
            JetCalHighVol,          // jets are performing high volume calibration sequence
            JetCalOffset,           // jets are performing offset calibration sequence
            JetCalManualChipLow,    // jets are performing E4 submit
            JetCalManualChipHigh,   // jets are performing E6 submit
            JetCalManualE5,         // jets are performing E5 submit
            JetQuickRecovery,
            JetFullRecovery,
            /// <summary>
            /// This marker takes the value 18, so it is itself excluded from the preparing range by
            /// the strict less-than test.
            /// </summary>
            Range_JetPrep_Upper,                // Range of JetState_t that reflects if the jet is preparing for a job... don't move JetOK without rechecking usage later
            /// <summary>
            /// This marker is 19, so the fault states run from JetCapDisloged = 20 to
            /// JetBothSwapped = 29. Inserting a member anywhere above it shifts these numbers, but
            /// range membership still follows position between the markers.
            /// </summary>
            Range_JetFault_Lower,
            JetCapDisloged,         // purge cap is not in place
            JetCapStuck,            // purge cap is stuck on jet spout
            JetTestFailed,          // jet tests failed or not active
            JetCalFailed,           // jet calibration failed
            JetFaulted,             // something wrong with Jet and is unrecoverable
            JetMultiFailRecover,    // fault detected where trend of multi-checks and recovery is too high
            JetUserReplace,
            JetNotSupported,
            JetWrongPosition,
            JetBothSwapped,
            /// <summary>
            /// Value 30, excluded from the fault range by the strict comparison in GetJetFaulted.
            /// </summary>
            Range_JetFault_Upper,                // Range of JetState_t that signify jet has some type of fault
        };

        /// <summary>
        /// GetJetText reports recovery in progress only for JetRecoverQuick and JetRecoverFull. The
        /// JetBldSpt query in GetJetRecoverState uses JetRecoverIdle as its "nothing to report"
        /// value.
        /// </summary>
        public enum JetRecoverState_t
        {
            JetRecoverUnknown = 0,
            JetRecoverIdle, // not recovering
            JetRecoverQuick,
            JetRecoverFull,
            JetRecoverQuickFailed,
            JetRecoverFullFailed,
        };

        /// <summary>
        /// Order matters here too: the JetStatus handler treats any condition numerically greater
        /// than JetConditionOK as a problem that overrides a JetOK state. A member added after
        /// JetConditionOK is therefore handled as a fault.
        /// </summary>
        public enum JetConditionState_t
        {
            JetConditionUnknown = 0,
            JetConditionOK,
            JetConditionWrongLocation,
            JetConditionBldSptSwapped,
            JetConditionKindUnsupported,
            JetConditionIncompatible,
        };

        /// <summary>
        /// When two results are combined, the code ranks them Fail first, then Unknown, then OK
        /// (see the descriptor's GetJetTest).
        /// </summary>
        public enum JetTestResult_t
        {
            JetTestUnknown = 0,
            JetTestOK,
            JetTestFail,
        };

        /// <summary>
        /// The JetCal handler fills the high- and low-volume states with Unknown, InProgress,
        /// Passed or Failed. The overall state is derived from those two.
        /// </summary>
        public enum JetCalState_t
        {
            JetCalUnknown = 0,
            JetCalInprogress,
            JetCalPassed,
            JetCalFailed,
            JetCalExpired,
        };

        /// <summary>
        /// The values 0 and 1 let the two axes serve as array indices.
        /// </summary>
        public enum JetAxis_t	// pretty much used on arrays...
        {
            Xaxis = 0,
            Yaxis = 1,
        };

        /// <summary>
        /// Copied as a whole from a MultiJetCheck record. GetJetText builds its "passed X of Y"
        /// total from passes plus failures, not from JetCheckCount.
        /// </summary>
        public struct JetMultiTest_t
        {
            public int JetCheckCount;
            public int JetCheckPasses;
            public int JetCheckFailures;
            public bool MultiJetCheckActive;
        }

        /// <summary>
        /// The JetMemory handler fills the high-volume fields from the record's Resonance voltages
        /// and the low-volume fields from its Normal voltages.
        /// </summary>
        public struct JetVoltage_s		// multiple voltages are in volts
        {
            public float lowVolHoldVoltage;
            public float highVolHoldVoltage;
            public float lowVolFireVoltage;
            public float highVolFireVoltage;
        };

        /// <summary>
        /// Filled from CurrentOffsetX and CurrentOffsetY of a JetCal record.
        /// </summary>
        public struct JetOffset_s			// offsets are in mils.
        {
            public float Xaxis;
            public float Yaxis;
        };

        /// <summary>
        /// Per-jet state container. Its fields are internal so the enclosing JetDevices class
        /// writes them directly from datastore records, while outside readers use the public
        /// getters.
        /// </summary>
        public class JetDeviceDescriptor
        {
            /// <summary>
            /// Gates the _sim setters below. The enclosing class keeps it in step with its own flag
            /// through SetSimMode.
            /// </summary>
            private bool m_simMode;
            private string m_name = "undefined";

            /// <summary>
            /// Written by the JetStatus handler, by RecalcJetConditionState when compatibility
            /// changes, and by the simulation setters.
            /// </summary>
            internal JetState_t m_jetState;
            /// <summary>
            /// Copied from each status record. While the state is JetFirePurge, GetJetText shows a
            /// positive value as a minutes:seconds wait.
            /// </summary>
            internal int m_jetStateTime_sec;
            /// <summary>
            /// Written from the status record's recover field. It is also set by the simulation
            /// recovery actions and reset to idle when a simulated busy timer expires.
            /// </summary>
            internal JetRecoverState_t m_jetRecoverState;
            /// <summary>
            /// Set by RecalcJetConditionState and by the JetStatus handler. The JetStatus handler
            /// reads it back to turn a JetOK report into a fault state.
            /// </summary>
            internal JetConditionState_t m_jetConditionState;
            /// <summary>
            /// High-volume result: written by the JetUsage handler and the outer SetSimMode, and
            /// read by the descriptor's own test and ready getters.
            /// </summary>
            internal JetTestResult_t m_jetTestHighVol;
            /// <summary>
            /// Low-volume result: written by both the JetStatus and JetUsage handlers and by
            /// SetJetTest_sim. Most outer queries, including GetJetsReady and GetJetText, look only
            /// at this one.
            /// </summary>
            internal JetTestResult_t m_jetTestLowVol;
            internal JetMultiTest_t m_jetMultiTest;
            /// <summary>
            /// Three voltage sets are kept side by side: last calibrated and factory from JetMemory
            /// records, and current from JetCal records.
            /// </summary>
            internal JetVoltage_s m_lastCalVoltages;
            internal JetOffset_s m_offsets;
            internal JetVoltage_s m_currentVoltages;
            internal JetVoltage_s m_factoryVoltages;

            // jet memory parameters
            internal string m_serialNumber;
            /// <summary>
            /// Kept as the string the JetMemory record carries; no parsing is done here.
            /// </summary>
            internal string m_startDate;
            /// <summary>
            /// These counters are copied verbatim from JetMemory records. The outer getters add the
            /// two jets' values together for JetBldSpt.
            /// </summary>
            internal int m_numberOfHours;
            internal int m_numberOfRecoveries;
            internal int m_numberOfFailures;
            /// <summary>
            /// Defaults to false. Until a JetMemory record sets it, the JetStatus handler marks
            /// this jet incompatible and turns a JetOK report into JetNotSupported.
            /// </summary>
            internal bool m_compatible;

            // jet calibration status
            internal JetCalState_t m_jetCalState;
            /// <summary>
            /// m_jetCalState is not received directly. The JetCal handler derives it from the two
            /// per-volume states here, preferring the low-volume state.
            /// </summary>
            internal JetCalState_t m_jetHighVolCalState;
            internal JetCalState_t m_jetLowVolCalState;
            /// <summary>
            /// Attempt counts are copied from JetCal records as given.
            /// </summary>
            internal int m_jetHighVolCalAttempts;
            internal int m_jetLowVolCalAttempts;

            /// <summary>
            /// Only the state, timing and test fields are set explicitly. Everything else keeps its
            /// default: zero counts and voltages, null strings, false for compatibility, and the 0
            /// member of each enum.
            /// </summary>
            public JetDeviceDescriptor(string name)
            {
                m_name = name;
                m_jetState = JetState_t.JetUnknown;
                m_jetStateTime_sec = 0;
                m_jetTestHighVol = JetTestResult_t.JetTestUnknown;
                m_jetTestLowVol = JetTestResult_t.JetTestUnknown;
            }

            /// <summary>
            /// Null until a JetMemory record arrives or simulation mode seeds a value.
            /// </summary>
            public string GetJetSerialNumber()
            {
                return m_serialNumber;
            }

            public string GetJetFirstUseData()
            {
                return m_startDate;
            }

            public int GetJetOperatingHours()
            {
                return m_numberOfHours;
            }

            public int GetJetRecoveryCount()
            {
                return m_numberOfRecoveries;
            }

            public int GetJetFailureCount()
            {
                return m_numberOfFailures;
            }

            /// <summary>
            /// The struct is returned by value, so changing the result does not alter the stored
            /// offsets.
            /// </summary>
            public JetOffset_s GetJetOffset_mil()
            {
                return m_offsets;
            }

            public JetState_t GetJetState()
            {
                return m_jetState;
            }

            public int GetJetStateTiming_sec()
            {
                return m_jetStateTime_sec;
            }

            /// <summary>
            /// Fail on either volume wins, then Unknown on either, and only two OK results give OK.
            /// For example, low OK with high Unknown yields JetTestUnknown, while low Fail with
            /// high Unknown yields JetTestFail.
            /// </summary>
            public JetTestResult_t GetJetTest()
            {
                JetTestResult_t retest = ((( m_jetTestLowVol == JetTestResult_t.JetTestFail) || (m_jetTestHighVol == JetTestResult_t.JetTestFail))? JetTestResult_t.JetTestFail : ((m_jetTestLowVol == JetTestResult_t.JetTestUnknown) || (m_jetTestHighVol == JetTestResult_t.JetTestUnknown))? JetTestResult_t.JetTestUnknown : JetTestResult_t.JetTestOK);
                
                return retest;
            }

            public bool GetJetTestFailed()
            {
                // True if either volume test failed; an Unknown result does not count as failed.
                return ((m_jetTestHighVol == JetTestResult_t.JetTestFail) || (m_jetTestLowVol == JetTestResult_t.JetTestFail));
            }

            public bool GetJetFaulted()
            {
                // The range test is strict, so states 20 through 29 are faults. A passing state
                // can still report faulted when the derived calibration state is JetCalFailed; for
                // example, state JetOK with a failed low-volume calibration returns true.
                return (((m_jetState > JetState_t.Range_JetFault_Lower) && (m_jetState < JetState_t.Range_JetFault_Upper)) || (m_jetCalState == JetCalState_t.JetCalFailed));
            }

            public bool GetJetReady()
            {
                // Stricter than the outer GetJetsReady: this needs both high- and low-volume tests
                // OK as well as JetOK. Thermal stabilization is not considered here.
                return ((m_jetState == JetState_t.JetOK) && (m_jetTestHighVol == JetTestResult_t.JetTestOK) && (m_jetTestLowVol == JetTestResult_t.JetTestOK));
            }

            public JetVoltage_s GetCalibratedVoltages()
            {
                return m_lastCalVoltages;
            }

            public JetVoltage_s GetCurrentVoltages()
            {
                return m_currentVoltages;
            }

            public JetVoltage_s GetFactoryVoltages()
            {
                return m_factoryVoltages;
            }

            /// <summary>
            /// Returns the combined value the JetCal handler derives, not a value received
            /// directly.
            /// </summary>
            public JetCalState_t GetCalState()
            {
                return m_jetCalState;
            }

            public JetCalState_t GetCalStateHighVol() 
            {
                return m_jetHighVolCalState;
            }

            public JetCalState_t GetCalStateLowVol() 
            {
                return m_jetLowVolCalState;
            }

            public bool GetCompatibility()
            {
                return m_compatible;
            }

            public int GetCalAttemptsHighVol()
            {
                return m_jetHighVolCalAttempts;
            }

            public int GetCalAttemptsLowVol()
            {
                return m_jetLowVolCalAttempts;
            }

            // Simulation only APIs (checks state before working)

            public void SetSimMode(bool mode)
            {
                // Stores the flag only. Seeding simulated values is done by the outer SetSimMode,
                // which also calls this.
                m_simMode = mode;
            }

            /// <summary>
            /// Outside simulation mode the call does nothing and raises no error, unlike the outer
            /// _sim methods, which throw.
            /// </summary>
            public void SetJetState_sim(JetState_t state)
            {
                if (m_simMode)
                {
                    m_jetState = state;
                }
            }

            /// <summary>
            /// Same gating as SetJetState_sim: ignored unless simulation mode is on.
            /// </summary>
            public void SetJetRecoverState_sim(JetRecoverState_t state)
            {
                if (m_simMode)
                {
                    m_jetRecoverState = state;
                }
            }

            /// <summary>
            /// Writes the low-volume result only, so m_jetTestHighVol keeps whatever it held.
            /// GetJetTest still reports Fail when this is set to Fail.
            /// </summary>
            public void SetJetTest_sim(JetTestResult_t test)
            {
                if (m_simMode)
                {
                    m_jetTestLowVol = test;
                }
            }
        }

        /// <summary>
        /// Stored and returned as given; nothing in this class reads it otherwise.
        /// </summary>
        private JetKind_t m_userSelectedJet;
        /// <summary>
        /// These two aggregates are recomputed from the per-device flags below on every
        /// ThermalDevice record. GetJetText reads them to show a stabilizing message instead of
        /// test status.
        /// </summary>
        private bool m_buildTempStabilizing;
        private bool m_supportTempStabilizing;
        private bool m_buildJetTempStabilizing;
        private bool m_buildLineTempStabilizing;
        private bool m_supportJetTempStabilizing;
        private bool m_supportLineTempStabilizing;
        /// <summary>
        /// The material tank flag feeds both aggregates, so tank stabilization affects the build
        /// and support messages alike.
        /// </summary>
        private bool m_materailTankTempStabilizing;
        /// <summary>
        /// Change counter for general jet status. Pollers compare their saved copy through
        /// GetDirtyData; any writer of state, test, condition or multi-test data bumps it.
        /// </summary>
        private uint m_dataPacketCount;
        /// <summary>
        /// Separate change counter for calibration and jet-memory values. It is bumped by the
        /// JetMemory and JetCal handlers and by SetSimMode.
        /// </summary>
        private uint m_dataPacketCountJetCalJetMemory;   // kep count of packets that go into this 'jet object'
        /// <summary>
        /// Guards the outer _sim methods, which throw when it is false. SetSimMode keeps the
        /// descriptors' own flags in step.
        /// </summary>
        private bool m_simMode;
        /// <summary>
        /// Busy timers in milliseconds for simulated actions. A positive value means the jet is
        /// still busy; SimulateJetActionUpdate_sim counts it down and restores JetOK when it
        /// reaches zero or below.
        /// </summary>
        private int m_jetBusyTimerBld_mSec;
        private int m_jetBusyTimerSpt_mSec;

        /// <summary>
        /// Both descriptors exist from construction, so the getters never see null here. Throughout
        /// the class JetBld selects BuildJet and JetSpt selects SupportJet.
        /// </summary>
        public JetDeviceDescriptor BuildJet = new JetDeviceDescriptor("Build Jet");
        public JetDeviceDescriptor SupportJet = new JetDeviceDescriptor("Support Jet");

        //
        // common operations
        //
        public JetState_t GetJetState(JetKind_t whichJet)
        {
            switch (whichJet)
            {
                case JetKind_t.JetBld:
                    return BuildJet.m_jetState;

                case JetKind_t.JetSpt:
                    return SupportJet.m_jetState;

                case JetKind_t.JetBldSpt:
                    // For JetBldSpt the build jet takes priority: its state is returned unless it
                    // is JetOK, in which case the support jet's state is returned. For example,
                    // build JetPurge with support JetFaulted yields JetPurge; build JetOK with
                    // support JetWipe yields JetWipe.
                    if (BuildJet.m_jetState == JetState_t.JetOK)
                    {
                        // Both branches of this conditional return the support state, so the
                        // result is SupportJet.m_jetState whenever the build jet is OK.
                        return ((SupportJet.m_jetState == JetState_t.JetOK)? JetState_t.JetOK : SupportJet.m_jetState);
                    }
                    else
                    {
                        return BuildJet.m_jetState;
                    }

                default:
                    return JetState_t.JetUnknown;
            }
        }

        /// <summary>
        /// Timing has no combined form: JetBldSpt and any other kind return 0.
        /// </summary>
        public int GetJetStateTiming(JetKind_t whichJet)
        {
            if (whichJet == JetKind_t.JetBld)
            {
                return BuildJet.m_jetStateTime_sec;
            }
            else if (whichJet == JetKind_t.JetSpt)
            {
                return SupportJet.m_jetStateTime_sec;
            }
            else
            {
                return 0;
            }
        }

        public JetRecoverState_t GetJetRecoverState(JetKind_t whichJet)
        {
            switch (whichJet)
            {
                case JetKind_t.JetBld:
                    return BuildJet.m_jetRecoverState;

                case JetKind_t.JetSpt:
                    return SupportJet.m_jetRecoverState;

                case JetKind_t.JetBldSpt:
                    // Same priority rule as GetJetState, with Idle as the neutral value: if the
                    // build jet is recovering, its recover state is returned; otherwise the
                    // support jet's is. For example, build idle with support JetRecoverFull yields
                    // JetRecoverFull.
                    if (BuildJet.m_jetRecoverState == JetRecoverState_t.JetRecoverIdle)
                    {
                        return ((SupportJet.m_jetRecoverState == JetRecoverState_t.JetRecoverIdle) ? JetRecoverState_t.JetRecoverIdle : SupportJet.m_jetRecoverState);
                    }
                    else
                    {
                        return BuildJet.m_jetRecoverState;
                    }

                default:
                    return JetRecoverState_t.JetRecoverUnknown;
            }
        }

        public JetCalState_t GetJetCalState(JetKind_t whichJet)
        {
            switch (whichJet)
            {
                case JetKind_t.JetBld:
                    return BuildJet.m_jetCalState;

                case JetKind_t.JetSpt:
                    return SupportJet.m_jetCalState;

                case JetKind_t.JetBldSpt:
                    // JetCalPassed is the neutral value here: build passed with support failed
                    // yields JetCalFailed, while build in progress yields JetCalInprogress
                    // regardless of the support jet.
                    if (BuildJet.m_jetCalState == JetCalState_t.JetCalPassed)
                    {
                        return ((SupportJet.m_jetCalState == JetCalState_t.JetCalPassed) ? JetCalState_t.JetCalPassed : SupportJet.m_jetCalState);
                    }
                    else
                    {
                        return BuildJet.m_jetCalState;
                    }

                default:
                    return JetCalState_t.JetCalUnknown;
            }
        }

        public JetConditionState_t GetJetCondition(JetKind_t whichJet)
        {
            switch (whichJet)
            {
                case JetKind_t.JetBld:
                    return BuildJet.m_jetConditionState;

                case JetKind_t.JetSpt:
                    return SupportJet.m_jetConditionState;

                // Conditions are not merged, so JetBldSpt falls through to Unknown together with
                // any other kind.
                case JetKind_t.JetBldSpt:
                default:
                    return JetConditionState_t.JetConditionUnknown;
            }
        }

        /// <summary>
        /// Uses the low-volume result only; the high-volume result is ignored here, unlike
        /// GetJetTestFailed below.
        /// </summary>
        public JetTestResult_t GetJetTest(JetKind_t whichJet)
        {
            switch (whichJet)
            {
                case JetKind_t.JetBld:
                    return BuildJet.m_jetTestLowVol;

                case JetKind_t.JetSpt:
                    return SupportJet.m_jetTestLowVol;

                case JetKind_t.JetBldSpt:
                    // Same build-first rule as the other merged queries, with JetTestOK as the
                    // neutral value. For example, build OK with support Unknown yields
                    // JetTestUnknown.
                    if (BuildJet.m_jetTestLowVol == JetTestResult_t.JetTestOK)
                    {
                        return ((SupportJet.m_jetTestLowVol == JetTestResult_t.JetTestOK) ? JetTestResult_t.JetTestOK : SupportJet.m_jetTestLowVol);
                    }
                    else
                    {
                        return BuildJet.m_jetTestLowVol;
                    }

                default:
                    return JetTestResult_t.JetTestUnknown;
            }
        }

        public bool GetJetTestFailed(JetKind_t whichJet)
        {
            switch (whichJet)
            {
                case JetKind_t.JetBld:
                    return BuildJet.GetJetTestFailed();

                case JetKind_t.JetSpt:
                    return SupportJet.GetJetTestFailed();

                case JetKind_t.JetBldSpt:
                    // For JetBldSpt a failure on either jet, at either volume, counts.
                    return (BuildJet.GetJetTestFailed() || SupportJet.GetJetTestFailed());

                default:
                    return false;
            }
        }

        public bool GetJetFaulted(JetKind_t whichJet)
        {
            switch (whichJet)
            {
                case JetKind_t.JetBld:
                    return BuildJet.GetJetFaulted();

                case JetKind_t.JetSpt:
                    return SupportJet.GetJetFaulted();

                case JetKind_t.JetBldSpt:
                    // True if either jet reports faulted under the descriptor's
                    // range-or-calibration rule.
                    return (BuildJet.GetJetFaulted() || SupportJet.GetJetFaulted());

                default:
                    return false;
            }
        }

        public string GetJetSerialNumber(JetKind_t whichJet)
        {
            switch (whichJet)
            {
                case JetKind_t.JetBld:
                    return BuildJet.GetJetSerialNumber();

                case JetKind_t.JetSpt:
                    return SupportJet.GetJetSerialNumber();

                case JetKind_t.JetBldSpt:
                    // For JetBldSpt the two values are joined with a single space. C# string
                    // concatenation treats a null operand as empty, so a jet with no serial number
                    // yet contributes nothing before or after the space.
                    return BuildJet.GetJetSerialNumber() + " " + SupportJet.GetJetSerialNumber();

                default:
                    // Any kind other than the three handled above gets the literal text "unknown".
                    return "unknown";
            }
        }

        public string GetJetFirstUseData(JetKind_t whichJet)
        {
            switch (whichJet)
            {
                case JetKind_t.JetBld:
                    return BuildJet.GetJetFirstUseData();

                case JetKind_t.JetSpt:
                    return SupportJet.GetJetFirstUseData();

                case JetKind_t.JetBldSpt:
                    return BuildJet.GetJetFirstUseData() + " " + SupportJet.GetJetFirstUseData();

                default:
                    return "unknown";
            }
        }

        public int GetJetOperatingHours(JetKind_t whichJet)
        {
            switch (whichJet)
            {
                case JetKind_t.JetBld:
                    return BuildJet.GetJetOperatingHours();

                case JetKind_t.JetSpt:
                    return SupportJet.GetJetOperatingHours();

                case JetKind_t.JetBldSpt:
                    // For JetBldSpt the two jets' hours are added together. Any other kind returns
                    // -1.
                    return (BuildJet.GetJetOperatingHours() + SupportJet.GetJetOperatingHours());

                default:
                    return -1;
            }
        }

        public int GetJetRecoveryCount(JetKind_t whichJet)
        {
            switch (whichJet)
            {
                case JetKind_t.JetBld:
                    return BuildJet.GetJetRecoveryCount();

                case JetKind_t.JetSpt:
                    return SupportJet.GetJetRecoveryCount();

                case JetKind_t.JetBldSpt:
                    // Summed across both jets for JetBldSpt, with -1 for any other kind, as with
                    // the hours above.
                    return (BuildJet.GetJetRecoveryCount() + SupportJet.GetJetRecoveryCount());

                default:
                    return -1;
            }
        }

        public int GetJetFailureCount(JetKind_t whichJet)
        {
            switch (whichJet)
            {
                case JetKind_t.JetBld:
                    return BuildJet.GetJetFailureCount();

                case JetKind_t.JetSpt:
                    return SupportJet.GetJetFailureCount();

                case JetKind_t.JetBldSpt:
                    return (BuildJet.GetJetFailureCount() + SupportJet.GetJetFailureCount());

                default:
                    return -1;
            }
        }

        public bool GetJetCompatibility(JetKind_t whichJet)
        {
            switch (whichJet)
            {
                case JetKind_t.JetBld:
                    return BuildJet.m_compatible;

                case JetKind_t.JetSpt:
                    return SupportJet.m_compatible;

                case JetKind_t.JetBldSpt:
                    // JetBldSpt is compatible only when both jets are.
                    return (BuildJet.m_compatible && SupportJet.m_compatible);

                default:
                    return false;
            }
        }

        /// <summary>
        /// The multi-check getters serve single jets only; JetBldSpt and other kinds fall to the
        /// default of 0 or false.
        /// </summary>
        public int GetJetMultiCheckCount(JetKind_t whichJet)
        {
            switch (whichJet)
            {
                case JetKind_t.JetBld:
                    return BuildJet.m_jetMultiTest.JetCheckCount;

                case JetKind_t.JetSpt:
                    return SupportJet.m_jetMultiTest.JetCheckCount;

                default:
                    return 0;
            }
        }

        public int GetJetMultiCheckPasses(JetKind_t whichJet)
        {
            switch (whichJet)
            {
                case JetKind_t.JetBld:
                    return BuildJet.m_jetMultiTest.JetCheckPasses;

                case JetKind_t.JetSpt:
                    return SupportJet.m_jetMultiTest.JetCheckPasses;

                default:
                    return 0;
            }

        }

        public int GetJetMultiCheckFailures(JetKind_t whichJet)
        {
            switch (whichJet)
            {
                case JetKind_t.JetBld:
                    return BuildJet.m_jetMultiTest.JetCheckFailures;

                case JetKind_t.JetSpt:
                    return SupportJet.m_jetMultiTest.JetCheckFailures;

                default:
                    return 0;
            }
        }

        public bool GetJetMultiCheckActive(JetKind_t whichJet)
        {
            switch (whichJet)
            {
                case JetKind_t.JetBld:
                    return BuildJet.m_jetMultiTest.MultiJetCheckActive;

                case JetKind_t.JetSpt:
                    return SupportJet.m_jetMultiTest.MultiJetCheckActive;

                default:
                    return false;
            }
        }

        /// <summary>
        /// Reports which jet is running a multi-check, with the build jet taking priority. If both
        /// are active the result is JetBld; if neither is, JetNone.
        /// </summary>
        public JetKind_t GetJetMultiCheckActive()
        {
            JetKind_t multiJetRunning = JetKind_t.JetNone;

            if (BuildJet.m_jetMultiTest.MultiJetCheckActive)
            {
                multiJetRunning = JetKind_t.JetBld;
            }
            else if (SupportJet.m_jetMultiTest.MultiJetCheckActive)
            {
                multiJetRunning = JetKind_t.JetSpt;
            }

            return multiJetRunning;
        }

        // check to see if specific jet is in a state that would 'inhibit' a user from a print job.
        public bool GetJetPrepActive(JetKind_t whichJet)
        {
            switch (whichJet)
            {
                case JetKind_t.JetBld:
                    // Strict comparisons select states 3 through 17, from JetFire to
                    // JetFullRecovery. JetOK, JetUnknown and all fault states return false.
                    return ((BuildJet.m_jetState > JetState_t.Range_JetPrep_Lower) && (BuildJet.m_jetState < JetState_t.Range_JetPrep_Upper));

                case JetKind_t.JetSpt:
                    return ((SupportJet.m_jetState > JetState_t.Range_JetPrep_Lower) && (SupportJet.m_jetState < JetState_t.Range_JetPrep_Upper));

                case JetKind_t.JetBldSpt:
                    // && binds tighter than ||, so this reads as (build in range) || (support in
                    // range): either jet preparing blocks the pair.
                    return ((BuildJet.m_jetState > JetState_t.Range_JetPrep_Lower) && (BuildJet.m_jetState < JetState_t.Range_JetPrep_Upper) ||
                            (SupportJet.m_jetState > JetState_t.Range_JetPrep_Lower) && (SupportJet.m_jetState < JetState_t.Range_JetPrep_Upper));

                default:
                    return false;
            }
        }

        public bool GetJetsReady()
        {
            // Checks only the low-volume test results, so it can return true while the
            // descriptor's GetJetReady returns false because a high-volume test is not OK.
            return ((BuildJet.m_jetState == JetState_t.JetOK) && 
                    (BuildJet.m_jetTestLowVol == JetTestResult_t.JetTestOK) &&
                    (SupportJet.m_jetState == JetState_t.JetOK) && 
                    (SupportJet.m_jetTestLowVol == JetTestResult_t.JetTestOK));
        }

        // new jet status format
        public string GetJetText(JetKind_t whichJet, bool verbose)
        {
            // Only JetBld and JetSpt get a descriptor; JetBldSpt and other kinds leave it null,
            // and the method returns the empty string.
            JetDeviceDescriptor jet = null;
            string jetText = "";
            int minutesLeft;
            int secondsLeft;

            switch (whichJet)
            {
                case JetKind_t.JetBld:
                    jet = BuildJet;
                    break;

                case JetKind_t.JetSpt:
                    jet = SupportJet;
                    break;

                default:
                    jet = null;
                    break;
            }

            if (jet != null)
            {
                // Messages are chosen in priority order: an active quick or full recovery first,
                // then an active multi-test, and only then the jet state. A jet in recovery
                // therefore never shows its state text.
                if ((GetJetRecoverState(whichJet) == JetRecoverState_t.JetRecoverQuick) || (GetJetRecoverState(whichJet) == JetRecoverState_t.JetRecoverFull))
                {
                    jetText = (verbose? "Printhead recovery in progress." : "Printhead recovery in progress.");
                }
                else if (jet.m_jetMultiTest.MultiJetCheckActive)
                {
                    // The total is passes plus failures, not JetCheckCount. For example, 3 passes
                    // and 1 failure give "passed 3 of 4".
                    jetText = string.Format((verbose? "Multi-test in progress - passed {0} of {1}" : "Multi-test - passed {0} of {1}"), jet.m_jetMultiTest.JetCheckPasses, (jet.m_jetMultiTest.JetCheckPasses + jet.m_jetMultiTest.JetCheckFailures));
                }
                else
                {
                    switch (jet.m_jetState)
                    {
                        case JetState_t.JetUnknown:
                            jetText = (verbose? "Status of the printhead is currently unknown." : "Printhead status unknown.");
                            break;

                        case JetState_t.JetOK:
                            // Thermal stabilization is checked only in the JetOK state, and it
                            // hides the test-status text until all relevant devices settle. For a
                            // build jet, stabilization of the build jet, build line or material
                            // tanks triggers it.
                            if (((whichJet == JetKind_t.JetBld) && m_buildTempStabilizing) || ((whichJet == JetKind_t.JetSpt) && m_supportTempStabilizing))
                            {
                                jetText = "Thermal devices stabilizing...";
                            }
                            else
                            {
                                // The low-volume result picks the message. A JetOK state with a
                                // failed test still reads as a test failure, because the JetStatus
                                // handler keeps JetOK for JetTestFail.
                                switch (jet.m_jetTestLowVol)
                                {
                                    case JetTestResult_t.JetTestUnknown:
                                        jetText = (verbose? "Printhead ready, test-status is currently unknown." : "Printhead ready, test-status unknown.");
                                        break;

                                    case JetTestResult_t.JetTestOK:
                                        jetText = "Printhead ready for use.";
                                        break;

                                    case JetTestResult_t.JetTestFail:
                                        jetText = "Printhead failed last test.";
                                        break;
                                }
                            }
                            break;

                        case JetState_t.JetFire:
                            jetText = (verbose? "Printhead fire in progress." : "Printhead Fire...");
                            break;

                        case JetState_t.JetPurge:
                            jetText = (verbose? "Printhead purge in progress." : "Printhead Purge....");
                            break;

                        case JetState_t.JetFirePurge:
                            // A positive time is shown as a countdown. For example, 125 seconds
                            // gives minutesLeft 2 and secondsLeft 125 - 120 = 5, and {1:00} pads
                            // it to "2:05". Zero or a negative time falls back to the plain
                            // fire-and-purge text.
                            if (jet.m_jetStateTime_sec > 0)
                            {
                                minutesLeft = jet.m_jetStateTime_sec / 60;
                                secondsLeft = (jet.m_jetStateTime_sec - (minutesLeft * 60));
                                jetText = string.Format("Printhead stabilization in progress, please wait: {0}:{1:00}", minutesLeft, secondsLeft);
                            }
                            else
                            {
                                jetText = (verbose? "Printhead fire and purge in progress." : "Printhead Fire and Purge...");
                            }
                            break;

                        case JetState_t.JetWipe:
                            jetText = (verbose? "Printhead wipe in progress." : "Printhead Wipe...");
                            break;

                        case JetState_t.JetTest:
                            jetText = (verbose? "Printhead test in progress." : "Printhead in test...");
                            break;

                        case JetState_t.JetMultiTest:
                            jetText = (verbose? "Printhead multi-test in progress." : "Printhead in multi-test...");
                            break;

                        // Several calibration states share one message; the verbose flag picks the
                        // longer wording.
                        case JetState_t.JetInCalibration:
                        case JetState_t.JetCalLowVol:
                        case JetState_t.JetCalHighVol:
                        case JetState_t.JetCalManualChipLow:
                        case JetState_t.JetCalManualChipHigh:
                        case JetState_t.JetCalManualE5:
                            jetText = (verbose? "Performing printhead calibration, please wait..." : "Printhead in calibration, please wait.");
                            break;

                        case JetState_t.JetQuickRecovery:
                            jetText = (verbose? "Printhead failure, performing a series of actions to recover printhead, please wait..." : "Printhead recover in progress.");
                            break;

                        case JetState_t.JetFullRecovery:
                            jetText = (verbose? "Printhead failure, performing extended series of actions to recover printhead, please wait..." : "Printhead recover in progress.");
                            break;

                        case JetState_t.JetCapDisloged:
                            jetText = (verbose? "Printhead purge cap disloged, reinstall purge cap." : "Replace purge cap.");
                            break;

                        case JetState_t.JetCapStuck:
                            jetText = (verbose? "Printhead purge cap stuck to spout, can't remove." : "Purge cap stuck.");
                            break;

                        case JetState_t.JetTestFailed:
                            jetText = (verbose? "Printhead is repeatedly failing printhead testing." : "Printhead test multiple failures.");
                            break;

                        case JetState_t.JetCalFailed:
                            jetText = (verbose? "Printhead calibration process failed to complete." : "Printhead calibration failed.");
                            break;

                        case JetState_t.JetFaulted:
                            jetText = "Printhead fault detected, please call for service.";
                            break;

                        case JetState_t.JetMultiFailRecover:
                            jetText = (verbose? "Printhead fault, too many failures/recoveries, please call for service." : "Printhead fault, too many failures/recoveries.");
                            break;

                        case JetState_t.JetNotSupported:
                            jetText = (verbose? "Printhead not supported on this machine, please replace." : "Printhead not supported, please replace.");
                            break;

                        case JetState_t.JetWrongPosition:
                            jetText = "Printhead in wrong location.";
                            break;

                        case JetState_t.JetBothSwapped:
                            jetText = (verbose? "Printheads in reverse locations, swap printhead positioning." : "Printheads in reverse locations.");
                            break;

                        case JetState_t.JetUserReplace:
                            // The message depends on whichJet, which can only be JetBld or JetSpt
                            // at this point since other kinds left jet null.
                            jetText = ((whichJet == JetKind_t.JetBld)? "Replace Build printhead." : "Replace Support printhead.");
                            break;
                    }
                }
            }

            // States without a case above, and any kind other than JetBld or JetSpt, return the
            // empty string set at the start.
            return jetText;
        }

        public JetKind_t GetUserSelectedJet()
        {
            return m_userSelectedJet;
        }

        public void SetUserSelectedJet(JetKind_t jet)
        {
            m_userSelectedJet = jet;
        }

        /// <summary>
        /// Moves the condition, and with it the state, between OK or Unknown and Incompatible based
        /// on m_compatible. For example, a jet with condition OK whose record says not compatible
        /// becomes JetConditionIncompatible with state JetNotSupported. Conditions such as
        /// WrongLocation are left unchanged. The status counter is bumped only when a transition
        /// happens.
        /// </summary>
        private void RecalcJetConditionState( JetDeviceDescriptor whichJetDesc )
        {
            switch (whichJetDesc.m_jetConditionState)
            {
                case JetConditionState_t.JetConditionUnknown:
                case JetConditionState_t.JetConditionOK:
                    if (!whichJetDesc.m_compatible)
                    {
                        whichJetDesc.m_jetConditionState = JetConditionState_t.JetConditionIncompatible;
                        whichJetDesc.m_jetState = JetState_t.JetNotSupported;
                        m_dataPacketCount++;
                    }
                    break;

                case JetConditionState_t.JetConditionIncompatible:
                    if (whichJetDesc.m_compatible)
                    {
                        whichJetDesc.m_jetConditionState = JetConditionState_t.JetConditionOK;
                        // Returning to compatible resets the state to JetUnknown rather than
                        // JetOK; the next status record decides the real state.
                        whichJetDesc.m_jetState = JetState_t.JetUnknown;
                        m_dataPacketCount++;
                    }
                    break;
            }
        }

        /// <summary>
        /// Lets a caller make every poller see a change on its next GetDirtyData call without
        /// altering any jet data.
        /// </summary>
        public void ForceDirtyData()
        {
            m_dataPacketCount++;
        }

        /// <summary>
        /// Pollers keep their own copy of the counter. For example, a caller holding 5 while the
        /// counter is 7 gets true and its copy becomes 7; calling again with 7 returns false until
        /// some writer bumps the counter. A change in value of any size counts, not just an
        /// increase.
        /// </summary>
        public bool GetDirtyData(ref uint count)
        {
            if (count == m_dataPacketCount)
                return false;

            count = m_dataPacketCount;
            return true;

        }

        /// <summary>
        /// Same protocol as GetDirtyData, but against the calibration/jet-memory counter, so a
        /// poller interested only in those values is not woken by routine status records.
        /// </summary>
        public bool GetDirtyDataJetCalJetMemory(ref uint count)
        {
            if (count == m_dataPacketCountJetCalJetMemory)
                return false;

            count = m_dataPacketCountJetCalJetMemory;
            return true;

        }

        //
        // common updates from datastore
        //
        public void SetValuesDataStore(EZPDatastore.JetMemory data)
        {
            JetDeviceDescriptor whichJetDesc = null;

            // The record's jet field is cast to the datastore's jet enum. A value matching neither
            // jet leaves the descriptor null, so the record is dropped without bumping either
            // counter.
            switch ((EZPDatastore.JetDevices) data.WhichJet)
            {
                case EZPDatastore.JetDevices.JD_BuildJet:
                    whichJetDesc = BuildJet;
                    break;

                case EZPDatastore.JetDevices.JD_SupportJet:
                    whichJetDesc = SupportJet;
                    break;

                default:
                    whichJetDesc = null;
                    break;
            }

            if (whichJetDesc != null)
            {
                whichJetDesc.m_serialNumber = data.serialNumber;
                whichJetDesc.m_startDate = data.startDate;
                whichJetDesc.m_numberOfHours = data.numberOfHours;
                whichJetDesc.m_numberOfRecoveries = data.numberOfRecoveries;
                whichJetDesc.m_numberOfFailures = data.numberOfFailures;
                // m_compatible must be assigned before RecalcJetConditionState runs, since that
                // method decides the condition and state transition from it.
                whichJetDesc.m_compatible = data.compatibleJet;
                RecalcJetConditionState(whichJetDesc);
                // Datastore "Resonance" voltages fill the high-volume fields and "Normal" voltages
                // fill the low-volume fields, for both the factory and last-calibrated sets.
                whichJetDesc.m_factoryVoltages.highVolHoldVoltage = data.factoryResonanceHoldVoltage;
                whichJetDesc.m_factoryVoltages.highVolFireVoltage = data.factoryResonanceFireVoltage;
                whichJetDesc.m_factoryVoltages.lowVolHoldVoltage = data.factoryNormalHoldVoltage;
                whichJetDesc.m_factoryVoltages.lowVolFireVoltage = data.factoryNormalFireVoltage;
                whichJetDesc.m_lastCalVoltages.highVolHoldVoltage = data.lastResonanceHoldVoltage;
                whichJetDesc.m_lastCalVoltages.highVolFireVoltage = data.lastResonanceFireVoltage;
                whichJetDesc.m_lastCalVoltages.lowVolHoldVoltage = data.lastNormalHoldVoltage;
                whichJetDesc.m_lastCalVoltages.lowVolFireVoltage = data.lastNormalFireVoltage;

                // Both counters are bumped: the memory values changed, and the compatibility
                // recalculation may have changed the jet's condition and state.
                m_dataPacketCountJetCalJetMemory++;
                m_dataPacketCount++;
            }
        }

        public void SetValuesDataStore(EZPDatastore.JetCal data)
        {
            JetDeviceDescriptor whichJetDesc = null;

            switch ((EZPDatastore.JetDevices) data.WhichJet)
            {
                case EZPDatastore.JetDevices.JD_BuildJet:
                    whichJetDesc = BuildJet;
                    break;

                case EZPDatastore.JetDevices.JD_SupportJet:
                    whichJetDesc = SupportJet;
                    break;

                default:
                    whichJetDesc = null;
                    break;
            }

            if (whichJetDesc != null)
            {
                whichJetDesc.m_currentVoltages.highVolHoldVoltage = data.HighVolumeHoldVoltage;
                whichJetDesc.m_currentVoltages.highVolFireVoltage = data.HighVolumeFireVoltage;
                whichJetDesc.m_currentVoltages.lowVolHoldVoltage = data.LowVolumeHoldVoltage;
                whichJetDesc.m_currentVoltages.lowVolFireVoltage = data.LowVolumeFireVoltage;
                whichJetDesc.m_offsets.Xaxis = data.CurrentOffsetX;
                whichJetDesc.m_offsets.Yaxis = data.CurrentOffsetY;

                // Maps the datastore calibration state. Any value other than InProgress, Passed or
                // Failed becomes JetCalUnknown; placing default first does not change which values
                // it catches.
                switch (data.HighVolCalState)
                {
                    default:
                        whichJetDesc.m_jetHighVolCalState = JetCalState_t.JetCalUnknown;
                        break;

                    case EZPDatastore.JetCalState_t.CalInProgress:
                        whichJetDesc.m_jetHighVolCalState = JetCalState_t.JetCalInprogress;
                        break;

                    case EZPDatastore.JetCalState_t.CalPassed:
                        whichJetDesc.m_jetHighVolCalState = JetCalState_t.JetCalPassed;
                        break;

                    case EZPDatastore.JetCalState_t.CalFailed:
                        whichJetDesc.m_jetHighVolCalState = JetCalState_t.JetCalFailed;
                        break;
                }

                switch (data.LowVolCalState)
                {
                    default:
                        whichJetDesc.m_jetLowVolCalState = JetCalState_t.JetCalUnknown;
                        break;

                    case EZPDatastore.JetCalState_t.CalInProgress:
                        whichJetDesc.m_jetLowVolCalState = JetCalState_t.JetCalInprogress;
                        break;

                    case EZPDatastore.JetCalState_t.CalPassed:
                        whichJetDesc.m_jetLowVolCalState = JetCalState_t.JetCalPassed;
                        break;

                    case EZPDatastore.JetCalState_t.CalFailed:
                        whichJetDesc.m_jetLowVolCalState = JetCalState_t.JetCalFailed;
                        break;
                }

                // we use low volume calibration state under normal circumstances
                whichJetDesc.m_jetCalState = ((whichJetDesc.m_jetLowVolCalState != JetCalState_t.JetCalPassed) ? whichJetDesc.m_jetLowVolCalState :
                                              ((whichJetDesc.m_jetHighVolCalState != JetCalState_t.JetCalPassed) ? whichJetDesc.m_jetHighVolCalState :
                                               JetCalState_t.JetCalPassed));

                whichJetDesc.m_jetHighVolCalAttempts = data.HighVolCalAttempts;
                whichJetDesc.m_jetLowVolCalAttempts = data.LowVolCalAttempts;

                // Only the calibration/memory counter is bumped, so GetDirtyData pollers do not
                // see this record. Yet GetJetFaulted can change with the derived calibration
                // state.
                m_dataPacketCountJetCalJetMemory++;
            }
        }

        public void SetValuesDataStore(EZPDatastore.JetStatus data)
        {
            JetDeviceDescriptor whichJetDesc = null;

            switch ((EZPDatastore.JetDevices) data.m_whichJet)
            {
                case EZPDatastore.JetDevices.JD_BuildJet:
                    whichJetDesc = BuildJet ;
                    break;

                case EZPDatastore.JetDevices.JD_SupportJet:
                    whichJetDesc = SupportJet;
                    break;

                default:
                    whichJetDesc = null;
                    break;
            }

            if (whichJetDesc != null)
            {
                // The condition is settled before the state below, because the JetOK branch reads
                // it. An incompatible jet keeps JetConditionIncompatible whatever condition the
                // record reports.
                if (!whichJetDesc.m_compatible)
                {
                    whichJetDesc.m_jetConditionState = JetConditionState_t.JetConditionIncompatible;
                }
                else
                {
                    switch ((EZPDatastore.JetCondition_t) data.m_jetCondition)
                    {
                        case EZPDatastore.JetCondition_t.JetConditionUnknown:
                            whichJetDesc.m_jetConditionState = JetConditionState_t.JetConditionUnknown;
                            break;

                        case EZPDatastore.JetCondition_t.JetConditionOK:
                            whichJetDesc.m_jetConditionState = JetConditionState_t.JetConditionOK;
                            break;

                        case EZPDatastore.JetCondition_t.JetConditionWrongLocation:
                            whichJetDesc.m_jetConditionState = JetConditionState_t.JetConditionWrongLocation;
                            break;

                        case EZPDatastore.JetCondition_t.JetConditionSwappedLocation:
                            whichJetDesc.m_jetConditionState = JetConditionState_t.JetConditionBldSptSwapped;
                            break;

                        case EZPDatastore.JetCondition_t.JetConditionWrongType:
                            whichJetDesc.m_jetConditionState = JetConditionState_t.JetConditionKindUnsupported;
                            break;

                        default:
                            whichJetDesc.m_jetConditionState = JetConditionState_t.JetConditionUnknown;
                            break;
                    }
                }

                // Recover states map one to one; unlisted values become JetRecoverUnknown.
                switch ((EZPDatastore.JetRecover_t) data.m_jetRecover)
                {
                    case EZPDatastore.JetRecover_t.JetRecoverUnknown:
                        whichJetDesc.m_jetRecoverState = JetRecoverState_t.JetRecoverUnknown;
                        break;

                    case EZPDatastore.JetRecover_t.JetRecoverIdle:
                        whichJetDesc.m_jetRecoverState = JetRecoverState_t.JetRecoverIdle;
                        break;

                    case EZPDatastore.JetRecover_t.JetRecoverQuick:
                        whichJetDesc.m_jetRecoverState = JetRecoverState_t.JetRecoverQuick;
                        break;

                    case EZPDatastore.JetRecover_t.JetRecoverFull:
                        whichJetDesc.m_jetRecoverState = JetRecoverState_t.JetRecoverFull;
                        break;

                    case EZPDatastore.JetRecover_t.JetRecoverQuickFailed:
                        whichJetDesc.m_jetRecoverState = JetRecoverState_t.JetRecoverQuickFailed;
                        break;

                    case EZPDatastore.JetRecover_t.JetRecoverFullFailed:
                        whichJetDesc.m_jetRecoverState = JetRecoverState_t.JetRecoverFullFailed;
                        break;

                    default:
                        whichJetDesc.m_jetRecoverState = JetRecoverState_t.JetRecoverUnknown;
                        break;
                }

                // The reported state is translated into the local enum. Local states with no
                // datastore case here, such as the calibration sequences, come only from the
                // simulation setters.
                switch ((EZPDatastore.JetState_t) data.m_jetState)
                {
                    case EZPDatastore.JetState_t.JetOK:
                        whichJetDesc.m_jetState = JetState_t.JetOK;
                        // Any condition above JetConditionOK replaces JetOK with a fault state.
                        // For example, a JetOK report for a jet in the wrong location becomes
                        // JetWrongPosition, and the test check below is then skipped.
                        if (whichJetDesc.m_jetConditionState > JetConditionState_t.JetConditionOK)
                        {
                            switch (whichJetDesc.m_jetConditionState)
                            {
                                case JetConditionState_t.JetConditionWrongLocation:
                                    whichJetDesc.m_jetState = JetState_t.JetWrongPosition;
                                    break;

                                case JetConditionState_t.JetConditionBldSptSwapped:
                                    whichJetDesc.m_jetState = JetState_t.JetBothSwapped;
                                    break;

                                case JetConditionState_t.JetConditionKindUnsupported:
                                    whichJetDesc.m_jetState = JetState_t.JetNotSupported;
                                    break;

                                case JetConditionState_t.JetConditionIncompatible:
                                default:
                                    whichJetDesc.m_jetState = JetState_t.JetNotSupported;
                                    break;
                            }
                        }

                        // if whichJetDesc.m_jetState is not set to JetState_t.JetOk then there is fault of some kind...just carry it on...
                        if (whichJetDesc.m_jetState == JetState_t.JetOK)
                        {
                            // A JetOK state is refined by the test field: JetFireFault turns it
                            // into JetFaulted, while both JetTestOK and JetTestFail keep JetOK,
                            // with the failure carried instead by m_jetTestLowVol below.
                            switch ((EZPDatastore.JetTest_t) data.m_jetTest)
                            {
                                case EZPDatastore.JetTest_t.JetFireFault:
                                    whichJetDesc.m_jetState = JetState_t.JetFaulted;
                                    break;

                                case EZPDatastore.JetTest_t.JetTestOK:
                                    whichJetDesc.m_jetState = JetState_t.JetOK;
                                    break;

                                case EZPDatastore.JetTest_t.JetTestFail:
                                    whichJetDesc.m_jetState = JetState_t.JetOK;
                                    break;

                                default:
                                    // A test value outside the listed ones downgrades the JetOK
                                    // report to JetUnknown.
                                    whichJetDesc.m_jetState = JetState_t.JetUnknown;
                                    break;
                            }
                        }
                        break;

                    case EZPDatastore.JetState_t.JetFire:
                        whichJetDesc.m_jetState = JetState_t.JetFire;
                        break;

                    case EZPDatastore.JetState_t.JetPurge:
                        whichJetDesc.m_jetState = JetState_t.JetPurge;
                        break;

                    case EZPDatastore.JetState_t.JetFirePurge:
                        whichJetDesc.m_jetState = JetState_t.JetFirePurge;
                        break;

                    case EZPDatastore.JetState_t.JetWipe:
                        whichJetDesc.m_jetState = JetState_t.JetWipe;
                        break;

                    case EZPDatastore.JetState_t.JetTest:
                        whichJetDesc.m_jetState = JetState_t.JetTest;
                        break;

                    case EZPDatastore.JetState_t.JetMultiTest:
                        whichJetDesc.m_jetState = JetState_t.JetMultiTest;
                        break;

                    case EZPDatastore.JetState_t.JetCalibration:
                        whichJetDesc.m_jetState = JetState_t.JetInCalibration;
                        break;

                    case EZPDatastore.JetState_t.JetQuickRecovery:
                        whichJetDesc.m_jetState = JetState_t.JetQuickRecovery;
                        break;

                    case EZPDatastore.JetState_t.JetFullRecovery:
                        whichJetDesc.m_jetState = JetState_t.JetFullRecovery;
                        break;

                    case EZPDatastore.JetState_t.JetCalFailed:
                        whichJetDesc.m_jetState = JetState_t.JetCalFailed;
                        break;

                    case EZPDatastore.JetState_t.JetCapDisloged:
                        whichJetDesc.m_jetState = JetState_t.JetCapDisloged;
                        break;

                    case EZPDatastore.JetState_t.JetCapStuck:
                        whichJetDesc.m_jetState = JetState_t.JetCapStuck;
                        break;

                    // The datastore's JetFailure is reported locally as JetFaulted.
                    case EZPDatastore.JetState_t.JetFailure:
                        whichJetDesc.m_jetState = JetState_t.JetFaulted;
                        break;

                    case EZPDatastore.JetState_t.JetMultiFailRecover:
                        whichJetDesc.m_jetState = JetState_t.JetMultiFailRecover;
                        break;

                    case EZPDatastore.JetState_t.JetUserReplace:
                        whichJetDesc.m_jetState = JetState_t.JetUserReplace;
                        break;

                    // Any unlisted datastore state becomes JetUnknown.
                    default:
                        whichJetDesc.m_jetState = JetState_t.JetUnknown;
                        break;
                }

                // The low-volume result is updated from the same test field. JetFireFault leaves
                // the previous result unchanged, since that case is already reflected in the state
                // above.
                switch ((EZPDatastore.JetTest_t) data.m_jetTest)
                {
                    case EZPDatastore.JetTest_t.JetTestOK:
                        whichJetDesc.m_jetTestLowVol = JetTestResult_t.JetTestOK;
                        break;

                    case EZPDatastore.JetTest_t.JetTestFail:
                        whichJetDesc.m_jetTestLowVol = JetTestResult_t.JetTestFail;
                        break;

                    case EZPDatastore.JetTest_t.JetFireFault:
                        break;

                    default:
                        whichJetDesc.m_jetTestLowVol = JetTestResult_t.JetTestUnknown;
                        break;
                }

                // The timing value is copied as received; GetJetText shows it only for
                // JetFirePurge.
                whichJetDesc.m_jetStateTime_sec = data.m_jetStateTime_sec;
            }
            // This bump sits outside the descriptor check, so a status record naming neither jet
            // still signals a change to GetDirtyData pollers.
            m_dataPacketCount++;
        }

        public void SetValuesDataStore(EZPDatastore.MultiJetCheck data)
        {
            JetDeviceDescriptor whichJetDesc = null;

            switch ((EZPDatastore.JetDevices) data.WhichJet)
            {
                case EZPDatastore.JetDevices.JD_BuildJet:
                    whichJetDesc = BuildJet;
                    break;

                case EZPDatastore.JetDevices.JD_SupportJet:
                    whichJetDesc = SupportJet;
                    break;

                default:
                    whichJetDesc = null;
                    break;
            }

            if (whichJetDesc != null)
            {
                // All four multi-check fields are replaced together, so GetJetText's pass/total
                // text always comes from a single record.
                whichJetDesc.m_jetMultiTest.JetCheckCount = data.JetCheckCount;
                whichJetDesc.m_jetMultiTest.JetCheckPasses = data.JetCheckPasses;
                whichJetDesc.m_jetMultiTest.JetCheckFailures = data.JetCheckFailures;
                whichJetDesc.m_jetMultiTest.MultiJetCheckActive = data.MultiJetCheckActive;
                m_dataPacketCount++;
            }
        }

        public void SetValuesDataStore(EZPDatastore.JetUsage data)
        {
            JetDeviceDescriptor whichJetDesc = null;

            // Here the jet field is matched as a raw integer, 0 for build and 1 for support; other
            // values drop the record.
            switch (data.WhichJet)
            {
                case 0:
                    whichJetDesc = BuildJet;
                    break;

                case 1:
                    whichJetDesc = SupportJet;
                    break;

                default:
                    whichJetDesc = null;
                    break;
            }

            if (whichJetDesc != null)
            {
                // The last high-volume check result is coded 0 for fail, 1 for pass and -1 for
                // unknown; any other value is also treated as unknown.
                switch (data.LastHighVolJetCheckResult)
                {
                    case 0:
                        whichJetDesc.m_jetTestHighVol = JetTestResult_t.JetTestFail;
                        break;

                    case 1:
                        whichJetDesc.m_jetTestHighVol = JetTestResult_t.JetTestOK;
                        break;

                    case -1:
                    default:
                        whichJetDesc.m_jetTestHighVol = JetTestResult_t.JetTestUnknown;
                        break;
                }

                // Same coding as above for the low-volume check. This overwrites the low-volume
                // result that the JetStatus handler may have set, so the later record wins.
                switch (data.LastLowVolJetCheckResult)
                {
                    case 0:
                        whichJetDesc.m_jetTestLowVol = JetTestResult_t.JetTestFail;
                        break;

                    case 1:
                        whichJetDesc.m_jetTestLowVol = JetTestResult_t.JetTestOK;
                        break;

                    case -1:
                    default:
                        whichJetDesc.m_jetTestLowVol = JetTestResult_t.JetTestUnknown;
                        break;
                }
                // Only the status counter is bumped; the calibration/memory pollers are not
                // notified of test results.
                m_dataPacketCount++;
            }
        }
        
        public void SetValuesDataStore(EZPDatastore.ThermalDevice data)
        {
            // Updates one per-device stabilizing flag; device values not listed below leave every
            // flag unchanged, though the aggregates are still recomputed.
            EZPDatastore.ThermalDevices theDevice = (EZPDatastore.ThermalDevices) data.whichDevice;

            switch (theDevice)
            {
                case EZPDatastore.ThermalDevices.BuildJet:
                    m_buildJetTempStabilizing = data.stabilizing;
                    break;

                case EZPDatastore.ThermalDevices.BuildLine:
                    m_buildLineTempStabilizing = data.stabilizing;
                    break;

                case EZPDatastore.ThermalDevices.SupportJet:
                    m_supportJetTempStabilizing = data.stabilizing;
                    break;

                case EZPDatastore.ThermalDevices.SupportLine:
                    m_supportLineTempStabilizing = data.stabilizing;
                    break;

                case EZPDatastore.ThermalDevices.MaterialTanks:
                    m_materailTankTempStabilizing = data.stabilizing;
                    break;
            }

            // A jet side counts as stabilizing when its jet, its line or the shared material tanks
            // are. For example, tanks alone stabilizing sets both aggregates. No counter is
            // bumped, so pollers see the new text only on their next read after some other change.
            m_buildTempStabilizing = (m_buildJetTempStabilizing || m_buildLineTempStabilizing || m_materailTankTempStabilizing);
            m_supportTempStabilizing = (m_supportJetTempStabilizing || m_supportLineTempStabilizing || m_materailTankTempStabilizing);
        }



        ////////////////////////////////////////////////
        // SImulation Mode API's
        ////////////////////////////////////////////////

        public void SetSimMode(bool mode)
        {
            // The flag is pushed to both descriptors so their own _sim setters accept writes.
            m_simMode = mode;

            BuildJet.SetSimMode(mode);
            SupportJet.SetSimMode(mode);

            // Values are seeded only when simulation is turned on. Turning it off clears the flags
            // but leaves the simulated values in place until real records overwrite them.
            if (m_simMode)
            {
                BuildJet.m_jetState = JetState_t.JetOK;
                BuildJet.m_jetTestHighVol = JetTestResult_t.JetTestOK;
                BuildJet.m_jetTestLowVol = JetTestResult_t.JetTestOK;
                // Fixed serial numbers are assigned so serial-number queries return text while
                // simulating.
                BuildJet.m_serialNumber = "E100013P";

                SupportJet.m_jetState = JetState_t.JetOK;
                SupportJet.m_jetTestHighVol = JetTestResult_t.JetTestOK;
                SupportJet.m_jetTestLowVol = JetTestResult_t.JetTestOK;
                SupportJet.m_serialNumber = "E200004P";

                // The status counter is bumped after the states and tests are seeded, and the
                // calibration counter after the voltages below.
                m_dataPacketCount++;

                BuildJet.m_lastCalVoltages.highVolHoldVoltage = 65.0f;
                BuildJet.m_lastCalVoltages.highVolFireVoltage = 35.2f;
                BuildJet.m_lastCalVoltages.lowVolHoldVoltage = 65.0f;
                BuildJet.m_lastCalVoltages.lowVolFireVoltage = 30.3f;

                SupportJet.m_lastCalVoltages.highVolHoldVoltage = 65.0f;
                SupportJet.m_lastCalVoltages.highVolFireVoltage = 38.9f;
                SupportJet.m_lastCalVoltages.lowVolHoldVoltage = 65.0f;
                SupportJet.m_lastCalVoltages.lowVolFireVoltage = 31.5f;

                BuildJet.m_factoryVoltages.highVolHoldVoltage = 65.0f;
                BuildJet.m_factoryVoltages.highVolFireVoltage = 30.0f;
                BuildJet.m_factoryVoltages.lowVolHoldVoltage = 65.0f;
                BuildJet.m_factoryVoltages.lowVolFireVoltage = 35.0f;

                SupportJet.m_factoryVoltages.highVolHoldVoltage = 65.0f;
                SupportJet.m_factoryVoltages.highVolFireVoltage = 30.0f;
                SupportJet.m_factoryVoltages.lowVolHoldVoltage = 65.0f;
                SupportJet.m_factoryVoltages.lowVolFireVoltage = 35.0f;

                // Current voltages start equal to the factory set, while the last-calibrated set
                // keeps its own seeded values.
                BuildJet.m_currentVoltages.highVolHoldVoltage = BuildJet.m_factoryVoltages.highVolHoldVoltage;
                BuildJet.m_currentVoltages.highVolFireVoltage = BuildJet.m_factoryVoltages.highVolFireVoltage;
                BuildJet.m_currentVoltages.lowVolHoldVoltage = BuildJet.m_factoryVoltages.lowVolHoldVoltage;
                BuildJet.m_currentVoltages.lowVolFireVoltage = BuildJet.m_factoryVoltages.lowVolFireVoltage;

                SupportJet.m_currentVoltages.highVolHoldVoltage = SupportJet.m_factoryVoltages.highVolHoldVoltage;
                SupportJet.m_currentVoltages.highVolFireVoltage = SupportJet.m_factoryVoltages.highVolFireVoltage;
                SupportJet.m_currentVoltages.lowVolHoldVoltage = SupportJet.m_factoryVoltages.lowVolHoldVoltage;
                SupportJet.m_currentVoltages.lowVolFireVoltage = SupportJet.m_factoryVoltages.lowVolFireVoltage;

                m_dataPacketCountJetCalJetMemory++;
            }
        }

        public void SimulateJetFailure_sim(JetKind_t whichJet)
        {
            // All outer simulation methods throw when simulation mode is off, rather than ignoring
            // the call as the descriptor setters do.
            if (m_simMode)
            {
                switch (whichJet)
                {
                    case JetKind_t.JetBld:
                        // Marks the low-volume test failed through the gated descriptor setter;
                        // the jet state itself stays as it was.
                        BuildJet.SetJetTest_sim(JetTestResult_t.JetTestFail);
                        break;

                    case JetKind_t.JetSpt:
                        SupportJet.SetJetTest_sim(JetTestResult_t.JetTestFail);
                        break;

                    case JetKind_t.JetBldSpt:
                        BuildJet.SetJetTest_sim(JetTestResult_t.JetTestFail);
                        SupportJet.SetJetTest_sim(JetTestResult_t.JetTestFail);
                        break;
                }

                // The counter is bumped for any kind passed in, including ones the switch ignores.
                m_dataPacketCount++;
            }
            else
            {
                throw new Exception("SimulateJetFailure_sim(), but not in simulation mode.");
            }
        }

        public bool SimulateJetFault_sim(int faultLevel)
        {
            bool known = true;

            if (m_simMode)
            {
                // An unlisted fault level sets known to false. The counter is still bumped, and
                // the caller learns of the unknown level only from the return value.
                switch (faultLevel)
                {
                    default:
                        known = false;
                        break;

                    // Level 0 resets both jets to JetOK with passing low-volume tests, the same
                    // writes that SimulateClrJetProblems_sim makes.
                    case 0:     // clear problem
                        BuildJet.SetJetState_sim(JetState_t.JetOK);
                        SupportJet.SetJetState_sim(JetState_t.JetOK);
                        BuildJet.SetJetTest_sim(JetTestResult_t.JetTestOK);
                        SupportJet.SetJetTest_sim(JetTestResult_t.JetTestOK);
                        break;

                    case 1:     // build jet has capped off
                        // Levels 1 to 6 each set one jet's state directly to a member of the fault
                        // range, so GetJetFaulted reports it and GetJetText shows the matching
                        // fault message.
                        BuildJet.SetJetState_sim(JetState_t.JetCapDisloged);
                        break;

                    case 2:     // support jet has capped off
                        SupportJet.SetJetState_sim(JetState_t.JetCapStuck);
                        break;

                    case 3:     // support jet failed it's test
                        SupportJet.SetJetState_sim(JetState_t.JetTestFailed);
                        break;

                    case 4:     // build jet calibration has failed
                        BuildJet.SetJetState_sim(JetState_t.JetCalFailed);
                        break;

                    case 5:
                        SupportJet.SetJetState_sim(JetState_t.JetFaulted);
                        break;

                    case 6:
                        SupportJet.SetJetState_sim(JetState_t.JetUserReplace);
                        break;
                }

                m_dataPacketCount++;
            }
            else
            {
                throw new Exception("SimulateJetFault_sim(), but not in simulation mode.");
            }

            return known;
        }

        /// <summary>
        /// Restores both jets to JetOK with passing low-volume tests and signals the change;
        /// recover states and high-volume results are not touched.
        /// </summary>
        public void SimulateClrJetProblems_sim()
        {
            if (m_simMode)
            {
                BuildJet.SetJetState_sim(JetState_t.JetOK);
                SupportJet.SetJetState_sim(JetState_t.JetOK);
                BuildJet.SetJetTest_sim(JetTestResult_t.JetTestOK);
                SupportJet.SetJetTest_sim(JetTestResult_t.JetTestOK);
                m_dataPacketCount++;
            }
            else
            {
                throw new Exception("SimulateClrJetProblems_sim(), but not in simulation mode.");
            }
        }

        public void SimulateJetAction_sim(JetKind_t whichJet, JetState_t whichAction, int simTime_sec)
        {
            if (m_simMode)
            {
                switch (whichJet)
                {
                    case JetKind_t.JetBld:
                        // The requested state is applied as given, so any JetState_t, including
                        // fault states, can be simulated. Recovery actions also set the matching
                        // recover state, which makes GetJetText show recovery in progress.
                        BuildJet.SetJetState_sim(whichAction);
                        if (whichAction == JetState_t.JetFullRecovery)
                        {
                            BuildJet.SetJetRecoverState_sim(JetRecoverState_t.JetRecoverFull);
                        }
                        if (whichAction == JetState_t.JetQuickRecovery)
                        {
                            BuildJet.SetJetRecoverState_sim(JetRecoverState_t.JetRecoverQuick);
                        }
                        // A positive simTime_sec sets the busy time in milliseconds, otherwise 8
                        // seconds is used. For example, 5 gives 5000 ms, and 0 or -3 give 8000 ms.
                        m_jetBusyTimerBld_mSec = ((simTime_sec > 0) ? simTime_sec : 8) * 1000;
                        // The low-volume test is set to OK at the start of the action, so the jet
                        // reports a passing test once the timer returns it to JetOK.
                        BuildJet.SetJetTest_sim(JetTestResult_t.JetTestOK);
                        m_dataPacketCount++;
                        break;

                    case JetKind_t.JetSpt:
                        SupportJet.SetJetState_sim(whichAction); 
                        if (whichAction == JetState_t.JetFullRecovery)
                        {
                            SupportJet.SetJetRecoverState_sim(JetRecoverState_t.JetRecoverFull);
                        }
                        if (whichAction == JetState_t.JetQuickRecovery)
                        {
                            SupportJet.SetJetRecoverState_sim(JetRecoverState_t.JetRecoverQuick);
                        }
                        m_jetBusyTimerSpt_mSec = ((simTime_sec > 0) ? simTime_sec : 8) * 1000;
                        SupportJet.SetJetTest_sim(JetTestResult_t.JetTestOK);
                        m_dataPacketCount++;
                        break;

                    // JetBldSpt and other kinds change nothing and do not bump the counter.
                    default:
                        // ignored!!!!
                        break;
                }
            }
            else
            {
                throw new Exception("SimulateJetAction_sim(), but not in simulation mode.");
            }
        }

        public void SimulateJetActionUpdate_sim(int clockInterval_mSec)
        {
            if (m_simMode)
            {
                // Each call subtracts the elapsed interval. For example, 8000 ms with 250 ms ticks
                // reaches zero on the 32nd call. At that point the jet returns to JetOK and
                // recover idle once, since the timer is no longer positive afterwards.
                if (m_jetBusyTimerBld_mSec > 0)
                {
                    m_jetBusyTimerBld_mSec -= clockInterval_mSec;
                    if (m_jetBusyTimerBld_mSec <= 0)
                    {
                        BuildJet.SetJetState_sim(JetState_t.JetOK);
                        BuildJet.SetJetRecoverState_sim(JetRecoverState_t.JetRecoverIdle);
                        m_dataPacketCount++;
                    }
                }

                // The support timer runs independently, so both jets can be busy at once and
                // finish on different ticks.
                if (m_jetBusyTimerSpt_mSec > 0)
                {
                    m_jetBusyTimerSpt_mSec -= clockInterval_mSec;
                    if (m_jetBusyTimerSpt_mSec <= 0)
                    {
                        SupportJet.SetJetState_sim(JetState_t.JetOK);
                        SupportJet.SetJetRecoverState_sim(JetRecoverState_t.JetRecoverIdle);
                        m_dataPacketCount++;
                    }
                }
            }
            else
            {
                throw new Exception("SimulateJetActionUpdate_sim(), but not in simulation mode.");
            }
        }
    }
}
