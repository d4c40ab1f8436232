/*
 * Watches each configured input folder, queues every new or renamed file with its configuration,
 * and works through the queue one file per timer tick. In a split mode, PDFs are cut into pieces
 * at barcode pages or merged by identical barcode text; all other files are renamed by their first
 * barcode and moved to the destination folder. Pages or files that cannot be named go to the error
 * folder. The watcher callbacks and the timer share the queue under a lock, a busy flag keeps
 * ticks from overlapping, and a short history in Common.BarCodeReaderStatus decides when the
 * service restarts. InitSplitDirectoriesFSW must run first, since it creates the queue and the
 * timer.
 */
#region References
using System;
using System.IO;
using System.Collections;
using System.Threading;
using System.Timers;
using PdfSharp.Pdf;
using PdfSharp.Pdf.IO;
using WatcherService.Common;
using BarCodeRecognitionService.Classes;
using System.Collections.Generic;
#endregion

namespace BarCodeRecognitionService
{
    public class SplitDocuments
    {
        /// <summary>
        /// Set for the length of one timer tick, so a tick that arrives while the previous file is
        /// still being handled returns at once instead of taking a second file. It is reset in the
        /// tick's finally block, including on the early returns.
        /// </summary>
        bool _isProcessing = false;

        /// <summary>
        /// Non-generic queue of QueueData items shared by the watcher event threads, the startup
        /// scan and the timer. Writers in this class lock on the queue object itself, and the queue
        /// is also handed to the barcode reader.
        /// </summary>
        Queue _splitDocumentsQueue;
        /// <summary>
        /// Fires every 2000 ms on a thread-pool thread and drives all processing through
        /// _splitDocumentsTimer_Elapsed.
        /// </summary>
        System.Timers.Timer _splitDocumentsTimer;
        /// <summary>
        /// When not null, it is stopped and disposed in the finally block of every tick.
        /// </summary>
        OCRTimer _isServiceHangedTimer = null;

        #region Initialization

        /// <summary>
        /// Builds one watcher per configured folder, queues the files already present there, and
        /// then starts the processing timer. Configurations without watcher folders are logged and
        /// skipped. A missing write right on the error, destination or any watcher folder returns
        /// from the whole method, so later configurations get no watchers and the timer is not
        /// started.
        /// </summary>
        public void InitSplitDirectoriesFSW()
        {

            List<ConfigurationData> globalConfigList = ConfigurationReader.ConfigDataList;
            // The queue is created before any watcher is enabled because the event handlers lock
            // on it and enqueue into it.
            _splitDocumentsQueue = new Queue();

            // Clears the reader success and failure history, so restarts are judged only on
            // results since initialization.
            Common.BarCodeReaderStatus = new List<string>();

            foreach (ConfigurationData ConfigData in globalConfigList)
            {
                // A null or empty folder list skips only this configuration; the loop goes on with
                // the next one.
                if (ConfigData.WatcherFolderPath == null || ConfigData.WatcherFolderPath.Count <= 0)
                {
                    Logger.WriteErrorLog(ConfigData, "", "There is no watcher folder path configured for configuration: " + ConfigData.ConfigurationName);

                    continue;
                }

                // One watcher slot per folder of this configuration, filled in the loop below.
                OCRFileSystemWatcher[] ofswArray = new OCRFileSystemWatcher[ConfigData.WatcherFolderPath.Count];

                // The error and destination folders are checked once per configuration, before any
                // of its watchers is created.
                if (!Common.hasWriteAccessToFolder(ConfigData.ErrorFolderPath))
                {
                    Logger.WriteErrorLog(ConfigData, "", "No write rights on Folder: " + ConfigData.ErrorFolderPath);
                    return;
                }
                if (!Common.hasWriteAccessToFolder(ConfigData.DestinationFolderPath))
                {
                    Logger.WriteErrorLog(ConfigData, "", "No write rights on Folder: " + ConfigData.DestinationFolderPath);
                    return;
                }

                // A folder without write rights stops initialization here, after the watchers of
                // earlier folders in this loop have already been enabled.
                for (int iteration = 0; iteration <= ConfigData.WatcherFolderPath.Count - 1; iteration++)
                {
                    if (!Common.hasWriteAccessToFolder(ConfigData.WatcherFolderPath[iteration]))
                    {
                        Logger.WriteErrorLog(ConfigData, "", "No write rights on Folder: " + ConfigData.WatcherFolderPath[iteration]);
                        return;
                    }

                    ofswArray[iteration] = new OCRFileSystemWatcher();
                    ofswArray[iteration].Path = ConfigData.WatcherFolderPath[iteration];
                    // Only file-name changes raise events, so Created and Renamed fire when a file
                    // appears or is renamed, not while its content is being written. The tick
                    // therefore waits for the write to complete before it opens the file.
                    ofswArray[iteration].NotifyFilter = NotifyFilters.FileName;
                    ofswArray[iteration].IncludeSubdirectories = false;
                    ofswArray[iteration].EnableRaisingEvents = true;
                    // The configuration travels with the watcher so the handlers can read it back
                    // from the sender and store it in each queue item.
                    ofswArray[iteration].ConfigurationInfo = ConfigData;
                    ofswArray[iteration].Created += new FileSystemEventHandler(SplitDocumentService_Created);
                    ofswArray[iteration].Renamed += new RenamedEventHandler(SplitDocumentService_Renamed);
                    ofswArray[iteration].Error += new ErrorEventHandler(SplitDocuments_Error);

                    Common c = new Common();
                    // Files already in the folder are queued through Common.AddSourceFilesinQueue,
                    // because a FileSystemWatcher reports only changes made after it is enabled.
                    c.AddSourceFilesinQueue(ConfigData, ConfigData.WatcherFolderPath[iteration], ref _splitDocumentsQueue);
                }
            }

            

            // Interval of 2000 ms. Each tick handles at most one item, so the queue drains at no
            // more than one file every two seconds.
            _splitDocumentsTimer = new System.Timers.Timer(2000);
            _splitDocumentsTimer.Elapsed += new System.Timers.ElapsedEventHandler(_splitDocumentsTimer_Elapsed);
            _splitDocumentsTimer.Start();


            Logger.WriteSuccessLog(null, "BarCodeOCR File system watcher initialized successfully");
        }

        #endregion

