/*
 * Walks a technician through replacing one printhead. It keeps a 16-entry image table and a
 * matching text table, both indexed by m_imageIndex, which the Previous and Next buttons move
 * through. OnPaint draws the current image centered in a hidden footprint panel, and UpdateAllData
 * swaps the caption and repaints when the index changes. A 500 ms timer counts m_reenableTimer
 * down, and the buttons stay disabled until it reaches zero, which throttles clicks after each
 * command. Done reports the replacement of the chosen jet as finished to EZPstatus and closes the
 * form, while Open and Setup forward their commands to EZPstatus.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace CallaLio
{
    public class PrintheadReplace_Form : Form
    {
        /// <summary>
        /// Starting value of m_imageIndexLast, so the first UpdateAllData call always sees a
        /// changed index and loads the caption.
        /// </summary>
        private const int c_NoImage = -1;
        /// <summary>
        /// Step indices 0 to 15 address both m_images and m_replaceJetText, so the two tables must
        /// stay in the same order.
        /// </summary>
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
        /// Length of m_images and the upper bound OnPaint checks; it is one more than the last step
        /// index.
        /// </summary>
        private const int c_imageCount = 16;

        private IContainer components;
        private Label ReplaceJetExplanation_label;
        /// <summary>
        /// Never shown: only its bounds are used, as the area inside which OnPaint centers the step
        /// image.
        /// </summary>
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
        /// Timer ticks (500 ms each) left before the buttons are re-enabled; once it hits zero it
        /// drops to -1 and stays there until a click sets it again.
        /// </summary>
        private int m_reenableTimer;
        /// <summary>
        /// Current step, shared by the caption lookup, the button enabling and OnPaint.
        /// </summary>
        private int m_imageIndex;
        private Image[] m_images;
        private string m_exceptionMessage;
        private bool m_ownedBySystemStateForm;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(PrintheadReplace_Form));
            this.ReplaceJetExplanation_label = new System.Windows.Forms.Label();
            this.ImageFootprint_panel = new System.Windows.Forms.Panel();
            this.separator_panel = new System.Windows.Forms.Panel();
            this.PrintheadReplaceUpdate_timer = new System.Windows.Forms.Timer();
            this.PreviousImage_iconClickable_UC = new IconClickable_UC();
            this.NextImage_iconClickable_UC = new IconClickable_UC();
            this.PrintheadReplace_readyStatus_48x48_UC = new ReadyStatus_48x48_UC();
            this.Done_iconClickable_UC = new IconClickable_UC();
            this.OpenCover_iconClickable_UC = new IconClickable_UC();
            this.PrintheadSetup_iconClickable_UC = new IconClickable_UC();
            this.SuspendLayout();
            // 
            // ReplaceJetExplanation_label
            // 
            this.ReplaceJetExplanation_label.BackColor = System.Drawing.Color.Ivory;
            this.ReplaceJetExplanation_label.Location = new System.Drawing.Point(30, 203);
            this.ReplaceJetExplanation_label.Name = "ReplaceJetExplanation_label";
            this.ReplaceJetExplanation_label.Size = new System.Drawing.Size(380, 45);
            this.ReplaceJetExplanation_label.Text = "jet-replace explanation text";
            this.ReplaceJetExplanation_label.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // ImageFootprint_panel
            // 
            this.ImageFootprint_panel.BackColor = System.Drawing.Color.Ivory;
            this.ImageFootprint_panel.Location = new System.Drawing.Point(97, 14);
            this.ImageFootprint_panel.Name = "ImageFootprint_panel";
            this.ImageFootprint_panel.Size = new System.Drawing.Size(246, 186);
            this.ImageFootprint_panel.Visible = false;
            // 
            // separator_panel
            // 
            this.separator_panel.Anchor = (System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right));
            this.separator_panel.BackColor = System.Drawing.SystemColors.ControlDarkDark;
            this.separator_panel.Location = new System.Drawing.Point(9, 160);
            this.separator_panel.Name = "separator_panel";
            this.separator_panel.Size = new System.Drawing.Size(420, 2);
            this.separator_panel.Visible = false;
            // 
            // PrintheadReplaceUpdate_timer
            // 
            this.PrintheadReplaceUpdate_timer.Interval = 500;
            this.PrintheadReplaceUpdate_timer.Tick += new System.EventHandler(this.PrintheadReplaceUpdate_timer_Tick);
            // 
            // PreviousImage_iconClickable_UC
            // 
            this.PreviousImage_iconClickable_UC.Anchor = (System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left));
            this.PreviousImage_iconClickable_UC.BackColor = System.Drawing.Color.Ivory;
            this.PreviousImage_iconClickable_UC.DisabledImage = null;
            this.PreviousImage_iconClickable_UC.Enabled = false;
            this.PreviousImage_iconClickable_UC.EnabledImage = ((Image)(resources.GetObject("PreviousImage_iconClickable_UC.EnabledImage")));
            this.PreviousImage_iconClickable_UC.GrayscaleLevel = 3;
            this.PreviousImage_iconClickable_UC.IconName = "Previous";
            this.PreviousImage_iconClickable_UC.IconNameVisible = true;
            this.PreviousImage_iconClickable_UC.Location = new System.Drawing.Point(31, 116);
            this.PreviousImage_iconClickable_UC.Name = "PreviousImage_iconClickable_UC";
            this.PreviousImage_iconClickable_UC.Size = new System.Drawing.Size(64, 64);
            this.PreviousImage_iconClickable_UC.TabIndex = 32;
            this.PreviousImage_iconClickable_UC.TransparentColor = System.Drawing.Color.White;
            this.PreviousImage_iconClickable_UC.Click += new System.EventHandler(this.PreviousImage_iconClickable_UC_Click);
            // 
            // NextImage_iconClickable_UC
            // 
            this.NextImage_iconClickable_UC.Anchor = (System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left));
            this.NextImage_iconClickable_UC.BackColor = System.Drawing.Color.Ivory;
            this.NextImage_iconClickable_UC.DisabledImage = null;
            this.NextImage_iconClickable_UC.Enabled = false;
            this.NextImage_iconClickable_UC.EnabledImage = ((Image)(resources.GetObject("NextImage_iconClickable_UC.EnabledImage")));
            this.NextImage_iconClickable_UC.ForeColor = System.Drawing.Color.FromArgb(0, 0, 0);
            this.NextImage_iconClickable_UC.GrayscaleLevel = 3;
            this.NextImage_iconClickable_UC.IconName = "Next";
            this.NextImage_iconClickable_UC.IconNameVisible = true;
            this.NextImage_iconClickable_UC.Location = new System.Drawing.Point(346, 116);
            this.NextImage_iconClickable_UC.Name = "NextImage_iconClickable_UC";
            this.NextImage_iconClickable_UC.Size = new System.Drawing.Size(64, 64);
            this.NextImage_iconClickable_UC.TabIndex = 31;
            this.NextImage_iconClickable_UC.TransparentColor = System.Drawing.Color.White;
            this.NextImage_iconClickable_UC.Click += new System.EventHandler(this.NextImage_iconClickable_UC_Click);
            // 
            // PrintheadReplace_readyStatus_48x48_UC
            // 
            this.PrintheadReplace_readyStatus_48x48_UC.Anchor = (System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right));
            this.PrintheadReplace_readyStatus_48x48_UC.BackColor = System.Drawing.Color.Ivory;
            this.PrintheadReplace_readyStatus_48x48_UC.BlinkActive = false;
            this.PrintheadReplace_readyStatus_48x48_UC.DisabledImage = null;
            this.PrintheadReplace_readyStatus_48x48_UC.EnabledImage = null;
            this.PrintheadReplace_readyStatus_48x48_UC.GrayscaleLevel = 3;
            this.PrintheadReplace_readyStatus_48x48_UC.IconBlinkEnable = false;
            this.PrintheadReplace_readyStatus_48x48_UC.IconName = "";
            this.PrintheadReplace_readyStatus_48x48_UC.IconNameVisible = false;
            this.PrintheadReplace_readyStatus_48x48_UC.Location = new System.Drawing.Point(363, 3);
            this.PrintheadReplace_readyStatus_48x48_UC.MiniStatus = MiniStatus_UC.MiniStatus_t.Automatic;
            this.PrintheadReplace_readyStatus_48x48_UC.MotionActive = false;
            this.PrintheadReplace_readyStatus_48x48_UC.Name = "PrintheadReplace_readyStatus_48x48_UC";
            this.PrintheadReplace_readyStatus_48x48_UC.ReadyStatus = ReadyStatus_48x48_UC.ReadyStatus_t.UserInteractionRequiredIcon;
            this.PrintheadReplace_readyStatus_48x48_UC.SetBackColor = System.Drawing.Color.Ivory;
            this.PrintheadReplace_readyStatus_48x48_UC.Size = new System.Drawing.Size(64, 64);
            this.PrintheadReplace_readyStatus_48x48_UC.StatusText = null;
            this.PrintheadReplace_readyStatus_48x48_UC.StatusTextAuto = false;
            this.PrintheadReplace_readyStatus_48x48_UC.TabIndex = 27;
            this.PrintheadReplace_readyStatus_48x48_UC.TransparentColor = System.Drawing.Color.White;
            this.PrintheadReplace_readyStatus_48x48_UC.WarningActive = false;
            // 
            // Done_iconClickable_UC
            // 
            this.Done_iconClickable_UC.BackColor = System.Drawing.Color.Ivory;
            this.Done_iconClickable_UC.DisabledImage = null;
            this.Done_iconClickable_UC.EnabledImage = ((Image)(resources.GetObject("Done_iconClickable_UC.EnabledImage")));
            this.Done_iconClickable_UC.GrayscaleLevel = 3;
            this.Done_iconClickable_UC.IconName = "Done";
            this.Done_iconClickable_UC.IconNameVisible = true;
            this.Done_iconClickable_UC.Location = new System.Drawing.Point(4, 11);
            this.Done_iconClickable_UC.Name = "Done_iconClickable_UC";
            this.Done_iconClickable_UC.Size = new System.Drawing.Size(64, 64);
            this.Done_iconClickable_UC.TabIndex = 24;
            this.Done_iconClickable_UC.TransparentColor = System.Drawing.Color.White;
            this.Done_iconClickable_UC.Click += new System.EventHandler(this.Done_iconClickable_UC_Click);
            // 
            // OpenCover_iconClickable_UC
            // 
            this.OpenCover_iconClickable_UC.Anchor = (System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left));
            this.OpenCover_iconClickable_UC.BackColor = System.Drawing.Color.Ivory;
            this.OpenCover_iconClickable_UC.DisabledImage = null;
            this.OpenCover_iconClickable_UC.EnabledImage = ((Image)(resources.GetObject("OpenCover_iconClickable_UC.EnabledImage")));
            this.OpenCover_iconClickable_UC.ForeColor = System.Drawing.Color.FromArgb(0, 0, 0);
            this.OpenCover_iconClickable_UC.GrayscaleLevel = 3;
            this.OpenCover_iconClickable_UC.IconName = "Open";
            this.OpenCover_iconClickable_UC.IconNameVisible = true;
            this.OpenCover_iconClickable_UC.Location = new System.Drawing.Point(18, 174);
            this.OpenCover_iconClickable_UC.Name = "OpenCover_iconClickable_UC";
            this.OpenCover_iconClickable_UC.Size = new System.Drawing.Size(64, 64);
            this.OpenCover_iconClickable_UC.TabIndex = 33;
            this.OpenCover_iconClickable_UC.TransparentColor = System.Drawing.Color.White;
            this.OpenCover_iconClickable_UC.Visible = false;
            this.OpenCover_iconClickable_UC.Click += new System.EventHandler(this.OpenCover_iconClickable_UC_Click);
            // 
            // PrintheadSetup_iconClickable_UC
            // 
            this.PrintheadSetup_iconClickable_UC.Anchor = (System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left));
            this.PrintheadSetup_iconClickable_UC.BackColor = System.Drawing.Color.Ivory;
            this.PrintheadSetup_iconClickable_UC.DisabledImage = null;
            this.PrintheadSetup_iconClickable_UC.Enabled = false;
            this.PrintheadSetup_iconClickable_UC.EnabledImage = ((Image)(resources.GetObject("PrintheadSetup_iconClickable_UC.EnabledImage")));
            this.PrintheadSetup_iconClickable_UC.ForeColor = System.Drawing.Color.FromArgb(0, 0, 0);
            this.PrintheadSetup_iconClickable_UC.GrayscaleLevel = 3;
            this.PrintheadSetup_iconClickable_UC.IconName = "Setup";
            this.PrintheadSetup_iconClickable_UC.IconNameVisible = true;
            this.PrintheadSetup_iconClickable_UC.Location = new System.Drawing.Point(363, 174);
            this.PrintheadSetup_iconClickable_UC.Name = "PrintheadSetup_iconClickable_UC";
            this.PrintheadSetup_iconClickable_UC.Size = new System.Drawing.Size(64, 64);
            this.PrintheadSetup_iconClickable_UC.TabIndex = 7;
            this.PrintheadSetup_iconClickable_UC.TransparentColor = System.Drawing.Color.White;
            this.PrintheadSetup_iconClickable_UC.Visible = false;
            this.PrintheadSetup_iconClickable_UC.Click += new System.EventHandler(this.PrintheadSetup_iconClickable_UC_Click);
            // 
            // PrintheadReplace_Form
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.Color.Ivory;
            this.ClientSize = new System.Drawing.Size(438, 250);
            this.ControlBox = false;
            this.Controls.Add(this.PreviousImage_iconClickable_UC);
            this.Controls.Add(this.NextImage_iconClickable_UC);
            this.Controls.Add(this.PrintheadReplace_readyStatus_48x48_UC);
            this.Controls.Add(this.Done_iconClickable_UC);
            this.Controls.Add(this.ReplaceJetExplanation_label);
            this.Controls.Add(this.separator_panel);
            this.Controls.Add(this.OpenCover_iconClickable_UC);
            this.Controls.Add(this.PrintheadSetup_iconClickable_UC);
            this.Controls.Add(this.ImageFootprint_panel);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "PrintheadReplace_Form";
            this.Text = "Printhead Replace";
            this.Load += new System.EventHandler(this.PrintheadReplace_Form_Load);
            this.ResumeLayout(false);
        }

        private void MyDispose()
        {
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
        }

        /// <summary>
        /// Last index whose caption was loaded; comparing against it keeps UpdateAllData from
        /// resetting text and repainting when nothing moved.
        /// </summary>
        private int m_imageIndexLast = c_NoImage;
        /// <summary>
        /// Sixteen captions, one per step index, from the intro at 0 to the completion message at
        /// 15.
        /// </summary>
        private string[] m_replaceJetText = new string[]
        {
            "Reference STB-071, \"Procedure for Replacing the 3Z Series Printhead\" for " +
            "complete instructions.",

            "Step 1) Remove the two (2) screws (blue) securing the heated-line-housing (" +
            "red), and lift the housing from the assembly.",

            "Step 2) Rotate the purge spout reinforcement bar (red) away from the Build " +
            "or Support printhead to be replaced.",

            "Step 3) Unscrew the heated line junction (red) from the top of the printhead (" +
            "blue) and lift to separate from printhead.",

            "Step 4) Release the printhead (blue) by loosening the three (3) printhead " +
            "holding screws (red).",

            "Step 5) Grasp the sides of printhead (blue) as shown (yellow) and gently " +
            "pull the printhead from the socket.",

            "Step 6) Remove the protective covering (red) from the new printhead.",

            "Step 7) Holding the new printhead as shown (yellow), gently insert the printhead " +
            "into socket.",

            "Step 8) Fasten the printhead, by tightening the three (3) printhead holding screws (red).  " +
            "Do not over tighten.",

            "Step 9) Attach the heated-line (red) ensuring the inner clear plastic " +
            "tubing fits tightly onto the printhead spout (green).",

            "Step 10) Hand tighten the heated-line-connector (red) to the top of the printhead (blue).",

            "Step 11) Position the heated-line-chain (red) in the slot atop the carriage assembly and...",

            "Step 12) Route the ribbon cable as shown (red) and position the heated-line-housing (removed in step 1) over ribbon and chain.",

            "Step 13) Screw the heated-line-housing (red) to the top of the carriage " +
            "assembly and tighten.",

            "Step 14) Rotate the printhead reinforcement bar (red) into position to lock " +
            "the printheads in place.",

            "Replacement complete.  Close cover and press \"Done\" to exit form.  Run the printhead Setup " +
            "process to ready the printhead.",
        };

        /// <summary>
        /// The jet kind chosen here decides which build or support command Done and Setup send.
        /// </summary>
        public PrintheadReplace_Form(EZPstatus EZPstatus, JetKind_t whichJet)
        {
            InitializeComponent();

            m_EZPstatus = EZPstatus;
            m_whichJet = whichJet;

            // Fills the image table by step index; steps 1 and 13, 4 and 8, and 5 and 7 show the
            // same picture.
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
        }

        private void PrintheadReplace_Form_Load(object sender, EventArgs e)
        {
            SuspendLayout();

            // Centers the form on the primary screen: for example an 800-pixel-wide screen at X 0
            // and a form 448 wide gives X = (800 - 448) / 2 = 176.
            Point primaryScreenLocation = m_EZPstatus.GetPrimaryScreenLocation();
            Size primaryScreenSize = m_EZPstatus.GetPrimaryScreenSize();
            this.Location = new Point(primaryScreenLocation.X +
                (primaryScreenSize.Width- Width)/2,
                primaryScreenLocation.Y +
                (primaryScreenSize.Height - Height)/2);

            ImageFootprint_panel.Visible = false;
            UpdateAllData();

            // Done stays disabled until the countdown reaches zero and the tick handler calls
            // UpdateAllData again.
            Done_iconClickable_UC.Enabled = false;

            m_reenableTimer = c_Step10_SecureHeatedLine; // 5 seconds
            PrintheadReplaceUpdate_timer.Enabled = true;

            ResumeLayout();
        }

        public bool OwnedBySystemStateForm
        {
            get { return m_ownedBySystemStateForm; }
            set { m_ownedBySystemStateForm = value; }
        }

        public void CloseOutForm()
        {
            PrintheadReplaceUpdate_timer.Enabled = false;
            this.Close();
            this.Dispose();
        }

        public void UpdateAllData()
        {
            SuspendLayout();

            // Button states are only refreshed once the countdown has run out, so a button a click
            // just disabled stays off while the count is positive.
            if (m_reenableTimer <= 0)
            {
                OpenCover_iconClickable_UC.Enabled = m_EZPstatus.GetSystemCoverOpenAllowed();
                PrintheadSetup_iconClickable_UC.Enabled =
                    m_EZPstatus.GetSystemJetSetupAllowed();
                // Previous needs a step before the current one, and Next stops at the completion
                // step 15.
                PreviousImage_iconClickable_UC.Enabled = m_imageIndex > 0;
                NextImage_iconClickable_UC.Enabled =
                    m_imageIndex < c_Step15_ReplacementComplete;
                Done_iconClickable_UC.Enabled = true;
            }

            if (m_imageIndexLast != m_imageIndex)
            {
                m_imageIndexLast = m_imageIndex;
                ReplaceJetExplanation_label.Text = m_replaceJetText[m_imageIndex];

                // The image is drawn by OnPaint rather than by a control, so the form must be
                // invalidated for the new step's picture to appear.
                Invalidate();
            }

            ResumeLayout();
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            if (m_images != null)
            {
                if ((m_imageIndex >= 0) && (m_imageIndex < c_imageCount))
                {
                    try
                    {

                        if (m_images[m_imageIndex] != null)
                        {
                            // Offsets the image by half the size difference from the panel: a
                            // 254x180 image in the 246x186 panel at (97, 14) lands at X = (246 -
                            // 254) / 2 + 97 = 93 and Y = (186 - 180) / 2 + 14 = 17.
                            Rectangle imageRectangle = new Rectangle(
                                (ImageFootprint_panel.Width - m_images[m_imageIndex].Width) / 2 +
                                ImageFootprint_panel.Left,
                                (ImageFootprint_panel.Height - m_images[m_imageIndex].Height) / 2 +
                                ImageFootprint_panel.Top,
                                m_images[m_imageIndex].Width, m_images[m_imageIndex].Height);

                            e.Graphics.DrawImage(m_images[m_imageIndex], imageRectangle.Left, imageRectangle.Top);
                        }
                    }
                    catch (Exception exception)
                    {
                        // A drawing failure is kept in m_exceptionMessage instead of leaving the
                        // paint handler.
                        m_exceptionMessage = exception.ToString();
                    }
                }
            }
        }

        private void PrintheadReplaceUpdate_timer_Tick(object sender, EventArgs e)
        {
            // A tick can still arrive after CloseOutForm disposed the form, so the timer is
            // stopped here and nothing else runs.
            if (this.IsDisposed)
            {
                PrintheadReplaceUpdate_timer.Enabled = false;
                return;
            }

            // For a count of 2, the first tick leaves 1, the second leaves 0 and calls
            // UpdateAllData, about one second after the click; the next tick moves it to -1, after
            // which nothing happens.
            if (m_reenableTimer >= 0)
            {
                m_reenableTimer--;

                if (m_reenableTimer == 0)
                {
                    UpdateAllData();
                }
            }
        }

        private void Done_iconClickable_UC_Click(object sender, EventArgs e)
        {
            // Only the two known jet kinds send a command; any other value just closes the form.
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
        }

        private void OpenCover_iconClickable_UC_Click(object sender, EventArgs e)
        {
            // Disabled at once; a count of 3 re-enables it about 1.5 seconds later, and then only
            // if EZPstatus still allows opening the cover.
            OpenCover_iconClickable_UC.Enabled = false;
            m_reenableTimer = 3;
            m_EZPstatus.CmdCoverOpen();
        }

        private void PreviousImage_iconClickable_UC_Click(object sender, EventArgs e)
        {
            PreviousImage_iconClickable_UC.Enabled = false;
            // Two ticks, about one second, before UpdateAllData may turn the buttons back on.
            m_reenableTimer = 2;

            if (m_imageIndex > 0)
            {
                m_imageIndex--;
            }

            // Called at once so the caption and image change immediately, although the buttons
            // stay as set until the countdown ends.
            UpdateAllData();
        }

        private void NextImage_iconClickable_UC_Click(object sender, EventArgs e)
        {
            // Re-enabled by UpdateAllData after two ticks, and then only while the step is below
            // 15.
            NextImage_iconClickable_UC.Enabled = false;
            m_reenableTimer = 2;

            if (m_imageIndex < c_imageCount)
            {
                m_imageIndex++;
            }

            UpdateAllData();
        }

        private void PrintheadSetup_iconClickable_UC_Click(object sender, EventArgs e)
        {
            // Blocked for three ticks, after which EZPstatus decides through
            // GetSystemJetSetupAllowed whether Setup can be pressed again.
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
        }
    }
}
