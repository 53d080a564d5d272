using System;
using System.Collections.Generic;
using System.Text;

using System.Net;
using System.Net.Sockets;
using System.Threading;

using System.Collections;
using System.IO;
using System.Windows.Forms;

namespace CallaLio
{
    #region RemoteIO

    /// <summary>
    /// Owns a TCP stream socket for commands and replies and a UDP socket for out-of-band commands.
    /// Send only queues; a send thread writes the queues to the socket and a receiver thread reads
    /// replies, so neither caller blocks on the network.
    /// </summary>
    public class RemoteIO
    {
        #region Constants

        private const string DefaultAddress = "127.1.1.1";
        private const int DefaultPort = 65259;
        /// <summary>
        /// Size of both the send buffer and the receive buffer. A reply whose header length is
        /// BufferSize or more is not read as a message.
        /// </summary>
        private const int BufferSize = 1024;
        /// <summary>
        /// UDP port for SendOOBCmd, separate from the TCP DefaultPort, so emergency stop and resume
        /// don't wait behind queued TCP commands.
        /// </summary>
        private const int OOBCmdPort = 61166;

        /// <summary>
        /// Each value is written as a single byte in the datagram, so values must stay within
        /// 0..255.
        /// </summary>
        public enum OOBCmds
        {
            OOBC_nop = 0,
            OOBC_eStop = 1,
            OOBC_eStopResume = 2,
        }

        #endregion

        #region Member Variables

        private Socket m_Socket;
        private Socket m_OOBCmdSocket;
        private IPEndPoint m_OOBCmdEndPoint;

        private string m_Address;
        private bool m_attemptConnect;

        private Thread m_receiverThread;
        private Thread m_sendThread;
        private Queue m_sendQueue;
        private Queue m_sendQueueHighPriority;
        private bool m_Running;

        private byte[] m_recBuf;
        private Form m_Control; // form to use for event Invoke();

        private Command m_LastCommandReceived; // the last command we received

        private Version m_version;      // version of the datastore (model) we are using to make commands with
        private int m_currentPHC = 0;  // so we can track what PHC the macros are hitting

        /// <summary>
        /// Set by Stop and by the receiver for every reply that isn't a CmdMsg.
        /// </summary>
        private AutoResetEvent m_Event = new AutoResetEvent(false);

        /// <summary>
        /// Filled by the receiver thread and drained by the caller's thread, so every access goes
        /// through m_receiveQueueMutex.
        /// </summary>
        private Queue m_receiveQueue = new Queue(); // Commands received from Emulator
        private Mutex m_receiveQueueMutex = new Mutex();

        /// <summary>
        /// When true, replies go only to m_receiveQueue and ReceivedCmdEvent is never raised; when
        /// false, the reverse.
        /// </summary>
        private bool m_useReceiveQueue; // use the m_receiveQueue rather than event mechanism to service received commands

        /// <summary>
        /// Taken from the text after the last '/' in the address and sent with the initial no-op.
        /// </summary>
        private string m_printerId = "";

        #endregion

        #region Events

        public event ReceivedCmdEventDelegate ReceivedCmdEvent;

        #endregion

        #region Basic Construction/Destruction
        /// <summary>
        /// Uses DefaultAddress and builds m_version from the newest datastore. Nothing connects
        /// until Start is called.
        /// </summary>
        public RemoteIO(Form ctrl, bool useReceiveQueue)
        {
            m_useReceiveQueue = useReceiveQueue;
            m_Control = ctrl;
            m_Address = DefaultAddress;
            m_attemptConnect = true;
            m_recBuf = new byte[BufferSize];
            m_sendQueue = Queue.Synchronized(new Queue());
            m_sendQueueHighPriority = Queue.Synchronized(new Queue());

             EZPDatastore d = new EZPDatastore(false); // load latest datastore version

            m_version = new Version(d.m_version.major, d.m_version.minor, d.m_version.build, d.m_version.revision);
            m_currentPHC = 0;
            SetOOBCmdAddress(m_Address);
        }

        public int ReceiveQueueCount
        {
            get
            {
                int count = 0;
                m_receiveQueueMutex.WaitOne();
                count = m_receiveQueue.Count;
                m_receiveQueueMutex.ReleaseMutex();
                return count;
            }
        }

