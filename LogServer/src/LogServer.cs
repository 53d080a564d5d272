/*
 * Runs a UDP logging service on the loopback interface: a separate thread receives datagrams whose
 * first byte is a command and whose remaining bytes are the log text. Each received text is
 * appended to a size-rotated log file, passed to the ErrorTracker and optionally echoed to the
 * console, and the command byte can then reload registry settings or stop the receive loop. Local
 * messages pass the level filter in Log and then go through WriteLn, which prefixes a timestamp
 * and level. The mutex serializes configuration reloads and file rotation, while WriteLine,
 * OpenLog and NextLog share the writer, working file name and log number.
 */
using System;
using System.IO;
using Microsoft.Win32;
using System.Threading;
using System.Net.Sockets;
using System.Net;
using System.Runtime.InteropServices;
using System.Text;

namespace LogServer
{
	class LogServer : IDisposable
	{
		#region ** DEFINES **
		private const string LoggerSubKey = "SOFTWARE\\Zalbefen\\BRASATEC\\Logger";
		private const string RegisterSubKey = "SOFTWARE\\Zalbefen\\BRASATEC\\Register";
		private static readonly Int32 Port = 61453;
        private static readonly Int32 MutexTimeout = 10000; //1000 miliseconds = 1 second, so 10 seconds
		#endregion


		#region ** LOCAL DATA TYPES **
		/// <summary>
		/// Declaration order matters because Log compares levels numerically: All lets everything
		/// through, and None, which sits above Error, suppresses every filtered level. LoadConfig
		/// never selects UI, Servr or Specl.
		/// </summary>
		public enum LoggerLevel
		{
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
		/// Sent as the first byte of each datagram: 0 for none, 1 to reload settings, 2 to stop.
		/// </summary>
		public enum LogCommands
		{
			LC_None,
			LC_LoadConfig,
			LC_Terminate
		};

        enum FileAttributes
        {
            FILE_ATTRIBUTE_READONLY = 0x1,
            FILE_ATTRIBUTE_NORMAL = 0x80
        }
		#endregion

		#region ** LOCAL API **
		[DllImport("CoreDll.dll")]
		private static extern Int32 GetCurrentProcessId();
		[DllImport("CoreDll.dll")]
		private static extern Int32 GetCurrentThreadId();
		[DllImport("CoreDll.dll")]
		private static extern bool SetFileAttributes(string fileName, uint fileAttributes);
		#endregion

        #region ** LOCAL VARIABLES **
        private String m_specialKey = "";
		
		/// <summary>
		/// Guards LoadConfig and NextLog; both wait up to MutexTimeout and skip their work if the
		/// mutex cannot be acquired.
		/// </summary>
		private Mutex m_mutex;
		private Thread m_logThread;
		private bool m_running;
		private LoggerLevel m_loggingLevel;
		private bool m_includeIds;
		private bool m_doSpecial;
		private bool m_doWriteConsole;
		private UInt32 m_maxFileSize;
		private UInt32 m_maxLogFiles;
		private UInt32 m_currentLogNumber;
		private String m_fileName = "";
        private String m_workingFileName = "";
		private StreamWriter m_logSW;
		
		private ErrorTracker m_errorTracker;
		#endregion

		#region *** CONSTRUCTION ***
		public LogServer()
		{
			m_logSW = null;
			// The mutex and the tracker must exist before LoadConfig, which waits on the one and
			// reloads the other. Info runs afterwards so the configured level applies to it.
			m_mutex = new Mutex();
			m_errorTracker = new ErrorTracker();
			LoadConfig();
			Info("Starting log server");
			m_logThread = new Thread(LogHandler);
			// m_running is set before Start so that the loop's first check sees true.
			m_running = true;
			m_logThread.Start();
		}
		
		~LogServer()
		{
			Dispose();
		}
		
		public void Dispose()
		{
			// Logged before the writer is closed, so this line reaches the file.
			Debug("LogServer.Dispose");
			// The receive loop checks this only between datagrams. Called from another thread, it
			// takes effect after the next datagram arrives; called from LC_Terminate, it ends the
			// loop right away.
			m_running = false;

            if (m_logSW != null)
            {
                m_logSW.Close();
                m_logSW = null;
            }
        }
		#endregion
		
		#region *** CONFIG ***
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
			catch
            {
			}

			return val ;
		}

