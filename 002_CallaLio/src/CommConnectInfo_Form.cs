/*
 * Dialog that shows the printer controller's connection state. It has a large state picture, a
 * small status icon, an explanation line and an Open button that sends a cover-open command. Load
 * centres the form over the primary screen, calls UpdateAllData once and starts a 200 ms timer. On
 * each tick the form refreshes when the printer status reports dirty data or when the Open
 * button's hold-off countdown reaches zero. UpdateAllData turns the comm state into an image index
 * and repaints only when that index changes. OnPaint builds the picture off-screen and copies it
 * onto the area marked by a hidden panel.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace CallaLio
{
    public class CommConnectInfo_Form : Form
    {
        /// <summary>
        /// Slots in m_images. c_NoImage means nothing has been chosen yet, so OnPaint draws
        /// nothing. c_ConnectUnknown and c_Connecting use the same grey picture.
        /// </summary>
        private const int c_NoImage = -1;
        private const int c_ConnectUnknown = 0;
        private const int c_Connecting = 1;
        private const int c_AllIsWell = 2;
        private const int c_ConnectIdle = 3;
        private const int c_ConnectFailed = 4;

        private const int ImageCount = 5;            

        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.Label ConnectExplanation_label;
        private System.Windows.Forms.Panel imageFootprint_panel;
        private System.Windows.Forms.Panel separator_panel;
        private IconClickable_UC OpenCover_iconClickable_UC;
        private IconClickable_UC Done_iconClickable_UC;
        private CommConnectStatusIcon_48x48_UC CommConnectStatusIcon_48x48_UC;
        private System.Windows.Forms.Timer ConnectInfoUpdate_timer;

        private Color c_transparentColor = Color.White;

        private Image[] m_images;        
        private System.Drawing.Imaging.ImageAttributes m_imAttrib = new System.Drawing.Imaging.ImageAttributes();
        private int m_imageIndex = c_NoImage;
        /// <summary>
        /// The index from the previous UpdateAllData call. The form is invalidated only when the
        /// new index differs from it.
        /// </summary>
        private int m_imageIndexLast = c_NoImage;
        private EZPstatus m_EZPstatus;
        private PrinterStatus m_printerStatus;
        /// <summary>
        /// Hold-off in timer ticks after Open is clicked. While it is positive, UpdateAllData
        /// leaves the button disabled. It stops at -1 once it has counted past zero.
        /// </summary>
        private int m_reenableTimer = 0;
        private string m_explanationText = "";

        /// <summary>
        /// Kept between ticks and passed by reference to GetDirtyData on every tick.
        /// </summary>
        private uint m_connectDirtyDataCount = 0;
        /// <summary>
        /// Stops a tick from running while a previous tick is still in progress. Skipped ticks are
        /// counted in m_updateTimerMultipleHitCount.
        /// </summary>
        private bool m_timerTickActive = false;
        private uint m_updateTimerMultipleHitCount = 0;
        private Bitmap m_imageBitmap;
        private SolidBrush m_brush;
        /// <summary>
        /// OnPaint stores the text of any exception here instead of letting it escape the paint
        /// handler.
        /// </summary>
        private string m_exceptionMessage;
        private Bitmap m_memoryBitmap;
        private Graphics m_memoryGraphics;
        private bool m_ownedBySystemStateForm;


        /// <summary>
        /// Each form builds its own image table. It takes its PrinterStatus from EZPstatus once,
        /// and all later queries use that same object.
        /// </summary>
        public CommConnectInfo_Form(EZPstatus EZPstatus)
        {
            InitializeComponent();

            m_images = new Image[ImageCount];
            m_images[c_ConnectUnknown] = Properties.Resources.Connection_Status_Grey_158x96;
            m_images[c_Connecting] = Properties.Resources.Connection_Status_Grey_158x96;
            m_images[c_AllIsWell] = Properties.Resources.Connection_Status_158x96;
            m_images[c_ConnectIdle] = Properties.Resources.Connection_Status_Network_Disable_158x96;
            m_images[c_ConnectFailed] = Properties.Resources.Connection_Status_Network_Fail_158x96;

            m_EZPstatus = EZPstatus;
            m_printerStatus = m_EZPstatus.GetPrinterStatus();
        }

        /// <summary>
        /// imageFootprint_panel is hidden and only marks the 158x96 rectangle where OnPaint draws.
        /// The timer is set to 200 ms but stays off until Load starts it.
        /// </summary>
        private void InitializeComponent()
        {
            this.ConnectExplanation_label = new System.Windows.Forms.Label();
            this.imageFootprint_panel = new System.Windows.Forms.Panel();
            this.separator_panel = new System.Windows.Forms.Panel();
            this.OpenCover_iconClickable_UC = new IconClickable_UC();
            this.Done_iconClickable_UC = new IconClickable_UC();
            this.CommConnectStatusIcon_48x48_UC = new CommConnectStatusIcon_48x48_UC();
            this.ConnectInfoUpdate_timer = new System.Windows.Forms.Timer();
            this.SuspendLayout();
            // 
            // ConnectExplanation_label
            // 
            this.ConnectExplanation_label.BackColor = System.Drawing.Color.Ivory;
            this.ConnectExplanation_label.Location = new System.Drawing.Point(22, 127);
            this.ConnectExplanation_label.Name = "ConnectExplanation_label";
            this.ConnectExplanation_label.Size = new System.Drawing.Size(323, 32);
            this.ConnectExplanation_label.Text = "communication connection text";
            this.ConnectExplanation_label.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // imageFootprint_panel
            // 
            this.imageFootprint_panel.BackColor = System.Drawing.Color.Ivory;
            this.imageFootprint_panel.Location = new System.Drawing.Point(96, 21);
            this.imageFootprint_panel.Name = "imageFootprint_panel";
            this.imageFootprint_panel.Size = new System.Drawing.Size(158, 96);
            this.imageFootprint_panel.Visible = false;
            // 
            // separator_panel
            // 
            this.separator_panel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right));
            this.separator_panel.BackColor = System.Drawing.SystemColors.ControlDarkDark;
            this.separator_panel.Location = new System.Drawing.Point(18, 160);
            this.separator_panel.Name = "separator_panel";
            this.separator_panel.Size = new System.Drawing.Size(314, 2);
            // 
            // OpenCover_iconClickable_UC
            // 
            this.OpenCover_iconClickable_UC.Anchor = ((System.Windows.Forms.AnchorStyles)(System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left));
            this.OpenCover_iconClickable_UC.BackColor = System.Drawing.Color.Ivory;
            this.OpenCover_iconClickable_UC.DisabledImage = null;
            this.OpenCover_iconClickable_UC.EnabledImage = Properties.Resources.OpenCover_iconClickable_UC_EnabledImage;
            this.OpenCover_iconClickable_UC.IconName = "Open";
            this.OpenCover_iconClickable_UC.IconNameVisible = true;
            this.OpenCover_iconClickable_UC.Location = new System.Drawing.Point(18, 168);
            this.OpenCover_iconClickable_UC.Name = "OpenCover_iconClickable_UC";
            this.OpenCover_iconClickable_UC.Size = new System.Drawing.Size(64, 64);
            this.OpenCover_iconClickable_UC.TabIndex = 17;
            this.OpenCover_iconClickable_UC.TransparentColor = System.Drawing.Color.White;
            this.OpenCover_iconClickable_UC.Click += new System.EventHandler(this.OpenCover_iconClickable_UC_Click);
            // 
            // Done_iconClickable_UC
            // 
            this.Done_iconClickable_UC.BackColor = System.Drawing.Color.Ivory;
            this.Done_iconClickable_UC.DisabledImage = null;
            this.Done_iconClickable_UC.EnabledImage = Properties.Resources.GoPrevious_48x48;
            this.Done_iconClickable_UC.IconName = "Done";
            this.Done_iconClickable_UC.IconNameVisible = true;
            this.Done_iconClickable_UC.Location = new System.Drawing.Point(5, 10);
            this.Done_iconClickable_UC.Name = "Done_iconClickable_UC";
            this.Done_iconClickable_UC.Size = new System.Drawing.Size(64, 64);
            this.Done_iconClickable_UC.TabIndex = 16;
            this.Done_iconClickable_UC.TransparentColor = System.Drawing.Color.White;
            this.Done_iconClickable_UC.Click += new System.EventHandler(this.Done_iconClickable_UC_Click);
            // 
            // CommConnectStatusIcon_48x48_UC
            // 
            this.CommConnectStatusIcon_48x48_UC.BackColor = System.Drawing.Color.Ivory;
            this.CommConnectStatusIcon_48x48_UC.BlinkActive = false;
            this.CommConnectStatusIcon_48x48_UC.DisabledImage = null;
            this.CommConnectStatusIcon_48x48_UC.EnabledImage = null;
            this.CommConnectStatusIcon_48x48_UC.IconBlinkEnable = false;
            this.CommConnectStatusIcon_48x48_UC.IconName = "Text";
            this.CommConnectStatusIcon_48x48_UC.IconNameVisible = false;
            this.CommConnectStatusIcon_48x48_UC.Location = new System.Drawing.Point(290, 10);
            this.CommConnectStatusIcon_48x48_UC.MiniStatus = MiniStatus_UC.MiniStatus_t.StatusNone;
            this.CommConnectStatusIcon_48x48_UC.MotionActive = false;
            this.CommConnectStatusIcon_48x48_UC.Name = "CommConnectStatusIcon_48x48_UC";
            this.CommConnectStatusIcon_48x48_UC.PrinterCommStatus = CallaLio.CommConnectStatusIcon_48x48_UC.PrinterCommStatus_t.ConnectedOK;
            this.CommConnectStatusIcon_48x48_UC.SetBackColor = System.Drawing.Color.Ivory;
            this.CommConnectStatusIcon_48x48_UC.Size = new System.Drawing.Size(48, 48);
            this.CommConnectStatusIcon_48x48_UC.TabIndex = 23;
            this.CommConnectStatusIcon_48x48_UC.TransparentColor = System.Drawing.Color.White;
            this.CommConnectStatusIcon_48x48_UC.WarningActive = false;
            // 
            // ConnectInfoUpdate_timer
            // 
            this.ConnectInfoUpdate_timer.Interval = 200;
            this.ConnectInfoUpdate_timer.Tick += new System.EventHandler(this.ConnectInfoUpdate_timer_Tick);
            // 
            // CommConnectInfo_Form
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.Color.Ivory;
            this.ClientSize = new System.Drawing.Size(348, 235);
            this.ControlBox = false;
            this.Controls.Add(this.CommConnectStatusIcon_48x48_UC);
            this.Controls.Add(this.ConnectExplanation_label);
            this.Controls.Add(this.imageFootprint_panel);
            this.Controls.Add(this.separator_panel);
            this.Controls.Add(this.OpenCover_iconClickable_UC);
            this.Controls.Add(this.Done_iconClickable_UC);
            this.Icon = Properties.Resources.net_icon;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "CommConnectInfo_Form";
            this.Text = "Connection Information";
            this.Load += new System.EventHandler(this.CommConnectInfo_Form_Load);
            this.ResumeLayout(false);
        }


        /// <summary>
        /// Centres on the main screen area using integer halves. For example, a screen at (100,50)
        /// sized 800x600 and a 348x235 form give X = 100 + 452/2 = 326 and Y = 50 + 365/2 = 232.
        /// </summary>
        private void CommConnectInfo_Form_Load(object sender, EventArgs e)
        {
            this.SuspendLayout();

            CommConnectStatusIcon_48x48_UC.SetBackColor = this.BackColor;
            CommConnectStatusIcon_48x48_UC.MiniStatus = MiniStatus_UC.MiniStatus_t.Automatic;
            ConnectExplanation_label.Visible = true;

            Point MainFormPoint = m_EZPstatus.GetPrimaryScreenLocation();
            Size MainFormSize = m_EZPstatus.GetPrimaryScreenSize();

            Location = new Point(MainFormPoint.X + (MainFormSize.Width - Width) / 2,
                                 MainFormPoint.Y + (MainFormSize.Height - Height) / 2);
            UpdateAllData();
            this.ResumeLayout();

            // The timer starts only after the first full update, so ticks only need to react to
            // changes.
            ConnectInfoUpdate_timer.Enabled = true;
        }
        /// <summary>
        /// The GDI objects held in fields are released whether or not disposing is true. Only the
        /// designer container depends on that flag. Every non-null entry in m_images is disposed
        /// too.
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

            if (m_memoryBitmap != null)
            {
                m_memoryBitmap.Dispose();
            }

            if (m_memoryGraphics != null)
            {
                m_memoryGraphics.Dispose();
            }
            
            if (disposing && (components != null))
            {
                components.Dispose();
            }

            if (m_images != null)
            {
                foreach (Image tempImage in m_images)
                {
                    if (tempImage != null)
                    {
                        tempImage.Dispose();
                    }
                }
            }

            base.Dispose(disposing);
        }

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

        public void CloseOutForm()
        {
            // The timer is stopped first, so no tick runs against a form that is closing.
            ConnectInfoUpdate_timer.Enabled = false;
            Close();
            base.Dispose();
        }

        /// <summary>
        /// Reads the comm state once and passes it to the small icon before choosing the large
        /// picture. The label is rewritten only when the text changes. The Open button's enabled
        /// state is refreshed only when no hold-off is counting down.
        /// </summary>
        public void UpdateAllData()
        {
            this.SuspendLayout();

            PrinterStatus.CommState_t commState = m_printerStatus.GetSSIctrlCommState();
            CommConnectStatusIcon_48x48_UC.SetCommStatus(commState);

            switch (commState)
            {
                case PrinterStatus.CommState_t.Connecting:
                {
                    m_imageIndex = c_Connecting;
                } break;
                case PrinterStatus.CommState_t.Connected:
                {
                    m_imageIndex = c_AllIsWell;
                } break;

                case PrinterStatus.CommState_t.DisconnectedIdle:
                {
                    m_imageIndex = c_ConnectIdle;
                } break;
                case PrinterStatus.CommState_t.ConnectFailed:
                {
                    m_imageIndex = c_ConnectFailed;
                } break;
                default:
                {
                    m_imageIndex = c_ConnectUnknown;
                } break;
            }

            if (m_imageIndexLast != m_imageIndex)
            {
                m_imageIndexLast = m_imageIndex;
                Invalidate();
            }

            string tempText = m_printerStatus.GetSSIctrlCommText();
            if (m_explanationText != tempText)
            {
                ConnectExplanation_label.Text = m_explanationText = tempText;
            }

            if (m_reenableTimer <= 0)
            {
                OpenCover_iconClickable_UC.Enabled = m_EZPstatus.GetSystemCoverOpenAllowed();
            }

            this.ResumeLayout();
        }

        /// <summary>
        /// The memory bitmap is made from the first picture painted and reused after that. Each
        /// paint fills a panel-sized area with the back colour, draws the current picture into it,
        /// and copies the result to the panel's position on the form.
        /// </summary>
        protected override void OnPaint(PaintEventArgs e)
        { try {
            if (m_imageIndex > c_NoImage)
            {
                if (m_images[m_imageIndex] != null)
                {
                    if (m_memoryBitmap == null)
                    {
                        m_memoryBitmap = new Bitmap(m_images[m_imageIndex]);
                        m_memoryGraphics = Graphics.FromImage(m_memoryBitmap);
                    }
                    Rectangle memoryRect = new Rectangle(0, 0, imageFootprint_panel.Width, imageFootprint_panel.Height);
                    Rectangle destinationRect = new Rectangle(imageFootprint_panel.Left,
                                                              imageFootprint_panel.Top,
                                                              imageFootprint_panel.Width,
                                                              imageFootprint_panel.Height);
                    if (m_brush == null)
                    {
                        m_brush = new SolidBrush(BackColor);
                    }                    
                    m_memoryGraphics.FillRectangle(m_brush, memoryRect);
                    m_memoryGraphics.DrawImage(m_images[m_imageIndex],
                                               memoryRect,     // destination rect                                           
                                               0,              // source x
                                               0,              // source y
                                               imageFootprint_panel.Width,       // source width
                                               imageFootprint_panel.Height,      // source height                                           
                                               GraphicsUnit.Pixel,
                                               m_imAttrib);
                    //do the actual painting
                    e.Graphics.DrawImage(m_memoryBitmap,
                                         destinationRect,           // destination rect                                           
                                         0,                         // source x
                                         0,                         // source y
                                         m_images[m_imageIndex].Width,       // source width
                                         m_images[m_imageIndex].Height,      // source height                                           
                                         GraphicsUnit.Pixel,
                                         m_imAttrib);
                }
            }
        } catch (Exception ex) { m_exceptionMessage = ex.ToString(); } }

        private void Done_iconClickable_UC_Click(object sender, EventArgs e)
        {
            CloseOutForm();
        }

        /// <summary>
        /// The button is disabled at once so a second click cannot send a second command. With a
        /// countdown of 3 it comes back on the third tick, about 600 ms later, if cover opening is
        /// allowed.
        /// </summary>
        private void OpenCover_iconClickable_UC_Click(object sender, EventArgs e)
        {
            OpenCover_iconClickable_UC.Enabled = false;
            m_EZPstatus.CmdCoverOpen();
            m_reenableTimer = 3;
        }

        /// <summary>
        /// Because of short-circuit evaluation, GetDirtyData is not called on the tick where the
        /// countdown reaches zero. UpdateAllData runs anyway on that tick.
        /// </summary>
        private void ConnectInfoUpdate_timer_Tick(object sender, EventArgs e)
        {
            // A tick after disposal switches the timer off and does nothing else.
            if (IsDisposed)
            {
                ConnectInfoUpdate_timer.Enabled = false;
                return;
            }

            if (m_timerTickActive == false)
            {
                m_timerTickActive = true;

                if (m_reenableTimer >= 0)
                {
                    --m_reenableTimer;
                }

                if ((m_reenableTimer == 0) ||
                    (m_printerStatus.GetDirtyData(ref m_connectDirtyDataCount) == true))
                {
                    UpdateAllData();
                }

                m_timerTickActive = false;
            }
            else
            {
                ++m_updateTimerMultipleHitCount;
            }        
        }
    }
}
