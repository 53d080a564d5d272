/*
 * Shows maintenance controls for one printhead, build or support, and sends the printer commands
 * the user picks. The constructor stores the shared status object and the requested jet. The Load
 * handler centers the form, settles which jet to show, stacks the build and support panels in one
 * spot and starts a 250 ms timer. Each tick calls UpdateAllData, which enables the action icons
 * from the system's permissions and refreshes voltages, hours, serial numbers, the status icon and
 * the explanation text when the jet devices report new data. Closing normally hides the form
 * instead of disposing it, and also closes the calibration and info forms that EZPstatus holds.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Imaging;
using System.Windows.Forms;

namespace CallaLio
{
    // The PrintheadMaintenance Form class is designed as a non-modal form that allows
    // the user basic access to access basic Printhead maintenance capabilities.
    public class PrintheadMaintenance_Form : Form
    {
        private IContainer components;
        /// <summary>
        /// Set to 250 ms in InitializeComponent, enabled at the end of Load, switched by
        /// SetHibernate and turned off before the form is disposed.
        /// </summary>
        private System.Windows.Forms.Timer UpdatePrintheadMaintenance_timer;
        private IconClickable_UC Done_iconClickable_UC;
        private IconClickable_UC SupportJetTest_iconClickable_UC;
        private IconClickable_UC SupportJetWipe_iconClickable_UC;
        private IconClickable_UC SupportJetPurge_iconClickable_UC;
        private IconClickable_UC SupportJetFirePurge_iconClickable_UC;
        private Panel separator_panel;
        /// <summary>
        /// Shows the state of the selected jet, and its material kind follows the selection;
        /// clicking it opens the printhead info form.
        /// </summary>
        private PrintheadStatusIcon48x48_UC Jet_PrintheadStatusIcon48x48_UC;
        private IconClickable_UC BuildJetFirePurge_iconClickable_UC;
        private IconClickable_UC BuildJetPurge_iconClickable_UC;
        private IconClickable_UC BuildJetWipe_iconClickable_UC;
        private IconClickable_UC BuildJetTest_iconClickable_UC;
        private IconClickable_UC OpenCover_iconClickable_UC;
        /// <summary>
        /// Starts hidden; Load moves it onto JetInfoSupport_panel's location, so
        /// SetFormForSelectedJet only has to choose which one is visible.
        /// </summary>
        private Panel JetInfoBuild_panel;
        private Label BldJetHighVolVoltages_label;
        private PictureBox BldJet_pictureBox;
        private Label BldJetLowVolVoltages_label;
        private Label BldJetSN_label;
        private Label JetExplanation_label;
        private IconClickable_UC JetActionStop_iconClickable_UC;
        private IconClickable_UC BuildJetFire_iconClickable_UC;
        private IconClickable_UC SupportJetFire_iconClickable_UC;
        private Panel JetInfoSupport_panel;
        private Label SptJetLowVolVoltages_label;
        private Label SptJetSN_label;
        private Label SptJetHighVolVoltages_label;
        private PictureBox SptJet_pictureBox;
        private IconClickable_UC MoreInfo_iconClickable_UC;
        /// <summary>
        /// Load moves this panel onto JetActionsSupport_panel's location, so only the selected
        /// jet's action icons show.
        /// </summary>
        private Panel JetActionsBuild_panel;
        private Panel JetActionsSupport_panel;
        private IconClickable_UC SupportJetMultiTest_iconClickable_UC;
        private IconClickable_UC BuildJetMultiTest_iconClickable_UC;
        private Label BldJetOpHours_label;
        private Label SptJetOpHours_label;

        /// <summary>
        /// Besides status and permission queries, this object holds the shared references to the
        /// calibration and info secondary forms, which this form creates, wakes and closes.
        /// </summary>
        private EZPstatus m_EZPstatus;   // reference to the EZPstatus class
        /// <summary>
        /// Assigned only in Load, so UpdateAllData and the timer depend on Load having run first.
        /// </summary>
        private JetDevices m_jetDevices;    // reference to the Jet Devices
        /// <summary>
        /// JetNone at construction means Load takes the user's current selection from the jet
        /// devices; SetFormForSelectedJet accepts only JetBld or JetSpt.
        /// </summary>
        private JetKind_t m_selectedJet;
        
        /// <summary>
        /// Guards UpdateAllData against a second tick starting while one is still running.
        /// </summary>
        private bool m_timerTickActive;
        /// <summary>
        /// Counts the ticks that were skipped because the previous one was still active; nothing in
        /// this class reads it.
        /// </summary>
        private uint m_updateTimerMultipleHitCount;

        /// <summary>
        /// Computed once in Load and restored each time the form wakes from hibernation.
        /// </summary>
        private System.Drawing.Point m_screenLocation;

        // Color values and states for the various Printhead Actions
        private const int c_NoImage = -1;
        private const int c_JetStatusUnknown = 0;
        private const int c_AllIsWell = 1;
        private const int c_JetTestPassedBld = 2;
        private const int c_JetTestPassedSpt = 3;
        private const int c_JetTestFailedBld = 4;
        private const int c_JetTestFailedSpt = 5;
        private const int c_JetRecoverBld = 6;
        private const int c_JetRecoverSpt = 7;
        private const int c_UserReplaceCap = 8;
        /// <summary>
        /// Sizes m_images, so every index from c_JetStatusUnknown (0) through c_UserReplaceCap (8)
        /// has a slot; c_NoImage at -1 lies outside the array.
        /// </summary>
        private const int c_imageCount = 9;
        /// <summary>
        /// While true, CloseOutForm hides the form through SetHibernate instead of closing and
        /// disposing it; nothing in this class changes it.
        /// </summary>
        private bool m_formUsingHibernate = true;
        private Color c_transparentColor = Color.White;
        private ImageAttributes imAttrib = new ImageAttributes();
        private Image[] m_images;

        private const int c_JetFault = -1;
        private const int c_UserReplaceJet = -1;
        private const int c_JetPurgeActive = -1;
        private const int c_JetFirePurgeActive = -1;
        private const int c_JetWipeActive = -1;
        private const int c_JetTestActive = -1;
        /// <summary>
        /// Passed by ref to m_jetDevices.GetDirtyData; the status icon and explanation text are
        /// refreshed only when that call returns true. Reset to zero on Load and on waking.
        /// </summary>
        private uint m_jetDirtyDataCount = 0;
        /// <summary>
        /// Same role as m_jetDirtyDataCount but for GetDirtyDataJetCalJetMemory, which gates the
        /// voltage, hours and serial-number labels.
        /// </summary>
        private uint m_jetCalJetMemoryDirtyDataCount = 0;

        private bool m_ownedBySystemStateForm = false;
        /// <summary>
        /// True while the form is hidden and its timer stopped; set only by SetHibernate.
        /// </summary>
        private bool m_hibernating = false;

        /// <summary>
        /// Only stores the references and builds the controls; nothing reads the jet devices until
        /// Load.
        /// </summary>
        public PrintheadMaintenance_Form(EZPstatus EZPstatus, JetKind_t whichJet)
        {
            // create reference 
            m_EZPstatus = EZPstatus;
            m_selectedJet = whichJet;
            InitializeComponent();
        }

        /// <summary>
        /// Places the build and support panels at different spots and leaves both info panels, both
        /// Fire icons and the Stop icon hidden; Load and SetFormForSelectedJet decide what finally
        /// shows.
        /// </summary>
        private void InitializeComponent()
        {
            ComponentResourceManager resources = new ComponentResourceManager(typeof(PrintheadMaintenance_Form));
            this.UpdatePrintheadMaintenance_timer = new System.Windows.Forms.Timer();
            this.separator_panel = new Panel();
            this.JetInfoBuild_panel = new Panel();
            this.BldJetOpHours_label = new Label();
            this.BldJetLowVolVoltages_label = new Label();
            this.BldJetSN_label = new Label();
            this.BldJet_pictureBox = new PictureBox();
            this.BldJetHighVolVoltages_label = new Label();
            this.JetExplanation_label = new Label();
            this.JetInfoSupport_panel = new Panel();
            this.SptJetOpHours_label = new Label();
            this.SptJetLowVolVoltages_label = new Label();
            this.SptJetSN_label = new Label();
            this.SptJetHighVolVoltages_label = new Label();
            this.SptJet_pictureBox = new PictureBox();
            this.JetActionsBuild_panel = new Panel();
            this.BuildJetMultiTest_iconClickable_UC = new IconClickable_UC();
            this.BuildJetFire_iconClickable_UC = new IconClickable_UC();
            this.BuildJetWipe_iconClickable_UC = new IconClickable_UC();
            this.BuildJetTest_iconClickable_UC = new IconClickable_UC();
            this.BuildJetFirePurge_iconClickable_UC = new IconClickable_UC();
            this.BuildJetPurge_iconClickable_UC = new IconClickable_UC();
            this.JetActionsSupport_panel = new Panel();
            this.SupportJetMultiTest_iconClickable_UC = new IconClickable_UC();
            this.SupportJetWipe_iconClickable_UC = new IconClickable_UC();
            this.SupportJetFirePurge_iconClickable_UC = new IconClickable_UC();
            this.SupportJetFire_iconClickable_UC = new IconClickable_UC();
            this.SupportJetPurge_iconClickable_UC = new IconClickable_UC();
            this.SupportJetTest_iconClickable_UC = new IconClickable_UC();
            this.MoreInfo_iconClickable_UC = new IconClickable_UC();
            this.Jet_PrintheadStatusIcon48x48_UC = new PrintheadStatusIcon48x48_UC();
            this.OpenCover_iconClickable_UC = new IconClickable_UC();
            this.Done_iconClickable_UC = new IconClickable_UC();
            this.JetActionStop_iconClickable_UC = new IconClickable_UC();
            this.JetInfoBuild_panel.SuspendLayout();
            this.JetInfoSupport_panel.SuspendLayout();
            this.JetActionsBuild_panel.SuspendLayout();
            this.JetActionsSupport_panel.SuspendLayout();
            this.SuspendLayout();
            // 
            // UpdatePrintheadMaintenance_timer
            // 
            this.UpdatePrintheadMaintenance_timer.Interval = 250;
            this.UpdatePrintheadMaintenance_timer.Tick += new EventHandler(this.UpdatePrintheadMaintenance_timer_Tick);
            // 
            // separator_panel
            // 
            this.separator_panel.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            this.separator_panel.BackColor = SystemColors.ControlDarkDark;
            this.separator_panel.Location = new Point(18, 83);
            this.separator_panel.Name = "separator_panel";
            this.separator_panel.Size = new Size(409, 2);
            // 
            // JetInfoBuild_panel
            // 
            this.JetInfoBuild_panel.Anchor = AnchorStyles.Top;
            this.JetInfoBuild_panel.BackColor = Color.Ivory;
            this.JetInfoBuild_panel.Controls.Add(this.BldJetOpHours_label);
            this.JetInfoBuild_panel.Controls.Add(this.BldJetLowVolVoltages_label);
            this.JetInfoBuild_panel.Controls.Add(this.BldJetSN_label);
            this.JetInfoBuild_panel.Controls.Add(this.BldJet_pictureBox);
            this.JetInfoBuild_panel.Controls.Add(this.BldJetHighVolVoltages_label);
            this.JetInfoBuild_panel.Location = new Point(78, 12);
            this.JetInfoBuild_panel.Name = "JetInfoBuild_panel";
            this.JetInfoBuild_panel.Size = new Size(260, 52);
            this.JetInfoBuild_panel.Visible = false;
            // 
            // BldJetOpHours_label
            // 
            this.BldJetOpHours_label.Font = new Font("Tahoma", 8F, FontStyle.Regular);
            this.BldJetOpHours_label.Location = new Point(53, 35);
            this.BldJetOpHours_label.Name = "BldJetOpHours_label";
            this.BldJetOpHours_label.Size = new Size(85, 14);
            this.BldJetOpHours_label.Text = "Op Hrs:";
            this.BldJetOpHours_label.TextAlign = ContentAlignment.TopCenter;
            // 
            // BldJetLowVolVoltages_label
            // 
            this.BldJetLowVolVoltages_label.Font = new Font("Tahoma", 8F, FontStyle.Regular);
            this.BldJetLowVolVoltages_label.Location = new Point(53, 21);
            this.BldJetLowVolVoltages_label.Name = "BldJetLowVolVoltages_label";
            this.BldJetLowVolVoltages_label.Size = new Size(115, 14);
            this.BldJetLowVolVoltages_label.Text = "L --.-v (--.-/ --.-)";
            this.BldJetLowVolVoltages_label.TextAlign = ContentAlignment.TopCenter;
            // 
            // BldJetSN_label
            // 
            this.BldJetSN_label.Font = new Font("Tahoma", 8F, FontStyle.Regular);
            this.BldJetSN_label.Location = new Point(170, 7);
            this.BldJetSN_label.Name = "BldJetSN_label";
            this.BldJetSN_label.Size = new Size(85, 14);
            this.BldJetSN_label.Text = "sn E1#####P";
            this.BldJetSN_label.TextAlign = ContentAlignment.TopCenter;
            // 
            // BldJet_pictureBox
            // 
            this.BldJet_pictureBox.Image = (Image)resources.GetObject("BldJet_pictureBox.Image");
            this.BldJet_pictureBox.Location = new Point(8, 11);
            this.BldJet_pictureBox.Name = "BldJet_pictureBox";
            this.BldJet_pictureBox.Size = new Size(32, 32);
            // 
            // BldJetHighVolVoltages_label
            // 
            this.BldJetHighVolVoltages_label.Font = new Font("Tahoma", 8F, FontStyle.Regular);
            this.BldJetHighVolVoltages_label.Location = new Point(53, 7);
            this.BldJetHighVolVoltages_label.Name = "BldJetHighVolVoltages_label";
            this.BldJetHighVolVoltages_label.Size = new Size(115, 14);
            this.BldJetHighVolVoltages_label.Text = "H --.-v (--.-/ --.-)";
            this.BldJetHighVolVoltages_label.TextAlign = ContentAlignment.TopCenter;
            // 
            // JetExplanation_label
            // 
            this.JetExplanation_label.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            this.JetExplanation_label.BackColor = Color.Ivory;
            this.JetExplanation_label.Location = new Point(75, 64);
            this.JetExplanation_label.Name = "JetExplanation_label";
            this.JetExplanation_label.Size = new Size(355, 18);
            this.JetExplanation_label.Text = "printhead status";
            this.JetExplanation_label.TextAlign = ContentAlignment.TopCenter;
            // 
            // JetInfoSupport_panel
            // 
            this.JetInfoSupport_panel.Anchor = AnchorStyles.Top;
            this.JetInfoSupport_panel.BackColor = Color.Ivory;
            this.JetInfoSupport_panel.Controls.Add(this.SptJetOpHours_label);
            this.JetInfoSupport_panel.Controls.Add(this.SptJetLowVolVoltages_label);
            this.JetInfoSupport_panel.Controls.Add(this.SptJetSN_label);
            this.JetInfoSupport_panel.Controls.Add(this.SptJetHighVolVoltages_label);
            this.JetInfoSupport_panel.Controls.Add(this.SptJet_pictureBox);
            this.JetInfoSupport_panel.Location = new Point(103, 5);
            this.JetInfoSupport_panel.Name = "JetInfoSupport_panel";
            this.JetInfoSupport_panel.Size = new Size(260, 52);
            this.JetInfoSupport_panel.Visible = false;
            // 
            // SptJetOpHours_label
            // 
            this.SptJetOpHours_label.Font = new Font("Tahoma", 8F, FontStyle.Regular);
            this.SptJetOpHours_label.Location = new Point(53, 35);
            this.SptJetOpHours_label.Name = "SptJetOpHours_label";
            this.SptJetOpHours_label.Size = new Size(85, 14);
            this.SptJetOpHours_label.Text = "Op Hrs:";
            this.SptJetOpHours_label.TextAlign = ContentAlignment.TopCenter;
            // 
            // SptJetLowVolVoltages_label
            // 
            this.SptJetLowVolVoltages_label.Font = new Font("Tahoma", 8F, FontStyle.Regular);
            this.SptJetLowVolVoltages_label.Location = new Point(53, 21);
            this.SptJetLowVolVoltages_label.Name = "SptJetLowVolVoltages_label";
            this.SptJetLowVolVoltages_label.Size = new Size(115, 14);
            this.SptJetLowVolVoltages_label.Text = "L --.-v (--.-/ --.-)";
            this.SptJetLowVolVoltages_label.TextAlign = ContentAlignment.TopCenter;
            // 
            // SptJetSN_label
            // 
            this.SptJetSN_label.Font = new Font("Tahoma", 8F, FontStyle.Regular);
            this.SptJetSN_label.Location = new Point(170, 7);
            this.SptJetSN_label.Name = "SptJetSN_label";
            this.SptJetSN_label.Size = new Size(85, 14);
            this.SptJetSN_label.Text = "sn E2#####P";
            this.SptJetSN_label.TextAlign = ContentAlignment.TopCenter;
            // 
            // SptJetHighVolVoltages_label
            // 
            this.SptJetHighVolVoltages_label.Font = new Font("Tahoma", 8F, FontStyle.Regular);
            this.SptJetHighVolVoltages_label.Location = new Point(53, 7);
            this.SptJetHighVolVoltages_label.Name = "SptJetHighVolVoltages_label";
            this.SptJetHighVolVoltages_label.Size = new Size(115, 14);
            this.SptJetHighVolVoltages_label.Text = "H --.-v (--.-/ --.-)";
            this.SptJetHighVolVoltages_label.TextAlign = ContentAlignment.TopCenter;
            // 
            // SptJet_pictureBox
            // 
            this.SptJet_pictureBox.Image = (Image)resources.GetObject("SptJet_pictureBox.Image");
            this.SptJet_pictureBox.Location = new Point(8, 11);
            this.SptJet_pictureBox.Name = "SptJet_pictureBox";
            this.SptJet_pictureBox.Size = new Size(32, 32);
            // 
            // JetActionsBuild_panel
            // 
            this.JetActionsBuild_panel.BackColor = Color.Ivory;
            this.JetActionsBuild_panel.Controls.Add(this.BuildJetMultiTest_iconClickable_UC);
            this.JetActionsBuild_panel.Controls.Add(this.BuildJetFire_iconClickable_UC);
            this.JetActionsBuild_panel.Controls.Add(this.BuildJetWipe_iconClickable_UC);
            this.JetActionsBuild_panel.Controls.Add(this.BuildJetTest_iconClickable_UC);
            this.JetActionsBuild_panel.Controls.Add(this.BuildJetFirePurge_iconClickable_UC);
            this.JetActionsBuild_panel.Controls.Add(this.BuildJetPurge_iconClickable_UC);
            this.JetActionsBuild_panel.Location = new Point(120, 90);
            this.JetActionsBuild_panel.Name = "JetActionsBuild_panel";
            this.JetActionsBuild_panel.Size = new Size(282, 143);
            // 
            // BuildJetMultiTest_iconClickable_UC
            // 
            this.BuildJetMultiTest_iconClickable_UC.BackColor = Color.Ivory;
            this.BuildJetMultiTest_iconClickable_UC.DisabledImage = null;
            this.BuildJetMultiTest_iconClickable_UC.EnabledImage = (Image)resources.GetObject("BuildJetMultiTest_iconClickable_UC.EnabledImage");
            this.BuildJetMultiTest_iconClickable_UC.IconName = "Multi-Test";
            this.BuildJetMultiTest_iconClickable_UC.IconNameVisible = true;
            this.BuildJetMultiTest_iconClickable_UC.Location = new Point(144, 3);
            this.BuildJetMultiTest_iconClickable_UC.Name = "BuildJetMultiTest_iconClickable_UC";
            this.BuildJetMultiTest_iconClickable_UC.Size = new Size(64, 64);
            this.BuildJetMultiTest_iconClickable_UC.TabIndex = 6;
            this.BuildJetMultiTest_iconClickable_UC.TransparentColor = Color.White;
            this.BuildJetMultiTest_iconClickable_UC.Click += new EventHandler(this.BuildJetMultiTest_iconClickable_UC_Click);
            // 
            // BuildJetFire_iconClickable_UC
            // 
            this.BuildJetFire_iconClickable_UC.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            this.BuildJetFire_iconClickable_UC.BackColor = Color.Ivory;
            this.BuildJetFire_iconClickable_UC.DisabledImage = null;
            this.BuildJetFire_iconClickable_UC.EnabledImage = (Image)resources.GetObject("BuildJetFire_iconClickable_UC.EnabledImage");
            this.BuildJetFire_iconClickable_UC.IconName = "Fire";
            this.BuildJetFire_iconClickable_UC.IconNameVisible = true;
            this.BuildJetFire_iconClickable_UC.Location = new Point(215, 3);
            this.BuildJetFire_iconClickable_UC.Name = "BuildJetFire_iconClickable_UC";
            this.BuildJetFire_iconClickable_UC.Size = new Size(64, 64);
            this.BuildJetFire_iconClickable_UC.TabIndex = 5;
            this.BuildJetFire_iconClickable_UC.TransparentColor = Color.White;
            this.BuildJetFire_iconClickable_UC.Visible = false;
            this.BuildJetFire_iconClickable_UC.Click += new EventHandler(this.BuildJetFire_iconClickable_UC_Click);
            // 
            // BuildJetWipe_iconClickable_UC
            // 
            this.BuildJetWipe_iconClickable_UC.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            this.BuildJetWipe_iconClickable_UC.BackColor = Color.Ivory;
            this.BuildJetWipe_iconClickable_UC.DisabledImage = null;
            this.BuildJetWipe_iconClickable_UC.EnabledImage = (Image)resources.GetObject("BuildJetWipe_iconClickable_UC.EnabledImage");
            this.BuildJetWipe_iconClickable_UC.IconName = "Wipe";
            this.BuildJetWipe_iconClickable_UC.IconNameVisible = true;
            this.BuildJetWipe_iconClickable_UC.Location = new Point(180, 73);
            this.BuildJetWipe_iconClickable_UC.Name = "BuildJetWipe_iconClickable_UC";
            this.BuildJetWipe_iconClickable_UC.Size = new Size(64, 64);
            this.BuildJetWipe_iconClickable_UC.TabIndex = 2;
            this.BuildJetWipe_iconClickable_UC.TransparentColor = Color.White;
            this.BuildJetWipe_iconClickable_UC.Click += new EventHandler(this.BuildJetWipe_iconClickable_UC_Click);
            // 
            // BuildJetTest_iconClickable_UC
            // 
            this.BuildJetTest_iconClickable_UC.BackColor = Color.Ivory;
            this.BuildJetTest_iconClickable_UC.DisabledImage = null;
            this.BuildJetTest_iconClickable_UC.EnabledImage = (Image)resources.GetObject("BuildJetTest_iconClickable_UC.EnabledImage");
            this.BuildJetTest_iconClickable_UC.IconName = "Test";
            this.BuildJetTest_iconClickable_UC.IconNameVisible = true;
            this.BuildJetTest_iconClickable_UC.Location = new Point(72, 3);
            this.BuildJetTest_iconClickable_UC.Name = "BuildJetTest_iconClickable_UC";
            this.BuildJetTest_iconClickable_UC.Size = new Size(64, 64);
            this.BuildJetTest_iconClickable_UC.TabIndex = 1;
            this.BuildJetTest_iconClickable_UC.TransparentColor = Color.White;
            this.BuildJetTest_iconClickable_UC.Click += new EventHandler(this.BuildJetTest_iconClickable_UC_Click);
            // 
            // BuildJetFirePurge_iconClickable_UC
            // 
            this.BuildJetFirePurge_iconClickable_UC.BackColor = Color.Ivory;
            this.BuildJetFirePurge_iconClickable_UC.DisabledImage = null;
            this.BuildJetFirePurge_iconClickable_UC.EnabledImage = (Image)resources.GetObject("BuildJetFirePurge_iconClickable_UC.EnabledImage");
            this.BuildJetFirePurge_iconClickable_UC.IconName = "Fire/Purge";
            this.BuildJetFirePurge_iconClickable_UC.IconNameVisible = true;
            this.BuildJetFirePurge_iconClickable_UC.Location = new Point(108, 73);
            this.BuildJetFirePurge_iconClickable_UC.Name = "BuildJetFirePurge_iconClickable_UC";
            this.BuildJetFirePurge_iconClickable_UC.Size = new Size(64, 64);
            this.BuildJetFirePurge_iconClickable_UC.TabIndex = 4;
            this.BuildJetFirePurge_iconClickable_UC.TransparentColor = Color.White;
            this.BuildJetFirePurge_iconClickable_UC.Click += new EventHandler(this.BuildJetFirePurge_iconClickable_UC_Click);
            // 
            // BuildJetPurge_iconClickable_UC
            // 
            this.BuildJetPurge_iconClickable_UC.BackColor = Color.Ivory;
            this.BuildJetPurge_iconClickable_UC.DisabledImage = null;
            this.BuildJetPurge_iconClickable_UC.EnabledImage = (Image)resources.GetObject("BuildJetPurge_iconClickable_UC.EnabledImage");
            this.BuildJetPurge_iconClickable_UC.IconName = "Purge";
            this.BuildJetPurge_iconClickable_UC.IconNameVisible = true;
            this.BuildJetPurge_iconClickable_UC.Location = new Point(36, 73);
            this.BuildJetPurge_iconClickable_UC.Name = "BuildJetPurge_iconClickable_UC";
            this.BuildJetPurge_iconClickable_UC.Size = new Size(64, 64);
            this.BuildJetPurge_iconClickable_UC.TabIndex = 3;
            this.BuildJetPurge_iconClickable_UC.TransparentColor = Color.White;
            this.BuildJetPurge_iconClickable_UC.Click += new EventHandler(this.BuildJetPurge_iconClickable_UC_Click);
            // 
            // JetActionsSupport_panel
            // 
            this.JetActionsSupport_panel.BackColor = Color.Ivory;
            this.JetActionsSupport_panel.Controls.Add(this.SupportJetMultiTest_iconClickable_UC);
            this.JetActionsSupport_panel.Controls.Add(this.SupportJetWipe_iconClickable_UC);
            this.JetActionsSupport_panel.Controls.Add(this.SupportJetFirePurge_iconClickable_UC);
            this.JetActionsSupport_panel.Controls.Add(this.SupportJetFire_iconClickable_UC);
            this.JetActionsSupport_panel.Controls.Add(this.SupportJetPurge_iconClickable_UC);
            this.JetActionsSupport_panel.Controls.Add(this.SupportJetTest_iconClickable_UC);
            this.JetActionsSupport_panel.Location = new Point(90, 90);
            this.JetActionsSupport_panel.Name = "JetActionsSupport_panel";
            this.JetActionsSupport_panel.Size = new Size(282, 143);
            // 
            // SupportJetMultiTest_iconClickable_UC
            // 
            this.SupportJetMultiTest_iconClickable_UC.BackColor = Color.Ivory;
            this.SupportJetMultiTest_iconClickable_UC.DisabledImage = null;
            this.SupportJetMultiTest_iconClickable_UC.EnabledImage = (Image)resources.GetObject("SupportJetMultiTest_iconClickable_UC.EnabledImage");
            this.SupportJetMultiTest_iconClickable_UC.IconName = "Multi-test";
            this.SupportJetMultiTest_iconClickable_UC.IconNameVisible = true;
            this.SupportJetMultiTest_iconClickable_UC.Location = new Point(144, 3);
            this.SupportJetMultiTest_iconClickable_UC.Name = "SupportJetMultiTest_iconClickable_UC";
            this.SupportJetMultiTest_iconClickable_UC.Size = new Size(64, 64);
            this.SupportJetMultiTest_iconClickable_UC.TabIndex = 7;
            this.SupportJetMultiTest_iconClickable_UC.TransparentColor = Color.White;
            this.SupportJetMultiTest_iconClickable_UC.Click += new EventHandler(this.SupportJetMultiTest_iconClickable_UC_Click);
            // 
            // SupportJetWipe_iconClickable_UC
            // 
            this.SupportJetWipe_iconClickable_UC.BackColor = Color.Ivory;
            this.SupportJetWipe_iconClickable_UC.DisabledImage = null;
            this.SupportJetWipe_iconClickable_UC.EnabledImage = (Image)resources.GetObject("SupportJetWipe_iconClickable_UC.EnabledImage");
            this.SupportJetWipe_iconClickable_UC.IconName = "Wipe";
            this.SupportJetWipe_iconClickable_UC.IconNameVisible = true;
            this.SupportJetWipe_iconClickable_UC.Location = new Point(180, 73);
            this.SupportJetWipe_iconClickable_UC.Name = "SupportJetWipe_iconClickable_UC";
            this.SupportJetWipe_iconClickable_UC.Size = new Size(64, 64);
            this.SupportJetWipe_iconClickable_UC.TabIndex = 2;
            this.SupportJetWipe_iconClickable_UC.TransparentColor = Color.White;
            this.SupportJetWipe_iconClickable_UC.Click += new EventHandler(this.SupportJetWipe_iconClickable_UC_click);
            // 
            // SupportJetFirePurge_iconClickable_UC
            // 
            this.SupportJetFirePurge_iconClickable_UC.BackColor = Color.Ivory;
            this.SupportJetFirePurge_iconClickable_UC.DisabledImage = null;
            this.SupportJetFirePurge_iconClickable_UC.EnabledImage = (Image)resources.GetObject("SupportJetFirePurge_iconClickable_UC.EnabledImage");
            this.SupportJetFirePurge_iconClickable_UC.IconName = "Fire/Purge";
            this.SupportJetFirePurge_iconClickable_UC.IconNameVisible = true;
            this.SupportJetFirePurge_iconClickable_UC.Location = new Point(108, 73);
            this.SupportJetFirePurge_iconClickable_UC.Name = "SupportJetFirePurge_iconClickable_UC";
            this.SupportJetFirePurge_iconClickable_UC.Size = new Size(64, 64);
            this.SupportJetFirePurge_iconClickable_UC.TabIndex = 4;
            this.SupportJetFirePurge_iconClickable_UC.TransparentColor = Color.White;
            this.SupportJetFirePurge_iconClickable_UC.Click += new EventHandler(this.SupportJetFirePurge_iconClickable_UC_Click);
            // 
            // SupportJetFire_iconClickable_UC
            // 
            this.SupportJetFire_iconClickable_UC.BackColor = Color.Ivory;
            this.SupportJetFire_iconClickable_UC.DisabledImage = null;
            this.SupportJetFire_iconClickable_UC.EnabledImage = (Image)resources.GetObject("SupportJetFire_iconClickable_UC.EnabledImage");
            this.SupportJetFire_iconClickable_UC.IconName = "Fire";
            this.SupportJetFire_iconClickable_UC.IconNameVisible = true;
            this.SupportJetFire_iconClickable_UC.Location = new Point(211, 3);
            this.SupportJetFire_iconClickable_UC.Name = "SupportJetFire_iconClickable_UC";
            this.SupportJetFire_iconClickable_UC.Size = new Size(64, 64);
            this.SupportJetFire_iconClickable_UC.TabIndex = 6;
            this.SupportJetFire_iconClickable_UC.TransparentColor = Color.White;
            this.SupportJetFire_iconClickable_UC.Visible = false;
            this.SupportJetFire_iconClickable_UC.Click += new EventHandler(this.SupportJetFire_iconClickable_UC_Click);
            // 
            // SupportJetPurge_iconClickable_UC
            // 
            this.SupportJetPurge_iconClickable_UC.BackColor = Color.Ivory;
            this.SupportJetPurge_iconClickable_UC.DisabledImage = null;
            this.SupportJetPurge_iconClickable_UC.EnabledImage = (Image)resources.GetObject("SupportJetPurge_iconClickable_UC.EnabledImage");
            this.SupportJetPurge_iconClickable_UC.IconName = "Purge";
            this.SupportJetPurge_iconClickable_UC.IconNameVisible = true;
            this.SupportJetPurge_iconClickable_UC.Location = new Point(36, 73);
            this.SupportJetPurge_iconClickable_UC.Name = "SupportJetPurge_iconClickable_UC";
            this.SupportJetPurge_iconClickable_UC.Size = new Size(64, 64);
            this.SupportJetPurge_iconClickable_UC.TabIndex = 3;
            this.SupportJetPurge_iconClickable_UC.TransparentColor = Color.White;
            this.SupportJetPurge_iconClickable_UC.Click += new EventHandler(this.SupportJetPurge_iconClickable_UC_Click);
            // 
            // SupportJetTest_iconClickable_UC
            // 
            this.SupportJetTest_iconClickable_UC.BackColor = Color.Ivory;
            this.SupportJetTest_iconClickable_UC.DisabledImage = null;
            this.SupportJetTest_iconClickable_UC.EnabledImage = (Image)resources.GetObject("SupportJetTest_iconClickable_UC.EnabledImage");
            this.SupportJetTest_iconClickable_UC.IconName = "Test";
            this.SupportJetTest_iconClickable_UC.IconNameVisible = true;
            this.SupportJetTest_iconClickable_UC.Location = new Point(72, 3);
            this.SupportJetTest_iconClickable_UC.Name = "SupportJetTest_iconClickable_UC";
            this.SupportJetTest_iconClickable_UC.Size = new Size(64, 64);
            this.SupportJetTest_iconClickable_UC.TabIndex = 1;
            this.SupportJetTest_iconClickable_UC.TransparentColor = Color.White;
            this.SupportJetTest_iconClickable_UC.Click += new EventHandler(this.SupportJetTest_iconClickable_UC_Click);
            // 
            // MoreInfo_iconClickable_UC
            // 
            this.MoreInfo_iconClickable_UC.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            this.MoreInfo_iconClickable_UC.BackColor = Color.Ivory;
            this.MoreInfo_iconClickable_UC.DisabledImage = null;
            this.MoreInfo_iconClickable_UC.EnabledImage = (Image)resources.GetObject("MoreInfo_iconClickable_UC.EnabledImage");
            this.MoreInfo_iconClickable_UC.IconName = "More";
            this.MoreInfo_iconClickable_UC.IconNameVisible = true;
            this.MoreInfo_iconClickable_UC.Location = new Point(371, 169);
            this.MoreInfo_iconClickable_UC.Name = "MoreInfo_iconClickable_UC";
            this.MoreInfo_iconClickable_UC.Size = new Size(64, 64);
            this.MoreInfo_iconClickable_UC.TabIndex = 24;
            this.MoreInfo_iconClickable_UC.TransparentColor = Color.White;
            this.MoreInfo_iconClickable_UC.Click += new EventHandler(this.MoreInfo_iconClickable_UC_Click);
            // 
            // Jet_PrintheadStatusIcon48x48_UC
            // 
            this.Jet_PrintheadStatusIcon48x48_UC.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            this.Jet_PrintheadStatusIcon48x48_UC.BackColor = Color.Ivory;
            this.Jet_PrintheadStatusIcon48x48_UC.BlinkActive = false;
            this.Jet_PrintheadStatusIcon48x48_UC.DisabledImage = null;
            this.Jet_PrintheadStatusIcon48x48_UC.EnabledImage = null;
            this.Jet_PrintheadStatusIcon48x48_UC.IconBlinkEnable = false;
            this.Jet_PrintheadStatusIcon48x48_UC.Location = new Point(385, 10);
            this.Jet_PrintheadStatusIcon48x48_UC.MaterialKind = MaterialKind_t.UnspecifiedMaterial;
            this.Jet_PrintheadStatusIcon48x48_UC.MiniStatus = MiniStatus_UC.MiniStatus_t.Automatic;
            this.Jet_PrintheadStatusIcon48x48_UC.MotionActive = false;
            this.Jet_PrintheadStatusIcon48x48_UC.Name = "Jet_PrintheadStatusIcon48x48_UC";
            this.Jet_PrintheadStatusIcon48x48_UC.PrintheadStatus = PrintheadStatusIcon48x48_UC.PrnthdStatus_t.JetUnknown;
            this.Jet_PrintheadStatusIcon48x48_UC.PrintheadTest = PrintheadStatusIcon48x48_UC.PrnthdTest_t.JetTestUnknown;
            this.Jet_PrintheadStatusIcon48x48_UC.SetBackColor = Color.Ivory;
            this.Jet_PrintheadStatusIcon48x48_UC.Size = new Size(48, 48);
            this.Jet_PrintheadStatusIcon48x48_UC.TabIndex = 9;
            this.Jet_PrintheadStatusIcon48x48_UC.TransparentColor = Color.White;
            this.Jet_PrintheadStatusIcon48x48_UC.WarningActive = false;
            this.Jet_PrintheadStatusIcon48x48_UC.Click += new EventHandler(this.Jet_PrintheadStatusIcon48x48_UC_Click);
            // 
            // OpenCover_iconClickable_UC
            // 
            this.OpenCover_iconClickable_UC.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
            this.OpenCover_iconClickable_UC.BackColor = Color.Ivory;
            this.OpenCover_iconClickable_UC.DisabledImage = null;
            this.OpenCover_iconClickable_UC.EnabledImage = (Image)resources.GetObject("OpenCover_iconClickable_UC.EnabledImage");
            this.OpenCover_iconClickable_UC.IconName = "Open";
            this.OpenCover_iconClickable_UC.IconNameVisible = true;
            this.OpenCover_iconClickable_UC.Location = new Point(18, 163);
            this.OpenCover_iconClickable_UC.Name = "OpenCover_iconClickable_UC";
            this.OpenCover_iconClickable_UC.Size = new Size(64, 64);
            this.OpenCover_iconClickable_UC.TabIndex = 16;
            this.OpenCover_iconClickable_UC.TransparentColor = Color.White;
            this.OpenCover_iconClickable_UC.Click += new EventHandler(this.OpenCover_iconClickable_UC_Click);
            // 
            // Done_iconClickable_UC
            // 
            this.Done_iconClickable_UC.BackColor = Color.Ivory;
            this.Done_iconClickable_UC.DisabledImage = null;
            this.Done_iconClickable_UC.EnabledImage = (Image)resources.GetObject("Done_iconClickable_UC.EnabledImage");
            this.Done_iconClickable_UC.IconName = "Done";
            this.Done_iconClickable_UC.IconNameVisible = true;
            this.Done_iconClickable_UC.Location = new Point(5, 10);
            this.Done_iconClickable_UC.Name = "Done_iconClickable_UC";
            this.Done_iconClickable_UC.Size = new Size(64, 64);
            this.Done_iconClickable_UC.TabIndex = 0;
            this.Done_iconClickable_UC.TransparentColor = Color.White;
            this.Done_iconClickable_UC.Click += new EventHandler(this.Done_iconClickable_UC_Click);
            // 
            // JetActionStop_iconClickable_UC
            // 
            this.JetActionStop_iconClickable_UC.BackColor = Color.Ivory;
            this.JetActionStop_iconClickable_UC.DisabledImage = null;
            this.JetActionStop_iconClickable_UC.EnabledImage = (Image)resources.GetObject("JetActionStop_iconClickable_UC.EnabledImage");
            this.JetActionStop_iconClickable_UC.IconName = "Stop";
            this.JetActionStop_iconClickable_UC.IconNameVisible = true;
            this.JetActionStop_iconClickable_UC.Location = new Point(7, 140);
            this.JetActionStop_iconClickable_UC.Name = "JetActionStop_iconClickable_UC";
            this.JetActionStop_iconClickable_UC.Size = new Size(64, 64);
            this.JetActionStop_iconClickable_UC.TabIndex = 19;
            this.JetActionStop_iconClickable_UC.TransparentColor = Color.White;
            this.JetActionStop_iconClickable_UC.Visible = false;
            this.JetActionStop_iconClickable_UC.Click += new EventHandler(this.JetActionStop_iconClickable_UC_Click);
            // 
            // PrintheadMaintenance_Form
            // 
            this.AutoScaleMode = AutoScaleMode.None;
            this.BackColor = Color.Ivory;
            this.ClientSize = new Size(443, 239);
            this.ControlBox = false;
            this.Controls.Add(this.JetInfoBuild_panel);
            this.Controls.Add(this.JetInfoSupport_panel);
            this.Controls.Add(this.MoreInfo_iconClickable_UC);
            this.Controls.Add(this.JetExplanation_label);
            this.Controls.Add(this.separator_panel);
            this.Controls.Add(this.Jet_PrintheadStatusIcon48x48_UC);
            this.Controls.Add(this.OpenCover_iconClickable_UC);
            this.Controls.Add(this.Done_iconClickable_UC);
            this.Controls.Add(this.JetActionStop_iconClickable_UC);
            this.Controls.Add(this.JetActionsSupport_panel);
            this.Controls.Add(this.JetActionsBuild_panel);
            this.Icon = (Icon)resources.GetObject("$this.Icon");
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "PrintheadMaintenance_Form";
            this.Text = "Printhead Maintenance";
            this.Load += new EventHandler(this.PrintheadMaintenance_Form_Load);
            this.JetInfoBuild_panel.ResumeLayout(false);
            this.JetInfoSupport_panel.ResumeLayout(false);
            this.JetActionsBuild_panel.ResumeLayout(false);
            this.JetActionsSupport_panel.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        /// <summary>
        /// The order matters: m_jetDevices and the selected jet must be set, and the right panels
        /// shown, before UpdateAllData runs and before the timer starts.
        /// </summary>
        private void PrintheadMaintenance_Form_Load(object sender, EventArgs e)
        {
            SuspendLayout();
            // The null check means the images are loaded only on the first Load.
            if (m_images == null)
            {
                m_images = new Image[c_imageCount];
                m_images[c_JetStatusUnknown] = global::CallaLio.Properties.Resources.Printhead_Unknown_158X96;
                m_images[c_JetStatusUnknown] = global::CallaLio.Properties.Resources.Printhead_OK_158x96;
                m_images[c_JetStatusUnknown] = global::CallaLio.Properties.Resources.Printhead_TestPassBlu_158X96;
                m_images[c_JetStatusUnknown] = global::CallaLio.Properties.Resources.Printhead_TestPassRed_158X96;
                m_images[c_JetStatusUnknown] = global::CallaLio.Properties.Resources.Printhead_TestFailBlu_158X96;
                m_images[c_JetStatusUnknown] = global::CallaLio.Properties.Resources.Printhead_TestFailRed_158X96;
                m_images[c_JetStatusUnknown] = global::CallaLio.Properties.Resources.Printhead_BluRecoverFull_158X96;
                m_images[c_JetStatusUnknown] = global::CallaLio.Properties.Resources.Printhead_Red_RecoverFull_158X96;
            }

            m_jetDevices = m_EZPstatus.GetJetDevices();
            JetExplanation_label.Text = "";

            // Starting both counters at zero goes with the dirty-data checks in the first
            // UpdateAllData call.
            m_jetDirtyDataCount = 0;
            m_jetCalJetMemoryDirtyDataCount = 0;

            System.Drawing.Point systemScreen = m_EZPstatus.GetPrimaryScreenLocation();
            System.Drawing.Size systemSize = m_EZPstatus.GetPrimaryScreenSize();

            // Centers the form on the primary screen using integer division; for example, a screen
            // at (0,0) sized 1024x768 and a form 443x239 gives (290, 264).
            m_screenLocation = new Point(systemScreen.X + ((systemSize.Width - this.Width) / 2), systemScreen.Y + ((systemSize.Height - this.Height) / 2));
            this.Location = m_screenLocation;
            // With no jet given, the form shows whichever jet the user last selected; otherwise
            // the given jet becomes the user's selection.
            if (m_selectedJet == JetKind_t.JetNone)
            {
                m_selectedJet = m_jetDevices.GetUserSelectedJet();
            }
            else
            {
                m_jetDevices.SetUserSelectedJet(m_selectedJet);
            }
            //move panels into the same spots as one another
            JetInfoBuild_panel.Location = JetInfoSupport_panel.Location;
            JetActionsBuild_panel.Location = JetActionsSupport_panel.Location;
            // Stop takes Open's place and is brought to front, so when UpdateAllData makes it
            // visible it covers the Open icon.
            JetActionStop_iconClickable_UC.Location = OpenCover_iconClickable_UC.Location;
            JetActionStop_iconClickable_UC.BringToFront();
            JetActionStop_iconClickable_UC.Visible = false;
            // Must come before UpdateAllData so the visible panel pair matches the branch that
            // sets button enablement.
            SetFormForSelectedJet(m_selectedJet);
            ResumeLayout();
            UpdateAllData();
            // Enabled last, so the first tick follows the first full refresh.
            UpdatePrintheadMaintenance_timer.Enabled = true;



        }

        /// <summary>
        /// Sets m_disposing first, so OnParentChanged does not recreate the handle during teardown,
        /// then disposes every non-null entry of m_images.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            m_disposing = true;
            if (m_images != null)
            {
                foreach (Image image in m_images)
                {
                    if (image != null)
                        image.Dispose();
                }
            }

            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private bool m_disposing;
        /// <summary>
        /// Under Mono a form whose owner changes or closes is taken out of the old owner's list
        /// (Form.RemoveOwnedForm), which moves its window under a hidden one: it still reports
        /// Visible but nothing shows. A new window puts it back on the screen, unless the form is
        /// being disposed, when it drops its own owner.
        /// </summary>
        protected override void OnParentChanged(EventArgs e)
        {
            base.OnParentChanged(e);
            // IsHandleCreated keeps this from forcing a handle onto a form that was never shown.
            if (Parent == null && IsHandleCreated && !m_disposing)
            {
                RecreateHandle();
            }
        }

        /// <summary>
        /// Only stored here; callers such as ShowPrintheadInfoForm set the matching property on the
        /// forms they open.
        /// </summary>
        public bool OwnedBySystemStateForm
        {
            get { return m_ownedBySystemStateForm; }
            set { m_ownedBySystemStateForm = value; }
        }

        #region Sleep/Hibernate mechanism

        public bool GetHibernate()
        {
            return m_hibernating;
        }

        /// <summary>
        /// Going to sleep hides the form and stops its timer, and whichJet is ignored. Waking shows
        /// it, reapplies the jet (a value other than JetBld or JetSpt keeps the previous one),
        /// restores the saved location and resets both dirty counters.
        /// </summary>
        public void SetHibernate(bool hibernate, JetKind_t whichJet)
        {
            m_hibernating = hibernate;
            this.Visible = !m_hibernating;
            UpdatePrintheadMaintenance_timer.Enabled = !m_hibernating;
            if (!m_hibernating)
            {
                SetFormForSelectedJet(whichJet);
                this.Location = m_screenLocation;
                this.BringToFront();
                JetExplanation_label.Text = "";

                m_jetDirtyDataCount = 0;
                m_jetCalJetMemoryDirtyDataCount = 0;
            }
        }

        #endregion

        /// <summary>
        /// Any value other than JetBld or JetSpt, such as JetNone, changes nothing. Otherwise it
        /// records the jet, sets the status icon's material kind, and shows one info and actions
        /// panel pair while hiding the other.
        /// </summary>
        private void SetFormForSelectedJet(JetKind_t whichJet)
        {
            if ((whichJet == JetKind_t.JetBld) || (whichJet == JetKind_t.JetSpt))
            {
                m_selectedJet = whichJet;
                if (m_selectedJet == JetKind_t.JetBld)
                {
                    Jet_PrintheadStatusIcon48x48_UC.MaterialKind = MaterialKind_t.BuildMaterial;
                    JetInfoBuild_panel.Visible = true;
                    JetActionsBuild_panel.Visible = true;
                    JetInfoSupport_panel.Visible = false;
                    JetActionsSupport_panel.Visible = false;
                }
                else if (m_selectedJet == JetKind_t.JetSpt)
                {
                    Jet_PrintheadStatusIcon48x48_UC.MaterialKind = MaterialKind_t.SupportMaterial;
                    JetInfoSupport_panel.Visible = true;
                    JetActionsSupport_panel.Visible = true;
                    JetInfoBuild_panel.Visible = false;
                    JetActionsBuild_panel.Visible = false;
                }
            }
        }

        #region Close
        // CloseOutForm is designed to allow the parent form to have executed in a way that does not
        // leave the form running a task, since those would run independently.  In addition, because
        // this form is started with Show() it operates as a non-modal form.  Meaning it can cease to
        // exist without explicit knowledge of the parent (or owner in this case), and without the 
        // parent (since it could be processing other events.  It needs to reference the parent or owning
        // form and hide this form, set up for the next use and stop all timers that might be executing.
        public void CloseOutForm()
        {
            // Default path: the form is only hidden, so the same instance can be woken later with
            // SetHibernate(false, ...).
            if (m_formUsingHibernate == true)
            {
                SetHibernate(true, m_selectedJet);
                m_jetDirtyDataCount = 0;
            }
            else
            {
                // The timer is stopped before Close and Dispose; the tick handler also checks
                // IsDisposed in case a tick is already queued.
                UpdatePrintheadMaintenance_timer.Enabled = false;
                this.Close();
                this.Dispose();
            }

            //Close the Jet Calibration Form if it is open
            if (m_EZPstatus.m_printheadCalibration_Form != null)
            {
                // Runs after either branch, so the secondary forms are closed whether this form
                // hibernates or is disposed.
                m_EZPstatus.m_printheadCalibration_Form.CloseOutForm();
            }

            //Close the Printhead Info Secondary Form if it is open
            if (m_EZPstatus.m_printheadInfoSecondary_Form != null)
            {
                m_EZPstatus.m_printheadInfoSecondary_Form.CloseOutForm();
            }
        }
        #endregion

        /// <summary>
        /// Called from Load, each timer tick and from outside. Permission-driven enablement is set
        /// on every call, while the label and status updates run only when their dirty checks
        /// return true.
        /// </summary>
        public void UpdateAllData()
        {
            m_EZPstatus.GetPrinterStatus().GetEngineeringMode();
            m_EZPstatus.GetPrinterStatus().GetCoverClosed();

            SuspendLayout();

            JetDevices.JetVoltage_s jetVoltages;
            if (m_jetDevices.GetDirtyDataJetCalJetMemory(ref m_jetCalJetMemoryDirtyDataCount))
            {
                jetVoltages = m_jetDevices.BuildJet.GetCurrentVoltages();
                // The first number is hold minus fire; for example, hold 20.0 and fire 5.5 gives
                // "H 14.5v (20.0/5.5)".
                BldJetHighVolVoltages_label.Text = string.Format("H {0:F1}v ({1:F1}/{2:F1})", jetVoltages.highVolHoldVoltage - jetVoltages.highVolFireVoltage, jetVoltages.highVolHoldVoltage, jetVoltages.highVolFireVoltage);
                BldJetLowVolVoltages_label.Text = string.Format("L {0:F1}v ({1:F1}/{2:F1})", jetVoltages.lowVolHoldVoltage - jetVoltages.lowVolFireVoltage, jetVoltages.lowVolHoldVoltage, jetVoltages.lowVolFireVoltage);

                jetVoltages = m_jetDevices.SupportJet.GetCurrentVoltages();
                SptJetHighVolVoltages_label.Text = string.Format("H {0:F1}v ({1:F1}/{2:F1})", jetVoltages.highVolHoldVoltage - jetVoltages.highVolFireVoltage, jetVoltages.highVolHoldVoltage, jetVoltages.highVolFireVoltage);
                SptJetLowVolVoltages_label.Text = string.Format("L {0:F1}v ({1:F1}/{2:F1})", jetVoltages.lowVolHoldVoltage - jetVoltages.lowVolFireVoltage, jetVoltages.lowVolHoldVoltage, jetVoltages.lowVolFireVoltage);

                BldJetOpHours_label.Text = string.Format("Op Hrs: {0}", m_jetDevices.BuildJet.GetJetOperatingHours());
                SptJetOpHours_label.Text = string.Format("Op Hrs: {0}", m_jetDevices.SupportJet.GetJetOperatingHours());

                BldJetSN_label.Text = m_jetDevices.BuildJet.GetJetSerialNumber();
                SptJetSN_label.Text = m_jetDevices.SupportJet.GetJetSerialNumber();
            }

            // More Info
            MoreInfo_iconClickable_UC.Visible = true;

            // Printhead Maintenance actions
            OpenCover_iconClickable_UC.Enabled = m_EZPstatus.GetSystemCoverOpenAllowed();
            // Only the selected jet's panel and icons are updated; the hidden pair keeps its last
            // state.
            if (m_selectedJet == JetKind_t.JetBld)
            {
                JetActionsBuild_panel.Enabled = m_EZPstatus.GetSystemJetMaintBldAllowed();
                BuildJetTest_iconClickable_UC.Enabled = m_EZPstatus.GetSystemJetTestSingleAllowed();
                BuildJetMultiTest_iconClickable_UC.Enabled = m_EZPstatus.GetSystemJetTestMultiAllowed();
                BuildJetFire_iconClickable_UC.Enabled = m_EZPstatus.GetSystemJetFireAllowed();
                BuildJetPurge_iconClickable_UC.Enabled = m_EZPstatus.GetSystemJetPurgeAllowed();
                BuildJetFirePurge_iconClickable_UC.Enabled = m_EZPstatus.GetSystemJetFirePurgeAllowed();
                BuildJetWipe_iconClickable_UC.Enabled = m_EZPstatus.GetSystemJetWipeAllowed();
            }
            else if (m_selectedJet == JetKind_t.JetSpt)
            {
                JetActionsSupport_panel.Enabled = m_EZPstatus.GetSystemJetMaintSptAllowed();
                SupportJetTest_iconClickable_UC.Enabled = m_EZPstatus.GetSystemJetTestSingleAllowed();
                SupportJetMultiTest_iconClickable_UC.Enabled = m_EZPstatus.GetSystemJetTestMultiAllowed();
                SupportJetFire_iconClickable_UC.Enabled = m_EZPstatus.GetSystemJetFireAllowed();
                SupportJetPurge_iconClickable_UC.Enabled = m_EZPstatus.GetSystemJetPurgeAllowed();
                SupportJetFirePurge_iconClickable_UC.Enabled = m_EZPstatus.GetSystemJetFirePurgeAllowed();
                SupportJetWipe_iconClickable_UC.Enabled = m_EZPstatus.GetSystemJetWipeAllowed();
            }

            bool stopActivity = m_EZPstatus.GetSystemStopActivityAllowed();
            // Visibility is written only when it differs from the allowed state, so a visible Stop
            // is not set again on every tick.
            if (JetActionStop_iconClickable_UC.Visible != stopActivity)
            {
                JetActionStop_iconClickable_UC.Visible = stopActivity;
            }

            if (m_jetDevices.GetDirtyData(ref m_jetDirtyDataCount))
            {
                JetDevices.JetState_t jetState = m_jetDevices.GetJetState(m_selectedJet);
                JetDevices.JetTestResult_t jetTestResult = m_jetDevices.GetJetTest(m_selectedJet);
                Jet_PrintheadStatusIcon48x48_UC.SetPrintheadStatus(jetState, jetTestResult);

                // The icon blinks for every state except JetOK and JetUnknown.
                Jet_PrintheadStatusIcon48x48_UC.BlinkActive = (jetState != JetDevices.JetState_t.JetOK) && (jetState != JetDevices.JetState_t.JetUnknown);

                // update the meaning of the icon for the Printhead
                JetExplanation_label.Text = m_jetDevices.GetJetText(m_selectedJet, true);
            }
            ResumeLayout();
        }

        /// <summary>
        /// Skips the refresh if the previous tick is still inside UpdateAllData and counts the miss
        /// instead.
        /// </summary>
        private void UpdatePrintheadMaintenance_timer_Tick(object sender, EventArgs e)
        {
            // A tick that arrives after disposal stops the timer and touches no controls.
            if (this.IsDisposed)
            {
                UpdatePrintheadMaintenance_timer.Enabled = false;
                return;
            }
            if (!m_timerTickActive)
            {
                m_timerTickActive = true;

                UpdateAllData();

                m_timerTickActive = false;
            }
            else
            {
                m_updateTimerMultipleHitCount++;
            }
        }

        /// <summary>
        /// Goes through CloseOutForm, so with hibernation on the form is hidden rather than
        /// destroyed.
        /// </summary>
        private void Done_iconClickable_UC_Click(object sender, EventArgs e)
        {
            CloseOutForm();
        }

        private void OpenCover_iconClickable_UC_Click(object sender, EventArgs e)
        {
            // Disabled at once to stop repeated clicks; the next UpdateAllData, at most 250 ms
            // later, sets it again from GetSystemCoverOpenAllowed.
            OpenCover_iconClickable_UC.Enabled = false;
            m_EZPstatus.CmdCoverOpen();
        }

        private void JetActionStop_iconClickable_UC_Click(object sender, EventArgs e)
        {
            // Disabled after a click until one of the action icons enables it again; its
            // visibility is decided separately by UpdateAllData.
            JetActionStop_iconClickable_UC.Enabled = false;
            m_EZPstatus.CmdJetStop();
        }

        private void Jet_PrintheadStatusIcon48x48_UC_Click(object sender, EventArgs e)
        {
            ShowPrintheadInfoForm();
        }

        /// <summary>
        /// EZPstatus keeps one info form. A missing or disposed one is created, shown, then
        /// centered on this form 15 pixels lower, which needs the size it has after Show. One that
        /// is hibernating is woken and refreshed. In every case it becomes owned by this form and
        /// gets focus.
        /// </summary>
        private void ShowPrintheadInfoForm()
        {
            SuspendLayout();
            if ((m_EZPstatus.m_printheadInfoSecondary_Form == null) || (m_EZPstatus.m_printheadInfoSecondary_Form.IsDisposed))
            {
                m_EZPstatus.m_printheadInfoSecondary_Form = new PrintheadInfo_Form(m_EZPstatus, m_selectedJet, true);
                m_EZPstatus.m_printheadInfoSecondary_Form.TopMost = false;
                m_EZPstatus.m_printheadInfoSecondary_Form.Show();
                m_EZPstatus.m_printheadInfoSecondary_Form.Location = new Point(this.Location.X +
                    (this.Width - m_EZPstatus.m_printheadInfoSecondary_Form.Size.Width)/2, this.Location.Y +
                    (this.Height - m_EZPstatus.m_printheadInfoSecondary_Form.Size.Height)/2 + 15);
            }
            else
            {
                // A form that exists and is not hibernating is left as it is, only re-owned and
                // focused.
                if (m_EZPstatus.m_printheadInfoSecondary_Form.GetHibernate())
                {
                    m_EZPstatus.m_printheadInfoSecondary_Form.SetHibernate(false, m_selectedJet, true);
                    m_EZPstatus.m_printheadInfoSecondary_Form.UpdateAllData();
                }
            }
            m_EZPstatus.m_printheadInfoSecondary_Form.OwnedBySystemStateForm = false;   // It's just another secondary form to here
            // Setting Owner to this keeps the info form tied to this window, and OnParentChanged
            // handles the case where an owned form's owner changes.
            m_EZPstatus.m_printheadInfoSecondary_Form.Owner = this;
            m_EZPstatus.m_printheadInfoSecondary_Form.Focus();
            ResumeLayout();
        }

        /// <summary>
        /// Each action handler sends its command through EZPstatus and enables Stop, so the running
        /// action can be interrupted.
        /// </summary>
        private void BuildJetTest_iconClickable_UC_Click(object sender, EventArgs e)
        {
            m_EZPstatus.CmdJetTestBuild();
            JetActionStop_iconClickable_UC.Enabled = true;
        }

        private void BuildJetMultiTest_iconClickable_UC_Click(object sender, EventArgs e)
        {
            m_EZPstatus.CmdJetMultiTestBuild();
            JetActionStop_iconClickable_UC.Enabled = true;
        }

        private void BuildJetFire_iconClickable_UC_Click(object sender, EventArgs e)
        {
            m_EZPstatus.CmdJetFireBuild();
            JetActionStop_iconClickable_UC.Enabled = true;
        }

        private void BuildJetFirePurge_iconClickable_UC_Click(object sender, EventArgs e)
        {
            m_EZPstatus.CmdJetFirePurgeBuild();
            JetActionStop_iconClickable_UC.Enabled = true;
        }

        /// <summary>
        /// Purge and Wipe enable Stop before sending the command; the other handlers enable it
        /// after.
        /// </summary>
        private void BuildJetPurge_iconClickable_UC_Click(object sender, EventArgs e)
        {
            JetActionStop_iconClickable_UC.Enabled = true;
            m_EZPstatus.CmdJetPurgeBuild();
        }

        private void BuildJetWipe_iconClickable_UC_Click(object sender, EventArgs e)
        {
            JetActionStop_iconClickable_UC.Enabled = true;
            m_EZPstatus.CmdJetWipeBuild();
        }

        /// <summary>
        /// The support handlers mirror the build handlers and call the support variants of the same
        /// commands.
        /// </summary>
        private void SupportJetTest_iconClickable_UC_Click(object sender, EventArgs e)
        {
            m_EZPstatus.CmdJetTestSupport();
            JetActionStop_iconClickable_UC.Enabled = true;
        }

        private void SupportJetMultiTest_iconClickable_UC_Click(object sender, EventArgs e)
        {
            m_EZPstatus.CmdJetMultiTestSupport();
            JetActionStop_iconClickable_UC.Enabled = true;
        }

        private void SupportJetFire_iconClickable_UC_Click(object sender, EventArgs e)
        {
            m_EZPstatus.CmdJetFireSupport();
            JetActionStop_iconClickable_UC.Enabled = true;
        }

        private void SupportJetFirePurge_iconClickable_UC_Click(object sender, EventArgs e)
        {
            m_EZPstatus.CmdJetFirePurgeSupport();
            JetActionStop_iconClickable_UC.Enabled = true;
        }

        private void SupportJetPurge_iconClickable_UC_Click(object sender, EventArgs e)
        {
            m_EZPstatus.CmdJetPurgeSupport();
            JetActionStop_iconClickable_UC.Enabled = true;
        }

        private void SupportJetWipe_iconClickable_UC_click(object sender, EventArgs e)
        {
            m_EZPstatus.CmdJetWipeSupport();
            JetActionStop_iconClickable_UC.Enabled = true;
        }

        /// <summary>
        /// Works like ShowPrintheadInfoForm but for the calibration form and the jet passed in;
        /// waking it does not call its UpdateAllData here.
        /// </summary>
        private void ShowPrintheadCalibrationForm(JetKind_t whichJet)
        {
            SuspendLayout();
            if ((m_EZPstatus.m_printheadCalibration_Form == null) || (m_EZPstatus.m_printheadCalibration_Form.IsDisposed))
            {
                m_EZPstatus.m_printheadCalibration_Form = new PrintheadCalibration_Form(m_EZPstatus, whichJet);
                m_EZPstatus.m_printheadCalibration_Form.TopMost = false;
                m_EZPstatus.m_printheadCalibration_Form.Show();
                m_EZPstatus.m_printheadCalibration_Form.Location = new Point(this.Location.X +
                    (this.Width - m_EZPstatus.m_printheadCalibration_Form.Size.Width) / 2, this.Location.Y +
                    (this.Height - m_EZPstatus.m_printheadCalibration_Form.Size.Height)/2 + 15);
            }
            else
            {
                if (m_EZPstatus.m_printheadCalibration_Form.GetHibernate())
                {
                    m_EZPstatus.m_printheadCalibration_Form.SetHibernate(false, whichJet);
                }
            }
            m_EZPstatus.m_printheadCalibration_Form.OwnedBySystemStateForm = false;   // It's just another secondary form to here
            m_EZPstatus.m_printheadCalibration_Form.Owner = this;
            m_EZPstatus.m_printheadCalibration_Form.Focus();
            ResumeLayout();
        }

        /// <summary>
        /// Opens the calibration form for the jet this form is showing.
        /// </summary>
        private void MoreInfo_iconClickable_UC_Click(object sender, EventArgs e)
        {
            ShowPrintheadCalibrationForm(m_selectedJet);
        }
    }
}
