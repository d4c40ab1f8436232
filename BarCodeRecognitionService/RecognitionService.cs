using System;
using System.Collections.Generic;
using System.ServiceProcess;
using BarCodeRecognitionService.Classes;
using System.Diagnostics;
using BarCodeRecognitionService;
using System.Threading;
using System.IO;
using WatcherService.Common;
using System.Runtime.Remoting.Channels.Ipc;
using System.Runtime.Remoting;
using System.Runtime.Remoting.Channels;

namespace BarCodeRecognitionService
{
    /// <summary>
    /// This service contains all the methods related to local service methods.
    /// </summary>
    class RecognitionService : ServiceBase
    {
        #region Constructors
        public RecognitionService()
        {
            InitializeComponent();
        }
        #endregion

        #region Data members
        /// <summary>
        /// Set when startup fails. It is read by the background thread that stops the service.
        /// </summary>
        bool stopService;
        private System.ComponentModel.IContainer components = null;
        #endregion

        #region Protected Methods
        /// <summary>
        /// Main method to start the Recognition Service
        /// </summary>
        /// <param name="args"></param>
        protected override void OnStart(string[] args)
        {
            try
            {
                EventLog.WriteEntry("BarCodeRecongnitionService", "Starting service...");
                Logger.WriteSuccessLog(null, "Starting service...");

                // Need to initialize all the objects ASAP in case we need to stop the service.
                InitializeWatcherDirectories();
            }
            catch (Exception ex)
            {
                // Startup errors are not thrown again. OnStart still returns, so the service
                // reports Running and the stop thread shuts it down.
                stopService = true;
                Logger.WriteErrorLog(null, string.Empty, "Error while starting the service : " + ex.Message);
            }
            finally
            {
                // Runs on a separate thread because calling Stop from inside OnStart would run
                // before the service is Running.
                ThreadStart threadStart = new ThreadStart(AutoStoponStart);
                Thread autoStopThread = new Thread(threadStart);
                autoStopThread.Start();
            }
        }

        /// <summary>
        /// Main method to stop the Recognition Service
        /// </summary>
        protected override void OnStop()
        {
            OCR.DestroyBarCodeReaderObj();
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// To initialize all the watcher directories and starts watching
        /// </summary>
        private void InitializeWatcherDirectories()
        {
            try
            {
                List<ConfigurationData> configDataList = LoadConfigData();
                Logger.WriteSuccessLog(null, "Configuration loaded successfully");

                // Split documents will intialize new FileSystemWatcher for every document
                // in existing configurations.
                SplitDocuments splitManager = new SplitDocuments();
                // Split-folder watchers start before the folder checks below, so they are active
                // even if a check fails.
                splitManager.InitSplitDirectoriesFSW();

                string currentPath;
                foreach (ConfigurationData eachConfig in configDataList)
                {
                    currentPath = "";
                    try
                    {
                        //create a file in destination path and delete ...
                        currentPath = eachConfig.DestinationFolderPath;
                        // Checks write access by writing a probe file. A failure only logs the
                        // path, and that configuration is still used.
                        System.IO.File.WriteAllText(currentPath + "\\test.tmp", "BarcodeOCR Testfile");

                        //create a file in error path and delete ...
                        currentPath = eachConfig.ErrorFolderPath;
                        System.IO.File.WriteAllText(currentPath + "\\test.tmp", "BarcodeOCR Testfile");

                        foreach (string eachWatch in eachConfig.WatcherFolderPath)
                        {
                            //create a file in WatcherFolderPath path and delete ...
                            currentPath = eachWatch;
                            System.IO.File.WriteAllText(eachWatch + "\\test.tmp", "BarcodeOCR Testfile");
                        }

                        // Probe files are deleted only after every write has succeeded. A failure
                        // in between leaves test.tmp files behind.
                        currentPath = eachConfig.DestinationFolderPath;
                        System.IO.File.Delete(eachConfig.DestinationFolderPath + "\\test.tmp");

                        currentPath = eachConfig.ErrorFolderPath;
                        System.IO.File.Delete(eachConfig.ErrorFolderPath + "\\test.tmp");

                        foreach (string eachWatch in eachConfig.WatcherFolderPath)
                        {
                            currentPath = eachWatch;
                            System.IO.File.Delete(eachWatch + "\\test.tmp");
                        }
                    }
                    catch (Exception)
                    {
                        // currentPath names the step that failed.
                        Logger.WriteErrorLog(null, string.Empty, "Unable to create or delete Files on Path " + currentPath);
                    }
                }
            }
            catch (Exception e)
            {
                // A failed load or setup is a startup error, so the stop thread shuts the service
                // down.
                stopService = true;
                Logger.WriteErrorLog(null, string.Empty, e.Message);
            }
        }

        /// <summary>
        /// To check the service status and auto-stop it if not started
        /// </summary>
        private void AutoStoponStart()
        {
            if (!stopService)
            {
                return;
            }
            // Wait for service to start.
            // The problem is that the service thinks is if started but then
            // it realizes what the error is and stops itself. This ensures it really terminates.
            Thread.Sleep(2000);

            try
            {
                ServiceController service = new ServiceController(this.ServiceName);
                // Throws a timeout if the service is not Running within 5 seconds. The exception
                // is logged and the service keeps running.
                service.WaitForStatus(ServiceControllerStatus.Running, new TimeSpan(0, 0, 5));

                if (service.Status == ServiceControllerStatus.Running)
                {
                    this.Stop();
                }
            }
            catch (Exception ex)
            {
                Logger.WriteErrorLog(null, string.Empty, "Unable to Stop the service : " + Environment.NewLine + ex.Message);
            }
        }

        /// <summary>
        /// To load all the configuration data from configuration folder
        /// </summary>
        /// <returns></returns>
        private List<ConfigurationData> LoadConfigData()
        {
            ConfigurationReader configReader = new ConfigurationReader();
            List<ConfigurationData> configDataList = configReader.LoadConfigurationData();

            // Having no configuration counts as a fatal startup error.
            if ((configDataList == null) || (configDataList.Count <= 0))
            {
                throw (new ApplicationException("There is no configuration set for BarcodeOCR"));
            }

            return configDataList;
        }

        /// <summary>
        /// Initializes the service name
        /// </summary>
        private void InitializeComponent()
        {
            this.ServiceName = "BarcodeOCR";
        }
        #endregion
    }
}
