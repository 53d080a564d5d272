/*
 * Shows the MDS device's status in a small dialog: a large status bitmap, a 48x48 status icon and
 * an explanation line. The constructor takes the device and printer status from the shared
 * EZPstatus. Load centres the form on the primary screen, fills it once and starts a 250 ms timer.
 * Each tick asks the device for dirty data and, when there is some, UpdateAllData maps the device
 * state to one of six bitmaps; OnPaint then draws that bitmap. The Done button closes the form
 * through CloseOutForm, and the calibration button opens or reuses one calibration form kept on
 * EZPstatus.
 */
using System;
using System.Drawing;
using System.Drawing.Imaging;
using System.Windows.Forms;

namespace CallaLio
{
    public class MDSInfo_Form : System.Windows.Forms.Form
    {
        private EZPstatus m_EZPstatus;
        private PrinterStatus m_printerStatus;
        private MDSDevice m_MDSDevice;
        /// <summary>
        /// Starts at the enum's default value, so a first reading equal to that value does not
        /// update the icon or text, which keep what Load set.
        /// </summary>
        private MDSDevice.MDSState_t m_MDSStateLast;
        private UInt32 m_MDSDirtyDataCount;
        private Color c_transparentColor = Color.White;
        private ImageAttributes m_imAttrib = new ImageAttributes();
        /// <summary>
        /// Set while a tick is running, so a tick that arrives during a nested message pump is only
        /// counted in m_updateTimerMultipleHitCount.
        /// </summary>
        private bool m_timerTickActive;
        private UInt32 m_updateTimerMultipleHitCount;
        /// <summary>
        /// Indexes into m_images. c_NoImage (-1) makes OnPaint draw nothing, and ImageCount sizes
        /// the array.
        /// </summary>
        private const Int32 c_NoImage = -1,
            c_MDSStatusUnknown = 0, c_AllIsWell = 1, c_MDSBusy = 2, c_MDSFaulted = 3,
            c_MDSCalibrating = 4, c_MDSCalFailed = 5, ImageCount = 6;
        /// <summary>
        /// m_imageIndex is what OnPaint draws; m_imageIndexLast lets UpdateAllData repaint only
        /// when the chosen bitmap changes.
        /// </summary>
        private Int32 m_imageIndex = c_NoImage, m_imageIndexLast = c_NoImage;
        private Image m_iconImage;
        private string m_explanationText;
        private string m_exceptionMessage;
        private Image[] m_images;
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.Panel imageFootprint_panel;
        private System.Windows.Forms.Label MDSExplanation_label;
        private IconClickable_UC Done_iconClickable_UC;
        private MDSStatusIcon48x48_UC MDS_mdsStatusIcon48x48_UC;

        private System.Windows.Forms.Timer MDSInfoUpdate_timer;
        private IconClickable_UC MDSCalibration_iconClickable_UC;
        private Panel separator_panel;
        private bool m_ownedBySystemStateForm;

        public MDSInfo_Form(EZPstatus EZPstatus, Boolean allowMDScalibration)
        {
            m_EZPstatus = EZPstatus;
            m_MDSDevice = m_EZPstatus.GetMDSDevice();
            m_printerStatus = m_EZPstatus.GetPrinterStatus();
            // The device and printer status must be fetched before this call; the controls it
            // creates must exist before the calibration button's visibility is set below.
            InitializeComponent();

            m_images = new Image[ImageCount];
            m_images[c_MDSStatusUnknown] = Properties.Resources.MDS_StatusUnknown_158X96;
            m_images[c_AllIsWell] = Properties.Resources.MDS_StatusOK_158X96;
            m_images[c_MDSBusy] = Properties.Resources.MDS_StatusBusy_158X96;
            m_images[c_MDSFaulted] = Properties.Resources.MDS_StatusFailCallService_158X96;
            // Calibrating reuses the busy bitmap, so moving between those two states needs no
            // repaint of the large image.
            m_images[c_MDSCalibrating] = Properties.Resources.MDS_StatusBusy_158X96;
            m_images[c_MDSCalFailed] = Properties.Resources.WarningRed_158x96;

            MDSCalibration_iconClickable_UC.Visible = allowMDScalibration;
        }

