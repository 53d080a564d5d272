using System;
using System.Windows.Forms;
using System.Drawing;

namespace CallaLio {
  /// <summary>
  /// Provides access to the collection of device objects and a free standing print
  /// /// order object being used by the GUI application to display printer prepress
  /// /// and printer status and controls. Also provides conversion methods between
  /// /// enum type identifiers and their corresponding strings and the strings to
  /// /// displayable words,
  /// </summary>
  public class EZPstatus {
    /// <summary>
    /// Static, so all instances share one logger; in this class it records unknown data subtypes in
    /// ProcessRemoteData and failed owner assignments in ProcessBarcodeScanResult, and the
    /// constructor also passes it to JobModel.
    /// </summary>
    protected static readonly Logger Log = Logger.GetLogger();

    private const short dataNA = 0;

    // object member access methods
    //////////////////////////////////////////////////////////////////////
    #region Module Access methods

    /// <summary>
    /// read-only access, do not write to Object
    /// </summary>
    public MachineSpecs GetMachineSpecs() {
      // Each of these getters returns the single instance built in the constructor, so every
      // caller shares the live object that ProcessRemoteData and the simulation helpers keep
      // updating; nothing is copied.
      return m_machineSpecs;
    }

    // return the PrinterStatus object
    public PrinterStatus GetPrinterStatus() {
      return m_printerStatus;
    }

    // return the CameraDevice object
    public CameraDevice GetCameraDevice() {
      return m_cameraDevice;
    }

    // return the CableCollection object
    public CableCollection GetCableCollection() {
      return m_cableCollection;
    }

    // return the CarriageDevice object
    public CarriageDevice GetCarriageDevice() {
      return m_carriageDevice;
    }

    // return the JetDevices object
    public JetDevices GetJetDevices() {
      return m_jetDevices;
    }

    // return the JobModel object
    public JobModel GetJobModel() {
      return m_jobModel;
    }

    // return the LEDDevices object
    public LEDDevices GetLEDDevices() {
      return m_LEDDevices;
    }

    // return the MDSDevice object
    public MDSDevice GetMDSDevice() {
      return m_MDSDevice;
    }

    // return the PaperDevice object
    public PaperDevice GetPaperDevice() {
      return m_paperDevice;
    }

    // return the PlateDevice object
    public PlateDevice GetPlateDevice() {
      return m_plateDevice;
    }

    // return the TableDevice object
    public TableDevice GetTableDevice() {
      return m_tableDevice;
    }

    // return the TankDevices object
    public TankDevices GetTankDevices() {
      return m_tankDevices;
    }

    // return the ThermalDevices object
    public ThermalDevices GetThermalDevices() {
      return m_thermalDevices;
    }

    // return the CutterVacuumDevices object
    public CutterVacuumDevices GetCutterVacuumDevices() {
      return m_cutterVacuumDevices;
    }

    // return the RemoteIO object
    public RemoteIO GetRemoteIO() {
      // m_RemoteIO is also a public field, so this getter and direct field access reach the same
      // link object created by the field initializer.
      return m_RemoteIO;
    }

    // return the modal Form object if any is currently being waiting on by the
    // current active-task form
    public Form GetActiveSystemModeForm() {
      // Returns whatever TransferPopupFormOwnership last stored, or null before its first call;
      // ProcessBarcodeScanResult uses the same field as the owner of a newly created barcode entry
      // form.
      return m_activeSystemModeForm;
    }
    #endregion

    /// <summary>
    /// xferr the child message form from one parent to another
    /// </summary>
    /// <param name="whichForm"></param>
    /// <param name="newOwner"></param>
    private void DoFormOwnershipTransfer(Form whichForm, Form newOwner) {
      // Null and disposed forms are skipped, so only live forms are re-parented, raised and
      // focused.
      if (whichForm != null && !whichForm.IsDisposed) {
        // In Windows Forms an owned form stays in front of its owner and is minimized or closed
        // along with it, so this moves the popup's stacking and lifetime to the new owner.
        whichForm.Owner = newOwner;
        whichForm.BringToFront();
        whichForm.Focus();
      }
    }

    /// <summary>
    /// Transfer any owned Popup message forms to the new current top 
    /// /// selectable system-mode-entering information form
    /// </summary>
    public void TransferPopupFormOwnership(Form newOwner) {
      // Stored before the transfers so that forms created later, such as the barcode entry form in
      // ProcessBarcodeScanResult, attach to the same owner. Each following check moves a popup
      // only when it is non-null and its OwnedBySystemStateForm flag is true; popups with the flag
      // false keep their current owner.
      m_activeSystemModeForm = newOwner;

      if (m_aboutSystem_Form != null && m_aboutSystem_Form.OwnedBySystemStateForm) {
        DoFormOwnershipTransfer(m_aboutSystem_Form, newOwner);
      }
      if (m_readyStatus_Form != null && m_readyStatus_Form.OwnedBySystemStateForm) {
        DoFormOwnershipTransfer(m_readyStatus_Form, newOwner);
      }
      if (m_NeedBarcode_Form != null && m_NeedBarcode_Form.OwnedBySystemStateForm) {
        DoFormOwnershipTransfer(m_NeedBarcode_Form, newOwner);
      }
      if (m_BarcodeEntry_Form != null && m_BarcodeEntry_Form.OwnedBySystemStateForm) {
        DoFormOwnershipTransfer(m_BarcodeEntry_Form, newOwner);
      }
      if (m_cableInfo_Form != null && m_cableInfo_Form.OwnedBySystemStateForm) {
        DoFormOwnershipTransfer(m_cableInfo_Form, newOwner);
      }
      if (m_cameraInfo_Form != null && m_cameraInfo_Form.OwnedBySystemStateForm) {
        DoFormOwnershipTransfer(m_cameraInfo_Form, newOwner);
      }
      if (m_cameraMaint_Form != null && m_cameraMaint_Form.OwnedBySystemStateForm) {
        DoFormOwnershipTransfer(m_cameraMaint_Form, newOwner);
      }
      if (m_commConnectInfo_Form != null && m_commConnectInfo_Form.OwnedBySystemStateForm) {
        DoFormOwnershipTransfer(m_commConnectInfo_Form, newOwner);
      }
      if (m_functionalTest_Form != null && m_functionalTest_Form.OwnedBySystemStateForm) {
        DoFormOwnershipTransfer(m_functionalTest_Form, newOwner);
      }
      if (m_jobCutback_Form != null && m_jobCutback_Form.OwnedBySystemStateForm) {
        DoFormOwnershipTransfer(m_jobCutback_Form, newOwner);
      }
      if (m_jobInfo_Form != null && m_jobInfo_Form.OwnedBySystemStateForm) {
        DoFormOwnershipTransfer(m_jobInfo_Form, newOwner);
      }
      if (m_jobStatus_Form != null && m_jobStatus_Form.OwnedBySystemStateForm) {
        DoFormOwnershipTransfer(m_jobStatus_Form, newOwner);
      }
      if (m_MDSInfo_Form != null && m_MDSInfo_Form.OwnedBySystemStateForm) {
        DoFormOwnershipTransfer(m_MDSInfo_Form, newOwner);
      }
      if (m_MDScalibration_Form != null && m_MDScalibration_Form.OwnedBySystemStateForm) {
        DoFormOwnershipTransfer(m_MDScalibration_Form, newOwner);
      }
      if (m_paperInfo_Form != null && m_paperInfo_Form.OwnedBySystemStateForm) {
        DoFormOwnershipTransfer(m_paperInfo_Form, newOwner);
      }
      if (m_plateInfo_Form != null && m_plateInfo_Form.OwnedBySystemStateForm) {
        DoFormOwnershipTransfer(m_plateInfo_Form, newOwner);
      }
      if (m_printheadInfo_Form != null && m_printheadInfo_Form.OwnedBySystemStateForm) {
        DoFormOwnershipTransfer(m_printheadInfo_Form, newOwner);
      }
      if (m_printheadMaint_Form != null && m_printheadMaint_Form.OwnedBySystemStateForm) {
        DoFormOwnershipTransfer(m_printheadMaint_Form, newOwner);
      }
      if (m_printheadCalibration_Form != null && m_printheadCalibration_Form.OwnedBySystemStateForm) {
        DoFormOwnershipTransfer(m_printheadCalibration_Form, newOwner);
      }
      if (m_printheadVerification_Form != null && m_printheadVerification_Form.OwnedBySystemStateForm) {
        DoFormOwnershipTransfer(m_printheadVerification_Form, newOwner);
      }
      if (m_printheadReplace_Form != null && m_printheadReplace_Form.OwnedBySystemStateForm) {
        DoFormOwnershipTransfer(m_printheadReplace_Form, newOwner);
      }
      if (m_tableInfo_Form != null && m_tableInfo_Form.OwnedBySystemStateForm) {
        DoFormOwnershipTransfer(m_tableInfo_Form, newOwner);
      }
      if (m_tableMaint_Form != null && m_tableMaint_Form.OwnedBySystemStateForm) {
        DoFormOwnershipTransfer(m_tableMaint_Form, newOwner);
      }
      if (m_tankInfo_Form != null && m_tankInfo_Form.OwnedBySystemStateForm) {
        DoFormOwnershipTransfer(m_tankInfo_Form, newOwner);
      }
      if (m_tankMaintenance_Form != null && m_tankMaintenance_Form.OwnedBySystemStateForm) {
        DoFormOwnershipTransfer(m_tankMaintenance_Form, newOwner);
      }
      if (m_thermalInfo_Form != null && m_thermalInfo_Form.OwnedBySystemStateForm) {
        DoFormOwnershipTransfer(m_thermalInfo_Form, newOwner);
      }
      if (m_thermalProperties_Form != null && m_thermalProperties_Form.OwnedBySystemStateForm) {
        DoFormOwnershipTransfer(m_thermalProperties_Form, newOwner);
      }
      if (m_vacuumInfo_Form != null && m_vacuumInfo_Form.OwnedBySystemStateForm) {
        DoFormOwnershipTransfer(m_vacuumInfo_Form, newOwner);
      }
      // After all ownership moves, the visible tank, thermal and printhead forms are raised again
      // in this fixed order, so when several are visible the printhead verification form, raised
      // last, ends in front and holds focus. Each raise sits in its own try block so a failure on
      // one form does not stop the rest; the caught exception is only kept in m_debugException.
      try {
        if ((m_tankInfo_Form != null) && m_tankInfo_Form.Visible) {
          m_tankInfo_Form.BringToFront();
          m_tankInfo_Form.Focus();
        }
      } catch (System.Exception E) {
        m_debugException = E;
      }
      try {
        if ((m_tankMaintenance_Form != null) && m_tankMaintenance_Form.Visible) {
          m_tankMaintenance_Form.BringToFront();
          m_tankMaintenance_Form.Focus();
        }
      } catch (System.Exception E) {
        m_debugException = E;
      }
      try {
        if ((m_thermalInfo_Form != null) && m_thermalInfo_Form.Visible) {
          m_thermalInfo_Form.BringToFront();
          m_thermalInfo_Form.Focus();
        }
      } catch (System.Exception E) {
        m_debugException = E;
      }
      try {
        if ((m_thermalProperties_Form != null) && m_thermalProperties_Form.Visible) {
          m_thermalProperties_Form.BringToFront();
          m_thermalProperties_Form.Focus();
        }
      } catch (System.Exception E) {
        m_debugException = E;
      }
      try {
        if ((m_printheadInfo_Form != null) && m_printheadInfo_Form.Visible) {
          m_printheadInfo_Form.BringToFront();
          m_printheadInfo_Form.Focus();
        }
      } catch (System.Exception E) {
        m_debugException = E;
      }
      try {
        if ((m_printheadMaint_Form != null) && m_printheadMaint_Form.Visible) {
          m_printheadMaint_Form.BringToFront();
          m_printheadMaint_Form.Focus();
        }
      } catch (System.Exception E) {
        m_debugException = E;
      }
      try {
        if ((m_printheadCalibration_Form != null) && m_printheadCalibration_Form.Visible) {
          m_printheadCalibration_Form.BringToFront();
          m_printheadCalibration_Form.Focus();
        }
      } catch (System.Exception E) {
        m_debugException = E;
      }
      try {
        if ((m_printheadVerification_Form != null) && m_printheadVerification_Form.Visible) {
          m_printheadVerification_Form.BringToFront();
          m_printheadVerification_Form.Focus();
        }
      } catch (System.Exception E) {
        m_debugException = E;
      }
    }

    // stop the remote io
    public void Close() {
      // Stops the RemoteIO link created by the field initializer; this is the only teardown step
      // the class itself performs.
      m_RemoteIO.Stop();
    }

    // GUI quit requested?
    private bool m_quitGUI = false;
    /// <summary>
    /// Nothing in this class acts on the flag; it only carries a quit request between callers of
    /// SetQuitGUI and GetQuitGUI.
    /// </summary>
    public bool GetQuitGUI() {
      return m_quitGUI;
    }
    public void SetQuitGUI(bool quit) {
      m_quitGUI = quit;
    }

    public DateTime GetGUIBuildDate() {
      // The GUI build date is read from the RemoteIO object rather than computed here.
      return m_RemoteIO.BuildDate;
    }

    /// <summary>
    /// Fixed at 480 by 274 pixels with no setter, so every caller gets the same size; only the
    /// location below can change.
    /// </summary>
    private Size m_primaryScreenSize = new Size(480, 274);
    public Size GetPrimaryScreenSize() {
      return m_primaryScreenSize;
    }

    /// <summary>
    /// Holds the default Point of (0,0) until SetPrimaryScreenLocation is called.
    /// </summary>
    private Point m_primaryScreenLocation;
    public Point GetPrimaryScreenLocation() {
      return m_primaryScreenLocation;
    }
    public void SetPrimaryScreenLocation(Point pt) {
      m_primaryScreenLocation = pt;
    }

    public string FutureDateTimeStr(DateTime timeStampIn) {
      // Builds a short 12-hour label: when the time falls on today's day of month it shows hour
      // and minutes, otherwise the weekday name and the hour only, then am or pm. For 14:05 today,
      // Hour 14 is at least 12, so pm is chosen and the copy becomes 2:05, giving " 2:05 pm"; for
      // 09:00 on another day it gives the weekday, two spaces and "9 am". Only the day-of-month
      // number is compared, not the month or year.
      DateTime cvtTime = timeStampIn;
      string outStr;

      bool ampmFlag = true;
      // Subtracting 12 hours from an hour of 12 to 23 stays on the same calendar day, so the Day
      // test below still looks at the input's date.
      if (cvtTime.Hour >= 12) {
        ampmFlag = false;
        cvtTime = cvtTime.AddHours(-12);
      }
      // Hour 0 occurs for midnight, still am, and for noon after the shift above; both are shown
      // as 12, so 00:30 today gives " 12:30 am" and 12:15 gives " 12:15 pm".
      string hourStr = (cvtTime.Hour != 0) ? cvtTime.Hour.ToString() : "12";

      if (cvtTime.Day == DateTime.Now.Day) {
        outStr = " "
                 + hourStr + ":"
                 + cvtTime.Minute.ToString("00");
      } else {
        // Minutes are dropped in this branch, and two spaces separate the weekday name from the
        // hour.
        outStr = cvtTime.DayOfWeek.ToString() + "  "
                 + hourStr;
      }

      outStr += (ampmFlag == true) ? " am" : " pm";

      return outStr;
    }


    // flag for remote data in normal remote mode, or in a simpler display mode
    private bool m_dictateMode = true;
    /// <summary>
    /// Starts true and in this class is only ever cleared, by SetSimulationMode(true), and never
    /// set back. While true, most GetSystem* rules return the enables and flags reported by the
    /// remote side; when false they compute local rules from the device objects.
    /// </summary>
    public bool GetDictateMode() {
      return m_dictateMode;
    }

    // flag for showing icon button names in normal remote mode
    private bool m_showIconNames = true;
    /// <summary>
    /// Always true here, since the class has no setter for it.
    /// </summary>
    public bool GetShowIconNames() {
      return m_showIconNames;
    }

    // flag for simulation mode
    private bool m_simulationMode = false;
    /// <summary>
    /// Tested at the top of most Cmd* methods to choose between sending through m_RemoteIO and
    /// running the local simulation.
    /// </summary>
    public bool GetSimulationMode() {
      return m_simulationMode;
    }
    public void SetSimulationMode(bool mode) {
      m_simulationMode = mode;

      // Entering simulation turns dictate mode off so the GetSystem* methods switch to their local
      // rules; leaving simulation does not turn dictate mode back on.
      if (m_simulationMode) {
        m_dictateMode = false;
      }

      // The mode is pushed to every device object the constructor creates except m_commandEnables,
      // so all of them must exist first, which the constructor ensures before any caller can reach
      // this method.
      m_machineSpecs.SetSimMode(mode);
      m_printerStatus.SetSimMode(mode);
      m_cableCollection.SetSimMode(mode);
      m_cameraDevice.SetSimMode(mode);
      m_carriageDevice.SetSimMode(mode);
      m_jetDevices.SetSimMode(mode);
      m_jobModel.SetSimMode(mode);
      m_LEDDevices.SetSimMode(mode);
      m_MDSDevice.SetSimMode(mode);
      m_paperDevice.SetSimMode(mode);
      m_plateDevice.SetSimMode(mode);
      m_tableDevice.SetSimMode(mode);
      m_tankDevices.SetSimMode(mode);
      m_thermalDevices.SetSimMode(mode);
      m_cutterVacuumDevices.SetSimMode(mode);
    }

    // internal use
    protected bool CheckSimMode() {
      // Guard called by every simulation entry point that checks the mode: it throws a plain
      // Exception with the NotInSimMode text when simulation is off, and its true result carries
      // no further meaning.
      if (!m_simulationMode) {
        throw new Exception(NotInSimMode);
      }
      return true;
    }

    private const string NotInSimMode = "Simulation call, but not in simulation mode.";

