/*
 * Shows a 48×48 camera status icon as a Windows Forms control. A camera state, either set directly
 * or mapped from a device state, picks one picture from an image table that all instances share.
 * OnPaint builds that picture, a background fill and a small corner overlay in an off-screen
 * bitmap, then copies the result to the screen. The Scanning state starts a frame animation that
 * OnIconBlink steps through. In other states OnIconBlink toggles a blink phase, which flashes the
 * warning colour and hides the icon while m_iconBlinkEnable is set. The flags, buffer and overlay
 * helpers are inherited from MiniStatus_UC.
 */
using System;
using System.Windows.Forms;
using System.Drawing;

namespace CallaLio
{
    public class CameraStatusIcon48x48_UC : MiniStatus_UC
    {
        /// <summary>
        /// The states this control can show. Every mapping to Images, text and overlay is done by
        /// name in switches, not by numeric value, because the two enums list Dusty, Dirty and
        /// Fault in different orders.
        /// </summary>
        public enum CameraStatus_t
        {
            CameraUnknown = 0,
            CameraOK,
            CameraScanning,
            CameraCalibrating,
            CameraDusty,
            CameraDirty,
            CameraFault,
            CameraOffsetCalFail,
            CameraOffsetCalWarn,
        }

        /// <summary>
        /// Slots of s_images; Count gives the table length, 12. CameraScanning through
        /// CameraScanningLast are the animation frames (2 to 5) and must stay together and in
        /// order, because SetImageIndex range-checks them and OnIconBlink steps through them by
        /// adding one to the index.
        /// </summary>
        public enum Images
        {
            CameraGrayedOut = 0,
            CameraOK,
            CameraScanning,
            CameraScanning2,
            CameraScanning3,
            CameraScanningLast,
            CameraCalibrating,
            CameraDusty,
            CameraFault,
            CameraDirty,
            CameraOffsetCalFailed,
            CameraOffsetCalWarning,

            Count,    // place at the end
        }

        private CameraStatus_t m_cameraStatus = CameraStatus_t.CameraUnknown;
        /// <summary>
        /// Index into s_images of the picture OnPaint draws. SetImageIndex changes it, and during
        /// the scanning animation OnIconBlink changes it directly.
        /// </summary>
        private int m_imageIndex = 0;
        /// <summary>
        /// Counts OnIconBlink calls. It resets after passing 5 in the animation or 10 in the blink
        /// cycle, and both modes share it, so a value left from one mode shortens the first period
        /// of the other.
        /// </summary>
        private int m_blinkCounter = 0;
        /// <summary>
        /// True in the off half of the blink cycle. OnPaint then uses the saved background instead
        /// of the warning colour, and it skips the icon if blinking is enabled.
        /// </summary>
        private bool m_blinkCycleOff = false;
        /// <summary>
        /// The frame OnIconBlink wraps back to after CameraScanningLast; set to CameraGrayedOut
        /// when no animation runs.
        /// </summary>
        private int m_motionBaseIconIndex = 0;

        /// <summary>
        /// Filled by the first constructor call that finds it null; every later instance reuses the
        /// same Image objects.
        /// </summary>
        static Image[] s_images;

        private System.ComponentModel.IContainer components;
 
