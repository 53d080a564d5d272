/*
 * Shows a start-up screen that fills one status icon per printer subsystem from the device objects
 * held by the shared EZPstatus. The constructor caches those device objects once, and
 * InitStateUpdate reads each one's state on every call and pushes it into the matching icon and
 * its small badge. In simulation mode, Load resets the devices to their unknown states and starts
 * a timer. The tick handler then promotes them to OK one by one and finally moves the printer to
 * Idle, or shows a failure message if any fault is still active.
 */
using System.Windows.Forms;
using System;

namespace CallaLio
{
	public partial class InitState_Form : Form
	{

		private EZPstatus m_EZPstatus;

		private PrinterStatus m_printerStatus;

		private CableCollection m_cableCollection;

		private CameraDevice m_cameraDevice;

		private CarriageDevice m_carriageDevice;

		private JetDevices m_jetDevices;

		private MDSDevice m_MDSDevice;

		private PaperDevice m_paperDevice;

		private PlateDevice m_plateDevice;

		private TableDevice m_tableDevice;

		private TankDevices m_tankDevice;

		private ThermalDevices m_thermalDevices;
		/// <summary>
		/// Read from EZPstatus in Load rather than in the constructor, so it reflects the mode at
		/// the time the form is shown.
		/// </summary>
		private bool m_simulationMode;
		/// <summary>
		/// Number of simulation ticks since Load, starting at 0; the tick handler switches on its
		/// value before incrementing it.
		/// </summary>
		private int m_simCounter;
		/// <summary>
		/// The device references are fetched once here and reused by InitStateUpdate and the tick
		/// handler, so both work on the same objects the rest of the program holds through
		/// EZPstatus.
		/// </summary>
		public InitState_Form(EZPstatus EZPstatus)
		{
			this.InitializeComponent();
			this.m_EZPstatus = EZPstatus;
			this.m_printerStatus = this.m_EZPstatus.GetPrinterStatus();
			this.m_cableCollection = this.m_EZPstatus.GetCableCollection();
			this.m_cameraDevice = this.m_EZPstatus.GetCameraDevice();
			this.m_carriageDevice = this.m_EZPstatus.GetCarriageDevice();
			this.m_MDSDevice = this.m_EZPstatus.GetMDSDevice();
			this.m_jetDevices = this.m_EZPstatus.GetJetDevices();
			this.m_paperDevice = this.m_EZPstatus.GetPaperDevice();
			this.m_plateDevice = this.m_EZPstatus.GetPlateDevice();
			this.m_tableDevice = this.m_EZPstatus.GetTableDevice();
			this.m_tankDevice = this.m_EZPstatus.GetTankDevices();
			this.m_thermalDevices = this.m_EZPstatus.GetThermalDevices();
		}
		private void InitState_Form_Load(object sender, EventArgs e)
		{
			// Only simulation mode starts the timer; otherwise the icons change only through
			// external calls to InitStateUpdate.
			this.m_simulationMode = this.m_EZPstatus.GetSimulationMode();
			if (this.m_simulationMode)
			{
				this.SimulationTimer_timer.Enabled = true;
				// Setting every cable, device and axis to its unknown state gives each scripted
				// tick step a value-0 state to replace with an OK one, assuming the unknown
				// members are the zero values the tick checks test for.
				this.m_cableCollection.SetCableState_sim(this.m_cableCollection.FanCable, CableCollection.CableState_t.CableConnectUnknown);
				this.m_cableCollection.SetCableState_sim(this.m_cableCollection.IlluminatorCable, CableCollection.CableState_t.CableConnectUnknown);
				this.m_cableCollection.SetCableState_sim(this.m_cableCollection.InterlockCable, CableCollection.CableState_t.CableConnectUnknown);
				this.m_cableCollection.SetCableState_sim(this.m_cableCollection.SolenoidsCable, CableCollection.CableState_t.CableConnectUnknown);
				this.m_cableCollection.SetCableState_sim(this.m_cableCollection.TableHomeCable, CableCollection.CableState_t.CableConnectUnknown);
				this.m_cableCollection.SetCableState_sim(this.m_cableCollection.ValvesCable, CableCollection.CableState_t.CableConnectUnknown);
				this.m_cameraDevice.SetCameraState_sim(CameraDevice.CameraDeviceState_t.CameraDeviceUnknown);
				this.m_tankDevice.BuildTank.SetMaterialLevel(TankDevices.MaterialLevel_t.LevelUnknown);
				this.m_tankDevice.SupportTank.SetMaterialLevel(TankDevices.MaterialLevel_t.LevelUnknown);
				this.m_plateDevice.SetPlateState_sim(PlateDevice.PlateState_t.PlateUnknown);
				this.m_carriageDevice.XAxis.SetAxisState(CarriageDevice.AxisState_t.AxisUnknown);
				this.m_carriageDevice.YAxis.SetAxisState(CarriageDevice.AxisState_t.AxisUnknown);
				this.m_tableDevice.SetTableState(TableDevice.TableState_t.TableUnknown);
				this.m_paperDevice.SetPaperState(PaperDevice.PaperState_t.PaperDeviceUnknown);
				this.m_MDSDevice.SetMDSState(MDSDevice.MDSState_t.MDSDeviceUnknown);
			}
		}

