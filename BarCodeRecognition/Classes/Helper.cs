using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Resources;
using ICSharpCode.SharpZipLib.Zip;
using WatcherService.Common;

namespace BarCodeRecognition.Classes {
    /// <summary>
    /// State the manager's window and wizard pages share: the licence, the loaded configurations,
    /// the configuration the wizard fills, the UI language and the settings archive.
    /// </summary>
    public static class Helper {
        public static LicenseHelper lic;

        public static List<ConfigurationData> ConfigDataList;

        /// <summary>
        /// The configuration the wizard pages write into; a new one, or the one being edited.
        /// </summary>
        public static ConfigurationData newConfiguration;

        private static readonly ResourceManager strings = new ResourceManager("BarCodeRecognition.Resources.Language", typeof(Helper).Assembly);

        private static readonly string languageFile = Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData) +
                                                      @"\Keil IT\BarcodeOCR\Language.txt";

        /// <summary>
        /// The language chosen at start; a new choice takes effect when the manager restarts.
        /// </summary>
        private static readonly CultureInfo culture = new CultureInfo(File.Exists(languageFile) ? File.ReadAllText(languageFile).Trim() : "de");

        /// <summary>
        /// The UI text for the key in the chosen language; German serves where no other is held.
        /// </summary>
        public static string languageString(string key) {
            return strings.GetString(key, culture);
        }

        public static void setNewLanguage(string language) {
            Directory.CreateDirectory(Path.GetDirectoryName(languageFile));
            File.WriteAllText(languageFile, language);
        }

        public static void createZip(string folder, string zipFile) {
            new FastZip().CreateZip(zipFile, folder, true, null);
        }

        public static void unpackZip(string zipFile, string folder) {
            new FastZip().ExtractZip(zipFile, folder, null);
        }
    }
}
