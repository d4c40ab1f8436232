using System;
using System.Timers;
using WatcherService.Common;

namespace BarCodeRecognitionService.Classes
{
    /// <summary>
    /// Object that derived from the System.Timers.Timer class, with the
    /// capability to store customer provided info.
    /// </summary>
    public class OCRTimer : System.Timers.Timer
    {
        /// <summary>
        /// Held by the timer itself so an Elapsed handler can read the settings from the sender
        /// without a separate lookup; no copy is taken, so later changes to the object are visible.
        /// </summary>
        private ConfigurationData _configurationInfo;

        public ConfigurationData ConfigurationInfo
        {
            get
            {
                return _configurationInfo;
            }
            set
            {
                _configurationInfo = value;
            }
        }
        /// <summary>
        /// Path to the source file that needs to be OCRed.
        /// </summary>
        private String _sourceFilePath;

        /// <summary>
        /// Plain stored value with no validation; null or empty is kept as given.
        /// </summary>
        public string SourceFilePath
        {
            get { return _sourceFilePath; }
            set { _sourceFilePath = value; }
        }

    }
}
