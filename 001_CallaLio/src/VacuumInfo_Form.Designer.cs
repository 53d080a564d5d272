namespace CallaLio
{
    partial class VacuumInfo_Form
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        System.ComponentModel.IContainer components = null;
        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(VacuumInfo_Form));
            this.VacuumInfoUpdate_timer = new System.Windows.Forms.Timer();
            this.separator_panel = new System.Windows.Forms.Panel();
            this.imageFootprint_panel = new System.Windows.Forms.Panel();
            this.VacuumExplanation_label = new System.Windows.Forms.Label();
            this.VacuumPowerToggle_iconClickable_UC = new CallaLio.IconClickable_UC();
            this.OpenCover_iconClickable_UC = new CallaLio.IconClickable_UC();
            this.Done_iconClickable_UC = new CallaLio.IconClickable_UC();
            this.Vacuum_VacuumStatusIcon48x48_UC = new CallaLio.VacuumStatusIcon48x48_UC();
            this.SuspendLayout();
            // 
            // VacuumInfoUpdate_timer
            // 
            this.VacuumInfoUpdate_timer.Interval = 500;
            this.VacuumInfoUpdate_timer.Tick += new System.EventHandler(this.VacuumInfoUpdate_timer_Tick);
            // 
            // separator_panel
            // 
            this.separator_panel.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.separator_panel.BackColor = System.Drawing.SystemColors.ControlDarkDark;
            this.separator_panel.Location = new System.Drawing.Point(18, 160);
            this.separator_panel.Name = "separator_panel";
            this.separator_panel.Size = new System.Drawing.Size(314, 2);
            // 
            // imageFootprint_panel
            // 
            this.imageFootprint_panel.BackColor = System.Drawing.Color.Ivory;
            this.imageFootprint_panel.Location = new System.Drawing.Point(96, 21);
            this.imageFootprint_panel.Name = "imageFootprint_panel";
            this.imageFootprint_panel.Size = new System.Drawing.Size(158, 96);
            this.imageFootprint_panel.Visible = false;
            // 
            // VacuumExplanation_label
            // 
            this.VacuumExplanation_label.BackColor = System.Drawing.Color.Ivory;
            this.VacuumExplanation_label.Location = new System.Drawing.Point(22, 127);
            this.VacuumExplanation_label.Name = "VacuumExplanation_label";
            this.VacuumExplanation_label.Size = new System.Drawing.Size(323, 32);
            this.VacuumExplanation_label.Text = "vacuum explanation text";
            this.VacuumExplanation_label.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // VacuumPowerToggle_iconClickable_UC
            // 
            this.VacuumPowerToggle_iconClickable_UC.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right;
            this.VacuumPowerToggle_iconClickable_UC.BackColor = System.Drawing.Color.Ivory;
            this.VacuumPowerToggle_iconClickable_UC.DisabledImage = null;
            this.VacuumPowerToggle_iconClickable_UC.EnabledImage = global::CallaLio.Properties.Resources.VacuumPower_48x48;
            this.VacuumPowerToggle_iconClickable_UC.IconName = "Power";
            this.VacuumPowerToggle_iconClickable_UC.IconNameVisible = true;
            this.VacuumPowerToggle_iconClickable_UC.Location = new System.Drawing.Point(189, 168);
            this.VacuumPowerToggle_iconClickable_UC.Name = "VacuumPowerToggle_iconClickable_UC";
            this.VacuumPowerToggle_iconClickable_UC.Size = new System.Drawing.Size(64, 64);
            this.VacuumPowerToggle_iconClickable_UC.TabIndex = 1;
            this.VacuumPowerToggle_iconClickable_UC.TransparentColor = System.Drawing.Color.White;
            this.VacuumPowerToggle_iconClickable_UC.Click += new System.EventHandler(this.VacuumPowerToggle_iconClickable_UC_Click);
            // 
            // OpenCover_iconClickable_UC
            // 
            this.OpenCover_iconClickable_UC.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left;
            this.OpenCover_iconClickable_UC.BackColor = System.Drawing.Color.Ivory;
            this.OpenCover_iconClickable_UC.DisabledImage = null;
            this.OpenCover_iconClickable_UC.EnabledImage = global::CallaLio.Properties.Resources.OpenCover_iconClickable_UC_EnabledImage;
            this.OpenCover_iconClickable_UC.IconName = "Open";
            this.OpenCover_iconClickable_UC.IconNameVisible = true;
            this.OpenCover_iconClickable_UC.Location = new System.Drawing.Point(18, 168);
            this.OpenCover_iconClickable_UC.Name = "OpenCover_iconClickable_UC";
            this.OpenCover_iconClickable_UC.Size = new System.Drawing.Size(64, 64);
            this.OpenCover_iconClickable_UC.TabIndex = 3;
            this.OpenCover_iconClickable_UC.TransparentColor = System.Drawing.Color.White;
            this.OpenCover_iconClickable_UC.Click += new System.EventHandler(this.OpenCover_iconClickable_UC_Click);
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
            this.Done_iconClickable_UC.TabIndex = 2;
            this.Done_iconClickable_UC.TransparentColor = System.Drawing.Color.White;
            this.Done_iconClickable_UC.Click += new System.EventHandler(this.Done_iconClickable_UC_Click);
            // 
            // Vacuum_VacuumStatusIcon48x48_UC
            // 
            this.Vacuum_VacuumStatusIcon48x48_UC.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
            this.Vacuum_VacuumStatusIcon48x48_UC.BackColor = System.Drawing.Color.Ivory;
            this.Vacuum_VacuumStatusIcon48x48_UC.BlinkActive = false;
            this.Vacuum_VacuumStatusIcon48x48_UC.DisabledImage = null;
            this.Vacuum_VacuumStatusIcon48x48_UC.EnabledImage = null;
            this.Vacuum_VacuumStatusIcon48x48_UC.IconBlinkEnable = false;
            this.Vacuum_VacuumStatusIcon48x48_UC.Location = new System.Drawing.Point(290, 10);
            this.Vacuum_VacuumStatusIcon48x48_UC.MiniStatus = CallaLio.MiniStatus_UC.MiniStatus_t.StatusNone;
            this.Vacuum_VacuumStatusIcon48x48_UC.MotionActive = false;
            this.Vacuum_VacuumStatusIcon48x48_UC.Name = "Vacuum_VacuumStatusIcon48x48_UC";
            this.Vacuum_VacuumStatusIcon48x48_UC.SetBackColor = System.Drawing.Color.Ivory;
            this.Vacuum_VacuumStatusIcon48x48_UC.Size = new System.Drawing.Size(48, 48);
            this.Vacuum_VacuumStatusIcon48x48_UC.TabIndex = 0;
            this.Vacuum_VacuumStatusIcon48x48_UC.TabStop = false;
            this.Vacuum_VacuumStatusIcon48x48_UC.TransparentColor = System.Drawing.Color.White;
            this.Vacuum_VacuumStatusIcon48x48_UC.VacuumStatus = CallaLio.VacuumStatusIcon48x48_UC.VacuumStatus_t.VacuumOK;
            this.Vacuum_VacuumStatusIcon48x48_UC.WarningActive = false;
            // 
            // VacuumInfo_Form
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.Color.Ivory;
            this.ClientSize = new System.Drawing.Size(348, 235);
            this.ControlBox = false;
            this.Controls.Add(this.VacuumExplanation_label);
            this.Controls.Add(this.imageFootprint_panel);
            this.Controls.Add(this.VacuumPowerToggle_iconClickable_UC);
            this.Controls.Add(this.separator_panel);
            this.Controls.Add(this.OpenCover_iconClickable_UC);
            this.Controls.Add(this.Done_iconClickable_UC);
            this.Controls.Add(this.Vacuum_VacuumStatusIcon48x48_UC);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "VacuumInfo_Form";
            this.Text = "Vacuum Information";
            this.Load += new System.EventHandler(this.VacuumInfo_Form_Load);
            this.ResumeLayout(false);

        }

        #endregion

        protected override void Dispose(bool disposing)
        {
            if (m_imAttrib != null)
            {
                m_imAttrib.Dispose();
            }

            if (m_imageBitmap != null)
            {
                m_imageBitmap.Dispose();
            }
            if (m_brush != null)
            {
                m_brush.Dispose();
            }

            if (disposing && (components != null))
            {
                components.Dispose();
            }
            if (m_images != null)
            {
                foreach (System.Drawing.Image nextImage in m_images)
                {
                    if (nextImage != null)
                    {
                        nextImage.Dispose();
                    }
                }
            }
            base.Dispose(disposing);
        }

        private System.Windows.Forms.Timer VacuumInfoUpdate_timer;
        private VacuumStatusIcon48x48_UC Vacuum_VacuumStatusIcon48x48_UC;
        private IconClickable_UC Done_iconClickable_UC;
        private IconClickable_UC OpenCover_iconClickable_UC;
        private System.Windows.Forms.Panel separator_panel;
        private IconClickable_UC VacuumPowerToggle_iconClickable_UC;
        private System.Windows.Forms.Panel imageFootprint_panel;
        private System.Windows.Forms.Label VacuumExplanation_label;
    }
}
