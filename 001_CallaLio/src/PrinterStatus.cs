//===========================================================================
// @file PrinterStatus.cs
//===========================================================================

//---------------------------------------------------------------------------
// Namespace
//---------------------------------------------------------------------------

namespace CallaLio
{	
  /// <summary>
  /// Holds the printer's last-known status in plain fields, filled from datastore snapshots by
  /// SetValuesDataStore or by the _sim setters, and read back through the Get methods. Two change
  /// counters, m_systemPacketCount and m_dataPacketCount, let pollers tell that something changed:
  /// setters bump them, and GetSystemDirtyData and GetDirtyData compare them with a count the
  /// caller keeps between calls.
  /// </summary>
  public class PrinterStatus
  {
    /// <summary>
    /// Stored as 0 or 1 by SetEngineeringMode but read as greater than zero, so any positive value
    /// counts as on.
    /// </summary>
    private int m_engineeringMode = 0;
    /// <summary>
    /// Only stored and returned here; nothing in this class increments it.
    /// </summary>
    private int m_engModeToggleCounter = 0;
    private int m_serviceMode = 0;
    /// <summary>
    /// These stay Unknown_st and CoverUnknown until the first SetValuesDataStore call or sim setter
    /// replaces them.
    /// </summary>
    private PrinterState_t    m_printerState = PrinterState_t.Unknown_st;
    private CoverState_t      m_coverState = CoverState_t.CoverUnknown;

    /// <summary>
    /// Both link states start Unknown; SetSimMode forces both to Connected.
    /// </summary>
    private CommState_t       m_SSIctrlCommState = CommState_t.Unknown;
    private CommState_t       m_networkState = CommState_t.Unknown;
    private int m_GUIConnectionCount = 0;
    private GUILockoutState_t m_GUILockoutState = GUILockoutState_t.GUILockoutUnknown;
    private int m_netTestUseCount = 0;
    private OneTouchLogRetrieval_t m_oneTouchLogRetrieval = OneTouchLogRetrieval_t.CopyAllIdle;

    /// <summary>
    /// Only inequality with the caller's copy matters, so wrapping past uint.MaxValue back to 0
    /// still reads as a change.
    /// </summary>
    private uint m_systemPacketCount = 0;
    private uint m_dataPacketCount = 0;
    private EZPDatastore m_EZPdatastore = new EZPDatastore(false);

    protected static readonly Logger Log = Logger.GetLogger();

    /// <summary>
    /// When true, GetSystemDirtyData reports a change on every call, and SetCoverState_sim and
    /// SetGUILockoutStateToggle_sim take effect.
    /// </summary>
    private bool m_simMode = false;
    /// <summary>
    /// Counts RequestSteeringWheel_sim calls and is never reset in this class.
    /// </summary>
    private uint m_requestSteeringWheel = 0;

    /// <summary>
    /// Used for both the 3ZP link state and the network state.
    /// </summary>
    public enum CommState_t
    {
      Unknown = 0,

      Connecting = 1,
      Connected = 2,
      DisconnectedIdle = 3,
      ConnectFailed = 4,
      Emulation = 5
    }

    public enum NetworkState_t
    {
      NetworkUnknown = 0,

      NetworkStandalone = 1,
      NetworkNoPhysicalConnection = 2,
      NetworkNoIPaddr = 3,
      NetworkActive = 4
    }

    public enum PrinterState_t
    {
      Unknown_st = 0,
  
	    Init_st = 1,
      Diagnostic_st = 2,
	    Idle_st  = 3,
	    Standby_st  = 4,
	    JobWaiting_st = 5,
	    JobRunning_st = 6,
      JobPaused_st = 7,
	    CalRunning_st  = 8,
      CalPaused_st = 9
    }

    public enum CoverState_t
    {
      CoverUnknown = 0,

      CoverOpen = 1,
      CoverClose = 2,
      CoverOpening = 3,
      CoverBypassed = 4,
      CoverFailedToOpen = 5
    }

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
    }

    public PrinterStatus()
    {
    }
    
    #region Non-specialized functions

    public void LogErrorMessage(string logMessage)
    {
      Log.Error(logMessage);
    }

    #endregion

    #region Networking    

    /// <summary>
    /// True only for Connected; Emulation and every other state count as unavailable.
    /// </summary>
    public bool GetNetworkAvailable()
    {
      return (m_networkState == CommState_t.Connected);
    }

