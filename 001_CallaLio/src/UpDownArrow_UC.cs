/*
 * Provides a WinForms control that draws one of five 24x24 arrow bitmaps, chosen by
 * ArrowDirection, centred horizontally. The bitmaps are loaded once into a static array that every
 * instance shares. Each paint fills an off-screen bitmap with the background colour, draws the
 * arrow onto it with a colour key that skips pixels of the transparent colour, and copies the
 * result to the screen. While the control is disabled, the ArrowNone image is drawn whatever the
 * direction. MyDispose releases the per-instance GDI+ objects when the control is disposed.
 */
using System;
using System.Windows.Forms;
using System.Drawing;

namespace CallaLio
{
    public partial class UpDownArrow_UC : UserControl
    {
        public enum ArrowDirection_t
        {
            ArrowNone,
            ArrowUp,
            ArrowDown,
            ArrowLeft,
            ArrowRight,
        }

        public enum imageIndex
        {
            arrowNoneIcon, arrowUpIcon, arrowDownIcon, arrowLeftIcon, arrowRightIcon, imageCount
        }
        
        /// <summary>
        /// The array is indexed by imageIndex and filled by the first constructor call. Its length
        /// is imageCount, which is 5.
        /// </summary>
        static Image[] s_arrowImages;

        private ArrowDirection_t m_arrowDirection = ArrowDirection_t.ArrowUp;
        private Color m_transparentColor = Color.White;
        /// <summary>
        /// Background colour for the off-screen fill. It starts as BackColor at construction and is
        /// changed only through SetBackColor, not by later BackColor changes.
        /// </summary>
        private Color m_BGcolor;
        /// <summary>
        /// Created on the first paint that has an image and kept across paints.
        /// </summary>
        private Bitmap m_memBitmap;
        private Graphics m_memGraphics;
        private System.Drawing.Imaging.ImageAttributes m_imAttrib = new System.Drawing.Imaging.ImageAttributes();
        private System.Drawing.SolidBrush m_brush;

        public UpDownArrow_UC()
        {
            InitializeComponent();
            m_BGcolor = BackColor;
            // The colour key makes pixels that exactly match the transparent colour (white by
            // default) undrawn when images are drawn with m_imAttrib.
            m_imAttrib.SetColorKey(m_transparentColor, m_transparentColor);
            if (s_arrowImages == null)
            {
                s_arrowImages = new Image[(int)imageIndex.imageCount];
                s_arrowImages[(int)imageIndex.arrowNoneIcon] = CallaLio.Properties.Resources.ArrowNone_24X24;
                s_arrowImages[(int)imageIndex.arrowUpIcon] = CallaLio.Properties.Resources.Arrow_up_24X24;
                s_arrowImages[(int)imageIndex.arrowDownIcon] = CallaLio.Properties.Resources.Arrow_dn_24X24;
                s_arrowImages[(int)imageIndex.arrowLeftIcon] = CallaLio.Properties.Resources.Arrow_lf_24X24;
                s_arrowImages[(int)imageIndex.arrowRightIcon] = CallaLio.Properties.Resources.Arrow_rt_24X24;
            }
        }

        /// <summary>
        /// Releases only per-instance objects and sets each field to null. The shared s_arrowImages
        /// array is left alone.
        /// </summary>
        void MyDispose()
        {
            if (m_imAttrib != null)
            {
                m_imAttrib.Dispose();
                m_imAttrib = null;
            }

            if (m_brush != null)
            {
                m_brush.Dispose();
                m_brush = null;
            }
            
            if (m_memBitmap != null)
            {
                m_memBitmap.Dispose();
                m_memBitmap = null;
            }

            if (m_memGraphics != null)
            {
                m_memGraphics.Dispose();
                m_memGraphics = null;
            }
        }

        public Color TransparentColor
        {
            get
            {
                return (m_transparentColor);
            }
            // Updates the colour key and repaints only when the value actually changes.
            set
            {
                if (m_transparentColor != value)
                {
                    m_transparentColor = value;
                    m_imAttrib.SetColorKey(value, value);
                    Invalidate();
                }
            }
        }

