/*
 * Runs the syslog pipeline as a Windows service. Each start or stop first reports a pending state
 * to the service control manager through the native SetServiceStatus call. It then runs
 * DRAVEVANSysLog.StartProcess or StopProcess and reports running or stopped.
 */
using System;
using System.ServiceProcess;
using System.Runtime.InteropServices;

namespace LTAuditorSyslogReceiver
{
    public partial class DRAVEVANSyslogReceiver : ServiceBase
    {        
        /// <summary>
        /// Created with the service object, so its constructor sets up the event source and the
        /// configuration path before OnStart.
        /// </summary>
        private DRAVEVANSysLog udoDRAVEVANSysLog = new DRAVEVANSysLog();

        public DRAVEVANSyslogReceiver()
        {
            InitializeComponent();
        }
        [DllImport("advapi32.dll", SetLastError = true)]
        [return: MarshalAs(UnmanagedType.Bool)]
        internal static extern bool SetServiceStatus(IntPtr handle, ref ServiceStatus serviceStatus);

        /// <summary>
        /// The values match the Win32 SERVICE_* state constants that SetServiceStatus expects.
        /// </summary>
        public enum ServiceState
        {
            SERVICE_STOPPED = 0x00000001,
            SERVICE_START_PENDING = 0x00000002,
            SERVICE_STOP_PENDING = 0x00000003,
            SERVICE_RUNNING = 0x00000004,
            SERVICE_CONTINUE_PENDING = 0x00000005,
            SERVICE_PAUSE_PENDING = 0x00000006,
            SERVICE_PAUSED = 0x00000007,
        }

        /// <summary>
        /// Sequential layout keeps the fields in the order of the native SERVICE_STATUS structure
        /// for marshalling.
        /// </summary>
        [StructLayout(LayoutKind.Sequential)]
        public struct ServiceStatus
        {
            public int dwServiceType;
            public ServiceState dwCurrentState;
            public int dwControlsAccepted;
            public int dwWin32ExitCode;
            public int dwServiceSpecificExitCode;
            public int dwCheckPoint;
            public int dwWaitHint;
        };

        protected override void OnStart(string[] args)
        {
            ServiceStatus serviceStatus = new ServiceStatus();
            serviceStatus.dwCurrentState = ServiceState.SERVICE_START_PENDING;
            // Tells the service control manager to allow up to 100,000 ms for the pending start.
            serviceStatus.dwWaitHint = 100000;
            SetServiceStatus(ServiceHandle, ref serviceStatus);

            // Normal Processing
            udoDRAVEVANSysLog.StartProcess();
        
            // Reported once StartProcess returns, after it has only launched the threads.
            serviceStatus.dwCurrentState = ServiceState.SERVICE_RUNNING;
            SetServiceStatus(ServiceHandle, ref serviceStatus);
        }

        protected override void OnStop()
        {
            ServiceStatus serviceStatus = new ServiceStatus();
            serviceStatus.dwCurrentState = ServiceState.SERVICE_STOP_PENDING;
            // Tells the service control manager to allow up to 100,000 ms for the pending stop,
            // which includes waiting for the receiver thread.
            serviceStatus.dwWaitHint = 100000;
            SetServiceStatus(ServiceHandle, ref serviceStatus);
            
            // Normal Processing
            udoDRAVEVANSysLog.StopProcess();

            serviceStatus.dwCurrentState = ServiceState.SERVICE_STOPPED;
            SetServiceStatus(ServiceHandle, ref serviceStatus);
        }
        /// <summary>
        /// Does nothing when the service is continued.
        /// </summary>
        protected override void OnContinue()
        {
        }
 
    }
}
