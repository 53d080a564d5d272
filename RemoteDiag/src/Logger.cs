/*
 * Sends timestamped log lines as UDP datagrams to port 61453 on the loopback address, filtered by
 * a threshold level read from the local machine registry. A shared instance comes from GetLogger.
 * Its constructor opens the socket and calls LoadConfig, which sets the threshold and the
 * special-key filter. Debug, Info, Warn and Error check their level with Log and only then call
 * WriteLn, which formats and sends the line. All skips the threshold check, and Special is gated
 * by the registry's enable flag and key instead.
 */
using System;
using System.Net;
using System.Net.Sockets;
using Microsoft.Win32;

namespace RemoteDiag
{
    public class Logger : IDisposable
    {
        /// <summary>
        /// Order matters because Log compares underlying values, from All=0 up to Error=4 and
        /// None=5, so a threshold of None silences every level-checked method; Specl is the level
        /// column written by Special.
        /// </summary>
        public enum LoggerLevel { All, Debug, Info, Warn, Error, None, UI, Servr, Specl };

        private const string LoggerSubKey = @"SOFTWARE\Zalbefen\BRASATEC\Logger";

        static readonly int Port = 61453;
        /// <summary>
        /// Created on the first GetLogger call and returned on every later one; the constructor is
        /// public, so other instances can still be made, each with its own socket.
        /// </summary>
        static private Logger s_log = null;
        /// <summary>
        /// Threshold used by Log; it stays at All, the enum default, when the registry's Level
        /// string matches none of the names LoadConfig checks.
        /// </summary>
        private LoggerLevel m_loggingLevel;
        private const int BufferSize = 1024;
        /// <summary>
        /// Reused for every datagram, so all WriteLn calls on one instance share it.
        /// </summary>
        private byte[] m_buffer;

        private bool m_doSpecial = false;
        private string m_specialKey = "";

        private Socket    m_socket;
        private IPEndPoint m_endPoint;
        /// <summary>
        /// Optional second destination; while it is null, WriteLn sends to the loopback endpoint
        /// only.
        /// </summary>
        private IPEndPoint m_endPointReg;

        // Return an instance of the class
        static public Logger GetLogger()
        {
            if (s_log == null)
            { s_log = new Logger(); }
            return s_log;
        }

        // Constructor
        public Logger()
        {
            m_socket      = new Socket(AddressFamily.InterNetwork, SocketType.Dgram, ProtocolType.Udp);
            m_endPoint    = new IPEndPoint(IPAddress.Loopback, Port);
            m_endPointReg = null;
            m_buffer      = new byte[BufferSize];
            // Config is loaded last so the threshold and special settings are in place before the
            // first message.
            LoadConfig();
        }

        // Destructor
        ~Logger()
        {
            Dispose();
        }

        public void Dispose()
        {
            // Guarded so repeated calls, including the one from the finalizer, close the socket
            // only once; after that WriteLn's send fails and its exception is swallowed.
            if (m_socket != null)
            {
                m_socket.Close();
                m_socket = null;
            }
        }

        private void WriteLn(LoggerLevel level, string msg)
        {
            try 
            {
                DateTime dt = DateTime.Now;
                // Builds year/month/day hour:minute:second, then the level name padded to five
                // characters, then the message, so a Warn line ends in "Warn  disk full".
                string s = String.Format("{0}/{1}/{2} {3}:{4}:{5} {6} {7}", 
                    dt.Year.ToString("0000"), 
                    dt.Month.ToString("00"), 
                    dt.Day.ToString("00"), 
                    dt.Hour.ToString("00"), 
                    dt.Minute.ToString("00"), 
                    dt.Second.ToString("00"), 
                    level.ToString().PadRight(5), 
                    msg);
                // One extra byte holds the leading zero, and the cap keeps at most 1023 characters
                // of s, e.g. a 1500-character line is cut to its first 1023.
                int size = s.Length + 1;
                if (size > BufferSize)
                {
                    size = BufferSize;
                }
                m_buffer[0] = 0;
                int j = 0;
                // Each character is cast to its low byte and written after the zero at index 0; no
                // terminator is appended.
                for (int i = 1; i < size; i++)
                    m_buffer[i] = (byte)s[j++];
                try
                {
                    // Send failures are caught and discarded here, and the outer catch does the
                    // same for formatting errors, so a logging call never throws to its caller.
                    m_socket.SendTo(m_buffer, size, SocketFlags.None, m_endPoint);
                    if (m_endPointReg != null)
                        m_socket.SendTo(m_buffer, size, SocketFlags.None, m_endPointReg);
                }
                catch (System.Exception e)
                {
                    string msg2 = e.Message;
                }
            }
            catch (System.Exception error) 
            {
                string errorMsg = error.Message;
            }
        }

