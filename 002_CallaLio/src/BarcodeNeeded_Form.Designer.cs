namespace CallaLio
{
    partial class BarcodeNeeded_Form
    {
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.Label ZalbefenAddress_label;
        private IconClickable_UC Done_iconClickable48x48_UC;
        private System.Windows.Forms.Label label1;
        private IconClickable_UC BarcodeNeededSupport_iconClickable_UC;
        private IconClickable_UC BarcodeNeededBuild_iconClickable_UC;
        private System.Windows.Forms.Timer BarcodeUpdate_timer;

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(BarcodeNeeded_Form));
            this.ZalbefenAddress_label = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.Done_iconClickable48x48_UC = new IconClickable_UC();
            this.BarcodeNeededSupport_iconClickable_UC = new IconClickable_UC();
            this.BarcodeNeededBuild_iconClickable_UC = new IconClickable_UC();
            this.BarcodeUpdate_timer = new System.Windows.Forms.Timer();
            this.SuspendLayout();
            // 
            // ZalbefenAddress_label
            // 
            this.ZalbefenAddress_label.Anchor = System.Windows.Forms.AnchorStyles.Bottom;
            this.ZalbefenAddress_label.Location = new System.Drawing.Point(274, -293);
            this.ZalbefenAddress_label.Name = "ZalbefenAddress_label";
            this.ZalbefenAddress_label.Size = new System.Drawing.Size(198, 45);
            this.ZalbefenAddress_label.Text = "Zalbefen, Inc.\r\n100 Sample Street\r\nAnytown, ST 00000, USA";
            // 
            // label1
            // 
            this.label1.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Bold);
            this.label1.Location = new System.Drawing.Point(113, 16);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(212, 78);
            this.label1.Text = "Material added without barcode identifier.  \r\nPlease provide a barcode number.";
            // 
            // Done_iconClickable48x48_UC
            // 
            this.Done_iconClickable48x48_UC.BackColor = System.Drawing.Color.Ivory;
            this.Done_iconClickable48x48_UC.DisabledImage = null;
            this.Done_iconClickable48x48_UC.EnabledImage = ((System.Drawing.Image)(resources.GetObject("Done_iconClickable48x48_UC.EnabledImage")));
            this.Done_iconClickable48x48_UC.GrayscaleLevel = 3;
            this.Done_iconClickable48x48_UC.IconName = "Done";
            this.Done_iconClickable48x48_UC.IconNameVisible = true;
            this.Done_iconClickable48x48_UC.Location = new System.Drawing.Point(5, 10);
            this.Done_iconClickable48x48_UC.Name = "Done_iconClickable48x48_UC";
            this.Done_iconClickable48x48_UC.Size = new System.Drawing.Size(64, 64);
            this.Done_iconClickable48x48_UC.TabIndex = 5;
            this.Done_iconClickable48x48_UC.TransparentColor = System.Drawing.Color.White;
            this.Done_iconClickable48x48_UC.Click += new System.EventHandler(this.Done_iconClickable_UC_Click);
            // 
            // BarcodeNeededSupport_iconClickable_UC
            // 
            this.BarcodeNeededSupport_iconClickable_UC.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.BarcodeNeededSupport_iconClickable_UC.BackColor = System.Drawing.Color.Ivory;
            this.BarcodeNeededSupport_iconClickable_UC.DisabledImage = null;
            this.BarcodeNeededSupport_iconClickable_UC.EnabledImage = ((System.Drawing.Image)(resources.GetObject("BarcodeNeededSupport_iconClickable_UC.EnabledImage")));
            this.BarcodeNeededSupport_iconClickable_UC.GrayscaleLevel = 3;
            this.BarcodeNeededSupport_iconClickable_UC.IconName = "Support";
            this.BarcodeNeededSupport_iconClickable_UC.IconNameVisible = true;
            this.BarcodeNeededSupport_iconClickable_UC.Location = new System.Drawing.Point(82, 106);
            this.BarcodeNeededSupport_iconClickable_UC.Name = "BarcodeNeededSupport_iconClickable_UC";
            this.BarcodeNeededSupport_iconClickable_UC.Size = new System.Drawing.Size(64, 64);
            this.BarcodeNeededSupport_iconClickable_UC.TabIndex = 7;
            this.BarcodeNeededSupport_iconClickable_UC.TransparentColor = System.Drawing.Color.White;
            this.BarcodeNeededSupport_iconClickable_UC.Click += new System.EventHandler(this.BarcodeNeededSupport_iconClickable_UC_Click);
            // 
            // BarcodeNeededBuild_iconClickable_UC
            // 
            this.BarcodeNeededBuild_iconClickable_UC.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.BarcodeNeededBuild_iconClickable_UC.BackColor = System.Drawing.Color.Ivory;
            this.BarcodeNeededBuild_iconClickable_UC.DisabledImage = null;
            this.BarcodeNeededBuild_iconClickable_UC.EnabledImage = ((System.Drawing.Image)(resources.GetObject("BarcodeNeededBuild_iconClickable_UC.EnabledImage")));
            this.BarcodeNeededBuild_iconClickable_UC.GrayscaleLevel = 3;
            this.BarcodeNeededBuild_iconClickable_UC.IconName = "Build";
            this.BarcodeNeededBuild_iconClickable_UC.IconNameVisible = true;
            this.BarcodeNeededBuild_iconClickable_UC.Location = new System.Drawing.Point(201, 106);
            this.BarcodeNeededBuild_iconClickable_UC.Name = "BarcodeNeededBuild_iconClickable_UC";
            this.BarcodeNeededBuild_iconClickable_UC.Size = new System.Drawing.Size(64, 64);
            this.BarcodeNeededBuild_iconClickable_UC.TabIndex = 8;
            this.BarcodeNeededBuild_iconClickable_UC.TransparentColor = System.Drawing.Color.White;
            this.BarcodeNeededBuild_iconClickable_UC.Click += new System.EventHandler(this.BarcodeNeededBuild_iconClickable_UC_Click);
            // 
            // BarcodeUpdate_timer
            // 
            this.BarcodeUpdate_timer.Interval = 250;
            this.BarcodeUpdate_timer.Tick += new System.EventHandler(this.BarcodeUpdate_timer_Tick);
            // 
            // BarcodeNeeded_Form
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.Color.Ivory;
            this.ClientSize = new System.Drawing.Size(348, 193);
            this.ControlBox = false;
            this.Controls.Add(this.BarcodeNeededBuild_iconClickable_UC);
            this.Controls.Add(this.BarcodeNeededSupport_iconClickable_UC);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.Done_iconClickable48x48_UC);
            this.Controls.Add(this.ZalbefenAddress_label);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "BarcodeNeeded_Form";
            this.Text = "Barcodes Missing";
            this.Load += new System.EventHandler(this.NeedBarcode_Form_Load);
            this.Closed += new System.EventHandler(this.NeedBarcode_Form_Closed);
            this.ResumeLayout(false);

        }

        #endregion
    }
}
