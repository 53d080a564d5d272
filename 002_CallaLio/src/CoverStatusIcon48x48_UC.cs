/*
 * Shows a 48x48 printer-cover icon chosen from eight shared bitmaps by the cover state, with a
 * status badge and optional flashing. Setting CoverStatus clears blinking and warning, then
 * SetImageIndex picks the image. Reaching the CoverOpen3 index starts a motion mode and enables
 * blinking. OnIconBlink then either steps the image through indexes 3 to 6 and back, or, outside
 * motion, moves the flash cycle between its on and off halves. OnPaint composes background, icon
 * and badge in an off-screen bitmap and copies it to the screen.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace CallaLio
{
    /// <summary>
    /// Create icon from ICE border and state images that represents the 
    /// printers state.
    /// </summary>
    public class CoverStatusIcon48x48_UC : MiniStatus_UC
    {
        /// <summary>
        /// Printer cover status.
        /// </summary>
        public enum CoverStatus_t
        {
            /// <summary>
            /// CoverUnknown is zero, so a new control starts in it and shows image 0 before the
            /// setter is ever used.
            /// </summary>
            CoverUnknown,
            CoverOK,
            CoverIsOpen,
            CoverIsClosed,
            CoverCloseToContinue,
            CoverFailToOpenFault
        }


        /// <summary>
        /// Index to statue image bands available.
        /// </summary>
        public enum imageIndex
        {                       // status
            /// <summary>
            /// These values are indexes into s_coverImages; CoverOpen3 through CoverClosed (3 to 6)
            /// form the sequence that OnIconBlink steps through in motion mode.
            /// </summary>
            CoverGrayedOut,     // unknown (offline)
            CoverOKIcon,        // OK
            CoverOpen,          // open
            CoverOpen3,         // Open, 3/4:closed 1/4:open
            CoverOpen2,         // Open, 2/4:closed 2/4:open
            CoverOpen1,         // Open, 1/4:closed 3/4:open
            CoverClosed,        // closed
            CoverUnableToOpen,  // Unable to open
            /// <summary>
            /// SetImageIndex accepts only indexes below this value, which is 8.
            /// </summary>
            imageCount          // limit (always last)
        }
        #region data members
        /// <summary>
        /// Current printer cover status state.
        /// </summary>
        private CoverStatus_t   m_coverStatus;        
        /// <summary>
        /// Index to printer status image to display.
        /// </summary>
        private int             m_imageIndex;

        /// <summary>
        /// Shared by all instances and filled once; several slots reuse the same resource.
        /// </summary>
        private static Image[]  s_coverImages;
        /// <summary>
        /// Counts OnIconBlink calls; in motion mode it times the frame steps, otherwise the flash
        /// cycle.
        /// </summary>
        int m_blinkCounter;
        bool m_blinkCycleOff;
        /// <summary>
        /// The index the motion loop returns to after CoverClosed; it is set when motion starts or
        /// when a new index from 3 to 6 arrives while motion runs.
        /// </summary>
        int m_motionBaseIconIndex;
        #endregion

        private void InitializeComponent()
        {
            this.SuspendLayout();
            // 
            // status text
            // 
            this.m_text.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Regular);
            // 
            // CoverStatusIcon48x48_UC
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.BackColor = System.Drawing.Color.Ivory;
            this.IconNameVisible = true;
            this.Name = "CoverStatusIcon48x48_UC";
            this.ResumeLayout(false);
        }

        public CoverStatusIcon48x48_UC()
            : base() 
        {
            InitializeComponent();

            m_BGcolor = BackColor;
            // The transparent color key is set once here, and OnPaint relies on it for both the
            // icon and the badge.
            m_imageAttributes.SetColorKey(m_transparentColor,m_transparentColor);
            // only load images from resrouces once.
            if (s_coverImages == null)
            {
                // Eight slots, one per imageIndex value before imageCount; slots 3 to 6 are the
                // frames the motion loop cycles through.
                s_coverImages                   = new Image[8];

                s_coverImages[ 0] = Properties.Resources.Cover_ClosedBlu_48X48  ; // Grayed out (offline)
                s_coverImages[ 1] = Properties.Resources.Cover_ClosedBlu_48X48  ; // Cover closed
                s_coverImages[ 2] = Properties.Resources.Cover_OpenBluL1_48X48  ; // Cover open
                s_coverImages[ 3] = Properties.Resources.Cover_OpenBluL3_48X48  ; // Close to continue
                s_coverImages[ 4] = Properties.Resources.Cover_OpenBluL2_48X48  ; 
                s_coverImages[ 5] = Properties.Resources.Cover_OpenBluL1_48X48  ; 
                s_coverImages[ 6] = Properties.Resources.Cover_ClosedBlu_48X48  ; // Cover closed
                s_coverImages[ 7] = Properties.Resources.Cover_UnableToOpen_48x48;
            }
        }
        /// <summary>
        /// Get or set printer cover status. This property will update the
        /// status bitmap and redraw it it the status has changed.
        /// </summary>
        public CoverStatus_t CoverStatus
        {
            get { return m_coverStatus; }
            set
            {
                // A repeated value is ignored, so an ongoing animation or flash is not reset.
                if (m_coverStatus != value)
                {
                    m_coverStatus       = value;
                    // Blinking is cleared before SetImageIndex, which turns it back on when the
                    // new index starts or continues motion. Swapping these steps would leave
                    // m_iconBlinkEnable false for motion that has just started.
                    m_iconBlinkEnable   = false;
                    m_warningActive     = false;
                    // CoverCloseToContinue maps to index 3, which starts motion; CoverIsClosed
                    // maps to 6; unlisted values share image 0 with CoverUnknown.
                    switch (value)
                    {
                        default:
                        case CoverStatus_t.CoverUnknown         : SetImageIndex(0); break;
                        case CoverStatus_t.CoverOK              : SetImageIndex(1); break; 
                        case CoverStatus_t.CoverIsOpen          : SetImageIndex(2); break; // Cover open
                        case CoverStatus_t.CoverIsClosed        : SetImageIndex(6); break;
                        case CoverStatus_t.CoverCloseToContinue : SetImageIndex(3); break; // Cover open
                        case CoverStatus_t.CoverFailToOpenFault : SetImageIndex(7); break; // unable to open
 
                    }
                    Invalidate();
                }
            }
        }
        /// <summary>
        /// Set the new image index and marked control for redraw.
        /// </summary>
        /// <param name="index"></param>
        private void SetImageIndex(int index)
        {
            // Ignores a repeat of the current index and anything outside 0 to 7. Index 3 with
            // motion off starts motion with base 3. With motion on, an index from 3 to 6 keeps it
            // running and becomes the new base, and any other index ends it. For example,
            // CoverCloseToContinue sets 3 and starts motion, then CoverIsOpen sets 2, which is
            // below 3 and stops it.
            if (m_imageIndex!=index && index >= 0  && index < (int)imageIndex.imageCount)
            {
                m_imageIndex = index;
                if (m_motionActive==false && index == (int)imageIndex.CoverOpen3)
                {
                    m_motionActive = true;
                    m_motionBaseIconIndex = index;
                    m_iconBlinkEnable = true;
                }
                else if (m_motionActive)
                {
                    if (index <(int)imageIndex.CoverOpen3 || index  > (int)imageIndex.CoverClosed)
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
        /// Get a string name for current printer cover state.
        /// </summary>
        /// <returns>Current cover state.</returns>
        public override string ToString()
        {
            switch (m_coverStatus)
            {
                // Unlisted values return the default text; the position of the default case does
                // not change the result.
                default                             : return "oops"                 ;
                case CoverStatus_t.CoverUnknown     : return "unknown"              ; 
                case CoverStatus_t.CoverOK          : return "OK"                   ;
                case CoverStatus_t.CoverIsOpen      : return "cover-open"           ; 
                case CoverStatus_t.CoverIsClosed    : return "cover-closed"         ; 
                case CoverStatus_t.CoverCloseToContinue: return "close to continue" ; 
                case CoverStatus_t.CoverFailToOpenFault: return "failed to open";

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
            // Reads whatever index SetImageIndex or the motion step in OnIconBlink last stored; a
            // null slot skips all drawing.
            Image image = s_coverImages[m_imageIndex];
            if (image != null)
            {
                // create memory bitmap and needed graphic handles.
                if (m_memoryBitmap == null)
                {
                    m_memoryBitmap = new Bitmap(image);
                    m_memoryGraphics = Graphics.FromImage(m_memoryBitmap);
                }
                // get rectangles in images and destination geoms.
                Rectangle imageRect = new Rectangle(0, 0, image.Width, image.Height);
                // Centers horizontally at the top edge; with a 48-pixel image in a control 48
                // pixels wide the x offset is 0.
                Rectangle destRect  = new Rectangle((Width-image.Width)/2, 0, image.Width, image.Height);
                // fill background with solid color.
                Color color = (m_warningActive && m_blinkCycleOff==false) ? m_warningColor : m_BGcolor;
                // The brush is created once and only its color changes; the warning color shows
                // only while a warning is active and the flash is in its on half.
                if (m_brush==null) 
                {
                    m_brush = new SolidBrush(color);
                }
                m_brush.Color = color;
                m_memoryGraphics.FillRectangle(m_brush, imageRect);

                // draw background and status icon.
                if (m_iconBlinkEnable == false || m_blinkCycleOff == false)
                {
                    // Drawn unless blinking is enabled and the flash is in its off half, which
                    // leaves just the background fill.
                    m_memoryGraphics.DrawImage(image, imageRect, 0, 0, image.Width, image.Height, GraphicsUnit.Pixel, m_imageAttributes);
                    // now draw mini-status icon.
                    MiniStatusImages status = MiniStatusImages.None;
                    // In automatic mode the badge is a question mark for unknown, a red X for a
                    // failure to open, and a green check for every other listed state.
                    switch (m_miniStatus)
                    {
                        case MiniStatus_t.StatusUnknown: status = MiniStatusImages.QuestionMark;    break;
                        case MiniStatus_t.StatusNone:   status = MiniStatusImages.None;         break;
                        case MiniStatus_t.StatusOK:     status = MiniStatusImages.GreenChk;     break;
                        case MiniStatus_t.StatusCaution: status = MiniStatusImages.YellowChk;   break;
                        case MiniStatus_t.StatusFault:  status = MiniStatusImages.RedX;         break;
                        case MiniStatus_t.Automatic:
                        default:
                            switch (m_coverStatus)
                            {
                                case CoverStatus_t.CoverUnknown     : status = MiniStatusImages.QuestionMark; break;
                                case CoverStatus_t.CoverOK          : status = MiniStatusImages.GreenChk; ; break;  
                                case CoverStatus_t.CoverIsOpen      : status = MiniStatusImages.GreenChk; break;
                                case CoverStatus_t.CoverIsClosed    : status = MiniStatusImages.GreenChk; break;
                                case CoverStatus_t.CoverCloseToContinue: status = MiniStatusImages.GreenChk; break;
                                case CoverStatus_t.CoverFailToOpenFault: status = MiniStatusImages.RedX; break;
                                default: status = MiniStatusImages.QuestionMark; break;
                            }
                            break;
                    }
                    if (status >= 0)
                    {
                        Image miniStatus = GetMiniStatusImage(status);
                        if (miniStatus != null)
                        {
                            // Places the badge in the bottom-right corner of the icon.
                            Rectangle destRect2 = new Rectangle(image.Width - miniStatus.Width, image.Height - miniStatus.Height, miniStatus.Width, miniStatus.Height);
                            m_memoryGraphics.DrawImage(miniStatus, destRect2, 0, 0, miniStatus.Width, miniStatus.Height, GraphicsUnit.Pixel, m_imageAttributes);
                        }
                    }
                }
                // draw resulting memory bimap to display.
                e.Graphics.DrawImage(m_memoryBitmap, destRect, 0, 0, image.Width, image.Height, GraphicsUnit.Pixel, m_imageAttributes);
            }
        }
        /// <summary>
        /// In motion mode every sixth call advances one frame: when the count reaches 6 it resets
        /// to 0 and the index moves 3, 4, 5, 6, then from 6 back to the base. Outside motion, the
        /// flash turns off at count 5 and on again at 11, when the count resets.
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
                if (m_blinkCounter > 5)
                {
                    m_blinkCounter = 0;
                    // toggle between motion images
                    m_imageIndex = (m_imageIndex == (int)imageIndex.CoverClosed) ? m_motionBaseIconIndex : m_imageIndex + 1;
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
                else if (m_blinkCounter==5)
                {
                    m_blinkCycleOff = true;
                    Invalidate();
                }
            }
            // Lets pending window messages, such as the repaint requested above, be handled before
            // returning.
            Application.DoEvents();
        }
    }
}
