/*
 * Holds the last-known state of an MDS device for the user interface: decoded status, calibration
 * step, the active printhead and its volume, hardware counts and calibration card values.
 * SetValuesDataStore translates each incoming datastore packet into the local enums and fields.
 * The getters then turn that state into ready, fault and caution flags and into display text.
 * Every packet and most setters bump m_dataPacketCount, and GetDirtyData compares it with a copy
 * held by the caller, so a screen redraws only after something arrived. The _sim setters and
 * SetSimMode drive the same state without a device.
 */
using System;

namespace CallaLio
{
    public class MDSDevice
    {

        // MDS device states
        public enum MDSState_t
        {
            MDSDeviceUnknown = 0,
            MDSDeviceOK = 1,
            MDSDeviceInUse = 2,
            MDSDeviceCalibrating = 3,
            MDSDeviceNotCalibrated = 4,
            MDSDeviceCalibrationFailed = 5,
            MDSDeviceFaulted = 6,
        };

        // MDS calibration sequence steps
        public enum MDScalSequence_t
        {
            CalUnknown = 0,
            CalInit = 1,
            DoingCalChips = 2,
            WaitingUserChipWeightSetup = 3,
            DoingBigChip = 4,
            WaitingUserChipWeightEntry = 5,
            CalCompleteSuccess = 6,
            /// <summary>
            /// CalCompleteFail is the highest value, and SetMDScalSequenceStep_sim treats anything
            /// above it as past the end of the sequence.
            /// </summary>
            CalCompleteFail = 7,

        };

        // status of MDS cal
        public struct MDSCalProcessDataDescriptor_t
        {
            /// <summary>
            /// Filled from each datastore packet in SetValuesDataStore and handed out as a copy by
            /// GetCalProcessData.
            /// </summary>
            public int cardLowLimit_mg;
            public int cardHighLimit_mg;
            public int cardTartget_mg;
            public int cardMeasured_mg;
            public int interationCount;
        };

        #region "Member-variable declarations"

        private string                                  m_name;
        private MDSState_t                              m_MDSState;
        private MDScalSequence_t                        m_MDScalSequenceStep;
        private JetVolume_t                             m_whichJetVol;
        private Int32                                   m_HWcounts;
        private MDSCalProcessDataDescriptor_t           m_calProcessData;
        /// <summary>
        /// This change counter is compared only for inequality in GetDirtyData, so a wrap past
        /// UInt32.MaxValue still reads as a change.
        /// </summary>
        private UInt32                                  m_dataPacketCount;
        /// <summary>
        /// Only SetMDSState_sim checks this flag; the other _sim setters act whether it is on or
        /// off.
        /// </summary>
        private bool                                    m_simMode;
        #endregion


        // CTOR:
        public MDSDevice(string name)
        {
            // State, calibration step and jet volume keep their zero enum values until the first
            // packet or sim call sets them; for state that is MDSDeviceUnknown and for the step
            // CalUnknown.
            this.m_name = name;
        }

        #region "Access Methods"
        public JetVolume_t GetJetVolumeKind()
        {
            return m_whichJetVol;
        }

        public string GetJetVolumeKindText()
        {
            string str;
            // Each printhead has separate low- and high-volume text; any value not listed falls to
            // the default text.
            switch (m_whichJetVol)
            {
                case JetVolume_t.JetVolHighBld:
                    str = "Build printhead high-volume.";
                    break;
                case JetVolume_t.JetVolLowBld:
                    str = "Build printhead low-volume";
                    break;
                case JetVolume_t.JetVolHighSpt:
                    str = "Support printhead high-volume";
                    break;
                case JetVolume_t.JetVolLowSpt:
                    str = "Support printhead low-volume";
                    break;
                default:
                    str = "Printhead/volume type unknown";
                    break;
            }
            return str;
        }

        // get and set the state (used mainly in data reception)
        public MDSState_t GetMDSState()
        {
            return m_MDSState;
        }

