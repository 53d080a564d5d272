/*
 * Runs a loopback UDP log server: a thread started by the constructor receives datagrams whose
 * first byte is a command and whose remaining bytes are text, and appends each one to a rotating
 * log file. Settings are read from a current-user registry key at startup and on the reload
 * command. Rotation writes the new file name and number back to that key, so a restart continues
 * the same file. WriteLine is the one path to the file: it opens the writer lazily, flushes each
 * line and rotates once the size limit is passed. The level helpers timestamp lines and filter
 * them by the configured level.
 */
using System;
using System.Threading;
using System.Runtime.InteropServices;
using System.Net;
using System.Net.Sockets;
using System.Text;
using Microsoft.Win32;
using System.Diagnostics;
using System.IO;

namespace LogServerR
{
    /// <summary>
    /// This class implements a server that listens and receives messages from clients. This class generally
    /// exists inside of the server process. Except in rare situations, there should only be one instance of
    /// this class in a machine.
    /// </summary>
    internal class LogServer : IDisposable
    {       
        /// <summary>
        /// The numeric values are the wire codes in a datagram's first byte: 0 is LC_None, 1 is
        /// LC_LoadConfig and 2 is LC_Terminate. Any other byte matches no case in LogHandler and is
        /// only logged.
        /// </summary>
        public enum LogCommands { LC_None, LC_LoadConfig, LC_Terminate }
        /// <summary>
        /// Order matters, because Log compares the integer values: a configured level passes itself
        /// and every level declared after it. LoadConfig never selects UI, Servr or Specl.
        /// </summary>
        public enum LoggerLevel { All, Debug, Info, Warn, Error, None, UI, Servr, Specl }
        private enum FileAttributes : int { FILE_ATTRIBUTE_READONLY = 0x00000001, FILE_ATTRIBUTE_NORMAL = 0x00000080 };
        /// <summary>
        /// LogHandler binds this loopback port. Program sends to the same number from its own
        /// constant, so the two must change together.
        /// </summary>
        private static readonly int Port = 61453;
        /// <summary>
        /// Milliseconds that LoadConfig and NextLog wait for m_mutex. On timeout they skip their
        /// guarded work instead of blocking.
        /// </summary>
        private static readonly int MutexTimeout = 10000;
        private const string LoggerSubKey = "SOFTWARE\\Zalbefen\\BRASATEC\\Logger";
        private const string RegisterSubKey = "SOFTWARE\\Zalbefen\\BRASATEC\\Register";

        /// <summary>
        /// Created unnamed in the constructor, so it serializes only threads inside this process,
        /// such as the constructor's LoadConfig and the log thread's reload and rotation.
        /// </summary>
        private System.Threading.Mutex m_mutex;
        private System.Threading.Thread m_logThread;
        /// <summary>
        /// Set by the log thread once it has bound the port, so that Dispose can close it and
        /// unblock Receive. It is null until then.
        /// </summary>
        private UdpClient m_udpClient;
        private bool m_running;
        private ErrorTracker m_errorTracker;
        private LoggerLevel m_loggingLevel;
        private bool m_includeIds;
        private bool m_doSpecial;
        private bool m_doWriteConsole;
        /// <summary>
        /// Rotation settings: the size limit in bytes, the number of files in the cycle, and the
        /// number (1 to m_maxLogFiles) of the file in use.
        /// </summary>
        private uint m_maxFileSize;
        private uint m_maxLogFiles;
        private uint m_currentLogNumber;
        private string m_specialKey = "";
        /// <summary>
        /// m_fileName is the base used to build rotated names. m_workingFileName is the full path
        /// of the current file, and it is stored in the registry.
        /// </summary>
        private string m_fileName = "";
        private string m_workingFileName = "";
        /// <summary>
        /// Opened lazily by WriteLine and closed on rotation or Dispose. Null means the next write
        /// reopens the file.
        /// </summary>
        private StreamWriter m_logSW;

