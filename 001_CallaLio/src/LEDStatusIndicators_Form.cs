/*
 * Drives four front-panel LED controls from printer status objects taken from the EZPstatus passed
 * to the constructor. The constructor caches those objects and leaves the LEDs disabled.
 * DoPowerUpLEDs enables the LEDs and starts the timer, and each tick calls DoUpdateLEDs when the
 * LED devices report new data or when sim mode is on. In dictate mode each LED copies the on,
 * blink or off state of its LED device. Otherwise a timed power-up sweep runs first, and after it
 * the LEDs are derived from system, job, tank, paper and plate states. Clicking the power icon
 * raises the quit-GUI flag.
 */
using System;
using System.Windows.Forms;
using CallaLio.Properties;


namespace CallaLio {
    public partial class LEDStatusIndicators_Form : Form {
        /// <summary>
        /// Ticks counted by the non-dictate sequence: old values 0 to 36 play the power-up sweep,
        /// and DoPowerUpLEDs sets 99 to skip it.
        /// </summary>
        private int m_timerTickCount = 0;
        private bool m_dictateMode;
        private bool m_simMode;
        /// <summary>
        /// Passed by ref to m_LEDdevices.GetDirtyData on every tick, so that call can read and
        /// update it from one tick to the next.
        /// </summary>
        private uint m_LEDsDirtyDataCount;
        private EZPstatus m_EZPstatus;
        private LEDDevices m_LEDdevices;
        private PrinterStatus m_printerStatus;
        private PaperDevice m_paperDevice;
        private TankDevices m_tankDevices;

        /// <summary>
        /// References are taken once here, and the tick handler reads through these cached objects;
        /// only the job model, plate device and a few flags are asked of m_EZPstatus again on each
        /// tick.
        /// </summary>
        public LEDStatusIndicators_Form(EZPstatus EZPrinterStatus) {
            m_EZPstatus = EZPrinterStatus;
            InitializeComponent();                      // creates LED UserControls, all off

            m_LEDdevices = m_EZPstatus.GetLEDDevices();
            m_printerStatus = m_EZPstatus.GetPrinterStatus();
            m_paperDevice = m_EZPstatus.GetPaperDevice();
            m_tankDevices = m_EZPstatus.GetTankDevices();

            // Set all LEDS disabled
            Power_LED_UC.Enabled = false;
            BusyIdle_LED_UC.Enabled = false;
            Caution_LED_UC.Enabled = false;
            Intervention_LED_UC.Enabled = false;
        }

        void LEDStatusIndicators_Form_Load(Object sender, EventArgs e) {
        }

        /// <summary>
        /// The timer is created without the components container, so disposing the form does not
        /// stop it; turning it off first keeps later ticks from reaching disposed controls.
        /// </summary>
        public void CloseOutForm(){
            UpdateLEDs_timer.Enabled = false;
            this.Close();
            this.Dispose();
        }

        /// <summary>
        /// With quickStart the count becomes 99, so the first tick's test 99 &lt;= 36 fails and the
        /// LEDs go straight to status-driven values.
        /// </summary>
        public void DoPowerUpLEDs(bool quickStart, bool dictateMode) {
            if (quickStart) {
                m_timerTickCount = 99;          // bypass initial sequence
            }
            m_dictateMode = dictateMode;
            if (!m_dictateMode) {
                m_simMode = true;           // If not dictate mode this mode always in sim mode in table operation
            }

            // Sim mode is true whenever dictateMode is false, and in dictate mode
            // GetSimulationMode decides it; while it is set, every tick redraws the LEDs even
            // without new device data.
            m_simMode = !m_dictateMode || m_EZPstatus.GetSimulationMode();
            // Set timer state enabled
            Power_LED_UC.Enabled = true;
            BusyIdle_LED_UC.Enabled = true;
            Caution_LED_UC.Enabled = true;
            Intervention_LED_UC.Enabled = true;
            // The timer is enabled last, so its first tick finds the LEDs enabled and both modes
            // set.
            UpdateLEDs_timer.Enabled = true;
        }

        /// <summary>
        /// Only the timer stops: the LEDs stay enabled and keep their last color and blink state.
        /// </summary>
        public void DoPowerDownLEDs() {
            UpdateLEDs_timer.Enabled = false;
        }

