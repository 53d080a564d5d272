using System;
using System.Drawing;
using System.Windows.Forms;

namespace CallaLio
{
    /// <summary>
    /// The camera's maintenance form, opened from the camera maintenance icons: camera power and
    /// the camera lights, sent through EZPstatus's camera commands.
    /// </summary>
    public class CameraMaint_Form : Form
    {
        private EZPstatus m_EZPstatus = null;
        private bool m_ownedBySystemStateForm = false;
        private Button powerOn_button;
        private Button powerOff_button;
        private Button lightsFull_button;
        private Button lightsSide_button;
        private Button lightsChamber_button;
        private Button close_button;

        public CameraMaint_Form(EZPstatus EZPstatus)
        {
            m_EZPstatus = EZPstatus;

            powerOn_button = NewButton("Camera On", 10, 10, powerOn_button_Click);
            powerOff_button = NewButton("Camera Off", 130, 10, powerOff_button_Click);
            lightsFull_button = NewButton("Full Lights", 10, 60, lights_button_Click);
            lightsSide_button = NewButton("Side Lights", 130, 60, lights_button_Click);
            lightsChamber_button = NewButton("Chamber Light", 250, 60, lights_button_Click);
            close_button = NewButton("Close", 130, 110, close_button_Click);
            BackColor = Color.Ivory;
            ClientSize = new Size(360, 150);
            FormBorderStyle = FormBorderStyle.FixedSingle;
            ControlBox = false;
            Text = "Camera Maintenance";

            Point screenLocation = m_EZPstatus.GetPrimaryScreenLocation();
            System.Drawing.Size screenSize = m_EZPstatus.GetPrimaryScreenSize();
            this.Location = new Point(screenLocation.X + (screenSize.Width - this.Width) / 2,
                screenLocation.Y + (screenSize.Height - this.Height) / 2);
        }

        private Button NewButton(string text, int x, int y, EventHandler click)
        {
            Button b = new Button();
            b.Text = text;
            b.Location = new Point(x, y);
            b.Size = new Size(110, 40);
            b.Click += click;
            Controls.Add(b);
            return b;
        }

        public bool OwnedBySystemStateForm
        {
            get { return m_ownedBySystemStateForm; }
            set { m_ownedBySystemStateForm = value; }
        }

        private void powerOn_button_Click(object sender, EventArgs e)
        {
            m_EZPstatus.CmdCameraPower(true);
        }

        private void powerOff_button_Click(object sender, EventArgs e)
        {
            m_EZPstatus.CmdCameraPower(false);
        }

        /// <summary>Each light button toggles its light.</summary>
        private void lights_button_Click(object sender, EventArgs e)
        {
            CameraDevice.LightKinds_t light = (sender == lightsSide_button) ? CameraDevice.LightKinds_t.LightsSide
                : (sender == lightsChamber_button) ? CameraDevice.LightKinds_t.LightsChamber
                : CameraDevice.LightKinds_t.LightsFull;
            m_EZPstatus.CmdCameraLighting(light, CameraDevice.LightState_t.LightToggle);
        }

        private void close_button_Click(object sender, EventArgs e)
        {
            this.Close();
        }
    }
}
