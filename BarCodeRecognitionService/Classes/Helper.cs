using WatcherService.Common;

namespace BarCodeRecognitionService.Classes
{
    /// <summary>
    /// Holds the licence that Program.Main checks at start, for the barcode reader's feature check.
    /// </summary>
    public static class Helper
    {
        public static LicenseHelper lic;
    }
}
