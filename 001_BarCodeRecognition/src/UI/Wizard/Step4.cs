using System.Drawing;
using System.Windows.Forms;
using BarCodeRecognition.Classes;
using WatcherService.Common;

namespace BarCodeRecognition.UI.Wizard
{
    /// <summary>
    /// Fourth wizard page: the filter a barcode must match, wildcards with '|' between them.
    /// Empty accepts every barcode.
    /// </summary>
    public class Step4 : MasterPage
    {
        private readonly TextBox txtFilter;

        public Step4(ConfigurationWindow main)
        {
            addHeader("Step4lblHeadline", "Step4lblDescription");
            addLabel("Step4lblFilter", 20, 110, 200);
            txtFilter = new TextBox { Location = new Point(230, 108), Size = new Size(400, 21) };
            Controls.Add(txtFilter);
        }

        public Step4(ConfigurationData existingData, ConfigurationWindow main) : this(main)
        {
            txtFilter.Text = existingData.Filter;
        }

        public override bool validateStep()
        {
            Helper.newConfiguration.Filter = txtFilter.Text.Trim();
            return true;
        }
    }
}
