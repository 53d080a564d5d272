/*
 * Shows a printer's communication state as a 48x48 icon with a small status badge in its
 * lower-right corner. Callers set PrinterCommStatus directly or through SetCommStatus. The setter
 * picks one of four shared images through SetImageIndex and requests a repaint. OnPaint composes
 * the background, icon and badge in a memory bitmap held in base-class fields, then copies it to
 * the screen centered horizontally. OnIconBlink sets an off-phase flag from a call count, and
 * OnPaint reads that flag to flash the warning background and, when m_blinkActive is set, hide the
 * icon.
 */
#region using

using System;
using System.Drawing;
using System.Windows.Forms;

using CallaLio.Properties;
using Diag = System.Diagnostics;
using Collections = System.Collections;

#endregion using


namespace CallaLio
{
    public partial class CommConnectStatusIcon_48x48_UC : MiniStatus_UC
    {

        #region Enums

        /// <summary>
        /// Values are indexes into s_images, and Count only sizes the array and bounds
        /// SetImageIndex.
        /// </summary>
        public enum Images { CommGrayedOut = 0, CommOK = 1, CommDisabled=2, CommFailed=3, Count };

        /// <summary>
        /// Local connection states; SetCommStatus maps PrinterStatus.CommState_t onto them one to
        /// one.
        /// </summary>
        public enum PrinterCommStatus_t
        {
            Unknown = 0,
            Connecting = 1,
            ConnectedOK = 2,
            DisconnectedIdle = 3,
            ConnectionFailed = 4
        }

        #endregion Enums


        #region Variables
        private System.ComponentModel.IContainer components = null;
        PrinterCommStatus_t m_commStatus = PrinterCommStatus_t.Unknown;
        /// <summary>
        /// Starts at 0, the grayed-out image, which matches the initial Unknown status, so the
        /// first paint needs no setter call.
        /// </summary>
        int m_imageIndex;

        bool m_blinkActive;
        /// <summary>
        /// Counts OnIconBlink calls within one blink cycle and wraps to 0 after passing 10.
        /// </summary>
        int m_blinkCounter = 0;
        /// <summary>
        /// True during the off half of a blink cycle; OnPaint then drops the warning color and, if
        /// m_blinkActive is set, the icon as well.
        /// </summary>
        bool m_blinkCycleOff = false;

        /// <summary>
        /// Shared by every instance; the first control constructed fills it and later ones reuse
        /// the same Image objects.
        /// </summary>
        static Image[] s_images = null;

        #endregion Variables


        #region Constructors / Dispose

