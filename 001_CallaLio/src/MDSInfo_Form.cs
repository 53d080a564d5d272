/*
 * Shows the state of the MDS device in a small dialog. The constructor gets the device and printer
 * status objects from the shared EZPstatus and loads one image for each status constant. Load
 * centres the form, fills the label, runs UpdateAllData once and then starts a 250 ms timer. Each
 * tick asks the device for dirty data, and only then re-reads the state. UpdateAllData picks an
 * image index that OnPaint draws into the bounds of the hidden footprint panel. CloseOutForm stops
 * the timer before disposing and clears the form's reference held by EZPstatus.
 */
#pragma warning disable 1591

using System;
using System.Drawing;
using System.Drawing.Imaging;
using System.Windows.Forms;


namespace CallaLio
{
    public partial class MDSInfo_Form : Form
    {
        #region Member Data

        /// <summary>
        /// c_NoImage makes OnPaint draw nothing. The other constants index m_images and must stay
        /// below ImageCount, which sizes that array.
        /// </summary>
        const int c_NoImage = -1;
        const int c_MDSStatusUnknown = 0;           // idle icon - gray gear
        const int c_AllIsWell = 1;                  // idle icon - green check 
        const int c_MDSBusy = 2;                    // moving icon - green double gears
        const int c_MDSFaulted = 3;                 // errors icon - single orange exclamation point on red with black outline
        /// <summary>
        /// Slot 4 is loaded with the same busy image as slot 2, so calibrating and busy look alike.
        /// </summary>
        const int c_MDSCalibrating = 4;             // moving icon
        const int c_MDSCalFailed = 5;               // Cal failure - was moving with red exclamation point
        const int ImageCount = 6;

        EZPstatus m_EZPstatus;
        Color c_transparentColor = Color.White;
        /// <summary>
        /// Load sets the colour key so white pixels of the status image are not drawn. Dispose
        /// releases this object.
        /// </summary>
        ImageAttributes m_imAttrib = new ImageAttributes();
        PrinterStatus m_printerStatus;
        /// <summary>
        /// Starting at c_NoImage means a paint before the first UpdateAllData draws nothing.
        /// </summary>
        private int m_imageIndex = c_NoImage;
        private int m_imageIndexLast = c_NoImage;
        MDSDevice m_MDSDevice;
        /// <summary>
        /// Starts at MDSDeviceUnknown, so if the first state read is also unknown, UpdateAllData
        /// skips the icon and label block. Load has already set both for that case.
        /// </summary>
        MDSDevice.MDSState_t m_MDSStateLast = MDSDevice.MDSState_t.MDSDeviceUnknown;
        /// <summary>
        /// Passed by reference to GetDirtyData on every tick, so its value carries over from one
        /// tick to the next.
        /// </summary>
        uint m_MDSDirtyDataCount = 0;
        Image m_iconImage;
        string m_explanationText;
        string m_exceptionMessage;
        Image[] m_images;

        private bool m_ownedBySystemStateForm = false;
        /// <summary>
        /// Set while a tick is being handled. A tick that arrives during that time is skipped and
        /// counted in m_updateTimerMultipleHitCount.
        /// </summary>
        bool m_timerTickActive = false;

        uint m_updateTimerMultipleHitCount = 0;

        #endregion

        #region Initialization

        /// <summary>
        /// The device and printer status are fetched before InitializeComponent. Each image goes in
        /// the array slot whose index equals its status constant.
        /// </summary>
        public MDSInfo_Form(EZPstatus EZPstatus, bool allowMDScalibration)
        {
            m_EZPstatus = EZPstatus;
            m_MDSDevice = m_EZPstatus.GetMDSDevice();
            m_printerStatus = m_EZPstatus.GetPrinterStatus();
            InitializeComponent();

            m_images = new Image[ImageCount];           // place each image where enum is
            m_images[0] = Properties.Resources.MDS_StatusUnknown_158X96;
            m_images[1] = Properties.Resources.MDS_StatusOK_158X96;
            m_images[2] = Properties.Resources.MDS_StatusBusy_158X96;
            m_images[3] = Properties.Resources.MDS_StatusFailCallService_158X96;
            m_images[4] = Properties.Resources.MDS_StatusBusy_158X96;
            m_images[5] = Properties.Resources.WarningRed_158x96;

            // The calibration icon is shown only when the caller allows calibration.
            MDSCalibration_iconClickable_UC.Visible = allowMDScalibration;
        }

