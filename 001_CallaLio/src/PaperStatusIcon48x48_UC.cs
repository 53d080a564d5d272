/*
 * Shows a 48x48 paper-roll icon for a device's paper state, with a small status badge in the
 * bottom-right corner, on top of MiniStatus_UC. A PaperStatus value, or a device state passed
 * through SetPaperStatus, picks an image index. SetImageIndex also switches a motion mode for the
 * advancing-paper icon. OnIconBlink steps that animation or toggles a steady blink phase, then
 * invalidates. OnPaint composes background, icon and badge into an off-screen bitmap and copies it
 * to the screen. Several fields it reads, such as m_motionActive, m_warningActive, m_brush and
 * m_miniStatus, are inherited rather than declared here.
 */
using System;
using System.Drawing;
using System.Drawing.Imaging;
using System.Windows.Forms;

namespace CallaLio
{
    public class PaperStatusIcon48x48_UC : MiniStatus_UC
    {
        public enum PaperStatus_t
        {
            PaperUnknown,
            PaperFull,
            PaperOK,
            PaperLow,
            PaperVeryLow,
            PaperEmpty,
            PaperFaulted,
            PaperJammed,
            PaperInUse,
            PaperInTest
        };

        public enum Images
        {
            PaperGrayedOutIcon,     // paper grayed out
            PaperFullIcon,			// paper roll full
            PaperFaultedIcon,		// paper fault
            PaperOKIcon,			// paper roll at least 1/2 full
            PaperLowIcon,			// paper roll w/some paper
            PaperEmptyIcon,			// paper roll empty
            PaperJammedIcon,        // paper jammed
            PaperAdvancingIcon,     // paper advanincg
            PaperAdvancingLastIcon, // paper advanincg continues
            /// <summary>
            /// Not an image: its numeric value equals the number of entries above and sizes the
            /// shared image table.
            /// </summary>
            Count
        };

        private PaperStatus_t m_paperStatus;
        private int m_imageIndex;
        private System.ComponentModel.IContainer components;
        /// <summary>
        /// Colour key shared by every image draw in OnPaint, so pixels of the inherited transparent
        /// colour are skipped.
        /// </summary>
        private ImageAttributes m_imAttrib = new ImageAttributes();
        private bool m_blinkActive;
        private int m_blinkCounter = 0;
        /// <summary>
        /// Blink phase flag. True means the icon is hidden and the warning background is dropped
        /// for the current half-cycle.
        /// </summary>
        private bool m_blinkCycleOff = false;
        /// <summary>
        /// First frame of the advancing animation. OnIconBlink wraps back to it after the last
        /// frame.
        /// </summary>
        private int m_motionBaseIconIndex;
        private Image m_iconImage;
        /// <summary>
        /// Off-screen buffer created on first paint at the control's size at that moment. It is
        /// reused for every later paint.
        /// </summary>
        private Bitmap m_imageBitmap;
 
        /// <summary>
        /// Static, so all instances share one table. It is filled only by the first constructor
        /// that finds it null.
        /// </summary>
        private static Image[] m_statusImages;
        public PaperStatusIcon48x48_UC()
        {
            InitializeComponent();
            // Captured after InitializeComponent, so the default background is the Ivory set
            // there.
            m_BGcolor = this.BackColor;
            m_imAttrib.SetColorKey(m_transparentColor, m_transparentColor);

            if (m_statusImages == null)
            {
                m_statusImages = new Image[(int)Images.Count];
                m_statusImages[(int)Images.PaperGrayedOutIcon] = CallaLio.Properties.Resources.Paper_StatusRollGray_48x48;
                m_statusImages[(int)Images.PaperFullIcon] = CallaLio.Properties.Resources.Paper_StatusRollFull_48X48;
                m_statusImages[(int)Images.PaperFaultedIcon] = CallaLio.Properties.Resources.Paper_StatusFault_48X48;
                m_statusImages[(int)Images.PaperOKIcon] = CallaLio.Properties.Resources.Paper_StatusRollMed_48X48;
                m_statusImages[(int)Images.PaperLowIcon] = CallaLio.Properties.Resources.Paper_StatusRollLow_48X48;
                m_statusImages[(int)Images.PaperEmptyIcon] = CallaLio.Properties.Resources.Paper_StatusOut_48X48;
                m_statusImages[(int)Images.PaperJammedIcon] = CallaLio.Properties.Resources.Paper_StatusJamRedX_48X48; ;
                m_statusImages[(int)Images.PaperAdvancingIcon] = CallaLio.Properties.Resources.Paper_Advance_48X48;
                m_statusImages[(int)Images.PaperAdvancingLastIcon] = CallaLio.Properties.Resources.Paper_Advance2_48X48;
            }
        }


        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // GDI objects held by this control are released before the designer container and the
            // base class.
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

 