        public MDScalSequence_t GetMDScalSequenceStep()
        {
            return m_MDScalSequenceStep;
        }

        public void SetMDSState(MDSState_t state)
        {
            m_MDSState = state;
            // Bumping the counter lets a display polling GetDirtyData pick up a state set from
            // outside a packet.
            m_dataPacketCount++;
        }

        // Get the jet active
        public JetKind_t GetActiveJet()
        {
            JetKind_t activeJet;
            // Both volume variants of a printhead collapse to one jet kind, e.g. JetVolLowSpt and
            // JetVolHighSpt both give JetSpt.
            switch (m_whichJetVol)
            {
                case JetVolume_t.JetVolHighBld:
                case JetVolume_t.JetVolLowBld:
                    activeJet = JetKind_t.JetBld;
                    break;
                case JetVolume_t.JetVolHighSpt:
                case JetVolume_t.JetVolLowSpt:
                    activeJet = JetKind_t.JetSpt;
                    break;
                default:
                    activeJet = JetKind_t.JetNone;
                    break;
            }
            return activeJet;
        }

        //
        // is the MDS device ready for use?
        //
        public bool GetMDSReady()
        {
            // Starts true, so every state not listed below (OK, InUse, Calibrating, NotCalibrated)
            // counts as ready.
            bool deviceReady = true;

            switch (m_MDSState)
            {
                case MDSState_t.MDSDeviceUnknown:
                case MDSState_t.MDSDeviceFaulted:
                case MDSState_t.MDSDeviceCalibrationFailed:
                    deviceReady = false;
                    break;
            }
            return deviceReady;

        }

        // does the MDS device have an active fault?
        public bool GetMDSFaultActive()
        {
            bool faultActive = false;

            switch (m_MDSState)
            {
                case MDSState_t.MDSDeviceFaulted:
                case MDSState_t.MDSDeviceCalibrationFailed:
                    faultActive = true;
                    break;
            }
            return faultActive;
        }


        // does the MDS device have an active caution?
        public bool GetMDSCautionActive()
        {
            bool cautionActive = false;

            // Unknown is a caution here and also not ready in GetMDSReady; NotCalibrated is a
            // caution yet still counts as ready.
            switch (m_MDSState)
            {
                case MDSState_t.MDSDeviceNotCalibrated:
                case MDSState_t.MDSDeviceUnknown:
                    cautionActive = true;
                    break;
            }
            return cautionActive;
        }

        public string GetMDSText(bool verbose)
        {

            string rs = "";

            // Each of the seven states has its own text; a value outside the enum returns the
            // empty string.
            switch (m_MDSState)
            {
                case MDSState_t.MDSDeviceUnknown:
                    rs = "Sorry, MDS status currently unknown.";
                    break;
                case MDSState_t.MDSDeviceOK:
                    rs = "MDS mechanism ready for use.";
                    break;
                case MDSState_t.MDSDeviceInUse:
                    rs = "MDS curently in use.";
                    break;
                case MDSState_t.MDSDeviceCalibrating:
                    rs = "MDS currently in calibration.";
                    break;
                case MDSState_t.MDSDeviceNotCalibrated:
                    rs = "Caution, MDS device not calibrated.";
                    break;
                case MDSState_t.MDSDeviceCalibrationFailed:
                    rs = "Failure, unable to calibrate MDS device.";
                    break;
                case MDSState_t.MDSDeviceFaulted:
                    rs = "Failure, bad reading from MDS device.";
                    break;
            }
            return rs;
        }

        public Int32 GetCounts()
        {
            return m_HWcounts;
        }

        public MDSCalProcessDataDescriptor_t GetCalProcessData()
        {
            // The struct is returned by value, so edits by the caller never reach this device.
            return m_calProcessData;
        }

