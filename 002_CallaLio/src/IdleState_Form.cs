/*
 * Runs the printer's idle and standby screen: a main menu of status icons and actions, with two
 * submenu panels laid over it, all fed from the shared EZPstatus object. The owner calls
 * IdleStateUpdate with the current system state. That method polls each device model through its
 * own GetDirtyData counter and repaints only the icons whose data changed, then recomputes button
 * enables, the ready-status icon and, in engineering mode, the debug labels. HibernateForm hides
 * the form and stops the simulation timer, and the next IdleStateUpdate shows it again. In
 * simulation mode the timer tick steps cover, plate and model-upload state machines. Most icon
 * clicks open detail forms held in EZPstatus fields, so one instance of each is reused and owned
 * by this form.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace CallaLio
{
    /// <summary>
    /// This form reveals the IDLE state of the printer. There are two subforms. 
    /// The main submenu shows task icons available to the user. 
    /// The lower submenu shows advanced maintenance icons.
    /// The main submenu falls away when the user selects a maintenance task.
    /// Maintenance tasks are listed in section 4.9.2.2 of the GUI Users Manual.
    /// </summary>

    public partial class IdleState_Form : Form
    {
        /// <summary>
        /// Shared status hub passed to the constructor. Every device model below is fetched from it
        /// once, and every user command from this screen is sent back through it.
        /// </summary>
        private EZPstatus m_EZPstatus;
        private PrinterStatus m_printerStatus;
        private CameraDevice m_cameraDevice;
        private CutterVacuumDevices m_cutterVacuumDevices;
        private JetDevices m_jetDevices;
        private JobModel m_jobModel;
        private PaperDevice m_paperDevice;
        private PlateDevice m_plateDevice;
        private TableDevice m_tableDevice;
        private TankDevices m_tankDevices;
        private ThermalDevices m_thermalDevices;
        /// <summary>
        /// Set by HibernateForm and cleared by the next IdleStateUpdate, which uses it to show the
        /// form again and restart the simulation timer.
        /// </summary>
        private bool m_hibernating;

        /// <summary>
        /// Submenu depth: 0 shows only the main menu, 1 adds submenu 1 on top and 2 adds submenu 2
        /// above that. ProceedToMoreInfo and ReturnFromMoreInfo change it one step at a time, and
        /// the panel visibility follows it.
        /// </summary>
        private int m_menuLevel;
        private string m_formName;

        /// <summary>
        /// Change counters, each passed by reference to one GetDirtyData call in IdleStateUpdate;
        /// the block behind a call repaints only when that call returns true.
        /// m_machineSpecsDataCount and m_printerStatusDataCount work the same way even though their
        /// names lack Dirty.
        /// </summary>
        private uint m_systemDirtyDataCount;
        private uint m_jobDirtyDataCount;
        private uint m_jetsDirtyDataCount;
        private uint m_machineSpecsDataCount;
        private uint m_paperDirtyDataCount;
        private uint m_plateDirtyDataCount;
        private uint m_printerStatusDataCount;
        private uint m_tankDirtyDataCount;
        private uint m_thermalDirtyDataCount;

        /// <summary>
        /// Non-null while a plate cross-usage question is open. IdleStateUpdate checks it so it
        /// never opens a second dialog, and it disposes the dialog once the plate is no longer
        /// unrecognized.
        /// </summary>
        private UserConfirm_Form m_crossPlateUsageQuery_Form;
        /// <summary>
        /// Plate trim confirmation dialog. It is rebuilt only when missing or disposed, so repeated
        /// taps on Plate Trim bring back the same dialog.
        /// </summary>
        private UserConfirm_Form m_confirmPlateTrim_Form;

        /// <summary>
        /// Designer position of the printhead icon, captured in the constructor. IdleStateUpdate
        /// restores it while the thermal icon is visible and otherwise moves the printhead icon
        /// into the thermal icon's spot.
        /// </summary>
        private System.Drawing.Point m_Printheads_PrintheadStatusIcon48x48_UC_LocationSaved;

        /// <summary>
        /// Last job name written to JobName_label, so the label is rewritten only when the name
        /// actually changes.
        /// </summary>
        private string m_jobName;
        /// <summary>
        /// Engineering mode as last applied to the debug panel; IdleStateUpdate compares it with
        /// the current mode to detect a switch.
        /// </summary>
        private bool m_engModeLast;

        //data used for simulation mode
        private bool m_simMode;
        /// <summary>
        /// Count of simulation ticks spent in the current plate state. The timer raises it only
        /// while the table is still, and ChangePlateStates_sim resets it, so each plate phase is
        /// timed from its own start.
        /// </summary>
        private int m_counterFoamPlate_sim;
        /// <summary>
        /// Simulated model upload progress: 0 means waiting for a USB drive, and 1 to 70 are the
        /// steps that ModelUploadSimulation_sim walks through.
        /// </summary>
        private int m_counterModelLoad_sim;
        //end of sim mode stuff

        public IdleState_Form(EZPstatus EZPstatus)
        {
            // InitializeComponent has to run first, because the lines below read the designer-set
            // locations of the printhead icon and the steering-wheel picture.
            InitializeComponent();

            m_EZPstatus = EZPstatus;
            // Read once. It decides whether the simulation timer is ever enabled and whether the
            // controller-connection test for the ready icon is skipped.
            m_simMode = m_EZPstatus.GetSimulationMode();

            // Device models are cached here. IdleStateUpdate and the simulation methods read these
            // fields on every pass instead of asking EZPstatus again each time.
            m_cameraDevice = m_EZPstatus.GetCameraDevice();
            m_cutterVacuumDevices = m_EZPstatus.GetCutterVacuumDevices();
            m_jobModel = m_EZPstatus.GetJobModel();
            m_jetDevices = m_EZPstatus.GetJetDevices();
            m_printerStatus = m_EZPstatus.GetPrinterStatus();
            m_paperDevice = m_EZPstatus.GetPaperDevice();
            m_plateDevice = m_EZPstatus.GetPlateDevice();
            m_tankDevices = m_EZPstatus.GetTankDevices();
            m_tableDevice = m_EZPstatus.GetTableDevice();
            m_thermalDevices = m_EZPstatus.GetThermalDevices();

            // The steering-wheel picture shows only in simulation mode on a primary screen
            // narrower than 500 pixels, the width class of the 480-pixel panels used here.
            if (m_simMode)
            {
                this.SteeringWheelRequest_pictureBox.Visible = m_simMode && 
                                (System.Windows.Forms.Screen.PrimaryScreen.Bounds.Width < 500);
            }

            // Taken before any update moves the icon, so the designer spot at (344, 11) can always
            // be restored later.
            m_Printheads_PrintheadStatusIcon48x48_UC_LocationSaved = Printheads_PrintheadStatusIcon48x48_UC.Location;

            //Quit button is same location as Steering Wheel graphic, so
            //go ahead and match it in case user snaps a screen shot in sim mode
            Quit_button.Location = this.SteeringWheelRequest_pictureBox.Location;            
        }

        private void IdleState_Form_Load(object sender, EventArgs e)
        {
            // Layout is suspended so the many position and visibility changes below are applied
            // together when ResumeLayout runs at the end.
            this.SuspendLayout();

            // Keeps the designer caption before Text is replaced further down with either Standby
            // or System Idle.
            m_formName = this.Text;

            // The network icon takes the form's background color so it blends in no matter what
            // color the form ends up with.
            this.GUI_networkStatusIcon60x24_UC.SetBackColor = this.BackColor;

            //keep dentul and jewerly buttons matching
            this.ClearJobDental_iconClickable_UC.Location = ClearJobJewelry_iconClickable_UC.Location;

            //not ready yet
            this.CameraMaint_iconClickable_UC.Visible = false;
            this.Diagnostics_iconClickable_UC.Visible = false;

            //To avoid apparent missing paper, to avoid seeing smaller form borders around larger
            IdleStateSubMenu1_panel.Location = new System.Drawing.Point(0, 0);
            // The designer places the submenus below the main menu at Y 280 and 566. Moving both
            // to the origin makes each one cover the 480 by 274 main menu exactly when it is
            // brought to the front.
            IdleStateSubMenu2_panel.Location = new System.Drawing.Point(0, 0);

            //force sub submenus invisible
            this.IdleStateSubMenu1_panel.Visible = false;
            // Both submenus start hidden so that what is on screen matches m_menuLevel, which
            // starts at 0.
            this.IdleStateSubMenu2_panel.Visible = false;

            //init model name
            this.JobName_label.Text = "";

            //System Idle or Standby (could be there when GUI restarts
            this.Text = m_printerStatus.GetSystemState() == PrinterStatus.PrinterState_t.Standby_st ? "Standby" : "System Idle";

            //try this
            this.Build_TankStatus48x48_UC.ShowAddMaterial = true;
            this.Support_TankStatus48x48_UC.ShowAddMaterial = true;

            // Machine kind goes to the job and ready icons now. IdleStateUpdate pushes it to the
            // job icon again whenever the machine specs report new data.
            MachineKind_t machineKind = m_EZPstatus.GetMachineSpecs().GetMachineKind();
            this.ModelJob_jobStatusIcon48x48_UC.SetMachineKind(machineKind);
            this.Idle_ReadyStatus_48x48_UC.SetMachineKind(machineKind);

            //Set engMode, but make it different so that, if true, we'll set it at first update;
            //Default build is in non-eng mode, so user won't see IdleStateSubMenu2 initially
            m_engModeLast = !m_printerStatus.GetEngineeringMode();

            // Only in simulation mode is the status text cleared and the timer started; otherwise
            // the timer stays off for the form's whole life.
            if (m_simMode)
            {
                m_EZPstatus.SetPrinterStatusText_sim("");
                this.IdleStateSimulationTimer_timer.Enabled = true;
            }

            this.ResumeLayout();
        }

        /// <summary>
        /// Hides the form but keeps it alive, so the menu level, cached counters and job name
        /// survive until IdleStateUpdate shows it again. The timer is stopped so the simulation
        /// does not advance while the form is hidden.
        /// </summary>
        public void HibernateForm()
        {
            this.Visible = false;
            this.IdleStateSimulationTimer_timer.Enabled = false;
            m_hibernating = true;
        }

        /// <summary>
        /// The timer is disabled before Dispose so no Tick handler runs on a form that is being
        /// torn down.
        /// </summary>
        public void CloseOutForm()
        {
            this.IdleStateSimulationTimer_timer.Enabled = false;
            this.Dispose();
        }


        /// <summary>
        /// Receives the answer from the cross-usage dialog opened in IdleStateUpdate and passes it
        /// to EZPstatus unchanged.
        /// </summary>
        private void CrossUsePlate_Callback(bool confirmed)
        {
            m_EZPstatus.CmdPlateCrossUsageConfirmed(confirmed);
        }

        /// <summary>
        /// Each block below is independent and runs only when its own source reports new data.
        /// Button enables and debug labels are the exceptions: they are refreshed on every call.
        /// The sysState argument drives the standby checks, while some lines read the system state
        /// directly from m_printerStatus.
        /// </summary>
        public void IdleStateUpdate(PrinterStatus.PrinterState_t sysState)
        {
            //check for hibernation
            if (m_hibernating)
            {
                // Coming out of hibernation: the form is shown and raised, and the simulation
                // timer that HibernateForm stopped is restarted.
                m_hibernating = false;
                this.Visible = true;
                this.BringToFront();
                if (m_simMode)
                {
                    this.IdleStateSimulationTimer_timer.Enabled = true;
                }
            }

            //update engineering mode label
            bool engineeringMode = m_printerStatus.GetEngineeringMode();
            // Example: if engineering mode is off at load, m_engModeLast starts as true. The first
            // call then sees a mismatch, hides the debug panel and calls ReturnFromMoreInfo, which
            // does nothing at level 0. Later calls skip this block until the mode really changes.
            if (m_engModeLast != engineeringMode)
            {
                m_engModeLast = engineeringMode;
                this.StatusDebug1_panel.Visible = engineeringMode;

                //force menu back to top level as it will be the wrong size for current mode
                this.ReturnFromMoreInfo(1); //goes back to main menu
            }
            
            //machine kind stuff, before job and system states
            if (m_EZPstatus.GetMachineSpecs().GetDirtyData(ref m_machineSpecsDataCount))
            {
                // Both clear-job icons sit at the same spot (set in Load), and this pair of
                // assignments makes exactly one of them visible according to the dental flag.
                MachineKind_t machineKind = m_EZPstatus.GetMachineSpecs().GetMachineKind();
                this.ModelJob_jobStatusIcon48x48_UC.SetMachineKind(machineKind);

                bool isDental = m_EZPstatus.GetMachineSpecs().GetMachineIsDentalIcon();
                this.ClearJobJewelry_iconClickable_UC.Visible = !isDental;
                this.ClearJobDental_iconClickable_UC.Visible = isDental;
            }


            //read GUI-to-GUI connection state
            if (m_printerStatus.GetDirtyData(ref m_printerStatusDataCount))
            {
                //update GUI network status icon
                this.GUI_networkStatusIcon60x24_UC.SetNetworkConnectionCount(m_printerStatus.GetGUIConnectionCount());

                // A lost network connection overrides the lockout state, so the icon reads Unknown
                // whatever GetGUILockoutState would return.
                if (m_printerStatus.GetNetworkState() != PrinterStatus.CommState_t.Connected)
                {
                    this.GUI_networkStatusIcon60x24_UC.NetworkStatus = NetworkStatusIcon60x24_UC.NetworkStatus_t.NetworkUnknown;
                }
                else switch (m_printerStatus.GetGUILockoutState())
                    {
                        // Lockout inactive shows OK and lockout held by remote GUIs shows Locked;
                        // any other lockout value falls through to Unknown.
                        case PrinterStatus.GUILockoutState_t.GUILockoutInactive:
                            this.GUI_networkStatusIcon60x24_UC.NetworkStatus = NetworkStatusIcon60x24_UC.NetworkStatus_t.NetworkOK;
                            break;
                        case PrinterStatus.GUILockoutState_t.GUILockoutActiveRemoteGUIs:
                            this.GUI_networkStatusIcon60x24_UC.NetworkStatus = NetworkStatusIcon60x24_UC.NetworkStatus_t.NetworkLocked;
                            break;
                        default:
                            this.GUI_networkStatusIcon60x24_UC.NetworkStatus = NetworkStatusIcon60x24_UC.NetworkStatus_t.NetworkUnknown;
                            break;
                    }
            }

            //read job status
            if (m_jobModel.GetDirtyData(ref m_jobDirtyDataCount))
            {
                JobModel.JobModelState_t jobState = m_jobModel.GetJobState();
                // A ready job that still needs extra cooling gets its own icon; every other case
                // goes through the ordinary SetJobStatus mapping.
                if ((jobState == JobModel.JobModelState_t.JobReady) && 
                    m_jobModel.GetExtraCoolingRequired())
                {
                    this.ModelJob_jobStatusIcon48x48_UC.JobStatus = JobStatusIcon48x48_UC.JobStatus_t.JobExtraCooling;
                }
                else
                {
                    this.ModelJob_jobStatusIcon48x48_UC.SetJobStatus(jobState);  //do before setting label
                }

                string jobName = m_jobModel.GetJobName();
                // Compared as strings. If the name first read matches the initial null in
                // m_jobName, the label keeps the empty text set in Load.
                if (m_jobName != jobName)
                    this.JobName_label.Text = m_jobName = jobName;
            }

            if (m_tankDevices.GetDirtyData(ref m_tankDirtyDataCount))
            {
                // Each tank icon warns only when its level is exactly LevelEmpty; any other level
                // just updates the gauge and clears the warning.
                TankDevices.MaterialLevel_t buildLevel = this.m_tankDevices.GetMaterialLevel(MaterialKind_t.BuildMaterial);
                this.Build_TankStatus48x48_UC.SetTankLevel(buildLevel);
                this.Build_TankStatus48x48_UC.WarningActive = (buildLevel == TankDevices.MaterialLevel_t.LevelEmpty);

                TankDevices.MaterialLevel_t supportLevel = this.m_tankDevices.GetMaterialLevel(MaterialKind_t.SupportMaterial);
                this.Support_TankStatus48x48_UC.SetTankLevel(supportLevel);
                this.Support_TankStatus48x48_UC.WarningActive = (supportLevel == TankDevices.MaterialLevel_t.LevelEmpty);

                //conditionally appearing mini-status
                this.Build_TankStatus48x48_UC.MiniStatus = this.Support_TankStatus48x48_UC.MiniStatus =
                    (sysState == PrinterStatus.PrinterState_t.Standby_st) ?
                        MiniStatus_UC.MiniStatus_t.StatusNone : MiniStatus_UC.MiniStatus_t.StatusOK;
            }

            if (m_paperDevice.GetDirtyData(ref m_paperDirtyDataCount))
            {
                PaperDevice.PaperState_t paperState = m_paperDevice.GetPaperState();
                this.Paper_PaperStatusIcon48x48_UC.SetPaperStatus(paperState);
                // Jammed, empty, low, device fault and sensor fault raise the warning. Every other
                // paper state, unknown included, clears it.
                switch (paperState)
                {
                    case PaperDevice.PaperState_t.PaperDeviceJammed:
                    case PaperDevice.PaperState_t.PaperDeviceEmpty:
                    case PaperDevice.PaperState_t.PaperDeviceLow:
                    case PaperDevice.PaperState_t.PaperDeviceFault:
                    case PaperDevice.PaperState_t.PaperSensorFault:
                        this.Paper_PaperStatusIcon48x48_UC.WarningActive = true;
                        break;
                    default:
                        this.Paper_PaperStatusIcon48x48_UC.WarningActive = false;
                        break;
                }
            }

            if (m_plateDevice.GetDirtyData(ref m_plateDirtyDataCount))
            {
                PlateDevice.PlateState_t plateState = m_plateDevice.GetPlateState();
                // A plate in use is shown the same way as a finished job on this screen. The
                // cross-usage test below also sees the substituted value.
                if (plateState == PlateDevice.PlateState_t.PlateInUse)
                    plateState = PlateDevice.PlateState_t.PlateJobFinished;
                this.FoamPlate_plateStatusIcon48x48_UC.SetPlateStatus(plateState);

                // The dialog opens only when all three hold: the plate is unrecognized, EZPstatus
                // is asking for confirmation, and no dialog is already open.
                if ((plateState == PlateDevice.PlateState_t.PlateUnrecognized) &&
                    m_EZPstatus.GetSystemPlateCrossUsageConfirmRequest() &&
                    (this.m_crossPlateUsageQuery_Form == null))
                {
                    this.SuspendLayout();

                    this.m_crossPlateUsageQuery_Form = new UserConfirm_Form(
                        this.m_EZPstatus, UserConfirm_Form.QueryKind_t.PlateCrossUsage,
                        new UserConfirm_Form.ConfirmedCallback(CrossUsePlate_Callback));
                    m_crossPlateUsageQuery_Form.Show();
                    // Set after Show and taken from the dialog's own size, centered on this form
                    // and lowered 15 pixels. For example, a 492-wide form and a 300-wide dialog
                    // give an X offset of (492 - 300) / 2 = 96.
                    m_crossPlateUsageQuery_Form.Location = new System.Drawing.Point(this.Location.X +
                        ((this.Size.Width - m_crossPlateUsageQuery_Form.Size.Width) / 2),
                        this.Location.Y + ((this.Size.Height - m_crossPlateUsageQuery_Form.Size.Height) / 2) + 15);
                    // Clearing the request means the dialog is not reopened on later updates
                    // unless EZPstatus raises the request again.
                    m_EZPstatus.SetSystemPlateCrossUsageConfirmRequest(false);

                    this.ResumeLayout();
                }
                else
                    if (m_crossPlateUsageQuery_Form != null && plateState != PlateDevice.PlateState_t.PlateUnrecognized)
                    {
                        // The field is set back to null so a later unrecognized plate can open a
                        // fresh dialog. This only runs on a pass where plate data is new.
                        m_crossPlateUsageQuery_Form.Dispose();
                        m_crossPlateUsageQuery_Form = null;
                    }
            }

            // Both dirty calls are made before the test, so the thermal call, and its counter, is
            // never skipped by the short-circuit of the || below.
            bool jetsDirty = m_jetDevices.GetDirtyData(ref m_jetsDirtyDataCount);
            bool thermalsDirty = m_thermalDevices.GetDirtyData(ref m_thermalDirtyDataCount);
            if (jetsDirty || thermalsDirty)
            {
                bool thermalVisible;
                // The thermal icon is hidden in Init and Standby. In every other state it shows
                // only while at least one thermal zone is stabilizing.
                switch (sysState)
                {
                    case (PrinterStatus.PrinterState_t.Init_st):
                    case (PrinterStatus.PrinterState_t.Standby_st):
                        thermalVisible = false;
                        break;
                    default:
                        thermalVisible = this.m_thermalDevices.GetAnyThermalStabilizing();
                        break;
                }
                bool printheadsVisible = false;

                this.SystemTemps_thermalStatusIcon30x48_UC.Visible = thermalVisible;
                this.Printheads_PrintheadStatusIcon48x48_UC.Visible = printheadsVisible;

                //move to avoid overlap
                this.Printheads_PrintheadStatusIcon48x48_UC.Location = (
                    thermalVisible) ? 
                    m_Printheads_PrintheadStatusIcon48x48_UC_LocationSaved : 
                    SystemTemps_thermalStatusIcon30x48_UC.Location;

                if (jetsDirty)
                {
                    if (printheadsVisible)
                    {
                        JetDevices.JetState_t jetState = 
                            m_jetDevices.GetJetState(JetKind_t.JetBldSpt);
                        JetDevices.JetTestResult_t jetTest = 
                            m_jetDevices.GetJetTest(JetKind_t.JetBldSpt);
                        JetDevices.JetCalState_t jetCal = 
                            m_jetDevices.GetJetCalState(JetKind_t.JetBldSpt);

                        this.Printheads_PrintheadStatusIcon48x48_UC.
                            SetPrintheadStatus(jetState, jetTest);
                        this.Printheads_PrintheadStatusIcon48x48_UC.
                            WarningActive = m_jetDevices.GetJetFaulted(JetKind_t.JetBldSpt);

                        //conditionally appearing mini-status
                        this.Printheads_PrintheadStatusIcon48x48_UC.MiniStatus =
                            (sysState == PrinterStatus.PrinterState_t.Standby_st) ?
                            MiniStatus_UC.MiniStatus_t.StatusNone :
                             MiniStatus_UC.MiniStatus_t.StatusOK;
                    }
                }

                if (thermalsDirty)
                {
                    if (thermalVisible)
                    {
                        //base decision upon overall status
                        ThermalDevices.ThermalStatus_t thermalStat = m_thermalDevices.GetAnyThermalStatus();
                        ThermalStatusIcon30x48_UC.ThermalStatus_t thermalStatNew;
                        bool thermalWarning = false;
                        // A communication fault wins over every other case, standby included, and
                        // is shown without the warning flag.
                        if (thermalStat == ThermalDevices.ThermalStatus_t.ThermalFaultComm)
                        {
                            thermalStatNew = ThermalStatusIcon30x48_UC.ThermalStatus_t.ThermalFaultComm;
                        }
                        else if (sysState == PrinterStatus.PrinterState_t.Standby_st)
                        {
                            thermalStatNew = ThermalStatusIcon30x48_UC.ThermalStatus_t.ThermalStandby;
                        }
                        else
                        {
                            // Starts from warning. Out-of-range and over or under faults keep it;
                            // stabilizing and any other status clear it again.
                            thermalWarning = true;
                            switch (thermalStat)
                            {
                                case (ThermalDevices.ThermalStatus_t.ThermalOutOfRange):
                                    thermalStatNew = ThermalStatusIcon30x48_UC.ThermalStatus_t.ThermalBeyondRange;
                                    break;
                                case (ThermalDevices.ThermalStatus_t.ThermalFaultComm):
                                    thermalStatNew = ThermalStatusIcon30x48_UC.ThermalStatus_t.ThermalFaultComm;
                                    break;
                                case (ThermalDevices.ThermalStatus_t.ThermalFaultOver):
                                    thermalStatNew = ThermalStatusIcon30x48_UC.ThermalStatus_t.ThermalFaultOver;
                                    break;
                                case (ThermalDevices.ThermalStatus_t.ThermalFaultUnder):
                                    thermalStatNew = ThermalStatusIcon30x48_UC.ThermalStatus_t.ThermalFaultUnder;
                                    break;
                                case (ThermalDevices.ThermalStatus_t.ThermalStabilizing):
                                    thermalStatNew = ThermalStatusIcon30x48_UC.ThermalStatus_t.ThermalStablization;
                                    thermalWarning = false;
                                    break;
                                default:
                                    thermalStatNew = ThermalStatusIcon30x48_UC.ThermalStatus_t.ThermalNormal;
                                    thermalWarning = false;
                                    break;
                            }
                        }

                        this.SystemTemps_thermalStatusIcon30x48_UC.ThermalStatus = thermalStatNew;
                        this.SystemTemps_thermalStatusIcon30x48_UC.WarningActive = thermalWarning;

                        //conditionally appearing mini-status
                        this.SystemTemps_thermalStatusIcon30x48_UC.MiniStatus =
                            (sysState == PrinterStatus.PrinterState_t.Standby_st) ?
                            MiniStatus_UC.MiniStatus_t.StatusNone :
                             MiniStatus_UC.MiniStatus_t.StatusOK;
                    }
                }
            }

            //set user input button enables based on latest data
            this.OpenCover_iconClickable_UC.Enabled = m_EZPstatus.GetSystemCoverOpenAllowed();
            // These enables are recomputed on every call, whatever data changed. That is what
            // re-enables the Open and Start icons after their click handlers disable them.
            this.StartJob_iconClickable_UC.Enabled = m_EZPstatus.GetSystemJobStartAllowed();
            // The skip-calibration box shows only in engineering mode while the system is Idle.
            // StartJob reads its Checked value.
            this.SkipCal_checkBox.Visible = engineeringMode && 
                (sysState == PrinterStatus.PrinterState_t.Idle_st);

            //standby support
            this.WakeSystem_iconClickable_UC.Visible = m_printerStatus.GetSystemState() == PrinterStatus.PrinterState_t.Standby_st ? true : m_EZPstatus.GetSystemWakeAllowed();
            // Wake is always visible in standby and otherwise follows GetSystemWakeAllowed.
            // Standby is enabled only when it is allowed and the system is not already in standby.
            this.EnterStandby_iconClickable_UC.Enabled = m_EZPstatus.GetSystemStandbyAllowed() && (m_printerStatus.GetSystemState() != PrinterStatus.PrinterState_t.Standby_st);

            this.PrintheadMaint_iconClickable_UC.Enabled = true;    //always enable so user may get to test failure alerts
            // Re-enables plate trim only when allowed, undoing the disable made in
            // PlateTrim_Callback once the system permits trimming again.
            this.PlateTrim_iconClickable_UC.Enabled = m_EZPstatus.GetSystemPlateTrimAllowed();
            // One flag drives both the jewelry and the dental clear-job icons.
            this.ClearJobJewelry_iconClickable_UC.Enabled =
            this.ClearJobDental_iconClickable_UC.Enabled = m_EZPstatus.GetSystemJobClearAllowed();
            this.CameraMaint_iconClickable_UC.Enabled = true;
            this.TableMaint_iconClickable_UC.Enabled = true;
            this.OneTouchLogRetrieval_iconClickable_UC.Enabled = m_EZPstatus.GetOneTouchLogRetrievalAllowed();
            
            //update ready status alert icon
            if (m_printerStatus.GetSystemDirtyData(ref m_systemDirtyDataCount))
            {
                // The icon is picked by the first condition that matches, in priority order. Only
                // the final ready case hides it. Table motion, an open cover and a cover that
                // failed to open also make it blink.
                ReadyStatus_48x48_UC.ReadyStatus_t readyStatus = ReadyStatus_48x48_UC.ReadyStatus_t.NoIcon;
                bool alertVisible = true;
                bool readyBlink = false;
                PrinterStatus.CommState_t commState = m_printerStatus.GetSSIctrlCommState();
                // The controller-connection check applies only outside simulation mode, so a
                // simulated run goes on to the table, cover and fault states.
                if (commState != PrinterStatus.CommState_t.Connected && !m_simMode)
                {
                    readyStatus = ReadyStatus_48x48_UC.ReadyStatus_t.NotConnectedIcon;
                }
                else if (m_tableDevice.GetTableInMotion())
                {
                    // While the table moves, moving up or down picks the matching arrow, and any
                    // other moving state shows the home icon. All three blink.
                    if (m_tableDevice.GetTableState() == TableDevice.TableState_t.TableMovingUp)
                    {
                        readyStatus = ReadyStatus_48x48_UC.ReadyStatus_t.TableUpIcon;
                    }
                    else if (m_tableDevice.GetTableState() == TableDevice.TableState_t.TableMovingDown)
                    {
                        readyStatus = ReadyStatus_48x48_UC.ReadyStatus_t.TableDownIcon;
                    }
                    else
                    {
                        readyStatus = ReadyStatus_48x48_UC.ReadyStatus_t.TableHomeIcon;
                    }

                    readyBlink = true;
                }
                else if (sysState == PrinterStatus.PrinterState_t.Standby_st)
                {
                    readyStatus = ReadyStatus_48x48_UC.ReadyStatus_t.StandbyIcon;
                }
                else if (m_EZPstatus.GetSystemBusyDoingPrep())
                {
                    readyStatus = ReadyStatus_48x48_UC.ReadyStatus_t.BusyIcon;
                }
                else if (m_EZPstatus.GetSystemReadyButCoverOpen())
                {
                    readyStatus = ReadyStatus_48x48_UC.ReadyStatus_t.CloseCoverIcon;
                    readyBlink = true;
                }
                else if (m_EZPstatus.GetSystemAnyFaultActive() || m_EZPstatus.GetSystemUserInteractionRequired())
                {
                    // Faults and required user interaction are tested before a cover that failed
                    // to open, caution and camera use, so they take the icon first.
                    readyStatus = ReadyStatus_48x48_UC.ReadyStatus_t.NotReadyIcon;
                }
                else if (m_printerStatus.GetCoverState() == PrinterStatus.CoverState_t.CoverFailedToOpen)
                {
                    readyStatus = ReadyStatus_48x48_UC.ReadyStatus_t.CoverOpenFailedIcon;
                    readyBlink = true;
                }
                else if (m_EZPstatus.GetSystemCautionStatus())
                {
                    readyStatus = ReadyStatus_48x48_UC.ReadyStatus_t.CautionIcon;
                }
                else if (m_cameraDevice.GetCameraInUse())
                {
                    readyStatus = ReadyStatus_48x48_UC.ReadyStatus_t.CameraBusyIcon;
                }
                else
                {
                    // Only this fully ready case hides the alert icon.
                    readyStatus = ReadyStatus_48x48_UC.ReadyStatus_t.ReadyIcon;
                    alertVisible = false;
                }

                this.Idle_ReadyStatus_48x48_UC.ReadyStatus = readyStatus;
                this.Idle_ReadyStatus_48x48_UC.Visible = alertVisible;
                this.Idle_ReadyStatus_48x48_UC.BlinkActive = readyBlink;
            }

            //stuff to see internal status variables
            if (engineeringMode)
            {
                // In engineering mode the debug labels are rewritten on every call, not only when
                // their sources report new data.
                this.systemStateDebug_label.Text = string.Format("(system: {0})",
                    m_printerStatus.GetSystemState().ToString());

                this.paperStatusDebug_label.Text = string.Format("(paper: {0})",
                    m_paperDevice.GetPaperState().ToString());

                this.plateStatusDebug_label.Text = string.Format("(plate: {0} bc: {1})",
                    m_plateDevice.GetPlateState().ToString(), m_plateDevice.GetBarcode());

                this.jobStatusDebug_label.Text = string.Format("(job: {0})",
                    m_jobModel.GetJobState().ToString());

                this.jetBldStatusDebug_label.Text = string.Format("(jetB: {0}, {1})",
                    m_jetDevices.BuildJet.GetJetState().ToString(),
                    m_jetDevices.BuildJet.GetJetTest().ToString());
                
                this.jetSptStatusDebug_label.Text = string.Format("(jetS: {0}, {1})",
                    m_jetDevices.SupportJet.GetJetState().ToString(),
                    m_jetDevices.SupportJet.GetJetTest().ToString());

                this.tableStatusDebug_label.Text = string.Format("(table: {0} {1} {2})",
                    m_tableDevice.GetTableState().ToString(),
                    m_tableDevice.GetTablePosition_mils(),
                    m_tableDevice.GetTopOfFoamPosition_mils());

                TankDevices.MaterialLevel_t supportLevel = this.m_tankDevices.GetMaterialLevel(MaterialKind_t.SupportMaterial);
                TankDevices.MaterialLevel_t buildLevel = this.m_tankDevices.GetMaterialLevel(MaterialKind_t.BuildMaterial);
                // The tank label uses each tank object's own ToString output rather than the
                // levels read just above.
                this.tanksStatusDebug_label.Text = string.Format("(tanks: S-{0} B-{1})",
                    this.m_tankDevices.SupportTank.ToString(),
                    this.m_tankDevices.BuildTank.ToString());

                this.cameraStatusDebug_label.Text = string.Format("(camera: {0})",
                    this.m_cameraDevice.GetCameraState().ToString());

                // Cutter and vacuum states come as ready-made strings from the device model.
                this.cutterVacStatusDebug_label.Text = string.Format("(cut/vac: {0}, {1})",
                    this.m_cutterVacuumDevices.GetCutterStateStr(),
                    this.m_cutterVacuumDevices.GetVacuumStateStr());
            }
        }

        /// <summary>
        /// This function sets the state of the plate device for simulation mode and synchronizes
        /// camera device state as needed.
        /// </summary>
        /// <param name="newState">new plate device state for simulation mode</param>
        private void ChangePlateStates_sim(PlateDevice.PlateState_t newState)
        {
            this.m_plateDevice.SetPlateState_sim(newState);
            // Resetting the counter starts the new phase's timing from zero. For example, after
            // PlateNew switches to PlateTrimming, 151 more still ticks pass before the plate turns
            // clean.
            this.m_counterFoamPlate_sim = 0;

            // The camera shows scanning while the plate scans. Moving to any other plate state
            // resets the camera to OK only if it was scanning, and leaves other camera states
            // alone.
            if (newState == PlateDevice.PlateState_t.PlateScanning)
                this.m_EZPstatus.GetCameraDevice().SetCameraState_sim(
                    CameraDevice.CameraDeviceState_t.CameraDeviceScanning);
            else
                //don't leave camera in Scanning mode
                if (this.m_EZPstatus.GetCameraDevice().GetCameraState() ==
                    CameraDevice.CameraDeviceState_t.CameraDeviceScanning)
                    this.m_EZPstatus.GetCameraDevice().SetCameraState_sim(
                        CameraDevice.CameraDeviceState_t.CameraDeviceOK);
        }

        /// <summary>
        /// Called on every simulation tick. At 0 it waits for an inserted, inactive USB drive with
        /// no job loaded, then starts at 1. Each later tick adds one: at 2 it reports checking the
        /// drive, at 20 loading, at 30 loaded, at 40 checking, and at 70 the job becomes ready with
        /// a demo name, the drive flags clear and the counter returns to 0.
        /// </summary>
        private void ModelUploadSimulation_sim()
        {
            if (m_counterModelLoad_sim > 0)
            {
                m_counterModelLoad_sim++;
                if (m_counterModelLoad_sim == 2)
                {
                    this.m_EZPstatus.ChangeJobState_sim(JobModel.JobModelState_t.JobModelLoading);
                    this.m_EZPstatus.SetPrinterStatusText_sim("Checking USB drive, please wait...");
                }

                if (m_counterModelLoad_sim == 20)
                {
                    this.m_EZPstatus.ChangeJobState_sim(JobModel.JobModelState_t.JobModelLoading);
                    this.m_EZPstatus.SetPrinterStatusText_sim("Loading model file, please wait...");
                }

                if (m_counterModelLoad_sim == 30)
                {
                    this.m_EZPstatus.ChangeJobState_sim(JobModel.JobModelState_t.JobModelLoaded);
                    this.m_EZPstatus.SetPrinterStatusText_sim("Model file loaded.");
                }

                if (m_counterModelLoad_sim == 40)
                {
                    this.m_EZPstatus.ChangeJobState_sim(JobModel.JobModelState_t.JobModelChecking);
                    this.m_EZPstatus.SetPrinterStatusText_sim("Checking file, please wait...");
                }

                if (m_counterModelLoad_sim == 70)
                {
                    this.m_EZPstatus.ChangeJobState_sim(JobModel.JobModelState_t.JobReady);
                    this.m_EZPstatus.SetPrinterStatusText_sim("");
                    this.m_jobModel.SetJobName_sim("C:\\CustomerJob\\DemoJob");
                    this.m_EZPstatus.SetUSBdriveInserted_sim(false);
                    this.m_EZPstatus.SetUSBdriveActive_sim(false);
                    // Back to 0 so that a later USB insert can start another simulated upload.
                    m_counterModelLoad_sim = 0;
                }
            }
            else
            {
                if (this.m_EZPstatus.GetUSBdriveInserted_sim() && !this.m_EZPstatus.GetUSBdriveActive_sim())
                {
                    // Either JobNone or the enum's default value counts as having no job loaded.
                    if (this.m_jobModel.GetJobState() == JobModel.JobModelState_t.JobNone ||
                        this.m_jobModel.GetJobState() == default(JobModel.JobModelState_t))
                    {
                        m_counterModelLoad_sim = 1;
                        // Marking the drive active keeps the idle branch from restarting the
                        // upload while the counter is running.
                        this.m_EZPstatus.SetUSBdriveActive_sim(true);
                    }
                }
            }
        }
        
        /// <summary>
        /// Called on every simulation tick. It turns the simulated plate state into the plate icon,
        /// mini status, warning and status text, and moves timed phases on by comparing
        /// m_counterFoamPlate_sim with fixed thresholds.
        /// </summary>
        private void PlateSimulation_sim()
        {
            PlateStatusIcon48x48_UC.PlateStatus_t plateStat;
            MiniStatus_UC.MiniStatus_t miniStat;
            bool plateWarning = false;
            bool plateBlinking = false;

            //get printer state
            PrinterStatus.PrinterState_t printerState = this.m_printerStatus.GetSystemState();
            PlateDevice.PlateState_t plateState = m_plateDevice.GetPlateState();
            // While the table moves, the plate icon keeps its last values, and the tick does not
            // add to the counter either, so phases pause.
            if (this.m_tableDevice.GetTableInMotion())
                return;
            // With the cover open, any plate except a finished job is shown as unknown for this
            // pass only; the stored plate state does not change.
            if (m_printerStatus.GetCoverOpen() & (plateState != PlateDevice.PlateState_t.PlateJobFinished))
                plateState = PlateDevice.PlateState_t.PlateUnknown;
            switch (plateState)
            {
                case (PlateDevice.PlateState_t.PlateJobFinished):
                    plateStat = PlateStatusIcon48x48_UC.PlateStatus_t.PlateJobFinished;
                    miniStat = (printerState == PrinterStatus.PrinterState_t.Standby_st) ? 
                        MiniStatus_UC.MiniStatus_t.StatusNone : MiniStatus_UC.MiniStatus_t.StatusOK;
                    break;
                case (PlateDevice.PlateState_t.PlateLowFoam):
                    plateStat = PlateStatusIcon48x48_UC.PlateStatus_t.PlateLowFoam;
                    miniStat = MiniStatus_UC.MiniStatus_t.StatusCaution;
                    m_EZPstatus.SetPrinterStatusText_sim("Little usable foam remains, replace soon.");
                    break;
                case (PlateDevice.PlateState_t.PlateScanning):
                    plateStat = PlateStatusIcon48x48_UC.PlateStatus_t.PlateSearching;
                    miniStat = MiniStatus_UC.MiniStatus_t.StatusNone;
                    if (plateState == PlateDevice.PlateState_t.PlateJobFinished)
                        this.m_EZPstatus.MoveTableTopOfModel_sim();
                    m_EZPstatus.SetPrinterStatusText_sim("Checking plate status, please wait...");
                    // After 50 still ticks, the scan resolves to the plate recorded when the cover
                    // was opened. If that happens in standby and a plate is present, the system is
                    // moved to Idle.
                    if (m_counterFoamPlate_sim >= 50)
                    {
                        m_EZPstatus.SetPrinterStatusText_sim("");
                        ChangePlateStates_sim(m_plateDevice.GetPlateUserInsert_sim());
                        if (printerState == PrinterStatus.PrinterState_t.Standby_st &&
                             m_plateDevice.GetPlateUserInsert_sim() != PlateDevice.PlateState_t.PlateMissing)
                            this.m_EZPstatus.ChangeSystemStates_sim(PrinterStatus.PrinterState_t.Idle_st);
                    }
                    break;
                case (PlateDevice.PlateState_t.PlateBarcodeFailure):
                    plateStat = PlateStatusIcon48x48_UC.PlateStatus_t.PlateBarcodeFailed;
                    miniStat = MiniStatus_UC.MiniStatus_t.StatusFault;
                    break;
                case (PlateDevice.PlateState_t.PlateChangeDuringJob):
                    plateStat = PlateStatusIcon48x48_UC.PlateStatus_t.PlateChangedQuestionable;
                    miniStat = MiniStatus_UC.MiniStatus_t.StatusFault;
                    break;
                case (PlateDevice.PlateState_t.PlateMissing):
                    plateStat = PlateStatusIcon48x48_UC.PlateStatus_t.PlateMissing;
                    miniStat = MiniStatus_UC.MiniStatus_t.StatusFault;
                    // A missing plate sends the table to its home position on every pass in this
                    // state.
                    this.m_EZPstatus.MoveTableHome_sim();
                    break;
                case (PlateDevice.PlateState_t.PlateUnrecognized):
                    plateStat = PlateStatusIcon48x48_UC.PlateStatus_t.PlateUnrecognized;
                    miniStat = MiniStatus_UC.MiniStatus_t.StatusUnknown;
                    plateWarning = true;
                    m_EZPstatus.SetPrinterStatusText_sim("Unknown plate, use must be verified");
                    break;
                case (PlateDevice.PlateState_t.PlateRejected):
                    plateStat = PlateStatusIcon48x48_UC.PlateStatus_t.PlateRejected;
                    miniStat = MiniStatus_UC.MiniStatus_t.StatusFault;
                    plateWarning = true;
                    m_EZPstatus.SetPrinterStatusText_sim("Please remove plate and insert another...");
                    // After more than 10 ticks with the cover closed, the simulation opens the
                    // cover itself so another plate can be inserted.
                    if (m_counterFoamPlate_sim > 10 && m_printerStatus.GetCoverClosed())
                        m_EZPstatus.CmdCoverOpen();
                    break;
                case (PlateDevice.PlateState_t.PlateNew):
                    plateStat = PlateStatusIcon48x48_UC.PlateStatus_t.PlateBRASATECLogo;
                    miniStat = MiniStatus_UC.MiniStatus_t.StatusNone;
                    // A new plate moves to top of foam, then becomes Trimming after 10 ticks;
                    // Trimming turns Clean after more than 150.
                    this.m_EZPstatus.MoveTableTopOfFoam_sim();
                    m_EZPstatus.SetPrinterStatusText_sim("Preparing plate, please wait...");
                    if (m_counterFoamPlate_sim >= 10)
                    {
                        ChangePlateStates_sim(PlateDevice.PlateState_t.PlateTrimming);
                        m_EZPstatus.SetPrinterStatusText_sim("");
                    }
                    break;
                case (PlateDevice.PlateState_t.PlateInUse):
                    plateStat = PlateStatusIcon48x48_UC.PlateStatus_t.PlateDirty;
                    miniStat = MiniStatus_UC.MiniStatus_t.StatusNone;
                    break;
                case (PlateDevice.PlateState_t.PlateCutting):
                    plateStat = PlateStatusIcon48x48_UC.PlateStatus_t.PlateCutting;
                    miniStat = MiniStatus_UC.MiniStatus_t.StatusNone;
                    m_EZPstatus.SetPrinterStatusText_sim("Preparing plate, please wait...");
                    // Cutting turns Clean after more than 80 ticks. Cutting is reached from Dirty
                    // after 10 ticks.
                    if (m_counterFoamPlate_sim > 80)
                    {
                        ChangePlateStates_sim(PlateDevice.PlateState_t.PlateClean);
                        m_EZPstatus.SetPrinterStatusText_sim("");
                    }
                    break;
                case (PlateDevice.PlateState_t.PlateTrimming):
                    plateStat = PlateStatusIcon48x48_UC.PlateStatus_t.PlateCutting;
                    miniStat = MiniStatus_UC.MiniStatus_t.StatusNone;
                    m_EZPstatus.SetPrinterStatusText_sim("Preparing plate, please wait...");
                    if (m_counterFoamPlate_sim > 150)
                    {
                        ChangePlateStates_sim(PlateDevice.PlateState_t.PlateClean);
                        m_EZPstatus.SetPrinterStatusText_sim("");
                    }
                    break;
                case (PlateDevice.PlateState_t.PlateClean):
                    plateStat = PlateStatusIcon48x48_UC.PlateStatus_t.PlateClean;
                    miniStat = MiniStatus_UC.MiniStatus_t.StatusOK;
                    break;
                case (PlateDevice.PlateState_t.PlateDirty):
                    this.m_EZPstatus.MoveTableTopOfFoam_sim();
                    plateStat = PlateStatusIcon48x48_UC.PlateStatus_t.PlateDirty;
                    miniStat = MiniStatus_UC.MiniStatus_t.StatusFault;
                    m_EZPstatus.SetPrinterStatusText_sim("Preparing plate, please wait...");
                    if (m_counterFoamPlate_sim >= 10)
                    {
                        ChangePlateStates_sim(PlateDevice.PlateState_t.PlateCutting);
                        m_EZPstatus.SetPrinterStatusText_sim("");
                    }
                    break;
                case (PlateDevice.PlateState_t.PlateOutOfFoam):
                    plateStat = PlateStatusIcon48x48_UC.PlateStatus_t.PlateOutOfFoam;
                    miniStat = MiniStatus_UC.MiniStatus_t.StatusFault;
                    plateWarning = true;
                    m_EZPstatus.SetPrinterStatusText_sim("Please remove plate and insert another...");
                    // Same as a rejected plate: after more than 10 closed-cover ticks the
                    // simulation opens the cover.
                    if (m_counterFoamPlate_sim > 10 && m_printerStatus.GetCoverClosed())
                        m_EZPstatus.CmdCoverOpen();
                    break;
                default:
                    plateStat = PlateStatusIcon48x48_UC.PlateStatus_t.PlateUnknown;
                    miniStat = MiniStatus_UC.MiniStatus_t.StatusUnknown;
                    break;
            }

            //ministatus always invisible in Standby, Unknown if cover open
            if (printerState == PrinterStatus.PrinterState_t.Standby_st)
                miniStat = MiniStatus_UC.MiniStatus_t.StatusNone;
            else 
                if (m_printerStatus.GetCoverOpen())
                    miniStat = MiniStatus_UC.MiniStatus_t.StatusUnknown;
            
            // Standby and an open cover override the mini status chosen in the switch before these
            // values are written to the plate icon.
            FoamPlate_plateStatusIcon48x48_UC.PlateStatus = plateStat;
            FoamPlate_plateStatusIcon48x48_UC.MiniStatus = miniStat;
            FoamPlate_plateStatusIcon48x48_UC.WarningActive = plateWarning;
            FoamPlate_plateStatusIcon48x48_UC.BlinkActive = plateBlinking;
        }

        //plate task simulation
        private void IdleStateSimulationTimer_timer_Tick(object sender, EventArgs e)
        {
            // Any system state other than Idle or Standby hides this form and stops the timer.
            // IdleStateUpdate restarts the timer when it brings the form back.
            if (m_printerStatus.GetSystemState() != PrinterStatus.PrinterState_t.Idle_st &&
                m_printerStatus.GetSystemState() != PrinterStatus.PrinterState_t.Standby_st)
            {
                HibernateForm();
                return;
            }

            if (m_simMode)
            {
                // A green table debug label marks table motion. The plate counter advances only
                // while the table is still, so timed plate phases pause during moves.
                if (m_tableDevice.GetTableInMotion())
                {
                    this.tableStatusDebug_label.BackColor = Color.Green;
                }
                else
                {
                    this.m_counterFoamPlate_sim++;
                    this.tableStatusDebug_label.BackColor = System.Windows.Forms.SystemColors.Control;
                }

                // Carries out any pending simulated cover request and returns true when the cover
                // changed state on this tick.
                bool coverStateChanged = m_EZPstatus.ExecuteCoverRequest_sim();

                //operator opened and closed the cover, must have inserted a different plate
                if (coverStateChanged)
                {
                    PlateDevice.PlateState_t plateState = m_plateDevice.GetPlateState();

                    // On closing, the table goes to top of model if the last job finished, or to
                    // top of foam if it was parked at top of model. A plate scan then starts in
                    // either case.
                    if (m_printerStatus.GetCoverClosed())
                    {
                        //move table to Top of Model if last plate job is done...
                        if (plateState == PlateDevice.PlateState_t.PlateJobFinished)
                            m_EZPstatus.MoveTableTopOfModel_sim();
                        else //move to top of foam (table motion will set PlateState later
                            if (m_EZPstatus.GetTableDevice().GetTableState() == TableDevice.TableState_t.TableAtTOM)
                                m_EZPstatus.MoveTableTopOfFoam_sim();
                        ChangePlateStates_sim(PlateDevice.PlateState_t.PlateScanning);
                    }

                    //store plate state, just in case user might still be using plate
                    //ex; idle, request cover, inert clear plate, close cover -> Unrecognized,
                    //    close cover again -> info icon state would reflect Unrecognized, not InUse
                    else if (m_printerStatus.GetCoverOpen())
                    {
                        if (plateState == PlateDevice.PlateState_t.PlateInUse) //changes to dirty after first cut
                            m_plateDevice.SetPlateState_sim(PlateDevice.PlateState_t.PlateDirty);
                        // Records the current plate as the one the user inserted. The local value
                        // is read before the InUse-to-Dirty change above, so an InUse plate is
                        // recorded as InUse and the scan at the next close resolves back to InUse.
                        m_plateDevice.SetPlateUserInsert_sim(plateState);
                    }
                }

                // The plate simulation runs before the upload simulation on each tick.
                this.PlateSimulation_sim();
                this.ModelUploadSimulation_sim();
            }
        }

        //main menu functions
        private void AboutSystemInfo()
        {
            // This is the pattern shared by the detail-form openers. The instance stored on
            // EZPstatus is reused unless it is missing or disposed. A new one is made not topmost,
            // shown first and then placed using its own size.
            this.SuspendLayout();
            if (m_EZPstatus.m_aboutSystem_Form == null || m_EZPstatus.m_aboutSystem_Form.IsDisposed)
            {
                m_EZPstatus.m_aboutSystem_Form = new AboutSystem_Form(m_EZPstatus);
                m_EZPstatus.m_aboutSystem_Form.TopMost = false;
                m_EZPstatus.m_aboutSystem_Form.Show();
                // Centered from half widths, then lowered by 5 + 15. For example, a 492-wide form
                // and a 300-wide child give X + 246 - 150 = X + 96.
                m_EZPstatus.m_aboutSystem_Form.Location = new System.Drawing.Point(this.Location.X + ((this.Size.Width / 2) -
                    (m_EZPstatus.m_aboutSystem_Form.Size.Width / 2)), this.Location.Y + 5
                    + ((this.Size.Height / 2) - (m_EZPstatus.m_aboutSystem_Form.Size.Height / 2)) + 15);
            }

            // The ownership flag and Owner are set on every call, reused forms included. An
            // exception from the Owner assignment is ignored so that Focus still runs.
            m_EZPstatus.m_aboutSystem_Form.OwnedBySystemStateForm = true;
            try
            {
                m_EZPstatus.m_aboutSystem_Form.Owner = this;
            }
            catch { }

            m_EZPstatus.m_aboutSystem_Form.Focus();
            this.ResumeLayout();
        }

        /// <summary>
        /// Same reuse, placement and ownership steps as AboutSystemInfo, for the job status form
        /// opened from submenu 1.
        /// </summary>
        private void JobStatus()
        {
            this.SuspendLayout();
            if (m_EZPstatus.m_jobStatus_Form == null || m_EZPstatus.m_jobStatus_Form.IsDisposed)
            {
                m_EZPstatus.m_jobStatus_Form = new JobStatus_Form(m_EZPstatus);
                m_EZPstatus.m_jobStatus_Form.TopMost = false;
                m_EZPstatus.m_jobStatus_Form.Show();
                m_EZPstatus.m_jobStatus_Form.Location = new System.Drawing.Point(this.Location.X + ((this.Size.Width / 2)
                    - (m_EZPstatus.m_jobStatus_Form.Width / 2)), this.Location.Y + 5 +
                    ((this.Size.Height / 2) - (m_EZPstatus.m_jobStatus_Form.Size.Height / 2)) + 15);
            }

            m_EZPstatus.m_jobStatus_Form.OwnedBySystemStateForm = true;
            try
            {
                m_EZPstatus.m_jobStatus_Form.Owner = this;
            }
            catch { }
            m_EZPstatus.m_jobStatus_Form.Focus();
            this.ResumeLayout();
        }

        /// <summary>
        /// Same steps for the ready-status detail form, which opens when the ready icon is tapped.
        /// </summary>
        private void IdleAlertDetailedInfo()
        {
            this.SuspendLayout();
            if (m_EZPstatus.m_readyStatus_Form == null || m_EZPstatus.m_readyStatus_Form.IsDisposed)
            {
                m_EZPstatus.m_readyStatus_Form = new ReadyStatus_Form(m_EZPstatus);
                m_EZPstatus.m_readyStatus_Form.TopMost = false;
                m_EZPstatus.m_readyStatus_Form.Show();
                m_EZPstatus.m_readyStatus_Form.Location = new System.Drawing.Point(
                    this.Location.X + ((this.Size.Width / 2) - (m_EZPstatus.m_readyStatus_Form.Size.Width / 2)),
                    this.Location.Y + 5 + ((this.Size.Height / 2) - (m_EZPstatus.m_readyStatus_Form.Size.Height / 2)) + 15);
            }

            m_EZPstatus.m_readyStatus_Form.OwnedBySystemStateForm = true;
            try
            {
                m_EZPstatus.m_readyStatus_Form.Owner = this;
            }
            catch { }
            m_EZPstatus.m_readyStatus_Form.Focus();
            this.ResumeLayout();
        }

        private void ProceedToMoreInfo(int whichSubMenu)
        {
            // The level goes up before the switch: 0 to 1 shows submenu 1, and 1 to 2 shows
            // submenu 2 over it. Any other level shows nothing new.
            switch (++m_menuLevel)
            {
                case (1):
                    // BringToFront comes first so the panel covers the others placed at the same
                    // origin as soon as it turns visible.
                    this.IdleStateSubMenu1_panel.BringToFront();
                    this.IdleStateSubMenu1_panel.Visible = true;
                    break;
                case (2):
                    this.IdleStateSubMenu2_panel.BringToFront();
                    this.IdleStateSubMenu2_panel.Visible = true;
                    break;
                default:
                    break;
            }
        }

        private void ReturnFromMoreInfo(int whichSubMenu)
        {
            // At level 0 nothing happens, so extra Back taps and the engineering-mode reset in
            // IdleStateUpdate are harmless.
            if (m_menuLevel > 0)
            { 
                m_menuLevel--;
                // Going down to 1 hides only submenu 2 and leaves submenu 1 showing. Going down to
                // 0 hides both.
                switch (m_menuLevel)
                {
                    case (0):
                        this.IdleStateSubMenu1_panel.Visible = false;
                        this.IdleStateSubMenu2_panel.Visible = false;
                        break;
                    case (1):
                        this.IdleStateSubMenu2_panel.Visible = false;
                        break;
                    default:
                        break;
                }
            }
        }

        private void MoreInfo_iconClickable_UC_Click(object sender, EventArgs e)
        {
            this.ProceedToMoreInfo(1);
        }

        private void MoreInfoSubMenu1_iconClickable_UC_Click(object sender, EventArgs e)
        {
            this.ProceedToMoreInfo(2);
        }
        private void MoreInfoSubMenu2_iconClickable_UC_Click(object sender, EventArgs e)
        {
            this.ProceedToMoreInfo(3);
        }

        /// <summary>
        /// Opens or refocuses the single trim confirmation dialog, centered on this form and
        /// lowered 2 + 15 pixels. Its answer comes back through PlateTrim_Callback.
        /// </summary>
        private void PlateTrim()
        {
            this.SuspendLayout();

            if (m_confirmPlateTrim_Form == null || m_confirmPlateTrim_Form.IsDisposed)
            {
                m_confirmPlateTrim_Form = new UserConfirm_Form(this.m_EZPstatus, UserConfirm_Form.QueryKind_t.PlateTrimCut,
                    new UserConfirm_Form.ConfirmedCallback(PlateTrim_Callback));
                m_confirmPlateTrim_Form.Show();
                m_confirmPlateTrim_Form.Location = new System.Drawing.Point(this.Location.X + ((this.Size.Width / 2) - (m_confirmPlateTrim_Form.Size.Width / 2)),
                    this.Location.Y + ((this.Size.Height / 2) - (m_confirmPlateTrim_Form.Size.Height / 2)) + 2 + 15);
            }

            m_confirmPlateTrim_Form.Focus();

            this.ResumeLayout();
        }

        /// <summary>
        /// Only a confirmed answer sends the trim command. The icon then stays disabled until
        /// IdleStateUpdate sees GetSystemPlateTrimAllowed again, and the menu steps back one level.
        /// A declined answer changes nothing.
        /// </summary>
        private void PlateTrim_Callback(bool confirmed)
        {
            if (confirmed)
            {
                m_EZPstatus.CmdPlateTrimCut();
                PlateTrim_iconClickable_UC.Enabled = false;
                ReturnFromMoreInfo(1);
            }
        }

        /// <summary>
        /// A new form gets the given jet, is placed, owned and focused. An existing form that is
        /// hibernating is woken with the new jet and mode and refreshed through UpdateAllData. An
        /// existing visible form is left as it is.
        /// </summary>
        private void ShowPrintheadInfoForm(JetKind_t whichJet, bool infoOnly)
        {
            this.SuspendLayout();
            if (m_EZPstatus.m_printheadInfo_Form == null || m_EZPstatus.m_printheadInfo_Form.IsDisposed)
            {
                m_EZPstatus.m_printheadInfo_Form = new PrintheadInfo_Form(m_EZPstatus, whichJet, infoOnly);
                m_EZPstatus.m_printheadInfo_Form.TopMost = false;
                m_EZPstatus.m_printheadInfo_Form.Show();
                m_EZPstatus.m_printheadInfo_Form.Location = new System.Drawing.Point(this.Location.X + ((this.Width - m_EZPstatus.m_printheadInfo_Form.Size.Width) / 2),
                    this.Location.Y + ((this.Height - m_EZPstatus.m_printheadInfo_Form.Size.Height) / 2) + 15);
                m_EZPstatus.m_printheadInfo_Form.OwnedBySystemStateForm = true;
                try
                {
                    m_EZPstatus.m_printheadInfo_Form.Owner = this;
                }
                catch { }

                m_EZPstatus.m_printheadInfo_Form.Focus();
            }
            else
                if (m_EZPstatus.m_printheadInfo_Form.GetHibernate())
                {
                    m_EZPstatus.m_printheadInfo_Form.SetHibernate(false, whichJet, infoOnly);
                    m_EZPstatus.m_printheadInfo_Form.UpdateAllData();
                }

            this.ResumeLayout();
        }

        /// <summary>
        /// Like the info form, a hibernating maintenance form is woken with the new jet. Here,
        /// though, ownership and focus are applied in every case, not only when the form is
        /// created.
        /// </summary>
        private void ShowPrintheadMaintenanceForm(JetKind_t whichJet)
        {
            this.SuspendLayout();
            if (this.m_EZPstatus.m_printheadMaint_Form == null || m_EZPstatus.m_printheadMaint_Form.IsDisposed)
            {
                m_EZPstatus.m_printheadMaint_Form = new PrintheadMaintenance_Form(m_EZPstatus, whichJet);
                m_EZPstatus.m_printheadMaint_Form.TopMost = false;
                m_EZPstatus.m_printheadMaint_Form.Show();
                m_EZPstatus.m_printheadMaint_Form.Location = new System.Drawing.Point(this.Location.X +
                    ((this.Width - m_EZPstatus.m_printheadMaint_Form.Size.Width) / 2), this.Location.Y +
                    ((this.Height - m_EZPstatus.m_printheadMaint_Form.Size.Height) / 2) + 15);
            }
            else
                if (this.m_EZPstatus.m_printheadMaint_Form.GetHibernate())
                    this.m_EZPstatus.m_printheadMaint_Form.SetHibernate(false, whichJet);

            m_EZPstatus.m_printheadMaint_Form.OwnedBySystemStateForm = true;
            try
            {
                m_EZPstatus.m_printheadMaint_Form.Owner = this;
            }
            catch { }
            m_EZPstatus.m_printheadMaint_Form.Focus();
            this.ResumeLayout();
        }

        //status icon clicks

        private void Idle_ReadyStatus_48x48_UC_Click(object sender, EventArgs e)
        {
            IdleAlertDetailedInfo();
        }

        /// <summary>
        /// The job icon opens the job info form with the usual reuse pattern. Centering uses (W -
        /// w) / 2, so a 492-wide form and a 300-wide child again give an X offset of 96, plus 15
        /// pixels lower.
        /// </summary>
        private void JobModel_jobStatusIcon48x48_UC_Click(object sender, EventArgs e)
        {
            this.SuspendLayout();
            if (this.m_EZPstatus.m_jobInfo_Form == null || m_EZPstatus.m_jobInfo_Form.IsDisposed)
            {
                m_EZPstatus.m_jobInfo_Form = new JobInfo_Form(m_EZPstatus);
                m_EZPstatus.m_jobInfo_Form.TopMost = false;
                m_EZPstatus.m_jobInfo_Form.Show();
                m_EZPstatus.m_jobInfo_Form.Location = new System.Drawing.Point(this.Location.X +
                    ((this.Width - m_EZPstatus.m_jobInfo_Form.Size.Width) / 2),
                    this.Location.Y + ((this.Height - m_EZPstatus.m_jobInfo_Form.Size.Height) / 2) + 15);
            }

            m_EZPstatus.m_jobInfo_Form.OwnedBySystemStateForm = true;
            try
            {
                m_EZPstatus.m_jobInfo_Form.Owner = this;
            }
            catch { }
            m_EZPstatus.m_jobInfo_Form.Focus();
            this.ResumeLayout();
        }

        private void FoamPlate_plateStatusIcon48x48_UC_Click(object sender, EventArgs e)
        {
            this.SuspendLayout();
            if (m_EZPstatus.m_plateInfo_Form == null || m_EZPstatus.m_plateInfo_Form.IsDisposed)
            {
                m_EZPstatus.m_plateInfo_Form = new PlateInfo_Form(m_EZPstatus);
                m_EZPstatus.m_plateInfo_Form.TopMost = false;
                m_EZPstatus.m_plateInfo_Form.Show();
                m_EZPstatus.m_plateInfo_Form.Location = new System.Drawing.Point(this.Location.X +
                    ((this.Width - m_EZPstatus.m_plateInfo_Form.Size.Width) / 2),
                    this.Location.Y + ((this.Height - m_EZPstatus.m_plateInfo_Form.Size.Height) / 2) + 15);
            }
            m_EZPstatus.m_plateInfo_Form.OwnedBySystemStateForm = true;
            try
            {
                m_EZPstatus.m_plateInfo_Form.Owner = this;
            }
            catch { }
            m_EZPstatus.m_plateInfo_Form.Focus();
            this.ResumeLayout();
        }

        private void Paper_PaperStatusIcon48x48_UC_Click(object sender, EventArgs e)
        {
            this.SuspendLayout();
            if (m_EZPstatus.m_paperInfo_Form == null || m_EZPstatus.m_paperInfo_Form.IsDisposed)
            {
                m_EZPstatus.m_paperInfo_Form = new PaperInfo_Form(m_EZPstatus);
                m_EZPstatus.m_paperInfo_Form.TopMost = false;
                m_EZPstatus.m_paperInfo_Form.Show();
                m_EZPstatus.m_paperInfo_Form.Location = new System.Drawing.Point(this.Location.X +
                    ((this.Width - m_EZPstatus.m_paperInfo_Form.Size.Width) / 2), this.Location.Y +
                    ((this.Height - m_EZPstatus.m_paperInfo_Form.Size.Height) / 2) + 15);
            }
            m_EZPstatus.m_paperInfo_Form.OwnedBySystemStateForm = true;
            try
            {
                m_EZPstatus.m_paperInfo_Form.Owner = this;
            }
            catch { }
            m_EZPstatus.m_paperInfo_Form.Focus();
            this.ResumeLayout();
        }

        /// <summary>
        /// Only a faulted build jet opens the build view. Every other case, a faulted support jet
        /// included, opens the support view, always with infoOnly false.
        /// </summary>
        private void Printheads_PrintheadStatusIcon48x48_UC_Click(object sender, EventArgs e)
        {
            //always use the spot jetmaint screen first, since its able to clean/flush in one location
            //for athena-2627
            if (this.m_jetDevices.BuildJet.GetJetFaulted())
                ShowPrintheadInfoForm(JetKind_t.JetBld, false);
            else if (this.m_jetDevices.SupportJet.GetJetFaulted())
                    ShowPrintheadInfoForm(JetKind_t.JetSpt, false);
            else if (!this.m_jetDevices.BuildJet.GetJetReady())
                    ShowPrintheadInfoForm(JetKind_t.JetSpt, false);
            else if (!this.m_jetDevices.SupportJet.GetJetReady())
                        ShowPrintheadInfoForm(JetKind_t.JetSpt, false);
                    else
                        ShowPrintheadInfoForm(JetKind_t.JetSpt, false);
        }

        /// <summary>
        /// Reuses the temperature form, waking it if it is hibernating, and then re-owns and
        /// focuses it.
        /// </summary>
        private void SystemTemps_thermalStatusIcon30x48_UC_Click(object sender, EventArgs e)
        {
            this.SuspendLayout();
            if (m_EZPstatus.m_thermalInfo_Form == null || m_EZPstatus.m_thermalInfo_Form.IsDisposed)
            {
                m_EZPstatus.m_thermalInfo_Form = new TemperatureInfo_Form(m_EZPstatus);
                m_EZPstatus.m_thermalInfo_Form.TopMost = false;
                m_EZPstatus.m_thermalInfo_Form.Show();
                m_EZPstatus.m_thermalInfo_Form.Location = new System.Drawing.Point(this.Location.X +
                    ((this.Width - m_EZPstatus.m_thermalInfo_Form.Size.Width) / 2), this.Location.Y +
                    ((this.Height - m_EZPstatus.m_thermalInfo_Form.Size.Height) / 2) + 15);
            }
            else
                if (this.m_EZPstatus.m_thermalInfo_Form.GetHibernate())
                    this.m_EZPstatus.m_thermalInfo_Form.SetHibernate(false);

            m_EZPstatus.m_thermalInfo_Form.OwnedBySystemStateForm = true;
            try
            {
                m_EZPstatus.m_thermalInfo_Form.Owner = this;
            }
            catch { }
            m_EZPstatus.m_thermalInfo_Form.Focus();
            this.ResumeLayout();
        }

        /// <summary>
        /// The build and support tank icons share one m_tankMaintenance_Form slot. The tank
        /// argument is used only when the form is created, so while it is open for one tank,
        /// tapping the other tank just refocuses the existing form.
        /// </summary>
        private void Build_TankStatus48x48_UC_Click(object sender, EventArgs e)
        {
            this.SuspendLayout();
            if (m_EZPstatus.m_tankMaintenance_Form == null || m_EZPstatus.m_tankMaintenance_Form.IsDisposed)
            {
                m_EZPstatus.m_tankMaintenance_Form = new TankMaintenance_Form(this.m_EZPstatus, this.m_tankDevices.BuildTank);
                m_EZPstatus.m_tankMaintenance_Form.TopMost = false;
                m_EZPstatus.m_tankMaintenance_Form.Show();
                m_EZPstatus.m_tankMaintenance_Form.Location = new System.Drawing.Point(this.Location.X + ((this.Width - m_EZPstatus.m_tankMaintenance_Form.Size.Width) / 2), 
                    this.Location.Y + ((this.Height - m_EZPstatus.m_tankMaintenance_Form.Size.Height) / 2) + 15);
            }

            m_EZPstatus.m_tankMaintenance_Form.OwnedBySystemStateForm = true;
            try
            {
                m_EZPstatus.m_tankMaintenance_Form.Owner = this;
            }
            catch { }
            m_EZPstatus.m_tankMaintenance_Form.Focus();
            this.ResumeLayout();
        }

        /// <summary>
        /// Same shared slot as the build tank handler, created for the support tank when no live
        /// form exists.
        /// </summary>
        private void Support_TankStatus48x48_UC_Click(object sender, EventArgs e)
        {
            this.SuspendLayout();
            if (m_EZPstatus.m_tankMaintenance_Form == null || m_EZPstatus.m_tankMaintenance_Form.IsDisposed)
            {
                m_EZPstatus.m_tankMaintenance_Form = new TankMaintenance_Form(this.m_EZPstatus, this.m_tankDevices.SupportTank);
                m_EZPstatus.m_tankMaintenance_Form.TopMost = false;
                m_EZPstatus.m_tankMaintenance_Form.Show();
                m_EZPstatus.m_tankMaintenance_Form.Location = new System.Drawing.Point(this.Location.X + ((this.Width - m_EZPstatus.m_tankMaintenance_Form.Size.Width) / 2), 
                    this.Location.Y + ((this.Height - m_EZPstatus.m_tankMaintenance_Form.Size.Height) / 2) + 15);
            }

            m_EZPstatus.m_tankMaintenance_Form.OwnedBySystemStateForm = true;
            try
            {
                m_EZPstatus.m_tankMaintenance_Form.Owner = this;
            }
            catch { }
            m_EZPstatus.m_tankMaintenance_Form.Focus();
            this.ResumeLayout();
        }

        //submenu 1 icon clicks

        private void PrintheadInfoBuild_iconClickable_UC_Click(object sender, EventArgs e)
        {
            ShowPrintheadInfoForm(JetKind_t.JetBld, false);
        }

        private void PrintheadInfoSupport_iconClickable_UC_Click(object sender, EventArgs e)
        {
            ShowPrintheadInfoForm(JetKind_t.JetSpt, false);
        }

        private void PrintheadMaint_iconClickable_UC_Click(object sender, EventArgs e)
        {
            // The jet comes from the user's last selection held in JetDevices, not from the icon
            // tapped.
            this.ShowPrintheadMaintenanceForm(this.m_jetDevices.GetUserSelectedJet());
        }

        /// <summary>
        /// Does the same as tapping the thermal status icon, but from submenu 1.
        /// </summary>
        private void ThermalMaint_iconClickable_UC_Click(object sender, EventArgs e)
        {
            this.SuspendLayout();
            if (m_EZPstatus.m_thermalInfo_Form == null || m_EZPstatus.m_thermalInfo_Form.IsDisposed)
            {
                m_EZPstatus.m_thermalInfo_Form = new TemperatureInfo_Form(m_EZPstatus);
                m_EZPstatus.m_thermalInfo_Form.TopMost = false;
                m_EZPstatus.m_thermalInfo_Form.Show();
                m_EZPstatus.m_thermalInfo_Form.Location = new System.Drawing.Point(this.Location.X + ((this.Width - m_EZPstatus.m_thermalInfo_Form.Size.Width) / 2),
                    this.Location.Y + ((this.Height - m_EZPstatus.m_thermalInfo_Form.Size.Height) / 2) + 15);
            }
            else
                if (this.m_EZPstatus.m_thermalInfo_Form.GetHibernate())
                    this.m_EZPstatus.m_thermalInfo_Form.SetHibernate(false);
            m_EZPstatus.m_thermalInfo_Form.OwnedBySystemStateForm = true;
            try
            {
                m_EZPstatus.m_thermalInfo_Form.Owner = this;
            }
            catch { }
            m_EZPstatus.m_thermalInfo_Form.Focus();
            this.ResumeLayout();
        }
        
        private void CameraMaint_iconClickable_UC_Click(object sender, EventArgs e)
        {
            this.SuspendLayout();
            if (m_EZPstatus.m_cameraMaint_Form == null || m_EZPstatus.m_cameraMaint_Form.IsDisposed)
            {
                m_EZPstatus.m_cameraMaint_Form = new CameraMaint_Form(m_EZPstatus);
                m_EZPstatus.m_cameraMaint_Form.TopMost = false;
                m_EZPstatus.m_cameraMaint_Form.Show();
                m_EZPstatus.m_cameraMaint_Form.Location = new System.Drawing.Point(this.Location.X + ((this.Width - m_EZPstatus.m_cameraMaint_Form.Size.Width) / 2),
                    this.Location.Y + ((this.Height - m_EZPstatus.m_cameraMaint_Form.Size.Height) / 2) + 15);
            }

            m_EZPstatus.m_cameraMaint_Form.OwnedBySystemStateForm = true;
            try
            {
                m_EZPstatus.m_cameraMaint_Form.Owner = this;
            }
            catch { }
            m_EZPstatus.m_cameraMaint_Form.Focus();
            this.ResumeLayout();
        }

        private void OpenCover_iconClickable_UC_Click(object sender, EventArgs e)
        {
            // The icon is disabled right after the command, so repeated taps send nothing until
            // the next IdleStateUpdate re-enables it through GetSystemCoverOpenAllowed.
            m_EZPstatus.CmdCoverOpen();
            this.OpenCover_iconClickable_UC.Enabled = false;
        }

        private void StartJob_iconClickable_UC_Click(object sender, EventArgs e)
        {
            // The checkbox value is sent even when the box is hidden. The icon stays disabled
            // until IdleStateUpdate re-checks GetSystemJobStartAllowed.
            m_EZPstatus.CmdJobStart(this.SkipCal_checkBox.Checked);
            this.StartJob_iconClickable_UC.Enabled = false;
        }

        private void EnterStandby_iconClickable_UC_Click(object sender, EventArgs e)
        {
            // The notice is shown before the standby command is sent. The menu then steps back one
            // level, since this icon sits on submenu 1.
            UserNotice_Form noticeSystemIsEnteringStandby = new UserNotice_Form(m_EZPstatus, UserNotice_Form.NoticeKind_t.EnteringStandby, null, 3);
            noticeSystemIsEnteringStandby.DoneIconVisible = false;
            noticeSystemIsEnteringStandby.Show();
            m_EZPstatus.CmdSystemStandby(); //to power down run-time now
            ReturnFromMoreInfo(1);
        }

        private void WakeSystem_iconClickable_UC_Click(object sender, EventArgs e)
        {
            // The notice is shown first, then the wake command goes to EZPstatus.
            UserNotice_Form noticeSystemIsExitingStandby = new UserNotice_Form(m_EZPstatus, UserNotice_Form.NoticeKind_t.ExitingStandby, null, 3);
            noticeSystemIsExitingStandby.DoneIconVisible = false;
            noticeSystemIsExitingStandby.Show();
            m_EZPstatus.CmdSystemWake();
        }        

        private void GoBackSubMenu1_iconClickable48x48_UC_Click(object sender, EventArgs e)
        {
            // Both Back icons step down exactly one level; the level actually reached depends on
            // m_menuLevel.
            this.ReturnFromMoreInfo(1);
        }

        private void GoBackSubMenu2_iconClickable48x48_UC_Click(object sender, EventArgs e)
        {
            this.ReturnFromMoreInfo(2);
        }


        /// <summary>
        /// Shared by the jewelry and dental clear-job icons on submenu 1. After the command, the
        /// step back takes level 1 to the main menu.
        /// </summary>
        private void ClearJob_iconClickable_UC_Click(object sender, EventArgs e)
        {
            m_EZPstatus.CmdJobClear();
            ReturnFromMoreInfo(1);
        }

        private void About_iconClickable_UC_Click(object sender, EventArgs e)
        {
            this.AboutSystemInfo();
        }

        private void PlateTrim_iconClickable_UC_Click(object sender, EventArgs e)
        {
            this.PlateTrim();
        }

        private void JobStatus_iconClickable_UC_Click(object sender, EventArgs e)
        {
            this.JobStatus();
        }

        private void FunctionalTest_iconClickable_UC_Click(object sender, EventArgs e)
        {
            this.SuspendLayout();
            if (m_EZPstatus.m_functionalTest_Form == null || m_EZPstatus.m_functionalTest_Form.IsDisposed)
            {
                m_EZPstatus.m_functionalTest_Form = new FunctionalTest_Form(m_EZPstatus);
                m_EZPstatus.m_functionalTest_Form.TopMost = false;
                m_EZPstatus.m_functionalTest_Form.Show();
                m_EZPstatus.m_functionalTest_Form.Location = new System.Drawing.Point(this.Location.X + ((this.Width - m_EZPstatus.m_functionalTest_Form.Size.Width) / 2),
                    this.Location.Y + ((this.Height - m_EZPstatus.m_functionalTest_Form.Size.Height) / 2) + 15);
            }

            m_EZPstatus.m_functionalTest_Form.OwnedBySystemStateForm = true;
            try
            {
                m_EZPstatus.m_functionalTest_Form.Owner = this;
            }
            catch { }
            m_EZPstatus.m_functionalTest_Form.Focus();
            this.ResumeLayout();
        }

        private void OneTouchLogRetrieval_iconClickable_UC_Click(object sender, EventArgs e)
        {
            this.m_EZPstatus.CmdOneTouchLogRetrieval(1);
        }

        private void Diagnostics_iconClickable_UC_Click(object sender, EventArgs e)
        {
        }

        private void SteeringWheelRequest_pictureBox_Click(object sender, EventArgs e)
        {
            // Reachable only in simulation mode, since only then can the steering-wheel picture be
            // visible.
            this.m_printerStatus.RequestSteeringWheel_sim();
        }

        private void Quit_button_Click(object sender, EventArgs e)
        {
            // Disabled first so the quit flag is set only once. The designer leaves this button
            // hidden.
            this.Quit_button.Enabled = false;
            m_EZPstatus.SetQuitGUI(true);
        }

        private void TableMaint_iconClickable_UC_Click(object sender, EventArgs e)
        {
            this.SuspendLayout();
            if (m_EZPstatus.m_tableMaint_Form == null || m_EZPstatus.m_tableMaint_Form.IsDisposed)
            {
                m_EZPstatus.m_tableMaint_Form = new TableMaint_Form(m_EZPstatus);
                m_EZPstatus.m_tableMaint_Form.TopMost = false;
                m_EZPstatus.m_tableMaint_Form.Show();
                m_EZPstatus.m_tableMaint_Form.Location = new System.Drawing.Point(this.Location.X + ((this.Width - m_EZPstatus.m_tableMaint_Form.Size.Width) / 2),
                    this.Location.Y + ((this.Height - m_EZPstatus.m_tableMaint_Form.Size.Height) / 2) + 15);
            }
            else
                if (this.m_EZPstatus.m_tableMaint_Form.GetHibernate())
                    this.m_EZPstatus.m_tableMaint_Form.SetHibernate(false);

            m_EZPstatus.m_tableMaint_Form.OwnedBySystemStateForm = true;
            try
            {
                m_EZPstatus.m_tableMaint_Form.Owner = this;
            }
            catch { }
            m_EZPstatus.m_tableMaint_Form.Focus();
            this.ResumeLayout();
        }

        /// <summary>
        /// Opens the MDS form with the usual reuse and centering steps, then makes it owned and
        /// focused.
        /// </summary>
        private void MDSMaint_iconClickable_UC_Click(object sender, EventArgs e)
        {
            this.SuspendLayout();
            if (m_EZPstatus.m_MDSInfo_Form == null || m_EZPstatus.m_MDSInfo_Form.IsDisposed)
            {
                m_EZPstatus.m_MDSInfo_Form = new MDSInfo_Form(m_EZPstatus, true);
                m_EZPstatus.m_MDSInfo_Form.TopMost = false;
                m_EZPstatus.m_MDSInfo_Form.Show();
                m_EZPstatus.m_MDSInfo_Form.Location = new System.Drawing.Point(this.Location.X + ((this.Width - m_EZPstatus.m_MDSInfo_Form.Size.Width) / 2),
                    this.Location.Y + ((this.Height - m_EZPstatus.m_MDSInfo_Form.Size.Height) / 2) + 15);
            }
            m_EZPstatus.m_MDSInfo_Form.OwnedBySystemStateForm = true;
            m_EZPstatus.m_MDSInfo_Form.Owner = this;
            m_EZPstatus.m_MDSInfo_Form.Focus();
            this.ResumeLayout();
        }

        /// <summary>
        /// Same reuse, centering and ownership steps for the MDS calibration form.
        /// </summary>
        private void MDSCalibration_iconClickable_UC_Click(object sender, EventArgs e)
        {
            this.SuspendLayout();
            if (m_EZPstatus.m_MDScalibration_Form == null || m_EZPstatus.m_MDScalibration_Form.IsDisposed)
            {
                m_EZPstatus.m_MDScalibration_Form = new MDSCalibration_Form(m_EZPstatus);
                m_EZPstatus.m_MDScalibration_Form.TopMost = false;
                m_EZPstatus.m_MDScalibration_Form.Show();
                m_EZPstatus.m_MDScalibration_Form.Location = new System.Drawing.Point(this.Location.X + ((this.Width - m_EZPstatus.m_MDScalibration_Form.Size.Width) / 2),
                    this.Location.Y + ((this.Height - m_EZPstatus.m_MDScalibration_Form.Size.Height) / 2) + 15);
            }

            m_EZPstatus.m_MDScalibration_Form.OwnedBySystemStateForm = true;
            try
            {
                m_EZPstatus.m_MDScalibration_Form.Owner = this;
            }
            catch { }
            m_EZPstatus.m_MDScalibration_Form.Focus();
            this.ResumeLayout();
        }

        /// <summary>
        /// Opened by the Tanks icon on submenu 1. It uses the tank info form slot, which is
        /// separate from the maintenance slot shared by the two tank status icons.
        /// </summary>
        private void TankInfo_iconClickable_UC_Click(object sender, EventArgs e)
        {
            this.SuspendLayout();
            if (m_EZPstatus.m_tankInfo_Form == null || m_EZPstatus.m_tankInfo_Form.IsDisposed)
            {
                m_EZPstatus.m_tankInfo_Form = new TankInfo_Form(m_EZPstatus);
                m_EZPstatus.m_tankInfo_Form.TopMost = false;
                m_EZPstatus.m_tankInfo_Form.Show();
                m_EZPstatus.m_tankInfo_Form.Location = new System.Drawing.Point(this.Location.X + ((this.Width - m_EZPstatus.m_tankInfo_Form.Size.Width) / 2),
                    this.Location.Y + ((this.Height - m_EZPstatus.m_tankInfo_Form.Size.Height) / 2) + 15);
            }

            m_EZPstatus.m_tankInfo_Form.OwnedBySystemStateForm = true;
            try
            {
                m_EZPstatus.m_tankInfo_Form.Owner = this;
            }
            catch { }
            m_EZPstatus.m_tankInfo_Form.Focus();
            this.ResumeLayout();
        }

        //"hidden" handler that when long-pressed activates engineering mode
        private void HiddenFeatureActivation_pictureBox_MouseDown(object sender, MouseEventArgs e)
        {
            // Pressing sets the trigger count to 1 and releasing sets it back to 0, so it is
            // non-zero only while the picture is held. Timing the hold is left to PrinterStatus.
            m_EZPstatus.GetPrinterStatus().SetEngineeringModeTriggerCount(1);
        }

        private void HiddenFeatureActivation_pictureBox_MouseUp(object sender, MouseEventArgs e)
        {
            m_EZPstatus.GetPrinterStatus().SetEngineeringModeTriggerCount(0);
        }

        private void IdleState_Form_Closed(object sender, EventArgs e)
        {
        }

        private void GUI_networkStatusIcon60x24_UC_Click(object sender, EventArgs e)
        {
            // Asks EZPstatus to toggle GUI lockout. The icon changes only when a later
            // IdleStateUpdate reads the new lockout state.
            this.m_EZPstatus.CmdGUILockoutToggle();
        }

        private void tableStatusDebug_label_ParentChanged(object sender, EventArgs e)
        {

        }

        private void label1_ParentChanged(object sender, EventArgs e)
        {

        }
    }
}
