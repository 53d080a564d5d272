/*
 * Shows a maintenance window for one printhead at a time, either build or support, and forwards
 * the user's test, fire, purge, wipe, stop and cover-open clicks as commands to the shared
 * EZPstatus object. Load picks the jet, stacks the build and support panels on the same spot,
 * centres the form on the primary screen, runs UpdateAllData once, and starts a 250 ms timer that
 * keeps calling UpdateAllData. UpdateAllData re-reads the permission for every button on each
 * pass, but refreshes the voltage, hours and serial labels and the status icon only when the
 * JetDevices dirty-data queries report a change. Instead of closing, the form normally hibernates
 * (hidden, timer off) and is woken by SetHibernate. It also creates or wakes the info and
 * calibration forms, whose references are kept on EZPstatus.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using Utils;

namespace CallaLio
{
    /// <summary>
    /// Form for printhead maintenance; one instance is meant to be hidden and shown again through
    /// SetHibernate rather than rebuilt each time.
    /// </summary>
    public class PrintheadMaintenance_Form : Form
    {
        //=====================================================
        // Display images.
        private const int c_NoImage = -1;
        private const int c_JetStatusUnknown = 0;   // Display when we don't know the cartridge's condition.
        private const int c_AllIsWell = 1;          // Display when the virtual LED is OK (only possible if serum configured or in Lab/Eng mode).
        private const int c_JetTestPassedBld = 2;   // Display when we pass a jet test.
        private const int c_JetTestPassedSpt = 3;   // Display when we pass a jet test.
        private const int c_JetTestFailedBld = 4;   // Display when test fails, only if serum configured or in Lab/Eng mode.
        private const int c_JetTestFailedSpt = 5;   // Display when test fails, only if serum configured or in Lab/Eng mode.
        private const int c_JetRecoverBld = 6;      // Display blue startup icon on error condition or if serum not properly configured.
        private const int c_JetRecoverSpt = 7;      // Display red startup icon on error condition or if serum not properly configured.
        private const int c_UserReplaceCap = 8;     // Display blue replace icon on error condition or if serum not properly configured.
        /// <summary>
        /// Size of m_images; the display-image constants above are its indexes, 0 through 8.
        /// </summary>
        private const int c_imageCount = 9;
        //=====================================================
        private const int c_JetFault = -1;
        private const int c_UserReplaceJet = -1;
        private const int c_JetPurgeActive = -1;
        private const int c_JetFirePurgeActive    = -1;
        private const int c_JetWipeActive         = -1;
        private const int c_JetTestActive         = -1;
        /// <summary>
        /// Chooses what CloseOutForm does: when true the form is hidden and kept, when false it is
        /// closed and disposed.
        /// </summary>
        private bool m_formUsingHibernate = true;
        private EZPstatus m_EZPstatus = null;
        private JetDevices m_jetDevices = null;
        /// <summary>
        /// Jet whose panels and status are shown; only JetBld and JetSpt change what is displayed,
        /// and JetUnknown is resolved in Load.
        /// </summary>
        private JetKind_t m_selectedJet = JetKind_t.JetUnknown;
        /// <summary>
        /// Set while a timer tick is running UpdateAllData, so a tick that arrives meanwhile is
        /// counted instead of starting a nested update.
        /// </summary>
        private bool m_timerTickActive = false;
        /// <summary>
        /// Number of ticks skipped because an update was still in progress.
        /// </summary>
        private uint m_updateTimerMultipleHitCount = 0;
        /// <summary>
        /// Centred position computed once in Load and reapplied each time the form wakes from
        /// hibernation.
        /// </summary>
        private Point m_screenLocation;
        private Color c_transparentColor = Color.White;
        /// <summary>
        /// Image cache of c_imageCount slots, filled once in Load and disposed in Dispose.
        /// </summary>
        private System.Drawing.Image[] m_images = null;
        private System.Drawing.Imaging.ImageAttributes imAttrib = new System.Drawing.Imaging.ImageAttributes();
        /// <summary>
        /// Counter passed by reference to GetDirtyData; the call's result decides whether the
        /// status icon and explanation text are refreshed.
        /// </summary>
        private uint m_jetDirtyDataCount = 0;
        /// <summary>
        /// Counter passed by reference to GetDirtyDataJetCalJetMemory; the call's result decides
        /// whether voltages, hours and serial numbers are refreshed.
        /// </summary>
        private uint m_jetCalJetMemoryDirtyDataCount = 0;
        /// <summary>
        /// Flag that other forms set or read; this form only stores it.
        /// </summary>
        private bool m_ownedBySystemStateForm = false;
        /// <summary>
        /// True while the form is hidden by SetHibernate(true, ...); reported by GetHibernate.
        /// </summary>
        private bool m_hibernating = false;

        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.Timer UpdatePrintheadMaintenance_timer;
        private IconClickable_UC Done_iconClickable_UC;
        private IconClickable_UC SupportJetTest_iconClickable_UC;
        private IconClickable_UC SupportJetWipe_iconClickable_UC;
        private IconClickable_UC SupportJetPurge_iconClickable_UC;
        private IconClickable_UC SupportJetFirePurge_iconClickable_UC;
        private System.Windows.Forms.Panel separator_panel;
        private PrintheadStatusIcon48x48_UC Jet_PrintheadStatusIcon48x48_UC;
        private IconClickable_UC BuildJetFirePurge_iconClickable_UC;
        private IconClickable_UC BuildJetPurge_iconClickable_UC;
        private IconClickable_UC BuildJetWipe_iconClickable_UC;
        private IconClickable_UC BuildJetTest_iconClickable_UC;
        private IconClickable_UC OpenCover_iconClickable_UC;
        private System.Windows.Forms.Panel JetInfoBuild_panel;
        private System.Windows.Forms.Label BldJetHighVolVoltages_label;
        private System.Windows.Forms.PictureBox BldJet_pictureBox;
        private System.Windows.Forms.Label BldJetLowVolVoltages_label;
        private System.Windows.Forms.Label BldJetSN_label;
        private System.Windows.Forms.Label JetExplanation_label;
        private IconClickable_UC JetActionStop_iconClickable_UC;
        private IconClickable_UC BuildJetFire_iconClickable_UC;
        private IconClickable_UC SupportJetFire_iconClickable_UC;
        private System.Windows.Forms.Panel JetInfoSupport_panel;
        private System.Windows.Forms.Label SptJetLowVolVoltages_label;
        private System.Windows.Forms.Label SptJetSN_label;
        private System.Windows.Forms.Label SptJetHighVolVoltages_label;
        private System.Windows.Forms.PictureBox SptJet_pictureBox;
        private IconClickable_UC MoreInfo_iconClickable_UC;
        private System.Windows.Forms.Panel JetActionsBuild_panel;
        private System.Windows.Forms.Panel JetActionsSupport_panel;
        private IconClickable_UC SupportJetMultiTest_iconClickable_UC;
        private IconClickable_UC BuildJetMultiTest_iconClickable_UC;
        private System.Windows.Forms.Label BldJetOpHours_label;
        private System.Windows.Forms.Label SptJetOpHours_label;

        /// <summary>
        /// Only stores its arguments before building the controls; passing JetUnknown leaves the
        /// jet choice to Load, which then asks JetDevices.
        /// </summary>
        public PrintheadMaintenance_Form(EZPstatus EZPstatus, JetKind_t whichJet)
        {
            m_EZPstatus = EZPstatus;
            m_selectedJet = whichJet;
            InitializeComponent();
        }

        /// <summary>
        /// Designer layout. The timer is set to 250 ms but is not started here, the Fire and Stop
        /// icons start hidden, and both info panels start hidden until SetFormForSelectedJet shows
        /// one. Build and support panels get different positions here; Load moves them onto each
        /// other.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(PrintheadMaintenance_Form));
            this.UpdatePrintheadMaintenance_timer = new System.Windows.Forms.Timer();
            this.separator_panel = new System.Windows.Forms.Panel();
            this.JetInfoBuild_panel = new System.Windows.Forms.Panel();
            this.BldJetOpHours_label = new System.Windows.Forms.Label();
            this.BldJetLowVolVoltages_label = new System.Windows.Forms.Label();
            this.BldJetSN_label = new System.Windows.Forms.Label();
            this.BldJet_pictureBox = new System.Windows.Forms.PictureBox();
            this.BldJetHighVolVoltages_label = new System.Windows.Forms.Label();
            this.JetExplanation_label = new System.Windows.Forms.Label();
            this.JetInfoSupport_panel = new System.Windows.Forms.Panel();
            this.SptJetOpHours_label = new System.Windows.Forms.Label();
            this.SptJetLowVolVoltages_label = new System.Windows.Forms.Label();
            this.SptJetSN_label = new System.Windows.Forms.Label();
            this.SptJetHighVolVoltages_label = new System.Windows.Forms.Label();
            this.SptJet_pictureBox = new System.Windows.Forms.PictureBox();
            this.JetActionsBuild_panel = new System.Windows.Forms.Panel();
            this.BuildJetMultiTest_iconClickable_UC = new IconClickable_UC();
            this.BuildJetFire_iconClickable_UC = new IconClickable_UC();
            this.BuildJetWipe_iconClickable_UC = new IconClickable_UC();
            this.BuildJetTest_iconClickable_UC = new IconClickable_UC();
            this.BuildJetFirePurge_iconClickable_UC = new IconClickable_UC();
            this.BuildJetPurge_iconClickable_UC = new IconClickable_UC();
            this.JetActionsSupport_panel = new System.Windows.Forms.Panel();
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
            this.UpdatePrintheadMaintenance_timer.Tick += new System.EventHandler(this.UpdatePrintheadMaintenance_timer_Tick);
            //
            // separator_panel
            //
            this.separator_panel.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.separator_panel.BackColor = System.Drawing.SystemColors.ControlDarkDark;
            this.separator_panel.Location = new System.Drawing.Point(18, 83);
            this.separator_panel.Name = "separator_panel";
            this.separator_panel.Size = new System.Drawing.Size(409, 2);
            //
            // JetInfoBuild_panel
            //
            this.JetInfoBuild_panel.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.JetInfoBuild_panel.BackColor = System.Drawing.Color.Ivory;
            this.JetInfoBuild_panel.Controls.Add(this.BldJetOpHours_label);
            this.JetInfoBuild_panel.Controls.Add(this.BldJetLowVolVoltages_label);
            this.JetInfoBuild_panel.Controls.Add(this.BldJetSN_label);
            this.JetInfoBuild_panel.Controls.Add(this.BldJet_pictureBox);
            this.JetInfoBuild_panel.Controls.Add(this.BldJetHighVolVoltages_label);
            this.JetInfoBuild_panel.Location = new System.Drawing.Point(78, 12);
            this.JetInfoBuild_panel.Name = "JetInfoBuild_panel";
            this.JetInfoBuild_panel.Size = new System.Drawing.Size(260, 52);
            this.JetInfoBuild_panel.Visible = false;
            //
            // BldJetOpHours_label
            //
            this.BldJetOpHours_label.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Regular);
            this.BldJetOpHours_label.Location = new System.Drawing.Point(53, 35);
            this.BldJetOpHours_label.Name = "BldJetOpHours_label";
            this.BldJetOpHours_label.Size = new System.Drawing.Size(85, 14);
            this.BldJetOpHours_label.Text = "Op Hrs:";
            this.BldJetOpHours_label.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            //
            // BldJetLowVolVoltages_label
            //
            this.BldJetLowVolVoltages_label.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Regular);
            this.BldJetLowVolVoltages_label.Location = new System.Drawing.Point(53, 21);
            this.BldJetLowVolVoltages_label.Name = "BldJetLowVolVoltages_label";
            this.BldJetLowVolVoltages_label.Size = new System.Drawing.Size(115, 14);
            this.BldJetLowVolVoltages_label.Text = "L --.-v (--.-/ --.-)";
            this.BldJetLowVolVoltages_label.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            //
            // BldJetSN_label
            //
            this.BldJetSN_label.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Regular);
            this.BldJetSN_label.Location = new System.Drawing.Point(170, 7);
            this.BldJetSN_label.Name = "BldJetSN_label";
            this.BldJetSN_label.Size = new System.Drawing.Size(85, 14);
            this.BldJetSN_label.Text = "sn E1#####P";
            this.BldJetSN_label.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            //
            // BldJet_pictureBox
            //
            this.BldJet_pictureBox.Image = ((System.Drawing.Image)(resources.GetObject("BldJet_pictureBox.Image")));
            this.BldJet_pictureBox.Location = new System.Drawing.Point(8, 11);
            this.BldJet_pictureBox.Name = "BldJet_pictureBox";
            this.BldJet_pictureBox.Size = new System.Drawing.Size(32, 32);
            //
            // BldJetHighVolVoltages_label
            //
            this.BldJetHighVolVoltages_label.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Regular);
            this.BldJetHighVolVoltages_label.Location = new System.Drawing.Point(53, 7);
            this.BldJetHighVolVoltages_label.Name = "BldJetHighVolVoltages_label";
            this.BldJetHighVolVoltages_label.Size = new System.Drawing.Size(115, 14);
            this.BldJetHighVolVoltages_label.Text = "H --.-v (--.-/ --.-)";
            this.BldJetHighVolVoltages_label.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            //
            // JetExplanation_label
            //
            this.JetExplanation_label.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.JetExplanation_label.BackColor = System.Drawing.Color.Ivory;
            this.JetExplanation_label.Location = new System.Drawing.Point(75, 64);
            this.JetExplanation_label.Name = "JetExplanation_label";
            this.JetExplanation_label.Size = new System.Drawing.Size(355, 18);
            this.JetExplanation_label.Text = "printhead status";
            this.JetExplanation_label.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            //
            // JetInfoSupport_panel
            //
            this.JetInfoSupport_panel.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.JetInfoSupport_panel.BackColor = System.Drawing.Color.Ivory;
            this.JetInfoSupport_panel.Controls.Add(this.SptJetOpHours_label);
            this.JetInfoSupport_panel.Controls.Add(this.SptJetLowVolVoltages_label);
            this.JetInfoSupport_panel.Controls.Add(this.SptJetSN_label);
            this.JetInfoSupport_panel.Controls.Add(this.SptJetHighVolVoltages_label);
            this.JetInfoSupport_panel.Controls.Add(this.SptJet_pictureBox);
            this.JetInfoSupport_panel.Location = new System.Drawing.Point(103, 5);
            this.JetInfoSupport_panel.Name = "JetInfoSupport_panel";
            this.JetInfoSupport_panel.Size = new System.Drawing.Size(260, 52);
            this.JetInfoSupport_panel.Visible = false;
            //
            // SptJetOpHours_label
            //
            this.SptJetOpHours_label.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Regular);
            this.SptJetOpHours_label.Location = new System.Drawing.Point(53, 35);
            this.SptJetOpHours_label.Name = "SptJetOpHours_label";
            this.SptJetOpHours_label.Size = new System.Drawing.Size(85, 14);
            this.SptJetOpHours_label.Text = "Op Hrs:";
            this.SptJetOpHours_label.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            //
            // SptJetLowVolVoltages_label
            //
            this.SptJetLowVolVoltages_label.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Regular);
            this.SptJetLowVolVoltages_label.Location = new System.Drawing.Point(53, 21);
            this.SptJetLowVolVoltages_label.Name = "SptJetLowVolVoltages_label";
            this.SptJetLowVolVoltages_label.Size = new System.Drawing.Size(115, 14);
            this.SptJetLowVolVoltages_label.Text = "L --.-v (--.-/ --.-)";
            this.SptJetLowVolVoltages_label.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            //
            // SptJetSN_label
            //
            this.SptJetSN_label.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Regular);
            this.SptJetSN_label.Location = new System.Drawing.Point(170, 7);
            this.SptJetSN_label.Name = "SptJetSN_label";
            this.SptJetSN_label.Size = new System.Drawing.Size(85, 14);
            this.SptJetSN_label.Text = "sn E2#####P";
            this.SptJetSN_label.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            //
            // SptJetHighVolVoltages_label
            //
            this.SptJetHighVolVoltages_label.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Regular);
            this.SptJetHighVolVoltages_label.Location = new System.Drawing.Point(53, 7);
            this.SptJetHighVolVoltages_label.Name = "SptJetHighVolVoltages_label";
            this.SptJetHighVolVoltages_label.Size = new System.Drawing.Size(115, 14);
            this.SptJetHighVolVoltages_label.Text = "H --.-v (--.-/ --.-)";
            this.SptJetHighVolVoltages_label.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            //
            // SptJet_pictureBox
            //
            this.SptJet_pictureBox.Image = ((System.Drawing.Image)(resources.GetObject("SptJet_pictureBox.Image")));
            this.SptJet_pictureBox.Location = new System.Drawing.Point(8, 11);
            this.SptJet_pictureBox.Name = "SptJet_pictureBox";
            this.SptJet_pictureBox.Size = new System.Drawing.Size(32, 32);
            //
            // JetActionsBuild_panel
            //
            this.JetActionsBuild_panel.BackColor = System.Drawing.Color.Ivory;
            this.JetActionsBuild_panel.Controls.Add(this.BuildJetMultiTest_iconClickable_UC);
            this.JetActionsBuild_panel.Controls.Add(this.BuildJetFire_iconClickable_UC);
            this.JetActionsBuild_panel.Controls.Add(this.BuildJetWipe_iconClickable_UC);
            this.JetActionsBuild_panel.Controls.Add(this.BuildJetTest_iconClickable_UC);
            this.JetActionsBuild_panel.Controls.Add(this.BuildJetFirePurge_iconClickable_UC);
            this.JetActionsBuild_panel.Controls.Add(this.BuildJetPurge_iconClickable_UC);
            this.JetActionsBuild_panel.Location = new System.Drawing.Point(120, 90);
            this.JetActionsBuild_panel.Name = "JetActionsBuild_panel";
            this.JetActionsBuild_panel.Size = new System.Drawing.Size(282, 143);
            //
            // BuildJetMultiTest_iconClickable_UC
            //
            this.BuildJetMultiTest_iconClickable_UC.BackColor = System.Drawing.Color.Ivory;
            this.BuildJetMultiTest_iconClickable_UC.DisabledImage = null;
            this.BuildJetMultiTest_iconClickable_UC.EnabledImage = ((System.Drawing.Image)(resources.GetObject("BuildJetMultiTest_iconClickable_UC.EnabledImage")));
            this.BuildJetMultiTest_iconClickable_UC.IconName = "Multi-Test";
            this.BuildJetMultiTest_iconClickable_UC.IconNameVisible = true;
            this.BuildJetMultiTest_iconClickable_UC.Location = new System.Drawing.Point(144, 3);
            this.BuildJetMultiTest_iconClickable_UC.Name = "BuildJetMultiTest_iconClickable_UC";
            this.BuildJetMultiTest_iconClickable_UC.Size = new System.Drawing.Size(64, 64);
            this.BuildJetMultiTest_iconClickable_UC.TabIndex = 6;
            this.BuildJetMultiTest_iconClickable_UC.TransparentColor = System.Drawing.Color.White;
            this.BuildJetMultiTest_iconClickable_UC.Click += new System.EventHandler(this.BuildJetMultiTest_iconClickable_UC_Click);
            //
            // BuildJetFire_iconClickable_UC
            //
            this.BuildJetFire_iconClickable_UC.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.BuildJetFire_iconClickable_UC.BackColor = System.Drawing.Color.Ivory;
            this.BuildJetFire_iconClickable_UC.DisabledImage = null;
            this.BuildJetFire_iconClickable_UC.EnabledImage = ((System.Drawing.Image)(resources.GetObject("BuildJetFire_iconClickable_UC.EnabledImage")));
            this.BuildJetFire_iconClickable_UC.IconName = "Fire";
            this.BuildJetFire_iconClickable_UC.IconNameVisible = true;
            this.BuildJetFire_iconClickable_UC.Location = new System.Drawing.Point(215, 3);
            this.BuildJetFire_iconClickable_UC.Name = "BuildJetFire_iconClickable_UC";
            this.BuildJetFire_iconClickable_UC.Size = new System.Drawing.Size(64, 64);
            this.BuildJetFire_iconClickable_UC.TabIndex = 5;
            this.BuildJetFire_iconClickable_UC.TransparentColor = System.Drawing.Color.White;
            this.BuildJetFire_iconClickable_UC.Visible = false;
            this.BuildJetFire_iconClickable_UC.Click += new System.EventHandler(this.BuildJetFire_iconClickable_UC_Click);
            //
            // BuildJetWipe_iconClickable_UC
            //
            this.BuildJetWipe_iconClickable_UC.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.BuildJetWipe_iconClickable_UC.BackColor = System.Drawing.Color.Ivory;
            this.BuildJetWipe_iconClickable_UC.DisabledImage = null;
            this.BuildJetWipe_iconClickable_UC.EnabledImage = ((System.Drawing.Image)(resources.GetObject("BuildJetWipe_iconClickable_UC.EnabledImage")));
            this.BuildJetWipe_iconClickable_UC.IconName = "Wipe";
            this.BuildJetWipe_iconClickable_UC.IconNameVisible = true;
            this.BuildJetWipe_iconClickable_UC.Location = new System.Drawing.Point(180, 73);
            this.BuildJetWipe_iconClickable_UC.Name = "BuildJetWipe_iconClickable_UC";
            this.BuildJetWipe_iconClickable_UC.Size = new System.Drawing.Size(64, 64);
            this.BuildJetWipe_iconClickable_UC.TabIndex = 2;
            this.BuildJetWipe_iconClickable_UC.TransparentColor = System.Drawing.Color.White;
            this.BuildJetWipe_iconClickable_UC.Click += new System.EventHandler(this.BuildJetWipe_iconClickable_UC_Click);
            //
            // BuildJetTest_iconClickable_UC
            //
            this.BuildJetTest_iconClickable_UC.BackColor = System.Drawing.Color.Ivory;
            this.BuildJetTest_iconClickable_UC.DisabledImage = null;
            this.BuildJetTest_iconClickable_UC.EnabledImage = ((System.Drawing.Image)(resources.GetObject("BuildJetTest_iconClickable_UC.EnabledImage")));
            this.BuildJetTest_iconClickable_UC.IconName = "Test";
            this.BuildJetTest_iconClickable_UC.IconNameVisible = true;
            this.BuildJetTest_iconClickable_UC.Location = new System.Drawing.Point(72, 3);
            this.BuildJetTest_iconClickable_UC.Name = "BuildJetTest_iconClickable_UC";
            this.BuildJetTest_iconClickable_UC.Size = new System.Drawing.Size(64, 64);
            this.BuildJetTest_iconClickable_UC.TabIndex = 1;
            this.BuildJetTest_iconClickable_UC.TransparentColor = System.Drawing.Color.White;
            this.BuildJetTest_iconClickable_UC.Click += new System.EventHandler(this.BuildJetTest_iconClickable_UC_Click);
            //
            // BuildJetFirePurge_iconClickable_UC
            //
            this.BuildJetFirePurge_iconClickable_UC.BackColor = System.Drawing.Color.Ivory;
            this.BuildJetFirePurge_iconClickable_UC.DisabledImage = null;
            this.BuildJetFirePurge_iconClickable_UC.EnabledImage = ((System.Drawing.Image)(resources.GetObject("BuildJetFirePurge_iconClickable_UC.EnabledImage")));
            this.BuildJetFirePurge_iconClickable_UC.IconName = "Fire/Purge";
            this.BuildJetFirePurge_iconClickable_UC.IconNameVisible = true;
            this.BuildJetFirePurge_iconClickable_UC.Location = new System.Drawing.Point(108, 73);
            this.BuildJetFirePurge_iconClickable_UC.Name = "BuildJetFirePurge_iconClickable_UC";
            this.BuildJetFirePurge_iconClickable_UC.Size = new System.Drawing.Size(64, 64);
            this.BuildJetFirePurge_iconClickable_UC.TabIndex = 4;
            this.BuildJetFirePurge_iconClickable_UC.TransparentColor = System.Drawing.Color.White;
            this.BuildJetFirePurge_iconClickable_UC.Click += new System.EventHandler(this.BuildJetFirePurge_iconClickable_UC_Click);
            //
            // BuildJetPurge_iconClickable_UC
            //
            this.BuildJetPurge_iconClickable_UC.BackColor = System.Drawing.Color.Ivory;
            this.BuildJetPurge_iconClickable_UC.DisabledImage = null;
            this.BuildJetPurge_iconClickable_UC.EnabledImage = ((System.Drawing.Image)(resources.GetObject("BuildJetPurge_iconClickable_UC.EnabledImage")));
            this.BuildJetPurge_iconClickable_UC.IconName = "Purge";
            this.BuildJetPurge_iconClickable_UC.IconNameVisible = true;
            this.BuildJetPurge_iconClickable_UC.Location = new System.Drawing.Point(36, 73);
            this.BuildJetPurge_iconClickable_UC.Name = "BuildJetPurge_iconClickable_UC";
            this.BuildJetPurge_iconClickable_UC.Size = new System.Drawing.Size(64, 64);
            this.BuildJetPurge_iconClickable_UC.TabIndex = 3;
            this.BuildJetPurge_iconClickable_UC.TransparentColor = System.Drawing.Color.White;
            this.BuildJetPurge_iconClickable_UC.Click += new System.EventHandler(this.BuildJetPurge_iconClickable_UC_Click);
            //
            // JetActionsSupport_panel
            //
            this.JetActionsSupport_panel.BackColor = System.Drawing.Color.Ivory;
            this.JetActionsSupport_panel.Controls.Add(this.SupportJetMultiTest_iconClickable_UC);
            this.JetActionsSupport_panel.Controls.Add(this.SupportJetWipe_iconClickable_UC);
            this.JetActionsSupport_panel.Controls.Add(this.SupportJetFirePurge_iconClickable_UC);
            this.JetActionsSupport_panel.Controls.Add(this.SupportJetFire_iconClickable_UC);
            this.JetActionsSupport_panel.Controls.Add(this.SupportJetPurge_iconClickable_UC);
            this.JetActionsSupport_panel.Controls.Add(this.SupportJetTest_iconClickable_UC);
            this.JetActionsSupport_panel.Location = new System.Drawing.Point(90, 90);
            this.JetActionsSupport_panel.Name = "JetActionsSupport_panel";
            this.JetActionsSupport_panel.Size = new System.Drawing.Size(282, 143);
            //
            // SupportJetMultiTest_iconClickable_UC
            //
            this.SupportJetMultiTest_iconClickable_UC.BackColor = System.Drawing.Color.Ivory;
            this.SupportJetMultiTest_iconClickable_UC.DisabledImage = null;
            this.SupportJetMultiTest_iconClickable_UC.EnabledImage = ((System.Drawing.Image)(resources.GetObject("SupportJetMultiTest_iconClickable_UC.EnabledImage")));
            this.SupportJetMultiTest_iconClickable_UC.IconName = "Multi-test";
            this.SupportJetMultiTest_iconClickable_UC.IconNameVisible = true;
            this.SupportJetMultiTest_iconClickable_UC.Location = new System.Drawing.Point(144, 3);
            this.SupportJetMultiTest_iconClickable_UC.Name = "SupportJetMultiTest_iconClickable_UC";
            this.SupportJetMultiTest_iconClickable_UC.Size = new System.Drawing.Size(64, 64);
            this.SupportJetMultiTest_iconClickable_UC.TabIndex = 7;
            this.SupportJetMultiTest_iconClickable_UC.TransparentColor = System.Drawing.Color.White;
            this.SupportJetMultiTest_iconClickable_UC.Click += new System.EventHandler(this.SupportJetMultiTest_iconClickable_UC_Click);
            //
            // SupportJetWipe_iconClickable_UC
            //
            this.SupportJetWipe_iconClickable_UC.BackColor = System.Drawing.Color.Ivory;
            this.SupportJetWipe_iconClickable_UC.DisabledImage = null;
            this.SupportJetWipe_iconClickable_UC.EnabledImage = ((System.Drawing.Image)(resources.GetObject("SupportJetWipe_iconClickable_UC.EnabledImage")));
            this.SupportJetWipe_iconClickable_UC.IconName = "Wipe";
            this.SupportJetWipe_iconClickable_UC.IconNameVisible = true;
            this.SupportJetWipe_iconClickable_UC.Location = new System.Drawing.Point(180, 73);
            this.SupportJetWipe_iconClickable_UC.Name = "SupportJetWipe_iconClickable_UC";
            this.SupportJetWipe_iconClickable_UC.Size = new System.Drawing.Size(64, 64);
            this.SupportJetWipe_iconClickable_UC.TabIndex = 2;
            this.SupportJetWipe_iconClickable_UC.TransparentColor = System.Drawing.Color.White;
            this.SupportJetWipe_iconClickable_UC.Click += new System.EventHandler(this.SupportJetWipe_iconClickable_UC_click);
            //
            // SupportJetFirePurge_iconClickable_UC
            //
            this.SupportJetFirePurge_iconClickable_UC.BackColor = System.Drawing.Color.Ivory;
            this.SupportJetFirePurge_iconClickable_UC.DisabledImage = null;
            this.SupportJetFirePurge_iconClickable_UC.EnabledImage = ((System.Drawing.Image)(resources.GetObject("SupportJetFirePurge_iconClickable_UC.EnabledImage")));
            this.SupportJetFirePurge_iconClickable_UC.IconName = "Fire/Purge";
            this.SupportJetFirePurge_iconClickable_UC.IconNameVisible = true;
            this.SupportJetFirePurge_iconClickable_UC.Location = new System.Drawing.Point(108, 73);
            this.SupportJetFirePurge_iconClickable_UC.Name = "SupportJetFirePurge_iconClickable_UC";
            this.SupportJetFirePurge_iconClickable_UC.Size = new System.Drawing.Size(64, 64);
            this.SupportJetFirePurge_iconClickable_UC.TabIndex = 4;
            this.SupportJetFirePurge_iconClickable_UC.TransparentColor = System.Drawing.Color.White;
            this.SupportJetFirePurge_iconClickable_UC.Click += new System.EventHandler(this.SupportJetFirePurge_iconClickable_UC_Click);
            //
            // SupportJetFire_iconClickable_UC
            //
            this.SupportJetFire_iconClickable_UC.BackColor = System.Drawing.Color.Ivory;
            this.SupportJetFire_iconClickable_UC.DisabledImage = null;
            this.SupportJetFire_iconClickable_UC.EnabledImage = ((System.Drawing.Image)(resources.GetObject("SupportJetFire_iconClickable_UC.EnabledImage")));
            this.SupportJetFire_iconClickable_UC.IconName = "Fire";
            this.SupportJetFire_iconClickable_UC.IconNameVisible = true;
            this.SupportJetFire_iconClickable_UC.Location = new System.Drawing.Point(211, 3);
            this.SupportJetFire_iconClickable_UC.Name = "SupportJetFire_iconClickable_UC";
            this.SupportJetFire_iconClickable_UC.Size = new System.Drawing.Size(64, 64);
            this.SupportJetFire_iconClickable_UC.TabIndex = 6;
            this.SupportJetFire_iconClickable_UC.TransparentColor = System.Drawing.Color.White;
            this.SupportJetFire_iconClickable_UC.Visible = false;
            this.SupportJetFire_iconClickable_UC.Click += new System.EventHandler(this.SupportJetFire_iconClickable_UC_Click);
            //
            // SupportJetPurge_iconClickable_UC
            //
            this.SupportJetPurge_iconClickable_UC.BackColor = System.Drawing.Color.Ivory;
            this.SupportJetPurge_iconClickable_UC.DisabledImage = null;
            this.SupportJetPurge_iconClickable_UC.EnabledImage = ((System.Drawing.Image)(resources.GetObject("SupportJetPurge_iconClickable_UC.EnabledImage")));
            this.SupportJetPurge_iconClickable_UC.IconName = "Purge";
            this.SupportJetPurge_iconClickable_UC.IconNameVisible = true;
            this.SupportJetPurge_iconClickable_UC.Location = new System.Drawing.Point(36, 73);
            this.SupportJetPurge_iconClickable_UC.Name = "SupportJetPurge_iconClickable_UC";
            this.SupportJetPurge_iconClickable_UC.Size = new System.Drawing.Size(64, 64);
            this.SupportJetPurge_iconClickable_UC.TabIndex = 3;
            this.SupportJetPurge_iconClickable_UC.TransparentColor = System.Drawing.Color.White;
            this.SupportJetPurge_iconClickable_UC.Click += new System.EventHandler(this.SupportJetPurge_iconClickable_UC_Click);
            //
            // SupportJetTest_iconClickable_UC
            //
            this.SupportJetTest_iconClickable_UC.BackColor = System.Drawing.Color.Ivory;
            this.SupportJetTest_iconClickable_UC.DisabledImage = null;
            this.SupportJetTest_iconClickable_UC.EnabledImage = ((System.Drawing.Image)(resources.GetObject("SupportJetTest_iconClickable_UC.EnabledImage")));
            this.SupportJetTest_iconClickable_UC.IconName = "Test";
            this.SupportJetTest_iconClickable_UC.IconNameVisible = true;
            this.SupportJetTest_iconClickable_UC.Location = new System.Drawing.Point(72, 3);
            this.SupportJetTest_iconClickable_UC.Name = "SupportJetTest_iconClickable_UC";
            this.SupportJetTest_iconClickable_UC.Size = new System.Drawing.Size(64, 64);
            this.SupportJetTest_iconClickable_UC.TabIndex = 1;
            this.SupportJetTest_iconClickable_UC.TransparentColor = System.Drawing.Color.White;
            this.SupportJetTest_iconClickable_UC.Click += new System.EventHandler(this.SupportJetTest_iconClickable_UC_Click);
            //
            // MoreInfo_iconClickable_UC
            //
            this.MoreInfo_iconClickable_UC.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.MoreInfo_iconClickable_UC.BackColor = System.Drawing.Color.Ivory;
            this.MoreInfo_iconClickable_UC.DisabledImage = null;
            this.MoreInfo_iconClickable_UC.EnabledImage = ((System.Drawing.Image)(resources.GetObject("MoreInfo_iconClickable_UC.EnabledImage")));
            this.MoreInfo_iconClickable_UC.IconName = "More";
            this.MoreInfo_iconClickable_UC.IconNameVisible = true;
            this.MoreInfo_iconClickable_UC.Location = new System.Drawing.Point(371, 169);
            this.MoreInfo_iconClickable_UC.Name = "MoreInfo_iconClickable_UC";
            this.MoreInfo_iconClickable_UC.Size = new System.Drawing.Size(64, 64);
            this.MoreInfo_iconClickable_UC.TabIndex = 24;
            this.MoreInfo_iconClickable_UC.TransparentColor = System.Drawing.Color.White;
            this.MoreInfo_iconClickable_UC.Click += new System.EventHandler(this.MoreInfo_iconClickable_UC_Click);
            //
            // Jet_PrintheadStatusIcon48x48_UC
            //
            this.Jet_PrintheadStatusIcon48x48_UC.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.Jet_PrintheadStatusIcon48x48_UC.BackColor = System.Drawing.Color.Ivory;
            this.Jet_PrintheadStatusIcon48x48_UC.BlinkActive = false;
            this.Jet_PrintheadStatusIcon48x48_UC.DisabledImage = null;
            this.Jet_PrintheadStatusIcon48x48_UC.EnabledImage = null;
            this.Jet_PrintheadStatusIcon48x48_UC.IconBlinkEnable = false;
            this.Jet_PrintheadStatusIcon48x48_UC.Location = new System.Drawing.Point(385, 10);
            this.Jet_PrintheadStatusIcon48x48_UC.MaterialKind = MaterialKind_t.UnspecifiedMaterial;
            this.Jet_PrintheadStatusIcon48x48_UC.MiniStatus = MiniStatus_UC.MiniStatus_t.Automatic;
            this.Jet_PrintheadStatusIcon48x48_UC.MotionActive = false;
            this.Jet_PrintheadStatusIcon48x48_UC.Name = "Jet_PrintheadStatusIcon48x48_UC";
            this.Jet_PrintheadStatusIcon48x48_UC.PrintheadStatus = PrintheadStatusIcon48x48_UC.PrnthdStatus_t.JetUnknown;
            this.Jet_PrintheadStatusIcon48x48_UC.PrintheadTest = PrintheadStatusIcon48x48_UC.PrnthdTest_t.JetTestUnknown;
            this.Jet_PrintheadStatusIcon48x48_UC.SetBackColor = System.Drawing.Color.Ivory;
            this.Jet_PrintheadStatusIcon48x48_UC.Size = new System.Drawing.Size(48, 48);
            this.Jet_PrintheadStatusIcon48x48_UC.TabIndex = 9;
            this.Jet_PrintheadStatusIcon48x48_UC.TransparentColor = System.Drawing.Color.White;
            this.Jet_PrintheadStatusIcon48x48_UC.WarningActive = false;
            this.Jet_PrintheadStatusIcon48x48_UC.Click += new System.EventHandler(this.Jet_PrintheadStatusIcon48x48_UC_Click);
            //
            // OpenCover_iconClickable_UC
            //
            this.OpenCover_iconClickable_UC.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.OpenCover_iconClickable_UC.BackColor = System.Drawing.Color.Ivory;
            this.OpenCover_iconClickable_UC.DisabledImage = null;
            this.OpenCover_iconClickable_UC.EnabledImage = ((System.Drawing.Image)(resources.GetObject("OpenCover_iconClickable_UC.EnabledImage")));
            this.OpenCover_iconClickable_UC.IconName = "Open";
            this.OpenCover_iconClickable_UC.IconNameVisible = true;
            this.OpenCover_iconClickable_UC.Location = new System.Drawing.Point(18, 163);
            this.OpenCover_iconClickable_UC.Name = "OpenCover_iconClickable_UC";
            this.OpenCover_iconClickable_UC.Size = new System.Drawing.Size(64, 64);
            this.OpenCover_iconClickable_UC.TabIndex = 16;
            this.OpenCover_iconClickable_UC.TransparentColor = System.Drawing.Color.White;
            this.OpenCover_iconClickable_UC.Click += new System.EventHandler(this.OpenCover_iconClickable_UC_Click);
            //
            // Done_iconClickable_UC
            //
            this.Done_iconClickable_UC.BackColor = System.Drawing.Color.Ivory;
            this.Done_iconClickable_UC.DisabledImage = null;
            this.Done_iconClickable_UC.EnabledImage = ((System.Drawing.Image)(resources.GetObject("Done_iconClickable_UC.EnabledImage")));
            this.Done_iconClickable_UC.IconName = "Done";
            this.Done_iconClickable_UC.IconNameVisible = true;
            this.Done_iconClickable_UC.Location = new System.Drawing.Point(5, 10);
            this.Done_iconClickable_UC.Name = "Done_iconClickable_UC";
            this.Done_iconClickable_UC.Size = new System.Drawing.Size(64, 64);
            this.Done_iconClickable_UC.TabIndex = 0;
            this.Done_iconClickable_UC.TransparentColor = System.Drawing.Color.White;
            this.Done_iconClickable_UC.Click += new System.EventHandler(this.Done_iconClickable_UC_Click);
            //
            // JetActionStop_iconClickable_UC
            //
            this.JetActionStop_iconClickable_UC.BackColor = System.Drawing.Color.Ivory;
            this.JetActionStop_iconClickable_UC.DisabledImage = null;
            this.JetActionStop_iconClickable_UC.EnabledImage = ((System.Drawing.Image)(resources.GetObject("JetActionStop_iconClickable_UC.EnabledImage")));
            this.JetActionStop_iconClickable_UC.IconName = "Stop";
            this.JetActionStop_iconClickable_UC.IconNameVisible = true;
            this.JetActionStop_iconClickable_UC.Location = new System.Drawing.Point(7, 140);
            this.JetActionStop_iconClickable_UC.Name = "JetActionStop_iconClickable_UC";
            this.JetActionStop_iconClickable_UC.Size = new System.Drawing.Size(64, 64);
            this.JetActionStop_iconClickable_UC.TabIndex = 19;
            this.JetActionStop_iconClickable_UC.TransparentColor = System.Drawing.Color.White;
            this.JetActionStop_iconClickable_UC.Visible = false;
            this.JetActionStop_iconClickable_UC.Click += new System.EventHandler(this.JetActionStop_iconClickable_UC_Click);
            //
            // PrintheadMaintenance_Form
            //
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.Color.Ivory;
            this.ClientSize = new System.Drawing.Size(443, 239);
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
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "PrintheadMaintenance_Form";
            this.Text = "Printhead Maintenance";
            this.Load += new System.EventHandler(this.PrintheadMaintenance_Form_Load);
            this.JetInfoBuild_panel.ResumeLayout(false);
            this.JetInfoSupport_panel.ResumeLayout(false);
            this.JetActionsBuild_panel.ResumeLayout(false);
            this.JetActionsSupport_panel.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        /// <summary>
        /// Runs once when the form is first shown. Order matters: m_jetDevices must be fetched
        /// before the jet selection and UpdateAllData use it, and the timer is enabled last so no
        /// tick runs before the form is set up.
        /// </summary>
        private void PrintheadMaintenance_Form_Load(object sender, EventArgs e)
        {
            this.SuspendLayout();

            // The cache is filled only if it is still null, so a second Load does not allocate
            // another set of images.
            if (m_images == null)
            {
                //=====================================================
                m_images = new Image[c_imageCount];
                m_images[c_JetStatusUnknown] = Properties.Resources.Printhead_Unknown_158X96;
                m_images[c_JetStatusUnknown] = Properties.Resources.Printhead_OK_158x96;
                m_images[c_JetStatusUnknown] = Properties.Resources.Printhead_TestPassBlu_158X96;
                m_images[c_JetStatusUnknown] = Properties.Resources.Printhead_TestPassRed_158X96;
                m_images[c_JetStatusUnknown] = Properties.Resources.Printhead_TestFailBlu_158X96;
                m_images[c_JetStatusUnknown] = Properties.Resources.Printhead_TestFailRed_158X96;
                m_images[c_JetStatusUnknown] = Properties.Resources.Printhead_BluRecoverFull_158X96;
                m_images[c_JetStatusUnknown] = Properties.Resources.Printhead_Red_RecoverFull_158X96;
            }

            // Every later UpdateAllData call goes through this reference, so it must be set before
            // the first update.
            m_jetDevices = m_EZPstatus.GetJetDevices();

            this.JetExplanation_label.Text = "";
            // Both dirty counters start at zero before the first UpdateAllData, so the first
            // refresh is measured from the same starting point each time the form loads.
            m_jetDirtyDataCount = 0;
            m_jetCalJetMemoryDirtyDataCount = 0;

            Point primaryScreenLocation = m_EZPstatus.GetPrimaryScreenLocation();
            Size primaryScreenSize = m_EZPstatus.GetPrimaryScreenSize();
            // Centres the form on the primary screen. Example: a screen at (0,0) sized 800x600 and
            // a form 460x280 gives X = 0 + (800-460)/2 = 170 and Y = 0 + (600-280)/2 = 160; the
            // integer divisions drop any odd pixel.
            m_screenLocation = new Point(primaryScreenLocation.X + (primaryScreenSize.Width - this.Width) / 2,
                                         primaryScreenLocation.Y + (primaryScreenSize.Height - this.Height) / 2);
            this.Location = m_screenLocation;

            // Initialize for proper jet selection.
            if (m_selectedJet == JetKind_t.JetUnknown)
            {
                // No jet was given, so the form adopts the jet that JetDevices already holds as
                // the user's choice.
                m_selectedJet = m_jetDevices.GetUserSelectedJet();
            }
            else
            {
                // An explicit jet was given, so it is written back to JetDevices as the user's
                // choice.
                m_jetDevices.SetUserSelectedJet(m_selectedJet);
            }

            // Move sub-panels as necessary to place on top of one another.
            this.JetInfoBuild_panel.Location = this.JetInfoSupport_panel.Location;
            // Puts the build action panel on the support panel's spot; SetFormForSelectedJet later
            // makes only one of the two visible.
            this.JetActionsBuild_panel.Location = this.JetActionsSupport_panel.Location;
            // The Stop icon takes the Open icon's place and is brought to the front so it covers
            // Open whenever UpdateAllData makes it visible.
            this.JetActionStop_iconClickable_UC.Location = this.OpenCover_iconClickable_UC.Location;
            this.JetActionStop_iconClickable_UC.BringToFront();
            this.JetActionStop_iconClickable_UC.Visible = false;

            // Initialize for proper button actions.
            SetFormForSelectedJet(m_selectedJet);

            // Layout was suspended while controls were moved, so all the moves are applied
            // together here.
            this.ResumeLayout();

            // Update form data once.
            UpdateAllData();

            // Activate background tasks.
            UpdatePrintheadMaintenance_timer.Enabled = true;

        } // end of PrintheadMaintenance_Form_Load

        /// <summary>
        /// Disposes each non-null cached image, whether or not disposing is true, and then the
        /// designer container before the base Form cleanup.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (m_images != null)
            {
                foreach (Image img in m_images)
                {
                    if (img != null)
                    {
                        img.Dispose();
                    }
                }
            }

            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Plain flag kept for callers; nothing in this form reads it.
        /// </summary>
        public bool OwnedBySystemStateForm
        {
            get { return m_ownedBySystemStateForm; }
            set { m_ownedBySystemStateForm = value; }
        }

        /// <summary>
        /// Reports whether SetHibernate last hid the form.
        /// </summary>
        public bool GetHibernate()
        {
            return m_hibernating;
        }

        // We use hibernation because re-creating a Form existing on a thread can leak memory.
        public void SetHibernate(bool hibernate, JetKind_t whichJet)
        {
            // Visibility and the timer follow the flag together, so a hibernating form neither
            // shows nor polls.
            m_hibernating = hibernate;
            this.Visible = (hibernate == false);
            UpdatePrintheadMaintenance_timer.Enabled = (hibernate == false);

            // On wake the jet panels, position and explanation text are reset and both dirty
            // counters are zeroed. No update is run here; the next timer tick, within about 250
            // ms, refreshes the data.
            if (hibernate == false)
            {
                SetFormForSelectedJet(whichJet);
                this.Location = m_screenLocation;
                this.BringToFront();

                this.JetExplanation_label.Text = "";
                m_jetDirtyDataCount = 0;
                m_jetCalJetMemoryDirtyDataCount = 0;
            }
        }

        /// <summary>
        /// Swaps the visible info and action panels and the status icon's material to match the
        /// jet. Any value other than JetBld or JetSpt is ignored, leaving the previous selection
        /// and panels as they were.
        /// </summary>
        private void SetFormForSelectedJet(JetKind_t whichJet)
        {
            if ((whichJet == JetKind_t.JetBld) || (whichJet == JetKind_t.JetSpt))
            {
                // The chosen jet is stored before the branch, so UpdateAllData will enable the
                // buttons for this jet from now on.
                m_selectedJet = whichJet;
                if (m_selectedJet == JetKind_t.JetBld)
                {
                    this.Jet_PrintheadStatusIcon48x48_UC.MaterialKind = MaterialKind_t.BuildMaterial;
                    this.JetInfoBuild_panel.Visible = true;
                    this.JetActionsBuild_panel.Visible = true;
                    this.JetInfoSupport_panel.Visible = false;
                    this.JetActionsSupport_panel.Visible = false;
                }
                else if (m_selectedJet == JetKind_t.JetSpt)
                {
                    this.Jet_PrintheadStatusIcon48x48_UC.MaterialKind = MaterialKind_t.SupportMaterial;
                    this.JetInfoSupport_panel.Visible = true;
                    this.JetActionsSupport_panel.Visible = true;
                    this.JetInfoBuild_panel.Visible = false;
                    this.JetActionsBuild_panel.Visible = false;
                }
            }
        } // end of SetFormForSelectedJet

        /// <summary>
        /// Closes this window and any child calibration or info form. With hibernation the form is
        /// only hidden; otherwise the timer is stopped first so no tick runs against a closing
        /// form, then the form is closed and disposed.
        /// </summary>
        public void CloseOutForm()
        {
            if (m_formUsingHibernate)
            {
                // Hides the form and stops its timer while keeping the current jet.
                SetHibernate(true, m_selectedJet);
                // We must check to see whether printheads are on line when coming back.
                m_jetDirtyDataCount = 0;
            }
            else
            {
                UpdatePrintheadMaintenance_timer.Enabled = false;
                this.Close();
                this.Dispose();
            }
            // The child forms are referenced through EZPstatus, so they are closed out whichever
            // path was taken above.
            if (m_EZPstatus.m_printheadCalibration_Form != null)
            {
                m_EZPstatus.m_printheadCalibration_Form.CloseOutForm();
            }
            if (m_EZPstatus.m_printheadInfoSecondary_Form != null)
            {
                m_EZPstatus.m_printheadInfoSecondary_Form.CloseOutForm();
            }
        } // end of CloseOutForm

        /// <summary>
        /// Called once from Load and then on each timer tick. Button enable states are recalculated
        /// on every call. Labels and the status icon change only when the matching dirty-data query
        /// returns true, so an unchanged or unavailable reading leaves the last values on screen.
        /// </summary>
        public void UpdateAllData()
        {
            bool engineeringModeEnabled = m_EZPstatus.GetPrinterStatus().GetEngineeringMode();
            bool coverClosed = m_EZPstatus.GetPrinterStatus().GetCoverClosed();

            this.SuspendLayout();

            // If jet supply voltages not available (during error conditions),
            //    then we retain the last good values displayed to the user.
            if (m_jetDevices.GetDirtyDataJetCalJetMemory(ref m_jetCalJetMemoryDirtyDataCount))
            {
                // Each label shows the hold voltage minus the fire voltage, followed by both
                // values. Example: hold 30.0 and fire 12.5 give "H 17.5v (30.0/12.5)".
                JetDevices.JetVoltage_s battery = m_jetDevices.BuildJet.GetCurrentVoltages();
                this.BldJetHighVolVoltages_label.Text = String.Format($"H {battery.highVolHoldVoltage - battery.highVolFireVoltage:F1}v ({battery.highVolHoldVoltage:F1}/{battery.highVolFireVoltage:F1})");
                this.BldJetLowVolVoltages_label.Text = String.Format($"L {battery.lowVolHoldVoltage - battery.lowVolFireVoltage:F1}v ({battery.lowVolHoldVoltage:F1}/{battery.lowVolFireVoltage:F1})");

                // Both jets are refreshed even though only one panel is visible, so switching jets
                // shows current values without waiting for another change.
                battery = m_jetDevices.SupportJet.GetCurrentVoltages();
                this.SptJetHighVolVoltages_label.Text = String.Format($"H {battery.highVolHoldVoltage - battery.highVolFireVoltage:F1}v ({battery.highVolHoldVoltage:F1}/{battery.highVolFireVoltage:F1})");
                this.SptJetLowVolVoltages_label.Text = String.Format($"L {battery.lowVolHoldVoltage - battery.lowVolFireVoltage:F1}v ({battery.lowVolHoldVoltage:F1}/{battery.lowVolFireVoltage:F1})");

                // Update printhead information as needed.
                this.BldJetOpHours_label.Text = String.Format($"Op Hrs: {m_jetDevices.BuildJet.GetJetOperatingHours()}");
                this.SptJetOpHours_label.Text = String.Format($"Op Hrs: {m_jetDevices.SupportJet.GetJetOperatingHours()}");

                this.BldJetSN_label.Text = m_jetDevices.BuildJet.GetJetSerialNumber();
                this.SptJetSN_label.Text = m_jetDevices.SupportJet.GetJetSerialNumber();
            }

            this.MoreInfo_iconClickable_UC.Visible = true;
            // Re-enables the Open icon after a click disabled it, as soon as EZPstatus allows
            // opening the cover again.
            this.OpenCover_iconClickable_UC.Enabled = m_EZPstatus.GetSystemCoverOpenAllowed();
            if (m_selectedJet == JetKind_t.JetBld)
            {
                // Disabling the panel makes all its icons unusable regardless of their own Enabled
                // values; each icon is also gated by its own permission.
                this.JetActionsBuild_panel.Enabled = m_EZPstatus.GetSystemJetMaintBldAllowed();
                this.BuildJetTest_iconClickable_UC.Enabled = m_EZPstatus.GetSystemJetTestSingleAllowed();
                this.BuildJetMultiTest_iconClickable_UC.Enabled = m_EZPstatus.GetSystemJetTestMultiAllowed();
                this.BuildJetFire_iconClickable_UC.Enabled = m_EZPstatus.GetSystemJetFireAllowed();
                this.BuildJetPurge_iconClickable_UC.Enabled = m_EZPstatus.GetSystemJetPurgeAllowed();
                this.BuildJetFirePurge_iconClickable_UC.Enabled = m_EZPstatus.GetSystemJetFirePurgeAllowed();
                this.BuildJetWipe_iconClickable_UC.Enabled = m_EZPstatus.GetSystemJetWipeAllowed();
            }
            else if (m_selectedJet == JetKind_t.JetSpt)
            {
                this.JetActionsSupport_panel.Enabled = m_EZPstatus.GetSystemJetMaintSptAllowed();
                this.SupportJetTest_iconClickable_UC.Enabled = m_EZPstatus.GetSystemJetTestSingleAllowed();
                this.SupportJetMultiTest_iconClickable_UC.Enabled = m_EZPstatus.GetSystemJetTestMultiAllowed();
                this.SupportJetFire_iconClickable_UC.Enabled = m_EZPstatus.GetSystemJetFireAllowed();
                this.SupportJetPurge_iconClickable_UC.Enabled = m_EZPstatus.GetSystemJetPurgeAllowed();
                this.SupportJetFirePurge_iconClickable_UC.Enabled = m_EZPstatus.GetSystemJetFirePurgeAllowed();
                this.SupportJetWipe_iconClickable_UC.Enabled = m_EZPstatus.GetSystemJetWipeAllowed();
            }

            // The Stop icon is shown or hidden by EZPstatus permission, and the property is
            // written only when the value actually changes.
            bool cmdClearProcAllowed = m_EZPstatus.GetSystemStopActivityAllowed();
            if (this.JetActionStop_iconClickable_UC.Visible != cmdClearProcAllowed)
            {
                this.JetActionStop_iconClickable_UC.Visible = cmdClearProcAllowed;
            }

            // Update screen data for jet only if something changed.
            if (m_jetDevices.GetDirtyData(ref m_jetDirtyDataCount))
            {
                // Update jet status image per jet mode
                JetDevices.JetState_t jetState = m_jetDevices.GetJetState(m_selectedJet);
                // The state and test result come from the selected jet only.
                JetDevices.JetTestResult_t jetTest = m_jetDevices.GetJetTest(m_selectedJet);
                this.Jet_PrintheadStatusIcon48x48_UC.SetPrintheadStatus(jetState, jetTest);
                // Blinks for any state other than JetOK or JetUnknown, so only a known problem
                // state draws attention.
                this.Jet_PrintheadStatusIcon48x48_UC.BlinkActive = ((jetState != JetDevices.JetState_t.JetOK) && (jetState != JetDevices.JetState_t.JetUnknown));

                // Update jet description text per jet mode
                this.JetExplanation_label.Text = m_jetDevices.GetJetText(m_selectedJet, true);
            }

            // Matches the SuspendLayout at the start; every path through this method reaches it.
            this.ResumeLayout();
        } // end of UpdateAllData

        /// <summary>
        /// A tick that arrives after the form is disposed turns the timer off and does nothing
        /// else.
        /// </summary>
        private void UpdatePrintheadMaintenance_timer_Tick(object sender, EventArgs e)
        {
            if (this.IsDisposed == true)
            {
                UpdatePrintheadMaintenance_timer.Enabled = false;
                return;
            }

            // Guard against overlapping updates: a tick that finds an update already running only
            // increments the skip counter.
            if (m_timerTickActive == false)
            {
                m_timerTickActive = true;
                UpdateAllData();
                m_timerTickActive = false;
            }
            else
            {
                m_updateTimerMultipleHitCount += 1;
            }
        }

        /// <summary>
        /// Done takes the same route as any other close-out, so by default the form is hidden.
        /// </summary>
        private void Done_iconClickable_UC_Click(object sender, EventArgs e)
        {
            CloseOutForm();
        }

        private void OpenCover_iconClickable_UC_Click(object sender, EventArgs e)
        {
            // Disabled at once so repeated clicks send only one command; UpdateAllData re-enables
            // it from GetSystemCoverOpenAllowed.
            this.OpenCover_iconClickable_UC.Enabled = false;
            m_EZPstatus.CmdCoverOpen();
        }

        private void JetActionStop_iconClickable_UC_Click(object sender, EventArgs e)
        {
            this.JetActionStop_iconClickable_UC.Enabled = false;    // Protect from multiple pushes.
            // The command goes to EZPstatus; the icon stays disabled until one of the action
            // clicks below enables it again.
            m_EZPstatus.CmdJetStop();
        }

        private void Jet_PrintheadStatusIcon48x48_UC_Click(object sender, EventArgs e)
        {
            // Clicking the status icon opens the detailed info form for the selected jet.
            ShowPrintheadInfoForm();
        }

        /// <summary>
        /// Reuses the info form stored on EZPstatus. It is created if missing or disposed, woken
        /// and refreshed if hibernating, and otherwise only re-owned and focused.
        /// </summary>
        private void ShowPrintheadInfoForm()
        {
            this.SuspendLayout();

            if ((m_EZPstatus.m_printheadInfoSecondary_Form == null) || (m_EZPstatus.m_printheadInfoSecondary_Form.IsDisposed == true))
            {
                // The new form is stored on EZPstatus so that CloseOutForm and later clicks reach
                // the same instance.
                m_EZPstatus.m_printheadInfoSecondary_Form = new PrintheadInfo_Form(m_EZPstatus, m_selectedJet, true);
                m_EZPstatus.m_printheadInfoSecondary_Form.TopMost = false;
                m_EZPstatus.m_printheadInfoSecondary_Form.Show();
            }
            else if (m_EZPstatus.m_printheadInfoSecondary_Form.GetHibernate() == true)
            {
                m_EZPstatus.m_printheadInfoSecondary_Form.SetHibernate(false, m_selectedJet, true);
                m_EZPstatus.m_printheadInfoSecondary_Form.UpdateAllData();
            }

            m_EZPstatus.m_printheadInfoSecondary_Form.OwnedBySystemStateForm = false;
            // Making this form the owner keeps the info form above it and ties the info form's
            // minimising and closing to this one.
            m_EZPstatus.m_printheadInfoSecondary_Form.Owner = this;
            m_EZPstatus.m_printheadInfoSecondary_Form.Focus();

            this.ResumeLayout();

        } // end of ShowPrintheadInfoForm

        // Jet actions for build-only printer.
        private void BuildJetTest_iconClickable_UC_Click(object sender, EventArgs e)
        {
            // Each action sends its command first and then re-enables Stop, so a Stop click that
            // disabled the icon does not block stopping the new activity.
            m_EZPstatus.CmdJetTestBuild();
            this.JetActionStop_iconClickable_UC.Enabled = true;
        }
        private void BuildJetMultiTest_iconClickable_UC_Click(object sender, EventArgs e)
        {
            m_EZPstatus.CmdJetMultiTestBuild();
            this.JetActionStop_iconClickable_UC.Enabled = true;
        }
        private void BuildJetFire_iconClickable_UC_Click(object sender, EventArgs e)
        {
            m_EZPstatus.CmdJetFireBuild();
            this.JetActionStop_iconClickable_UC.Enabled = true;
        }
        private void BuildJetFirePurge_iconClickable_UC_Click(object sender, EventArgs e)
        {
            m_EZPstatus.CmdJetFirePurgeBuild();
            this.JetActionStop_iconClickable_UC.Enabled = true;

        }
        private void BuildJetPurge_iconClickable_UC_Click(object sender, EventArgs e)
        {
            // Here Stop is re-enabled before the command is sent; the end state is the same as in
            // the other handlers.
            this.JetActionStop_iconClickable_UC.Enabled = true;
            m_EZPstatus.CmdJetPurgeBuild();
        }
        private void BuildJetWipe_iconClickable_UC_Click(object sender, EventArgs e)
        {
            this.JetActionStop_iconClickable_UC.Enabled = true;
            m_EZPstatus.CmdJetWipeBuild();
        }

        // Jet actions for support-selected printer.
        private void SupportJetTest_iconClickable_UC_Click(object sender, EventArgs e)
        {
            // Support-jet actions match the build ones but call the Support commands; which set is
            // visible depends on SetFormForSelectedJet.
            m_EZPstatus.CmdJetTestSupport();
            this.JetActionStop_iconClickable_UC.Enabled = true;
        }
        private void SupportJetMultiTest_iconClickable_UC_Click(object sender, EventArgs e)
        {
            m_EZPstatus.CmdJetMultiTestSupport();
            this.JetActionStop_iconClickable_UC.Enabled = true;
        }
        private void SupportJetFire_iconClickable_UC_Click(object sender, EventArgs e)
        {
            m_EZPstatus.CmdJetFireSupport();
            this.JetActionStop_iconClickable_UC.Enabled = true;
        }
        private void SupportJetFirePurge_iconClickable_UC_Click(object sender, EventArgs e)
        {
            m_EZPstatus.CmdJetFirePurgeSupport();
            this.JetActionStop_iconClickable_UC.Enabled = true;
        }
       private void SupportJetPurge_iconClickable_UC_Click(object sender, EventArgs e)
        {
            m_EZPstatus.CmdJetPurgeSupport();
            this.JetActionStop_iconClickable_UC.Enabled = true;
        }
        private void SupportJetWipe_iconClickable_UC_click(object sender, EventArgs e)
        {
            m_EZPstatus.CmdJetWipeSupport();
            this.JetActionStop_iconClickable_UC.Enabled = true;
        }

        /// <summary>
        /// Same create, wake or focus pattern as ShowPrintheadInfoForm, but for the calibration
        /// form and without an UpdateAllData call after waking.
        /// </summary>
        private void ShowPrintheadCalibrationForm(JetKind_t whichJet)
        {
            this.SuspendLayout();

            if ((m_EZPstatus.m_printheadCalibration_Form == null) || (m_EZPstatus.m_printheadCalibration_Form.IsDisposed == true))
            {
                // Stored on EZPstatus so CloseOutForm can close it out together with this form.
                m_EZPstatus.m_printheadCalibration_Form = new PrintheadCalibration_Form(m_EZPstatus, whichJet);
                m_EZPstatus.m_printheadCalibration_Form.TopMost = false;
                m_EZPstatus.m_printheadCalibration_Form.Show();
            }
            else if (m_EZPstatus.m_printheadCalibration_Form.GetHibernate() == true)
            {
                m_EZPstatus.m_printheadCalibration_Form.SetHibernate(false, whichJet);
            }

            m_EZPstatus.m_printheadCalibration_Form.OwnedBySystemStateForm = false;
            // Owned by this form so it stays above it and closes with it.
            m_EZPstatus.m_printheadCalibration_Form.Owner = this;
            m_EZPstatus.m_printheadCalibration_Form.Focus();

            this.ResumeLayout();

        } // end of ShowPrintheadCalibrationForm

        private void MoreInfo_iconClickable_UC_Click(object sender, EventArgs e)
        {
            // Opens calibration for whichever jet is currently selected.
            ShowPrintheadCalibrationForm(m_selectedJet);
        }
    }
}
