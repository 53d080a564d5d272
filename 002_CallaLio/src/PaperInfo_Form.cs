/*
 * Shows the paper device's state in a small centred dialog and lets the user test paper, advance
 * it or open the cover. On load the form is centred, and a 500 ms timer starts calling
 * UpdateAllData. That method maps the device state to an image index, updates the status icon and
 * text, repaints when the image changes, and re-enables the three action icons per the status
 * object's permissions. Each click disables those icons and sets a tick countdown that pauses
 * refreshes. OnPaint draws the chosen image centred over a hidden placeholder panel, and
 * CloseOutForm stops the timer, closes, disposes and clears the status object's reference.
 */
namespace CallaLio
{
    using System;
    using System.Drawing;
    using System.ComponentModel;
    using System.Windows.Forms;
    using System.Drawing.Imaging;
    using EZPCommon;

    public class PaperInfo_Form : Form
    {
        #region Paper image set

        /// <summary>
        /// Sentinel meaning no image chosen yet; OnPaint draws nothing while m_imageIndex is
        /// negative, which holds until the first UpdateAllData.
        /// </summary>
        private const int c_NoImage = -1;

        // Each image index indicates the status of the paper
        private const int c_PaperStatusUnknown = 0; // Paper Unknown
        private const int c_AllIsWell = 1;  // Print OK, no change in the display
        private const int c_UserAddPaper = 2; // display "User Add Paper"
        private const int c_PaperJam = 3; // display  "Paper Jam"
        private const int c_PaperFaulted = 4;  // display "Paper Faulted?"

        /// <summary>
        /// Must match the five slots filled in the constructor, whose order follows the index
        /// constants above.
        /// </summary>
        private const int ImageCount = 5;

        #endregion
        private IContainer components;
        private IconClickable_UC PaperAutoFeed_iconClickable_UC;
        private IconClickable_UC Done_iconClickable_UC;
        private PaperStatusIcon48x48_UC Paper_PaperStatusIcon48x48_UC;
        private Timer PaperInfoUpdate_timer;
        private Panel imageFootprint_panel;
        private Label PaperExplanation_label;
        private Panel separator_panel;
        private IconClickable_UC OpenCover_iconClickable_UC;
        private IconClickable_UC PaperTest_iconClickable_UC;

        EZPstatus m_EZPstatus;
        PaperDevice m_paperDevice;
        /// <summary>
        /// A click sets this to 2 or 3. Each tick decrements it while it is at least 0, and
        /// UpdateAllData only runs once it is 0 or below. With 2, the first tick goes from 2 to 1
        /// and skips the update, the second goes from 1 to 0 and updates, and later ticks leave it
        /// at -1.
        /// </summary>
        int m_reenableTimer; // timer ticks counted down from a selection until the icons are reenabled.
        bool m_timerTickActive; // guards against updates while the last one has not completed
        uint m_updateTimerMultipleHitCount; // accumulates multiple hits because the messages field messages faster than they eat them
        
        Color c_transparentColor = Color.White;
        
        ImageAttributes m_imAttrib = new ImageAttributes();

        Image m_iconImage;
        Bitmap m_imageBitmap;
        SolidBrush m_brush;

        string m_exceptionMessage;

        // THE image set
        Image[] m_images;
        int m_imageIndex = c_NoImage;
        /// <summary>
        /// Both indices start at c_NoImage, so the first real index set by UpdateAllData differs
        /// from this one and triggers a repaint.
        /// </summary>
        int m_imageIndexLast = c_NoImage;

        string m_explanationText = "";

