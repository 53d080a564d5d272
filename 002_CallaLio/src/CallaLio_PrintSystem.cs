/*
 * Holds the printer's status as seen by the GUI in two classes: PrinterStatus for the whole
 * printer and TableDevice for the build table. Each class copies a status record from EZPDatastore
 * into its own fields through SetValuesDataStore, mapping the datastore enums onto local ones and
 * sending unlisted values to an unknown state. Readers poll for changes through GetDirtyData: they
 * keep their own counter, and the class bumps its packet counter whenever it updates data.
 * Simulation setters let the states be driven without a connection. The nested NetworkPrinterName
 * class claims a named system mutex per printer name, so only one holder can own a given printer
 * name at a time.
 */
using System;
using System.Threading;

namespace CallaLio
{
    /// <summary>
    /// printer status - all state of the printer shall be coded in this class at the moment
    /// </summary>
    public class PrinterStatus
    {
        /// <summary>
        /// Stored as 0 or 1; both GetEngineeringMode and GetServiceMode test it with greater than
        /// zero, so any positive value counts as on.
        /// </summary>
        private int m_engineeringMode = 0; // 0==off, 1==on
        /// <summary>
        /// Only stored and returned by the trigger-count accessors; nothing in this class changes
        /// it by itself.
        /// </summary>
        private int m_engModeToggleCounter = 0;
        private int m_serviceMode = 0; // 0==off, 1==on
        /// <summary>
        /// Printer, cover and both link states start at their zero enum members (Unknown_st,
        /// CoverUnknown, CommState_t.Unknown) until SetValuesDataStore, a setter or SetSimMode
        /// writes them.
        /// </summary>
        private PrinterState_t m_printerState;
        private CoverState_t m_coverState;
        private CommState_t m_SSIctrlCommState;
        private CommState_t m_networkState;
        private int m_GUIConnectionCount = 0;
        private GUILockoutState_t m_GUILockoutState = GUILockoutState_t.GUILockoutUnknown;
        private int m_netTestUseCount = 0;
        private OneTouchLogRetrieval_t m_oneTouchLogRetrieval = OneTouchLogRetrieval_t.CopyAllIdle;
        /// <summary>
        /// Change counters compared by GetSystemDirtyData and GetDirtyData; only their inequality
        /// with a caller's copy matters, not their absolute values.
        /// </summary>
        private UInt32 m_systemPacketCount = 0;
        private UInt32 m_dataPacketCount = 0;
        private bool m_simMode = false;
        /// <summary>
        /// Counts steering wheel requests; RequestSteeringWheel_sim increments it in any mode, and
        /// readers compare it with a copy they keep.
        /// </summary>
        private UInt32 m_requestSteeringWheel = 0; // in SimMode=true, the steering wheel image is requested

        private EZPDatastore m_EZPdatastore = new EZPDatastore(false);
        /// <summary>
        /// Built with a null name, so no mutex is opened and GetPrinterName returns null until
        /// SetPrinterMutex is called with a name.
        /// </summary>
        private NetworkPrinterName m_networkPrinterName = new NetworkPrinterName(null);

        // Static methods and data
        protected static readonly Logger Log = Logger.GetLogger();

        /// <summary>
        /// Owns at most one named system mutex at a time, keyed by a fixed prefix plus the printer
        /// name; ownership is held from a successful SetPrinterMutex until ResetPrinterName or a
        /// later SetPrinterMutex releases it.
        /// </summary>
        public class NetworkPrinterName
        {
            private const string c_networkMutexPrefix = "3ZTouch_";
            private string m_networkPrinterName; // Name of the printer in use
            /// <summary>
            /// True only while this object holds the mutex; every release path checks it first,
            /// because ReleaseMutex throws when the caller does not own the mutex.
            /// </summary>
            private bool m_gotOwnership;
            private Mutex m_networkPrinterMutex;

            public NetworkPrinterName(string printerName)
            {
                // A null name skips mutex creation, leaving name and mutex null and ownership
                // false.
                if (printerName != null)
                {
                    SetPrinterMutex(printerName);
                }
            }

            /// <summary>
            /// Return the printer name that's being used.
            /// </summary>
            /// <returns>The printer name (null if the printer name is not set).</returns>
            public string GetPrinterName()
            {
                return m_networkPrinterName; // Should return null if not set
            }

