/*
 * Configures the shared barcode reader from one queued file's settings, reads the file and returns
 * the barcodes it keeps, which is at most the first filter-matching barcode on each page.
 * OCR.BarCodeReaderObj hands back the same reader on every call, so page range, PDF mode,
 * orientation, threshold, image filters and barcode types are all written again before each read.
 * An access violation with the expected message puts the file back on the watcher queue and
 * returns null with isFailure set. Any other error moves the file to the error folder and
 * rethrows.
 */
using System;
using System.Collections.Generic;
using DTKBarReader;
using WatcherService.Common;
using System.Collections.ObjectModel;
using System.IO;
using System.Collections;
using System.Security.Permissions;
using BarCodeRecognitionService.Classes;

namespace BarCodeRecognitionService
{
    /// <summary>
    /// DTK Barcode Reader specific methods
    /// </summary>
    [SecurityPermission(SecurityAction.Assert, Unrestricted = true)]
    public class DTKBarCodeReader
    {
        #region Public Methods
        /// <summary>
        /// To read the Barcodes
        /// </summary>
        /// <param name="queueData">QueueData of current file containing file path and configuration data</param>
        /// <param name="isSplit">To check if the file needs to be read page by page</param>
        /// <param name="watcherQueue">Watcher Queue</param>
        /// <param name="isFailure">Incase of managed code exception set the value as true</param>
        /// <returns>Array of Barcode text values</returns>
        public CustomBarcode[] GetBarCodeText(QueueData queueData, bool isSplit, Queue watcherQueue, ref bool isFailure)
        {
            // Only this local is cleared in finally; the reader itself stays cached in OCR until
            // DestroyBarCodeReaderObj is called.
            BarcodeReader barcodeReader = null;
            ConfigurationData configData = null;
            string currentFile = string.Empty;
            Common ccCommonClassObj;
            string errorFileName;
            // Stays false unless the feature check succeeds, and only then are PDF417, DataMatrix
            // and QRCode entries in the type list honoured.
            bool isLicenseValid = false;
            try
            {
                currentFile = queueData.FilePath;
                configData = queueData.ConfigData;

                barcodeReader = OCR.BarCodeReaderObj;

                // Helper.lic is assigned in Program.Main before ServiceBase.Run; if this check
                // throws, the general catch below moves the file to the error folder.
                isLicenseValid = Helper.lic.featureCheck("2d");

                // Split processing needs barcodes from every page, while other processing looks
                // only at page 1. The value is set on every call so that an earlier split read
                // does not carry over to the next file.
                if (isSplit)
                {
                    barcodeReader.ScanPage = 0; // Scan all the pages.
                }
                else
                {
                    barcodeReader.ScanPage = 1; //Scan page 1
                }

                barcodeReader.ScanInterval = 1; // scan every page
                barcodeReader.BarcodesToRead = 1;

                // A null or unrecognised string leaves QuietZoneSize at whatever the shared reader
                // already holds from earlier reads.
                if (configData.ReadQuietzone != null)
                {
                    switch (configData.ReadQuietzone)
                    {
                        case "Extra Small":
                            barcodeReader.QuietZoneSize = QuietZoneSizeEnum.qzsExtraSmall;
                            break;
                        case "Small":
                            barcodeReader.QuietZoneSize = QuietZoneSizeEnum.qzsSmall;
                            break;
                        case "Normal":
                            barcodeReader.QuietZoneSize = QuietZoneSizeEnum.qzsNormal;
                            break;
                        case "Large":
                            barcodeReader.QuietZoneSize = QuietZoneSizeEnum.qzsLarge;
                            break;
                        default:
                            break;

                    }
                }

                // Any value other than true selects image-based reading of PDF files.
                if (configData.PDFRenderText == true) // Render text
                {
                    barcodeReader.PDFReadingType = PDFReadingTypeEnum.prtPDFSuperFast;
                }
                else
                {
                    barcodeReader.PDFReadingType = PDFReadingTypeEnum.prtImageSuperFast;
                }

                // The orientation is cleared first and then built up with OR, so the result is
                // exactly the listed orientations: for example {"Left", "Up"} gives boLeft90 |
                // boUpright. A null list, or a list of only unknown entries, leaves the default
                // value.
                barcodeReader.BarcodeOrientation = default(BarcodeOrientationEnum);//set all to false
                if (configData.Orientation != null)
                {
                    foreach (string everyOrientation in configData.Orientation)
                    {
                        switch (everyOrientation)
                        {
                            case "Left":
                                barcodeReader.BarcodeOrientation |= BarcodeOrientationEnum.boLeft90;
                                break;
                            case "Right":
                                barcodeReader.BarcodeOrientation |= BarcodeOrientationEnum.boRight90;
                                break;
                            case "Up":
                                barcodeReader.BarcodeOrientation |= BarcodeOrientationEnum.boUpright;
                                break;
                            case "Down":
                                barcodeReader.BarcodeOrientation |= BarcodeOrientationEnum.boUpsideDown;
                                break;
                            default:
                                break;
                        }
                    }
                }

                // Sweep mode takes its start value, step and count from the Treshold settings;
                // fixed mode uses the single ReadThreshold value.
                if (configData.TresholdEnabled)
                {
                    barcodeReader.ThresholdCount = configData.TresholdCount;
                    barcodeReader.ThresholdMode = ThresholdModeEnum.tmSweep;
                    barcodeReader.ThresholdStep = configData.TresholdStep;
                    barcodeReader.Threshold = configData.Treshold; //current threshold to start from
                }
                else
                {
                    barcodeReader.ThresholdMode = ThresholdModeEnum.tmFixed;
                    barcodeReader.Threshold = configData.ReadThreshold;//use this setting to ensure fast speed
                }
                // Filters are reset here because the reader is shared.
                barcodeReader.ImageDespeckle = 0;
                barcodeReader.ImageErode = 0;
                barcodeReader.ImageDilate = 0;
                barcodeReader.ImageSharp = 0;
                barcodeReader.ImageInvert = 0;

                // The barcode types and the image filters are both driven by the BarCodeType list.
                // For example {"Code39", "Invert"} enables only Code 39 and sets ImageInvert to 1,
                // and removing "Invert" from the config returns it to 0 on the next read.
                barcodeReader.BarcodeTypes = BarcodeTypeEnum.btNone;// all to false. each configured type is added

                if (configData.BarCodeType != null)
                {
                    foreach (string everyType in configData.BarCodeType)
                    {
                        switch (everyType)
                        {
                            case "Code11":
                                barcodeReader.BarcodeTypes |= BarcodeTypeEnum.bt11;
                                break;
                            case "Code39":
                                barcodeReader.BarcodeTypes |= BarcodeTypeEnum.bt39;
                                break;
                            case "Code93":
                                barcodeReader.BarcodeTypes |= BarcodeTypeEnum.bt93;
                                break;
                            case "Code128":
                                barcodeReader.BarcodeTypes |= BarcodeTypeEnum.bt128;
                                break;
                            case "Codabar":
                                barcodeReader.BarcodeTypes |= BarcodeTypeEnum.btCodabar;
                                break;
                            case "Inter2of5":
                                barcodeReader.BarcodeTypes |= BarcodeTypeEnum.bt2of5i;
                                break;
                            case "EAN13":
                                barcodeReader.BarcodeTypes |= BarcodeTypeEnum.btEAN13;
                                break;
                            case "EAN8":
                                barcodeReader.BarcodeTypes |= BarcodeTypeEnum.btEAN8;
                                break;
                            case "UPCA":
                                barcodeReader.BarcodeTypes |= BarcodeTypeEnum.btUPCA;
                                break;
                            case "UPCE":
                                barcodeReader.BarcodeTypes |= BarcodeTypeEnum.btUPCE;
                                break;
                            case "Add2":
                                barcodeReader.BarcodeTypes |= BarcodeTypeEnum.btAdd2;
                                break;
                            case "Add5":
                                barcodeReader.BarcodeTypes |= BarcodeTypeEnum.btAdd5;
                                break;
                            case "PostNet":
                                barcodeReader.BarcodeTypes |= BarcodeTypeEnum.btPostNet;
                                break;
                            case "PDF417":
                                // Without the feature the entry is skipped silently, so if only
                                // these types were configured, BarcodeTypes stays btNone.
                                if (!isLicenseValid)
                                {
                                    break;
                                }
                                else
                                {
                                    barcodeReader.BarcodeTypes |= BarcodeTypeEnum.btPDF417;
                                }
                                break;
                            case "RM4SCC":
                                barcodeReader.BarcodeTypes |= BarcodeTypeEnum.btRM4SCC;
                                break;
                            case "DataMatrix":
                                if (!isLicenseValid)
                                {
                                    break;
                                }
                                else
                                {
                                    barcodeReader.BarcodeTypes |= BarcodeTypeEnum.btDataMatrix;
                                }
                                break;
                            case "QRCode":
                                if (!isLicenseValid)
                                {
                                    break;
                                }
                                else
                                {
                                    barcodeReader.BarcodeTypes |= BarcodeTypeEnum.btQRCode;
                                }
                                break;
                            case "PathCode":
                                barcodeReader.BarcodeTypes |= BarcodeTypeEnum.btPatchCode;
                                break;
                            case "AustraliaPost":
                                barcodeReader.BarcodeTypes |= BarcodeTypeEnum.btAustraliaPost;
                                break;
                            case "IntelligentMail":
                                barcodeReader.BarcodeTypes |= BarcodeTypeEnum.btIntelligentMail;
                                break;
                            case "Planet":
                                barcodeReader.BarcodeTypes |= BarcodeTypeEnum.btUSPSPlanet;
                                break;
                            // Filter entries share the list with barcode types; each one sets one
                            // of the image settings that were cleared to 0 before this loop.
                            case "Despeckle":
                                barcodeReader.ImageDespeckle = 1;
                                break;
                            case "Erode":
                                barcodeReader.ImageErode = 2;
                                break;
                            case "Dilate":
                                barcodeReader.ImageDilate = 3;
                                break;
                            case "Sharp":
                                barcodeReader.ImageSharp = 1;
                                break;
                            case "Invert":
                                barcodeReader.ImageInvert = 1;
                                break;
                            default:
                                break;
                        }


                    }
                }
                Collection<Barcode> barCodeList = new Collection<Barcode>();
                // Reads the file with every setting above; the reader's Barcodes array then holds
                // the results that are copied into barCodeList.
                barcodeReader.ReadFromFile(currentFile);
                for (int counter = 0; counter < barcodeReader.Barcodes.Length; counter++)
                {
                    barCodeList.Add(barcodeReader.Barcodes[counter]);
                }

                // Applies the filter and the one-barcode-per-page rule, so the array may be empty
                // even when barcodes were found.
                CustomBarcode[] barcodeResult = GetBarCodesArray(barCodeList, configData, currentFile);

                return barcodeResult;
            }
            // Access violations raised while reading are caught here so the file can be queued again
            catch (AccessViolationException e)
            {
                // The flag is set before the message check, so an access violation with any other
                // message also returns null with isFailure true, but the file is neither requeued
                // nor moved.
                isFailure = true;
                // The comparison ignores case but must match the whole message text.
                if ((!string.IsNullOrEmpty(e.Message)) &&
                    (string.Compare("Attempted to read or write protected memory. This is often an indication that other memory is corrupt.", e.Message, true) == 0))
                {
                    // The same QueueData object, with its original FileProcessStartTime, goes back
                    // onto the watcher queue for another attempt.
                    watcherQueue.Enqueue(queueData);
                    Logger.WriteSuccessLog(configData, "The File was not read completely. File : " + currentFile);
                }

            }
            catch (Exception ex)
            {
                ccCommonClassObj = new Common();
                // With RenameFilesInErrorFolder set, the source name without extension is used;
                // otherwise the base name is Invalid_File_. Because that base ends in "_",
                // GetDestinationFilePath always numbers it: scan.pdf becomes Invalid_File_0.pdf,
                // or Invalid_File_1.pdf if _0 already exists.
                errorFileName = Common.GetErrorFileName(configData, currentFile, "Invalid_File_");
                // If the move itself throws, that exception leaves the method instead of the
                // rethrow below.
                ccCommonClassObj.MoveFileToErrorFolder(currentFile, configData, errorFileName);
                // for back compatibility we throw an exception if we don't have a valid Barcode on a file
                throw new Exception(ex.ToString());
            }
            finally
            {
                // Only the local reference is dropped; the shared reader keeps its settings for
                // the next call.
                barcodeReader = null;
            }

            // Reached only after the access-violation handler, since the try block returns and the
            // other catch always throws.
            return null;
        }
        #endregion

