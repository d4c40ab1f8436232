using System;
using System.Collections.Generic;
using System.Collections;
using System.IO;
using System.Diagnostics;
using System.Threading;
using System.Runtime.Remoting;
using System.Text.RegularExpressions;
using System.Runtime.Remoting.Channels.Ipc;
using WatcherService.Common;
using System.Runtime.Remoting.Channels;

namespace BarCodeRecognitionService
{
    /// <summary>
    /// This class contains all the methods which are common for all the classes
    /// </summary>
    public class Common
    {
        #region Data Members
        /// <summary>
        /// Shared by every instance of Common, since the field is static.
        /// </summary>
        static List<string> fileReaderStatus;
        #endregion

        #region Public Properties
        public static List<string> BarCodeReaderStatus
        {
            get { return fileReaderStatus; }
            set { fileReaderStatus = value; }
        }
        #endregion

        #region Public methods
        /// <summary>
        /// To get the next file to be processed from the watcher queue
        /// </summary>
        /// <param name="watcherQueue"></param>
        /// <returns></returns>
        public QueueData GetFileInQueue(ref Queue watcherQueue)
        {
            QueueData fileInfo = null;

            try
            {
                // Locks on the queue object itself, so every producer and consumer must lock the
                // same instance for the dequeue to be safe.
                Monitor.Enter(watcherQueue);
                // Dequeue throws on an empty queue. The empty catch turns that into a null return,
                // so callers must treat null as "nothing to process".
                fileInfo = watcherQueue.Dequeue() as QueueData;
            }
            catch
            {
            }
            finally
            {
                Monitor.Exit(watcherQueue);
            }

            return fileInfo;
        }

        /// <summary>
        /// To move the file to the error folder and call the external
        /// program if configured
        /// </summary>
        /// <param name="sourceFullPath">string containing the file path to be moved to Error folder</param>
        /// <param name="configData">Object of ConfigurationData</param>
        /// <param name="fileName">File Name in the error folder</param>
        public void MoveFileToErrorFolder(string sourceFullPath, ConfigurationData configData, string fileName)
        {
            // Find the destination file path
            string destFilePath = GetDestinationFilePath(sourceFullPath, configData.ErrorFolderPath, fileName);

            // File.Move throws if the destination exists, and no external program is called in
            // that case.
            File.Move(sourceFullPath, destFilePath);

            // Call the external program
            CallExternalErrorProgram(configData, destFilePath, sourceFullPath);
        }

        /// <summary>
        /// Common method to replace the place holders
        /// with actual values
        /// </summary>
        /// <param name="text">String to be replaced with</param>
        /// <param name="oldFileName">Source File Name</param>
        /// <returns>Replaced elements</returns>
        private static string ReplacePlaceHolders(string text, string oldFileName)
        {
            text = text.Replace("%YEAR%", DateTime.Now.Year.ToString());
            // Pads to two digits, so March becomes "03" and sorts correctly in file names.
            text = text.Replace("%MONTH%", DateTime.Now.Month.ToString().Length == 1 ?
                "0" + DateTime.Now.Month.ToString() : DateTime.Now.Month.ToString());
            text = text.Replace("%DAY%", DateTime.Now.Day.ToString().Length == 1 ?
                "0" + DateTime.Now.Day.ToString() : DateTime.Now.Day.ToString());
            text = text.Replace("%TODAY%", DateTime.Now.ToShortDateString());
            // The short sleep makes timestamps from back-to-back calls differ by at least a few
            // milliseconds.
            Thread.Sleep(5);
            // Colons are not allowed in Windows file names, so 14:05:09 with 37 ms becomes
            // "14-05-09-37". Milliseconds are not zero-padded.
            text = text.Replace("%TIMESTAMP%", DateTime.Now.ToLongTimeString().Replace(':', '-') + "-" + DateTime.Now.Millisecond.ToString());
            text = text.Replace("%OLDFILENAME%", oldFileName);
            return text;
        }

