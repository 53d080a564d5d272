/*
 * Drives a maintenance window for one material tank. A 250 ms timer polls printer state, enables
 * or disables the add-material, calibrate and open-cover icons from system permissions, and shows
 * one instruction picture painted over a hidden placeholder panel. Each tick runs UpdateAllData,
 * which refreshes labels and calls UserInstructionPictureHandling to pick a picture slot; OnPaint
 * draws the current slot, and a repaint is requested only when the slot changes. Click handlers
 * send commands through the status object and start step sequences that the ticks then advance
 * about once a second. Tick countdowns keep icons disabled for a while after a click, and
 * CloseOutForm stops the timer before the form is disposed.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace CallaLio {
    public class TankMaintenance_Form : Form {
        // fields
        private const int c_NoImage = -1;
		private const int c_TankStatusUnknown       = 0;
		private const int c_AllIsWell               = 1;
		private const int c_TankBuild               = 2;
		private const int c_TankSupport             = 3;
		private const int c_DipStickBuild           = 4;
		private const int c_DipStickSupport         = 5;
		private const int c_AddMaterialBuild        = 6;
        private const int c_AddMaterialSupport      = 7;
		private const int c_PeelBarcodeBuild        = 8;
		private const int c_PeelBarcodeSupport      = 9;
        private const int c_PlaceBarcode            = 10;
        private const int c_CloseCover              = 11;
        private const int c_BusyPleaseWait1         = 12;
        private const int c_BusyPleaseWait2         = 13;
        private const int c_NotAtTemperatureBld     = 14;
        private const int c_NotAtTemperatureSpt     = 15;
        private const int c_CoverOpenFailed         = 16;
        private const int c_imageCount              = 17;
        /// <summary>
        /// Status and command object that every poll and every click goes through; it is set once
        /// in the constructor.
        /// </summary>
        private EZPstatus m_EZPstatus           = null;
        private TankDevices.TankDeviceDescriptor m_whichTank = null;
        private MaterialKind_t    m_whichMaterialKind = MaterialKind_t.UnspecifiedMaterial;
        /// <summary>
        /// True from an add-material click until Ready is pressed. While set, the tank icon shows
        /// the UserIntervention level and a click on that icon shows the sticker instructions.
        /// </summary>
        private bool            m_addMaterialUserInteractionRequired    = false;
        /// <summary>
        /// Latched true by the timer the first time the printer reports the cover open, and cleared
        /// by the add and calibrate clicks. The Ready icon stays disabled until it is set.
        /// </summary>
        private bool            m_coverHasBeenOpened        = false;
        /// <summary>
        /// Countdowns in timer ticks. While above zero they stop UpdateAllData from re-enabling the
        /// Open icon and the add icons; each rests at -1 once expired.
        /// </summary>
        private int             m_iconReenableTimer         = 0;
        private int             m_addIconReenableTimer      = 0;
        /// <summary>
        /// m_imageIndex is the slot OnPaint draws and m_imageIndexLast the slot at the last repaint
        /// request. Starting the last one at c_NoImage makes the first update repaint for any real
        /// slot.
        /// </summary>
        private int m_imageIndex                = c_AllIsWell;
        private int m_imageIndexLast            = c_NoImage;
        private bool            m_unitsInches;
        /// <summary>
        /// Full tank height in mils (thousandths of an inch), read at Load; it sets the upper limit
        /// of the depth entry.
        /// </summary>
        private int             m_maxDepth_mils             = 0;
        /// <summary>
        /// Counter handed by reference to GetDirtyData; the last-added labels are refreshed only
        /// when that call returns true.
        /// </summary>
        private uint             m_dirtyDataCount = 0;
        /// <summary>
        /// Tick counter for step sequences. At -1 no sequence runs and the picture follows printer
        /// state. From 0 it counts ticks, and each time it reaches 1000 / Interval (4 at 250 ms)
        /// the step in m_addMaterialHieroglphicIndex advances.
        /// </summary>
        private int  m_bigPictureSwapCounter        = -1;
        /// <summary>
        /// Current sequence step. Steps 11 to 15 are the build add, 21 to 25 the support add, 31 to
        /// 41 the wait after Ready, and -1 means none.
        /// </summary>
        private int m_addMaterialHieroglphicIndex   = -1;
        private string m_explanationText            = "";
        /// <summary>
        /// Each first step sits one below the first shown step because the index is incremented
        /// before it is switched on, so 10 shows step 11 first.
        /// </summary>
        private const int c_buildMaterialFirstStep = 10;
        private const int c_supportMaterialFirstStep = 20;
        private const int c_waitForSystemFirstStep = 30;
        /// <summary>
        /// Re-entrancy guard for the tick handler. A tick that arrives while one is running is
        /// counted in m_updateTimerMultipleHitCount and dropped.
        /// </summary>
        private bool     m_timerTickActive                   = false;
        private uint m_updateTimerMultipleHitCount  = 0;
        /// <summary>
        /// Picture table filled in the constructor and disposed in MyDispose. m_exceptionMessage
        /// keeps the text of the last exception thrown while painting.
        /// </summary>
        private System.Drawing.Image[]              m_images              = null;
        private string                              m_exceptionMessage    = null;
        private bool                                m_ownedBySystemStateForm = false;

        private System.ComponentModel.IContainer components = null;
        private IconClickable_UC Done_iconClickable_UC;
        private System.Windows.Forms.Label CalibrationTitle_label;
        private System.Windows.Forms.Timer UpdateTankProperties_timer;
        private System.Windows.Forms.Panel DepthCalibration_panel;
        private System.Windows.Forms.RadioButton UnitsSelect_cm_Button;
        private System.Windows.Forms.RadioButton UnitsSelect_in_Button;
        private TankDevice_UC tankStatusIcon_tankDevice_UC;
        private System.Windows.Forms.Panel imageFootprint_panel;
        private IconClickable_UC TankLevelCalibration_iconClickable_UC;
        private IconClickable_UC AddMaterialBuild_iconClickable_UC;
        private System.Windows.Forms.Panel AddMaterial_panel;
        private IconClickable_UC ReadyToReadBarcode_iconClickable_UC;
        private System.Windows.Forms.Label PlaceBarcodeSticker_label;
        private System.Windows.Forms.Label MaterialDepthDebug_label;
        private System.Windows.Forms.Panel separator_panel;
        private IconClickable_UC TankInfo_iconClickable_UC;
        private System.Windows.Forms.Panel TankMaintenanceAction_panel;
        private IconClickable_UC AddMaterialSupport_iconClickable_UC;
        private System.Windows.Forms.Label LastAddedCode_label;
        private System.Windows.Forms.Label LastAddedDate_label;
        private System.Windows.Forms.Label LastAddedBrand_label;
        private UserEntry_UC MeasuredTankDepth_UserEntry_UC;
        private IconClickable_UC OpenCover_iconClickable_UC;
        private System.Windows.Forms.Label MeasuredTankDepthTitle_label;
        private System.Windows.Forms.Label TankExplanation_label;
        private System.Windows.Forms.Label BarcodeNumberTitle_label;
        private IconClickable_UC CoverBroken_iconClickable_UC;

        /// <summary>
        /// Images are released through MyDispose only inside the components check, before the
        /// container is disposed; base disposal runs in every case.
        /// </summary>
        protected override void Dispose(bool disposing) {
            if (disposing) {
                if (components != null) {
                    MyDispose();
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }
        /// <summary>
        /// Disposes each non-null picture in the table and skips null slots.
        /// </summary>
        private void MyDispose() {
            if (m_images != null) {
                foreach (Image image in m_images) {
                    if (image != null) {
                        image.Dispose();
                    }
                }
            }
        }
        
        /// <summary>
        /// Needs a non-null tank descriptor. Its material kind is read here once and decides, for
        /// the life of the form, which add icon, pictures and permission checks apply.
        /// </summary>
        public TankMaintenance_Form(EZPstatus EZPstatus, TankDevices.TankDeviceDescriptor whichTank) {
            InitializeComponent();
            m_EZPstatus             = EZPstatus;
            m_whichTank              = whichTank;
            m_whichMaterialKind = m_whichTank.GetMaterialKind();
			// Global images
			if (m_images == null) {
            	// Slots follow the c_ constants: literal indices 0 to 10 match c_TankStatusUnknown
            	// through c_PlaceBarcode, and the rest use the constants by name, so all
            	// c_imageCount slots are assigned.
            	m_images = new Image[c_imageCount];
                m_images[0] = global::CallaLio.Properties.Resources.TankNeutral_48X48;
                m_images[1] = global::CallaLio.Properties.Resources.Unit_Chk_158X96;
                m_images[2] = global::CallaLio.Properties.Resources.TankBlu_Cvr_158x96;
                m_images[3] = global::CallaLio.Properties.Resources.TankRed_Cvr_158x96;
                m_images[4] = global::CallaLio.Properties.Resources.TankBluDipStick_158x96;
                m_images[5] = global::CallaLio.Properties.Resources.TankRedDipStick_158x96;
                m_images[6] = global::CallaLio.Properties.Resources.Tanks_MaterialAddBlu_158X96;
                m_images[7] = global::CallaLio.Properties.Resources.Tanks_MaterialAddRed_158X96;
                m_images[8] = global::CallaLio.Properties.Resources.Tanks_PeelBarcodeBlu_158X96;
                m_images[9] = global::CallaLio.Properties.Resources.Tanks_PeelBarcodeRed_158X96;
                m_images[10] = global::CallaLio.Properties.Resources.Tanks_PlaceBarcode_158X96;
                m_images[c_CloseCover] = global::CallaLio.Properties.Resources.Cover_UserClose_158x96;
                m_images[c_BusyPleaseWait1] = global::CallaLio.Properties.Resources.Printer_StatusBusy1_158X96;
                m_images[c_BusyPleaseWait2] = global::CallaLio.Properties.Resources.Printer_StatusBusy2_158X96;
                m_images[c_NotAtTemperatureBld] = global::CallaLio.Properties.Resources.TankBlu_NotAtTemperature_158x96;
                m_images[c_NotAtTemperatureSpt] = global::CallaLio.Properties.Resources.TankRed_NotAtTemperature_158x96;
                m_images[c_CoverOpenFailed] = global::CallaLio.Properties.Resources.Cover_UnableToOpen_158X96;
			}
        }

        /// <summary>
        /// Reads the tank height, lays out the overlapping controls and configures the tank icon
        /// and depth entry for the material kind. It then centres the window and runs one update
        /// before starting the timer, so pictures and icon states are set before any tick.
        /// </summary>
        private void TankDeviceProperties_Form_Load(object sender, EventArgs e) {
            this.SuspendLayout();
            m_maxDepth_mils = m_whichTank.GetTankHeightFull_mils();
            // prepare screen for user use
            CoverBroken_iconClickable_UC.Location = ReadyToReadBarcode_iconClickable_UC.Location;
            // With the broken-cover icon moved onto the Ready icon's spot, sending Ready back lets
            // the warning cover it when shown. The add and calibration panels are then stacked on
            // the action panel so whichever is brought to front hides it.
            ReadyToReadBarcode_iconClickable_UC.SendToBack();
            AddMaterial_panel.Location = TankMaintenanceAction_panel.Location;
            DepthCalibration_panel.Location = TankMaintenanceAction_panel.Location;
            AddMaterialSupport_iconClickable_UC.Location = AddMaterialBuild_iconClickable_UC.Location;

            tankStatusIcon_tankDevice_UC.DeviceSetBGcolor();
            tankStatusIcon_tankDevice_UC.StatusIcon = MiniStatus_UC.MiniStatus_t.Automatic;
            tankStatusIcon_tankDevice_UC.DeviceName = m_whichTank.GetName();
			// Only build and support kinds make one add icon visible. Any other kind leaves both
			// add icons' visibility unchanged (UpdateAllData keeps them disabled) and shows the
			// unknown-tank picture.
			switch (m_whichMaterialKind) { 
                case MaterialKind_t.BuildMaterial:
                m_imageIndex = c_TankBuild;
                tankStatusIcon_tankDevice_UC.MaterialKind = MaterialKind_t.BuildMaterial;
                AddMaterialBuild_iconClickable_UC.Visible = true;
                AddMaterialSupport_iconClickable_UC.Visible = false;
					break;
				case MaterialKind_t.SupportMaterial:
                m_imageIndex = c_TankSupport;
                tankStatusIcon_tankDevice_UC.MaterialKind = MaterialKind_t.SupportMaterial;
                AddMaterialSupport_iconClickable_UC.Visible = true;
                AddMaterialBuild_iconClickable_UC.Visible = false;
					break;
				default:
                    m_imageIndex = c_TankStatusUnknown;
                    tankStatusIcon_tankDevice_UC.MaterialKind = MaterialKind_t.UnspecifiedMaterial;
					break;
			}
            TankExplanation_label.Text = "";
            CoverBroken_iconClickable_UC.Visible = false;
            // The depth readout is shown only in engineering mode, checked once at Load.
            MaterialDepthDebug_label.Visible = m_EZPstatus.GetPrinterStatus().GetEngineeringMode();
            // Dpeth Calibration stuff
            m_unitsInches = true;
            // The flag is set before the radio buttons, so the CheckedChanged this fires finds
            // inches already selected and changes nothing.
            UnitsSelect_in_Button.Checked = m_unitsInches;
            UnitsSelect_cm_Button.Checked = (m_unitsInches == false);

            MeasuredTankDepth_UserEntry_UC.Units = m_unitsInches ? "in" : "cm";
            MeasuredTankDepth_UserEntry_UC.ImpliedDecimalPt = true;
            MeasuredTankDepth_UserEntry_UC.Minimum = 0;
            // Entry values are tenths of the chosen unit with an implied decimal point: a 5000-mil
            // (5.0 in) tank gives a maximum of 50, shown as 5.0.
            MeasuredTankDepth_UserEntry_UC.Maximum = m_maxDepth_mils / 100;

            // Registers the method that turns an accepted entry into a calibration command.
            MeasuredTankDepth_UserEntry_UC.SetUserEnteredValueCallback(TankDepth_UserEnteredValue);
			// center window on the main screen
			Point mainFormScreenLocation = m_EZPstatus.GetPrimaryScreenLocation();
			Size mainFormScreenSize = m_EZPstatus.GetPrimaryScreenSize();
			Size formSize = Size;
            // Centres on the primary screen: a screen at x 0 that is 800 wide and a form 440 wide
            // give x = 0 + (800 - 440) / 2 = 180.
            Location = new Point(mainFormScreenLocation.X + (mainFormScreenSize.Width - formSize.Width) / 2,
							mainFormScreenLocation.Y + (mainFormScreenSize.Height - formSize.Height) / 2);
            UpdateAllData();
            // The timer starts only after the first update, so every later change comes from ticks
            // and clicks.
            UpdateTankProperties_timer.Enabled = true;
            this.ResumeLayout();
        }

        public bool OwnedBySystemStateForm {
            get { return m_ownedBySystemStateForm; }
            set { m_ownedBySystemStateForm = value; }
        }

        /// <summary>
        /// Stops the timer first so no tick runs into a closed form; the tick handler also checks
        /// IsDisposed for a tick already queued.
        /// </summary>
        public void CloseOutForm() {
            UpdateTankProperties_timer.Enabled = false;
			Close();
			Dispose();
		}
        
        /// <summary>
        /// Picks m_imageIndex. With no sequence running, it follows state in priority order: failed
        /// cover, then tanks not at temperature, then the dip-stick picture while the calibration
        /// panel is up, else the plain tank. With a sequence running, it keeps the current picture
        /// and moves one step each time the counter reaches 1000 / Interval ticks.
        /// </summary>
        private void UserInstructionPictureHandling(bool coverBroken) {
            if (m_bigPictureSwapCounter < 0) {
                bool tempReady = m_EZPstatus.GetThermalDevices().MaterialTanks.GetTempReady();
                if (coverBroken == true) {
                    m_imageIndex = c_CoverOpenFailed;
                }
                else {
                    if (tempReady == false) {
                        switch (m_whichMaterialKind) {
                            case MaterialKind_t.BuildMaterial:
                                m_imageIndex = c_NotAtTemperatureBld;
                                break;
                            case MaterialKind_t.SupportMaterial:
                                m_imageIndex = c_NotAtTemperatureSpt;
                                break;
                            default:
                                m_imageIndex = c_TankStatusUnknown;
                                break;
                        }
                    }
                    else {
                        bool depthCalPanelVisible = DepthCalibration_panel.Visible;
                        switch (m_whichMaterialKind) {
                            case MaterialKind_t.BuildMaterial:
                                m_imageIndex = depthCalPanelVisible ? c_DipStickBuild : c_TankBuild;
                                break;
                            case MaterialKind_t.SupportMaterial:
                                m_imageIndex = depthCalPanelVisible ? c_DipStickSupport : c_TankSupport;
                                break;
                            default:
                                m_imageIndex = c_TankStatusUnknown;
                                break;
                        }
                    }
                }
            }
            // At the 250 ms interval this threshold is 4. The tick bumps the counter before this
            // runs, so after an add click sets it to 0 the first step appears on the fourth tick,
            // one second later.
            if (m_bigPictureSwapCounter >= (1000 / UpdateTankProperties_timer.Interval)) {
                m_bigPictureSwapCounter = 0;
                bool barcodesSupported = m_EZPstatus.GetTankDevices().GetMaterialBarcodesSupported();
                // Trace for a build add with barcodes: 10 becomes 11 (peel), then 12 (place), 13
                // (add), 14 (close cover), 15 (blank) and back to 10. This loops until Ready moves
                // the step to 30. Without barcode support the first two steps show the add picture
                // instead.
                switch (++m_addMaterialHieroglphicIndex) {
                    case 11:
                        m_imageIndex = barcodesSupported ? c_PeelBarcodeBuild : c_AddMaterialBuild;
                        break;
                    case 12:
                        m_imageIndex = barcodesSupported ? c_PlaceBarcode : c_AddMaterialBuild;
                        break;
                    case 13:
                        m_imageIndex = c_AddMaterialBuild;
                        break;
                    case 14:
                        m_imageIndex = c_CloseCover;
                        break;
                    case 15:
                        m_imageIndex = c_NoImage;
                        m_addMaterialHieroglphicIndex = c_buildMaterialFirstStep;
                        break;
                    case 21:
                        m_imageIndex = barcodesSupported ? c_PeelBarcodeSupport : c_AddMaterialSupport;
                        break;
                    case 22:
                        m_imageIndex = barcodesSupported ? c_PlaceBarcode : c_AddMaterialSupport;
                        break;
                    case 23:
                        m_imageIndex = c_AddMaterialSupport;
                        break;
                    case 24:
                        m_imageIndex = c_CloseCover;
                        break;
                    case 25:
                        m_imageIndex = c_NoImage;
                        m_addMaterialHieroglphicIndex = c_supportMaterialFirstStep;
                        break;
                    case 31:
                    case 33:
                    case 35:
                    case 37:
                    case 39:
                        m_imageIndex = c_BusyPleaseWait1;
                        break;
                    case 32:
                    case 34:
                    case 36:
                    case 38:
                    case 40:
                        m_imageIndex = c_BusyPleaseWait2;
                        // While calibration stays disabled, even steps reset to 30, so the two
                        // busy pictures alternate. Once it is enabled the steps run on to 41.
                        if (TankLevelCalibration_iconClickable_UC.Enabled == false) {
                            m_addMaterialHieroglphicIndex = c_waitForSystemFirstStep; // start the above pictures over
                        }
                        break;
                    // Step 41 shows the plain tank. The next advance reaches the default case,
                    // which ends the sequence and hands the picture back to state.
                    case 41:
                        switch (m_whichMaterialKind) {
                            case MaterialKind_t.BuildMaterial:
                                m_imageIndex = c_TankBuild;
                                break;
                            case MaterialKind_t.SupportMaterial:
                                m_imageIndex = c_TankSupport;
                                break;
                            default:
                                m_imageIndex = c_TankStatusUnknown;
                                break;
                        }
                        break;
                    // Any step not listed, such as 42, ends the sequence by resetting both the
                    // step and the counter to -1.
                    default:
                        m_addMaterialHieroglphicIndex = -1;
                        m_bigPictureSwapCounter = -1;
                        break;
                } // end of switch statement
            } // end of swap counter active
        }

        /// <summary>
        /// Runs once per tick and once at Load. It reads cover, temperature and permission state,
        /// refreshes labels, picks the picture and sets each icon's Enabled state. For build and
        /// support tanks the switch at the end sets the add icon again, so the add icons end up
        /// following that switch.
        /// </summary>
        private void UpdateAllData() {
            this.SuspendLayout();
            bool coverBroken    = (m_EZPstatus.GetPrinterStatus().GetCoverState() == PrinterStatus.CoverState_t.CoverFailedToOpen);
            string explanation  = "";
            bool tempReady      = m_EZPstatus.GetThermalDevices().MaterialTanks.GetTempReady();
            // While an add is pending the tank icon shows UserIntervention instead of the measured
            // level.
            tankStatusIcon_tankDevice_UC.TankLevel   = m_addMaterialUserInteractionRequired ? TankDevices.MaterialLevel_t.UserIntervention : m_whichTank.GetMaterialLevel();
            // Last-added date, brand and barcode are refreshed only when GetDirtyData returns
            // true. The barcode label shows only when barcodes are supported.
            if (m_EZPstatus.GetTankDevices().GetDirtyData(ref m_dirtyDataCount) == true) {
                LastAddedDate_label.Text   = m_whichTank.GetMaterialAddedDate();
                LastAddedBrand_label.Text  = m_whichTank.GetMaterialAddedBrandStr();
                LastAddedCode_label.Text   = m_whichTank.GetMaterialAddedBarcode();
                LastAddedCode_label.Visible   = m_EZPstatus.GetTankDevices().GetMaterialBarcodesSupported();
                if (m_EZPstatus.GetPrinterStatus().GetEngineeringMode()) {
                    // Depth readout in inches and percent: 4250 mils gives 4.25 inches.
                    MaterialDepthDebug_label.Text   = String.Format("({0:F2}\" {1}%)", m_whichTank.GetMaterialDepth_mils()/1000F, m_whichTank.GetMaterialDepth_percent());
                } 
            }

            UserInstructionPictureHandling(coverBroken);
            // Repaints only when the picture slot changes, so a steady picture costs no redraw
            // each tick.
            if (m_imageIndexLast != m_imageIndex) {
                m_imageIndexLast = m_imageIndex;
                Invalidate();
            }

            // A failed cover outranks the temperature message. With neither, the explanation is
            // empty, and the label is written only when the text changes.
            if (coverBroken == true) {
                explanation = "Cover failed to open.";
            } else if (tempReady == false) {
                explanation = "Material tanks not at temperature.";
			}
            if (m_explanationText != explanation) {
                TankExplanation_label.Text = m_explanationText = explanation;
            }
            // manage the reenabling of the buttons on timeout... maybe
            if (m_iconReenableTimer >= 0) {
                // Counts down to -1 and stays there. After Open sets 10, the icon is re-evaluated
                // from permission on the tenth tick after the click, about 2.5 s later.
                --m_iconReenableTimer;
            }
            if (m_iconReenableTimer <= 0) {
                OpenCover_iconClickable_UC.Enabled = m_EZPstatus.GetSystemCoverOpenAllowed();
            }
            if (m_addIconReenableTimer >= 0) {
                --m_addIconReenableTimer;
            }
            // An add click sets this countdown to 7200 ticks (30 minutes at 250 ms); until it runs
            // out the add icons stay disabled.
            if (m_addIconReenableTimer <= 0) {
                if (m_whichMaterialKind == MaterialKind_t.BuildMaterial) {
                    AddMaterialBuild_iconClickable_UC.Enabled = m_EZPstatus.GetSystemAddBuildMaterialAllowed();
                }
                else if (m_whichMaterialKind == MaterialKind_t.SupportMaterial) {
                    AddMaterialSupport_iconClickable_UC.Enabled = m_EZPstatus.GetSystemAddBuildMaterialAllowed();
                }
            }
            CoverBroken_iconClickable_UC.Visible        = coverBroken;
            bool jetCheckAllowed = m_EZPstatus.GetSystemJetMaintBldAllowed();
            // Ready can be pressed only once the cover has been seen open since the last add or
            // calibrate click and opening is still allowed.
            ReadyToReadBarcode_iconClickable_UC.Enabled = m_coverHasBeenOpened && m_EZPstatus.GetSystemCoverOpenAllowed();
            // The depth entry is re-enabled on every tick.
            MeasuredTankDepth_UserEntry_UC.Enabled      = true;
            switch (m_whichMaterialKind) {
                case MaterialKind_t.BuildMaterial:
                    // Adding is offered only when the system allows it, the cover has not failed
                    // and the add countdown has run out.
                    bool addMaterialSensibleB   = m_EZPstatus.GetSystemAddBuildMaterialAllowed() && (coverBroken == false);
                    bool tankCalSensibleB       = m_EZPstatus.GetSystemCalBuildTankAllowed();
                    AddMaterialBuild_iconClickable_UC.Enabled = addMaterialSensibleB && !(m_addIconReenableTimer > 0);
                    TankLevelCalibration_iconClickable_UC.Enabled = tankCalSensibleB;
                    break;
                case MaterialKind_t.SupportMaterial:
                    bool addMaterialSensibleS   = m_EZPstatus.GetSystemAddSupportMaterialAllowed() && (coverBroken == false);
                    bool tankCalSensibleS       = m_EZPstatus.GetSystemCalSupportTankAllowed();
                    AddMaterialSupport_iconClickable_UC.Enabled = addMaterialSensibleS && !(m_addIconReenableTimer > 0);
                    TankLevelCalibration_iconClickable_UC.Enabled = tankCalSensibleS;
                    break;
                // Unknown material: every action icon stays disabled.
                default:
                    AddMaterialBuild_iconClickable_UC.Enabled = false;
                    AddMaterialSupport_iconClickable_UC.Enabled = false;
                    TankLevelCalibration_iconClickable_UC.Enabled= false;
                    break;
			}
            this.ResumeLayout();
        }
		
		/// <summary>
		/// Returns early after disposal and drops re-entrant ticks. Otherwise it latches the
		/// cover-opened flag, advances any running sequence counter, then runs the full update.
		/// </summary>
		private void UpdateTankProperties_timer_Tick(object sender, EventArgs e) {
			if (IsDisposed == true) {
				// sometimes when closing the form, a tick slips by this point.
				UpdateTankProperties_timer.Enabled = false;
				return;
			}
			if (m_timerTickActive == false) {
				m_timerTickActive = true;
				if (m_coverHasBeenOpened == false) {
					// Latches: once the printer reports the cover open, later closed reports do
					// not clear it.
					m_coverHasBeenOpened    = m_EZPstatus.GetPrinterStatus().GetCoverOpen();
				}
                if (m_bigPictureSwapCounter >= 0) {
                    m_bigPictureSwapCounter++;
                }
				UpdateAllData();
				m_timerTickActive   = false;
			} else {
				m_updateTimerMultipleHitCount++;
			}

		}

        /// <summary>
        /// Draws only the chosen picture, at the top-left of the hidden footprint panel, which
        /// reserves its place in the layout. No image or an out-of-range slot draws nothing, and a
        /// drawing exception is stored rather than thrown.
        /// </summary>
        protected override void OnPaint(PaintEventArgs e) {
            if ((m_images != null) && (m_imageIndex >= 0) && (m_imageIndex < c_imageCount)) {
				try {
                    if (m_images[m_imageIndex] != null) {
                        e.Graphics.DrawImage(m_images[m_imageIndex], imageFootprint_panel.Left, imageFootprint_panel.Top);
                    }
				} catch (Exception ex) {
					m_exceptionMessage = ex.ToString();
				}
			}
        }
        /// <summary>
        /// Receives the accepted entry in tenths of the current unit. In inches, 52 becomes 52 *
        /// 100 = 5200 mils. In centimetres, 132 becomes 132 * 10000 / 254 = 5196 mils after
        /// truncation. Focus moves to Done, and the panel is hidden after the calibrate command is
        /// sent.
        /// </summary>
        public void TankDepth_UserEnteredValue(int userValueX10) {
            Done_iconClickable_UC.Focus();
            MeasuredTankDepth_UserEntry_UC.Enabled = false;
            int tankLevelCommanded_mils = (m_unitsInches == true) ? (userValueX10 * 100) : ((userValueX10 * 10000)/254);
            m_EZPstatus.CmdTankLevelCalibrate(m_whichMaterialKind, tankLevelCommanded_mils);
            DepthCalibration_panel.Visible = false;
        }
        

        private void Done_iconClickable_UC_Click(object sender, EventArgs e) {
            CloseOutForm();
        }

        /// <summary>
        /// Switches the entry to tenths of an inch and recomputes the maximum and the starting
        /// value from the tank's current depth. A repeat event while already in inches does
        /// nothing.
        /// </summary>
        private void UnitsSelect_in_Button_CheckedChanged(object sender, EventArgs e) {
            if (m_unitsInches == false) {
                m_unitsInches = true;
                MeasuredTankDepth_UserEntry_UC.Maximum = (m_maxDepth_mils / 100);
                MeasuredTankDepth_UserEntry_UC.InitValue = (m_whichTank.GetMaterialDepth_mils() / 100);
                MeasuredTankDepth_UserEntry_UC.Units = "in";
           }
        }

        /// <summary>
        /// Tenths of a centimetre are mils * 254 / 10000, so 5000 mils gives 127, shown as 12.7 cm.
        /// </summary>
        private void UnitsSelect_cm_Button_CheckedChanged(object sender, EventArgs e) {
            if (m_unitsInches == true) {
                m_unitsInches = false;
                MeasuredTankDepth_UserEntry_UC.Maximum = ((m_maxDepth_mils * 254) / 10000);
                MeasuredTankDepth_UserEntry_UC.InitValue = ((m_whichTank.GetMaterialDepth_mils() * 254) / 10000);
                MeasuredTankDepth_UserEntry_UC.Units = "cm";
            }
        }

        /// <summary>
        /// Opens the cover and holds the Open icon for two ticks. It shows the depth panel with the
        /// dip-stick picture and seeds the entry with the current depth in the selected unit.
        /// Clearing the cover flag keeps Ready disabled until the cover is seen open again.
        /// </summary>
        private void TankLevelCalibration_iconClickable_UC_Click(object sender, EventArgs e) {
            this.SuspendLayout();
            MeasuredTankDepth_UserEntry_UC.Enabled = true;
            m_coverHasBeenOpened        = false;
            m_EZPstatus.CmdCoverOpen();
            m_iconReenableTimer							= 2;
            DepthCalibration_panel.Visible              = true;
            DepthCalibration_panel.BringToFront();
            switch (m_whichMaterialKind) {
                case MaterialKind_t.BuildMaterial:
                    m_imageIndex = c_DipStickBuild;
                    break;
                case MaterialKind_t.SupportMaterial:
                    m_imageIndex = c_DipStickSupport;
                    break;
                default:
                    m_imageIndex = c_TankStatusUnknown;
                    break;
            }
            // set the init value for the depth
            if(m_unitsInches==true){
                MeasuredTankDepth_UserEntry_UC.InitValue = (int)(m_whichTank.GetMaterialDepth_mils() / 100);
            } else {
                MeasuredTankDepth_UserEntry_UC.InitValue = (int)(m_whichTank.GetMaterialDepth_mils() * 254 / 10000);
            }
            
        }

        /// <summary>
        /// Starts a build add. It asks the system for an add, disables the add, Open and Ready
        /// icons, shows the add panel, flags user interaction and starts the build picture sequence
        /// at step 10 with the counter at 0. Open's own countdown is not set here, so the next tick
        /// re-evaluates it from permission.
        /// </summary>
        private void AddMaterialBuild_iconClickable_UC_Click(object sender, EventArgs e) {
            // 30 minutes in ticks: 30 * 60 * 1000 / 250 = 7200.
            m_addIconReenableTimer              = 30 * 60 * 1000 / UpdateTankProperties_timer.Interval;
			OpenCover_iconClickable_UC.Enabled  = false;
            AddMaterialBuild_iconClickable_UC.Enabled = false;
            ReadyToReadBarcode_iconClickable_UC.Enabled = false;
            m_coverHasBeenOpened = false;
            AddMaterial_panel.BringToFront();
            AddMaterial_panel.Visible = true;
            m_addMaterialUserInteractionRequired = true;
            m_addMaterialHieroglphicIndex = c_buildMaterialFirstStep; // number points to first image in series for build tank. 
            m_bigPictureSwapCounter = 0;
            m_EZPstatus.CmdMaterialAddRequested(MaterialKind_t.BuildMaterial);
        }

        /// <summary>
        /// Same as the build add but for support material, with the picture sequence starting at
        /// step 20.
        /// </summary>
        private void AddMaterialSupport_iconClickable_UC_Click(object sender, EventArgs e) {
            m_addIconReenableTimer                      = 30 * 60 * 1000 / UpdateTankProperties_timer.Interval;
			OpenCover_iconClickable_UC.Enabled          = false;
            AddMaterialSupport_iconClickable_UC.Enabled = false;
            ReadyToReadBarcode_iconClickable_UC.Enabled = false;
            m_coverHasBeenOpened = false;
            AddMaterial_panel.BringToFront();
            AddMaterial_panel.Visible = true;
            m_addMaterialUserInteractionRequired = true;
            m_addMaterialHieroglphicIndex = c_supportMaterialFirstStep;
            m_bigPictureSwapCounter = 0;
            m_EZPstatus.CmdMaterialAddRequested(MaterialKind_t.SupportMaterial);
        }

        /// <summary>
        /// Shows a non-modal cover-failure notice with its Done icon visible; this form keeps
        /// running behind it.
        /// </summary>
        private void CoverBroken_iconClickable_UC_Click(object sender, EventArgs e) {
            this.SuspendLayout();
            UserNotice_Form newDialog = new UserNotice_Form(m_EZPstatus, UserNotice_Form.NoticeKind_t.CoverOpenFailed, null, 5);
            newDialog.DoneIconVisible = true;
            newDialog.Show();
            this.ResumeLayout();
        }

        /// <summary>
        /// Finishes an add. It reports the barcode placed for this tank's kind (unspecified for an
        /// unknown tank), hides the add panel and drops the UserIntervention level. It then moves
        /// the picture sequence to the waiting steps from 30, while the counter keeps running from
        /// the add click.
        /// </summary>
        private void ReadyToReadBarcode_iconClickable_UC_Click(object sender, EventArgs e) {
            MaterialKind_t whichMaterial = MaterialKind_t.UnspecifiedMaterial;
            ReadyToReadBarcode_iconClickable_UC.Enabled = false;
            switch (m_whichMaterialKind) {
                case MaterialKind_t.BuildMaterial:
                    m_imageIndex = c_TankBuild;
                    whichMaterial = MaterialKind_t.BuildMaterial;
                    break;
                case MaterialKind_t.SupportMaterial:
                    m_imageIndex = c_TankSupport;
                    whichMaterial = MaterialKind_t.SupportMaterial;
                    break;
                default:
                    m_imageIndex = c_TankStatusUnknown;
                    break;
			}
            m_addMaterialUserInteractionRequired = false;
            m_EZPstatus.CmdMaterialBarcodePlaced(whichMaterial);
            AddMaterial_panel.Visible = false;
            m_addMaterialHieroglphicIndex = c_waitForSystemFirstStep;
        }

        private void TankInfo_iconClickable_UC_Click(object sender, EventArgs e) {

        }

        /// <summary>
        /// The tank icon doubles as a help button. During an add it shows the sticker instructions
        /// and moves Ready 5 px to their right, at x = 3 + 257 + 5 = 265 with the designer sizes;
        /// otherwise it hides them.
        /// </summary>
        private void tankStatusIcon_tankDevice_UC_Click(object sender, EventArgs e) {
			// overloaded functionality
			if (m_addMaterialUserInteractionRequired == true) {
                // show the instructions and move the ready icon just right of them
                PlaceBarcodeSticker_label.Visible = true;
                ReadyToReadBarcode_iconClickable_UC.Location = new Point(PlaceBarcodeSticker_label.Location.X + PlaceBarcodeSticker_label.Size.Width + 5, PlaceBarcodeSticker_label.Location.Y);
            }
            else {
                PlaceBarcodeSticker_label.Visible = false;
            }
		}

        /// <summary>
        /// Asks the system to open the cover and keeps Open disabled for 10 ticks, 2.5 s at 250 ms.
        /// </summary>
        private void OpenCover_iconClickable_UC_Click(object sender, EventArgs e) {
            OpenCover_iconClickable_UC.Enabled = false;
            m_EZPstatus.CmdCoverOpen();
            m_iconReenableTimer = 10;
        }

        /// <summary>
        /// Builds the controls. The 250 ms timer interval set here is the unit of every tick count
        /// in this form. The add and calibration panels start hidden, and Done closes the form on
        /// both click and double click.
        /// </summary>
        private void InitializeComponent() {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(TankMaintenance_Form));
            this.CalibrationTitle_label = new System.Windows.Forms.Label();
            this.UpdateTankProperties_timer = new System.Windows.Forms.Timer();
            this.DepthCalibration_panel = new System.Windows.Forms.Panel();
            this.MeasuredTankDepth_UserEntry_UC = new UserEntry_UC();
            this.MeasuredTankDepthTitle_label = new System.Windows.Forms.Label();
            this.UnitsSelect_cm_Button = new System.Windows.Forms.RadioButton();
            this.UnitsSelect_in_Button = new System.Windows.Forms.RadioButton();
            this.AddMaterial_panel = new System.Windows.Forms.Panel();
            this.PlaceBarcodeSticker_label = new System.Windows.Forms.Label();
            this.CoverBroken_iconClickable_UC = new IconClickable_UC();
            this.ReadyToReadBarcode_iconClickable_UC = new IconClickable_UC();
            this.imageFootprint_panel = new System.Windows.Forms.Panel();
            this.MaterialDepthDebug_label = new System.Windows.Forms.Label();
            this.separator_panel = new System.Windows.Forms.Panel();
            this.TankMaintenanceAction_panel = new System.Windows.Forms.Panel();
            this.TankLevelCalibration_iconClickable_UC = new IconClickable_UC();
            this.AddMaterialBuild_iconClickable_UC = new IconClickable_UC();
            this.TankInfo_iconClickable_UC = new IconClickable_UC();
            this.AddMaterialSupport_iconClickable_UC = new IconClickable_UC();
            this.LastAddedCode_label = new System.Windows.Forms.Label();
            this.LastAddedDate_label = new System.Windows.Forms.Label();
            this.LastAddedBrand_label = new System.Windows.Forms.Label();
            this.TankExplanation_label = new System.Windows.Forms.Label();
            this.BarcodeNumberTitle_label = new System.Windows.Forms.Label();
            this.OpenCover_iconClickable_UC = new IconClickable_UC();
            this.tankStatusIcon_tankDevice_UC = new TankDevice_UC();
            this.Done_iconClickable_UC = new IconClickable_UC();
            this.DepthCalibration_panel.SuspendLayout();
            this.AddMaterial_panel.SuspendLayout();
            this.TankMaintenanceAction_panel.SuspendLayout();
            this.SuspendLayout();
            // 
            // CalibrationTitle_label
            // 
            this.CalibrationTitle_label.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Bold | System.Drawing.FontStyle.Italic);
            this.CalibrationTitle_label.Location = new System.Drawing.Point(8, 3);
            this.CalibrationTitle_label.Name = "CalibrationTitle_label";
            this.CalibrationTitle_label.Size = new System.Drawing.Size(109, 20);
            this.CalibrationTitle_label.Text = "Calibration";
            // 
            // UpdateTankProperties_timer
            // 
            this.UpdateTankProperties_timer.Interval = 250;
            this.UpdateTankProperties_timer.Tick += new System.EventHandler(this.UpdateTankProperties_timer_Tick);
            // 
            // DepthCalibration_panel
            // 
            this.DepthCalibration_panel.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left;
            this.DepthCalibration_panel.BackColor = System.Drawing.Color.Ivory;
            this.DepthCalibration_panel.Controls.Add(this.MeasuredTankDepth_UserEntry_UC);
            this.DepthCalibration_panel.Controls.Add(this.MeasuredTankDepthTitle_label);
            this.DepthCalibration_panel.Controls.Add(this.UnitsSelect_cm_Button);
            this.DepthCalibration_panel.Controls.Add(this.UnitsSelect_in_Button);
            this.DepthCalibration_panel.Controls.Add(this.CalibrationTitle_label);
            this.DepthCalibration_panel.Location = new System.Drawing.Point(69, 185);
            this.DepthCalibration_panel.Name = "DepthCalibration_panel";
            this.DepthCalibration_panel.Size = new System.Drawing.Size(347, 80);
            this.DepthCalibration_panel.Visible = false;
            // 
            // MeasuredTankDepth_UserEntry_UC
            // 
            this.MeasuredTankDepth_UserEntry_UC.BackColor = System.Drawing.Color.Ivory;
            this.MeasuredTankDepth_UserEntry_UC.ImpliedDecimalPt = true;
            this.MeasuredTankDepth_UserEntry_UC.InitValue = 0;
            this.MeasuredTankDepth_UserEntry_UC.Location = new System.Drawing.Point(138, 5);
            this.MeasuredTankDepth_UserEntry_UC.Maximum = 100;
            this.MeasuredTankDepth_UserEntry_UC.Minimum = 0;
            this.MeasuredTankDepth_UserEntry_UC.Name = "MeasuredTankDepth_UserEntry_UC";
            this.MeasuredTankDepth_UserEntry_UC.Size = new System.Drawing.Size(186, 70);
            this.MeasuredTankDepth_UserEntry_UC.TabIndex = 47;
            this.MeasuredTankDepth_UserEntry_UC.Units = "";
            // 
            // MeasuredTankDepthTitle_label
            // 
            this.MeasuredTankDepthTitle_label.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Bold);
            this.MeasuredTankDepthTitle_label.Location = new System.Drawing.Point(15, 33);
            this.MeasuredTankDepthTitle_label.Name = "MeasuredTankDepthTitle_label";
            this.MeasuredTankDepthTitle_label.Size = new System.Drawing.Size(118, 19);
            this.MeasuredTankDepthTitle_label.Text = "Measured Depth:";
            this.MeasuredTankDepthTitle_label.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // UnitsSelect_cm_Button
            // 
            this.UnitsSelect_cm_Button.Location = new System.Drawing.Point(84, 55);
            this.UnitsSelect_cm_Button.Name = "UnitsSelect_cm_Button";
            this.UnitsSelect_cm_Button.Size = new System.Drawing.Size(50, 20);
            this.UnitsSelect_cm_Button.TabIndex = 44;
            this.UnitsSelect_cm_Button.TabStop = false;
            this.UnitsSelect_cm_Button.Text = "cm";
            this.UnitsSelect_cm_Button.CheckedChanged += new System.EventHandler(this.UnitsSelect_cm_Button_CheckedChanged);
            // 
            // UnitsSelect_in_Button
            // 
            this.UnitsSelect_in_Button.Location = new System.Drawing.Point(16, 55);
            this.UnitsSelect_in_Button.Name = "UnitsSelect_in_Button";
            this.UnitsSelect_in_Button.Size = new System.Drawing.Size(50, 20);
            this.UnitsSelect_in_Button.TabIndex = 43;
            this.UnitsSelect_in_Button.TabStop = false;
            this.UnitsSelect_in_Button.Text = "inch";
            this.UnitsSelect_in_Button.CheckedChanged += new System.EventHandler(this.UnitsSelect_in_Button_CheckedChanged);
            // 
            // AddMaterial_panel
            // 
            this.AddMaterial_panel.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left;
            this.AddMaterial_panel.BackColor = System.Drawing.Color.Ivory;
            this.AddMaterial_panel.Controls.Add(this.PlaceBarcodeSticker_label);
            this.AddMaterial_panel.Controls.Add(this.CoverBroken_iconClickable_UC);
            this.AddMaterial_panel.Controls.Add(this.ReadyToReadBarcode_iconClickable_UC);
            this.AddMaterial_panel.Location = new System.Drawing.Point(53, 211);
            this.AddMaterial_panel.Name = "AddMaterial_panel";
            this.AddMaterial_panel.Size = new System.Drawing.Size(340, 80);
            this.AddMaterial_panel.Visible = false;
            // 
            // PlaceBarcodeSticker_label
            // 
            this.PlaceBarcodeSticker_label.Location = new System.Drawing.Point(3, 5);
            this.PlaceBarcodeSticker_label.Name = "PlaceBarcodeSticker_label";
            this.PlaceBarcodeSticker_label.Size = new System.Drawing.Size(257, 72);
            this.PlaceBarcodeSticker_label.Text = "Remove and place the barcode sticker on the center of the paper, add the material stick to the tank and re-cap, close cover, then press ready.";
            this.PlaceBarcodeSticker_label.Visible = false;
            // 
            // CoverBroken_iconClickable_UC
            // 
            this.CoverBroken_iconClickable_UC.BackColor = System.Drawing.Color.Ivory;
            this.CoverBroken_iconClickable_UC.DisabledImage = null;
            this.CoverBroken_iconClickable_UC.EnabledImage = ((System.Drawing.Image)(resources.GetObject("CoverBroken_iconClickable_UC.EnabledImage")));
            this.CoverBroken_iconClickable_UC.GrayscaleLevel = 3;
            this.CoverBroken_iconClickable_UC.IconName = "";
            this.CoverBroken_iconClickable_UC.IconNameVisible = true;
            this.CoverBroken_iconClickable_UC.Location = new System.Drawing.Point(138, 8);
            this.CoverBroken_iconClickable_UC.Name = "CoverBroken_iconClickable_UC";
            this.CoverBroken_iconClickable_UC.Size = new System.Drawing.Size(64, 64);
            this.CoverBroken_iconClickable_UC.TabIndex = 99;
            this.CoverBroken_iconClickable_UC.TransparentColor = System.Drawing.Color.White;
            this.CoverBroken_iconClickable_UC.Visible = false;
            this.CoverBroken_iconClickable_UC.Click += new System.EventHandler(this.CoverBroken_iconClickable_UC_Click);
            // 
            // ReadyToReadBarcode_iconClickable_UC
            // 
            this.ReadyToReadBarcode_iconClickable_UC.BackColor = System.Drawing.Color.Ivory;
            this.ReadyToReadBarcode_iconClickable_UC.DisabledImage = ((System.Drawing.Image)(resources.GetObject("ReadyToReadBarcode_iconClickable_UC.DisabledImage")));
            this.ReadyToReadBarcode_iconClickable_UC.EnabledImage = ((System.Drawing.Image)(resources.GetObject("ReadyToReadBarcode_iconClickable_UC.EnabledImage")));
            this.ReadyToReadBarcode_iconClickable_UC.GrayscaleLevel = 3;
            this.ReadyToReadBarcode_iconClickable_UC.IconName = "Ready";
            this.ReadyToReadBarcode_iconClickable_UC.IconNameVisible = true;
            this.ReadyToReadBarcode_iconClickable_UC.Location = new System.Drawing.Point(110, 8);
            this.ReadyToReadBarcode_iconClickable_UC.Name = "ReadyToReadBarcode_iconClickable_UC";
            this.ReadyToReadBarcode_iconClickable_UC.Size = new System.Drawing.Size(64, 64);
            this.ReadyToReadBarcode_iconClickable_UC.TabIndex = 37;
            this.ReadyToReadBarcode_iconClickable_UC.TransparentColor = System.Drawing.Color.White;
            this.ReadyToReadBarcode_iconClickable_UC.Click += new System.EventHandler(this.ReadyToReadBarcode_iconClickable_UC_Click);
            // 
            // imageFootprint_panel
            // 
            this.imageFootprint_panel.BackColor = System.Drawing.Color.Ivory;
            this.imageFootprint_panel.Location = new System.Drawing.Point(164, 17);
            this.imageFootprint_panel.Name = "imageFootprint_panel";
            this.imageFootprint_panel.Size = new System.Drawing.Size(158, 96);
            this.imageFootprint_panel.Visible = false;
            // 
            // MaterialDepthDebug_label
            // 
            this.MaterialDepthDebug_label.Location = new System.Drawing.Point(329, 93);
            this.MaterialDepthDebug_label.Name = "MaterialDepthDebug_label";
            this.MaterialDepthDebug_label.Size = new System.Drawing.Size(97, 20);
            this.MaterialDepthDebug_label.Text = "(quantity)";
            this.MaterialDepthDebug_label.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            this.MaterialDepthDebug_label.Visible = false;
            // 
            // separator_panel
            // 
            this.separator_panel.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.separator_panel.BackColor = System.Drawing.SystemColors.ControlDarkDark;
            this.separator_panel.Location = new System.Drawing.Point(10, 146);
            this.separator_panel.Name = "separator_panel";
            this.separator_panel.Size = new System.Drawing.Size(420, 2);
            // 
            // TankMaintenanceAction_panel
            // 
            this.TankMaintenanceAction_panel.BackColor = System.Drawing.Color.Ivory;
            this.TankMaintenanceAction_panel.Controls.Add(this.TankLevelCalibration_iconClickable_UC);
            this.TankMaintenanceAction_panel.Controls.Add(this.AddMaterialBuild_iconClickable_UC);
            this.TankMaintenanceAction_panel.Controls.Add(this.TankInfo_iconClickable_UC);
            this.TankMaintenanceAction_panel.Controls.Add(this.AddMaterialSupport_iconClickable_UC);
            this.TankMaintenanceAction_panel.Location = new System.Drawing.Point(91, 152);
            this.TankMaintenanceAction_panel.Name = "TankMaintenanceAction_panel";
            this.TankMaintenanceAction_panel.Size = new System.Drawing.Size(340, 80);
            // 
            // TankLevelCalibration_iconClickable_UC
            // 
            this.TankLevelCalibration_iconClickable_UC.BackColor = System.Drawing.Color.Ivory;
            this.TankLevelCalibration_iconClickable_UC.DisabledImage = null;
            this.TankLevelCalibration_iconClickable_UC.EnabledImage = ((System.Drawing.Image)(resources.GetObject("TankLevelCalibration_iconClickable_UC.EnabledImage")));
            this.TankLevelCalibration_iconClickable_UC.GrayscaleLevel = 3;
            this.TankLevelCalibration_iconClickable_UC.IconName = "Calibrate";
            this.TankLevelCalibration_iconClickable_UC.IconNameVisible = true;
            this.TankLevelCalibration_iconClickable_UC.Location = new System.Drawing.Point(236, 9);
            this.TankLevelCalibration_iconClickable_UC.Name = "TankLevelCalibration_iconClickable_UC";
            this.TankLevelCalibration_iconClickable_UC.Size = new System.Drawing.Size(64, 64);
            this.TankLevelCalibration_iconClickable_UC.TabIndex = 59;
            this.TankLevelCalibration_iconClickable_UC.TransparentColor = System.Drawing.Color.White;
            this.TankLevelCalibration_iconClickable_UC.Click += new System.EventHandler(this.TankLevelCalibration_iconClickable_UC_Click);
            // 
            // AddMaterialBuild_iconClickable_UC
            // 
            this.AddMaterialBuild_iconClickable_UC.BackColor = System.Drawing.Color.Ivory;
            this.AddMaterialBuild_iconClickable_UC.DisabledImage = null;
            this.AddMaterialBuild_iconClickable_UC.EnabledImage = ((System.Drawing.Image)(resources.GetObject("AddMaterialBuild_iconClickable_UC.EnabledImage")));
            this.AddMaterialBuild_iconClickable_UC.GrayscaleLevel = 3;
            this.AddMaterialBuild_iconClickable_UC.IconName = "Add";
            this.AddMaterialBuild_iconClickable_UC.IconNameVisible = true;
            this.AddMaterialBuild_iconClickable_UC.Location = new System.Drawing.Point(130, 9);
            this.AddMaterialBuild_iconClickable_UC.Name = "AddMaterialBuild_iconClickable_UC";
            this.AddMaterialBuild_iconClickable_UC.Size = new System.Drawing.Size(64, 64);
            this.AddMaterialBuild_iconClickable_UC.TabIndex = 60;
            this.AddMaterialBuild_iconClickable_UC.TransparentColor = System.Drawing.Color.White;
            this.AddMaterialBuild_iconClickable_UC.Click += new System.EventHandler(this.AddMaterialBuild_iconClickable_UC_Click);
            // 
            // TankInfo_iconClickable_UC
            // 
            this.TankInfo_iconClickable_UC.BackColor = System.Drawing.Color.Ivory;
            this.TankInfo_iconClickable_UC.DisabledImage = null;
            this.TankInfo_iconClickable_UC.Enabled = false;
            this.TankInfo_iconClickable_UC.EnabledImage = ((System.Drawing.Image)(resources.GetObject("TankInfo_iconClickable_UC.EnabledImage")));
            this.TankInfo_iconClickable_UC.GrayscaleLevel = 3;
            this.TankInfo_iconClickable_UC.IconName = "Info";
            this.TankInfo_iconClickable_UC.IconNameVisible = true;
            this.TankInfo_iconClickable_UC.Location = new System.Drawing.Point(28, 9);
            this.TankInfo_iconClickable_UC.Name = "TankInfo_iconClickable_UC";
            this.TankInfo_iconClickable_UC.Size = new System.Drawing.Size(64, 64);
            this.TankInfo_iconClickable_UC.TabIndex = 63;
            this.TankInfo_iconClickable_UC.TransparentColor = System.Drawing.Color.White;
            this.TankInfo_iconClickable_UC.Visible = false;
            this.TankInfo_iconClickable_UC.Click += new System.EventHandler(this.TankInfo_iconClickable_UC_Click);
            // 
            // AddMaterialSupport_iconClickable_UC
            // 
            this.AddMaterialSupport_iconClickable_UC.BackColor = System.Drawing.Color.Ivory;
            this.AddMaterialSupport_iconClickable_UC.DisabledImage = null;
            this.AddMaterialSupport_iconClickable_UC.EnabledImage = ((System.Drawing.Image)(resources.GetObject("AddMaterialSupport_iconClickable_UC.EnabledImage")));
            this.AddMaterialSupport_iconClickable_UC.GrayscaleLevel = 3;
            this.AddMaterialSupport_iconClickable_UC.IconName = "Add";
            this.AddMaterialSupport_iconClickable_UC.IconNameVisible = true;
            this.AddMaterialSupport_iconClickable_UC.Location = new System.Drawing.Point(166, 6);
            this.AddMaterialSupport_iconClickable_UC.Name = "AddMaterialSupport_iconClickable_UC";
            this.AddMaterialSupport_iconClickable_UC.Size = new System.Drawing.Size(64, 64);
            this.AddMaterialSupport_iconClickable_UC.TabIndex = 64;
            this.AddMaterialSupport_iconClickable_UC.TransparentColor = System.Drawing.Color.White;
            this.AddMaterialSupport_iconClickable_UC.Click += new System.EventHandler(this.AddMaterialSupport_iconClickable_UC_Click);
            // 
            // LastAddedCode_label
            // 
            this.LastAddedCode_label.Location = new System.Drawing.Point(93, 108);
            this.LastAddedCode_label.Name = "LastAddedCode_label";
            this.LastAddedCode_label.Size = new System.Drawing.Size(70, 16);
            this.LastAddedCode_label.Text = "000000";
            // 
            // LastAddedDate_label
            // 
            this.LastAddedDate_label.Location = new System.Drawing.Point(8, 108);
            this.LastAddedDate_label.Name = "LastAddedDate_label";
            this.LastAddedDate_label.Size = new System.Drawing.Size(85, 16);
            this.LastAddedDate_label.Text = "10-06-2088";
            this.LastAddedDate_label.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // LastAddedBrand_label
            // 
            this.LastAddedBrand_label.Location = new System.Drawing.Point(78, 71);
            this.LastAddedBrand_label.Name = "LastAddedBrand_label";
            this.LastAddedBrand_label.Size = new System.Drawing.Size(80, 16);
            this.LastAddedBrand_label.Text = "3Z-Material";
            this.LastAddedBrand_label.TextAlign = System.Drawing.ContentAlignment.TopRight;
            this.LastAddedBrand_label.Visible = false;
            // 
            // TankExplanation_label
            // 
            this.TankExplanation_label.BackColor = System.Drawing.Color.Ivory;
            this.TankExplanation_label.Location = new System.Drawing.Point(163, 120);
            this.TankExplanation_label.Name = "TankExplanation_label";
            this.TankExplanation_label.Size = new System.Drawing.Size(263, 23);
            this.TankExplanation_label.Text = "tank explanation text";
            // 
            // BarcodeNumberTitle_label
            // 
            this.BarcodeNumberTitle_label.Location = new System.Drawing.Point(8, 89);
            this.BarcodeNumberTitle_label.Name = "BarcodeNumberTitle_label";
            this.BarcodeNumberTitle_label.Size = new System.Drawing.Size(120, 16);
            this.BarcodeNumberTitle_label.Text = "Material last added:";
            // 
            // OpenCover_iconClickable_UC
            // 
            this.OpenCover_iconClickable_UC.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left;
            this.OpenCover_iconClickable_UC.BackColor = System.Drawing.Color.Ivory;
            this.OpenCover_iconClickable_UC.DisabledImage = null;
            this.OpenCover_iconClickable_UC.EnabledImage = ((System.Drawing.Image)(resources.GetObject("OpenCover_iconClickable_UC.EnabledImage")));
            this.OpenCover_iconClickable_UC.GrayscaleLevel = 3;
            this.OpenCover_iconClickable_UC.IconName = "Open";
            this.OpenCover_iconClickable_UC.IconNameVisible = true;
            this.OpenCover_iconClickable_UC.Location = new System.Drawing.Point(18, 168);
            this.OpenCover_iconClickable_UC.Name = "OpenCover_iconClickable_UC";
            this.OpenCover_iconClickable_UC.Size = new System.Drawing.Size(64, 64);
            this.OpenCover_iconClickable_UC.TabIndex = 65;
            this.OpenCover_iconClickable_UC.TransparentColor = System.Drawing.Color.White;
            this.OpenCover_iconClickable_UC.Click += new System.EventHandler(this.OpenCover_iconClickable_UC_Click);
            // 
            // tankStatusIcon_tankDevice_UC
            // 
            this.tankStatusIcon_tankDevice_UC.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
            this.tankStatusIcon_tankDevice_UC.BackColor = System.Drawing.Color.Ivory;
            this.tankStatusIcon_tankDevice_UC.DeviceName = "Tank-Name";
            this.tankStatusIcon_tankDevice_UC.DeviceNameVisible = false;
            this.tankStatusIcon_tankDevice_UC.Location = new System.Drawing.Point(362, 4);
            this.tankStatusIcon_tankDevice_UC.MaterialKind = MaterialKind_t.UnspecifiedMaterial;
            this.tankStatusIcon_tankDevice_UC.Name = "tankStatusIcon_tankDevice_UC";
            this.tankStatusIcon_tankDevice_UC.Size = new System.Drawing.Size(73, 86);
            this.tankStatusIcon_tankDevice_UC.StatusIcon = MiniStatus_UC.MiniStatus_t.Automatic;
            this.tankStatusIcon_tankDevice_UC.TabIndex = 20;
            this.tankStatusIcon_tankDevice_UC.TankLevel = TankDevices.MaterialLevel_t.LevelOK;
            this.tankStatusIcon_tankDevice_UC.Click += new System.EventHandler(this.tankStatusIcon_tankDevice_UC_Click);
            // 
            // Done_iconClickable_UC
            // 
            this.Done_iconClickable_UC.BackColor = System.Drawing.Color.Ivory;
            this.Done_iconClickable_UC.DisabledImage = null;
            this.Done_iconClickable_UC.EnabledImage = ((System.Drawing.Image)(resources.GetObject("Done_iconClickable_UC.EnabledImage")));
            this.Done_iconClickable_UC.GrayscaleLevel = 3;
            this.Done_iconClickable_UC.IconName = "Done";
            this.Done_iconClickable_UC.IconNameVisible = true;
            this.Done_iconClickable_UC.Location = new System.Drawing.Point(5, 10);
            this.Done_iconClickable_UC.Name = "Done_iconClickable_UC";
            this.Done_iconClickable_UC.Size = new System.Drawing.Size(64, 64);
            this.Done_iconClickable_UC.TabIndex = 13;
            this.Done_iconClickable_UC.TransparentColor = System.Drawing.Color.White;
            this.Done_iconClickable_UC.DoubleClick += new System.EventHandler(this.Done_iconClickable_UC_Click);
            this.Done_iconClickable_UC.Click += new System.EventHandler(this.Done_iconClickable_UC_Click);
            // 
            // TankMaintenance_Form
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.Color.Ivory;
            this.ClientSize = new System.Drawing.Size(438, 235);
            this.ControlBox = false;
            this.Controls.Add(this.BarcodeNumberTitle_label);
            this.Controls.Add(this.TankExplanation_label);
            this.Controls.Add(this.AddMaterial_panel);
            this.Controls.Add(this.DepthCalibration_panel);
            this.Controls.Add(this.TankMaintenanceAction_panel);
            this.Controls.Add(this.OpenCover_iconClickable_UC);
            this.Controls.Add(this.LastAddedBrand_label);
            this.Controls.Add(this.LastAddedCode_label);
            this.Controls.Add(this.LastAddedDate_label);
            this.Controls.Add(this.MaterialDepthDebug_label);
            this.Controls.Add(this.imageFootprint_panel);
            this.Controls.Add(this.tankStatusIcon_tankDevice_UC);
            this.Controls.Add(this.Done_iconClickable_UC);
            this.Controls.Add(this.separator_panel);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "TankMaintenance_Form";
            this.Text = "Tank Maintenance";
            this.Load += new System.EventHandler(this.TankDeviceProperties_Form_Load);
            this.DepthCalibration_panel.ResumeLayout(false);
            this.AddMaterial_panel.ResumeLayout(false);
            this.TankMaintenanceAction_panel.ResumeLayout(false);
            this.ResumeLayout(false);
        }
    }
}