            /// <summary>
            /// Set the printer name and try to take ownership of the mutex named after it.
            /// </summary>
            /// <param name="printerName">Printer name</param>
            /// <returns>True if ownership of the printer mutex was obtained, False otherwise</returns>
            public bool SetPrinterMutex(string printerName)
            {
                // A null name changes nothing and just reports whether the current mutex is still
                // owned.
                if (printerName != null)
                {
                    if (m_gotOwnership)
                    {
                        // Releases the mutex for the previous name before switching. A .NET mutex
                        // is owned by a thread, so this must run on the thread that acquired it.
                        m_networkPrinterMutex.ReleaseMutex();
                    }

                    m_networkPrinterName = printerName;
                    // The name is system-wide, so another process that asks for the same printer
                    // name opens the same mutex. Passing false means the mutex is not taken at
                    // creation; ownership comes only from the wait below.
                    m_networkPrinterMutex = new Mutex(false, c_networkMutexPrefix + m_networkPrinterName);
                    // Waits up to 3000 ms. If another holder keeps the mutex for the whole time,
                    // this returns false; the new name is still stored, but ownership is not held.
                    m_gotOwnership = m_networkPrinterMutex.WaitOne(3000, false);
                }
                return m_gotOwnership;
            } // SetPrinterMutex(string)

            /// <summary>
            /// Reset the printer name so that it can be reused again.
            /// </summary>
            public void ResetPrinterName()
            {
                // Does nothing unless this object owns the mutex, so the name and mutex stay set
                // after a failed SetPrinterMutex.
                if (m_gotOwnership)
                {
                    m_networkPrinterMutex.ReleaseMutex();
                    // Close frees the handle; a later SetPrinterMutex creates a new Mutex object
                    // rather than reusing this one.
                    m_networkPrinterMutex.Close();
                    m_gotOwnership = false;
                    m_networkPrinterName = null;
                }
            }       // ResetPrinterName


            ///<summary>
            /// convienence interface to check that we got a successfull mutex opened with the name
            /// of the printer
            /// </summary>
            /// <returns>true is successfull mutex opened</returns>
            public bool CheckExistance() {
                // Reports only the ownership flag, so a name that was set but whose wait timed out
                // reads as false.
                if (m_gotOwnership) {
                    return true;
                } else {
                    return false;
                }
            } // CheckExistance

            ///<summary>
            /// explicit call to get the result of the CheckExistance
            ///</summary>
            ///<returns>true is successfull mutex opened</returns>
            public bool GetInstanceOfEZPGUIR() {
                // Same result as CheckExistance; both read the ownership flag set by
                // SetPrinterMutex.
                return CheckExistance();
            }

        }   // class NetworkPrinterName


        public enum NetworkState_t
        {
            NetworkUnknown = 0,
            NetworkStandalone = 1,
            NetworkNoPhysicalConnection = 2,
            NetworkNoIPaddr = 3,
            NetworkActive = 4
        }

        /// <summary>
        /// Shared by the SSI control link and the network link; each has its own field and setter
        /// in PrinterStatus.
        /// </summary>
        public enum CommState_t
        {
            Unknown = 0,
            Connecting = 1,
            Connected = 2,
            DisconnectedIdle = 3,
            ConnectFailed = 4
        }

        public enum PrinterState_t
        {
            Unknown_st = 0,
            Init_st = 1,
            Diagnostic_st = 2,
            Idle_st = 3,
            Standby_st = 4,
            JobWaiting_st = 5,
            JobRunning_st = 6,
            JobPaused_st = 7,
            CalRunning_st = 8,
            CalPaused_st = 9
        };

        /// <summary>
        /// Local cover states built from the datastore's open state in SetValuesDataStore;
        /// CoverFailedToOpen makes both GetCoverClosed and GetCoverFailedToOpen true.
        /// </summary>
        public enum CoverState_t
        {
            CoverUnknown = 0, // State cannot be determined
            CoverOpen = 1, // It is safe for the operator to open the printer to access the build box
            CoverClose = 2, // The build box cover is closed resulting in an interlock
            CoverOpening = 3, // The cover is being opened - no confirmation has been received yet. 
            CoverBypassed = 4, // Kept for compatibility.
            CoverFailedToOpen = 5,
        };

