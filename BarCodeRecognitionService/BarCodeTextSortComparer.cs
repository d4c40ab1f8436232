using System;
using System.Collections.Generic;

namespace BarCodeRecognitionService
{
    /// <summary>
    /// Class to sort the list in alphabetical order
    /// based on Barcode String
    /// </summary>
    public class BarCodeTextSortComparer : IComparer<WatcherService.Common.CustomBarcode>
    {
        #region IComparer<CustomBarcode> Members

        /// <summary>
        /// Sorts a null barcode first, then a barcode without string, then the strings.
        /// </summary>
        public int Compare(WatcherService.Common.CustomBarcode x, WatcherService.Common.CustomBarcode y)
        {
            try
            {
                if ((x == null) || (y == null))
                {
                    return (x == null ? 0 : 1) - (y == null ? 0 : 1);
                }

                if ((x.BarcodeString == null) || (y.BarcodeString == null))
                {
                    return (x.BarcodeString == null ? 0 : 1) - (y.BarcodeString == null ? 0 : 1);
                }

                // Uses culture-sensitive string comparison, so order follows the current culture
                // rather than ordinal code points.
                return x.BarcodeString.CompareTo(y.BarcodeString);
            }
            catch (Exception)
            {
                // Any comparison failure is reported as equal instead of breaking the sort.
                return 0;
            }
        }

        #endregion
    }
}
