namespace CallaLio
{
    partial class PlateInfo_Form
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
          System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(PlateInfo_Form));
          this.PlateInfoUpdate_timer = new System.Windows.Forms.Timer();
          this.Plate_PlateStatusIcon48x48_UC = new CallaLio.PlateStatusIcon48x48_UC();
          this.Done_iconClickable_UC = new CallaLio.IconClickable_UC();
          this.PlateExplanation_label = new System.Windows.Forms.Label();
          this.imageFootprint_panel = new System.Windows.Forms.Panel();
          this.SuspendLayout();
          // 
          // PlateInfoUpdate_timer
          // 
          this.PlateInfoUpdate_timer.Interval = 1000;
          this.PlateInfoUpdate_timer.Tick += new System.EventHandler(this.PlateInfoUpdate_timer_Tick);
          // 
          // Plate_PlateStatusIcon48x48_UC
          // 
          this.Plate_PlateStatusIcon48x48_UC.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
          this.Plate_PlateStatusIcon48x48_UC.BackColor = System.Drawing.Color.Ivory;
          this.Plate_PlateStatusIcon48x48_UC.BlinkActive = false;
          this.Plate_PlateStatusIcon48x48_UC.DisabledImage = null;
          this.Plate_PlateStatusIcon48x48_UC.EnabledImage = null;
          this.Plate_PlateStatusIcon48x48_UC.IconBlinkEnable = false;
          this.Plate_PlateStatusIcon48x48_UC.IconName = "Text";
          this.Plate_PlateStatusIcon48x48_UC.IconNameVisible = false;
          this.Plate_PlateStatusIcon48x48_UC.Location = new System.Drawing.Point(292, 10);
          this.Plate_PlateStatusIcon48x48_UC.MiniStatus = CallaLio.MiniStatus_UC.MiniStatus_t.Automatic;
          this.Plate_PlateStatusIcon48x48_UC.MotionActive = false;
          this.Plate_PlateStatusIcon48x48_UC.Name = "Plate_PlateStatusIcon48x48_UC";
          this.Plate_PlateStatusIcon48x48_UC.PlateStatus = CallaLio.PlateStatusIcon48x48_UC.PlateStatus_t.PlateUnknown;
          this.Plate_PlateStatusIcon48x48_UC.SetBackColor = System.Drawing.Color.Ivory;
          this.Plate_PlateStatusIcon48x48_UC.Size = new System.Drawing.Size(48, 48);
          this.Plate_PlateStatusIcon48x48_UC.TabIndex = 0;
          this.Plate_PlateStatusIcon48x48_UC.TransparentColor = System.Drawing.Color.White;
          this.Plate_PlateStatusIcon48x48_UC.WarningActive = false;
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
          // PlateExplanation_label
          // 
          this.PlateExplanation_label.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)
                      | System.Windows.Forms.AnchorStyles.Right)));
          this.PlateExplanation_label.BackColor = System.Drawing.Color.Ivory;
          this.PlateExplanation_label.Location = new System.Drawing.Point(22, 127);
          this.PlateExplanation_label.Name = "PlateExplanation_label";
          this.PlateExplanation_label.Size = new System.Drawing.Size(323, 47);
          this.PlateExplanation_label.Text = "explanation text";
          this.PlateExplanation_label.TextAlign = System.Drawing.ContentAlignment.TopCenter;
          // 
          // imageFootprint_panel
          // 
          this.imageFootprint_panel.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                      | System.Windows.Forms.AnchorStyles.Right)));
          this.imageFootprint_panel.BackColor = System.Drawing.Color.Ivory;
          this.imageFootprint_panel.Location = new System.Drawing.Point(96, 21);
          this.imageFootprint_panel.Name = "imageFootprint_panel";
          this.imageFootprint_panel.Size = new System.Drawing.Size(158, 96);
          this.imageFootprint_panel.Visible = false;
          // 
          // PlateInfo_Form
          // 
          this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
          this.BackColor = System.Drawing.Color.Ivory;
          this.ClientSize = new System.Drawing.Size(348, 175);
          this.ControlBox = false;
          this.Controls.Add(this.imageFootprint_panel);
          this.Controls.Add(this.PlateExplanation_label);
          this.Controls.Add(this.Done_iconClickable_UC);
          this.Controls.Add(this.Plate_PlateStatusIcon48x48_UC);
          this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
          this.MaximizeBox = false;
          this.MinimizeBox = false;
          this.Name = "PlateInfo_Form";
          this.Text = "Plate Information";
          this.Load += new System.EventHandler(this.PlateInfo_Form_Load);
          this.ResumeLayout(false);
        }
        #endregion

        private PlateStatusIcon48x48_UC Plate_PlateStatusIcon48x48_UC;
        private System.Windows.Forms.Timer PlateInfoUpdate_timer;
        private IconClickable_UC Done_iconClickable_UC;
        private System.Windows.Forms.Label PlateExplanation_label;
        private System.Windows.Forms.Panel imageFootprint_panel;
    }
}