        public enum GUILockoutState_t
        {
            GUILockoutUnknown = 0,
            GUILockoutInactive = 1,
            GUILockoutActiveRemoteGUIs = 2
        }

        public enum OneTouchLogRetrieval_t
        {
            CopyAllIdle = 0,
            CopyAllInProgress = 1,
            CopyAllSuccess = 2,
            CopyAllFailed = 3,
            CopyAllFailedNoCard = 4,
            CopyAllFailedNoSpace = 5
        };

        public void LogErrorMessage(string logMessage)
        {
            // Log is static, so every PrinterStatus instance writes through the same logger.
            Log.Error(logMessage);
        }

        public bool GetNetworkAvailable()
        {
            // True only for Connected; Connecting, DisconnectedIdle, ConnectFailed and Unknown all
            // read as unavailable.
            return m_networkState == CommState_t.Connected;
        }

        public CommState_t GetNetworkState()
        {
            return m_networkState;
        }

        public void SetNetworkState(CommState_t status)
        {
            // Counters move only on a real change, so setting the same state again does not make
            // pollers refresh.
            if (m_networkState != status)
            {
                m_networkState = status;
                // Both counters are bumped, so readers of GetDirtyData and of GetSystemDirtyData
                // both see the change.
                m_dataPacketCount++;
                m_systemPacketCount++;
            }
        }

        public NetworkPrinterName GetNetworkPrinterName()
        {
            return m_networkPrinterName;
        }

        public int GetNetTestUseCount()
        {
            return m_netTestUseCount;
        }
        public int IncNetTestUseCount()
        {
            // Returns the value after the increment, so the first call returns 1.
            m_netTestUseCount ++;
            return m_netTestUseCount;
        }

        public bool GetSSIctrlCommConnected()
        {
            return m_SSIctrlCommState == CommState_t.Connected;
        }

        public CommState_t GetSSIctrlCommState()
        {
            return m_SSIctrlCommState;
        }

        public void SetSSIctrlCommState(CommState_t state)
        {
            // Same change-only rule as SetNetworkState: both the data and system counters step
            // once per real transition.
            if (m_SSIctrlCommState != state)
            {
                m_SSIctrlCommState = state;
                m_dataPacketCount++;
                m_systemPacketCount++;
            }
        }

        public bool GetSSIctrlCommFaultActive()
        {
            return m_SSIctrlCommState == CommState_t.ConnectFailed;
        }

        public bool GetSSIctrlCommCautionActive()
        {
            // True for every state other than Connected, so a ConnectFailed link raises both this
            // caution and the fault from GetSSIctrlCommFaultActive.
            return m_SSIctrlCommState != CommState_t.Connected;
        }

        public string GetSSIctrlCommText()
        {
            string text = "";
            // Maps each CommState_t to a status line; Unknown and any value outside the enum fall
            // to the final else.
            if (m_SSIctrlCommState == CommState_t.Connecting)
            {
                text = "3ZP connecting, please wait.";
            }
            else if (m_SSIctrlCommState == CommState_t.Connected)
            {
                text = "3ZP connected.";
            }
            else if (m_SSIctrlCommState == CommState_t.DisconnectedIdle)
            {
                text = "3ZP disconnected, stand alone mode.";
            }
            else if (m_SSIctrlCommState == CommState_t.ConnectFailed)
            {
                text = "3ZP connection failure, unable to connect.";
            }
            else
            {
                text = "3ZP connection status unknown.";
            }
            return text;
        }

        public bool GetEngineeringMode()
        {
            return  m_engineeringMode>0?true:false;
        }
        public void SetEngineeringMode(bool mode)
        {
            // Clearing engineering mode also clears the service flag through SetServiceMode, so
            // SetEngineeringMode(false) leaves GetServiceMode false as well.
            m_engineeringMode = mode ? 1 : 0;
            SetServiceMode(mode); // invariant: any query that returns EngineeringMode==true returns ServiceMode==true
        }
        public int GetEngineeringModeTriggerCount()
        {
            return m_engModeToggleCounter;
        }
        public void SetEngineeringModeTriggerCount(int count)
        {
            m_engModeToggleCounter = count;
        }

