/*
 * Shows the build and support tank status in a small dialog. The constructor centres the form on
 * the primary screen, and Load applies that position, fills every field and starts the 5-second
 * timer. Each tick fully refreshes the fields only when the tank data reports a change, but it
 * re-checks the cover button every time. Clicking a tank opens or reuses one maintenance form
 * owned by this one. Done stops the timer, then closes and disposes the form.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace CallaLio
{
    public partial class TankInfo_Form : Form
    {
        private EZPstatus m_EZPstatus;
        private TankDevices m_tankDevices;
        private Point m_screenLocation;
        private bool m_timerTickActive;
        /// <summary>
        /// Counts ticks that arrived while an earlier tick was still running and were skipped.
        /// </summary>
        private int m_updateTimerMultipleHitCount;
        /// <summary>
        /// Passed by reference to GetDirtyData on every tick, so it carries that call's state
        /// between ticks.
        /// </summary>
        private UInt32 m_tankDirtyDataCount;
        private Boolean m_ownedBySystemStateForm;
        private TankMaintenance_Form m_tankMaintenance_Form;

        public TankInfo_Form(EZPstatus EZPstatus)
        {
            InitializeComponent();
            m_EZPstatus = EZPstatus;
            m_tankDevices = m_EZPstatus.GetTankDevices();
            Point screenPosition = m_EZPstatus.GetPrimaryScreenLocation();
            Size screenSize = m_EZPstatus.GetPrimaryScreenSize();
            // Centres using the full form size. Example: a screen 800 wide at X 0 with a form 400
            // wide gives X = 0 + (800 - 400) / 2 = 200.
            m_screenLocation = new Point(
                screenPosition.X + ((screenSize.Width - this.Width) / 2),
                screenPosition.Y + ((screenSize.Height - this.Height) / 2));
        }

        private void TankInfo_Form_Load(object sender, EventArgs e)
        {
            this.SuspendLayout();
            this.Build_TankDevice_UC.StatusIcon = MiniStatus_UC.MiniStatus_t.StatusNone;
            this.Support_TankDevice_UC.StatusIcon = MiniStatus_UC.MiniStatus_t.StatusNone;
            // The position was computed in the constructor and is applied here, once the form is
            // loading.
            this.Location = m_screenLocation;
            this.BringToFront();
            UpdateAllData();
            // The timer starts only after the first full refresh, so ticks begin from filled-in
            // fields.
            TankInfoUpdate_timer.Enabled = true;
            this.ResumeLayout();
        }

        public Boolean OwnedBySystemStateForm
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

        private void CloseOutForm()
        {
            // The timer is stopped before disposal so no later tick touches the released controls.
            TankInfoUpdate_timer.Enabled = false;
            this.Close();
            this.Dispose();
        }


        /// <summary>
        /// Reads both tanks from the shared TankDevices object and rewrites every label, level and
        /// the cover button's enabled state.
        /// </summary>
        private void UpdateAllData()
        {
            Build_TankDevice_UC.DeviceSetBGcolor();
            Build_TankDevice_UC.TankLevel = m_tankDevices.BuildTank.GetMaterialLevel();

            Support_TankDevice_UC.DeviceSetBGcolor();
            Support_TankDevice_UC.TankLevel = m_tankDevices.SupportTank.GetMaterialLevel();

            LastAddedDateBuild_label.Text = m_tankDevices.BuildTank.GetMaterialAddedDate();
            LastAddedDateSupport_label.Text = m_tankDevices.SupportTank.GetMaterialAddedDate();
            LastAddedBrandBuild_label.Text = m_tankDevices.BuildTank.GetMaterialAddedBrandStr();
            LastAddedBrandSupport_label.Text = m_tankDevices.SupportTank.GetMaterialAddedBrandStr();
            LastAddedCodeBuild_label.Text = m_tankDevices.BuildTank.GetMaterialAddedBarcode();
            LastAddedCodeSupport_label.Text = m_tankDevices.SupportTank.GetMaterialAddedBarcode();
            OpenCover_iconClickable_UC.Enabled = m_EZPstatus.GetSystemCoverOpenAllowed();
        }

        private void Done_iconClickable_UC_Click(object sender, EventArgs e)
        {
            CloseOutForm();
        }

        private void TankInfoUpdate_timer_Tick(object sender, EventArgs e)
        {
            // If a tick still arrives after disposal, it only switches the timer off.
            if (this.IsDisposed)
            {
                TankInfoUpdate_timer.Enabled = false;
            }
            else
            {
                // The flag keeps a tick from re-entering while a previous one is still running.
                if (!m_timerTickActive)
                {
                    m_timerTickActive = true;
                    if (m_tankDevices.GetDirtyData(ref m_tankDirtyDataCount))
                    {
                        UpdateAllData();
                    }
                    // Checked on every tick, even without dirty data, because cover permission can
                    // change independently of the tank data.
                    OpenCover_iconClickable_UC.Enabled = m_EZPstatus.GetSystemCoverOpenAllowed();
                    m_timerTickActive = false;
                }
                else
                {
                    m_updateTimerMultipleHitCount++;
                }
            }
        }

        private void ShowTankMaintenanceForm(TankDevices.TankDeviceDescriptor whichTankDevice)
        {
            this.SuspendLayout();

            // An existing, undisposed maintenance form is reused as is, so the tank passed in only
            // takes effect when a new form is created.
            if ((m_tankMaintenance_Form == null) || (m_tankMaintenance_Form.IsDisposed))
            {
                m_tankMaintenance_Form = new TankMaintenance_Form(m_EZPstatus, whichTankDevice);
                m_tankMaintenance_Form.TopMost = false;
                m_tankMaintenance_Form.Show();
            }
            m_tankMaintenance_Form.OwnedBySystemStateForm = false;
            m_tankMaintenance_Form.Owner = this;
            m_tankMaintenance_Form.Focus();

            this.ResumeLayout();
        }

        private void Support_TankDevice_UC_Click(object sender, EventArgs e)
        {
            ShowTankMaintenanceForm(m_tankDevices.SupportTank);
        }

        private void Build_TankDevice_UC_Click(object sender, EventArgs e)
        {
            ShowTankMaintenanceForm(m_tankDevices.BuildTank);
        }

        private void OpenCover_iconClickable_UC_Click(object sender, EventArgs e)
        {
            // Disabled at once so the command cannot be sent again; the next tick enables it only
            // if GetSystemCoverOpenAllowed allows it.
            this.OpenCover_iconClickable_UC.Enabled = false;
            m_EZPstatus.CmdCoverOpen();
        }

        private void TankInfo_Form_Closed(object sender, EventArgs e)
        {

        }
        
    }
}
