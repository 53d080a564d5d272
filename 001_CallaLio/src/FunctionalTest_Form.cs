/*
 * A Windows Forms dialog that lets an operator trigger single printer mechanism actions and a
 * network test through an EZPstatus object. Each action click disables its icon, sends one Cmd
 * call and sets a shared countdown. A 200 ms timer keeps the icons disabled until that countdown
 * runs out, then recomputes every enable state from printer and system status. SetAllEnables picks
 * between a dictate-mode path, which asks EZPstatus for a per-function permission, and a normal
 * path driven by cover state.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace CallaLio
{
    public class FunctionalTest_Form : Form
    {
        private EZPstatus               m_EZPstatus;
        /// <summary>
        /// Fetched once in the constructor and reused for cover state and the net test use count.
        /// </summary>
        private PrinterStatus           m_printerStatus;
        /// <summary>
        /// Centered position computed in the constructor and applied in the Load handler.
        /// </summary>
        private Point                   m_screenLocation;
        /// <summary>
        /// Guard so a tick that arrives while an earlier tick is still in progress is counted
        /// instead of run.
        /// </summary>
        private bool                    m_timerTickActive;
        private bool                    m_netTestActive;
        /// <summary>
        /// Counts ticks skipped by the guard.
        /// </summary>
        private uint                    m_updateTimerMultipleHitCount;
        /// <summary>
        /// Countdown in timer ticks; while it is at zero or above, each tick forces the icons off
        /// and decrements it. Load sets 3 (about 600 ms) and each click sets 5 (about 1 s at the
        /// 200 ms interval).
        /// </summary>
        private int                     m_iconReenableTimer;
        /// <summary>
        /// Holds the text of the last exception swallowed by UpdateAllData.
        /// </summary>
        private string                  m_exceptionMessage;
        private bool                    m_ownedBySystemStateForm;
        private System.ComponentModel.IContainer components;
        private IconClickable_UC        Done_iconClickable_UC;
        private IconClickable_UC        PaperAdvance_iconClickable_UC;
        private IconClickable_UC        VacuumPower_iconClickable_UC;
        private IconClickable_UC        CutterPower_iconClickable_UC;
        private IconClickable_UC        CutterPickup_iconClickable_UC;
        private IconClickable_UC        PaperSolenoid_iconClickable_UC;
        private IconClickable_UC        TableUp_iconClickable_UC;
        private IconClickable_UC        CarriageHome_iconClickable_UC;
        private IconClickable_UC        CarriagePark_iconClickable_UC;
        private IconClickable_UC        TableDown_iconClickable_UC;
        private IconClickable_UC        OpticScan_iconClickable_UC;
        private IconClickable_UC        CoolingFanPower_iconClickable_UC;
        private Timer                   UpdateFunctionalTest_timer;
        private IconClickable_UC        OpenCover_iconClickable_UC;
        private Panel                   FunctionTest_panel;
        private Button                  NetTest_button;
        private Label                   NetTest_label;

        public FunctionalTest_Form(EZPstatus EZPstatus)
        {
            this.m_EZPstatus = EZPstatus;
            this.m_printerStatus = this.m_EZPstatus.GetPrinterStatus();

            InitializeComponent();

            Point primaryLoc = this.m_EZPstatus.GetPrimaryScreenLocation();
            Size primarySize = this.m_EZPstatus.GetPrimaryScreenSize();
            // Width and Height are only meaningful after InitializeComponent. For example, a
            // screen at (0,0) sized 1024x768 and a form 470 wide gives X = (1024 - 470) / 2 = 277.
            this.m_screenLocation = new Point(primaryLoc.X + (primarySize.Width - this.Width) / 2, primaryLoc.Y + (primarySize.Height - this.Height) / 2);
            this.NetTest_button.Visible = true; 
        }

        private void FunctionalTest_Form_Load(object sender, System.EventArgs e)
        {
            this.SuspendLayout();

            this.Location = m_screenLocation;

            UpdateFunctionalTest_timer.Enabled = true;

            // The camera-light icon is hidden, although SetAllEnables still sets its Enabled
            // state.
            this.OpticScan_iconClickable_UC.Visible = false;

            this.m_iconReenableTimer = 3;
            // Starts with every icon off until the first countdown finishes.
            SetAllEnables(false);

            this.ResumeLayout();
        }

        public bool OwnedBySystemStateForm
        {
            get { return this.m_ownedBySystemStateForm; }
            set { this.m_ownedBySystemStateForm = value; }
        }


        public void CloseOutForm()
        {
            // Stopping the timer first means no further tick runs against the form while it is
            // closed and disposed.
            UpdateFunctionalTest_timer.Enabled = false;

            this.Close();
            this.Dispose();
        }

        /// <summary>
        /// In dictate mode, each icon needs both the enabled argument and its EZPstatus permission.
        /// When function tests are not allowed, the whole panel is disabled and the icon states are
        /// left unchanged. In normal mode, a cover that is neither open, opening, nor
        /// closed-and-idle matches no branch, so the icons keep their previous state.
        /// </summary>
        private void SetAllEnables(bool enabled)
        {
            if (this.m_EZPstatus.GetDictateMode())
            {
                bool enableAllowed = this.m_EZPstatus.GetSystemFunctionTestAllowed();
                if (this.FunctionTest_panel.Enabled != enableAllowed)
                {
                    this.FunctionTest_panel.Enabled = enableAllowed;
                }

                // Re-enabled on each dictate-mode tick once no test is running, but only while
                // fewer than 2 tests have been counted.
                this.NetTest_button.Enabled = !this.m_netTestActive && this.m_printerStatus.GetNetTestUseCount() < 2;
                
                if (enableAllowed)
                {
                    this.CarriageHome_iconClickable_UC.Enabled = enabled ? this.m_EZPstatus.GetSystemCarriageHomeAllowed() : false;

                    this.CarriagePark_iconClickable_UC.Enabled = enabled ? this.m_EZPstatus.GetSystemCarriageParkAllowed() : false;

                    this.CoolingFanPower_iconClickable_UC.Enabled = enabled ? this.m_EZPstatus.GetSystemFanUseAllowed() : false;

                    this.CutterPower_iconClickable_UC.Enabled = enabled ? this.m_EZPstatus.GetSystemCutterUseAllowed() : false;

                    this.CutterPickup_iconClickable_UC.Enabled = enabled ? this.m_EZPstatus.GetSystemCutterPickupTestAllowed() : false;

                    this.OpticScan_iconClickable_UC.Enabled = enabled ? this.m_EZPstatus.GetSystemCameraUseAllowed() : false;

                    this.PaperAdvance_iconClickable_UC.Enabled = enabled ? this.m_EZPstatus.GetSystemPaperAdvanceAllowed() : false;

                    this.PaperSolenoid_iconClickable_UC.Enabled = enabled ? this.m_EZPstatus.GetSystemPaperSolenoidAllowed() : false;

                    this.TableUp_iconClickable_UC.Enabled = enabled ? this.m_EZPstatus.GetSystemTableMoveUpAllowed() : false;

                    this.TableDown_iconClickable_UC.Enabled = enabled ? this.m_EZPstatus.GetSystemTableMoveDownAllowed() : false;

                    this.VacuumPower_iconClickable_UC.Enabled = enabled ? this.m_EZPstatus.GetSystemVacuumUseAllowed() : false;
                }
            }
            else
            {
                // Normal Operations
                if (this.m_printerStatus.GetCoverOpen() || this.m_printerStatus.GetCoverOpening())
                {
                    // With the cover open or opening, only vacuum and fan may follow the enabled
                    // argument; all motion and cutter icons are forced off.
                    this.CutterPower_iconClickable_UC.Enabled = false;

                    this.CutterPickup_iconClickable_UC.Enabled = false;

                    this.CarriageHome_iconClickable_UC.Enabled = false;

                    this.CarriagePark_iconClickable_UC.Enabled = false;

                    this.TableUp_iconClickable_UC.Enabled = false;

                    this.TableDown_iconClickable_UC.Enabled = false;

                    this.OpticScan_iconClickable_UC.Enabled = false;

                    this.PaperAdvance_iconClickable_UC.Enabled = false;

                    this.PaperSolenoid_iconClickable_UC.Enabled = false;

                    this.VacuumPower_iconClickable_UC.Enabled = enabled;

                    this.CoolingFanPower_iconClickable_UC.Enabled = enabled;
                }
                else if (this.m_printerStatus.GetCoverClosed() && !this.m_EZPstatus.GetSystemBusyDoingMechPrep())
                {
                    this.CutterPower_iconClickable_UC.Enabled = enabled;

                    this.CutterPickup_iconClickable_UC.Enabled = enabled;

                    this.CarriageHome_iconClickable_UC.Enabled = enabled;

                    this.CarriagePark_iconClickable_UC.Enabled = enabled;

                    this.TableUp_iconClickable_UC.Enabled = enabled;

                    this.TableDown_iconClickable_UC.Enabled = enabled;

                    this.OpticScan_iconClickable_UC.Enabled = enabled;

                    this.PaperAdvance_iconClickable_UC.Enabled = enabled;

                    this.PaperSolenoid_iconClickable_UC.Enabled = enabled;

                    this.VacuumPower_iconClickable_UC.Enabled = enabled;

                    this.CoolingFanPower_iconClickable_UC.Enabled = enabled;
                }
            }
        }

        /// <summary>
        /// Exceptions are caught so that a failing status query does not stop the timer loop. The
        /// message is kept in m_exceptionMessage.
        /// </summary>
        private void UpdateAllData()
        {
            try 
	        { 
                // OpenCover is not handled in SetAllEnables, so it stays disabled after its click
                // until the countdown allows this method to run again.
                this.OpenCover_iconClickable_UC.Enabled = this.m_EZPstatus.GetSystemCoverOpenAllowed();

                // Only reached when the countdown is at or below zero, so this normally passes
                // true.
                this.SetAllEnables(this.m_iconReenableTimer <= 0);
	        }

	        catch (Exception exc) 
	        { 
                this.m_exceptionMessage = exc.ToString();
	        }
        }

        private void UpdateFunctionalTest_timer_Tick(object sender, System.EventArgs e)
        {
            if (!this.m_timerTickActive)
            {
                this.m_timerTickActive = true;

                // Trace after a click sets 5: ticks move it to 4, 3, 2, 1 and 0, and on the fifth
                // tick UpdateAllData also runs. The next tick finds 0, disables the icons, moves
                // it to -1 and immediately re-evaluates them. From then on only UpdateAllData runs
                // each tick.
                if (this.m_iconReenableTimer >= 0) 
                { 
                    SetAllEnables(false);

                    this.m_iconReenableTimer--; 
                }

                if (this.m_iconReenableTimer <= 0) 
                { 
                    UpdateAllData(); 
                }

                this.m_timerTickActive = false;
            }
            else 
            { 
                this.m_updateTimerMultipleHitCount++; 
            }
        }

        private void Done_iconClickable_UC_Click(object sender, EventArgs e)
        {
            CloseOutForm();
        }

        private void OpenCover_iconClickable_UC_Click(object sender, EventArgs e)
        {
            // Every action handler follows this order: disable its own icon, restart the
            // countdown, then send the command. This prevents a second click before the timer
            // restores the icon.
            this.OpenCover_iconClickable_UC.Enabled = false;

            this.m_iconReenableTimer = 5;
            this.m_EZPstatus.CmdCoverOpen();
        }

        private void TableUp_iconClickable_UC_Click(object sender, EventArgs e)
        {
            this.TableUp_iconClickable_UC.Enabled = false;

            this.m_iconReenableTimer = 5;
            // A negative relative move raises the table, and the positive value below lowers it.
            this.m_EZPstatus.CmdTableMoveRelative(-500);
        }

        private void TableDown_iconClickable_UC_Click(object sender, EventArgs e)
        {
            this.TableDown_iconClickable_UC.Enabled = false;

            this.m_iconReenableTimer = 5;
            this.m_EZPstatus.CmdTableMoveRelative(500);
        }

        private void PaperAdvance_iconClickable_UC_Click(object sender, EventArgs e)
        {
            this.PaperAdvance_iconClickable_UC.Enabled = false;

            this.m_iconReenableTimer = 5;
            // Advances paper by a fixed 5000.
            this.m_EZPstatus.CmdPaperAdvance(5000);
        }

        private void PaperSolenoid_iconClickable_UC_Click(object sender, EventArgs e)
        {
            this.PaperSolenoid_iconClickable_UC.Enabled = false;

            this.m_iconReenableTimer = 5;
            this.m_EZPstatus.CmdPaperWipeSolenoidActivate();
        }

        private void OpticScan_iconClickable_UC_Click(object sender, EventArgs e)
        {
            this.OpticScan_iconClickable_UC.Enabled = false;

            this.m_iconReenableTimer = 5;
            // Toggles the side lights instead of setting an absolute state, so repeated clicks
            // alternate.
            this.m_EZPstatus.CmdCameraLighting(CameraDevice.LightKinds_t.LightsSide, CameraDevice.LightState_t.LightToggle);
        }

        private void CarriagePark_iconClickable_UC_Click(object sender, EventArgs e)
        {
            this.CarriagePark_iconClickable_UC.Enabled = false;

            this.m_iconReenableTimer = 5;
            // Park and Home differ only in the Cmd call.
            this.m_EZPstatus.CmdCarriagePark();
        }

        private void CarriageHome_iconClickable_UC_Click(object sender, EventArgs e)
        {
            this.CarriageHome_iconClickable_UC.Enabled = false;

            this.m_iconReenableTimer = 5;
            this.m_EZPstatus.CmdCarriageHome();
        }

        private void CutterPickup_iconClickable_UC_Click(object sender, EventArgs e)
        {
            this.CutterPickup_iconClickable_UC.Enabled = false;

            this.m_iconReenableTimer = 5;
            this.m_EZPstatus.CmdCutterPickUpTest();
        }

        private void CutterPower_iconClickable_UC_Click(object sender, EventArgs e)
        {
            this.CutterPower_iconClickable_UC.Enabled = false;

            this.m_iconReenableTimer = 5;
            // Cutter, vacuum and fan power handlers send toggle commands, so the hardware state
            // flips on each click.
            this.m_EZPstatus.CmdCutterPowerToggle();
        }

        private void VacuumPower_iconClickable_UC_Click(object sender, EventArgs e)
        {
            this.VacuumPower_iconClickable_UC.Enabled = false;

            this.m_iconReenableTimer = 5;
            this.m_EZPstatus.CmdVacuumPowerToggle();
        }

        private void CoolingFanPower_iconClickable_UC_Click(object sender, EventArgs e)
        {
            this.CoolingFanPower_iconClickable_UC.Enabled = false;

            this.m_iconReenableTimer = 5;
            this.m_EZPstatus.CmdCoolingFanToggle();
        }

        private void NetTest_button_Click(object sender, EventArgs e)
        {
            this.NetTest_label.Visible = true; 
            this.NetTest_button.Enabled = false;
            this.NetTest_button.Text = "Testing...";
            this.NetTest_button.BackColor = Color.Yellow;

            this.m_netTestActive = true;
            // The use is counted before the test runs, so a failed test still counts toward the
            // limit of 2 checked in SetAllEnables.
            this.m_printerStatus.IncNetTestUseCount();
            this.m_iconReenableTimer = 5;
            NetTest netTest = new NetTest();
            // Runs synchronously inside the click handler; the result only colors and relabels the
            // button, which remains disabled until a dictate-mode tick re-enables it.
            bool results = netTest.Test();

            this.m_netTestActive = false;
            this.NetTest_button.BackColor = (results ? Color.LimeGreen : Color.Red);
            this.NetTest_button.Text = (results ? "Passed" : "FAILED");
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// All function icons except OpenCover and Done are children of FunctionTest_panel.
        /// Disabling that panel in dictate mode therefore grays the functions while Open and Done
        /// stay usable. The timer interval of 200 ms set here is what the countdown ticks are
        /// measured in.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager( typeof( FunctionalTest_Form ) );
            this.UpdateFunctionalTest_timer = new System.Windows.Forms.Timer();
            this.OpenCover_iconClickable_UC = new IconClickable_UC();
            this.CoolingFanPower_iconClickable_UC = new IconClickable_UC();
            this.OpticScan_iconClickable_UC = new IconClickable_UC();
            this.TableDown_iconClickable_UC = new IconClickable_UC();
            this.CarriagePark_iconClickable_UC = new IconClickable_UC();
            this.CarriageHome_iconClickable_UC = new IconClickable_UC();
            this.TableUp_iconClickable_UC = new IconClickable_UC();
            this.PaperSolenoid_iconClickable_UC = new IconClickable_UC();
            this.CutterPickup_iconClickable_UC = new IconClickable_UC();
            this.CutterPower_iconClickable_UC = new IconClickable_UC();
            this.VacuumPower_iconClickable_UC = new IconClickable_UC();
            this.PaperAdvance_iconClickable_UC = new IconClickable_UC();
            this.Done_iconClickable_UC = new IconClickable_UC();
            this.FunctionTest_panel = new System.Windows.Forms.Panel();
            this.NetTest_label = new System.Windows.Forms.Label();
            this.NetTest_button = new System.Windows.Forms.Button();
            this.FunctionTest_panel.SuspendLayout();
            this.SuspendLayout();
            // 
            // UpdateFunctionalTest_timer
            // 
            this.UpdateFunctionalTest_timer.Interval = 200;
            this.UpdateFunctionalTest_timer.Tick += new System.EventHandler( this.UpdateFunctionalTest_timer_Tick );
            // 
            // OpenCover_iconClickable_UC
            // 
            this.OpenCover_iconClickable_UC.BackColor = System.Drawing.Color.Ivory;
            this.OpenCover_iconClickable_UC.DisabledImage = null;
            this.OpenCover_iconClickable_UC.EnabledImage = ( (System.Drawing.Image)( resources.GetObject( "OpenCover_iconClickable_UC.EnabledImage" ) ) );
            this.OpenCover_iconClickable_UC.GrayscaleLevel = 3;
            this.OpenCover_iconClickable_UC.IconName = "Open";
            this.OpenCover_iconClickable_UC.IconNameVisible = true;
            this.OpenCover_iconClickable_UC.Location = new System.Drawing.Point( 18, 159 );
            this.OpenCover_iconClickable_UC.Name = "OpenCover_iconClickable_UC";
            this.OpenCover_iconClickable_UC.Size = new System.Drawing.Size( 64, 64 );
            this.OpenCover_iconClickable_UC.TabIndex = 2;
            this.OpenCover_iconClickable_UC.TransparentColor = System.Drawing.Color.White;
            this.OpenCover_iconClickable_UC.Click += new System.EventHandler( this.OpenCover_iconClickable_UC_Click );
            // 
            // CoolingFanPower_iconClickable_UC
            // 
            this.CoolingFanPower_iconClickable_UC.BackColor = System.Drawing.Color.Ivory;
            this.CoolingFanPower_iconClickable_UC.DisabledImage = null;
            this.CoolingFanPower_iconClickable_UC.EnabledImage = ( (System.Drawing.Image)( resources.GetObject( "CoolingFanPower_iconClickable_UC.EnabledImage" ) ) );
            this.CoolingFanPower_iconClickable_UC.GrayscaleLevel = 3;
            this.CoolingFanPower_iconClickable_UC.IconName = "Power";
            this.CoolingFanPower_iconClickable_UC.IconNameVisible = true;
            this.CoolingFanPower_iconClickable_UC.Location = new System.Drawing.Point( 286, 17 );
            this.CoolingFanPower_iconClickable_UC.Name = "CoolingFanPower_iconClickable_UC";
            this.CoolingFanPower_iconClickable_UC.Size = new System.Drawing.Size( 64, 64 );
            this.CoolingFanPower_iconClickable_UC.TabIndex = 4;
            this.CoolingFanPower_iconClickable_UC.TransparentColor = System.Drawing.Color.White;
            this.CoolingFanPower_iconClickable_UC.Click += new System.EventHandler( this.CoolingFanPower_iconClickable_UC_Click );
            // 
            // OpticScan_iconClickable_UC
            // 
            this.OpticScan_iconClickable_UC.BackColor = System.Drawing.Color.Ivory;
            this.OpticScan_iconClickable_UC.DisabledImage = null;
            this.OpticScan_iconClickable_UC.EnabledImage = ( (System.Drawing.Image)( resources.GetObject( "OpticScan_iconClickable_UC.EnabledImage" ) ) );
            this.OpticScan_iconClickable_UC.GrayscaleLevel = 3;
            this.OpticScan_iconClickable_UC.IconName = "Scan";
            this.OpticScan_iconClickable_UC.IconNameVisible = true;
            this.OpticScan_iconClickable_UC.Location = new System.Drawing.Point( 126, 17 );
            this.OpticScan_iconClickable_UC.Name = "OpticScan_iconClickable_UC";
            this.OpticScan_iconClickable_UC.Size = new System.Drawing.Size( 64, 64 );
            this.OpticScan_iconClickable_UC.TabIndex = 9;
            this.OpticScan_iconClickable_UC.TransparentColor = System.Drawing.Color.White;
            this.OpticScan_iconClickable_UC.Click += new System.EventHandler( this.OpticScan_iconClickable_UC_Click );
            // 
            // TableDown_iconClickable_UC
            // 
            this.TableDown_iconClickable_UC.BackColor = System.Drawing.Color.Ivory;
            this.TableDown_iconClickable_UC.DisabledImage = null;
            this.TableDown_iconClickable_UC.EnabledImage = ( (System.Drawing.Image)( resources.GetObject( "TableDown_iconClickable_UC.EnabledImage" ) ) );
            this.TableDown_iconClickable_UC.GrayscaleLevel = 3;
            this.TableDown_iconClickable_UC.IconName = "Table Down";
            this.TableDown_iconClickable_UC.IconNameVisible = true;
            this.TableDown_iconClickable_UC.Location = new System.Drawing.Point( 286, 87 );
            this.TableDown_iconClickable_UC.Name = "TableDown_iconClickable_UC";
            this.TableDown_iconClickable_UC.Size = new System.Drawing.Size( 64, 64 );
            this.TableDown_iconClickable_UC.TabIndex = 8;
            this.TableDown_iconClickable_UC.TransparentColor = System.Drawing.Color.White;
            this.TableDown_iconClickable_UC.Click += new System.EventHandler( this.TableDown_iconClickable_UC_Click );
            // 
            // CarriagePark_iconClickable_UC
            // 
            this.CarriagePark_iconClickable_UC.BackColor = System.Drawing.Color.Ivory;
            this.CarriagePark_iconClickable_UC.DisabledImage = null;
            this.CarriagePark_iconClickable_UC.EnabledImage = ( (System.Drawing.Image)( resources.GetObject( "CarriagePark_iconClickable_UC.EnabledImage" ) ) );
            this.CarriagePark_iconClickable_UC.GrayscaleLevel = 3;
            this.CarriagePark_iconClickable_UC.IconName = "Park";
            this.CarriagePark_iconClickable_UC.IconNameVisible = true;
            this.CarriagePark_iconClickable_UC.Location = new System.Drawing.Point( 126, 87 );
            this.CarriagePark_iconClickable_UC.Name = "CarriagePark_iconClickable_UC";
            this.CarriagePark_iconClickable_UC.Size = new System.Drawing.Size( 64, 64 );
            this.CarriagePark_iconClickable_UC.TabIndex = 6;
            this.CarriagePark_iconClickable_UC.TransparentColor = System.Drawing.Color.White;
            this.CarriagePark_iconClickable_UC.Click += new System.EventHandler( this.CarriagePark_iconClickable_UC_Click );
            // 
            // CarriageHome_iconClickable_UC
            // 
            this.CarriageHome_iconClickable_UC.BackColor = System.Drawing.Color.Ivory;
            this.CarriageHome_iconClickable_UC.DisabledImage = null;
            this.CarriageHome_iconClickable_UC.EnabledImage = ( (System.Drawing.Image)( resources.GetObject( "CarriageHome_iconClickable_UC.EnabledImage" ) ) );
            this.CarriageHome_iconClickable_UC.GrayscaleLevel = 3;
            this.CarriageHome_iconClickable_UC.IconName = "Home";
            this.CarriageHome_iconClickable_UC.IconNameVisible = true;
            this.CarriageHome_iconClickable_UC.Location = new System.Drawing.Point( 46, 87 );
            this.CarriageHome_iconClickable_UC.Name = "CarriageHome_iconClickable_UC";
            this.CarriageHome_iconClickable_UC.Size = new System.Drawing.Size( 64, 64 );
            this.CarriageHome_iconClickable_UC.TabIndex = 5;
            this.CarriageHome_iconClickable_UC.TransparentColor = System.Drawing.Color.White;
            this.CarriageHome_iconClickable_UC.Click += new System.EventHandler( this.CarriageHome_iconClickable_UC_Click );
            // 
            // TableUp_iconClickable_UC
            // 
            this.TableUp_iconClickable_UC.BackColor = System.Drawing.Color.Ivory;
            this.TableUp_iconClickable_UC.DisabledImage = null;
            this.TableUp_iconClickable_UC.EnabledImage = ( (System.Drawing.Image)( resources.GetObject( "TableUp_iconClickable_UC.EnabledImage" ) ) );
            this.TableUp_iconClickable_UC.GrayscaleLevel = 3;
            this.TableUp_iconClickable_UC.IconName = "Table Up";
            this.TableUp_iconClickable_UC.IconNameVisible = true;
            this.TableUp_iconClickable_UC.Location = new System.Drawing.Point( 206, 87 );
            this.TableUp_iconClickable_UC.Name = "TableUp_iconClickable_UC";
            this.TableUp_iconClickable_UC.Size = new System.Drawing.Size( 64, 64 );
            this.TableUp_iconClickable_UC.TabIndex = 7;
            this.TableUp_iconClickable_UC.TransparentColor = System.Drawing.Color.White;
            this.TableUp_iconClickable_UC.Click += new System.EventHandler( this.TableUp_iconClickable_UC_Click );
            // 
            // PaperSolenoid_iconClickable_UC
            // 
            this.PaperSolenoid_iconClickable_UC.BackColor = System.Drawing.Color.Ivory;
            this.PaperSolenoid_iconClickable_UC.DisabledImage = null;
            this.PaperSolenoid_iconClickable_UC.EnabledImage = ( (System.Drawing.Image)( resources.GetObject( "PaperSolenoid_iconClickable_UC.EnabledImage" ) ) );
            this.PaperSolenoid_iconClickable_UC.GrayscaleLevel = 3;
            this.PaperSolenoid_iconClickable_UC.IconName = "Solenoid";
            this.PaperSolenoid_iconClickable_UC.IconNameVisible = true;
            this.PaperSolenoid_iconClickable_UC.Location = new System.Drawing.Point( 286, 159 );
            this.PaperSolenoid_iconClickable_UC.Name = "PaperSolenoid_iconClickable_UC";
            this.PaperSolenoid_iconClickable_UC.Size = new System.Drawing.Size( 64, 64 );
            this.PaperSolenoid_iconClickable_UC.TabIndex = 13;
            this.PaperSolenoid_iconClickable_UC.TransparentColor = System.Drawing.Color.White;
            this.PaperSolenoid_iconClickable_UC.Click += new System.EventHandler( this.PaperSolenoid_iconClickable_UC_Click );
            // 
            // CutterPickup_iconClickable_UC
            // 
            this.CutterPickup_iconClickable_UC.BackColor = System.Drawing.Color.Ivory;
            this.CutterPickup_iconClickable_UC.DisabledImage = null;
            this.CutterPickup_iconClickable_UC.EnabledImage = ( (System.Drawing.Image)( resources.GetObject( "CutterPickup_iconClickable_UC.EnabledImage" ) ) );
            this.CutterPickup_iconClickable_UC.GrayscaleLevel = 3;
            this.CutterPickup_iconClickable_UC.IconName = "Pickup";
            this.CutterPickup_iconClickable_UC.IconNameVisible = true;
            this.CutterPickup_iconClickable_UC.Location = new System.Drawing.Point( 126, 159 );
            this.CutterPickup_iconClickable_UC.Name = "CutterPickup_iconClickable_UC";
            this.CutterPickup_iconClickable_UC.Size = new System.Drawing.Size( 64, 64 );
            this.CutterPickup_iconClickable_UC.TabIndex = 11;
            this.CutterPickup_iconClickable_UC.TransparentColor = System.Drawing.Color.White;
            this.CutterPickup_iconClickable_UC.Click += new System.EventHandler( this.CutterPickup_iconClickable_UC_Click );
            // 
            // CutterPower_iconClickable_UC
            // 
            this.CutterPower_iconClickable_UC.BackColor = System.Drawing.Color.Ivory;
            this.CutterPower_iconClickable_UC.DisabledImage = null;
            this.CutterPower_iconClickable_UC.EnabledImage = ( (System.Drawing.Image)( resources.GetObject( "CutterPower_iconClickable_UC.EnabledImage" ) ) );
            this.CutterPower_iconClickable_UC.GrayscaleLevel = 3;
            this.CutterPower_iconClickable_UC.IconName = "Power";
            this.CutterPower_iconClickable_UC.IconNameVisible = true;
            this.CutterPower_iconClickable_UC.Location = new System.Drawing.Point( 46, 159 );
            this.CutterPower_iconClickable_UC.Name = "CutterPower_iconClickable_UC";
            this.CutterPower_iconClickable_UC.Size = new System.Drawing.Size( 64, 64 );
            this.CutterPower_iconClickable_UC.TabIndex = 10;
            this.CutterPower_iconClickable_UC.TransparentColor = System.Drawing.Color.White;
            this.CutterPower_iconClickable_UC.Click += new System.EventHandler( this.CutterPower_iconClickable_UC_Click );
            // 
            // VacuumPower_iconClickable_UC
            // 
            this.VacuumPower_iconClickable_UC.BackColor = System.Drawing.Color.Ivory;
            this.VacuumPower_iconClickable_UC.DisabledImage = null;
            this.VacuumPower_iconClickable_UC.EnabledImage = ( (System.Drawing.Image)( resources.GetObject( "VacuumPower_iconClickable_UC.EnabledImage" ) ) );
            this.VacuumPower_iconClickable_UC.GrayscaleLevel = 3;
            this.VacuumPower_iconClickable_UC.IconName = "Power";
            this.VacuumPower_iconClickable_UC.IconNameVisible = true;
            this.VacuumPower_iconClickable_UC.Location = new System.Drawing.Point( 206, 17 );
            this.VacuumPower_iconClickable_UC.Name = "VacuumPower_iconClickable_UC";
            this.VacuumPower_iconClickable_UC.Size = new System.Drawing.Size( 64, 64 );
            this.VacuumPower_iconClickable_UC.TabIndex = 3;
            this.VacuumPower_iconClickable_UC.TransparentColor = System.Drawing.Color.White;
            this.VacuumPower_iconClickable_UC.Click += new System.EventHandler( this.VacuumPower_iconClickable_UC_Click );
            // 
            // PaperAdvance_iconClickable_UC
            // 
            this.PaperAdvance_iconClickable_UC.BackColor = System.Drawing.Color.Ivory;
            this.PaperAdvance_iconClickable_UC.DisabledImage = null;
            this.PaperAdvance_iconClickable_UC.EnabledImage = ( (System.Drawing.Image)( resources.GetObject( "PaperAdvance_iconClickable_UC.EnabledImage" ) ) );
            this.PaperAdvance_iconClickable_UC.GrayscaleLevel = 3;
            this.PaperAdvance_iconClickable_UC.IconName = "Move";
            this.PaperAdvance_iconClickable_UC.IconNameVisible = true;
            this.PaperAdvance_iconClickable_UC.Location = new System.Drawing.Point( 206, 159 );
            this.PaperAdvance_iconClickable_UC.Name = "PaperAdvance_iconClickable_UC";
            this.PaperAdvance_iconClickable_UC.Size = new System.Drawing.Size( 64, 64 );
            this.PaperAdvance_iconClickable_UC.TabIndex = 12;
            this.PaperAdvance_iconClickable_UC.TransparentColor = System.Drawing.Color.White;
            this.PaperAdvance_iconClickable_UC.Click += new System.EventHandler( this.PaperAdvance_iconClickable_UC_Click );
            // 
            // Done_iconClickable_UC
            // 
            this.Done_iconClickable_UC.BackColor = System.Drawing.Color.Ivory;
            this.Done_iconClickable_UC.DisabledImage = null;
            this.Done_iconClickable_UC.EnabledImage = ( (System.Drawing.Image)( resources.GetObject( "Done_iconClickable_UC.EnabledImage" ) ) );
            this.Done_iconClickable_UC.GrayscaleLevel = 3;
            this.Done_iconClickable_UC.IconName = "Done";
            this.Done_iconClickable_UC.IconNameVisible = true;
            this.Done_iconClickable_UC.Location = new System.Drawing.Point( 5, 10 );
            this.Done_iconClickable_UC.Name = "Done_iconClickable_UC";
            this.Done_iconClickable_UC.Size = new System.Drawing.Size( 64, 64 );
            this.Done_iconClickable_UC.TabIndex = 1;
            this.Done_iconClickable_UC.TransparentColor = System.Drawing.Color.White;
            this.Done_iconClickable_UC.Click += new System.EventHandler( this.Done_iconClickable_UC_Click );
            // 
            // FunctionTest_panel
            // 
            this.FunctionTest_panel.BackColor = System.Drawing.Color.Ivory;
            this.FunctionTest_panel.Controls.Add( this.NetTest_label );
            this.FunctionTest_panel.Controls.Add( this.NetTest_button );
            this.FunctionTest_panel.Controls.Add( this.CoolingFanPower_iconClickable_UC );
            this.FunctionTest_panel.Controls.Add( this.OpticScan_iconClickable_UC );
            this.FunctionTest_panel.Controls.Add( this.TableDown_iconClickable_UC );
            this.FunctionTest_panel.Controls.Add( this.CarriagePark_iconClickable_UC );
            this.FunctionTest_panel.Controls.Add( this.CarriageHome_iconClickable_UC );
            this.FunctionTest_panel.Controls.Add( this.TableUp_iconClickable_UC );
            this.FunctionTest_panel.Controls.Add( this.PaperSolenoid_iconClickable_UC );
            this.FunctionTest_panel.Controls.Add( this.CutterPickup_iconClickable_UC );
            this.FunctionTest_panel.Controls.Add( this.CutterPower_iconClickable_UC );
            this.FunctionTest_panel.Controls.Add( this.VacuumPower_iconClickable_UC );
            this.FunctionTest_panel.Controls.Add( this.PaperAdvance_iconClickable_UC );
            this.FunctionTest_panel.Location = new System.Drawing.Point( 98, 0 );
            this.FunctionTest_panel.Name = "FunctionTest_panel";
            this.FunctionTest_panel.Size = new System.Drawing.Size( 357, 228 );
            // 
            // NetTest_label
            // 
            this.NetTest_label.Location = new System.Drawing.Point( 14, 57 );
            this.NetTest_label.Name = "NetTest_label";
            this.NetTest_label.Size = new System.Drawing.Size( 75, 16 );
            this.NetTest_label.Text = "Net Test";
            this.NetTest_label.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            this.NetTest_label.Visible = false;
            // 
            // NetTest_button
            // 
            this.NetTest_button.BackColor = System.Drawing.Color.BurlyWood;
            this.NetTest_button.Location = new System.Drawing.Point( 14, 25 );
            this.NetTest_button.Name = "NetTest_button";
            this.NetTest_button.Size = new System.Drawing.Size( 75, 30 );
            this.NetTest_button.TabIndex = 14;
            this.NetTest_button.Text = "NetTest";
            this.NetTest_button.Visible = false;
            this.NetTest_button.Click += new System.EventHandler( this.NetTest_button_Click );
            // 
            // FunctionalTest_Form
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.Color.Ivory;
            this.ClientSize = new System.Drawing.Size( 458, 230 );
            this.ControlBox = false;
            this.Controls.Add( this.FunctionTest_panel );
            this.Controls.Add( this.OpenCover_iconClickable_UC );
            this.Controls.Add( this.Done_iconClickable_UC );
            this.Icon = ( (System.Drawing.Icon)( resources.GetObject( "$this.Icon" ) ) );
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FunctionalTest_Form";
            this.Text = "Functional Test";
            this.Load += new System.EventHandler( this.FunctionalTest_Form_Load );
            this.FunctionTest_panel.ResumeLayout( false );
            this.ResumeLayout( false );

        }
        #endregion

        /// <summary>
        /// Empty body; timer shutdown and disposal happen in CloseOutForm instead.
        /// </summary>
        private void FunctionalTest_Form_Closed(object sender, EventArgs e)
        {
        }
    }
}