    // simulation init
    public void SimulationInit_sim() {
      // Must follow SetSimulationMode(true) or CheckSimMode throws. It seeds the six thermal zones
      // with fixed values, clears the simulated communication fault on each, and sets the cover
      // closed so local rules that need a closed cover can pass.
      CheckSimMode();

      m_thermalDevices.BuildJet.SetValues(120, 120, 120, 0, 2, -1,
        130, 15, false, false, 0, 0);
      m_thermalDevices.BuildLine.SetValues(130, 130, 130, 0, 2, -1,
        130, 15, false, false, 0, 0);
      m_thermalDevices.SupportJet.SetValues(115, 115, 115, 0, 2, -1,
        130, 15, false, false, 0, 0);
      m_thermalDevices.SupportLine.SetValues(110, 110, 110, 0, 2, -1,
        130, 15, false, false, 0, 0);
      m_thermalDevices.MaterialTanks.SetValues(120, 120, 120, 0, 2, -1,
        130, 15, false, false, 0, 0);
      m_thermalDevices.Chamber.SetValues(27, 27, 27, 0, 9, -9,
        40, 15, false, false, 0, 0);

      m_thermalDevices.SetCommFault_sim(m_thermalDevices.BuildJet, false);
      m_thermalDevices.SetCommFault_sim(m_thermalDevices.BuildLine, false);
      m_thermalDevices.SetCommFault_sim(m_thermalDevices.SupportJet, false);
      m_thermalDevices.SetCommFault_sim(m_thermalDevices.SupportLine, false);
      m_thermalDevices.SetCommFault_sim(m_thermalDevices.MaterialTanks, false);
      m_thermalDevices.SetCommFault_sim(m_thermalDevices.Chamber, false);

      m_printerStatus.SetCoverState_sim(PrinterStatus.CoverState_t.CoverClose);

    }

    // printer status text data
    private string m_printerStatusText_sim;

    /// <summary>
    /// Both the getter and the setter throw outside simulation; other *_sim methods also write
    /// m_printerStatusText_sim directly when a cover opens, a table move ends or a job is cleared.
    /// </summary>
    public string GetPrinterStatusText_sim() {
      CheckSimMode();

      return m_printerStatusText_sim;
    }

    public void SetPrinterStatusText_sim(string statusStr) {
      CheckSimMode();

      m_printerStatusText_sim = statusStr;
    }

    // coverState
    private PrinterStatus.CoverState_t m_coverRequest_sim = PrinterStatus.CoverState_t.CoverUnknown;

    public bool ExecuteCoverRequest_sim() {
      CheckSimMode();

      // A pending request, set by RequestCoverOpen_sim or RequestCoverClose_sim, is applied only
      // while the table is still; otherwise it stays pending and false is returned so a later poll
      // can retry. Once applied it is reset to CoverUnknown, so each request takes effect exactly
      // once.
      bool hadRequest = false;
      if ((m_coverRequest_sim != PrinterStatus.CoverState_t.CoverUnknown)
          && !m_tableDevice.GetTableInMotion()) {
        // this will make the cable connect-disconnect state in sync with the cover state
        m_printerStatus.SetCoverState_sim(m_coverRequest_sim);

        // and don't do again
        m_coverRequest_sim = PrinterStatus.CoverState_t.CoverUnknown;

        hadRequest = true;

        // Only an opened cover writes status text; a close leaves the previous text in place.
        if (m_printerStatus.GetCoverOpen()) {
          m_printerStatusText_sim = "Cover opened";
        }
      }

      return hadRequest;
    }

    // USB drive state
    private bool m_USBdriveActive_sim;
    /// <summary>
    /// Both USB flags are cleared together by CmdJobClear in simulation.
    /// </summary>
    private bool m_USBdriveInserted_sim;

    public bool GetUSBdriveInserted_sim() {
      return m_USBdriveInserted_sim;
    }

    public void SetUSBdriveInserted_sim(bool inserted) {
      // This setter does not call CheckSimMode; outside simulation it silently ignores the call. A
      // change while the simulated printer is in Standby also wakes it to Idle through
      // ChangeSystemStates_sim.
      if (m_simulationMode) {
        m_USBdriveInserted_sim = inserted;
        if (GetPrinterStatus().GetSystemState() == PrinterStatus.PrinterState_t.Standby_st) {
          ChangeSystemStates_sim(PrinterStatus.PrinterState_t.Idle_st);
        }
      }
    }

    public bool GetUSBdriveActive_sim() {
      return m_USBdriveActive_sim;
    }

    public void SetUSBdriveActive_sim(bool active) {
      // No mode test here, so the flag can be written in either mode.
      m_USBdriveActive_sim = active;
    }

    // system state
    private PrinterStatus.PrinterState_t m_systemStateDelayed_sim = PrinterStatus.PrinterState_t.Unknown_st;
    /// <summary>
    /// m_systemStateDelayed_sim holds a state change requested while the table was moving, with
    /// Unknown_st meaning nothing is waiting; SimulateTableMotionIncrement applies it when the move
    /// ends. m_systemStateLast_sim records the state that each applied change replaced.
    /// </summary>
    private PrinterStatus.PrinterState_t m_systemStateLast_sim = PrinterStatus.PrinterState_t.Unknown_st;

    public void ChangeSystemStates_sim(PrinterStatus.PrinterState_t newState) {
      CheckSimMode();

      // no change while the table is moving
      if (m_tableDevice.GetTableInMotion()) {
        // A second request during the same move overwrites the first, so only the last delayed
        // state is applied on arrival.
        m_systemStateDelayed_sim = newState;
      } else {
        // The previous state is saved before the change, and any delayed request is dropped
        // because this direct change supersedes it.
        m_systemStateLast_sim = m_printerStatus.GetSystemState();
        m_printerStatus.SetSystemState_sim(newState);

        m_systemStateDelayed_sim = PrinterStatus.PrinterState_t.Unknown_st;
        // Entering Idle with the cover closed also starts a table move: home when no plate is
        // present, otherwise top of foam. For a missing plate with the table at TOF, the status
        // reads "Homing table, please wait..." and the move takes 35 calls of
        // SimulateTableMotionIncrement.
        if (m_printerStatus.GetCoverClosed() && (GetPrinterStatus().GetSystemState() == PrinterStatus.PrinterState_t.Idle_st)) {
          if (m_plateDevice.GetPlateState() == PlateDevice.PlateState_t.PlateMissing) {
            MoveTableHome_sim();
          } else {
            MoveTableTopOfFoam_sim();
          }
        }
      }
    }


    // job state
    public void ChangeJobState_sim(JobModel.JobModelState_t newJobState) {
      CheckSimMode();

      // The old state is read before any change so that entering and leaving JobRunning can be
      // told apart. A repeated JobRunning request does not restart the job, since both running
      // branches need a real transition.
      JobModel.JobModelState_t oldState = m_jobModel.GetJobState();

      // special null print order
      if (newJobState == JobModel.JobModelState_t.JobNone) {
        m_jobModel.SetJobName_sim("");
      }
      else if ((newJobState == JobModel.JobModelState_t.JobRunning) && (oldState != JobModel.JobModelState_t.JobRunning)) {
        // A fresh entry into JobRunning starts the simulated job with the value 30 passed to
        // InitiateJobStart_sim and marks the plate in use, which CmdJobFinish later requires.
        m_jobModel.InitiateJobStart_sim(30);
        m_plateDevice.SetPlateState_sim(PlateDevice.PlateState_t.PlateInUse);
      }
      else if ((newJobState != JobModel.JobModelState_t.JobRunning) && (oldState == JobModel.JobModelState_t.JobRunning)) {
        m_jobModel.UpdateJobProgress_sim(0);
      }

      // state
      m_jobModel.SetJobState_sim(newJobState);
    }


    // MDScal state
    public void SimulateMDScalibration() {
      // Each call counts m_MDScalTime_Sec_sim down by one and advances the calibration step on the
      // call that reaches zero; with the counter already zero nothing happens. CmdMDScalStart and
      // CmdMDScalProceed set 30, so the 30th following call moves to the next step.
      CheckSimMode();

      // see if any decrement in progress
      if (m_MDScalTime_Sec_sim > 0) {
        --m_MDScalTime_Sec_sim;
        if (m_MDScalTime_Sec_sim == 0) {
          SetMDSSequenceStepNext_sim();
        }
      }
    }

    // MDScal state ops
    private int m_MDScalTime_Sec_sim = 0;
    public void SetMDSSequenceStepNext_sim() {
      CheckSimMode();

      // Steps advance in the declaration order of MDScalSequence_t; a step already at
      // CalCompleteSuccess or beyond stays where it is, so repeated calls cannot run past the end.
      MDSDevice.MDScalSequence_t nextStep = m_MDSDevice.GetMDScalSequenceStep();

      if (nextStep < MDSDevice.MDScalSequence_t.CalCompleteSuccess) {
        ++nextStep;
      }

      // Reaching either chip-weight wait step queues a cover-open request, which
      // ExecuteCoverRequest_sim applies later rather than here.
      if ((nextStep == MDSDevice.MDScalSequence_t.WaitingUserChipWeightSetup)
          || (nextStep == MDSDevice.MDScalSequence_t.WaitingUserChipWeightEntry)) {
        RequestCoverOpen_sim();
      }

      // update
      m_MDSDevice.SetMDScalSequenceStep_sim(nextStep);
    }
    public void SetMDSSequenceStepStop_sim() {
      CheckSimMode();

      // abort
      m_MDSDevice.SetMDScalSequenceStep_sim(MDSDevice.MDScalSequence_t.CalInit);

      // stop timer if any
      m_MDScalTime_Sec_sim = 0;
    }
    public void SetMDSSequenceStepTerminate_sim() {
      CheckSimMode();

      // abort
      m_MDSDevice.SetMDScalSequenceStep_sim(MDSDevice.MDScalSequence_t.CalInit);

      // special state change, to none
      m_MDSDevice.SetMDSState_sim(MDSDevice.MDSState_t.MDSDeviceCalibrationFailed);

      // stop timer if any
      m_MDScalTime_Sec_sim = 0;
    }


    // table state ops
    public void MoveTableHome_sim() {
      CheckSimMode();

      // Already home, or already moving up, counts as handled and starts nothing; every other
      // state, including moving down, is retargeted home.
      switch (m_tableDevice.GetTableState()) {
      case TableDevice.TableState_t.TableAtHome:
      case TableDevice.TableState_t.TableMovingUp:
        break;
      default:
        SetPrinterStatusText_sim("Homing table, please wait...");
        SetNewTablePosition_sim(TableDevice.TableState_t.TableAtHome);
        break;
      }
    }

    public void MoveTableTopOfFoam_sim() {
      CheckSimMode();

      TableDevice.TableState_t tableState = m_tableDevice.GetTableState();

      // Skipped when already at top of foam or while any move runs, so a request made during
      // motion is dropped rather than queued.
      if ((tableState != TableDevice.TableState_t.TableAtTOF)
        && !m_tableDevice.GetTableInMotion()) {
        SetPrinterStatusText_sim("Positioning table to top of foam, please wait...");
        SetNewTablePosition_sim(TableDevice.TableState_t.TableAtTOF);
      }
    }

    public void MoveTableTopOfModel_sim() {
      CheckSimMode();

      TableDevice.TableState_t tableState = m_tableDevice.GetTableState();

      // Same rule as top of foam: ignored when already at top of model or while the table moves.
      if ((tableState != TableDevice.TableState_t.TableAtTOM)
        && !m_tableDevice.GetTableInMotion()) {
        SetPrinterStatusText_sim("Positioning table to top of model, please wait...");
        SetNewTablePosition_sim(TableDevice.TableState_t.TableAtTOM);
      }
    }

    private void SetNewTablePosition_sim(TableDevice.TableState_t newPos) {
      CheckSimMode();

      TableDevice.TableState_t oldState = m_tableDevice.GetTableState();

      // Only the three named stops are accepted targets, and a target equal to the current state
      // is ignored.
      if (newPos != oldState) {
        if ((newPos == TableDevice.TableState_t.TableAtHome)
            || (newPos == TableDevice.TableState_t.TableAtTOF)
            || (newPos == TableDevice.TableState_t.TableAtTOM)) {

          // determine direction
          bool dirUp = true;
          // Direction and length, counted in SimulateTableMotionIncrement calls: Home to TOF down
          // 35, Home to TOM down 40, TOF to Home up 35, TOF to TOM down 40, TOM to TOF up 35, TOM
          // to Home up 40, from TableAtPos up 24 to TOF or 30 otherwise, and from TableUnknown
          // down 30.
          switch (oldState) {
          case TableDevice.TableState_t.TableAtHome:
            if (newPos == TableDevice.TableState_t.TableAtTOF) {
              dirUp = false;
              m_tableMoveTime_Sec_sim = 35;
            } else // TOM
            {
              dirUp = false;
              m_tableMoveTime_Sec_sim = 40;
            }
            break;
          case TableDevice.TableState_t.TableAtTOF:
            if (newPos == TableDevice.TableState_t.TableAtHome) {
              dirUp = true;
              m_tableMoveTime_Sec_sim = 35;
            } else // TOM
            {
              dirUp = false;
              m_tableMoveTime_Sec_sim = 40;
            }
            break;
          case TableDevice.TableState_t.TableAtTOM:
            if (newPos == TableDevice.TableState_t.TableAtTOF) {
              dirUp = true;
              m_tableMoveTime_Sec_sim = 35;
            } else // Home
            {
              dirUp = true;
              m_tableMoveTime_Sec_sim = 40;
            }
            break;
          // When the table is already moving only the direction changes; the remaining countdown
          // is kept. Example: moving down toward TOM with 10 counts left, then retargeted home,
          // becomes moving up with target Home and arrives after those same 10 counts.
          case TableDevice.TableState_t.TableMovingUp:
            if (newPos == TableDevice.TableState_t.TableAtTOM) {
              dirUp = false;
            }
            break;
          case TableDevice.TableState_t.TableMovingDown:
            if ((newPos == TableDevice.TableState_t.TableAtHome)
                || (newPos == TableDevice.TableState_t.TableAtTOF)) {
              dirUp = true;
            }
            break;
          case TableDevice.TableState_t.TableAtPos:
            if (newPos == TableDevice.TableState_t.TableAtTOF) {
              dirUp = true;
              m_tableMoveTime_Sec_sim = 24;
            } else // Home
            {
              dirUp = true;
              m_tableMoveTime_Sec_sim = 30;
            }
            break;
          case TableDevice.TableState_t.TableUnknown:
            dirUp = false;
            m_tableMoveTime_Sec_sim = 30;
            break;
          // Any other state gets 20 counts and keeps the default upward direction.
          default:
            m_tableMoveTime_Sec_sim = 20;
            break;
          }
          // Until the countdown ends the table reports only a moving state; the target is kept in
          // m_tableTargetPosition_sim and written when the move completes.
          m_tableDevice.SetTableState((dirUp == true)
                                      ? TableDevice.TableState_t.TableMovingUp : TableDevice.TableState_t.TableMovingDown);
          m_tableTargetPosition_sim = newPos;
        }
      }
    }

    /// <summary>
    /// Remaining counts of the current simulated move; zero means no move is being timed.
    /// </summary>
    private int m_tableMoveTime_Sec_sim = 0;
    /// <summary>
    /// Written into the table state when the countdown reaches zero.
    /// </summary>
    private TableDevice.TableState_t m_tableTargetPosition_sim = TableDevice.TableState_t.TableAtHome;
    public void SimulateTableMotionIncrement() {
      CheckSimMode();

      // On the call that brings the count to zero the table arrives at its target, any system
      // state held back during motion is applied, and the status text is cleared. Example: a Home
      // to TOF move starts at 35, so the 35th call sets TableAtTOF.
      if (m_tableMoveTime_Sec_sim > 0) {
        --m_tableMoveTime_Sec_sim;
        if (m_tableMoveTime_Sec_sim == 0) {
          m_tableDevice.SetTableState(m_tableTargetPosition_sim);

          if (m_systemStateDelayed_sim != PrinterStatus.PrinterState_t.Unknown_st) {
            m_systemStateLast_sim = GetPrinterStatus().GetSystemState();
            GetPrinterStatus().SetSystemState_sim(m_systemStateDelayed_sim);
            m_systemStateDelayed_sim = PrinterStatus.PrinterState_t.Unknown_st;
          }

          m_printerStatusText_sim = "";
        }
      }
    }

    // request cover open
    public void RequestCoverOpen_sim() {
      CheckSimMode();

      // Only records the request; ExecuteCoverRequest_sim applies it once the table is still. An
      // unapplied request is replaced by any later open or close request.
      m_coverRequest_sim = PrinterStatus.CoverState_t.CoverOpen;
    }

    // request cover close
    public void RequestCoverClose_sim() {
      CheckSimMode();

      m_coverRequest_sim = PrinterStatus.CoverState_t.CoverClose;
    }


    // return the current printer system state
    public bool GetSystemThermalFaultActive() {
      // Standby counts as an active thermal fault here, alongside any real fault the thermal
      // devices report.
      bool output = (m_printerStatus.GetSystemState() == PrinterStatus.PrinterState_t.Standby_st)
                     || (m_thermalDevices.GetAnyThermalFaultActive());
      return output;
    }

    // return the current printer system state
    public bool GetSystemAnyFaultActive() {
      // True when any single device reports a fault; both jets are checked at once through the
      // combined JetBldSpt kind, and the cutter and vacuum are checked separately.
      bool output = m_cableCollection.GetAnyCableDisconnectActive()
                    || m_cameraDevice.GetCameraFaultActive()
                    || m_carriageDevice.GetCarriageFaultActive()
                    || m_jetDevices.GetJetFaulted(JetKind_t.JetBldSpt)
                    || m_MDSDevice.GetMDSFaultActive()
                    || m_paperDevice.GetPaperFaultActive()
                    || m_plateDevice.GetPlateFaultActive()
                    || m_tankDevices.GetTankFaultActive()
                    || m_thermalDevices.GetAnyThermalFaultActive()
                    || m_cutterVacuumDevices.GetCutterFaultActive()
                    || m_cutterVacuumDevices.GetVacuumFaultActive();
      return output;
    }

