/*
 * Shows the paper device's state in a small dialog with a status picture, an explanation line, a
 * status icon, and buttons for paper test, paper advance and cover open. Load centres the form,
 * calls UpdateAllData and starts a 500 ms timer whose ticks call UpdateAllData again. That method
 * maps the paper state to a picture index and invalidates the form when the index changes, and
 * OnPaint draws that picture. Each action button disables all three actions, sends a command
 * through the shared status object and sets a tick countdown; refreshes are skipped until the
 * countdown runs out, so the buttons stay disabled until then.
 */
using System;
using System.Drawing;
using System.Drawing.Imaging;
using System.Windows.Forms;

namespace CallaLio
{
    public partial class PaperInfo_Form : Form
    {
        /// <summary>
        /// These index into m_images; c_NoImage means no picture is chosen yet, and OnPaint draws
        /// nothing while the index is negative.
        /// </summary>
        private const int c_NoImage = -1;
        private const int c_PaperStatusUnknown = 0;
        private const int c_AllIsWell = 1;
        private const int c_UserAddPaper = 2;
        private const int c_PaperJam = 3;
        private const int c_PaperFaulted = 4;
        /// <summary>
        /// This is the size of m_images and has to stay one more than the highest index constant.
        /// </summary>
        private const int ImageCount = 5;

        private EZPstatus m_EZPstatus;
        private PaperDevice m_paperDevice;
        /// <summary>
        /// The action buttons set this tick countdown, and while it is above zero the timer skips
        /// UpdateAllData. It bottoms out at -1 because the tick only decrements values of zero or
        /// more.
        /// </summary>
        private int m_reenableTimer;
        /// <summary>
        /// Guards the tick handler against running while a previous tick is still inside it; such
        /// overlapping ticks are only counted in m_updateTimerMultipleHitCount.
        /// </summary>
        private bool m_timerTickActive;
        private uint m_updateTimerMultipleHitCount;
        private Image m_iconImage;
        private Bitmap m_imageBitmap;
        private SolidBrush m_brush;
        private string m_exceptionMessage;
        private Image[] m_images;
        private bool m_ownedBySystemStateForm;

        private Color c_transparentColor = Color.White;
        private ImageAttributes m_imAttrib = new ImageAttributes();
        private int m_imageIndex = c_NoImage;
        /// <summary>
        /// This is the last picture index that caused a repaint; starting at -1 makes the first
        /// UpdateAllData always invalidate the form.
        /// </summary>
        private int m_imageIndexLast = c_NoImage;
        /// <summary>
        /// Caches the text last written to the label, so the label is set only when the text
        /// changes.
        /// </summary>
        private string m_explanationText = "";

        public PaperInfo_Form(EZPstatus EZPstatus)
        {
            InitializeComponent();

            // Each slot is filled at the index named by its constant, so UpdateAllData stores just
            // an index and OnPaint looks the picture up.
            m_images = new Image[ImageCount];
            m_images[c_PaperStatusUnknown] = CallaLio.Properties.Resources.Paper_Unknown_158X96;
            m_images[c_AllIsWell] = CallaLio.Properties.Resources.Paper_OK_158X96;
            m_images[c_UserAddPaper] = CallaLio.Properties.Resources.User_Add_Paper_158X96;
            m_images[c_PaperJam] = CallaLio.Properties.Resources.Paper_Path_158X96;
            m_images[c_PaperFaulted] = CallaLio.Properties.Resources.Paper_Fault_158X96;

            m_EZPstatus = EZPstatus;
            m_paperDevice = m_EZPstatus.GetPaperDevice();
        }

        private void PaperInfo_Form_Load(object sender, EventArgs e)
        {
            this.SuspendLayout();
            Paper_PaperStatusIcon48x48_UC.SetBackColor = this.BackColor;
            Paper_PaperStatusIcon48x48_UC.MiniStatus = MiniStatus_UC.MiniStatus_t.Automatic;
            PaperExplanation_label.Visible = true;

            // center the form on the primary screen
            Point screenLocation = m_EZPstatus.GetPrimaryScreenLocation();
            Size screenSize = m_EZPstatus.GetPrimaryScreenSize();
            // For example, a screen at X 0 that is 800 wide and a form 360 wide give X = 0 + (800
            // - 360) / 2 = 220; Y comes from the heights the same way.
            this.Location = new Point(screenLocation.X + (screenSize.Width - this.Width) / 2,
                                      screenLocation.Y + (screenSize.Height - this.Height) / 2);

            // m_reenableTimer is still zero here, so this first refresh also sets the three
            // buttons' enabled states from the status object.
            UpdateAllData();
            this.ResumeLayout();
            PaperInfoUpdate_timer.Enabled = true;
        }

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            // Disposes the drawing objects this form created and each non-null picture in
            // m_images, then the base form.
            if (m_imAttrib != null)
            {
                m_imAttrib.Dispose();
            }
            if (m_imageBitmap != null)
            {
                m_imageBitmap.Dispose();
            }
            if (m_brush != null)
            {
                m_brush.Dispose();
            }
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            if (m_images != null)
            {
                foreach (Image image in m_images)
                {
                    if (image != null)
                    {
                        image.Dispose();
                    }
                }
            }
            base.Dispose(disposing);
        }

