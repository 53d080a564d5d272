/*
 * Draws a plate status icon in a 48x48 control, with an optional mini-status badge and an m_text
 * element laid out by InitializeComponent. SetPlateStatus translates a PlateDevice state into
 * PlateStatus_t. The PlateStatus setter then picks an image slot through SetImageIndex, which
 * decides whether the search or cutting frame animation runs. Each OnIconBlink call either steps
 * through animation frames or moves the blink phase, then invalidates. OnPaint composes
 * background, icon and badge in a cached bitmap and copies it to the screen.
 */
using System;
using System.Drawing;
using System.Drawing.Imaging;
using System.Drawing.Drawing2D;
using System.ComponentModel;

using System.Windows.Forms;

namespace CallaLio
{
    public class PlateStatusIcon48x48_UC : MiniStatus_UC
    {
        /// <summary>
        /// PlateBarcodeFailed and PlateUnknown have no case in the PlateStatus setter, so both show
        /// the orange question mark.
        /// </summary>
        public enum PlateStatus_t
        {
            PlateUnknown = 0,
            PlateBRASATECLogo,
            PlateClean,
            PlateOK,
            PlateUnrecognized,
            PlateSearching,
            PlateCutting,
            PlateInUse,
            PlateDirty,
            PlateMissing,
            PlateJobFinished,
            PlateRejected,
            PlateGray,
            PlateLowFoam,
            PlateOutOfFoam,
            PlateBarcodeFailed,
            PlateChangedQuestionable
        }

        /// <summary>
        /// Order matters: SetImageIndex treats PlateSearchIcon..PlateSearchLastIcon and
        /// PlateCuttingIcon..PlateCuttingLastIcon as index ranges, and OnIconBlink steps frames
        /// with ++, so each range's frames must stay adjacent; Count sizes the image table.
        /// </summary>
        public enum Images
        {
            PlateCleanIcon = 0,
            PlateOKIcon,
            PlateQBlueIcon,
            PlateQOrangeIcon,
            PlateSearchIcon,
            PlateSearch2Icon,
            PlateSearchLastIcon,
            PlateCuttingIcon,
            PlateCutting2Icon,
            PlateCutting3Icon,
            PlateCuttingLastIcon,
            PlateDirtyIcon,
            PlateNoneIcon,
            PlateRedXIcon,
            PlateSSIcon,
            PlateJobFinishedIcon,
            PlateGrayedOut,
            PlateLowFoam,
            PlateOutOfFoam,
            Count
        }



        private ImageAttributes m_imAttrib = new ImageAttributes();

        private PlateStatus_t m_plateStatus;
        private int m_imageIndex;

        /// <summary>
        /// When true, the icon itself vanishes during the off half of a blink cycle; every status
        /// change clears it.
        /// </summary>
        private bool m_blinkActive;
        /// <summary>
        /// Counts OnIconBlink calls since the last frame step or blink phase change.
        /// </summary>
        private int m_blinkCounter;
        /// <summary>
        /// True during the off half of a blink cycle: the icon is hidden if m_blinkActive is set,
        /// and an active warning color gives way to the normal background.
        /// </summary>
        private bool m_blinkCycleOff;

        /// <summary>
        /// First frame of the running search or cutting animation; OnIconBlink wraps back to it
        /// after the last frame of the range.
        /// </summary>
        private int m_motionBaseIconIndex;

        private Image m_iconImage;

        /// <summary>
        /// Off-screen buffer sized to the control at its first paint and reused afterwards.
        /// </summary>
        private Bitmap m_imageBitmap;

        /// <summary>
        /// Shared by all instances and filled by the first constructor call.
        /// </summary>
        private static Image[] m_statusImages;

        private System.ComponentModel.IContainer components;


