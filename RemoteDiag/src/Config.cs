using System;
using Microsoft.Win32;

namespace RemoteDiag
{
    /// <summary>
    /// Settings from HKLM\SOFTWARE\Zalbefen\BRASATEC\RemoteDiag: the port the remote client
    /// connects to, and the local port of the touch GUI's controller that the GUI relay joins.
    /// </summary>
    public static class Config
    {
        private const string SubKey = @"SOFTWARE\Zalbefen\BRASATEC\RemoteDiag";

        public static int s_remotePort = 65260;
        public static int s_3zTouchGuiPort = 65259;

        public static void Load()
        {
            RegistryKey regKey = Microsoft.Win32.Registry.LocalMachine.CreateSubKey(SubKey);
            if (regKey != null)
            {
                s_remotePort = (int)regKey.GetValue("RemotePort", 65260);
                s_3zTouchGuiPort = (int)regKey.GetValue("GuiPort", 65259);
                regKey.Close();
            }
        }
    }
}
