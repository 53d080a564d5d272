/*
 * Shows and adjusts one printhead at a time, build or support, chosen at load or on wake from
 * hibernation, by showing that jet's info and action panels and hiding the other jet's pair. A 250
 * ms timer calls UpdateAllData on each tick. That method rewrites the voltage, hours, serial and
 * offset labels only when the jet devices report new data since the form's stored counters. It
 * recomputes every enable state on every call. Click handlers send commands through the EZPstatus
 * object and disable their own control until a later update re-enables it. The More and Done icons
 * step m_panelLevel up and down to stack the voltage and offset panels over the action panel.
 * Hibernation hides the form and stops the timer instead of closing it, so its state survives
 * until SetHibernate(false, ...) wakes it.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace CallaLio
{
    /// <summary>
    /// Used for displaying information about the printheads.
    /// </summary>
    public partial class PrintheadVerification_Form : Form
    {
        #region [ PrintheadVerification_Form Fields ]

        private Color m_BuildMaterialColor = Color.DarkBlue;
        private Color m_SupportMaterialColor = Color.DarkRed;
        private EZPstatus m_EZPstatus;                                  // allows calling non-static methods in EZPGP object
        private JetDevices m_jetDevices;            // So we can see what the jets are up to, and set the selected jet!
        private JetKind_t m_selectedJet;            // which printhead is becing displayed here
        private bool m_timerTickActive;             // protection against multiple, rapid hits on timer tick event (when in debugging mode)
        private uint m_updateTimerMultipleHitCount; // count of times that the timer calls update event while prior (long) update is still running
        /// <summary>
        /// More raises this by one and Done lowers it by one, so it stays within 0 to 2.
        /// </summary>
        private int m_panelLevel;              // 0 = Intial minimal display, 1 = volume setting display, 2 = chiclet offset setting display
        /// <summary>
        /// Passed by reference to GetDirtyData on each update and set back to 0 at load and on wake
        /// from hibernation.
        /// </summary>
        private uint m_jetDirtyDataCount;      // jet device dirty data check-up
        /// <summary>
        /// Passed by reference to GetDirtyDataJetCalJetMemory and likewise set back to 0 at load
        /// and on wake.
        /// </summary>
        private uint m_jetCalJetMemoryDirtyDataCount; // jet chiclet memory data dirty data check-up
        private Point m_screenLocation;        // always put primary forms in same location on Client Area of EZP primary screen
        private Button m_lastButtonPressed_button; // This is a return from a button enable shuffle -- focus cannot be changed while button is disabled
        private bool m_ownedBySystemStateForm;    // This form is possibly open-over the top of the systemstate_form.
        private bool m_hibernating;     // True if this form is in hibernation and should not be updating internal data to it's controls

        #endregion

        #region [ PrintheadVerification_Form Creation and Initialization Methods ]

        /// <summary>
        /// Constructor for this form that will be called by EZPform.cs
        /// and provides it with a reference to the EZPGP master object (as well as
        /// the current state so it can be restored when the exit button is clicked.)
        /// </summary>
        /// <param name="EZPstatus">An EZPstatus object that contains all of the other objects.</param>
        /// <param name="whichJet">which JetKind was selected when the user made request.  Use JetKind_t.JetUnspecifiedJet to use last setting EZPstatus.JetDevices.UserSetSelectedJet.</param>
        public PrintheadVerification_Form(EZPstatus EZPstatus, JetKind_t whichJet)
        {
            // The jet may still be JetUnspecifiedJet here; Load resolves it, because the jet
            // devices are only fetched there.
            m_EZPstatus = EZPstatus;
            m_selectedJet = whichJet;

            // Fields are stored first; the designer code then wires the Load, Closed, timer and
            // click handlers that read them.
            InitializeComponent(); // MS VM Designer
        }

        /// <summary>
        /// Function gets called after the constructor by the runtime.
        /// </summary>
        private void PrintheadVerification_Form_Load(object sender, EventArgs e)
        {
            SuspendLayout();

            // Every update and click path uses m_jetDevices, so the timer is started only at the
            // end of this method, after it is set.
            m_jetDevices = m_EZPstatus.GetJetDevices();

            JetExplanation_label.Text = "";

            m_jetDirtyDataCount = 0;
            m_jetCalJetMemoryDirtyDataCount = 0;

            Point location = m_EZPstatus.GetPrimaryScreenLocation();
            Size size = m_EZPstatus.GetPrimaryScreenSize();
            // Centers the form on the primary screen with integer halves. Example: a 640-wide
            // screen at X 0 and a 443-wide form give 197, so X is 0 + 98. A form larger than the
            // screen gets a negative difference and is placed before the screen origin.
            int widthDifference = size.Width - Width;
            int heightDifference = size.Height - Height;
            m_screenLocation = new Point(location.X + widthDifference / 2, location.Y + heightDifference / 2);
            Location = m_screenLocation;

            // With no explicit jet, the last user selection is shown; an explicit jet instead
            // becomes the stored user selection.
            if (m_selectedJet == JetKind_t.JetUnspecifiedJet)
            {
                m_selectedJet = m_jetDevices.GetUserSelectedJet();
            }
            else
            {
                m_jetDevices.SetUserSelectedJet(m_selectedJet);
            }

            // Make some panels for jet build and support respectively occupy same location for screen easier programming
            JetInfoBuild_panel.Location = JetInfoSupport_panel.Location;
            // The build and support panels share one spot, so only Visible decides which panel
            // shows, and the layout never has to move them.
            JetActionsBuild_panel.Location = JetActionsSupport_panel.Location;
            JetVoltageSetting_panel.Location = JetActionsSupport_panel.Location;
            JetOffsetSetting_panel.Location = JetActionsSupport_panel.Location;

            // The stop icon covers the open-cover icon's place and starts hidden; UpdateAllData
            // shows it only while a stop is allowed.
            JetActionStop_iconClickable_UC.Location = OpenCover_iconClickable_UC.Location;
            JetActionStop_iconClickable_UC.BringToFront();
            JetActionStop_iconClickable_UC.Visible = false;

            // If the resolved jet is neither build nor support, no info or action panel becomes
            // visible.
            SetFormForSelectedJet(m_selectedJet);

            // Set for engineering hidden mode
            MoreInfo_iconClickable_UC.Visible = m_EZPstatus.GetPrinterStatus().GetEngineeringMode();

            // The layout resumes before the first update, so labels are filled before the first
            // timer tick instead of 250 ms later.
            ResumeLayout();

            UpdateAllData();

            UpdatePrintheadVerification_timer.Enabled = true;
        }

        #endregion

        #region [ PrintheadVerification_Form Properties ]

        /// <summary>
        /// Gets or sets a bool indicating that this form is a sub-state of the systemstate_form. Used to determine dispose.
        /// </summary>
        public bool OwnedBySystemStateForm
        {
            get
            {
                return m_ownedBySystemStateForm;
            }
            set
            {
                m_ownedBySystemStateForm = value;
            }
        }

        #endregion

        #region [ PrintheadVerification_Form Public Methods ]

        public bool GetHibernate()
        {
            return m_hibernating;
        }

        /// <summary>
        /// Hiding and stopping the timer keep all panel and field state, including m_panelLevel, so
        /// a woken form reopens at the same panel depth.
        /// </summary>
        public void SetHibernate(bool hibernate, JetKind_t whichJet)
        {
            m_hibernating = hibernate;
            Visible = !m_hibernating;
            UpdatePrintheadVerification_timer.Enabled = !m_hibernating;

            if (!m_hibernating)
            {
                // A wake may switch the shown jet; the dirty counters are then zeroed and the form
                // returns to its saved centered spot.
                SetFormForSelectedJet(whichJet);
                m_jetDirtyDataCount = 0;
                m_jetCalJetMemoryDirtyDataCount = 0;
                Location = m_screenLocation;

                BringToFront();
            }
        }

        /// <summary>
        /// Sets properties for display based on jet prior to showing form
        /// </summary>
        /// <param name="whichJet"></param>
        private void SetFormForSelectedJet(JetKind_t whichJet)
        {

            // Any value other than build or support is ignored and leaves m_selectedJet and panel
            // visibility as they were.
            if (whichJet == JetKind_t.JetBld || whichJet == JetKind_t.JetSpt)
            {
                m_selectedJet = whichJet;

                if (m_selectedJet == JetKind_t.JetBld)
                {
                    // The status icon takes the jet's material kind so its picture matches the
                    // shown printhead.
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

        /// <summary>
        /// The timer is stopped before Close so no tick runs into a closing form; the tick handler
        /// also checks IsDisposed.
        /// </summary>
        public void CloseOutForm()
        {
            UpdatePrintheadVerification_timer.Enabled = false;
            Close();
            base.Dispose();
        }

        #endregion

        #region [ PrintheadVerification_Form Private Methods ]

        /// <summary>
        /// Updates the items on the form based on the current status of the printhead.
        /// It does not force an update, but checks to see if there has been an update
        /// and if so, update the status to show the current picture.
        /// </summary>
        private void UpdateAllData()
        {
            // Data labels change only when the matching dirty counter reports new data, but enable
            // and visibility states are recomputed on every call.
            SuspendLayout();

            m_EZPstatus.GetPrinterStatus().GetCoverClosed();
            // Current voltages for both jets are always written, because both info panels exist
            // even though one is hidden. Calibrated and factory values go only into the shared
            // voltage panel, so only the selected jet's values are used.
            if (m_jetDevices.GetDirtyDataJetCalJetMemory(ref m_jetCalJetMemoryDirtyDataCount))
            {
                JetDevices.JetVoltage_s volt = m_jetDevices.BuildJet.GetCurrentVoltages();
                // The first figure is hold minus fire. Example: hold 22.5 and fire 18.0 give "H
                // 4.5v (22.5/18.0)".
                BldJetHighVolVoltages_label.Text = String.Format("H {0:F1}v ({1:F1}/{2:F1})", (volt.highVolHoldVoltage - volt.highVolFireVoltage), volt.highVolHoldVoltage, volt.highVolFireVoltage);
                BldJetLowVolVoltages_label.Text = String.Format("L {0:F1}v ({1:F1}/{2:F1})", (volt.lowVolHoldVoltage - volt.lowVolFireVoltage), volt.lowVolHoldVoltage, volt.lowVolFireVoltage);

                volt = m_jetDevices.SupportJet.GetCurrentVoltages();
                SptJetHighVolVoltages_label.Text = String.Format("H {0:F1}v ({1:F1}/{2:F1})", (volt.highVolHoldVoltage - volt.highVolFireVoltage), volt.highVolHoldVoltage, volt.highVolFireVoltage);
                SptJetLowVolVoltages_label.Text = String.Format("L {0:F1}v ({1:F1}/{2:F1})", (volt.lowVolHoldVoltage - volt.lowVolFireVoltage), volt.lowVolHoldVoltage, volt.lowVolFireVoltage);

                // Any jet that is not build, including an unresolved one, falls through to the
                // support values.
                if (m_selectedJet == JetKind_t.JetBld)
                {
                    volt = m_jetDevices.BuildJet.GetCalibratedVoltages();
                    LastCalHighVolVoltages_label.Text = String.Format("H {0:F1}v / {1:F1}v", volt.highVolHoldVoltage, volt.highVolFireVoltage);
                    LastCalLowVolVoltages_label.Text = String.Format("L {0:F1}v / {1:F1}v", volt.lowVolHoldVoltage, volt.lowVolFireVoltage);
                }
                else
                {
                    volt = m_jetDevices.SupportJet.GetCalibratedVoltages();
                    LastCalHighVolVoltages_label.Text = String.Format("H {0:F1}v / {1:F1}v", volt.highVolHoldVoltage, volt.highVolFireVoltage);
                    LastCalLowVolVoltages_label.Text = String.Format("L {0:F1}v / {1:F1}v", volt.lowVolHoldVoltage, volt.lowVolFireVoltage);
                }

                if (m_selectedJet == JetKind_t.JetBld)
                {
                    volt = m_jetDevices.BuildJet.GetFactoryVoltages();
                    FactoryHighVolVoltages_label.Text = String.Format("H {0:F1}v / {1:F1}v", volt.highVolHoldVoltage, volt.highVolFireVoltage);
                    FactoryLowVolVoltages_label.Text = String.Format("L {0:F1}v / {1:F1}v", volt.lowVolHoldVoltage, volt.lowVolFireVoltage);
                }
                else
                {
                    volt = m_jetDevices.SupportJet.GetFactoryVoltages();
                    FactoryHighVolVoltages_label.Text = String.Format("H {0:F1}v / {1:F1}v", volt.highVolHoldVoltage, volt.highVolFireVoltage);
                    FactoryLowVolVoltages_label.Text = String.Format("L {0:F1}v / {1:F1}v", volt.lowVolHoldVoltage, volt.lowVolFireVoltage);
                }

                BldJetOpHours_label.Text = String.Format("Op Hrs: {0}", m_jetDevices.BuildJet.GetJetOperatingHours());
                SptJetOpHours_label.Text = String.Format("Op Hrs: {0}", m_jetDevices.SupportJet.GetJetOperatingHours());

                BldJetSN_label.Text = m_jetDevices.BuildJet.GetJetSerialNumber();
                SptJetSN_label.Text = m_jetDevices.SupportJet.GetJetSerialNumber();

                // Three fixed decimals. Example: 1.25 shows as "X axis: 1.250", and -0.5 shows as
                // "X axis: -0.500".
                BuildOffsetXaxis_label.Text = String.Format("X axis: {0:0.000}", m_jetDevices.BuildJet.GetJetOffset_mil().Xaxis);
                BuildOffsetYaxis_label.Text = String.Format("Y axis: {0:0.000}", m_jetDevices.BuildJet.GetJetOffset_mil().Yaxis);

                SupportOffsetXaxis_label.Text = String.Format("X axis: {0:0.000}", m_jetDevices.SupportJet.GetJetOffset_mil().Xaxis);
                SupportOffsetYaxis_label.Text = String.Format("Y axis: {0:0.000}", m_jetDevices.SupportJet.GetJetOffset_mil().Yaxis);

            }

            // Reapplying this on every tick re-enables the open icon that its click handler
            // disables, once the system allows opening again.
            OpenCover_iconClickable_UC.Enabled = m_EZPstatus.GetSystemCoverOpenAllowed();

            // Only the selected jet's action panel is gated; the other one is hidden anyway.
            if (m_selectedJet == JetKind_t.JetBld)
            {
                JetActionsBuild_panel.Enabled = m_EZPstatus.GetSystemJetAdjustVoltageAllowed();
            }
            else if (m_selectedJet == JetKind_t.JetSpt)
            {
                JetActionsSupport_panel.Enabled = m_EZPstatus.GetSystemJetAdjustVoltageAllowed();
            }

            // The Cal and Chip icons of one volume share the same permission, so both enable and
            // disable together.
            BuildJetCalLowVol_iconClickable_UC.Enabled = m_EZPstatus.GetSystemJetVerifyChipLowVolAllowed();
            BuildJetCalHighVol_iconClickable_UC.Enabled = m_EZPstatus.GetSystemJetVerifyChipHighVolAllowed();
            BuildJetE5_iconClickable_UC.Enabled = m_EZPstatus.GetSystemJetVerifyOffsetAllowed();
            BuildJetChipLowVol_iconClickable_UC.Enabled = m_EZPstatus.GetSystemJetVerifyChipLowVolAllowed();
            BuildJetChipHighVol_iconClickable_UC.Enabled = m_EZPstatus.GetSystemJetVerifyChipHighVolAllowed();

            SupportJetCalLowVol_iconClickable_UC.Enabled = m_EZPstatus.GetSystemJetVerifyChipLowVolAllowed();
            SupportJetCalHighVol_iconClickable_UC.Enabled = m_EZPstatus.GetSystemJetVerifyChipHighVolAllowed();
            SupportJetE5_iconClickable_UC.Enabled = m_EZPstatus.GetSystemJetVerifyOffsetAllowed();
            SupportJetChipLowVol_iconClickable_UC.Enabled = m_EZPstatus.GetSystemJetVerifyChipLowVolAllowed();
            SupportJetChipHighVol_iconClickable_UC.Enabled = m_EZPstatus.GetSystemJetVerifyChipHighVolAllowed();

            // The chained assignment writes one permission to the panel and to all four step
            // buttons, re-enabling any button a click handler disabled.
            JetVoltageSetting_panel.Enabled = HighVolPlus_button.Enabled = HighVolMinus_button.Enabled = LowVolPlus_button.Enabled = LowVolMinus_button.Enabled = m_EZPstatus.GetSystemJetAdjustVoltageAllowed();
            LastCalSet_button.Enabled = m_EZPstatus.GetSystemJetResetVoltageLastCalibratedAllowed();
            FactoryValuesSet_button.Enabled = m_EZPstatus.GetSystemJetResetVoltageFactoryAllowed();

            // The offset panel and all eight offset buttons follow the same single permission, for
            // both jets at once.
            JetOffsetSetting_panel.Enabled = m_EZPstatus.GetSystemAdjustOffsetAllowed();

            OffsetXaxisBldMinus_button.Enabled = OffsetXaxisBldPlus_button.Enabled = OffsetYaxisBldMinus_button.Enabled = OffsetYaxisBldPlus_button.Enabled = OffsetXaxisSptMinus_button.Enabled = OffsetXaxisSptPlus_button.Enabled = OffsetYaxisSptMinus_button.Enabled = OffsetYaxisSptPlus_button.Enabled = m_EZPstatus.GetSystemAdjustOffsetAllowed();


            bool stopAllowed = m_EZPstatus.GetSystemStopActivityAllowed();
            // Visible is written only when it changes, so the frequent ticks do not reassign it
            // each time. The Enabled state of this icon is left to the click handlers.
            if (JetActionStop_iconClickable_UC.Visible != stopAllowed)
            {
                JetActionStop_iconClickable_UC.Visible = stopAllowed;
            }

            JetDevices.JetState_t printerState;
            JetDevices.JetTestResult_t printerTest;

            // Status only refreshes when the jet devices report new data since
            // m_jetDirtyDataCount.
            if (m_jetDevices.GetDirtyData(ref m_jetDirtyDataCount))
            {
                printerState = m_jetDevices.GetJetState(m_selectedJet);
                printerTest = m_jetDevices.GetJetTest(m_selectedJet);

                Jet_PrintheadStatusIcon48x48_UC.SetPrintheadStatus(printerState, printerTest);
                // The icon blinks for any state other than OK or Unknown.
                Jet_PrintheadStatusIcon48x48_UC.BlinkActive = (printerState != JetDevices.JetState_t.JetOK && printerState != JetDevices.JetState_t.JetUnknown);
                // The explanation text is replaced only when the state or test is not OK; an
                // all-OK result leaves the label as it was.
                if (printerState != JetDevices.JetState_t.JetOK || printerTest != JetDevices.JetTestResult_t.JetTestOK)
                {
                    JetExplanation_label.Text = m_jetDevices.GetJetText(m_selectedJet, false);
                }
            }

            // This comes after the enable states are recomputed, because a button disabled by its
            // own click cannot take focus until it is enabled again; then the pending focus is
            // restored once and cleared.
            if (m_lastButtonPressed_button != null)
            {
                m_lastButtonPressed_button.Focus();
                m_lastButtonPressed_button = null;
            }

            ResumeLayout();
        }

        #endregion

        #region [ PrintheadVerification_Form Events ]

        private void UpdatePrintheadVerification_timer_Tick(object sender, EventArgs e)
        {
            // A disposed form may still get a tick; the timer is stopped and nothing is touched.
            if (IsDisposed)
            {
                UpdatePrintheadVerification_timer.Enabled = false;
                return;
            }

            //GUI Debug - Timer event can occur while debugging a prior timer event, so check to make sure that prior call is complete, if it's not then you see this uglier debug information
            if (m_timerTickActive == false)
            {
                // The flag is cleared only after UpdateAllData returns; if that method throws, the
                // flag stays set and later ticks only raise the counter.
                m_timerTickActive = true; //Lock

                UpdateAllData();

                m_timerTickActive = false; //Release
            }
            else
            {
                m_updateTimerMultipleHitCount++;
            }
        }

        private void Done_iconClickable_UC_Click(object sender, EventArgs e)
        {
            // More is made visible again first, since stepping to level 2 hid it; at level 0 the
            // form closes anyway.
            MoreInfo_iconClickable_UC.Visible = true;
            // Steps back one level by hiding the top panel; any value outside 0 to 2 does nothing.
            switch (m_panelLevel)
            {
                case 0: // close this form
                    CloseOutForm();
                    break;
                case 1: // Close volt settings first
                    m_panelLevel--;
                    SuspendLayout();
                    JetVoltageSetting_panel.Visible = false;
                    ResumeLayout();
                    break;
                case 2: // Close chiclet offset setting first
                    m_panelLevel--;
                    SuspendLayout();
                    JetOffsetSetting_panel.Visible = false;
                    ResumeLayout();
                    break;
            }

        }

        private void OpenCover_iconClickable_UC_Click(object sender, EventArgs e)
        {
            // Disabled at once so repeated clicks cannot resend the command; UpdateAllData
            // re-enables it when opening is allowed again.
            OpenCover_iconClickable_UC.Enabled = false;
            m_EZPstatus.CmdCoverOpen();
        }

        private void JetActionStop_iconClickable_UC_Click(object sender, EventArgs e)
        {
            // Nothing in UpdateAllData re-enables this icon; only the verify click handlers below
            // set it back to enabled.
            JetActionStop_iconClickable_UC.Enabled = false;
            m_EZPstatus.CmdJetStop();
        }

        private void Jet_PrintheadStatusIcon48x48_UC_Click(object sender, EventArgs e)
        {
            ShowPrintheadInfoForm();
        }

        /// <summary>
        /// The info form is held in a field on the EZPstatus object and shared. It is created on
        /// first use or after disposal, and is otherwise woken if it is hibernating.
        /// </summary>
        private void ShowPrintheadInfoForm()
        {
            SuspendLayout();

            // If printhead info form isn't created, then create a new one
            if (m_EZPstatus.m_printheadInfoSecondary_Form == null || m_EZPstatus.m_printheadInfoSecondary_Form.IsDisposed)
            {
                m_EZPstatus.m_printheadInfoSecondary_Form = new PrintheadInfo_Form(m_EZPstatus, m_selectedJet, true);

                // The secondary form is not TopMost, so the Owner link set below is what keeps it
                // over this form.
                m_EZPstatus.m_printheadInfoSecondary_Form.TopMost = false; // Since this form is behind PrintheadVerification_Form
                m_EZPstatus.m_printheadInfoSecondary_Form.Show();
                // Show runs before placement, so the info form's real size is known. It is
                // centered on this form and moved 15 px lower. Example: this form at X 100 and 450
                // wide, with the info form 300 wide, gives X 175.
                m_EZPstatus.m_printheadInfoSecondary_Form.Location = new Point(Location.X + (Width - m_EZPstatus.m_printheadInfoSecondary_Form.Size.Width) / 2,
                                                                            Location.Y + (Height - m_EZPstatus.m_printheadInfoSecondary_Form.Size.Height) / 2 + 15);
            }
            else
            {
                // If this form is hibernating, wake it up.
                if (m_EZPstatus.m_printheadInfoSecondary_Form.GetHibernate())
                {
                    m_EZPstatus.m_printheadInfoSecondary_Form.SetHibernate(false, m_selectedJet, true);
                    // The panels are refreshed right after waking, so it does not show stale
                    // material data when focused.
                    m_EZPstatus.m_printheadInfoSecondary_Form.UpdateAllData(); // Must wakeup so update panels so refocus doesn't show info but leave old installed material indication
                }
            }
            // Bring the printfhead form above this form.
            m_EZPstatus.m_printheadInfoSecondary_Form.OwnedBySystemStateForm = false; //This form when not owned, is not a leftmost side button menu form.
            // Making this form the owner keeps the info form above it and ties it to this form's
            // session rather than to hibernation.
            m_EZPstatus.m_printheadInfoSecondary_Form.Owner = this; //Put the build material and support material form over this form, and make this printinfo exist in this session. This is NOT a hibernate situation.
            m_EZPstatus.m_printheadInfoSecondary_Form.Focus();
            ResumeLayout();
        }

        /// <summary>
        /// Each verify handler sends its command and then re-enables the stop icon, which its own
        /// click disabled. The Cal and Chip icons for one volume send the same command.
        /// </summary>
        private void BuildJetChicletLowVol_iconClickable_UC_Click(object sender, EventArgs e)
        {
            // Same command as the Chip low-volume build icon below.
            m_EZPstatus.CmdJetVerifyLowVolumeBuild();
            JetActionStop_iconClickable_UC.Enabled = true;
        }

        private void BuildJetChicletHighVol_iconClickable_UC_Click(object sender, EventArgs e)
        {
            // Same command as the Chip high-volume build icon below.
            m_EZPstatus.CmdJetVerifyHighVolumeBuild();
            JetActionStop_iconClickable_UC.Enabled = true;
        }

        private void BuildJetE5_iconClickable_UC_Click(object sender, EventArgs e)
        {
            m_EZPstatus.CmdJetVerifyE5Build();
            JetActionStop_iconClickable_UC.Enabled = true;
        }

        /// <summary>
        /// Chip low-volume icon for the build jet; same command as the Cal low-volume build icon
        /// above.
        /// </summary>
        private void BuildJetChipLowVol_iconClickable_UC_Click(object sender, EventArgs e)
        {
            m_EZPstatus.CmdJetVerifyLowVolumeBuild();
            JetActionStop_iconClickable_UC.Enabled = true;
        }

        private void BuildJetChipHighVol_iconClickable_UC_Click(object sender, EventArgs e)
        {
            m_EZPstatus.CmdJetVerifyHighVolumeBuild();
            JetActionStop_iconClickable_UC.Enabled = true;
        }

        /// <summary>
        /// Support counterparts of the build handlers, with the same pairing of Cal and Chip icons
        /// to one command.
        /// </summary>
        private void SupportJetChicletLowVol_iconClickable_UC_Click(object sender, EventArgs e)
        {
            m_EZPstatus.CmdJetVerifyLowVolumeSupport();
            JetActionStop_iconClickable_UC.Enabled = true;
        }

        private void SupportJetChicletHighVol_iconClickable_UC_Click(object sender, EventArgs e)
        {
            m_EZPstatus.CmdJetVerifyHighVolumeSupport();
            JetActionStop_iconClickable_UC.Enabled = true;
        }

        private void SupportJetE5_iconClickable_UC_Click(object sender, EventArgs e)
        {
            m_EZPstatus.CmdJetVerifyE5Support();
            JetActionStop_iconClickable_UC.Enabled = true;
        }

        private void SupportJetChipLowVol_iconClickable_UC_Click(object sender, EventArgs e)
        {
            m_EZPstatus.CmdJetVerifyLowVolumeSupport();
            JetActionStop_iconClickable_UC.Enabled = true;
        }

        private void SupportJetChipHighVol_iconClickable_UC_Click(object sender, EventArgs e)
        {
            m_EZPstatus.CmdJetVerifyHighVolumeSupport();
            JetActionStop_iconClickable_UC.Enabled = true;
        }

        /// <summary>
        /// More goes one panel deeper: level 0 shows the voltage panel and level 1 shows the offset
        /// panel. At level 2 the More icon is hidden, so it can go no further. BringToFront puts
        /// the new panel over the stacked panels that share its spot.
        /// </summary>
        private void MoreInfo_iconClickable_UC_Click(object sender, EventArgs e)
        {
            SuspendLayout();

            switch (m_panelLevel)
            {
                case 0:
                    m_panelLevel = 1;
                    SuspendLayout();
                    JetVoltageSetting_panel.Visible = true;
                    JetVoltageSetting_panel.BringToFront();
                    break;

                case 1:
                    m_panelLevel = 2;
                    SuspendLayout();
                    JetOffsetSetting_panel.Visible = true;
                    JetOffsetSetting_panel.BringToFront();
                    MoreInfo_iconClickable_UC.Visible = false;
                    break;
            }
            ResumeLayout();
        }

        private void HighVolPlus_button_Click(object sender, EventArgs e)
        {
            //Focus to done button to allow his button to gray out, otherwise the focus would not transition to the next one.
            Done_iconClickable_UC.Focus();
            HighVolPlus_button.Enabled = false;
            // The selected jet picks the build or support high-volume channel; the step is +1 and
            // the minus handler uses -1. The button is stored so UpdateAllData gives it focus back
            // once it is re-enabled.
            m_EZPstatus.CmdJetAdjustVoltageDifferential((m_selectedJet == JetKind_t.JetBld) ? JetVolume_t.JetBuildHighVol : JetVolume_t.JetSupportHighVol, 1);
            m_lastButtonPressed_button = HighVolPlus_button;
        }

        private void HighVolMinus_button_Click(object sender, EventArgs e)
        {
            Done_iconClickable_UC.Focus();
            HighVolMinus_button.Enabled = false;
            m_EZPstatus.CmdJetAdjustVoltageDifferential((m_selectedJet == JetKind_t.JetBld) ? JetVolume_t.JetBuildHighVol : JetVolume_t.JetSupportHighVol, -1);
            m_lastButtonPressed_button = HighVolMinus_button;
        }

        /// <summary>
        /// Same pattern as the high-volume buttons, but on the low-volume channel of the selected
        /// jet.
        /// </summary>
        private void LowVolPlus_button_Click(object sender, EventArgs e)
        {
            Done_iconClickable_UC.Focus();
            LowVolPlus_button.Enabled = false;
            m_EZPstatus.CmdJetAdjustVoltageDifferential((m_selectedJet == JetKind_t.JetBld) ? JetVolume_t.JetBuildLowVol : JetVolume_t.JetSupportLowVol, 1);
            m_lastButtonPressed_button = LowVolPlus_button;
        }

        private void LowVolMinus_button_Click(object sender, EventArgs e)
        {
            Done_iconClickable_UC.Focus();
            LowVolMinus_button.Enabled = false;
            m_EZPstatus.CmdJetAdjustVoltageDifferential((m_selectedJet == JetKind_t.JetBld) ? JetVolume_t.JetBuildLowVol : JetVolume_t.JetSupportLowVol, -1);
            m_lastButtonPressed_button = LowVolMinus_button;
        }

        /// <summary>
        /// Resets the selected jet to its last calibrated voltages; the button stays disabled until
        /// UpdateAllData re-reads its permission.
        /// </summary>
        private void LastCalSet_button_Click(object sender, EventArgs e)
        {
            Done_iconClickable_UC.Focus();
            LastCalSet_button.Enabled = false;
            m_EZPstatus.CmdJetSetLastCalVoltages(m_selectedJet);
            m_lastButtonPressed_button = LastCalSet_button;
        }

        /// <summary>
        /// Resets the selected jet to its factory voltages, with the same disable, focus and
        /// refocus steps.
        /// </summary>
        private void FactoryValuesSet_button_Click(object sender, EventArgs e)
        {
            Done_iconClickable_UC.Focus();
            FactoryValuesSet_button.Enabled = false;
            m_EZPstatus.CmdJetSetFactoryVoltages(m_selectedJet);
            m_lastButtonPressed_button = FactoryValuesSet_button;
        }


        /// <summary>
        /// The offset panel shows both jets, so each offset button names its jet and axis directly
        /// instead of using m_selectedJet.
        /// </summary>
        private void OffsetXaxisBldMinus_button_Click(object sender, EventArgs e)
        {
            Done_iconClickable_UC.Focus();
            OffsetXaxisBldMinus_button.Enabled = false;
            m_EZPstatus.CmdJetAdjustOffset(JetKind_t.JetBld, JetDevices.JetAxis_t.Xaxis, -1);
            m_lastButtonPressed_button = OffsetXaxisBldMinus_button;
        }

        private void OffsetXaxisBldPlus_button_Click(object sender, EventArgs e)
        {
            Done_iconClickable_UC.Focus();
            OffsetXaxisBldPlus_button.Enabled = false;
            m_EZPstatus.CmdJetAdjustOffset(JetKind_t.JetBld, JetDevices.JetAxis_t.Xaxis, 1);
            m_lastButtonPressed_button = OffsetXaxisBldPlus_button;
        }

        private void OffsetYaxisBldMinus_button_Click(object sender, EventArgs e)
        {
            Done_iconClickable_UC.Focus();
            OffsetYaxisBldMinus_button.Enabled = false;
            m_EZPstatus.CmdJetAdjustOffset(JetKind_t.JetBld, JetDevices.JetAxis_t.Yaxis, -1);
            m_lastButtonPressed_button = OffsetYaxisBldMinus_button;
        }

        private void OffsetYaxisBldPlus_button_Click(object sender, EventArgs e)
        {
            Done_iconClickable_UC.Focus();
            OffsetYaxisBldPlus_button.Enabled = false;
            m_EZPstatus.CmdJetAdjustOffset(JetKind_t.JetBld, JetDevices.JetAxis_t.Yaxis, 1);
            m_lastButtonPressed_button = OffsetYaxisBldPlus_button;
        }


        /// <summary>
        /// Support-jet offset buttons, following the same pattern as the build-jet buttons above.
        /// </summary>
        private void OffsetXaxisSptMinus_button_Click(object sender, EventArgs e)
        {
            Done_iconClickable_UC.Focus();
            OffsetXaxisSptMinus_button.Enabled = false;
            m_EZPstatus.CmdJetAdjustOffset(JetKind_t.JetSpt, JetDevices.JetAxis_t.Xaxis, -1);
            m_lastButtonPressed_button = OffsetXaxisSptMinus_button;
        }

        private void OffsetXaxisSptPlus_button_Click(object sender, EventArgs e)
        {
            Done_iconClickable_UC.Focus();
            OffsetXaxisSptPlus_button.Enabled = false;
            m_EZPstatus.CmdJetAdjustOffset(JetKind_t.JetSpt, JetDevices.JetAxis_t.Xaxis, 1);
            m_lastButtonPressed_button = OffsetXaxisSptPlus_button;
        }

        private void OffsetYaxisSptMinus_button_Click(object sender, EventArgs e)
        {
            Done_iconClickable_UC.Focus();
            OffsetYaxisSptMinus_button.Enabled = false;
            m_EZPstatus.CmdJetAdjustOffset(JetKind_t.JetSpt, JetDevices.JetAxis_t.Yaxis, -1);
            m_lastButtonPressed_button = OffsetYaxisSptMinus_button;
        }

        private void OffsetYaxisSptPlus_button_Click(object sender, EventArgs e)
        {
            Done_iconClickable_UC.Focus();
            OffsetYaxisSptPlus_button.Enabled = false;
            m_EZPstatus.CmdJetAdjustOffset(JetKind_t.JetSpt, JetDevices.JetAxis_t.Yaxis, 1);
            m_lastButtonPressed_button = OffsetYaxisSptPlus_button;
        }

        private void PrintheadVerification_Form_Closed(object sender, EventArgs e)
        {
        }

        #endregion

    }
}
