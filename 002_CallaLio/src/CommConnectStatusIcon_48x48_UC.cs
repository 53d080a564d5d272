/*
 * Shows a 48x48 printer-connection icon. It picks one of four shared bitmaps from the connection
 * state, overlays a small status badge in the bottom-right corner, and can flash its icon and
 * warning background. Callers set PrinterCommStatus directly or through SetCommStatus. The setter
 * clears the blink and warning flags, chooses an image index via SetImageIndex and requests a
 * repaint. OnPaint composes background, icon and badge in an off-screen bitmap inherited from
 * MiniStatus_UC and copies it to the screen, while OnIconBlink moves the flash cycle between its
 * on and off halves.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace CallaLio
{
    /// <summary>
    /// Provides a status icon for printer communications.
    /// </summary>
    public class CommConnectStatusIcon_48x48_UC : MiniStatus_UC
    {
        /// <summary>
        /// Printer connection status. Indicates whether conection to printer
        /// is properly open.
        /// </summary>
        public enum PrinterCommStatus_t
        {
            /// <summary>
            /// Unknown is zero, so a new control starts as Unknown, which matches the grayed-out
            /// image at index 0 without the setter ever running.
            /// </summary>
            Unknown,    // offline
            Connecting, // starting up
            ConnectedOK,
            DisconnectedIdle, // disconnected but remote connections are enabled
            ConnectionFailed
        }
        /// <summary>
        /// Index to availalbe images for printer's connection status.
        /// </summary>
        public enum Images
        {
            /// <summary>
            /// These values double as indexes into s_images, so their order must match the slots
            /// the constructor fills.
            /// </summary>
            CommGrayedOut,
            CommOK,
            CommDisabled,
            CommFailed,
            /// <summary>
            /// Count is not an image; SetImageIndex accepts only indexes below it, so 0 to 3.
            /// </summary>
            Count          // limit
        }
        private System.ComponentModel.IContainer components;
        #region data members
        /// <summary>
        /// Current printer comm connection status state.
        /// </summary>
        PrinterCommStatus_t m_commStatus;
        /// <summary>
        /// Index to printer status image to display.
        /// </summary>
        int m_imageIndex;

        /// <summary>
        /// Shared by all instances and filled by the first constructor call; OnPaint indexes it
        /// with m_imageIndex.
        /// </summary>
        private static Image[] s_images;
        private bool m_blinkActive;
        /// <summary>
        /// Counts OnIconBlink calls within one flash cycle, running from 1 to 10 and reset to 0 on
        /// the eleventh call.
        /// </summary>
        int m_blinkCounter;
        /// <summary>
        /// True during the off half of a flash cycle; OnPaint then drops the warning color from the
        /// background and, when blinking, skips the icon.
        /// </summary>
        bool m_blinkCycleOff;
      #endregion

        /// <summary>
        /// Sets the status text font, places the text along the bottom edge using the current
        /// Height, hides it, then fixes the control at 48x48 with DPI scaling.
        /// </summary>
        private void InitializeComponent()
        {
            this.SuspendLayout();
            // 
            // status text
            // 
            this.m_text.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Regular);
            this.m_text.Location = new Point(0, Height - m_text.Height);
            this.m_text.Size = new Size(Width, 15);
            this.m_text.Visible = false;
            // 
            // CommConnectStatusIcon_48x48_UC
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.BackColor = System.Drawing.Color.Ivory;
            this.Name = "CommConnectStatusIcon_48x48_UC";
            this.Size = new System.Drawing.Size(48, 48);
            this.ResumeLayout(false);
        }
        public CommConnectStatusIcon_48x48_UC()
        {
            InitializeComponent();

            // Captured after InitializeComponent, so the Ivory set there becomes the normal fill
            // color that OnPaint uses.
            m_BGcolor = BackColor;
            // only load images from resrouces once.
            if (s_images == null)
            {
                // Sized for the four images listed before Images.Count, and each slot is keyed by
                // its Images value.
                s_images = new Image[4];
                s_images[(int)Images.CommGrayedOut] = Properties.Resources.Connection_Status_Grey_48X48;
                s_images[(int)Images.CommOK]        = Properties.Resources.Connection_Status_48X48;
                s_images[(int)Images.CommDisabled]  = Properties.Resources.Connection_Status_Network_Disable_48x48;
                s_images[(int)Images.CommFailed]    = Properties.Resources.Connection_Status_Network_Fail_48x48;
            } 
        }
        /// <summary>
        /// Releases the designer container, if one exists, before the base class cleans up.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Get or set printer connection status. This property will update the
        /// status bitmap and redraw it it the status has changed.
        /// </summary>
        public PrinterCommStatus_t PrinterCommStatus
        {
            get { return m_commStatus; }
            set
            {
                // Assigning the current value again does nothing, so it neither resets blinking
                // nor repaints.
                if (m_commStatus != value)
                {
                    m_commStatus        = value;
                    // Flashing and warning tied to the previous state are cleared before the new
                    // image is chosen.
                    m_blinkActive       = false;
                    m_warningActive     = false;
                    IconBlinkEnable     = false; // blink disabled
                    // Connecting shares the OK image with ConnectedOK; in automatic mode the badge
                    // drawn by OnPaint tells them apart, a yellow check versus a green check.
                    switch (value)
                    {
                        default                                 : SetImageIndex((int)Images.CommGrayedOut); break;
                        case PrinterCommStatus_t.Unknown        : SetImageIndex((int)Images.CommGrayedOut); break;
                        case PrinterCommStatus_t.Connecting     : SetImageIndex((int)Images.CommOK); break;
                        case PrinterCommStatus_t.ConnectedOK    : SetImageIndex((int)Images.CommOK) ; break;
                        case PrinterCommStatus_t.DisconnectedIdle: SetImageIndex((int)Images.CommDisabled) ; break;
                        case PrinterCommStatus_t.ConnectionFailed: SetImageIndex((int)Images.CommFailed) ; break;
                    }
                    Invalidate();
                }
            }
        }
        /// <summary>
        /// Set the status for an analogous PrinterStatus.CommState_t
        /// </summary>
        /// <param name="connectStatus">Comm connect state.</param>
        public void SetCommStatus(PrinterStatus.CommState_t connectStatus)
        {
            // Values of CommState_t that are not listed here leave the current status untouched
            // instead of falling back to Unknown.
            switch (connectStatus)
            {
                default : return;
                case PrinterStatus.CommState_t.Unknown          : PrinterCommStatus = PrinterCommStatus_t.Unknown; break;
                case PrinterStatus.CommState_t.Connecting       : PrinterCommStatus = PrinterCommStatus_t.Connecting; break;
                case PrinterStatus.CommState_t.Connected        : PrinterCommStatus = PrinterCommStatus_t.ConnectedOK; break;
                case PrinterStatus.CommState_t.DisconnectedIdle : PrinterCommStatus = PrinterCommStatus_t.DisconnectedIdle; break;
                case PrinterStatus.CommState_t.ConnectFailed    : PrinterCommStatus = PrinterCommStatus_t.ConnectionFailed; break;
           }
        }
        /// <summary>
        /// Set the new image index and marked control for redraw.
        /// </summary>
        /// <param name="index"></param>
        private void SetImageIndex(int index)
        {
            // Rejects a repeat of the current index and anything outside 0 to 3; for example
            // (int)Images.Count is 4 and is ignored, so OnPaint can index s_images directly.
            if (m_imageIndex!=index && index >= 0  && index < (int)Images.Count)
            {
                m_imageIndex = index;
                Invalidate();               
            }
        }
        /// <summary>
        /// Get a string name for current printer connection state.
        /// </summary>
        /// <returns>Current connection state.</returns>
        public override string ToString()
        {
            // Any value that is not listed falls to the default text.
            switch (m_commStatus)
            {
                case PrinterCommStatus_t.Unknown:           return "Connnection unknown"; 
                case PrinterCommStatus_t.Connecting:        return "Attempting connection...";
                case PrinterCommStatus_t.ConnectedOK:       return "Connnected";
                case PrinterCommStatus_t.DisconnectedIdle:  return "Remote connections disabled.";
                case PrinterCommStatus_t.ConnectionFailed:  return "Connnection failed";
                default:                                    return "oops" ;
            }
        }

        /// <summary>
        /// Skipping the default erase leaves the image area to OnPaint, which overwrites it from
        /// the memory bitmap.
        /// </summary>
        protected override void OnPaintBackground(PaintEventArgs pevent)
        {
            // do nothing
        }
        protected override void OnPaint(PaintEventArgs e)
        {
            // SetImageIndex keeps m_imageIndex in range; a null slot skips all drawing.
            Image image = s_images[m_imageIndex];
            if (image != null)
            {
                // create memory bitmap and needed graphic handles.
                if (m_memoryBitmap == null)
                {
                    // The buffer is created once, sized like the image drawn first, and reused on
                    // every later paint.
                    m_memoryBitmap = new Bitmap(image);
                    m_memoryGraphics = Graphics.FromImage(m_memoryBitmap);
                }
                // get rectangles in images and destination geoms.
                Rectangle imageRect = new Rectangle(0, 0, image.Width, image.Height);
                // Centers the icon horizontally at the top edge; a 48-pixel image in a control 60
                // pixels wide gets x = (60-48)/2 = 6.
                Rectangle destRect  = new Rectangle((Width-image.Width)/2, 0, image.Width, image.Height);
                // fill background with solid color.
                Color color = (m_warningActive && m_blinkCycleOff==false) ? m_warningColor : m_BGcolor;
                // The brush is created once and only its color changes; the warning color is used
                // only while a warning is active and the flash is in its on half.
                if (m_brush==null) 
                {
                    m_brush = new SolidBrush(color);
                }
                m_brush.Color = color;
                m_memoryGraphics.FillRectangle(m_brush, imageRect);

                // draw background and status icon.
                m_imageAttributes.SetColorKey(m_transparentColor,m_transparentColor);
                // Icon and badge are left out only when blinking is active and the cycle is in its
                // off half, which leaves just the background fill.
                if (m_blinkActive == false || m_blinkCycleOff == false)
                {
                    m_memoryGraphics.DrawImage(image, imageRect, 0, 0, image.Width, image.Height, GraphicsUnit.Pixel, m_imageAttributes);
                    // now draw mini-status icon.
                    MiniStatusImages status = MiniStatusImages.None;
                    // An explicit mini-status takes precedence; Automatic and any unlisted value
                    // derive the badge from the connection state instead.
                    switch (m_miniStatus)
                    {
                        case MiniStatus_t.StatusUnknown: status = MiniStatusImages.QuestionMark;    break;
                        case MiniStatus_t.StatusNone:   status = MiniStatusImages.None;         break;
                        case MiniStatus_t.StatusOK:     status = MiniStatusImages.GreenChk;     break;
                        case MiniStatus_t.StatusCaution: status = MiniStatusImages.YellowChk;   break;
                        case MiniStatus_t.StatusFault:  status = MiniStatusImages.RedX;         break;
                        case MiniStatus_t.Automatic:
                        default:
                            switch (m_commStatus)
                            {
                                case PrinterCommStatus_t.Unknown            : status = MiniStatusImages.QuestionMark  ; break;
                                case PrinterCommStatus_t.Connecting         : status = MiniStatusImages.YellowChk  ; break; 
                                case PrinterCommStatus_t.ConnectedOK        : status = MiniStatusImages.GreenChk  ; break;
                                case PrinterCommStatus_t.DisconnectedIdle   : status = MiniStatusImages.None  ; break;
                                case PrinterCommStatus_t.ConnectionFailed   : status = MiniStatusImages.RedX; break;
                                default: status = MiniStatusImages.RedX; break;
                            }
                            break;
                    }
                    // GetMiniStatusImage may return null, and in that case no badge is drawn.
                    if (status >= 0)
                    {
                        Image miniStatus = GetMiniStatusImage(status);
                        if (miniStatus != null)
                        {
                            // Anchors the badge to the icon's bottom-right corner; a 16x16 badge
                            // on a 48x48 icon lands at (32, 32).
                            Rectangle destRect2 = new Rectangle(image.Width - miniStatus.Width, image.Height - miniStatus.Height, miniStatus.Width, miniStatus.Height);
                            m_memoryGraphics.DrawImage(miniStatus, destRect2, 0, 0, miniStatus.Width, miniStatus.Height, GraphicsUnit.Pixel, m_imageAttributes);
                        }
                    }
                }
                // draw resulting memory bimap to display.
                e.Graphics.DrawImage(m_memoryBitmap, destRect, 0, 0, m_memoryBitmap.Width, m_memoryBitmap.Height, GraphicsUnit.Pixel, m_imageAttributes);
            }
        }
        /// <summary>
        /// Each call advances the flash cycle. Counts 1 to 4 keep it on, 5 turns it off, 6 to 10
        /// keep it off, and the eleventh call resets the count to 0 and turns it on. The off phase
        /// therefore lasts six calls and the on phase five.
        /// </summary>
        protected override void OnIconBlink(EventArgs e)
        {
            if (IsDisposed)
            {
                // On a disposed control, blinking is switched off and the method returns without
                // invalidating.
                IconBlinkEnable = false;
                return;
            }
            m_blinkCounter++;
            if (m_blinkCounter > 10)
            {
                m_blinkCounter = 0;
                m_blinkCycleOff = false;
                // Invalidate runs only at the two transitions, so calls that change nothing cause
                // no repaint.
                Invalidate();
            }
            else if (m_blinkCounter==5)
            {
                m_blinkCycleOff = true;
                Invalidate();
            }
        }
    }
}
