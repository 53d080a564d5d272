/*
 * Shows the status of one printhead (the build or the support jet) in a small dialog: a large
 * picture, an explanation line, a blinking status icon, a hidden details panel, and buttons that
 * send open-cover, stop, recover, replace and setup commands through the shared EZPstatus object.
 * Load builds the picture table, centres the form on the primary screen and starts a 500 ms timer.
 * Each tick calls UpdateAllData, which polls JetDevices, refreshes button states and labels, and
 * picks m_imageIndex; OnPaint then draws that picture. A clicked button is disabled and
 * m_reenableTimer freezes button syncing for a few ticks. Done normally hides the form and stops
 * the timer, and SetHibernate(false, ...) shows it again.
 */
using CallaLio.Properties;
using System;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Imaging;
using System.Windows.Forms;
namespace CallaLio
{
    /// <summary>
    /// Dialog for a single jet chosen by JetKind_t; the other dialogs it opens are stored on
    /// EZPstatus and reused rather than owned by this class.
    /// </summary>
    public class PrintheadInfo_Form : Form
    {
        /// <summary>
        /// Picks what the form presents; the constructor that takes it sets m_infoOnly to true for
        /// every value, which hides MoreInfo and the recovery panels.
        /// </summary>
        public enum InfoType_t
        {
            GeneralInfo,
            CalInfo,
            CalVerifyInfo,
            MDScalInfo
        }
        /// <summary>
        /// Index names for m_images; UpdateAllData writes the same numbers as literals, so any
        /// change here must be mirrored there. -1 matches the starting value of m_imageIndex, for
        /// which OnPaint draws nothing.
        /// </summary>
        private const int c_NoImage = -1;
        private const int c_JetStatusUnknown = 0;
        private const int c_AllIsWellBld = 1;
        private const int c_AllIsWellSpt = 2;
        private const int c_JetBusy = 3;
        private const int c_JetTestActiveBld = 4;
        private const int c_JetTestActiveSpt = 5;
        private const int c_JetTestPassedBld = 6;
        private const int c_JetTestPassedSpt = 7;
        private const int c_JetTestFailedBld = 8;
        private const int c_JetTestFailedSpt = 9;
        private const int c_JetQuickRecoverBld = 10;
        private const int c_JetQuickRecoverSpt = 11;
        private const int c_JetFullRecoverBld = 12;
        private const int c_JetFullRecoverSpt = 13;
        private const int c_UserReplaceCap = 14;
        private const int c_UserFixCapStuck = 15;
        private const int c_JetFaultBld = 16;
        private const int c_JetFaultSpt = 17;
        private const int c_UserReplaceJet = 18;
        private const int c_JetCalFailedBld = 19;
        private const int c_JetCalFailedSpt = 20;
        /// <summary>
        /// Equals the length of the array that Load creates; the constants above run from 0 to 20.
        /// </summary>
        private const int c_imageCount = 21;
        private IContainer components = null;
        private System.Windows.Forms.Timer UpdatePrintheadInfo_timer;
        private IconClickable_UC Done_iconClickable_UC;
        private PrintheadStatusIcon48x48_UC jet_PrintheadStatusIcon48x48_UC;
        private Panel bigPictureFootprint_panel;
        private Label JetExplanation_label;
        private IconClickable_UC QuickRecoverSptJet_iconClickable_UC;
        private IconClickable_UC OpenCover_iconClickable_UC;
        private Panel JetRecoverSupport_panel;
        private IconClickable_UC FullRecoverSptJet_iconClickable_UC;
        private Panel JetRecoverBuild_panel;
        private IconClickable_UC FullRecoverBldJet_iconClickable_UC;
        private IconClickable_UC QuickRecoverBldJet_iconClickable_UC;
        private IconClickable_UC JetActionStop_iconClickable_UC;
        private Panel Separator_panel;
        private IconClickable_UC MoreInfo_iconClickable_UC;
        private IconClickable_UC ReplaceSptJet_iconClickable_UC;
        private Panel PrintheadStatusInfo_panel;
        private Label JetHours_label;
        private Label JetFailureCounts_label;
        private Label JetMultiTestResults_label;
        private Label JetSerialNumber_label;
        private Label JetFirstUse_label;
        private IconClickable_UC ReplaceBldJet_iconClickable_UC;
        private IconClickable_UC PrintheadSetupSpt_iconClickable_UC;
        private IconClickable_UC PrintheadSetupBld_iconClickable_UC;
        /// <summary>
        /// Source of printer and jet status, target of all commands, and holder of the shared
        /// maintenance and replace forms.
        /// </summary>
        private EZPstatus m_EZPstatus;
        private JetDevices m_jetDevices;
        /// <summary>
        /// The jet this form describes; SetFormForSelectedJet only accepts JetBld or JetSpt, so any
        /// other value leaves it unchanged.
        /// </summary>
        private JetKind_t m_whichJet;
        /// <summary>
        /// When true the recovery panel for the jet stays hidden and Load hides the MoreInfo
        /// button, so the form shows status only.
        /// </summary>
        private bool m_infoOnly;
        private PrintheadInfo_Form.InfoType_t m_infoType;
        /// <summary>
        /// True and never changed in this class, so CloseOutForm always hides the form instead of
        /// closing and disposing it.
        /// </summary>
        private bool m_formUsingHibernate = true;
        private bool m_engMode;
        /// <summary>
        /// Re-entry guard for the timer tick; m_updateTimerMultipleHitCount counts ticks skipped
        /// while it was set.
        /// </summary>
        private bool m_timerTickActive;
        private uint m_updateTimerMultipleHitCount;
        /// <summary>
        /// Countdown in timer ticks set by the click handlers; while it is above zero UpdateAllData
        /// leaves button Enabled states alone.
        /// </summary>
        private int m_reenableTimer;
        private System.Drawing.Point m_screenLocation;
        private Image[] m_images;
        /// <summary>
        /// Pure white in a picture becomes transparent when OnPaint draws it through imAttrib, so
        /// the form background shows through.
        /// </summary>
        private Color c_transparentColor = System.Drawing.Color.White;
        private ImageAttributes imAttrib = new ImageAttributes();
        /// <summary>
        /// Picture chosen by the latest UpdateAllData; m_imageIndexLast holds the one last
        /// invalidated so repaint happens only on change.
        /// </summary>
        private int m_imageIndex = -1;
        private int m_imageIndexLast = -1;
        /// <summary>
        /// Last explanation text written to the label, so the label and its colour are only touched
        /// when the text changes.
        /// </summary>
        private string m_explanationText;
        /// <summary>
        /// Holds the text of the last exception caught in OnPaint; painting does not rethrow.
        /// </summary>
        private string m_exceptionMessage;
        private bool m_ownedBySystemStateForm;
        private bool m_hibernating;
        /// <summary>
        /// Last non-OK state seen for each jet, kept separately; a JetTest here lets an OK jet with
        /// a passed test show the test-passed picture.
        /// </summary>
        private JetDevices.JetState_t m_jetStateLastBld;
        private JetDevices.JetState_t m_jetStateLastSpt;
        /// <summary>
        /// Builds the form for one jet with GeneralInfo and reads engineering mode now;
        /// m_jetDevices is only fetched in Load, so UpdateAllData must not run before Load.
        /// </summary>
        public PrintheadInfo_Form(EZPstatus EZPstatus, JetKind_t whichJet, bool infoOnly)
        {
            this.m_EZPstatus = EZPstatus;
            this.m_whichJet = whichJet;
            this.m_infoOnly = infoOnly;
            this.m_infoType = PrintheadInfo_Form.InfoType_t.GeneralInfo;
            this.m_engMode = EZPstatus.GetPrinterStatus().GetEngineeringMode();
            this.InitializeComponent();
        }
        /// <summary>
        /// Builds the form for a given info type; every case makes it info-only. Engineering mode
        /// is not read here and stays false until the first UpdateAllData.
        /// </summary>
        public PrintheadInfo_Form(EZPstatus EZPstatus, JetKind_t whichJet, PrintheadInfo_Form.InfoType_t infoType)
        {
            this.m_EZPstatus = EZPstatus;
            this.m_whichJet = whichJet;
            this.m_infoType = infoType;
            switch (this.m_infoType)
            {
                case PrintheadInfo_Form.InfoType_t.GeneralInfo:
                    this.m_infoOnly = true;
                    break;
                case PrintheadInfo_Form.InfoType_t.CalInfo:
                    this.m_infoOnly = true;
                    break;
                case PrintheadInfo_Form.InfoType_t.CalVerifyInfo:
                    this.m_infoOnly = true;
                    break;
                case PrintheadInfo_Form.InfoType_t.MDScalInfo:
                    this.m_infoOnly = true;
                    break;
            }
            this.InitializeComponent();
        }
        /// <summary>
        /// Runs once when the form is first shown: prepares pictures and layout, fetches
        /// JetDevices, positions the form, shows the first data and only then starts the timer.
        /// </summary>
        private void PrintheadInfo_Form_Load(object sender, EventArgs e)
        {
            this.SuspendLayout();
            // The null check keeps the pictures from being loaded again if Load ever runs a second
            // time.
            if (this.m_images == null)
            {
                // Slots follow the index constants; some share a picture, such as 3, 4 and 5
                // (busy) and 10 and 12 (build full recovery).
                this.m_images = new Image[21];
                this.m_images[0] = Resources.Printhead_Unknown_158X96;
                this.m_images[1] = Resources.Printhead_BluOK_158X96;
                this.m_images[2] = Resources.Printhead_Red_OK_158X96;
                this.m_images[3] = Resources.Printhead_Busy_158X96;
                this.m_images[4] = Resources.Printhead_Busy_158X96;
                this.m_images[5] = Resources.Printhead_Busy_158X96;
                this.m_images[6] = Resources.Printhead_TestPassBlu_158X96;
                this.m_images[7] = Resources.Printhead_TestPassRed_158X96;
                this.m_images[8] = Resources.Printhead_TestFailBlu_158X96;
                this.m_images[9] = Resources.Printhead_TestFailRed_158X96;
                this.m_images[10] = Resources.Printhead_BluRecoverFull_158X96;
                this.m_images[11] = Resources.Printhead_Red_RecoverQck_158X96;
                this.m_images[12] = Resources.Printhead_BluRecoverFull_158X96;
                this.m_images[13] = Resources.Printhead_Red_RecoverFull_158X96;
                this.m_images[14] = Resources.Printhead_ReplaceCap_158X96;
                this.m_images[15] = Resources.Printhead_CapStuck_158x96;
                this.m_images[16] = Resources.Printhead_Blue_CallForService_158x96;
                this.m_images[17] = Resources.Printhead_Red_CallForService_158x96;
                this.m_images[18] = Resources.Printhead_ReplaceJet_158X96;
                this.m_images[19] = Resources.Printhead_BluCalibrateFail_158X96;
                this.m_images[20] = Resources.Printhead_RedCalibrateFail_158X96;
            }
            // Must come before SetFormForSelectedJet and UpdateAllData, which both call into
            // m_jetDevices.
            this.m_jetDevices = this.m_EZPstatus.GetJetDevices();
            this.PrintheadStatusInfo_panel.Visible = false;
            // Stop is laid over the Open button; UpdateAllData shows it whenever stopping is
            // allowed, so it then covers Open.
            this.JetActionStop_iconClickable_UC.Location = this.OpenCover_iconClickable_UC.Location;
            this.JetActionStop_iconClickable_UC.BringToFront();
            this.JetActionStop_iconClickable_UC.Visible = false;
            // Both recovery panels share one spot; SetFormForSelectedJet makes at most one
            // visible.
            this.JetRecoverBuild_panel.Location = this.JetRecoverSupport_panel.Location;
            this.MoreInfo_iconClickable_UC.Visible = !this.m_infoOnly;
            switch (this.m_infoType)
            {
                case PrintheadInfo_Form.InfoType_t.GeneralInfo:
                    break;
                case PrintheadInfo_Form.InfoType_t.CalInfo:
                    break;
                case PrintheadInfo_Form.InfoType_t.CalVerifyInfo:
                    break;
                case PrintheadInfo_Form.InfoType_t.MDScalInfo:
                    break;
            }
            // A colour key from white to white makes exactly pure white pixels transparent when
            // the picture is drawn.
            this.imAttrib.SetColorKey(this.c_transparentColor, this.c_transparentColor);
            System.Drawing.Point primaryScreenLocation = this.m_EZPstatus.GetPrimaryScreenLocation();
            System.Drawing.Size primaryScreenSize = this.m_EZPstatus.GetPrimaryScreenSize();
            this.m_screenLocation = new System.Drawing.Point(primaryScreenLocation.X + (primaryScreenSize.Width - base.Width) / 2, primaryScreenLocation.Y + (primaryScreenSize.Height - base.Height) / 2);
            // Centres the form on the primary screen and moves it 15 pixels lower. Example: screen
            // at (0,0) sized 800x600 and form 460x270 gives X = (800-460)/2 = 170 and Y =
            // (600-270)/2 + 15 = 180. The point is kept so SetHibernate can put the form back
            // there.
            this.m_screenLocation = new System.Drawing.Point(primaryScreenLocation.X + (primaryScreenSize.Width - base.Width) / 2, primaryScreenLocation.Y + (primaryScreenSize.Height - base.Height) / 2 + 15);
            base.Location = this.m_screenLocation;
            this.SetFormForSelectedJet(this.m_whichJet);
            this.UpdateAllData();
            this.ResumeLayout();
            // Enabled last, so no tick can run UpdateAllData before the layout and first data are
            // in place.
            this.UpdatePrintheadInfo_timer.Enabled = true;
        }
        /// <summary>
        /// Marks disposal first so OnParentChanged does not recreate the window handle while the
        /// form is torn down, then frees the picture table it loaded in Load.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            this.m_disposing = true;
            if (this.m_images != null)
            {
                Image[] images = this.m_images;
                for (int i = 0; i < images.Length; i++)
                {
                    Image image = images[i];
                    if (image != null)
                    {
                        image.Dispose();
                    }
                }
            }
            if (disposing && this.components != null)
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }
        /// <summary>
        /// Set only in Dispose and read by OnParentChanged.
        /// </summary>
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
            if (base.Parent == null && base.IsHandleCreated && !this.m_disposing)
            {
                base.RecreateHandle();
            }
        }
        /// <summary>
        /// Stored flag; the other forms' same-named property is set to false by this class when it
        /// takes ownership of them.
        /// </summary>
        public bool OwnedBySystemStateForm
        {
            get { return m_ownedBySystemStateForm; }
            set { m_ownedBySystemStateForm = value; }
        }
        public bool GetHibernate()
        {
            return this.m_hibernating;
        }
        /// <summary>
        /// Hiding also stops the timer, so no polling happens while hidden. On hiding, the status
        /// icon is reset to unknown, not blinking and unspecified material, so stale status is not
        /// shown on return; the jet and infoOnly arguments are then ignored. On waking,
        /// SetFormForSelectedJet decides panel visibility before m_infoOnly is replaced, so the new
        /// infoOnly value reaches the panels only at the next SetFormForSelectedJet call.
        /// </summary>
        public void SetHibernate(bool hibernate, JetKind_t whichJet, bool infoOnly)
        {
            this.m_hibernating = hibernate;
            base.Visible = !this.m_hibernating;
            this.UpdatePrintheadInfo_timer.Enabled = !this.m_hibernating;
            if (this.m_hibernating)
            {
                this.jet_PrintheadStatusIcon48x48_UC.SetPrintheadStatus(JetDevices.JetState_t.JetUnknown, JetDevices.JetTestResult_t.JetTestUnknown);
                this.jet_PrintheadStatusIcon48x48_UC.BlinkActive = false;
                this.jet_PrintheadStatusIcon48x48_UC.MaterialKind = MaterialKind_t.UnspecifiedMaterial;
                return;
            }
            this.SetFormForSelectedJet(whichJet);
            this.m_infoOnly = infoOnly;
            base.Location = this.m_screenLocation;
            base.BringToFront();
        }
        /// <summary>
        /// Applies a jet choice only for JetBld or JetSpt: stores it, tells JetDevices which jet
        /// the user chose, sets the icon's material and shows that jet's recovery panel unless
        /// info-only. Other values such as JetNone change nothing.
        /// </summary>
        private void SetFormForSelectedJet(JetKind_t whichJet)
        {
            if (whichJet == JetKind_t.JetBld || whichJet == JetKind_t.JetSpt)
            {
                this.m_whichJet = whichJet;
                this.m_jetDevices.SetUserSelectedJet(this.m_whichJet);
                switch (this.m_whichJet)
                {
                    case JetKind_t.JetBld:
                        this.jet_PrintheadStatusIcon48x48_UC.MaterialKind = MaterialKind_t.BuildMaterial;
                        this.JetRecoverBuild_panel.Visible = !this.m_infoOnly;
                        this.JetRecoverSupport_panel.Visible = false;
                        break;
                    case JetKind_t.JetSpt:
                        this.jet_PrintheadStatusIcon48x48_UC.MaterialKind = MaterialKind_t.SupportMaterial;
                        this.JetRecoverBuild_panel.Visible = false;
                        this.JetRecoverSupport_panel.Visible = !this.m_infoOnly;
                        break;
                    default:
                        this.JetRecoverBuild_panel.Visible = false;
                        this.JetRecoverSupport_panel.Visible = false;
                        break;
                }
            }
        }
        /// <summary>
        /// With hibernation in use the form is hidden and the details panel is closed so the next
        /// showing starts on the picture; JetNone is passed, but it is not used when hiding.
        /// </summary>
        public void CloseOutForm()
        {
            if (this.m_formUsingHibernate)
            {
                this.SetHibernate(true, JetKind_t.JetNone, false);
                this.PrintheadStatusInfo_panel.Visible = false;
                return;
            }
            this.UpdatePrintheadInfo_timer.Enabled = false;
            this.Close();
            base.Dispose();
        }
        /// <summary>
        /// Assigns Enabled only when it differs, so the every-tick sync does not keep writing the
        /// same value.
        /// </summary>
        private void CheckEnabledSetting(UserControl UC, bool enabled)
        {
            if (UC.Enabled != enabled)
            {
                UC.Enabled = enabled;
            }
        }
        private void CheckEnabledSetting(Panel panel, bool enabled)
        {
            if (panel.Enabled != enabled)
            {
                panel.Enabled = enabled;
            }
        }
        /// <summary>
        /// Called from Load and every timer tick. Syncs button enabling from EZPstatus permissions,
        /// updates the icon, labels and explanation text, picks the picture index from the recovery
        /// state or else the jet state, records the last non-OK state and invalidates the form when
        /// the picture changes.
        /// </summary>
        public void UpdateAllData()
        {
            this.SuspendLayout();
            bool coverClosed = this.m_EZPstatus.GetPrinterStatus().GetCoverClosed();
            this.m_engMode = this.m_EZPstatus.GetPrinterStatus().GetEngineeringMode();
            // Each enable sync waits until the click countdown runs out. Example: a click sets 2;
            // tick one makes it 1 and syncing stays frozen; tick two makes it 0 and syncing
            // resumes, about one second at 500 ms per tick.
            if (this.m_reenableTimer <= 0)
            {
                this.CheckEnabledSetting(this.OpenCover_iconClickable_UC, this.m_EZPstatus.GetSystemCoverOpenAllowed());
            }
            if (this.m_reenableTimer <= 0)
            {
                this.CheckEnabledSetting(this.QuickRecoverBldJet_iconClickable_UC, this.m_EZPstatus.GetSystemJetRecoverQuickAllowed());
            }
            if (this.m_reenableTimer <= 0)
            {
                this.CheckEnabledSetting(this.FullRecoverBldJet_iconClickable_UC, this.m_EZPstatus.GetSystemJetRecoverQuickAllowed());
            }
            if (this.m_reenableTimer <= 0)
            {
                this.CheckEnabledSetting(this.QuickRecoverSptJet_iconClickable_UC, this.m_EZPstatus.GetSystemJetRecoverQuickAllowed());
            }
            if (this.m_reenableTimer <= 0)
            {
                this.CheckEnabledSetting(this.FullRecoverSptJet_iconClickable_UC, this.m_EZPstatus.GetSystemJetRecoverQuickAllowed());
            }
            if (this.m_reenableTimer <= 0)
            {
                this.CheckEnabledSetting(this.ReplaceSptJet_iconClickable_UC, this.m_EZPstatus.GetSystemJetReplaceAllowed());
            }
            if (this.m_reenableTimer <= 0)
            {
                this.CheckEnabledSetting(this.ReplaceBldJet_iconClickable_UC, this.m_EZPstatus.GetSystemJetReplaceAllowed());
            }
            if (this.m_reenableTimer <= 0)
            {
                this.CheckEnabledSetting(this.PrintheadSetupSpt_iconClickable_UC, this.m_EZPstatus.GetSystemJetSetupAllowed());
            }
            if (this.m_reenableTimer <= 0)
            {
                this.CheckEnabledSetting(this.PrintheadSetupBld_iconClickable_UC, this.m_EZPstatus.GetSystemJetSetupAllowed());
            }
            string text;
            // Stop's visibility follows the system permission on every tick, regardless of the
            // click countdown.
            bool systemStopActivityAllowed = this.m_EZPstatus.GetSystemStopActivityAllowed();
            if (this.JetActionStop_iconClickable_UC.Visible != systemStopActivityAllowed)
            {
                this.JetActionStop_iconClickable_UC.Visible = systemStopActivityAllowed;
            }
            JetDevices.JetState_t jetState = this.m_jetDevices.GetJetState(this.m_whichJet);
            JetDevices.JetTestResult_t jetTest = this.m_jetDevices.GetJetTest(this.m_whichJet);
            this.jet_PrintheadStatusIcon48x48_UC.SetPrintheadStatus(jetState, jetTest);
            // Blinks for every state other than JetOK and JetUnknown.
            this.jet_PrintheadStatusIcon48x48_UC.BlinkActive = (jetState != JetDevices.JetState_t.JetOK && jetState != JetDevices.JetState_t.JetUnknown);
            // The detail labels are refreshed each tick even while their panel is hidden, so they
            // are current when the icon is clicked.
            this.JetSerialNumber_label.Text = string.Format("SN: {0}", this.m_jetDevices.GetJetSerialNumber(this.m_whichJet));
            this.JetFirstUse_label.Text = string.Format("First Use: {0}", this.m_jetDevices.GetJetFirstUseData(this.m_whichJet));
            this.JetHours_label.Text = string.Format("Op Hours: {0}", this.m_jetDevices.GetJetOperatingHours(this.m_whichJet));
            this.JetFailureCounts_label.Text = string.Format("Failures - Recoverable:{0}  Unrecoverable:{1}", this.m_jetDevices.GetJetRecoveryCount(this.m_whichJet), this.m_jetDevices.GetJetFailureCount(this.m_whichJet));
            this.JetMultiTestResults_label.Text = string.Format("Multi-test - passed {0} of {1}", this.m_jetDevices.GetJetMultiCheckPasses(this.m_whichJet), this.m_jetDevices.GetJetMultiCheckCount(this.m_whichJet));
            JetDevices.JetRecoverState_t jetRecoverState = this.m_jetDevices.GetJetRecoverState(this.m_whichJet);
            // A quick or full recovery in progress takes precedence over the jet state: full gives
            // 12 (build) or 13 (support), quick gives 10 or 11.
            if (jetRecoverState == JetDevices.JetRecoverState_t.JetRecoverQuick || jetRecoverState == JetDevices.JetRecoverState_t.JetRecoverFull)
            {
                switch (this.m_whichJet)
                {
                    case JetKind_t.JetBld:
                        this.m_imageIndex = ((jetRecoverState == JetDevices.JetRecoverState_t.JetRecoverFull) ? 12 : 10);
                        break;
                    case JetKind_t.JetSpt:
                        this.m_imageIndex = ((jetRecoverState == JetDevices.JetRecoverState_t.JetRecoverFull) ? 13 : 11);
                        break;
                    default:
                        this.m_imageIndex = 0;
                        break;
                }
            }
            else
            {
                // With no recovery under way, the picture is picked from the jet state; a jet
                // other than build or support falls back to 0 in each per-jet case.
                switch (jetState)
                {
                    case JetDevices.JetState_t.JetUnknown:
                        this.m_imageIndex = 0;
                        break;
                    case JetDevices.JetState_t.JetOK:
                        switch (this.m_whichJet)
                        {
                            case JetKind_t.JetBld:
                                switch (jetTest)
                                {
                                    case JetDevices.JetTestResult_t.JetTestOK:
                                        // The test-passed picture needs the last non-OK state to
                                        // be JetTest. Example: JetTest then JetOK gives 6; a later
                                        // JetFire records JetFire, so the next JetOK gives 1.
                                        // Because OK states are never recorded, 6 stays until some
                                        // other non-OK state appears.
                                        if (this.m_jetStateLastBld == JetDevices.JetState_t.JetTest)
                                        {
                                            this.m_imageIndex = 6;
                                        }
                                        else
                                        {
                                            this.m_imageIndex = 1;
                                        }
                                        break;
                                    case JetDevices.JetTestResult_t.JetTestFail:
                                        this.m_imageIndex = 8;
                                        break;
                                    default:
                                        this.m_imageIndex = 0;
                                        break;
                                }
                                break;
                            case JetKind_t.JetSpt:
                                switch (jetTest)
                                {
                                    case JetDevices.JetTestResult_t.JetTestOK:
                                        if (this.m_jetStateLastSpt == JetDevices.JetState_t.JetTest)
                                        {
                                            this.m_imageIndex = 7;
                                        }
                                        else
                                        {
                                            this.m_imageIndex = 2;
                                        }
                                        break;
                                    case JetDevices.JetTestResult_t.JetTestFail:
                                        this.m_imageIndex = 9;
                                        break;
                                    default:
                                        this.m_imageIndex = 0;
                                        break;
                                }
                                break;
                            default:
                                this.m_imageIndex = 0;
                                break;
                        }
                        break;
                    // Every activity state listed here shares the busy picture.
                    case JetDevices.JetState_t.JetFire:
                    case JetDevices.JetState_t.JetPurge:
                    case JetDevices.JetState_t.JetFirePurge:
                    case JetDevices.JetState_t.JetWipe:
                    case JetDevices.JetState_t.JetMultiTest:
                    case JetDevices.JetState_t.JetInCalibration:
                    case JetDevices.JetState_t.JetCalLowVol:
                    case JetDevices.JetState_t.JetCalHighVol:
                    case JetDevices.JetState_t.JetCalManualChipLow:
                    case JetDevices.JetState_t.JetCalManualChipHigh:
                    case JetDevices.JetState_t.JetCalManualE5:
                        this.m_imageIndex = 3;
                        break;
                    // A test in progress uses 4 or 5, which hold the same busy picture as 3.
                    case JetDevices.JetState_t.JetTest:
                        switch (this.m_whichJet)
                        {
                            case JetKind_t.JetBld:
                                this.m_imageIndex = 4;
                                break;
                            case JetKind_t.JetSpt:
                                this.m_imageIndex = 5;
                                break;
                            default:
                                this.m_imageIndex = 0;
                                break;
                        }
                        break;
                    case JetDevices.JetState_t.JetQuickRecovery:
                        switch (this.m_whichJet)
                        {
                            case JetKind_t.JetBld:
                                this.m_imageIndex = 10;
                                break;
                            case JetKind_t.JetSpt:
                                this.m_imageIndex = 11;
                                break;
                            default:
                                this.m_imageIndex = 0;
                                break;
                        }
                        break;
                    case JetDevices.JetState_t.JetFullRecovery:
                        switch (this.m_whichJet)
                        {
                            case JetKind_t.JetBld:
                                this.m_imageIndex = 12;
                                break;
                            case JetKind_t.JetSpt:
                                this.m_imageIndex = 13;
                                break;
                            default:
                                this.m_imageIndex = 0;
                                break;
                        }
                        break;
                    // Cap pictures are shared by both jets.
                    case JetDevices.JetState_t.JetCapDisloged:
                        this.m_imageIndex = 14;
                        break;
                    case JetDevices.JetState_t.JetCapStuck:
                        this.m_imageIndex = 15;
                        break;
                    // A failed test and a fault both get the per-jet call-for-service picture.
                    case JetDevices.JetState_t.JetTestFailed:
                    case JetDevices.JetState_t.JetFaulted:
                        switch (this.m_whichJet)
                        {
                            case JetKind_t.JetBld:
                                this.m_imageIndex = 16;
                                break;
                            case JetKind_t.JetSpt:
                                this.m_imageIndex = 17;
                                break;
                            default:
                                this.m_imageIndex = 0;
                                break;
                        }
                        break;
                    case JetDevices.JetState_t.JetCalFailed:
                        switch (this.m_whichJet)
                        {
                            case JetKind_t.JetBld:
                                this.m_imageIndex = 19;
                                break;
                            case JetKind_t.JetSpt:
                                this.m_imageIndex = 20;
                                break;
                            default:
                                this.m_imageIndex = 0;
                                break;
                        }
                        break;
                    // These four states share the replace-jet picture.
                    case JetDevices.JetState_t.JetUserReplace:
                    case JetDevices.JetState_t.JetNotSupported:
                    case JetDevices.JetState_t.JetWrongPosition:
                    case JetDevices.JetState_t.JetBothSwapped:
                        this.m_imageIndex = 18;
                        break;
                    // Any state not listed above shows the unknown picture.
                    default:
                        this.m_imageIndex = 0;
                        break;
                }
            }
            // The explanation label and its colour change only when the text changes.
            text = this.m_jetDevices.GetJetText(this.m_whichJet, true);
            if (this.m_explanationText != text)
            {
                this.JetExplanation_label.Text = (this.m_explanationText = text);
                // During a fire-purge with positive timing, each change of text flips the
                // background between yellow and ivory, so the line flashes as its text updates; in
                // every other case it goes back to ivory.
                if (this.m_jetDevices.GetJetState(this.m_whichJet) == JetDevices.JetState_t.JetFirePurge && this.m_jetDevices.GetJetStateTiming(this.m_whichJet) > 0)
                {
                    if (this.JetExplanation_label.BackColor == System.Drawing.Color.Yellow)
                    {
                        this.JetExplanation_label.BackColor = System.Drawing.Color.Ivory;
                    }
                    else
                    {
                        this.JetExplanation_label.BackColor = System.Drawing.Color.Yellow;
                    }
                }
                else
                {
                    this.JetExplanation_label.BackColor = System.Drawing.Color.Ivory;
                }
            }
            // Recorded after the picture is chosen, so this tick's choice used the state from an
            // earlier tick.
            if (jetState != JetDevices.JetState_t.JetOK)
            {
                switch (this.m_whichJet)
                {
                    case JetKind_t.JetBld:
                        this.m_jetStateLastBld = jetState;
                        break;
                    case JetKind_t.JetSpt:
                        this.m_jetStateLastSpt = jetState;
                        break;
                }
            }
            // Invalidating only on a change keeps the form from repainting twice a second when
            // nothing changed.
            if (this.m_imageIndexLast != this.m_imageIndex)
            {
                this.m_imageIndexLast = this.m_imageIndex;
                base.Invalidate();
            }
            this.ResumeLayout();
        }
        /// <summary>
        /// Draws the chosen picture centred in the footprint of bigPictureFootprint_panel, a hidden
        /// panel used only for placement. The picture is composed in an off-screen bitmap the size
        /// of the picture, filled with the form colour, with white made transparent through
        /// imAttrib, and then copied to the panel's top-left corner. Example: panel 158x96 and
        /// picture 158x96 give an offset of (0,0), so the bitmap lands at (147,14).
        /// </summary>
        protected override void OnPaint(PaintEventArgs e)
        {
            // A negative index, such as the starting -1, draws nothing.
            if (this.m_imageIndex >= 0)
            {
                try
                {
                    // Slots are filled in Load, so a null slot only occurs if Load has not run.
                    if (this.m_images[this.m_imageIndex] != null)
                    {
                        Bitmap bitmap = new Bitmap(this.m_images[this.m_imageIndex]);
                        Graphics graphics = Graphics.FromImage(bitmap);
                        System.Drawing.Rectangle srcRect = new System.Drawing.Rectangle((this.bigPictureFootprint_panel.Width - this.m_images[this.m_imageIndex].Width) / 2, (this.bigPictureFootprint_panel.Height - this.m_images[this.m_imageIndex].Height) / 2, this.m_images[this.m_imageIndex].Width, this.m_images[this.m_imageIndex].Height);
                        Color backColor = base.BackColor;
                        SolidBrush brush = new SolidBrush(backColor);
                        graphics.FillRectangle(brush, 0, 0, this.bigPictureFootprint_panel.Width, this.bigPictureFootprint_panel.Height);
                        graphics.DrawImage(this.m_images[this.m_imageIndex], srcRect, 0, 0, this.m_images[this.m_imageIndex].Width, this.m_images[this.m_imageIndex].Height, GraphicsUnit.Pixel, this.imAttrib);
                        e.Graphics.DrawImage(bitmap, this.bigPictureFootprint_panel.Left, this.bigPictureFootprint_panel.Top);
                        brush.Dispose();
                        bitmap.Dispose();
                        graphics.Dispose();
                    }
                }
                catch (Exception ex)
                {
                    // Any drawing error is stored instead of thrown, so painting carries on.
                    this.m_exceptionMessage = ex.ToString();
                }
            }
        }
        /// <summary>
        /// Stops the timer on a disposed form. Otherwise it counts down the click freeze and runs
        /// UpdateAllData; a tick arriving while an update is still in progress is skipped and
        /// counted.
        /// </summary>
        private void UpdatePrintheadInfo_timer_Tick(object sender, EventArgs e)
        {
            if (base.IsDisposed)
            {
                this.UpdatePrintheadInfo_timer.Enabled = false;
                return;
            }
            if (!this.m_timerTickActive)
            {
                this.m_timerTickActive = true;
                // The countdown stops at -1. Example: 2 becomes 1, then 0, then -1, and it stays
                // -1 until a click sets it again.
                if (this.m_reenableTimer >= 0)
                {
                    this.m_reenableTimer--;
                }
                this.UpdateAllData();
                this.m_timerTickActive = false;
                return;
            }
            this.m_updateTimerMultipleHitCount += 1u;
        }
        /// <summary>
        /// Uses the single maintenance form kept on EZPstatus: creates it when absent or disposed,
        /// wakes it from hibernation for the given jet, and leaves an already visible one as it is.
        /// In each case this form becomes its owner and it takes focus.
        /// </summary>
        public void ShowPrintheadMaintenanceForm(JetKind_t selectedJet)
        {
            this.SuspendLayout();
            if (this.m_EZPstatus.m_printheadMaint_Form == null || this.m_EZPstatus.m_printheadMaint_Form.IsDisposed)
            {
                this.m_EZPstatus.m_printheadMaint_Form = new PrintheadMaintenance_Form(this.m_EZPstatus, selectedJet);
                this.m_EZPstatus.m_printheadMaint_Form.TopMost = false;
                this.m_EZPstatus.m_printheadMaint_Form.Show();
                // Set after Show, centring the new form over this one and 15 pixels lower,
                // matching the offset used in Load.
                this.m_EZPstatus.m_printheadMaint_Form.Location = new System.Drawing.Point(base.Location.X + (base.Width - this.m_EZPstatus.m_printheadMaint_Form.Size.Width) / 2, base.Location.Y + (base.Height - this.m_EZPstatus.m_printheadMaint_Form.Size.Height) / 2 + 15);
            }
            else if (this.m_EZPstatus.m_printheadMaint_Form.GetHibernate())
            {
                this.m_EZPstatus.m_printheadMaint_Form.SetHibernate(false, selectedJet);
            }
            this.m_EZPstatus.m_printheadMaint_Form.OwnedBySystemStateForm = false;
            this.m_EZPstatus.m_printheadMaint_Form.Owner = this;
            this.m_EZPstatus.m_printheadMaint_Form.Focus();
            this.ResumeLayout();
        }
        private void Done_iconClickable_UC_Click(object sender, EventArgs e)
        {
            // Hides the form rather than closing it, since hibernation is always in use.
            this.CloseOutForm();
        }
        /// <summary>
        /// Disables the button before sending the command and freezes syncing for two ticks, so it
        /// cannot be pressed twice before the permission updates.
        /// </summary>
        private void OpenCover_iconClickable_UC_Click(object sender, EventArgs e)
        {
            this.OpenCover_iconClickable_UC.Enabled = false;
            this.m_reenableTimer = 2;
            this.m_EZPstatus.CmdCoverOpen();
        }
        /// <summary>
        /// Freezes syncing for five ticks. UpdateAllData changes Stop's visibility but not its
        /// Enabled state; the recovery handlers enable it again.
        /// </summary>
        private void JetActionStop_iconClickable_UC_Click(object sender, EventArgs e)
        {
            this.m_reenableTimer = 5;
            this.JetActionStop_iconClickable_UC.Enabled = false;
            this.m_EZPstatus.CmdJetStop();
        }
        /// <summary>
        /// Each recovery handler sends its command, disables its own button for two ticks and
        /// enables Stop so the recovery can be interrupted.
        /// </summary>
        private void QuickRecoverSptJet_iconClickable_UC_Click(object sender, EventArgs e)
        {
            this.m_EZPstatus.CmdJetQuickRecoverSupport();
            this.QuickRecoverSptJet_iconClickable_UC.Enabled = false;
            this.m_reenableTimer = 2;
            this.JetActionStop_iconClickable_UC.Enabled = true;
        }
        private void FullRecoverSptJet_iconClickable_UC_Click(object sender, EventArgs e)
        {
            this.m_EZPstatus.CmdJetFullRecoverSupport();
            this.FullRecoverSptJet_iconClickable_UC.Enabled = false;
            this.m_reenableTimer = 2;
            this.JetActionStop_iconClickable_UC.Enabled = true;
        }
        private void QuickRecoverBldJet_iconClickable_UC_Click(object sender, EventArgs e)
        {
            this.m_EZPstatus.CmdJetQuickRecoverBuild();
            this.QuickRecoverBldJet_iconClickable_UC.Enabled = false;
            this.m_reenableTimer = 2;
            this.JetActionStop_iconClickable_UC.Enabled = true;
        }
        private void FullRecoverBldJet_iconClickable_UC_Click(object sender, EventArgs e)
        {
            this.m_EZPstatus.CmdJetFullRecoverBuild();
            this.FullRecoverBldJet_iconClickable_UC.Enabled = false;
            this.m_reenableTimer = 2;
            this.JetActionStop_iconClickable_UC.Enabled = true;
        }
        /// <summary>
        /// Sends the replace command with true, freezes syncing for three ticks, then opens or
        /// reuses the replace form kept on EZPstatus. A new form is placed over this one; an
        /// existing one is only re-owned and given focus.
        /// </summary>
        private void ReplaceBldJet_iconClickable_UC_Click(object sender, EventArgs e)
        {
            this.m_EZPstatus.CmdJetReplaceBuild(true);
            this.ReplaceBldJet_iconClickable_UC.Enabled = false;
            this.m_reenableTimer = 3;
            this.SuspendLayout();
            if (this.m_EZPstatus.m_printheadReplace_Form == null || this.m_EZPstatus.m_printheadReplace_Form.IsDisposed)
            {
                this.m_EZPstatus.m_printheadReplace_Form = new PrintheadReplace_Form(this.m_EZPstatus, JetKind_t.JetBld);
                this.m_EZPstatus.m_printheadReplace_Form.TopMost = false;
                this.m_EZPstatus.m_printheadReplace_Form.Show();
                this.m_EZPstatus.m_printheadReplace_Form.Location = new System.Drawing.Point(base.Location.X + (base.Width - this.m_EZPstatus.m_printheadReplace_Form.Size.Width) / 2, base.Location.Y + (base.Height - this.m_EZPstatus.m_printheadReplace_Form.Size.Height) / 2 + 15);
            }
            this.m_EZPstatus.m_printheadReplace_Form.OwnedBySystemStateForm = false;
            this.m_EZPstatus.m_printheadReplace_Form.Owner = this;
            this.m_EZPstatus.m_printheadReplace_Form.Focus();
            this.ResumeLayout();
        }
        /// <summary>
        /// Same sequence as the build replace handler, for the support jet.
        /// </summary>
        private void ReplaceSptJet_iconClickable_UC_Click(object sender, EventArgs e)
        {
            this.m_EZPstatus.CmdJetReplaceSupport(true);
            this.ReplaceSptJet_iconClickable_UC.Enabled = false;
            this.m_reenableTimer = 3;
            this.SuspendLayout();
            if (this.m_EZPstatus.m_printheadReplace_Form == null || this.m_EZPstatus.m_printheadReplace_Form.IsDisposed)
            {
                this.m_EZPstatus.m_printheadReplace_Form = new PrintheadReplace_Form(this.m_EZPstatus, JetKind_t.JetSpt);
                this.m_EZPstatus.m_printheadReplace_Form.TopMost = false;
                this.m_EZPstatus.m_printheadReplace_Form.Show();
                this.m_EZPstatus.m_printheadReplace_Form.Location = new System.Drawing.Point(base.Location.X + (base.Width - this.m_EZPstatus.m_printheadReplace_Form.Size.Width) / 2, base.Location.Y + (base.Height - this.m_EZPstatus.m_printheadReplace_Form.Size.Height) / 2 + 15);
            }
            this.m_EZPstatus.m_printheadReplace_Form.OwnedBySystemStateForm = false;
            this.m_EZPstatus.m_printheadReplace_Form.Owner = this;
            this.m_EZPstatus.m_printheadReplace_Form.Focus();
            this.ResumeLayout();
        }
        /// <summary>
        /// Reachable only when not info-only, since Load hides this button otherwise.
        /// </summary>
        private void MoreInfo_iconClickable_UC_Click(object sender, EventArgs e)
        {
            this.ShowPrintheadMaintenanceForm(this.m_whichJet);
        }
        /// <summary>
        /// Clicking the status icon toggles the details panel over the picture area; BringToFront
        /// keeps it above the other controls.
        /// </summary>
        private void jet_PrintheadStatusIcon48x48_UC_Click(object sender, EventArgs e)
        {
            this.PrintheadStatusInfo_panel.BringToFront();
            this.PrintheadStatusInfo_panel.Visible = !this.PrintheadStatusInfo_panel.Visible;
        }
        /// <summary>
        /// Setup handlers disable their button and freeze syncing for five ticks before sending the
        /// command.
        /// </summary>
        private void PrintheadSetupSpt_iconClickable_UC_Click(object sender, EventArgs e)
        {
            this.PrintheadSetupSpt_iconClickable_UC.Enabled = false;
            this.m_reenableTimer = 5;
            this.m_EZPstatus.CmdJetSetupSupport();
        }
        private void PrintheadSetupBld_iconClickable_UC_Click(object sender, EventArgs e)
        {
            this.PrintheadSetupBld_iconClickable_UC.Enabled = false;
            this.m_reenableTimer = 5;
            this.m_EZPstatus.CmdJetSetupBuild();
        }
        /// <summary>
        /// Lays out the controls and wires the 500 ms timer, the click handlers and Load. Both
        /// quick-recovery buttons and the picture footprint panel start hidden, and most command
        /// buttons start disabled until UpdateAllData enables them.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(PrintheadInfo_Form));
            this.UpdatePrintheadInfo_timer = new System.Windows.Forms.Timer();
            this.bigPictureFootprint_panel = new System.Windows.Forms.Panel();
            this.JetExplanation_label = new System.Windows.Forms.Label();
            this.JetRecoverSupport_panel = new System.Windows.Forms.Panel();
            this.FullRecoverSptJet_iconClickable_UC = new CallaLio.IconClickable_UC();
            this.ReplaceSptJet_iconClickable_UC = new CallaLio.IconClickable_UC();
            this.QuickRecoverSptJet_iconClickable_UC = new CallaLio.IconClickable_UC();
            this.PrintheadSetupSpt_iconClickable_UC = new CallaLio.IconClickable_UC();
            this.JetRecoverBuild_panel = new System.Windows.Forms.Panel();
            this.ReplaceBldJet_iconClickable_UC = new CallaLio.IconClickable_UC();
            this.FullRecoverBldJet_iconClickable_UC = new CallaLio.IconClickable_UC();
            this.QuickRecoverBldJet_iconClickable_UC = new CallaLio.IconClickable_UC();
            this.PrintheadSetupBld_iconClickable_UC = new CallaLio.IconClickable_UC();
            this.Separator_panel = new System.Windows.Forms.Panel();
            this.PrintheadStatusInfo_panel = new System.Windows.Forms.Panel();
            this.JetFirstUse_label = new System.Windows.Forms.Label();
            this.JetSerialNumber_label = new System.Windows.Forms.Label();
            this.JetMultiTestResults_label = new System.Windows.Forms.Label();
            this.JetFailureCounts_label = new System.Windows.Forms.Label();
            this.JetHours_label = new System.Windows.Forms.Label();
            this.MoreInfo_iconClickable_UC = new CallaLio.IconClickable_UC();
            this.OpenCover_iconClickable_UC = new CallaLio.IconClickable_UC();
            this.jet_PrintheadStatusIcon48x48_UC = new CallaLio.PrintheadStatusIcon48x48_UC();
            this.Done_iconClickable_UC = new CallaLio.IconClickable_UC();
            this.JetActionStop_iconClickable_UC = new CallaLio.IconClickable_UC();
            this.JetRecoverSupport_panel.SuspendLayout();
            this.JetRecoverBuild_panel.SuspendLayout();
            this.PrintheadStatusInfo_panel.SuspendLayout();
            base.SuspendLayout();
            this.UpdatePrintheadInfo_timer.Interval = 500;
            this.UpdatePrintheadInfo_timer.Tick += new System.EventHandler(this.UpdatePrintheadInfo_timer_Tick);
            this.bigPictureFootprint_panel.Anchor = AnchorStyles.Top;
            this.bigPictureFootprint_panel.BackColor = System.Drawing.Color.Ivory;
            this.bigPictureFootprint_panel.Location = new System.Drawing.Point(147, 14);
            this.bigPictureFootprint_panel.Name = "bigPictureFootprint_panel";
            this.bigPictureFootprint_panel.Size = new System.Drawing.Size(158, 96);
            this.bigPictureFootprint_panel.Visible = false;
            this.JetExplanation_label.Anchor = (AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right);
            this.JetExplanation_label.BackColor = System.Drawing.Color.Ivory;
            this.JetExplanation_label.Location = new System.Drawing.Point(15, 113);
            this.JetExplanation_label.Name = "JetExplanation_label";
            this.JetExplanation_label.Size = new System.Drawing.Size(422, 32);
            this.JetExplanation_label.Text = "Jet Status";
            this.JetExplanation_label.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            this.JetRecoverSupport_panel.Anchor = AnchorStyles.Bottom;
            this.JetRecoverSupport_panel.BackColor = System.Drawing.Color.Ivory;
            this.JetRecoverSupport_panel.Controls.Add(this.FullRecoverSptJet_iconClickable_UC);
            this.JetRecoverSupport_panel.Controls.Add(this.ReplaceSptJet_iconClickable_UC);
            this.JetRecoverSupport_panel.Controls.Add(this.QuickRecoverSptJet_iconClickable_UC);
            this.JetRecoverSupport_panel.Controls.Add(this.PrintheadSetupSpt_iconClickable_UC);
            this.JetRecoverSupport_panel.Location = new System.Drawing.Point(112, 165);
            this.JetRecoverSupport_panel.Name = "JetRecoverSupport_panel";
            this.JetRecoverSupport_panel.Size = new System.Drawing.Size(227, 66);
            this.JetRecoverSupport_panel.Visible = false;
            this.FullRecoverSptJet_iconClickable_UC.BackColor = System.Drawing.Color.Ivory;
            this.FullRecoverSptJet_iconClickable_UC.DisabledImage = null;
            this.FullRecoverSptJet_iconClickable_UC.Enabled = false;
            this.FullRecoverSptJet_iconClickable_UC.EnabledImage = (Image)resources.GetObject("FullRecoverSptJet_iconClickable_UC.EnabledImage");
            this.FullRecoverSptJet_iconClickable_UC.GrayscaleLevel = 3;
            this.FullRecoverSptJet_iconClickable_UC.IconName = "Recover";
            this.FullRecoverSptJet_iconClickable_UC.IconNameVisible = true;
            this.FullRecoverSptJet_iconClickable_UC.Location = new System.Drawing.Point(5, 1);
            this.FullRecoverSptJet_iconClickable_UC.Name = "FullRecoverSptJet_iconClickable_UC";
            this.FullRecoverSptJet_iconClickable_UC.Size = new System.Drawing.Size(64, 64);
            this.FullRecoverSptJet_iconClickable_UC.TabIndex = 6;
            this.FullRecoverSptJet_iconClickable_UC.TransparentColor = System.Drawing.Color.White;
            this.FullRecoverSptJet_iconClickable_UC.Click += new System.EventHandler(this.FullRecoverSptJet_iconClickable_UC_Click);
            this.ReplaceSptJet_iconClickable_UC.BackColor = System.Drawing.Color.Ivory;
            this.ReplaceSptJet_iconClickable_UC.DisabledImage = null;
            this.ReplaceSptJet_iconClickable_UC.Enabled = false;
            this.ReplaceSptJet_iconClickable_UC.EnabledImage = (Image)resources.GetObject("ReplaceSptJet_iconClickable_UC.EnabledImage");
            this.ReplaceSptJet_iconClickable_UC.GrayscaleLevel = 3;
            this.ReplaceSptJet_iconClickable_UC.IconName = "Replace";
            this.ReplaceSptJet_iconClickable_UC.IconNameVisible = true;
            this.ReplaceSptJet_iconClickable_UC.Location = new System.Drawing.Point(83, 1);
            this.ReplaceSptJet_iconClickable_UC.Name = "ReplaceSptJet_iconClickable_UC";
            this.ReplaceSptJet_iconClickable_UC.Size = new System.Drawing.Size(64, 64);
            this.ReplaceSptJet_iconClickable_UC.TabIndex = 8;
            this.ReplaceSptJet_iconClickable_UC.TransparentColor = System.Drawing.Color.White;
            this.ReplaceSptJet_iconClickable_UC.Click += new System.EventHandler(this.ReplaceSptJet_iconClickable_UC_Click);
            this.QuickRecoverSptJet_iconClickable_UC.BackColor = System.Drawing.Color.Ivory;
            this.QuickRecoverSptJet_iconClickable_UC.DisabledImage = null;
            this.QuickRecoverSptJet_iconClickable_UC.EnabledImage = (Image)resources.GetObject("QuickRecoverSptJet_iconClickable_UC.EnabledImage");
            this.QuickRecoverSptJet_iconClickable_UC.GrayscaleLevel = 3;
            this.QuickRecoverSptJet_iconClickable_UC.IconName = "Q-Recover";
            this.QuickRecoverSptJet_iconClickable_UC.IconNameVisible = true;
            this.QuickRecoverSptJet_iconClickable_UC.Location = new System.Drawing.Point(30, 1);
            this.QuickRecoverSptJet_iconClickable_UC.Name = "QuickRecoverSptJet_iconClickable_UC";
            this.QuickRecoverSptJet_iconClickable_UC.Size = new System.Drawing.Size(64, 64);
            this.QuickRecoverSptJet_iconClickable_UC.TabIndex = 5;
            this.QuickRecoverSptJet_iconClickable_UC.TransparentColor = System.Drawing.Color.White;
            this.QuickRecoverSptJet_iconClickable_UC.Visible = false;
            this.QuickRecoverSptJet_iconClickable_UC.Click += new System.EventHandler(this.QuickRecoverSptJet_iconClickable_UC_Click);
            this.PrintheadSetupSpt_iconClickable_UC.Anchor = (AnchorStyles.Bottom | AnchorStyles.Left);
            this.PrintheadSetupSpt_iconClickable_UC.BackColor = System.Drawing.Color.Ivory;
            this.PrintheadSetupSpt_iconClickable_UC.DisabledImage = null;
            this.PrintheadSetupSpt_iconClickable_UC.Enabled = false;
            this.PrintheadSetupSpt_iconClickable_UC.EnabledImage = (Image)resources.GetObject("PrintheadSetupSpt_iconClickable_UC.EnabledImage");
            this.PrintheadSetupSpt_iconClickable_UC.ForeColor = System.Drawing.Color.FromArgb(0, 0, 0);
            this.PrintheadSetupSpt_iconClickable_UC.GrayscaleLevel = 3;
            this.PrintheadSetupSpt_iconClickable_UC.IconName = "Setup";
            this.PrintheadSetupSpt_iconClickable_UC.IconNameVisible = true;
            this.PrintheadSetupSpt_iconClickable_UC.Location = new System.Drawing.Point(161, 1);
            this.PrintheadSetupSpt_iconClickable_UC.Name = "PrintheadSetupSpt_iconClickable_UC";
            this.PrintheadSetupSpt_iconClickable_UC.Size = new System.Drawing.Size(64, 64);
            this.PrintheadSetupSpt_iconClickable_UC.TabIndex = 9;
            this.PrintheadSetupSpt_iconClickable_UC.TransparentColor = System.Drawing.Color.White;
            this.PrintheadSetupSpt_iconClickable_UC.Click += new System.EventHandler(this.PrintheadSetupSpt_iconClickable_UC_Click);
            this.JetRecoverBuild_panel.Anchor = AnchorStyles.Bottom;
            this.JetRecoverBuild_panel.BackColor = System.Drawing.Color.Ivory;
            this.JetRecoverBuild_panel.Controls.Add(this.ReplaceBldJet_iconClickable_UC);
            this.JetRecoverBuild_panel.Controls.Add(this.FullRecoverBldJet_iconClickable_UC);
            this.JetRecoverBuild_panel.Controls.Add(this.QuickRecoverBldJet_iconClickable_UC);
            this.JetRecoverBuild_panel.Controls.Add(this.PrintheadSetupBld_iconClickable_UC);
            this.JetRecoverBuild_panel.Location = new System.Drawing.Point(137, 152);
            this.JetRecoverBuild_panel.Name = "JetRecoverBuild_panel";
            this.JetRecoverBuild_panel.Size = new System.Drawing.Size(227, 66);
            this.JetRecoverBuild_panel.Visible = false;
            this.ReplaceBldJet_iconClickable_UC.BackColor = System.Drawing.Color.Ivory;
            this.ReplaceBldJet_iconClickable_UC.DisabledImage = null;
            this.ReplaceBldJet_iconClickable_UC.Enabled = false;
            this.ReplaceBldJet_iconClickable_UC.EnabledImage = (Image)resources.GetObject("ReplaceBldJet_iconClickable_UC.EnabledImage");
            this.ReplaceBldJet_iconClickable_UC.GrayscaleLevel = 3;
            this.ReplaceBldJet_iconClickable_UC.IconName = "Replace";
            this.ReplaceBldJet_iconClickable_UC.IconNameVisible = true;
            this.ReplaceBldJet_iconClickable_UC.Location = new System.Drawing.Point(83, 1);
            this.ReplaceBldJet_iconClickable_UC.Name = "ReplaceBldJet_iconClickable_UC";
            this.ReplaceBldJet_iconClickable_UC.Size = new System.Drawing.Size(64, 64);
            this.ReplaceBldJet_iconClickable_UC.TabIndex = 7;
            this.ReplaceBldJet_iconClickable_UC.TransparentColor = System.Drawing.Color.White;
            this.ReplaceBldJet_iconClickable_UC.Click += new System.EventHandler(this.ReplaceBldJet_iconClickable_UC_Click);
            this.FullRecoverBldJet_iconClickable_UC.BackColor = System.Drawing.Color.Ivory;
            this.FullRecoverBldJet_iconClickable_UC.DisabledImage = null;
            this.FullRecoverBldJet_iconClickable_UC.Enabled = false;
            this.FullRecoverBldJet_iconClickable_UC.EnabledImage = (Image)resources.GetObject("FullRecoverBldJet_iconClickable_UC.EnabledImage");
            this.FullRecoverBldJet_iconClickable_UC.GrayscaleLevel = 3;
            this.FullRecoverBldJet_iconClickable_UC.IconName = "Recover";
            this.FullRecoverBldJet_iconClickable_UC.IconNameVisible = true;
            this.FullRecoverBldJet_iconClickable_UC.Location = new System.Drawing.Point(5, 1);
            this.FullRecoverBldJet_iconClickable_UC.Name = "FullRecoverBldJet_iconClickable_UC";
            this.FullRecoverBldJet_iconClickable_UC.Size = new System.Drawing.Size(64, 64);
            this.FullRecoverBldJet_iconClickable_UC.TabIndex = 6;
            this.FullRecoverBldJet_iconClickable_UC.TransparentColor = System.Drawing.Color.White;
            this.FullRecoverBldJet_iconClickable_UC.Click += new System.EventHandler(this.FullRecoverBldJet_iconClickable_UC_Click);
            this.QuickRecoverBldJet_iconClickable_UC.BackColor = System.Drawing.Color.Ivory;
            this.QuickRecoverBldJet_iconClickable_UC.DisabledImage = null;
            this.QuickRecoverBldJet_iconClickable_UC.EnabledImage = (Image)resources.GetObject("QuickRecoverBldJet_iconClickable_UC.EnabledImage");
            this.QuickRecoverBldJet_iconClickable_UC.GrayscaleLevel = 3;
            this.QuickRecoverBldJet_iconClickable_UC.IconName = "Q-Recover";
            this.QuickRecoverBldJet_iconClickable_UC.IconNameVisible = true;
            this.QuickRecoverBldJet_iconClickable_UC.Location = new System.Drawing.Point(30, 1);
            this.QuickRecoverBldJet_iconClickable_UC.Name = "QuickRecoverBldJet_iconClickable_UC";
            this.QuickRecoverBldJet_iconClickable_UC.Size = new System.Drawing.Size(64, 64);
            this.QuickRecoverBldJet_iconClickable_UC.TabIndex = 5;
            this.QuickRecoverBldJet_iconClickable_UC.TransparentColor = System.Drawing.Color.White;
            this.QuickRecoverBldJet_iconClickable_UC.Visible = false;
            this.QuickRecoverBldJet_iconClickable_UC.Click += new System.EventHandler(this.QuickRecoverBldJet_iconClickable_UC_Click);
            this.PrintheadSetupBld_iconClickable_UC.Anchor = (AnchorStyles.Bottom | AnchorStyles.Left);
            this.PrintheadSetupBld_iconClickable_UC.BackColor = System.Drawing.Color.Ivory;
            this.PrintheadSetupBld_iconClickable_UC.DisabledImage = null;
            this.PrintheadSetupBld_iconClickable_UC.Enabled = false;
            this.PrintheadSetupBld_iconClickable_UC.EnabledImage = (Image)resources.GetObject("PrintheadSetupBld_iconClickable_UC.EnabledImage");
            this.PrintheadSetupBld_iconClickable_UC.ForeColor = System.Drawing.Color.FromArgb(0, 0, 0);
            this.PrintheadSetupBld_iconClickable_UC.GrayscaleLevel = 3;
            this.PrintheadSetupBld_iconClickable_UC.IconName = "Setup";
            this.PrintheadSetupBld_iconClickable_UC.IconNameVisible = true;
            this.PrintheadSetupBld_iconClickable_UC.Location = new System.Drawing.Point(161, 1);
            this.PrintheadSetupBld_iconClickable_UC.Name = "PrintheadSetupBld_iconClickable_UC";
            this.PrintheadSetupBld_iconClickable_UC.Size = new System.Drawing.Size(64, 64);
            this.PrintheadSetupBld_iconClickable_UC.TabIndex = 8;
            this.PrintheadSetupBld_iconClickable_UC.TransparentColor = System.Drawing.Color.White;
            this.PrintheadSetupBld_iconClickable_UC.Click += new System.EventHandler(this.PrintheadSetupBld_iconClickable_UC_Click);
            this.Separator_panel.Anchor = (AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right);
            this.Separator_panel.BackColor = System.Drawing.SystemColors.ControlDarkDark;
            this.Separator_panel.Location = new System.Drawing.Point(18, 149);
            this.Separator_panel.Name = "Separator_panel";
            this.Separator_panel.Size = new System.Drawing.Size(409, 2);
            this.PrintheadStatusInfo_panel.BackColor = System.Drawing.Color.Ivory;
            this.PrintheadStatusInfo_panel.Controls.Add(this.JetFirstUse_label);
            this.PrintheadStatusInfo_panel.Controls.Add(this.JetSerialNumber_label);
            this.PrintheadStatusInfo_panel.Controls.Add(this.JetMultiTestResults_label);
            this.PrintheadStatusInfo_panel.Controls.Add(this.JetFailureCounts_label);
            this.PrintheadStatusInfo_panel.Controls.Add(this.JetHours_label);
            this.PrintheadStatusInfo_panel.Location = new System.Drawing.Point(88, 14);
            this.PrintheadStatusInfo_panel.Name = "PrintheadStatusInfo_panel";
            this.PrintheadStatusInfo_panel.Size = new System.Drawing.Size(291, 96);
            this.PrintheadStatusInfo_panel.Visible = false;
            this.JetFirstUse_label.Location = new System.Drawing.Point(13, 28);
            this.JetFirstUse_label.Name = "JetFirstUse_label";
            this.JetFirstUse_label.Size = new System.Drawing.Size(175, 20);
            this.JetFirstUse_label.Text = "First Use: ";
            this.JetSerialNumber_label.Location = new System.Drawing.Point(13, 8);
            this.JetSerialNumber_label.Name = "JetSerialNumber_label";
            this.JetSerialNumber_label.Size = new System.Drawing.Size(133, 20);
            this.JetSerialNumber_label.Text = "SN: ";
            this.JetMultiTestResults_label.Location = new System.Drawing.Point(13, 68);
            this.JetMultiTestResults_label.Name = "JetMultiTestResults_label";
            this.JetMultiTestResults_label.Size = new System.Drawing.Size(275, 20);
            this.JetMultiTestResults_label.Text = "Unrecoverable failures: ";
            this.JetFailureCounts_label.Location = new System.Drawing.Point(13, 48);
            this.JetFailureCounts_label.Name = "JetFailureCounts_label";
            this.JetFailureCounts_label.Size = new System.Drawing.Size(275, 20);
            this.JetFailureCounts_label.Text = "Recoverable failures:";
            this.JetHours_label.Location = new System.Drawing.Point(152, 8);
            this.JetHours_label.Name = "JetHours_label";
            this.JetHours_label.Size = new System.Drawing.Size(127, 20);
            this.JetHours_label.Text = "Op hours: ";
            this.MoreInfo_iconClickable_UC.Anchor = (AnchorStyles.Bottom | AnchorStyles.Right);
            this.MoreInfo_iconClickable_UC.BackColor = System.Drawing.Color.Ivory;
            this.MoreInfo_iconClickable_UC.DisabledImage = null;
            this.MoreInfo_iconClickable_UC.EnabledImage = (Image)resources.GetObject("MoreInfo_iconClickable_UC.EnabledImage");
            this.MoreInfo_iconClickable_UC.GrayscaleLevel = 3;
            this.MoreInfo_iconClickable_UC.IconName = "More";
            this.MoreInfo_iconClickable_UC.IconNameVisible = true;
            this.MoreInfo_iconClickable_UC.Location = new System.Drawing.Point(371, 169);
            this.MoreInfo_iconClickable_UC.Name = "MoreInfo_iconClickable_UC";
            this.MoreInfo_iconClickable_UC.Size = new System.Drawing.Size(64, 64);
            this.MoreInfo_iconClickable_UC.TabIndex = 23;
            this.MoreInfo_iconClickable_UC.TransparentColor = System.Drawing.Color.White;
            this.MoreInfo_iconClickable_UC.Visible = false;
            this.MoreInfo_iconClickable_UC.Click += new System.EventHandler(this.MoreInfo_iconClickable_UC_Click);
            this.OpenCover_iconClickable_UC.Anchor = (AnchorStyles.Bottom | AnchorStyles.Left);
            this.OpenCover_iconClickable_UC.BackColor = System.Drawing.Color.Ivory;
            this.OpenCover_iconClickable_UC.DisabledImage = null;
            this.OpenCover_iconClickable_UC.EnabledImage = (Image)resources.GetObject("OpenCover_iconClickable_UC.EnabledImage");
            this.OpenCover_iconClickable_UC.GrayscaleLevel = 3;
            this.OpenCover_iconClickable_UC.IconName = "Open";
            this.OpenCover_iconClickable_UC.IconNameVisible = true;
            this.OpenCover_iconClickable_UC.Location = new System.Drawing.Point(18, 163);
            this.OpenCover_iconClickable_UC.Name = "OpenCover_iconClickable_UC";
            this.OpenCover_iconClickable_UC.Size = new System.Drawing.Size(64, 64);
            this.OpenCover_iconClickable_UC.TabIndex = 17;
            this.OpenCover_iconClickable_UC.TransparentColor = System.Drawing.Color.White;
            this.OpenCover_iconClickable_UC.Click += new System.EventHandler(this.OpenCover_iconClickable_UC_Click);
            this.jet_PrintheadStatusIcon48x48_UC.Anchor = (AnchorStyles.Top | AnchorStyles.Right);
            this.jet_PrintheadStatusIcon48x48_UC.BackColor = System.Drawing.Color.Ivory;
            this.jet_PrintheadStatusIcon48x48_UC.BlinkActive = false;
            this.jet_PrintheadStatusIcon48x48_UC.DisabledImage = null;
            this.jet_PrintheadStatusIcon48x48_UC.EnabledImage = null;
            this.jet_PrintheadStatusIcon48x48_UC.GrayscaleLevel = 3;
            this.jet_PrintheadStatusIcon48x48_UC.IconBlinkEnable = false;
            this.jet_PrintheadStatusIcon48x48_UC.IconName = "";
            this.jet_PrintheadStatusIcon48x48_UC.IconNameVisible = false;
            this.jet_PrintheadStatusIcon48x48_UC.Location = new System.Drawing.Point(385, 10);
            this.jet_PrintheadStatusIcon48x48_UC.MaterialKind = MaterialKind_t.UnspecifiedMaterial;
            this.jet_PrintheadStatusIcon48x48_UC.MiniStatus = MiniStatus_UC.MiniStatus_t.Automatic;
            this.jet_PrintheadStatusIcon48x48_UC.MotionActive = false;
            this.jet_PrintheadStatusIcon48x48_UC.Name = "jet_PrintheadStatusIcon48x48_UC";
            this.jet_PrintheadStatusIcon48x48_UC.PrintheadStatus = PrintheadStatusIcon48x48_UC.PrnthdStatus_t.JetUnknown;
            this.jet_PrintheadStatusIcon48x48_UC.PrintheadTest = PrintheadStatusIcon48x48_UC.PrnthdTest_t.JetTestOK;
            this.jet_PrintheadStatusIcon48x48_UC.SetBackColor = System.Drawing.Color.Ivory;
            this.jet_PrintheadStatusIcon48x48_UC.Size = new System.Drawing.Size(48, 48);
            this.jet_PrintheadStatusIcon48x48_UC.TabIndex = 9;
            this.jet_PrintheadStatusIcon48x48_UC.TransparentColor = System.Drawing.Color.White;
            this.jet_PrintheadStatusIcon48x48_UC.WarningActive = false;
            this.jet_PrintheadStatusIcon48x48_UC.Click += new System.EventHandler(this.jet_PrintheadStatusIcon48x48_UC_Click);
            this.Done_iconClickable_UC.BackColor = System.Drawing.Color.Ivory;
            this.Done_iconClickable_UC.DisabledImage = null;
            this.Done_iconClickable_UC.EnabledImage = (Image)resources.GetObject("Done_iconClickable_UC.EnabledImage");
            this.Done_iconClickable_UC.GrayscaleLevel = 3;
            this.Done_iconClickable_UC.IconName = "Done";
            this.Done_iconClickable_UC.IconNameVisible = true;
            this.Done_iconClickable_UC.Location = new System.Drawing.Point(5, 10);
            this.Done_iconClickable_UC.Name = "Done_iconClickable_UC";
            this.Done_iconClickable_UC.Size = new System.Drawing.Size(64, 64);
            this.Done_iconClickable_UC.TabIndex = 0;
            this.Done_iconClickable_UC.TransparentColor = System.Drawing.Color.White;
            this.Done_iconClickable_UC.Click += new System.EventHandler(this.Done_iconClickable_UC_Click);
            this.JetActionStop_iconClickable_UC.Anchor = (AnchorStyles.Bottom | AnchorStyles.Left);
            this.JetActionStop_iconClickable_UC.BackColor = System.Drawing.Color.Ivory;
            this.JetActionStop_iconClickable_UC.DisabledImage = null;
            this.JetActionStop_iconClickable_UC.EnabledImage = (Image)resources.GetObject("JetActionStop_iconClickable_UC.EnabledImage");
            this.JetActionStop_iconClickable_UC.GrayscaleLevel = 3;
            this.JetActionStop_iconClickable_UC.IconName = "Stop";
            this.JetActionStop_iconClickable_UC.IconNameVisible = true;
            this.JetActionStop_iconClickable_UC.Location = new System.Drawing.Point(3, 157);
            this.JetActionStop_iconClickable_UC.Name = "JetActionStop_iconClickable_UC";
            this.JetActionStop_iconClickable_UC.Size = new System.Drawing.Size(64, 64);
            this.JetActionStop_iconClickable_UC.TabIndex = 22;
            this.JetActionStop_iconClickable_UC.TransparentColor = System.Drawing.Color.White;
            this.JetActionStop_iconClickable_UC.Visible = false;
            this.JetActionStop_iconClickable_UC.Click += new System.EventHandler(this.JetActionStop_iconClickable_UC_Click);
            base.AutoScaleMode = AutoScaleMode.None;
            this.BackColor = System.Drawing.Color.Ivory;
            base.ClientSize = new System.Drawing.Size(443, 239);
            base.ControlBox = false;
            base.Controls.Add(this.JetRecoverSupport_panel);
            base.Controls.Add(this.MoreInfo_iconClickable_UC);
            base.Controls.Add(this.Separator_panel);
            base.Controls.Add(this.OpenCover_iconClickable_UC);
            base.Controls.Add(this.jet_PrintheadStatusIcon48x48_UC);
            base.Controls.Add(this.JetExplanation_label);
            base.Controls.Add(this.bigPictureFootprint_panel);
            base.Controls.Add(this.Done_iconClickable_UC);
            base.Controls.Add(this.JetActionStop_iconClickable_UC);
            base.Controls.Add(this.PrintheadStatusInfo_panel);
            base.Controls.Add(this.JetRecoverBuild_panel);
            base.Icon = (System.Drawing.Icon)resources.GetObject("$this.Icon");
            base.Name = "PrintheadInfo_Form";
            this.Text = "Printhead Information";
            base.Load += new System.EventHandler(this.PrintheadInfo_Form_Load);
            this.JetRecoverSupport_panel.ResumeLayout(false);
            this.JetRecoverBuild_panel.ResumeLayout(false);
            this.PrintheadStatusInfo_panel.ResumeLayout(false);
            base.ResumeLayout(false);
        }
    }
}