        #region Properties

        public PaperStatus_t PaperStatus
        {
            set
            {
                if (m_paperStatus != value)
                {
                    m_paperStatus = value;
                    // Every status change clears blink, warning and icon-blink state.
                    // SetImageIndex may turn icon blinking back on for the advancing icon.
                    m_blinkActive = false;
                    m_warningActive = false;
                    m_iconBlinkEnable = false;
                    switch (value)
                    {
                        // Undefined enum values share the Unknown branch and show the grayed-out
                        // roll.
                        default:
                        case PaperStatus_t.PaperUnknown: SetImageIndex((int)Images.PaperGrayedOutIcon); break;
                        case PaperStatus_t.PaperFull: SetImageIndex((int)Images.PaperFullIcon); break;
                        case PaperStatus_t.PaperOK: SetImageIndex((int)Images.PaperOKIcon); break;
                        case PaperStatus_t.PaperLow: SetImageIndex((int)Images.PaperLowIcon); break;
                        // VeryLow reuses the Low icon, and InTest reuses InUse's advancing icon.
                        // Only the badge in OnPaint and ToString tell them apart.
                        case PaperStatus_t.PaperVeryLow: SetImageIndex((int)Images.PaperLowIcon); break;
                        case PaperStatus_t.PaperEmpty: SetImageIndex((int)Images.PaperEmptyIcon); break;
                        case PaperStatus_t.PaperFaulted: SetImageIndex((int)Images.PaperFaultedIcon); break;
                        case PaperStatus_t.PaperJammed: SetImageIndex((int)Images.PaperJammedIcon); break;
                        case PaperStatus_t.PaperInUse: SetImageIndex((int)Images.PaperAdvancingIcon); break;
                        case PaperStatus_t.PaperInTest: SetImageIndex((int)Images.PaperAdvancingIcon); break;
                    }
                    Invalidate();
                }
            }
            get { return m_paperStatus; }
        }
        public void SetPaperStatus(PaperDevice.PaperState_t paperState)
        {
            // Device states with no case here leave the current status unchanged. Both device
            // fault and sensor fault map to Faulted.
            switch (paperState)
            {
                default: break;
                case PaperDevice.PaperState_t.PaperDeviceUnknown: PaperStatus = PaperStatus_t.PaperUnknown; break;
                case PaperDevice.PaperState_t.PaperDeviceEmpty: PaperStatus = PaperStatus_t.PaperEmpty; break;
                case PaperDevice.PaperState_t.PaperDeviceLow: PaperStatus = PaperStatus_t.PaperVeryLow; break;
                case PaperDevice.PaperState_t.PaperDeviceOK: PaperStatus = PaperStatus_t.PaperOK; break;
                case PaperDevice.PaperState_t.PaperDeviceFull: PaperStatus = PaperStatus_t.PaperFull; break;
                case PaperDevice.PaperState_t.PaperDeviceJammed: PaperStatus = PaperStatus_t.PaperJammed; break;
                case PaperDevice.PaperState_t.PaperDeviceFault: PaperStatus = PaperStatus_t.PaperFaulted; break;
                case PaperDevice.PaperState_t.PaperSensorFault: PaperStatus = PaperStatus_t.PaperFaulted; break;
                case PaperDevice.PaperState_t.PaperInUse: PaperStatus = PaperStatus_t.PaperInUse; break;
                case PaperDevice.PaperState_t.PaperInTest: PaperStatus = PaperStatus_t.PaperInTest; break;
            }
        }
        #endregion Properties

 

        #region ImageIndex