    // return the current printer system state
    public bool GetSystemFoamIsLow() {
      bool result = m_plateDevice.GetFoamIsLow();
      return result;
    }

    // return the current printer system state
    public bool GetSystemFoamIsOut() {
      // A top-of-foam position below 1 mil, including zero or a negative value, also counts as out
      // of foam.
      bool result = m_plateDevice.GetFoamIsOut()
                    || (m_tableDevice.GetTopOfFoamPosition_mils() < 1f);

      return result;
    }

    // apply the rule for special condition: Init state but cover open
    public bool GetSystemCloseCoverToContinue() {
      // Only the combination of Init state and an open cover raises this prompt.
      bool result = (m_printerStatus.GetSystemState() == PrinterStatus.PrinterState_t.Init_st)
                    && m_printerStatus.GetCoverOpen();

      return result;
    }

    // apply the AND rule for the log retrieval operation enable and the internal log retrieval state
    public bool GetOneTouchLogRetrievalAllowed() {
      // In dictate mode both the remote enable and an idle retrieval state are needed; in local
      // mode retrieval is always offered, and in both modes blocked icons override it.
      bool output = m_commandEnables.OneTouchLogRetrievalAllowed
                    && (m_printerStatus.GetOneTouchLogRetrievalState()
                        == PrinterStatus.OneTouchLogRetrieval_t.CopyAllIdle);

      if (m_dictateMode == false) {
        output = true;
      }

      return output && !IconsBlockedAtGUI();
    }

    // apply the system mode rule
    public bool GetSystemUserInteractionRequired() {
      bool output;
      // Dictate mode returns the remote flag; in local mode only Idle and JobPaused can require
      // the user, and every other state, including unlisted ones, returns false.
      if (m_dictateMode == true) {
        output = m_printerStatus.GetUserInteractionRequired();
      } else {
        PlateDevice.PlateState_t plateState = m_plateDevice.GetPlateState();
        JobModel.JobModelState_t jobState = m_jobModel.GetJobState();
        PrinterStatus.PrinterState_t sysState = GetPrinterStatus().GetSystemState();

        switch (sysState) {
        case PrinterStatus.PrinterState_t.Init_st:
        case PrinterStatus.PrinterState_t.Diagnostic_st:
        case PrinterStatus.PrinterState_t.JobRunning_st:
        case PrinterStatus.PrinterState_t.JobWaiting_st:
        case PrinterStatus.PrinterState_t.Standby_st:
        default:
          output = false;
          break;
        case PrinterStatus.PrinterState_t.Idle_st:
          // In Idle any missing start condition needs the user: job not ready, paper or plate not
          // ready, a cutter fault, vacuum not ready, or a tank needing material according to
          // GetSystemMaterialNeeded.
          output = ((jobState != JobModel.JobModelState_t.JobReady)
                    || !m_paperDevice.GetPaperReadyToStartJob()
                    || !m_plateDevice.GetPlateReadyToStartJob()
                    || m_cutterVacuumDevices.GetCutterFaultActive()
                    || !m_cutterVacuumDevices.GetVacuumReadyToStartJob()
                    || (GetSystemMaterialNeeded() != JetKind_t.JetNone));
          break;
        case PrinterStatus.PrinterState_t.JobPaused_st:
          // In a pause the job must still be running or ready, and the resume-readiness checks of
          // paper, plate and vacuum apply instead of the start-readiness ones, with the cutter
          // tested through GetCutterReady.
          output = (((jobState != JobModel.JobModelState_t.JobRunning)
                    && (jobState != JobModel.JobModelState_t.JobReady))
                    || !m_paperDevice.GetPaperReadyToResumeJob()
                    || !m_plateDevice.GetPlateReadyToResumeJob()
                    || !m_cutterVacuumDevices.GetCutterReady()
                    || !m_cutterVacuumDevices.GetVacuumReadyToResumeJob()
                    || (GetSystemMaterialNeeded() != JetKind_t.JetNone));
          break;
        }
      }

      return output;
    }

    // apply the system mode rule
    public bool GetSystemBusyDoingPrep() {
      bool output;

      if (m_dictateMode == true) {
        output = m_printerStatus.GetBusyDoingPrep();
      } else {
        JobModel.JobModelState_t jobState = m_jobModel.GetJobState();

        // Local busy-with-prep covers camera use, plate and jet prep, table motion, and a model
        // being loaded or checked.
        output = m_cameraDevice.GetCameraInUse()
                 || m_plateDevice.GetPlatePrepActive()
                 || m_jetDevices.GetJetPrepActive(JetKind_t.JetBldSpt)
                 || (jobState == JobModel.JobModelState_t.JobModelLoading)
                 || (jobState == JobModel.JobModelState_t.JobModelChecking)
                 || m_tableDevice.GetTableInMotion();
      }

      return output;
    }

    /// apply the system mode rule
    public bool GetSystemBusyDoingMechPrep() {
      bool output;

      if (m_dictateMode == true) {
        output = m_printerStatus.GetBusyDoingMechPrep();
      } else {
        // Differs from GetSystemBusyDoingPrep by counting paper in use instead of model loading or
        // checking; the local jet rules below use this result.
        output = (m_cameraDevice.GetCameraInUse()
                  || m_plateDevice.GetPlatePrepActive()
                  || m_jetDevices.GetJetPrepActive(JetKind_t.JetBldSpt)
                  || m_tableDevice.GetTableInMotion()
                  || m_paperDevice.GetPaperInUse());
      }

      return output;
    }

    // apply the system mode rule
    public bool GetSystemCautionStatus() {
      // Computed the same way in both modes; the tank terms fire only at LevelVeryLow, so LevelLow
      // and LevelEmpty do not raise caution through this method.
      bool output = (m_cameraDevice.GetCameraState() == CameraDevice.CameraDeviceState_t.CameraDeviceLensDusty)
                    || (m_paperDevice.GetPaperState() == PaperDevice.PaperState_t.PaperDeviceLow)
                    || (m_plateDevice.GetPlateState() == PlateDevice.PlateState_t.PlateLowFoam)
                    || m_jetDevices.BuildJet.GetJetTestFailed()
                    || m_jetDevices.SupportJet.GetJetTestFailed()
                    || (m_tankDevices.BuildTank.GetMaterialLevel()
                        == TankDevices.MaterialLevel_t.LevelVeryLow)
                    || (m_tankDevices.SupportTank.GetMaterialLevel()
                        == TankDevices.MaterialLevel_t.LevelVeryLow)
                    || m_cutterVacuumDevices.GetCutterCautionActive()
                    || m_cutterVacuumDevices.GetVacuumCautionActive();
      return output;
    }

    // test for material needs
    public JetKind_t GetSystemMaterialNeeded() {
      // Standby reports no need at all. The result is the numeric sum of the starting JetNone
      // value and one term per tank, cast back to JetKind_t, so each tank contributes either its
      // own kind or JetNone.
      int output = (int)JetKind_t.JetNone;
      if (m_printerStatus.GetSystemState() != PrinterStatus.PrinterState_t.Standby_st) {
        TankDevices.MaterialLevel_t building = m_tankDevices.BuildTank.GetMaterialLevel();
        TankDevices.MaterialLevel_t support = m_tankDevices.SupportTank.GetMaterialLevel();
        // With a job ready to start the threshold is stricter and LevelLow also counts; otherwise
        // only LevelVeryLow and LevelEmpty do. Example: build at LevelLow and support full gives
        // JetNone plus JetBld plus JetNone when the job is ready, but only JetNone three times
        // over when it is not.
        if (m_jobModel.GetJobReadyToStart()) {
          // due to the build-support pairings, must total need before determining who needs it
          output += (building == TankDevices.MaterialLevel_t.LevelLow)
                    || (building == TankDevices.MaterialLevel_t.LevelVeryLow)
                    || (building == TankDevices.MaterialLevel_t.LevelEmpty)
                    ? (int)JetKind_t.JetBld : (int)JetKind_t.JetNone;
          output += (support == TankDevices.MaterialLevel_t.LevelLow)
                    || (support == TankDevices.MaterialLevel_t.LevelVeryLow)
                    || (support == TankDevices.MaterialLevel_t.LevelEmpty)
                    ? (int)JetKind_t.JetSpt : (int)JetKind_t.JetNone;
        } else {
          output += ((building == TankDevices.MaterialLevel_t.LevelVeryLow)
                     || (building == TankDevices.MaterialLevel_t.LevelEmpty)
                     ? (int)JetKind_t.JetBld : (int)JetKind_t.JetNone);
          output += ((support == TankDevices.MaterialLevel_t.LevelVeryLow)
                     || (support == TankDevices.MaterialLevel_t.LevelEmpty)
                     ? (int)JetKind_t.JetSpt : (int)JetKind_t.JetNone);
        }
      }
      return (JetKind_t)output;
    }

    private bool IconsBlockedAtGUI() {
      // A remote lockout or a lost SSI control connection blocks every icon gate that ends with
      // this test, in both modes and whatever the enables say.
      return m_printerStatus.GetRemoteCommandsLockoutActive()
             || !m_printerStatus.GetSSIctrlCommConnected();
    }

    // apply the system mode rule
    public bool GetSystemCoverOpenAllowed() {
      // Dictate mode uses the remote enable unchanged; the local rule below replaces it.
      bool output = m_commandEnables.CoverOpenAllowed;

      if (m_dictateMode == false) {
        // An already open cover cannot be opened again.
        if (m_printerStatus.GetCoverOpen() == true) {
          output = false;
        } else {
          PrinterStatus.PrinterState_t printerState = m_printerStatus.GetSystemState();
          switch (printerState) {
          case PrinterStatus.PrinterState_t.Init_st:
          case PrinterStatus.PrinterState_t.JobRunning_st:
          case PrinterStatus.PrinterState_t.JobWaiting_st:
          case PrinterStatus.PrinterState_t.CalRunning_st:
          default:
            // can't perform these states with the cover open
            output = false;
            break;
          case PrinterStatus.PrinterState_t.Diagnostic_st:
          case PrinterStatus.PrinterState_t.Standby_st:
          case PrinterStatus.PrinterState_t.JobPaused_st:
          case PrinterStatus.PrinterState_t.CalPaused_st:
            // can perform these states with the cover open
            output = true;
            break;
          case PrinterStatus.PrinterState_t.Idle_st:
            // can open print heads only if not doing anything else
            output = !GetSystemBusyDoingMechPrep();
            break;
          }
        }
      }

      return output && !IconsBlockedAtGUI();
    }

    public bool GetSystemCoolingFanAllowed() {
      // No local rule: the remote enable applies in both modes.
      return m_commandEnables.CoolingFanAllowed && !IconsBlockedAtGUI();
    }

    // apply the system mode rule
    // determine if the entry to Standby GUI icon should be enabled
    public bool GetSystemStandbyAllowed() {
      bool output;
      if (m_dictateMode == true) {
        output = m_commandEnables.StandbySleepAllowed;
      } else {
        // Locally, Standby can only be entered from Idle.
        output = m_printerStatus.GetSystemState() == PrinterStatus.PrinterState_t.Idle_st;
      }
      return output && !IconsBlockedAtGUI();
    }

    // apply the system mode rule
    // determine if the stop activity GUI icon should be enabled
    public bool GetSystemStopActivityAllowed() {
      bool output;
      if (m_dictateMode == true) {
        output = m_commandEnables.StopAllActionAllowed;
      } else {
        // The local rule reads the busy flags sent in the printer status, not the locally computed
        // GetSystemBusyDoingPrep and GetSystemBusyDoingMechPrep.
        output = m_printerStatus.GetBusyDoingMechPrep() || m_printerStatus.GetBusyDoingPrep();
      }
      return output && !IconsBlockedAtGUI();
    }

    // apply the system mode rule
    // determine if the exit from GUI icon should be enabled
    public bool GetSystemWakeAllowed() {
      bool output;
      if (m_dictateMode == true) {
        output = m_commandEnables.StandbyWakeAllowed;
      } else {
        // Locally, waking is offered only while in Standby.
        output = m_printerStatus.GetSystemState() == PrinterStatus.PrinterState_t.Standby_st;
      }
      return output && !IconsBlockedAtGUI();
    }

    public bool GetSystemFunctionTestAllowed() {
      // No local rule: the remote enable applies in both modes.
      return m_commandEnables.FunctionTestAllowed && !IconsBlockedAtGUI();
    }

    // apply the system mode rule
    // determine if the printer is ready except for the open cover
    public bool GetSystemReadyButCoverOpen() {
      bool output;

      if (m_dictateMode == true) {
        // In dictate mode ready-but-open simply means an open cover with no fault anywhere, per
        // GetSystemAnyFaultActive.
        output = m_printerStatus.GetCoverOpen() && !GetSystemAnyFaultActive();
      } else {
        PrinterStatus.PrinterState_t systemState = m_printerStatus.GetSystemState();

        // Locally a closed cover always gives false, and only Idle and JobPaused can qualify.
        if (m_printerStatus.GetCoverClosed()) {
          output = false;
        } else {
          switch (systemState) {
          case PrinterStatus.PrinterState_t.Init_st:
          case PrinterStatus.PrinterState_t.Diagnostic_st:
          case PrinterStatus.PrinterState_t.Standby_st:
          case PrinterStatus.PrinterState_t.JobWaiting_st:
          case PrinterStatus.PrinterState_t.JobRunning_st:
          case PrinterStatus.PrinterState_t.CalPaused_st:
          default:
            // states that cannot be ready
            output = false;
            break;
          case PrinterStatus.PrinterState_t.Idle_st:
            // Idle needs every start condition, including both the material rule and both tanks
            // above LevelLow.
            output = (m_cameraDevice.GetCameraReady()
                      && m_cableCollection.GetCablesReady()
                      && !m_jetDevices.GetJetFaulted(JetKind_t.JetBldSpt)
                      && (m_jobModel.GetJobState() == JobModel.JobModelState_t.JobReady)
                      && m_paperDevice.GetPaperReadyToStartJob()
                      && m_plateDevice.GetPlateReadyToStartJob()
                      && !m_tableDevice.GetTableInMotion()
                      && (GetSystemMaterialNeeded() == JetKind_t.JetNone)
                      && (m_tankDevices.BuildTank.GetMaterialLevel() > TankDevices.MaterialLevel_t.LevelLow)
                      && (m_tankDevices.SupportTank.GetMaterialLevel() > TankDevices.MaterialLevel_t.LevelLow)
                      && !m_thermalDevices.GetAnyThermalFaultActive()
                      && m_cutterVacuumDevices.GetCutterReady()
                      && m_cutterVacuumDevices.GetVacuumReadyToStartJob());
            break;
          case PrinterStatus.PrinterState_t.JobPaused_st:
            // A pause tolerates LevelLow tanks, needing only levels above LevelVeryLow, and does
            // not check the plate.
            output = (m_cameraDevice.GetCameraReady()
                      && m_cableCollection.GetCablesReady()
                      && !m_jetDevices.GetJetFaulted(JetKind_t.JetBldSpt)
                      && (m_jobModel.GetJobState() == JobModel.JobModelState_t.JobRunning)
                      && m_paperDevice.GetPaperReadyToResumeJob()
                      && !m_tableDevice.GetTableInMotion()
                      && (m_tankDevices.BuildTank.GetMaterialLevel() > TankDevices.MaterialLevel_t.LevelVeryLow)
                      && (m_tankDevices.SupportTank.GetMaterialLevel() > TankDevices.MaterialLevel_t.LevelVeryLow)
                      && !m_thermalDevices.GetAnyThermalFaultActive()
                      && m_cutterVacuumDevices.GetCutterReady()
                      && m_cutterVacuumDevices.GetVacuumReadyToResumeJob());
            break;
          }
        }
      }
      // Only the SSI control connection is tested at the end, not the remote lockout, so a lockout
      // alone does not clear this indicator as it does the icon gates.
      return output && m_printerStatus.GetSSIctrlCommConnected();
    }

    // apply the system mode rule
    public bool GetSystemFanUseAllowed() {
      bool output = m_commandEnables.FanPowerAllowed;

      if (m_dictateMode == false) {
        // Locally fan use is always allowed unless icons are blocked.
        output = true;
      }

      return output && !IconsBlockedAtGUI();
    }

    // apply the system mode rule
    // determine if the camera-based icons should be enabled
    public bool GetSystemCameraUseAllowed() {
      bool output = m_commandEnables.CameraUseAllowed;

      if (m_dictateMode == false) {
        PrinterStatus.PrinterState_t printerState = m_printerStatus.GetSystemState();

        // Locally the camera is usable only in Idle, JobPaused, Standby and Diagnostic.
        output = (printerState == PrinterStatus.PrinterState_t.Idle_st)
                 || (printerState == PrinterStatus.PrinterState_t.JobPaused_st)
                 || (printerState == PrinterStatus.PrinterState_t.Standby_st)
                 || (printerState == PrinterStatus.PrinterState_t.Diagnostic_st);
      }

      return output && !IconsBlockedAtGUI();
    }

    // apply the system mode rule
    // determine if the carriage home-based icons should be enabled
    public bool GetSystemCarriageHomeAllowed() {
      bool output = m_commandEnables.CarriageHomeAllowed;
      if (m_dictateMode == false) {
        // Locally homing needs: no running job, a closed cover that is not opening, and a still
        // table.
        output = (m_printerStatus.GetSystemState() != PrinterStatus.PrinterState_t.JobRunning_st)
                 && m_printerStatus.GetCoverClosed() && !m_printerStatus.GetCoverOpening() && !m_tableDevice.GetTableInMotion();
      }

      return output && !IconsBlockedAtGUI();
    }

