namespace CallaLio
{
    partial class CameraInfo_Form
    {
        private System.ComponentModel.IContainer components = null;

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(CameraInfo_Form));
            this.CameraInfoUpdate_timer = new System.Windows.Forms.Timer();
            this.cameraExplanation_label = new System.Windows.Forms.Label();
            this.bigPictureFootprint_panel = new System.Windows.Forms.Panel();
            this.Done_iconClickable_UC = new IconClickable_UC();
            this.Camera_cameraStatusIcon48x48_UC = new CameraStatusIcon48x48_UC();
            this.CameraMaintenance_iconClickable_UC = new IconClickable_UC();
            this.SuspendLayout();
            // 
            // CameraInfoUpdate_timer
            // 
            this.CameraInfoUpdate_timer.Tick += new System.EventHandler(this.CameraInfoUpdate_timer_Tick);
            // 
            // cameraExplanation_label
            // 
            this.cameraExplanation_label.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.cameraExplanation_label.BackColor = System.Drawing.Color.Ivory;
            this.cameraExplanation_label.Location = new System.Drawing.Point(22, 127);
            this.cameraExplanation_label.Name = "cameraExplanation_label";
            this.cameraExplanation_label.Size = new System.Drawing.Size(323, 47);
            this.cameraExplanation_label.Text = "explanation text";
            this.cameraExplanation_label.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // bigPictureFootprint_panel
            // 
            this.bigPictureFootprint_panel.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.bigPictureFootprint_panel.BackColor = System.Drawing.Color.Ivory;
            this.bigPictureFootprint_panel.Location = new System.Drawing.Point(96, 21);
            this.bigPictureFootprint_panel.Name = "bigPictureFootprint_panel";
            this.bigPictureFootprint_panel.Size = new System.Drawing.Size(158, 96);
            this.bigPictureFootprint_panel.Visible = false;
            // 
            // Done_iconClickable_UC
            // 
            this.Done_iconClickable_UC.BackColor = System.Drawing.Color.Ivory;
            this.Done_iconClickable_UC.DisabledImage = null;
            this.Done_iconClickable_UC.EnabledImage = global::CallaLio.Properties.Resources.GoPrevious_48x48;
            this.Done_iconClickable_UC.IconName = "Done";
            this.Done_iconClickable_UC.IconNameVisible = true;
            this.Done_iconClickable_UC.Location = new System.Drawing.Point(5, 10);
            this.Done_iconClickable_UC.Name = "Done_iconClickable_UC";
            this.Done_iconClickable_UC.Size = new System.Drawing.Size(64, 64);
            this.Done_iconClickable_UC.TabIndex = 7;
            this.Done_iconClickable_UC.TransparentColor = System.Drawing.Color.White;
            this.Done_iconClickable_UC.Click += new System.EventHandler(this.Done_iconClickable_UC_Click);
            // 
            // Camera_cameraStatusIcon48x48_UC
            // 
            this.Camera_cameraStatusIcon48x48_UC.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.Camera_cameraStatusIcon48x48_UC.BackColor = System.Drawing.Color.Ivory;
            this.Camera_cameraStatusIcon48x48_UC.BlinkActive = false;
            this.Camera_cameraStatusIcon48x48_UC.CameraStatus = CameraStatusIcon48x48_UC.CameraStatus_t.CameraUnknown;
            this.Camera_cameraStatusIcon48x48_UC.DisabledImage = null;
            this.Camera_cameraStatusIcon48x48_UC.EnabledImage = null;
            this.Camera_cameraStatusIcon48x48_UC.IconBlinkEnable = false;
            this.Camera_cameraStatusIcon48x48_UC.IconName = "Text";
            this.Camera_cameraStatusIcon48x48_UC.IconNameVisible = false;
            this.Camera_cameraStatusIcon48x48_UC.Location = new System.Drawing.Point(290, 10);
            this.Camera_cameraStatusIcon48x48_UC.MiniStatus = MiniStatus_UC.MiniStatus_t.Automatic;
            this.Camera_cameraStatusIcon48x48_UC.MotionActive = false;
            this.Camera_cameraStatusIcon48x48_UC.Name = "Camera_cameraStatusIcon48x48_UC";
            this.Camera_cameraStatusIcon48x48_UC.SetBackColor = System.Drawing.Color.Ivory;
            this.Camera_cameraStatusIcon48x48_UC.Size = new System.Drawing.Size(48, 48);
            this.Camera_cameraStatusIcon48x48_UC.TabIndex = 8;
            this.Camera_cameraStatusIcon48x48_UC.TransparentColor = System.Drawing.Color.White;
            this.Camera_cameraStatusIcon48x48_UC.WarningActive = false;
            // 
            // CameraMaintenance_iconClickable_UC
            // 
            this.CameraMaintenance_iconClickable_UC.BackColor = System.Drawing.Color.Ivory;
            this.CameraMaintenance_iconClickable_UC.DisabledImage = null;
            this.CameraMaintenance_iconClickable_UC.EnabledImage = global::CallaLio.Properties.Resources.CameraMaintenance_iconClickable_UC_EnabledImage;
            this.CameraMaintenance_iconClickable_UC.IconName = "Camera";
            this.CameraMaintenance_iconClickable_UC.IconNameVisible = false;
            this.CameraMaintenance_iconClickable_UC.Location = new System.Drawing.Point(274, 108);
            this.CameraMaintenance_iconClickable_UC.Name = "CameraMaintenance_iconClickable_UC";
            this.CameraMaintenance_iconClickable_UC.Size = new System.Drawing.Size(64, 64);
            this.CameraMaintenance_iconClickable_UC.TabIndex = 11;
            this.CameraMaintenance_iconClickable_UC.TransparentColor = System.Drawing.Color.White;
            this.CameraMaintenance_iconClickable_UC.Click += new System.EventHandler(this.CameramMaintenance_iconClickable_UC_Click);
            // 
            // CameraInfo_Form
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.Color.Ivory;
            this.ClientSize = new System.Drawing.Size(348, 175);
            this.ControlBox = false;
            this.Controls.Add(this.CameraMaintenance_iconClickable_UC);
            this.Controls.Add(this.Camera_cameraStatusIcon48x48_UC);
            this.Controls.Add(this.bigPictureFootprint_panel);
            this.Controls.Add(this.cameraExplanation_label);
            this.Controls.Add(this.Done_iconClickable_UC);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "CameraInfo_Form";
            this.Text = "Camera Information";
            this.Load += new System.EventHandler(this.CameraInfo_Form_Load);
            this.ResumeLayout(false);

        }

        private System.Windows.Forms.Timer CameraInfoUpdate_timer;
        private IconClickable_UC Done_iconClickable_UC;
        private System.Windows.Forms.Label cameraExplanation_label;
        private System.Windows.Forms.Panel bigPictureFootprint_panel;
        private CameraStatusIcon48x48_UC Camera_cameraStatusIcon48x48_UC;
        private IconClickable_UC CameraMaintenance_iconClickable_UC;
    }
}
