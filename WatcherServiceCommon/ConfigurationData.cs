using System;
using System.Collections.Specialized;

namespace WatcherService.Common
{
    /// <summary>
    /// ConfigurationReader stores this class with XmlSerializer. That serializer needs this public
    /// parameterless constructor and writes each public read/write property as an element named
    /// after it. Renaming a property stops its value in saved files from being read, and the
    /// property keeps its default: false, 0 or null.
    /// </summary>
    public class ConfigurationData
    {
        /// <summary>
        /// The four collections start empty rather than null, so a new configuration can be filled
        /// with Add at once. The setters can still replace them with null, and validation rejects
        /// that only for WatcherFolderPath.
        /// </summary>
        public ConfigurationData()
        {
            _watcherFolderPath = new StringCollection();
            _splitDocumentsFolderPath = new StringCollection();
            _barCodeType = new StringCollection();
            _orientation = new StringCollection();
        }

        #region ErrorDuplicatesID/OverwriteErrorDups/TargetDuplicatesWithID/OverwriteTargetDuplicates/UseOriginalFileName/MoveDuplicatesFromTargetToError Fields

        /// <summary>
        /// The field which denotes if we need to rename the source duplicates with an ID.
        /// If this is false it will overwrite the destinnation file.
        /// </summary>
        private bool _renameErrorId; //checked

        /// <summary>
        /// Nothing in this class keeps related flags exclusive. ErrorDuplicatesID and
        /// OverwriteErrorDups, or Prepend and Append, may all be true at once, and whatever reads
        /// them decides which one wins.
        /// </summary>
        public bool ErrorDuplicatesID
        {
            get { return _renameErrorId; }
            set { _renameErrorId = value; }
        }

        /// <summary>
        /// Overwriting existing duplicates in the error folder. True for overwriting and False for ignoring and deleting the watched file.
        /// </summary>
        private bool _overwriteError; //checked

        public bool OverwriteErrorDups
        {
            get { return _overwriteError; }
            set { _overwriteError = value; }
        }

        /// <summary>
        /// If this true then rename the destination folder duplicates with a ID.
        /// </summary>
        private bool _targetDupID;//checked

        public bool TargetDuplicatesWithID
        {
            get { return _targetDupID; }
            set { _targetDupID = value; }
        }

        /// <summary>
        /// If this is true overwrite the file in the destination
        /// </summary>
        private bool _overwriteTargetDup;//checked

        public bool OverwriteTargetDuplicates
        {
            get { return _overwriteTargetDup; }
            set { _overwriteTargetDup = value; }
        }

        private bool _extendedConfiguration;

        private bool _targetDupError;

        public bool MoveDuplicatesFromTargetToError
        {
            get { return _targetDupError; }
            set { _targetDupError = value; }
        }

        private bool _UseOriginalFileName;//checked

        public bool UseOriginalFileName
        {
            get { return _UseOriginalFileName; }
            set { _UseOriginalFileName = value; }
        }

        #endregion

        #region StartApplication Fields

        /// <summary>
        /// The path of the program to be launched.
        /// </summary>
        private string _appPath;//checked

        public string StartApplicationPath
        {
            get { return _appPath; }
            set { _appPath = value; }
        }

        /// <summary>
        /// To indicate whether the external program is to be launched.
        /// </summary>
        private bool _startApp;//checked

        public bool StartApplication
        {
            get { return _startApp; }
            set { _startApp = value; }
        }

        #endregion

        #region Treshold Actions Fields

        private bool _tresholdEnabled; //checked

        /// <summary>
        /// The Treshold spelling is part of the stored element names. Correcting it in the property
        /// names would drop these values from existing files.
        /// </summary>
        public bool TresholdEnabled
        {
            get { return _tresholdEnabled; }
            set { _tresholdEnabled = value; }
        }

        private int _treshold; //checked

        public int Treshold
        {
            get { return _treshold; }
            set { _treshold = value; }
        }

        private int _tresholdLevel; //checked

        public int TresholdLevel
        {
            get { return _tresholdLevel; }
            set { _tresholdLevel = value; }
        }

        private int _tresholdCount; //checked

        public int TresholdCount
        {
            get { return _tresholdCount; }
            set { _tresholdCount = value; }
        }

        private int _tresholdStep; //checked