        [DllImport("Kernel32.dll")]
        static extern int GetCurrentProcessId();

        [DllImport("Kernel32.dll")]
        static extern int GetCurrentThreadId();

        [DllImport("Kernel32.dll")]
        static extern bool SetFileAttributes(string fileName, UInt32 fileAttributes);

        public LogServer()
        {
            m_logSW = null;
            m_mutex = new System.Threading.Mutex();
            m_errorTracker = new ErrorTracker();
            // LoadConfig runs first so the level and file path are set before Info writes the
            // startup line, which opens the log file. m_running is set before Start so the thread
            // enters its loop.
            LoadConfig();
            Info("Starting log server");
            m_logThread = new System.Threading.Thread(new System.Threading.ThreadStart(this.LogHandler));
            m_running = true;
            m_logThread.Start();
        }

        ~LogServer()
        {
            Dispose();
        }

        /// <summary>
        /// Stops the receive loop: clearing m_running ends the loop after its current pass, and
        /// closing the client makes a blocked Receive throw so that pass finishes. LogHandler also
        /// calls this on LC_Terminate. Closing the writer leaves m_logSW null, so a later write
        /// would reopen the file.
        /// </summary>
        public void Dispose()
        {
            Debug("LogServer.Dispose");
            m_running = false;

            // Read once into a local because the log thread assigns the field.
            UdpClient client = m_udpClient;
            if (client != null)
            {
                client.Close();
            }

            if (m_logSW != null)
            {
                m_logSW.Close();
                m_logSW = null;
            }
        }

        /// <summary>
        /// Gets an integer value from the registry
        /// </summary>
        /// <param name="key">Registry key</param>
        /// <param name="name">name of value</param>
        /// <param name="defaultValue">Value to return if registry key doesnt exist</param>
        /// <returns>The registry value, or defaultValue if it is missing or not a DWORD</returns>
        private uint GetUIntValue(RegistryKey key, string name, uint defaultValue)
        {
            // GetValueKind throws for a missing value, and the catch turns that into defaultValue.
            // A DWORD is read as int and reinterpreted, so a stored -1 becomes 4294967295, and any
            // other value kind keeps the default.
            uint value = defaultValue;
            RegistryValueKind kind = RegistryValueKind.Unknown;
            object obj = null;

            try
            {
                kind = key.GetValueKind(name);

                if (kind == RegistryValueKind.DWord)
                {
                    obj = key.GetValue(name);
                    value = (uint)(int)obj;
                }
            }
            catch (Exception exc)
            {
                string msg = exc.Message;
            }

            return value;
        }

