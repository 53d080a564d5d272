using System;
using System.Windows.Forms;
using System.Drawing;

namespace CallaLio
{
    /// <summary>
    /// Cutter status icon.  This icon indicates cutter status.
    /// </summary>
    public class CutterStatusIcon48x48_UC : CallaLio.MiniStatus_UC
    {
        #region Definitions
        /// <summary>
        /// Each value is a slot in s_images. Count sizes that array and bounds SetImageIndex, so a
        /// new image goes before Count and needs a load in the constructor.
        /// </summary>
        public enum Images
        {
            CutterGrayedOut = 0,
            CutterOK,
            CutterInUse,
            CutterFailure,
            Count
        }

        /// <summary>
        /// Cutter Status defines (reflect cutter operating states)
        /// </summary>
        public enum CutterStatus_t
        {
            CutterUnknown,
            CutterOK,
            CutterInUse,
            CutterInUseHighAmps,
            CutterHighAmpsFault,
            CutterDullBlade,
            CutterBrokenBelt,
            CutterNoPower,
            CutterFailure,
        }
        private System.ComponentModel.IContainer components;
        /// <summary>
        /// These are image indices bounding the animated cycle that OnIconBlink steps through.
        /// SetImageIndex only accepts indices below Images.Count.
        /// </summary>
        private const int c_TBD_FirstMotionIcon = 5;
        private const int c_TBD_LastMotionIcon = 6;

        #endregion

        #region Private Data

        private CutterStatus_t m_cutterStatus;      ///<denotes the status of the cutter device
        private int m_imageIndex;                   ///<denotes the image index in the current cutter status
        /// <summary>
        /// OnPaint uses this, not IconBlinkEnable, to decide whether the off phase hides the icon.
        /// It is also the blink state restored when motion ends.
        /// </summary>
        private bool m_blinkActive;                 ///<denotes if blinking is on for the current cutter status
        private int m_blinkCounter;                 ///<For counting number of blinks since motion began
        private bool m_blinkCycleOff;               //<Indicates OFF part of the current blink cycle

        /// <summary>
        /// The index the motion cycle wraps back to after c_TBD_LastMotionIcon.
        /// </summary>
        private int m_motionBaseIconIndex = 0;
        /// <summary>
        /// Array of images used by the Cutter Status icon
        /// </summary>
        private static Image[] s_images;


        #endregion

        #region Constructor
        /// <summary>
        /// The caption label is sized and placed but kept hidden; the control is fixed at 48x48.
        /// </summary>
        private void InitializeComponent()
        {
            this.SuspendLayout();
            //             
            // CutterStatusIcon48x48_UC 
            //             
            this.m_text.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Regular);
            this.m_text.Location = new System.Drawing.Point(0, this.Height - this.m_text.Height);
            this.m_text.Size = new System.Drawing.Size(this.Width, 15);
            this.m_text.Visible = false;

            // To support 96 DPI high resolution
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;

            this.BackColor = System.Drawing.Color.Ivory;
            this.Name = "CutterStatusIcon48x48_UC";
            this.Size = new System.Drawing.Size(48, 48);
            this.ResumeLayout(false);

        }

