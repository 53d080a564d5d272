/*
 * Starts the main form only if no other process already holds the named global mutex, so only one
 * instance runs at a time; a second launch logs a warning and exits.
 */
using System;
using System.Runtime.InteropServices;
using System.Windows.Forms;

namespace CallaLio
{
    static class Program
    {
        private static readonly Logger Log = Logger.GetLogger();
        private const int ERROR_ALREADY_EXISTS = 183;
        [MTAThread]
        static void Main()
        {
            // Don't start another copy of the program if
            // the mutex exists
            int lastError = GetLastError();
            int mutex = CreateMutex(0, false, "Global\\Click_It_GUI_Process_Mutex");
            // CreateMutex returns a handle even when the mutex already exists, so the duplicate
            // case shows only in the error code captured through SetLastError = true.
            lastError = Marshal.GetLastWin32Error();
            if (lastError == ERROR_ALREADY_EXISTS)
            {
                CloseHandle(mutex);
                Log.Warn("Click-It GUI already running... terminating this instance");
                return;
            }
            else
                Application.Run(new EZPrinter_Form());

            CloseHandle(mutex);
        }
        #region Win32 Functions

        [DllImport("CoreDll.dll", SetLastError = true)]
        private static extern int CreateMutex(int security, bool initialOwner, string name);
        [DllImport("CoreDll.dll")]
        private static extern int GetLastError();
        [DllImport("CoreDll.dll")]
        private static extern bool CloseHandle(int handle);

        #endregion
    }
}
