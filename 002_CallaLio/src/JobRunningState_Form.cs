using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

using CallaLio.Properties;

using GUIRCommNS;

namespace CallaLio
{
public partial class JobRunningState_Form : Form
	{
	EZPstatus m_EZPstatus;

	PrinterStatus m_printerStatus;
	CableCollection m_cableCollection;
	CameraDevice m_cameraDevice;
	CutterVacuumDevices m_cutterVacuumDevices;
	JetDevices m_jetDevices;
	JobModel m_jobModel;
	PaperDevice m_paperDevice;
	PlateDevice m_plateDevice;
	TankDevices m_tankDevices;
	TableDevice m_tableDevice;
	ThermalDevices m_thermalDevices;

	JobCutback_Form m_jobCutback_Form = null;

	bool m_hibernating;
	int m_menuLevel;

	uint m_jetsDirtyDataCount = 0;
	uint m_jobDirtyDataCount = 0;
	uint m_paperDirtyDataCount = 0;
	uint m_plateDirtyDataCount = 0;
	uint m_printerStatusDataCount = 0;
	uint m_tankDirtyDataCount = 0;
	uint m_thermalDirtyDataCount = 0;

	Point m_Printheads_PrintheadStatusIcon48x48_UC_LocationSaved;
	string m_jobNameLast;
	bool m_engModeLast;
	int m_progressPct;
	int m_progressPctLast;
	uint m_progressbarUpdateCounterDebug;
	bool m_simMode;
	int m_stepCounter_sim;

	UserConfirm_Form m_confirmTerminateJob = null;

	#region Form Constructor / Destructor

	// used to solve the problem with the ProgressBar - it is not repainting correctly
	// Initialize this variable in the constructor (defined in Designer)
	int ProgressBarWorkaroundCount = -1;
	public JobRunningState_Form(EZPstatus EZPstatus)
		{
		InitializeComponent();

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

		JobName_label.Text = ""; // to avoid race condition, clear this only once - don't do it in Load :-)
		}

	private void JobRunningState_Form_Load(object sender, EventArgs e)
		{
		this.SuspendLayout();

		//  to workaround problem with progress bar updating
		//  force the progress bar to repaint after the Form is visible
		ProgressBarWorkaround_panel.BringToFront();
		// The panel spans (3,63) to (466,81), covering the start and finish labels and the
		// progress bar until the timer tick hides it.
		ProgressBarWorkaround_panel.Visible = true;

		// used to solve the problem with the ProgressBar - it is not repainting correctly
		// ===>>> adding 4 extra seconds to this timer allow the underlying problem to be be avoided
		ProgressBarWorkaroundCount = 4; // 4 seconds from PeriodicUpdate_timer

		Quit_button.BringToFront();
		GUI_networkStatusIcon60x24_UC.BringToFront();
		// Starting empty means the first job data with a non-empty name writes the label.
		m_jobNameLast = "";

		CameraMaint_iconClickable_UC.Visible = false; // button is disabled ; add back to FormDesigner when appropriate

		// place the main menu Terminate Job button at the location of the Finish Job button
		TerminateJob_iconClickable_UC.Location = FinishJob_iconClickable_UC.Location;
		TerminateJob_iconClickable_UC.BringToFront();

		// The position is saved once so the jets/thermal section of UpdateJobRunningState can move
		// the printhead icon back after it has borrowed the thermal icon's slot.
		m_Printheads_PrintheadStatusIcon48x48_UC_LocationSaved = Printheads_PrintheadStatusIcon48x48_UC.Location;

		// check for simulation mode
		m_simMode = m_EZPstatus.GetSimulationMode();
		if (m_simMode)
			{
			m_EZPstatus.SetPrinterStatusText_sim("");
			// The steering wheel request appears only in simulation mode and only on screens
			// narrower than 500 px.
			SteeringWheelRequest_pictureBox.Visible = (Screen.PrimaryScreen.Bounds.Width < 500);
			}

		// The tick handler branches on m_simMode, so the flag is read before the timer starts.
		PeriodicUpdate_timer.Enabled = true;

		// set icon properties based on machine kind
		MachineKind_t machineKind = m_EZPstatus.GetMachineSpecs().GetMachineKind();
		ModelJob_jobStatusIcon48x48_UC.SetMachineKind(machineKind);
		Running_ReadyStatus_48x48_UC.SetMachineKind(machineKind);
		// Because of this, the first update always sees a change, so the debug panels get their
		// visibility set and the submenu is closed even if the mode never changes.
		m_engModeLast = !m_printerStatus.GetEngineeringMode(); // defaults this to the opposite state, so it is detected on first try

		this.ResumeLayout();
		}

	public void HibernateForm()
		{
		// The field is not cleared, but the cutback click handler also tests IsDisposed, so a new
		// form is built on the next click.
		if (m_jobCutback_Form != null) // we need to dispose this to prevent memory from leaking (when this form has it as an owned form that doesn't appear anywhere)
			m_jobCutback_Form.Dispose();

		ProgressBarWorkaround_panel.Visible = true;
		// used to solve the problem with the ProgressBar - it is not repainting correctly
		// ===>>> adding 4 extra seconds to this timer allow the underlying problem to be be avoided
		ProgressBarWorkaroundCount = 4; // 4 seconds from PeriodicUpdate_timer

		this.Visible = false;
		// With the timer off, no tick runs while the form is hidden.
		PeriodicUpdate_timer.Enabled = false;
		m_hibernating = true; // Form will be visible with BringToFront, etc when this flag gets cleared
		}

	public void CloseOutForm()
		{
		// The timer is stopped first so that no tick runs against a form that is being closed and
		// disposed.
		PeriodicUpdate_timer.Enabled = false;
		this.Close();
		base.Dispose();
		}

	#endregion Form Constructor / Destructor

