/*
 * Shows one of five 24x24 arrow images, chosen by ArrowDirection, in a Windows Forms user control.
 * A disabled control always shows the "none" image. The images are loaded once into a static array
 * that all instances share. Painting composes the image over a solid background colour in an
 * off-screen bitmap. It uses a colour key so that pixels of TransparentColor let the background
 * through, then copies the result to the screen, centred horizontally. Property setters and
 * EnabledChanged call Invalidate to trigger a repaint. Dispose releases the GDI+ objects that
 * painting created.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Imaging;
using System.Windows.Forms;

namespace CallaLio
{
    ///<summary>User component to draw an arrow towards north (up), south (down), or east (right), or west (left), or none.</summary>
    public class UpDownArrow_UC : System.Windows.Forms.UserControl
    {
        public enum ArrowDirection_t
        {
            ArrowNone = 0,
            ArrowUp,
            ArrowDown,
            ArrowLeft,
            ArrowRight
        }

        public enum imageIndex
        {
            arrowNoneIcon,
            arrowUpIcon,
            arrowDownIcon,
            arrowLeftIcon,
            arrowRightIcon,
            imageCount,
        }
        /// <summary>
        /// Filled by the first constructor and shared by every instance; it is indexed by
        /// imageIndex, whose order matches ArrowDirection_t.
        /// </summary>
        static Image[] s_arrowImages;
        ArrowDirection_t m_arrowDirection = ArrowDirection_t.ArrowUp;
        Color m_BGcolor;
        Color m_transparentColor = Color.White; // most transparent images have a dish white color
        /// <summary>
        /// Created lazily on the first paint at the control's size at that moment, and reused on
        /// later paints.
        /// </summary>
        Bitmap m_memBitmap;
        Graphics m_memGraphics;
        /// <summary>
        /// Colour-keys m_transparentColor in both DrawImage calls, so pixels of exactly that colour
        /// are not drawn.
        /// </summary>
        ImageAttributes m_imAttrib = new ImageAttributes();
        SolidBrush m_brush;

        /// <summary>
        /// Default constructor. Allows us to draw an arrow in an abitrary direction using the GDI+ Drawing object.
        /// </summary>
        public UpDownArrow_UC()
        {
            InitializeComponent();
            m_BGcolor = this.BackColor;     // some initial color
            // Passing the same low and high colour keys a single exact colour, not a range.
            m_imAttrib.SetColorKey(m_transparentColor, m_transparentColor);

            // The null check makes only the first constructed instance load the resources.
            if ( s_arrowImages == null )
            {
                s_arrowImages = new Image[(int)UpDownArrow_UC.imageIndex.imageCount];
                s_arrowImages[(int)UpDownArrow_UC.imageIndex.arrowNoneIcon] = Properties.Resources.ArrowNone_24X24;
                s_arrowImages[(int)UpDownArrow_UC.imageIndex.arrowUpIcon] = Properties.Resources.Arrow_up_24X24;
                s_arrowImages[(int)UpDownArrow_UC.imageIndex.arrowDownIcon] = Properties.Resources.Arrow_dn_24X24;
                s_arrowImages[(int)UpDownArrow_UC.imageIndex.arrowLeftIcon] = Properties.Resources.Arrow_lf_24X24;
                s_arrowImages[(int)UpDownArrow_UC.imageIndex.arrowRightIcon] = Properties.Resources.Arrow_rt_24X24;
            }
        }


        /// <summary>
        /// Each object is nulled after disposal, so a second call skips it.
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
            // Changes the colour key and repaints only when the value actually differs.
            set { if (m_transparentColor != value) { m_transparentColor = value; m_imAttrib.SetColorKey(value, value); this.Invalidate(); } }
            get { return m_transparentColor; }
        }

        public Color SetBackColor
        {
            // The new colour is not painted until the next repaint, because no Invalidate is
            // called here.
            set { m_BGcolor = value; }
            get { return m_BGcolor; }
        }

        public ArrowDirection_t ArrowDirection
        {
            set { if (m_arrowDirection != value) { m_arrowDirection = value; this.Invalidate(); } }
            get { return m_arrowDirection; }
        }

        protected override void OnPaintBackground(PaintEventArgs pevent)
        {
            // do nothing because a 1 pixel border is invisible (black) when on a white background
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            Image m_image;
            // Disabled controls fall back to ArrowNone, whatever direction is stored.
            ArrowDirection_t a_direction = (Enabled ? m_arrowDirection : ArrowDirection_t.ArrowNone);
            
            switch (a_direction)
            {
                case ArrowDirection_t.ArrowUp:
                    m_image = s_arrowImages[(int)imageIndex.arrowUpIcon];
                    break;
                case ArrowDirection_t.ArrowDown:
                    m_image = s_arrowImages[(int)imageIndex.arrowDownIcon];
                    break;
                case ArrowDirection_t.ArrowLeft:
                    m_image = s_arrowImages[(int)imageIndex.arrowLeftIcon];
                    break;
                case ArrowDirection_t.ArrowRight:
                    m_image = s_arrowImages[(int)imageIndex.arrowRightIcon];
                    break;
                // A value cast from outside the enum lands here and shows the "none" image.
                default:
                case ArrowDirection_t.ArrowNone:
                    m_image = s_arrowImages[(int)imageIndex.arrowNoneIcon];
                    break;
            }
            // A missing resource leaves the slot null, and the paint then draws nothing.
            if (m_image != null)
            {
                if (m_memBitmap == null)
                    m_memBitmap = new Bitmap(Width, Height);

                // A fresh Graphics is made over the cached bitmap on each paint and disposed at
                // the end.
                m_memGraphics = Graphics.FromImage(m_memBitmap);
                // use either explicit size or explicit with position
                Rectangle r1 = new Rectangle(0, 0, m_image.Width, m_image.Height);
                // Centred horizontally and top-aligned; for example, a 40-pixel-wide control with
                // a 24-pixel image gives x = (40 - 24) / 2 = 8.
                Rectangle r2 = new Rectangle((Width - m_image.Width)/2, 0, m_image.Width, m_image.Height);
                if (m_brush == null)
                    m_brush = new SolidBrush(m_BGcolor);
                // The colour is reassigned on every paint, so a change made through SetBackColor
                // takes effect even after the brush exists.
                m_brush.Color = m_BGcolor;
                // Filling first means the keyed pixels of the image reveal m_BGcolor rather than
                // stale bitmap content.
                m_memGraphics.FillRectangle(m_brush, r1);
                m_memGraphics.DrawImage(m_image, r1, 0, 0, m_image.Width, m_image.Height, GraphicsUnit.Pixel, m_imAttrib);

                // The colour key is applied again, so any composed pixel equal to TransparentColor
                // stays unpainted on the screen.
                e.Graphics.DrawImage(m_memBitmap, r2, 0, 0, m_image.Width, m_image.Height, GraphicsUnit.Pixel, m_imAttrib);
                m_memGraphics.Dispose();
                m_memGraphics = null;
            }
        }
        /// <summary>
        /// Wired up in InitializeComponent; the repaint switches to or from the "none" image when
        /// Enabled changes.
        /// </summary>
        private void UpDownArrow_UC_EnabledChanged(object sender, EventArgs e)
        {
            this.Invalidate();
        }

        protected override void Dispose(bool disposing)
        {
            // The GDI+ objects are released whether or not disposing is true, before the designer
            // components and the base class are disposed.
            MyDispose();
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private System.ComponentModel.IContainer components = null;

        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.SuspendLayout();
            // 
            // UpDownArrow_UC
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.Name = "UpDownArrow_UC";
            this.Size = new System.Drawing.Size(24, 24);
            this.EnabledChanged += new System.EventHandler(this.UpDownArrow_UC_EnabledChanged);
            this.ResumeLayout(false);

        }

        #endregion
    }
}