        /// <summary>
        /// Takes one item from the queue per tick and routes it. Items whose start time has not yet
        /// come are put back at the tail. When either split mode is on, the file must have one of
        /// seven accepted extensions. PDFs in a split mode go to ValidateBarcodesInDocument and
        /// everything else goes to AnalyseWithoutSplit. Every exception ends in the catch below, so
        /// a failing file is logged and later ticks continue with the next item.
        /// </summary>
        private void _splitDocumentsTimer_Elapsed(object sender, ElapsedEventArgs e)
        {
            string filePath = string.Empty;
            QueueData queueData = null;
            // System.Timers.Timer raises Elapsed on pool threads even while an earlier handler is
            // still running, so overlapping ticks leave here without touching the queue.
            if (_isProcessing)
            {
                return;
            }
            try
            {
                _isProcessing = true;
                Common c = new Common();
                // Common.GetFileInQueue receives the queue by reference and supplies the next
                // item. A null item or one without a path ends the tick.
                queueData = c.GetFileInQueue(ref _splitDocumentsQueue);
                if (queueData == null || string.IsNullOrEmpty(queueData.FilePath))
                {
                    return;
                }
                // ProcessFile sets this time to the event time plus the configured delay. With a
                // delay of 10 seconds, a file seen at time t is put back on every tick that
                // dequeues it until t + 10 s.
                if (queueData.FileProcessStartTime > DateTime.Now)
                {
                    lock (_splitDocumentsQueue)
                    {
                        // Re-enqueued at the tail, so other waiting files get their turn before
                        // this one comes up again.
                        _splitDocumentsQueue.Enqueue(queueData);
                    }
                    return;
                }
                filePath = queueData.FilePath;
                // Paths made only of whitespace are dropped as well.
                if (string.IsNullOrEmpty(filePath) || string.IsNullOrEmpty(filePath.Trim()))
                {
                    return;
                }
                Logger.WriteSuccessLog(queueData.ConfigData, "Started analysing the file : " + filePath);
                // Called before the file is analysed, since the Created event can fire before the
                // writer has finished.
                c.CheckFileWriteCompleted(filePath);
                bool acceptedForfurtherProcessing = false;
                // The extension comparison ignores case, so "SCAN.PDF" and "scan.Tif" are both
                // accepted. The accepted set is .tif, .tiff, .jpg, .jpeg, .png, .bmp and .pdf.
                if (string.Equals(Path.GetExtension(filePath), ".tif", StringComparison.CurrentCultureIgnoreCase))
                {
                    acceptedForfurtherProcessing = true;
                }
                if (string.Equals(Path.GetExtension(filePath), ".tiff", StringComparison.CurrentCultureIgnoreCase))
                {
                    acceptedForfurtherProcessing = true;
                }
                if (string.Equals(Path.GetExtension(filePath), ".jpg", StringComparison.CurrentCultureIgnoreCase))
                {
                    acceptedForfurtherProcessing = true;
                }

                if (string.Equals(Path.GetExtension(filePath), ".jpeg", StringComparison.CurrentCultureIgnoreCase))
                {
                    acceptedForfurtherProcessing = true;
                }

                if (string.Equals(Path.GetExtension(filePath), ".png", StringComparison.CurrentCultureIgnoreCase))
                {
                    acceptedForfurtherProcessing = true;
                }

                if (string.Equals(Path.GetExtension(filePath), ".bmp", StringComparison.CurrentCultureIgnoreCase))
                {
                    acceptedForfurtherProcessing = true;
                }

                if (string.Equals(Path.GetExtension(filePath), ".pdf", StringComparison.CurrentCultureIgnoreCase))
                {
                    acceptedForfurtherProcessing = true;
                }

                // Only in a split mode is an unaccepted file moved to the error folder under an
                // "Invalid_File_" name. The throw then skips the routing below and the catch logs
                // it. With both split modes off, no extension check happens here.
                if (queueData.ConfigData.SplitSinglePages || queueData.ConfigData.AdvancedSplit)
                {
                    if (!acceptedForfurtherProcessing)
                    {
                        string errorFileName = Common.GetErrorFileName(queueData.ConfigData, filePath, "Invalid_File_");
                        c.MoveFileToErrorFolder(filePath, queueData.ConfigData, errorFileName);
                        throw new ApplicationException("The file is not a valid PDF document or Image. File : " + filePath);
                    }
                }
                // In a split mode only PDFs are split. Accepted images are analysed as a whole,
                // the same as when both split modes are off.
                if (queueData.ConfigData.AdvancedSplit || queueData.ConfigData.SplitSinglePages)
                {
                    if (string.Equals(Path.GetExtension(filePath), ".pdf", StringComparison.CurrentCultureIgnoreCase))
                    {
                        ValidateBarcodesInDocument(queueData);
                    }
                    else
                    {
                        AnalyseWithoutSplit(queueData);
                    }

                }
                else
                {
                    AnalyseWithoutSplit(queueData);
                }
            }
            catch (Exception ex)
            {
                // queueData is still null when the exception came before or during dequeuing, so
                // the log gets no configuration in that case.
                if (queueData == null || queueData.ConfigData == null)
                {
                    Logger.WriteErrorLog(null, filePath, ex.Message);
                }
                else
                {
                    Logger.WriteErrorLog(queueData.ConfigData, filePath, ex.Message);
                }
            }
            finally
            {
                // Also runs on the early returns above, so the next tick can proceed.
                _isProcessing = false;

                if (_isServiceHangedTimer != null)
                {
                    _isServiceHangedTimer.Stop();
                    _isServiceHangedTimer.Dispose();
                }
            }
        }

        /// <summary>
        /// Logs watcher failures, using the configuration read back from the sending watcher. The
        /// watcher itself is not recreated here.
        /// </summary>
        void SplitDocuments_Error(object sender, ErrorEventArgs e)
        {
            ConfigurationData ConfigData = (sender as OCRFileSystemWatcher).ConfigurationInfo;
            Logger.WriteErrorLog(ConfigData, string.Empty, "Error in watcher service: " + e.GetException().Message);
        }

        /// <summary>
        /// Queues a file whose new name passes Common.IsValidFileExtension, using the new full
        /// path. Only the new name is tested, so a rename to a rejected name is ignored.
        /// </summary>
        private void SplitDocumentService_Renamed(object sender, RenamedEventArgs e)
        {
            try
            {
                if (!Common.IsValidFileExtension(e.Name))
                {
                    return;
                }

                Logger.WriteSuccessLog((sender as OCRFileSystemWatcher).ConfigurationInfo, "File renamed from : " + e.OldFullPath + " , to : " + e.FullPath);

                ProcessFile(sender as OCRFileSystemWatcher, e.FullPath);
            }
            catch (Exception ex)
            {

                Logger.WriteErrorLog(null, e.FullPath, "Error while renaming the file." + Environment.NewLine + ex.Message);
            }
        }

        /// <summary>
        /// Names rejected by Common.IsValidFileExtension are ignored. Every other new file is
        /// queued through ProcessFile, and no processing happens on the event thread.
        /// </summary>
        private void SplitDocumentService_Created(object sender, FileSystemEventArgs e)
        {
            try
            {
                if (!Common.IsValidFileExtension(e.Name))
                {
                    return;
                }

                ProcessFile(sender as OCRFileSystemWatcher, e.FullPath);
            }
            catch (Exception ex)
            {
                Logger.WriteErrorLog(null, e.FullPath, "Error while creating the file." + Environment.NewLine + ex.Message);
            }
        }

