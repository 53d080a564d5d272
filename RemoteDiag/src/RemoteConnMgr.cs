using System;
using System.Net;
using System.Net.Sockets;
using System.Threading;
using Microsoft.Win32;

namespace RemoteDiag
{
    /// <summary>
    /// Accepts the remote client's TCP connection, reads its wrapped packets and hands each on:
    /// commands here, GUI packets to RemoteGuiIO, folders and files to RemoteFileSystem, file
    /// blocks to the file transfer, registry and process packets to their handling here. A send
    /// thread writes what the send queue holds.
    /// </summary>
    public class RemoteConnMgr
    {
        protected static readonly Logger Log = Logger.GetLogger();
        private const int MaxDataLength = 1024 * 1024;

        private WrapperQueue m_sendQueue;
        private WrapperQueue m_receiveFileBlockQueue;
        private RemoteGuiIO m_guiIO;
        private RemoteFileSystem m_fileSystem;
        private Socket m_client;
        private bool m_closeSession;
        // the remote side asked for the GUI relay (ConnectGUI) and has not ended it
        private bool m_guiConnected;

        public RemoteConnMgr()
        {
            m_sendQueue = new WrapperQueue();
            m_receiveFileBlockQueue = new WrapperQueue();
            m_guiIO = new RemoteGuiIO(this);
            m_fileSystem = new RemoteFileSystem(this);
        }

        public WrapperQueue SendQueue
        {
            get { return m_sendQueue; }
        }

        public WrapperQueue ReceiveFileBlockQueue
        {
            get { return m_receiveFileBlockQueue; }
        }

        /*
         * serves one client at a time, for ever
         */
        public void Run()
        {
            TcpListener listener = new TcpListener(IPAddress.Any, Config.s_remotePort);
            listener.Start();
            Thread sendThread = new Thread(SendThread);
            sendThread.IsBackground = true;
            sendThread.Start();
            while (true)
            {
                Socket client = listener.AcceptSocket();
                Log.Info("RemoteConnMgr client connected: " + client.RemoteEndPoint.ToString());
                m_closeSession = false;
                m_client = client;
                ReceiveLoop(client);
                m_client = null;
                client.Close();
                m_guiConnected = false;
                m_guiIO.Stop();
                m_fileSystem.CancelFileXfer();
                Log.Info("RemoteConnMgr client disconnected");
            }
        }

        private static bool ReadFully(Socket socket, byte[] buffer, int length)
        {
            int offset = 0;
            while (offset < length)
            {
                int n = socket.Receive(buffer, offset, length - offset, SocketFlags.None);
                if (n <= 0)
                    return false;
                offset += n;
            }
            return true;
        }

        private void ReceiveLoop(Socket client)
        {
            byte[] header = new byte[Wrapper.HeaderSize];
            try
            {
                while (!m_closeSession && ReadFully(client, header, header.Length))
                {
                    int length = BitConverter.ToInt32(header, 0);
                    int dataLength = BitConverter.ToInt32(header, 8);
                    if (dataLength < 0 || dataLength > MaxDataLength || length != Wrapper.HeaderSize + dataLength)
                    {
                        // the stream cannot be followed past a bad header: the session ends
                        Log.Error("RemoteConnMgr malformed packet: length " + length.ToString() + " data length " + dataLength.ToString());
                        break;
                    }
                    byte[] data = new byte[dataLength];
                    if (!ReadFully(client, data, dataLength))
                        break;
                    Dispatch(new Wrapper((sd_wrapper_PacketType)header[12], data));
                }
            }
            catch (Exception e)
            {
                Log.Error("RemoteConnMgr.ReceiveLoop exception: " + e.Message);
            }
        }

        private void SendThread()
        {
            while (true)
            {
                Wrapper wrapper = m_sendQueue.Remove();
                if (wrapper == null)
                {
                    Thread.Sleep(10);
                    continue;
                }
                Socket client = m_client;
                try
                {
                    if (client != null)
                        client.Send(wrapper.ToBuffer());
                }
                catch (Exception e)
                {
                    Log.Error("RemoteConnMgr.SendThread exception: " + e.Message);
                }
            }
        }

        private void Dispatch(Wrapper wrapper)
        {
            try
            {
                switch (wrapper.Type)
                {
                    case sd_wrapper_PacketType.sd_wrapper_PacketType_Command:
                        ProcessCommand(wrapper);
                        break;
                    case sd_wrapper_PacketType.sd_wrapper_PacketType_Gui:
                        // a frame that comes while no relay is asked for is dropped, not kept for the next one
                        if (m_guiConnected)
                            m_guiIO.Send(wrapper);
                        break;
                    case sd_wrapper_PacketType.sd_wrapper_PacketType_Directory:
                        m_fileSystem.ProcessDirectory(wrapper);
                        break;
                    case sd_wrapper_PacketType.sd_wrapper_PacketType_File:
                        m_fileSystem.ProcessFile(wrapper);
                        break;
                    case sd_wrapper_PacketType.sd_wrapper_PacketType_FileBlock:
                        m_receiveFileBlockQueue.Add(wrapper);
                        break;
                    case sd_wrapper_PacketType.sd_wrapper_PacketType_Registry:
                        ProcessRegistry(wrapper);
                        break;
                    case sd_wrapper_PacketType.sd_wrapper_PacketType_Process:
                        ProcessProcess(wrapper);
                        break;
                    default:
                        Log.Warn("RemoteConnMgr unknown packet type " + ((int)wrapper.Type).ToString());
                        break;
                }
            }
            catch (Exception e)
            {
                Log.Error("RemoteConnMgr " + wrapper.ToString() + " exception: " + e.Message);
            }
        }

