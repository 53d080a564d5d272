/*
 * Counts error-level log lines by name and keeps a raw copy of them in a rotating set of text
 * files, with settings read from the registry. TrackError is the entry point: it keeps only lines
 * whose character at index 20 is 'E', appends each one through WriteLine, bumps that name's count
 * in m_errorCounts and, once the post interval has passed, rewrites the counts CSV through
 * PostErrors. The constructor loads configuration before rotating the CSV files, because rotation
 * only happens when tracking is enabled. WriteLine, OpenLog and NextLog share the writer, working
 * file name and log number, and NextLog rotates the files by size.
 */
using System;
using System.IO;
using System.Text;
using System.Runtime.InteropServices;
using System.Collections.Generic;
using System.Linq;
using Microsoft.Win32;

namespace LogServer
{
    class ErrorTracker
    {
        #region *** LOCAL DEFINES ***
        private const string c_loggerSubKey = "SOFTWARE\\Zalbefen\\BRASATEC\\Logger";
        private const string c_registerSubKey = "SOFTWARE\\Zalbefen\\BRASATEC\\Register";
        private const string c_enableKey = "enableTracking";
        private const string c_csvPath = "\\Hard Disk\\System\\ErrorCounts.csv";
        private const string c_oldCsvPath = "\\Hard Disk\\System\\ErrorCounts.old.csv";
        /// <summary>
        /// Lines built by the server's timestamp format have 19 characters of date and time plus a
        /// space, so the level starts at index 20. The level is right-aligned in five columns, so
        /// "Error" puts an 'E' here while " Info" and " Warn" put a space.
        /// </summary>
        private const int c_messageTypeCodePosition = 20;
        private const char c_errorType = 'E';
        private const int c_minMessageSubstrings = 4;
        /// <summary>
        /// After splitting on single spaces, parts 0 to 2 are date, time and level, so without
        /// process and thread ids index 3 is the first word of the message text.
        /// </summary>
        private const int c_messageNameIndex = 3;
        #endregion

        #region *** LOCAL VARIABLES ***
        private uint m_maxFileSize;
        private uint m_maxLogFiles;
        private uint m_currentLogNumber;
        private string m_fileName = "";
        private string m_workingFileName = "";
        private StreamWriter m_logSW;
        /// <summary>
        /// IsTimeToPostErrors latches this to true once the interval has passed; only PostErrors or
        /// TimeToPostErrors(false) clears it.
        /// </summary>
        private bool m_timeToPostErrors;
        private DateTime m_lastPostTime;
        private int m_logIntervalSeconds;
        /// <summary>
        /// Holds the occurrence count for each extracted name, cumulative until ClearErrorCounts.
        /// Lines with fewer than four space-separated parts are all counted under one empty name.
        /// </summary>
        private Dictionary <string, int> m_errorCounts;
        private bool m_trackingEnabled;
        #endregion

        #region *** LOCAL API ***
        [DllImport("CoreDll.dll")]
        private static extern int GetCurrentProcessId();
        [DllImport("CoreDll.dll")]
        private static extern int GetCurrentThreadId();
        [DllImport("CoreDll.dll")]
        private static extern bool SetFileAttributes(string fileName, uint fileAttributes);
        #endregion

        #region *** CONSTRUCTION ***
        public ErrorTracker()
        {
            // LoadConfig runs first so that m_trackingEnabled is known before RotateCSVFiles
            // checks it.
            LoadConfig();
            m_logSW = null;
            m_errorCounts = new Dictionary<string, int>();
            m_timeToPostErrors = false;
            // The first post can only happen after the interval has elapsed from construction.
            m_lastPostTime = DateTime.Now;

            RotateCSVFiles();
        }
        ~ErrorTracker()
        {
            Dispose();
        }
        public void Dispose()
        {
            if (m_logSW != null)
            {
                try
                {
                    m_logSW.Close();
                }
                finally
                {
                    m_logSW = null;
                }
            }
        }
        #endregion

        #region *** CONFIG ***
        public bool LoadConfig()
        {
            RegistryKey rk = Registry.LocalMachine.CreateSubKey(c_loggerSubKey);
            int val = 0;
            try
            {
                // When the value is missing, GetValue returns null and the unboxing cast throws; a
                // value that is not an int throws too.
                val = (int)rk.GetValue(c_enableKey);
            }
            catch 
            { 
                // After the catch, val is still 0, so tracking ends up disabled.
                SetTracking(false); // *** create / set it ***
            }
            // Only a stored 1 enables tracking; any other number disables it.
            m_trackingEnabled = val == 1 ? true : false;

            m_fileName = rk.GetValue("ErrorFileName", "\\Hard Disk\\System\\BRASATECErrorLog") as string;
            m_workingFileName = rk.GetValue("workingErrorFileName", "\\Hard Disk\\System\\BRASATECErrorLog_1.txt") as string;
            m_maxFileSize = GetUIntValue(rk, "MaxSizeErrorLog", 1048576);
            m_maxLogFiles = GetUIntValue(rk, "MaxErrorLogFiles", 2);
            m_currentLogNumber = GetUIntValue(rk, "CurrentErrorLogNumber", 1);
            m_logIntervalSeconds = (int)GetUIntValue(rk, "ErrorLogInterval", 30);
            rk.Close();
            return true;
        }
        public void RotateCSVFiles()
        {
            if (m_trackingEnabled)
            {
                // File.Delete does nothing for a missing file. The old copy must be removed first
                // because File.Move fails when the destination exists.
                File.Delete(c_oldCsvPath);
                if (File.Exists(c_csvPath))
                {
                    File.Move(c_csvPath, c_oldCsvPath);
                }
            }
        }