        // Load configuration data
        public bool LoadConfig()
        {
            // CreateSubKey opens the key or creates it empty, so missing values fall back to the
            // defaults passed below: no special key, level Info, special logging off.
            RegistryKey regKey = Microsoft.Win32.Registry.LocalMachine.CreateSubKey(LoggerSubKey);
            // Make sure logger has correct registry entires
            regKey = Microsoft.Win32.Registry.LocalMachine.CreateSubKey(LoggerSubKey);
            if (regKey != null)
            {
                m_specialKey = regKey.GetValue("SpecialKey", "") as string;
                string levelString = regKey.GetValue("Level", "Info") as string;
                // Names are matched case-sensitively against the enum names; a value such as
                // "info" or "UI" leaves the current threshold unchanged.
                if (LoggerLevel.None.ToString().Equals(levelString))
                { m_loggingLevel = LoggerLevel.None; }
                else if (LoggerLevel.Debug.ToString().Equals(levelString))
                { m_loggingLevel = LoggerLevel.Debug; }
                else if (LoggerLevel.Info.ToString().Equals(levelString))
                { m_loggingLevel = LoggerLevel.Info; }
                else if (LoggerLevel.Warn.ToString().Equals(levelString))
                { m_loggingLevel = LoggerLevel.Warn; }
                else if (LoggerLevel.Error.ToString().Equals(levelString))
                { m_loggingLevel = LoggerLevel.Error; }
                else if (LoggerLevel.All.ToString().Equals(levelString))
                { m_loggingLevel = LoggerLevel.All; }

                if (((int)regKey.GetValue("SpecialEnable", 0)) == 0)
                {
                    m_doSpecial = false;
                }
                else
                { m_doSpecial = true; }

                regKey.Close();
            }
            // Always reports true, whether or not the key could be opened.
            return true;
        }

        // Get logging file name
        public string GetFileName()
        {
            string path = GetFileNamePath();
            // Keeps the text after the last backslash, e.g. "\Dir\Log.txt" gives "Log.txt"; a path
            // without a backslash comes back whole.
            int ind = path.LastIndexOf('\\');
            if (ind >= 0)
            {
                path = path.Substring(ind + 1);
            }
            return path;
        }

        // Get logging file name and path
        public string GetFileNamePath()
        {
            // Read from the registry on every call rather than cached by LoadConfig; the default
            // path is used when the key or the workingFileName value is absent.
            RegistryKey regKey = Microsoft.Win32.Registry.LocalMachine.CreateSubKey(LoggerSubKey);
            string path = @"\Hard Disk\System\BRASATECLog.txt";
            if (regKey != null)
            {
                path = regKey.GetValue("workingFileName", @"\Hard Disk\System\BRASATECLog.txt") as string;
                regKey.Close();
            }
            return path;
        }

        // Get logging level
        public LoggerLevel GetLevel()
        {
            return m_loggingLevel;
        }

        // Set logging level
        public void SetLevel(LoggerLevel level)
        {
            m_loggingLevel = level;
        }

        // Log
        public bool Log(LoggerLevel level)
        {
            // True when level is at or above the threshold, e.g. with threshold Warn, Warn and
            // Error pass while Info and Debug are dropped.
            return (level >= m_loggingLevel);
        }

        // All
        public void All(string msg)
        {
            // No threshold check, so these lines are sent even when the level is None.
            WriteLn(LoggerLevel.All, msg);
        }

        // Debug
        public void Debug(string msg)
        {
            if (Log(LoggerLevel.Debug))
            {
                WriteLn(LoggerLevel.Debug, msg);
            }
        }

        // Info
        public void Info(string msg)
        {
            if (Log(LoggerLevel.Info))
            {
                WriteLn(LoggerLevel.Info, msg);
            }
        }

        // Warn
        public void Warn(string msg)
        {
            if (Log(LoggerLevel.Warn))
            {
                WriteLn(LoggerLevel.Warn, msg);
            }
        }

        // Error
        public void Error(string msg)
        {
            if (Log(LoggerLevel.Error))
            {
                WriteLn(LoggerLevel.Error, msg);
            }
        }

        // Special
        public void Special(string key, string msg)
        {
            // Independent of the threshold, the line is sent only when SpecialEnable was nonzero
            // and key equals the registry's SpecialKey exactly.
            if (m_doSpecial && m_specialKey.Equals(key))
            {
                WriteLn(LoggerLevel.Specl, msg);
            }
        }
    }
}
