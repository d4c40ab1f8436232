using System.Windows.Forms;
using BarCodeRecognition.Classes;
using WatcherService.Common;

namespace BarCodeRecognition.UI.Wizard
{
    /// <summary>
    /// Sixth wizard page: how PDFs are split at their barcodes and how identical barcodes are
    /// merged.
    /// </summary>
    public class Step6 : MasterPage
    {
        private readonly CheckBox cbSplitSinglePages;
        private readonly CheckBox cbAdvancedSplit;
        private readonly CheckBox cbSkipBarcodePages;
        private readonly CheckBox cbNoRenaming;
        private readonly CheckBox cbAcceptIdenticalBarCodes;
        private readonly CheckBox cbForceIdenticalBarcodes;

        public Step6(ConfigurationWindow main) : this(new ConfigurationData(), main)
        {
        }

        public Step6(ConfigurationData existingData, ConfigurationWindow main)
        {
            addHeader("Step6lblHeadline", "Step6lblDescription");
            cbSplitSinglePages = addCheckBox("Step6cbSplitSinglePages", 20, 110, existingData.SplitSinglePages);
            cbAdvancedSplit = addCheckBox("Step6cbAdvancedSplit", 20, 140, existingData.AdvancedSplit);
            cbSkipBarcodePages = addCheckBox("Step6cbSkipBarcodePages", 40, 165, existingData.SkipBarcodePages);
            cbNoRenaming = addCheckBox("Step6cbNoRenaming", 40, 190, existingData.NoRenaming);
            cbAcceptIdenticalBarCodes = addCheckBox("Step6cbAcceptIdenticalBarCodes", 20, 225, existingData.AcceptIdenticalBarCodes);
            cbForceIdenticalBarcodes = addCheckBox("Step6cbForceIdenticalBarcodes", 40, 250, existingData.ForceIdenticalBarcodes);
        }

        public override bool validateStep()
        {
            Helper.newConfiguration.SplitSinglePages = cbSplitSinglePages.Checked;
            Helper.newConfiguration.AdvancedSplit = cbAdvancedSplit.Checked;
            Helper.newConfiguration.SkipBarcodePages = cbSkipBarcodePages.Checked;
            Helper.newConfiguration.NoRenaming = cbNoRenaming.Checked;
            Helper.newConfiguration.AcceptIdenticalBarCodes = cbAcceptIdenticalBarCodes.Checked;
            Helper.newConfiguration.ForceIdenticalBarcodes = cbForceIdenticalBarcodes.Checked;
            return true;
        }
    }
}
