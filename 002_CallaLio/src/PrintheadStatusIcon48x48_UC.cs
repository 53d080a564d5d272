/*
 * Shows a printhead's state as a 48x48 WinForms icon with a small status overlay, and can blink
 * it. Callers push state through SetPrintheadStatus or the PrintheadStatus, PrintheadTest and
 * MaterialKind properties. Status and material changes run SetImageIndex, which maps the pair onto
 * an index into a static image table and repaints when that index changes. OnPaint builds each
 * frame in an off-screen bitmap: a background or warning fill, the chosen icon, and an overlay
 * taken from the base class's mini status or, in automatic mode, from status and test result.
 * OnIconBlink counts calls to toggle a hidden phase or to step through motion icons, and it shares
 * the blink, warning and motion flags with MiniStatus_UC.
 */
#region Using directives

using System;
using System.ComponentModel;
using System.Windows.Forms;

using System.Drawing;
using System.Drawing.Imaging ;

using CallaLio.Properties;
#endregion

namespace CallaLio
{
    /// <summary>
    /// Reads and writes fields inherited from MiniStatus_UC directly: m_warningActive,
    /// m_iconBlinkEnable, m_motionActive, m_miniStatus, m_BGcolor, the colors and the brush.
    /// Painting here therefore depends on how the base class sets and uses them.
    /// </summary>
    public class PrintheadStatusIcon48x48_UC : MiniStatus_UC
    {
        /// <summary>
        /// Inclusive bounds of the motion-icon animation. OnIconBlink steps m_imageIndex upward
        /// until it reaches TBD_LastMotionIcon and then jumps back to m_motionBaseIconIndex.
        /// SetImageIndex treats any index inside this range as part of that animation.
        /// </summary>
        private const int TBD_FirstMotionIcon = 40 ;
        private const int TBD_LastMotionIcon = 41 ;
        
        /// <summary>
        /// Each member is a slot in m_statusImages, and the constructor fills one slot per member,
        /// so member order is array order. Count, the last member, is the array length: 39 here, so
        /// valid indices run from 0 to 38. A new icon needs a member placed before Count and a
        /// matching assignment in the constructor.
        /// </summary>
        public enum Images
        {
            JetOKIcon,
            JetGrayedOutIcon,
            JetFailIcon,
            JetWipeIcon,
            JetE5Icon,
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
            Count
        }

        /// <summary>
        /// SetPrintheadStatus maps device states onto these values, SetImageIndex maps them to an
        /// icon and ToString maps them to a caption. No device state maps to JetDisabled or
        /// JetBubble, so those two can only be set through the PrintheadStatus property.
        /// </summary>
        public enum PrnthdStatus_t
        {
            JetUnknown,          // Indicator to initialize display and db if printhead not present
            JetOK,               // Damper pressure within limits (>30mmWC & <36 mmWC) and no unclearable or clearable faults
            JetDisabled,         // either disabled by user (T1800) or by safety circuit (T1200), deleted from printhead eprom
            JetTest,             // Printhead than can't bumped or some other quick blocking test 
            JetFail,             // E5 verify failed by err,  May lump clearable or unclearable faults
            JetFire,             // Displayed in builds for each cycle, executed after begging half of purge
            JetPurge,            // Displayed in builds for each cycle, executed after or begging half of purge
            JetFirePurge,        // Not used in EZP system at this time
            JetBubble,           // Displayed in builds for each cycle, bubbles in buildheads from separation, not used at this time
            JetWipe,             // Wiping a printhead for larger vol (>400 dpvs) for > 5 seconds or 1/2 second for smaller vol (> 400 dpvs )
            JetInCalibration,    // Manual calibration
            JetCalLowVol,        // Calibration process Low Volume on going
            JetCalHighVol,       // Calibration process High Volume on going
            JetCalOffset,        // Calibration process Offset on going
            JetCalFailed,        // Calibration Failed deque, occurs if head can't recover to limits in single period
            JetRecoverQuick,     // Quick "fix" recovery using hopper for < 5 min, (Small volume wakesup), between cycles if over run time
            JetRecoverFull,      // Full time consuming recovering ( large volume wake up (10-15 min)),  setup or on power up
            JetReplace,          // Part has be replace recover won't work
            JetVerifyChipWeightLow,  // Post Cal up to five minutes only if prefire and wipe used in cal
            JetVerifyChipWeightHigh, // Post Cal up to five minutes only if prefire and wipe used in cal
            JetVerifyE5              // Post Cal up to five minutes only if prefire and wipe used in cal
        }

      
        /// <summary>
        /// Holds the result of the last jet test. It changes only the overlay, and only while the
        /// status is JetOK and the mini status is automatic. SetPrintheadStatus never produces
        /// JetFault.
        /// </summary>
        public enum PrnthdTest_t
        {
            JetTestUnknown,         // Unknown state, start point
            JetTestOK,              // Phead stdout and gpio_test works
            JetTestFailSoft,        // bumper works nozzles plugged, purge wipe may clear or quick recovery fix problem
            JetFault                // Phead stdout and gpio_test failed, cap disconnect , eprom can't be read , ect
        }

        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Starts on the grayed icon. The constructor writes the status fields directly rather than
        /// through the properties, so SetImageIndex does not run. This index therefore stays until
        /// a status or material change picks another; with unspecified material and JetUnknown the
        /// pick would be JetOKIcon (0).
        /// </summary>
        private Int32 m_imageIndex = (Int32)Images.JetGrayedOutIcon;

