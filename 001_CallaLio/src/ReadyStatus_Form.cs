/*
 * Shows a status window whose icons stand for the devices that now report a fault or a caution,
 * and shows an all-is-well picture when none do. Load fetches the device objects from the shared
 * EZPstatus object and starts a timer. Each tick calls UpdateAllData, which recomputes a problem
 * flag and an advisory flag per device. It rebuilds every icon through RedrawAllIcons only when
 * some flag changed, then refreshes the reading of each shown icon. Clicking an icon opens, reuses
 * or wakes a detail form kept on EZPstatus. Done stops the timer, and CloseOutForm disposes the
 * form and clears EZPstatus's reference to it.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

using CallaLio;

namespace CallaLio
{
    /// <summary>
    /// This displays and handle the Ready Status form.
    /// This Form, which pops up when the user requests the system state,
    /// is composed primarily of widgets (icons) showing the current status
    /// of the various system devices or any fault conditions present.
    /// 
    /// This class just manages the icon arrangements and size, and get the proper
    /// information into the various device icon widgets.
    /// </summary>
    public partial class ReadyStatus_Form : Form
    {
        /// <summary>
        /// Number of icon slots. It sizes m_iconLocations and bounds both the slot counter in
        /// RedrawAllIcons and the index accepted by AddIcon. It is also passed as the last argument
        /// when the cover notice form is built.
        /// </summary>
        private const int MAX_ICONS = 10;

        #region SystemState-object-references
        /// <summary>
        /// Given to the constructor. It is the source of every device object read in Load. It also
        /// holds the references to this form and to the detail forms that the click handlers
        /// create, reuse and focus.
        /// </summary>
        private EZPstatus m_EZPstatus;

        /// <summary>
        /// Screen positions for icon slots, filled in Load. The index is the slot number that
        /// RedrawAllIcons hands to AddIcon. Because that number is pre-incremented from zero, the
        /// first icon lands in slot 1 at (110,55), not in slot 0.
        /// </summary>
        public System.Drawing.Point[] m_iconLocations = new System.Drawing.Point[MAX_ICONS];

        /// <summary>
        /// Count returned by the last RedrawAllIcons call. It changes only when a redraw happens. A
        /// count of zero makes the all-is-well picture visible at the end of UpdateAllData.
        /// </summary>
        private int m_activeIconCount;

        // Potential problems reported
        private bool m_cableProblem;
        /// <summary>
        /// A Problem flag marks a fault and an Advisory flag marks a caution, both recomputed on
        /// each update. For a device that has both, RedrawAllIcons adds the caution icon only while
        /// the problem flag is false, so one device never gets two icons. All flags start false, so
        /// the first update redraws only if some flag comes back true.
        /// </summary>
        private bool m_cameraProblem;
        private bool m_cameraAdvisory;
        private bool m_carriageProblem;
        private bool m_commProblem;
        private bool m_commAdvisory;
        private bool m_coverAdvisory;
        private bool m_cutterProblem;
        private bool m_cutterAdvisory;
        private bool m_bldJetProblem;
        private bool m_sptJetProblem;
        private bool m_jobProblem;
        private bool m_jobAdvisory;
        private bool m_MDSProblem;
        private bool m_MDSAdvisory;
        private bool m_paperProblem;
        private bool m_paperAdvisory;
        private bool m_plateProblem;
        private bool m_plateAdvisory;
        private bool m_tableProblem;
        private bool m_tableAdvisory;
        private bool m_tankProblem;
        private bool m_tankAdvisory;
        private bool m_thermalProblem;
        private bool m_thermalAdvisory;
        private bool m_vacuumProblem;
        private bool m_vacuumAdvisory;

        // Printer objects
        private PrinterStatus m_printerStatus;
        /// <summary>
        /// Each device object is fetched once in Load and then read on every update. Each icon
        /// field is null while that device has no icon on the form. RedrawAllIcons nulls them
        /// before rebuilding, and UpdateAllData skips the null ones.
        /// </summary>
        private CableCollection m_cableCollection;
        private CableStatusIcon48x48_UC m_cableStatusIcon;
        private CameraDevice m_cameraDevice;
        private CameraStatusIcon48x48_UC m_cameraStatusIcon;
        private CarriageDevice m_carriageDevice;
        private CarriageStatusIcon48x48_UC m_carriageStatusIcon;
        private CommConnectStatusIcon_48x48_UC m_commConnectStatusIcon;
        /// <summary>
        /// The cover has only an advisory flag. Its icon is added whenever that flag is set, with
        /// no problem flag to check first.
        /// </summary>
        private CoverStatusIcon48x48_UC m_coverStatusIcon;
        private CutterVacuumDevices m_cutterVacuumDevices;
        private CutterStatusIcon48x48_UC m_cutterStatusIcon;
        private VacuumStatusIcon48x48_UC m_vacuumStatusIcon;
        private JetDevices m_jetDevices;
        /// <summary>
        /// The build and support printheads use the same icon type. RedrawAllIcons tells them apart
        /// by setting MaterialKind when it creates each one.
        /// </summary>
        private PrintheadStatusIcon48x48_UC m_jetBldStatusIcon;
        private PrintheadStatusIcon48x48_UC m_jetSptStatusIcon;
        private JobModel m_jobModel;
        private JobStatusIcon48x48_UC m_jobStatusIcon;
        private MDSDevice m_MDSDevice;
        private MDSStatusIcon48x48_UC m_MDSStatusIcon;
        private PaperDevice m_paperDevice;
        private PaperStatusIcon48x48_UC m_paperStatusIcon;
        private PlateDevice m_plateDevice;
        private PlateStatusIcon48x48_UC m_plateStatusIcon;
        private TableDevice m_tableDevice;
        private TableStatusIcon48x48_UC m_tableStatusIcon;
        private TankDevices m_tankDevices;
        private TankStatusIcon48x48_UC m_tankStatusIcon;
        private ThermalDevices m_thermalDevices;
        /// <summary>
        /// The thermal icon is the one icon of a 30x48 type. AddIcon still places it at the same
        /// slot points as the 48x48 icons.
        /// </summary>
        private ThermalStatusIcon30x48_UC m_thermalStatusIcon;

        /// <summary>
        /// Set while a timer tick is inside UpdateAllData. A tick that arrives while it is set
        /// skips the update.
        /// </summary>
        private bool m_timerTickActive;
        /// <summary>
        /// Counts ticks that were skipped because an update was still running. The shown code only
        /// increments it.
        /// </summary>
        private uint m_updateTimerMultipleHitCount;
        /// <summary>
        /// Set true in the constructor. The click handlers set the same property to false on each
        /// detail form they create before making this form its Owner.
        /// </summary>
        private bool m_ownedBySystemStateForm;

        /// <summary>
        /// Plain get and set over m_ownedBySystemStateForm, with no side effects.
        /// </summary>
        public bool OwnedBySystemStateForm
        {
            get { return m_ownedBySystemStateForm; }
            set { m_ownedBySystemStateForm = value; }
        }

        #endregion
        #region constructor or closeout


        /// <summary>
        /// Builds the form and centres it on the primary monitor. It does not read device state.
        /// That waits for Load, so building the form touches only the two screen queries.
        /// </summary>
        public ReadyStatus_Form(EZPstatus EZPstatus)
        {
            // Must run first. The Width and Height used in the centring below come from the
            // ClientSize that InitializeComponent sets.
            InitializeComponent();

            m_EZPstatus = EZPstatus;

            // Ref: 12171-1515g: centerscreen was used with multiple monitors, and caused it to pop up on the second monitor.  
            // Workaround: primary monitor location to center instead of screen center.
            Point primaryScreenLocation = m_EZPstatus.GetPrimaryScreenLocation();
            Size primaryScreenSize = m_EZPstatus.GetPrimaryScreenSize();
            // Integer centring within the primary screen's bounds. For example, with a primary
            // screen at (0,0) sized 1920x1080 and a form 410 wide and 240 high, X = (1920-410)/2 =
            // 755 and Y = (1080-240)/2 = 420. A form larger than the screen would give a negative
            // offset.
            this.Location = new Point(primaryScreenLocation.X + (primaryScreenSize.Width - this.Width) / 2, 
                                      primaryScreenLocation.Y + (primaryScreenSize.Height - this.Height) / 2);

            // Marks this form as owned by the system state form through the public property.
            OwnedBySystemStateForm = true;
        }

        /// <summary>
        /// Runs once when the form is first shown. It caches the device objects, sets the slot
        /// positions and only then enables the timer. Every tick dereferences these cached objects,
        /// so the timer must not start before them.
        /// </summary>
        private void ReadyStatus_Form_Load(object sender, EventArgs e)
        {
            // Each getter's result is kept for the life of the form. Later changes on EZPstatus
            // are seen only through these same objects.
            m_printerStatus = m_EZPstatus.GetPrinterStatus();
            m_cableCollection = m_EZPstatus.GetCableCollection();
            m_cameraDevice = m_EZPstatus.GetCameraDevice();
            m_carriageDevice = m_EZPstatus.GetCarriageDevice();
            m_cutterVacuumDevices = m_EZPstatus.GetCutterVacuumDevices();
            m_jetDevices = m_EZPstatus.GetJetDevices();
            m_jobModel = m_EZPstatus.GetJobModel();
            m_MDSDevice = m_EZPstatus.GetMDSDevice();
            m_paperDevice = m_EZPstatus.GetPaperDevice();
            m_plateDevice = m_EZPstatus.GetPlateDevice();
            m_tableDevice = m_EZPstatus.GetTableDevice();
            m_tankDevices = m_EZPstatus.GetTankDevices();
            m_thermalDevices = m_EZPstatus.GetThermalDevices();

            // Slots 1 to 4 form a top row at y=55, 60 pixels apart. Slots 5 to 9 form a lower row
            // at y=120. Slot 0 sits apart at (109,62).
            this.m_iconLocations[0] = new Point(109, 62);
            this.m_iconLocations[1] = new Point(110, 55);
            this.m_iconLocations[2] = new Point(170, 55);
            this.m_iconLocations[3] = new Point(230, 55);
            this.m_iconLocations[4] = new Point(290, 55);
            this.m_iconLocations[5] = new Point(50, 120);
            this.m_iconLocations[6] = new Point(110, 120);
            this.m_iconLocations[7] = new Point(170, 120);
            this.m_iconLocations[8] = new Point(230, 120);
            this.m_iconLocations[9] = new Point(300, 120);

            // The designer sets no Interval, so the Windows Forms Timer default applies. Ticks run
            // on the UI thread, so none can fire before Load returns.
            ReadyStatusUpdate_timer.Enabled = true;

            // Moves the please-wait picture onto the all-is-well picture's spot, so the two share
            // one place. Please-wait stays visible until the first UpdateAllData hides it.
            PleaseWait_pictureBox.Location = this.AllIsWell_pictureBox.Location;
            PleaseWait_pictureBox.Visible = true;
            this.AllIsWell_pictureBox.Visible = false;

            // Raises and shows the form when it loads.
            this.BringToFront();
            this.Show();
        }

        /// <summary>
        /// Stops the timer before disposing, so no later tick reaches UpdateAllData against
        /// disposed controls. Clearing EZPstatus's reference last means the next status request has
        /// to build a fresh form.
        /// </summary>
        public void CloseOutForm()
        {
            ReadyStatusUpdate_timer.Enabled = false;
            this.Close();
            Dispose();
            m_EZPstatus.m_readyStatus_Form = null;
        }

        /// <summary>
        /// Wired to Closed in the designer but does nothing. All teardown happens in CloseOutForm.
        /// </summary>
        private void ReadyStatus_Form_Closed(object sender, EventArgs e)
        {
        }
        #endregion


        #region Icon-adding

        /// <summary>
        /// Takes an icon off the form and disposes it. A null icon is ignored. Callers null their
        /// own field afterwards, because the disposed object would otherwise still pass the null
        /// checks in UpdateAllData.
        /// </summary>
        private void RemoveIcon(Control whichIcon)
        {
            if (whichIcon != null)
            {
                this.Controls.Remove(whichIcon);
                whichIcon.Dispose();
            }
        }

        /// <summary>
        /// Adds the icon to the form at the slot's position and shows it. An index of MAX_ICONS or
        /// more is not added at all and leaves the control off the form, though the caller has
        /// already counted it.
        /// </summary>
        private void AddIcon(Control whichIcon, Int16 locationIndex)
        {
            if (locationIndex < MAX_ICONS)
            {
                this.Controls.Add(whichIcon);
                whichIcon.Location = this.m_iconLocations[locationIndex];
                whichIcon.Show();
            }
        }

        /// <summary>
        /// Rebuilds the icon set from the current flags. First every icon is removed and disposed;
        /// then new icons are created in a fixed order, faults before cautions. Each new icon takes
        /// the next slot. Example: with a comm fault and a low-tank caution only, comm gets slot 1
        /// (110,55), tank gets slot 2 (170,55), and the method returns 2.
        /// </summary>
        private int RedrawAllIcons()
        {
            // Slot counter. It starts at 0 and is pre-incremented for each icon, so it is both the
            // slot index and the returned count.
            Int16 activeIcons = 0;

            // First: remove all existing icons
            if (m_cableStatusIcon != null)
            {
                RemoveIcon(m_cableStatusIcon);
                m_cableStatusIcon = null;
            }
            if (m_cameraStatusIcon != null)
            {
                RemoveIcon(m_cameraStatusIcon);
                m_cameraStatusIcon = null;
            }
            if (m_carriageStatusIcon != null)
            {
                RemoveIcon(m_carriageStatusIcon);
                m_carriageStatusIcon = null;
            }
            if (m_commConnectStatusIcon != null)
            {
                RemoveIcon(m_commConnectStatusIcon);
                m_commConnectStatusIcon = null;
            }
            if (m_cutterStatusIcon != null)
            {
                RemoveIcon(m_cutterStatusIcon);
                m_cutterStatusIcon = null;
            }
            if (m_coverStatusIcon != null)
            {
                RemoveIcon(m_coverStatusIcon);
                m_coverStatusIcon = null;
            }
            if (m_jetBldStatusIcon != null)
            {
                RemoveIcon(m_jetBldStatusIcon);
                m_jetBldStatusIcon = null;
            }
            if (m_jetSptStatusIcon != null)
            {
                RemoveIcon(m_jetSptStatusIcon);
                m_jetSptStatusIcon = null;
            }
            if (m_jobStatusIcon != null)
            {
                RemoveIcon(m_jobStatusIcon);
                m_jobStatusIcon = null;
            }
            if (m_MDSStatusIcon != null)
            {
                RemoveIcon(m_MDSStatusIcon);
                m_MDSStatusIcon = null;
            }
            if (m_paperStatusIcon != null)
            {
                RemoveIcon(m_paperStatusIcon);
                m_paperStatusIcon = null;
            }
            if (m_plateStatusIcon != null)
            {
                RemoveIcon(m_plateStatusIcon);
                m_plateStatusIcon = null;
            }
            if (m_tableStatusIcon != null)
            {
                RemoveIcon(m_tableStatusIcon);
                m_tableStatusIcon = null;
            }
            if (m_tankStatusIcon != null)
            {
                RemoveIcon(m_tankStatusIcon);
                m_tankStatusIcon = null;
            }
            if (m_thermalStatusIcon != null)
            {
                RemoveIcon(m_thermalStatusIcon);
                m_thermalStatusIcon = null;
            }
            if (m_vacuumStatusIcon != null)
            {
                RemoveIcon(m_vacuumStatusIcon);
                m_vacuumStatusIcon = null;
            }

            // Second: re-add the failing icons (faults first, advisories next)

            // Comms
            if ((activeIcons < MAX_ICONS) && (m_commProblem))
            {
                // Fault and caution both build the same comm icon. The caution block requires the
                // fault to be false, so at most one comm icon is made.
                m_commConnectStatusIcon = new CommConnectStatusIcon_48x48_UC();
                AddIcon(m_commConnectStatusIcon, ++activeIcons);
                m_commConnectStatusIcon.Click += new System.EventHandler(this.CommConnectFaultIcon_Click);
            }

            // CommsCaution
            if ((activeIcons < MAX_ICONS) && (!m_commProblem && m_commAdvisory))
            {
                m_commConnectStatusIcon = new CommConnectStatusIcon_48x48_UC();
                AddIcon(m_commConnectStatusIcon, ++activeIcons);
                m_commConnectStatusIcon.Click += new System.EventHandler(this.CommConnectFaultIcon_Click);
            }

            // Cables
            if ((activeIcons < MAX_ICONS) && (m_cableProblem))
            {
                m_cableStatusIcon = new CableStatusIcon48x48_UC();
                AddIcon(m_cableStatusIcon, ++activeIcons);
                m_cableStatusIcon.Click += new System.EventHandler(this.CableFaultIcon_Click);
            }

            // Carriage
            if ((activeIcons < MAX_ICONS) && (m_carriageProblem))
            {
                // The carriage icon gets no Click handler, so clicking it opens no detail form.
                m_carriageStatusIcon = new CarriageStatusIcon48x48_UC();
                AddIcon(m_carriageStatusIcon, ++activeIcons);
            }

            // Camera
            if ((activeIcons < MAX_ICONS) && (m_cameraProblem))
            {
                m_cameraStatusIcon = new CameraStatusIcon48x48_UC();
                AddIcon(m_cameraStatusIcon, ++activeIcons);
                m_cameraStatusIcon.Click += new System.EventHandler(this.CameraFaultIcon_Click);
            }

            // Paper
            if ((activeIcons < MAX_ICONS) && (m_paperProblem))
            {
                m_paperStatusIcon = new PaperStatusIcon48x48_UC();
                AddIcon(m_paperStatusIcon, ++activeIcons);
                m_paperStatusIcon.Click += new System.EventHandler(this.PaperFaultIcon_Click);
            }

            // Thermal
            if ((activeIcons < MAX_ICONS) && (m_thermalProblem))
            {
                m_thermalStatusIcon = new ThermalStatusIcon30x48_UC();
                AddIcon(m_thermalStatusIcon, ++activeIcons);
                m_thermalStatusIcon.Click += new System.EventHandler(this.ThermalFaultIcon_Click);
            }

            // Table
            if ((activeIcons < MAX_ICONS) && (m_tableProblem))
            {
                m_tableStatusIcon = new TableStatusIcon48x48_UC();
                AddIcon(m_tableStatusIcon, ++activeIcons);
                m_tableStatusIcon.Click += new System.EventHandler(this.TableFaultIcon_Click);
            }

            // Cutter
            if ((activeIcons < MAX_ICONS) && (m_cutterProblem))
            {
                m_cutterStatusIcon = new CutterStatusIcon48x48_UC();
                AddIcon(m_cutterStatusIcon, ++activeIcons);
                m_cutterStatusIcon.Click += new System.EventHandler(this.CutterFaultIcon_Click);
            }

            // Vacuum
            if ((activeIcons < MAX_ICONS) && (m_vacuumProblem))
            {
                m_vacuumStatusIcon = new VacuumStatusIcon48x48_UC();
                AddIcon(m_vacuumStatusIcon, ++activeIcons);
                m_vacuumStatusIcon.Click += new System.EventHandler(this.VacuumFaultIcon_Click);
            }

            // Tank
            if ((activeIcons < MAX_ICONS) && (m_tankProblem))
            {
                m_tankStatusIcon = new TankStatusIcon48x48_UC();
                AddIcon(m_tankStatusIcon, ++activeIcons);
                m_tankStatusIcon.Click += new System.EventHandler(this.TankFaultIcon_Click);
            }

            // Support Jet
            if ((activeIcons < MAX_ICONS) && (m_sptJetProblem))
            {
                // The support printhead icon is given its material and first status straight from
                // the SupportJet object before it is placed. UpdateAllData later refreshes it
                // through GetJetState and GetJetTest keyed by JetKind_t.
                m_jetSptStatusIcon = new PrintheadStatusIcon48x48_UC();
                m_jetSptStatusIcon.MaterialKind = MaterialKind_t.SupportMaterial;
                m_jetSptStatusIcon.SetPrintheadStatus(m_jetDevices.SupportJet.GetJetState(),
                                                      m_jetDevices.SupportJet.GetJetTest());
                // Existing ref: the mini status is set to Automatic.
                m_jetSptStatusIcon.MiniStatus = MiniStatus_UC.MiniStatus_t.Automatic; //Ref 13727
                m_jetSptStatusIcon.Click += new System.EventHandler(this.SupportJetFaultIcon_Click);
                AddIcon(m_jetSptStatusIcon, ++activeIcons);
            }

            // Build Jet
            if ((activeIcons < MAX_ICONS) && (m_bldJetProblem))
            {
                // The build printhead icon is set up the same way as the support one, from the
                // BuildJet object.
                m_jetBldStatusIcon = new PrintheadStatusIcon48x48_UC();
                m_jetBldStatusIcon.MaterialKind = MaterialKind_t.BuildMaterial;
                m_jetBldStatusIcon.SetPrintheadStatus(m_jetDevices.BuildJet.GetJetState(),
                                                      m_jetDevices.BuildJet.GetJetTest());
                m_jetBldStatusIcon.MiniStatus = MiniStatus_UC.MiniStatus_t.Automatic; //Ref 13727
                m_jetBldStatusIcon.Click += new System.EventHandler(this.BuildJetFaultIcon_Click);
                AddIcon(m_jetBldStatusIcon, ++activeIcons);
            }

            // MDS
            if ((activeIcons < MAX_ICONS) && (m_MDSProblem))
            {
                m_MDSStatusIcon = new MDSStatusIcon48x48_UC();
                AddIcon(m_MDSStatusIcon, ++activeIcons);
                m_MDSStatusIcon.Click += new System.EventHandler(this.MDSFaultIcon_Click);
            }

            // Plate
            if ((activeIcons < MAX_ICONS) && (m_plateProblem))
            {
                m_plateStatusIcon = new PlateStatusIcon48x48_UC();
                AddIcon(m_plateStatusIcon, ++activeIcons);
                m_plateStatusIcon.Click += new System.EventHandler(this.PlateFaultIcon_Click);
            }

            // Job
            if ((activeIcons < MAX_ICONS) && (m_jobProblem))
            {
                // The job icon's constructor takes the machine-specs flag, so its look depends on
                // the machine type.
                m_jobStatusIcon = new CallaLio.JobStatusIcon48x48_UC(m_EZPstatus.GetMachineSpecs().GetMachineIsDentalIcon());
                AddIcon(m_jobStatusIcon, ++activeIcons);
                m_jobStatusIcon.Click += new System.EventHandler(this.JobFaultIcon_Click);
            }

            // Tank caution
            if ((activeIcons < MAX_ICONS) && !m_tankProblem && m_tankAdvisory)
            {
                // The tank caution icon is made only when the tank problem is false. Flag
                // computation already clears the advisory when there is a problem, so this check
                // agrees with it. The material is set to unspecified here and again on each
                // update.
                m_tankStatusIcon = new TankStatusIcon48x48_UC();
                AddIcon(m_tankStatusIcon, ++activeIcons);
                m_tankStatusIcon.TankMaterial = MaterialKind_t.UnspecifiedMaterial;
                m_tankStatusIcon.Click += new System.EventHandler(this.TankFaultIcon_Click);
            }

            // Thermal Caution
            if ((activeIcons < MAX_ICONS)
            &&  !(m_thermalProblem)
            &&  m_thermalAdvisory)
            {
                m_thermalStatusIcon = new ThermalStatusIcon30x48_UC();
                AddIcon(m_thermalStatusIcon, ++activeIcons);
                m_thermalStatusIcon.Click += new System.EventHandler(this.ThermalFaultIcon_Click);
            }

            // MDS caution
            if ((activeIcons < MAX_ICONS) && !m_MDSProblem && m_MDSAdvisory)
            {
                m_MDSStatusIcon = new MDSStatusIcon48x48_UC();
                AddIcon(m_MDSStatusIcon, ++activeIcons);
                m_MDSStatusIcon.Click += new System.EventHandler(this.MDSFaultIcon_Click);
            }

            // Job caution
            if ((activeIcons < MAX_ICONS) && !m_jobProblem && m_jobAdvisory)
            {
                m_jobStatusIcon = new CallaLio.JobStatusIcon48x48_UC(m_EZPstatus.GetMachineSpecs().GetMachineIsDentalIcon());
                AddIcon(m_jobStatusIcon, ++activeIcons);
                m_jobStatusIcon.Click += new System.EventHandler(this.JobFaultIcon_Click);
            }

            // Table caution
            if ((activeIcons < MAX_ICONS) && !m_tableProblem && m_tableAdvisory)
            {
                m_tableStatusIcon = new TableStatusIcon48x48_UC();
                AddIcon(m_tableStatusIcon, ++activeIcons);
                m_tableStatusIcon.Click += new System.EventHandler(this.TableFaultIcon_Click);
            }

            // Paper caution
            if ((activeIcons < MAX_ICONS) && !m_paperProblem && m_paperAdvisory)
            {
                m_paperStatusIcon = new PaperStatusIcon48x48_UC();
                AddIcon(m_paperStatusIcon, ++activeIcons);
                m_paperStatusIcon.Click += new System.EventHandler(this.PaperFaultIcon_Click);
            }

            // Plate caution
            if ((activeIcons < MAX_ICONS) && !m_plateProblem && m_plateAdvisory)
            {
                m_plateStatusIcon = new PlateStatusIcon48x48_UC();
                AddIcon(m_plateStatusIcon, ++activeIcons);
                m_plateStatusIcon.Click += new System.EventHandler(this.PlateFaultIcon_Click);
            }

            // Vacuum caution
            if ((activeIcons < MAX_ICONS) && !m_vacuumProblem && m_vacuumAdvisory)
            {
                m_vacuumStatusIcon = new VacuumStatusIcon48x48_UC();
                AddIcon(m_vacuumStatusIcon, ++activeIcons);
                m_vacuumStatusIcon.Click += new System.EventHandler(this.VacuumFaultIcon_Click);
            }

            // Cutter caution
            if ((activeIcons < MAX_ICONS) && !m_cutterProblem && m_cutterAdvisory)
            {
                m_cutterStatusIcon = new CutterStatusIcon48x48_UC();
                AddIcon(m_cutterStatusIcon, ++activeIcons);
                m_cutterStatusIcon.Click += new System.EventHandler(this.CutterFaultIcon_Click);
            }

            // Camera caution
            if ((activeIcons < MAX_ICONS) && !m_cameraProblem && m_cameraAdvisory)
            {
                m_cameraStatusIcon = new CameraStatusIcon48x48_UC();
                AddIcon(m_cameraStatusIcon, ++activeIcons);
                m_cameraStatusIcon.Click += new System.EventHandler(this.CameraFaultIcon_Click);
            }

            // Cover caution
            if ((activeIcons < MAX_ICONS) && m_coverAdvisory)
            {
                // The cover has no fault counterpart, so its caution icon depends only on the
                // advisory flag.
                m_coverStatusIcon = new CoverStatusIcon48x48_UC();
                AddIcon(m_coverStatusIcon, ++activeIcons);
                m_coverStatusIcon.Click += new System.EventHandler(this.CoverFaultIcon_Click);
            }

            // The count includes any icon that AddIcon refused for lack of a slot.
            return activeIcons;
        }
        #endregion

        #region Event-handling

        /// <summary>
        /// Reads the current device states, redraws the icons when any fault or
        /// advisory changed, and updates the readings of the shown icons.
        /// </summary>
        public void UpdateAllData()
        {
            // These three reads discard their results. Only the paper state is kept, and it is
            // reused for the paper icon at the end of this update.
            m_printerStatus.GetSystemState();

            m_plateDevice.GetPlateState();
            m_jobModel.GetJobState();
            PaperDevice.PaperState_t lastPaperState = m_paperDevice.GetPaperState();

            // Snapshot of every flag before recomputing, used only to decide whether the icons
            // must be rebuilt.
            bool lastCableProblem = m_cableProblem;
            bool lastCameraProblem = m_cameraProblem;
            bool lastCameraAdvisory = m_cameraAdvisory;
            bool lastCarriageProblem = m_carriageProblem;
            bool lastCommProblem = m_commProblem;
            bool lastCommAdvisory = m_commAdvisory;
            bool lastCoverAdvisory = m_coverAdvisory;
            bool lastCutterProblem = m_cutterProblem;
            bool lastCutterAdvisory = m_cutterAdvisory;
            bool lastBuildJetProblem = m_bldJetProblem;
            bool lastSptJetProblem = m_sptJetProblem;
            bool lastJobProblem = m_jobProblem;
            bool lastJobAdvisory = m_jobAdvisory;
            bool lastMDSProblem = m_MDSProblem;
            bool lastMDSAdvisory = m_MDSAdvisory;
            bool lastPaperProblem = m_paperProblem;
            bool lastPaperAdvisory = m_paperAdvisory;
            bool lastPlateProblem = m_plateProblem;
            bool lastPlateAdvisory = m_plateAdvisory;
            bool lastTableProblem = m_tableProblem;
            bool lastTableAdvisory = m_tableAdvisory;
            bool lastTankProblem = m_tankProblem;
            bool lastTankAdvisory = m_tankAdvisory;
            bool lastThermalProblem = m_thermalProblem;
            bool lastThermalAdvisory = m_thermalAdvisory;
            bool lastVacuumProblem = m_vacuumProblem;
            bool lastVacuumAdvisory = m_vacuumAdvisory;

            // The cable problem is the inverse of the collection's ready state.
            m_cableProblem = !m_cableCollection.GetCablesReady();
            // Five camera states count as faults: lens dirty, fault, focus fault, image fault and
            // image-focus fault. Any other state is not a problem. Each comparison calls
            // GetCameraState again.
            m_cameraProblem = ((m_cameraDevice.GetCameraState() == CameraDevice.CameraDeviceState_t.CameraDeviceLensDirty)
                || (m_cameraDevice.GetCameraState() == CameraDevice.CameraDeviceState_t.CameraDeviceFault)
                || (m_cameraDevice.GetCameraState() == CameraDevice.CameraDeviceState_t.CameraDeviceFocusFault)
                || (m_cameraDevice.GetCameraState() == CameraDevice.CameraDeviceState_t.CameraDeviceImageFault)
                || (m_cameraDevice.GetCameraState() == CameraDevice.CameraDeviceState_t.CameraDeviceImageFocusFault));
            // Three camera states count as cautions: unknown, lens dusty and offset calibration
            // fault. A state in neither list leaves the camera with no icon.
            m_cameraAdvisory = ((m_cameraDevice.GetCameraState() == CameraDevice.CameraDeviceState_t.CameraDeviceUnknown)
                || (m_cameraDevice.GetCameraState() == CameraDevice.CameraDeviceState_t.CameraDeviceLensDusty)
                || (m_cameraDevice.GetCameraState() == CameraDevice.CameraDeviceState_t.CameraDeviceOffsetCalFault));
            m_carriageProblem = m_carriageDevice.GetCarriageFaultActive();
            m_commProblem = m_printerStatus.GetSSIctrlCommFaultActive();
            m_commAdvisory = m_printerStatus.GetSSIctrlCommCautionActive();
            // A cover caution is raised only for the failed-to-open state. Every other cover state
            // clears it.
            m_coverAdvisory = m_printerStatus.GetCoverState() == PrinterStatus.CoverState_t.CoverFailedToOpen;
            m_cutterProblem = m_cutterVacuumDevices.GetCutterFaultActive();
            m_cutterAdvisory = m_cutterVacuumDevices.GetCutterCautionActive();
            // A printhead is a problem if its test failed, it is faulted, or its state is unknown.
            // The support printhead below uses the same rule.
            m_bldJetProblem = ((m_jetDevices.GetJetTestFailed(JetKind_t.JetBld))
                || (m_jetDevices.GetJetFaulted(JetKind_t.JetBld))
                || (m_jetDevices.GetJetState(JetKind_t.JetBld) == JetDevices.JetState_t.JetUnknown));
            m_sptJetProblem = ((m_jetDevices.GetJetTestFailed(JetKind_t.JetSpt))
                || (m_jetDevices.GetJetFaulted(JetKind_t.JetSpt))
                || (m_jetDevices.GetJetState(JetKind_t.JetSpt) == JetDevices.JetState_t.JetUnknown));
            // Job and paper flags come from system-wide queries on EZPstatus rather than from the
            // cached device objects.
            m_jobProblem = m_EZPstatus.GetSystemJobFaultActive();
            m_jobAdvisory = m_EZPstatus.GetSystemJobCautionActive();
            m_MDSProblem = m_MDSDevice.GetMDSFaultActive();
            m_MDSAdvisory = m_MDSDevice.GetMDSCautionActive();
            m_paperProblem = m_EZPstatus.GetSystemPaperFaultActive();
            m_paperAdvisory = m_EZPstatus.GetSystemPaperCautionActive();
            m_plateProblem = m_plateDevice.GetPlateFaultActive();
            m_plateAdvisory = m_plateDevice.GetPlateCautionActive();
            m_tableProblem = m_tableDevice.GetTableFaultActive();
            m_tableAdvisory = m_tableDevice.GetTableCautionActive();
            m_tankProblem = m_tankDevices.GetTanksNotReady();
            // The advisory is false whenever the tanks are not ready, so a tank shows either a
            // fault icon or a caution icon, never both.
            m_tankAdvisory = !m_tankProblem && m_tankDevices.GetTankLevelLow();
            m_thermalProblem = m_thermalDevices.GetAnyThermalFaultActive();
            m_thermalAdvisory = m_thermalDevices.GetAnyThermalCautionActive();
            m_vacuumProblem = m_cutterVacuumDevices.GetVacuumFaultActive();
            m_vacuumAdvisory = m_cutterVacuumDevices.GetVacuumCautionActive();

            // redraw icons if needed
            if ((m_cableProblem != lastCableProblem)
            || (m_cameraProblem != lastCameraProblem)
            || (m_cameraAdvisory != lastCameraAdvisory)
            || (m_carriageProblem != lastCarriageProblem)
            || (m_commProblem != lastCommProblem)
            || (m_commAdvisory != lastCommAdvisory)
            || (m_coverAdvisory != lastCoverAdvisory)
            || (m_cutterProblem != lastCutterProblem)
            || (m_cutterAdvisory != lastCutterAdvisory)
            || (m_bldJetProblem != lastBuildJetProblem)
            || (m_sptJetProblem != lastSptJetProblem)
            || (m_jobProblem != lastJobProblem)
            || (m_jobAdvisory != lastJobAdvisory)
            || (m_MDSProblem != lastMDSProblem)
            || (m_MDSAdvisory != lastMDSAdvisory)
            || (m_paperProblem != lastPaperProblem)
            || (m_paperAdvisory != lastPaperAdvisory)
            || (m_plateProblem != lastPlateProblem)
            || (m_plateAdvisory != lastPlateAdvisory)
            || (m_tableProblem != lastTableProblem)
            || (m_tableAdvisory != lastTableAdvisory)
            || (m_thermalProblem != lastThermalProblem)
            || (m_thermalAdvisory != lastThermalAdvisory)
            || (m_tankProblem != lastTankProblem)
            || (m_tankAdvisory != lastTankAdvisory)
            || (m_vacuumProblem != lastVacuumProblem)
            || (m_vacuumAdvisory != lastVacuumAdvisory))
            {
                // The stored count changes only here, so between rebuilds it keeps the last
                // rebuild's value.
                m_activeIconCount = RedrawAllIcons();
            }

            // Update the icon readings
            if (m_cableStatusIcon != null)
            {
                // Each shown icon gets a fresh reading on every update, whether or not a rebuild
                // happened. Icons that are not shown are skipped by their null check.
                CableCollection.CableState_t cableState = m_cableCollection.GetCableCollectionState();
                m_cableStatusIcon.SetCableStatus(cableState);
            }
            if (m_cameraStatusIcon != null)
            {
                CameraDevice.CameraDeviceState_t cameraState = m_cameraDevice.GetCameraState();
                m_cameraStatusIcon.SetCameraStatus(cameraState);
            }
            if (m_carriageStatusIcon != null)
            {
                CarriageDevice.CarriageState_t carriageState = m_carriageDevice.GetCarriageState();
                m_carriageStatusIcon.SetCarriageStatus(carriageState);
            }
            if (m_commConnectStatusIcon != null)
            {
                PrinterStatus.CommState_t commState = m_printerStatus.GetSSIctrlCommState();
                m_commConnectStatusIcon.SetCommStatus(commState);
            }
            if (m_cutterStatusIcon != null)
            {
                CutterVacuumDevices.CutterState_t cutterState = m_cutterVacuumDevices.GetCutterState();
                m_cutterStatusIcon.SetCutterStatus(cutterState);
            }
            if (m_coverStatusIcon != null)
            {
                // The cover icon exists only while the advisory is set, so in practice it shows
                // the failed-to-open status. The closed status is set only if the flag is false at
                // this point.
                m_coverStatusIcon.CoverStatus = (m_coverAdvisory) ? CoverStatusIcon48x48_UC.CoverStatus_t.CoverFailToOpenFault : CoverStatusIcon48x48_UC.CoverStatus_t.CoverIsClosed;
            }
            if (m_jetBldStatusIcon != null)
            {
                JetDevices.JetState_t jetState = m_jetDevices.GetJetState(JetKind_t.JetBld);
                JetDevices.JetTestResult_t jetTest = m_jetDevices.GetJetTest(JetKind_t.JetBld);
                m_jetBldStatusIcon.SetPrintheadStatus(jetState, jetTest);
                // The icon blinks while the printhead's prep is active.
                m_jetBldStatusIcon.BlinkActive = m_jetDevices.GetJetPrepActive(JetKind_t.JetBld);
            }
            if (m_jetSptStatusIcon != null)
            {
                JetDevices.JetState_t jetState = m_jetDevices.GetJetState(JetKind_t.JetSpt);
                JetDevices.JetTestResult_t jetTest = m_jetDevices.GetJetTest(JetKind_t.JetSpt);
                m_jetSptStatusIcon.SetPrintheadStatus(jetState, jetTest);
                m_jetSptStatusIcon.BlinkActive = m_jetDevices.GetJetPrepActive(JetKind_t.JetSpt);
            }
            if (m_jobStatusIcon != null)
            {
                JobModel.JobModelState_t jobState = m_jobModel.GetJobState();
                // Extra cooling overrides the job state only while the job is ready or running.
                // For example, a running job that needs extra cooling shows the cooling status,
                // while a complete job shows its own state.
                if (((jobState == JobModel.JobModelState_t.JobReady) || (jobState == JobModel.JobModelState_t.JobRunning)) && (m_jobModel.GetExtraCoolingRequired()))
                {
                    m_jobStatusIcon.JobStatus = JobStatusIcon48x48_UC.JobStatus_t.JobExtraCooling;
                }
                else
                {
                    m_jobStatusIcon.SetJobStatus(jobState);
                }
            }
            if (m_MDSStatusIcon != null)
            {
                MDSDevice.MDSState_t MDSstate = m_MDSDevice.GetMDSState();
                m_MDSStatusIcon.SetMDSStatus(MDSstate);
            }
            if (m_paperStatusIcon != null)
            {
                // Uses the paper state read at the start of this update rather than reading it
                // again.
                PaperDevice.PaperState_t paperState = lastPaperState;
                m_paperStatusIcon.SetPaperStatus(paperState);
            }
            if (m_plateStatusIcon != null)
            {
                PlateDevice.PlateState_t plateState = m_plateDevice.GetPlateState();
                // An in-use plate is shown as job-finished once the job model reports the job
                // complete. Every other plate state passes through unchanged.
                if ((plateState == PlateDevice.PlateState_t.PlateInUse) && (m_jobModel.GetJobState() == JobModel.JobModelState_t.JobComplete))
                {
                    plateState = PlateDevice.PlateState_t.PlateJobFinished;
                }
                m_plateStatusIcon.SetPlateStatus(plateState);
            }
            if (m_tankStatusIcon != null)
            {
                TankDevices.MaterialLevel_t tankLevel;
                // The tank icon shows no particular material on each update.
                m_tankStatusIcon.TankMaterial = MaterialKind_t.UnspecifiedMaterial;
                // The first match wins: fault, then empty, then low, then not ready. With one tank
                // empty and the other low, the icon shows empty.
                if (m_tankDevices.GetTankFaultActive())
                {
                    tankLevel = TankDevices.MaterialLevel_t.LevelFault;
                }
                else if (m_tankDevices.GetTankLevelEmpty())
                {
                    tankLevel = TankDevices.MaterialLevel_t.LevelEmpty;
                }
                else if (m_tankDevices.GetTankLevelLow())
                {
                    tankLevel = TankDevices.MaterialLevel_t.LevelLow;
                }
                else if (m_tankDevices.GetTanksNotReady())
                {
                    // Tanks that are not ready but match none of the earlier checks are shown as a
                    // fault. If nothing matches, for example when the icon exists but every tank
                    // query now reads false, the level shown is unknown.
                    tankLevel = TankDevices.MaterialLevel_t.LevelFault;
                }
                else
                {
                    tankLevel = TankDevices.MaterialLevel_t.LevelUnknown;
                }
                m_tankStatusIcon.SetTankLevel(tankLevel);
            }
            if (m_tableStatusIcon != null)
            {
                TableDevice.TableState_t tableStatus = m_tableDevice.GetTableState();
                m_tableStatusIcon.SetTableStatus(tableStatus);
            }
            if (m_thermalStatusIcon != null)
            {
                // One combined thermal status covers all thermal devices.
                ThermalDevices.ThermalStatus_t thermalStatus = m_thermalDevices.GetAnyThermalStatus();
                m_thermalStatusIcon.SetThermalStatus(thermalStatus);
            }
            if (m_vacuumStatusIcon != null)
            {
                // Vacuum Icon
                CutterVacuumDevices.VacuumState_t vacuumStatus = m_cutterVacuumDevices.GetVacuumState();
                m_vacuumStatusIcon.SetVacuumStatus(vacuumStatus);
            }
            // The first update always hides please-wait. All-is-well shows only when the last
            // rebuild produced no icons, which includes the case where no rebuild has happened
            // yet.
            PleaseWait_pictureBox.Visible = false;
            AllIsWell_pictureBox.Visible = (m_activeIconCount == 0);
        }
        #endregion

        #region Fault-icon-invocation
        /// <summary>
        /// Every detail-form handler follows the same pattern. It reuses the form stored on
        /// EZPstatus unless that field is null or disposed. Otherwise it creates the form, shows it
        /// without TopMost, clears its OwnedBySystemStateForm and makes this form its Owner, so it
        /// is closed and minimised along with this one. In either case it then focuses the form.
        /// </summary>
        private void CableFaultIcon_Click(object sender, EventArgs e)
        {
            this.SuspendLayout();
            // A closed form is disposed, so a click after closing creates a new one instead of
            // focusing a dead one.
            if ((m_EZPstatus.m_cableInfo_Form == null) || m_EZPstatus.m_cableInfo_Form.IsDisposed)
            {
                m_EZPstatus.m_cableInfo_Form = new CableDisconnectInfo_Form(m_EZPstatus);
                if (m_EZPstatus.m_cableInfo_Form != null)
                {
                    m_EZPstatus.m_cableInfo_Form.TopMost = false;
                    m_EZPstatus.m_cableInfo_Form.Show();
                    m_EZPstatus.m_cableInfo_Form.OwnedBySystemStateForm = false;
                    m_EZPstatus.m_cableInfo_Form.Owner = this;
                }
            }

            if (m_EZPstatus.m_cableInfo_Form != null)
            {
                m_EZPstatus.m_cableInfo_Form.Focus();
            }
            this.ResumeLayout();
        }

        private void CameraFaultIcon_Click(object sender, EventArgs e)
        {
            // Same pattern for the camera detail form, reused through EZPstatus.
            this.SuspendLayout();
            if ((m_EZPstatus.m_cameraInfo_Form == null) || m_EZPstatus.m_cameraInfo_Form.IsDisposed)
            {
                m_EZPstatus.m_cameraInfo_Form = new CameraInfo_Form(m_EZPstatus);
                if (m_EZPstatus.m_cameraInfo_Form != null)
                {
                    m_EZPstatus.m_cameraInfo_Form.TopMost = false;
                    m_EZPstatus.m_cameraInfo_Form.Show();
                    m_EZPstatus.m_cameraInfo_Form.OwnedBySystemStateForm = false;
                    m_EZPstatus.m_cameraInfo_Form.Owner = this;
                }
            }

            if (m_EZPstatus.m_cameraInfo_Form != null)
            {
                m_EZPstatus.m_cameraInfo_Form.Focus();
            }
            this.ResumeLayout();
        }

        private void CommConnectFaultIcon_Click(object sender, EventArgs e)
        {
            // Shared by the comm fault and comm caution icons. Both open the same comm detail
            // form.
            this.SuspendLayout();
            if ((m_EZPstatus.m_commConnectInfo_Form == null) || m_EZPstatus.m_commConnectInfo_Form.IsDisposed)
            {
                m_EZPstatus.m_commConnectInfo_Form = new CommConnectInfo_Form(m_EZPstatus);
                if (m_EZPstatus.m_commConnectInfo_Form != null)
                {
                    m_EZPstatus.m_commConnectInfo_Form.TopMost = false;
                    m_EZPstatus.m_commConnectInfo_Form.Show();
                    m_EZPstatus.m_commConnectInfo_Form.OwnedBySystemStateForm = false;
                    m_EZPstatus.m_commConnectInfo_Form.Owner = this;
                }
            }

            if (m_EZPstatus.m_commConnectInfo_Form != null)
            {
                m_EZPstatus.m_commConnectInfo_Form.Focus();
            }
            this.ResumeLayout();
        }

        private void CutterFaultIcon_Click(object sender, EventArgs e)
        {
            // Shared by the cutter fault and caution icons.
            this.SuspendLayout();
            if ((m_EZPstatus.m_cutterInfo_Form == null) || m_EZPstatus.m_cutterInfo_Form.IsDisposed)
            {
                m_EZPstatus.m_cutterInfo_Form = new CutterInfo_Form(m_EZPstatus);
                if (m_EZPstatus.m_cutterInfo_Form != null)
                {
                    m_EZPstatus.m_cutterInfo_Form.TopMost = false;
                    m_EZPstatus.m_cutterInfo_Form.Show();
                    m_EZPstatus.m_cutterInfo_Form.OwnedBySystemStateForm = false;
                    m_EZPstatus.m_cutterInfo_Form.Owner = this;
                }
            }

            if (m_EZPstatus.m_cutterInfo_Form != null)
            {
                m_EZPstatus.m_cutterInfo_Form.Focus();
            }
            this.ResumeLayout();
        }

        private void CoverFaultIcon_Click(object sender, EventArgs e)
        {
            // Unlike the other handlers, this one keeps no reference. Each click creates and shows
            // a new notice form, so repeated clicks open several notices, none of them owned by
            // this form.
            this.SuspendLayout();
            UserNotice_Form coverOpenFailedWarning = new UserNotice_Form(m_EZPstatus,
                UserNotice_Form.NoticeKind_t.CoverOpenFailed,
                null, MAX_ICONS);
            coverOpenFailedWarning.DoneIconVisible = true; // Ref 12136
            coverOpenFailedWarning.Show();
            this.ResumeLayout();
        }

        private void JobFaultIcon_Click(object sender, EventArgs e)
        {
            // Shared by the job fault and caution icons.
            this.SuspendLayout();
            if ((m_EZPstatus.m_jobInfo_Form == null) || m_EZPstatus.m_jobInfo_Form.IsDisposed)
            {
                m_EZPstatus.m_jobInfo_Form = new JobInfo_Form(m_EZPstatus);
                if (m_EZPstatus.m_jobInfo_Form != null)
                {
                    m_EZPstatus.m_jobInfo_Form.TopMost = false;
                    m_EZPstatus.m_jobInfo_Form.Show();
                    m_EZPstatus.m_jobInfo_Form.OwnedBySystemStateForm = false;
                    m_EZPstatus.m_jobInfo_Form.Owner = this;
                }
            }

            if (m_EZPstatus.m_jobInfo_Form != null)
            {
                m_EZPstatus.m_jobInfo_Form.Focus();
            }
            this.ResumeLayout();
        }

        private void MDSFaultIcon_Click(object sender, EventArgs e)
        {
            // The MDS detail form is built with a second argument of false. It is otherwise
            // handled like the other detail forms.
            this.SuspendLayout();
            if ((m_EZPstatus.m_MDSInfo_Form == null) || m_EZPstatus.m_MDSInfo_Form.IsDisposed)
            {
                m_EZPstatus.m_MDSInfo_Form = new MDSInfo_Form(m_EZPstatus, false);
                if (m_EZPstatus.m_MDSInfo_Form != null)
                {
                    m_EZPstatus.m_MDSInfo_Form.TopMost = false;
                    m_EZPstatus.m_MDSInfo_Form.Show();
                    m_EZPstatus.m_MDSInfo_Form.OwnedBySystemStateForm = false;
                    m_EZPstatus.m_MDSInfo_Form.Owner = this;
                }
            }

            if (m_EZPstatus.m_MDSInfo_Form != null)
            {
                m_EZPstatus.m_MDSInfo_Form.Focus();
            }
            this.ResumeLayout();
        }

        private void PaperFaultIcon_Click(object sender, EventArgs e)
        {
            // Shared by the paper fault and caution icons.
            this.SuspendLayout();
            if ((m_EZPstatus.m_paperInfo_Form == null) || m_EZPstatus.m_paperInfo_Form.IsDisposed)
            {
                m_EZPstatus.m_paperInfo_Form = new PaperInfo_Form(m_EZPstatus);
                if (m_EZPstatus.m_paperInfo_Form != null)
                {
                    m_EZPstatus.m_paperInfo_Form.TopMost = false;
                    m_EZPstatus.m_paperInfo_Form.Show();
                    m_EZPstatus.m_paperInfo_Form.OwnedBySystemStateForm = false;
                    m_EZPstatus.m_paperInfo_Form.Owner = this;
                }
            }

            if (m_EZPstatus.m_paperInfo_Form != null)
            {
                m_EZPstatus.m_paperInfo_Form.Focus();
            }
            this.ResumeLayout();
        }

        private void PlateFaultIcon_Click(object sender, EventArgs e)
        {
            // Same pattern, except that setting Owner is wrapped in a catch-all. If that throws,
            // the plate form stays open with no owner and the handler continues to focus it.
            this.SuspendLayout();
            if ((m_EZPstatus.m_plateInfo_Form == null) || m_EZPstatus.m_plateInfo_Form.IsDisposed)
            {
                m_EZPstatus.m_plateInfo_Form = new PlateInfo_Form(m_EZPstatus);
                if (m_EZPstatus.m_plateInfo_Form != null)
                {
                    m_EZPstatus.m_plateInfo_Form.TopMost = false;
                    m_EZPstatus.m_plateInfo_Form.Show();
                    m_EZPstatus.m_plateInfo_Form.OwnedBySystemStateForm = false;
                    try
                    { m_EZPstatus.m_plateInfo_Form.Owner = this; }
                    catch { ; }
                }
            }

            if (m_EZPstatus.m_plateInfo_Form != null)
            {
                m_EZPstatus.m_plateInfo_Form.Focus();
            }
            this.ResumeLayout();
        }

        // Ref 13727: need Support PH a PrintheadInfo Form to support getting at the settings and controls.
        private void ShowPrintheadInfoForm(JetKind_t whichJet, bool infoOnly)
        {
            // One printhead form on EZPstatus serves both printheads. A missing or disposed form
            // is created for the requested jet. A hibernating one is woken and switched to the
            // requested jet, then refreshed. A live, non-hibernating form is only focused, and
            // keeps showing whichever jet it was opened for.
            this.SuspendLayout();
            if ((m_EZPstatus.m_printheadInfo_Form == null) || m_EZPstatus.m_printheadInfo_Form.IsDisposed ) 
            {
                m_EZPstatus.m_printheadInfo_Form = new PrintheadInfo_Form(m_EZPstatus, whichJet, infoOnly);
                if (m_EZPstatus.m_printheadInfo_Form != null)
                {
                    m_EZPstatus.m_printheadInfo_Form.TopMost = false;
                    m_EZPstatus.m_printheadInfo_Form.Show();
                    m_EZPstatus.m_printheadInfo_Form.OwnedBySystemStateForm = false;
                    m_EZPstatus.m_printheadInfo_Form.Owner = this;
                }
            }
            else if (m_EZPstatus.m_printheadInfo_Form.GetHibernate())
            {
                // Printhead-info-form recycling...
                m_EZPstatus.m_printheadInfo_Form.SetHibernate(false, whichJet, infoOnly);
                // Refreshes the woken form right away, so it does not show data from before it
                // hibernated.
                m_EZPstatus.m_printheadInfo_Form.UpdateAllData();
            }

            if (m_EZPstatus.m_printheadInfo_Form != null)
            {
                m_EZPstatus.m_printheadInfo_Form.Focus();
            }
            this.ResumeLayout();

        }

        private void BuildJetFaultIcon_Click(object sender, EventArgs e)
        {
            // Opens the printhead form for the build jet with infoOnly false.
            ShowPrintheadInfoForm(JetKind_t.JetBld, false);
        }

        // Ref 13727: need Support PH a PrintheadInfo Form to support getting at the settings and controls.
        private void SupportJetFaultIcon_Click(object sender, EventArgs e)
        {
            // Opens the printhead form for the support jet with infoOnly false.
            ShowPrintheadInfoForm(JetKind_t.JetSpt, false);
        }

        private void TableFaultIcon_Click(object sender, EventArgs e)
        {
            // The table maintenance form adds a hibernate step. An existing form that is
            // hibernating is woken before being focused; one that is awake is just focused.
            this.SuspendLayout();
            if ((m_EZPstatus.m_tableMaint_Form == null) || m_EZPstatus.m_tableMaint_Form.IsDisposed)
            {
                m_EZPstatus.m_tableMaint_Form = new TableMaint_Form(m_EZPstatus);
                if (m_EZPstatus.m_tableMaint_Form != null)
                {
                    m_EZPstatus.m_tableMaint_Form.TopMost = false;
                    m_EZPstatus.m_tableMaint_Form.Show();
                    m_EZPstatus.m_tableMaint_Form.OwnedBySystemStateForm = false;
                    m_EZPstatus.m_tableMaint_Form.Owner = this;
                }
            }
            else
                if (m_EZPstatus.m_tableMaint_Form.GetHibernate() == true)
                {
                    m_EZPstatus.m_tableMaint_Form.SetHibernate(false);
                }

            if (m_EZPstatus.m_tableMaint_Form != null)
            {
                m_EZPstatus.m_tableMaint_Form.Focus();
            }
            this.ResumeLayout();
        }

        private void TankFaultIcon_Click(object sender, EventArgs e)
        {
            this.SuspendLayout();
            // Shared by the tank fault and caution icons, which open the same tank detail form.
            if ((m_EZPstatus.m_tankInfo_Form == null) || m_EZPstatus.m_tankInfo_Form.IsDisposed)
            {
                m_EZPstatus.m_tankInfo_Form = new TankInfo_Form(m_EZPstatus);
                if (m_EZPstatus.m_tankInfo_Form != null)
                {
                    m_EZPstatus.m_tankInfo_Form.TopMost = false;
                    m_EZPstatus.m_tankInfo_Form.Show();
                    m_EZPstatus.m_tankInfo_Form.OwnedBySystemStateForm = false;
                    m_EZPstatus.m_tankInfo_Form.Owner = this;
                }
            }

            if (m_EZPstatus.m_tankInfo_Form != null)
            {
                m_EZPstatus.m_tankInfo_Form.Focus();
            }
            this.ResumeLayout();
        }

        private void ThermalFaultIcon_Click(object sender, EventArgs e)
        {
            this.SuspendLayout();
            // The thermal form is reused like the table form, including waking it from hibernation
            // when needed.
            if ((m_EZPstatus.m_thermalInfo_Form == null) || m_EZPstatus.m_thermalInfo_Form.IsDisposed)
            {
                m_EZPstatus.m_thermalInfo_Form = new TemperatureInfo_Form(m_EZPstatus);
                if (m_EZPstatus.m_thermalInfo_Form != null)
                {
                    m_EZPstatus.m_thermalInfo_Form.TopMost = false;
                    m_EZPstatus.m_thermalInfo_Form.Show();
                    m_EZPstatus.m_thermalInfo_Form.OwnedBySystemStateForm = false;
                    m_EZPstatus.m_thermalInfo_Form.Owner = this;
                }
            }
            else
                if (m_EZPstatus.m_thermalInfo_Form.GetHibernate())
                {
                    m_EZPstatus.m_thermalInfo_Form.SetHibernate(false);
                }

            if (m_EZPstatus.m_thermalInfo_Form != null)
            {
                m_EZPstatus.m_thermalInfo_Form.Focus();
            }
            this.ResumeLayout();
        }

        private void VacuumFaultIcon_Click(object sender, EventArgs e)
        {
            this.SuspendLayout();
            // Shared by the vacuum fault and caution icons.
            if ((m_EZPstatus.m_vacuumInfo_Form == null) || m_EZPstatus.m_vacuumInfo_Form.IsDisposed)
            {
                m_EZPstatus.m_vacuumInfo_Form = new VacuumInfo_Form(m_EZPstatus);
                if (m_EZPstatus.m_vacuumInfo_Form != null)
                {
                    m_EZPstatus.m_vacuumInfo_Form.TopMost = false;
                    m_EZPstatus.m_vacuumInfo_Form.Show();
                    m_EZPstatus.m_vacuumInfo_Form.OwnedBySystemStateForm = false;
                    m_EZPstatus.m_vacuumInfo_Form.Owner = this;
                }
            }

            if (m_EZPstatus.m_vacuumInfo_Form != null)
            {
                m_EZPstatus.m_vacuumInfo_Form.Focus();
            }
            this.ResumeLayout();
        }
        #endregion

        #region DoneButton_Click
        private void Done_iconClickable_UC_Click(object sender, EventArgs e)
        {
            // Stops the timer before the close-out, so no tick can run while the form is being
            // disposed.
            ReadyStatusUpdate_timer.Enabled = false;
            CloseOutForm();
        }
        #endregion

        #region ReadStatusTimer
        /// <summary>
        /// Timer handler. It stops itself if the form is already disposed, and it runs at most one
        /// UpdateAllData at a time.
        /// </summary>
        private void ReadyStatusUpdate_timer_Tick(object sender, EventArgs e)
        {
            // Covers a tick that arrives after disposal. It turns the timer off and returns
            // without touching any controls.
            if (this.IsDisposed)
            {
                ReadyStatusUpdate_timer.Enabled = false;
                return;
            }

            if (m_timerTickActive == false)
            {
                // The guard is not reset in a finally block. If UpdateAllData throws, the flag
                // stays set and every later tick is counted instead of updating.
                m_timerTickActive = true;
                UpdateAllData();
                m_timerTickActive = false;
            }
            else
            {
                // Counts only the ticks skipped by the guard above. Nothing here reads the count
                // back.
                m_updateTimerMultipleHitCount++;
            }
        }
        #endregion
    }
}
