/*
 * Registers the process as a Windows service under the LocalSystem account with automatic start
 * when installation tools run this installer. The service name matches the name that
 * DRAVEVANSyslogReceiver sets at construction.
 */
using System.Configuration.Install;
using System.ServiceProcess;


namespace LTAuditorSyslogReceiver
{
    /// <summary>
    /// This attribute makes installation tools pick up and run this installer.
    /// </summary>
    [System.ComponentModel.RunInstallerAttribute(true)]
    public class ProjectInstaller : System.Configuration.Install.Installer
    {

        private System.ComponentModel.IContainer components = null;
        private System.ServiceProcess.ServiceProcessInstaller serviceProcessInstaller1;
        private System.ServiceProcess.ServiceInstaller serviceInstaller1;

        public ProjectInstaller()
        {
            InitializeComponent();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code
        private void InitializeComponent()
        {            
            this.serviceProcessInstaller1 = new System.ServiceProcess.ServiceProcessInstaller();
            this.serviceInstaller1 = new System.ServiceProcess.ServiceInstaller();
            this.serviceProcessInstaller1.Account = System.ServiceProcess.ServiceAccount.LocalSystem;            
            this.serviceProcessInstaller1.Password = null;            
            this.serviceProcessInstaller1.Username = null;
            this.serviceInstaller1.DisplayName = "LT Auditor+ Syslog Receiver";            
            this.serviceInstaller1.ServiceName = "DRAVEVANSyslogReceiver";            
            this.serviceInstaller1.StartType = ServiceStartMode.Automatic;
            // 
            // ProjectInstaller
            // 
            this.Installers.AddRange(new Installer[] {
            this.serviceProcessInstaller1,
            this.serviceInstaller1});

        }

     #endregion
    }
}