        public int TresholdStep
        {
            get { return _tresholdStep; }
            set { _tresholdStep = value; }
        }

        #endregion

        #region ScanItBack ConfigData Fields

        #region Watcher
        /// <summary>
        /// The folder on which the watcher service is placed.
        /// </summary>
        private StringCollection _watcherFolderPath = new StringCollection(); //checked

        /// <summary>
        /// At least one entry is required: add and edit reject a null or empty collection.
        /// </summary>
        public StringCollection WatcherFolderPath
        {
            get { return _watcherFolderPath; }
            set { _watcherFolderPath = value; }
        }

        #endregion

        #region SplitPDF
        /// <summary>
        /// Temporary folder to store the PDFs during PDF splitting process.
        /// </summary>
        private StringCollection _splitDocumentsFolderPath = new StringCollection(); //checked

        public StringCollection SplitDocumentsFolderPath
        {
            get { return _splitDocumentsFolderPath; }
            set { _splitDocumentsFolderPath = value; }
        }

        #endregion

        #region BarcodeRecognizer
        /// <summary>
        /// The type of Barcode to be scanned.
        /// </summary>
        private StringCollection _barCodeType = new StringCollection(); //checked

        /// <summary>
        /// A StringCollection is stored as a list of string elements, and its order is kept across
        /// save and load.
        /// </summary>
        public StringCollection BarCodeType
        {
            get { return _barCodeType; }
            set { _barCodeType = value; }
        }

        /// <summary>
        /// The orientations of the page to be searched for barcode.
        /// </summary>
        private StringCollection _orientation = new StringCollection(); //checked

        public StringCollection Orientation
        {
            get { return _orientation; }
            set { _orientation = value; }
        }

        /// <summary>
        /// The folder to which the error PDF files are to be placed.
        /// </summary>
        private string _errorFolderPath;//checked

        /// <summary>
        /// Add and edit reject a null or empty value before the file is read.
        /// </summary>
        public string ErrorFolderPath
        {
            get { return _errorFolderPath; }
            set { _errorFolderPath = value; }
        }

        /// <summary>
        /// The folder where the barcoded PDFs are to be placed after splitting and renaming.
        /// </summary>
        private string _destinationFolderPath; //checked

        /// <summary>
        /// Same rule as ErrorFolderPath: a null or empty value is rejected on add and edit.
        /// </summary>
        public string DestinationFolderPath
        {
            get { return _destinationFolderPath; }
            set { _destinationFolderPath = value; }
        }

        /// <summary>
        /// The combo differences for matching the barcodes
        /// </summary>
        private string _readquietzone; //checked

        /// <summary>
        /// The combo differences for matching the barcodes
        /// </summary>
        public string ReadQuietzone
        {
            get { return _readquietzone; }
            set { _readquietzone = value; }

        }

        #endregion

        #region Shared

        /// <summary>
        /// The configuration name
        /// </summary>
        private string _configname; //checked

        /// <summary>
        /// Written into the ConfigurationName node of every log entry made with this configuration.
        /// </summary>
        public string ConfigurationName
        {
            get { return _configname; }
            set { _configname = value; }
        }

        /// <summary>
        /// The Configuration guid. Could not format to two fields because of serialization issues.
        /// </summary>
        private Guid _configGuid; //checked

        /// <summary>
        /// Guid.Empty marks a configuration that has not been stored yet. AddConfigurationData
        /// always assigns a fresh value and discards any the caller set. Edit and delete refuse
        /// Guid.Empty and find entries by this value alone.
        /// </summary>
        public Guid ConfigurationGuid
        {
            get { return _configGuid; }
            set { _configGuid = value; }
        }

        /// <summary>
        /// This is the read threshold for PEG and the alignment threshold for PIL.
        /// </summary>
        private int _readthreshold; //checked

        public int ReadThreshold
        {
            get { return _readthreshold; }
            set { _readthreshold = value; }
        }

        private bool _advancedSplit;//checked

        public bool AdvancedSplit
        {
            get { return _advancedSplit; }
            set { _advancedSplit = value; }
        }

        private bool _skipBarcodePages;//checked

        public bool SkipBarcodePages
        {
            get { return _skipBarcodePages; }
            set { _skipBarcodePages = value; }
        }

        private bool _noRenaming; //checked

        public bool NoRenaming
        {
            get { return _noRenaming; }
            set { _noRenaming = value; }
        }

