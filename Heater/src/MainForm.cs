/*
 * Runs a polling monitor window for a heater micro. On load it opens HeaterIO, pulses a reset
 * port, reads the micro code revision and starts a 200 ms timer. Each tick reads per-channel set
 * points, temperatures, tolerances and offsets, the board serial, revision and date, connector
 * bits and eleven analog channels through HeaterIO.get_data, and scales them into fields. It then
 * redraws the list box with display1, or, when the hidden Verbose box is checked, with display2
 * plus status, fault and shadow flags. Mode menu items copy their check state into hidden check
 * boxes that the tick and ramp code read; checking Voltage Ramp stops the timer and runs a
 * blocking output sweep on the UI thread until it is unchecked.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using System.Threading;

namespace Heater
{
    // ------------------------------------------------
    // ====================================================================
    //
    // MainForm class
    //  
    //  this main Form is mainly used to show the informations
    //  the GUI in minimalistic
    //
    // -------------------------------------------------------
    // ===================================================================

    public class MainForm : System.Windows.Forms.Form
    {
        /// <summary>
        /// Channel indexes into the per-device arrays. Value 3 has no name, so slot 3 of every
        /// array sized by NumDevices is never written by the tick loop.
        /// </summary>
        private enum Devices
        {
            BuildJet = 0,
            BuildLine = 1,
            BuildTank = 2,
            SupportJet = 4,
            SupportLine = 5,
            SupportTank = 6,
            NumDevices = 7,
            // UnManagedDevices values are indexes into the D_STATUS buffer read 
            // from the heater micro.  These are the reads the the heater micro
            // does before updating it's D_STATUS data.
        }

        /// <summary>
        /// Sequential from 0, so UD_NumDevices is 11 and the tick reads channels 0 through 10.
        /// </summary>
        private enum UnmanagedDevices
        {
            UD_RtdRefVoltage = 0,
            UD_VacuumSensor,
            UD_BuildJetCurrent,
            UD_BuildLineCurrent,
            UD_SupportJetCurrent,
            UD_SupportLineCurrent,
            UD_Supply5Volts,
            UD_Supply27Volts,
            UD_CutterCurrent,
            UD_TankCurrent,
            UD_HeaterMicroTemperature,
            UD_NumDevices
        }

        private System.Windows.Forms.Timer timer1;
        private System.Windows.Forms.ListBox listBox1;
        /// <summary>
        /// Hidden check box used only as state. The Mode menu sets it, and each tick reads Checked
        /// to choose the verbose reads and display2.
        /// </summary>
        private System.Windows.Forms.CheckBox Verbose;
        /// <summary>
        /// Hidden check box; changing Checked from the Mode menu raises
        /// VoltageRamp_CheckStateChanged, which starts or ends the ramp loop.
        /// </summary>
        private System.Windows.Forms.CheckBox VoltageRamp;
        private System.Windows.Forms.MainMenu mainMenu1;
        private System.Windows.Forms.MenuItem ActionMenu;
        private System.Windows.Forms.MenuItem ActionReset;
        private System.Windows.Forms.MenuItem ActionSetTemp;
        private System.Windows.Forms.MenuItem ActionSetInfo;
        private System.Windows.Forms.MenuItem ActionSetVoltage;
        private System.Windows.Forms.MenuItem ModeMenu;
        private System.Windows.Forms.MenuItem ModeVerbose;
        private System.Windows.Forms.MenuItem ModeVoltageRamp; // Mode
        private System.Windows.Forms.MenuItem Test27;

        /// <summary>
        /// serial and rev are refreshed on every normal tick; h_rev is read once in MainForm_Load
        /// and shown by display2 as high byte "." low byte.
        /// </summary>
        ushort rev, h_rev, serial;
        byte day, month;
        ushort year;
        ushort cnct;
        /// <summary>
        /// Per-channel values indexed by Devices, each holding the low byte of a get_data read;
        /// offset is sign-extended after the read.
        /// </summary>
        ushort[] set_pt;
        ushort[] rd_real;
        ushort[] tolerance;
        short[] offset;
        ushort[] status;
        ushort[] ontime;
        ushort[] offtime;
        /// <summary>
        /// One display character per channel, derived from the bits of status[i] on verbose ticks;
        /// they keep their last values while verbose is off.
        /// </summary>
        char[] Alrm, Rqst, TmpOK, PrCOK, IniT, TimChK, Enabl;
        /// <summary>
        /// fltflag uses indexes 0 to 6 only; shdwstatus and conct hold eight characters, one per
        /// bit of a byte.
        /// </summary>
        char[] fltflag, shdwstatus;
        char[] conct;
        /// <summary>
        /// Verbose-only counters and status bytes, read each verbose tick and shown by display2.
        /// </summary>
        ushort faultcnt, cntufaultcnt, wchdogcnt, htrflcntcache, htrfltstatus, shadowstatus;

        protected override void Dispose(bool disposing)
        {
            // components stays null unless something assigns it, so normally only the base Dispose
            // runs.
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        #region Windows Form Designer generated code
        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.timer1 = new System.Windows.Forms.Timer();
            this.listBox1 = new System.Windows.Forms.ListBox();
            this.Verbose = new System.Windows.Forms.CheckBox();
            this.VoltageRamp = new System.Windows.Forms.CheckBox();
            this.mainMenu1 = new System.Windows.Forms.MainMenu();
            this.ActionMenu = new System.Windows.Forms.MenuItem();
            this.ActionReset = new System.Windows.Forms.MenuItem();
            this.ActionSetTemp = new System.Windows.Forms.MenuItem();
            this.ActionSetInfo = new System.Windows.Forms.MenuItem();
            this.ActionSetVoltage = new System.Windows.Forms.MenuItem();
            this.ModeMenu = new System.Windows.Forms.MenuItem();
            this.ModeVerbose = new System.Windows.Forms.MenuItem();
            this.ModeVoltageRamp = new System.Windows.Forms.MenuItem();
            this.Test27 = new System.Windows.Forms.MenuItem();
            this.SuspendLayout();
            // 
            // timer1
            // 
            this.timer1.Interval = 200;
            this.timer1.Tick += new System.EventHandler(this.timer1_Tick);
            // 
            // listBox1
            // 
            this.listBox1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.listBox1.Font = new System.Drawing.Font("Arial", 8F, System.Drawing.FontStyle.Regular);
            this.listBox1.Location = new System.Drawing.Point(0, 24);
            this.listBox1.Name = "listBox1";
            this.listBox1.Size = new System.Drawing.Size(781, 338);
            this.listBox1.TabIndex = 0;
            // 
            // Verbose
            // 
            this.Verbose.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.Verbose.Location = new System.Drawing.Point(107, 343);
            this.Verbose.Name = "Verbose";
            this.Verbose.Size = new System.Drawing.Size(83, 16);
            this.Verbose.TabIndex = 1;
            this.Verbose.Text = "Verbose";
            this.Verbose.Visible = false;
            // 
            // VoltageRamp
            // 
            this.VoltageRamp.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.VoltageRamp.Location = new System.Drawing.Point(3, 343);
            this.VoltageRamp.Name = "VoltageRamp";
            this.VoltageRamp.Size = new System.Drawing.Size(76, 16);
            this.VoltageRamp.TabIndex = 3;
            this.VoltageRamp.Text = "V Ramp";
            this.VoltageRamp.Visible = false;
            this.VoltageRamp.CheckedChanged += new System.EventHandler(this.VoltageRamp_CheckStateChanged);
            // 
            // mainMenu1
            // 
            this.mainMenu1.MenuItems.Add(this.ActionMenu);
            this.mainMenu1.MenuItems.Add(this.ModeMenu);
            // 
            // ActionMenu
            // 
            this.ActionMenu.MenuItems.Add(this.ActionReset);
            this.ActionMenu.MenuItems.Add(this.ActionSetTemp);
            this.ActionMenu.MenuItems.Add(this.ActionSetInfo);
            this.ActionMenu.MenuItems.Add(this.ActionSetVoltage);
            this.ActionMenu.Text = "Action";
            // 
            // ActionReset
            // 
            this.ActionReset.Text = "Reset";
            this.ActionReset.Click += new System.EventHandler(this.ActionReset_Click);
            // 
            // ActionSetTemp
            // 
            this.ActionSetTemp.Text = "Set";
            this.ActionSetTemp.Click += new System.EventHandler(this.ActionSetTemp_Click);
            // 
            // ActionSetInfo
            // 
            this.ActionSetInfo.Text = "Set Info";
            this.ActionSetInfo.Click += new System.EventHandler(this.ActionSetInfo_Click);
            // 
            // ActionSetVoltage
            // 
            this.ActionSetVoltage.Text = "Set Voltage";
            this.ActionSetVoltage.Click += new System.EventHandler(this.ActionSetVoltage_Click);
            // 
            // ModeMenu
            // 
            this.ModeMenu.MenuItems.Add(this.ModeVerbose);
            this.ModeMenu.MenuItems.Add(this.ModeVoltageRamp);
            this.ModeMenu.MenuItems.Add(this.Test27);
            this.ModeMenu.Text = "Mode";
            // 
            // ModeVerbose
            // 
            this.ModeVerbose.Text = "Verbose";
            this.ModeVerbose.Click += new System.EventHandler(this.ModeVerbose_Click);
            // 
            // ModeVoltageRamp
            // 
            this.ModeVoltageRamp.Text = "Voltage Ramp";
            this.ModeVoltageRamp.Click += new System.EventHandler(this.ModeVoltageRamp_Click);
            // 
            // Test27
            // 
            this.Test27.Text = "Test Read Only 27 V";
            this.Test27.Click += new System.EventHandler(this.menuItem1_Click);
            // 
            // MainForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.AutoScroll = true;
            this.ClientSize = new System.Drawing.Size(784, 364);
            this.Controls.Add(this.VoltageRamp);
            this.Controls.Add(this.Verbose);
            this.Controls.Add(this.listBox1);
            this.Menu = this.mainMenu1;
            this.Name = "MainForm";
            this.Text = "Heater";
            this.Load += new System.EventHandler(this.MainForm_Load);
            this.Closing += new System.ComponentModel.CancelEventHandler(this.MainForm_Closing);
            this.ResumeLayout(false);

        }
        #endregion


        private System.ComponentModel.IContainer components = null;

        // Constructor
        public MainForm()
        {
            //
            // Required for Windows Form Designer support
            //
            InitializeComponent();

            // Replaces the Arial font set in InitializeComponent with a monospace one, so the
            // column layouts built by display1 and display2 line up.
            listBox1.Font = new Font(System.Drawing.FontFamily.GenericMonospace,
                10, System.Drawing.FontStyle.Regular);

            set_pt = new ushort[(int)Devices.NumDevices];
            rd_real = new ushort[(int)Devices.NumDevices];
            tolerance = new ushort[(int)Devices.NumDevices];
            offset = new short[(int)Devices.NumDevices];
            status = new ushort[(int)Devices.NumDevices];
            ontime = new ushort[(int)Devices.NumDevices];
            offtime = new ushort[(int)Devices.NumDevices];
            Alrm = new char[(int)Devices.NumDevices];
            Rqst = new char[(int)Devices.NumDevices];
            TmpOK = new char[(int)Devices.NumDevices];
            PrCOK = new char[(int)Devices.NumDevices];
            IniT = new char[(int)Devices.NumDevices];
            TimChK = new char[(int)Devices.NumDevices];
            Enabl = new char[(int)Devices.NumDevices];
            fltflag = new char[(int)10];
            shdwstatus = new char[(int)Devices.NumDevices + 1];
            conct = new char[(int)Devices.NumDevices + 1];

        }

        /// <summary>
        /// Scaled analog readings written by the tick's unmanaged-device loop and read by display1.
        /// </summary>
        float m_RtdRefVoltage = (float)0.0;
        float m_VacuumSensor = (float)0.0;
        float m_BuildJetCurrent = (float)0.0;
        float m_BuildLineCurrent = (float)0.0;
        float m_SupportJetCurrent = (float)0.0;
        float m_SupportLineCurrent = (float)0.0;
        float m_Supply5Volts = (float)0.0;
        float m_Supply27Volts = (float)0.0;
        float m_CutterCurrent = (float)0.0;
        float m_TankCurrent = (float)0.0;
        float m_HeaterMicroTemperature = (float)0.0; // conversion to degrees Centrigrade complete.
        /// <summary>
        /// Used only in the heater micro temperature formula, where it is multiplied by 0.6 to give
        /// the voltage that maps to 25 degrees.
        /// </summary>
        private const float TempCalibration = 0.66f;

        // ------------------------------------------------
        //
        // Process events from the *TIMER*
        //
        // do repeatative task read and dispaly on screen
        private bool test27 = false;
        private int m_timerCount = 0;
        private const int MAX_DEVICE = 7;

        bool inTimer = false;
        /// <summary>
        /// Polls the heater micro and redraws the list. The order matters: all reads finish before
        /// display1 or display2 runs, and chk_flt runs last.
        /// </summary>
        private void timer1_Tick(object sender, System.EventArgs e)
        {
            ushort rdval;

            // Skips a tick that arrives while an earlier one is still running. On the UI thread
            // that can only happen if messages are pumped during the reads.
            if (inTimer)
                return;

            inTimer = true;
            // Test mode issues just this one read per tick. Nothing is stored or redrawn, and
            // chk_flt is not called, so the list keeps its last contents.
            if (test27)
            {
                rdval = HeaterIO.get_data(7, 'R', 2, 0, 0);
            }
            else
            {
                m_timerCount++;
                // Verbose state is sampled once per tick, so the reads and the chosen display
                // always agree even if the box changes mid-tick.
                bool b = Verbose.Checked;

                // i runs 0 to 6; for i = 3 no case matches, so that slot is skipped.
                for (byte i = 0; i < (int)Devices.NumDevices; i++)
                {
                    switch ((Devices)i)
                    {
                        case Devices.BuildJet:
                        case Devices.BuildLine:
                        case Devices.BuildTank:
                        case Devices.SupportJet:
                        case Devices.SupportLine:
                            // Every per-channel read keeps only the low byte of the 16-bit result,
                            // so the shown values range from 0 to 255.
                            set_pt[i] = (ushort)(0xff & HeaterIO.get_data(i, 'R', 1, 0, 0));
                            rd_real[i] = (ushort)(0xff & HeaterIO.get_data(i, 'R', 22, 0, 0));
                            tolerance[i] = (ushort)(0xff & HeaterIO.get_data(i, 'R', 20, 0, 0));
                            offset[i] = (short)(0xff & HeaterIO.get_data(i, 'R', 21, 0, 0));
                            // Offset is a signed byte. Subtracting 0x100 turns, for example, 0xF0
                            // into -16.
                            if (offset[i] >= 0x80) offset[i] -= 0x100;

                            if (b) // verbose
                            {
                                // Each status bit maps to a letter when set and a placeholder when
                                // clear. For example status 0x85 gives A, '/', K, '*', '*', '*',
                                // E. Bit 0x08 is not decoded.
                                status[i] = (ushort)(0xff & HeaterIO.get_data(i, 'S', 2, 0, 0));
                                if ((status[i] & 0x1) != 0)  // Alarm
                                    Alrm[i] = 'A';
                                else Alrm[i] = '-';
                                if ((status[i] & 0x2) != 0) // Request
                                    Rqst[i] = 'R';
                                else Rqst[i] = '/';
                                if ((status[i] & 0x4) != 0)  // Temperature Ok
                                    TmpOK[i] = 'K';
                                else TmpOK[i] = '*';
                                if ((status[i] & 0x10) != 0)  // Process Control Ok
                                    PrCOK[i] = 'P';
                                else PrCOK[i] = '*';
                                if ((status[i] & 0x20) != 0)  // Init for check
                                    IniT[i] = '1';
                                else IniT[i] = '*';
                                if ((status[i] & 0x40) != 0) // Timer is checked
                                    TimChK[i] = 'I';
                                else TimChK[i] = '*';
                                if ((status[i] & 0x80) != 0) // Heater is enabled
                                    Enabl[i] = 'E';
                                else Enabl[i] = '*';
                                // On and off times are read only on verbose ticks, since only
                                // display2 shows them.
                                ontime[i] = (ushort)(0xff & HeaterIO.get_data(i, 'R', 24, 0, 0));
                                offtime[i] = (ushort)(0xff & HeaterIO.get_data(i, 'R', 25, 0, 0));
                            }
                            break;
                    }
                }
                // Serial and revision use the same command 26 at addresses 0x21 and 0x22; the date
                // and year use command 27 at the same two addresses.
                serial = HeaterIO.get_data(0x21, 'R', 26, 0, 0);
                rev = HeaterIO.get_data(0x22, 'R', 26, 0, 0);
                ushort date = HeaterIO.get_data(0x21, 'R', 27, 0, 0);
                // The date word packs day in the low byte and month in the high byte: 0x0C1F gives
                // day 31, month 12.
                day = (byte)(0xff & date);
                month = (byte)(date >> 8);
                year = HeaterIO.get_data(0x22, 'R', 27, 0, 0);
                // Connector bits: bit n set makes conct[n] '-', clear makes it 'x'; the eight
                // entries are filled from bit 0 upward.
                cnct = HeaterIO.get_data(0, 'S', 0, 0, 0);

                int conctitem = 0x01;
                for (int conctinx = 0; conctinx < 8; conctinx++)
                {
                    if ((cnct & conctitem) != 0)
                        conct[conctinx] = '-';
                    else conct[conctinx] = 'x';
                    conctitem <<= 1;
                }

                // Each channel is read with command 'R' 2 and scaled from a 12-bit count: 2048
                // gives 2048 * 3 / 4096 = 1.5 V before the per-channel factor.
                for (byte i = 0; i < (byte)UnmanagedDevices.UD_NumDevices; i++)
                {
                    rdval = HeaterIO.get_data(i, 'R', 2, 0, 0);

                    float rdvalVoltage = rdval * 3.0f / 4096.0f;

                    switch ((UnmanagedDevices)i)
                    {
                        case UnmanagedDevices.UD_RtdRefVoltage:
                            m_RtdRefVoltage = rdvalVoltage;
                            break;
                        case UnmanagedDevices.UD_VacuumSensor:
                            m_VacuumSensor = rdvalVoltage * 1.0f;
                            break;
                        case UnmanagedDevices.UD_BuildJetCurrent:
                            m_BuildJetCurrent = rdvalVoltage * 0.2128f;
                            break;
                        case UnmanagedDevices.UD_BuildLineCurrent:
                            m_BuildLineCurrent = rdvalVoltage * 0.4255f;
                            break;
                        case UnmanagedDevices.UD_SupportJetCurrent:
                            m_SupportJetCurrent = rdvalVoltage * 0.2128f;
                            break;
                        case UnmanagedDevices.UD_SupportLineCurrent:
                            m_SupportLineCurrent = rdvalVoltage * 0.4255f;
                            break;
                        case UnmanagedDevices.UD_Supply5Volts:
                            m_Supply5Volts = rdvalVoltage * 2.0f;
                            break;
                        case UnmanagedDevices.UD_Supply27Volts:
                            // Example: a count of 3276 gives 2.3994 V, times 10.989 = 26.37.
                            m_Supply27Volts = rdvalVoltage * 10.989f;
                            break;
                        case UnmanagedDevices.UD_CutterCurrent:
                            m_CutterCurrent = rdvalVoltage * 5.0f;
                            break;
                        case UnmanagedDevices.UD_TankCurrent:
                            m_TankCurrent = rdvalVoltage * 1.5f;
                            break;
                        case UnmanagedDevices.UD_HeaterMicroTemperature:
                            // Only the low 11 bits are kept before scaling. For example, 0x0A10
                            // becomes 0x210 = 528, which gives 0.3867 V. Then (0.3867 - 0.396) /
                            // -0.003 + 25 = 28.09 degrees.
                            rdval &= 0x7FF;
                            rdvalVoltage = rdval * 3.0f / 4096.0f;
                            m_HeaterMicroTemperature = (rdvalVoltage - TempCalibration * 0.6f) / -0.003f + 25.0f;
                            break;
                    }
                }


                if (b) // verbose
                {

                    // Fault counters are read only in verbose mode; watchdog and cached fault
                    // counts come from command 'R' 60 at addresses 1 and 2 and are masked to a
                    // byte.
                    faultcnt = HeaterIO.get_data(0, 'S', 8, 0, 0);
                    cntufaultcnt = HeaterIO.get_data(0, 'S', 9, 0, 0);
                    wchdogcnt = (ushort)(0xff & HeaterIO.get_data(1, 'R', 60, 0, 0));
                    htrflcntcache = (ushort)(0xff & HeaterIO.get_data(2, 'R', 60, 0, 0));
                    htrfltstatus = (ushort)(0xff & HeaterIO.get_data(0, 'S', 5, 0, 0));
                    if ((htrfltstatus & 0x1) != 0) // Build Jet Fault
                        fltflag[0] = 'F';
                    else fltflag[0] = '-';
                    if ((htrfltstatus & 0x2) != 0) // Build Line Fault
                        fltflag[1] = 'F';
                    else
                        fltflag[1] = '-';
                    // fltflag order follows the display rows, not the bit order: index 2 (tank)
                    // comes from bit 0x10, indexes 3 and 4 from bits 0x04 and 0x08.
                    if ((htrfltstatus & 0x10) != 0) // Tank Fault
                        fltflag[2] = 'F';
                    else fltflag[2] = '-';

                    if ((htrfltstatus & 0x04) != 0) // Support Jet Fault
                        fltflag[3] = 'F';
                    else
                        fltflag[3] = '-';
                    if ((htrfltstatus & 0x08) != 0) // Support Line Fault
                        fltflag[4] = 'F';
                    else
                        fltflag[4] = '-';

                    if ((htrfltstatus & 0x0020) != 0) // Additional Watchdog
                        fltflag[5] = 'F';
                    else fltflag[5] = '-';

                    if ((htrfltstatus & 0x0040) != 0) // Consecutive Fault Limit
                        fltflag[6] = 'F';
                    else
                        fltflag[6] = '-';

                    // Shadow status: bit n set makes shdwstatus[n] '1', clear makes it '_';
                    // display2 picks these by a separate per-row index.
                    shadowstatus = (ushort)(0xff & HeaterIO.get_data(0, 'S', 3, 0, 0));
                    int shadowitem = 0x01;
                    for (int shadowinx = 0; shadowinx < 8; shadowinx++)
                    {
                        if ((shadowstatus & shadowitem) != 0)
                            shdwstatus[shadowinx] = '1';
                        else shdwstatus[shadowinx] = '_';
                        shadowitem <<= 1;
                    }
                    display2(0);
                }
                else
                {
                    display1(0);
                }

                // Runs after the redraw on every non-test tick.
                HeaterIO.chk_flt();
            }
            // Clears the guard so the next tick can run.
            inTimer = false;
        }

        // -------------------------------------------------
        //
        // Process events from the *MainForm* when Loading form
        //
        private void MainForm_Load(object sender, System.EventArgs e)
        {
            // Clamps the form to the primary screen and centres it there before any device access.
            int screenWidth = Screen.PrimaryScreen.Bounds.Width;
            int screenHeight = Screen.PrimaryScreen.Bounds.Height;

            if (this.Width > screenWidth)
                this.Width = screenWidth;
            if (this.Height > screenHeight)
                this.Height = screenHeight;

            this.Left = (screenWidth / 2) - (this.Width / 2);
            this.Top = (screenHeight / 2) - (this.Height / 2);
            // Device setup runs only if Open succeeds. It writes 0xff then 0 to the fault reset
            // port, writes RD to the control port, reads the code revision, and only then starts
            // the timer.
            if (HeaterIO.Open())
            {

                HeaterIO.outp(HeaterIO.Htr_F_Res_Port, 0xff);
                HeaterIO.outp(HeaterIO.Htr_F_Res_Port, 0);

                HeaterIO.outp(HeaterIO.Ctrl_Port, HeaterIO.RD);

                h_rev = HeaterIO.get_data(0, 'S', 6, 0, 0);


                timer1.Enabled = true;
            }
            else
            {
                // On failure the form closes, so the timer never starts and no polling happens.
                MessageBox.Show("Failed to connect to device");
                this.Close();
            }
        }

        // -------------------------------------------------
        //
        // Process events from the *MainForm* when closing from
        //
        private void MainForm_Closing(object sender, System.ComponentModel.CancelEventArgs e)
        {
            // Stops polling before closing HeaterIO, so no tick can touch a closed device.
            timer1.Enabled = false;
            HeaterIO.Close();
        }

        // ------------------------------------------------
        //
        // Display data on the screen 
        //
        private void display1(byte mode)
        {
            // Rebuilds the whole list on each call; the values come from fields the tick just
            // filled, and nothing here reads the device.
            listBox1.SuspendLayout();
            listBox1.Items.Clear();

            // board info
            listBox1.Items.Add(
                string.Format("  Board Info: SN:{0} Rev:{1} Mfg Date:{2}/{3}/{4}",
                serial.ToString("000"), HeaterIO.FormatHMRev(rev), month.ToString("00"), day.ToString("00"), year.ToString("0000")));

            listBox1.Items.Add(string.Format(""));

            // temperature and connection
            listBox1.Items.Add(string.Format("  Temperature and Connector Status:"));
            listBox1.Items.Add(string.Format("     Chnl Set_pt / Temp -- tolr,offset,  current "));
            int i;
            i = (int)Devices.BuildJet;
            // Format "000" pads to three digits: set_pt 75 shows as "075". A negative offset such
            // as -16 shows with its sign as "-16".
            listBox1.Items.Add(string.Format("      BJ    {0}  /  {1} --  {2} ,  {3}  ,  {4}",
                set_pt[i].ToString("000"), rd_real[i].ToString("000"), tolerance[i].ToString("00"), offset[i].ToString("00"),
                m_BuildJetCurrent.ToString("00.000")));


            i = (int)Devices.BuildLine;
            listBox1.Items.Add(string.Format("      BL    {0}  /  {1} --  {2} ,  {3}  ,  {4}",
                set_pt[i].ToString("000"), rd_real[i].ToString("000"), tolerance[i].ToString("00"), offset[i].ToString("00"),
                m_BuildLineCurrent.ToString("00.000")));


            i = (int)Devices.BuildTank;
            listBox1.Items.Add(string.Format("      BT    {0}  /  {1} --  {2} ,  {3}  ,  {4}",
                set_pt[i].ToString("000"), rd_real[i].ToString("000"), tolerance[i].ToString("00"), offset[i].ToString("00"),
                m_TankCurrent.ToString("00.000")));


            i = (int)Devices.SupportJet;
            listBox1.Items.Add(string.Format("      SJ    {0}  /  {1} --  {2} ,  {3}  ,  {4}",
                set_pt[i].ToString("000"), rd_real[i].ToString("000"), tolerance[i].ToString("00"), offset[i].ToString("00"),
                m_SupportJetCurrent.ToString("00.000")));

            i = (int)Devices.SupportLine;
            listBox1.Items.Add(string.Format("      SL    {0}  /  {1} --  {2} ,  {3}  ,  {4}",
                set_pt[i].ToString("000"), rd_real[i].ToString("000"), tolerance[i].ToString("00"), offset[i].ToString("00"),
                m_SupportLineCurrent.ToString("00.000")));

            // Header line for the six analog readings that follow.
            listBox1.Items.Add(string.Format(" RTD ref   Vac       5V       27V       Cutter     Temp"));

            // The leading space in the format strings keeps the columns aligned under the header.
            listBox1.Items.Add(string.Format(" {0}  {1}   {2}  {3}   {4}   {5}",
                m_RtdRefVoltage.ToString(" 0.000"), m_VacuumSensor.ToString("00.000"),
                m_Supply5Volts.ToString(" 00.000"), m_Supply27Volts.ToString(" 00.000"),
                m_CutterCurrent.ToString(" 00.000"), m_HeaterMicroTemperature.ToString(" 00.000")));


            listBox1.ResumeLayout();
        }

        // -------------------------------------------
        //
        // Verbose Display on the screen when check Verbose
        //
        private void display2(byte mode)
        {

            // Verbose layout. It also shows HeaterIO's timeout and mismatch counters next to the
            // micro revision.
            listBox1.SuspendLayout();
            listBox1.Items.Clear();

            // Heater Micro Rev
            listBox1.Items.Add(string.Format("Heater-Micro Code Rev {0}.{1}  time out={2},  mismatch={3}",
                (h_rev >> 8).ToString(), (h_rev & 0xff).ToString(), HeaterIO.timeouts.ToString(), HeaterIO.mismatch.ToString()));

            listBox1.Items.Add(string.Format(""));

            // setpt/temp, connector status, temperature status, process status
            // heater on timer    heater off timer
            listBox1.Items.Add(string.Format("  Setpt/  Alrm.....Tmp.ProC....Tim.En..Ht.On/..On/"));
            listBox1.Items.Add(string.Format("  Temp...... .Rqst.OK..OK.IniT.ChK.abl.Ft.off..Offtm"));

            int i;

            // --------- Build Jet --------------------
            i = (int)Devices.BuildJet;
            // Columns: set point / temperature, the seven status letters, the fault flag, the
            // shadow bit, and on/off times.
            listBox1.Items.Add(string.Format("BJ {0}/{1} .{2}...{3}...{4}...{5}...{6}...{7}...{8}..{9}..{10}..{11}/{12}",
                set_pt[i].ToString("000"), rd_real[i].ToString("000"), Alrm[i].ToString(), Rqst[i].ToString(),
                TmpOK[i].ToString(), PrCOK[i].ToString(), IniT[i].ToString(), TimChK[i].ToString(),
                Enabl[i].ToString(), fltflag[0].ToString(), shdwstatus[0].ToString(),
                ontime[i].ToString("000"), offtime[i].ToString("000")));

            // --------- Build Line --------------------
            i = (int)Devices.BuildLine;
            listBox1.Items.Add(string.Format("BL {0}/{1} .{2}...{3}...{4}...{5}...{6}...{7}...{8}..{9}..{10}..{11}/{12}",
                set_pt[i].ToString("000"), rd_real[i].ToString("000"), Alrm[i].ToString(), Rqst[i].ToString(),
                TmpOK[i].ToString(), PrCOK[i].ToString(), IniT[i].ToString(), TimChK[i].ToString(),
                Enabl[i].ToString(), fltflag[1].ToString(), shdwstatus[1].ToString(),
                ontime[i].ToString("000"), offtime[i].ToString("000")));

            // --------- Build Tank --------------------
            i = (int)Devices.BuildTank;
            // The tank row uses fltflag[2] and shadow bit 4; the support rows use shadow bits 2
            // and 3.
            listBox1.Items.Add(string.Format("BT {0}/{1} .{2}...{3}...{4}...{5}...{6}...{7}...{8}..{9}..{10}..{11}/{12}",
                set_pt[i].ToString("000"), rd_real[i].ToString("000"), Alrm[i].ToString(), Rqst[i].ToString(),
                TmpOK[i].ToString(), PrCOK[i].ToString(), IniT[i].ToString(), TimChK[i].ToString(),
                Enabl[i].ToString(), fltflag[2].ToString(), shdwstatus[4].ToString(),
                ontime[i].ToString("000"), offtime[i].ToString("000")));

            // --------- Support Jet --------------------
            i = (int)Devices.SupportJet;
            listBox1.Items.Add(string.Format("SJ {0}/{1} .{2}...{3}...{4}...{5}...{6}...{7}...{8}..{9}..{10}..{11}/{12}",
                set_pt[i].ToString("000"), rd_real[i].ToString("000"), Alrm[i].ToString(), Rqst[i].ToString(),
                TmpOK[i].ToString(), PrCOK[i].ToString(), IniT[i].ToString(), TimChK[i].ToString(),
                Enabl[i].ToString(), fltflag[3].ToString(), shdwstatus[2].ToString(),
                ontime[i].ToString("000"), offtime[i].ToString("000")));

            // --------- Support Line --------------------
            i = (int)Devices.SupportLine;
            listBox1.Items.Add(string.Format("SL {0}/{1} .{2}...{3}...{4}...{5}...{6}...{7}...{8}..{9}..{10}..{11}/{12}",
                set_pt[i].ToString("000"), rd_real[i].ToString("000"), Alrm[i].ToString(), Rqst[i].ToString(),
                TmpOK[i].ToString(), PrCOK[i].ToString(), IniT[i].ToString(), TimChK[i].ToString(),
                Enabl[i].ToString(), fltflag[4].ToString(), shdwstatus[3].ToString(),
                ontime[i].ToString("000"), offtime[i].ToString("000")));


            // {0,2:X} prints hex right-aligned in two columns: 0x41 shows "41", 5 shows " 5".
            listBox1.Items.Add(string.Format("Heater fault status (HTR-Miro):{0,2:X}",
                htrfltstatus));

            // Heater Fault Flags
            byte devReadVal = HeaterIO.inp(0x30A);
            // Unlike the rest of this method, this line reads the device directly through port
            // 0x30A at display time.
            listBox1.Items.Add(string.Format("Heater fault status  (  PLD  ):{0,2:X}", devReadVal));

            listBox1.Items.Add(string.Format("Heater     fault     count:{0}",
                faultcnt.ToString()));

            listBox1.Items.Add(string.Format("Consecutive  HtrFlt  count:{0}",
                cntufaultcnt.ToString()));

            listBox1.Items.Add(string.Format("Soft watch dog event count:{0}",
                wchdogcnt.ToString()));

            listBox1.Items.Add(string.Format("Heater fault  count cached:{0}",
                htrflcntcache.ToString()));

            listBox1.ResumeLayout();
        }

        // ------------------------------------------------
        //
        // Process events from *VOLTAGERAMP*
        //
        private void VoltageRamp_CheckStateChanged(object sender, System.EventArgs e)
        {
            // Runs when the hidden VoltageRamp box changes. Unchecking restarts the timer;
            // checking stops it and loops on the UI thread until the box is cleared again.
            byte i;
            ushort volt;

            // volt ramping mode: 
            //  ramps the heater output voltage and
            //  displays the voltage read back on the screen.

            //voltramp mode is off,
            if (!VoltageRamp.Checked)
            {
                // This branch also runs nested inside the loop's DoEvents when the menu clears the
                // box, so polling resumes before the outer loop exits.
                timer1.Enabled = true;
            }
            else
            {
                timer1.Enabled = false;
                listBox1.Items.Clear();
                //*******************************
                // clear all fault status
                //*******************************
                HeaterIO.outp(0x382, 0x02);

                // Each pass steps i through 0, 2, ..., 100 (51 steps), then pauses and clears the
                // list. The loop ends only when the box is unchecked.
                while (VoltageRamp.Checked)
                {

                    //*******************************
                    // this for loop ramps the output volt in steps of 2
                    // and shows the volt read back at each step
                    //*******************************
                    for (i = 0; i <= 100 && VoltageRamp.Checked; i += 2)
                    {

                        // output volt
                        HeaterIO.get_data(1, 'V', 1, i, 0);
                        // Each step sends i with command 'V' 1 to addresses 1 and 2, then reads
                        // back the low byte of command 'R' 30 from address 2.
                        HeaterIO.get_data(2, 'V', 1, i, 0);
                        // volt read back from micro
                        volt = (ushort)(0xff & HeaterIO.get_data(2, 'R', 30, i, 0));

                        // display data on the screen
                        try
                        {
                            string s = string.Format("out volt={0}, in volt={1}", i.ToString("000"), volt.ToString("000"));
                            // Steps 0..50 each add a row, giving rows 0..25. From 52 up, each
                            // reading is appended to an existing row.
                            if (i <= 50)
                            {
                                listBox1.Items.Add(s);
                            }
                            else
                            {
                                // Row k holds step 2k and then step 50 + 2k. For example i = 60
                                // gives index 5, joined to the row for i = 10. Row 0 (i = 0) gets
                                // nothing appended.
                                int index = (i - 50) / 2;

                                string t = listBox1.Items[index] as String;
                                listBox1.Items[index] = string.Format("{0}   {1}", t, s);
                            }
                        }
                        catch (Exception ee)
                        {
                            // Any exception from formatting or list access is caught and only its
                            // message kept, so the sweep goes on to the next step.
                            string msg = ee.Message;
                        }

                        // Pumps messages so the list repaints and the Mode menu can clear the box,
                        // which is what ends the loop.
                        Application.DoEvents();

                        Thread.Sleep(50);

                    }
                    // No messages are pumped during this 2000 ms pause, so an uncheck made now is
                    // handled only after it ends.
                    Thread.Sleep((2000));
                    listBox1.Items.Clear();
                }
            }
        }

        // ------------------------------------------------
        //
        // Process events from *MENU* Item when clicked ACTION>>RESET
        // 
        // to reset the heater micro after MainForm loaded
        //
        private void ActionReset_Click(object sender, System.EventArgs e)
        {
            // The steps run in a fixed order with fixed waits: the reset command, 60 ms, a 10 ms
            // pulse of 1 on port 0x309, then 0xff followed by 0 on port 0x30A.
            HeaterIO.get_data(0, 'V', 6, 0, 0);	  // reset heater micro
            Thread.Sleep(60);
            HeaterIO.outp(0x309, 0x01);
            Thread.Sleep(10);
            HeaterIO.outp(0x309, 0x00);
            HeaterIO.outp(0x30A, 0xff);
            HeaterIO.outp(0x30A, 0x00);
        }

        // -------------------------------------------------
        //
        // Process events from *MENU* Item when clicked ACTION>>SET
        // 
        // make the SetForm dialog active
        //
        private void ActionSetTemp_Click(object sender, System.EventArgs e)
        {
            // A form shown with ShowDialog is not disposed when it closes, hence the explicit
            // Dispose once the modal call returns.
            SetForm setDialog = new SetForm();
            setDialog.ShowDialog();
            setDialog.Dispose();
        }

        // -------------------------------------------------
        //
        // Process events from *MENU* Item when clicked ACTION>>SET INFO
        // 
        // make the SetInfoForm dialog active
        // 
        private void ActionSetInfo_Click(object sender, System.EventArgs e)
        {
            // Modal; the timer's ticks are still handled while it is open.
            SetInfoForm setInfoDialog = new SetInfoForm();
            setInfoDialog.ShowDialog();
            setInfoDialog.Dispose();
        }

        // -------------------------------------------------
        //
        // Process events from *MENU* Item when clicked ACTION>>SET VOLTAGE
        //
        // make the SetVoltageForm dialog acitve
        //
        private void ActionSetVoltage_Click(object sender, System.EventArgs e)
        {
            // Same modal pattern as the other set dialogs.
            SetVoltageForm sv = new SetVoltageForm();
            sv.ShowDialog();
            sv.Dispose();
        }

        // -------------------------------------------------
        //
        // Process events from *MENU* Item when checked MODE>>VERBOSE
        //
        //
        private void ModeVerbose_Click(object sender, System.EventArgs e)
        {
            // Toggles the menu check mark and copies it to the hidden Verbose box; the next tick
            // picks up the change.
            MenuItem mi = sender as MenuItem;
            if (mi != null)
            {
                mi.Checked = !mi.Checked;
                Verbose.Checked = mi.Checked;
            }
        }

        // -------------------------------------------------
        //
        // Process events from *MENU* Item when checked MODE>>VOLTAGERAMP
        //
        private void ModeVoltageRamp_Click(object sender, System.EventArgs e)
        {
            // Toggling here raises the check box's CheckedChanged. Checking therefore enters the
            // ramp loop inside this click, and a later click clears the box from within that
            // loop's DoEvents.
            MenuItem mi = sender as MenuItem;
            if (mi != null)
            {
                mi.Checked = !mi.Checked;
                VoltageRamp.Checked = mi.Checked;
            }
        }

        /// <summary>
        /// Toggles test27, switching each tick between the single read and full polling.
        /// </summary>
        private void menuItem1_Click(object sender, System.EventArgs e)
        {
            MenuItem mi = sender as MenuItem;
            if (mi != null)
            {
                mi.Checked = !mi.Checked;
                test27 = mi.Checked;
            }
        }

    }
}
