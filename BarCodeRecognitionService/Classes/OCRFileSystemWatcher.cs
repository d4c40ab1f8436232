using System.IO;
using WatcherService.Common;

namespace BarCodeRecognitionService.Classes
{
    /// <summary>
    /// A FileSystemWatcher that holds the configuration of the folder it watches, so its event
    /// handlers can read the settings from the sender.
    /// </summary>
    public class OCRFileSystemWatcher : FileSystemWatcher
    {
        private ConfigurationData _configurationInfo;

        public ConfigurationData ConfigurationInfo
        {
            get { return _configurationInfo; }
            set { _configurationInfo = value; }
        }
    }
}
