using System;
using System.Net;
using System.Net.Sockets;

namespace CallaLio
{
   /// <summary>
   /// Sends each log line as a UDP datagram to a fixed loopback endpoint, and also to a host from
   /// the registry if one is set. GetLogger shares one instance, but the constructor is public and
   /// each instance opens its own socket.
   /// </summary>
   public class Logger:System.IDisposable
   {
      #region Public Names and Enums
      public enum LoggerLevel
      {
         /// <summary>
         /// Log compares numeric values, so the order matters. None (5) suppresses Debug to Error,
         /// while UI, Servr and Specl rank above None and still pass Log.
         /// </summary>
         All = 0,       // Normal
         Debug = 1,     // Debugging
         Info = 2,      // Normal statuses
         Warn = 3,      // Errors during startup/normal operation
         Error = 4,     // Fatal errors
         None = 5,      // No log at all

         UI = 6,      
         Servr = 7,      
         Specl = 8,     // special    
      }
      #endregion

      #region Registry key definitions and strings
      private const string LoggerSubKey = @"SOFTWARE\Zalbefen\BRASATEC\Logger";
      #endregion

      #region Private data
      static Logger s_log = null;

      // define port number that corresponds to IP address in registry
      private static readonly int Port = 61453;

      // default loglevel
      LoggerLevel m_loggingLevel;

      // data buffer to send to UDP listeners
      private const int BufferSize = 1024;
      byte[] m_buffer;

      // special converstation
      bool m_doSpecial;
      string m_specialKey = "";
      #endregion

      #region Static/Constructor/Initializations
      /// <summary>
      /// Initializes singleton
      /// </summary>
      /// <returns></returns>
      public static Logger GetLogger()
      {
         if (s_log == null) s_log = new Logger();
         return s_log;
      }

      // socket to write the logging information from the EZPGUI.exe
      Socket m_socket;

      // end point for the socket
      EndPoint m_endPoint;

      // end point from registry values
      EndPoint m_endPointReg;

      public Logger()
      {
         m_socket = new Socket(AddressFamily.InterNetwork, SocketType.Dgram, ProtocolType.Udp);
         m_endPoint = new IPEndPoint( IPAddress.Parse("127.1.1.1"), Port );
         m_endPointReg = null;

         m_buffer = new byte[BufferSize];

         LoadConfig();
      }

      /// <summary>
      /// Dispose nulls the socket, so a call from here after an explicit Dispose does nothing.
      /// </summary>
      ~Logger()
      {
         Dispose();
      }

      /// <summary>
      /// Cleans up
      /// </summary>
      public void Dispose()
      {
         if (m_socket != null)
         {
            m_socket.Close();
            m_socket = null;
         }
      }
      #endregion

      /// <summary>
      /// Writes a message to the logfile
      /// </summary>
      /// <param name="level">Level to write</param>
      /// <param name="msg">Message to write</param>
      private void WriteLn(LoggerLevel level, string msg)
      {
         try
         {
            // get date time
            DateTime dt = System.DateTime.Now;

            // format message:
            // format format date hour:min:sec level  string
            // yyyy/mm/dd hh:mm:ss level  string
            string s = String.Format( "{0}/{1}/{2} {3}:{4}:{5} {6} {7}", 
               dt.Year.ToString( "0000" ), dt.Month.ToString( "00" ) , dt.Day.ToString( "00" ),
               dt.Hour.ToString( "00" ), dt.Minute.ToString( "00" ), dt.Second.ToString("00"), 
               level.ToString().PadRight( 5 ), msg );

            // move the string into the temporary buffer
            int len = s.Length + 1;
            // len includes the leading zero byte, so text beyond 1023 characters is cut; for
            // example, a 30-character line gives 31 bytes.
            if( len > BufferSize ) len = BufferSize;

            // set zero-th byte to zero to denote the first string in the buffer
            m_buffer[0] = 0;

            // move string into buffer - with length set above
            for( int i = 1, j = 0; i < len; i++ )
               m_buffer[i] = (byte)s[j ++];

            // Send message
            try
            {
               // After Dispose the socket is null. The exception this raises is swallowed below,
               // so writes are dropped silently.
               m_socket.SendTo( m_buffer, len, SocketFlags.None, m_endPoint );

               // send to UDP reg form as well, if one was entered
               if( m_endPointReg != null ) m_socket.SendTo( m_buffer, len, SocketFlags.None, m_endPointReg );

            }
            catch( Exception e)
            {
               string emsg = e.Message;
            }
         }
         catch (Exception e)
         {
            // Formatting and send errors never reach the caller.
            string emsg = e.Message;
         }
      }