        /// <summary>
        /// Reads all barcodes of a PDF and chooses the splitting path. A reader failure only
        /// records the status and returns without moving or splitting the file. With no barcodes,
        /// the file is split page by page when only SplitSinglePages is on; otherwise it is moved
        /// to the error folder and an exception is thrown. With barcodes, AcceptIdenticalBarCodes
        /// groups pages by equal text, or else AdvancedSplitDocuments cuts at each barcode page.
        /// </summary>
        private void ValidateBarcodesInDocument(QueueData queueData)
        {
            Common c = new Common();
            CustomBarcode[] barcodes = null;
            string filePath = queueData.FilePath;
            ConfigurationData ConfigData = queueData.ConfigData;
            DTKBarCodeReader bcReader = new DTKBarCodeReader();
            bool isBarcodeReaderObjectFailure = false;
            barcodes = bcReader.GetBarCodeText(queueData, true, _splitDocumentsQueue, ref isBarcodeReaderObjectFailure);
            // The status is recorded before the failure check, so the restart logic counts this
            // attempt whether it failed or not.
            ValidateBarCodeReaderObjectStatus(isBarcodeReaderObjectFailure, queueData);
            //if barcode read operation has thrown exception, then gracefully exit
            if (isBarcodeReaderObjectFailure)
            {
                return;
            }
            if (barcodes == null || barcodes.Length <= 0)
            {
                //if no barcode is read and Split single pages is enabled and advanced split is not enabled
                if (!ConfigData.AdvancedSplit && ConfigData.SplitSinglePages)
                {
                    // In single-page mode, AdvancedSplitDocuments hands each page without a
                    // matching barcode to CreateSplitDocument with an empty name.
                    // CreateSplitDocument saves it to the error folder under a name built from
                    // "No_Barcode_" and the zero-based page index.
                    AdvancedSplitDocuments(ConfigData, filePath, barcodes);
                }
                else
                {
                    string errorFileName = Common.GetErrorFileName(ConfigData, filePath, "No_Barcode_");
                    c.MoveFileToErrorFolder(filePath, ConfigData, errorFileName);
                    throw new ApplicationException("Unable to read barcode in file : " + filePath);
                }
            }
            else
            {
                Logger.WriteSuccessLog(ConfigData, "BarCode read successfully. File : " + filePath + ",  BarCode Count : " + barcodes.Length);
                if (ConfigData.AcceptIdenticalBarCodes)
                {
                    AcceptIdenticalBarCodes(queueData, barcodes);
                }
                else
                {
                    AdvancedSplitDocuments(ConfigData, filePath, barcodes);
                }

            }
        }

        /// <summary>
        /// Writes one PDF per distinct barcode text, holding all pages with that text plus
        /// following blank pages as configured, and then deletes the source. Pages before the first
        /// barcode go to the error folder first. Any exception, including one from a single group,
        /// is logged here; the groups after it are not written and the source file is not deleted.
        /// </summary>
        private void AcceptIdenticalBarCodes(QueueData queueData, CustomBarcode[] barcodes)
        {
            string filePath = queueData.FilePath;
            // The copy keeps the reader's order for the leading-page check and the blank-page
            // search, while the barcodes array itself is sorted below.
            CustomBarcode[] _unsortedBarcodes = new CustomBarcode[barcodes.Length];
            Array.Copy(barcodes, _unsortedBarcodes, barcodes.Length);
            // The grouping loop compares only neighbours, so it relies on BarCodeTextSortComparer
            // placing equal BarcodeString values next to each other.
            Array.Sort(barcodes, new BarCodeTextSortComparer());

            try
            {
                using (PdfDocument inputDocument = PdfReader.Open(filePath, PdfDocumentOpenMode.Import))
                {
                    List<int> identicalPageNumbers = new List<int>();
                    //check for preceding blank pages in the starting
                    if (_unsortedBarcodes[0].Page != 1)
                    {
                        List<int> blankPages = new List<int>();
                        for (int i = 1; i < _unsortedBarcodes[0].Page; i++)
                        {
                            blankPages.Add(i);
                        }
                        MovePagesToError(queueData.ConfigData, inputDocument, filePath, blankPages);
                    }
                    identicalPageNumbers.Add(barcodes[0].Page);
                    // Worked example: sorted entries A(page 2), A(page 6), B(page 4) give the page
                    // lists [2, 6] for A and [4] for B. A group is written when the text changes.
                    for (int iteration = 1; iteration < barcodes.Length; iteration++)
                    {
                        if (barcodes[iteration].BarcodeString == barcodes[iteration - 1].BarcodeString)
                        {
                            identicalPageNumbers.Add(barcodes[iteration].Page);
                        }
                        else
                        {
                            MergeIdenticalBarCodePages(queueData.ConfigData, barcodes[iteration - 1].BarcodeString, identicalPageNumbers, filePath, inputDocument, _unsortedBarcodes);
                            identicalPageNumbers = new List<int>();
                            identicalPageNumbers.Add(barcodes[iteration].Page);
                        }
                    }
                    // Writes the final group, which the loop leaves pending because it writes a
                    // group only when the next text differs.
                    if (identicalPageNumbers.Count > 0)
                    {
                        MergeIdenticalBarCodePages(queueData.ConfigData, barcodes[barcodes.Length - 1].BarcodeString, identicalPageNumbers, filePath, inputDocument, _unsortedBarcodes);
                    }
                }

                // Reached only when every group was written without an exception.
                File.Delete(filePath);
            }
            catch (Exception ex)
            {
                Logger.WriteErrorLog(queueData.ConfigData, filePath, ex.Message);
            }
        }

