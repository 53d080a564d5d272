/*
 * Draws a 48×48 cutter icon whose image and corner mini-status mark follow the current cutter
 * status. The images are loaded once into a static array shared by every instance. The
 * CutterStatus setter, or SetCutterStatus mapping a device state onto it, clears warning and blink
 * state, then picks one of four images through SetImageIndex and requests a repaint. OnPaint
 * composes background, image and mini-status into an off-screen bitmap before copying it to the
 * screen. OnIconBlink, driven by the base's blink ticks, either steps a motion image sequence or
 * toggles an on/off blink phase that OnPaint reads.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
using CallaLio.Properties;

namespace CallaLio
{
    public class CutterStatusIcon48x48_UC : MiniStatus_UC
    {
        /// <summary>
        /// The members before Count index s_images, and Count sizes the array, so a new image must
        /// be added before Count.
        /// </summary>
        public enum Images
        {
            CutterGrayedOut,
            CutterOK,
            CutterInUse,
            CutterFailure,
            Count
        }

        public enum CutterStatus_t
        {
            CutterUnknown,
            CutterOK,
            CutterInUse,
            CutterInUseHighAmps,
            CutterHighAmpsFault,
            CutterDullBlade,
            CutterBrokenBelt,
            CutterNoPower,
            CutterFailure
        }
        /// <summary>
        /// With CutterFailure at 3, these are 5 and 6, the range SetImageIndex and OnIconBlink
        /// treat as motion frames.
        /// </summary>
        private const int c_TBD_FirstMotionIcon = (int)Images.CutterFailure + 2;
        private const int c_TBD_LastMotionIcon = (int)Images.CutterFailure + 3;
        private System.ComponentModel.IContainer components;
        private CutterStatus_t m_cutterStatus;
        /// <summary>
        /// Starts at 0, the grayed-out image, matching the initial CutterUnknown status.
        /// </summary>
        int m_imageIndex;
        private bool m_blinkActive = false;
        /// <summary>
        /// Counts blink ticks; OnIconBlink resets it to 0 at the end of each cycle.
        /// </summary>
        private int m_blinkCounter = 0;
        /// <summary>
        /// True during the dark half of a blink cycle; OnPaint then skips the images and shows
        /// plain background.
        /// </summary>
        private bool m_blinkCycleOff = false;
        /// <summary>
        /// First frame of the current motion sequence, which OnIconBlink wraps back to after the
        /// last frame.
        /// </summary>
        int m_motionBaseIconIndex = 0;
        /// <summary>
        /// Static, so the first instance fills it and later instances reuse the same Image objects.
        /// </summary>
        private static Image[] s_images = null;

        private void InitializeComponent()
        {
            this.SuspendLayout();
            // 
            // m_text
            // 
            this.m_text.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Regular);
            // Use custom positioning
            this.m_text.Location = new System.Drawing.Point(0, this.Height - this.m_text.Height);
            this.m_text.Size = new System.Drawing.Size(this.Width, 15);
            this.m_text.Visible = false;

            // CutterStatusIcon48x48_UC
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.BackColor = System.Drawing.Color.Ivory;
            this.m_BGcolor = this.BackColor;
            this.Name = "CutterStatusIcon48x48_UC";
            this.Size = new System.Drawing.Size(48, 48);
            this.ResumeLayout(false);
        }

        #region Construction and Destruction
        public CutterStatusIcon48x48_UC()
            : base()
        {
            // This call is required by the Windows.Forms Designer.
            InitializeComponent();

            // Only the first construction fills the shared array; every later instance skips this.
            if (s_images == null)
            {
                s_images = new Image[(int)Images.Count];
                s_images[(int)Images.CutterGrayedOut] = Resources.Cutter_Profile_Gray_48X48;
                s_images[(int)Images.CutterOK] = Resources.Cutter_Profile_48X48;
                s_images[(int)Images.CutterInUse] = Resources.Cutter_Spin_48X48;
                s_images[(int)Images.CutterFailure] = Resources.Cutter_Fail_48X48;
            }
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        #endregion

        #region Properties
        /// <summary>
        /// Several statuses share an image: in-use-high-amps uses the in-use image, dull-blade uses
        /// the OK image, and high-amps-fault, broken-belt, no-power and failure all use the failure
        /// image. OnPaint's mini-status mark tells them apart.
        /// </summary>
        public CutterStatus_t CutterStatus
        {
            get
            {
                return m_cutterStatus;
            }
            set
            {
                // Assigning the current status does nothing. Because the field starts at
                // CutterUnknown, setting Unknown on a new control neither resets blinking nor
                // repaints.
                if (m_cutterStatus != value)
                {
                    m_cutterStatus = value;
                    // Blink and warning are cleared before the image changes, so a new status
                    // always starts steady and without the warning color.
                    m_blinkActive = false;
                    m_warningActive = false;
                    IconBlinkEnable = false;
                    switch (value)
                    {
                        case CutterStatus_t.CutterUnknown:
                            SetImageIndex((int)Images.CutterGrayedOut);
                            break;
                        case CutterStatus_t.CutterOK:
                            SetImageIndex((int)Images.CutterOK);
                            break;
                        case CutterStatus_t.CutterInUse:
                            SetImageIndex((int)Images.CutterInUse);
                            break;
                        case CutterStatus_t.CutterInUseHighAmps:
                            SetImageIndex((int)Images.CutterInUse);
                            break;
                        case CutterStatus_t.CutterHighAmpsFault:
                            SetImageIndex((int)Images.CutterFailure);
                            break;
                        case CutterStatus_t.CutterDullBlade:
                            SetImageIndex((int)Images.CutterOK);
                            break;
                        case CutterStatus_t.CutterBrokenBelt:
                            SetImageIndex((int)Images.CutterFailure);
                            break;
                        case CutterStatus_t.CutterNoPower:
                            SetImageIndex((int)Images.CutterFailure);
                            break;
                        case CutterStatus_t.CutterFailure:
                            SetImageIndex((int)Images.CutterFailure);
                            break;
                    }
                    Invalidate();
                }
            }
        }

        /// <summary>
        /// Sets the generic cutter status.  When to a specific cutter status.
        /// </summary>
        /// <param name="cutterState">Generic cutter status.</param>
        public void SetCutterStatus(CutterVacuumDevices.CutterState_t cutterState)
        {
            // Update the display
            switch (cutterState)
            {
                case CutterVacuumDevices.CutterState_t.CutterDeviceUnknown:
                    CutterStatus = CutterStatus_t.CutterUnknown;
                    break;
                case CutterVacuumDevices.CutterState_t.CutterDeviceOK:
                    CutterStatus = CutterStatus_t.CutterOK;
                    break;
                case CutterVacuumDevices.CutterState_t.CutterDeviceInUse:
                    CutterStatus = CutterStatus_t.CutterInUse;
                    break;
                case CutterVacuumDevices.CutterState_t.CutterDeviceBrokenBelt:
                    CutterStatus = CutterStatus_t.CutterBrokenBelt;
                    break;
                case CutterVacuumDevices.CutterState_t.CutterDeviceNoPower:
                    CutterStatus = CutterStatus_t.CutterNoPower;
                    break;
                case CutterVacuumDevices.CutterState_t.CutterDeviceFault:
                    CutterStatus = CutterStatus_t.CutterFailure;
                    break;
                default:
                    break;
            }
        }

        /// <summary>
        /// Ignores repeats and indexes outside 0..Count-1 (0..3). Only an accepted index updates
        /// the motion state and repaints.
        /// </summary>
        private void SetImageIndex(int index)
        {
            if ((m_imageIndex != index) && (index >= 0) && (index < (int)Images.Count))
            {
                m_imageIndex = index;
                // Check to see if we're starting a new cut motion.
                if (!m_motionActive && (index == c_TBD_FirstMotionIcon))
                {
                    m_motionActive = true;
                    m_motionBaseIconIndex = index;
                    IconBlinkEnable = true;
                    m_blinkActive = false;
                }
                else if (m_motionActive)
                {
                    // Check to see if we're just changing images within a cut motion (different part of the cut)
                    if ((index >= c_TBD_FirstMotionIcon) && (index <= c_TBD_LastMotionIcon))
                    {
                        // Yes, we'll never stop moving.
                        IconBlinkEnable = true;
                        // A new starting icon for the cut?
                        if (m_motionBaseIconIndex != index)
                        {
                            m_motionBaseIconIndex = index;
                        }
                    }
                    else
                    {
                        // Leaving the motion range ends the sequence and puts the blink timer back
                        // to whatever plain blinking had requested.
                        m_motionActive = false;
                        m_motionBaseIconIndex = 0;
                        IconBlinkEnable = m_blinkActive;
                    }
                }
                else
                {
                    m_motionActive = false;
                }
                Invalidate();
            }

        }

        #endregion

        #region New Rendering
        protected override void OnPaintBackground(PaintEventArgs pevent)
        {
            // We render everything within OnPaint to avoid background flicker
            // Leaving this empty blocks the base from completing it's thing.
        }

        protected override void OnPaint(System.Windows.Forms.PaintEventArgs e)
        {
            // Check that first image is here
            Image image = s_images[m_imageIndex];
            if (image != null)
            {
                // Get a memory control going
                if (m_memoryBitmap == null)
                {
                    m_memoryBitmap = new Bitmap(image);
                    m_memoryGraphics = Graphics.FromImage(m_memoryBitmap);
                }

                // imageArea
                System.Drawing.Rectangle imageArea = new Rectangle(0, 0, image.Width, image.Height);
                // Centers the image horizontally: a 60-pixel-wide control with a 48-pixel image
                // draws at x = 6.
                System.Drawing.Rectangle displayArea = new Rectangle((this.Width - image.Width) / 2, 0, image.Width, image.Height);

                // The warning color shows only during the lit half of the blink cycle, so a
                // warning flashes between it and the normal background.
                Color bgColor = (m_warningActive && !m_blinkCycleOff) ? m_warningColor : m_BGcolor;
                if (m_brush == null)
                {
                    m_brush = new SolidBrush(bgColor);
                }
                m_brush.Color = bgColor;
                // The whole image area is refilled each time, clearing the previous frame from the
                // reused bitmap.
                m_memoryGraphics.FillRectangle(m_brush, imageArea);

                m_imageAttributes.SetColorKey(m_transparentColor, m_transparentColor);
                // Blink out everything 
                if (!m_blinkActive || !m_blinkCycleOff)
                {
                    m_memoryGraphics.DrawImage(image, imageArea, 0, 0, image.Width, image.Height, GraphicsUnit.Pixel, m_imageAttributes);

                    // Now put up the mini-status
                    MiniStatusImages iconIndex = MiniStatusImages.None;
                    switch (m_miniStatus)
                    {
                        case MiniStatus_t.StatusUnknown:
                            iconIndex = MiniStatusImages.QuestionMark;
                            break;
                        case MiniStatus_t.StatusNone:
                            iconIndex = MiniStatusImages.None;
                            break;
                        // Automatic derives the mark from the cutter status: a question mark for
                        // unknown, green for OK and in use, yellow for high amps in use and dull
                        // blade, and red for every fault.
                        case MiniStatus_t.Automatic:
                            switch (m_cutterStatus)
                            {
                                case CutterStatus_t.CutterUnknown:
                                    iconIndex = MiniStatusImages.QuestionMark;
                                    break;
                                case CutterStatus_t.CutterOK:
                                    iconIndex = MiniStatusImages.GreenChk;
                                    break;
                                case CutterStatus_t.CutterInUse:
                                    iconIndex = MiniStatusImages.GreenChk;
                                    break;
                                case CutterStatus_t.CutterInUseHighAmps:
                                    iconIndex = MiniStatusImages.YellowChk;
                                    break;
                                case CutterStatus_t.CutterHighAmpsFault:
                                    iconIndex = MiniStatusImages.RedX;
                                    break;
                                case CutterStatus_t.CutterDullBlade:
                                    iconIndex = MiniStatusImages.YellowChk;
                                    break;
                                case CutterStatus_t.CutterBrokenBelt:
                                    iconIndex = MiniStatusImages.RedX;
                                    break;
                                case CutterStatus_t.CutterNoPower:
                                    iconIndex = MiniStatusImages.RedX;
                                    break;
                                case CutterStatus_t.CutterFailure:
                                    iconIndex = MiniStatusImages.RedX;
                                    break;
                                default:
                                    iconIndex = MiniStatusImages.RedX;
                                    break;

                            }
                            break;
                        case MiniStatus_t.StatusOK:
                            iconIndex = MiniStatusImages.GreenChk;
                            break;
                        case MiniStatus_t.StatusCaution:
                            iconIndex = MiniStatusImages.YellowChk;
                            break;
                        case MiniStatus_t.StatusFault:
                            iconIndex = MiniStatusImages.RedX;
                            break;
                    }
                    // Get it
                    if (iconIndex > MiniStatusImages.None)
                    {
                        Image ministat = GetMiniStatusImage(iconIndex);
                        if (ministat != null)
                        {
                            // Places the mark flush with the image's bottom-right corner in the
                            // bitmap's coordinates.
                            System.Drawing.Rectangle minstatDisplayArea = new Rectangle(image.Width - ministat.Width, image.Height - ministat.Height, ministat.Width, ministat.Height);
                            m_memoryGraphics.DrawImage(ministat, minstatDisplayArea, 0, 0, ministat.Width, ministat.Height, GraphicsUnit.Pixel, m_imageAttributes);
                        }
                    }
                }
                // Draw the complete control from memory
                e.Graphics.DrawImage(m_memoryBitmap, displayArea, 0, 0, image.Width, image.Height, GraphicsUnit.Pixel, m_imageAttributes);
            }
        }
        #endregion

        #region Events
        protected override void OnIconBlink(EventArgs e)
        {
            // Things can get ugly if we try to process this after disposing
            if (this.IsDisposed == true)
            {
                // Turning the timer off stops further ticks from reaching a disposed control.
                IconBlinkEnable = false;
                return;
            }

            m_blinkCounter++;
            if (m_motionActive)
            {
                // Update half a second
                if (m_blinkCounter > 5)
                {
                    m_blinkCounter = 0;
                    // Steps to the next frame, or wraps from the last motion frame back to
                    // m_motionBaseIconIndex: 5 → 6 → 5 when the base is 5.
                    m_imageIndex = (m_imageIndex == c_TBD_LastMotionIcon) ? m_motionBaseIconIndex : m_imageIndex + 1;
                    Invalidate();
                }
            }
            else
            {
                // Blink a second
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
        }

        #endregion
    }
}
