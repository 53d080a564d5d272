/*
 * Runs the startup and top-level display of a printer touch-screen front end, driven by one
 * WinForms timer that ticks every 250 ms. Each tick first plays a timed splash sequence, which the
 * operator can interrupt to pick simulation, quick-start or service mode before pressing Start.
 * After Start, each tick either steps the simulated devices or checks the remote link and
 * processes remote data. It then switches to the full-screen form that matches the printer's
 * system state and raises notices for cover, barcode, version mismatch and log copying. State
 * reached through m_EZPstatus is shared with every child form, and a quit request tears all of
 * them down.
 */
using System;
using System.Threading;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.Net;
using System.Net.Sockets;

namespace CallaLio
{
    /// <summary>
    /// Main window; it owns the per-state forms it creates and reuses them across state changes
    /// until quit.
    /// </summary>
    public class EZPrinter_Form : System.Windows.Forms.Form
    {
        protected static readonly Logger Log = Logger.GetLogger();
        protected static readonly EZPStrings Str = EZPStrings.GetStrings();

        /// <summary>
        /// Splash length in seconds; the constructor turns it into a tick count using the timer
        /// interval.
        /// </summary>
        const int splashScreenDuration_sec = 14;
        /// <summary>
        /// Ticks between remote-connection checks (20 × 250 ms = 5 s); SetForAlternateDisplay also
        /// uses this value as a 20-pixel gap.
        /// </summary>
        const int c_connectionCheckInterval = 20;

        /// <summary>
        /// Shared status object handed to every child form; each device, mode and popup query goes
        /// through it.
        /// </summary>
        private EZPstatus m_EZPstatus = new EZPstatus();

        /// <summary>
        /// Passed by ref to GetSystemDirtyData, which can compare and update it to tell whether
        /// status changed since the last screen update.
        /// </summary>
        private uint                        m_systemDirtyDataCount;
        private PrinterStatus               m_printerStatus;

        private LEDStatusIndicators_Form    m_LED_form;
        private DemoSteeringWheel_Form      m_drivingWheel;

        private InitState_Form              m_initStateForm;
        private DiagnosticState_Form        m_diagStateForm;
        private IdleState_Form              m_idleStateForm;
        private JobRunningState_Form        m_jobRunningForm;
        private JobWaitingState_Form        m_jobWaitingForm;

        private UserNotice_Form             m_closeCoverForm;
        private UserNotice_Form             m_SWMismatchForm;
        private UserNotice_Form             m_oneTouchLogRetrieval_Form;

        /// <summary>
        /// Splash ticks left; while above zero the timer only runs the splash sequence, and zero
        /// means the app has started.
        /// </summary>
        private int                         m_splashScreenCounter_tix;
        private TankDevices                 m_tankDevices;

        /// <summary>
        /// System state seen on the last DoScreenUpdate; it starts at the enum's default value, so
        /// the first update counts as a change unless the state equals that default.
        /// </summary>
        private PrinterStatus.PrinterState_t m_sysStateLast;
        /// <summary>
        /// Starts at 12 rather than the full interval, so the first connection check runs 12 ticks
        /// (3 s) after start and then every 20 ticks.
        /// </summary>
        private int m_connectionCheckCounter = 12;
        /// <summary>
        /// Last connection state shown in the label; the label text changes only when this flips.
        /// </summary>
        private bool m_connectionStatus = false;
        /// <summary>
        /// Set for the length of one update pass, so a tick that arrives during a pass is counted
        /// instead of run.
        /// </summary>
        private bool m_ScreenUpdate_timer_TickActive = false;
        /// <summary>
        /// Counts ticks skipped because an update pass was still running.
        /// </summary>
        private int m_screenUpdateMultipleHitCount = 0;
        /// <summary>
        /// Set while popup ownership is being moved, so that a nested tick returns at once.
        /// </summary>
        private bool m_inside_TransferPopupFormOwnership = false;

        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.Button StartTheExperience_button;
        private System.Windows.Forms.Timer DisplayUpdate_timer;
        private System.Windows.Forms.Label EZPrinterDemo_label;
        private System.Windows.Forms.CheckBox SimulationMode_checkBox;
        private System.Windows.Forms.CheckBox QuickStart_checkBox;
        private System.Windows.Forms.CheckBox EngineeringMode_checkBox;
        private System.Windows.Forms.Panel EZPrinterIntro1_panel;
        private System.Windows.Forms.PictureBox Intro1_pictureBox;
        private System.Windows.Forms.Panel EZPrinterIntro2_panel;
        private System.Windows.Forms.PictureBox Intro2_pictureBox;
        private System.Windows.Forms.Panel UserEntryIntro2_panel;
        private System.Windows.Forms.Label VersionNumber_label;
        private System.Windows.Forms.Label ConnectionStatus_label;

        /// <summary>
        /// Sizes the window and both splash panels to the primary screen size from m_EZPstatus, and
        /// derives tick counts from the timer interval set by InitializeComponent, which must run
        /// first.
        /// </summary>
        public EZPrinter_Form()
        {

            InitializeComponent();
 
            Size = m_EZPstatus.GetPrimaryScreenSize();
            EZPrinterIntro1_panel.Size =
            EZPrinterIntro2_panel.Size = m_EZPstatus.GetPrimaryScreenSize();

            EZPrinterIntro1_panel.Location = 
            EZPrinterIntro2_panel.Location	= new Point(0, 0);	

            EZPrinterIntro1_panel.Visible = true;
            EZPrinterIntro2_panel.Visible = false;

            // With a 250 ms interval: 14 × 1000 / 250 = 56 splash ticks.
            m_splashScreenCounter_tix =
                (splashScreenDuration_sec * 1000) / DisplayUpdate_timer.Interval;

            m_tankDevices = m_EZPstatus.GetTankDevices();

            // 15 minutes in ticks: 900000 / 250 = 3600 ticks of barcode nagging before the barcode
            // form is raised.
            m_EZPstatus.m_MaxNeedBarcodeCount = (15 * 60 * 1000)/DisplayUpdate_timer.Interval;	
        }

