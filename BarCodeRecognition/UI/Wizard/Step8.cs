/*
 * Builds and drives the last page of a configuration wizard, which holds image filter options, a
 * threshold mode with level, count and step, PDF text rendering, a minimum file age and an
 * optional program to launch. One constructor leaves the designer defaults for a new setup. The
 * other fills the controls from a ConfigurationData being edited, and the change handlers it
 * triggers run before the stored values are written. Step8_Load then replaces placeholder captions
 * with localized text. validateStep copies the controls into the static Helper.newConfiguration
 * and replaces bad input with defaults, and the timeline icon handlers call it before asking the
 * ConfigurationWindow to jump to another node.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.ComponentModel;
using System.Drawing;
using System.ComponentModel.Design.Serialization;
using BarCodeRecognition.Classes;
using WatcherService.Common;

namespace BarCodeRecognition.UI.Wizard
{
    /// <summary>
    /// Last wizard page: image filters, threshold mode, PDF text rendering, minimum file age and
    /// the program launched after a successful read.
    /// </summary>
    public class Step8 : MasterPage
    {
        /// <summary>
        /// Designer container created in InitializeComponent; infoStrip is built with it, so
        /// disposing the container also disposes the tooltip.
        /// </summary>
        private IContainer components;

        private Label lblHeadline;
        private Label lblHeader;
        private Controls.HLine hLine2;
        private Controls.HLine hLine1;
        private CheckBox checkBox10;
        private CheckBox checkBox11;
        private PictureBox pictureBox2;
        private PictureBox pictureBox6;
        private PictureBox pictureBox5;
        private PictureBox pictureBox4;
        private PictureBox pictureBox3;
        private PictureBox pictureBox12;
        /// <summary>
        /// imgStep1, pictureBox12, pictureBox3, 4, 5, 6, 7 and 1 are the eight clickable timeline
        /// icons from left to right; pictureBox2 is a larger image with no click handler.
        /// </summary>
        private PictureBox imgStep1;
        private Label lblStep8;
        private Label lblStep6;
        private Label lblStep5;
        private Label lblStep4;
        private Label lblStep3;
        private Label lblStep2;
        private Label lblStep1;
        private Panel panel5;
        private Panel panel4;
        private Panel panel3;
        private Panel panel2;
        private Panel panel1;
        /// <summary>
        /// timeline1 and panel1 to panel6 are stretched background images that join neighbouring
        /// icons; they have no handlers.
        /// </summary>
        private Panel timeline1;
        private Controls.VLine vLine3;
        private Controls.VLine vLine1;
        private Controls.HLine hLine3;
        private Controls.HLine hLine4;
        private ToolTip infoStrip;
        /// <summary>
        /// Scrollable settings area. Its group boxes reach y = 361 + 193 = 554, well past the
        /// panel's 275-pixel height, so AutoScroll supplies the scroll bar.
        /// </summary>
        private Panel pSettings;
        private GroupBox gbLaunchApp;
        private TextBox txtAppPath;
        private Button btnSearchApp;
        /// <summary>
        /// Holds the mode combo and the level, count and step boxes, which start disabled and are
        /// enabled only in manual mode.
        /// </summary>
        private GroupBox gbTreshold;
        private Label lblLevel;
        private TextBox txtLevel;
        private Label lblCount;
        private TextBox txtStep;
        private Label lblStep;
        private TextBox txtCount;
        private CheckBox cbSharp;
        private CheckBox cbRenderText;
        private CheckBox cbInvert;
        private CheckBox cbDespeckle;
        private CheckBox cbDilate;
        private CheckBox cbErode;
        private PictureBox pictureBox1;
        private Panel panel6;
        private PictureBox pictureBox7;
        private Label lblStep7;
        private GroupBox gbProcessingOptions;
        private Label lLaunchAppDesc;
        /// <summary>
        /// Entry order matters: index 0 means automatic and index 1 means manual level, count and
        /// step, both here and in validateStep. An index of -1, when nothing is chosen, is treated
        /// as automatic.
        /// </summary>
        private ComboBox cbTreshold;
        private GroupBox gbSettings;
        private CheckBox cbLaunchApp;
        private Label lblFileProcessStartTime;
        /// <summary>
        /// Whole seconds from 0 to 3600; validateStep rounds the value to an int.
        /// </summary>
        private NumericUpDown nudFileProcessStartTime;

        /// <summary>
        /// Disposes the designer container, which owns the tooltip, before the base control
        /// releases its own resources.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                // Disposes infoStrip, the one component created with this container.
                components.Dispose();
            }
            // The base call disposes the child controls held in Controls.
            base.Dispose(disposing);
        }

        /// <summary>
        /// Creates every control, nests the four settings group boxes inside pSettings and lays out
        /// the timeline. Icons sit 107 pixels apart, at x = 33, 140, and so on up to 782. Each
        /// caption label starts 39 pixels to the left of its icon and is 105 wide, so it is centred
        /// under the 27-pixel icon. A 90-pixel bar runs from each icon toward the next. Layout is
        /// suspended while children are added and resumed at the end. The handlers for the launch
        /// checkbox, the Search button, the threshold combo, the icons and Load are wired here.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Step8));
            this.checkBox10 = new System.Windows.Forms.CheckBox();
            this.checkBox11 = new System.Windows.Forms.CheckBox();
            this.infoStrip = new System.Windows.Forms.ToolTip(this.components);
            this.pSettings = new System.Windows.Forms.Panel();
            this.gbSettings = new System.Windows.Forms.GroupBox();
            this.lblFileProcessStartTime = new System.Windows.Forms.Label();
            this.nudFileProcessStartTime = new System.Windows.Forms.NumericUpDown();
            this.cbRenderText = new System.Windows.Forms.CheckBox();
            this.gbProcessingOptions = new System.Windows.Forms.GroupBox();
            this.cbInvert = new System.Windows.Forms.CheckBox();
            this.cbErode = new System.Windows.Forms.CheckBox();
            this.cbDilate = new System.Windows.Forms.CheckBox();
            this.cbDespeckle = new System.Windows.Forms.CheckBox();
            this.cbSharp = new System.Windows.Forms.CheckBox();
            this.gbLaunchApp = new System.Windows.Forms.GroupBox();
            this.cbLaunchApp = new System.Windows.Forms.CheckBox();
            this.lLaunchAppDesc = new System.Windows.Forms.Label();
            this.txtAppPath = new System.Windows.Forms.TextBox();
            this.btnSearchApp = new System.Windows.Forms.Button();
            this.gbTreshold = new System.Windows.Forms.GroupBox();
            this.cbTreshold = new System.Windows.Forms.ComboBox();
            this.lblLevel = new System.Windows.Forms.Label();
            this.txtLevel = new System.Windows.Forms.TextBox();
            this.lblCount = new System.Windows.Forms.Label();
            this.txtStep = new System.Windows.Forms.TextBox();
            this.lblStep = new System.Windows.Forms.Label();
            this.txtCount = new System.Windows.Forms.TextBox();
            this.lblHeadline = new System.Windows.Forms.Label();
            this.hLine4 = new BarCodeRecognition.Controls.HLine();
            this.hLine3 = new BarCodeRecognition.Controls.HLine();
            this.imgStep1 = new System.Windows.Forms.PictureBox();
            this.pictureBox12 = new System.Windows.Forms.PictureBox();
            this.timeline1 = new System.Windows.Forms.Panel();
            this.pictureBox2 = new System.Windows.Forms.PictureBox();
            this.pictureBox3 = new System.Windows.Forms.PictureBox();
            this.pictureBox4 = new System.Windows.Forms.PictureBox();
            this.pictureBox5 = new System.Windows.Forms.PictureBox();
            this.pictureBox7 = new System.Windows.Forms.PictureBox();
            this.pictureBox6 = new System.Windows.Forms.PictureBox();
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.lblHeader = new System.Windows.Forms.Label();
            this.lblStep1 = new System.Windows.Forms.Label();
            this.lblStep2 = new System.Windows.Forms.Label();
            this.lblStep3 = new System.Windows.Forms.Label();
            this.lblStep4 = new System.Windows.Forms.Label();
            this.lblStep5 = new System.Windows.Forms.Label();
            this.lblStep6 = new System.Windows.Forms.Label();
            this.lblStep7 = new System.Windows.Forms.Label();
            this.lblStep8 = new System.Windows.Forms.Label();
            this.panel1 = new System.Windows.Forms.Panel();
            this.panel2 = new System.Windows.Forms.Panel();
            this.panel3 = new System.Windows.Forms.Panel();
            this.panel4 = new System.Windows.Forms.Panel();
            this.panel6 = new System.Windows.Forms.Panel();
            this.panel5 = new System.Windows.Forms.Panel();
            this.pSettings.SuspendLayout();
            this.gbSettings.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nudFileProcessStartTime)).BeginInit();
            this.gbProcessingOptions.SuspendLayout();
            this.gbLaunchApp.SuspendLayout();
            this.gbTreshold.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.imgStep1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox12)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox4)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox5)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox7)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox6)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            this.SuspendLayout();
            // 
            // checkBox10
            // 
            this.checkBox10.AutoSize = true;
            this.checkBox10.Location = new System.Drawing.Point(37, 349);
            this.checkBox10.Name = "checkBox10";
            this.checkBox10.Size = new System.Drawing.Size(60, 17);
            this.checkBox10.TabIndex = 307;
            this.checkBox10.Text = "Sharp";
            this.checkBox10.UseVisualStyleBackColor = true;
            // 
            // checkBox11
            // 
            this.checkBox11.AutoSize = true;
            this.checkBox11.Location = new System.Drawing.Point(490, 348);
            this.checkBox11.Name = "checkBox11";
            this.checkBox11.Size = new System.Drawing.Size(222, 17);
            this.checkBox11.TabIndex = 314;
            this.checkBox11.Text = "Don´t Rename files in error folder";
            this.checkBox11.UseVisualStyleBackColor = true;
            // 
            // infoStrip
            // 
            this.infoStrip.AutoPopDelay = 5000;
            this.infoStrip.InitialDelay = 200;
            this.infoStrip.ReshowDelay = 100;
            // 
            // pSettings
            // 
            this.pSettings.AutoScroll = true;
            this.pSettings.BackColor = System.Drawing.Color.WhiteSmoke;
            this.pSettings.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pSettings.Controls.Add(this.gbSettings);
            this.pSettings.Controls.Add(this.gbProcessingOptions);
            this.pSettings.Controls.Add(this.gbLaunchApp);
            this.pSettings.Controls.Add(this.gbTreshold);
            this.pSettings.Controls.Add(this.lblHeadline);
            this.pSettings.Location = new System.Drawing.Point(-3, 187);
            this.pSettings.Name = "pSettings";
            this.pSettings.Size = new System.Drawing.Size(869, 275);
            this.pSettings.TabIndex = 357;
            // 
            // gbSettings
            // 
            this.gbSettings.Controls.Add(this.lblFileProcessStartTime);
            this.gbSettings.Controls.Add(this.nudFileProcessStartTime);
            this.gbSettings.Controls.Add(this.cbRenderText);
            this.gbSettings.Location = new System.Drawing.Point(22, 121);
            this.gbSettings.Name = "gbSettings";
            this.gbSettings.Size = new System.Drawing.Size(825, 91);
            this.gbSettings.TabIndex = 386;
            this.gbSettings.TabStop = false;
            this.gbSettings.Text = "groupBox1";
            // 
            // lblFileProcessStartTime
            // 
            this.lblFileProcessStartTime.AutoSize = true;
            this.lblFileProcessStartTime.Location = new System.Drawing.Point(3, 62);
            this.lblFileProcessStartTime.Name = "lblFileProcessStartTime";
            this.lblFileProcessStartTime.Size = new System.Drawing.Size(310, 13);
            this.lblFileProcessStartTime.TabIndex = 371;
            this.lblFileProcessStartTime.Text = "Minimum file age before file is processed in seconds:";
            // 
            // nudFileProcessStartTime
            // 
            this.nudFileProcessStartTime.Location = new System.Drawing.Point(411, 60);
            this.nudFileProcessStartTime.Maximum = new decimal(new int[] {
            3600,
            0,
            0,
            0});
            this.nudFileProcessStartTime.Name = "nudFileProcessStartTime";
            this.nudFileProcessStartTime.Size = new System.Drawing.Size(57, 21);
            this.nudFileProcessStartTime.TabIndex = 369;
            // 
            // cbRenderText
            // 
            this.cbRenderText.Location = new System.Drawing.Point(6, 20);
            this.cbRenderText.Name = "cbRenderText";
            this.cbRenderText.Size = new System.Drawing.Size(750, 34);
            this.cbRenderText.TabIndex = 356;
            this.cbRenderText.Text = "Render Text in PDF";
            this.cbRenderText.UseVisualStyleBackColor = true;
            // 
            // gbProcessingOptions
            // 
            this.gbProcessingOptions.Controls.Add(this.cbInvert);
            this.gbProcessingOptions.Controls.Add(this.cbErode);
            this.gbProcessingOptions.Controls.Add(this.cbDilate);
            this.gbProcessingOptions.Controls.Add(this.cbDespeckle);
            this.gbProcessingOptions.Controls.Add(this.cbSharp);
            this.gbProcessingOptions.Location = new System.Drawing.Point(22, 42);
            this.gbProcessingOptions.Name = "gbProcessingOptions";
            this.gbProcessingOptions.Size = new System.Drawing.Size(825, 73);
            this.gbProcessingOptions.TabIndex = 385;
            this.gbProcessingOptions.TabStop = false;
            this.gbProcessingOptions.Text = "groupBox1";
            // 
            // cbInvert
            // 
            this.cbInvert.AutoSize = true;
            this.cbInvert.Location = new System.Drawing.Point(6, 20);
            this.cbInvert.Name = "cbInvert";
            this.cbInvert.Size = new System.Drawing.Size(53, 17);
            this.cbInvert.TabIndex = 359;
            this.cbInvert.Text = "Invert";
            this.cbInvert.UseVisualStyleBackColor = true;
            // 
            // cbErode
            // 
            this.cbErode.AutoSize = true;
            this.cbErode.Location = new System.Drawing.Point(252, 43);
            this.cbErode.Name = "cbErode";
            this.cbErode.Size = new System.Drawing.Size(54, 17);
            this.cbErode.TabIndex = 365;
            this.cbErode.Text = "Erode";
            this.cbErode.UseVisualStyleBackColor = true;
            // 
            // cbDilate
            // 
            this.cbDilate.AutoSize = true;
            this.cbDilate.Location = new System.Drawing.Point(252, 20);
            this.cbDilate.Name = "cbDilate";
            this.cbDilate.Size = new System.Drawing.Size(51, 17);
            this.cbDilate.TabIndex = 364;
            this.cbDilate.Text = "Diate";
            this.cbDilate.UseVisualStyleBackColor = true;
            // 
            // cbDespeckle
            // 
            this.cbDespeckle.AutoSize = true;
            this.cbDespeckle.Location = new System.Drawing.Point(6, 43);
            this.cbDespeckle.Name = "cbDespeckle";
            this.cbDespeckle.Size = new System.Drawing.Size(77, 17);
            this.cbDespeckle.TabIndex = 363;
            this.cbDespeckle.Text = "Despackle";
            this.cbDespeckle.UseVisualStyleBackColor = true;
            // 
            // cbSharp
            // 
            this.cbSharp.AutoSize = true;
            this.cbSharp.Location = new System.Drawing.Point(459, 20);
            this.cbSharp.Name = "cbSharp";
            this.cbSharp.Size = new System.Drawing.Size(54, 17);
            this.cbSharp.TabIndex = 372;
            this.cbSharp.Text = "Sharp";
            this.cbSharp.UseVisualStyleBackColor = true;
            // 
            // gbLaunchApp
            // 
            this.gbLaunchApp.Controls.Add(this.cbLaunchApp);
            this.gbLaunchApp.Controls.Add(this.lLaunchAppDesc);
            this.gbLaunchApp.Controls.Add(this.txtAppPath);
            this.gbLaunchApp.Controls.Add(this.btnSearchApp);
            this.gbLaunchApp.Location = new System.Drawing.Point(22, 361);
            this.gbLaunchApp.Name = "gbLaunchApp";
            this.gbLaunchApp.Size = new System.Drawing.Size(825, 193);
            this.gbLaunchApp.TabIndex = 377;
            this.gbLaunchApp.TabStop = false;
            this.gbLaunchApp.Text = "Launch Application after successful identification";
            // 
            // cbLaunchApp
            // 
            this.cbLaunchApp.Location = new System.Drawing.Point(7, 18);
            this.cbLaunchApp.Name = "cbLaunchApp";
            this.cbLaunchApp.Size = new System.Drawing.Size(392, 23);
            this.cbLaunchApp.TabIndex = 3;
            this.cbLaunchApp.Text = "checkBox1";
            this.cbLaunchApp.UseVisualStyleBackColor = true;
            this.cbLaunchApp.CheckedChanged += new System.EventHandler(this.cbLaunchApp_CheckedChanged);
            // 
            // lLaunchAppDesc
            // 
            this.lLaunchAppDesc.Location = new System.Drawing.Point(4, 80);
            this.lLaunchAppDesc.Name = "lLaunchAppDesc";
            this.lLaunchAppDesc.Size = new System.Drawing.Size(815, 96);
            this.lLaunchAppDesc.TabIndex = 2;
            this.lLaunchAppDesc.Text = "label1";
            // 
            // txtAppPath
            // 
            this.txtAppPath.Enabled = false;
            this.txtAppPath.Location = new System.Drawing.Point(6, 47);
            this.txtAppPath.Name = "txtAppPath";
            this.txtAppPath.Size = new System.Drawing.Size(707, 21);
            this.txtAppPath.TabIndex = 1;
            // 
            // btnSearchApp
            // 
            this.btnSearchApp.Enabled = false;
            this.btnSearchApp.Location = new System.Drawing.Point(719, 45);
            this.btnSearchApp.Name = "btnSearchApp";
            this.btnSearchApp.Size = new System.Drawing.Size(100, 23);
            this.btnSearchApp.TabIndex = 0;
            this.btnSearchApp.Text = "Search";
            this.btnSearchApp.UseVisualStyleBackColor = true;
            this.btnSearchApp.Click += new System.EventHandler(this.btnSearchApp_Click);
            // 
            // gbTreshold
            // 
            this.gbTreshold.Controls.Add(this.cbTreshold);
            this.gbTreshold.Controls.Add(this.lblLevel);
            this.gbTreshold.Controls.Add(this.txtLevel);
            this.gbTreshold.Controls.Add(this.lblCount);
            this.gbTreshold.Controls.Add(this.txtStep);
            this.gbTreshold.Controls.Add(this.lblStep);
            this.gbTreshold.Controls.Add(this.txtCount);
            this.gbTreshold.Location = new System.Drawing.Point(22, 218);
            this.gbTreshold.Name = "gbTreshold";
            this.gbTreshold.Size = new System.Drawing.Size(825, 137);
            this.gbTreshold.TabIndex = 374;
            this.gbTreshold.TabStop = false;
            this.gbTreshold.Text = "Treshold";
            // 
            // cbTreshold
            // 
            this.cbTreshold.FormattingEnabled = true;
            this.cbTreshold.Items.AddRange(new object[] {
            "Automatic",
            "Multiple"});
            this.cbTreshold.Location = new System.Drawing.Point(6, 20);
            this.cbTreshold.Name = "cbTreshold";
            this.cbTreshold.Size = new System.Drawing.Size(237, 21);
            this.cbTreshold.TabIndex = 350;
            this.cbTreshold.SelectedIndexChanged += new System.EventHandler(this.cbTreshold_SelectedIndexChanged);
            // 
            // lblLevel
            // 
            this.lblLevel.AutoSize = true;
            this.lblLevel.Enabled = false;
            this.lblLevel.Location = new System.Drawing.Point(3, 50);
            this.lblLevel.Name = "lblLevel";
            this.lblLevel.Size = new System.Drawing.Size(37, 13);
            this.lblLevel.TabIndex = 311;
            this.lblLevel.Text = "Level";
            // 
            // txtLevel
            // 
            this.txtLevel.Enabled = false;
            this.txtLevel.Location = new System.Drawing.Point(108, 47);
            this.txtLevel.Name = "txtLevel";
            this.txtLevel.Size = new System.Drawing.Size(81, 21);
            this.txtLevel.TabIndex = 312;
            // 
            // lblCount
            // 
            this.lblCount.AutoSize = true;
            this.lblCount.Enabled = false;
            this.lblCount.Location = new System.Drawing.Point(3, 77);
            this.lblCount.Name = "lblCount";
            this.lblCount.Size = new System.Drawing.Size(41, 13);
            this.lblCount.TabIndex = 344;
            this.lblCount.Text = "Count";
            // 
            // txtStep
            // 
            this.txtStep.Enabled = false;
            this.txtStep.Location = new System.Drawing.Point(108, 101);
            this.txtStep.Name = "txtStep";
            this.txtStep.Size = new System.Drawing.Size(81, 21);
            this.txtStep.TabIndex = 347;
            // 
            // lblStep
            // 
            this.lblStep.AutoSize = true;
            this.lblStep.Enabled = false;
            this.lblStep.Location = new System.Drawing.Point(3, 104);
            this.lblStep.Name = "lblStep";
            this.lblStep.Size = new System.Drawing.Size(33, 13);
            this.lblStep.TabIndex = 345;
            this.lblStep.Text = "Step";
            // 
            // txtCount
            // 
            this.txtCount.Enabled = false;
            this.txtCount.Location = new System.Drawing.Point(108, 74);
            this.txtCount.Name = "txtCount";
            this.txtCount.Size = new System.Drawing.Size(81, 21);
            this.txtCount.TabIndex = 346;
            // 
            // lblHeadline
            // 
            this.lblHeadline.AutoSize = true;
            this.lblHeadline.BackColor = System.Drawing.Color.Transparent;
            this.lblHeadline.Font = new System.Drawing.Font("Verdana", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblHeadline.ForeColor = System.Drawing.SystemColors.ControlDarkDark;
            this.lblHeadline.Location = new System.Drawing.Point(19, 12);
            this.lblHeadline.Name = "lblHeadline";
            this.lblHeadline.Size = new System.Drawing.Size(156, 18);
            this.lblHeadline.TabIndex = 273;
            this.lblHeadline.Text = "Advanced Options";
            // 
            // hLine4
            // 
            this.hLine4.BackColor = System.Drawing.Color.Transparent;
            this.hLine4.Location = new System.Drawing.Point(0, 187);
            this.hLine4.Name = "hLine4";
            this.hLine4.Size = new System.Drawing.Size(895, 10);
            this.hLine4.TabIndex = 343;
            // 
            // hLine3
            // 
            this.hLine3.BackColor = System.Drawing.Color.Transparent;
            this.hLine3.Location = new System.Drawing.Point(0, 84);
            this.hLine3.Name = "hLine3";
            this.hLine3.Size = new System.Drawing.Size(890, 10);
            this.hLine3.TabIndex = 342;
            // 
            // imgStep1
            // 
            this.imgStep1.Image = ((System.Drawing.Image)(resources.GetObject("imgStep1.Image")));
            this.imgStep1.Location = new System.Drawing.Point(33, 19);
            this.imgStep1.Name = "imgStep1";
            this.imgStep1.Size = new System.Drawing.Size(27, 27);
            this.imgStep1.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.imgStep1.TabIndex = 318;
            this.imgStep1.TabStop = false;
            this.imgStep1.Click += new System.EventHandler(this.imgStep1_Click);
            // 
            // pictureBox12
            // 
            this.pictureBox12.Image = ((System.Drawing.Image)(resources.GetObject("pictureBox12.Image")));
            this.pictureBox12.Location = new System.Drawing.Point(140, 19);
            this.pictureBox12.Name = "pictureBox12";
            this.pictureBox12.Size = new System.Drawing.Size(27, 27);
            this.pictureBox12.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.pictureBox12.TabIndex = 320;
            this.pictureBox12.TabStop = false;
            this.pictureBox12.Click += new System.EventHandler(this.pictureBox12_Click);
            // 
            // timeline1
            // 
            this.timeline1.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("timeline1.BackgroundImage")));
            this.timeline1.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.timeline1.Location = new System.Drawing.Point(53, 29);
            this.timeline1.Name = "timeline1";
            this.timeline1.Size = new System.Drawing.Size(90, 9);
            this.timeline1.TabIndex = 319;
            // 
            // pictureBox2
            // 
            this.pictureBox2.Image = ((System.Drawing.Image)(resources.GetObject("pictureBox2.Image")));
            this.pictureBox2.Location = new System.Drawing.Point(20, 104);
            this.pictureBox2.Name = "pictureBox2";
            this.pictureBox2.Size = new System.Drawing.Size(70, 70);
            this.pictureBox2.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.pictureBox2.TabIndex = 317;
            this.pictureBox2.TabStop = false;
            // 
            // pictureBox3
            // 
            this.pictureBox3.Image = ((System.Drawing.Image)(resources.GetObject("pictureBox3.Image")));
            this.pictureBox3.Location = new System.Drawing.Point(247, 19);
            this.pictureBox3.Name = "pictureBox3";
            this.pictureBox3.Size = new System.Drawing.Size(27, 27);
            this.pictureBox3.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.pictureBox3.TabIndex = 322;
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
            this.pictureBox4.TabIndex = 324;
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
            this.pictureBox5.TabIndex = 326;
            this.pictureBox5.TabStop = false;
            this.pictureBox5.Click += new System.EventHandler(this.pictureBox5_Click);
            // 
            // pictureBox7
            // 
            this.pictureBox7.Image = ((System.Drawing.Image)(resources.GetObject("pictureBox7.Image")));
            this.pictureBox7.Location = new System.Drawing.Point(675, 19);
            this.pictureBox7.Name = "pictureBox7";
            this.pictureBox7.Size = new System.Drawing.Size(27, 27);
            this.pictureBox7.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.pictureBox7.TabIndex = 328;
            this.pictureBox7.TabStop = false;
            this.pictureBox7.Click += new System.EventHandler(this.pictureBox7_Click);
            // 
            // pictureBox6
            // 
            this.pictureBox6.Image = ((System.Drawing.Image)(resources.GetObject("pictureBox6.Image")));
            this.pictureBox6.Location = new System.Drawing.Point(568, 19);
            this.pictureBox6.Name = "pictureBox6";
            this.pictureBox6.Size = new System.Drawing.Size(27, 27);
            this.pictureBox6.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.pictureBox6.TabIndex = 328;
            this.pictureBox6.TabStop = false;
            this.pictureBox6.Click += new System.EventHandler(this.pictureBox6_Click);
            // 
            // pictureBox1
            // 
            this.pictureBox1.Image = ((System.Drawing.Image)(resources.GetObject("pictureBox1.Image")));
            this.pictureBox1.Location = new System.Drawing.Point(782, 19);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new System.Drawing.Size(27, 27);
            this.pictureBox1.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.pictureBox1.TabIndex = 330;
            this.pictureBox1.TabStop = false;
            this.pictureBox1.Click += new System.EventHandler(this.pictureBox1_Click);
            // 
            // lblHeader
            // 
            this.lblHeader.Location = new System.Drawing.Point(133, 95);
            this.lblHeader.Name = "lblHeader";
            this.lblHeader.Size = new System.Drawing.Size(730, 89);
            this.lblHeader.TabIndex = 271;
            this.lblHeader.Text = "You can use *";
            this.lblHeader.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblStep1
            // 
            this.lblStep1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.lblStep1.Location = new System.Drawing.Point(-6, 49);
            this.lblStep1.Name = "lblStep1";
            this.lblStep1.Size = new System.Drawing.Size(105, 32);
            this.lblStep1.TabIndex = 331;
            this.lblStep1.Text = "NAME";
            this.lblStep1.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lblStep2
            // 
            this.lblStep2.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.lblStep2.Location = new System.Drawing.Point(101, 49);
            this.lblStep2.Name = "lblStep2";
            this.lblStep2.Size = new System.Drawing.Size(105, 32);
            this.lblStep2.TabIndex = 332;
            this.lblStep2.Text = "DESTINATION";
            this.lblStep2.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lblStep3
            // 
            this.lblStep3.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.lblStep3.Location = new System.Drawing.Point(208, 49);
            this.lblStep3.Name = "lblStep3";
            this.lblStep3.Size = new System.Drawing.Size(105, 32);
            this.lblStep3.TabIndex = 333;
            this.lblStep3.Text = "TYPES";
            this.lblStep3.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lblStep4
            // 
            this.lblStep4.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.lblStep4.Location = new System.Drawing.Point(315, 49);
            this.lblStep4.Name = "lblStep4";
            this.lblStep4.Size = new System.Drawing.Size(105, 32);
            this.lblStep4.TabIndex = 334;
            this.lblStep4.Text = "FILTER";
            this.lblStep4.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lblStep5
            // 
            this.lblStep5.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.lblStep5.Location = new System.Drawing.Point(422, 49);
            this.lblStep5.Name = "lblStep5";
            this.lblStep5.Size = new System.Drawing.Size(105, 32);
            this.lblStep5.TabIndex = 335;
            this.lblStep5.Text = "SCANRICHTUNG";
            this.lblStep5.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lblStep6
            // 
            this.lblStep6.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.lblStep6.Location = new System.Drawing.Point(529, 49);
            this.lblStep6.Name = "lblStep6";
            this.lblStep6.Size = new System.Drawing.Size(105, 32);
            this.lblStep6.TabIndex = 336;
            this.lblStep6.Text = "SPLITTING";
            this.lblStep6.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lblStep7
            // 
            this.lblStep7.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.lblStep7.Location = new System.Drawing.Point(636, 49);
            this.lblStep7.Name = "lblStep7";
            this.lblStep7.Size = new System.Drawing.Size(105, 32);
            this.lblStep7.TabIndex = 337;
            this.lblStep7.Text = "RENAMING";
            this.lblStep7.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lblStep8
            // 
            this.lblStep8.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.lblStep8.Location = new System.Drawing.Point(743, 49);
            this.lblStep8.Name = "lblStep8";
            this.lblStep8.Size = new System.Drawing.Size(105, 32);
            this.lblStep8.TabIndex = 337;
            this.lblStep8.Text = "ADVANCED";
            this.lblStep8.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // panel1
            // 
            this.panel1.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("panel1.BackgroundImage")));
            this.panel1.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.panel1.Location = new System.Drawing.Point(160, 29);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(90, 9);
            this.panel1.TabIndex = 321;
            // 
            // panel2
            // 
            this.panel2.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("panel2.BackgroundImage")));
            this.panel2.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.panel2.Location = new System.Drawing.Point(267, 29);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(90, 9);
            this.panel2.TabIndex = 323;
            // 
            // panel3
            // 
            this.panel3.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("panel3.BackgroundImage")));
            this.panel3.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.panel3.Location = new System.Drawing.Point(374, 29);
            this.panel3.Name = "panel3";
            this.panel3.Size = new System.Drawing.Size(90, 9);
            this.panel3.TabIndex = 325;
            // 
            // panel4
            // 
            this.panel4.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("panel4.BackgroundImage")));
            this.panel4.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.panel4.Location = new System.Drawing.Point(481, 29);
            this.panel4.Name = "panel4";
            this.panel4.Size = new System.Drawing.Size(90, 9);
            this.panel4.TabIndex = 327;
            // 
            // panel6
            // 
            this.panel6.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("panel6.BackgroundImage")));
            this.panel6.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.panel6.Location = new System.Drawing.Point(695, 29);
            this.panel6.Name = "panel6";
            this.panel6.Size = new System.Drawing.Size(90, 9);
            this.panel6.TabIndex = 329;
            // 
            // panel5
            // 
            this.panel5.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("panel5.BackgroundImage")));
            this.panel5.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.panel5.Location = new System.Drawing.Point(588, 29);
            this.panel5.Name = "panel5";
            this.panel5.Size = new System.Drawing.Size(90, 9);
            this.panel5.TabIndex = 329;
            // 
            // Step8
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.BackColor = System.Drawing.Color.Transparent;
            this.Controls.Add(this.pSettings);
            this.Controls.Add(this.hLine4);
            this.Controls.Add(this.hLine3);
            this.Controls.Add(this.imgStep1);
            this.Controls.Add(this.pictureBox12);
            this.Controls.Add(this.timeline1);
            this.Controls.Add(this.pictureBox2);
            this.Controls.Add(this.pictureBox3);
            this.Controls.Add(this.pictureBox4);
            this.Controls.Add(this.pictureBox5);
            this.Controls.Add(this.pictureBox7);
            this.Controls.Add(this.pictureBox6);
            this.Controls.Add(this.pictureBox1);
            this.Controls.Add(this.lblHeader);
            this.Controls.Add(this.lblStep1);
            this.Controls.Add(this.lblStep2);
            this.Controls.Add(this.lblStep3);
            this.Controls.Add(this.lblStep4);
            this.Controls.Add(this.lblStep5);
            this.Controls.Add(this.lblStep6);
            this.Controls.Add(this.lblStep7);
            this.Controls.Add(this.lblStep8);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.panel2);
            this.Controls.Add(this.panel3);
            this.Controls.Add(this.panel4);
            this.Controls.Add(this.panel6);
            this.Controls.Add(this.panel5);
            this.DoubleBuffered = true;
            this.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Name = "Step8";
            this.Size = new System.Drawing.Size(866, 462);
            this.Load += new System.EventHandler(this.Step8_Load);
            this.pSettings.ResumeLayout(false);
            this.pSettings.PerformLayout();
            this.gbSettings.ResumeLayout(false);
            this.gbSettings.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nudFileProcessStartTime)).EndInit();
            this.gbProcessingOptions.ResumeLayout(false);
            this.gbProcessingOptions.PerformLayout();
            this.gbLaunchApp.ResumeLayout(false);
            this.gbLaunchApp.PerformLayout();
            this.gbTreshold.ResumeLayout(false);
            this.gbTreshold.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.imgStep1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox12)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox4)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox5)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox7)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox6)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        /// <summary>
        /// Owning wizard window; the timeline handlers call its nodeClicked with a node number from
        /// 1 to 8.
        /// </summary>
        ConfigurationWindow main;

        /// <summary>
        /// Used when creating a new configuration; all controls keep their designer defaults.
        /// </summary>
        public Step8(ConfigurationWindow main)
        {
            // New-configuration path: cbTreshold has no selection (index -1) and the file age is
            // 0. validateStep therefore stores automatic threshold and no delay unless the user
            // changes them.
            InitializeComponent();
            // The window is kept only for the timeline jumps, and those are blocked because isEdit
            // stays false here.
            this.main = main;
        }

        /// <summary>
        /// Stays false when the page is built by the new-configuration constructor, so the timeline
        /// icons then write values without moving.
        /// </summary>
        readonly bool isEdit;

        /// <summary>
        /// Used when editing; fills the controls from existing data so validateStep can write them
        /// back.
        /// </summary>
        public Step8(ConfigurationData existingData,ConfigurationWindow main)
        {
            // Set before InitializeComponent and only in this constructor, so isEdit is true only
            // for a page opened on existing data; the navigation handlers depend on it.
            this.isEdit = true;
            // Controls exist only after InitializeComponent, so every assignment below must follow
            // it.
            InitializeComponent();

            this.main = main;

            this.cbRenderText.Checked = existingData.PDFRenderText;
            // Setting Checked raises cbLaunchApp_CheckedChanged, which already enables or disables
            // txtAppPath and btnSearchApp to match.
            cbLaunchApp.Checked = existingData.StartApplication;
            // The stored age must lie within the control's range of 0 to 3600, because the
            // NumericUpDown Value setter throws ArgumentOutOfRangeException for anything outside
            // it.
            nudFileProcessStartTime.Value = existingData.FileProcessStartTime;
            // Applies the launch state explicitly and loads the stored path only when launching is
            // on.
            if (existingData.StartApplication)
            {
                this.cbLaunchApp.Checked = true;
                txtAppPath.Text = existingData.StartApplicationPath;
                txtAppPath.Enabled = true;
                btnSearchApp.Enabled = true;
            }
            else
            {
                // With launching off, any stored path is left out of the box, so the next
                // validateStep also writes an empty path.
                this.cbLaunchApp.Checked = false;
                txtAppPath.Text = string.Empty;
                txtAppPath.Enabled = false;
                btnSearchApp.Enabled = false;
            }

            if (existingData.TresholdEnabled == true)
            {
                // Setting SelectedIndex raises cbTreshold_SelectedIndexChanged, which fills in
                // 128/8/16 and enables the fields, so the stored values must be written after this
                // line or the defaults would replace them.
                cbTreshold.SelectedIndex = 1;
                // The stored numbers replace the 128, 8 and 16 the handler has just written. For
                // example, a stored level of 100 shows as "100".
                txtLevel.Text = existingData.Treshold.ToString();
                txtCount.Text = existingData.TresholdCount.ToString();
                txtStep.Text = existingData.TresholdStep.ToString();
                txtLevel.Enabled = true;
                txtCount.Enabled = true;
                txtStep.Enabled = true;
                lblLevel.Enabled = true;
                lblStep.Enabled = true;
                lblCount.Enabled = true;
            }
            else
            {
                // This also raises cbTreshold_SelectedIndexChanged, which clears and disables the
                // same fields that the lines below set again.
                cbTreshold.SelectedIndex = 0;
                txtLevel.Text = string.Empty;
                txtCount.Text = string.Empty;
                txtStep.Text = string.Empty;
                txtLevel.Enabled = false;
                txtCount.Enabled = false;
                txtStep.Enabled = false;
                lblLevel.Enabled = false;
                lblStep.Enabled = false;
                lblCount.Enabled = false;
            }

            // The names searched for here ("Despeckle", "Dilate") must match the strings
            // validateStep adds, not the checkbox names, or a saved filter will not show as
            // checked when edited.
            if (existingData.BarCodeType.IndexOf("Invert") != -1)
                this.cbInvert.Checked = true;

            if (existingData.BarCodeType.IndexOf("Despeckle") != -1)
                this.cbDespeckle.Checked = true;

            if (existingData.BarCodeType.IndexOf("Dilate") != -1)
                this.cbDilate.Checked = true;

            if (existingData.BarCodeType.IndexOf("Sharp") != -1)
                this.cbSharp.Checked = true;

            if (existingData.BarCodeType.IndexOf("Erode") != -1)
                this.cbErode.Checked = true;
        }

        /// <summary>
        /// Runs when the page first loads, after either constructor. It changes captions only and
        /// leaves the state the constructor set, thanks to the combo handler guard below.
        /// </summary>
        private void Step8_Load(object sender, EventArgs e)
        {
            // Captions come from Helper.languageString on Load, so designer texts such as
            // "groupBox1", "checkBox1" and "label1" are placeholders for the localized values.
            cbDespeckle.Text = Helper.languageString("Step8cbDespackle");
            // The resource keys keep their own spellings, such as "Despackle" and "Diate". These
            // must match the language resources, not the filter names that validateStep stores.
            cbDilate.Text = Helper.languageString("Step8cbDiate");
            cbErode.Text = Helper.languageString("Step8cbErode");
            cbInvert.Text = Helper.languageString("Step8cbInvert");
            cbRenderText.Text = Helper.languageString("Step8cbRenderText");
            cbSharp.Text = Helper.languageString("Step8cbSharp");
            gbProcessingOptions.Text = Helper.languageString("Step8lblProcessingOptions");
            gbSettings.Text = Helper.languageString("Step8lblSettings");
            gbTreshold.Text = Helper.languageString("Step8gTreshold");
            gbLaunchApp.Text = Helper.languageString("Step8gbLaunchApp");
            cbLaunchApp.Text = Helper.languageString("Step8cbLaunchApp");
            lblLevel.Text = Helper.languageString("Step8lblLevel");
            lblCount.Text = Helper.languageString("Step8lblCount");
            lblStep.Text = Helper.languageString("Step8lblStep");
            lblHeader.Text = Helper.languageString("Step8lblHeader");
            lblHeadline.Text= Helper.languageString("Step8lblHeadline");
            lLaunchAppDesc.Text= Helper.languageString("Step8lLaunchAppDesc");
            lblFileProcessStartTime.Text= Helper.languageString("Step8lblFileProcessStartTime");
            btnSearchApp.Text=Helper.languageString("Step8btnSearchApp");

            // Items are replaced by position, so the designer list must keep exactly two entries
            // with automatic first and manual second, matching the index checks elsewhere.
            // Replacing the selected item selects it again; the handler is detached meanwhile so
            // it does not overwrite the stored level, count and step.
            cbTreshold.SelectedIndexChanged -= cbTreshold_SelectedIndexChanged;
            cbTreshold.Items[0] = Helper.languageString("Step8cbTresholdItem1");
            cbTreshold.Items[1] = Helper.languageString("Step8cbTresholdItem2");
            cbTreshold.SelectedIndexChanged += cbTreshold_SelectedIndexChanged;

            // Timeline captions from left to right; label n sits under the icon whose click
            // handler passes n to nodeClicked.
            lblStep1.Text = Helper.languageString("wizardNode1");
            lblStep2.Text = Helper.languageString("wizardNode2");
            lblStep3.Text = Helper.languageString("wizardNode3");
            lblStep4.Text = Helper.languageString("wizardNode4");
            lblStep5.Text = Helper.languageString("wizardNode5");
            lblStep6.Text = Helper.languageString("wizardNode6");
            lblStep7.Text = Helper.languageString("wizardNode7");
            lblStep8.Text = Helper.languageString("wizardNode8");
        }

        /// <summary>
        /// Copies the page's controls into Helper.newConfiguration. Bad or missing input is
        /// replaced by defaults or switched off rather than rejected, so this never returns false.
        /// </summary>
        public override bool validateStep()
        {
            // Results go to the static Helper.newConfiguration rather than to a field of this
            // page, so they outlive the page; each call overwrites what the last one wrote.
            Helper.newConfiguration.PDFRenderText = this.cbRenderText.Checked;
            Helper.newConfiguration.StartApplication = cbLaunchApp.Checked;
            // The control shows no decimal places and has a range of 0 to 3600; a typed fraction is
            // rounded as the control shows it, for example 2.6 becomes 3 seconds.
            Helper.newConfiguration.FileProcessStartTime=(int)Math.Round(nudFileProcessStartTime.Value, MidpointRounding.AwayFromZero);

            // If the box is ticked but the path does not point to an existing file, launching is
            // switched off and the path cleared rather than blocking the page, because this method
            // always returns true.
            if (cbLaunchApp.Checked)
            {
                // File.Exists returns false rather than throwing for an empty or malformed path.
                // An empty box with the tick set therefore simply turns launching off.
                if (!System.IO.File.Exists(txtAppPath.Text))
                {
                    Helper.newConfiguration.StartApplication = false;
                    Helper.newConfiguration.StartApplicationPath = string.Empty;
                }
                else
                {
                    Helper.newConfiguration.StartApplication = true;
                    Helper.newConfiguration.StartApplicationPath = txtAppPath.Text;
                }
            }
            else
            {
                // An unticked box always clears the stored path, even if text remains in the
                // disabled box.
                Helper.newConfiguration.StartApplication = false;
                Helper.newConfiguration.StartApplicationPath = string.Empty;
            }

            // Index 1 is the second entry ("Multiple"), which uses the manual level, count and
            // step; index 0 is automatic.
            if (cbTreshold.SelectedIndex == 1)
            {
                // The flag is set before parsing, so it stays true even when the catch falls back
                // to defaults.
                Helper.newConfiguration.TresholdEnabled = true;
                try
                {
                    // Convert.ToInt32 throws on empty text, non-digits or values outside the int
                    // range, and the catch below then handles it.
                    Helper.newConfiguration.Treshold = Convert.ToInt32(this.txtLevel.Text);
                    // Example: level "200", count "" and step "4". Level 200 is stored first, then
                    // the empty count throws FormatException, and the catch leaves 128, 8 and 16.
                    Helper.newConfiguration.TresholdCount = Convert.ToInt32(txtCount.Text);
                    Helper.newConfiguration.TresholdStep = Convert.ToInt32(txtStep.Text);
                }
                catch
                {
                    // All three values are reset together, even if some of them parsed, so a
                    // partly bad entry never mixes typed and default values. These are the same
                    // defaults cbTreshold_SelectedIndexChanged writes into the boxes.
                    Helper.newConfiguration.Treshold = 128;
                    Helper.newConfiguration.TresholdCount = 8;
                    Helper.newConfiguration.TresholdStep = 16;
                }
            }
            else
            {
                // Only the flag is cleared; any earlier level, count and step values in the
                // configuration are kept.
                Helper.newConfiguration.TresholdEnabled = false;
            }

            // The order of these checks sets the order in which filter names are added to
            // BarCodeType. Names from an earlier validation or the loaded configuration are
            // removed first, so each ticked filter stands once and an unticked one is dropped.
            foreach (string filter in new[] { "Despeckle", "Dilate", "Sharp", "Invert", "Erode" })
                while (Helper.newConfiguration.BarCodeType.Contains(filter))
                    Helper.newConfiguration.BarCodeType.Remove(filter);

            // Ticked filters are appended after whatever other entries BarCodeType holds. With
            // Dilate and Sharp ticked, for example, the list ends with Dilate followed by Sharp.
            if (cbDespeckle.Checked)
                Helper.newConfiguration.BarCodeType.Add("Despeckle");

            if (cbDilate.Checked)
                Helper.newConfiguration.BarCodeType.Add("Dilate");

            if (cbSharp.Checked)
                Helper.newConfiguration.BarCodeType.Add("Sharp");

            if (cbInvert.Checked)
                Helper.newConfiguration.BarCodeType.Add("Invert");

            if (cbErode.Checked)
                Helper.newConfiguration.BarCodeType.Add("Erode");

            // Always true, so each timeline handler's validateStep check passes and only isEdit
            // decides whether a jump happens.
            return true;
        }

        #region Load Events

        /// <summary>
        /// Events für die Textboxen zur selektierung
        /// </summary>
        #region Events Textboxen

        private void txtLevel_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                //löschen
                if (e.KeyCode == Keys.Delete || (e.KeyCode == Keys.C && e.Control)
                        || (e.KeyCode == Keys.V && e.Control) || (e.KeyCode == Keys.X && e.Control)
                        || (e.KeyCode == Keys.Home || e.KeyCode == Keys.End))
                {
                    // Delete, Home, End and Ctrl+C/V/X are let through as key presses:
                    // SuppressKeyPress false keeps the key from being swallowed.
                    e.Handled = true;
                    e.SuppressKeyPress = false;
                }

                else if (e.KeyCode == Keys.D0 && e.Shift || (e.KeyCode == Keys.D1 && e.Shift)
                         || (e.KeyCode == Keys.D2 && e.Shift) || (e.KeyCode == Keys.D3 && e.Shift)
                         || (e.KeyCode == Keys.D4 && e.Shift) || (e.KeyCode == Keys.D5 && e.Shift)
                         || (e.KeyCode == Keys.D6 && e.Shift) || (e.KeyCode == Keys.D7 && e.Shift)
                         || (e.KeyCode == Keys.D8 && e.Shift) || (e.KeyCode == Keys.D9 && e.Shift))
                {
                    // Shift with a top-row digit types a symbol rather than a digit, so these
                    // presses are suppressed.
                    e.Handled = false;
                    e.SuppressKeyPress = true;
                }

                    //zahlen eingabe
                else if ((e.KeyValue >= (int)Keys.D0 && e.KeyValue <= (int)Keys.D9) || (e.KeyValue >= (int)Keys.NumPad0 && e.KeyValue <= (int)Keys.NumPad9)
                         || (e.KeyValue >= (int)Keys.Back && e.KeyValue <= (int)Keys.Return))
                {
                    e.SuppressKeyPress = false;
                    e.Handled = true;
                }
                    //andere E buttons
                else
                {
                    // Any other key is suppressed, so only digits and editing keys reach the box.
                    e.Handled = false;
                    e.SuppressKeyPress = true;
                }
            }
            catch (Exception)
            {
                //ignore Event.........
            }
        }

        /// <summary>
        /// Same key filter as txtLevel_KeyDown, applied to the count box.
        /// </summary>
        private void txtCount_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                //löschen
                if (e.KeyCode == Keys.Delete || (e.KeyCode == Keys.C && e.Control)
                        || (e.KeyCode == Keys.V && e.Control) || (e.KeyCode == Keys.X && e.Control)
                        || (e.KeyCode == Keys.Home || e.KeyCode == Keys.End))
                {
                    e.Handled = true;
                    e.SuppressKeyPress = false;
                }

                else if (e.KeyCode == Keys.D0 && e.Shift || (e.KeyCode == Keys.D1 && e.Shift)
                         || (e.KeyCode == Keys.D2 && e.Shift) || (e.KeyCode == Keys.D3 && e.Shift)
                         || (e.KeyCode == Keys.D4 && e.Shift) || (e.KeyCode == Keys.D5 && e.Shift)
                         || (e.KeyCode == Keys.D6 && e.Shift) || (e.KeyCode == Keys.D7 && e.Shift)
                         || (e.KeyCode == Keys.D8 && e.Shift) || (e.KeyCode == Keys.D9 && e.Shift))
                {
                    e.Handled = false;
                    e.SuppressKeyPress = true;
                }

                    //zahlen eingabe
                else if ((e.KeyValue >= (int)Keys.D0 && e.KeyValue <= (int)Keys.D9) || (e.KeyValue >= (int)Keys.NumPad0 && e.KeyValue <= (int)Keys.NumPad9)
                         || (e.KeyValue >= (int)Keys.Back && e.KeyValue <= (int)Keys.Return))
                {
                    e.SuppressKeyPress = false;
                    e.Handled = true;
                }
                    //andere E buttons
                else
                {
                    e.Handled = false;
                    e.SuppressKeyPress = true;
                }
            }
            catch (Exception)
            {
                //ignore Event.........
            }
        }

        /// <summary>
        /// Same key filter as txtLevel_KeyDown, applied to the step box.
        /// </summary>
        private void txtStep_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                //löschen
                if (e.KeyCode == Keys.Delete || (e.KeyCode == Keys.C && e.Control)
                        || (e.KeyCode == Keys.V && e.Control) || (e.KeyCode == Keys.X && e.Control)
                        || (e.KeyCode == Keys.Home || e.KeyCode == Keys.End))
                {
                    e.Handled = true;
                    e.SuppressKeyPress = false;
                }

                else if (e.KeyCode == Keys.D0 && e.Shift || (e.KeyCode == Keys.D1 && e.Shift)
                         || (e.KeyCode == Keys.D2 && e.Shift) || (e.KeyCode == Keys.D3 && e.Shift)
                         || (e.KeyCode == Keys.D4 && e.Shift) || (e.KeyCode == Keys.D5 && e.Shift)
                         || (e.KeyCode == Keys.D6 && e.Shift) || (e.KeyCode == Keys.D7 && e.Shift)
                         || (e.KeyCode == Keys.D8 && e.Shift) || (e.KeyCode == Keys.D9 && e.Shift))
                {
                    e.Handled = false;
                    e.SuppressKeyPress = true;
                }

                    //zahlen eingabe
                else if ((e.KeyValue >= (int)Keys.D0 && e.KeyValue <= (int)Keys.D9) || (e.KeyValue >= (int)Keys.NumPad0 && e.KeyValue <= (int)Keys.NumPad9)
                         || (e.KeyValue >= (int)Keys.Back && e.KeyValue <= (int)Keys.Return))
                {
                    e.SuppressKeyPress = false;
                    e.Handled = true;
                }
                    //andere E buttons
                else
                {
                    e.Handled = false;
                    e.SuppressKeyPress = true;
                }
            }
            catch (Exception)
            {
                //ignore Event.........
            }
        }

        #endregion

        #region Other Events

        /// <summary>
        /// Lets the user pick the program to launch; the using declaration disposes the dialog when
        /// the method ends.
        /// </summary>
        private void btnSearchApp_Click(object sender, EventArgs e)
        {
            using OpenFileDialog input = new OpenFileDialog();
            // Filter and title are localized strings. The filter text must follow the
            // OpenFileDialog "description|pattern" format, or the Filter setter throws
            // ArgumentException.
            input.Filter = Helper.languageString("Step8openFileAppFilter");
            input.Title = Helper.languageString("Step8openFileAppTitle");
            // When the dialog is cancelled FileName stays empty, and the check below leaves the
            // current path unchanged.
            input.ShowDialog();
            if (input.FileName != string.Empty)
            {
                // Only a file that exists when it is picked is put into the box; validateStep
                // checks again, because the text can be edited afterwards.
                if (System.IO.File.Exists(input.FileName))
                {
                    // The chosen path replaces any typed text; nothing reaches the configuration
                    // until validateStep runs.
                    txtAppPath.Text = input.FileName;
                }
            }
        }

        /// <summary>
        /// Raised by user clicks and also by the edit constructor when it sets Checked.
        /// </summary>
        private void cbLaunchApp_CheckedChanged(object sender, EventArgs e)
        {
            // The path box and the Search button are usable only while launching is ticked.
            txtAppPath.Enabled = cbLaunchApp.Checked;
            btnSearchApp.Enabled = cbLaunchApp.Checked;
        }

        /// <summary>
        /// Runs for user selections and for the constructor's SelectedIndex assignments, but not
        /// while Step8_Load swaps the item captions, because the handler is detached then.
        /// </summary>
        private void cbTreshold_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Choosing manual mode always resets the boxes to 128/8/16, so switching back and
            // forth discards typed values.
            if (cbTreshold.SelectedIndex == 1)
            {
                txtLevel.Text = "128";
                txtCount.Text = "8";
                txtStep.Text = "16";
                txtLevel.Enabled = true;
                txtCount.Enabled = true;
                txtStep.Enabled = true;
                lblLevel.Enabled = true;
                lblStep.Enabled = true;
                lblCount.Enabled = true;
            }
            else
            {
                // Automatic mode keeps no values; validateStep then writes only TresholdEnabled =
                // false.
                txtLevel.Text = string.Empty;
                txtCount.Text = string.Empty;
                txtStep.Text = string.Empty;
                txtLevel.Enabled = false;
                txtCount.Enabled = false;
                txtStep.Enabled = false;
                lblLevel.Enabled = false;
                lblStep.Enabled = false;
                lblCount.Enabled = false;
            }
        }
        #endregion
        #region MoveSiteEvents

        private void imgStep1_Click(object sender, EventArgs e)
        {
            // The page's values are written to Helper.newConfiguration on every click, but the
            // jump happens only when editing existing data; in a new setup the timeline icons
            // write the values without moving.
            if (validateStep())
            {
                if (isEdit)
                    main.nodeClicked(1);
            }
        }

        /// <summary>
        /// Second icon: writes the values, then jumps to node 2 when editing.
        /// </summary>
        private void pictureBox12_Click(object sender, EventArgs e)
        {
            if (validateStep())
            {
                if (isEdit)
                    main.nodeClicked(2);
            }
        }

        /// <summary>
        /// Third icon, node 3; same pattern as imgStep1_Click.
        /// </summary>
        private void pictureBox3_Click(object sender, EventArgs e)
        {
            if (validateStep())
            {
                if (isEdit)
                    main.nodeClicked(3);
            }
        }

        /// <summary>
        /// Fourth icon, node 4.
        /// </summary>
        private void pictureBox4_Click(object sender, EventArgs e)
        {
            if (validateStep())
            {
                if (isEdit)
                    main.nodeClicked(4);
            }
        }

        /// <summary>
        /// Fifth icon, node 5.
        /// </summary>
        private void pictureBox5_Click(object sender, EventArgs e)
        {
            if (validateStep())
            {
                if (isEdit)
                    main.nodeClicked(5);
            }
        }

        /// <summary>
        /// Sixth icon (x = 568), node 6.
        /// </summary>
        private void pictureBox6_Click(object sender, EventArgs e)
        {
            if (validateStep())
            {
                if (isEdit)
                    main.nodeClicked(6);
            }
        }

        /// <summary>
        /// Seventh icon (x = 675), node 7.
        /// </summary>
        private void pictureBox7_Click(object sender, EventArgs e)
        {
            if (validateStep())
            {
                if (isEdit)
                    main.nodeClicked(7);
            }
        }

        /// <summary>
        /// Last icon (x = 782, above lblStep8) passes 8, this page's own node, so a click writes
        /// the values and reopens this step.
        /// </summary>
        private void pictureBox1_Click(object sender, EventArgs e)
        {
            if (validateStep())
            {
                if (isEdit)
                    main.nodeClicked(8);
            }
        }

        #endregion
        #endregion
    }
}