        /// <summary>
        /// Loads the config values from the registry
        /// </summary>
        /// <returns>true always</returns>
        private bool LoadConfig()
        {
            // The mutex serializes this with NextLog, which also uses the registry key and the
            // file fields. If the wait times out, every setting keeps its previous value.
            if (m_mutex.WaitOne(MutexTimeout, false))
            {
                try
                {
                    // CreateSubKey opens the key and creates it empty if it is absent, so a first
                    // run uses every default below.
                    RegistryKey softwareKey = (RegistryKey)Registry.CurrentUser.CreateSubKey(LoggerSubKey);

                    if (softwareKey != null)
                    {
                        m_specialKey = (softwareKey.GetValue("SpecialKey", "") as string);
                        // A value that matches none of the names below, or a value that is not a
                        // string, leaves m_loggingLevel unchanged. On the first load that is All,
                        // the enum's zero value.
                        string val = softwareKey.GetValue("Level", "Info") as string;

                        if (LoggerLevel.None.ToString().Equals(val))
                        {
                            m_loggingLevel = LoggerLevel.None;
                        }
                        else if (LoggerLevel.Debug.ToString().Equals(val))
                        {
                            m_loggingLevel = LoggerLevel.Debug;
                        }
                        else if (LoggerLevel.Info.ToString().Equals(val))
                        {
                            m_loggingLevel = LoggerLevel.Info;
                        }
                        else if (LoggerLevel.Warn.ToString().Equals(val))
                        {
                            m_loggingLevel = LoggerLevel.Warn;
                        }
                        else if (LoggerLevel.Error.ToString().Equals(val))
                        {
                            m_loggingLevel = LoggerLevel.Error;
                        }
                        else if (LoggerLevel.All.ToString().Equals(val))
                        {
                            m_loggingLevel = LoggerLevel.All;
                        }

                        // These casts need DWORD values. Any other kind throws out of LoadConfig,
                        // after the finally has released the mutex.
                        m_includeIds = ((int)softwareKey.GetValue("IncludeIds", 0) == 0) ? false : true;
                        m_doSpecial = ((int)softwareKey.GetValue("SpecialEnable", 0) == 0) ? false : true;
                        m_doWriteConsole = ((int)softwareKey.GetValue("WriteConsole", 0) == 0) ? false : true;
                        m_fileName = softwareKey.GetValue("FileName", "\\Hard Disk\\System\\BRASATECLog") as string;
                        // Rotation resumes from the stored working file and number; the defaults
                        // name file 1 of the cycle.
                        m_workingFileName = softwareKey.GetValue("workingFileName", "\\Hard Disk\\System\\BRASATECLog_1.txt") as string;
                        // By default each file may reach 5 * 1024 * 1024 = 5242880 bytes, with
                        // five files in the cycle.
                        m_maxFileSize = GetUIntValue(softwareKey, "MaxSize", 5 * 1024 * 1024);
                        m_maxLogFiles = GetUIntValue(softwareKey, "MaxLogFiles", 5);
                        m_currentLogNumber = GetUIntValue(softwareKey, "CurrentLogNumber", 1);

                        softwareKey.Close();
                    }
                }
                finally
                {
                    m_mutex.ReleaseMutex();
                }
            }

            // This runs even when the mutex wait timed out.
            m_errorTracker.LoadConfig();
            return true;
        }


        /// <summary>
        /// Writes text to the log file
        /// </summary>
        /// <param name="text">Text to write</param>
        private void WriteLine(string text)
        {
            // The writer is null on the first write and after each rotation or Dispose.
            if (m_logSW == null)
            {
                m_logSW = OpenLog();
            }

            if (m_logSW != null)
            {
                m_logSW.WriteLine(text);
                m_logSW.Flush();
            }

            m_errorTracker.TrackError(text);

            if (m_doWriteConsole)
            {
                Console.WriteLine(text);
            }

            // Size is checked after writing, so a file may pass the limit by one line. For
            // example, a file at 5242870 bytes plus a 30-byte line reaches 5242900, which exceeds
            // 5242880 and rotates; the new file is opened by the next call.
            if (LogSize() > m_maxFileSize)
            {
                NextLog();
            }
        }

        /// <summary>
        /// Opens the specified log for writing
        /// </summary>
        /// <returns>StreamWriter to log file</returns>
        private StreamWriter OpenLog()
        {
            // Recorded before opening, because FileMode.Append creates a missing file and
            // File.Exists would then report it as present.
            bool logExist = File.Exists(m_workingFileName);

            if (logExist)
            {
                // Clearing the read-only attribute lets an existing file be opened for writing.
                SetFileAttributes(m_workingFileName, (UInt32)FileAttributes.FILE_ATTRIBUTE_NORMAL);
            }

            // Append continues an existing file. FileShare.Read lets other processes read the file
            // while it stays open.
            StreamWriter sw = new StreamWriter(new FileStream(m_workingFileName, FileMode.Append, FileAccess.Write, FileShare.Read));

            if (!logExist && sw != null)
            {
                /* Update the counter for the logger that created this file */
                m_logSW = sw;
                LogId();
            }

            return sw;
        }

