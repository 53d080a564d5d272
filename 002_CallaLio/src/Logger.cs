/*
 * Formats timestamped log lines and sends each as a UDP datagram to a fixed loopback endpoint, and
 * to a second server when the current user's registry names one. GetLogger hands out one lazily
 * created shared instance, whose constructor opens the socket and then calls LoadConfig to read
 * the server, level and special-key settings. The level methods filter through Log, which compares
 * enum ordinals, before WriteLn formats and sends. Special ignores the level and sends only when
 * enabled with a matching key. Send and format failures are swallowed, so logging calls never
 * throw to the caller.
 */
using System;
using Microsoft.Win32;
using System.Net;
using System.Net.Sockets;

namespace CallaLio
{
    /// <summary>
    /// Simplified UDP logger.
    /// </summary>
    public class Logger : IDisposable
    {
        /// <summary>
        /// Registry root
        /// </summary>
        private const String LoggerSubKey = "SOFTWARE\\Zalbefen\\BRASATEC\\Logger";

        /// <summary>
        /// Caps the datagram length, counting the leading zero byte; longer lines are cut.
        /// </summary>
        private const int BufferSize = 1024;

        #region Fields
        /// <summary>
        /// UDP reporting port for all logging.
        /// </summary>
        private static readonly int Port = 61453;

        /// <summary>
        /// Static instance.
        /// </summary>
        private static Logger s_log = null;

        /// <summary>
        /// Starts as All (0) and keeps its current value whenever LoadConfig finds no key or an
        /// unrecognised Level text.
        /// </summary>
        private LoggerLevel m_loggingLevel;
        /// <summary>
        /// Reused for every message rather than allocated per call.
        /// </summary>
        private byte[] m_buffer;
        private string m_specialKey = "";
        /// <summary>
        /// Set from the registry SpecialEnable value; Special writes only while it is true.
        /// </summary>
        private bool m_doSpecial;
        private Socket m_socket;
        private IPEndPoint m_endPoint;
        /// <summary>
        /// Stays null unless the LogServer value parses to an address other than the two loopback
        /// defaults.
        /// </summary>
        private IPEndPoint m_endPointReg;