    public CommState_t GetNetworkState()
    {
      return (m_networkState);
    }

    /// <summary>
    /// Both counters move only on a real change, so Connecting then Connected bumps each by one,
    /// while setting Connected twice leaves them alone and pollers are not woken.
    /// </summary>
    public void SetNetworkState(CommState_t status)
    {
      if (m_networkState != status)
      {
        m_networkState = status;
        m_dataPacketCount++;
        m_systemPacketCount++;
      }
    }

    public int GetNetTestUseCount()
    {
      return m_netTestUseCount;
    }

    /// <summary>
    /// Increments before returning, so the first call returns 1.
    /// </summary>
    public int IncNetTestUseCount()
    {
      m_netTestUseCount++;
      return m_netTestUseCount;
    }

    #endregion

    #region 3ZP Comm/Control
    
    public bool GetSSIctrlCommConnected()
    {
      return (m_SSIctrlCommState == CommState_t.Connected);
    }

    public CommState_t GetSSIctrlCommState()
    {
      return (m_SSIctrlCommState);
    }

    public void SetSSIctrlCommState(CommState_t state)
    {
      if (m_SSIctrlCommState != state)
      {
        m_SSIctrlCommState = state;
        m_dataPacketCount++;
        m_systemPacketCount++;
      }
    }

    /// <summary>
    /// Only ConnectFailed is a fault, while the caution check below covers every state but
    /// Connected, so a failed link is both fault and caution and Connecting is caution only.
    /// </summary>
    public bool GetSSIctrlCommFaultActive()
    {
      return (m_SSIctrlCommState == CommState_t.ConnectFailed);
    }

    public bool GetSSIctrlCommCautionActive()
    {
      return (m_SSIctrlCommState != CommState_t.Connected);
    }

    /// <summary>
    /// Emulation has no case of its own and falls through to default, giving the unknown-status
    /// text.
    /// </summary>
    public string GetSSIctrlCommText()
    {
      string text = "";

      switch (m_SSIctrlCommState)
      {
        case CommState_t.Unknown:
        default:                            text = "3ZP connection status unknown."; break;
        case CommState_t.Connecting:        text = "3ZP connecting, please wait."; break;
        case CommState_t.Connected:         text = "3ZP connected."; break;
        case CommState_t.DisconnectedIdle:  text = "3ZP disconnected, stand alone mode."; break;
        case CommState_t.ConnectFailed:     text = "3ZP connection failure, unable to connect."; break;
      }

      return text;
    }

    //--------------------------------------------------------------------------------

    public bool GetEngineeringMode()
    {
      return (m_engineeringMode > 0);
    }

    /// <summary>
    /// Service mode follows the same value, so switching engineering mode off also clears service
    /// mode.
    /// </summary>
    public void SetEngineeringMode(bool mode)
    {
      m_engineeringMode = (mode == true) ? 1 : 0;
      SetServiceMode(mode);
    }

    public int GetEngineeringModeTriggerCount()
    {
      return m_engModeToggleCounter;
    }

    public void SetEngineeringModeTriggerCount(int count)
    {
      m_engModeToggleCounter = count;
    }

    public int GetGUIConnectionCount()
    {
      return (m_GUIConnectionCount);
    }

    public GUILockoutState_t GetGUILockoutState()
    {
      return (m_GUILockoutState);
    }

    public void SetGUILockoutState(GUILockoutState_t lockoutState)
    {
      m_GUILockoutState = lockoutState;
    }
    #endregion
    #region Remote commands
    //This function is legacy support for remote commands that are not really used since whether by accident or software design 
    //the status never seems to actually get updated!
    public bool GetRemoteCommandsLockoutActive()
    {
      return (false);
    }
    #endregion

    #region System

    /// <summary>
    /// Either flag makes this true, so service mode still reads on while engineering mode is on,
    /// even after SetServiceMode(false).
    /// </summary>
    public bool GetServiceMode()
    {
      return ((m_serviceMode > 0) | (m_engineeringMode > 0));
    }

    public void SetServiceMode(bool mode)
    {
      m_serviceMode = (mode == true) ? 1 : 0;
    }

    public PrinterState_t GetSystemState()
    {
      return (m_printerState);
    }

    /// <summary>
    /// This and the two busy checks below return false whatever the stored state.
    /// </summary>
    public bool GetUserInteractionRequired()
    {
      return (false);
    }