        /// <summary>
        /// Builds one output PDF from the given 1-based page numbers and names it through
        /// ValidateBarCode, with the barcode text as the proposed name. Blank pages after each
        /// barcode page are either sent to the error folder (ForceIdenticalBarcodes) or added to
        /// this group. A failure while copying pages saves whatever was copied as a "Split_Error_"
        /// file. Every exception is logged and rethrown to the caller.
        /// </summary>
        private void MergeIdenticalBarCodePages(ConfigurationData ConfigData, string newFileName, List<int> pageNumbers, string documentPath, PdfDocument inputDocument, CustomBarcode[] barcodes)
        {
            if (pageNumbers == null || pageNumbers.Count <= 0)
            {
                return;
            }
            // Sorted so the blank-page helpers handle the group's barcode pages in ascending
            // order.
            pageNumbers.Sort();

            if (ConfigData.ForceIdenticalBarcodes)
            {
                MoveConsequentBlankPagesToError(ConfigData, pageNumbers, barcodes, inputDocument.Pages.Count, documentPath, inputDocument);
            }
            else
            {
                // Adds pages to pageNumbers in place, and the second sort below restores ascending
                // order. For example, [2, 6] with blank pages 3 and 7 becomes [2, 6, 3, 7] and
                // then [2, 3, 6, 7].
                MergeConsequentBlankPages(ref pageNumbers, barcodes, inputDocument.Pages.Count);
            }

            string outFileName = Path.GetFileNameWithoutExtension(documentPath);
            string destinationFilePath = string.Empty;
            string errorFolder = ConfigData.ErrorFolderPath;
            try
            {
                using (PdfDocument outputDocument = new PdfDocument())
                {
                    try
                    {
                        try
                        {
                            // If reading the source version throws, the output falls back to 14,
                            // which is PDF 1.4 in PDFsharp's numbering.
                            outputDocument.Version = inputDocument.Version;
                        }
                        catch
                        {
                            outputDocument.Version = 14;
                        }

                        outputDocument.Info.Title = string.Format("Page {0} of {1}", System.Guid.NewGuid().ToString(), inputDocument.Info.Title);
                        outputDocument.Info.Creator = inputDocument.Info.Creator;
                        pageNumbers.Sort();
                        foreach (int pageNumber in pageNumbers)
                        {
                            // The index is pageNumber - 1 because the list holds 1-based page
                            // numbers.
                            outputDocument.AddPage(inputDocument.Pages[pageNumber - 1]);
                        }
                    }
                    catch (Exception ex)
                    {
                        Common c = new Common();
                        string errorFileName = Common.GetErrorFileName(ConfigData, documentPath, "Split_Error_");
                        destinationFilePath = c.GetDestinationFilePath(documentPath, errorFolder, errorFileName);
                        // SaveToErrorFolder writes nothing if no page was copied before the
                        // failure.
                        SaveToErrorFolder(ConfigData, outputDocument, destinationFilePath, documentPath);
                        throw new ApplicationException("Unable to Merge Identical BarCode Pages : " + ex.Message);
                    }

                    // ValidateBarCode decides the final path, in the destination or the error
                    // folder, and saves there. The returned path is used only in the log line.
                    string _newFileName = ValidateBarCode(ConfigData, documentPath, newFileName, outputDocument);
                    if (pageNumbers != null && pageNumbers.Count > 0)
                    {
                        Logger.WriteSuccessLog(ConfigData, @"Page " + pageNumbers[0] + " to "
                            + pageNumbers[pageNumbers.Count - 1] + " split successfully and moved to the destination folder, Barcode : " + newFileName + "             File : "
                           + documentPath + " --> " + _newFileName);
                    }
                    else
                    {
                        Logger.WriteSuccessLog(ConfigData, @"Identical BarCode Pages merged successfully and moved to the destination folder, Barcode : " + newFileName + "             File : "
                           + documentPath + " --> " + _newFileName);

                    }

                }
            }
            catch (Exception ex)
            {
                Logger.WriteErrorLog(ConfigData, documentPath, ex.Message);
                throw ex;
            }
        }
        /// <summary>
        /// Merges the blank pages following each barcode page
        /// </summary>
        /// <param name="pageNumbers"></param>
        /// <param name="barcodes"></param>
        /// <param name="pageCount"></param>
        private void MergeConsequentBlankPages(ref List<int> pageNumbers, CustomBarcode[] barcodes, int pageCount)
        {
            // The numbers are copied to an array first, because adding to the list while a foreach
            // enumerates it would throw InvalidOperationException.
            int[] _pageNumbers = new int[pageNumbers.Count];
            pageNumbers.CopyTo(_pageNumbers);
            foreach (int pageNumber in _pageNumbers)
            {
                // For each barcode page, the pages up to the next barcode page are appended. For
                // the last barcode page this runs to the end of the document, since
                // GetNextBarCodePage then returns the page count plus one.
                List<int> intermediateBlankpages = GetNextBlankPages(pageNumber, barcodes, pageCount);
                foreach (int blankPage in intermediateBlankpages)
                {
                    pageNumbers.Add(blankPage);
                }
            }
        }

        /// <summary>
        /// Collects the blank pages that follow each barcode page of the group into one list and,
        /// if there are any, writes them as a single error document instead of adding them to the
        /// group.
        /// </summary>
        private void MoveConsequentBlankPagesToError(ConfigurationData ConfigData, List<int> pageNumbers, CustomBarcode[] barcodes, int pageCount, string documentPath, PdfDocument inputDocument)
        {
            List<int> blankPageNumbers = new List<int>();
            foreach (int pageNumber in pageNumbers)
            {
                var blankPages = GetNextBlankPages(pageNumber, barcodes, pageCount);
                foreach (int blankPage in blankPages)
                {
                    blankPageNumbers.Add(blankPage);
                }
            }
            if (blankPageNumbers != null && blankPageNumbers.Count > 0)
            {
                MovePagesToError(ConfigData, inputDocument, documentPath, blankPageNumbers);
            }
        }

        /// <summary>
        /// Copies the given 1-based pages, sorted, into one PDF saved under a "No_Barcode_" error
        /// name, and logs the page list as an error. Only failures are rethrown; on success the
        /// caller simply goes on. For example, [2, 1] is sorted to [1, 2] and logged as "1,2" once
        /// the trailing comma is trimmed.
        /// </summary>
        private void MovePagesToError(ConfigurationData ConfigData, PdfDocument inputDocument, string documentPath, List<int> pageNumbers)
        {
            string outFileName = Path.GetFileNameWithoutExtension(documentPath);
            string errorFolder = ConfigData.ErrorFolderPath;
            string destinationFilePath = string.Empty;
            string pages = string.Empty;
            try
            {
                using (PdfDocument outputDocument = new PdfDocument())
                {
                    try
                    {
                        outputDocument.Version = inputDocument.Version;
                    }
                    catch
                    {
                        outputDocument.Version = 14;
                    }

                    outputDocument.Info.Title = string.Format("NoBarCode Page of {0}", inputDocument.Info.Title);
                    outputDocument.Info.Creator = inputDocument.Info.Creator;
                    // Sorting changes the caller's list as well.
                    pageNumbers.Sort();
                    foreach (int pageNumber in pageNumbers)
                    {
                        outputDocument.AddPage(inputDocument.Pages[pageNumber - 1]);
                        pages += pageNumber + ",";
                    }

                    Common c = new Common();
                    string errorFileName = Common.GetErrorFileName(ConfigData, documentPath, "No_Barcode_");
                    destinationFilePath = c.GetDestinationFilePath(documentPath, errorFolder, errorFileName);
                    SaveToErrorFolder(ConfigData, outputDocument, destinationFilePath, documentPath);
                    Logger.WriteErrorLog(ConfigData, documentPath, "Unable to read barcode in some of the pages (Pages : " + pages.TrimEnd(new char[] { ',' }) + ") in file : " + documentPath);
                }
            }
            catch (Exception ex)
            {
                Logger.WriteErrorLog(ConfigData, documentPath, ex.Message);
                throw ex;
            }
        }
        /// <summary>
        /// Gets the list of blank pages between consequent barcode pages, if there are no intermittant blank
        /// pages then it will return an empty list
        /// </summary>
        /// <param name="currentBarCodePage"></param>
        /// <param name="barcodes"></param>
        /// <param name="pageCount"></param>
        /// <returns></returns>
        private List<int> GetNextBlankPages(int currentBarCodePage, CustomBarcode[] barcodes, int pageCount)
        {
            List<int> blankPages = new List<int>();

            // Worked example with barcode pages [1, 4, 6] in an 8-page document: current page 1
            // gives next page 4 and blanks [2, 3]; current page 4 gives next page 6 and blanks
            // [5]; current page 6 gives next page 9 and blanks [7, 8].
            int nextBarCodePage = GetNextBarCodePage(currentBarCodePage, barcodes, pageCount);
            if (nextBarCodePage != int.MinValue)
            {
                for (int i = currentBarCodePage + 1; i < nextBarCodePage; i++)
                {
                    blankPages.Add(i);
                }

            }
            else
            {
                // When no next barcode page is found, int.MinValue itself goes into the list as an
                // entry, so callers receive it rather than an empty list.
                blankPages.Add(int.MinValue);
            }

            return blankPages;
        }

