/*
 * Shows the cutter vacuum's state as a status icon, an explanation label and one of four images
 * drawn in OnPaint, with buttons that open the cover or toggle vacuum power. The Load handler
 * centers the form, fills it once through UpdateAllData and starts a 500 ms timer. Each tick then
 * calls UpdateAllData only when the device reports new data or a button's re-enable countdown has
 * just run out. UpdateAllData maps the vacuum state to an image index and repaints only when that
 * index changes. The images, brush and image attributes held in fields are disposed in the form's
 * Dispose override.
 */
using System;
using System.Windows.Forms;
using System.Drawing;

namespace CallaLio
{
    public partial class VacuumInfo_Form : Form
    {
        /// <summary>
        /// Indexes into m_images; c_NoImage means no state has been read yet, and OnPaint draws
        /// nothing while the index is negative.
        /// </summary>
        private const int c_NoImage = -1;
        private const int c_VacuumUnknown = 0;
        private const int c_AllIsWell = 1;
        private const int c_VacuumBagReplace = 2;
        private const int c_VacuumFaulted = 3;
        /// <summary>
        /// Must equal the number of images loaded in the constructor, one more than the largest
        /// index constant.
        /// </summary>
        private const int ImageCount = 4;
        
        private EZPstatus m_EZPstatus;
        private CutterVacuumDevices m_vacuumDevice;
        /// <summary>
        /// Ticks left before the disabled buttons may come back on; a click sets it to 3, and the
        /// timer counts it down to -1.
        /// </summary>
        private int m_reenableTimer = 0;
        /// <summary>
        /// Passed by ref to GetDirtyData, which keeps it between ticks to tell whether the device
        /// data has changed.
        /// </summary>
        private UInt32 m_vacuumDirtyDataCount = 0;
        
        private Color c_transparentColor = Color.White;    // The transparent color of the Images object
        
        System.Drawing.Imaging.ImageAttributes m_imAttrib = new System.Drawing.Imaging.ImageAttributes();

        // Constructor/destructor
        public VacuumInfo_Form(EZPstatus EZPstatus)
        {
            InitializeComponent();

            // Entries are loaded in the order of the index constants, so entry 2 is the
            // replace-bag image for c_VacuumBagReplace.
            m_images = new Image[ImageCount];
            m_images [0] = CallaLio.Properties.Resources.Vacuum_Unknown_158X96;
            m_images [1] = CallaLio.Properties.Resources.Vacuum_Pass_158X96;
            m_images [2] = CallaLio.Properties.Resources.Vacuum_ReplaceBag_158X96;
            m_images [3] = CallaLio.Properties.Resources.Vacuum_NoSuction_158X96;

            m_EZPstatus = EZPstatus;
            m_vacuumDevice = m_EZPstatus.GetCutterVacuumDevices();
        }

        private void VacuumInfo_Form_Load(object sender, EventArgs e)
        {
            SuspendLayout();

            Vacuum_VacuumStatusIcon48x48_UC.SetBackColor = this.BackColor;
            Vacuum_VacuumStatusIcon48x48_UC.MiniStatus = MiniStatus_UC.MiniStatus_t.Automatic;
            VacuumExplanation_label.Visible = true;

            //  Center this form on the device display.
            Point primaryScreenPos = m_EZPstatus.GetPrimaryScreenLocation();
            Size primaryScreenSize = m_EZPstatus.GetPrimaryScreenSize();
            // A screen 800 wide at X 0 and a form 350 wide give X = (800 - 350) / 2 = 225.
            this.Location = new Point (primaryScreenPos.X + (primaryScreenSize.Width  - this.Width )/2, 
                                           primaryScreenPos.Y + (primaryScreenSize.Height - this.Height)/2);
            // The first update runs before the timer starts, so the form opens with current data
            // instead of waiting 500 ms.
            UpdateAllData();

            ResumeLayout();

            VacuumInfoUpdate_timer.Enabled = true;  // turn on the timer
        }   // end VacuumInfo_Form_Load

        private System.Drawing.Image m_iconImage = null;
        private System.Drawing.Bitmap m_imageBitmap = null;
        private System.Drawing.SolidBrush m_brush = null;
        private string m_exceptionMessage = null;
        
