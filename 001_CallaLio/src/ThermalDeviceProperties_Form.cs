/*
 * Shows one thermal device's set point, reading and calibration offset in a small form centred on
 * the primary screen, and sends set point and offset changes to the printer through EZPstatus. The
 * constructor computes the centred position and registers the two entry callbacks. Load fills the
 * fixed values and starts a 250 ms timer. Each tick asks ThermalDevices whether data changed and,
 * only then, refreshes the dynamic labels and access rules in UpdateAllData. SetHibernate hides
 * and pauses the form and can point it at another device when it is shown again; CloseOutForm
 * stops the timer before closing and disposing.
 */
namespace CallaLio
{
    using System;
    using System.Drawing;
    using System.ComponentModel;
    using System.Windows.Forms;
    using System.Media;
    using System.Resources;

    public class ThermalDeviceProperties_Form : Form
    {
        private System.ComponentModel.IContainer components;

        private IconClickable_UC    Done_iconClickable_UC;
        private Label ThermalDeviceName_label;
        private Label SetPointTitle_label;
        private Label SetPointDefault_label;
        private Label CalibratedOffset_label;
        private Label MeasuredTemperatureTitle_label;
        private Label CalibrationTitle_label;
        private System.Windows.Forms.Timer UpdateThermalProperties_timer;
        private Label CurrentReading_label;
        private Label SetPointCurrent_label;
        private Button SetPtReset_button;
        private Panel ThermalCalibration_panel;
        private IconClickable_UC ThermalCalibration_iconClickable_UC;
        private UserEntry_UC ThermalCalValue_UserEntry_UC;
        private UserEntry_UC ThermalSetPt_UserEntry_UC;
        private Panel ScreenDelimiter1_panel;
        /// <summary>
        ///  Link to the printer's status/control functions.
        /// </summary>
        private EZPstatus           m_EZPstatus;

        /// <summary>
        /// Taken from EZPstatus in the constructor and used here only to poll for changed data on
        /// each tick.
        /// </summary>
        private ThermalDevices m_thermalDevices;
        /// <summary>
        /// The device whose values are shown and commanded; replaced only by SetHibernate when
        /// waking with a non-null device.
        /// </summary>
        private ThermalDevices.ThermalDeviceDescriptor_t m_whichDevice;

        // Update the data if it's changed.
        private UInt32 m_dirtyCount;
        /// <summary>
        /// Set for the duration of a tick so that a tick arriving while the previous one is still
        /// running is skipped instead of running UpdateAllData twice at once.
        /// </summary>
        private Boolean m_timerTickActive = false;
        /// <summary>
        /// Counts ticks skipped by the m_timerTickActive guard; it is only ever incremented.
        /// </summary>
        private UInt32 m_updateTimerMultipleHitCount = 0;

