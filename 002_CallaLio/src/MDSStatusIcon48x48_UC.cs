/*
 * Draws a 48x48 device status icon and maps the device's state to one of six shared images.
 * Callers set the state through SetMDSStatus or the MDSStatus property; the setter picks the image
 * index, clears the blink and warning flags, and invalidates the control. OnPaint composes the
 * picture in a reusable offscreen bitmap: a background fill, then the icon, then a small overlay
 * in the bottom-right corner. It then copies the result to the screen, with one colour keyed out
 * as transparent. OnIconBlink flips m_blinkCycleOff on a tick count, and OnPaint reads that flag
 * to hide the icon or the warning colour.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Imaging;
using System.Windows.Forms;

namespace CallaLio
{
    public class MDSStatusIcon48x48_UC : MiniStatus_UC
    {
        /// <summary>
        /// Each value is an index into m_statusImages. Count sizes that array and is the exclusive
        /// upper bound that SetImageIndex checks.
        /// </summary>
        public enum Images
        {
            MDS_GrayedOut = 0,
            MDS_OKIcon,
            MDS_NotCalibrated,
            MDS_Calibrating,
            MDS_CalibrationFailed,
            MDS_Failure,
            Count
        }

        /// <summary>
        /// Starts as MDS_Unknown and m_imageIndex starts at 0, so the grayed image shows until the
        /// status first changes. Assigning MDS_Unknown at the start changes nothing, because the
        /// setter sees no difference.
        /// </summary>
        private MDSStatus_t m_MDSStatus;
        private ImageAttributes m_imAttrib = new ImageAttributes();
        private int m_imageIndex;
        private bool m_blinkActive;

        /// <summary>
        /// Counts OnIconBlink calls within one on/off cycle and is reset once it passes 10.
        /// </summary>
        private int m_blinkCounter;
        private bool m_blinkCycleOff;

        private Image m_iconImage;
        /// <summary>
        /// Offscreen buffer sized to the control at the first paint and reused on every later
        /// paint.
        /// </summary>
        private Bitmap m_imageBitmap;

        /// <summary>
        /// Static, so every instance shares one array. Only the first constructor to find it null
        /// fills it.
        /// </summary>
        static Image[] m_statusImages;

        private IContainer components;

        public enum MDSStatus_t : int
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
        /// The colour key covers a range of exactly one colour, m_transparentColor, and is used for
        /// every DrawImage call in OnPaint. Both failure indexes load the same resource.
        /// </summary>
        public MDSStatusIcon48x48_UC()
        {
            this.InitializeComponent();
            this.m_BGcolor = BackColor;

            m_imAttrib.SetColorKey(m_transparentColor, m_transparentColor);

            if (m_statusImages == null)
            {
                m_statusImages = new Image[(int)Images.Count];
                m_statusImages[(int)Images.MDS_GrayedOut] = global::CallaLio.Properties.Resources.MDS_DeviceGray_48x48;
                m_statusImages[(int)Images.MDS_OKIcon] = global::CallaLio.Properties.Resources.MDS_Device_48x48;
                m_statusImages[(int)Images.MDS_NotCalibrated] = global::CallaLio.Properties.Resources.MDS_CalUnknown_48X48;
                m_statusImages[(int)Images.MDS_Calibrating] = global::CallaLio.Properties.Resources.MDS_Cal_48X48;
                m_statusImages[(int)Images.MDS_CalibrationFailed] = global::CallaLio.Properties.Resources.MDS_CalFail_48X48;
                m_statusImages[(int)Images.MDS_Failure] = global::CallaLio.Properties.Resources.MDS_CalFail_48X48;
            }
        }

        /// <summary>
        /// The image attributes, bitmap and brush are disposed whatever the disposing flag is; the
        /// designer components are disposed only when disposing is true.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (m_imAttrib != null)
            {
                m_imAttrib.Dispose();
            }

            if (m_imageBitmap != null)
            {
                m_imageBitmap.Dispose();
            }

            if (m_brush != null)
            {
                m_brush.Dispose();
            }

            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }


        #region Component Designer generated code
        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.SuspendLayout();
            // 
            // m_text
            // 
            this.m_text.BackColor = System.Drawing.Color.Ivory;
            this.m_text.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Regular);
            this.m_text.Location = new System.Drawing.Point(0, 33);
            this.m_text.Size = new System.Drawing.Size(48, 15);
            this.m_text.Text = "";
            this.m_text.Visible = false;
            // 
            // MDSStatusIcon48x48_UC
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.BackColor = System.Drawing.Color.Ivory;
            this.IconName = "";
            this.Name = "MDSStatusIcon48x48_UC";
            this.Size = new System.Drawing.Size(48, 48);
            this.ResumeLayout(false);
        }
        #endregion

        public MDSStatus_t MDSStatus
        {
            get
            {
                return m_MDSStatus;
            }
            set
            {
                // Nothing happens when the value is unchanged, so repeated state reports cause no
                // repaint and leave the blink and warning flags alone.
                if (m_MDSStatus != value)
                {
                    m_MDSStatus = value;
                    m_blinkActive = false;
                    m_warningActive = false;
                    m_iconBlinkEnable = false;

                    switch (value)
                    {
                        // Unknown and any undefined value show the normal device icon, not the
                        // grayed one.
                        case MDSStatus_t.MDS_Unknown:
                        default:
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

                    // Needed even when SetImageIndex skips its own repaint, for example OK to
                    // InUse, which keeps the same image but clears the flags.
                    this.Invalidate();
                }
            }
        }

        /// <summary>
        /// Converts the device's state enum one-to-one into MDSStatus_t. Values it does not
        /// recognise become MDS_Unknown.
        /// </summary>
        public void SetMDSStatus(MDSDevice.MDSState_t MDSState)
        {
            switch (MDSState)
            {
                case MDSDevice.MDSState_t.MDSDeviceUnknown:
                default:
                    MDSStatus = MDSStatus_t.MDS_Unknown;
                    break;
                case MDSDevice.MDSState_t.MDSDeviceOK:
                    MDSStatus = MDSStatus_t.MDS_OK;
                    break;
                case MDSDevice.MDSState_t.MDSDeviceInUse:
                    MDSStatus = MDSStatus_t.MDS_InUse;
                    break;
                case MDSDevice.MDSState_t.MDSDeviceCalibrating:
                    MDSStatus = MDSStatus_t.MDS_Calibrating;
                    break;
                case MDSDevice.MDSState_t.MDSDeviceNotCalibrated:
                    MDSStatus = MDSStatus_t.MDS_NotCalibrated;
                    break;
                case MDSDevice.MDSState_t.MDSDeviceCalibrationFailed:
                    MDSStatus = MDSStatus_t.MDS_CalibrationFailed;
                    break;
                case MDSDevice.MDSState_t.MDSDeviceFaulted:
                    MDSStatus = MDSStatus_t.MDS_Faulted;
                    break;
            }
        }

        /// <summary>
        /// Ignores a repeat of the current index and any index outside 0 to Count-1, so
        /// m_statusImages[m_imageIndex] in OnPaint always stays in range.
        /// </summary>
        private void SetImageIndex(int index)
        {
            if ((m_imageIndex != index) &&
                (index >= 0) &&
                (index < (int)Images.Count))
            {
                m_imageIndex = index;
                this.Invalidate();
            }
        }

        #region Overrides
        /// <summary>
        /// Left empty so the base background is not painted; OnPaint fills the icon area itself.
        /// </summary>
        protected override void OnPaintBackground(PaintEventArgs pevent)
        {
            // override not used
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            // Looked up on every paint, so a new index takes effect on the next repaint.
            m_iconImage = m_statusImages[m_imageIndex];
            if (m_imageBitmap == null)
            {
                m_imageBitmap = new Bitmap(this.Width, this.Height);
            }

            // A new Graphics is created over the buffer on each paint and disposed at the end of
            // OnPaint.
            Graphics graphics = Graphics.FromImage(m_imageBitmap);
            Rectangle destRect = new Rectangle(0, 0, m_iconImage.Width, m_iconImage.Height);

            // Centres the icon horizontally and keeps it at the top. For a 60-pixel-wide control
            // and a 48-pixel icon, x is (60-48)/2 = 6; at 48 wide, x is 0.
            Rectangle viewRect = new Rectangle((this.Width - m_iconImage.Width) / 2, 0,
                m_iconImage.Width, m_iconImage.Height);

            // The warning colour shows only in the "on" half of a blink cycle, so a warning
            // flashes between m_warningColor and m_BGcolor.
            Color bkgColor = (m_warningActive && !m_blinkCycleOff) ? m_warningColor : m_BGcolor;

            if (m_brush == null)
            {
                m_brush = new SolidBrush(bkgColor);
            }
            // The brush is created once and has its colour reset on every paint, because bkgColor
            // changes between paints.
            m_brush.Color = bkgColor;
            graphics.FillRectangle(m_brush, destRect);
            // During the off half of a blink, only the background is drawn and the icon and
            // overlay are skipped.
            if (!m_blinkActive || !m_blinkCycleOff)
            {
                graphics.DrawImage(m_iconImage, destRect, 0, 0, m_iconImage.Width, m_iconImage.Height, GraphicsUnit.Pixel, m_imAttrib);

                MiniStatusImages image = MiniStatusImages.None;

                // An explicit m_miniStatus takes priority. Automatic, and any value not listed,
                // falls back to deriving the overlay from the MDS status.
                switch (m_miniStatus)
                {
                    case MiniStatus_t.StatusUnknown:
                        image = MiniStatusImages.QuestionMark;
                        break;

                    case MiniStatus_t.StatusNone:
                        image = MiniStatusImages.None;
                        break;

                    case MiniStatus_t.StatusOK:
                        image = MiniStatusImages.GreenChk;
                        break;

                    case MiniStatus_t.StatusCaution:
                        image = MiniStatusImages.YellowChk;
                        break;

                    case MiniStatus_t.StatusFault:
                        image = MiniStatusImages.RedX;
                        break;

                    case MiniStatus_t.Automatic:
                    default:
                        switch (m_MDSStatus)
                        {
                            case MDSStatus_t.MDS_Unknown:
                            default:
                                image = MiniStatusImages.QuestionMark;
                                break;
                            case MDSStatus_t.MDS_OK:
                                image = MiniStatusImages.GreenChk;
                                break;
                            case MDSStatus_t.MDS_InUse:
                                image = MiniStatusImages.GreenChk;
                                break;
                            case MDSStatus_t.MDS_Calibrating:
                                // Calibrating shows no overlay, so only the calibrating image is
                                // drawn.
                                image = MiniStatusImages.None;
                                break;
                            case MDSStatus_t.MDS_NotCalibrated:
                                image = MiniStatusImages.YellowChk;
                                break;
                            case MDSStatus_t.MDS_CalibrationFailed:
                                image = MiniStatusImages.RedX;
                                break;
                            case MDSStatus_t.MDS_Faulted:
                                image = MiniStatusImages.RedX;
                                break;
                        }
                        break;
                }

                if (image != MiniStatusImages.None)
                {
                    Image statusImage = GetMiniStatusImage(image);
                    if (statusImage != null)
                    {
                        // Anchors the overlay to the icon's bottom-right corner. With a 48x48 icon
                        // and a 16x16 overlay, it lands at (32, 32).
                        Rectangle destMiniRect = new Rectangle(m_iconImage.Width - statusImage.Width,
                            m_iconImage.Height - statusImage.Height, statusImage.Width, statusImage.Height);

                        graphics.DrawImage(statusImage, destMiniRect, 0, 0,
                            statusImage.Width, statusImage.Height, GraphicsUnit.Pixel, m_imAttrib);
                    }
                }
            }

            // Copies an icon-sized area of the bitmap into an icon-sized area. The colour key
            // turns m_transparentColor pixels transparent again on this draw.
            e.Graphics.DrawImage(m_imageBitmap, viewRect, 0, 0, m_iconImage.Width, m_iconImage.Height, GraphicsUnit.Pixel, m_imAttrib);
            graphics.Dispose();
        }

        protected override void OnIconBlink(EventArgs e)
        {
            // A blink tick that arrives after disposal turns blinking off and returns before the
            // control is touched.
            if (this.IsDisposed)
            {
                m_iconBlinkEnable = false;
                return;
            }
            // Tick 5 switches to off and tick 11 resets to on, so each cycle has 5 ticks on (11, 1
            // to 4) and 6 ticks off (5 to 10).
            m_blinkCounter++;
            if (m_blinkCounter > 10)
            {
                m_blinkCounter = 0;
                m_blinkCycleOff = false;
                this.Invalidate();
            }
            else if (m_blinkCounter == 5)
            {
                m_blinkCycleOff = true;
                this.Invalidate();
            }

            // Processes pending window messages, including the paint requests queued by Invalidate
            // above.
            Application.DoEvents();
        }

        #endregion

    }
}