        private void SetImageIndex(int index)
        {
            // Out-of-range indexes and repeats of the current index are ignored, so the motion
            // state is not reset on a repeat.
            if ((m_imageIndex != index) && (index >= 0) && (index < (int)Images.Count))
            {
                m_imageIndex = index;

                if( ! m_motionActive)
                {
                    // Entering the advancing icon starts motion mode, with that icon as the
                    // animation's first frame, and enables icon blink ticks.
                    if(index == (int)Images.PaperAdvancingIcon)
                    {
                        m_motionActive = true;
                        m_motionBaseIconIndex = index;
                        m_iconBlinkEnable = true;
                        m_blinkActive = false;
                    }
                }
                else
                {
                    // Any index other than the advancing icon ends motion mode. Icon blinking then
                    // falls back to m_blinkActive, which the PaperStatus setter has just cleared.
                    if ((index < (int)Images.PaperAdvancingIcon) || (index > (int)Images.PaperAdvancingIcon))
                    {
                        m_motionActive = false;
                        m_motionBaseIconIndex = 0;
                        m_iconBlinkEnable = m_blinkActive;
                    }
                    else
                    {
                        m_iconBlinkEnable = true;

                        if(m_motionBaseIconIndex != index)
                        {
                            m_motionBaseIconIndex = index;
                        }
                    }
                }
                Invalidate();
            }
        }

        #endregion ImageIndex

 

        #region Paint

        public override String ToString()
        {
            switch(m_paperStatus)
            {
                case PaperStatus_t.PaperUnknown: return "Unknown";
                case PaperStatus_t.PaperFull: return "Full";
                case PaperStatus_t.PaperOK: return "OK";
                case PaperStatus_t.PaperLow: return "Low";
                case PaperStatus_t.PaperVeryLow: return "VeryLow";
                case PaperStatus_t.PaperEmpty: return "Empty";
                case PaperStatus_t.PaperFaulted: return "Faulted";
                case PaperStatus_t.PaperJammed: return "Jammed";
                case PaperStatus_t.PaperInUse: return "In-Use";
                case PaperStatus_t.PaperInTest: return "In-Test";
                // Only reached for a value outside the declared enum members.
                default: return "oops";
            }
        }
        /// <summary>
        /// Left empty so the control is not erased before the buffered image is copied over it.
        /// OnPaint fills its own background.
        /// </summary>
        protected override void OnPaintBackground(PaintEventArgs pevent)
        {
        }
        protected override void OnPaint(PaintEventArgs e)
        {
            m_iconImage = m_statusImages[m_imageIndex];

            if (m_imageBitmap == null)
            {
                m_imageBitmap = new Bitmap(Width, Height);
            }
 
            Graphics graphics = Graphics.FromImage(m_imageBitmap);
 
            // calculate rendering frame
            Rectangle imFrame = new Rectangle(0, 0, m_iconImage.Width, m_iconImage.Height);

            // Horizontally centred on the control; e.g. a 48-pixel icon in the 48-pixel control is
            // drawn at x = 0. The buffer is always drawn into at its origin (imFrame).
            Rectangle destFrame = new Rectangle(((Width - m_iconImage.Width) / 2), 0, m_iconImage.Width, m_iconImage.Height);


            // The warning colour appears only while a warning is active and the blink is not in
            // its off half.
            Color BGColor = (m_warningActive && ! m_blinkCycleOff ) ? m_warningColor : m_BGcolor;
            if (m_brush == null)
            {
                m_brush = new SolidBrush(BGColor);
            }
            m_brush.Color = BGColor;
            graphics.FillRectangle(m_brush, imFrame);

            // During the off half of a blink only the background is drawn, so the icon and badge
            // vanish together.
            if ((!m_blinkActive) || (!m_blinkCycleOff))
            {
                graphics.DrawImage(m_iconImage, imFrame,
                            0, 0, m_iconImage.Width, m_iconImage.Height, GraphicsUnit.Pixel, m_imAttrib);

                // now overlay the mini-status indicator

                MiniStatusImages miniStatusIcon = MiniStatusImages.None;
                switch (m_miniStatus)
                {
                    case MiniStatus_t.StatusUnknown: miniStatusIcon = MiniStatusImages.QuestionMark; break;
                    case MiniStatus_t.StatusNone: miniStatusIcon = MiniStatusImages.None; break;
                    case MiniStatus_t.StatusOK: miniStatusIcon = MiniStatusImages.GreenChk; break;
                    case MiniStatus_t.StatusCaution: miniStatusIcon = MiniStatusImages.YellowChk; break;
                    case MiniStatus_t.StatusFault: miniStatusIcon = MiniStatusImages.RedX; break;
                    // In automatic mode the badge follows the paper state: green for usable paper,
                    // yellow for very low, red for empty, faulted or jammed, and a question mark
                    // for unknown or in test.
                    case MiniStatus_t.Automatic:
                        switch (m_paperStatus)
                        {
                            case PaperStatus_t.PaperUnknown: miniStatusIcon = MiniStatusImages.QuestionMark; break;
                            case PaperStatus_t.PaperFull: miniStatusIcon = MiniStatusImages.GreenChk; break;
                            case PaperStatus_t.PaperOK: miniStatusIcon = MiniStatusImages.GreenChk; break;
                            case PaperStatus_t.PaperLow: miniStatusIcon = MiniStatusImages.GreenChk; break;
                            case PaperStatus_t.PaperVeryLow: miniStatusIcon = MiniStatusImages.YellowChk; break;
                            case PaperStatus_t.PaperEmpty: miniStatusIcon = MiniStatusImages.RedX; break;
                            case PaperStatus_t.PaperFaulted: miniStatusIcon = MiniStatusImages.RedX; break;
                            case PaperStatus_t.PaperJammed: miniStatusIcon = MiniStatusImages.RedX; break;
                            case PaperStatus_t.PaperInUse: miniStatusIcon = MiniStatusImages.GreenChk; break;
                            case PaperStatus_t.PaperInTest: miniStatusIcon = MiniStatusImages.QuestionMark; break;
                            default: miniStatusIcon = MiniStatusImages.RedX; break;
                        }
                        break;
                }



                // A negative enum value means no badge is drawn.
                if ((int)miniStatusIcon > -1)
                {
                    Image miniImage = GetMiniStatusImage(miniStatusIcon); ;
                    if (miniImage != null)
                    {
                        // Badge is placed flush with the icon's bottom-right corner.
                        Rectangle miniFrame = new Rectangle(m_iconImage.Width - miniImage.Width, m_iconImage.Height - miniImage.Height, miniImage.Width, miniImage.Height);
                        graphics.DrawImage(miniImage, miniFrame,
                                0, 0, miniImage.Width, miniImage.Height, GraphicsUnit.Pixel, m_imAttrib);
                    }
                }
            }
 
            e.Graphics.DrawImage(m_imageBitmap, destFrame,
                            0, 0, m_iconImage.Width, m_iconImage.Height, GraphicsUnit.Pixel, m_imAttrib);
            graphics.Dispose();
        }

