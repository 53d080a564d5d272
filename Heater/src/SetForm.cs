using System;
using System.Drawing;
using System.Windows.Forms;

namespace Heater
{
	/// <summary>
	/// Summary description for Form.
	/// </summary>
	public class SetForm : System.Windows.Forms.Form
	{
		/// <summary>
		/// Channel and item numbers, parsed from the text before " -" in the combo boxes. Both are
		/// 0 until a selection is made.
		/// </summary>
		private byte m_channel;
		private byte m_subCmd;
		private System.Windows.Forms.ComboBox Channel;
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.ComboBox Item;
		private System.Windows.Forms.Label label2;
		private System.Windows.Forms.TextBox Value;
		private System.Windows.Forms.Label label3;
		private System.Windows.Forms.Label label4;
		private System.Windows.Forms.Label CurrentValue;
		private System.Windows.Forms.Button SetValue;
		private System.Windows.Forms.Button Cancel;
        private System.ComponentModel.IContainer components = null;

		public SetForm()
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
				int itemValue = Int32.Parse(Value.Text);
				// Values outside -50..255, or text that does not parse, send nothing. A negative
				// value is cast to a byte, so -5 is sent as 251.
				if (itemValue >= -50 && itemValue <= 255)
				    HeaterIO.get_data(m_channel, 'M', m_subCmd, (byte)itemValue, 0);
			} 
			catch(Exception)
			{
			}
		}

		private void ShowCurrentValue()
		{
			// Only the low byte of the reply is shown, so the display is always 0..255.
			ushort value = (ushort)(0xFF & HeaterIO.get_data(m_channel, 'R', m_subCmd, 0, 0));
			
			CurrentValue.Text = value.ToString();
		}

		private void Channel_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			try 
			{
				int subIndex;
				string itemName = Channel.Text;
				subIndex = itemName.IndexOf(" -");
				// Needs digits before " -", so "11 - Chamber" gives 11. Text without them leaves
				// the channel unchanged.
				if (subIndex > 0)
				{
					m_channel = byte.Parse(itemName.Substring(0, subIndex));
					ShowCurrentValue();
				}
			} 
			catch(Exception)
			{
			}
		}

		private void Item_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			try 
			{
				int subIndex;
				string itemName = Item.Text;
				subIndex = itemName.IndexOf(" -");
				if (subIndex > 0)
				{
					m_subCmd = byte.Parse(itemName.Substring(0, subIndex));
					ShowCurrentValue();
				}
			} 
			catch(Exception)
			{
			}
		}

		private void SetForm_Load(object sender, System.EventArgs e)
		{
			int maxWidth = Screen.PrimaryScreen.Bounds.Width;
			int maxHeigth = Screen.PrimaryScreen.Bounds.Height;

			if (this.Width > maxWidth)
				this.Width = maxWidth;
			if (this.Height > maxHeigth)
				this.Height = maxHeigth;

			this.Left = maxWidth/2-this.Width/2;
			this.Top = maxHeigth/2-this.Height/2;

			// Each assignment raises its change handler and a read. Item goes first. Index 1 of
			// Channel is "0 - Build Jet", so the form opens on channel 0, temperature.
			Item.SelectedIndex = 0;
			Channel.SelectedIndex = 1;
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
            this.Channel = new System.Windows.Forms.ComboBox();
            this.label1 = new System.Windows.Forms.Label();
            this.Item = new System.Windows.Forms.ComboBox();
            this.label2 = new System.Windows.Forms.Label();
            this.Value = new System.Windows.Forms.TextBox();
            this.label3 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.CurrentValue = new System.Windows.Forms.Label();
            this.SetValue = new System.Windows.Forms.Button();
            this.Cancel = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // Channel
            // 
            this.Channel.Items.Add("11 - Chamber");
            this.Channel.Items.Add("0 - Build Jet");
            this.Channel.Items.Add("1 - Build Line");
            this.Channel.Items.Add("2 - Build Tank");
            this.Channel.Items.Add("4 - Support Jet");
            this.Channel.Items.Add("5 - Support Line");
            this.Channel.Items.Add("6 - Support Tank");
            this.Channel.Location = new System.Drawing.Point(133, 30);
            this.Channel.Name = "Channel";
            this.Channel.Size = new System.Drawing.Size(136, 23);
            this.Channel.TabIndex = 0;
            this.Channel.SelectedIndexChanged += new System.EventHandler(this.Channel_SelectedIndexChanged);
            // 
            // label1
            // 
            this.label1.Location = new System.Drawing.Point(54, 30);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(64, 20);
            this.label1.Text = "Channel:";
            this.label1.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // Item
            // 
            this.Item.Items.Add("1 - Temperature");
            this.Item.Items.Add("20 - Tolerance");
            this.Item.Items.Add("21 - Offset");
            this.Item.Location = new System.Drawing.Point(133, 59);
            this.Item.Name = "Item";
            this.Item.Size = new System.Drawing.Size(136, 23);
            this.Item.TabIndex = 2;
            this.Item.SelectedIndexChanged += new System.EventHandler(this.Item_SelectedIndexChanged);
            // 
            // label2
            // 
            this.label2.Location = new System.Drawing.Point(54, 59);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(64, 20);
            this.label2.Text = "Item:";
            this.label2.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // Value
            // 
            this.Value.Location = new System.Drawing.Point(133, 107);
            this.Value.Name = "Value";
            this.Value.Size = new System.Drawing.Size(100, 23);
            this.Value.TabIndex = 5;
            // 
            // label3
            // 
            this.label3.Location = new System.Drawing.Point(17, 85);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(101, 20);
            this.label3.Text = "Current Value:";
            this.label3.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label4
            // 
            this.label4.Location = new System.Drawing.Point(17, 107);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(101, 20);
            this.label4.Text = "Value:";
            this.label4.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // CurrentValue
            // 
            this.CurrentValue.Location = new System.Drawing.Point(133, 84);
            this.CurrentValue.Name = "CurrentValue";
            this.CurrentValue.Size = new System.Drawing.Size(101, 20);
            // 
            // SetValue
            // 
            this.SetValue.Location = new System.Drawing.Point(133, 145);
            this.SetValue.Name = "SetValue";
            this.SetValue.Size = new System.Drawing.Size(72, 20);
            this.SetValue.TabIndex = 12;
            this.SetValue.Text = "Set Value";
            this.SetValue.Click += new System.EventHandler(this.SetValue_Click);
            // 
            // Cancel
            // 
            this.Cancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.Cancel.Location = new System.Drawing.Point(249, 145);
            this.Cancel.Name = "Cancel";
            this.Cancel.Size = new System.Drawing.Size(72, 20);
            this.Cancel.TabIndex = 13;
            this.Cancel.Text = "Close";
            // 
            // SetForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.AutoScroll = true;
            this.ClientSize = new System.Drawing.Size(393, 183);
            this.Controls.Add(this.Cancel);
            this.Controls.Add(this.SetValue);
            this.Controls.Add(this.CurrentValue);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.Value);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.Item);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.Channel);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "SetForm";
            this.Text = "Heater - Set Value";
            this.Load += new System.EventHandler(this.SetForm_Load);
            this.ResumeLayout(false);
        }
		#endregion
	}
}
