/*
 * Shows a network status picture with a connection count beside it in a fixed 60x24 layout.
 * Setting NetworkStatus maps the status to a slot in an image table shared by every instance and
 * then invalidates. OnPaint fills the control with the current background color and draws the
 * chosen image through a cached off-screen bitmap, with white pixels left undrawn.
 * SetNetworkConnectionCount writes the child label directly and does nothing when the count is
 * unchanged.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Drawing.Imaging;
using System.Windows.Forms;

namespace CallaLio
{
    public class NetworkStatusIcon60x24_UC : UserControl
    {
        private ImageAttributes m_imageAttributes = new System.Drawing.Imaging.ImageAttributes();

        private Color m_transparentColor = Color.White;


        public enum NetworkStatus_t
        {
            NetworkUnknown,
            NetworkOK,
            NetworkLocked,
            NetworkFailure
        }

        /// <summary>
        /// Slots in s_networkImages; imageCount is the array length, so any new image must be added
        /// before it.
        /// </summary>
        public enum imageIndex
        {
            NetworkUnknown,
            NetworkMultipleGUI,
            NetworkLockedSingleGUI,
            NetworkFailure,
            imageCount
        }
            
        

        /// <summary>
        /// Starts at -99 so that the first call with any other count rewrites the label; a first
        /// call with -99 leaves the label at its designer text "0".
        /// </summary>
        private int m_connectionCountLast = -99;


        /// <summary>
        /// Filled by the first constructed instance and shared by all later ones.
        /// </summary>
        private static Image[] s_networkImages;


        public NetworkStatusIcon60x24_UC()
        {
            // Must run before the label lines below, because ConnectionCount_label is created
            // there.
            InitializeComponent();
            if (s_networkImages == null)
            {
                s_networkImages = new Image[(int)imageIndex.imageCount];
                s_networkImages[(int)imageIndex.NetworkUnknown] = Properties.Resources.NetworkBoxRedQ_42x24;
                s_networkImages[(int)imageIndex.NetworkMultipleGUI] = Properties.Resources.NetworkBox_42x24;
                s_networkImages[(int)imageIndex.NetworkLockedSingleGUI] = Properties.Resources.NetworkBoxLock_42x24;
                s_networkImages[(int)imageIndex.NetworkFailure] = Properties.Resources.NetworkBoxRedX_42x24;
            }
            m_BGcolor = BackColor;
            ConnectionCount_label.BackColor = m_BGcolor;
            ConnectionCount_label.ForeColor = Color.Black;
       }



        protected override void Dispose(bool disposing)
        {
            if (m_imageAttributes != null)
            {
                m_imageAttributes.Dispose();
            }
            if (m_memoryBitmap != null)
            {
                m_memoryBitmap.Dispose();
            }
            if (m_brush != null)
            {
                m_brush.Dispose();
            }
            if (disposing && (components != null))
                components.Dispose();

            base.Dispose(disposing);
        }



        /// <summary>
        /// Changes the painted background and the label color together; the painted area picks up
        /// the new color on its next paint.
        /// </summary>
        public Color SetBackColor
        {
            get
            {
                return m_BGcolor;
            }
            set
            {
                m_BGcolor = value;
                ConnectionCount_label.BackColor = m_BGcolor;
            }
        }

        public NetworkStatus_t NetworkStatus
        {
            get
            {
                return m_networkStatus;
            }
            set
            {
                // Assigning the current status does nothing, not even a repaint. The field starts
                // at NetworkUnknown and m_imageIndex at 0, so the unknown image is drawn until
                // another status is set.
                if (m_networkStatus != value)
                {
                    m_networkStatus = value;

                    switch (value)
                    {
                        case NetworkStatus_t.NetworkOK:
                            m_imageIndex = (int)imageIndex.NetworkMultipleGUI;
                            break;
                        case NetworkStatus_t.NetworkLocked:
                            m_imageIndex = (int)imageIndex.NetworkLockedSingleGUI;
                            break;
                        case NetworkStatus_t.NetworkFailure:
                            m_imageIndex = (int)imageIndex.NetworkFailure;
                            break;
                        default:
                            m_imageIndex = (int)imageIndex.NetworkUnknown;
                            break;
                    }
                    Invalidate();
                }
            }
        }


        /// <summary>
        /// Counts above 9 show as "9", zero as "0", and a negative count by its magnitude, e.g. -3
        /// shows "3".
        /// </summary>
        public void SetNetworkConnectionCount(int count)
        {
            if (m_connectionCountLast != count)
            {
                m_connectionCountLast = count;
                if (count > 9)
                {
                    ConnectionCount_label.Text = "9";
                }
                else
                {
                    ConnectionCount_label.Text = String.Format("{0}", (count > 0) ? count : -count);
                }
            }
        }

        /// <summary>
        /// Left empty so the control is not erased before OnPaint, which fills the whole client
        /// area itself; this keeps erase and draw from flickering separately.
        /// </summary>
        protected override void OnPaintBackground(PaintEventArgs pevent)
        {
        }


        protected override void OnPaint(PaintEventArgs e)
        {
            Image networkImage = s_networkImages[m_imageIndex];
            m_imageAttributes.SetColorKey(m_transparentColor, m_transparentColor);


            if (networkImage != null)
            {
                Rectangle imageRectangle = new Rectangle (0, 0,
                                                            networkImage.Width, 
                                                            networkImage.Height);

                Rectangle clientRectangle = new Rectangle(0, 0, Width, Height);
                // The buffer is created once as a copy of whichever image is painted first, so its
                // size comes from that image and later images are drawn into the same buffer.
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
                e.Graphics.FillRectangle(m_brush, clientRectangle);

                // Draw backgroud
                m_memoryGraphics.FillRectangle(m_brush, imageRectangle);

                // Draw image
                m_memoryGraphics.DrawImage(networkImage, imageRectangle,
                    0, 0, networkImage.Width, networkImage.Height,
                    GraphicsUnit.Pixel, m_imageAttributes);

                // Draw the double-buffered image to the screen
                e.Graphics.DrawImage(m_memoryBitmap, ClientRectangle,
                    0, 0, Width, Height,
                    GraphicsUnit.Pixel, m_imageAttributes);
            }
        }

        /// <summary>
        /// Puts the count label at x=43 in the 60x24 control, sized 16x20 for one digit; DPI
        /// auto-scaling applies to both.
        /// </summary>
        private void InitializeComponent()
        {
            this.ConnectionCount_label = new System.Windows.Forms.Label();
            this.SuspendLayout();

            this.ConnectionCount_label.Font = new Font(new FontFamily("Tahoma"), 12F, FontStyle.Regular);
            this.ConnectionCount_label.Location = new Point(43, 2);
            this.ConnectionCount_label.Name = "ConnectionCount_label";
            this.ConnectionCount_label.Size = new Size(16, 20);
            this.ConnectionCount_label.Text = "0";
            this.ConnectionCount_label.TextAlign = ContentAlignment.TopCenter;

            this.AutoScaleDimensions = new SizeF(96F, 96F);
            this.AutoScaleMode = AutoScaleMode.Dpi;
            this.Controls.Add(this.ConnectionCount_label);
            this.Name = "NetworkStatusIcon60x24_UC";
            this.Size = new Size(60, 24);
            this.ResumeLayout(false);
        }

        private System.ComponentModel.IContainer components;
        private Label ConnectionCount_label;
        private NetworkStatus_t m_networkStatus;
        private int m_imageIndex;

        private Color m_BGcolor;
        private Graphics m_memoryGraphics;
        private Bitmap m_memoryBitmap;
        private SolidBrush m_brush = null;

    }
}
