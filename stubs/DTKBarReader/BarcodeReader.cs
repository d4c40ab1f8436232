// Stand-in for the commercial barcode reader DTKBarReader, which no package registry serves. It
// holds only the members that the service's OCR and DTKBarCodeReader use, and reads barcodes for
// real by handing on to ZXing.Net. Images (.bmp .jpg .png .tif) are read as one page; PDF pages
// are rendered to images with pdftoppm (Debian's poppler-utils).
// Formats that ZXing cannot read (Code 11, PostNet, Planet, RM4SCC, Australia Post, Patch code)
// find nothing. The remaining tuning settings (quiet zone, threshold sweep, scan interval,
// despeckle, erode, dilate, sharpen, PDF reading type) are kept without effect.
// AddLicenseKey keeps the key and checks nothing.
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using ZXing;

namespace DTKBarReader
{
    [Flags]
    public enum BarcodeTypeEnum
    {
        btNone = 0,
        bt11 = 1 << 0,
        bt39 = 1 << 1,
        bt93 = 1 << 2,
        bt128 = 1 << 3,
        btCodabar = 1 << 4,
        bt2of5i = 1 << 5,
        btEAN13 = 1 << 6,
        btEAN8 = 1 << 7,
        btUPCA = 1 << 8,
        btUPCE = 1 << 9,
        btAdd2 = 1 << 10,
        btAdd5 = 1 << 11,
        btPostNet = 1 << 12,
        btPDF417 = 1 << 13,
        btRM4SCC = 1 << 14,
        btDataMatrix = 1 << 15,
        btQRCode = 1 << 16,
        btPatchCode = 1 << 17,
        btAustraliaPost = 1 << 18,
        btIntelligentMail = 1 << 19,
        btUSPSPlanet = 1 << 20
    }

    [Flags]
    public enum BarcodeOrientationEnum
    {
        boUpright = 1 << 0,
        boLeft90 = 1 << 1,
        boRight90 = 1 << 2,
        boUpsideDown = 1 << 3
    }

    public enum QuietZoneSizeEnum { qzsExtraSmall, qzsSmall, qzsNormal, qzsLarge }

    public enum PDFReadingTypeEnum { prtPDFSuperFast, prtImageSuperFast }

    public enum ThresholdModeEnum { tmFixed, tmSweep }

    public class LicenseManager
    {
        private readonly List<string> _keys = new List<string>();

        public void AddLicenseKey(string key)
        {
            _keys.Add(key);
        }
    }

    public class Barcode
    {
        public string BarcodeString { get; internal set; }
        public string TypeString { get; internal set; }
        public int Page { get; internal set; }
        public int Top { get; internal set; }
        public int Left { get; internal set; }
    }

    public class BarcodeReader
    {
        private static readonly Dictionary<BarcodeTypeEnum, BarcodeFormat> Formats = new Dictionary<BarcodeTypeEnum, BarcodeFormat>
        {
            { BarcodeTypeEnum.bt39, BarcodeFormat.CODE_39 },
            { BarcodeTypeEnum.bt93, BarcodeFormat.CODE_93 },
            { BarcodeTypeEnum.bt128, BarcodeFormat.CODE_128 },
            { BarcodeTypeEnum.btCodabar, BarcodeFormat.CODABAR },
            { BarcodeTypeEnum.bt2of5i, BarcodeFormat.ITF },
            { BarcodeTypeEnum.btEAN13, BarcodeFormat.EAN_13 },
            { BarcodeTypeEnum.btEAN8, BarcodeFormat.EAN_8 },
            { BarcodeTypeEnum.btUPCA, BarcodeFormat.UPC_A },
            { BarcodeTypeEnum.btUPCE, BarcodeFormat.UPC_E },
            { BarcodeTypeEnum.btAdd2, BarcodeFormat.UPC_EAN_EXTENSION },
            { BarcodeTypeEnum.btAdd5, BarcodeFormat.UPC_EAN_EXTENSION },
            { BarcodeTypeEnum.btPDF417, BarcodeFormat.PDF_417 },
            { BarcodeTypeEnum.btDataMatrix, BarcodeFormat.DATA_MATRIX },
            { BarcodeTypeEnum.btQRCode, BarcodeFormat.QR_CODE },
            { BarcodeTypeEnum.btIntelligentMail, BarcodeFormat.IMB }
        };

        private static readonly Dictionary<BarcodeOrientationEnum, RotateFlipType> Turns = new Dictionary<BarcodeOrientationEnum, RotateFlipType>
        {
            { BarcodeOrientationEnum.boUpright, RotateFlipType.RotateNoneFlipNone },
            { BarcodeOrientationEnum.boLeft90, RotateFlipType.Rotate90FlipNone },
            { BarcodeOrientationEnum.boRight90, RotateFlipType.Rotate270FlipNone },
            { BarcodeOrientationEnum.boUpsideDown, RotateFlipType.Rotate180FlipNone }
        };

        public BarcodeReader(string licenseKey)
        {
            LicenseManager = new LicenseManager();
            LicenseManager.AddLicenseKey(licenseKey);
            Barcodes = new Barcode[0];
        }

        public LicenseManager LicenseManager { get; }
        public Barcode[] Barcodes { get; private set; }