        /// <summary>
        /// InitializeComponent must run first, so that m_BGcolor below captures the Ivory BackColor
        /// it sets. A later BackColor change is not copied into m_BGcolor anywhere in this class.
        /// </summary>
        public PrintheadStatusIcon48x48_UC()
        {
            InitializeComponent();
           

            m_printheadStatus = PrintheadStatusIcon48x48_UC.PrnthdStatus_t.JetUnknown;
            m_printheadTest = PrnthdTest_t.JetTestUnknown;
            m_materialKind = MaterialKind_t.UnspecifiedMaterial;

            m_BGcolor = this.BackColor;
            // Low and high keys are the same color, so only pixels of exactly m_transparentColor
            // become transparent. Every DrawImage in OnPaint passes m_imAttrib, including the
            // final copy of the composite to the screen.
            m_imAttrib.SetColorKey(m_transparentColor, m_transparentColor);

            // m_statusImages is static, so only the first instance constructed fills the table.
            // Every later instance reuses the same Image objects.
            if (m_statusImages == null)
            {
                m_statusImages = new Image[(Int32)Images.Count];

                m_statusImages[(Int32)Images.JetOKIcon] = Resources.Printhead_48X48;
                m_statusImages[(Int32)Images.JetGrayedOutIcon] = Resources.Printhead_Gray_48X48;
                m_statusImages[(Int32)Images.JetFailIcon] = Resources.Printhead_StatusFailExcl_48x48;
                m_statusImages[(Int32)Images.JetWipeIcon] = Resources.Printhead_StatusWipe_48X48;
                m_statusImages[(Int32)Images.JetE5Icon] = Resources.Printhead_E5_48X48;

                m_statusImages[(Int32)Images.BuildJetIcon] = Resources.Printhead_Blu_48X48;
                m_statusImages[(Int32)Images.BuildJetTestIcon] = Resources.Printhead_BluStatusJetChk_48X48;
                m_statusImages[(Int32)Images.BuildJetFailIcon] = Resources.Printhead_BluStatusFail_48X48;
                m_statusImages[(Int32)Images.BuildJetCalFailedIcon] = Resources.Printhead_BluCalFail_48X48;
                m_statusImages[(Int32)Images.BuildJetInCalIcon] = Resources.Printhead_Blu_Calibrate_48X48;
                m_statusImages[(Int32)Images.BuildJetCalLowIcon] = Resources.Printhead_BluCalChickletLo_48X48;
                m_statusImages[(Int32)Images.BuildJetCalHighIcon] = Resources.Printhead_BluCalChickletHi_48X48;
                m_statusImages[(Int32)Images.BuildJetCalOffsetIcon] = Resources.Printhead_BluCalOffset_48X48;
                m_statusImages[(Int32)Images.BuildJetChipLowIcon] = Resources.Printhead_BluCalChipLow_48X48;
                m_statusImages[(Int32)Images.BuildJetChipHighIcon] = Resources.Printhead_BluCalChipHi_48X48;
                m_statusImages[(Int32)Images.BuildJetFireIcon] = Resources.Printhead_BluStatusFirePurge_48X48;
                m_statusImages[(Int32)Images.BuildJetPurgeIcon] = Resources.Printhead_BluStatusPurge_48X48;
                m_statusImages[(Int32)Images.BuildJetBubbleIcon] = Resources.Printhead_BluStatusWetFace_48X48;
                m_statusImages[(Int32)Images.BuildJetWipeIcon] = Resources.Printhead_BluStatusWipe_48X48;
                m_statusImages[(Int32)Images.BuildJetRecoverQuickIcon] = Resources.Printhead_BluStatusRecoverQuick_48X48;
                m_statusImages[(Int32)Images.BuildJetRecoverFullIcon] = Resources.Printhead_BluStatusRecoverFull_48X48;
                m_statusImages[(Int32)Images.BuildJetReplaceIcon] = Resources.Printhead_Blu_Replace_48X48;

                m_statusImages[(Int32)Images.SupportJetIcon] = Resources.Printhead_Red_48X48;
                m_statusImages[(Int32)Images.SupportJetTestIcon] = Resources.Printhead_RedStatusJetChk_48X48;
                m_statusImages[(Int32)Images.SupportJetFailIcon] = Resources.Printhead_RedStatusFail_48X48;
                m_statusImages[(Int32)Images.SupportJetCalFailedIcon] = Resources.Printhead_RedCalFail_48X48;
                m_statusImages[(Int32)Images.SupportJetInCalIcon] = Resources.Printhead_Red_Calibrate_48X48;
                m_statusImages[(Int32)Images.SupportJetCalLowIcon] = Resources.Printhead_RedCalChickletLo_48X48;
                m_statusImages[(Int32)Images.SupportJetCalHighIcon] = Resources.Printhead_RedCalChickletHi_48X48;
                m_statusImages[(Int32)Images.SupportJetCalOffsetIcon] = Resources.Printhead_RedCalOffset_48X48;
                m_statusImages[(Int32)Images.SupportJetChipLowIcon] = Resources.Printhead_RedCalChipLow_48X48;
                m_statusImages[(Int32)Images.SupportJetChipHighIcon] = Resources.Printhead_RedCalChipHi_48X48;
                m_statusImages[(Int32)Images.SupportJetFireIcon] = Resources.Printhead_RedStatusFirePurge_48X48_ico;
                m_statusImages[(Int32)Images.SupportJetPurgeIcon] = Resources.Printhead_RedPurge_48X48;
                m_statusImages[(Int32)Images.SupportJetBubbleIcon] = Resources.Printhead_RedStatusWetFace_48X48_ico;
                m_statusImages[(Int32)Images.SupportJetWipeIcon] = Resources.Printhead_StatusWipe_48X48;
                m_statusImages[(Int32)Images.SupportJetRecoverQuickIcon] = Resources.Printhead_Red_RecoverQuick_48X48;
                m_statusImages[(Int32)Images.SupportJetRecoverFullIcon] = Resources.Printhead_Red_RecoverFull_48X48;
                m_statusImages[(Int32)Images.SupportJetReplaceIcon] = Resources.Printhead_Red_Replace_48X48;
            }
        }