        /// <summary>
        /// Gets the next BarCode Page, in case of the current page is the last page with barcode it will return the pagecount + 1
        /// and in other cases there is no legitimate next page with barcode then it will return int.MinValue
        /// </summary>
        /// <param name="currentPage"></param>
        /// <param name="barcodes"></param>
        /// <param name="pageCount"></param>
        /// <returns></returns>
        private int GetNextBarCodePage(int currentPage, CustomBarcode[] barcodes, int pageCount)
        {
            if (barcodes == null || barcodes.Length <= 0)
            {
                return int.MinValue;
            }

            // Returns the first entry with a larger page. That is the nearest next barcode page
            // only when the array is in ascending page order, which is why callers pass the
            // reader-order copy rather than the text-sorted array.
            foreach (CustomBarcode nextBarcode in barcodes)
            {
                if (nextBarcode.Page > currentPage)
                {
                    return nextBarcode.Page;
                }
            }
            // Reached when no entry has a larger page. If the last entry is on the current page,
            // page count plus one lets a caller's range run through the final page.
            if (barcodes[barcodes.Length - 1].Page == currentPage)
            {
                return pageCount + 1;
            }
            else if (barcodes[barcodes.Length - 1].Page > currentPage)
            {
                return barcodes[barcodes.Length - 1].Page;
            }

            // Returned when the current page lies beyond every barcode page.
            return int.MinValue;

        }

        /// <summary>
        /// Opens the PDF, writes pieces through CreateSplitDocument using zero-based, end-exclusive
        /// page ranges, and then deletes the source. In single-page mode every page becomes its own
        /// piece, named by the first barcode found on it. Otherwise a piece starts at each barcode
        /// page and ends before the next one, with an extra leading piece for the pages before the
        /// first barcode. Any exception is logged, not rethrown, and the deletion is skipped.
        /// </summary>
        private void AdvancedSplitDocuments(ConfigurationData ConfigData, string documentPath, CustomBarcode[] barcodes)
        {
            Logger.WriteSuccessLog(null, "AdvancedSplitDocuments");

            try
            {
                using (var inputDocument = PdfReader.Open(documentPath, PdfDocumentOpenMode.Import))
                {
                    if (ConfigData.SplitSinglePages)
                    {
                        for (int i = 0; i < inputDocument.PageCount; i++)
                        {
                            bool isSplitExists = false;
                            // For page index i, the first barcode with Page == i + 1 supplies the
                            // name; further barcodes on the same page are ignored.
                            foreach (CustomBarcode barcode in barcodes)
                            {
                                if (barcode.Page == i + 1)
                                {
                                    CreateSplitDocument(ConfigData, inputDocument, documentPath, barcode.BarcodeString, i, i + 1);
                                    isSplitExists = true;
                                    break;
                                }
                            }

                            if (!isSplitExists)
                            {
                                // No barcode is on this page, so the empty name makes
                                // CreateSplitDocument send the page to the error folder.
                                CreateSplitDocument(ConfigData, inputDocument, documentPath, string.Empty, i, i + 1);
                            }
                        }
                    }
                    else
                    {
                        for (int i = 0; i < barcodes.Length; i++)
                        {
                            // Leading range [0, page of the first barcode - 1): a first barcode on
                            // page 3 gives pages 1 and 2. Without NoRenaming, the empty name sends
                            // these pages to the error folder.
                            if (i == 0 && barcodes[i].Page != 1)
                            {
                                if (ConfigData.NoRenaming)
                                {
                                    Common c = new Common();
                                    // Under NoRenaming, the piece is named from the path that
                                    // Common.GetDestinationFilePath builds from the source name
                                    // plus a hyphen, with the extension stripped, instead of from
                                    // a barcode text.
                                    string outputDestinationPath = c.GetDestinationFilePath(documentPath, ConfigData.DestinationFolderPath, Path.GetFileNameWithoutExtension(documentPath) + "-");
                                    outputDestinationPath = Path.GetFileNameWithoutExtension(outputDestinationPath);
                                    CreateSplitDocument(ConfigData, inputDocument, documentPath, outputDestinationPath, 0, barcodes[i].Page - 1);
                                }
                                else
                                {
                                    CreateSplitDocument(ConfigData, inputDocument, documentPath, string.Empty, 0, barcodes[i].Page - 1);
                                }
                            }
                            int nextPageNumber = 0;
                            // int.MinValue tells CreateSplitDocument to run to the last page.
                            if (i + 1 >= barcodes.Length)
                            {
                                //Last Split
                                nextPageNumber = int.MinValue;
                            }
                            else
                            {
                                // The next barcode's 1-based page minus one is that page's
                                // zero-based index, so the range stops just before the next
                                // barcode page.
                                nextPageNumber = barcodes[i + 1].Page - 1;
                            }

                            // Worked example with 10 pages and barcodes on pages 3 and 7: with
                            // SkipBarcodePages the pieces are [3, 6) and [7, 10), which are pages
                            // 4-6 and 8-10. Without it they are [2, 6) and [6, 10), which are
                            // pages 3-6 and 7-10. The leading piece [0, 2) is added in both cases.
                            if (ConfigData.SkipBarcodePages)
                            {
                                if (ConfigData.NoRenaming)
                                {
                                    Common c = new Common();
                                    string outputDestinationPath = c.GetDestinationFilePath(documentPath, ConfigData.DestinationFolderPath, Path.GetFileNameWithoutExtension(documentPath) + "-");
                                    outputDestinationPath = Path.GetFileNameWithoutExtension(outputDestinationPath);
                                    CreateSplitDocument(ConfigData, inputDocument, documentPath, outputDestinationPath, barcodes[i].Page, nextPageNumber);
                                }
                                else
                                {
                                    CreateSplitDocument(ConfigData, inputDocument, documentPath, barcodes[i].BarcodeString, barcodes[i].Page, nextPageNumber);
                                }
                            }
                            else
                            {
                                CreateSplitDocument(ConfigData, inputDocument, documentPath, barcodes[i].BarcodeString, barcodes[i].Page - 1, nextPageNumber);
                            }

                        }
                    }

                    // Deleted inside the using block, after every piece has been written. An
                    // exception from any piece skips this line.
                    File.Delete(documentPath);
                }
            }
            catch (Exception ex)
            {
                Logger.WriteErrorLog(ConfigData, documentPath, ex.Message);
            }
        }