        /// <summary>
        /// Queue.Dequeue throws on an empty queue, so callers check ReceiveQueueCount first.
        /// </summary>
        public Command DequeueReceiveQueue()
        {
            Command cmd = null;
            m_receiveQueueMutex.WaitOne();
            cmd = m_receiveQueue.Dequeue() as Command;
            m_receiveQueueMutex.ReleaseMutex();
            return cmd;
        }

        /// <summary>
        /// The address may carry a "/id" suffix, which SetOOBCmdAddress splits off.
        /// </summary>
        public RemoteIO(Form ctrl, string address, bool useReceiveQueue)
        {
            m_useReceiveQueue = useReceiveQueue;
            m_Control = ctrl;
            m_Address = address;
            m_attemptConnect = true;
            m_recBuf = new byte[BufferSize];
            m_sendQueue = Queue.Synchronized(new Queue());
            m_sendQueueHighPriority = Queue.Synchronized(new Queue());

            EZPDatastore d = new EZPDatastore(false); // load latest datastore version

            m_version = new Version(d.m_version.major, d.m_version.minor, d.m_version.build, d.m_version.revision);
            m_currentPHC = 0;
            SetOOBCmdAddress(m_Address);
        }

        

        /// <summary>
        /// Builds one datagram: 4-byte length, 1 type byte, optional data, then a 4-byte checksum,
        /// with integers in the machine's byte order. Exceptions are caught, so a failed send
        /// returns silently. Nothing is read back, so delivery is not confirmed.
        /// </summary>
        public void SendOOBCmd(OOBCmds cmd, byte[] data)
        {
            try
            {
                if (m_OOBCmdSocket == null)
                {
                    m_OOBCmdSocket = new Socket(AddressFamily.InterNetwork, SocketType.Dgram, ProtocolType.Udp);
                }

                // 4 bytes of length plus 4 of checksum plus 1 type byte. With no data, msgLen is
                // 9.
                int msgLen = 4 + 4 + 1;
                if (data != null)
                {
                    msgLen += data.Length;
                }

                byte[] OOBC_MSG = new byte[msgLen];
                
                int msgOffset = 0;

                // message length
                byte[] ByteArray = BitConverter.GetBytes(msgLen);
                ByteArray.CopyTo(OOBC_MSG, msgOffset);
                msgOffset += 4;

                // message type
                OOBC_MSG[msgOffset] = (byte)cmd;
                msgOffset++;

                // data (optional)
                if (data != null)
                {
                    data.CopyTo(OOBC_MSG, msgOffset);
                    msgOffset += data.Length;
                }

                // Sums every byte before the checksum field. For eStop with no data, the bytes
                // 9,0,0,0,1 sum to 10.
                int msgChs = 0;
                for (int i = 0; i < msgLen - 4; i++) // summation does not include chksum
                {
                    msgChs += OOBC_MSG[i];
                }

                // chksum
                ByteArray = BitConverter.GetBytes(msgChs);
                ByteArray.CopyTo(OOBC_MSG, msgOffset);
                msgOffset += 4;

                // If SetOOBCmdAddress failed, m_OOBCmdEndPoint is null, so SendTo throws and the
                // catch below absorbs it.
                m_OOBCmdSocket.SendTo(OOBC_MSG, msgLen, SocketFlags.None, m_OOBCmdEndPoint);
            }
            catch (Exception ex)
            {
                string s = ex.Message;
            }
        }

        /// <summary>
        /// CurrentPHC - is the most recenclty loaded PHC (so we know what macros hit, which could make send fail)
        /// </summary>
        public int CurrentPHC
        {
            get { return m_currentPHC; }
            set { m_currentPHC = value; }
        }

        /// <summary>
        /// Version info of the data model being used to make the commands, this should match the PHC for the most recent
        /// loaded PHC ot this RemoteIO instance, assuming all commands are generated by this PCsend application
        /// </summary>
        private Version Version
        {
            get { return m_version; }
        }

        /// <summary>
        /// BuildDate - return the last write time of the executing assembly's module
        /// </summary>
        public DateTime BuildDate
        {
            // Returns DateTime(0) when the module file name is empty or the file doesn't exist.
            get
            {
                String name = System.Reflection.Assembly.GetExecutingAssembly().GetModules()[0].FullyQualifiedName;
                if (name != null && name.Length > 0)
                {
                    FileInfo fi = new FileInfo(name);
                    if (fi.Exists)
                    {
                        return fi.LastWriteTime;
                    }
                }
                return new DateTime(0);
            }
        }

