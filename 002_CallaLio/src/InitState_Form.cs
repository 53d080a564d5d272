/*
 * Drives the startup screen. The constructor caches the device objects that EZPstatus hands out.
 * The load handler reads the simulation flag and, when it is set, puts most of those devices into
 * unknown states and starts a timer. InitStateUpdate is public and repaints every status icon from
 * the current device states each time it is called. In simulation, the tick handler counts ticks
 * and does one scripted step at fixed counts up to a timeout at 250. The form closes itself once
 * the printer is no longer in Init_st.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

using EZPUIProcessClient;


namespace CallaLio
{
	/// <summary>
	/// Description of InitState_Form.
	/// </summary>
	public partial class InitState_Form : Form
	{
        #region PRIVATE DATA MEMBERS

        /// <summary>
        /// Source of every device reference below, of the simulation flag and of the system-state
        /// changes. It must be set before any handler runs, because all of them use it without a
        /// null check.
        /// </summary>
        private EZPstatus m_EZPstatus = null;
        private PrinterStatus m_printerStatus = null;
        private CableCollection m_cableCollection = null;
        private CameraDevice m_cameraDevice = null;
        private CarriageDevice m_carriageDevice = null;
        private JetDevices m_jetDevices = null;
        private MDSDevice m_MDSDevice = null;
        private PaperDevice m_paperDevice = null;
        private PlateDevice m_plateDevice = null;
        private TableDevice m_tableDevice = null;
        private TankDevices m_tankDevice = null;
        private ThermalDevices m_thermalDevices = null;
        /// <summary>
        /// Read in the load handler. The Run Diagnostics handler asks EZPstatus again instead of
        /// reading this field.
        /// </summary>
        private Boolean m_simulationMode = false;
        /// <summary>
        /// Tick count for the simulation script. Each switch case fires on exactly one tick,
        /// because the count only goes up and is never reset.
        /// </summary>
        private int m_simCounter = 0;

        #endregion PRIVATE DATA MEMBERS

        #region CONSTRUCTORS/DESTRUCTOR

        /// <summary>
        /// Constructor
        /// </summary>
        public InitState_Form(EZPstatus EZPstatus)
        {
            // InitializeComponent runs first so that the designer-built controls and the handler
            // wiring exist before the device references are cached. A null EZPstatus throws at the
            // next dereference.
            InitializeComponent();

            m_EZPstatus = EZPstatus;
            m_printerStatus = m_EZPstatus.GetPrinterStatus();
            m_cableCollection = m_EZPstatus.GetCableCollection();
            m_cameraDevice = m_EZPstatus.GetCameraDevice();
            m_carriageDevice = m_EZPstatus.GetCarriageDevice();
            m_MDSDevice = m_EZPstatus.GetMDSDevice();
            m_jetDevices = m_EZPstatus.GetJetDevices();
            m_paperDevice = m_EZPstatus.GetPaperDevice();
            m_plateDevice = m_EZPstatus.GetPlateDevice();
            m_tableDevice = m_EZPstatus.GetTableDevice();
            m_tankDevice = m_EZPstatus.GetTankDevices();
            m_thermalDevices = m_EZPstatus.GetThermalDevices();
        }

        #endregion CONSTRUCTORS/DESTRUCTOR

        #region EVENT HANDLERS

        private void InitState_Form_Load(object sender, System.EventArgs e)
        {
            // The mode is sampled once per load. Changing it on EZPstatus later does not re-run
            // this reset.
            m_simulationMode = m_EZPstatus.GetSimulationMode();
            if (m_simulationMode)
            {
                // The timer is enabled before the devices are reset. On the Windows Forms UI
                // thread the first Tick cannot run until this handler returns, so the resets
                // finish before any scripted step.
                SimulationTimer_timer.Enabled = true;
                // Six cables, the camera, both tanks, the plate, both carriage axes, the table,
                // paper and MDS are forced to unknown states. The jets and thermal devices are not
                // touched here. The panel therefore starts with these icons showing not-OK until
                // the script or real hardware reports otherwise.
                m_cableCollection.SetCableState_sim(m_cableCollection.FanCable,
                                                        CableCollection.CableState_t.CableConnectUnknown);

                m_cableCollection.SetCableState_sim(m_cableCollection.IlluminatorCable,
                                                        CableCollection.CableState_t.CableConnectUnknown);

                m_cableCollection.SetCableState_sim(m_cableCollection.InterlockCable,
                                                        CableCollection.CableState_t.CableConnectUnknown);

                m_cableCollection.SetCableState_sim(m_cableCollection.SolenoidsCable,
                                                        CableCollection.CableState_t.CableConnectUnknown);

                m_cableCollection.SetCableState_sim(m_cableCollection.TableHomeCable,
                                                        CableCollection.CableState_t.CableConnectUnknown);

                m_cableCollection.SetCableState_sim(m_cableCollection.ValvesCable,
                                                        CableCollection.CableState_t.CableConnectUnknown);

                m_cameraDevice.SetCameraState_sim(CameraDevice.CameraDeviceState_t.CameraDeviceUnknown);

                m_tankDevice.BuildTank.SetMaterialLevel(TankDevices.MaterialLevel_t.LevelUnknown);
                m_tankDevice.SupportTank.SetMaterialLevel(TankDevices.MaterialLevel_t.LevelUnknown);

                m_plateDevice.SetPlateState_sim(PlateDevice.PlateState_t.PlateUnknown);

                m_carriageDevice.XAxis.SetAxisState(CarriageDevice.AxisState_t.AxisUnknown);
                m_carriageDevice.YAxis.SetAxisState(CarriageDevice.AxisState_t.AxisUnknown);

                m_tableDevice.SetTableState(TableDevice.TableState_t.TableUnknown);
                m_paperDevice.SetPaperState(PaperDevice.PaperState_t.PaperDeviceUnknown);
                m_MDSDevice.SetMDSState(MDSDevice.MDSState_t.MDSDeviceUnknown);
            }
        }

        public void CloseOutForm()
        {
            // The timer is stopped before closing so that no further Tick runs against a form that
            // is being torn down.
            SimulationTimer_timer.Enabled = false;
            Close();
            base.Dispose();
        }

        /// <summary>
        /// Repaints the panel from the devices' current states and changes no device state itself.
        /// For each device it passes the raw state to the matching icon. It then sets the small
        /// badge to StatusGood only when the state equals one specific value, and to StatusFault
        /// for every other value, including unknown. For example, a table that reports anything
        /// other than TableAtHome gets a fault badge.
        /// </summary>
        public void InitStateUpdate()
        {
            CableCollection.CableState_t cableCollectionState;
            CameraDevice.CameraDeviceState_t cameraDeviceState;
            CarriageDevice.CarriageState_t carriageDeviceState;
            JetDevices.JetState_t jetDeviceState;
            JetDevices.JetTestResult_t jetDeviceTest;
            MDSDevice.MDSState_t MDSDeviceState;
            PaperDevice.PaperState_t paperDeviceState;
            PlateDevice.PlateState_t plateDeviceState;
            TableDevice.TableState_t tableDeviceState;

            cableCollectionState = m_cableCollection.GetCableCollectionState();
            cable_CableStatusIcon48x48_UC.SetCableStatus(cableCollectionState);
            if (cableCollectionState == CableCollection.CableState_t.CableOK)
                cable_CableStatusIcon48x48_UC.MiniStatus = MiniStatus_UC.MiniStatus_t.StatusGood;
            else
                cable_CableStatusIcon48x48_UC.MiniStatus = MiniStatus_UC.MiniStatus_t.StatusFault;

            cameraDeviceState = m_cameraDevice.GetCameraState();
            camera_CameraStatusIcon48x48_UC.SetCameraStatus(cameraDeviceState);
            if (cameraDeviceState == CameraDevice.CameraDeviceState_t.CameraDeviceOK)
                camera_CameraStatusIcon48x48_UC.MiniStatus = MiniStatus_UC.MiniStatus_t.StatusGood;
            else
                camera_CameraStatusIcon48x48_UC.MiniStatus = MiniStatus_UC.MiniStatus_t.StatusFault;

            carriageDeviceState = m_carriageDevice.GetCarriageState();
            carriage_CarriageStatusIcon48x48_UC.SetCarriageStatus(carriageDeviceState);
            if (carriageDeviceState == CarriageDevice.CarriageState_t.CarriageOkay)
                carriage_CarriageStatusIcon48x48_UC.MiniStatus = MiniStatus_UC.MiniStatus_t.StatusGood;
            else
                carriage_CarriageStatusIcon48x48_UC.MiniStatus = MiniStatus_UC.MiniStatus_t.StatusFault;

            jetDeviceState = m_jetDevices.GetJetState(JetKind_t.JetBld);
            // The test result is hard-set to JetTestOK, so the jet icons always receive a passing
            // test result. Only jetDeviceState decides their badges.
            jetDeviceTest = JetDevices.JetTestResult_t.JetTestOK;
            buildJet_printheadStatusIcon48x48_UC.SetPrintheadStatus(jetDeviceState, jetDeviceTest);
            if (jetDeviceState == JetDevices.JetState_t.JetOK)
                buildJet_printheadStatusIcon48x48_UC.MiniStatus = MiniStatus_UC.MiniStatus_t.StatusGood;
            else
                buildJet_printheadStatusIcon48x48_UC.MiniStatus = MiniStatus_UC.MiniStatus_t.StatusFault;

            jetDeviceState = m_jetDevices.GetJetState(JetKind_t.JetSpt);
            jetDeviceTest = JetDevices.JetTestResult_t.JetTestOK;
            supportJet_printheadStatusIcon48x48_UC.SetPrintheadStatus(jetDeviceState, jetDeviceTest);
            if (jetDeviceState == JetDevices.JetState_t.JetOK)
                supportJet_printheadStatusIcon48x48_UC.MiniStatus = MiniStatus_UC.MiniStatus_t.StatusGood;
            else
                supportJet_printheadStatusIcon48x48_UC.MiniStatus = MiniStatus_UC.MiniStatus_t.StatusFault;

            MDSDeviceState = m_MDSDevice.GetMDSState();
            MDS_mdsStatusIcon48x48_UC.SetMDSStatus(MDSDeviceState);
            if (MDSDeviceState == MDSDevice.MDSState_t.MDSDeviceOK)
                MDS_mdsStatusIcon48x48_UC.MiniStatus = MiniStatus_UC.MiniStatus_t.StatusGood;
            else
                MDS_mdsStatusIcon48x48_UC.MiniStatus = MiniStatus_UC.MiniStatus_t.StatusFault;

            paperDeviceState = m_paperDevice.GetPaperState();
            paper_PaperStatusIcon48x48_UC.SetPaperStatus(paperDeviceState);
            if (paperDeviceState == PaperDevice.PaperState_t.PaperDeviceOK)
                paper_PaperStatusIcon48x48_UC.MiniStatus = MiniStatus_UC.MiniStatus_t.StatusGood;
            else
                paper_PaperStatusIcon48x48_UC.MiniStatus = MiniStatus_UC.MiniStatus_t.StatusFault;

            plateDeviceState = m_plateDevice.GetPlateState();
            plate_PlateStatusIcon48x48_UC.SetPlateStatus(plateDeviceState);
            // For the plate, only PlateClean counts as good.
            if (plateDeviceState == PlateDevice.PlateState_t.PlateClean)
                plate_PlateStatusIcon48x48_UC.MiniStatus = MiniStatus_UC.MiniStatus_t.StatusGood;
            else
                plate_PlateStatusIcon48x48_UC.MiniStatus = MiniStatus_UC.MiniStatus_t.StatusFault;

            tableDeviceState = m_tableDevice.GetTableState();
            table_tableStatusIcon48x48_UC.SetTableStatus(tableDeviceState);
            if (tableDeviceState == TableDevice.TableState_t.TableAtHome)
                table_tableStatusIcon48x48_UC.MiniStatus = MiniStatus_UC.MiniStatus_t.StatusGood;
            else
                table_tableStatusIcon48x48_UC.MiniStatus = MiniStatus_UC.MiniStatus_t.StatusFault;

            // The tank badge combines two checks. It is good only when no tank fault is active and
            // both the build and support tanks report LevelOK. One tank at LevelUnknown is enough
            // to show a fault.
            Boolean tankFault = m_tankDevice.GetTankFaultActive();
            Boolean tankLevelOk = false;
            if ((m_tankDevice.BuildTank.GetMaterialLevel() == TankDevices.MaterialLevel_t.LevelOK) &&
                (m_tankDevice.SupportTank.GetMaterialLevel() == TankDevices.MaterialLevel_t.LevelOK))
                tankLevelOk = true;

            // The tank icon is always set to UnspecifiedMaterial here, whatever the tanks report.
            materialTank_TankStatus48x48_UC.SetTankMaterial(MaterialKind_t.UnspecifiedMaterial);
            if ((tankFault == false) && (tankLevelOk == true))
                materialTank_TankStatus48x48_UC.MiniStatus = MiniStatus_UC.MiniStatus_t.StatusGood;
            else
                materialTank_TankStatus48x48_UC.MiniStatus = MiniStatus_UC.MiniStatus_t.StatusFault;

            // The thermal icon is reduced to two states. A communication fault is shown as
            // ThermalFaultComm, and every other status is shown as ThermalOK. Its badge is left on
            // Automatic instead of being set to good or fault.
            ThermalDevices.ThermalStatus_t thermalDeviceState = m_thermalDevices.GetAnyThermalStatus();
            temperatures_ThermalStatusIcon30x48_UC.SetThermalStatus(thermalDeviceState == ThermalDevices.ThermalStatus_t.ThermalFaultComm ?
                 ThermalDevices.ThermalStatus_t.ThermalFaultComm : ThermalDevices.ThermalStatus_t.ThermalOK);
            temperatures_ThermalStatusIcon30x48_UC.MiniStatus = MiniStatus_UC.MiniStatus_t.Automatic;

        }

        private void SimulationTimer_timer_Tick(object sender, System.EventArgs e)
        {
            // Guards against a tick arriving after CloseOutForm has disposed the form. The timer
            // is switched off so that ticks stop.
            if (this.IsDisposed)
            {
                SimulationTimer_timer.Enabled = false;
                return;
            }

            // The system state is checked on every tick. Once it moves out of Init_st by any
            // route, such as the idle or diagnostic change below, the form closes itself.
            if (m_EZPstatus.GetPrinterStatus().GetSystemState() != PrinterStatus.PrinterState_t.Init_st)
            {
                CloseOutForm(); // we are leaving Init state, so simulation is over
            }

            // Post-increment means the switch sees the count before it goes up. The first tick
            // sees 0, so case 50 runs on the 51st tick and the timeout case runs on the 251st.
            switch (m_simCounter++)
            {
                // Scripted steps are spaced 20 ticks apart from 50 to 190 (cables, camera, tanks,
                // plate, table, paper, MDS, jets), followed by a longer gap before the timeout at
                // 250.
                case 50:
                    if (m_cableCollection.GetCableCollectionState() == CableCollection.CableState_t.CableOK)
                        m_cableCollection.SetAllCableFaultsClear_sim();
                    break;

                case 70:
                    if (m_cameraDevice.GetCameraState() == CameraDevice.CameraDeviceState_t.CameraDeviceOK)
                        m_cameraDevice.SetCameraState_sim(CameraDevice.CameraDeviceState_t.CameraDeviceOK);
                    break;

                case 90:
                    if (m_tankDevice.BuildTank.GetMaterialLevel() == TankDevices.MaterialLevel_t.LevelOK)
                        m_tankDevice.BuildTank.SetMaterialLevel(TankDevices.MaterialLevel_t.LevelOK);

                    if (m_tankDevice.SupportTank.GetMaterialLevel() == TankDevices.MaterialLevel_t.LevelOK)
                        m_tankDevice.SupportTank.SetMaterialLevel(TankDevices.MaterialLevel_t.LevelOK);
                    break;

                case 110:
                    if (m_plateDevice.GetPlateState() == PlateDevice.PlateState_t.PlateClean)
                        m_plateDevice.SetPlateState_sim(PlateDevice.PlateState_t.PlateClean);
                    break;

                case 130:
                    if (m_tableDevice.GetTableState() == TableDevice.TableState_t.TableAtHome)
                        m_tableDevice.SetTableState(TableDevice.TableState_t.TableAtHome);
                    break;

                case 150:
                    if (m_paperDevice.GetPaperState() == PaperDevice.PaperState_t.PaperDeviceOK)
                        m_paperDevice.SetPaperState(PaperDevice.PaperState_t.PaperDeviceOK);
                    break;

                case 170:
                    if (m_MDSDevice.GetMDSState() == MDSDevice.MDSState_t.MDSDeviceOK)
                        m_MDSDevice.SetMDSState(MDSDevice.MDSState_t.MDSDeviceOK);
                    break;

                case 190:
                    // JetBldSpt asks about the build and support jets together. Both individual
                    // jets are then set through their own objects.
                    if (m_jetDevices.GetJetState(JetKind_t.JetBldSpt) == JetDevices.JetState_t.JetOK)
                    {
                        m_jetDevices.BuildJet.SetJetState_sim(JetDevices.JetState_t.JetOK);
                        m_jetDevices.SupportJet.SetJetState_sim(JetDevices.JetState_t.JetOK);
                    }
                    break;

                // A single pass/fail decision. If no system fault is active, the simulated system
                // moves to Idle_st and the timer stops. Otherwise the label turns red and the
                // timer keeps running, but no later count matches a case, so nothing more happens
                // until the state changes elsewhere.
                case 250:  // initialization timeout
                    if (m_EZPstatus.GetSystemAnyFaultActive() == false)
                    {
                        m_EZPstatus.ChangeSystemStates_sim(PrinterStatus.PrinterState_t.Idle_st);
                        SimulationTimer_timer.Enabled = false;
                    }
                    else
                    {
                        InitializingSystem_label.Text = "Initialization failure!  :(  Run Diagnostics";
                        InitializingSystem_label.ForeColor = Color.Red;
                    }
                    break;

                default:
                    break;
            }
        }

        /// <summary>
        /// Acts only in simulation mode: it switches to Diagnostic_st and stops the timer. Outside
        /// simulation a click does nothing. The icon is hidden by the designer settings.
        /// </summary>
        private void RunDiagnostics_iconClickable_UC_Click(object sender, System.EventArgs e)
        {
            if (m_EZPstatus.GetSimulationMode())
            {
                m_EZPstatus.ChangeSystemStates_sim(PrinterStatus.PrinterState_t.Diagnostic_st);
                SimulationTimer_timer.Enabled = false;
            }
        }

        private void About_iconClickable_UC_Click(object sender, System.EventArgs e)
        {
            // Layout is suspended while the About form is created and shown, then resumed.
            this.SuspendLayout();
            // The new form is stored on the shared EZPstatus, replacing any reference already held
            // there. It is marked as owned by a system-state form and shown without blocking, so
            // this form keeps running underneath it.
            m_EZPstatus.m_aboutSystem_Form = new AboutSystem_Form(m_EZPstatus);
            m_EZPstatus.m_aboutSystem_Form.OwnedBySystemStateForm = true;
            m_EZPstatus.m_aboutSystem_Form.Show();
            this.ResumeLayout();
        }

        private void InitState_Form_Closed(object sender, System.EventArgs e)
        {
        }

        #endregion EVENT HANDLERS
    }
}