		/// <summary>
		/// The timer is disabled before Close and Dispose so that no further Tick runs against the
		/// form while it is being torn down.
		/// </summary>
		public void CloseOutForm()
		{
			this.SimulationTimer_timer.Enabled = false;
			this.Close();
			this.Dispose();
		}
		/// <summary>
		/// For each device, a state equal to enum value 0 sets the badge to MiniStatus value 1, and
		/// any other state sets it to 5. For example, a camera state of 0 gives badge 1.
		/// </summary>
		public void InitStateUpdate()
		{
			CableCollection.CableState_t cableCollectionState = this.m_cableCollection.GetCableCollectionState();
			this.cable_CableStatusIcon48x48_UC.SetCableStatus(cableCollectionState);
			this.cable_CableStatusIcon48x48_UC.MiniStatus = (MiniStatus_UC.MiniStatus_t) ((cableCollectionState == 0) ? 1 : 5);
			CameraDevice.CameraDeviceState_t cameraState = this.m_cameraDevice.GetCameraState();
			this.camera_CameraStatusIcon48x48_UC.SetCameraStatus(cameraState);
			this.camera_CameraStatusIcon48x48_UC.MiniStatus = (MiniStatus_UC.MiniStatus_t) ((cameraState == 0) ? 1 : 5);
			CarriageDevice.CarriageState_t carriageState = this.m_carriageDevice.GetCarriageState();
			this.carriage_CarriageStatusIcon48x48_UC.SetCarriageStatus(carriageState);
			this.carriage_CarriageStatusIcon48x48_UC.MiniStatus = (MiniStatus_UC.MiniStatus_t) ((carriageState == 0) ? 1 : 5);
			var jetState = this.m_jetDevices.GetJetState(JetKind_t.JetBld);
			// The jet test result is fixed at JetTestOK for both printheads, so only the jet state
			// drives these two icons.
			JetDevices.JetTestResult_t jetTest = JetDevices.JetTestResult_t.JetTestOK;
			this.buildJet_printheadStatusIcon48x48_UC.SetPrintheadStatus(jetState, jetTest);
			this.buildJet_printheadStatusIcon48x48_UC.MiniStatus = (MiniStatus_UC.MiniStatus_t) ((jetState == 0) ? 1 : 5);
			jetState = this.m_jetDevices.GetJetState(JetKind_t.JetSpt);
			jetTest = JetDevices.JetTestResult_t.JetTestOK;
			this.supportJet_printheadStatusIcon48x48_UC.SetPrintheadStatus(jetState, jetTest);
			this.supportJet_printheadStatusIcon48x48_UC.MiniStatus = (MiniStatus_UC.MiniStatus_t) ((jetState == 0) ? 1 : 5);
			MDSDevice.MDSState_t mDSState = this.m_MDSDevice.GetMDSState();
			this.MDS_mdsStatusIcon48x48_UC.SetMDSStatus(mDSState);
			this.MDS_mdsStatusIcon48x48_UC.MiniStatus = (MiniStatus_UC.MiniStatus_t) ((mDSState == 0) ? 1 : 5);
			PaperDevice.PaperState_t paperState = this.m_paperDevice.GetPaperState();
			this.paper_PaperStatusIcon48x48_UC.SetPaperStatus(paperState);
			this.paper_PaperStatusIcon48x48_UC.MiniStatus = (MiniStatus_UC.MiniStatus_t) ((paperState == 0) ? 1 : 5);
			PlateDevice.PlateState_t plateState = this.m_plateDevice.GetPlateState();
			this.plate_PlateStatusIcon48x48_UC.SetPlateStatus(plateState);
			this.plate_PlateStatusIcon48x48_UC.MiniStatus = (MiniStatus_UC.MiniStatus_t) ((plateState == 0) ? 1 : 5);
			TableDevice.TableState_t tableState = this.m_tableDevice.GetTableState();
			this.table_tableStatusIcon48x48_UC.SetTableStatus(tableState);
			this.table_tableStatusIcon48x48_UC.MiniStatus = (MiniStatus_UC.MiniStatus_t) ((tableState == 0) ? 1 : 5);
			var anyTankFault = this.m_tankDevice.GetTankFaultActive();
			// True only when the build tank level is enum value 0 and the support tank is
			// LevelUnknown. The badge gets value 1 only if this holds and no tank fault is active.
			var anyTankLevelLow = (this.m_tankDevice.BuildTank.GetMaterialLevel() == 0 && this.m_tankDevice.SupportTank.GetMaterialLevel() == TankDevices.MaterialLevel_t.LevelUnknown);
			this.materialTank_TankStatus48x48_UC.SetTankMaterial(MaterialKind_t.UnspecifiedMaterial);
			this.materialTank_TankStatus48x48_UC.MiniStatus = (MiniStatus_UC.MiniStatus_t) ((!anyTankFault && anyTankLevelLow) ? 1 : 5);
			var anyThermalStatus = this.m_thermalDevices.GetAnyThermalStatus();
			// Collapses the thermal result to two icon states: ThermalFaultComm becomes status
			// value 5, and every other result becomes 0.
			this.temperatures_ThermalStatusIcon30x48_UC.SetThermalStatus((ThermalDevices.ThermalStatus_t)((anyThermalStatus == ThermalDevices.ThermalStatus_t.ThermalFaultComm) ? 5 : 0));
			this.temperatures_ThermalStatusIcon30x48_UC.MiniStatus = MiniStatus_UC.MiniStatus_t.Automatic;
		}

