/*
 * Shows a prompt for material added without a barcode, with separate Support and Build buttons.
 * Each button opens a barcode-entry form that is shared through the status object and requests a
 * material add for its kind. A 250 ms timer re-evaluates which buttons may be pressed from the
 * tanks' nag flags, the jet-maintenance permissions and the cover state, all read through the
 * status object. That object also holds the reference to this form, and CloseOutForm clears it so
 * a fresh prompt can be created later.
 */
using System;
using System.Windows.Forms;
using System.Drawing;

namespace CallaLio
{
    public partial class BarcodeNeeded_Form : Form
    {
        /// <summary>
        /// Shared system status: it supplies screen geometry and printer and permission queries,
        /// and holds the form references this class reads and clears.
        /// </summary>
        private EZPstatus m_EZPstatus;
        private TankDevices m_materialTanks;
        /// <summary>
        /// Only stored here and returned through OwnedBySystemStateForm.
        /// </summary>
        private bool m_ownedBySystemStateForm;
        /// <summary>
        /// Reentrancy guard: a tick that arrives while another is still evaluating is skipped.
        /// </summary>
        private bool m_timerTickActive;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        public BarcodeNeeded_Form(EZPstatus EZPstatus)
        {
            InitializeComponent();
            m_EZPstatus = EZPstatus;
            // The tank devices are fetched once here and then read on every timer tick.
            m_materialTanks = m_EZPstatus.GetTankDevices();
        }

        private void NeedBarcode_Form_Load(object sender, EventArgs e)
        {
            this.SuspendLayout();

            // Position the form at the center of the primary monitor

            Point PrimaryScreenLoc = m_EZPstatus.GetPrimaryScreenLocation();
            Size PrimaryScreenSize = m_EZPstatus.GetPrimaryScreenSize();

            // Centers the form on the primary screen using its outer size. For example, a screen
            // at (0,0) that is 1024 wide and a form 360 wide give X = (1024 - 360) / 2 = 332.
            this.Location = new Point(PrimaryScreenLoc.X + (PrimaryScreenSize.Width - this.Width) / 2,
                                      PrimaryScreenLoc.Y + (PrimaryScreenSize.Height - this.Height) / 2);

            Done_iconClickable48x48_UC.IconNameVisible = m_EZPstatus.GetShowIconNames();
            // Starting the timer here means the button states are first evaluated on the first
            // tick, 250 ms after load.
            BarcodeUpdate_timer.Enabled = true;

            this.ResumeLayout();
        }

        /// <summary>
        /// Stops the timer before closing so no tick runs against a disposed form. It also resets
        /// the shared form reference and nag count so the status object no longer points at this
        /// instance.
        /// </summary>
        public void CloseOutForm()
        {
            BarcodeUpdate_timer.Enabled = false;
            m_EZPstatus.m_NeedBarcode_Form = null;
            m_EZPstatus.m_NeedBarcodeCount = 0;
            this.Close();
            this.Dispose();
        }

        public bool OwnedBySystemStateForm
        {
            get { return m_ownedBySystemStateForm; }
            set { m_ownedBySystemStateForm = value; }
        }

        #region GUI Callback Procedures

        private void Done_iconClickable_UC_Click(object sender, EventArgs e)
        {
            CloseOutForm();
        }

        #endregion 


        private void NeedBarcode_Form_Closed(object sender, EventArgs e)
        {
        }

        private void BarcodeNeededSupport_iconClickable_UC_Click(object sender, EventArgs e)
        {
            // Disabled at once to block repeated clicks. The next timer tick sets it again from
            // the nag flag, the permission and the cover checks.
            BarcodeNeededSupport_iconClickable_UC.Enabled = false;
            // One entry form is shared through the status object. A new one is made only when none
            // exists or the last was disposed; otherwise the open one is left as is.
            if (m_EZPstatus.m_BarcodeEntry_Form == null || m_EZPstatus.m_BarcodeEntry_Form.IsDisposed)
            {
                m_EZPstatus.m_BarcodeEntry_Form = new BarcodeEntry_Form(m_EZPstatus, EZPDatastore.BarcodeType.BT_MaterialSupport, BarcodeEntry_Form.BarcodeEntryReason.BER_NagUser);
                m_EZPstatus.m_BarcodeEntry_Form.OwnedBySystemStateForm = false;
                m_EZPstatus.m_BarcodeEntry_Form.Owner = this;
                m_EZPstatus.m_BarcodeEntry_Form.Show();
            }
            // The material-add request is sent on every click, whether or not a new entry form was
            // created.
            m_EZPstatus.CmdMaterialAddRequested(MaterialKind_t.SupportMaterial);

        }

        private void BarcodeNeededBuild_iconClickable_UC_Click(object sender, EventArgs e)
        {
            BarcodeNeededBuild_iconClickable_UC.Enabled = false;
            if (m_EZPstatus.m_BarcodeEntry_Form == null || m_EZPstatus.m_BarcodeEntry_Form.IsDisposed)
            {
                m_EZPstatus.m_BarcodeEntry_Form = new BarcodeEntry_Form(m_EZPstatus, EZPDatastore.BarcodeType.BT_MaterialBuild, BarcodeEntry_Form.BarcodeEntryReason.BER_NagUser);
                m_EZPstatus.m_BarcodeEntry_Form.OwnedBySystemStateForm = false;
                m_EZPstatus.m_BarcodeEntry_Form.Owner = this;
                m_EZPstatus.m_BarcodeEntry_Form.Show();
            }
            m_EZPstatus.CmdMaterialAddRequested(MaterialKind_t.BuildMaterial);
        }

        private void BarcodeUpdate_timer_Tick(object sender, EventArgs e)
        {           
            // Ticks can still arrive after Dispose, so the timer is stopped here and the tick is
            // ignored.
            if (this.IsDisposed)
            {            
                BarcodeUpdate_timer.Enabled = false;
                return;
            }


            if (!m_timerTickActive)
            {
                m_timerTickActive = true;

                // The cover counts as OK only when it reports closed and has not failed to open.
                bool coverOK = m_EZPstatus.GetPrinterStatus().GetCoverClosed() && !m_EZPstatus.GetPrinterStatus().GetCoverFailedToOpen();

                // Each button is enabled only while its tank still asks for a barcode, maintenance
                // for that side is allowed and the cover is OK.
                BarcodeNeededSupport_iconClickable_UC.Enabled =
                         m_materialTanks.SupportTank.m_materialAdded.NagForMaterialBarcode &&
                         m_EZPstatus.GetSystemJetMaintSptAllowed() &&
                         coverOK;

                BarcodeNeededBuild_iconClickable_UC.Enabled =
                         m_materialTanks.BuildTank.m_materialAdded.NagForMaterialBarcode &&
                         m_EZPstatus.GetSystemJetMaintBldAllowed() &&
                         coverOK;

                m_timerTickActive = false;
            }
        }



    } // End of Class BarcodeNeeded_Form
} // End of Namespace CallaLio
