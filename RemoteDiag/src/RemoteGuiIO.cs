using System;
using System.Runtime;
using System.Threading;
using System.Net;
using System.Net.Sockets;
using System.Diagnostics;
using System.IO;

namespace RemoteDiag
{
    /// <summary>
    /// Carries packets between the connection manager and the local user interface over a loopback
    /// TCP socket, using one thread to send and one to receive.
    /// </summary>
    public class RemoteGuiIO
    {
        #region Private Data

        private const int BufferSize = 1024;
        protected static readonly Logger Log = Logger.GetLogger();
        private bool m_running;
        private RemoteConnMgr m_connMgr;
        private Socket m_Socket;
        private Thread m_receiverThread;
        private Thread m_sendThread;
        private byte[] m_recBuf;
        private WrapperQueue m_sendQueue;
        private IPEndPoint m_hostEndPoint;

        #endregion Private Data

        #region Constructor

        /*
         * Constructor
         */
        public RemoteGuiIO(RemoteConnMgr connMgr)
        {
            m_connMgr = connMgr;
            m_recBuf = new byte[BufferSize];
            m_sendQueue = new WrapperQueue();
        }

        #endregion Constructor

        #region Public Methods

        /*
         * Send a Wrapper
         */
        public void Send(Wrapper wrapper)
        {
            // Only queues the packet; the send thread writes it to the socket later.
            m_sendQueue.Add(wrapper);
        }

        /*
         * Return true if we are connected
         */
        public Boolean Connected
        {
            get
            {
                bool ret = false;
                if (m_Socket != null)
                    ret = m_Socket.Connected;
                return ret;
            }
        }

        /*
         * Start the Service
         */
        public void Start()
        {
            Log.Debug("RemoteGuiIO.Start");

            try
            {
                // create EndPoint
                m_hostEndPoint = new IPEndPoint(IPAddress.Loopback, Config.s_3zTouchGuiPort);

                // create the socket       
                m_Socket = new Socket(AddressFamily.InterNetwork, SocketType.Stream, ProtocolType.Tcp);

                // streaming means TCP/IP, Dgram means UDP/IP
                m_Socket.Connect(m_hostEndPoint);

                // On failure the socket is left null, which the send thread treats as a request to
                // reconnect.
                if (!m_Socket.Connected)
                {
                    // connection failed
                    m_Socket = null;
                }
                else // connection established
                {
                    // Must be set before the threads start, or their loops exit at once.
                    m_running = true;

                    // start receiver thread
                    m_receiverThread = new Thread(ReceiverThread);
                    if (m_receiverThread != null)
                    {
                        m_receiverThread.Priority = ThreadPriority.Lowest;
                        m_receiverThread.Start();
                    }

                    // start sender thread
                    m_sendThread = new Thread(SendThread);
                    if (m_sendThread != null)
                    {
                        m_sendThread.Priority = ThreadPriority.Lowest;
                        m_sendThread.Start();
                    }
                }
            }
            catch (Exception e)
            {
                Log.Error("RemoteGuiIO.Start Exception: " + e.Message);
                m_Socket = null;
                // The pause keeps a caller that restarts after a failure from retrying in a tight
                // loop.
                Thread.Sleep(1000);
            }

            // Without a connection the send thread still runs, so the next interface packet
            // tries to connect again.
            if (m_Socket == null)
            {
                m_running = true;
                m_sendThread = new Thread(SendThread);
                m_sendThread.Priority = ThreadPriority.Lowest;
                m_sendThread.Start();
            }
        }

        /*
         * Stop the Service
         */
        public void Stop()
        {
            Log.Debug("RemoteGuiIO.Stop");

            try
            {
                // Clearing the flag lets both loops end; each join waits at most five seconds.
                m_running = false;

                if (m_receiverThread != null)
                    m_receiverThread.Join(5000); // wait 5 seconds for the thread to exit
                if (m_sendThread != null)
                    m_sendThread.Join(5000); // wait 5 seconds for the thread to exit

                // release the socket
                if (m_Socket != null)
                {
                    if (m_Socket.Connected)
                        m_Socket.Close();
                    m_Socket = null;
                }
            }
            catch (Exception e)
            {
                Log.Error("RemoteGuiIO.Stop Exception: " + e.Message);
            }

            // make sure socket is nulled out, so restart will work
            m_Socket = null;
        }

