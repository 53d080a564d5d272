// Stand-in for the remote diagnostics client, a PC program outside the project: it connects to
// RemoteDiag, sends one request built with RemoteDiag's own message classes, and prints what
// comes back until the line is quiet. File blocks it receives are written into a local folder
// and acknowledged, as the client does.
using System;
using System.Collections.Generic;
using System.IO;
using System.Net.Sockets;
using System.Text;
using RemoteDiag;

class Client
{
    static Socket s_socket;
    static int s_cancelAfter = -1, s_nak = -1;
    static int s_blocks;
    static FileStream s_file;
    static string s_localDir;

    static void Send(sd_wrapper_PacketType type, byte[] data)
    {
        s_socket.Send(new Wrapper(type, data).ToBuffer());
    }

    static void Command(Command command)
    {
        Send(sd_wrapper_PacketType.sd_wrapper_PacketType_Command, command.ToBuffer());
    }

    static byte[] Hex(string hex)
    {
        byte[] b = new byte[hex.Length / 2];
        for (int i = 0; i < b.Length; i++)
            b[i] = Convert.ToByte(hex.Substring(2 * i, 2), 16);
        return b;
    }

    static int Main(string[] args)
    {
        List<string> a = new List<string>(args);
        int port = 65260;
        if (a.Count > 1 && a[0] == "--port")
        {
            port = int.Parse(a[1]);
            a.RemoveRange(0, 2);
        }
        int cancel = a.IndexOf("--cancel-after");
        if (cancel >= 0)
        {
            s_cancelAfter = int.Parse(a[cancel + 1]);
            a.RemoveRange(cancel, 2);
        }
        int nak = a.IndexOf("--nak");
        if (nak >= 0)
        {
            s_nak = int.Parse(a[nak + 1]);
            a.RemoveRange(nak, 2);
        }
        if (a.Count == 0)
        {
            Console.Error.WriteLine("usage: RemoteDiagClient [--port N] info|dir|mkdir|rmdir|mvdir|files|rm|mv|copy|copydir|gui|reg|regset|regdel|reload|ps|kill|start|reboot|upgrade|close|raw ...");
            return 2;
        }
        s_socket = new Socket(AddressFamily.InterNetwork, SocketType.Stream, ProtocolType.Tcp);
        s_socket.Connect("127.0.0.1", port);
        int quiet = 1500;
        switch (a[0])
        {
            case "info": Command(new CmdSendInfo()); break;
            case "close": Command(new CmdClose()); break;
            case "reboot": Command(new CmdReboot()); break;
            case "reload": Command(new CmdReloadRegistry()); break;
            case "upgrade": Command(new CmdUpgradeSoftware(a[1])); break;
            case "dir": SendDirectory(sd_directory_Action.sd_directory_Action_Get, a[1]); break;
            case "mkdir": SendDirectory(sd_directory_Action.sd_directory_Action_Create, a[1]); break;
            case "rmdir": SendDirectory(sd_directory_Action.sd_directory_Action_Delete, a[1], a[1]); break;
            case "mvdir": SendDirectory(sd_directory_Action.sd_directory_Action_Rename, a[1], a[2]); break;
            case "files": SendFile(sd_file_Action.sd_file_Action_Get, a[1]); break;
            case "rm": SendFile(sd_file_Action.sd_file_Action_Delete, a[1], a[1]); break;
            case "mv": SendFile(sd_file_Action.sd_file_Action_Rename, a[1], a[2]); break;
            case "copy":
                s_localDir = a[2];
                SendFile(sd_file_Action.sd_file_Action_CopyFrom, a[2], a[1]);
                quiet = 4000;
                break;
            case "copydir":
                s_localDir = a[2];
                SendDirectory(sd_directory_Action.sd_directory_Action_CopyFrom, a[2], a[1]);
                quiet = 4000;
                break;
            case "gui":
                Command(new CmdConnectGUI());
                System.Threading.Thread.Sleep(500);
                // what came before the frame is no answer to it
                while (s_socket.Available > 0)
                    Print(2500, 1, false);
                Send(sd_wrapper_PacketType.sd_wrapper_PacketType_Gui, Hex(a[1]));
                // a controller that never goes quiet: the frames asked for end the request, and
                // those still on their way are read unseen
                Print(2500, a.Count > 2 ? int.Parse(a[2]) : int.MaxValue);
                Command(new CmdDisconnectGUI());
                Print(quiet, int.MaxValue, false);
                return 0;
            case "reg": SendRegistry(sd_registry_Action.sd_registry_Action_Get, a[1]); break;
            case "regset":
                Registry.Item item = (a[3] == "dword") ? new Registry.Item(a[2], UInt32.Parse(a[4])) : new Registry.Item(a[2], a[4]);
                SendRegistry(sd_registry_Action.sd_registry_Action_Modify, a[1], item);
                break;
            case "regdel": // a value, or without a name the whole key
                SendRegistry(sd_registry_Action.sd_registry_Action_Delete, a[1], a.Count > 2 ? new[] { new Registry.Item(a[2], "") } : new Registry.Item[0]);
                break;
            case "ps": SendProcess(sd_process_Action.sd_process_Action_Get, null, 0); break;
            case "kill": SendProcess(sd_process_Action.sd_process_Action_Terminate, "", UInt32.Parse(a[1])); break;
            case "start": SendProcess(sd_process_Action.sd_process_Action_Create, a[1], 0); break;
            case "raw": s_socket.Send(Hex(a[1])); break;
            default:
                Console.Error.WriteLine("unknown request " + a[0]);
                return 2;
        }
        Print(quiet);
        return 0;
    }

