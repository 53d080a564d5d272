/*
 * Shows one thermal device's set point, default, live reading with its tolerance band, and
 * calibration offset, and sends new set point or offset values through the shared status object.
 * The constructor centres the form on the primary screen and registers callbacks on the two entry
 * controls. Load fills the entry limits and starts the 250 ms timer. Each tick asks the thermal
 * device collection whether data changed since this form's last-seen count, and only then
 * refreshes the labels. Hibernation hides the form and stops the timer instead of closing it,
 * while CloseOutForm stops the timer before Close and Dispose.
 */
using System;
using System.Windows.Forms;
using System.Drawing;

namespace CallaLio
{
    public partial class ThermalDeviceProperties_Form : Form
    {
        #region internal data

        private EZPstatus      m_EZPstatus;
        private ThermalDevices m_thermalDevices;

        private ThermalDevices.ThermalDeviceDescriptor_t m_whichDevice;

        /// <summary>
        /// Passed by reference to GetDirtyData on every tick, so that call can compare and update
        /// this form's last-seen change count.
        /// </summary>
        private uint m_dirtyCount;

        /// <summary>
        /// Set while a tick is being handled, so a tick that arrives during UpdateAllData skips the
        /// refresh and is only counted in m_updateTimerMultipleHitCount.
        /// </summary>
        private bool m_timerTickActive;

        private uint m_updateTimerMultipleHitCount;

        /// <summary>
        /// Computed once in the constructor and reapplied each time ShowInitialDataForDevice runs.
        /// </summary>
        private Point m_screenLocation;      // need to adjust Location if primary screen's Location is not (0,0)
        private bool  m_hibernating;

        private bool m_ownedBySystemStateForm;

        #endregion

        #region constructors
        public ThermalDeviceProperties_Form(EZPstatus EZPstatus, ThermalDevices.ThermalDeviceDescriptor_t whichDevice )
        {
            InitializeComponent();

            m_EZPstatus    = EZPstatus;

            m_thermalDevices = m_EZPstatus.GetThermalDevices();

            m_whichDevice = whichDevice ;

            Point primaryLocation = m_EZPstatus.GetPrimaryScreenLocation() ;

            Size primarySize = m_EZPstatus.GetPrimaryScreenSize();

            // Integer centring on the primary screen, e.g. a screen at (1024,0) sized 800x480 and
            // a form 400x260 gives (1024+200, 0+110) = (1224,110).
            m_screenLocation = new Point(primaryLocation.X+(primarySize.Width-Width)/2, primaryLocation.Y+(primarySize.Height-Height)/2 );

            // Each callback disables its entry control and sends the matching command to the
            // status object.
            ThermalSetPt_UserEntry_UC.SetUserEnteredValueCallback( ThermalSetPt_UserEnteredValue );
            ThermalCalValue_UserEntry_UC.SetUserEnteredValueCallback( ThermalCalibration_UserEnteredValue );

        }
        #endregion

        #region event handlers

        #region form events

        private void ThermalDeviceProperties_Form_Load(object sender, EventArgs e)
        {
            ShowInitialDataForDevice() ;

            // Only configurability is checked here; later refreshes also require
            // GetThermalSetPtChangeAllowed.
            ThermalSetPt_UserEntry_UC.Enabled = m_whichDevice.GetSetPtConfigurable();

            // Started last, so the first tick finds the name and limits already filled in.
            UpdateThermalProperties_timer.Enabled = true;
        }
        #endregion

        #endregion

        #region interface methods

        public bool GetHibernate()
        {
            return m_hibernating;
        }

        /// <summary>
        /// A null device keeps the current one and skips reloading its name, limits and value; a
        /// non-null one replaces it and reloads them.
        /// </summary>
        public void SetHibernate( bool hibernate, ThermalDevices.ThermalDeviceDescriptor_t whichDevice )
        {
            m_hibernating = hibernate;

            Visible = ! m_hibernating;

            UpdateThermalProperties_timer.Enabled = !m_hibernating;

            if ( ! m_hibernating )
            {
                if ( whichDevice != null )
                {
                     m_whichDevice = whichDevice ;

                     ShowInitialDataForDevice() ;
                }

                BringToFront();
            }
        }

        /// <summary>
        /// The timer is stopped first so no tick runs against a closing form; the tick handler also
        /// checks IsDisposed.
        /// </summary>
        public void CloseOutForm()
        {
            UpdateThermalProperties_timer.Enabled = false ;

            Close();
            Dispose();
        }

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

