/*
 * Tests the background service assembly, reaching its non-public entry points through reflection
 * and its public types directly. Most tests build a configuration with TestFiles, place a
 * generated image or PDF in its watcher folder, run TestFiles.Process, and then check file names
 * in the destination and error folders, page counts and the XML logs. Image takes one barcode text
 * and Pdf one per page, with null for a page without a barcode. The cases cover splitting,
 * merging, renaming, filters, name clashes and the external program call, plus start-up paths that
 * end at the licence check or for lack of configurations.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Reflection;
using System.Threading;
using BarCodeRecognitionService;
using WatcherService.Common;
using Xunit;

namespace BarcodeOCR.Tests
{
    public class ServiceTests
    {
        [Fact]
        public void ServiceStartStopsAtTheLicenceCheck()
        {
            TestFiles.ResetSettings();
            // Program.Main is non-public and takes no parameters, so it is invoked with null
            // arguments. Against the licence stub, validation fails, and only the error log should
            // record it.
            MethodInfo main = typeof(SplitDocuments).Assembly.GetType("BarCodeRecognitionService.Program").GetMethod("Main", BindingFlags.NonPublic | BindingFlags.Static);
            main.Invoke(null, null);

            Assert.Contains("Could not validate license.", TestFiles.Log("ErrorLog.xml"));
            Assert.DoesNotContain("License validation was successful.", TestFiles.Log("SuccessLog.xml"));
        }

        [Fact]
        public void ServiceWithoutConfigurationStopsItself()
        {
            TestFiles.ResetSettings();
            Type service = typeof(SplitDocuments).Assembly.GetType("BarCodeRecognitionService.RecognitionService");
            // Creates the service through its non-public constructor and calls its protected
            // OnStart with an empty argument array; reset settings leave it with no
            // configurations.
            service.GetMethod("OnStart", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(Activator.CreateInstance(service, true), new object[] { new string[0] });

            Assert.Contains("There is no configuration set for BarcodeOCR", TestFiles.Log("ErrorLog.xml"));
            // The stop thread waits two seconds, then asks the service controller, which Mono lacks.
            for (int i = 0; i < 100 && !TestFiles.Log("ErrorLog.xml").Contains("Unable to Stop the service"); i++)
                Thread.Sleep(100);
            Assert.Contains("Unable to Stop the service", TestFiles.Log("ErrorLog.xml"));
        }

        [Fact]
        public void LockedFileIsAwaitedForAtMostThirtyTries()
        {
            string file = TestFiles.Image(TestFiles.NewFolder(), "scan.png", null);
            // FileShare.None keeps the file locked for the whole check, so every try fails; the
            // check must still give up within 60 seconds.
            using (new FileStream(file, FileMode.Open, FileAccess.ReadWrite, FileShare.None))
                Assert.True(TestFiles.EndsWithin(60, () => new Common().CheckFileWriteCompleted(file)));
        }

        [Fact]
        public void ReaderStatusKeepsTheNewestFourEntries()
        {
            // The expected list matches inserting one Success at the front and keeping the first
            // four: S, SR, S, S becomes S, S, SR, S, S and then S, S, SR, S.
            Common.BarCodeReaderStatus = new List<string> { "Success", "ShouldRestart", "Success", "Success" };
            typeof(SplitDocuments).GetMethod("ValidateBarCodeReaderObjectStatus", BindingFlags.NonPublic | BindingFlags.Instance)
                .Invoke(new SplitDocuments(), new object[] { false, new QueueData { ConfigData = TestFiles.NewConfiguration() } });

            Assert.Equal(new[] { "Success", "Success", "ShouldRestart", "Success" }, Common.BarCodeReaderStatus);
        }

        [Fact]
        public void BarcodesWithoutTextSortFirst()
        {
            // A barcode whose text was never set has a null BarcodeString, which the comparer
            // sorts before any text.
            CustomBarcode[] barcodes = { new CustomBarcode { BarcodeString = "B" }, new CustomBarcode(), new CustomBarcode { BarcodeString = "A" } };
            Array.Sort(barcodes, new BarCodeTextSortComparer());

            Assert.Equal(new[] { null, "A", "B" }, Array.ConvertAll(barcodes, b => b.BarcodeString));
        }

        [Fact]
        public void ImageIsRenamedByItsBarcodeAndMoved()
        {
            TestFiles.ResetSettings();
            ConfigurationData config = TestFiles.NewConfiguration();
            // Traced for barcode INV:42: the prefix gives the current year and a dash, the invalid
            // ':' is replaced by '-', and the suffix adds _scan, giving e.g. 2024-INV-42_scan.png.
            config.Prepend = true;
            config.PrependText = "%YEAR%-";
            config.Append = true;
            config.AppendText = "_%OLDFILENAME%";
            config.ReplaceInvalidCharacters = true;
            config.ReplaceText = "-";
            string file = TestFiles.Image(config.WatcherFolderPath[0], "scan.png", "INV:42");

            TestFiles.Process(config, file);

            Assert.False(File.Exists(file));
            Assert.Equal(new[] { DateTime.Now.Year + "-INV-42_scan.png" }, TestFiles.Names(config.DestinationFolderPath));
            Assert.Contains("Successfully moved to the destination folder", TestFiles.Log("SuccessLog.xml"));
        }

        [Fact]
        public void ImageWithoutMatchingBarcodeGoesToTheErrorFolder()
        {
            TestFiles.ResetSettings();
            ConfigurationData config = TestFiles.NewConfiguration();
            // Neither file matches PO*, since one has no barcode and the other reads INV42. Both
            // go to the error folder, where the counter continues from 0 to 1 across the two
            // files.
            config.Filter = "PO*";
            TestFiles.Process(config, TestFiles.Image(config.WatcherFolderPath[0], "blank.png", null));
            TestFiles.Process(config, TestFiles.Image(config.WatcherFolderPath[0], "invoice.png", "INV42"));

            Assert.Empty(TestFiles.Names(config.DestinationFolderPath));
            Assert.Empty(TestFiles.Names(config.WatcherFolderPath[0]));
            Assert.Equal(new[] { "No_Barcode_0.png", "No_Barcode_1.png" }, TestFiles.Names(config.ErrorFolderPath));
            string errors = TestFiles.Log("ErrorLog.xml");
            Assert.Contains("Barcode: INV42 in page 1 is skipped based on Filter criteria specified.", errors);
            // The error log names the configuration; Test is the name that NewConfiguration gives
            // when called without one.
            Assert.Contains("<ConfigurationName><![CDATA[Test]]></ConfigurationName>", errors);
        }

        [Fact]
        public void PdfIsSplitAtItsBarcodePages()
        {
            TestFiles.ResetSettings();
            ConfigurationData config = TestFiles.NewConfiguration();
            config.AdvancedSplit = true;
            // Pages: blank, A, blank, B, blank. The leading blank page goes to the error folder,
            // and each barcode page starts a document that keeps the blank page after it, so A and
            // B have 2 pages each.
            TestFiles.Process(config, TestFiles.Pdf(config.WatcherFolderPath[0], "batch.pdf", null, "A", null, "B", null));

            Assert.Empty(TestFiles.Names(config.WatcherFolderPath[0]));
            Assert.Equal(new[] { "A.pdf", "B.pdf" }, TestFiles.Names(config.DestinationFolderPath));
            Assert.Equal(2, TestFiles.PageCount(Path.Combine(config.DestinationFolderPath, "A.pdf")));
            Assert.Equal(2, TestFiles.PageCount(Path.Combine(config.DestinationFolderPath, "B.pdf")));
            Assert.Equal(new[] { "No_Barcode_0.pdf" }, TestFiles.Names(config.ErrorFolderPath));

            config = TestFiles.NewConfiguration();
            config.AdvancedSplit = true;
            config.SkipBarcodePages = true;
            config.NoRenaming = true;
            // With SkipBarcodePages, the barcode pages are dropped: blank, A, blank, blank, B,
            // blank leaves runs of 1, 2 and 1 pages. With NoRenaming, all runs, including the
            // leading blank one, are named after batch and go to the destination.
            TestFiles.Process(config, TestFiles.Pdf(config.WatcherFolderPath[0], "batch.pdf", null, "A", null, null, "B", null));

            Assert.Equal(new[] { "batch-.pdf", "batch-_0.pdf", "batch-_1.pdf" }, TestFiles.Names(config.DestinationFolderPath));
            Assert.Equal(1, TestFiles.PageCount(Path.Combine(config.DestinationFolderPath, "batch-.pdf")));
            Assert.Equal(2, TestFiles.PageCount(Path.Combine(config.DestinationFolderPath, "batch-_0.pdf")));
            Assert.Equal(1, TestFiles.PageCount(Path.Combine(config.DestinationFolderPath, "batch-_1.pdf")));
            Assert.Empty(TestFiles.Names(config.ErrorFolderPath));
        }

        [Fact]
        public void PdfIsSplitIntoSinglePages()
        {
            TestFiles.ResetSettings();
            ConfigurationData config = TestFiles.NewConfiguration();
            config.SplitSinglePages = true;
            // Every page becomes its own file. The blank pages 0 and 2 go to the error folder
            // under their page positions, and A and B have one page each.
            TestFiles.Process(config, TestFiles.Pdf(config.WatcherFolderPath[0], "batch.pdf", null, "A", null, "B"));

            Assert.Equal(new[] { "A.pdf", "B.pdf" }, TestFiles.Names(config.DestinationFolderPath));
            Assert.Equal(new[] { "No_Barcode_0.pdf", "No_Barcode_2.pdf" }, TestFiles.Names(config.ErrorFolderPath));
            Assert.Equal(1, TestFiles.PageCount(Path.Combine(config.DestinationFolderPath, "B.pdf")));

            config = TestFiles.NewConfiguration();
            config.SplitSinglePages = true;
            config.ReplaceInvalidCharacters = true;
            // Replacing the only character '/' with nothing leaves an empty name. The file must
            // not land beside the destination folder as the folder's name plus .png; it goes to
            // the error folder instead.
            config.ReplaceText = "";
            TestFiles.Process(config, TestFiles.Image(config.WatcherFolderPath[0], "scan.png", "/"));

            Assert.False(File.Exists(config.DestinationFolderPath + ".png"));
            Assert.Equal(new[] { "No_Barcode_0.png" }, TestFiles.Names(config.ErrorFolderPath));
        }

        [Fact]
        public void PagesWithIdenticalBarcodesAreMerged()
        {
            TestFiles.ResetSettings();
            ConfigurationData config = TestFiles.NewConfiguration();
            config.AdvancedSplit = true;
            config.AcceptIdenticalBarCodes = true;
            // Pages: A, blank, B, A, blank. Accepting identical barcodes merges both A runs into a
            // 4-page A.pdf, and B keeps its single page.
            TestFiles.Process(config, TestFiles.Pdf(config.WatcherFolderPath[0], "batch.pdf", "A", null, "B", "A", null));

            Assert.Empty(TestFiles.Names(config.WatcherFolderPath[0]));
            Assert.Equal(4, TestFiles.PageCount(Path.Combine(config.DestinationFolderPath, "A.pdf")));
            Assert.Equal(1, TestFiles.PageCount(Path.Combine(config.DestinationFolderPath, "B.pdf")));
            Assert.Empty(TestFiles.Names(config.ErrorFolderPath));

            config = TestFiles.NewConfiguration();
            config.AdvancedSplit = true;
            config.AcceptIdenticalBarCodes = true;
            // Forcing identical barcodes splits the same five pages into A 2, B 1 and 2 error
            // pages: one A run is not merged and goes to the error folder.
            config.ForceIdenticalBarcodes = true;
            TestFiles.Process(config, TestFiles.Pdf(config.WatcherFolderPath[0], "batch.pdf", "A", null, "B", "A", null));

            Assert.Equal(2, TestFiles.PageCount(Path.Combine(config.DestinationFolderPath, "A.pdf")));
            Assert.Equal(1, TestFiles.PageCount(Path.Combine(config.DestinationFolderPath, "B.pdf")));
            Assert.Equal(new[] { "No_Barcode_0.pdf" }, TestFiles.Names(config.ErrorFolderPath));
            Assert.Equal(2, TestFiles.PageCount(Path.Combine(config.ErrorFolderPath, "No_Barcode_0.pdf")));
        }

        [Theory]
        [InlineData("OverwriteTargetDuplicates", "A.pdf", "")]
        [InlineData("TargetDuplicatesWithID", "A.pdf A_0.pdf", "")]
        [InlineData("OverwriteErrorDups", "A.pdf", "A.pdf")]
        [InlineData("ErrorDuplicatesID", "A.pdf", "Duplicate_0.pdf")]
        [InlineData("", "A.pdf", "A.pdf")]
        public void PdfNameClashFollowsTheDuplicateSetting(string setting, string destination, string error)
        {
            TestFiles.ResetSettings();
            ConfigurationData config = TestFiles.NewConfiguration();
            config.SplitSinglePages = true;
            // The property is set by name through reflection, so each first InlineData value must
            // name a bool property of ConfigurationData; an empty value keeps the defaults, which
            // behave like OverwriteErrorDups.
            if (setting != "")
                typeof(ConfigurationData).GetProperty(setting).SetValue(config, true);
            // The existing A.pdf has two pages, so the final page count shows whether it was
            // overwritten (1 page) or kept (2 pages).
            TestFiles.Pdf(config.DestinationFolderPath, "A.pdf", null, null);
            TestFiles.Process(config, TestFiles.Pdf(config.WatcherFolderPath[0], "batch.pdf", "A"));

            Assert.Equal(destination, string.Join(" ", TestFiles.Names(config.DestinationFolderPath)));
            Assert.Equal(error, string.Join(" ", TestFiles.Names(config.ErrorFolderPath)));
            Assert.Equal(setting == "OverwriteTargetDuplicates" ? 1 : 2, TestFiles.PageCount(Path.Combine(config.DestinationFolderPath, "A.pdf")));
        }

        [Fact]
        public void ImageNameClashIsRefusedUnlessDuplicatesAreIgnored()
        {
            TestFiles.ResetSettings();
            ConfigurationData config = TestFiles.NewConfiguration();
            // An existing A.png without IgnoreDuplicates sends the new image to the error folder
            // as Duplicate_0.png and keeps the old content.
            File.WriteAllText(Path.Combine(config.DestinationFolderPath, "A.png"), "older");
            TestFiles.Process(config, TestFiles.Image(config.WatcherFolderPath[0], "scan.png", "A"));
            Assert.Equal(new[] { "Duplicate_0.png" }, TestFiles.Names(config.ErrorFolderPath));
            Assert.Equal("older", File.ReadAllText(Path.Combine(config.DestinationFolderPath, "A.png")));

            // With IgnoreDuplicates on, the second image replaces A.png and leaves the watcher
            // folder empty.
            config.IgnoreDuplicates = true;
            TestFiles.Process(config, TestFiles.Image(config.WatcherFolderPath[0], "scan.png", "A"));
            Assert.Empty(TestFiles.Names(config.WatcherFolderPath[0]));
            Assert.NotEqual("older", File.ReadAllText(Path.Combine(config.DestinationFolderPath, "A.png")));
        }

        [Fact]
        public void ExternalProgramIsToldTheSourceAndTheDestination()
        {
            TestFiles.ResetSettings();
            ConfigurationData config = TestFiles.NewConfiguration();
            string output = Path.Combine(TestFiles.NewFolder(), "arguments.txt");
            config.StartApplication = true;
            // TestFiles.ArgumentRecorder supplies a program that writes the arguments it gets into
            // output.
            config.StartApplicationPath = TestFiles.ArgumentRecorder(TestFiles.NewFolder(), output);

            // The program writes more than a pipe holds; the service must not wait on it forever.
            string file = TestFiles.Image(config.WatcherFolderPath[0], "blank.png", null);
            Assert.True(TestFiles.EndsWithin(30, () => TestFiles.Process(config, file)));
            // The source is the path the image had in the watcher folder, and the destination is
            // where it was moved, here the error folder.
            Assert.Equal("-result=error -source=" + file + " -destination=" + Path.Combine(config.ErrorFolderPath, "No_Barcode_0.png"), File.ReadAllText(output).Trim());

            file = TestFiles.Image(config.WatcherFolderPath[0], "scan.png", "A");
            Assert.True(TestFiles.EndsWithin(30, () => TestFiles.Process(config, file)));
            Assert.Equal("-result=success -source=" + file + " -destination=" + Path.Combine(config.DestinationFolderPath, "A.png"), File.ReadAllText(output).Trim());
        }
    }
}
