using System;
using System.Windows.Forms;
using System.Drawing;
using CallaLio.Properties;

namespace CallaLio
{
    /// <summary>
    /// The cables' status icon, like its sibling status icons: a cable picture for the state of the
    /// cable collection, with the mini-status mark in its corner.
    /// </summary>
    public class CableStatusIcon48x48_UC : MiniStatus_UC
    {
        public enum Images
        {
            CableGrayedOut,
            CableConnected,
            CableDisconnected,
            Count
        }

        public enum CableStatus_t
        {
            CableUnknown,
            CableConnected,
            CableDisconnected
        }

        private System.ComponentModel.IContainer components;
        private CableStatus_t m_cableStatus;
        int m_imageIndex;
        private static Image[] s_images = null;

        private void InitializeComponent()
        {
            this.SuspendLayout();
            this.m_text.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Regular);
            this.m_text.Location = new System.Drawing.Point(0, this.Height - this.m_text.Height);
            this.m_text.Size = new System.Drawing.Size(this.Width, 15);
            this.m_text.Visible = false;
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.BackColor = System.Drawing.Color.Ivory;
            this.m_BGcolor = this.BackColor;
            this.Name = "CableStatusIcon48x48_UC";
            this.Size = new System.Drawing.Size(48, 48);
            this.ResumeLayout(false);
        }

        public CableStatusIcon48x48_UC()
            : base()
        {
            InitializeComponent();
            if (s_images == null)
            {
                s_images = new Image[(int)Images.Count];
                s_images[(int)Images.CableGrayedOut] = Resources.Cable_Disconnected_Gray_48X48;
                s_images[(int)Images.CableConnected] = Resources.Cable_Connected_48X48;
                s_images[(int)Images.CableDisconnected] = Resources.Cable_Disconnected_48X48;
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        public CableStatus_t CableStatus
        {
            get
            {
                return m_cableStatus;
            }
            set
            {
                if (m_cableStatus != value)
                {
                    m_cableStatus = value;
                    m_warningActive = false;
                    IconBlinkEnable = false;
                    switch (value)
                    {
                        case CableStatus_t.CableUnknown:
                            m_imageIndex = (int)Images.CableGrayedOut;
                            break;
                        case CableStatus_t.CableConnected:
                            m_imageIndex = (int)Images.CableConnected;
                            break;
                        case CableStatus_t.CableDisconnected:
                            m_imageIndex = (int)Images.CableDisconnected;
                            break;
                    }
                    Invalidate();
                }
            }
        }

        public void SetCableStatus(CableCollection.CableState_t cableState)
        {
            switch (cableState)
            {
                case CableCollection.CableState_t.CableConnected:
                    CableStatus = CableStatus_t.CableConnected;
                    break;
                case CableCollection.CableState_t.CableDisconnected:
                    CableStatus = CableStatus_t.CableDisconnected;
                    break;
                default:
                    CableStatus = CableStatus_t.CableUnknown;
                    break;
            }
        }

        protected override void OnPaintBackground(PaintEventArgs pevent)
        {
        }

        protected override void OnPaint(System.Windows.Forms.PaintEventArgs e)
        {
            Image image = s_images[m_imageIndex];
            if (image != null)
            {
                if (m_memoryBitmap == null)
                {
                    m_memoryBitmap = new Bitmap(image);
                    m_memoryGraphics = Graphics.FromImage(m_memoryBitmap);
                }
                System.Drawing.Rectangle imageArea = new Rectangle(0, 0, image.Width, image.Height);
                System.Drawing.Rectangle displayArea = new Rectangle((this.Width - image.Width) / 2, 0, image.Width, image.Height);
                if (m_brush == null)
                {
                    m_brush = new SolidBrush(m_BGcolor);
                }
                m_brush.Color = m_BGcolor;
                m_memoryGraphics.FillRectangle(m_brush, imageArea);
                m_imageAttributes.SetColorKey(m_transparentColor, m_transparentColor);
                m_memoryGraphics.DrawImage(image, imageArea, 0, 0, image.Width, image.Height, GraphicsUnit.Pixel, m_imageAttributes);

                MiniStatusImages iconIndex = MiniStatusImages.None;
                switch (m_miniStatus)
                {
                    case MiniStatus_t.StatusUnknown:
                        iconIndex = MiniStatusImages.QuestionMark;
                        break;
                    case MiniStatus_t.Automatic:
                        iconIndex = (m_cableStatus == CableStatus_t.CableConnected) ? MiniStatusImages.GreenChk
                                  : (m_cableStatus == CableStatus_t.CableDisconnected) ? MiniStatusImages.RedX
                                  : MiniStatusImages.QuestionMark;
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
                if (iconIndex > MiniStatusImages.None)
                {
                    Image ministat = GetMiniStatusImage(iconIndex);
                    if (ministat != null)
                    {
                        System.Drawing.Rectangle minstatDisplayArea = new Rectangle(image.Width - ministat.Width, image.Height - ministat.Height, ministat.Width, ministat.Height);
                        m_memoryGraphics.DrawImage(ministat, minstatDisplayArea, 0, 0, ministat.Width, ministat.Height, GraphicsUnit.Pixel, m_imageAttributes);
                    }
                }
                e.Graphics.DrawImage(m_memoryBitmap, displayArea, 0, 0, this.Width, this.Height, GraphicsUnit.Pixel, m_imageAttributes);
            }
        }
    }
}
