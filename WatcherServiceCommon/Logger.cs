using System;
using System.Xml;
using System.IO;

namespace WatcherService.Common
{
	public class Logger
	{
		public static void WriteSuccessLog(string message)
		{
			WriteSuccessLog(null, message);
		}

		public static void WriteSuccessLog(ConfigurationData configData, string message)
		{
			WriteLog("SuccessLog", configData, null, message);
		}

		public static void WriteErrorLog(ConfigurationData configData, string fileName, string message)
		{
			WriteLog("ErrorLog", configData, fileName ?? string.Empty, message);
		}

		/// <summary>
		/// Writes an entry at the top of SuccessLog.xml or ErrorLog.xml; fileName is written only
		/// where it is given.
		/// </summary>
		private static void WriteLog(string logName, ConfigurationData configData, string fileName, string message)
		{
			try
			{
				string configname = configData == null ? string.Empty : configData.ConfigurationName;
				string m_SuccessLogFile = Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData) +
																@"\Keil IT\BarcodeOCR\" + logName + ".xml";
		

				XmlDocument xmldoc = new XmlDocument();
				xmldoc.XmlResolver = null;
				if (!File.Exists(m_SuccessLogFile))
				{
					xmldoc.AppendChild(xmldoc.CreateProcessingInstruction(
						"xml-stylesheet", "type='text/xsl' href='" + logName + "Style.xsl'"));
					xmldoc.AppendChild(xmldoc.CreateElement("Details"));
				}
				else
				{
					 xmldoc.Load(m_SuccessLogFile);
				}

				if (xmldoc.DocumentElement == null)
				{
					 xmldoc.AppendChild(xmldoc.CreateElement("Details"));
				}
				//create the detail node
				XmlNode detailNode = xmldoc.CreateNode(XmlNodeType.Element, "Detail", "");

				//add datetime node
				XmlElement dateTimeNode = xmldoc.CreateElement("DateTime");
				dateTimeNode.AppendChild(xmldoc.CreateCDataSection(DateTime.Now.ToString()));
				detailNode.AppendChild(dateTimeNode);

				//Add the configuration name node
				dateTimeNode = xmldoc.CreateElement("ConfigurationName");
				dateTimeNode.AppendChild(xmldoc.CreateCDataSection(configname));
				detailNode.AppendChild(dateTimeNode);

				//add the file name node
				if (fileName != null)
				{
					dateTimeNode = xmldoc.CreateElement("FileName");
					dateTimeNode.AppendChild(xmldoc.CreateCDataSection(fileName));
					detailNode.AppendChild(dateTimeNode);
				}

				//add description node
				dateTimeNode = xmldoc.CreateElement("Description");
				dateTimeNode.AppendChild(xmldoc.CreateCDataSection(message));
				detailNode.AppendChild(dateTimeNode);

				//add the detail node as the first child
				if (xmldoc.DocumentElement.FirstChild == null)
				{
					 xmldoc.DocumentElement.AppendChild(detailNode);
				}
				else
				{
					 xmldoc.DocumentElement.PrependChild(detailNode);
				}

				//save the file
				 xmldoc.Save(m_SuccessLogFile);

			}
			catch (Exception ex)
			{
				System.Diagnostics.EventLog.WriteEntry("BarCodeRecongnitionService", ex.ToString(), System.Diagnostics.EventLogEntryType.Error);
			}

		}
	}
}