        /// <summary>
        /// Create a cutter status object and set the default properties.
        /// </summary>
        public CutterStatusIcon48x48_UC()
        {
            InitializeComponent();
            // Read after InitializeComponent so the normal background is the designer colour
            // (Ivory).
            m_BGcolor = this.BackColor;

            // load the shared images
            if (s_images == null)
            {
                // The array is static and filled by the first instance only. All instances share
                // these Image objects, so none may dispose them.
                s_images = new Image[(int)Images.Count];
                s_images[(int)Images.CutterGrayedOut] = global::CallaLio.Properties.Resources.Cutter_Profile_Gray_48X48;
                s_images[(int)Images.CutterOK] = global::CallaLio.Properties.Resources.Cutter_Profile_48X48;
                s_images[(int)Images.CutterInUse] = global::CallaLio.Properties.Resources.Cutter_Spin_48X48;
                s_images[(int)Images.CutterFailure] = global::CallaLio.Properties.Resources.Cutter_Fail_48X48;
            }
        }

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // The container is released only on the disposing path. The base class is disposed in
            // every case.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Cutter status property (use to indicate state of the cutter).  Allowed values are 
        /// enumerated in the CutterStatus_t data type.
        /// </summary>
        public CutterStatus_t CutterStatus
        {
            get
            {
                return m_cutterStatus;
            }
            set
            {
                // Setting the same status again returns here without a redraw or a flag change.
                if (m_cutterStatus != value)
                {
                    // save the new cutter status
                    this.m_cutterStatus = value;

                    // Clear the blink and warning flags -- no matter what the status is
                    m_blinkActive = false;
                    m_warningActive = false;
                    // Blinking is cleared before the switch, so only SetImageIndex can enable it
                    // again.
                    this.IconBlinkEnable = false;


                    // Translate the cutter status into an index into the cutter images
                    switch (value)
                    {
                        // Unknown and any unlisted value show the greyed-out cutter.
                        case CutterStatus_t.CutterUnknown:
                        default:
                            SetImageIndex((int)Images.CutterGrayedOut);
                            break;
                        case CutterStatus_t.CutterOK:
                            SetImageIndex((int)Images.CutterOK);
                            break;
                        case CutterStatus_t.CutterInUse:
                            SetImageIndex((int)Images.CutterInUse);
                            break;
                        // High current while in use keeps the in-use image. The Automatic overlay
                        // turns yellow to mark the difference.
                        case CutterStatus_t.CutterInUseHighAmps:
                            SetImageIndex((int)Images.CutterInUse);
                            break;
                        case CutterStatus_t.CutterHighAmpsFault:
                            SetImageIndex((int)Images.CutterFailure);
                            break;
                        // A dull blade shows the normal image; only the yellow Automatic overlay
                        // flags it.
                        case CutterStatus_t.CutterDullBlade:
                            SetImageIndex((int)Images.CutterOK);
                            break;
                        case CutterStatus_t.CutterBrokenBelt:
                            SetImageIndex((int)Images.CutterFailure);
                            break;
                        case CutterStatus_t.CutterNoPower:
                            SetImageIndex((int)Images.CutterFailure);
                            break;
                        case CutterStatus_t.CutterFailure:
                            SetImageIndex((int)Images.CutterFailure);
                            break;

                    }

                    // Force a redraw
                    this.Invalidate();
                }
            }
        }

        #endregion

        #region Public functions

        /// <summary>
        /// This method allows changing the displayed cutter status based information
        /// obtain from the Cutter Device Manager (EZP Comm code).  It is used to 
        /// implement what EZP Store UI considers to be the valid "cutter device states" 
        /// that control the icon to be displayed.
        /// </summary>
        /// <param name="cutterState"> cutter device state</param>
        public void SetCutterStatus(CutterVacuumDevices.CutterState_t cutterState)
        {
            // Device states not listed leave CutterStatus unchanged. This method never produces
            // InUseHighAmps, HighAmpsFault or DullBlade; those come only from setting the property
            // directly.
            switch (cutterState)
            {
                case CutterVacuumDevices.CutterState_t.CutterDeviceUnknown:
                    CutterStatus = CutterStatus_t.CutterUnknown;
                    break;

                case CutterVacuumDevices.CutterState_t.CutterDeviceOK:
                    CutterStatus = CutterStatus_t.CutterOK;
                    break;

                case CutterVacuumDevices.CutterState_t.CutterDeviceInUse:
                    CutterStatus = CutterStatus_t.CutterInUse;
                    break;

                case CutterVacuumDevices.CutterState_t.CutterDeviceBrokenBelt:
                    CutterStatus = CutterStatus_t.CutterBrokenBelt;
                    break;

                case CutterVacuumDevices.CutterState_t.CutterDeviceNoPower:
                    CutterStatus = CutterStatus_t.CutterNoPower;
                    break;

                case CutterVacuumDevices.CutterState_t.CutterDeviceFault:
                    CutterStatus = CutterStatus_t.CutterFailure;
                    break;

            }
        }
        #endregion

