/*
 * Starts the log server unless one is already running, which it detects through a named
 * system-wide mutex. A second instance instead sends one Error-formatted line to the running
 * server over loopback UDP with command byte 0, then exits.
 */
using System;
using System.Runtime.InteropServices;
using System.Net.Sockets;
using System.Net;

namespace LogServer
{
    class Program
    {
        public static readonly Int32 Port = 61453;
        private static readonly Int32 MaxSize = 1024;

        private const Int32 ERROR_ALREADY_EXISTS = 183;

        #region *** LOCAL_API ***
        [DllImport("CoreDll.dll", SetLastError = true)]
        private static extern Int32 CreateMutex(Int32 security, bool initialOwner, string name);
        [DllImport("CoreDll.dll")]
        private static extern Int32 GetLastError();
        [DllImport("CoreDll.dll")]
        private static extern bool CloseHandle(Int32 handle);

        #endregion

        #region *** LOCAL_VAIABLES ****
        private static LogServer s_logServer;
        #endregion

        #region *** METHODS ***
        static void Main(string[] args)
        {
            Int32 err = GetLastError();
            // CreateMutex returns a handle even when the mutex already exists and reports that
            // case through the last error. The first instance never closes its handle, so the name
            // stays taken while it runs.
            Int32 hMutex = CreateMutex(0, false, "Global\\Click_It_LogServer_Process_Mutex");
            err = Marshal.GetLastWin32Error();
            if (err == ERROR_ALREADY_EXISTS)
            {
				CloseHandle(hMutex);
                Socket udpm = new Socket(AddressFamily.InterNetwork, SocketType.Dgram, ProtocolType.Udp);
                IPEndPoint ep = new IPEndPoint(IPAddress.Loopback, Port);
                Byte[] command = new Byte[MaxSize];

                DateTime n = System.DateTime.Now;

                #region "CREATE MESSAGE"
                String fmt = "{0}/{1}/{2} {3}:{4}:{5} {6,5:G} {7}";

                string msg = string.Format(fmt, n.Year.ToString("0000"), n.Month.ToString("00"), n.Day.ToString("00"), n.Hour.ToString("00"), n.Minute.ToString("00"), n.Second.ToString("00"), "Error","Click-It Log Server already running... terminating this instance");

                #endregion

                // The extra byte is for the command. Example: an 80 character message gives a
                // length of 81, with the text in bytes 1 to 80; a longer message is cut so the
                // datagram stays within 1024 bytes.
                Int32 length = msg.Length + 1;
                if (length > MaxSize)
                    length = MaxSize;

                command[0] = 0;
                Int32 j = 0;
                for (int i = 1; i < length; ++i)
                {
                    // Each char is narrowed to one byte, which matches the server's byte-to-char
                    // decoding.
                    command[i] = (Byte)msg[j++];
                }
                try
                {
                    udpm.SendTo(command, length, SocketFlags.None, ep);
                }
                catch (Exception ex)
                {
                    string exmsg = ex.Message;
                }
            }
            else
            {
                // The server's receive thread is a foreground thread, so it keeps the process
                // alive after Main returns.
                s_logServer = new LogServer();
            }
        }
        #endregion
    }
}
