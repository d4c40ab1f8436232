using System.ServiceProcess;
using WatcherService.Common;
using BarCodeRecognitionService.Classes;

namespace BarCodeRecognitionService
{
    /// <summary>
    /// Main Starting point of application
    /// </summary>
    static class Program
    {
        /// <summary>
        /// The main entry point for the application.
        /// </summary>
        static void Main()
        {
            ServiceBase[] ServicesToRun = new ServiceBase[] { new RecognitionService() };

            Logger.WriteSuccessLog(null, "Checking license");
            // Initialize and check uselicense 
            Helper.lic = new LicenseHelper();
            // A trial license also lets the service run. Otherwise Main returns and the process
            // ends without registering the service.
            if (Helper.lic.Check(true) || Helper.lic.IsTrial)
            {
                Logger.WriteSuccessLog(null, "License validation was successful.");
                ServiceBase.Run(ServicesToRun);
            }
            else
            {
                Logger.WriteErrorLog(null, null, "Could not validate license.");
            }
        }
    }
}