        ///<summary>
        /// Get GUIConnection count
        ///</summary>
        public int GetGUIConnectionCount()
        {
            return m_GUIConnectionCount;
        }

        ///<summary>
        /// Get GUIConnection Lockout state
        ///</summary>
        public GUILockoutState_t GetGUILockoutState() {
            // Written by SetGUILockoutState, by SetValuesDataStore and by the simulation setters.
            return m_GUILockoutState;
        } // GetGUILockoutState

        public void SetGUILockoutState(GUILockoutState_t lockoutState)
        {
            // No counter is bumped here, so pollers pick up the new value only with the next
            // counter change.
            m_GUILockoutState = lockoutState;
        }

        public bool GetRemoteCommandsLockoutActive()
        {
            return m_GUILockoutState == GUILockoutState_t.GUILockoutActiveRemoteGUIs;
        }

        public bool GetServiceMode()
        {
            // Returns true when either flag is set. Example: service 0 and engineering 1 gives
            // true.
            return (m_serviceMode > 0 || m_engineeringMode > 0) ? true : false;
        }
        public void SetServiceMode(bool mode)
        {            
            m_serviceMode = mode ? 1 : 0;
            // Clearing ServiceMode doesn't affect EngineeringMode; GetServiceMode stays true while EngineeringMode is on.
        }

        public PrinterState_t GetSystemState()
        {
            return m_printerState;
        }

        public bool GetUserInteractionRequired()
        {
            return false;
        }

        public bool GetBusyDoingPrep()
        {
            return false;
        }

        public bool GetBusyDoingMechPrep()
        {
            return false;
        }

        public CoverState_t GetCoverState()
        {
            return m_coverState;
        }

        // Fault state interfaces
        public bool GetCoverOpen()
        {
            return m_coverState == CoverState_t.CoverOpen;
        }
        public bool GetCoverOpening()
        {
            return m_coverState == CoverState_t.CoverOpening;
        }
        public bool GetCoverClosed()
        {
            return m_coverState == CoverState_t.CoverClose || m_coverState == CoverState_t.CoverFailedToOpen;
            // A cover that failed to open is still locked, so it is reported as closed
        }


        public bool GetCoverFailedToOpen()
        {
            return m_coverState == CoverState_t.CoverFailedToOpen;
        }

        // We wish to keep track of the last copy-all command result
        public OneTouchLogRetrieval_t GetOneTouchLogRetrievalState()
        {
            return m_oneTouchLogRetrieval;
        }

        public void IncSystemDirtyData()
        {
            m_systemPacketCount ++;
        }

        public bool GetSystemDirtyData(ref UInt32 count)
        {
            // In simulation mode this returns true on every call, even when the counter is
            // unchanged, so pollers refresh continuously.
            if (count != m_systemPacketCount || m_simMode)
            {
                // Copies the counter back through the ref parameter. Example: a caller holding 4
                // while the counter is 6 gets 6 and true; the next call with 6 returns false.
                count = m_systemPacketCount;
                return true;
            }
            return false;
        }

        public void ForceDirtyData()
        {
            // Bumps only the data counter, so readers of GetDirtyData refresh while
            // GetSystemDirtyData stays unchanged.
            m_dataPacketCount++;
        }

        public bool GetDirtyData(ref UInt32 count)
        {
            // Each caller keeps its own count. Example: a count of 0 against a counter of 3
            // becomes 3 and returns true; calling again with 3 returns false.
            if (count != m_dataPacketCount)
            {
                count = m_dataPacketCount;
                return true;
            }
            return false;
        }

