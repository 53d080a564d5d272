using System;
using System.Diagnostics;
using System.IO;
using System.Net;
using System.Net.Sockets;
using Xunit;

namespace Tests
{
    /// <summary>RemoteDiag started as on the machine, with the log server of 006 beside it, driven by the client stand-in.</summary>
    public class RemoteDiagTests : IDisposable
    {
        private const string Key = "SOFTWARE\\Zalbefen\\BRASATEC";
        private readonly Machine m = new Machine();

        public RemoteDiagTests()
        {
            m.SetValues(true, Key + "\\Logger", "FileName", m.PathOf("log"), "workingFileName", m.PathOf("log_1.txt"));
            m.SetValues(true, Key + "\\Register", "SerialNumber", "4711");
            m.SetValues(true, Key + "\\RemoteDiag", "RemotePort", 65270, "GuiPort", 65271);
            m.Start("LogServer");
            Assert.True(Machine.WaitFor(() => Machine.UdpPortTaken(61453)));
            m.Start("RemoteDiag");
            Assert.True(Machine.WaitFor(() => m.Read("log_1.txt").Contains("RemoteDiag starting on port 65270")));
            Directory.CreateDirectory(m.PathOf("disk/sub"));
            File.WriteAllText(m.PathOf("disk/a.txt"), "hello");
            Directory.CreateDirectory(m.PathOf("recv"));
        }

        public void Dispose()
        {
            m.Dispose();
        }

        private string Client(params string[] args)
        {
            Process p = new Process();
            p.StartInfo = new ProcessStartInfo("mono", "\"" + Machine.Program("RemoteDiagClient") + "\" --port 65270 \"" + string.Join("\" \"", args) + "\"");
            p.StartInfo.UseShellExecute = false;
            p.StartInfo.RedirectStandardOutput = true;
            p.Start();
            string output = p.StandardOutput.ReadToEnd();
            p.WaitForExit();
            return output;
        }

        [Fact]
        public void SendInfoAnswersSerialVersionHealthAndState()
        {
            Assert.Equal("CmdSendInfo sn:4711 version:1.0.0.0 health:0 state:0\n", Client("info"));
        }

        [Fact]
        public void DirectoriesAreListedCreatedRenamedAndDeleted()
        {
            Assert.Contains("  " + m.PathOf("disk/sub") + "\n", Client("dir", m.PathOf("disk")));
            Client("mkdir", m.PathOf("disk/new"));
            Client("mvdir", m.PathOf("disk/new"), m.PathOf("disk/moved"));
            Assert.True(Directory.Exists(m.PathOf("disk/moved")) && !Directory.Exists(m.PathOf("disk/new")));
            File.WriteAllText(m.PathOf("disk/moved/inner.txt"), "x");
            Client("rmdir", m.PathOf("disk/moved"));
            Assert.False(Directory.Exists(m.PathOf("disk/moved")));
        }

        [Fact]
        public void FilesAreListedWithTimeAndSizeRenamedAndDeleted()
        {
            File.SetLastWriteTime(m.PathOf("disk/a.txt"), new DateTime(2026, 1, 2, 3, 4, 5));
            Assert.Contains("  " + m.PathOf("disk/a.txt") + "\t2026-01-02 03:04:05\t5\t0\n", Client("files", m.PathOf("disk")));
            Client("mv", m.PathOf("disk/a.txt"), m.PathOf("disk/b.txt"));
            Assert.Equal("hello", m.Read("disk/b.txt"));
            Client("rm", m.PathOf("disk/b.txt"));
            Assert.False(File.Exists(m.PathOf("disk/b.txt")));
        }

