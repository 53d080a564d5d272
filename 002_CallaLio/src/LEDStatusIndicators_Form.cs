/*
 * Shows four front-panel status LEDs with matching icons and an address box, and drives them from
 * the status object passed to the constructor. The constructor caches the LED, printer, paper and
 * tank sub-objects from that object and fills the address box from the command line, the registry
 * or Program.ServiceDiagArg. DoPowerUpLEDs must be called before any LED changes: it reads
 * simulation mode, saves the address to the registry when it resolves, and starts the timer, whose
 * ticks call DoUpdateLEDs. In dictate mode the LEDs mirror the device LED states; otherwise a
 * power-up light show runs, and after it the LEDs are worked out from printer, job, tank, paper
 * and plate state.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Microsoft.Win32;
using System.Net;


namespace CallaLio
{
    public class LEDStatusIndicators_Form : System.Windows.Forms.Form
    {
        /// <summary>
        /// Subkey path under HKEY_CURRENT_USER; CreateSubKey is used to open it, so reading or
        /// writing the address creates the key if it is missing.
        /// </summary>
        const string RegistryKey = @"SOFTWARE\Zalbefen\R66";
        const string EZPRemoteAddress = @"EZPRemoteAddress";
        /// <summary>
        /// Fallback address, used when there is no command-line argument and the registry holds no
        /// value.
        /// </summary>
        const string DefaultAddress = @"127.1.1.1";

        private System.ComponentModel.IContainer components;

        private System.Windows.Forms.Timer UpdateLEDs_timer;
        private System.Windows.Forms.Panel LEDStatusIndicators_panel;
        private LED_UC Power_LED_UC;
        private LED_UC BusyIdle_LED_UC;
        private LED_UC Caution_LED_UC;
        private LED_UC Intervention_LED_UC;
        private System.Windows.Forms.TextBox Address_TextBox;
        private System.Windows.Forms.Label Address_label;
        private IconClickable_UC PowerIcon_iconClickable_UC;
        private IconClickable_UC BusyIcon_iconClickable_UC;
        private IconClickable_UC Intervention_iconClickable_UC;
        private IconClickable_UC CautionIcon_iconClickable_UC;

        /// <summary>
        /// Counts calls to DoUpdateLEDs outside dictate mode; values up to 36 run the power-up
        /// show, and DoPowerUpLEDs sets it to 99 on quick start to skip it.
        /// </summary>
        private int m_timerTickCount;
        private bool m_dictateMode;
        private bool m_simMode;
        /// <summary>
        /// Kept between ticks and passed by reference to GetDirtyData on each tick.
        /// </summary>
        private UInt32 m_LEDsDirtyDataCount;

        private EZPstatus m_EZPstatus;
        private LEDDevices m_LEDdevices;
        private PrinterStatus m_printerStatus;
        private PaperDevice m_paperDevice;
        private TankDevices m_tankDevices;

        /// <summary>
        /// Ticks left before the address box is enabled again after Enter was pressed; 0 means
        /// there is no pending re-enable.
        /// </summary>
        private int Address_TextBox_Counter;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(LEDStatusIndicators_Form));
            this.UpdateLEDs_timer = new System.Windows.Forms.Timer();
            this.LEDStatusIndicators_panel = new System.Windows.Forms.Panel();
            this.Intervention_iconClickable_UC = new CallaLio.IconClickable_UC();
            this.CautionIcon_iconClickable_UC = new CallaLio.IconClickable_UC();
            this.BusyIcon_iconClickable_UC = new CallaLio.IconClickable_UC();
            this.PowerIcon_iconClickable_UC = new CallaLio.IconClickable_UC();
            this.Address_label = new System.Windows.Forms.Label();
            this.Address_TextBox = new System.Windows.Forms.TextBox();
            this.Intervention_LED_UC = new CallaLio.LED_UC();
            this.Caution_LED_UC = new CallaLio.LED_UC();
            this.BusyIdle_LED_UC = new CallaLio.LED_UC();
            this.Power_LED_UC = new CallaLio.LED_UC();
            this.LEDStatusIndicators_panel.SuspendLayout();
            this.SuspendLayout();
            // 
            // UpdateLEDs_timer
            // 
            this.UpdateLEDs_timer.Tick += new System.EventHandler(this.UpdateLEDs_timer_Tick);
            // 
            // LEDStatusIndicators_panel
            // 
            this.LEDStatusIndicators_panel.Controls.Add(this.Intervention_iconClickable_UC);
            this.LEDStatusIndicators_panel.Controls.Add(this.CautionIcon_iconClickable_UC);
            this.LEDStatusIndicators_panel.Controls.Add(this.BusyIcon_iconClickable_UC);
            this.LEDStatusIndicators_panel.Controls.Add(this.PowerIcon_iconClickable_UC);
            this.LEDStatusIndicators_panel.Controls.Add(this.Address_label);
            this.LEDStatusIndicators_panel.Controls.Add(this.Address_TextBox);
            this.LEDStatusIndicators_panel.Controls.Add(this.Intervention_LED_UC);
            this.LEDStatusIndicators_panel.Controls.Add(this.Caution_LED_UC);
            this.LEDStatusIndicators_panel.Controls.Add(this.BusyIdle_LED_UC);
            this.LEDStatusIndicators_panel.Controls.Add(this.Power_LED_UC);
            this.LEDStatusIndicators_panel.Location = new System.Drawing.Point(1, 1);
            this.LEDStatusIndicators_panel.Name = "LEDStatusIndicators_panel";
            this.LEDStatusIndicators_panel.Size = new System.Drawing.Size(476, 173);
            // 
            // Intervention_iconClickable_UC
            // 
            this.Intervention_iconClickable_UC.DisabledImage = null;
            this.Intervention_iconClickable_UC.EnabledImage = global::CallaLio.Properties.Resources.FrontPanel_UserIntervention_48x48;
            this.Intervention_iconClickable_UC.IconName = "";
            this.Intervention_iconClickable_UC.IconNameVisible = true;
            this.Intervention_iconClickable_UC.Location = new System.Drawing.Point(371, 61);
            this.Intervention_iconClickable_UC.Name = "Intervention_iconClickable_UC";
            this.Intervention_iconClickable_UC.Size = new System.Drawing.Size(64, 64);
            this.Intervention_iconClickable_UC.TabIndex = 32;
            this.Intervention_iconClickable_UC.TransparentColor = System.Drawing.Color.White;
            // 
            // CautionIcon_iconClickable_UC
            // 
            this.CautionIcon_iconClickable_UC.DisabledImage = null;
            this.CautionIcon_iconClickable_UC.EnabledImage = global::CallaLio.Properties.Resources.FrontPanel_SystemCaution_48x48;
            this.CautionIcon_iconClickable_UC.IconName = "";
            this.CautionIcon_iconClickable_UC.IconNameVisible = true;
            this.CautionIcon_iconClickable_UC.Location = new System.Drawing.Point(261, 61);
            this.CautionIcon_iconClickable_UC.Name = "CautionIcon_iconClickable_UC";
            this.CautionIcon_iconClickable_UC.Size = new System.Drawing.Size(64, 64);
            this.CautionIcon_iconClickable_UC.TabIndex = 31;
            this.CautionIcon_iconClickable_UC.TransparentColor = System.Drawing.Color.White;
            // 
            // BusyIcon_iconClickable_UC
            // 
            this.BusyIcon_iconClickable_UC.DisabledImage = null;
            this.BusyIcon_iconClickable_UC.EnabledImage = global::CallaLio.Properties.Resources.FrontPanel_SystemBusy_48x48;
            this.BusyIcon_iconClickable_UC.IconName = " ";
            this.BusyIcon_iconClickable_UC.IconNameVisible = true;
            this.BusyIcon_iconClickable_UC.Location = new System.Drawing.Point(151, 61);
            this.BusyIcon_iconClickable_UC.Name = "BusyIcon_iconClickable_UC";
            this.BusyIcon_iconClickable_UC.Size = new System.Drawing.Size(64, 64);
            this.BusyIcon_iconClickable_UC.TabIndex = 30;
            this.BusyIcon_iconClickable_UC.TransparentColor = System.Drawing.Color.White;
            // 
            // PowerIcon_iconClickable_UC
            // 
            this.PowerIcon_iconClickable_UC.DisabledImage = null;
            this.PowerIcon_iconClickable_UC.EnabledImage = global::CallaLio.Properties.Resources.FrontPanel_PowerOn_48x48;
            this.PowerIcon_iconClickable_UC.IconName = " Quit";
            this.PowerIcon_iconClickable_UC.IconNameVisible = true;
            this.PowerIcon_iconClickable_UC.Location = new System.Drawing.Point(41, 61);
            this.PowerIcon_iconClickable_UC.Name = "PowerIcon_iconClickable_UC";
            this.PowerIcon_iconClickable_UC.Size = new System.Drawing.Size(64, 64);
            this.PowerIcon_iconClickable_UC.TabIndex = 28;
            this.PowerIcon_iconClickable_UC.TransparentColor = System.Drawing.Color.White;
            this.PowerIcon_iconClickable_UC.Click += new System.EventHandler(this.PowerIcon_iconClickable_UC_Click);
            // 
            // Address_label
            // 
            this.Address_label.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.Address_label.Location = new System.Drawing.Point(125, 126);
            this.Address_label.Name = "Address_label";
            this.Address_label.Size = new System.Drawing.Size(88, 20);
            this.Address_label.Text = "Address:";
            this.Address_label.TextAlign = System.Drawing.ContentAlignment.TopRight;
            this.Address_label.Visible = false;
            // 
            // Address_TextBox
            // 
            this.Address_TextBox.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.Address_TextBox.Location = new System.Drawing.Point(222, 125);
            this.Address_TextBox.Name = "Address_TextBox";
            this.Address_TextBox.Size = new System.Drawing.Size(99, 23);
            this.Address_TextBox.TabIndex = 26;
            this.Address_TextBox.Text = "127.1.1.1";
            this.Address_TextBox.Visible = false;
            this.Address_TextBox.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.Address_KeyPress);
            // 
            // Intervention_LED_UC
            // 
            this.Intervention_LED_UC.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.Intervention_LED_UC.Blink = false;
            this.Intervention_LED_UC.ColorIndex = ((byte)(0));
            this.Intervention_LED_UC.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Regular);
            this.Intervention_LED_UC.LEDname = "Intervention";
            this.Intervention_LED_UC.Location = new System.Drawing.Point(353, 11);
            this.Intervention_LED_UC.Name = "Intervention_LED_UC";
            this.Intervention_LED_UC.Size = new System.Drawing.Size(100, 50);
            this.Intervention_LED_UC.TabIndex = 25;
            // 
            // Caution_LED_UC
            // 
            this.Caution_LED_UC.Blink = false;
            this.Caution_LED_UC.ColorIndex = ((byte)(2));
            this.Caution_LED_UC.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Regular);
            this.Caution_LED_UC.LEDname = "Caution";
            this.Caution_LED_UC.Location = new System.Drawing.Point(243, 11);
            this.Caution_LED_UC.Name = "Caution_LED_UC";
            this.Caution_LED_UC.Size = new System.Drawing.Size(100, 50);
            this.Caution_LED_UC.TabIndex = 20;
            // 
            // BusyIdle_LED_UC
            // 
            this.BusyIdle_LED_UC.Blink = false;
            this.BusyIdle_LED_UC.ColorIndex = ((byte)(4));
            this.BusyIdle_LED_UC.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Regular);
            this.BusyIdle_LED_UC.LEDname = "Busy";
            this.BusyIdle_LED_UC.Location = new System.Drawing.Point(133, 11);
            this.BusyIdle_LED_UC.Name = "BusyIdle_LED_UC";
            this.BusyIdle_LED_UC.Size = new System.Drawing.Size(100, 50);
            this.BusyIdle_LED_UC.TabIndex = 19;
            // 
            // Power_LED_UC
            // 
            this.Power_LED_UC.Blink = false;
            this.Power_LED_UC.ColorIndex = ((byte)(3));
            this.Power_LED_UC.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Regular);
            this.Power_LED_UC.LEDname = "Power";
            this.Power_LED_UC.Location = new System.Drawing.Point(23, 11);
            this.Power_LED_UC.Name = "Power_LED_UC";
            this.Power_LED_UC.Size = new System.Drawing.Size(100, 50);
            this.Power_LED_UC.TabIndex = 18;
            // 
            // LEDStatusIndicators_Form
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Inherit;
            this.ClientSize = new System.Drawing.Size(478, 175);
            this.ControlBox = false;
            this.Controls.Add(this.LEDStatusIndicators_panel);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "LEDStatusIndicators_Form";
            this.Text = "LED Status Indicators";
            this.Load += new System.EventHandler(this.LEDStatusIndicators_Form_Load);
            this.Closed += new System.EventHandler(this.LEDStatusIndicators_Form_Closed);
            this.LEDStatusIndicators_panel.ResumeLayout(false);
            this.ResumeLayout(false);

        }


        /// <summary>
        /// The constructor leaves all four LEDs disabled; only DoPowerUpLEDs enables them and
        /// starts the timer.
        /// </summary>
        public LEDStatusIndicators_Form(EZPstatus EZPrinterStatus)
        {
            // note: view code first called in constructor

            m_EZPstatus = EZPrinterStatus;
            // Must run before the caches and the address code below, which touch controls it
            // creates.
            InitializeComponent();

            m_LEDdevices = m_EZPstatus.GetLEDDevices();
            m_printerStatus = m_EZPstatus.GetPrinterStatus();
            m_paperDevice = m_EZPstatus.GetPaperDevice();
            m_tankDevices = m_EZPstatus.GetTankDevices();

            Power_LED_UC.Enabled = false;
            BusyIdle_LED_UC.Enabled = false;
            Caution_LED_UC.Enabled = false;
            Intervention_LED_UC.Enabled = false;

            // m_simMode still holds its default false here, because only DoPowerUpLEDs sets it, so
            // this block runs on every construction.
            if (!m_simMode)
            {
                // get address and write to UI

                String address = DefaultAddress;
                RegistryKey keyPrinter = null;

                string[] argv = Environment.GetCommandLineArgs();
                if ((argv != null) && (argv.Length > 1))
                {
                    // argument 0 is path
                    address = argv[1];                    

                    // 5/30/2014 revision, add mutex logic
                    PrinterStatus.NetworkPrinterName netName = m_printerStatus.GetNetworkPrinterName();
                    // If SetPrinterMutex refuses this address, netName.GetInstanceOfEZPGUIR is
                    // called and the status object is told to quit the GUI.
                    if (!netName.SetPrinterMutex(address))
                    {
                        // can't get mutex, already inited that printer?  find running instance
                        netName.GetInstanceOfEZPGUIR();
                        m_EZPstatus.SetQuitGUI(true);
                    }
}
                else
                {
                    // arg lengh <= 1, get IP address from reg
                    keyPrinter = Registry.CurrentUser.CreateSubKey(RegistryKey);
                    if (keyPrinter != null)
                    {
                        address = keyPrinter.GetValue(EZPRemoteAddress, DefaultAddress) as string;
                        keyPrinter.Close();
                    }
                }

                // A non-empty Program.ServiceDiagArg overrides both the command-line and the
                // registry address.
                if (Program.ServiceDiagArg.Length > 0)
                {
                    address = Program.ServiceDiagArg;
                }
                Address_TextBox.Text = address;
            }
        }
        private void LEDStatusIndicators_Form_Load(object sender, EventArgs e)
        {
            // All machine setups have an IP address
            if (!m_simMode)
            {
                // Both address controls are hidden in the designer and shown here unless
                // simulation mode is set.
                Address_label.Visible = true;
                Address_TextBox.Visible = true;
            }
        }
        public void CloseOutForm()
        {
            // The timer is stopped first so that no tick can update controls while the form is
            // closing and being disposed.
            UpdateLEDs_timer.Enabled = false;
            Close();
            base.Dispose();
        }

        // API: this object is GUI only, call before starting Tick timer processing        
        public void DoPowerUpLEDs(bool quickStart, bool dictateMode)
        {
            // quickstart 
            if (quickStart)
            {
                // 99 is past the show limit of 36, so the first update goes straight to the live
                // LED rules.
                m_timerTickCount = 99;
            }
            m_dictateMode = dictateMode;

            if (!m_dictateMode)
            {
                m_simMode = true;
            }

            // sim mode on when is Dictate mode?
            m_simMode = m_EZPstatus.GetSimulationMode();
            if (!m_simMode)
            {
                // Reuses the constructor's precedence: command-line argument, then registry, then
                // the ServiceDiagArg override.
                m_EZPstatus.Address = this.GetRemoteAddress();
                Address_label.Visible = true;
                Address_TextBox.Visible = true;
                Address_TextBox.Text = m_EZPstatus.Address;
                // The address is written back to the registry only if it parses or resolves. The
                // return value is ignored here, so the address field shows the address either way.
                RecordRemoteAddress(m_EZPstatus.Address);
            }

            Power_LED_UC.Enabled = true;
            BusyIdle_LED_UC.Enabled = true;
            Caution_LED_UC.Enabled = true;
            Intervention_LED_UC.Enabled = true;

            // enable passed to Tick event
            UpdateLEDs_timer.Enabled = true;
        }

        // API: change state to idle
        public void DoPowerDownLEDs()
        {
            // Stopping the timer freezes the LEDs in their last state and also stops the address
            // box from being re-enabled after an Enter.
            UpdateLEDs_timer.Enabled = false;
        }

        /// <summary>
        /// Called only from the timer tick. Colour index 6 is what every LED gets for "off"; each
        /// LED's lit index matches its designer default (Power 3, Busy 4, Caution 2, Intervention
        /// 0).
        /// </summary>
        private void DoUpdateLEDs()
        {
            // handle mode Dictate
            if (m_dictateMode)
            {
                // In dictate mode each LED copies its device: LED_Off shows index 6, any other
                // state shows the lit colour, and only LED_Blink blinks.
                LEDDevices.LEDState_t LEDstate = m_LEDdevices.PowerLED.GetLEDState();
                Power_LED_UC.Blink = ((LEDstate == LEDDevices.LEDState_t.LED_Blink) ? true : false);
                Power_LED_UC.ColorIndex = (LEDstate == LEDDevices.LEDState_t.LED_Off) ? (byte)6 : (byte)3;

                LEDstate = m_LEDdevices.BusyLED.GetLEDState();
                BusyIdle_LED_UC.Blink = ((LEDstate == LEDDevices.LEDState_t.LED_Blink) ? true : false); ;
                BusyIdle_LED_UC.ColorIndex = (LEDstate == LEDDevices.LEDState_t.LED_Off) ? (byte)6 : (byte)4;

                LEDstate = m_LEDdevices.CautionLED.GetLEDState();
                Caution_LED_UC.Blink = ((LEDstate == LEDDevices.LEDState_t.LED_Blink) ? true : false);
                Caution_LED_UC.ColorIndex = (LEDstate == LEDDevices.LEDState_t.LED_Off) ? (byte)6 : (byte)2;

                LEDstate = m_LEDdevices.InterventionLED.GetLEDState();
                Intervention_LED_UC.Blink = ((LEDstate == LEDDevices.LEDState_t.LED_Blink) ? true : false);
                Intervention_LED_UC.ColorIndex = (LEDstate == LEDDevices.LEDState_t.LED_Off) ? (byte)6 : (byte)0;
                return;
            }

            // handle mode Print and Simulation

            PrinterStatus.PrinterState_t systemState = m_printerStatus.GetSystemState();

            // Post-increment: the old count is compared but the new one is switched on, so old
            // values 0 to 36 give cases 1 to 37. From 2 to 21 one LED at a time is shown off, in
            // the order Power, Busy, Caution, Intervention, five times over. Cases 1 and 22 to 37
            // show all four lit.
            if (m_timerTickCount++ <= 36)
            {
                // do the LED show on power up
                switch (m_timerTickCount)
                {
                    case 2:
                    case 6:
                    case 10:
                    case 14:
                    case 18:
                        Power_LED_UC.ColorIndex = 6;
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
                        Power_LED_UC.ColorIndex = 3;
                        BusyIdle_LED_UC.ColorIndex = 4;
                        Caution_LED_UC.ColorIndex = 2;
                        Intervention_LED_UC.ColorIndex = 0;
                        break;
                }
                return;
            }

            // Power's colour is not set past this point, so it keeps the index left by the show or
            // the designer; only its blinking follows state.
            bool busyFlag = m_EZPstatus.GetSystemBusyDoingPrep();

            Power_LED_UC.Blink
                = ((systemState == PrinterStatus.PrinterState_t.Init_st) ||
                   (systemState == PrinterStatus.PrinterState_t.Standby_st)) ? true : false;

            // Busy blinks only while busy with preparation or in Init_st. It stays lit without
            // blinking for Diagnostic_st, CalRunning_st, or a running job that is not yet
            // JobComplete.
            BusyIdle_LED_UC.Blink
                = (busyFlag || (systemState == PrinterStatus.PrinterState_t.Init_st)) ? true : false;
            BusyIdle_LED_UC.ColorIndex
                = ((busyFlag) || (systemState == PrinterStatus.PrinterState_t.Init_st) ||
                  (systemState == PrinterStatus.PrinterState_t.Diagnostic_st) ||
                  (systemState == PrinterStatus.PrinterState_t.CalRunning_st) ||
                  ((systemState == PrinterStatus.PrinterState_t.JobRunning_st) &&
                    (m_EZPstatus.GetJobModel().GetJobState() != JobModel.JobModelState_t.JobComplete))) ? (byte)4 : (byte)6;

            // Blinking needs an exact LevelVeryLow or PaperDeviceLow. Colour uses <=, so any level
            // or paper state whose enum value sorts below those also lights the LED, but without
            // blinking.
            Caution_LED_UC.Blink
                = ((m_tankDevices.GetMaterialLevel(MaterialKind_t.BuildMaterial) == TankDevices.MaterialLevel_t.LevelVeryLow) ||
                   (m_tankDevices.GetMaterialLevel(MaterialKind_t.SupportMaterial) == TankDevices.MaterialLevel_t.LevelVeryLow) ||
                   (m_paperDevice.GetPaperState() == PaperDevice.PaperState_t.PaperDeviceLow)) ? true : false;
            Caution_LED_UC.ColorIndex
                = ((m_tankDevices.GetMaterialLevel(MaterialKind_t.BuildMaterial) <= TankDevices.MaterialLevel_t.LevelVeryLow) ||
                   (m_tankDevices.GetMaterialLevel(MaterialKind_t.SupportMaterial) <= TankDevices.MaterialLevel_t.LevelVeryLow) ||
                   (m_paperDevice.GetPaperState() <= PaperDevice.PaperState_t.PaperDeviceLow)) ? (byte)2 : (byte)6;

            // Defaults leave Intervention off; during Init_st it is always off, whatever the
            // faults.
            bool InterventionLED = false;
            byte InterventionIndex = 6;
            PlateDevice.PlateState_t plateState = m_EZPstatus.GetPlateDevice().GetPlateState();

            if (systemState != PrinterStatus.PrinterState_t.Init_st)
            {
                // Active faults or required user interaction give a steady lit LED and take
                // priority over the blinking conditions below.
                if ((m_EZPstatus.GetSystemAnyFaultActive()) ||
                    (m_printerStatus.GetUserInteractionRequired()))
                {
                    InterventionIndex = 0;
                    InterventionLED = false;
                }
                else if ((m_EZPstatus.GetPrinterStatus().GetCoverOpen()) ||
                    ((m_tankDevices.GetMaterialLevel(MaterialKind_t.BuildMaterial) == TankDevices.MaterialLevel_t.LevelEmpty) ||
                        (m_tankDevices.GetMaterialLevel(MaterialKind_t.SupportMaterial) == TankDevices.MaterialLevel_t.LevelEmpty) ||
                        (plateState == PlateDevice.PlateState_t.PlateMissing) ||
                        (plateState == PlateDevice.PlateState_t.PlateRejected) ||
                        (plateState == PlateDevice.PlateState_t.PlateOutOfFoam) ||
                        (plateState == PlateDevice.PlateState_t.PlateUnknown) ||
                        (m_paperDevice.GetPaperState() == PaperDevice.PaperState_t.PaperDeviceEmpty) ||
                        (m_paperDevice.GetPaperState() == PaperDevice.PaperState_t.PaperDeviceJammed) ||
                        (m_paperDevice.GetPaperState() == PaperDevice.PaperState_t.PaperDeviceFault) ||
                        (m_paperDevice.GetPaperState() == PaperDevice.PaperState_t.PaperSensorFault)))
                {
                    // Cover open, empty material, plate problems and paper empty, jam or faults
                    // make the lit LED blink.
                    InterventionIndex = 0;
                    InterventionLED = true;
                }
            }
                Intervention_LED_UC.ColorIndex = InterventionIndex;
                Intervention_LED_UC.Blink = InterventionLED;

        }
        private void UpdateLEDs_timer_Tick(object sender, EventArgs e)
        {
            // GetDirtyData is evaluated first, so the count is passed to it even in simulation
            // mode. In simulation mode the LEDs redraw on every tick; otherwise they redraw only
            // when the call returns true.
            if (m_LEDdevices.GetDirtyData(ref m_LEDsDirtyDataCount) || m_simMode)
            {
                DoUpdateLEDs();
            }
            if (Address_TextBox_Counter > 0)
            {
                // Counts down once per tick. For example, at a 100 ms interval Address_KeyPress
                // sets 10, so the box comes back after about one second.
                if (--Address_TextBox_Counter == 0)
                {
                    Address_TextBox.Enabled = true;
                }
            }
        }

        /// <summary>
        /// Same precedence as the constructor. GetValue returns DefaultAddress when the registry
        /// value is missing, and "as string" yields null if the stored value is not a string.
        /// </summary>
        private String GetRemoteAddress()
        {
            String address = DefaultAddress;
            RegistryKey keyPrinter = null;

            string[] argv = Environment.GetCommandLineArgs();
            int argc = argv.Length;
            if ((argv != null) && (argv.Length > 1))
            {
                // argument 0 is path
                try
                {
                    address = argv[1];
                }
                catch
                {
                }
            }
            else
            {
                // arg lengh <= 1, get IP address from reg
                keyPrinter = Registry.CurrentUser.CreateSubKey(RegistryKey);
                if (keyPrinter != null)
                {
                    address = keyPrinter.GetValue(EZPRemoteAddress, DefaultAddress) as string;
                    keyPrinter.Close();
                }
            }
            if (Program.ServiceDiagArg.Length > 0)
            {
                address = Program.ServiceDiagArg;
            }
            return address;
        }

        private bool RecordRemoteAddress(string address)
        {
            bool AddressValid = false;
            IPAddress dummy = null;
            // strip off mask for test
            string testAddress = address;
            // Drops a trailing "/suffix" before validation. For example, "host/24" is tested as
            // "host" but stored in full. A '/' at index 0 is not stripped.
            int mask = testAddress.LastIndexOf(@"/");
            if (mask > 0)
            {
                testAddress = testAddress.Substring(0, mask);
            }
            if (IPAddress.TryParse(testAddress, out dummy))
            {
                AddressValid = true;
            }
            else
            {
                try
                {
                    // A host name counts as valid only if DNS resolves it. Any exception, such as
                    // an unknown host, makes it invalid, and the call can block the UI thread
                    // while it waits.
                    IPHostEntry ddd = Dns.GetHostEntry(testAddress);
                    AddressValid = true;
                }
                catch (System.Exception)
                {
                    AddressValid = false;
                }
            }

            if (AddressValid)
            {
                // Only a valid address reaches the registry, so a bad entry never replaces the
                // stored one.
                RegistryKey keyPrinter = Registry.CurrentUser.CreateSubKey(RegistryKey);
                if (keyPrinter != null)
                {
                    keyPrinter.SetValue(EZPRemoteAddress, address);
                    keyPrinter.Close();
                }
            }
            return AddressValid;
        }

        private void Address_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == '\r')
            {
                // The box is disabled during validation. DoEvents lets that repaint before the DNS
                // lookup, and the timer tick enables it again after about a second.
                Address_TextBox.Enabled = false;
                Application.DoEvents();
                // The divisor comes from the timer's Interval, so the delay stays near 1000 ms
                // whatever interval is used.
                Address_TextBox_Counter = 1000 / UpdateLEDs_timer.Interval;

                if (RecordRemoteAddress(Address_TextBox.Text))
                {
                    // The status object's address changes only when validation succeeds; an
                    // invalid entry shows a message and leaves the current address in use.
                    m_EZPstatus.Address = Address_TextBox.Text;
                }
                else
                {
                    string message = "Invalid address: " + Address_TextBox.Text;
                    MessageBox.Show(message, "Invalid Address",
                    MessageBoxButtons.OK, MessageBoxIcon.Hand);
                }
            }
        }

        private void PowerIcon_iconClickable_UC_Click(object sender, EventArgs e)
        {
            // Disabling the icon stops repeated clicks. The form does not close here; it only sets
            // the quit flag on the status object.
            PowerIcon_iconClickable_UC.Enabled = false;
            m_EZPstatus.SetQuitGUI(true);
        }

        private void LEDStatusIndicators_Form_Closed(object sender, EventArgs e)
        {

        }
    }
}