        public PlateStatusIcon48x48_UC()
        {
            // Runs first so that BackColor is already Ivory when it is copied into m_BGcolor
            // below.
            InitializeComponent();

            // Slot 0 is the clean plate icon while m_plateStatus starts at PlateUnknown, so that
            // icon shows until PlateStatus gets a different value; assigning PlateUnknown first
            // changes nothing.
            m_imageIndex = 0;
            m_BGcolor = BackColor;

            // Set once here because every draw in OnPaint uses these attributes; pixels of the
            // inherited transparent color are left undrawn.
            m_imAttrib.SetColorKey(m_transparentColor, m_transparentColor);

            if (m_statusImages == null)
            {
                m_statusImages = new Image[(int)Images.Count];
                m_statusImages[(int)Images.PlateCleanIcon] = Properties.Resources.FoamPlate_48X48;
                m_statusImages[(int)Images.PlateOKIcon] = Properties.Resources.FoamPlate_GrnChk_48X48;
                m_statusImages[(int)Images.PlateQBlueIcon] = Properties.Resources.FoamPlate_QmarkBlu_48X48;
                m_statusImages[(int)Images.PlateQOrangeIcon] = Properties.Resources.FoamPlate_QmarkOrn_48X48;
                m_statusImages[(int)Images.PlateSearchIcon] = Properties.Resources.FoamPlate_Search1_48X48;
                m_statusImages[(int)Images.PlateSearch2Icon] = Properties.Resources.FoamPlate_Search2_48X48;
                m_statusImages[(int)Images.PlateSearchLastIcon] = Properties.Resources.FoamPlate_Search3_48X48;
                m_statusImages[(int)Images.PlateCuttingIcon] = Properties.Resources.FoamPlate_Trim1_48X48;
                m_statusImages[(int)Images.PlateCutting2Icon] = Properties.Resources.FoamPlate_Trim2_48X48;
                m_statusImages[(int)Images.PlateCutting3Icon] = Properties.Resources.FoamPlate_Trim3_48X48;
                m_statusImages[(int)Images.PlateCuttingLastIcon] = Properties.Resources.FoamPlate_Trim4_48X48;
                m_statusImages[(int)Images.PlateDirtyIcon] = Properties.Resources.FoamPlate_Dirty_48X48;
                m_statusImages[(int)Images.PlateNoneIcon] = Properties.Resources.FoamPlate_NOT_48X48;
                m_statusImages[(int)Images.PlateRedXIcon] = Properties.Resources.FoamPlate_RedX_48X48;
                m_statusImages[(int)Images.PlateSSIcon] = Properties.Resources.FoamPlate_New_48X48;
                m_statusImages[(int)Images.PlateJobFinishedIcon] = Properties.Resources.FoamPlate_Flag_Logo_48X48;
                m_statusImages[(int)Images.PlateGrayedOut] = Properties.Resources.FoamPlate_Gray_48X48;
                m_statusImages[(int)Images.PlateLowFoam] = Properties.Resources.FoamPlate_Thin_48X48;
                m_statusImages[(int)Images.PlateOutOfFoam] = Properties.Resources.FoamPlate_WornOut_48X48;
            }
        }



        /// <summary>
        /// The attributes, buffer and inherited brush are released whether or not disposing is
        /// true; the designer container only when it is.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if(m_imAttrib != null)
            {
                m_imAttrib.Dispose();
            }
            if(m_imageBitmap != null)
            {
                m_imageBitmap.Dispose();
            }
            if(m_brush != null)
            {
                m_brush.Dispose();
            }
            if (disposing && (components != null))
                components.Dispose();

            base.Dispose(disposing);
        }