        /// <summary>
        /// Address - reference to the machine/ip address assigned for this RemoteIO
        /// </summary>
        public string Address
        {
            get
            {
                return m_Address;
            }
            // Stops any live connection but does not reconnect; Start must be called again.
            // m_attemptConnect is set only when the new address resolves, so a failed lookup
            // leaves the previous value.
            set
            {
                m_Address = value;
                Stop();
                if (SetOOBCmdAddress(m_Address))
                {
                    m_attemptConnect = true;
                }
            }
        }

        protected static readonly Logger Log = Logger.GetLogger();

        /// <summary>
        /// Splits off a "/id" suffix, resolves the host and takes the first IPv4 address. If there
        /// is none, IPEndPoint throws on the null address and the method returns false.
        /// </summary>
        private bool SetOOBCmdAddress(string address)
        {
            bool Success = false;
            IPHostEntry hostE;

            try
            {
                // make address that doesn't have the descriptor attached
                int offset = address.LastIndexOf("/");
                // A '/' at position 0 is not treated as a separator, because offset must be
                // greater than 0.
                if (offset > 0)
                {
                    m_printerId = address.Substring(offset + 1);
                    address = address.Substring(0, offset);
                }
                hostE = Dns.GetHostEntry(address);
                if (hostE != null)
                {
                    IPAddress[] IPa = hostE.AddressList;
                    IPAddress ipAddress = null;
                    foreach (IPAddress ip in IPa)
                    {
                        if (ip.AddressFamily == System.Net.Sockets.AddressFamily.InterNetwork &&
                            !ip.IsIPv6LinkLocal)
                        {
                            ipAddress = ip;
                            break;
                        }
                    }
                    m_OOBCmdEndPoint = new IPEndPoint(ipAddress, OOBCmdPort);
                    Success = true;

                }
            }
            catch (Exception e)
            {
                string es = e.Message;
                Log.Error(String.Format("RemoteIO.SetOOBCmdAddress: ({0}) {1}", address, es));
            }
            return Success;
        }

        /// <summary>
        /// Connected - flag indicating that this RemoteIO instance is servicing PHCs
        /// </summary>
        public bool Connected
        {
            // Socket.Connected reflects the socket's state as of its last operation, so it can
            // stay true after the peer has gone.
            get
            {
                bool bRetVal = false;
                if (m_Socket != null)
                {
                    bRetVal = m_Socket.Connected;
                }
                return bRetVal;
            }
        }

        /// <summary>
        /// Returns false without trying once the user has pressed Cancel in the connect dialog.
        /// </summary>
        public bool Start()
        {
            if (!m_attemptConnect)
            {
                return false;
            }
            return _Start();
        }

