using System;
using System.Drawing;
using System.Windows.Forms;

namespace Heater
{
	/// <summary>
	/// Summary description for Form.
	/// </summary>
	public class SetVoltageForm : System.Windows.Forms.Form
	{
		private System.Windows.Forms.RadioButton High;
		private System.Windows.Forms.RadioButton Low;
		private System.Windows.Forms.Button Cancel;
		private System.Windows.Forms.Button SetValue;
		private System.Windows.Forms.Label CurrentValue;
		private System.Windows.Forms.Label label4;
		private System.Windows.Forms.Label label3;
		private System.Windows.Forms.TextBox Value;
        private System.Windows.Forms.Timer timer1;
		private bool m_high = true;
        private System.ComponentModel.IContainer components = null;

		public SetVoltageForm()
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();
		}

		private void High_CheckedChanged(object sender, System.EventArgs e)
		{
			m_high = High.Checked;
		}

		/// <summary>
		/// Clamps the form to the primary screen and centres it, then writes the start-up port
		/// values. The timer is enabled last so the first one-second read follows those writes.
		/// </summary>
		private void SetVoltageForm_Load(object sender, System.EventArgs e)
		{
			int maxWidth = Screen.PrimaryScreen.Bounds.Width;
			int maxHeigth = Screen.PrimaryScreen.Bounds.Height;

			if (this.Width > maxWidth)
				this.Width = maxWidth;
			if (this.Height > maxHeigth)
				this.Height = maxHeigth;

			this.Left = maxWidth/2-this.Width/2;
			this.Top = maxHeigth/2-this.Height/2;

            HeaterIO.outp(898, 0x02);
            HeaterIO.outp(789, 0xFF);
            HeaterIO.outp(789, 0x00);

            // set values
            HeaterIO.outp(796, 0xC0);		// write values
            HeaterIO.outp(797, 0x96);		// write values
            HeaterIO.outp(798, 0x16);		// write values
            HeaterIO.outp(799, 0x86);		// write values

            HeaterIO.outp(788, 0x2);
            timer1.Enabled = true;
        }

		/// <summary>
		/// Clears ports 796 and 788, which Load set, and stops the timer.
		/// </summary>
		private void SetVoltageForm_Closing(object sender, System.ComponentModel.CancelEventArgs e)
		{
            HeaterIO.outp(796, 0x0);		// write values
            HeaterIO.outp(788, 0x0);
            timer1.Enabled = false;
        }

		private void SetValue_Click(object sender, System.EventArgs e)
		{
			try 
			{
				// High selects channel 2, Low channel 1.
				byte channel = (byte)(m_high ? 2 : 1);
				float fValue = float.Parse(Value.Text);
                byte integer;
                byte decimals;
				// Input is clamped to 0..100, and the fraction is scaled by 41. So 12.5 is sent as
				// integer 12 and decimals 20, and decimals stay in 0..40. Text that does not parse
				// sends nothing.
				if (fValue < 0)
					fValue = 0;
				else if (fValue > 100)
					fValue = 100;
				integer = (byte)fValue;
				fValue-=(int)fValue;
                decimals = (byte)((float)(fValue * 41.0f));
                HeaterIO.get_data(channel, 'V', 1, integer, decimals);
			} 
			catch(Exception)
			{
			}
		}

		private void timer1_Tick(object sender, System.EventArgs e)
		{
            byte channel = (byte)(m_high ? 2 : 1);
            ushort value = HeaterIO.get_data(channel, 'R', 30, 0, 0);
			// Reverses the split: the low byte is the integer part and the high byte counts 41ths.
			// 0x140C reads as 12 + 20/41, about 12.49.
			float fValue = (value & 0xFF) + ((value>>8)/41.0f);
		    CurrentValue.Text = fValue.ToString();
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
            this.High = new System.Windows.Forms.RadioButton();
            this.Low = new System.Windows.Forms.RadioButton();
            this.Cancel = new System.Windows.Forms.Button();
            this.SetValue = new System.Windows.Forms.Button();
            this.CurrentValue = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.Value = new System.Windows.Forms.TextBox();
            this.timer1 = new System.Windows.Forms.Timer();
            this.SuspendLayout();
            // 
            // High
            // 
            this.High.Checked = true;
            this.High.Location = new System.Drawing.Point(22, 15);
            this.High.Name = "High";
            this.High.Size = new System.Drawing.Size(100, 20);
            this.High.TabIndex = 0;
            this.High.Text = "High";
            this.High.CheckedChanged += new System.EventHandler(this.High_CheckedChanged);
            // 
            // Low
            // 
            this.Low.Location = new System.Drawing.Point(22, 41);
            this.Low.Name = "Low";
            this.Low.Size = new System.Drawing.Size(100, 20);
            this.Low.TabIndex = 1;
            this.Low.TabStop = false;
            this.Low.Text = "Low";
            // 
            // Cancel
            // 
            this.Cancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.Cancel.Location = new System.Drawing.Point(252, 133);
            this.Cancel.Name = "Cancel";
            this.Cancel.Size = new System.Drawing.Size(72, 20);
            this.Cancel.TabIndex = 19;
            this.Cancel.Text = "Close";
            // 
            // SetValue
            // 
            this.SetValue.Location = new System.Drawing.Point(136, 133);
            this.SetValue.Name = "SetValue";
            this.SetValue.Size = new System.Drawing.Size(72, 20);
            this.SetValue.TabIndex = 18;
            this.SetValue.Text = "Set Value";
            this.SetValue.Click += new System.EventHandler(this.SetValue_Click);
            // 
            // CurrentValue
            // 
            this.CurrentValue.Location = new System.Drawing.Point(136, 72);
            this.CurrentValue.Name = "CurrentValue";
            this.CurrentValue.Size = new System.Drawing.Size(101, 20);
            // 
            // label4
            // 
            this.label4.Location = new System.Drawing.Point(20, 95);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(101, 20);
            this.label4.Text = "Value:";
            this.label4.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label3
            // 
            this.label3.Location = new System.Drawing.Point(20, 73);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(101, 20);
            this.label3.Text = "Current Value:";
            this.label3.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // Value
            // 
            this.Value.Location = new System.Drawing.Point(136, 95);
            this.Value.Name = "Value";
            this.Value.Size = new System.Drawing.Size(100, 23);
            this.Value.TabIndex = 17;
            // 
            // timer1
            // 
            this.timer1.Interval = 1000;
            this.timer1.Tick += new System.EventHandler(this.timer1_Tick);
            // 
            // SetVoltageForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.AutoScroll = true;
            this.ClientSize = new System.Drawing.Size(363, 173);
            this.Controls.Add(this.Cancel);
            this.Controls.Add(this.SetValue);
            this.Controls.Add(this.CurrentValue);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.Value);
            this.Controls.Add(this.Low);
            this.Controls.Add(this.High);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "SetVoltageForm";
            this.Text = "Heater - Set Voltage";
            this.Load += new System.EventHandler(this.SetVoltageForm_Load);
            this.Closing += new System.ComponentModel.CancelEventHandler(this.SetVoltageForm_Closing);
            this.ResumeLayout(false);
        }
		#endregion
	}
}