        private void MDSInfo_Form_Load(object sender, System.EventArgs e)
        {
            MDS_mdsStatusIcon48x48_UC.MDSStatus = MDSStatusIcon48x48_UC.MDSStatus_t.MDS_Unknown;
            MDSExplanation_label.Text = m_explanationText = m_MDSDevice.GetMDSText(true);

            // White pixels in the large bitmaps are drawn transparent, so the form's background
            // shows through.
            m_imAttrib.SetColorKey(c_transparentColor, c_transparentColor);
            MDS_mdsStatusIcon48x48_UC.SetBackColor = this.BackColor;

            Point formUpperLeft = m_EZPstatus.GetPrimaryScreenLocation();
            Size screenSize = m_EZPstatus.GetPrimaryScreenSize();
            // Centres on the primary screen: a screen at (0,0) sized 1024x768 and a form 360x260
            // give a location of (332, 254).
            this.Location = new Point(formUpperLeft.X + (screenSize.Width - this.Width) / 2,
                                      formUpperLeft.Y + (screenSize.Height - this.Height) / 2);

            this.UpdateAllData();
            MDSInfoUpdate_timer.Enabled = true;
        }

        protected override void Dispose(bool disposing)
        {
            if (m_imAttrib != null)
                m_imAttrib.Dispose();
            if (disposing && components != null)
            {
                components.Dispose();
            }

            if (m_images != null)
            {
                foreach (Image image in m_images)
                {
                    if (image != null)
                        image.Dispose();
                }
            }

            base.Dispose(disposing);
        }

        public bool OwnedBySystemStateForm
        {
            get { return m_ownedBySystemStateForm; }
            set { m_ownedBySystemStateForm = value; }
        }

        public void CloseOutForm()
        {
            // The timer is stopped first so no tick runs against a closed, disposed form.
            MDSInfoUpdate_timer.Enabled = false;
            this.Close();
            base.Dispose();
            // Clears the holder's reference so EZPstatus does not keep pointing at this disposed
            // form.
            m_EZPstatus.m_MDSInfo_Form = null;
        }

        public string GetMDSExceptionMessage()
        {
            return m_exceptionMessage;
        }
        public void UpdateAllData()
        {
            this.SuspendLayout();
            // Preset so that any state not listed in the switch shows the unknown bitmap.
            m_imageIndex = c_MDSStatusUnknown;
            MiniStatus_UC.MiniStatus_t miniStatus = MiniStatus_UC.MiniStatus_t.Automatic;
            Int32 sysState = m_printerStatus.GetSystemState();
            MDSDevice.MDSState_t MDSState = m_MDSDevice.GetMDSState();
            switch (MDSState)
            {
                case MDSDevice.MDSState_t.MDSDeviceUnknown:
                    m_imageIndex = c_MDSStatusUnknown;
                    break;
                case MDSDevice.MDSState_t.MDSDeviceOK:
                    m_imageIndex = c_AllIsWell;
                    break;
                case MDSDevice.MDSState_t.MDSDeviceInUse:
                    m_imageIndex = c_MDSBusy;
                    break;
                case MDSDevice.MDSState_t.MDSDeviceCalibrating:
                    m_imageIndex = c_MDSCalibrating;
                    break;
                case MDSDevice.MDSState_t.MDSDeviceNotCalibrated:
                    m_imageIndex = c_MDSCalFailed;
                    break;
                case MDSDevice.MDSState_t.MDSDeviceCalibrationFailed:
                    m_imageIndex = c_MDSCalFailed;
                    break;
                case MDSDevice.MDSState_t.MDSDeviceFaulted:
                    m_imageIndex = c_MDSFaulted;
                    break;
            }
            // The icon and text are refreshed only when the device state changes. The mini status
            // passed is always Automatic.
            if (m_MDSStateLast != MDSState)
            {
                m_MDSStateLast = MDSState;
                MDS_mdsStatusIcon48x48_UC.SetMDSStatus(MDSState);
                MDS_mdsStatusIcon48x48_UC.MiniStatus = miniStatus;
                // Two states can share a bitmap: NotCalibrated and CalibrationFailed both map to
                // 5, so moving between them updates the icon and text but does not repaint.
                if (m_imageIndexLast != m_imageIndex)
                {
                    m_imageIndexLast = m_imageIndex;
                    this.Invalidate();
                }

                // The explanation text is re-read only on a state change. The label is written
                // only if the text differs.
                String newExplanationText = m_MDSDevice.GetMDSText(true);
                if (m_explanationText != newExplanationText)
                {
                    MDSExplanation_label.Text = m_explanationText = newExplanationText;
                }
            }
            this.ResumeLayout();
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            if (m_imageIndex >= 0)
            {
                try
                {
                    m_iconImage = m_images[m_imageIndex];
                    if (m_iconImage != null)
                    {
                        // The hidden panel supplies only a 158x96 rectangle, and the bitmap is
                        // scaled from its own pixel size into it.
                        Rectangle imageRectangle = new Rectangle(imageFootprint_panel.Left, imageFootprint_panel.Top, imageFootprint_panel.Width, imageFootprint_panel.Height);
                        e.Graphics.DrawImage(m_iconImage, imageRectangle, 0, 0, m_iconImage.Width, m_iconImage.Height, GraphicsUnit.Pixel, m_imAttrib);
                    }
                }
                catch (Exception e1)
                {
                    // A drawing failure is kept for GetMDSExceptionMessage instead of being thrown
                    // from the paint path.
                    m_exceptionMessage = e1.ToString();
                }
            }
        }