        /// <summary>
        /// Copies pages from startPage up to but excluding endPage (zero-based) into a new PDF and
        /// saves it. A non-empty name goes through ValidateBarCode. An empty name sends the piece
        /// to the error folder: in single-page mode as "No_Barcode_" plus startPage, otherwise
        /// under a "No_Barcode_" error name with an error log. Every exception is logged and
        /// rethrown.
        /// </summary>
        private void CreateSplitDocument(ConfigurationData ConfigData, PdfDocument inputDocument, string documentPath, string newFileName, int startPage, int endPage)
        {
            string outFileName = Path.GetFileNameWithoutExtension(documentPath);
            string destinationFilePath = string.Empty;
            string errorFolder = ConfigData.ErrorFolderPath;

            // int.MinValue stands for the end of the document; with 10 pages the range becomes
            // [startPage, 10).
            if (endPage == int.MinValue)
            {
                endPage = inputDocument.PageCount;
            }

            // An empty range produces no file; for example, SkipBarcodePages with barcodes on
            // pages 3 and 4 gives [3, 3). A start past the end adds no pages, and the save helpers
            // then write nothing.
            if (startPage == endPage)
            {
                return;
            }

            try
            {
                using (var outputDocument = new PdfDocument())
                {

                    try
                    {
                        try
                        {
                            outputDocument.Version = inputDocument.Version;
                        }
                        catch
                        {
                            outputDocument.Version = 14;
                        }

                        outputDocument.Info.Title = string.Format("Page {0} of {1}", startPage, inputDocument.Info.Title);
                        outputDocument.Info.Creator = inputDocument.Info.Creator;
                        for (int pageNumber = startPage; pageNumber < endPage; pageNumber++)
                        {
                            outputDocument.AddPage(inputDocument.Pages[pageNumber]);
                        }
                    }
                    catch (Exception ex)
                    {
                        Common c = new Common();
                        string errorFileName = Common.GetErrorFileName(ConfigData, documentPath, "Split_Error_");
                        destinationFilePath = c.GetDestinationFilePath(documentPath, errorFolder, errorFileName);
                        SaveToErrorFolder(ConfigData, outputDocument, destinationFilePath, documentPath);
                        throw new ApplicationException("Unable to Split the file : " + ex.Message);
                    }
                    if (string.IsNullOrEmpty(newFileName))
                    {
                        if (ConfigData.SplitSinglePages && !ConfigData.AdvancedSplit)
                        {
                            // In this branch the same pages are copied into a second document, and
                            // only that copy is saved. The first document is disposed without
                            // being saved when its using block ends.
                            using (var outputDocument2 = new PdfDocument())
                            {
                                try
                                {
                                    try
                                    {
                                        outputDocument2.Version = inputDocument.Version;
                                    }
                                    catch
                                    {
                                        outputDocument2.Version = 14;
                                    }

                                    outputDocument2.Info.Title = string.Format("Page {0} of {1}", startPage, inputDocument.Info.Title);
                                    outputDocument2.Info.Creator = inputDocument.Info.Creator;
                                    for (int pageNumber = startPage; pageNumber < endPage; pageNumber++)
                                    {
                                        outputDocument2.AddPage(inputDocument.Pages[pageNumber]);                                        
                                    }

                                    Common c2 = new Common();
                                    // The name uses the zero-based start index, so the third page
                                    // of the source gives "No_Barcode_2" as the name passed to
                                    // GetDestinationFilePath.
                                    destinationFilePath = c2.GetDestinationFilePath(documentPath, errorFolder, "No_Barcode_" + startPage);
                                    SaveToErrorFolder(ConfigData, outputDocument2, destinationFilePath, documentPath);
                                    Logger.WriteSuccessLog(ConfigData, "Pfad: " + destinationFilePath);
                                    Logger.WriteSuccessLog(ConfigData, "Split done " + endPage);
                                }
                                catch (Exception ex)
                                {
                                    Common c = new Common();
                                    string errorFileName = Common.GetErrorFileName(ConfigData, documentPath, "Split_Error_");
                                    destinationFilePath = c.GetDestinationFilePath(documentPath, errorFolder, errorFileName);
                                    SaveToErrorFolder(ConfigData, outputDocument2, destinationFilePath, documentPath);
                                    throw new ApplicationException("Unable to Split the file : " + ex.Message);
                                }
                            }
                        }
                        else
                        {
                            Common c = new Common();
                            string errorFileName = Common.GetErrorFileName(ConfigData, documentPath, "No_Barcode_");
                            destinationFilePath = c.GetDestinationFilePath(documentPath, errorFolder, errorFileName);
                            SaveToErrorFolder(ConfigData, outputDocument, destinationFilePath, documentPath);
                            // The log uses 1-based page numbers, so the range [2, 6) is reported
                            // as "Page 3 - 6".
                            Logger.WriteErrorLog(ConfigData, documentPath, @"e, Page " + (startPage + 1) + " - " + endPage + " : " + documentPath);

                        }
                    }
                    else
                    {
                        // ValidateBarCode applies the advanced naming rules, resolves duplicates
                        // and saves. The returned path goes only into the log.
                        string _newFileName = ValidateBarCode(ConfigData, documentPath, newFileName, outputDocument);
                        Logger.WriteSuccessLog(ConfigData, @"Page " + (startPage + 1) + " - " + endPage + " split successfully and moved to the destination folder, Barcode : " + newFileName + "             File : "
                           + documentPath + " --> " + _newFileName);

                    }

                }
            }
            catch (Exception ex)
            {
                Logger.WriteErrorLog(ConfigData, documentPath, ex.Message);
                throw ex;
            }
        }

