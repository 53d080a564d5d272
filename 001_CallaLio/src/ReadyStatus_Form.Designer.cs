using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace CallaLio
{
    public partial class ReadyStatus_Form : System.Windows.Forms.Form
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components;

        #region Windows-Form-designer-generated-code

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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ReadyStatus_Form));
            this.Done_iconClickable_UC = new CallaLio.IconClickable_UC();
            this.ReadyStatusUpdate_timer = new System.Windows.Forms.Timer();
            this.AllIsWell_pictureBox = new System.Windows.Forms.PictureBox();
            this.PleaseWait_pictureBox = new System.Windows.Forms.PictureBox();
            this.SuspendLayout();
            // 
            // Done_iconClickable_UC
            // 
            this.Done_iconClickable_UC.BackColor = System.Drawing.Color.Ivory;
            this.Done_iconClickable_UC.DisabledImage = null;
            this.Done_iconClickable_UC.EnabledImage = ((System.Drawing.Image)((resources.GetObject("Done_iconClickable_UC.EnabledImage"))));
            this.Done_iconClickable_UC.IconName = "Done";
            this.Done_iconClickable_UC.IconNameVisible = true;
            this.Done_iconClickable_UC.Location = new System.Drawing.Point(5, 10);
            this.Done_iconClickable_UC.Name = "Done_iconClickable_UC";
            this.Done_iconClickable_UC.Size = new System.Drawing.Size(64, 64);
            this.Done_iconClickable_UC.TabIndex = 23;
            this.Done_iconClickable_UC.TransparentColor = System.Drawing.Color.White;
            this.Done_iconClickable_UC.Click += new System.EventHandler(this.Done_iconClickable_UC_Click);
            // 
            // ReadyStatusUpdate_timer
            // 
            this.ReadyStatusUpdate_timer.Tick += new System.EventHandler(this.ReadyStatusUpdate_timer_Tick);
            // 
            // AllIsWell_pictureBox
            // 
            this.AllIsWell_pictureBox.Image = ((System.Drawing.Image)(resources.GetObject("AllIsWell_pictureBox.Image")));
            this.AllIsWell_pictureBox.Location = new System.Drawing.Point(121, 66);
            this.AllIsWell_pictureBox.Name = "AllIsWell_pictureBox";
            this.AllIsWell_pictureBox.Size = new System.Drawing.Size(158, 96);
            this.AllIsWell_pictureBox.Visible = false;
            // 
            // PleaseWait_pictureBox
            // 
            this.PleaseWait_pictureBox.Image = ((System.Drawing.Image)(resources.GetObject("PleaseWait_pictureBox.Image")));
            this.PleaseWait_pictureBox.Location = new System.Drawing.Point(169, 108);
            this.PleaseWait_pictureBox.Name = "PleaseWait_pictureBox";
            this.PleaseWait_pictureBox.Size = new System.Drawing.Size(158, 96);
            // 
            // ReadyStatus_Form
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.Color.Ivory;
            this.ClientSize = new System.Drawing.Size(398, 207);
            this.ControlBox = false;
            this.Controls.Add(this.PleaseWait_pictureBox);
            this.Controls.Add(this.AllIsWell_pictureBox);
            this.Controls.Add(this.Done_iconClickable_UC);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "ReadyStatus_Form";
            this.Text = "Ready Status";
            this.Closed += new System.EventHandler(this.ReadyStatus_Form_Closed);
            this.Load += new System.EventHandler(this.ReadyStatus_Form_Load);
            this.ResumeLayout(false);

        }
        #endregion

        #region UI-element declarations

        private IconClickable_UC Done_iconClickable_UC;
        private System.Windows.Forms.Timer ReadyStatusUpdate_timer;
        private PictureBox AllIsWell_pictureBox;
        private PictureBox PleaseWait_pictureBox;
        #endregion

    }
}