    	/// <summary>
    	/// Returns defaultValue unless the value exists and is a DWORD; GetValueKind throws for a
    	/// missing name and the empty catch falls back to the default. The DWORD arrives boxed as
    	/// Int32 and is reinterpreted, so a stored -1 reads back as 4294967295.
    	/// </summary>
    	private UInt32 GetUIntValue(RegistryKey key, string name, UInt32 defaultValue)
		{
			UInt32 val = defaultValue;
			RegistryValueKind t = new RegistryValueKind();
			object o = null;
			
			try
			{
			t = key.GetValueKind(name);
			if (t == RegistryValueKind.DWord)
				{
				o = key.GetValue(name);
			    val = (UInt32)(Int32)o;
				}
			}
			catch (Exception)
			{
			}
			
			return val;
		}
        public bool SetTracking(bool newState)
        {
            RegistryKey rk = Registry.LocalMachine.CreateSubKey(c_loggerSubKey);
            m_trackingEnabled = newState;
            rk.SetValue(c_enableKey, m_trackingEnabled, RegistryValueKind.DWord);

            return true;
        }
        #endregion

        #region *** METHODS ***
        public bool TrackError(string text)
        {
            // Non-error lines are ignored, and so is every line while tracking is disabled; the
            // method returns true in every case.
            if (m_trackingEnabled && IsErrorMessage(text))
            {
                WriteLine(text);//*** log the raw error message ***

                string name = ExtractMessageName(text);

                // A new name starts at 1 through AddToCollection. Increment reads the existing
                // entry and would throw on a missing key, hence this check.
                if (IsInCollection(name))
                {
                    Increment(name);
                }
                else
                {
                    AddToCollection(name);
                }

                // Posting is only checked when an error arrives, so after a quiet spell the counts
                // file is refreshed by the next error, not by a timer.
                if (IsTimeToPostErrors())
                {
                    PostErrors();//*** writes the error counts file ***
                }
            }
            return true;
        }

        /// <summary>
        /// Once this returns true it stays true, without reading the clock again, until PostErrors
        /// resets it. Example with a 30 second interval: an error 10 s after the last post does
        /// nothing, one at 35 s latches true and moves m_lastPostTime to that moment, and the next
        /// post then needs an error more than 30 s later.
        /// </summary>
        public bool IsTimeToPostErrors()
        {
            if (!m_timeToPostErrors)
            {
                DateTime now = new DateTime();
                now = DateTime.Now;
                long lticks = now.Ticks - m_lastPostTime.Ticks;
                TimeSpan tspan = new TimeSpan(lticks);
                // The comparison is strictly greater, so exactly the interval in seconds is not
                // enough.
                if (tspan.TotalSeconds > m_logIntervalSeconds)
                {
                    m_timeToPostErrors = true;
                    m_lastPostTime = now;
                }
            }

            return m_timeToPostErrors;
        }

        public void TimeToPostErrors(bool state)
        {
            m_timeToPostErrors = state;
        }

        /// <summary>
        /// Opens the log on first use and flushes every line so that LogSize sees the real length.
        /// It rotates after the write that takes the file past m_maxFileSize, so a file can end up
        /// slightly over the limit.
        /// </summary>
        private void WriteLine(string text)
        {
            if (m_logSW == null)
            {
                m_logSW = OpenLog();
            }

            if (m_logSW != null)
            {
                m_logSW.WriteLine(text);
                m_logSW.Flush();
            }

            if (LogSize() > m_maxFileSize)
            {
                NextLog();
            }
        }

        private System.IO.StreamWriter OpenLog()
        {
            // firstTime is true when the file already exists. Such a file is set to normal
            // attributes so a read-only flag cannot block the append.
            bool firstTime = File.Exists(m_workingFileName);
            if (firstTime)
            {
	            SetFileAttributes(m_workingFileName, 0x80u);
            }

            System.IO.StreamWriter sw = new System.IO.StreamWriter(new System.IO.FileStream(m_workingFileName,
                System.IO.FileMode.Append, System.IO.FileAccess.Write, System.IO.FileShare.Read));

            // For a newly created file the writer is stored before LogId runs. LogId writes
            // through WriteLine, which would otherwise open a second writer; as a result the id
            // lines head every new file.
            if (!firstTime && sw != null)
            {
                m_logSW = sw;
                LogId();
            }
            return sw;
        }