        /// <summary>
        /// This methods takes care of the condition if the file already exists 
        /// </summary>
        /// <param name="ConfigData"></param>
        /// <param name="documentPath"></param>
        /// <param name="newFileName"></param>
        /// <param name="outputDocument"></param>
        /// <returns></returns>
        private string ValidateBarCode(ConfigurationData ConfigData, string documentPath, string newFileName, PdfDocument outputDocument)
        {
            // The extension is taken from the source path, so each piece keeps the source's
            // extension.
            string outFileExt = Path.GetExtension(documentPath);
            string errorFolder = ConfigData.ErrorFolderPath;
            string destinationFolder = ConfigData.DestinationFolderPath;
            string destinationFilePath = string.Empty;
            Common c = new Common();
            newFileName = Common.GetFileNameByAdvancedConfig(ConfigData, newFileName, Path.GetFileNameWithoutExtension(documentPath));

            if (string.IsNullOrEmpty(newFileName))
            {
                string errorFileName = Common.GetErrorFileName(ConfigData, documentPath, "No_Barcode_");
                destinationFilePath = c.GetDestinationFilePath(documentPath, errorFolder, errorFileName);
                SaveToErrorFolder(ConfigData, outputDocument, destinationFilePath, documentPath);
                throw new ApplicationException("Unable to read barcode in file : " + documentPath);
            }

            if (newFileName.IndexOfAny(Path.GetInvalidFileNameChars()) >= 0)
            {
                if (ConfigData.ReplaceInvalidCharacters)
                {
                    string tempNewFileName = newFileName;
                    char[] invalidFileNameChars = Path.GetInvalidFileNameChars();
                    foreach (char invalidFileChar in invalidFileNameChars)
                    {
                        // Each invalid character is replaced by ReplaceText; with ReplaceText "_",
                        // "A/B" becomes "A_B".
                        newFileName = newFileName.Replace(invalidFileChar.ToString(), ConfigData.ReplaceText);
                    }
                    Logger.WriteSuccessLog(ConfigData, "Invalid Characters in the Barcode Text is replaced with: " + ConfigData.ReplaceText + ", Invalid BarCode: " + tempNewFileName + ", Replaced BarCode: " + newFileName);
                }
                else
                {
                    string errorFileName = Common.GetErrorFileName(ConfigData, documentPath, "Name_Error_");
                    destinationFilePath = c.GetDestinationFilePath(documentPath, errorFolder, errorFileName);
                    SaveToErrorFolder(ConfigData, outputDocument, destinationFilePath, documentPath);
                    throw new ApplicationException("Invalid Characters in the Barcode, File : " + documentPath + ",  BarCode : " + newFileName);
                }
            }



            // Only the exact name with the source extension in the destination folder counts as a
            // duplicate, checked after any replacement.
            if (File.Exists(Path.Combine(destinationFolder, newFileName + outFileExt)))
            {
                if (!ConfigData.OverwriteTargetDuplicates)
                {
                    if (!ConfigData.TargetDuplicatesWithID)
                    {
                        if (ConfigData.OverwriteErrorDups)
                        {
                            if (File.Exists(Path.Combine(errorFolder, newFileName + outFileExt)))
                            {
                                // An error file of the same name is deleted first, so the save
                                // replaces it.
                                File.Delete(Path.Combine(errorFolder, newFileName + outFileExt));
                            }
                            destinationFilePath = Path.Combine(errorFolder, newFileName + outFileExt);
                            SaveToErrorFolder(ConfigData, outputDocument, destinationFilePath, documentPath);
                            return destinationFilePath;
                        }
                        else if (ConfigData.ErrorDuplicatesID)
                        {
                            string errorFileName = Common.GetErrorFileName(ConfigData, documentPath, "Duplicate_");
                            destinationFilePath = c.GetDestinationFilePath(documentPath, errorFolder, errorFileName);
                            SaveToErrorFolder(ConfigData, outputDocument, destinationFilePath, documentPath);
                            return destinationFilePath;
                        }
                        else
                        {
                            string errorFileName = Common.GetErrorFileName(ConfigData, documentPath, newFileName);
                            destinationFilePath = c.GetDestinationFilePath(documentPath, errorFolder, errorFileName);
                            SaveToErrorFolder(ConfigData, outputDocument, destinationFilePath, documentPath);
                            return destinationFilePath;
                        }
                    }
                    else
                    {
                        // Common.GetDestinationFilePath builds the destination path from the
                        // barcode name, and the document is saved there even though a file with
                        // the plain name exists.
                        destinationFilePath = c.GetDestinationFilePath(documentPath, destinationFolder, newFileName);
                        SaveToDestinationFolder(ConfigData, outputDocument, destinationFilePath, documentPath);
                        return destinationFilePath;
                    }
                }
                else
                {
                    destinationFilePath = Path.Combine(destinationFolder, newFileName + outFileExt);
                    // This should be used if you want to overwrite files
                    File.Delete(destinationFilePath);
                    SaveToDestinationFolder(ConfigData, outputDocument, destinationFilePath, documentPath);
                    Logger.WriteSuccessLog(ConfigData, "File overwritten in the destination folder, DestinationPath: " + destinationFilePath);
                    return destinationFilePath;
                }
            }
            else
            {
                // No duplicate exists, so the document is saved under the plain name.
                destinationFilePath = Path.Combine(destinationFolder, newFileName + outFileExt);
                SaveToDestinationFolder(ConfigData, outputDocument, destinationFilePath, documentPath);
                return destinationFilePath;
            }

        }

        /// <summary>
        /// Saves only a document that has pages, then calls Common.CallExternalErrorProgram with
        /// the saved path and the source path. An empty document triggers neither step.
        /// </summary>
        private void SaveToErrorFolder(ConfigurationData configData, PdfDocument document, string destinationFilePath, string sourceFile)
        {
            if (document == null || document.PageCount <= 0)
            {
                return;
            }
            // The @ prefix is C# verbatim-identifier syntax and does not change the value.
            document.Save(@destinationFilePath);
            Common.CallExternalErrorProgram(configData, destinationFilePath, sourceFile);
        }

        /// <summary>
        /// Same rule as SaveToErrorFolder: an empty document is neither saved nor reported, and a
        /// saved one is passed with the source path to Common.CallExternalSuccessProgram.
        /// </summary>
        private void SaveToDestinationFolder(ConfigurationData configData, PdfDocument document, string destinationFilePath, string sourceFile)
        {
            if (document == null || document.PageCount <= 0)
            {
                return;
            }
            document.Save(@destinationFilePath);
            Common.CallExternalSuccessProgram(configData, destinationFilePath, sourceFile);
        }

        /// <summary>
        /// Builds the queue item under the queue lock: the path, the watcher's configuration, and
        /// the earliest processing time, which is now plus ConfigData.FileProcessStartTime seconds
        /// (a value of 5 means five seconds after the event). Monitor.Enter and Exit in try/finally
        /// act like a lock statement on the same object, so this excludes the re-enqueue done in
        /// the tick.
        /// </summary>
        private void ProcessFile(OCRFileSystemWatcher fsw, string fullPath)
        {
            try
            {
                Monitor.Enter(_splitDocumentsQueue);
                QueueData data = new QueueData();
                data.FilePath = fullPath;
                data.ConfigData = fsw.ConfigurationInfo;
                data.FileProcessStartTime = DateTime.Now.AddSeconds(data.ConfigData.FileProcessStartTime);
                _splitDocumentsQueue.Enqueue(data);
            }
            finally
            {
                Monitor.Exit(_splitDocumentsQueue);
            }
        }