    public bool GetBusyDoingPrep()
    {
      return (false);
    }

    public bool GetBusyDoingMechPrep()
    {
      return (false);
    }

    public CoverState_t GetCoverState()
    {
      return (m_coverState);
    }

    public bool GetCoverOpen()
    {
      return (m_coverState == CoverState_t.CoverOpen);
    }

    public bool GetCoverOpening()
    {
      return (m_coverState == CoverState_t.CoverOpening);
    }

    /// <summary>
    /// CoverFailedToOpen counts as closed as well as CoverClose; CoverOpening, CoverBypassed and
    /// CoverUnknown count as neither open nor closed.
    /// </summary>
    public bool GetCoverClosed()
    {
      return ((m_coverState == CoverState_t.CoverClose) || (m_coverState == CoverState_t.CoverFailedToOpen));
    }

    public bool GetCoverFailedToOpen()
    {
      return (m_coverState == CoverState_t.CoverFailedToOpen);
    }
    
    public OneTouchLogRetrieval_t GetOneTouchLogRetrievalState()
    {
      return (m_oneTouchLogRetrieval);
    }


    /// <summary>
    /// SetValuesDataStore does not touch the system counter; only this method and the two
    /// link-state setters do.
    /// </summary>
    public void IncSystemDirtyData()
    {
      m_systemPacketCount++;
    }

    /// <summary>
    /// The caller keeps its count between calls: with the caller at 5 and the counter at 7 this
    /// returns true and sets the caller's copy to 7, and the next call returns false until the
    /// counter moves again, except in sim mode.
    /// </summary>
    public bool GetSystemDirtyData(ref uint count)
    {
      // Always return true in sim mode!!!
      if ((count != m_systemPacketCount) || (m_simMode == true))
      {
        count = m_systemPacketCount;
        return (true);
      }

      return (false);
    }

    public void ForceDirtyData()
    {
      m_dataPacketCount++;
    }

    /// <summary>
    /// Same handshake on the data counter, with no sim-mode override.
    /// </summary>
    public bool GetDirtyData(ref uint count)
    {
      if (count != m_dataPacketCount)
      {
        count = m_dataPacketCount;
        return true;
      }

      return false;
    }