        public int ScanPage { get; set; }
        public int ScanInterval { get; set; }
        public int BarcodesToRead { get; set; }
        public BarcodeTypeEnum BarcodeTypes { get; set; }
        public BarcodeOrientationEnum BarcodeOrientation { get; set; }
        public int ImageInvert { get; set; }

        public QuietZoneSizeEnum QuietZoneSize { get; set; }
        public PDFReadingTypeEnum PDFReadingType { get; set; }
        public ThresholdModeEnum ThresholdMode { get; set; }
        public int Threshold { get; set; }
        public int ThresholdCount { get; set; }
        public int ThresholdStep { get; set; }
        public int ImageDespeckle { get; set; }
        public int ImageErode { get; set; }
        public int ImageDilate { get; set; }
        public int ImageSharp { get; set; }

        /// <summary>
        /// Reads the barcodes of the file into Barcodes: every page when ScanPage is 0, else only
        /// page ScanPage.
        /// </summary>
        public void ReadFromFile(string fileName)
        {
            List<Barcode> found = new List<Barcode>();
            ZXing.BarcodeReader reader = CreateReader();
            if (string.Equals(Path.GetExtension(fileName), ".pdf", StringComparison.OrdinalIgnoreCase))
            {
                string folder = Path.Combine(Path.GetTempPath(), "dtk" + Guid.NewGuid().ToString("N"));
                Directory.CreateDirectory(folder);
                try
                {
                    foreach (KeyValuePair<int, string> page in RenderPdf(fileName, folder))
                        found.AddRange(ReadImage(reader, page.Value, page.Key));
                }
                finally
                {
                    Directory.Delete(folder, true);
                }
            }
            else if (ScanPage <= 1)
            {
                found.AddRange(ReadImage(reader, fileName, 1));
            }
            Barcodes = found.ToArray();
        }

        private SortedDictionary<int, string> RenderPdf(string fileName, string folder)
        {
            string range = ScanPage > 0 ? string.Format("-f {0} -l {0} ", ScanPage) : string.Empty;
            ProcessStartInfo start = new ProcessStartInfo("pdftoppm", range + "-r 150 -png \"" + fileName + "\" \"" + Path.Combine(folder, "page") + "\"")
            {
                UseShellExecute = false,
                RedirectStandardError = true,
                CreateNoWindow = true
            };
            using (Process process = Process.Start(start))
            {
                string error = process.StandardError.ReadToEnd();
                process.WaitForExit();
                if (process.ExitCode != 0)
                    throw new InvalidDataException("The PDF file could not be read: " + error);
            }

            SortedDictionary<int, string> pages = new SortedDictionary<int, string>();
            foreach (string image in Directory.GetFiles(folder, "page-*.png"))
            {
                string name = Path.GetFileNameWithoutExtension(image);
                pages.Add(int.Parse(name.Substring(name.LastIndexOf('-') + 1)), image);
            }
            return pages;
        }

        /// <summary>
        /// A ZXing reader for the chosen barcode types, or null where none of them can be read.
        /// </summary>
        private ZXing.BarcodeReader CreateReader()
        {
            List<BarcodeFormat> formats = new List<BarcodeFormat>();
            foreach (KeyValuePair<BarcodeTypeEnum, BarcodeFormat> format in Formats)
            {
                if ((BarcodeTypes & format.Key) != 0 && !formats.Contains(format.Value))
                    formats.Add(format.Value);
            }
            if (formats.Count == 0)
                return null;

            ZXing.BarcodeReader reader = new ZXing.BarcodeReader { TryInverted = ImageInvert != 0 };
            reader.Options.PossibleFormats = formats;
            reader.Options.TryHarder = true;
            return reader;
        }

        private List<Barcode> ReadImage(ZXing.BarcodeReader reader, string imagePath, int page)
        {
            List<Barcode> found = new List<Barcode>();
            if (reader == null)
                return found;

            using (FileStream stream = File.OpenRead(imagePath))
            using (Image image = Image.FromStream(stream))
            {
                foreach (KeyValuePair<BarcodeOrientationEnum, RotateFlipType> turn in Turns)
                {
                    if ((BarcodeOrientation & turn.Key) == 0)
                        continue;
                    using (Bitmap bitmap = new Bitmap(image))
                    {
                        bitmap.RotateFlip(turn.Value);
                        Result[] results = reader.DecodeMultiple(bitmap) ?? new Result[0];
                        foreach (Result result in results)
                        {
                            if (found.Count >= BarcodesToRead)
                                return found;
                            if (found.Exists(b => b.BarcodeString == result.Text && b.TypeString == result.BarcodeFormat.ToString()))
                                continue;
                            found.Add(ToBarcode(result, page));
                        }
                    }
                }
            }
            return found;
        }

        private static Barcode ToBarcode(Result result, int page)
        {
            float top = float.MaxValue, left = float.MaxValue;
            foreach (ResultPoint point in result.ResultPoints ?? new ResultPoint[0])
            {
                top = Math.Min(top, point.Y);
                left = Math.Min(left, point.X);
            }
            return new Barcode
            {
                BarcodeString = result.Text,
                TypeString = result.BarcodeFormat.ToString(),
                Page = page,
                Top = top == float.MaxValue ? 0 : (int)top,
                Left = left == float.MaxValue ? 0 : (int)left
            };
        }
    }
}