        private void MDSInfo_Form_Load(object sender, EventArgs e)
        {
            // The small status icon starts as unknown, matching m_MDSStateLast, until
            // UpdateAllData sees a different state.
            MDS_mdsStatusIcon48x48_UC.MDSStatus = MDSStatusIcon48x48_UC.MDSStatus_t.MDS_Unknown;

            MDSExplanation_label.Text = m_explanationText = m_MDSDevice.GetMDSText(true);

            m_imAttrib.SetColorKey(c_transparentColor, c_transparentColor);

            MDS_mdsStatusIcon48x48_UC.SetBackColor = this.BackColor;

            // Centres the form over the primary screen. For example, a screen at (100, 50) sized
            // 800x600 and a form of 360x270 give X = 100 + 440/2 = 320 and Y = 50 + 330/2 = 215.
            Point parentlocation = m_EZPstatus.GetPrimaryScreenLocation();
            Size parentSize = m_EZPstatus.GetPrimaryScreenSize();
            this.Location = new Point(parentlocation.X + (parentSize.Width - this.Width) / 2,
                                      parentlocation.Y + (parentSize.Height - this.Height) / 2);

            // Running one update before the timer starts gives the first paint a real image index.
            UpdateAllData();

            MDSInfoUpdate_timer.Enabled = true;
        }

        /// <summary>
        /// The image attributes and the status images are disposed whatever the value of disposing.
        /// The designer components are disposed only when disposing is true.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (m_imAttrib != null)
            {
                m_imAttrib.Dispose();
            }

            if (disposing && (components != null))
            {
                components.Dispose();
            }

            if (m_images != null)
            {
                foreach (Image img in m_images)
                {
                    if (img != null)
                    {
                        img.Dispose();
                    }
                }
            }

            base.Dispose(disposing);
        }

        #endregion

        #region API to main form

        public bool OwnedBySystemStateForm
        {
            get
            {
                return m_ownedBySystemStateForm;
            }
            set
            {
                m_ownedBySystemStateForm = value;
            }
        }

        /// <summary>
        /// The timer is stopped before Close and Dispose so no tick runs against the closing form.
        /// The EZPstatus reference is then set to null so it does not point at a disposed form.
        /// </summary>
        public void CloseOutForm()
        {
            MDSInfoUpdate_timer.Enabled = false;
            Close();
            Dispose();

            m_EZPstatus.m_MDSInfo_Form = null;
        }

        /// <summary>
        /// Returns the text of the last exception caught in OnPaint, or null if none has been
        /// caught.
        /// </summary>
        public string GetMDSExceptionMessage()
        {
            return m_exceptionMessage;
        }

        /// <summary>
        /// The image index is recomputed on every call, but the status icon and the label are
        /// touched only when the device state differs from the last state seen.
        /// </summary>
        public void UpdateAllData()
        {
            this.SuspendLayout();

            m_imageIndex = c_MDSStatusUnknown;

            MiniStatus_UC.MiniStatus_t miniStatus = MiniStatus_UC.MiniStatus_t.Automatic;
            PrinterStatus.PrinterState_t printerState = m_printerStatus.GetSystemState();

            MDSDevice.MDSState_t mdsStatus = m_MDSDevice.GetMDSState();
            switch (mdsStatus)
            {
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
                    // A device that is not calibrated and one whose calibration failed both use
                    // image 5.
                    m_imageIndex = c_MDSCalFailed;
                    break;

                case MDSDevice.MDSState_t.MDSDeviceCalibrationFailed:
                    m_imageIndex = c_MDSCalFailed;
                    break;

                case MDSDevice.MDSState_t.MDSDeviceFaulted:
                    m_imageIndex = c_MDSFaulted;
                    break;

                case MDSDevice.MDSState_t.MDSDeviceUnknown:
                default:
                    m_imageIndex = c_MDSStatusUnknown;
                    break;
            }

            // A repaint happens only when the image index changes as well. For example, going from
            // NotCalibrated to CalibrationFailed updates the icon and the label but keeps index 5,
            // so nothing is invalidated.
            if (m_MDSStateLast != mdsStatus)
            {
                m_MDSStateLast = mdsStatus;
                MDS_mdsStatusIcon48x48_UC.SetMDSStatus(mdsStatus);
                MDS_mdsStatusIcon48x48_UC.MiniStatus = miniStatus;

                if (m_imageIndexLast != m_imageIndex)
                {
                    m_imageIndexLast = m_imageIndex;
                    Invalidate();
                }

                string newExplanationText = m_MDSDevice.GetMDSText(true);
                // The label is rewritten only when the text really changed.
                if (m_explanationText != newExplanationText)
                {
                    MDSExplanation_label.Text = m_explanationText = newExplanationText;
                }
            }

            this.ResumeLayout();
        }

