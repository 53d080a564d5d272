/*
 * Draws a centered image with an optional caption label along the bottom edge, and builds a
 * grayscale version of that image when the control is disabled and no disabled image is given.
 * Property setters store the images, caption and settings, then invalidate so that OnPaint
 * redraws. OnPaint picks the image by Enabled state, applies a color key so TransparentColor
 * pixels are not drawn, and centers the image above the label. MakeGrayscaleImage reads the bitmap
 * through LockBits in the first format GDI+ accepts, or pixel by pixel through GetPixel when none
 * is accepted, and writes a 16-bit RGB565 result.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace CallaLio
{
    public partial class Base_UC : System.Windows.Forms.UserControl
    {
        /// <summary>
        /// Shared by every instance of the class; OnPaint reports caught exceptions through it.
        /// </summary>
        protected static readonly Logger Log = Logger.GetLogger();

        /// <summary>
        /// The control disposes both images in Dispose, so an image assigned through EnabledImage
        /// or DisabledImage cannot be used after this control is disposed.
        /// </summary>
        protected Image m_enabledImage = null;
        protected Image m_disabledImage = null;
        /// <summary>
        /// Color keyed out at paint time; the default white also matches the pure white that
        /// MakeGrayscaleImage writes for untouched white pixels, so those pixels stay transparent
        /// in the generated image too.
        /// </summary>
        protected Color m_transparentColor = Color.White;
        /// <summary>
        /// Selects the weighting formula in MakeGrayscaleImage: 3 bright, 2 dark, 1 plain; any
        /// other value takes the same branch as 3.
        /// </summary>
        protected int m_grayscaleLevel = 3;
        /// <summary>
        /// Reused across paints; its color key is set again from m_transparentColor on each OnPaint
        /// call.
        /// </summary>
        protected System.Drawing.Imaging.ImageAttributes m_imageAttributes = new System.Drawing.Imaging.ImageAttributes();

        protected Base_UC()
        {
            // This call is required by the Windows Form Designer.
            InitializeComponent();
        }

        /// <summary>
        /// The stored images are released before the designer container and the base class, whether
        /// or not disposing is true.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (m_enabledImage != null)
                m_enabledImage.Dispose();
            if (m_disabledImage != null)
                m_disabledImage.Dispose();

            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Keeps the caption label pinned to the bottom edge at full width after every size change,
        /// matching its Bottom, Left and Right anchoring.
        /// </summary>
        private void Base_UC_Resize(object sender, System.EventArgs e)
        {
            m_text.Left = 0;
            m_text.Width = Width;
            m_text.Top = Height - m_text.Height;
        }

        /// <summary>
        /// The caption text lives only in the label; setting it does not invalidate, whereas
        /// IconName does.
        /// </summary>
        [DefaultValue("")]
        public string Text
        {
            set
            {
                m_text.Text = value;
            }
            get
            {
                return m_text.Text;
            }
        }
        /// <summary>
        /// Alias of Text that also repaints, but only when the value differs.
        /// </summary>
        [DefaultValue("")]
        public string IconName
        {
            set
            {
                if (Text != value)
                {
                    Text = value;
                    Invalidate();
                }
            }
            get
            {
                return this.Text;
            }
        }
        /// <summary>
        /// Shows or hides the caption label; OnPaint still centers the image in the area above the
        /// label height either way.
        /// </summary>
        [DefaultValue(false)]
        public bool IconNameVisible
        {
            get
            {
                return m_text.Visible;
            }
            set
            {
                if (m_text.Visible != value)
                {
                    m_text.Visible = value;
                    Invalidate();
                }
            }
        }
        /// <summary>
        /// Changes take effect on the next paint; the setter does not invalidate.
        /// </summary>
        public Color TransparentColor
        {
            get
            {
                return m_transparentColor;
            }
            set
            {
                m_transparentColor = value;
            }
        }
        /// <summary>
        /// The value is cast to Bitmap, so null or a Bitmap is accepted and any other Image type
        /// throws InvalidCastException. A repaint happens only when a different object is assigned.
        /// </summary>
        [DefaultValue(null)]
        public Image EnabledImage
        {
            get
            {
                return m_enabledImage;
            }
            set
            {
                if ((object)m_enabledImage != (Bitmap)value)
                {
                    m_enabledImage = (Bitmap)value;
                    Invalidate();
                }
            }
        }
        /// <summary>
        /// Same rules as EnabledImage; while this stays null, a disabled control paints a grayscale
        /// copy of EnabledImage instead.
        /// </summary>
        [DefaultValue(null)]
        public Image DisabledImage
        {
            get
            {
                return m_disabledImage;
            }
            set
            {
                if ((object)m_disabledImage != (Bitmap)value)
                {
                    m_disabledImage = (Bitmap)value;
                    Invalidate();
                }
            }
        }
        /// <summary>
        /// Invalidates only on an actual change, so the grayscale copy is rebuilt with the new
        /// formula on the next disabled paint.
        /// </summary>
        [DefaultValue(3)]
        public int GrayscaleLevel
        {
            get
            {
                return m_grayscaleLevel;
            }
            set
            {
                if (m_grayscaleLevel != value)
                {
                    m_grayscaleLevel = value;
                    Invalidate();
                }
            }
        }

        /// <summary>
        /// Returns null when src is null or its runtime type is not exactly Bitmap; otherwise
        /// returns a new 16bpp RGB565 bitmap of the same size, which the caller must dispose.
        /// </summary>
        protected Image MakeGrayscaleImage(Image src)
        {
            Image returnImage = null;

            if (src != null && src.GetType() == typeof(System.Drawing.Bitmap))
            {
                Bitmap sourceBitmap = src as Bitmap;
                Bitmap bitmap = new Bitmap(src.Width, src.Height, System.Drawing.Imaging.PixelFormat.Format16bppRgb565);
                if (bitmap != null)
                {
                    Rectangle rect = new Rectangle(0, 0, sourceBitmap.Width, sourceBitmap.Height);

                    System.Drawing.Imaging.BitmapData sourceData = null;
                    int sourceByteCount = 0;
                    int pixelFormat = 0;
                    // LockBits throws ArgumentException for a format it cannot provide, so the
                    // nested tries fall back through 32bpp, 24bpp, RGB565 and RGB555. pixelFormat
                    // and sourceByteCount record whichever attempt succeeded, and both end as 0 if
                    // none did.
                    try
                    {
                        pixelFormat = 139273; // Format32bppRgb
                        sourceByteCount = 4;
                        sourceData = sourceBitmap.LockBits(rect, System.Drawing.Imaging.ImageLockMode.ReadOnly, (System.Drawing.Imaging.PixelFormat)pixelFormat);
                    }
                    catch (ArgumentException)
                    {
                        try
                        {
                            pixelFormat = 137224; // Format24bppRgb
                            sourceByteCount = 3;
                            sourceData = sourceBitmap.LockBits(rect, System.Drawing.Imaging.ImageLockMode.ReadOnly, (System.Drawing.Imaging.PixelFormat)pixelFormat);
                        }
                        catch (ArgumentException)
                        {
                            try
                            {
                                pixelFormat = (int)System.Drawing.Imaging.PixelFormat.Format16bppRgb565;
                                sourceByteCount = 2; // Format16bppRgb565
                                sourceData = sourceBitmap.LockBits(rect, System.Drawing.Imaging.ImageLockMode.ReadOnly, (System.Drawing.Imaging.PixelFormat)pixelFormat);
                            }
                            catch (ArgumentException)
                            {
                                try
                                {
                                    pixelFormat = (int)System.Drawing.Imaging.PixelFormat.Format16bppRgb555;
                                    sourceByteCount = 2; // Format16bppRgb555
                                    sourceData = sourceBitmap.LockBits(rect, System.Drawing.Imaging.ImageLockMode.ReadOnly, (System.Drawing.Imaging.PixelFormat)pixelFormat);
                                }
                                catch (ArgumentException)
                                {
                                    // Format not recognized
                                    pixelFormat = 0;
                                    sourceByteCount = 0;
                                }
                            }
                        }
                    }
                    // Fast path: copy the raw bytes out, convert them in managed code, then copy
                    // the result back.
                    if (pixelFormat != 0 && sourceData != null)
                    {
                        int pixelCount = src.Width * src.Height;
                        IntPtr sourceDataPtr = sourceData.Scan0;
                        int cbSourceData = pixelCount * sourceByteCount;
                        byte[] sourceBytes = new byte[cbSourceData];
                        // Rows are copied one at a time because Stride can include padding beyond
                        // Width times bytes per pixel; sourceBytes ends up tightly packed, one row
                        // after another.
                        for (int row = 0; row < src.Height; row++)
                            System.Runtime.InteropServices.Marshal.Copy(new IntPtr(sourceDataPtr.ToInt64() + (long)row * sourceData.Stride), sourceBytes, row * src.Width * sourceByteCount, src.Width * sourceByteCount);
                        // Unlocked before the conversion, since only the packed copy is read from
                        // here on.
                        sourceBitmap.UnlockBits(sourceData);

                        int cbGrayscaleData = pixelCount * 2;
                        byte[] grayscaleBytes = new byte[cbGrayscaleData];

                        int offsetSrc = 0;
                        int offsetDst = 0;

                        // Visits every pixel once; offsetSrc advances by the source pixel size
                        // inside the switch, and offsetDst by two bytes for each output pixel.
                        for (int x = 0; x < pixelCount; x++)
                        {
                            // Starting at 255 means a pixel whose format no case matches is
                            // treated as white.
                            int red = 255;
                            int green = 255;
                            int blue = 255;
                            // Each case reads the channels in the little-endian byte order GDI+
                            // uses, blue first for the 24 and 32 bit layouts; the 16 bit cases
                            // yield much smaller channel values than the 8 bit formats.
                            switch (pixelFormat)
                            {
                                case 135173: // Format16bppRgb555 = X1R5G5B5 (16 bits)
                                    {
                                        byte b1 = sourceBytes[offsetSrc++];
                                        byte b2 = sourceBytes[offsetSrc++];
                                        blue = (int)(b1 & 0x1f);
                                        green = (int)((b1 >> 5) & 0x07) | (int)(b2 & 0x03);
                                        red = (int)((b2 >> 2) & 0x1f);
                                        break;
                                    }
                                case 135174: // Format16bppRgb565 = R5G6B5 (16 bits)
                                    {
                                        byte b1 = sourceBytes[offsetSrc++];
                                        byte b2 = sourceBytes[offsetSrc++];
                                        blue = (int)(b1 & 0x1f);
                                        green = (int)((b1 >> 5) & 0x07) | (int)(b2 & 0x07);
                                        red = (int)((b2 >> 3) & 0x1f);
                                        break;
                                    }
                                case 137224: // Format24bppRgb
                                    blue = (int)sourceBytes[offsetSrc++];
                                    green = (int)sourceBytes[offsetSrc++];
                                    red = (int)sourceBytes[offsetSrc++];
                                    break;
                                case 139273:
                                    blue = (int)sourceBytes[offsetSrc++];
                                    green = (int)sourceBytes[offsetSrc++];
                                    red = (int)sourceBytes[offsetSrc++];
                                    // Skips the unused fourth byte of each 32bpp pixel.
                                    offsetSrc++;
                                    break;
                            }

                            // Only exact white (255,255,255) bypasses the formula and is written
                            // as 0xFFFF, which is pure white in RGB565; every other pixel is
                            // converted.
                            if (red < 255 || green < 255 || blue < 255) // ignore the white parts of the original image
                            {
                                int val;
                                // Each formula is a fixed-point luminance weighting whose result
                                // is shifted right by 10, and levels 3 and 2 add an offset that
                                // lifts the whole image toward light gray. For black (0,0,0),
                                // level 3 gives 174000 >> 10 = 169, level 2 gives 130000 >> 10 =
                                // 126, and level 1 stays at 0.
                                switch (m_grayscaleLevel)
                                {
                                    default:
                                    case 3: // bright
                                        val = red * 70 + green * 237 + blue * 23 + 174000;
                                        break;
                                    case 2: // dark
                                        val = red * 105 + green * 355 + blue * 35 + 130000;
                                        break;
                                    case 1:
                                        val = red * 210 + green * 710 + blue * 70; //to gray (max 3405*0x3fc > 0x10000) + darker
                                        break;
                                }
                                val = val >> 10; //0..3404 range <0x400)

                                // Caps the gray at 240 so converted pixels stay apart from the
                                // white kept for untouched pixels; for example, (254,254,254) at
                                // level 3 gives 257820 >> 10 = 251, which is clamped to 240.
                                if (val >= 0xf0) // lesser contrast
                                    val = 0xf0;

                                // Packs val into a little-endian RGB565 word in which red and blue
                                // take val's top five bits and green takes its top six, giving a
                                // gray. For val 169: b1 = 21 | 64 = 85 and b2 = 168 | 5 = 173.
                                byte b1 = (byte)(((val >> 3) & 0x1f) | ((val << 3) & 0xe0));
                                byte b2 = (byte)(((val >> 5) & 0x07) | (val & 0xf8));

                                grayscaleBytes[offsetDst++] = b1;
                                grayscaleBytes[offsetDst++] = b2;
                            }
                            else
                            {
                                // White
                                grayscaleBytes[offsetDst++] = 255;
                                grayscaleBytes[offsetDst++] = 255;
                            }
                        }

                        // Writes the packed result back into the output bitmap row by row, again
                        // following its Stride.
                        System.Drawing.Imaging.BitmapData grayscaleData = bitmap.LockBits(rect, System.Drawing.Imaging.ImageLockMode.WriteOnly, System.Drawing.Imaging.PixelFormat.Format16bppRgb565);
                        IntPtr grayscaleDataPtr = grayscaleData.Scan0;
                        for (int row = 0; row < src.Height; row++)
                            System.Runtime.InteropServices.Marshal.Copy(grayscaleBytes, row * src.Width * 2, new IntPtr(grayscaleDataPtr.ToInt64() + (long)row * grayscaleData.Stride), src.Width * 2);
                        bitmap.UnlockBits(grayscaleData);
                    }
                    else
                    {
                        // Non-specific pixel format - use slower C# method
                        for (int y = 0; y < sourceBitmap.Height; y++)
                        {
                            for (int x = 0; x < sourceBitmap.Width; x++)
                            {
                                // Fallback path: the weights 306, 601 and 117 sum to 1024, so the
                                // shift by 10 yields 0..255; white pixels get no special treatment
                                // here.
                                Color pixelColor = sourceBitmap.GetPixel(x, y);
                                // grayscale intensity=0.299Red + 0.587Green + 0.114Blue
                                int colorBw = (pixelColor.R * 306 + pixelColor.G * 601 + pixelColor.B * 117) >> 10;
                                // Narrows the range to 0..63, a dark gray; white (255,255,255)
                                // becomes 255 and then 63.
                                colorBw = colorBw >> 2;
                                bitmap.SetPixel(x, y, Color.FromArgb(colorBw, colorBw, colorBw));
                            }
                        }
                    }

                    // A new bitmap is returned on every call; OnPaint disposes it after drawing.
                    returnImage = bitmap;
                }
            }

            return returnImage;
        }

        /// <summary>
        /// Chooses EnabledImage when enabled, else DisabledImage, else a grayscale copy built for
        /// this paint only.
        /// </summary>
        protected override void OnPaint(PaintEventArgs e)
        {
            try
            {
                Image image = null;
                if (Enabled)
                {
                    image = m_enabledImage;
                }
                else if (m_disabledImage != null)
                {
                    image = m_disabledImage;
                }
                else
                {
                    image = MakeGrayscaleImage(m_enabledImage);
                }

                // Source pixels equal to TransparentColor are skipped, so the control background
                // shows through them.
                m_imageAttributes.SetColorKey(m_transparentColor, m_transparentColor);

                // Centers the image horizontally and within the area above the label; for a 64x64
                // control, a 15-pixel label and a 32x32 image, the image lands at (16, 8).
                Rectangle destRect = new Rectangle((Width - image.Width) / 2, (Height - m_text.Height - image.Height) / 2, image.Width, image.Height);
                e.Graphics.DrawImage(image, destRect, 0, 0, image.Width, image.Height, GraphicsUnit.Pixel, m_imageAttributes);
                // Only the temporary grayscale copy is disposed; the two stored images remain
                // owned by the control.
                if (image != m_enabledImage && image != m_disabledImage)
                    image.Dispose();
            }
            catch (Exception ex)
            {
                // Any exception raised while drawing is logged and not rethrown, so a failed paint
                // leaves the control without its image.
                Log.Error("Base_UC.OnPaint ecxeption:" + ex.Message);
            }
        }

        /// <summary>
        /// A change in Enabled switches between the enabled and disabled image, so a repaint is
        /// requested.
        /// </summary>
        private void Base_UC_EnabledChanged(object sender, EventArgs e)
        {
            Invalidate();
        }
    }
}