        #region Private Methods
        /// <summary>
        /// To convert Barcode Collection to string array based on the filter set from adavncde settings
        /// </summary>
        /// <param name="barCodeList"></param>
        /// <returns></returns>
        private CustomBarcode[] GetBarCodesArray(Collection<Barcode> barCodeList, ConfigurationData configData, string fileName)
        {
            // Barcodes kept for the result, in the order the reader reported them.
            List<CustomBarcode> tempBarcodeArray = new List<CustomBarcode>();

            // Pages that already have a kept barcode; a page is added only when one of its
            // barcodes passes the filter.
            List<int> pageNumberCollection = new List<int>();

            if ((barCodeList != null) && (barCodeList.Count > 0))
            {
                for (int counter = 0; counter < barCodeList.Count; counter++)
                {
                    CustomBarcode currentBarCode = new CustomBarcode();

                    Barcode barCode = barCodeList[counter];
                    currentBarCode.BarcodeString = barCode.BarcodeString;
                    currentBarCode.Page = barCode.Page;

                    Logger.WriteSuccessLog(configData, "Barcode: " + currentBarCode.BarcodeString + "(Type: " + barCode.TypeString + ", Position: " + barCode.Top + ";" + barCode.Left + ") in page " + currentBarCode.Page + " identified.");

                    // Check if this page has been added already.
                    List<int> tempCol = pageNumberCollection.FindAll(p => p == currentBarCode.Page);
                    // FindAll returns an empty list rather than null, so the Count test decides:
                    // once a page is recorded, later barcodes on it are dropped without a log
                    // entry. For example, if page 2 yields "X9", which fails the filter, and then
                    // "A1", which passes, A1 is kept because page 2 was not yet recorded.
                    if ((tempCol == null) || (tempCol.Count <= 0))
                    {
                        // An empty Filter accepts every barcode; otherwise the text must match one
                        // of the '|'-separated wildcard patterns, ignoring case.
                        if (Common.IsFilterCriteriaMatched(currentBarCode.BarcodeString, configData))
                        {
                            tempBarcodeArray.Add(currentBarCode);
                            pageNumberCollection.Add(currentBarCode.Page);
                        }
                        else
                        {
                            Logger.WriteErrorLog(configData, fileName, "Barcode: " + currentBarCode.BarcodeString + " in page " + currentBarCode.Page + " is skipped based on Filter criteria specified.");
                        }
                    }
                }
            }
            // Empty when the read found nothing or nothing passed the filter; never null.
            return tempBarcodeArray.ToArray();
        }
        #endregion
    }
}
