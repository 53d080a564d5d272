/*
 * Shows the status of a print job in a Windows Forms dialog. It reads the job model and printer
 * status that EZPstatus hands over and displays layers printed and total, volume calibration
 * iterations, and printhead failure counts; in engineering mode it also shows thermal
 * out-of-tolerance counts per device. The constructor gathers these objects and arranges the
 * layout through ShowToots. Load fills every field and starts a one-second timer, which calls
 * UpdateAllData again only when the model reports changed data. The host can hide and resume the
 * form with SetHibernate or end it with CloseOutForm, and the Job Log icon fetches the job's stats
 * file over TFTP and opens it in Notepad.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;

namespace CallaLio
{
	/// <summary>
    /// Provides information about the a job currently being prepared, printed, or finished,
	/// and potentially allows the operator access to the job file for future reference.
	/// </summary>
	public class JobStatus_Form : System.Windows.Forms.Form
    {
        #region Components and constructors

        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.Timer UpdateJobStatus_timer;
        private IconClickable_UC Done_iconClickable_UC;
        private System.Windows.Forms.Label NumberOfLayersPrinted;
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.Label label2;
		private System.Windows.Forms.Label NumberOfLayersTotal;
		private System.Windows.Forms.Label label3;
		private System.Windows.Forms.Label label4;
		private System.Windows.Forms.Label label5;
		private System.Windows.Forms.Label label6;
		private System.Windows.Forms.Label label7;
		private System.Windows.Forms.Label label8;
		private System.Windows.Forms.Label label9;
		private System.Windows.Forms.Label BuildLowPreCal;
		private System.Windows.Forms.Label BuildHighPreCal;
		private System.Windows.Forms.Label SupportPreCalLow;
		private System.Windows.Forms.Label SupportPreCalHigh;
		private System.Windows.Forms.Label label10;
		private System.Windows.Forms.Label label11;
		private System.Windows.Forms.Label BuildJetCheckPreFailures;
		private System.Windows.Forms.Label BuildJetCheckPostFailures;
		private System.Windows.Forms.Label BuildJetCheckStoppages;
		private System.Windows.Forms.Label label12;
		private System.Windows.Forms.Label SupportJetCheckStoppages;
		private System.Windows.Forms.Label SupportJetCheckPostFailures;
		private System.Windows.Forms.Label SupportJetCheckPreFailures;
		private System.Windows.Forms.Label label13;
		private System.Windows.Forms.ListBox TootListBox;
		private System.Windows.Forms.Label JobName_label;
		private IconClickable_UC JobLog_iconClickable_UC;

        /// <summary>
        /// Shared by every instance of the form.
        /// </summary>
        protected static readonly Logger Log = Logger.GetLogger();

        EZPstatus m_EZPstatus = null;
        PrinterStatus m_printerStatus = null;
        JobModel m_jobModel = null;
        /// <summary>
        /// Passed by reference to the job model on each tick so the model can track what has
        /// already been shown; it starts at zero.
        /// </summary>
        uint m_jobDirtyDataCount = 0;
        string m_jobName = "";

        /// <summary>
        /// Re-entrancy flag for the timer handler, so that a tick arriving while an update is still
        /// running does not start a second, nested update.
        /// </summary>
        bool m_timerTickActive = false;
        /// <summary>
        /// Counts ticks skipped because an update was still running; it is only incremented here.
        /// </summary>
        uint m_updateTimerMultipleHitCount = 0;

        /// <summary>
        /// Stays null until ShowToots runs; UpdateAllData reads it without a null check.
        /// </summary>
        ThermalDevices m_thermalDevices = null;

        /// <summary>
        /// Computed once in the constructor and reapplied by Load and whenever the form wakes from
        /// hibernation.
        /// </summary>
        Point m_screenLocation;

        public JobStatus_Form(EZPstatus EZPstatus)
        {
            InitializeComponent();

            // Clears the designer's placeholder name; since m_jobName starts empty, the first
            // UpdateAllData sets the label as soon as the model reports a non-empty name.
            JobName_label.Text = m_jobName = "";
            m_EZPstatus = EZPstatus;
            m_printerStatus = m_EZPstatus.GetPrinterStatus();
            m_jobModel = m_EZPstatus.GetJobModel();

            // Position the status screen centered in the primary monitor.
            Point primaryScreenLocation = m_EZPstatus.GetPrimaryScreenLocation();
            Size primaryScreenSize = m_EZPstatus.GetPrimaryScreenSize();
            m_screenLocation = new Point(primaryScreenLocation.X + (primaryScreenSize.Width - this.Width) / 2,
                primaryScreenLocation.Y + (primaryScreenSize.Height - this.Height) / 2);
            // The value in effect is centered on the primary screen and then lowered by 15 pixels.
            m_screenLocation = new Point(primaryScreenLocation.X + (primaryScreenSize.Width - this.Width) / 2,
                primaryScreenLocation.Y + (primaryScreenSize.Height - this.Height) / 2 + 15);

            // The icon becomes visible but stays disabled, as set in the designer, until
            // UpdateAllData sees a job name and at least one printed layer.
            JobLog_iconClickable_UC.Visible = true;
            // Must run before any UpdateAllData call, because it loads m_thermalDevices, which
            // UpdateAllData dereferences.
            ShowToots();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #endregion

        #region Windows Form Designer generated code

        /// <summary>
        /// Builds the controls; the timer is given a 1000 ms interval but is not enabled here, and
        /// the listbox items are placeholders that UpdateAllData replaces.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(JobStatus_Form));
            this.UpdateJobStatus_timer = new System.Windows.Forms.Timer();
            this.Done_iconClickable_UC = new IconClickable_UC();
            this.NumberOfLayersPrinted = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.NumberOfLayersTotal = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.label6 = new System.Windows.Forms.Label();
            this.label7 = new System.Windows.Forms.Label();
            this.label8 = new System.Windows.Forms.Label();
            this.label9 = new System.Windows.Forms.Label();
            this.BuildLowPreCal = new System.Windows.Forms.Label();
            this.BuildHighPreCal = new System.Windows.Forms.Label();
            this.SupportPreCalLow = new System.Windows.Forms.Label();
            this.SupportPreCalHigh = new System.Windows.Forms.Label();
            this.label10 = new System.Windows.Forms.Label();
            this.label11 = new System.Windows.Forms.Label();
            this.BuildJetCheckPreFailures = new System.Windows.Forms.Label();
            this.BuildJetCheckPostFailures = new System.Windows.Forms.Label();
            this.BuildJetCheckStoppages = new System.Windows.Forms.Label();
            this.label12 = new System.Windows.Forms.Label();
            this.SupportJetCheckStoppages = new System.Windows.Forms.Label();
            this.SupportJetCheckPostFailures = new System.Windows.Forms.Label();
            this.SupportJetCheckPreFailures = new System.Windows.Forms.Label();
            this.label13 = new System.Windows.Forms.Label();
            this.TootListBox = new System.Windows.Forms.ListBox();
            this.JobName_label = new System.Windows.Forms.Label();
            this.JobLog_iconClickable_UC = new IconClickable_UC();
            this.SuspendLayout();
            // 
            // UpdateJobStatus_timer
            // 
            this.UpdateJobStatus_timer.Interval = 1000;
            this.UpdateJobStatus_timer.Tick += new System.EventHandler(this.JobStatus_timer_Tick);
            // 
            // Done_iconClickable_UC
            // 
            this.Done_iconClickable_UC.BackColor = System.Drawing.Color.Ivory;
            this.Done_iconClickable_UC.DisabledImage = null;
            this.Done_iconClickable_UC.EnabledImage = ((System.Drawing.Image)(resources.GetObject("Done_iconClickable_UC.EnabledImage")));
            this.Done_iconClickable_UC.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Regular);
            this.Done_iconClickable_UC.GrayscaleLevel = 3;
            this.Done_iconClickable_UC.IconName = "Done";
            this.Done_iconClickable_UC.IconNameVisible = true;
            this.Done_iconClickable_UC.Location = new System.Drawing.Point(5, 10);
            this.Done_iconClickable_UC.Name = "Done_iconClickable_UC";
            this.Done_iconClickable_UC.Size = new System.Drawing.Size(64, 64);
            this.Done_iconClickable_UC.TabIndex = 28;
            this.Done_iconClickable_UC.TransparentColor = System.Drawing.Color.White;
            this.Done_iconClickable_UC.Click += new System.EventHandler(this.Done_iconClickable_UC_Click);
            // 
            // NumberOfLayersPrinted
            // 
            this.NumberOfLayersPrinted.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Regular);
            this.NumberOfLayersPrinted.Location = new System.Drawing.Point(240, 36);
            this.NumberOfLayersPrinted.Name = "NumberOfLayersPrinted";
            this.NumberOfLayersPrinted.Size = new System.Drawing.Size(40, 16);
            this.NumberOfLayersPrinted.Text = "0000";
            // 
            // label1
            // 
            this.label1.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Regular);
            this.label1.Location = new System.Drawing.Point(121, 36);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(119, 16);
            this.label1.Text = "Last layer completed:";
            // 
            // label2
            // 
            this.label2.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Regular);
            this.label2.Location = new System.Drawing.Point(280, 36);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(40, 16);
            this.label2.Text = "Total:";
            // 
            // NumberOfLayersTotal
            // 
            this.NumberOfLayersTotal.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Regular);
            this.NumberOfLayersTotal.Location = new System.Drawing.Point(320, 36);
            this.NumberOfLayersTotal.Name = "NumberOfLayersTotal";
            this.NumberOfLayersTotal.Size = new System.Drawing.Size(40, 16);
            this.NumberOfLayersTotal.Text = "0000";
            // 
            // label3
            // 
            this.label3.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Regular);
            this.label3.Location = new System.Drawing.Point(19, 108);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(160, 16);
            this.label3.Text = "Volume Calibration  Iterations";
            // 
            // label4
            // 
            this.label4.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Regular);
            this.label4.Location = new System.Drawing.Point(19, 124);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(50, 16);
            this.label4.Text = "Build";
            // 
            // label5
            // 
            this.label5.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Regular);
            this.label5.Location = new System.Drawing.Point(19, 140);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(50, 16);
            this.label5.Text = "Support";
            // 
            // label6
            // 
            this.label6.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Regular);
            this.label6.Location = new System.Drawing.Point(69, 124);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(30, 16);
            this.label6.Text = "Low";
            // 
            // label7
            // 
            this.label7.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Regular);
            this.label7.Location = new System.Drawing.Point(69, 140);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(30, 16);
            this.label7.Text = "Low";
            // 
            // label8
            // 
            this.label8.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Regular);
            this.label8.Location = new System.Drawing.Point(129, 124);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(30, 16);
            this.label8.Text = "High";
            // 
            // label9
            // 
            this.label9.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Regular);
            this.label9.Location = new System.Drawing.Point(129, 140);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(30, 16);
            this.label9.Text = "High";
            // 
            // BuildLowPreCal
            // 
            this.BuildLowPreCal.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Regular);
            this.BuildLowPreCal.Location = new System.Drawing.Point(99, 124);
            this.BuildLowPreCal.Name = "BuildLowPreCal";
            this.BuildLowPreCal.Size = new System.Drawing.Size(30, 16);
            this.BuildLowPreCal.Text = "000";
            // 
            // BuildHighPreCal
            // 
            this.BuildHighPreCal.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Regular);
            this.BuildHighPreCal.Location = new System.Drawing.Point(159, 124);
            this.BuildHighPreCal.Name = "BuildHighPreCal";
            this.BuildHighPreCal.Size = new System.Drawing.Size(30, 16);
            this.BuildHighPreCal.Text = "000";
            // 
            // SupportPreCalLow
            // 
            this.SupportPreCalLow.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Regular);
            this.SupportPreCalLow.Location = new System.Drawing.Point(99, 140);
            this.SupportPreCalLow.Name = "SupportPreCalLow";
            this.SupportPreCalLow.Size = new System.Drawing.Size(30, 16);
            this.SupportPreCalLow.Text = "000";
            // 
            // SupportPreCalHigh
            // 
            this.SupportPreCalHigh.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Regular);
            this.SupportPreCalHigh.Location = new System.Drawing.Point(159, 140);
            this.SupportPreCalHigh.Name = "SupportPreCalHigh";
            this.SupportPreCalHigh.Size = new System.Drawing.Size(30, 16);
            this.SupportPreCalHigh.Text = "000";
            // 
            // label10
            // 
            this.label10.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Regular);
            this.label10.Location = new System.Drawing.Point(121, 62);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(266, 16);
            this.label10.Text = "Printhead Failures (pre-layer, post-layer, stoppages)";
            // 
            // label11
            // 
            this.label11.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Regular);
            this.label11.Location = new System.Drawing.Point(121, 78);
            this.label11.Name = "label11";
            this.label11.Size = new System.Drawing.Size(50, 16);
            this.label11.Text = "Build:";
            // 
            // BuildJetCheckPreFailures
            // 
            this.BuildJetCheckPreFailures.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Regular);
            this.BuildJetCheckPreFailures.Location = new System.Drawing.Point(171, 78);
            this.BuildJetCheckPreFailures.Name = "BuildJetCheckPreFailures";
            this.BuildJetCheckPreFailures.Size = new System.Drawing.Size(30, 16);
            this.BuildJetCheckPreFailures.Text = "000";
            // 
            // BuildJetCheckPostFailures
            // 
            this.BuildJetCheckPostFailures.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Regular);
            this.BuildJetCheckPostFailures.Location = new System.Drawing.Point(201, 78);
            this.BuildJetCheckPostFailures.Name = "BuildJetCheckPostFailures";
            this.BuildJetCheckPostFailures.Size = new System.Drawing.Size(30, 16);
            this.BuildJetCheckPostFailures.Text = "000";
            // 
            // BuildJetCheckStoppages
            // 
            this.BuildJetCheckStoppages.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Regular);
            this.BuildJetCheckStoppages.Location = new System.Drawing.Point(231, 78);
            this.BuildJetCheckStoppages.Name = "BuildJetCheckStoppages";
            this.BuildJetCheckStoppages.Size = new System.Drawing.Size(30, 16);
            this.BuildJetCheckStoppages.Text = "000";
            // 
            // label12
            // 
            this.label12.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Regular);
            this.label12.Location = new System.Drawing.Point(261, 78);
            this.label12.Name = "label12";
            this.label12.Size = new System.Drawing.Size(50, 16);
            this.label12.Text = "Support:";
            // 
            // SupportJetCheckStoppages
            // 
            this.SupportJetCheckStoppages.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Regular);
            this.SupportJetCheckStoppages.Location = new System.Drawing.Point(371, 78);
            this.SupportJetCheckStoppages.Name = "SupportJetCheckStoppages";
            this.SupportJetCheckStoppages.Size = new System.Drawing.Size(30, 16);
            this.SupportJetCheckStoppages.Text = "000";
            // 
            // SupportJetCheckPostFailures
            // 
            this.SupportJetCheckPostFailures.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Regular);
            this.SupportJetCheckPostFailures.Location = new System.Drawing.Point(341, 78);
            this.SupportJetCheckPostFailures.Name = "SupportJetCheckPostFailures";
            this.SupportJetCheckPostFailures.Size = new System.Drawing.Size(30, 16);
            this.SupportJetCheckPostFailures.Text = "000";
            // 
            // SupportJetCheckPreFailures
            // 
            this.SupportJetCheckPreFailures.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Regular);
            this.SupportJetCheckPreFailures.Location = new System.Drawing.Point(311, 78);
            this.SupportJetCheckPreFailures.Name = "SupportJetCheckPreFailures";
            this.SupportJetCheckPreFailures.Size = new System.Drawing.Size(30, 16);
            this.SupportJetCheckPreFailures.Text = "000";
            // 
            // label13
            // 
            this.label13.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Regular);
            this.label13.Location = new System.Drawing.Point(223, 112);
            this.label13.Name = "label13";
            this.label13.Size = new System.Drawing.Size(167, 16);
            this.label13.Text = "Thermal out-of-tolerance errors";
            // 
            // TootListBox
            // 
            this.TootListBox.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Regular);
            this.TootListBox.Items.Add("BPH: over 000, under 000");
            this.TootListBox.Items.Add("BLN: over 000, under 000");
            this.TootListBox.Items.Add("SPH: over 000, under 000");
            this.TootListBox.Items.Add("SLN: over 000, under 000");
            this.TootListBox.Items.Add("TNK: over 000, under 000");
            this.TootListBox.Location = new System.Drawing.Point(224, 128);
            this.TootListBox.Name = "TootListBox";
            this.TootListBox.Size = new System.Drawing.Size(167, 80);
            this.TootListBox.TabIndex = 2;
            // 
            // JobName_label
            // 
            this.JobName_label.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Regular);
            this.JobName_label.Location = new System.Drawing.Point(121, 13);
            this.JobName_label.Name = "JobName_label";
            this.JobName_label.Size = new System.Drawing.Size(266, 13);
            this.JobName_label.Text = "Demo-model";
            // 
            // JobLog_iconClickable_UC
            // 
            this.JobLog_iconClickable_UC.BackColor = System.Drawing.Color.Ivory;
            this.JobLog_iconClickable_UC.DisabledImage = null;
            this.JobLog_iconClickable_UC.Enabled = false;
            this.JobLog_iconClickable_UC.EnabledImage = ((System.Drawing.Image)(resources.GetObject("JobLog_iconClickable_UC.EnabledImage")));
            this.JobLog_iconClickable_UC.GrayscaleLevel = 3;
            this.JobLog_iconClickable_UC.IconName = "Job Log";
            this.JobLog_iconClickable_UC.IconNameVisible = true;
            this.JobLog_iconClickable_UC.Location = new System.Drawing.Point(9, 166);
            this.JobLog_iconClickable_UC.Name = "JobLog_iconClickable_UC";
            this.JobLog_iconClickable_UC.Size = new System.Drawing.Size(64, 64);
            this.JobLog_iconClickable_UC.TabIndex = 0;
            this.JobLog_iconClickable_UC.TransparentColor = System.Drawing.Color.White;
            this.JobLog_iconClickable_UC.Visible = false;
            this.JobLog_iconClickable_UC.Click += new System.EventHandler(this.JobLog_iconClickable_UC_Click);
            // 
            // JobStatus_Form
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.Color.Ivory;
            this.ClientSize = new System.Drawing.Size(419, 233);
            this.ControlBox = false;
            this.Controls.Add(this.JobLog_iconClickable_UC);
            this.Controls.Add(this.JobName_label);
            this.Controls.Add(this.TootListBox);
            this.Controls.Add(this.label13);
            this.Controls.Add(this.SupportJetCheckStoppages);
            this.Controls.Add(this.SupportJetCheckPostFailures);
            this.Controls.Add(this.SupportJetCheckPreFailures);
            this.Controls.Add(this.label12);
            this.Controls.Add(this.BuildJetCheckStoppages);
            this.Controls.Add(this.BuildJetCheckPostFailures);
            this.Controls.Add(this.BuildJetCheckPreFailures);
            this.Controls.Add(this.label11);
            this.Controls.Add(this.label10);
            this.Controls.Add(this.SupportPreCalHigh);
            this.Controls.Add(this.SupportPreCalLow);
            this.Controls.Add(this.BuildHighPreCal);
            this.Controls.Add(this.BuildLowPreCal);
            this.Controls.Add(this.label9);
            this.Controls.Add(this.label8);
            this.Controls.Add(this.label7);
            this.Controls.Add(this.label6);
            this.Controls.Add(this.label5);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.NumberOfLayersTotal);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.NumberOfLayersPrinted);
            this.Controls.Add(this.Done_iconClickable_UC);
            this.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Regular);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MinimizeBox = false;
            this.Name = "JobStatus_Form";
            this.Text = "Job Status Information";
            this.Load += new System.EventHandler(this.JobStatus_Form_Load);
            this.Closed += new System.EventHandler(this.JobStatus_Form_Closed);
            this.ResumeLayout(false);
        }

        #endregion

        #region Event handlers

        bool m_hibernating = false;

        /// <summary>
        /// Only stored and returned through OwnedBySystemStateForm; nothing here acts on it.
        /// </summary>
        bool m_ownedBySystemStateForm = false;

        private void JobStatus_Form_Load(object sender, System.EventArgs e)
        {
            this.SuspendLayout();

            // Fills all fields before the timer starts, so the first frame already shows current
            // data rather than the designer's zeros.
            UpdateAllData();
            UpdateJobStatus_timer.Enabled = true;

            this.Location = m_screenLocation;
            this.BringToFront();

            this.ResumeLayout();
        }

        public bool GetHibernate()
        {
            return m_hibernating;
        }

        /// <summary>
        /// Hibernating hides the form and stops polling; waking shows it again at its saved
        /// location, and fields refresh on the next tick that finds dirty data.
        /// </summary>
        public void SetHibernate(bool hibernate)
        {
            m_hibernating = hibernate;
            this.Visible = !m_hibernating;
            UpdateJobStatus_timer.Enabled = !m_hibernating;
            if (!m_hibernating)
            {
                this.Location = m_screenLocation;
                this.BringToFront();
            }
        }

        public void CloseOutForm()
        {
            // Stops the timer before closing so that no further tick runs against the disposed
            // form.
            UpdateJobStatus_timer.Enabled = false;
            Close();
            Dispose();
        }

        public bool OwnedBySystemStateForm
        {
            get { return m_ownedBySystemStateForm; }
            set { m_ownedBySystemStateForm = value; }
        }

        /// <summary>
        /// Copies every counter from the job model into its label, and rebuilds the thermal list
        /// from six devices, each formatted as three-digit over/under counts (a count of 7 shows as
        /// 007).
        /// </summary>
        public void UpdateAllData()
        {
            this.SuspendLayout();

            NumberOfLayersPrinted.Text = m_jobModel.GetJobNumberOfLayersPrinted().ToString();
            NumberOfLayersTotal.Text = m_jobModel.GetJobNumberOfLayersTotal().ToString();

            BuildLowPreCal.Text = m_jobModel.GetBuildIterationsLowVol().ToString();
            BuildHighPreCal.Text = m_jobModel.GetBuildIterationsHighVol().ToString();
            SupportPreCalLow.Text = m_jobModel.GetSupportIterationsLowVol().ToString();
            SupportPreCalHigh.Text = m_jobModel.GetSupportIterationsHighVol().ToString();

            BuildJetCheckPreFailures.Text = m_jobModel.GetBuildJetCheckPreFailures().ToString();
            BuildJetCheckPostFailures.Text = m_jobModel.GetBuildJetCheckPostFailures().ToString();
            BuildJetCheckStoppages.Text = m_jobModel.GetBuildJetCheckStoppages().ToString();
            SupportJetCheckStoppages.Text = m_jobModel.GetSupportJetCheckStoppages().ToString();
            SupportJetCheckPostFailures.Text = m_jobModel.GetSupportJetCheckPostFailures().ToString();
            SupportJetCheckPreFailures.Text = m_jobModel.GetSupportJetCheckPreFailures().ToString();

            string jobName = m_jobModel.GetJobName();
            // The label is rewritten only when the name actually changes.
            if (m_jobName != jobName)
            {
               JobName_label.Text = m_jobName = jobName;
            }

            // Enables the Job Log icon once a job has a name and has printed at least one layer;
            // nothing here disables it again.
            if ((m_jobName.Length > 0) && (m_jobModel.GetJobNumberOfLayersPrinted() > 0))
            {
               JobLog_iconClickable_UC.Enabled = (m_jobName.Length != 0);
            }

            int overLimit;
            int underLimit;
            // BeginUpdate and EndUpdate wrap the clear-and-refill so the list repaints once
            // instead of after every item.
            this.TootListBox.BeginUpdate();
            this.TootListBox.Items.Clear();
            overLimit = m_thermalDevices.BuildJet.GetOutOfToleranceCountUL();
            underLimit = m_thermalDevices.BuildJet.GetOutOfToleranceCountLL();
            this.TootListBox.Items.Add("BPH: over " + overLimit.ToString("000") + ", under " + underLimit.ToString("000"));
            overLimit = m_thermalDevices.BuildLine.GetOutOfToleranceCountUL();
            underLimit = m_thermalDevices.BuildLine.GetOutOfToleranceCountLL();
            this.TootListBox.Items.Add("BLN: over " + overLimit.ToString("000") + ", under " + underLimit.ToString("000"));
            overLimit = m_thermalDevices.SupportJet.GetOutOfToleranceCountUL();
            underLimit = m_thermalDevices.SupportJet.GetOutOfToleranceCountLL();
            this.TootListBox.Items.Add("SPH: over " + overLimit.ToString("000") + ", under " + underLimit.ToString("000"));
            overLimit = m_thermalDevices.SupportLine.GetOutOfToleranceCountUL();
            underLimit = m_thermalDevices.SupportLine.GetOutOfToleranceCountLL();
            this.TootListBox.Items.Add("SLN: over " + overLimit.ToString("000") + ", under " + underLimit.ToString("000"));
            overLimit = m_thermalDevices.MaterialTanks.GetOutOfToleranceCountUL();
            underLimit = m_thermalDevices.MaterialTanks.GetOutOfToleranceCountLL();
            this.TootListBox.Items.Add("TNK: over  " + overLimit.ToString("000") + ", under " + underLimit.ToString("000"));
            overLimit = m_thermalDevices.Chamber.GetOutOfToleranceCountUL();
            underLimit = m_thermalDevices.Chamber.GetOutOfToleranceCountLL();
            this.TootListBox.Items.Add("CHM: over " + overLimit.ToString("000") + ", under " + underLimit.ToString("000"));
            this.TootListBox.EndUpdate();
            this.TootListBox.Refresh();

            this.ResumeLayout();
        }

        private void JobStatus_timer_Tick(object sender, System.EventArgs e)
        {
            // Guards against a tick that arrives after disposal: it stops the timer and touches no
            // controls.
            if (this.IsDisposed)
            {
               UpdateJobStatus_timer.Enabled = false;
               return;
            }

            if (m_timerTickActive == false)
            {
               m_timerTickActive = true;

               // UpdateAllData runs only when the model returns true, so idle ticks cost a single
               // call.
               if (m_jobModel.GetDirtyData(ref m_jobDirtyDataCount) == true)
               {
                  UpdateAllData();
               }

               m_timerTickActive = false;
            }
            else
            {
                m_updateTimerMultipleHitCount++;
            }
        }

        private void Done_iconClickable_UC_Click(object sender, System.EventArgs e)
        {
           CloseOutForm();
        }

        /// <summary>
        /// Shows the thermal error list only in engineering mode and moves the calibration table to
        /// fit. In engineering mode the table starts at x = 19, leaving room for the list on the
        /// right; otherwise it aligns with label10 at x = 121.
        /// </summary>
        private void ShowToots()
        {
            bool engineeringMode = m_EZPstatus.GetPrinterStatus().GetEngineeringMode();

            label13.Visible = engineeringMode;
            TootListBox.Visible = engineeringMode;
            m_thermalDevices = m_EZPstatus.GetThermalDevices();

            // Line up the "Volume Calibration..." left edge with the printhead failures label.
            if (engineeringMode)
            {
                label3.Location = new Point(19, label3.Location.Y);
            }
            else
            {
                label3.Location = new Point(label10.Location.X, label3.Location.Y);
            }
            // Line up the rest of the columns.
            label4.Location = new Point(label3.Location.X, label4.Location.Y);
            // Each column follows the one before it: the Low label at +50, its value at +30, High
            // at +30, and its value at +30, so with x = 121 they fall at 171, 201, 231 and 261.
            label6.Location = new Point(label4.Location.X + 50, label6.Location.Y);
            BuildLowPreCal.Location = new Point(label6.Location.X + 30, BuildLowPreCal.Location.Y);
            label8.Location = new Point(BuildLowPreCal.Location.X + 30, label8.Location.Y);
            BuildHighPreCal.Location = new Point(label8.Location.X + 30, BuildHighPreCal.Location.Y);
            label5.Location = new Point(label3.Location.X, label5.Location.Y);
            label7.Location = new Point(label5.Location.X + 50, label7.Location.Y);
            SupportPreCalLow.Location = new Point(label7.Location.X + 30, SupportPreCalLow.Location.Y);
            label9.Location = new Point(SupportPreCalLow.Location.X + 30, label9.Location.Y);
            SupportPreCalHigh.Location = new Point(label9.Location.X + 30, SupportPreCalHigh.Location.Y);
        }
		private void JobLog_iconClickable_UC_Click(object sender, System.EventArgs e)
		{
			// Start time of job 
			System.DateTime time = m_jobModel.GetJobStartTime();

			// Builds a prefix from the job start time: the year without padding, then month, day,
			// hour and minute as two digits each, then an underscore; hour 9 and minute 5 end the
			// prefix with "0905_".
			string filePrefix = String.Format("{0}{1}{2}{3}{4}_",
				time.Year.ToString("#"),
				time.Month.ToString("0#"),
				time.Day.ToString("0#"),
				time.Hour.ToString("0#"),
				time.Minute.ToString("0#"));
			string file = m_jobName;
			// Strips only the last extension, so "part.v2.stl" becomes "part.v2"; a name with no
			// dot is kept whole.
			int pos = file.LastIndexOf('.');
			if (pos >= 0)
			{
				file = file.Remove(pos);
			}
			// The remote path is relative to the Jobs folder on the printer side, while the local
			// copy goes to the user's temp folder under the same name.
			string filename = "..\\Jobs\\" + filePrefix + file + ".JobStats.txt";

			string saveFilename = System.IO.Path.GetTempPath() + filePrefix + file + ".JobStats.txt";
			TftpClient tftp = new TftpClient(this, new EndOfTransferDelegate(EndOfTransfer));
			// A false return is only logged; the outcome of the transfer itself is reported to
			// EndOfTransfer.
			if (!tftp.ReceiveFile(m_EZPstatus.GetRemoteIO().Address, filename, saveFilename))
			{
				Log.Error("JobStatus_Form.JobLog: tftp error");
			}
        }

        private void JobStatus_Form_Closed(object sender, EventArgs e)
        {

        }

		/// <summary>
		/// Completion callback for the TFTP receive: on success it opens the downloaded file in
		/// Notepad, otherwise it logs the status and shows it to the operator.
		/// </summary>
		private void EndOfTransfer(TftpClient.Status status, bool fileSend, string filePath)
		{
			if (status == TftpClient.Status.Success)
			{
 				System.Diagnostics.Process process = new System.Diagnostics.Process();
				process.StartInfo.FileName = "notepad.exe";
				process.StartInfo.Arguments = filePath;
				process.Start();
			}
			else
			{
				string message = string.Format("JobStatus_Form.EndOfTransfer: tftp error {0}", status);
				Log.Error(message);
				MessageBox.Show(message, "", MessageBoxButtons.OK, MessageBoxIcon.Error);
			}
		}

        #endregion
    }
}
