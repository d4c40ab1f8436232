using System.Drawing;
using System.Windows.Forms;
using BarCodeRecognition.Classes;
using WatcherService.Common;

namespace BarCodeRecognition.UI.Wizard
{
    /// <summary>
    /// Fifth wizard page: the orientations a page is searched in, and the quiet zone around a
    /// barcode, in the words the barcode reader reads.
    /// </summary>
    public class Step5 : MasterPage
    {
        private static readonly string[] orientations = { "Up", "Down", "Left", "Right" };
        private readonly CheckBox[] cbOrientation = new CheckBox[orientations.Length];
        private readonly ComboBox cbQuietzone;

        public Step5(ConfigurationWindow main)
        {
            addHeader("Step5lblHeadline", "Step5lblDescription");
            addLabel("Step5lblOrientation", 20, 110, 200);
            for (int i = 0; i < orientations.Length; i++)
                cbOrientation[i] = addCheckBox("Step5cb" + orientations[i], 230, 110 + 25 * i, i == 0);
            addLabel("Step5lblQuietzone", 20, 220, 200);
            cbQuietzone = new ComboBox { Location = new Point(230, 218), Size = new Size(200, 21), DropDownStyle = ComboBoxStyle.DropDownList };
            cbQuietzone.Items.AddRange(new object[] { "Extra Small", "Small", "Normal", "Large" });
            cbQuietzone.SelectedItem = "Normal";
            Controls.Add(cbQuietzone);
        }

        public Step5(ConfigurationData existingData, ConfigurationWindow main) : this(main)
        {
            for (int i = 0; i < orientations.Length; i++)
                cbOrientation[i].Checked = existingData.Orientation.Contains(orientations[i]);
            cbQuietzone.SelectedItem = existingData.ReadQuietzone;
        }

        public override bool validateStep()
        {
            Helper.newConfiguration.Orientation.Clear();
            for (int i = 0; i < orientations.Length; i++)
            {
                if (cbOrientation[i].Checked)
                    Helper.newConfiguration.Orientation.Add(orientations[i]);
            }
            Helper.newConfiguration.ReadQuietzone = (string)cbQuietzone.SelectedItem;
            return true;
        }
    }
}
