/*
 * Runs the on-screen MDS calibration dialog, mirroring the calibration sequence held by MDSDevice
 * and passing the user's actions back through EZPstatus commands. A Windows Forms timer calls
 * UpdateAllData on each tick. It reads the device's sequence step, MDS state and cover state, then
 * picks the status image, the ready icon and which buttons and panels are visible or enabled.
 * OnPaint draws the chosen image, and the button handlers send start, proceed, chip-weight,
 * terminate and cover-open commands. Two local sub-step fields track the instruction pages the
 * user moves through with Next. The arrow buttons only set flags, which the same tick turns into
 * repeated, accelerating changes to the entered chip weight. The constructor loads devices and
 * images, Load lays out the controls, runs a first update and then starts the timer, and
 * CloseOutForm stops the timer before closing and disposing.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.Threading;

using CallaLio.Properties;    //resources

namespace CallaLio
{
	public class MDSCalibration_Form : System.Windows.Forms.Form
	{
		/// <summary>
		/// Indexes into m_images, and the values UpdateAllData stores in m_imageIndex. c_NoImage
		/// (-1) means nothing is drawn, and c_numberOfImages (13) is the array length, so the
		/// constructor fills every slot from 0 to 12.
		/// </summary>
		const int 
            c_NoImage                       = -1,
            c_MDSStatusUnknown              = 0,
            c_AllIsWell                     = 1,
            c_MDSBusy1                      = 2,
            c_UserPreWeighCard              = 3,
            c_UserInsertCard                = 4,
            c_UserCloseCoverToProceed       = 5,
            c_UserPressProceed              = 6,
            c_UserWeighCardBuild            = 7,
            c_UserWeighCardSupport          = 8,
            c_UserCalcChipWeightBlue        = 9,
            c_UserCalcChipWeightRed         = 10,
            c_MDScalSuccess                 = 11,
            c_MDScalFailed                  = 12,
            c_numberOfImages                = 13,
		    ImageCount = c_numberOfImages;

		private System.ComponentModel.IContainer	components;
		private IconClickable_UC                    OpenCover_iconClickable_UC;
		private IconClickable_UC                    Done_iconClickable_UC;
		private IconClickable_UC                    CalActionStop_iconClickable_UC;
        private System.Windows.Forms.Timer          UpdateMDScalibration_timer;

        private EZPstatus                           m_EZPstatus;
        private MDSDevice                           m_MDSDevice;
        private JetDevices                          m_jetDevices;
        /// <summary>
        /// Instruction pages shown while the device waits in WaitingUserChipWeightSetup. Next
        /// advances them by adding one, and UpdateAllData resets them to the first page in every
        /// step outside the two waiting steps. UserChipWeightSetupMaxSteps has no case in
        /// UpdateAllData's page switch, so on that value the previous image index stays in place.
        /// </summary>
        private enum UserChipWeightSetupStep_t
        {
            UserPreweighCard,
            UserPlaceCard,
            UserCloseCoverPressProceed,
            UserChipWeightSetupMaxSteps,
        }
        private UserChipWeightSetupStep_t           m_userChipWeightSetupStep;
        /// <summary>
        /// Instruction pages for WaitingUserChipWeightEntry. Next advances from
        /// UserWeighPrintedCard, because it is only visible there. A valid Apply in the weight
        /// panel advances from UserEnterChipWeight to UserCloseCoverPressProceed.
        /// </summary>
        private enum UserChipWeightEntryStep_t
        {
            UserWeighPrintedCard,
            UserEnterChipWeight,
            UserCloseCoverPressProceed,
        }
        private UserChipWeightEntryStep_t           m_userChipWeightEntryStep;
        /// <summary>
        /// Chosen from the two jet checkboxes when Proceed is pressed in CalInit, and passed to
        /// CmdMDScalStart.
        /// </summary>
        private EZPDatastore.CommandIdSubType       m_MDScalKind;
        /// <summary>
        /// The step the form acts on. It is normally a copy of the device's step, but UpdateAllData
        /// replaces it with CalCompleteSuccess or CalCompleteFail once the device drops back to
        /// CalInit or below after a run.
        /// </summary>
        private MDSDevice.MDScalSequence_t          m_calibrationStep;
        /// <summary>
        /// Records the device step seen at the moment UpdateAllData turned a finished run into a
        /// completion result.
        /// </summary>
        private MDSDevice.MDScalSequence_t          m_calibrationStepDebug;
        private System.Windows.Forms.Panel          ChipWeightEntry_panel;
        private IconClickable_UC                    ProceedMDScalibration_iconClickable_UC;
		/// <summary>
		/// White is used as the color key in Load, so white pixels in the status images take the
		/// form's back color when painted.
		/// </summary>
		private System.Drawing.Color			    c_transparentColor = Color.White;
        /// <summary>
        /// Passed to DrawImage in OnPaint to apply the color key, and released in Dispose.
        /// </summary>
        private System.Drawing.Imaging.ImageAttributes m_imAttrib = new System.Drawing.Imaging.ImageAttributes();
        /// <summary>
        /// Chip weight in milligrams. It is preloaded with the card target while chips are printed
        /// and changed by holding the arrows (0 to 1000). Apply accepts it only within 50 to 500,
        /// and Proceed in the entry step sends it.
        /// </summary>
        private int                                 m_userEnteredChipWeight_mg;
        private IconClickable_UC                    NextInstruction_iconClickable_UC;
        private System.Windows.Forms.Label          HWcountsDebug_label;
        private System.Windows.Forms.PictureBox     BuildJetSelect_pictureBox;
        private System.Windows.Forms.CheckBox       BuildJetSelect_checkBox;
        private System.Windows.Forms.CheckBox       SupportJetSelect_checkBox;
        private System.Windows.Forms.PictureBox     SupportJetSelect_pictureBox;
        private System.Windows.Forms.Panel          JetSelect_panel;
        
		/// <summary>
		/// UpdateAllData sets m_imageIndex and compares it with m_imageIndexLast, so the form is
		/// invalidated only when the image actually changes.
		/// </summary>
		private int 								m_imageIndex = c_NoImage;
		private int 								m_imageIndexLast = c_NoImage;
        /// <summary>
        /// Counts consecutive timer ticks during which an arrow is held. It drives the slow start
        /// and acceleration in HandleUpDownKeyPress and returns to zero on a tick when no change is
        /// made.
        /// </summary>
        private int m_iconPressCounter;
        /// <summary>
        /// Set and cleared by the arrow MouseDown and MouseUp handlers, and read on every timer
        /// tick.
        /// </summary>
        private bool                                m_Increase_UpDownArrow_UC_MouseDown;
        private bool                                m_Decrease_UpDownArrow_UC_MouseDown;
        
        private System.Windows.Forms.Label          userInstructionDebug_label;
        private System.Windows.Forms.Panel          imageFootprint_panel;
        private System.Windows.Forms.Panel          ScreenDelimiter1_panel;
        private IconClickable_UC                    ChipWeightEnter_iconClickable_UC;
        private IconClickable_UC                    AbortMDScalibration_iconClickable_UC;
                /// <summary>
                /// Guards the tick handler against running inside itself. Ticks that arrive while a
                /// previous one is still running are counted in m_updateTimerMultipleHitCount
                /// instead of running.
                /// </summary>
                bool                                m_timerTickActive = false;
                uint                                m_updateTimerMultipleHitCount;

		/// <summary>
		/// Computed in the constructor from the primary screen and applied in Load.
		/// </summary>
		private System.Drawing.Point                m_screenLocation;
		/// <summary>
		/// Working objects for OnPaint. The bitmap and brush are created anew on each paint that
		/// finds an image to draw.
		/// </summary>
		private System.Drawing.Image                m_iconImage;
		private System.Drawing.Bitmap               m_imageBitmap;
		private System.Drawing.SolidBrush           m_brush;
		/// <summary>
		/// Holds the text of the last exception caught in OnPaint, so paint errors stay inside the
		/// form.
		/// </summary>
		private string                              m_exceptionMessage;
        private System.Windows.Forms.TextBox        ManualCalChipWeightEntry_textBox;

		/// <summary>
		/// Status images indexed by the c_ constants, all disposed in Dispose.
		/// </summary>
		private System.Drawing.Image[]              m_images;
        private ReadyStatus_48x48_UC                MDS_readyStatus_48x48_UC;
        /// <summary>
        /// Backing field for OwnedBySystemStateForm; this class only stores and returns it.
        /// </summary>
        private bool m_ownedBySystemStateForm;

        private UpDownArrow_UC                      Increase_UpDownArrow_UC;
        private UpDownArrow_UC                      Decrease_UpDownArrow_UC;

        /// <summary>
        /// Kept so that repeated Abort clicks bring back the existing confirmation form instead of
        /// opening another.
        /// </summary>
        private UserConfirm_Form                    m_confirmAbortMDSProcess;

		private	System.Windows.Forms.Label          MDScalibrationInfo_label;
        private System.Windows.Forms.Label jetVoltageDebug_label;

        /// <summary>
        /// Fetches the MDS device before InitializeComponent, loads every status image into its
        /// fixed slot, and works out a position that centres the form on the primary screen.
        /// </summary>
        public MDSCalibration_Form(EZPstatus EZPstatus)
        {   // Constructor

            m_EZPstatus = EZPstatus;
            m_MDSDevice = m_EZPstatus.GetMDSDevice();

            //
            // Required for Windows Form Designer support
            //
            InitializeComponent();

            //
            // Load any images the form might use.  
            //
            m_images = new Image[ImageCount];
            m_images[c_MDSStatusUnknown] = Properties.Resources.Cover_Unknown_158x96;
            m_images[c_AllIsWell] = Properties.Resources.AllIsWell_158x96;
            m_images[c_MDSBusy1] = Properties.Resources.Printer_StatusBusy1_158X96;
            m_images[c_UserPreWeighCard] = Properties.Resources.MDS_ScaleCardBlank_158X96;
            m_images[c_UserInsertCard] = Properties.Resources.MDS_ScalePlaceCard_158X96;
            m_images[c_UserCloseCoverToProceed] = Properties.Resources.Cover_UserClose_158x96;
            m_images[c_UserPressProceed] = Properties.Resources.Printer_PressStart_158X96;
            m_images[c_UserWeighCardBuild] = Properties.Resources.MDS_ScaleCardChipBlu_158X96;
            m_images[c_UserWeighCardSupport] = Properties.Resources.MDS_ScaleCardChipRed_158X96;
            m_images[c_UserCalcChipWeightBlue] = Properties.Resources.MDS_ScaleCalcWtBlu_158x96;
            m_images[c_UserCalcChipWeightRed] = Properties.Resources.MDS_ScaleCalcWtRed_158x96;
            m_images[c_MDScalSuccess] = Properties.Resources.MDS_CalOK_158X96;
            m_images[c_MDScalFailed] = Properties.Resources.MDS_CalFail_158X96;

            // The centre is the primary screen's origin plus half the leftover space. For example,
            // a screen at X=1024 that is 800 wide, with a 440-wide form, gives X = 1024 + (800 -
            // 440) / 2 = 1204.
            Point primaryPoint = m_EZPstatus.GetPrimaryScreenLocation();
            Size primarySize = m_EZPstatus.GetPrimaryScreenSize();
            m_screenLocation = new Point(primaryPoint.X + (primarySize.Width - this.Width) / 2, 
                                         primaryPoint.Y + (primarySize.Height - this.Height) / 2);
        }

        /// <summary>
        /// Layout is suspended while the controls are arranged. The first UpdateAllData runs before
        /// the timer is enabled, so the form opens with the right controls for the current step.
        /// </summary>
        private void MDSCalibration_Form_Load(object sender, System.EventArgs e)
        {
            this.SuspendLayout();

            // Used only by the engineering-mode voltage readout in UpdateAllData.
            m_jetDevices = m_EZPstatus.GetJetDevices();
            this.Location = m_screenLocation;

            // Every icon caption follows the global show-icon-names setting.
            Done_iconClickable_UC.IconNameVisible = ProceedMDScalibration_iconClickable_UC.IconNameVisible = NextInstruction_iconClickable_UC.IconNameVisible = AbortMDScalibration_iconClickable_UC.IconNameVisible = OpenCover_iconClickable_UC.IconNameVisible = CalActionStop_iconClickable_UC.IconNameVisible = m_EZPstatus.GetShowIconNames();

            // Next sits exactly on Proceed's spot and is brought to the front, so whenever both
            // are visible, Next is the one the user sees and clicks.
            NextInstruction_iconClickable_UC.Location = ProceedMDScalibration_iconClickable_UC.Location;
            NextInstruction_iconClickable_UC.BringToFront();

            // The weight panel overlaps the Proceed and Next positions, so it must sit in front of
            // them when UpdateAllData makes it visible.
            ChipWeightEntry_panel.BringToFront();

            MDS_readyStatus_48x48_UC.ReadyStatus = ReadyStatus_48x48_UC.ReadyStatus_t.BusyIcon;

            MDScalibrationInfo_label.Text = "";

            // Stop takes Open's position and starts hidden.
            CalActionStop_iconClickable_UC.Location = OpenCover_iconClickable_UC.Location;
            CalActionStop_iconClickable_UC.BringToFront();
            CalActionStop_iconClickable_UC.Visible = false;

            // The debug labels start visible only in engineering mode. UpdateAllData keeps
            // HWcountsDebug_label in step with that mode on each tick.
            userInstructionDebug_label.Visible = HWcountsDebug_label.Visible = m_EZPstatus.GetPrinterStatus().GetEngineeringMode();

            // The same color is given as both the low and high key, so only exactly white pixels
            // become transparent.
            m_imAttrib.SetColorKey(c_transparentColor, c_transparentColor);

            // Starting at CalInit keeps the first UpdateAllData from seeing the form as "past
            // CalInit", so it copies the device step instead of reporting a completion.
            m_calibrationStep = MDSDevice.MDScalSequence_t.CalInit;

            UpdateAllData();

            this.ResumeLayout();

            UpdateMDScalibration_timer.Enabled = true;
        }

        /// <summary>
        /// Releases the image attributes, any remaining bitmap and brush, the designer components
        /// (only when disposing), and every loaded status image, then lets the base form clean up.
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

            if (disposing && components != null)
            {
                components.Dispose();
            }

            // Cleanup images used by the form
            if (m_images != null)
            {
                // Each loaded image is disposed, and empty slots are skipped.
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

        /// <summary>
        /// Only stored and returned here.
        /// </summary>
        public bool OwnedBySystemStateForm
        {
            get { return m_ownedBySystemStateForm; }
            set { m_ownedBySystemStateForm = value; }
        }

        /// <summary>
        /// The timer is stopped first so that no tick runs UpdateAllData against a form that is
        /// closing or already disposed.
        /// </summary>
        public void CloseOutForm()
        {
            UpdateMDScalibration_timer.Enabled = false;
            this.Close();
            this.Dispose();
        }

        /// <summary>
        /// Formats the weight with its unit, for example 120 becomes "120 mg".
        /// </summary>
        private void ShowUserEnteredChipWeight()
        {
            ManualCalChipWeightEntry_textBox.Text = String.Format("{0} mg", m_userEnteredChipWeight_mg);
        }


        /// <summary>
        /// Runs on every timer tick and once from Load. It decides the form's displayed step, then
        /// sets the image, ready icon and every button's visibility and enabled state for that
        /// step, and in engineering mode fills the voltage and count labels. Nothing here sends
        /// commands to the device.
        /// </summary>
        private void UpdateAllData()
        {
            this.SuspendLayout();

            bool engineeringMode = m_EZPstatus.GetPrinterStatus().GetEngineeringMode();
            bool coverIsClosed = m_EZPstatus.GetPrinterStatus().GetCoverClosed();
            JetKind_t activeJet = m_MDSDevice.GetActiveJet();
            MDSDevice.MDSState_t MDSState = m_MDSDevice.GetMDSState();
            MDSDevice.MDScalSequence_t MDScalSequenceStep = m_MDSDevice.GetMDScalSequenceStep();
            ReadyStatus_48x48_UC.ReadyStatus_t readyStatus = ReadyStatus_48x48_UC.ReadyStatus_t.NoIcon;
            JetDevices.JetVoltage_s voltages;
            float volts;

            // A run has ended when the form was past CalInit but the device is now at or below it;
            // this relies on the declared order of MDScalSequence_t. The MDS state picks the
            // result. For example, the form at DoingBigChip with the device back at CalInit and
            // state MDSDeviceOK gives CalCompleteSuccess, while MDSDeviceFaulted gives
            // CalCompleteFail.
            if ((m_calibrationStep > MDSDevice.MDScalSequence_t.CalInit) && (MDScalSequenceStep <= MDSDevice.MDScalSequence_t.CalInit))
            {
                m_calibrationStepDebug = MDScalSequenceStep;
                m_calibrationStep = (MDSState == MDSDevice.MDSState_t.MDSDeviceOK) ? MDSDevice.MDScalSequence_t.CalCompleteSuccess : MDSDevice.MDScalSequence_t.CalCompleteFail;
            }
            else
            {
                m_calibrationStep = MDScalSequenceStep;
            }

            m_MDSDevice.GetCalProcessData ();

            switch (m_calibrationStep)
            {
                // Image 0 is the unknown-status picture. Proceed is shown but disabled, and both
                // instruction sub-steps go back to their first page.
                case MDSDevice.MDScalSequence_t.CalUnknown:
                    userInstructionDebug_label.Text = "(" + m_calibrationStep + ")";
                    this.m_imageIndex = 0;
                    readyStatus = ReadyStatus_48x48_UC.ReadyStatus_t.NotReadyIcon;
                    CalActionStop_iconClickable_UC.Visible = false;
                    OpenCover_iconClickable_UC.Visible = true;
                    OpenCover_iconClickable_UC.Enabled = coverIsClosed;
                    JetSelect_panel.Visible = true;
                    JetSelect_panel.Enabled = true;
                    ProceedMDScalibration_iconClickable_UC.Visible = true;
                    ProceedMDScalibration_iconClickable_UC.Enabled = false;
                    NextInstruction_iconClickable_UC.Visible = false;
                    AbortMDScalibration_iconClickable_UC.Visible = false;
                    ChipWeightEntry_panel.Visible = false;
                    m_userChipWeightSetupStep = UserChipWeightSetupStep_t.UserPreweighCard;
                    m_userChipWeightEntryStep = UserChipWeightEntryStep_t.UserWeighPrintedCard;
                    break;

                // The ready state before a run. Proceed and Open are enabled only while the cover
                // is closed, and the jet selection is offered.
                case MDSDevice.MDScalSequence_t.CalInit:
                    userInstructionDebug_label.Text = "(" + m_calibrationStep + ")";
                    MDScalibrationInfo_label.Text = "";

                    switch (MDSState)
                    {
                        case MDSDevice.MDSState_t.MDSDeviceUnknown:
                        case MDSDevice.MDSState_t.MDSDeviceOK:
                        case MDSDevice.MDSState_t.MDSDeviceNotCalibrated:
                            // For example, a device reporting MDSDeviceNotCalibrated with the
                            // cover open shows the close-cover image.
                            this.m_imageIndex = (coverIsClosed) ? c_AllIsWell : c_UserCloseCoverToProceed;
                            break;
                        case MDSDevice.MDSState_t.MDSDeviceCalibrationFailed:
                        case MDSDevice.MDSState_t.MDSDeviceFaulted:
                            this.m_imageIndex = c_MDScalFailed;
                            break;
                        case MDSDevice.MDSState_t.MDSDeviceInUse:
                            this.m_imageIndex = c_MDSBusy1;
                            break;
                        case MDSDevice.MDSState_t.MDSDeviceCalibrating:
                            this.m_imageIndex = c_MDSBusy1;
                            break;
                    }

                    readyStatus = (coverIsClosed) ? ReadyStatus_48x48_UC.ReadyStatus_t.UserInteractionRequiredIcon : ReadyStatus_48x48_UC.ReadyStatus_t.NotReadyIcon;
                    CalActionStop_iconClickable_UC.Visible = false;
                    OpenCover_iconClickable_UC.Visible = true;
                    OpenCover_iconClickable_UC.Enabled = coverIsClosed;
                    JetSelect_panel.Visible = true;
                    JetSelect_panel.Enabled = true;
                    ProceedMDScalibration_iconClickable_UC.Visible = true;
                    ProceedMDScalibration_iconClickable_UC.Enabled = coverIsClosed;
                    NextInstruction_iconClickable_UC.Visible = false;
                    AbortMDScalibration_iconClickable_UC.Visible = false;
                    ChipWeightEntry_panel.Visible = false;
                    m_userChipWeightSetupStep = UserChipWeightSetupStep_t.UserPreweighCard;
                    m_userChipWeightEntryStep = UserChipWeightEntryStep_t.UserWeighPrintedCard;
                    break;

                // With the cover open, only the ready icon and image change and the case exits
                // early, so the buttons keep whatever state the previous tick left them in.
                case MDSDevice.MDScalSequence_t.DoingCalChips:
                    if (!coverIsClosed)
                    {
                        readyStatus = ReadyStatus_48x48_UC.ReadyStatus_t.CloseCoverIcon;
                        m_imageIndex = c_UserCloseCoverToProceed;
                        break;
                    }

                    userInstructionDebug_label.Text = "(" + m_calibrationStep + ")";

                    // The text is compared first so that the label is reassigned only when the
                    // device's jet-volume text changes.
                    if (MDScalibrationInfo_label.Text != m_MDSDevice.GetJetVolumeKindText())
                    {
                        MDScalibrationInfo_label.Text = m_MDSDevice.GetJetVolumeKindText();
                    }

                    this.m_imageIndex = c_MDSBusy1;
                    readyStatus = ReadyStatus_48x48_UC.ReadyStatus_t.BusyIcon;
                    OpenCover_iconClickable_UC.Visible = false;
                    OpenCover_iconClickable_UC.Enabled = false;
                    JetSelect_panel.Visible = false;
                    JetSelect_panel.Enabled = false;
                    ProceedMDScalibration_iconClickable_UC.Visible = false;
                    NextInstruction_iconClickable_UC.Visible = false;
                    AbortMDScalibration_iconClickable_UC.Visible = true;
                    AbortMDScalibration_iconClickable_UC.Enabled = true;
                    ChipWeightEntry_panel.Visible = false;
                    m_userChipWeightSetupStep = UserChipWeightSetupStep_t.UserPreweighCard;
                    m_userChipWeightEntryStep = UserChipWeightEntryStep_t.UserWeighPrintedCard;
                    // The weight is preloaded with the device's card target while chips are
                    // printed, so the arrows start from that value when the entry page appears.
                    m_userEnteredChipWeight_mg = m_MDSDevice.GetCalProcessData().cardTartget_mg;
                    ShowUserEnteredChipWeight();
                    break;

                // Same display as DoingCalChips, but without the cover check.
                case MDSDevice.MDScalSequence_t.DoingBigChip:
                    userInstructionDebug_label.Text = "(" + m_calibrationStep + ")";

                    if (MDScalibrationInfo_label.Text != m_MDSDevice.GetJetVolumeKindText())
                    {
                        MDScalibrationInfo_label.Text = m_MDSDevice.GetJetVolumeKindText();
                    }

                    this.m_imageIndex = c_MDSBusy1;
                    readyStatus = ReadyStatus_48x48_UC.ReadyStatus_t.BusyIcon;
                    OpenCover_iconClickable_UC.Visible = false;
                    OpenCover_iconClickable_UC.Enabled = false;
                    JetSelect_panel.Visible = false;
                    JetSelect_panel.Enabled = false;
                    ProceedMDScalibration_iconClickable_UC.Visible = false;
                    NextInstruction_iconClickable_UC.Visible = false;
                    AbortMDScalibration_iconClickable_UC.Visible = true;
                    AbortMDScalibration_iconClickable_UC.Enabled = true;
                    ChipWeightEntry_panel.Visible = false;
                    m_userChipWeightSetupStep = UserChipWeightSetupStep_t.UserPreweighCard;
                    m_userChipWeightEntryStep = UserChipWeightEntryStep_t.UserWeighPrintedCard;
                    m_userEnteredChipWeight_mg = m_MDSDevice.GetCalProcessData().cardTartget_mg;
                    ShowUserEnteredChipWeight();
                    break;

                case MDSDevice.MDScalSequence_t.WaitingUserChipWeightSetup:
                    userInstructionDebug_label.Text = (m_calibrationStep == MDSDevice.MDScalSequence_t.WaitingUserChipWeightSetup) ? ("(" + m_calibrationStep + " - " + m_userChipWeightSetupStep + ")") : ("(" + m_calibrationStep + " - " + m_userChipWeightEntryStep + ")");
                    readyStatus = ReadyStatus_48x48_UC.ReadyStatus_t.UserInteractionRequiredIcon;

                    // Each setup page has its own image. On the last page the cover decides
                    // between the press-proceed and close-cover pictures.
                    switch (m_userChipWeightSetupStep)
                    {
                        case UserChipWeightSetupStep_t.UserPreweighCard:
                            this.m_imageIndex = c_UserPreWeighCard;
                            break;
                        case UserChipWeightSetupStep_t.UserPlaceCard:
                            this.m_imageIndex = c_UserInsertCard;
                            break;
                        case UserChipWeightSetupStep_t.UserCloseCoverPressProceed:
                            this.m_imageIndex = (coverIsClosed) ? c_UserPressProceed : c_UserCloseCoverToProceed;
                            readyStatus = (coverIsClosed) ? ReadyStatus_48x48_UC.ReadyStatus_t.UserInteractionRequiredIcon : ReadyStatus_48x48_UC.ReadyStatus_t.NotReadyIcon;
                            break;
                    }

                    CalActionStop_iconClickable_UC.Visible = false;
                    OpenCover_iconClickable_UC.Visible = true;
                    OpenCover_iconClickable_UC.Enabled = coverIsClosed;
                    JetSelect_panel.Visible = false;
                    JetSelect_panel.Enabled = false;
                    ProceedMDScalibration_iconClickable_UC.Visible = true;
                    ProceedMDScalibration_iconClickable_UC.Enabled = coverIsClosed;
                    // Next is offered only on the first two pages. Moving on from the last page is
                    // done with Proceed.
                    NextInstruction_iconClickable_UC.Visible = (m_userChipWeightSetupStep == UserChipWeightSetupStep_t.UserPreweighCard || m_userChipWeightSetupStep == UserChipWeightSetupStep_t.UserPlaceCard);
                    AbortMDScalibration_iconClickable_UC.Visible = true;
                    AbortMDScalibration_iconClickable_UC.Enabled = true;
                    ChipWeightEntry_panel.Visible = false;
                    break;


                case MDSDevice.MDScalSequence_t.WaitingUserChipWeightEntry:
                    userInstructionDebug_label.Text = (m_calibrationStep == MDSDevice.MDScalSequence_t.WaitingUserChipWeightSetup) ? ("(" + m_calibrationStep + " - " + m_userChipWeightSetupStep + ")") : ("(" + m_calibrationStep + " - " + m_userChipWeightEntryStep + ")");

                    readyStatus = ReadyStatus_48x48_UC.ReadyStatus_t.UserInteractionRequiredIcon;

                    // The active jet picks the picture: JetBld uses the build images, and any
                    // other jet uses the support images.
                    switch (m_userChipWeightEntryStep)
                    {
                        case UserChipWeightEntryStep_t.UserWeighPrintedCard:
                            this.m_imageIndex = ((activeJet == JetKind_t.JetBld) ? c_UserWeighCardBuild : c_UserWeighCardSupport);
                            break;
                        case UserChipWeightEntryStep_t.UserEnterChipWeight:
                            this.m_imageIndex = (activeJet == JetKind_t.JetBld) ? c_UserCalcChipWeightBlue : c_UserCalcChipWeightRed;
                            break;
                        case UserChipWeightEntryStep_t.UserCloseCoverPressProceed:
                            this.m_imageIndex = c_UserPressProceed;
                            readyStatus = ReadyStatus_48x48_UC.ReadyStatus_t.UserInteractionRequiredIcon;
                            break;
                    }

                    CalActionStop_iconClickable_UC.Visible = false;
                    OpenCover_iconClickable_UC.Visible = true;
                    OpenCover_iconClickable_UC.Enabled = coverIsClosed;
                    JetSelect_panel.Visible = false;
                    JetSelect_panel.Enabled = false;
                    ProceedMDScalibration_iconClickable_UC.Visible = true;
                    // Unlike the setup step, Proceed is enabled here whatever the cover state.
                    ProceedMDScalibration_iconClickable_UC.Enabled = true;
                    NextInstruction_iconClickable_UC.Visible = (m_userChipWeightEntryStep == UserChipWeightEntryStep_t.UserWeighPrintedCard);
                    AbortMDScalibration_iconClickable_UC.Visible = true;
                    AbortMDScalibration_iconClickable_UC.Enabled = true;
                    // The weight panel with arrows and Apply appears only on the
                    // UserEnterChipWeight page.
                    ChipWeightEntry_panel.Visible = (m_userChipWeightEntryStep == UserChipWeightEntryStep_t.UserEnterChipWeight);

                    break;


                case MDSDevice.MDScalSequence_t.CalCompleteSuccess:
                case MDSDevice.MDScalSequence_t.CalCompleteFail:
                    userInstructionDebug_label.Text = m_calibrationStep.ToString();

                    MDScalibrationInfo_label.Text = (m_calibrationStep == MDSDevice.MDScalSequence_t.CalCompleteSuccess) ? "MDS calibration complete." : "MDS calibration failed/terminated.";

                    // In simulation mode, the simulated MDS state is set to match the outcome and
                    // then read back, so the image switch below sees it.
                    if (m_EZPstatus.GetSimulationMode())
                    {
                        m_MDSDevice.SetMDSState_sim((m_calibrationStep == MDSDevice.MDScalSequence_t.CalCompleteFail) ? MDSDevice.MDSState_t.MDSDeviceCalibrationFailed : MDSDevice.MDSState_t.MDSDeviceOK);
                        MDSState = m_MDSDevice.GetMDSState();
                    }

                    // A failed run always shows the failed image. A successful run takes its image
                    // from the MDS state; for example, MDSDeviceOK shows success and
                    // MDSDeviceNotCalibrated shows failure.
                    if (m_calibrationStep == MDSDevice.MDScalSequence_t.CalCompleteFail)
                    {
                        this.m_imageIndex = c_MDScalFailed;
                    }
                    else
                    {
                        switch (MDSState)
                        {
                            case MDSDevice.MDSState_t.MDSDeviceUnknown:
                                this.m_imageIndex = c_MDSStatusUnknown;
                                break;
                            case MDSDevice.MDSState_t.MDSDeviceOK:
                                this.m_imageIndex = c_MDScalSuccess;
                                break;
                            case MDSDevice.MDSState_t.MDSDeviceNotCalibrated:
                                this.m_imageIndex = c_MDScalFailed;
                                break;
                            case MDSDevice.MDSState_t.MDSDeviceCalibrationFailed:
                                this.m_imageIndex = c_MDScalFailed;
                                break;
                            case MDSDevice.MDSState_t.MDSDeviceFaulted:
                                this.m_imageIndex = c_MDScalFailed;
                                break;
                            case MDSDevice.MDSState_t.MDSDeviceInUse:
                                this.m_imageIndex = c_MDSBusy1;
                                break;
                            case MDSDevice.MDSState_t.MDSDeviceCalibrating:
                                this.m_imageIndex = c_MDSBusy1;
                                break;
                        }
                    }

                    // Both outcomes clear the ready icon.
                    readyStatus = (m_calibrationStep == MDSDevice.MDScalSequence_t.CalCompleteFail) ? ReadyStatus_48x48_UC.ReadyStatus_t.NoIcon : ReadyStatus_48x48_UC.ReadyStatus_t.NoIcon;
                    CalActionStop_iconClickable_UC.Visible = false;
                    OpenCover_iconClickable_UC.Visible = true;
                    OpenCover_iconClickable_UC.Enabled = coverIsClosed;
                    JetSelect_panel.Visible = false;
                    JetSelect_panel.Enabled = false;
                    // After completion, only Back and Open remain usable.
                    ProceedMDScalibration_iconClickable_UC.Visible = false;
                    NextInstruction_iconClickable_UC.Visible = false;
                    AbortMDScalibration_iconClickable_UC.Visible = false;
                    ChipWeightEntry_panel.Visible = false;
                    break;

                // Any other step is shown like CalUnknown.
                default:
                    userInstructionDebug_label.Text = "(" + m_calibrationStep + ")";
                    this.m_imageIndex = 0;
                    readyStatus = ReadyStatus_48x48_UC.ReadyStatus_t.NotReadyIcon;
                    CalActionStop_iconClickable_UC.Visible = false;
                    OpenCover_iconClickable_UC.Visible = true;
                    OpenCover_iconClickable_UC.Enabled = coverIsClosed;
                    JetSelect_panel.Visible = true;
                    JetSelect_panel.Enabled = true;
                    ProceedMDScalibration_iconClickable_UC.Visible = true;
                    ProceedMDScalibration_iconClickable_UC.Enabled = false;
                    NextInstruction_iconClickable_UC.Visible = false;
                    AbortMDScalibration_iconClickable_UC.Visible = false;
                    ChipWeightEntry_panel.Visible = false;
                    m_userChipWeightSetupStep = UserChipWeightSetupStep_t.UserPreweighCard;
                    m_userChipWeightEntryStep = UserChipWeightEntryStep_t.UserWeighPrintedCard;
                    break;
            }

            // Any active system fault overrides the ready icon with NotReady. That is also the
            // only icon for which clicking it opens the ready status form.
            if (m_EZPstatus.GetSystemAnyFaultActive())
            {
                readyStatus = ReadyStatus_48x48_UC.ReadyStatus_t.NotReadyIcon;
            }

            this.MDS_readyStatus_48x48_UC.ReadyStatus = readyStatus;

            // The form is invalidated only when the image changes, so OnPaint redraws the picture
            // on a change rather than on every tick.
            if (m_imageIndexLast != m_imageIndex)
            {
                m_imageIndexLast = m_imageIndex;
                this.Invalidate();
            }
            
            ShowUserEnteredChipWeight();

            // In engineering mode, the readout is the hold voltage minus the fire voltage for the
            // device's current jet and volume. For example, hold 30.0 and fire 22.5 display
            // "(volts 7.5)". An unmatched volume shows 0.
            if (engineeringMode)
            {
                switch(m_MDSDevice.GetJetVolumeKind())
                {
                    case JetVolume_t.JetVolLowBld:
                        voltages = m_jetDevices.BuildJet.GetCurrentVoltages();
                        volts = voltages.lowVolHoldVoltage - voltages.lowVolFireVoltage;
                        break;
                    case JetVolume_t.JetVolHighBld:
                        voltages = m_jetDevices.BuildJet.GetCurrentVoltages();
                        volts = voltages.highVolHoldVoltage - voltages.highVolFireVoltage;
                        break;
                    case JetVolume_t.JetVolLowSpt:
                        voltages = m_jetDevices.SupportJet.GetCurrentVoltages();
                        volts = voltages.lowVolHoldVoltage - voltages.lowVolFireVoltage;
                        break;
                    case JetVolume_t.JetVolHighSpt:
                        voltages = m_jetDevices.SupportJet.GetCurrentVoltages();
                        volts = voltages.highVolHoldVoltage - voltages.highVolFireVoltage;
                        break;
                    default:
                        volts = 0;
                        break;
                }

                // Visibility is changed only when it differs from the wanted state.
                if (!jetVoltageDebug_label.Visible)
                {
                    jetVoltageDebug_label.Visible = true;
                }
                jetVoltageDebug_label.Text = String.Format("(volts {0:F1})", volts);

                if (!HWcountsDebug_label.Visible)
                {
                    HWcountsDebug_label.Visible = true;
                }
                HWcountsDebug_label.Text = String.Format("(cnts: {0})", m_MDSDevice.GetCounts().ToString());
            }
            else
            {
                if (jetVoltageDebug_label.Visible)
                {
                    jetVoltageDebug_label.Visible = false;
                }

                if (HWcountsDebug_label.Visible)
                {
                    HWcountsDebug_label.Visible = false;
                }
            }

            this.ResumeLayout();
        }


        /// <summary>
        /// Draws the current status image onto the form at the invisible imageFootprint_panel's
        /// position, using that panel only as a placement rectangle. A copy of the image is filled
        /// with the form's back color and the image is redrawn over it through the color key, so
        /// white areas take the back color. The 158x96 images match the 158x96 panel, so the
        /// centring offset works out to (0, 0).
        /// </summary>
        protected override void OnPaint(System.Windows.Forms.PaintEventArgs e)
        {
            // check if we have an image to blting first...
            if (this.m_imageIndex != c_NoImage)
            {
                // Any exception here, including an out-of-range index, is stored in
                // m_exceptionMessage and the paint simply draws nothing more.
                try
                {
                    // check to see if we have a valid index...
                    if (this.m_imageIndex < ImageCount)
                    {
                        // get the image for the current index
                        m_iconImage = m_images[m_imageIndex];
                        if (m_iconImage != null)
                        {
                            // blt the current glyph onto the Graphics of the form...
                            // create a new Bitmap from the icon
                            m_imageBitmap = new Bitmap(m_iconImage);

                            Graphics bitmapGraphics = System.Drawing.Graphics.FromImage(m_imageBitmap);

                            // The image is centred within the panel's size. For example, a 158x96
                            // image in the 158x96 panel gives a rectangle at (0, 0, 158, 96).
                            Rectangle destRect = new Rectangle((imageFootprint_panel.Width - m_iconImage.Width) / 2, (imageFootprint_panel.Height - m_iconImage.Height) / 2, m_iconImage.Width, m_iconImage.Height);
                            Color backColor = this.BackColor;
                            m_brush = new SolidBrush(backColor);
                            bitmapGraphics.FillRectangle(m_brush, 0, 0, imageFootprint_panel.Width, imageFootprint_panel.Height);
                            bitmapGraphics.DrawImage(m_iconImage, destRect, 0, 0, m_iconImage.Width, m_iconImage.Height, GraphicsUnit.Pixel, m_imAttrib);
                            
                            // The finished bitmap is drawn at the panel's top-left corner in form
                            // coordinates.
                            e.Graphics.DrawImage(m_imageBitmap, imageFootprint_panel.Left, imageFootprint_panel.Top);

                            // The temporary bitmap and its Graphics are released after each paint.
                            m_imageBitmap.Dispose();
                            bitmapGraphics.Dispose();
                        }
                    }
                    else
                    {
                        throw new Exception(String.Format("MDSCalibration_Form, image index {0} out of range {1}", m_imageIndex, ImageCount));
                    }
                }
                catch (Exception ex)
                {
                    m_exceptionMessage = ex.ToString();
                }
            }
        }

        #region EventHandlers

        /// <summary>
        /// After the form is disposed, a tick only stops the timer. Otherwise the display is
        /// refreshed first, then held arrows are applied.
        /// </summary>
        private void UpdateMDScalibration_timer_Tick(object sender, System.EventArgs e)
        {
            if (this.IsDisposed)
            {
                this.UpdateMDScalibration_timer.Enabled = false;
            }
            else if (!m_timerTickActive)
            {
                m_timerTickActive = true;

                UpdateAllData();
                HandleUpDownKeyPress();

                m_timerTickActive = false;
            }
            else
            {
                m_updateTimerMultipleHitCount++;
            }
        }

        /// <summary>
        /// The button is disabled immediately to stop repeated commands. UpdateAllData sets it
        /// again from the cover state on the next tick.
        /// </summary>
        private void OpenCover_iconClickable_UC_Click(object sender, System.EventArgs e)
        {
            this.OpenCover_iconClickable_UC.Enabled = false;
            m_EZPstatus.CmdCoverOpen();
        }

        /// <summary>
        /// The button is disabled so that a second click cannot send the stop command again.
        /// </summary>
        private void CalActionStop_iconClickable_UC_Click(object sender, EventArgs e)
        {
            CalActionStop_iconClickable_UC.Enabled = false;
            m_calibrationStep = MDSDevice.MDScalSequence_t.CalCompleteFail;    // trigger update to screen and allow termination of form

            // tell 'main thread' to stop the calibration
            m_EZPstatus.CmdMDSStop();
        }

        /// <summary>
        /// After a finished run, the sequence step is reset, in simulation through EZPstatus and
        /// otherwise on the device, before closing. In any other step, the form closes without
        /// touching the sequence.
        /// </summary>
        private void Done_iconClickable_UC_Click(object sender, System.EventArgs e)
        {
            if ((m_calibrationStep == MDSDevice.MDScalSequence_t.CalCompleteSuccess) || (m_calibrationStep == MDSDevice.MDScalSequence_t.CalCompleteFail))
            {
                if (m_EZPstatus.GetSimulationMode())
                {
                    m_EZPstatus.SetMDSSequenceStepStop_sim();
                }
                else
                {
                    m_MDSDevice.ResetMDScalSequenceStep ();
                }
            }

            CloseOutForm();
        }

        /// <summary>
        /// Proceed is disabled at once, and UpdateAllData re-enables it according to the step's
        /// rules on the next tick. Steps without a case send nothing.
        /// </summary>
        private void ProceedMDScalibration_iconClickable_UC_Click(object sender, System.EventArgs e)
        {
            this.ProceedMDScalibration_iconClickable_UC.Enabled = false;

            switch (m_calibrationStep)
            {
                case MDSDevice.MDScalSequence_t.CalInit:

                    // Both jets, or neither, give TableHomeOp; build only gives TableMoveRel;
                    // support only gives TableMoveAbs. For a single jet, the other jet's picture
                    // box is disabled.
                    if (BuildJetSelect_checkBox.Checked && SupportJetSelect_checkBox.Checked)
                    {
                        m_MDScalKind = EZPDatastore.CommandIdSubType.TableHomeOp;
                    }
                    else if (BuildJetSelect_checkBox.Checked)
                    {
                        m_MDScalKind = EZPDatastore.CommandIdSubType.TableMoveRel;
                        SupportJetSelect_pictureBox.Enabled = false;
                    }
                    else if (SupportJetSelect_checkBox.Checked)
                    {
                        m_MDScalKind = EZPDatastore.CommandIdSubType.TableMoveAbs;
                        BuildJetSelect_pictureBox.Enabled = false;
                    }
                    else
                    {
                        m_MDScalKind = EZPDatastore.CommandIdSubType.TableHomeOp;
                    }

                    m_EZPstatus.CmdMDScalStart(m_MDScalKind);

                    JetSelect_panel.Visible = false;
                    JetSelect_panel.Enabled = false;
                    break;

                case MDSDevice.MDScalSequence_t.WaitingUserChipWeightSetup:
                    // The setup step proceeds with a weight of 0. The entry step sends the weight
                    // the user entered.
                    m_EZPstatus.CmdMDScalProceed(MDSDevice.MDScalSequence_t.WaitingUserChipWeightSetup, 0);
                    break;

                case MDSDevice.MDScalSequence_t.WaitingUserChipWeightEntry:
                    m_EZPstatus.CmdMDScalProceed(MDSDevice.MDScalSequence_t.WaitingUserChipWeightEntry, m_userEnteredChipWeight_mg);
                    break;
            }
        }

        /// <summary>
        /// Switches on the device's current step, not m_calibrationStep, and advances the matching
        /// page by one. The new page is drawn on the next tick.
        /// </summary>
        private void NextInstruction_iconClickable_UC_Click(object sender, System.EventArgs e)
        {
            switch (m_MDSDevice.GetMDScalSequenceStep())
            {
                case MDSDevice.MDScalSequence_t.WaitingUserChipWeightSetup:
                    m_userChipWeightSetupStep = m_userChipWeightSetupStep + 1;
                    break;
                case MDSDevice.MDScalSequence_t.WaitingUserChipWeightEntry:
                    m_userChipWeightEntryStep = m_userChipWeightEntryStep + 1;
                    break;
                case MDSDevice.MDScalSequence_t.DoingBigChip:
                default:
                    userInstructionDebug_label.Text = "Next icon, bad m_calibrationStep";
                    break;
            }
        }

        /// <summary>
        /// Called by the confirmation form, and terminates the calibration only when the user
        /// confirmed.
        /// </summary>
        private void AbortMDSProcessCallback(bool confirmed)
        {
            if (confirmed)
            {
                m_EZPstatus.CmdMDSSCalTerminate();
            }
        }


        /// <summary>
        /// A confirmation form is created only if none exists or the last one was disposed. In
        /// every case it is then focused.
        /// </summary>
        private void AbortMDScalibration_iconClickable_UC_Click(object sender, System.EventArgs e)
        {

            if (m_confirmAbortMDSProcess == null || m_confirmAbortMDSProcess.IsDisposed)
            {
                this.SuspendLayout();

                m_confirmAbortMDSProcess = new UserConfirm_Form(m_EZPstatus, UserConfirm_Form.QueryKind_t.MDSAbort, AbortMDSProcessCallback);
                m_confirmAbortMDSProcess.Show();
                // The form is shown before it is placed so that its size is final. For example,
                // this form at (100, 50) sized 446x270 with a 300x150 confirmation gives (173,
                // 110).
                m_confirmAbortMDSProcess.Location = new System.Drawing.Point(Location.X + Size.Width / 2 - m_confirmAbortMDSProcess.Size.Width / 2, 
                                                                             Location.Y + Size.Height / 2 - m_confirmAbortMDSProcess.Size.Height / 2);

                this.ResumeLayout();
            }

            m_confirmAbortMDSProcess.Focus();
        }

        /// <summary>
        /// Accepts weights from 50 to 500 mg inclusive. For example, 45 shows a try-again notice
        /// naming "50...500 mg" and disables Proceed, while 120 moves to the close-cover page and
        /// sends the weight through EZPstatus.
        /// </summary>
        private void ChipWeightEnter_iconClickable_UC_Click(object sender, System.EventArgs e)
        {
            int low = 50,
                high = 500;
            if (m_userEnteredChipWeight_mg < low || m_userEnteredChipWeight_mg > high)
            {
                UserNotice_Form badValueNotice = new UserNotice_Form(m_EZPstatus, UserNotice_Form.NoticeKind_t.BadValueTryAgain, String.Format("{0}...{1} mg", low, high), 0);
                badValueNotice.Show();
                this.ProceedMDScalibration_iconClickable_UC.Enabled = false;
            }
            else
            {
                m_userChipWeightEntryStep = m_userChipWeightEntryStep + 1;
                m_EZPstatus.CmdMDSchipWeightEntered(m_userEnteredChipWeight_mg);
            }
        }

        /// <summary>
        /// Tapping a jet picture toggles its checkbox, so the picture acts as part of the checkbox.
        /// </summary>
        private void BuildJetSelect_pictureBox_Click(object sender, System.EventArgs e)
        {
            this.BuildJetSelect_checkBox.Checked = !this.BuildJetSelect_checkBox.Checked;
        }

        private void SupportJetSelect_pictureBox_Click(object sender, System.EventArgs e)
        {
            this.SupportJetSelect_checkBox.Checked = !this.SupportJetSelect_checkBox.Checked;
        }

        private void Jet_PrintheadStatusIcon48x48_UC_Click(object sender, System.EventArgs e)
        {
            ShowPrintheadInfoForm();
        }

        /// <summary>
        /// The printhead info form is shared through EZPstatus. It is created only if missing or
        /// disposed, then placed at this form's centre shifted 15 pixels down. In every case it is
        /// then owned by this form and focused.
        /// </summary>
        private void ShowPrintheadInfoForm()
        {
            this.SuspendLayout();

            if (m_EZPstatus.m_printheadInfoSecondary_Form == null || m_EZPstatus.m_printheadInfoSecondary_Form.IsDisposed)
            {
                m_EZPstatus.m_printheadInfoSecondary_Form = new PrintheadInfo_Form(m_EZPstatus, m_MDSDevice.GetActiveJet(), PrintheadInfo_Form.InfoType_t.MDScalInfo);
                m_EZPstatus.m_printheadInfoSecondary_Form.TopMost = false;
                m_EZPstatus.m_printheadInfoSecondary_Form.Show();

                m_EZPstatus.m_printheadInfoSecondary_Form.Location = new System.Drawing.Point(Location.X + (this.Width - m_EZPstatus.m_printheadInfoSecondary_Form.Size.Width) / 2,
                                                                                              Location.Y + (this.Height - m_EZPstatus.m_printheadInfoSecondary_Form.Size.Height) / 2 + 15);
            }

            m_EZPstatus.m_printheadInfoSecondary_Form.OwnedBySystemStateForm = false;
            m_EZPstatus.m_printheadInfoSecondary_Form.Owner = this;
            m_EZPstatus.m_printheadInfoSecondary_Form.Focus();

            this.ResumeLayout();
        }

        /// <summary>
        /// Clicking the ready icon opens the shared ready status form only while the icon shows
        /// NotReady.
        /// </summary>
        private void MDS_readyStatus_48x48_UC_Click(object sender, System.EventArgs e)
        {   
            this.SuspendLayout();

            if (this.MDS_readyStatus_48x48_UC.ReadyStatus == ReadyStatus_48x48_UC.ReadyStatus_t.NotReadyIcon)
            {
                if (m_EZPstatus.m_readyStatus_Form == null || m_EZPstatus.m_readyStatus_Form.IsDisposed)
                {
                    m_EZPstatus.m_readyStatus_Form = new ReadyStatus_Form(m_EZPstatus);
                    m_EZPstatus.m_readyStatus_Form.TopMost = false;
                    m_EZPstatus.m_readyStatus_Form.Show();

                    // The shared form is centred on this form and then moved 20 pixels down (5
                    // plus 15).
                    m_EZPstatus.m_readyStatus_Form.Location = new System.Drawing.Point(Location.X + Size.Width / 2 - m_EZPstatus.m_readyStatus_Form.Size.Width / 2,
                                                                                       Location.Y + Size.Height / 2 + 5 - m_EZPstatus.m_readyStatus_Form.Size.Height / 2 + 15);
                }

                m_EZPstatus.m_readyStatus_Form.OwnedBySystemStateForm = false;
                m_EZPstatus.m_readyStatus_Form.Owner = this;
                m_EZPstatus.m_readyStatus_Form.Focus();
            }

            this.ResumeLayout();
        }

        #endregion EventHandlers

        /// <summary>
        /// Called once per timer tick. While an arrow is held, the weight changes by one on the
        /// first tick, then pauses on ticks 2 to 5, then changes by one per tick up to tick 50,
        /// then by larger steps. For example, holding Up from 100 gives 101 after tick 1, 146 after
        /// tick 50 and 150 after tick 51. If both arrows are held, Increase wins.
        /// </summary>
        private void HandleUpDownKeyPress()
        {
            const int c_accelerationStartCount = 50;

            if (m_Increase_UpDownArrow_UC_MouseDown && m_userEnteredChipWeight_mg < 1000)
            {
                m_iconPressCounter++;
                if (m_iconPressCounter > c_accelerationStartCount)
                {
                    m_userEnteredChipWeight_mg += 4;
                }
                else if (m_iconPressCounter == 1 || m_iconPressCounter > 5)
                {
                    m_userEnteredChipWeight_mg++;

                    if (m_userEnteredChipWeight_mg > 1000)
                    {
                        m_userEnteredChipWeight_mg = 1000;
                    }
                }
                ShowUserEnteredChipWeight();
            }
            else if (m_Decrease_UpDownArrow_UC_MouseDown && m_userEnteredChipWeight_mg > 0)
            {
                // Past 50 ticks, Down steps by 3 and is clamped at 0. Reaching 0 or 1000 falls to
                // the reset branch, which restarts the acceleration.
                m_iconPressCounter++;
                if (m_iconPressCounter > c_accelerationStartCount)
                {
                    m_userEnteredChipWeight_mg -= 3;    // don't want to skip the desired value when key is released

                    if (m_userEnteredChipWeight_mg < 0)
                    {
                        m_userEnteredChipWeight_mg = 0;
                    }
                }
                else if (m_iconPressCounter == 1 || m_iconPressCounter > 5)
                {
                    m_userEnteredChipWeight_mg--;
                }
                ShowUserEnteredChipWeight();
            }
            else
            {
                m_iconPressCounter = 0;
            }
        }

        /// <summary>
        /// The arrow handlers only record the button state. The weight itself changes in
        /// HandleUpDownKeyPress on the timer tick.
        /// </summary>
        private void Increase_UpDownArrow_UC_MouseDown(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            m_Increase_UpDownArrow_UC_MouseDown = true;
        }

        private void Increase_UpDownArrow_UC_MouseUp(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            m_Increase_UpDownArrow_UC_MouseDown = false;
        }

        private void Decrease_UpDownArrow_UC_MouseDown(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            m_Decrease_UpDownArrow_UC_MouseDown = true;
        }

        private void Decrease_UpDownArrow_UC_MouseUp(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            m_Decrease_UpDownArrow_UC_MouseDown = false;
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MDSCalibration_Form));
            this.UpdateMDScalibration_timer = new System.Windows.Forms.Timer();
            this.ChipWeightEntry_panel = new System.Windows.Forms.Panel();
            this.Decrease_UpDownArrow_UC = new UpDownArrow_UC();
            this.Increase_UpDownArrow_UC = new UpDownArrow_UC();
            this.ManualCalChipWeightEntry_textBox = new System.Windows.Forms.TextBox();
            this.ChipWeightEnter_iconClickable_UC = new IconClickable_UC();
            this.HWcountsDebug_label = new System.Windows.Forms.Label();
            this.BuildJetSelect_pictureBox = new System.Windows.Forms.PictureBox();
            this.BuildJetSelect_checkBox = new System.Windows.Forms.CheckBox();
            this.SupportJetSelect_checkBox = new System.Windows.Forms.CheckBox();
            this.SupportJetSelect_pictureBox = new System.Windows.Forms.PictureBox();
            this.JetSelect_panel = new System.Windows.Forms.Panel();
            this.userInstructionDebug_label = new System.Windows.Forms.Label();
            this.imageFootprint_panel = new System.Windows.Forms.Panel();
            this.ScreenDelimiter1_panel = new System.Windows.Forms.Panel();
            this.MDScalibrationInfo_label = new System.Windows.Forms.Label();
            this.jetVoltageDebug_label = new System.Windows.Forms.Label();
            this.MDS_readyStatus_48x48_UC = new ReadyStatus_48x48_UC();
            this.AbortMDScalibration_iconClickable_UC = new IconClickable_UC();
            this.ProceedMDScalibration_iconClickable_UC = new IconClickable_UC();
            this.OpenCover_iconClickable_UC = new IconClickable_UC();
            this.Done_iconClickable_UC = new IconClickable_UC();
            this.CalActionStop_iconClickable_UC = new IconClickable_UC();
            this.NextInstruction_iconClickable_UC = new IconClickable_UC();
            this.ChipWeightEntry_panel.SuspendLayout();
            this.JetSelect_panel.SuspendLayout();
            this.SuspendLayout();
            // 
            // UpdateMDScalibration_timer
            // 
            this.UpdateMDScalibration_timer.Tick += new System.EventHandler(this.UpdateMDScalibration_timer_Tick);
            // 
            // ChipWeightEntry_panel
            // 
            this.ChipWeightEntry_panel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.ChipWeightEntry_panel.BackColor = System.Drawing.Color.Ivory;
            this.ChipWeightEntry_panel.Controls.Add(this.Decrease_UpDownArrow_UC);
            this.ChipWeightEntry_panel.Controls.Add(this.Increase_UpDownArrow_UC);
            this.ChipWeightEntry_panel.Controls.Add(this.ManualCalChipWeightEntry_textBox);
            this.ChipWeightEntry_panel.Controls.Add(this.ChipWeightEnter_iconClickable_UC);
            this.ChipWeightEntry_panel.Location = new System.Drawing.Point(206, 147);
            this.ChipWeightEntry_panel.Name = "ChipWeightEntry_panel";
            this.ChipWeightEntry_panel.Size = new System.Drawing.Size(215, 80);
            // 
            // Decrease_UpDownArrow_UC
            // 
            this.Decrease_UpDownArrow_UC.ArrowDirection = UpDownArrow_UC.ArrowDirection_t.ArrowDown;
            this.Decrease_UpDownArrow_UC.Location = new System.Drawing.Point(107, 45);
            this.Decrease_UpDownArrow_UC.Name = "Decrease_UpDownArrow_UC";
            this.Decrease_UpDownArrow_UC.SetBackColor = System.Drawing.SystemColors.Control;
            this.Decrease_UpDownArrow_UC.Size = new System.Drawing.Size(24, 24);
            this.Decrease_UpDownArrow_UC.TabIndex = 42;
            this.Decrease_UpDownArrow_UC.TransparentColor = System.Drawing.Color.White;
            this.Decrease_UpDownArrow_UC.MouseDown += new System.Windows.Forms.MouseEventHandler(this.Decrease_UpDownArrow_UC_MouseDown);
            this.Decrease_UpDownArrow_UC.MouseUp += new System.Windows.Forms.MouseEventHandler(this.Decrease_UpDownArrow_UC_MouseUp);
            // 
            // Increase_UpDownArrow_UC
            // 
            this.Increase_UpDownArrow_UC.ArrowDirection = UpDownArrow_UC.ArrowDirection_t.ArrowUp;
            this.Increase_UpDownArrow_UC.Location = new System.Drawing.Point(107, 6);
            this.Increase_UpDownArrow_UC.Name = "Increase_UpDownArrow_UC";
            this.Increase_UpDownArrow_UC.SetBackColor = System.Drawing.SystemColors.Control;
            this.Increase_UpDownArrow_UC.Size = new System.Drawing.Size(24, 24);
            this.Increase_UpDownArrow_UC.TabIndex = 41;
            this.Increase_UpDownArrow_UC.TransparentColor = System.Drawing.Color.White;
            this.Increase_UpDownArrow_UC.MouseDown += new System.Windows.Forms.MouseEventHandler(this.Increase_UpDownArrow_UC_MouseDown);
            this.Increase_UpDownArrow_UC.MouseUp += new System.Windows.Forms.MouseEventHandler(this.Increase_UpDownArrow_UC_MouseUp);
            // 
            // ManualCalChipWeightEntry_textBox
            // 
            this.ManualCalChipWeightEntry_textBox.Font = new System.Drawing.Font("Tahoma", 16F, System.Drawing.FontStyle.Regular);
            this.ManualCalChipWeightEntry_textBox.Location = new System.Drawing.Point(3, 21);
            this.ManualCalChipWeightEntry_textBox.Name = "ManualCalChipWeightEntry_textBox";
            this.ManualCalChipWeightEntry_textBox.ReadOnly = true;
            this.ManualCalChipWeightEntry_textBox.Size = new System.Drawing.Size(80, 32);
            this.ManualCalChipWeightEntry_textBox.TabIndex = 39;
            // 
            // ChipWeightEnter_iconClickable_UC
            // 
            this.ChipWeightEnter_iconClickable_UC.BackColor = System.Drawing.Color.Ivory;
            this.ChipWeightEnter_iconClickable_UC.DisabledImage = null;
            this.ChipWeightEnter_iconClickable_UC.EnabledImage = Properties.Resources.PerformCut_iconClickable_UC_EnabledImage;
            this.ChipWeightEnter_iconClickable_UC.IconName = "Apply";
            this.ChipWeightEnter_iconClickable_UC.IconNameVisible = true;
            this.ChipWeightEnter_iconClickable_UC.Location = new System.Drawing.Point(147, 13);
            this.ChipWeightEnter_iconClickable_UC.Name = "ChipWeightEnter_iconClickable_UC";
            this.ChipWeightEnter_iconClickable_UC.Size = new System.Drawing.Size(64, 64);
            this.ChipWeightEnter_iconClickable_UC.TabIndex = 37;
            this.ChipWeightEnter_iconClickable_UC.TransparentColor = System.Drawing.Color.White;
            this.ChipWeightEnter_iconClickable_UC.Click += new System.EventHandler(this.ChipWeightEnter_iconClickable_UC_Click);
            // 
            // HWcountsDebug_label
            // 
            this.HWcountsDebug_label.Location = new System.Drawing.Point(334, 92);
            this.HWcountsDebug_label.Name = "HWcountsDebug_label";
            this.HWcountsDebug_label.Size = new System.Drawing.Size(102, 25);
            this.HWcountsDebug_label.Text = "(counts 00000)";
            this.HWcountsDebug_label.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            this.HWcountsDebug_label.Visible = false;
            // 
            // BuildJetSelect_pictureBox
            // 
            this.BuildJetSelect_pictureBox.Image = Properties.Resources.BuildJetSelect_pictureBox_Image;
            this.BuildJetSelect_pictureBox.Location = new System.Drawing.Point(55, 7);
            this.BuildJetSelect_pictureBox.Name = "BuildJetSelect_pictureBox";
            this.BuildJetSelect_pictureBox.Size = new System.Drawing.Size(32, 32);
            this.BuildJetSelect_pictureBox.Click += new System.EventHandler(this.BuildJetSelect_pictureBox_Click);
            // 
            // BuildJetSelect_checkBox
            // 
            this.BuildJetSelect_checkBox.Checked = true;
            this.BuildJetSelect_checkBox.CheckState = System.Windows.Forms.CheckState.Checked;
            this.BuildJetSelect_checkBox.Location = new System.Drawing.Point(61, 37);
            this.BuildJetSelect_checkBox.Name = "BuildJetSelect_checkBox";
            this.BuildJetSelect_checkBox.Size = new System.Drawing.Size(20, 20);
            this.BuildJetSelect_checkBox.TabIndex = 43;
            // 
            // SupportJetSelect_checkBox
            // 
            this.SupportJetSelect_checkBox.Checked = true;
            this.SupportJetSelect_checkBox.CheckState = System.Windows.Forms.CheckState.Checked;
            this.SupportJetSelect_checkBox.Location = new System.Drawing.Point(13, 37);
            this.SupportJetSelect_checkBox.Name = "SupportJetSelect_checkBox";
            this.SupportJetSelect_checkBox.Size = new System.Drawing.Size(20, 20);
            this.SupportJetSelect_checkBox.TabIndex = 45;
            // 
            // SupportJetSelect_pictureBox
            // 
            this.SupportJetSelect_pictureBox.Image = Properties.Resources.SupportJetSelect_pictureBox_Image;
            this.SupportJetSelect_pictureBox.Location = new System.Drawing.Point(7, 7);
            this.SupportJetSelect_pictureBox.Name = "SupportJetSelect_pictureBox";
            this.SupportJetSelect_pictureBox.Size = new System.Drawing.Size(32, 32);
            this.SupportJetSelect_pictureBox.Click += new System.EventHandler(this.SupportJetSelect_pictureBox_Click);
            // 
            // JetSelect_panel
            // 
            this.JetSelect_panel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.JetSelect_panel.BackColor = System.Drawing.Color.Ivory;
            this.JetSelect_panel.Controls.Add(this.BuildJetSelect_checkBox);
            this.JetSelect_panel.Controls.Add(this.BuildJetSelect_pictureBox);
            this.JetSelect_panel.Controls.Add(this.SupportJetSelect_checkBox);
            this.JetSelect_panel.Controls.Add(this.SupportJetSelect_pictureBox);
            this.JetSelect_panel.Location = new System.Drawing.Point(66, 69);
            this.JetSelect_panel.Name = "JetSelect_panel";
            this.JetSelect_panel.Size = new System.Drawing.Size(98, 57);
            // 
            // userInstructionDebug_label
            // 
            this.userInstructionDebug_label.Location = new System.Drawing.Point(70, 0);
            this.userInstructionDebug_label.Name = "userInstructionDebug_label";
            this.userInstructionDebug_label.Size = new System.Drawing.Size(400, 18);
            this.userInstructionDebug_label.Text = "debug, user instruction";
            this.userInstructionDebug_label.Visible = false;
            // 
            // imageFootprint_panel
            // 
            this.imageFootprint_panel.BackColor = System.Drawing.Color.Ivory;
            this.imageFootprint_panel.Location = new System.Drawing.Point(172, 21);
            this.imageFootprint_panel.Name = "imageFootprint_panel";
            this.imageFootprint_panel.Size = new System.Drawing.Size(158, 96);
            this.imageFootprint_panel.Visible = false;
            // 
            // ScreenDelimiter1_panel
            // 
            this.ScreenDelimiter1_panel.Anchor = (System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
                                                                                        | System.Windows.Forms.AnchorStyles.Right));
            this.ScreenDelimiter1_panel.BackColor = System.Drawing.SystemColors.ControlDarkDark;
            this.ScreenDelimiter1_panel.Location = new System.Drawing.Point(11, 139);
            this.ScreenDelimiter1_panel.Name = "ScreenDelimiter1_panel";
            this.ScreenDelimiter1_panel.Size = new System.Drawing.Size(420, 2);
            // 
            // MDScalibrationInfo_label
            // 
            this.MDScalibrationInfo_label.Location = new System.Drawing.Point(170, 119);
            this.MDScalibrationInfo_label.Name = "MDScalibrationInfo_label";
            this.MDScalibrationInfo_label.Size = new System.Drawing.Size(226, 18);
            this.MDScalibrationInfo_label.Text = "info label";
            // 
            // jetVoltageDebug_label
            // 
            this.jetVoltageDebug_label.Location = new System.Drawing.Point(70, 30);
            this.jetVoltageDebug_label.Name = "jetVoltageDebug_label";
            this.jetVoltageDebug_label.Size = new System.Drawing.Size(100, 20);
            this.jetVoltageDebug_label.Text = "jet voltage";
            this.jetVoltageDebug_label.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            this.jetVoltageDebug_label.Visible = false;
            // 
            // MDS_readyStatus_48x48_UC
            // 
            this.MDS_readyStatus_48x48_UC.BackColor = System.Drawing.Color.Ivory;
            this.MDS_readyStatus_48x48_UC.BlinkActive = false;
            this.MDS_readyStatus_48x48_UC.DisabledImage = null;
            this.MDS_readyStatus_48x48_UC.EnabledImage = null;
            this.MDS_readyStatus_48x48_UC.IconBlinkEnable = false;
            this.MDS_readyStatus_48x48_UC.Location = new System.Drawing.Point(366, 10);
            this.MDS_readyStatus_48x48_UC.MiniStatus = MiniStatus_UC.MiniStatus_t.Automatic;
            this.MDS_readyStatus_48x48_UC.MotionActive = false;
            this.MDS_readyStatus_48x48_UC.Name = "MDS_readyStatus_48x48_UC";
            this.MDS_readyStatus_48x48_UC.ReadyStatus = ReadyStatus_48x48_UC.ReadyStatus_t.NoIcon;
            this.MDS_readyStatus_48x48_UC.SetBackColor = System.Drawing.Color.Ivory;
            this.MDS_readyStatus_48x48_UC.Size = new System.Drawing.Size(64, 64);
            this.MDS_readyStatus_48x48_UC.StatusText = null;
            this.MDS_readyStatus_48x48_UC.StatusTextAuto = false;
            this.MDS_readyStatus_48x48_UC.TabIndex = 50;
            this.MDS_readyStatus_48x48_UC.TransparentColor = System.Drawing.Color.White;
            this.MDS_readyStatus_48x48_UC.WarningActive = false;
            this.MDS_readyStatus_48x48_UC.Click += new System.EventHandler(this.MDS_readyStatus_48x48_UC_Click);
            // 
            // AbortMDScalibration_iconClickable_UC
            // 
            this.AbortMDScalibration_iconClickable_UC.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.AbortMDScalibration_iconClickable_UC.BackColor = System.Drawing.Color.Ivory;
            this.AbortMDScalibration_iconClickable_UC.DisabledImage = null;
            this.AbortMDScalibration_iconClickable_UC.EnabledImage = Resources.Terminate_48x48;
            this.AbortMDScalibration_iconClickable_UC.IconName = "Abort";
            this.AbortMDScalibration_iconClickable_UC.IconNameVisible = true;
            this.AbortMDScalibration_iconClickable_UC.Location = new System.Drawing.Point(94, 157);
            this.AbortMDScalibration_iconClickable_UC.Name = "AbortMDScalibration_iconClickable_UC";
            this.AbortMDScalibration_iconClickable_UC.Size = new System.Drawing.Size(64, 64);
            this.AbortMDScalibration_iconClickable_UC.TabIndex = 44;
            this.AbortMDScalibration_iconClickable_UC.TransparentColor = System.Drawing.Color.White;
            this.AbortMDScalibration_iconClickable_UC.Click += new System.EventHandler(this.AbortMDScalibration_iconClickable_UC_Click);
            // 
            // ProceedMDScalibration_iconClickable_UC
            // 
            this.ProceedMDScalibration_iconClickable_UC.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.ProceedMDScalibration_iconClickable_UC.BackColor = System.Drawing.Color.Ivory;
            this.ProceedMDScalibration_iconClickable_UC.DisabledImage = null;
            this.ProceedMDScalibration_iconClickable_UC.EnabledImage = Properties.Resources.StartJob_iconClickable_UC_EnabledImage;
            this.ProceedMDScalibration_iconClickable_UC.IconName = "Proceed";
            this.ProceedMDScalibration_iconClickable_UC.IconNameVisible = true;
            this.ProceedMDScalibration_iconClickable_UC.Location = new System.Drawing.Point(239, 157);
            this.ProceedMDScalibration_iconClickable_UC.Name = "ProceedMDScalibration_iconClickable_UC";
            this.ProceedMDScalibration_iconClickable_UC.Size = new System.Drawing.Size(64, 64);
            this.ProceedMDScalibration_iconClickable_UC.TabIndex = 39;
            this.ProceedMDScalibration_iconClickable_UC.TransparentColor = System.Drawing.Color.White;
            this.ProceedMDScalibration_iconClickable_UC.Click += new System.EventHandler(this.ProceedMDScalibration_iconClickable_UC_Click);
            // 
            // OpenCover_iconClickable_UC
            // 
            this.OpenCover_iconClickable_UC.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.OpenCover_iconClickable_UC.BackColor = System.Drawing.Color.Ivory;
            this.OpenCover_iconClickable_UC.DisabledImage = null;
            this.OpenCover_iconClickable_UC.EnabledImage = Properties.Resources.OpenCover_iconClickable_UC_EnabledImage;
            this.OpenCover_iconClickable_UC.IconName = "Open";
            this.OpenCover_iconClickable_UC.IconNameVisible = true;
            this.OpenCover_iconClickable_UC.Location = new System.Drawing.Point(19, 157);
            this.OpenCover_iconClickable_UC.Name = "OpenCover_iconClickable_UC";
            this.OpenCover_iconClickable_UC.Size = new System.Drawing.Size(64, 64);
            this.OpenCover_iconClickable_UC.TabIndex = 32;
            this.OpenCover_iconClickable_UC.TransparentColor = System.Drawing.Color.White;
            this.OpenCover_iconClickable_UC.Click += new System.EventHandler(this.OpenCover_iconClickable_UC_Click);
            // 
            // Done_iconClickable_UC
            // 
            this.Done_iconClickable_UC.BackColor = System.Drawing.Color.Ivory;
            this.Done_iconClickable_UC.DisabledImage = null;
            this.Done_iconClickable_UC.EnabledImage = CallaLio.Properties.Resources.Done_iconClickable_UC_EnabledImage;
            this.Done_iconClickable_UC.IconName = "Back";
            this.Done_iconClickable_UC.IconNameVisible = true;
            this.Done_iconClickable_UC.Location = new System.Drawing.Point(6, 8);
            this.Done_iconClickable_UC.Name = "Done_iconClickable_UC";
            this.Done_iconClickable_UC.Size = new System.Drawing.Size(64, 64);
            this.Done_iconClickable_UC.TabIndex = 31;
            this.Done_iconClickable_UC.TransparentColor = System.Drawing.Color.White;
            this.Done_iconClickable_UC.Click += new System.EventHandler(this.Done_iconClickable_UC_Click);
            // 
            // CalActionStop_iconClickable_UC
            // 
            this.CalActionStop_iconClickable_UC.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.CalActionStop_iconClickable_UC.BackColor = System.Drawing.Color.Ivory;
            this.CalActionStop_iconClickable_UC.DisabledImage = null;
            this.CalActionStop_iconClickable_UC.EnabledImage = Resources.Stop_Process_48x48;
            this.CalActionStop_iconClickable_UC.IconName = "Stop";
            this.CalActionStop_iconClickable_UC.IconNameVisible = true;
            this.CalActionStop_iconClickable_UC.Location = new System.Drawing.Point(6, 131);
            this.CalActionStop_iconClickable_UC.Name = "CalActionStop_iconClickable_UC";
            this.CalActionStop_iconClickable_UC.Size = new System.Drawing.Size(64, 64);
            this.CalActionStop_iconClickable_UC.TabIndex = 33;
            this.CalActionStop_iconClickable_UC.TransparentColor = System.Drawing.Color.White;
            this.CalActionStop_iconClickable_UC.Visible = false;
            this.CalActionStop_iconClickable_UC.Click += new System.EventHandler(this.CalActionStop_iconClickable_UC_Click);
            // 
            // NextInstruction_iconClickable_UC
            // 
            this.NextInstruction_iconClickable_UC.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.NextInstruction_iconClickable_UC.BackColor = System.Drawing.Color.Ivory;
            this.NextInstruction_iconClickable_UC.DisabledImage = null;
            this.NextInstruction_iconClickable_UC.EnabledImage = CallaLio.Properties.Resources.GoNext_48x48;
            this.NextInstruction_iconClickable_UC.IconName = "Next";
            this.NextInstruction_iconClickable_UC.IconNameVisible = true;
            this.NextInstruction_iconClickable_UC.Location = new System.Drawing.Point(282, 157);
            this.NextInstruction_iconClickable_UC.Name = "NextInstruction_iconClickable_UC";
            this.NextInstruction_iconClickable_UC.Size = new System.Drawing.Size(64, 64);
            this.NextInstruction_iconClickable_UC.TabIndex = 41;
            this.NextInstruction_iconClickable_UC.TransparentColor = System.Drawing.Color.White;
            this.NextInstruction_iconClickable_UC.Click += new System.EventHandler(this.NextInstruction_iconClickable_UC_Click);
            // 
            // MDSCalibration_Form
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.Color.Ivory;
            this.ClientSize = new System.Drawing.Size(438, 235);
            this.ControlBox = false;
            this.Controls.Add(this.MDScalibrationInfo_label);
            this.Controls.Add(this.MDS_readyStatus_48x48_UC);
            this.Controls.Add(this.ChipWeightEntry_panel);
            this.Controls.Add(this.AbortMDScalibration_iconClickable_UC);
            this.Controls.Add(this.ScreenDelimiter1_panel);
            this.Controls.Add(this.imageFootprint_panel);
            this.Controls.Add(this.JetSelect_panel);
            this.Controls.Add(this.HWcountsDebug_label);
            this.Controls.Add(this.ProceedMDScalibration_iconClickable_UC);
            this.Controls.Add(this.OpenCover_iconClickable_UC);
            this.Controls.Add(this.Done_iconClickable_UC);
            this.Controls.Add(this.CalActionStop_iconClickable_UC);
            this.Controls.Add(this.NextInstruction_iconClickable_UC);
            this.Controls.Add(this.userInstructionDebug_label);
            this.Controls.Add(this.jetVoltageDebug_label);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "MDSCalibration_Form";
            this.Text = "MDS Calibration                                ";
            this.Load += new System.EventHandler(this.MDSCalibration_Form_Load);
            this.ChipWeightEntry_panel.ResumeLayout(false);
            this.JetSelect_panel.ResumeLayout(false);
            this.ResumeLayout(false);

        }
		#endregion Windows Form Designer generated code

    }
}