        private int m_imageIndex = c_NoImage;
        /// <summary>
        /// Starting at c_NoImage makes the first update repaint, because every mapped index is 0 or
        /// more.
        /// </summary>
        private int m_imageIndexLast = c_NoImage;
        
        private System.Drawing.Image[] m_images = null;

        ///<summary> Used to indicate, by the owning Form if this UC serves as a status icon
        ///</summary>
        private bool m_ownedBySystemStateForm = false;
        /// <summary>
        /// Only stores the flag; nothing in this form reads it.
        /// </summary>
        public bool OwnedBySystemStateForm
        {
            get { return m_ownedBySystemStateForm; }
            set { m_ownedBySystemStateForm = value; }
        }

        ///<summary> Provides cleanup when form is closed
        ///</summary>
        public void CloseOutForm()
        {
            VacuumInfoUpdate_timer.Enabled = false;
            this.Close();
            this.Dispose();

            // Runs after Dispose, so the status object no longer holds this form.
            m_EZPstatus.m_vacuumInfo_Form = null;
        }

        private string m_explanationText = "";
        public void UpdateAllData()
        {
            SuspendLayout();
            //  See if anything has changed to warrant a re-draw.
            CutterVacuumDevices.VacuumState_t vacuumState = m_vacuumDevice.GetVacuumState();
            Vacuum_VacuumStatusIcon48x48_UC.SetVacuumStatus(vacuumState);
            switch (vacuumState)
            {
                // Unknown and any unlisted state share the unknown image.
                default:
                case CutterVacuumDevices.VacuumState_t.VacDevUnknown:
                    m_imageIndex = c_VacuumUnknown;
                    break;
                case CutterVacuumDevices.VacuumState_t.VacDevOK:
                    m_imageIndex = c_AllIsWell;
                    break;
                // Low and poor suction both show the replace-bag image; no suction, no power and
                // failure all show the faulted image.
                case CutterVacuumDevices.VacuumState_t.VacDevLowSuction:
                    m_imageIndex = c_VacuumBagReplace;
                    break;
                case CutterVacuumDevices.VacuumState_t.VacDevPoorSuction:
                    m_imageIndex = c_VacuumBagReplace;
                    break;
                case CutterVacuumDevices.VacuumState_t.VacDevNoSuction:
                    m_imageIndex = c_VacuumFaulted;
                    break;
                case CutterVacuumDevices.VacuumState_t.VacDevNoPower:
                    m_imageIndex = c_VacuumFaulted;
                    break;
                case CutterVacuumDevices.VacuumState_t.VacDevFailure:
                    m_imageIndex = c_VacuumFaulted;
                    break;
            }
            
            // Only a change of image forces a repaint, so ticks with an unchanged state do not
            // redraw the picture.
            if (m_imageIndexLast != m_imageIndex)
            {
                m_imageIndexLast = m_imageIndex; 
                this.Invalidate();  // force a redraw
            }

            string vacuumText = m_vacuumDevice.GetVacuumText (true);
            if (m_explanationText != vacuumText)
            {
                VacuumExplanation_label.Text = m_explanationText = vacuumText;
            }

            // While a click's countdown is still positive both buttons stay disabled, even when
            // dirty data triggers this update. At zero or below, Open follows whether the status
            // object allows the cover to open, and Power is always re-enabled.
            if (m_reenableTimer <= 0)
            {
                OpenCover_iconClickable_UC.Enabled = m_EZPstatus.GetSystemCoverOpenAllowed();
                VacuumPowerToggle_iconClickable_UC.Enabled = true;
            }
            
            this.ResumeLayout();
        }   // end UpdateAllData()