        protected override void OnIconBlink(EventArgs e)
        {
            // Stops further blink ticks once the control is disposed, so no repaint is attempted
            // on a dead window.
            if (IsDisposed)
            {
                m_iconBlinkEnable = false;
                return;
            }
            m_blinkCounter++;

            // cycle through advancing paper icons
            if (m_motionActive)
            {
                // Animation mode advances one frame every sixth call (counter 1–5 wait, 6 resets
                // and steps). Frames run from the base frame up to PaperAdvancingLastIcon and then
                // wrap back.
                if (m_blinkCounter > 5)
                {
                    m_blinkCounter = 0;
                    if (m_imageIndex == (int)Images.PaperAdvancingLastIcon)
                    {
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
                // steady blink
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

            // Pumps pending window messages so the invalidated icon repaints before returning.
            Application.DoEvents();
        }
 
 
        #endregion Paint

 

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
            this.m_text.Location = new System.Drawing.Point(0, 26);
            this.m_text.Size = new System.Drawing.Size(48, 22);
            // 
            // PaperStatusIcon48x48_UC
            //             
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.BackColor = System.Drawing.Color.Ivory;
            this.Name = "PaperStatusIcon48x48_UC";
            this.Size = new System.Drawing.Size(48, 48);
            this.ResumeLayout(false);

        }
        #endregion Component Designer generated code
 

    }

 
}
