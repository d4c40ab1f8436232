using System;
using System.Drawing;
using System.Windows.Forms;
using System.Xml;
using BarCodeRecognition.Classes;

namespace BarCodeRecognition {
    /// <summary>
    /// Shows the entries of a log in the settings folder (SuccessLog.xml or ErrorLog.xml), newest
    /// first as they are written.
    /// </summary>
    public class frmLog : Form {
        private readonly ListView lvLog;

        public frmLog(string logFileName) {
            lvLog = new ListView { Dock = DockStyle.Fill, View = View.Details, FullRowSelect = true };
            lvLog.Columns.Add(Helper.languageString("logDate"), 130);
            lvLog.Columns.Add(Helper.languageString("logConfiguration"), 130);
            lvLog.Columns.Add(Helper.languageString("logFile"), 200);
            lvLog.Columns.Add(Helper.languageString("logDescription"), 500);
            Controls.Add(lvLog);
            ClientSize = new Size(980, 500);
            Font = new Font("Verdana", 8.25F);
            StartPosition = FormStartPosition.CenterParent;
            Text = logFileName;

            XmlDocument log = new XmlDocument();
            log.XmlResolver = null;
            log.Load(Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData) + @"\Keil IT\BarcodeOCR\" + logFileName);
            foreach(XmlNode detail in log.SelectNodes("/Details/Detail")) {
                lvLog.Items.Add(new ListViewItem(new string[] {
                    detail["DateTime"]?.InnerText, detail["ConfigurationName"]?.InnerText,
                    detail["FileName"]?.InnerText, detail["Description"]?.InnerText }));
            }
        }
    }
}
