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
            txtFilter = addTextBox("Step4lblFilter", 108);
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