		private bool LoadConfig()
		{
			// If the mutex is not acquired within ten seconds, the registry settings are left as
			// they were, but the tracker still reloads its own.
			if (m_mutex.WaitOne(MutexTimeout,false))
			{
				try
				{
					RegistryKey rk = Registry.LocalMachine.CreateSubKey(LoggerSubKey);
					if (rk != null)
					{
                        m_specialKey = rk.GetValue("SpecialKey", "") as string;

						// A string that matches no level leaves the level unchanged; at startup
						// that is the default, All.
						String s = rk.GetValue("Level", "Info") as string;
						if ( LoggerLevel.None.ToString().Equals(s) )
						{
							m_loggingLevel = LoggerLevel.None;
						}
						else if ( LoggerLevel.Debug.ToString().Equals(s) )  
						{
							m_loggingLevel = LoggerLevel.Debug;
						}
						else if ( LoggerLevel.Info.ToString().Equals(s) )  
						{
							m_loggingLevel = LoggerLevel.Info;
						}
						else if ( LoggerLevel.Warn.ToString().Equals(s) )  
						{
							m_loggingLevel = LoggerLevel.Warn;
						}
						else if ( LoggerLevel.Error.ToString().Equals(s) )  
						{
							m_loggingLevel = LoggerLevel.Error;
						}
						else if ( LoggerLevel.All.ToString().Equals(s) )  
						{
							m_loggingLevel = LoggerLevel.All;
						}
						int val = (int)rk.GetValue("IncludeIds",0);
						m_includeIds = (val == 0) ? false : true;
						val = (int)rk.GetValue("SpecialEnable",0);
                        m_doSpecial = (val == 0) ? false : true;
						
						m_doWriteConsole = (0 == (int)rk.GetValue("WriteConsole", 0)) ? false : true;
						
						m_fileName = rk.GetValue("FileName", "\\Hard Disk\\System\\BRASATECLog") as string;
                        m_workingFileName = rk.GetValue("workingFileName", "\\Hard Disk\\System\\BRASATECLog_1.txt") as string;

						m_maxFileSize = GetUIntValue(rk, "MaxSize", 5242880);
						m_maxLogFiles = GetUIntValue(rk, "MaxLogFiles", 5);
						m_currentLogNumber = GetUIntValue(rk, "CurrentLogNumber", 1);

						rk.Close();
					}
				}
				finally
				{
					m_mutex.ReleaseMutex();
				}
			}
			m_errorTracker.LoadConfig();
			return true;
		}
		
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
			// Every line reaches the tracker, including text received over UDP, and the tracker
			// keeps only error-level lines.
			m_errorTracker.TrackError(text);

			if (m_doWriteConsole)
			{
				Console.WriteLine(text);
			}
			// Each line is flushed, so this size is current; rotation happens after the write that
			// passes MaxSize.
			if ( LogSize() > m_maxFileSize )
			{
				NextLog();
			}
		}