    // apply the system mode rule
    // determine if the carriage park-based icons should be enabled
    public bool GetSystemCarriageParkAllowed() {
      bool output = m_commandEnables.CarriageParkAllowed;
      if (m_dictateMode == false) {
        // Same as homing except that a cover in the middle of opening is not tested.
        output = (m_printerStatus.GetSystemState() != PrinterStatus.PrinterState_t.JobRunning_st)
                 && m_printerStatus.GetCoverClosed() && !m_tableDevice.GetTableInMotion();
      }

      return output && !IconsBlockedAtGUI();
    }

    // apply the system mode rule
    // determine if the cutter power based icons should be enabled
    public bool GetSystemCutterUseAllowed() {
      bool output = m_commandEnables.CutterPowerAllowed;
      if (m_dictateMode == false) {
        // Cutter power uses the same local rule as carriage homing.
        output = (m_printerStatus.GetSystemState() != PrinterStatus.PrinterState_t.JobRunning_st)
                 && m_printerStatus.GetCoverClosed() && !m_printerStatus.GetCoverOpening() && !m_tableDevice.GetTableInMotion();
      }

      return output && !IconsBlockedAtGUI();
    }

    // apply the system mode rule
    // determine if the cutter pickup test icons should be enabled
    public bool GetSystemCutterPickupTestAllowed() {
      bool output = m_commandEnables.CutterPickupTestAllowed;
      if (m_dictateMode == false) {
        // The pickup test uses the same local rule as cutter power.
        output = (m_printerStatus.GetSystemState() != PrinterStatus.PrinterState_t.JobRunning_st)
                 && m_printerStatus.GetCoverClosed() && !m_printerStatus.GetCoverOpening() && !m_tableDevice.GetTableInMotion();
      }

      return output && !IconsBlockedAtGUI();
    }

    // apply the system mode rule
    public bool GetSystemVacuumUseAllowed() {
      // No local rule: the remote enable applies in both modes.
      bool output = m_commandEnables.VacuumUseAllowed;

      return output && !IconsBlockedAtGUI();
    }

    /// Return true if the job has meshes and is at suitable state to apply cutbacks
    public bool GetSystemJobCutbackAllowed() {
      // Returns the remote enable alone, in both modes and without the icon block test.
      return m_commandEnables.CutbackEnable;
    }

    // apply the system status and prep status rules
    public bool GetSystemJetMaintBldAllowed() {
      // The remote enable is forced off while the build jet, build line or tank heaters are
      // stabilizing. In local mode the assignment below replaces output, so the heater check
      // matters only in dictate mode.
      bool output = m_commandEnables.JetUseBldAllowed;

      // check heat standing
      if (m_thermalDevices.BuildJet.GetStabilizing()
          || m_thermalDevices.BuildLine.GetStabilizing()
          || m_thermalDevices.MaterialTanks.GetStabilizing()) {
        output = false;
      }

      // check prep state
      if (m_dictateMode == false) {
        output = !GetSystemBusyDoingMechPrep();
      }

      return output && !IconsBlockedAtGUI();
    }

    // apply the system status and prep status rules
    public bool GetSystemJetMaintSptAllowed() {
      // Same pattern as the build rule, using the support jet, support line and tank heaters.
      bool output = m_commandEnables.JetUseSptAllowed;

      // check heat standing
      if (m_thermalDevices.SupportJet.GetStabilizing()
          || m_thermalDevices.SupportLine.GetStabilizing()
          || m_thermalDevices.MaterialTanks.GetStabilizing()) {
        output = false;
      }

      // check prep state
      if (m_dictateMode == false) {
        output = !GetSystemBusyDoingMechPrep();
      }

      return output && !IconsBlockedAtGUI();
    }

    // apply the system status and prep status rules
    public bool GetSystemJetRecoverQuickAllowed() {
      // Every jet rule from here down follows one pattern: the remote enable in dictate mode, no
      // mechanical prep in local mode, then the icon block test.
      bool output = m_commandEnables.JetQuickRecoverAllowed;

      if (m_dictateMode == false) {
        output = !GetSystemBusyDoingMechPrep();
      }

      return output && !IconsBlockedAtGUI();
    }

    // apply the system status and prep status rules
    public bool GetSystemJetRecoverFullAllowed() {
      bool output = m_commandEnables.JetFullRecoverAllowed;

      if (m_dictateMode == false) {
        output = !GetSystemBusyDoingMechPrep();
      }

      return output && !IconsBlockedAtGUI();
    }

    // apply the system status and prep status rules
    public bool GetSystemJetSetupAllowed() {
      bool output = m_commandEnables.JetSetupAllowed;

      if (m_dictateMode == false) {
        output = !GetSystemBusyDoingMechPrep();
      }

      return output && !IconsBlockedAtGUI();
    }

    // apply the system status and prep status rules
    public bool GetSystemJetReplaceAllowed() {
      bool output = m_commandEnables.JetReplaceAllowed;

      if (m_dictateMode == false) {
        output = !GetSystemBusyDoingMechPrep();
      }

      return output && !IconsBlockedAtGUI();
    }

    // apply the system status and prep status rules
    public bool GetSystemJetTestSingleAllowed() {
      bool output = m_commandEnables.JetTestAllowed;

      if (m_dictateMode == false) {
        output = !GetSystemBusyDoingMechPrep();
      }

      return output && !IconsBlockedAtGUI();
    }

    // apply the system status and prep status rules
    public bool GetSystemJetTestMultiAllowed() {
      bool output = m_commandEnables.JetMultiTestAllowed;

      if (m_dictateMode == false) {
        output = !GetSystemBusyDoingMechPrep();
      }

      return output && !IconsBlockedAtGUI();
    }

    // apply the system status and prep status rules
    public bool GetSystemJetFireAllowed() {
      bool output = m_commandEnables.JetFireAllowed;

      if (m_dictateMode == false) {
        output = !GetSystemBusyDoingMechPrep();
      }

      return output && !IconsBlockedAtGUI();
    }

    // apply the system status and prep status rules
    public bool GetSystemJetPurgeAllowed() {
      bool output = m_commandEnables.JetPurgeAllowed;

      if (m_dictateMode == false) {
        output = !GetSystemBusyDoingMechPrep();
      }

      return output && !IconsBlockedAtGUI();
    }

    // apply the system status and prep status rules
    public bool GetSystemJetFirePurgeAllowed() {
      bool output = m_commandEnables.JetFirePurgeAllowed;

      if (m_dictateMode == false) {
        output = !GetSystemBusyDoingMechPrep();
      }

      return output && !IconsBlockedAtGUI();
    }

    // apply the system status and prep status rules
    public bool GetSystemJetWipeAllowed() {
      bool output = m_commandEnables.JetWipeAllowed;

      if (m_dictateMode == false) {
        output = !GetSystemBusyDoingMechPrep();
      }

      return output && !IconsBlockedAtGUI();
    }

    // apply the system status and prep status rules
    public bool GetSystemJetCalLowVolumeAllowed() {
      bool output = m_commandEnables.JetCalLowVolumeAllowed;

      if (m_dictateMode == false) {
        output = !GetSystemBusyDoingMechPrep();
      }

      return output && !IconsBlockedAtGUI();
    }

    // apply the system status and prep status rules
    public bool GetSystemJetCalHighVolumeAllowed() {
      bool output = m_commandEnables.JetCalHighVolumeAllowed;

      if (m_dictateMode == false) {
        output = !GetSystemBusyDoingMechPrep();
      }

      return output && !IconsBlockedAtGUI();
    }

    // apply the system status and prep status rules
    public bool GetSystemJetCalOffsetAllowed() {
      bool output = m_commandEnables.JetCalOffsetAllowed;

      if (m_dictateMode == false) {
        output = !GetSystemBusyDoingMechPrep();
      }

      return output && !IconsBlockedAtGUI();
    }

    // apply the system status and prep status rules
    public bool GetSystemJetVerifyOffsetAllowed() {
      bool output = m_commandEnables.JetVerifyOffsetAllowed;

      if (m_dictateMode == false) {
        output = !GetSystemBusyDoingMechPrep();
      }

      return output && !IconsBlockedAtGUI();
    }

    // apply the system status and prep status rules
    public bool GetSystemJetVerifyChipLowVolAllowed() {
      bool output = m_commandEnables.JetVerifyChipLowVolAllowed;

      if (m_dictateMode == false) {
        output = !GetSystemBusyDoingMechPrep();
      }

      return output && !IconsBlockedAtGUI();
    }

    // apply the system status and prep status rules
    public bool GetSystemJetVerifyChipHighVolAllowed() {
      bool output = m_commandEnables.JetVerifyChipHighVolAllowed;

      if (m_dictateMode == false) {
        output = !GetSystemBusyDoingMechPrep();
      }

      return output && !IconsBlockedAtGUI();
    }

    // apply the system status and prep status rules
    public bool GetSystemJetAdjustVoltageAllowed() {
      bool output = m_commandEnables.JetAdjustVoltageAllowed;

      if (m_dictateMode == false) {
        output = !GetSystemBusyDoingMechPrep();
      }

      return output && !IconsBlockedAtGUI();
    }

    // apply the system status and prep status rules
    public bool GetSystemAdjustOffsetAllowed() {
      bool output = m_commandEnables.JetAdjustOffsetAllowed;

      if (m_dictateMode == false) {
        output = !GetSystemBusyDoingMechPrep();
      }

      return output && !IconsBlockedAtGUI();
    }

    // apply the system status and prep status rules
    public bool GetSystemJetResetVoltageLastCalibratedAllowed() {
      bool output = m_commandEnables.JetResetVoltageLastCalibratedAllowed;

      if (m_dictateMode == false) {
        output = !GetSystemBusyDoingMechPrep();
      }

      return output && !IconsBlockedAtGUI();
    }

    // apply the system status and prep status rules
    public bool GetSystemJetResetVoltageFactoryAllowed() {
      bool output = m_commandEnables.JetResetVoltageFactoryAllowed;

      if (m_dictateMode == false) {
        output = !GetSystemBusyDoingMechPrep();
      }

      return output && !IconsBlockedAtGUI();
    }

    // apply the system status rule
    public bool GetSystemJobClearAllowed() {
      // Locally a job can be cleared only in Idle and only when it is ready, loaded, or failed its
      // integrity check.
      bool output = m_commandEnables.JobClearAllowed;

      if (m_dictateMode == false) {
        JobModel.JobModelState_t jobModelState = m_jobModel.GetJobState();
        output = (m_printerStatus.GetSystemState() == PrinterStatus.PrinterState_t.Idle_st)
                 && ((jobModelState == JobModel.JobModelState_t.JobReady)
                     || (jobModelState == JobModel.JobModelState_t.JobModelLoaded)
                     || (jobModelState == JobModel.JobModelState_t.JobIntegrityFailed));
      }

      return output && !IconsBlockedAtGUI();
    }

    // apply the system status rule
    public bool GetSystemJobFinishAllowed() {
      // Locally finishing needs a paused printer with a completed job.
      bool output = m_commandEnables.JobFinishAllowed;

      if (m_dictateMode == false) {
        output = (m_printerStatus.GetSystemState() == PrinterStatus.PrinterState_t.JobPaused_st)
                 && (m_jobModel.GetJobState() == JobModel.JobModelState_t.JobComplete);
      }

      return output && !IconsBlockedAtGUI();
    }

    // apply the system status rule
    public bool GetSystemJobPauseAllowed() {
      bool output;

      if (m_dictateMode == true) {
        output = m_commandEnables.JobPauseAllowed;
      } else {
        // Locally a pause needs a running or waiting printer whose job is running or complete.
        output = ((m_printerStatus.GetSystemState() == PrinterStatus.PrinterState_t.JobRunning_st)
                  || (m_printerStatus.GetSystemState() == PrinterStatus.PrinterState_t.JobWaiting_st))
                 && ((m_jobModel.GetJobState() == JobModel.JobModelState_t.JobRunning)
                     || (m_jobModel.GetJobState() == JobModel.JobModelState_t.JobComplete));
      }
      return output && !IconsBlockedAtGUI();
    }

    // apply the system status rule
    public bool GetSystemJobResumeAllowed() {
      bool output;
      if (m_dictateMode == true) {
        output = m_commandEnables.JobResumeAllowed;
      } else {
        JobModel.JobModelState_t jobModelState = m_jobModel.GetJobState();
        PrinterStatus.PrinterState_t printerState = m_printerStatus.GetSystemState();

        // Locally resuming needs a paused or waiting printer, a running or complete job, and the
        // resume readiness of camera, cables, heaters, jets, both tanks above LevelVeryLow, paper
        // and plate.
        output = ((printerState == PrinterStatus.PrinterState_t.JobPaused_st)
                  || (printerState == PrinterStatus.PrinterState_t.JobWaiting_st))
                 && ((jobModelState == JobModel.JobModelState_t.JobRunning)
                     || (jobModelState == JobModel.JobModelState_t.JobComplete))
                 && m_cameraDevice.GetCameraReady()
                 && m_cableCollection.GetCablesReady()
                 && !m_thermalDevices.GetAnyThermalFaultActive()
                 && !m_jetDevices.GetJetFaulted(JetKind_t.JetBldSpt)
                 && (m_tankDevices.BuildTank.GetMaterialLevel() > TankDevices.MaterialLevel_t.LevelVeryLow)
                 && m_paperDevice.GetPaperReadyToResumeJob()
                 && (m_tankDevices.SupportTank.GetMaterialLevel() > TankDevices.MaterialLevel_t.LevelVeryLow)
                 && m_plateDevice.GetPlateReadyToResumeJob();
      }
      return output && !IconsBlockedAtGUI();
    }

    // apply the system status rule
    // and in Standby, need to be in Idle then
    public bool GetSystemJobStartAllowed() {
      bool output;

      if (m_dictateMode == true) {
        output = m_commandEnables.JobStartAllowed;
      } else {
        PrinterStatus.PrinterState_t printerState = m_printerStatus.GetSystemState();

        // Locally any state except Standby and JobWaiting passes the state test; the device, job
        // and tank checks must then all hold.
        output = (printerState != PrinterStatus.PrinterState_t.Standby_st)
                 && (printerState != PrinterStatus.PrinterState_t.JobWaiting_st)
                 && m_printerStatus.GetCoverClosed()
                 && !m_printerStatus.GetCoverOpening()
                 && m_cameraDevice.GetCameraReady()
                 && m_cableCollection.GetCablesReady()
                 && !m_jetDevices.GetJetFaulted(JetKind_t.JetBldSpt)
                 && (m_jobModel.GetJobState() == JobModel.JobModelState_t.JobReady)
                 && m_paperDevice.GetPaperReadyToStartJob()
                 && m_plateDevice.GetPlateReadyToStartJob()
                 && !m_tableDevice.GetTableInMotion()
                 && (m_tankDevices.BuildTank.GetMaterialLevel() > TankDevices.MaterialLevel_t.LevelVeryLow)
                 && (m_tankDevices.SupportTank.GetMaterialLevel() > TankDevices.MaterialLevel_t.LevelVeryLow)
                 && !m_thermalDevices.GetAnyThermalFaultActive();
      }

      // These cover checks apply in both modes, so even a remote start enable is withheld while
      // the cover is opening or failed to open.
      return output
             && (m_printerStatus.GetCoverState() != PrinterStatus.CoverState_t.CoverOpening)
             && (m_printerStatus.GetCoverState() != PrinterStatus.CoverState_t.CoverFailedToOpen)
             && !IconsBlockedAtGUI();
    }

    // apply the system status rule
    public bool GetSystemJobTerminateAllowed() {
      bool output;

      if (m_dictateMode == true) {
        output = m_commandEnables.JobTerminateAllowed;
      } else {
        // Locally terminating needs a paused printer with a running job.
        output = (m_printerStatus.GetSystemState() == PrinterStatus.PrinterState_t.JobPaused_st)
                 && (m_jobModel.GetJobState() == JobModel.JobModelState_t.JobRunning);
      }

      return output && !IconsBlockedAtGUI();
    }

    // apply the system status and job state rules
    public bool GetSystemJobFaultActive() {
      PrinterStatus.PrinterState_t printerState = m_printerStatus.GetSystemState();
      JobModel.JobModelState_t jobModelState = m_jobModel.GetJobState();

      // A missing job or one that failed its integrity check counts as a job fault.
      bool output = (jobModelState == JobModel.JobModelState_t.JobNone)
                    || (jobModelState == JobModel.JobModelState_t.JobIntegrityFailed);

      return output;
    }

    // apply the system status and job state rules
    public bool GetSystemJobCautionActive() {
      PrinterStatus.PrinterState_t printerState = m_printerStatus.GetSystemState();
      JobModel.JobModelState_t jobModelState = m_jobModel.GetJobState();

      // Caution comes from the job model itself, or from an Idle printer whose job is not ready.
      bool output = m_jobModel.GetJobCautionActive()
                    || ((printerState == PrinterStatus.PrinterState_t.Idle_st)
                        && (jobModelState != JobModel.JobModelState_t.JobReady));

      return output;
    }

    // apply the system status and job state rules
    public bool GetSystemJobInProgress() {
      // True only when the job runs and the printer is outside Idle.
      bool output = (m_jobModel.GetJobState() == JobModel.JobModelState_t.JobRunning)
                    && (m_printerStatus.GetSystemState() != PrinterStatus.PrinterState_t.Idle_st);

      return output;
    }

    // apply the system status and paper state rules
    public bool GetSystemPaperFaultActive() {
      PrinterStatus.PrinterState_t printerState = m_printerStatus.GetSystemState();
      PaperDevice.PaperState_t paperState = m_paperDevice.GetPaperState();

      // Low paper is a fault while Idle but only a caution while a job runs, per
      // GetSystemPaperCautionActive; any fault reported by the paper device also counts.
      bool output = m_paperDevice.GetPaperFaultActive()
                    || ((printerState == PrinterStatus.PrinterState_t.Idle_st)
                        && (paperState == PaperDevice.PaperState_t.PaperDeviceLow));

      return output;
    }