        [Fact]
        public void FilesAndFoldersAreCopiedToTheRemoteSideAndACopyCanBeCancelled()
        {
            byte[] big = new byte[100000];
            new Random(1).NextBytes(big);
            File.WriteAllBytes(m.PathOf("disk/sub/big.bin"), big);
            Assert.Contains("received " + m.PathOf("recv/a.txt") + " 5", Client("copy", m.PathOf("disk/a.txt"), m.PathOf("recv")));
            Client("copydir", m.PathOf("disk"), m.PathOf("recv"));
            Assert.Equal(big, File.ReadAllBytes(m.PathOf("recv/big.bin")));

            File.Delete(m.PathOf("recv/big.bin"));
            string cancelled = Client("copy", m.PathOf("disk/sub/big.bin"), m.PathOf("recv"), "--cancel-after", "2");
            Assert.Contains("file transfer sd_file_blk_BlockType_Error", cancelled);
            Assert.Equal(2 * 4096, new FileInfo(m.PathOf("recv/big.bin")).Length);

            // a block asked for again is sent again; a file that cannot be read is never begun
            File.Delete(m.PathOf("recv/a.txt"));
            string again = Client("copy", m.PathOf("disk/a.txt"), m.PathOf("recv"), "--nak", "1");
            Assert.Contains("nak 1", again);
            Assert.Contains("received " + m.PathOf("recv/a.txt") + " 5", again);
            Assert.Equal("hello", m.Read("recv/a.txt"));
            string missing = Client("copy", m.PathOf("disk/missing.txt"), m.PathOf("recv"));
            Assert.Contains("file transfer sd_file_blk_BlockType_Error", missing);
            Assert.False(File.Exists(m.PathOf("recv/missing.txt")));
        }

        /// <summary>A controller command frame (EZPDatastore.CmdWrapper) of 36 bytes, in hex.</summary>
        private static string Frame(int command)
        {
            return "55AA5500240000000000000000000000000000000000000000000000000000000" + command + "000000";
        }

        [Fact]
        public void GuiFramesReachTheControllerThroughTheRelayOnly()
        {
            Process controller = m.Start("Controller", "--port 65271 --init-seconds 1");
            System.Text.StringBuilder said = new System.Text.StringBuilder();
            controller.OutputDataReceived += (s, e) => { lock (said) said.AppendLine(e.Data); };
            controller.BeginOutputReadLine();
            Func<string> Said = () => { lock (said) return said.ToString(); };
            Assert.True(Machine.WaitFor(() => Said().Contains("state idle")));

            // a frame while no relay is connected is dropped, not delivered to the next relay
            Client("raw", "31000000010000002400000001" + Frame(2));
            string answers = Client("gui", Frame(0), "3");
            Assert.Equal(3, answers.Split(new[] { "Gui 55AA5500" }, StringSplitOptions.None).Length - 1);
            Assert.True(Machine.WaitFor(() => Said().Contains("command NoOp")), Said());
            Assert.DoesNotContain("EnterStandby", Said());

            Client("gui", Frame(2), "3");
            Assert.True(Machine.WaitFor(() => Said().Contains("state standby")), Said());
        }

        [Fact]
        public void TheRelayJoinsTheGuiAgainWhenItWasAwayAtTheReconnect()
        {
            TcpListener gui = new TcpListener(IPAddress.Loopback, 65271);
            gui.Start();
            using (Socket remote = new Socket(AddressFamily.InterNetwork, SocketType.Stream, ProtocolType.Tcp))
            {
                remote.Connect(IPAddress.Loopback, 65270);
                remote.Send(Hex("0e0000000100000001000000" + "0002")); // ConnectGUI
                Socket first = gui.AcceptSocket();
                gui.Stop();
                first.Close();
                Assert.True(Machine.WaitFor(() => m.Read("log_1.txt").Contains("RemoteGuiIO.Start Exception")));

                gui = new TcpListener(IPAddress.Loopback, 65271);
                gui.Start();
                remote.Send(Hex("31000000010000002400000001" + Frame(2)));
                Assert.True(Machine.WaitFor(() => gui.Pending()));
                using (Socket second = gui.AcceptSocket())
                {
                    byte[] frame = new byte[36];
                    second.ReceiveTimeout = 5000;
                    Assert.Equal(36, second.Receive(frame));
                    Assert.Equal(Hex(Frame(2)), frame);
                }
                gui.Stop();
            }
        }

