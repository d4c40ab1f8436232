using System;
using System.Drawing;
using System.Windows.Forms;
using BarCodeRecognition.Classes;
using BarCodeRecognition.UI.Wizard;
using WatcherService.Common;

namespace BarCodeRecognition.UI
{
    /// <summary>
    /// The eight-step wizard that adds a configuration or edits one. Each page writes itself into
    /// Helper.newConfiguration when it is validated; Finish saves it through the
    /// ConfigurationReader. Closing the window cancels.
    /// </summary>
    public class ConfigurationWindow : Form
    {
        private readonly MasterPage[] pages;
        private readonly bool isEdit;
        private int current;
        private Panel pnlPage;
        private Button btnBack;
        private Button btnNext;
        private Button btnFinish;

        public ConfigurationWindow()
        {
            Helper.newConfiguration = new ConfigurationData();
            InitializeComponent();
            pages = new MasterPage[] { new Step1(this), new Step2(this), new Step3(this), new Step4(this),
                                       new Step5(this), new Step6(this), new Step7(this), new Step8(this) };
            nodeClicked(1);
        }

        public ConfigurationWindow(ConfigurationData existingData)
        {
            // Set before the pages are made: their edit constructors read it.
            Helper.newConfiguration = existingData;
            isEdit = true;
            InitializeComponent();
            pages = new MasterPage[] { new Step1(existingData, this), new Step2(existingData, this), new Step3(existingData, this), new Step4(existingData, this),
                                       new Step5(existingData, this), new Step6(existingData, this), new Step7(existingData, this), new Step8(existingData, this) };
            nodeClicked(1);
        }

        /// <summary>
        /// Shows page n (1 to 8).
        /// </summary>
        public void nodeClicked(int n)
        {
            current = n - 1;
            pnlPage.Controls.Clear();
            pnlPage.Controls.Add(pages[current]);
            btnBack.Enabled = current > 0;
            btnNext.Enabled = current < pages.Length - 1;
            btnFinish.Enabled = current == pages.Length - 1;
        }

        private void btnNext_Click(object sender, EventArgs e)
        {
            if (pages[current].validateStep())
                nodeClicked(current + 2);
        }

        private void btnBack_Click(object sender, EventArgs e)
        {
            nodeClicked(current);
        }

        private void btnFinish_Click(object sender, EventArgs e)
        {
            if (!pages[current].validateStep())
                return;
            try
            {
                ConfigurationReader reader = new ConfigurationReader();
                if (isEdit)
                    reader.EditConfigurationData(Helper.newConfiguration);
                else
                    reader.AddConfigurationData(Helper.newConfiguration);
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, Helper.languageString("wizardNotSaved"), MessageBoxButtons.OK, MessageBoxIcon.Stop);
                return;
            }
            DialogResult = DialogResult.OK;
            Close();
        }

        private void InitializeComponent()
        {
            SuspendLayout();
            pnlPage = new Panel { Location = new Point(0, 0), Size = new Size(866, 462) };
            btnBack = new Button { Location = new Point(540, 470), Size = new Size(100, 23), Text = Helper.languageString("wizardBack") };
            btnNext = new Button { Location = new Point(646, 470), Size = new Size(100, 23), Text = Helper.languageString("wizardNext") };
            btnFinish = new Button { Location = new Point(752, 470), Size = new Size(100, 23), Text = Helper.languageString("wizardFinish") };
            btnBack.Click += btnBack_Click;
            btnNext.Click += btnNext_Click;
            btnFinish.Click += btnFinish_Click;
            Controls.AddRange(new Control[] { pnlPage, btnBack, btnNext, btnFinish });
            AutoScaleDimensions = new SizeF(7F, 13F);
            AutoScaleMode = AutoScaleMode.Font;
            ClientSize = new Size(866, 505);
            Font = new Font("Verdana", 8.25F);
            FormBorderStyle = FormBorderStyle.FixedSingle;
            MaximizeBox = false;
            StartPosition = FormStartPosition.CenterParent;
            Text = Helper.languageString("wizardTitle");
            ResumeLayout(false);
        }
    }
}
