/*
 * Tests the configuration store and the Encryption helper through their public calls only. The two
 * store tests start from TestFiles.ResetSettings, drive ConfigurationReader's add, edit, delete
 * and load, and check both the returned lists and the AnalyserConfig.xml file in
 * TestFiles.SettingsFolder. The encryption test needs no settings folder, since it only
 * round-trips one string through Encrypt and DeCrypt.
 */
using System;
using System.Collections.Generic;
using System.IO;
using WatcherService.Common;
using Xunit;

namespace BarcodeOCR.Tests
{
    public class ConfigurationReaderTests
    {
        [Fact]
        public void AddEditDeleteAndLoadKeepTheConfigurationFile()
        {
            TestFiles.ResetSettings();
            ConfigurationReader reader = new ConfigurationReader();
            Assert.Empty(reader.LoadConfigurationData());

            ConfigurationData first = TestFiles.NewConfiguration("First");
            ConfigurationData second = TestFiles.NewConfiguration("Second");
            reader.AddConfigurationData(first);
            reader.AddConfigurationData(second);
            // Add assigns the Guid to the very object passed in, because the test reads it back
            // from that instance; the later edit and delete key on it.
            Assert.NotEqual(Guid.Empty, first.ConfigurationGuid);
            Assert.True(File.Exists(Path.Combine(TestFiles.SettingsFolder, "AnalyserConfig.xml")));

            first.ConfigurationName = "First edited";
            first.Filter = "INV*|PO?";
            reader.EditConfigurationData(first);
            List<ConfigurationData> loaded = reader.LoadConfigurationData();
            // The edited entry is still first, so an edit replaces the entry where it stands
            // rather than appending a new one.
            Assert.Equal(new[] { "First edited", "Second" }, loaded.ConvertAll(c => c.ConfigurationName).ToArray());
            Assert.Equal("INV*|PO?", loaded[0].Filter);
            Assert.Equal(first.WatcherFolderPath[0], loaded[0].WatcherFolderPath[0]);
            // Assert.Same checks reference identity: load publishes the list it returns as the
            // static ConfigDataList, not a copy of it.
            Assert.Same(loaded, ConfigurationReader.ConfigDataList);

            reader.DeleteConfigurationData(first.ConfigurationGuid);
            loaded = reader.LoadConfigurationData();
            Assert.Single(loaded);
            Assert.Equal(second.ConfigurationGuid, loaded[0].ConfigurationGuid);
        }

        [Fact]
        public void IncompleteOrUnknownConfigurationsAreRefused()
        {
            TestFiles.ResetSettings();
            ConfigurationReader reader = new ConfigurationReader();

            // Each case breaks one field of an otherwise complete configuration, so exactly one
            // message is tested at a time; an empty string and null both count as missing.
            Assert.Equal("There is no configuration data to save.", Assert.Throws<ApplicationException>(() => reader.AddConfigurationData(null)).Message);
            ConfigurationData noWatcher = TestFiles.NewConfiguration();
            noWatcher.WatcherFolderPath.Clear();
            Assert.Equal("There is no Watcher folder path configured.", Assert.Throws<ApplicationException>(() => reader.AddConfigurationData(noWatcher)).Message);
            ConfigurationData noDestination = TestFiles.NewConfiguration();
            noDestination.DestinationFolderPath = "";
            Assert.Equal("There is no destination folder path configured.", Assert.Throws<ApplicationException>(() => reader.AddConfigurationData(noDestination)).Message);
            ConfigurationData noError = TestFiles.NewConfiguration();
            noError.ErrorFolderPath = null;
            Assert.Equal("There is no error folder path configured.", Assert.Throws<ApplicationException>(() => reader.AddConfigurationData(noError)).Message);

            ConfigurationData unsaved = TestFiles.NewConfiguration();
            // A Guid.Empty key gives "not valid", while a non-empty key that was never saved gives
            // "no such configuration"; delete keeps the same two cases.
            Assert.Equal("The configuration data is not valid.", Assert.Throws<ApplicationException>(() => reader.EditConfigurationData(unsaved)).Message);
            unsaved.ConfigurationGuid = Guid.NewGuid();
            Assert.Equal("There is no such configuration to edit.", Assert.Throws<ApplicationException>(() => reader.EditConfigurationData(unsaved)).Message);
            Assert.Equal("The configuration data is not valid.", Assert.Throws<ApplicationException>(() => reader.DeleteConfigurationData(Guid.Empty)).Message);
            Assert.Equal("There is no such configuration to delete.", Assert.Throws<ApplicationException>(() => reader.DeleteConfigurationData(Guid.NewGuid())).Message);

            reader.AddConfigurationData(TestFiles.NewConfiguration("Kept"));
            string file = Path.Combine(TestFiles.SettingsFolder, "AnalyserConfig.xml");
            // The first 200 characters no longer parse as XML; Substring throws if the saved file
            // is shorter. The assertions then require the failed add to leave the damaged text
            // exactly as it was.
            File.WriteAllText(file, File.ReadAllText(file).Substring(0, 200));
            string damaged = File.ReadAllText(file);
            Assert.ThrowsAny<Exception>(() => reader.AddConfigurationData(TestFiles.NewConfiguration("New")));
            Assert.Equal(damaged, File.ReadAllText(file));
        }

        [Fact]
        public void EncryptedValuesComeBackWholeAndHideRepeatedText()
        {
            // Non-ASCII letters test multi-byte characters in the round trip, and the tail of 64
            // identical characters supplies repeated text.
            string value = "Grüße aus Köln " + new string('x', 64);
            string encrypted = Encryption.Encrypt(value);

            Assert.Equal(value, Encryption.DeCrypt(encrypted));
            // A second encryption of the same value gives different output, so Encrypt's result is
            // not fixed by the value alone.
            Assert.NotEqual(encrypted, Encryption.Encrypt(value));
            byte[] bytes = Convert.FromBase64String(encrypted);
            // Two adjacent 8-byte slices, starting 32 and 24 bytes from the end: for a 120-byte
            // output these are bytes 88 to 95 and 96 to 103. They must differ even though the
            // value ends in repeated characters.
            Assert.NotEqual(Convert.ToBase64String(bytes, bytes.Length - 32, 8), Convert.ToBase64String(bytes, bytes.Length - 24, 8));
        }
    }
}
