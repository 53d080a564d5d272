/*
 * Shows a cutter status dialog with a picture, an explanation text and a status icon for the
 * cutter, plus buttons to open the cover, toggle cutter power and close. The constructor caches
 * the cutter device from the status object and loads five pictures indexed by constants. On load
 * the form is centred on the primary screen, filled once by UpdateAllData, and then a 200 ms timer
 * starts. Each tick refreshes the data when the device reports new data or when the button
 * re-enable countdown runs out. UpdateAllData picks a picture index, and OnPaint draws that
 * picture over the hidden footprint panel's area.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Imaging;
using System.Windows.Forms;

namespace CallaLio
{
    public class CutterInfo_Form : Form
    {
        #region ========================================= Constructors ============================================
        public CutterInfo_Form(EZPstatus EZPstatus)
        {
            InitializeComponent();

            m_EZPstatus = EZPstatus;
            // The cutter device is fetched once here, and every later state, text and dirty-data
            // query goes through this cached reference.
            m_cutterDevice = m_EZPstatus.GetCutterVacuumDevices();

            // Every slot from 0 to 4 is filled below, so any index that UpdateAllData chooses has
            // an image.
            m_images = new Image[ImageCount];

            m_images[c_CutterUnknown] = CallaLio.Properties.Resources.Cutter_Unknown_158X96;
            m_images[c_AllIsWell] = CallaLio.Properties.Resources.Cutter_Pass_158X96;
            m_images[c_CutterInUse] = CallaLio.Properties.Resources.Cutter_InUse_158X96;
            m_images[c_CutterFaulted] = CallaLio.Properties.Resources.Cutter_FailCallService_158x96;
            m_images[c_CutterBeltBroken] = CallaLio.Properties.Resources.Cutter_AreaArrow_158x96;
        }
        #endregion

        #region ========================================= Variable Initialization =================================
        /// <summary>
        /// -1 is the starting index, and OnPaint draws nothing while the index is negative, that
        /// is, until the first UpdateAllData.
        /// </summary>
        private const int c_NoImage = -1;
        private const int c_CutterUnknown = 0;
        private const int c_AllIsWell = 1;
        private const int c_CutterInUse = 2;
        private const int c_CutterFaulted = 3;
        private const int c_CutterBeltBroken = 4;
        /// <summary>
        /// Must stay one more than the highest picture index, because it sizes m_images.
        /// </summary>
        private const int ImageCount = 5;

        private Color c_transparentColor = Color.White;
        #endregion

        #region ============================================ Variables ============================================
        private IContainer components;
        private System.Windows.Forms.Label CutterExplanation_label;
        private System.Windows.Forms.Panel imageFootprint_panel;
        private System.Windows.Forms.Panel separator_panel;
        private CutterStatusIcon48x48_UC cutterStatusIcon48x48_UC;
        private ImageAttributes m_imAttrib = new ImageAttributes();
        private IconClickable_UC CutterPowerToggle_iconClickable_UC;
        private System.Windows.Forms.Timer CutterInfoUpdate_timer;
        private IconClickable_UC OpenCover_iconClickable_UC;
        private IconClickable_UC Done_iconClickable_UC;
        private EZPstatus m_EZPstatus;
        private CutterVacuumDevices m_cutterDevice;
        /// <summary>
        /// Counts timer ticks after a button press. While it is above zero, UpdateAllData leaves
        /// both buttons disabled. It rests at -1 once the countdown is spent.
        /// </summary>
        private int m_reenableTimer;
        /// <summary>
        /// Passed by reference to GetDirtyData on every tick, so its value carries over from one
        /// tick to the next.
        /// </summary>
        private uint m_cutterDirtyDataCount;
        /// <summary>
        /// Set for the length of a tick so that a tick arriving during another one is only counted
        /// and not processed.
        /// </summary>
        private bool m_timerTickActive;
        private uint m_updateTimerMultipleHitCount;
        private SolidBrush m_brush;
        private Image[] m_images;
        private string m_exceptionMessage;
        private int m_imageIndex = c_NoImage;
        /// <summary>
        /// The index that last caused an Invalidate; comparing against it avoids repainting when
        /// the picture is unchanged.
        /// </summary>
        private int m_imageIndexLast = c_NoImage;
        /// <summary>
        /// A cached copy of the label text, so the label is only assigned when the device text
        /// actually changes.
        /// </summary>
        private string m_explanationText = "";
        private bool m_ownedBySystemStateForm;
        #endregion

        #region ========================================= Windows Form Designer Code ==============================
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(CutterInfo_Form));
            this.CutterExplanation_label = new System.Windows.Forms.Label();
            this.imageFootprint_panel = new System.Windows.Forms.Panel();
            this.separator_panel = new System.Windows.Forms.Panel();
            this.CutterInfoUpdate_timer = new System.Windows.Forms.Timer();
            this.CutterPowerToggle_iconClickable_UC = new IconClickable_UC();
            this.cutterStatusIcon48x48_UC = new CutterStatusIcon48x48_UC();
            this.OpenCover_iconClickable_UC = new IconClickable_UC();
            this.Done_iconClickable_UC = new IconClickable_UC();
            this.SuspendLayout();
            // 
            // CutterExplanation_label
            // 
            // ***->Dispose Check: This button has its parent set to the form, which will dispose.
            this.CutterExplanation_label.BackColor = System.Drawing.Color.Ivory;
            this.CutterExplanation_label.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            this.CutterExplanation_label.Location = new System.Drawing.Point(22, 127);
            this.CutterExplanation_label.Name = "CutterExplanation_label";
            this.CutterExplanation_label.Size = new System.Drawing.Size(323, 32);
            this.CutterExplanation_label.Text = "cutter explanation text";
            this.CutterExplanation_label.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // imageFootprint_panel
            // 
            // ***->Dispose Check: This button has its parent set to the form, which will dispose.
            this.imageFootprint_panel.BackColor = System.Drawing.Color.White;
            this.imageFootprint_panel.Location = new System.Drawing.Point(96, 21);
            this.imageFootprint_panel.Name = "imageFootprint_panel";
            this.imageFootprint_panel.Size = new System.Drawing.Size(158, 96);
            this.imageFootprint_panel.Visible = false;
            // 
            // separator_panel
            // 
            // ***->Dispose Check: This button has its parent set to the form, which will dispose.
            this.separator_panel.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.separator_panel.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            this.separator_panel.Location = new System.Drawing.Point(18, 160);
            this.separator_panel.Name = "separator_panel";
            this.separator_panel.Size = new System.Drawing.Size(314, 2);
            // 
            // CutterInfoUpdate_timer
            // 
            // ***->Dispose Check: Timer. Will be got by garbage collection.
            this.CutterInfoUpdate_timer.Interval = 200;
            this.CutterInfoUpdate_timer.Tick += new System.EventHandler(this.CutterInfoUpdate_timer_Tick);
            // 
            // CutterPowerToggle_iconClickable_UC
            // 
            // ***->Dispose Check: This button has its parent set to the form, which will dispose.
            this.CutterPowerToggle_iconClickable_UC.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.CutterPowerToggle_iconClickable_UC.BackColor = System.Drawing.Color.Ivory;
            this.CutterPowerToggle_iconClickable_UC.DisabledImage = null;
            this.CutterPowerToggle_iconClickable_UC.EnabledImage = global::CallaLio.Properties.Resources.CutterPower_48x48;
            this.CutterPowerToggle_iconClickable_UC.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            this.CutterPowerToggle_iconClickable_UC.IconName = "Power";
            this.CutterPowerToggle_iconClickable_UC.IconNameVisible = true;
            this.CutterPowerToggle_iconClickable_UC.Location = new System.Drawing.Point(189, 168);
            this.CutterPowerToggle_iconClickable_UC.Name = "CutterPowerToggle_iconClickable_UC";
            this.CutterPowerToggle_iconClickable_UC.Size = new System.Drawing.Size(64, 64);
            this.CutterPowerToggle_iconClickable_UC.TabIndex = 12;
            this.CutterPowerToggle_iconClickable_UC.TransparentColor = System.Drawing.Color.White;
            this.CutterPowerToggle_iconClickable_UC.Click += new System.EventHandler(this.CutterPowerToggle_iconClickable_UC_Click);
            // 
            // cutterStatusIcon48x48_UC
            // 
            // ***->Dispose Check: This button has its parent set to the form, which will dispose.
            this.cutterStatusIcon48x48_UC.BackColor = System.Drawing.Color.Ivory;
            this.cutterStatusIcon48x48_UC.BlinkActive = false;
            this.cutterStatusIcon48x48_UC.CutterStatus = CutterStatusIcon48x48_UC.CutterStatus_t.CutterOK;
            this.cutterStatusIcon48x48_UC.DisabledImage = null;
            this.cutterStatusIcon48x48_UC.EnabledImage = null;
            this.cutterStatusIcon48x48_UC.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            this.cutterStatusIcon48x48_UC.IconBlinkEnable = false;
            this.cutterStatusIcon48x48_UC.IconName = "Text";
            this.cutterStatusIcon48x48_UC.IconNameVisible = false;
            this.cutterStatusIcon48x48_UC.Location = new System.Drawing.Point(290, 10);
            this.cutterStatusIcon48x48_UC.MiniStatus = MiniStatus_UC.MiniStatus_t.StatusNone;
            this.cutterStatusIcon48x48_UC.MotionActive = false;
            this.cutterStatusIcon48x48_UC.Name = "cutterStatusIcon48x48_UC";
            this.cutterStatusIcon48x48_UC.SetBackColor = System.Drawing.Color.Ivory;
            this.cutterStatusIcon48x48_UC.Size = new System.Drawing.Size(48, 48);
            this.cutterStatusIcon48x48_UC.TabIndex = 11;
            this.cutterStatusIcon48x48_UC.TransparentColor = System.Drawing.Color.White;
            this.cutterStatusIcon48x48_UC.WarningActive = false;
            // 
            // OpenCover_iconClickable_UC
            // 
            // ***->Dispose Check: This button has its parent set to the form, which will dispose.
            this.OpenCover_iconClickable_UC.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.OpenCover_iconClickable_UC.BackColor = System.Drawing.Color.Ivory;
            this.OpenCover_iconClickable_UC.DisabledImage = null;
            this.OpenCover_iconClickable_UC.EnabledImage = global::CallaLio.Properties.Resources.OpenCover_iconClickable_UC_EnabledImage;
            this.OpenCover_iconClickable_UC.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            this.OpenCover_iconClickable_UC.IconName = "Open";
            this.OpenCover_iconClickable_UC.IconNameVisible = true;
            this.OpenCover_iconClickable_UC.Location = new System.Drawing.Point(18, 168);
            this.OpenCover_iconClickable_UC.Name = "OpenCover_iconClickable_UC";
            this.OpenCover_iconClickable_UC.Size = new System.Drawing.Size(64, 64);
            this.OpenCover_iconClickable_UC.TabIndex = 10;
            this.OpenCover_iconClickable_UC.TransparentColor = System.Drawing.Color.White;
            this.OpenCover_iconClickable_UC.Click += new System.EventHandler(this.OpenCover_iconClickable_UC_Click);
            // 
            // Done_iconClickable_UC
            // 
            // ***->Dispose Check: This button has its parent set to the form, which will dispose.
            this.Done_iconClickable_UC.BackColor = System.Drawing.Color.Ivory;
            this.Done_iconClickable_UC.DisabledImage = null;
            this.Done_iconClickable_UC.EnabledImage = global::CallaLio.Properties.Resources.GoPrevious_48x48;
            this.Done_iconClickable_UC.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            this.Done_iconClickable_UC.IconName = "Done";
            this.Done_iconClickable_UC.IconNameVisible = true;
            this.Done_iconClickable_UC.Location = new System.Drawing.Point(5, 10);
            this.Done_iconClickable_UC.Name = "Done_iconClickable_UC";
            this.Done_iconClickable_UC.Size = new System.Drawing.Size(64, 64);
            this.Done_iconClickable_UC.TabIndex = 8;
            this.Done_iconClickable_UC.TransparentColor = System.Drawing.Color.White;
            this.Done_iconClickable_UC.Click += new System.EventHandler(this.Done_iconClickable_UC_Click);
            // 
            // CutterInfo_Form
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.Color.Ivory;
            this.ClientSize = new System.Drawing.Size(348, 235);
            this.ControlBox = false;
            this.Controls.Add(this.CutterPowerToggle_iconClickable_UC);
            this.Controls.Add(this.cutterStatusIcon48x48_UC);
            this.Controls.Add(this.CutterExplanation_label);
            this.Controls.Add(this.imageFootprint_panel);
            this.Controls.Add(this.separator_panel);
            this.Controls.Add(this.OpenCover_iconClickable_UC);
            this.Controls.Add(this.Done_iconClickable_UC);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "CutterInfo_Form";
            this.Text = "Cutter Information";
            this.Load += new System.EventHandler(this.CutterInfo_Form_Load);
            this.ResumeLayout(false);

        }
        #endregion

        #region ========================================= Miscellaneous Functions =================================
        private void CutterInfo_Form_Load(object sender, EventArgs e)
        {
            this.SuspendLayout();

            cutterStatusIcon48x48_UC.SetBackColor = this.BackColor;
            cutterStatusIcon48x48_UC.MiniStatus = MiniStatus_UC.MiniStatus_t.Automatic;
            CutterExplanation_label.Visible = true;

            // Centres on the primary screen. For example, a screen at (0,0) sized 1024x768 and a
            // form sized 364x274 give X = (1024-364)/2 = 330 and Y = (768-274)/2 = 247. Integer
            // division drops half pixels.
            Point primaryScreenLocation = m_EZPstatus.GetPrimaryScreenLocation();
            Size primaryScreenSize = m_EZPstatus.GetPrimaryScreenSize();
            this.Location = new Point(primaryScreenLocation.X + (primaryScreenSize.Width - this.Width) / 2,
                primaryScreenLocation.Y + (primaryScreenSize.Height - this.Height) / 2);

            UpdateAllData();

            this.ResumeLayout();
            // The timer starts only after the first UpdateAllData, so the form is already
            // populated when ticks begin.
            CutterInfoUpdate_timer.Enabled = true;
        }
        #endregion

        #region ========================================= Destructor ==============================================
        /// <summary>
        /// The image attributes, brush and all loaded pictures are released whatever the disposing
        /// flag says; the designer components are released only when disposing is true.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (m_imAttrib != null)
            {
                m_imAttrib.Dispose();
            }

            if (m_brush != null)
            {
                m_brush.Dispose();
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

            if (disposing && (components != null))
            {
                components.Dispose();
            }

            base.Dispose(disposing);
        }
        #endregion

        #region ========================================= Properties ==============================================
        public bool OwnedBySystemStateForm
        {
            get
            {
                return m_ownedBySystemStateForm;
            }
            set
            {
                m_ownedBySystemStateForm = value;
            }
        }
        #endregion

        #region ============================================ Functions ============================================

        #region ========================================= CloseOutForm ============================================
        public void CloseOutForm()
        {
            // The timer is stopped first so that no tick runs against a form that is closing.
            CutterInfoUpdate_timer.Enabled = false;
            Close();
            base.Dispose();
            // Clears the form reference held by the status object.
            m_EZPstatus.m_cutterInfo_Form = null;
        }
        #endregion

        #region ========================================= UpdateAllData ===========================================
        public void UpdateAllData()
        {
            this.SuspendLayout();

            CutterVacuumDevices.CutterState_t cutterState = m_cutterDevice.GetCutterState();
            // The same cutter state drives both the small status icon and the large picture chosen
            // below.
            cutterStatusIcon48x48_UC.SetCutterStatus(cutterState);
            switch (cutterState)
            {
                case CutterVacuumDevices.CutterState_t.CutterDeviceUnknown:
                // Unknown states and any value not listed here both show the unknown picture.
                default:
                    m_imageIndex = c_CutterUnknown;
                    break;
                case CutterVacuumDevices.CutterState_t.CutterDeviceOK:
                    m_imageIndex = c_AllIsWell;
                    break;
                case CutterVacuumDevices.CutterState_t.CutterDeviceInUse:
                    m_imageIndex = c_CutterInUse;
                    break;
                case CutterVacuumDevices.CutterState_t.CutterDeviceBrokenBelt:
                    m_imageIndex = c_CutterBeltBroken;
                    break;
                // No power and fault share the faulted picture; the text from GetCutterText is
                // what tells them apart.
                case CutterVacuumDevices.CutterState_t.CutterDeviceNoPower:
                    m_imageIndex = c_CutterFaulted;
                    break;
                case CutterVacuumDevices.CutterState_t.CutterDeviceFault:
                    m_imageIndex = c_CutterFaulted;
                    break;
            }

            if (m_imageIndexLast != m_imageIndex)
            {
                m_imageIndexLast = m_imageIndex;
                this.Invalidate();      // Only redraws the image, not the whole backgorund color, so less flashing.
            }

            string cutterText = m_cutterDevice.GetCutterText(true);
            if (m_explanationText != cutterText)
            {
                CutterExplanation_label.Text = m_explanationText = cutterText;
            }

            // Buttons come back only once the click countdown has reached zero or below. Open
            // cover follows GetSystemCoverOpenAllowed on every update, while power is simply
            // enabled.
            if (m_reenableTimer <= 0)
            {
                OpenCover_iconClickable_UC.Enabled = m_EZPstatus.GetSystemCoverOpenAllowed();
                CutterPowerToggle_iconClickable_UC.Enabled = true;
            }

            this.ResumeLayout();
        }
        #endregion

        #region ========================================= OnPaint ==================================================
        protected override void OnPaint(PaintEventArgs e)
        {
            // Draws into a temporary bitmap the size of the picture, filling it with the back
            // colour and then drawing the picture, and copies that bitmap to the form centred over
            // the footprint panel. With the 158x96 panel at (96,21) and a 158x96 picture, the
            // offsets are (158-158)/2 = 0 and (96-96)/2 = 0, so the output lands at (96,21).
            if (m_imageIndex >= 0)
            {
                try
                {
                    Bitmap canvasBitmap = new Bitmap(m_images[m_imageIndex].Width, m_images[m_imageIndex].Height);
                    Graphics g = Graphics.FromImage(canvasBitmap);
                    Rectangle dstRect = new Rectangle(0, 0, imageFootprint_panel.Width, imageFootprint_panel.Height);
                    Rectangle outputRect = new Rectangle((imageFootprint_panel.Width - m_images[m_imageIndex].Width) / 2 + imageFootprint_panel.Left,
                        (imageFootprint_panel.Height - m_images[m_imageIndex].Height) / 2 + imageFootprint_panel.Top,
                        m_images[m_imageIndex].Width,
                        m_images[m_imageIndex].Height);

                    if (m_brush == null)
                    {
                        // The brush is created on the first paint with the BackColor of that
                        // moment and is reused afterwards.
                        m_brush = new SolidBrush(BackColor);
                    }
                    g.FillRectangle(m_brush, dstRect);

                    g.DrawImage(m_images[m_imageIndex], dstRect, 0, 0, m_images[m_imageIndex].Width, m_images[m_imageIndex].Height, GraphicsUnit.Pixel, m_imAttrib);

                    e.Graphics.DrawImage(canvasBitmap, outputRect, 0, 0, m_images[m_imageIndex].Width, m_images[m_imageIndex].Height, GraphicsUnit.Pixel, m_imAttrib);
                    g.Dispose();
                    canvasBitmap.Dispose();
                }
                catch (Exception exception)
                {
                    // A failed paint only records the exception text; the picture is skipped for
                    // this paint.
                    m_exceptionMessage = exception.ToString();
                }

                this.ResumeLayout();
            }
        }
        #endregion
        #endregion

        #region ========================================= Events ==================================================
        private void Done_iconClickable_UC_Click(object sender, EventArgs e)
        {
            CloseOutForm();
        }

        private void OpenCover_iconClickable_UC_Click(object sender, EventArgs e)
        {
            // Disabled before the command is sent, and the countdown of three ticks (about 600 ms)
            // keeps it disabled until UpdateAllData enables it again.
            OpenCover_iconClickable_UC.Enabled = false;
            m_EZPstatus.CmdCoverOpen();
            m_reenableTimer = 3;            // Keep disabled, not allowing another open cover push until we can see what it is going to do.
        }

        private void CutterPowerToggle_iconClickable_UC_Click(object sender, EventArgs e)
        {
            // Power is toggled and the button disabled for the same three-tick countdown as open
            // cover.
            m_EZPstatus.CmdCutterPowerToggle();
            CutterPowerToggle_iconClickable_UC.Enabled = false;
            m_reenableTimer = 3;            // Keep disabled, not allowing another power toggle push until we can see what it is going to do.
        }

        /// <summary>
        /// Test for state changes in cutter status, update if change found.
        /// </summary>
        private void CutterInfoUpdate_timer_Tick(object sender, EventArgs e)
        {
            // A tick that arrives after disposal only stops the timer and touches nothing else.
            if (this.IsDisposed)
            {
                CutterInfoUpdate_timer.Enabled = false;
            }
            else if (!m_timerTickActive)
            {
                m_timerTickActive = true;

                // The countdown is decremented only while it is zero or above, so it runs 3, 2, 1,
                // 0 and then settles at -1.
                if (m_reenableTimer >= 0)
                {
                    m_reenableTimer--;
                }
                // When the countdown hits 0, the short-circuit skips GetDirtyData on that tick and
                // forces an update that re-enables the buttons.
                if (m_reenableTimer == 0 || m_cutterDevice.GetDirtyData(ref m_cutterDirtyDataCount) == true)
                {
                    UpdateAllData();
                }

                m_timerTickActive = false;
            }
            else
            {
                m_updateTimerMultipleHitCount++;        // While we were waiting last time, this tick came in
            }
        }
        #endregion
    }
}
