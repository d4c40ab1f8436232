using System;
using System.Windows.Forms;

namespace BarCodeRecognition {
    static class Program {
        /// <summary>
        /// Starts the manager. With /uninstall the licence is uninstalled and the program exits.
        /// </summary>
        [STAThread]
        static void Main(string[] args) {
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            if(args.Length > 0 && args[0].Equals("/uninstall", StringComparison.OrdinalIgnoreCase)) {
                Classes.Helper.lic = new WatcherService.Common.LicenseHelper();
                new Main(true);
                return;
            }
            Application.Run(new Main());
        }
    }
}