        /// <summary>
        /// A true result means "keep going", not "connected": after Retry it also returns true, but
        /// m_Socket stays null. False comes only from Cancel. The MessageBox is shown on whichever
        /// thread calls this, including the send and receiver threads.
        /// </summary>
        private bool _Start()
        {
            IPEndPoint ipEnd;
            IPAddress ipAddress = null;
            bool bRetVal = false;
            try
            {
                ipAddress = null;

                // 
                // If they gave us a printer id on the end, strip it off!
                // 
                string ip_address = m_Address;
                int offset = ip_address.LastIndexOf("/");
                if (offset > 0)
                {
                    m_printerId = ip_address.Substring(offset + 1);
                    ip_address = ip_address.Substring(0, offset);
                }

                // A literal IP address skips the DNS lookup.
                if (!IPAddress.TryParse(ip_address, out ipAddress))
                {
                    IPHostEntry hostE = Dns.GetHostEntry(ip_address);
                    IPAddress[] IPa = hostE.AddressList;

                    foreach (IPAddress ip in IPa)
                    {
                        if (ip.AddressFamily == System.Net.Sockets.AddressFamily.InterNetwork && 
                            !ip.IsIPv6LinkLocal)
                        {
                            ipAddress = ip;
                            break;
                        }
                    }
                }

                // If no IPv4 address was found, ipAddress is null and IPEndPoint throws, which
                // leads to the Retry/Cancel dialog.
                ipEnd = new IPEndPoint(ipAddress, DefaultPort);
                m_Socket = new Socket(AddressFamily.InterNetwork, SocketType.Stream, ProtocolType.Tcp);
                m_Socket.Connect(ipEnd);
                if (!m_Socket.Connected)
                {
                    m_Socket = null;
                }
                else
                {
                    // Set before the threads start, because both threads loop only while m_Running
                    // is true.
                    m_Running = true;

                    m_receiverThread = new Thread(new ThreadStart(ReceiverThread));
                    m_receiverThread.Priority = ThreadPriority.BelowNormal;
                    m_receiverThread.Start();

                    m_sendThread = new Thread(new ThreadStart(SendThread));
                    // Send puts the no-op in the high-priority queue, so it goes out before any
                    // normal commands already queued.
                    m_sendThread.Start();

                    // send a message to verify that things are up and running
                    this.Send(new CmdNoOp(m_printerId));
                }
                bRetVal = true;
            }
            catch (Exception e)
            {
                m_Socket = null;

                DialogResult result = MessageBox.Show(e.Message, "Connect Error", MessageBoxButtons.RetryCancel, MessageBoxIcon.Error);
                if (result == DialogResult.Cancel)
                {
                    m_attemptConnect = false;
                    bRetVal = false;
                    return bRetVal;
                }

                // One-second pause before the caller tries again after Retry.
                Thread.Sleep(1000);
                bRetVal = true;
            }
            return bRetVal;
        }

        /// <summary>
        /// Clears m_Running and sets m_Event so the threads leave their loops, waits up to 5 s for
        /// each thread, then closes the socket.
        /// </summary>
        public void Stop()
        {
            try
            {
                m_Running = false;
                m_Event.Set();
                if (m_receiverThread != null)
                {
                    m_receiverThread.Join(5000);
                }
                if (m_sendThread != null)
                {
                    m_sendThread.Join(5000);
                }

                if (m_Socket != null)
                {
                    if (m_Socket.Connected)
                    {
                        m_Socket.Close();
                    }
                    m_Socket = null;
                }
            }
            catch (Exception e)
            {
                string s = e.Message;
            }
            // Reached on every path, including after an exception, so m_Socket is always null once
            // Stop returns.
            m_Socket = null;
        }

        /// <summary>
        /// Always queues to the high-priority queue and returns true. True means only "queued", not
        /// "sent".
        /// </summary>
        public bool Send(Command cmd)
        {
            bool bRetVal = false;

            m_sendQueueHighPriority.Enqueue(cmd); // add it to the queue
            bRetVal = true;

            return bRetVal;
        }

        /// <summary>
        /// Counts only the normal queue; QueueCount includes both queues.
        /// </summary>
        public int QueuedCommands
        {
            get
            {
                return m_sendQueue.Count;
            }
        }

        /// <summary>
        /// Clears only the normal queue; high-priority commands are still sent.
        /// </summary>
        public void FlushQueue()
        {
            m_sendQueue.Clear();
        }

        public int QueueCount()
        {
            return (m_sendQueueHighPriority.Count + m_sendQueue.Count);
        }

        /// <summary>
        /// SendThread() - if there is anything to queue then try to send it. NOTE, high priority send queue is serviced first
        /// </summary>
        private void SendThread()
        {
            // The high-priority queue is emptied completely before each single normal command, so
            // a steady stream of high-priority commands holds back normal ones. The 10 ms sleep
            // happens only when the normal queue is empty. Exceptions are logged and the loop
            // continues.
            while (m_Running)
            {
                try
                {
                    while (m_sendQueueHighPriority.Count > 0)
                    {
                        Command cmd = m_sendQueueHighPriority.Dequeue() as Command;
                        if (cmd != null)
                        {
                            SendInternal(cmd);
                        }
                    }

                    if (m_sendQueue.Count > 0)
                    {
                        Command cmd = m_sendQueue.Dequeue() as Command;
                        if (cmd != null)
                        {
                            SendInternal(cmd);
                        }
                    }
                    else
                    {
                        Thread.Sleep(10);
                    }
                }
                catch (Exception e)
                {
                    Log.Error("RemoteIO.SendThread Exception " + e.Message);
                }
            }
        }