        #region internal methods
        /// <summary>
        /// Loads only the name, position, set point limits and starting value; the reading and
        /// offset labels wait for the next dirty tick.
        /// </summary>
        private void ShowInitialDataForDevice()
        {
            SuspendLayout();

            ThermalDeviceName_label.Text = m_whichDevice.GetName();

            Location = m_screenLocation;

            ThermalSetPt_UserEntry_UC.Maximum = m_whichDevice.GetSetPTRangeUL_degC();
            ThermalSetPt_UserEntry_UC.Minimum = m_whichDevice.GetSetPtRangeLL_degC();

            ThermalSetPt_UserEntry_UC.InitValue = m_whichDevice.GetSetPt_degC();

            ThermalSetPt_UserEntry_UC.Focus();

            ResumeLayout();
        }
        #endregion

        #region callback
        /// <summary>
        /// Recomputes every label from the current device state. The tolerance band is relative to
        /// the set point, e.g. set point 120 with tolerances +5 and -5 gives 115...125, so a
        /// reading of 127 turns the reading label yellow.
        /// </summary>
        public void UpdateAllData()
        {
            SuspendLayout();

            bool serviceMode = m_EZPstatus.GetPrinterStatus().GetServiceMode();

            int setPt    = m_whichDevice.GetSetPt_degC();
            int setPtDef = m_whichDevice.GetSetPtDefault_degC();
            int reading  = m_whichDevice.GetReading_degC();

            int readingUL = setPt + m_whichDevice.GetToleranceUL_degC();
            int readingLL = setPt + m_whichDevice.GetToleranceLL_degC();
            
            SetPointDefault_label.Text = String.Format( "  default (°C):  {0}", setPtDef ); // u00B0

            SetPointCurrent_label.Text = String.Format( "set point (°C):  {0}  ({1}... {2})", setPt, m_whichDevice.GetSetPtRangeLL_degC(), m_whichDevice.GetSetPTRangeUL_degC() ); // u00B0

            // While the calibration panel is shown, the band is left out of the reading text.
            CurrentReading_label.Text = ThermalCalibration_panel.Visible ? String.Format( "  reading (°C):  {0}", reading ) : String.Format( "  reading (°C):  {0}  ({1}...{2})", reading, readingLL, readingUL ); // u00B0
            
            CalibratedOffset_label.Text = String.Format( "    offset (°C):  {0}", m_whichDevice.GetCalOffset_degC() ); // u00B0

            // Yellow marks a set point that differs from the device default.
            SetPointCurrent_label.BackColor = ( setPt != setPtDef ) ? Color.Yellow : Color.Ivory ;

            CurrentReading_label.BackColor = ( (reading < readingLL) || (reading > readingUL) ) ? Color.Yellow : Color.Ivory ;

            // The set point entry and reset button both need permission and a configurable device,
            // so this also re-enables an entry that a callback disabled after sending.
            ThermalSetPt_UserEntry_UC.Enabled = m_EZPstatus.GetThermalSetPtChangeAllowed() && m_whichDevice.GetSetPtConfigurable();

            SetPtReset_button.Enabled = m_EZPstatus.GetThermalSetPtChangeAllowed() && m_whichDevice.GetSetPtConfigurable();

            // Above 170 °C the offset entry stays disabled whatever the permission.
            if ( reading > 170 )
            {
                ThermalCalValue_UserEntry_UC.Enabled = false ;
            }
            else
            {
                ThermalCalValue_UserEntry_UC.Enabled = m_EZPstatus.GetThermalSetPtChangeAllowed();
            }


            {
                // Visible is only assigned when it actually changes; the reset button shows only
                // in service mode for configurable devices.
                bool visibility = serviceMode && m_whichDevice.GetSetPtConfigurable();

                if ( SetPtReset_button.Visible != visibility )
                {
                     SetPtReset_button.Visible   = visibility;
                }
            }
            

            if ( serviceMode )
            {
                bool calibrationAllowed = m_whichDevice.GetSetPtConfigurable();
            }

            // The calibrate icon appears and disappears with service mode.
            if ( ThermalCalibration_iconClickable_UC.Visible != serviceMode )
            {
                 ThermalCalibration_iconClickable_UC.Visible = serviceMode;
            }

            ResumeLayout();
        }
        #endregion

