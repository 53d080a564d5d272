/*
 * Runs at startup as a full-screen form. It either launches an installer or batch file found on
 * the device, or counts down and starts the configured main program. The Load handler seeds and
 * reads settings under BRASATECSubKey into the m_ fields and writes ports through HeaterIO. It
 * then tries CabInstall, which first calls UnzipInstall, and then AutoRun; each of these checks
 * the hard disk first and then polls the storage card. If any of them launches something, the
 * application exits at once. Otherwise the one-second timer counts down from the values Load read,
 * and Start_Click launches the main process and exits.
 */
using System;
using System.ComponentModel;
using System.IO ;
using Microsoft.Win32;
using System.Runtime.InteropServices ;
using System.Windows.Forms;
using System.Drawing;
using System.Threading ;


namespace StartBRASATEC
{
	public class StartBRASATEC : System.Windows.Forms.Form
	{
        /// <summary>
        /// Result of UnzipInstall. Either corrupt value makes CabInstall return without installing.
        /// The fromHardDisk and fromStorageCard values make the hard disk cab install without a
        /// prompt.
        /// </summary>
        enum UnzipInstallRc {
            none = 0,
            fromHardDisk = 1,
            fromStorageCard = 2,
            corruptHardDisk = 3,
            corruptStorageCard = 4
        }

        /// <summary>
        /// Field order matches the four values CreateProcess fills in: process handle, thread
        /// handle, process id, thread id.
        /// </summary>
        public class ProcessInfo
        {
            public IntPtr hProcess;
            public IntPtr hThread ;
            public Int32	ProcessId ;
            public Int32	ThreadId ;
        }

        /// <summary>
        /// Registry key under HKEY_LOCAL_MACHINE that Load seeds with defaults and reads its
        /// settings from.
        /// </summary>
        public const string BRASATECSubKey = "SOFTWARE\\Zalbefen\\BRASATEC";
        public const string AppSubKey = "SOFTWARE\\Zalbefen\\R66";

        /// <summary>
        /// Seconds left in the countdown. Load replaces it with the registry value, and timer1_Tick
        /// decrements it once per tick.
        /// </summary>
        private int m_secondsBeforeStart = 10;
        /// <summary>
        /// While this is above zero, the Start button stays disabled; each tick uses up one second
        /// of it.
        /// </summary>
        private int m_secondsMinBeforeStart = 0;
        private String m_processPathName;
        private String m_processPathName2 = "";
        private Boolean m_doStartProcess2 = false;

        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.Button Cancel;
        private System.Windows.Forms.Timer timer1;
        private System.Windows.Forms.Label Message;
        private System.Windows.Forms.Button Start;
        private System.Windows.Forms.CheckBox ResetServoXY;
        /// <summary>
        /// Registry value names under BRASATECSubKey. The delays and DoStartProcess2 are read as
        /// DWORDs, and the process paths as strings.
        /// </summary>
        private static String MinDelayValueName = "AutoStartMinDelaySeconds";
        private static String DelayValueName    = "AutoStartDelaySeconds" ;
        private static String BatDetectDelayValueName = "BatDetectDelaySeconds";
        private static String ProcessValueName  = "AutoStartProcessToStart" ;
        private static String ProcessValueName2 = "AutoStartProcessToStart2" ;
        private static String DoStartProcess2   = "DoStartProcess2";
        private static String DoSilentInstall   = "DoSilentInstall";

        // Files used to install or run.
        // First files from hard disk are tried.
        // Second files from SD card are tried.
        private static String CmdExe            = @"\Windows\cmd.exe";
        /// <summary>
        /// Each item is looked for on the hard disk first. The storage card copy is used only if
        /// the hard disk item was not launched.
        /// </summary>
        private static String AutoRun1          = @"\Hard Disk\BRASATECAutoRun.bat";
        private static String AutoRunDir2       = @"\Storage Card";
        private static String AutoRun2          = @"\Storage Card\BRASATECAutoRun.bat";
        private static String WceLoadExe        = @"\Windows\wceload.exe";
        private static String InstallCab1       = @"\Hard Disk\3Z Installer.cab";
        private static String InstallCab2       = @"\Storage Card\3Z Installer.cab";
        private static String InstallZip1       = @"\Hard Disk\3Z Installer.zip";
        private static String InstallZip2       = @"\Storage Card\3Z Installer.zip";
        private static String DestinationFolder = @"\Hard Disk\";
        /// <summary>
        /// CabInstall deletes each of these names with an ".x" suffix from DestinationFolder before
        /// any cab install runs.
        /// </summary>
        private static String[] targetFile = new string [] { "RemoteDiag.exe", "s3c6410_iic.dll", "s3c6410_sci.dll", "s3c6410_sci_3640.dll"};