        public Color SetBackColor
        {
            get
            {
                return (m_BGcolor);
            }
            // Does not invalidate, so the new colour first appears on the next paint.
            set
            {
                m_BGcolor = value;
            }
        }
        
        public ArrowDirection_t ArrowDirection
        {
            get
            {
                return (m_arrowDirection);
            }
            set
            {
                if (m_arrowDirection != value)
                {
                    m_arrowDirection = value;
                    Invalidate();
                }
            }
        }

        protected override void OnPaintBackground(PaintEventArgs pevent)
        {
            // Ignore background processing to avoid flicker
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            Image img;
            // A disabled control always shows the ArrowNone image.
            ArrowDirection_t type = Enabled ? m_arrowDirection : ArrowDirection_t.ArrowNone;

            switch (type)
            {
                case ArrowDirection_t.ArrowNone:
                    img = (Image)s_arrowImages[(int)imageIndex.arrowNoneIcon];
                    break;
                case ArrowDirection_t.ArrowUp:
                    img = (Image)s_arrowImages[(int)imageIndex.arrowUpIcon];
                    break;
                case ArrowDirection_t.ArrowDown:
                    img = (Image)s_arrowImages[(int)imageIndex.arrowDownIcon];
                    break;
                case ArrowDirection_t.ArrowLeft:
                    img = (Image)s_arrowImages[(int)imageIndex.arrowLeftIcon];
                    break;
                case ArrowDirection_t.ArrowRight:
                    img = (Image)s_arrowImages[(int)imageIndex.arrowRightIcon];
                    break;
                default:
                    img = (Image)s_arrowImages[(int)imageIndex.arrowNoneIcon];
                    break;
            }

            if (img != null)
            {
                // The bitmap takes the control's size at the first paint. Later resizes keep this
                // same bitmap.
                if (m_memBitmap == null)
                {
                    m_memBitmap = new System.Drawing.Bitmap(Width, Height);
                }

                // Clear backround
                m_memGraphics = System.Drawing.Graphics.FromImage(m_memBitmap);
                Rectangle sourceRC = new Rectangle(0, 0, img.Width, img.Height);
                // Centres horizontally only; the image always starts at the top. For example, with
                // Width 40 and a 24-pixel image, x = (40 - 24) / 2 = 8.
                Rectangle destRC = new Rectangle((Width - img.Width) / 2, 0, img.Width, img.Height);
                if (m_brush == null)
                {
                    m_brush = new System.Drawing.SolidBrush(m_BGcolor);
                }
                // The colour is set again on every paint, so a SetBackColor value takes effect
                // even though the brush already exists.
                m_brush.Color = m_BGcolor;
                m_memGraphics.FillRectangle(m_brush, sourceRC);
                m_memGraphics.DrawImage(img, sourceRC, 0, 0, img.Width, img.Height, System.Drawing.GraphicsUnit.Pixel, m_imAttrib);
                // The colour key is applied again on the copy to the screen. Any off-screen pixel
                // still equal to the transparent colour, including background fill of that colour,
                // is left undrawn on the control.
                e.Graphics.DrawImage(m_memBitmap, destRC, 0, 0, img.Width, img.Height, System.Drawing.GraphicsUnit.Pixel, m_imAttrib);
                // A Graphics object is created and released per paint; only the bitmap and brush
                // persist.
                m_memGraphics.Dispose();
                m_memGraphics = null;
            }
        }

        /// <summary>
        /// Repaints so the switch between the direction image and ArrowNone shows immediately.
        /// </summary>
        private void UpDownArrow_UC_EnabledChanged(object sender, EventArgs e)
        {
            Invalidate();
        }

        protected override void Dispose(bool disposing)
        {
            // Runs whether or not disposing is true, before the designer components and the base
            // control are released.
            MyDispose();
            if( disposing && (components != null))
                components.Dispose();
            base.Dispose(disposing);
        }
    }
}