        /// <summary>
        /// Checks the length of the current log file
        /// </summary>
        /// <returns>The length of the current log in bytes</returns>
        private long LogSize()
        {
            // Reads the length from the file system, which is current because WriteLine flushes
            // before calling this. A missing file gives 0, so no rotation happens.
            long size = 0;

            if (File.Exists(m_workingFileName))
            {
                FileInfo fileInfo = new FileInfo(m_workingFileName);

                if (fileInfo != null)
                {
                    size = fileInfo.Length;
                }
            }

            return size;
        }

        /// <summary>
        /// Opens the new log file
        /// </summary>
        private void NextLog()
        {
            // If the wait times out, nothing changes. The file is still oversized, so the next
            // WriteLine tries again.
            if (m_mutex.WaitOne(MutexTimeout, false))
            {
                try
                {
                    /* Increment our current file number */
                    m_currentLogNumber++;

                    /* Check if we need to loop back to the first log file */
                    if (m_currentLogNumber > m_maxLogFiles)
                    {
                        // Example with five files: number 5 becomes 6, which exceeds 5 and wraps
                        // to 1, so the oldest file is reused.
                        m_currentLogNumber = 1;
                    }

                    /* Setup the new file name */
                    m_workingFileName = String.Format("{0}_{1}.txt", m_fileName, m_currentLogNumber.ToString());

                    // The new name, for example base "Log" with number 3 giving "Log_3.txt", and
                    // the number are saved, so LoadConfig on a restart continues with this file.
                    RegistryKey softwareKey = (RegistryKey)Registry.CurrentUser.CreateSubKey(LoggerSubKey);

                    if (m_doWriteConsole)
                    {
                        Console.WriteLine("       ");
                    }

                    if (m_doWriteConsole)
                    {
                        Console.WriteLine(m_workingFileName + "       " + m_currentLogNumber);
                    }

                    if (m_doWriteConsole)
                    {
                        Console.WriteLine("       ");
                    }

                    if (softwareKey != null)
                    {
                        softwareKey.SetValue("workingFileName", m_workingFileName);
                        softwareKey.SetValue("CurrentLogNumber", m_currentLogNumber, RegistryValueKind.DWord);
                        softwareKey.Close();
                    }

                    // Closing the old writer makes the next WriteLine call OpenLog with the new
                    // name.
                    if (m_logSW != null)
                    {
                        m_logSW.Close();
                        m_logSW = null;
                    }

                    // A file left from an earlier cycle is deleted so the new one starts empty;
                    // OpenLog then treats it as newly created.
                    if (File.Exists(m_workingFileName))
                    {
                        File.Delete(m_workingFileName);
                    }
                }
                finally
                {
                    m_mutex.ReleaseMutex();
                }
            }
        }

        /// <summary>
        /// Records the number of each logging client
        /// </summary>
        void LogId()
        {
        }

        /// <summary>
        /// Receives packets from a client and logs them appropriately
        /// </summary>
        private void LogHandler()
        {
            // Binds only the loopback address, so only local senders reach it. Because the client
            // is created on the log thread, m_udpClient stays null until this line has run.
            UdpClient udpClient = new UdpClient(new IPEndPoint(IPAddress.Loopback, Port));
            m_udpClient = udpClient;

            while (m_running)
            {
                try
                {
                    IPEndPoint remoteIP = null;
                    // Receive blocks, so m_running is rechecked only after the next datagram
                    // arrives or Dispose closes the client.
                    byte[] data = udpClient.Receive(ref remoteIP);
                    // The first byte is the command. An empty datagram throws here, and the catch
                    // skips it.
                    LogCommands cmd = (LogCommands)data[0];
                    StringBuilder sb = new StringBuilder();
                    sb.Append(remoteIP.Address.ToString());
                    sb.Append(' ');

                    for (int i = 1; i < data.Length; i++)
                    {
                        sb.Append((char)data[i]);
                    }

                    string s = sb.ToString();
                    // Datagrams go straight to WriteLine, so they bypass level filtering and get
                    // no server timestamp. The line is logged before its command runs.
                    WriteLine(s);

                    switch (cmd)
                    {
                        case LogCommands.LC_LoadConfig:
                            Debug("LogServer.LogHandle LC_LoadConfig");
                            LoadConfig();
                            break;
                        case LogCommands.LC_Terminate:
                            Debug("LogServer.LogHandle LC_Terminate");
                            // Dispose clears m_running and closes the client, so the loop ends
                            // after this pass and the Close below runs on an already closed
                            // client.
                            Dispose();
                            break;
                        default:
                            break;
                    }
                }
                catch (Exception exc)
                {
                    // Any failure with one datagram is dropped, including the exception Receive
                    // throws once Dispose closes the client, and the loop then rechecks m_running.
                    string msg = exc.Message;
                }
            }

            udpClient.Close();
        }

