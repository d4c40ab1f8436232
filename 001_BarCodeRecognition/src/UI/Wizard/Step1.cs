using System.Drawing;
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
            addLabel("Step1lblName", 20, 110, 200);
            txtName = new TextBox { Location = new Point(230, 108), Size = new Size(400, 21) };
            Controls.Add(txtName);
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
