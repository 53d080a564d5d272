/*
 * A small always-on-top window shown on its own thread while a zip is unpacked. Its timer advances
 * the bar by one every 750 ms, so it shows activity rather than real progress. On the first tick
 * it sends the dark picture box, which covers the bar's area, behind the other controls.
 */
using System;
using Microsoft.Win32;
using System.Windows.Forms;
using System.Threading;

namespace StartBRASATEC
{
    public class unzipProgress : System.Windows.Forms.Form
    {
        private System.Windows.Forms.Label label1;
        private int tickCount;
        private bool sendToBack = true;
        private System.Windows.Forms.ProgressBar progressBar1;
        private System.Windows.Forms.Timer timer1;
        private System.Windows.Forms.PictureBox pictureBox1;
        private System.ComponentModel.IContainer components;

        public unzipProgress()
        {
            InitializeComponent();
        }

        void timer1_Tick(object sender, System.EventArgs e)
        {
            // The modulo wraps 99 back to 0 and keeps Value inside the bar's default 0 to 100
            // range.
            tickCount = (tickCount + 1) % 100;
            this.progressBar1.Value = tickCount;
            if (this.sendToBack){
                this.sendToBack = false;
                this.pictureBox1.SendToBack();
            }
        }
    
        protected override void Dispose( bool disposing )
        {
            if( disposing )
            {
                if(components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose( disposing );
        }

        private void InitializeComponent()
        {
            this.label1 = new System.Windows.Forms.Label();
            this.progressBar1 = new System.Windows.Forms.ProgressBar();
            this.timer1 = new System.Windows.Forms.Timer();
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.Location = new System.Drawing.Point(31, 35);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(287, 20);
            this.label1.Text = "Decompressing zip file.";
            this.label1.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // progressBar1
            // 
            this.progressBar1.Location = new System.Drawing.Point(24, 65);
            this.progressBar1.Name = "progressBar1";
            this.progressBar1.Size = new System.Drawing.Size(300, 25);
            // 
            // timer1
            // 
            this.timer1.Enabled = true;
            this.timer1.Interval = 750;
            this.timer1.Tick += new System.EventHandler(this.timer1_Tick);
            // 
            // pictureBox1
            // 
            this.pictureBox1.BackColor = System.Drawing.SystemColors.ControlText;
            this.pictureBox1.Location = new System.Drawing.Point(24, 65);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new System.Drawing.Size(300, 25);
            // 
            // unzipProgress
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.AutoScroll = true;
            this.ClientSize = new System.Drawing.Size(348, 125);
            this.ControlBox = false;
            this.Controls.Add(this.pictureBox1);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.progressBar1);
            this.Location = new System.Drawing.Point(75, 50);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "unzipProgress";
            this.Text = "Installing Zalbefen, Inc. 3Z Printer";
            this.TopMost = true;
            this.ResumeLayout(false);
        }
    }
}