        private void Reply(sd_wrapper_PacketType type, byte[] data)
        {
            m_sendQueue.Add(new Wrapper(type, data));
        }

        private void ProcessCommand(Wrapper wrapper)
        {
            Command command = Command.Factory(wrapper.Data);
            if (command == null)
            {
                Log.Warn("RemoteConnMgr unknown command");
                return;
            }
            Log.Info("RemoteConnMgr " + command.ToString());
            switch (command.Type)
            {
                case sd_command_CmdType.sd_command_CmdType_Close:
                    m_closeSession = true;
                    break;
                case sd_command_CmdType.sd_command_CmdType_SendInfo:
                    Reply(sd_wrapper_PacketType.sd_wrapper_PacketType_Command, Info().ToBuffer());
                    break;
                case sd_command_CmdType.sd_command_CmdType_ConnectGUI:
                    m_guiConnected = true;
                    m_guiIO.Start();
                    break;
                case sd_command_CmdType.sd_command_CmdType_DisconnectGUI:
                    m_guiConnected = false;
                    m_guiIO.Stop();
                    break;
                case sd_command_CmdType.sd_command_CmdType_Reboot:
                    Device.Reboot();
                    break;
                case sd_command_CmdType.sd_command_CmdType_CancelFileXfer:
                    m_fileSystem.CancelFileXfer();
                    break;
                case sd_command_CmdType.sd_command_CmdType_ReloadRegistry:
                    Config.Load();
                    Log.LoadConfig();
                    break;
                case sd_command_CmdType.sd_command_CmdType_UpgradeSoftware:
                    Upgrade((CmdUpgradeSoftware)command);
                    break;
            }
        }

        /*
         * the machine's serial number (HKLM ...\Register, as the log server's header shows it)
         * and this program's version; the printer's health and state are not known here
         */
        private static CmdSendInfo Info()
        {
            int sn = 0;
            RegistryKey regKey = Microsoft.Win32.Registry.LocalMachine.OpenSubKey(@"SOFTWARE\Zalbefen\BRASATEC\Register");
            if (regKey != null)
            {
                Int32.TryParse(regKey.GetValue("SerialNumber", "0").ToString(), out sn);
                regKey.Close();
            }
            Version v = typeof(RemoteConnMgr).Assembly.GetName().Version;
            return new CmdSendInfo(sn, v.Major, v.Minor, v.Build, v.Revision,
                sd_wrapper_SystemHealth.sd_wrapper_SystemHealth_Unknown, sd_wrapper_SystemState.sd_wrapper_SystemState_Null);
        }

        private void Upgrade(CmdUpgradeSoftware command)
        {
            CmdUpgradeSoftware answer = new CmdUpgradeSoftware(command.FileName);
            bool verified = System.IO.File.Exists(command.FileName);
            answer.State = verified ? sd_command_upgrade_software_UpgradeState.sd_command_upgrade_software_UpgradeState_FileVerified
                                    : sd_command_upgrade_software_UpgradeState.sd_command_upgrade_software_UpgradeState_VerificationFailed;
            Reply(sd_wrapper_PacketType.sd_wrapper_PacketType_Command, answer.ToBuffer());
            if (verified)
            {
                Device.InstallUpgrade(command.FileName);
                answer.State = sd_command_upgrade_software_UpgradeState.sd_command_upgrade_software_UpgradeState_Reboot;
                Reply(sd_wrapper_PacketType.sd_wrapper_PacketType_Command, answer.ToBuffer());
                Device.Reboot();
            }
        }

        /*
         * "HKEY_LOCAL_MACHINE\SOFTWARE\x" (or HKLM, HKEY_CURRENT_USER, HKCU): the hive and the path
         */
        private static RegistryKey Hive(string name, out string path)
        {
            int ind = name.IndexOf('\\');
            string hive = (ind < 0) ? name : name.Substring(0, ind);
            path = (ind < 0) ? "" : name.Substring(ind + 1);
            if (hive == "HKEY_CURRENT_USER" || hive == "HKCU")
                return Microsoft.Win32.Registry.CurrentUser;
            if (hive == "HKEY_LOCAL_MACHINE" || hive == "HKLM")
                return Microsoft.Win32.Registry.LocalMachine;
            throw new ArgumentException("unknown registry hive " + hive);
        }

