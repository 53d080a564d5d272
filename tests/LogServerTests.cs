/*
 * Runs each UDP log server as a separate process in a fresh Machine and checks the files and
 * registry values it leaves there. StartServer writes the Logger settings into the hive the
 * program reads, starts the program, and waits until it has logged its start line and bound the
 * log port. Only then does a test send datagrams with SendLog, whose first byte selects the
 * command. Each theory runs once per server program. The assembly attribute turns off parallel
 * runs across the whole test assembly, since every test binds the same UDP port and some set
 * process-wide environment variables.
 */
using System.Diagnostics;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Tests
{
    /// <summary>The two UDP log servers, each started as on the machine: 004 keeps its settings
    /// in HKCU and prefixes the sender, 006 keeps them in HKLM.</summary>
    public class LogServerTests
    {
        private const string Logger = "SOFTWARE\\Zalbefen\\BRASATEC\\Logger";

        /// <summary>
        /// Only LogServer keeps its settings in HKLM; LogServerR uses HKCU.
        /// </summary>
        private static bool InHklm(string program) { return program == "LogServer"; }

        /// <summary>Points the logs at the machine's folder, starts the server and waits for its first line.</summary>
        private static Process StartServer(Machine m, string program, params object[] settings)
        {
            // Both log file names are pointed into the machine folder before the start, so the
            // working log is log_1.txt there.
            m.SetValues(InHklm(program), Logger, "FileName", m.PathOf("log"), "workingFileName", m.PathOf("log_1.txt"));
            if (settings.Length > 0)
                m.SetValues(InHklm(program), Logger, settings);
            Process p = m.Start(program);
            Assert.True(Machine.WaitFor(() => m.Read("log_1.txt").Contains("Starting log server")));
            // The port wait keeps the first datagram from reaching a port not yet bound, where it
            // would be dropped.
            Assert.True(Machine.WaitFor(() => Machine.UdpPortTaken(61453)));
            return p;
        }

        [Theory]
        [InlineData("LogServerR", "127.0.0.1 hello from the GUI")]
        [InlineData("LogServer", "\nhello from the GUI")]
        public void DatagramIsAppendedToTheWorkingLog(string program, string expected)
        {
            using (Machine m = new Machine())
            {
                StartServer(m, program);
                Machine.SendLog(0, "hello from the GUI");
                Assert.True(Machine.WaitFor(() => m.Read("log_1.txt").Contains(expected)), m.Read("log_1.txt"));
            }
        }

        [Theory]
        [InlineData("LogServerR")]
        [InlineData("LogServer")]
        public void PastMaxSizeTheLogMovesOnAndWrapsAtMaxLogFiles(string program)
        {
            using (Machine m = new Machine())
            {
                // With MaxSize 150 and MaxLogFiles 2, one 150-character message pushes file 1 past
                // the limit, so CurrentLogNumber becomes 2. Another 150 characters move on from 2
                // back to 1.
                StartServer(m, program, "MaxSize", 150, "MaxLogFiles", 2);
                Machine.SendLog(0, new string('a', 150));
                Assert.True(Machine.WaitFor(() => m.GetValue(InHklm(program), Logger, "CurrentLogNumber") == "2"));
                Machine.SendLog(0, "second file");
                Assert.True(Machine.WaitFor(() => m.Read("log_2.txt").Contains("second file")));
                Machine.SendLog(0, new string('b', 150));
                Assert.True(Machine.WaitFor(() => m.GetValue(InHklm(program), Logger, "CurrentLogNumber") == "1"));
                Machine.SendLog(0, "first again");
                Assert.True(Machine.WaitFor(() => m.Read("log_1.txt").Contains("first again")));
                // The start line is gone from log_1.txt, so on wrapping the file is begun afresh
                // instead of appended to.
                Assert.DoesNotContain("Starting log server", m.Read("log_1.txt"));
            }
        }

        [Theory]
        [InlineData("LogServerR")]
        [InlineData("LogServer")]
        public void CommandOneReloadsTheSettingsAndCommandTwoStopsTheServer(string program)
        {
            using (Machine m = new Machine())
            {
                Process p = StartServer(m, program);
                m.SetValues(InHklm(program), Logger, "Level", "Debug");
                // Command 1 rereads the settings, so the Debug level written just before takes
                // effect; the Debug line written as the server stops proves it.
                Machine.SendLog(1, "reload");
                Assert.True(Machine.WaitFor(() => m.Read("log_1.txt").Contains("reload")));
                Assert.DoesNotContain("LC_LoadConfig", m.Read("log_1.txt"));
                Machine.SendLog(2, "stop");
                Assert.True(p.WaitForExit(15000));
                Assert.Contains("Debug LogServer.LogHandle LC_Terminate", m.Read("log_1.txt"));
            }
        }

        [Theory]
        [InlineData("LogServerR")]
        [InlineData("LogServer")]
        public void SecondInstanceTellsTheRunningOneAndExits(string program)
        {
            using (Machine m = new Machine())
            {
                Process first = StartServer(m, program);
                Process second = m.Start(program);
                Assert.True(second.WaitForExit(15000));
                // The running instance is expected to write the refusal. The second instance exits
                // within 15 seconds while the first keeps running.
                Assert.True(Machine.WaitFor(() => m.Read("log_1.txt").Contains("Error Click-It Log Server already running... terminating this instance")));
                Assert.False(first.HasExited);
            }
        }

        [Theory]
        [InlineData("LogServerR")]
        [InlineData("LogServer")]
        public void IncludeIdsAddsProcessAndThreadIdsAndWriteConsoleEchoes(string program)
        {
            using (Machine m = new Machine())
            {
                Process p = StartServer(m, program, "IncludeIds", 1, "WriteConsole", 1);
                string first = m.Read("log_1.txt");
                // The process id is formatted as lower-case hex, right-aligned in eight
                // characters: id 4660 appears as four spaces followed by 1234.
                Assert.Contains(string.Format(" Info [{0,8:x}:", p.Id), first);
                Assert.Matches(@"\[ *[0-9a-f]+: *[0-9a-f]+\] Starting log server", first);
                Machine.SendLog(2, "stop");
                Assert.True(p.WaitForExit(15000));
                // Standard output is read only after exit, and the echoed start line must appear
                // in it.
                Assert.Contains("Starting log server", p.StandardOutput.ReadToEnd());
            }
        }

        [Fact]
        public void NewLogStartsWithTheHeaderAndErrorLinesAreTrackedAndCounted()
        {
            using (Machine m = new Machine())
            {
                m.SetValues(true, "SOFTWARE\\Zalbefen\\BRASATEC\\Register", "ModelType", "Z400", "SerialNumber", "SN123");
                // Tracking is on with an interval of 0, and the error files point into the machine
                // folder.
                m.SetValues(true, Logger, "enableTracking", 1, "ErrorLogInterval", 0,
                    "ErrorFileName", m.PathOf("err"), "workingErrorFileName", m.PathOf("err_1.txt"));
                // A counts file left from before the start is expected to be kept as
                // ErrorCounts.old.csv.
                System.IO.File.WriteAllText(m.PathOf("\\Hard Disk\\System\\ErrorCounts.csv"), "old counts");
                StartServer(m, "LogServer");
                // The new log begins with the Register values, one name = value line each.
                Assert.StartsWith("ModelType = Z400\nSerialNumber = SN123\n", m.Read("log_1.txt"));
                Assert.Equal("old counts", m.Read("\\Hard Disk\\System\\ErrorCounts.old.csv"));

                Machine.SendLog(0, "2026/12/14 10:00:00 Error TankEmpty build tank");
                Machine.SendLog(0, "2026/12/14 10:00:01  Info not an error");
                Machine.SendLog(0, "2026/12/14 10:00:02 Error TankEmpty again");
                // Only lines with the Error level are tracked: two lines with the same tag give a
                // count of 2, and the Info line stays out of the error file.
                Assert.True(Machine.WaitFor(() => m.Read("\\Hard Disk\\System\\ErrorCounts.csv").Contains("TankEmpty, 2")),
                    m.Read("\\Hard Disk\\System\\ErrorCounts.csv"));
                string errors = m.Read("err_1.txt");
                Assert.Contains("Error TankEmpty build tank", errors);
                Assert.DoesNotContain("not an error", errors);
            }
        }
    }
}
