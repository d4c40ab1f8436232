/*
 * Keeps one barcode reader for the whole process, builds it on first access and hands the same
 * object to every caller. Settings written to it by one read stay on it until the next read
 * overwrites them. Clearing the reference makes the next access build and license a new reader.
 */
using DTKBarReader;
using WatcherService.Common;

namespace BarCodeRecognitionService.Classes
{
    public static class OCR
    {
        static BarcodeReader _barCodeReader = null;
        static ConfigurationData confData = new ConfigurationData();

        /// <summary>
        /// Property to intialize DTKBarReader.BarCodeReader object as and when needed
        /// </summary>
        public static BarcodeReader BarCodeReaderObj
        {
            get
            {
                // The reader is only created while the field is null, which means on first access
                // or after DestroyBarCodeReaderObj.
                if (_barCodeReader == null)
                {
                    _barCodeReader = new BarcodeReader("YOUR_LICENSE_KEY_2");
                    _barCodeReader.LicenseManager.AddLicenseKey("YOUR_LICENSE_KEY_1");
                    _barCodeReader.LicenseManager.AddLicenseKey("YOUR_LICENSE_KEY_2");
                }
                return _barCodeReader;
            }
        }

        /// <summary>
        /// To destroy DTKBarReader.BarCodeReader object
        /// </summary>
        public static void DestroyBarCodeReaderObj()
        {
            try
            {
                // Only drops the cached reference, so the next BarCodeReaderObj access builds a
                // new reader.
                _barCodeReader = null;
            }
            catch
            { }
        }
    }
}
