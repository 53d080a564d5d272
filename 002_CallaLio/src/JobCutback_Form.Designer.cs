namespace CallaLio
{
    partial class JobCutback_Form
    {
        private System.ComponentModel.IContainer components = null;

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(JobCutback_Form));
            this.CutbackEntry_panel = new System.Windows.Forms.Panel();
            this.Decrease_UpDownArrow_UC = new UpDownArrow_UC();
            this.Increase_UpDownArrow_UC = new UpDownArrow_UC();
            this.NumberOfLayers_textBox = new System.Windows.Forms.TextBox();
            this.PerformCut_iconClickable_UC = new IconClickable_UC();
            this.separator_panel = new System.Windows.Forms.Panel();
            this.UpdateCutback_timer = new System.Windows.Forms.Timer();
            this.JobCutbackInfo_label = new System.Windows.Forms.Label();
            this.imageFootprint_panel = new System.Windows.Forms.Panel();
            this.CutBack_readyStatus_48x48_UC = new ReadyStatus_48x48_UC();
            this.AbortJobCutback_iconClickable_UC = new IconClickable_UC();
            this.OpenCover_iconClickable_UC = new IconClickable_UC();
            this.Done_iconClickable_UC = new IconClickable_UC();
            this.CutbackEntry_panel.SuspendLayout();
            this.SuspendLayout();
            // 
            // CutbackEntry_panel
            // 
            this.CutbackEntry_panel.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left;
            this.CutbackEntry_panel.BackColor = System.Drawing.Color.Ivory;
            this.CutbackEntry_panel.Controls.Add(this.Decrease_UpDownArrow_UC);
            this.CutbackEntry_panel.Controls.Add(this.Increase_UpDownArrow_UC);
            this.CutbackEntry_panel.Controls.Add(this.NumberOfLayers_textBox);
            this.CutbackEntry_panel.Controls.Add(this.PerformCut_iconClickable_UC);
            this.CutbackEntry_panel.Location = new System.Drawing.Point(167, 145);
            this.CutbackEntry_panel.Name = "CutbackEntry_panel";
            this.CutbackEntry_panel.Size = new System.Drawing.Size(232, 81);
            // 
            // Decrease_UpDownArrow_UC
            // 
            this.Decrease_UpDownArrow_UC.ArrowDirection = UpDownArrow_UC.ArrowDirection_t.ArrowDown;
            this.Decrease_UpDownArrow_UC.Location = new System.Drawing.Point(107, 45);
            this.Decrease_UpDownArrow_UC.Name = "Decrease_UpDownArrow_UC";
            this.Decrease_UpDownArrow_UC.SetBackColor = System.Drawing.SystemColors.Control;
            this.Decrease_UpDownArrow_UC.Size = new System.Drawing.Size(24, 24);
            this.Decrease_UpDownArrow_UC.TabIndex = 42;
            this.Decrease_UpDownArrow_UC.TransparentColor = System.Drawing.Color.White;
            this.Decrease_UpDownArrow_UC.MouseDown += new System.Windows.Forms.MouseEventHandler(this.Decrease_UpDownArrow_UC_MouseDown);
            this.Decrease_UpDownArrow_UC.MouseUp += new System.Windows.Forms.MouseEventHandler(this.Decrease_UpDownArrow_UC_MouseUp);
            // 
            // Increase_UpDownArrow_UC
            // 
            this.Increase_UpDownArrow_UC.ArrowDirection = UpDownArrow_UC.ArrowDirection_t.ArrowUp;
            this.Increase_UpDownArrow_UC.Location = new System.Drawing.Point(107, 6);
            this.Increase_UpDownArrow_UC.Name = "Increase_UpDownArrow_UC";
            this.Increase_UpDownArrow_UC.SetBackColor = System.Drawing.SystemColors.Control;
            this.Increase_UpDownArrow_UC.Size = new System.Drawing.Size(24, 24);
            this.Increase_UpDownArrow_UC.TabIndex = 41;
            this.Increase_UpDownArrow_UC.TransparentColor = System.Drawing.Color.White;
            this.Increase_UpDownArrow_UC.MouseDown += new System.Windows.Forms.MouseEventHandler(this.Increase_UpDownArrow_UC_MouseDown);
            this.Increase_UpDownArrow_UC.MouseUp += new System.Windows.Forms.MouseEventHandler(this.Increase_UpDownArrow_UC_MouseUp);
            // 
            // NumberOfLayers_textBox
            // 
            this.NumberOfLayers_textBox.Font = new System.Drawing.Font("Tahoma", 16F, System.Drawing.FontStyle.Regular);
            this.NumberOfLayers_textBox.Location = new System.Drawing.Point(26, 21);
            this.NumberOfLayers_textBox.MaxLength = 5;
            this.NumberOfLayers_textBox.Name = "NumberOfLayers_textBox";
            this.NumberOfLayers_textBox.ReadOnly = true;
            this.NumberOfLayers_textBox.Size = new System.Drawing.Size(57, 32);
            this.NumberOfLayers_textBox.TabIndex = 39;
            this.NumberOfLayers_textBox.Text = "1";
            // 
            // PerformCut_iconClickable_UC
            // 
            this.PerformCut_iconClickable_UC.BackColor = System.Drawing.Color.Ivory;
            this.PerformCut_iconClickable_UC.DisabledImage = null;
            this.PerformCut_iconClickable_UC.EnabledImage = CallaLio.Properties.Resources.PerformCut_iconClickable_UC_EnabledImage;
            this.PerformCut_iconClickable_UC.IconName = "Apply";
            this.PerformCut_iconClickable_UC.IconNameVisible = true;
            this.PerformCut_iconClickable_UC.Location = new System.Drawing.Point(160, 13);
            this.PerformCut_iconClickable_UC.Name = "PerformCut_iconClickable_UC";
            this.PerformCut_iconClickable_UC.Size = new System.Drawing.Size(64, 64);
            this.PerformCut_iconClickable_UC.TabIndex = 37;
            this.PerformCut_iconClickable_UC.TransparentColor = System.Drawing.Color.White;
            this.PerformCut_iconClickable_UC.Click += new System.EventHandler(this.PerformCut_iconClickable_UC_Click);
            // 
            // separator_panel
            // 
            this.separator_panel.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.separator_panel.BackColor = System.Drawing.SystemColors.ControlDarkDark;
            this.separator_panel.Location = new System.Drawing.Point(18, 137);
            this.separator_panel.Name = "separator_panel";
            this.separator_panel.Size = new System.Drawing.Size(385, 2);
            // 
            // UpdateCutback_timer
            // 
            this.UpdateCutback_timer.Interval = 250;
            this.UpdateCutback_timer.Tick += new System.EventHandler(this.UpdateCutback_timer_Tick);
            // 
            // JobCutbackInfo_label
            // 
            this.JobCutbackInfo_label.Location = new System.Drawing.Point(130, 116);
            this.JobCutbackInfo_label.Name = "JobCutbackInfo_label";
            this.JobCutbackInfo_label.Size = new System.Drawing.Size(261, 18);
            this.JobCutbackInfo_label.Text = "Cutback by number of layers";
            // 
            // imageFootprint_panel
            // 
            this.imageFootprint_panel.BackColor = System.Drawing.Color.Ivory;
            this.imageFootprint_panel.Location = new System.Drawing.Point(132, 15);
            this.imageFootprint_panel.Name = "imageFootprint_panel";
            this.imageFootprint_panel.Size = new System.Drawing.Size(158, 96);
            this.imageFootprint_panel.Visible = false;
            // 
            // CutBack_readyStatus_48x48_UC
            // 
            this.CutBack_readyStatus_48x48_UC.BackColor = System.Drawing.Color.Ivory;
            this.CutBack_readyStatus_48x48_UC.BlinkActive = false;
            this.CutBack_readyStatus_48x48_UC.DisabledImage = null;
            this.CutBack_readyStatus_48x48_UC.EnabledImage = null;
            this.CutBack_readyStatus_48x48_UC.IconBlinkEnable = false;
            this.CutBack_readyStatus_48x48_UC.Location = new System.Drawing.Point(344, 10);
            this.CutBack_readyStatus_48x48_UC.MiniStatus = MiniStatus_UC.MiniStatus_t.Automatic;
            this.CutBack_readyStatus_48x48_UC.MotionActive = false;
            this.CutBack_readyStatus_48x48_UC.Name = "CutBack_readyStatus_48x48_UC";
            this.CutBack_readyStatus_48x48_UC.ReadyStatus = ReadyStatus_48x48_UC.ReadyStatus_t.NoIcon;
            this.CutBack_readyStatus_48x48_UC.SetBackColor = System.Drawing.Color.Ivory;
            this.CutBack_readyStatus_48x48_UC.Size = new System.Drawing.Size(64, 64);
            this.CutBack_readyStatus_48x48_UC.StatusText = null;
            this.CutBack_readyStatus_48x48_UC.StatusTextAuto = false;
            this.CutBack_readyStatus_48x48_UC.TabIndex = 51;
            this.CutBack_readyStatus_48x48_UC.TransparentColor = System.Drawing.Color.White;
            this.CutBack_readyStatus_48x48_UC.WarningActive = false;
            this.CutBack_readyStatus_48x48_UC.Click += new System.EventHandler(this.CutBack_readyStatus_48x48_UC_Click);
            // 
            // AbortJobCutback_iconClickable_UC
            // 
            this.AbortJobCutback_iconClickable_UC.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left;
            this.AbortJobCutback_iconClickable_UC.BackColor = System.Drawing.Color.Ivory;
            this.AbortJobCutback_iconClickable_UC.DisabledImage = null;
            this.AbortJobCutback_iconClickable_UC.EnabledImage = CallaLio.Properties.Resources.Terminate_48x48;
            this.AbortJobCutback_iconClickable_UC.IconName = "Abort";
            this.AbortJobCutback_iconClickable_UC.IconNameVisible = true;
            this.AbortJobCutback_iconClickable_UC.Location = new System.Drawing.Point(85, 155);
            this.AbortJobCutback_iconClickable_UC.Name = "AbortJobCutback_iconClickable_UC";
            this.AbortJobCutback_iconClickable_UC.Size = new System.Drawing.Size(64, 64);
            this.AbortJobCutback_iconClickable_UC.TabIndex = 49;
            this.AbortJobCutback_iconClickable_UC.TransparentColor = System.Drawing.Color.White;
            this.AbortJobCutback_iconClickable_UC.Click += new System.EventHandler(this.AbortJobCutback_iconClickable_UC_Click);
            // 
            // OpenCover_iconClickable_UC
            // 
            this.OpenCover_iconClickable_UC.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left;
            this.OpenCover_iconClickable_UC.BackColor = System.Drawing.Color.Ivory;
            this.OpenCover_iconClickable_UC.DisabledImage = null;
            this.OpenCover_iconClickable_UC.EnabledImage = CallaLio.Properties.Resources.OpenCover_iconClickable_UC_EnabledImage;
            this.OpenCover_iconClickable_UC.IconName = "Open";
            this.OpenCover_iconClickable_UC.IconNameVisible = true;
            this.OpenCover_iconClickable_UC.Location = new System.Drawing.Point(10, 155);
            this.OpenCover_iconClickable_UC.Name = "OpenCover_iconClickable_UC";
            this.OpenCover_iconClickable_UC.Size = new System.Drawing.Size(64, 64);
            this.OpenCover_iconClickable_UC.TabIndex = 47;
            this.OpenCover_iconClickable_UC.TransparentColor = System.Drawing.Color.White;
            this.OpenCover_iconClickable_UC.Click += new System.EventHandler(this.OpenCover_iconClickable_UC_Click);
            // 
            // Done_iconClickable_UC
            // 
            this.Done_iconClickable_UC.BackColor = System.Drawing.Color.Ivory;
            this.Done_iconClickable_UC.DisabledImage = null;
            this.Done_iconClickable_UC.EnabledImage = CallaLio.Properties.Resources.Done_iconClickable_UC_EnabledImage;
            this.Done_iconClickable_UC.IconName = "Done";
            this.Done_iconClickable_UC.IconNameVisible = true;
            this.Done_iconClickable_UC.Location = new System.Drawing.Point(5, 10);
            this.Done_iconClickable_UC.Name = "Done_iconClickable_UC";
            this.Done_iconClickable_UC.Size = new System.Drawing.Size(64, 64);
            this.Done_iconClickable_UC.TabIndex = 1;
            this.Done_iconClickable_UC.TransparentColor = System.Drawing.Color.White;
            this.Done_iconClickable_UC.Click += new System.EventHandler(this.Done_iconClickable_UC_Click);
            // 
            // JobCutback_Form
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.Color.Ivory;
            this.ClientSize = new System.Drawing.Size(419, 233);
            this.ControlBox = false;
            this.Controls.Add(this.JobCutbackInfo_label);
            this.Controls.Add(this.imageFootprint_panel);
            this.Controls.Add(this.CutBack_readyStatus_48x48_UC);
            this.Controls.Add(this.CutbackEntry_panel);
            this.Controls.Add(this.AbortJobCutback_iconClickable_UC);
            this.Controls.Add(this.separator_panel);
            this.Controls.Add(this.OpenCover_iconClickable_UC);
            this.Controls.Add(this.Done_iconClickable_UC);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MinimizeBox = false;
            this.Name = "JobCutback_Form";
            this.Text = "Job Cutback";
            this.Load += new System.EventHandler(this.JobCutback_Form_Load);
            this.CutbackEntry_panel.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        private IconClickable_UC Done_iconClickable_UC;
        private System.Windows.Forms.Panel CutbackEntry_panel;
        private UpDownArrow_UC Decrease_UpDownArrow_UC;
        private UpDownArrow_UC Increase_UpDownArrow_UC;
        private System.Windows.Forms.TextBox NumberOfLayers_textBox;
        private IconClickable_UC PerformCut_iconClickable_UC;
        private IconClickable_UC AbortJobCutback_iconClickable_UC;
        private System.Windows.Forms.Panel separator_panel;
        private IconClickable_UC OpenCover_iconClickable_UC;
        private System.Windows.Forms.Timer UpdateCutback_timer;
        private ReadyStatus_48x48_UC CutBack_readyStatus_48x48_UC;
        private System.Windows.Forms.Label JobCutbackInfo_label;
        private System.Windows.Forms.Panel imageFootprint_panel;
    }
}