        /// <summary>
        /// Closes the shared status object and stops the timer, so no further ticks run against it.
        /// </summary>
        private void EZPrinter_Form_Closing(object sender, CancelEventArgs e)
        {
            m_EZPstatus.Close();

            DisplayUpdate_timer.Enabled = false;
        }
        /// <summary>
        /// Shows the two start-option checkboxes, caches the printer status used by every tick, and
        /// puts the GUI version in the version label.
        /// </summary>
        private void EZPrinter_Form_Load(object sender, EventArgs e)
        {
            this.SuspendLayout();

            ConnectionStatus_label.Text	= "";

            QuickStart_checkBox.Visible		= true;
            SimulationMode_checkBox.Visible	= true;

            m_printerStatus = m_EZPstatus.GetPrinterStatus();
            VersionNumber_label.Text		= 
                "Version " + m_EZPstatus.GetMachineSpecs().GetGUIVersionNumberStr();

            m_EZPstatus.GetMachineSpecs().SetGUIBuildDate(m_EZPstatus.GetGUIBuildDate());

            this.ResumeLayout();
        }

        /// <summary>
        /// Keeps the close-cover notice in step with the status flag: it creates one notice when
        /// the flag rises and closes and disposes it when the flag clears. The null check stops a
        /// second notice from opening on later ticks.
        /// </summary>
        private void WaitForCoverClose()
        {
            bool needCoverClosedNotice =
                m_EZPstatus.GetSystemCloseCoverToContinue();
            if (needCoverClosedNotice && m_closeCoverForm == null)
            {
                m_closeCoverForm = new UserNotice_Form(m_EZPstatus,
                    UserNotice_Form.NoticeKind_t.CloseCover);
                m_closeCoverForm.DoneIconVisible = false;
                m_closeCoverForm.Show();

                // Centres the notice over this form; for example, a 480×272 form at (0,0) and a
                // 200×100 notice give (140, 86). This runs after Show so that Size holds its final
                // value.
                m_closeCoverForm.Location = new Point(
                    Location.X + (Size.Width / 2) - (m_closeCoverForm.Size.Width / 2),
                    Location.Y + (Size.Height / 2) - (m_closeCoverForm.Size.Height / 2));

            }
            else if (!needCoverClosedNotice && m_closeCoverForm != null)
            {
                m_closeCoverForm.Close();
                m_closeCoverForm.Dispose();
                m_closeCoverForm = null;
            }
        }

