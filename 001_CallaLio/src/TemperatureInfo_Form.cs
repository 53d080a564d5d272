/*
 * Shows live temperatures for six thermal devices taken from an EZPstatus object in a fixed-layout
 * Windows Forms dialog. The constructor fetches the device set and works out a centred screen
 * position. Load fills every device control and starts a one-second timer, which refreshes the
 * controls only when GetDirtyData reports a change. Clicking a device control opens or wakes one
 * properties form that is shared through EZPstatus and owned by this form. Done either hides this
 * form or disposes it, and closes out the properties form as well.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace CallaLio {
    public class TemperatureInfo_Form : Form {
        private System.ComponentModel.IContainer components = null;
        private IconClickable_UC BuildTank_IconClickable48x48_UC;
        private System.Windows.Forms.Timer UpdateTemperature_timer;
        private ThermalDevice_UC BuildJet_ThermalDevice_UC;
        private ThermalDevice_UC BuildLine_ThermalDevice_UC;
        private ThermalDevice_UC MaterialTanks_ThermalDevice_UC;
        private ThermalDevice_UC SupportLine_ThermalDevice_UC;
        private ThermalDevice_UC SupportJet_ThermalDevice_UC;
        private IconClickable_UC TankLinesJets_IconClickable48x48_UC;
        private IconClickable_UC Done_iconClickable_UC;
        private ThermalDevice_UC Chamber_ThermalDevice_UC;
        private IconClickable_UC Chamber_iconClickable_UC;

        private EZPstatus m_EZPstatus;
        private ThermalDevices m_thermalDevices;
        /// <summary>
        /// Passed by reference to GetDirtyData on every tick, so that call can keep its own change
        /// marker here from one tick to the next.
        /// </summary>
        private uint m_dirtyCount = 0;
        /// <summary>
        /// Guards against a tick starting while the previous one is still running; each skipped
        /// tick is counted in m_updateTimerMultipleHitCount instead.
        /// </summary>
        private bool m_timerTickActive = false;
        private uint m_updateTimerMultipleHitCount = 0;
        /// <summary>
        /// Computed once in the constructor and reapplied on Load and on every wake from
        /// hibernation.
        /// </summary>
        private Point m_screenLocation;

#pragma warning disable 414
        private bool m_formUsingHibernate = false;
#pragma warning restore 414
        /// <summary>
        /// While true, the form is hidden and its timer stopped, but it is not disposed.
        /// </summary>
        private bool m_hibernating = false;
        private bool m_ownedBySystemStateForm = false;

        protected override void Dispose( bool disposing ) {
            if( disposing && components != null ) {
                components.Dispose(); }
            base.Dispose( disposing );
        }

        private void InitializeComponent() {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager( typeof( TemperatureInfo_Form ) );
            this.UpdateTemperature_timer = new System.Windows.Forms.Timer();
            this.Chamber_ThermalDevice_UC = new ThermalDevice_UC();
            this.MaterialTanks_ThermalDevice_UC = new ThermalDevice_UC();
            this.Done_iconClickable_UC = new IconClickable_UC();
            this.TankLinesJets_IconClickable48x48_UC = new IconClickable_UC();
            this.BuildLine_ThermalDevice_UC = new ThermalDevice_UC();
            this.SupportJet_ThermalDevice_UC = new ThermalDevice_UC();
            this.SupportLine_ThermalDevice_UC = new ThermalDevice_UC();
            this.BuildJet_ThermalDevice_UC = new ThermalDevice_UC();
            this.Chamber_iconClickable_UC = new IconClickable_UC();
            this.BuildTank_IconClickable48x48_UC = new IconClickable_UC();
            this.SuspendLayout();
            // 
            // UpdateTemperature_timer
            // 
            this.UpdateTemperature_timer.Interval = 1000;
            this.UpdateTemperature_timer.Tick += new EventHandler( this.UpdateTemperature_timer_Tick );
            // 
            // Chamber_ThermalDevice_UC
            // 
            this.Chamber_ThermalDevice_UC.BackColor = Color.Ivory;
            this.Chamber_ThermalDevice_UC.DeviceName = "Chamber";
            this.Chamber_ThermalDevice_UC.DeviceNameVisible = false;
            this.Chamber_ThermalDevice_UC.Location = new Point( 363, 168 );
            this.Chamber_ThermalDevice_UC.Name = "Chamber_ThermalDevice_UC";
            this.Chamber_ThermalDevice_UC.Size = new Size( 77, 75 );
            this.Chamber_ThermalDevice_UC.TabIndex = 21;
            this.Chamber_ThermalDevice_UC.Click += new EventHandler( this.Chamber_ThermalDevice_UC_Click );
            // 
            // MaterialTanks_ThermalDevice_UC
            // 
            this.MaterialTanks_ThermalDevice_UC.BackColor = Color.Ivory;
            this.MaterialTanks_ThermalDevice_UC.DeviceName = "Tanks";
            this.MaterialTanks_ThermalDevice_UC.DeviceNameVisible = false;
            this.MaterialTanks_ThermalDevice_UC.Location = new Point( 173, 143 );
            this.MaterialTanks_ThermalDevice_UC.Name = "MaterialTanks_ThermalDevice_UC";
            this.MaterialTanks_ThermalDevice_UC.Size = new Size( 77, 75 );
            this.MaterialTanks_ThermalDevice_UC.TabIndex = 6;
            this.MaterialTanks_ThermalDevice_UC.Click += new EventHandler( this.MaterialTanks_ThermalDevice_UC_Click );
            // 
            // Done_iconClickable_UC
            // 
            this.Done_iconClickable_UC.BackColor = Color.Ivory;
            this.Done_iconClickable_UC.DisabledImage = null;
            this.Done_iconClickable_UC.EnabledImage = ( (Image)( resources.GetObject( "Done_iconClickable_UC.EnabledImage" ) ) );
            this.Done_iconClickable_UC.IconName = "Done";
            this.Done_iconClickable_UC.IconNameVisible = true;
            this.Done_iconClickable_UC.Location = new Point( 5, 10 );
            this.Done_iconClickable_UC.Name = "Done_iconClickable_UC";
            this.Done_iconClickable_UC.Size = new Size( 64, 64 );
            this.Done_iconClickable_UC.TabIndex = 1;
            this.Done_iconClickable_UC.TransparentColor = Color.White;
            this.Done_iconClickable_UC.Click += new EventHandler( this.Done_iconClickable_UC_Click );
            // 
            // TankLinesJets_IconClickable48x48_UC
            // 
            this.TankLinesJets_IconClickable48x48_UC.AutoValidate = AutoValidate.Disable;
            this.TankLinesJets_IconClickable48x48_UC.BackColor = Color.Ivory;
            this.TankLinesJets_IconClickable48x48_UC.DisabledImage = null;
            this.TankLinesJets_IconClickable48x48_UC.EnabledImage = ( (Image)( resources.GetObject( "TankLinesJets_IconClickable48x48_UC.EnabledImage" ) ) );
            this.TankLinesJets_IconClickable48x48_UC.IconName = "";
            this.TankLinesJets_IconClickable48x48_UC.IconNameVisible = true;
            this.TankLinesJets_IconClickable48x48_UC.Location = new Point( 100, 72 );
            this.TankLinesJets_IconClickable48x48_UC.Name = "TankLinesJets_IconClickable48x48_UC";
            this.TankLinesJets_IconClickable48x48_UC.Size = new Size( 221, 101 );
            this.TankLinesJets_IconClickable48x48_UC.TabIndex = 20;
            this.TankLinesJets_IconClickable48x48_UC.TabStop = false;
            this.TankLinesJets_IconClickable48x48_UC.TransparentColor = Color.White;
            // 
            // BuildLine_ThermalDevice_UC
            // 
            this.BuildLine_ThermalDevice_UC.BackColor = Color.Ivory;
            this.BuildLine_ThermalDevice_UC.DeviceName = "Line";
            this.BuildLine_ThermalDevice_UC.DeviceNameVisible = false;
            this.BuildLine_ThermalDevice_UC.Location = new Point( 227, 17 );
            this.BuildLine_ThermalDevice_UC.Name = "BuildLine_ThermalDevice_UC";
            this.BuildLine_ThermalDevice_UC.Size = new Size( 77, 75 );
            this.BuildLine_ThermalDevice_UC.TabIndex = 3;
            this.BuildLine_ThermalDevice_UC.Click += new EventHandler( this.BuildLine_ThermalDevice_UC_Click );
            // 
            // SupportJet_ThermalDevice_UC
            // 
            this.SupportJet_ThermalDevice_UC.BackColor = Color.Ivory;
            this.SupportJet_ThermalDevice_UC.DeviceName = "Printhead";
            this.SupportJet_ThermalDevice_UC.DeviceNameVisible = false;
            this.SupportJet_ThermalDevice_UC.Location = new Point( 23, 112 );
            this.SupportJet_ThermalDevice_UC.Name = "SupportJet_ThermalDevice_UC";
            this.SupportJet_ThermalDevice_UC.Size = new Size( 77, 75 );
            this.SupportJet_ThermalDevice_UC.TabIndex = 4;
            this.SupportJet_ThermalDevice_UC.Click += new EventHandler( this.SupportJet_ThermalDevice_UC_Click );
            // 
            // SupportLine_ThermalDevice_UC
            // 
            this.SupportLine_ThermalDevice_UC.BackColor = Color.Ivory;
            this.SupportLine_ThermalDevice_UC.DeviceName = "Line";
            this.SupportLine_ThermalDevice_UC.DeviceNameVisible = false;
            this.SupportLine_ThermalDevice_UC.Location = new Point( 107, 17 );
            this.SupportLine_ThermalDevice_UC.Name = "SupportLine_ThermalDevice_UC";
            this.SupportLine_ThermalDevice_UC.Size = new Size( 77, 75 );
            this.SupportLine_ThermalDevice_UC.TabIndex = 2;
            this.SupportLine_ThermalDevice_UC.Click += new EventHandler( this.SupportLine_ThermalDevice_UC_Click );
            // 
            // BuildJet_ThermalDevice_UC
            // 
            this.BuildJet_ThermalDevice_UC.BackColor = Color.Ivory;
            this.BuildJet_ThermalDevice_UC.DeviceName = "Printhead";
            this.BuildJet_ThermalDevice_UC.DeviceNameVisible = false;
            this.BuildJet_ThermalDevice_UC.Location = new Point( 322, 88 );
            this.BuildJet_ThermalDevice_UC.Name = "BuildJet_ThermalDevice_UC";
            this.BuildJet_ThermalDevice_UC.Size = new Size( 77, 75 );
            this.BuildJet_ThermalDevice_UC.TabIndex = 5;
            this.BuildJet_ThermalDevice_UC.Click += new EventHandler( this.BuildJet_ThermalDevice_UC_Click );
            // 
            // Chamber_iconClickable_UC
            // 
            this.Chamber_iconClickable_UC.BackColor = Color.Ivory;
            this.Chamber_iconClickable_UC.DisabledImage = null;
            this.Chamber_iconClickable_UC.EnabledImage = ( (Image)( resources.GetObject( "Chamber_iconClickable_UC.EnabledImage" ) ) );
            this.Chamber_iconClickable_UC.IconName = "Chamber";
            this.Chamber_iconClickable_UC.IconNameVisible = false;
            this.Chamber_iconClickable_UC.Location = new Point( 309, 181 );
            this.Chamber_iconClickable_UC.Name = "Chamber_iconClickable_UC";
            this.Chamber_iconClickable_UC.Size = new Size( 64, 64 );
            this.Chamber_iconClickable_UC.TabIndex = 22;
            this.Chamber_iconClickable_UC.TransparentColor = Color.White;
            // 
            // BuildTank_IconClickable48x48_UC
            // 
            this.BuildTank_IconClickable48x48_UC.DisabledImage = null;
            this.BuildTank_IconClickable48x48_UC.EnabledImage = ( (Image)( resources.GetObject( "BuildTank_IconClickable48x48_UC.EnabledImage" ) ) );
            this.BuildTank_IconClickable48x48_UC.IconName = "Tank";
            this.BuildTank_IconClickable48x48_UC.IconNameVisible = true;
            this.BuildTank_IconClickable48x48_UC.Location = new Point( 6, 150 );
            this.BuildTank_IconClickable48x48_UC.Name = "BuildTank_IconClickable48x48_UC";
            this.BuildTank_IconClickable48x48_UC.Size = new Size( 64, 64 );
            this.BuildTank_IconClickable48x48_UC.TabIndex = 2;
            this.BuildTank_IconClickable48x48_UC.TransparentColor = Color.White;
            // 
            // TemperatureInfo_Form
            // 
            this.AutoScaleMode = AutoScaleMode.None;
            this.BackColor = Color.Ivory;
            this.ClientSize = new Size( 448, 245 );
            this.ControlBox = false;
            this.Controls.Add( this.Chamber_ThermalDevice_UC );
            this.Controls.Add( this.MaterialTanks_ThermalDevice_UC );
            this.Controls.Add( this.Done_iconClickable_UC );
            this.Controls.Add( this.TankLinesJets_IconClickable48x48_UC );
            this.Controls.Add( this.BuildLine_ThermalDevice_UC );
            this.Controls.Add( this.SupportJet_ThermalDevice_UC );
            this.Controls.Add( this.SupportLine_ThermalDevice_UC );
            this.Controls.Add( this.BuildJet_ThermalDevice_UC );
            this.Controls.Add( this.Chamber_iconClickable_UC );
            this.Icon = ( (Icon)( resources.GetObject( "$this.Icon" ) ) );
            this.MinimizeBox = false;
            this.Name = "TemperatureInfo_Form";
            this.Text = "Temperature Information";
            this.Load += new EventHandler( this.SystemTemperatures_Form_Load );
            this.Closed += new EventHandler( this.TemperatureInfo_Form_Closed );
            this.ResumeLayout( false );
        }

        /// <summary>
        /// Width and Height are read after InitializeComponent has sized the form. For example, a
        /// 448-pixel-wide form on a 1024-pixel screen at X 0 gets X = (1024 - 448) / 2 = 288, with
        /// integer division dropping any half pixel.
        /// </summary>
        public TemperatureInfo_Form( EZPstatus EZPstatus ) {
            InitializeComponent();
            m_EZPstatus = EZPstatus;
            m_thermalDevices = m_EZPstatus.GetThermalDevices();
            Point primaryScreenLocation = m_EZPstatus.GetPrimaryScreenLocation();
            Size primaryScreenSize = m_EZPstatus.GetPrimaryScreenSize();

            m_screenLocation = new Point(
                primaryScreenLocation.X + (primaryScreenSize.Width - Width) / 2,
                primaryScreenLocation.Y + (primaryScreenSize.Height - Height) / 2);
        }

        private void SystemTemperatures_Form_Load( object sender, EventArgs e ) {
            this.SuspendLayout();

            // The timer starts only when devices exist, because both UpdateAllData and the tick
            // handler dereference m_thermalDevices.
            if( m_thermalDevices != null ) {
                UpdateAllData();
                UpdateTemperature_timer.Enabled = true; }
            Location = m_screenLocation;
            BringToFront();
            this.ResumeLayout();
        }
        public bool GetHibernate() {
            return m_hibernating;
        }
        /// <summary>
        /// Visibility and the timer both follow the inverse of the flag, and waking also re-centres
        /// the form and raises it.
        /// </summary>
        public void SetHibernate( Boolean hibernate ) {
            m_hibernating = hibernate;
            Visible = ( m_hibernating == false );
            UpdateTemperature_timer.Enabled = ( m_hibernating == false );

            if( m_hibernating == false ) {
                Location = m_screenLocation;
                BringToFront(); }
        }

        public void CloseOutForm() {
            // When the hibernate flag is set, the form is kept for reuse; otherwise the timer is
            // stopped before Close and Dispose so no tick runs against a disposed form.
            if( m_formUsingHibernate == true ) {
                SetHibernate( true ); }
            else {
                UpdateTemperature_timer.Enabled = false;
                Close();
                Dispose(); }

            // The shared properties form is closed out in both branches.
            if( m_EZPstatus.m_thermalProperties_Form != null ) {
                m_EZPstatus.m_thermalProperties_Form.CloseOutForm(); }
        }

        public Boolean OwnedBySystemStateForm {
            get { return m_ownedBySystemStateForm; }
            set { m_ownedBySystemStateForm = value; }
        }

        /// <summary>
        /// Pushes each device descriptor into its matching control, one call per device, whether or
        /// not its data changed.
        /// </summary>
        public void UpdateAllData() {
            BuildJet_ThermalDevice_UC.DeviceUpdate( m_thermalDevices.BuildJet );
            BuildLine_ThermalDevice_UC.DeviceUpdate( m_thermalDevices.BuildLine );
            SupportJet_ThermalDevice_UC.DeviceUpdate( m_thermalDevices.SupportJet );
            SupportLine_ThermalDevice_UC.DeviceUpdate( m_thermalDevices.SupportLine );
            MaterialTanks_ThermalDevice_UC.DeviceUpdate( m_thermalDevices.MaterialTanks );
            Chamber_ThermalDevice_UC.DeviceUpdate( m_thermalDevices.Chamber ); }

        private void UpdateTemperature_timer_Tick( object sender, EventArgs e ) {
            // A tick can still arrive after disposal, so the timer is switched off and nothing is
            // touched.
            if( IsDisposed ) {
                UpdateTemperature_timer.Enabled = false;
                return;
            }

            if( m_timerTickActive == false ) {
                m_timerTickActive = true;

                if( m_thermalDevices.GetDirtyData( ref m_dirtyCount ) ) { // check to see if any of the HeatControl device's data
                    // has changed, if it has, update all of displays

                    UpdateAllData();
                }
                m_timerTickActive = false;
            }
            else
                m_updateTimerMultipleHitCount++;
        }

        private void Done_iconClickable_UC_Click( object sender, EventArgs e ) {
            CloseOutForm();
        }

        /// <summary>
        /// A new properties form is created when none exists or the stored one is disposed. An
        /// existing form is woken with the clicked device only if it is hibernating, so a form that
        /// is already visible keeps the device it shows.
        /// </summary>
        private void ShowThermalPropertiesForm( ThermalDevices.ThermalDeviceDescriptor_t whichThermalDevice ) {
            this.SuspendLayout();

            if( m_EZPstatus.m_thermalProperties_Form == null || m_EZPstatus.m_thermalProperties_Form.IsDisposed ) {
                m_EZPstatus.m_thermalProperties_Form = new ThermalDeviceProperties_Form( m_EZPstatus, whichThermalDevice );
                m_EZPstatus.m_thermalProperties_Form.TopMost = false;
                m_EZPstatus.m_thermalProperties_Form.Show();
            }
            else {
                if( m_EZPstatus.m_thermalProperties_Form.GetHibernate() == true )
                    m_EZPstatus.m_thermalProperties_Form.SetHibernate( false, whichThermalDevice ); }

            // Owner is set on every call, so the properties form stays in front of this form and
            // is minimized and closed along with it.
            m_EZPstatus.m_thermalProperties_Form.OwnedBySystemStateForm = false;
            m_EZPstatus.m_thermalProperties_Form.Owner = this;
            m_EZPstatus.m_thermalProperties_Form.Focus();
            this.ResumeLayout();
        }

        /// <summary>
        /// Each device click handler passes its own descriptor to ShowThermalPropertiesForm.
        /// </summary>
        private void MaterialTanks_ThermalDevice_UC_Click( object sender, EventArgs e ) {
            ShowThermalPropertiesForm( m_thermalDevices.MaterialTanks ); }

        private void SupportLine_ThermalDevice_UC_Click( object sender, EventArgs e ) {
            ShowThermalPropertiesForm( m_thermalDevices.SupportLine ); }

        private void SupportJet_ThermalDevice_UC_Click( object sender, EventArgs e ) {
            ShowThermalPropertiesForm( m_thermalDevices.SupportJet ); }

        private void BuildLine_ThermalDevice_UC_Click( object sender, EventArgs e ) {
            ShowThermalPropertiesForm( m_thermalDevices.BuildLine ); }

        private void BuildJet_ThermalDevice_UC_Click( object sender, EventArgs e ) {
            ShowThermalPropertiesForm( m_thermalDevices.BuildJet ); }

        private void Chamber_ThermalDevice_UC_Click( object sender, EventArgs e ) {
            ShowThermalPropertiesForm( m_thermalDevices.Chamber ); }

        /// <summary>
        /// Does nothing; shutdown work is done in CloseOutForm.
        /// </summary>
        private void TemperatureInfo_Form_Closed( object sender, EventArgs e ) { }
    }
}
