/*
 * A 48x48 WinForms status icon that shows one of several shared device images, with a small status
 * mark drawn over its lower-right corner. Callers set the state through SetMDSStatus or the
 * MDSStatus property. The setter clears the blink and warning flags, chooses an image slot through
 * SetImageIndex and requests a repaint. OnPaint builds the picture in an off-screen bitmap and
 * copies it to the screen with a colour key. The base class's blink tick (OnIconBlink) flips
 * m_blinkCycleOff, which blanks the icon and the warning fill during the off phase.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using CallaLio.Properties;
using MDSDevice;
using System.Drawing.Imaging;

namespace CallaLio
{
    /// <summary>
    /// Miniature status icon with support for blinking.
    /// Icon is 48x48 pixels.  Status indicator overlay
    /// covers the lower right corner of the icon
    /// </summary>
    public class MDSStatusIcon48x48_UC : MiniStatus_UC
    {
        /// <summary>
        /// One colour-key setting, applied to every DrawImage call, so pixels matching
        /// m_transparentColor are skipped.
        /// </summary>
        private ImageAttributes m_imAttrib = new ImageAttributes();
        private MDSStatus_t m_MDSStatus;
        /// <summary>
        /// Slot in m_statusImages. It starts at 0, the gray image, so a new control appears gray
        /// until its status first changes.
        /// </summary>
        private int m_imageIndex;
        private bool m_blinkActive;
        private int m_blinkCounter;
        /// <summary>
        /// True during the off phase of a blink, which is set by OnIconBlink and read by OnPaint.
        /// </summary>
        private bool m_blinkCycleOff;

        private Image m_iconImage;
        /// <summary>
        /// Off-screen buffer sized to the control at first paint and reused for every later paint.
        /// </summary>
        private Bitmap m_imageBitmap;
        /// <summary>
        /// Static, so all instances share one image table, which is filled by the first constructor
        /// to run.
        /// </summary>
        private static Image[] m_statusImages;
        private IContainer components;

        /// <summary>
        /// Display status. The MDSStatus setter maps each value to an image slot, and OnPaint maps
        /// it to an overlay in Automatic mode.
        /// </summary>
        public enum MDSStatus_t
        {
            MDS_Unknown,
            MDS_OK,
            MDS_InUse,
            MDS_Calibrating,
            MDS_NotCalibrated,
            MDS_CalibrationFailed,
            MDS_Faulted
        }

        /// <summary>
        /// Indexes into m_statusImages. Count is not an image and only sizes the array.
        /// </summary>
        public enum Images
        {
            MDS_GrayedOut,
            MDS_OKIcon,
            MDS_NotCalibrated,
            MDS_Calibrating,
            MDS_CalibrationFailed,
            MDS_Failure,
            Count
        }

        public MDSStatusIcon48x48_UC()
        {
            InitializeComponent();
            // Must follow InitializeComponent so that the designer's Ivory BackColor is captured,
            // not the default colour.
            m_BGcolor = BackColor;

            // Equal low and high keys make only that exact colour transparent.
            m_imAttrib.SetColorKey(m_transparentColor, m_transparentColor);

            if (m_statusImages == null)
            {
                m_statusImages = new Image[(int)Images.Count];

                m_statusImages[(int)Images.MDS_OKIcon] = Resources.MDS_Device_48x48;
                m_statusImages[(int)Images.MDS_GrayedOut] = Resources.MDS_DeviceGray_48x48;

                m_statusImages[(int)Images.MDS_Calibrating] = Resources.MDS_Cal_48X48;           // calibrating

                m_statusImages[(int)Images.MDS_NotCalibrated] = Resources.MDS_CalUnknown_48X48;           // device not calibrated   
                m_statusImages[(int)Images.MDS_CalibrationFailed] = Resources.MDS_CalFail_48X48;     // calibration faulted
                // Failure shares the calibration-failed image, so those two states differ only in
                // how they are reached.
                m_statusImages[(int)Images.MDS_Failure] = Resources.MDS_CalFail_48X48;           // other fault

            }
        }

        /// <summary>
        /// The image attributes, buffer and brush are released whether or not disposing is true.
        /// Designer components are released only when it is true.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (m_imAttrib != null)
                m_imAttrib.Dispose();

            if (m_imageBitmap != null)
                m_imageBitmap.Dispose();

            if (m_brush != null)
                m_brush.Dispose();

            if (disposing && (components != null))
                components.Dispose();
            base.Dispose(disposing);
        }

        public MDSStatus_t MDSStatus
        {
            get
            {
                return m_MDSStatus;
            }

            set
            {
                // Re-assigning the current status does nothing, so blink and warning flags survive
                // repeated updates. Because the default status is MDS_Unknown, assigning
                // MDS_Unknown to a new control keeps the gray image.
                if (value != m_MDSStatus)
                {
                    m_MDSStatus = value;
                    // A new status starts steady, with no blink and no warning fill.
                    m_blinkActive = false;
                    m_warningActive = false;
                    m_iconBlinkEnable = false;
                    switch (value)
                    {
                        // Unknown, OK and InUse share the OK image and differ only in the
                        // automatic overlay: a question mark or a green check.
                        case MDSStatus_t.MDS_Unknown:
                            SetImageIndex((int)Images.MDS_OKIcon);
                            break;
                        case MDSStatus_t.MDS_OK:
                            SetImageIndex((int)Images.MDS_OKIcon);
                            break;
                        case MDSStatus_t.MDS_InUse:
                            SetImageIndex((int)Images.MDS_OKIcon);
                            break;
                        case MDSStatus_t.MDS_Calibrating:
                            SetImageIndex((int)Images.MDS_Calibrating);
                            break;
                        case MDSStatus_t.MDS_NotCalibrated:
                            SetImageIndex((int)Images.MDS_NotCalibrated);
                            break;
                        case MDSStatus_t.MDS_CalibrationFailed:
                            SetImageIndex((int)Images.MDS_CalibrationFailed);
                            break;
                        case MDSStatus_t.MDS_Faulted:
                            SetImageIndex((int)Images.MDS_Failure);
                            break;
                    }
                    // Needed even when the image slot is unchanged (e.g. OK to InUse), because the
                    // overlay and the cleared flags still change the picture.
                    Invalidate();
                }
            }
        }

        /// <summary>
        /// Translates the device-layer state one to one. A state not listed leaves the status as it
        /// was.
        /// </summary>
        public void SetMDSStatus(MDSDevice.MDSState_t MDSState)
        {
            switch (MDSState)
            {
                case MDSState_t.MDSDeviceUnknown:
                    MDSStatus = MDSStatus_t.MDS_Unknown;
                    break;
                case MDSState_t.MDSDeviceOK:
                    MDSStatus = MDSStatus_t.MDS_OK;
                    break;
                case MDSState_t.MDSDeviceInUse:
                    MDSStatus = MDSStatus_t.MDS_InUse;
                    break;
                case MDSState_t.MDSDeviceCalibrating:
                    MDSStatus = MDSStatus_t.MDS_Calibrating;
                    break;
                case MDSState_t.MDSDeviceNotCalibrated:
                    MDSStatus = MDSStatus_t.MDS_NotCalibrated;
                    break;
                case MDSState_t.MDSDeviceCalibrationFailed:
                    MDSStatus = MDSStatus_t.MDS_CalibrationFailed;
                    break;
                case MDSState_t.MDSDeviceFaulted:
                    MDSStatus = MDSStatus_t.MDS_Faulted;
                    break;
            }

        }

        /// <summary>
        /// Ignores an unchanged index and silently ignores one outside 0 to Count-1, so
        /// m_imageIndex always stays a valid array index.
        /// </summary>
        private void SetImageIndex(int index)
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

        #region event handlers
        protected override void OnPaintBackground(PaintEventArgs pevent)
        {
            //no background will be drawn 
            //since the background image covers the entire control
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            // Re-read on every paint, so a status change needs only Invalidate.
            m_iconImage = m_statusImages[m_imageIndex];
            if (m_imageBitmap == null)
                m_imageBitmap = new Bitmap(Width, Height);

            Graphics imageGraphics = Graphics.FromImage(m_imageBitmap);
            //paint background bitmap

            Rectangle backgroundRect = new Rectangle(0, 0, m_iconImage.Width, m_iconImage.Height);
            // Centres the icon horizontally at the top. A 48-pixel icon in a 48-wide control gives
            // x=0; in a 60-wide control it gives x=6.
            Rectangle imageRect = new Rectangle((Width - m_iconImage.Width) / 2, 0,
                                                   m_iconImage.Width, m_iconImage.Height);

            // The warning fill blinks in step with the icon, falling back to the background colour
            // during the off phase.
            Color fillColor = (m_warningActive && !m_blinkCycleOff) ? m_warningColor : m_BGcolor;
            // The brush is created once and only recoloured afterwards.
            if (m_brush == null)
                m_brush = new SolidBrush(fillColor);
            m_brush.Color = fillColor;
            imageGraphics.FillRectangle(m_brush, backgroundRect);

            // During a blink's off phase only the fill is drawn, leaving an empty square.
            if (!m_blinkActive || !m_blinkCycleOff)
            {
                imageGraphics.DrawImage(m_iconImage, backgroundRect,
                                        0, 0, m_iconImage.Width, m_iconImage.Height,
                                        GraphicsUnit.Pixel, m_imAttrib);

                MiniStatusImages miniImageIndex = MiniStatusImages.None;
                // An explicit mini status wins. Automatic, or any unlisted value, derives the
                // overlay from the device status.
                switch (m_miniStatus) 
                {
                    case MiniStatus_t.StatusUnknown:
                        miniImageIndex = MiniStatusImages.QuestionMark;
                        break;
                    case MiniStatus_t.StatusNone:
                        miniImageIndex = MiniStatusImages.None;
                        break;
                    case MiniStatus_t.StatusOK:
                        miniImageIndex = MiniStatusImages.GreenChk;
                        break;
                    case MiniStatus_t.StatusCaution:
                        miniImageIndex = MiniStatusImages.YellowChk;
                        break;
                    case MiniStatus_t.StatusFault:
                        miniImageIndex = MiniStatusImages.RedX;
                        break;
                    case MiniStatus_t.Automatic:
                    default:
                        switch (m_MDSStatus) 
                        {
                            case MDSStatus_t.MDS_Unknown:
                                miniImageIndex = MiniStatusImages.QuestionMark;
                                break;
                            case MDSStatus_t.MDS_OK:
                                miniImageIndex = MiniStatusImages.GreenChk;
                                break;
                            case MDSStatus_t.MDS_InUse:
                                miniImageIndex = MiniStatusImages.GreenChk;
                                break;
                            case MDSStatus_t.MDS_Calibrating:
                                miniImageIndex = MiniStatusImages.None;
                                break;
                            case MDSStatus_t.MDS_NotCalibrated:
                                miniImageIndex = MiniStatusImages.YellowChk;
                                break;
                            case MDSStatus_t.MDS_CalibrationFailed:
                                miniImageIndex = MiniStatusImages.RedX;
                                break;
                            case MDSStatus_t.MDS_Faulted:
                                miniImageIndex = MiniStatusImages.RedX;
                                break;
                        }
                        break;
                }

                // Only overlay values ordered after None are drawn, so Calibrating shows no mark
                // in Automatic mode.
                if (miniImageIndex > MiniStatusImages.None)
                {
                    Image miniStatus = GetMiniStatusImage(miniImageIndex);
                    if (miniStatus != null)
                    {
                        // Aligns the overlay to the icon's bottom-right corner. A 16x16 mark on a
                        // 48x48 icon lands at (32,32).
                        Rectangle miniStatusRect = new Rectangle(m_iconImage.Width - miniStatus.Width,
                                                                    m_iconImage.Height - miniStatus.Height,
                                                                    miniStatus.Width, miniStatus.Height);
                        imageGraphics.DrawImage(miniStatus,
                                                    miniStatusRect,
                                                    0, 0, miniStatus.Width, miniStatus.Height,
                                                    GraphicsUnit.Pixel, m_imAttrib);
                    }
                }
            }
            // The source and destination rectangles are both the icon size, so the copy is 1:1.
            e.Graphics.DrawImage(m_imageBitmap, imageRect,
                                 0, 0, m_iconImage.Width, m_iconImage.Height,
                                 GraphicsUnit.Pixel, m_imAttrib);
            imageGraphics.Dispose();
        }

        protected override void OnIconBlink(EventArgs e)
        {
            // Once the control is disposed, the blink tick clears the enable flag instead of
            // painting.
            if (IsDisposed)
            {
                m_iconBlinkEnable = false;
            }
            else
            {
                // Cycle of 11 ticks: counts 0 to 4 are on and 5 to 10 are off. At 11 the count
                // resets to 0 and the icon shows again.
                m_blinkCounter++;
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
                // Processes pending window messages, so the invalidated region can repaint within
                // the tick.
                Application.DoEvents();
            }
        }



        #endregion

        #region Windows Form Designer generated code

        /// <summary>
        /// Fixes the control at 48x48 with an Ivory background. It places the hidden m_text label
        /// along the bottom 15 pixels, starting at y=33.
        /// </summary>
        private void InitializeComponent()
        {
            SuspendLayout();
            // 
            // m_text
            // 
            m_text.BackColor = System.Drawing.Color.Ivory;
            m_text.Font = new Font("Tahoma", 8F, FontStyle.Regular);
            m_text.Location = new System.Drawing.Point(0, 33);
            m_text.Size = new System.Drawing.Size(48, 15);
            m_text.Text = "";
            m_text.Visible = false;
            // 
            // MDSStatusIcon48x48_UC
            // 
            AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            AutoScaleMode = AutoScaleMode.Dpi;
            BackColor = System.Drawing.Color.Ivory;
            IconName = "";
            Name = "MDSStatusIcon48x48_UC";
            Size = new System.Drawing.Size(48, 48);
            ResumeLayout(false);

        }
        #endregion

    }
}