        // set image index to property of cutter status and prepare to blink if in motion
        private void SetImageIndex(int index)
        {
            // check for valid index and check if there is a change in the requested index
            if (m_imageIndex != index && index >= 0 && index < (int)Images.Count)
            {
                // save the new image index 
                m_imageIndex = index;

                // Check whether motion is not active, and if the new index is the FIRST
                // of the motion icons...mark motion is active and start blinking active
                if ((m_motionActive == false) && (index == c_TBD_FirstMotionIcon))
                {
                    // Entering motion starts the blink timer but clears m_blinkActive, so frames
                    // step without hiding the icon.
                    m_motionActive = true;
                    m_motionBaseIconIndex = index;
                    this.IconBlinkEnable = true;
                    this.m_blinkActive = false;
                }
                // Check whether motion is currently active
                else if (m_motionActive)
                {
                    // Check whether the new index is NOT part of the motion icons
                    if ((index < c_TBD_FirstMotionIcon) || (index > c_TBD_LastMotionIcon))
                    {
                        // Indicate no more motion and motion icons
                        this.m_motionActive = false;
                        // Leaving the motion range clears the wrap-around base.
                        this.m_motionBaseIconIndex = 0;

                        // Leave blinking ON if it was ON before, and leave OFF if it 
                        // was OFF and let the icon set property turn it on/off
                        IconBlinkEnable = m_blinkActive;
                    }
                    else // continued motion, motion icons
                    {
                        // Stepping between motion icons keeps the timer running, because the
                        // property setter cleared it.
                        this.IconBlinkEnable = true;

                        // check whether this is a different motion causing the change
                        if (m_motionBaseIconIndex != index)
                        {
                            m_motionBaseIconIndex = index;
                        }
                    }
                }
                else
                {
                    // Indicate no more motion and motion icons
                    this.m_motionActive = false;
                }

                // force an icon redraw
                this.Invalidate();
            }
        }
        /// <summary>
        /// Cutter icon painting overriden to add icon
        /// </summary>
        protected override void OnPaintBackground(PaintEventArgs pevent)
        {
            // Leave this function empty so the background remains undisturbed
            // for every repaint (the bitmap is built in the OnPaint function)
        }