    // apply the system status and paper state rules
    public bool GetSystemPaperCautionActive() {
      PrinterStatus.PrinterState_t printerState = m_printerStatus.GetSystemState();
      PaperDevice.PaperState_t paperState = m_paperDevice.GetPaperState();

      // An unknown paper state is always a caution, and low paper is one only in JobRunning.
      bool output = (paperState == PaperDevice.PaperState_t.PaperDeviceUnknown)
                    || ((printerState == PrinterStatus.PrinterState_t.JobRunning_st)
                        && (paperState == PaperDevice.PaperState_t.PaperDeviceLow));

      return output;
    }

    // apply the system control and motion rules
    public bool GetSystemPaperAdvanceAllowed() {
      // Advancing also needs the paper mechanism to be idle, in both modes.
      return m_commandEnables.PaperAdvanceAllowed && !m_paperDevice.GetPaperInUse()
        && !IconsBlockedAtGUI();
    }

    // apply the system control rule
    public bool GetSystemPaperSolenoidAllowed() {
      return m_commandEnables.PaperSolenoidAllowed && !IconsBlockedAtGUI();
    }

    // apply the prep and mech prep busy rules
    public bool GetSystemPaperTestAllowed() {
      // A paper test requires the paper advance conditions plus the full cover-open and build-jet
      // maintenance rules.
      return m_commandEnables.PaperAdvanceAllowed && !m_paperDevice.GetPaperInUse()
        && GetSystemCoverOpenAllowed() && GetSystemJetMaintBldAllowed() && !IconsBlockedAtGUI();
    }

    // apply the system mode and cutter rules
    public bool GetSystemPlateTrimAllowed() {
      bool output = m_commandEnables.CutterTrimCutAllowed;

      if (m_dictateMode == false) {
        // Locally trimming is allowed only in Idle with a closed, not opening cover and a still
        // table.
        output = (m_printerStatus.GetSystemState() == PrinterStatus.PrinterState_t.Idle_st)
                 && m_printerStatus.GetCoverClosed() && !m_printerStatus.GetCoverOpening() && !m_tableDevice.GetTableInMotion();
      }

      return output && !IconsBlockedAtGUI();
    }

    // apply the system mode and cutter rules
    public bool GetSystemPlateSurfaceCutAllowed() {
      bool output = m_commandEnables.CutterSurfaceCutAllowed;

      if (m_dictateMode == false) {
        // Surface cuts use the same local rule as trim cuts.
        output = (m_printerStatus.GetSystemState() == PrinterStatus.PrinterState_t.Idle_st)
                 && m_printerStatus.GetCoverClosed() && !m_printerStatus.GetCoverOpening() && !m_tableDevice.GetTableInMotion();
      }

      return output && !IconsBlockedAtGUI();
    }

    // apply the plate indication from the plugin plate
    public bool GetSystemPlateCrossUsageConfirmRequest() {
      bool output;
      // Locally the confirmation request is always considered active.
      if (m_dictateMode == true) {
        output = m_commandEnables.PlateCrossUsageConfirmRequest;
      } else {
        output = true;
      }
      return output;
    }
    public void SetSystemPlateCrossUsageConfirmRequest(bool state) {
      // Writes straight into the shared enables object, where the next CommandEnables message from
      // the remote side may overwrite it.
      m_commandEnables.PlateCrossUsageConfirmRequest = state;
    }

    // apply the system status rule
    public bool GetSystemTableMoveUpAllowed() {
      bool output;
      if (m_dictateMode == true) {
        output = m_commandEnables.TableMoveUpAllowed;
      } else {
        // Locally the table can move when no job is running, the cover is closed and not opening,
        // and the table is still.
        output = (m_printerStatus.GetSystemState() != PrinterStatus.PrinterState_t.JobRunning_st)
                 && m_printerStatus.GetCoverClosed() && !m_printerStatus.GetCoverOpening() && !m_tableDevice.GetTableInMotion();
      }

      return output && !IconsBlockedAtGUI();
    }

    // apply the system status rule
    public bool GetSystemTableMoveDownAllowed() {
      bool output = true;
      if (m_dictateMode == true) {
        output = m_commandEnables.TableMoveUpAllowed;
      } else {
        // The local rule matches GetSystemTableMoveUpAllowed.
        output = (m_printerStatus.GetSystemState() != PrinterStatus.PrinterState_t.JobRunning_st)
                 && m_printerStatus.GetCoverClosed() && !m_printerStatus.GetCoverOpening() && !m_tableDevice.GetTableInMotion();
      }

      return output && !IconsBlockedAtGUI();
    }

    // apply the system status rule
    public bool GetSystemAddBuildMaterialAllowed() {
      // In dictate mode a closed, not opening cover is also required; the local rule replaces this
      // with Idle or JobPaused alone, without any cover test.
      bool output = m_commandEnables.TankAddBldAllowed && m_printerStatus.GetCoverClosed()
                    && !m_printerStatus.GetCoverOpening();

      if (m_dictateMode == false) {
        output = (m_printerStatus.GetSystemState() == PrinterStatus.PrinterState_t.Idle_st)
                 || (m_printerStatus.GetSystemState() == PrinterStatus.PrinterState_t.JobPaused_st);
      }
      return output && !IconsBlockedAtGUI();
    }

    // apply the system status rule
    public bool GetSystemAddSupportMaterialAllowed() {
      bool output = m_commandEnables.TankAddSptAllowed && m_printerStatus.GetCoverClosed()
                    && !m_printerStatus.GetCoverOpening();

      if (m_dictateMode == false) {
        output = (m_printerStatus.GetSystemState() == PrinterStatus.PrinterState_t.Idle_st)
                 || (m_printerStatus.GetSystemState() == PrinterStatus.PrinterState_t.JobPaused_st);
      }
      return output && !IconsBlockedAtGUI();
    }

    // apply the system status rule
    public bool GetSystemCalBuildTankAllowed() {
      // Tank calibration shares the add-material enable but has no cover condition in dictate
      // mode.
      bool output = m_commandEnables.TankAddBldAllowed;

      if (m_dictateMode == false) {
        output = (m_printerStatus.GetSystemState() == PrinterStatus.PrinterState_t.Idle_st)
                 || (m_printerStatus.GetSystemState() == PrinterStatus.PrinterState_t.JobPaused_st);
      }
      return output && !IconsBlockedAtGUI();
    }

    // apply the system status rule
    public bool GetSystemCalSupportTankAllowed() {
      bool output = m_commandEnables.TankAddSptAllowed;

      if (m_dictateMode == false) {
        output = (m_printerStatus.GetSystemState() == PrinterStatus.PrinterState_t.Idle_st)
                 || (m_printerStatus.GetSystemState() == PrinterStatus.PrinterState_t.JobPaused_st);
      }
      return output && !IconsBlockedAtGUI();
    }

    public bool GetThermalSetPtChangeAllowed() {
      // Set points may change in any state except JobWaiting and CalRunning, in both modes.
      bool output = (m_printerStatus.GetSystemState() != PrinterStatus.PrinterState_t.JobWaiting_st)
                    && (m_printerStatus.GetSystemState() != PrinterStatus.PrinterState_t.CalRunning_st);
      
      return output && !IconsBlockedAtGUI();
    }

    /// <summary>
    /// command the remote io to send open cover
    /// </summary>
    public void CmdCoverOpen() {
      if (m_simulationMode) {
        // In simulation this only queues the request; the cover changes when
        // ExecuteCoverRequest_sim next runs while the table is still.
        RequestCoverOpen_sim();
      } else {
        m_RemoteIO.Send(new CmdOpenCover());
      }
    }

    // command the remote io to send cooling fan toggle
    public void CmdCoolingFanToggle() {
      // No simulation effect; otherwise the request goes out with arguments 2 and 0.
      if (m_simulationMode) {
        return;
      }
      m_RemoteIO.Send(new CmdCoolingFanRequest(2,
                                               0));
    }

    // command the remote io to send standby request
    public void CmdSystemStandby() {
      if (m_simulationMode) {
        // Simulated Standby is entered first and then the job is cleared, which also drops the
        // simulated USB drive flags.
        ChangeSystemStates_sim(PrinterStatus.PrinterState_t.Standby_st);
        CmdJobClear();
      } else {
        m_RemoteIO.Send(new CmdEnterStandby());
      }
    }

    // command the remote io to send standby exit request
    public void CmdSystemWake() {
      if (m_simulationMode) {
        ChangeSystemStates_sim(PrinterStatus.PrinterState_t.Idle_st);
      } else {
        m_RemoteIO.Send(new CmdWakeSystem());
      }
    }

    /// <summary>
    /// command the remote io to send remote gui lockout toggle
    /// </summary>
    public void CmdGUILockoutToggle() {
      if (m_simulationMode) {
        // The simulator flips the lockout state itself; the remote request goes out with arguments
        // 2 and 0.
        m_printerStatus.SetGUILockoutStateToggle_sim();
      } else {
        m_RemoteIO.Send(new CmdLockoutRemote(2,
                                             0));
      }
    }

    // command the remote io to send one touch log retrieval request
    public void CmdOneTouchLogRetrieval(byte mode) {
      if (m_simulationMode) {
        return;
      }
      // Mode 1 is sent only while retrieval is idle and mode 0 only while it is not; any other
      // mode value is never sent. The mode is passed as both arguments.
      if (((mode == 1)
           && (m_printerStatus.GetOneTouchLogRetrievalState() == PrinterStatus.OneTouchLogRetrieval_t.CopyAllIdle))
          || ((mode == 0)
              && (m_printerStatus.GetOneTouchLogRetrievalState() != PrinterStatus.OneTouchLogRetrieval_t.CopyAllIdle))) {
        m_RemoteIO.Send(new CmdOneTouchLogRetrieval(mode,
                                                    mode));
      }
    }

    // command the remote io to send the camera power control request
    public void CmdCameraPower(bool powerOn) {
      if (m_simulationMode) {
        return;
      }
      // Power on is sent as 1 and off as 0 in the second argument.
      m_RemoteIO.Send(new CmdCamera((byte)0,
                                    (short)(powerOn ? 1 : 0)));
    }

    // command the remote io to send the camera lighting control request
    public void CmdCameraLighting(CameraDevice.LightKinds_t whichLight, CameraDevice.LightState_t state) {
      if (m_simulationMode) {
        return;
      }
      EZPDatastore.CommandIdSubType subType;

      // Each light kind is sent as the byte value of an EZPDatastore.CommandIdSubType member, with
      // unknown kinds falling back to the LightsFull value; the light state is cast to short.
      switch (whichLight) {
      case CameraDevice.LightKinds_t.LightsFull: subType = EZPDatastore.CommandIdSubType.TableMoveRel; break;
      case CameraDevice.LightKinds_t.LightsSide: subType = EZPDatastore.CommandIdSubType.TableMoveAbs; break;
      case CameraDevice.LightKinds_t.LightsChamber: subType = EZPDatastore.CommandIdSubType.TableMovePos; break;
      default: subType = EZPDatastore.CommandIdSubType.TableMoveRel; break;
      }
      m_RemoteIO.Send(new CmdCamera((byte)subType,
                                    (short)state));
    }

    // command the remote io to send carriage free float request
    public void CmdFreeFloat() {
      if (m_simulationMode) {
        return;
      }
      // Free float sends the same arguments, 3 and 0, as CmdCarriageMoveFromJetStation.
      m_RemoteIO.Send(new CmdCarriage(3,
                                      0));
    }

    // command the remote io to send carriage park request
    public void CmdCarriagePark() {
      if (m_simulationMode) {
        return;
      }
      m_RemoteIO.Send(new CmdCarriage(0,
                                      0));
    }

    // command the remote io to send carriage home request
    public void CmdCarriageHome() {
      if (m_simulationMode) {
        return;
      }
      m_RemoteIO.Send(new CmdCarriage(2,
                                      0));
    }

    public void CmdCarriageMoveFromJetStation() {
      if (m_simulationMode) {
        return;
      }
      m_RemoteIO.Send(new CmdCarriage(3,
                                      0));
    }

    // command the remote io to send cutter pickup test request
    public void CmdCutterPickUpTest() {
      if (m_simulationMode) {
        return;
      }
      m_RemoteIO.Send(new CmdCutterRequest(23,
                                           0));
    }

    // command the remote io to send cutter power toggle request
    public void CmdCutterPowerToggle() {
      if (m_simulationMode) {
        return;
      }
      m_RemoteIO.Send(new CmdCutterRequest(22,
                                           0));
    }

    // command the remote io to send vacuum power toggle request
    public void CmdVacuumPowerToggle() {
      if (m_simulationMode) {
        return;
      }
      m_RemoteIO.Send(new CmdVacuumRequest(2,
                                           0));
    }

    /// <summary>
    /// command the remote io to send foam cut request
    /// </summary>
    public void CmdFoamCut() {
      if (m_simulationMode) {
        return;
      }
      m_RemoteIO.Send(new CmdFoamCut());
    }

    // command the remote io to send jet stop request
    public void CmdJetStop() {
      if (m_simulationMode) {
        // In simulation both jets are set back to JetOK at once through the combined kind.
        m_jetDevices.SimulateJetAction_sim(JetKind_t.JetBldSpt, JetDevices.JetState_t.JetOK, 1);
      } else {
        m_RemoteIO.Send(new CmdPrinthead(146,
                                         0));
      }
    }

    // command the remote io to send jet voltage adjustment request
    public void CmdJetAdjustVoltageDifferential(JetVolume_t whichJetVol, int amount_v) {
      if (m_simulationMode) {
        switch (whichJetVol) {
        case JetVolume_t.JetVolUnknown:
        case JetVolume_t.JetVolHighBld:
        case JetVolume_t.JetVolLowBld:
        case JetVolume_t.JetVolHighSpt:
        case JetVolume_t.JetVolLowSpt:
          break;
        }
      } else {
        // amount_v is cast to short without range checks, so in the default unchecked context
        // 40000 becomes -25536; JetVolUnknown sends nothing.
        switch (whichJetVol) {
        case JetVolume_t.JetVolHighBld:
          m_RemoteIO.Send(new CmdPrinthead(134,
                                           (short)amount_v));
          break;
        case JetVolume_t.JetVolHighSpt:
          m_RemoteIO.Send(new CmdPrinthead(135,
                                           (short)amount_v));
          break;
        case JetVolume_t.JetVolLowBld:
          m_RemoteIO.Send(new CmdPrinthead(136,
                                           (short)amount_v));
          break;
        case JetVolume_t.JetVolLowSpt:
          m_RemoteIO.Send(new CmdPrinthead(137,
                                           (short)amount_v));
          break;
        default:
          break;
        }
      }
    }

    // command the remote io to send jet reset to last calibrated voltages request
    public void CmdJetSetLastCalVoltages(JetKind_t whichJet) {
      // Only JetBld and JetSpt produce a request; any other kind, including JetBldSpt, sends
      // nothing.
      switch (whichJet) {
      case JetKind_t.JetBld:
        m_RemoteIO.Send(new CmdPrinthead(138,
                                         0));
        break;
      case JetKind_t.JetSpt:
        m_RemoteIO.Send(new CmdPrinthead(139,
                                         0));
        break;
      default:
        break;
      }
    }

    // command the remote io to send jet reset to default voltages request
    public void CmdJetSetFactoryVoltages(JetKind_t whichJet) {
      // As with the last-calibrated reset, kinds other than JetBld and JetSpt send nothing.
      switch (whichJet) {
      case JetKind_t.JetBld:
        m_RemoteIO.Send(new CmdPrinthead(140,
                                         0));
        break;
      case JetKind_t.JetSpt:
        m_RemoteIO.Send(new CmdPrinthead(141,
                                         0));
        break;
      default:
        break;
      }
    }

    // command the remote io to send jet offset adjustment request
    public void CmdJetAdjustOffset(JetKind_t whichJet, JetDevices.JetAxis_t whichAxis, float amount_mil) {
      if (m_simulationMode) {
        switch (whichJet) {
        case JetKind_t.JetBld:
          switch (whichAxis) {
          case JetDevices.JetAxis_t.Xaxis:
            break;
          case JetDevices.JetAxis_t.Yaxis:
            break;
          }
          break;
        case JetKind_t.JetSpt:
          switch (whichAxis) {
          case JetDevices.JetAxis_t.Xaxis:
            break;
          case JetDevices.JetAxis_t.Yaxis:
            break;
          }
          break;
        }
      } else {
        // amount_mil is truncated toward zero by the cast, so 2.7 sends 2 and -1.5 sends -1;
        // fractions below one mil are lost, and an unmatched jet or axis sends nothing.
        switch (whichJet) {
        case JetKind_t.JetBld:
          switch (whichAxis) {
          case JetDevices.JetAxis_t.Xaxis:
            m_RemoteIO.Send(new CmdPrinthead(142,
                                             (short)amount_mil));
            break;
          case JetDevices.JetAxis_t.Yaxis:
            m_RemoteIO.Send(new CmdPrinthead(143,
                                             (short)amount_mil));
            break;
          }
          break;
        case JetKind_t.JetSpt:
          switch (whichAxis) {
          case JetDevices.JetAxis_t.Xaxis:
            m_RemoteIO.Send(new CmdPrinthead(144,
                                             (short)amount_mil));
            break;
          case JetDevices.JetAxis_t.Yaxis:
            m_RemoteIO.Send(new CmdPrinthead(145,
                                             (short)amount_mil));
            break;
          }
          break;
        }
      }
    }

    // command the remote io to send build fire request
    public void CmdJetFireBuild() {
      if (m_simulationMode) {
        // From here the jet commands follow one pattern: in simulation SimulateJetAction_sim sets
        // the jet state with the given value, otherwise a CmdPrinthead with its own code and a
        // zero argument is sent.
        m_jetDevices.SimulateJetAction_sim(JetKind_t.JetBld, JetDevices.JetState_t.JetFire, 10);
      } else {
        m_RemoteIO.Send(new CmdPrinthead(101,
                                         0));
      }
    }

    // command the remote io to send build fire-purge request
    public void CmdJetFirePurgeBuild() {
      if (m_simulationMode) {
        m_jetDevices.SimulateJetAction_sim(JetKind_t.JetBld, JetDevices.JetState_t.JetFirePurge, 10);
      } else {
        m_RemoteIO.Send(new CmdPrinthead(102,
                                         0));
      }
    }