        private long LogSize()
        {
            long size = 0;

            if (File.Exists(m_workingFileName))
            {
                FileInfo info = new FileInfo(m_workingFileName);
                if (info != null)
                    size = info.Length;
            }
            return size;
        }

        /// <summary>
        /// Example with MaxErrorLogFiles at 2: number 2 becomes 3, wraps to 1, and the working name
        /// becomes the base name plus _1.txt. The new name and number are saved so that a restart
        /// continues in the same file.
        /// </summary>
        private void NextLog()
        {
            m_currentLogNumber = m_currentLogNumber + 1;
            if (m_currentLogNumber > m_maxLogFiles)
            {
                m_currentLogNumber = 1;
            }
            m_workingFileName = String.Format("{0}_{1}.txt", m_fileName, m_currentLogNumber.ToString());

            RegistryKey rk = Registry.LocalMachine.CreateSubKey(c_loggerSubKey);
            if (rk != null)
            {
	            rk.SetValue("workingErrorFileName", m_workingFileName);
                rk.SetValue("CurrentErrorLogNumber", m_currentLogNumber, RegistryValueKind.DWord);
	            rk.Close();
            }
            
            // Closing the writer makes the next WriteLine reopen the log under the new name.
            if (m_logSW != null)
            {
	            m_logSW.Close();
                m_logSW = null;
            }

            // Deleting the target makes the next WriteLine create it fresh, which also writes the
            // id header.
            if (File.Exists(m_workingFileName))
            {
	            File.Delete(m_workingFileName);
            }
        }

        private void LogId()
        {
            RegistryKey rk = Registry.LocalMachine.CreateSubKey(c_registerSubKey);
            if (rk != null)
            {
                String[] ids = { "ModelType", "SerialNumber" };

                for (int i = 0; i < ids.Length; ++i)
                {
                    WriteLine(String.Format("{0} = {1}", ids[i], rk.GetValue(ids[i], "") as string));
                }
            }
        }
        /// <summary>
        /// After clearing, the next post lists only names seen from then on.
        /// </summary>
        public bool ClearErrorCounts()
        {
            m_errorCounts.Clear();

            return true;
        }
        #endregion

        #region *** LOCAL_METHODS ***
        public bool IsErrorMessage(string message)
        {
            bool isEM = false;

            // The length check keeps the index in range, so lines of 20 characters or fewer never
            // count as errors.
            if (message.Length > c_messageTypeCodePosition && message[c_messageTypeCodePosition] == c_errorType)
            {
                isEM = true;
            }
            return isEM;
        }
        public string ExtractMessageName(string message)
        {
            string name;
            string[] substrings = message.Split(' ');
            if (substrings.Count() < c_minMessageSubstrings)
            {
                name = "";
            }
            else
            {
                name = substrings[c_messageNameIndex];
            }
            return name;
        }
        public bool IsInCollection(string messageName)
        {
            return m_errorCounts.ContainsKey(messageName);
        }
        public void AddToCollection(string messageName)
        {
            m_errorCounts.Add(messageName, 1);
        }
        /// <summary>
        /// The indexer throws KeyNotFoundException for a name not yet seen, here and in Increment;
        /// TrackError calls IsInCollection before Increment.
        /// </summary>
        public int GetCount(string messageName)
        {
            return m_errorCounts[messageName];
        }
        public int Increment(string messageName)
        {
            return (m_errorCounts[messageName] = m_errorCounts[messageName] + 1);
        }
        /// <summary>
        /// Rewrites the whole CSV with a header and one row per name, so the file holds cumulative
        /// totals. With no counts, nothing is written and false is returned, but the post flag is
        /// still cleared, so the wait starts again.
        /// </summary>
        public bool PostErrors()
        {
            bool posted = false;

            String title = "Error" + ", " + "Count" + Environment.NewLine;
            String fmt = "{0}, {1}" + Environment.NewLine;
            if (m_errorCounts.Count() != 0)
            {

                using (FileStream f = File.Create(c_csvPath))
                {
                    AddText(f, title);

                    foreach (KeyValuePair<string, int> item in m_errorCounts)
                    {
                        AddText(f, String.Format(fmt, item.Key, item.Value));
                    }
                }
                posted = true;
            }
            TimeToPostErrors(false);

            return posted;
        }

        private static void AddText(FileStream fs, string value)
        {
            // GetBytes does not emit the byte order mark, so the header and rows join into plain
            // UTF-8 text.
            byte[] info = new UTF8Encoding(true).GetBytes(value);
            fs.Write(info, 0, info.Length);
        }
        #endregion
    }
}
