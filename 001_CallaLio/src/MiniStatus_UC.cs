/*
 * Base for small status tiles. The first instance loads one shared table of badge images and one
 * shared timer, and later instances reuse both. Each instance hooks the shared timer and passes
 * its ticks to the overridable OnIconBlink only while its blink flag is set. WarningActive,
 * BlinkActive and IconBlinkEnable all write that same flag. The off-screen bitmap, its Graphics
 * and the brush are left for a derived painter to create, and they are released here on dispose.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.ComponentModel;
using CallaLio.Properties;

namespace CallaLio
{
    public class MiniStatus_UC : Base_UC
    {
        #region Public Enums
        /// <summary>
        /// Automatic is the starting value and leaves the badge choice to a derived painter; the
        /// other values force a specific badge.
        /// </summary>
        public enum MiniStatus_t
        {
            StatusUnknown = 0,
            StatusNone,
            StatusOK,
            StatusCaution,
            StatusFault,
            Automatic
        }
        /// <summary>
        /// These values double as indexes into s_miniStatusImages: QuestionMark is 0 through RedX
        /// 3, and Count (4) sizes the array. None is -1 and must never be used as an index.
        /// </summary>
        public enum MiniStatusImages { None = -1, QuestionMark, GreenChk, YellowChk, RedX, Count }
        #endregion
        // class variables
        protected static Image[] s_miniStatusImages;
        private IContainer components;

        /// <summary>
        /// One timer is shared by every instance, so all tiles tick in step. It is created enabled
        /// with its default interval and is not stopped anywhere here.
        /// </summary>
        private static Timer s_iconBlink;

        // instance variables
        private Timer m_iconBlink;
        protected bool m_iconBlinkEnable;
        protected Color m_BGcolor;
        protected bool m_motionActive;
        protected Graphics m_memoryGraphics;
        protected Bitmap m_memoryBitmap;
        protected SolidBrush m_brush;
        protected Color m_warningColor = Color.Yellow;
        protected bool m_warningActive;
        protected MiniStatus_t m_miniStatus = MiniStatus_t.Automatic;

        // constructor
        public MiniStatus_UC()
        {
            InitializeComponent();

            // Pins the label to the bottom edge: with the designer's 48-pixel height and 13-pixel
            // label, this gives Y = 35.
            m_text.Location = new Point(0, Height - m_text.Height);

            // Load the MiniStatusImage array.
            // NOTE: the images are accessed by the MiniStatusImages Enum
            if (s_miniStatusImages == null)
            {
                s_miniStatusImages = new Image[(int)MiniStatusImages.Count];

                s_miniStatusImages[(int)MiniStatusImages.GreenChk]
                    = Resources.MiniStatus_GreenChk_16x16 as Image;

                s_miniStatusImages[(int)MiniStatusImages.QuestionMark]
                    = Resources.MiniStatus_QuestionMark_16X16 as Image;

                s_miniStatusImages[(int)MiniStatusImages.RedX]
                    = Resources.MiniStatus_RedX_16x16 as Image;

                s_miniStatusImages[(int)MiniStatusImages.YellowChk]
                    = Resources.MiniStatus_YellowChk_16x16 as Image;
            }

            if (s_iconBlink == null)
            {
                s_iconBlink = new Timer();
                s_iconBlink.Enabled = true;
            }

            // make local references to the static properties/variables
            m_iconBlink = s_iconBlink;
            // The handler is removed when the control is disposed. Overrides of OnIconBlink still
            // check IsDisposed.
            m_iconBlink.Tick += new EventHandler(IconBlink_Tick);
            // The shared timer outlives any single control, so without unhooking it would keep
            // calling into a disposed instance.
            this.Disposed += delegate { m_iconBlink.Tick -= new EventHandler(IconBlink_Tick); };
        }

        // get a matching mini-status image
        protected Image GetMiniStatusImage(MiniStatusImages image)
        {
            // There is no bounds check, so None (-1) or Count throws IndexOutOfRangeException;
            // callers must test for a real image first.
            return s_miniStatusImages[(int)image];
        }

        private void IconBlink_Tick(object sender, EventArgs e)
        {
            // Every instance receives every tick; only instances with the blink flag set pass it
            // on.
            if (m_iconBlinkEnable)
            {
                OnIconBlink(e);
            }
        }

        // derived classes override for the "extra blinking"
        protected virtual void OnIconBlink(EventArgs e) { }

        #region Public Properties
        [DefaultValueAttribute(false)]
        public bool IconBlinkEnable
        {
            get { return m_iconBlinkEnable; }
            set { m_iconBlinkEnable = value; }
        }

        /// <summary>
        /// Only records the color that WarningActive restores and the derived painter fills with;
        /// it neither repaints nor changes BackColor.
        /// </summary>
        public Color SetBackColor
        {
            get { return m_BGcolor; }
            set { m_BGcolor = value; }
        }

        [DefaultValueAttribute(false)]
        public bool BlinkActive
        {
            get { return m_iconBlinkEnable; }
            set
            {
                // Ignored while MotionActive is true, so motion freezes the current blink state;
                // switching blinking off repaints once to show the change.
                if ((m_iconBlinkEnable != value) && (m_motionActive == false))
                {
                    m_iconBlinkEnable = value;
                    if (m_iconBlinkEnable == false)
                    {
                        // Invoke a repaint of the control
                        Invalidate();
                    }
                }
            }
        }


        [DefaultValueAttribute(false)]
        public bool WarningActive
        {
            get { return m_warningActive; }
            set
            {
                if (m_warningActive != value)
                {
                    m_warningActive = value;
                    // A warning drives blinking through the same flag, bypassing the MotionActive
                    // guard that BlinkActive applies, and swaps BackColor between the warning
                    // color and the saved m_BGcolor.
                    m_iconBlinkEnable = m_warningActive;
                    BackColor = m_warningActive ? m_warningColor : m_BGcolor;
                    Invalidate();
                }
            }
        }

        [DefaultValueAttribute(MiniStatus_t.Automatic)]
        public MiniStatus_t MiniStatus
        {
            get { return m_miniStatus; }
            set
            {
                if (m_miniStatus != value)
                {
                    m_miniStatus = value;
                    Invalidate();
                }
            }
        }

        [DefaultValueAttribute(false)]
        public bool MotionActive
        {
            get { return m_motionActive; }
            set { m_motionActive = value; }
        }
        #endregion

        #region Component Designer generated code
        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            base.Dispose(disposing);

            // The buffer and brush are released whatever the disposing flag says; they are created
            // lazily by a derived painter and may still be null.
            if (m_memoryGraphics != null)
            {
                m_memoryGraphics.Dispose();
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
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.SuspendLayout();

            // m_text
            this.m_text.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.m_text.BackColor = System.Drawing.Color.FromArgb(192, 192, 192);
            this.m_text.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.m_text.Location = new System.Drawing.Point(0, 35);
            this.m_text.Size = new System.Drawing.Size(48, 13);
            this.m_text.Text = "";

            // MiniStatus_UC
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.IconName = "";
            this.Name = "MiniStatus_UC";
            this.Size = new System.Drawing.Size(48, 48);

            this.ResumeLayout(false);
        }
        #endregion
    }
}