        /// <summary>
        /// Copies the server status into local fields in a fixed order: printer state, cover open
        /// state, GUI connection count, lockout state and log retrieval state. Then it bumps the
        /// data counter once, even if no value changed.
        /// </summary>
        public void SetValuesDataStore(EZPDatastore.ServerStatus data)
        {
            // print state
            switch ((EZPDatastore.SystemState_t)(data.m_systemState))
            {
                case EZPDatastore.SystemState_t.Null_st: m_printerState = PrinterState_t.Unknown_st; break;
                case EZPDatastore.SystemState_t.Init_st: m_printerState = PrinterState_t.Init_st; break;
                case EZPDatastore.SystemState_t.Diagnostic_st: m_printerState = PrinterState_t.Diagnostic_st; break;
                case EZPDatastore.SystemState_t.Idle_st: m_printerState = PrinterState_t.Idle_st; break;
                case EZPDatastore.SystemState_t.Standby_st: m_printerState = PrinterState_t.Standby_st; break;
                case EZPDatastore.SystemState_t.JobWaiting_st: m_printerState = PrinterState_t.JobWaiting_st; break;
                case EZPDatastore.SystemState_t.JobRunning_st: m_printerState = PrinterState_t.JobRunning_st; break;
                case EZPDatastore.SystemState_t.JobPaused_st: m_printerState = PrinterState_t.JobPaused_st; break;
                case EZPDatastore.SystemState_t.CalRunning_st: m_printerState = PrinterState_t.CalRunning_st; break;
                case EZPDatastore.SystemState_t.CalPaused_st: m_printerState = PrinterState_t.CalPaused_st; break;
                default:
                case EZPDatastore.SystemState_t.Undefined:
                    m_printerState = PrinterState_t.Unknown_st; break;
            }

            // cover status
            // open, open manually, closed, broken
            switch ((EZPDatastore.CoverState_t)(data.m_coverState))
            {
                case EZPDatastore.CoverState_t.CoverUnknown:
                    break;
                case EZPDatastore.CoverState_t.CoverOpen:
                    break;
                case EZPDatastore.CoverState_t.CoverClose:
                    break;
                case EZPDatastore.CoverState_t.CoverBroken:
                    break;
            }

            // open state
            // unknown, not open, open requested, awaiting open verify, open, open manually, open failed
            switch ((EZPDatastore.CoverOpenState_t)(data.m_coverOpenState))
            {
                default:
                case EZPDatastore.CoverOpenState_t.COS_CoverUnknown:
                    m_coverState = CoverState_t.CoverUnknown;
                    break;
                case EZPDatastore.CoverOpenState_t.COS_CoverIsClosed:
                    m_coverState = CoverState_t.CoverClose;
                    break;
                case EZPDatastore.CoverOpenState_t.COS_CoverOpenRequested:
                    // A requested open and an open waiting for verification both map to
                    // CoverOpening, so GetCoverOpen stays false until the state resolves.
                    m_coverState = CoverState_t.CoverOpening;
                    break;
                case EZPDatastore.CoverOpenState_t.COS_AwaitingOpenVerify:
                    m_coverState = CoverState_t.CoverOpening;
                    break; // This is an intermediate state, the cover shouldn't be displayed as open until the state has resolved to a subsequent open state
                case EZPDatastore.CoverOpenState_t.COS_CoverIsOpen:
                    m_coverState = CoverState_t.CoverOpen;
                    break;
                // A manual open also counts as CoverOpen, so callers of GetCoverOpen do not tell
                // it apart from a commanded open.
                case EZPDatastore.CoverOpenState_t.COS_CoverOpenManually:
                    m_coverState = CoverState_t.CoverOpen;
                    break;
                case EZPDatastore.CoverOpenState_t.COS_CoverOpenFailed:
                    m_coverState = CoverState_t.CoverFailedToOpen;
                    break;
            }

            // Taken as sent, with no range check.
            m_GUIConnectionCount = data.m_guiConnections;

            // This switch has no default case, so a value outside the three listed ones leaves the
            // previous lockout state in place.
            switch (data.m_cmdLockoutState)
            {
                case EZPDatastore.CmdLockoutState_t.CmdLockoutUnknown:
                    m_GUILockoutState = GUILockoutState_t.GUILockoutUnknown;
                    break;
                case EZPDatastore.CmdLockoutState_t.CmdLockoutInactive:
                    m_GUILockoutState = GUILockoutState_t.GUILockoutInactive;
                    break;
                case EZPDatastore.CmdLockoutState_t.CmdLockoutActiveRemoteGUIs:
                    m_GUILockoutState = GUILockoutState_t.GUILockoutActiveRemoteGUIs;
                    break;
            }

            // Values outside the enum fall to default and read as CopyAllIdle.
            switch ((EZPDatastore.OneTouchLogRetrieval_t)(data.m_oneTouchLogRetrieval))
            {
                default:
                case EZPDatastore.OneTouchLogRetrieval_t.CopyAllIdle:
                    m_oneTouchLogRetrieval = OneTouchLogRetrieval_t.CopyAllIdle;
                    break;
                case EZPDatastore.OneTouchLogRetrieval_t.CopyAllInProgress:
                    m_oneTouchLogRetrieval = OneTouchLogRetrieval_t.CopyAllInProgress;
                    break;
                case EZPDatastore.OneTouchLogRetrieval_t.CopyAllSuccess:
                    m_oneTouchLogRetrieval = OneTouchLogRetrieval_t.CopyAllSuccess;
                    break;
                case EZPDatastore.OneTouchLogRetrieval_t.CopyAllFailed:
                    m_oneTouchLogRetrieval = OneTouchLogRetrieval_t.CopyAllFailed;
                    break;
                case EZPDatastore.OneTouchLogRetrieval_t.CopyAllFailedNoCard:
                    m_oneTouchLogRetrieval = OneTouchLogRetrieval_t.CopyAllFailedNoCard;
                    break;
                case EZPDatastore.OneTouchLogRetrieval_t.CopyAllFailedNoSpace:
                    m_oneTouchLogRetrieval = OneTouchLogRetrieval_t.CopyAllFailedNoSpace;
                    break;
            }

            // Only the data counter moves here; the system counter is not bumped by server
            // updates.
            m_dataPacketCount++;
        }


