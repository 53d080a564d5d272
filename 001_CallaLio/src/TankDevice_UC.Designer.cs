namespace CallaLio
{
    partial class TankDevice_UC
    {
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        #region Component Designer generated code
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

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.TankName_label = new System.Windows.Forms.Label();
            this.Tank_TankStatus48x48_UC = new TankStatusIcon48x48_UC();
            this.SuspendLayout();
            // 
            // TankName_label
            // 
            this.TankName_label.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.TankName_label.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Regular);
            this.TankName_label.Location = new System.Drawing.Point(1, 64);
            this.TankName_label.Name = "TankName_label";
            this.TankName_label.Size = new System.Drawing.Size(71, 15);
            this.TankName_label.Text = "Tank-Name";
            this.TankName_label.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // Tank_TankStatus48x48_UC
            // 
            this.Tank_TankStatus48x48_UC.BackColor = System.Drawing.Color.Ivory;
            this.Tank_TankStatus48x48_UC.BlinkActive = false;
            this.Tank_TankStatus48x48_UC.DisabledImage = null;
            this.Tank_TankStatus48x48_UC.EnabledImage = null;
            this.Tank_TankStatus48x48_UC.IconBlinkEnable = false;
            this.Tank_TankStatus48x48_UC.IconName = "Text";
            this.Tank_TankStatus48x48_UC.IconNameVisible = false;
            this.Tank_TankStatus48x48_UC.Location = new System.Drawing.Point(12, 8);
            this.Tank_TankStatus48x48_UC.MiniStatus = MiniStatus_UC.MiniStatus_t.Automatic;
            this.Tank_TankStatus48x48_UC.MotionActive = false;
            this.Tank_TankStatus48x48_UC.Name = "Tank_TankStatus48x48_UC";
            this.Tank_TankStatus48x48_UC.SetBackColor = System.Drawing.SystemColors.Control;
            this.Tank_TankStatus48x48_UC.ShowAddMaterial = false;
            this.Tank_TankStatus48x48_UC.Size = new System.Drawing.Size(48, 48);
            this.Tank_TankStatus48x48_UC.TabIndex = 0;
            this.Tank_TankStatus48x48_UC.TankLevel = TankStatusIcon48x48_UC.TankLevel_t.LevelOK;
            this.Tank_TankStatus48x48_UC.TankMaterial = CallaLio.MaterialKind_t.UnspecifiedMaterial;
            this.Tank_TankStatus48x48_UC.TransparentColor = System.Drawing.Color.White;
            this.Tank_TankStatus48x48_UC.WarningActive = false;
            this.Tank_TankStatus48x48_UC.Click += new System.EventHandler(this.Tank_TankStatus48x48_UC_Click);
            // 
            // TankDevice_UC
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.Controls.Add(this.TankName_label);
            this.Controls.Add(this.Tank_TankStatus48x48_UC);
            this.Name = "TankDevice_UC";
            this.Size = new System.Drawing.Size(73, 86);
            this.ResumeLayout(false);

        }

        #endregion
        private System.Windows.Forms.Label TankName_label;
        private TankStatusIcon48x48_UC Tank_TankStatus48x48_UC;
    }
}
