/*
 * Runs the printer console screen shown while a job waits. It lays out status icons, job time
 * labels, a progress bar and a pause icon, and an outside caller refreshes it by calling
 * JobWaitingStateUpdate. The constructor keeps the shared EZPstatus object, and Load pulls the
 * device and model objects from it, so updates must not run before Load. Each update redraws a
 * section only when that device's GetDirtyData call reports a change against this form's own
 * counter, while the engineering-mode debug labels are rewritten on every call. HibernateForm
 * hides the form, and the next update call shows it again; icon clicks open or reuse info forms
 * held on EZPstatus.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace CallaLio
{
    /// <summary>
    /// Summary description for JobWaitingState_Form.
    /// </summary>
    public class JobWaitingState_Form : System.Windows.Forms.Form
    {
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.Button Pause_button;
        private System.Windows.Forms.Panel JobWaitingStateMainMenu_panel;
        private System.Windows.Forms.Timer SimulationTimer_timer;
        private CallaLio.IconClickable_UC GoBackSubMenu1_iconClickable48x48_UC;
        private CallaLio.IconClickable_UC PauseJob_iconClickable_UC;
        private System.Windows.Forms.Panel ScreenDelimiter1_panel;
        private CallaLio.ReadyStatus_48x48_UC WaitingState_readyStatus_48x48_UC;
        private CallaLio.PrintheadStatusIcon48x48_UC JetBuild_PrintheadStatusIcon48x48_UC;
        private CallaLio.ThermalStatusIcon30x48_UC SystemTemps_thermalStatusIcon30x48_UC;
        private CallaLio.PrintheadStatusIcon48x48_UC JetSupport_PrintheadStatusIcon48x48_UC;
        private CallaLio.CarriageStatusIcon48x48_UC Carriage_carriageStatusIcon48x48_UC;
        private CallaLio.PlateStatusIcon48x48_UC plateStatusIcon48x48_UC;
        private System.Windows.Forms.Panel StatusDebug1_panel;
        private System.Windows.Forms.Label systemStateDebug_label;
        private System.Windows.Forms.Label tanksStatusDebug_label;
        private System.Windows.Forms.Label jobStatusDebug_label;
        private System.Windows.Forms.Label tableStatusDebug_label;
        private System.Windows.Forms.Label plateStatusDebug_label;
        private System.Windows.Forms.Label jetBldStatusDebug_label;
        private System.Windows.Forms.Label paperStatusDebug_label;
        private System.Windows.Forms.Label jetSptStatusDebug_label;
        private System.Windows.Forms.Label JobName_label;
        private System.Windows.Forms.Panel ProgressBarWorkaround_panel;
        private System.Windows.Forms.Label JobStartTime_label;
        private System.Windows.Forms.Label JobFinishTime_label;
        private System.Windows.Forms.ProgressBar JobProgressPct_progressBar;
        private System.Windows.Forms.Label cameraStatusDebug_label;
        private System.Windows.Forms.Label cutterVacStatusDebug_label;
        /// <summary>
        /// Shared status hub passed to the constructor; it supplies the device objects, the
        /// simulation commands and the single instances of the info forms opened from this screen.
        /// </summary>
        private EZPstatus m_EZPstatus;
        private CableCollection m_cableCollection;
        private CarriageDevice m_carriageDevice;
        private CameraDevice m_cameraDevice;
        private CutterVacuumDevices m_cutterVacuumDevices;
        private PaperDevice m_paperDevice;
        private PlateDevice m_plateDevice;
        private PrinterStatus m_printerStatus;
        private JetDevices m_jetDevices;
        private JobModel m_jobModel;
        private TableDevice m_tableDevice;
        private TankDevices m_tankDevices;
        private ThermalDevices m_thermalDevices;
        /// <summary>
        /// Set by HibernateForm; the next JobWaitingStateUpdate clears it, brings the form to the
        /// front, makes it visible and restarts the simulation timer when simulation mode is on.
        /// </summary>
        private Boolean m_hibernating;
        /// <summary>
        /// Per-section counters passed by reference to each device's GetDirtyData; a section is
        /// redrawn only when that call returns true. Load resets all five to zero.
        /// </summary>
        private UInt32 m_carriageDirtyDataCount;
        private UInt32 m_jetsDirtyDataCount;
        private UInt32 m_jobDirtyDataCount;
        private UInt32 m_plateDirtyDataCount;
        private UInt32 m_thermalDirtyDataCount;
        /// <summary>
        /// Countdown for hiding the panel that covers the time labels and progress bar; -1 means
        /// inactive. Load and HibernateForm set it to 4, and it counts down only on updates where
        /// at least one layer has been printed.
        /// </summary>
        private Int32 ProgressBarWorkaroundCount = -1;
        /// <summary>
        /// Countdown in update calls that keeps the pause icon disabled after a click; while it is
        /// above zero the icon's Enabled state is left alone.
        /// </summary>
        private Int32 m_iconReenableTimer;
        /// <summary>
        /// Last job name written to JobName_label, so the label is reassigned only when the name
        /// changes.
        /// </summary>
        private String m_jobNameLast;

        /// <summary>
        /// Only keeps the status hub; the device fields stay null until the Load event, so
        /// JobWaitingStateUpdate must not be called before the form has loaded.
        /// </summary>
        public JobWaitingState_Form(EZPstatus EZPstatus)
        {
            InitializeComponent();

            m_EZPstatus = EZPstatus;
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // Child components are released only on an explicit Dispose call, not from a
            // finalizer.
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }
            
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the control tree. The main panel holds the time labels and progress bar across
        /// the top, the job name below them, the icon row around y 82, a dark 2-pixel delimiter at
        /// y 188, and the pause icon in the band below it. The debug panel shares that band and
        /// starts hidden; because it is added after the pause icon, it sits behind it.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(JobWaitingState_Form));
            this.JobWaitingStateMainMenu_panel = new System.Windows.Forms.Panel();
            this.ProgressBarWorkaround_panel = new System.Windows.Forms.Panel();
            this.JobProgressPct_progressBar = new System.Windows.Forms.ProgressBar();
            this.JobStartTime_label = new System.Windows.Forms.Label();
            this.JobFinishTime_label = new System.Windows.Forms.Label();
            this.WaitingState_readyStatus_48x48_UC = new CallaLio.ReadyStatus_48x48_UC();
            this.JobName_label = new System.Windows.Forms.Label();
            this.plateStatusIcon48x48_UC = new CallaLio.PlateStatusIcon48x48_UC();
            this.Carriage_carriageStatusIcon48x48_UC = new CallaLio.CarriageStatusIcon48x48_UC();
            this.JetSupport_PrintheadStatusIcon48x48_UC = new CallaLio.PrintheadStatusIcon48x48_UC();
            this.SystemTemps_thermalStatusIcon30x48_UC = new CallaLio.ThermalStatusIcon30x48_UC();
            this.JetBuild_PrintheadStatusIcon48x48_UC = new CallaLio.PrintheadStatusIcon48x48_UC();
            this.ScreenDelimiter1_panel = new System.Windows.Forms.Panel();
            this.PauseJob_iconClickable_UC = new CallaLio.IconClickable_UC();
            this.StatusDebug1_panel = new System.Windows.Forms.Panel();
            this.cutterVacStatusDebug_label = new System.Windows.Forms.Label();
            this.cameraStatusDebug_label = new System.Windows.Forms.Label();
            this.systemStateDebug_label = new System.Windows.Forms.Label();
            this.tanksStatusDebug_label = new System.Windows.Forms.Label();
            this.jobStatusDebug_label = new System.Windows.Forms.Label();
            this.tableStatusDebug_label = new System.Windows.Forms.Label();
            this.plateStatusDebug_label = new System.Windows.Forms.Label();
            this.jetBldStatusDebug_label = new System.Windows.Forms.Label();
            this.paperStatusDebug_label = new System.Windows.Forms.Label();
            this.jetSptStatusDebug_label = new System.Windows.Forms.Label();
            this.Pause_button = new System.Windows.Forms.Button();
            this.SimulationTimer_timer = new System.Windows.Forms.Timer();
            this.GoBackSubMenu1_iconClickable48x48_UC = new CallaLio.IconClickable_UC();
            this.JobWaitingStateMainMenu_panel.SuspendLayout();
            this.StatusDebug1_panel.SuspendLayout();
            this.SuspendLayout();
            // 
            // JobWaitingStateMainMenu_panel
            // 
            this.JobWaitingStateMainMenu_panel.Controls.Add(this.ProgressBarWorkaround_panel);
            this.JobWaitingStateMainMenu_panel.Controls.Add(this.JobProgressPct_progressBar);
            this.JobWaitingStateMainMenu_panel.Controls.Add(this.JobStartTime_label);
            this.JobWaitingStateMainMenu_panel.Controls.Add(this.JobFinishTime_label);
            this.JobWaitingStateMainMenu_panel.Controls.Add(this.WaitingState_readyStatus_48x48_UC);
            this.JobWaitingStateMainMenu_panel.Controls.Add(this.JobName_label);
            this.JobWaitingStateMainMenu_panel.Controls.Add(this.plateStatusIcon48x48_UC);
            this.JobWaitingStateMainMenu_panel.Controls.Add(this.Carriage_carriageStatusIcon48x48_UC);
            this.JobWaitingStateMainMenu_panel.Controls.Add(this.JetSupport_PrintheadStatusIcon48x48_UC);
            this.JobWaitingStateMainMenu_panel.Controls.Add(this.SystemTemps_thermalStatusIcon30x48_UC);
            this.JobWaitingStateMainMenu_panel.Controls.Add(this.JetBuild_PrintheadStatusIcon48x48_UC);
            this.JobWaitingStateMainMenu_panel.Controls.Add(this.ScreenDelimiter1_panel);
            this.JobWaitingStateMainMenu_panel.Controls.Add(this.PauseJob_iconClickable_UC);
            this.JobWaitingStateMainMenu_panel.Controls.Add(this.StatusDebug1_panel);
            this.JobWaitingStateMainMenu_panel.Location = new System.Drawing.Point(0, 0);
            this.JobWaitingStateMainMenu_panel.Name = "JobWaitingStateMainMenu_panel";
            this.JobWaitingStateMainMenu_panel.Size = new System.Drawing.Size(480, 274);
            // 
            // ProgressBarWorkaround_panel
            // 
            this.ProgressBarWorkaround_panel.Location = new System.Drawing.Point(21, 19);
            this.ProgressBarWorkaround_panel.Name = "ProgressBarWorkaround_panel";
            this.ProgressBarWorkaround_panel.Size = new System.Drawing.Size(377, 18);
            // 
            // JobProgressPct_progressBar
            // 
            this.JobProgressPct_progressBar.Location = new System.Drawing.Point(123, 23);
            this.JobProgressPct_progressBar.Name = "JobProgressPct_progressBar";
            this.JobProgressPct_progressBar.Size = new System.Drawing.Size(180, 10);
            // 
            // JobStartTime_label
            // 
            this.JobStartTime_label.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Regular);
            this.JobStartTime_label.Location = new System.Drawing.Point(21, 20);
            this.JobStartTime_label.Name = "JobStartTime_label";
            this.JobStartTime_label.Size = new System.Drawing.Size(100, 13);
            this.JobStartTime_label.Text = "5:00pm";
            this.JobStartTime_label.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // JobFinishTime_label
            // 
            this.JobFinishTime_label.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Regular);
            this.JobFinishTime_label.Location = new System.Drawing.Point(307, 20);
            this.JobFinishTime_label.Name = "JobFinishTime_label";
            this.JobFinishTime_label.Size = new System.Drawing.Size(100, 13);
            this.JobFinishTime_label.Text = "5:30pm";
            // 
            // WaitingState_readyStatus_48x48_UC
            // 
            this.WaitingState_readyStatus_48x48_UC.BackColor = System.Drawing.Color.Ivory;
            this.WaitingState_readyStatus_48x48_UC.BlinkActive = true;
            this.WaitingState_readyStatus_48x48_UC.DisabledImage = null;
            this.WaitingState_readyStatus_48x48_UC.EnabledImage = null;
            this.WaitingState_readyStatus_48x48_UC.GrayscaleLevel = 3;
            this.WaitingState_readyStatus_48x48_UC.IconBlinkEnable = true;
            this.WaitingState_readyStatus_48x48_UC.Location = new System.Drawing.Point(399, 1);
            this.WaitingState_readyStatus_48x48_UC.MiniStatus = CallaLio.MiniStatus_UC.MiniStatus_t.Automatic;
            this.WaitingState_readyStatus_48x48_UC.MotionActive = true;
            this.WaitingState_readyStatus_48x48_UC.Name = "WaitingState_readyStatus_48x48_UC";
            this.WaitingState_readyStatus_48x48_UC.ReadyStatus = CallaLio.ReadyStatus_48x48_UC.ReadyStatus_t.BusyIcon;
            this.WaitingState_readyStatus_48x48_UC.SetBackColor = System.Drawing.SystemColors.Control;
            this.WaitingState_readyStatus_48x48_UC.Size = new System.Drawing.Size(80, 64);
            this.WaitingState_readyStatus_48x48_UC.StatusText = " ";
            this.WaitingState_readyStatus_48x48_UC.StatusTextAuto = false;
            this.WaitingState_readyStatus_48x48_UC.TabIndex = 34;
            this.WaitingState_readyStatus_48x48_UC.TransparentColor = System.Drawing.Color.White;
            this.WaitingState_readyStatus_48x48_UC.WarningActive = false;
            this.WaitingState_readyStatus_48x48_UC.Click += new System.EventHandler(this.WaitingState_readyStatus_48x48_UC_Click);
            // 
            // JobName_label
            // 
            this.JobName_label.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Regular);
            this.JobName_label.Location = new System.Drawing.Point(1, 42);
            this.JobName_label.Name = "JobName_label";
            this.JobName_label.Size = new System.Drawing.Size(393, 31);
            this.JobName_label.Text = "model name";
            this.JobName_label.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // plateStatusIcon48x48_UC
            // 
            this.plateStatusIcon48x48_UC.BackColor = System.Drawing.Color.Ivory;
            this.plateStatusIcon48x48_UC.BlinkActive = false;
            this.plateStatusIcon48x48_UC.DisabledImage = null;
            this.plateStatusIcon48x48_UC.EnabledImage = null;
            this.plateStatusIcon48x48_UC.GrayscaleLevel = 3;
            this.plateStatusIcon48x48_UC.IconBlinkEnable = false;
            this.plateStatusIcon48x48_UC.IconName = "Text";
            this.plateStatusIcon48x48_UC.IconNameVisible = false;
            this.plateStatusIcon48x48_UC.Location = new System.Drawing.Point(285, 84);
            this.plateStatusIcon48x48_UC.MiniStatus = CallaLio.MiniStatus_UC.MiniStatus_t.Automatic;
            this.plateStatusIcon48x48_UC.MotionActive = false;
            this.plateStatusIcon48x48_UC.Name = "plateStatusIcon48x48_UC";
            this.plateStatusIcon48x48_UC.PlateStatus = CallaLio.PlateStatusIcon48x48_UC.PlateStatus_t.PlateUnknown;
            this.plateStatusIcon48x48_UC.SetBackColor = System.Drawing.SystemColors.Control;
            this.plateStatusIcon48x48_UC.Size = new System.Drawing.Size(48, 48);
            this.plateStatusIcon48x48_UC.TabIndex = 88;
            this.plateStatusIcon48x48_UC.TransparentColor = System.Drawing.Color.White;
            this.plateStatusIcon48x48_UC.WarningActive = false;
            this.plateStatusIcon48x48_UC.Click += new System.EventHandler(this.plateStatusIcon48x48_UC_Click);
            // 
            // Carriage_carriageStatusIcon48x48_UC
            // 
            this.Carriage_carriageStatusIcon48x48_UC.BackColor = System.Drawing.Color.Ivory;
            this.Carriage_carriageStatusIcon48x48_UC.BlinkActive = false;
            this.Carriage_carriageStatusIcon48x48_UC.CarriageStatus = CallaLio.CarriageStatusIcon48x48_UC.CarriageStatus_t.CarriageUnknown;
            this.Carriage_carriageStatusIcon48x48_UC.DisabledImage = null;
            this.Carriage_carriageStatusIcon48x48_UC.EnabledImage = null;
            this.Carriage_carriageStatusIcon48x48_UC.GrayscaleLevel = 3;
            this.Carriage_carriageStatusIcon48x48_UC.IconBlinkEnable = false;
            this.Carriage_carriageStatusIcon48x48_UC.IconName = "Text";
            this.Carriage_carriageStatusIcon48x48_UC.IconNameVisible = false;
            this.Carriage_carriageStatusIcon48x48_UC.Location = new System.Drawing.Point(357, 84);
            this.Carriage_carriageStatusIcon48x48_UC.MiniStatus = CallaLio.MiniStatus_UC.MiniStatus_t.Automatic;
            this.Carriage_carriageStatusIcon48x48_UC.MotionActive = false;
            this.Carriage_carriageStatusIcon48x48_UC.Name = "Carriage_carriageStatusIcon48x48_UC";
            this.Carriage_carriageStatusIcon48x48_UC.SetBackColor = System.Drawing.SystemColors.Control;
            this.Carriage_carriageStatusIcon48x48_UC.Size = new System.Drawing.Size(48, 48);
            this.Carriage_carriageStatusIcon48x48_UC.TabIndex = 86;
            this.Carriage_carriageStatusIcon48x48_UC.TransparentColor = System.Drawing.Color.White;
            this.Carriage_carriageStatusIcon48x48_UC.Visible = false;
            this.Carriage_carriageStatusIcon48x48_UC.WarningActive = false;
            this.Carriage_carriageStatusIcon48x48_UC.Click += new System.EventHandler(this.Carriage_carriageStatusIcon48x48_UC_Click);
            // 
            // JetSupport_PrintheadStatusIcon48x48_UC
            // 
            this.JetSupport_PrintheadStatusIcon48x48_UC.BackColor = System.Drawing.Color.Ivory;
            this.JetSupport_PrintheadStatusIcon48x48_UC.BlinkActive = false;
            this.JetSupport_PrintheadStatusIcon48x48_UC.DisabledImage = null;
            this.JetSupport_PrintheadStatusIcon48x48_UC.EnabledImage = null;
            this.JetSupport_PrintheadStatusIcon48x48_UC.GrayscaleLevel = 3;
            this.JetSupport_PrintheadStatusIcon48x48_UC.IconBlinkEnable = false;
            this.JetSupport_PrintheadStatusIcon48x48_UC.Location = new System.Drawing.Point(141, 82);
            this.JetSupport_PrintheadStatusIcon48x48_UC.MaterialKind = CallaLio.MaterialKind_t.SupportMaterial;
            this.JetSupport_PrintheadStatusIcon48x48_UC.MiniStatus = CallaLio.MiniStatus_UC.MiniStatus_t.Automatic;
            this.JetSupport_PrintheadStatusIcon48x48_UC.MotionActive = false;
            this.JetSupport_PrintheadStatusIcon48x48_UC.Name = "JetSupport_PrintheadStatusIcon48x48_UC";
            this.JetSupport_PrintheadStatusIcon48x48_UC.PrintheadStatus = CallaLio.PrintheadStatusIcon48x48_UC.PrnthdStatus_t.JetUnknown;
            this.JetSupport_PrintheadStatusIcon48x48_UC.PrintheadTest = CallaLio.PrintheadStatusIcon48x48_UC.PrnthdTest_t.JetTestOK;
            this.JetSupport_PrintheadStatusIcon48x48_UC.SetBackColor = System.Drawing.SystemColors.Control;
            this.JetSupport_PrintheadStatusIcon48x48_UC.Size = new System.Drawing.Size(48, 50);
            this.JetSupport_PrintheadStatusIcon48x48_UC.TabIndex = 84;
            this.JetSupport_PrintheadStatusIcon48x48_UC.TransparentColor = System.Drawing.Color.White;
            this.JetSupport_PrintheadStatusIcon48x48_UC.WarningActive = false;
            this.JetSupport_PrintheadStatusIcon48x48_UC.Click += new System.EventHandler(this.JetSupport_PrintheadStatusIcon48x48_UC_Click);
            // 
            // SystemTemps_thermalStatusIcon30x48_UC
            // 
            this.SystemTemps_thermalStatusIcon30x48_UC.BackColor = System.Drawing.Color.Ivory;
            this.SystemTemps_thermalStatusIcon30x48_UC.BlinkActive = false;
            this.SystemTemps_thermalStatusIcon30x48_UC.DisabledImage = null;
            this.SystemTemps_thermalStatusIcon30x48_UC.EnabledImage = null;
            this.SystemTemps_thermalStatusIcon30x48_UC.GrayscaleLevel = 3;
            this.SystemTemps_thermalStatusIcon30x48_UC.IconBlinkEnable = false;
            this.SystemTemps_thermalStatusIcon30x48_UC.IconName = "Text";
            this.SystemTemps_thermalStatusIcon30x48_UC.IconNameVisible = false;
            this.SystemTemps_thermalStatusIcon30x48_UC.Location = new System.Drawing.Point(87, 84);
            this.SystemTemps_thermalStatusIcon30x48_UC.MiniStatus = CallaLio.MiniStatus_UC.MiniStatus_t.Automatic;
            this.SystemTemps_thermalStatusIcon30x48_UC.MotionActive = false;
            this.SystemTemps_thermalStatusIcon30x48_UC.Name = "SystemTemps_thermalStatusIcon30x48_UC";
            this.SystemTemps_thermalStatusIcon30x48_UC.SetBackColor = System.Drawing.SystemColors.Control;
            this.SystemTemps_thermalStatusIcon30x48_UC.Size = new System.Drawing.Size(30, 48);
            this.SystemTemps_thermalStatusIcon30x48_UC.TabIndex = 38;
            this.SystemTemps_thermalStatusIcon30x48_UC.ThermalStatus = CallaLio.ThermalStatusIcon30x48_UC.ThermalStatus_t.ThermalUnknown;
            this.SystemTemps_thermalStatusIcon30x48_UC.TransparentColor = System.Drawing.Color.White;
            this.SystemTemps_thermalStatusIcon30x48_UC.WarningActive = false;
            this.SystemTemps_thermalStatusIcon30x48_UC.Click += new System.EventHandler(this.SystemTemps_thermalStatusIcon30x48_UC_Click);
            // 
            // JetBuild_PrintheadStatusIcon48x48_UC
            // 
            this.JetBuild_PrintheadStatusIcon48x48_UC.BackColor = System.Drawing.Color.Ivory;
            this.JetBuild_PrintheadStatusIcon48x48_UC.BlinkActive = false;
            this.JetBuild_PrintheadStatusIcon48x48_UC.DisabledImage = null;
            this.JetBuild_PrintheadStatusIcon48x48_UC.EnabledImage = null;
            this.JetBuild_PrintheadStatusIcon48x48_UC.GrayscaleLevel = 3;
            this.JetBuild_PrintheadStatusIcon48x48_UC.IconBlinkEnable = false;
            this.JetBuild_PrintheadStatusIcon48x48_UC.Location = new System.Drawing.Point(213, 82);
            this.JetBuild_PrintheadStatusIcon48x48_UC.MaterialKind = CallaLio.MaterialKind_t.BuildMaterial;
            this.JetBuild_PrintheadStatusIcon48x48_UC.MiniStatus = CallaLio.MiniStatus_UC.MiniStatus_t.Automatic;
            this.JetBuild_PrintheadStatusIcon48x48_UC.MotionActive = false;
            this.JetBuild_PrintheadStatusIcon48x48_UC.Name = "JetBuild_PrintheadStatusIcon48x48_UC";
            this.JetBuild_PrintheadStatusIcon48x48_UC.PrintheadStatus = CallaLio.PrintheadStatusIcon48x48_UC.PrnthdStatus_t.JetUnknown;
            this.JetBuild_PrintheadStatusIcon48x48_UC.PrintheadTest = CallaLio.PrintheadStatusIcon48x48_UC.PrnthdTest_t.JetTestUnknown;
            this.JetBuild_PrintheadStatusIcon48x48_UC.SetBackColor = System.Drawing.SystemColors.Control;
            this.JetBuild_PrintheadStatusIcon48x48_UC.Size = new System.Drawing.Size(48, 50);
            this.JetBuild_PrintheadStatusIcon48x48_UC.TabIndex = 36;
            this.JetBuild_PrintheadStatusIcon48x48_UC.TransparentColor = System.Drawing.Color.White;
            this.JetBuild_PrintheadStatusIcon48x48_UC.WarningActive = false;
            this.JetBuild_PrintheadStatusIcon48x48_UC.Click += new System.EventHandler(this.JetBuild_PrintheadStatusIcon48x48_UC_Click);
            // 
            // ScreenDelimiter1_panel
            // 
            this.ScreenDelimiter1_panel.BackColor = System.Drawing.SystemColors.ControlDarkDark;
            this.ScreenDelimiter1_panel.Location = new System.Drawing.Point(10, 188);
            this.ScreenDelimiter1_panel.Name = "ScreenDelimiter1_panel";
            this.ScreenDelimiter1_panel.Size = new System.Drawing.Size(460, 2);
            // 
            // PauseJob_iconClickable_UC
            // 
            this.PauseJob_iconClickable_UC.DisabledImage = null;
            this.PauseJob_iconClickable_UC.EnabledImage = ((System.Drawing.Image)(resources.GetObject("PauseJob_iconClickable_UC.EnabledImage")));
            this.PauseJob_iconClickable_UC.GrayscaleLevel = 3;
            this.PauseJob_iconClickable_UC.IconName = "Pause";
            this.PauseJob_iconClickable_UC.IconNameVisible = true;
            this.PauseJob_iconClickable_UC.Location = new System.Drawing.Point(206, 200);
            this.PauseJob_iconClickable_UC.Name = "PauseJob_iconClickable_UC";
            this.PauseJob_iconClickable_UC.Size = new System.Drawing.Size(64, 64);
            this.PauseJob_iconClickable_UC.TabIndex = 13;
            this.PauseJob_iconClickable_UC.TransparentColor = System.Drawing.Color.White;
            this.PauseJob_iconClickable_UC.Click += new System.EventHandler(this.PauseJob_iconClickable_UC_Click);
            // 
            // StatusDebug1_panel
            // 
            this.StatusDebug1_panel.Controls.Add(this.cutterVacStatusDebug_label);
            this.StatusDebug1_panel.Controls.Add(this.cameraStatusDebug_label);
            this.StatusDebug1_panel.Controls.Add(this.systemStateDebug_label);
            this.StatusDebug1_panel.Controls.Add(this.tanksStatusDebug_label);
            this.StatusDebug1_panel.Controls.Add(this.jobStatusDebug_label);
            this.StatusDebug1_panel.Controls.Add(this.tableStatusDebug_label);
            this.StatusDebug1_panel.Controls.Add(this.plateStatusDebug_label);
            this.StatusDebug1_panel.Controls.Add(this.jetBldStatusDebug_label);
            this.StatusDebug1_panel.Controls.Add(this.paperStatusDebug_label);
            this.StatusDebug1_panel.Controls.Add(this.jetSptStatusDebug_label);
            this.StatusDebug1_panel.Location = new System.Drawing.Point(6, 194);
            this.StatusDebug1_panel.Name = "StatusDebug1_panel";
            this.StatusDebug1_panel.Size = new System.Drawing.Size(471, 77);
            this.StatusDebug1_panel.Visible = false;
            // 
            // cutterVacStatusDebug_label
            // 
            this.cutterVacStatusDebug_label.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Regular);
            this.cutterVacStatusDebug_label.Location = new System.Drawing.Point(272, 57);
            this.cutterVacStatusDebug_label.Name = "cutterVacStatusDebug_label";
            this.cutterVacStatusDebug_label.Size = new System.Drawing.Size(195, 15);
            this.cutterVacStatusDebug_label.Text = "cutter/vuc:";
            // 
            // cameraStatusDebug_label
            // 
            this.cameraStatusDebug_label.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Regular);
            this.cameraStatusDebug_label.Location = new System.Drawing.Point(272, 43);
            this.cameraStatusDebug_label.Name = "cameraStatusDebug_label";
            this.cameraStatusDebug_label.Size = new System.Drawing.Size(195, 15);
            this.cameraStatusDebug_label.Text = "camera:";
            // 
            // systemStateDebug_label
            // 
            this.systemStateDebug_label.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Regular);
            this.systemStateDebug_label.Location = new System.Drawing.Point(1, 15);
            this.systemStateDebug_label.Name = "systemStateDebug_label";
            this.systemStateDebug_label.Size = new System.Drawing.Size(190, 15);
            this.systemStateDebug_label.Text = "system:";
            // 
            // tanksStatusDebug_label
            // 
            this.tanksStatusDebug_label.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Regular);
            this.tanksStatusDebug_label.Location = new System.Drawing.Point(272, 29);
            this.tanksStatusDebug_label.Name = "tanksStatusDebug_label";
            this.tanksStatusDebug_label.Size = new System.Drawing.Size(195, 15);
            this.tanksStatusDebug_label.Text = "tanks:";
            // 
            // jobStatusDebug_label
            // 
            this.jobStatusDebug_label.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Regular);
            this.jobStatusDebug_label.Location = new System.Drawing.Point(1, 1);
            this.jobStatusDebug_label.Name = "jobStatusDebug_label";
            this.jobStatusDebug_label.Size = new System.Drawing.Size(190, 15);
            this.jobStatusDebug_label.Text = "job:";
            // 
            // tableStatusDebug_label
            // 
            this.tableStatusDebug_label.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Regular);
            this.tableStatusDebug_label.Location = new System.Drawing.Point(1, 43);
            this.tableStatusDebug_label.Name = "tableStatusDebug_label";
            this.tableStatusDebug_label.Size = new System.Drawing.Size(190, 15);
            this.tableStatusDebug_label.Text = "table:";
            // 
            // plateStatusDebug_label
            // 
            this.plateStatusDebug_label.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Regular);
            this.plateStatusDebug_label.Location = new System.Drawing.Point(1, 29);
            this.plateStatusDebug_label.Name = "plateStatusDebug_label";
            this.plateStatusDebug_label.Size = new System.Drawing.Size(190, 15);
            this.plateStatusDebug_label.Text = "plate:";
            // 
            // jetBldStatusDebug_label
            // 
            this.jetBldStatusDebug_label.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Regular);
            this.jetBldStatusDebug_label.Location = new System.Drawing.Point(272, 1);
            this.jetBldStatusDebug_label.Name = "jetBldStatusDebug_label";
            this.jetBldStatusDebug_label.Size = new System.Drawing.Size(195, 15);
            this.jetBldStatusDebug_label.Text = "jetB:";
            // 
            // paperStatusDebug_label
            // 
            this.paperStatusDebug_label.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Regular);
            this.paperStatusDebug_label.Location = new System.Drawing.Point(1, 57);
            this.paperStatusDebug_label.Name = "paperStatusDebug_label";
            this.paperStatusDebug_label.Size = new System.Drawing.Size(190, 15);
            this.paperStatusDebug_label.Text = "paper:";
            // 
            // jetSptStatusDebug_label
            // 
            this.jetSptStatusDebug_label.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Regular);
            this.jetSptStatusDebug_label.Location = new System.Drawing.Point(272, 15);
            this.jetSptStatusDebug_label.Name = "jetSptStatusDebug_label";
            this.jetSptStatusDebug_label.Size = new System.Drawing.Size(195, 15);
            this.jetSptStatusDebug_label.Text = "jetS:";
            // 
            // Pause_button
            // 
            this.Pause_button.Location = new System.Drawing.Point(0, 0);
            this.Pause_button.Name = "Pause_button";
            this.Pause_button.Size = new System.Drawing.Size(72, 20);
            this.Pause_button.TabIndex = 2;
            // 
            // SimulationTimer_timer
            // 
            this.SimulationTimer_timer.Tick += new System.EventHandler(this.SimulationTimer_timer_Tick);
            // 
            // GoBackSubMenu1_iconClickable48x48_UC
            // 
            this.GoBackSubMenu1_iconClickable48x48_UC.DisabledImage = null;
            this.GoBackSubMenu1_iconClickable48x48_UC.EnabledImage = ((System.Drawing.Image)(resources.GetObject("GoBackSubMenu1_iconClickable48x48_UC.EnabledImage")));
            this.GoBackSubMenu1_iconClickable48x48_UC.GrayscaleLevel = 3;
            this.GoBackSubMenu1_iconClickable48x48_UC.IconName = "icon-name";
            this.GoBackSubMenu1_iconClickable48x48_UC.IconNameVisible = true;
            this.GoBackSubMenu1_iconClickable48x48_UC.Location = new System.Drawing.Point(0, 0);
            this.GoBackSubMenu1_iconClickable48x48_UC.Name = "GoBackSubMenu1_iconClickable48x48_UC";
            this.GoBackSubMenu1_iconClickable48x48_UC.Size = new System.Drawing.Size(64, 64);
            this.GoBackSubMenu1_iconClickable48x48_UC.TabIndex = 0;
            this.GoBackSubMenu1_iconClickable48x48_UC.TransparentColor = System.Drawing.Color.White;
            // 
            // JobWaitingState_Form
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.ClientSize = new System.Drawing.Size(492, 286);
            this.ControlBox = false;
            this.Controls.Add(this.JobWaitingStateMainMenu_panel);
            this.Controls.Add(this.Pause_button);
            this.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Regular);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "JobWaitingState_Form";
            this.Text = "Waiting";
            this.Load += new System.EventHandler(this.JobWaitingState_Form_Load);
            this.Closed += new System.EventHandler(this.JobWaitingState_Form_Closed);
            this.GotFocus += new System.EventHandler(this.JobWaitingState_Form_GotFocus);
            this.JobWaitingStateMainMenu_panel.ResumeLayout(false);
            this.StatusDebug1_panel.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        /// <summary>
        /// Initialize the form.
        /// </summary>
        private void JobWaitingState_Form_Load(object sender, EventArgs e)
        {
            SuspendLayout();

            // Cache the device and model objects once; the update and click handlers read these
            // fields rather than asking EZPstatus again.
            m_printerStatus = m_EZPstatus.GetPrinterStatus();
            m_cableCollection = m_EZPstatus.GetCableCollection();
            m_cameraDevice = m_EZPstatus.GetCameraDevice();
            m_cutterVacuumDevices = m_EZPstatus.GetCutterVacuumDevices();
            m_carriageDevice = m_EZPstatus.GetCarriageDevice();
            m_jetDevices = m_EZPstatus.GetJetDevices();
            m_paperDevice = m_EZPstatus.GetPaperDevice();
            m_plateDevice = m_EZPstatus.GetPlateDevice();
            m_jobModel = m_EZPstatus.GetJobModel();
            m_tableDevice = m_EZPstatus.GetTableDevice();
            m_tankDevices = m_EZPstatus.GetTankDevices();
            m_thermalDevices = m_EZPstatus.GetThermalDevices();

            // Visible at first because we might not have a value.
            // Hide it as soon as we can.

            ProgressBarWorkaround_panel.Visible = true;
            // With 4, the cover panel disappears on the fifth update that sees printed layers: the
            // counts go 4, 3, 2, 1, 0, then 0 hides the panel and drops to -1, which ends the
            // countdown.
            ProgressBarWorkaroundCount = 4;

            m_carriageDirtyDataCount = 0;
            m_jetsDirtyDataCount = 0;
            m_jobDirtyDataCount = 0;
            m_plateDirtyDataCount = 0;
            m_thermalDirtyDataCount = 0;
            // Zero makes the first update go 0 to -1 and set the pause icon from
            // GetSystemJobPauseAllowed right away.
            m_iconReenableTimer = 0;

            // The cache starts empty, so the first differing job name is written to the label.
            m_jobNameLast = "";

            // set-up simulation timer most like a state.
            if (m_EZPstatus.GetSimulationMode())
            {
                // The timer runs only in simulation mode; its Tick handler moves the simulated
                // system out of the waiting state.
                SimulationTimer_timer.Enabled = true;
                m_EZPstatus.SetPrinterStatusText_sim("");
            }

            ResumeLayout();

        }   // JobWaitingState_Form_Load()

        /// <summary>
        /// hides to the form so it isn't doing a lot of updating.
        /// </summary>
        public void HibernateForm()
        {

            // Re-covers the progress area and restarts the countdown, as Load does, so the area is
            // uncovered again only after five more updates with printed layers.
            ProgressBarWorkaround_panel.Visible = true;
            ProgressBarWorkaroundCount = 4;

            Visible = false;

            // Stopped so a hidden form does not keep driving simulated state changes;
            // JobWaitingStateUpdate turns it back on when the form wakes.
            SimulationTimer_timer.Enabled = false;

            m_hibernating = true;

            // Drops any pending pause-icon lockout so the first update after waking sets the icon
            // from the pause-allowed rule again.
            m_iconReenableTimer = 0;
        }   // HibernateForm()

        /// <summary>
        /// closes out the form tidily
        /// </summary>
        public void CloseOutForm()
        {
            // Stopping the timer first keeps a tick from reaching HibernateForm on a closed and
            // disposed form.
            SimulationTimer_timer.Enabled = false;

            Close();
            Dispose();
        }   // CloseOutForm()

        /// <summary>
        /// updates the JobWaiting state form's dynamic data
        /// This is called from the main update timer in field status update mode.
        /// </summary>
        public void JobWaitingStateUpdate()
        {
            // After a click sets 8, calls 1 to 7 leave it at 7 down to 1 with the icon disabled,
            // and call 8 reaches 0 and applies the pause-allowed rule. Later calls go to -1 and
            // stay there, so the rule is then applied on every update.
            if (m_iconReenableTimer >= 0)
            {
                m_iconReenableTimer--;
            }

            if (m_iconReenableTimer <= 0)
            {
                PauseJob_iconClickable_UC.Enabled = m_EZPstatus.GetSystemJobPauseAllowed();
            }

            // Wakes a hibernated form on the first update after HibernateForm.
            if (m_hibernating)
            {
                m_hibernating = false;
                BringToFront();
                Visible = true;

                if (m_EZPstatus.GetSimulationMode())
                {
                    SimulationTimer_timer.Enabled = true;
                }
            }

            // Handle greyed out progress bar initialization.
            if ((ProgressBarWorkaroundCount >= 0) && (m_jobModel.GetJobNumberOfLayersPrinted() > 0))
            {
                // The cover panel is hidden only when the countdown has reached exactly zero; the
                // decrement below then takes it to -1 and the outer test stops running.
                if (ProgressBarWorkaroundCount == 0)
                {
                    ProgressBarWorkaround_panel.Visible = false;
                }

                ProgressBarWorkaroundCount--;
            }

            // Update dynamic data for Job.
            if (m_jobModel.GetDirtyData(ref m_jobDirtyDataCount))
            {
                JobModel.JobModelState_t state = m_jobModel.GetJobState();

                Boolean extraCoolingRequired = m_jobModel.GetExtraCoolingRequired();

                DateTime start = m_jobModel.GetJobStartTime();
                DateTime end = m_jobModel.GetJobFinishTime();
                Int32 sec = m_jobModel.GetJobTotalTime_sec();
                // A year before 2000 is treated as "no time set", which shows an empty string
                // instead of a formatted date.
                String startTime = (start.Year < 2000) ? "" : m_EZPstatus.FutureDateTimeStr(start);
                // With no finish time, the total job time is shown in whole hours by integer
                // division, e.g. 9000 s gives 9000 / 3600 = 2, shown as " 2 hrs"; a total of 0 or
                // less shows nothing.
                String endTime = (end.Year < 2000) ? ((sec > 0) ? String.Format(" {0} hrs", sec / (60 * 60)) : "") : m_EZPstatus.FutureDateTimeStr(end);

                // Both labels are rewritten together, and only when either text differs.
                if ((JobStartTime_label.Text != startTime)
                 || (JobFinishTime_label.Text != endTime))
                {
                    JobStartTime_label.Text = startTime;
                    JobFinishTime_label.Text = endTime;
                }

                // Progress is drawn only once the job reports a layer total above zero.
                if (m_jobModel.GetJobNumberOfLayersTotal() > 0)
                {
                    Int32 seconds = m_jobModel.GetJobElapsedTime_sec();
                    // Value is clamped below, so once elapsed time passes the total this test
                    // stays true and the bar is reassigned on every dirty update.
                    if (seconds != JobProgressPct_progressBar.Value)
                    {
                        JobProgressPct_progressBar.Maximum = (Int32)m_jobModel.GetJobTotalTime_sec();
                        // The bar runs in seconds: the maximum is the total job time, and the
                        // value is elapsed time clamped to it, e.g. elapsed 5400 s with a total of
                        // 3600 s gives a value of 3600.
                        JobProgressPct_progressBar.Value = Math.Min((Int32)seconds, JobProgressPct_progressBar.Maximum);

                        // Workaround for grayscale color handling.
                        JobProgressPct_progressBar.Invalidate();
                    }
                }

                // The label is set only when the model's name differs from the cached one.
                if (m_jobNameLast != m_jobModel.GetJobName())
                {
                    m_jobNameLast = m_jobModel.GetJobName();
                    JobName_label.Text = m_jobNameLast;
                }
            }

            // Update dynamic data for Thermal Devices
            if (m_thermalDevices.GetDirtyData(ref m_thermalDirtyDataCount))
            {
                ThermalDevices.ThermalStatus_t ThermalStatus;
                ThermalStatusIcon30x48_UC.ThermalStatus_t dispThrmlStat;
                Boolean thrmlErr;

                ThermalStatus = m_thermalDevices.GetAnyThermalStatus();

                // Only a healthy device or out-of-range reading counts as no error, so an
                // out-of-range reading shows the beyond-range icon without warning or blink, while
                // stabilizing and every fault make the icon warn and blink.
                thrmlErr = ((ThermalStatus != ThermalDevices.ThermalStatus_t.ThermalDeviceOK) &&
                            (ThermalStatus != ThermalDevices.ThermalStatus_t.ThermalOutOfRange));

                switch (ThermalStatus)
                {
                    // Any status not listed falls back to the normal icon, yet thrmlErr is still
                    // true for it, so that icon warns and blinks.
                    default:
                    case ThermalDevices.ThermalStatus_t.ThermalDeviceOK:
                        dispThrmlStat = ThermalStatusIcon30x48_UC.ThermalStatus_t.ThermalNormal;
                        break;
                    case ThermalDevices.ThermalStatus_t.ThermalOutOfRange:
                        dispThrmlStat = ThermalStatusIcon30x48_UC.ThermalStatus_t.ThermalBeyondRange;
                        break;
                    case ThermalDevices.ThermalStatus_t.ThermalFaultComm:
                        dispThrmlStat = ThermalStatusIcon30x48_UC.ThermalStatus_t.ThermalFaultComm;
                        break;
                    case ThermalDevices.ThermalStatus_t.ThermalFaultOver:
                        dispThrmlStat = ThermalStatusIcon30x48_UC.ThermalStatus_t.ThermalFaultOver;
                        break;
                    case ThermalDevices.ThermalStatus_t.ThermalFaultUnder:
                        dispThrmlStat = ThermalStatusIcon30x48_UC.ThermalStatus_t.ThermalFaultUnder;
                        break;
                    case ThermalDevices.ThermalStatus_t.ThermalStabilizing:
                        dispThrmlStat = ThermalStatusIcon30x48_UC.ThermalStatus_t.ThermalStablization;
                        break;
                }

                SystemTemps_thermalStatusIcon30x48_UC.ThermalStatus = dispThrmlStat;
                SystemTemps_thermalStatusIcon30x48_UC.WarningActive = thrmlErr;
                SystemTemps_thermalStatusIcon30x48_UC.BlinkActive = thrmlErr;
                SystemTemps_thermalStatusIcon30x48_UC.MiniStatus = MiniStatus_UC.MiniStatus_t.Automatic;
            }

            // Update dynamic data for Jet Devices
            if (m_jetDevices.GetDirtyData(ref m_jetsDirtyDataCount))
            {
                // get statuses from JetDevices  w/out changing modes
                JetDevices.JetState_t eTmpJetState;
                JetDevices.JetTestResult_t eTmpJetTestState;
                Boolean jetSs;
                Boolean jetFtlt;

                // Support jet
                eTmpJetState = m_jetDevices.GetJetState(JetKind_t.JetSpt);
                eTmpJetTestState = m_jetDevices.GetJetTest(JetKind_t.JetSpt);
                JetDevices.JetCalState_t eTmpCalState = m_jetDevices.GetJetCalState(JetKind_t.JetSpt);

                // Each printhead icon is set from the jet state and test result; blinking follows
                // jet preparation, and the warning follows the jet fault flag.
                JetSupport_PrintheadStatusIcon48x48_UC.SetPrintheadStatus(eTmpJetState, eTmpJetTestState);
                jetSs = m_jetDevices.GetJetPrepActive(JetKind_t.JetSpt);
                jetFtlt = m_jetDevices.GetJetFaulted(JetKind_t.JetSpt);

                JetSupport_PrintheadStatusIcon48x48_UC.BlinkActive = jetSs;
                JetSupport_PrintheadStatusIcon48x48_UC.WarningActive = jetFtlt;
                JetSupport_PrintheadStatusIcon48x48_UC.MiniStatus = MiniStatus_UC.MiniStatus_t.Automatic;
                // Build jet
                eTmpJetState = m_jetDevices.GetJetState(JetKind_t.JetBld);
                eTmpJetTestState = m_jetDevices.GetJetTest(JetKind_t.JetBld);
                eTmpCalState = m_jetDevices.GetJetCalState(JetKind_t.JetBld);

                JetBuild_PrintheadStatusIcon48x48_UC.SetPrintheadStatus(eTmpJetState, eTmpJetTestState);
                jetSs = m_jetDevices.GetJetPrepActive(JetKind_t.JetBld);
                jetFtlt = m_jetDevices.GetJetFaulted(JetKind_t.JetBld);

                JetBuild_PrintheadStatusIcon48x48_UC.BlinkActive = jetSs;
                JetBuild_PrintheadStatusIcon48x48_UC.WarningActive = jetFtlt;
                JetBuild_PrintheadStatusIcon48x48_UC.MiniStatus = MiniStatus_UC.MiniStatus_t.Automatic;
            }

            // Update dynamic data for Carriage.
            if (m_carriageDevice.GetDirtyData(ref m_carriageDirtyDataCount))
            {
                Boolean carrp5Flt;

                carrp5Flt = m_carriageDevice.GetCarriageFaultActive();

                // The carriage icon is shown only while a carriage fault is active; it blinks
                // while homing.
                Carriage_carriageStatusIcon48x48_UC.Visible = carrp5Flt;
                Carriage_carriageStatusIcon48x48_UC.SetCarriageStatus(m_carriageDevice.GetCarriageState());
                Carriage_carriageStatusIcon48x48_UC.BlinkActive = m_carriageDevice.GetCarriageHoming();
                Carriage_carriageStatusIcon48x48_UC.WarningActive = m_carriageDevice.GetCarriageFaultActive();
                Carriage_carriageStatusIcon48x48_UC.MiniStatus = MiniStatus_UC.MiniStatus_t.Automatic;
            }

            // Update dynamic data for Plate.
            if (m_plateDevice.GetDirtyData(ref m_plateDirtyDataCount))
            {
                PlateDevice.PlateState_t plateState;

                plateState = m_plateDevice.GetPlateState();

                // The plate icon mirrors the plate state reported by the device whenever the plate
                // data changes.
                plateStatusIcon48x48_UC.SetPlateStatus(plateState);
                plateStatusIcon48x48_UC.MiniStatus = MiniStatus_UC.MiniStatus_t.Automatic;
            }

            // check state of engineering mode
            Boolean showDebugStatus = m_printerStatus.GetEngineeringMode();

            // Visibility is assigned only when it changes, so the panel is not touched on every
            // call.
            if (StatusDebug1_panel.Visible != showDebugStatus)
            {
                StatusDebug1_panel.Visible = showDebugStatus;
            }

            // if any status items are displayed, update their status debug labels
            if (showDebugStatus)
            {
                String statString;

                // Unlike the icon sections, the debug labels are rebuilt on every call while
                // engineering mode is on, without checking dirty counters.
                statString = String.Format("(system: {0})", m_printerStatus.GetSystemState().ToString());
                systemStateDebug_label.Text = statString;

                statString = String.Format("(paper: {0})", m_paperDevice.GetPaperState().ToString());
                paperStatusDebug_label.Text = statString;

                statString = String.Format("(plate: {0} bc: {1})", m_plateDevice.GetPlateState().ToString(),
                                           m_plateDevice.GetBarcode());
                plateStatusDebug_label.Text = statString;

                statString = String.Format("(job: {0} {1}/{2})", m_jobModel.GetJobState().ToString(),
                                           m_jobModel.GetJobNumberOfLayersPrinted(), m_jobModel.GetJobNumberOfLayersTotal());
                jobStatusDebug_label.Text = statString;

                // could use the JetStatusText but those get cleared inadvertantly and 
                // the debug wouldn't work as well.
                statString = String.Format("(jetB: {0}, {1})", m_jetDevices.BuildJet.GetJetState().ToString(),
                                           m_jetDevices.BuildJet.GetJetTest().ToString());
                jetBldStatusDebug_label.Text = statString;

                statString = String.Format("(jetS: {0}, {1})", m_jetDevices.SupportJet.GetJetState().ToString(),
                                           m_jetDevices.SupportJet.GetJetTest().ToString());
                jetSptStatusDebug_label.Text = statString;

                statString = String.Format("(table: {0} {1} {2})", m_tableDevice.GetTableState().ToString(),
                                           m_tableDevice.GetTablePosition_mils(), m_tableDevice.GetTopOfFoamPosition_mils());
                tableStatusDebug_label.Text = statString;

                UInt32 build_level;
                UInt32 support_level;

                support_level = (UInt32)m_tankDevices.GetMaterialLevel(MaterialKind_t.SupportMaterial);
                build_level = (UInt32)m_tankDevices.GetMaterialLevel(MaterialKind_t.BuildMaterial);

                // The tank text comes from each tank object's ToString.
                statString = String.Format("(tanks: S-{0} B-{1})", m_tankDevices.SupportTank.ToString(),
                                           m_tankDevices.BuildTank.ToString());
                tanksStatusDebug_label.Text = statString;

                statString = String.Format("(camera: {0})", m_cameraDevice.GetCameraState().ToString());
                cameraStatusDebug_label.Text = statString;

                statString = String.Format("(cut/vac: {0}, {1})", m_cutterVacuumDevices.GetCutterStateStr(), m_cutterVacuumDevices.GetVacuumStateStr());
                cutterVacStatusDebug_label.Text = statString;

            }   // if (m_printerStatus.GetEngineeringMode())
        }   // JobWaitingStateUpdate()

        /// <summary>
        /// timer to simulate printing states on the workstation only
        /// </summary>
        private void SimulationTimer_timer_Tick(object sender, EventArgs e)
        {
            // Once the system leaves the waiting state, this form hibernates and does nothing else
            // on this tick.
            if (m_EZPstatus.GetPrinterStatus().GetSystemState() != PrinterStatus.PrinterState_t.JobWaiting_st)
            {
                HibernateForm();
                return;     // jumps state
            }

            if (m_EZPstatus.GetSimulationMode())
            {
                // A disconnected cable, or paper that is empty, jammed or faulted or has a sensor
                // fault, switches the simulation to the paused state and asks for the cover to
                // open.
                if (m_cableCollection.GetAnyCableDisconnectActive()
                 || (m_paperDevice.GetPaperState() == PaperDevice.PaperState_t.PaperDeviceEmpty)
                 || (m_paperDevice.GetPaperState() == PaperDevice.PaperState_t.PaperDeviceJammed)
                 || (m_paperDevice.GetPaperState() == PaperDevice.PaperState_t.PaperDeviceFault)
                 || (m_paperDevice.GetPaperState() == PaperDevice.PaperState_t.PaperSensorFault))
                {
                    m_EZPstatus.ChangeSystemStates_sim(PrinterStatus.PrinterState_t.JobPaused_st);
                    m_EZPstatus.RequestCoverOpen_sim();
                }
                else if (m_EZPstatus.GetSystemJobResumeAllowed())
                {
                    // Resuming also needs a closed cover; otherwise the state stays waiting and
                    // the check repeats on the next tick.
                    if (m_printerStatus.GetCoverClosed())
                    {
                        m_EZPstatus.ChangeSystemStates_sim(PrinterStatus.PrinterState_t.JobRunning_st);
                    }
                }
            }
        }   // SimulationTimer_timer_Tick()

        /// <summary>
        /// Ready Status Form Call
        /// </summary>
        private void WaitingState_readyStatus_48x48_UC_Click(object sender, EventArgs e)
        {
            SuspendLayout();

            // A single ready-status form lives on EZPstatus; a new one is made only when none
            // exists or the old one was disposed.
            if ((m_EZPstatus.m_readyStatus_Form == null) || m_EZPstatus.m_readyStatus_Form.IsDisposed)
            {
                m_EZPstatus.m_readyStatus_Form = new ReadyStatus_Form(m_EZPstatus);
                m_EZPstatus.m_readyStatus_Form.TopMost = false;
                m_EZPstatus.m_readyStatus_Form.Show();
                // Shown first, then centred on this form and moved 20 pixels down, e.g. this form
                // at (0,0) sized 492x286 with a 300x200 child gives x = 246 - 150 = 96 and y = 143
                // + 5 - 100 + 15 = 63.
                m_EZPstatus.m_readyStatus_Form.Location = new Point(Location.X + (Size.Width / 2) - (m_EZPstatus.m_readyStatus_Form.Size.Width / 2),
                                                                    Location.Y + (Size.Height / 2) + 5 - (m_EZPstatus.m_readyStatus_Form.Size.Height / 2) + 15);
            }

            // Ownership and focus are set on every click, whether the form is new or reused.
            m_EZPstatus.m_readyStatus_Form.OwnedBySystemStateForm = true;
            m_EZPstatus.m_readyStatus_Form.Owner = this;
            m_EZPstatus.m_readyStatus_Form.Focus();

            ResumeLayout();
        }   // WaitingState_readyStatus_48x48_UC_Click()

        /// <summary>
        /// Call Job Pause Parameters Form
        /// </summary>
        private void PauseJob_iconClickable_UC_Click(object sender, EventArgs e)
        {
            PauseJob_iconClickable_UC.Enabled = false;
            // Locks the pause icon for eight update calls so it cannot be clicked again while the
            // pause command takes effect.
            m_iconReenableTimer = 8;
            m_EZPstatus.CmdJobPause();
        }   // PauseJob_iconClickable_UC_Click()

        /// <summary>
        /// printhead info form call
        /// </summary>
        void ShowPrintheadInfoForm(JetKind_t whichJet)
        {
            // This screen always asks the printhead form to hide the calibration result.
            Boolean hideCalResult = true;

            SuspendLayout();

            JetKind_t finalJet = whichJet;

            if ((m_EZPstatus.m_printheadInfo_Form == null) || m_EZPstatus.m_printheadInfo_Form.IsDisposed)
            {
                // For a combined jet or no jet, finalJet ends up as GetUserSelectedJet(); both
                // icon handlers here pass a single jet, so they skip this block.
                if ((whichJet == JetKind_t.JetBldSpt) || (whichJet == JetKind_t.JetNone))
                {
                    if (!m_jetDevices.BuildJet.GetJetReady())
                    {
                        finalJet = JetKind_t.JetBld;
                    }
                    else if (!m_jetDevices.SupportJet.GetJetReady())
                    {
                        finalJet = JetKind_t.JetSpt;
                    }

                    if ((whichJet == JetKind_t.JetBldSpt) || (whichJet == JetKind_t.JetNone))
                    {
                        finalJet = m_jetDevices.GetUserSelectedJet();
                    }
                }

                m_EZPstatus.m_printheadInfo_Form = new PrintheadInfo_Form(m_EZPstatus, finalJet, hideCalResult);
                m_EZPstatus.m_printheadInfo_Form.TopMost = false;
                m_EZPstatus.m_printheadInfo_Form.Show();
                // Centred with integer division and moved 15 pixels down, e.g. width 492 and child
                // width 300 give x = Location.X + 96.
                m_EZPstatus.m_printheadInfo_Form.Location = new Point(Location.X + ((Width - m_EZPstatus.m_printheadInfo_Form.Size.Width) / 2),
                                                                      Location.Y + ((Height - m_EZPstatus.m_printheadInfo_Form.Size.Height) / 2) + 15);
            }
            else if (m_EZPstatus.m_printheadInfo_Form.GetHibernate())
            {
                // A hibernating printhead form is woken with the requested jet and refreshed,
                // instead of being rebuilt.
                m_EZPstatus.m_printheadInfo_Form.SetHibernate(false, finalJet, hideCalResult);
                m_EZPstatus.m_printheadInfo_Form.UpdateAllData();
            }

            m_EZPstatus.m_printheadInfo_Form.OwnedBySystemStateForm = true;
            m_EZPstatus.m_printheadInfo_Form.Owner = this;
            m_EZPstatus.m_printheadInfo_Form.Focus();

            ResumeLayout();
        }   // void ShowPrintheadInfoForm()

        /// <summary>
        /// Call Thermal Info Form
        /// </summary>
        private void SystemTemps_thermalStatusIcon30x48_UC_Click(object sender, EventArgs e)
        {
            SuspendLayout();

            // Same single-instance rule as the other info forms, with a hibernating thermal form
            // woken in place.
            if ((m_EZPstatus.m_thermalInfo_Form == null) || m_EZPstatus.m_thermalInfo_Form.IsDisposed)
            {
                m_EZPstatus.m_thermalInfo_Form = new TemperatureInfo_Form(m_EZPstatus);
                m_EZPstatus.m_thermalInfo_Form.TopMost = false;
                m_EZPstatus.m_thermalInfo_Form.Show();
                m_EZPstatus.m_thermalInfo_Form.Location = new Point(Location.X + ((Width - m_EZPstatus.m_thermalInfo_Form.Size.Width) / 2),
                                                                    Location.Y + ((Height - m_EZPstatus.m_thermalInfo_Form.Size.Height) / 2) + 15);
            }
            else if (m_EZPstatus.m_thermalInfo_Form.GetHibernate())
            {
                m_EZPstatus.m_thermalInfo_Form.SetHibernate(false);
            }

            m_EZPstatus.m_thermalInfo_Form.OwnedBySystemStateForm = true;
            m_EZPstatus.m_thermalInfo_Form.Owner = this;
            m_EZPstatus.m_thermalInfo_Form.Focus();

            ResumeLayout();
        }   // SystemTemps_thermalStatusIcon30x48_UC_Click()

        /// <summary>
        /// Call Support Printhead Info Form
        /// </summary>
        private void JetSupport_PrintheadStatusIcon48x48_UC_Click(object sender, EventArgs e)
        {
            ShowPrintheadInfoForm(JetKind_t.JetSpt);
        }   // JetSupport_PrintheadStatusIcon48x48_UC_Click()

        /// <summary>
        /// Call Build Printhead Info Form
        /// </summary>
        private void JetBuild_PrintheadStatusIcon48x48_UC_Click(object sender, EventArgs e)
        {
            ShowPrintheadInfoForm(JetKind_t.JetBld);
        }   // JetBuild_PrintheadStatusIcon48x48_UC_Click()

        /// <summary>
        /// Carriage icon click; no manual homing from this state.
        /// </summary>
        private void Carriage_carriageStatusIcon48x48_UC_Click(object sender, EventArgs e)
        {
            // The carriage icon opens nothing from this screen; clicking it leaves the display
            // unchanged.
            SuspendLayout();

            ResumeLayout();
        }   // Carriage_carriageStatusIcon48x48_UC_Click()

        /// <summary>
        /// Call Plate Info Form
        /// </summary>
        private void plateStatusIcon48x48_UC_Click(object sender, EventArgs e)
        {
            SuspendLayout();

            // The plate form has no hibernation branch; an existing, undisposed one is simply
            // owned again and focused.
            if ((m_EZPstatus.m_plateInfo_Form == null) || m_EZPstatus.m_plateInfo_Form.IsDisposed)
            {
                m_EZPstatus.m_plateInfo_Form = new PlateInfo_Form(m_EZPstatus);
                m_EZPstatus.m_plateInfo_Form.TopMost = false;
                m_EZPstatus.m_plateInfo_Form.Show();
                m_EZPstatus.m_plateInfo_Form.Location = new Point(Location.X + ((Width - m_EZPstatus.m_plateInfo_Form.Size.Width) / 2),
                                                                  Location.Y + ((Height - m_EZPstatus.m_plateInfo_Form.Size.Height) / 2) + 15);
            }

            m_EZPstatus.m_plateInfo_Form.OwnedBySystemStateForm = true;
            m_EZPstatus.m_plateInfo_Form.Owner = this;
            m_EZPstatus.m_plateInfo_Form.Focus();


            ResumeLayout();
        }   // plateStatusIcon48x48_UC_Click()

        /// <summary>
        /// The cover panel was added to the main panel first, so it starts on top of the bar;
        /// bringing the bar to the front and invalidating it puts the bar above the cover whenever
        /// the form gets focus.
        /// </summary>
        private void JobWaitingState_Form_GotFocus(object sender, EventArgs e)
        {
            // progress bar workaround
            JobProgressPct_progressBar.BringToFront();
            JobProgressPct_progressBar.Invalidate();
        }

        private void JobWaitingState_Form_Closed(object sender, EventArgs e)
        {

        }
    }
}