    static void SendDirectory(sd_directory_Action action, string name, params string[] items)
    {
        RemoteDiag.Directory d = new RemoteDiag.Directory(action, name);
        foreach (string i in items)
            d.Items.Add(new RemoteDiag.Directory.Item(i));
        Send(sd_wrapper_PacketType.sd_wrapper_PacketType_Directory, d.ToBuffer());
    }

    static void SendFile(sd_file_Action action, string name, params string[] items)
    {
        RemoteDiag.File f = new RemoteDiag.File(action, name);
        foreach (string i in items)
            f.Items.Add(new RemoteDiag.File.Item(i));
        Send(sd_wrapper_PacketType.sd_wrapper_PacketType_File, f.ToBuffer());
    }

    static void SendRegistry(sd_registry_Action action, string name, params Registry.Item[] items)
    {
        Registry r = new Registry(action, name);
        r.Items.AddRange(items);
        Send(sd_wrapper_PacketType.sd_wrapper_PacketType_Registry, r.ToBuffer());
    }

    static void SendProcess(sd_process_Action action, string name, UInt32 pid)
    {
        RemoteDiag.Process p = new RemoteDiag.Process(action);
        if (name != null)
            p.Items.Add(new RemoteDiag.Process.Item(name, pid, 0, 0));
        Send(sd_wrapper_PacketType.sd_wrapper_PacketType_Process, p.ToBuffer());
    }

    static bool Read(byte[] buffer, int length)
    {
        int offset = 0;
        while (offset < length)
        {
            int n = s_socket.Receive(buffer, offset, length - offset, SocketFlags.None);
            if (n <= 0)
                return false;
            offset += n;
        }
        return true;
    }

    /// <summary>
    /// Prints each packet that comes back until none has come for 'quiet' ms, or until 'count'
    /// have come; with 'show' false it reads them unseen.
    /// </summary>
    static void Print(int quiet, int count = int.MaxValue, bool show = true)
    {
        s_socket.ReceiveTimeout = quiet;
        byte[] header = new byte[Wrapper.HeaderSize];
        try
        {
            for (int read = 0; read < count; read++)
            {
                if (!Read(header, header.Length))
                {
                    Console.WriteLine("closed");
                    return;
                }
                byte[] data = new byte[BitConverter.ToInt32(header, 8)];
                Read(data, data.Length);
                if (show)
                    Show((sd_wrapper_PacketType)header[12], data);
            }
        }
        catch (SocketException)
        {
        }
    }