        /// <summary>
        /// Names a whole file by its first barcode and moves it into the destination folder. A
        /// reader failure returns without moving the file. No barcode moves the file to the error
        /// folder and throws. The naming rules are applied here because this overload of
        /// ValidateBarCode does not call GetFileNameByAdvancedConfig itself. After the move, the
        /// external success program is called.
        /// </summary>
        private void AnalyseWithoutSplit(QueueData queueData)
        {
            string newFileName = string.Empty;
            string filePath = queueData.FilePath;

            DTKBarCodeReader bcReader = new DTKBarCodeReader();
            bool isBarcodeReaderObjectFailure = false;
            CustomBarcode[] barcodes = bcReader.GetBarCodeText(queueData, false, _splitDocumentsQueue, ref isBarcodeReaderObjectFailure);
            ValidateBarCodeReaderObjectStatus(isBarcodeReaderObjectFailure, queueData);
            //if barcode read operation has thrown exception, then gracefully exit
            if (isBarcodeReaderObjectFailure)
            {
                return;
            }
            if (barcodes == null || barcodes.Length <= 0)
            {
                Common c = new Common();
                string errorFileName = Common.GetErrorFileName(queueData.ConfigData, filePath, "No_Barcode_");
                c.MoveFileToErrorFolder(filePath, queueData.ConfigData, errorFileName);
                throw new ApplicationException("Unable to read barcode in file : " + filePath);
            }
            else
            {
                // The loop with break takes the first element in reader order.
                foreach (CustomBarcode barcode in barcodes)
                {
                    newFileName = barcode.BarcodeString;
                    break;
                }
                Logger.WriteSuccessLog(queueData.ConfigData, "BarCode read successfully. File : " + filePath + ",  BarCode : " + newFileName);
            }
            newFileName = Common.GetFileNameByAdvancedConfig(queueData.ConfigData, newFileName, Path.GetFileNameWithoutExtension(filePath));
            // True means the target exists and may be replaced.
            bool overWritenPreviousFile = ValidateBarCode(queueData.ConfigData, filePath, ref newFileName);
            // The path is built from the cleaned name and the source extension, the same
            // combination that ValidateBarCode checked for existence.
            string destinationFilePath = Path.Combine(queueData.ConfigData.DestinationFolderPath, newFileName) + Path.GetExtension(filePath);
            if (overWritenPreviousFile)
            {
                // File.Move does not overwrite, so the existing target is deleted first when
                // IgnoreDuplicates allowed it.
                File.Delete(destinationFilePath);
                File.Move(filePath, destinationFilePath);
                Logger.WriteSuccessLog(queueData.ConfigData, "File overwritten in the destination folder, DestinationPath: " + destinationFilePath);
            }
            else
            {
                File.Move(filePath, destinationFilePath);
            }
            Common.CallExternalSuccessProgram(queueData.ConfigData, destinationFilePath, filePath);
            Logger.WriteSuccessLog(queueData.ConfigData, "Successfully moved to the destination folder. File : " + filePath + " --> " + destinationFilePath);
        }

        /// <summary>
        /// This methods takes care of the condition if the file already exists 
        /// </summary>
        /// <param name="ConfigData"></param>
        /// <param name="documentPath"></param>
        /// <param name="newFileName"></param>
        /// <returns></returns>
        private bool ValidateBarCode(ConfigurationData ConfigData, string documentPath, ref string newFileName)
        {
            string destinationFolder = ConfigData.DestinationFolderPath;
            string outFileExt = Path.GetExtension(documentPath);
            Common c = new Common();

            if (string.IsNullOrEmpty(newFileName))
            {
                // In single-page mode without AdvancedSplit the file goes to the error folder as
                // the first page without barcode, as CreateSplitDocument names such pages.
                if (ConfigData.SplitSinglePages && !ConfigData.AdvancedSplit)
                {
                    c.MoveFileToErrorFolder(documentPath, ConfigData, "No_Barcode_0");
                    throw new ApplicationException("Unable to read barcode in file : " + documentPath);
                }
                else
                {
                    string errorFileName = Common.GetErrorFileName(ConfigData, documentPath, "No_Barcode_");
                    c.MoveFileToErrorFolder(documentPath, ConfigData, errorFileName);
                    throw new ApplicationException("Unable to read barcode in file : " + documentPath);
                }
            }

            if (newFileName.IndexOfAny(Path.GetInvalidFileNameChars()) >= 0)
            {
                if (ConfigData.ReplaceInvalidCharacters)
                {
                    string tempNewFileName = newFileName;
                    char[] invalidFileNameChars = Path.GetInvalidFileNameChars();
                    foreach (char invalidFileChar in invalidFileNameChars)
                    {
                        // Because newFileName is passed by reference, AnalyseWithoutSplit builds
                        // its destination path from the replaced name.
                        newFileName = newFileName.Replace(invalidFileChar.ToString(), ConfigData.ReplaceText);
                    }
                    Logger.WriteSuccessLog(ConfigData, "Invalid Characters in the Barcode Text is replaced with: " + ConfigData.ReplaceText + ", Invalid BarCode: " + tempNewFileName + ", Replaced BarCode: " + newFileName);
                }
                else
                {
                    string errorFileName = Common.GetErrorFileName(ConfigData, documentPath, "Name_Error_");
                    c.MoveFileToErrorFolder(documentPath, ConfigData, errorFileName);
                    throw new ApplicationException("Invalid Characters in the Barcode, File : " + documentPath + ",  BarCode : " + newFileName);
                }
            }
            if (!ConfigData.IgnoreDuplicates)
            {
                if (File.Exists(Path.Combine(destinationFolder, newFileName + outFileExt)))
                {
                    string errorFileName = Common.GetErrorFileName(ConfigData, documentPath, "Duplicate_");
                    c.MoveFileToErrorFolder(documentPath, ConfigData, errorFileName);
                    throw new ApplicationException("File already exists in the destination folder, File : " + documentPath + ",  BarCode : " + newFileName);
                }
            }
            else
            {
                // With IgnoreDuplicates, an existing target is reported back to
                // AnalyseWithoutSplit, which deletes it before moving the new file in.
                if (File.Exists(Path.Combine(destinationFolder, newFileName + outFileExt)))
                {
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// Keeps a newest-first history of reader outcomes and restarts the service after two
        /// failures in a row. The list is trimmed once it reaches five entries, so at most four
        /// remain. For example, ["Success", "ShouldRestart"] plus a failure becomes
        /// ["ShouldRestart", "Success", "ShouldRestart"] with no restart, and one more failure then
        /// triggers a restart.
        /// </summary>
        private void ValidateBarCodeReaderObjectStatus(bool isFailure, QueueData queueData)
        {
            if (isFailure)
            {
                Common.BarCodeReaderStatus.Insert(0, "ShouldRestart");
            }
            else
            {
                Common.BarCodeReaderStatus.Insert(0, "Success");
            }
            if (Common.BarCodeReaderStatus.Count >= 5)
            {
                // Drops the oldest entry, which is the last one because new entries are inserted
                // at the front.
                Common.BarCodeReaderStatus.RemoveAt(Common.BarCodeReaderStatus.Count - 1);
            }

            // Both newest entries must be failures, so a single success between two failures
            // resets the streak.
            if (Common.BarCodeReaderStatus.Count >= 2 && Common.BarCodeReaderStatus[0] == "ShouldRestart" && Common.BarCodeReaderStatus[1] == "ShouldRestart")
            {
                Logger.WriteErrorLog(queueData.ConfigData, queueData.FilePath, "Scanner was not able to process the file. Error: The File was not read completely. Restarting BarCodeOCR Service.");
                Common.CallRestartService();
            }
        }
    }


}
