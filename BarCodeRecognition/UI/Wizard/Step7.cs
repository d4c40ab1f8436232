/*
 * Wizard page for the renaming step of a configuration. It offers these choices: keep the original
 * file name or use the barcode, optional prepend and append texts, a replacement for characters
 * not allowed in file names, and how duplicates are handled in the output and error folders. The
 * edit constructor copies an existing ConfigurationData into the controls, and Step7_Load then
 * swaps in localized captions. validateStep writes the control states into the shared
 * Helper.newConfiguration. The timeline icons call validateStep before asking the
 * ConfigurationWindow to jump to another node, which happens only when editing.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using BarCodeRecognition.Controls;
using BarCodeRecognition.Classes;
using WatcherService.Common;
// ReSharper disable InconsistentNaming
// ReSharper disable InconsistentlySynchronizedField

namespace BarCodeRecognition.UI.Wizard
{
    public partial class Step7 : MasterPage
    {
        /// <summary>
        /// Owning window; used here only to forward timeline clicks through nodeClicked.
        /// </summary>
        private ConfigurationWindow main;
        /// <summary>
        /// True only when the page is built from existing data; it gates jumping to other steps
        /// through the timeline icons.
        /// </summary>
        private readonly bool isEdit;

        /// <summary>
        /// Constructor for a new configuration. Controls keep their designer defaults: barcode
        /// renaming, duplicates moved to the error folder, error-folder duplicates renamed with an
        /// ID, and the text boxes disabled.
        /// </summary>
        public Step7(ConfigurationWindow main)
        {
            InitializeComponent();

            this.main = main;

        }

        /// <summary>
        /// Edit constructor. InitializeComponent must run first because it creates the controls and
        /// wires the CheckedChanged and TextChanged handlers that the assignments below rely on.
        /// </summary>
        public Step7(ConfigurationData existingData, ConfigurationWindow main)
        {
            InitializeComponent();

            this.main = main;
            isEdit = true;

            // Both radio buttons sit in panel8, so checking one clears the other.
            if (existingData.UseOriginalFileName)
            {
                rbUseOldName.Checked = true;
            }
            else
            {
                rbUseBarcodeName.Checked = true;
            }

            // A prepend flag with empty text is treated as off. Checking cbPrepend raises
            // cbPrepend_CheckedChanged, which enables txtPrepend. The text itself is read from
            // Helper.newConfiguration, not from existingData.
            if (existingData.Prepend && existingData.PrependText != string.Empty)
            {
                cbPrepend.Checked = true;
                txtPrepend.Text = Helper.newConfiguration.PrependText;
            }
            else
            {
                txtPrepend.Enabled = false;
                txtPrepend.Text = string.Empty;
            }

            // Same rule as prepend: the flag must be on and the text non-empty, otherwise the box
            // stays disabled and empty.
            if (existingData.Append && existingData.AppendText != string.Empty)
            {
                cbAppend.Checked = true;
                txtAppend.Text = Helper.newConfiguration.AppendText;
            }
            else
            {
                txtAppend.Enabled = false;
                txtAppend.Text = string.Empty;
            }

            // Checking the box enables the text box through its handler. Assigning Text runs
            // txtReplaceInvalidCharacters_TextChanged, so any forbidden characters in the stored
            // value are stripped here.
            if (existingData.ReplaceInvalidCharacters)
            {
                cbReplaceInvalidCharacters.Checked = true;
                txtReplaceInvalidCharacters.Text = existingData.ReplaceText;
            }

            // The three output-folder options are exclusive in this order: overwrite wins over
            // numbering. Moving to the error folder is the fallback when neither flag is set.
            if (existingData.OverwriteTargetDuplicates)
            {
                cbOverwriteDupTarget.Checked = true;
                cbDupTargetID.Checked = false;
                cbMoveDupToError.Checked = false;
            }
            else if (existingData.TargetDuplicatesWithID)
            {
                cbOverwriteDupTarget.Checked = false;
                cbDupTargetID.Checked = true;
                cbMoveDupToError.Checked = false;
            }
            else
            {
                cbOverwriteDupTarget.Checked = false;
                cbDupTargetID.Checked = false;
                cbMoveDupToError.Checked = true;
            }

            // Error-folder options follow the same precedence: overwrite, then ID suffix, else
            // keep the planned name.
            if (existingData.OverwriteErrorDups)
            {
                cbErrorOverwriteDup.Checked = true;
                cbErrorDupID.Checked = false;
                rbDoNotRenameFilesInErrorFolder.Checked = false;
            }
            else if (existingData.ErrorDuplicatesID)
            {
                cbErrorDupID.Checked = true;
                cbErrorOverwriteDup.Checked = false;
                rbDoNotRenameFilesInErrorFolder.Checked = false;
            }
            else
            {
                rbDoNotRenameFilesInErrorFolder.Checked = true;
                cbErrorDupID.Checked = false;
                cbErrorOverwriteDup.Checked = false;
            }
        }

        /// <summary>
        /// Runs after the constructor, so it only replaces captions with localized strings and
        /// leaves checked states untouched. The keys are passed exactly as written.
        /// </summary>
        private void Step7_Load(object sender, EventArgs e)
        {
            this.cbMoveDupToError.Text = Helper.languageString("Step7cbMoveDupToError");
            this.cbOverwriteDupTarget.Text = Helper.languageString("Step7cbOberwriteDubTarget");
            this.cbDupTargetID.Text = Helper.languageString("Step7cbDupTargetID");
            this.cbErrorOverwriteDup.Text = Helper.languageString("Step7cbErrorOverwriteDup");
            this.cbErrorDupID.Text = Helper.languageString("Step7cbErrorDupID");

            this.lblRenameOptions.Text = Helper.languageString("Step7lblRenameOptions");

            this.lblHeader.Text = Helper.languageString("Step7lblHeader");
            this.lblPrependAppendDesc.Text = Helper.languageString("Step7lblPrependAppendDesc");
            this.cbAppend.Text = Helper.languageString("Step7cbAppend");
            this.cbPrepend.Text = Helper.languageString("Step7cbPretend");
            this.cbReplaceInvalidCharacters.Text = Helper.languageString("Step7cbReplaceInvalidCharacters");

            this.gbConflictsOutFolder.Text = Helper.languageString("Step7gbConflictsOutFolder");
            this.gbConflictsErrorFolder.Text = Helper.languageString("Step7gbConflictsErrorFolder");

            this.rbUseOldName.Text = Helper.languageString("Step7rbDoNotRename");
            this.rbUseBarcodeName.Text = Helper.languageString("Step7rbRenameDocuments");

            this.rbDoNotRenameFilesInErrorFolder.Text = Helper.languageString("Step7rbDoNotRenameFilesInErrorFolder");

            this.lblStep1.Text = Helper.languageString("wizardNode1");
            this.lblStep2.Text = Helper.languageString("wizardNode2");
            this.lblStep3.Text = Helper.languageString("wizardNode3");
            this.lblStep4.Text = Helper.languageString("wizardNode4");
            this.lblStep5.Text = Helper.languageString("wizardNode5");
            this.lblStep6.Text = Helper.languageString("wizardNode6");
            this.lblStep7.Text = Helper.languageString("wizardNode7");
            this.lblStep8.Text = Helper.languageString("wizardNode8");
        }

        /// <summary>
        /// Copies the page state into Helper.newConfiguration and always returns true, so any
        /// caller gated on it proceeds every time.
        /// </summary>
        public override bool validateStep()
        {
            if (this.rbUseOldName.Checked)
            {
                Helper.newConfiguration.UseOriginalFileName = true;
            }
            else
            {
                Helper.newConfiguration.UseOriginalFileName = false;
            }


            // Append is stored as enabled only when checked and with non-empty text. Otherwise the
            // flag is cleared and the text reset to empty, which the edit constructor reads back
            // as off.
            if (this.cbAppend.Checked && txtAppend.Text.Length > 0)
            {
                Helper.newConfiguration.Append = true;
                Helper.newConfiguration.AppendText = txtAppend.Text;
            }
            else
            {
                Helper.newConfiguration.Append = false;
                Helper.newConfiguration.AppendText = string.Empty;
            }

            if (this.cbPrepend.Checked && txtPrepend.Text.Length > 0)
            {
                Helper.newConfiguration.Prepend = true;
                Helper.newConfiguration.PrependText = txtPrepend.Text;
            }
            else
            {
                Helper.newConfiguration.Prepend = false;
                Helper.newConfiguration.PrependText = string.Empty;
            }

            // ReplaceText is stored as typed, so it may be empty while the option is on.
            if (this.cbReplaceInvalidCharacters.Checked)
            {
                Helper.newConfiguration.ReplaceInvalidCharacters = true;
                Helper.newConfiguration.ReplaceText = txtReplaceInvalidCharacters.Text;
            }
            else
            {
                Helper.newConfiguration.ReplaceInvalidCharacters = false;
                Helper.newConfiguration.ReplaceText = string.Empty;
            }

            // Exactly one of the three target-duplicate flags ends up true. Moving to the error
            // folder is chosen when neither of the first two radio buttons is checked.
            if (this.cbOverwriteDupTarget.Checked)
            {
                Helper.newConfiguration.OverwriteTargetDuplicates = true;
                Helper.newConfiguration.TargetDuplicatesWithID = false;
                Helper.newConfiguration.MoveDuplicatesFromTargetToError = false;
            }
            else if (this.cbDupTargetID.Checked)
            {
                Helper.newConfiguration.TargetDuplicatesWithID = true;
                Helper.newConfiguration.MoveDuplicatesFromTargetToError = false;
                Helper.newConfiguration.OverwriteTargetDuplicates = false;
            }
            else
            {
                Helper.newConfiguration.MoveDuplicatesFromTargetToError = true;
                Helper.newConfiguration.TargetDuplicatesWithID = false;
                Helper.newConfiguration.OverwriteTargetDuplicates = false;
            }

            // rbDoNotRenameFilesInErrorFolder is not read directly; choosing it leads to this
            // fallback, where both error-folder flags are false.
            if (this.cbErrorOverwriteDup.Checked)
            {
                Helper.newConfiguration.OverwriteErrorDups = true;
                Helper.newConfiguration.ErrorDuplicatesID = false;
            }
            else if (this.cbErrorDupID.Checked)
            {
                Helper.newConfiguration.ErrorDuplicatesID = true;
                Helper.newConfiguration.OverwriteErrorDups = false;
            }
            else
            {
                Helper.newConfiguration.ErrorDuplicatesID = false;
                Helper.newConfiguration.OverwriteErrorDups = false;
            }

            return true;
        }

        private void RenameOptionCheckedChanged(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Keeps each text box editable only while its checkbox is checked; the two handlers below
        /// do the same for their pairs.
        /// </summary>
        private void cbPrepend_CheckedChanged(object sender, EventArgs e)
        {
            txtPrepend.Enabled = cbPrepend.Checked;
        }

        private void cbAppend_CheckedChanged(object sender, EventArgs e)
        {
            txtAppend.Enabled = cbAppend.Checked;

        }

        private void cbReplaceInvalidCharacters_CheckedChanged(object sender, EventArgs e)
        {
            txtReplaceInvalidCharacters.Enabled = cbReplaceInvalidCharacters.Checked;
        }

        /// <summary>
        /// Removes one forbidden file-name character per call. Assigning tb.Text raises TextChanged
        /// again, so the handler repeats until none remain: pasting "a*b?" gives "ab?" and then
        /// "ab". The caret is then placed at the end of the text.
        /// </summary>
        private void txtReplaceInvalidCharacters_TextChanged(object sender, EventArgs e)
        {
            var tb = (TextBox)sender;
            var invalids = new[] { '\\', '/', ':', '*', '?', '"', '<', '>', '|' };
            if (tb.Text.Length > 0 && tb.Text.IndexOfAny(invalids) != -1)
            {
                tb.Text = tb.Text.Remove(tb.Text.IndexOfAny(invalids), 1);
                tb.Select(tb.Text.Length, 0);
            }          
        }

        /// <summary>
        /// validateStep is evaluated first, so the current choices are saved even when the jump is
        /// refused. Because it returns true, only isEdit decides. Icons map to nodes as follows:
        /// imgStep1 1, pictureBox12 2, pictureBox3 3, pictureBox4 4, pictureBox5 5, pictureBox6 6,
        /// pictureBox8 7, pictureBox1 8.
        /// </summary>
        private void imgStep1_Click(object sender, EventArgs e)
        {
            if (!validateStep() || !isEdit) return;
            main.nodeClicked(1);
        }

        private void pictureBox12_Click(object sender, EventArgs e)
        {
            if (!validateStep() || !isEdit) return;
            main.nodeClicked(2);
        }

        private void pictureBox3_Click(object sender, EventArgs e)
        {
            if (!validateStep() || !isEdit) return;
            main.nodeClicked(3);
        }

        private void pictureBox4_Click(object sender, EventArgs e)
        {
            if (!validateStep() || !isEdit) return;
            main.nodeClicked(4);
        }

        private void pictureBox5_Click(object sender, EventArgs e)
        {
            if (!validateStep() || !isEdit) return;
            main.nodeClicked(5);
        }

        private void pictureBox6_Click(object sender, EventArgs e)
        {
            if (!validateStep() || !isEdit) return;
            main.nodeClicked(6);
        }

        /// <summary>
        /// Node 7 is this page's own position in the timeline, so this click re-saves the choices
        /// and passes its own number.
        /// </summary>
        private void pictureBox8_Click(object sender, EventArgs e)
        {
            if (!validateStep() || !isEdit) return;
            main.nodeClicked(7);
        }

        /// <summary>
        /// Node 8 is the last entry in the timeline, the one after this page.
        /// </summary>
        private void pictureBox1_Click(object sender, EventArgs e)
        {
            if (!validateStep() || !isEdit) return;
            main.nodeClicked(8);
        }
    }
}