        /// <summary>
        /// Finds the new filename on the basis of Advanced settings configured
        /// like renaming with prepending, appending and renaming invalid 
        /// Characters
        /// </summary>
        /// <param name="configData">Object of Configuration Data</param>
        /// <param name="fileName">New File Name</param>
        /// <param name="oldFileName">Source File Name</param>
        /// <returns>New File Name</returns>
        public static string GetFileNameByAdvancedConfig(ConfigurationData configData, string fileName, string oldFileName)
        {
            string destFileName = string.Empty;

            if (configData.UseOriginalFileName)
            {
                destFileName = oldFileName;
            }
            else
            {
                destFileName = fileName;
            }

            //Prepending the File Name
            if (configData.Prepend)
            {
                // Placeholders are resolved at each call, so prepend and append text each read the
                // clock on their own.
                destFileName = ReplacePlaceHolders(configData.PrependText, oldFileName) + destFileName;
            }

            //Appending the File Name
            if (configData.Append)
            {
                destFileName += ReplacePlaceHolders(configData.AppendText, oldFileName);
            }

            //Renaming invalid characters
            if (configData.ReplaceInvalidCharacters)
            {
                string validName = string.Empty;
                foreach (char eachChar in destFileName)
                {
                    // Only these seven characters are replaced. Other invalid characters such as
                    // '?' and '"' pass through unchanged.
                    if (eachChar.Equals('\\') || eachChar.Equals('/') || eachChar.Equals(':') ||
                        eachChar.Equals('*') || eachChar.Equals('<') || eachChar.Equals('>') || eachChar.Equals('|'))
                    {
                        // ReplaceText may be empty, in which case invalid characters are simply
                        // removed.
                        validName = validName + configData.ReplaceText;
                    }
                    else
                    {
                        validName = validName + eachChar;
                    }
                }
                destFileName = validName;
            }

            return destFileName;
        }

        /// <summary>
        /// Method to find the destination file path for both
        /// success and error
        /// </summary>
        /// <param name="sourceFullPath">Source Full File Path</param>
        /// <param name="destPath">Destination Path</param>
        /// <param name="fileName">File Name</param>
        /// <returns>Destination File Path</returns>
        public string GetDestinationFilePath(string sourceFullPath, string destPath, string fileName)
        {
            // Destination file will have same extension as source
            string fileExtension = Path.GetExtension(sourceFullPath);

            string destFilePath = string.Empty;

            bool finalFile = true;
            int increment = 0;
            // A free plain name is returned unchanged unless the name already ends with "_". A
            // trailing "_" always gets a numeric suffix.
            if (File.Exists(Path.Combine(destPath, fileName + fileExtension)))
            {
                if (!fileName.EndsWith("_"))
                {
                    fileName += "_";
                }
            }
            else
            {
                if (!fileName.EndsWith("_"))
                {
                    return Path.Combine(destPath, fileName + fileExtension);
                }
            }

            // Probes suffixes 0, 1, 2 and so on until a free name is found. For example,
            // "Invalid_File_" with "Invalid_File_0.pdf" taken yields "Invalid_File_1.pdf". The
            // check and the later move are not atomic.
            do
            {
                destFilePath = Path.Combine(destPath, fileName + increment + fileExtension);
                if (File.Exists(destFilePath))
                {
                    increment++;
                }
                else
                {
                    finalFile = false;
                }
            }
            while (finalFile);

            return destFilePath;
        }

        /// <summary>
        /// To add the files which are existing in the watcher folder 
        /// in watcher queue and initiate the processing
        /// </summary>
        /// <param name="watcherQueue"></param>
        public void AddSourceFilesinQueue(ConfigurationData ConfigData, string watcherPath, ref Queue watcherQueue)
        {
            // Creating queue with all the existing files from the watcher path
            DirectoryInfo dir = new DirectoryInfo(watcherPath);
            // Only the top folder is scanned, so files in subfolders are never queued.
            FileInfo[] filesInDir = dir.GetFiles("*.*", SearchOption.TopDirectoryOnly);

            QueueData eachQueueData;

            foreach (FileInfo eachFile in filesInDir)
            {
                try
                {
                    // The lock is taken and released for each file, so consumers can dequeue while
                    // the scan is still running.
                    Monitor.Enter(watcherQueue);

                    if (IsValidFileExtension(eachFile.FullName))
                    {
                        eachQueueData = new QueueData();
                        eachQueueData.FilePath = eachFile.FullName;
                        eachQueueData.ConfigData = ConfigData;
                        eachQueueData.FileProcessStartTime = DateTime.Now;
                        watcherQueue.Enqueue(eachQueueData);
                    }
                }
                catch (Exception ex)
                {
                    Logger.WriteErrorLog(null, string.Empty, "Error while adding the file in queue." + Environment.NewLine + ex.Message);
                }
                finally
                {
                    Monitor.Exit(watcherQueue);
                }
            }
        }

        /// <summary>
        /// To check if the fily type to be considered for processing or not
        /// </summary>
        /// <param name="fileName">Name of the file to be checked</param>
        /// <returns>
        /// True - if the files extension can be processed
        /// False - if the files extension cannot be processed
        /// </returns>
        public static bool IsValidFileExtension(string fileName)
        {
            // The match ignores case. ".tiff" and ".jpeg" are not accepted.
            switch (Path.GetExtension(fileName).ToUpper())
            {
                case ".PDF":
                case ".BMP":
                case ".TIF":
                case ".JPG":
                case ".PNG":
                    return true;
                default:
                    return false;
            }
        }

