// Stand-in for what RemoteDiag asks of the device itself: resetting the machine and installing a
// software upgrade act on the CE device and are not rebuilt here. Each request is logged, and the
// program carries on as it would until the device resets.
namespace RemoteDiag
{
    public static class Device
    {
        private static readonly Logger Log = Logger.GetLogger();

        public static void Reboot()
        {
            Log.Info("Device.Reboot: reboot asked (stand-in: the device is not reset)");
        }

        public static void InstallUpgrade(string fileName)
        {
            Log.Info("Device.InstallUpgrade: install of " + fileName + " asked (stand-in: nothing is installed)");
        }
    }
}