        private void DoUpdateLEDs() {

            // For each LED, blink is set only for LED_Blink, and index 6 is used only for LED_Off;
            // on and blink both show that LED's own index (3, 4, 2 and 0), the same values the
            // designer gives them.
            if (m_dictateMode){    // use ModelLEDdevice for control rather than internal logic
                LEDDevices.LEDState_t ledState;
                // Power LED
                ledState = m_LEDdevices.PowerLED.GetLEDState();
                Power_LED_UC.Blink = ledState == LEDDevices.LEDState_t.LED_Blink;
                Power_LED_UC.ColorIndex = (ledState == LEDDevices.LEDState_t.LED_Off) ? 6 : 3;
                
                // BusyIdle LED
                ledState = m_LEDdevices.BusyLED.GetLEDState();
                BusyIdle_LED_UC.Blink = ledState == LEDDevices.LEDState_t.LED_Blink; ;
                BusyIdle_LED_UC.ColorIndex = (ledState == LEDDevices.LEDState_t.LED_Off) ? 6 : 4;

                // Caution LED
                ledState = m_LEDdevices.CautionLED.GetLEDState();
                Caution_LED_UC.Blink = ledState == LEDDevices.LEDState_t.LED_Blink; ;
                Caution_LED_UC.ColorIndex = (ledState == LEDDevices.LEDState_t.LED_Off) ? 6 : 2;

                // Intervention LED
                ledState = m_LEDdevices.InterventionLED.GetLEDState();
                Intervention_LED_UC.Blink = ledState == LEDDevices.LEDState_t.LED_Blink; ;
                Intervention_LED_UC.ColorIndex = (ledState == LEDDevices.LEDState_t.LED_Off) ? 6 : 0;
            }
            else {       // handle sequencing here
                PrinterStatus.PrinterState_t systemState = m_printerStatus.GetSystemState();
                bool systemBusyDoingPrep;
                // Length in ticks of the power-up sweep.
                int tickCount = 36;     // LED Sim Tick Cycle length

                // The post-increment tests the old value, so the sweep switches on the new values
                // 1 to 37. Values 2 to 21 move one dark LED across the four positions five times:
                // 2 darkens Power, 3 Busy, 4 Caution, 5 Intervention, then 6 darkens Power again.
                // Other values light all four. Blink is not touched here, and each sweep tick
                // returns before the status logic.
                if (m_timerTickCount++ <= tickCount) {  // Sim LEDs before entering otherwise
                    switch (m_timerTickCount) {
                        case 2:
                        case 6:
                        case 10:
                        case 14:
                        case 18:
                            Power_LED_UC.ColorIndex = 6;    // off
                            BusyIdle_LED_UC.ColorIndex = 4;
                            Caution_LED_UC.ColorIndex = 2;
                            Intervention_LED_UC.ColorIndex = 0;
                            break;

                        case 3:
                        case 7:
                        case 11:
                        case 15:
                        case 19:
                            Power_LED_UC.ColorIndex = 3;    
                            BusyIdle_LED_UC.ColorIndex = 6;
                            Caution_LED_UC.ColorIndex = 2;
                            Intervention_LED_UC.ColorIndex = 0;
                            break;

                        case 4:
                        case 8:
                        case 12:
                        case 16:
                        case 20:
                            Power_LED_UC.ColorIndex = 3;
                            BusyIdle_LED_UC.ColorIndex = 4;
                            Caution_LED_UC.ColorIndex = 6;
                            Intervention_LED_UC.ColorIndex = 0;
                            break;

                        case 5:
                        case 9:
                        case 13:
                        case 17:
                        case 21:
                            Power_LED_UC.ColorIndex = 3;
                            BusyIdle_LED_UC.ColorIndex = 4;
                            Caution_LED_UC.ColorIndex = 2;
                            Intervention_LED_UC.ColorIndex = 6;
                            break;

                        default:
                            Power_LED_UC.ColorIndex = 3;    // power on
                            BusyIdle_LED_UC.ColorIndex = 4;
                            Caution_LED_UC.ColorIndex = 2;
                            Intervention_LED_UC.ColorIndex = 0;
                            break;
                    }

                    return;
                }

                // Past the sweep, all four LEDs are recomputed on every tick from the current
                // states.
                systemBusyDoingPrep = m_EZPstatus.GetSystemBusyDoingPrep();

                // Power LED
                Power_LED_UC.Blink = ((systemState == PrinterStatus.PrinterState_t.Init_st) ||
                    (systemState == PrinterStatus.PrinterState_t.Standby_st));
                
                // BusyIdle LED
                BusyIdle_LED_UC.Blink = (systemBusyDoingPrep || (systemState == PrinterStatus.PrinterState_t.Init_st));
                // Busy is lit (4) during prep, Init, Diagnostic or CalRunning, or while a job runs
                // whose model is not JobComplete; it is dark (6) otherwise. The Power LED only has
                // its blink set above, so its color stays at the lit value from the sweep or the
                // designer.
                BusyIdle_LED_UC.ColorIndex = ((systemBusyDoingPrep || (systemState == PrinterStatus.PrinterState_t.Init_st) ||
                    (systemState == PrinterStatus.PrinterState_t.Diagnostic_st) || (systemState == PrinterStatus.PrinterState_t.CalRunning_st) ||
                    ((systemState == PrinterStatus.PrinterState_t.JobRunning_st) && (m_EZPstatus.GetJobModel().GetJobState() != JobModel.JobModelState_t.JobComplete))) ? 4 : 6);

                // Caution LED
                Caution_LED_UC.Blink = ((m_tankDevices.GetMaterialLevel(MaterialKind_t.BuildMaterial) == TankDevices.MaterialLevel_t.LevelVeryLow) ||
                    (m_tankDevices.GetMaterialLevel(MaterialKind_t.SupportMaterial) == TankDevices.MaterialLevel_t.LevelVeryLow) ||
                    (m_paperDevice.GetPaperState() == PaperDevice.PaperState_t.PaperDeviceLow));
                // Lit when either tank or the paper is at or below the low value in enum order;
                // the blink above needs an exact match, so a value ordered below LevelVeryLow or
                // PaperDeviceLow lights the LED without blinking.
                Caution_LED_UC.ColorIndex = (((m_tankDevices.GetMaterialLevel(MaterialKind_t.BuildMaterial) <= TankDevices.MaterialLevel_t.LevelVeryLow) ||
                    (m_tankDevices.GetMaterialLevel(MaterialKind_t.SupportMaterial) <= TankDevices.MaterialLevel_t.LevelVeryLow) ||
                    (m_paperDevice.GetPaperState() <= PaperDevice.PaperState_t.PaperDeviceLow)) ? 2 : 6);

                // Intervention LED
                bool blinkState = false;
                // Intervention starts dark on each tick and stays dark while the system is in
                // Init.
                int colorIndex = 6;   // LED color - default off
                PlateDevice.PlateState_t plateState = m_EZPstatus.GetPlateDevice().GetPlateState();
                // A fault or a user-interaction request gives a steady light and is checked first.
                // Failing that, a blinking light comes from an open cover, an empty tank, a
                // missing, rejected, out-of-foam or barcode-failed plate, or paper that is empty,
                // jammed or faulted.
                if (systemState != PrinterStatus.PrinterState_t.Init_st) {
                    if ((systemState != PrinterStatus.PrinterState_t.Init_st) &&
                        (m_EZPstatus.GetSystemAnyFaultActive() || m_printerStatus.GetUserInteractionRequired())) {
                        colorIndex = 0;
                        blinkState = false;
                    } else if ((m_EZPstatus.GetPrinterStatus().GetCoverOpen()) ||
                        (m_tankDevices.GetMaterialLevel(MaterialKind_t.BuildMaterial) == TankDevices.MaterialLevel_t.LevelEmpty) ||
                        (m_tankDevices.GetMaterialLevel(MaterialKind_t.SupportMaterial) == TankDevices.MaterialLevel_t.LevelEmpty) ||
                        (plateState == PlateDevice.PlateState_t.PlateMissing) ||
                        (plateState == PlateDevice.PlateState_t.PlateRejected) || (plateState == PlateDevice.PlateState_t.PlateOutOfFoam) ||
                        (plateState == PlateDevice.PlateState_t.PlateBarcodeFailure) ||
                        (m_paperDevice.GetPaperState() == PaperDevice.PaperState_t.PaperDeviceEmpty) ||
                        (m_paperDevice.GetPaperState() == PaperDevice.PaperState_t.PaperDeviceJammed) ||
                        (m_paperDevice.GetPaperState() == PaperDevice.PaperState_t.PaperDeviceFault) ||
                        (m_paperDevice.GetPaperState() == PaperDevice.PaperState_t.PaperSensorFault))
                    {
                        colorIndex = 0;
                        blinkState = true;
                    }
                }
                Intervention_LED_UC.ColorIndex = colorIndex;
                Intervention_LED_UC.Blink = blinkState;
            }
        }

        /// <summary>
        /// GetDirtyData is evaluated before m_simMode, so it runs and updates the counter on every
        /// tick, even in sim mode.
        /// </summary>
        void UpdateLEDs_timer_Tick(Object sender, EventArgs e) {
            if (m_LEDdevices.GetDirtyData(ref m_LEDsDirtyDataCount) || m_simMode){
                DoUpdateLEDs();
            }
        }

        private void Address_KeyPress(object sender, KeyPressEventArgs e) {

        }

        /// <summary>
        /// Disabling the icon keeps a second click from raising the flag again; this handler does
        /// not close the form itself.
        /// </summary>
        private void PowerIcon_iconClickable_UC_Click(object sender, EventArgs e){
            PowerIcon_iconClickable_UC.Enabled = false;                 // lockout reentry
            m_EZPstatus.SetQuitGUI(true);
        }

        private void LEDStatusIndicators_Form_Closed(object sender, EventArgs e) {

        }
    }
}
