using System;
using System.Drawing;
using System.Windows.Forms;

namespace Heater
{
	/// <summary>
	/// Writes the board information that MainForm reads back: serial (channel 0x21) and
	/// revision (0x22) as item 26, the date word (day low, month high, channel 0x21) and the
	/// year (0x22) as item 27.
	/// </summary>
	public class SetInfoForm : System.Windows.Forms.Form
	{
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.TextBox Serial;
		private System.Windows.Forms.Label label2;
		private System.Windows.Forms.TextBox Revision;
		private System.Windows.Forms.Label label3;
		private System.Windows.Forms.TextBox Month;
		private System.Windows.Forms.TextBox Day;
		private System.Windows.Forms.TextBox Year;
		private System.Windows.Forms.Button SetValue;
		private System.Windows.Forms.Button Cancel;
		private System.ComponentModel.IContainer components = null;

		public SetInfoForm()
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();
		}

		private void SetValue_Click(object sender, System.EventArgs e)
		{
			try
			{
				// Every field must parse and lie in range, else nothing is sent. The revision is
				// one or two characters, the first in the high byte as FormatHMRev shows it.
				ushort serial = UInt16.Parse(Serial.Text);
				string r = Revision.Text;
				byte month = byte.Parse(Month.Text);
				byte day = byte.Parse(Day.Text);
				ushort year = UInt16.Parse(Year.Text);
				if (r.Length < 1 || r.Length > 2 || month < 1 || month > 12 || day < 1 || day > 31)
					return;
				ushort rev = (r.Length == 2) ? (ushort)((r[0] << 8) | (byte)r[1]) : (ushort)(byte)r[0];

				HeaterIO.get_data(0x21, 'M', 26, (byte)serial, (byte)(serial >> 8));
				HeaterIO.get_data(0x22, 'M', 26, (byte)rev, (byte)(rev >> 8));
				HeaterIO.get_data(0x21, 'M', 27, day, month);
				HeaterIO.get_data(0x22, 'M', 27, (byte)year, (byte)(year >> 8));
			}
			catch(Exception)
			{
			}
		}

		private void SetInfoForm_Load(object sender, System.EventArgs e)
		{
			int maxWidth = Screen.PrimaryScreen.Bounds.Width;
			int maxHeigth = Screen.PrimaryScreen.Bounds.Height;

			if (this.Width > maxWidth)
				this.Width = maxWidth;
			if (this.Height > maxHeigth)
				this.Height = maxHeigth;

			this.Left = maxWidth/2-this.Width/2;
			this.Top = maxHeigth/2-this.Height/2;

			// The fields open on what the board holds now.
			ushort date = HeaterIO.get_data(0x21, 'R', 27, 0, 0);
			Serial.Text = HeaterIO.get_data(0x21, 'R', 26, 0, 0).ToString();
			Revision.Text = HeaterIO.FormatHMRev(HeaterIO.get_data(0x22, 'R', 26, 0, 0));
			Month.Text = (date >> 8).ToString();
			Day.Text = (date & 0xff).ToString();
			Year.Text = HeaterIO.get_data(0x22, 'R', 27, 0, 0).ToString();
		}

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
		}

		#region Windows Form Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
            this.label1 = new System.Windows.Forms.Label();
            this.Serial = new System.Windows.Forms.TextBox();
            this.label2 = new System.Windows.Forms.Label();
            this.Revision = new System.Windows.Forms.TextBox();
            this.label3 = new System.Windows.Forms.Label();
            this.Month = new System.Windows.Forms.TextBox();
            this.Day = new System.Windows.Forms.TextBox();
            this.Year = new System.Windows.Forms.TextBox();
            this.SetValue = new System.Windows.Forms.Button();
            this.Cancel = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.Location = new System.Drawing.Point(17, 20);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(110, 20);
            this.label1.Text = "Serial:";
            this.label1.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // Serial
            // 
            this.Serial.Location = new System.Drawing.Point(133, 20);
            this.Serial.Name = "Serial";
            this.Serial.Size = new System.Drawing.Size(100, 23);
            this.Serial.TabIndex = 0;
            // 
            // label2
            // 
            this.label2.Location = new System.Drawing.Point(17, 50);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(110, 20);
            this.label2.Text = "Revision:";
            this.label2.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // Revision
            // 
            this.Revision.Location = new System.Drawing.Point(133, 50);
            this.Revision.MaxLength = 2;
            this.Revision.Name = "Revision";
            this.Revision.Size = new System.Drawing.Size(40, 23);
            this.Revision.TabIndex = 1;
            // 
            // label3
            // 
            this.label3.Location = new System.Drawing.Point(17, 80);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(110, 20);
            this.label3.Text = "Mfg Date (m/d/y):";
            this.label3.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // Month
            // 
            this.Month.Location = new System.Drawing.Point(133, 80);
            this.Month.Name = "Month";
            this.Month.Size = new System.Drawing.Size(30, 23);
            this.Month.TabIndex = 2;
            // 
            // Day
            // 
            this.Day.Location = new System.Drawing.Point(169, 80);
            this.Day.Name = "Day";
            this.Day.Size = new System.Drawing.Size(30, 23);
            this.Day.TabIndex = 3;
            // 
            // Year
            // 
            this.Year.Location = new System.Drawing.Point(205, 80);
            this.Year.Name = "Year";
            this.Year.Size = new System.Drawing.Size(50, 23);
            this.Year.TabIndex = 4;
            // 
            // SetValue
            // 
            this.SetValue.Location = new System.Drawing.Point(133, 120);
            this.SetValue.Name = "SetValue";
            this.SetValue.Size = new System.Drawing.Size(72, 20);
            this.SetValue.TabIndex = 5;
            this.SetValue.Text = "Set Info";
            this.SetValue.Click += new System.EventHandler(this.SetValue_Click);
            // 
            // Cancel
            // 
            this.Cancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.Cancel.Location = new System.Drawing.Point(249, 120);
            this.Cancel.Name = "Cancel";
            this.Cancel.Size = new System.Drawing.Size(72, 20);
            this.Cancel.TabIndex = 6;
            this.Cancel.Text = "Close";
            // 
            // SetInfoForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.AutoScroll = true;
            this.ClientSize = new System.Drawing.Size(393, 160);
            this.Controls.Add(this.Cancel);
            this.Controls.Add(this.SetValue);
            this.Controls.Add(this.Year);
            this.Controls.Add(this.Day);
            this.Controls.Add(this.Month);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.Revision);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.Serial);
            this.Controls.Add(this.label1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "SetInfoForm";
            this.Text = "Heater - Set Info";
            this.Load += new System.EventHandler(this.SetInfoForm_Load);
            this.ResumeLayout(false);
        }
		#endregion
	}
}