        /// <summary>
        /// UnzipInstall treats a return of 0 as success. deleteWhenDone is 1 for the hard disk zip
        /// and 0 for the storage card zip.
        /// </summary>
        [DllImport ("\\Hard Disk\\System\\3Z Zip.dll", SetLastError = true ) ] 
        private static extern uint UnzipFile (string fileName, string destinationFolder, int deleteWhenDone);

        /// <summary>
        /// Every caller passes null for the startup info and the process info and does not use the
        /// return value.
        /// </summary>
        [DllImport("CoreDll.DLL", EntryPoint = "CreateProcess", SetLastError = true)]
        extern private static int CreateProcess(string imageName,
            string cmdLine, IntPtr lpProcessAttributes,
            IntPtr lpThreadAttributes,
            int boolInheritHandles, int dwCreationFlags,
            IntPtr lpEnvironment, IntPtr lpszCurrentDir, byte[] si,
            ProcessInfo pi);



        public StartBRASATEC()
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();
		}

        /// <summary>
        /// Offers to run the hard disk batch file, with No as the default button. If that file is
        /// missing or declined, it polls the storage card every 250 ms for BatDetectDelay seconds.
        /// Returns true only when a batch file was actually launched through cmd.exe /C.
        /// </summary>
        private bool AutoRun (int BatDetectDelay)
        {
            bool batRan = false ;
            FileInfo fileInfo = new FileInfo(AutoRun1);
            bool bFileFound = false;

            if (fileInfo.Exists){
                DialogResult result;
                result = MessageBox.Show(@"\Hard Disk\BRASATECAutoRun.bat detected.

Do you wish to run it?", "StartBRASATEC", MessageBoxButtons.YesNo, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button2);
                if (result == DialogResult.Yes){
                    bFileFound = true;
                    CreateProcess (CmdExe, "/C \"" + AutoRun1 + "\"", IntPtr.Zero, IntPtr.Zero, 0, 0, IntPtr.Zero, IntPtr.Zero, null, null);
                    batRan = true;
                }
            }
            if (!bFileFound){
                // Number of 250 ms polls: a delay of 5 gives 5 * 1000 / 250 = 20 polls, about five
                // seconds. A delay of zero or less skips polling.
                for (int i = BatDetectDelay * 1000 / 250; i > 0; i-- ){
                    DirectoryInfo directoryInfo = new DirectoryInfo (AutoRunDir2);
                    if (directoryInfo.Exists){
                        fileInfo = new FileInfo(AutoRun2);
                        if (fileInfo.Exists){
                            DialogResult result;
                            result = MessageBox.Show(@"\Storage Card\BRASATECAutoRun.bat detected.

Do you wish to run it?", "StartBRASATEC", MessageBoxButtons.YesNo, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button2);
                            if (result == DialogResult.Yes){
                                CreateProcess (CmdExe, "/C \"" + AutoRun2 + "\"", IntPtr.Zero, IntPtr.Zero, 0, 0, IntPtr.Zero, IntPtr.Zero, null, null);
                                batRan = true;
                            }
                            // Polling stops at the first storage card file found, whether the user
                            // accepted it or not.
                            break;
                        }
                    }
                    Thread.Sleep (250);
                }
            }

            return batRan;
        }

        /// <summary>
        /// Handles the zip first, through UnzipInstall, and gives up if the zip was corrupt. It
        /// then clears the ".x" files and starts wceload on the hard disk cab. If no hard disk cab
        /// was started, it polls the storage card for one. Returns true only if wceload was
        /// launched.
        /// </summary>
        private bool CabInstall (int BatDetectDelay, bool silentInstall)
        {
            bool installStarted = false ;

            UnzipInstallRc unzipInstallRc = this.UnzipInstall (silentInstall, BatDetectDelay) ;
            if ((unzipInstallRc == UnzipInstallRc.corruptHardDisk) || (unzipInstallRc == UnzipInstallRc.corruptStorageCard)) {
                return installStarted ;
            }

            foreach (string s in targetFile) {
                // File.Delete does not throw when the file is absent, so a missing ".x" file is
                // skipped.
                System.IO.File.Delete(DestinationFolder+s+".x");
            }

            FileInfo fileInfo = new FileInfo(InstallCab1);
            bool bFileFound = false;

            if (fileInfo.Exists){
                if (silentInstall) {
                    bFileFound = true;
                    // The cab path is quoted because it contains spaces. The same wceload switches
                    // are used in every branch.
                    CreateProcess (WceLoadExe, "/noaskdest /noui /pbar " + "\"" + InstallCab1 + "\"", IntPtr.Zero, IntPtr.Zero, 0, 0, IntPtr.Zero, IntPtr.Zero, null, null);
                    installStarted = true;

                } else {
                    DialogResult result = DialogResult.Yes;
                    // The prompt appears only when no zip was unpacked in this run. After a zip
                    // was unpacked, result stays Yes and the cab installs without asking.
                    if (unzipInstallRc == UnzipInstallRc.none) {
                        result = MessageBox.Show(@"\Hard Disk\3Z Installer.cab detected.

Do you wish to install it?", "StartBRASATEC", MessageBoxButtons.YesNo, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button2);
                    }

                    if ((unzipInstallRc != UnzipInstallRc.none) || (result == DialogResult.Yes)){
                        bFileFound = true;
                        CreateProcess (WceLoadExe, "/noaskdest /noui /pbar " + "\"" + InstallCab1 + "\"", IntPtr.Zero, IntPtr.Zero, 0, 0, IntPtr.Zero, IntPtr.Zero, null, null);
                        installStarted = true;
                    }
                }
            }

            // The storage card cab is checked only when the hard disk cab was not started,
            // including when the user declined it.
            if (!bFileFound){
                for (int i = BatDetectDelay * 1000 / 250; i > 0; i-- ){
                    DirectoryInfo directoryInfo = new DirectoryInfo (AutoRunDir2);
                    if (directoryInfo.Exists){
                        fileInfo = new FileInfo(InstallCab2);
                        if (fileInfo.Exists){
                            DialogResult result;
                            result = MessageBox.Show(@"\Storage Card\3Z Installer.cab detected.

Do you wish to install it?", "StartBRASATEC", MessageBoxButtons.YesNo, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button2);
                            if (result == DialogResult.Yes){
                                CreateProcess (WceLoadExe, "/noaskdest /noui /pbar " + "\"" + InstallCab2 + "\"", IntPtr.Zero, IntPtr.Zero, 0, 0, IntPtr.Zero, IntPtr.Zero, null, null);
                                installStarted = true;
                            }
                            break;
                        }
                    }
                    Thread.Sleep (250);
                }
            }
            return installStarted ;
        }

        /// <summary>
        /// Unpacks the hard disk zip into DestinationFolder. If nothing was unpacked from it, it
        /// polls the storage card for a zip. In silent mode the hard disk zip is unpacked with no
        /// prompt and no progress window, and result stays No. The method then returns none, and
        /// CabInstall's silent branch does not look at that value.
        /// </summary>
        private UnzipInstallRc UnzipInstall (bool silentInstall, int BatDetectDelay)
        {
            int deleteFlag = 1 ;
            UnzipInstallRc unzipInstallRc = UnzipInstallRc.none ;

            FileInfo fileInfo = new FileInfo(InstallZip1);
            if (fileInfo.Exists){
                DialogResult result = DialogResult.No;
                if (silentInstall) {
                    UnzipFile(InstallZip1, DestinationFolder, deleteFlag);
                } else {
                    result = MessageBox.Show(@"\Hard Disk\3Z Installer.zip detected.

Do you wish to install it?", "StartBRASATEC", MessageBoxButtons.YesNo, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button2);
                }
                if (result == DialogResult.Yes){
                    // The progress window runs on its own thread, because UnzipFile blocks this
                    // thread until unpacking ends.
                    Thread thread = new Thread (new ThreadStart (unzipProgressThread));
                    thread.Start();
                    uint unzipOK = UnzipFile (InstallZip1, DestinationFolder, deleteFlag);
                    unzipProgressEnd (thread) ;
                    if (unzipOK == 0) {
                        unzipInstallRc = UnzipInstallRc.fromHardDisk;
                    }
                    else {
                        unzipInstallRc = UnzipInstallRc.corruptHardDisk;
                        // Only the hard disk copy is deleted on failure; a corrupt storage card
                        // zip is left in place.
                        System.IO.File.Delete(InstallZip1);
                        MessageBox.Show(@"\Hard Disk\3Z Installer.zip appears to be corrupted and cannot be installed.", "StartBRASATEC", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1);
                    }
                }
            }

            if (unzipInstallRc == UnzipInstallRc.none) {
                for (int i = BatDetectDelay * 1000 / 250; i > 0; i-- ){
                    DirectoryInfo directoryInfo = new DirectoryInfo (AutoRunDir2);
                    if (directoryInfo.Exists){
                        fileInfo = new FileInfo(InstallZip2);
                        if (fileInfo.Exists){
                            DialogResult result;
                            result = MessageBox.Show(@"\Storage Card\3Z Installer.zip detected.

Do you wish to install it?", "StartBRASATEC", MessageBoxButtons.YesNo, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button2);
                            if (result == DialogResult.Yes){
                                // The storage card zip is kept after unpacking.
                                deleteFlag = 0;
                                Thread thread = new Thread (new ThreadStart (unzipProgressThread));
                                thread.Start();
                                uint unzipOK = UnzipFile (InstallZip2, DestinationFolder, deleteFlag);
                                unzipProgressEnd (thread) ;
                                if (unzipOK == 0) {
                                    unzipInstallRc = UnzipInstallRc.fromStorageCard;
                                } else {
                                    unzipInstallRc = UnzipInstallRc.corruptStorageCard;
                                    MessageBox.Show(@"\Storage Card\3Z Installer.zip appears to be corrupted and cannot be installed.", "StartBRASATEC", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1);
                                }
                            }
                            break;
                        }
                    }
                    Thread.Sleep (250) ;
                }
            }
            
            return unzipInstallRc;
        }


        /// <summary>
        /// Shared between threads: the progress thread sets it, and unzipProgressEnd reads it and
        /// then clears it.
        /// </summary>
        private static unzipProgress unzipProgressForm ;

        /// <summary>
        /// Application.Run gives the window its own message loop on this thread and returns when
        /// the window closes.
        /// </summary>
        private static void unzipProgressThread ()
        {
            unzipProgressForm = new unzipProgress();
            Application.Run (unzipProgressForm);
        }

        // Ends the progress window on its own thread once the window exists, and waits for it: an
        // aborted thread leaves its window on the screen under Mono.
        private static void unzipProgressEnd (Thread thread)
        {
            while (thread.IsAlive && (unzipProgressForm == null || !unzipProgressForm.IsHandleCreated)){
                Thread.Sleep (10);
            }
            if (thread.IsAlive){
                // BeginInvoke runs Close on the window's own thread. Closing ends Application.Run
                // there, which lets Join return.
                unzipProgressForm.BeginInvoke (new MethodInvoker (unzipProgressForm.Close));
            }
            thread.Join ();
            // Cleared so that the wait loop on the next unzip waits for the new window.
            unzipProgressForm = null;
        }

        /// <summary>
        /// Order matters here. Settings are read before the install checks, which need
        /// BatDetectDelay. The timer starts only after the checks, so the countdown begins when
        /// they finish.
        /// </summary>
        private void StartBRASATEC_Load(object sender, System.EventArgs e) {
            int BatDetectDelay = 5 ;

            //set form to full size at (0,0)
            this.Left   = Screen.PrimaryScreen.WorkingArea.Left;
            this.Top    = Screen.PrimaryScreen.WorkingArea.Top;
            this.Width  = Screen.PrimaryScreen.WorkingArea.Width;
            this.Height = Screen.PrimaryScreen.WorkingArea.Height;



            // CreateSubKey opens the key or creates it. Only missing values are written, so values
            // already set on the device are kept.
            RegistryKey hk = Registry.LocalMachine.CreateSubKey (BRASATECSubKey);
            if (hk != null){
                if (hk.GetValue (DelayValueName) == null){
                    hk.SetValue(DelayValueName, 10);
                }
                if (hk.GetValue (MinDelayValueName) == null){
                    hk.SetValue(MinDelayValueName, 0);
                }
                if (hk.GetValue (BatDetectDelayValueName) == null){
                    hk.SetValue(BatDetectDelayValueName, BatDetectDelay);
                }
                if (hk.GetValue (ProcessValueName) == null){
                    hk.SetValue (ProcessValueName, @"\hard disk\system\Clk_It_S.exe");
                }
                if (hk.GetValue (ProcessValueName2) == null){
                    hk.SetValue (ProcessValueName2, @"");
                }
                if (hk.GetValue (DoStartProcess2) == null){
                    hk.SetValue (DoStartProcess2, 0);
                }

                // The casts expect DWORD values; a value stored under another type would throw
                // InvalidCastException here.
                m_secondsMinBeforeStart = (int) hk.GetValue (MinDelayValueName)  ;
                m_secondsBeforeStart = (int) hk.GetValue (DelayValueName)  ;
                BatDetectDelay = (int) hk.GetValue (BatDetectDelayValueName)  ;
                m_processPathName = hk.GetValue (ProcessValueName) as String ;
                m_processPathName2 = hk.GetValue (ProcessValueName2) as String ;
                m_doStartProcess2 = ((int)hk.GetValue (DoStartProcess2)) == 0 ? false : true  ;
                hk.Close();
            }

            // The three port writes run only if HeaterIO.Open succeeds, and the port is closed
            // straight afterwards.
            if (HeaterIO.Open())
            {
                HeaterIO.outp (HeaterIO.Htr_F_Res_Port, 0x0ff) ;
                HeaterIO.outp (HeaterIO.Htr_F_Res_Port, 0x000);
                HeaterIO.outp (HeaterIO.Ctrl_Port,HeaterIO.RD) ;
                HeaterIO.Close();
            }


            bool silentInstall = false;
            // A missing DoSilentInstall value reads as 0, so the install is not silent.
            hk = Registry.LocalMachine.OpenSubKey (BRASATECSubKey, true);
            if (hk != null){
                silentInstall = ((int)hk.GetValue (DoSilentInstall, 0)) == 0 ? false : true  ;
                hk.Close() ;
            }

            // Auto install 3Z Installer .zip/.cab, then run BRASATECAutoRun.bat
            if (CabInstall (BatDetectDelay, silentInstall) ||
                 AutoRun (BatDetectDelay)){
                Application.Exit();
                return;
            }

            // The silent flag is reset only on a run that launches nothing, so it stays set
            // through the run that starts a cab install.
            hk = Registry.LocalMachine.CreateSubKey (BRASATECSubKey);
            if (hk != null){
                hk.SetValue(DoSilentInstall, 0);
                hk.Close();
            }

            timer1.Enabled = true ;

            // Auto start app 2
            if (m_doStartProcess2){
                // The second process starts with an empty command line as soon as the form loads,
                // without waiting for the countdown.
                CreateProcess (m_processPathName2, "", IntPtr.Zero, IntPtr.Zero, 0, 0, IntPtr.Zero, IntPtr.Zero, null, null);
            }
        }

        /// <summary>
        /// Fires every 1000 ms. With a delay of 10, the label shows 10 down to 1 over ten ticks,
        /// and the eleventh tick starts the program. With a minimum delay of 3, Start stays
        /// disabled for three ticks and is enabled on the fourth.
        /// </summary>
        private void timer1_Tick(object sender, System.EventArgs e)
        {
            
            if (m_secondsMinBeforeStart > 0) {
                Start.Enabled = false;
                m_secondsMinBeforeStart--;
            }
            else {
                Start.Enabled = true;
            }

            if (m_secondsBeforeStart > 0){
                Message.Text = String.Format("Click-It will start in {0} seconds.", m_secondsBeforeStart--);
            }
            else {
                Message.Text = String.Format("Click-It is starting.");
                // Start_Click closes the form, so it runs at most once.
                Start_Click (null, null) ;
            }
        }

        private void Cancel_Click(object sender, System.EventArgs e)
        {
            this.Close() ;
            Application.Exit();
        }

        private void Start_Click(object sender, System.EventArgs e)
        {
            // When the checkbox is ticked, " /RXY " is passed as the command line of the main
            // process.
            if (ResetServoXY.Checked)
            CreateProcess (m_processPathName, " /RXY ", IntPtr.Zero, IntPtr.Zero, 0, 0, IntPtr.Zero, IntPtr.Zero, null, null);
            else 
            CreateProcess (m_processPathName, "", IntPtr.Zero, IntPtr.Zero, 0, 0, IntPtr.Zero, IntPtr.Zero, null, null);
            this.Close() ;
            Application.Exit();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose() ;
                }
            }
            base.Dispose (disposing) ;
        }

        /// <summary>
        /// Start begins disabled until timer1_Tick enables it. timer1 is set to one second but is
        /// not enabled here; Load enables it.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(StartBRASATEC));
            this.Cancel = new System.Windows.Forms.Button();
            this.timer1 = new System.Windows.Forms.Timer();
            this.Message = new System.Windows.Forms.Label();
            this.Start = new System.Windows.Forms.Button();
            this.ResetServoXY = new System.Windows.Forms.CheckBox();
            this.SuspendLayout();
            // 
            // Cancel
            // 
            this.Cancel.Location = new System.Drawing.Point(186, 52);
            this.Cancel.Name = "Cancel";
            this.Cancel.Size = new System.Drawing.Size(89, 24);
            this.Cancel.TabIndex = 5;
            this.Cancel.Text = "Cancel";
            this.Cancel.Click += new System.EventHandler(this.Cancel_Click);
            // 
            // timer1
            // 
            this.timer1.Interval = 1000;
            this.timer1.Tick += new System.EventHandler(this.timer1_Tick);
            // 
            // Message
            // 
            this.Message.Location = new System.Drawing.Point(3, 11);
            this.Message.Name = "Message";
            this.Message.Size = new System.Drawing.Size(348, 20);
            this.Message.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // Start
            // 
            this.Start.Enabled = false;
            this.Start.Location = new System.Drawing.Point(80, 52);
            this.Start.Name = "Start";
            this.Start.Size = new System.Drawing.Size(89, 24);
            this.Start.TabIndex = 7;
            this.Start.Text = "Start Now";
            this.Start.Click += new System.EventHandler(this.Start_Click);
            // 
            // ResetServoXY
            // 
            this.ResetServoXY.Location = new System.Drawing.Point(80, 82);
            this.ResetServoXY.Name = "ResetServoXY";
            this.ResetServoXY.Size = new System.Drawing.Size(195, 20);
            this.ResetServoXY.TabIndex = 11;
            this.ResetServoXY.Text = "Reset Servo Indexes";
            // 
            // StartBRASATEC
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.AutoScroll = true;
            this.ClientSize = new System.Drawing.Size(354, 106);
            this.ControlBox = false;
            this.Controls.Add(this.ResetServoXY);
            this.Controls.Add(this.Start);
            this.Controls.Add(this.Message);
            this.Controls.Add(this.Cancel);
            this.Icon = ((System.Drawing.Icon) (resources.GetObject("$this.Icon")));
            this.Name = "StartBRASATEC";
            this.Text = "Zalbefen 3Z Printer Autostart";
            this.Load += new System.EventHandler(this.StartBRASATEC_Load);
            this.ResumeLayout(false);

        }

    } // public class StartBRASATEC : System.Windows.Forms.Form       

}
