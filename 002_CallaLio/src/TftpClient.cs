/*
 * Moves files to and from a TFTP server over UDP in octet mode. It asks for 8192-byte blocks
 * through the blksize option and falls back to 512-byte blocks when the server answers without it.
 * SendFile and ReceiveFile open the local file, mark their direction InProcess and start a worker
 * thread. That thread runs the packet exchange, closes the file and raises EndOfTransfer through
 * Invoke on the thread that owns the Control given to the constructor, passing the final status, a
 * flag that is true for sends, and a file name. Send progress goes out the same way, and the two
 * directions have separate status, stream and thread fields but share m_server.
 */
using System;
using System.Text;
using System.Net.Sockets;
using System.Windows.Forms;
using System.Net;
using System.IO;
using System.Threading;
using System.Runtime.CompilerServices;

namespace CallaLio
{
    public class TftpClient
    {
        /// <summary>
        /// Transfer state for one direction. InProcess blocks a new transfer in that direction;
        /// every other value allows one.
        /// </summary>
        public enum Status
        {
            Idle,
            FileNotFound,
            InProcess,
            Error,
            Success
        }

        /// <summary>
        /// TFTP packet types, written and read as a two-byte big-endian number at the start of each
        /// packet.
        /// </summary>
        private enum Opcode
        {
            OpReadRequest = 1,
            OpWriteRequest = 2,
            OpData = 3,
            OpAck = 4,
            OpError = 5,
            OpOptionAck = 6
        }

        private const String TftpModeAscii = "netascii";
        private const String TftpModeOctet = "octet";
        private const String TftpOptionDataSize = "blksize";

        /// <summary>
        /// The block size asked for in every request. BufferSize adds the 4-byte DATA header, so a
        /// full block fits in one buffer.
        /// </summary>
        private const int MaxDataSize = 8192;
        private const int BufferSize = (MaxDataSize + 4);
        private const int TftpTimeout = 5000;	// timeout in millisec
        private const int TftpMaxRetries = 8;		// number of retries before giving up
        private const int TftpPort = 69;
        /// <summary>
        /// Standard TFTP block size, used when the server answers a request without an option
        /// acknowledgement.
        /// </summary>
        private const int DefaultBufferSize = 512;

        /// <summary>
        /// Called with the bytes sent so far and the file length after each block is read.
        /// </summary>
        private ProgressDelegate SendProgressCallback;
        /// <summary>
        /// Called with status, the send flag and a file name. The constructor argument and the
        /// EndOfTransfer event share this one field.
        /// </summary>
        private EndOfTransferDelegate EndOfTransferCallback;
        private Status m_sendStatus = Status.Idle;
        private Status m_receiveStatus = Status.Idle;

        private Thread m_sendThread;
        private FileStream m_sendStream;
        private String m_sendFileName;

        private String m_receiveFileName;
        private String m_clientFileName;
        private Thread m_receiveThread;
        private FileStream m_receiveStream;

        private String m_server;

        /// <summary>
        /// Every callback runs through this control's Invoke, which waits until the owning thread
        /// has run the delegate, so the worker stalls while that thread is busy.
        /// </summary>
        private Control m_Control;

        public TftpClient(Control control, EndOfTransferDelegate EndOfTransferCallback)
        {
            m_Control = control;
            this.EndOfTransferCallback = EndOfTransferCallback;
        }

