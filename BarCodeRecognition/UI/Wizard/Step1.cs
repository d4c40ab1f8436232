using System.Windows.Forms;
using BarCodeRecognition.Classes;
using WatcherService.Common;

namespace BarCodeRecognition.UI.Wizard
{
    /// <summary>
    /// First wizard page: the configuration's name.
    /// </summary>
    public class Step1 : MasterPage
    {
        private readonly TextBox txtName;

        public Step1(ConfigurationWindow main)
        {
            addHeader("Step1lblHeadline", "Step1lblDescription");
            txtName = addTextBox("Step1lblName", 108);
        }

        public Step1(ConfigurationData existingData, ConfigurationWindow main) : this(main)
        {
            txtName.Text = existingData.ConfigurationName;
        }

        public override bool validateStep()
        {
            if (txtName.Text.Trim() == string.Empty)
            {
                MessageBox.Show(Helper.languageString("Step1NoName"), Helper.languageString("Step1NoNameHeader"), MessageBoxButtons.OK, MessageBoxIcon.Stop);
                return false;
            }
            Helper.newConfiguration.ConfigurationName = txtName.Text.Trim();
            return true;
        }
    }
}