        /// <summary>
        /// Switches the visible full-screen form when the system state changes, then lets the
        /// current state's form refresh itself. On a change it creates the form for the new state
        /// on first use, retires the form of the old state, and moves popups to the new form. Init
        /// and Diagnostic forms are closed and recreated later, while the Idle, JobWaiting and
        /// JobRunning forms are hibernated and reused.
        /// </summary>
        private void DoScreenUpdate()
        {
            bool simulationMode	= m_EZPstatus.GetSimulationMode();

            PrinterStatus.PrinterState_t sysState	= m_printerStatus.GetSystemState();
            // Form switching runs only on a state change; the per-state refresh below runs on
            // every call.
            if (m_sysStateLast != sysState)
            {
                bool closeInitStateForm = false;
                bool closeDiagStateForm = false;

                this.SuspendLayout();

                // Stays null for the Cal states and for any state not listed, so popups are handed
                // to no form.
                Form nextForm = null;
                switch (sysState)
                {
                    case PrinterStatus.PrinterState_t.Init_st:
                        if (m_initStateForm == null)
                        {
                            m_initStateForm = new InitState_Form(m_EZPstatus);
                            m_initStateForm.Show();
                            // Size, owner and location are set after Show, so each state form
                            // covers this window's area at the primary screen size.
                            m_initStateForm.Size = m_EZPstatus.GetPrimaryScreenSize();
                            m_initStateForm.Owner = (Form)this;
                            m_initStateForm.Focus();
                            m_initStateForm.Location = Location;
                            m_initStateForm.FormBorderStyle = FormBorderStyle.FixedDialog;
                        }
                        nextForm = m_initStateForm;
                        break;

                    case PrinterStatus.PrinterState_t.Diagnostic_st:
                        if (m_diagStateForm == null)
                        {
                            m_diagStateForm = new DiagnosticState_Form(m_EZPstatus);
                            m_diagStateForm.Show();
                            m_diagStateForm.Size = m_EZPstatus.GetPrimaryScreenSize();
                            m_diagStateForm.Owner = (Form)this;
                            m_diagStateForm.Focus();
                            m_diagStateForm.Location = Location;
                            m_diagStateForm.FormBorderStyle = FormBorderStyle.FixedDialog;
                        }
                        nextForm = m_diagStateForm;
                        break;
                    // Idle and Standby share one form, and only its title differs, so moving
                    // between them reuses the form without hibernating it.
                    case PrinterStatus.PrinterState_t.Idle_st:
                    case PrinterStatus.PrinterState_t.Standby_st:
                        if (m_idleStateForm == null)
                        {
                            m_idleStateForm = new IdleState_Form(m_EZPstatus);
                            m_idleStateForm.Show();
                            m_idleStateForm.Size = m_EZPstatus.GetPrimaryScreenSize();
                            m_idleStateForm.Owner = (Form)this;
                            m_idleStateForm.Focus();
                            m_idleStateForm.Location = Location;
                            m_idleStateForm.FormBorderStyle = FormBorderStyle.FixedDialog;
                        }
                        m_idleStateForm.Text = sysState == PrinterStatus.PrinterState_t.Standby_st ? "Standby" : "System Idle";
                        nextForm = m_idleStateForm;

                        break;
                    case PrinterStatus.PrinterState_t.JobWaiting_st:
                        if (m_jobWaitingForm == null)
                        {
                            m_jobWaitingForm = new JobWaitingState_Form(m_EZPstatus);
                            m_jobWaitingForm.Show();
                            m_jobWaitingForm.Size = m_EZPstatus.GetPrimaryScreenSize();
                            m_jobWaitingForm.Owner = (Form)this;
                            m_jobWaitingForm.Focus();
                            m_jobWaitingForm.Location = Location;
                            m_jobWaitingForm.FormBorderStyle = FormBorderStyle.FixedDialog;
                        }
                        nextForm = m_jobWaitingForm;
                        break;
                    // Running and Paused share one form, in the same way as Idle and Standby.
                    case PrinterStatus.PrinterState_t.JobRunning_st:
                    case PrinterStatus.PrinterState_t.JobPaused_st:
                        if (m_jobRunningForm == null)
                        {
                            m_jobRunningForm = new JobRunningState_Form(m_EZPstatus);
                            m_jobRunningForm.Show();
                            m_jobRunningForm.Size = m_EZPstatus.GetPrimaryScreenSize();
                            m_jobRunningForm.Owner = (Form)this;
                            m_jobRunningForm.Focus();
                            m_jobRunningForm.Location = Location;
                            m_jobRunningForm.FormBorderStyle = FormBorderStyle.FixedDialog;
                        }
                        m_jobRunningForm.Text = sysState == PrinterStatus.PrinterState_t.JobPaused_st ? "Job Paused" : "Job Running";
                        nextForm = m_jobRunningForm;

                        break;
                    case PrinterStatus.PrinterState_t.CalRunning_st:
                        break; 
                    case PrinterStatus.PrinterState_t.CalPaused_st:
                        break;
                }

                // Retires the previous state's form only when the new state uses a different form;
                // for example, Idle to Standby does nothing here.
                switch (m_sysStateLast)
                {
                    case PrinterStatus.PrinterState_t.Init_st:
                        if (sysState != PrinterStatus.PrinterState_t.Init_st)
                        {
                            closeInitStateForm = true;
                        }
                        break;
                    case PrinterStatus.PrinterState_t.Diagnostic_st:
                        if (sysState != PrinterStatus.PrinterState_t.Diagnostic_st)
                        {
                            closeDiagStateForm= true;
                        }
                        break;
                    case PrinterStatus.PrinterState_t.Idle_st:
                    case PrinterStatus.PrinterState_t.Standby_st:
                        if (sysState != PrinterStatus.PrinterState_t.Idle_st && sysState != PrinterStatus.PrinterState_t.Standby_st)
                        {
                            m_idleStateForm.HibernateForm();
                        }
                        break;
                    case PrinterStatus.PrinterState_t.JobWaiting_st:
                        if (sysState != PrinterStatus.PrinterState_t.JobWaiting_st)
                        {
                            m_jobWaitingForm.HibernateForm();
                        }
                        break;
                    case PrinterStatus.PrinterState_t.JobRunning_st:
                    case PrinterStatus.PrinterState_t.JobPaused_st:
                        if (sysState != PrinterStatus.PrinterState_t.JobRunning_st && sysState != PrinterStatus.PrinterState_t.JobPaused_st)
                        {
                            m_jobRunningForm.HibernateForm();
                        }
                        break;
                    case PrinterStatus.PrinterState_t.CalRunning_st:
                        break; 
                    case PrinterStatus.PrinterState_t.CalPaused_st:
                        break;
                }

                // The flag brackets the transfer so that a tick raised from the message loop
                // during it returns at once.
                m_inside_TransferPopupFormOwnership = true;
                m_EZPstatus.TransferPopupFormOwnership(nextForm);
                m_inside_TransferPopupFormOwnership = false;

                // The outgoing Init or Diagnostic form is closed only after popups have moved to
                // nextForm.
                if (closeInitStateForm)
                {
                    m_initStateForm.CloseOutForm();
                    m_initStateForm = null;
                }

                if (closeDiagStateForm)
                {
                    m_diagStateForm.CloseOutForm();
                    m_diagStateForm = null;
                }

                m_sysStateLast = sysState;

                this.ResumeLayout();
            }

            // Runs on every call, so the cover notice follows the status even when the state has
            // not changed.
            WaitForCoverClose();

            // Each state's form exists here because the switch above created it when the state was
            // entered.
            switch (sysState)
            {
                case PrinterStatus.PrinterState_t.Init_st:
                    m_initStateForm.InitStateUpdate();
                    break;

                case PrinterStatus.PrinterState_t.Idle_st:
                case PrinterStatus.PrinterState_t.Standby_st:
                    m_idleStateForm.IdleStateUpdate(sysState);
                    break;

                case PrinterStatus.PrinterState_t.JobWaiting_st:
                    m_jobWaitingForm.JobWaitingStateUpdate();
                    break;

                // Paused also forces a job model update before the job form refreshes.
                case PrinterStatus.PrinterState_t.JobPaused_st:
                    m_EZPstatus.GetJobModel().ForceUpdate();
                    m_jobRunningForm.UpdateJobRunningState(sysState);
                    break;

                case PrinterStatus.PrinterState_t.JobRunning_st:
                    m_jobRunningForm.UpdateJobRunningState(sysState);
                    break;

                case PrinterStatus.PrinterState_t.CalRunning_st:
                    m_printerStatus.LogErrorMessage("CalRunning state not yet supported.");
                    break;
                case PrinterStatus.PrinterState_t.CalPaused_st:
                    m_printerStatus.LogErrorMessage("CalPaused state not yet supported.");
                    break;

                case PrinterStatus.PrinterState_t.Diagnostic_st:
                    break;
            }
        }

        /// <summary>
        /// Places this form, the LED form and the steering-wheel form by primary display size. A
        /// display smaller than 500×300 stacks all of them at the origin. A width up to 800 puts
        /// the LED form top-left, this form below it and the wheel to its right. Any wider display
        /// centres them around the middle column.
        /// </summary>
        private void SetForAlternateDisplay()
        {
            int displayWidth;
            int displayHeight;
            Rectangle screenSize = Screen.PrimaryScreen.Bounds;
            displayWidth	= screenSize.Width;
            displayHeight	= Screen.PrimaryScreen.Bounds.Height;

            if (displayWidth < 500 && displayHeight < 300)
            {
                Location = new Point(0, 0);
                if (m_LED_form != null)
                {
                    m_LED_form.Location = 
                        new Point(0, 0);
                }
                if (m_drivingWheel != null)
                {
                    m_drivingWheel.Location = 
                        new Point(0, 0);
                }

            }
            else if (displayWidth <= 800)
            {
                if (m_LED_form != null)
                {
                    m_LED_form.Location = 
                        new Point(0, 0);
                }
                Location = new Point(0, 
                    m_LED_form.Size.Height + 1);

                if (m_drivingWheel != null)
                {
                    m_drivingWheel.Location =
                        new Point( m_LED_form.Size.Width + 1, 0);
                }
            }
            else
            {
                // For example, a display 1280 wide with a primary screen width of 480 puts the LED
                // form at (140, 40), this form at (145, 80 + LED height) and the wheel at (660,
                // 40).
                if (m_LED_form != null)
                {
                    m_LED_form.Location = 
                        new Point(
                        (displayWidth/2 - m_EZPstatus.GetPrimaryScreenSize().Width)-c_connectionCheckInterval,
                        40);
                }
                Location = new Point(
                    (displayWidth/2 - m_EZPstatus.GetPrimaryScreenSize().Width)-c_connectionCheckInterval+5,
                    40+m_LED_form.Size.Height+40);

                if (m_drivingWheel != null)
                {
                    m_drivingWheel.Location =
                        new Point(displayWidth/2+c_connectionCheckInterval, 40);
                }
            }
        }