        //
        // after calibration, but before calibration completes, the message declaring the
        // next step gets reset to CalInit
        //
        public void ResetMDScalSequenceStep()
        {
            // reset the step at the end of the cal,
            // just in case the message doesn't show up again
            m_MDScalSequenceStep = MDScalSequence_t.CalInit;
            // Bumps the counter so the display shows the reset step.
            m_dataPacketCount++;
        }
        /// <summary>
        /// The caller keeps its own count and passes it by ref; e.g. device count 5 and caller
        /// count 3 return true and set the caller to 5, and the next call with no new data returns
        /// false.
        /// </summary>
        public bool GetDirtyData(ref UInt32 count)
        {
            if (count != m_dataPacketCount) // at least one parameter has been changed
            {
                count = m_dataPacketCount;
                return true;
            }
            else // no change since last check
            {
                return false;
            }
        }

        public void ForceDirtyData()
        {
            m_dataPacketCount++;
        }

        #endregion


        #region "MDS Device Data Processing"

        /// <summary>
        /// Order matters: the calibration step is decoded after the state, because whether the step
        /// is read at all depends on the newly decoded state.
        /// </summary>
        public void SetValuesDataStore(EZPDatastore.MDSDevice data)
        {
           
            // decode the jet volume upon system init - ignore afterwards
            switch (data.whichJetVol) // derived from above enum
            {
                // default shares the unknown case, so any datastore value not listed becomes
                // JetVolUnknown instead of keeping the previous volume.
                default:
                case EZPDatastore.JetVolume_t.JetUnknownVol:
                    m_whichJetVol = JetVolume_t.JetVolUnknown;
                    break;
                case EZPDatastore.JetVolume_t.JetHighVolBld:
                    m_whichJetVol = JetVolume_t.JetVolHighBld;
                    break;
                case EZPDatastore.JetVolume_t.JetLowVolBld:
                    m_whichJetVol = JetVolume_t.JetVolLowBld;
                    break;
                case EZPDatastore.JetVolume_t.JetHighVolSpt:
                    m_whichJetVol = JetVolume_t.JetVolHighSpt;
                    break;
                case EZPDatastore.JetVolume_t.JetLowVolSpt:
                    m_whichJetVol = JetVolume_t.JetVolLowSpt;
                    break;
            }


            // decode the device status (i.e., is it ok, in calibration, in fault, etc.)
            switch (data.state) // derived from above enum
            {
                // Datastore states with no case of their own fall into default and read as
                // MDSDeviceUnknown.
                default:
                case EZPDatastore.MDSstate_t.MDS_Unknown:
                    this.m_MDSState = MDSState_t.MDSDeviceUnknown;
                    break;
                case EZPDatastore.MDSstate_t.MDS_OK:
                    this.m_MDSState = MDSState_t.MDSDeviceOK;
                    break;
                case EZPDatastore.MDSstate_t.MDS_InUse:
                    this.m_MDSState = MDSState_t.MDSDeviceInUse;
                    break;
                case EZPDatastore.MDSstate_t.MDS_Calibrating:
                    this.m_MDSState = MDSState_t.MDSDeviceCalibrating;
                    break;
                case EZPDatastore.MDSstate_t.MDS_Fault:
                    this.m_MDSState = MDSState_t.MDSDeviceFaulted;
                    break;
            }


            // And where we are in the API Cal Process...
            if (m_MDSState == MDSState_t.MDSDeviceCalibrating)
            {
                // Read only while calibrating; datastore steps with no case of their own become
                // CalUnknown.
                switch (data.calSequenceNumber) // derived from above enum
                {
                    default:
                    case EZPDatastore.MDScalSequence_t.MDS_CalUnknown:
                        this.m_MDScalSequenceStep = MDScalSequence_t.CalUnknown;
                        break;
                    case EZPDatastore.MDScalSequence_t.MDS_CalInit:
                        this.m_MDScalSequenceStep = MDScalSequence_t.CalInit;
                        break;
                    case EZPDatastore.MDScalSequence_t.MDS_DoingCalChips:
                        this.m_MDScalSequenceStep = MDScalSequence_t.DoingCalChips;
                        break;
                    case EZPDatastore.MDScalSequence_t.MDS_WaitingUserChipWeightSetup:
                        this.m_MDScalSequenceStep = MDScalSequence_t.WaitingUserChipWeightSetup;
                        break;
                    case EZPDatastore.MDScalSequence_t.MDS_DoingBigChip:
                        this.m_MDScalSequenceStep = MDScalSequence_t.DoingBigChip;
                        break;
                    case EZPDatastore.MDScalSequence_t.MDS_WaitingUserChipWeightEntry:
                        this.m_MDScalSequenceStep = MDScalSequence_t.WaitingUserChipWeightEntry;
                        break;
                    case EZPDatastore.MDScalSequence_t.MDS_CalCompleteSuccess:
                        this.m_MDScalSequenceStep = MDScalSequence_t.CalCompleteSuccess;
                        break;
                    case EZPDatastore.MDScalSequence_t.MDS_CalFailed:
                        this.m_MDScalSequenceStep = MDScalSequence_t.CalCompleteFail;
                        break;
                }
            }
            else // default value on startup and after cal
            {   // not in calibration, default to CalInit
                // Forcing CalInit outside calibration keeps a finished step such as
                // CalCompleteSuccess from lingering once the device leaves calibration.
                this.m_MDScalSequenceStep = MDScalSequence_t.CalInit;
            }


            // And the actual MDS Device Cal information
            m_HWcounts                  = data.HWcounts;

            // Card values are copied on every packet whatever the state.
            m_calProcessData.cardLowLimit_mg     = data.cardLowLimit_mg;
            m_calProcessData.cardHighLimit_mg    = data.cardHighLimit_mg;
            m_calProcessData.cardTartget_mg      = data.cardTartget_mg;
            m_calProcessData.cardMeasured_mg     = data.cardMeasured_mg;

            // to aid with dirty data display
            m_dataPacketCount++;
        }
        #endregion


