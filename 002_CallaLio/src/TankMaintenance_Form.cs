/*
 * A maintenance window for one material tank. It shows the tank's level, the material last added
 * and a large instruction picture, and lets the user open the cover, start a material add, confirm
 * the barcode sticker is placed, or calibrate the tank depth by typing a measured value. The
 * constructor stores the status object and tank descriptor. Load overlaps the controls and starts
 * a 250 ms timer whose ticks call UpdateAllData, which reads printer state, picks a picture index
 * for OnPaint and enables or disables icons. Click handlers send commands through the status
 * object and set tick countdowns that UpdateAllData counts down to hold icons disabled.
 */
using CallaLio.Properties;
using System;
using System.Drawing;
using System.Windows.Forms;

namespace CallaLio
{
    public partial class TankMaintenance_Form : Form
    {
        /// <summary>
        /// The material kind is read once here, and every later switch in the form uses this cached
        /// value instead of asking the tank again.
        /// </summary>
        public TankMaintenance_Form(
            EZPstatus EZPstatus,
            TankDevices.TankDeviceDescriptor whichTank
            )
        {
            InitializeComponent();
            m_EZPstatus = EZPstatus;
            m_whichTank = whichTank;
            m_whichMaterialKind = m_whichTank.GetMaterialKind();

            // Construct the images to be displayed in a Tank Maintenance window.

            if (m_images == null)
            {
                // Slots are addressed by the c_ picture constants declared below, so the literal
                // indexes 0 to 9 must stay in step with c_TankStatusUnknown through
                // c_PeelBarcodeSupport. Each form loads its own images, and MyDispose releases
                // them.
                m_images = new System.Drawing.Image[c_imageCount];
                m_images[0] = Resources.TankNeutral_48X48;
                m_images[1] = Resources.Unit_Chk_158X96;
                m_images[2] = Resources.TankBlu_Cvr_158x96;
                m_images[3] = Resources.TankRed_Cvr_158x96;
                m_images[4] = Resources.TankBluDipStick_158x96;
                m_images[5] = Resources.TankRedDipStick_158x96;
                m_images[6] = Resources.Tanks_MaterialAddBlu_158X96;
                m_images[7] = Resources.Tanks_MaterialAddRed_158X96;
                m_images[8] = Resources.Tanks_PeelBarcodeBlu_158X96;
                m_images[9] = Resources.Tanks_PeelBarcodeRed_158X96;
                m_images[c_PlaceBarcode] = Resources.Tanks_PlaceBarcode_158X96;
                m_images[c_CloseCover] = Resources.Cover_UserClose_158x96;
                m_images[c_BusyPleaseWait1] = Resources.Printer_StatusBusy1_158X96;
                m_images[c_BusyPleaseWait2] = Resources.Printer_StatusBusy2_158X96;
                m_images[c_NotAtTemperatureBld] = Resources.TankBlu_NotAtTemperature_158x96;
                m_images[c_NotAtTemperatureSpt] = Resources.TankRed_NotAtTemperature_158x96;
                m_images[c_CoverOpenFailed] = Resources.Cover_UnableToOpen_158X96;
            }
        }

        /// <summary>
        /// Indexes into m_images. Any negative value, c_NoImage included, makes OnPaint draw
        /// nothing. c_imageCount must stay one above the highest index, because it sizes the array
        /// and bounds the check in OnPaint.
        /// </summary>
        private const int c_NoImage             = -1;
        private const int c_TankStatusUnknown   =  0;
        private const int c_AllIsWell           =  1;
        private const int c_TankBuild           =  2;
        private const int c_TankSupport         =  3;
        private const int c_DipStickBuild       =  4;
        private const int c_DipStickSupport     =  5;
        private const int c_AddMaterialBuild    =  6;
        private const int c_AddMaterialSupport  =  7;
        private const int c_PeelBarcodeBuild    =  8;
        private const int c_PeelBarcodeSupport  =  9;
        private const int c_PlaceBarcode        = 10;
        private const int c_CloseCover          = 11;
        private const int c_BusyPleaseWait1     = 12;
        private const int c_BusyPleaseWait2     = 13;
        private const int c_NotAtTemperatureBld = 14;
        private const int c_NotAtTemperatureSpt = 15;
        private const int c_CoverOpenFailed     = 16;
        private const int c_imageCount          = 17;