        /// <summary>
        /// Starts the app, either from the button or from the splash reaching zero. Setting the
        /// counter to 0 moves later ticks into the update branch. It locks the option checkboxes,
        /// records the screen location, applies the simulation and service choices, and prepares
        /// the printhead forms hidden and hibernated. It then either seeds a simulated printer or
        /// creates the LED form for the real one.
        /// </summary>
        private void StartTheExperience_button_Click(object sender, EventArgs e)
        {
            m_splashScreenCounter_tix = 0;

            ConnectionStatus_label.Text	= "Connecting...";
            EZPrinterIntro1_panel.Visible	= false;
            UserEntryIntro2_panel.Visible	= false;

            this.SuspendLayout();

            FormBorderStyle = FormBorderStyle.FixedDialog;

            StartTheExperience_button.Visible	= false;
            m_EZPstatus.SetPrimaryScreenLocation(Location);
            QuickStart_checkBox.Enabled		= false;
            SimulationMode_checkBox.Enabled	= false;
            EngineeringMode_checkBox.Enabled = false;

            m_EZPstatus.SetSimulationMode(
                SimulationMode_checkBox.Checked);
            m_printerStatus.SetEngineeringMode(
                EngineeringMode_checkBox.Checked);

            // The printhead forms live on m_EZPstatus and are recreated only if missing or
            // disposed, so a second Start reuses them.
            if (m_EZPstatus.m_printheadInfo_Form == null ||
                m_EZPstatus.m_printheadInfo_Form.IsDisposed)
            {
                m_EZPstatus.m_printheadInfo_Form = 
                    new PrintheadInfo_Form(m_EZPstatus, JetKind_t.JetBld, false);
                m_EZPstatus.m_printheadInfo_Form.TopMost = false;
                m_EZPstatus.m_printheadInfo_Form.Hide();
                m_EZPstatus.m_printheadInfo_Form.OwnedBySystemStateForm = true;
                m_EZPstatus.m_printheadInfo_Form.Owner = (Form)this;
                m_EZPstatus.m_printheadInfo_Form.SetHibernate(true, JetKind_t.JetBld, true);
            }
            if (m_EZPstatus.m_printheadMaint_Form == null ||
                m_EZPstatus.m_printheadMaint_Form.IsDisposed)
            {
                m_EZPstatus.m_printheadMaint_Form = 
                    new PrintheadMaintenance_Form(m_EZPstatus, JetKind_t.JetNone);
                m_EZPstatus.m_printheadMaint_Form.TopMost = false;
                m_EZPstatus.m_printheadMaint_Form.Hide();
                m_EZPstatus.m_printheadMaint_Form.OwnedBySystemStateForm = true;
                m_EZPstatus.m_printheadMaint_Form.Owner = (Form)this;
                m_EZPstatus.m_printheadMaint_Form.SetHibernate(true, JetKind_t.JetBld);
            }

            if (m_EZPstatus.GetSimulationMode())
            {
                if (m_LED_form == null)
                {
                    m_LED_form		= new LEDStatusIndicators_Form(m_EZPstatus);
                    m_LED_form.Show();
                    m_LED_form.Owner = (Form)this;
                }
                if (m_drivingWheel == null)
                {
                    m_drivingWheel = new DemoSteeringWheel_Form(m_EZPstatus);
                    m_drivingWheel.Show();
                }

                SetForAlternateDisplay();

                // Quick start seeds a ready demo job, a clean plate and the table at its start
                // position, then goes straight to Idle; otherwise the simulation begins in Init.
                if (QuickStart_checkBox.Checked)
                {
                    m_EZPstatus.ChangeJobState_sim(JobModel.JobModelState_t.JobReady);
                    m_EZPstatus.GetJobModel().SetJobName_sim("C:\\CustomerJob\\DemoJob");
                    m_EZPstatus.GetPlateDevice().SetPlateState_sim(
                        PlateDevice.PlateState_t.PlateClean);
                    m_EZPstatus.GetPlateDevice().SetPlateUserInsert_sim(
                        PlateDevice.PlateState_t.PlateUnknown);
                    m_EZPstatus.GetTableDevice().SetTableState(
                        TableDevice.TableState_t.TableAtTOF);

                    m_EZPstatus.ChangeSystemStates_sim(PrinterStatus.PrinterState_t.Idle_st);
                }
                else
                {
                    m_EZPstatus.ChangeSystemStates_sim(PrinterStatus.PrinterState_t.Init_st);
                }

                m_EZPstatus.SimulationInit_sim();
            }
            else
            {
                if (m_LED_form == null)
                {
                    m_LED_form = new LEDStatusIndicators_Form(m_EZPstatus);
                    // If quit was already requested, the new LED form is closed out and never
                    // shown, so the null check below skips the power-up LEDs.
                    if (m_EZPstatus.GetQuitGUI() == true)
                    {
                        m_LED_form.CloseOutForm();
                        m_LED_form = null;
                    }
                    else
                    {
                        m_LED_form.Show();
                        SetForAlternateDisplay();
                    }
                }
            }

            this.BringToFront();
            this.ResumeLayout();
            if (m_LED_form != null)
            {
                m_LED_form.DoPowerUpLEDs(QuickStart_checkBox.Checked, m_EZPstatus.GetDictateMode());
            }
        }