    static void Show(sd_wrapper_PacketType type, byte[] data)
    {
        switch (type)
        {
            case sd_wrapper_PacketType.sd_wrapper_PacketType_Command:
                Command c = RemoteDiag.Command.Factory(data);
                CmdUpgradeSoftware u = c as CmdUpgradeSoftware;
                Console.WriteLine(u != null ? "CmdUpgradeSoftware " + u.State + " " + u.FileName : c.ToString());
                break;
            case sd_wrapper_PacketType.sd_wrapper_PacketType_Directory:
                RemoteDiag.Directory d = new RemoteDiag.Directory(data);
                Console.WriteLine("Directory " + d.Command + " " + d.Name);
                foreach (RemoteDiag.Directory.Item i in d.Items)
                    Console.WriteLine("  " + i.Name);
                break;
            case sd_wrapper_PacketType.sd_wrapper_PacketType_File:
                RemoteDiag.File f = new RemoteDiag.File(data);
                Console.WriteLine("File " + f.Command + " " + f.Name);
                foreach (RemoteDiag.File.Item i in f.Items)
                    Console.WriteLine("  " + i.Name + "\t" + i.Time.ToString("yyyy-MM-dd HH:mm:ss") + "\t" + i.Length + "\t" + i.Attributes);
                break;
            case sd_wrapper_PacketType.sd_wrapper_PacketType_Registry:
                Registry r = new Registry(data);
                Console.WriteLine("Registry " + r.Name);
                foreach (Registry.Item i in r.Items)
                {
                    string v = i.Type == sd_registry_item_RegType.sd_registry_item_RegType_ValueDWord ? i.DWordValue.ToString()
                             : i.Type == sd_registry_item_RegType.sd_registry_item_RegType_ValueString ? i.StringValue : "";
                    Console.WriteLine("  " + i.Type + " " + i.Name + " = " + v);
                }
                break;
            case sd_wrapper_PacketType.sd_wrapper_PacketType_Process:
                RemoteDiag.Process p = new RemoteDiag.Process(data);
                Console.WriteLine("Process " + p.Command + " " + p.Items.Count);
                foreach (RemoteDiag.Process.Item i in p.Items)
                    Console.WriteLine("  " + i.PID + " " + i.Name + " " + i.ThreadCount);
                break;
            case sd_wrapper_PacketType.sd_wrapper_PacketType_Gui:
                Console.WriteLine("Gui " + BitConverter.ToString(data).Replace("-", ""));
                break;
            case sd_wrapper_PacketType.sd_wrapper_PacketType_FileBlock:
                ReceiveBlock(new FileTransfer.Block(data));
                break;
        }
    }

    /// <summary>Writes a received file into the local folder, block by block, and acknowledges each block.</summary>
    static void ReceiveBlock(FileTransfer.Block block)
    {
        switch (block.Type)
        {
            case sd_file_blk_BlockType.sd_file_blk_BlockType_FileName:
                string to = Encoding.ASCII.GetString(block.Data);
                string path = Path.Combine(s_localDir, Utils.GetShortName(to));
                s_file = new FileStream(path, FileMode.Create);
                Console.WriteLine("receiving " + to);
                break;
            case sd_file_blk_BlockType.sd_file_blk_BlockType_Block:
                if (block.BlockId == s_nak)
                {
                    // the block asked for again, once, as for a block that could not be taken
                    s_nak = -1;
                    Console.WriteLine("nak " + block.BlockId);
                    Send(sd_wrapper_PacketType.sd_wrapper_PacketType_FileBlock,
                        new FileTransfer.Block(sd_file_blk_BlockType.sd_file_blk_BlockType_Nak, block.BlockId, 0, null, 0).ToBuffer());
                    return;
                }
                s_file.Write(block.Data, 0, block.Data.Length);
                if (++s_blocks == s_cancelAfter)
                {
                    Command(new CmdCancelFileXfer());
                    Console.WriteLine("cancel sent");
                    return;
                }
                break;
            case sd_file_blk_BlockType.sd_file_blk_BlockType_Done:
                Console.WriteLine("received " + s_file.Name + " " + s_file.Length);
                s_file.Close();
                break;
            default:
                Console.WriteLine("file transfer " + block.Type);
                if (s_file != null)
                    s_file.Close();
                return;
        }
        Send(sd_wrapper_PacketType.sd_wrapper_PacketType_FileBlock,
            new FileTransfer.Block(sd_file_blk_BlockType.sd_file_blk_BlockType_Ack, block.BlockId, 0, null, 0).ToBuffer());
    }
}
