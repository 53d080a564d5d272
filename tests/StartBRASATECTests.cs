/*
 * Drives the launcher form through its Load handler, timer ticks and buttons, each test in a fresh
 * machine folder, then checks what the form left behind: seeded registry settings, files unpacked
 * from a zip or CAB, a batch file's copies, the reset pulse in the board file, and the arguments
 * the started script wrote to started.txt. The static constructor points the registry at a
 * temporary store once. Each instance constructor clears the settings key and makes the hard disk
 * folder and two executable scripts, and Dispose restores the working directory. Tests write
 * settings before the form is created or loaded so the form reads them during Load.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Windows.Forms;
using Microsoft.Win32;
using Xunit;

namespace Tests
{
    /// <summary>
    /// The launcher's form, loaded as Program.Main loads it, on a machine folder of its own: the
    /// CE paths (\Hard Disk\..., \Storage Card\...) are literal names in that folder, and the
    /// program it starts is a script that notes its arguments.
    /// </summary>
    public class StartBRASATECTests : IDisposable
    {
        /// <summary>
        /// A new GUID per run, so settings written by one run never carry over to the next.
        /// </summary>
        private static readonly string s_registry = Path.Combine(Path.GetTempPath(), "startbrasatec-reg-" + Guid.NewGuid().ToString("N"));
        private readonly Machine m_machine = new Machine();
        private readonly string m_oldDir = Environment.CurrentDirectory;
        private Form m_form;

        static StartBRASATECTests()
        {
            // Runs once, before any test's constructor touches Registry.LocalMachine.
            Environment.SetEnvironmentVariable("MONO_REGISTRY_PATH", s_registry);
        }

        public StartBRASATECTests()
        {
            // Changed first, so every relative path below, including the CE-style names with
            // backslashes, lands inside the machine folder; Dispose restores it from m_oldDir.
            Environment.CurrentDirectory = m_machine.Dir;
            // The heater test reads its reset pulse back from SPI1.board in this folder.
            Environment.SetEnvironmentVariable("HEATER_BOARD", m_machine.PathOf("SPI1.board"));
            // Passing false means no error when the key is absent. Every test starts without
            // settings, so the form seeds its defaults.
            Registry.LocalMachine.DeleteSubKeyTree("SOFTWARE\\Zalbefen\\BRASATEC", false);
            Directory.CreateDirectory("\\Hard Disk\\");
            // Each start appends the script's path and its arguments in brackets. For example,
            // prog.sh started with /RXY adds "<path> [/RXY]", which tells a test which program ran
            // and how.
            File.WriteAllText("prog.sh", "#!/bin/sh\necho \"$0 [$*]\" >> started.txt\n");
            File.Copy("prog.sh", "prog2.sh");
            // Waited for, so both scripts are executable before any test loads the form.
            Process.Start("chmod", "+x prog.sh prog2.sh").WaitForExit();
        }

        public void Dispose()
        {
            // Null when a test ended before it created a form.
            if (m_form != null)
                m_form.Dispose();
            Environment.CurrentDirectory = m_oldDir;
            m_machine.Dispose();
        }

        private static void Settings(params object[] nameValuePairs)
        {
            // Pairs are name then value. SetValue picks the kind from the runtime type, so an int
            // such as 0 or 1 is stored as a DWORD.
            using (RegistryKey k = Registry.LocalMachine.CreateSubKey("SOFTWARE\\Zalbefen\\BRASATEC"))
                for (int i = 0; i < nameValuePairs.Length; i += 2)
                    k.SetValue((string)nameValuePairs[i], nameValuePairs[i + 1]);
        }

        /// <summary>Loads the form with the program to start and no wait for a storage card; answers its message boxes.</summary>
        private List<string> Load(params string[] answers)
        {
            // A zero detection delay keeps the storage-card waits from holding up every load.
            Settings("AutoStartProcessToStart", m_machine.PathOf("prog.sh"), "BatDetectDelaySeconds", 0);
            m_form = (Form)Gui.New("StartBRASATEC", "StartBRASATEC.StartBRASATEC");
            // Returns the texts of the message boxes raised during Load, in order, each answered
            // with the next entry of answers.
            return Gui.Answering(() => Gui.Raise(m_form, "StartBRASATEC_Load"), answers);
        }

        private string Started()
        {
            // Gives the script up to 3000 ms to write its line. CancelStartsNothing then expects
            // the empty string, meaning nothing ran.
            Machine.WaitFor(() => File.Exists("started.txt"), 3000);
            return m_machine.Read("started.txt");
        }

        private static byte[] Zip(params string[] nameThenContent)
        {
            MemoryStream ms = new MemoryStream();
            // The archive is disposed before ToArray so that its central directory has been
            // written; reading ms inside the using would give an incomplete zip.
            using (System.IO.Compression.ZipArchive zip = new System.IO.Compression.ZipArchive(ms, System.IO.Compression.ZipArchiveMode.Create))
                for (int i = 0; i < nameThenContent.Length; i += 2)
                    using (StreamWriter w = new StreamWriter(zip.CreateEntry(nameThenContent[i]).Open()))
                        w.Write(nameThenContent[i + 1]);
            return ms.ToArray();
        }

        /// <summary>A CAB made with Debian's gcab holding one file.</summary>
        private void Cab(string cabName, string file, string content)
        {
            Directory.CreateDirectory("cabsrc");
            File.WriteAllText(Path.Combine("cabsrc", file), content);
            // Passing -n stores the entry without its cabsrc folder, so the CAB holds just the
            // file name.
            Process p = Process.Start(new ProcessStartInfo("gcab", "-c -n cab.tmp cabsrc/" + file) { UseShellExecute = false });
            p.WaitForExit();
            // Built under a plain name, then moved, so the CAB can get a name with spaces or a
            // CE-style path.
            File.Move("cab.tmp", cabName);
        }

        [Fact]
        public void FirstStartSeedsTheSettingsAndTheCountdownStartsTheProgram()
        {
            Gui.OnThread(() =>
            {
                // The first load finds no AutoStartDelaySeconds and seeds it as 10.
                Load();
                using (RegistryKey k = Registry.LocalMachine.OpenSubKey("SOFTWARE\\Zalbefen\\BRASATEC"))
                    Assert.Equal(10, k.GetValue("AutoStartDelaySeconds"));
                // A delay of 1 with a new form means two ticks reach zero. The first tick shows 1
                // second left and the second starts the program.
                Settings("AutoStartDelaySeconds", 1);
                m_form = (Form)Gui.New("StartBRASATEC", "StartBRASATEC.StartBRASATEC");
                Gui.Raise(m_form, "StartBRASATEC_Load");
                Label message = Gui.Get<Label>(m_form, "Message");
                Gui.Raise(m_form, "timer1_Tick");
                Assert.Equal("Click-It will start in 1 seconds.", message.Text);
                Assert.False(File.Exists("started.txt"));
                Gui.Raise(m_form, "timer1_Tick");
                Assert.Equal("Click-It is starting.", message.Text);
                // No arguments were passed, so the brackets are empty.
                Assert.Equal(m_machine.PathOf("prog.sh") + " []\n", Started());
                Assert.True(m_form.IsDisposed);
            });
        }

        [Fact]
        public void StartNowWithResetServoIndexesPassesRXY()
        {
            Gui.OnThread(() =>
            {
                Load();
                // Checked before Start_Click, so the form passes /RXY to the program.
                Gui.Get<CheckBox>(m_form, "ResetServoXY").Checked = true;
                Gui.Raise(m_form, "Start_Click");
                Assert.Equal(m_machine.PathOf("prog.sh") + " [/RXY]\n", Started());
            });
        }

        [Fact]
        public void CancelStartsNothing()
        {
            Gui.OnThread(() =>
            {
                Load();
                Gui.Raise(m_form, "Cancel_Click");
                Assert.True(m_form.IsDisposed);
                // The empty string means no start line was written within the three-second wait.
                Assert.Equal("", Started());
            });
        }

        [Fact]
        public void ZipOnTheHardDiskIsUnpackedAfterThePromptAndDeleted()
        {
            Gui.OnThread(() =>
            {
                // with a large entry the unzip outlasts the progress window's start
                System.Text.StringBuilder large = new System.Text.StringBuilder();
                Random random = new Random(1);
                // Each step adds 8 hex digits, so this runs about 2,000,000 times. Seed 1 makes
                // the content the same on every run.
                while (large.Length < 16000000)
                    large.Append(random.Next().ToString("x8"));
                File.WriteAllBytes("\\Hard Disk\\3Z Installer.zip", Zip("app.txt", "new version", "large.txt", large.ToString()));
                List<string> seen = Load("Yes");
                // The first box is the zip prompt, answered Yes.
                Assert.Contains("3Z Installer.zip detected.", seen[0]);
                Assert.Equal("new version", m_machine.Read("\\Hard Disk\\app.txt"));
                Assert.False(File.Exists("\\Hard Disk\\3Z Installer.zip"));
                // the progress window is gone once the unzip has ended
                foreach (Form f in Application.OpenForms)
                    Assert.NotEqual("unzipProgress", f.GetType().Name);
            });
        }

        [Fact]
        public void CorruptZipGivesItsMessageAndIsDeleted()
        {
            Gui.OnThread(() =>
            {
                File.WriteAllText("\\Hard Disk\\3Z Installer.zip", "not a zip");
                // Yes answers the prompt and OK answers the corruption message, which is the
                // second box.
                List<string> seen = Load("Yes", "OK");
                Assert.Equal(@"\Hard Disk\3Z Installer.zip appears to be corrupted and cannot be installed.", seen[1]);
                Assert.False(File.Exists("\\Hard Disk\\3Z Installer.zip"));
            });
        }

        [Fact]
        public void ZipOnTheStorageCardIsUnpackedAndKept()
        {
            Gui.OnThread(() =>
            {
                Directory.CreateDirectory("\\Storage Card");
                File.WriteAllBytes("\\Storage Card\\3Z Installer.zip", Zip("app.txt", "from the card"));
                // Set to 1 here, unlike in Load, so the waits on the card actually run.
                Settings("AutoStartProcessToStart", m_machine.PathOf("prog.sh"), "BatDetectDelaySeconds", 1);
                m_form = (Form)Gui.New("StartBRASATEC", "StartBRASATEC.StartBRASATEC");
                // The zip prompt, then the CAB and batch file waits find nothing more on the card.
                Assert.Contains("3Z Installer.zip detected.", Gui.Answering(() => Gui.Raise(m_form, "StartBRASATEC_Load"), "Yes")[0]);
                Assert.Equal("from the card", m_machine.Read("\\Hard Disk\\app.txt"));
                Assert.True(File.Exists("\\Storage Card\\3Z Installer.zip"));
            });
        }

        [Fact]
        public void SilentInstallUnpacksTheZipAndInstallsItsCabWithoutPrompts()
        {
            Gui.OnThread(() =>
            {
                Cab("inner.cab", "app.txt", "silent version");
                // The CAB goes into the zip under the installer's CAB name, so the silent install
                // finds it once the zip is unpacked.
                using (System.IO.Compression.ZipArchive zip = System.IO.Compression.ZipFile.Open("\\Hard Disk\\3Z Installer.zip", System.IO.Compression.ZipArchiveMode.Create))
                    System.IO.Compression.ZipFileExtensions.CreateEntryFromFile(zip, "inner.cab", "3Z Installer.cab");
                Settings("DoSilentInstall", 1);
                // No boxes appear, so the Yes answer is never used.
                Assert.Empty(Load("Yes"));
                // The CAB install may finish after Load returns, so the test polls for the file.
                Assert.True(Machine.WaitFor(() => m_machine.Read("\\Hard Disk\\app.txt") == "silent version"));
                Assert.False(File.Exists("\\Hard Disk\\3Z Installer.zip"));
            });
        }

        [Fact]
        public void CabOnTheHardDiskIsInstalled()
        {
            Gui.OnThread(() =>
            {
                Cab("\\Hard Disk\\3Z Installer.cab", "app.txt", "cab version");
                List<string> seen = Load("Yes");
                Assert.Contains("3Z Installer.cab detected.", seen[0]);
                Assert.True(Machine.WaitFor(() => m_machine.Read("\\Hard Disk\\app.txt") == "cab version"));
            });
        }

        [Fact]
        public void AutoRunBatchFileIsRun()
        {
            Gui.OnThread(() =>
            {
                // The first copy names a missing file, so b.txt appears only if the batch run goes
                // on past that failing line.
                File.WriteAllText("\\Hard Disk\\BRASATECAutoRun.bat", "@echo off\r\nrem update\r\ncopy \"\\Hard Disk\\missing.txt\" \"\\Hard Disk\\c.txt\"\r\ncopy \"\\Hard Disk\\a.txt\" \"\\Hard Disk\\b.txt\"\r\n");
                File.WriteAllText("\\Hard Disk\\a.txt", "copied");
                List<string> seen = Load("Yes");
                Assert.Contains("BRASATECAutoRun.bat detected.", seen[0]);
                Assert.True(Machine.WaitFor(() => m_machine.Read("\\Hard Disk\\b.txt") == "copied"));
            });
        }

        [Fact]
        public void SecondProgramStartsWhenDoStartProcess2IsSet()
        {
            Gui.OnThread(() =>
            {
                // Written before Load, which writes only the first program path and the detection
                // delay.
                Settings("AutoStartProcessToStart2", m_machine.PathOf("prog2.sh"), "DoStartProcess2", 1);
                Load();
                Assert.Equal(m_machine.PathOf("prog2.sh") + " []\n", Started());
            });
        }

        [Fact]
        public void HeaterFaultResetPulseReachesTheBoardAndStaleFilesAreDeleted()
        {
            Gui.OnThread(() =>
            {
                File.WriteAllText("\\Hard Disk\\RemoteDiag.exe.x", "stale");
                File.WriteAllText("\\Hard Disk\\s3c6410_iic.dll.x", "stale");
                Load();
                // The pulse leaves 1 as the first four-byte unsigned value in the board file.
                Assert.Equal(1u, BitConverter.ToUInt32(File.ReadAllBytes("SPI1.board"), 0));
                // The .x leftovers on the hard disk are removed during Load.
                Assert.False(File.Exists("\\Hard Disk\\RemoteDiag.exe.x"));
                Assert.False(File.Exists("\\Hard Disk\\s3c6410_iic.dll.x"));
            });
        }
    }
}