        /// <summary>
        /// A single attributes object, carrying the color key set in the constructor, is reused by
        /// all three draw calls in OnPaint.
        /// </summary>
        ImageAttributes m_imAttrib = new ImageAttributes();
        /// <summary>
        /// Overlay destination, recomputed on every paint from the icon and overlay sizes.
        /// </summary>
        Rectangle m_destRect = new Rectangle();
        /// <summary>
        /// Icon destination, recomputed on every paint: centered horizontally and aligned to the
        /// top.
        /// </summary>
        Rectangle m_iconDestRect = new Rectangle();
        private PrnthdStatus_t m_printheadStatus;
        private PrnthdTest_t m_printheadTest;
        private MaterialKind_t m_materialKind;

        private Boolean m_blinkActive;   // For purge wipe test - should blink
        /// <summary>
        /// Counts OnIconBlink calls. It resets to 0 once it passes 5 in motion mode, or once it
        /// passes 10 otherwise.
        /// </summary>
        private Int32 m_blinkCounter;

        /// <summary>
        /// True during the hidden half of a blink cycle. OnPaint then draws m_BGcolor instead of
        /// the warning color, and also skips the icon and overlay if m_blinkActive is set.
        /// </summary>
        private Boolean m_blinkCycleOff;
        /// <summary>
        /// The index the motion animation returns to after showing TBD_LastMotionIcon; it is 0
        /// outside motion mode.
        /// </summary>
        private Int32 m_motionBaseIconIndex;

        /// <summary>
        /// Shared by all instances. Dispose releases only per-instance drawing objects and leaves
        /// these images alone.
        /// </summary>
        private static Image[] m_statusImages = null;
        /// <summary>
        /// The icon taken from m_statusImages on the latest paint; OnPaint also uses its size to
        /// place the overlay.
        /// </summary>
        private Image m_iconImage = null;

        /// <summary>
        /// Off-screen composite, created on the first paint at the control's size and reused by
        /// every later paint.
        /// </summary>
        private Bitmap m_imageBitmap;

        /// <summary>
        /// The attributes object, composite bitmap and brush are released whether or not disposing
        /// is true. The designer container is released only on an explicit Dispose call.
        /// </summary>
        protected override void Dispose(Boolean disposing)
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
            base.Dispose(disposing);
        }
        
        /// <summary>
        /// A new value clears the blink, warning and icon-blink flags, then runs SetImageIndex,
        /// which can turn icon blinking back on for motion icons. Assigning the current value does
        /// nothing, not even a repaint. A change that keeps the same icon also skips Invalidate:
        /// with unspecified material, JetUnknown to JetOK gives JetOKIcon both times.
        /// </summary>
        public PrnthdStatus_t PrintheadStatus
        {
            get { return m_printheadStatus; }
            set
            {
                if (m_printheadStatus != value)
                {
                    m_printheadStatus = value;
                    m_blinkActive = false;
                    m_warningActive = false;
                    m_iconBlinkEnable = false;
                    SetImageIndex();
                }
            }
        }