        /// <summary>
        /// Computed once in the constructor and reapplied by ShowInitialDataForDevice, so every
        /// wake-up puts the form back at the centre.
        /// </summary>
        private Point m_screenLocation = new Point(0, 0);
        private Boolean m_hibernating = false;
        private Boolean m_ownedBySystemStateForm = false;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // components is created in InitializeComponent; it is released only on an explicit
            // Dispose, not from the finalizer path.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ThermalDeviceProperties_Form));
            this.ThermalDeviceName_label = new System.Windows.Forms.Label();
            this.SetPointTitle_label = new System.Windows.Forms.Label();
            this.SetPointDefault_label = new System.Windows.Forms.Label();
            this.CalibratedOffset_label = new System.Windows.Forms.Label();
            this.MeasuredTemperatureTitle_label = new System.Windows.Forms.Label();
            this.CalibrationTitle_label = new System.Windows.Forms.Label();
            this.UpdateThermalProperties_timer = new System.Windows.Forms.Timer();
            this.CurrentReading_label = new System.Windows.Forms.Label();
            this.SetPointCurrent_label = new System.Windows.Forms.Label();
            this.SetPtReset_button = new System.Windows.Forms.Button();
            this.ThermalCalibration_panel = new System.Windows.Forms.Panel();
            this.ScreenDelimiter1_panel = new System.Windows.Forms.Panel();
            this.ThermalCalValue_UserEntry_UC = new CallaLio.UserEntry_UC();
            this.Done_iconClickable_UC = new CallaLio.IconClickable_UC();
            this.ThermalCalibration_iconClickable_UC = new CallaLio.IconClickable_UC();
            this.ThermalSetPt_UserEntry_UC = new CallaLio.UserEntry_UC();
            this.ThermalCalibration_panel.SuspendLayout();
            this.SuspendLayout();
            // 
            // ThermalDeviceName_label
            // 
            this.ThermalDeviceName_label.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.ThermalDeviceName_label.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Bold);
            this.ThermalDeviceName_label.Location = new System.Drawing.Point(100, 11);
            this.ThermalDeviceName_label.Name = "ThermalDeviceName_label";
            this.ThermalDeviceName_label.Size = new System.Drawing.Size(200, 20);
            this.ThermalDeviceName_label.Text = "(thermal device name)";
            this.ThermalDeviceName_label.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // SetPointTitle_label
            // 
            this.SetPointTitle_label.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Bold);
            this.SetPointTitle_label.Location = new System.Drawing.Point(88, 69);
            this.SetPointTitle_label.Name = "SetPointTitle_label";
            this.SetPointTitle_label.Size = new System.Drawing.Size(98, 18);
            this.SetPointTitle_label.Text = "Set Point:";
            this.SetPointTitle_label.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // SetPointDefault_label
            // 
            this.SetPointDefault_label.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Regular);
            this.SetPointDefault_label.Location = new System.Drawing.Point(53, 140);
            this.SetPointDefault_label.Name = "SetPointDefault_label";
            this.SetPointDefault_label.Size = new System.Drawing.Size(180, 15);
            this.SetPointDefault_label.Text = "  default (°C):";
            // 
            // CalibratedOffset_label
            // 
            this.CalibratedOffset_label.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Regular);
            this.CalibratedOffset_label.Location = new System.Drawing.Point(53, 176);
            this.CalibratedOffset_label.Name = "CalibratedOffset_label";
            this.CalibratedOffset_label.Size = new System.Drawing.Size(180, 15);
            this.CalibratedOffset_label.Text = "    offset (°C):";
            // 
            // MeasuredTemperatureTitle_label
            // 
            this.MeasuredTemperatureTitle_label.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Bold);
            this.MeasuredTemperatureTitle_label.Location = new System.Drawing.Point(37, 28);
            this.MeasuredTemperatureTitle_label.Name = "MeasuredTemperatureTitle_label";
            this.MeasuredTemperatureTitle_label.Size = new System.Drawing.Size(109, 46);
            this.MeasuredTemperatureTitle_label.Text = "Measured Temperature:";
            this.MeasuredTemperatureTitle_label.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // CalibrationTitle_label
            // 
            this.CalibrationTitle_label.Font = new System.Drawing.Font("Tahoma", 10F, ((System.Drawing.FontStyle)((System.Drawing.FontStyle.Bold | System.Drawing.FontStyle.Italic))));
            this.CalibrationTitle_label.Location = new System.Drawing.Point(11, 5);
            this.CalibrationTitle_label.Name = "CalibrationTitle_label";
            this.CalibrationTitle_label.Size = new System.Drawing.Size(130, 20);
            this.CalibrationTitle_label.Text = "Calibration";
            // 
            // UpdateThermalProperties_timer
            // 
            this.UpdateThermalProperties_timer.Interval = 250;
            this.UpdateThermalProperties_timer.Tick += new System.EventHandler(this.UpdateThermalProperties_timer_Tick);
            // 
            // CurrentReading_label
            // 
            this.CurrentReading_label.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Regular);
            this.CurrentReading_label.Location = new System.Drawing.Point(53, 158);
            this.CurrentReading_label.Name = "CurrentReading_label";
            this.CurrentReading_label.Size = new System.Drawing.Size(180, 15);
            this.CurrentReading_label.Text = "  reading (°C):";
            // 
            // SetPointCurrent_label
            // 
            this.SetPointCurrent_label.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Regular);
            this.SetPointCurrent_label.Location = new System.Drawing.Point(53, 122);
            this.SetPointCurrent_label.Name = "SetPointCurrent_label";
            this.SetPointCurrent_label.Size = new System.Drawing.Size(180, 15);
            this.SetPointCurrent_label.Text = "set point (°C):";
            // 
            // SetPtReset_button
            // 
            this.SetPtReset_button.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Regular);
            this.SetPtReset_button.Location = new System.Drawing.Point(9, 128);
            this.SetPtReset_button.Name = "SetPtReset_button";
            this.SetPtReset_button.Size = new System.Drawing.Size(40, 20);
            this.SetPtReset_button.Text = "reset";
            this.SetPtReset_button.Visible = false;
            this.SetPtReset_button.Click += new System.EventHandler(this.SetPtReset_button_Click);
            // 
            // ThermalCalibration_panel
            // 
            this.ThermalCalibration_panel.BackColor = System.Drawing.Color.Ivory;
            this.ThermalCalibration_panel.Controls.Add(this.ScreenDelimiter1_panel);
            this.ThermalCalibration_panel.Controls.Add(this.CalibrationTitle_label);
            this.ThermalCalibration_panel.Controls.Add(this.ThermalCalValue_UserEntry_UC);
            this.ThermalCalibration_panel.Controls.Add(this.MeasuredTemperatureTitle_label);
            this.ThermalCalibration_panel.Location = new System.Drawing.Point(5, 158);
            this.ThermalCalibration_panel.Name = "ThermalCalibration_panel";
            this.ThermalCalibration_panel.Size = new System.Drawing.Size(396, 82);
            this.ThermalCalibration_panel.Visible = false;
            // 
            // ScreenDelimiter1_panel
            // 
            this.ScreenDelimiter1_panel.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.ScreenDelimiter1_panel.BackColor = System.Drawing.SystemColors.ControlDarkDark;
            this.ScreenDelimiter1_panel.Location = new System.Drawing.Point(8, 1);
            this.ScreenDelimiter1_panel.Name = "ScreenDelimiter1_panel";
            this.ScreenDelimiter1_panel.Size = new System.Drawing.Size(380, 2);
            // 
            // ThermalCalValue_UserEntry_UC
            // 
            this.ThermalCalValue_UserEntry_UC.BackColor = System.Drawing.Color.Ivory;
            this.ThermalCalValue_UserEntry_UC.ImpliedDecimalPt = false;
            this.ThermalCalValue_UserEntry_UC.InitValue = 100;
            this.ThermalCalValue_UserEntry_UC.Location = new System.Drawing.Point(152, 5);
            this.ThermalCalValue_UserEntry_UC.Maximum = 100;
            this.ThermalCalValue_UserEntry_UC.Minimum = 0;
            this.ThermalCalValue_UserEntry_UC.Name = "ThermalCalValue_UserEntry_UC";
            this.ThermalCalValue_UserEntry_UC.Size = new System.Drawing.Size(186, 70);
            this.ThermalCalValue_UserEntry_UC.TabIndex = 59;
            this.ThermalCalValue_UserEntry_UC.Units = "°C";
            // 
            // Done_iconClickable_UC
            // 
            this.Done_iconClickable_UC.BackColor = System.Drawing.Color.Ivory;
            this.Done_iconClickable_UC.EnabledImage = ((System.Drawing.Image)(resources.GetObject("Done_iconClickable_UC.EnabledImage")));
            this.Done_iconClickable_UC.IconName = "Done";
            this.Done_iconClickable_UC.IconNameVisible = true;
            this.Done_iconClickable_UC.Location = new System.Drawing.Point(5, 10);
            this.Done_iconClickable_UC.Name = "Done_iconClickable_UC";
            this.Done_iconClickable_UC.Size = new System.Drawing.Size(64, 64);
            this.Done_iconClickable_UC.TabIndex = 11;
            this.Done_iconClickable_UC.TransparentColor = System.Drawing.Color.White;
            this.Done_iconClickable_UC.Click += new System.EventHandler(this.Done_iconClickable_UC_Click);
            // 
            // ThermalCalibration_iconClickable_UC
            // 
            this.ThermalCalibration_iconClickable_UC.BackColor = System.Drawing.Color.Ivory;
            this.ThermalCalibration_iconClickable_UC.EnabledImage = ((System.Drawing.Image)(resources.GetObject("ThermalCalibration_iconClickable_UC.EnabledImage")));
            this.ThermalCalibration_iconClickable_UC.IconName = "Calibrate";
            this.ThermalCalibration_iconClickable_UC.IconNameVisible = true;
            this.ThermalCalibration_iconClickable_UC.Location = new System.Drawing.Point(259, 163);
            this.ThermalCalibration_iconClickable_UC.Name = "ThermalCalibration_iconClickable_UC";
            this.ThermalCalibration_iconClickable_UC.Size = new System.Drawing.Size(64, 64);
            this.ThermalCalibration_iconClickable_UC.TabIndex = 58;
            this.ThermalCalibration_iconClickable_UC.TransparentColor = System.Drawing.Color.White;
            this.ThermalCalibration_iconClickable_UC.Visible = false;
            this.ThermalCalibration_iconClickable_UC.Click += new System.EventHandler(this.ThermalCalibration_iconClickable_UC_Click);
            // 
            // ThermalSetPt_UserEntry_UC
            // 
            this.ThermalSetPt_UserEntry_UC.BackColor = System.Drawing.Color.Ivory;
            this.ThermalSetPt_UserEntry_UC.ImpliedDecimalPt = false;
            this.ThermalSetPt_UserEntry_UC.InitValue = 100;
            this.ThermalSetPt_UserEntry_UC.Location = new System.Drawing.Point(188, 43);
            this.ThermalSetPt_UserEntry_UC.Maximum = 130;
            this.ThermalSetPt_UserEntry_UC.Minimum = 100;
            this.ThermalSetPt_UserEntry_UC.Name = "ThermalSetPt_UserEntry_UC";
            this.ThermalSetPt_UserEntry_UC.Size = new System.Drawing.Size(186, 70);
            this.ThermalSetPt_UserEntry_UC.TabIndex = 60;
            this.ThermalSetPt_UserEntry_UC.Units = "°C";
            // 
            // ThermalDeviceProperties_Form
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.Color.Ivory;
            this.ClientSize = new System.Drawing.Size(398, 240);
            this.ControlBox = false;
            this.Controls.Add(this.ThermalCalibration_panel);
            this.Controls.Add(this.ThermalDeviceName_label);
            this.Controls.Add(this.SetPtReset_button);
            this.Controls.Add(this.SetPointCurrent_label);
            this.Controls.Add(this.CalibratedOffset_label);
            this.Controls.Add(this.SetPointTitle_label);
            this.Controls.Add(this.Done_iconClickable_UC);
            this.Controls.Add(this.CurrentReading_label);
            this.Controls.Add(this.SetPointDefault_label);
            this.Controls.Add(this.ThermalCalibration_iconClickable_UC);
            this.Controls.Add(this.ThermalSetPt_UserEntry_UC);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "ThermalDeviceProperties_Form";
            this.Text = "Thermal Properties";
            this.Load += new System.EventHandler(this.ThermalDeviceProperties_Form_Load);
            this.Closed += new System.EventHandler(this.ThermalDeviceProperties_Form_Closed);
            this.ThermalCalibration_panel.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion
        
        public ThermalDeviceProperties_Form(
            EZPstatus EZPstatus,
            ThermalDevices.ThermalDeviceDescriptor_t whichDevice)
        {
            InitializeComponent();

            m_EZPstatus = EZPstatus;
            // Fetched once, so this form keeps using the same ThermalDevices object for its whole
            // life.
            m_thermalDevices = m_EZPstatus.GetThermalDevices();
            m_whichDevice = whichDevice;


            Point primaryScreenLocation = m_EZPstatus.GetPrimaryScreenLocation();
            Size primaryScreenSize = m_EZPstatus.GetPrimaryScreenSize();

            // Integer centring on the primary screen: a 400x240 form on an 800x480 screen at (0,0)
            // lands at (200,120); an odd margin is truncated.
            m_screenLocation = new Point(
                primaryScreenLocation.X + (primaryScreenSize.Width - this.Width  )/2,
                primaryScreenLocation.Y + (primaryScreenSize.Height - this.Height)/2);

            // The entry controls call these back with the value the user entered, which is then
            // sent as a printer command.
            ThermalSetPt_UserEntry_UC.SetUserEnteredValueCallback(
                new UserEntry_UC.UserValueCallback(ThermalSetPt_UserEnteredValue));

            ThermalCalValue_UserEntry_UC.SetUserEnteredValueCallback(
                new UserEntry_UC.UserValueCallback(ThermalCalibration_UserEnteredValue));
            
        }
        /// <summary>
        /// Only the fixed values are filled here; the dynamic labels keep their designer text until
        /// the first tick that finds dirty data.
        /// </summary>
        private void ThermalDeviceProperties_Form_Load(object sender, EventArgs e)
        {
            // One-time property setup
            ShowInitialDataForDevice();

            // Show whether set point is configuration-controlled (greyed out vs enabled)
            ThermalSetPt_UserEntry_UC.Enabled = m_whichDevice.GetSetPtConfigurable();

            // Get the ball rolling with the update timer.
            UpdateThermalProperties_timer.Enabled = true;

        }
        public Boolean GetHibernate()
        {
            return m_hibernating;
        }

        /// <summary>
        /// Hiding also stops the timer, so nothing is polled while hidden. Waking with null keeps
        /// the current device without reloading its range; a non-null device is swapped in and its
        /// name, range and set point are loaded, while the dynamic labels wait for the next dirty
        /// tick.
        /// </summary>
        public void SetHibernate(Boolean hibernate, ThermalDevices.ThermalDeviceDescriptor_t whichDevice)
        {
            m_hibernating = hibernate;
            this.Visible  = !m_hibernating;
            UpdateThermalProperties_timer.Enabled = !m_hibernating;

            if (!m_hibernating)
            {
                if (whichDevice != null)
                {
                    m_whichDevice  = whichDevice;
                    ShowInitialDataForDevice();
                }
                this.BringToFront();
            }
        }
        public void CloseOutForm()
        {
            // The timer is stopped before Close and Dispose so no later tick reaches disposed
            // controls.
            UpdateThermalProperties_timer.Enabled = false;
            this.Close();
            this.Dispose();
        }
        public Boolean OwnedBySystemStateForm
        {
            get { return m_ownedBySystemStateForm; }
            set { m_ownedBySystemStateForm = value; }
        }
        #region private methods

        // Static data -- it's displayed once and stays still
        private void ShowInitialDataForDevice()
        {
            SuspendLayout();

            ThermalDeviceName_label.Text = m_whichDevice.GetName();
            this.Location = m_screenLocation;

            // The entry range comes from the device: upper limit first, then lower, then the
            // current set point as the starting value.
            ThermalSetPt_UserEntry_UC.Maximum = m_whichDevice.GetSetPTRangeUL_degC();
            ThermalSetPt_UserEntry_UC.Minimum = m_whichDevice.GetSetPtRangeLL_degC();
            ThermalSetPt_UserEntry_UC.InitValue = m_whichDevice.GetSetPt_degC();
            ThermalSetPt_UserEntry_UC.Focus();

            ResumeLayout();

        }
        // Dynamic data -- it changes on a regular basis.  UI appearance changes slightly w/o cmd rights
        public void UpdateAllData()
        {
            SuspendLayout();

            // Service mode decides whether the reset button and the Calibrate icon are visible.
            Boolean calibrationMode = m_EZPstatus.GetPrinterStatus().GetServiceMode();
            Int32 setPt = m_whichDevice.GetSetPt_degC();
            Int32 setPtDefault = m_whichDevice.GetSetPtDefault_degC();
            Int32 reading = m_whichDevice.GetReading_degC();
            // Tolerances are added to the set point to form the acceptable band: set point 120
            // with tolerances -5 and +5 gives 115...125.
            Int32 upper = setPt + m_whichDevice.GetToleranceUL_degC();
            Int32 lower = setPt + m_whichDevice.GetToleranceLL_degC();

            // Update text fields
            SetPointDefault_label.Text = String.Format(
                "  default (°C):  {0}",
                setPtDefault);
            
            SetPointCurrent_label.Text = String.Format(
                "set point (°C):  {0}  ({1}... {2})",
                setPt,
                m_whichDevice.GetSetPtRangeLL_degC(),
                m_whichDevice.GetSetPTRangeUL_degC());

            // With the calibration panel open the label has been moved into a 180-pixel column
            // beside the set point label, so the band is left out.
            CurrentReading_label.Text = !ThermalCalibration_panel.Visible ?
                String.Format(
                    "  reading (°C):  {0}  ({1}...{2})",
                    reading,
                    lower,
                    upper)
                :
                String.Format(
                    "  reading (°C):  {0}",
                    reading);

            CalibratedOffset_label.Text = String.Format(
                "    offset (°C):  {0}",
                m_whichDevice.GetCalOffset_degC());

            // Update UI characteristics
            SetPointCurrent_label.BackColor = (setPt != setPtDefault) ?
                Color.Yellow : Color.Ivory;
            // Continuing the example, a reading of 127 falls outside 115...125 and is highlighted
            // yellow; 115 and 125 themselves are not.
            CurrentReading_label.BackColor =  ((reading < lower) || (reading > upper)) ?
                Color.Yellow : Color.Ivory;

            // Access control is based on the logged-in accessLevel, as well
            // as configuration state (whether we really want factory-only control)
            ThermalSetPt_UserEntry_UC.Enabled =
                m_EZPstatus.GetThermalSetPtChangeAllowed()
                && m_whichDevice.GetSetPtConfigurable();

            // The reset button shares the set point entry's rule; its visibility is set separately
            // below from service mode.
            SetPtReset_button.Enabled = 
                m_EZPstatus.GetThermalSetPtChangeAllowed()
                && m_whichDevice.GetSetPtConfigurable();

            // No calibration entry while the reading is above 170 °C
            if (reading > 170)
            {
                // Above 170 °C the calibration entry is disabled whatever the access rights; at
                // exactly 170 the access rule below applies.
                ThermalCalValue_UserEntry_UC.Enabled = false;
            }
            else
            {
                // Recomputed on every refresh, which also re-enables the entry after
                // ThermalCalibration_UserEnteredValue disabled it.
                ThermalCalValue_UserEntry_UC.Enabled =
                    m_EZPstatus.GetThermalSetPtChangeAllowed();
            }

            // Show the set point reset in service mode for configurable devices
            Boolean showReset = calibrationMode && m_whichDevice.GetSetPtConfigurable();
            // Assigning Visible only when it differs avoids touching the control on every refresh.
            if (SetPtReset_button.Visible != showReset)
            {
                SetPtReset_button.Visible = showReset;
            }

            // Show the calibration button in service mode
            if (ThermalCalibration_iconClickable_UC.Visible != calibrationMode)
            {
                ThermalCalibration_iconClickable_UC.Visible = calibrationMode;
            }

            ResumeLayout();
        }

        #endregion
        #region timer callback

        private void UpdateTemperature_timer_Tick(object sender, System.EventArgs e)
        {
            // If the form locks up somehow and the timer keeps going, stop it.
            if (this.IsDisposed)
            {
                UpdateThermalProperties_timer.Enabled = false;
                return;
            }

            // Don't re-enter this method, or bad things happen.
            if (!m_timerTickActive)
            {
                m_timerTickActive = true;
                if (m_thermalDevices.GetDirtyData(ref m_dirtyCount))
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

        #endregion
        #region individual UI component event handlers

        private void Done_iconClickable_UC_Click(object sender, EventArgs e)
        {
            CloseOutForm();
        }
        
        private void SetPtReset_button_Click(object sender, EventArgs e)
        {
            // The button stays disabled until the next dirty refresh recomputes its Enabled state.
            Int32 setPtDefault = m_whichDevice.GetSetPtDefault_degC();

            SetPtReset_button.Enabled = false;
            ThermalSetPt_UserEntry_UC.InitValue = setPtDefault;
            m_EZPstatus.CmdThermalSetPoint(m_whichDevice.GetThermalKind(), setPtDefault);
            ThermalSetPt_UserEntry_UC.Focus();

        }

        /// <summary>
        /// The timer wired up in InitializeComponent; it refreshes only when GetDirtyData reports a
        /// change since m_dirtyCount.
        /// </summary>
        private void UpdateThermalProperties_timer_Tick(object sender, System.EventArgs e)
        {
            // If the form locks up somehow and the timer keeps going, stop it.
            if (this.IsDisposed)
            {
                // A disposed form stops its own timer and does nothing more.
                UpdateThermalProperties_timer.Enabled = false;
                return;
            }

            // Don't re-enter this method, or bad things happen.
            if (!m_timerTickActive)
            {
                m_timerTickActive = true;
                // m_dirtyCount is passed by reference to GetDirtyData on every tick.
                if (m_thermalDevices.GetDirtyData(ref m_dirtyCount))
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

        private void ThermalCalibration_iconClickable_UC_Click(object sender, EventArgs e)
        {
            SuspendLayout();

            // The panel covers the area from y 158 to 240, where the reading and offset labels
            // start out, so they move beside the set point and default labels: 53 + 180 + 1 puts
            // them at x 234, rows 122 and 140.
            CurrentReading_label.Location = new Point(
                SetPointCurrent_label.Location.X + SetPointCurrent_label.Size.Width + 1,
                SetPointCurrent_label.Location.Y);
            CalibratedOffset_label.Location = new Point(
                SetPointDefault_label.Location.X + SetPointDefault_label.Size.Width + 1,
                SetPointDefault_label.Location.Y);

            ThermalCalibration_panel.Visible = true;
            ThermalCalibration_panel.BringToFront();
            // The calibration range is the set point range widened by 10 on each side: 100...130
            // becomes 90...140. The starting value is the current reading.
            ThermalCalValue_UserEntry_UC.Maximum = m_whichDevice.GetSetPTRangeUL_degC() + 10;
            ThermalCalValue_UserEntry_UC.Minimum = m_whichDevice.GetSetPtRangeLL_degC()  - 10;
            ThermalCalValue_UserEntry_UC.InitValue = m_whichDevice.GetReading_degC();

            // Refreshed at once so the reading label drops its band now that the panel is visible.
            UpdateAllData();

            ResumeLayout();
        }

        public void ThermalSetPt_UserEnteredValue(Int32 userValue)
        {
            // Disabled while the command is sent; the next dirty refresh re-enables it if access
            // rules allow.
            ThermalSetPt_UserEntry_UC.Enabled = false;

            m_EZPstatus.CmdThermalSetPoint(m_whichDevice.GetThermalKind(), userValue);
            ThermalSetPt_UserEntry_UC.Focus();
        }
        public void ThermalCalibration_UserEnteredValue(Int32 userValue)
        {
            // Disabled after sending the offset; focus then returns to the set point entry, not
            // the calibration entry.
            ThermalCalValue_UserEntry_UC.Enabled = false;

            m_EZPstatus.CmdThermalOffset(m_whichDevice.GetThermalKind(), userValue);
            ThermalSetPt_UserEntry_UC.Focus();
        }

        private void ThermalDeviceProperties_Form_Closed(object sender, EventArgs e)
        {

        }
        #endregion

    }
}
