using System;
using System.Collections.Generic;
using System.Linq;
using System.IO;
using System.Xml.Serialization;
using System.Xml;

namespace WatcherService.Common
{
    /// <summary>
    /// Every operation rereads AnalyserConfig.xml and rewrites it in full, so the file is the
    /// source of truth and the last save wins.
    /// </summary>
    public class ConfigurationReader
    {
        #region Class Fields

        /// <summary>
        /// The file sits under CommonApplicationData, which every user and the service on the
        /// machine share. It must stay inside configPath, because AddConfigurationData creates only
        /// that folder before saving.
        /// </summary>
        internal string configFilePath = Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData) +
                                         @"\Keil IT\BarcodeOCR\AnalyserConfig.xml";

        internal static string configPath = Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData) +
                                            @"\Keil IT\BarcodeOCR\";

        #endregion

        #region ConfigurationData

        /// <summary>
        /// This list is static and shared by every instance. Only reading an existing file assigns
        /// it. Add, edit and delete save without updating it, and a missing file returns an empty
        /// list while leaving it unchanged.
        /// </summary>
        private static List<ConfigurationData> _configDataList;

        /// <summary>
        /// A list of configuration data objects filled from the our configurations xml file at system startup.
        /// It contains the values of the last saved configurations.
        /// </summary>
        public static List<ConfigurationData> ConfigDataList
        {
            get { return _configDataList; }
            set { _configDataList = value; }
        }

        #endregion

        #region XML

        /// <summary>
        /// Converts /Serializes the supplied object to XML
        /// </summary>
        /// <typeparam name="T">The type of the object being serialized</typeparam>
        /// <param name="objectTobeSerialized">The object instance that needs to be serialized</param>
        /// <returns>The serialized XML object as string</returns>
        private static string SerializeToXML<T>(T objectTobeSerialized)
        {
            // The object is written to memory and read back with MoveToContent and ReadOuterXml,
            // which returns only the root element without the XML declaration. Serialize leaves
            // the stream at its end, so the position must go back to 0 first, or the reader finds
            // no content.
            string xmlOfObject = string.Empty;
            XmlSerializer xmlSerializer = null;
            MemoryStream memoryStream = null;
            XmlTextReader xmlTextReader = null;
            try
            {
                //Create an instance of the XmlSerilizer specifying type.
                xmlSerializer = new XmlSerializer(typeof(T));

                //A memory stream to hold the serialized XML
                memoryStream = new MemoryStream();

                //Serializes the object to memory stream 
                xmlSerializer.Serialize(memoryStream, objectTobeSerialized);

                //Reset the position of the memory stream reader to the origin
                memoryStream.Position = 0;

                //The reader that reads the XML from the memory stream
                xmlTextReader = new XmlTextReader(memoryStream);

                //Reposition the reader to the content
                xmlTextReader.MoveToContent();

                //Fill the string with the XML
                xmlOfObject = xmlTextReader.ReadOuterXml();
            }
            finally
            {
                xmlSerializer = null;

                if (memoryStream != null)
                    memoryStream.Close();

                if (xmlTextReader != null)
                    xmlTextReader.Close();
            }

            return xmlOfObject;
        }

        /// <summary>
        /// To De-serialize the XML string to an object of type T
        /// </summary>
        /// <typeparam name="T">The type of the object instance to be de-serialized from stream</typeparam>
        /// <param name="reader">The XML reader from which object has to be de-serialized</param>
        /// <returns>De-serialized type T object</returns>
        private static T DeSerializeFromXML<T>(System.Xml.XmlReader reader)
        {
            //Create an instance of XML serializer with specific type 
            XmlSerializer xmlSerializer = new XmlSerializer(typeof(T));

            // Malformed content makes XmlSerializer throw InvalidOperationException.
            // LoadConfigurationData's catch logs it and rethrows it.
            T returnValue = default(T);

            try
            {
                returnValue = (T)xmlSerializer.Deserialize(reader);
            }
            finally
            {
                xmlSerializer = null;
            }

            return returnValue;
        }

        #endregion

        #region CRUD Operations

        #region AddConfigurationData

        /// <summary>
        /// To add new configuration.
        /// </summary>
        /// <param name="configData"></param>
        public void AddConfigurationData(ConfigurationData configData)
        {
            // Validation runs before the file is read, so invalid input throws without touching
            // the file.
            ValidateConfigurationData(configData);
            List<ConfigurationData> configDataList = LoadConfigurationData();
            //create a new guid for the new config data.
            configData.ConfigurationGuid = Guid.NewGuid();
            // The new entry goes last. The saved order is the list order, and edit keeps it.
            configDataList.Add(configData);

              // Save writes the whole list over the previous file. Only add creates the folder;
              // edit and delete can only find an entry in a file that already exists.
              string xmlString = SerializeToXML(configDataList);
              XmlDocument xmlDoc = new XmlDocument();
              xmlDoc.LoadXml(xmlString);
              if (!Directory.Exists(configPath))
              {
                  Directory.CreateDirectory(configPath);
              }
              xmlDoc.Save(configFilePath);
        }

        #endregion

        #region DeleteConfigurationData

        /// <summary>
        /// To delete a configuration
        /// </summary>
        /// <param name="configGuid"></param>
        public void DeleteConfigurationData(Guid configGuid)
        {
            if (configGuid == Guid.Empty)
                throw new ApplicationException("The configuration data is not valid.");

            List<ConfigurationData> configDataList = LoadConfigurationData();

            // Find returns only the first match. If two entries shared a guid, one delete would
            // remove just the first.
            ConfigurationData holdConfigData = configDataList.Find(delegate(ConfigurationData config)
            {
                return (config.ConfigurationGuid == configGuid);
            });
            if (holdConfigData != null)
                configDataList.Remove(holdConfigData);
            else
                throw new ApplicationException("There is no such configuration to delete.");

            //save the serialized xml.
            string xmlString = SerializeToXML(configDataList);
            XmlDocument xmlDoc = new XmlDocument();
            xmlDoc.LoadXml(xmlString);
            xmlDoc.Save(configFilePath); //saved
        }

        #endregion

        #region EditConfigurationData

        /// <summary>
        /// To Edit an existing configuration
        /// </summary>
        /// <param name="configData"></param>
        public void EditConfigurationData(ConfigurationData configData)
        {
            // This is checked before validation, so an unsaved configuration reports invalid data
            // rather than a missing folder.
            if (configData.ConfigurationGuid == Guid.Empty)
                throw new ApplicationException("The configuration data is not valid.");
            ValidateConfigurationData(configData);

            List<ConfigurationData> configDataList = LoadConfigurationData();
            int oldIndex;
            ConfigurationData holdConfigData = configDataList.Find(delegate(ConfigurationData config)
            {
                return (config.ConfigurationGuid == configData.ConfigurationGuid);
            });
            if (holdConfigData != null)
            {
                // Replacing at the same index keeps the order: with [A, B, C], editing B gives [A,
                // B', C].
                oldIndex = configDataList.IndexOf(holdConfigData);
                configDataList.Remove(holdConfigData); //Inserting at the old position.
                configDataList.Insert(oldIndex, configData);
            }
            else
                throw new ApplicationException("There is no such configuration to edit.");

            string xmlString = SerializeToXML(configDataList);
            XmlDocument xmlDoc = new XmlDocument();
            xmlDoc.LoadXml(xmlString);
            xmlDoc.Save(configFilePath);
        }

        #endregion

        #region LoadConfigurationData

        /// <summary>
        /// Loads all the configurations in a list.
        /// </summary>
        /// <returns></returns>
        public List<ConfigurationData> LoadConfigurationData()
        {
            XmlReader reader = null;
            try
            {
                Logger.WriteSuccessLog("Using configuration file " + configFilePath + ".");
              // A missing file yields an empty list, which lets the first add create the file.
              if (!File.Exists(configFilePath))
                        return new List<ConfigurationData>();
                 Logger.WriteSuccessLog("Reading configuration file.");
                
                reader = XmlReader.Create(configFilePath);
                List<ConfigurationData> settings = DeSerializeFromXML<List<ConfigurationData>>(reader);
                // Never returns null, so callers can always add to the result.
                if (settings == null)
                    settings = new List<ConfigurationData>();
                
                 _configDataList = settings;
                return settings;
            }
            catch (Exception)
            {
                // Thrown again: an empty list here would let add, edit and delete overwrite the
                // stored configurations.
                Logger.WriteSuccessLog("Unable to read the configuration file");
                throw;
            }
            finally
            {
                if (reader != null)
                    reader.Close();
            }
        }

        #endregion

        #region ValidateConfig

        /// <summary>
        /// To validate the config before saving
        /// </summary>
        /// <param name="configData"></param>
        private void ValidateConfigurationData(ConfigurationData configData)
        {
            // The checks run in this order, and the first one that fails decides the message.
            if (configData == null)
                throw new ApplicationException("There is no configuration data to save.");
            if (configData.WatcherFolderPath == null || configData.WatcherFolderPath.Count < 1)
                throw new ApplicationException("There is no Watcher folder path configured.");
            if (string.IsNullOrEmpty(configData.DestinationFolderPath))
                throw new ApplicationException("There is no destination folder path configured.");
            if (string.IsNullOrEmpty(configData.ErrorFolderPath))
                throw new ApplicationException("There is no error folder path configured.");
        }

        #endregion

        #endregion


    }
}