        /// <summary>
        /// Overriden drawing routine for the icon.
        /// </summary>
        protected override void OnPaint(PaintEventArgs e)
        {

            // Setup a local image so we can word with pixel images  
            Image localImage = s_images[m_imageIndex];

            // An empty image slot draws nothing. Background painting is suppressed, so the old
            // pixels remain.
            if (localImage != null)
            {
                // Check whether the image buffer bitmap has been created yet or not
                if (m_memoryBitmap == null)
                {
                    // Create the image bitmap and it's associated Graphics interface
                    m_memoryBitmap = new Bitmap(localImage);
                    // The buffer is created once from the first image drawn. All images must share
                    // its 48x48 size.
                    m_memoryGraphics = Graphics.FromImage(m_memoryBitmap);
                }

                // Calculate the image size (which is centered within the icon.
                Rectangle imageRectangle = new Rectangle(0, 0, localImage.Width, localImage.Height);
                // Centres the image horizontally: (48 - 48) / 2 = 0 for this control.
                Rectangle displayRectangle = new Rectangle((this.Width - localImage.Width) / 2, 0, localImage.Width, localImage.Height);

                // Compute what color will be used for the background based on icon properties
                Color backColor = (this.m_warningActive && !m_blinkCycleOff ? m_warningColor : m_BGcolor);

                // Check whether this is the first use of the brush
                if (m_brush == null)
                {
                    // Create the brush
                    m_brush = new SolidBrush(backColor);
                }

                // Set the background color (fills the boundaries of the image)
                m_brush.Color = backColor;

                //Fill the background with the selected color
                this.m_memoryGraphics.FillRectangle(m_brush, imageRectangle);

                // Set the transparency key of this icon's image
                this.m_imageAttributes.SetColorKey(m_transparentColor, m_transparentColor);

                // In the off half of a blink the buffer keeps only the fill colour, so the icon
                // and overlay vanish.
                if (!m_blinkActive || !m_blinkCycleOff)
                {
                    // copy the icon
                    this.m_memoryGraphics.DrawImage(localImage, imageRectangle, 0, 0, localImage.Width, localImage.Height, GraphicsUnit.Pixel, m_imageAttributes);

                    // Starts as None so a mini status not matched below draws no overlay.
                    MiniStatusImages miniStatusIcon = MiniStatusImages.None;

                    // Compute which miniStatus will be used based on icon properties
                    switch (m_miniStatus)
                    {
                        case MiniStatus_t.StatusUnknown:
                            miniStatusIcon = MiniStatusImages.QuestionMark;
                            break;

                        case MiniStatus_t.StatusNone:
                            miniStatusIcon = MiniStatusImages.None;
                            break;

                        case MiniStatus_t.StatusOK:
                            miniStatusIcon = MiniStatusImages.GreenChk;
                            break;

                        case MiniStatus_t.StatusCaution:
                            miniStatusIcon = MiniStatusImages.YellowChk;
                            break;

                        case MiniStatus_t.StatusFault:
                            miniStatusIcon = MiniStatusImages.RedX;
                            break;

                        case MiniStatus_t.Automatic:
                            // if the state is "automatic" -- select the miniStatus based
                            // on the icon's state
                            switch (m_cutterStatus)
                            {
                                case CutterStatus_t.CutterUnknown:
                                    miniStatusIcon = MiniStatusImages.QuestionMark;
                                    break;

                                case CutterStatus_t.CutterOK:
                                    miniStatusIcon = MiniStatusImages.GreenChk;
                                    break;

                                // Normal use counts as healthy, not as caution.
                                case CutterStatus_t.CutterInUse:
                                    miniStatusIcon = MiniStatusImages.GreenChk;
                                    break;

                                case CutterStatus_t.CutterInUseHighAmps:
                                    miniStatusIcon = MiniStatusImages.YellowChk;
                                    break;

                                case CutterStatus_t.CutterHighAmpsFault:
                                    miniStatusIcon = MiniStatusImages.RedX;
                                    break;

                                case CutterStatus_t.CutterDullBlade:
                                    miniStatusIcon = MiniStatusImages.YellowChk;
                                    break;

                                case CutterStatus_t.CutterBrokenBelt:
                                    miniStatusIcon = MiniStatusImages.RedX;
                                    break;

                                case CutterStatus_t.CutterNoPower:
                                    miniStatusIcon = MiniStatusImages.RedX;
                                    break;

                                case CutterStatus_t.CutterFailure:
                                    miniStatusIcon = MiniStatusImages.RedX;
                                    break;

                                // Any unlisted cutter value shows a fault mark. The thermal icon's
                                // unlisted values show a green check instead.
                                default:
                                    miniStatusIcon = MiniStatusImages.RedX;
                                    break;
                            }
                            break;
                    }
                    // Every drawable overlay has a value above None.
                    if (miniStatusIcon > MiniStatusImages.None)
                    {
                        Image miniStatusImage = GetMiniStatusImage(miniStatusIcon);
                        if (miniStatusImage != null)
                        {
                            // Anchors the overlay to the bottom-right corner. A 16x16 mark on a
                            // 48x48 image lands at (32, 32).
                            Rectangle miniStatusRectangle = new Rectangle(localImage.Width - miniStatusImage.Width, localImage.Height - miniStatusImage.Height, miniStatusImage.Width, miniStatusImage.Height);
                            this.m_memoryGraphics.DrawImage(miniStatusImage, miniStatusRectangle, 0, 0, miniStatusImage.Width, miniStatusImage.Height, GraphicsUnit.Pixel, m_imageAttributes);
                        }
                    }

                }
                // Copy the contents of the memory bitmap to the display
                e.Graphics.DrawImage(this.m_memoryBitmap, displayRectangle, 0, 0, this.Width, this.Height, GraphicsUnit.Pixel, m_imageAttributes);
            }
        }

        // called after each blink timeout (for calculationg the blink cycle
        protected override void OnIconBlink(EventArgs e)
        {
            // A disposed control stops blinking and returns before Invalidate touches it.
            if (this.IsDisposed)
            {
                this.IconBlinkEnable = false;
                return;
            }
            m_blinkCounter++;

            //Check if we're in the motion array
            if (m_motionActive == true)
            {
                // The motion frame advances on every sixth tick, when the counter reaches 6.
                if (m_blinkCounter > 5)
                {
                    m_blinkCounter = 0;

                    // advance to the next motion icon, looping back to the first if necessary
                    m_imageIndex = (m_imageIndex == c_TBD_LastMotionIcon ? m_motionBaseIconIndex : ++m_imageIndex);
                    this.Invalidate();
                }
            }
            else
            {
                // this implements a time cycle causing the icon to blink on/off
                if (m_blinkCounter > 10)
                {
                    // The counter turns the icon off at 5 and back on when it passes 10, resetting
                    // to 0. The icon is shown for 5 ticks and hidden for 6.
                    m_blinkCounter = 0;
                    m_blinkCycleOff = false; 
                    this.Invalidate();
                }
                else if (m_blinkCounter == 5)
                {
                    m_blinkCycleOff = true;
                    this.Invalidate();
                }
            }
        }
    }
}
