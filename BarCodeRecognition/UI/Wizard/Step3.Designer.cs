namespace BarCodeRecognition.UI.Wizard
{
  partial class Step3
  {
    /// <summary> 
    /// Required designer variable.
    /// </summary>
    private System.ComponentModel.IContainer components = null;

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
      System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Step3));
      this.hLine4 = new BarCodeRecognition.Controls.HLine();
      this.hLine3 = new BarCodeRecognition.Controls.HLine();
      this.vLine4 = new BarCodeRecognition.Controls.VLine();
      this.vLine2 = new BarCodeRecognition.Controls.VLine();
      this.imgStep1 = new System.Windows.Forms.PictureBox();
      this.pictureBox1 = new System.Windows.Forms.PictureBox();
      this.pictureBox3 = new System.Windows.Forms.PictureBox();
      this.pictureBox4 = new System.Windows.Forms.PictureBox();
      this.pictureBox5 = new System.Windows.Forms.PictureBox();
      this.pictureBox6 = new System.Windows.Forms.PictureBox();
      this.pictureBox8 = new System.Windows.Forms.PictureBox();
      this.pictureBox7 = new System.Windows.Forms.PictureBox();
      this.lblDescription = new System.Windows.Forms.Label();
      this.lblStep1 = new System.Windows.Forms.Label();
      this.lbl1DTitle = new System.Windows.Forms.Label();
      this.lblHeadline = new System.Windows.Forms.Label();
      this.lblStep2 = new System.Windows.Forms.Label();
      this.lblStep3 = new System.Windows.Forms.Label();
      this.lblStep4 = new System.Windows.Forms.Label();
      this.lblStep5 = new System.Windows.Forms.Label();
      this.lblStep6 = new System.Windows.Forms.Label();
      this.lblStep8 = new System.Windows.Forms.Label();
      this.lblStep7 = new System.Windows.Forms.Label();
      this.lbl2DTitle = new System.Windows.Forms.Label();
      this.lblPostalTitle = new System.Windows.Forms.Label();
      this.cbCode11 = new System.Windows.Forms.CheckBox();
      this.cbCode39 = new System.Windows.Forms.CheckBox();
      this.cbCode93 = new System.Windows.Forms.CheckBox();
      this.cbCode128 = new System.Windows.Forms.CheckBox();
      this.cbCodeCodabar = new System.Windows.Forms.CheckBox();
      this.cbCode2of5 = new System.Windows.Forms.CheckBox();
      this.cbCodePatch = new System.Windows.Forms.CheckBox();
      this.cbEan13 = new System.Windows.Forms.CheckBox();
      this.cbEan8 = new System.Windows.Forms.CheckBox();
      this.cbUPCa = new System.Windows.Forms.CheckBox();
      this.cbUPCe = new System.Windows.Forms.CheckBox();
      this.cbAdd2 = new System.Windows.Forms.CheckBox();
      this.cbAdd5 = new System.Windows.Forms.CheckBox();
      this.cbPdf417 = new System.Windows.Forms.CheckBox();
      this.cbDataMatrix = new System.Windows.Forms.CheckBox();
      this.cbQrCode = new System.Windows.Forms.CheckBox();
      this.cbPostNet = new System.Windows.Forms.CheckBox();
      this.cbRM4SCC = new System.Windows.Forms.CheckBox();
      this.cbPlanet = new System.Windows.Forms.CheckBox();
      this.cbAustraliaPost = new System.Windows.Forms.CheckBox();
      this.cbIntelligentMail = new System.Windows.Forms.CheckBox();
      this.panel1 = new System.Windows.Forms.Panel();
      this.timeline1 = new System.Windows.Forms.Panel();
      this.panel2 = new System.Windows.Forms.Panel();
      this.panel3 = new System.Windows.Forms.Panel();
      this.panel4 = new System.Windows.Forms.Panel();
      this.panel6 = new System.Windows.Forms.Panel();
      this.panel5 = new System.Windows.Forms.Panel();
      this.pictureBox2 = new System.Windows.Forms.PictureBox();
      ((System.ComponentModel.ISupportInitialize)(this.imgStep1)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.pictureBox3)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.pictureBox4)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.pictureBox5)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.pictureBox6)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.pictureBox8)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.pictureBox7)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.pictureBox2)).BeginInit();
      this.SuspendLayout();
      // 
      // hLine4
      // 
      this.hLine4.BackColor = System.Drawing.Color.Transparent;
      this.hLine4.Location = new System.Drawing.Point(0, 187);
      this.hLine4.Name = "hLine4";
      this.hLine4.Size = new System.Drawing.Size(895, 10);
      this.hLine4.TabIndex = 202;
      // 
      // hLine3
      // 
      this.hLine3.BackColor = System.Drawing.Color.Transparent;
      this.hLine3.Location = new System.Drawing.Point(0, 84);
      this.hLine3.Name = "hLine3";
      this.hLine3.Size = new System.Drawing.Size(890, 10);
      this.hLine3.TabIndex = 201;
      // 
      // vLine4
      // 
      this.vLine4.Location = new System.Drawing.Point(533, 246);
      this.vLine4.MaximumSize = new System.Drawing.Size(2, 5000);
      this.vLine4.MinimumSize = new System.Drawing.Size(2, 4);
      this.vLine4.Name = "vLine4";
      this.vLine4.Size = new System.Drawing.Size(2, 179);
      this.vLine4.TabIndex = 200;
      // 
      // vLine2
      // 
      this.vLine2.Location = new System.Drawing.Point(345, 246);
      this.vLine2.MaximumSize = new System.Drawing.Size(2, 5000);
      this.vLine2.MinimumSize = new System.Drawing.Size(2, 4);
      this.vLine2.Name = "vLine2";
      this.vLine2.Size = new System.Drawing.Size(2, 179);
      this.vLine2.TabIndex = 199;
      // 
      // imgStep1
      // 
      this.imgStep1.Image = ((System.Drawing.Image)(resources.GetObject("imgStep1.Image")));
      this.imgStep1.Location = new System.Drawing.Point(33, 19);
      this.imgStep1.Name = "imgStep1";
      this.imgStep1.Size = new System.Drawing.Size(27, 27);
      this.imgStep1.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
      this.imgStep1.TabIndex = 176;
      this.imgStep1.TabStop = false;
      this.imgStep1.Click += new System.EventHandler(this.imgStep1_Click);
      // 
      // pictureBox1
      // 
      this.pictureBox1.Image = ((System.Drawing.Image)(resources.GetObject("pictureBox1.Image")));
      this.pictureBox1.Location = new System.Drawing.Point(140, 19);
      this.pictureBox1.Name = "pictureBox1";
      this.pictureBox1.Size = new System.Drawing.Size(27, 27);
      this.pictureBox1.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
      this.pictureBox1.TabIndex = 178;
      this.pictureBox1.TabStop = false;
      this.pictureBox1.Click += new System.EventHandler(this.pictureBox1_Click);
      // 
      // pictureBox3
      // 
      this.pictureBox3.Image = ((System.Drawing.Image)(resources.GetObject("pictureBox3.Image")));
      this.pictureBox3.Location = new System.Drawing.Point(247, 19);
      this.pictureBox3.Name = "pictureBox3";
      this.pictureBox3.Size = new System.Drawing.Size(27, 27);
      this.pictureBox3.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
      this.pictureBox3.TabIndex = 180;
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
      this.pictureBox4.TabIndex = 182;
      this.pictureBox4.TabStop = false;
      this.pictureBox4.Click += new System.EventHandler(this.pictureBox4_Click);
      // 
      // pictureBox5
      // 
      this.pictureBox5.Image = ((System.Drawing.Image)(resources.GetObject("pictureBox5.Image")));
      this.pictureBox5.Location = new System.Drawing.Point(461, 19);
      this.pictureBox5.Name = "pictureBox5";
      this.pictureBox5.Size = new System.Drawing.Size(27, 27);
      this.pictureBox5.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
      this.pictureBox5.TabIndex = 184;
      this.pictureBox5.TabStop = false;
      this.pictureBox5.Click += new System.EventHandler(this.pictureBox5_Click);
      // 
      // pictureBox6
      // 
      this.pictureBox6.Image = ((System.Drawing.Image)(resources.GetObject("pictureBox6.Image")));
      this.pictureBox6.Location = new System.Drawing.Point(568, 19);
      this.pictureBox6.Name = "pictureBox6";
      this.pictureBox6.Size = new System.Drawing.Size(27, 27);
      this.pictureBox6.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
      this.pictureBox6.TabIndex = 186;
      this.pictureBox6.TabStop = false;
      this.pictureBox6.Click += new System.EventHandler(this.pictureBox6_Click);
      // 
      // pictureBox8
      // 
      this.pictureBox8.Image = ((System.Drawing.Image)(resources.GetObject("pictureBox8.Image")));
      this.pictureBox8.Location = new System.Drawing.Point(782, 19);
      this.pictureBox8.Name = "pictureBox8";
      this.pictureBox8.Size = new System.Drawing.Size(27, 27);
      this.pictureBox8.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
      this.pictureBox8.TabIndex = 188;
      this.pictureBox8.TabStop = false;
      this.pictureBox8.Click += new System.EventHandler(this.pictureBox8_Click);
      // 
      // pictureBox7
      // 
      this.pictureBox7.Image = ((System.Drawing.Image)(resources.GetObject("pictureBox7.Image")));
      this.pictureBox7.Location = new System.Drawing.Point(675, 19);
      this.pictureBox7.Name = "pictureBox7";
      this.pictureBox7.Size = new System.Drawing.Size(27, 27);
      this.pictureBox7.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
      this.pictureBox7.TabIndex = 188;
      this.pictureBox7.TabStop = false;
      this.pictureBox7.Click += new System.EventHandler(this.pictureBox7_Click);
      // 
      // lblDescription
      // 
      this.lblDescription.Location = new System.Drawing.Point(133, 95);
      this.lblDescription.Name = "lblDescription";
      this.lblDescription.Size = new System.Drawing.Size(730, 89);
      this.lblDescription.TabIndex = 122;
      this.lblDescription.Text = "What is special about ...";
      this.lblDescription.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
      // 
      // lblStep1
      // 
      this.lblStep1.Location = new System.Drawing.Point(-6, 49);
      this.lblStep1.Name = "lblStep1";
      this.lblStep1.Size = new System.Drawing.Size(105, 32);
      this.lblStep1.TabIndex = 189;
      this.lblStep1.Text = "NAME";
      this.lblStep1.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
      // 
      // lbl1DTitle
      // 
      this.lbl1DTitle.AutoSize = true;
      this.lbl1DTitle.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      this.lbl1DTitle.Location = new System.Drawing.Point(117, 247);
      this.lbl1DTitle.Name = "lbl1DTitle";
      this.lbl1DTitle.Size = new System.Drawing.Size(80, 13);
      this.lbl1DTitle.TabIndex = 149;
      this.lbl1DTitle.Text = "1D Barcodes";
      // 
      // lblHeadline
      // 
      this.lblHeadline.AutoSize = true;
      this.lblHeadline.BackColor = System.Drawing.Color.Transparent;
      this.lblHeadline.Font = new System.Drawing.Font("Verdana", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      this.lblHeadline.ForeColor = System.Drawing.SystemColors.ControlDarkDark;
      this.lblHeadline.Location = new System.Drawing.Point(16, 210);
      this.lblHeadline.Name = "lblHeadline";
      this.lblHeadline.Size = new System.Drawing.Size(134, 18);
      this.lblHeadline.TabIndex = 125;
      this.lblHeadline.Text = "CHOOSE TYPES";
      // 
      // lblStep2
      // 
      this.lblStep2.Location = new System.Drawing.Point(101, 49);
      this.lblStep2.Name = "lblStep2";
      this.lblStep2.Size = new System.Drawing.Size(105, 32);
      this.lblStep2.TabIndex = 190;
      this.lblStep2.Text = "DESTINATION";
      this.lblStep2.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
      // 
      // lblStep3
      // 
      this.lblStep3.Location = new System.Drawing.Point(208, 49);
      this.lblStep3.Name = "lblStep3";
      this.lblStep3.Size = new System.Drawing.Size(105, 32);
      this.lblStep3.TabIndex = 191;
      this.lblStep3.Text = "TYPES";
      this.lblStep3.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
      // 
      // lblStep4
      // 
      this.lblStep4.Location = new System.Drawing.Point(315, 49);
      this.lblStep4.Name = "lblStep4";
      this.lblStep4.Size = new System.Drawing.Size(105, 32);
      this.lblStep4.TabIndex = 192;
      this.lblStep4.Text = "FILTER";
      this.lblStep4.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
      // 
      // lblStep5
      // 
      this.lblStep5.Location = new System.Drawing.Point(422, 49);
      this.lblStep5.Name = "lblStep5";
      this.lblStep5.Size = new System.Drawing.Size(105, 32);
      this.lblStep5.TabIndex = 193;
      this.lblStep5.Text = "SCAN";
      this.lblStep5.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
      // 
      // lblStep6
      // 
      this.lblStep6.Location = new System.Drawing.Point(529, 49);
      this.lblStep6.Name = "lblStep6";
      this.lblStep6.Size = new System.Drawing.Size(105, 32);
      this.lblStep6.TabIndex = 194;
      this.lblStep6.Text = "SPLITTING";
      this.lblStep6.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
      // 
      // lblStep8
      // 
      this.lblStep8.Location = new System.Drawing.Point(743, 55);
      this.lblStep8.Name = "lblStep8";
      this.lblStep8.Size = new System.Drawing.Size(105, 26);
      this.lblStep8.TabIndex = 195;
      this.lblStep8.Text = "ADVANCED";
      this.lblStep8.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
      // 
      // lblStep7
      // 
      this.lblStep7.Location = new System.Drawing.Point(636, 49);
      this.lblStep7.Name = "lblStep7";
      this.lblStep7.Size = new System.Drawing.Size(105, 32);
      this.lblStep7.TabIndex = 195;
      this.lblStep7.Text = "RENAMING";
      this.lblStep7.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
      // 
      // lbl2DTitle
      // 
      this.lbl2DTitle.AutoSize = true;
      this.lbl2DTitle.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      this.lbl2DTitle.Location = new System.Drawing.Point(398, 247);
      this.lbl2DTitle.Name = "lbl2DTitle";
      this.lbl2DTitle.Size = new System.Drawing.Size(80, 13);
      this.lbl2DTitle.TabIndex = 164;
      this.lbl2DTitle.Text = "2D Barcodes";
      // 
      // lblPostalTitle
      // 
      this.lblPostalTitle.AutoSize = true;
      this.lblPostalTitle.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      this.lblPostalTitle.Location = new System.Drawing.Point(586, 247);
      this.lblPostalTitle.Name = "lblPostalTitle";
      this.lblPostalTitle.Size = new System.Drawing.Size(42, 13);
      this.lblPostalTitle.TabIndex = 172;
      this.lblPostalTitle.Text = "Postal";
      // 
      // cbCode11
      // 
      this.cbCode11.AutoSize = true;
      this.cbCode11.Location = new System.Drawing.Point(123, 271);
      this.cbCode11.Name = "cbCode11";
      this.cbCode11.Size = new System.Drawing.Size(74, 17);
      this.cbCode11.TabIndex = 1;
      this.cbCode11.Text = "Code 11";
      this.cbCode11.UseVisualStyleBackColor = true;
      // 
      // cbCode39
      // 
      this.cbCode39.AutoSize = true;
      this.cbCode39.Location = new System.Drawing.Point(123, 294);
      this.cbCode39.Name = "cbCode39";
      this.cbCode39.Size = new System.Drawing.Size(74, 17);
      this.cbCode39.TabIndex = 2;
      this.cbCode39.Text = "Code 39";
      this.cbCode39.UseVisualStyleBackColor = true;
      // 
      // cbCode93
      // 
      this.cbCode93.AutoSize = true;
      this.cbCode93.Location = new System.Drawing.Point(123, 317);
      this.cbCode93.Name = "cbCode93";
      this.cbCode93.Size = new System.Drawing.Size(74, 17);
      this.cbCode93.TabIndex = 3;
      this.cbCode93.Text = "Code 93";
      this.cbCode93.UseVisualStyleBackColor = true;
      // 
      // cbCode128
      // 
      this.cbCode128.AutoSize = true;
      this.cbCode128.Location = new System.Drawing.Point(123, 340);
      this.cbCode128.Name = "cbCode128";
      this.cbCode128.Size = new System.Drawing.Size(81, 17);
      this.cbCode128.TabIndex = 4;
      this.cbCode128.Text = "Code 128";
      this.cbCode128.UseVisualStyleBackColor = true;
      // 
      // cbCodeCodabar
      // 
      this.cbCodeCodabar.AutoSize = true;
      this.cbCodeCodabar.Location = new System.Drawing.Point(123, 363);
      this.cbCodeCodabar.Name = "cbCodeCodabar";
      this.cbCodeCodabar.Size = new System.Drawing.Size(75, 17);
      this.cbCodeCodabar.TabIndex = 5;
      this.cbCodeCodabar.Text = "Codabar";
      this.cbCodeCodabar.UseVisualStyleBackColor = true;
      // 
      // cbCode2of5
      // 
      this.cbCode2of5.AutoSize = true;
      this.cbCode2of5.Location = new System.Drawing.Point(123, 386);
      this.cbCode2of5.Name = "cbCode2of5";
      this.cbCode2of5.Size = new System.Drawing.Size(91, 17);
      this.cbCode2of5.TabIndex = 6;
      this.cbCode2of5.Text = "Inter 2 of 5";
      this.cbCode2of5.UseVisualStyleBackColor = true;
      // 
      // cbCodePatch
      // 
      this.cbCodePatch.AutoSize = true;
      this.cbCodePatch.Location = new System.Drawing.Point(123, 409);
      this.cbCodePatch.Name = "cbCodePatch";
      this.cbCodePatch.Size = new System.Drawing.Size(91, 17);
      this.cbCodePatch.TabIndex = 7;
      this.cbCodePatch.Text = "Patch Code";
      this.cbCodePatch.UseVisualStyleBackColor = true;
      // 
      // cbEan13
      // 
      this.cbEan13.AutoSize = true;
      this.cbEan13.Location = new System.Drawing.Point(236, 270);
      this.cbEan13.Name = "cbEan13";
      this.cbEan13.Size = new System.Drawing.Size(67, 17);
      this.cbEan13.TabIndex = 8;
      this.cbEan13.Text = "EAN 13";
      this.cbEan13.UseVisualStyleBackColor = true;
      // 
      // cbEan8
      // 
      this.cbEan8.AutoSize = true;
      this.cbEan8.Location = new System.Drawing.Point(236, 293);
      this.cbEan8.Name = "cbEan8";
      this.cbEan8.Size = new System.Drawing.Size(60, 17);
      this.cbEan8.TabIndex = 9;
      this.cbEan8.Text = "EAN 8";
      this.cbEan8.UseVisualStyleBackColor = true;
      // 
      // cbUPCa
      // 
      this.cbUPCa.AutoSize = true;
      this.cbUPCa.Location = new System.Drawing.Point(236, 316);
      this.cbUPCa.Name = "cbUPCa";
      this.cbUPCa.Size = new System.Drawing.Size(63, 17);
      this.cbUPCa.TabIndex = 10;
      this.cbUPCa.Text = "UPC-A";
      this.cbUPCa.UseVisualStyleBackColor = true;
      // 
      // cbUPCe
      // 
      this.cbUPCe.AutoSize = true;
      this.cbUPCe.Location = new System.Drawing.Point(236, 339);
      this.cbUPCe.Name = "cbUPCe";
      this.cbUPCe.Size = new System.Drawing.Size(62, 17);
      this.cbUPCe.TabIndex = 11;
      this.cbUPCe.Text = "UPC-E";
      this.cbUPCe.UseVisualStyleBackColor = true;
      // 
      // cbAdd2
      // 
      this.cbAdd2.AutoSize = true;
      this.cbAdd2.Location = new System.Drawing.Point(236, 362);
      this.cbAdd2.Name = "cbAdd2";
      this.cbAdd2.Size = new System.Drawing.Size(55, 17);
      this.cbAdd2.TabIndex = 12;
      this.cbAdd2.Text = "Add2";
      this.cbAdd2.UseVisualStyleBackColor = true;
      // 
      // cbAdd5
      // 
      this.cbAdd5.AutoSize = true;
      this.cbAdd5.Location = new System.Drawing.Point(236, 385);
      this.cbAdd5.Name = "cbAdd5";
      this.cbAdd5.Size = new System.Drawing.Size(55, 17);
      this.cbAdd5.TabIndex = 13;
      this.cbAdd5.Text = "Add5";
      this.cbAdd5.UseVisualStyleBackColor = true;
      // 
      // cbPdf417
      // 
      this.cbPdf417.AutoSize = true;
      this.cbPdf417.Location = new System.Drawing.Point(401, 271);
      this.cbPdf417.Name = "cbPdf417";
      this.cbPdf417.Size = new System.Drawing.Size(73, 17);
      this.cbPdf417.TabIndex = 14;
      this.cbPdf417.Text = "PDF 417";
      this.cbPdf417.UseVisualStyleBackColor = true;
      // 
      // cbDataMatrix
      // 
      this.cbDataMatrix.AutoSize = true;
      this.cbDataMatrix.Location = new System.Drawing.Point(401, 293);
      this.cbDataMatrix.Name = "cbDataMatrix";
      this.cbDataMatrix.Size = new System.Drawing.Size(88, 17);
      this.cbDataMatrix.TabIndex = 15;
      this.cbDataMatrix.Text = "DataMatrix";
      this.cbDataMatrix.UseVisualStyleBackColor = true;
      // 
      // cbQrCode
      // 
      this.cbQrCode.AutoSize = true;
      this.cbQrCode.Location = new System.Drawing.Point(401, 316);
      this.cbQrCode.Name = "cbQrCode";
      this.cbQrCode.Size = new System.Drawing.Size(73, 17);
      this.cbQrCode.TabIndex = 16;
      this.cbQrCode.Text = "QRCode";
      this.cbQrCode.UseVisualStyleBackColor = true;
      // 
      // cbPostNet
      // 
      this.cbPostNet.AutoSize = true;
      this.cbPostNet.Location = new System.Drawing.Point(589, 270);
      this.cbPostNet.Name = "cbPostNet";
      this.cbPostNet.Size = new System.Drawing.Size(69, 17);
      this.cbPostNet.TabIndex = 17;
      this.cbPostNet.Text = "PostNet";
      this.cbPostNet.UseVisualStyleBackColor = true;
      // 
      // cbRM4SCC
      // 
      this.cbRM4SCC.AutoSize = true;
      this.cbRM4SCC.Location = new System.Drawing.Point(589, 293);
      this.cbRM4SCC.Name = "cbRM4SCC";
      this.cbRM4SCC.Size = new System.Drawing.Size(76, 17);
      this.cbRM4SCC.TabIndex = 18;
      this.cbRM4SCC.Text = "RM4SCC";
      this.cbRM4SCC.UseVisualStyleBackColor = true;
      // 
      // cbPlanet
      // 
      this.cbPlanet.AutoSize = true;
      this.cbPlanet.Location = new System.Drawing.Point(589, 316);
      this.cbPlanet.Name = "cbPlanet";
      this.cbPlanet.Size = new System.Drawing.Size(61, 17);
      this.cbPlanet.TabIndex = 19;
      this.cbPlanet.Text = "Planet";
      this.cbPlanet.UseVisualStyleBackColor = true;
      // 
      // cbAustraliaPost
      // 
      this.cbAustraliaPost.AutoSize = true;
      this.cbAustraliaPost.Location = new System.Drawing.Point(589, 339);
      this.cbAustraliaPost.Name = "cbAustraliaPost";
      this.cbAustraliaPost.Size = new System.Drawing.Size(104, 17);
      this.cbAustraliaPost.TabIndex = 20;
      this.cbAustraliaPost.Text = "Australia Post";
      this.cbAustraliaPost.UseVisualStyleBackColor = true;
      // 
      // cbIntelligentMail
      // 
      this.cbIntelligentMail.AutoSize = true;
      this.cbIntelligentMail.Location = new System.Drawing.Point(589, 362);
      this.cbIntelligentMail.Name = "cbIntelligentMail";
      this.cbIntelligentMail.Size = new System.Drawing.Size(109, 17);
      this.cbIntelligentMail.TabIndex = 21;
      this.cbIntelligentMail.Text = "Intelligent Mail";
      this.cbIntelligentMail.UseVisualStyleBackColor = true;
      // 
      // panel1
      // 
      this.panel1.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("panel1.BackgroundImage")));
      this.panel1.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
      this.panel1.Location = new System.Drawing.Point(160, 29);
      this.panel1.Name = "panel1";
      this.panel1.Size = new System.Drawing.Size(90, 9);
      this.panel1.TabIndex = 179;
      // 
      // timeline1
      // 
      this.timeline1.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("timeline1.BackgroundImage")));
      this.timeline1.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
      this.timeline1.Location = new System.Drawing.Point(53, 29);
      this.timeline1.Name = "timeline1";
      this.timeline1.Size = new System.Drawing.Size(90, 9);
      this.timeline1.TabIndex = 177;
      // 
      // panel2
      // 
      this.panel2.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("panel2.BackgroundImage")));
      this.panel2.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
      this.panel2.Location = new System.Drawing.Point(267, 29);
      this.panel2.Name = "panel2";
      this.panel2.Size = new System.Drawing.Size(90, 9);
      this.panel2.TabIndex = 181;
      // 
      // panel3
      // 
      this.panel3.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("panel3.BackgroundImage")));
      this.panel3.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
      this.panel3.Location = new System.Drawing.Point(374, 29);
      this.panel3.Name = "panel3";
      this.panel3.Size = new System.Drawing.Size(90, 9);
      this.panel3.TabIndex = 183;
      // 
      // panel4
      // 
      this.panel4.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("panel4.BackgroundImage")));
      this.panel4.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
      this.panel4.Location = new System.Drawing.Point(481, 29);
      this.panel4.Name = "panel4";
      this.panel4.Size = new System.Drawing.Size(90, 9);
      this.panel4.TabIndex = 185;
      // 
      // panel6
      // 
      this.panel6.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("panel6.BackgroundImage")));
      this.panel6.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
      this.panel6.Location = new System.Drawing.Point(695, 29);
      this.panel6.Name = "panel6";
      this.panel6.Size = new System.Drawing.Size(90, 9);
      this.panel6.TabIndex = 187;
      // 
      // panel5
      // 
      this.panel5.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("panel5.BackgroundImage")));
      this.panel5.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
      this.panel5.Location = new System.Drawing.Point(588, 29);
      this.panel5.Name = "panel5";
      this.panel5.Size = new System.Drawing.Size(90, 9);
      this.panel5.TabIndex = 187;
      // 
      // pictureBox2
      // 
      this.pictureBox2.Image = ((System.Drawing.Image)(resources.GetObject("pictureBox2.Image")));
      this.pictureBox2.Location = new System.Drawing.Point(20, 104);
      this.pictureBox2.Name = "pictureBox2";
      this.pictureBox2.Size = new System.Drawing.Size(70, 70);
      this.pictureBox2.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
      this.pictureBox2.TabIndex = 196;
      this.pictureBox2.TabStop = false;
      // 
      // Step3
      // 
      this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 13F);
      this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
      this.BackColor = System.Drawing.Color.Transparent;
      this.Controls.Add(this.hLine4);
      this.Controls.Add(this.hLine3);
      this.Controls.Add(this.vLine4);
      this.Controls.Add(this.vLine2);
      this.Controls.Add(this.imgStep1);
      this.Controls.Add(this.pictureBox1);
      this.Controls.Add(this.pictureBox3);
      this.Controls.Add(this.pictureBox4);
      this.Controls.Add(this.pictureBox5);
      this.Controls.Add(this.pictureBox6);
      this.Controls.Add(this.pictureBox8);
      this.Controls.Add(this.pictureBox7);
      this.Controls.Add(this.lblDescription);
      this.Controls.Add(this.lblStep1);
      this.Controls.Add(this.lbl1DTitle);
      this.Controls.Add(this.lblHeadline);
      this.Controls.Add(this.lblStep2);
      this.Controls.Add(this.lblStep3);
      this.Controls.Add(this.lblStep4);
      this.Controls.Add(this.lblStep5);
      this.Controls.Add(this.lblStep6);
      this.Controls.Add(this.lblStep8);
      this.Controls.Add(this.lblStep7);
      this.Controls.Add(this.lbl2DTitle);
      this.Controls.Add(this.lblPostalTitle);
      this.Controls.Add(this.cbCode11);
      this.Controls.Add(this.cbCode39);
      this.Controls.Add(this.cbCode93);
      this.Controls.Add(this.cbCode128);
      this.Controls.Add(this.cbCodeCodabar);
      this.Controls.Add(this.cbCode2of5);
      this.Controls.Add(this.cbCodePatch);
      this.Controls.Add(this.cbEan13);
      this.Controls.Add(this.cbEan8);
      this.Controls.Add(this.cbUPCa);
      this.Controls.Add(this.cbUPCe);
      this.Controls.Add(this.cbAdd2);
      this.Controls.Add(this.cbAdd5);
      this.Controls.Add(this.cbPdf417);
      this.Controls.Add(this.cbDataMatrix);
      this.Controls.Add(this.cbQrCode);
      this.Controls.Add(this.cbPostNet);
      this.Controls.Add(this.cbRM4SCC);
      this.Controls.Add(this.cbPlanet);
      this.Controls.Add(this.cbAustraliaPost);
      this.Controls.Add(this.cbIntelligentMail);
      this.Controls.Add(this.panel1);
      this.Controls.Add(this.timeline1);
      this.Controls.Add(this.panel2);
      this.Controls.Add(this.panel3);
      this.Controls.Add(this.panel4);
      this.Controls.Add(this.panel6);
      this.Controls.Add(this.panel5);
      this.Controls.Add(this.pictureBox2);
      this.DoubleBuffered = true;
      this.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      this.Name = "Step3";
      this.Size = new System.Drawing.Size(866, 462);
      this.Load += new System.EventHandler(this.Step3_Load);
      ((System.ComponentModel.ISupportInitialize)(this.imgStep1)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.pictureBox3)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.pictureBox4)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.pictureBox5)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.pictureBox6)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.pictureBox8)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.pictureBox7)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.pictureBox2)).EndInit();
      this.ResumeLayout(false);
      this.PerformLayout();

    }

    #endregion
    private System.Windows.Forms.Label lblHeadline;
    private System.Windows.Forms.Label lblDescription;
    private System.Windows.Forms.Label lbl1DTitle;
    private System.Windows.Forms.CheckBox cbCode11;
    private System.Windows.Forms.CheckBox cbCode39;
    private System.Windows.Forms.CheckBox cbCode93;
    private System.Windows.Forms.CheckBox cbCode128;
    private System.Windows.Forms.CheckBox cbCodeCodabar;
    private System.Windows.Forms.CheckBox cbCode2of5;
    private System.Windows.Forms.CheckBox cbCodePatch;
    private System.Windows.Forms.CheckBox cbEan13;
    private System.Windows.Forms.CheckBox cbEan8;
    private System.Windows.Forms.CheckBox cbUPCa;
    private System.Windows.Forms.CheckBox cbUPCe;
    private System.Windows.Forms.CheckBox cbAdd2;
    private System.Windows.Forms.CheckBox cbAdd5;
    private Controls.VLine vLine1;
    private System.Windows.Forms.Label lbl2DTitle;
    private System.Windows.Forms.CheckBox cbPdf417;
    private System.Windows.Forms.CheckBox cbDataMatrix;
    private System.Windows.Forms.CheckBox cbQrCode;
    private System.Windows.Forms.CheckBox cbPostNet;
    private System.Windows.Forms.CheckBox cbRM4SCC;
    private System.Windows.Forms.CheckBox cbPlanet;
    private System.Windows.Forms.Label lblPostalTitle;
    private System.Windows.Forms.CheckBox cbAustraliaPost;
    private System.Windows.Forms.CheckBox cbIntelligentMail;
    private System.Windows.Forms.PictureBox pictureBox7;
    private System.Windows.Forms.PictureBox pictureBox6;
    private System.Windows.Forms.PictureBox pictureBox5;
    private System.Windows.Forms.PictureBox pictureBox4;
    private System.Windows.Forms.PictureBox pictureBox3;
    private System.Windows.Forms.PictureBox pictureBox1;
    private System.Windows.Forms.PictureBox imgStep1;
    private System.Windows.Forms.Label lblStep7;
    private System.Windows.Forms.Label lblStep6;
    private System.Windows.Forms.Label lblStep5;
    private System.Windows.Forms.Label lblStep4;
    private System.Windows.Forms.Label lblStep3;
    private System.Windows.Forms.Label lblStep2;
    private System.Windows.Forms.Label lblStep1;
    private System.Windows.Forms.Panel panel5;
    private System.Windows.Forms.Panel panel4;
    private System.Windows.Forms.Panel panel3;
    private System.Windows.Forms.Panel panel2;
    private System.Windows.Forms.Panel panel1;
    private System.Windows.Forms.Panel timeline1;
    private System.Windows.Forms.PictureBox pictureBox2;
    private Controls.VLine vLine3;
    private Controls.VLine vLine2;
    private Controls.VLine vLine4;
    private Controls.HLine hLine3;
    private Controls.HLine hLine4;
    private System.Windows.Forms.Panel panel6;
    private System.Windows.Forms.Label lblStep8;
    private System.Windows.Forms.PictureBox pictureBox8;
    private ConfigurationWindow main;
  }


}