	// called from m_EZPstatus
	public void UpdateJobRunningState(PrinterStatus.PrinterState_t sysState)
		{
		// get updated Material levels to help with calculating the job Status
		TankDevices.MaterialLevel_t BuildTankLevel = m_tankDevices.GetMaterialLevel(MaterialKind_t.BuildMaterial);
		// Both tank levels are fetched on every call, but they reach the icons only when the tank
		// data is dirty.
		TankDevices.MaterialLevel_t SupportTankLevel = m_tankDevices.GetMaterialLevel(MaterialKind_t.SupportMaterial);

		// HibernateForm stops the timer, and after hibernation this is the only place that
		// restarts it. The form stays hidden and idle until the next status update arrives here.
		if (m_hibernating)
			{
			m_hibernating = false;
			this.BringToFront();
			this.Visible = true;

			// set initial values for plate and camera so new Form updates correctly after hibernation
			// remaining device values certainly don't have dirty data any more (this is not in "sim" category because the real hardware will set this eventually)
			if (m_simMode)
				m_plateDevice.SetPlateUserInsert_sim(PlateDevice.PlateState_t.PlateInUse);
			PeriodicUpdate_timer.Enabled = true;
			}

		// update UI, if needed:
		bool engineeringMode = m_printerStatus.GetEngineeringMode();

		// check for resulting change in ENG mode
		if (m_engModeLast != engineeringMode)
			{
			// enable disable or restructure panels that show/hide with ENG mode

			m_engModeLast = engineeringMode;
			StatusDebug1_panel.Visible = engineeringMode;
			StatusDebug2_panel.Visible = engineeringMode;

			// Closing the submenu here means a mode change always returns to the main menu. It
			// also lowers m_menuLevel by one.
			GoBackSubMenu1_iconClickable_UC_Click(null, null); // to refresh main menu panel
			}

		// Each block below runs only when its source's GetDirtyData reports true for this form's
		// own counter, which is passed by reference. All counters start at zero.
		if (m_printerStatus.GetDirtyData(ref m_printerStatusDataCount))
			{
			GUI_networkStatusIcon60x24_UC.SetNetworkConnectionCount(m_printerStatus.GetGUIConnectionCount());

			// Any network state other than Connected shows unknown, whatever the lockout state is.
			if (m_printerStatus.GetNetworkState() != PrinterStatus.CommState_t.Connected)
				{
				GUI_networkStatusIcon60x24_UC.NetworkStatus = NetworkStatusIcon60x24_UC.NetworkStatus_t.NetworkUnknown;
				}
			else
				{
				switch (m_printerStatus.GetGUILockoutState())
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
			} // end of PrinterStatus

		// update plate Status
		PlateDevice.PlateState_t plateState;
		if (m_plateDevice.GetDirtyData(ref m_plateDirtyDataCount))
			{
			plateState = m_plateDevice.GetPlateState();
			if (plateState == PlateDevice.PlateState_t.PlateOutOfFoam)
				plateState = PlateDevice.PlateState_t.PlateLowFoam; // map out of foam to low foam
			FoamPlate_plateStatusIcon48x48_UC.SetPlateStatus(plateState);
			}

		// update paper Status
		PaperDevice.PaperState_t paperState;
		if (m_paperDevice.GetDirtyData(ref m_paperDirtyDataCount))
			{
			paperState = m_paperDevice.GetPaperState();
			Paper_PaperStatusIcon48x48_UC.SetPaperStatus(paperState);

			// update the PaperStatus Icon to show a warning if there are any problems
			Paper_PaperStatusIcon48x48_UC.WarningActive = (paperState == PaperDevice.PaperState_t.PaperDeviceEmpty)
					||  (paperState == PaperDevice.PaperState_t.PaperDeviceJammed)
					||  (paperState == PaperDevice.PaperState_t.PaperDeviceFault)
					||  (paperState == PaperDevice.PaperState_t.PaperSensorFault);
			} // end of PaperStatus

		// update job Status
		JobModel.JobModelState_t jobState;
		if (m_jobModel.GetDirtyData(ref m_jobDirtyDataCount))
			{
			jobState = m_jobModel.GetJobState();

			// Update the PlateIcon Status with the plate reading and supplementary job info
			bool ExtraCooling = m_jobModel.GetExtraCoolingRequired();
			// The job icon is shown only for extra cooling or a completed job. Extra cooling
			// replaces the job state only while the job is none, running or ready.
			ModelJob_jobStatusIcon48x48_UC.Visible = ExtraCooling || jobState == JobModel.JobModelState_t.JobComplete;
			if (ExtraCooling && ((jobState == JobModel.JobModelState_t.JobNone) || (jobState == JobModel.JobModelState_t.JobRunning) || (jobState == JobModel.JobModelState_t.JobReady)))
				ModelJob_jobStatusIcon48x48_UC.JobStatus = JobStatusIcon48x48_UC.JobStatus_t.JobExtraCooling;
			else
				ModelJob_jobStatusIcon48x48_UC.SetJobStatus(jobState);

			#region Update Progress bar
			int elapsedTime_sec = m_jobModel.GetJobElapsedTime_sec();
			int totalTime_sec = m_jobModel.GetJobTotalTime_sec();
			// progress bar percent complete
			if (totalTime_sec > 0)
				{
				// elapsedTime_sec is normally 1 less than totalTime_sec - so we need the printer to be able to display 100%
				m_progressPct = (int)elapsedTime_sec * 100 / totalTime_sec;
				if (m_progressPctLast != m_progressPct)
					{
					m_progressPctLast = m_progressPct;
					}
				}
			else
				{
				m_progressPct = 0;
				}

			m_progressbarUpdateCounterDebug++; // FYI - As of Sept. 2013 this produces 2 debug counts per second during a build job

			// This is also written when the total is 0, which resets the bar to 0.
			JobProgressPct_progressBar.Value = m_progressPct;
			// end of Update Progress bar
			#endregion

			if (m_jobNameLast != m_jobModel.GetJobName())
				{
				m_jobNameLast = m_jobModel.GetJobName();

				JobName_label.Text = m_jobNameLast;
				}
			} // end of JobModel

		// used to change the visibility of the SystemTemp <==> Printheads display
		bool jetsDirty = m_jetDevices.GetDirtyData(ref m_jetsDirtyDataCount);
		bool thermalDirty = m_thermalDevices.GetDirtyData(ref m_thermalDirtyDataCount);

		if (jetsDirty || thermalDirty)
			{
			bool thermalVisible;
			bool jetsVisible;
			switch (sysState)
				{
				case PrinterStatus.PrinterState_t.Init_st:
				case PrinterStatus.PrinterState_t.Standby_st:
					thermalVisible = false; // hide the thermalDevices while initializing or in standby
					break;

				default:
					// show the SystemTemps while any of the systems are stabilizing
					thermalVisible = m_thermalDevices.GetAnyThermalStabilizing();
					break;
				}

			jetsVisible = false;

			SystemTemps_thermalStatusIcon30x48_UC.Visible = thermalVisible;
			Printheads_PrintheadStatusIcon48x48_UC.Visible = jetsVisible;
			// While the thermal icon is hidden, the printhead icon moves into its slot at
			// (303,11). Once the thermal icon is shown again, the printhead icon goes back to the
			// position saved in Load, which is (344,11) from the designer.
			Printheads_PrintheadStatusIcon48x48_UC.Location = thermalVisible ? m_Printheads_PrintheadStatusIcon48x48_UC_LocationSaved : SystemTemps_thermalStatusIcon30x48_UC.Location;

			if (jetsDirty)
				{
				if (jetsVisible)
					{
					// update the PrintheadStatus Icon with the latest info
					JetDevices.JetState_t BldJetState = m_jetDevices.GetJetState(JetKind_t.JetBldSpt);
					JetDevices.JetTestResult_t bldTest = m_jetDevices.GetJetTest(JetKind_t.JetBldSpt);
					Printheads_PrintheadStatusIcon48x48_UC.SetPrintheadStatus(BldJetState, bldTest);
					Printheads_PrintheadStatusIcon48x48_UC.WarningActive = m_jetDevices.GetJetFaulted(JetKind_t.JetBldSpt);

					Printheads_PrintheadStatusIcon48x48_UC.MiniStatus = (sysState == PrinterStatus.PrinterState_t.Standby_st) ? MiniStatus_UC.MiniStatus_t.NoStatus : MiniStatus_UC.MiniStatus_t.OperationNormal;
					}
				} // end of JetDeviceInfo dirty

			// This check uses the visibility set just above, so a hidden thermal icon is not
			// refreshed. It keeps its previous status until thermal data changes again while it is
			// shown.
			if (thermalDirty && SystemTemps_thermalStatusIcon30x48_UC.Visible)
				{
				// update the ThermalStatusIcon48x48_UC icon to show any problems
				ThermalDevices.ThermalStatus_t anyThermalStatus = m_thermalDevices.GetAnyThermalStatus();

				// Every status other than ThermalDeviceOK raises the warning, including
				// ThermalStabilizing and ThermalOutOfRange, not just the fault states.
				bool anyThermalFaulted = (anyThermalStatus != ThermalDevices.ThermalStatus_t.ThermalDeviceOK);

				ThermalStatusIcon30x48_UC.ThermalStatus_t thermalIconStatus;
				switch (anyThermalStatus)
					{
					case ThermalDevices.ThermalStatus_t.ThermalOutOfRange:
						thermalIconStatus = ThermalStatusIcon30x48_UC.ThermalStatus_t.ThermalBeyondRange;
						break;

					case ThermalDevices.ThermalStatus_t.ThermalFaultComm:
						thermalIconStatus = ThermalStatusIcon30x48_UC.ThermalStatus_t.ThermalFaultComm;
						break;

					case ThermalDevices.ThermalStatus_t.ThermalFaultOver:
						thermalIconStatus = ThermalStatusIcon30x48_UC.ThermalStatus_t.ThermalFaultOver;
						break;

					case ThermalDevices.ThermalStatus_t.ThermalFaultUnder:
						thermalIconStatus = ThermalStatusIcon30x48_UC.ThermalStatus_t.ThermalFaultUnder;
						break;

					case ThermalDevices.ThermalStatus_t.ThermalStabilizing:
						thermalIconStatus = ThermalStatusIcon30x48_UC.ThermalStatus_t.ThermalStablization;
						break;

					default:
						thermalIconStatus = ThermalStatusIcon30x48_UC.ThermalStatus_t.ThermalNormal;
						break;
					}

				SystemTemps_thermalStatusIcon30x48_UC.ThermalStatus = thermalIconStatus;
				SystemTemps_thermalStatusIcon30x48_UC.WarningActive = anyThermalFaulted;

				SystemTemps_thermalStatusIcon30x48_UC.MiniStatus = MiniStatus_UC.MiniStatus_t.Automatic;
				} // end of ThermalDeviceInfo dirty
			} // end of dirty (jets or thermal)

		if (m_tankDevices.GetDirtyData(ref m_tankDirtyDataCount))
			{
			// update the TankStatus Icons
			Build_TankStatus48x48_UC.SetTankLevel(BuildTankLevel);
			Support_TankStatus48x48_UC.SetTankLevel(SupportTankLevel);

			// One chained assignment gives both tanks the same mini status. Standby shows none.
			Build_TankStatus48x48_UC.MiniStatus = Support_TankStatus48x48_UC.MiniStatus = (sysState == PrinterStatus.PrinterState_t.Standby_st) ? MiniStatus_UC.MiniStatus_t.NoStatus : MiniStatus_UC.MiniStatus_t.OperationNormal;

			// This relies on the order of TankLevel_t, so any level at or below LevelLow counts.
			// ShowAddMaterial is only ever set true here, and the designer also starts it true.
			if (Build_TankStatus48x48_UC.TankLevel <= TankStatusIcon48x48_UC.TankLevel_t.LevelLow)
				Build_TankStatus48x48_UC.ShowAddMaterial = true;
			if (Support_TankStatus48x48_UC.TankLevel <= TankStatusIcon48x48_UC.TankLevel_t.LevelLow)
				Support_TankStatus48x48_UC.ShowAddMaterial = true;
			} // end of TankDeviceInfo

		// Load stacked Terminate exactly over Finish. Hiding Terminate once the job is complete
		// uncovers the Finalize button beneath it, and Terminate is shown again for any other job
		// state.
		if (m_jobModel.GetJobState() == JobModel.JobModelState_t.JobComplete)
			{
			if(TerminateJob_iconClickable_UC.Visible == true) // show Finalize when job complete (i.e. hide Terminate altogether when FINALIZE button is visible)
				TerminateJob_iconClickable_UC.Visible = false;
			}
		else
			if(TerminateJob_iconClickable_UC.Visible == false)
				{
				TerminateJob_iconClickable_UC.Visible = true;
				FinishJob_iconClickable_UC.Enabled = true;
				}

		JobCutback_iconClickable_UC.Enabled = m_EZPstatus.GetSystemJobCutbackAllowed();

		if (sysState == PrinterStatus.PrinterState_t.JobPaused_st)
			{
			// While paused, the plate icon is shown only with the cover closed. States other than
			// paused or running leave these three controls as they are.
			FoamPlate_plateStatusIcon48x48_UC.Visible = m_printerStatus.GetCoverClosed();
			FunctionalTest_iconClickable_UC.Enabled = true;
			Diagnostics_iconClickable_UC.Enabled = true;
			}
		else if (sysState == PrinterStatus.PrinterState_t.JobRunning_st)
			{
			FoamPlate_plateStatusIcon48x48_UC.Visible = false; // applies to gen 4 machines
			FunctionalTest_iconClickable_UC.Enabled = false;
			Diagnostics_iconClickable_UC.Enabled = false;
			}

		// These enable states are recomputed on every update. The disables done by the click
		// handlers below therefore last only until the next call, unless the printer status also
		// forbids the action.
		PauseJob_iconClickable_UC.Enabled = m_EZPstatus.GetSystemJobPauseAllowed();
		// Resume also needs the cover closed and not in the middle of opening.
		ResumeJob_iconClickable_UC.Enabled = m_EZPstatus.GetSystemJobResumeAllowed() && m_printerStatus.GetCoverClosed() && !m_printerStatus.GetCoverOpening();
		TerminateJob_iconClickable_UC.Enabled = m_EZPstatus.GetSystemJobTerminateAllowed();
		FinishJob_iconClickable_UC.Enabled = m_EZPstatus.GetSystemJobFinishAllowed();
		OpenCover_iconClickable_UC.Enabled = m_EZPstatus.GetSystemCoverOpenAllowed();
		OneTouchLogRetrieval_iconClickable_UC.Enabled = m_EZPstatus.GetOneTouchLogRetrievalAllowed();

		if (engineeringMode)
			{
			systemStateDebug_label.Text = "(system: " + m_printerStatus.GetSystemState().ToString() + ")";
			paperStatusDebug_label.Text = "(paper: " + m_paperDevice.GetPaperState().ToString() + ")";
			plateStatusDebug_label.Text = "(plate: " + m_plateDevice.GetPlateState().ToString() + " bc: " + m_plateDevice.GetBarcode().ToString() + ")";
			jobStatusDebug_label.Text = "(job: " + m_jobModel.GetJobState().ToString() + " " + m_jobModel.GetJobNumberOfLayersPrinted().ToString() + "/" + m_jobModel.GetJobNumberOfLayersTotal().ToString() + " " + m_progressPct + "%)";
			jetBldStatusDebug_label.Text = "(jetB: " + m_jetDevices.BuildJet.GetJetState().ToString() + ", " + m_jetDevices.BuildJet.GetJetTest().ToString() + ")";
			jetSptStatusDebug_label.Text = "(jetS: " + m_jetDevices.SupportJet.GetJetState().ToString() + ", " + m_jetDevices.SupportJet.GetJetTest().ToString() + ")";
			tableStatusDebug_label.Text = "(table: " + m_tableDevice.GetTableState().ToString() + " " + m_tableDevice.GetTablePosition_mils().ToString() + " " + m_tableDevice.GetTopOfFoamPosition_mils().ToString() + ")";
			m_tankDevices.GetMaterialLevel(MaterialKind_t.SupportMaterial);
			m_tankDevices.GetMaterialLevel(MaterialKind_t.BuildMaterial);
			tanksStatusDebug_label.Text = "(tanks: S-" + m_tankDevices.SupportTank.ToString() + " B-" + m_tankDevices.BuildTank.ToString() + ")";
			cameraStatusDebug_label.Text = "(camera: " + m_cameraDevice.GetCameraState().ToString() + ")";
			cutterVacStatusDebug_label.Text = "(cut/vac: " + m_cutterVacuumDevices.GetCutterStateStr() + ", " + m_cutterVacuumDevices.GetVacuumStateStr() + ")";
			} // end of engineering mode


		#region Update Running/Ready Icon
		PrinterStatus.CommState_t commState;
		ReadyStatus_48x48_UC.ReadyStatus_t newIcon;
		bool newIconBlink = false;

		bool tempVisible = true; // make the ReadyStatus_48x48_UC visible by default - set to not visible if operational systemThermal are blocking

		// special case where connection hasn't been established yet
		commState = m_printerStatus.GetSSIctrlCommState();
		// The chain is ordered by priority and the first match wins. For example, a moving table
		// hides a fault or a completed job until the table stops. In simulation mode the
		// connection check is skipped.
		if ((commState != PrinterStatus.CommState_t.Connected) && !m_simMode)
			{
			newIcon = ReadyStatus_48x48_UC.ReadyStatus_t.NotConnectedIcon;
			}
		else if (m_tableDevice.GetTableInMotion())
			{
			if (m_tableDevice.GetTableState() == TableDevice.TableState_t.TableMovingUp)
				newIcon = ReadyStatus_48x48_UC.ReadyStatus_t.TableUpIcon;
			else if (m_tableDevice.GetTableState() == TableDevice.TableState_t.TableMovingDown)
				newIcon = ReadyStatus_48x48_UC.ReadyStatus_t.TableDownIcon;
			else
				newIcon = ReadyStatus_48x48_UC.ReadyStatus_t.TableHomeIcon;
			newIconBlink = true;
			}
		// special case for a fault while the job is running
		else if ((sysState == PrinterStatus.PrinterState_t.JobRunning_st) && m_EZPstatus.GetSystemAnyFaultActive())
			{
			newIcon = ReadyStatus_48x48_UC.ReadyStatus_t.NotReadyIcon;
			newIconBlink = true;
			}
		else if (m_jobModel.GetJobState() == JobModel.JobModelState_t.JobComplete)
			{
			newIcon = ReadyStatus_48x48_UC.ReadyStatus_t.JobFinishedIcon;
			newIconBlink = true;
			}

		// check for a fault or a required user interaction while paused
		else if ((sysState == PrinterStatus.PrinterState_t.JobPaused_st) && (m_EZPstatus.GetSystemAnyFaultActive() || m_EZPstatus.GetSystemUserInteractionRequired()))
			{
			newIcon = ReadyStatus_48x48_UC.ReadyStatus_t.NotReadyIcon;
			newIconBlink = true;
			}

		// check for ready but cover open
		else if (sysState == PrinterStatus.PrinterState_t.JobPaused_st && (m_EZPstatus.GetSystemReadyButCoverOpen()))
			newIcon = ReadyStatus_48x48_UC.ReadyStatus_t.CloseCoverIcon;

		// check for cover opening (sys state paused occurs after cover is closed at end of job so it is unlocked)
		else if (m_printerStatus.GetCoverState() == PrinterStatus.CoverState_t.CoverFailedToOpen)
			{
			newIcon = ReadyStatus_48x48_UC.ReadyStatus_t.CoverOpenFailedIcon;
			newIconBlink = true;
			}

		// check for normal paused state
		else if (m_printerStatus.GetSystemState() == PrinterStatus.PrinterState_t.JobPaused_st)
			{
			newIcon = engineeringMode ? ReadyStatus_48x48_UC.ReadyStatus_t.PausedEngIcon : ReadyStatus_48x48_UC.ReadyStatus_t.PausedIcon;
			newIconBlink = true;
			}
		// check for "Caution"
		else if (m_EZPstatus.GetSystemCautionStatus())
			{
			newIcon = ReadyStatus_48x48_UC.ReadyStatus_t.CautionIcon;
			// display "Caution" if a cartridge is full but it is still able to operate and the cutter blade is in working mode
			}

		else
			{
			newIcon = engineeringMode ? ReadyStatus_48x48_UC.ReadyStatus_t.ReadyEngIcon : ReadyStatus_48x48_UC.ReadyStatus_t.ReadyIcon;
			}
		Running_ReadyStatus_48x48_UC.ReadyStatus = newIcon;
		Running_ReadyStatus_48x48_UC.Visible = tempVisible;
		Running_ReadyStatus_48x48_UC.BlinkActive = newIconBlink;
		#endregion
		} // end of UpdateJobRunningState()

	#region Simulator Code

	void ChangePlateStates_sim(PlateDevice.PlateState_t newState)
		{
		m_plateDevice.SetPlateState_sim(newState);
		// Every plate state change restarts the step count, so each wait is measured from the
		// latest change.
		m_stepCounter_sim = 0;
		}

	void SimulatePlateActivity_sim()
		{
		if (m_tableDevice.GetTableInMotion() == true)
			{
			return;
			}

		switch (m_plateDevice.GetPlateState())
			{
			case PlateDevice.PlateState_t.PlateScanning:
				if (m_EZPstatus.GetTableDevice().GetTableInMotion() == false)
					{
					m_EZPstatus.SetPrinterStatusText_sim("Checking plate status, please wait...");
					m_cameraDevice.SetCameraState_sim(CameraDevice.CameraDeviceState_t.CameraDeviceScanning);
					} // end of table not in motion

				// After 50 counted steps, the simulated scan ends with the plate the user
				// inserted. PlateUnknown is turned into PlateInUse.
				if (m_stepCounter_sim >= 50)
					{
					PlateDevice.PlateState_t UserPlateSelection = m_plateDevice.GetPlateUserInsert_sim();

					switch (UserPlateSelection)
						{
						case PlateDevice.PlateState_t.PlateUnknown:
							ChangePlateStates_sim(PlateDevice.PlateState_t.PlateInUse); // state isn't unknown in this fake hardware scenario
							m_EZPstatus.SetPrinterStatusText_sim("");
							break;

						case PlateDevice.PlateState_t.PlateJobFinished:
						case PlateDevice.PlateState_t.PlateDirty:
							m_EZPstatus.MoveTableTopOfModel_sim();
							m_EZPstatus.SetPrinterStatusText_sim("");
							ChangePlateStates_sim(UserPlateSelection);
							break;

						default:
							m_EZPstatus.MoveTableTopOfFoam_sim();
							m_EZPstatus.SetPrinterStatusText_sim("Job removed, terminating...");
							ChangePlateStates_sim(UserPlateSelection);
							break;
						}
					m_cameraDevice.SetCameraState_sim(CameraDevice.CameraDeviceState_t.CameraDeviceOK);
					}
				break; // end of PlateScanning case

			case PlateDevice.PlateState_t.PlateMissing:
			case PlateDevice.PlateState_t.PlateUnrecognized:
			case PlateDevice.PlateState_t.PlateRejected:
			case PlateDevice.PlateState_t.PlateNew:
			case PlateDevice.PlateState_t.PlateDirty:
				// wait 2 seconds before the abort occurs
				if (m_stepCounter_sim >= 20)
					{
					m_EZPstatus.ChangeJobState_sim(JobModel.JobModelState_t.JobNone);
					m_EZPstatus.ChangeSystemStates_sim(PrinterStatus.PrinterState_t.Idle_st);
					}
				break;

			case PlateDevice.PlateState_t.PlateUnknown:
			case PlateDevice.PlateState_t.PlateJobFinished:
			case PlateDevice.PlateState_t.PlateLowFoam:
			case PlateDevice.PlateState_t.PlateOutOfFoam:
			case PlateDevice.PlateState_t.PlateBarcodeFailure:
			case PlateDevice.PlateState_t.PlateChangeDuringJob:
				break;
			}

		Application.DoEvents();
		}
	#endregion Simulator Code

	private void PeriodicUpdate_timer_Tick(object sender, EventArgs e)
		{
		// Job ETA Labels
		DateTime startTime = m_jobModel.GetJobStartTime();
		DateTime finishTime = m_jobModel.GetJobFinishTime();
		int jobTotalTime_sec = m_jobModel.GetJobTotalTime_sec();

		// Update the Job Finish Label
		string Start = (startTime.Year < 2000) ? "" : m_EZPstatus.FutureDateTimeStr(startTime);
		// A year before 2000 means the time is not set. Without a finish time, the label falls
		// back to whole hours from the total: 5400 s shows " 1 hrs", anything under 3600 s shows "
		// 0 hrs", and a total of 0 leaves the label empty.
		string Finish = (finishTime.Year < 2000) ? ((jobTotalTime_sec > 0) ? String.Format(" {0} hrs", jobTotalTime_sec / 3600) : "") : m_EZPstatus.FutureDateTimeStr(finishTime);
		// Both labels are written only when one of them changed, so an unchanged tick causes no
		// repaint.
		if(JobStartTime_label.Text != Start ||  (JobFinishTime_label.Text != Finish))
			{
			JobStartTime_label.Text = Start;
			JobFinishTime_label.Text = Finish;
			}

		//  used to solve the problem with the ProgressBar - it is not repainting correctly
		//  ===>>> adding 4 extra seconds to this timer allow the underlying problem to be be avoided
		//  counter must  be initialized to n-1 seconds since we don't want to waste a info on the initial activation.
		if (ProgressBarWorkaroundCount >= 0)
			if (ProgressBarWorkaroundCount-- == 0) // use the time to do it, instead of adding a *lot* of extra code in the middle of processing
				{
				// ProgressBarWorkaroundCount is read before it is decremented, so a value of 4
				// hides the cover panel on the fifth tick after it was set. The count then stays
				// at -1, which keeps this block idle until Load, HibernateForm or GotFocus set it
				// again.
				ProgressBarWorkaround_panel.Visible = false;

				// The bar is invalidated right after the panel is hidden, so it repaints with its
				// current Value.
				JobProgressPct_progressBar.Invalidate();
				}

		// Check that the job is still running:
		PrinterStatus.PrinterState_t sysState = m_printerStatus.GetSystemState();
		m_jobModel.GetJobState();

		// The job has terminated and can be closed out
		if ((sysState != PrinterStatus.PrinterState_t.JobRunning_st) && (sysState != PrinterStatus.PrinterState_t.JobPaused_st))
			{
			// Returning here keeps the simulation code below from driving a form that has just
			// been hidden.
			HibernateForm(); // closing the form catches a Disposed() exception, so hibernate it instead, and shutdown the timer.
			return;
			}

		// This is the simulation process
		if (m_simMode)
			{
			// count the simulation steps while the table is not in motion
			if (m_EZPstatus.GetTableDevice().GetTableInMotion() == false)
				{
				// Steps advance only while the table is still, so the waits in
				// SimulatePlateActivity_sim (50 and 20 steps) do not include table moves.
				m_stepCounter_sim = m_stepCounter_sim + 1;
				tableStatusDebug_label.BackColor = System.Drawing.SystemColors.Control;
				}
			else
				tableStatusDebug_label.BackColor = System.Drawing.Color.Green;

			// case when cover is opened (because that initial state doesn't have a job) (moved above plate simulation code)
			if (m_printerStatus.GetCoverOpen() == true && sysState != PrinterStatus.PrinterState_t.JobPaused_st)
				{
				// An open cover forces the paused state, ahead of the fault and plate checks
				// below.
				m_EZPstatus.ChangeSystemStates_sim(PrinterStatus.PrinterState_t.JobPaused_st);
				}
			// check for build plate / model aspects of simulation
			else if (sysState == PrinterStatus.PrinterState_t.JobRunning_st)
				{
				//  must test for faults over here too in case a command is generating one (like opening the cover)
				//  You cannot *force* a fault using the GUIC version of system states in simulation mode --- you have to use a trigger method like the cover commands.
				if (m_EZPstatus.GetSystemAnyFaultActive() == true)
					m_EZPstatus.ChangeSystemStates_sim(PrinterStatus.PrinterState_t.JobWaiting_st);
				}
			else // printer not running a job, simulate any Plate / Camera activity, until the plate has been found to be not changed during a job
				{
				if (m_printerStatus.GetCoverClosed() == true)
					SimulatePlateActivity_sim();
				}

			// check for cover command activity on MCBC
			bool doualAxis = m_EZPstatus.ExecuteCoverRequest_sim(); // returns true when cover is commanded to close
			if ((doualAxis == true) && (m_printerStatus.GetCoverClosed() == true))
				{
				if ((m_jobModel.GetJobState() == JobModel.JobModelState_t.JobComplete) || (m_jobModel.GetJobState() == JobModel.JobModelState_t.JobRunning))
					m_EZPstatus.MoveTableTopOfModel_sim();
				else
					m_EZPstatus.MoveTableTopOfFoam_sim(); // it goes back to foam and starts a new plate scan each time the cover is closed.

				// Each cover close starts a new plate scan and resets the step count.
				ChangePlateStates_sim(PlateDevice.PlateState_t.PlateScanning);
				}

			// Run simulation of job:
			if (m_jobModel.GetJobState() == JobModel.JobModelState_t.JobRunning)
				{
				// the PropertyInt is stored in 100 ms but we need 1 sec
				// job is complete when the 10 programmed layer changes (in 100 msecs interval) occurred
				int jobProgressCounts = m_jobModel.GetJobProgressCounts_100mSec_sim() / 10;
				// check to see if the job has completed
				if (jobProgressCounts >= jobTotalTime_sec)
					{
					m_EZPstatus.ChangeJobState_sim(JobModel.JobModelState_t.JobComplete);
					m_EZPstatus.ChangeSystemStates_sim(PrinterStatus.PrinterState_t.JobPaused_st);
					m_EZPstatus.MoveTableHome_sim();
					m_EZPstatus.CmdCoverOpen();
					}
				else
					{
					// add another 100msec; on GUIC this is controlled by the EZ printer simulator
					// during an actual job and then we update the buildJob time elapsed simulation now....
					if (m_printerStatus.GetSystemState() == PrinterStatus.PrinterState_t.JobRunning_st)
						{
						try
							{
							m_jobModel.IncJobProgressCounts_100mSec_sim();
							m_tableDevice.SetTableState(TableDevice.TableState_t.TableAtTOM);
							}
						catch (Exception)
							{
							}
						}
					}
				if (jobTotalTime_sec > 0)
					JobProgressPct_progressBar.Value = m_jobModel.GetJobElapsedTime_sec() * 100 / m_jobModel.GetJobTotalTime_sec();
				}
			} // end of sim mode
		} // end of periodic update function

	#region Additional Form Methods

	// Note:  After much contention the system status Form is not disposed/closed, but instead is hibernated (i.e. hidden and inactive timer)
	// if this Form is disposed, an exception occurs, and closing the app doesn't work
	// if someone knows how to trap anyone (there could be several) references to a disposed object, then the hibernate method can be dumped out for that.
	// ref: http://www.codeproject.com/Messages/2322078/with-closing-when-the-password-is-wrong.aspx

	private void RunningAlertDetailedInfo()
		{
 		this.SuspendLayout();
		// The info forms are held in m_EZPstatus, so one instance is shared with other screens. A
		// new one is built only when none exists or the old one was disposed.
		if (m_EZPstatus.m_readyStatus_Form == null || m_EZPstatus.m_readyStatus_Form.IsDisposed)
			{
			m_EZPstatus.m_readyStatus_Form = new ReadyStatus_Form(m_EZPstatus);
			m_EZPstatus.m_readyStatus_Form.TopMost = false;
			m_EZPstatus.m_readyStatus_Form.Show();
			m_EZPstatus.m_readyStatus_Form.OwnedBySystemStateForm = true;
			m_EZPstatus.m_readyStatus_Form.Owner = this;
			m_EZPstatus.m_readyStatus_Form.Focus();
			// The child is centred horizontally and placed 20 px below the vertical centre (+5 and
			// +15). For example, a 492x567 form at (0,0) with a 300x200 child gives (96, 203).
			m_EZPstatus.m_readyStatus_Form.Location = new Point(this.Location.X + this.Size.Width / 2 - m_EZPstatus.m_readyStatus_Form.Size.Width / 2, this.Location.Y + this.Size.Height / 2 + 5 - m_EZPstatus.m_readyStatus_Form.Size.Height / 2 + 15);
			}

 		this.ResumeLayout();
		}

	private void Running_ReadyStatus_48x48_UC_Click(object sender, EventArgs e)
		{
		RunningAlertDetailedInfo();
		}

	private void Build_TankStatus48x48_UC_Click(object sender, EventArgs e)
		{
		this.SuspendLayout();
		if (m_EZPstatus.m_tankMaintenance_Form == null || m_EZPstatus.m_tankMaintenance_Form.IsDisposed)
			{
			m_EZPstatus.m_tankMaintenance_Form = new TankMaintenance_Form(m_EZPstatus, m_tankDevices.BuildTank);
			m_EZPstatus.m_tankMaintenance_Form.TopMost = false;
			m_EZPstatus.m_tankMaintenance_Form.Show();
			// This uses the same centring written as (outer - inner)/2, but only 15 px down. With
			// the same sizes the result is (96, 198).
			m_EZPstatus.m_tankMaintenance_Form.Location = new Point(this.Location.X + (this.Width - m_EZPstatus.m_tankMaintenance_Form.Size.Width) / 2, this.Location.Y + (this.Height - m_EZPstatus.m_tankMaintenance_Form.Size.Height) / 2 + 15);
			}

		// Ownership is set on every click, including for a form that already existed, so a form
		// first opened from another screen becomes owned by this one. Any failure to set Owner is
		// ignored.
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
		if (m_EZPstatus.m_tankMaintenance_Form == null || m_EZPstatus.m_tankMaintenance_Form.IsDisposed)
			{
			m_EZPstatus.m_tankMaintenance_Form = new TankMaintenance_Form(m_EZPstatus, m_tankDevices.SupportTank);
			m_EZPstatus.m_tankMaintenance_Form.TopMost = false;
			m_EZPstatus.m_tankMaintenance_Form.Show();
			m_EZPstatus.m_tankMaintenance_Form.Location = new Point(this.Location.X + (this.Width - m_EZPstatus.m_tankMaintenance_Form.Size.Width) / 2, this.Location.Y + (this.Height - m_EZPstatus.m_tankMaintenance_Form.Size.Height) / 2 + 15);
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

	private void SystemTemps_thermalStatusIcon30x48_UC_Click(object sender, EventArgs e)
		{
		this.SuspendLayout();
		if (m_EZPstatus.m_thermalInfo_Form == null || m_EZPstatus.m_thermalInfo_Form.IsDisposed)
			{
			m_EZPstatus.m_thermalInfo_Form = new TemperatureInfo_Form(m_EZPstatus);
			m_EZPstatus.m_thermalInfo_Form.TopMost = false;
			m_EZPstatus.m_thermalInfo_Form.Show();
			m_EZPstatus.m_thermalInfo_Form.Location = new Point(this.Location.X + (this.Width - m_EZPstatus.m_thermalInfo_Form.Size.Width) / 2, this.Location.Y + (this.Height - m_EZPstatus.m_thermalInfo_Form.Size.Height) / 2 + 15);
			}
		else
			{
			// A hibernated thermal form is woken instead of being rebuilt.
			if (m_EZPstatus.m_thermalInfo_Form.GetHibernate())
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

	private void Paper_PaperStatusIcon48x48_UC_Click(object sender, EventArgs e)
		{
		this.SuspendLayout();
		if (m_EZPstatus.m_paperInfo_Form == null || m_EZPstatus.m_paperInfo_Form.IsDisposed)
			{
			m_EZPstatus.m_paperInfo_Form = new PaperInfo_Form(m_EZPstatus);
			m_EZPstatus.m_paperInfo_Form.TopMost = false;
			m_EZPstatus.m_paperInfo_Form.Show();
			m_EZPstatus.m_paperInfo_Form.Location = new Point(this.Location.X + (this.Width - m_EZPstatus.m_paperInfo_Form.Size.Width) / 2, this.Location.Y + (this.Height - m_EZPstatus.m_paperInfo_Form.Size.Height) / 2 + 15);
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
			m_EZPstatus.m_plateInfo_Form.Location = new Point(this.Location.X + (this.Width - m_EZPstatus.m_plateInfo_Form.Size.Width) / 2, this.Location.Y + (this.Height - m_EZPstatus.m_plateInfo_Form.Size.Height) / 2 + 15);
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

	private void GoBackSubMenu1_iconClickable_UC_Click(object sender, EventArgs e)
		{
		m_menuLevel--;
		// Hiding the submenu uncovers the main menu again.
		JobRunningStateSubMenu1_panel.Visible = false;
		}

	private void JobPause_iconClickable_UC_Click(object sender, EventArgs e)
		{
		PauseJob_iconClickable_UC.Enabled = false;

		m_EZPstatus.CmdJobPause();
		}


	private void ResumeJob_iconClickable_UC_Click(object sender, EventArgs e)
		{
		ResumeJob_iconClickable_UC.Enabled = false;

		m_EZPstatus.CmdJobResume();
		}

	// user confirmed termination
	private void TerminateJobCallback(bool confirmed)
		{
		// On confirmation, the job buttons are disabled at once. The next update recomputes them
		// from printer status.
		if (confirmed) // only request termination if confirmed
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
		// Only one confirmation form exists at a time; a second click just focuses the existing
		// one. The answer arrives through TerminateJobCallback.
		if (m_confirmTerminateJob == null || m_confirmTerminateJob.IsDisposed) // only create one query form at a time
			{
			this.SuspendLayout();

			m_confirmTerminateJob = new UserConfirm_Form(m_EZPstatus, UserConfirm_Form.QueryKind_t.JobTermination, TerminateJobCallback);
			m_confirmTerminateJob.Show();
			m_confirmTerminateJob.Location = new Point(this.Location.X + this.Size.Width / 2 - m_confirmTerminateJob.Size.Width / 2, this.Location.Y + this.Size.Height / 2 - m_confirmTerminateJob.Size.Height / 2);

			this.ResumeLayout();
			}
		m_confirmTerminateJob.Focus();
		}

	private void FinishJob_iconClickable_UC_Click(object sender, EventArgs e)
		{
		// Clicks on a disabled Finish button are ignored. All job buttons are disabled before the
		// finish command is sent, while Open Cover follows the printer status.
		if (FinishJob_iconClickable_UC.Enabled == true)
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
		OpenCover_iconClickable_UC.Enabled = false;
		m_EZPstatus.CmdCoverOpen();
		}

	private void MoreInfo_iconClickable_UC_Click(object sender, EventArgs e)
		{
		m_menuLevel++;
		// The designer places the submenu at (0,280), below the main menu. Moving it to (0,0) and
		// to the front lays it over the main menu.
		JobRunningStateSubMenu1_panel.Location = new Point(0, 0);
		JobRunningStateSubMenu1_panel.BringToFront();
		JobRunningStateSubMenu1_panel.Visible = true;
		}

	void ShowPrintheadInfoForm(JetKind_t whichJet, bool infoOnly)
		{
		this.SuspendLayout();
		if (m_EZPstatus.m_printheadInfo_Form == null || m_EZPstatus.m_printheadInfo_Form.IsDisposed)
			{
			m_EZPstatus.m_printheadInfo_Form = new PrintheadInfo_Form(m_EZPstatus, whichJet, infoOnly);
			m_EZPstatus.m_printheadInfo_Form.TopMost = false;
			m_EZPstatus.m_printheadInfo_Form.Show();
			m_EZPstatus.m_printheadInfo_Form.Location = new Point(this.Location.X + (this.Width - m_EZPstatus.m_printheadInfo_Form.Size.Width) / 2, this.Location.Y + (this.Height - m_EZPstatus.m_printheadInfo_Form.Size.Height) / 2 + 15);
			}
		else
			{
			if (m_EZPstatus.m_printheadInfo_Form.GetHibernate())
				{
				// A hibernated printhead form is woken with the jet and mode from this click and
				// then refreshed. A form that is not hibernated keeps the jet it already shows.
				m_EZPstatus.m_printheadInfo_Form.SetHibernate(false, whichJet, infoOnly);
				m_EZPstatus.m_printheadInfo_Form.UpdateAllData();
				}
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
		this.ResumeLayout();

		}

	public void ShowPrintheadMaintenanceForm(JetKind_t whichJet)
		{
		this.SuspendLayout();
		if (m_EZPstatus.m_printheadMaint_Form == null || m_EZPstatus.m_printheadMaint_Form.IsDisposed)
			{
			m_EZPstatus.m_printheadMaint_Form = new PrintheadMaintenance_Form(m_EZPstatus, whichJet);
			m_EZPstatus.m_printheadMaint_Form.TopMost = false;
			m_EZPstatus.m_printheadMaint_Form.Show();
			m_EZPstatus.m_printheadMaint_Form.Location = new Point(this.Location.X + (this.Width - m_EZPstatus.m_printheadMaint_Form.Size.Width) / 2, this.Location.Y + (this.Height - m_EZPstatus.m_printheadMaint_Form.Size.Height) / 2 + 15);
			}
		else
			{
			if (m_EZPstatus.m_printheadMaint_Form.GetHibernate())
				{
				m_EZPstatus.m_printheadMaint_Form.SetHibernate(false, whichJet);
				m_EZPstatus.m_printheadMaint_Form.UpdateAllData();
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

	private void Printheads_PrintheadStatusIcon48x48_UC_Click(object sender, EventArgs e)
		{
		JetKind_t USC = m_jetDevices.GetUserSelectedJet();
		ShowPrintheadInfoForm(USC, true);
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
		JetKind_t USC = m_jetDevices.GetUserSelectedJet();
		ShowPrintheadMaintenanceForm(USC);
		}

	private void ThermalMaint_iconClickable_UC_Click(object sender, EventArgs e)
		{
		this.SuspendLayout();
		if (m_EZPstatus.m_thermalInfo_Form == null || m_EZPstatus.m_thermalInfo_Form.IsDisposed)
			{
			m_EZPstatus.m_thermalInfo_Form = new TemperatureInfo_Form(m_EZPstatus);
			m_EZPstatus.m_thermalInfo_Form.TopMost = false;
			m_EZPstatus.m_thermalInfo_Form.Show();
			m_EZPstatus.m_thermalInfo_Form.Location = new Point(this.Location.X + (this.Width - m_EZPstatus.m_thermalInfo_Form.Size.Width) / 2, this.Location.Y + (this.Height - m_EZPstatus.m_thermalInfo_Form.Size.Height) / 2 + 15);
			}
		else
			{
			if (m_EZPstatus.m_thermalInfo_Form.GetHibernate())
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
	private void Cutback_iconClickable_UC_Click(object sender, EventArgs e)
		{
		this.SuspendLayout();
		if (m_jobCutback_Form == null || m_jobCutback_Form.IsDisposed)
			{
			m_jobCutback_Form = new JobCutback_Form(m_EZPstatus);
			m_jobCutback_Form.TopMost = false;
			m_jobCutback_Form.Show();
			m_jobCutback_Form.Location = new Point(this.Location.X + (this.Width - m_jobCutback_Form.Size.Width) / 2, this.Location.Y + (this.Height - m_jobCutback_Form.Size.Height) / 2 + 15);
			}
		m_jobCutback_Form.Owner = this;
		m_jobCutback_Form.Focus();

		this.ResumeLayout();
		}

	private void ModelJob_jobStatusIcon48x48_UC_Click(object sender, EventArgs e)
		{
		this.SuspendLayout();
		if (m_EZPstatus.m_jobInfo_Form == null || m_EZPstatus.m_jobInfo_Form.IsDisposed)
			{
			m_EZPstatus.m_jobInfo_Form = new JobInfo_Form(m_EZPstatus);
			m_EZPstatus.m_jobInfo_Form.TopMost = false;
			m_EZPstatus.m_jobInfo_Form.Show();
			m_EZPstatus.m_jobInfo_Form.Location = new Point(this.Location.X + (this.Width - m_EZPstatus.m_jobInfo_Form.Size.Width) / 2, this.Location.Y + (this.Height - m_EZPstatus.m_jobInfo_Form.Size.Height) / 2 + 15);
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

	private void TankInfo_iconClickable_UC_Click(object sender, EventArgs e)
		{
		this.SuspendLayout();
		if (m_EZPstatus.m_tankInfo_Form == null || m_EZPstatus.m_tankInfo_Form.IsDisposed)
			{
			m_EZPstatus.m_tankInfo_Form = new TankInfo_Form(m_EZPstatus);
			m_EZPstatus.m_tankInfo_Form.TopMost = false;
			m_EZPstatus.m_tankInfo_Form.Show();
			m_EZPstatus.m_tankInfo_Form.Location = new Point(this.Location.X + (this.Width - m_EZPstatus.m_tankInfo_Form.Size.Width) / 2, this.Location.Y + (this.Height - m_EZPstatus.m_tankInfo_Form.Size.Height) / 2 + 15);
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

	private void CameraMaint_iconClickable_UC_Click(object sender, EventArgs e)
		{
		this.SuspendLayout();
		if (m_EZPstatus.m_cameraMaint_Form == null || m_EZPstatus.m_cameraMaint_Form.IsDisposed)
			{
			m_EZPstatus.m_cameraMaint_Form = new CameraMaint_Form(m_EZPstatus);
			m_EZPstatus.m_cameraMaint_Form.TopMost = false;
			m_EZPstatus.m_cameraMaint_Form.Show();
			m_EZPstatus.m_cameraMaint_Form.Location = new Point(this.Location.X + (this.Width - m_EZPstatus.m_cameraMaint_Form.Size.Width) / 2, this.Location.Y + (this.Height - m_EZPstatus.m_cameraMaint_Form.Size.Height) / 2 + 15);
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

	private void FunctionalTest_iconClickable_UC_Click(object sender, EventArgs e)
		{
		this.SuspendLayout();
		if (m_EZPstatus.m_functionalTest_Form == null || m_EZPstatus.m_functionalTest_Form.IsDisposed)
			{
			m_EZPstatus.m_functionalTest_Form = new FunctionalTest_Form(m_EZPstatus);
			m_EZPstatus.m_functionalTest_Form.TopMost = false;
			m_EZPstatus.m_functionalTest_Form.Show();
			m_EZPstatus.m_functionalTest_Form.Location = new Point(this.Location.X + (this.Width - m_EZPstatus.m_functionalTest_Form.Size.Width) / 2, this.Location.Y + (this.Height - m_EZPstatus.m_functionalTest_Form.Size.Height) / 2 + 15);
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
		// FYI: this may need GUI safety lockout, but the risk here isn't quite as high as the others, since it just retrieves all the files, and doesn't fix things up.
		m_EZPstatus.CmdOneTouchLogRetrieval(1);
		}


	private void SteeringWheelRequest_pictureBox_Click(object sender, EventArgs e)
		{
		// This is reached only in simulation mode, since Load is the only place that shows this
		// picture.
		m_printerStatus.RequestSteeringWheel_sim();
		}

	private void About_iconClickable_UC_Click(object sender, EventArgs e)
		{
		this.SuspendLayout();
		if (m_EZPstatus.m_aboutSystem_Form == null || m_EZPstatus.m_aboutSystem_Form.IsDisposed)
			{
			m_EZPstatus.m_aboutSystem_Form = new AboutSystem_Form(m_EZPstatus);
			m_EZPstatus.m_aboutSystem_Form.TopMost = false;
			m_EZPstatus.m_aboutSystem_Form.Show();
			m_EZPstatus.m_aboutSystem_Form.Location = new Point(this.Location.X + this.Size.Width / 2 - m_EZPstatus.m_aboutSystem_Form.Size.Width / 2, this.Location.Y + this.Size.Height / 2 + 5 - m_EZPstatus.m_aboutSystem_Form.Size.Height / 2 + 15);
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

		this.ResumeLayout();
		}

	private void HiddenFeatureActivation_pictureBox_MouseDown(object sender, MouseEventArgs e)
		{
		// seems to make the number of clicks happen faster (needs to be faster because two are needed per second to sustain the idle timer) ; the ONE_SHOT timer does one fast period
		m_EZPstatus.GetPrinterStatus().SetEngineeringModeTriggerCount(1);
		}

	private void HiddenFeatureActivation_pictureBox_MouseUp(object sender, MouseEventArgs e)
		{
		m_EZPstatus.GetPrinterStatus().SetEngineeringModeTriggerCount(0);
		}

	private void JobStatus_iconClickable_UC_Click(object sender, EventArgs e)
		{
		this.SuspendLayout();
		if (m_EZPstatus.m_jobStatus_Form == null || m_EZPstatus.m_jobStatus_Form.IsDisposed)
			{
			m_EZPstatus.m_jobStatus_Form = new JobStatus_Form(m_EZPstatus);
			m_EZPstatus.m_jobStatus_Form.TopMost = false;
			m_EZPstatus.m_jobStatus_Form.Show();
			m_EZPstatus.m_jobStatus_Form.Location = new Point(this.Location.X + this.Size.Width / 2 - m_EZPstatus.m_jobStatus_Form.Width / 2, this.Location.Y + this.Size.Height / 2 + 5 - m_EZPstatus.m_jobStatus_Form.Size.Height / 2 + 15);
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

	private void JobRunningState_Form_GotFocus(object sender, EventArgs e)
		{
		// used to solve the problem with the ProgressBar - it is not repainting correctly
		// ===>>> adding 4 extra seconds to this timer allow the underlying problem to be be avoided
		ProgressBarWorkaround_panel.Visible = true;
		ProgressBarWorkaroundCount = 4; // 4 seconds from PeriodicUpdate_timer
		}

	#endregion Additional Form Methods

	private void GUI_networkStatusIcon60x24_UC_Click(object sender, EventArgs e)
		{
		m_EZPstatus.CmdGUILockoutToggle();
		}

	private void Quit_button_Click(object sender, EventArgs e)
		{
		Quit_button.Enabled = false; // makes it easier to check that this works if for some reason button handling is temporarily delayed.
		m_EZPstatus.SetQuitGUI(true);
		}
	} // end of Class
} // end of namespace