        public bool OwnedBySystemStateForm
        {
            get { return m_ownedBySystemStateForm; }
            set { m_ownedBySystemStateForm = value; }
        }

        /// <summary>
        /// The timer is stopped before closing so no tick refreshes the form while it is torn down;
        /// clearing m_EZPstatus.m_paperInfo_Form afterwards drops the status object's reference to
        /// this instance.
        /// </summary>
        public void CloseOutForm()
        {
            PaperInfoUpdate_timer.Enabled = false;
            this.Close();
            this.Dispose();
            m_EZPstatus.m_paperInfo_Form = null;
        }

        /// <summary>
        /// Runs from Load and from timer ticks once the countdown is over; each call reads the
        /// paper state and text afresh and updates the screen only where something changed.
        /// </summary>
        public void UpdateAllData()
        {
            this.SuspendLayout();

            PaperDevice.PaperState_t paperState = m_paperDevice.GetPaperState();
            string explanationText;

            // Full, OK and in-use give the all-is-well picture; low and empty give the add-paper
            // picture; jammed and fault each have their own picture; in-test, unknown, sensor
            // fault and any other value give the unknown picture.
            switch (paperState)
            {
                case PaperDevice.PaperState_t.PaperDeviceFull:
                    m_imageIndex = c_AllIsWell;
                    break;
                case PaperDevice.PaperState_t.PaperDeviceOK:
                    m_imageIndex = c_AllIsWell;
                    break;
                case PaperDevice.PaperState_t.PaperDeviceLow:
                    m_imageIndex = c_UserAddPaper;
                    break;
                case PaperDevice.PaperState_t.PaperDeviceEmpty:
                    m_imageIndex = c_UserAddPaper;
                    break;
                case PaperDevice.PaperState_t.PaperDeviceJammed:
                    m_imageIndex = c_PaperJam;
                    break;
                case PaperDevice.PaperState_t.PaperDeviceFault:
                    m_imageIndex = c_PaperFaulted;
                    break;
                case PaperDevice.PaperState_t.PaperInUse:
                    m_imageIndex = c_AllIsWell;
                    break;
                case PaperDevice.PaperState_t.PaperInTest:
                    m_imageIndex = c_PaperStatusUnknown;
                    break;
                case PaperDevice.PaperState_t.PaperDeviceUnknown:
                case PaperDevice.PaperState_t.PaperSensorFault:
                default:
                    m_imageIndex = c_PaperStatusUnknown;
                    break;
            }

            Paper_PaperStatusIcon48x48_UC.SetPaperStatus(paperState);

            explanationText = m_paperDevice.GetPaperText(true);
            if (m_explanationText != explanationText)
            {
                PaperExplanation_label.Text = m_explanationText = explanationText;
            }

            // The form is repainted only when the picture index changes, because OnPaint redraws
            // the whole picture each time.
            if (m_imageIndexLast != m_imageIndex)
            {
                m_imageIndexLast = m_imageIndex;
                this.Invalidate();
            }

            // Skipped while a countdown is running, so buttons disabled by a click stay disabled
            // until it ends.
            if (m_reenableTimer <= 0)
            {
                OpenCover_iconClickable_UC.Enabled = m_EZPstatus.GetSystemCoverOpenAllowed();
                PaperTest_iconClickable_UC.Enabled = m_EZPstatus.GetSystemPaperTestAllowed();
                PaperAutoFeed_iconClickable_UC.Enabled = m_EZPstatus.GetSystemPaperAdvanceAllowed();
            }

            this.ResumeLayout();
        }

