using System;
using System.Collections;
using System.Collections.Generic;
using System.Diagnostics;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Reflection;
using System.Threading;
using BarCodeRecognitionService;
using DeployLX.Licensing.v4;
using PdfSharp.Drawing;
using PdfSharp.Pdf;
using PdfSharp.Pdf.IO;
using WatcherService.Common;
using Xunit;

namespace BarcodeOCR.Tests
{
    /// <summary>
    /// Makes the files the tests feed in, the folders of a configuration, and reaches the
    /// service's queue handling behind the licence and folder-ACL checks.
    /// </summary>
    public static class TestFiles
    {
        public static readonly string SettingsFolder = Path.Combine(
            Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData), "Keil IT", "BarcodeOCR");

        public static string ResetSettings()
        {
            if (Directory.Exists(SettingsFolder))
                Directory.Delete(SettingsFolder, true);
            Directory.CreateDirectory(SettingsFolder);
            ConfigurationReader.ConfigDataList = new List<ConfigurationData>();
            return SettingsFolder;
        }

        public static string NewFolder()
        {
            string folder = Path.Combine(Path.GetTempPath(), "bocr-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(folder);
            return folder;
        }

        public static ConfigurationData NewConfiguration(string name = "Test")
        {
            ConfigurationData config = new ConfigurationData();
            config.ConfigurationName = name;
            config.WatcherFolderPath.Add(NewFolder());
            config.DestinationFolderPath = NewFolder();
            config.ErrorFolderPath = NewFolder();
            config.BarCodeType.Add("Code128");
            config.Orientation.Add("Up");
            return config;
        }

        public static Bitmap BarcodeImage(string text)
        {
            ZXing.BarcodeWriter writer = new ZXing.BarcodeWriter
            {
                Format = ZXing.BarcodeFormat.CODE_128,
                Options = new ZXing.Common.EncodingOptions { Width = 600, Height = 150, Margin = 20 }
            };
            return writer.Write(text);
        }

        /// <summary>An image with the barcode, or a blank one where text is null.</summary>
        public static string Image(string folder, string name, string text)
        {
            string path = Path.Combine(folder, name);
            using (Bitmap bitmap = text == null ? Blank() : BarcodeImage(text))
                bitmap.Save(path, ImageFormat.Png);
            return path;
        }

        private static Bitmap Blank()
        {
            Bitmap bitmap = new Bitmap(600, 150);
            using (Graphics g = Graphics.FromImage(bitmap))
                g.Clear(Color.White);
            return bitmap;
        }

        /// <summary>A PDF with one page per entry: a barcode page, or a blank one where null.</summary>
        public static string Pdf(string folder, string name, params string[] pages)
        {
            string path = Path.Combine(folder, name);
            using (PdfDocument document = new PdfDocument())
            {
                foreach (string text in pages)
                {
                    PdfPage page = document.AddPage();
                    if (text == null)
                        continue;
                    using (MemoryStream png = new MemoryStream())
                    {
                        using (Bitmap bitmap = BarcodeImage(text))
                            bitmap.Save(png, ImageFormat.Png);
                        png.Position = 0;
                        using (XGraphics gfx = XGraphics.FromPdfPage(page))
                        using (XImage image = XImage.FromStream(png))
                            gfx.DrawImage(image, 50, 50, 300, 75);
                    }
                }
                document.Save(path);
            }
            return path;
        }

        public static int PageCount(string path)
        {
            using (PdfDocument document = PdfReader.Open(path, PdfDocumentOpenMode.Import))
                return document.PageCount;
        }

        public static string[] Names(string folder)
        {
            string[] names = Directory.GetFiles(folder);
            for (int i = 0; i < names.Length; i++)
                names[i] = Path.GetFileName(names[i]);
            Array.Sort(names, StringComparer.Ordinal);
            return names;
        }

        public static string Log(string name)
        {
            string path = Path.Combine(SettingsFolder, name);
            return File.Exists(path) ? File.ReadAllText(path) : string.Empty;
        }

        /// <summary>A LicenseHelper behind the check: it holds a licence the test made itself.</summary>
        public static LicenseHelper LicensedHelper()
        {
            LicenseHelper helper = new LicenseHelper();
            SecureLicense license = new SecureLicense { Type = "Standard Edition", Username = "Test User" };
            license.Features.Add("2d");
            typeof(LicenseHelper).GetField("_license", BindingFlags.NonPublic | BindingFlags.Instance).SetValue(helper, license);
            return helper;
        }

        /// <summary>
        /// Runs the service's own queue handling on one file: InitSplitDirectoriesFSW makes the
        /// queue (under Mono it stops at the folder-ACL check before any watcher starts), the file
        /// is queued, and one timer tick processes it.
        /// </summary>
        public static void Process(ConfigurationData config, string file)
        {
            BarCodeRecognitionService.Classes.Helper.lic = LicensedHelper();
            ConfigurationReader.ConfigDataList = new List<ConfigurationData> { config };
            SplitDocuments service = new SplitDocuments();
            service.InitSplitDirectoriesFSW();
            Queue queue = (Queue)typeof(SplitDocuments).GetField("_splitDocumentsQueue", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(service);
            queue.Enqueue(new QueueData { FilePath = file, ConfigData = config, FileProcessStartTime = DateTime.Now });
            typeof(SplitDocuments).GetMethod("_splitDocumentsTimer_Elapsed", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(service, new object[] { null, null });
        }

        /// <summary>Whether the action ends within the seconds given; one that hangs is left running.</summary>
        public static bool EndsWithin(int seconds, Action action)
        {
            Thread thread = new Thread(() => action()) { IsBackground = true };
            thread.Start();
            return thread.Join(TimeSpan.FromSeconds(seconds));
        }

        /// <summary>
        /// A shell script that writes the arguments it was started with to a file, then more
        /// output and errors than a pipe holds.
        /// </summary>
        public static string ArgumentRecorder(string folder, string outputFile)
        {
            string script = Path.Combine(folder, "record.sh");
            File.WriteAllText(script, "#!/bin/sh\necho \"$@\" > '" + outputFile + "'\nyes | head -c 300000\nyes | head -c 300000 >&2\n");
            System.Diagnostics.Process.Start("chmod", "+x \"" + script + "\"").WaitForExit();
            return script;
        }
    }
}