        private EZPstatus m_EZPstatus;
        private TankDevices.TankDeviceDescriptor m_whichTank;
        private MaterialKind_t m_whichMaterialKind;
        /// <summary>
        /// Set by an Add click and cleared by the Ready click. While it is set, the tank icon shows
        /// the user-intervention level and clicking the tank icon reveals the sticker instructions.
        /// </summary>
        private Boolean m_addMaterialUserInteractionRequired;
        /// <summary>
        /// Latched true by a timer tick once the printer reports the cover open, and cleared by the
        /// Add and Calibrate clicks; the Ready icon stays disabled until it is true again.
        /// </summary>
        private Boolean m_coverHasBeenOpened;
        /// <summary>
        /// Countdowns measured in timer ticks, decremented once per UpdateAllData; while positive
        /// they keep the Open or Add icons from being re-enabled.
        /// </summary>
        private int m_iconReenableTimer;
        private int m_addIconReenableTimer;
        private Boolean m_unitsInches;
        /// <summary>
        /// Full tank height in mils (thousandths of an inch), read in Load; the depth-entry maxima
        /// are derived from it.
        /// </summary>
        private int m_maxDepth_mils;
        /// <summary>
        /// Passed by reference to GetDirtyData, which decides whether the last-added labels need
        /// refreshing.
        /// </summary>
        private UInt32 m_dirtyDataCount;
        /// <summary>
        /// Re-entrancy guard for the timer tick; a tick that finds it set is only counted in
        /// m_updateTimerMultipleHitCount.
        /// </summary>
        private Boolean m_timerTickActive;
        private UInt32 m_updateTimerMultipleHitCount;
        private int m_imageIndex = c_AllIsWell;
        private int m_imageIndexLast = c_NoImage;
        /// <summary>
        /// -1 means no picture sequence is running and UserInstructionPictureHandling chooses the
        /// base picture itself; zero or more counts ticks since the last sequence step.
        /// </summary>
        private int m_bigPictureSwapCounter = -1;
        /// <summary>
        /// Current step of the picture sequence. Steps from 10, 20 and 30 form three separate runs:
        /// add build material, add support material and wait for the system.
        /// </summary>
        private int m_addMaterialHieroglphicIndex = -1;
        private const int c_buildMaterialFirstStep = 10;
        private const int c_supportMaterialFirstStep = 20;
        private const int c_waitForSystemFirstStep = 30;
        private Image[] m_images;
        private String m_exceptionMessage;
        private String m_explanationText = "";

        /// <summary>
        /// Releases each loaded image; null slots are skipped.
        /// </summary>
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