        /// <summary>
        /// SendInternal() - send a command (PHC), if we cannot make a socket connection, attempt one.
        /// NOTE: cannot lock access to the socket, as the outside Send only fills a queue to be processed here in SendThread
        /// </summary>
        /// <param name="cmd"></param>
        /// <returns></returns>
        private bool SendInternal(Command cmd)
        {
            // each time we send a command we will need to update the current info utilized by the commands (normaly phc id 0 = prime, all others =  pan/OD)
            int count = 1;
            bool Success = false;

            try
            {
                // the following loop attempts to send a PHC up to count times in the case of some non-destructive connection failure
                // that we can cause to get reestablished (e.g. possibly timeout, etc).
                for (int attempt = 1; attempt <= count; attempt++)
                {
                    // Reconnects when the threads have been stopped, for example after the
                    // receiver lost the socket.
                    if (!m_Running)
                    {
                        Stop();
                        _Start();
                    }

                    if (m_Running)
                    {
                        // m_Socket is null after a Retry in _Start. Waiting 1 s before
                        // reconnecting keeps repeated attempts from looping without pause.
                        if (m_Socket == null)
                        {
                            Thread.Sleep(1000);
                            Stop();
                            _Start();
                        }

                        if (m_Socket != null)
                        {
                            byte[] SndData = new byte[BufferSize];
                            // A PhcID of -1 means "use CurrentPHC".
                            int phc = cmd.PhcID;
                            if (phc == -1)
                            {
                                phc = m_currentPHC;
                            }
                            // Init fills SndData and returns the number of bytes to send, which
                            // must fit in BufferSize.
                            int send_size = EZPDatastore.CmdWrapper.Init(phc, Version, SndData, cmd);
                            try
                            {
                                int Sent = m_Socket.Send(SndData, send_size, SocketFlags.None);
                                // This 20 ms pause after every command limits sending to about 50
                                // commands per second.
                                Thread.Sleep(20); // give the socket time to write out the data we just wrote in (Send above)
                                Success = (Sent == send_size);
                            }
                            catch (Exception)
                            {
                                // A send error returns at once without reconnecting; the receiver
                                // thread notices the dead socket and restarts the connection.
                                return false;
                            }
                        }
                    }
                }
            }
            catch (Exception e)
            {
                string s = e.Message;
            }
            return Success;
        }

        #endregion