        //////////////////////////////////////////////////////////////////////////
        // Simulation Mode
        public void SetSimMode(bool mode)
        {
            m_simMode = mode;
            // Entering simulation forces both links to Connected, one GUI connection and an
            // inactive lockout, so that checks which depend on a live link pass. Leaving
            // simulation restores none of these values.
            if (m_simMode == true)
            {
                m_SSIctrlCommState = CommState_t.Connected;
                m_networkState = CommState_t.Connected;

                m_GUIConnectionCount = 1;
                m_GUILockoutState = GUILockoutState_t.GUILockoutInactive;
            }
        }

        public void SetCoverState_sim(CoverState_t state)
        {
            // Ignored outside simulation mode; no counter is bumped, so pollers see the change
            // only with the next counter change.
            if (m_simMode)
            {
                m_coverState = state;       
            }
        }

        public void SetSystemState_sim(PrinterState_t state)
        {
            // don't need to be in simMode dependent
            m_printerState = state;
            // Bumps the data counter so pollers pick up the forced state.
            m_dataPacketCount++;
        }

        public void SetGUILockoutStateToggle_sim()
        {
            if(m_simMode)
            {
                // Unknown and Inactive both switch to ActiveRemoteGUIs, and Active switches to
                // Inactive. Starting from Unknown, two calls therefore end at Inactive.
                switch (m_GUILockoutState)
                {
                    case GUILockoutState_t.GUILockoutActiveRemoteGUIs:
                        m_GUILockoutState = GUILockoutState_t.GUILockoutInactive;
                        break;
                    case GUILockoutState_t.GUILockoutUnknown:
                    case GUILockoutState_t.GUILockoutInactive:
                        m_GUILockoutState = GUILockoutState_t.GUILockoutActiveRemoteGUIs;
                        break;
                }
                // The counter is bumped only when the toggle ran, that is in simulation mode.
                m_dataPacketCount++;
            }
        }

        public void RequestSteeringWheel_sim()
        {
            m_requestSteeringWheel++;
        }
        public UInt32 GetRequestSteeringWheel_sim()
        {
            return m_requestSteeringWheel;
        }
        //////////////////////////////////////////////////////////////////////////
    }

    /// <summary>
    /// Table
    /// </summary>
    public class TableDevice
    {
        private string m_deviceName;
        private TableState_t m_tableState;
        private float m_tableCurrentPosition_mils;
        private float m_tableTopOfFoamPosition_mils;        

        private UInt32 m_dataPacketCount = 0;
        private bool m_simMode = false;

        /// <summary>
        /// The state is given by the caller. Both positions start at 0 and the counter at 0 until
        /// SetValuesDataStore runs.
        /// </summary>
        public TableDevice (string deviceName, TableState_t status)
        {
            m_deviceName = deviceName;
            m_tableState = status;
        }

        //////////////////////////////////////////////////////////////////////////
        // accessors