		private void SimulationTimer_timer_Tick(object sender, EventArgs e)
		{
			// Guards against a tick that is still queued after CloseOutForm has disposed the form.
			if (this.IsDisposed)
			{
				this.SimulationTimer_timer.Enabled = false;
				return;
			}
			// If another part of the program has moved the printer out of Init_st, the form closes
			// itself.
			if (this.m_EZPstatus.GetPrinterStatus().GetSystemState() != PrinterStatus.PrinterState_t.Init_st)
			{
				this.CloseOutForm();
			}
			// Post-increment means the switch sees the old count, so the first tick is case 0.
			// Steps run every 20 ticks, from 50 to 190. If the interval stays at the WinForms
			// default of 100 ms, tick 250 comes about 25 seconds after Load.
			int simCounter = this.m_simCounter;
			this.m_simCounter = simCounter + 1;
			switch (simCounter)
			{
				case 50:
				{
					// Each step changes a device only while its state is still enum value 0. A
					// device already set to another value is left alone, so that state can later
					// count as a fault at tick 250.
					if (this.m_cableCollection.GetCableCollectionState() != 0)
					{
						break;
					}
					this.m_cableCollection.SetAllCableFaultsClear_sim();
					return;
				}
				case 70:
				{
					if (this.m_cameraDevice.GetCameraState() != 0)
					{
						break;
					}
					this.m_cameraDevice.SetCameraState_sim(CameraDevice.CameraDeviceState_t.CameraDeviceOK);
					return;
				}
				case 90:
				{
					// The build tank is promoted regardless of the support tank; the break below
					// applies only to the support tank check.
					if (this.m_tankDevice.BuildTank.GetMaterialLevel() == 0)
					{
						this.m_tankDevice.BuildTank.SetMaterialLevel(TankDevices.MaterialLevel_t.LevelOK);
					}
					if (this.m_tankDevice.SupportTank.GetMaterialLevel() != 0)
					{
						break;
					}
					this.m_tankDevice.SupportTank.SetMaterialLevel(TankDevices.MaterialLevel_t.LevelOK);
					return;
				}
				case 110:
				{
					if (this.m_plateDevice.GetPlateState() != 0)
					{
						break;
					}
					this.m_plateDevice.SetPlateState_sim(PlateDevice.PlateState_t.PlateClean);
					return;
				}
				case 130:
				{
					if (this.m_tableDevice.GetTableState() != 0)
					{
						break;
					}
					this.m_tableDevice.SetTableState(TableDevice.TableState_t.TableAtHome);
					return;
				}
				case 150:
				{
					if (this.m_paperDevice.GetPaperState() != 0)
					{
						break;
					}
					this.m_paperDevice.SetPaperState(PaperDevice.PaperState_t.PaperDeviceOK);
					return;
				}
				case 170:
				{
					if (this.m_MDSDevice.GetMDSState() != 0)
					{
						break;
					}
					this.m_MDSDevice.SetMDSState(MDSDevice.MDSState_t.MDSDeviceOK);
					return;
				}
				case 190:
				{
					// Both jets are promoted together, and only when the combined JetBldSpt query
					// returns value 0.
					if (this.m_jetDevices.GetJetState(JetKind_t.JetBldSpt) != 0)
					{
						break;
					}
					this.m_jetDevices.BuildJet.SetJetState_sim(JetDevices.JetState_t.JetOK);
					this.m_jetDevices.SupportJet.SetJetState_sim(JetDevices.JetState_t.JetOK);
					return;
				}
				case 210:
				{
					break;
				}
				case 250:
				{
					// Tick 250 runs once, because the counter keeps rising past it. If no fault is
					// active, the printer moves to Idle_st and the timer stops. Otherwise the
					// timer keeps running and the label switches to the failure text.
					if (!this.m_EZPstatus.GetSystemAnyFaultActive())
					{
						this.m_EZPstatus.ChangeSystemStates_sim(PrinterStatus.PrinterState_t.Idle_st);
						this.SimulationTimer_timer.Enabled = false;
						return;
					}
					this.InitializingSystem_label.Text = "Initialization failure!  :(  Run Diagnostics";
					this.InitializingSystem_label.ForeColor = System.Drawing.Color.Red;
					return;
				}
				default:
				{
					break;
				}
			}
		}

		/// <summary>
		/// Acts only in simulation mode: it moves the printer to Diagnostic_st and stops the
		/// scripted sequence so the tick at 250 cannot override that state.
		/// </summary>
		private void RunDiagnostics_iconClickable_UC_Click(object sender, EventArgs e)
		{
			if (this.m_EZPstatus.GetSimulationMode())
			{
				this.m_EZPstatus.ChangeSystemStates_sim(PrinterStatus.PrinterState_t.Diagnostic_st);
				this.SimulationTimer_timer.Enabled = false;
			}
		}

		private void About_iconClickable_UC_Click(object sender, EventArgs e)
		{
			this.SuspendLayout();
			// Each click builds a new AboutSystem_Form and replaces the reference stored on
			// EZPstatus. The OwnedBySystemStateForm flag marks it as opened from a state form.
			this.m_EZPstatus.m_aboutSystem_Form = new AboutSystem_Form(this.m_EZPstatus);
			this.m_EZPstatus.m_aboutSystem_Form.OwnedBySystemStateForm = true;
			this.m_EZPstatus.m_aboutSystem_Form.Show();
			this.ResumeLayout();
		}

		private void InitState_Form_Closed(object sender, EventArgs e)
		{
		}
	}
}
