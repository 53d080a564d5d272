/*
 * Draws a small LED indicator: one of nine 32x32 circle bitmaps, centred horizontally at the top
 * of the control, with a name label underneath. ColorIndex picks the bitmap. The paint handler
 * draws the off image instead when the control is disabled, or when Blink is set and the blink
 * phase is off. A timer advances a tick counter that flips that phase and invalidates, so every
 * visible change shows up through a repaint.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using System.Drawing.Imaging;

namespace CallaLio
{
    public class LED_UC : System.Windows.Forms.UserControl
    {
        /// <summary>
        /// Public slots in m_images that callers pass to ColorIndex. CircleOff is the ninth slot,
        /// reached through an out-of-range index or by the painter, and ImageCount sizes the array.
        /// </summary>
        public const int CircleRed = 0, CircleOrange = 1, CircleYellow = 2, CircleGreen = 3,
            CircleBlue = 4, CirclePurple = 5, CircleGrey = 6, CircleTan = 7;
        private const int CircleOff = 8, ImageCount = 9;
        private System.Windows.Forms.Label LEDname_label;
        private System.Windows.Forms.Timer LEDblink_timer;
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private bool m_LEDblink;
        private int m_LEDcolorIndex = CircleGreen;
        /// <summary>
        /// Counter and phase are kept when Blink is turned off, so a restart resumes the cycle
        /// where it stopped. The phase starts false, so the first blink starts dark.
        /// </summary>
        private int m_blinkCounter;
        private bool m_blinkCycleOn;
        private Image[] m_images;
        /// <summary>
        /// Places the 16-pixel label at y 32, directly under the 32-pixel circle drawn by the paint
        /// handler, in a 64x48 control.
        /// </summary>
        private void InitializeComponent()
        {
            this.LEDname_label = new System.Windows.Forms.Label();
            this.components = new System.ComponentModel.Container();
            this.LEDblink_timer = new System.Windows.Forms.Timer(this.components);
            this.SuspendLayout();
            // 
            // LEDname_label
            // 
            this.LEDname_label.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.LEDname_label.Location = new System.Drawing.Point(0, 32);
            this.LEDname_label.Name = "LEDname_label";
            this.LEDname_label.Size = new System.Drawing.Size(64, 16);
            this.LEDname_label.Text = "name";
            this.LEDname_label.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // LEDblink_timer
            // 
            this.LEDblink_timer.Tick += new System.EventHandler(this.LEDblink_timer_Tick);
            // 
            // LED_UC
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.Controls.Add(this.LEDname_label);
            this.Font = new System.Drawing.Font("Tahoma", 10F);
            this.Name = "LED_UC";
            this.Size = new System.Drawing.Size(64, 48);
            this.Paint += new System.Windows.Forms.PaintEventHandler(this.LED_UC_Paint);
            this.EnabledChanged += new System.EventHandler(this.LED_UC_EnabledChanged);
            this.ResumeLayout(false);

        }
        public LED_UC()
        {
            // This call is required by the Windows.Forms Designer.
            InitializeComponent();

            m_images = new Image[ImageCount];
            m_images[CircleRed] = CallaLio.Properties.Resources.Circle_Red_32x32;
            m_images[CircleOrange] = CallaLio.Properties.Resources.Circle_Orange_32x32;
            m_images[CircleYellow] = CallaLio.Properties.Resources.Circle_Yellow_32x32;
            m_images[CircleGreen] = CallaLio.Properties.Resources.Circle_Green_32x32;
            m_images[CircleBlue] = CallaLio.Properties.Resources.Circle_Blue_32x32;
            m_images[CirclePurple] = CallaLio.Properties.Resources.Circle_Purple_32x32;
            m_images[CircleGrey] = CallaLio.Properties.Resources.Circle_Grey_32x32;
            m_images[CircleTan] = CallaLio.Properties.Resources.Circle_Tan_32x32;
            m_images[CircleOff] = CallaLio.Properties.Resources.Circle_Off_32x32;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }

            if (m_images != null)
            {
                foreach (Image image in m_images)
                {
                    if (image != null)
                        image.Dispose();
                }
            }

            base.Dispose(disposing);
        }

        public int ColorIndex
        {
            get { return m_LEDcolorIndex; }
            set
            {
                if (m_LEDcolorIndex != value)
                {
                    m_LEDcolorIndex = value;
                    // Out-of-range values fall back to CircleOff: setting 12 or -1 stores 8. The
                    // test above compares the raw value, so setting 12 again stores 8 and repaints
                    // again.
                    if (m_LEDcolorIndex < 0 || m_LEDcolorIndex >= ImageCount)
                        m_LEDcolorIndex = CircleOff;
                    this.Invalidate();
                }
            }
        }

        public string LEDname
        {
            get { return LEDname_label.Text; }
            set { LEDname_label.Text = value; }
        }

        public bool Blink
        {
            set
            {
                if (m_LEDblink != value)
                {
                    m_LEDblink = value;
                    // Setting true only starts the timer, so the look changes at the next tick
                    // that invalidates. Setting false repaints at once so the steady colour
                    // returns.
                    LEDblink_timer.Enabled = m_LEDblink;
                    if (!m_LEDblink)
                        this.Invalidate();
                }
            }
            get { return m_LEDblink; }
        }
        private void LED_UC_Paint(object sender, PaintEventArgs e)
        {
            Int32 circleIndex = !this.Enabled || (Blink && !m_blinkCycleOn) ? CircleOff : m_LEDcolorIndex;
            Image imageForLED = m_images[circleIndex];
            ImageAttributes iAttribute = new ImageAttributes();
            // Black pixels in the bitmap are keyed out and drawn transparent.
            iAttribute.SetColorKey(Color.Black, Color.Black);
            // Centres the bitmap horizontally: a 64-wide control and a 32-wide image give x = (64
            // - 32) / 2 = 16.
            Rectangle imageRectangle = new Rectangle((this.Width - imageForLED.Width) / 2, 0, imageForLED.Width, imageForLED.Height);
            e.Graphics.DrawImage(imageForLED, imageRectangle, 0, 0, imageForLED.Width, imageForLED.Height, GraphicsUnit.Pixel, iAttribute);
        }

        private void LEDblink_timer_Tick(object sender, System.EventArgs e)
        {
            m_blinkCounter++;
            // One cycle spans 11 ticks. The reset tick and counts 1 to 4 show the colour; counts 5
            // to 10 show off.
            if (m_blinkCounter > 10)
            {
                m_blinkCounter = 0;
                m_blinkCycleOn = true;
                this.Invalidate();
            }
            else
            {
                if (m_blinkCounter == 5)
                {
                    m_blinkCycleOn = false;
                    this.Invalidate();
                }
            }
            // Processes pending messages so the invalidation is painted without waiting for the
            // caller's message loop.
            Application.DoEvents();

        }

        private void LED_UC_EnabledChanged(object sender, System.EventArgs e)
        {
            // The paint handler checks Enabled, so a repaint switches between the colour and the
            // off image.
            this.Invalidate();
            Application.DoEvents();
        }

    }
}
