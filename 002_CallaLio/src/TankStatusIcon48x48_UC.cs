/*
 * Draws a 48x48 tank icon that shows how much material a tank holds and whether it holds build or
 * support material, with a small status mark and a plus sign laid over it. Callers set the level
 * and material through properties or the Set methods, and each real change calls Invalidate.
 * OnPaint then picks an image from arrays that all instances share, composes it on a memory bitmap
 * inherited from MiniStatus_UC, and copies that bitmap to the screen in one draw. OnIconBlink
 * counts timer ticks and switches the blink phase that OnPaint reads.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
using CallaLio.Properties;


namespace CallaLio
{
   public class TankStatusIcon48x48_UC : MiniStatus_UC
    {
        #region Enums

        /// <summary>
        /// Each value is an index into s_images, and Count sets that array's length. Full through
        /// Unknown come as two runs of seven, one for build and one for support material, in the
        /// same order.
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
        /// Numbering starts at 4, so an array sized by Count has 8 slots and only slots 4 to 7 ever
        /// hold an image.
        /// </summary>
        public enum MiniStatusImagesExtnsion
        {
            plus1 = 4,
            plus2,
            plus3,
            plus4,
            Count
        };
        /// <summary>
        /// LevelMedium has no TankDevices counterpart in SetTankLevel, so only the TankLevel
        /// property can set it.
        /// </summary>
        public enum TankLevel_t
        {
            LevelUnknown,               //!< Could not obtain a reading
            LevelEmpty,                 //!< 0% material in the tank.
            LevelVeryLow,               //!< very low.
            LevelLow,                   //!< low.
            LevelMedium,                //!< medium.
            LevelOK,
            LevelFull,                  //!< 100%
            UserIntervention
        };

        #endregion

        #region Members
        System.ComponentModel.IContainer components = null;

        TankLevel_t m_tankLevel = TankLevel_t.LevelUnknown;
        MaterialKind_t m_materialKind = MaterialKind_t.UnspecifiedMaterial;

        /// <summary>
        /// OnPaint recomputes this on every paint, so this starting value lasts only until the
        /// first paint.
        /// </summary>
        int m_imageIndex = (int)Images.tankOKBuild;

        /// <summary>
        /// m_blinkCounter and m_blinkCycleOff are driven by OnIconBlink; m_blinkActive decides
        /// whether the off phase hides the image.
        /// </summary>
        bool m_blinkActive = false;
        int m_blinkCounter = 0;
        bool m_blinkCycleOff = false;
        bool m_showAddMaterial = false;

        /// <summary>
        /// Static, so every instance shares the same arrays; the first constructor call fills them.
        /// </summary>
        static Image[] s_images;    // enough images for all combinations.
        static Image[] s_miniStatusImagesExtnsionImages;

        #endregion

        #region UI

        /// Clean up any resources being used.
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// BackColor set here is copied into m_BGcolor by the constructor, and that color fills the
        /// control on each paint.
        /// </summary>
        void InitializeComponent()
        {
            this.SuspendLayout();

            // 
            // TankStatusIcon48x48_UC
            // 
            m_text.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Regular);
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.BackColor = System.Drawing.Color.Ivory;
            this.Name = "TankStatusIcon48x48_UC";
            this.ResumeLayout(false);
        }

        #endregion

        /*! Constructor */
        public TankStatusIcon48x48_UC()
        {
            // Must run before the m_BGcolor assignment below, which reads the BackColor set here.
            InitializeComponent();

            m_imageIndex = (int)Images.tankOKBuild;
            // take color from background, not from image
            m_BGcolor = this.BackColor;

            // Images load only on the first construction; later instances find the array already
            // filled.
            if (s_images == null)
            {
                s_images = new Image[(int)Images.Count];

                s_images[(int)Images.tankUnspecified] = Resources.TankNeutral_48X48;
                s_images[(int)Images.tankFullBuild] = Resources.TankBlu_Full_48X48;
                s_images[(int)Images.tankOKBuild] = Resources.TankBlu_OK_48X48;
                s_images[(int)Images.tankMediumBuild] = Resources.TankBlu_Med_48X48;
                s_images[(int)Images.tankLowBuild] = Resources.TankBlu_Low_48X48;
                s_images[(int)Images.tankVeryLowExclBuild] = Resources.TankBlu_VeryLow_Excl_48X48;
                s_images[(int)Images.tankEmptyExclBuild] = Resources.TankBlu_Empty_Excl_48X48;
                s_images[(int)Images.tankUnknownBuild] = Resources.TankBlu_Gray_48X48;

                s_images[(int)Images.tankFullSupport] = Resources.TankRed_Full_48X48;
                s_images[(int)Images.tankOKSupport] = Resources.TankRed_OK_48X48;
                s_images[(int)Images.tankMediumSupport] = Resources.TankRed_Med_48X48;
                s_images[(int)Images.tankLowSupport] = Resources.TankRed_Low_48X48;
                s_images[(int)Images.tankVeryLowExclSupport] = Resources.TankRed_VeryLow_Excl_48X48;
                s_images[(int)Images.tankEmptyExclSupport] = Resources.TankRed_Empty_Excl_48X48;
                s_images[(int)Images.tankUnknownSupport] = Resources.TankRed_Gray_48X48;

                s_images[(int)Images.tankEmptyNeutral] = Resources.TankNeutral_Empty_48X48;
                s_images[(int)Images.tankEmptyExclNeutral] = Resources.TankNeutral_Empty_Excl_48X48;
                // User intervention uses the same neutral image as tankUnspecified.
                s_images[(int)Images.userIntervention] = Resources.TankNeutral_48X48;
            }

            // initialize the plus sign images only once.

            if (s_miniStatusImagesExtnsionImages == null)
            {
                // Slots 0 to 3 stay null; see MiniStatusImagesExtnsion.
                s_miniStatusImagesExtnsionImages = new Image[(int)MiniStatusImagesExtnsion.Count];

                s_miniStatusImagesExtnsionImages[(int)MiniStatusImagesExtnsion.plus1] = Resources.Plus1_16X16;
                s_miniStatusImagesExtnsionImages[(int)MiniStatusImagesExtnsion.plus2] = Resources.Plus2_16X16;
                s_miniStatusImagesExtnsionImages[(int)MiniStatusImagesExtnsion.plus3] = Resources.Plus3_16X16;
                s_miniStatusImagesExtnsionImages[(int)MiniStatusImagesExtnsion.plus4] = Resources.Plus4_16X16;
            }
        }

        #region Properties

        /// <summary>
        /// This setter and the two below call Invalidate only when the value changes, so setting
        /// the same value again does not repaint.
        /// </summary>
        public TankLevel_t TankLevel
        {
            get { return m_tankLevel; }
            set
            {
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

        public Boolean ShowAddMaterial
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
        #endregion

        /// <summary>
        /// Maps the local level to the TankDevices level. LevelMedium has no case, so it and any
        /// value not listed come back as LevelOK.
        /// </summary>
        public TankDevices.MaterialLevel_t GetTankLevel()
        {
            switch (TankLevel)
            {
                case TankLevel_t.LevelUnknown: return TankDevices.MaterialLevel_t.LevelUnknown;
                case TankLevel_t.LevelEmpty: return TankDevices.MaterialLevel_t.LevelEmpty;
                case TankLevel_t.LevelVeryLow: return TankDevices.MaterialLevel_t.LevelVeryLow;
                case TankLevel_t.LevelLow: return TankDevices.MaterialLevel_t.LevelLow;
                case TankLevel_t.LevelOK: return TankDevices.MaterialLevel_t.LevelOK;
                case TankLevel_t.LevelFull: return TankDevices.MaterialLevel_t.LevelFull;
                case TankLevel_t.UserIntervention: return TankDevices.MaterialLevel_t.UserIntervention;
            }
            return TankDevices.MaterialLevel_t.LevelOK;
        }

        /// <summary>
        /// Goes through the TankLevel property, so a repaint happens only if the level changes. Any
        /// unlisted value becomes LevelUnknown.
        /// </summary>
        public void SetTankLevel(TankDevices.MaterialLevel_t tankLevel)
        {
            switch (tankLevel)
            {
                case TankDevices.MaterialLevel_t.LevelUnknown: TankLevel = TankLevel_t.LevelUnknown; break;
                case TankDevices.MaterialLevel_t.LevelEmpty: TankLevel = TankLevel_t.LevelEmpty; break;
                case TankDevices.MaterialLevel_t.LevelVeryLow: TankLevel = TankLevel_t.LevelVeryLow; break;
                case TankDevices.MaterialLevel_t.LevelLow: TankLevel = TankLevel_t.LevelLow; break;
                case TankDevices.MaterialLevel_t.LevelOK: TankLevel = TankLevel_t.LevelOK; break;
                case TankDevices.MaterialLevel_t.LevelFull: TankLevel = TankLevel_t.LevelFull; break;
                case TankDevices.MaterialLevel_t.UserIntervention: TankLevel = TankLevel_t.UserIntervention; break;
                default: TankLevel = TankLevel_t.LevelUnknown; break;
            }
        }

        /// <summary>
        /// Returns the stored kind when it is unspecified, build or support; any other stored
        /// value, such as UnknownMaterial set through TankMaterial, comes back as
        /// UnspecifiedMaterial.
        /// </summary>
        public MaterialKind_t GetMaterialKind()
        {
            switch (m_materialKind)
            {
                case MaterialKind_t.UnspecifiedMaterial:
                    return MaterialKind_t.UnspecifiedMaterial;
                case MaterialKind_t.BuildMaterial:
                    return MaterialKind_t.BuildMaterial;
                case MaterialKind_t.SupportMaterial:
                    return MaterialKind_t.SupportMaterial;
            }
            return MaterialKind_t.UnspecifiedMaterial;
        }

        /// <summary>
        /// Folds UnknownMaterial and any unlisted kind into UnspecifiedMaterial, so only three
        /// kinds are stored through this method.
        /// </summary>
        public void SetTankMaterial(MaterialKind_t kind)
        {
            switch (kind)
            {
                case MaterialKind_t.UnknownMaterial:
                case MaterialKind_t.UnspecifiedMaterial:
                    TankMaterial = MaterialKind_t.UnspecifiedMaterial;
                    break;
                case MaterialKind_t.BuildMaterial:
                    TankMaterial = MaterialKind_t.BuildMaterial;
                    break;
                case MaterialKind_t.SupportMaterial:
                    TankMaterial = MaterialKind_t.SupportMaterial;
                    break;
                default:
                    TankMaterial = MaterialKind_t.UnspecifiedMaterial;
                    break;
            }
        }

        /// <summary>
        /// Left empty so the default background erase is skipped; OnPaint fills the whole client
        /// area itself before it copies the bitmap.
        /// </summary>
        protected override void OnPaintBackground(System.Windows.Forms.PaintEventArgs pevent)
        {
        }

        /// <summary>
        /// Chooses the tank image from material and level, fills the memory bitmap with the
        /// background or warning color, then draws the tank, the status mark and the plus sign on
        /// it and copies the result to the screen. Nothing is drawn if the chosen image is null.
        /// </summary>
        protected override void OnPaint(PaintEventArgs e)
        {
            // draw image offscreen. (all the time!)
            if (m_materialKind == MaterialKind_t.BuildMaterial)
            {
                switch (m_tankLevel)
                {
                    case TankLevel_t.LevelFull: m_imageIndex = (int)Images.tankFullBuild; break;
                    case TankLevel_t.LevelOK: m_imageIndex = (int)Images.tankOKBuild; break;
                    case TankLevel_t.LevelMedium: m_imageIndex = (int)Images.tankMediumBuild; break;
                    case TankLevel_t.LevelLow: m_imageIndex = (int)Images.tankLowBuild; break;
                    case TankLevel_t.LevelVeryLow: m_imageIndex = (int)Images.tankVeryLowExclBuild; break;
                    case TankLevel_t.LevelEmpty: m_imageIndex = (int)Images.tankEmptyExclBuild; break;
                    case TankLevel_t.LevelUnknown: m_imageIndex = (int)Images.tankUnknownBuild; break;
                    case TankLevel_t.UserIntervention: m_imageIndex = (int)Images.userIntervention; break;
                    default: m_imageIndex = (int)Images.tankOKBuild; break;
                }
            }
            else if (m_materialKind == MaterialKind_t.SupportMaterial)
            {
                switch (m_tankLevel)
                {
                    case TankLevel_t.LevelFull: m_imageIndex = (int)Images.tankFullSupport; break;
                    case TankLevel_t.LevelOK: m_imageIndex = (int)Images.tankOKSupport; break;
                    case TankLevel_t.LevelMedium: m_imageIndex = (int)Images.tankMediumSupport; break;
                    case TankLevel_t.LevelLow: m_imageIndex = (int)Images.tankLowSupport; break;
                    case TankLevel_t.LevelVeryLow: m_imageIndex = (int)Images.tankVeryLowExclSupport; break;
                    case TankLevel_t.LevelEmpty: m_imageIndex = (int)Images.tankEmptyExclSupport; break;
                    case TankLevel_t.LevelUnknown: m_imageIndex = (int)Images.tankUnknownSupport; break;
                    case TankLevel_t.UserIntervention: m_imageIndex = (int)Images.userIntervention; break;
                    default: m_imageIndex = (int)Images.tankOKSupport; break;
                }
            }
            else
            {
                // neutral
                if (m_tankLevel == TankLevel_t.LevelEmpty)
                {
                    // Any material other than build or support uses the neutral images: empty gets
                    // tankEmptyNeutral, every other level gets tankUnspecified.
                    m_imageIndex = (int)Images.tankEmptyNeutral;
                }
                else
                {
                    m_imageIndex = (int)Images.tankUnspecified;
                }
            }

            Image image = s_images[m_imageIndex];

            if (image != null)
            {
                // create a bitmap memory surface, in which to do all our drawings
                // faster than drawing directly to screen each time
                if (m_memoryBitmap == null)
                {
                    // Create a new output bitmap, draw onto it, then display
                    m_memoryBitmap = new Bitmap(image);
                    // Created once from the first image drawn and reused for every later paint.
                    m_memoryGraphics = Graphics.FromImage(m_memoryBitmap);
                }
                // Centers the image horizontally at the top; with a 60-pixel-wide control and a
                // 48-pixel image, x is (60 - 48) / 2 = 6.
                Rectangle rImage = new Rectangle((Width - image.Width) / 2, 0, image.Width, image.Height);

                // find background color to use
                //      we dont blink, background is BG color.
                //      we blink, but we are in the active blink state - we use the Warning Color.
                //      we are blinking, but in the BG portion of the blink cycle - use the background color
                Color backgroundColor = ((m_warningActive) && (m_blinkCycleOff == false)) ? m_warningColor : m_BGcolor;

                // create the brush once, then set its color each time.
                if (m_brush == null)
                {
                    // One brush is kept; its color is reset on every paint, so a change of warning
                    // state shows without a new brush.
                    m_brush = new SolidBrush(backgroundColor);
                }
                m_brush.Color = backgroundColor;

                // erase entire memory bitmap - draw background for ucontrol
                m_memoryGraphics.FillRectangle(m_brush, ClientRectangle);

                // apply color mapping to replace "transparent color"
                m_imageAttributes.SetColorKey(m_transparentColor, m_transparentColor);

                // if we are not blinking, turned on blinking and currently in the off cycle - skip drawing the image -
                // leave it filled - this gives us the off cycle.
                if ((m_blinkActive == false) || (m_blinkCycleOff == false))
                {
                    // Drawn only when blinking is off or in its on phase; in the off phase the
                    // filled background alone is shown. The plus sign below is drawn in both
                    // phases.
                    m_memoryGraphics.DrawImage(
                          image, 
                          rImage, 
                          0, 0, image.Width, image.Height,
                          GraphicsUnit.Pixel, m_imageAttributes);

                    // add mini status image in bottom right hand corner
                    MiniStatus_UC.MiniStatusImages miniStatusImageIndex = MiniStatus_UC.MiniStatusImages.None;
                    // An explicit mini status picks the mark directly; Automatic and any other
                    // value derive it from the tank level.
                    switch (m_miniStatus)
                    {
                        case MiniStatus_UC.MiniStatus_t.StatusUnknown: miniStatusImageIndex = MiniStatus_UC.MiniStatusImages.QuestionMark; break;
                        case MiniStatus_UC.MiniStatus_t.StatusNone: miniStatusImageIndex = MiniStatus_UC.MiniStatusImages.None; break;
                        case MiniStatus_UC.MiniStatus_t.StatusOK: miniStatusImageIndex = MiniStatus_UC.MiniStatusImages.GreenChk; break;
                        case MiniStatus_UC.MiniStatus_t.StatusCaution: miniStatusImageIndex = MiniStatus_UC.MiniStatusImages.YellowChk; break;
                        case MiniStatus_UC.MiniStatus_t.StatusFault: miniStatusImageIndex = MiniStatus_UC.MiniStatusImages.RedX; break;
                        case MiniStatus_UC.MiniStatus_t.Automatic:
                        default:
                            // Under Automatic, unknown gives a question mark, low and very low a
                            // yellow check, empty a red X, user intervention no mark, and full, OK
                            // and medium a green check.
                            switch (m_tankLevel)
                            {
                                case TankLevel_t.LevelUnknown: miniStatusImageIndex = MiniStatus_UC.MiniStatusImages.QuestionMark; break;
                                case TankLevel_t.LevelVeryLow: miniStatusImageIndex = MiniStatus_UC.MiniStatusImages.YellowChk; break;
                                case TankLevel_t.LevelLow: miniStatusImageIndex = MiniStatus_UC.MiniStatusImages.YellowChk; break;
                                case TankLevel_t.LevelEmpty: miniStatusImageIndex = MiniStatus_UC.MiniStatusImages.RedX; break;
                                case TankLevel_t.UserIntervention: miniStatusImageIndex = MiniStatus_UC.MiniStatusImages.None; break;
                                default: miniStatusImageIndex = MiniStatus_UC.MiniStatusImages.GreenChk; break;
                            }
                            break;
                    }

                    // Only values ordered after None are drawn, so None produces no mark.
                    if (miniStatusImageIndex > MiniStatus_UC.MiniStatusImages.None)
                    {
                        // The mark goes in the bottom right corner of the tank image: for example,
                        // a 16-pixel mark on a 48-pixel image lands at 32,32.
                        Image miniStatusImage = GetMiniStatusImage(miniStatusImageIndex);
                        if (miniStatusImage != null)
                        {
                            // start at a lower right location:
                            Rectangle rMarkup = new Rectangle((image.Width - miniStatusImage.Width), (image.Height - miniStatusImage.Height), miniStatusImage.Width, miniStatusImage.Height);
                            m_memoryGraphics.DrawImage(
                                     miniStatusImage, 
                                     rMarkup, 
                                     0, 0, miniStatusImage.Width, miniStatusImage.Height,
                                     GraphicsUnit.Pixel, m_imageAttributes);
                        }
                    }
                }


                // add plus sign for low, very low and tank empty
                int miIndex = (int)MiniStatusImagesExtnsion.Count;
                // Low, very low and empty map to plus1, plus2 and plus3; plus4 is loaded but no
                // level selects it here.
                switch (m_tankLevel)
                {
                    case TankLevel_t.LevelLow: miIndex = (int)MiniStatusImagesExtnsion.plus1; break;
                    case TankLevel_t.LevelVeryLow: miIndex = (int)MiniStatusImagesExtnsion.plus2; break;
                    case TankLevel_t.LevelEmpty: miIndex = (int)MiniStatusImagesExtnsion.plus3; break;
                    // Stores the integer of MiniStatusImages.None, so the comparison below is
                    // false and no plus sign is drawn.
                    default: miIndex = (int)MiniStatus_UC.MiniStatusImages.None; break;
                }
                if (miIndex > (int)MiniStatus_UC.MiniStatusImages.None)
                {
                    Image miniStatusImageExstnsion = s_miniStatusImagesExtnsionImages[miIndex];
                    if (miniStatusImageExstnsion != null)
                    {
                        // Centered horizontally over the image at a fixed y of 13; a 16-pixel sign
                        // on a 48-pixel image starts at x = 16.
                        Rectangle rMarkup = new Rectangle((image.Width - miniStatusImageExstnsion.Width) / 2, 13, miniStatusImageExstnsion.Width, miniStatusImageExstnsion.Height);
                        m_memoryGraphics.DrawImage(
                                 miniStatusImageExstnsion,
                                 rMarkup,
                                 0, 0, miniStatusImageExstnsion.Width, miniStatusImageExstnsion.Height,
                                 GraphicsUnit.Pixel, m_imageAttributes);
                    }
                }

                // now blit the memory bitmap to screen in one quick operation.
                e.Graphics.DrawImage(m_memoryBitmap, ClientRectangle, 0, 0, Width, Height, GraphicsUnit.Pixel, m_imageAttributes);
            }
        }

        /// <summary>
        /// Runs on each blink tick raised by the base class. Once the control is disposed, it turns
        /// the blink timer off instead of repainting.
        /// </summary>
        protected override void OnIconBlink(EventArgs e)
        {
            m_blinkCounter++;

            if (IsDisposed)
            {
                IconBlinkEnable = false;	// stop the timer.
            }
            else
            {
                // The counter runs through an 11-tick cycle: at 5 the off phase starts and lasts
                // through 10, and at 11 the counter resets to 0 and the on phase returns, so the
                // icon is on for 5 ticks and off for 6.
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


    }
}