      /// <summary>
      /// Load the configuration
      /// </summary>
      /// <returns>true if ok</returns>
      public bool LoadConfig()
      {
         // CreateSubKey creates the key when it is missing and opens it for writing.
         Microsoft.Win32.RegistryKey rk = Microsoft.Win32.Registry.LocalMachine.CreateSubKey(LoggerSubKey);

         string host = "127.1.1.1";
         if( rk != null )
         {
            // A value that is not a string gives null. Equals below then throws, and the empty
            // catch leaves no registry endpoint.
            host = rk.GetValue("LogServer", "127.1.1.1") as String;
         }
         try
         {
            // The two loopback addresses add no second endpoint, and an unparsable host is ignored
            // by the catch.
            if( !host.Equals( "127.1.1.1" ) && !host.Equals( "127.0.0.1" ) )
            {
               m_endPointReg = new IPEndPoint( IPAddress.Parse( host ), Port );
            }
         }
         catch{}

         if( rk != null )
         {
            m_specialKey = rk.GetValue("SpecialKey", "") as String;

            // load logging level
            string level = rk.GetValue("Level", "Info") as String;
            // Names must match the enum names exactly, including case. An unmatched value keeps
            // the current level, which is All (0) on a new instance.
            if (LoggerLevel.None.ToString().Equals(level))
            {
               m_loggingLevel = LoggerLevel.None;
            }
            else if (LoggerLevel.Debug.ToString().Equals(level))
            {
               m_loggingLevel = LoggerLevel.Debug;
            }
            else if (LoggerLevel.Info.ToString().Equals(level))
            {
               m_loggingLevel = LoggerLevel.Info;
            }
            else if (LoggerLevel.Warn.ToString().Equals(level))
            {
               m_loggingLevel = LoggerLevel.Warn;
            }
            else if (LoggerLevel.Error.ToString().Equals(level))
            {
               m_loggingLevel = LoggerLevel.Error;
            }
            else if (LoggerLevel.All.ToString().Equals(level))
            {
               m_loggingLevel = LoggerLevel.All;
            }

            // SpecialEnable must be a DWORD; any other type makes the cast throw out of
            // LoadConfig.
            m_doSpecial = ( (int)rk.GetValue("SpecialEnable", 0) == 0 ) ? false : true;

            // close registry
            rk.Close();
         }
         // Always returns true.
         return true;
      }

      /// <summary>
      /// Gets the logging filename
      /// </summary>
      /// <returns>filename</returns>
      public string GetFileName()
      {
         string fileName = GetFileNamePath();
         
         // Only backslash counts as a separator; without one, the whole path is returned.
         int index = fileName.LastIndexOf('\\');
         if (index >= 0)
         {
            fileName = fileName.Substring(index + 1); 
         }

         return fileName;
      }

      /// <summary>
      /// Gets the logging filename with full path
      /// </summary>
      /// <returns></returns>
      public string GetFileNamePath()
      {
         Microsoft.Win32.RegistryKey theKey = Microsoft.Win32.Registry.LocalMachine.CreateSubKey(LoggerSubKey);
         string fileNamePath = @"\Hard Disk\System\BRASATECLog.txt";   

         if( theKey != null )
         {
            fileNamePath = theKey.GetValue("workingFileName", @"\Hard Disk\System\BRASATECLog.txt") as String;
            theKey.Close();
         }

         return fileNamePath;
      }

      /// <summary>
      /// Gets the logging level
      /// </summary>
      /// <returns>Level</returns>
      public LoggerLevel GetLevel()
      {
         return m_loggingLevel;
      }

      /// <summary>
      /// Sets the logging level
      /// </summary>
      /// <param name="level">Level</param>
      public void SetLevel(LoggerLevel level)
      {
         m_loggingLevel = level;
      }

      /// <summary>
      /// Logging routing to determine if we call the log routines
      /// </summary>
      /// <param name="level">Level</param>
      /// <returns>true if we should log</returns>
      public bool Log(LoggerLevel level)
      {
         // A message passes when its level is at or above the set threshold.
         return (level >= m_loggingLevel);
      }

      /// <summary>
      /// Logs a message regardless of the logging level.
      /// </summary>
      /// <param name="msg"></param>
      public void All( string msg )
      {
         // Bypasses the level check entirely.
         WriteLn(LoggerLevel.All, msg);
      }

      /// <summary>
      /// Logs a message of the specified level. If this level is enabled, the message gets logged.
      /// </summary>
      /// <param name="msg"></param>
      public void Debug( string msg )
      {
         if (Log(LoggerLevel.Debug))
            WriteLn(LoggerLevel.Debug, msg);
      }

      /// <summary>
      /// Logs a message of the specified level. If this level is enabled, the message gets logged.
      /// </summary>
      /// <param name="msg"></param>
      public void Info( string msg )
      {
         if (Log(LoggerLevel.Info)) WriteLn(LoggerLevel.Info, msg); 
      }

      /// <summary>
      /// Logs a message of the specified level. If this level is enabled, the message gets logged.
      /// </summary>
      /// <param name="msg"></param>
      public void Warn(string msg)
      {
         if (Log(LoggerLevel.Warn)) WriteLn(LoggerLevel.Warn, msg);
      }

      /// <summary>
      /// Logs a message of the specified level. If this level is enabled, the message gets logged.
      /// </summary>
      /// <param name="msg"></param>
      public void Error( string msg )
      {
         if (Log(LoggerLevel.Error)) WriteLn(LoggerLevel.Error, msg);
      }


      /// <summary>
      /// Logs a special statement if the key matches the one in the registry
      /// </summary>
      /// <param name="key"></param>
      /// <param name="msg"></param>
      public void Special( string key, string msg)
      {
         // Needs both SpecialEnable and an exact key match, and ignores the logging level.
         if (m_doSpecial && m_specialKey.Equals(key)) WriteLn( LoggerLevel.Specl, msg );
      }
   }
}