        /// <summary>
        /// Draws the chosen picture centred over imageFootprint_panel, which is hidden and only
        /// supplies the placement rectangle. The picture is first drawn onto an offscreen bitmap,
        /// over a fill of the form's back colour, and that bitmap is then drawn onto the form.
        /// </summary>
        protected override void OnPaint(PaintEventArgs e)
        {
            if (m_imageIndex >= 0)
            {
                try
                {
                    m_iconImage = m_images[m_imageIndex];
                    Bitmap bitmap = new Bitmap(m_iconImage.Width, m_iconImage.Height);
                    Graphics bitmapGraphics = Graphics.FromImage(bitmap);
                    Rectangle sourceRect = new Rectangle(0, 0, imageFootprint_panel.Width, imageFootprint_panel.Height);
                    // For example, with the 158 by 96 panel at (96, 21) and a picture that is also
                    // 158 by 96, both offsets are 0 and the picture lands at (96, 21).
                    Rectangle destRect = new Rectangle((imageFootprint_panel.Width - m_iconImage.Width) / 2 + imageFootprint_panel.Left,
                                                       (imageFootprint_panel.Height - m_iconImage.Height) / 2 + imageFootprint_panel.Top,
                                                       m_iconImage.Width, m_iconImage.Height);
                    // The brush is made once, on the first paint, from the back colour at that
                    // moment, and is reused until Dispose.
                    if (m_brush == null)
                    {
                        m_brush = new SolidBrush(this.BackColor);
                    }
                    bitmapGraphics.FillRectangle(m_brush, sourceRect);
                    bitmapGraphics.DrawImage(m_iconImage, sourceRect, 0, 0, m_iconImage.Width, m_iconImage.Height, GraphicsUnit.Pixel, m_imAttrib);
                    e.Graphics.DrawImage(bitmap, destRect, 0, 0, m_iconImage.Width, m_iconImage.Height, GraphicsUnit.Pixel, m_imAttrib);
                    bitmapGraphics.Dispose();
                    bitmap.Dispose();
                }
                catch (Exception ex)
                {
                    // A drawing failure is stored instead of rethrown, so the exception does not
                    // leave OnPaint.
                    m_exceptionMessage = ex.ToString();
                }
            }
        }

        private void PaperInfoUpdate_timer_Tick(object sender, EventArgs e)
        {
            // A tick can still arrive after disposal; it only turns the timer off.
            if (this.IsDisposed)
            {
                PaperInfoUpdate_timer.Enabled = false;
                return;
            }

            if (!m_timerTickActive)
            {
                m_timerTickActive = true;
                // Trace after a click sets 2: the first tick lowers it to 1 and skips the refresh;
                // the second lowers it to 0 and refreshes, which re-enables the buttons as the
                // status object allows, about one second later.
                if (m_reenableTimer >= 0)
                {
                    m_reenableTimer--;
                }
                if (m_reenableTimer <= 0)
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

        /// <summary>
        /// Each action handler disables all three actions at once, so no second command can be sent
        /// until a later refresh re-enables them.
        /// </summary>
        private void PaperTest_iconClickable_UC_Click(object sender, EventArgs e)
        {
            OpenCover_iconClickable_UC.Enabled = false;
            PaperTest_iconClickable_UC.Enabled = false;
            PaperAutoFeed_iconClickable_UC.Enabled = false;
            Paper_PaperStatusIcon48x48_UC.PaperStatus = PaperStatusIcon48x48_UC.PaperStatus_t.PaperInTest;
            m_EZPstatus.CmdPaperTest();
            m_reenableTimer = 2;
        }

        private void PaperAutoFeed_iconClickable_UC_Click(object sender, EventArgs e)
        {
            OpenCover_iconClickable_UC.Enabled = false;
            PaperTest_iconClickable_UC.Enabled = false;
            PaperAutoFeed_iconClickable_UC.Enabled = false;
            Paper_PaperStatusIcon48x48_UC.PaperStatus = PaperStatusIcon48x48_UC.PaperStatus_t.PaperInUse;
            m_EZPstatus.CmdPaperAutoFeed();
            m_reenableTimer = 2;
        }

        /// <summary>
        /// The carriage move command goes out before the cover open command, and a countdown of 3
        /// keeps the buttons disabled one tick longer than the other actions do.
        /// </summary>
        private void OpenCover_iconClickable_UC_Click(object sender, EventArgs e)
        {
            OpenCover_iconClickable_UC.Enabled = false;
            PaperTest_iconClickable_UC.Enabled = false;
            PaperAutoFeed_iconClickable_UC.Enabled = false;
            m_EZPstatus.CmdCarriageMoveFromJetStation();
            m_EZPstatus.CmdCoverOpen();
            m_reenableTimer = 3;
        }
    }
}