        public bool GetTableInMotion()
        {
            // Only the two moving states count as motion; a faulted or unknown table is reported
            // as not moving.
            return m_tableState == TableState_t.TableMovingUp || m_tableState == TableState_t.TableMovingDown;
        }

        public TableState_t GetTableState()
        {
            return m_tableState;
        }

        public void SetTableState(TableState_t newStatus)
        {
            // Unlike SetValuesDataStore, this does not bump the counter, so pollers do not see the
            // change until the counter moves.
            m_tableState = newStatus;
        }

        public float GetTablePosition_mils()
        {
            return m_tableCurrentPosition_mils;
        }

        public float GetTopOfFoamPosition_mils()
        {
            return m_tableTopOfFoamPosition_mils;
        }

        //////////////////////////////////////////////////////////////////////////
        // acquiring fault (caution) status

        public bool GetTableCautionActive()
        {
            bool caution = false;

            // Only TableUnknown raises a caution; TableFaulted is reported through
            // GetTableFaultActive instead.
            if (m_tableState == TableState_t.TableUnknown)
            {
                caution = true;
            }

            return caution;
        }

        public bool GetTableFaultActive()
        {
            bool fault = false;

            // Only TableFaulted counts as a fault.
            if (m_tableState == TableState_t.TableFaulted)
            {
                fault = true;
            }

            return fault;
        }

        //////////////////////////////////////////////////////////////////////////
        // data checking mechanism

        public void ForceDirtyData()
        {
            m_dataPacketCount++;
        }

        public bool GetDirtyData(ref UInt32 count)
        {
            // Same polling contract as PrinterStatus.GetDirtyData, with a counter of its own, so a
            // caller needs a separate count for each device.
            if (count != m_dataPacketCount)
            {
                count = m_dataPacketCount;
                return true;
            }
            return false;
        }
        //////////////////////////////////////////////////////////////////////////

        public void SetValuesDataStore(EZPDatastore.TableStatus data)
        {
            // Convert to mils
            m_tableCurrentPosition_mils = data.CurrentTablePosition * 1000;
            // In inches, convert to mils
            m_tableTopOfFoamPosition_mils = data.TopOfFoamPosition_inch * 1000;

            // Moving
            switch (data.tableStatus)
            {
                // Any status outside the listed cases becomes TableUnknown, which raises
                // GetTableCautionActive.
                default:
                    m_tableState = TableState_t.TableUnknown;
                    break;
                case EZPDatastore.TableStatus_t.tableAtHome:
                    m_tableState = TableState_t.TableAtHome;
                    break;
                case EZPDatastore.TableStatus_t.tableAtTopOfFoam:
                    m_tableState = TableState_t.TableAtTOF;
                    break;
                case EZPDatastore.TableStatus_t.tableAtTopOfModel:
                    m_tableState = TableState_t.TableAtTOM;
                    break;
                case EZPDatastore.TableStatus_t.tableAtPosition:
                    m_tableState = TableState_t.TableAtPos;
                    break;
                case EZPDatastore.TableStatus_t.tableMovingUp:
                    m_tableState = TableState_t.TableMovingUp;
                    break;
                case EZPDatastore.TableStatus_t.tableMovingDown:
                    m_tableState = TableState_t.TableMovingDown;
                    break;
                case EZPDatastore.TableStatus_t.tableFaulted:
                    m_tableState = TableState_t.TableFaulted;
                    break;
            }

            // Bumped on every update, even if neither the positions nor the state changed.
            m_dataPacketCount++;
        }

        //////////////////////////////////////////////////////////////////////////
        // Simulation Mode
        public void SetSimMode(bool mode)
        {
            m_simMode = mode;
            if (m_simMode == true)
            {
                // Bumps the counter only when simulation is switched on, so pollers refresh once;
                // switching it off changes only the flag.
                m_dataPacketCount++;
            }
        }
        //////////////////////////////////////////////////////////////////////////

        public enum TableState_t
        {
            TableUnknown = 0,
            TableAtHome = 1,
            TableAtTOF = 2,
            TableAtTOM = 3,
            TableAtPos = 4,
            TableMovingUp = 5,
            TableMovingDown = 6,
            TableFaulted = 7
        }
    }
}