		private System.IO.StreamWriter OpenLog()
		{
			bool firstTime = File.Exists(m_workingFileName);
			if ( firstTime )
			{
				SetFileAttributes(m_workingFileName, (uint)FileAttributes.FILE_ATTRIBUTE_NORMAL);
			}

			System.IO.StreamWriter sw  = new System.IO.StreamWriter(new System.IO.FileStream(m_workingFileName,
				System.IO.FileMode.Append,System.IO.FileAccess.Write,System.IO.FileShare.Read));

			// For a new file the writer is stored before LogId so that its nested WriteLine calls
			// reuse it. The ModelType and SerialNumber lines then head each new file.
			if (!firstTime && sw != null )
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
				if ( info != null )	
					size = info.Length;
			}
			return size;
		}

		/// <summary>
		/// Example with MaxLogFiles at 5: number 5 becomes 6, wraps to 1, and the base name plus
		/// _1.txt is deleted and reused. The name and number are saved to the registry so that a
		/// restart appends to the same file.
		/// </summary>
		private void NextLog()
		{
			if (m_mutex.WaitOne(MutexTimeout,false))
			{
				try
				{
					m_currentLogNumber = m_currentLogNumber + 1;
					if (m_currentLogNumber > m_maxLogFiles)
					{
						m_currentLogNumber = 1;
					}
                    m_workingFileName = String.Format("{0}_{1}.txt",m_fileName,m_currentLogNumber.ToString());
						
					RegistryKey rk = Registry.LocalMachine.CreateSubKey(LoggerSubKey);
					if ( m_doWriteConsole )
					{
						Console.WriteLine("       ");
                        Console.WriteLine(m_workingFileName + "       " + m_currentLogNumber);
						Console.WriteLine("       ");
					}
					if (rk != null)
					{
                        rk.SetValue("workingFileName", m_workingFileName);
						rk.SetValue("CurrentLogNumber",m_currentLogNumber,RegistryValueKind.DWord);
						rk.Close();
					}
                    if (m_logSW != null)
                    {
                        m_logSW.Close();
                        m_logSW = null;
                    }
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

		private void LogId()
		{
			RegistryKey rk = Registry.LocalMachine.CreateSubKey(RegisterSubKey);
			if ( rk != null )
			{
				String[] ids = {"ModelType","SerialNumber"};

				for(int i=0;i < ids.Length; ++i)
				{
					WriteLine(String.Format("{0} = {1}",ids[i], rk.GetValue(ids[i],"") as string));
				}
			}
		}
		#endregion

        #region *** THREAD ***

		private void LogHandler()
		{
			// Bound to the loopback address, so only local processes can reach it; the port
			// matches Program.Port.
			UdpClient udps = new UdpClient(new IPEndPoint(IPAddress.Loopback, Port));
            while (m_running)
			{
				try
				{
					IPEndPoint ep = null;
					// Receive blocks until a datagram arrives. An empty datagram makes recv[0]
					// throw, and the catch below absorbs that so the loop continues.
					Byte[] recv = udps.Receive(ref ep);
					LogCommands cmd = (LogCommands) recv[0];

					StringBuilder sb = new StringBuilder();
					// Each byte becomes one char, so only single-byte characters come through
					// intact; Program builds its bytes the same way.
					for (int i = 1; i < recv.Length; ++i)
					{
						sb.Append((char)recv[i]);
					}
					String msg = sb.ToString();
					// The text is logged before the command is acted on, so a reload takes effect
					// from the next line.
					WriteLine(msg);

					switch (cmd)
					{
					case LogCommands.LC_LoadConfig :
						Debug("LogServer.LogHandle LC_LoadConfig");
						LoadConfig();
						break;
					case LogCommands.LC_Terminate :
						Debug("LogServer.LogHandle LC_Terminate");
						Dispose();
						break;
					default:
						break;
					}
				}
				catch (Exception err)
                {
                    string errmessage = err.Message;
				}
			}

		}
        #endregion
		#region *** LOGGING_METHODS ***
		
		private void WriteLn(LoggerLevel level, String msg)
		{
			try
			{	
				DateTime n = System.DateTime.Now;
				String fmt;
				String text;
				if ( m_includeIds )
				{
					// Date and time fill 19 characters plus a space, and the level is
					// right-aligned to five columns, which puts the level at index 20, where
					// ErrorTracker looks for 'E'. Process and thread ids are printed in
					// hexadecimal, padded to eight columns.
					fmt = "{0}/{1}/{2} {3}:{4}:{5} {6,5:G} [{7,8:x}:{8,8:x}] {9}";

					Int32 pid = GetCurrentProcessId();
					Int32 tid = GetCurrentThreadId();

					text = String.Format(fmt,
					                     n.Year.ToString("0000"),
					                     n.Month.ToString("00"),
					                     n.Day.ToString("00"),
					                     n.Hour.ToString("00"),
					                     n.Minute.ToString("00"),
					                     n.Second.ToString("00"),
					                     level.ToString(),
					                     pid,
					                     tid,
					                     msg);
				}
				else
				{
					fmt = "{0}/{1}/{2} {3}:{4}:{5} {6,5:G} {7}";
					
					text = String.Format(fmt,
					                     n.Year.ToString("0000"),
					                     n.Month.ToString("00"),
					                     n.Day.ToString("00"),
					                     n.Hour.ToString("00"),
					                     n.Minute.ToString("00"),
					                     n.Second.ToString("00"),
					                     level.ToString(),
					                     msg);
				}
				
				WriteLine(text);
			}
			catch (Exception err)
			{
                String errmessage = err.Message;
			}
        }

		/// <summary>
		/// Example at level Info: Debug (1) is below Info (2) and is skipped, while Warn and Error
		/// pass.
		/// </summary>
		private bool Log(LoggerLevel level)
		{
			return ( level >= m_loggingLevel );
		}
		
		/// <summary>
		/// Writes regardless of the configured level.
		/// </summary>
		private void All(String msg)
		{
			WriteLn(LoggerLevel.All,msg);
		}
		
		private void Debug(String msg)
		{
			if ( Log(LoggerLevel.Debug) )
			{
				WriteLn(LoggerLevel.Debug, msg);
			}
		}
		
		private void Info(String msg)
		{
			if ( Log(LoggerLevel.Info) )
			{
				WriteLn(LoggerLevel.Info, msg);
			}
		}
				
		private void Warn(String msg)
		{
			if ( Log(LoggerLevel.Warn) )
			{
				WriteLn(LoggerLevel.Warn, msg);
			}
		}
		
		private void Error(String msg)
		{
			if ( Log(LoggerLevel.Error) )
			{
				WriteLn(LoggerLevel.Error, msg);
			}
		}

        /// <summary>
        /// Bypasses the level filter and writes only when SpecialEnable is set and the key equals
        /// the SpecialKey read from the registry.
        /// </summary>
        private void Special(String key, String msg)
        {
			if ( m_doSpecial && m_specialKey.Equals(key) )
            {
                WriteLn(LoggerLevel.Specl, msg);
            }
        }
		#endregion
	}
}