        private bool _acceptIdenticalBarCodes;//checked

        public bool AcceptIdenticalBarCodes
        {
            get { return _acceptIdenticalBarCodes; }
            set { _acceptIdenticalBarCodes = value; }
        }
        private bool _forceIdenticalBarcodes;//checked

        public bool ForceIdenticalBarcodes
        {
            get { return _forceIdenticalBarcodes; }
            set { _forceIdenticalBarcodes = value; }
        }
        private bool _prepend; //checked

        public bool Prepend
        {
            get { return _prepend; }
            set { _prepend = value; }
        }

        private bool _append; //checked

        public bool Append
        {
            get { return _append; }
            set { _append = value; }
        }

        private bool _prependTimeStamp; //checked

        public bool PrependTimeStamp
        {
            get { return _prependTimeStamp; }
            set { _prependTimeStamp = value; }
        }

        private bool _appendTimeStamp; //checked

        public bool AppendTimeStamp
        {
            get { return _appendTimeStamp; }
            set { _appendTimeStamp = value; }
        }

        private bool _prependOldFileName; //checked

        public bool PrependOldFilename
        {
            get { return _prependOldFileName; }
            set { _prependOldFileName = value; }
        }

        private bool _appendOldFileName; //checked

        public bool AppendOldFilename
        {
            get { return _appendOldFileName; }
            set { _appendOldFileName = value; }
        }

        private bool _renameFiles; //checked

        public bool RenameFilesInErrorFolder
        {
            get { return _renameFiles; }
            set { _renameFiles = value; }
        }

        private bool _successfulProgramOutput; //checked

        public bool SuccessfulProgramOutput
        {
            get { return _successfulProgramOutput; }
            set { _successfulProgramOutput = value; }
        }

        private bool _errorProgramOutput; //checked

        public bool ErrorProgramOutput
        {
            get { return _errorProgramOutput; }
            set { _errorProgramOutput = value; }
        }
        private bool _maxwatcherTime;//checked
        public bool MaximumWatcherTime
        {
            get { return _maxwatcherTime; }
            set { _maxwatcherTime = value; }
        }

        private bool _ignoreDuplicates;//checked
        public bool IgnoreDuplicates
        {
            get { return _ignoreDuplicates; }
            set { _ignoreDuplicates = value; }
        }

        private string _filter; //checked

        public string Filter
        {
            get { return _filter; }
            set { _filter = value; }
        }

        private string _prependText; //checked

        public string PrependText
        {
            get { return _prependText; }
            set { _prependText = value; }
        }

        private string _appendText; //checked

        public string AppendText
        {
            get { return _appendText; }
            set { _appendText = value; }
        }

        private string _successText; //checked

        public string SuccessText
        {
            get { return _successText; }
            set { _successText = value; }
        }

        private string _errorText; //checked

        public string ErrorText
        {
            get { return _errorText; }
            set { _errorText = value; }
        }

        private bool _splitSinglepages; //checked

        public bool SplitSinglePages
        {
            get { return _splitSinglepages; }
            set { _splitSinglepages = value; }
        }

        private bool _replaceInvalidCharacters;//checked

        public bool ReplaceInvalidCharacters
        {
            get { return _replaceInvalidCharacters; }
            set { _replaceInvalidCharacters = value; }
        }

        private string _replaceText;//checked

        public string ReplaceText
        {
            get { return _replaceText; }
            set { _replaceText = value; }
        }

        private int _fileProcessStartTime;//checked

        public int FileProcessStartTime
        {
            get { return _fileProcessStartTime; }
            set { _fileProcessStartTime = value; }
        }

        private bool _pdfRenderText;//checked

        public bool PDFRenderText
        {
            get { return _pdfRenderText; }
            set { _pdfRenderText = value; }
        }


        #endregion

        #endregion
    }


    /// <summary>
    /// CustomBarcode holds the barcode string with its page number. 
    /// </summary>
    public class CustomBarcode
    {
        private string _barcodeString;

        /// <summary>
        /// Page is not range-checked here, so 0 or a negative value is accepted.
        /// </summary>
        public int Page
        {
            get { return _page; }
            set { _page = value; }
        }

        public string BarcodeString
        {
            get { return _barcodeString; }
            set { _barcodeString = value; }
        }
        private int _page;
    }
}
