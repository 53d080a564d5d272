/*
 * Guides an operator through swapping a build or support printhead, one step at a time, showing a
 * picture and a line of text for each step. The same index, m_imageIndex, selects an entry in both
 * the text array and the image array, and the two must stay the same length. UpdateAllData
 * refreshes the label and the button states, and OnPaint draws the current picture. A countdown,
 * m_reenableTimer, advanced by a 500 ms timer, keeps buttons from being enabled again until it
 * runs out. Done and Setup send build or support commands through EZPstatus, depending on which
 * jet the form was opened for.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace CallaLio
{
    public class PrintheadReplace_Form : Form
    {
        /// <summary>
        /// One entry per step, from the intro at index 0 to the completion message at index 15; the
        /// count must equal c_imageCount so that every index used for pictures is also valid here.
        /// </summary>
        private string[] m_replaceJetText = { "Reference STB-071, \"Procedure for Replacing the 3Z Series Printhead\" for complete instructions.",
                                              "Step 1) Remove the two (2) screws (blue) securing the heated-line-housing (red), and lift the housing from the assembly.", 
                                              "Step 2) Rotate the purge spout reinforcement bar (red) away from the Build or Support printhead to be replaced.",
                                              "Step 3) Unscrew the heated line junction (red) from the top of the printhead (blue) and lift to separate from printhead.", 
                                              "Step 4) Release the printhead (blue) by loosening the three (3) printhead holding screws (red).",
                                              "Step 5) Grasp the sides of printhead (blue) as shown (yellow) and gently pull the printhead from the socket.",
                                              "Step 6) Remove the protective covering (red) from the new printhead.",
                                              "Step 7) Holding the new printhead as shown (yellow), gently insert the printhead into socket.",
                                              "Step 8) Fasten the printhead, by tightening the three (3) printhead holding screws (red).  Do not over tighten.",
                                              "Step 9) Attach the heated-line (red) ensuring the inner clear plastic tubing fits tightly onto the printhead spout (green).",
                                              "Step 10) Hand tighten the heated-line-connector (red) to the top of the printhead (blue).",
                                              "Step 11) Position the heated-line-chain (red) in the slot atop the carriage assembly and...",
                                              "Step 12) Route the ribbon cable as shown (red) and position the heated-line-housing (removed in step 1) over ribbon and chain.",
                                              "Step 13) Screw the heated-line-housing (red) to the top of the carriage assembly and tighten.",
                                              "Step 14) Rotate the printhead reinforcement bar (red) into position to lock the printheads in place.",
                                              "Replacement complete.  Close cover and press \"Done\" to exit form.  Run the printhead Setup process to ready the printhead."};
         
        /// <summary>
        /// Starting value for m_imageIndexLast; since no real index equals it, the first
        /// UpdateAllData always writes the label text.
        /// </summary>
        private const int c_NoImage = -1;
        private const int c_Intro_PrintheadReplace = 0;
        private const int c_Step1_RemoveHeatedLineCover = 1;
        private const int c_Step2_LiftJetReinforcementBar = 2;
        private const int c_Step3_UnscrewHeatedLine = 3;
        private const int c_Step4_LoosenJetScrews = 4;
        private const int c_Step5_LiftJetOut = 5;
        private const int c_Step6_RemoveJetCovering = 6;
        private const int c_Step7_InsertJetIntoSocket = 7;
        private const int c_Step8_FastenJetWithScrews = 8;
        private const int c_Step9_AttachHeatedLine = 9;
        private const int c_Step10_SecureHeatedLine = 10;
        private const int c_Step11_PositionHeatedLineChain = 11;
        private const int c_Step12_PositionRibbonCable = 12;
        private const int c_Step13_AttachHeatedLineCover = 13;
        private const int c_Step14_ReplaceJetReinforcementBar = 14;
        private const int c_Step15_ReplacementComplete = 15;
        /// <summary>
        /// Length of m_images; one more than the last step index (15), so the valid indices are 0
        /// through 15.
        /// </summary>
        private const int c_imageCount = 16;

        private IContainer components = null;
        private Label ReplaceJetExplanation_label;
        private Panel ImageFootprint_panel;
        private IconClickable_UC Done_iconClickable_UC;
        private Panel separator_panel;
        private ReadyStatus_48x48_UC PrintheadReplace_readyStatus_48x48_UC;
        private IconClickable_UC PrintheadSetup_iconClickable_UC;
        private IconClickable_UC NextImage_iconClickable_UC;
        private IconClickable_UC PreviousImage_iconClickable_UC;
        private IconClickable_UC OpenCover_iconClickable_UC;
        private Timer PrintheadReplaceUpdate_timer;
        
        private EZPstatus m_EZPstatus;
        private JetKind_t m_whichJet;
        /// <summary>
        /// Countdown in 500 ms timer ticks; while it is above zero, UpdateAllData leaves every
        /// button's Enabled state unchanged.
        /// </summary>
        private int m_reenableTimer;
        private int m_imageIndex = 0;
        /// <summary>
        /// Index most recently written to the label; UpdateAllData compares it to m_imageIndex so
        /// text and repaint happen only on a change.
        /// </summary>
        private int m_imageIndexLast = c_NoImage;
        private Image[] m_images;
        /// <summary>
        /// Holds the text of the last exception caught while painting, so a drawing failure does
        /// not escape OnPaint.
        /// </summary>
        private string m_exceptionMessage;
        private bool m_ownedBySystemStateForm;

        /// <summary>
        /// Stores the status object and the jet kind, then fills the picture table. Some pictures
        /// are reused: steps 1 and 13, steps 4 and 8, and steps 5 and 7 use the same resource.
        /// </summary>
        public PrintheadReplace_Form(EZPstatus EZPstatus, JetKind_t whichJet)
        {
            InitializeComponent();
            m_EZPstatus = EZPstatus;
            m_whichJet = whichJet;

            // m_images is still null at this point in a new instance, so the table is always built
            // here.
            if (m_images == null)
            {
                m_images = new Image[c_imageCount];
                m_images[c_Intro_PrintheadReplace] = CallaLio.Properties.Resources.Printhead_ReplacementIntro_254x180;
                m_images[c_Step1_RemoveHeatedLineCover] = CallaLio.Properties.Resources.CarriageAssembly_HeatedLineHousingScrews_246x162;
                m_images[c_Step2_LiftJetReinforcementBar] = CallaLio.Properties.Resources.CarriageAssembly_ReinforcementBarRemove_245x197;
                m_images[c_Step3_UnscrewHeatedLine] = CallaLio.Properties.Resources.CarriageAssembly_HeatedLineConnectorRemove_254x175;
                m_images[c_Step4_LoosenJetScrews] = CallaLio.Properties.Resources.CarriageAssembly_PrintheadHoldingScrews_245x151;
                m_images[c_Step5_LiftJetOut] = CallaLio.Properties.Resources.CarriageAssembly_PrintheadGraspArrows_245x184;
                m_images[c_Step6_RemoveJetCovering] = CallaLio.Properties.Resources.Printhead_NewRemoveCap_254x182;
                m_images[c_Step7_InsertJetIntoSocket] = CallaLio.Properties.Resources.CarriageAssembly_PrintheadGraspArrows_245x184;
                m_images[c_Step8_FastenJetWithScrews] = CallaLio.Properties.Resources.CarriageAssembly_PrintheadHoldingScrews_245x151;
                m_images[c_Step9_AttachHeatedLine] = CallaLio.Properties.Resources.CarriageAssembly_HeatedLineAttach_245x179;
                m_images[c_Step10_SecureHeatedLine] = CallaLio.Properties.Resources.CarriageAssembly_HeatedLineConnectorAttach_254x175;
                m_images[c_Step11_PositionHeatedLineChain] = CallaLio.Properties.Resources.CarriageAssembly_HeatedLineChainWithArrow_245x151;
                m_images[c_Step12_PositionRibbonCable] = CallaLio.Properties.Resources.CarriageAssembly_RibbonCable_245x176;
                m_images[c_Step13_AttachHeatedLineCover] = CallaLio.Properties.Resources.CarriageAssembly_HeatedLineHousingScrews_246x162;
                m_images[c_Step14_ReplaceJetReinforcementBar] = CallaLio.Properties.Resources.CarriageAssembly_ReinforcementBarAttach_245x200;
                m_images[c_Step15_ReplacementComplete] = CallaLio.Properties.Resources.AllIsWell_158x96;
            }
           
        }   // PrintheadReplace_Form

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }   // Dispose

        /// <summary>
        /// Builds the controls and layout. Previous, Next and Setup start disabled. The image panel
        /// starts hidden and only supplies the position and size used by OnPaint. The update timer
        /// ticks every 500 ms.
        /// </summary>
        private void InitializeComponent()
        {
            ComponentResourceManager resources = new ComponentResourceManager(typeof(PrintheadReplace_Form));
            ReplaceJetExplanation_label = new Label();
            ImageFootprint_panel = new Panel();
            separator_panel = new Panel();
            PrintheadReplaceUpdate_timer = new Timer();
            PreviousImage_iconClickable_UC = new IconClickable_UC();
            NextImage_iconClickable_UC = new IconClickable_UC();
            PrintheadReplace_readyStatus_48x48_UC = new ReadyStatus_48x48_UC();
            Done_iconClickable_UC = new IconClickable_UC();
            OpenCover_iconClickable_UC = new IconClickable_UC();
            PrintheadSetup_iconClickable_UC = new IconClickable_UC();
            SuspendLayout();
            // 
            // ReplaceJetExplanation_label
            // 
            ReplaceJetExplanation_label.BackColor = Color.Ivory;
            ReplaceJetExplanation_label.Location = new Point(30, 203);
            ReplaceJetExplanation_label.Name = "ReplaceJetExplanation_label";
            ReplaceJetExplanation_label.Size = new Size(380, 45);
            ReplaceJetExplanation_label.Text = "jet-replace explanation text";
            ReplaceJetExplanation_label.TextAlign = ContentAlignment.TopCenter;
            // 
            // ImageFootprint_panel
            // 
            ImageFootprint_panel.BackColor = Color.Ivory;
            ImageFootprint_panel.Location = new Point(97, 14);
            ImageFootprint_panel.Name = "ImageFootprint_panel";
            ImageFootprint_panel.Size = new Size(246, 186);
            ImageFootprint_panel.Visible = false;
            // 
            // separator_panel
            // 
            separator_panel.Anchor = AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            separator_panel.BackColor = SystemColors.ControlDarkDark;
            separator_panel.Location = new Point(9, 160);
            separator_panel.Name = "separator_panel";
            separator_panel.Size = new Size(420, 2);
            separator_panel.Visible = false;
            // 
            // PrintheadReplaceUpdate_timer
            // 
            PrintheadReplaceUpdate_timer.Interval = 500;
            PrintheadReplaceUpdate_timer.Tick += new EventHandler(PrintheadReplaceUpdate_timer_Tick);
            // 
            // PreviousImage_iconClickable_UC
            // 
            PreviousImage_iconClickable_UC.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
            PreviousImage_iconClickable_UC.BackColor = Color.Ivory;
            PreviousImage_iconClickable_UC.DisabledImage = null;
            PreviousImage_iconClickable_UC.Enabled = false;
            PreviousImage_iconClickable_UC.EnabledImage = (Image)resources.GetObject("PreviousImage_iconClickable_UC.EnabledImage");
            PreviousImage_iconClickable_UC.GrayscaleLevel = 3;
            PreviousImage_iconClickable_UC.IconName = "Previous";
            PreviousImage_iconClickable_UC.IconNameVisible = true;
            PreviousImage_iconClickable_UC.Location = new Point(31, 116);
            PreviousImage_iconClickable_UC.Name = "PreviousImage_iconClickable_UC";
            PreviousImage_iconClickable_UC.Size = new Size(64, 64);
            PreviousImage_iconClickable_UC.TabIndex = 32;
            PreviousImage_iconClickable_UC.TransparentColor = Color.White;
            PreviousImage_iconClickable_UC.Click += new EventHandler(PreviousImage_iconClickable_UC_Click);
            // 
            // NextImage_iconClickable_UC
            // 
            NextImage_iconClickable_UC.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
            NextImage_iconClickable_UC.BackColor = Color.Ivory;
            NextImage_iconClickable_UC.DisabledImage = null;
            NextImage_iconClickable_UC.Enabled = false;
            NextImage_iconClickable_UC.EnabledImage = (Image)resources.GetObject("NextImage_iconClickable_UC.EnabledImage");
            NextImage_iconClickable_UC.ForeColor = Color.FromArgb(0, 0, 0);
            NextImage_iconClickable_UC.GrayscaleLevel = 3;
            NextImage_iconClickable_UC.IconName = "Next";
            NextImage_iconClickable_UC.IconNameVisible = true;
            NextImage_iconClickable_UC.Location = new Point(346, 116);
            NextImage_iconClickable_UC.Name = "NextImage_iconClickable_UC";
            NextImage_iconClickable_UC.Size = new Size(64, 64);
            NextImage_iconClickable_UC.TabIndex = 31;
            NextImage_iconClickable_UC.TransparentColor = Color.White;
            NextImage_iconClickable_UC.Click += new EventHandler(NextImage_iconClickable_UC_Click);
            // 
            // PrintheadReplace_readyStatus_48x48_UC
            // 
            PrintheadReplace_readyStatus_48x48_UC.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            PrintheadReplace_readyStatus_48x48_UC.BackColor = Color.Ivory;
            PrintheadReplace_readyStatus_48x48_UC.BlinkActive = false;
            PrintheadReplace_readyStatus_48x48_UC.DisabledImage = null;
            PrintheadReplace_readyStatus_48x48_UC.EnabledImage = null;
            PrintheadReplace_readyStatus_48x48_UC.GrayscaleLevel = 3;
            PrintheadReplace_readyStatus_48x48_UC.IconBlinkEnable = false;
            PrintheadReplace_readyStatus_48x48_UC.IconName = "";
            PrintheadReplace_readyStatus_48x48_UC.IconNameVisible = false;
            PrintheadReplace_readyStatus_48x48_UC.Location = new Point(363, 3);
            PrintheadReplace_readyStatus_48x48_UC.MiniStatus = MiniStatus_UC.MiniStatus_t.Automatic;
            PrintheadReplace_readyStatus_48x48_UC.MotionActive = false;
            PrintheadReplace_readyStatus_48x48_UC.Name = "PrintheadReplace_readyStatus_48x48_UC";
            PrintheadReplace_readyStatus_48x48_UC.ReadyStatus = ReadyStatus_48x48_UC.ReadyStatus_t.UserInteractionRequiredIcon;
            PrintheadReplace_readyStatus_48x48_UC.SetBackColor = Color.Ivory;
            PrintheadReplace_readyStatus_48x48_UC.Size = new Size(64, 64);
            PrintheadReplace_readyStatus_48x48_UC.StatusText = null;
            PrintheadReplace_readyStatus_48x48_UC.StatusTextAuto = false;
            PrintheadReplace_readyStatus_48x48_UC.TabIndex = 27;
            PrintheadReplace_readyStatus_48x48_UC.TransparentColor = Color.White;
            PrintheadReplace_readyStatus_48x48_UC.WarningActive = false;
            // 
            // Done_iconClickable_UC
            // 
            Done_iconClickable_UC.BackColor = Color.Ivory;
            Done_iconClickable_UC.DisabledImage = null;
            Done_iconClickable_UC.EnabledImage = (Image)resources.GetObject("Done_iconClickable_UC.EnabledImage");
            Done_iconClickable_UC.GrayscaleLevel = 3;
            Done_iconClickable_UC.IconName = "Done";
            Done_iconClickable_UC.IconNameVisible = true;
            Done_iconClickable_UC.Location = new Point(4, 11);
            Done_iconClickable_UC.Name = "Done_iconClickable_UC";
            Done_iconClickable_UC.Size = new Size(64, 64);
            Done_iconClickable_UC.TabIndex = 24;
            Done_iconClickable_UC.TransparentColor = Color.White;
            Done_iconClickable_UC.Click += new EventHandler(Done_iconClickable_UC_Click);
            // 
            // OpenCover_iconClickable_UC
            // 
            OpenCover_iconClickable_UC.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
            OpenCover_iconClickable_UC.BackColor = Color.Ivory;
            OpenCover_iconClickable_UC.DisabledImage = null;
            OpenCover_iconClickable_UC.EnabledImage = (Image)resources.GetObject("OpenCover_iconClickable_UC.EnabledImage");
            OpenCover_iconClickable_UC.ForeColor = Color.FromArgb(0, 0, 0);
            OpenCover_iconClickable_UC.GrayscaleLevel = 3;
            OpenCover_iconClickable_UC.IconName = "Open";
            OpenCover_iconClickable_UC.IconNameVisible = true;
            OpenCover_iconClickable_UC.Location = new Point(18, 174);
            OpenCover_iconClickable_UC.Name = "OpenCover_iconClickable_UC";
            OpenCover_iconClickable_UC.Size = new Size(64, 64);
            OpenCover_iconClickable_UC.TabIndex = 33;
            OpenCover_iconClickable_UC.TransparentColor = Color.White;
            OpenCover_iconClickable_UC.Visible = false;
            OpenCover_iconClickable_UC.Click += new EventHandler(OpenCover_iconClickable_UC_Click);
            // 
            // PrintheadSetup_iconClickable_UC
            // 
            PrintheadSetup_iconClickable_UC.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
            PrintheadSetup_iconClickable_UC.BackColor = Color.Ivory;
            PrintheadSetup_iconClickable_UC.DisabledImage = null;
            PrintheadSetup_iconClickable_UC.Enabled = false;
            PrintheadSetup_iconClickable_UC.EnabledImage = (Image)resources.GetObject("PrintheadSetup_iconClickable_UC.EnabledImage");
            PrintheadSetup_iconClickable_UC.ForeColor = Color.FromArgb(0, 0, 0);
            PrintheadSetup_iconClickable_UC.GrayscaleLevel = 3;
            PrintheadSetup_iconClickable_UC.IconName = "Setup";
            PrintheadSetup_iconClickable_UC.IconNameVisible = true;
            PrintheadSetup_iconClickable_UC.Location = new Point(363, 174);
            PrintheadSetup_iconClickable_UC.Name = "PrintheadSetup_iconClickable_UC";
            PrintheadSetup_iconClickable_UC.Size = new Size(64, 64);
            PrintheadSetup_iconClickable_UC.TabIndex = 7;
            PrintheadSetup_iconClickable_UC.TransparentColor = Color.White;
            PrintheadSetup_iconClickable_UC.Visible = false;
            PrintheadSetup_iconClickable_UC.Click += new EventHandler(PrintheadSetup_iconClickable_UC_Click);
            // 
            // PrintheadReplace_Form
            // 
            AutoScaleMode = AutoScaleMode.None;
            BackColor = Color.Ivory;
            ClientSize = new Size(438, 250);
            ControlBox = false;
            Controls.Add(PreviousImage_iconClickable_UC);
            Controls.Add(NextImage_iconClickable_UC);
            Controls.Add(PrintheadReplace_readyStatus_48x48_UC);
            Controls.Add(Done_iconClickable_UC);
            Controls.Add(ReplaceJetExplanation_label);
            Controls.Add(separator_panel);
            Controls.Add(OpenCover_iconClickable_UC);
            Controls.Add(PrintheadSetup_iconClickable_UC);
            Controls.Add(ImageFootprint_panel);
            MaximizeBox = false;
            MinimizeBox = false;
            Name = "PrintheadReplace_Form";
            Text = "Printhead Replace";
            Load += new EventHandler(PrintheadReplace_Form_Load);
            ResumeLayout(false);
        }   // InitializeComponent

        /// <summary>
        /// Centers the form on the primary screen, shows the first step, and starts the countdown
        /// that keeps Done disabled.
        /// </summary>
        private void PrintheadReplace_Form_Load(object sender, EventArgs e)
        {
            SuspendLayout();
            Point formLocation = m_EZPstatus.GetPrimaryScreenLocation();
            Size SE_mainDisplay = m_EZPstatus.GetPrimaryScreenSize();
            // Centers the form by adding half the spare space to the screen origin; for example, a
            // 438-wide form on an 800-wide screen at X 0 gets X = (800 - 438) / 2 = 181.
            Location = new Point(formLocation.X + (SE_mainDisplay.Width - Width) / 2, formLocation.Y + (SE_mainDisplay.Height - Height) / 2);
            ImageFootprint_panel.Visible = false;
            UpdateAllData();
            Done_iconClickable_UC.Enabled = false;
            // Ten ticks of 500 ms hold the buttons off for about five seconds after the form
            // opens.
            m_reenableTimer = 10;   // at 1/2 seconds, 5s.
            PrintheadReplaceUpdate_timer.Enabled = true;
            ResumeLayout();
        }   // PrintheadReplace_Form_Load

        public bool OwnedBySystemStateForm
        {
            get { return m_ownedBySystemStateForm; }
            set { m_ownedBySystemStateForm = value; }
        }   // OwnedBySystemStateForm

        /// <summary>
        /// Stops the timer before closing so a later tick does not act on the closing form, then
        /// closes and disposes it.
        /// </summary>
        public void CloseOutForm()
        {
            PrintheadReplaceUpdate_timer.Enabled = false;
            Close();
            Dispose();
        }   // CloseOutForm

        /// <summary>
        /// The button states are recomputed only when the countdown has run out. The cover-open and
        /// setup states come from EZPstatus at that moment, and are not polled again until a later
        /// call finds the countdown at zero or below.
        /// </summary>
        public void UpdateAllData()
        {
            SuspendLayout();
            if (m_reenableTimer <= 0)
            {
                OpenCover_iconClickable_UC.Enabled = m_EZPstatus.GetSystemCoverOpenAllowed();
                PrintheadSetup_iconClickable_UC.Enabled = m_EZPstatus.GetSystemJetSetupAllowed();
                // Previous is enabled only when an earlier step exists, and Next only before the
                // completion step (15).
                PreviousImage_iconClickable_UC.Enabled = (m_imageIndex > 0);
                NextImage_iconClickable_UC.Enabled = (m_imageIndex < c_Step15_ReplacementComplete);
                Done_iconClickable_UC.Enabled = true;
            }
            // Invalidate triggers OnPaint, which draws the picture for the new index.
            if (m_imageIndexLast != m_imageIndex)
            {
                m_imageIndexLast = m_imageIndex;
                ReplaceJetExplanation_label.Text = m_replaceJetText[m_imageIndex];
                Invalidate();
            }
            ResumeLayout();
        }   // UpdateAllData

        /// <summary>
        /// Draws the current step's picture centered inside the hidden panel's rectangle; an index
        /// outside 0 to 15 or a null slot draws nothing.
        /// </summary>
        protected override void OnPaint(PaintEventArgs e)
        {
            if ((m_images != null) && (m_imageIndex >= 0) && (m_imageIndex < c_imageCount))
            {
                try
                {
                    if (m_images[m_imageIndex] != null)
                    {
                        // Centering can shift left past the panel when the picture is wider. For
                        // example, a 254x180 picture in the 246x186 panel at (97,14) gives X =
                        // (246 - 254) / 2 + 97 = 93 and Y = (186 - 180) / 2 + 14 = 17.
                        Rectangle locationTLWH = new Rectangle((ImageFootprint_panel.Width - m_images[m_imageIndex].Width) / 2 + ImageFootprint_panel.Left,
                                                      (ImageFootprint_panel.Height - m_images[m_imageIndex].Height) / 2 + ImageFootprint_panel.Top,
                                                      m_images[m_imageIndex].Width,
                                                      m_images[m_imageIndex].Height);
                        e.Graphics.DrawImage(m_images[m_imageIndex], locationTLWH.Left, locationTLWH.Top);
                    }
                }
                catch (Exception ex)
                {
                    // The exception is recorded, not rethrown, so painting continues without the
                    // picture.
                    m_exceptionMessage = ex.ToString();
                }
            }            
        }   //  OnPaint

        /// <summary>
        /// Disposes each non-null picture in the table, skipping empty slots.
        /// </summary>
        private void MyDispose()
        {
            if (m_images != null)
            {
                foreach (Image anImage in m_images)
                {
                    if (anImage != null)
                    {
                        anImage.Dispose();
                    }
                }
            }
        }   // MyDispose

        /// <summary>
        /// Counts the countdown down once per 500 ms tick. The moment it reaches zero, one
        /// UpdateAllData call re-enables the buttons. The next tick takes it to -1, after which the
        /// tick does nothing more.
        /// </summary>
        private void PrintheadReplaceUpdate_timer_Tick(object sender, EventArgs e)
        {
            // Stops the timer if the form has already been disposed, so the tick does not touch
            // disposed controls.
            if (IsDisposed)
            {
                PrintheadReplaceUpdate_timer.Enabled = false;
                return;
            }
            if (m_reenableTimer >= 0)
            {
                m_reenableTimer--;
                if (m_reenableTimer == 0)
                {
                    UpdateAllData();
                }
            }
        }   // PrintheadReplaceUpdate_timer_Tick

        /// <summary>
        /// Sends a replace command with false for the jet this form was opened for, then closes.
        /// Any other jet kind sends no command, but the form still closes.
        /// </summary>
        private void Done_iconClickable_UC_Click(object sender, EventArgs e)
        {
            switch (m_whichJet)
            {
                case JetKind_t.JetBld:
                    m_EZPstatus.CmdJetReplaceBuild(false);
                    break;
                case JetKind_t.JetSpt:
                    m_EZPstatus.CmdJetReplaceSupport(false);
                    break;
            }
            CloseOutForm();
        }   // Done_iconClickable_UC_Click

        /// <summary>
        /// Disables the button and sends the open-cover command. After three ticks (about 1.5 s),
        /// UpdateAllData re-enables the button according to GetSystemCoverOpenAllowed.
        /// </summary>
        private void OpenCover_iconClickable_UC_Click(object sender, EventArgs e)
        {
            OpenCover_iconClickable_UC.Enabled = false;
            m_reenableTimer = 3;
            m_EZPstatus.CmdCoverOpen();
        }   // OpenCover_iconClickable_UC_Click

        /// <summary>
        /// Steps back one page. Setting the countdown to 2 means this UpdateAllData call only
        /// changes the text and picture; the buttons come back after about one second.
        /// </summary>
        private void PreviousImage_iconClickable_UC_Click(object sender, EventArgs e)
        {
            PreviousImage_iconClickable_UC.Enabled = false;
            // Because the countdown is positive here, UpdateAllData skips enabling, so this button
            // stays disabled until the timer reaches zero.
            m_reenableTimer = 2;
            if (m_imageIndex > 0)
            {
                m_imageIndex--;
            }
            UpdateAllData();
        }   // PreviousImage_iconClickable_UC_Click

        /// <summary>
        /// Steps forward one page, using the same two-tick hold as Previous. The button is disabled
        /// first so a rapid second click cannot advance again before the states are recomputed.
        /// </summary>
        private void NextImage_iconClickable_UC_Click(object sender, EventArgs e)
        {
            NextImage_iconClickable_UC.Enabled = false;
            m_reenableTimer = 2;
            if (m_imageIndex < c_imageCount)
            {
                m_imageIndex++;
            }
            UpdateAllData();
        }   // NextImage_iconClickable_UC_Click

        /// <summary>
        /// Disables Setup, starts a three-tick hold, and sends the setup command for the build or
        /// support jet. Any other jet kind sends nothing.
        /// </summary>
        private void PrintheadSetup_iconClickable_UC_Click(object sender, EventArgs e)
        {
            PrintheadSetup_iconClickable_UC.Enabled = false;
            m_reenableTimer = 3;
            switch (m_whichJet)
            {
                case JetKind_t.JetBld:
                    m_EZPstatus.CmdJetSetupBuild();
                    break;
                case JetKind_t.JetSpt:
                    m_EZPstatus.CmdJetSetupSupport();
                    break;
            }
        }   // PrintheadSetup_iconClickable_UC_Click
    }   // class PrintheadReplace_Form
}
