using System;
using System.Windows.Forms;
using System.Drawing;

namespace CallaLio
{
    /// <summary>
    /// Thermal status icon.  This icon indicates the status of the thermal device.
    /// </summary>
    public class ThermalStatusIcon30x48_UC : CallaLio.MiniStatus_UC
    {
        #region Definitions
        /// <summary>
        /// Each value is a slot in s_thermalImages. Count sizes that array and is the upper bound
        /// SetImageIndex accepts, so a new image goes before Count and needs a matching load in the
        /// constructor.
        /// </summary>
        public enum Images
        {
            ThermometerOKIcon = 0,
            ThermometerGreyIcon,
            ThermometerFaultUnderIcon,
            ThermometerFaultOverIcon,
            ThermometerFaultCommIcon,
            ThermometerStabilizingIcon,
            Count
        }

        /// <summary>
        /// Thermal Status defines (reflect thermal device operating states)
        /// </summary>
        public enum ThermalStatus_t
        {
            ThermalUnknown,
            ThermalDisabled,
            ThermalNormal,
            ThermalStandby,
            ThermalStablization,
            ThermalBeyondRange,
            ThermalFaultUnder,
            ThermalFaultOver,
            ThermalFaultComm
        }

        /// <summary>
        /// These are image indices bounding the animated cycle that OnIconBlink steps through.
        /// SetImageIndex only accepts indices below Images.Count.
        /// </summary>
        private const int c_TBD_FirstMotionIcon = 7;
        private const int c_TBD_LastMotionIcon = 8;

        #endregion

        #region Private Data

        private ThermalStatus_t m_thermalStatus;            ///<denotes the status of the thermal device
        private int m_imageIndex;                           ///<denotes the image index in the current thermal status
        /// <summary>
        /// Counts blink timer ticks. It is reset to 0 at the end of each on/off cycle or motion
        /// step.
        /// </summary>
        private int m_blinkCounter;                         ///<For counting number of blinks since motion began
        private bool m_blinkCycleOff;                       //<Indicates OFF part of the current blink cycle

        /// <summary>
        /// The index the motion cycle wraps back to after c_TBD_LastMotionIcon.
        /// </summary>
        private int m_motionBaseIconIndex = 0;
        /// <summary>
        /// Array of images used by the Thermal Status icon
        /// </summary>
        private static Image[] s_thermalImages;


        #endregion

        #region Constructor

        /// <summary>
        /// Create a thermal status object and set the default properties.
        /// </summary>
        public ThermalStatusIcon30x48_UC()
        {
            InitializeComponent();
            // Read after InitializeComponent so the normal background is the designer colour
            // (Ivory). OnPaint uses it whenever no warning is showing.
            m_BGcolor = this.BackColor;

            // Set the defaults
            m_imageIndex = (int)Images.ThermometerGreyIcon;

            // load the shared images
            if (s_thermalImages == null)
            {
                // The array is static and filled by the first instance only. Later instances draw
                // the same Image objects, so no instance may dispose or alter them.
                s_thermalImages = new Image[(int)Images.Count];
                s_thermalImages[(int)Images.ThermometerGreyIcon] = global::CallaLio.Properties.Resources.Thermometer_Gray_30X48;
                s_thermalImages[(int)Images.ThermometerOKIcon] = global::CallaLio.Properties.Resources.Thermometer_Green_30X48;
                s_thermalImages[(int)Images.ThermometerFaultUnderIcon] = global::CallaLio.Properties.Resources.Thermometer_Red_Low_30X48;

                s_thermalImages[(int)Images.ThermometerFaultOverIcon] = global::CallaLio.Properties.Resources.Thermometer_Red_High_30X48;
                s_thermalImages[(int)Images.ThermometerFaultCommIcon] = global::CallaLio.Properties.Resources.Thermometer_CommFault_30X48;
                s_thermalImages[(int)Images.ThermometerStabilizingIcon] = global::CallaLio.Properties.Resources.Thermometer_HourGlass_30X48;
            }
        }

