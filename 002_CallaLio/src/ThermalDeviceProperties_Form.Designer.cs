namespace CallaLio
{
    partial class ThermalDeviceProperties_Form
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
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
            this.ThermalDeviceName_label.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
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
            this.SetPointDefault_label.Text = "  default (°C):"; // u00B0
            // 
            // CalibratedOffset_label
            // 
            this.CalibratedOffset_label.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Regular);
            this.CalibratedOffset_label.Location = new System.Drawing.Point(53, 176);
            this.CalibratedOffset_label.Name = "CalibratedOffset_label";
            this.CalibratedOffset_label.Size = new System.Drawing.Size(180, 15);
            this.CalibratedOffset_label.Text = "    offset (°C):"; // u00B0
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
            this.CalibrationTitle_label.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Bold | System.Drawing.FontStyle.Italic);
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
            this.CurrentReading_label.Text = "  reading (°C):"; // u00B0
            // 
            // SetPointCurrent_label
            // 
            this.SetPointCurrent_label.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Regular);
            this.SetPointCurrent_label.Location = new System.Drawing.Point(53, 122);
            this.SetPointCurrent_label.Name = "SetPointCurrent_label";
            this.SetPointCurrent_label.Size = new System.Drawing.Size(180, 15);
            this.SetPointCurrent_label.Text = "set point (°C):"; // u00B0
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
            this.ScreenDelimiter1_panel.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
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
            this.ThermalCalValue_UserEntry_UC.Units = "°C"; // u00B0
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
            this.ThermalSetPt_UserEntry_UC.Units = "°C"; // u00B0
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

        private IconClickable_UC Done_iconClickable_UC;
        private System.Windows.Forms.Label ThermalDeviceName_label;
        private System.Windows.Forms.Label SetPointTitle_label;
        private System.Windows.Forms.Label SetPointDefault_label;
        private System.Windows.Forms.Label CalibratedOffset_label;
        private System.Windows.Forms.Label MeasuredTemperatureTitle_label;
        private System.Windows.Forms.Label CalibrationTitle_label;
        private System.Windows.Forms.Timer UpdateThermalProperties_timer;
        private System.Windows.Forms.Label CurrentReading_label;
        private System.Windows.Forms.Label SetPointCurrent_label;
        private System.Windows.Forms.Button SetPtReset_button;
        private System.Windows.Forms.Panel ThermalCalibration_panel;
        private IconClickable_UC ThermalCalibration_iconClickable_UC;
        private UserEntry_UC ThermalCalValue_UserEntry_UC;
        private UserEntry_UC ThermalSetPt_UserEntry_UC;
        private System.Windows.Forms.Panel ScreenDelimiter1_panel;

    }
}