        public PlateStatus_t PlateStatus
        {
            get
            {
                return m_plateStatus;
            }
            set
            {
                // A repeated value is ignored. Otherwise the blink, warning and blink-enable flags
                // are cleared before the new image is chosen, so any status change ends a warning
                // display; motion animation is decided separately in SetImageIndex.
                if (m_plateStatus != value)
                {
                    m_plateStatus = value;

                    m_blinkActive = false;
                    m_warningActive = false;
                    m_iconBlinkEnable = false;

                    switch (value)
                    {
                        case PlateStatus_t.PlateBRASATECLogo:
                            SetImageIndex((int)Images.PlateSSIcon);
                            break;
                        case PlateStatus_t.PlateClean:
                            SetImageIndex((int)Images.PlateCleanIcon);
                            break;
                        case PlateStatus_t.PlateOK:
                            SetImageIndex((int)Images.PlateOKIcon);
                            break;
                        case PlateStatus_t.PlateUnrecognized:
                            SetImageIndex((int)Images.PlateQBlueIcon);
                            break;
                        case PlateStatus_t.PlateSearching:
                            SetImageIndex((int)Images.PlateSearchIcon);
                            break;
                        case PlateStatus_t.PlateCutting:
                            SetImageIndex((int)Images.PlateCuttingIcon);
                            break;
                        // In-use and dirty share the dirty icon; with an Automatic mini-status the
                        // badge tells them apart, green for in-use and yellow for dirty.
                        case PlateStatus_t.PlateInUse:
                        case PlateStatus_t.PlateDirty:
                            SetImageIndex((int)Images.PlateDirtyIcon);
                            break;
                        case PlateStatus_t.PlateMissing:
                            SetImageIndex((int)Images.PlateNoneIcon);
                            break;
                        case PlateStatus_t.PlateJobFinished:
                            SetImageIndex((int)Images.PlateJobFinishedIcon);
                            break;
                        case PlateStatus_t.PlateChangedQuestionable:
                            SetImageIndex((int)Images.PlateQBlueIcon);
                            break;
                        case PlateStatus_t.PlateRejected:
                            SetImageIndex((int)Images.PlateRedXIcon);
                            break;
                        case PlateStatus_t.PlateGray:
                            SetImageIndex((int)Images.PlateGrayedOut);
                            break;
                        case PlateStatus_t.PlateLowFoam:
                            SetImageIndex((int)Images.PlateLowFoam);
                            break;
                        case PlateStatus_t.PlateOutOfFoam:
                            SetImageIndex((int)Images.PlateOutOfFoam);
                            break;
                        default:
                            SetImageIndex((int)Images.PlateQOrangeIcon);
                            break;
                    }
                    Invalidate();
                }
            }
        }



        /// <summary>
        /// Several device states collapse together: cutting and trimming both map to PlateCutting,
        /// and any unmatched state becomes PlateUnknown, which the setter shows as the orange
        /// question mark.
        /// </summary>
        public void SetPlateStatus(PlateDevice.PlateState_t plateState)
        {
            switch (plateState)
            {
                case PlateDevice.PlateState_t.PlateScanning:
                    PlateStatus = PlateStatus_t.PlateSearching;
                    break;
                case PlateDevice.PlateState_t.PlateMissing:
                    PlateStatus = PlateStatus_t.PlateMissing;
                    break;
                case PlateDevice.PlateState_t.PlateUnrecognized:
                    PlateStatus = PlateStatus_t.PlateUnrecognized;
                    break;
                case PlateDevice.PlateState_t.PlateRejected:
                    PlateStatus = PlateStatus_t.PlateRejected;
                    break;
                case PlateDevice.PlateState_t.PlateNew:
                    PlateStatus = PlateStatus_t.PlateBRASATECLogo;
                    break;
                case PlateDevice.PlateState_t.PlateInUse:
                    PlateStatus = PlateStatus_t.PlateInUse;
                    break;
                case PlateDevice.PlateState_t.PlateCutting:
                case PlateDevice.PlateState_t.PlateTrimming:
                    PlateStatus = PlateStatus_t.PlateCutting;
                    break;
                case PlateDevice.PlateState_t.PlateClean:
                    PlateStatus = PlateStatus_t.PlateClean;
                    break;
                case PlateDevice.PlateState_t.PlateDirty:
                    PlateStatus = PlateStatus_t.PlateDirty;
                    break;
                case PlateDevice.PlateState_t.PlateJobFinished:
                    PlateStatus = PlateStatus_t.PlateJobFinished;
                    break;
                case PlateDevice.PlateState_t.PlateLowFoam:
                    PlateStatus = PlateStatus_t.PlateLowFoam;
                    break;
                case PlateDevice.PlateState_t.PlateOutOfFoam:
                    PlateStatus = PlateStatus_t.PlateOutOfFoam;
                    break;
                case PlateDevice.PlateState_t.PlateBarcodeFailure:
                    PlateStatus = PlateStatus_t.PlateBarcodeFailed;
                    break;
                case PlateDevice.PlateState_t.PlateChangeDuringJob:
                    PlateStatus = PlateStatus_t.PlateChangedQuestionable;
                    break;
                default:
                    PlateStatus = PlateStatus_t.PlateUnknown;
                    break;
            }
        }


