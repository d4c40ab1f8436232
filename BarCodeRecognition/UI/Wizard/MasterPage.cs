using System.Drawing;
using System.Windows.Forms;
using BarCodeRecognition.Classes;

namespace BarCodeRecognition.UI.Wizard
{
    /// <summary>
    /// A page of the configuration wizard. validateStep checks the page and writes it into
    /// Classes.Helper.newConfiguration; false keeps the wizard on the page.
    /// </summary>
    public class MasterPage : UserControl
    {
        public virtual bool validateStep()
        {
            return true;
        }

        /// <summary>
        /// Lays out a page without a designer: the headline and description from the language
        /// strings, on the pages' size and font.
        /// </summary>
        protected void addHeader(string headlineKey, string descriptionKey)
        {
            Size = new Size(866, 462);
            Font = new Font("Verdana", 8.25F);
            BackColor = Color.Transparent;
            addLabel(headlineKey, 20, 20, 800).Font = new Font("Verdana", 12F);
            addLabel(descriptionKey, 20, 50, 800).Height = 40;
        }

        protected Label addLabel(string key, int x, int y, int width)
        {
            Label label = new Label { Text = Helper.languageString(key), Location = new Point(x, y), Size = new Size(width, 20) };
            Controls.Add(label);
            return label;
        }

        /// <summary>
        /// A labelled text box in one row.
        /// </summary>
        protected TextBox addTextBox(string labelKey, int y)
        {
            addLabel(labelKey, 20, y + 2, 200);
            TextBox textBox = new TextBox { Location = new Point(230, y), Size = new Size(400, 21) };
            Controls.Add(textBox);
            return textBox;
        }

        protected CheckBox addCheckBox(string key, int x, int y, bool isChecked)
        {
            CheckBox checkBox = new CheckBox { Text = Helper.languageString(key), Location = new Point(x, y), Size = new Size(500, 20), Checked = isChecked };
            Controls.Add(checkBox);
            return checkBox;
        }
    }
}