        bool m_ownedBySystemStateForm;

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(PaperInfo_Form));
            this.PaperInfoUpdate_timer = new Timer();
            this.imageFootprint_panel = new System.Windows.Forms.Panel();
            this.PaperExplanation_label = new System.Windows.Forms.Label();
            this.separator_panel = new System.Windows.Forms.Panel();
            this.Paper_PaperStatusIcon48x48_UC = new CallaLio.PaperStatusIcon48x48_UC();
            this.Done_iconClickable_UC = new CallaLio.IconClickable_UC();
            this.PaperAutoFeed_iconClickable_UC = new CallaLio.IconClickable_UC();
            this.OpenCover_iconClickable_UC = new CallaLio.IconClickable_UC();
            this.PaperTest_iconClickable_UC = new CallaLio.IconClickable_UC();
            this.SuspendLayout();
            // 
            // PaperInfoUpdate_timer
            // 
            this.PaperInfoUpdate_timer.Interval = 500;
            this.PaperInfoUpdate_timer.Tick += new System.EventHandler(this.PaperInfoUpdate_timer_Tick);
            // 
            // imageFootprint_panel
            // 
            this.imageFootprint_panel.BackColor = System.Drawing.Color.Ivory;
            this.imageFootprint_panel.Location = new System.Drawing.Point(96, 21);
            this.imageFootprint_panel.Name = "imageFootprint_panel";
            this.imageFootprint_panel.Size = new System.Drawing.Size(158, 96);
            this.imageFootprint_panel.Visible = false;
            // 
            // PaperExplanation_label
            // 
            this.PaperExplanation_label.BackColor = System.Drawing.Color.Ivory;
            this.PaperExplanation_label.Location = new System.Drawing.Point(22, 127);
            this.PaperExplanation_label.Name = "PaperExplanation_label";
            this.PaperExplanation_label.Size = new System.Drawing.Size(323, 32);
            this.PaperExplanation_label.Text = "paper explanation text";
            this.PaperExplanation_label.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // separator_panel
            // 
            this.separator_panel.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.separator_panel.BackColor = System.Drawing.SystemColors.ControlDarkDark;
            this.separator_panel.Location = new System.Drawing.Point(18, 163);
            this.separator_panel.Name = "separator_panel";
            this.separator_panel.Size = new System.Drawing.Size(314, 2);
            // 
            // Paper_PaperStatusIcon48x48_UC
            // 
            this.Paper_PaperStatusIcon48x48_UC.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.Paper_PaperStatusIcon48x48_UC.BackColor = System.Drawing.Color.Ivory;
            this.Paper_PaperStatusIcon48x48_UC.BlinkActive = false;
            this.Paper_PaperStatusIcon48x48_UC.DisabledImage = null;
            this.Paper_PaperStatusIcon48x48_UC.EnabledImage = null;
            this.Paper_PaperStatusIcon48x48_UC.GrayscaleLevel = 3;
            this.Paper_PaperStatusIcon48x48_UC.IconBlinkEnable = false;
            this.Paper_PaperStatusIcon48x48_UC.IconName = "Text";
            this.Paper_PaperStatusIcon48x48_UC.IconNameVisible = false;
            this.Paper_PaperStatusIcon48x48_UC.Location = new System.Drawing.Point(290, 10);
            this.Paper_PaperStatusIcon48x48_UC.MiniStatus = CallaLio.MiniStatus_UC.MiniStatus_t.Automatic;
            this.Paper_PaperStatusIcon48x48_UC.MotionActive = false;
            this.Paper_PaperStatusIcon48x48_UC.Name = "Paper_PaperStatusIcon48x48_UC";
            this.Paper_PaperStatusIcon48x48_UC.PaperStatus = CallaLio.PaperStatusIcon48x48_UC.PaperStatus_t.PaperOK;
            this.Paper_PaperStatusIcon48x48_UC.SetBackColor = System.Drawing.Color.Ivory;
            this.Paper_PaperStatusIcon48x48_UC.Size = new System.Drawing.Size(48, 48);
            this.Paper_PaperStatusIcon48x48_UC.TabIndex = 0;
            this.Paper_PaperStatusIcon48x48_UC.TabStop = false;
            this.Paper_PaperStatusIcon48x48_UC.TransparentColor = System.Drawing.Color.White;
            this.Paper_PaperStatusIcon48x48_UC.WarningActive = false;
            // 
            // Done_iconClickable_UC
            // 
            this.Done_iconClickable_UC.BackColor = System.Drawing.Color.Ivory;
            this.Done_iconClickable_UC.DisabledImage = null;
            this.Done_iconClickable_UC.EnabledImage = global::CallaLio.Properties.Resources.Done_iconClickable_UC_EnabledImage;
            this.Done_iconClickable_UC.GrayscaleLevel = 3;
            this.Done_iconClickable_UC.IconName = "Done";
            this.Done_iconClickable_UC.IconNameVisible = true;
            this.Done_iconClickable_UC.Location = new System.Drawing.Point(5, 10);
            this.Done_iconClickable_UC.Name = "Done_iconClickable_UC";
            this.Done_iconClickable_UC.Size = new System.Drawing.Size(64, 64);
            this.Done_iconClickable_UC.TabIndex = 2;
            this.Done_iconClickable_UC.TransparentColor = System.Drawing.Color.White;
            this.Done_iconClickable_UC.Click += new System.EventHandler(this.Done_iconClickable_UC_Click);
            // 
            // PaperAutoFeed_iconClickable_UC
            // 
            this.PaperAutoFeed_iconClickable_UC.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.PaperAutoFeed_iconClickable_UC.BackColor = System.Drawing.Color.Ivory;
            this.PaperAutoFeed_iconClickable_UC.DisabledImage = null;
            this.PaperAutoFeed_iconClickable_UC.EnabledImage = ((System.Drawing.Image)(resources.GetObject("PaperAutoFeed_iconClickable_UC.EnabledImage")));
            this.PaperAutoFeed_iconClickable_UC.GrayscaleLevel = 3;
            this.PaperAutoFeed_iconClickable_UC.IconName = "Move";
            this.PaperAutoFeed_iconClickable_UC.IconNameVisible = true;
            this.PaperAutoFeed_iconClickable_UC.Location = new System.Drawing.Point(225, 168);
            this.PaperAutoFeed_iconClickable_UC.Name = "PaperAutoFeed_iconClickable_UC";
            this.PaperAutoFeed_iconClickable_UC.Size = new System.Drawing.Size(64, 64);
            this.PaperAutoFeed_iconClickable_UC.TabIndex = 1;
            this.PaperAutoFeed_iconClickable_UC.TransparentColor = System.Drawing.Color.White;
            this.PaperAutoFeed_iconClickable_UC.Click += new System.EventHandler(this.PaperAutoFeed_iconClickable_UC_Click);
            // 
            // OpenCover_iconClickable_UC
            // 
            this.OpenCover_iconClickable_UC.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.OpenCover_iconClickable_UC.BackColor = System.Drawing.Color.Ivory;
            this.OpenCover_iconClickable_UC.DisabledImage = null;
            this.OpenCover_iconClickable_UC.EnabledImage = global::CallaLio.Properties.Resources.OpenCover_iconClickable_UC_EnabledImage;
            this.OpenCover_iconClickable_UC.GrayscaleLevel = 3;
            this.OpenCover_iconClickable_UC.IconName = "Open";
            this.OpenCover_iconClickable_UC.IconNameVisible = true;
            this.OpenCover_iconClickable_UC.Location = new System.Drawing.Point(18, 172);
            this.OpenCover_iconClickable_UC.Name = "OpenCover_iconClickable_UC";
            this.OpenCover_iconClickable_UC.Size = new System.Drawing.Size(64, 64);
            this.OpenCover_iconClickable_UC.TabIndex = 3;
            this.OpenCover_iconClickable_UC.TransparentColor = System.Drawing.Color.White;
            this.OpenCover_iconClickable_UC.Click += new System.EventHandler(this.OpenCover_iconClickable_UC_Click);
            // 
            // PaperTest_iconClickable_UC
            // 
            this.PaperTest_iconClickable_UC.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.PaperTest_iconClickable_UC.BackColor = System.Drawing.Color.Ivory;
            this.PaperTest_iconClickable_UC.DisabledImage = null;
            this.PaperTest_iconClickable_UC.EnabledImage = ((System.Drawing.Image)(resources.GetObject("PaperTest_iconClickable_UC.EnabledImage")));
            this.PaperTest_iconClickable_UC.GrayscaleLevel = 3;
            this.PaperTest_iconClickable_UC.IconName = "Test";
            this.PaperTest_iconClickable_UC.IconNameVisible = true;
            this.PaperTest_iconClickable_UC.Location = new System.Drawing.Point(132, 168);
            this.PaperTest_iconClickable_UC.Name = "PaperTest_iconClickable_UC";
            this.PaperTest_iconClickable_UC.Size = new System.Drawing.Size(64, 64);
            this.PaperTest_iconClickable_UC.TabIndex = 6;
            this.PaperTest_iconClickable_UC.TransparentColor = System.Drawing.Color.White;
            this.PaperTest_iconClickable_UC.Click += new System.EventHandler(this.PaperTest_iconClickable_UC_Click);
            // 
            // PaperInfo_Form
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.Color.Ivory;
            this.ClientSize = new System.Drawing.Size(348, 239);
            this.ControlBox = false;
            this.Controls.Add(this.PaperTest_iconClickable_UC);
            this.Controls.Add(this.separator_panel);
            this.Controls.Add(this.OpenCover_iconClickable_UC);
            this.Controls.Add(this.PaperExplanation_label);
            this.Controls.Add(this.imageFootprint_panel);
            this.Controls.Add(this.Paper_PaperStatusIcon48x48_UC);
            this.Controls.Add(this.Done_iconClickable_UC);
            this.Controls.Add(this.PaperAutoFeed_iconClickable_UC);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "PaperInfo_Form";
            this.Text = "Paper Information";
            this.Load += new System.EventHandler(this.PaperInfo_Form_Load);
            this.ResumeLayout(false);

        }

        // Constructor
        public PaperInfo_Form(EZPstatus EZPstatus)
        {
            InitializeComponent();


            // Load in the images
            m_images = new Image[ImageCount];


            // Slot order must line up with the index constants: 0 unknown, 1 OK, 2 add paper, 3
            // jam, 4 fault.
            m_images[0] = CallaLio.Properties.Resources.Paper_Unknown_158X96;
            m_images[1] = CallaLio.Properties.Resources.Paper_OK_158X96;
            m_images[2] = CallaLio.Properties.Resources.User_Add_Paper_158X96;
            m_images[3] = CallaLio.Properties.Resources.Paper_Path_158X96;
            m_images[4] = CallaLio.Properties.Resources.Paper_Fault_158X96;

            m_EZPstatus = EZPstatus;
            // The paper device is fetched once here and reused by every UpdateAllData call.
            m_paperDevice = m_EZPstatus.GetPaperDevice();
        }

 

        private void PaperInfo_Form_Load(object sender, EventArgs e)
        {
            SuspendLayout();
            Paper_PaperStatusIcon48x48_UC.SetBackColor = BackColor;

            Paper_PaperStatusIcon48x48_UC.MiniStatus = MiniStatus_UC.MiniStatus_t.Automatic;

            // test the paper explanation text 
            PaperExplanation_label.Visible = true;

            // Move this dialog box to the center of the screen
            Point topLeft = m_EZPstatus.GetPrimaryScreenLocation();
            Size screenSize = m_EZPstatus.GetPrimaryScreenSize();

            // Centres the form on the primary screen. A screen origin of (0,0), a screen width of
            // 800 and a form width of 360 give X = 0 + (800 - 360) / 2 = 220, and Y is found the
            // same way.
            Location = new Point(topLeft.X + (screenSize.Width - Width) / 2, topLeft.Y + (screenSize.Height - Height) / 2);

            // One update runs before the timer starts, so the first display is filled in at once
            // rather than after 500 ms.
            UpdateAllData();
            ResumeLayout();
            PaperInfoUpdate_timer.Enabled = true;
        }

        
        /// <summary>
        /// The drawing objects and the loaded images are disposed whether or not disposing is true;
        /// only the components container depends on that flag.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
           if (m_imAttrib != null)
           {
              m_imAttrib.Dispose();
           }

           if (m_imageBitmap != null)
           {
              m_imageBitmap.Dispose();
           }

           if (m_brush != null)
           {
              m_brush.Dispose();
           }

           if (disposing && (components != null))
           {
               components.Dispose();
           }

           if (m_images != null)
           {
              foreach (Image image in m_images)
              {
                 if (image != null)
                 {
                    image.Dispose();
                 }
              }
           }

           base.Dispose(disposing);
        }


        public bool OwnedBySystemStateForm
        {
            get { return m_ownedBySystemStateForm; }
            set { m_ownedBySystemStateForm = value; }
        }


      public void CloseOutForm()
      {
         // The timer is stopped first so no tick runs against the form while it is being closed
         // and disposed.
         PaperInfoUpdate_timer.Enabled = false;

         Close();

         Dispose();

         m_EZPstatus.m_paperInfo_Form = null;
      }


      // This is the one and only place which updates the form
        public void UpdateAllData()
        {
            SuspendLayout();
            {
                // Update the paper status
                PaperDevice.PaperState_t paperState = m_paperDevice.GetPaperState();

                // The default label shares the unknown branch, so any unlisted state shows the
                // unknown image. Low paper shows the add-paper image just like empty, and a test
                // in progress shows unknown.
                switch (paperState)
                {
                    default:
                    case PaperDevice.PaperState_t.PaperDeviceUnknown:
                    case PaperDevice.PaperState_t.PaperSensorFault:
                        m_imageIndex = c_PaperStatusUnknown;
                        break;

                    case PaperDevice.PaperState_t.PaperDeviceEmpty:
                    case PaperDevice.PaperState_t.PaperDeviceLow:
                        m_imageIndex = c_UserAddPaper;
                        break;
                    case PaperDevice.PaperState_t.PaperDeviceOK:
                    case PaperDevice.PaperState_t.PaperDeviceFull:
                        m_imageIndex = c_AllIsWell;
                        break;

                    case PaperDevice.PaperState_t.PaperDeviceFault:
                        m_imageIndex = c_PaperFaulted;
                        break;

                    case PaperDevice.PaperState_t.PaperDeviceJammed:
                        m_imageIndex = c_PaperJam;
                        break;

                    case PaperDevice.PaperState_t.PaperInUse:
                        m_imageIndex = c_AllIsWell;
                        break;

                    case PaperDevice.PaperState_t.PaperInTest:
                        m_imageIndex = c_PaperStatusUnknown;
                        break;
                }

                // Setup the paper status icon and its mini status model
                Paper_PaperStatusIcon48x48_UC.SetPaperStatus(paperState);

                string explanationText = m_paperDevice.GetPaperText(true);
                // Only the label assignment depends on this comparison. The braced block after it
                // runs on every call, so the image check and icon re-enabling happen even when the
                // text is unchanged.
                if (m_explanationText != explanationText)
                   PaperExplanation_label.Text = m_explanationText = explanationText;
                {
                  

                   // The form is invalidated only when the index changes, because OnPaint reads
                   // m_imageIndex to pick the picture.
                   if (m_imageIndexLast != m_imageIndex)
                   {
                      m_imageIndexLast = m_imageIndex;

                      // Issue here with this - we are invalidating the whole thing not just the image
                      Invalidate();
                   }

                   // renable the icons after a delay
                    if (m_reenableTimer <= 0)
                    {
                        // Icons come back only once the countdown has expired, and each follows
                        // its own permission from the status object, so an icon can stay disabled
                        // after it.
                        OpenCover_iconClickable_UC.Enabled = m_EZPstatus.GetSystemCoverOpenAllowed();
                        PaperTest_iconClickable_UC.Enabled = m_EZPstatus.GetSystemPaperTestAllowed();
                        PaperAutoFeed_iconClickable_UC.Enabled = m_EZPstatus.GetSystemPaperAdvanceAllowed();
                    }
                }
            }
            ResumeLayout();
        }

 

        protected override void OnPaint(PaintEventArgs e)
        {
            // Nothing is drawn until UpdateAllData has picked an index, since the index starts at
            // c_NoImage.
            if (m_imageIndex >= 0)
            {
                try
                {
                    m_iconImage = m_images[m_imageIndex];

                    // The image is first drawn into an offscreen bitmap of its own size over a
                    // background fill, and that bitmap is then copied to the form centred on the
                    // hidden panel.
                    Bitmap imageBitmap = new Bitmap(m_iconImage.Width, m_iconImage.Height);
                    Graphics graphics = Graphics.FromImage(imageBitmap);
                    Rectangle destSize = new Rectangle(0, 0, imageFootprint_panel.Width, imageFootprint_panel.Height);
                    // With a 158 by 96 panel at (96, 21) and an image of the same size, both
                    // offsets are 0 and the image lands at (96, 21).
                    Rectangle panelCenter = new Rectangle((imageFootprint_panel.Width - m_iconImage.Width) / 2 + imageFootprint_panel.Left,
                                                        (imageFootprint_panel.Height - m_iconImage.Height) / 2 + imageFootprint_panel.Top,
                                                        m_iconImage.Width,
                                                        m_iconImage.Height);

                    if (m_brush == null)
                    {
                        // Created on the first paint with the back colour at that moment, then
                        // reused until Dispose.
                        m_brush = new SolidBrush(BackColor);
                    }

                    graphics.FillRectangle(m_brush, destSize);
                    graphics.DrawImage(m_iconImage, destSize, 0, 0, m_iconImage.Width, m_iconImage.Height, GraphicsUnit.Pixel, m_imAttrib);
                    e.Graphics.DrawImage(imageBitmap, panelCenter, 0, 0, m_iconImage.Width, m_iconImage.Height, GraphicsUnit.Pixel, m_imAttrib);
                    graphics.Dispose();
                    imageBitmap.Dispose();
                }
                catch (Exception exception)
                {
                    // A drawing failure is kept as text instead of thrown, so that paint is
                    // skipped and the form stays up.
                    m_exceptionMessage = exception.ToString();
                }
            }
        }


        private void PaperInfoUpdate_timer_Tick(object sender, EventArgs e)
        {
            // A tick can still arrive after the form is disposed; the timer is turned off and
            // nothing else is touched.
            if (IsDisposed)
            {
                PaperInfoUpdate_timer.Enabled = false;
                return;
            }

            // A tick that arrives while the flag is still set is only counted, not queued or run.
            if (m_timerTickActive == false)
            {
                m_timerTickActive = true;

                if (m_reenableTimer >= 0)
                {
                    m_reenableTimer--;
                }

                // Only do this if we are ready for it
                if (m_reenableTimer <= 0)
                {

                   UpdateAllData();
                }

                m_timerTickActive = false;
            }
            else
            {
                m_updateTimerMultipleHitCount++;
            }
        }

        private void Done_iconClickable_UC_Click(object sender, EventArgs e)
        {
            CloseOutForm();
        }

        private void PaperTest_iconClickable_UC_Click(object sender, EventArgs e)
        {
            OpenCover_iconClickable_UC.Enabled = false;
            PaperTest_iconClickable_UC.Enabled = false;
            PaperAutoFeed_iconClickable_UC.Enabled = false;

            // Service the paper status icon
            Paper_PaperStatusIcon48x48_UC.PaperStatus = PaperStatusIcon48x48_UC.PaperStatus_t.PaperInTest;
            m_EZPstatus.CmdPaperTest();

            // The next tick only counts down, and the refresh and icon re-enable come on the
            // second tick after the click.
            m_reenableTimer = 2;
        }

        private void PaperAutoFeed_iconClickable_UC_Click(object sender, EventArgs e)
        {
            OpenCover_iconClickable_UC.Enabled = false;
            PaperTest_iconClickable_UC.Enabled = false;
            PaperAutoFeed_iconClickable_UC.Enabled = false;

            // Service the paper status icon
            Paper_PaperStatusIcon48x48_UC.PaperStatus = PaperStatusIcon48x48_UC.PaperStatus_t.PaperInUse;
            m_EZPstatus.CmdPaperAutoFeed();

            m_reenableTimer = 2;
        }

        private void OpenCover_iconClickable_UC_Click(object sender, EventArgs e)
        {
            OpenCover_iconClickable_UC.Enabled = false;
            PaperTest_iconClickable_UC.Enabled = false;
            PaperAutoFeed_iconClickable_UC.Enabled = false;

            m_EZPstatus.CmdCarriageMoveFromJetStation();
            m_EZPstatus.CmdCoverOpen(); 

            // Three ticks, one more than the other actions, so refreshes resume on the third tick
            // after the click.
            m_reenableTimer = 3;
        }
    }
}
