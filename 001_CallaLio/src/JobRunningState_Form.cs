/*
 * Drives the screen shown while a print job runs or is paused, keeping its status icons, progress
 * bar and command buttons in step with the shared EZP model. The constructor takes each subsystem
 * reference from the EZPstatus object once. UpdateJobRunningState, called from outside with the
 * system state, refreshes an icon only when that subsystem's dirty-data counter reports new data,
 * but recomputes the button enables and the ready icon on every call. A periodic timer tick
 * updates the start and finish labels, finishes a progress bar redraw workaround, hibernates the
 * form when the system leaves the running and paused states, and in simulation mode steps a
 * simulated job, cover and plate. Icon clicks open detail forms held on EZPstatus so one instance
 * is reused, and command buttons disable themselves until the next update re-derives them from the
 * model's allowed flags.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using CallaLio.Properties;

namespace CallaLio
{
    public partial class JobRunningState_Form : System.Windows.Forms.Form
    {
        // the EZP model
        private EZPstatus m_EZPstatus;

        // links to the various subsystems
        private CableCollection m_cableCollection;
        private CameraDevice m_cameraDevice;
        private CutterVacuumDevices m_cutterVacuumDevices;
        private JetDevices m_jetDevices;
        private JobModel m_jobModel;
        private PaperDevice m_paperDevice;
        private PlateDevice m_plateDevice;
        private PrinterStatus m_printerStatus;
        private TankDevices m_tankDevices;
        private TableDevice m_tableDevice;
        private ThermalDevices m_thermalDevices;

        // keep track of any forms that are opened off this one
        private JobCutback_Form m_jobCutback_Form;

        // hibernation control
        private Boolean m_hibernating;

        /// <summary>
        /// Depth of the submenu: MoreInfo adds one and GoBack takes one away, and GoBack also runs
        /// on every engineering mode change whether or not the submenu is open.
        /// </summary>
        private int m_menuLevel;

        // dirty data tracking
        private uint m_jetsDirtyDataCount;
        /// <summary>
        /// Each counter is handed by ref to the matching GetDirtyData call, so this form keeps its
        /// own record of which updates it has already shown; all of them start at zero.
        /// </summary>
        private uint m_jobDirtyDataCount;
        private uint m_paperDirtyDataCount;
        private uint m_plateDirtyDataCount;
        private uint m_printerStatusDataCount;
        private uint m_tankDirtyDataCount;
        private uint m_thermalDirtyDataCount;

        // whether or not to display either the ready image, or the temperature information
        // only the one can be shown at any given time
        Point m_Printheads_PrintheadStatusIcon48x48_UC_LocationSaved;

        // last saved values
        private string m_jobNameLast;
        /// <summary>
        /// Last engineering mode applied to the debug panels and the Quit button; Load seeds it
        /// with the opposite of the current mode so the first update always applies them.
        /// </summary>
        private Boolean m_engModeLast;
        /// <summary>
        /// Percentage from the last job update, also printed in the engineering job label; it can
        /// go past 100 when elapsed time exceeds the total, which is why the bar value is clamped.
        /// </summary>
        private int m_progressPct;
        private int m_progressPctLast;

        // debug counter for the progressbar updates;
        private uint m_progressbarUpdateCounterDebug;

        // variables used when simulating the printer
        private Boolean m_simMode;
        /// <summary>
        /// Ticks counted by the simulation while the table is still; the plate simulation waits for
        /// 20 or 50 of them, and ChangePlateStates_sim resets it to zero.
        /// </summary>
        private int m_stepCounter_sim;

        //message boxex
        private UserConfirm_Form m_confirmTerminateJob;



        public JobRunningState_Form(EZPstatus EZPstatus)
        {
            // InitializeComponent must run before anything touches the controls, including the job
            // name label whose designer placeholder text is cleared below.
            InitializeComponent();

            // save the pointers to the models
            m_EZPstatus = EZPstatus;
            m_cableCollection = m_EZPstatus.GetCableCollection();
            m_cameraDevice = m_EZPstatus.GetCameraDevice();
            m_cutterVacuumDevices = m_EZPstatus.GetCutterVacuumDevices();
            m_jetDevices = m_EZPstatus.GetJetDevices();
            m_jobModel = m_EZPstatus.GetJobModel();
            m_paperDevice = m_EZPstatus.GetPaperDevice();
            m_plateDevice = m_EZPstatus.GetPlateDevice();
            m_printerStatus = m_EZPstatus.GetPrinterStatus();
            m_tankDevices = m_EZPstatus.GetTankDevices();
            m_thermalDevices = m_EZPstatus.GetThermalDevices();
            m_tableDevice = m_EZPstatus.GetTableDevice();

            //Clear out the JobName_label
            JobName_label.Text = "";
        }

        /// <summary>
        /// Countdown for the progress bar redraw workaround: -1 means idle, arming sets 4, and each
        /// tick lowers it until the cover panel is hidden.
        /// </summary>
        private int ProgressBarWorkaroundCount = -1;
        /// <summary>
        /// Runs once when the form loads, between SuspendLayout and ResumeLayout so the moves and
        /// z-order changes below are laid out in one pass.
        /// </summary>
        private void JobRunningState_Form_Load(object sender, EventArgs e)
        {
            SuspendLayout();

            // kludge to get the progressbar to draw properly at startup
            ProgressBarWorkaround_panel.BringToFront();
            // The panel covers the progress bar; the tick hides it and repaints the bar once the
            // countdown reaches zero, on the fifth tick after arming (4, 3, 2, 1, then 0).
            ProgressBarWorkaround_panel.Visible = true;
            ProgressBarWorkaroundCount = 4;

            // this moves it to the front of the stack to prevent being overlapped
            // by other icons
            Quit_button.BringToFront();

            // move the nw status icon in front to prevent overlapping progressbar
            GUI_networkStatusIcon60x24_UC.BringToFront();

            // Empty, so any non-empty job name from the model differs and is shown on the first
            // job update.
            m_jobNameLast = "";

            CameraMaint_iconClickable_UC.Visible = false;

            // Terminate is stacked on top of Finalize at the same spot; UpdateJobRunningState
            // hides Terminate once the job is complete, which uncovers Finalize underneath.
            TerminateJob_iconClickable_UC.Location = FinishJob_iconClickable_UC.Location;
            TerminateJob_iconClickable_UC.BringToFront();

            // Saved so the printhead icon can be put back here when the thermal icon is shown, and
            // moved onto the thermal icon's place when it is not.
            m_Printheads_PrintheadStatusIcon48x48_UC_LocationSaved = Printheads_PrintheadStatusIcon48x48_UC.Location;

            // Simulation mode is read once here and drives the Quit button, the steering wheel
            // icon and every _sim path in the tick.
            m_simMode = m_EZPstatus.GetSimulationMode();
            if (m_simMode) 
            {
                m_EZPstatus.SetPrinterStatusText_sim("");
                // The steering wheel request icon appears in simulation only when the primary
                // screen is narrower than 500 pixels, for example a 480 pixel wide display.
                SteeringWheelRequest_pictureBox.Visible = (Screen.PrimaryScreen.Bounds.Width < 500);
            }
            
            //  initialize to OK, we'll get the real value on first update
            PeriodicUpdate_timer.Enabled = true;

            // Both the job icon and the ready icon are given the machine kind before any status is
            // set on them.
            MachineKind_t machineKind = m_EZPstatus.GetMachineSpecs().GetMachineKind();
            ModelJob_jobStatusIcon48x48_UC.SetMachineKind(machineKind);
            Running_ReadyStatus_48x48_UC.SetMachineKind(machineKind);

            // Seeded as the inverse of the current mode so the first UpdateJobRunningState sees a
            // change and sets the debug panels, Quit button and submenu to match.
            m_engModeLast = !m_printerStatus.GetEngineeringMode();

            // turn down the graycsale when the buttons are disabled
            OpenCover_iconClickable_UC.GrayscaleLevel = 2;
            PauseJob_iconClickable_UC.GrayscaleLevel = 2;
            ResumeJob_iconClickable_UC.GrayscaleLevel = 2;
            TerminateJob_iconClickable_UC.GrayscaleLevel = 2;
            FinishJob_iconClickable_UC.GrayscaleLevel = 2;
            JobCutback_iconClickable_UC.GrayscaleLevel = 2;

            ResumeLayout();
        }

        /// <summary>
        /// Hides the form and stops its timer instead of closing it; the next UpdateJobRunningState
        /// call sees m_hibernating and shows it again. The cutback form this form owns is disposed,
        /// and the progress bar cover is re-armed so the bar is redrawn once the form reappears.
        /// </summary>
        public void HibernateForm()
        {
            if (m_jobCutback_Form != null)
                m_jobCutback_Form.Dispose();

            ProgressBarWorkaround_panel.Visible = true;
            ProgressBarWorkaroundCount = 4;

            Visible = false;
            // With the timer off the tick cannot wake the form; only an outside call to
            // UpdateJobRunningState brings it back.
            PeriodicUpdate_timer.Enabled = false;
            m_hibernating = true;
        }



        /// <summary>
        /// Stops the timer before closing so no tick runs against a closed form, then disposes it;
        /// unlike HibernateForm this cannot be woken again.
        /// </summary>
        public void CloseOutForm()
        {
            PeriodicUpdate_timer.Enabled = false;
            Close();
            Dispose();
        }


        /// <summary>
        /// Called from outside with the current system state. It wakes a hibernating form, applies
        /// engineering mode changes, refreshes each status icon only when its dirty counter reports
        /// new data, then sets the button enables and the ready icon on every call because these
        /// depend on several inputs at once.
        /// </summary>
        public void UpdateJobRunningState(PrinterStatus.PrinterState_t sysState)
        {
            //  no lock required
            TankDevices.MaterialLevel_t buildTankMatl = m_tankDevices.GetMaterialLevel(MaterialKind_t.BuildMaterial);
            // Both tank levels are read on every call but are only used below when the tank data
            // is dirty.
            TankDevices.MaterialLevel_t supportTankMatl = m_tankDevices.GetMaterialLevel(MaterialKind_t.SupportMaterial);

            //  when coming back in from hibernation...
            if (m_hibernating)
            {
                m_hibernating = false;

                BringToFront();
                Visible = true;

                // In simulation the simulated inserted plate is reset to in use, the value
                // SimulatePlateActivity_sim reads back after its 50-tick scan wait.
                if (m_simMode)                
                    m_plateDevice.SetPlateUserInsert_sim(PlateDevice.PlateState_t.PlateInUse);

                // The timer is restarted only here, matching HibernateForm turning it off.
                PeriodicUpdate_timer.Enabled = true;
            }
            // any changes to the what to show/don't based on the new state?
            // engineering mode affects more than just the indicator buttons ...

            Boolean engMode = m_printerStatus.GetEngineeringMode();
            // Work is done only when the mode changes, so the debug panels and Quit button are not
            // reset on every call.
            if (m_engModeLast != engMode)
            {
                m_engModeLast = engMode;
                
                // do the debug panel
                StatusDebug1_panel.Visible = engMode;
                StatusDebug2_panel.Visible = engMode;

                // Quit is shown only in engineering mode and never in simulation mode.
                Quit_button.Visible = engMode && !m_simMode;

                // if the submenus are up, kill them out
                GoBackSubMenu1_iconClickable_UC_Click(null, null);
            }

            // Network icon: without a network connection it shows unknown whatever the lockout
            // state; when connected, the lockout state picks OK, locked or unknown.
            if (m_printerStatus.GetDirtyData(ref m_printerStatusDataCount))
            {
                GUI_networkStatusIcon60x24_UC.SetNetworkConnectionCount(m_printerStatus.GetGUIConnectionCount());
                if (m_printerStatus.GetNetworkState() != PrinterStatus.CommState_t.Connected)
                    GUI_networkStatusIcon60x24_UC.NetworkStatus = NetworkStatusIcon60x24_UC.NetworkStatus_t.NetworkUnknown;
                else
                {
                    switch((m_printerStatus.GetGUILockoutState()))
                    {
                        case PrinterStatus.GUILockoutState_t.GUILockoutUnknown:
                            GUI_networkStatusIcon60x24_UC.NetworkStatus = NetworkStatusIcon60x24_UC.NetworkStatus_t.NetworkUnknown;
                            break;
                        case PrinterStatus.GUILockoutState_t.GUILockoutInactive:
                            GUI_networkStatusIcon60x24_UC.NetworkStatus = NetworkStatusIcon60x24_UC.NetworkStatus_t.NetworkOK;
                            break;
                        case PrinterStatus.GUILockoutState_t.GUILockoutActiveRemoteGUIs:
                            GUI_networkStatusIcon60x24_UC.NetworkStatus = NetworkStatusIcon60x24_UC.NetworkStatus_t.NetworkLocked;
                            break;
                        default:
                            GUI_networkStatusIcon60x24_UC.NetworkStatus = NetworkStatusIcon60x24_UC.NetworkStatus_t.NetworkUnknown;
                            break;
                    }
                }
            }

            //////////////////////////////////////////////////////////////////////////////////////
            // update the icons -- at least one of the button states depends on a combination of 
            // inputs, so we need to check all of them, not just the latest change(s).
            if (m_plateDevice.GetDirtyData(ref m_plateDirtyDataCount))
            {
                // The plate icon refreshes only on new plate data, and out of foam is passed on as
                // low foam, so the icon never receives the out-of-foam state from here.
                PlateDevice.PlateState_t plateState = m_plateDevice.GetPlateState();
                // kludge -- outofFoam makes no senseince we're not moving the table,,,
                // so (temporarily) we'll send out of foam as a low foam.
                if (plateState == PlateDevice.PlateState_t.PlateOutOfFoam)
                {
                    plateState = PlateDevice.PlateState_t.PlateLowFoam;
                }
                FoamPlate_plateStatusIcon48x48_UC.SetPlateStatus(plateState);
            }
            
            if (m_paperDevice.GetDirtyData(ref m_paperDirtyDataCount))
            {
                PaperDevice.PaperState_t paperState = m_paperDevice.GetPaperState();
                Paper_PaperStatusIcon48x48_UC.SetPaperStatus(paperState);
                // The warning marker is raised for an empty, jammed or faulted paper device or a
                // faulted paper sensor; every other paper state clears it.
                Paper_PaperStatusIcon48x48_UC.WarningActive = (paperState == PaperDevice.PaperState_t.PaperDeviceEmpty
                                                            || paperState == PaperDevice.PaperState_t.PaperDeviceJammed
                                                            || paperState == PaperDevice.PaperState_t.PaperDeviceFault
                                                            || paperState == PaperDevice.PaperState_t.PaperSensorFault);
            }

            if (m_jobModel.GetDirtyData(ref m_jobDirtyDataCount))
            {
                // get the job status
                JobModel.JobModelState_t jobState = m_jobModel.GetJobState();
                // The job icon is visible only while extra cooling is needed or the job is
                // complete. Extra cooling takes over the icon when the job is running, ready or
                // none; in any other state, complete included, the job state is shown even if
                // cooling is still required.
                Boolean extraCooling = m_jobModel.GetExtraCoolingRequired();
                ModelJob_jobStatusIcon48x48_UC.Visible = extraCooling || (jobState == JobModel.JobModelState_t.JobComplete);
                if (extraCooling 
                    && ((jobState == JobModel.JobModelState_t.JobRunning)
                      || (jobState == JobModel.JobModelState_t.JobReady)
                      || (jobState == JobModel.JobModelState_t.JobNone)))
                {
                    ModelJob_jobStatusIcon48x48_UC.JobStatus = JobStatusIcon48x48_UC.JobStatus_t.JobExtraCooling;
                }
                else
                {
                    ModelJob_jobStatusIcon48x48_UC.SetJobStatus(jobState);
                }

                //  Update progress bar
                int number_seconds = m_jobModel.GetJobElapsedTime_sec();
                int total_seconds = m_jobModel.GetJobTotalTime_sec();
                if (total_seconds > 0)
                {
                    // Integer percentage of elapsed over total time, e.g. 1800 of 7200 seconds
                    // gives 25; a zero or negative total gives 0 instead of dividing.
                    m_progressPct = ((number_seconds) * 100) / total_seconds;
                    if (m_progressPctLast != m_progressPct)
                    {
                        m_progressPctLast = m_progressPct;
                    }
                }
                else
                {
                    m_progressPct = 0;
                }
                m_progressbarUpdateCounterDebug++;

                // Clamped to the bar's range, so an elapsed time past the total (8000 of 7200
                // seconds gives 111) still shows a full bar rather than throwing on an
                // out-of-range Value.
                JobProgressPct_progressBar.Value = Math.Max(JobProgressPct_progressBar.Minimum, Math.Min(m_progressPct, JobProgressPct_progressBar.Maximum));
                // any change in the job's name for display?
                if (m_jobNameLast != m_jobModel.GetJobName())
                {
                    // The name is pushed to the label only when it changes, so the label is not
                    // redrawn on every job update.
                    m_jobNameLast = m_jobModel.GetJobName();
                    JobName_label.Text = m_jobNameLast;
                }
            }

            //////////////////////////////////////////////////////////////////////////////////////
            // update the temperature ready/times icon
            Boolean jetsDirty = m_jetDevices.GetDirtyData(ref m_jetsDirtyDataCount);
            // Both dirty checks are taken before the test so each counter is advanced on this
            // call, even when the first one alone would make the condition true.
            Boolean temperatureDirty = m_thermalDevices.GetDirtyData(ref m_thermalDirtyDataCount);
            if (jetsDirty || temperatureDirty)
            {
                // Thermal stabilizing is ignored in the Init and Standby states, so the thermal
                // icon stays hidden there.
                Boolean anythingStabilizing = ((sysState == PrinterStatus.PrinterState_t.Init_st)
                                            || (sysState == PrinterStatus.PrinterState_t.Standby_st))
                                            ? false : m_thermalDevices.GetAnyThermalStabilizing();
                Boolean dspTempNotReady = anythingStabilizing;
                Boolean dspJetsNotReady = false;

                //  toggle display -- may or may not need to do anything else with them
                SystemTemps_thermalStatusIcon30x48_UC.Visible = dspTempNotReady;
                Printheads_PrintheadStatusIcon48x48_UC.Visible = dspJetsNotReady;

                //  move the printheads icon if temperatures need to be displayed
                Printheads_PrintheadStatusIcon48x48_UC.Location = (dspTempNotReady)
                                                                ? m_Printheads_PrintheadStatusIcon48x48_UC_LocationSaved
                                                                : SystemTemps_thermalStatusIcon30x48_UC.Location;

                // update the printhead icon
                if (jetsDirty && dspJetsNotReady)
                {
                    JetDevices.JetState_t jetState = m_jetDevices.GetJetState(JetKind_t.JetBldSpt);
                    JetDevices.JetTestResult_t jetTest = m_jetDevices.GetJetTest(JetKind_t.JetBldSpt);
                    Printheads_PrintheadStatusIcon48x48_UC.SetPrintheadStatus(jetState, jetTest);
                    Printheads_PrintheadStatusIcon48x48_UC.WarningActive = m_jetDevices.GetJetFaulted(JetKind_t.JetBldSpt);
                    Printheads_PrintheadStatusIcon48x48_UC.MiniStatus = ((sysState == PrinterStatus.PrinterState_t.Standby_st) ? MiniStatus_UC.MiniStatus_t.StatusNone : MiniStatus_UC.MiniStatus_t.Automatic);
                }

                // update the thermal status if it's visible, and thermals are dirty
                if (temperatureDirty && SystemTemps_thermalStatusIcon30x48_UC.Visible)
                {
                    // The combined thermal status is mapped onto the icon's own enum, with any
                    // status not listed shown as normal; the warning marker is on for every status
                    // other than OK, stabilizing included.
                    ThermalDevices.ThermalStatus_t thermalStatus = m_thermalDevices.GetAnyThermalStatus();
                    Boolean thermalWarning = (thermalStatus != ThermalDevices.ThermalStatus_t.ThermalDeviceOK);
                    ThermalStatusIcon30x48_UC.ThermalStatus_t displayThermalStatus;
                    switch (thermalStatus)
                    {
                        case ThermalDevices.ThermalStatus_t.ThermalOutOfRange:
                            displayThermalStatus = ThermalStatusIcon30x48_UC.ThermalStatus_t.ThermalBeyondRange;
                            break;
                        case ThermalDevices.ThermalStatus_t.ThermalFaultComm:
                            displayThermalStatus = ThermalStatusIcon30x48_UC.ThermalStatus_t.ThermalFaultComm;
                            break;
                        case ThermalDevices.ThermalStatus_t.ThermalFaultOver:
                            displayThermalStatus = ThermalStatusIcon30x48_UC.ThermalStatus_t.ThermalFaultOver;
                            break;
                        case ThermalDevices.ThermalStatus_t.ThermalFaultUnder:
                            displayThermalStatus = ThermalStatusIcon30x48_UC.ThermalStatus_t.ThermalFaultUnder;
                            break;
                        case ThermalDevices.ThermalStatus_t.ThermalStabilizing:
                            displayThermalStatus = ThermalStatusIcon30x48_UC.ThermalStatus_t.ThermalStablization;
                            break;
                        default:
                            displayThermalStatus = ThermalStatusIcon30x48_UC.ThermalStatus_t.ThermalNormal;
                            break;
                    }
                    SystemTemps_thermalStatusIcon30x48_UC.ThermalStatus = displayThermalStatus;
                    SystemTemps_thermalStatusIcon30x48_UC.WarningActive = thermalWarning;
                    SystemTemps_thermalStatusIcon30x48_UC.MiniStatus = MiniStatus_UC.MiniStatus_t.Automatic;
                }
            }

            /////////////////////////////////////////////////////////////////////////////////////
            // update the tank icons
            if (m_tankDevices.GetDirtyData(ref m_tankDirtyDataCount))
            {
                // Tank icons take the levels read at the top of the call; their mini status is
                // blanked in Standby and automatic in every other state.
                Build_TankStatus48x48_UC.SetTankLevel(buildTankMatl);
                Support_TankStatus48x48_UC.SetTankLevel(supportTankMatl);
                Build_TankStatus48x48_UC.MiniStatus = Support_TankStatus48x48_UC.MiniStatus = ((sysState == PrinterStatus.PrinterState_t.Standby_st) ? MiniStatus_UC.MiniStatus_t.StatusNone : MiniStatus_UC.MiniStatus_t.Automatic);

                // Add-material is switched on when a tank is at or below low; this method only
                // ever turns it on, never off.
                if (Build_TankStatus48x48_UC.TankLevel <= TankStatusIcon48x48_UC.TankLevel_t.LevelLow) Build_TankStatus48x48_UC.ShowAddMaterial = true;
                if (Support_TankStatus48x48_UC.TankLevel <= TankStatusIcon48x48_UC.TankLevel_t.LevelLow) Support_TankStatus48x48_UC.ShowAddMaterial = true;
            }

            /////////////////////////////////////////////////////////////////////////////////////
            // buttons
            // if job is finished, don't allow Terminating job
            if (m_jobModel.GetJobState() == JobModel.JobModelState_t.JobComplete)
            {
                // Terminate hides once the job is complete, uncovering Finalize beneath it; when
                // the job is not complete Terminate is shown again and Finalize enabled, though
                // the allowed flags further down set both enables again on this same call.
                if (TerminateJob_iconClickable_UC.Visible)
                {
                    TerminateJob_iconClickable_UC.Visible = false;
                }
            }
            else
            {
                if (!TerminateJob_iconClickable_UC.Visible)
                {
                    TerminateJob_iconClickable_UC.Visible = true;
                    FinishJob_iconClickable_UC.Enabled = true;
                }
            }

            JobCutback_iconClickable_UC.Enabled = m_EZPstatus.GetSystemJobCutbackAllowed();

            // show once first plate scanned and removed
            switch(sysState)
            {
                // The plate icon and test buttons change only in the paused and running states;
                // any other state leaves them as they were. While paused the plate icon follows
                // whether the cover is closed.
                case PrinterStatus.PrinterState_t.JobPaused_st:
                    FoamPlate_plateStatusIcon48x48_UC.Visible = m_printerStatus.GetCoverClosed();  
                    FunctionalTest_iconClickable_UC.Enabled = true;
                    Diagnostics_iconClickable_UC.Enabled = true;
                    break;
                case PrinterStatus.PrinterState_t.JobRunning_st:
                    FoamPlate_plateStatusIcon48x48_UC.Visible = false;
                    FunctionalTest_iconClickable_UC.Enabled = false;
                    Diagnostics_iconClickable_UC.Enabled = false;
                    break;
            }

            // Each command button's enable is re-derived here on every call, which is what
            // re-enables a button its own click handler disabled. Resume also needs the cover
            // closed and not opening.
            PauseJob_iconClickable_UC.Enabled = m_EZPstatus.GetSystemJobPauseAllowed();
            ResumeJob_iconClickable_UC.Enabled = m_EZPstatus.GetSystemJobResumeAllowed() && m_printerStatus.GetCoverClosed() && !m_printerStatus.GetCoverOpening();
            TerminateJob_iconClickable_UC.Enabled = m_EZPstatus.GetSystemJobTerminateAllowed();
            FinishJob_iconClickable_UC.Enabled = m_EZPstatus.GetSystemJobFinishAllowed();
            OpenCover_iconClickable_UC.Enabled = m_EZPstatus.GetSystemCoverOpenAllowed();
            OneTouchLogRetrieval_iconClickable_UC.Enabled = m_EZPstatus.GetOneTouchLogRetrievalAllowed();

            /////////////////////////////////////////////////////////////////////////////////////
            // debug
            if (engMode)
            {
                // Debug labels are written only in engineering mode, when their panels are
                // visible.
                systemStateDebug_label.Text = "(system: " + m_printerStatus.GetSystemState().ToString() + ")";

                paperStatusDebug_label.Text = "(paper: " + m_paperDevice.GetPaperState().ToString() + ")";
                plateStatusDebug_label.Text = "(plate: " + m_plateDevice.GetPlateState().ToString() + " bc: " + m_plateDevice.GetBarcode().ToString() + ")";
                jobStatusDebug_label.Text = "(job: " 
                                                + m_jobModel.GetJobState().ToString() + " "
                                                + m_jobModel.GetJobNumberOfLayersPrinted().ToString() + "/" + m_jobModel.GetJobNumberOfLayersTotal().ToString()
                                                + " " + m_progressPct + "%)";
                
                jetBldStatusDebug_label.Text = "(jetB: " + m_jetDevices.BuildJet.GetJetState().ToString() + ", " + m_jetDevices.BuildJet.GetJetTest().ToString() + ")";
                jetSptStatusDebug_label.Text = "(jetS: " + m_jetDevices.SupportJet.GetJetState().ToString() + ", " + m_jetDevices.SupportJet.GetJetTest().ToString() + ")";
                
                tableStatusDebug_label.Text = "(table: " + m_tableDevice.GetTableState().ToString() + " " 
                                                + m_tableDevice.GetTablePosition_mils().ToString() + " " 
                                                + m_tableDevice.GetTopOfFoamPosition_mils().ToString() + ")";

                // tanks - get levels
                TankDevices.MaterialLevel_t supportLvl = m_tankDevices.GetMaterialLevel(MaterialKind_t.SupportMaterial);
                TankDevices.MaterialLevel_t buildLvl = m_tankDevices.GetMaterialLevel(MaterialKind_t.BuildMaterial);

                tanksStatusDebug_label.Text = "(tanks: S-" + m_tankDevices.SupportTank.ToString() + " B-" + m_tankDevices.BuildTank.ToString() + ")";
                cameraStatusDebug_label.Text = "(camera: " + m_cameraDevice.GetCameraState().ToString() + ")";
                cutterVacStatusDebug_label.Text = "(cut/vac: " + m_cutterVacuumDevices.GetCutterStateStr() + ", " + m_cutterVacuumDevices.GetVacuumStateStr() + ")";
            }


            /////////////////////////////////////////////////////////////////////////////////////
            // once everything is ok, check the ready icon
            Boolean showReady = true;
            Boolean showReadyAlert = false;
            ReadyStatus_48x48_UC.ReadyStatus_t ready_icon;
            // The first matching case picks the ready icon, in this order: controller link down
            // (ignored in simulation), table moving, a fault while running, job complete, paused
            // with a fault or needed user action, paused and ready but cover open, cover failed to
            // open, paused, caution, and otherwise ready or its engineering variant.
            PrinterStatus.CommState_t brasatecCtrlCommState = m_printerStatus.GetSSIctrlCommState();
            if ((brasatecCtrlCommState != PrinterStatus.CommState_t.Connected) && !m_simMode)
            {
                ready_icon = ReadyStatus_48x48_UC.ReadyStatus_t.NotConnectedIcon;
            }
            else if (m_tableDevice.GetTableInMotion())
            {
                // Moving up or down picks the matching arrow icon; any other state of a moving
                // table shows the home icon.
                if (m_tableDevice.GetTableState() == TableDevice.TableState_t.TableMovingUp)
                {
                    ready_icon = ReadyStatus_48x48_UC.ReadyStatus_t.TableUpIcon;
                }
                else if (m_tableDevice.GetTableState() == TableDevice.TableState_t.TableMovingDown)
                {
                    ready_icon = ReadyStatus_48x48_UC.ReadyStatus_t.TableDownIcon;
                }
                else
                {
                    ready_icon = ReadyStatus_48x48_UC.ReadyStatus_t.TableHomeIcon;
                }

                showReadyAlert = true;
            }
            else if ((sysState == PrinterStatus.PrinterState_t.JobRunning_st) && m_EZPstatus.GetSystemAnyFaultActive())
            {
                ready_icon = ReadyStatus_48x48_UC.ReadyStatus_t.NotReadyIcon;
                showReadyAlert = true;
            }
            else if (m_jobModel.GetJobState() == JobModel.JobModelState_t.JobComplete)
            {
                ready_icon = ReadyStatus_48x48_UC.ReadyStatus_t.JobFinishedIcon;
                showReadyAlert = true;
            }
            else
            {
                // if there are any alerts that need attention to resume the job, then
                // show the "alert" version of the icon
                if ((sysState == PrinterStatus.PrinterState_t.JobPaused_st)
                &&  (m_EZPstatus.GetSystemAnyFaultActive() || m_EZPstatus.GetSystemUserInteractionRequired()))
                {
                    ready_icon = ReadyStatus_48x48_UC.ReadyStatus_t.NotReadyIcon;
                    showReadyAlert = true;
                }
                else if ((sysState == PrinterStatus.PrinterState_t.JobPaused_st) && m_EZPstatus.GetSystemReadyButCoverOpen())
                {
                    // Close-cover and caution are the non-ready icons that leave showReadyAlert
                    // false, so they do not blink.
                    ready_icon = ReadyStatus_48x48_UC.ReadyStatus_t.CloseCoverIcon;
                }
                else if (m_printerStatus.GetCoverState() == PrinterStatus.CoverState_t.CoverFailedToOpen)
                {
                    ready_icon = ReadyStatus_48x48_UC.ReadyStatus_t.CoverOpenFailedIcon;
                    showReadyAlert = true;
                } 
                else if (m_printerStatus.GetSystemState() == PrinterStatus.PrinterState_t.JobPaused_st)
                {
                    // Paused lands here only when none of the fault, interaction, cover-open or
                    // cover-failed cases matched; engineering mode picks the engineering variant.
                    ready_icon = (engMode)
                                        ? ReadyStatus_48x48_UC.ReadyStatus_t.JobPausedEngIcon
                                        : ReadyStatus_48x48_UC.ReadyStatus_t.JobPausedIcon;
                    showReadyAlert = true;
                } 
                else if (m_EZPstatus.GetSystemCautionStatus())
                {
                    ready_icon = ReadyStatus_48x48_UC.ReadyStatus_t.CautionIcon; 
                }
                else
                {
                    ready_icon = (engMode)
                                            ? ReadyStatus_48x48_UC.ReadyStatus_t.PrintingEngIcon
                                            : ReadyStatus_48x48_UC.ReadyStatus_t.ReadyIcon;
                }
            }

            // The blink follows showReadyAlert, which each alert branch above set to true.
            Running_ReadyStatus_48x48_UC.ReadyStatus = ready_icon;
            Running_ReadyStatus_48x48_UC.Visible = showReady;
            Running_ReadyStatus_48x48_UC.BlinkActive = showReadyAlert;
        }



        ///////////////////////////////////////////////////////////////////////////
        /// <summary>
        /// change the simulated plate state, and reset the sim step counter
        /// </summary>
        private void ChangePlateStates_sim(PlateDevice.PlateState_t newState)
        {
            m_plateDevice.SetPlateState_sim(newState);
            // Resetting the counter restarts the wait that SimulatePlateActivity_sim measures
            // against 20 or 50 ticks for the new plate state.
            m_stepCounter_sim = 0;
        }
   
        /// <summary>
        /// performs simulated interaction of sensor data + machine state
        /// simulated interaction between plate, camera, table
        /// simulated scanning of a plate e.g. need to mimic camera->table->plate
        /// state processing for these different state machines, including delays
        /// </summary>
        private void SimulatePlateActivity_sim()
        {
            // at the end of the table last motion?
            if (m_tableDevice.GetTableInMotion())
            {
                // Nothing is simulated while the table moves, and the tick holds the step counter
                // still then, so the waits count only still-table ticks.
                return;
            }

            switch(m_plateDevice.GetPlateState())
            {
                case PlateDevice.PlateState_t.PlateScanning:
                    // we might get a cover closed event while waiting for table to get to top of foam,
                    // and we don't want to screw that up by scanning when the table's not there yet...
                    if (!m_EZPstatus.GetTableDevice().GetTableInMotion())
                    {
                        m_EZPstatus.SetPrinterStatusText_sim("Checking plate status, please wait...");
                        m_cameraDevice.SetCameraState_sim(CameraDevice.CameraDeviceState_t.CameraDeviceScanning);
                    }
                    
                    // elapsedTimer
                    if (m_stepCounter_sim >= 50)
                    {
                        // After 50 still ticks the scan ends with the plate the simulated user
                        // inserted: unknown is recorded as in use and clears the status text,
                        // dirty or job finished moves the table to the top of the model, and any
                        // other plate moves it to the top of foam with a terminating message and
                        // is injected as the new state.
                        PlateDevice.PlateState_t plateState = m_plateDevice.GetPlateUserInsert_sim();
                        switch(plateState)
                        {
                            case PlateDevice.PlateState_t.PlateUnknown:
                                ChangePlateStates_sim(PlateDevice.PlateState_t.PlateInUse);
                                m_EZPstatus.SetPrinterStatusText_sim("");
                                break;
                            case PlateDevice.PlateState_t.PlateDirty:
                            case PlateDevice.PlateState_t.PlateJobFinished:
                                m_EZPstatus.MoveTableTopOfModel_sim();
                                m_EZPstatus.SetPrinterStatusText_sim("");

                                // inject whatever plate we're supposed to see....
                                ChangePlateStates_sim(plateState);
                                break;
                            default:
                                m_EZPstatus.MoveTableTopOfFoam_sim();
                                m_EZPstatus.SetPrinterStatusText_sim("Job removed, terminating...");

                                // inject whatever plate we're supposed to see....
                                ChangePlateStates_sim(plateState);
                                break;
                        }

                        // The camera is returned to OK whichever plate the scan found.
                        m_cameraDevice.SetCameraState_sim(CameraDevice.CameraDeviceState_t.CameraDeviceOK);
                    }
                    break;

                // These plate states end the simulated job after 20 still ticks, setting the job
                // to none and the system to idle, after which the next tick hibernates this form.
                case PlateDevice.PlateState_t.PlateMissing:
                case PlateDevice.PlateState_t.PlateUnrecognized:
                case PlateDevice.PlateState_t.PlateRejected:
                case PlateDevice.PlateState_t.PlateNew:
                case PlateDevice.PlateState_t.PlateDirty:
                    // elapsedTimer
                    if (m_stepCounter_sim >= 20)
                    {
                        m_EZPstatus.ChangeJobState_sim(JobModel.JobModelState_t.JobNone);
                        m_EZPstatus.ChangeSystemStates_sim(PrinterStatus.PrinterState_t.Idle_st);
                    }
                    break;
            }

            // Pumps pending window messages so the status text and camera changes made above are
            // processed before the tick returns.
            Application.DoEvents();
        }

        /// <summary>
        /// Runs on each timer tick while the form is awake: it refreshes the time labels, advances
        /// the progress bar workaround, hibernates the form outside the running and paused states,
        /// and in simulation mode steps the simulated printer.
        /// </summary>
        private void PeriodicUpdate_timer_Tick(object sender, EventArgs e)
        {
            DateTime startTime = m_jobModel.GetJobStartTime();
            DateTime finishTime = m_jobModel.GetJobFinishTime();
            Int32 totalTime_sec = m_jobModel.GetJobTotalTime_sec();
            // A date before the year 2000 is treated as not set. With no finish date the label
            // shows whole hours of the total instead, e.g. 7200 seconds gives " 2 hrs" and 5400
            // gives " 1 hrs"; with neither it is empty.
            string strStart = startTime.Year < 2000 ? "" : m_EZPstatus.FutureDateTimeStr(startTime);
            string strFinish = (finishTime.Year < 2000)
                             ? (totalTime_sec > 0)
                               ? (" " + (totalTime_sec / (60 * 60)) + " hrs")
                               : ""
                             : m_EZPstatus.FutureDateTimeStr(finishTime);
            
            // Labels are rewritten only when either text differs, so they are not redrawn on every
            // tick.
            if ((JobStartTime_label.Text != strStart) || (JobFinishTime_label.Text != strFinish))
            {
                JobStartTime_label.Text = strStart;
                JobFinishTime_label.Text = strFinish;
            }

            // performs the progressbar workaround
            if (ProgressBarWorkaroundCount >= 0)
            {
                // On the tick that finds 0 the cover panel is hidden and the bar repainted; the
                // count then drops to -1 and this block is skipped until the workaround is armed
                // again.
                if (ProgressBarWorkaroundCount == 0)
                {
                    ProgressBarWorkaround_panel.Visible = false;
                    JobProgressPct_progressBar.Invalidate();
                }
                ProgressBarWorkaroundCount--;
            }

            PrinterStatus.PrinterState_t sysState = m_printerStatus.GetSystemState();
            JobModel.JobModelState_t jobState = m_jobModel.GetJobState();
            // Any system state other than running or paused hibernates the form, and the rest of
            // the tick, simulation included, is skipped.
            if ((sysState != PrinterStatus.PrinterState_t.JobRunning_st)
            &&  (sysState != PrinterStatus.PrinterState_t.JobPaused_st))
            {
                HibernateForm();
                return;
            }

            if (m_simMode)
            {
                // In simulation the table debug label turns green while the table moves, and the
                // step counter advances only on ticks when it is still.
                if (m_EZPstatus.GetTableDevice().GetTableInMotion())
                {
                    tableStatusDebug_label.BackColor = System.Drawing.Color.Green;
                }
                else
                {
                    //  move environment forward by a step
                    m_stepCounter_sim++;
                    tableStatusDebug_label.BackColor = System.Drawing.SystemColors.Control;
                }
                
                // check if the cover has opened on sim ?
                if (m_printerStatus.GetCoverOpen() && (sysState != PrinterStatus.PrinterState_t.JobPaused_st))
                {
                    // An open cover while not paused pauses the system, a fault while running
                    // moves it to waiting, and otherwise, while paused, a closed cover lets the
                    // plate simulation run.
                    m_EZPstatus.ChangeSystemStates_sim(PrinterStatus.PrinterState_t.JobPaused_st);
                }
                else if(sysState == PrinterStatus.PrinterState_t.JobRunning_st)
                {
                    if (m_EZPstatus.GetSystemAnyFaultActive())
                    {
                        m_EZPstatus.ChangeSystemStates_sim(PrinterStatus.PrinterState_t.JobWaiting_st);
                    }
                }
                else
                {
                    // check if the cover is closed on sim ?
                    // then simulate the plate & camera device response
                    if (m_printerStatus.GetCoverClosed())
                        SimulatePlateActivity_sim();
                }

                // pretend we're doing stuff, do it to make things realistic-ish
                Boolean activeRequest = m_EZPstatus.ExecuteCoverRequest_sim();
                // A cover request just executed with the cover closed starts a new scan; the table
                // goes to the top of the model for a running or complete job and to the top of
                // foam otherwise.
                if (activeRequest && m_printerStatus.GetCoverClosed())
                {
                    if ((m_jobModel.GetJobState() == JobModel.JobModelState_t.JobComplete)
                    ||  (m_jobModel.GetJobState() == JobModel.JobModelState_t.JobRunning))
                    {
                        m_EZPstatus.MoveTableTopOfModel_sim();
                    }
                    else
                    {
                        m_EZPstatus.MoveTableTopOfFoam_sim();
                    }
                    ChangePlateStates_sim(PlateDevice.PlateState_t.PlateScanning);
                }
                
                // on sim: Simulate a job running -- advance the job's progress counter
                if (m_jobModel.GetJobState() == JobModel.JobModelState_t.JobRunning)
                {
                    // Simulated time is kept in 100 ms counts, so 35 counts give 3 whole seconds;
                    // once that reaches the total, the job completes, the system pauses, the table
                    // homes and the cover is told to open.
                    int timeElapsed = m_jobModel.GetJobProgressCounts_100mSec_sim() / 10;
                    if (timeElapsed >= totalTime_sec)
                    {
                        m_EZPstatus.ChangeJobState_sim(JobModel.JobModelState_t.JobComplete);
                        m_EZPstatus.ChangeSystemStates_sim(PrinterStatus.PrinterState_t.JobPaused_st);
                        m_EZPstatus.MoveTableHome_sim();
                        m_EZPstatus.CmdCoverOpen();
                    }
                    else if (m_printerStatus.GetSystemState() == PrinterStatus.PrinterState_t.JobRunning_st)
                    {
                        // Counts advance only while the system is running, so a paused simulated
                        // job makes no progress.
                        try
                        {
                            m_jobModel.IncJobProgressCounts_100mSec_sim();
                            m_tableDevice.SetTableState(TableDevice.TableState_t.TableAtTOM);
                        }
                        catch
                        {
                        }
                    }
                    // update the progressbar
                    if (totalTime_sec > 0)
                    {
                        JobProgressPct_progressBar.Value = m_jobModel.GetJobElapsedTime_sec() * 100 / m_jobModel.GetJobTotalTime_sec();
                    }
                }
            }
        }

        /// <summary>
        /// Opens the detailed ready-status form if none exists or the last one was disposed; the
        /// form is held on EZPstatus rather than here. When one already exists this method leaves
        /// it as it is and does not refocus it.
        /// </summary>
        private void RunningAlertDetailedInfo()
        {
            SuspendLayout();

            // and show the detail ready alerts form
            if ((m_EZPstatus.m_readyStatus_Form == null) || m_EZPstatus.m_readyStatus_Form.IsDisposed)
            {
                m_EZPstatus.m_readyStatus_Form = new ReadyStatus_Form(m_EZPstatus);
                m_EZPstatus.m_readyStatus_Form.TopMost = false;
                m_EZPstatus.m_readyStatus_Form.Show();
                m_EZPstatus.m_readyStatus_Form.OwnedBySystemStateForm = true;
                m_EZPstatus.m_readyStatus_Form.Owner = this;
                m_EZPstatus.m_readyStatus_Form.Focus();
            }
            ResumeLayout();
        }

        private void Running_ReadyStatus_48x48_UC_Click(object sender, EventArgs e)
        {
            RunningAlertDetailedInfo();
        }

        /// <summary>
        /// Build and Support tank icons share one maintenance form slot on EZPstatus, and the tank
        /// is passed only when the form is created, so if it is already open for the support tank
        /// this click refocuses that form without switching it to the build tank.
        /// </summary>
        private void Build_TankStatus48x48_UC_Click(object sender, EventArgs e)
        {
            SuspendLayout();

            // and show the material form
            if ((m_EZPstatus.m_tankMaintenance_Form == null) || m_EZPstatus.m_tankMaintenance_Form.IsDisposed)
            {
                m_EZPstatus.m_tankMaintenance_Form = new TankMaintenance_Form(m_EZPstatus, m_tankDevices.BuildTank);
                m_EZPstatus.m_tankMaintenance_Form.TopMost = false;
                m_EZPstatus.m_tankMaintenance_Form.Show();
            }
            m_EZPstatus.m_tankMaintenance_Form.OwnedBySystemStateForm = true;
            // Setting Owner is wrapped so that an exception there does not stop the form from
            // being focused.
            try
            {
                m_EZPstatus.m_tankMaintenance_Form.Owner = this;
            }
            catch
            {

            }
            m_EZPstatus.m_tankMaintenance_Form.Focus();

            ResumeLayout();
        }

        /// <summary>
        /// Same launcher as the build tank icon but with the support tank, sharing the same single
        /// form slot.
        /// </summary>
        private void Support_TankStatus48x48_UC_Click(object sender, EventArgs e)
        {
            SuspendLayout();

            // and show the material form
            if ((m_EZPstatus.m_tankMaintenance_Form == null) || m_EZPstatus.m_tankMaintenance_Form.IsDisposed)
            {
                m_EZPstatus.m_tankMaintenance_Form = new TankMaintenance_Form(m_EZPstatus, m_tankDevices.SupportTank);
                m_EZPstatus.m_tankMaintenance_Form.TopMost = false;
                m_EZPstatus.m_tankMaintenance_Form.Show();
            }
            m_EZPstatus.m_tankMaintenance_Form.OwnedBySystemStateForm = true;
            try
            {
                m_EZPstatus.m_tankMaintenance_Form.Owner = this;
            }
            catch
            {

            }
            m_EZPstatus.m_tankMaintenance_Form.Focus();

            ResumeLayout();
        }

        /// <summary>
        /// Shares the temperature form slot with the thermal submenu icon; an existing form that is
        /// hibernating is woken instead of a second one being created.
        /// </summary>
        private void SystemTemps_thermalStatusIcon30x48_UC_Click(object sender, EventArgs e)
        {
            SuspendLayout();

            // and show the temperature form
            if ((m_EZPstatus.m_thermalInfo_Form == null) || m_EZPstatus.m_thermalInfo_Form.IsDisposed)
            {
                m_EZPstatus.m_thermalInfo_Form = new TemperatureInfo_Form(m_EZPstatus);
                m_EZPstatus.m_thermalInfo_Form.TopMost = false;
                m_EZPstatus.m_thermalInfo_Form.Show();
            }
            else
            {
                if (m_EZPstatus.m_thermalInfo_Form.GetHibernate())
                {
                    m_EZPstatus.m_thermalInfo_Form.SetHibernate(false);
                }
            }
            m_EZPstatus.m_thermalInfo_Form.OwnedBySystemStateForm = true;
            try
            {
                m_EZPstatus.m_thermalInfo_Form.Owner = this;
            }
            catch
            {

            }
            m_EZPstatus.m_thermalInfo_Form.Focus();

            ResumeLayout();
        }

        /// <summary>
        /// Opens the paper info form held on EZPstatus, or reuses and refocuses the one already
        /// there.
        /// </summary>
        private void Paper_PaperStatusIcon48x48_UC_Click(object sender, EventArgs e)
        {
            SuspendLayout();

            // and show the paper form
            if ((m_EZPstatus.m_paperInfo_Form == null) || m_EZPstatus.m_paperInfo_Form.IsDisposed)
            {
                m_EZPstatus.m_paperInfo_Form = new PaperInfo_Form(m_EZPstatus);
                m_EZPstatus.m_paperInfo_Form.TopMost = false;
                m_EZPstatus.m_paperInfo_Form.Show();
            }
            m_EZPstatus.m_paperInfo_Form.OwnedBySystemStateForm = true;
            try
            {
                m_EZPstatus.m_paperInfo_Form.Owner = this;
            }
            catch
            {

            }
            m_EZPstatus.m_paperInfo_Form.Focus();

            ResumeLayout();
        }

        /// <summary>
        /// Opens the plate info form held on EZPstatus, or reuses and refocuses the one already
        /// there.
        /// </summary>
        private void FoamPlate_plateStatusIcon48x48_UC_Click(object sender, EventArgs e)
        {
            SuspendLayout();

            // and show the plate form
            if ((m_EZPstatus.m_plateInfo_Form == null) || m_EZPstatus.m_plateInfo_Form.IsDisposed)
            {
                m_EZPstatus.m_plateInfo_Form = new PlateInfo_Form(m_EZPstatus);
                m_EZPstatus.m_plateInfo_Form.TopMost = false;
                m_EZPstatus.m_plateInfo_Form.Show();
            }
            m_EZPstatus.m_plateInfo_Form.OwnedBySystemStateForm = true;
            try
            {
                m_EZPstatus.m_plateInfo_Form.Owner = this;
            }
            catch
            {

            }
            m_EZPstatus.m_plateInfo_Form.Focus();

            ResumeLayout();
        }

        /// <summary>
        /// Hides the submenu and steps the menu level back. UpdateJobRunningState also calls it
        /// with null arguments on an engineering mode change, so it must not use its parameters.
        /// </summary>
        private void GoBackSubMenu1_iconClickable_UC_Click(object sender, EventArgs e)
        {
            
            m_menuLevel--;
            JobRunningStateSubMenu1_panel.Visible = false;
        }

        private void JobPause_iconClickable_UC_Click(object sender, EventArgs e)
        {
            // when this is pressed, it should remain disabled until either
            // the job is resumed, or is officially paused.
            PauseJob_iconClickable_UC.Enabled = false;
            // The button is disabled before the command is sent so a second tap cannot send it
            // again; UpdateJobRunningState later re-derives the enable from the pause-allowed
            // flag.
            m_EZPstatus.CmdJobPause();
        }

        private void ResumeJob_iconClickable_UC_Click(object sender, EventArgs e)
        {
            // when this is pressed, it should remain disabled until either
            // the job is paused, or is officially resumed.
            ResumeJob_iconClickable_UC.Enabled = false;
            // As with pause, the resume-allowed flag and cover state in UpdateJobRunningState
            // decide when the button comes back.
            m_EZPstatus.CmdJobResume();
        }

        /// <summary>
        /// Called by the confirm form with the user's answer; only a yes sends terminate and greys
        /// out the job buttons until the next update recomputes them.
        /// </summary>
        private void TerminateJobCallback(Boolean confirmed)
        {
            if (confirmed)
            {
                m_EZPstatus.CmdJobTerminate();
                PauseJob_iconClickable_UC.Enabled = false;
                ResumeJob_iconClickable_UC.Enabled = false;
                TerminateJob_iconClickable_UC.Enabled = false;
                OpenCover_iconClickable_UC.Enabled = false;
            }
        }

        private void TerminateJob_iconClickable_UC_Click(object sender, EventArgs e)
        {
            // Only one confirm form exists at a time, so a second tap refocuses it. It is shown
            // first and then centred over this form, e.g. a 300 by 200 form over a 492 by 567 one
            // at (0,0) lands at (96, 183).
            if ((m_confirmTerminateJob == null) || m_confirmTerminateJob.IsDisposed)
            {            
                SuspendLayout();

                m_confirmTerminateJob = new UserConfirm_Form(m_EZPstatus, UserConfirm_Form.QueryKind_t.JobTermination, new UserConfirm_Form.ConfirmedCallback(TerminateJobCallback));
                m_confirmTerminateJob.Show();
                m_confirmTerminateJob.Location = new Point((Location.X + (Size.Width / 2)) - (m_confirmTerminateJob.Size.Width / 2),
                                                        (Location.Y + (Size.Height / 2)) - (m_confirmTerminateJob.Size.Height / 2));

                ResumeLayout();
            }

            m_confirmTerminateJob.Focus();
        }

        private void FinishJob_iconClickable_UC_Click(object sender, EventArgs e)
        {
            // The Enabled check stops a repeated tap from sending finish again once the buttons
            // below are disabled; cover open keeps following its allowed flag.
            if (FinishJob_iconClickable_UC.Enabled)
            {
                PauseJob_iconClickable_UC.Enabled = false;
                ResumeJob_iconClickable_UC.Enabled = false;
                TerminateJob_iconClickable_UC.Enabled = false;
                FinishJob_iconClickable_UC.Enabled = false;
                OpenCover_iconClickable_UC.Enabled = m_EZPstatus.GetSystemCoverOpenAllowed();
                m_EZPstatus.CmdJobFinish();
            }
        }

        private void OpenCover_iconClickable_UC_Click(object sender, EventArgs e)
        {
            // when this is pressed, it should remain disabled until either
            // the job is resumed, or is officially paused.
            OpenCover_iconClickable_UC.Enabled = false;
            m_EZPstatus.CmdCoverOpen();
        }

        /// <summary>
        /// Opens the submenu by moving its panel from its designer position to the top left and
        /// bringing it over the main menu panel.
        /// </summary>
        private void MoreInfo_iconClickable_UC_Click(object sender, EventArgs e)
        {
            m_menuLevel++;

            JobRunningStateSubMenu1_panel.Location = new Point(0, 0);
            JobRunningStateSubMenu1_panel.BringToFront();
            JobRunningStateSubMenu1_panel.Visible = true;
        }

        /// <summary>
        /// Opens or reuses the single printhead info form. The jet and info-only arguments take
        /// effect only when the form is created or woken from hibernation; a form already showing
        /// keeps its current jet.
        /// </summary>
        private void ShowPrintheadInfoForm(JetKind_t whichJet, Boolean infoOnly)
        {
            SuspendLayout();

            if ((m_EZPstatus.m_printheadInfo_Form == null) || m_EZPstatus.m_printheadInfo_Form.IsDisposed)
            {
                m_EZPstatus.m_printheadInfo_Form = new PrintheadInfo_Form(m_EZPstatus, whichJet, infoOnly);
                m_EZPstatus.m_printheadInfo_Form.TopMost = false;
                m_EZPstatus.m_printheadInfo_Form.Show();
            }
            else if (m_EZPstatus.m_printheadInfo_Form.GetHibernate())
            {
                m_EZPstatus.m_printheadInfo_Form.SetHibernate(false, whichJet, infoOnly);
                m_EZPstatus.m_printheadInfo_Form.UpdateAllData();
            }
            m_EZPstatus.m_printheadInfo_Form.OwnedBySystemStateForm = true;
            try
            {
                m_EZPstatus.m_printheadInfo_Form.Owner = this;
            }
            catch
            {

            }
            m_EZPstatus.m_printheadInfo_Form.Focus();

            ResumeLayout();
        }



        /// <summary>
        /// Public launcher for the printhead maintenance form with the same reuse rules: a showing
        /// form keeps its jet, a hibernating one is woken with the given jet and fully refreshed.
        /// </summary>
        public void ShowPrintheadMaintenanceForm(JetKind_t whichJet)
        {
            SuspendLayout();

            if ((m_EZPstatus.m_printheadMaint_Form == null) || m_EZPstatus.m_printheadMaint_Form.IsDisposed)
            {
                m_EZPstatus.m_printheadMaint_Form = new PrintheadMaintenance_Form(m_EZPstatus, whichJet);
                m_EZPstatus.m_printheadMaint_Form.TopMost = false;
                m_EZPstatus.m_printheadMaint_Form.Show();
            }
            else if (m_EZPstatus.m_printheadMaint_Form.GetHibernate())
            {
                m_EZPstatus.m_printheadMaint_Form.SetHibernate(false, whichJet);
                m_EZPstatus.m_printheadMaint_Form.UpdateAllData();
            }

            m_EZPstatus.m_printheadMaint_Form.OwnedBySystemStateForm = true;
            try
            {
                m_EZPstatus.m_printheadMaint_Form.Owner = this;
            }
            catch
            {

            }
            m_EZPstatus.m_printheadMaint_Form.Focus();

            ResumeLayout();
        }

        private void Printheads_PrintheadStatusIcon48x48_UC_Click(object sender, EventArgs e)
        {
            // The status icon opens the info form, in info-only mode, for the jet the jet model
            // reports as user-selected; the submenu icons below pick a fixed jet with info-only
            // off.
            JetKind_t which = m_jetDevices.GetUserSelectedJet();
            ShowPrintheadInfoForm(which, true);
        }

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
            JetKind_t which = m_jetDevices.GetUserSelectedJet();
            ShowPrintheadMaintenanceForm(which);
        }

        /// <summary>
        /// Uses the same temperature form slot as the thermal status icon, waking a hibernating
        /// form instead of creating another.
        /// </summary>
        private void ThermalMaint_iconClickable_UC_Click(object sender, EventArgs e)
        {
            SuspendLayout();

            // and show the temperature form
            if ((m_EZPstatus.m_thermalInfo_Form == null) || m_EZPstatus.m_thermalInfo_Form.IsDisposed)
            {
                m_EZPstatus.m_thermalInfo_Form = new TemperatureInfo_Form(m_EZPstatus);
                m_EZPstatus.m_thermalInfo_Form.TopMost = false;
                m_EZPstatus.m_thermalInfo_Form.Show();
            }
            else if (m_EZPstatus.m_thermalInfo_Form.GetHibernate())
            {
                m_EZPstatus.m_thermalInfo_Form.SetHibernate(false);
            }
            m_EZPstatus.m_thermalInfo_Form.OwnedBySystemStateForm = true;
            try
            {
                m_EZPstatus.m_thermalInfo_Form.Owner = this;
            }
            catch
            {

            }
            m_EZPstatus.m_thermalInfo_Form.Focus();

            ResumeLayout();
        }

        /// <summary>
        /// The cutback form is tracked on this form rather than on EZPstatus so HibernateForm can
        /// dispose it; Owner is set here without the try used by the other launchers.
        /// </summary>
        private void Cutback_iconClickable_UC_Click(object sender, EventArgs e)
        {
            SuspendLayout();

            if ((m_jobCutback_Form == null) || m_jobCutback_Form.IsDisposed)
            {
                m_jobCutback_Form = new JobCutback_Form(m_EZPstatus);
                m_jobCutback_Form.TopMost = false;
                m_jobCutback_Form.Show();
            }
            m_jobCutback_Form.Owner = this;
            m_jobCutback_Form.Focus();

            ResumeLayout();
        }

        /// <summary>
        /// Opens the job info form from the job status icon, or reuses and refocuses the one held
        /// on EZPstatus.
        /// </summary>
        private void ModelJob_jobStatusIcon48x48_UC_Click(object sender, EventArgs e)
        {
            SuspendLayout();

            // and show the job info form
            if ((m_EZPstatus.m_jobInfo_Form == null) || m_EZPstatus.m_jobInfo_Form.IsDisposed)
            {
                m_EZPstatus.m_jobInfo_Form = new JobInfo_Form(m_EZPstatus);
                m_EZPstatus.m_jobInfo_Form.TopMost = false;
                m_EZPstatus.m_jobInfo_Form.Show();
            }

            m_EZPstatus.m_jobInfo_Form.OwnedBySystemStateForm = true;
            try
            {
                m_EZPstatus.m_jobInfo_Form.Owner = this;
            }
            catch
            {

            }
            m_EZPstatus.m_jobInfo_Form.Focus();

            ResumeLayout();
        }

        /// <summary>
        /// Opens the tank info form from the submenu, a slot separate from the tank maintenance
        /// form the status icons use.
        /// </summary>
        private void TankInfo_iconClickable_UC_Click(object sender, EventArgs e)
        {
            SuspendLayout();

            // and show the tank info form
            if ((m_EZPstatus.m_tankInfo_Form == null) || m_EZPstatus.m_tankInfo_Form.IsDisposed)
            {
                m_EZPstatus.m_tankInfo_Form = new TankInfo_Form(m_EZPstatus);
                m_EZPstatus.m_tankInfo_Form.TopMost = false;
                m_EZPstatus.m_tankInfo_Form.Show();
            }

            m_EZPstatus.m_tankInfo_Form.OwnedBySystemStateForm = true;
            try
            {
                m_EZPstatus.m_tankInfo_Form.Owner = this;
            }
            catch
            {

            }
            m_EZPstatus.m_tankInfo_Form.Focus();

            ResumeLayout();
        }
        /// <summary>
        /// Opens or refocuses the camera maintenance form; its icon is hidden in Load, so this runs
        /// only if other code shows it again.
        /// </summary>
        private void CameraMaint_iconClickable_UC_Click(object sender, EventArgs e)
        {
            SuspendLayout();

            // and show the camera maintenance form
            if ((m_EZPstatus.m_cameraMaint_Form == null) || m_EZPstatus.m_cameraMaint_Form.IsDisposed)
            {
                m_EZPstatus.m_cameraMaint_Form = new CameraMaint_Form(m_EZPstatus);
                m_EZPstatus.m_cameraMaint_Form.TopMost = false;
                m_EZPstatus.m_cameraMaint_Form.Show();
            }

            m_EZPstatus.m_cameraMaint_Form.OwnedBySystemStateForm = true;
            try
            {
                m_EZPstatus.m_cameraMaint_Form.Owner = this;
            }
            catch
            {

            }
            m_EZPstatus.m_cameraMaint_Form.Focus();

            ResumeLayout();
        }

        /// <summary>
        /// Opens or refocuses the functional test form; UpdateJobRunningState enables its icon only
        /// while the job is paused.
        /// </summary>
        private void FunctionalTest_iconClickable_UC_Click(object sender, EventArgs e)
        {
            SuspendLayout();

            if ((m_EZPstatus.m_functionalTest_Form == null) || m_EZPstatus.m_functionalTest_Form.IsDisposed)
            {
                m_EZPstatus.m_functionalTest_Form = new FunctionalTest_Form(m_EZPstatus);
                m_EZPstatus.m_functionalTest_Form.TopMost = false;
                m_EZPstatus.m_functionalTest_Form.Show();
            }
            m_EZPstatus.m_functionalTest_Form.OwnedBySystemStateForm = true;
            try
            {
                m_EZPstatus.m_functionalTest_Form.Owner = this;
            }
            catch
            {

            }
            m_EZPstatus.m_functionalTest_Form.Focus();

            ResumeLayout();
        }

        private void OneTouchLogRetrieval_iconClickable_UC_Click(object sender, EventArgs e)
        {
            // Sends the log copy command to the model with its argument fixed at 1; the icon's
            // enable comes from the retrieval-allowed flag on each update.
            m_EZPstatus.CmdOneTouchLogRetrieval(1);
        }

        private void SteeringWheelRequest_pictureBox_Click(object sender, EventArgs e)
        {
            // Passes the request to the printer status model's simulation call; the icon is shown
            // only in simulation mode on a narrow screen.
            m_printerStatus.RequestSteeringWheel_sim();
        }

        /// <summary>
        /// Opens or refocuses the about form held on EZPstatus.
        /// </summary>
        private void About_iconClickable_UC_Click(object sender, EventArgs e)
        {
            SuspendLayout();

            // and show the about form
            if ((m_EZPstatus.m_aboutSystem_Form == null) || m_EZPstatus.m_aboutSystem_Form.IsDisposed)
            {
                m_EZPstatus.m_aboutSystem_Form = new AboutSystem_Form(m_EZPstatus);
                m_EZPstatus.m_aboutSystem_Form.TopMost = false;
                m_EZPstatus.m_aboutSystem_Form.Show();
            }

            m_EZPstatus.m_aboutSystem_Form.OwnedBySystemStateForm = true;
            try
            {
                m_EZPstatus.m_aboutSystem_Form.Owner = this;
            }
            catch
            {

            }
            m_EZPstatus.m_aboutSystem_Form.Focus();

            ResumeLayout();
        }

        private void HiddenFeatureActivation_pictureBox_MouseDown(object sender, MouseEventArgs e)
        {
            // Pressing sets the engineering trigger count to 1 and releasing sets it back to 0, so
            // the count is raised only while the hidden area is held down.
            m_EZPstatus.GetPrinterStatus().SetEngineeringModeTriggerCount(1);
        }

        private void HiddenFeatureActivation_pictureBox_MouseUp(object sender, MouseEventArgs e)
        {
            m_EZPstatus.GetPrinterStatus().SetEngineeringModeTriggerCount(0);
        }

        /// <summary>
        /// Opens or refocuses the job status form held on EZPstatus.
        /// </summary>
        private void JobStatus_iconClickable_UC_Click(object sender, EventArgs e)
        {
            SuspendLayout();

            // and show the job status form
            if ((m_EZPstatus.m_jobStatus_Form == null) || m_EZPstatus.m_jobStatus_Form.IsDisposed)
            {
                m_EZPstatus.m_jobStatus_Form = new JobStatus_Form(m_EZPstatus);
                m_EZPstatus.m_jobStatus_Form.TopMost = false;
                m_EZPstatus.m_jobStatus_Form.Show();
            }

            m_EZPstatus.m_jobStatus_Form.OwnedBySystemStateForm = true;
            try
            {
                m_EZPstatus.m_jobStatus_Form.Owner = this;
            }
            catch
            {

            }
            m_EZPstatus.m_jobStatus_Form.Focus();

            ResumeLayout();
        }

        /// <summary>
        /// Each return of focus re-arms the progress bar workaround, covering the bar again until
        /// the tick countdown hides and repaints it.
        /// </summary>
        private void JobRunningState_Form_GotFocus(object sender, EventArgs e)
        {
            // performs the progressbar workaround
            ProgressBarWorkaround_panel.Visible = true;
            ProgressBarWorkaroundCount = 4;
        }

        private void GUI_networkStatusIcon60x24_UC_Click(object sender, EventArgs e)
        {
            // Toggles the GUI lockout; the icon picks up the new state through the network block
            // of UpdateJobRunningState once the printer status reports dirty data.
            m_EZPstatus.CmdGUILockoutToggle();
        }

        private void Quit_button_Click(object sender, EventArgs e)
        {
            // Quit disables itself so the request is made once, then only sets the quit flag on
            // the model.
            Quit_button.Enabled = false;
            m_EZPstatus.SetQuitGUI(true);
        }
    }
}