        /// <summary>
        /// Ignores the current index and anything outside 0..Count-1. PlateSearchIcon or
        /// PlateCuttingIcon starts the animation when none runs, with that index as base. While it
        /// runs, any index inside either frame range keeps it going and becomes the new base, and
        /// any other index stops it. Example: Searching sets 4 and motion starts with base 4.
        /// Cutting then sets 7, inside 7..10, so motion continues with base 7. Dirty then sets 11,
        /// outside both ranges, so motion stops.
        /// </summary>
        private void SetImageIndex(int index)
        {
            if (m_imageIndex != index)
            {
                if ((index >= 0) && (index < (int)Images.Count))
                {
                    m_imageIndex = index;

                    if (!m_motionActive)
                    {
                        if (((int)Images.PlateSearchIcon == index) || ((int)Images.PlateCuttingIcon == index))
                        {
                            // Start motion indicator blinking
                            m_motionActive = true;
                            m_motionBaseIconIndex = index;
                            m_iconBlinkEnable = true;
                            m_blinkActive = false;
                        }
                    }
                    if (m_motionActive)
                    {
                        if (((int)Images.PlateSearchIcon <= index) && (index <= (int)Images.PlateSearchLastIcon))
                        {
                            m_iconBlinkEnable = true;
                            if (m_motionBaseIconIndex != index)
                            {
                                m_motionBaseIconIndex = index;
                            }
                        }
                        else if (((int)Images.PlateCuttingIcon <= index) && (index <= (int)Images.PlateCuttingLastIcon))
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
                            m_motionBaseIconIndex = 0;
                            // m_iconBlinkEnable stays set only if a blink or warning is still
                            // wanted; on the path through the PlateStatus setter both were just
                            // cleared, so it ends up false.
                            m_iconBlinkEnable = (m_blinkActive || m_warningActive);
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

        protected override void OnPaintBackground(PaintEventArgs pevent)
        {
        }


        /// <summary>
        /// Composes each frame in m_imageBitmap and copies it to the screen in one call, so
        /// background and icon never appear separately.
        /// </summary>
        protected override void OnPaint(PaintEventArgs e)
        {
            // Attempt at doublebuffering
            m_iconImage = m_statusImages[m_imageIndex];

            if (m_imageBitmap == null)
            {
                m_imageBitmap = new Bitmap(Width, Height);
            }
            // A new Graphics is made on every paint and disposed at the end.
            Graphics imagegraphics = Graphics.FromImage(m_imageBitmap);
            // Centers the icon horizontally at the top. With Width 48 and a 40-pixel icon, x =
            // (48-40)/2 = 4; an icon wider than the control gives a negative x and is clipped.
            Rectangle imageRectangle = new Rectangle( (Width-m_iconImage.Width) / 2, 0, m_iconImage.Width, m_iconImage.Height);

            // Draw backgroud of Icon image
            Color warningBGcolor = (m_warningActive && (!m_blinkCycleOff)) ? m_warningColor : m_BGcolor;
            // The warning color shows only in the on half of a blink cycle, so an active warning
            // makes the background flash. The brush is created once and recolored on each paint.
            if (m_brush == null)
            {
                m_brush = new SolidBrush(warningBGcolor);
            }
            m_brush.Color = warningBGcolor;
            imagegraphics.FillRectangle(m_brush, ClientRectangle);

            // Icon and badge are skipped only when blinking is active and the cycle is in its off
            // half, which leaves just the background for that phase.
            if (!m_blinkActive || !m_blinkCycleOff)
            {
                // Draw the Status Plate Icon
                imagegraphics.DrawImage(m_iconImage, imageRectangle,
                    0, 0, m_iconImage.Width, m_iconImage.Height,
                    GraphicsUnit.Pixel, m_imAttrib);

                // Draw any Mini-Status on top of the Status Plate image
                MiniStatusImages miniImage = MiniStatusImages.None;
                // Explicit mini-statuses pick the badge directly. Automatic and any unlisted value
                // derive it from the plate status: a green check for good states, a yellow check
                // for dirty, low-foam or gray, no badge while searching or cutting, a question
                // mark for unknown, and a red X for the rest, such as rejected or missing.
                switch (m_miniStatus)
                {
                    case MiniStatus_t.StatusOK:
                        miniImage = MiniStatusImages.GreenChk;
                        break;
                    case MiniStatus_t.StatusCaution:
                        miniImage = MiniStatusImages.YellowChk;
                        break;
                    case MiniStatus_t.StatusFault:
                        miniImage = MiniStatusImages.RedX;
                        break;
                    case MiniStatus_t.StatusUnknown:
                        miniImage = MiniStatusImages.QuestionMark;
                        break;
                    case MiniStatus_t.StatusNone:
                        miniImage = MiniStatusImages.None;
                        break;
                    case MiniStatus_t.Automatic:  // If status is Automatic, derive the Mini-status icon from the plate status
                    default:
                        switch (m_plateStatus)
                        {
                            case PlateStatus_t.PlateClean:
                            case PlateStatus_t.PlateOK:
                            case PlateStatus_t.PlateInUse:
                            case PlateStatus_t.PlateJobFinished:
                            case PlateStatus_t.PlateBRASATECLogo:
                                miniImage = MiniStatusImages.GreenChk;
                                break;
                            case PlateStatus_t.PlateDirty:
                            case PlateStatus_t.PlateLowFoam:
                            case PlateStatus_t.PlateGray:
                                miniImage = MiniStatusImages.YellowChk;
                                break;
                            case PlateStatus_t.PlateSearching:
                            case PlateStatus_t.PlateCutting:
                                miniImage = MiniStatusImages.None;
                                break;
                            case PlateStatus_t.PlateUnknown:
                                miniImage = MiniStatusImages.QuestionMark;
                                break;
                            default:
                                miniImage = MiniStatusImages.RedX;
                                break;
                        }
                        break;
                }

                // Draw Mini-Status onto main status image
                if ((int)miniImage > -1)
                {
                    Image miniStatusImage = GetMiniStatusImage(miniImage);
                    Rectangle miniImageRectangle = new Rectangle(m_iconImage.Width - miniStatusImage.Width, m_iconImage.Height - miniStatusImage.Height, miniStatusImage.Width, miniStatusImage.Height);
                    imagegraphics.DrawImage(miniStatusImage, miniImageRectangle,
                        0, 0, miniStatusImage.Width, miniStatusImage.Height,
                        GraphicsUnit.Pixel, m_imAttrib);
                }
            }

            // Draw the double-buffered image to the screen
            e.Graphics.DrawImage(m_imageBitmap, ClientRectangle,
                0, 0, Width, Height,
                GraphicsUnit.Pixel, m_imAttrib);

            imagegraphics.Dispose();
        }

        /// <summary>
        /// Each call advances a tick counter. While motion runs, every sixth call steps to the next
        /// frame and wraps from the last frame to the base, so search cycles 4, 5, 6, 4 and cutting
        /// 7, 8, 9, 10, 7. Otherwise the counter drives the blink phase: the fifth call starts the
        /// off half, and the eleventh resets the counter to 0 and ends it, giving six calls off and
        /// five on per cycle.
        /// </summary>
        protected override void OnIconBlink(EventArgs e)
        {
            // A disposed control only clears the blink flag and returns, so it is never
            // invalidated.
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
                    if ((m_imageIndex == (int)Images.PlateSearchLastIcon) || (m_imageIndex == (int)Images.PlateCuttingLastIcon))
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
            else if (m_blinkCounter > 10)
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


            // Processes pending window messages so that the paint requested by Invalidate is
            // handled before returning.
            Application.DoEvents();
        }


        /// <summary>
        /// Lays out the inherited m_text along the bottom 15 pixels of the 48x48 control (y 33 to
        /// 48) and sets the Ivory background that the constructor copies into m_BGcolor.
        /// </summary>
        private void InitializeComponent()
        {
            this.SuspendLayout();


            m_text.Font = new Font(new FontFamily("Tahoma"), 8F, FontStyle.Regular);
            m_text.Location = new Point(0, 33);
            m_text.Size = new Size(48, 15);

            this.AutoScaleDimensions = new SizeF(96F, 96F);
            this.AutoScaleMode = AutoScaleMode.Dpi;
            this.BackColor = Color.Ivory;
            this.Name = "PlateStatusIcon48x48_UC";
            this.Size = new Size(48, 48);
            this.ResumeLayout(false);
        }

    }
}
