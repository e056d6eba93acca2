using System.ServiceProcess;

namespace LTAuditorSyslogReceiver
{
    static class Program
    {
        /// <summary>
        /// The main entry point for the application.
        /// </summary>
        static void Main()
        {
            ServiceBase[] ServicesToRun;
            ServicesToRun = new ServiceBase[] { new DRAVEVANSyslogReceiver() };   
            // Blocks until the service stops; this works only when the SCM launches the process.
            ServiceBase.Run(ServicesToRun);
        }
    }
}
