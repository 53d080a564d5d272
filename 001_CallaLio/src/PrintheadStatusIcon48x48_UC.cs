/*
 * Shows one printhead as a 48x48 status icon, picked from the printhead's status and material
 * kind, with a small mini-status mark drawn over its bottom-right corner. SetPrintheadStatus turns
 * device states and test results into PrnthdStatus_t and PrnthdTest_t. The PrintheadStatus and
 * MaterialKind setters then call SetImageIndex, which picks a slot in a static image array shared
 * by every instance and invalidates the control when that slot changes. OnPaint draws the
 * backdrop, icon and overlay into a cached bitmap and copies it to the screen using a color-key
 * transparency. OnIconBlink is driven by a timer and flips a blink phase or steps an animation
 * through the icon indexes.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.Drawing.Imaging;
using JetDevices;

namespace CallaLio
{
    /// <summary>
    /// Status Icon for Printheads, we use graphics 48x48 and get status from EzP.lib
    /// </summary>
    public class PrintheadStatusIcon48x48_UC : MiniStatus_UC
    {
        /// <summary>
        /// Inclusive range of image indexes that SetImageIndex and OnIconBlink treat as animation
        /// frames. Once animation is on, OnIconBlink steps m_imageIndex up to the last value and
        /// then wraps back to m_motionBaseIconIndex.
        /// </summary>
        private const int TBD_FirstMotionIcon = 40;
        private const int TBD_LastMotionIcon = 41;
        /// <summary>
        /// Images for the blink control. Images must be 48x48 pixels.
        /// </summary>
        /// \enum Images
        /// Offset of items in the CustomState Images array
        public enum Images
        {
            /// <summary>
            /// Each value is a slot in m_statusImages, starting at 0 with JetOKIcon, and
            /// SetImageIndex stores these values as int indexes. The constructor fills the slots by
            /// name, so members can be reordered as long as Count stays last.
            /// </summary>
            JetOKIcon,
            JetGrayedOutIcon,
            JetFailIcon,
            JetWipeIcon,
            JetE5Icon,
            /// <summary>
            /// The build-material block runs from 5 (BuildJetIcon) to 21 (BuildJetReplaceIcon).
            /// </summary>
            BuildJetIcon,
            BuildJetTestIcon,
            BuildJetFailIcon,
            BuildJetInCalIcon,
            BuildJetCalFailedIcon,
            BuildJetCalLowIcon,
            BuildJetCalHighIcon,
            BuildJetCalOffsetIcon,
            BuildJetChipLowIcon,
            BuildJetChipHighIcon,
            BuildJetFireIcon,
            BuildJetPurgeIcon,
            BuildJetBubbleIcon,
            BuildJetWipeIcon,
            BuildJetRecoverQuickIcon,
            BuildJetRecoverFullIcon,
            BuildJetReplaceIcon,
            /// <summary>
            /// The support-material block runs from 22 to 38 and keeps the same order as the build
            /// block, so every build icon has a support counterpart.
            /// </summary>
            SupportJetIcon,
            SupportJetTestIcon,
            SupportJetFailIcon,
            SupportJetInCalIcon,
            SupportJetCalFailedIcon,
            SupportJetCalLowIcon,
            SupportJetCalHighIcon,
            SupportJetCalOffsetIcon,
            SupportJetChipLowIcon,
            SupportJetChipHighIcon,
            SupportJetFireIcon,
            SupportJetPurgeIcon,
            SupportJetBubbleIcon,
            SupportJetWipeIcon,
            SupportJetRecoverQuickIcon,
            SupportJetRecoverFullIcon,
            SupportJetReplaceIcon,

            /// <summary>
            /// Equals the number of icons (39) because the values start at 0. It sizes
            /// m_statusImages and is the exclusive upper bound in SetImageIndex's range check.
            /// </summary>
            Count
        }
        /// <summary>
        /// Printhead Status
        /// </summary>
        public enum PrnthdStatus_t
        {
            /// <summary>
            /// Default state, set in the constructor. With a known material kind it maps to the
            /// grayed-out icon; with an unspecified kind it maps to the plain OK icon.
            /// </summary>
            JetUnknown,
            JetOK,
            /// <summary>
            /// SetPrintheadStatus never produces this value, so it can only arrive through the
            /// PrintheadStatus setter.
            /// </summary>
            JetDisabled,
            JetTest,
            JetFail,
            JetFire,
            JetPurge,
            JetFirePurge,
            /// <summary>
            /// Like JetDisabled, this can only be set through the PrintheadStatus setter, because
            /// SetPrintheadStatus never maps to it.
            /// </summary>
            JetBubble,
            JetWipe,
            JetInCalibration,
            JetCalLowVol,
            JetCalHighVol,
            JetCalOffset,
            JetCalFailed,
            JetRecoverQuick,
            JetRecoverFull,
            JetReplace,
            JetVerifyChipWeightLow,
            JetVerifyChipWeightHigh,
            /// <summary>
            /// Uses the single kind-independent E5 icon, whatever the material kind.
            /// </summary>
            JetVerifyE5

        }
        /// <summary>
        /// Printhead Test Result
        /// </summary>
        public enum PrnthdTest_t
        {
            /// <summary>
            /// OnPaint looks at the test result only while the status is JetOK, where it chooses
            /// the mini-status mark.
            /// </summary>
            JetTestUnknown,
            JetTestOK,
            JetTestFailSoft,
            /// <summary>
            /// SetPrintheadStatus never produces this value. It can only be set through the
            /// PrintheadTest setter.
            /// </summary>
            JetFault
        }

        /// <summary>
        /// Printhead Status
        /// </summary>
        private PrnthdStatus_t m_printheadStatus;
        /// <summary>
        /// Printhead Test Status
        /// </summary>
        private PrnthdTest_t m_printheadTest;
        /// <summary>
        /// Current kind of printhead
        /// </summary>
        private MaterialKind_t m_materialKind;
        /// <summary>
        /// Blink counter
        /// </summary>
        private bool m_blinkActive;
        /// <summary>
        /// Counts OnIconBlink timer ticks. It resets to 0 after more than 10 ticks when blinking,
        /// or after more than 5 ticks when animating.
        /// </summary>
        private int m_blinkCounter;
        /// <summary>
        /// True during the off phase of the blink cycle. OnPaint then skips the icon and shows the
        /// normal backdrop in place of the warning color.
        /// </summary>
        private bool m_blinkCycleOff;
        /// <summary>
        /// which index to the base icon, used for motion icon
        /// </summary>
        private int m_motionBaseIconIndex;
        /// <summary>
        /// Printhead Status Icon mapping index
        /// </summary>
        private int m_imageIndex = (int)Images.JetGrayedOutIcon;
        /// <summary>
        /// the icon image 
        /// </summary>
        private Image m_iconImage = null;
        /// <summary>
        /// Use this to control transparency, we don't want the background that is stored
        /// with the actual image
        /// </summary>
        private ImageAttributes m_imAttrib = new ImageAttributes();
        /// <summary>
        /// Bitmap used for drawing
        /// </summary>
        private Bitmap m_imageBitmap = null;
        /// <summary>
        /// Dest Rectangle for drawing the whole UC area
        /// </summary>
        private Rectangle m_destRect = new Rectangle();
        /// <summary>
        /// The printhead icon dest rectangle
        /// </summary>
        private Rectangle m_iconDestRect = new Rectangle();
        /// <summary>
        /// The array of images
        /// </summary>
        static private Image[] m_statusImages = null;
        /// <summary>
        /// Contructor
        /// </summary>
        public PrintheadStatusIcon48x48_UC()
        {
            // Runs first so that BackColor already holds the designer's Ivory when it is copied on
            // the line below.
            InitializeComponent();
            m_printheadStatus = PrnthdStatus_t.JetUnknown;
            m_printheadTest = PrnthdTest_t.JetTestUnknown;
            m_materialKind = MaterialKind_t.UnspecifiedMaterial;
            // Stores the backdrop color that OnPaint uses whenever no warning color is showing.
            m_BGcolor = this.BackColor;

            // The lower and upper keys are the same, so only pixels of exactly that color become
            // transparent when the icon, the overlay and the final bitmap are drawn.
            m_imAttrib.SetColorKey(m_transparentColor, m_transparentColor);
            // The array is static, so the first instance constructed loads the resources and every
            // later instance reuses them.
            if (m_statusImages == null)
            {
                // it's faster to load them all once
                m_statusImages = new Image[(int)Images.Count];
                m_statusImages[(int)Images.JetOKIcon] = Properties.Resources.Printhead_48X48;
                m_statusImages[(int)Images.JetGrayedOutIcon] = Properties.Resources.Printhead_Gray_48X48;
                m_statusImages[(int)Images.JetFailIcon] = Properties.Resources.Printhead_StatusFailExcl_48x48;
                m_statusImages[(int)Images.JetWipeIcon] = Properties.Resources.Printhead_StatusWipe_48X48;
                m_statusImages[(int)Images.JetE5Icon] = Properties.Resources.Printhead_E5_48X48;
                // build
                m_statusImages[(int)Images.BuildJetIcon] = Properties.Resources.Printhead_Blu_48X48;
                m_statusImages[(int)Images.BuildJetTestIcon] = Properties.Resources.Printhead_BluStatusJetChk_48X48;
                m_statusImages[(int)Images.BuildJetFailIcon] = Properties.Resources.Printhead_BluStatusFail_48X48;
                m_statusImages[(int)Images.BuildJetCalFailedIcon] = Properties.Resources.Printhead_BluCalFail_48X48;
                m_statusImages[(int)Images.BuildJetInCalIcon] = Properties.Resources.Printhead_Blu_Calibrate_48X48;
                m_statusImages[(int)Images.BuildJetCalLowIcon] = Properties.Resources.Printhead_BluCalChickletLo_48X48;
                m_statusImages[(int)Images.BuildJetCalHighIcon] = Properties.Resources.Printhead_BluCalChickletHi_48X48;
                m_statusImages[(int)Images.BuildJetCalOffsetIcon] = Properties.Resources.Printhead_BluCalOffset_48X48;
                m_statusImages[(int)Images.BuildJetChipLowIcon] = Properties.Resources.Printhead_BluCalChipLow_48X48;
                m_statusImages[(int)Images.BuildJetChipHighIcon] = Properties.Resources.Printhead_BluCalChipHi_48X48;
                m_statusImages[(int)Images.BuildJetFireIcon] = Properties.Resources.Printhead_BluStatusFirePurge_48X48;
                m_statusImages[(int)Images.BuildJetPurgeIcon] = Properties.Resources.Printhead_BluStatusPurge_48X48;
                m_statusImages[(int)Images.BuildJetBubbleIcon] = Properties.Resources.Printhead_BluStatusWetFace_48X48;
                m_statusImages[(int)Images.BuildJetWipeIcon] = Properties.Resources.Printhead_BluStatusWipe_48X48;
                m_statusImages[(int)Images.BuildJetRecoverQuickIcon] = Properties.Resources.Printhead_BluStatusRecoverQuick_48X48;
                m_statusImages[(int)Images.BuildJetRecoverFullIcon] = Properties.Resources.Printhead_BluStatusRecoverFull_48X48;
                m_statusImages[(int)Images.BuildJetReplaceIcon] = Properties.Resources.Printhead_Blu_Replace_48X48;

                // support
                m_statusImages[(int)Images.SupportJetIcon] = Properties.Resources.Printhead_Red_48X48;
                m_statusImages[(int)Images.SupportJetTestIcon] = Properties.Resources.Printhead_RedStatusJetChk_48X48;
                m_statusImages[(int)Images.SupportJetFailIcon] = Properties.Resources.Printhead_RedStatusFail_48X48;
                m_statusImages[(int)Images.SupportJetCalFailedIcon] = Properties.Resources.Printhead_RedCalFail_48X48;
                m_statusImages[(int)Images.SupportJetInCalIcon] = Properties.Resources.Printhead_Red_Calibrate_48X48;
                m_statusImages[(int)Images.SupportJetCalLowIcon] = Properties.Resources.Printhead_RedCalChickletLo_48X48;
                m_statusImages[(int)Images.SupportJetCalHighIcon] = Properties.Resources.Printhead_RedCalChickletHi_48X48;
                m_statusImages[(int)Images.SupportJetCalOffsetIcon] = Properties.Resources.Printhead_RedCalOffset_48X48;
                m_statusImages[(int)Images.SupportJetChipLowIcon] = Properties.Resources.Printhead_RedCalChipLow_48X48;
                m_statusImages[(int)Images.SupportJetChipHighIcon] = Properties.Resources.Printhead_RedCalChipHi_48X48;
                m_statusImages[(int)Images.SupportJetFireIcon] = Properties.Resources.Printhead_RedStatusFirePurge_48X48_ico;
                m_statusImages[(int)Images.SupportJetPurgeIcon] = Properties.Resources.Printhead_RedPurge_48X48;
                m_statusImages[(int)Images.SupportJetBubbleIcon] = Properties.Resources.Printhead_RedStatusWetFace_48X48_ico;
                m_statusImages[(int)Images.SupportJetWipeIcon] = Properties.Resources.Printhead_StatusWipe_48X48;
                m_statusImages[(int)Images.SupportJetRecoverQuickIcon] = Properties.Resources.Printhead_Red_RecoverQuick_48X48;
                m_statusImages[(int)Images.SupportJetRecoverFullIcon] = Properties.Resources.Printhead_Red_RecoverFull_48X48;
                m_statusImages[(int)Images.SupportJetReplaceIcon] = Properties.Resources.Printhead_Red_Replace_48X48;
            }
        }
        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // These members are released whether or not disposing is true. The shared static icons
            // are left alone because other instances still draw them.
            if (m_imAttrib != null)
                m_imAttrib.Dispose();
            if (m_imageBitmap != null)
                m_imageBitmap.Dispose();
            if (m_brush != null)
                m_brush.Dispose();

            // The designer container is released only on an explicit Dispose, not from a
            // finalizer.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Setting a new value resets the blink and warning flags and remaps the icon. Setting the
        /// same value again does nothing at all.
        /// </summary>
        public PrnthdStatus_t PrintheadStatus
        {
            get { return m_printheadStatus; }
            set
            {
                // The equality guard means that repeated updates carrying the same status cannot
                // cancel a blink or warning that was started after the first update.
                if (m_printheadStatus != value)
                {
                    m_printheadStatus = value;
                    // ok, we're being set to a well defined state, turn off blinking
                    m_blinkActive = false;
                    m_warningActive = false;
                    m_iconBlinkEnable = false;
                    // The icon is remapped from the new status and the current material kind. The
                    // control is only repainted if the resulting index differs from the current
                    // one.
                    SetImageIndex();
                }
            }
        }
        /// <summary>
        /// Set the overall Jet status and test result
        /// </summary>
        /// <param name="jetState">The State Of The Jet</param>
        public void SetPrintheadStatus(JetState_t jetState, JetTestResult_t jetTest)
        {
            // Turns the device's JetState_t into this control's coarser PrnthdStatus_t, then turns
            // the test result into PrnthdTest_t. Each status goes through the PrintheadStatus
            // setter, so its change detection and blink reset still apply.
            switch (jetState)
            {
                // Device states that are not listed here are shown as unknown.
                default:
                case JetDevices.JetState_t.JetUnknown:
                    PrintheadStatus = PrnthdStatus_t.JetUnknown;
                    break;
                case JetDevices.JetState_t.JetOK:
                    PrintheadStatus = PrnthdStatus_t.JetOK;
                    break;
                case JetDevices.JetState_t.JetFire:
                    PrintheadStatus = PrnthdStatus_t.JetFire;
                    break;
                case JetDevices.JetState_t.JetPurge:
                    PrintheadStatus = PrnthdStatus_t.JetPurge;
                    break;
                case JetDevices.JetState_t.JetFirePurge:
                    PrintheadStatus = PrnthdStatus_t.JetFirePurge;
                    break;
                case JetDevices.JetState_t.JetWipe:
                    PrintheadStatus = PrnthdStatus_t.JetWipe;
                    break;
                case JetDevices.JetState_t.JetTest:
                    PrintheadStatus = PrnthdStatus_t.JetTest;
                    break;
                // Single and multiple jet tests are shown the same way.
                case JetDevices.JetState_t.JetMultiTest:
                    PrintheadStatus = PrnthdStatus_t.JetTest;
                    break;
                case JetDevices.JetState_t.JetInCalibration:
                    PrintheadStatus = PrnthdStatus_t.JetInCalibration;
                    // This is cleared here even when the status is unchanged, because the setter
                    // only clears it on a real change. The other three calibration cases below do
                    // the same.
                    m_iconBlinkEnable = false;
                    break;
                case JetDevices.JetState_t.JetCalLowVol:
                    PrintheadStatus = PrnthdStatus_t.JetCalLowVol;
                    m_iconBlinkEnable = false;
                    break;
                case JetDevices.JetState_t.JetCalHighVol:
                    PrintheadStatus = PrnthdStatus_t.JetCalHighVol;
                    m_iconBlinkEnable = false;
                    break;
                case JetDevices.JetState_t.JetCalOffset:
                    PrintheadStatus = PrnthdStatus_t.JetCalOffset;
                    m_iconBlinkEnable = false;
                    break;
                case JetDevices.JetState_t.JetCalManualChipLow:
                    PrintheadStatus = PrnthdStatus_t.JetVerifyChipWeightLow;
                    break;
                case JetDevices.JetState_t.JetCalManualChipHigh:
                    PrintheadStatus = PrnthdStatus_t.JetVerifyChipWeightHigh;
                    break;
                case JetDevices.JetState_t.JetCalManualE5:
                    PrintheadStatus = PrnthdStatus_t.JetVerifyE5;
                    break;
                case JetDevices.JetState_t.JetQuickRecovery:
                    PrintheadStatus = PrnthdStatus_t.JetRecoverQuick;
                    break;
                case JetDevices.JetState_t.JetFullRecovery:
                    PrintheadStatus = PrnthdStatus_t.JetRecoverFull;
                    break;
                // Several different faults, namely cap dislodged or stuck, test failed, faulted,
                // multi-fail recover, not supported, wrong position and both swapped, all collapse
                // to JetFail. Moving from one of them to another is therefore no change, and the
                // setter leaves the blink state as it was.
                case JetDevices.JetState_t.JetCapDisloged:
                    PrintheadStatus = PrnthdStatus_t.JetFail;
                    break;
                case JetDevices.JetState_t.JetCapStuck:
                    PrintheadStatus = PrnthdStatus_t.JetFail;
                    break;
                case JetDevices.JetState_t.JetTestFailed:
                    PrintheadStatus = PrnthdStatus_t.JetFail;
                    break;
                case JetDevices.JetState_t.JetCalFailed:
                    PrintheadStatus = PrnthdStatus_t.JetCalFailed;
                    break;
                case JetDevices.JetState_t.JetFaulted:
                    PrintheadStatus = PrnthdStatus_t.JetFail;
                    break;
                case JetDevices.JetState_t.JetMultiFailRecover:
                    PrintheadStatus = PrnthdStatus_t.JetFail;
                    break;
                case JetDevices.JetState_t.JetUserReplace:
                    PrintheadStatus = PrnthdStatus_t.JetReplace;
                    break;
                case JetDevices.JetState_t.JetNotSupported:
                    PrintheadStatus = PrnthdStatus_t.JetFail;
                    break;
                case JetDevices.JetState_t.JetWrongPosition:
                    PrintheadStatus = PrnthdStatus_t.JetFail;
                    break;
                case JetDevices.JetState_t.JetBothSwapped:
                    PrintheadStatus = PrnthdStatus_t.JetFail;
                    break;
            }
            // Test results that are not listed here hit the empty default case, which keeps the
            // previous PrintheadTest value.
            switch (jetTest)
            {
                default:
                    break;
                case JetDevices.JetTestResult_t.JetTestUnknown:
                    PrintheadTest = PrnthdTest_t.JetTestUnknown;
                    break;
                case JetDevices.JetTestResult_t.JetTestOK:
                    PrintheadTest = PrnthdTest_t.JetTestOK;
                    break;
                // A failed device test becomes the soft-fail value, which OnPaint shows as a
                // yellow check mark.
                case JetDevices.JetTestResult_t.JetTestFail:
                    PrintheadTest = PrnthdTest_t.JetTestFailSoft;
                    break;
            }
        }
        /// <summary>
        /// Changing this value only repaints the control and does not touch the icon index, because
        /// the test result affects nothing but the mini-status overlay.
        /// </summary>
        public PrnthdTest_t PrintheadTest
        {
            get { return m_printheadTest; }
            set
            {
                if (m_printheadTest != value)
                {
                    m_printheadTest = value;
                    Invalidate();
                }
            }
        }
        /// <summary>
        /// Set Printhead Image Index based on PH Status and Material Kind
        /// </summary>
        private void SetImageIndex()
        {
            // The result is picked by two nested choices: first whether the material kind is
            // unspecified, then the status. Each switch has a default case, so newImageIndex is
            // always assigned before it is compared.
            int newImageIndex;
            // Without a material kind, only two icons are used: JetDisabled is grayed out and
            // every other status, including failures, shows the plain OK icon.
            if (m_materialKind == MaterialKind_t.UnspecifiedMaterial)
            {
                switch (m_printheadStatus)
                {
                    default:
                    case PrnthdStatus_t.JetUnknown:
                    case PrnthdStatus_t.JetOK:
                        newImageIndex = (int)Images.JetOKIcon;
                        break;
                    case PrnthdStatus_t.JetDisabled:
                        newImageIndex = (int)Images.JetGrayedOutIcon;
                        break;
                }
            }
            else
            {
                // With a known kind, most statuses pick either the build or the support variant of
                // their icon.
                switch (m_printheadStatus)
                {
                    // With a known kind, an unknown status or any status not listed here is shown
                    // grayed out.
                    default:
                    case PrnthdStatus_t.JetUnknown:
                        newImageIndex = (int)Images.JetGrayedOutIcon;
                        break;
                    case PrnthdStatus_t.JetOK:
                        // Any kind other than BuildMaterial gets the support icon. For example,
                        // JetOK with BuildMaterial gives index 5, and with SupportMaterial it
                        // gives 22.
                        newImageIndex = (m_materialKind == MaterialKind_t.BuildMaterial) ? (int)Images.BuildJetIcon : (int)Images.SupportJetIcon;
                        break;
                    case PrnthdStatus_t.JetDisabled:
                        newImageIndex = (int)Images.JetGrayedOutIcon;
                        break;
                    case PrnthdStatus_t.JetTest:
                        newImageIndex = (m_materialKind == MaterialKind_t.BuildMaterial) ? (int)Images.BuildJetTestIcon : (int)Images.SupportJetTestIcon;
                        break;
                    case PrnthdStatus_t.JetFail:
                        newImageIndex = (m_materialKind == MaterialKind_t.BuildMaterial) ? (int)Images.BuildJetFailIcon : (int)Images.SupportJetFailIcon;
                        break;
                    case PrnthdStatus_t.JetInCalibration:
                        newImageIndex = (m_materialKind == MaterialKind_t.BuildMaterial) ? (int)Images.BuildJetInCalIcon : (int)Images.SupportJetInCalIcon;
                        break;
                    case PrnthdStatus_t.JetCalLowVol:
                        newImageIndex = (m_materialKind == MaterialKind_t.BuildMaterial) ? (int)Images.BuildJetCalLowIcon : (int)Images.SupportJetCalLowIcon;
                        break;
                    case PrnthdStatus_t.JetCalHighVol:
                        newImageIndex = (m_materialKind == MaterialKind_t.BuildMaterial) ? (int)Images.BuildJetCalHighIcon : (int)Images.SupportJetCalHighIcon;
                        break;
                    case PrnthdStatus_t.JetCalOffset:
                        newImageIndex = (m_materialKind == MaterialKind_t.BuildMaterial) ? (int)Images.BuildJetCalOffsetIcon : (int)Images.SupportJetCalOffsetIcon;
                        break;
                    case PrnthdStatus_t.JetFire:
                        newImageIndex = (m_materialKind == MaterialKind_t.BuildMaterial) ? (int)Images.BuildJetFireIcon : (int)Images.SupportJetFireIcon;
                        break;
                    case PrnthdStatus_t.JetPurge:
                        newImageIndex = (m_materialKind == MaterialKind_t.BuildMaterial) ? (int)Images.BuildJetPurgeIcon : (int)Images.SupportJetPurgeIcon;
                        break;
                    case PrnthdStatus_t.JetFirePurge:
                        // Fire-and-purge reuses the fire icon.
                        newImageIndex = (m_materialKind == MaterialKind_t.BuildMaterial) ? (int)Images.BuildJetFireIcon : (int)Images.SupportJetFireIcon;
                        break;
                    case PrnthdStatus_t.JetBubble:
                        newImageIndex = (m_materialKind == MaterialKind_t.BuildMaterial) ? (int)Images.BuildJetBubbleIcon : (int)Images.SupportJetBubbleIcon;
                        break;
                    case PrnthdStatus_t.JetWipe:
                        newImageIndex = (m_materialKind == MaterialKind_t.BuildMaterial) ? (int)Images.BuildJetWipeIcon : (int)Images.SupportJetWipeIcon;
                        break;
                    case PrnthdStatus_t.JetRecoverQuick:
                        newImageIndex = (m_materialKind == MaterialKind_t.BuildMaterial) ? (int)Images.BuildJetRecoverQuickIcon : (int)Images.SupportJetRecoverQuickIcon;
                        break;
                    case PrnthdStatus_t.JetRecoverFull:
                        newImageIndex = (m_materialKind == MaterialKind_t.BuildMaterial) ? (int)Images.BuildJetRecoverFullIcon : (int)Images.SupportJetRecoverFullIcon;
                        break;
                    case PrnthdStatus_t.JetCalFailed:
                        newImageIndex = (m_materialKind == MaterialKind_t.BuildMaterial) ? (int)Images.BuildJetCalFailedIcon : (int)Images.SupportJetCalFailedIcon;
                        break;
                    case PrnthdStatus_t.JetReplace:
                        newImageIndex = (m_materialKind == MaterialKind_t.BuildMaterial) ? (int)Images.BuildJetReplaceIcon : (int)Images.SupportJetReplaceIcon;
                        break;
                    case PrnthdStatus_t.JetVerifyChipWeightLow:
                        newImageIndex = (m_materialKind == MaterialKind_t.BuildMaterial) ? (int)Images.BuildJetChipLowIcon : (int)Images.SupportJetChipLowIcon;
                        break;
                    case PrnthdStatus_t.JetVerifyChipWeightHigh:
                        newImageIndex = (m_materialKind == MaterialKind_t.BuildMaterial) ? (int)Images.BuildJetChipHighIcon : (int)Images.SupportJetChipHighIcon;
                        break;
                    case PrnthdStatus_t.JetVerifyE5:
                        // E5 verification uses the same icon for both material kinds.
                        newImageIndex = (int)Images.JetE5Icon;
                        break;
                }
            }

            // When the index is unchanged the method returns without repainting, so calling
            // SetImageIndex repeatedly is cheap.
            if (m_imageIndex != newImageIndex)
            {
                // An index outside 0 to Count-1 is ignored, which leaves the previous icon on
                // screen.
                if (newImageIndex >= 0 && newImageIndex < (int)Images.Count)
                {
                    m_imageIndex = newImageIndex;
                    // Animation starts only when the new index equals the first frame. The base
                    // frame is recorded for wrapping, and the blink timer is turned on to step the
                    // frames while the normal blink stays off.
                    if ((!m_motionActive) && (newImageIndex == TBD_FirstMotionIcon))
                    {
                        m_motionActive = true;
                        m_motionBaseIconIndex = newImageIndex;
                        m_iconBlinkEnable = true;
                        m_blinkActive = false;
                    }
                    else
                    {
                        // While animating, an index inside the frame range keeps the timer running
                        // and moves the base frame. Any other index ends the animation and sets
                        // the timer enable back to whatever m_blinkActive says.
                        if (m_motionActive)
                        {
                            if ((newImageIndex >= TBD_FirstMotionIcon) && (newImageIndex <= TBD_LastMotionIcon))
                            {
                                m_iconBlinkEnable = true;
                                if (m_motionBaseIconIndex != newImageIndex)
                                {
                                    m_motionBaseIconIndex = newImageIndex;
                                }
                            }
                            else
                            {
                                m_motionActive = false;
                                m_motionBaseIconIndex = 0;
                                m_iconBlinkEnable = m_blinkActive;
                            }
                        }
                        else
                        {
                            m_motionActive = false;
                        }
                    }
                    // Repaints for every accepted index change, whichever motion branch was taken.
                    Invalidate();
                }
            }
        }

        /// <summary>
        /// Changing the kind remaps the icon while the status stays as it is. For example, JetFail
        /// moves from index 7 (BuildJetFailIcon) to 24 (SupportJetFailIcon) when the kind changes
        /// from build to support.
        /// </summary>
        public MaterialKind_t MaterialKind
        {
            get
            {
                return m_materialKind;
            }
            set
            {
                if (m_materialKind != value)
                {
                    m_materialKind = value;
                    SetImageIndex();
                }
            }
        }
        /// <summary>
        /// Return string rep, based on printhead status
        /// </summary>
        public override string ToString()
        {
            // Gives a text for the current status. Statuses that have no case here, such as
            // JetReplace, fall through to the final return.
            switch (m_printheadStatus)
            {
                case PrnthdStatus_t.JetOK:
                    if (m_materialKind != MaterialKind_t.UnspecifiedMaterial)
                    {
                        // This branch is reached only with a specified kind. Any kind other than
                        // SupportMaterial is reported as a build printhead.
                        return (m_materialKind == MaterialKind_t.SupportMaterial) ? "Support Printhead" : "Build Printhead";
                    }
                    else
                        return "Printhead OK";
                case PrnthdStatus_t.JetDisabled:
                    return "Printhead Disabled";
                case PrnthdStatus_t.JetTest:
                    return "Printhead Test";
                case PrnthdStatus_t.JetFail:
                    return "Printhead Fail";
                case PrnthdStatus_t.JetInCalibration:
                    return "Printhead in Calibration";
                case PrnthdStatus_t.JetCalLowVol:
                    return "Printhead Low-Volume Calibration";
                case PrnthdStatus_t.JetCalHighVol:
                    return "Printhead High-Volume Calibration";
                case PrnthdStatus_t.JetCalOffset:
                    return "Printhead Offset Calibration";
                case PrnthdStatus_t.JetFire:
                    return "Printhead Fire";
                case PrnthdStatus_t.JetPurge:
                    return "Printhead Purge";
                case PrnthdStatus_t.JetFirePurge:
                    return "Printhead Fire and Purge";
                case PrnthdStatus_t.JetBubble:
                    return "Printhead Bubble";
                case PrnthdStatus_t.JetWipe:
                    return "Printhead Wipe";
                case PrnthdStatus_t.JetRecoverQuick:
                    return "Printhead Quick Recover";
                case PrnthdStatus_t.JetRecoverFull:
                    return "Printhead Full Recover";
                case PrnthdStatus_t.JetCalFailed:
                    return "Printhead Calibration Failed";
                case PrnthdStatus_t.JetVerifyChipWeightLow:
                // The low and high chip-weight checks share the same text.
                case PrnthdStatus_t.JetVerifyChipWeightHigh:
                    return "Printhead Chip Weight Verify";
                case PrnthdStatus_t.JetVerifyE5:
                    return "Printhead E5 Verify";
                case PrnthdStatus_t.JetUnknown:
                    return "Printhead Unknown";
            }
            // Reached only for statuses that the switch does not list.
            return "oops";
        }
        /// <summary>
        /// We're drawing it all in OnPaint.
        /// </summary>
        protected override void OnPaintBackground(PaintEventArgs pevent)
        {
        }

        /// <summary>
        /// Builds the whole frame off screen in m_imageBitmap and then copies it to the screen in
        /// one DrawImage. Combined with the empty OnPaintBackground, this keeps the control from
        /// being erased and redrawn in separate steps.
        /// </summary>
        protected override void OnPaint(PaintEventArgs e)
        {
            // Read on every paint, so any change to m_imageIndex, including the frame stepping in
            // OnIconBlink, shows up on the next repaint.
            m_iconImage = m_statusImages[m_imageIndex];

            // our bitmap is a member variable for better performance.
            if (m_imageBitmap == null)
                m_imageBitmap = new Bitmap(Width, Height);
            // The Graphics drawn on here is released at the end of the method, after the bitmap
            // has been copied to the screen.
            Graphics gr = System.Drawing.Graphics.FromImage(m_imageBitmap);
            // The icon is always 48x48 and is centered within the UC
            m_iconDestRect.X = (Width - m_iconImage.Width) / 2;
            m_iconDestRect.Y = 0;
            m_iconDestRect.Width = m_iconImage.Width;
            m_iconDestRect.Height = m_iconImage.Height;

            // First fill our backdrop
            Color backColor = (m_warningActive && !m_blinkCycleOff) ? m_warningColor : m_BGcolor;
            // The brush is created on the first paint and then reused, with its color updated each
            // time instead of a new brush being made.
            if (m_brush == null)
                m_brush = new SolidBrush(backColor);
            m_brush.Color = backColor;
            gr.FillRectangle(m_brush, ClientRectangle);

            // The icon and overlay are skipped only in the off phase of an active blink, which
            // leaves just the backdrop visible.
            if (!m_blinkActive || !m_blinkCycleOff)
            {
                gr.DrawImage(m_iconImage, m_iconDestRect, 0, 0, m_iconImage.Width, m_iconImage.Height,
                                    System.Drawing.GraphicsUnit.Pixel, m_imAttrib);
                // An explicit mini status wins over the printhead state. Only Automatic, or a
                // value that is not listed, works the mark out from the status and the test
                // result.
                MiniStatusImages im = MiniStatusImages.None;
                switch (m_miniStatus)
                {
                    case MiniStatus_t.StatusUnknown: im = MiniStatusImages.QuestionMark; break;
                    case MiniStatus_t.StatusNone: im = MiniStatusImages.None; break;
                    case MiniStatus_t.StatusOK: im = MiniStatusImages.GreenChk; break;
                    case MiniStatus_t.StatusCaution: im = MiniStatusImages.YellowChk; break;
                    case MiniStatus_t.StatusFault: im = MiniStatusImages.RedX; break;
                    // Statuses that are in progress or being verified show no mark. Failures show
                    // a red X, recovery shows a yellow check, and unknown or replace shows a
                    // question mark.
                    case MiniStatus_t.Automatic:
                    default:
                        switch (m_printheadStatus)
                        {
                            case PrnthdStatus_t.JetUnknown:
                                im = MiniStatusImages.QuestionMark; break;
                            case PrnthdStatus_t.JetOK:
                                // Only an OK printhead shows its test result: green for pass,
                                // yellow for soft fail, red X for fault, and a question mark if
                                // unknown.
                                switch (m_printheadTest)
                                {
                                    case PrnthdTest_t.JetTestUnknown:
                                        im = MiniStatusImages.QuestionMark; break;
                                    case PrnthdTest_t.JetTestOK: im = MiniStatusImages.GreenChk; break;
                                    case PrnthdTest_t.JetTestFailSoft: im = MiniStatusImages.YellowChk; break;
                                    case PrnthdTest_t.JetFault: im = MiniStatusImages.RedX; break;
                                    default: im = MiniStatusImages.QuestionMark; break;
                                }
                                break;
                            case PrnthdStatus_t.JetDisabled: im = MiniStatusImages.None; break;
                            case PrnthdStatus_t.JetTest: im = MiniStatusImages.None; break;
                            case PrnthdStatus_t.JetFail: im = MiniStatusImages.RedX; break;
                            case PrnthdStatus_t.JetFire: im = MiniStatusImages.None; break;
                            case PrnthdStatus_t.JetPurge: im = MiniStatusImages.None; break;
                            case PrnthdStatus_t.JetFirePurge: im = MiniStatusImages.None; break;
                            case PrnthdStatus_t.JetBubble: im = MiniStatusImages.None; break;
                            case PrnthdStatus_t.JetWipe: im = MiniStatusImages.None; break;
                            case PrnthdStatus_t.JetInCalibration: im = MiniStatusImages.None; break;
                            case PrnthdStatus_t.JetCalLowVol: im = MiniStatusImages.None; break;
                            case PrnthdStatus_t.JetCalHighVol: im = MiniStatusImages.None; break;
                            case PrnthdStatus_t.JetCalOffset: im = MiniStatusImages.None; break;
                            case PrnthdStatus_t.JetRecoverQuick: im = MiniStatusImages.YellowChk; break;
                            case PrnthdStatus_t.JetRecoverFull: im = MiniStatusImages.YellowChk; break;
                            case PrnthdStatus_t.JetCalFailed: im = MiniStatusImages.RedX; break;
                            case PrnthdStatus_t.JetReplace: im = MiniStatusImages.QuestionMark; break;
                            case PrnthdStatus_t.JetVerifyChipWeightLow: im = MiniStatusImages.None; break;
                            case PrnthdStatus_t.JetVerifyChipWeightHigh: im = MiniStatusImages.None; break;
                            case PrnthdStatus_t.JetVerifyE5: im = MiniStatusImages.None; break;
                            default: im = MiniStatusImages.QuestionMark; break;
                        }
                        break;
                }
                // Only marks ordered after None in MiniStatusImages are drawn.
                if (im > MiniStatusImages.None)
                {
                    Image image = this.GetMiniStatusImage(im);
                    // The mark is placed against the icon's own size. A 16x16 mark on the 48x48
                    // icon lands at (32,32).
                    m_destRect.X = m_iconImage.Width - image.Width;
                    m_destRect.Y = m_iconImage.Height - image.Height;
                    m_destRect.Width = image.Width;
                    m_destRect.Height = image.Height;

                    // easy way to control transparency color, otherwise it was covering a chunk of the printhead icon
                    gr.DrawImage(image, m_destRect, 0, 0, image.Width, image.Height, System.Drawing.GraphicsUnit.Pixel, m_imAttrib);
                }
            }
            // The same color key is applied again when the composed bitmap is copied to the
            // screen, so backdrop pixels that match the transparent color are not painted.
            e.Graphics.DrawImage(m_imageBitmap, ClientRectangle, 0, 0, Width, Height, System.Drawing.GraphicsUnit.Pixel, m_imAttrib);
            gr.Dispose();

        }
        /// <summary>
        /// Called by our iconBlink timer, we're using this to flash when the printhead  status needs attention
        /// </summary>
        protected override void OnIconBlink(System.EventArgs e)
        {
            // Ticks that arrive after disposal turn off the blink timer and draw nothing.
            if (IsDisposed)
            {
                m_iconBlinkEnable = false;
                return;
            }
            m_blinkCounter++;
            // When animating, the icon moves to the next frame on every sixth tick, because the
            // counter has to exceed 5, and it wraps from the last frame back to the base frame.
            if (m_motionActive)
            {
                if (m_blinkCounter > 5)
                {
                    m_blinkCounter = 0;
                    if (m_imageIndex == TBD_LastMotionIcon)
                    {
                        m_imageIndex = m_motionBaseIconIndex;
                    }
                    else
                    {
                        m_imageIndex++;
                    }
                    Invalidate();
                }
            }
            else
            {
                // When blinking, the counter runs from 1 to 11. The off phase starts at tick 5 and
                // lasts through tick 10, and at tick 11 the counter resets to 0 and the icon shows
                // again. That gives 6 ticks off and 5 ticks on per cycle.
                if (m_blinkCounter > 10)
                {
                    m_blinkCounter = 0;
                    m_blinkCycleOff = false;
                    Invalidate();
                }
                else if (m_blinkCounter == 5)
                {
                    m_blinkCycleOff = true;
                    Invalidate();
                }
            }
            // Processes pending window messages so the Invalidate calls above can be painted
            // before the next tick.
            Application.DoEvents();
        }
        #region Component Designer generated code
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.SuspendLayout();
            // 
            // PrintheadStatusIcon48x48_UC
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.BackColor = System.Drawing.Color.Ivory;
            this.Name = "PrintheadStatusIcon48x48_UC";
            this.Size = new System.Drawing.Size(48, 48);
            this.ResumeLayout(false);

        }

        #endregion
    }
}
