/*
 * A TCP link to a printer controller that exchanges Command objects, plus a separate UDP channel
 * for out-of-band commands. An address may carry a printer id after a final slash; the host part
 * is resolved by DNS, and the first IPv4 address is used for both channels. _Start connects the
 * TCP socket, then starts a receiver thread and a send thread that share m_Running, m_Socket and
 * the buffers. Send only queues a command; SendThread drains the queue and SendInternal wraps each
 * command with a PHC number and this program's version. ReceiverThread reads framed replies,
 * rebuilds them as Commands, and either queues them under a mutex or raises ReceivedCmdEvent on
 * the form's UI thread. Stop ends both threads and drops the socket, and a failure in either
 * thread leads to Stop followed by _Start.
 */
using Microsoft.Win32;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Text;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Threading;
using System.Windows.Forms;
using EZPrinter_Datastore;
using System.Reflection;

namespace CallaLio
{
    /// <summary>
    /// ReceivedCmdEvent handlers with this signature are run through BeginInvoke on m_Control, so
    /// they execute on that form's UI thread and not on the receiver thread.
    /// </summary>
    public delegate void ReceivedCmdEventDelegate(RemoteIO link, Command cmd);

    public class RemoteIO
    {
        protected static readonly Logger Log = Logger.GetLogger();
        private const string DefaultAddress = "127.1.1.1";
        /// <summary>
        /// Separate ports for the UDP out-of-band channel and the TCP command link.
        /// </summary>
        private const int OOBCmdPort = 61166;
        private const int DefaultPort = 65259;
        /// <summary>
        /// Size of the receive buffer and of each outgoing wrapper. ReceiverThread discards any
        /// message whose stated length is not below this.
        /// </summary>
        private const int BufferSize = 1024;
        private Socket m_Socket = null;
        private Socket m_OOBCmdSocket = null;
        private IPEndPoint m_OOBCmdEndPoint = null;
        private string m_Address;
        /// <summary>
        /// Start does nothing while this is false. The first constructor sets it, and the Address
        /// setter sets it again after a successful resolve.
        /// </summary>
        private bool m_attemptConnect;	// Used to stop a machine's connection attempt.
        /// <summary>
        /// ReceiverThread signals this for every reply that is not a CmdMsg, and Stop signals it as
        /// well.
        /// </summary>
        private AutoResetEvent m_Event = new AutoResetEvent(false);
        private Thread m_receiverThread = null;
        private Thread m_sendThread = null;
        /// <summary>
        /// Send fills only the high-priority queue. That queue is wrapped with Queue.Synchronized
        /// because the caller's thread enqueues while SendThread dequeues.
        /// </summary>
        private Queue m_sendQueue;
        private Queue m_sendQueueHighPriority;
        private bool m_Running;
        /// <summary>
        /// Holds one framed message at a time. Both the 8-byte header read and the body read write
        /// into it from offset 0.
        /// </summary>
        private byte[] m_recBuf;
        private Form m_Control;
        private Command m_LastCommandReceived = null;
        /// <summary>
        /// Used only when m_useReceiveQueue is true. Every access goes through m_receiveQueueMutex,
        /// because ReceiverThread enqueues while other threads count and dequeue.
        /// </summary>
        private Queue m_receiveQueue = new Queue();
        private Mutex m_receiveQueueMutex = new Mutex();
        /// <summary>
        /// Set from the text after the last slash in the address, and sent in the CmdNoOp issued
        /// after each connect.
        /// </summary>
        private string m_printerId = "";
        private Version m_version = null;
        /// <summary>
        /// PHC number applied to any outgoing command whose PhcID is -1.
        /// </summary>
        private int m_currentPHC = 0;
        private bool m_useReceiveQueue;