        /// <summary>
        /// Stops the automatic start and shows the Start button with the option panel. It acts only
        /// while the splash is counting. Setting the counter to 9999999 ticks (about 29 days at 250
        /// ms) keeps the auto-start from arriving.
        /// </summary>
        private void SwitchToManualStart()
        {
            if (m_splashScreenCounter_tix > 0)
            {
                m_splashScreenCounter_tix = 9999999;
                EZPrinterIntro1_panel.Visible = 
                    false;
                EZPrinterIntro2_panel.Visible = 
                    true;
                UserEntryIntro2_panel.Visible = 
                    true;
                StartTheExperience_button.Visible = 
                    true;
            }
        }

        /// <summary>
        /// Any touch on the splash images, the option panel or a checkbox lands in
        /// SwitchToManualStart.
        /// </summary>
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
        /// Timer handler and main loop. While the splash counts down it only steps the splash.
        /// Otherwise it runs one update pass, unless one is already running, in which case the tick
        /// is just counted.
        /// </summary>
        private void DisplayUpdate_timer_Tick(object sender, System.EventArgs e)
        {
            if (m_inside_TransferPopupFormOwnership == true)
            {
                return;
            }

            // Splash milestones at 250 ms: 56 ticks at start, then 40 (swap to the second panel),
            // 32 (show options if simulation is checked) and 24. At 0 the app starts by calling
            // the Start handler with null arguments.
            if (m_splashScreenCounter_tix > 0)
            {
                m_splashScreenCounter_tix--;
                if (m_splashScreenCounter_tix == 
                    (10000/DisplayUpdate_timer.Interval))
                {
                    EZPrinterIntro1_panel.Visible	= false;
                    EZPrinterIntro2_panel.Visible	= true;
                    UserEntryIntro2_panel.Visible	= false;
                }
                else if (m_splashScreenCounter_tix == 
                    (8000/DisplayUpdate_timer.Interval))
                {
                    UserEntryIntro2_panel.Visible = SimulationMode_checkBox.Checked;
                }
                else if (m_splashScreenCounter_tix == 
                    (6000/DisplayUpdate_timer.Interval))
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
            else if (m_ScreenUpdate_timer_TickActive == false)
            {
                m_ScreenUpdate_timer_TickActive = true;

                // In simulation each tick advances the thermal, calibration, table and jet models
                // by one timer interval in place of reading remote data.
                if (m_EZPstatus.GetSimulationMode())
                {
                    ConnectionStatus_label.Text	= "Simulation Mode";
                    ThermalDevices thermalDevices = m_EZPstatus.GetThermalDevices();
                    thermalDevices.ThermalSimUpdate_sim();
                    m_EZPstatus.SimulateMDScalibration();
                    m_EZPstatus.SimulateTableMotionIncrement();
                    m_EZPstatus.GetJetDevices().SimulateJetActionUpdate_sim(
                        DisplayUpdate_timer.Interval);
                }
                else
                {
                    m_connectionCheckCounter--;

                    // Every 20 ticks it refreshes the link state, retries Start when disconnected,
                    // and records the result as Connected or Failed.
                    if (m_connectionCheckCounter <= 0)
                    {
                        m_connectionCheckCounter = c_connectionCheckInterval;
                        RemoteIO remoteIO = m_EZPstatus.GetRemoteIO();
                        bool connectionState = remoteIO.Connected;
                        if (m_connectionStatus != connectionState)
                        {
                            m_connectionStatus = connectionState;

                            ConnectionStatus_label.Text = 
                                connectionState ? "Connected." : "Reconnecting...";
                        }

                        if (connectionState)
                        {
                            m_printerStatus.SetSSIctrlCommState(
                                PrinterStatus.CommState_t.Connected);
                        }
                        else
                        {
                            m_printerStatus.SetSSIctrlCommState(
                                PrinterStatus.CommState_t.Connecting);
                            remoteIO.Start();
                            connectionState	= remoteIO.Connected;
                            m_printerStatus.SetSSIctrlCommState(connectionState
                                ? PrinterStatus.CommState_t.Connected
                                    : PrinterStatus.CommState_t.Failed);
                        }

                        // Keeps the last IPv4 address of this host. An address containing "127."
                        // marks the network as disconnected. With no IPv4 address, myIP stays "?"
                        // and the network is marked connected.
                        IPHostEntry iPHostEntry = Dns.GetHostEntry(Dns.GetHostName());
                        string myIP = "?";
                        foreach (IPAddress address in iPHostEntry.AddressList)
                        {
                            if (address.AddressFamily == AddressFamily.InterNetwork)
                                myIP = address.ToString();
                        }

                        m_printerStatus.SetNetworkState(myIP.Contains("127.")
                            ? PrinterStatus.CommState_t.Disconnected
                            : PrinterStatus.CommState_t.Connected);

                        PrinterStatus.NetworkPrinterName networkPrinterName = m_printerStatus.GetNetworkPrinterName();
                        // Claims the printer name while connected and no name is held; if the
                        // claim fails, quit is requested and the shutdown block below runs later
                        // in this same pass. Once disconnected with a name held, the name is
                        // released.
                        if (networkPrinterName.GetPrinterName() == null && m_connectionStatus)
                        {
                            bool printerMutexGood = networkPrinterName.SetPrinterMutex(m_EZPstatus.Address);
                            if (printerMutexGood == false)
                            {
                                networkPrinterName.GetInstanceOfEZPGUIR();
                                m_EZPstatus.SetQuitGUI(true);   // Hey, there's another instance running!!!
                            }
                        }

                        else if (networkPrinterName.GetPrinterName() != null && !m_connectionStatus)
                        {
                            networkPrinterName.ResetPrinterName();
                        }
                    }

                    // Remote data is processed on every non-simulation tick, not just on check
                    // ticks.
                    m_EZPstatus.ProcessRemoteData();
                }

                // A nonzero trigger count set elsewhere is advanced one per tick; once it passes
                // 3000 / 250 = 12, service mode toggles, the count resets and status is marked
                // dirty so the screen redraws.
                int	engineeringModeTriggerCount	= m_printerStatus.GetEngineeringModeTriggerCount();
                if (engineeringModeTriggerCount > 0)
                {
                    m_printerStatus.SetEngineeringModeTriggerCount(++engineeringModeTriggerCount);

                    if (engineeringModeTriggerCount >
                        (3000/DisplayUpdate_timer.Interval))
                    {
                        m_printerStatus.SetEngineeringMode(
                            !m_printerStatus.GetEngineeringMode());
                        m_printerStatus.SetEngineeringModeTriggerCount(0);
                        m_printerStatus.IncSystemDirtyData();
                    }
                }

                // Screen switching runs only on new status data, but on every tick in simulation.
                if (m_printerStatus.
                    GetSystemDirtyData(ref m_systemDirtyDataCount) ||
                    m_EZPstatus.GetSimulationMode())
                {
                    DoScreenUpdate();
                }

                // put up the "need to scan barcode" form if needed...
                if (m_EZPstatus.GetTankDevices().BuildTank.m_materialAdded.NagForMaterialBarcode ||
                    m_EZPstatus.GetTankDevices().SupportTank.m_materialAdded.NagForMaterialBarcode)
                {
                    // The nag count is not reset here. After 3600 ticks of nagging, the barcode
                    // form opens once, and only if neither barcode form is already up.
                    m_EZPstatus.m_NeedBarcodeCount++;
                    if (m_EZPstatus.m_NeedBarcodeCount > m_EZPstatus.m_MaxNeedBarcodeCount &&
                        m_EZPstatus.m_NeedBarcode_Form == null &&
                        m_EZPstatus.m_BarcodeEntry_Form == null)
                    {
                        m_EZPstatus.m_NeedBarcode_Form =
                            new BarcodeNeeded_Form(m_EZPstatus);
                        m_EZPstatus.m_NeedBarcode_Form.OwnedBySystemStateForm = true;
                        // If setting the owner throws, the error is discarded and the form is
                        // shown without an owner.
                        try
                        {
                            m_EZPstatus.m_NeedBarcode_Form.Owner =
                                m_EZPstatus.GetActiveSystemModeForm();
                        }
                        catch 
                        {
                            // throw away any attempts to put up form with any valid form for owner...
                        }
                        m_EZPstatus.m_NeedBarcode_Form.Show();
                    }
                }

                // version check - throw up message box saying they don't match...(UserNotice_Form)
                string controlVersion	= m_EZPstatus.GetMachineSpecs().GetControlVersionNumberStr();
                string guiVersion		= m_EZPstatus.GetMachineSpecs().GetGUIVersionNumberStr();
                if ((controlVersion != guiVersion) &&
                    controlVersion != "00.00.00.00")
                {
                    int subCommandSetVersion		= 
                        m_EZPstatus.GetMachineSpecs().GetSubCommandSetVersionNumber();
                    System.Version controlVersionNumber	= 
                        m_EZPstatus.GetMachineSpecs().GetControlVersionNumber();
                    if (controlVersionNumber.Revision != subCommandSetVersion)
                    {
                        if (m_SWMismatchForm == null)
                        {
                            m_SWMismatchForm = new UserNotice_Form(m_EZPstatus,
                                UserNotice_Form.NoticeKind_t.VersionMismatch);
                            m_SWMismatchForm.Show();

                            m_SWMismatchForm.Location = new Point(
                                Location.X + (Size.Width/2) - (m_SWMismatchForm.Size.Width/2),
                                Location.Y + (Size.Height/2) - (m_SWMismatchForm.Size.Height/2));
                        }
                        else if (m_SWMismatchForm.GetDoneIconPressed())
                        {
                            m_SWMismatchForm = null;
                        }
                    }
                }

                // See if BRASATEC's requested one touch log retrieval


                PrinterStatus.OneTouchLogRetrieval_t OneTouchLogRetrievalState =
                    m_printerStatus.GetOneTouchLogRetrievalState();

                // The idle state clears the stored notice only after that form has been disposed;
                // any other state creates the notice if needed and updates its text.
                if (OneTouchLogRetrievalState == PrinterStatus.OneTouchLogRetrieval_t.CopyAllIdle)
                {
                    if (m_oneTouchLogRetrieval_Form != null && m_oneTouchLogRetrieval_Form.IsDisposed)
                    {
                        m_oneTouchLogRetrieval_Form = null;
                    }
                }

                else
                {
                    if (m_oneTouchLogRetrieval_Form == null)
                    {
                        m_oneTouchLogRetrieval_Form = new UserNotice_Form(m_EZPstatus,
                            UserNotice_Form.NoticeKind_t.CopyAllLogFiles);
                        m_oneTouchLogRetrieval_Form.DoneIconVisible = false;
                        // Centred over this form and moved 17 px lower.
                        m_oneTouchLogRetrieval_Form.Location = new Point(
                            Location.X + (Size.Width / 2) - (m_oneTouchLogRetrieval_Form.Size.Width / 2),
                            Location.Y + (Size.Height / 2) - (m_oneTouchLogRetrieval_Form.Size.Height / 2) + 2 + 15);

                        m_oneTouchLogRetrieval_Form.Show();
                        m_oneTouchLogRetrieval_Form.Focus();
                    }

                    // Once Done is pressed, the notice is left as is until the state returns to
                    // idle.
                    if (m_oneTouchLogRetrieval_Form != null && !m_oneTouchLogRetrieval_Form.GetDoneIconPressed())
                    {
                        switch (OneTouchLogRetrievalState)
                        {
                            case PrinterStatus.OneTouchLogRetrieval_t.CopyAllInProgress:
                                m_oneTouchLogRetrieval_Form.ChangeNotice(UserNotice_Form.NoticeKind_t.CopyAllLogFiles);
                                break;
                            case PrinterStatus.OneTouchLogRetrieval_t.CopyAllSuccess:
                                m_oneTouchLogRetrieval_Form.ChangeNotice(UserNotice_Form.NoticeKind_t.CopyAllLogFilesSuccess, null, 300);
                                m_oneTouchLogRetrieval_Form.DoneIconVisible = true;
                                break;
                            case PrinterStatus.OneTouchLogRetrieval_t.CopyAllFailed:
                                m_oneTouchLogRetrieval_Form.ChangeNotice(UserNotice_Form.NoticeKind_t.CopyAllLogFilesFailed,
                                    "No storage card inserted in USB drive, or unable to copy files.");
                                m_oneTouchLogRetrieval_Form.DoneIconVisible = true;
                                break;
                            case PrinterStatus.OneTouchLogRetrieval_t.CopyAllFailedNoCard:
                                m_oneTouchLogRetrieval_Form.ChangeNotice(UserNotice_Form.NoticeKind_t.CopyAllLogFilesFailed,
                                    "No storage card inserted");
                                m_oneTouchLogRetrieval_Form.DoneIconVisible = true;
                                break;
                            case PrinterStatus.OneTouchLogRetrieval_t.CopyAllFailedNoSpace:
                                m_oneTouchLogRetrieval_Form.ChangeNotice(UserNotice_Form.NoticeKind_t.CopyAllLogFilesFailed,
                                    "No enough storage card memory available to complete operation.");
                                m_oneTouchLogRetrieval_Form.DoneIconVisible = true;
                                break;
                            default:
                                break;
                        }
                    }
                }

                // Quit shuts everything down in order: release the printer name, stop the timer so
                // no further passes start, close the shared status, close out every child form
                // created, then dispose this window.
                if (m_EZPstatus.GetQuitGUI() == true)
                {
                    m_printerStatus.GetNetworkPrinterName().ResetPrinterName();
                    DisplayUpdate_timer.Enabled = false;
                    m_EZPstatus.Close();
                    if (m_drivingWheel != null)
                    {
                        m_drivingWheel.CloseOutForm();
                    }
                    if (m_initStateForm != null)
                    {
                        m_initStateForm.CloseOutForm();
                    }
                    if (m_diagStateForm != null)
                    {
                        m_diagStateForm.CloseOutForm();
                    }
                    if (m_idleStateForm != null)
                    {
                        m_idleStateForm.CloseOutForm();
                    }
                    if (m_jobRunningForm != null)
                    {
                        m_jobRunningForm.CloseOutForm();
                    }
                    if (m_jobWaitingForm != null)
                    {
                        m_jobWaitingForm.CloseOutForm();
                    }
                    if (m_LED_form != null)
                    {
                        m_LED_form.CloseOutForm();
                    }

                    Dispose();
                }

                m_ScreenUpdate_timer_TickActive = false;
            }
            else
            {
                m_screenUpdateMultipleHitCount++;
            }
        }

        /// <summary>
        /// Disposes the designer components before the base form disposes itself.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer-built layout. The 250 ms timer interval set here is the tick unit behind every
        /// count in this form, and the timer starts enabled, so ticks begin once the message loop
        /// runs.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources =
                new System.ComponentModel.ComponentResourceManager(typeof(EZPrinter_Form));
            this.StartTheExperience_button = new System.Windows.Forms.Button();
            this.DisplayUpdate_timer = new System.Windows.Forms.Timer();
            this.EZPrinterDemo_label = new System.Windows.Forms.Label();
            this.EngineeringMode_checkBox = new System.Windows.Forms.CheckBox();
            this.QuickStart_checkBox = new System.Windows.Forms.CheckBox();
            this.SimulationMode_checkBox = new System.Windows.Forms.CheckBox();
            this.EZPrinterIntro1_panel = new System.Windows.Forms.Panel();
            this.Intro1_pictureBox = new System.Windows.Forms.PictureBox();
            this.EZPrinterIntro2_panel = new System.Windows.Forms.Panel();
            this.ConnectionStatus_label = new System.Windows.Forms.Label();
            this.VersionNumber_label = new System.Windows.Forms.Label();
            this.UserEntryIntro2_panel = new System.Windows.Forms.Panel();
            this.Intro2_pictureBox = new System.Windows.Forms.PictureBox();
            this.EZPrinterIntro1_panel.SuspendLayout();
            this.EZPrinterIntro2_panel.SuspendLayout();
            this.UserEntryIntro2_panel.SuspendLayout();
            this.SuspendLayout();
            // 
            // StartTheExperience_button
            // 
            this.StartTheExperience_button.BackColor = System.Drawing.Color.Ivory;
            this.StartTheExperience_button.Location = new System.Drawing.Point(58, 22);
            this.StartTheExperience_button.Name = "StartTheExperience_button";
            this.StartTheExperience_button.Size = new System.Drawing.Size(67, 53);
            this.StartTheExperience_button.TabIndex = 23;
            this.StartTheExperience_button.Text = "Start";
            this.StartTheExperience_button.Visible = false;
            this.StartTheExperience_button.Click += new System.EventHandler(this.StartTheExperience_button_Click);
            // 
            // DisplayUpdate_timer
            // 
            this.DisplayUpdate_timer.Enabled = true;
            this.DisplayUpdate_timer.Interval = 250;
            this.DisplayUpdate_timer.Tick += new System.EventHandler(this.DisplayUpdate_timer_Tick);
            // 
            // EZPrinterDemo_label
            // 
            this.EZPrinterDemo_label.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top
                | System.Windows.Forms.AnchorStyles.Left)
                | System.Windows.Forms.AnchorStyles.Right)));
            this.EZPrinterDemo_label.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold);
            this.EZPrinterDemo_label.Location = new System.Drawing.Point(125, -32);
            this.EZPrinterDemo_label.Name = "EZPrinterDemo_label";
            this.EZPrinterDemo_label.Size = new System.Drawing.Size(309, 16);
            this.EZPrinterDemo_label.Text = "EZPrinter Touch Screen Interactive Demonstration";
            // 
            // EngineeringMode_checkBox
            // 
            this.EngineeringMode_checkBox.Location = new System.Drawing.Point(185, 30);
            this.EngineeringMode_checkBox.Name = "EngineeringMode_checkBox";
            this.EngineeringMode_checkBox.Size = new System.Drawing.Size(127, 20);
            this.EngineeringMode_checkBox.TabIndex = 43;
            this.EngineeringMode_checkBox.Text = "Service Mode";
            // 
            // QuickStart_checkBox
            // 
            this.QuickStart_checkBox.Location = new System.Drawing.Point(335, 30);
            this.QuickStart_checkBox.Name = "QuickStart_checkBox";
            this.QuickStart_checkBox.Size = new System.Drawing.Size(100, 20);
            this.QuickStart_checkBox.TabIndex = 38;
            this.QuickStart_checkBox.Text = "Quick Start";
            this.QuickStart_checkBox.Visible = false;
            this.QuickStart_checkBox.CheckStateChanged += new System.EventHandler(this.QuickStart_checkBox_CheckStateChanged);
            // 
            // SimulationMode_checkBox
            // 
            this.SimulationMode_checkBox.Location = new System.Drawing.Point(266, 72);
            this.SimulationMode_checkBox.Name = "SimulationMode_checkBox";
            this.SimulationMode_checkBox.Size = new System.Drawing.Size(100, 20);
            this.SimulationMode_checkBox.TabIndex = 28;
            this.SimulationMode_checkBox.Text = "Sim Mode ";
            this.SimulationMode_checkBox.Visible = false;
            this.SimulationMode_checkBox.CheckStateChanged += new System.EventHandler(this.SimulationMode_checkBox_CheckStateChanged);
            // 
            // EZPrinterIntro1_panel
            // 
            this.EZPrinterIntro1_panel.Controls.Add(this.Intro1_pictureBox);
            this.EZPrinterIntro1_panel.Location = new System.Drawing.Point(16, 15);
            this.EZPrinterIntro1_panel.Name = "EZPrinterIntro1_panel";
            this.EZPrinterIntro1_panel.Size = new System.Drawing.Size(480, 274);
            // 
            // Intro1_pictureBox
            // 
            this.Intro1_pictureBox.Image = ((System.Drawing.Image)(resources.GetObject("Intro1_pictureBox.Image")));
            this.Intro1_pictureBox.Location = new System.Drawing.Point(0, 2);
            this.Intro1_pictureBox.Name = "Intro1_pictureBox";
            this.Intro1_pictureBox.Size = new System.Drawing.Size(480, 270);
            this.Intro1_pictureBox.Click += new System.EventHandler(this.Intro1_pictureBox_Click);
            // 
            // EZPrinterIntro2_panel
            // 
            this.EZPrinterIntro2_panel.Controls.Add(this.ConnectionStatus_label);
            this.EZPrinterIntro2_panel.Controls.Add(this.VersionNumber_label);
            this.EZPrinterIntro2_panel.Controls.Add(this.UserEntryIntro2_panel);
            this.EZPrinterIntro2_panel.Controls.Add(this.Intro2_pictureBox);
            this.EZPrinterIntro2_panel.Location = new System.Drawing.Point(66, 150);
            this.EZPrinterIntro2_panel.Name = "EZPrinterIntro2_panel";
            this.EZPrinterIntro2_panel.Size = new System.Drawing.Size(480, 274);
            // 
            // ConnectionStatus_label
            // 
            this.ConnectionStatus_label.BackColor = System.Drawing.Color.White;
            this.ConnectionStatus_label.Location = new System.Drawing.Point(140, 235);
            this.ConnectionStatus_label.Name = "ConnectionStatus_label";
            this.ConnectionStatus_label.Size = new System.Drawing.Size(200, 20);
            this.ConnectionStatus_label.Text = "Connection Status";
            this.ConnectionStatus_label.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // VersionNumber_label
            // 
            this.VersionNumber_label.BackColor = System.Drawing.Color.White;
            this.VersionNumber_label.Location = new System.Drawing.Point(83, 100);
            this.VersionNumber_label.Name = "VersionNumber_label";
            this.VersionNumber_label.Size = new System.Drawing.Size(300, 20);
            this.VersionNumber_label.Text = "version number";
            this.VersionNumber_label.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // UserEntryIntro2_panel
            // 
            this.UserEntryIntro2_panel.BackColor = System.Drawing.Color.White;
            this.UserEntryIntro2_panel.Controls.Add(this.EngineeringMode_checkBox);
            this.UserEntryIntro2_panel.Controls.Add(this.QuickStart_checkBox);
            this.UserEntryIntro2_panel.Controls.Add(this.StartTheExperience_button);
            this.UserEntryIntro2_panel.Controls.Add(this.SimulationMode_checkBox);
            this.UserEntryIntro2_panel.Location = new System.Drawing.Point(15, 123);
            this.UserEntryIntro2_panel.Name = "UserEntryIntro2_panel";
            this.UserEntryIntro2_panel.Size = new System.Drawing.Size(450, 110);
            this.UserEntryIntro2_panel.Visible = false;
            this.UserEntryIntro2_panel.Click += new System.EventHandler(this.UserEntryIntro2_panel_Click);
            // 
            // Intro2_pictureBox
            // 
            this.Intro2_pictureBox.Image = ((System.Drawing.Image)(resources.GetObject("Intro2_pictureBox.Image")));
            this.Intro2_pictureBox.Location = new System.Drawing.Point(0, 2);
            this.Intro2_pictureBox.Name = "Intro2_pictureBox";
            this.Intro2_pictureBox.Size = new System.Drawing.Size(480, 270);
            this.Intro2_pictureBox.Click += new System.EventHandler(this.Intro2_pictureBox_Click);
            // 
            // EZPrinter_Form
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.ClientSize = new System.Drawing.Size(561, 444);
            this.ControlBox = false;
            this.Controls.Add(this.EZPrinterIntro2_panel);
            this.Controls.Add(this.EZPrinterDemo_label);
            this.Controls.Add(this.EZPrinterIntro1_panel);
            this.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Regular);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "EZPrinter_Form";
            this.Text = "EZPrinter";
            this.Load += new System.EventHandler(this.EZPrinter_Form_Load);
            this.Closing += new System.ComponentModel.CancelEventHandler(this.EZPrinter_Form_Closing);
            this.EZPrinterIntro1_panel.ResumeLayout(false);
            this.EZPrinterIntro2_panel.ResumeLayout(false);
            this.UserEntryIntro2_panel.ResumeLayout(false);
            this.ResumeLayout(false);
        }
    }
}