        public  CameraStatusIcon48x48_UC()
        {
            InitializeComponent();
            // Read after InitializeComponent so the saved colour is the Ivory set there. OnPaint
            // fills with this saved value and does not read BackColor.
            m_BGcolor = BackColor;

            if (s_images == null)
            {
                s_images = new Image[(int)Images.Count];
                s_images[(int)Images.CameraGrayedOut] = global::CallaLio.Properties.Resources.Camera_Gray_48X48;
                s_images[(int)Images.CameraOK] = global::CallaLio.Properties.Resources.Camera_48X48;
                // Scanning and Scanning3 reuse the plain camera picture, so the animation
                // alternates the plain picture with the R and L variants.
                s_images[(int)Images.CameraScanning] = global::CallaLio.Properties.Resources.Camera_48X48;
                s_images[(int)Images.CameraScanning2] = global::CallaLio.Properties.Resources.Camera_R_48X48;
                s_images[(int)Images.CameraScanning3] = global::CallaLio.Properties.Resources.Camera_48X48;
                s_images[(int)Images.CameraScanningLast] = global::CallaLio.Properties.Resources.Camera_L_48X48;
                s_images[(int)Images.CameraCalibrating] = global::CallaLio.Properties.Resources.Camera_Calibrate_48X48;
                s_images[(int)Images.CameraDusty] = global::CallaLio.Properties.Resources.Camera_DustyLens_48X48;
                s_images[(int)Images.CameraFault] = global::CallaLio.Properties.Resources.Camera_Fault_48X48;
                s_images[(int)Images.CameraDirty] = global::CallaLio.Properties.Resources.Camera_DirtyLens_48X48;
                s_images[(int)Images.CameraOffsetCalFailed] = global::CallaLio.Properties.Resources.Camera_CalibrateFailed_48X48;
                s_images[(int)Images.CameraOffsetCalWarning] = global::CallaLio.Properties.Resources.Camera_CalibrateWarning_48X48;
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

        public CameraStatus_t CameraStatus
        {
            get { return m_cameraStatus; }
            set
            {
                // Assigning the value already held does nothing, so a running scanning animation
                // is not restarted.
                if (m_cameraStatus != value)
                {
                    m_cameraStatus = value;
                    // Each real change clears blinking and the warning flash. Only SetImageIndex
                    // turns blinking back on, and only for the scanning frames.
                    m_iconBlinkEnable = false;
                    m_warningActive = false;

                    switch ( value )
                    {
                    case CameraStatus_t.CameraUnknown:
                        SetImageIndex((int)Images.CameraGrayedOut);
                        break;
                    case CameraStatus_t.CameraOK:
                        SetImageIndex((int)Images.CameraOK);
                        break;
                    case CameraStatus_t.CameraScanning:
                        SetImageIndex((int)Images.CameraScanning);
                        break;
                    case CameraStatus_t.CameraCalibrating:
                        SetImageIndex((int)Images.CameraCalibrating);
                        break;
                    case CameraStatus_t.CameraDusty:
                        SetImageIndex((int)Images.CameraDusty);
                        break;
                    case CameraStatus_t.CameraDirty:
                        SetImageIndex((int)Images.CameraDirty);
                        break;
                    case CameraStatus_t.CameraFault:
                        SetImageIndex((int)Images.CameraFault);
                        break;
                    case CameraStatus_t.CameraOffsetCalFail:
                        SetImageIndex((int)Images.CameraOffsetCalFailed);
                        break;
                    case CameraStatus_t.CameraOffsetCalWarn:
                        SetImageIndex((int)Images.CameraOffsetCalWarning);
                        break;
                    default:
                        SetImageIndex((int)Images.CameraGrayedOut);
                        break;
                    }
                    // Repaints even when SetImageIndex changed nothing, for example when an
                    // unlisted value maps to the grey image already shown, so the cleared flags
                    // still take effect.
                    Invalidate();
                }
            }
        }

        /// <summary>
        /// The four fault variants all show as CameraFault, and the offset calibration fault shows
        /// as CameraOffsetCalWarn. This method therefore never yields CameraOffsetCalFail, and any
        /// unlisted device state shows as CameraUnknown.
        /// </summary>
        public void SetCameraStatus(CameraDevice.CameraDeviceState_t cameraState)
        {
            switch ( cameraState )
            {
                case CameraDevice.CameraDeviceState_t.CameraDeviceUnknown:
                    CameraStatus = CameraStatus_t.CameraUnknown;
                    break;
                case CameraDevice.CameraDeviceState_t.CameraDeviceOK:
                    CameraStatus = CameraStatus_t.CameraOK;
                    break;
                case CameraDevice.CameraDeviceState_t.CameraDeviceScanning:
                    CameraStatus = CameraStatus_t.CameraScanning;
                    break;
                case CameraDevice.CameraDeviceState_t.CameraDeviceCalibrating:
                    CameraStatus = CameraStatus_t.CameraCalibrating;
                    break;
                case CameraDevice.CameraDeviceState_t.CameraDeviceLensDusty:
                    CameraStatus = CameraStatus_t.CameraDusty;
                    break;
                case CameraDevice.CameraDeviceState_t.CameraDeviceLensDirty:
                    CameraStatus = CameraStatus_t.CameraDirty;
                    break;
                case CameraDevice.CameraDeviceState_t.CameraDeviceFault:
                case CameraDevice.CameraDeviceState_t.CameraDeviceImageFault:
                case CameraDevice.CameraDeviceState_t.CameraDeviceFocusFault:
                case CameraDevice.CameraDeviceState_t.CameraDeviceImageFocusFault:
                    CameraStatus = CameraStatus_t.CameraFault;
                    break;
                case CameraDevice.CameraDeviceState_t.CameraDeviceOffsetCalFault:
                    CameraStatus = CameraStatus_t.CameraOffsetCalWarn;
                    break;
                default:
                    CameraStatus = CameraStatus_t.CameraUnknown;
                    break;
            }
         }

        /// <summary>
        /// Switches the shown picture and starts or stops the animation; the current index or one
        /// outside 0 to Count-1 is ignored. Example: OK to Scanning changes index 1 to 2 while no
        /// motion runs, so motion starts with base frame 2 and blinking on. A later change to Fault
        /// passes 8, which is above 5, so motion stops.
        /// </summary>
        private void SetImageIndex(int index)
        {
            if (m_imageIndex != index)
            {
                if ((index >= 0) && (index < (int)Images.Count))
                {
                    m_imageIndex = index;
                    if ((m_motionActive == false) && (index == (int)Images.CameraScanning))
                    {
                        m_motionActive = true;
                        m_motionBaseIconIndex = index;
                        m_iconBlinkEnable = true;
                        m_blinkCycleOff = false;
                    }
                    else if (m_motionActive == true)
                    {
                        // An index outside the scanning frames ends the animation. One inside them
                        // keeps it running and becomes the new wrap-around frame.
                        if ((index < (int)Images.CameraScanning) ||
                            (index > (int)Images.CameraScanningLast))
                        {
                            m_motionActive = false;
                            m_motionBaseIconIndex = (int)Images.CameraGrayedOut;
                        }
                        else
                        {
                            m_iconBlinkEnable = true;
                            if (m_motionBaseIconIndex != index )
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
        /// Short label for the current status; a value outside CameraStatus_t falls to the default
        /// text.
        /// </summary>
        public override String ToString()
        {
            switch ( m_cameraStatus )
            {
                case CameraStatus_t.CameraUnknown:
                    return "Unknown";
                case CameraStatus_t.CameraOK:
                    return "OK";
                case CameraStatus_t.CameraScanning:
                    return "Scanning";
                case CameraStatus_t.CameraCalibrating: 
                    return "Calibrating";
                case CameraStatus_t.CameraDusty:
                    return "Dusty";
                case CameraStatus_t.CameraDirty:
                    return "Dirty";
                case CameraStatus_t.CameraFault:
                    return "Fault";
                case CameraStatus_t.CameraOffsetCalFail:
                    return "Cal Fault";
                case CameraStatus_t.CameraOffsetCalWarn:
                    return "Cal Warning";
                default:
                    return "oops";
            }
        }

        protected override void OnPaintBackground(PaintEventArgs pevent)
        {
            // Do nothing.  This avoids flickering
        }
        /// <summary>
        /// Draws each frame into m_memoryBitmap. That bitmap is created once as a copy of the first
        /// picture painted, so that picture fixes its size. The whole frame then goes to the screen
        /// in one DrawImage call.
        /// </summary>
        protected override void OnPaint(PaintEventArgs e)
        {
            Image img = s_images[m_imageIndex];
            if (img != null)
            {
                if (m_memoryBitmap == null)
                {
                    m_memoryBitmap = new Bitmap(img);
                    m_memoryGraphics = Graphics.FromImage(m_memoryBitmap);
                }

                Rectangle memoryRect = new Rectangle(0, 0, img.Width, img.Height);
                // Centred horizontally and aligned to the top. A 60-pixel-wide control with a
                // 48-pixel picture draws from x = 6; at the default 48×48 size x is 0.
                Rectangle r = new Rectangle((this.Width - img.Width) / 2, 0, img.Width, img.Height);
                // The warning colour shows only in the on half of the blink cycle, so an active
                // warning flashes between it and the saved background.
                Color c = (m_warningActive == true) && (m_blinkCycleOff == false) ? m_warningColor : m_BGcolor;
                if (m_brush == null)
                {
                    m_brush = new SolidBrush(c);
                }

                m_brush.Color = c;
                m_memoryGraphics.FillRectangle(m_brush, memoryRect);

                // Pixels of m_transparentColor are not drawn, so the background fill shows through
                // them in the icon and the overlay.
                m_imageAttributes.SetColorKey(m_transparentColor, m_transparentColor);

                // The icon and overlay are skipped only in the off phase with blinking enabled,
                // which leaves a plain fill. The animation never sets m_blinkCycleOff, so
                // animation frames are always drawn.
                if ((m_iconBlinkEnable == false) || (m_blinkCycleOff == false))
                {
                    m_memoryGraphics.DrawImage(img, memoryRect, 0, 0, img.Width, img.Height, GraphicsUnit.Pixel, m_imageAttributes);

                    MiniStatusImages mini = MiniStatusImages.None;
                    // Determine overlay icon
                    if (m_miniStatus == MiniStatus_t.StatusUnknown)
                    {
                        mini = MiniStatusImages.QuestionMark;
                    }
                    else if (m_miniStatus == MiniStatus_t.StatusNone)
                    {
                        mini = MiniStatusImages.None;
                    }
                    else if (m_miniStatus == MiniStatus_t.StatusOK)
                    {
                        mini = MiniStatusImages.GreenChk;
                    }
                    else if (m_miniStatus == MiniStatus_t.StatusCaution)
                    {
                        mini = MiniStatusImages.YellowChk;
                    }
                    else if (m_miniStatus == MiniStatus_t.StatusFault)
                    {
                        mini = MiniStatusImages.RedX;
                    }
                    else // use the automatic determination based upon the camera status
                    {
                        // OK and Scanning get a green check, Dusty and calibration warnings a
                        // yellow check, Dirty and faults a red X, and unknown or calibrating a
                        // question mark.
                        switch ( m_cameraStatus )
                        {
                            case CameraStatus_t.CameraUnknown:
                                mini = MiniStatusImages.QuestionMark;
                                break;
                            case CameraStatus_t.CameraOK:
                                mini = MiniStatusImages.GreenChk;
                                break;
                            case CameraStatus_t.CameraScanning:
                                mini = MiniStatusImages.GreenChk;
                                break;
                            case CameraStatus_t.CameraCalibrating:
                                mini = MiniStatusImages.QuestionMark;
                                break;
                            case CameraStatus_t.CameraDusty:
                                mini = MiniStatusImages.YellowChk;
                                break;
                            case CameraStatus_t.CameraDirty:
                                mini = MiniStatusImages.RedX;
                                break;
                            case CameraStatus_t.CameraFault:
                                mini = MiniStatusImages.RedX;
                                break;
                            case CameraStatus_t.CameraOffsetCalFail:
                                mini = MiniStatusImages.RedX;
                                break;
                            case CameraStatus_t.CameraOffsetCalWarn:
                                mini = MiniStatusImages.YellowChk;
                                break;
                            default:
                                mini = MiniStatusImages.QuestionMark;
                                break;
                        }
                    }

                    // Only overlay values ordered after None are drawn.
                    if (mini > MiniStatusImages.None)
                    {
                        Image miniImage = GetMiniStatusImage(mini);
                        if (miniImage != null)
                        {
                            // Bottom-right corner of the picture: a 16×16 overlay on a 48×48
                            // picture starts at (32, 32).
                            Rectangle miniRect = new Rectangle(img.Width - miniImage.Width, img.Height - miniImage.Height, miniImage.Width, miniImage.Height);
                            m_memoryGraphics.DrawImage(miniImage, miniRect, 0, 0, miniImage.Width, miniImage.Height, GraphicsUnit.Pixel, m_imageAttributes);
                        }
                    }
                }

                // The buffer is copied even when the icon was skipped, so the off phase shows the
                // background fill.
                e.Graphics.DrawImage(m_memoryBitmap, r, 0, 0, img.Width, img.Height, GraphicsUnit.Pixel, m_imageAttributes);
            }
        }

        /// <summary>
        /// Each call advances the animation or the blink phase. While scanning, every sixth call
        /// moves to the next frame and wraps from 5 to the base frame, giving 2, 3, 4, 5, 2.
        /// Otherwise the icon goes off when the counter reaches 5 and back on at the call that
        /// passes 10, so it is on for 5 calls and off for 6.
        /// </summary>
        protected override void OnIconBlink(EventArgs e)
        {
            // A disposed control stops blinking and skips any repaint.
            if (this.IsDisposed)
            {
                m_iconBlinkEnable = false;
                return;
            }
            m_blinkCounter++;
            if (m_motionActive == true)
            {
                if (m_blinkCounter > 5)
                {
                    m_blinkCounter = 0;
                    m_imageIndex = (int)(m_imageIndex == (int)Images.CameraScanningLast ? m_motionBaseIconIndex : m_imageIndex + 1);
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
            // Processes pending window messages inside this call, so the Invalidate above can be
            // painted before the method returns.
            Application.DoEvents();
        }

        /// <summary>
        /// Hides the inherited m_text label (Tahoma 8, placed at the bottom edge) and sets the
        /// 48×48 size, Ivory background and DPI scaling that the constructor then reads.
        /// </summary>
        private void InitializeComponent()
        {
            this.SuspendLayout();
            //
            // m_text
            //
            m_text.Font = new System.Drawing.Font("Tahoma", 8F, FontStyle.Regular);
            m_text.Location = new System.Drawing.Point(0, this.Height - m_text.Height);
            m_text.Size = new System.Drawing.Size(this.Width, 15);
            m_text.Visible = false;
            // 
            // CameraStatusIcon48x48_UC
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.BackColor = System.Drawing.Color.Ivory;
            this.Name = "CameraStatusIcon48x48_UC";
            this.Size = new System.Drawing.Size(48, 48);
            this.ResumeLayout(false);
        }

    }
}