        #region Receiver
        /// <summary>
        /// Reads an 8-byte header first and checks it with IsMarkerValid; GetLength gives the total
        /// message length including that header. More than 10 invalid headers in a row throws,
        /// which ends the loop and restarts the connection.
        /// </summary>
        private void ReceiverThread()
        {
            int ReceiveIgnoreCount = 0;
            while (m_Running)
            {
                try
                {
                    // assume that we allways reseive a sync of 8 bytes (0xBE, 0xAD, 0xFE, 0xED, legnth, path, port, version, MSB(port), MSB(version)
                    int Received = m_Socket.Receive(m_recBuf, 8, SocketFlags.None);
                    if (!EZPDatastore.CmdWrapper.IsMarkerValid(m_recBuf))
                    {
                        Log.Error("Received invalid message, flushing buffer");
                        // Reads up to BufferSize bytes to discard whatever follows a bad header.
                        Received = m_Socket.Receive(m_recBuf, BufferSize, SocketFlags.None);
                        ReceiveIgnoreCount++;
                        if ((ReceiveIgnoreCount) > 10)
                        {
                            throw new Exception("Excessive invalid messages");
                        }
                    }
                    else
                    {
                        ReceiveIgnoreCount = 0;
                        int length = EZPDatastore.CmdWrapper.GetLength(m_recBuf);

                        // Length must be above 0 and below 1024 to be read. For length 100, the
                        // loop below reads 92 more bytes.
                        if ((8 == Received) && (length > (0)) && (length < BufferSize))
                        {
                            // wait for the rest of the message
                            int lenToGo = length - 8;
                            int offset = 0;
                            // Receive may return fewer bytes than requested, so it loops until the
                            // whole body has arrived.
                            while (lenToGo > 0)
                            {
                                int tmp = m_Socket.Receive(m_recBuf, offset, lenToGo, SocketFlags.None);
                                if (tmp == 0)
                                {
                                    throw new SocketException((int)SocketError.ConnectionReset);
                                }
                                lenToGo -= tmp;
                                offset += tmp;
                                Received = offset;
                            }
                            // Received holds the body byte count here; adding the 8 header bytes
                            // makes it comparable with length.
                            Received = Received + 8;

                            if (Received != length)
                            {
                                m_Socket.Receive(m_recBuf, BufferSize, SocketFlags.None);
                                Log.Error(String.Format("received {0} bytes expected {1}", Received, length));
                            }
                            else
                            {
                                // validate with correct version
                                Version remoteVersion = EZPDatastore.CmdWrapper.GetVersion(m_recBuf);
                                int x = this.Version.Revision;
                                int y = remoteVersion.Revision;
                                Command cmd = null;
                                MemoryStream ms = new MemoryStream(m_recBuf, EZPDatastore.CmdWrapper.Size - 1 - 8, m_recBuf.Length - (EZPDatastore.CmdWrapper.Size - 1 - 8));
                                Model am = new Model(ms);
                                try
                                {
                                    // A parse exception leaves cmd null, which triggers the second
                                    // parse below.
                                    cmd = am.GetNextCommand(); // this is a short cut to let us determine what the command is supposed to be
                                    cmd.PhcID = EZPDatastore.CmdWrapper.GetPHC(m_recBuf);
                                }
                                catch (Exception)
                                {
                                    // ignore it, far as I can tell that means the exception is from bad dynamic member(or list) offsets;
                                }

                                // An exception on this second parse is not caught here; it reaches
                                // the outer catch, which ends the loop and restarts the
                                // connection. A reply it reads is handed on as the first would be;
                                // one it cannot read (a NoOp, an unknown command) is passed over.
                                if (cmd == null)
                                {
                                    // we have a new version
                                    ms = new MemoryStream(m_recBuf, EZPDatastore.CmdWrapper.Size - 1 - 8, m_recBuf.Length - (EZPDatastore.CmdWrapper.Size - 1 - 8));
                                    am = new Model(ms);
                                    cmd = am.GetNextCommand(); // this is a short cut to let us determine what the command is supposed to be
                                    if (cmd != null)
                                    {
                                        cmd.PhcID = EZPDatastore.CmdWrapper.GetPHC(m_recBuf);
                                    }
                                }
                                if (cmd != null)
                                {
                                    try
                                    {
                                        cmd.Status = EZPDatastore.CmdWrapper.GetResult(m_recBuf);
                                        m_LastCommandReceived = cmd;

                                        // CmdMsg replies do not set m_Event.
                                        if (cmd.GetType() != typeof(CmdMsg))
                                        {
                                            m_Event.Set();
                                        }

                                        if (m_useReceiveQueue)
                                        {
                                            m_receiveQueueMutex.WaitOne();
                                            m_receiveQueue.Enqueue(cmd);
                                            m_receiveQueueMutex.ReleaseMutex();
                                        }
                                        else
                                        {
                                            if (ReceivedCmdEvent != null)
                                            {
                                                object[] args = { this, m_LastCommandReceived };
                                                // BeginInvoke runs the handler on the form's thread
                                                // without waiting. args already holds this reply, so
                                                // a later overwrite of m_LastCommandReceived does
                                                // not change what the handler receives.
                                                m_Control.BeginInvoke(ReceivedCmdEvent, args);
                                            }
                                        }
                                    }
                                    catch (Exception e)
                                    {
                                        string s = e.Message;
                                    }
                                }
                            }
                        }
                    }
                }
                catch (SocketException)
                {
                    // this means we are no longer connected, let the seender pick up on this and connect to right one he's trying to send to 
                    // so that we can catch his response
                    break;
                }
                catch (Exception e)
                {
                    Log.Error(String.Format("RemoteIO.ReceiverThread() Exception 3: {0}", e.Message));
                    string s = e.Message;
                    break;
                }
            }
            // The loop ended on an error rather than through Stop, so the connection is rebuilt
            // from here. _Start creates a new receiver thread and this one finishes.
            if (m_Running)
            {
                Stop();
                _Start();
            }
        }
        #endregion
    }
    #endregion
}
