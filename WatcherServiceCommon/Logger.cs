/*
 * Appends log entries to XML files in the common application data folder. The public success and
 * error methods pass a log name to WriteLog, which loads or creates the file, builds a Detail
 * element and saves the file again. New entries go before existing ones, so each file lists the
 * newest entry first. Any failure while writing goes to the Windows event log instead of reaching
 * the caller.
 */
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
			// Error entries always get a FileName element, empty when no name is given; success
			// entries pass null and get none.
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
				// A missing configuration is logged with an empty name.
				string configname = configData == null ? string.Empty : configData.ConfigurationName;
				string logFile = Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData) +
																@"\Keil IT\BarcodeOCR\" + logName + ".xml";
		

				XmlDocument xmldoc = new XmlDocument();
				// With no resolver, loading does not fetch external resources referenced from the
				// file.
				xmldoc.XmlResolver = null;
				if (!File.Exists(logFile))
				{
					// A new file gets a stylesheet instruction named after the log, for example
					// ErrorLogStyle.xsl, and an empty Details root.
					xmldoc.AppendChild(xmldoc.CreateProcessingInstruction(
						"xml-stylesheet", "type='text/xsl' href='" + logName + "Style.xsl'"));
					xmldoc.AppendChild(xmldoc.CreateElement("Details"));
				}
				else
				{
					 xmldoc.Load(logFile);
				}

				if (xmldoc.DocumentElement == null)
				{
					 xmldoc.AppendChild(xmldoc.CreateElement("Details"));
				}
				//create the detail node
				XmlNode detailNode = xmldoc.CreateNode(XmlNodeType.Element, "Detail", "");

				//add datetime node
				XmlElement element = xmldoc.CreateElement("DateTime");
				// The timestamp uses the current culture's default format.
				element.AppendChild(xmldoc.CreateCDataSection(DateTime.Now.ToString()));
				detailNode.AppendChild(element);

				//Add the configuration name node
				element = xmldoc.CreateElement("ConfigurationName");
				element.AppendChild(xmldoc.CreateCDataSection(configname));
				detailNode.AppendChild(element);

				//add the file name node
				if (fileName != null)
				{
					element = xmldoc.CreateElement("FileName");
					element.AppendChild(xmldoc.CreateCDataSection(fileName));
					detailNode.AppendChild(element);
				}

				//add description node
				element = xmldoc.CreateElement("Description");
				// CDATA keeps markup characters in the message from being read as XML.
				element.AppendChild(xmldoc.CreateCDataSection(message));
				detailNode.AppendChild(element);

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
				 xmldoc.Save(logFile);

			}
			catch (Exception ex)
			{
				System.Diagnostics.EventLog.WriteEntry("BarCodeRecongnitionService", ex.ToString(), System.Diagnostics.EventLogEntryType.Error);
			}

		}
	}
}