        /// <summary>
        /// Builds year/month/day hour:minute:second, then the level right-aligned in five
        /// characters (Info gives " Info"), optionally the ids, then the message. It passes the
        /// line to WriteLine and discards any exception, so logging never throws to the caller.
        /// </summary>
        private void WriteLn(LoggerLevel level, string msg)
        {
            try
            {
                DateTime time = DateTime.Now;
                string outStr;

                if (m_includeIds)
                {
                    // {7,8:x} and {8,8:x} print the ids in lowercase hex padded to eight
                    // characters, so process id 4660 appears as "    1234".
                    outStr = String.Format("{0}/{1}/{2} {3}:{4}:{5} {6,5:G} [{7,8:x}:{8,8:x}] {9}"
                                            , time.Year.ToString("0000")
                                            , time.Month.ToString("00")
                                            , time.Day.ToString("00")
                                            , time.Hour.ToString("00")
                                            , time.Minute.ToString("00")
                                            , time.Second.ToString("00")
                                            , level.ToString()
                                            , GetCurrentProcessId()
                                            , GetCurrentThreadId()
                                            , msg);
                }
                else
                {
                    outStr = String.Format("{0}/{1}/{2} {3}:{4}:{5} {6,5:G} {7}"
                                            , time.Year.ToString("0000")
                                            , time.Month.ToString("00")
                                            , time.Day.ToString("00")
                                            , time.Hour.ToString("00")
                                            , time.Minute.ToString("00")
                                            , time.Second.ToString("00")
                                            , level.ToString()
                                            , msg);
                }

                WriteLine(outStr);
            }
            catch (Exception exc)
            {
                string excMsg = exc.Message;
            }
        }

        private bool Log(LoggerLevel level)
        {
            // Example: with the configured level Warn (3), Info (2) is dropped and Error (4)
            // passes. None (5) drops every helper that calls this; All and Special never call it.
            return ((int)level >= (int)m_loggingLevel) ? true : false;
        }

        private void All(string msg)
        {
            // Writes without consulting the configured level.
            WriteLn(LoggerLevel.All, msg);
        }

        private void Debug(string msg)
        {
            if (Log(LoggerLevel.Debug))
            {
                WriteLn(LoggerLevel.Debug, msg);
            }
        }

        private void Info(string msg)
        {
            if (Log(LoggerLevel.Info))
            {
                WriteLn(LoggerLevel.Info, msg);
            }
        }

        private void Warn(string msg)
        {
            if (Log(LoggerLevel.Warn))
            {
                WriteLn(LoggerLevel.Warn, msg);
            }
        }

        private void Error(string msg)
        {
            if (Log(LoggerLevel.Error))
            {
                WriteLn(LoggerLevel.Error, msg);
            }
        }

        private void Special(string key, string msg)
        {
            // Writes only when SpecialEnable is set and the key equals SpecialKey exactly,
            // whatever the configured level.
            if (m_doSpecial && m_specialKey.Equals(key))
            {
                WriteLn(LoggerLevel.Specl, msg);
            }
        }
    }
}