        /// <summary>
        /// Translates a device jet state and test result into this control's enums. Eight device
        /// fault states collapse into JetFail, and JetTest and JetMultiTest both become JetTest.
        /// Any state not listed falls back to JetUnknown.
        /// </summary>
        public void SetPrintheadStatus(JetDevices.JetState_t jetState, JetDevices.JetTestResult_t jetTest)
        {
            switch (jetState)
            {
                case JetDevices.JetState_t.JetUnknown: PrintheadStatus = PrnthdStatus_t.JetUnknown; break;

                case JetDevices.JetState_t.JetOK: PrintheadStatus = PrnthdStatus_t.JetOK; break;

                case JetDevices.JetState_t.JetFire: PrintheadStatus = PrnthdStatus_t.JetFire; break;
                case JetDevices.JetState_t.JetPurge: PrintheadStatus = PrnthdStatus_t.JetPurge; break;
                case JetDevices.JetState_t.JetFirePurge: PrintheadStatus = PrnthdStatus_t.JetFirePurge; break;

                case JetDevices.JetState_t.JetWipe:  PrintheadStatus = PrnthdStatus_t.JetWipe; break;
                case JetDevices.JetState_t.JetTest: PrintheadStatus = PrnthdStatus_t.JetTest; break;
                case JetDevices.JetState_t.JetMultiTest: PrintheadStatus = PrnthdStatus_t.JetTest; break;

                // Clearing m_iconBlinkEnable again matters when the status is already a
                // calibration state: the setter then returns early without touching the flag.
                // After this line the calibration states always leave icon blinking off.
                case JetDevices.JetState_t.JetInCalibration: PrintheadStatus = PrnthdStatus_t.JetInCalibration; m_iconBlinkEnable = false; break;
                case JetDevices.JetState_t.JetCalLowVol: PrintheadStatus = PrnthdStatus_t.JetCalLowVol; m_iconBlinkEnable = false; break;
                case JetDevices.JetState_t.JetCalHighVol: PrintheadStatus = PrnthdStatus_t.JetCalHighVol; m_iconBlinkEnable = false; break;
                case JetDevices.JetState_t.JetCalOffset: PrintheadStatus = PrnthdStatus_t.JetCalOffset; m_iconBlinkEnable = false; break;
                case JetDevices.JetState_t.JetCalManualChipLow: PrintheadStatus = PrnthdStatus_t.JetVerifyChipWeightLow; break;
                case JetDevices.JetState_t.JetCalManualChipHigh: PrintheadStatus = PrnthdStatus_t.JetVerifyChipWeightHigh; break;
                case JetDevices.JetState_t.JetCalManualE5: PrintheadStatus = PrnthdStatus_t.JetVerifyE5; break;

                case JetDevices.JetState_t.JetQuickRecovery: PrintheadStatus = PrnthdStatus_t.JetRecoverQuick; break;
                case JetDevices.JetState_t.JetFullRecovery: PrintheadStatus = PrnthdStatus_t.JetRecoverFull; break;

                case JetDevices.JetState_t.JetCapDisloged: PrintheadStatus = PrnthdStatus_t.JetFail; break;
                case JetDevices.JetState_t.JetCapStuck: PrintheadStatus = PrnthdStatus_t.JetFail; break;
                case JetDevices.JetState_t.JetTestFailed: PrintheadStatus = PrnthdStatus_t.JetFail; break;
                case JetDevices.JetState_t.JetCalFailed: PrintheadStatus = PrnthdStatus_t.JetCalFailed; break;
                case JetDevices.JetState_t.JetFaulted: PrintheadStatus = PrnthdStatus_t.JetFail; break;
                case JetDevices.JetState_t.JetMultiFailRecover: PrintheadStatus = PrnthdStatus_t.JetFail; break;

                case JetDevices.JetState_t.JetUserReplace: PrintheadStatus = PrnthdStatus_t.JetReplace; break;

                case JetDevices.JetState_t.JetNotSupported: PrintheadStatus = PrnthdStatus_t.JetFail; break;
                case JetDevices.JetState_t.JetWrongPosition: PrintheadStatus = PrnthdStatus_t.JetFail; break;
                case JetDevices.JetState_t.JetBothSwapped: PrintheadStatus = PrnthdStatus_t.JetFail; break;

                default:
                    PrintheadStatus = PrnthdStatus_t.JetUnknown; break;
            }

            // Only three results are handled; any other JetTestResult_t value leaves PrintheadTest
            // unchanged. A device test failure becomes the soft failure, which OnPaint shows as
            // YellowChk, never as JetFault.
            switch (jetTest)
            {
                case  JetDevices.JetTestResult_t.JetTestUnknown: PrintheadTest = PrnthdTest_t.JetTestUnknown; break;
                case  JetDevices.JetTestResult_t.JetTestOK: PrintheadTest = PrnthdTest_t.JetTestOK; break;
                case  JetDevices.JetTestResult_t.JetTestFail: PrintheadTest = PrnthdTest_t.JetTestFailSoft; break;
            }
        }

