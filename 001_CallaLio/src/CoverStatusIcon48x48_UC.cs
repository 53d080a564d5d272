/*
 * Shows a printer cover's state as a 48x48 icon with a corner status badge, and animates a
 * sequence of cover frames for the close-to-continue state. Setting CoverStatus picks a frame
 * through SetImageIndex, which also starts or stops a motion mode depending on whether the frame
 * lies in the CoverOpen3 to CoverClosed range. Depending on that mode, OnIconBlink either steps
 * the frame sequence or toggles an off phase that flashes the warning background and hides the
 * icon. OnPaint composes the background, frame and badge in a base-class memory bitmap, then
 * copies it centered to the screen. The frame images are loaded once into a static array shared by
 * all instances.
 */
#region using

using System;
using System.Drawing;
using System.Windows.Forms;

using CallaLio.Properties;
using Collections = System.Collections;

using System.Runtime.Serialization; // for SerializationInfo
using System.Runtime.Serialization.Formatters;

#endregion using


namespace CallaLio
{
    public partial class CoverStatusIcon48x48_UC : MiniStatus_UC
    {
        #region enums

        /// <summary>
        /// Cover states set through CoverStatus; each one maps to a starting frame and, in
        /// Automatic mini-status mode, to a badge.
        /// </summary>
        public enum CoverStatus_t
        {
            CoverUnknown = 0,
            CoverOK = 1,
            CoverIsOpen = 2,
            CoverIsClosed = 3,
            CoverCloseToContinue = 4,
            CoverFailToOpenFault = 5
        }


        /// <summary>
        /// Values are indexes into s_coverImages: 0 grayed, 1 OK, 2 open, 3 to 6 the motion frames
        /// Open3, Open2, Open1 and Closed, and 7 unable to open; imageCount (8) sizes the array.
        /// </summary>
        public enum imageIndex { CoverGrayedOut = 0, CoverOKIcon, CoverOpen, CoverOpen3, CoverOpen2, CoverOpen1, CoverClosed, CoverUnableToOpen, imageCount };

        #endregion enums

        #region variables

        private CoverStatus_t m_coverStatus = CoverStatus_t.CoverUnknown;
        /// <summary>
        /// Current frame; during motion OnIconBlink advances it directly, bypassing SetImageIndex.
        /// </summary>
        int m_imageIndex;

        /// <summary>
        /// Counts OnIconBlink calls; in motion mode it wraps after 5, otherwise after 10.
        /// </summary>
        int m_blinkCounter = 0;
        bool m_blinkCycleOff = false;
        /// <summary>
        /// Frame the motion sequence returns to after CoverClosed; it is 0 when no motion is
        /// running.
        /// </summary>
        int m_motionBaseIconIndex;

        #endregion variables

        static Image[] s_coverImages;


        #region Constructors

        public CoverStatusIcon48x48_UC()
        {
            InitializeComponent();
            m_BGcolor = BackColor;

            // The color key is set once here and then holds for every DrawImage that uses
            // m_imageAttributes, because this class does not change it in OnPaint.
            m_imageAttributes.SetColorKey(m_transparentColor, m_transparentColor);

            if (s_coverImages == null)
            {
                s_coverImages = new Image[(int)imageIndex.imageCount];      // static
                // Several indexes share one resource: GrayedOut, OKIcon and Closed use the same
                // image, and Open and Open1 use the same image, so those states differ only by
                // badge or by animation.
                s_coverImages[(int)imageIndex.CoverGrayedOut] = CallaLio.Properties.Resources.Cover_ClosedBlu_48X48;
                s_coverImages[(int)imageIndex.CoverOKIcon] = CallaLio.Properties.Resources.Cover_ClosedBlu_48X48;
                s_coverImages[(int)imageIndex.CoverOpen] = CallaLio.Properties.Resources.Cover_OpenBluL1_48X48;
                s_coverImages[(int)imageIndex.CoverOpen3] = CallaLio.Properties.Resources.Cover_OpenBluL3_48X48;
                s_coverImages[(int)imageIndex.CoverOpen2] = CallaLio.Properties.Resources.Cover_OpenBluL2_48X48;
                s_coverImages[(int)imageIndex.CoverOpen1] = CallaLio.Properties.Resources.Cover_OpenBluL1_48X48;
                s_coverImages[(int)imageIndex.CoverClosed] = CallaLio.Properties.Resources.Cover_ClosedBlu_48X48;
                s_coverImages[(int)imageIndex.CoverUnableToOpen] = CallaLio.Properties.Resources.Cover_UnableToOpen_48x48;
            }
            // Runs after InitializeComponent, so the text label starts hidden whatever that setup
            // left it as.
            m_text.Visible = false;
        }

        #endregion Constructors


        #region Cover