        /// <summary>
        /// Thermal status property (use to indicate state of the thermal device).  Allowed values are 
        /// enumerated in the ThermalStatus_t data type.
        /// </summary>
        public ThermalStatus_t ThermalStatus
        {
            get
            {
                return m_thermalStatus;
            }
            set
            {
                // Setting the same status again returns here: no redraw, and the blink and warning
                // flags are left as they are.
                if (m_thermalStatus != value)
                {
                    // save the new thermal status
                    this.m_thermalStatus = value;

                    // Clear the blink and warning flags 
                    m_iconBlinkEnable = false;
                    // The flags are cleared before SetImageIndex so only that method can turn
                    // blinking back on.
                    m_warningActive = false;

                    // Translate the thermal status into an index into the thermal images
                    switch (value)
                    {
                        // Unknown and any unlisted value show the grey thermometer. SetImageIndex
                        // ignores an unchanged index, so the Invalidate below is what redraws the
                        // overlay when, say, Disabled becomes Standby.
                        case ThermalStatus_t.ThermalUnknown:
                        default:
                            SetImageIndex((int)Images.ThermometerGreyIcon);
                            break;
                        case ThermalStatus_t.ThermalDisabled:
                            SetImageIndex((int)Images.ThermometerGreyIcon);
                            break;
                        case ThermalStatus_t.ThermalNormal:
                            SetImageIndex((int)Images.ThermometerOKIcon);
                            break;
                        case ThermalStatus_t.ThermalStandby:
                            SetImageIndex((int)Images.ThermometerGreyIcon);
                            break;
                        case ThermalStatus_t.ThermalStablization:
                            SetImageIndex((int)Images.ThermometerStabilizingIcon);
                            break;
                        // Beyond range uses the same green image as Normal. Only the Automatic
                        // overlay, a yellow check instead of a green one, tells them apart.
                        case ThermalStatus_t.ThermalBeyondRange:
                            SetImageIndex((int)Images.ThermometerOKIcon);
                            break;
                        case ThermalStatus_t.ThermalFaultUnder:
                            SetImageIndex((int)Images.ThermometerFaultUnderIcon);
                            break;
                        case ThermalStatus_t.ThermalFaultOver:
                            SetImageIndex((int)Images.ThermometerFaultOverIcon);
                            break;
                        case ThermalStatus_t.ThermalFaultComm:
                            SetImageIndex((int)Images.ThermometerFaultCommIcon);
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
        /// This method allows changing the displayed thermal status based information
        /// obtain from the Thermal Device Manager (EZP Comm code).  It is used to 
        /// implement what EZP Store UI considers to be the valid "thermal device states" 
        /// that control the icon to be displayed.
        /// </summary>
        /// <param name="thermalState"> thermal device state</param>
        public void SetThermalStatus(ThermalDevices.ThermalStatus_t thermalState)
        {
            // Any device state not listed here falls through with OK and shows as Normal.
            switch (thermalState)
            {
                case ThermalDevices.ThermalStatus_t.ThermalDeviceOK:
                default:
                    ThermalStatus = ThermalStatus_t.ThermalNormal;
                    break;

                case ThermalDevices.ThermalStatus_t.ThermalStabilizing:
                    ThermalStatus = ThermalStatus_t.ThermalStablization;
                    break;

                case ThermalDevices.ThermalStatus_t.ThermalOutOfRange:
                    ThermalStatus = ThermalStatus_t.ThermalBeyondRange;
                    break;

                case ThermalDevices.ThermalStatus_t.ThermalFaultOver:
                    ThermalStatus = ThermalStatus_t.ThermalFaultOver;
                    break;

                case ThermalDevices.ThermalStatus_t.ThermalFaultUnder:
                    ThermalStatus = ThermalStatus_t.ThermalFaultUnder;
                    break;

                case ThermalDevices.ThermalStatus_t.ThermalFaultComm:
                    ThermalStatus = ThermalStatus_t.ThermalFaultComm;
                    break;
            }
        }
        #endregion

        // set image index to property of thermal status and prepare to blink if in motion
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
                    // Entering motion records the base index for wrap-around and enables blinking.
                    m_motionActive = true;
                    m_motionBaseIconIndex = index;
                    m_iconBlinkEnable = true;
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
                    }
                    else // continued motion, motion icons
                    {
                        // Stepping between motion icons keeps blinking on, because the property
                        // setter cleared it.
                        m_iconBlinkEnable = true;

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
        /// Thermal icon painting overriden to add icon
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
            Image localImage = s_thermalImages[m_imageIndex];

            // An empty image slot draws nothing at all. Background painting is suppressed, so the
            // previous pixels stay on screen.
            if (localImage != null)
            {
                // Check whether the image buffer bitmap has been created yet or not
                if (m_memoryBitmap == null)
                {
                    // Create the image bitmap and it's associated Graphics interface
                    m_memoryBitmap = new Bitmap(localImage);
                    // The buffer is created once and sized from the first image drawn. Every image
                    // is drawn into it at the same size, so all images need equal dimensions.
                    m_memoryGraphics = Graphics.FromImage(m_memoryBitmap);
                }

                // Calculate the image size (which is centered within the icon.
                Rectangle imageRectangle = new Rectangle(0, 0, localImage.Width, localImage.Height);
                // Centres the image horizontally. A 30-wide image in this 30-wide control starts
                // at x = 0; a 24-wide one would start at (30 - 24) / 2 = 3.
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

                // In the off half of a blink the icon and overlay are skipped. The buffer then
                // holds only the fill colour, so the icon disappears.
                if (!m_iconBlinkEnable || !m_blinkCycleOff)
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
                            switch (m_thermalStatus)
                            {
                                case ThermalStatus_t.ThermalUnknown:
                                    miniStatusIcon = MiniStatusImages.QuestionMark;
                                    break;

                                case ThermalStatus_t.ThermalNormal:
                                    miniStatusIcon = MiniStatusImages.GreenChk;
                                    break;

                                case ThermalStatus_t.ThermalDisabled:
                                case ThermalStatus_t.ThermalStandby:
                                    miniStatusIcon = MiniStatusImages.None;
                                    break;

                                case ThermalStatus_t.ThermalStablization:
                                // States that work but are not settled get the caution mark.
                                case ThermalStatus_t.ThermalBeyondRange:  
                                    miniStatusIcon = MiniStatusImages.YellowChk;
                                    break;

                                case ThermalStatus_t.ThermalFaultUnder:
                                case ThermalStatus_t.ThermalFaultOver:
                                case ThermalStatus_t.ThermalFaultComm:  
                                    miniStatusIcon = MiniStatusImages.RedX;
                                    break;

                                // Any thermal value not listed gets the green check.
                                default:
                                    miniStatusIcon = MiniStatusImages.GreenChk;
                                    break;
                            }
                            break;
                    }
                    // Every drawable overlay has a value above None. Only None and any lower value
                    // are skipped.
                    if (miniStatusIcon > MiniStatusImages.None)
                    {
                        Image miniStatusImage = GetMiniStatusImage(miniStatusIcon);
                        if (miniStatusImage != null)
                        {
                            // Anchors the overlay to the bottom-right corner of the image. A 12x12
                            // mark on a 30x48 image lands at (18, 36).
                            Rectangle miniStatusRectangle = new Rectangle(localImage.Width - miniStatusImage.Width, localImage.Height - miniStatusImage.Height, miniStatusImage.Width, miniStatusImage.Height);
                            this.m_memoryGraphics.DrawImage(miniStatusImage, miniStatusRectangle, 0, 0, miniStatusImage.Width, miniStatusImage.Height, GraphicsUnit.Pixel, m_imageAttributes);
                        }
                    }

                }
                // Copy the contents of the memory bitmap to the display
                e.Graphics.DrawImage(this.m_memoryBitmap, displayRectangle, 0, 0, localImage.Width, localImage.Height, GraphicsUnit.Pixel, m_imageAttributes);
            }
        }

        // called after each blink timeout (for calculationg the blink cycle)
        private void OnIconBlink(object sender, EventArgs e)
        {
            // A disposed control stops blinking and returns before Invalidate touches it.
            if (this.IsDisposed)
            {
                this.m_iconBlinkEnable = false;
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
                    // Only the tick that reaches exactly 5 switches to off; ticks 6 to 10 keep it
                    // off.
                    m_blinkCycleOff = true;
                    this.Invalidate();
                }
            }
            // DoEvents processes pending messages, so the invalidation can paint before the
            // handler returns. Other queued events may also run inside this call.
            Application.DoEvents();
        }

        #region Component Designer generated code

        /// <summary> 
        /// Designer supported initialization for this UserControl
        /// </summary>
        private void InitializeComponent()
        {
            this.SuspendLayout();

            //To support 96 DPI high resolution
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;

            this.BackColor = System.Drawing.Color.Ivory;
            this.Name = "ThermalStatusIcon30x48_UC";
            this.Size = new System.Drawing.Size(30, 48);
            this.ResumeLayout(false);
        }
        #endregion
    }
}