    // command the remote io to send build purge request
    public void CmdJetPurgeBuild() {
      if (m_simulationMode) {
        m_jetDevices.SimulateJetAction_sim(JetKind_t.JetBld, JetDevices.JetState_t.JetPurge, 10);
      } else {
        m_RemoteIO.Send(new CmdPrinthead(100,
                                         0));
      }
    }

    // command the remote io to send build wipe request
    public void CmdJetWipeBuild() {
      if (m_simulationMode) {
        m_jetDevices.SimulateJetAction_sim(JetKind_t.JetBld, JetDevices.JetState_t.JetWipe, 10);
      } else {
        m_RemoteIO.Send(new CmdPrinthead(103,
                                         0));
      }
    }

    // command the remote io to send build test request
    public void CmdJetTestBuild() {
      if (m_simulationMode) {
        m_jetDevices.SimulateJetAction_sim(JetKind_t.JetBld, JetDevices.JetState_t.JetTest, 5);
      } else {
        m_RemoteIO.Send(new CmdPrinthead(104,
                                         0));
      }
    }

    // command the remote io to send build multi-test request
    public void CmdJetMultiTestBuild() {
      if (m_simulationMode) {
        m_jetDevices.SimulateJetAction_sim(JetKind_t.JetBld, JetDevices.JetState_t.JetTest, 15);
      } else {
        m_RemoteIO.Send(new CmdPrinthead(105,
                                         0));
      }
    }

    // command the remote io to send build quick recover request
    public void CmdJetQuickRecoverBuild() {
      if (m_simulationMode) {
        m_jetDevices.SimulateJetAction_sim(JetKind_t.JetBld, JetDevices.JetState_t.JetQuickRecovery, 10);
      } else {
        m_RemoteIO.Send(new CmdPrinthead(112,
                                         0));
      }
    }

    // command the remote io to send build full recover request
    public void CmdJetFullRecoverBuild() {
      if (m_simulationMode) {
        m_jetDevices.SimulateJetAction_sim(JetKind_t.JetBld, JetDevices.JetState_t.JetFullRecovery, 10);
      } else {
        m_RemoteIO.Send(new CmdPrinthead(113,
                                         0));
      }
    }

    // command the remote io to send build setup-for-pickup request
    public void CmdJetSetupBuild() {
      if (m_simulationMode) {
        // Setup has no simulation effect.
        return;
      }
      m_RemoteIO.Send(new CmdPrinthead(114,
                                       0));
    }

    // command the remote io to send build prepare-to-release-for-replacement request
    public void CmdJetReplaceBuild(bool start) {
      if (m_simulationMode) {
        if (start) {
          // In simulation only a start does anything: the cover request is queued and applied at
          // once unless the table is moving, then the jet enters the user-replace state.
          CmdCoverOpen();
          ExecuteCoverRequest_sim();
          m_jetDevices.SimulateJetAction_sim(JetKind_t.JetBld, JetDevices.JetState_t.JetUserReplace, 15);
        }
      } else {
        // The start flag chooses between two codes, 115 to start and 149 otherwise.
        m_RemoteIO.Send(new CmdPrinthead((byte)(start ? 115
                                                      : 149),
                                         0));
      }
    }

    // command the remote io to send build run-calibration request
    public void CmdJetCalibrateBuild() {
      if (m_simulationMode) {
        // In simulation the general calibration uses the same JetCalLowVol state as the low-volume
        // calibration below.
        m_jetDevices.SimulateJetAction_sim(JetKind_t.JetBld, JetDevices.JetState_t.JetCalLowVol, 12);
      } else {
        m_RemoteIO.Send(new CmdPrinthead(120,
                                         0));
      }
    }

    // command the remote io to send build run-calibration for low volume request
    public void CmdJetCalibrateLowVolumeBuild() {
      if (m_simulationMode) {
        m_jetDevices.SimulateJetAction_sim(JetKind_t.JetBld, JetDevices.JetState_t.JetCalLowVol, 12);
      } else {
        m_RemoteIO.Send(new CmdPrinthead(121,
                                         0));
      }
    }

    // command the remote io to send build run-calibration for high volume request
    public void CmdJetCalibrateHighVolumeBuild() {
      if (m_simulationMode) {
        m_jetDevices.SimulateJetAction_sim(JetKind_t.JetBld, JetDevices.JetState_t.JetCalHighVol, 12);
      } else {
        m_RemoteIO.Send(new CmdPrinthead(122,
                                         0));
      }
    }

    // command the remote io to send build run-calibration for offset request
    public void CmdJetCalibrateOffsetBuild() {
      if (m_simulationMode) {
        m_jetDevices.SimulateJetAction_sim(JetKind_t.JetBld, JetDevices.JetState_t.JetCalOffset, 10);
      } else {
        m_RemoteIO.Send(new CmdPrinthead(123,
                                         0));
      }
    }

    // command the remote io to send build lookup-E5-for-current-volume request
    public void CmdJetVerifyE5Build() {
      if (m_simulationMode) {
        m_jetDevices.SimulateJetAction_sim(JetKind_t.JetBld, JetDevices.JetState_t.JetCalManualE5, 10);
      } else {
        m_RemoteIO.Send(new CmdPrinthead(130, 0));
      }
    }

    // command the remote io to send build lookup-for-low-volume request
    public void CmdJetVerifyLowVolumeBuild() {
      if (m_simulationMode) {
        m_jetDevices.SimulateJetAction_sim(JetKind_t.JetBld, JetDevices.JetState_t.JetCalManualChipLow, 10);
      } else {
        m_RemoteIO.Send(new CmdPrinthead(128,
                                         0));
      }
    }

    // command the remote io to send build lookup-for-high-volume request
    public void CmdJetVerifyHighVolumeBuild() {
      if (m_simulationMode) {
        m_jetDevices.SimulateJetAction_sim(JetKind_t.JetBld, JetDevices.JetState_t.JetCalManualChipHigh, 10);
      } else {
        m_RemoteIO.Send(new CmdPrinthead(129,
                                         0));
      }
    }

    // command the remote io to send support fire request
    public void CmdJetFireSupport() {
      if (m_simulationMode) {
        m_jetDevices.SimulateJetAction_sim(JetKind_t.JetSpt, JetDevices.JetState_t.JetFire, 10);
      } else {
        m_RemoteIO.Send(new CmdPrinthead(107,
                                         0));
      }
    }

    // command the remote io to send support fire-purge request
    public void CmdJetFirePurgeSupport() {
      if (m_simulationMode) {
        m_jetDevices.SimulateJetAction_sim(JetKind_t.JetSpt, JetDevices.JetState_t.JetFirePurge, 10);
      } else {
        m_RemoteIO.Send(new CmdPrinthead(108,
                                         0));
      }
    }

    // command the remote io to send support purge request
    public void CmdJetPurgeSupport() {
      if (m_simulationMode) {
        m_jetDevices.SimulateJetAction_sim(JetKind_t.JetSpt, JetDevices.JetState_t.JetPurge, 10);
      } else {
        m_RemoteIO.Send(new CmdPrinthead(106,
                                         0));
      }
    }

    // command the remote io to send support wipe request
    public void CmdJetWipeSupport() {
      if (m_simulationMode) {
        m_jetDevices.SimulateJetAction_sim(JetKind_t.JetSpt, JetDevices.JetState_t.JetWipe, 10);
      } else {
        m_RemoteIO.Send(new CmdPrinthead(109,
                                         0));
      }
    }

    // command the remote io to send support test request
    public void CmdJetTestSupport() {
      if (m_simulationMode) {
        m_jetDevices.SimulateJetAction_sim(JetKind_t.JetSpt, JetDevices.JetState_t.JetTest, 10);
      } else {
        m_RemoteIO.Send(new CmdPrinthead(110,
                                         0));
      }
    }

    // command the remote io to send support multi-test request
    public void CmdJetMultiTestSupport() {
      if (m_simulationMode) {
        m_jetDevices.SimulateJetAction_sim(JetKind_t.JetSpt, JetDevices.JetState_t.JetTest, 10);
      } else {
        m_RemoteIO.Send(new CmdPrinthead(111,
                                         0));
      }
    }

    // command the remote io to send support quick recover request
    public void CmdJetQuickRecoverSupport() {
      if (m_simulationMode) {
        m_jetDevices.SimulateJetAction_sim(JetKind_t.JetSpt, JetDevices.JetState_t.JetQuickRecovery, 10);
      } else {
        m_RemoteIO.Send(new CmdPrinthead(116,
                                         0));
      }
    }

    // command the remote io to send support full recover request
    public void CmdJetFullRecoverSupport() {
      if (m_simulationMode) {
        m_jetDevices.SimulateJetAction_sim(JetKind_t.JetSpt, JetDevices.JetState_t.JetFullRecovery, 10);
      } else {
        m_RemoteIO.Send(new CmdPrinthead(117,
                                         0));
      }
    }

    // command the remote io to send support setup-for-pickup request
    public void CmdJetSetupSupport() {
      if (m_simulationMode) {
        return;
      }
      m_RemoteIO.Send(new CmdPrinthead(118,
                                       0));
    }

    // command the remote io to send support prepare-to-release-for-replacement request
    public void CmdJetReplaceSupport(bool start) {
      if (m_simulationMode) {
        if (start) {
          // Same sequence as the build replacement: queue and apply the cover open, then simulate
          // the replace state; a non-start call does nothing in simulation.
          CmdCoverOpen();
          ExecuteCoverRequest_sim();
          m_jetDevices.SimulateJetAction_sim(JetKind_t.JetSpt, JetDevices.JetState_t.JetUserReplace, 15);
        }
      } else {
        // The start flag chooses between 119 and 150.
        m_RemoteIO.Send(new CmdPrinthead((byte)(start ? 119
                                                      : 150),
                                         0));
      }
    }

    // command the remote io to send support run-calibration request
    public void CmdJetCalibrateSupport() {
      if (m_simulationMode) {
        // In simulation the general support calibration also uses the JetCalLowVol state.
        m_jetDevices.SimulateJetAction_sim(JetKind_t.JetSpt, JetDevices.JetState_t.JetCalLowVol, 10);
      } else {
        m_RemoteIO.Send(new CmdPrinthead(124,
                                         0));
      }
    }

    // command the remote io to send support run-calibration for low volume request
    public void CmdJetCalibrateLowVolumeSupport() {
      if (m_simulationMode) {
        m_jetDevices.SimulateJetAction_sim(JetKind_t.JetSpt, JetDevices.JetState_t.JetCalLowVol, 10);
      } else {
        m_RemoteIO.Send(new CmdPrinthead(125,
                                         0));
      }
    }

    // command the remote io to send support run-calibration for high volume request
    public void CmdJetCalibrateHighVolumeSupport() {
      if (m_simulationMode) {
        m_jetDevices.SimulateJetAction_sim(JetKind_t.JetSpt, JetDevices.JetState_t.JetCalHighVol, 10);
      } else {
        m_RemoteIO.Send(new CmdPrinthead(126,
                                         0));
      }
    }

    // command the remote io to send support run-calibration for offset request
    public void CmdJetCalibrateOffsetSupport() {
      if (m_simulationMode) {
        m_jetDevices.SimulateJetAction_sim(JetKind_t.JetSpt, JetDevices.JetState_t.JetCalOffset, 10);
      } else {
        m_RemoteIO.Send(new CmdPrinthead(127,
                                         0));
      }
    }

    // command the remote io to send support lookup-E5-for-current-volume request
    public void CmdJetVerifyE5Support() {
      if (m_simulationMode) {
        m_jetDevices.SimulateJetAction_sim(JetKind_t.JetSpt, JetDevices.JetState_t.JetCalManualE5, 10);
      } else {
        m_RemoteIO.Send(new CmdPrinthead(133, 0));
      }
    }

    // command the remote io to send support lookup-for-low-volume request
    public void CmdJetVerifyLowVolumeSupport() {
      if (m_simulationMode) {
        m_jetDevices.SimulateJetAction_sim(JetKind_t.JetSpt, JetDevices.JetState_t.JetCalManualChipLow, 10);
      } else {
        m_RemoteIO.Send(new CmdPrinthead(131,
                                         0));
      }
    }

    // command the remote io to send support lookup-for-high-volume request
    public void CmdJetVerifyHighVolumeSupport() {
      if (m_simulationMode) {
        m_jetDevices.SimulateJetAction_sim(JetKind_t.JetSpt, JetDevices.JetState_t.JetCalManualChipHigh, 10);
      } else {
        m_RemoteIO.Send(new CmdPrinthead(132,
                                         0));
      }
    }

    // command the remote io to send job clear request
    public void CmdJobClear() {
      if (m_simulationMode) {
        // Clearing an already empty job is a no-op in simulation, so the status text and USB flags
        // are left alone.
        if (m_jobModel.GetJobState() != JobModel.JobModelState_t.JobNone) {
          ChangeJobState_sim(JobModel.JobModelState_t.JobNone);
          m_USBdriveInserted_sim = false;
          m_USBdriveActive_sim = false;
          SetPrinterStatusText_sim("Job cleared.");
        }
      } else {
        m_RemoteIO.Send(new CmdClearJob());
      }
    }

    // command the remote io to send job finish request
    public void CmdJobFinish() {
      if (m_simulationMode) {
        // In simulation finishing needs a running or complete job on a plate in use; otherwise the
        // call is ignored.
        if (((m_jobModel.GetJobState() == JobModel.JobModelState_t.JobRunning)
             || (m_jobModel.GetJobState() == JobModel.JobModelState_t.JobComplete))
            && (m_plateDevice.GetPlateState() == PlateDevice.PlateState_t.PlateInUse)) {
          m_plateDevice.SetPlateState_sim(PlateDevice.PlateState_t.PlateJobFinished);
          CmdJobClear();
          // With a closed cover the table starts homing and a cover-open request is queued.
          // Because the table is then moving, the Idle change below is held back until the move
          // ends.
          if (m_printerStatus.GetCoverClosed()) {
            MoveTableHome_sim();
            CmdCoverOpen();
          }
          ChangeSystemStates_sim(PrinterStatus.PrinterState_t.Idle_st);
        }
      } else {
        m_RemoteIO.Send(new CmdFinishJob());
      }
    }

    // command the remote io to send job operations control request
    public void CmdJobPause() {
      if (m_simulationMode) {
        if ((GetPrinterStatus().GetSystemState() == PrinterStatus.PrinterState_t.JobRunning_st)
            || (GetPrinterStatus().GetSystemState() == PrinterStatus.PrinterState_t.JobWaiting_st)) {
          ChangeSystemStates_sim(PrinterStatus.PrinterState_t.JobPaused_st);
        }
      } else {
        m_RemoteIO.Send(new CmdPauseJob());
      }
    }

    // command the remote io to send job operations control request
    public void CmdJobResume() {
      if (m_simulationMode) {
        if (GetPrinterStatus().GetSystemState() == PrinterStatus.PrinterState_t.JobPaused_st) {
          ChangeSystemStates_sim(PrinterStatus.PrinterState_t.JobRunning_st);
        }
      } else {
        m_RemoteIO.Send(new CmdResumeJob());
      }
    }

    // command the remote io to send job operations control request
    public void CmdJobStart(bool skipCal) {
      if (m_simulationMode) {
        // The top-of-foam move starts first, so if the table has to travel, ChangeSystemStates_sim
        // holds JobRunning back until it arrives; the job state changes at once.
        MoveTableTopOfFoam_sim();
        ChangeSystemStates_sim(PrinterStatus.PrinterState_t.JobRunning_st);
        ChangeJobState_sim(JobModel.JobModelState_t.JobRunning);
      } else {
        // skipCal is sent as 1 or 0 in the second byte.
        m_RemoteIO.Send(new CmdStartJob((byte)0,
                                        (byte)(skipCal ? 1 : 0)));
      }
    }

    // command the remote io to send job operations control request
    public void CmdJobTerminate() {
      if (m_simulationMode) {
        // Only a running job is terminated. The Idle change may itself start a table move when the
        // cover is closed; the following MoveTableHome_sim then retargets that move home.
        if (m_jobModel.GetJobState() == JobModel.JobModelState_t.JobRunning) {
          ChangeSystemStates_sim(PrinterStatus.PrinterState_t.Idle_st);
          CmdJobClear();
          MoveTableHome_sim();
          CmdCoverOpen();
        }
      } else {
        m_RemoteIO.Send(new CmdTerminateJob());
      }
    }

    // command the remote io to send job cutback operations control request
    public void CmdJobCutBackToHeight(uint cutToHeight) {
      if (m_simulationMode) {
        return;
      }
      // The uint values of the cutback commands are cast to short, so 40000 is sent as -25536 and
      // 70000 as 4464.
      m_RemoteIO.Send(new CmdModelCutback(0,
                      (short)cutToHeight));
    }

    public void CmdJobCutBackByHeight(uint cutByHeight) {
      if (m_simulationMode) {
        return;
      }
      m_RemoteIO.Send(new CmdModelCutback(1,
                                          (short)cutByHeight));
    }

    public void CmdJobCutBackToLayer(uint cutToLayer) {
      if (m_simulationMode) {
        return;
      }
      m_RemoteIO.Send(new CmdModelCutback(2,
                                          (short)cutToLayer));
    }

    public void CmdJobCutBackByLayers(uint layersToCut) {
      if (m_simulationMode) {
        return;
      }
      m_RemoteIO.Send(new CmdModelCutback(3,
                                          (short)layersToCut));
    }

    public void CmdJobCutBackAbort() {
      if (m_simulationMode) {
        return;
      }
    }

