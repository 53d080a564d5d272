/*
 * Runs the idle and standby touch screen. The constructor receives a host object and caches every
 * device model it needs from it. The host then calls IdleStateUpdate with the current printer
 * state; each device block runs only when that source reports dirty data against a counter this
 * form keeps, and the button enable states, the ready icon and the engineering debug labels are
 * recomputed after those blocks. Three panels of the same size make a menu stack tracked by
 * m_menuLevel, and icon taps either send a command to the host or open a detail form that the host
 * stores and reuses until it is disposed. In simulation mode a timer advances fake cover, plate
 * and model-upload sequences, and HibernateForm hides the form and stops that timer until the next
 * update.
 */
using System;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace CallaLio
{
    /// <summary>
    /// User can select form other system status forms
    /// </summary>
    public partial class IdleState_Form : Form
    {
        /// <summary>
        /// Host object passed to the constructor. Every device model below is fetched from it once,
        /// and its m_..._Form fields hold the shared detail forms that this screen opens, reuses
        /// and takes ownership of.
        /// </summary>
        EZPstatus m_EZPstatus;
        PrinterStatus m_printerStatus;
        CameraDevice m_cameraDevice;
        CutterVacuumDevices m_cutterVacuumDevices;
        JetDevices m_jetDevices;
        JobModel m_jobModel;
        PaperDevice m_paperDevice;
        PlateDevice m_plateDevice;
        TableDevice m_tableDevice;
        TankDevices m_tankDevices;
        ThermalDevices m_thermalDevices;
        /// <summary>
        /// Set by HibernateForm. The next IdleStateUpdate clears it, shows the form again, brings
        /// it to the front and, in simulation mode only, restarts the timer.
        /// </summary>
        bool m_hibernating;
        /// <summary>
        /// Menu depth. At 0 only the main panel shows, at 1 submenu 1 covers it, and at 2 submenu 2
        /// covers both. ProceedToMoreInfo raises it by one, and ReturnFromMoreInfo lowers it by one
        /// but never below zero.
        /// </summary>
        int m_menuLevel;
        string m_formName;
        /// <summary>
        /// Each counter is handed by reference to the matching dirty-data call in IdleStateUpdate.
        /// Each section is therefore gated by this form's own counter for that source, not by any
        /// shared flag.
        /// </summary>
        uint m_systemDirtyDataCount;
        uint m_jobDirtyDataCount;
        uint m_jetsDirtyDataCount;
        uint m_machineSpecsDataCount;
        uint m_paperDirtyDataCount;
        uint m_plateDirtyDataCount;
        uint m_printerStatusDataCount;
        uint m_tankDirtyDataCount;
        uint m_thermalDirtyDataCount;
        /// <summary>
        /// Non-null while the plate cross-usage question is on screen. IdleStateUpdate creates it
        /// and is also the place that disposes and clears it, once the plate is no longer
        /// unrecognized; while it is non-null, no second copy is created.
        /// </summary>
        UserConfirm_Form m_crossPlateUsageQuery_Form;
        /// <summary>
        /// Plate-trim confirmation form, reused until it is disposed and recreated only after that.
        /// </summary>
        UserConfirm_Form m_confirmPlateTrim_Form;
        /// <summary>
        /// Designer position of the printhead icon, captured in the constructor before
        /// IdleStateUpdate starts moving the icon between this spot and the thermal icon's spot.
        /// </summary>
        Point m_Printheads_PrintheadStatusIcon48x48_UC_LocationSaved;
        /// <summary>
        /// Last job name written to JobName_label. The new name is compared with it, so the label
        /// text is assigned only when the name actually changes.
        /// </summary>
        string m_jobName;
        /// <summary>
        /// Engineering mode as last applied to the debug panel and the Quit button. Load seeds it
        /// with the opposite of the current mode, which guarantees that the first update applies
        /// the real mode.
        /// </summary>
        bool m_engModeLast;

        // just used for simulation
        bool m_simMode;
        /// <summary>
        /// Plate simulation tick counter for the current plate state. The timer increments it only
        /// on ticks when the table is still, and ChangePlateStates_sim resets it to zero on every
        /// plate state change, so each state's thresholds count from its own start.
        /// </summary>
        int m_counterFoamPlate_sim;
        /// <summary>
        /// Model upload progress. 0 means idle and 1 means armed; each further
        /// ModelUploadSimulation_sim call adds one until 70, where the run completes and the
        /// counter returns to 0.
        /// </summary>
        int m_counterModelLoad_sim;

        /* ------------------------------------------------------------------
         * Constructor
         * ------------------------------------------------------------------ */
        public IdleState_Form(EZPstatus EZPstatus)
        {
            // The designer controls must exist before the constructor reads or moves the picture
            // box, the printhead icon and the Quit button below.
            InitializeComponent();

            m_EZPstatus = EZPstatus;

            // Simulation mode is read once here, and the rest of the form and the timer use this
            // cached copy.
            m_simMode = m_EZPstatus.GetSimulationMode();

            // Device models are cached in fields, so IdleStateUpdate and the simulation helpers do
            // not look them up again on each call.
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

            if (m_simMode)
            {
                // The outer test already guarantees simulation mode, so visibility depends only on
                // the primary screen width. For example, a 480-pixel-wide screen shows the picture
                // box and a 640-pixel-wide screen does not.
                SteeringWheelRequest_pictureBox.Visible = (m_simMode && System.Windows.Forms.Screen.PrimaryScreen.Bounds.Width < 500) ? true : false;
            }

            // init screen components

            // record saved location to hide/show SystemTemps status icon on this form,
            //  to show account for those tiny screens and space limitations.
            m_Printheads_PrintheadStatusIcon48x48_UC_LocationSaved = Printheads_PrintheadStatusIcon48x48_UC.Location;

            // by default, put quit button where user can access it.
            this.Quit_button.Location = this.SteeringWheelRequest_pictureBox.Location;
        }

        /* ------------------------------------------------------------------
         * Hibernate Form
         * ------------------------------------------------------------------ */
        public void HibernateForm()
        {
            // Hiding the form is not enough on its own: the timer is also stopped so that
            // simulation ticks cease while another state's form is active.
            this.Visible = false;
            IdleStateSimulationTimer_timer.Enabled = false;
            m_hibernating = true;
        }

        /* ------------------------------------------------------------------
         * Close out Form
         * ------------------------------------------------------------------ */
        public void CloseOutForm()
        {
            // The timer is stopped before disposal, so no tick handler runs against a form that is
            // being torn down.
            IdleStateSimulationTimer_timer.Enabled = false;
            this.Dispose();
        }

        private void CrossUsePlate_Callback(bool confirmed)
        {
            // Passes the user's answer from the cross-usage dialog straight to the host. The
            // dialog itself is closed later by IdleStateUpdate, once the plate state moves away
            // from unrecognized.
            m_EZPstatus.CmdPlateCrossUsageConfirmed(confirmed);
        }

        /* ------------------------------------------------------------------
         * Update Form
         * ------------------------------------------------------------------ */
        public void IdleStateUpdate(PrinterStatus.PrinterState_t sysState)
        {
            // A hibernated form wakes here, on the first update after HibernateForm, so the host
            // does not need a separate show call to bring it back.
            if (m_hibernating)
            {
                m_hibernating = false;
                this.Visible = true;
                this.BringToFront();
                if (m_simMode == true)
                {
                    // The timer is restarted only when simulating, which matches Load, where it is
                    // enabled only in simulation mode.
                    IdleStateSimulationTimer_timer.Enabled = true;
                }
            }

            // engineering mode maintenance
            bool currentEngModeState = m_printerStatus.GetEngineeringMode();
            // This block runs only when the mode flips, so the panel and the Quit button are not
            // rewritten on every update. The first call always enters it, because Load stored the
            // inverse of the current mode.
            if (m_engModeLast != currentEngModeState)
            {
                m_engModeLast = currentEngModeState;
                this.StatusDebug1_panel.Visible = currentEngModeState;
                // Quit is offered only in engineering mode on real hardware. In simulation the
                // steering-wheel picture box occupies that same spot instead.
                this.Quit_button.Visible = ((currentEngModeState == true) && !m_simMode);
                // A mode flip drops one menu level. From submenu 2 the screen lands on submenu 1,
                // from submenu 1 on the main panel, and at level 0 nothing changes.
                ReturnFromMoreInfo(1);
            }

            // handle machine specification
            if (m_EZPstatus.GetMachineSpecs().GetDirtyData(ref m_machineSpecsDataCount))
            {
                // Reached only when the machine spec data has changed since this form last looked;
                // the machine kind is then pushed to the job icon so it can pick its imagery.
                MachineKind_t machineKind = m_EZPstatus.GetMachineSpecs().GetMachineKind();

                ModelJob_jobStatusIcon48x48_UC.SetMachineKind(machineKind);

                bool dentType = m_EZPstatus.GetMachineSpecs().GetMachineIsDentalIcon();

                // Exactly one Clear Job icon is visible: dental machines show the dental icon and
                // all others show the jewelry one. Both icons share one click handler, and Load
                // places them at the same position.
                ClearJobJewelry_iconClickable_UC.Visible = (dentType == false);
                ClearJobDental_iconClickable_UC.Visible = (dentType == true);
            }

            // handle GUI network status and Remote GUIs count
            if (m_printerStatus.GetDirtyData(ref m_printerStatusDataCount) == true)
            {
                // The GUI connection count is refreshed on every printer-status change, before the
                // icon state is chosen.
                GUI_networkStatusIcon60x24_UC.SetNetworkConnectionCount(m_printerStatus.GetGUIConnectionCount());
                // Without a connected network the icon shows Unknown whatever the lockout state
                // is. The lockout is consulted only when the link is connected.
                if (m_printerStatus.GetNetworkState() != PrinterStatus.CommState_t.Connected)
                {
                    GUI_networkStatusIcon60x24_UC.NetworkStatus = NetworkStatusIcon60x24_UC.NetworkStatus_t.NetworkUnknown;
                }
                else
                {
                    // An inactive lockout shows OK and a lockout held by remote GUIs shows Locked.
                    // Unknown and any other value fall back to the Unknown icon.
                    switch (m_printerStatus.GetGUILockoutState())
                    {
                        case PrinterStatus.GUILockoutState_t.GUILockoutInactive:
                            GUI_networkStatusIcon60x24_UC.NetworkStatus = NetworkStatusIcon60x24_UC.NetworkStatus_t.NetworkOK;
                            break;

                        case PrinterStatus.GUILockoutState_t.GUILockoutActiveRemoteGUIs:
                            GUI_networkStatusIcon60x24_UC.NetworkStatus = NetworkStatusIcon60x24_UC.NetworkStatus_t.NetworkLocked;
                            break;

                        case PrinterStatus.GUILockoutState_t.GUILockoutUnknown:
                        default:
                            GUI_networkStatusIcon60x24_UC.NetworkStatus = NetworkStatusIcon60x24_UC.NetworkStatus_t.NetworkUnknown;
                            break;
                    }
                }
            }

            // handle job model status
            if (m_jobModel.GetDirtyData(ref m_jobDirtyDataCount))
            {
                JobModel.JobModelState_t jobState = m_jobModel.GetJobState();

                // A ready job that still needs extra cooling gets its own icon state. Every other
                // job state goes through SetJobStatus's normal mapping.
                if ((jobState == JobModel.JobModelState_t.JobReady) && (m_jobModel.GetExtraCoolingRequired() == true))
                {
                    ModelJob_jobStatusIcon48x48_UC.JobStatus = JobStatusIcon48x48_UC.JobStatus_t.JobExtraCooling;
                }
                else
                {
                    ModelJob_jobStatusIcon48x48_UC.SetJobStatus(jobState);
                }

                string newJobName = m_jobModel.GetJobName();
                if (m_jobName != newJobName)
                {
                    // The chained assignment updates the cached name and the label in one step, so
                    // an unchanged name causes no label update at all.
                    JobName_label.Text = m_jobName = newJobName;
                }
            }

            // handle material tanks
            if (m_tankDevices.GetDirtyData(ref m_tankDirtyDataCount))
            {
                TankDevices.MaterialLevel_t materialLevel;

                materialLevel = m_tankDevices.GetMaterialLevel(MaterialKind_t.BuildMaterial);
                Build_TankStatus48x48_UC.SetTankLevel(materialLevel);
                // The warning is raised only for an empty tank; any other level reported for the
                // tank leaves it off.
                Build_TankStatus48x48_UC.WarningActive = (materialLevel == TankDevices.MaterialLevel_t.LevelEmpty);

                materialLevel = m_tankDevices.GetMaterialLevel(MaterialKind_t.SupportMaterial);
                Support_TankStatus48x48_UC.SetTankLevel(materialLevel);
                Support_TankStatus48x48_UC.WarningActive = (materialLevel == TankDevices.MaterialLevel_t.LevelEmpty);

                // Both tank icons share one mini-status: none in standby and caution otherwise. It
                // is recomputed only when tank data changes, so a change of system state by itself
                // does not refresh it.
                Build_TankStatus48x48_UC.MiniStatus = Support_TankStatus48x48_UC.MiniStatus = (sysState == PrinterStatus.PrinterState_t.Standby_st) ? MiniStatus_UC.MiniStatus_t.StatusNone : MiniStatus_UC.MiniStatus_t.StatusCaution;
            }

            // handle paper status
            if (m_paperDevice.GetDirtyData(ref m_paperDirtyDataCount))
            {
                PaperDevice.PaperState_t paperState;
                paperState = m_paperDevice.GetPaperState();
                Paper_PaperStatusIcon48x48_UC.SetPaperStatus(paperState);

                // The five shortage or fault states turn the paper warning on. OK, in use, in test
                // and any unlisted state turn it off.
                switch (paperState)
                {
                    case PaperDevice.PaperState_t.PaperDeviceEmpty:
                    case PaperDevice.PaperState_t.PaperDeviceLow:
                    case PaperDevice.PaperState_t.PaperDeviceFault:
                    case PaperDevice.PaperState_t.PaperSensorFault:
                    case PaperDevice.PaperState_t.PaperDeviceJammed:
                        Paper_PaperStatusIcon48x48_UC.WarningActive = true;
                        break;

                    case PaperDevice.PaperState_t.PaperDeviceOK:
                    case PaperDevice.PaperState_t.PaperInUse:
                    case PaperDevice.PaperState_t.PaperInTest:
                    default:
                        Paper_PaperStatusIcon48x48_UC.WarningActive = false;
                        break;
                }
            }

            // handle plate status
            if (m_plateDevice.GetDirtyData(ref m_plateDirtyDataCount))
            {
                PlateDevice.PlateState_t plateState;
                plateState = m_plateDevice.GetPlateState();
                // A plate in use is displayed as a finished job. The cross-usage test below sees
                // this remapped value, not the raw device state.
                if (plateState == PlateDevice.PlateState_t.PlateInUse)
                {
                    plateState = PlateDevice.PlateState_t.PlateJobFinished;
                }
                FoamPlate_plateStatusIcon48x48_UC.SetPlateStatus(plateState);

                // Handle cross-plate-usage dialog/notification
                // care only about system state and plate becoming unrecognized.
                if ((plateState == PlateDevice.PlateState_t.PlateUnrecognized)
                    && (m_EZPstatus.GetSystemPlateCrossUsageConfirmRequest() == true)
                    && (m_crossPlateUsageQuery_Form == null))
                {
                    // The dialog opens only when three conditions hold together: the plate is
                    // unrecognized, the host has a pending confirmation request, and no dialog is
                    // already open. Layout is suspended around the creation.
                    this.SuspendLayout();

                    // create a form for querying whether it is okay to use an unrecognized plate
                    m_crossPlateUsageQuery_Form = new UserConfirm_Form(m_EZPstatus, UserConfirm_Form.QueryKind_t.PlateCrossUsage, CrossUsePlate_Callback);
                    m_crossPlateUsageQuery_Form.Show();
                    // The host's request is cleared right after the dialog is shown, so later
                    // updates do not create the dialog again while the plate stays unrecognized.
                    m_EZPstatus.SetSystemPlateCrossUsageConfirmRequest(false);

                    this.ResumeLayout();
                }
                else if (m_crossPlateUsageQuery_Form != null)
                {
                    // Once the plate leaves the unrecognized state, the code disposes the dialog
                    // whether or not the user answered it. While the plate stays unrecognized, the
                    // open dialog is left alone.
                    if (plateState != PlateDevice.PlateState_t.PlateUnrecognized)
                    {
                        m_crossPlateUsageQuery_Form.Dispose();
                        m_crossPlateUsageQuery_Form = null;
                    }
                }
            }

            // Both dirty checks run before either is tested, so each counter is polled on every
            // update. Putting both calls inside one short-circuit condition would skip the thermal
            // call whenever printhead data had changed.
            bool printheadDirtyData = m_jetDevices.GetDirtyData(ref m_jetsDirtyDataCount);
            bool thermalDirtyData = m_thermalDevices.GetDirtyData(ref m_thermalDirtyDataCount);

            if (printheadDirtyData || thermalDirtyData)
            {
                // Temperatures show only outside Init and Standby, and only while some thermal
                // zone is stabilizing. For example, Idle with stabilizing true shows the icon,
                // while Standby never does.
                bool showTemps = (((sysState != PrinterStatus.PrinterState_t.Init_st) &&
                                 (sysState != PrinterStatus.PrinterState_t.Standby_st)) &&
                                  m_thermalDevices.GetAnyThermalStabilizing());

                // Fixed at false here, so the printhead icon stays hidden and its status block
                // below is skipped.
                bool showPrintheads = false;

                SystemTemps_thermalStatusIcon30x48_UC.Visible = showTemps;
                Printheads_PrintheadStatusIcon48x48_UC.Visible = showPrintheads;
                // When temperatures show, the printhead icon keeps its saved spot; when they are
                // hidden, it takes the thermal icon's spot. With the designer layout that is x 344
                // versus x 303 on the same row at y 11.
                Printheads_PrintheadStatusIcon48x48_UC.Location = (showTemps) ? m_Printheads_PrintheadStatusIcon48x48_UC_LocationSaved : SystemTemps_thermalStatusIcon30x48_UC.Location;

                if (printheadDirtyData)
                {
                    if (showPrintheads)
                    {
                        JetDevices.JetState_t jetState;
                        JetDevices.JetTestResult_t jetResult;

                        jetState = m_jetDevices.GetJetState(JetKind_t.JetBldSpt);
                        jetResult = m_jetDevices.GetJetTest(JetKind_t.JetBldSpt);
                        JetDevices.JetCalState_t calState = m_jetDevices.GetJetCalState(JetKind_t.JetBldSpt);
                        Printheads_PrintheadStatusIcon48x48_UC.SetPrintheadStatus(jetState, jetResult);
                        Printheads_PrintheadStatusIcon48x48_UC.WarningActive = m_jetDevices.GetJetFaulted(JetKind_t.JetBldSpt);
                        Printheads_PrintheadStatusIcon48x48_UC.MiniStatus = (sysState == PrinterStatus.PrinterState_t.Standby_st) ? MiniStatus_UC.MiniStatus_t.StatusNone : MiniStatus_UC.MiniStatus_t.StatusCaution;
                    }
                }

                if (thermalDirtyData)
                {
                    if (showTemps == true)
                    {
                        ThermalDevices.ThermalStatus_t thermalStatus = m_thermalDevices.GetAnyThermalStatus();
                        ThermalStatusIcon30x48_UC.ThermalStatus_t iconStatus;
                        bool warning = false;

                        // A communication fault takes precedence over standby and is shown without
                        // a warning flag. The other statuses are mapped below.
                        if (thermalStatus == ThermalDevices.ThermalStatus_t.ThermalFaultComm)
                        {
                            iconStatus = ThermalStatusIcon30x48_UC.ThermalStatus_t.ThermalFaultComm;
                        }
                        else if (sysState == PrinterStatus.PrinterState_t.Standby_st)
                        {
                            iconStatus = ThermalStatusIcon30x48_UC.ThermalStatus_t.ThermalStandby;
                        }
                        else
                        {
                            // The warning defaults to on for the fault and out-of-range states,
                            // and the stabilizing and normal cases turn it back off. For example,
                            // ThermalFaultOver outside standby gives the FaultOver icon with the
                            // warning on and a caution mini-status.
                            warning = true;

                            switch (thermalStatus)
                            {
                                case ThermalDevices.ThermalStatus_t.ThermalOutOfRange:
                                    iconStatus = ThermalStatusIcon30x48_UC.ThermalStatus_t.ThermalBeyondRange;
                                    break;

                                case ThermalDevices.ThermalStatus_t.ThermalFaultComm:
                                    iconStatus = ThermalStatusIcon30x48_UC.ThermalStatus_t.ThermalFaultComm;
                                    break;

                                case ThermalDevices.ThermalStatus_t.ThermalFaultOver:
                                    iconStatus = ThermalStatusIcon30x48_UC.ThermalStatus_t.ThermalFaultOver;
                                    break;

                                case ThermalDevices.ThermalStatus_t.ThermalFaultUnder:
                                    iconStatus = ThermalStatusIcon30x48_UC.ThermalStatus_t.ThermalFaultUnder;
                                    break;

                                case ThermalDevices.ThermalStatus_t.ThermalStabilizing:
                                    iconStatus = ThermalStatusIcon30x48_UC.ThermalStatus_t.ThermalStablization;
                                    warning = false;
                                    break;

                                case ThermalDevices.ThermalStatus_t.ThermalDeviceOK:
                                default:
                                    iconStatus = ThermalStatusIcon30x48_UC.ThermalStatus_t.ThermalNormal;
                                    warning = false;
                                    break;
                            }
                        }

                        SystemTemps_thermalStatusIcon30x48_UC.ThermalStatus = iconStatus;
                        SystemTemps_thermalStatusIcon30x48_UC.WarningActive = warning;
                        SystemTemps_thermalStatusIcon30x48_UC.MiniStatus = (sysState == PrinterStatus.PrinterState_t.Standby_st) ? MiniStatus_UC.MiniStatus_t.StatusNone : MiniStatus_UC.MiniStatus_t.StatusCaution;
                    }
                }
            }

            // handle other GUI controls
            OpenCover_iconClickable_UC.Enabled = m_EZPstatus.GetSystemCoverOpenAllowed();
            // These enable states are recomputed on every update, not only when data is dirty.
            // This recomputation is what re-enables icons that the click handlers disabled right
            // after sending a command.
            StartJob_iconClickable_UC.Enabled = m_EZPstatus.GetSystemJobStartAllowed();
            // The skip-calibration checkbox appears only in engineering mode while the system is
            // Idle. The start-job handler reads its Checked value.
            SkipCal_checkBox.Visible = (currentEngModeState && (sysState == PrinterStatus.PrinterState_t.Idle_st));

            // Wake is visible when the host allows it or the system is already in standby. Standby
            // entry is enabled only when the host allows it and the system is not already in
            // standby.
            WakeSystem_iconClickable_UC.Visible =  m_EZPstatus.GetSystemWakeAllowed() || (m_printerStatus.GetSystemState() == PrinterStatus.PrinterState_t.Standby_st);
            EnterStandby_iconClickable_UC.Enabled = m_EZPstatus.GetSystemStandbyAllowed() && (m_printerStatus.GetSystemState() != PrinterStatus.PrinterState_t.Standby_st);
            PrintheadMaint_iconClickable_UC.Enabled = true;
            PlateTrim_iconClickable_UC.Enabled = m_EZPstatus.GetSystemPlateTrimAllowed();
            ClearJobJewelry_iconClickable_UC.Enabled = ClearJobDental_iconClickable_UC.Enabled = m_EZPstatus.GetSystemJobClearAllowed();
            CameraMaint_iconClickable_UC.Enabled = true;
            TableMaint_iconClickable_UC.Enabled = true;
            OneTouchLogRetrieval_iconClickable_UC.Enabled = m_EZPstatus.GetOneTouchLogRetrievalAllowed();

            // must be last always
            if (m_printerStatus.GetSystemDirtyData(ref m_systemDirtyDataCount))
            {
                // The checks run in priority order and the first match picks the icon. Blinking is
                // used for table motion, the close-cover prompt and a failed cover open. For
                // example, a table moving up while the cover is open shows the blinking table-up
                // icon, because the motion test comes first.
                ReadyStatus_48x48_UC.ReadyStatus_t localReadyStatus;
                bool localIconVisibility = true;
                bool localBlink = false;

                // A lost control link is checked before everything else, ahead of table motion and
                // standby.
                PrinterStatus.CommState_t SSIcontrolState = m_printerStatus.GetSSIctrlCommState();
                // In simulation mode a missing BRASATEC control connection is ignored, so the icon
                // falls through to the other checks.
                if (SSIcontrolState != PrinterStatus.CommState_t.Connected && !m_simMode)
                {
                    localReadyStatus = ReadyStatus_48x48_UC.ReadyStatus_t.NotConnectedIcon;
                }
                else if (m_tableDevice.GetTableInMotion())
                {
                    // Moving up or moving down picks the matching arrow icon. Any other table
                    // state while the table is in motion shows the home icon.
                    if (m_tableDevice.GetTableState() == TableDevice.TableState_t.TableMovingUp)
                    {
                        localReadyStatus = ReadyStatus_48x48_UC.ReadyStatus_t.TableUpIcon;
                    }
                    else if (m_tableDevice.GetTableState() == TableDevice.TableState_t.TableMovingDown)
                    {
                        localReadyStatus = ReadyStatus_48x48_UC.ReadyStatus_t.TableDownIcon;
                    }
                    else
                    {
                        localReadyStatus = ReadyStatus_48x48_UC.ReadyStatus_t.TableHomeIcon;
                    }
                    localBlink = true;
                }
                else if (sysState == PrinterStatus.PrinterState_t.Standby_st)
                {
                    localReadyStatus = ReadyStatus_48x48_UC.ReadyStatus_t.StandbyIcon;
                }
                else if (m_EZPstatus.GetSystemBusyDoingPrep())
                {
                    // Preparation in progress outranks the cover, fault and caution checks that
                    // follow.
                    localReadyStatus = ReadyStatus_48x48_UC.ReadyStatus_t.BusyIcon;
                }
                else if (m_EZPstatus.GetSystemReadyButCoverOpen())
                {
                    localReadyStatus = ReadyStatus_48x48_UC.ReadyStatus_t.CloseCoverIcon;
                    localBlink = true;
                }
                else if (m_EZPstatus.GetSystemAnyFaultActive() || m_EZPstatus.GetSystemUserInteractionRequired())
                {
                    // Any active fault or any required user action shows NotReady, ahead of the
                    // cover-open failure, caution and camera checks.
                    localReadyStatus = ReadyStatus_48x48_UC.ReadyStatus_t.NotReadyIcon;
                }
                else if (m_printerStatus.GetCoverState() == PrinterStatus.CoverState_t.CoverFailedToOpen)
                {
                    localReadyStatus = ReadyStatus_48x48_UC.ReadyStatus_t.CoverOpenFailedIcon;
                    localBlink = true;
                }
                else if (m_EZPstatus.GetSystemCautionStatus())
                {
                    localReadyStatus = ReadyStatus_48x48_UC.ReadyStatus_t.CautionIcon;
                }
                else if (m_cameraDevice.GetCameraInUse())
                {
                    localReadyStatus = ReadyStatus_48x48_UC.ReadyStatus_t.CameraBusyIcon;
                }
                else
                {
                    // Plain ready is the one case that hides the icon. A visible icon therefore
                    // always reflects one of the conditions above.
                    localReadyStatus = ReadyStatus_48x48_UC.ReadyStatus_t.ReadyIcon;
                    localIconVisibility = false;
                }

                // Status, visibility and blink are applied together from the locals, so each
                // branch only has to set what differs from the defaults.
                Idle_ReadyStatus_48x48_UC.ReadyStatus = localReadyStatus;
                Idle_ReadyStatus_48x48_UC.Visible = localIconVisibility;
                Idle_ReadyStatus_48x48_UC.BlinkActive = localBlink;
            }

            // for debug purposes only
            if (currentEngModeState)
            {
                // In engineering mode the debug labels are refreshed on every update, independent
                // of the dirty counters.
                systemStateDebug_label.Text = string.Format("(system: {0})", m_printerStatus.GetSystemState().ToString());
                paperStatusDebug_label.Text = string.Format("(paper: {0})", m_paperDevice.GetPaperState().ToString());
                plateStatusDebug_label.Text = string.Format("(plate: {0} bc: {1})", m_plateDevice.GetPlateState().ToString(), m_plateDevice.GetBarcode().ToString());
                jobStatusDebug_label.Text = string.Format("(job: {0})", m_jobModel.GetJobState().ToString());
                jetBldStatusDebug_label.Text = string.Format("(jetB: {0}, {1})", m_jetDevices.BuildJet.GetJetState().ToString(), m_jetDevices.BuildJet.GetJetTest().ToString());
                jetSptStatusDebug_label.Text = string.Format("(jetS: {0}, {1})", m_jetDevices.SupportJet.GetJetState().ToString(), m_jetDevices.SupportJet.GetJetTest().ToString());
                // The table label shows the table state, then the table position and the
                // top-of-foam position, both in mils.
                tableStatusDebug_label.Text = string.Format("(table: {0} {1} {2})", m_tableDevice.GetTableState().ToString(), m_tableDevice.GetTablePosition_mils().ToString(), m_tableDevice.GetTopOfFoamPosition_mils().ToString());
                TankDevices.MaterialLevel_t SupportTankLevel = m_tankDevices.GetMaterialLevel(MaterialKind_t.SupportMaterial);
                TankDevices.MaterialLevel_t BuildTankLevel = m_tankDevices.GetMaterialLevel(MaterialKind_t.BuildMaterial);
                tanksStatusDebug_label.Text = string.Format("(tanks: S-{0} B-{1})", m_tankDevices.SupportTank.ToString(), m_tankDevices.BuildTank.ToString());
                cameraStatusDebug_label.Text = string.Format("(camera: {0})", m_cameraDevice.GetCameraState().ToString());
                // Cutter and vacuum states come from the device's own string getters rather than
                // from enum ToString.
                cutterVacStatusDebug_label.Text = string.Format("(cut/vac: {0}, {1})", m_cutterVacuumDevices.GetCutterStateStr(), m_cutterVacuumDevices.GetVacuumStateStr());
            }
        }

        /// <summary>
        /// Central plate state setter for the simulation. It resets the plate tick counter so each
        /// state's thresholds count from zero, and it keeps the camera in step with scanning.
        /// </summary>
        private void ChangePlateStates_sim(PlateDevice.PlateState_t newState)
        {
            m_plateDevice.SetPlateState_sim(newState);
            m_counterFoamPlate_sim = 0;

            // Entering scanning puts the camera into scanning. Leaving for any other state returns
            // a scanning camera to OK, and a camera in any other state is left untouched.
            if (newState == PlateDevice.PlateState_t.PlateScanning)
            {
                m_EZPstatus.GetCameraDevice().SetCameraState_sim(CameraDevice.CameraDeviceState_t.CameraDeviceScanning);
            }
            else if (m_EZPstatus.GetCameraDevice().GetCameraState() == CameraDevice.CameraDeviceState_t.CameraDeviceScanning)
            {
                m_EZPstatus.GetCameraDevice().SetCameraState_sim(CameraDevice.CameraDeviceState_t.CameraDeviceOK);
            }
        }

        /// <summary>
        /// Walks a simulated model upload through fixed counter steps, once per timer tick.
        /// </summary>
        private void ModelUploadSimulation_sim()
        {
            // once model host detects USB drive inserted, it must first detect drive, 
            // then upload model automatically, then make the host model available
            if (m_counterModelLoad_sim > 0)
            {
                // Each call after arming adds one, so the steps fire at counter values 2, 20, 30,
                // 40 and 70. That is the 1st, 19th, 29th, 39th and 69th call after the call that
                // armed the run.
                m_counterModelLoad_sim++;

                if (m_counterModelLoad_sim == 2)
                {
                    m_EZPstatus.ChangeJobState_sim(JobModel.JobModelState_t.JobModelLoading);
                    m_EZPstatus.SetPrinterStatusText_sim("Checking USB drive, please wait...");
                }
                if (m_counterModelLoad_sim == 20)
                {
                    m_EZPstatus.ChangeJobState_sim(JobModel.JobModelState_t.JobModelLoading);
                    m_EZPstatus.SetPrinterStatusText_sim("Loading model file, please wait...");
                }
                if (m_counterModelLoad_sim == 30)
                {
                    m_EZPstatus.ChangeJobState_sim(JobModel.JobModelState_t.JobModelLoaded);
                    m_EZPstatus.SetPrinterStatusText_sim("Model file loaded.");
                }
                if (m_counterModelLoad_sim == 40)
                {
                    m_EZPstatus.ChangeJobState_sim(JobModel.JobModelState_t.JobModelChecking);
                    m_EZPstatus.SetPrinterStatusText_sim("Checking file, please wait...");
                }
                if (m_counterModelLoad_sim == 70)
                {
                    m_EZPstatus.ChangeJobState_sim(JobModel.JobModelState_t.JobReady);
                    m_EZPstatus.SetPrinterStatusText_sim("");
                    // The finished run gives the job a fixed demo name, which IdleStateUpdate then
                    // copies into JobName_label.
                    m_jobModel.SetJobName_sim("C:\\CustomerJob\\DemoJob");
                    m_EZPstatus.SetUSBdriveInserted_sim(false);
                    m_EZPstatus.SetUSBdriveActive_sim(false);
                    // Clearing both USB flags and the counter ends the run. Another run starts
                    // only when the drive is flagged as inserted again.
                    m_counterModelLoad_sim = 0;
                }
            }
            else if (m_EZPstatus.GetUSBdriveInserted_sim() && !m_EZPstatus.GetUSBdriveActive_sim())
            {
                // Arming needs a drive flagged as inserted but not yet active, and no job loaded
                // (None or Unknown). Setting the active flag stops the run from rearming while it
                // is in progress.
                JobModel.JobModelState_t modelState = m_jobModel.GetJobState();
                if ((modelState == JobModel.JobModelState_t.JobNone) || (modelState == JobModel.JobModelState_t.JobUnknown))
                {
                    m_counterModelLoad_sim = 1;
                    m_EZPstatus.SetUSBdriveActive_sim(true);
                }
            }
        }

        /// <summary>
        /// Advances the simulated plate by one tick and paints the plate icon from the display
        /// state this pass chose.
        /// </summary>
        private void PlateSimulation_sim()
        {
            // based on user/host insertion state, switch to next state
            PlateStatusIcon48x48_UC.PlateStatus_t displayPlateState;
            MiniStatus_UC.MiniStatus_t miniPlateStatus;
            bool plateWarning = false;
            bool blinkPlateIcon = false;

            PrinterStatus.PrinterState_t printerSystemState = m_printerStatus.GetSystemState();
            PlateDevice.PlateState_t plateState = m_plateDevice.GetPlateState();

            // if table still moving, wait for it to finish moving before doing anything
            if (m_tableDevice.GetTableInMotion())
            {
                // While the table moves, nothing changes here, the icon included. The timer also
                // holds the tick counter still in that case.
                return;
            }

            // An open cover shows the plate as Unknown unless it holds a finished job. This
            // changes only the local copy used for display, not the device state.
            if (m_printerStatus.GetCoverOpen() && (plateState != PlateDevice.PlateState_t.PlateJobFinished))
            {
                plateState = PlateDevice.PlateState_t.PlateUnknown;
            }

            switch (plateState)
            {
                // The default label shares the Unknown branch, so any plate state not listed below
                // displays as unknown.
                default:
                case PlateDevice.PlateState_t.PlateUnknown:
                    displayPlateState = PlateStatusIcon48x48_UC.PlateStatus_t.PlateUnknown;
                    miniPlateStatus = MiniStatus_UC.MiniStatus_t.StatusUnknown;
                    break;

                case PlateDevice.PlateState_t.PlateScanning:
                    displayPlateState = PlateStatusIcon48x48_UC.PlateStatus_t.PlateSearching;
                    miniPlateStatus = MiniStatus_UC.MiniStatus_t.StatusNone;
                    if (plateState == PlateDevice.PlateState_t.PlateJobFinished)
                    {
                        m_EZPstatus.MoveTableTopOfModel_sim();
                    }
                    m_EZPstatus.SetPrinterStatusText_sim("Checking plate status, please wait...");
                    // After 50 still ticks the scan ends and the plate takes the state that was
                    // recorded as user-inserted when the cover was last opened. If the system is
                    // in standby and that state is not missing, the system also moves to Idle.
                    if (m_counterFoamPlate_sim >= 50)
                    {
                        m_EZPstatus.SetPrinterStatusText_sim("");
                        ChangePlateStates_sim(m_plateDevice.GetPlateUserInsert_sim());
                        if ((printerSystemState == PrinterStatus.PrinterState_t.Standby_st)
                            && (m_plateDevice.GetPlateUserInsert_sim() != PlateDevice.PlateState_t.PlateMissing))
                        {
                            m_EZPstatus.ChangeSystemStates_sim(PrinterStatus.PrinterState_t.Idle_st);
                        }
                    }
                    break;

                case PlateDevice.PlateState_t.PlateBarcodeFailure:
                    displayPlateState = PlateStatusIcon48x48_UC.PlateStatus_t.PlateBarcodeFailed;
                    miniPlateStatus = MiniStatus_UC.MiniStatus_t.StatusFault;
                    break;

                case PlateDevice.PlateState_t.PlateChangeDuringJob:
                    displayPlateState = PlateStatusIcon48x48_UC.PlateStatus_t.PlateChangedQuestionable;
                    miniPlateStatus = MiniStatus_UC.MiniStatus_t.StatusFault;
                    break;

                case PlateDevice.PlateState_t.PlateMissing:
                    displayPlateState = PlateStatusIcon48x48_UC.PlateStatus_t.PlateMissing;
                    miniPlateStatus = MiniStatus_UC.MiniStatus_t.StatusFault;
                    // A missing plate requests the table's home position on every pass while it
                    // stays missing.
                    m_EZPstatus.MoveTableHome_sim();
                    break;

                case PlateDevice.PlateState_t.PlateUnrecognized:
                    displayPlateState = PlateStatusIcon48x48_UC.PlateStatus_t.PlateUnrecognized;
                    miniPlateStatus = MiniStatus_UC.MiniStatus_t.StatusUnknown;
                    plateWarning = true;
                    m_EZPstatus.SetPrinterStatusText_sim("Unknown plate, use must be verified");
                    break;

                case PlateDevice.PlateState_t.PlateRejected:
                    displayPlateState = PlateStatusIcon48x48_UC.PlateStatus_t.PlateRejected;
                    miniPlateStatus = MiniStatus_UC.MiniStatus_t.StatusFault;
                    plateWarning = true;
                    m_EZPstatus.SetPrinterStatusText_sim("Please remove plate and insert another...");
                    // More than 10 still ticks with the cover closed makes the simulation open the
                    // cover so the plate can be swapped. The out-of-foam case below applies the
                    // same rule.
                    if ((m_counterFoamPlate_sim > 10) && m_printerStatus.GetCoverClosed())
                    {
                        m_EZPstatus.CmdCoverOpen();
                    }
                    break;

                case PlateDevice.PlateState_t.PlateNew:
                    displayPlateState = PlateStatusIcon48x48_UC.PlateStatus_t.PlateBRASATECLogo;
                    miniPlateStatus = MiniStatus_UC.MiniStatus_t.StatusNone;
                    // A new plate requests the top-of-foam position on every pass until it moves
                    // on to trimming.
                    m_EZPstatus.MoveTableTopOfFoam_sim();
                    m_EZPstatus.SetPrinterStatusText_sim("Preparing plate, please wait...");
                    // A new plate moves to trimming after 10 still ticks, and trimming needs more
                    // than 150 more to reach clean. A new plate is therefore clean after 10 + 151
                    // = 161 ticks of table rest.
                    if (m_counterFoamPlate_sim >= 10)
                    {
                        ChangePlateStates_sim(PlateDevice.PlateState_t.PlateTrimming);
                        m_EZPstatus.SetPrinterStatusText_sim("");
                    }
                    break;

                case PlateDevice.PlateState_t.PlateInUse:
                    displayPlateState = PlateStatusIcon48x48_UC.PlateStatus_t.PlateDirty;
                    miniPlateStatus = MiniStatus_UC.MiniStatus_t.StatusNone;
                    break;

                case PlateDevice.PlateState_t.PlateCutting:
                    displayPlateState = PlateStatusIcon48x48_UC.PlateStatus_t.PlateCutting;
                    miniPlateStatus = MiniStatus_UC.MiniStatus_t.StatusNone;
                    m_EZPstatus.SetPrinterStatusText_sim("Preparing plate, please wait...");
                    if (m_counterFoamPlate_sim > 80)
                    {
                        ChangePlateStates_sim(PlateDevice.PlateState_t.PlateClean);
                        m_EZPstatus.SetPrinterStatusText_sim("");
                    }
                    break;

                case PlateDevice.PlateState_t.PlateTrimming:
                    displayPlateState = PlateStatusIcon48x48_UC.PlateStatus_t.PlateCutting;
                    miniPlateStatus = MiniStatus_UC.MiniStatus_t.StatusNone;
                    m_EZPstatus.SetPrinterStatusText_sim("Preparing plate, please wait...");
                    if (m_counterFoamPlate_sim > 150)
                    {
                        ChangePlateStates_sim(PlateDevice.PlateState_t.PlateClean);
                        m_EZPstatus.SetPrinterStatusText_sim("");
                    }
                    break;

                case PlateDevice.PlateState_t.PlateClean:
                    displayPlateState = PlateStatusIcon48x48_UC.PlateStatus_t.PlateClean;
                    miniPlateStatus = MiniStatus_UC.MiniStatus_t.StatusOK;
                    break;

                case PlateDevice.PlateState_t.PlateDirty:
                    // A dirty plate sends the table to the top of the foam and moves to cutting
                    // after 10 still ticks. Cutting needs more than 80 more to become clean, so
                    // the whole path takes 10 + 81 = 91 ticks.
                    m_EZPstatus.MoveTableTopOfFoam_sim();
                    displayPlateState = PlateStatusIcon48x48_UC.PlateStatus_t.PlateDirty;
                    miniPlateStatus = MiniStatus_UC.MiniStatus_t.StatusFault;
                    m_EZPstatus.SetPrinterStatusText_sim("Preparing plate, please wait...");
                    if (m_counterFoamPlate_sim >= 10)
                    {
                        ChangePlateStates_sim(PlateDevice.PlateState_t.PlateCutting);
                        m_EZPstatus.SetPrinterStatusText_sim("");
                    }
                    break;

                case PlateDevice.PlateState_t.PlateJobFinished:
                    displayPlateState = PlateStatusIcon48x48_UC.PlateStatus_t.PlateJobFinished;
                    miniPlateStatus = MiniStatus_UC.MiniStatus_t.StatusOK;
                    break;

                case PlateDevice.PlateState_t.PlateLowFoam:
                    displayPlateState = PlateStatusIcon48x48_UC.PlateStatus_t.PlateLowFoam;
                    miniPlateStatus = MiniStatus_UC.MiniStatus_t.StatusCaution;
                    m_EZPstatus.SetPrinterStatusText_sim("Little usable foam remains, replace soon.");
                    break;

                case PlateDevice.PlateState_t.PlateOutOfFoam:
                    displayPlateState = PlateStatusIcon48x48_UC.PlateStatus_t.PlateOutOfFoam;
                    miniPlateStatus = MiniStatus_UC.MiniStatus_t.StatusFault;
                    plateWarning = true;
                    m_EZPstatus.SetPrinterStatusText_sim("Please remove plate and insert another...");
                    if ((m_counterFoamPlate_sim > 10) && m_printerStatus.GetCoverClosed())
                    {
                        m_EZPstatus.CmdCoverOpen();
                    }
                    break;
            }

            // Standby blanks the mini-status and an open cover marks it unknown, overriding
            // whatever the switch chose.
            if (printerSystemState == PrinterStatus.PrinterState_t.Standby_st)
            {
                miniPlateStatus = MiniStatus_UC.MiniStatus_t.StatusNone;
            }
            else if (m_printerStatus.GetCoverOpen())
            {
                miniPlateStatus = MiniStatus_UC.MiniStatus_t.StatusUnknown;
            }

            this.FoamPlate_plateStatusIcon48x48_UC.PlateStatus = displayPlateState;
            this.FoamPlate_plateStatusIcon48x48_UC.MiniStatus = miniPlateStatus;
            this.FoamPlate_plateStatusIcon48x48_UC.WarningActive = plateWarning;
            // Nothing in this method sets blinkPlateIcon to true, so this line turns blinking off
            // on every pass.
            this.FoamPlate_plateStatusIcon48x48_UC.BlinkActive = blinkPlateIcon;
        }

        /* ------------------------------------------------------------------
         * Simulation Timer
         * ------------------------------------------------------------------ */
        private void IdleStateSimulationTimer_timer_Tick(object sender, EventArgs e)
        {
            // if system state changed while showing this form, then showing this form should stop
            PrinterStatus.PrinterState_t SystemState = m_printerStatus.GetSystemState();
            // Any state other than Idle or Standby belongs to another screen, so the form
            // hibernates, which also stops this timer. The next IdleStateUpdate shows the form
            // again and restarts the timer.
            if ((SystemState != PrinterStatus.PrinterState_t.Idle_st) && (SystemState != PrinterStatus.PrinterState_t.Standby_st))
            {
                HibernateForm();
                return;
            }

            if (m_simMode)
            {
                // The table debug label turns green while the table moves. The plate tick counter
                // advances only on still ticks, so plate timings pause during table motion.
                if (m_tableDevice.GetTableInMotion())
                {
                    this.tableStatusDebug_label.BackColor = Color.Green;
                }
                else
                {
                    m_counterFoamPlate_sim++;
                    this.tableStatusDebug_label.BackColor = Control.DefaultBackColor;
                }

                // Cover handling runs only when the host's simulated cover request returns true.
                // The cover's position afterwards decides what happens to the plate.
                bool coverIsClosing = m_EZPstatus.ExecuteCoverRequest_sim();
                if (coverIsClosing)
                {
                    PlateDevice.PlateState_t plateState = m_plateDevice.GetPlateState();

                    // Closed cover: a finished job sends the table to the top of the model, a
                    // table resting at the top of the model is sent to the top of the foam, and in
                    // every closed case the plate starts scanning with a fresh counter.
                    if (m_printerStatus.GetCoverClosed())
                    {
                        if (plateState == PlateDevice.PlateState_t.PlateJobFinished)
                        {
                            m_EZPstatus.MoveTableTopOfModel_sim();
                        }
                        else if (m_EZPstatus.GetTableDevice().GetTableState() == TableDevice.TableState_t.TableAtTOM)
                        {
                            m_EZPstatus.MoveTableTopOfFoam_sim();
                        }
                        ChangePlateStates_sim(PlateDevice.PlateState_t.PlateScanning);
                    }
                    else if (m_printerStatus.GetCoverOpen())
                    {
                        // Open cover: a plate in use becomes dirty, but the user-inserted state
                        // recorded is the one read before that change. For example, a plate that
                        // is InUse at opening stores InUse, so the scan after the cover closes
                        // restores InUse.
                        if (plateState == PlateDevice.PlateState_t.PlateInUse)
                        {
                            m_plateDevice.SetPlateState_sim(PlateDevice.PlateState_t.PlateDirty);
                        }
                        m_plateDevice.SetPlateUserInsert_sim(plateState);
                    }
                }

                // Plate first and then model upload, each running once per tick.
                PlateSimulation_sim();

                ModelUploadSimulation_sim();
            }
        }

        /// <summary>
        /// Opens the about form kept on the host, or reuses it, creating a new one only if the
        /// field is null or the form is disposed. It then makes this form the owner and focuses the
        /// form.
        /// </summary>
        private void AboutSystemInfo()
        {
            this.SuspendLayout();
            if ((m_EZPstatus.m_aboutSystem_Form == null) || (m_EZPstatus.m_aboutSystem_Form.IsDisposed))
            {
                m_EZPstatus.m_aboutSystem_Form = new AboutSystem_Form(m_EZPstatus);
                m_EZPstatus.m_aboutSystem_Form.TopMost = false;
                m_EZPstatus.m_aboutSystem_Form.Show();
            }
            // The flag and the owner are set on every call, not only on creation, so a reused form
            // is reattached to this form.
            m_EZPstatus.m_aboutSystem_Form.OwnedBySystemStateForm = true;
            try
            {
                // Any exception from assigning the owner is swallowed, and focusing still goes
                // ahead.
                m_EZPstatus.m_aboutSystem_Form.Owner = this;
            }
            catch
            {
            }
            m_EZPstatus.m_aboutSystem_Form.Focus();
            this.ResumeLayout();
        }

        /// <summary>
        /// Same open-or-reuse, own and focus sequence as AboutSystemInfo, for the job status form.
        /// </summary>
        private void JobStatus()
        {
            this.SuspendLayout();
            if ((m_EZPstatus.m_jobStatus_Form == null) || (m_EZPstatus.m_jobStatus_Form.IsDisposed))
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
            this.ResumeLayout();
        }

        /// <summary>
        /// Same sequence for the ready-status detail form, which opens when the ready icon is
        /// tapped.
        /// </summary>
        private void IdleAlertDetailedInfo()
        {
            this.SuspendLayout();
            if ((m_EZPstatus.m_readyStatus_Form == null) || (m_EZPstatus.m_readyStatus_Form.IsDisposed))
            {
                m_EZPstatus.m_readyStatus_Form = new ReadyStatus_Form(m_EZPstatus);
                m_EZPstatus.m_readyStatus_Form.TopMost = false;
                m_EZPstatus.m_readyStatus_Form.Show();
            }
            m_EZPstatus.m_readyStatus_Form.OwnedBySystemStateForm = true;
            try
            {
                m_EZPstatus.m_readyStatus_Form.Owner = this;
            }
            catch
            {
            }
            m_EZPstatus.m_readyStatus_Form.Focus();
            this.ResumeLayout();
        }

        /// <summary>
        /// Raises the menu depth by one and brings the matching submenu panel in front. The new
        /// depth alone selects the panel, and depths beyond 2 show no panel.
        /// </summary>
        private void ProceedToMoreInfo(int whichSubMenu)
        {
            m_menuLevel++;

            switch (m_menuLevel)
            {
                case 1:
                    this.IdleStateSubMenu1_panel.BringToFront();
                    this.IdleStateSubMenu1_panel.Visible = true;
                    break;

                case 2:
                    this.IdleStateSubMenu2_panel.BringToFront();
                    this.IdleStateSubMenu2_panel.Visible = true;
                    break;

                default:
                    break;
            }
        }

        /// <summary>
        /// Lowers the depth by one and hides the panels above the new depth; at depth 0 the call
        /// changes nothing. For example, depth 2 to 1 hides submenu 2, and depth 1 to 0 hides both
        /// submenus.
        /// </summary>
        private void ReturnFromMoreInfo(int whichSubMenu)
        {
            if (m_menuLevel > 0)
            {
                m_menuLevel--;

                switch (m_menuLevel)
                {
                    case 1:
                        this.IdleStateSubMenu2_panel.Visible = false;
                        break;

                    case 0:
                        this.IdleStateSubMenu2_panel.Visible = false;
                        this.IdleStateSubMenu1_panel.Visible = false;
                        break;

                    default:
                        break;
                }
            }
        }

        /* ------------------------------------------------------------------
         * MoreInfoClickableTouchPoints
         * ------------------------------------------------------------------ */
        private void MoreInfo_iconClickable_UC_Click(object sender, EventArgs e)
        {
            // The main panel's More icon goes to submenu 1.
            ProceedToMoreInfo(1);
        }

        private void MoreInfoSubMenu1_iconClickable_UC_Click(object sender, EventArgs e)
        {
            // Submenu 1's More icon goes to submenu 2.
            ProceedToMoreInfo(2);
        }

        private void MoreInfoSubMenu2_iconClickable_UC_Click(object sender, EventArgs e)
        {
            ProceedToMoreInfo(3);
        }

        /* ------------------------------------------------------------------
         * SubMenusClickableTouchPoints
         * ------------------------------------------------------------------ */
        private void PlateTrim()
        {
            // Shows the trim confirmation, reusing one that is not disposed. The trim command
            // itself is sent only from the callback, after the user confirms.
            this.SuspendLayout();
            if ((m_confirmPlateTrim_Form == null) || (m_confirmPlateTrim_Form.IsDisposed))
            {
                m_confirmPlateTrim_Form = new UserConfirm_Form(m_EZPstatus, UserConfirm_Form.QueryKind_t.PlateTrimCut, PlateTrim_Callback);
                m_confirmPlateTrim_Form.Show();
            }
            m_confirmPlateTrim_Form.Focus();
            this.ResumeLayout();

        }

        /// <summary>
        /// On confirmation this sends the trim, disables the icon until the next update re-reads
        /// GetSystemPlateTrimAllowed, and steps back one menu level. A refusal does nothing.
        /// </summary>
        private void PlateTrim_Callback(bool confirmed)
        {
            if (confirmed == true)
            {
                m_EZPstatus.CmdPlateTrimCut();
                PlateTrim_iconClickable_UC.Enabled = false;
                ReturnFromMoreInfo(1);
            }
        }

        /// <summary>
        /// Creates the printhead info form for the given jet when none is usable, and only a newly
        /// created form gets the ownership flag, the owner and focus set.
        /// </summary>
        private void ShowPrintheadInfoForm(JetKind_t whichJet, bool infoOnly)
        {
            this.SuspendLayout();
            if ((m_EZPstatus.m_printheadInfo_Form == null) || (m_EZPstatus.m_printheadInfo_Form.IsDisposed))
            {
                m_EZPstatus.m_printheadInfo_Form = new PrintheadInfo_Form(m_EZPstatus, whichJet, infoOnly);
                m_EZPstatus.m_printheadInfo_Form.TopMost = false;
                m_EZPstatus.m_printheadInfo_Form.Show();
                m_EZPstatus.m_printheadInfo_Form.OwnedBySystemStateForm = true;
                try
                {
                    m_EZPstatus.m_printheadInfo_Form.Owner = this;
                }
                catch
                {
                }
                m_EZPstatus.m_printheadInfo_Form.Focus();
            }
            else
            {
                // An existing form is switched to the requested jet and refreshed only if it is
                // hibernating. A form that is already visible keeps whatever jet it is showing.
                if (m_EZPstatus.m_printheadInfo_Form.GetHibernate())
                {
                    m_EZPstatus.m_printheadInfo_Form.SetHibernate(false, whichJet, infoOnly);
                    m_EZPstatus.m_printheadInfo_Form.UpdateAllData();
                }
            }
            this.ResumeLayout();

        }

        /// <summary>
        /// Maintenance variant: a hibernating existing form is woken for the requested jet, and the
        /// ownership flag, the owner and focus are set in every case.
        /// </summary>
        private void ShowPrintheadMaintenanceForm(JetKind_t whichJet)
        {
            this.SuspendLayout();
            if ((m_EZPstatus.m_printheadMaint_Form == null) || (m_EZPstatus.m_printheadMaint_Form.IsDisposed))
            {
                m_EZPstatus.m_printheadMaint_Form = new PrintheadMaintenance_Form(m_EZPstatus, whichJet);
                m_EZPstatus.m_printheadMaint_Form.TopMost = false;
                m_EZPstatus.m_printheadMaint_Form.Show();
            }
            else
            {
                if (m_EZPstatus.m_printheadMaint_Form.GetHibernate())
                {
                    m_EZPstatus.m_printheadMaint_Form.SetHibernate(false, whichJet);
                }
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
            this.ResumeLayout();
        }

        /* ------------------------------------------------------------------
         * Main Menu GUI Clickable Icons and Buttons
         * ------------------------------------------------------------------ */
        private void Idle_ReadyStatus_48x48_UC_Click(object sender, EventArgs e)
        {
            IdleAlertDetailedInfo();
        }

        /// <summary>
        /// The job icon opens or reuses the job info form with the same open, own and focus
        /// sequence.
        /// </summary>
        private void JobModel_jobStatusIcon48x48_UC_Click(object sender, EventArgs e)
        {
            this.SuspendLayout();
            if ((m_EZPstatus.m_jobInfo_Form == null) || (m_EZPstatus.m_jobInfo_Form.IsDisposed))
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
            this.ResumeLayout();
        }

        private void FoamPlate_plateStatusIcon48x48_UC_Click(object sender, EventArgs e)
        {
            this.SuspendLayout();
            if ((m_EZPstatus.m_plateInfo_Form == null) || (m_EZPstatus.m_plateInfo_Form.IsDisposed))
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
            this.ResumeLayout();
        }

        private void Paper_PaperStatusIcon48x48_UC_Click(object sender, EventArgs e)
        {
            this.SuspendLayout();
            if ((m_EZPstatus.m_paperInfo_Form == null) || (m_EZPstatus.m_paperInfo_Form.IsDisposed))
            {
                m_EZPstatus.m_paperInfo_Form = new PaperInfo_Form(m_EZPstatus);
                m_EZPstatus.m_paperInfo_Form.TopMost = false;
                m_EZPstatus.m_paperInfo_Form.Show();
            }
            // In this handler layout resumes before the ownership flag, the owner and focus are
            // set.
            this.ResumeLayout();
            m_EZPstatus.m_paperInfo_Form.OwnedBySystemStateForm = true;
            try
            {
                m_EZPstatus.m_paperInfo_Form.Owner = this;
            }
            catch
            {
            }
            m_EZPstatus.m_paperInfo_Form.Focus();
        }

        /// <summary>
        /// Picks the jet to show: a faulted build jet first, then a faulted support jet, then a
        /// build jet that is not ready, then a support jet that is not ready. When both jets are
        /// fine it shows the support jet.
        /// </summary>
        private void Printheads_PrintheadStatusIcon48x48_UC_Click(object sender, EventArgs e)
        {
            // figure out which printhead has a problem
            if (m_jetDevices.BuildJet.GetJetFaulted())
            {
                ShowPrintheadInfoForm(JetKind_t.JetBld, false);
            }
            else if (m_jetDevices.SupportJet.GetJetFaulted())
            {
                ShowPrintheadInfoForm(JetKind_t.JetSpt, false);
            }
            else if (!m_jetDevices.BuildJet.GetJetReady())
            {
                ShowPrintheadInfoForm(JetKind_t.JetBld, false);
            }
            else if (!m_jetDevices.SupportJet.GetJetReady())
            {
                ShowPrintheadInfoForm(JetKind_t.JetSpt, false);
            }
            else
            {
                ShowPrintheadInfoForm(JetKind_t.JetSpt, false);
            }
        }

        /// <summary>
        /// The temperature icon opens the temperature form or wakes it from hibernation. The
        /// Thermal submenu icon further down repeats exactly this sequence on the same host field.
        /// </summary>
        private void SystemTemps_thermalStatusIcon30x48_UC_Click(object sender, EventArgs e)
        {
            this.SuspendLayout();
            if ((m_EZPstatus.m_thermalInfo_Form == null) || (m_EZPstatus.m_thermalInfo_Form.IsDisposed))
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
            this.ResumeLayout();
        }

        /// <summary>
        /// Both tank icons share one host field. If the form already exists for one tank, tapping
        /// the other tank reuses that form as it was created instead of building one for the tank
        /// just tapped.
        /// </summary>
        private void Build_TankStatus48x48_UC_Click(object sender, EventArgs e)
        {
            this.SuspendLayout();
            if ((m_EZPstatus.m_tankMaintenance_Form == null) || (m_EZPstatus.m_tankMaintenance_Form.IsDisposed))
            {
                m_EZPstatus.m_tankMaintenance_Form = new TankMaintenance_Form(m_EZPstatus, m_tankDevices.BuildTank);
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
            this.ResumeLayout();
        }

        private void Support_TankStatus48x48_UC_Click(object sender, EventArgs e)
        {
            this.SuspendLayout();
            if ((m_EZPstatus.m_tankMaintenance_Form == null) || (m_EZPstatus.m_tankMaintenance_Form.IsDisposed))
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
            this.ResumeLayout();
        }

        private void PrintheadInfoBuild_iconClickable_UC_Click(object sender, EventArgs e)
        {
            ShowPrintheadInfoForm(JetKind_t.JetBld, false);
        }

        private void PrintheadInfoSupport_iconClickable_UC_Click(object sender, EventArgs e)
        {
            ShowPrintheadInfoForm(JetKind_t.JetSpt, false);
        }

        /// <summary>
        /// Maintenance opens for whichever jet the jet devices report as user-selected.
        /// </summary>
        private void PrintheadMaint_iconClickable_UC_Click(object sender, EventArgs e)
        {
            ShowPrintheadMaintenanceForm(m_jetDevices.GetUserSelectedJet());
        }

        private void ThermalMaint_iconClickable_UC_Click(object sender, EventArgs e)
        {
            this.SuspendLayout();
            if ((m_EZPstatus.m_thermalInfo_Form == null) || (m_EZPstatus.m_thermalInfo_Form.IsDisposed))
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
            this.ResumeLayout();
        }

        private void CameraMaint_iconClickable_UC_Click(object sender, EventArgs e)
        {
            this.SuspendLayout();
            if ((m_EZPstatus.m_cameraMaint_Form == null) || (m_EZPstatus.m_cameraMaint_Form.IsDisposed))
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
            this.ResumeLayout();
        }

        private void OpenCover_iconClickable_UC_Click(object sender, EventArgs e)
        {
            // The icon is disabled right after the command to stop repeat taps. The next update
            // sets it again from GetSystemCoverOpenAllowed.
            m_EZPstatus.CmdCoverOpen();
            OpenCover_iconClickable_UC.Enabled = false;
        }

        private void StartJob_iconClickable_UC_Click(object sender, EventArgs e)
        {
            // The skip-calibration checkbox value is sent with the start command; the checkbox is
            // visible only in engineering mode while Idle.
            m_EZPstatus.CmdJobStart(SkipCal_checkBox.Checked);
            StartJob_iconClickable_UC.Enabled = false;
        }

        private void EnterStandby_iconClickable_UC_Click(object sender, EventArgs e)
        {
            // A notice is shown with its done icon hidden, then the standby command is sent, and
            // the menu steps back one level.
            UserNotice_Form userNotice = new UserNotice_Form(m_EZPstatus, UserNotice_Form.NoticeKind_t.EnteringStandby, null, 3);

            // hide the confirm/done/ok icon since user should not see it
            userNotice.DoneIconVisible = false;

            userNotice.Show();
            m_EZPstatus.CmdSystemStandby();
            ReturnFromMoreInfo(1);
        }

        private void WakeSystem_iconClickable_UC_Click(object sender, EventArgs e)
        {
            // Same notice pattern for leaving standby, without any menu change.
            UserNotice_Form userNotice = new UserNotice_Form(m_EZPstatus, UserNotice_Form.NoticeKind_t.ExitingStandby, null, 3);

            // hide the confirm/done/ok icon since user should not see it
            userNotice.DoneIconVisible = false;

            userNotice.Show();
            m_EZPstatus.CmdSystemWake();
        }

        private void GoBackSubMenu1_iconClickable48x48_UC_Click(object sender, EventArgs e)
        {
            ReturnFromMoreInfo(1);
        }

        private void GoBackSubMenu2_iconClickable48x48_UC_Click(object sender, EventArgs e)
        {
            ReturnFromMoreInfo(2);
        }

        private void ClearJob_iconClickable_UC_Click(object sender, EventArgs e)
        {
            // Both Clear Job icons land here. After the command the menu steps back one level.
            m_EZPstatus.CmdJobClear();
            ReturnFromMoreInfo(1);
        }

        private void About_iconClickable_UC_Click(object sender, EventArgs e)
        {
            AboutSystemInfo();
        }

        private void PlateTrim_iconClickable_UC_Click(object sender, EventArgs e)
        {
            PlateTrim();
        }

        private void JobStatus_iconClickable_UC_Click(object sender, EventArgs e)
        {
            JobStatus();
        }

        private void FunctionalTest_iconClickable_UC_Click(object sender, EventArgs e)
        {
            this.SuspendLayout();
            if ((m_EZPstatus.m_functionalTest_Form == null) || (m_EZPstatus.m_functionalTest_Form.IsDisposed))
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
            this.ResumeLayout();
        }

        private void OneTouchLogRetrieval_iconClickable_UC_Click(object sender, EventArgs e)
        {
            m_EZPstatus.CmdOneTouchLogRetrieval(1);
        }

        private void Diagnostics_iconClickable_UC_Click(object sender, EventArgs e)
        {
        }

        private void SteeringWheelRequest_pictureBox_Click(object sender, EventArgs e)
        {
            // Simulated steering wheel request, reachable only through the picture box that shows
            // in simulation on narrow screens.
            m_printerStatus.RequestSteeringWheel_sim();
        }

        private void Quit_button_Click(object sender, EventArgs e)
        {
            // The button is disabled first, so a second tap cannot repeat the quit request.
            this.Quit_button.Enabled = false;
            m_EZPstatus.SetQuitGUI(true);
        }

        /// <summary>
        /// The table form is created, reused, or woken from hibernation, then owned and focused
        /// like the others.
        /// </summary>
        private void TableMaint_iconClickable_UC_Click(object sender, EventArgs e)
        {
            this.SuspendLayout();
            if ((m_EZPstatus.m_tableMaint_Form == null) || (m_EZPstatus.m_tableMaint_Form.IsDisposed))
            {
                m_EZPstatus.m_tableMaint_Form = new TableMaint_Form(m_EZPstatus);
                m_EZPstatus.m_tableMaint_Form.TopMost = false;
                m_EZPstatus.m_tableMaint_Form.Show();
            }
            else if (m_EZPstatus.m_tableMaint_Form.GetHibernate())
            {
                m_EZPstatus.m_tableMaint_Form.SetHibernate(false);
            }
            m_EZPstatus.m_tableMaint_Form.OwnedBySystemStateForm = true;
            try
            {
                m_EZPstatus.m_tableMaint_Form.Owner = this;
            }
            catch
            {
            }
            m_EZPstatus.m_tableMaint_Form.Focus();
            this.ResumeLayout();
        }

        private void MDSMaint_iconClickable_UC_Click(object sender, EventArgs e)
        {
            this.SuspendLayout();
            // Same open-or-reuse sequence for the MDS info form, created with a true flag.
            if ((m_EZPstatus.m_MDSInfo_Form == null) || (m_EZPstatus.m_MDSInfo_Form.IsDisposed))
            {
                m_EZPstatus.m_MDSInfo_Form = new MDSInfo_Form(m_EZPstatus, true);
                m_EZPstatus.m_MDSInfo_Form.TopMost = false;
                m_EZPstatus.m_MDSInfo_Form.Show();
            }
            m_EZPstatus.m_MDSInfo_Form.OwnedBySystemStateForm = true;
            m_EZPstatus.m_MDSInfo_Form.Owner = this;
            m_EZPstatus.m_MDSInfo_Form.Focus();
            this.ResumeLayout();
        }

        private void MDSCalibration_iconClickable_UC_Click(object sender, EventArgs e)
        {
            this.SuspendLayout();
            // Same open-or-reuse, own and focus sequence for the MDS calibration form.
            if ((m_EZPstatus.m_MDScalibration_Form == null) || (m_EZPstatus.m_MDScalibration_Form.IsDisposed))
            {
                m_EZPstatus.m_MDScalibration_Form = new MDSCalibration_Form(m_EZPstatus);
                m_EZPstatus.m_MDScalibration_Form.TopMost = false;
                m_EZPstatus.m_MDScalibration_Form.Show();
            }
            m_EZPstatus.m_MDScalibration_Form.OwnedBySystemStateForm = true;
            try
            {
                m_EZPstatus.m_MDScalibration_Form.Owner = this;
            }
            catch
            {
            }
            m_EZPstatus.m_MDScalibration_Form.Focus();
            this.ResumeLayout();
        }

        /// <summary>
        /// The Tanks submenu icon opens the tank info form, which is a different host field from
        /// the per-tank maintenance form.
        /// </summary>
        private void TankInfo_iconClickable_UC_Click(object sender, EventArgs e)
        {
            this.SuspendLayout();
            if ((m_EZPstatus.m_tankInfo_Form == null) || (m_EZPstatus.m_tankInfo_Form.IsDisposed))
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
            this.ResumeLayout();
        }

        private void HiddenFeatureActivation_pictureBox_MouseDown(object sender, MouseEventArgs e)
        {
            // Pressing the hidden area sets the engineering-mode trigger count to 1, and releasing
            // it sets the count back to 0, so the printer status object can tell whether the area
            // is being held.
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
            // Tapping the network icon toggles the GUI lockout. IdleStateUpdate then shows Locked
            // or OK from the resulting state.
            m_EZPstatus.CmdGUILockoutToggle();
        }

        private void tableStatusDebug_label_ParentChanged(object sender, EventArgs e)
        {
        }

        private void label1_ParentChanged(object sender, EventArgs e)
        {

        }

        private void IdleState_Form_Load(object sender, EventArgs e)
        {
            // Load finishes the setup that depends on the form's final colors and on the state at
            // load time.
            this.SuspendLayout();
            m_formName = this.Text;
            // copy the background color from this form's background
            this.GUI_networkStatusIcon60x24_UC.SetBackColor = this.BackColor;

            // The dental Clear Job icon is stacked on the jewelry one, so whichever icon
            // IdleStateUpdate shows appears in the same spot.
            ClearJobDental_iconClickable_UC.Location = ClearJobJewelry_iconClickable_UC.Location;

            CameraMaint_iconClickable_UC.Visible = false;

            Diagnostics_iconClickable_UC.Visible = false;

            // Both submenus are moved onto the main panel's origin. Since all three panels are 480
            // by 274, bringing a submenu to the front covers the main menu completely.
            IdleStateSubMenu1_panel.Location = new Point(0, 0);
            IdleStateSubMenu2_panel.Location = new Point(0, 0);

            IdleStateSubMenu1_panel.Visible = false;
            IdleStateSubMenu2_panel.Visible = false;


            JobName_label.Text = "";
            // The title reflects the state at load time; nothing in this form updates it
            // afterwards.
            this.Text = (m_printerStatus.GetSystemState() == PrinterStatus.PrinterState_t.Standby_st) ? "Standby" : "System Idle";
            Build_TankStatus48x48_UC.ShowAddMaterial = Support_TankStatus48x48_UC.ShowAddMaterial = true;

            MachineKind_t machineKind = m_EZPstatus.GetMachineSpecs().GetMachineKind();
            ModelJob_jobStatusIcon48x48_UC.SetMachineKind(machineKind);
            Idle_ReadyStatus_48x48_UC.SetMachineKind(machineKind);

            // Seeded with the inverse of the current mode, so the first IdleStateUpdate treats it
            // as a change and sets the debug panel and the Quit button.
            m_engModeLast = !m_printerStatus.GetEngineeringMode();

            // In simulation the status text is cleared and the timer starts here. IdleStateUpdate
            // restarts it after hibernation.
            if (m_simMode)
            {
                m_EZPstatus.SetPrinterStatusText_sim("");
                IdleStateSimulationTimer_timer.Enabled = true;
            }

            // These five command icons get grayscale level 2 instead of the designer's 3.
            this.StartJob_iconClickable_UC.GrayscaleLevel = 2;
            this.OpenCover_iconClickable_UC.GrayscaleLevel = 2;
            this.ClearJobJewelry_iconClickable_UC.GrayscaleLevel = 2;
            this.ClearJobDental_iconClickable_UC.GrayscaleLevel = 2;
            PlateTrim_iconClickable_UC.GrayscaleLevel = 2;

            this.ResumeLayout();
        }
    }
}