        /// <summary>
        /// A new value clears blinking and warning, after which SetImageIndex may turn blinking
        /// back on for the motion frames; repeating the current value changes nothing.
        /// </summary>
        public CoverStatus_t CoverStatus
        {
            get { return m_coverStatus; }
            set
            {
                if (m_coverStatus != value)
                {
                    m_coverStatus = value;
                    m_iconBlinkEnable = false;
                    m_warningActive = false;

                    switch (value)
                    {
                        case CoverStatus_t.CoverUnknown:
                        default:
                            SetImageIndex((int)imageIndex.CoverGrayedOut);
                            break;

                        case CoverStatus_t.CoverOK:
                            SetImageIndex((int)imageIndex.CoverOKIcon);
                            break;

                        case CoverStatus_t.CoverIsOpen:
                            SetImageIndex((int)imageIndex.CoverOpen);
                            break;

                        case CoverStatus_t.CoverIsClosed:
                            SetImageIndex((int)imageIndex.CoverClosed);
                            break;

                        case CoverStatus_t.CoverCloseToContinue:
                            // Close-to-continue starts on CoverOpen3, the first motion frame, and
                            // that index is what makes SetImageIndex start the animation.
                            SetImageIndex((int)imageIndex.CoverOpen3);
                            break;

                        case CoverStatus_t.CoverFailToOpenFault:
                            SetImageIndex((int)imageIndex.CoverUnableToOpen);
                            break;
                    }
                    Invalidate();
                }
            }
        }


