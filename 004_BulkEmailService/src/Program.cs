using System.ServiceProcess;

namespace BulkEmailService
{
    static class Program
    {
        /// <summary>
        /// The service's entry point: the service control manager (mono-service here) starts it.
        /// </summary>
        static void Main()
        {
            ServiceBase[] ServicesToRun;
            ServicesToRun = new ServiceBase[] { new MailService() };
            ServiceBase.Run(ServicesToRun);
        }
    }
}
