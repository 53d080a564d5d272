/*
 * Draws a 48x48 paper-status icon control that maps a device paper state to one of nine shared
 * bitmaps and overlays a small corner status icon. SetPaperStatus turns PaperDevice states into
 * PaperStatus values. The PaperStatus setter clears the blink and warning flags, picks an image
 * index through SetImageIndex, and requests a repaint. SetImageIndex starts or stops a two-frame
 * motion animation. OnIconBlink steps that animation by editing m_imageIndex directly; in other
 * states it switches an on/off blink phase. OnPaint builds the icon, optional warning fill and
 * corner icon in an offscreen bitmap before copying it to the screen, using several flags and
 * drawing objects inherited from MiniStatus_UC.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Imaging;
using System.Windows.Forms;

namespace CallaLio
{
    public class PaperStatusIcon48x48_UC : MiniStatus_UC
    {
        /// <summary>
        /// Indexes into m_statusImages; Count is the array length and the upper bound SetImageIndex
        /// checks, so a new image needs a value before Count and a matching load in the
        /// constructor.
        /// </summary>
        public enum Images
        {
            PaperGrayedOutIcon = 0, PaperFullIcon = 1, PaperFaultedIcon = 2,
            PaperOKIcon = 3, PaperLowIcon = 4, PaperEmptyIcon = 5,
            PaperJammedIcon = 6, PaperAdvancingIcon = 7, PaperAdvancingLastIcon = 8, Count
        }

        /// <summary>
        /// PaperLow and PaperVeryLow share the low-roll image and differ only in the automatic
        /// corner icon, and PaperInUse and PaperInTest both show the advancing animation.
        /// </summary>
        public enum PaperStatus_t
        {
            PaperUnknown, PaperFull, PaperOK, PaperLow, PaperVeryLow, PaperEmpty,
            PaperFaulted, PaperJammed, PaperInUse, PaperInTest
        }
        /// <summary>
        /// Shared by every instance: loaded once by the first constructor call and never disposed
        /// by an instance.
        /// </summary>
        private static Image[] m_statusImages;
        private PaperStatus_t m_paperStatus;
        /// <summary>
        /// Current entry of m_statusImages; its default 0 is the gray image, matching the default
        /// PaperUnknown status, so a fresh control draws gray even though first setting
        /// PaperUnknown is a no-op.
        /// </summary>
        private int m_imageIndex;
        private IContainer components;
        /// <summary>
        /// Passed to every DrawImage call; owned by this instance and disposed in Dispose.
        /// </summary>
        private ImageAttributes m_imAttrib = new ImageAttributes();

        public PaperStatusIcon48x48_UC()
        {
            InitializeComponent();

            // Captures the BackColor set by InitializeComponent as the normal fill color OnPaint
            // uses when no warning shows.
            m_BGcolor = this.BackColor;
            // A color key with equal low and high bounds makes pixels of exactly
            // m_transparentColor skip drawing, so the filled background shows through the icon and
            // corner images.
            m_imAttrib.SetColorKey(m_transparentColor, m_transparentColor);

            // Only the first instance fills the static array; later instances reuse the same
            // images.
            if (m_statusImages == null)
            {
                m_statusImages = new Image[(int)Images.Count];
                m_statusImages[(int)Images.PaperGrayedOutIcon] = Properties.Resources.Paper_StatusRollGray_48x48;
                m_statusImages[(int)Images.PaperFullIcon] = Properties.Resources.Paper_StatusRollFull_48X48;
                m_statusImages[(int)Images.PaperFaultedIcon] = Properties.Resources.Paper_StatusFault_48X48;
                m_statusImages[(int)Images.PaperOKIcon] = Properties.Resources.Paper_StatusRollMed_48X48;
                m_statusImages[(int)Images.PaperLowIcon] = Properties.Resources.Paper_StatusRollLow_48X48;
                m_statusImages[(int)Images.PaperEmptyIcon] = Properties.Resources.Paper_StatusOut_48X48;
                m_statusImages[(int)Images.PaperJammedIcon] = Properties.Resources.Paper_StatusJamRedX_48X48;
                m_statusImages[(int)Images.PaperAdvancingIcon] = Properties.Resources.Paper_Advance_48X48;
                m_statusImages[(int)Images.PaperAdvancingLastIcon] = Properties.Resources.Paper_Advance2_48X48;
            }
        }

        /// <summary>
        /// The image attributes, offscreen bitmap and brush are released whether or not disposing
        /// is true; the static images stay loaded for other instances.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }

            if (m_imAttrib != null)
                m_imAttrib.Dispose();

            if (m_imageBitmap != null)
                m_imageBitmap.Dispose();

            if (m_brush != null)
                m_brush.Dispose();

            base.Dispose(disposing);
        }

        public PaperStatus_t PaperStatus
        {
            get
            {
                return m_paperStatus;
            }

            set
            {
                // bail out if state doesn't change to avoid flicker
                if (m_paperStatus != value)
                {
                    m_paperStatus = value;
                    // A new status drops any blink or warning state, so these must be set again
                    // after each status change if still wanted; SetImageIndex may re-enable blink
                    // calls for the motion animation.
                    m_blinkActive = false;
                    m_warningActive = false;
                    m_iconBlinkEnable = false;
                    switch (value)
                    {
                        case PaperStatus_t.PaperUnknown:
                            SetImageIndex((int)Images.PaperGrayedOutIcon);
                            break;

                        case PaperStatus_t.PaperFull:
                            SetImageIndex((int)Images.PaperFullIcon);
                            break;

                        case PaperStatus_t.PaperOK:
                            SetImageIndex((int)Images.PaperOKIcon);
                            break;

                        case PaperStatus_t.PaperLow:
                            SetImageIndex((int)Images.PaperLowIcon);
                            break;

                        // Very low uses the same roll image as low; the difference shows only in
                        // the automatic corner icon, yellow instead of green.
                        case PaperStatus_t.PaperVeryLow:
                            SetImageIndex((int)Images.PaperLowIcon);
                            break;

                        case PaperStatus_t.PaperEmpty:
                            SetImageIndex((int)Images.PaperEmptyIcon);
                            break;

                        case PaperStatus_t.PaperFaulted:
                            SetImageIndex((int)Images.PaperFaultedIcon);
                            break;

                        case PaperStatus_t.PaperJammed:
                            SetImageIndex((int)Images.PaperJammedIcon);
                            break;

                        case PaperStatus_t.PaperInUse:
                            SetImageIndex((int)Images.PaperAdvancingIcon);
                            break;

                        // Test mode reuses the advancing animation; OnPaint gives it a
                        // question-mark corner icon instead of the green check used for in-use.
                        case PaperStatus_t.PaperInTest:
                            SetImageIndex((int)Images.PaperAdvancingIcon);
                            break;

                        // Reached only for values outside the declared members, such as a cast
                        // integer.
                        default:
                            SetImageIndex((int)Images.PaperGrayedOutIcon);
                            break;
                    }
                    // this will cause Paint handler to execute (eventually)
                    Invalidate();
                }
            }
        }

        /// <summary>
        /// Goes through the PaperStatus setter, so repeating the current state does nothing. Device
        /// Low maps to PaperVeryLow, device and sensor faults both map to PaperFaulted, and a state
        /// not listed leaves the status unchanged because there is no default case.
        /// </summary>
        public void SetPaperStatus(PaperDevice.PaperState_t paperState)
        {
            switch (paperState)
            {
                case PaperDevice.PaperState_t.PaperDeviceUnknown:
                    PaperStatus = PaperStatus_t.PaperUnknown;
                    break;

                case PaperDevice.PaperState_t.PaperDeviceEmpty:
                    PaperStatus = PaperStatus_t.PaperEmpty;
                    break;

                case PaperDevice.PaperState_t.PaperDeviceLow:
                    PaperStatus = PaperStatus_t.PaperVeryLow;
                    break;

                case PaperDevice.PaperState_t.PaperDeviceOK:
                    PaperStatus = PaperStatus_t.PaperOK;
                    break;

                case PaperDevice.PaperState_t.PaperDeviceFull:
                    PaperStatus = PaperStatus_t.PaperFull;
                    break;

                case PaperDevice.PaperState_t.PaperDeviceJammed:
                    PaperStatus = PaperStatus_t.PaperJammed;
                    break;

                case PaperDevice.PaperState_t.PaperDeviceFault:
                    PaperStatus = PaperStatus_t.PaperFaulted;
                    break;

                case PaperDevice.PaperState_t.PaperSensorFault:
                    PaperStatus = PaperStatus_t.PaperFaulted;
                    break;

                case PaperDevice.PaperState_t.PaperInUse:
                    PaperStatus = PaperStatus_t.PaperInUse;
                    break;

                case PaperDevice.PaperState_t.PaperInTest:
                    PaperStatus = PaperStatus_t.PaperInTest;
                    break;
            }
        }

        private bool m_blinkActive;
        /// <summary>
        /// Counts OnIconBlink calls; reset to 0 when it passes 5 during motion or 10 while
        /// blinking.
        /// </summary>
        private int m_blinkCounter;
        /// <summary>
        /// True during the off phase of a blink cycle; OnPaint then skips the icon when blinking
        /// and drops the warning fill.
        /// </summary>
        private bool m_blinkCycleOff;
        /// <summary>
        /// First frame of the motion animation, to which OnIconBlink returns after
        /// PaperAdvancingLastIcon.
        /// </summary>
        private int m_motionBaseIconIndex;
        /// <summary>
        /// An out-of-range index or the index already shown is ignored, so a repeated status leaves
        /// a running animation alone. Entering PaperAdvancingIcon from rest starts motion and
        /// enables blink calls; any other index while moving stops motion.
        /// </summary>
        private void SetImageIndex(int index)
        {
            if ((m_imageIndex != index) && (index >= 0) && (index < (int)Images.Count))
            {
                m_imageIndex = index;
                if (!m_motionActive && index == (int)Images.PaperAdvancingIcon)
                {
                    m_motionActive = true;
                    m_motionBaseIconIndex = index;
                    m_iconBlinkEnable = true;
                    m_blinkActive = false;
                }
                else if (m_motionActive)
                {
                    // Both bounds are PaperAdvancingIcon, so only that index keeps the animation
                    // running; PaperAdvancingLastIcon set through this method ends it.
                    if (index >= (int)Images.PaperAdvancingIcon && index <= (int)Images.PaperAdvancingIcon)
                    {
                        m_iconBlinkEnable = true;
                        if (m_motionBaseIconIndex != index)
                        {
                            m_motionBaseIconIndex = index;
                        }
                    }
                    else
                    {
                        m_motionActive = false;
                        m_motionBaseIconIndex = (int)Images.PaperGrayedOutIcon;
                        // When called from the PaperStatus setter, m_blinkActive has just been
                        // cleared, so this turns blink calls off.
                        m_iconBlinkEnable = m_blinkActive;
                    }
                }
                else
                {
                    m_motionActive = false;
                }
                this.Invalidate();
            }
        }

        /// <summary>
        /// The label depends only on m_paperStatus, not on the animation frame being shown; an
        /// undeclared value gives "oops".
        /// </summary>
        public override string ToString()
        {
            switch (m_paperStatus)
            {
                case PaperStatus_t.PaperUnknown:
                    return "Unknown";

                case PaperStatus_t.PaperFull:
                    return "Full";

                case PaperStatus_t.PaperOK:
                    return "OK";

                case PaperStatus_t.PaperLow:
                    return "Low";

                case PaperStatus_t.PaperVeryLow:
                    return "VeryLow";

                case PaperStatus_t.PaperEmpty:
                    return "Empty";

                case PaperStatus_t.PaperFaulted:
                    return "Faulted";

                case PaperStatus_t.PaperJammed:
                    return "Jammed";

                case PaperStatus_t.PaperInUse:
                    return "In-Use";

                case PaperStatus_t.PaperInTest:
                    return "In-Test";

                default:
                    return "oops";
            }
        }

        /// <summary>
        /// Skipping the default background erase keeps each repaint to one draw; OnPaint fills the
        /// icon area itself, so erasing first would only add a visible flash.
        /// </summary>
        protected override void OnPaintBackground(PaintEventArgs pevent)
        {
            return;
        }

        // operation:
        // start with an empty bitmap the size of this class
        // verify valid images and indices
        // using bitmap draw warning color full bitmap
        // if blinking, and not in off part of cycle
        //     draw icon centered in his bitmap
        //     determine status icon to draw in corner and then draw it with blending
        // draw bitmap to display screen
        private Image m_iconImage;
        /// <summary>
        /// Offscreen buffer created at the control's size on the first paint and reused afterwards;
        /// it is not recreated if the control is resized.
        /// </summary>
        private Bitmap m_imageBitmap;
        protected override void OnPaint(PaintEventArgs e)
        {
            // OnIconBlink may have changed m_imageIndex since the last paint, so the image is
            // looked up each time.
            m_iconImage = m_statusImages[m_imageIndex];
            if (m_imageBitmap == null)
            {
                m_imageBitmap = new Bitmap(Width, Height);
            }

            Graphics imageGfx = Graphics.FromImage(m_imageBitmap);
            Rectangle source = new Rectangle(0, 0, m_iconImage.Width, m_iconImage.Height);
            // The icon is centered horizontally and top-aligned; a 48-pixel image in the 48-pixel
            // control gives x = (48 - 48) / 2 = 0, and only the icon-sized region of the buffer is
            // used.
            Rectangle dest = new Rectangle((Width - m_iconImage.Width) / 2, 0, m_iconImage.Width, m_iconImage.Height);
            // The warning color fills only while a warning is active and the blink is in its on
            // phase, so a warning flashes the background even when the icon itself is not
            // blinking.
            Color color = (m_warningActive && !m_blinkCycleOff) ? m_warningColor : m_BGcolor;
            // The brush is created once and recolored on each paint instead of being reallocated.
            if (m_brush == null)
            {
                m_brush = new SolidBrush(color);
            }
            m_brush.Color = color;
            imageGfx.FillRectangle(m_brush, source);
            // The icon and corner icon are drawn unless blinking is active and the cycle is in its
            // off phase, which leaves just the fill color.
            if (!m_blinkActive || !m_blinkCycleOff)
            {
                imageGfx.DrawImage(m_iconImage, source, 0, 0, m_iconImage.Width, m_iconImage.Height,
                    GraphicsUnit.Pixel, m_imAttrib);

                MiniStatusImages miniStatusIcon = MiniStatusImages.None;
                // An explicit mini status overrides the automatic choice; Automatic and any
                // undeclared value derive the corner icon from the paper status instead.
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
                    default:
                        switch (m_paperStatus)
                        {
                            case PaperStatus_t.PaperUnknown:
                                miniStatusIcon = MiniStatusImages.QuestionMark;
                                break;

                            case PaperStatus_t.PaperFull:
                            case PaperStatus_t.PaperOK:
                            case PaperStatus_t.PaperLow:
                                miniStatusIcon = MiniStatusImages.GreenChk;
                                break;

                            case PaperStatus_t.PaperVeryLow:
                                miniStatusIcon = MiniStatusImages.YellowChk;
                                break;

                            case PaperStatus_t.PaperEmpty:
                            case PaperStatus_t.PaperFaulted:
                            case PaperStatus_t.PaperJammed:
                                miniStatusIcon = MiniStatusImages.RedX;
                                break;

                            case PaperStatus_t.PaperInUse:
                                miniStatusIcon = MiniStatusImages.GreenChk;
                                break;

                            case PaperStatus_t.PaperInTest:
                                miniStatusIcon = MiniStatusImages.QuestionMark;
                                break;

                            default:
                                miniStatusIcon = MiniStatusImages.RedX;
                                break;
                        }
                        break;
                }

                if (miniStatusIcon >= 0)
                {
                    // A null image from GetMiniStatusImage means no corner icon is drawn.
                    Image miniStatusImage = GetMiniStatusImage(miniStatusIcon);
                    if (miniStatusImage != null)
                    {
                        // Anchors the corner icon to the bottom-right of the icon area; a 16x16
                        // image on a 48x48 icon would land at (32, 32).
                        Rectangle miniStatusRectangle = new Rectangle(m_iconImage.Width - miniStatusImage.Width,
                                                                      m_iconImage.Height - miniStatusImage.Height,
                                                                      miniStatusImage.Width,
                                                                      miniStatusImage.Height);

                        imageGfx.DrawImage(miniStatusImage, miniStatusRectangle,
                                        0, 0, miniStatusImage.Width, miniStatusImage.Height,
                                        GraphicsUnit.Pixel, m_imAttrib);
                    }
                }
            }
            // Copies the icon-sized region of the buffer to the centered destination; the same
            // color key applies again, so pixels still in m_transparentColor stay undrawn on
            // screen.
            e.Graphics.DrawImage(m_imageBitmap, dest, 0, 0, m_iconImage.Width, m_iconImage.Height, GraphicsUnit.Pixel,
                        m_imAttrib);
            imageGfx.Dispose();
        }

        /// <summary>
        /// In motion, every sixth call moves from PaperAdvancingIcon to PaperAdvancingLastIcon and
        /// back to the base frame. Otherwise the off phase begins when the counter reaches 5, and
        /// when it passes 10 it resets to 0 and the on phase returns, giving 6 calls off and 5 on
        /// per cycle.
        /// </summary>
        protected override void OnIconBlink(EventArgs e)
        {
            // A disposed control clears m_iconBlinkEnable and returns without touching the image.
            if (IsDisposed)
            {
                m_iconBlinkEnable = false;
                return;
            }
            m_blinkCounter++;
            if (m_motionActive)
            {
                if (m_blinkCounter > 5)
                {
                    m_blinkCounter = 0;
                    if (m_imageIndex == (int)Images.PaperAdvancingLastIcon)
                    {
                        // The frame is changed directly rather than through SetImageIndex, so the
                        // motion state is left as it is.
                        m_imageIndex = m_motionBaseIconIndex;
                    }
                    else
                    {
                        m_imageIndex++;
                    }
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
            // Pumps pending window messages so the repaint just requested can happen during this
            // call.
            System.Windows.Forms.Application.DoEvents();
        }

        /// <summary>
        /// Places the inherited text label in the lower 22 pixels of the 48x48 control, starting at
        /// y = 26.
        /// </summary>
        private void InitializeComponent()
        {
            this.SuspendLayout();
            this.m_text.Location = new System.Drawing.Point(0, 26);
            this.m_text.Size = new System.Drawing.Size(48, 22);
            // 
            // PaperStatusIcon48x48_UC
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.BackColor = Color.Ivory;
            this.Name = "PaperStatusIcon48x48_UC";
            this.Size = new System.Drawing.Size(48, 48);
            this.ResumeLayout(false);
        }
    }
}