        public CommConnectStatusIcon_48x48_UC()
        {
            InitializeComponent();
            // Captures the Ivory back color set in InitializeComponent as the normal fill OnPaint
            // uses whenever the warning color is not showing.
            m_BGcolor = BackColor;
            // One-time load; only the first constructor call reads the resources.
            if (s_images == null)
            {
                // combine images of different type into single array.
                s_images = new Image[(int)Images.Count];
                s_images[(int)Images.CommGrayedOut] = CallaLio.Properties.Resources.Connection_Status_Grey_48X48;
                s_images[(int)Images.CommOK] = CallaLio.Properties.Resources.Connection_Status_48X48;
                s_images[(int)Images.CommDisabled] = CallaLio.Properties.Resources.Connection_Status_Network_Disable_48x48;
                s_images[(int)Images.CommFailed] = CallaLio.Properties.Resources.Connection_Status_Network_Fail_48x48;
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #endregion Constructors / Dispose


        #region ConnectionStatus

        /// <summary>
        /// Assigning a new value clears any blink and warning state, then selects the image for
        /// that state; assigning the current value does nothing.
        /// </summary>
        public PrinterCommStatus_t PrinterCommStatus
        {
            get { return m_commStatus; }
            set
            {
                if (m_commStatus != value)
                {
                    m_commStatus = value;
                    m_blinkActive = false;
                    m_warningActive = false;
                    IconBlinkEnable = false;

                    switch (value)
                    {
                        case PrinterCommStatus_t.Unknown:
                        default:
                            SetImageIndex((int)Images.CommGrayedOut);
                            break;

                        case PrinterCommStatus_t.Connecting:
                        // Connecting and ConnectedOK share one image, so in Automatic mini-status
                        // mode only the badge (yellow check versus green check) tells them apart.
                        case PrinterCommStatus_t.ConnectedOK:
                            SetImageIndex((int)Images.CommOK);
                            break;

                        case PrinterCommStatus_t.DisconnectedIdle:
                            SetImageIndex((int)Images.CommDisabled);
                            break;

                        case PrinterCommStatus_t.ConnectionFailed:
                            SetImageIndex((int)Images.CommFailed);
                            break;
                    }
                    // Needed even when SetImageIndex changed nothing: going from Connecting to
                    // ConnectedOK keeps image 1 but must still redraw the badge.
                    Invalidate();
                }
            }
        }


        /// <summary>
        /// A CommState_t value not listed here leaves the current status untouched.
        /// </summary>
        public void SetCommStatus(PrinterStatus.CommState_t connectStatus)
        {
            switch (connectStatus)
            {
                case PrinterStatus.CommState_t.Unknown:
                    PrinterCommStatus = PrinterCommStatus_t.Unknown;
                    break;

                case PrinterStatus.CommState_t.Connecting:
                    PrinterCommStatus = PrinterCommStatus_t.Connecting;
                    break;

                case PrinterStatus.CommState_t.Connected:
                    PrinterCommStatus = PrinterCommStatus_t.ConnectedOK;
                    break;

                case PrinterStatus.CommState_t.DisconnectedIdle:
                    PrinterCommStatus = PrinterCommStatus_t.DisconnectedIdle;
                    break;

                case PrinterStatus.CommState_t.ConnectFailed:
                    PrinterCommStatus = PrinterCommStatus_t.ConnectionFailed;
                    break;
            }
        }


        /// <summary>
        /// Ignores a repeat of the current index and any index outside 0 to 3, so an invalid value
        /// keeps the last good image.
        /// </summary>
        void SetImageIndex(int index)
        {
            if (m_imageIndex != index)
            {
                if ((index >= 0) && (index < (int)Images.Count))
                {
                    m_imageIndex = index;
                    Invalidate();
                }           
            }
        }


        /// <summary>
        /// Returns a status sentence for the current state, with a fixed fallback for values
        /// outside the enum.
        /// </summary>
        public override string ToString()
        {
            switch (m_commStatus)
            {
                case PrinterCommStatus_t.Unknown:
                    return "Connnection unknown";

                case PrinterCommStatus_t.Connecting:
                    return "Attempting connection...";

                case PrinterCommStatus_t.ConnectedOK:
                    return "Connnected";

                case PrinterCommStatus_t.DisconnectedIdle:
                    return "Remote connections disabled.";

                case PrinterCommStatus_t.ConnectionFailed:
                    return "Connnection failed";

                default:
                    return "oops";
            }
        }

        #endregion ConnectionStatus


        #region Drawing

        /// <summary>
        /// Left empty so no base background erase runs before OnPaint; the fill into the memory
        /// bitmap supplies the background behind the icon.
        /// </summary>
        protected override void OnPaintBackground(PaintEventArgs pevent)
        {

        }


        protected override void OnPaint(PaintEventArgs e)
        {
            Image image = s_images[m_imageIndex];
            if (image != null)
            {
                // The bitmap is built once, sized from the first image painted, and reused by
                // every later paint.
                if (m_memoryBitmap == null)     // create memory bitmap of same size as the image
                {
                    m_memoryBitmap = new Bitmap(image);
                    m_memoryGraphics = Graphics.FromImage(m_memoryBitmap);
                }

                Rectangle imageRect = new Rectangle(0, 0, image.Width, image.Height);
                // Centers horizontally in the control: with the 48-pixel width from
                // InitializeComponent and a 48-pixel image x is 0, while a 60-pixel-wide control
                // would give x = 6.
                Rectangle destRect = new Rectangle((Width - image.Width) / 2, 0, image.Width, image.Height);

                // The warning color shows only while a warning is active and the blink is in its
                // on phase, so a warning flashes between it and the normal color.
                Color bkgrdColor = (m_warningActive && !m_blinkCycleOff) ? m_warningColor : m_BGcolor;

                if (m_brush == null)
                {
                    m_brush = new SolidBrush(bkgrdColor);
                }
                m_brush.Color = bkgrdColor;
                m_memoryGraphics.FillRectangle(m_brush, imageRect);

                // Pixels of exactly the transparent color are skipped by every DrawImage that uses
                // m_imageAttributes: here the icon, the badge and the final copy to the screen.
                m_imageAttributes.SetColorKey(m_transparentColor, m_transparentColor);

                // The icon and badge are left out only when blinking is active and the cycle is in
                // its off phase; then only the background fill reaches the screen.
                if ((!m_blinkActive) || (!m_blinkCycleOff))
                {
                    m_memoryGraphics.DrawImage(image, imageRect, 0, 0, image.Width, image.Height, GraphicsUnit.Pixel, m_imageAttributes);


                    // determine status icon

                    MiniStatusImages statusIconType = MiniStatusImages.None;

                    // An explicit mini status overrides the connection state. Automatic, or any
                    // other value, derives the badge from m_commStatus instead.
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
                            switch (m_commStatus)
                            {
                                case PrinterCommStatus_t.Unknown:
                                    statusIconType = MiniStatusImages.QuestionMark;
                                    break;

                                case PrinterCommStatus_t.Connecting:
                                    statusIconType = MiniStatusImages.YellowChk;
                                    break;

                                case PrinterCommStatus_t.ConnectedOK:
                                    statusIconType = MiniStatusImages.GreenChk;
                                    break;

                                case PrinterCommStatus_t.DisconnectedIdle:
                                    // An idle, disabled connection gets no badge, so the disabled
                                    // image stands alone.
                                    statusIconType = MiniStatusImages.None;
                                    break;

                                case PrinterCommStatus_t.ConnectionFailed:
                                    statusIconType = MiniStatusImages.RedX;
                                    break;

                                default:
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
                            // Anchors the badge to the icon's bottom-right corner; for example, a
                            // 16x16 badge on a 48x48 icon lands at 32,32.
                            Rectangle image2Rect = new Rectangle((image.Width - image2.Width), (image.Height - image2.Height), image2.Width, image2.Height);
                            m_memoryGraphics.DrawImage(image2, image2Rect, 0, 0, image2.Width, image2.Height, GraphicsUnit.Pixel, m_imageAttributes);
                        }
                    }


                }

                // Copies the full memory bitmap to destRect in a single draw, applying the same
                // color key again.
                e.Graphics.DrawImage(m_memoryBitmap, destRect, 0, 0, m_memoryBitmap.Width, m_memoryBitmap.Height, GraphicsUnit.Pixel, m_imageAttributes);
            }
        }


        /// <summary>
        /// Each call counts one blink step; a disposed control switches blinking off instead.
        /// </summary>
        protected override void OnIconBlink(EventArgs e)
        {
            if (IsDisposed)
            {
                IconBlinkEnable = false;
                return;
            }

            m_blinkCounter++;
            // One cycle is 11 calls: the off phase starts at count 5, and at count 11 the counter
            // returns to 0 with the on phase restored, so the off phase covers counts 5 to 10.
            if (m_blinkCounter > 10)
            {
                // full cycle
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

        #endregion
    }
}
