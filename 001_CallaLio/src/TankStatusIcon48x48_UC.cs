/*
 * Draws a tank tile. OnPaint picks a tank image from the material kind and fill level, stamps a
 * status badge in its lower-right corner and a level badge near its top, composes everything in an
 * off-screen bitmap and copies that bitmap to the screen. The level, material and add-material
 * setters store the value and repaint only when it changes, and the conversion methods map between
 * this control's values and those of TankDevices. Blinking comes from the shared base timer:
 * OnIconBlink counts ticks and flips m_blinkCycleOff, which OnPaint reads to alternate the warning
 * background. The first instance loads the static image tables.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.ComponentModel;
using CallaLio.Properties;


namespace CallaLio
{
    public class TankStatusIcon48x48_UC : MiniStatus_UC
    {
        #region Public Enums
        /// <summary>
        /// Includes LevelMedium, which the TankDevices conversions here never produce;
        /// UserIntervention selects its own image and suppresses the automatic badge.
        /// </summary>
        public enum TankLevel_t
        {
            LevelUnknown = 0,
            LevelEmpty,
            LevelVeryLow,
            LevelLow,
            LevelMedium,
            LevelOK,
            LevelFull,
            UserIntervention
        }

        /// <summary>
        /// These values are indexes into s_images, and Count sizes that array. Each material has
        /// its own run of seven level images, followed by the neutral images.
        /// </summary>
        public enum Images
        {
            tankUnspecified = 0,
            tankFullBuild,
            tankOKBuild,
            tankMediumBuild,
            tankLowBuild,
            tankVeryLowExclBuild,
            tankEmptyExclBuild,
            tankUnknownBuild,
            tankFullSupport,
            tankOKSupport,
            tankMediumSupport,
            tankLowSupport,
            tankVeryLowExclSupport,
            tankEmptyExclSupport,
            tankUnknownSupport,
            tankEmptyNeutral,
            tankEmptyExclNeutral,
            userIntervention,
            Count
        }

        /// <summary>
        /// These values are indexes into s_miniStatusImagesExtnsionImages; they start at 4, so
        /// slots 0 to 3 of that eight-slot array stay null.
        /// </summary>
        public enum MiniStatusImagesExtnsion { plus1 = 4, plus2, plus3, plus4, Count = 8 }
        #endregion

        private IContainer components;

        // instance variables
        private TankLevel_t m_tankLevel;
        private MaterialKind_t m_materialKind;
        /// <summary>
        /// The index into s_images is recomputed on every paint, so the constructor's tankOKBuild
        /// value is overwritten before it is first read.
        /// </summary>
        private int m_imageIndex;
        private bool m_blinkActive;
        /// <summary>
        /// Counts shared-timer ticks while blinking; OnIconBlink runs it from 0 up to 11 and back
        /// to 0.
        /// </summary>
        private int m_blinkCounter;
        /// <summary>
        /// True during the off half of a blink cycle; OnPaint then fills with m_BGcolor instead of
        /// the warning color.
        /// </summary>
        private bool m_blinkCycleOff;
        private bool m_showAddMaterial;

        // class variables
        private static Image[] s_images;
        private static Image[] s_miniStatusImagesExtnsionImages;

        // instance methods
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Runs after the base constructor, so the Ivory BackColor set here replaces the base value
        /// and is what the constructor saves as m_BGcolor.
        /// </summary>
        private void InitializeComponent()
        {
            this.SuspendLayout();

            // m_text
            this.m_text.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Regular); //setting font type and size to match screens

            // TankStatusIcon48x48_UC
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.BackColor = System.Drawing.Color.Ivory;
            this.Name = "TankStatusIcon48x48_UC";

            this.ResumeLayout(false);
        }

        public TankStatusIcon48x48_UC()
        {
            InitializeComponent();

            m_imageIndex = (int)Images.tankOKBuild;

            // Captures the Ivory from InitializeComponent as the normal background, which
            // WarningActive restores and OnPaint fills with outside a warning.
            m_BGcolor = BackColor;

            // Loaded once per process by the first instance; later instances share the same Image
            // objects.
            if (s_images == null)
            {
                s_images = new Image[(int)Images.Count];

                // Index 0 holds the neutral tank shown for material that is neither build nor
                // support.
                s_images[(int)Images.tankUnspecified] = Resources.TankNeutral_48X48 as Image;

                s_images[(int)Images.tankFullBuild] = Resources.TankBlu_Full_48X48 as Image;
                s_images[(int)Images.tankOKBuild] = Resources.TankBlu_OK_48X48 as Image;
                s_images[(int)Images.tankMediumBuild] = Resources.TankBlu_Med_48X48 as Image;
                s_images[(int)Images.tankLowBuild] = Resources.TankBlu_Low_48X48 as Image;
                s_images[(int)Images.tankVeryLowExclBuild] = Resources.TankBlu_VeryLow_Excl_48X48 as Image;
                s_images[(int)Images.tankEmptyExclBuild] = Resources.TankBlu_Empty_Excl_48X48 as Image;
                s_images[(int)Images.tankUnknownBuild] = Resources.TankBlu_Gray_48X48 as Image;

                s_images[(int)Images.tankFullSupport] = Resources.TankRed_Full_48X48 as Image;
                s_images[(int)Images.tankOKSupport] = Resources.TankRed_OK_48X48 as Image;
                s_images[(int)Images.tankMediumSupport] = Resources.TankRed_Med_48X48 as Image;
                s_images[(int)Images.tankLowSupport] = Resources.TankRed_Low_48X48 as Image;
                s_images[(int)Images.tankVeryLowExclSupport] = Resources.TankRed_VeryLow_Excl_48X48 as Image;
                s_images[(int)Images.tankEmptyExclSupport] = Resources.TankRed_Empty_Excl_48X48 as Image;
                s_images[(int)Images.tankUnknownSupport] = Resources.TankRed_Gray_48X48 as Image;

                s_images[(int)Images.tankEmptyNeutral] = Resources.TankNeutral_Empty_48X48 as Image;
                s_images[(int)Images.tankEmptyExclNeutral] = Resources.TankNeutral_Empty_Excl_48X48 as Image;

                // userIntervention uses the same neutral resource as tankUnspecified.
                s_images[(int)Images.userIntervention] = Resources.TankNeutral_48X48 as Image;
            }
            if (s_miniStatusImagesExtnsionImages == null)
            {
                // Sized by Count (8) rather than by the number of loaded badges, so the enum
                // values can be used directly as indexes.
                s_miniStatusImagesExtnsionImages = new Image[(int)MiniStatusImagesExtnsion.Count];

                s_miniStatusImagesExtnsionImages[(int)MiniStatusImagesExtnsion.plus1]
                    = Resources.Plus1_16X16 as Image;

                s_miniStatusImagesExtnsionImages[(int)MiniStatusImagesExtnsion.plus2]
                    = Resources.Plus2_16X16 as Image;

                s_miniStatusImagesExtnsionImages[(int)MiniStatusImagesExtnsion.plus3]
                    = Resources.Plus3_16X16 as Image;

                s_miniStatusImagesExtnsionImages[(int)MiniStatusImagesExtnsion.plus4]
                    = Resources.Plus4_16X16 as Image;
            }
        }

        // properties
        public TankLevel_t TankLevel
        {
            get { return m_tankLevel; }
            set
            {
                // Repaints only on a change; OnPaint chooses the image from this value.
                if (m_tankLevel != value)
                {
                    m_tankLevel = value;
                    Invalidate();
                }
            }
        }

        public MaterialKind_t TankMaterial
        {
            get { return m_materialKind; }
            set
            {
                if (m_materialKind != value)
                {
                    m_materialKind = value;
                    Invalidate();
                }
            }
        }

        public bool ShowAddMaterial
        {
            get { return m_showAddMaterial; }
            set
            {
                if (m_showAddMaterial != value)
                {
                    m_showAddMaterial = value;
                    Invalidate();
                }
            }
        }

        /// <summary>
        /// Maps the stored level to TankDevices. LevelMedium has no case, so it is reported as
        /// LevelOK, like any other unmatched value.
        /// </summary>
        public TankDevices.MaterialLevel_t GetTankLevel()
        {
            switch (TankLevel)
            {
                case TankStatusIcon48x48_UC.TankLevel_t.LevelUnknown: return TankDevices.MaterialLevel_t.LevelUnknown;
                case TankStatusIcon48x48_UC.TankLevel_t.LevelEmpty: return TankDevices.MaterialLevel_t.LevelEmpty;
                case TankStatusIcon48x48_UC.TankLevel_t.LevelFull: return TankDevices.MaterialLevel_t.LevelFull;
                case TankStatusIcon48x48_UC.TankLevel_t.LevelLow: return TankDevices.MaterialLevel_t.LevelLow;
                case TankStatusIcon48x48_UC.TankLevel_t.LevelVeryLow: return TankDevices.MaterialLevel_t.LevelVeryLow;
                case TankStatusIcon48x48_UC.TankLevel_t.UserIntervention: return TankDevices.MaterialLevel_t.UserIntervention;
                case TankStatusIcon48x48_UC.TankLevel_t.LevelOK: return TankDevices.MaterialLevel_t.LevelOK;
                default: return TankDevices.MaterialLevel_t.LevelOK;
            }
        }

        /// <summary>
        /// Any TankDevices level without a case here, including its LevelUnknown, becomes
        /// LevelUnknown. The assignment goes through TankLevel, so a change repaints.
        /// </summary>
        public void SetTankLevel(TankDevices.MaterialLevel_t tankLevel)
        {
            switch (tankLevel)
            {
                case TankDevices.MaterialLevel_t.LevelEmpty:
                    TankLevel = TankLevel_t.LevelEmpty;
                    break;
                case TankDevices.MaterialLevel_t.LevelFull:
                    TankLevel = TankLevel_t.LevelFull;
                    break;
                case TankDevices.MaterialLevel_t.LevelLow:
                    TankLevel = TankLevel_t.LevelLow;
                    break;
                case TankDevices.MaterialLevel_t.LevelVeryLow:
                    TankLevel = TankLevel_t.LevelVeryLow;
                    break;
                case TankDevices.MaterialLevel_t.UserIntervention:
                    TankLevel = TankLevel_t.UserIntervention;
                    break;
                case TankDevices.MaterialLevel_t.LevelOK:
                    TankLevel = TankLevel_t.LevelOK;
                    break;
                default:
                    TankLevel = TankLevel_t.LevelUnknown;
                    break;
            }
        }

        /// <summary>
        /// Every stored kind other than build or support is reported as UnspecifiedMaterial, for
        /// example an UnknownMaterial set directly through TankMaterial.
        /// </summary>
        public MaterialKind_t GetMaterialKind()
        {
            switch (m_materialKind)
            {
                case MaterialKind_t.BuildMaterial: return MaterialKind_t.BuildMaterial;
                case MaterialKind_t.SupportMaterial: return MaterialKind_t.SupportMaterial;
                default: return MaterialKind_t.UnspecifiedMaterial;
            }
        }

        /// <summary>
        /// Turns UnknownMaterial and any unlisted kind into UnspecifiedMaterial before storing it,
        /// so OnPaint's neutral branch handles them.
        /// </summary>
        public void SetTankMaterial(MaterialKind_t kind)
        {
            switch (kind)
            {
                case MaterialKind_t.BuildMaterial:
                    TankMaterial = MaterialKind_t.BuildMaterial;
                    break;
                case MaterialKind_t.SupportMaterial:
                    TankMaterial = MaterialKind_t.SupportMaterial;
                    break;
                case MaterialKind_t.UnknownMaterial:
                case MaterialKind_t.UnspecifiedMaterial:
                default:
                    TankMaterial = MaterialKind_t.UnspecifiedMaterial;
                    break;
            }
        }

        // methods

        // prevent writing background to affect the performance
        protected override void OnPaintBackground(PaintEventArgs pevent)
        {
            /* Empty so that is does not write to the display
            * This eliminates the slow painting of the lower-left
            * hand corner of the control when "ShowAddMaterial"
            * is activated
            * */
        }

        /// <summary>
        /// Painting runs in three steps: choose the tank image index, compose the background, tank
        /// and badges into m_memoryBitmap, then copy that bitmap to the screen in one DrawImage. If
        /// the chosen image is null, nothing is drawn at all.
        /// </summary>
        protected override void OnPaint(PaintEventArgs e)
        {
            // See which fluid icon to draw
            if (m_materialKind == MaterialKind_t.BuildMaterial)
            {
                // The build and support branches differ only in which run of images they index; a
                // level with no case falls back to the OK image.
                switch (m_tankLevel)
                {
                    case TankLevel_t.LevelFull:
                        m_imageIndex = (int)Images.tankFullBuild;
                        break;
                    case TankLevel_t.LevelOK:
                        m_imageIndex = (int)Images.tankOKBuild;
                        break;
                    case TankLevel_t.LevelMedium:
                        m_imageIndex = (int)Images.tankMediumBuild;
                        break;
                    case TankLevel_t.LevelLow:
                        m_imageIndex = (int)Images.tankLowBuild;
                        break;
                    case TankLevel_t.LevelVeryLow:
                        m_imageIndex = (int)Images.tankVeryLowExclBuild;
                        break;
                    case TankLevel_t.LevelEmpty:
                        m_imageIndex = (int)Images.tankEmptyExclBuild;
                        break;
                    case TankLevel_t.LevelUnknown:
                        m_imageIndex = (int)Images.tankUnknownBuild;
                        break;
                    case TankLevel_t.UserIntervention:
                        m_imageIndex = (int)Images.userIntervention;
                        break;
                    default:
                        m_imageIndex = (int)Images.tankOKBuild;
                        break;
                }
            }
            else if (m_materialKind == MaterialKind_t.SupportMaterial)
            {
                switch (m_tankLevel)
                {
                    case TankLevel_t.LevelFull:
                        m_imageIndex = (int)Images.tankFullSupport;
                        break;
                    case TankLevel_t.LevelOK:
                        m_imageIndex = (int)Images.tankOKSupport;
                        break;
                    case TankLevel_t.LevelMedium:
                        m_imageIndex = (int)Images.tankMediumSupport;
                        break;
                    case TankLevel_t.LevelLow:
                        m_imageIndex = (int)Images.tankLowSupport;
                        break;
                    case TankLevel_t.LevelVeryLow:
                        m_imageIndex = (int)Images.tankVeryLowExclSupport;
                        break;
                    case TankLevel_t.LevelEmpty:
                        m_imageIndex = (int)Images.tankEmptyExclSupport;
                        break;
                    case TankLevel_t.LevelUnknown:
                        m_imageIndex = (int)Images.tankUnknownSupport;
                        break;
                    case TankLevel_t.UserIntervention:
                        m_imageIndex = (int)Images.userIntervention;
                        break;
                    default:
                        m_imageIndex = (int)Images.tankOKSupport;
                        break;
                }
            }
            else
            {
                // Material that is neither build nor support gets the neutral tank, with a
                // separate image only when the tank is empty.
                if (m_tankLevel != TankLevel_t.LevelEmpty)
                {
                    m_imageIndex = (int)Images.tankUnspecified;
                }
                else
                {
                    m_imageIndex = (int)Images.tankEmptyNeutral;
                }
            }

            // Look for a valid image
            Image theFluidImage = (Image)s_images[m_imageIndex];
            if (theFluidImage != null)
            {
                // The buffer is created once, from the first image drawn, so its size is that
                // image's size; it is not recreated on resize or when later images are chosen.
                if (m_memoryBitmap == null)
                {
                    m_memoryBitmap = new Bitmap(theFluidImage);
                    m_memoryGraphics = Graphics.FromImage(m_memoryBitmap);
                }

                // Centres the tank horizontally: with Width 64 and a 48-pixel image, X is (64 -
                // 48) / 2 = 8, and the top stays at 0.
                Rectangle imageRect = new Rectangle((Width - theFluidImage.Width) / 2,
                    0, theFluidImage.Width, theFluidImage.Height);


                // The warning color shows only while a warning is active and the blink cycle is in
                // its on phase; otherwise the saved m_BGcolor is used.
                Color theBGColor = m_warningActive && (!m_blinkCycleOff) ? m_warningColor : m_BGcolor;

                // The brush is created once and then recolored, so no new brush is needed on each
                // paint.
                if (m_brush == null)
                {
                    m_brush = new SolidBrush(theBGColor);
                }
                else
                {
                    // Reuse the brush
                    m_brush.Color = theBGColor;
                }
                // The buffer persists between paints, so clearing all of it first removes the
                // previous tank and badges.
                m_memoryGraphics.FillRectangle(m_brush, ClientRectangle);

                // Pixels exactly matching m_transparentColor are skipped by every DrawImage that
                // uses m_imageAttributes, including the final copy to the screen.
                m_imageAttributes.SetColorKey(m_transparentColor, m_transparentColor);

                // The tank and status badge are drawn unless m_blinkActive is set and the cycle is
                // in its off phase; the level badge further down is drawn either way.
                if (((!m_blinkActive) || (m_blinkCycleOff == false)))
                {
                    m_memoryGraphics.DrawImage(theFluidImage, imageRect,
                        0, 0, theFluidImage.Width, theFluidImage.Height,
                        GraphicsUnit.Pixel, m_imageAttributes);

                    MiniStatusImages miniStatusImageIndex = MiniStatusImages.None;

                    // look for the mini-status
                    // NOTE: Automatic is always AFTER any explicit settings
                    switch (m_miniStatus)
                    {
                        case MiniStatus_t.StatusUnknown:
                            miniStatusImageIndex = MiniStatusImages.QuestionMark;
                            break;
                        case MiniStatus_t.StatusNone:
                            miniStatusImageIndex = MiniStatusImages.None;
                            break;
                        case MiniStatus_t.StatusOK:
                            miniStatusImageIndex = MiniStatusImages.GreenChk;
                            break;
                        case MiniStatus_t.StatusCaution:
                            miniStatusImageIndex = MiniStatusImages.YellowChk;
                            break;
                        case MiniStatus_t.StatusFault:
                            miniStatusImageIndex = MiniStatusImages.RedX;
                            break;
                        case MiniStatus_t.Automatic:
                            // Automatic derives the badge from the level: unknown gives the
                            // question mark, low or very low the yellow check, and empty the red
                            // X. User intervention gives no badge, and full, OK or medium give the
                            // green check.
                            switch (m_tankLevel)
                            {
                                case TankLevel_t.LevelUnknown:
                                    miniStatusImageIndex = MiniStatusImages.QuestionMark;
                                    break;
                                case TankLevel_t.LevelVeryLow:
                                case TankLevel_t.LevelLow:
                                    miniStatusImageIndex = MiniStatusImages.YellowChk;
                                    break;
                                case TankLevel_t.LevelEmpty:
                                    miniStatusImageIndex = MiniStatusImages.RedX;
                                    break;
                                case TankLevel_t.UserIntervention:
                                    miniStatusImageIndex = MiniStatusImages.None;
                                    break;
                                default:
                                    miniStatusImageIndex = MiniStatusImages.GreenChk;
                                    break;
                            }
                            break;
                    }

                    // None is -1, so this test skips the lookup that would index the table at -1.
                    if (miniStatusImageIndex > MiniStatusImages.None)
                    {
                        Image miniStatusImage = GetMiniStatusImage(miniStatusImageIndex);
                        if (miniStatusImage != null)
                        {
                            // Places the badge at the tank's bottom-right corner in buffer
                            // coordinates; a 16-pixel badge on a 48-pixel tank sits at (32, 32).
                            Rectangle miniStatusRect = new Rectangle(
                                theFluidImage.Width - miniStatusImage.Width,
                                theFluidImage.Height - miniStatusImage.Height,
                                miniStatusImage.Width, miniStatusImage.Height);

                            m_memoryGraphics.DrawImage(miniStatusImage, miniStatusRect, 0, 0, miniStatusImage.Width, miniStatusImage.Height,
                                GraphicsUnit.Pixel, m_imageAttributes);
                        }
                    }

                }

                // Low selects plus1 (4), very low plus2 (5) and empty plus3 (6); every other level
                // gives 0, which the test below rejects.
                int miniStatusExtIndex = m_tankLevel == TankLevel_t.LevelLow ? (int)MiniStatusImagesExtnsion.plus1
                : m_tankLevel == TankLevel_t.LevelVeryLow ? (int)MiniStatusImagesExtnsion.plus2
                : m_tankLevel == TankLevel_t.LevelEmpty ? (int)MiniStatusImagesExtnsion.plus3
                : 0;

                // Only indexes 4 to 6 can pass this test, and all of them lie inside the
                // eight-slot table.
                if (miniStatusExtIndex > 1)
                {
                    Image miniStatusImageExt = s_miniStatusImagesExtnsionImages[miniStatusExtIndex];
                    if (miniStatusImageExt != null)
                    {
                        // Centred horizontally on the tank, a fixed 13 pixels from the top: a
                        // 16-pixel badge on a 48-pixel tank lands at (16, 13).
                        Rectangle miniStatusExtRect = new Rectangle(
                            (theFluidImage.Width - miniStatusImageExt.Width) / 2,
                            13, miniStatusImageExt.Width, miniStatusImageExt.Height);

                        m_memoryGraphics.DrawImage(miniStatusImageExt, miniStatusExtRect, 0, 0, miniStatusImageExt.Width, miniStatusImageExt.Height,
                            GraphicsUnit.Pixel, m_imageAttributes);
                    }
                }

                // Write the m_memoryBitmap to the control's graphics
                e.Graphics.DrawImage(m_memoryBitmap, ClientRectangle,
                    0, 0, Width, Height,
                    GraphicsUnit.Pixel, m_imageAttributes);
            }
        }


        // derived classes override for the "extra blinking"
        protected override void OnIconBlink(EventArgs e)
        {
            // A full cycle is eleven ticks: on for the reset tick and counts 1 to 4, off from
            // count 5 through 10, then count 11 resets to 0 and turns it back on.
            m_blinkCounter++;

            // Clearing IconBlinkEnable stops the base tick handler from passing any more ticks to
            // this control.
            if (IsDisposed)
            {
                // Cleanup if there are pending blink timer events and this control is being disposed of
                IconBlinkEnable = false;
                return;
            }

            // A count above 10 means the counter has reached 11; resetting and repainting here
            // ends the off phase.
            if (m_blinkCounter > 10)
            {
                m_blinkCounter = 0;

                m_blinkCycleOff = false;

                // Invoke a repaint of the control
                Invalidate();
            }

            if (m_blinkCounter == 5)
            {
                // Off for 5 counts
                m_blinkCycleOff = true;

                // Invoke a repaint of the control
                Invalidate();
            }
        }
    }
}
