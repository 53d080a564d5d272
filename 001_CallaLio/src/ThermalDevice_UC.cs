/*
 * Shows one thermal device as a small WinForms panel: the current reading, upper and lower limit
 * labels, a status icon and an optional name. A caller passes a device descriptor to DeviceUpdate.
 * DeviceUpdate stores it and then runs DisplayReading and UpdateThermalIconImage, both of which
 * read the stored descriptor, so the descriptor must be stored before either runs. The limits are
 * the set point plus each tolerance offset. Clicks on the icon are re-raised as this control's own
 * Click.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace CallaLio
{
    public class ThermalDevice_UC : UserControl
    {
        private ThermalDevices.ThermalDeviceDescriptor_t m_thermalDevice;
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.Label ThermalReading_label;
        private System.Windows.Forms.Label UpperLimit_label;
        private System.Windows.Forms.Label LowerLimit_label;
        private ThermalStatusIcon30x48_UC ThermalStatusIcon_UC;
        private System.Windows.Forms.Label DeviceName_label;
        private Color transparentColor = Color.White;

        public ThermalDevice_UC()
        {
            InitializeComponent();
            // Matches the icon's background to the control's, which InitializeComponent has just
            // set to White.
            ThermalStatusIcon_UC.BackColor = this.BackColor;
        }

        private void ThermalDevice_UC_Load(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Reads and writes the name label's text directly, with no copy kept elsewhere.
        /// </summary>
        public string DeviceName
        {
            get { return DeviceName_label.Text; }
            set { DeviceName_label.Text = value; }
        }

        public bool DeviceNameVisible
        {
            get { return DeviceName_label.Visible; }
            set { DeviceName_label.Visible = value; }
        }

        public void DeviceUpdate(ThermalDevices.ThermalDeviceDescriptor_t thermalDevice)
        {
            // Stored even when null; a null descriptor then leaves every label and the icon
            // showing whatever the last non-null update drew.
            m_thermalDevice = thermalDevice;
            if (thermalDevice != null)
            {
                int setPointTemp_C = thermalDevice.GetSetPt_degC();
                int reading = thermalDevice.GetReading_degC();

                DisplayReading(reading);
                // A set point of zero or below shows "---°C" for both limits. Otherwise each
                // tolerance is added to the set point: set point 60, upper tolerance 5 and lower
                // tolerance -5 give "65°C" and "55°C". Because the lower tolerance is added, a
                // positive lower value would put the lower limit above the set point.
                if (setPointTemp_C > 0)
                {
                    UpperLimit_label.Text = string.Format("{0}°C", setPointTemp_C + thermalDevice.GetToleranceUL_degC());
                    LowerLimit_label.Text = string.Format("{0}°C", setPointTemp_C + thermalDevice.GetToleranceLL_degC());
                }
                else
                {
                    UpperLimit_label.Text = string.Format("---°C");
                    LowerLimit_label.Text = string.Format("---°C");
                }
                UpdateThermalIconImage();
            }
        }

        private void DisplayReading(int reading)
        {
            ThermalReading_label.Text = string.Format("{0}°C", reading);
            // Reads the stored descriptor without a null check, so it is only reached from
            // DeviceUpdate after that method has checked for null.
            ThermalReading_label.BackColor = (m_thermalDevice.GetStabilizing()  ?   // Stabilizing overrides 
                                                Color.Yellow : (m_thermalDevice.GetOutOfTolerance() ? // ouf of tolerance which overrides
                                                        Color.Red : (m_thermalDevice.GetOutOfRange() ? // out of range which overrides
                                                                Color.Yellow : this.BackColor)));       // everything else
        }

        private void UpdateThermalIconImage()
        {
            if (m_thermalDevice != null)
            {
                // Starts from the normal image and the Automatic mini status; the branches below
                // only overwrite these, so no matching condition means normal.
                ThermalStatusIcon30x48_UC.ThermalStatus_t imageIndex = ThermalStatusIcon30x48_UC.ThermalStatus_t.ThermalNormal;
                ThermalStatusIcon_UC.MiniStatus = MiniStatus_UC.MiniStatus_t.Automatic;
                // Under active control the first match wins, in this order: negative set point,
                // zero set point, comm fault, stabilizing, over tolerance, under tolerance, out of
                // range.
                if (m_thermalDevice.GetControlActive())
                {
                    if (m_thermalDevice.GetSetPt_degC() < 0)
                    {
                        imageIndex = ThermalStatusIcon30x48_UC.ThermalStatus_t.ThermalUnknown;
                    }
                    else if (m_thermalDevice.GetSetPt_degC() == 0)
                    {
                        imageIndex = ThermalStatusIcon30x48_UC.ThermalStatus_t.ThermalDisabled;
                    }
                    else if (m_thermalDevice.GetCommFault())
                    {
                        imageIndex = ThermalStatusIcon30x48_UC.ThermalStatus_t.ThermalFaultComm;
                    }
                    else if (m_thermalDevice.GetStabilizing())
                    {
                        imageIndex = ThermalStatusIcon30x48_UC.ThermalStatus_t.ThermalStablization;
                    }
                    else if (m_thermalDevice.GetOverTolerance())
                    {
                        imageIndex = ThermalStatusIcon30x48_UC.ThermalStatus_t.ThermalFaultOver;
                    }
                    else if (m_thermalDevice.GetUnderTolerance())
                    {
                        imageIndex = ThermalStatusIcon30x48_UC.ThermalStatus_t.ThermalFaultUnder;
                    }
                    else if (m_thermalDevice.GetOutOfRange())
                    {
                        imageIndex = ThermalStatusIcon30x48_UC.ThermalStatus_t.ThermalBeyondRange;
                    }
                    //
                    // Check to see if the value has been changed from the default
                    //
                    if ((imageIndex == ThermalStatusIcon30x48_UC.ThermalStatus_t.ThermalNormal) &&
                        (m_thermalDevice.GetSetPt_degC() != m_thermalDevice.GetSetPtDefault_degC()))
                    {
                        ThermalStatusIcon_UC.MiniStatus = MiniStatus_UC.MiniStatus_t.StatusCaution;
                    }
                }
                else
                {
                    // Without active control only four conditions are checked, and out of range is
                    // tested before comm fault, the reverse of the active order. The
                    // default-set-point caution mark is never applied here.
                    if (m_thermalDevice.GetSetPt_degC() < 0)
                    {
                        imageIndex = ThermalStatusIcon30x48_UC.ThermalStatus_t.ThermalUnknown;
                    }
                    else if (m_thermalDevice.GetSetPt_degC() == 0)
                    {
                        imageIndex = ThermalStatusIcon30x48_UC.ThermalStatus_t.ThermalDisabled;
                    }
                    else if (m_thermalDevice.GetOutOfRange())
                    {
                        imageIndex = ThermalStatusIcon30x48_UC.ThermalStatus_t.ThermalBeyondRange;
                    }
                    else if (m_thermalDevice.GetCommFault())
                    {
                        imageIndex = ThermalStatusIcon30x48_UC.ThermalStatus_t.ThermalFaultComm;
                    }
                }
                ThermalStatusIcon_UC.ThermalStatus = imageIndex;
                // Re-applies the control's background to the icon on every update so the two stay
                // matched.
                ThermalStatusIcon_UC.SetBackColor = this.BackColor;
            }
        }

        private void ThermalStatusIcon_UC_Click(object sender, EventArgs e)
        {
            // pass-through to device_uc
            OnClick(e);
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Lays out a 77x75 panel: the reading in the middle left with the upper limit above it and
        /// the lower limit below, the 30x48 icon on the right, and the name docked along the
        /// bottom.
        /// </summary>
        private void InitializeComponent()
        {
            this.ThermalReading_label = new System.Windows.Forms.Label();
            this.UpperLimit_label = new System.Windows.Forms.Label();
            this.LowerLimit_label = new System.Windows.Forms.Label();
            this.DeviceName_label = new System.Windows.Forms.Label();
            this.ThermalStatusIcon_UC = new ThermalStatusIcon30x48_UC();
            this.SuspendLayout();
            // 
            // ThermalReading_label
            // 
            this.ThermalReading_label.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Bold);
            this.ThermalReading_label.Location = new System.Drawing.Point(0, 17);
            this.ThermalReading_label.Name = "ThermalReading_label";
            this.ThermalReading_label.Size = new System.Drawing.Size(50, 18);
            this.ThermalReading_label.Text = "___°C";
            this.ThermalReading_label.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // UpperLimit_label
            // 
            this.UpperLimit_label.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Regular);
            this.UpperLimit_label.ForeColor = System.Drawing.SystemColors.ControlDark;
            this.UpperLimit_label.Location = new System.Drawing.Point(5, 4);
            this.UpperLimit_label.Name = "UpperLimit_label";
            this.UpperLimit_label.Size = new System.Drawing.Size(43, 13);
            this.UpperLimit_label.Text = "___°C";
            this.UpperLimit_label.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // LowerLimit_label
            // 
            this.LowerLimit_label.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Regular);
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
            this.ThermalStatusIcon_UC.MiniStatus = MiniStatus_UC.MiniStatus_t.Automatic;
            this.ThermalStatusIcon_UC.MotionActive = false;
            this.ThermalStatusIcon_UC.Name = "ThermalStatusIcon_UC";
            this.ThermalStatusIcon_UC.SetBackColor = System.Drawing.Color.Ivory;
            this.ThermalStatusIcon_UC.Size = new System.Drawing.Size(30, 48);
            this.ThermalStatusIcon_UC.TabIndex = 3;
            this.ThermalStatusIcon_UC.ThermalStatus = ThermalStatusIcon30x48_UC.ThermalStatus_t.ThermalUnknown;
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