        /*
         * send thread - gets wrappers off of the queue and sends them
         *               out the socket
         */
        private void SendThread()
        {
            Log.Debug("RemoteGuiIO.SendThread enter");

            while (m_running && m_sendThread == Thread.CurrentThread)
            {
                try
                {
                    // Polls the queue and sleeps ten milliseconds when it is empty instead of
                    // blocking.
                    if (m_sendQueue.Count > 0)
                    {
                        Wrapper wrapper = m_sendQueue.Remove();
                        if (wrapper != null)
                        {
                            // is this from the other thread?
                            if (wrapper.Type == sd_wrapper_PacketType.sd_wrapper_PacketType_Gui)
                            {
                                // check connection
                                if(m_Socket == null)
                                {
                                    // socket died: sleep a second and then reconnect
                                    Thread.Sleep(1000);
                                    // Stop then Start rebuilds the socket and both threads. Called
                                    // from this thread, Stop waits up to five seconds on its own
                                    // join before going on.
                                    Stop();
                                    Start();
                                }
                                if (m_Socket != null)
                                {
                                    if (!m_Socket.Connected)
                                    {
                                        m_Socket.Connect(m_hostEndPoint); // reconnect
                                    }
                                    // send to pgmGui
                                    m_Socket.Send(wrapper.Data, wrapper.Data.Length, SocketFlags.None);
                                }
                            }
                        }
                    }
                    else // no data to send, so let's take a little nap
                    {
                        Thread.Sleep(10);
                    }
                }
                catch (Exception e)
                {
                    Log.Error("RemoteGuiIO.SendThread exception: " + e.Message);
                    // Nulling the socket makes the next interface packet trigger a reconnect.
                    m_Socket = null;
                }
            }

            Log.Debug("RemoteGuiIO.SendThread exit");
        }


        /*
         * thread that monitors socket for recieved data
         */
        private void ReceiverThread()
        {
            Log.Debug("RemoteGuiIO.ReceiverThread enter");

            while (m_running)
            {
                try
                {
                    // Each packet starts with an eight byte header: the marker 0x0055AA55 and the
                    // total packet length, header included.
                    int size = m_Socket.Receive(m_recBuf, 8, SocketFlags.None); // look for header
                    while (size < 8)
                    {
                        int part = m_Socket.Receive(m_recBuf, size, 8 - size, SocketFlags.None);
                        if (part == 0)
                            throw new IOException("connection closed");
                        size += part;
                    }
                    if (size == 8) // wait for 8 bytes (0x0055aa55 | total_packet_size)
                    {
                        int offset = 0;
                        int binh = System.BitConverter.ToInt32(m_recBuf, offset);
                        if(binh == 0x0055AA55)
                        {
                            // get how many more bytes are coming
                            offset += 4;
                            int total = System.BitConverter.ToInt32(m_recBuf, offset);
                            offset += 4;
                            // pull the rest off the socket
                            int many = total - 8;
                            if (total > m_recBuf.Length)
                                Array.Resize(ref m_recBuf, total);
                            while (many > 0)
                            {
                                // Receive can return fewer bytes than asked, so the loop keeps
                                // reading until the whole packet has arrived.
                                int amount = m_Socket.Receive(m_recBuf, offset, many, SocketFlags.None);
                                if (amount == 0)
                                    throw new IOException("connection closed");
                                many -= amount;
                                offset += amount;
                                size = offset;
                            }
                            // Only a packet whose received length equals the header's total is
                            // forwarded to the connection manager.
                            if (size == total)
                            {
                                // got the full package: let's add it to the send queue
                                m_connMgr.SendQueue.Add(new Wrapper(sd_wrapper_PacketType.sd_wrapper_PacketType_Gui, m_recBuf, size));
                            }
                        }
                        else
                        {
                            // empty the socket and throw it all away
                            m_Socket.Receive(m_recBuf, BufferSize, SocketFlags.None);
                        }
                    }
                    else // no data to receive: so let's take a little nap
                    {
                        Thread.Sleep(10);
                    }
                }
                catch (Exception e)
                {
                    Log.Error("RemoteGuiIO.ReceiverThread exception: " + e.Message);
                    // Any receive error ends the loop; the code below reconnects if the service is
                    // still meant to run.
                    break; // out of while(m_running) - connection to gui has stopped
                }
            }

            // Still running means the loop ended on an error rather than through Stop, so the
            // connection is rebuilt.
            if (m_running)
            {
                // assume socket died: reconnect
                Stop();
                Start();
            }

            Log.Debug("RemoteGuiIO.ReceiverThread exit");
        }

        #endregion Public Methods
    }
}
