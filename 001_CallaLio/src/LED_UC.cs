/*
 * Draws one of nine circle images, centred at the top of a 64x48 control, with a name label
 * underneath. ColorIndex picks the colour, and Blink starts a WinForms timer whose ticks flip a
 * shared on/off phase flag. The Paint handler reads the colour index, the Enabled state and that
 * flag to choose between the coloured image and the unlit one. Each state change ends in
 * Invalidate, so the next paint shows it.
 */
using System;

using System.Drawing;
using System.Drawing.Imaging;
using System.Windows.Forms;


namespace CallaLio
{
    public class LED_UC  : UserControl
    {
        public const int CircleRed = 0;
        public const int CircleOrange = 1;
        public const int CircleYellow = 2;
        public const int CircleGreen = 3;
        public const int CircleBlue = 4;
        public const int CirclePurple = 5;
        public const int CircleGrey = 6;
        public const int CircleTan = 7;
        /// <summary>
        /// Index of the unlit image. It is private, so callers cannot select it, but ColorIndex
        /// falls back to it for out-of-range values. ImageCount is one past it and sizes the image
        /// table.
        /// </summary>
        private const int CircleOff = 8;
        private const int ImageCount = 9;
        private System.ComponentModel.IContainer components;
        private Label LEDname_label;
        private Timer LEDblink_timer;

        private int m_LEDcolorIndex = CircleGreen;
        private bool m_LEDblink;
        private int m_blinkCounter = 0;
        /// <summary>
        /// Blink phase flag. It starts false, so a light that has just started blinking shows the
        /// unlit image until the eleventh timer tick.
        /// </summary>
        private bool m_blinkCycleOn = false;
        private Image[] m_images;
 
        private void InitializeComponent()
        {
            this.LEDname_label = new System.Windows.Forms.Label();
            this.components = new System.ComponentModel.Container();
            this.LEDblink_timer = new System.Windows.Forms.Timer(this.components);
            this.SuspendLayout();
            // 
            // LEDname_label
            // 
            this.LEDname_label.Anchor = System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Bottom;
            this.LEDname_label.Location = new System.Drawing.Point(0, 32);
            this.LEDname_label.Name = "LEDname_label";
            this.LEDname_label.Size = new System.Drawing.Size(64, 16);
            this.LEDname_label.Text = "name";
            this.LEDname_label.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // LEDblink_timer
            // 
            this.LEDblink_timer.Tick += new EventHandler(LEDblink_timer_Tick);
            // 
            // LED_UC
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.Controls.Add(this.LEDname_label);
            this.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Regular);
            this.Name = "LED_UC";
            this.Size = new System.Drawing.Size(64, 48);
            this.Paint += new PaintEventHandler(LED_UC_Paint);
            this.EnabledChanged += new System.EventHandler(this.LED_UC_EnabledChanged);
            this.ResumeLayout(false); 

        }

        public LED_UC()
        {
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
 
        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }

            // The table's images are disposed whether or not disposing is true.
            if (m_images != null)
            {
                foreach (Image im in m_images)
                {
                    if (im != null) { im.Dispose(); }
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
                    // Out-of-range values are clamped to the unlit image rather than rejected,
                    // e.g. 12 or -1 becomes 8. The change check compares the raw value, so setting
                    // 12 again while unlit still repaints.
                    if ((m_LEDcolorIndex < CircleRed ) || (m_LEDcolorIndex >= ImageCount))
                    {
                        m_LEDcolorIndex = CircleOff;
                    }
                    Invalidate();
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
            get { return m_LEDblink; }
            set 
            {
                if (m_LEDblink != value)
                {
                    m_LEDblink = value;
                    // The timer runs only while blinking. Turning blink off repaints at once, so a
                    // light caught in its dark phase goes back to steady colour.
                    LEDblink_timer.Enabled = m_LEDblink;
                    if (!m_LEDblink)
                    {
                        Invalidate();
                    }
                }
            }
        }

        private void LED_UC_Paint(object sender, PaintEventArgs e)
        {
            // Uses the unlit image when the control is disabled or during the dark half of a
            // blink, and the chosen colour otherwise.
            int ix = (this.Enabled && ( ( ! Blink ) || ( m_blinkCycleOn ) )) ? m_LEDcolorIndex : CircleOff;
            Image im = m_images[ix];

            ImageAttributes imAttrib = new ImageAttributes();
            // Black pixels are keyed out so the control background shows around the circle.
            imAttrib.SetColorKey(Color.Black, Color.Black);

            // calculate rendering frame
            Rectangle destFrame = new Rectangle(((Width - im.Width) / 2), 0, im.Width, im.Height);

            // Centred horizontally and top-aligned; e.g. an image 32 pixels wide in the 64-pixel
            // control is drawn at x = 16.
            e.Graphics.DrawImage(im, destFrame, 0, 0, im.Width, im.Height, GraphicsUnit.Pixel, imAttrib);
        }

        private void LEDblink_timer_Tick(object sender, EventArgs e)
        {
            m_blinkCounter++;
            // Eleven-tick cycle: the counter runs 1 to 11, goes dark at 5, and at 11 resets to 0
            // and lights again. That gives 5 lit ticks (0–4) and 6 dark ones (5–10).
            if (m_blinkCounter > 10)
            {
                m_blinkCounter = 0;
                m_blinkCycleOn = true;
                Invalidate();
            }
            else if (m_blinkCounter == 5)
            {
                m_blinkCycleOn = false;
                Invalidate();
            }
            // Pumps pending window messages so the invalidated area is repainted before the tick
            // handler returns.
            Application.DoEvents();
        }

        private void LED_UC_EnabledChanged(object sender, EventArgs e)
        {
            // Repaint so that disabling shows the unlit image and enabling restores the colour.
            Invalidate();
             Application.DoEvents();
        }
    }
}