    // command the remote io to send mds start calibration
    public void CmdMDScalStart(EZPDatastore.CommandIdSubType startMDScalKind) {
      if (m_simulationMode) {
        // common simulation stuff
        SetMDSSequenceStepNext_sim();
        m_MDScalTime_Sec_sim = 30;

        // The start subtype picks the simulated active jet: four subtypes choose the build jet,
        // three the support jet, and any other leaves it unchanged.
        switch (startMDScalKind) {
        case EZPDatastore.CommandIdSubType.TableHomeOp:
        case EZPDatastore.CommandIdSubType.TableMoveRel:
        case EZPDatastore.CommandIdSubType.TableMovePos:
        case EZPDatastore.CommandIdSubType.TableTopOfFoam:
          m_MDSDevice.SetActiveJet_sim(JetKind_t.JetBld);
          break;
        case EZPDatastore.CommandIdSubType.TableMoveAbs:
        case EZPDatastore.CommandIdSubType.TableTopOfModel:
        case EZPDatastore.CommandIdSubType.TableTop:
          m_MDSDevice.SetActiveJet_sim(JetKind_t.JetSpt);
          break;
        default:
          break;
        }
      } else {
        // The chosen subtype is sent as its byte value.
        m_RemoteIO.Send(new CmdMDSCalRequest((byte)startMDScalKind, 0));
      }
    }

    // command the remote io to send mds proceed calibration
    public void CmdMDScalProceed(MDSDevice.MDScalSequence_t step, int value) {
      if (m_simulationMode) {
        SetMDSSequenceStepNext_sim();
        m_MDScalTime_Sec_sim = 30;
      } else {
        EZPDatastore.CommandIdSubType cscost;
        // Only the two chip-weight wait steps have their own subtypes; every other step is sent as
        // the PaperAdvanceDistance value, with value cast to short.
        switch (step) {
        case MDSDevice.MDScalSequence_t.WaitingUserChipWeightSetup:
          cscost = EZPDatastore.CommandIdSubType.TableMidway;
          break;
        case MDSDevice.MDScalSequence_t.WaitingUserChipWeightEntry:
          cscost = EZPDatastore.CommandIdSubType.TableBottom;
          break;
        default:
          cscost = EZPDatastore.CommandIdSubType.PaperAdvanceDistance;
          break;
        }
        m_RemoteIO.Send(new CmdMDSCalRequest((byte)cscost,
                                         (short)value));
      }
    }

    // command the remote io to send mds chip weight entered
    public void CmdMDSchipWeightEntered(int chipWeight_mg) {
      if (m_simulationMode) {
        return;
      }
      // The weight in milligrams is cast to short, so values above 32767 wrap to negative numbers.
      m_RemoteIO.Send(new CmdModelCutback(8,
                                      (short)chipWeight_mg));
    }

    // command the remote io to send mds calibrate is running stop
    public void CmdMDSStop() {
      if (m_simulationMode) {
        SetMDSSequenceStepStop_sim();
      } else {
        // Stop and terminate go out as codes 11 and 12 with a zero argument; in simulation they
        // call the matching *_sim helpers.
        m_RemoteIO.Send(new CmdMDSCalRequest(11,
                                         0));
      }
    }

    // command the remote io to send mds calibrate is confirmed failed TERMINATE
    public void CmdMDSSCalTerminate() {
      if (m_simulationMode) {
        SetMDSSequenceStepTerminate_sim();
      } else {
        m_RemoteIO.Send(new CmdMDSCalRequest(12,
                                         0));
      }
    }

    // command the remote io to send paper feed request
    public void CmdPaperAutoFeed() {
      if (m_simulationMode) {
        return;
      }
      // The paper requests use codes 10 to 14 and have no simulation effect.
      m_RemoteIO.Send(new CmdPaperRequest(10,
                                          0));
    }

    // command the remote io to send paper advance by increments
    public void CmdPaperAdvance(int moveAmount_mils) {
      if (m_simulationMode) {
        return;
      }
      // The distance in mils is cast to short, so values above 32767 wrap.
      m_RemoteIO.Send(new CmdPaperRequest(11,
                                          (short)moveAmount_mils));
    }

    // command the remote io to send paper test
    public void CmdPaperTest() {
      if (m_simulationMode) {
        return;
      }
      m_RemoteIO.Send(new CmdPaperRequest(12,
                                          0));
    }

    // command the remote io to send paper solenoid-on request
    public void CmdPaperWipeSolenoidActivate() {
      if (m_simulationMode) {
        return;
      }
      m_RemoteIO.Send(new CmdPaperRequest(13,
                                          0));
    }

    // command the remote io to send paper stop auto-feed request
    public void CmdPaperStop() {
      if (m_simulationMode) {
        return;
      }
      m_RemoteIO.Send(new CmdPaperRequest(14,
                                          0));
    }

    // command the remote io to send plate cross-usage confirmation
    public void CmdPlateCrossUsageConfirmed(bool confirmed) {
      if (m_simulationMode) {
        // In simulation only an unrecognized plate is decided on: confirmation puts it in use,
        // refusal rejects it, and other plate states are left unchanged.
        if (m_plateDevice.GetPlateState() == PlateDevice.PlateState_t.PlateUnrecognized) {
          m_plateDevice.SetPlateState_sim(confirmed ? PlateDevice.PlateState_t.PlateInUse
                                          : PlateDevice.PlateState_t.PlateRejected);
        }
      } else {
        m_RemoteIO.Send(new CmdCrossPlateUsageConfirmed(confirmed));
      }
    }

    // command the remote io to send plate trim request
    public void CmdPlateTrimCut() {
      if (m_simulationMode) {
        // In simulation trimming only sets the plate state; nothing ends it automatically here.
        m_plateDevice.SetPlateState_sim(PlateDevice.PlateState_t.PlateTrimming);
      } else {
        m_RemoteIO.Send(new CmdTrimCut());
      }
    }

    // command the remote io to send plate barcode rescan request
    public void CmdPlateBarcodeRescan() {
      if (m_simulationMode) {
        return;
      }
      // A rescan sends the plate barcode type with the rescan status and a zero value.
      m_RemoteIO.Send(new CmdManualBarcode(
                      EZPDatastore.BarcodeType.BT_Plate
                      , EZPDatastore.BarcodeStatusType.BST_Rescan
                      , 0));
    }

    // command the remote io to send thermal setpoint
    public void CmdThermalSetPoint(ThermalKind_t thermalKind, int value_degC) {
      if (m_simulationMode) {
        // In simulation the set point is written straight into the thermal zone; an unmatched kind
        // changes nothing but still marks the data dirty.
        switch (thermalKind) {
        case ThermalKind_t.BuildJet:
          m_thermalDevices.BuildJet.m_setPt_degC = value_degC;
          break;
        case ThermalKind_t.BuildLine:
          m_thermalDevices.BuildLine.m_setPt_degC = value_degC;
          break;
        case ThermalKind_t.SupportJet:
          m_thermalDevices.SupportJet.m_setPt_degC = value_degC;
          break;
        case ThermalKind_t.SupportLine:
          m_thermalDevices.SupportLine.m_setPt_degC = value_degC;
          break;
        case ThermalKind_t.Tanks:
          m_thermalDevices.MaterialTanks.m_setPt_degC = value_degC;
          break;
        case ThermalKind_t.Chamber:
          m_thermalDevices.Chamber.m_setPt_degC = value_degC;
          break;
        }
        // Marks the thermal data dirty so anything watching the dirty flag sees the new value.
        m_thermalDevices.ForceDirtyData();
      } else {
        EZPDatastore.CommandIdSubType cscost;
        // Each thermal kind is sent as the byte value of an EZPDatastore.CommandIdSubType member;
        // Chamber and any unmatched kind share the TableTop value, and the set point is cast to
        // short.
        switch (thermalKind) {
        case ThermalKind_t.BuildJet:
          cscost = EZPDatastore.CommandIdSubType.TableMoveRel;
          break;
        case ThermalKind_t.BuildLine:
          cscost = EZPDatastore.CommandIdSubType.TableMoveAbs;
          break;
        case ThermalKind_t.SupportJet:
          cscost = EZPDatastore.CommandIdSubType.TableMovePos;
          break;
        case ThermalKind_t.SupportLine:
          cscost = EZPDatastore.CommandIdSubType.TableTopOfFoam;
          break;
        case ThermalKind_t.Tanks:
          cscost = EZPDatastore.CommandIdSubType.TableTopOfModel;
          break;
        case ThermalKind_t.Chamber:
        default:
          cscost = EZPDatastore.CommandIdSubType.TableTop;
          break;
        }
        m_RemoteIO.Send(new CmdThermalSetPoint((byte)cscost,
                                               (short)value_degC));
      }
    }

    // command the remote io to send thermal offset calibration
    public void CmdThermalOffset(ThermalKind_t thermalKind, int value_degC) {
      if (m_simulationMode) {
        switch (thermalKind) {
        case ThermalKind_t.BuildJet:
          // The simulated offset is the current reading minus the entered value, and the reading
          // is then set to that value. Example: reading 122 with 120 entered gives an offset of 2
          // and a reading of 120.
          m_thermalDevices.BuildJet.m_calOffset_degC = m_thermalDevices.BuildJet.GetReading_degC() - value_degC;
          m_thermalDevices.BuildJet.m_reading_degC = value_degC;
          break;
        case ThermalKind_t.BuildLine:
          m_thermalDevices.BuildLine.m_calOffset_degC = m_thermalDevices.BuildLine.GetReading_degC() - value_degC;
          m_thermalDevices.BuildLine.m_reading_degC = value_degC;
          break;
        case ThermalKind_t.SupportJet:
          m_thermalDevices.SupportJet.m_calOffset_degC = m_thermalDevices.SupportJet.GetReading_degC() - value_degC;
          m_thermalDevices.SupportJet.m_reading_degC = value_degC;
          break;
        case ThermalKind_t.SupportLine:
          m_thermalDevices.SupportLine.m_calOffset_degC = m_thermalDevices.SupportLine.GetReading_degC() - value_degC;
          m_thermalDevices.SupportLine.m_reading_degC = value_degC;
          break;
        case ThermalKind_t.Tanks:
          m_thermalDevices.MaterialTanks.m_calOffset_degC = m_thermalDevices.MaterialTanks.GetReading_degC() - value_degC;
          m_thermalDevices.MaterialTanks.m_reading_degC = value_degC;
          break;
        case ThermalKind_t.Chamber:
          m_thermalDevices.Chamber.m_calOffset_degC = m_thermalDevices.Chamber.GetReading_degC() - value_degC;
          m_thermalDevices.Chamber.m_reading_degC = value_degC;
          break;
        }
        m_thermalDevices.ForceDirtyData();
      } else {
        EZPDatastore.CommandIdSubType cscost;
        // Uses the same kind-to-subtype mapping as CmdThermalSetPoint.
        switch (thermalKind) {
        case ThermalKind_t.BuildJet:
          cscost = EZPDatastore.CommandIdSubType.TableMoveRel;
          break;
        case ThermalKind_t.BuildLine:
          cscost = EZPDatastore.CommandIdSubType.TableMoveAbs;
          break;
        case ThermalKind_t.SupportJet:
          cscost = EZPDatastore.CommandIdSubType.TableMovePos;
          break;
        case ThermalKind_t.SupportLine:
          cscost = EZPDatastore.CommandIdSubType.TableTopOfFoam;
          break;
        case ThermalKind_t.Tanks:
          cscost = EZPDatastore.CommandIdSubType.TableTopOfModel;
          break;
        case ThermalKind_t.Chamber:
        default:
          cscost = EZPDatastore.CommandIdSubType.TableTop;
          break;
        }
        m_RemoteIO.Send(new CmdThermalOffset((byte)cscost,
                                               (short)value_degC));
      }
    }

    // command the remote io to send table move relative request
    public void CmdTableMoveRelative(int amount_mils) {
      if (m_simulationMode) {
        return;
      }
      // Relative moves have no simulation effect; the distance is cast to short.
      m_RemoteIO.Send(new CmdTableMove(1, (short)amount_mils));
    }

    // command the remote io to send table home operation request
    public void CmdTableHomeOperation() {
      if (m_simulationMode) {
        // The simulated home move is skipped if the table is already home or moving up.
        MoveTableHome_sim();
      } else {
        m_RemoteIO.Send(new CmdTableMove(0, 0));
      }
    }

    // command the remote io to send table move to top position request
    public void CmdTableTop() {
      if (m_simulationMode) {
        // The simulator has no separate top position, so this runs the simulated home move.
        MoveTableHome_sim();
      } else {
        m_RemoteIO.Send(new CmdTableMove(6, 0));
      }
    }

    // command the remote io to send table move to midway position request
    public void CmdTableMidway() {
      if (m_simulationMode) {
        // Midway, bottom and stop have no simulation effect.
        return;
      }
      m_RemoteIO.Send(new CmdTableMove(7, 0));
    }

    // command the remote io to send table move to bottom position request
    public void CmdTableBottom() {
      if (m_simulationMode) {
        return;
      }
      m_RemoteIO.Send(new CmdTableMove(8, 0));
    }

    // command the remote io to send table move to top of foam request
    public void CmdTableTopOfFoam() {
      if (m_simulationMode) {
        MoveTableTopOfFoam_sim();
      } else {
        m_RemoteIO.Send(new CmdTableMove(4, 0));
      }
    }

    // command the remote io to send table move to top of model request
    public void CmdTableTopOfModel() {
      if (m_simulationMode) {
        MoveTableTopOfModel_sim();
      } else {
        m_RemoteIO.Send(new CmdTableMove(5, 0));
      }
    }

    // command the remote io to stop table move request
    public void CmdTableStop() {
      if (m_simulationMode) {
        return;
      }
      m_RemoteIO.Send(new CmdTableMove(9, 0));
    }

    // command the remote io to send tank level calibration
    public void CmdTankLevelCalibrate(MaterialKind_t kind, int depth_mils) {
      if (m_simulationMode) {
        // In simulation the depth is written straight into the tank; unknown kinds are ignored in
        // both modes.
        switch (kind) {
        case MaterialKind_t.BuildMaterial:
          m_tankDevices.BuildTank.SetMaterialDepth_mils_sim(depth_mils);
          break;
        case MaterialKind_t.SupportMaterial:
          m_tankDevices.SupportTank.SetMaterialDepth_mils_sim(depth_mils);
          break;
        default:
          break;
        }
      } else {
        switch (kind) {
        case MaterialKind_t.BuildMaterial:
          m_RemoteIO.Send(new CmdTankRequest(0,
                                             (short)depth_mils));
          break;
        case MaterialKind_t.SupportMaterial:
          m_RemoteIO.Send(new CmdTankRequest(1,
                                             (short)depth_mils));
          break;
        default:
          break;
        }
      }
    }

    // command the remote io to send material add request
    public void CmdMaterialAddRequested(MaterialKind_t materialKind) {
      if (m_simulationMode) {
        // In simulation adding material only queues a cover-open request.
        RequestCoverOpen_sim();
      } else {
        byte requestKind;
        switch (materialKind) {
        case MaterialKind_t.BuildMaterial: requestKind = 1; break;
        case MaterialKind_t.SupportMaterial: requestKind = 2; break;
        // Unknown material kinds are still sent, with request kind 0.
        default: requestKind = 0; break;
        }
        m_RemoteIO.Send(new CmdTankRequest(2,
                                           requestKind));
      }
    }

    // command the remote io to send material barcode placed
    public void CmdMaterialBarcodePlaced(MaterialKind_t materialKind) {
      if (m_simulationMode) {
        return;
      }
      // Unlike CmdMaterialAddRequested, an unknown kind leaves requestKind at 0 and nothing is
      // sent.
      byte requestKind = 0;
      switch (materialKind) {
      case MaterialKind_t.BuildMaterial: requestKind = 1; break;
      case MaterialKind_t.SupportMaterial: requestKind = 2; break;
      }
      if (requestKind != 0) {
        m_RemoteIO.Send(new CmdTankRequest(3,
                                         requestKind));
      }
    }

    // command the remote io to send manual barcode
    public void CmdBarcodeManual(EZPDatastore.BarcodeType barcodeType, EZPDatastore.BarcodeStatusType statusType, uint barcodeValue) {
      if (m_simulationMode) {
        return;
      }
      // Passes the type, status and value through unchanged.
      m_RemoteIO.Send(new CmdManualBarcode(barcodeType, statusType, barcodeValue));
    }

    #region ProcessRemoteData() and helper methods

