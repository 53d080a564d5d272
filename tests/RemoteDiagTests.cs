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
        }

        [Fact]
        public void GuiFramesAreRelayedAfterConnectGuiUntilDisconnectGui()
        {
            TcpListener controller = new TcpListener(IPAddress.Loopback, 65271);
            controller.Start();
            byte[] got = new byte[12];
            System.Threading.Thread peer = new System.Threading.Thread(() =>
            {
                using (Socket s = controller.AcceptSocket())
                {
                    s.Receive(got);
                    s.Send(new byte[] { 0x55, 0xAA, 0x55, 0x00, 12, 0, 0, 0, (byte)'P', (byte)'O', (byte)'N', (byte)'G' });
                    s.Receive(new byte[1]);
                }
            });
            peer.Start();
            Assert.Equal("Gui 55AA55000C000000504F4E47\n", Client("gui", "55AA55000C00000050494E47"));
            Assert.True(peer.Join(10000), "DisconnectGUI closes the relay's connection");
            controller.Stop();
            Assert.Equal("PING", System.Text.Encoding.ASCII.GetString(got, 8, 4));
        }

        [Fact]
        public void RegistryValuesAreReadCreatedModifiedDeletedAndReloaded()
        {
            string key = "HKLM\\" + Key + "\\Register";
            Assert.Contains("ValueString SerialNumber = 4711", Client("reg", key));
            Assert.Contains("ValueDWord Count = 7", Client("regset", key, "Count", "dword", "7"));
            Assert.Contains("ValueDWord Count = 8", Client("regset", key, "Count", "dword", "8"));
            Assert.DoesNotContain("Count", Client("regdel", key, "Count"));

            Client("regset", "HKLM\\" + Key + "\\Logger", "Level", "string", "Debug");
            Client("reload");
            Client("info");
            Assert.True(Machine.WaitFor(() => m.Read("log_1.txt").Contains("Debug RemoteGuiIO.Stop")));
        }

        [Fact]
        public void ProcessesAreListedStartedAndTerminated()
        {
            File.WriteAllText(m.PathOf("started.sh"), "#!/bin/sh\ntouch " + m.PathOf("started") + "\n");
            Process.Start("chmod", "+x " + m.PathOf("started.sh")).WaitForExit();
            Client("start", m.PathOf("started.sh"));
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