        #endregion
        #region Methods
        /// <summary>
        /// Get static logging instance.
        /// </summary>
        /// <returns></returns>
        public static Logger GetLogger()
        {
            // Created on the first call and returned unchanged afterwards; Dispose does not clear
            // it, so later writes on a disposed instance hit a null socket inside WriteLn's try
            // and are dropped silently.
            if (s_log == null)
            {
                s_log = new Logger();
            }
            return s_log;
        }
        #endregion
        /// <summary>
        /// Enumeration of logging levels.
        /// </summary>
        public enum LoggerLevel
        {
            /// <summary>
            /// Order matters to Log: None sits above Error, so setting None suppresses Debug
            /// through Error, while UI, Servr and Specl sit above None and still pass the check.
            /// </summary>
            All,
            Debug,
            Info,
            Warn,
            Error,
            None,
            UI,
            Servr,
            Specl
        };
        /// <summary>
        /// Constructor.
        /// </summary>
        public Logger()
        {
            // Unconnected datagram socket; each message is sent with SendTo to an explicit
            // endpoint.
            m_socket = new Socket(AddressFamily.InterNetwork, SocketType.Dgram,
                ProtocolType.Udp);
            m_endPoint = new IPEndPoint(IPAddress.Parse("127.1.1.1"), Port);
            m_endPointReg = null;
            m_buffer = new byte[BufferSize];
            LoadConfig();
        }
        /// <summary>
        /// Destructor.
        /// </summary>
        ~Logger()
        {
            // Dispose does not suppress finalization, so this runs even after an explicit Dispose;
            // the null check there makes the second call do nothing.
            Dispose();
        }
        /// <summary>
        /// Do the real writing.
        /// </summary>
        /// <param name="level"></param>
        /// <param name="msg"></param>
        private void WriteLn(LoggerLevel level, String msg)
        {
            try
            {
                DateTime t = System.DateTime.Now;
                // Gives zero-padded year/month/day hour:minute:second, then the level name padded
                // to five characters, then the message, so "Warn" becomes "Warn " and the text
                // columns line up.
                String s = System.String.Format("{0}/{1}/{2} {3}:{4}:{5} {6} {7}",
                    t.Year.ToString("0000"),
                    t.Month.ToString("00"),
                    t.Day.ToString("00"),
                    t.Hour.ToString("00"),
                    t.Minute.ToString("00"),
                    t.Second.ToString("00"),
                    level.ToString().PadRight(5),
                    msg);
                // Adds one for the leading zero byte: a 30-character line sends 31 bytes, while a
                // 2000-character line is cut to 1024 bytes, the first 1023 characters.
                Int32 stringLength = s.Length + 1;
                if (stringLength > BufferSize)
                {
                    stringLength = BufferSize;
                }
                // The datagram always starts with a zero byte, and the text begins at index 1.
                m_buffer[0] = 0;
                Int32 outIndex = 0;
                for (Int32 inIndex = 1; inIndex < stringLength; inIndex++)
                {
                    // The byte cast keeps only the low 8 bits of each UTF-16 character, so
                    // characters above U+00FF arrive altered.
                    m_buffer[inIndex] = (byte)s[outIndex++];
                }
                try
                {
                    // If this send throws, the registered endpoint is skipped for this message.
                    m_socket.SendTo(m_buffer, stringLength, SocketFlags.None, m_endPoint);
                    if (m_endPointReg != null)
                    {
                        m_socket.SendTo(m_buffer, stringLength, SocketFlags.None, m_endPointReg);
                    }
                }
                catch (Exception e)
                {
                    // Exceptions are caught and discarded so a failed send never reaches the
                    // caller.
                    String x = e.Message;
                }
            }
            catch (Exception ex)
            {
                String x = ex.Message;
            }
        }
        /// <summary>
        /// Dispose of socket, if open.
        /// </summary>
        public void Dispose()
        {
            // Nulling the field makes repeated calls, including the finalizer's, harmless.
            if (m_socket != null)
            {
                m_socket.Close();
                m_socket = null;
            }
        }
        /// <summary>
        /// Load logger configuration into memory.
        /// </summary>
        /// <returns></returns>
        public bool LoadConfig()
        {
            // CreateSubKey creates the key if it is absent, so later reads fall back to their
            // defaults.
            RegistryKey subKey = Registry.CurrentUser.CreateSubKey(LoggerSubKey);
            String value = "127.1.1.1";
            if (subKey != null)
            {
                // A non-string registry value yields null here, and the Equals call below then
                // throws inside the try, leaving no registered endpoint.
                value = subKey.GetValue("LogServer", "127.1.1.1") as String;
            }
            try
            {
                // Both loopback forms count as the built-in default; any other text is parsed, and
                // a parse failure is caught and leaves the field unchanged.
                if (!value.Equals("127.1.1.1") &&
                    !value.Equals("127.0.0.1"))
                {
                    m_endPointReg = new IPEndPoint(IPAddress.Parse(value), Port);
                }
            }
            catch
            {
            }
            if (subKey != null)
            {
                m_specialKey = subKey.GetValue("SpecialKey", "") as String;
                String levelText = subKey.GetValue("Level", LoggerLevel.Info.ToString()) as String;
                // Only the exact, case-sensitive names None, Debug, Info, Warn, Error and All are
                // recognised.
                if (LoggerLevel.None.ToString().Equals(levelText))
                {
                    m_loggingLevel = LoggerLevel.None;
                }
                else if (LoggerLevel.Debug.ToString().Equals(levelText))
                {
                    m_loggingLevel = LoggerLevel.Debug;
                }
                else if (LoggerLevel.Info.ToString().Equals(levelText))
                {
                    m_loggingLevel = LoggerLevel.Info;
                }
                else if (LoggerLevel.Warn.ToString().Equals(levelText))
                {
                    m_loggingLevel = LoggerLevel.Warn;
                }
                else if (LoggerLevel.Error.ToString().Equals(levelText))
                {
                    m_loggingLevel = LoggerLevel.Error;
                }
                else if (LoggerLevel.All.ToString().Equals(levelText))
                {
                    m_loggingLevel = LoggerLevel.All;
                }
                Int32 specialEnable;
                // Convert.ToString accepts both DWORD and string values: 1 or "1" enables special
                // logging, while 0, "0" or "yes" disable it.
                m_doSpecial = Int32.TryParse(Convert.ToString(subKey.GetValue("SpecialEnable", 0)),
                    out specialEnable) && specialEnable != 0;
                subKey.Close();
            }
            // Always returns true; failures show up only as defaults being kept.
            return true;
        }
        /// <summary>
        /// Return the file name we're writing log to.
        /// </summary>
        /// <returns></returns>
        public string GetFileName()
        {
            String fileNamePath = this.GetFileNamePath();
            // Keeps the text after the last backslash, so a path ending "\logs\run.txt" gives
            // "run.txt", and a value with no backslash comes back whole.
            int index = fileNamePath.LastIndexOf('\\');
            if (index >= 0)
            {
                fileNamePath = fileNamePath.Substring(index + 1);
            }
            return fileNamePath;
        }
        /// <summary>
        /// Return the file name we're writing log to path and all.
        /// </summary>
        /// <returns></returns>
        public string GetFileNamePath()
        {
            // Reads the registry on every call with no caching; WriteLn sends only over UDP, so
            // this name is only reported here.
            RegistryKey subKey = Registry.CurrentUser.CreateSubKey(LoggerSubKey);
            String fileNamePath = "BRASATECLog.txt";
            if (subKey != null)
            {
                fileNamePath = subKey.GetValue("workingFileName",
                    "BRASATECLog.txt") as String;
                subKey.Close();
            }
            return fileNamePath;
        }
        /// <summary>
        /// Return currently configured level.
        /// </summary>
        /// <returns></returns>
        public LoggerLevel GetLevel()
        {
            return m_loggingLevel;
        }
        /// <summary>
        /// Set to log at a particilar level.
        /// </summary>
        /// <param name="level"></param>
        public void SetLevel(LoggerLevel level)
        {
            m_loggingLevel = level;
        }
        /// <summary>
        /// See if we log specific level specified.
        /// </summary>
        /// <param name="level"></param>
        /// <returns></returns>
        public Boolean Log(LoggerLevel level)
        {
            // Compares ordinals: with the level at Info (2), Warn (3) passes and Debug (1) does
            // not.
            return (level >= m_loggingLevel);
        }
        /// <summary>
        /// Write to all level.
        /// </summary>
        /// <param name="msg"></param>
        public void All(String msg)
        {
            // Sends without consulting Log, so these lines go out even when the level is None.
            WriteLn(LoggerLevel.All, msg);
        }
        /// <summary>
        /// Write to debug level.
        /// </summary>
        /// <param name="msg"></param>
        public void Debug(String msg)
        {
            if (Log(LoggerLevel.Debug))
            {
                WriteLn(LoggerLevel.Debug, msg);
            }
        }
        /// <summary>
        /// Write to info level.
        /// </summary>
        /// <param name="msg"></param>
        public void Info(String msg)
        {
            if (Log(LoggerLevel.Info))
            {
                WriteLn(LoggerLevel.Info, msg);
            }
        }
        /// <summary>
        /// Write to warn level.
        /// </summary>
        /// <param name="msg"></param>
        public void Warn(String msg)
        {
            if (Log(LoggerLevel.Warn))
            {
                WriteLn(LoggerLevel.Warn, msg);
            }
        }
        /// <summary>
        /// Write to error level.
        /// </summary>
        /// <param name="msg"></param>
        public void Error(String msg)
        {
            if (Log(LoggerLevel.Error))
            {
                WriteLn(LoggerLevel.Error, msg);
            }
        }
        /// <summary>
        /// Write special log.
        /// </summary>
        /// <param name="key"></param>
        /// <param name="msg"></param>
        public void Special(String key, String msg)
        {
            // Ignores m_loggingLevel; only the enable flag and an exact key match decide.
            if ((m_doSpecial) &&
                (m_specialKey.Equals(key)))
            {
                WriteLn(LoggerLevel.Specl, msg);
            }
        }
    }
}