        /// <summary>
        /// Method to wait until file write is complete
        /// </summary>
        /// <param name="filePath">File Path</param>
        public void CheckFileWriteCompleted(string filePath)
        {
            FileInfo fileCheck = new FileInfo(filePath);
            FileStream fileStream;
            bool fileInUse = false;
            int tryCount = 0;

            if (fileCheck == null)
            {
                throw new ApplicationException("The file is not valid");
            }

            // Clears read-only and other attributes so the file can later be moved or overwritten.
            fileCheck.Attributes = FileAttributes.Normal;

            // wait until file is not in use anymore
            while (!fileInUse)
            {
                try
                {
                    if (fileCheck.Exists)
                    {
                        // Counts one attempt per open, whether it succeeds or the file is still
                        // locked.
                        tryCount++;//if the file is corrupt with zero bytes data,the service was unable to read it for the first time
                        fileStream = fileCheck.OpenRead();
                        fileInUse = true;
                        fileStream.Close();
                        fileCheck = null;
                    }
                    else
                    {
                        // This exception is not an IOException, so it escapes the loop to the
                        // caller.
                        throw new ApplicationException("The file does not exist in the path");
                    }
                }
                catch (IOException)
                {
                    // file is still locked, we will try again
                }
                Thread.Sleep(TimeSpan.FromSeconds(1));
                // Caps the wait at 30 counted attempts, about 30 seconds at one per second.
                if (tryCount >= 30)
                {
                    fileInUse = true;
                }
            }
        }

        /// <summary>
        /// Finds the name of the file to be moved in the error folder
        /// </summary>
        /// <param name="ConfigData">Object of Configurationdata</param>
        /// <param name="sourceFilePath">Source File Path</param>
        /// <param name="destFileName"></param>
        /// <returns>Name of the file to be moved in  Error folder path</returns>
        public static string GetErrorFileName(ConfigurationData ConfigData, string sourceFilePath, string destFileName)
        {
            string errFileName = string.Empty;
            if (ConfigData.RenameFilesInErrorFolder)
            {
                errFileName = System.IO.Path.GetFileNameWithoutExtension(sourceFilePath);
            }
            else
            {
                errFileName = destFileName;
            }

            return errFileName;
        }

        /// <summary>
        /// To check if the barcode text matches any of the filters
        /// configured in the advanced settings
        /// </summary>
        /// <param name="barCodeText">Barcode text</param>
        /// <param name="configData">Object of Configuration Data</param>
        /// <returns>True if no filter is set or a filter matches</returns>
        public static bool IsFilterCriteriaMatched(string barCodeText, ConfigurationData configData)
        {
            // An empty filter accepts every barcode.
            if (string.IsNullOrEmpty(configData.Filter))
            {
                return true;
            }

            // Filters are separated by '|'. For example, "INV*|PO?" gives two patterns, and a
            // match with either one accepts the barcode.
            string[] filterCriteria = configData.Filter.Trim().Split(new char[] { '|' }, StringSplitOptions.RemoveEmptyEntries);

            foreach (string eachFilter in filterCriteria)
            {
                if (!((string.IsNullOrEmpty(eachFilter)) || (eachFilter.Trim() == string.Empty)))
                {
                    Wildcard wildcard = new Wildcard(eachFilter, RegexOptions.IgnoreCase);
                    if (wildcard.IsMatch(barCodeText))
                    {
                        return true;
                    }
                }
            }

            return false;
        }

        /// <summary>
        /// To call the external launching application if specified
        /// </summary>
        /// <param name="configData">Configuration Data for which external application is to be called</param>
        /// <param name="destinationPath">Destination Path</param>
        /// <param name="sourceFile">Source File</param>
        public static void CallExternalSuccessProgram(ConfigurationData configData, string destinationPath, string sourceFile)
        {
            if (configData.StartApplication)
            {
                try
                {
                    if (!System.IO.File.Exists(configData.StartApplicationPath))
                    {
                        throw (new Exception("Executable does not exist"));
                    }

                    // The comparison is case-sensitive, so ".EXE" takes the redirected-process
                    // branch below.
                    if (Path.GetExtension(configData.StartApplicationPath) == ".exe")
                    {
                        // The process is started and not waited for, so the service continues at
                        // once.
                        Process.Start(new ProcessStartInfo()
                        {
                            Arguments = "-result=success " + configData.SuccessText + "-source=\"" + sourceFile + "\" -destination=\"" + destinationPath + "\"",
                            CreateNoWindow = true,
                            FileName = configData.StartApplicationPath,
                        })?.Dispose();
                    }
                    else
                    {
                        using Process p = new Process();
                        p.StartInfo.CreateNoWindow = true;
                        p.StartInfo.FileName = configData.StartApplicationPath;
                        p.StartInfo.Arguments = "-result=success " + configData.SuccessText + "-source=\"" + sourceFile + "\" -destination=\"" + destinationPath + "\"";
                        p.StartInfo.RedirectStandardError = true;
                        p.StartInfo.RedirectStandardOutput = true;
                        p.StartInfo.UseShellExecute = false;
                        p.Start();
                        // Blocks the worker until the program exits. Both redirected streams are
                        // read while it runs, so a program that writes much output cannot stall.
                        p.BeginErrorReadLine();
                        p.StandardOutput.ReadToEnd();
                        p.WaitForExit();
                    }

                    Logger.WriteSuccessLog(configData, "External Application launched");
                }
                catch (Exception ex)
                {
                    Logger.WriteErrorLog(configData, "SplitDocument.cs", "External Application FAILED to launch: " + ex.Message);
                }
            }
        }