        private void ProcessRegistry(Wrapper wrapper)
        {
            Registry request = new Registry(wrapper.Data);
            string path;
            RegistryKey hive = Hive(request.Name, out path);
            switch (request.Command)
            {
                case sd_registry_Action.sd_registry_Action_Create:
                case sd_registry_Action.sd_registry_Action_Modify:
                    using (RegistryKey key = hive.CreateSubKey(path))
                    {
                        foreach (Registry.Item item in request.Items)
                        {
                            switch (item.Type)
                            {
                                case sd_registry_item_RegType.sd_registry_item_RegType_Key:
                                    key.CreateSubKey(item.Name).Close();
                                    break;
                                case sd_registry_item_RegType.sd_registry_item_RegType_ValueDWord:
                                    key.SetValue(item.Name, (int)item.DWordValue, RegistryValueKind.DWord);
                                    break;
                                case sd_registry_item_RegType.sd_registry_item_RegType_ValueString:
                                    key.SetValue(item.Name, item.StringValue, RegistryValueKind.String);
                                    break;
                                case sd_registry_item_RegType.sd_registry_item_RegType_ValueBinary:
                                    key.SetValue(item.Name, item.BinaryValue, RegistryValueKind.Binary);
                                    break;
                                case sd_registry_item_RegType.sd_registry_item_RegType_ValueMultiString:
                                    key.SetValue(item.Name, item.MultiStringValue, RegistryValueKind.MultiString);
                                    break;
                            }
                        }
                    }
                    break;
                case sd_registry_Action.sd_registry_Action_Delete:
                    if (request.Items.Count == 0)
                    {
                        hive.DeleteSubKeyTree(path, false);
                        break;
                    }
                    using (RegistryKey key = hive.OpenSubKey(path, true))
                    {
                        foreach (Registry.Item item in request.Items)
                        {
                            if (item.Type == sd_registry_item_RegType.sd_registry_item_RegType_Key)
                                key.DeleteSubKeyTree(item.Name, false);
                            else
                                key.DeleteValue(item.Name, false);
                        }
                    }
                    break;
            }

            // every request is answered with the key as it now stands
            Registry answer = new Registry(sd_registry_Action.sd_registry_Action_Refresh, request.Name);
            using (RegistryKey key = hive.OpenSubKey(path))
            {
                if (key != null)
                {
                    foreach (string sub in key.GetSubKeyNames())
                        answer.Items.Add(new Registry.Item(sub));
                    foreach (string name in key.GetValueNames())
                    {
                        object value = key.GetValue(name);
                        switch (key.GetValueKind(name))
                        {
                            case RegistryValueKind.DWord:
                                answer.Items.Add(new Registry.Item(name, (UInt32)(int)value));
                                break;
                            case RegistryValueKind.Binary:
                                answer.Items.Add(new Registry.Item(name, (byte[])value));
                                break;
                            case RegistryValueKind.MultiString:
                                answer.Items.Add(new Registry.Item(name, (string[])value));
                                break;
                            default:
                                answer.Items.Add(new Registry.Item(name, value.ToString()));
                                break;
                        }
                    }
                }
            }
            Reply(sd_wrapper_PacketType.sd_wrapper_PacketType_Registry, answer.ToBuffer());
        }

        private void ProcessProcess(Wrapper wrapper)
        {
            Process request = new Process(wrapper.Data);
            foreach (Process.Item item in request.Items)
            {
                if (request.Command == sd_process_Action.sd_process_Action_Terminate)
                {
                    System.Diagnostics.Process.GetProcessById((int)item.PID).Kill();
                }
                else if (request.Command == sd_process_Action.sd_process_Action_Create)
                {
                    // the name is a command line: the program (quoted where it holds a space), then its arguments
                    string line = item.Name.Trim();
                    int end = line.StartsWith("\"") ? line.IndexOf('"', 1) : line.IndexOf(' ');
                    System.Diagnostics.ProcessStartInfo psi = new System.Diagnostics.ProcessStartInfo(
                        (end < 0 ? line : line.Substring(0, end)).Trim('"'), end < 0 ? "" : line.Substring(end + 1).Trim());
                    psi.UseShellExecute = false;
                    System.Diagnostics.Process.Start(psi);
                }
            }

            // every request is answered with the processes as they now run
            Process answer = new Process(sd_process_Action.sd_process_Action_Refresh);
            foreach (System.Diagnostics.Process p in System.Diagnostics.Process.GetProcesses())
            {
                try
                {
                    answer.Items.Add(new Process.Item(p.ProcessName, (UInt32)p.Id, (UInt32)p.Threads.Count, 0));
                }
                catch (Exception)
                {
                    // the process ended while the list was made
                }
            }
            Reply(sd_wrapper_PacketType.sd_wrapper_PacketType_Process, answer.ToBuffer());
        }
    }
}
