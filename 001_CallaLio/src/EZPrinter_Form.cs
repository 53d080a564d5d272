/*
 * Runs the full-screen main window of a touch-screen printer GUI: a timed splash sequence, then a
 * 250 ms display timer that drives the rest of the program. The constructor sizes the window and
 * works out tick counts from the timer interval. When the splash count runs out or Start is
 * pressed, StartTheExperience_button_Click fixes the operating modes and creates the helper forms.
 * Each later tick checks the controller connection, or steps the simulation instead, and calls
 * DoScreenUpdate when status data changed. DoScreenUpdate keeps one form per printer state and
 * swaps between them; the tick then handles cover, barcode, version, log-copy and quit notices.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using System.Drawing;
using System.Net;

namespace CallaLio
{
	public partial class EZPrinter_Form : Form
    {
        protected static readonly Logger Log = Logger.GetLogger();
        protected static readonly EZPStrings Str = EZPStrings.GetStrings();

        /// <summary>
        /// Total splash length; the constructor turns it into a tick count, and the tick handler
        /// counts that down.
        /// </summary>
        private const int splashScreenDuration_sec = 14;
		/// <summary>
		/// Counted in timer ticks, not seconds: with the 250 ms interval, 20 ticks means the
		/// connection is checked every 5 seconds.
		/// </summary>
		private const int c_connectionCheckInterval = 20;

		/// <summary>
		/// Passed by ref to GetSystemDirtyData on every tick, so the value carried between ticks
		/// comes back through that call.
		/// </summary>
		private uint m_systemDirtyDataCount = 0;

        /// <summary>
        /// Shared with every child form created here, which all receive this same instance in their
        /// constructors.
        /// </summary>
        private EZPstatus m_EZPstatus = new EZPstatus();
		private PrinterStatus m_printerStatus;

		/// <summary>
		/// Created only after Start is pressed, and only if it does not exist yet.
		/// </summary>
		private LEDStatusIndicators_Form m_LED_form;
		/// <summary>
		/// Created only in simulation mode.
		/// </summary>
		private DemoSteeringWheel_Form m_drivingWheel;
		
		/// <summary>
		/// The Init and Diagnostic forms are closed and set to null when their state is left; the
		/// Idle, JobWaiting and JobRunning forms are hibernated and reused.
		/// </summary>
		private InitState_Form m_initStateForm;
		private DiagnosticState_Form m_diagStateForm;
		private IdleState_Form m_idleStateForm;
		private JobRunningState_Form m_jobRunningForm;
		private JobWaitingState_Form m_jobWaitingForm;
		/// <summary>
		/// Each notice field is null while its dialog is not shown; the tick code checks for null
		/// so it never opens a second copy.
		/// </summary>
		private UserNotice_Form m_closeCoverForm;
		private UserNotice_Form m_SWMismatchForm;
		private UserNotice_Form m_oneTouchLogRetrieval_Form;

		/// <summary>
		/// Counts down while above zero, and the tick skips all printer work during that time; 0
		/// means the splash is over and normal updates run.
		/// </summary>
		private int m_splashScreenCounter_tix = 0;
		private TankDevices m_tankDevices;

		/// <summary>
		/// Constructor: only sets up sizes and counters. The printer status object and the modes
		/// are fetched or applied later, in Load and on Start.
		/// </summary>
		public EZPrinter_Form()
		{
			InitializeComponent();

			// The window and both intro panels take the full primary screen size and sit at the
			// panel origin.
			this.Size = m_EZPstatus.GetPrimaryScreenSize();
			EZPrinterIntro1_panel.Size = EZPrinterIntro2_panel.Size = m_EZPstatus.GetPrimaryScreenSize();
			EZPrinterIntro1_panel.Location = EZPrinterIntro2_panel.Location = new Point(0, 0);

			EZPrinterIntro1_panel.Visible = true;
			EZPrinterIntro2_panel.Visible = false;
            // With the 250 ms interval from the designer: 14 * 1000 / 250 = 56 ticks of splash.
            m_splashScreenCounter_tix = (splashScreenDuration_sec * 1000) / DisplayUpdate_timer.Interval;

			m_tankDevices = m_EZPstatus.GetTankDevices();

            // Stored as a tick count: 15 * 60 * 1000 / 250 = 3600 ticks. The tick handler shows
            // the barcode nag only after m_NeedBarcodeCount passes this value.
            m_EZPstatus.m_MaxNeedBarcodeCount = (15 * 60 * 1000) / DisplayUpdate_timer.Interval;//start to ask for barcode after this long of printing using latest material added, stop when barcode scanned
		}

		/// <summary>
		/// Closes the status object first and then stops the timer.
		/// </summary>
		private void EZPrinter_Form_Closing(object sender, CancelEventArgs e)
		{
            m_EZPstatus.Close();
            DisplayUpdate_timer.Enabled = false;
		}


        /// <summary>
        /// The mode check boxes are hidden in the designer and made visible here. The printer
        /// status object is fetched here, so the tick handler and DoScreenUpdate rely on Load
        /// having run.
        /// </summary>
        private void EZPrinter_Form_Load(object sender, EventArgs e)
        {
			SuspendLayout();
			ConnectionStatus_label.Text = "";
			QuickStart_checkBox.Visible = true;
			SimulationMode_checkBox.Visible = true;

			m_printerStatus = m_EZPstatus.GetPrinterStatus();
            // The GUI version string is shown on the second intro panel.
            VersionNumber_label.Text = "Version "+m_EZPstatus.GetMachineSpecs().GetGUIVersionNumberStr();
            m_EZPstatus.GetMachineSpecs().SetGUIBuildDate(m_EZPstatus.GetGUIBuildDate());
            ResumeLayout();
        }

		/// <summary>
		/// Called on every update tick. It opens the close-cover notice when the status reports the
		/// cover must be closed, and closes it when the flag clears. The field null check keeps a
		/// single instance.
		/// </summary>
		private void WaitForCoverClose()
		{
			bool coverOpen = m_EZPstatus.GetSystemCloseCoverToContinue();

			if ((coverOpen == true) && (m_closeCoverForm == null))
			{
				m_closeCoverForm = new UserNotice_Form(m_EZPstatus, UserNotice_Form.NoticeKind_t.CloseCover, null, 0);
				m_closeCoverForm.DoneIconVisible = false;
				m_closeCoverForm.Show();
				// Location is set after Show so the notice's real size is known. It is centred on
				// this form: a form at (0,0) of 800x480 with a 300x200 notice gives (250,140).
				m_closeCoverForm.Location = new Point(this.Location.X + this.Size.Width / 2 - m_closeCoverForm.Size.Width/2,
													   this.Location.Y + this.Size.Height / 2 - m_closeCoverForm.Size.Height/2);
			}
			else if ((coverOpen == false) && (m_closeCoverForm != null))
			{
				// Close, Dispose, then null, so a later open-cover report creates a fresh notice.
				m_closeCoverForm.Close();
				m_closeCoverForm.Dispose();
				m_closeCoverForm = null;
			}
		}

		/// <summary>
		/// Starts as Unknown_st, so the first DoScreenUpdate with any real state counts as a state
		/// change and creates that state's form.
		/// </summary>
		private PrinterStatus.PrinterState_t m_sysStateLast = PrinterStatus.PrinterState_t.Unknown_st;
		private bool m_connectionStatus = false;

		/// <summary>
		/// Guards the tick handler against re-entry; see its use at the end of the tick handler.
		/// </summary>
		private bool m_ScreenUpdate_timer_TickActive = false;
		private int m_screenUpdateMultipleHitCount = 0;
        /// <summary>
        /// True only while TransferPopupFormOwnership runs. A tick that arrives meanwhile returns
        /// at once.
        /// </summary>
        private bool m_inside_TransferPopupFormOwnership = false;
		/// <summary>
		/// Starts at 0, so the first live tick decrements it to -1 and checks the connection right
		/// away.
		/// </summary>
		private int m_connectionCheckCounter = 0;
		/// <summary>
		/// Called from the tick when status data changed, or on every tick in simulation mode. On a
		/// state change it first creates or reuses the new state's form, then hibernates or marks
		/// for closing the previous one, hands popup ownership to the new form, and only then
		/// closes Init or Diagnostic forms. On every call it then checks the cover and tells the
		/// current state's form to refresh.
		/// </summary>
		private void DoScreenUpdate()
		{
            bool lSimMode = m_EZPstatus.GetSimulationMode();
			PrinterStatus.PrinterState_t pstate = m_printerStatus.GetSystemState();
			bool destroyInitForm = false;
			bool destroyDiagForm = false;

			// The form swapping below runs only on a change of state. Repeated calls in the same
			// state skip straight to the per-state refresh.
			if (m_sysStateLast != pstate)
			{
				SuspendLayout();
				
                // Stays null for the calibration states and any other unlisted state, and null is
                // passed to TransferPopupFormOwnership in that case.
                Form winForm = null;

                switch (pstate)
				{
				case PrinterStatus.PrinterState_t.Init_st:
					if (m_initStateForm == null)
					{
						m_initStateForm = new InitState_Form(m_EZPstatus);
						// Show comes before Size, Owner and Location are set; the same order is
						// used for each state form below.
						m_initStateForm.Show();
                        m_initStateForm.Size = m_EZPstatus.GetPrimaryScreenSize();
                        m_initStateForm.Owner = this;
                        m_initStateForm.Focus();
						m_initStateForm.Location = this.Location;
					}
                    winForm = m_initStateForm;
					break;

				case PrinterStatus.PrinterState_t.Diagnostic_st:
					if (m_diagStateForm == null)
					{
						m_diagStateForm = new DiagnosticState_Form(m_EZPstatus);
						m_diagStateForm.Show();
                        m_diagStateForm.Size = m_EZPstatus.GetPrimaryScreenSize();
                        m_diagStateForm.Owner = this;
                        m_diagStateForm.Focus();
						m_diagStateForm.Location = this.Location;
					}
                    winForm = m_diagStateForm;
					break;

				// Idle and Standby share one form, so moving between them does not create or
				// hibernate anything.
				case PrinterStatus.PrinterState_t.Idle_st:
				case PrinterStatus.PrinterState_t.Standby_st:
					if (m_idleStateForm == null)
					{
						m_idleStateForm = new IdleState_Form(m_EZPstatus);
						m_idleStateForm.Show();
                        m_idleStateForm.Size = m_EZPstatus.GetPrimaryScreenSize();
                        m_idleStateForm.Owner = this;
                        m_idleStateForm.Focus();
						m_idleStateForm.Location = this.Location;
					}
                    winForm = m_idleStateForm;
					break;

				case PrinterStatus.PrinterState_t.JobWaiting_st:
					if (m_jobWaitingForm == null)
					{
						m_jobWaitingForm = new JobWaitingState_Form(m_EZPstatus);
						m_jobWaitingForm.Show();
                        m_jobWaitingForm.Size = m_EZPstatus.GetPrimaryScreenSize();
                        m_jobWaitingForm.Owner = this;
                        m_jobWaitingForm.Focus();
						m_jobWaitingForm.Location = this.Location;
					}
                    winForm = m_jobWaitingForm;
					break;

				// Running and Paused share one form, like Idle and Standby.
				case PrinterStatus.PrinterState_t.JobRunning_st:
				case PrinterStatus.PrinterState_t.JobPaused_st:
					if (m_jobRunningForm == null)
					{
						m_jobRunningForm = new JobRunningState_Form(m_EZPstatus);
						m_jobRunningForm.Show();
                        m_jobRunningForm.Size = m_EZPstatus.GetPrimaryScreenSize();
                        m_jobRunningForm.Owner = this;
                        m_jobRunningForm.Focus();
						m_jobRunningForm.Location = this.Location;
					}
                    winForm = m_jobRunningForm;
					break;

				case PrinterStatus.PrinterState_t.CalRunning_st:
					break;
					
				case PrinterStatus.PrinterState_t.CalPaused_st:
					break;
				}


				// The second switch looks at the previous state. A form whose state group was left
				// is either marked for closing (Init, Diagnostic) or hibernated so it can be
				// reused later.
				switch (m_sysStateLast)
				{
				case PrinterStatus.PrinterState_t.Init_st:
					if (pstate != PrinterStatus.PrinterState_t.Init_st)
						destroyInitForm = true;
					break;

				case PrinterStatus.PrinterState_t.Diagnostic_st:
					if (pstate != PrinterStatus.PrinterState_t.Diagnostic_st)
						destroyDiagForm = true;
					break;

				case PrinterStatus.PrinterState_t.Idle_st:
				case PrinterStatus.PrinterState_t.Standby_st:
					if ((pstate != PrinterStatus.PrinterState_t.Idle_st) && (pstate != PrinterStatus.PrinterState_t.Standby_st))
					{
						// The idle form is not null here, because it was created when that state
						// was entered.
						m_idleStateForm.HibernateForm();
					}
					break;

				case PrinterStatus.PrinterState_t.JobWaiting_st:
					if (pstate != PrinterStatus.PrinterState_t.JobWaiting_st)
					{
						m_jobWaitingForm.HibernateForm();
					}
					break;

				case PrinterStatus.PrinterState_t.JobRunning_st:
				case PrinterStatus.PrinterState_t.JobPaused_st:
					if ((pstate != PrinterStatus.PrinterState_t.JobRunning_st) && (pstate != PrinterStatus.PrinterState_t.JobPaused_st))
					{
						m_jobRunningForm.HibernateForm();
					}
					break;

				case PrinterStatus.PrinterState_t.CalRunning_st:
					break;

				case PrinterStatus.PrinterState_t.CalPaused_st:
					break;
				}

                // See if 'owner' has changed
                m_inside_TransferPopupFormOwnership = true;
                // Runs before the old Init or Diagnostic form is closed, so its popups can move to
                // the new owner before the old form goes away.
                m_EZPstatus.TransferPopupFormOwnership(winForm);
                m_inside_TransferPopupFormOwnership = false;

				if (destroyInitForm == true)
				{
					// Closed and nulled, so entering the state again builds a new form.
					m_initStateForm.CloseOutForm();
					m_initStateForm = null;
				}

				if (destroyDiagForm == true)
				{
					m_diagStateForm.CloseOutForm();
					m_diagStateForm = null;
				}

				// Update state 
				m_sysStateLast = pstate;

				ResumeLayout();
			}


			// Runs on every call, whether or not the state changed.
			WaitForCoverClose();

			switch (pstate)
			{
			// States with no form return here after the cover check, so nothing else is refreshed.
			default:
				return;
			case PrinterStatus.PrinterState_t.Init_st:
				m_initStateForm.InitStateUpdate();
				break;

			case PrinterStatus.PrinterState_t.Idle_st:
			case PrinterStatus.PrinterState_t.Standby_st:
				m_idleStateForm.IdleStateUpdate(pstate);
				break;

			case PrinterStatus.PrinterState_t.JobWaiting_st:
				m_jobWaitingForm.JobWaitingStateUpdate();
				break;

			case PrinterStatus.PrinterState_t.JobPaused_st:
				// In the paused state the job model is forced to update before the running form
				// redraws.
				m_EZPstatus.GetJobModel().ForceUpdate();
				m_jobRunningForm.UpdateJobRunningState(pstate);
				break;

			case PrinterStatus.PrinterState_t.JobRunning_st:
				m_jobRunningForm.UpdateJobRunningState(pstate);
				break;

			case PrinterStatus.PrinterState_t.CalRunning_st:
				m_printerStatus.LogErrorMessage("CalRunning state not yet supported.");
				break;

			case PrinterStatus.PrinterState_t.CalPaused_st:
				m_printerStatus.LogErrorMessage("CalPaused state not yet supported.");
				break;

			case PrinterStatus.PrinterState_t.Diagnostic_st:
				m_diagStateForm.DiagStateUpdate();
				break;
			}
		}


		/// <summary>
		/// Arranges this form, the LED form and the steering wheel form for one of three
		/// primary-screen layouts. Screens narrower than 500 and shorter than 300 stack all of them
		/// at the origin. Screens up to 800 wide put the LED form at the top, with this form below
		/// it and the wheel to its right. Wider screens place them around the screen's horizontal
		/// centre with 40-pixel margins.
		/// </summary>
		private void SetForAlternateDisplay()
		{
			int winWidth, winHeight;
            Rectangle screenRect;
			screenRect = Screen.PrimaryScreen.Bounds; // the real resolution
			winWidth = Screen.PrimaryScreen.Bounds.Width;
			winHeight = Screen.PrimaryScreen.Bounds.Height;

			if ((winWidth < 500) && (winHeight < 300)) // Skinny display (Volume Testing)
			{
				this.Location = new Point(0, 0);

				if (m_LED_form != null)
					m_LED_form.Location = new Point(0, 0);

                if (m_drivingWheel != null)
                    m_drivingWheel.Location = new Point(0, 0);
			}
			else if (winWidth <= 800) // Emulation PC
			{
				if (m_LED_form != null)
					m_LED_form.Location = new Point(0, 0);

				// This branch and the one after it read the LED form's size to offset the other
				// windows, so the LED form must already exist.
				this.Location = new Point(0, m_LED_form.Size.Height + 1);

				if (m_drivingWheel != null)
					m_drivingWheel.Location = new Point(m_LED_form.Size.Width + 1, 0);
			}
			else // COS or PC
			{
				if (m_LED_form != null)
					m_LED_form.Location = new Point((winWidth / 2) - this.Size.Width - 20, 40);

				this.Location = new Point((winWidth / 2) - this.Size.Width - 20 + 5, 40 + m_LED_form.Size.Height + 40);

				if (m_drivingWheel != null)
					m_drivingWheel.Location = new Point((winWidth / 2) + 20, 40);
			}
		}



		/// <summary>
		/// Wired to the Start button and also called directly from the tick, with null arguments,
		/// when the splash count reaches 0. Setting the counter to 0 ends the splash, so the next
		/// tick runs the printer update branch.
		/// </summary>
		private void StartTheExperience_button_Click(object sender, EventArgs e)
		{
			m_splashScreenCounter_tix = 0;
			ConnectionStatus_label.Text = "Connecting...";
			EZPrinterIntro1_panel.Visible = false;
			UserEntryIntro2_panel.Visible = false;

			SuspendLayout();

			StartTheExperience_button.Visible = false;

            // The current location is saved in the status object before any child forms are
            // placed.
            m_EZPstatus.SetPrimaryScreenLocation(this.Location);

			// Disabling the mode check boxes fixes the simulation, service and quick-start choices
			// for the rest of the run.
			QuickStart_checkBox.Enabled = false;
			SimulationMode_checkBox.Enabled = false;
			EngineeringMode_checkBox.Enabled = false;

			// The check box values are read once here. Later code asks the status objects for the
			// modes, not the check boxes.
			m_EZPstatus.SetSimulationMode(SimulationMode_checkBox.Checked);
			m_printerStatus.SetEngineeringMode(EngineeringMode_checkBox.Checked);

			// The printhead info and maintenance forms are created once, kept hidden and
			// hibernated, and owned by this form. They are rebuilt only if missing or disposed.
			if ((m_EZPstatus.m_printheadInfo_Form == null) || m_EZPstatus.m_printheadInfo_Form.IsDisposed)
			{
				m_EZPstatus.m_printheadInfo_Form = new PrintheadInfo_Form(m_EZPstatus, JetKind_t.JetBld, false);
				m_EZPstatus.m_printheadInfo_Form.TopMost = false;
				m_EZPstatus.m_printheadInfo_Form.Hide();
				m_EZPstatus.m_printheadInfo_Form.OwnedBySystemStateForm = true;
                m_EZPstatus.m_printheadInfo_Form.Owner = this;
				m_EZPstatus.m_printheadInfo_Form.SetHibernate(true, JetKind_t.JetBld, true);
			}

			if ((m_EZPstatus.m_printheadMaint_Form == null) || m_EZPstatus.m_printheadMaint_Form.IsDisposed)
			{
				m_EZPstatus.m_printheadMaint_Form = new PrintheadMaintenance_Form(m_EZPstatus, JetKind_t.JetNone);
				m_EZPstatus.m_printheadMaint_Form.TopMost = false;
				m_EZPstatus.m_printheadMaint_Form.Hide();
				m_EZPstatus.m_printheadMaint_Form.OwnedBySystemStateForm = true;
                m_EZPstatus.m_printheadMaint_Form.Owner = this;
				m_EZPstatus.m_printheadMaint_Form.SetHibernate(true, JetKind_t.JetBld);
			}

			// In simulation mode the LED and steering wheel forms are created and the simulated
			// printer is seeded before SimulationInit_sim.
			if (m_EZPstatus.GetSimulationMode() == true)
			{
				if (m_LED_form == null)
				{
					m_LED_form = new LEDStatusIndicators_Form(m_EZPstatus);
					m_LED_form.Show();
					m_LED_form.Owner = this;
				}

				if (m_drivingWheel == null)
				{
					m_drivingWheel = new DemoSteeringWheel_Form(m_EZPstatus);
					m_drivingWheel.Show();
				}

				SetForAlternateDisplay();


				// Quick Start puts the simulation straight into Idle with a ready job, a clean
				// plate and the table at TOF. Otherwise it starts from Init.
				if (QuickStart_checkBox.Checked == true)
				{
					m_EZPstatus.ChangeJobState_sim(JobModel.JobModelState_t.JobReady);
					m_EZPstatus.GetJobModel().SetJobName_sim(@"C:\CustomerJob\DemoJob");
					m_EZPstatus.GetPlateDevice().SetPlateState_sim(PlateDevice.PlateState_t.PlateClean);
					m_EZPstatus.GetPlateDevice().SetPlateUserInsert_sim(PlateDevice.PlateState_t.PlateUnknown);
					m_EZPstatus.GetTableDevice().SetTableState(TableDevice.TableState_t.TableAtTOF);

					m_EZPstatus.ChangeSystemStates_sim(PrinterStatus.PrinterState_t.Idle_st);
				}
				else
				{
					m_EZPstatus.ChangeSystemStates_sim(PrinterStatus.PrinterState_t.Init_st);
				}

				m_EZPstatus.SimulationInit_sim();
			}
			else if (m_LED_form == null)
			{
				// The LED panel shows the controller's LEDStatus.
				m_LED_form = new LEDStatusIndicators_Form(m_EZPstatus);
				m_LED_form.Show();
				m_LED_form.Owner = this;
				// Without simulation only the LED form is created, and only on the first Start.
				SetForAlternateDisplay();
			}

			this.BringToFront();
			ResumeLayout();

			// LED power-up runs after layout resumes, and only when the LED form exists.
			if (m_LED_form != null)
				m_LED_form.DoPowerUpLEDs(QuickStart_checkBox.Checked, m_EZPstatus.GetDictateMode());

		}


        /// <summary>
        /// Called by any tap or check-box change during the splash. It shows the second intro panel
        /// with the entry controls and Start button, and sets the counter very high so the
        /// automatic start does not happen. At 250 ms per tick, 9999999 ticks is about 29 days, so
        /// pressing Start, which sets the counter to 0, is what ends the splash. After the splash
        /// (counter 0) it does nothing.
        /// </summary>
        private void SwitchToManualStart()
		{
			if (m_splashScreenCounter_tix > 0)
			{
				m_splashScreenCounter_tix = 9999999;
				EZPrinterIntro1_panel.Visible = false;
				EZPrinterIntro2_panel.Visible = true;
				UserEntryIntro2_panel.Visible = true;
				StartTheExperience_button.Visible = true;
			}
		}


		private void SimulationMode_checkBox_CheckStateChanged(object sender, EventArgs e)
		{
            SwitchToManualStart();
		}


		private void QuickStart_checkBox_CheckStateChanged(object sender, EventArgs e)
		{
            SwitchToManualStart();
		}

		private void Intro1_pictureBox_Click(object sender, EventArgs e)
		{
			SwitchToManualStart();
		}

		private void UserEntryIntro2_panel_Click(object sender, EventArgs e)
		{
			SwitchToManualStart();
		}

		private void Intro2_pictureBox_Click(object sender, EventArgs e)
		{
			SwitchToManualStart();
		}

		/// <summary>
		/// Timer handler (250 ms). While the splash counter is above 0 it only runs the splash
		/// sequence; after that it runs one update pass per tick.
		/// </summary>
		private void DisplayUpdate_timer_Tick(object sender, EventArgs e)
		{
            // A tick fired while ownership transfer is in progress is dropped rather than run
            // nested.
            if (m_inside_TransferPopupFormOwnership) return;

			if (m_splashScreenCounter_tix > 0)
			{
				m_splashScreenCounter_tix--;

				// Splash sequence counting down from 56 ticks: at 40 ticks left (4 s in) the
				// second intro panel appears; at 32 (6 s) the entry controls appear if simulation
				// is checked; at 24 (8 s) the second panel is shown again; at 0 (14 s) Start is
				// pressed automatically.
				if (m_splashScreenCounter_tix == ((10 * 1000) / DisplayUpdate_timer.Interval))
				{
					EZPrinterIntro1_panel.Visible = false;
					EZPrinterIntro2_panel.Visible = true;
					UserEntryIntro2_panel.Visible = false;
				}
                else if (m_splashScreenCounter_tix == ((8 * 1000) / DisplayUpdate_timer.Interval))
				{
					// These thresholds are exact equality checks, so after SwitchToManualStart
					// raises the counter they are not reached again for a very long time.
					UserEntryIntro2_panel.Visible = SimulationMode_checkBox.Checked;
				}
                else if (m_splashScreenCounter_tix == ((6 * 1000) / DisplayUpdate_timer.Interval))
				{
					EZPrinterIntro1_panel.Visible = false;
					EZPrinterIntro2_panel.Visible = true;
				}

				if (m_splashScreenCounter_tix == 0)
				{
					UserEntryIntro2_panel.Visible = false;
					StartTheExperience_button_Click(null, null);
				}
			}


            // To keep missed timer entries from causing overlap (and re-entrant code bugs)
            else if (m_ScreenUpdate_timer_TickActive == false)
            {
                // Set for the whole update pass and cleared at the end. A tick that arrives while
                // it is set only bumps m_screenUpdateMultipleHitCount.
                m_ScreenUpdate_timer_TickActive = true;

                // Live mode: the connection is checked every c_connectionCheckInterval ticks, and
                // remote data is processed on every tick.
                if (m_EZPstatus.GetSimulationMode() == false)
				{
					m_connectionCheckCounter--;
					if (m_connectionCheckCounter <= 0)
					{
						m_connectionCheckCounter = c_connectionCheckInterval;

						RemoteIO mRemoteIO = m_EZPstatus.GetRemoteIO();
						bool isConnected = mRemoteIO.Connected;

						// The label and the intro panel change only when the connection state
						// flips. Since m_connectionStatus starts false, the first successful check
						// shows "Connected." and hides the panel.
						if (m_connectionStatus != isConnected)
						{
							m_connectionStatus = isConnected;
							ConnectionStatus_label.Text = isConnected ? "Connected." : "Reconnecting...";
							EZPrinterIntro2_panel.Visible = !isConnected;
						}

						if (isConnected)
						{
							m_printerStatus.SetSSIctrlCommState(PrinterStatus.CommState_t.Connected);
						}
						else
						{
							// When disconnected, it marks Connecting, calls Start on the remote
							// IO, then records Connected or ConnectFailed from the Connected flag
							// read right after.
							m_printerStatus.SetSSIctrlCommState(PrinterStatus.CommState_t.Connecting);
							mRemoteIO.Start();
							isConnected = mRemoteIO.Connected;
							m_printerStatus.SetSSIctrlCommState(isConnected ? PrinterStatus.CommState_t.Connected : PrinterStatus.CommState_t.ConnectFailed);
						}

						IPHostEntry ipHostInfo;
						string winCEHostIPstr = "?";

						ipHostInfo = Dns.GetHostEntry(Dns.GetHostName());
						foreach (IPAddress ipAddress in ipHostInfo.AddressList)
						{
							if (ipAddress.AddressFamily == System.Net.Sockets.AddressFamily.InterNetwork)
							{
								winCEHostIPstr = ipAddress.ToString();
							}
						}

						m_printerStatus.SetNetworkState(winCEHostIPstr.Contains("127.0.0.1") ? PrinterStatus.CommState_t.Emulation : PrinterStatus.CommState_t.Connected);
					}

					m_EZPstatus.ProcessRemoteData();
				}
				else
				{
					// Simulation mode replaces the remote link with local updates: thermal,
					// calibration, table motion and jet actions, the last driven by the timer
					// interval in milliseconds.
					ThermalDevices mThermalDevices = m_EZPstatus.GetThermalDevices();
					mThermalDevices.ThermalSimUpdate_sim();
					m_EZPstatus.SimulateMDScalibration();
			
					m_EZPstatus.SimulateTableMotionIncrement();

					m_EZPstatus.GetJetDevices().SimulateJetActionUpdate_sim(DisplayUpdate_timer.Interval);
					
					ConnectionStatus_label.Text = "Simulation Mode";
				}

                // Handle dynamic change of the 'Engineering mode' button 
                {
                    // A trigger count above 0 is raised by one each tick. Once it passes 3000 /
                    // 250 = 12 (starting from 1, after 12 ticks, about 3 s), engineering mode
                    // toggles, the count resets to 0 and the system data is marked dirty so the
                    // screen redraws.
                    int engModeTriggerCount = m_printerStatus.GetEngineeringModeTriggerCount();
                    if (engModeTriggerCount > 0)
                    {
                        m_printerStatus.SetEngineeringModeTriggerCount(++engModeTriggerCount);

                        if (engModeTriggerCount > (3 * 1000) / DisplayUpdate_timer.Interval)
                        {
                            m_printerStatus.SetEngineeringMode(!m_printerStatus.GetEngineeringMode());
                            m_printerStatus.SetEngineeringModeTriggerCount(0);
                            m_printerStatus.IncSystemDirtyData();
                        }
                    }
                }

                // Check the shared memory/local memory cataloging "Dirty Data" count, then update.
                // Changes in the PrinterState will also fire a screen redraw.
                if (m_printerStatus.GetSystemDirtyData(ref m_systemDirtyDataCount) || m_EZPstatus.GetSimulationMode())
				{
					// In simulation mode this runs on every tick; in live mode only when the dirty
					// data count says something changed.
					DoScreenUpdate();		// See which window to display / update
				}


                // While either tank nags for a barcode, the count rises once per tick. The nag
                // form opens only after 3600 ticks (15 minutes) and only when neither the nag form
                // nor the barcode entry form is already open.
                if ((m_EZPstatus.GetTankDevices().BuildTank.m_materialAdded.NagForMaterialBarcode == true) ||
                     (m_EZPstatus.GetTankDevices().SupportTank.m_materialAdded.NagForMaterialBarcode == true))
                {
                    m_EZPstatus.m_NeedBarcodeCount++;
                    //display nag screen
                    if ((m_EZPstatus.m_NeedBarcodeCount > (m_EZPstatus.m_MaxNeedBarcodeCount)) && //Start after this time
                        (m_EZPstatus.m_NeedBarcode_Form == null) && (m_EZPstatus.m_BarcodeEntry_Form == null))//don't double up on nag screens and barcode input screen
                    {
                        m_EZPstatus.m_NeedBarcode_Form = new BarcodeNeeded_Form(m_EZPstatus);
                        m_EZPstatus.m_NeedBarcode_Form.OwnedBySystemStateForm = true;
                        // A failure while assigning the owner is ignored, so the nag form is still
                        // shown.
                        try
                        {
                            m_EZPstatus.m_NeedBarcode_Form.Owner = m_EZPstatus.GetActiveSystemModeForm();
                        }
                        catch
                        {
                        }
                        m_EZPstatus.m_NeedBarcode_Form.Show();
                    }
                }


				// Handle cases where tablet FW version doesn't match MC FW version
                string MC_FW_Version = m_EZPstatus.GetMachineSpecs().GetControlVersionNumberStr();
				string tablet_FW_Version = m_EZPstatus.GetMachineSpecs().GetGUIVersionNumberStr();


				if ((MC_FW_Version != tablet_FW_Version) && (MC_FW_Version != "00.00.00.00"))
				{
					int tablet_min_MC_FW_minorVersion = m_EZPstatus.GetMachineSpecs().GetSubCommandSetVersionNumber();
                    Version mc_version = m_EZPstatus.GetMachineSpecs().GetControlVersionNumber();
					if (mc_version.Revision != tablet_min_MC_FW_minorVersion)
					{
						if (m_SWMismatchForm == null)
						{
							m_SWMismatchForm = new UserNotice_Form(m_EZPstatus, UserNotice_Form.NoticeKind_t.VersionMismatch, null, 0);
							m_SWMismatchForm.Show();
							m_SWMismatchForm.Location = new Point(this.Location.X + this.Size.Width / 2 - m_SWMismatchForm.Size.Width / 2,
																   this.Location.Y + this.Size.Height / 2 - m_SWMismatchForm.Size.Height / 2);
						}
						else if (m_SWMismatchForm.GetDoneIconPressed())
							m_SWMismatchForm = null;
					}

				}  // Version mismatch dialog ends here
				
				
				// Handle LOG press situation; these are asynchronous (can be pressed when we are running a job from a test page.)
				// Handle the dialogs accordingly.
				{
					// Log copy notice: in CopyAllIdle a disposed notice is dropped so the next
					// copy gets a new one. In any other state a notice without a Done icon is
					// opened if none exists, then its text follows the copy state until Done is
					// pressed. Success and the failure states show the Done icon.
					PrinterStatus.OneTouchLogRetrieval_t otlrState = m_printerStatus.GetOneTouchLogRetrievalState();

					if (otlrState == PrinterStatus.OneTouchLogRetrieval_t.CopyAllIdle)
					{
						if ((m_oneTouchLogRetrieval_Form != null) && (m_oneTouchLogRetrieval_Form.IsDisposed == true))
							m_oneTouchLogRetrieval_Form = null;
					}
					else
					{
						PrinterStatus.OneTouchLogRetrieval_t currentState = m_printerStatus.GetOneTouchLogRetrievalState();

						if (m_oneTouchLogRetrieval_Form == null)
						{
							m_oneTouchLogRetrieval_Form = new UserNotice_Form(m_EZPstatus, UserNotice_Form.NoticeKind_t.CopyAllLogFiles, null, 0);
							m_oneTouchLogRetrieval_Form.DoneIconVisible = false;
							m_oneTouchLogRetrieval_Form.Show();
							m_oneTouchLogRetrieval_Form.Focus();
						}

						if ((m_oneTouchLogRetrieval_Form != null) && (m_oneTouchLogRetrieval_Form.GetDoneIconPressed() == false))
						{
							switch (currentState)
							{
							default:
							case PrinterStatus.OneTouchLogRetrieval_t.CopyAllIdle:
								break;
							
							case PrinterStatus.OneTouchLogRetrieval_t.CopyAllInProgress:
								m_oneTouchLogRetrieval_Form.ChangeNotice(UserNotice_Form.NoticeKind_t.CopyAllLogFiles, null, 0);
								break;
							
							case PrinterStatus.OneTouchLogRetrieval_t.CopyAllSuccess:
								m_oneTouchLogRetrieval_Form.ChangeNotice(UserNotice_Form.NoticeKind_t.CopyAllLogFilesSuccess, null, 300);
								m_oneTouchLogRetrieval_Form.DoneIconVisible = true;
								break;
							
							case PrinterStatus.OneTouchLogRetrieval_t.CopyAllFailed:
								m_oneTouchLogRetrieval_Form.ChangeNotice(UserNotice_Form.NoticeKind_t.CopyAllLogFilesFailed, "No storage card inserted in USB drive, or unable to copy files.", 0);
								m_oneTouchLogRetrieval_Form.DoneIconVisible = true;
								break;
							
							case PrinterStatus.OneTouchLogRetrieval_t.CopyAllFailedNoCard:
								m_oneTouchLogRetrieval_Form.ChangeNotice(UserNotice_Form.NoticeKind_t.CopyAllLogFilesFailed, "No storage card inserted", 0);
								m_oneTouchLogRetrieval_Form.DoneIconVisible = true;
								break;
							
							case PrinterStatus.OneTouchLogRetrieval_t.CopyAllFailedNoSpace:
								m_oneTouchLogRetrieval_Form.ChangeNotice(UserNotice_Form.NoticeKind_t.CopyAllLogFilesFailed, "No enough storage card memory available to complete operation.", 0);
								m_oneTouchLogRetrieval_Form.DoneIconVisible = true;
								break;
							}
						}
					}

                    // Quit: the timer is disabled first so no further tick starts. Then the status
                    // object and every existing child form are closed, and this form is disposed.
                    if (m_EZPstatus.GetQuitGUI() == true)
                    {
                        DisplayUpdate_timer.Enabled = false;  // Disable updates/display refreshes
						m_EZPstatus.Close();
                        if (m_drivingWheel != null)
                            m_drivingWheel.CloseOutForm();

                        if (m_initStateForm != null)
                            m_initStateForm.CloseOutForm();

                        if (m_diagStateForm != null)
                            m_diagStateForm.CloseOutForm();

                        if (m_idleStateForm != null)
                            m_idleStateForm.CloseOutForm();

                        if (m_jobRunningForm != null)
                            m_jobRunningForm.CloseOutForm();

                        if (m_jobWaitingForm != null)
                            m_jobWaitingForm.CloseOutForm();

                        if (m_LED_form != null)
                            m_LED_form.CloseOutForm();

                        this.Dispose();
                    }


                }

                // Cleared only after a full pass, so the next tick can run another update.
                m_ScreenUpdate_timer_TickActive = false;
            }
            else
            {
                m_screenUpdateMultipleHitCount++;
            }

        }


	}
}
