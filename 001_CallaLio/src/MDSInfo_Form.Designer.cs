#pragma warning disable 1591

namespace CallaLio {
    partial class MDSInfo_Form {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent() {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MDSInfo_Form));
            this.imageFootprint_panel = new System.Windows.Forms.Panel();
            this.MDSExplanation_label = new System.Windows.Forms.Label();
            this.Done_iconClickable_UC = new CallaLio.IconClickable_UC();
            this.MDS_mdsStatusIcon48x48_UC = new CallaLio.MDSStatusIcon48x48_UC();
            this.MDSInfoUpdate_timer = new System.Windows.Forms.Timer();
            this.MDSCalibration_iconClickable_UC = new CallaLio.IconClickable_UC();
            this.separator_panel = new System.Windows.Forms.Panel();
            this.SuspendLayout();
            // 
            // imageFootprint_panel
            // 
            this.imageFootprint_panel.BackColor = System.Drawing.Color.Ivory;
            this.imageFootprint_panel.Location = new System.Drawing.Point(96, 21);
            this.imageFootprint_panel.Name = "imageFootprint_panel";
            this.imageFootprint_panel.Size = new System.Drawing.Size(158, 96);
            this.imageFootprint_panel.Visible = false;
            // 
            // MDSExplanation_label
            // 
            this.MDSExplanation_label.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)
                        | System.Windows.Forms.AnchorStyles.Bottom)));
            this.MDSExplanation_label.BackColor = System.Drawing.Color.Ivory;
            this.MDSExplanation_label.Location = new System.Drawing.Point(22, 127);
            this.MDSExplanation_label.Name = "MDSExplanation_label";
            this.MDSExplanation_label.Size = new System.Drawing.Size(323, 32);
            this.MDSExplanation_label.Text = "explanation text";
            this.MDSExplanation_label.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // Done_iconClickable_UC
            // 
            this.Done_iconClickable_UC.BackColor = System.Drawing.Color.Ivory;
            this.Done_iconClickable_UC.DisabledImage = null;
            this.Done_iconClickable_UC.EnabledImage = global::CallaLio.Properties.Resources.Done_iconClickable_UC_EnabledImage;
            this.Done_iconClickable_UC.IconName = "Done";
            this.Done_iconClickable_UC.IconNameVisible = true;
            this.Done_iconClickable_UC.Location = new System.Drawing.Point(5, 10);
            this.Done_iconClickable_UC.Name = "Done_iconClickable_UC";
            this.Done_iconClickable_UC.Size = new System.Drawing.Size(64, 64);
            this.Done_iconClickable_UC.TabIndex = 10;
            this.Done_iconClickable_UC.TransparentColor = System.Drawing.Color.White;
            this.Done_iconClickable_UC.Click += new System.EventHandler(this.Done_iconClickable_UC_Click);
            // 
            // MDS_mdsStatusIcon48x48_UC
            // 
            this.MDS_mdsStatusIcon48x48_UC.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.MDS_mdsStatusIcon48x48_UC.BackColor = System.Drawing.Color.Ivory;
            this.MDS_mdsStatusIcon48x48_UC.BlinkActive = false;
            this.MDS_mdsStatusIcon48x48_UC.DisabledImage = null;
            this.MDS_mdsStatusIcon48x48_UC.EnabledImage = null;
            this.MDS_mdsStatusIcon48x48_UC.IconBlinkEnable = false;
            this.MDS_mdsStatusIcon48x48_UC.IconName = "";
            this.MDS_mdsStatusIcon48x48_UC.IconNameVisible = false;
            this.MDS_mdsStatusIcon48x48_UC.Location = new System.Drawing.Point(290, 10);
            this.MDS_mdsStatusIcon48x48_UC.MDSStatus = MDSStatusIcon48x48_UC.MDSStatus_t.MDS_OK;
            this.MDS_mdsStatusIcon48x48_UC.MiniStatus = CallaLio.MiniStatus_UC.MiniStatus_t.StatusNone;
            this.MDS_mdsStatusIcon48x48_UC.MotionActive = false;
            this.MDS_mdsStatusIcon48x48_UC.Name = "MDS_mdsStatusIcon48x48_UC";
            this.MDS_mdsStatusIcon48x48_UC.SetBackColor = System.Drawing.Color.Ivory;
            this.MDS_mdsStatusIcon48x48_UC.Size = new System.Drawing.Size(48, 48);
            this.MDS_mdsStatusIcon48x48_UC.TabIndex = 0;
            this.MDS_mdsStatusIcon48x48_UC.TransparentColor = System.Drawing.Color.White;
            this.MDS_mdsStatusIcon48x48_UC.WarningActive = false;
            // 
            // MDSInfoUpdate_timer
            // 
            this.MDSInfoUpdate_timer.Interval = 250;
            this.MDSInfoUpdate_timer.Tick += new System.EventHandler(this.MDSInfoUpdate_timer_Tick);
            // 
            // MDSCalibration_iconClickable_UC
            // 
            this.MDSCalibration_iconClickable_UC.BackColor = System.Drawing.Color.Ivory;
            this.MDSCalibration_iconClickable_UC.DisabledImage = null;
            this.MDSCalibration_iconClickable_UC.EnabledImage = global::CallaLio.Properties.Resources.MDS_Cal_48X48;
            this.MDSCalibration_iconClickable_UC.IconName = "MDS cal";
            this.MDSCalibration_iconClickable_UC.IconNameVisible = false;
            this.MDSCalibration_iconClickable_UC.Location = new System.Drawing.Point(189, 168);
            this.MDSCalibration_iconClickable_UC.Name = "MDSCalibration_iconClickable_UC";
            this.MDSCalibration_iconClickable_UC.Size = new System.Drawing.Size(64, 64);
            this.MDSCalibration_iconClickable_UC.TabIndex = 43;
            this.MDSCalibration_iconClickable_UC.TransparentColor = System.Drawing.Color.White;
            this.MDSCalibration_iconClickable_UC.Click += new System.EventHandler(this.MDSCalibration_iconClickable_UC_Click);
            // 
            // separator_panel
            // 
            this.separator_panel.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)
                        | System.Windows.Forms.AnchorStyles.Bottom)));
            this.separator_panel.BackColor = System.Drawing.SystemColors.ControlDarkDark;
            this.separator_panel.Location = new System.Drawing.Point(18, 160);
            this.separator_panel.Name = "separator_panel";
            this.separator_panel.Size = new System.Drawing.Size(314, 2);
            // 
            // MDSInfo_Form
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.Color.Ivory;
            this.ClientSize = new System.Drawing.Size(348, 235);
            this.ControlBox = false;
            this.Controls.Add(this.separator_panel);
            this.Controls.Add(this.MDSCalibration_iconClickable_UC);
            this.Controls.Add(this.MDS_mdsStatusIcon48x48_UC);
            this.Controls.Add(this.imageFootprint_panel);
            this.Controls.Add(this.MDSExplanation_label);
            this.Controls.Add(this.Done_iconClickable_UC);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.Name = "MDSInfo_Form";
            this.Text = "MDS Information";
            this.Load += new System.EventHandler(this.MDSInfo_Form_Load);
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Panel imageFootprint_panel;
        private System.Windows.Forms.Label MDSExplanation_label;
        private CallaLio.IconClickable_UC Done_iconClickable_UC;
        private CallaLio.MDSStatusIcon48x48_UC MDS_mdsStatusIcon48x48_UC;
        private System.Windows.Forms.Timer MDSInfoUpdate_timer;
        private CallaLio.IconClickable_UC MDSCalibration_iconClickable_UC;
        private System.Windows.Forms.Panel separator_panel;
    }
}

#pragma warning restore 1591
