/*
 * Carries one queued unit of work: the path of a file found in a watcher folder, the configuration
 * of that folder and the time it was queued. AddSourceFilesinQueue fills it, GetFileInQueue
 * dequeues it under a lock, and GetBarCodeText reads it and may enqueue the same object again.
 */
using System;
using WatcherService.Common;

namespace BarCodeRecognitionService
{
    public class QueueData
    {
        #region Data Members
        string _filePath;
        ConfigurationData _configData;
        /// <summary>
        /// Set to DateTime.Now when AddSourceFilesinQueue enqueues the file; GetBarCodeText puts
        /// the same object back on the queue without resetting it.
        /// </summary>
        DateTime _fileProcessStartTime;
        #endregion

        #region Public Properties
        public string FilePath
        {
            get
            {
                return _filePath;
            }
            set
            {
                _filePath = value;
            }
        }
        public ConfigurationData ConfigData
        {
            get
            {
                return _configData;
            }
            set
            {
                _configData = value;
            }
        }
        public DateTime FileProcessStartTime
        {
            get
            {
                return _fileProcessStartTime;
            }
            set
            {
                _fileProcessStartTime = value;
            }
        }
        #endregion

    }
}