        #region timer event
        private void UpdateTemperature_timer_Tick(object sender, EventArgs e)
        {
            if ( IsDisposed )
            {
                 UpdateThermalProperties_timer.Enabled = false ;

                 return;
            }

            if ( ! m_timerTickActive)
            {
                  m_timerTickActive = true;

                if ( m_thermalDevices.GetDirtyData(ref m_dirtyCount))
                {
                    UpdateAllData();
                }

                m_timerTickActive = false;
            }
            else
            {
                m_updateTimerMultipleHitCount++;
            }
        }

        private void Done_iconClickable_UC_Click(object sender, EventArgs e)
        {
            CloseOutForm();
        }
        #endregion

        /// <summary>
        /// The button stays disabled until a later refresh re-enables it from the permission check;
        /// the default is both shown in the entry and sent as the new set point.
        /// </summary>
        private void SetPtReset_button_Click(object sender, EventArgs e)
        {
            int setPtDefault = m_whichDevice.GetSetPtDefault_degC();

            SetPtReset_button.Enabled = false ;

            ThermalSetPt_UserEntry_UC.InitValue = setPtDefault;

            m_EZPstatus.CmdThermalSetPoint( m_whichDevice.GetThermalKind(), setPtDefault );

            ThermalSetPt_UserEntry_UC.Focus();
        }

        /// <summary>
        /// Returns early and stops the timer once the form is disposed, since a queued tick can
        /// still arrive.
        /// </summary>
        private void UpdateThermalProperties_timer_Tick(object sender, EventArgs e)
        {
            if ( IsDisposed )
            {
                 UpdateThermalProperties_timer.Enabled = false ;

                 return;
            }

            if ( ! m_timerTickActive)
            {
                  m_timerTickActive = true;

                if ( m_thermalDevices.GetDirtyData(ref m_dirtyCount))
                {
                    UpdateAllData();
                }

                m_timerTickActive = false;
            }
            else
            {
                m_updateTimerMultipleHitCount++;
            }
        }

        /// <summary>
        /// The panel covers y 158 to 240, where the reading and offset labels sit, so they move
        /// right of the set point and default labels: x = 53+180+1 = 234, at y 122 and 140.
        /// </summary>
        private void ThermalCalibration_iconClickable_UC_Click(object sender, EventArgs e)
        {
            SuspendLayout();

            CurrentReading_label.Location = new Point( SetPointCurrent_label.Location.X + SetPointCurrent_label.Size.Width + 1, SetPointCurrent_label.Location.Y );
            CalibratedOffset_label.Location = new Point( SetPointDefault_label.Location.X + SetPointDefault_label.Size.Width + 1, SetPointDefault_label.Location.Y );

            ThermalCalibration_panel.Visible = true;
            ThermalCalibration_panel.BringToFront();

            // The offset entry allows the set point range widened by 10 each way, e.g. 100...130
            // becomes 90...140, and starts at the current reading.
            ThermalCalValue_UserEntry_UC.Maximum = m_whichDevice.GetSetPTRangeUL_degC()+10;
            ThermalCalValue_UserEntry_UC.Minimum = m_whichDevice.GetSetPtRangeLL_degC()-10;

            ThermalCalValue_UserEntry_UC.InitValue = m_whichDevice.GetReading_degC();

            UpdateAllData() ; /// to color as out of range

            ResumeLayout();
        }

        #region control events
        /// <summary>
        /// The entry stays disabled until a refresh after a dirty tick re-enables it.
        /// </summary>
        public void ThermalSetPt_UserEnteredValue( int userValue )
        {
            ThermalSetPt_UserEntry_UC.Enabled = false ;

            m_EZPstatus.CmdThermalSetPoint( m_whichDevice.GetThermalKind(), userValue );

            ThermalSetPt_UserEntry_UC.Focus();
        }
        /// <summary>
        /// Focus returns to the set point entry, not the offset entry.
        /// </summary>
        public void ThermalCalibration_UserEnteredValue( int userValue )
        {
            ThermalCalValue_UserEntry_UC.Enabled = false ;

            m_EZPstatus.CmdThermalOffset( m_whichDevice.GetThermalKind(), userValue );

            ThermalSetPt_UserEntry_UC.Focus() ;
        }
        #endregion
        #region form events
        private void ThermalDeviceProperties_Form_Closed(object sender, EventArgs e)
        {

        }
        #endregion
    }
}