    /// <summary>
    /// Set while the receive queue is being drained, so a call made during a drain returns at once
    /// instead of starting a nested loop.
    /// </summary>
    private bool m_inProcessRemoteData = false;
    public void ProcessRemoteData() {
      if (!m_inProcessRemoteData) {
        m_inProcessRemoteData = true;
        // The count is read on every pass, so messages queued during the drain are handled in the
        // same call.
        while (m_RemoteIO.ReceiveQueueCount > 0) {
          Command command = m_RemoteIO.DequeueReceiveQueue();
          // Null entries and plain CmdMsg messages are dropped.
          if (command == null || command.GetType() == typeof(CmdMsg)) continue;
          // Only CmdData messages and their subclasses are processed; any other command type is
          // dequeued and discarded.
          if (typeof(CmdData).IsInstanceOfType(command) || command.GetType().IsSubclassOf(typeof(CmdData))) {
            CmdData cmdData = command as CmdData;
            // The system dirty counter goes up once per data message, before dispatch, including
            // for unknown subtypes.
            m_printerStatus.IncSystemDirtyData();
            // Each case casts with as; a payload of the wrong type becomes null, which the
            // handlers below ignore.
            switch (cmdData.SubCommand) {
            case EZPDatastore.SubType.CmdDataConnectionStatus: ProcessConnectionStatus(cmdData as CmdDataConnectionStatus); break;
            case EZPDatastore.SubType.CmdDataCommandEnables: ProcessCommandEnables(cmdData as CmdDataCommandEnables); break;
            case EZPDatastore.SubType.CmdDataFaultStatus: ProcessFaultStatus(cmdData as CmdDataFaultStatus); break;
            case EZPDatastore.SubType.CmdDataLEDStatus: ProcessLEDStatus(cmdData as CmdDataLEDStatus); break;
            case EZPDatastore.SubType.CmdDataJetMemory: ProcessJetMemory(cmdData as CmdDataJetMemory); break;
            case EZPDatastore.SubType.CmdDataJetStatus: ProcessJetStatus(cmdData as CmdDataJetStatus); break;
            case EZPDatastore.SubType.CmdDataJetUsage: ProcessJetUsage(cmdData as CmdDataJetUsage); break;
            case EZPDatastore.SubType.CmdDataJetCal: ProcessJetCal(cmdData as CmdDataJetCal); break;
            case EZPDatastore.SubType.CmdDataCalJob: ProcessJobCal(cmdData as CmdDataCalJob); break;
            case EZPDatastore.SubType.CmdDataJobStatus: ProcessJobStatus(cmdData as CmdDataJobStatus); break;
            case EZPDatastore.SubType.CmdDataMachineSpecs: ProcessMachineSpecs(cmdData as CmdDataMachineSpecs); break;
            case EZPDatastore.SubType.CmdDataMDSStatus: ProcessMDSStatus(cmdData as CmdDataMDSStatus); break;
            case EZPDatastore.SubType.CmdDataMultiJetCheck: ProcessJetCheckMulti(cmdData as CmdDataMultiJetCheck); break;
            case EZPDatastore.SubType.CmdDataPlateStatus: ProcessPlateStatus(cmdData as CmdDataPlateStatus); break;
            case EZPDatastore.SubType.CmdDataServerStatus: ProcessServerStatus(cmdData as CmdDataServerStatus); break;
            case EZPDatastore.SubType.CmdDataTable: ProcessTableStatus(cmdData as CmdDataTable); break;
            case EZPDatastore.SubType.CmdDataThermalDevice: ProcessThermalDevice(cmdData as CmdDataThermalDevice); break;
            case EZPDatastore.SubType.CmdDataTankDevices: ProcessTankDevices(cmdData as CmdDataTankDevices); break;
            case EZPDatastore.SubType.CmdDataBarcodeScanResult: ProcessBarcodeScanResult(cmdData as CmdDataBarcodeScanResult, this); break;
            // An unknown subtype is logged and the message is otherwise dropped.
            default: Log.Error(string.Format("ProcessRemoteData(), unknown cmdData.SubCommand, {0}.", cmdData.SubCommand)); break;
            }
          }
        }
        // Cleared once the queue is empty, so the next call can drain again.
        m_inProcessRemoteData = false;
      }
    }

    private void ProcessConnectionStatus(CmdDataConnectionStatus cs) {
      if (cs != null) {
        // Connection data replaces the cable states in one call.
        m_cableCollection.SetValuesDataStore(cs.Data);
      }
    }

    /// <summary>
    /// Copy of the last seen enable values, compared field by field with each new message; before
    /// the first message it holds its default values.
    /// </summary>
    private EZPDatastore.CommandEnables m_ceLastData;
    private void ProcessCommandEnables(CmdDataCommandEnables ce) {
      if (ce != null) {
        // The full enable set is stored first, then the groups that changed force their device
        // objects dirty.
        m_commandEnables.SetValuesDataStore(ce.Data);

        // Only the camera enable is tracked for the camera object.
        if (ce.Data.CameraEnable != m_ceLastData.CameraEnable) {
          m_ceLastData.CameraEnable = ce.Data.CameraEnable;
          m_cameraDevice.ForceDirtyData();
        }

        // Any change among the six job enables refreshes the job model and records all six.
        if ((m_ceLastData.StartJobEnable != ce.Data.StartJobEnable)
            || (m_ceLastData.PauseJobEnable != ce.Data.PauseJobEnable)
            || (m_ceLastData.ResumeJobEnable != ce.Data.ResumeJobEnable)
            || (m_ceLastData.ClearJobEnable != ce.Data.ClearJobEnable)
            || (m_ceLastData.TerminateJobEnable != ce.Data.TerminateJobEnable)
            || (m_ceLastData.FinishJobEnable != ce.Data.FinishJobEnable)) {
          m_ceLastData.StartJobEnable = ce.Data.StartJobEnable;
          m_ceLastData.PauseJobEnable = ce.Data.PauseJobEnable;
          m_ceLastData.ResumeJobEnable = ce.Data.ResumeJobEnable;
          m_ceLastData.ClearJobEnable = ce.Data.ClearJobEnable;
          m_ceLastData.TerminateJobEnable = ce.Data.TerminateJobEnable;
          m_ceLastData.FinishJobEnable = ce.Data.FinishJobEnable;

          m_jobModel.ForceDirtyData();
        }

        // Print head and jet maintenance enables drive the jet devices.
        if ((m_ceLastData.PrintheadsEnable != ce.Data.PrintheadsEnable)
            || (m_ceLastData.JetMaintBldEnable != ce.Data.JetMaintBldEnable)
            || (m_ceLastData.JetMaintSptEnable != ce.Data.JetMaintSptEnable)) {
          m_ceLastData.PrintheadsEnable = ce.Data.PrintheadsEnable;
          m_ceLastData.JetMaintBldEnable = ce.Data.JetMaintBldEnable;
          m_ceLastData.JetMaintSptEnable = ce.Data.JetMaintSptEnable;

          m_jetDevices.ForceDirtyData();
        }

        // Table move, trim cut and foam cut enables drive the table device.
        if ((m_ceLastData.MoveTableEnable != ce.Data.MoveTableEnable)
            || (m_ceLastData.TrimCutEnable != ce.Data.TrimCutEnable)
            || (m_ceLastData.FoamCutEnable != ce.Data.FoamCutEnable)) {
          m_ceLastData.MoveTableEnable = ce.Data.MoveTableEnable;
          m_ceLastData.TrimCutEnable = ce.Data.TrimCutEnable;
          m_ceLastData.FoamCutEnable = ce.Data.FoamCutEnable;

          m_tableDevice.ForceDirtyData();
        }

        // The two add-material enables drive the tank devices.
        if ((m_ceLastData.AddBldMatEnable != ce.Data.AddBldMatEnable)
            || (m_ceLastData.AddSptMatEnable != ce.Data.AddSptMatEnable)) {
          m_ceLastData.AddBldMatEnable = ce.Data.AddBldMatEnable;
          m_ceLastData.AddSptMatEnable = ce.Data.AddSptMatEnable;

          m_tankDevices.ForceDirtyData();
        }
      }
    }

    private void ProcessFaultStatus(CmdDataFaultStatus fs) {

    }

    private void ProcessJobCal(CmdDataCalJob cj) {
      if (cj != null) {
        // Calibration job data and job status data both go to the same job model.
        m_jobModel.SetValuesDataStore(cj.Data);
      }
    }

    private void ProcessJobStatus(CmdDataJobStatus js) {
      if (js != null) {
        m_jobModel.SetValuesDataStore(js.Data);
      }
    }

    private void ProcessJetCal(CmdDataJetCal jc) {
      if (jc != null) {
        // The five jet subtypes all feed m_jetDevices.SetValuesDataStore with their own payload.
        m_jetDevices.SetValuesDataStore(jc.Data);
      }
    }

    private void ProcessJetCheckMulti(CmdDataMultiJetCheck mjc) {
      if (mjc != null) {
        m_jetDevices.SetValuesDataStore(mjc.Data);
      }
    }

    private void ProcessJetMemory(CmdDataJetMemory jm) {
      if (jm != null) {
        m_jetDevices.SetValuesDataStore(jm.Data);
      }
    }

    private void ProcessJetStatus(CmdDataJetStatus js) {
      if (js != null) {
        m_jetDevices.SetValuesDataStore(js.Data);
      }
    }

    private void ProcessJetUsage(CmdDataJetUsage ju) {
      if (ju != null) {
        m_jetDevices.SetValuesDataStore(ju.Data);
      }
    }

    private void ProcessLEDStatus(CmdDataLEDStatus LEDs) {
      if (LEDs != null) {
        // LED data goes only to the LED object; ProcessServerStatus never forces it dirty.
        m_LEDDevices.SetValuesDataStore(LEDs.Data);
      }
    }

    private void ProcessMachineSpecs(CmdDataMachineSpecs ms) {
      if (ms != null) {
        m_machineSpecs.SetValuesDataStore(ms.Data);
      }
    }

    private void ProcessMDSStatus(CmdDataMDSStatus ms) {
      if (ms != null) {
        m_MDSDevice.SetValuesDataStore(ms.Data);
      }
    }

    private void ProcessPlateStatus(CmdDataPlateStatus ps) {
      if (ps != null) {
        m_plateDevice.SetValuesDataStore(ps.Data);
      }
    }

    private void ProcessServerStatus(CmdDataServerStatus ss) {
      if (ss != null) {
        // The cover state is read before the printer status is updated below, since that update
        // replaces it.
        PrinterStatus.CoverState_t lastCoverState = m_printerStatus.GetCoverState();
        // One server status payload updates seven objects in turn, ending with the job model.
        m_cameraDevice.SetValuesDataStore(ss.Data);
        m_MDSDevice.SetValuesDataStore(ss.Data);
        m_paperDevice.SetValuesDataStore(ss.Data);
        m_plateDevice.SetValuesDataStore(ss.Data);
        m_printerStatus.SetValuesDataStore(ss.Data);
        m_cutterVacuumDevices.SetValuesDataStore(ss.Data);
        m_jobModel.SetValuesDataStore(ss.Data);
        // Compares the raw cover value with the earlier state; any change forces fourteen device
        // objects dirty so every display depending on the cover refreshes.
        if ((ss.Data.m_coverState != (int)lastCoverState)) {
          m_cableCollection.ForceDirtyData();
          m_carriageDevice.ForceDirtyData();
          m_cameraDevice.ForceDirtyData();
          m_cutterVacuumDevices.ForceDirtyData();
          m_jetDevices.ForceDirtyData();
          m_jobModel.ForceDirtyData();
          m_machineSpecs.ForceDirtyData();
          m_MDSDevice.ForceDirtyData();
          m_paperDevice.ForceDirtyData();
          m_plateDevice.ForceDirtyData();
          m_printerStatus.ForceDirtyData();
          m_tableDevice.ForceDirtyData();
          m_tankDevices.ForceDirtyData();
          m_thermalDevices.ForceDirtyData();
        }
      }
    }

    private void ProcessTableStatus(CmdDataTable ts) {
      if (ts != null) {
        m_tableDevice.SetValuesDataStore(ts.Data);
      }
    }

    /// <summary>
    /// Reloaded from m_MaxNeedBarcodeCount when either tank starts asking for a material barcode;
    /// nothing in this class counts it down.
    /// </summary>
    public long m_NeedBarcodeCount;
    public long m_MaxNeedBarcodeCount;

    private void ProcessTankDevices(CmdDataTankDevices td) {
      if (td != null) {
        // The nag flags are sampled before the update so that only a change from no tank nagging
        // to at least one nagging reloads the counter.
        bool lastNagging = m_tankDevices.BuildTank.m_materialAdded.NagForMaterialBarcode || m_tankDevices.SupportTank.m_materialAdded.NagForMaterialBarcode;

        m_tankDevices.SetValuesDataStore(td.Data);

        if (!lastNagging) {
          if (m_tankDevices.BuildTank.m_materialAdded.NagForMaterialBarcode || m_tankDevices.SupportTank.m_materialAdded.NagForMaterialBarcode) {
            // While a nag continues, later messages leave the counter alone.
            m_NeedBarcodeCount = m_MaxNeedBarcodeCount;
          }
        }
      }
    }

    private void ProcessThermalDevice(CmdDataThermalDevice td) {
      if (td != null) {
        m_thermalDevices.SetValuesDataStore(td.Data);
        m_jobModel.SetValuesDataStore(td.Data);
        m_jetDevices.SetValuesDataStore(td.Data);
      }
    }

    private void ProcessBarcodeScanResult(CmdDataBarcodeScanResult bsr, EZPstatus EZPstatus) {
      // incoming error?
      if (bsr != null) {
        // A zero m_success means the barcode could not be read; any other value counts as success.
        if (bsr.Data.m_success == 0) {
          // can't read bar code, display message form
          if (m_BarcodeEntry_Form == null || m_BarcodeEntry_Form.IsDisposed) {
            // init barcode entry third-level child form
            m_BarcodeEntry_Form = new BarcodeEntry_Form(EZPstatus, (EZPDatastore.BarcodeType)bsr.Data.m_barcodeType, BarcodeEntry_Form.BarcodeEntryReason.BER_CantRead);
            // Flagged so TransferPopupFormOwnership moves it along with the other system-state
            // popups.
            m_BarcodeEntry_Form.OwnedBySystemStateForm = true;
            try {
              // The owner may still be null before any transfer; a failed assignment is logged and
              // the form is shown anyway.
              m_BarcodeEntry_Form.Owner = m_activeSystemModeForm;
            } catch (Exception e) {
              Log.Error(string.Format("EZPringterStatus::ProcessBarcodeScanResult, can't transfer ownership, {0}.",e.ToString()));
            }
            m_BarcodeEntry_Form.Show();
          }
          // A form that already exists is raised again rather than duplicated.
          m_BarcodeEntry_Form.BringToFront();
          m_BarcodeEntry_Form.Focus();
        } else {
          // success
          if (m_BarcodeEntry_Form != null) {
            // A successful scan closes the entry form and drops the reference, so the next failure
            // builds a new one.
            m_BarcodeEntry_Form.CloseOutForm();
            m_BarcodeEntry_Form = null;
          }
        }
      }
    }

    #endregion

    public EZPstatus() {
      // m_RemoteIO already exists here because field initializers run before the constructor body;
      // the device objects built below are the ones every getter returns.
      m_machineSpecs = new MachineSpecs();
      m_printerStatus = new PrinterStatus();
      m_commandEnables = new CommandEnables();
      m_cableCollection = new CableCollection();
      m_cameraDevice = new CameraDevice("Camera");
      m_carriageDevice = new CarriageDevice();
      m_jetDevices = new JetDevices();
      // The job model receives the same static logger this class uses.
      m_jobModel = new JobModel(Log);
      m_LEDDevices = new LEDDevices("LEDindicators");
      m_MDSDevice = new MDSDevice("MDS");
      m_paperDevice = new PaperDevice("PaperTape");
      // Plate and table start in their Unknown states until remote data or the simulator sets
      // them.
      m_plateDevice = new PlateDevice("BuildPlate", PlateDevice.PlateState_t.PlateUnknown);
      m_tableDevice = new TableDevice("TheTable", TableDevice.TableState_t.TableUnknown);
      m_tankDevices = new TankDevices();
      m_thermalDevices = new ThermalDevices();
      m_cutterVacuumDevices = new CutterVacuumDevices("Cutter-Vacuum");
    }

    // objects
    MachineSpecs m_machineSpecs;
    PrinterStatus m_printerStatus;
    CableCollection m_cableCollection;
    CommandEnables m_commandEnables;
    CameraDevice m_cameraDevice;
    CarriageDevice m_carriageDevice;
    JetDevices m_jetDevices;
    JobModel m_jobModel;
    LEDDevices m_LEDDevices;
    MDSDevice m_MDSDevice;
    PaperDevice m_paperDevice;
    PlateDevice m_plateDevice;
    TableDevice m_tableDevice;
    TankDevices m_tankDevices;
    ThermalDevices m_thermalDevices;
    CutterVacuumDevices m_cutterVacuumDevices;
    /// <summary>
    /// Built with a null form and true as soon as an EZPstatus is created, and public, so other
    /// code can reach the link directly as well as through GetRemoteIO.
    /// </summary>
    public RemoteIO m_RemoteIO = new RemoteIO((Form)null, true);

    // Popup message Form object
    private Exception m_debugException = null;
    /// <summary>
    /// Popup form references start null; this class itself creates only m_BarcodeEntry_Form, and
    /// TransferPopupFormOwnership re-parents the ones flagged OwnedBySystemStateForm.
    /// </summary>
    public AboutSystem_Form m_aboutSystem_Form = null;
    public ReadyStatus_Form m_readyStatus_Form = null;
    public BarcodeNeeded_Form m_NeedBarcode_Form = null;
    public CableDisconnectInfo_Form m_cableInfo_Form = null;
    public CameraInfo_Form m_cameraInfo_Form = null;
    public CameraMaint_Form m_cameraMaint_Form = null;
    public CommConnectInfo_Form m_commConnectInfo_Form = null;
    public CutterInfo_Form m_cutterInfo_Form = null;
    public FunctionalTest_Form m_functionalTest_Form = null;
    public JobCutback_Form m_jobCutback_Form = null;
    public JobInfo_Form m_jobInfo_Form = null;
    public JobStatus_Form m_jobStatus_Form = null;
    public MDSInfo_Form m_MDSInfo_Form = null;
    public MDSCalibration_Form m_MDScalibration_Form = null;
    /// <summary>
    /// Created by ProcessBarcodeScanResult on a failed scan and cleared there on the next
    /// successful one.
    /// </summary>
    public BarcodeEntry_Form m_BarcodeEntry_Form = null;
    public PaperInfo_Form m_paperInfo_Form = null;
    public PlateInfo_Form m_plateInfo_Form = null;
    public PrintheadInfo_Form m_printheadInfo_Form = null;
    public PrintheadInfo_Form m_printheadInfoSecondary_Form = null;
    public PrintheadMaintenance_Form m_printheadMaint_Form = null;
    public PrintheadCalibration_Form m_printheadCalibration_Form = null;
    public PrintheadVerification_Form m_printheadVerification_Form = null;
    public PrintheadReplace_Form m_printheadReplace_Form = null;
    public TableInfo_Form m_tableInfo_Form = null;
    public TableMaint_Form m_tableMaint_Form = null;
    public TankInfo_Form m_tankInfo_Form = null;
    public TankMaintenance_Form m_tankMaintenance_Form = null;
    public TemperatureInfo_Form m_thermalInfo_Form = null;
    public ThermalDeviceProperties_Form m_thermalProperties_Form = null;
    public VacuumInfo_Form m_vacuumInfo_Form = null;

    // the active system mode form
    private Form m_activeSystemModeForm = null;
  }
}
