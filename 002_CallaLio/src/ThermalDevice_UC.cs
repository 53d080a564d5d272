/*
 * Shows one thermal device as a reading label colored by status, upper and lower limit labels, a
 * status icon and a name label. DeviceUpdate is the entry point: it stores the descriptor in
 * m_thermalDevice, and DisplayReading and UpdateThermalIconImage then read that shared field, so
 * both depend on it being set first. A null descriptor is stored but leaves every label and the
 * icon as they were. Clicks on the icon are raised again as this control's own Click.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace CallaLio
{
	public class ThermalDevice_UC : UserControl
	{
		private Color transparentColor = Color.White;

		public ThermalDevice_UC()
		{
			InitializeComponent();
			// The icon is created inside InitializeComponent, so its back color can only be
			// matched to the control's after that call.
			ThermalStatusIcon_UC.BackColor = BackColor;
		}

		private void ThermalDevice_UC_Load(object sender, EventArgs e)
		{
		}

		////////////////////////////////////////////////////////////

		#region properties

		public string DeviceName
		{
			get
			{
				return DeviceName_label.Text;
			}
			set
			{
				DeviceName_label.Text = value;
			}
		}
		public bool DeviceNameVisible
		{
			get
			{
				return DeviceName_label.Visible;
			}
			set
			{
				DeviceName_label.Visible = value;
			}
		}
		#endregion properties

		public void DeviceUpdate(ThermalDevices.ThermalDeviceDescriptor_t thermalDevice)
		{
			// Assigned before the null check, so a null input drops the stored device while the
			// old text stays on screen.
			m_thermalDevice = thermalDevice;

			if (thermalDevice != null)
			{
				int TempSetpoint_degC = thermalDevice.GetSetPt_degC();
				int ThermalReading_degC = thermalDevice.GetReading_degC();			

				DisplayReading(ThermalReading_degC);

				// A setpoint of zero or below shows dashes. For setpoint 60 with tolerances +5 and
				// -5, the labels read "65°C" and "55°C"; the lower tolerance is added, not
				// subtracted, so the lower limit falls below the setpoint only when it is
				// negative.
				if (TempSetpoint_degC > 0)
				{
					UpperLimit_label.Text = string.Format("{0}°C", TempSetpoint_degC + thermalDevice.GetToleranceUL_degC());
					LowerLimit_label.Text = string.Format("{0}°C", TempSetpoint_degC + thermalDevice.GetToleranceLL_degC());
				}
				else
				{
					UpperLimit_label.Text = string.Format("---°C");
					LowerLimit_label.Text = string.Format("---°C");
				}

				UpdateThermalIconImage();
			}
		}

		private ThermalDevices.ThermalDeviceDescriptor_t m_thermalDevice;
		private void DisplayReading(int reading)
		{
			ThermalReading_label.Text = string.Format("{0}°C", reading);

			// The first true test wins, so stabilizing shows yellow even when the reading is also
			// out of tolerance.
			ThermalReading_label.BackColor =
				m_thermalDevice.GetStabilizing() ? Color.Yellow :
				m_thermalDevice.GetOutOfTolerance() ? Color.Red :
				m_thermalDevice.GetOutOfRange() ? Color.Yellow :
				BackColor;
		}

		private void UpdateThermalIconImage()
		{
			if (m_thermalDevice != null)
			{
				// Icon and mini status are reset on every call so a caution from an earlier update
				// does not persist.
				ThermalStatusIcon30x48_UC.ThermalStatus_t image = ThermalStatusIcon30x48_UC.ThermalStatus_t.ThermalNormal;
				ThermalStatusIcon_UC.MiniStatus = MiniStatus_UC.MiniStatus_t.Automatic;

				// With control active the tests run in priority order and the first match decides:
				// negative setpoint, zero setpoint, comm fault, stabilizing, over, under, then out
				// of range.
				if (m_thermalDevice.GetControlActive())
				{
					if (m_thermalDevice.GetSetPt_degC() < 0)
					{
						image = ThermalStatusIcon30x48_UC.ThermalStatus_t.ThermalUnknown;
					}
					else if (m_thermalDevice.GetSetPt_degC() == 0)
					{
						image = ThermalStatusIcon30x48_UC.ThermalStatus_t.ThermalDisabled;
					}
					else if (m_thermalDevice.GetCommFault())
					{
						image = ThermalStatusIcon30x48_UC.ThermalStatus_t.ThermalFaultComm;
					}
					else if  (m_thermalDevice.GetStabilizing())
					{
						image = ThermalStatusIcon30x48_UC.ThermalStatus_t.ThermalStablization;
					}
					else if  (m_thermalDevice.GetOverTolerance())
					{
						image = ThermalStatusIcon30x48_UC.ThermalStatus_t.ThermalFaultOver;
					}
					else if  (m_thermalDevice.GetUnderTolerance())
					{
						image = ThermalStatusIcon30x48_UC.ThermalStatus_t.ThermalFaultUnder;
					}
					else if  (m_thermalDevice.GetOutOfRange())
					{
						image = ThermalStatusIcon30x48_UC.ThermalStatus_t.ThermalBeyondRange;
					}

					//
					//  Special case for non-standard Mini Status image
					//
					if (image == ThermalStatusIcon30x48_UC.ThermalStatus_t.ThermalNormal)
					{
						// Only a device with no fault that runs at a setpoint other than its
						// default gets the caution mini status.
						if (m_thermalDevice.GetSetPt_degC() !=
							m_thermalDevice.GetSetPtDefault_degC())
						{
							ThermalStatusIcon_UC.MiniStatus = MiniStatus_UC.MiniStatus_t.StatusCaution;
						}
					}
				}
				else
				{
					// With control inactive, fewer states are checked, and out of range outranks a
					// comm fault.
					if (m_thermalDevice.GetSetPt_degC() < 0)
					{
						image = ThermalStatusIcon30x48_UC.ThermalStatus_t.ThermalUnknown;
					}
					else if (m_thermalDevice.GetSetPt_degC() == 0)
					{
						image = ThermalStatusIcon30x48_UC.ThermalStatus_t.ThermalDisabled;
					}
					else if  (m_thermalDevice.GetOutOfRange())
					{
						image = ThermalStatusIcon30x48_UC.ThermalStatus_t.ThermalBeyondRange;
					}
					else if (m_thermalDevice.GetCommFault())
					{
						image = ThermalStatusIcon30x48_UC.ThermalStatus_t.ThermalFaultComm;
					}
				}

				ThermalStatusIcon_UC.ThermalStatus = image;
				ThermalStatusIcon_UC.SetBackColor = BackColor;
			}
		}


		#region Event handling for icon
		private void ThermalStatusIcon_UC_Click(object sender, EventArgs e)
		{
			// Lets handlers attached to this control's Click fire when the icon is clicked.
			OnClick(e);
		}
		#endregion Event handling for icon


		#region Component Designer generated code

		/// <summary> 
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components = null;

		private System.Windows.Forms.Label ThermalReading_label;
		private System.Windows.Forms.Label UpperLimit_label;
		private System.Windows.Forms.Label LowerLimit_label;
		private ThermalStatusIcon30x48_UC ThermalStatusIcon_UC;
		private System.Windows.Forms.Label DeviceName_label;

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


		#endregion
		private void InitializeComponent()
		{
			this.ThermalReading_label = new System.Windows.Forms.Label();
			this.UpperLimit_label = new System.Windows.Forms.Label();
			this.LowerLimit_label = new System.Windows.Forms.Label();
			this.DeviceName_label = new System.Windows.Forms.Label();
			this.ThermalStatusIcon_UC = new CallaLio.ThermalStatusIcon30x48_UC();
			this.SuspendLayout();
			// 
			// ThermalReading_label
			// 
			this.ThermalReading_label.Font = new System.Drawing.Font(
				"Tahoma", 10F,
				System.Drawing.FontStyle.Bold,
				System.Drawing.GraphicsUnit.Point);
			this.ThermalReading_label.Location = new System.Drawing.Point(0, 17);
			this.ThermalReading_label.Name = "ThermalReading_label";
			this.ThermalReading_label.Size = new System.Drawing.Size(50, 18);
			this.ThermalReading_label.Text = "___°C";
			this.ThermalReading_label.TextAlign = System.Drawing.ContentAlignment.TopCenter;
			// 
			// UpperLimit_label
			// 
			this.UpperLimit_label.Font = new System.Drawing.Font(
				"Tahoma", 8F,
				System.Drawing.FontStyle.Regular, 
				System.Drawing.GraphicsUnit.Point);
			this.UpperLimit_label.ForeColor = System.Drawing.SystemColors.ControlDark;
			this.UpperLimit_label.Location = new System.Drawing.Point(5, 4);
			this.UpperLimit_label.Name = "UpperLimit_label";
			this.UpperLimit_label.Size = new System.Drawing.Size(43, 13);
			this.UpperLimit_label.Text = "___°C";
			this.UpperLimit_label.TextAlign = System.Drawing.ContentAlignment.TopCenter;
			// 
			// LowerLimit_label
			// 
			this.LowerLimit_label.Font = new System.Drawing.Font(
				"Tahoma", 8F, 
				System.Drawing.FontStyle.Regular, 
				System.Drawing.GraphicsUnit.Point);
			this.LowerLimit_label.ForeColor = System.Drawing.SystemColors.ControlDark;
			this.LowerLimit_label.Location = new System.Drawing.Point(5, 35);
			this.LowerLimit_label.Name = "LowerLimit_label";
			this.LowerLimit_label.Size = new System.Drawing.Size(43, 13);
			this.LowerLimit_label.Text = "___°C";
			this.LowerLimit_label.TextAlign = System.Drawing.ContentAlignment.TopCenter;
			// 
			// DeviceName_label
			//
			this.DeviceName_label.Dock = System.Windows.Forms.DockStyle.Bottom;
			this.DeviceName_label.Location = new System.Drawing.Point(0, 60);
			this.DeviceName_label.Name = "DeviceName_label";
			this.DeviceName_label.Size = new System.Drawing.Size(77, 15);
			this.DeviceName_label.Text = "Name";
			this.DeviceName_label.TextAlign = System.Drawing.ContentAlignment.TopCenter;
			// 
			// ThermalStatusIcon_UC
			//
			this.ThermalStatusIcon_UC.BackColor = System.Drawing.Color.White;
			this.ThermalStatusIcon_UC.BlinkActive = false;
			this.ThermalStatusIcon_UC.DisabledImage = null;
			this.ThermalStatusIcon_UC.EnabledImage = null;
			this.ThermalStatusIcon_UC.IconBlinkEnable = false;
			this.ThermalStatusIcon_UC.Location = new System.Drawing.Point(46, 6);
			this.ThermalStatusIcon_UC.MiniStatus = CallaLio.MiniStatus_UC.MiniStatus_t.Automatic;
			this.ThermalStatusIcon_UC.MotionActive = false;
			this.ThermalStatusIcon_UC.Name = "ThermalStatusIcon_UC";
			this.ThermalStatusIcon_UC.SetBackColor = System.Drawing.Color.Ivory;
			this.ThermalStatusIcon_UC.Size = new System.Drawing.Size(30, 48);
			this.ThermalStatusIcon_UC.TabIndex = 3;
			this.ThermalStatusIcon_UC.ThermalStatus = CallaLio.ThermalStatusIcon30x48_UC.ThermalStatus_t.ThermalUnknown;
			this.ThermalStatusIcon_UC.TransparentColor = System.Drawing.Color.White;
			this.ThermalStatusIcon_UC.WarningActive = false;
			this.ThermalStatusIcon_UC.Click += new System.EventHandler(this.ThermalStatusIcon_UC_Click);
			// 
			// ThermalDevice_UC
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
			this.BackColor = System.Drawing.Color.White;
			this.Controls.Add(this.ThermalReading_label);
			this.Controls.Add(this.LowerLimit_label);
			this.Controls.Add(this.UpperLimit_label);
			this.Controls.Add(this.DeviceName_label);
			this.Controls.Add(this.ThermalStatusIcon_UC);
			this.Name = "ThermalDevice_UC";
			this.Size = new System.Drawing.Size(77, 75);
			this.ResumeLayout(false);
		}

	}
}
