namespace CallaLio
{
    partial class PaperInfo_Form
    {
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        # region Windows Form Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(PaperInfo_Form));
            this.PaperInfoUpdate_timer = new System.Windows.Forms.Timer();
            this.imageFootprint_panel = new System.Windows.Forms.Panel();
            this.PaperExplanation_label = new System.Windows.Forms.Label();
            this.separator_panel = new System.Windows.Forms.Panel();
            this.Paper_PaperStatusIcon48x48_UC = new CallaLio.PaperStatusIcon48x48_UC();
            this.Done_iconClickable_UC = new CallaLio.IconClickable_UC();
            this.PaperAutoFeed_iconClickable_UC = new CallaLio.IconClickable_UC();
            this.OpenCover_iconClickable_UC = new CallaLio.IconClickable_UC();
            this.PaperTest_iconClickable_UC = new CallaLio.IconClickable_UC();
            this.SuspendLayout();
            // 
            // PaperInfoUpdate_timer
            // 
            this.PaperInfoUpdate_timer.Interval = 500;
            this.PaperInfoUpdate_timer.Tick += new System.EventHandler(this.PaperInfoUpdate_timer_Tick);
            // 
            // imageFootprint_panel
            // 
            this.imageFootprint_panel.BackColor = System.Drawing.Color.Ivory;
            this.imageFootprint_panel.Location = new System.Drawing.Point(96, 21);
            this.imageFootprint_panel.Name = "imageFootprint_panel";
            this.imageFootprint_panel.Size = new System.Drawing.Size(158, 96);
            this.imageFootprint_panel.Visible = false;
            // 
            // PaperExplanation_label
            // 
            this.PaperExplanation_label.BackColor = System.Drawing.Color.Ivory;
            this.PaperExplanation_label.Location = new System.Drawing.Point(22, 127);
            this.PaperExplanation_label.Name = "PaperExplanation_label";
            this.PaperExplanation_label.Size = new System.Drawing.Size(323, 32);
            this.PaperExplanation_label.Text = "paper explanation text";
            this.PaperExplanation_label.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // separator_panel
            // 
            this.separator_panel.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.separator_panel.BackColor = System.Drawing.SystemColors.ControlDarkDark;
            this.separator_panel.Location = new System.Drawing.Point(18, 163);
            this.separator_panel.Name = "separator_panel";
            this.separator_panel.Size = new System.Drawing.Size(314, 2);
            // 
            // Paper_PaperStatusIcon48x48_UC
            // 
            this.Paper_PaperStatusIcon48x48_UC.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.Paper_PaperStatusIcon48x48_UC.BackColor = System.Drawing.Color.Ivory;
            this.Paper_PaperStatusIcon48x48_UC.BlinkActive = false;
            this.Paper_PaperStatusIcon48x48_UC.DisabledImage = null;
            this.Paper_PaperStatusIcon48x48_UC.EnabledImage = null;
            this.Paper_PaperStatusIcon48x48_UC.GrayscaleLevel = 3;
            this.Paper_PaperStatusIcon48x48_UC.IconBlinkEnable = false;
            this.Paper_PaperStatusIcon48x48_UC.IconName = "Text";
            this.Paper_PaperStatusIcon48x48_UC.IconNameVisible = false;
            this.Paper_PaperStatusIcon48x48_UC.Location = new System.Drawing.Point(290, 10);
            this.Paper_PaperStatusIcon48x48_UC.MiniStatus = CallaLio.MiniStatus_UC.MiniStatus_t.Automatic;
            this.Paper_PaperStatusIcon48x48_UC.MotionActive = false;
            this.Paper_PaperStatusIcon48x48_UC.Name = "Paper_PaperStatusIcon48x48_UC";
            this.Paper_PaperStatusIcon48x48_UC.PaperStatus = CallaLio.PaperStatusIcon48x48_UC.PaperStatus_t.PaperOK;
            this.Paper_PaperStatusIcon48x48_UC.SetBackColor = System.Drawing.Color.Ivory;
            this.Paper_PaperStatusIcon48x48_UC.Size = new System.Drawing.Size(48, 48);
            this.Paper_PaperStatusIcon48x48_UC.TabIndex = 0;
            this.Paper_PaperStatusIcon48x48_UC.TabStop = false;
            this.Paper_PaperStatusIcon48x48_UC.TransparentColor = System.Drawing.Color.White;
            this.Paper_PaperStatusIcon48x48_UC.WarningActive = false;
            // 
            // Done_iconClickable_UC
            // 
            this.Done_iconClickable_UC.BackColor = System.Drawing.Color.Ivory;
            this.Done_iconClickable_UC.DisabledImage = null;
            this.Done_iconClickable_UC.EnabledImage = global::CallaLio.Properties.Resources.Done_iconClickable_UC_EnabledImage;
            this.Done_iconClickable_UC.GrayscaleLevel = 3;
            this.Done_iconClickable_UC.IconName = "Done";
            this.Done_iconClickable_UC.IconNameVisible = true;
            this.Done_iconClickable_UC.Location = new System.Drawing.Point(5, 10);
            this.Done_iconClickable_UC.Name = "Done_iconClickable_UC";
            this.Done_iconClickable_UC.Size = new System.Drawing.Size(64, 64);
            this.Done_iconClickable_UC.TabIndex = 2;
            this.Done_iconClickable_UC.TransparentColor = System.Drawing.Color.White;
            this.Done_iconClickable_UC.Click += new System.EventHandler(this.Done_iconClickable_UC_Click);
            // 
            // PaperAutoFeed_iconClickable_UC
            // 
            this.PaperAutoFeed_iconClickable_UC.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.PaperAutoFeed_iconClickable_UC.BackColor = System.Drawing.Color.Ivory;
            this.PaperAutoFeed_iconClickable_UC.DisabledImage = null;
            this.PaperAutoFeed_iconClickable_UC.EnabledImage = ((System.Drawing.Image)(resources.GetObject("PaperAutoFeed_iconClickable_UC.EnabledImage")));
            this.PaperAutoFeed_iconClickable_UC.GrayscaleLevel = 3;
            this.PaperAutoFeed_iconClickable_UC.IconName = "Move";
            this.PaperAutoFeed_iconClickable_UC.IconNameVisible = true;
            this.PaperAutoFeed_iconClickable_UC.Location = new System.Drawing.Point(225, 168);
            this.PaperAutoFeed_iconClickable_UC.Name = "PaperAutoFeed_iconClickable_UC";
            this.PaperAutoFeed_iconClickable_UC.Size = new System.Drawing.Size(64, 64);
            this.PaperAutoFeed_iconClickable_UC.TabIndex = 1;
            this.PaperAutoFeed_iconClickable_UC.TransparentColor = System.Drawing.Color.White;
            this.PaperAutoFeed_iconClickable_UC.Click += new System.EventHandler(this.PaperAutoFeed_iconClickable_UC_Click);
            // 
            // OpenCover_iconClickable_UC
            // 
            this.OpenCover_iconClickable_UC.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.OpenCover_iconClickable_UC.BackColor = System.Drawing.Color.Ivory;
            this.OpenCover_iconClickable_UC.DisabledImage = null;
            this.OpenCover_iconClickable_UC.EnabledImage = global::CallaLio.Properties.Resources.OpenCover_iconClickable_UC_EnabledImage;
            this.OpenCover_iconClickable_UC.GrayscaleLevel = 3;
            this.OpenCover_iconClickable_UC.IconName = "Open";
            this.OpenCover_iconClickable_UC.IconNameVisible = true;
            this.OpenCover_iconClickable_UC.Location = new System.Drawing.Point(18, 172);
            this.OpenCover_iconClickable_UC.Name = "OpenCover_iconClickable_UC";
            this.OpenCover_iconClickable_UC.Size = new System.Drawing.Size(64, 64);
            this.OpenCover_iconClickable_UC.TabIndex = 3;
            this.OpenCover_iconClickable_UC.TransparentColor = System.Drawing.Color.White;
            this.OpenCover_iconClickable_UC.Click += new System.EventHandler(this.OpenCover_iconClickable_UC_Click);
            // 
            // PaperTest_iconClickable_UC
            // 
            this.PaperTest_iconClickable_UC.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.PaperTest_iconClickable_UC.BackColor = System.Drawing.Color.Ivory;
            this.PaperTest_iconClickable_UC.DisabledImage = null;
            this.PaperTest_iconClickable_UC.EnabledImage = ((System.Drawing.Image)(resources.GetObject("PaperTest_iconClickable_UC.EnabledImage")));
            this.PaperTest_iconClickable_UC.GrayscaleLevel = 3;
            this.PaperTest_iconClickable_UC.IconName = "Test";
            this.PaperTest_iconClickable_UC.IconNameVisible = true;
            this.PaperTest_iconClickable_UC.Location = new System.Drawing.Point(132, 168);
            this.PaperTest_iconClickable_UC.Name = "PaperTest_iconClickable_UC";
            this.PaperTest_iconClickable_UC.Size = new System.Drawing.Size(64, 64);
            this.PaperTest_iconClickable_UC.TabIndex = 6;
            this.PaperTest_iconClickable_UC.TransparentColor = System.Drawing.Color.White;
            this.PaperTest_iconClickable_UC.Click += new System.EventHandler(this.PaperTest_iconClickable_UC_Click);
            // 
            // PaperInfo_Form
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.Color.Ivory;
            this.ClientSize = new System.Drawing.Size(348, 239);
            this.ControlBox = false;
            this.Controls.Add(this.PaperTest_iconClickable_UC);
            this.Controls.Add(this.separator_panel);
            this.Controls.Add(this.OpenCover_iconClickable_UC);
            this.Controls.Add(this.PaperExplanation_label);
            this.Controls.Add(this.imageFootprint_panel);
            this.Controls.Add(this.Paper_PaperStatusIcon48x48_UC);
            this.Controls.Add(this.Done_iconClickable_UC);
            this.Controls.Add(this.PaperAutoFeed_iconClickable_UC);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "PaperInfo_Form";
            this.Text = "Paper Information";
            this.Load += new System.EventHandler(this.PaperInfo_Form_Load);
            this.ResumeLayout(false);
        }

        #endregion

        private IconClickable_UC PaperAutoFeed_iconClickable_UC;
        private IconClickable_UC Done_iconClickable_UC;
        private PaperStatusIcon48x48_UC Paper_PaperStatusIcon48x48_UC;
        private System.Windows.Forms.Timer PaperInfoUpdate_timer;
        private System.Windows.Forms.Panel imageFootprint_panel;
        private System.Windows.Forms.Label PaperExplanation_label;
        private System.Windows.Forms.Panel separator_panel;
        private IconClickable_UC OpenCover_iconClickable_UC;
        private IconClickable_UC PaperTest_iconClickable_UC;
    }
}