        /// <summary>
        /// To call the external launching application if specified
        /// </summary>
        /// <param name="configData">Configuration Data for which external application is to be called</param>
        /// <param name="destinationPath">Destination Path</param>
        /// <param name="sourceFile">Source File</param>
        public static void CallExternalErrorProgram(ConfigurationData configData, string destinationPath, string sourceFile)
        {
            if (configData.StartApplication)
            {
                try
                {
                    if (!System.IO.File.Exists(configData.StartApplicationPath))
                    {
                        throw (new Exception("Executable does not exist"));
                    }

                    if (Path.GetExtension(configData.StartApplicationPath) == ".exe")
                    {
                        Process.Start(new ProcessStartInfo()
                        {
                            Arguments = "-result=error " + configData.SuccessText + "-source=\"" + sourceFile + "\" -destination=\"" + destinationPath + "\"",
                            CreateNoWindow = true,
                            FileName = configData.StartApplicationPath,
                        })?.Dispose();
                    }
                    else
                    {
                        using Process p = new Process();
                        p.StartInfo.CreateNoWindow = true;
                        p.StartInfo.FileName = configData.StartApplicationPath;
                        p.StartInfo.Arguments = "-result=error " + configData.SuccessText + "-source=\"" + sourceFile + "\" -destination=\"" + destinationPath + "\"";
                        p.StartInfo.RedirectStandardError = true;
                        p.StartInfo.RedirectStandardOutput = true;
                        p.StartInfo.UseShellExecute = false;
                        p.Start();
                        p.BeginErrorReadLine();
                        p.StandardOutput.ReadToEnd();
                        p.WaitForExit();
                    }
                }
                catch (Exception ex)
                {
                    Logger.WriteErrorLog(configData, "SplitDocument.cs", "External Application FAILED to launch: " + ex.Message);
                }
            }
        }

        /// <summary>
        /// Method to call the Remoting object which will involve the calling of external program
        /// </summary>
        /// <param name="externalProgram"></param>
        private static void CallIPCService(string externalProgram)
        {
            // A unique channel name lets concurrent calls register channels without colliding.
            IpcChannel channel = new IpcChannel("BarCodeOCR_" + Guid.NewGuid().ToString());
            IIPCServiceInterface ipcService;
            string executionResult;
            try
            {
                ChannelServices.RegisterChannel(channel, false);

                ipcService = (IIPCServiceInterface)Activator.GetObject(typeof(IIPCServiceInterface),
                    String.Format("ipc://{0}/IPCService", BarCodeOCRIPCService.ServerInstanceName));

                executionResult = ipcService.CallExternalProgram(externalProgram);

                channel.StopListening(null);
                if (!string.IsNullOrEmpty(executionResult))
                {
                    // A non-empty result from the remote program is treated as an error message.
                    throw (new ApplicationException(executionResult));
                }
            }
            finally
            {
                // Unregistering runs even when the remote call throws, so channels do not build
                // up.
                ChannelServices.UnregisterChannel(channel);
            }
        }

        /// <summary>
        /// This function checks if the current user has write permission 
        /// to a specified folder
        /// </summary>
        /// <param name="folderPath">Full path where user access has to be checked</param>
        /// <returns>True- if user has access, false- if not</returns>
        internal static bool hasWriteAccessToFolder(string folderPath)
        {
            try
            {
                // Attempt to get a list of security permissions from the folder. 
                // This will raise an exception if the path is read only or do not have access to view the permissions. 
                System.IO.Directory.GetAccessControl(folderPath).GetAccessRules(true, true, typeof(System.Security.Principal.NTAccount));
                return true;
            }
            catch (Exception)
            {
                return false;
            }
        }

        /// <summary>
        /// To Restarts Windows service
        /// </summary>
        public static void CallRestartService()
        {
            // A non-zero exit code lets the service control manager apply its failure-recovery
            // actions, such as a restart.
            System.Environment.Exit(1);
        }
        #endregion
    }
}