        private void MDSInfoUpdate_timer_Tick(object sender, System.EventArgs e)
        {
            if (this.IsDisposed)
            {
                MDSInfoUpdate_timer.Enabled = false;
                return;
            }
            if (m_timerTickActive == false)
            {
                m_timerTickActive = true;
                // Passes the last-seen count by reference. UpdateAllData runs only when this
                // returns true.
                if (m_MDSDevice.GetDirtyData(ref m_MDSDirtyDataCount))
                {
                    this.UpdateAllData();
                }
                m_timerTickActive = false;
            }
            else
            {
                m_updateTimerMultipleHitCount++;
            }
        }

        private void Done_iconClickable_UC_Click(object sender, System.EventArgs e)
        {
            this.CloseOutForm();
        }

        private void MDSCalibration_iconClickable_UC_Click(object sender, System.EventArgs e)
        {
            SuspendLayout();
            // Reuses the calibration form shared on EZPstatus unless none exists or it was
            // disposed. A new one is shown not top-most.
            if (m_EZPstatus.m_MDScalibration_Form == null || m_EZPstatus.m_MDScalibration_Form.IsDisposed)
            {
                m_EZPstatus.m_MDScalibration_Form = new MDSCalibration_Form(m_EZPstatus);
                m_EZPstatus.m_MDScalibration_Form.TopMost = false;
                m_EZPstatus.m_MDScalibration_Form.Show();
            }
            m_EZPstatus.m_MDScalibration_Form.OwnedBySystemStateForm = false;
            // Runs for both a new and a reused form. Making this form the owner keeps the
            // calibration form above it and ties its minimising and closing to this form.
            m_EZPstatus.m_MDScalibration_Form.Owner = this;
            m_EZPstatus.m_MDScalibration_Form.Focus();
            ResumeLayout();
        }


