/*
 * Draws a 48x48 vacuum status icon on top of the MiniStatus_UC base. SetVacuumStatus translates a
 * CutterVacuumDevices state into VacuumStatus. The VacuumStatus setter picks a slot in an image
 * table that all instances share and clears blink and warning flags. OnPaint builds the picture in
 * an off-screen bitmap (background fill, status image, then an overlay mark) and copies it to the
 * screen centred across the width. OnIconBlink, called on each blink tick, either toggles an off
 * half-cycle or steps through motion frames, and forces a repaint.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace CallaLio
{
    public class VacuumStatusIcon48x48_UC : MiniStatus_UC
    {
        public enum VacuumStatus_t
        {
            VacuumUnknown,
            VacuumOK,
            VacuumLowSuction,
            VacuumVeryLowSuction,
            VacuumNoSuction,
            VacuumNoPower,
            VacuumFailure,
        }

        /// <summary>
        /// m_imageIndex is the slot in s_vacummImages that OnPaint draws. m_blinkCounter counts
        /// blink ticks. m_blinkCycleOff is true during the hidden half of a blink.
        /// m_motionBaseIconIndex is the frame the motion sequence wraps back to.
        /// </summary>
        private VacuumStatus_t m_vacuumStatus = VacuumStatus_t.VacuumUnknown;
        private int m_imageIndex = 0;
        private int m_blinkCounter = 0;
        private bool m_blinkCycleOff = false;
        private int m_motionBaseIconIndex = 0;
        /// <summary>
        /// Static, so it is filled once by the first instance constructed and then shared by every
        /// instance. Slots 5 and 6 are never assigned and stay null, and OnPaint draws nothing when
        /// the current slot is null.
        /// </summary>
        private static Image[] s_vacummImages = null;

        /// <summary>
        /// Each value is a position in s_vacummImages. imageCount is the array length and must stay
        /// one past the last icon.
        /// </summary>
        public enum imageIndex
        {
            VacuumGrayedOutIcon = 0,
            VacuumOKIcon = 1,
            VacuumLowSuctionIcon = 2,
            VacuumVeryLowSuctionIcon = 3,
            VacuumFailureIcon = 4,
            TBD_FirstMotionIcon = 5,
            TBD_LastMotionIcon = 6,

            imageCount = 7
        }

        public VacuumStatusIcon48x48_UC()
        {
            InitializeComponent();
            // Captured after InitializeComponent has set BackColor to Ivory, so this is the fill
            // colour OnPaint uses when no warning shows.
            m_BGcolor = this.BackColor;
            
            // Set the color to ignore
            m_imageAttributes.SetColorKey(m_transparentColor, m_transparentColor);

            //
            // The icons are the same at the different levels
            //
            if (VacuumStatusIcon48x48_UC.s_vacummImages == null)
            {
                // Allocates imageCount (7) slots. Only slots 0 to 4 are filled below.
                VacuumStatusIcon48x48_UC.s_vacummImages = new Image[(int)imageIndex.imageCount];
                VacuumStatusIcon48x48_UC.s_vacummImages[(int)imageIndex.VacuumGrayedOutIcon] = CallaLio.Properties.Resources.Vacuum_grey_48X48;
                VacuumStatusIcon48x48_UC.s_vacummImages[(int)imageIndex.VacuumOKIcon] = CallaLio.Properties.Resources.Vacuum_48X48;
                VacuumStatusIcon48x48_UC.s_vacummImages[(int)imageIndex.VacuumLowSuctionIcon] = CallaLio.Properties.Resources.Vacuum_StatusBagWarning_48X48;
                // Low and very low suction share one bitmap. OnPaint tells them apart only by the
                // overlay mark: a yellow check for low suction, a red X for very low.
                VacuumStatusIcon48x48_UC.s_vacummImages[(int)imageIndex.VacuumVeryLowSuctionIcon] = CallaLio.Properties.Resources.Vacuum_StatusBagWarning_48X48;
                VacuumStatusIcon48x48_UC.s_vacummImages[(int)imageIndex.VacuumFailureIcon] = CallaLio.Properties.Resources.Vacuum_Failed_48X48;
            }
        }

        public VacuumStatus_t VacuumStatus
        {
            get
            {
                return m_vacuumStatus;
            }
            set
            {
                // Assigning the current value does nothing, so repeated identical updates neither
                // reset the blink state nor repaint.
                if (m_vacuumStatus != value)
                {
                    m_vacuumStatus = value;
                    // Any status change stops flashing and clears the warning fill. The three
                    // failure-type states share the failure icon, and Unknown or any unlisted
                    // value shows the grayed-out icon.
                    m_iconBlinkEnable = false;
                    m_warningActive = false;
                    switch (value)
                    {
                    case VacuumStatus_t.VacuumOK:
                        SetImageIndex((int)imageIndex.VacuumOKIcon);
                        break;
                    case VacuumStatus_t.VacuumLowSuction:
                        SetImageIndex((int)imageIndex.VacuumLowSuctionIcon);
                        break;
                    case VacuumStatus_t.VacuumVeryLowSuction:
                        SetImageIndex((int)imageIndex.VacuumVeryLowSuctionIcon);
                        break;
                    case VacuumStatus_t.VacuumNoSuction:
                    case VacuumStatus_t.VacuumNoPower:
                    case VacuumStatus_t.VacuumFailure:
                        SetImageIndex((int)imageIndex.VacuumFailureIcon);
                        break;
                    case VacuumStatus_t.VacuumUnknown:
                    default:
                        SetImageIndex((int)imageIndex.VacuumGrayedOutIcon);
                        break;
                    }
                    Invalidate();
                }
            }
        }

        /// <summary>
        /// States not listed fall to the default branch and leave the current status unchanged.
        /// </summary>
        public void SetVacuumStatus(CutterVacuumDevices.VacuumState_t vacuumState)
        {
            switch (vacuumState)
            {
            case CutterVacuumDevices.VacuumState_t.VacDevUnknown:
                this.VacuumStatus = VacuumStatus_t.VacuumUnknown;
                break;
            case CutterVacuumDevices.VacuumState_t.VacDevOK:
                this.VacuumStatus = VacuumStatus_t.VacuumOK;
                break;
            case CutterVacuumDevices.VacuumState_t.VacDevLowSuction:
                this.VacuumStatus = VacuumStatus_t.VacuumLowSuction;
                break;
            case CutterVacuumDevices.VacuumState_t.VacDevPoorSuction:
                this.VacuumStatus = VacuumStatus_t.VacuumVeryLowSuction;
                break;
            case CutterVacuumDevices.VacuumState_t.VacDevNoSuction:
                this.VacuumStatus = VacuumStatus_t.VacuumNoSuction;
                break;
            case CutterVacuumDevices.VacuumState_t.VacDevNoPower:
                this.VacuumStatus = VacuumStatus_t.VacuumNoPower;
                break;
            case CutterVacuumDevices.VacuumState_t.VacDevFailure:
                this.VacuumStatus = VacuumStatus_t.VacuumFailure;
                break;
            default:
                break;
            }
        }

        /// <summary>
        /// Ignores the index already shown and any index outside 0 to imageCount-1. Moving to slot
        /// 5 while not in motion starts motion, makes 5 the base frame and enables blinking. While
        /// in motion, leaving slots 5 to 6 ends motion and resets the base to 0, and moving within
        /// them keeps blinking and makes the new slot the base. For example, going from 1 to 5
        /// starts motion; going from 5 to 2 then stops it.
        /// </summary>
        private void SetImageIndex(int index)
        {
            if ((m_imageIndex != index) && (index >= 0) && (index < (int)imageIndex.imageCount))
            {
                m_imageIndex = index;
                if ((!m_motionActive) && (index == (int)imageIndex.TBD_FirstMotionIcon))
                {
                    m_motionActive = true;
                    m_motionBaseIconIndex = index;
                    m_iconBlinkEnable = true;
                }
                else if (m_motionActive)
                {
                    if ((index < (int)imageIndex.TBD_FirstMotionIcon) ||    // changed to non-motion image
                        (index > (int)imageIndex.TBD_LastMotionIcon))
                    {
                        m_motionActive = false;
                        m_motionBaseIconIndex = 0;
                    }
                    else
                    {
                        m_iconBlinkEnable = true;
                        if (m_motionBaseIconIndex != index)
                        {
                            m_motionBaseIconIndex = index;
                        }
                    }
                }
                else
                {
                    m_motionActive = false;
                }
                Invalidate();
            }
        }

        /// <summary>
        /// Gives the readable text for the current status; this depends only on m_vacuumStatus, not
        /// on the image shown.
        /// </summary>
        public override string ToString()
        {
            switch (m_vacuumStatus)
            {
                case VacuumStatus_t.VacuumUnknown:
                    return "Unknown";
                case VacuumStatus_t.VacuumOK:
                    return "OK";
                case VacuumStatus_t.VacuumLowSuction:
                    return "Low Suction";
                case VacuumStatus_t.VacuumVeryLowSuction:
                    return "Very Low Suction";
                case VacuumStatus_t.VacuumNoSuction:
                    return "No Suction";
                case VacuumStatus_t.VacuumNoPower:
                    return "No Power";
                case VacuumStatus_t.VacuumFailure:
                    return "Failure";
                default:
                    return "oops";
            }
        }

        //
        // Override the paint method for this control.
        //
        protected override void OnPaintBackground(PaintEventArgs pevent)
        {
            // Do Nothing >>> Do our own background painting
        }

        /// <summary>
        /// The off-screen bitmap is created on the first paint as a copy of the image shown then
        /// and is reused afterwards, so its size is that of the first image drawn. Nothing is
        /// painted while the current slot holds no image.
        /// </summary>
        protected override void OnPaint(PaintEventArgs e)
        {
           //
            // Draw it longhand.
            //
            Image vacuumStatusImage = VacuumStatusIcon48x48_UC.s_vacummImages[m_imageIndex];
            if (vacuumStatusImage != null)
            {
                if (m_memoryBitmap == null)
                {
                    m_memoryBitmap = new Bitmap(vacuumStatusImage);
                    m_memoryGraphics = Graphics.FromImage(m_memoryBitmap);
                }
                //
                // Setup the memory bitmap
                //
                Rectangle bitmapRectangle = new Rectangle(0, 0, vacuumStatusImage.Width, vacuumStatusImage.Height);
                // Centres the image across the control's width: a 48-wide image in a 60-wide
                // control lands at x = 6, and in the default 48-wide control at x = 0.
                Rectangle screenRectangle = new Rectangle((this.Width-vacuumStatusImage.Width)/2, 0, vacuumStatusImage.Width, vacuumStatusImage.Height);

                //
                // Handle the WarningActive color
                //
                Color fillColor = (m_warningActive) && (!m_blinkCycleOff) ? m_warningColor : m_BGcolor;
                // A single brush is created once and only recoloured afterwards. The warning
                // colour is used only while the warning is active and the blink is in its visible
                // half.
                if (m_brush == null)
                {
                    m_brush = new SolidBrush(fillColor);
                }
                m_brush.Color = fillColor;
                m_memoryGraphics.FillRectangle(m_brush, bitmapRectangle);


                // The image and overlay are skipped only when blinking is enabled and in the off
                // half, leaving just the fill colour; this gap is what makes the icon flash.
                if ((!m_iconBlinkEnable) || (!m_blinkCycleOff))
                {
                    //
                    // Fill the mini-status bitmap
                    //
                    m_memoryGraphics.DrawImage(vacuumStatusImage, bitmapRectangle, 0, 0, vacuumStatusImage.Width, vacuumStatusImage.Height, GraphicsUnit.Pixel, m_imageAttributes);

                    //
                    // Check for an overlaying Mini-State image.
                    //
                    MiniStatusImages overlayImageIndex = MiniStatusImages.None;
                    // An explicit mini status set on the base class picks the overlay directly.
                    // Any other value, such as Automatic, derives it from the vacuum status: OK
                    // gives a green check, low suction a yellow check, very low suction and every
                    // failure state a red X, and Unknown a question mark.
                    switch (m_miniStatus)
                    {
                    case MiniStatus_UC.MiniStatus_t.StatusUnknown:
                        overlayImageIndex = MiniStatusImages.QuestionMark;
                        break;
                    case MiniStatus_UC.MiniStatus_t.StatusNone:
                        overlayImageIndex = MiniStatusImages.None;
                        break;
                    case MiniStatus_UC.MiniStatus_t.StatusOK:
                        overlayImageIndex = MiniStatusImages.GreenChk;
                        break;
                    case MiniStatus_UC.MiniStatus_t.StatusCaution:
                        overlayImageIndex = MiniStatusImages.YellowChk;
                        break;
                    case MiniStatus_UC.MiniStatus_t.StatusFault:
                        overlayImageIndex = MiniStatusImages.RedX;
                        break;
                    default:
                        switch (m_vacuumStatus)
                        {
                        case VacuumStatus_t.VacuumOK:
                            overlayImageIndex = MiniStatusImages.GreenChk;
                            break;
                        case VacuumStatus_t.VacuumLowSuction:
                            overlayImageIndex = MiniStatusImages.YellowChk;
                            break;
                        case VacuumStatus_t.VacuumVeryLowSuction:
                        case VacuumStatus_t.VacuumNoSuction:
                        case VacuumStatus_t.VacuumNoPower:
                        case VacuumStatus_t.VacuumFailure:
                            overlayImageIndex = MiniStatusImages.RedX;
                            break;
                        case VacuumStatus_t.VacuumUnknown:
                        default:
                            overlayImageIndex = MiniStatusImages.QuestionMark;
                            break;
                        }
                        break;
                    }
                    // Only overlay values that compare above None are fetched and drawn.
                    if (overlayImageIndex > MiniStatusImages.None)
                    {
                        Image miniStatus = GetMiniStatusImage(overlayImageIndex);
                        if (miniStatus != null)
                        {
                            // Anchors the overlay to the bottom-right corner of the status image:
                            // a 16x16 mark on a 48x48 image is placed at (32, 32).
                            Rectangle overlayRectangle = new Rectangle(vacuumStatusImage.Width-miniStatus.Width, vacuumStatusImage.Height-miniStatus.Height, miniStatus.Width, miniStatus.Height);
                            m_memoryGraphics.DrawImage(miniStatus, overlayRectangle, 0, 0, miniStatus.Width, miniStatus.Height, GraphicsUnit.Pixel, m_imageAttributes);
                        }
                    }
                }

                //
                // Paint the final bitmap
                //
                e.Graphics.DrawImage(m_memoryBitmap, screenRectangle, 0, 0, vacuumStatusImage.Width, vacuumStatusImage.Height, GraphicsUnit.Pixel, m_imageAttributes);
            }
        }


        //////////////////////////////////////////////////////////////////////////////////////
        // Handle the blink timer to flash the icon's WarningActive and Error outline
        //////////////////////////////////////////////////////////////////////////////////////
        protected override void OnIconBlink(EventArgs e)
        {
            // A disposed control turns blinking off instead of touching its bitmap or repainting.
            if (IsDisposed)
            {
                m_iconBlinkEnable = false;
            }
            else
            {
                // In motion, the counter resets on every 6th tick and the frame advances.
                // Otherwise the cycle is 11 ticks long: the icon goes off at tick 5 and comes back
                // on at tick 11, which resets the counter, so it is hidden for six ticks and
                // visible for five.
                m_blinkCounter++;
                if (m_motionActive)
                {
                    if (m_blinkCounter > 5)
                    {
                        m_blinkCounter = 0;
                        // Writes the slot directly rather than through SetImageIndex, so the
                        // motion flags stay as they are; after the last motion frame the sequence
                        // returns to the base frame.
                        m_imageIndex = (m_imageIndex != (int)imageIndex.TBD_LastMotionIcon) ? m_imageIndex+1 : m_motionBaseIconIndex;
                        Invalidate();
                    }
                }
                else
                {
                    if (m_blinkCounter > 10)
                    {
                        m_blinkCounter = 0;
                        m_blinkCycleOff = false;
                        Invalidate();
                    }
                    else if (m_blinkCounter == 5)
                    {
                        m_blinkCycleOff = true;
                        Invalidate();
                    }
                }
                // Processes pending window messages, including the repaint just requested by
                // Invalidate, before the tick handler returns.
                Application.DoEvents();
            }
        }

        //////////////////////////////////////////////////////////////////////////////////////
        // private void InitializeComponent()
        // 
        // Reset some UC property stuff.
        //////////////////////////////////////////////////////////////////////////////////////
        private void InitializeComponent()
        {
            this.SuspendLayout();
            // 
            // VacuumStatusIcon48x48_UC properites
            // 
            m_text.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Regular);
            m_text.Location = new System.Drawing.Point(0, 26);
            m_text.Size = new System.Drawing.Size(48, 22);
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.Name = "VacuumStatusIcon48x48_UC";
            this.Size = new System.Drawing.Size(48, 48);
            this.BackColor = System.Drawing.Color.Ivory;
            this.ResumeLayout(false);
        }
    }
}
