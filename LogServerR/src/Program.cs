/*
 * Starts the log server unless one is already running. A named system mutex detects an existing
 * instance; in that case this process sends one notice datagram to the running server and exits
 * instead of starting a second server.
 */
using System;
using System.Runtime.InteropServices;
using System.Net;
using System.Net.Sockets;

namespace LogServerR
{
    class Program
    {
        [DllImport("Kernel32.dll", SetLastError = true)]
        static extern int CreateMutex(int security, bool initialOwner, String name);

        [DllImport("Kernel32.dll")]
        static extern int GetLastError();

        [DllImport("Kernel32.dll")]
        static extern bool CloseHandle(int handle);

        private static  LogServer s_logServer;
        public static readonly int Port = 61453;
        private static readonly int MaxSize = 1024;
        private const int ERROR_ALREADY_EXISTS = 183;

        static void Main(string[] args)
        {
            int lastError = GetLastError();
            // In the process that starts the server, the handle stays open for the life of the
            // process, so later launches find the mutex and get ERROR_ALREADY_EXISTS.
            int mutex = CreateMutex(0, false, "Global\\Click_It_LogServer_Process_Mutex");
            // SetLastError = true makes this return the error set by CreateMutex; the earlier
            // GetLastError result is not used.
            lastError = Marshal.GetLastWin32Error();

            if (lastError == ERROR_ALREADY_EXISTS)
            {
                CloseHandle(mutex);
                Socket clientSocket = new Socket(AddressFamily.InterNetwork, SocketType.Dgram, ProtocolType.Udp);
                IPEndPoint sender = new IPEndPoint(IPAddress.Loopback, Port);
                byte[] buf = new byte[MaxSize];
                DateTime time = DateTime.Now;
                string s = String.Format("{0}/{1}/{2} {3}:{4}:{5} {6,5:G} {7}"
                    , time.Year.ToString("0000")
                    , time.Month.ToString("00")
                    , time.Day.ToString("00")
                    , time.Hour.ToString("00")
                    , time.Minute.ToString("00")
                    , time.Second.ToString("00")
                    , "Error"
                    , "Click-It Log Server already running... terminating this instance");
                int len = s.Length + 1;
                
                if(len > MaxSize)
                {
                    len = MaxSize;
                }

                // Command byte 0 is LC_None, so the server only logs the text. Each char is
                // narrowed to one byte, and len is capped at 1024, which drops the end of longer
                // text.
                buf[0] = (byte)0;

                for (int i = 1, j = 0; i < len;)
                {
                    buf[i++] = (byte)s[j++];
                }

                try
                {
                    clientSocket.SendTo(buf, len, SocketFlags.None, sender);
                }
                catch (Exception exc)
                {
                    string msg = exc.Message;
                }

            }
            else
            {
                // Main returns after this line, but the server's log thread is a foreground thread
                // and keeps the process running.
                s_logServer = new LogServer();
            }
        }
    }
}