        #endregion

        #region rendering

        /// <summary>
        /// The whole source image is scaled into the rectangle of the invisible footprint panel.
        /// That panel serves only to mark where the image goes.
        /// </summary>
        protected override void OnPaint(PaintEventArgs e)
        {
            if (m_imageIndex != c_NoImage)
            {
                // try-catch here because we are getting very random invalid parameter exceptions
                //    in the drawImage below with abortio logged to the CF.  
                // this is to try and track the source with the ultimate goal of stopping these.
                try
                {
                    m_iconImage = m_images[m_imageIndex];

                    if (m_iconImage != null)
                    {
                        Rectangle destRectangle = new Rectangle(imageFootprint_panel.Left,
                                                                imageFootprint_panel.Top,
                                                                imageFootprint_panel.Width,
                                                                imageFootprint_panel.Height);

                        e.Graphics.DrawImage(m_iconImage, destRectangle,
                                                    0, 0, m_iconImage.Width, m_iconImage.Height,
                                                    GraphicsUnit.Pixel, m_imAttrib);
                    }
                }
                catch (Exception exception)
                {
                    // The exception is kept as text for GetMDSExceptionMessage instead of ending
                    // the paint.
                    m_exceptionMessage = exception.ToString();
                }
            }
        }

        #endregion

        #region receive printer status updates

        void MDSInfoUpdate_timer_Tick(object sender, EventArgs e)
        {
            // A tick that still arrives after disposal turns the timer off and does nothing else.
            if (IsDisposed)
            {
                MDSInfoUpdate_timer.Enabled = false;
                return;
            }

            if (!m_timerTickActive)
            {
                m_timerTickActive = true;

                // UpdateAllData runs only when GetDirtyData returns true.
                if (m_MDSDevice.GetDirtyData(ref m_MDSDirtyDataCount))
                {
                    UpdateAllData();
                }

                m_timerTickActive = false;
            }
            else
            {
                m_updateTimerMultipleHitCount++;
            }
        }

        #endregion receive printer status updates

        #region receive user inputs

        private void Done_iconClickable_UC_Click(object sender, EventArgs e)
        {
            CloseOutForm();
        }

        /// <summary>
        /// An existing calibration form is reused unless it is null or disposed. Only a newly
        /// created one is shown here.
        /// </summary>
        private void MDSCalibration_iconClickable_UC_Click(object sender, EventArgs e)
        {
            this.SuspendLayout();

            if ( m_EZPstatus.m_MDScalibration_Form == null ||
                 m_EZPstatus.m_MDScalibration_Form.IsDisposed)
            {
                m_EZPstatus.m_MDScalibration_Form = new MDSCalibration_Form(m_EZPstatus);
                m_EZPstatus.m_MDScalibration_Form.TopMost = false;
                m_EZPstatus.m_MDScalibration_Form.Show();
            }

            // Whether the calibration form is new or reused, it is given this form as owner and
            // then focused.
            m_EZPstatus.m_MDScalibration_Form.OwnedBySystemStateForm = false;               // calibration form launched MDS...
            m_EZPstatus.m_MDScalibration_Form.Owner = this;
            m_EZPstatus.m_MDScalibration_Form.Focus();

            this.ResumeLayout();
        }

        #endregion
    }
}

#pragma warning restore 1591