        #region Windows Form Designer generated code
        /// <summary>
        /// This method is required for Windows Forms designer support.
        /// Do not change the method contents inside the source code editor. The Forms designer might
        /// not be able to load this method if it was changed manually.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MDSInfo_Form));
            this.imageFootprint_panel = new System.Windows.Forms.Panel();
            this.MDSExplanation_label = new System.Windows.Forms.Label();
            this.Done_iconClickable_UC = new IconClickable_UC();
            this.MDS_mdsStatusIcon48x48_UC = new MDSStatusIcon48x48_UC();
            this.MDSInfoUpdate_timer = new System.Windows.Forms.Timer();
            this.MDSCalibration_iconClickable_UC = new IconClickable_UC();
            this.separator_panel = new System.Windows.Forms.Panel();
            this.SuspendLayout();
            // 
            // imageFootprint_panel
            // 
            this.imageFootprint_panel.BackColor = System.Drawing.Color.Ivory;
            this.imageFootprint_panel.Location = new System.Drawing.Point(96, 21);
            this.imageFootprint_panel.Name = "imageFootprint_panel";
            this.imageFootprint_panel.Size = new System.Drawing.Size(158, 96);
            this.imageFootprint_panel.Visible = false;
            // 
            // MDSExplanation_label
            // 
            this.MDSExplanation_label.Anchor = ((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) 
                | System.Windows.Forms.AnchorStyles.Right);
            this.MDSExplanation_label.BackColor = System.Drawing.Color.Ivory;
            this.MDSExplanation_label.Location = new System.Drawing.Point(22, 127);
            this.MDSExplanation_label.Name = "MDSExplanation_label";
            this.MDSExplanation_label.Size = new System.Drawing.Size(323, 32);
            this.MDSExplanation_label.Text = "explanation text";
            this.MDSExplanation_label.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // Done_iconClickable_UC
            // 
            this.Done_iconClickable_UC.BackColor = System.Drawing.Color.Ivory;
            this.Done_iconClickable_UC.DisabledImage = null;
            this.Done_iconClickable_UC.EnabledImage = CallaLio.Properties.Resources.Done_iconClickable_UC_EnabledImage;
            this.Done_iconClickable_UC.IconName = "Done";
            this.Done_iconClickable_UC.IconNameVisible = true;
            this.Done_iconClickable_UC.Location = new System.Drawing.Point(5, 10);
            this.Done_iconClickable_UC.Name = "Done_iconClickable_UC";
            this.Done_iconClickable_UC.Size = new System.Drawing.Size(64, 64);
            this.Done_iconClickable_UC.TabIndex = 10;
            this.Done_iconClickable_UC.TransparentColor = System.Drawing.Color.White;
            this.Done_iconClickable_UC.Click += new System.EventHandler(this.Done_iconClickable_UC_Click);
            // 
            // MDS_mdsStatusIcon48x48_UC
            // 
            this.MDS_mdsStatusIcon48x48_UC.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.MDS_mdsStatusIcon48x48_UC.BackColor = System.Drawing.Color.Ivory;
            this.MDS_mdsStatusIcon48x48_UC.BlinkActive = false;
            this.MDS_mdsStatusIcon48x48_UC.DisabledImage = null;
            this.MDS_mdsStatusIcon48x48_UC.EnabledImage = null;
            this.MDS_mdsStatusIcon48x48_UC.IconBlinkEnable = false;
            this.MDS_mdsStatusIcon48x48_UC.IconName = "";
            this.MDS_mdsStatusIcon48x48_UC.IconNameVisible = false;
            this.MDS_mdsStatusIcon48x48_UC.Location = new System.Drawing.Point(290, 10);
            this.MDS_mdsStatusIcon48x48_UC.MDSStatus = MDSStatusIcon48x48_UC.MDSStatus_t.MDS_OK;
            this.MDS_mdsStatusIcon48x48_UC.MiniStatus = MiniStatus_UC.MiniStatus_t.StatusNone;
            this.MDS_mdsStatusIcon48x48_UC.MotionActive = false;
            this.MDS_mdsStatusIcon48x48_UC.Name = "MDS_mdsStatusIcon48x48_UC";
            this.MDS_mdsStatusIcon48x48_UC.SetBackColor = System.Drawing.Color.Ivory;
            this.MDS_mdsStatusIcon48x48_UC.Size = new System.Drawing.Size(48, 48);
            this.MDS_mdsStatusIcon48x48_UC.TabIndex = 0;
            this.MDS_mdsStatusIcon48x48_UC.TransparentColor = System.Drawing.Color.White;
            this.MDS_mdsStatusIcon48x48_UC.WarningActive = false;
            // 
            // MDSInfoUpdate_timer
            // 
            this.MDSInfoUpdate_timer.Interval = 250;
            this.MDSInfoUpdate_timer.Tick += new System.EventHandler(this.MDSInfoUpdate_timer_Tick);
            // 
            // MDSCalibration_iconClickable_UC
            // 
            this.MDSCalibration_iconClickable_UC.BackColor = System.Drawing.Color.Ivory;
            this.MDSCalibration_iconClickable_UC.DisabledImage = null;
            this.MDSCalibration_iconClickable_UC.EnabledImage = CallaLio.Properties.Resources.MDS_Cal_48X48;
            this.MDSCalibration_iconClickable_UC.IconName = "MDS cal";
            this.MDSCalibration_iconClickable_UC.IconNameVisible = false;
            this.MDSCalibration_iconClickable_UC.Location = new System.Drawing.Point(189, 168);
            this.MDSCalibration_iconClickable_UC.Name = "MDSCalibration_iconClickable_UC";
            this.MDSCalibration_iconClickable_UC.Size = new System.Drawing.Size(64, 64);
            this.MDSCalibration_iconClickable_UC.TabIndex = 43;
            this.MDSCalibration_iconClickable_UC.TransparentColor = System.Drawing.Color.White;
            this.MDSCalibration_iconClickable_UC.Click += new System.EventHandler(this.MDSCalibration_iconClickable_UC_Click);
            // 
            // separator_panel
            // 
            this.separator_panel.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.separator_panel.BackColor = System.Drawing.SystemColors.ControlDarkDark;
            this.separator_panel.Location = new System.Drawing.Point(18, 160);
            this.separator_panel.Name = "separator_panel";
            this.separator_panel.Size = new System.Drawing.Size(314, 2);
            // 
            // MDSInfo_Form
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.Color.Ivory;
            this.ClientSize = new System.Drawing.Size(348, 235);
            this.ControlBox = false;
            this.Controls.Add(this.separator_panel);
            this.Controls.Add(this.MDSCalibration_iconClickable_UC);
            this.Controls.Add(this.MDS_mdsStatusIcon48x48_UC);
            this.Controls.Add(this.imageFootprint_panel);
            this.Controls.Add(this.MDSExplanation_label);
            this.Controls.Add(this.Done_iconClickable_UC);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.Name = "MDSInfo_Form";
            this.Text = "MDS Information";
            this.Load += new System.EventHandler(this.MDSInfo_Form_Load);
            this.ResumeLayout(false);

        }
        #endregion
    }
}
