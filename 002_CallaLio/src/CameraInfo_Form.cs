/*
 * Shows a camera device's state in a small dialog as a large picture, a status icon and
 * explanation text. A timer polls the device through GetDirtyData. When that reports new data,
 * UpdateAllData maps the device state to an image index, updates the icon and label, and
 * invalidates the form so OnPaint draws the chosen picture over a hidden placeholder panel. The
 * device and job model are fetched in Load before the timer starts, and CloseOutForm stops the
 * timer before closing and disposing. A maintenance icon opens a single maintenance form kept on
 * the shared status object, or reuses the one already there.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
using System.Drawing.Printing;
using Microsoft.Win32;

namespace CallaLio
{
    public partial class CameraInfo_Form : Form
    {

        private const int ImageCount = 5;

        /// <summary>
        /// Used as the colour key, so pixels of exactly this colour are left undrawn when a picture
        /// is painted.
        /// </summary>
        System.Drawing.Color c_transparentColor = System.Drawing.Color.White;
        /// <summary>
        /// Values from zero upward index m_images directly, so cameraImageCount (8) sizes the
        /// array; cameraNoImage (-1) means no picture is chosen.
        /// </summary>
        private enum CameraImages : int
        {
            cameraNoImage = -1,
            cameraStatusUnknown,
            cameraAllIsWell,
            cameraBusy,
            cameraInCalibration,
            cameraNeedsCleaning,
            cameraFailure,
            cameraOffsetCalFailure,
            cameraOffsetCalWarning,
            cameraImageCount
        }

        private EZPstatus m_EZPstatus = null;
        private CameraDevice m_cameraDevice = null;
        private JobModel m_jobModel = null;
        private Point m_screenLocation;
        /// <summary>
        /// Passed by reference to GetDirtyData on every tick, so its value carries over from one
        /// tick to the next.
        /// </summary>
        private uint m_cameraDirtyDataCount;
        /// <summary>
        /// Guards the tick handler against running again while an earlier tick is still being
        /// handled.
        /// </summary>
        private bool m_timerTickActive = false;
        /// <summary>
        /// Counts ticks skipped because an earlier tick was still active.
        /// </summary>
        private uint m_updateTimerMultipleHitCount = 0;
        /// <summary>
        /// Stays -1 until the first update, and OnPaint draws nothing while it is negative.
        /// </summary>
        private int m_imageIndex = (int)CameraImages.cameraNoImage;
        /// <summary>
        /// Last index that caused a repaint; compared with m_imageIndex so Invalidate runs only on
        /// a change.
        /// </summary>
        private int m_imageIndexLast = (int)CameraImages.cameraNoImage;
        private string m_explanationText;
        /// <summary>
        /// Given its colour key in Load and released in Dispose.
        /// </summary>
        private System.Drawing.Imaging.ImageAttributes m_imAttrib =
            new System.Drawing.Imaging.ImageAttributes();
        /// <summary>
        /// Text of the last exception caught in OnPaint, returned by GetCameraExceptionMessage.
        /// </summary>
        private string m_exceptionMessage;
        private Image[] m_images;
        private bool m_ownedBySystemStateForm = false;

        public CameraInfo_Form(EZPstatus       EZPstatus)
        {
            m_EZPstatus = EZPstatus;

            InitializeComponent();
            
            // Every slot from cameraStatusUnknown to cameraOffsetCalWarning is filled below.
            m_images = new Image[(int)CameraImages.cameraImageCount];

            
            m_images[(int)CameraImages.cameraStatusUnknown] = Properties.Resources.Camera_Unknown_158X96;
            m_images[(int)CameraImages.cameraAllIsWell] = Properties.Resources.Camera_OK_158X96;
            m_images[(int)CameraImages.cameraBusy] = Properties.Resources.Camera_Busy_158X96;
            m_images[(int)CameraImages.cameraInCalibration] = Properties.Resources.Camera_Calibrate_158X96;
            m_images[(int)CameraImages.cameraNeedsCleaning] = Properties.Resources.Camera_CleanLens_158X96;
            m_images[(int)CameraImages.cameraFailure] = Properties.Resources.Camera_FaultedCallService_158X96;
            m_images[(int)CameraImages.cameraOffsetCalFailure] = Properties.Resources.Camera_CalibrateFailed_158X96;
            m_images[(int)CameraImages.cameraOffsetCalWarning] = Properties.Resources.Camera_CalibrateWarning_158X96;

            //  Provide for form placement with operator intent
            Point screenLocation = m_EZPstatus.GetPrimaryScreenLocation();
            System.Drawing.Size screenSize = m_EZPstatus.GetPrimaryScreenSize();
            m_screenLocation = new Point(screenLocation.X +
                (screenSize.Width - this.Width) / 2,
                screenLocation.Y + (screenSize.Height - this.Height) / 2);
            this.Location = m_screenLocation;

           CameraMaintenance_iconClickable_UC.Visible = false;
        }

        protected override void Dispose(bool disposing)
        {
            // The attributes and images are released whatever the value of disposing; the designer
            // components only when disposing is true.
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
                foreach (Image im in m_images)
                {
                    if (im != null)
                    {
                        im.Dispose();
                    }
                }
            }

            base.Dispose(disposing);

        } // End Method Dispose

       
        private void CameraInfo_Form_Load(object sender, EventArgs e)
        {
            // Low and high keys are the same, so only that exact colour becomes transparent.
            m_imAttrib.SetColorKey(c_transparentColor, c_transparentColor);
            m_cameraDevice = m_EZPstatus.GetCameraDevice();
            m_jobModel = m_EZPstatus.GetJobModel();
            // Shows an unknown status and an empty label until the first dirty-data update fills
            // them in.
            Camera_cameraStatusIcon48x48_UC.CameraStatus = CameraStatusIcon48x48_UC.CameraStatus_t.CameraUnknown;
            Camera_cameraStatusIcon48x48_UC.SetBackColor = BackColor;
            cameraExplanation_label.Text = "";

            //----  Center Form   ----
            Point screenLocation = m_EZPstatus.GetPrimaryScreenLocation();
            System.Drawing.Size screenSize = m_EZPstatus.GetPrimaryScreenSize();
            this.Location = new Point(screenLocation.X + 
                (screenSize.Width - this.Width) / 2,
                screenLocation.Y + (screenSize.Height - this.Height) / 2);

            //----    Start Timer ----
            CameraInfoUpdate_timer.Enabled = true;
        } //  End Form Load


        public bool OwnedBySystemStateForm
        {
            get { return m_ownedBySystemStateForm; }
            set { m_ownedBySystemStateForm = value; }
        }

        public void CloseOutForm()
        {
            // The timer is stopped first so that no tick runs against a closing or disposed form.
            CameraInfoUpdate_timer.Enabled = false;
            Close();
            Dispose();
        } // End Method CloseOutForm

        public string GetCameraExceptionMessage()
        {
            return m_exceptionMessage;
        }

        /*  ****    UpdateAllData()    ****
         */
        public void UpdateAllData()
        {
            // Layout is suspended while the icon and label change and resumed at the end.
            this.SuspendLayout();

            // ---- Camera Device States -----
            CameraDevice.CameraDeviceState_t cameraDeviceState =
                m_cameraDevice.GetCameraState();
            // The mini status is always set to Automatic here.
            MiniStatus_UC.MiniStatus_t m_MiniStatus = MiniStatus_UC.MiniStatus_t.Automatic;
            // Several states share one picture. OK and Scanning show all-is-well, dusty and dirty
            // lenses show cleaning, and the three image or focus faults show failure. An
            // offset-calibration fault shows the warning picture, and any other state shows
            // unknown.
            if (cameraDeviceState == CameraDevice.CameraDeviceState_t.CameraDeviceUnknown)
            {
                m_imageIndex = (int)CameraImages.cameraStatusUnknown;
            }
            else if (cameraDeviceState == CameraDevice.CameraDeviceState_t.CameraDeviceOK ||
                cameraDeviceState == CameraDevice.CameraDeviceState_t.CameraDeviceScanning)
            {
                m_imageIndex = (int)CameraImages.cameraAllIsWell;
            }
            else if (cameraDeviceState == CameraDevice.CameraDeviceState_t.CameraDeviceCalibrating)
            {
                m_imageIndex = (int)CameraImages.cameraInCalibration;
            }
            else if (cameraDeviceState == CameraDevice.CameraDeviceState_t.CameraDeviceLensDusty ||
                cameraDeviceState == CameraDevice.CameraDeviceState_t.CameraDeviceLensDirty)
            {
                m_imageIndex = (int)CameraImages.cameraNeedsCleaning;
            }
            else if (cameraDeviceState == CameraDevice.CameraDeviceState_t.CameraDeviceFault)
            {
                m_imageIndex = (int)CameraImages.cameraFailure;
            }
            else if (cameraDeviceState == CameraDevice.CameraDeviceState_t.CameraDeviceImageFault ||
                cameraDeviceState == CameraDevice.CameraDeviceState_t.CameraDeviceFocusFault ||
                cameraDeviceState == CameraDevice.CameraDeviceState_t.CameraDeviceImageFocusFault)
            {
                m_imageIndex = (int)CameraImages.cameraFailure;
            }
            else if (cameraDeviceState == CameraDevice.CameraDeviceState_t.CameraDeviceOffsetCalFault)
            {
                m_imageIndex = (int)CameraImages.cameraOffsetCalWarning;
            }
            else
            {
                m_imageIndex = (int)CameraImages.cameraStatusUnknown;
            }

            Camera_cameraStatusIcon48x48_UC.SetCameraStatus(cameraDeviceState);
            Camera_cameraStatusIcon48x48_UC.MiniStatus = m_MiniStatus;
            // E.g. a change from unknown (0) to all-is-well (1) repaints once; later updates with
            // index 1 do not.
            if (m_imageIndexLast != m_imageIndex)
            {
                m_imageIndexLast = m_imageIndex;
                Invalidate();
            }

            string explanationText = m_cameraDevice.GetCameraText(true);
            // The label is written only when the text differs, so the first non-null text is
            // always shown.
            if (m_explanationText != explanationText)
            {
                cameraExplanation_label.Text = m_explanationText = explanationText;
            }

            this.ResumeLayout();

           
        } // End UpdateAllData()

        //---- Event Method: OnPaint ----
        protected override void OnPaint(PaintEventArgs e)
        {
            // A negative index means no state has been mapped yet, so nothing is drawn.
            if (m_imageIndex >= 0)
            {
                try
                {
                    if (m_images[m_imageIndex] != null)
                    {
                        // Centres the picture across the panel and aligns it with the panel's top.
                        // E.g. with the panel at Left 96 and Width 158, a picture 158 wide starts
                        // at X 96 + (158 - 158) / 2 = 96.
                        Rectangle destRect = new Rectangle(
                            bigPictureFootprint_panel.Left + (bigPictureFootprint_panel.Width -
                            m_images[m_imageIndex].Width) / 2,
                            bigPictureFootprint_panel.Top,
                            m_images[m_imageIndex].Width,
                            m_images[m_imageIndex].Height);
                        // Draws the whole picture at its own size, with the colour key applied
                        // through m_imAttrib.
                        e.Graphics.DrawImage(m_images[m_imageIndex],
                            destRect, 0, 0,
                            m_images[m_imageIndex].Width,
                            m_images[m_imageIndex].Height,
                            GraphicsUnit.Pixel,
                            m_imAttrib);
                    }
                }
                catch (Exception ex)
                {
                    // A paint failure is recorded instead of being thrown out of the paint
                    // handler.
                    m_exceptionMessage = ex.ToString();
                }
            }
        } // End Method OnPaint        

        private void CameraInfoUpdate_timer_Tick(object sender, EventArgs e)
        {
            // The timer can still fire after disposal, so it turns itself off here.
            if (this.IsDisposed)
            {
                CameraInfoUpdate_timer.Enabled = false;
            }
            else if (!m_timerTickActive)
            {
                m_timerTickActive = true;

                // UpdateAllData runs only when the device reports new data since the count held in
                // m_cameraDirtyDataCount.
                if (m_cameraDevice.GetDirtyData(ref m_cameraDirtyDataCount))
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

        private void Done_iconClickable_UC_Click(object sender, EventArgs e)
        {
            CloseOutForm();
        }

        private void CameramMaintenance_iconClickable_UC_Click(object sender, EventArgs e)
        {
            this.SuspendLayout();
            // Creates the maintenance form only when none exists or the old one is disposed;
            // otherwise the existing form is reused.
            if (m_EZPstatus.m_cameraMaint_Form == null ||
                    m_EZPstatus.m_cameraMaint_Form.IsDisposed)
            {
                m_EZPstatus.m_cameraMaint_Form = new CameraMaint_Form(m_EZPstatus);
                m_EZPstatus.m_cameraMaint_Form.TopMost = false;
                m_EZPstatus.m_cameraMaint_Form.Show();

                // Positioned after Show, centred over this form and 15 pixels lower.
                m_EZPstatus.m_cameraMaint_Form.Location =
                    new Point(Location.X + (Width - m_EZPstatus.m_cameraMaint_Form.Size.Width) / 2,
                           Location.Y + (Height - m_EZPstatus.m_cameraMaint_Form.Size.Height) / 2 + 15);
            }
            // Set on every click, so that whether the form is new or reused, this form becomes its
            // owner and it gets focus.
            m_EZPstatus.m_cameraMaint_Form.OwnedBySystemStateForm = false;
            m_EZPstatus.m_cameraMaint_Form.Owner = this;
            m_EZPstatus.m_cameraMaint_Form.Focus();
            this.ResumeLayout();
        }

    }
}