        /// <summary>
        /// Returns early on a repeat of the current frame or on anything outside 0 to 7; otherwise
        /// it stores the frame and updates motion mode around it.
        /// </summary>
        void SetImageIndex(int index)
        {
            if (m_imageIndex != index)
            {
                if ((index >= 0) && (index < (int)imageIndex.imageCount))
                {
                    m_imageIndex = index;

                    // Only CoverOpen3 starts motion mode: it records that index as the base frame
                    // and enables blinking with the icon visible.
                    if (!m_motionActive && (index == (int)imageIndex.CoverOpen3))
                    {
                        m_motionActive = true;
                        m_motionBaseIconIndex = index;
                        m_iconBlinkEnable = true;
                        m_blinkCycleOff = false;
                    }

                    else if (m_motionActive)
                    {
                        // While in motion, a frame outside 3 to 6 ends it, for example CoverIsOpen
                        // (2) or CoverUnableToOpen (7). A frame inside the range keeps blinking on
                        // and becomes the new base, so setting CoverIsClosed (6) leaves the
                        // animation parked on the closed frame.
                        if ((index < (int)imageIndex.CoverOpen3) || (index > (int)imageIndex.CoverClosed))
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
        }


        /// <summary>
        /// Returns a short label for the current state, with a fixed fallback for values outside
        /// the enum.
        /// </summary>
        public override string ToString()
        {
            switch (m_coverStatus)
            {
                default:
                    return "oops";

                case CoverStatus_t.CoverUnknown:
                    return "unknown";

                case CoverStatus_t.CoverOK:
                    return "OK";

                case CoverStatus_t.CoverIsOpen:
                    return "cover-open";

                case CoverStatus_t.CoverIsClosed:
                    return "cover-closed";

                case CoverStatus_t.CoverCloseToContinue:
                    return "close to continue";

                case CoverStatus_t.CoverFailToOpenFault:
                    return "failed to open";
            }

        }

        #endregion Cover


        #region Drawing

        /// <summary>
        /// Left empty so no base background erase runs before OnPaint; the fill into the memory
        /// bitmap supplies the background.
        /// </summary>
        protected override void OnPaintBackground(PaintEventArgs pevent)
        {

        }


        protected override void OnPaint(PaintEventArgs e)
        {
            Image image = s_coverImages[m_imageIndex];
            if (image != null)
            {
                // Built once from the first frame painted and reused afterwards; every frame is
                // drawn at 0,0 at the image's own size.
                if (m_memoryBitmap == null)     // create memory bitmap of same size as the image
                {
                    m_memoryBitmap = new Bitmap(image);
                    m_memoryGraphics = Graphics.FromImage(m_memoryBitmap);
                }


                Rectangle imageRect = new Rectangle(0, 0, image.Width, image.Height);
                Rectangle destRect = new Rectangle((Width - image.Width) / 2, 0, image.Width, image.Height);

                // During motion m_blinkCycleOff stays false, so an active warning color stays
                // solid; outside motion it flashes with the off phase.
                Color bkgrdColor = (m_warningActive && !m_blinkCycleOff) ? m_warningColor : m_BGcolor;

                if (m_brush == null)
                {
                    m_brush = new SolidBrush(bkgrdColor);
                }
                m_brush.Color = bkgrdColor;
                m_memoryGraphics.FillRectangle(m_brush, imageRect);


                // In motion mode the off flag stays false, so every frame is drawn; only ordinary
                // blinking hides the icon, during its off phase.
                if (!m_iconBlinkEnable || !m_blinkCycleOff)
                {
                    m_memoryGraphics.DrawImage(image, imageRect, 0, 0, image.Width, image.Height, GraphicsUnit.Pixel, m_imageAttributes);

                    // determine status icon

                    MiniStatusImages statusIconType = MiniStatusImages.None;

                    // An explicit mini status overrides the cover state. Automatic, or any other
                    // value, derives the badge from m_coverStatus.
                    switch (m_miniStatus)
                    {
                        case MiniStatus_t.StatusUnknown:
                            statusIconType = MiniStatusImages.QuestionMark;
                            break;

                        case MiniStatus_t.StatusNone:
                            statusIconType = MiniStatusImages.None;
                            break;

                        case MiniStatus_t.StatusOK:
                            statusIconType = MiniStatusImages.GreenChk;
                            break;

                        case MiniStatus_t.StatusCaution:
                            statusIconType = MiniStatusImages.YellowChk;
                            break;

                        case MiniStatus_t.StatusFault:
                            statusIconType = MiniStatusImages.RedX;
                            break;

                        case MiniStatus_t.Automatic:
                        default:
                            switch (m_coverStatus)
                            {
                                // Unknown and undefined cover values get a question mark, a failed
                                // open gets a red X, and every other state gets a green check.
                                case CoverStatus_t.CoverUnknown:
                                default:
                                    statusIconType = MiniStatusImages.QuestionMark;
                                    break;

                                case CoverStatus_t.CoverOK:
                                    statusIconType = MiniStatusImages.GreenChk;
                                    break;

                                case CoverStatus_t.CoverIsOpen:
                                    statusIconType = MiniStatusImages.GreenChk;
                                    break;

                                case CoverStatus_t.CoverIsClosed:
                                    statusIconType = MiniStatusImages.GreenChk;
                                    break;

                                case CoverStatus_t.CoverCloseToContinue:
                                    statusIconType = MiniStatusImages.GreenChk;
                                    break;

                                case CoverStatus_t.CoverFailToOpenFault:
                                    statusIconType = MiniStatusImages.RedX;
                                    break;
                            }
                            break;
                    }



                    // draw status icon

                    if (statusIconType >= 0)
                    {
                        Image image2 = GetMiniStatusImage(statusIconType);
                        if (image2 != null)
                        {
                            // Anchors the badge to the frame's bottom-right corner; a 16x16 badge
                            // on a 48x48 frame sits at 32,32.
                            Rectangle image2Rect = new Rectangle((image.Width - image2.Width), (image.Height - image2.Height), image2.Width, image2.Height);
                            m_memoryGraphics.DrawImage(image2, image2Rect, 0, 0, image2.Width, image2.Height, GraphicsUnit.Pixel, m_imageAttributes);
                        }
                    }

                }


                // Copies a region the size of the current frame from the memory bitmap to the
                // centered destination, with the color key applied.
                e.Graphics.DrawImage(m_memoryBitmap, destRect, 0, 0, image.Width, image.Height, GraphicsUnit.Pixel, m_imageAttributes);
            }
        }


        /// <summary>
        /// Each call is one step; a disposed control switches blinking off and returns.
        /// </summary>
        protected override void OnIconBlink(EventArgs e)
        {
            if (IsDisposed)
            {
                m_iconBlinkEnable = false;
                return;
            }

            m_blinkCounter++;
            if (m_motionActive)
            {
                // Motion advances every 6th call, stepping through Open3 (3), Open2 (4), Open1 (5)
                // and Closed (6), then back to the base frame. With a base of 3, the loop covers
                // four frames every 24 calls.
                if (m_blinkCounter > 5)
                {
                    // full cycle
                    m_blinkCounter = 0;
                    m_imageIndex = (m_imageIndex != (int)imageIndex.CoverClosed) ? ++m_imageIndex : m_motionBaseIconIndex;
                    Invalidate();
                }
            }
            else
            {
                // Ordinary blink runs an 11-call cycle: the icon goes off at count 5 and comes
                // back on with the counter reset to 0 once it passes 10.
                if (m_blinkCounter > 10)
                {
                    // full cycle
                    m_blinkCounter = 0;
                    m_blinkCycleOff = false;
                    Invalidate();
                }
                else
                    if (m_blinkCounter == 5)
                    {
                        m_blinkCycleOff = true;
                        Invalidate();
                    }
            }
            // Processes pending window messages before returning, so the repaint queued by
            // Invalidate can run during this call.
            Application.DoEvents();
        }

        #endregion Drawing
    }
}
