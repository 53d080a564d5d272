using System;

namespace RemoteDiag
{
    class Program
    {
        /// <summary>
        /// Loads the settings and serves remote clients, one at a time, until the process ends.
        /// </summary>
        static void Main(string[] args)
        {
            Logger log = Logger.GetLogger();
            Config.Load();
            log.Info("RemoteDiag starting on port " + Config.s_remotePort.ToString());
            new RemoteConnMgr().Run();
        }
    }
}
