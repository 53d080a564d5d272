namespace CallaLio {
    partial class LEDStatusIndicators_Form {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        #region Component Designer generated code
        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing) {
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent() {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(LEDStatusIndicators_Form));
            this.UpdateLEDs_timer = new System.Windows.Forms.Timer();
            this.LEDStatusIndicators_panel = new System.Windows.Forms.Panel();
            this.Intervention_iconClickable_UC = new CallaLio.IconClickable_UC();
            this.CautionIcon_iconClickable_UC = new CallaLio.IconClickable_UC();
            this.BusyIcon_iconClickable_UC = new CallaLio.IconClickable_UC();
            this.PowerIcon_iconClickable_UC = new CallaLio.IconClickable_UC();
            this.Address_label = new System.Windows.Forms.Label();
            this.Address_TextBox = new System.Windows.Forms.TextBox();
            this.Intervention_LED_UC = new CallaLio.LED_UC();
            this.Caution_LED_UC = new CallaLio.LED_UC();
            this.BusyIdle_LED_UC = new CallaLio.LED_UC();
            this.Power_LED_UC = new CallaLio.LED_UC();
            this.LEDStatusIndicators_panel.SuspendLayout();
            this.SuspendLayout();
            // 
            // UpdateLEDs_timer
            // 
            this.UpdateLEDs_timer.Tick += new System.EventHandler(this.UpdateLEDs_timer_Tick);
            // 
            // LEDStatusIndicators_panel
            // 
            this.LEDStatusIndicators_panel.Controls.Add(this.Intervention_iconClickable_UC);
            this.LEDStatusIndicators_panel.Controls.Add(this.CautionIcon_iconClickable_UC);
            this.LEDStatusIndicators_panel.Controls.Add(this.BusyIcon_iconClickable_UC);
            this.LEDStatusIndicators_panel.Controls.Add(this.PowerIcon_iconClickable_UC);
            this.LEDStatusIndicators_panel.Controls.Add(this.Address_label);
            this.LEDStatusIndicators_panel.Controls.Add(this.Address_TextBox);
            this.LEDStatusIndicators_panel.Controls.Add(this.Intervention_LED_UC);
            this.LEDStatusIndicators_panel.Controls.Add(this.Caution_LED_UC);
            this.LEDStatusIndicators_panel.Controls.Add(this.BusyIdle_LED_UC);
            this.LEDStatusIndicators_panel.Controls.Add(this.Power_LED_UC);
            this.LEDStatusIndicators_panel.Location = new System.Drawing.Point(1, 1);
            this.LEDStatusIndicators_panel.Name = "LEDStatusIndicators_panel";
            this.LEDStatusIndicators_panel.Size = new System.Drawing.Size(476, 173);
            // 
            // Intervention_iconClickable_UC
            // 
            this.Intervention_iconClickable_UC.DisabledImage = null;
            this.Intervention_iconClickable_UC.EnabledImage = global::CallaLio.Properties.Resources.FrontPanel_UserIntervention_48x48;
            this.Intervention_iconClickable_UC.IconName = "";
            this.Intervention_iconClickable_UC.IconNameVisible = true;
            this.Intervention_iconClickable_UC.Location = new System.Drawing.Point(371, 61);
            this.Intervention_iconClickable_UC.Name = "Intervention_iconClickable_UC";
            this.Intervention_iconClickable_UC.Size = new System.Drawing.Size(64, 64);
            this.Intervention_iconClickable_UC.TabIndex = 32;
            this.Intervention_iconClickable_UC.TransparentColor = System.Drawing.Color.White;
            // CautionIcon_iconClickable_UC
            // 
            this.CautionIcon_iconClickable_UC.DisabledImage = null;
            this.CautionIcon_iconClickable_UC.EnabledImage = global::CallaLio.Properties.Resources.FrontPanel_SystemCaution_48x48;
            this.CautionIcon_iconClickable_UC.IconName = "";
            this.CautionIcon_iconClickable_UC.IconNameVisible = true;
            this.CautionIcon_iconClickable_UC.Location = new System.Drawing.Point(261, 61);
            this.CautionIcon_iconClickable_UC.Name = "CautionIcon_iconClickable_UC";
            this.CautionIcon_iconClickable_UC.Size = new System.Drawing.Size(64, 64);
            this.CautionIcon_iconClickable_UC.TabIndex = 31;
            this.CautionIcon_iconClickable_UC.TransparentColor = System.Drawing.Color.White;
            // 
            // BusyIcon_iconClickable_UC
            // 
            this.BusyIcon_iconClickable_UC.DisabledImage = null;
            this.BusyIcon_iconClickable_UC.EnabledImage = global::CallaLio.Properties.Resources.FrontPanel_SystemBusy_48x48;
            this.BusyIcon_iconClickable_UC.IconName = " ";
            this.BusyIcon_iconClickable_UC.IconNameVisible = true;
            this.BusyIcon_iconClickable_UC.Location = new System.Drawing.Point(151, 61);
            this.BusyIcon_iconClickable_UC.Name = "BusyIcon_iconClickable_UC";
            this.BusyIcon_iconClickable_UC.Size = new System.Drawing.Size(64, 64);
            this.BusyIcon_iconClickable_UC.TabIndex = 30;
            this.BusyIcon_iconClickable_UC.TransparentColor = System.Drawing.Color.White;
            // 
            // PowerIcon_iconClickable_UC
            // 
            this.PowerIcon_iconClickable_UC.DisabledImage = null;
            this.PowerIcon_iconClickable_UC.EnabledImage = global::CallaLio.Properties.Resources.FrontPanel_PowerOn_48x48;
            this.PowerIcon_iconClickable_UC.IconName = " Quit";
            this.PowerIcon_iconClickable_UC.IconNameVisible = true;
            this.PowerIcon_iconClickable_UC.Location = new System.Drawing.Point(41, 61);
            this.PowerIcon_iconClickable_UC.Name = "PowerIcon_iconClickable_UC";
            this.PowerIcon_iconClickable_UC.Size = new System.Drawing.Size(64, 64);
            this.PowerIcon_iconClickable_UC.TabIndex = 28;
            this.PowerIcon_iconClickable_UC.TransparentColor = System.Drawing.Color.White;
            this.PowerIcon_iconClickable_UC.Click += new System.EventHandler(this.PowerIcon_iconClickable_UC_Click);
            // 
            // Address_label
            // 
            this.Address_label.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.Address_label.Location = new System.Drawing.Point(125, 126);
            this.Address_label.Name = "Address_label";
            this.Address_label.Size = new System.Drawing.Size(88, 20);
            this.Address_label.Text = "Address:";
            this.Address_label.TextAlign = System.Drawing.ContentAlignment.TopRight;
            this.Address_label.Visible = false;
            // 
            // Address_TextBox
            // 
            this.Address_TextBox.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.Address_TextBox.Location = new System.Drawing.Point(222, 125);
            this.Address_TextBox.Name = "Address_TextBox";
            this.Address_TextBox.Size = new System.Drawing.Size(99, 23);
            this.Address_TextBox.TabIndex = 26;
            this.Address_TextBox.Text = "127.1.1.1";
            this.Address_TextBox.Visible = false;
            this.Address_TextBox.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.Address_KeyPress);
            // 
            // Intervention_LED_UC
            // 
            this.Intervention_LED_UC.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.Intervention_LED_UC.Blink = false;
            this.Intervention_LED_UC.ColorIndex = 0;
            this.Intervention_LED_UC.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Regular);
            this.Intervention_LED_UC.LEDname = "Intervention";
            this.Intervention_LED_UC.Location = new System.Drawing.Point(353, 11);
            this.Intervention_LED_UC.Name = "Intervention_LED_UC";
            this.Intervention_LED_UC.Size = new System.Drawing.Size(100, 50);
            this.Intervention_LED_UC.TabIndex = 25;
            // 
            // Caution_LED_UC
            // 
            this.Caution_LED_UC.Blink = false;
            this.Caution_LED_UC.ColorIndex = 2;
            this.Caution_LED_UC.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Regular);
            this.Caution_LED_UC.LEDname = "Caution";
            this.Caution_LED_UC.Location = new System.Drawing.Point(243, 11);
            this.Caution_LED_UC.Name = "Caution_LED_UC";
            this.Caution_LED_UC.Size = new System.Drawing.Size(100, 50);
            this.Caution_LED_UC.TabIndex = 20;
            // 
            // BusyIdle_LED_UC
            // 
            this.BusyIdle_LED_UC.Blink = false;
            this.BusyIdle_LED_UC.ColorIndex = 4;
            this.BusyIdle_LED_UC.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Regular);
            this.BusyIdle_LED_UC.LEDname = "Busy";
            this.BusyIdle_LED_UC.Location = new System.Drawing.Point(133, 11);
            this.BusyIdle_LED_UC.Name = "BusyIdle_LED_UC";
            this.BusyIdle_LED_UC.Size = new System.Drawing.Size(100, 50);
            this.BusyIdle_LED_UC.TabIndex = 19;
            // 
            // Power_LED_UC
            // 
            this.Power_LED_UC.Blink = false;
            this.Power_LED_UC.ColorIndex = 3;
            this.Power_LED_UC.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Regular);
            this.Power_LED_UC.LEDname = "Power";
            this.Power_LED_UC.Location = new System.Drawing.Point(23, 11);
            this.Power_LED_UC.Name = "Power_LED_UC";
            this.Power_LED_UC.Size = new System.Drawing.Size(100, 50);
            this.Power_LED_UC.TabIndex = 18;
            // 
            // LEDStatusIndicators_Form
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Inherit;
            this.ClientSize = new System.Drawing.Size(478, 175);
            this.ControlBox = false;
            this.Controls.Add(this.LEDStatusIndicators_panel);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "LEDStatusIndicators_Form";
            this.Text = "LED Status Indicators";
            this.Load += new System.EventHandler(this.LEDStatusIndicators_Form_Load);
            this.Closed += new System.EventHandler(this.LEDStatusIndicators_Form_Closed);
            this.LEDStatusIndicators_panel.ResumeLayout(false);
            this.ResumeLayout(false);
        }
        #endregion

        private System.Windows.Forms.Timer UpdateLEDs_timer;
        private System.Windows.Forms.Panel LEDStatusIndicators_panel;
        private LED_UC Power_LED_UC;
        private LED_UC BusyIdle_LED_UC;
        private LED_UC Caution_LED_UC;
        private LED_UC Intervention_LED_UC;
        private System.Windows.Forms.TextBox Address_TextBox;
        private System.Windows.Forms.Label Address_label;
        private IconClickable_UC PowerIcon_iconClickable_UC;
        private IconClickable_UC BusyIcon_iconClickable_UC;
        private IconClickable_UC Intervention_iconClickable_UC;
        private IconClickable_UC CautionIcon_iconClickable_UC;
    }
}