    // set old style EZpStatus with updated information from datastore.
    public void SetValuesDataStore(EZPDatastore.ServerStatus data)
    {
      //get system state
      switch ((EZPDatastore.SystemState_t)data.m_systemState)
      {
        // The raw field is cast to the datastore enum, and any value without a case here becomes
        // Unknown_st.
        case EZPDatastore.SystemState_t.Init_st:
          this.m_printerState = PrinterState_t.Init_st;
          break;
        case EZPDatastore.SystemState_t.Diagnostic_st:
          this.m_printerState = PrinterState_t.Diagnostic_st;
          break;
        case EZPDatastore.SystemState_t.Idle_st:
          this.m_printerState = PrinterState_t.Idle_st;
          break;
        case EZPDatastore.SystemState_t.Standby_st:
          this.m_printerState = PrinterState_t.Standby_st;
          break;
        case EZPDatastore.SystemState_t.JobWaiting_st:
          this.m_printerState = PrinterState_t.JobWaiting_st;
          break;
        case EZPDatastore.SystemState_t.JobRunning_st:
          this.m_printerState = PrinterState_t.JobRunning_st;
          break;
        case EZPDatastore.SystemState_t.JobPaused_st:
          this.m_printerState = PrinterState_t.JobPaused_st;
          break;
        case EZPDatastore.SystemState_t.CalRunning_st:
          this.m_printerState = PrinterState_t.CalRunning_st;
          break;
        case EZPDatastore.SystemState_t.CalPaused_st:
          this.m_printerState = PrinterState_t.CalPaused_st;
          break;
        default:
          this.m_printerState = PrinterState_t.Unknown_st;
          break;
      }

      //get detailed cover state
      switch ((EZPDatastore.CoverOpenState_t)data.m_coverOpenState)
      {
        // Requested and awaiting-verify both become CoverOpening, and normal and manual opening
        // both become CoverOpen, so GetCoverState cannot tell those pairs apart.
        case EZPDatastore.CoverOpenState_t.COS_CoverIsClosed:
          m_coverState = CoverState_t.CoverClose;
          break;
        case EZPDatastore.CoverOpenState_t.COS_CoverOpenRequested:
          m_coverState = CoverState_t.CoverOpening;
          break;
        case EZPDatastore.CoverOpenState_t.COS_AwaitingOpenVerify:
          m_coverState = CoverState_t.CoverOpening;
          break;
        case EZPDatastore.CoverOpenState_t.COS_CoverIsOpen:
          m_coverState = CoverState_t.CoverOpen;
          break;
        case EZPDatastore.CoverOpenState_t.COS_CoverOpenManually:
          m_coverState = CoverState_t.CoverOpen;
          break;
        case EZPDatastore.CoverOpenState_t.COS_CoverOpenFailed:
          m_coverState = CoverState_t.CoverFailedToOpen;
          break;
        default:
          m_coverState = CoverState_t.CoverUnknown;
          break;
      }

      // The count passes through sbyte, so under the default unchecked context a source value of
      // 200 would come out as -56.
      this.m_GUIConnectionCount = (sbyte)data.m_guiConnections;

      // This switch has no default, so a value outside the three cases leaves the previous lockout
      // state in place.
      switch (data.m_cmdLockoutState)
      {
        case EZPDatastore.CmdLockoutState_t.CmdLockoutUnknown:
          this.m_GUILockoutState = GUILockoutState_t.GUILockoutUnknown;
          break;
        case EZPDatastore.CmdLockoutState_t.CmdLockoutInactive:
          this.m_GUILockoutState = GUILockoutState_t.GUILockoutInactive;
          break;
        case EZPDatastore.CmdLockoutState_t.CmdLockoutActiveRemoteGUIs:
          this.m_GUILockoutState = GUILockoutState_t.GUILockoutActiveRemoteGUIs;
          break;
      }

      // CopyAllIdle is reached only through default, so any value without a case reads as idle.
      switch ((EZPDatastore.OneTouchLogRetrieval_t)data.m_oneTouchLogRetrieval)
      {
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
        default:
          m_oneTouchLogRetrieval = OneTouchLogRetrieval_t.CopyAllIdle;
          break;
      }

      // Bumped once per snapshot even if every mapped value is unchanged, so pollers see a change
      // after each update.
      m_dataPacketCount++;
    }

    #endregion

    #region Sim Mode
    /// <summary>
    /// Enabling forces both links to Connected, one GUI and lockout inactive; disabling restores
    /// none of these, and neither call bumps a counter.
    /// </summary>
    public void SetSimMode(bool mode)
    {
      m_simMode = mode;

      if (m_simMode == true)
      {
        m_SSIctrlCommState = CommState_t.Connected;
        m_networkState = CommState_t.Connected;
        m_GUIConnectionCount = 1;
        m_GUILockoutState = GUILockoutState_t.GUILockoutInactive;
      }
    }

    /// <summary>
    /// Ignored unless sim mode is on, and it bumps no counter, so pollers only see the new cover
    /// state after some other change.
    /// </summary>
    public void SetCoverState_sim(CoverState_t state)
    {
      if (m_simMode == true)
      {
        m_coverState = state;
      }
    }

    /// <summary>
    /// Applies whether or not sim mode is on, and it bumps the data counter.
    /// </summary>
    public void SetSystemState_sim(PrinterState_t state)
    {
      m_printerState = state;
      m_dataPacketCount++;
    }

    /// <summary>
    /// Unknown and Inactive both go to ActiveRemoteGUIs, so two toggles starting from Unknown end
    /// at Inactive; the counter moves only when sim mode is on.
    /// </summary>
    public void SetGUILockoutStateToggle_sim()
    {
      if (m_simMode == true)
      {
        switch (m_GUILockoutState)
        {
          case GUILockoutState_t.GUILockoutActiveRemoteGUIs:
            this.m_GUILockoutState = GUILockoutState_t.GUILockoutInactive;
            break;

          case GUILockoutState_t.GUILockoutUnknown:
          case GUILockoutState_t.GUILockoutInactive:
            this.m_GUILockoutState = GUILockoutState_t.GUILockoutActiveRemoteGUIs;
            break;
        }
        m_dataPacketCount++;
      }
    }

    public void RequestSteeringWheel_sim()
    {
      m_requestSteeringWheel++;
    }

    public uint GetRequestSteeringWheel_sim()
    {
      return m_requestSteeringWheel;
    }
    #endregion

  } // end class PrinterStatus
} // end namespace CallaLio