        //  This only works if I derive from Form since it overrides the OnPaint handler
        protected override void OnPaint(System.Windows.Forms.PaintEventArgs e)
        {
                       
            //  Note: the order of the calls below is critical
            //  First fill the entire bounding width and height with the background color
            //  Then draw the current atomic image. This places the current atomic image over the backColor
            if (m_imageIndex >= 0)
            {
                try
                {
                    m_iconImage = m_images[m_imageIndex];
                    System.Drawing.Bitmap    canvasBitmap      = new System.Drawing.Bitmap(m_iconImage.Width, m_iconImage.Height);
                    System.Drawing.Graphics  canvasGraphic     = System.Drawing.Graphics.FromImage(canvasBitmap);
                    // The image is scaled into a canvas the size of the image, using a rectangle
                    // the size of the footprint panel; that panel is never shown and only marks
                    // where the picture goes.
                    System.Drawing.Rectangle rectDestination   = new System.Drawing.Rectangle(0, 0, this.imageFootprint_panel.Width, this.imageFootprint_panel.Height);
                    // Centers the image inside the footprint panel in form coordinates; a 158x96
                    // image in the 158x96 panel at (96, 21) lands exactly at (96, 21).
                    System.Drawing.Rectangle outputRect   = new System.Drawing.Rectangle((this.imageFootprint_panel.Width - m_iconImage.Width)/2 + this.imageFootprint_panel.Left, 
                                                                                        (this.imageFootprint_panel.Height - m_iconImage.Height)/2 + this.imageFootprint_panel.Top, 
                                                                                        m_iconImage.Width,
                                                                                        m_iconImage.Height);

                    // this brush fills the entire backImage background.
                    if (m_brush == null)
                    {
                        // Made once from the back color at the first paint and reused, so a later
                        // BackColor change does not reach it.
                        m_brush = new SolidBrush(this.BackColor);
                    }
                    // Filling before drawing puts the back color behind any part of the canvas the
                    // image leaves uncovered.
                    canvasGraphic.FillRectangle(m_brush, rectDestination);
                    canvasGraphic.DrawImage(m_iconImage, rectDestination, 0, 0, m_iconImage.Width, m_iconImage.Height, GraphicsUnit.Pixel, m_imAttrib);
                    e.Graphics.DrawImage(canvasBitmap, outputRect, 0, 0, m_iconImage.Width, m_iconImage.Height, GraphicsUnit.Pixel,m_imAttrib);

                    canvasGraphic.Dispose();
                    canvasBitmap.Dispose();
                }
                catch (Exception caughtException)
                {
                    // A failed paint is stored here and not rethrown, so the form keeps running
                    // with the picture missing.
                    m_exceptionMessage = caughtException.ToString();
                }
            }
        }   // end OnPaint

        // Close out the form
        private void Done_iconClickable_UC_Click(object sender, EventArgs e)
        {
            this.CloseOutForm();
        }   // end Done_iconClickable_UC_Click

        private void OpenCover_iconClickable_UC_Click(object sender, EventArgs e)
        {
            OpenCover_iconClickable_UC.Enabled = false;
            m_EZPstatus.CmdCoverOpen();
            // With 500 ms ticks, 3 brings the button back on the third tick, about 1.5 s later,
            // when the countdown reaches 0 and forces an update.
            m_reenableTimer = 3;
        }   // end OpenCover_iconClickable_UC_Click

        private void VacuumPowerToggle_iconClickable_UC_Click(object sender, EventArgs e)
        {
            m_EZPstatus.CmdVacuumPowerToggle();
            VacuumPowerToggle_iconClickable_UC.Enabled = false;
            // Shares the Open button's countdown, so a click on either restarts it and both
            // buttons re-enable together.
            m_reenableTimer = 3;
        }   // end VacuumPowerToggle_iconClickable_UC_Click

        private bool m_timerTickActive = false;
        private uint m_updateTimerMultipleHitCount = 0;
        private void VacuumInfoUpdate_timer_Tick(object sender, EventArgs e)
        {
            // in case we have any timers active
            if (this.IsDisposed)
            {
                VacuumInfoUpdate_timer.Enabled = false;
                return;
            }

            // we have to consider multiple entry of the timer.
            if (m_timerTickActive == false)
            {
                // A tick that arrives while an earlier one is still running is skipped and counted
                // in m_updateTimerMultipleHitCount instead.
                m_timerTickActive = true;

                // Any commands from button pushes...
                if (m_reenableTimer >= 0)
                { 
                    // The countdown stops at -1, so it equals 0 on just one tick after each click;
                    // with no click pending it moves from 0 to -1 on the first tick without
                    // forcing an update.
                    m_reenableTimer--; // timer ticks once per half second...set to zero when we should refresh the icon, not just when we're dirty
                }

                // When the countdown hits 0, the || skips GetDirtyData on that tick, so the dirty
                // count is read on the next one.
                if ( (m_reenableTimer == 0) ||
                     (m_vacuumDevice.GetDirtyData (ref m_vacuumDirtyDataCount) == true) )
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
    }   // end VacuumInfo_Form
}   // end namespace CallaLio
