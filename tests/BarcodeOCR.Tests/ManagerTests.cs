/*
 * Drives the manager window Main and its dialogs by reflection: Ui.Call invokes private handlers
 * by name, and Ui.Field reads or sets private controls. A dialog that a handler opens is answered
 * by a callback registered beforehand with Ui.Answer, Ui.AnswerMessageBox or Ui.AnswerFileDialog.
 * Message boxes add their texts to a list, in the form caption, colon, text. Results are checked
 * both in Main's list and in the settings file, which a separate ConfigurationReader reads back.
 * Each test starts from reset settings and a test licence, and Dispose drops any answers left
 * unused.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.ServiceProcess;
using System.Windows.Forms;
using BarCodeRecognition;
using BarCodeRecognition.Classes;
using BarCodeRecognition.UI;
using BarCodeRecognition.UI.Wizard;
using DeployLX.Licensing.v4;
using WatcherService.Common;
using Xunit;

namespace BarcodeOCR.Tests
{
    /// <summary>
    /// The manager's jobs, behind its licence check: Helper.lic holds a licence the test made.
    /// </summary>
    public class ManagerTests : IDisposable
    {
        /// <summary>
        /// xUnit builds a new instance for each test, so every test gets its own Main.
        /// </summary>
        private readonly Main main;
        /// <summary>
        /// Reads the same settings file that Main and the wizard write, so the assertions check
        /// what was actually saved.
        /// </summary>
        private readonly ConfigurationReader reader = new ConfigurationReader();

        public ManagerTests()
        {
            TestFiles.ResetSettings();
            // Main_Load is never run here, because against the licence stub it throws (see
            // StartStopsAtTheLicenceCheck), so the licence goes into Helper.lic directly.
            Helper.lic = TestFiles.LicensedHelper();
            main = new Main();
            // Main_Load makes the service controller after the licence check.
            typeof(Main).GetField("_docWatchServiceController", BindingFlags.NonPublic | BindingFlags.Instance).SetValue(main, new ServiceController("BarcodeOCR"));
            // The list's handle exists once the window shows; its selection needs it.
            GC.KeepAlive(List.Handle);
        }

        /// <summary>
        /// Answers are dropped before the form is disposed, so one that this test registered but
        /// never used cannot answer a dialog in a later test.
        /// </summary>
        public void Dispose()
        {
            Ui.ForgetAnswers();
            main.Dispose();
        }

        /// <summary>
        /// Fetched from Main's private field on every use instead of being cached.
        /// </summary>
        private ListView List
        {
            get { return Ui.Field<ListView>(main, "lvConfigurations"); }
        }

        /// <summary>
        /// Each click should advance one page. A page that refuses its input keeps the wizard where
        /// it is, as WizardRefusesIncompleteOrConflictingFolders counts.
        /// </summary>
        private static void Next(ConfigurationWindow window, int times)
        {
            for (int i = 0; i < times; i++)
                Ui.Field<Button>(window, "btnNext").PerformClick();
        }

        [Fact]
        public void StartStopsAtTheLicenceCheck()
        {
            // Assert.Throws demands the exact type, so Ui.Call has to surface the handler's own
            // NoLicenseException rather than a reflection wrapper around it.
            Assert.Throws<NoLicenseException>(() => Ui.Call(main, "Main_Load", null, EventArgs.Empty));
        }

        [Fact]
        public void WizardAddsAConfigurationThatMainLists()
        {
            ConfigurationData folders = TestFiles.NewConfiguration();
            // Registered before the add handler opens the wizard. The callback fills pages 0 to 6,
            // one per Next, and then clicks Finish.
            Ui.Answer<ConfigurationWindow>(window =>
            {
                MasterPage[] pages = Ui.Field<MasterPage[]>(window, "pages");
                Ui.Field<TextBox>(pages[0], "txtName").Text = "Invoices";
                Next(window, 1);
                Ui.Field<TextBox>(pages[1], "txtAddWatcherFolder").Text = folders.WatcherFolderPath[0];
                // The watcher path takes effect through the add handler, which moves the text
                // box's path into the page's folder list (lvFolderToWatch); the destination and
                // error boxes are read as typed.
                Ui.Call(pages[1], "btnAddButton_Click", null, null);
                Ui.Field<TextBox>(pages[1], "txtDestinationFolder").Text = folders.DestinationFolderPath;
                Ui.Field<TextBox>(pages[1], "txtErrorFolder").Text = folders.ErrorFolderPath;
                Next(window, 1);
                Ui.Field<CheckBox>(pages[2], "cbCode128").Checked = true;
                Next(window, 1);
                Ui.Field<TextBox>(pages[3], "txtFilter").Text = "INV*";
                Next(window, 1);
                // The saved orientations are expected to be Up and Left, so Up is on without being
                // set here, and the third box adds Left.
                Ui.Field<CheckBox[]>(pages[4], "cbOrientation")[2].Checked = true;
                Next(window, 1);
                Ui.Field<CheckBox>(pages[5], "cbAdvancedSplit").Checked = true;
                Next(window, 1);
                Ui.Field<CheckBox>(pages[6], "cbPrepend").Checked = true;
                Ui.Field<TextBox>(pages[6], "txtPrepend").Text = "%YEAR%_";
                Next(window, 1);
                Ui.Field<Button>(window, "btnFinish").PerformClick();
            });
            // Opens the wizard as a dialog; the callback registered above runs inside it and
            // closes it with Finish.
            Ui.Call(main, "btnAddConfiguration_Click", null, EventArgs.Empty);

            Assert.Equal("Invoices", List.Items.Cast<ListViewItem>().Single().Text);
            ConfigurationData saved = reader.LoadConfigurationData().Single();
            Assert.Equal("Invoices", saved.ConfigurationName);
            Assert.Equal(folders.WatcherFolderPath[0], saved.WatcherFolderPath.Cast<string>().Single());
            Assert.Equal(folders.DestinationFolderPath, saved.DestinationFolderPath);
            Assert.Equal(folders.ErrorFolderPath, saved.ErrorFolderPath);
            Assert.Equal(new[] { "Code128" }, saved.BarCodeType.Cast<string>());
            Assert.Equal("INV*", saved.Filter);
            Assert.Equal(new[] { "Up", "Left" }, saved.Orientation.Cast<string>());
            // Quiet zone, single-page split and moving duplicates were never touched in the
            // wizard, so these three asserts pin its defaults.
            Assert.Equal("Normal", saved.ReadQuietzone);
            Assert.True(saved.AdvancedSplit);
            Assert.False(saved.SplitSinglePages);
            Assert.True(saved.Prepend);
            Assert.Equal("%YEAR%_", saved.PrependText);
            Assert.True(saved.MoveDuplicatesFromTargetToError);
        }

        [Fact]
        public void WizardEditsAConfigurationInPlace()
        {
            // Two saved entries, so the edit must land on the selected second one and leave the
            // order unchanged.
            reader.AddConfigurationData(TestFiles.NewConfiguration("First"));
            ConfigurationData second = TestFiles.NewConfiguration("Second");
            second.Filter = "PO*";
            second.Prepend = true;
            second.PrependText = "X_";
            // These values sit on pages the callback leaves alone, so the final asserts check that
            // an edit keeps them.
            second.SkipBarcodePages = true;
            second.Orientation.Add("Right");
            second.TresholdEnabled = true;
            second.Treshold = 100;
            second.TresholdCount = 4;
            second.TresholdStep = 10;
            reader.AddConfigurationData(second);
            // Fills the list from the file; selecting an item relies on the handle created in the
            // constructor.
            Ui.Call(main, "LoadConfiguration");
            List.Items[1].Selected = true;

            // Set inside the dialog and asserted after it returns, so the wizard's display of the
            // stored values is checked without asserting inside the callback.
            string shownName = null, shownFilter = null;
            Ui.Answer<ConfigurationWindow>(window =>
            {
                MasterPage[] pages = Ui.Field<MasterPage[]>(window, "pages");
                shownName = Ui.Field<TextBox>(pages[0], "txtName").Text;
                shownFilter = Ui.Field<TextBox>(pages[3], "txtFilter").Text;
                Ui.Field<TextBox>(pages[0], "txtName").Text = "Second edited";
                // Seven clicks lead from page 0 to page 7; the pages in between accept the stored
                // values unchanged.
                Next(window, 7);
                Ui.Field<CheckBox>(pages[7], "cbInvert").Checked = true;
                Ui.Call(pages[7], "pictureBox1_Click", null, EventArgs.Empty);
                Ui.Call(pages[7], "pictureBox1_Click", null, EventArgs.Empty);
                // Invert ends unchecked and Sharp checked, and the saved BarCodeType gains only
                // Sharp, so page 7's options are saved from the boxes' final state.
                Ui.Field<CheckBox>(pages[7], "cbInvert").Checked = false;
                Ui.Field<CheckBox>(pages[7], "cbSharp").Checked = true;
                // The saved value is expected to be 3, so 2.6 is rounded to the nearest whole
                // number on save rather than cut to 2.
                Ui.Field<NumericUpDown>(pages[7], "nudFileProcessStartTime").Value = 2.6m;
                Ui.Field<Button>(window, "btnFinish").PerformClick();
            });
            Ui.Call(main, "btnEditConfiguration_Click", null, EventArgs.Empty);

            Assert.Equal("Second", shownName);
            Assert.Equal("PO*", shownFilter);
            List<ConfigurationData> loaded = reader.LoadConfigurationData();
            Assert.Equal(new[] { "First", "Second edited" }, loaded.Select(c => c.ConfigurationName));
            Assert.Equal(new[] { "First", "Second edited" }, List.Items.Cast<ListViewItem>().Select(i => i.Text));
            ConfigurationData edited = loaded[1];
            // The Guid is unchanged, so the edit replaced the entry in place instead of deleting
            // it and adding a new one.
            Assert.Equal(second.ConfigurationGuid, edited.ConfigurationGuid);
            Assert.Equal("PO*", edited.Filter);
            Assert.Equal("X_", edited.PrependText);
            Assert.True(edited.SkipBarcodePages);
            Assert.Equal(new[] { "Code128", "Sharp" }, edited.BarCodeType.Cast<string>());
            Assert.Equal(new[] { "Up", "Right" }, edited.Orientation.Cast<string>());
            Assert.Equal(new[] { 100, 4, 10 }, new[] { edited.Treshold, edited.TresholdCount, edited.TresholdStep });
            Assert.Equal(3, edited.FileProcessStartTime);
        }

        [Fact]
        public void WizardRefusesIncompleteOrConflictingFolders()
        {
            ConfigurationData other = TestFiles.NewConfiguration("Other");
            reader.AddConfigurationData(other);
            // The result is discarded; the call is made for its effect of refreshing
            // ConfigurationReader.ConfigDataList.
            reader.LoadConfigurationData();
            ConfigurationData folders = TestFiles.NewConfiguration();
            List<string> said = new List<string>();
            int pageAfterRefusals = 0, pageAfterValidFolders = 0;
            Ui.Answer<ConfigurationWindow>(window =>
            {
                MasterPage[] pages = Ui.Field<MasterPage[]>(window, "pages");
                Ui.Field<TextBox>(pages[0], "txtName").Text = "New";
                Next(window, 1);
                TextBox watcher = Ui.Field<TextBox>(pages[1], "txtAddWatcherFolder");
                TextBox destination = Ui.Field<TextBox>(pages[1], "txtDestinationFolder");
                Ui.Field<TextBox>(pages[1], "txtErrorFolder").Text = folders.ErrorFolderPath;
                // The new configuration's watcher folder is Other's own, which the last refusal
                // reports.
                watcher.Text = other.WatcherFolderPath[0];
                Ui.Call(pages[1], "btnAddButton_Click", null, null);

                // One answer per expected refusal. The four destinations tried in turn are empty,
                // a folder that does not exist, the watched folder itself, and finally a valid
                // one, which still fails on the shared watcher folder.
                Ui.AnswerMessageBox(said);
                Next(window, 1);
                destination.Text = Path.Combine(folders.DestinationFolderPath, "missing");
                Ui.AnswerMessageBox(said);
                Next(window, 1);
                destination.Text = other.WatcherFolderPath[0];
                Ui.AnswerMessageBox(said);
                Next(window, 1);
                destination.Text = folders.DestinationFolderPath;
                Ui.AnswerMessageBox(said);
                Next(window, 1);
                // current is zero-based, so adding 1 gives 2: the wizard stayed on the folders
                // page through all four refusals.
                pageAfterRefusals = Ui.Field<int>(window, "current") + 1;

                // Clearing the list removes Other's folder, so only valid folders remain and the
                // next click reaches page 3.
                Ui.Field<ListView>(pages[1], "lvFolderToWatch").Items.Clear();
                watcher.Text = folders.WatcherFolderPath[0];
                Ui.Call(pages[1], "btnAddButton_Click", null, null);
                Next(window, 1);
                pageAfterValidFolders = Ui.Field<int>(window, "current") + 1;
                window.Close();
            });
            // Opened directly rather than through Main, and closed without Finish, so nothing is
            // saved; the last assertion shows the file still holds only Other.
            new ConfigurationWindow().ShowDialog();

            Assert.Equal(new[]
            {
                "Ordner fehlt: Bitte wählen Sie einen Zielordner.",
                "Ordner nicht gefunden: Der Ordner " + Path.Combine(folders.DestinationFolderPath, "missing") + " existiert nicht.",
                "Ordner überschneiden sich: Ziel- und Fehlerordner dürfen nicht in einem überwachten Ordner liegen.",
                "Ordner bereits überwacht: Dieser Ordner wird bereits von einer anderen Konfiguration überwacht."
            }, said);
            Assert.Equal(2, pageAfterRefusals);
            Assert.Equal(3, pageAfterValidFolders);
            Assert.Equal(new[] { "Other" }, reader.LoadConfigurationData().Select(c => c.ConfigurationName));
        }

        [Fact]
        public void DeleteRemovesTheSelectedConfiguration()
        {
            reader.AddConfigurationData(TestFiles.NewConfiguration("Gone"));
            Ui.Call(main, "LoadConfiguration");
            // The confirmation box that the delete handler shows is its only message; its answer
            // is registered before the call.
            List.Items[0].Selected = true;
            List<string> said = new List<string>();
            Ui.AnswerMessageBox(said);
            Ui.Call(main, "btnDeleteConfiguration_Click", null, EventArgs.Empty);

            Assert.Equal(new[] { "Konfiguration gelöscht: Die Konfiguration wurde gelöscht." }, said);
            Assert.Empty(List.Items);
            Assert.Empty(reader.LoadConfigurationData());
        }

        [Fact]
        public void UnreadableConfigurationFileIsReportedAndKept()
        {
            string file = Path.Combine(TestFiles.SettingsFolder, "AnalyserConfig.xml");
            // Content that is not XML: loading must report it in one message, show nothing, and
            // leave the file exactly as written.
            File.WriteAllText(file, "damaged");
            List<string> said = new List<string>();
            Ui.AnswerMessageBox(said);
            Ui.Call(main, "LoadConfiguration");

            Assert.Single(said);
            Assert.Empty(List.Items);
            Assert.Equal("damaged", File.ReadAllText(file));
        }

        [Fact]
        public void LogsAreShownEntryByEntry()
        {
            ConfigurationData config = TestFiles.NewConfiguration("Invoices");
            // One success entry and one error entry. The success entry has no file path, so its
            // second column is expected to be empty.
            Logger.WriteSuccessLog(config, "Moved scan.pdf");
            Logger.WriteErrorLog(config, "/in/scan.pdf", "Unable to read barcode");
            List<string[]> rows = new List<string[]>();
            // Copies every row of the log window's list, all subitems included, then closes the
            // window so the handler returns.
            Action<frmLog> read = log =>
            {
                foreach (ListViewItem item in Ui.Field<ListView>(log, "lvLog").Items)
                    rows.Add(item.SubItems.Cast<ListViewItem.ListViewSubItem>().Select(s => s.Text).ToArray());
                log.Close();
            };
            // An answer is registered before each viewer call, since each opens its own log
            // window.
            Ui.Answer(read);
            Ui.Call(main, "erfolgslogToolStripMenuItem_Click", null, EventArgs.Empty);
            Ui.Answer(read);
            Ui.Call(main, "fehlerlogToolStripMenuItem_Click", null, EventArgs.Empty);

            // Skip(1) drops the first column, which the test does not check.
            Assert.Equal(new[] { "Invoices", "", "Moved scan.pdf" }, rows[0].Skip(1));
            Assert.Equal(new[] { "Invoices", "/in/scan.pdf", "Unable to read barcode" }, rows[1].Skip(1));

            // Without ErrorLog.xml, the error viewer shows an "empty" message instead of a window.
            File.Delete(Path.Combine(TestFiles.SettingsFolder, "ErrorLog.xml"));
            List<string> said = new List<string>();
            Ui.AnswerMessageBox(said);
            Ui.Call(main, "fehlerlogToolStripMenuItem_Click", null, EventArgs.Empty);
            Assert.Equal(new[] { "Logdatei: Die Logdatei ist leer." }, said);
        }

        [Fact]
        public void LogsAreKeptWhenTheServiceDoesNotStop()
        {
            // A null configuration is accepted when writing a log entry.
            Logger.WriteErrorLog(null, "/in/scan.pdf", "Unable to read barcode");
            List<string> said = new List<string>();
            // "Yes" confirms the deletion and "OK" closes the following error message, which the
            // test reads as said[1].
            Ui.AnswerMessageBox(said, "Yes", "OK");
            Ui.Call(main, "logfilesLöschenToolStripMenuItem_Click", null, EventArgs.Empty);

            // Mono's service controller throws where Windows would time out.
            Assert.Equal(": " + new NotImplementedException().Message, said[1]);
            // Stopping the service failed, so the log entries must still be there.
            Assert.Contains("Unable to read barcode", TestFiles.Log("ErrorLog.xml"));
        }

        [Fact]
        public void SettingsAreExportedAndImported()
        {
            ConfigurationData config = TestFiles.NewConfiguration("Exported");
            reader.AddConfigurationData(config);
            string zip = Path.Combine(TestFiles.NewFolder(), "settings.zip");
            // The save dialog is answered with a path in a new folder, so the export writes the
            // zip there.
            Ui.AnswerFileDialog(zip);
            Ui.Call(main, "exportToolStripMenuItem_Click", null, EventArgs.Empty);
            Assert.True(File.Exists(zip));

            string damaged = Path.Combine(TestFiles.NewFolder(), "damaged.zip");
            File.WriteAllText(damaged, "not an archive");
            List<string> said = new List<string>();
            Ui.AnswerFileDialog(damaged);
            // An import asks for confirmation first ("Yes"); a damaged archive then yields a
            // second message and leaves the stored configuration as it was.
            Ui.AnswerMessageBox(said, "Yes", "OK");
            Ui.Call(main, "importToolStripMenuItem_Click", null, EventArgs.Empty);
            Assert.Equal(2, said.Count);
            Assert.Equal(new[] { "Exported" }, reader.LoadConfigurationData().Select(c => c.ConfigurationName));

            // Deleting first makes the entry seen after the import come from the archive alone.
            reader.DeleteConfigurationData(config.ConfigurationGuid);
            said.Clear();
            Ui.AnswerFileDialog(zip);
            Ui.AnswerMessageBox(said, "Yes", "OK");
            Ui.Call(main, "importToolStripMenuItem_Click", null, EventArgs.Empty);

            // The service is started again after the import; Mono's service controller throws.
            Assert.Equal(": " + new NotImplementedException().Message, said[1]);
            Assert.Equal(new[] { "Exported" }, reader.LoadConfigurationData().Select(c => c.ConfigurationName));
            Assert.Equal(new[] { "Exported" }, List.Items.Cast<ListViewItem>().Select(i => i.Text));
        }

        [Fact]
        public void AboutShowsProductVersionAndLicence()
        {
            string shown = null;
            Ui.Answer<About>(about =>
            {
                // Joins the texts of Main's About window's direct child controls, one per line, in
                // control order.
                shown = string.Join("\n", about.Controls.Cast<Control>().Select(c => c.Text));
                about.Close();
            });
            Ui.Call(main, "aboutToolStripMenuItem_Click", null, EventArgs.Empty);

            Assert.StartsWith("BarcodeOCR\nVersion ", shown);
            Assert.Contains("Not licensed.", shown);
        }
    }
}