        public enum OOBCmds
        {
            OOBC_nop = 0,
            OOBC_eStop = 1,
            OOBC_eStopResume = 2,
        }
        // Event to raise for a received command
        public event ReceivedCmdEventDelegate ReceivedCmdEvent;
        /// <summary>
        /// Uses the default address and enables connection attempts. Its version comes from a new
        /// EZPDatastore and is stamped into every outgoing wrapper.
        /// </summary>
        public RemoteIO(Form ctrl, bool useReceiveQueue)
        {
            m_useReceiveQueue = useReceiveQueue;
            m_Control = ctrl;
            m_Address = DefaultAddress;
            m_attemptConnect = true;
            m_recBuf = new byte[BufferSize];
            m_sendQueue = new Queue();
            m_sendQueueHighPriority = Queue.Synchronized(new Queue());
            EZPDatastore datastore = new EZPDatastore(false);
            m_version = new Version(datastore.m_version.major, datastore.m_version.minor, datastore.m_version.build, datastore.m_version.revision);
            m_currentPHC = 0;
            SetOOBCmdAddress(m_Address);
        }
        /// <summary>
        /// Same as the first constructor, but for a caller-supplied address, which may end in
        /// /printerId.
        /// </summary>
        public RemoteIO(Form ctrl, string address, bool useReceiveQueue)
        {
            m_useReceiveQueue = useReceiveQueue;
            m_Control = ctrl;
            m_Address = address;
            m_recBuf = new byte[BufferSize];
            m_sendQueue = new Queue();
            m_sendQueueHighPriority = Queue.Synchronized(new Queue());
            EZPDatastore datastore = new EZPDatastore(false);
            m_version = new Version(datastore.m_version.major, datastore.m_version.minor, datastore.m_version.build, datastore.m_version.revision);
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
        /// Call only when ReceiveQueueCount is above zero, because Queue.Dequeue throws
        /// InvalidOperationException on an empty queue.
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
        /// Sends one UDP datagram to the out-of-band endpoint. The frame is a 4-byte length, a
        /// 1-byte command id, any data, and a 4-byte checksum. The socket is created on first use,
        /// and any failure is swallowed.
        /// </summary>
        public void SendOOBCmd(OOBCmds cmd, byte[] data)
        {	// nop, eStop, eStopResume. Currently for Pattern.net to issue and for EZP Plate- Jam recovery to receive the eStop.
            try
            {
                if (m_OOBCmdSocket == null)
                {
                    m_OOBCmdSocket = new Socket(AddressFamily.InterNetwork, SocketType.Dgram, ProtocolType.Udp);
                }

                // 9 bytes is the frame with no data: 4 for the length, 1 for the command id and 4
                // for the checksum.
                int length = 9;
                if (data!= null)
                {
                    length += data.Length;
                }
                byte[] OOBMsgBuf = new byte[length];
                int index = 0;
                {	// dg length
                    // BitConverter writes the machine's byte order, so on a little-endian host a
                    // length of 9 goes out as 9, 0, 0, 0.
                    byte[] lenbytes = BitConverter.GetBytes(length);
                    lenbytes.CopyTo(OOBMsgBuf, index);
                    index += sizeof(Int32);
                }
                {	// cmd id
                    OOBMsgBuf[index] = (byte)cmd;
                    index += 1;
                }
                if (data != null)
                {	// additional message information
                    data.CopyTo(OOBMsgBuf, index);
                    index += data.Length;
                }
                {	// checksum is the arithmetic sum of bytes starting after this byte. length must also be calculated
                    int checksum = 0;
                    // Sums every byte before the checksum field. For eStop with no data on a
                    // little-endian host, the bytes are 9, 0, 0, 0 and 1, so the checksum is 10.
                    for (int i = 0; i < length - sizeof(Int32); i++)
                    {
                        checksum += OOBMsgBuf[i];
                    }
                    byte[] lenbytes = BitConverter.GetBytes(checksum);
                    lenbytes.CopyTo(OOBMsgBuf, index);
                    index += sizeof(Int32);
                }
                m_OOBCmdSocket.SendTo(OOBMsgBuf, length, SocketFlags.None, m_OOBCmdEndPoint);
            }
            catch (Exception e)
            {
                string sMessage = e.Message;
            }
        }
        public int CurrentPHC
        {
            get
            {
                return m_currentPHC;
            }
            set
            {
                m_currentPHC = value;
            }
        }
        private Version Version
        {
            get
            {
                return m_version;
            }
        }
        /// <summary>
        /// Reports the last write time of the file behind the executing assembly's first module. It
        /// returns DateTime(0) when that path is empty or the file is not there.
        /// </summary>
        public DateTime BuildDate
        {
            get
            {
                String spath = Assembly.GetExecutingAssembly().GetModules()[0].FullyQualifiedName;
                if (spath != null && spath.Length > 0)
                {
                    FileInfo f = new FileInfo(spath);
                    if (f.Exists)
                        return f.LastWriteTime;
                }
                return new DateTime(0);
            }
        }
        /// <summary>
        /// Changing the address stops the current link and re-resolves the out-of-band endpoint. It
        /// does not reconnect; connection attempts are re-enabled only when that resolve succeeds.
        /// </summary>
        public string Address
        {
            get
            {
                return m_Address;
            }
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
        /// <summary>
        /// Splits an optional printer id off the address, resolves the host and points the
        /// out-of-band endpoint at its first IPv4 address. It returns false and logs when resolving
        /// throws.
        /// </summary>
        private bool SetOOBCmdAddress(string address)
        {
            bool bRetVal = false;
            IPHostEntry hostEntry;
            try
            {
                // For example, "host/7" gives m_printerId "7" and resolves "host". A slash at
                // index 0 is not treated as a separator.
                int index = address.LastIndexOf("/");
                if (index>0)
                {
                    m_printerId = address.Substring(index + 1);
                    address = address.Substring(0, index);
                }
                hostEntry = Dns.GetHostEntry(address);
                if (hostEntry != null)
                {
                    IPAddress[] aAddresses = hostEntry.AddressList;
                    IPAddress ipAddress = null;
                    foreach (IPAddress address1 in aAddresses)
                    {
                        if (address1.AddressFamily == AddressFamily.InterNetwork)	// Ignore IPv6 Addresses.
                        {
                            ipAddress = address1;
                            break;
                        }
                    }
                    m_OOBCmdEndPoint = new IPEndPoint(ipAddress, OOBCmdPort);
                    bRetVal = true;
                }
            }
            catch (Exception e)
            {
                string sMessage = e.Message;
                Log.Error(String.Format("RemoteIO.SetOOBCmdAddress: ({0}) {1}", address, sMessage));
            }
            return bRetVal;
        }
        /// <summary>
        /// False whenever no socket exists. Otherwise it reports the socket's own Connected flag.
        /// </summary>
        public bool Connected
        {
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

        public bool Start()
        {
            if (m_attemptConnect)
            {
                return _Start();	// We've been told to attempt connection.
            }
            return false;		// We've not been told to attempt connection. Do rushngt.
        }

        /// <summary>
        /// Strips the printer id, resolves the host, connects TCP to DefaultPort, and then starts
        /// the threads that use the socket. A failure clears the socket and waits one second, so
        /// repeated retries are slowed down.
        /// </summary>
        private bool _Start()
        {
            try
            {
                IPAddress ipAddress = null;
                string szHostInfo = m_Address;
                int slashIndex = szHostInfo.LastIndexOf("/");
                if (slashIndex > 0)
                {
                    szHostInfo = szHostInfo.Substring(0, slashIndex);
                }
                IPHostEntry ipHostInfo = Dns.GetHostEntry(szHostInfo);
                IPAddress[] aAddresses = ipHostInfo.AddressList;
                foreach (IPAddress address in aAddresses)
                {
                    if (address.AddressFamily == AddressFamily.InterNetwork)	// Ignore IPv6 Addresses.
                    {
                        ipAddress = address;
                        break;
                    }
                }

                IPEndPoint endPoint = new IPEndPoint(ipAddress, DefaultPort);

                m_Socket = new Socket(AddressFamily.InterNetwork, SocketType.Stream, ProtocolType.Tcp);
                m_Socket.Connect(endPoint);

                if (!m_Socket.Connected)
                {
                    m_Socket = null;
                    return true;
                }

                // m_Running must be true before the threads start, because each thread's loop
                // exits as soon as it reads false.
                m_Running = true;

                // The receiver runs below normal priority, and the sender at normal priority.
                m_receiverThread = new Thread(new ThreadStart(ReceiverThread));
                m_receiverThread.Priority = ThreadPriority.BelowNormal;
                m_receiverThread.Start();

                m_sendThread = new Thread(new ThreadStart(SendThread));
                m_sendThread.Start();

                // Queues a no-op carrying the printer id as the first message on the new link.
                Send(new CmdNoOp(m_printerId));
            }
            catch (Exception ex)
            {
                m_Socket = null;
                Thread.Sleep(1000);
            }
            return true;
        }
        /// <summary>
        /// Clears m_Running, signals the event, and waits up to 5 seconds for each thread before
        /// closing the socket. Exceptions are swallowed, and m_Socket always ends up null.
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
                string sMessage = e.Message;
            }
            m_Socket = null;
        }

        /// <summary>
        /// Only queues the command for SendThread, so the true result means it was queued, not that
        /// it was sent.
        /// </summary>
        public bool Send(Command cmd)
        {
            bool retVal = false;

            m_sendQueueHighPriority.Enqueue(cmd);
            retVal = true;

            return retVal;
        }
        /// <summary>
        /// Counts only the normal queue. QueueCount below also includes the high-priority queue
        /// that Send fills.
        /// </summary>
        public int QueuedCommands
        {
            get
            {
                return m_sendQueue.Count;
            }
        }
        public void FlushQueue()
        {
            m_sendQueue.Clear();
        }
        public int QueueCount()
        {
            return m_sendQueueHighPriority.Count + m_sendQueue.Count;
        }
        /// <summary>
        /// On each pass, empties the high-priority queue completely, then sends at most one normal
        /// command. It sleeps 10 ms when the normal queue is empty. An exception is logged and the
        /// loop continues while m_Running holds.
        /// </summary>
        private void SendThread()
        {
            while (m_Running)
            {
                try
                {
                    while (m_sendQueueHighPriority.Count > 0)
                    {
                        Command cmdO = m_sendQueueHighPriority.Dequeue() as Command;
                        if (cmdO != null)
                        {
                            SendInternal(cmdO);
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
        /// Makes one attempt. The link is restarted first if it is not running or has no socket.
        /// The command is then wrapped and written, and success means the socket accepted every
        /// byte of the wrapper.
        /// </summary>
        private bool SendInternal(Command cmd)
        {
            int nAttempts = 1;
            bool nRetVal = false;
            try
            {
                for (int i = 1; i <= nAttempts; i++)
                {
                    if (!m_Running)
                    {
                        Stop();
                        _Start();
                    }

                    if (m_Running)
                    {
                        if (m_Socket == null)
                        {
                            Thread.Sleep(1000);
                            Stop();
                            _Start();
                        }

                        if (m_Socket != null)
                        {
                            byte[] cmdWrapperBuf = new byte[BufferSize];
                            // A PhcID of -1 means the command has no PHC of its own, so CurrentPHC
                            // is used. For example, with CurrentPHC 2 the wrapper carries 2.
                            int phc = cmd.PhcID;
                            if (phc == -1)
                            {
                                phc = m_currentPHC;
                            }
                            // Init fills cmdWrapperBuf and returns how many of its bytes make up
                            // the frame. Only that many bytes are sent.
                            int size = EZPDatastore.CmdWrapper.Init(phc, this.Version, cmdWrapperBuf, cmd);

                            try
                            {
                                int sendResult = m_Socket.Send(cmdWrapperBuf, size, SocketFlags.None);
                                Thread.Sleep(20);	// Slow down the backup FIFO Maxi PHC reset.
                                nRetVal = (sendResult == size);
                            }
                            catch (Exception e)
                            {
                                return false;
                            }
                        }
                    }
                }
            }
            catch (Exception e)
            {
                String sMessage = e.Message;
            }
            return nRetVal;
        }

        /// <summary>
        /// Reads one framed reply at a time. Each frame is an 8-byte header with a marker and total
        /// length, followed by the rest of the message. The reply is turned back into a Command and
        /// handed on. Any exception escaping the loop ends it, and if the link was not stopped on
        /// purpose it is then restarted.
        /// </summary>
        private void ReceiverThread()
        {	// We've Received something.  Use the information.
            int InvalidMsgCount = 0;
            while (m_Running)
            {
                try
                {	// do a recieve on the socket
                    int bytesRem = m_Socket.Receive(m_recBuf, 8, SocketFlags.None);
                    // On a bad marker, reads and discards up to a buffer's worth of whatever
                    // follows. Eleven bad headers in a row throw, which ends the loop and restarts
                    // the link.
                    if( ! EZPDatastore.CmdWrapper.IsMarkerValid(m_recBuf)){	// invalid wrapper, ignore and get next packet
                        Log.Error("Received invalid message, flushing buffer");
                        m_Socket.Receive(m_recBuf, BufferSize, SocketFlags.None);
                        InvalidMsgCount++;
                        if (InvalidMsgCount > 10)
                            throw new Exception("Excessive invalid messages");
                        continue;
                    }
                    InvalidMsgCount = 0;
                    int msglen = EZPDatastore.CmdWrapper.GetLength(m_recBuf);	// check the result
                    // Messages are processed only when the full header arrived and the stated
                    // length is above zero and below BufferSize.
                    if (bytesRem == 8 && msglen > 0 && msglen < BufferSize)
                    {
                        // For example, msglen 40 leaves 32 bytes to read. The loop repeats Receive
                        // until offset reaches 32, and then bytesRem + 8 = 40 matches msglen.
                        int remlen = msglen - 8;	// get the rest of the data for the command
                        int offset = 0;
                        while (remlen > 0)
                        {
                            int cursz = m_Socket.Receive(m_recBuf, offset, remlen, SocketFlags.None);
                            // A zero-byte Receive means the peer closed the connection, so the
                            // message can never complete.
                            if (cursz == 0)
                                throw new Exception("Connection closed during message");
                            remlen -= cursz;
                            offset += cursz;
                            bytesRem = offset;
                        }
                        bytesRem += 8;
                        // On a length mismatch, the rest of the input is discarded and the message
                        // is skipped, without ending the loop.
                        if (bytesRem != msglen)
                        {
                            m_Socket.Receive(m_recBuf, BufferSize, SocketFlags.None);	//flush the rest of the message
                            Log.Error(String.Format("received {0} bytes expected {1}", bytesRem, msglen));
                            continue;
                        }
                        Version msgVersion = EZPDatastore.CmdWrapper.GetVersion(m_recBuf);
                        int major = msgVersion.Major - Version.Major;
                        int minor = msgVersion.Minor - Version.Minor;
                        int build = msgVersion.Build - Version.Build;
                        int rev = msgVersion.Revision - Version.Revision;
                        Command cmd = null;
                        // The Model reads from a fixed offset derived from CmdWrapper.Size to the
                        // end of the buffer.
                        Model model = new Model(new MemoryStream(m_recBuf, EZPDatastore.CmdWrapper.Size - 1 - 8, m_recBuf.Length - (EZPDatastore.CmdWrapper.Size - 1 - 8)));
                        try
                        {
                            // A failure to parse is swallowed here, leaving cmd null so the retry
                            // below runs.
                            cmd = model.GetNextCommand();	// Inner Event for the inner command?
                            cmd.PhcID = EZPDatastore.CmdWrapper.GetPHC(m_recBuf);
                        }
                        catch (Exception e)
                        {
                        }
                        if (cmd == null)
                        {
                            // This retry runs outside the inner try, so an exception in it reaches
                            // the outer catch, ends the loop and restarts the link. A reply it reads
                            // is handed on as the first would be; one it cannot read is passed over.
                            model = new Model(new MemoryStream(m_recBuf, EZPDatastore.CmdWrapper.Size - 1 - 8, m_recBuf.Length - (EZPDatastore.CmdWrapper.Size - 1 - 8)));
                            cmd = model.GetNextCommand();	// Inner Event for the inner command?
                            if (cmd != null)
                            {
                                cmd.PhcID = EZPDatastore.CmdWrapper.GetPHC(m_recBuf);
                            }
                        }
                        if (cmd != null)
                        {
                            try
                            {
                                // The result code from the wrapper becomes the command's Status
                                // before the command is handed on.
                                cmd.Status = EZPDatastore.CmdWrapper.GetResult(m_recBuf);

                                m_LastCommandReceived = cmd;
                                // CmdMsg replies do not signal m_Event; all other reply types do.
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
                                        object[] parms = { this, m_LastCommandReceived };
                                        // BeginInvoke does not wait, so the receiver goes straight
                                        // back to reading. Handlers get m_LastCommandReceived,
                                        // which at this point is this same cmd.
                                        m_Control.BeginInvoke(ReceivedCmdEvent, parms);
                                    }
                                }
                            }
                            catch (Exception e)
                            {
                                string sMessage = e.Message;
                            }
                        }
                    }
                }
                catch (Exception e)
                {
                    Log.Error(String.Format("RemoteIO.ReceiverThread() Exception 3: {0}", e.Message));
                    string sMessage = e.Message;
                    break;
                }
            }
            // m_Running is still true only when the loop ended on an exception rather than through
            // Stop. In that case the link is torn down and reconnected.
            if (m_Running)
            {
                Stop();
                _Start();
            }
        }
    }
}