        #region Server required fns

        /// <summary>
        /// A server status packet carries no MDS fields; it only bumps the change counter so the
        /// display refreshes.
        /// </summary>
        public void SetValuesDataStore(EZPDatastore.ServerStatus data)
        {
            // to aid with dirty data display
            m_dataPacketCount++;
        }
        #endregion


        #region Simulation
        public void SetSimMode(bool mode)
        {
            m_simMode = mode;
            // Turning sim mode on seeds an OK state, CalInit and a card target of 155. Turning it
            // off keeps the current values, and neither case bumps the change counter.
            if (m_simMode)
            {
                m_MDScalSequenceStep        = MDScalSequence_t.CalInit;
                m_MDSState = MDSState_t.MDSDeviceOK;
                m_calProcessData.cardTartget_mg =  155;
            }
        }

        public void SetMDSState_sim(MDSState_t state)
        {
            // Has no effect unless sim mode is on.
            if (m_simMode)
            {
                SetMDSState(state);
            }
        }

        public void SetMDScalSequenceStep_sim(MDScalSequence_t step)
        {
            m_MDScalSequenceStep = step;
            // A step above CalCompleteFail, e.g. (MDScalSequence_t)8 reached by incrementing past
            // the last step, wraps to CalInit and clears the jet volume so the sequence can
            // restart.
            if ((int)m_MDScalSequenceStep > (int)MDScalSequence_t.CalCompleteFail)
            {
                m_MDScalSequenceStep = MDScalSequence_t.CalInit;
                m_whichJetVol = JetVolume_t.JetVolUnknown;
            }
            m_dataPacketCount++;
        }

        public void SetActiveJet_sim(JetKind_t activeJet)
        {
            // Picks the low-volume variant of the chosen printhead, and the change counter is not
            // bumped.
            switch (activeJet)
            {
                case JetKind_t.JetBld:
                    m_whichJetVol = JetVolume_t.JetVolLowBld;
                    break;
                case JetKind_t.JetSpt:
                    m_whichJetVol = JetVolume_t.JetVolLowSpt;
                    break;
                default:
                    m_whichJetVol = JetVolume_t.JetVolUnknown;
                    break;
            }
        }

        #endregion

    }
}
