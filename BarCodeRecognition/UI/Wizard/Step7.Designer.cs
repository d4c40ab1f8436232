namespace BarCodeRecognition.UI.Wizard
{
    partial class Step7
    {
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        private System.Windows.Forms.Label lblHeader;
        private BarCodeRecognition.Controls.HLine hLine2;
        private BarCodeRecognition.Controls.HLine hLine1;
        private System.Windows.Forms.PictureBox pictureBox2;
        private System.Windows.Forms.PictureBox pictureBox5;
        private System.Windows.Forms.PictureBox pictureBox4;
        private System.Windows.Forms.PictureBox pictureBox3;
        private System.Windows.Forms.PictureBox pictureBox12;
        private System.Windows.Forms.PictureBox imgStep1;
        private System.Windows.Forms.Label lblStep6;
        private System.Windows.Forms.Label lblStep5;
        private System.Windows.Forms.Label lblStep4;
        private System.Windows.Forms.Label lblStep3;
        private System.Windows.Forms.Label lblStep2;
        private System.Windows.Forms.Label lblStep1;
        private System.Windows.Forms.Panel panel4;
        private System.Windows.Forms.Panel panel3;
        private System.Windows.Forms.Panel panel2;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Panel timeline1;
        private BarCodeRecognition.Controls.VLine vLine3;
        private BarCodeRecognition.Controls.HLine hLine3;
        private BarCodeRecognition.Controls.HLine hLine4;
        private System.Windows.Forms.ToolTip infoStrip;
        private System.Windows.Forms.Label lblRenameOptions;
        private System.Windows.Forms.RadioButton cbErrorDupID;
        private System.Windows.Forms.RadioButton cbErrorOverwriteDup;
        private System.Windows.Forms.RadioButton rbUseOldName;
        private System.Windows.Forms.RadioButton rbUseBarcodeName;
        private System.Windows.Forms.Panel panel8;
        private System.Windows.Forms.Panel panel9;
        private System.Windows.Forms.Panel panel10;
        private System.Windows.Forms.PictureBox pictureBox1;
        private System.Windows.Forms.PictureBox pictureBox8;
        private System.Windows.Forms.Label lblStep8;
        private System.Windows.Forms.PictureBox pictureBox6;
        private System.Windows.Forms.Label lblStep7;
        private System.Windows.Forms.Panel pRenamingOption;
        private System.Windows.Forms.Label lblPrependAppendDesc;
        private System.Windows.Forms.TextBox txtPrepend;
        private System.Windows.Forms.TextBox txtAppend;
        private System.Windows.Forms.CheckBox cbAppend;
        private System.Windows.Forms.CheckBox cbPrepend;
        private System.Windows.Forms.Panel panel5;
        private System.Windows.Forms.RadioButton cbDupTargetID;
        private System.Windows.Forms.RadioButton cbOverwriteDupTarget;
        private System.Windows.Forms.RadioButton cbMoveDupToError;
        private System.Windows.Forms.TextBox txtReplaceInvalidCharacters;
        private BarCodeRecognition.Controls.HLine hLine5;
        private System.Windows.Forms.CheckBox cbReplaceInvalidCharacters;
        private System.Windows.Forms.GroupBox gbConflictsErrorFolder;
        private System.Windows.Forms.RadioButton rbDoNotRenameFilesInErrorFolder;
        private System.Windows.Forms.GroupBox gbConflictsOutFolder;

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Step7));
            this.infoStrip = new System.Windows.Forms.ToolTip(this.components);
            this.panel5 = new System.Windows.Forms.Panel();
            this.gbConflictsErrorFolder = new System.Windows.Forms.GroupBox();
            this.rbDoNotRenameFilesInErrorFolder = new System.Windows.Forms.RadioButton();
            this.cbErrorDupID = new System.Windows.Forms.RadioButton();
            this.cbErrorOverwriteDup = new System.Windows.Forms.RadioButton();
            this.gbConflictsOutFolder = new System.Windows.Forms.GroupBox();
            this.cbDupTargetID = new System.Windows.Forms.RadioButton();
            this.cbMoveDupToError = new System.Windows.Forms.RadioButton();
            this.cbOverwriteDupTarget = new System.Windows.Forms.RadioButton();
            this.panel8 = new System.Windows.Forms.Panel();
            this.rbUseBarcodeName = new System.Windows.Forms.RadioButton();
            this.rbUseOldName = new System.Windows.Forms.RadioButton();
            this.pRenamingOption = new System.Windows.Forms.Panel();
            this.lblPrependAppendDesc = new System.Windows.Forms.Label();
            this.txtPrepend = new System.Windows.Forms.TextBox();
            this.txtReplaceInvalidCharacters = new System.Windows.Forms.TextBox();
            this.txtAppend = new System.Windows.Forms.TextBox();
            this.hLine5 = new BarCodeRecognition.Controls.HLine();
            this.cbReplaceInvalidCharacters = new System.Windows.Forms.CheckBox();
            this.cbAppend = new System.Windows.Forms.CheckBox();
            this.cbPrepend = new System.Windows.Forms.CheckBox();
            this.lblRenameOptions = new System.Windows.Forms.Label();
            this.lblStep7 = new System.Windows.Forms.Label();
            this.hLine4 = new BarCodeRecognition.Controls.HLine();
            this.hLine3 = new BarCodeRecognition.Controls.HLine();
            this.lblHeader = new System.Windows.Forms.Label();
            this.lblStep1 = new System.Windows.Forms.Label();
            this.lblStep2 = new System.Windows.Forms.Label();
            this.lblStep3 = new System.Windows.Forms.Label();
            this.lblStep4 = new System.Windows.Forms.Label();
            this.lblStep5 = new System.Windows.Forms.Label();
            this.lblStep6 = new System.Windows.Forms.Label();
            this.lblStep8 = new System.Windows.Forms.Label();
            this.pictureBox2 = new System.Windows.Forms.PictureBox();
            this.pictureBox3 = new System.Windows.Forms.PictureBox();
            this.pictureBox4 = new System.Windows.Forms.PictureBox();
            this.pictureBox6 = new System.Windows.Forms.PictureBox();
            this.pictureBox5 = new System.Windows.Forms.PictureBox();
            this.pictureBox8 = new System.Windows.Forms.PictureBox();
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.pictureBox12 = new System.Windows.Forms.PictureBox();
            this.imgStep1 = new System.Windows.Forms.PictureBox();
            this.panel1 = new System.Windows.Forms.Panel();
            this.panel2 = new System.Windows.Forms.Panel();
            this.panel3 = new System.Windows.Forms.Panel();
            this.panel10 = new System.Windows.Forms.Panel();
            this.panel9 = new System.Windows.Forms.Panel();
            this.panel4 = new System.Windows.Forms.Panel();
            this.timeline1 = new System.Windows.Forms.Panel();
            this.panel5.SuspendLayout();
            this.gbConflictsErrorFolder.SuspendLayout();
            this.gbConflictsOutFolder.SuspendLayout();
            this.panel8.SuspendLayout();
            this.pRenamingOption.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox4)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox6)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox5)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox8)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox12)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.imgStep1)).BeginInit();
            this.SuspendLayout();
            // 
            // infoStrip
            // 
            this.infoStrip.AutoPopDelay = 5000;
            this.infoStrip.InitialDelay = 200;
            this.infoStrip.ReshowDelay = 100;
            // 
            // panel5
            // 
            this.panel5.AutoScroll = true;
            this.panel5.BackColor = System.Drawing.Color.WhiteSmoke;
            this.panel5.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panel5.Controls.Add(this.gbConflictsErrorFolder);
            this.panel5.Controls.Add(this.gbConflictsOutFolder);
            this.panel5.Controls.Add(this.panel8);
            this.panel5.Controls.Add(this.pRenamingOption);
            this.panel5.Controls.Add(this.lblRenameOptions);
            this.panel5.Location = new System.Drawing.Point(-3, 187);
            this.panel5.Name = "panel5";
            this.panel5.Size = new System.Drawing.Size(869, 275);
            this.panel5.TabIndex = 315;
            // 
            // gbConflictsErrorFolder
            // 
            this.gbConflictsErrorFolder.Controls.Add(this.rbDoNotRenameFilesInErrorFolder);
            this.gbConflictsErrorFolder.Controls.Add(this.cbErrorDupID);
            this.gbConflictsErrorFolder.Controls.Add(this.cbErrorOverwriteDup);
            this.gbConflictsErrorFolder.Location = new System.Drawing.Point(472, 269);
            this.gbConflictsErrorFolder.Name = "gbConflictsErrorFolder";
            this.gbConflictsErrorFolder.Size = new System.Drawing.Size(371, 93);
            this.gbConflictsErrorFolder.TabIndex = 318;
            this.gbConflictsErrorFolder.TabStop = false;
            this.gbConflictsErrorFolder.Text = "groupBox2";
            // 
            // rbDoNotRenameFilesInErrorFolder
            // 
            this.rbDoNotRenameFilesInErrorFolder.AutoSize = true;
            this.rbDoNotRenameFilesInErrorFolder.Location = new System.Drawing.Point(7, 66);
            this.rbDoNotRenameFilesInErrorFolder.Name = "rbDoNotRenameFilesInErrorFolder";
            this.rbDoNotRenameFilesInErrorFolder.Size = new System.Drawing.Size(297, 17);
            this.rbDoNotRenameFilesInErrorFolder.TabIndex = 3;
            this.rbDoNotRenameFilesInErrorFolder.Text = "Verwende den vorgesehenen Dateinamen (ggf. mit Suffix)";
            this.rbDoNotRenameFilesInErrorFolder.UseVisualStyleBackColor = true;
            // 
            // cbErrorDupID
            // 
            this.cbErrorDupID.AutoSize = true;
            this.cbErrorDupID.Checked = true;
            this.cbErrorDupID.Location = new System.Drawing.Point(7, 20);
            this.cbErrorDupID.Name = "cbErrorDupID";
            this.cbErrorDupID.Size = new System.Drawing.Size(237, 17);
            this.cbErrorDupID.TabIndex = 2;
            this.cbErrorDupID.TabStop = true;
            this.cbErrorDupID.Text = "Duplikate umbenenen (\"Duplicate_\" + Suffix)";
            this.cbErrorDupID.UseVisualStyleBackColor = true;
            // 
            // cbErrorOverwriteDup
            // 
            this.cbErrorOverwriteDup.AutoSize = true;
            this.cbErrorOverwriteDup.Location = new System.Drawing.Point(7, 43);
            this.cbErrorOverwriteDup.Name = "cbErrorOverwriteDup";
            this.cbErrorOverwriteDup.Size = new System.Drawing.Size(140, 17);
            this.cbErrorOverwriteDup.TabIndex = 1;
            this.cbErrorOverwriteDup.Text = "Duplikate überschreiben";
            this.cbErrorOverwriteDup.UseVisualStyleBackColor = true;
            // 
            // gbConflictsOutFolder
            // 
            this.gbConflictsOutFolder.Controls.Add(this.cbDupTargetID);
            this.gbConflictsOutFolder.Controls.Add(this.cbMoveDupToError);
            this.gbConflictsOutFolder.Controls.Add(this.cbOverwriteDupTarget);
            this.gbConflictsOutFolder.Location = new System.Drawing.Point(22, 269);
            this.gbConflictsOutFolder.Name = "gbConflictsOutFolder";
            this.gbConflictsOutFolder.Size = new System.Drawing.Size(444, 93);
            this.gbConflictsOutFolder.TabIndex = 317;
            this.gbConflictsOutFolder.TabStop = false;
            this.gbConflictsOutFolder.Text = "groupBox1";
            // 
            // cbDupTargetID
            // 
            this.cbDupTargetID.Location = new System.Drawing.Point(6, 66);
            this.cbDupTargetID.Name = "cbDupTargetID";
            this.cbDupTargetID.Size = new System.Drawing.Size(355, 17);
            this.cbDupTargetID.TabIndex = 2;
            this.cbDupTargetID.Text = "Duplikate fortlaufend nummereieren";
            this.cbDupTargetID.UseVisualStyleBackColor = true;
            // 
            // cbMoveDupToError
            // 
            this.cbMoveDupToError.AutoSize = true;
            this.cbMoveDupToError.Checked = true;
            this.cbMoveDupToError.Location = new System.Drawing.Point(6, 20);
            this.cbMoveDupToError.Name = "cbMoveDupToError";
            this.cbMoveDupToError.Size = new System.Drawing.Size(240, 17);
            this.cbMoveDupToError.TabIndex = 0;
            this.cbMoveDupToError.TabStop = true;
            this.cbMoveDupToError.Text = "Duplikate werden in Fehlerordner verschoben";
            this.cbMoveDupToError.UseVisualStyleBackColor = true;
            // 
            // cbOverwriteDupTarget
            // 
            this.cbOverwriteDupTarget.AutoSize = true;
            this.cbOverwriteDupTarget.Location = new System.Drawing.Point(6, 43);
            this.cbOverwriteDupTarget.Name = "cbOverwriteDupTarget";
            this.cbOverwriteDupTarget.Size = new System.Drawing.Size(178, 17);
            this.cbOverwriteDupTarget.TabIndex = 1;
            this.cbOverwriteDupTarget.Text = "Duplikate werden überschrieben";
            this.cbOverwriteDupTarget.UseVisualStyleBackColor = true;
            // 
            // panel8
            // 
            this.panel8.Controls.Add(this.rbUseBarcodeName);
            this.panel8.Controls.Add(this.rbUseOldName);
            this.panel8.Location = new System.Drawing.Point(22, 34);
            this.panel8.Name = "panel8";
            this.panel8.Size = new System.Drawing.Size(821, 49);
            this.panel8.TabIndex = 312;
            // 
            // rbUseBarcodeName
            // 
            this.rbUseBarcodeName.AutoSize = true;
            this.rbUseBarcodeName.Checked = true;
            this.rbUseBarcodeName.Location = new System.Drawing.Point(11, 26);
            this.rbUseBarcodeName.Name = "rbUseBarcodeName";
            this.rbUseBarcodeName.Size = new System.Drawing.Size(330, 17);
            this.rbUseBarcodeName.TabIndex = 1;
            this.rbUseBarcodeName.TabStop = true;
            this.rbUseBarcodeName.Text = "Dokumente entsprechend dem Barcode umbenennen";
            this.rbUseBarcodeName.UseVisualStyleBackColor = true;
            this.rbUseBarcodeName.CheckedChanged += new System.EventHandler(this.RenameOptionCheckedChanged);
            // 
            // rbUseOldName
            // 
            this.rbUseOldName.AutoSize = true;
            this.rbUseOldName.Location = new System.Drawing.Point(11, 3);
            this.rbUseOldName.Name = "rbUseOldName";
            this.rbUseOldName.Size = new System.Drawing.Size(200, 17);
            this.rbUseOldName.TabIndex = 0;
            this.rbUseOldName.TabStop = true;
            this.rbUseOldName.Text = "Dokumente nicht umbenennen";
            this.rbUseOldName.UseVisualStyleBackColor = true;
            this.rbUseOldName.CheckedChanged += new System.EventHandler(this.RenameOptionCheckedChanged);
            // 
            // pRenamingOption
            // 
            this.pRenamingOption.Controls.Add(this.lblPrependAppendDesc);
            this.pRenamingOption.Controls.Add(this.txtPrepend);
            this.pRenamingOption.Controls.Add(this.txtReplaceInvalidCharacters);
            this.pRenamingOption.Controls.Add(this.txtAppend);
            this.pRenamingOption.Controls.Add(this.hLine5);
            this.pRenamingOption.Controls.Add(this.cbReplaceInvalidCharacters);
            this.pRenamingOption.Controls.Add(this.cbAppend);
            this.pRenamingOption.Controls.Add(this.cbPrepend);
            this.pRenamingOption.Location = new System.Drawing.Point(22, 89);
            this.pRenamingOption.Name = "pRenamingOption";
            this.pRenamingOption.Size = new System.Drawing.Size(821, 174);
            this.pRenamingOption.TabIndex = 314;
            // 
            // lblPrependAppendDesc
            // 
            this.lblPrependAppendDesc.Location = new System.Drawing.Point(299, 4);
            this.lblPrependAppendDesc.Name = "lblPrependAppendDesc";
            this.lblPrependAppendDesc.Size = new System.Drawing.Size(523, 120);
            this.lblPrependAppendDesc.TabIndex = 390;
            this.lblPrependAppendDesc.Text = "Prepend / Append Description";
            // 
            // txtPrepend
            // 
            this.txtPrepend.Enabled = false;
            this.txtPrepend.Location = new System.Drawing.Point(12, 26);
            this.txtPrepend.Name = "txtPrepend";
            this.txtPrepend.Size = new System.Drawing.Size(281, 21);
            this.txtPrepend.TabIndex = 388;
            // 
            // txtReplaceInvalidCharacters
            // 
            this.txtReplaceInvalidCharacters.Enabled = false;
            this.txtReplaceInvalidCharacters.Location = new System.Drawing.Point(652, 143);
            this.txtReplaceInvalidCharacters.Name = "txtReplaceInvalidCharacters";
            this.txtReplaceInvalidCharacters.Size = new System.Drawing.Size(165, 21);
            this.txtReplaceInvalidCharacters.TabIndex = 389;
            this.txtReplaceInvalidCharacters.TextChanged += new System.EventHandler(this.txtReplaceInvalidCharacters_TextChanged);
            // 
            // txtAppend
            // 
            this.txtAppend.Enabled = false;
            this.txtAppend.Location = new System.Drawing.Point(12, 80);
            this.txtAppend.Name = "txtAppend";
            this.txtAppend.Size = new System.Drawing.Size(281, 21);
            this.txtAppend.TabIndex = 389;
            // 
            // hLine5
            // 
            this.hLine5.BackColor = System.Drawing.Color.Transparent;
            this.hLine5.Location = new System.Drawing.Point(-18, 127);
            this.hLine5.Name = "hLine5";
            this.hLine5.Size = new System.Drawing.Size(1038, 10);
            this.hLine5.TabIndex = 295;
            // 
            // cbReplaceInvalidCharacters
            // 
            this.cbReplaceInvalidCharacters.Location = new System.Drawing.Point(11, 143);
            this.cbReplaceInvalidCharacters.Name = "cbReplaceInvalidCharacters";
            this.cbReplaceInvalidCharacters.Size = new System.Drawing.Size(635, 19);
            this.cbReplaceInvalidCharacters.TabIndex = 386;
            this.cbReplaceInvalidCharacters.Text = "Replace invalid characters by";
            this.cbReplaceInvalidCharacters.UseVisualStyleBackColor = true;
            this.cbReplaceInvalidCharacters.CheckedChanged += new System.EventHandler(this.cbReplaceInvalidCharacters_CheckedChanged);
            // 
            // cbAppend
            // 
            this.cbAppend.AutoSize = true;
            this.cbAppend.Location = new System.Drawing.Point(12, 56);
            this.cbAppend.Name = "cbAppend";
            this.cbAppend.Size = new System.Drawing.Size(69, 17);
            this.cbAppend.TabIndex = 386;
            this.cbAppend.Text = "Append";
            this.cbAppend.UseVisualStyleBackColor = true;
            this.cbAppend.CheckedChanged += new System.EventHandler(this.cbAppend_CheckedChanged);
            // 
            // cbPrepend
            // 
            this.cbPrepend.AutoSize = true;
            this.cbPrepend.Location = new System.Drawing.Point(12, 3);
            this.cbPrepend.Name = "cbPrepend";
            this.cbPrepend.Size = new System.Drawing.Size(73, 17);
            this.cbPrepend.TabIndex = 387;
            this.cbPrepend.Text = "Prepend";
            this.cbPrepend.UseVisualStyleBackColor = true;
            this.cbPrepend.CheckedChanged += new System.EventHandler(this.cbPrepend_CheckedChanged);
            // 
            // lblRenameOptions
            // 
            this.lblRenameOptions.AutoSize = true;
            this.lblRenameOptions.BackColor = System.Drawing.Color.Transparent;
            this.lblRenameOptions.Enabled = false;
            this.lblRenameOptions.Font = new System.Drawing.Font("Verdana", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblRenameOptions.ForeColor = System.Drawing.SystemColors.ControlDarkDark;
            this.lblRenameOptions.Location = new System.Drawing.Point(19, 12);
            this.lblRenameOptions.Name = "lblRenameOptions";
            this.lblRenameOptions.Size = new System.Drawing.Size(156, 18);
            this.lblRenameOptions.TabIndex = 307;
            this.lblRenameOptions.Text = "RENAME OPTIONS";
            // 
            // lblStep7
            // 
            this.lblStep7.Location = new System.Drawing.Point(636, 49);
            this.lblStep7.Name = "lblStep7";
            this.lblStep7.Size = new System.Drawing.Size(105, 32);
            this.lblStep7.TabIndex = 313;
            this.lblStep7.Text = "RENAMING";
            this.lblStep7.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // hLine4
            // 
            this.hLine4.BackColor = System.Drawing.Color.Transparent;
            this.hLine4.Location = new System.Drawing.Point(0, 187);
            this.hLine4.Name = "hLine4";
            this.hLine4.Size = new System.Drawing.Size(895, 10);
            this.hLine4.TabIndex = 296;
            // 
            // hLine3
            // 
            this.hLine3.BackColor = System.Drawing.Color.Transparent;
            this.hLine3.Location = new System.Drawing.Point(0, 84);
            this.hLine3.Name = "hLine3";
            this.hLine3.Size = new System.Drawing.Size(890, 10);
            this.hLine3.TabIndex = 295;
            // 
            // lblHeader
            // 
            this.lblHeader.Location = new System.Drawing.Point(133, 95);
            this.lblHeader.Name = "lblHeader";
            this.lblHeader.Size = new System.Drawing.Size(730, 89);
            this.lblHeader.TabIndex = 237;
            this.lblHeader.Text = "You can use *";
            this.lblHeader.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblStep1
            // 
            this.lblStep1.Location = new System.Drawing.Point(-6, 49);
            this.lblStep1.Name = "lblStep1";
            this.lblStep1.Size = new System.Drawing.Size(105, 32);
            this.lblStep1.TabIndex = 283;
            this.lblStep1.Text = "NAME";
            this.lblStep1.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lblStep2
            // 
            this.lblStep2.Location = new System.Drawing.Point(101, 49);
            this.lblStep2.Name = "lblStep2";
            this.lblStep2.Size = new System.Drawing.Size(105, 32);
            this.lblStep2.TabIndex = 284;
            this.lblStep2.Text = "DESTINATION";
            this.lblStep2.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lblStep3
            // 
            this.lblStep3.Location = new System.Drawing.Point(208, 49);
            this.lblStep3.Name = "lblStep3";
            this.lblStep3.Size = new System.Drawing.Size(105, 32);
            this.lblStep3.TabIndex = 285;
            this.lblStep3.Text = "TYPES";
            this.lblStep3.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lblStep4
            // 
            this.lblStep4.Location = new System.Drawing.Point(315, 49);
            this.lblStep4.Name = "lblStep4";
            this.lblStep4.Size = new System.Drawing.Size(105, 32);
            this.lblStep4.TabIndex = 286;
            this.lblStep4.Text = "FILTER";
            this.lblStep4.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lblStep5
            // 
            this.lblStep5.Location = new System.Drawing.Point(422, 49);
            this.lblStep5.Name = "lblStep5";
            this.lblStep5.Size = new System.Drawing.Size(105, 32);
            this.lblStep5.TabIndex = 287;
            this.lblStep5.Text = "SCAN";
            this.lblStep5.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lblStep6
            // 
            this.lblStep6.Location = new System.Drawing.Point(529, 49);
            this.lblStep6.Name = "lblStep6";
            this.lblStep6.Size = new System.Drawing.Size(105, 32);
            this.lblStep6.TabIndex = 288;
            this.lblStep6.Text = "SPLITTING";
            this.lblStep6.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lblStep8
            // 
            this.lblStep8.Location = new System.Drawing.Point(743, 49);
            this.lblStep8.Name = "lblStep8";
            this.lblStep8.Size = new System.Drawing.Size(105, 32);
            this.lblStep8.TabIndex = 289;
            this.lblStep8.Text = "ADVANCED";
            this.lblStep8.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // pictureBox2
            // 
            this.pictureBox2.Image = ((System.Drawing.Image)(resources.GetObject("pictureBox2.Image")));
            this.pictureBox2.Location = new System.Drawing.Point(20, 104);
            this.pictureBox2.Name = "pictureBox2";
            this.pictureBox2.Size = new System.Drawing.Size(70, 70);
            this.pictureBox2.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.pictureBox2.TabIndex = 269;
            this.pictureBox2.TabStop = false;
            // 
            // pictureBox3
            // 
            this.pictureBox3.Image = ((System.Drawing.Image)(resources.GetObject("pictureBox3.Image")));
            this.pictureBox3.Location = new System.Drawing.Point(247, 19);
            this.pictureBox3.Name = "pictureBox3";
            this.pictureBox3.Size = new System.Drawing.Size(27, 27);
            this.pictureBox3.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.pictureBox3.TabIndex = 274;
            this.pictureBox3.TabStop = false;
            this.pictureBox3.Click += new System.EventHandler(this.pictureBox3_Click);
            // 
            // pictureBox4
            // 
            this.pictureBox4.Image = ((System.Drawing.Image)(resources.GetObject("pictureBox4.Image")));
            this.pictureBox4.Location = new System.Drawing.Point(354, 19);
            this.pictureBox4.Name = "pictureBox4";
            this.pictureBox4.Size = new System.Drawing.Size(27, 27);
            this.pictureBox4.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.pictureBox4.TabIndex = 276;
            this.pictureBox4.TabStop = false;
            this.pictureBox4.Click += new System.EventHandler(this.pictureBox4_Click);
            // 
            // pictureBox6
            // 
            this.pictureBox6.Image = ((System.Drawing.Image)(resources.GetObject("pictureBox6.Image")));
            this.pictureBox6.Location = new System.Drawing.Point(568, 19);
            this.pictureBox6.Name = "pictureBox6";
            this.pictureBox6.Size = new System.Drawing.Size(27, 27);
            this.pictureBox6.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.pictureBox6.TabIndex = 278;
            this.pictureBox6.TabStop = false;
            this.pictureBox6.Click += new System.EventHandler(this.pictureBox6_Click);
            // 
            // pictureBox5
            // 
            this.pictureBox5.Image = ((System.Drawing.Image)(resources.GetObject("pictureBox5.Image")));
            this.pictureBox5.Location = new System.Drawing.Point(461, 19);
            this.pictureBox5.Name = "pictureBox5";
            this.pictureBox5.Size = new System.Drawing.Size(27, 27);
            this.pictureBox5.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.pictureBox5.TabIndex = 278;
            this.pictureBox5.TabStop = false;
            this.pictureBox5.Click += new System.EventHandler(this.pictureBox5_Click);
            // 
            // pictureBox8
            // 
            this.pictureBox8.Image = ((System.Drawing.Image)(resources.GetObject("pictureBox8.Image")));
            this.pictureBox8.Location = new System.Drawing.Point(675, 19);
            this.pictureBox8.Name = "pictureBox8";
            this.pictureBox8.Size = new System.Drawing.Size(27, 27);
            this.pictureBox8.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.pictureBox8.TabIndex = 280;
            this.pictureBox8.TabStop = false;
            this.pictureBox8.Click += new System.EventHandler(this.pictureBox8_Click);
            // 
            // pictureBox1
            // 
            this.pictureBox1.Image = ((System.Drawing.Image)(resources.GetObject("pictureBox1.Image")));
            this.pictureBox1.Location = new System.Drawing.Point(782, 19);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new System.Drawing.Size(27, 27);
            this.pictureBox1.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.pictureBox1.TabIndex = 282;
            this.pictureBox1.TabStop = false;
            this.pictureBox1.Click += new System.EventHandler(this.pictureBox1_Click);
            // 
            // pictureBox12
            // 
            this.pictureBox12.Image = ((System.Drawing.Image)(resources.GetObject("pictureBox12.Image")));
            this.pictureBox12.Location = new System.Drawing.Point(140, 19);
            this.pictureBox12.Name = "pictureBox12";
            this.pictureBox12.Size = new System.Drawing.Size(27, 27);
            this.pictureBox12.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.pictureBox12.TabIndex = 272;
            this.pictureBox12.TabStop = false;
            this.pictureBox12.Click += new System.EventHandler(this.pictureBox12_Click);
            // 
            // imgStep1
            // 
            this.imgStep1.Image = ((System.Drawing.Image)(resources.GetObject("imgStep1.Image")));
            this.imgStep1.Location = new System.Drawing.Point(33, 19);
            this.imgStep1.Name = "imgStep1";
            this.imgStep1.Size = new System.Drawing.Size(27, 27);
            this.imgStep1.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.imgStep1.TabIndex = 270;
            this.imgStep1.TabStop = false;
            this.imgStep1.Click += new System.EventHandler(this.imgStep1_Click);
            // 
            // panel1
            // 
            this.panel1.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("panel1.BackgroundImage")));
            this.panel1.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.panel1.Location = new System.Drawing.Point(160, 29);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(90, 9);
            this.panel1.TabIndex = 273;
            // 
            // panel2
            // 
            this.panel2.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("panel2.BackgroundImage")));
            this.panel2.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.panel2.Location = new System.Drawing.Point(267, 29);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(90, 9);
            this.panel2.TabIndex = 275;
            // 
            // panel3
            // 
            this.panel3.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("panel3.BackgroundImage")));
            this.panel3.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.panel3.Location = new System.Drawing.Point(374, 29);
            this.panel3.Name = "panel3";
            this.panel3.Size = new System.Drawing.Size(90, 9);
            this.panel3.TabIndex = 277;
            // 
            // panel10
            // 
            this.panel10.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("panel10.BackgroundImage")));
            this.panel10.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.panel10.Location = new System.Drawing.Point(588, 29);
            this.panel10.Name = "panel10";
            this.panel10.Size = new System.Drawing.Size(90, 9);
            this.panel10.TabIndex = 279;
            // 
            // panel9
            // 
            this.panel9.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("panel9.BackgroundImage")));
            this.panel9.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.panel9.Location = new System.Drawing.Point(695, 29);
            this.panel9.Name = "panel9";
            this.panel9.Size = new System.Drawing.Size(90, 9);
            this.panel9.TabIndex = 281;
            // 
            // panel4
            // 
            this.panel4.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("panel4.BackgroundImage")));
            this.panel4.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.panel4.Location = new System.Drawing.Point(481, 29);
            this.panel4.Name = "panel4";
            this.panel4.Size = new System.Drawing.Size(90, 9);
            this.panel4.TabIndex = 279;
            // 
            // timeline1
            // 
            this.timeline1.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("timeline1.BackgroundImage")));
            this.timeline1.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.timeline1.Location = new System.Drawing.Point(53, 29);
            this.timeline1.Name = "timeline1";
            this.timeline1.Size = new System.Drawing.Size(90, 9);
            this.timeline1.TabIndex = 271;
            // 
            // Step7
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.Transparent;
            this.Controls.Add(this.panel5);
            this.Controls.Add(this.lblStep7);
            this.Controls.Add(this.hLine4);
            this.Controls.Add(this.hLine3);
            this.Controls.Add(this.lblHeader);
            this.Controls.Add(this.lblStep1);
            this.Controls.Add(this.lblStep2);
            this.Controls.Add(this.lblStep3);
            this.Controls.Add(this.lblStep4);
            this.Controls.Add(this.lblStep5);
            this.Controls.Add(this.lblStep6);
            this.Controls.Add(this.lblStep8);
            this.Controls.Add(this.pictureBox2);
            this.Controls.Add(this.pictureBox3);
            this.Controls.Add(this.pictureBox4);
            this.Controls.Add(this.pictureBox6);
            this.Controls.Add(this.pictureBox5);
            this.Controls.Add(this.pictureBox8);
            this.Controls.Add(this.pictureBox1);
            this.Controls.Add(this.pictureBox12);
            this.Controls.Add(this.imgStep1);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.panel2);
            this.Controls.Add(this.panel3);
            this.Controls.Add(this.panel10);
            this.Controls.Add(this.panel9);
            this.Controls.Add(this.panel4);
            this.Controls.Add(this.timeline1);
            this.DoubleBuffered = true;
            this.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Name = "Step7";
            this.Size = new System.Drawing.Size(866, 462);
            this.Load += new System.EventHandler(this.Step7_Load);
            this.panel5.ResumeLayout(false);
            this.panel5.PerformLayout();
            this.gbConflictsErrorFolder.ResumeLayout(false);
            this.gbConflictsErrorFolder.PerformLayout();
            this.gbConflictsOutFolder.ResumeLayout(false);
            this.gbConflictsOutFolder.PerformLayout();
            this.panel8.ResumeLayout(false);
            this.panel8.PerformLayout();
            this.pRenamingOption.ResumeLayout(false);
            this.pRenamingOption.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox4)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox6)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox5)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox8)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox12)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.imgStep1)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

    }
}