        private static byte[] Hex(string hex)
        {
            byte[] bytes = new byte[hex.Length / 2];
            for (int i = 0; i < bytes.Length; i++)
                bytes[i] = Convert.ToByte(hex.Substring(2 * i, 2), 16);
            return bytes;
        }

        [Fact]
        public void RegistryValuesAreReadCreatedModifiedDeletedAndReloaded()
        {
            string key = "HKLM\\" + Key + "\\Register";
            Assert.Contains("ValueString SerialNumber = 4711", Client("reg", key));
            Assert.Contains("ValueDWord Count = 7", Client("regset", key, "Count", "dword", "7"));
            Assert.Contains("ValueDWord Count = 8", Client("regset", key, "Count", "dword", "8"));
            Assert.DoesNotContain("Count", Client("regdel", key, "Count"));
            Client("regset", key + "\\Old", "Count", "dword", "1");
            Assert.Contains("Registry " + key + "\\Old", Client("regdel", key + "\\Old"));
            Assert.DoesNotContain("Old", Client("reg", key));

            Client("regset", "HKLM\\" + Key + "\\Logger", "Level", "string", "Debug");
            Client("reload");
            Client("info");
            Assert.True(Machine.WaitFor(() => m.Read("log_1.txt").Contains("Debug RemoteGuiIO.Stop")));
        }

        [Fact]
        public void ProcessesAreListedStartedAndTerminated()
        {
            File.WriteAllText(m.PathOf("started.sh"), "#!/bin/sh\ntouch \"$1\"\n");
            Process.Start("chmod", "+x " + m.PathOf("started.sh")).WaitForExit();
            Client("start", m.PathOf("started.sh") + " " + m.PathOf("started"));
            Assert.True(Machine.WaitFor(() => File.Exists(m.PathOf("started"))));

            Process sleeper = Process.Start("sleep", "60");
            Assert.Contains("  " + sleeper.Id + " sleep ", Client("ps"));
            Client("kill", sleeper.Id.ToString());
            Assert.True(sleeper.WaitForExit(5000));
        }

        [Fact]
        public void RebootAndUpgradeAreAskedOfTheDeviceAndCloseEndsTheSession()
        {
            Assert.Contains("UpgradeState_VerificationFailed", Client("upgrade", m.PathOf("missing.cab")));
            string upgrade = Client("upgrade", m.PathOf("disk/a.txt"));
            Assert.Contains("UpgradeState_FileVerified", upgrade);
            Assert.Contains("UpgradeState_Reboot", upgrade);
            Client("reboot");
            Assert.Equal("closed\n", Client("close"));
            Assert.True(Machine.WaitFor(() => m.Read("log_1.txt").Contains("Device.InstallUpgrade: install of " + m.PathOf("disk/a.txt"))));
            Assert.Contains("Device.Reboot: reboot asked", m.Read("log_1.txt"));
        }

        [Fact]
        public void LogLinesReachTheLogServer()
        {
            Client("info");
            Assert.True(Machine.WaitFor(() => m.Read("log_1.txt").Contains(" Info  RemoteConnMgr CmdSendInfo")));
        }

        [Fact]
        public void MalformedPacketsAreRefusedAndTheProgramGoesOn()
        {
            // a header whose lengths disagree, then a packet of an unknown type
            Client("raw", "0e00000001000000000000000900");
            Client("raw", "0d000000010000000000000009");
            Assert.True(Machine.WaitFor(() => m.Read("log_1.txt").Contains("Error RemoteConnMgr malformed packet: length 14 data length 0")));
            Assert.True(Machine.WaitFor(() => m.Read("log_1.txt").Contains("Warn  RemoteConnMgr unknown packet type 9")));
            Assert.StartsWith("CmdSendInfo sn:4711", Client("info"));
        }
    }
}