        /// <summary>
        /// Handlers are added and removed under a lock on this instance, through
        /// MethodImplOptions.Synchronized.
        /// </summary>
        public event ProgressDelegate SendProgress
        {
            [MethodImpl(MethodImplOptions.Synchronized)]
            add
            {
                SendProgressCallback += value;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            remove
            {
                SendProgressCallback -= value;
            }
        }

        public event EndOfTransferDelegate EndOfTransfer
        {
            [MethodImpl(MethodImplOptions.Synchronized)]
            add
            {
                EndOfTransferCallback += value;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            remove
            {
                EndOfTransferCallback -= value;
            }
        }


        public Status Send
        {
            get { return m_sendStatus; }
        }

        public Status Receive
        {
            get { return m_receiveStatus; }
        }


        /// <summary>
        /// Starts an upload and returns true once the worker thread is running. It returns false
        /// when a send is already InProcess or the file cannot be opened; Send then shows
        /// FileNotFound or Error and no EndOfTransfer is raised. After the thread finishes, Send
        /// keeps its final status, which does not block the next call.
        /// </summary>
        public bool SendFile(String server, String filePath)
        {
            bool rc = false;
            if (Send != Status.InProcess)
            {
                m_sendStatus = Status.InProcess;
                try
                {
                    m_sendStream = new FileStream(filePath, FileMode.Open);
                    m_server = server;
                    m_sendFileName = filePath;
                    // Only the part after the last backslash is sent as the remote name, so
                    // C:\logs\run1.bin becomes run1.bin.
                    int pos = filePath.LastIndexOf('\\');
                    if (pos >= 0)
                    {
                        m_sendFileName = filePath.Substring(pos + 1);
                    }
                    m_sendThread = new Thread(new ThreadStart(SendThread));
                    m_sendThread.Start();
                    rc = true;
                }
                catch (System.IO.FileNotFoundException)
                {
                    m_sendStatus = Status.FileNotFound;
                }
                catch (Exception)
                {
                    m_sendStatus = Status.Error;
                }
            }
            return rc;
        }

        /// <summary>
        /// Worker entry for uploads: runs the exchange, closes the file and reports the result with
        /// the send flag true. An exception from Close or Invoke is swallowed, so the thread ends
        /// quietly.
        /// </summary>
        private void SendThread()
        {
            SendThreadInternal();
            try
            {
                m_sendStream.Close();
                if (EndOfTransferCallback != null)
                {
                    m_Control.Invoke(EndOfTransferCallback, new object[] { m_sendStatus, true, m_sendFileName });
                }
            }
            catch (Exception)
            {
                // okay
            }
        }

        /// <summary>
        /// Runs the write exchange: a write request with blksize, then DATA blocks, each resent
        /// until the server ACKs its number. Any failure, thrown exceptions included, leaves Send
        /// at Error, and Success is set only when the last, short block is acknowledged.
        /// </summary>
        private void SendThreadInternal()
        {
            try
            {
                IPHostEntry hostEntry;

                hostEntry = Dns.GetHostEntry(m_server);

                IPAddress[] addr = hostEntry.AddressList;
                // Only the first resolved IPv4 address is used.
                IPAddress ipAddress = Array.Find(addr, a => a.AddressFamily == AddressFamily.InterNetwork);
                // Requests go to the well-known port 69. The server answers from another port, and
                // ReceiveFrom stores that address in tftpEndPoint for the rest of the transfer.
                IPEndPoint ipEndPoint = new IPEndPoint(ipAddress, TftpPort);
                EndPoint tftpEndPoint = (EndPoint)ipEndPoint;
                Socket s = new Socket(AddressFamily.InterNetwork, SocketType.Dgram, ProtocolType.Udp);
                s.ReceiveTimeout = TftpTimeout;
                byte[] txBuffer = new byte[BufferSize];
                byte[] rxBuffer = new byte[BufferSize];
                UInt16 myBlockId = 0;
                int myBlockSize = MaxDataSize;
                // The first packet is the write request; FillSendBuffer builds each later one.
                int txBytes = CreateSendHeader(txBuffer);

                bool bSentData = false;
                while (true)
                {
                    // The retry count restarts for each packet, allowing 8 attempts of up to 5 s
                    // each, about 40 s, per block.
                    int numberOfRetries = 0;
                    bool packetAcknowledged = false;
                    while (!packetAcknowledged)
                    {
                        if (numberOfRetries >= TftpMaxRetries)
                        {
                            m_sendStatus = Status.Error;
                            return;
                        }
                        int rxBytes;
                        do
                        {
                            // Until the request is answered, every attempt goes to port 69.
                            if (myBlockId == 0)
                            {
                                tftpEndPoint = ipEndPoint;
                            }
                            if (s.SendTo(txBuffer, txBytes, SocketFlags.None, tftpEndPoint) != txBytes)
                            {
                                m_sendStatus = Status.Error;
                                return;
                            }
                            rxBytes = -1;
                            try
                            {
                                // Waits up to TftpTimeout. A timeout counts as a retry and resends
                                // the same packet; any other socket error goes to the outer catch.
                                rxBytes = s.ReceiveFrom(rxBuffer, SocketFlags.None, ref tftpEndPoint);
                            }
                            catch (SocketException sockEx)
                            {
                                if (sockEx.SocketErrorCode != SocketError.TimedOut)
                                {
                                    throw;
                                }
                                numberOfRetries++;
                            }
                            // An empty datagram also counts as a retry. It leaves rxBytes at 0,
                            // which ends the do loop without parsing, and the packet is resent on
                            // the next pass.
                            if (rxBytes == 0)
                            {
                                numberOfRetries++;
                            }
                        }
                        while (rxBytes < 0 && numberOfRetries < TftpMaxRetries);
                        if (rxBytes > 0)
                        {
                            int rxIndex = 0;

                            int rxOpcode = (rxBuffer[rxIndex++] << 8) + rxBuffer[rxIndex++];
                            Opcode opCode = (Opcode)rxOpcode;

                            switch (opCode)
                            {
                                // An option acknowledgement answers the request, and the accepted
                                // blksize becomes the block size: 1428 makes each DATA block carry
                                // up to 1428 bytes. Without that option, 8192 stays. A non-numeric
                                // value makes Int32.Parse throw, which ends in Error.
                                case Opcode.OpOptionAck:
                                    packetAcknowledged = true;
                                    while (true)
                                    {
                                        // An empty name, from a NUL or the end of the packet, ends
                                        // the option list.
                                        String optionName = GetString(rxBuffer, rxBytes, ref rxIndex).ToLower();
                                        if (optionName.Length == 0)
                                        {
                                            break;
                                        }
                                        String optionValue = GetString(rxBuffer, rxBytes, ref rxIndex);
                                        if (TftpOptionDataSize.Equals(optionName))
                                        {
                                            myBlockSize = Int32.Parse(optionValue);
                                            break;
                                        }
                                    }
                                    myBlockId = 1;
                                    txBytes = FillSendBuffer(txBuffer, myBlockSize, myBlockId);
                                    bSentData = true;
                                    break;

                                // The ACK must carry the number just sent; any other number,
                                // including a repeated ACK for the previous block, ends with
                                // Error.
                                case Opcode.OpAck:
                                    rxOpcode = (rxBuffer[rxIndex++] << 8) + rxBuffer[rxIndex++];
                                    UInt16 rxBlockId = (UInt16)rxOpcode;
                                    if (myBlockId != rxBlockId)
                                    {
                                        m_sendStatus = Status.Error;
                                        return;
                                    }
                                    packetAcknowledged = true;
                                    // A DATA block with less payload than the block size is the
                                    // last one, so its ACK completes the upload. With 512-byte
                                    // blocks, a 1000-byte file goes as 512 and 488 bytes and ACK 2
                                    // ends it. A 1024-byte file needs an empty block 3, because
                                    // block 2 is still full.
                                    if ((bSentData == true) && ((txBytes - 4) < myBlockSize))
                                    {
                                        m_sendStatus = Status.Success;
                                        return;
                                    }
                                    // A plain ACK 0 to the request means blksize was not accepted,
                                    // so blocks of 512 bytes are sent from block 1 on.
                                    if (bSentData == false)
                                    {
                                        myBlockSize = DefaultBufferSize;
                                    }
                                    myBlockId++;
                                    txBytes = FillSendBuffer(txBuffer, myBlockSize, myBlockId);
                                    bSentData = true;
                                    break;

                                // An ERROR packet or any unknown opcode stops the transfer without
                                // sending a reply.
                                case Opcode.OpError:
                                default:
                                    m_sendStatus = Status.Error;
                                    return;
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                String str = ex.Message;
                m_sendStatus = Status.Error;
            }
        }

        /// <summary>
        /// Reads bytes from offset up to a NUL or maxOffset, maps each byte to the char with the
        /// same code, and leaves offset just past the NUL. It returns an empty string at the end of
        /// the data or for an empty field.
        /// </summary>
        private String GetString(byte[] buffer, int maxOffset, ref int offset)
        {
            StringBuilder theString = new StringBuilder();
            while (offset < maxOffset)
            {
                byte ch = buffer[offset++];
                if (ch == 0)
                {
                    break;
                }
                theString.Append((char)ch);
            }
            return theString.ToString();
        }
        /// <summary>
        /// Puts the DATA header for sendBlockId at the front of buffer and reads the next file
        /// bytes after it, looping because Read may return fewer bytes than asked. It returns
        /// header plus payload: with blockSize 8192 and 3000 bytes left it returns 3004, and at end
        /// of file it returns 4, an empty block.
        /// </summary>
        private int FillSendBuffer(byte[] buffer, int blockSize, UInt16 sendBlockId)
        {
            // fill in data packet header
            int replyBytes = 0;
            buffer[replyBytes++] = 0;
            buffer[replyBytes++] = 3;           // Data packet header
            buffer[replyBytes++] = (byte)(sendBlockId >> 8);
            buffer[replyBytes++] = (byte)(sendBlockId);

            // fill in the remaining of the buffer with file data less than blockSize
            int bytesRemainingToRead = blockSize;
            while (bytesRemainingToRead > 0)
            {
                int bytesRead = m_sendStream.Read(buffer, replyBytes, bytesRemainingToRead);
                if (bytesRead == 0)
                {
                    break;
                }
                else
                {
                    bytesRemainingToRead -= bytesRead;
                    replyBytes += bytesRead;
                }
            }

            // Progress is reported after every block, on the control's thread.
            ReportSendProgress(m_sendStream.Position, m_sendStream.Length);

            return replyBytes;
        }

        /// <summary>
        /// Calls SendProgress through Invoke, so the worker waits for the handlers. Exceptions from
        /// the handlers or from Invoke are swallowed.
        /// </summary>
        private void ReportSendProgress(long bytesSent, long bytesToSend)
        {
            try
            {
                if (SendProgressCallback != null)
                {
                    m_Control.Invoke(SendProgressCallback, new object[] { bytesSent, bytesToSend });
                }
            }
            catch (Exception)
            {
                // Okay
            }
         }

        /// <summary>
        /// Writes a write request: opcode 2, file name, NUL, octet, NUL, blksize, NUL, the size
        /// digits, NUL. Each char keeps only its low byte. For a.bin this is 27 bytes, and the
        /// return value is the packet length.
        /// </summary>
        private int CreateSendHeader(byte[] buffer)
        {
            int txBytes = 0;
            buffer[txBytes++] = 0;              // Write request message
            buffer[txBytes++] = 2;
            int i;
            for (i = 0; i < m_sendFileName.Length; i++)
            {
                buffer[txBytes++] = (byte)m_sendFileName[i]; 
            }
            buffer[txBytes++] = 0;
            for (i = 0; i < TftpModeOctet.Length; i++)
            {
                buffer[txBytes++] = (byte)TftpModeOctet[i];
            }
            buffer[txBytes++] = 0;
            for (i = 0; i < TftpOptionDataSize.Length; i++)
            {
                buffer[txBytes++] = (byte)TftpOptionDataSize[i];
            }
            buffer[txBytes++] = 0;
            String dataSizeString = MaxDataSize.ToString();
            for (i = 0; i < dataSizeString.Length; i++)
            {
                buffer[txBytes++] = (byte)dataSizeString[i];
            }
            buffer[txBytes++] = 0;
            return txBytes;
        }

        /// <summary>
        /// Same layout with opcode 1: a read request for m_receiveFileName, sent in full, including
        /// any path.
        /// </summary>
        private int CreateReceiveHeader(byte[] buffer)
        {
            int txBytes = 0;
            buffer[txBytes++] = 0;              // Read request message
            buffer[txBytes++] = 1;
            int i;
            for (i = 0; i < m_receiveFileName.Length; i++)
            {
                buffer[txBytes++] = (byte)m_receiveFileName[i];
            }
            buffer[txBytes++] = 0;
            for (i = 0; i < TftpModeOctet.Length; i++)
            {
                buffer[txBytes++] = (byte)TftpModeOctet[i];
            }
            buffer[txBytes++] = 0;
            for (i = 0; i < TftpOptionDataSize.Length; i++)
            {
                buffer[txBytes++] = (byte)TftpOptionDataSize[i];
            }
            buffer[txBytes++] = 0;
            String dataSizeString = MaxDataSize.ToString();
            for (i = 0; i < dataSizeString.Length; i++)
            {
                buffer[txBytes++] = (byte)dataSizeString[i];
            }
            buffer[txBytes++] = 0;
            return txBytes;
        }

        /// <summary>
        /// Starts a download into clientFilePath and returns true once the worker thread is
        /// running; FileMode.Create replaces an existing local file. If the file cannot be opened,
        /// EndOfTransfer is raised at once from the calling thread with the send flag false, and
        /// false is returned. False is also returned when a receive is already InProcess.
        /// </summary>
        public bool ReceiveFile(String server, String serverFilePath, String clientFilePath)
        {
            bool rc = false;
            if (Receive != Status.InProcess)
            {
                m_receiveStatus = Status.InProcess;
                try
                {
                    m_server = server;
                    m_receiveFileName = serverFilePath;
                    m_clientFileName = clientFilePath;
                    m_receiveStream = new FileStream(clientFilePath, FileMode.Create);
                    m_receiveThread = new Thread(new ThreadStart(ReceiveThread));
                    m_receiveThread.Start();
                    rc = true;
                }
                catch (System.IO.FileNotFoundException)
                {
                    m_receiveStatus = Status.FileNotFound;
                    if (EndOfTransferCallback != null)
                    {
                        m_Control.Invoke(EndOfTransferCallback, new object[] { m_receiveStatus, false, clientFilePath });
                    }
                }
                catch (Exception ex)
                {
                    String str = ex.Message;
                    m_receiveStatus = Status.Error;
                    if (EndOfTransferCallback != null)
                    {
                        m_Control.Invoke(EndOfTransferCallback, new object[] { m_receiveStatus, false, clientFilePath });
                    }
                }

        return rc;
            }

        return false;
        }

        /// <summary>
        /// Behaves the same as ReceiveFile, including the callback on failure.
        /// </summary>
        public bool ReceiveFilePath(String server, String serverFilePath, String clientFilePath)
        {
            bool rc = false;
            if (Receive != Status.InProcess)
            {
                m_receiveStatus = Status.InProcess;
                try
                {
                    m_server = server;
                    m_receiveFileName = serverFilePath;
                    m_clientFileName = clientFilePath;
                    m_receiveStream = new FileStream(clientFilePath, FileMode.Create);
                    m_receiveThread = new Thread(new ThreadStart(ReceiveThread));
                    m_receiveThread.Start();
                    rc = true;
                }
                catch (System.IO.FileNotFoundException)
                {
                    m_receiveStatus = Status.FileNotFound;
                    if (EndOfTransferCallback != null)
                    {
                        m_Control.Invoke(EndOfTransferCallback, new object[] { m_receiveStatus, false, clientFilePath });
                    }
                }
                catch (Exception ex)
                {
                    String str = ex.Message;
                    m_receiveStatus = Status.Error;
                    if (EndOfTransferCallback != null)
                    {
                        m_Control.Invoke(EndOfTransferCallback, new object[] { m_receiveStatus, false, clientFilePath });
                    }
                }
            }
 
            return rc;
        }

       /// <summary>
       /// Worker entry for downloads: runs the exchange, closes the file and reports with the send
       /// flag false and the local path. Receive holds the result during the callback and returns
       /// to Idle after it. If Close or Invoke throws, the final status stays.
       /// </summary>
       private void ReceiveThread()
        {
            ReceiveThreadInternal();
            try
            {
                m_receiveStream.Close();
                if (EndOfTransferCallback != null)
                {
                    m_Control.Invoke(EndOfTransferCallback, new object[] { m_receiveStatus, false, m_clientFileName });
                }
                m_receiveStatus = Status.Idle;
            }
            catch (Exception)
            {
                // okay
            }
        }

        /// <summary>
        /// Runs the read exchange. Each pass sends one packet, the read request or an ACK of
        /// blockId, and waits for a reply; DATA blocks are appended to the file in order. After a
        /// short block the final ACK is sent, and the method returns Success without waiting for
        /// another reply.
        /// </summary>
        private void ReceiveThreadInternal()
        {
            try
            {
                IPHostEntry hostEntry;

                hostEntry = Dns.GetHostEntry(m_server);

                IPAddress[] addr = hostEntry.AddressList;
                IPAddress ipAddress = Array.Find(addr, a => a.AddressFamily == AddressFamily.InterNetwork);
                IPEndPoint ipEndPoint = new IPEndPoint(ipAddress, TftpPort);
                EndPoint tftpEndPoint = (EndPoint)ipEndPoint;
                Socket s = new Socket(AddressFamily.InterNetwork, SocketType.Dgram, ProtocolType.Udp);
                s.ReceiveTimeout = TftpTimeout;
                byte[] txBuffer = new byte[BufferSize];
                byte[] rxBuffer = new byte[BufferSize];
                UInt16 blockId = 0;
                int myBlockSize = MaxDataSize;
                int txBytes;
                int rxBytes;

                // lastPacket is set by a short DATA block. dataTransfer is set by an option
                // acknowledgement, after which an ACK 0 starts the data.
                bool lastPacket = false;
                bool dataTransfer = false;


                for (; ; )
                {
                    int numberOfRetries = 0;
                    while (true)
                    {
                        if (numberOfRetries >= TftpMaxRetries) 
                        {
                            m_receiveStatus = Status.Error;
                            return; 
                        }
                        do
                        {
                            // Before any reply the request goes to port 69; the server's reply
                            // then moves tftpEndPoint to its transfer port.
                            if ((!dataTransfer) && (blockId == 0))
                            {
                                tftpEndPoint = ipEndPoint;
                            }
                            // The read request is resent until a reply arrives; after that, each
                            // packet is an ACK. After an option acknowledgement blockId is 0 and
                            // dataTransfer true, so ACK 0 is sent, and after DATA 1, ACK 1.
                            if ((!dataTransfer) && (blockId == 0) && (myBlockSize != DefaultBufferSize))
                            {
                                txBytes = CreateReceiveHeader(txBuffer);
                            }
                            else
                            {
                                txBuffer[0] = 0;
                                txBuffer[1] = 4;    // ack
                                txBuffer[2] = (byte)(blockId >> 8);
                                txBuffer[3] = (byte)blockId;
                                txBytes = 4;
                            }
                            if (s.SendTo(txBuffer, txBytes, SocketFlags.None, tftpEndPoint) != txBytes)
                            {
                                m_receiveStatus = Status.Error;
                                return;
                            }
                            // Returns right after the ACK for the last block has gone out.
                            if (lastPacket == true)
                            {
                                m_receiveStatus = Status.Success;
                                return;
                            }
                            rxBytes = -1;
                            try
                            {
                                // A timeout or an empty datagram counts as a retry and resends the
                                // same request or ACK.
                                rxBytes = s.ReceiveFrom(rxBuffer, SocketFlags.None, ref tftpEndPoint);
                            }
                            catch (SocketException sockEx)
                            {
                                if (sockEx.SocketErrorCode != SocketError.TimedOut)
                                {
                                    throw;
                                }
                                numberOfRetries++;
                            }
                            if (rxBytes == 0)
                            {
                                numberOfRetries++;
                            }
                        }
                        while (rxBytes < 0 && numberOfRetries < TftpMaxRetries);
                        if (rxBytes > 0)
                        {
                            int rxIndex = 0;

                            int rxOpcode = (rxBuffer[rxIndex++] << 8) + rxBuffer[rxIndex++];
                            Opcode opCode = (Opcode)rxOpcode;

                            switch (opCode)
                            {
                                case Opcode.OpData:
                                    rxOpcode = (rxBuffer[rxIndex++] << 8) + rxBuffer[rxIndex++];
                                    UInt16 rxBlockId = (UInt16)(rxOpcode);
                                    // Any block number other than blockId + 1, including a repeat
                                    // of the last block, ends the download with Error.
                                    if (rxBlockId != blockId + 1)
                                    {
                                        m_receiveStatus = Status.Error;
                                        return;
                                    }
                                    blockId++;

                                    // do write 
                                    m_receiveStream.Write(rxBuffer, rxIndex, (rxBytes - rxIndex));
 
                                    // check for last packet - assumes correct block size and packet order
                                    if (!dataTransfer)
                                    {
                                        // DATA with no option acknowledgement before it means
                                        // blksize was not accepted, so the 512-byte size applies.
                                        myBlockSize = DefaultBufferSize;
                                    }
                                    // A payload shorter than the block size marks the last block.
                                    // With 8192-byte blocks, a 3000-byte payload ends the file,
                                    // while a full 8192 bytes means more follows, possibly an
                                    // empty block.
                                    if (rxBytes - rxIndex < myBlockSize)
                                    {
                                        lastPacket = true;
                                    }
                                    break;

                                // Reads the accepted blksize the same way as the upload path,
                                // keeping 8192 if the option is absent. Setting blockId to 0 makes
                                // the next pass send ACK 0.
                                case Opcode.OpOptionAck:
                                    while (true)
                                    {
                                        String optionName = GetString(rxBuffer, rxBytes, ref rxIndex).ToLower();
                                        if (optionName.Length == 0)
                                        {
                                            break;
                                        }
                                        String optionValue = GetString(rxBuffer, rxBytes, ref rxIndex);
                                        if (TftpOptionDataSize.Equals(optionName))
                                        {
                                            myBlockSize = Int32.Parse(optionValue);
                                            break;
                                        }
                                    }
                                    dataTransfer = true;
                                    blockId = 0;
                                    break;
                                // An ERROR packet or an unexpected opcode, such as an ACK, ends
                                // the download with Error.
                                default:
                                    m_receiveStatus = Status.Error;
                                    return;
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                String str = ex.Message;
                m_receiveStatus = Status.Error;
            }
        }
    }
}
