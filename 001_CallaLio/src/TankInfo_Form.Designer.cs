namespace CallaLio
{
    partial class TankInfo_Form
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(TankInfo_Form));
            this.TankInfoUpdate_timer = new System.Windows.Forms.Timer();
            this.LastAddedDateBuild_label = new System.Windows.Forms.Label();
            this.LastAddedCodeBuild_label = new System.Windows.Forms.Label();
            this.LastAddedCodeSupport_label = new System.Windows.Forms.Label();
            this.LastAddedDateSupport_label = new System.Windows.Forms.Label();
            this.Done_iconClickable_UC = new IconClickable_UC();
            this.Support_TankDevice_UC = new TankDevice_UC();
            this.Build_TankDevice_UC = new TankDevice_UC();
            this.separator_panel = new System.Windows.Forms.Panel();
            this.LastAddedBrandSupport_label = new System.Windows.Forms.Label();
            this.LastAddedBrandBuild_label = new System.Windows.Forms.Label();
            this.OpenCover_iconClickable_UC = new IconClickable_UC();
            this.SuspendLayout();
            // 
            // TankInfoUpdate_timer
            // 
            this.TankInfoUpdate_timer.Interval = 5000;
            this.TankInfoUpdate_timer.Tick += new System.EventHandler(this.TankInfoUpdate_timer_Tick);
            // 
            // LastAddedDateBuild_label
            // 
            this.LastAddedDateBuild_label.Location = new System.Drawing.Point(230, 57);
            this.LastAddedDateBuild_label.Name = "LastAddedDateBuild_label";
            this.LastAddedDateBuild_label.Size = new System.Drawing.Size(100, 20);
            this.LastAddedDateBuild_label.Text = "10-06-18";
            this.LastAddedDateBuild_label.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // LastAddedCodeBuild_label
            // 
            this.LastAddedCodeBuild_label.Location = new System.Drawing.Point(230, 103);
            this.LastAddedCodeBuild_label.Name = "LastAddedCodeBuild_label";
            this.LastAddedCodeBuild_label.Size = new System.Drawing.Size(100, 20);
            this.LastAddedCodeBuild_label.Text = "123-456-789";
            this.LastAddedCodeBuild_label.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // LastAddedCodeSupport_label
            // 
            this.LastAddedCodeSupport_label.Location = new System.Drawing.Point(111, 103);
            this.LastAddedCodeSupport_label.Name = "LastAddedCodeSupport_label";
            this.LastAddedCodeSupport_label.Size = new System.Drawing.Size(100, 20);
            this.LastAddedCodeSupport_label.Text = "123-456-789";
            this.LastAddedCodeSupport_label.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // LastAddedDateSupport_label
            // 
            this.LastAddedDateSupport_label.Location = new System.Drawing.Point(111, 57);
            this.LastAddedDateSupport_label.Name = "LastAddedDateSupport_label";
            this.LastAddedDateSupport_label.Size = new System.Drawing.Size(100, 20);
            this.LastAddedDateSupport_label.Text = "10-06-18";
            this.LastAddedDateSupport_label.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // Done_iconClickable_UC
            // 
            this.Done_iconClickable_UC.BackColor = System.Drawing.Color.Ivory;
            this.Done_iconClickable_UC.DisabledImage = null;
            this.Done_iconClickable_UC.EnabledImage = ((System.Drawing.Image)(resources.GetObject("Done_iconClickable_UC.EnabledImage")));
            this.Done_iconClickable_UC.IconName = "Done";
            this.Done_iconClickable_UC.IconNameVisible = true;
            this.Done_iconClickable_UC.Location = new System.Drawing.Point(5, 10);
            this.Done_iconClickable_UC.Name = "Done_iconClickable_UC";
            this.Done_iconClickable_UC.Size = new System.Drawing.Size(64, 64);
            this.Done_iconClickable_UC.TabIndex = 6;
            this.Done_iconClickable_UC.TransparentColor = System.Drawing.Color.White;
            this.Done_iconClickable_UC.Click += new System.EventHandler(this.Done_iconClickable_UC_Click);
            // 
            // Support_TankDevice_UC
            // 
            this.Support_TankDevice_UC.BackColor = System.Drawing.Color.Ivory;
            this.Support_TankDevice_UC.DeviceName = "Support";
            this.Support_TankDevice_UC.DeviceNameVisible = true;
            this.Support_TankDevice_UC.Location = new System.Drawing.Point(124, 152);
            this.Support_TankDevice_UC.MaterialKind = MaterialKind_t.SupportMaterial;
            this.Support_TankDevice_UC.Name = "Support_TankDevice_UC";
            this.Support_TankDevice_UC.Size = new System.Drawing.Size(72, 80);
            this.Support_TankDevice_UC.StatusIcon = MiniStatus_UC.MiniStatus_t.StatusNone;
            this.Support_TankDevice_UC.TabIndex = 4;
            this.Support_TankDevice_UC.TankLevel = TankDevices.MaterialLevel_t.LevelOK;
            this.Support_TankDevice_UC.Click += new System.EventHandler(this.Support_TankDevice_UC_Click);
            // 
            // Build_TankDevice_UC
            // 
            this.Build_TankDevice_UC.BackColor = System.Drawing.Color.Ivory;
            this.Build_TankDevice_UC.DeviceName = "Build";
            this.Build_TankDevice_UC.DeviceNameVisible = true;
            this.Build_TankDevice_UC.Location = new System.Drawing.Point(244, 152);
            this.Build_TankDevice_UC.MaterialKind = MaterialKind_t.BuildMaterial;
            this.Build_TankDevice_UC.Name = "Build_TankDevice_UC";
            this.Build_TankDevice_UC.Size = new System.Drawing.Size(72, 80);
            this.Build_TankDevice_UC.StatusIcon = MiniStatus_UC.MiniStatus_t.StatusNone;
            this.Build_TankDevice_UC.TabIndex = 3;
            this.Build_TankDevice_UC.TankLevel = TankDevices.MaterialLevel_t.LevelOK;
            this.Build_TankDevice_UC.Click += new System.EventHandler(this.Build_TankDevice_UC_Click);
            // 
            // separator_panel
            // 
            this.separator_panel.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.separator_panel.BackColor = System.Drawing.SystemColors.ControlDarkDark;
            this.separator_panel.Location = new System.Drawing.Point(18, 145);
            this.separator_panel.Name = "separator_panel";
            this.separator_panel.Size = new System.Drawing.Size(364, 2);
            // 
            // LastAddedBrandSupport_label
            // 
            this.LastAddedBrandSupport_label.Location = new System.Drawing.Point(111, 80);
            this.LastAddedBrandSupport_label.Name = "LastAddedBrandSupport_label";
            this.LastAddedBrandSupport_label.Size = new System.Drawing.Size(100, 20);
            this.LastAddedBrandSupport_label.Text = "3Z-Support";
            this.LastAddedBrandSupport_label.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // LastAddedBrandBuild_label
            // 
            this.LastAddedBrandBuild_label.Location = new System.Drawing.Point(230, 80);
            this.LastAddedBrandBuild_label.Name = "LastAddedBrandBuild_label";
            this.LastAddedBrandBuild_label.Size = new System.Drawing.Size(100, 20);
            this.LastAddedBrandBuild_label.Text = "3Z-Model";
            this.LastAddedBrandBuild_label.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // OpenCover_iconClickable_UC
            // 
            this.OpenCover_iconClickable_UC.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.OpenCover_iconClickable_UC.BackColor = System.Drawing.Color.Ivory;
            this.OpenCover_iconClickable_UC.DisabledImage = null;
            this.OpenCover_iconClickable_UC.EnabledImage = ((System.Drawing.Image)(resources.GetObject("OpenCover_iconClickable_UC.EnabledImage")));
            this.OpenCover_iconClickable_UC.IconName = "Open";
            this.OpenCover_iconClickable_UC.IconNameVisible = true;
            this.OpenCover_iconClickable_UC.Location = new System.Drawing.Point(18, 168);
            this.OpenCover_iconClickable_UC.Name = "OpenCover_iconClickable_UC";
            this.OpenCover_iconClickable_UC.Size = new System.Drawing.Size(64, 64);
            this.OpenCover_iconClickable_UC.TabIndex = 7;
            this.OpenCover_iconClickable_UC.TransparentColor = System.Drawing.Color.White;
            this.OpenCover_iconClickable_UC.Click += new System.EventHandler(this.OpenCover_iconClickable_UC_Click);
            // 
            // TankInfo_Form
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.Color.Ivory;
            this.ClientSize = new System.Drawing.Size(398, 235);
            this.ControlBox = false;
            this.Controls.Add(this.separator_panel);
            this.Controls.Add(this.OpenCover_iconClickable_UC);
            this.Controls.Add(this.LastAddedBrandSupport_label);
            this.Controls.Add(this.LastAddedBrandBuild_label);
            this.Controls.Add(this.LastAddedCodeSupport_label);
            this.Controls.Add(this.LastAddedDateSupport_label);
            this.Controls.Add(this.LastAddedCodeBuild_label);
            this.Controls.Add(this.LastAddedDateBuild_label);
            this.Controls.Add(this.Done_iconClickable_UC);
            this.Controls.Add(this.Support_TankDevice_UC);
            this.Controls.Add(this.Build_TankDevice_UC);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "TankInfo_Form";
            this.Text = "Tank Material Information";
            this.Load += new System.EventHandler(this.TankInfo_Form_Load);
            this.Closed += new System.EventHandler(this.TankInfo_Form_Closed);
            this.ResumeLayout(false);

        }

        private TankDevice_UC Build_TankDevice_UC;
        private TankDevice_UC Support_TankDevice_UC;
        private IconClickable_UC Done_iconClickable_UC;
        private System.Windows.Forms.Timer TankInfoUpdate_timer;
        private System.Windows.Forms.Label LastAddedDateBuild_label;
        private System.Windows.Forms.Label LastAddedCodeBuild_label;
        private System.Windows.Forms.Label LastAddedCodeSupport_label;
        private System.Windows.Forms.Label LastAddedDateSupport_label;
        private System.Windows.Forms.Panel separator_panel;
        private System.Windows.Forms.Label LastAddedBrandSupport_label;
        private System.Windows.Forms.Label LastAddedBrandBuild_label;
        private IconClickable_UC OpenCover_iconClickable_UC;
    }
}
