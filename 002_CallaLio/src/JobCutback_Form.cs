/*
 * Runs the job cutback dialog shown while a job is paused: the operator picks how many printed
 * layers to cut back, and the cut, abort and open-cover commands go through EZPstatus. A 250 ms
 * timer drives the form. On each tick, UpdateAllData polls printer, job and cutter state to set
 * the status icon, label, buttons and image index, then HandleUpDownKeyPress applies held arrows
 * to the layer count. The arrow mouse handlers only set flags that the timer consumes. OnPaint
 * draws the image selected by m_imageIndex where the hidden footprint panel sits, and the dialog
 * closes itself once the printer leaves the paused state.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using CallaLio.Properties;
using System.Drawing.Imaging;

namespace CallaLio
{
    public partial class JobCutback_Form : Form
    {
        #region members
        /// <summary>
        /// Initial value of m_imageIndexLast, so the first status update always differs from it and
        /// forces a repaint. OnPaint draws nothing for a negative index.
        /// </summary>
        private const int c_NoImage = -1;
        /// <summary>
        /// Indexes 0 to 4 select entries in m_images and must match the order in which the
        /// constructor loads them.
        /// </summary>
        private const int c_CutbackStatusUnknown = 0;
        private const int c_AllIsWell = 1;                  //Cutback Allowed
        private const int c_CutbackNotAllowed = 2;          //Cutback not allowed
        private const int c_CoverIsOpen = 3;                //Shows that the cover is open
        private const int c_SystemBusy = 4;                 //shows that the system is busy
        private const int c_numberOfImages = 5;
        private const int ImageCount = 5;

        private EZPstatus       m_EZPstatus;
        private JobModel        m_JobModel;
        private System.Drawing.Point m_screenLocation;
        private int             m_iconPressCounter;
        /// <summary>
        /// Set while a tick is being processed. A tick that arrives meanwhile is skipped and only
        /// counted in m_updateTimerMultipleHitCount.
        /// </summary>
        private bool            m_timerTickActive = false;
        private uint            m_updateTimerMultipleHitCount = 0;
        /// <summary>
        /// Layers printed so far, refreshed on every tick. It is the upper bound for
        /// m_numberOfLayersToCut.
        /// </summary>
        private int             m_completedLayers;
        private Image           m_iconImage = null;
        private Bitmap          m_imageBitmap = null;
        private SolidBrush      m_brush = null;
        private int             m_imageIndex = 0;
        private int             m_imageIndexLast = c_NoImage;
        private string          m_exceptionMessage = null;
        private Color           c_transparentColor = Color.White;           // backgrounf color for images
        private ImageAttributes m_imAttrib = new ImageAttributes();
        /// <summary>
        /// These four flags are set by the arrow mouse handlers and consumed by
        /// HandleUpDownKeyPress on timer ticks.
        /// </summary>
        private bool            m_Increase_UpDownArrow_UC_MouseDown = false;
        private bool            m_Increase_UpDownArrow_UC_MouseUp = false;
        private bool            m_Decrease_UpDownArrow_UC_MouseDown = false;
        private bool            m_Decrease_UpDownArrow_UC_MouseUp = false;
        /// <summary>
        /// Starts at 1 to match the text box's initial text and is kept between 0 and
        /// m_completedLayers.
        /// </summary>
        private int              m_numberOfLayersToCut = 1;
        private Image[] m_images = null;
        private bool            m_ownedBySystemStateForm = false;
        #endregion members

        #region public

        public JobCutback_Form(EZPstatus EZPstatus)
        {
            this.m_EZPstatus = EZPstatus;
            this.m_JobModel = m_EZPstatus.GetJobModel();
            InitializeComponent();

            // The order of these assignments defines what each index constant shows.
            this.m_images       = new Image[c_numberOfImages];              // images that get drawn on the imageFootprint on the couter top

            this.m_images[0]    = Resources.Cutback_Unknown_158X96;
            this.m_images[1]    = Resources.Cutback_Generic_158X96;
            this.m_images[2]    = Resources.Cutback_NotAllowed_158X96;
            this.m_images[3]    = Resources.Cover_UserClose_158x96;
            this.m_images[4]    = Resources.Cutback_Busy_158X96;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }

            // The status images are held by this form and released with it.
            if (this.m_images != null)
            {
                foreach( Image image in m_images )
                {
                    if (image != null)
                    {
                        image.Dispose();
                    }
                }
            }

            base.Dispose(disposing);
        }

        private void JobCutback_Form_Load(object sender, EventArgs e)
        {
            Point primaryScreenLocation = this.m_EZPstatus.GetPrimaryScreenLocation();
            Size primaryScreenSize = this.m_EZPstatus.GetPrimaryScreenSize();

            // Centres the window on the primary screen using integer division. For example, a
            // screen at (0,0) of 800x480 and a 425x260 window give (187,110).
            m_screenLocation = new Point(primaryScreenLocation.X + (primaryScreenSize.Width - this.Width) / 2,
                                        primaryScreenLocation.Y + (primaryScreenSize.Height - this.Height) / 2);
            this.Location = m_screenLocation;

            // Shows the busy icon until the first timer tick replaces it with the real status.
            this.CutBack_readyStatus_48x48_UC.ReadyStatus = ReadyStatus_48x48_UC.ReadyStatus_t.BusyIcon;
            this.NumberOfLayers_textBox.TextAlign = HorizontalAlignment.Center;

            Done_iconClickable_UC.IconNameVisible =
                    OpenCover_iconClickable_UC.IconNameVisible =
                    AbortJobCutback_iconClickable_UC.IconNameVisible = m_EZPstatus.GetShowIconNames();

            AbortJobCutback_iconClickable_UC.Visible = false;

            this.m_imageIndex = c_AllIsWell;

            // Starts polling. UpdateAllData and the layer arrows only take effect from here on.
            UpdateCutback_timer.Enabled = true;
        }

        public void CloseOutForm()
        {
            // The timer is stopped first, so no further tick touches the form while it closes.
            UpdateCutback_timer.Enabled = false;
            this.Close();
            base.Dispose();
        }

        public bool OwnedBySystemStateForm
        {
            get { return m_ownedBySystemStateForm; }
            set { m_ownedBySystemStateForm = value; }
        }
        #endregion public

        #region handlers

        private void Done_iconClickable_UC_Click(object sender, EventArgs e)
        {
            CloseOutForm();
        }

        private void UpdateAllData()
        {
            // Leaving the paused state closes the dialog through the same path as Done. The return
            // keeps the rest of the update from running on a closed form.
            if (m_EZPstatus.GetPrinterStatus().GetSystemState() != PrinterStatus.PrinterState_t.JobPaused_st)
            {
                // cutback window no longer in the JobPaused state 
                // so as a safety measure close the set the Close press indicator so it will imlicity close it. 
                Done_iconClickable_UC_Click(null, null);
                return;
            }
            SuspendLayout();

            bool engineerMode = m_EZPstatus.GetPrinterStatus().GetEngineeringMode();
			bool coverClosed = m_EZPstatus.GetPrinterStatus().GetCoverClosed();
			bool jobCutbackAllowed = m_EZPstatus.GetSystemJobCutbackAllowed();
			bool readyToCut = m_EZPstatus.GetCutterVacuumDevices().GetCutterReady();
            JobModel.JobModelState_t jobState = m_JobModel.GetJobState();
            string statusInfo;
            ReadyStatus_48x48_UC.ReadyStatus_t readyStatus = ReadyStatus_48x48_UC.ReadyStatus_t.NoIcon;
            m_completedLayers = (int)m_JobModel.GetJobNumberOfLayersPrinted();
            
            // The checks run in priority order: an open cover wins when cutback is allowed; next
            // comes cutback not allowed, with the reason chosen by completed layers and cutter
            // use; then busy preparation; and only otherwise the normal prompt.
            if (jobCutbackAllowed && !coverClosed)
            {
                readyStatus = ReadyStatus_48x48_UC.ReadyStatus_t.CloseCoverIcon;
                m_imageIndex = c_CoverIsOpen;
                statusInfo = "Close cover to continue...";
            }
            else if (!jobCutbackAllowed)
            {
                m_imageIndex = c_CutbackNotAllowed;
                if (m_completedLayers == 0)
                {
                    readyStatus = ReadyStatus_48x48_UC.ReadyStatus_t.NoIcon;
                    statusInfo = "Nothing to cut.";
                }
                else if (this.m_EZPstatus.GetCutterVacuumDevices().GetCutterInUse())
                {
                    readyStatus = ReadyStatus_48x48_UC.ReadyStatus_t.BusyIcon;
                    statusInfo = "Cutter in use, please wait...";
                }
                else
                {
                    readyStatus = ReadyStatus_48x48_UC.ReadyStatus_t.NotReadyIcon;
                    statusInfo = "Cutback not allowed.";
                }
            }
            else
            {
                if (this.m_EZPstatus.GetSystemBusyDoingPrep())  // system busy doing some prep work
                {
                    readyStatus = ReadyStatus_48x48_UC.ReadyStatus_t.BusyIcon;
                    m_imageIndex = c_SystemBusy;
                    statusInfo = "Please Wait...";
                }
                else
                {
                    readyStatus = ReadyStatus_48x48_UC.ReadyStatus_t.NoIcon;
                    m_imageIndex = c_AllIsWell;
                    // With 12 completed layers the label reads "Cutback by number of layers
                    // (1...12)". With 0 or 1 layer, no range is shown.
                    statusInfo = m_completedLayers > 1
                        ? String.Format("{0} (1...{1})", "Cutback by number of layers", m_completedLayers)
                        : String.Format ("{0} ", "Cutback by number of layers");
                }
            }

            CutBack_readyStatus_48x48_UC.ReadyStatus = readyStatus;

            // The label text is only assigned when it changes, so it is not redrawn on every tick.
            if (this.JobCutbackInfo_label.Text != statusInfo)
            {
                this.JobCutbackInfo_label.Text = statusInfo;
            }

            // Open cover is offered only when the system permits it and the cover is currently
            // closed. This also re-enables the button that its click handler disabled.
            OpenCover_iconClickable_UC.Enabled      =  m_EZPstatus.GetSystemCoverOpenAllowed() ? coverClosed : false;
            // Cutting needs permission, a closed cover and at least one selected layer, so a count
            // clamped to 0 disables it.
            PerformCut_iconClickable_UC.Enabled      = jobCutbackAllowed && coverClosed && m_numberOfLayersToCut > 0;

            // Repaints only when the status image changes.
            if (m_imageIndexLast != m_imageIndex)                                                                        
            {
                m_imageIndexLast = m_imageIndex;
                this.Invalidate();                                                                              // need to repaint overlay of new image
            }
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            // A negative index such as c_NoImage draws nothing.
            if (m_imageIndex >= c_CutbackStatusUnknown)                                 // image index valid
            {
                this.SuspendLayout();
                try
                {
                    if (m_imageIndex < c_numberOfImages)                 // index is in range
                    {
                        m_iconImage = m_images[m_imageIndex];
                        if (m_iconImage != null)
                        {
                            // Drawing goes onto a copy of the image. The copy is cleared with the
                            // form background over the footprint panel's size, the image is drawn
                            // centred in that area, and the copy is painted at the panel's
                            // top-left. For a 158x96 image in the 158x96 panel, the centring
                            // offsets are (0,0).
                            m_imageBitmap = new Bitmap(m_iconImage);                        // create bitmap for custom drawinf
                            Graphics imGraphics = Graphics.FromImage(m_imageBitmap);        // setup for drawing on the cutback icon

                            Rectangle destinationRectangle = new Rectangle(((imageFootprint_panel.Width - m_iconImage.Width) / 2), ((imageFootprint_panel.Height - m_iconImage.Height) / 2), m_iconImage.Width, m_iconImage.Height);
                            Color bkgrndColor = this.BackColor;
                            this.m_brush = new SolidBrush(bkgrndColor);
                            imGraphics.FillRectangle(this.m_brush, 0, 0, imageFootprint_panel.Width, imageFootprint_panel.Height);

                            imGraphics.DrawImage(m_iconImage, destinationRectangle, 0, 0, m_iconImage.Width, m_iconImage.Height, GraphicsUnit.Pixel, m_imAttrib);

                            e.Graphics.DrawImage(m_imageBitmap, imageFootprint_panel.Left, imageFootprint_panel.Top);

                            m_imageBitmap.Dispose();
                            imGraphics.Dispose();
                        }
                    }
                    else
                    {
                        // An out-of-range index is handled by the catch below, which stores the
                        // message in m_exceptionMessage instead of failing the paint.
                        throw new Exception(String.Format("JobCutback_Form, image index {0} out of range {1}", m_imageIndex, c_numberOfImages));
                    }
                }
                catch (Exception ex)
                {
                    m_exceptionMessage = ex.ToString();
                }
                this.ResumeLayout();
            }
        }

 
        #endregion handlers

        private void UpdateCutback_timer_Tick(object sender, EventArgs e)
        {
            // Covers a tick delivered after the form has been disposed.
            if(this.IsDisposed)
            {
                UpdateCutback_timer.Enabled = false;
                return;
            }

            // The flag brackets both calls, so the status update and the arrow handling of one
            // tick never interleave with another tick.
            if (!m_timerTickActive)
            {
                m_timerTickActive = true;
                UpdateAllData();
                HandleUpDownKeyPress();
                m_timerTickActive = false;
            }
            else
            {
                ++m_updateTimerMultipleHitCount;
            }
        }

        /// <summary>
        /// Emulates auto-repeat for a held arrow, one step per timer tick. For increase: tick 1
        /// adds 1, tick 2 adds nothing, ticks 3 to 10 add 1 each, and from tick 11 each tick adds
        /// 5. Starting at 1 and holding for 12 ticks gives 2, 2, 3 … 10, 15, 20 before clamping.
        /// </summary>
        private void HandleUpDownKeyPress()
        {
            //Hardware Repeated is turned off - so do it
            //Crappy Software Approach but the fastest one to do
            if (m_Increase_UpDownArrow_UC_MouseDown == true)
            {
                ++m_iconPressCounter;
                if (m_iconPressCounter > 10)
                {
                    m_numberOfLayersToCut = m_numberOfLayersToCut + 5;
                }
                else if ((m_iconPressCounter == 1) || (m_iconPressCounter > 2))
                {
                    ++m_numberOfLayersToCut;
                }
                // Repeating stops at the upper limit or once the button has been released. Because
                // the step comes before this check, a click released before the next tick still
                // counts once.
                if (m_numberOfLayersToCut >= m_completedLayers || m_Increase_UpDownArrow_UC_MouseUp == true)
                {
                    m_Increase_UpDownArrow_UC_MouseDown = false;
                    m_Increase_UpDownArrow_UC_MouseUp = false;
                }
            }
            else if (m_Decrease_UpDownArrow_UC_MouseDown == true)
            {
                ++m_iconPressCounter;
                if (m_iconPressCounter > 10)
                {
                    m_numberOfLayersToCut = m_numberOfLayersToCut - 5;
                }
                else if ((m_iconPressCounter == 1) || (m_iconPressCounter > 2))
                {
                    --m_numberOfLayersToCut;
                }
                // Same as for increase, but stopping at zero.
                if (m_numberOfLayersToCut <= 0 || m_Decrease_UpDownArrow_UC_MouseUp == true)
                {
                    m_Decrease_UpDownArrow_UC_MouseDown = false;
                    m_Decrease_UpDownArrow_UC_MouseUp = false;
                }
            }
            else
            {
                // The repeat counter restarts only on a tick with no arrow held.
                m_iconPressCounter = 0;
            }
            // Clamped to 0..m_completedLayers on every tick. For example, a count of 18 with 15
            // completed layers becomes 15, and no completed layers forces 0.
            if (m_numberOfLayersToCut > m_completedLayers)
            {
                m_numberOfLayersToCut = m_completedLayers;
            }
            else if (m_numberOfLayersToCut < 0)
            {
                m_numberOfLayersToCut = 0;
            }
            NumberOfLayers_textBox.Text = String.Format("{0}", m_numberOfLayersToCut);
        }

        private void OpenCover_iconClickable_UC_Click(object sender, EventArgs e)
        {
            // Disabled at once so a second press sends nothing. The next tick's UpdateAllData sets
            // the button again from the cover state.
            OpenCover_iconClickable_UC.Enabled = false;
            this.m_EZPstatus.CmdCoverOpen();

        }

        private void Increase_UpDownArrow_UC_MouseDown(object sender, MouseEventArgs e)
        {
            this.m_Increase_UpDownArrow_UC_MouseDown = true;
            this.m_Increase_UpDownArrow_UC_MouseUp = false;
        }

        private void Increase_UpDownArrow_UC_MouseUp(object sender, MouseEventArgs e)
        {
            this.m_Increase_UpDownArrow_UC_MouseUp = true;
        }

        private void Decrease_UpDownArrow_UC_MouseDown(object sender, MouseEventArgs e)
        {
            this.m_Decrease_UpDownArrow_UC_MouseDown = true;
            this.m_Decrease_UpDownArrow_UC_MouseUp = false;
        }

        private void Decrease_UpDownArrow_UC_MouseUp(object sender, MouseEventArgs e)
        {
            this.m_Decrease_UpDownArrow_UC_MouseUp = true;
        }

        private void PerformCut_iconClickable_UC_Click(object sender, EventArgs e)
        {
            // The cut button is disabled here, but the next tick may re-enable it if the
            // conditions still hold. After clamping, the count is at least 0, so the uint cast
            // keeps its value.
            this.Done_iconClickable_UC.Focus();            
            this.AbortJobCutback_iconClickable_UC.Visible = false;
            this.AbortJobCutback_iconClickable_UC.Enabled = true;
            this.PerformCut_iconClickable_UC.Enabled = false;
            this.m_EZPstatus.CmdJobCutBackByLayers((uint)this.m_numberOfLayersToCut);
            
        }

        private void AbortJobCutback_iconClickable_UC_Click(object sender, EventArgs e)
        {
            // Disabled so repeated presses send no further aborts. PerformCut's click handler
            // enables it again.
            this.AbortJobCutback_iconClickable_UC.Enabled = false;
            this.m_EZPstatus.CmdJobCutBackAbort();
        }

        private void CutBack_readyStatus_48x48_UC_Click(object sender, EventArgs e)
        {
            SuspendLayout();

            // The ready-status form is shared through EZPstatus. A new one is created only when
            // none exists or the old one was disposed; otherwise the existing one is reused and
            // focused.
            if (this.m_EZPstatus.m_readyStatus_Form == null ||
                this.m_EZPstatus.m_readyStatus_Form.IsDisposed)
            {
                this.m_EZPstatus.m_readyStatus_Form = new ReadyStatus_Form(this.m_EZPstatus);

                this.m_EZPstatus.m_readyStatus_Form.TopMost = false;
                this.m_EZPstatus.m_readyStatus_Form.Show();
                // Centred over this form and shifted 20 pixels lower. For this form at (187,110)
                // sized 425x260 and a 300x200 status form, the result is (249,160).
                this.m_EZPstatus.m_readyStatus_Form.Location = new System.Drawing.Point(this.Location.X + (this.Size.Width / 2) - (this.m_EZPstatus.m_readyStatus_Form.Size.Width / 2),
                     this.Location.Y + (this.Size.Height / 2) + 5 - (this.m_EZPstatus.m_readyStatus_Form.Size.Height / 2) + 15);
            }
            // pass info to ReadyStatus form 
            this.m_EZPstatus.m_readyStatus_Form.OwnedBySystemStateForm = true;
            // Making this form the owner keeps the status form above it, and the status form
            // closes along with this form.
            this.m_EZPstatus.m_readyStatus_Form.Owner = this;
            this.m_EZPstatus.m_readyStatus_Form.Focus();

            ResumeLayout();
        }
    }
}