        private void TankDeviceProperties_Form_Load(object sender, EventArgs e)
        {
            this.SuspendLayout();
            // Must be read before the depth-entry maximum is set further down.
            m_maxDepth_mils = m_whichTank.GetTankHeightFull_mils();

            // Overlapping controls share the same places on the form.
            CoverBroken_iconClickable_UC.Location = ReadyToReadBarcode_iconClickable_UC.Location;
            // Both icons now share one spot; sending Ready to the back keeps CoverBroken drawn
            // over it when CoverBroken becomes visible.
            ReadyToReadBarcode_iconClickable_UC.SendToBack();
            // The three panels share one spot, and which one the user sees depends on Visible and
            // on BringToFront calls in the click handlers.
            AddMaterial_panel.Location = TankMaintenanceAction_panel.Location;
            DepthCalibration_panel.Location = TankMaintenanceAction_panel.Location;
            AddMaterialSupport_iconClickable_UC.Location = AddMaterialBuild_iconClickable_UC.Location;

            tankStatusIcon_tankDevice_UC.DeviceSetBGcolor();
            tankStatusIcon_tankDevice_UC.StatusIcon = MiniStatus_UC.MiniStatus_t.Automatic;
            tankStatusIcon_tankDevice_UC.DeviceName = m_whichTank.GetName();

            switch (m_whichMaterialKind)
            {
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
            // The depth and percent readout is shown only in engineering mode; UpdateAllData fills
            // its text.
            MaterialDepthDebug_label.Visible = m_EZPstatus.GetPrinterStatus().GetEngineeringMode();

            // m_unitsInches is set before the radio buttons, so when checking the inch button
            // fires its handler, that handler finds inches already selected and changes nothing.
            m_unitsInches = true;
            UnitsSelect_in_Button.Checked = m_unitsInches;
            UnitsSelect_cm_Button.Checked = !m_unitsInches;
            MeasuredTankDepth_UserEntry_UC.Units = m_unitsInches ? "in" : "cm";
            MeasuredTankDepth_UserEntry_UC.ImpliedDecimalPt = true;
            MeasuredTankDepth_UserEntry_UC.Minimum = 0;
            // Entry values are in tenths of the chosen unit because of the implied decimal point:
            // a 5000 mil tank gives a maximum of 50, read as 5.0 in.
            MeasuredTankDepth_UserEntry_UC.Maximum = m_maxDepth_mils / 100;
            // TankDepth_UserEnteredValue runs when the user finishes entering a depth.
            MeasuredTankDepth_UserEntry_UC.SetUserEnteredValueCallback(new UserEntry_UC.UserValueCallback(TankDepth_UserEnteredValue));

            // Center the window on the primary screen.
            Point screenLocation = m_EZPstatus.GetPrimaryScreenLocation();
            System.Drawing.Size screenSize = m_EZPstatus.GetPrimaryScreenSize();
            // Example: a screen at X 0 that is 800 wide and a form 440 wide place the form at X
            // 180; the same is done vertically.
            Location = new Point(screenLocation.X + (screenSize.Width - this.Width) / 2, screenLocation.Y + (screenSize.Height - this.Height) / 2);

            // One update before the timer starts, so the controls show real data as soon as the
            // form appears.
            UpdateAllData();
            UpdateTankProperties_timer.Enabled = true;
            this.ResumeLayout();
        }

        #region Get-set

        public Boolean OwnedBySystemStateForm { get { return m_ownedBySystemStateForm; } set { m_ownedBySystemStateForm = value; } }
        private Boolean m_ownedBySystemStateForm;

        #endregion

        /// <summary>
        /// The timer is stopped first, so no tick runs UpdateAllData against a form that is
        /// closing.
        /// </summary>
        public void CloseOutForm()
        {
            UpdateTankProperties_timer.Enabled = false;
            Close();

            // When a window is closed by the user using the END icon, we don't want to leave garbage behind. Call Dispose explicitly.
            Dispose();
        }

        /// <summary>
        /// Called once per update to set m_imageIndex. With no sequence running it picks a base
        /// picture: cover failure first, then the not-at-temperature picture, then the dip stick
        /// picture while the calibration panel is open, or else the plain tank. While a sequence
        /// runs, it advances one step whenever enough ticks have passed.
        /// </summary>
        private void UserInstructionPictureHandling(Boolean coverBroken)
        {
            // Always assume all is well with the picture shown, unless this code opts out.
            if (m_bigPictureSwapCounter < 0)
            {
                Boolean tempReady = m_EZPstatus.GetThermalDevices().MaterialTanks.GetTempReady();

                if (coverBroken)
                {
                    m_imageIndex = c_CoverOpenFailed;
                }
                else
                {
                    if (!tempReady)
                    {
                        switch (m_whichMaterialKind)
                        {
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
                    else
                    {
                        // The calibration panel being open is what selects the dip stick picture
                        // over the plain tank picture.
                        Boolean depthCalibrationVF = DepthCalibration_panel.Visible;

                        switch (m_whichMaterialKind)
                        {
                            case MaterialKind_t.BuildMaterial:
                                m_imageIndex = depthCalibrationVF ? c_DipStickBuild : c_TankBuild;
                                break;

                            case MaterialKind_t.SupportMaterial:
                                m_imageIndex = depthCalibrationVF ? c_DipStickSupport : c_TankSupport;
                                break;

                            default:
                                m_imageIndex = c_TankStatusUnknown;
                                break;
                        }
                    }
                }
            }

            // Change the big picture if it is time.
            if (m_bigPictureSwapCounter >= 1000/UpdateTankProperties_timer.Interval)
            {
                // With the 250 ms interval the threshold is 1000/250 = 4 ticks, so the sequence
                // advances about once a second.
                m_bigPictureSwapCounter = 0;
                // When material barcodes are supported, the first two steps show the peel and
                // place sticker pictures; otherwise they repeat the add-material picture.
                Boolean bccFlag = m_EZPstatus.GetTankDevices().GetMaterialBarcodesSupported();

                // Trace for build material: the Add click sets step 10, then each advance shows
                // step 11, 12, 13 and 14 (close cover). Step 15 shows nothing and resets to 10, so
                // the next advance shows 11 again and the loop repeats until the Ready click moves
                // it to 30.
                switch (++m_addMaterialHieroglphicIndex)
                {
                    case c_buildMaterialFirstStep + 1:
                        m_imageIndex = bccFlag ? c_PeelBarcodeBuild : c_AddMaterialBuild;
                        break;
                        
                    case c_buildMaterialFirstStep + 2:
                        m_imageIndex = bccFlag ? c_PlaceBarcode : c_AddMaterialBuild;
                        break;

                    case c_buildMaterialFirstStep + 3:
                        m_imageIndex = c_AddMaterialBuild;
                        break;

                    case c_buildMaterialFirstStep + 4:
                        m_imageIndex = c_CloseCover;
                        break;

                    case c_buildMaterialFirstStep + 5:
                        // A blank frame between loops, since OnPaint skips negative indexes.
                        m_imageIndex = -1;
                        m_addMaterialHieroglphicIndex = c_buildMaterialFirstStep;
                        break;

                    case c_supportMaterialFirstStep + 1:
                        m_imageIndex = bccFlag ? c_PeelBarcodeSupport : c_AddMaterialSupport;
                        break;

                    case c_supportMaterialFirstStep + 2:
                        m_imageIndex = bccFlag ? c_PlaceBarcode : c_AddMaterialSupport;
                        break;

                    case c_supportMaterialFirstStep + 3:
                        m_imageIndex = c_AddMaterialSupport;
                        break;

                    case c_supportMaterialFirstStep + 4:
                        m_imageIndex = c_CloseCover;
                        break;

                    case c_supportMaterialFirstStep + 5:
                        m_imageIndex = -1;
                        m_addMaterialHieroglphicIndex = c_supportMaterialFirstStep;
                        break;

                    // The wait run alternates two busy pictures. The even steps send it back to 30
                    // while calibration is still disabled, so it only gets past step 32 once
                    // calibration is allowed again.
                    case c_waitForSystemFirstStep + 1:
                    case c_waitForSystemFirstStep + 3:
                    case c_waitForSystemFirstStep + 5:
                    case c_waitForSystemFirstStep + 7:
                    case c_waitForSystemFirstStep + 9:
                        m_imageIndex = c_BusyPleaseWait1;
                        break;

                    case c_waitForSystemFirstStep + 2:
                    case c_waitForSystemFirstStep + 4:
                    case c_waitForSystemFirstStep + 6:
                    case c_waitForSystemFirstStep + 8:
                    case c_waitForSystemFirstStep + 10:
                        m_imageIndex = c_BusyPleaseWait2;

                        //  While the system is still busy, keep showing the wait sequence.
                        // Once calibration is allowed again, this cycle winds up.

                        if (!TankLevelCalibration_iconClickable_UC.Enabled)
                        {
                            m_addMaterialHieroglphicIndex = c_waitForSystemFirstStep;
                        }
                        break;

                    // After five busy pairs the plain tank picture is shown for one step.
                    case c_waitForSystemFirstStep + 11:
                        switch (m_whichMaterialKind)
                        {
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

                    default:
                        // Any other step ends the sequence: with the counter back at -1, the next
                        // update chooses the base picture again.
                        m_addMaterialHieroglphicIndex = -1;
                        m_bigPictureSwapCounter = -1;
                        break;
                }
            }
        }

        //  Update all of the information on this form. Which is everything.
        private void UpdateAllData()
        {
            // Reads cover state and temperature, refreshes the tank level and the last-added
            // labels, lets UserInstructionPictureHandling choose the picture, then counts down the
            // icon timers and sets which icons are enabled. Called from Load and on every timer
            // tick.
            this.SuspendLayout();

            // Only the CoverFailedToOpen state counts as broken; it takes priority over
            // temperature in both the picture and the explanation text.
            Boolean coverBroken = m_EZPstatus.GetPrinterStatus().GetCoverState() == PrinterStatus.CoverState_t.CoverFailedToOpen;

            String explanation = "";
            Boolean tempReady = m_EZPstatus.GetThermalDevices().MaterialTanks.GetTempReady();

            if (m_addMaterialUserInteractionRequired)
            {
                // During a user intervention, force the tank to be displayed as yellow for "care is neeeded."
                tankStatusIcon_tankDevice_UC.TankLevel = TankDevices.MaterialLevel_t.UserIntervention;
            }
            else
            {
                // Normal processing for a tank is to display it's state as
                // is determined by the system.
                tankStatusIcon_tankDevice_UC.TankLevel = m_whichTank.GetMaterialLevel();
            }

            // The date, brand and barcode labels are refreshed only when GetDirtyData returns
            // true, not on every tick.
            if (m_EZPstatus.GetTankDevices().GetDirtyData(ref m_dirtyDataCount))
            {
                LastAddedDate_label.Text = m_whichTank.GetMaterialAddedDate();
                LastAddedBrand_label.Text = m_whichTank.GetMaterialAddedBrandStr();
                LastAddedCode_label.Text = m_whichTank.GetMaterialAddedBarcode();
                LastAddedCode_label.Visible = m_EZPstatus.GetTankDevices().GetMaterialBarcodesSupported();

                if (m_EZPstatus.GetPrinterStatus().GetEngineeringMode())
                {
                    // Example: a depth of 2500 mils at 40 percent shows (2.50" 40%).
                    MaterialDepthDebug_label.Text = String.Format("({0:F2}\" {1}%)", m_whichTank.GetMaterialDepth_mils() / 1000f, m_whichTank.GetMaterialDepth_percent());
                }
            }

            UserInstructionPictureHandling(coverBroken);

            // The form is invalidated only when the picture index changes, so OnPaint is not
            // forced on every tick.
            if (m_imageIndexLast != m_imageIndex)
            {
                m_imageIndexLast = m_imageIndex;
                this.Invalidate();
            }

            if (coverBroken)
            {
                explanation = "Cover failed to open.";
            }
            else if (!tempReady)
            {
                explanation = "Material tanks not at temperature.";
            }

            // The label is set only when the text changes; an empty explanation clears it.
            if (m_explanationText != explanation)
            {
                TankExplanation_label.Text = m_explanationText = explanation;
            }

            //  Restore the icon-cover-open-enabled-flag if has been a while 
            // since the tough, guarded by a timer and never undone clicking
            // of the icon.  This is a weak way to guard an action.
            if (m_iconReenableTimer >= 0)
            {
                // Trace: from the initial 0 the first update leaves -1, which then stays put.
                // After OpenCover sets 10, updates give 9 down to 0, and the icon is restored on
                // the update that reaches 0, about 2.5 s later.
                m_iconReenableTimer--;
            }

            // At zero or below the icon follows GetSystemCoverOpenAllowed on every update.
            if (m_iconReenableTimer <= 0)
            {
                // Restore the icon continuously, provided that it is allowed.
                OpenCover_iconClickable_UC.Enabled = m_EZPstatus.GetSystemCoverOpenAllowed();
            }

            // Restore the icon-add-material-enabled-flag if has been a while 
            // This is a reenabling protection, similar to the one for covers above.

            if (m_addIconReenableTimer >= 0)
            {
                m_addIconReenableTimer--;
            }

            if (m_addIconReenableTimer <= 0)
            {
                // The tank-kind switch further down sets the same Add icon again and keeps it
                // disabled while this countdown is positive.
                if (m_whichMaterialKind == MaterialKind_t.BuildMaterial)
                {
                    AddMaterialBuild_iconClickable_UC.Enabled = m_EZPstatus.GetSystemAddBuildMaterialAllowed();
                }
                else if (m_whichMaterialKind == MaterialKind_t.SupportMaterial)
                {
                    AddMaterialSupport_iconClickable_UC.Enabled = m_EZPstatus.GetSystemAddBuildMaterialAllowed();
                }
            }

            CoverBroken_iconClickable_UC.Visible = coverBroken;
            m_EZPstatus.GetSystemJetMaintBldAllowed();

            // We want to promote reading tank barcodes as often as possible for the end user.
            // There can be no reading of the material barcode unless the cover is opened. We can enforce this connection.
            // 
            // In the past the user would have had a chance to do maintenance on a jet or a waste tank,
            // and in the process would discover he couldn't read a material barcode, oops. Now we force the
            // user to know in advance that a material barcode sticker will need to be pealed when he opens the printer cover.

            ReadyToReadBarcode_iconClickable_UC.Enabled = m_coverHasBeenOpened && m_EZPstatus.GetSystemCoverOpenAllowed();

            // Enabled on every update; TankDepth_UserEnteredValue disables it after a value is
            // sent, so it is disabled only until the next tick.
            MeasuredTankDepth_UserEntry_UC.Enabled = true;

            switch (m_whichMaterialKind)
            {
                // Are we a build material tank or a support material tank?
                case MaterialKind_t.BuildMaterial:

                    // Adding is offered only while the system allows it, the cover has not failed
                    // to open, and the 30 minute countdown started by the Add click has run out.
                    Boolean buildMaterialFlag = m_EZPstatus.GetSystemAddBuildMaterialAllowed() && !coverBroken;
                    bool bBuildMaterialFlag = m_EZPstatus.GetSystemCalBuildTankAllowed();
                    AddMaterialBuild_iconClickable_UC.Enabled = buildMaterialFlag && !(m_addIconReenableTimer > 0);
                    TankLevelCalibration_iconClickable_UC.Enabled = bBuildMaterialFlag;
                    break;

                case MaterialKind_t.SupportMaterial:

                    Boolean supportMaterialFlag = m_EZPstatus.GetSystemAddSupportMaterialAllowed() && !coverBroken;
                    Boolean sBuildMaterialFlag = m_EZPstatus.GetSystemCalSupportTankAllowed();
                    AddMaterialSupport_iconClickable_UC.Enabled = supportMaterialFlag && !(m_addIconReenableTimer > 0);
                    TankLevelCalibration_iconClickable_UC.Enabled = sBuildMaterialFlag;
                    break;

                default:
                    //  Don't know which style of tank this is.
                    AddMaterialBuild_iconClickable_UC.Enabled = false;
                    AddMaterialSupport_iconClickable_UC.Enabled = false;
                    TankLevelCalibration_iconClickable_UC.Enabled = false;
                    break;
            }

            this.ResumeLayout();
        }

        //  Make sure everything is current.
        private void UpdateTankProperties_timer_Tick(object sender, EventArgs e)
        {
            // A tick can still arrive after the form is disposed; it only switches the timer off.
            if (this.IsDisposed)
            {
                //  This is the safest way to give-up
                // the timer, because it is not yet certain if the
                // form is going to get cleaned up or not if the tick 
                // tries to get called on an almost closed form.
                // Forms dispose at their own pace.
                UpdateTankProperties_timer.Enabled = false;
                return;
            }

            // A tick that arrives while a previous one is still running is skipped and counted
            // instead of starting a second update.
            if (!m_timerTickActive)
            {
                m_timerTickActive = true;

                // This event only gets detected between update events, so it has value.
                if (!m_coverHasBeenOpened)
                {
                    // Once seen open, the flag stays true until a click handler clears it, so a
                    // cover opened and shut between ticks can still be missed but is never
                    // forgotten once seen.
                    m_coverHasBeenOpened = m_EZPstatus.GetPrinterStatus().GetCoverOpen();
                }

                if (m_bigPictureSwapCounter >= 0)
                {
                    // Counts only while a sequence is running; UserInstructionPictureHandling
                    // compares it with the swap threshold.
                    m_bigPictureSwapCounter++;
                }

                UpdateAllData();
                m_timerTickActive = false;
            }
            else
            {
                m_updateTimerMultipleHitCount++;
            }
        }

        /// <summary>
        /// Draws the current picture straight onto the form; no PictureBox is involved. Indexes
        /// outside 0 to c_imageCount - 1 draw nothing.
        /// </summary>
        protected override void OnPaint(PaintEventArgs e)
        {
            // NOTE: Remember that OnPaint depends upon the screen being updated.
            // This can be done by switching windows or trying to manually update the picture, or perhaps by invoking this.Invalidate()

            if ((m_images != null) && (m_imageIndex >= 0) && (m_imageIndex < c_imageCount))
            {
                try
                {
                    if (m_images[m_imageIndex] != null)
                    {
                        // The footprint panel stays hidden and only supplies the top-left corner
                        // where the picture is drawn.
                        e.Graphics.DrawImage(m_images[m_imageIndex], imageFootprint_panel.Left, imageFootprint_panel.Top);
                    }
                }
                catch (Exception exception)
                {
                    // A drawing failure is stored in m_exceptionMessage instead of being raised
                    // from OnPaint.
                    m_exceptionMessage = exception.ToString();
                }
            }
        }

        /// <summary>
        /// Receives the entered depth in tenths of the selected unit, converts it to mils, sends
        /// the calibration command and closes the calibration panel.
        /// </summary>
        public void TankDepth_UserEnteredValue(int userValueX10)
        {
            // Focus moves to the Done icon before the entry control is disabled.
            Done_iconClickable_UC.Focus();

            MeasuredTankDepth_UserEntry_UC.Enabled = false;
            // Inches: 50 (5.0 in) times 100 gives 5000 mils. Centimetres: 127 (12.7 cm) times
            // 10000 / 254 gives 5000 mils. Integer division truncates, so 12 (1.2 cm) gives 472
            // rather than 472.4.
            int valueArg_mils = m_unitsInches ? userValueX10 * 100 : userValueX10 * 10000 / 254;
            m_EZPstatus.CmdTankLevelCalibrate(m_whichMaterialKind, valueArg_mils);
            DepthCalibration_panel.Visible = false;
        }

        private void Done_iconClickable_UC_Click(object sender, EventArgs e)
        {
            CloseOutForm();
        }

        /// <summary>
        /// Fires when the inch button turns checked or unchecked; the guard acts only on a switch
        /// from centimetres, and sets the maximum and starting value back in tenths of an inch.
        /// </summary>
        private void UnitsSelect_in_Button_CheckedChanged(object sender, EventArgs e)
        {
            if (!m_unitsInches)
            {
                m_unitsInches = true;
                MeasuredTankDepth_UserEntry_UC.Maximum = m_maxDepth_mils / 100;
                MeasuredTankDepth_UserEntry_UC.InitValue = m_whichTank.GetMaterialDepth_mils() / 100;
                MeasuredTankDepth_UserEntry_UC.Units = "in";
            }
        }

        private void UnitsSelect_cm_Button_CheckedChanged(object sender, EventArgs e)
        {
            if (m_unitsInches)
            {
                m_unitsInches = false;
                // Mils to tenths of a centimetre: 5000 * 254 / 10000 = 127, shown as 12.7 cm.
                MeasuredTankDepth_UserEntry_UC.Maximum = m_maxDepth_mils * 254 / 10000;
                MeasuredTankDepth_UserEntry_UC.InitValue = m_whichTank.GetMaterialDepth_mils() * 254/10000;
                MeasuredTankDepth_UserEntry_UC.Units = "cm";
            }
        }

        /// <summary>
        /// Opens the cover, shows the calibration panel with the dip stick picture, and fills the
        /// entry with the tank's current depth in the selected unit.
        /// </summary>
        private void TankLevelCalibration_iconClickable_UC_Click(object sender, EventArgs e)
        {
            this.SuspendLayout();
            MeasuredTankDepth_UserEntry_UC.Enabled = true;
            m_coverHasBeenOpened = false;
            m_EZPstatus.CmdCoverOpen();
            // With the value 2, the next update leaves 1 and the one after that leaves 0, so the
            // Open icon is restored after about half a second.
            m_iconReenableTimer = 2;   //  This is deliberately undercut by calling the cmd func above.

            DepthCalibration_panel.Visible = true;
            DepthCalibration_panel.BringToFront();

            switch (m_whichMaterialKind)
            {
                case MaterialKind_t.BuildMaterial:
                    m_imageIndex = c_DipStickBuild;
                    break;

                case MaterialKind_t.SupportMaterial:
                    m_imageIndex = c_DipStickSupport;
                    break;

                default:
                    // Index 0 is c_TankStatusUnknown.
                    m_imageIndex = 0;
                    break;
            }

            MeasuredTankDepth_UserEntry_UC.InitValue = m_unitsInches ? m_whichTank.GetMaterialDepth_mils() / 100 : m_whichTank.GetMaterialDepth_mils() * 254/10000;
            this.ResumeLayout();
        }

        private void AddMaterialBuild_iconClickable_UC_Click(object sender, EventArgs e)
        {
            // 30 minutes in milliseconds divided by the 250 ms interval gives 7200 ticks, during
            // which this Add icon stays disabled.
            m_addIconReenableTimer = (int)((30*60*1000) / UpdateTankProperties_timer.Interval);
            OpenCover_iconClickable_UC.Enabled = false;
            AddMaterialBuild_iconClickable_UC.Enabled = false;
            ReadyToReadBarcode_iconClickable_UC.Enabled = false;

            // Cleared so that Ready stays disabled until the cover is seen open after this
            // request.
            m_coverHasBeenOpened = false;
            AddMaterial_panel.BringToFront();
            AddMaterial_panel.Visible = true;
            m_addMaterialUserInteractionRequired = true;
            m_addMaterialHieroglphicIndex = c_buildMaterialFirstStep;
            // Starting the counter at 0 begins the build picture sequence; the first picture
            // change comes four ticks later.
            m_bigPictureSwapCounter = 0;

            m_EZPstatus.CmdMaterialAddRequested(MaterialKind_t.BuildMaterial);
        }

        private void AddMaterialSupport_iconClickable_UC_Click(object sender, EventArgs e)
        {
            m_addIconReenableTimer = (int)((30 * 60 * 1000) / UpdateTankProperties_timer.Interval);
            OpenCover_iconClickable_UC.Enabled = false;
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

        private void CoverBroken_iconClickable_UC_Click(object sender, EventArgs e)
        {
            this.SuspendLayout();
            // The notice window is shown without blocking this form.
            UserNotice_Form noticeWindow = new UserNotice_Form(m_EZPstatus, UserNotice_Form.NoticeKind_t.CoverOpenFailed, null, 5);
            noticeWindow.DoneIconVisible = true;
            noticeWindow.Show();
            this.ResumeLayout();
        }

        /// <summary>
        /// Confirms the sticker is placed: it ends the user-intervention state, sends the placed
        /// command for this tank's kind and hides the add panel. For a tank of unknown kind the
        /// command is sent with UnspecifiedMaterial.
        /// </summary>
        private void ReadyToReadBarcode_iconClickable_UC_Click(object sender, EventArgs e)
        {
            MaterialKind_t whichMaterialKind = MaterialKind_t.UnspecifiedMaterial;

            //  Disable the icon to prevent double hits.
            ReadyToReadBarcode_iconClickable_UC.Enabled = false;

            switch (m_whichMaterialKind)
            {
                case MaterialKind_t.BuildMaterial:
                    m_imageIndex = c_TankBuild;
                    whichMaterialKind = MaterialKind_t.BuildMaterial;
                    break;

                case MaterialKind_t.SupportMaterial:
                    m_imageIndex = c_TankSupport;
                    whichMaterialKind = MaterialKind_t.SupportMaterial;
                    break;

                default:
                    m_imageIndex = c_TankStatusUnknown;
                    break;
            }

            m_addMaterialUserInteractionRequired = false;
            m_EZPstatus.CmdMaterialBarcodePlaced(whichMaterialKind);  // The readyToReadBarcode_iconClickable_UC_Click

            //  In the final design, we had this window disappear when the user clicked "ready."
            AddMaterial_panel.Visible = false;

            // The counter started by the Add click is still running, because the add steps loop,
            // so the next advance lands on step 31 and the busy pictures begin.
            m_addMaterialHieroglphicIndex = c_waitForSystemFirstStep;
        }

        private void TankInfo_iconClickable_UC_Click(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// The sticker instructions appear only during a material add; clicking the tank icon at
        /// any other time hides them.
        /// </summary>
        private void tankStatusIcon_tankDevice_UC_Click(object sender, EventArgs e)
        {
            // This is a blue/red tank icon. Under certain conditions we will responsively diaplay the
            // peal barcode message.

            if (m_addMaterialUserInteractionRequired)
            {
                PlaceBarcodeSticker_label.Visible = true;

                // Places the Ready icon 5 pixels right of the label: 3 + 257 + 5 gives X 265 at
                // the label's Y of 5.
                ReadyToReadBarcode_iconClickable_UC.Location = new Point(PlaceBarcodeSticker_label.Location.X + PlaceBarcodeSticker_label.Size.Width + 5, PlaceBarcodeSticker_label.Location.Y);
            }
            else
            {
                PlaceBarcodeSticker_label.Visible = false;
            }
        }

        /// <summary>
        /// The icon is disabled at once so repeated clicks don't send repeated commands;
        /// UpdateAllData re-enables it after about ten ticks (2.5 s) if opening the cover is
        /// allowed.
        /// </summary>
        private void OpenCover_iconClickable_UC_Click(object sender, EventArgs e)
        {
            OpenCover_iconClickable_UC.Enabled = false;
            m_EZPstatus.CmdCoverOpen();
            m_iconReenableTimer = 10;  //  It takes a while to open a cover under all reasonable circumstances.
        }
    }
}