        /// <summary>
        /// The test result has no effect on the icon index, only on the overlay drawn in OnPaint.
        /// That is why a change here just invalidates instead of calling SetImageIndex.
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
        /// Picks the icon index from status and material, stores it, updates the motion bookkeeping
        /// and repaints. Once a material is known, BuildMaterial picks the Build* image and any
        /// other kind picks the Support* one. Example: JetCalLowVol gives BuildJetCalLowIcon (10)
        /// for BuildMaterial and SupportJetCalLowIcon (27) for SupportMaterial.
        /// </summary>
        private void SetImageIndex()
        {
            Int32 indx = (Int32)Images.JetOKIcon;
            // Without a material, every status except JetDisabled shows the generic JetOKIcon,
            // failures and calibration states included.
            if (m_materialKind == MaterialKind_t.UnspecifiedMaterial)
            {
                switch (m_printheadStatus)
                {
                    case PrnthdStatus_t.JetUnknown: indx = (Int32)Images.JetOKIcon; break;
                    case PrnthdStatus_t.JetOK: indx = (Int32)Images.JetOKIcon; break;
                    case PrnthdStatus_t.JetDisabled: indx = (Int32)Images.JetGrayedOutIcon; break;
                    default: indx = (Int32)Images.JetOKIcon; break;
                }
            }
            else
            {
                switch (m_printheadStatus)
                {
                    // Once a material is known, an unknown status shows the grayed icon rather
                    // than the plain one.
                    case PrnthdStatus_t.JetUnknown: indx = (Int32)Images.JetGrayedOutIcon; break;
                    case PrnthdStatus_t.JetOK:
                        indx = (m_materialKind == MaterialKind_t.BuildMaterial)
                             ? (Int32)Images.BuildJetIcon : (Int32)Images.SupportJetIcon;
                        break;
                    case PrnthdStatus_t.JetDisabled: indx = (Int32)Images.JetGrayedOutIcon; break;
                    case PrnthdStatus_t.JetTest:
                        indx = (m_materialKind == MaterialKind_t.BuildMaterial)
                             ? (Int32)Images.BuildJetTestIcon : (Int32)Images.SupportJetTestIcon;
                        break;
                    case PrnthdStatus_t.JetFail:
                        indx = (m_materialKind == MaterialKind_t.BuildMaterial)
                             ? (Int32)Images.BuildJetFailIcon : (Int32)Images.SupportJetFailIcon;
                        break;
                    case PrnthdStatus_t.JetInCalibration:
                        indx = (m_materialKind == MaterialKind_t.BuildMaterial)
                             ? (Int32)Images.BuildJetInCalIcon : (Int32)Images.SupportJetInCalIcon;
                        break;
                    case PrnthdStatus_t.JetCalLowVol:
                        indx = (m_materialKind == MaterialKind_t.BuildMaterial)
                             ? (Int32)Images.BuildJetCalLowIcon : (Int32)Images.SupportJetCalLowIcon;
                        break;
                    case PrnthdStatus_t.JetCalHighVol:
                        indx = (m_materialKind == MaterialKind_t.BuildMaterial)
                             ? (Int32)Images.BuildJetCalHighIcon : (Int32)Images.SupportJetCalHighIcon;
                        break;
                    case PrnthdStatus_t.JetCalOffset:
                        indx = (m_materialKind == MaterialKind_t.BuildMaterial)
                             ? (Int32)Images.BuildJetCalOffsetIcon : (Int32)Images.SupportJetCalOffsetIcon;
                        break;
                    case PrnthdStatus_t.JetFire:
                        indx = (m_materialKind == MaterialKind_t.BuildMaterial)
                             ? (Int32)Images.BuildJetFireIcon : (Int32)Images.SupportJetFireIcon;
                        break;
                    case PrnthdStatus_t.JetPurge:
                        indx = (m_materialKind == MaterialKind_t.BuildMaterial)
                             ? (Int32)Images.BuildJetPurgeIcon : (Int32)Images.SupportJetPurgeIcon;
                        break;
                    // JetFirePurge reuses the fire image, so it looks the same as JetFire.
                    case PrnthdStatus_t.JetFirePurge:
                        indx = (m_materialKind == MaterialKind_t.BuildMaterial)
                             ? (Int32)Images.BuildJetFireIcon : (Int32)Images.SupportJetFireIcon;
                        break;
                    case PrnthdStatus_t.JetBubble:
                        indx = (m_materialKind == MaterialKind_t.BuildMaterial)
                             ? (Int32)Images.BuildJetBubbleIcon : (Int32)Images.SupportJetBubbleIcon;
                        break;
                    case PrnthdStatus_t.JetWipe:
                        indx = (m_materialKind == MaterialKind_t.BuildMaterial)
                             ? (Int32)Images.BuildJetWipeIcon : (Int32)Images.SupportJetWipeIcon;
                        break;
                    case PrnthdStatus_t.JetRecoverQuick:
                        indx = (m_materialKind == MaterialKind_t.BuildMaterial)
                             ? (Int32)Images.BuildJetRecoverQuickIcon : (Int32)Images.SupportJetRecoverQuickIcon;
                        break;
                    case PrnthdStatus_t.JetRecoverFull:
                        indx = (m_materialKind == MaterialKind_t.BuildMaterial)
                             ? (Int32)Images.BuildJetRecoverFullIcon : (Int32)Images.SupportJetRecoverFullIcon;
                        break;
                    case PrnthdStatus_t.JetCalFailed:
                        indx = (m_materialKind == MaterialKind_t.BuildMaterial)
                             ? (Int32)Images.BuildJetCalFailedIcon : (Int32)Images.SupportJetCalFailedIcon;
                        break;
                    case PrnthdStatus_t.JetReplace:
                        indx = (m_materialKind == MaterialKind_t.BuildMaterial)
                             ? (Int32)Images.BuildJetReplaceIcon : (Int32)Images.SupportJetReplaceIcon;
                        break;
                    case PrnthdStatus_t.JetVerifyChipWeightLow:
                        indx = (m_materialKind == MaterialKind_t.BuildMaterial)
                             ? (Int32)Images.BuildJetChipLowIcon : (Int32)Images.SupportJetChipLowIcon;
                        break;
                    case PrnthdStatus_t.JetVerifyChipWeightHigh:
                        indx = (m_materialKind == MaterialKind_t.BuildMaterial)
                             ? (Int32)Images.BuildJetChipHighIcon : (Int32)Images.SupportJetChipHighIcon;
                        break;
                    // Both branches yield JetE5Icon, so build and support heads share one E5
                    // verify image.
                    case PrnthdStatus_t.JetVerifyE5:

                        indx = (m_materialKind == MaterialKind_t.BuildMaterial)
                             ? (Int32)Images.JetE5Icon : (Int32)Images.JetE5Icon;
                        break;

                    default: indx = (Int32)Images.JetGrayedOutIcon; break;
                }
            }

            // Nothing below runs when the index is unchanged, so the motion bookkeeping and
            // Invalidate happen only on an actual change.
            if (m_imageIndex != indx)
            {
                // Indices outside 0 to Count-1 (0 to 38) are dropped. The stored index, the motion
                // state and the screen all stay as they were.
                if ( (indx >= 0) && (indx < (Int32)Images.Count))
                {
                    m_imageIndex = indx;

                    // See if this is a Motion Error - which means blink the motion icons
                    if ((!m_motionActive) && (indx == TBD_FirstMotionIcon))
                    {
                        // Starting motion mode records the base index and enables the blink hook.
                        // It also clears m_blinkActive, so OnPaint keeps drawing the icon while
                        // OnIconBlink cycles through the images.
                        m_motionActive = true;
                        m_motionBaseIconIndex = indx;

                        m_iconBlinkEnable = true;
                        m_blinkActive = false;
                    }
                    else
                    {
                        if (m_motionActive)
                        {
                            // An index outside the motion range ends motion mode. Icon blinking
                            // then stays on only if ordinary blinking was active.
                            if ((indx < TBD_FirstMotionIcon) ||
                                (indx > TBD_LastMotionIcon))
                            {
                                // Turn off the motion error blinking
                                m_motionActive = false;
                                m_motionBaseIconIndex = 0;

                                m_iconBlinkEnable = m_blinkActive;
                            }
                            else
                            {
                                // Still inside the motion range: blinking stays on and the
                                // animation restarts from the new index.
                                m_iconBlinkEnable = true;

                                if (m_motionBaseIconIndex != indx)
                                {
                                    m_motionBaseIconIndex = indx;   // Refresh base of motion icons
                                }

                            }

                        }
                        else
                        {
                            m_motionActive = false;
                        }
                    }

                    Invalidate() ;
                }
            }
        }

