/*
 * Shows a network status image with a one-digit connection count beside it, painted without a
 * background erase to avoid flicker. NetworkStatus maps each status to an index into an image
 * array shared by all instances and then invalidates. OnPaint fills the control with the
 * background color, composes the status image over that color in a reusable off-screen bitmap
 * using a white color key, and copies the result to the screen. SetBackColor sets the color used
 * for both the fill and the count label.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace CallaLio
{
    public partial class NetworkStatusIcon60x24_UC : System.Windows.Forms.UserControl
    {
        public enum NetworkStatus_t
        {
            NetworkUnknown = 0,
            NetworkOK,
            NetworkLocked,
            NetworkFailure
        }
        /// <summary>
        /// imageCount is not an image; it sizes s_networkImages, giving four slots.
        /// </summary>
        public enum imageIndex
        {
            NetworkUnknown = 0,
            NetworkMultipleGUI,
            NetworkLockedSingleGUI,
            NetworkFailure,

            imageCount
        }

        private NetworkStatus_t m_networkStatus = NetworkStatus_t.NetworkUnknown;
        Color m_transparentColor = Color.White;
        /// <summary>
        /// Starts at 0, the NetworkUnknown image, which matches the initial m_networkStatus.
        /// </summary>
        int m_imageIndex = 0;
        System.Drawing.Imaging.ImageAttributes m_imageAttributes = new System.Drawing.Imaging.ImageAttributes();

        /// <summary>
        /// Filled by the first instance constructed and shared by all later ones; it is not
        /// disposed here.
        /// </summary>
        static Image[] s_networkImages;

        /// <summary>
        /// Differs from any non-negative count, so the first call with such a count updates the
        /// label.
        /// </summary>
        int m_connectionCountLast = -99;
        Color m_BGcolor;
        /// <summary>
        /// Created lazily in OnPaint and reused for every later paint.
        /// </summary>
        Graphics m_memoryGraphics;
        Bitmap m_memoryBitmap;
        SolidBrush m_brush;

        public NetworkStatusIcon60x24_UC()
        {
            // This call is required by the Windows Form Designer.
            InitializeComponent();
            // Add any initialization after the InitializeComponent() call.
            if (s_networkImages == null)
            {
                s_networkImages = new Image[(int)imageIndex.imageCount];
                s_networkImages[(int)imageIndex.NetworkUnknown] = global::CallaLio.Properties.Resources.NetworkBoxRedQ_42x24;
                s_networkImages[(int)imageIndex.NetworkMultipleGUI] = global::CallaLio.Properties.Resources.NetworkBox_42x24;
                s_networkImages[(int)imageIndex.NetworkLockedSingleGUI] = global::CallaLio.Properties.Resources.NetworkBoxLock_42x24;
                s_networkImages[(int)imageIndex.NetworkFailure] = global::CallaLio.Properties.Resources.NetworkBoxRedX_42x24;
            }

            m_BGcolor = BackColor;
            ConnectionCount_label.BackColor = m_BGcolor;
            ConnectionCount_label.ForeColor = Color.Black;
        }

        protected override void Dispose(bool disposing)
        {
            if (m_imageAttributes != null)
                m_imageAttributes.Dispose();
            if (m_memoryBitmap != null)
                m_memoryBitmap.Dispose();
            if (m_brush != null)
                m_brush.Dispose();
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Setting this does not invalidate; OnPaint applies the new color through the brush on its
        /// next run.
        /// </summary>
        public Color SetBackColor
        {
            set
            {
                m_BGcolor = value;
                ConnectionCount_label.BackColor = m_BGcolor;
            }
            get
            {
                return m_BGcolor;
            }
        }
        /// <summary>
        /// Only a real change remaps the image index and repaints; any value not listed in the
        /// switch falls to the unknown image.
        /// </summary>
        public NetworkStatus_t NetworkStatus
        {
            set
            {
                if (m_networkStatus != value)
                {
                    m_networkStatus = value;
                    switch (value)
                    {
                        case NetworkStatus_t.NetworkOK:
                            m_imageIndex = (int)imageIndex.NetworkMultipleGUI; // one or two GUI present
                            break;
                        case NetworkStatus_t.NetworkLocked:
                            m_imageIndex = (int)imageIndex.NetworkLockedSingleGUI; // one GUI present
                            break;
                        case NetworkStatus_t.NetworkFailure:
                            m_imageIndex = (int)imageIndex.NetworkFailure; // cannot make a connection
                            break;
                        default:
                            m_imageIndex = (int)imageIndex.NetworkUnknown; // the image is a question mark
                            break;
                    }
                    Invalidate();
                }
            }
            get
            {
                return m_networkStatus;
            }
        }
        /// <summary>
        /// The label shows the count's digits, capped for large counts: counts above 9 show 9 and
        /// negatives show their absolute value, so 12 shows 9 and -3 shows 3.
        /// </summary>
        public void SetNetworkConnectionCount(int count)
        {
            if (m_connectionCountLast != count)
            {
                m_connectionCountLast = count;
                ConnectionCount_label.Text = count > 9 ? "9" : String.Format("{0}", count < 0 ? -count : count);
            }
        }
        protected override void OnPaintBackground(PaintEventArgs pevent)
        {
            // I'm doing all the painting here and don't need to call the base method. This avoids flicker.
        }
        protected override void OnPaint(PaintEventArgs e)
        {
            Image networkImage = s_networkImages[m_imageIndex];
            m_imageAttributes.SetColorKey(m_transparentColor, m_transparentColor);

            if (networkImage != null)
            {
                Rectangle networkImageRect = new Rectangle(0, 0, networkImage.Width, networkImage.Height);
                Rectangle destRect = new Rectangle(0, 0, Width, Height);

                // The off-screen bitmap takes its size from the first status image drawn and is
                // kept for the life of the control.
                if (m_memoryBitmap == null)
                {
                    m_memoryBitmap = new Bitmap(networkImage);
                    m_memoryGraphics = Graphics.FromImage(m_memoryBitmap);
                }
                if (m_brush == null)
                {
                    m_brush = new SolidBrush(m_BGcolor);
                }
                m_brush.Color = m_BGcolor;

                // Fills the whole control first, because OnPaintBackground no longer does it.
                e.Graphics.FillRectangle(m_brush, destRect);
                // Clearing the off-screen area removes the previous status image before the new
                // one is keyed onto it, so its white areas show the background color.
                m_memoryGraphics.FillRectangle(m_brush, networkImageRect);
                m_memoryGraphics.DrawImage(networkImage, networkImageRect, 0, 0, networkImage.Width, networkImage.Height, GraphicsUnit.Pixel, m_imageAttributes);

                // Copies a Width by Height region of the off-screen bitmap to the client area,
                // with the same color key applied again.
                e.Graphics.DrawImage(m_memoryBitmap, ClientRectangle, 0, 0, Width, Height, GraphicsUnit.Pixel, m_imageAttributes);
            }
        }
    }
}