        /// <summary>
        /// A material change recomputes the icon because one status maps to different images per
        /// material. For example, JetOK gives BuildJetIcon (5) for build and SupportJetIcon (22)
        /// for support.
        /// </summary>
        public MaterialKind_t MaterialKind
        {
            get { return m_materialKind; }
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
        /// Only JetOK's caption depends on material. Any kind other than unspecified or support is
        /// reported as "Build Printhead".
        /// </summary>
        public override string ToString()
        {
            String strStatus;

            switch (m_printheadStatus)
            {
                case PrnthdStatus_t.JetOK:
                    {
                        if (m_materialKind == MaterialKind_t.UnspecifiedMaterial)
                        {
                            strStatus = "Printhead OK";
                        }
                        else if (m_materialKind == MaterialKind_t.SupportMaterial)
                        {
                            strStatus = "Support Printhead";
                        }
                        else
                        {
                            strStatus = "Build Printhead";
                        }
                    }
                    break;

                case PrnthdStatus_t.JetDisabled: strStatus = "Printhead Disabled"; break;
                case PrnthdStatus_t.JetTest: strStatus = "Printhead Test"; break;
                case PrnthdStatus_t.JetFail: strStatus = "Printhead Fail"; break;
                case PrnthdStatus_t.JetInCalibration: strStatus = "Printhead in Calibration"; break;
                case PrnthdStatus_t.JetCalLowVol: strStatus = "Printhead Low-Volume Calibration"; break;
                case PrnthdStatus_t.JetCalHighVol: strStatus = "Printhead High-Volume Calibration"; break;
                case PrnthdStatus_t.JetCalOffset: strStatus = "Printhead Offset Calibration"; break;
                case PrnthdStatus_t.JetFire: strStatus = "Printhead Fire"; break;
                case PrnthdStatus_t.JetPurge: strStatus = "Printhead Purge"; break;
                case PrnthdStatus_t.JetFirePurge: strStatus = "Printhead Fire and Purge"; break;
                case PrnthdStatus_t.JetBubble: strStatus = "Printhead Bubble"; break;
                case PrnthdStatus_t.JetWipe: strStatus = "Printhead Wipe"; break;
                case PrnthdStatus_t.JetRecoverQuick: strStatus = "Printhead Quick Recover"; break;
                case PrnthdStatus_t.JetRecoverFull: strStatus = "Printhead Full Recover"; break;
                case PrnthdStatus_t.JetCalFailed: strStatus = "Printhead Calibration Failed"; break;
                // Low and high chip-weight verification share one caption.
                case PrnthdStatus_t.JetVerifyChipWeightLow: 
                case PrnthdStatus_t.JetVerifyChipWeightHigh: 
                    strStatus = "Printhead Chip Weight Verify"; break;
                case PrnthdStatus_t.JetVerifyE5: strStatus = "Printhead E5 Verify"; break;
                case PrnthdStatus_t.JetUnknown: strStatus = "Printhead Unknown"; break;

                default: strStatus = "oops";
                    break;
            }
            return strStatus;
        }


        /// <summary>
        /// OnPaint fills the whole client rectangle itself on every frame, so a base background
        /// paint would only add an extra erase before it.
        /// </summary>
        protected override void OnPaintBackground(PaintEventArgs pevent)
        {
            // Suppress background drawing in favor of drawing single image in OnPaint
        }

        /// <summary>
        /// The face uses the warning color only while m_warningActive is set and the cycle is not
        /// in its hidden half. A warning therefore flashes between the two colors as OnIconBlink
        /// toggles m_blinkCycleOff, even when m_blinkActive is false.
        /// </summary>
        protected override void OnPaint(PaintEventArgs e)
        {
            // Create bitmap of full control size to permit smooth blinking
            m_iconImage = m_statusImages[m_imageIndex];
            if (m_imageBitmap == null)
            {
                // Built at the current Width and Height and reused by every later paint.
                m_imageBitmap = new Bitmap(this.Width, this.Height);
            }
            Graphics gbm;
            gbm = Graphics.FromImage(m_imageBitmap);

            // Center icon in selectbox client area
            m_iconDestRect.X = (Width - m_iconImage.Width) / 2;
            m_iconDestRect.Y = 0;    // top aligned;
            m_iconDestRect.Width = m_iconImage.Width;
            m_iconDestRect.Height = m_iconImage.Height;

            // Be sure block the block the background so there's no "shadow" transparency effect
            Color faceColor = (m_warningActive && !m_blinkCycleOff) ? m_warningColor : m_BGcolor;
            // The brush is created on first use; after that only its color changes, and Dispose
            // releases it.
            if (m_brush == null)
            {
                m_brush = new SolidBrush(faceColor);
            }
            m_brush.Color = faceColor;

            gbm.FillRectangle(m_brush, ClientRectangle);
            // Icon and overlay are skipped only in the hidden half of an active blink; at every
            // other time they are drawn over the fill.
            if ((!m_blinkActive) || (!m_blinkCycleOff))
            {
                gbm.DrawImage(m_iconImage, m_iconDestRect, 0, 0, m_iconImage.Width, m_iconImage.Height,
                                GraphicsUnit.Pixel, m_imAttrib);
                
                // Identify which mini-status symbol overlay image
                MiniStatusImages img = MiniStatusImages.None;
                // An explicit mini status set on the base class takes precedence. Only Automatic,
                // or an unlisted value, derives the overlay from the printhead status.
                switch (m_miniStatus)
                {
                    case MiniStatus_t.StatusUnknown: img = MiniStatusImages.QuestionMark; break;
                    case MiniStatus_t.StatusNone: img = MiniStatusImages.None; break;
                    case MiniStatus_t.StatusOK: img = MiniStatusImages.GreenChk; break;
                    case MiniStatus_t.StatusCaution: img = MiniStatusImages.YellowChk; break;
                    case MiniStatus_t.StatusFault: img = MiniStatusImages.RedX; break;

                    case MiniStatus_t.Automatic:
                    default:
                        {
                            switch (m_printheadStatus)
                            {
                                case PrnthdStatus_t.JetOK:
                                    {
                                        // A healthy head's overlay reports the last test: GreenChk
                                        // for OK, YellowChk for a soft failure, RedX for a fault,
                                        // and QuestionMark while the result is unknown.
                                        switch (m_printheadTest)
                                        {
                                            case PrnthdTest_t.JetTestOK: img = MiniStatusImages.GreenChk; break;
                                            case PrnthdTest_t.JetTestFailSoft: img = MiniStatusImages.YellowChk; break;
                                            case PrnthdTest_t.JetFault: img = MiniStatusImages.RedX; break;
                                            default: img = MiniStatusImages.QuestionMark; break;
                                        }
                                    }
                                    break;

                                case PrnthdStatus_t.JetDisabled: img = MiniStatusImages.None; break;
                                case PrnthdStatus_t.JetTest: img = MiniStatusImages.None; break;
                                case PrnthdStatus_t.JetFail: img = MiniStatusImages.RedX; break;
                                case PrnthdStatus_t.JetFire: img = MiniStatusImages.None; break;
                                case PrnthdStatus_t.JetPurge: img = MiniStatusImages.None; break;
                                case PrnthdStatus_t.JetFirePurge: img = MiniStatusImages.None; break;
                                case PrnthdStatus_t.JetBubble: img = MiniStatusImages.None; break;
                                case PrnthdStatus_t.JetWipe: img = MiniStatusImages.None; break;
                                case PrnthdStatus_t.JetInCalibration: img = MiniStatusImages.None; break;
                                case PrnthdStatus_t.JetCalLowVol: img = MiniStatusImages.None; break;
                                case PrnthdStatus_t.JetCalHighVol: img = MiniStatusImages.None; break;
                                case PrnthdStatus_t.JetCalOffset: img = MiniStatusImages.None; break;
                                // Recovery states get YellowChk, failures and calibration failure
                                // get RedX, and activity or calibration-in-progress states get no
                                // overlay.
                                case PrnthdStatus_t.JetRecoverQuick: img = MiniStatusImages.YellowChk; break;
                                case PrnthdStatus_t.JetRecoverFull: img = MiniStatusImages.YellowChk; break;
                                case PrnthdStatus_t.JetCalFailed: img = MiniStatusImages.RedX; break;
                                case PrnthdStatus_t.JetVerifyChipWeightLow:
                                case PrnthdStatus_t.JetVerifyChipWeightHigh:
                                case PrnthdStatus_t.JetVerifyE5:
                                    img = MiniStatusImages.None; break;

                                case PrnthdStatus_t.JetUnknown: img = MiniStatusImages.QuestionMark; break;

                                default: img = MiniStatusImages.QuestionMark; break;
                            }
                        }
                        break;
                }
                // Negative overlay values are skipped, so GetMiniStatusImage is called only for
                // the values that pass this test.
                if ( (Int32) img > (-1))
                {
                    Image overlayImage = GetMiniStatusImage(img);

                    // Places the overlay flush with the icon's bottom-right corner, measured from
                    // the bitmap origin. For example, a 16x16 overlay on a 48x48 icon lands at
                    // (32, 32).
                    m_destRect.X = m_iconImage.Width - overlayImage.Width;
                    m_destRect.Y = m_iconImage.Height - overlayImage.Height;
                    m_destRect.Width = overlayImage.Width;
                    m_destRect.Height = overlayImage.Height;

                    gbm.DrawImage(overlayImage, m_destRect, 0, 0, overlayImage.Width, overlayImage.Height,
                        GraphicsUnit.Pixel, m_imAttrib);
                }
            }

            // Finally, post the composite bitmap on the client
            e.Graphics.DrawImage(m_imageBitmap, ClientRectangle, 0, 0, this.Width, this.Height,
                        GraphicsUnit.Pixel, m_imAttrib);
            // The Graphics made from the bitmap is released after each paint, while the bitmap
            // itself is kept.
            gbm.Dispose();
        }

        // When icon blinking is enabled, this handler gets called for blinking effect.
        protected override void OnIconBlink(EventArgs e)
        {
            // A disposed control only clears m_iconBlinkEnable here; it neither counts nor
            // invalidates.
            if (this.IsDisposed)
            {
                m_iconBlinkEnable = false;
            }
            else
            {
                m_blinkCounter++;
                // In motion mode the index advances on every sixth call, when the counter passes
                // 5. It steps up to TBD_LastMotionIcon and then wraps to m_motionBaseIconIndex.
                if (m_motionActive == true)
                {
                    // Make motion icons flash
                    if (m_blinkCounter > 5)
                    {
                        m_blinkCounter = 0;
                        m_imageIndex = (m_imageIndex == TBD_LastMotionIcon) ? m_motionBaseIconIndex : (m_imageIndex + 1);
                        Invalidate();
                    }
                }
                else
                {
                    // Otherwise one blink cycle lasts eleven calls. The counter reaching 5 starts
                    // the hidden half, which lasts through 10; the next call resets the counter to
                    // 0 and shows the face again. The result is five visible calls and six hidden
                    // ones.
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
                // Processes pending window messages, including the paint queued by Invalidate,
                // before returning.
                Application.DoEvents();


            }
        }




        /// <summary>
        /// The 48x48 size matches the icon images, so at the default size the centering in OnPaint
        /// gives X = 0 and the overlay sits at the control's bottom-right corner.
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
    }


}
