/*
 * Lets the user pick which barcode types a configuration covers, and turns those choices into
 * string names in a shared list. The editing constructor ticks the checkboxes from an existing
 * configuration's type names. validateStep clears Helper.newConfiguration.BarCodeType and re-adds
 * one name for each ticked box. The load handler localizes the labels and enables the 2D boxes
 * only when the license passes the "2d" feature check. Each step icon saves the selection through
 * validateStep, then asks the owning window to switch nodes, but only in edit mode.
 */
using System;
using System.Windows.Forms;
using BarCodeRecognition.Classes;

namespace BarCodeRecognition.UI.Wizard
{
  public partial class Step3 : BarCodeRecognition.UI.Wizard.MasterPage
  {
    /// <summary>
    /// Set to true only by the constructor that receives existing data; the step-icon handlers
    /// navigate only when it is true.
    /// </summary>
    private bool isEdit = false;

    /// <summary>
    /// Used for a new configuration: every box starts unchecked, and main is kept so the step icons
    /// can navigate later.
    /// </summary>
    public Step3(ConfigurationWindow main)
      : base()
    {
      InitializeComponent();
      this.main = main;
    }

    /// <summary>
    /// Used for editing: restores the saved selection and switches on edit mode, so the step icons
    /// can jump between wizard nodes.
    /// </summary>
    public Step3(WatcherService.Common.ConfigurationData existingData, ConfigurationWindow main)
      : base()
    {
      InitializeComponent();
      this.main = main;
      this.isEdit = true;

      // The match is exact and case-sensitive. A name with no case is skipped without error, and a
      // repeated name just ticks the same box again.
      foreach (string type in existingData.BarCodeType)
      {
        switch (type)
        {
          case "Code11":
            cbCode11.Checked = true;
            break;

          case "Code39":
            cbCode39.Checked = true;
            break;

          case "Code93":
            cbCode93.Checked = true;
            break;

          case "Code128":
            cbCode128.Checked = true;
            break;

          case "Codabar":
            cbCodeCodabar.Checked = true;
            break;

          case "Inter2of5":
            cbCode2of5.Checked = true;
            break;

          case "EAN13":
            cbEan13.Checked = true;
            break;

          case "EAN8":
            cbEan8.Checked = true;
            break;

          case "UPCA":
            cbUPCa.Checked = true;
            break;

          case "UPCE":
            cbUPCe.Checked = true;
            break;

          case "Add2":
            cbAdd2.Checked = true;
            break;

          case "Add5":
            cbAdd5.Checked = true;
            break;

          case "PostNet":
            cbPostNet.Checked = true;
            break;

          case "RM4SCC":
            cbRM4SCC.Checked = true;
            break;

          case "PDF417":
            cbPdf417.Checked = true;
            break;

          case "DataMatrix":
            cbDataMatrix.Checked = true;
            break;

          case "QRCode":
            cbQrCode.Checked = true;
            break;

          case "Planet":
            cbPlanet.Checked = true;
            break;

          // The stored name "PathCode" drives the Patch Code box, and validateStep writes back the
          // same string, so the two spellings must stay identical.
          case "PathCode":
            cbCodePatch.Checked = true;
            break;

          case "AustraliaPost":
            cbAustraliaPost.Checked = true;
            break;

          case "IntelligentMail":
            cbIntelligentMail.Checked = true;
            break;
        }
      }
    }

    /// <summary>
    /// The list is rebuilt from scratch on each call, so unticking a box removes its name. Names
    /// are added in the order of the checks below, not the on-screen order. For example, ticking
    /// QRCode and Code39 gives ["Code39", "QRCode"]. With nothing ticked the list is empty, and the
    /// method still returns true.
    /// </summary>
    public override bool validateStep()
    {
      Helper.newConfiguration.BarCodeType.Clear();
      if (cbCode11.Checked)
        Helper.newConfiguration.BarCodeType.Add("Code11");
      if (cbCode39.Checked)
        Helper.newConfiguration.BarCodeType.Add("Code39");
      if (cbCode93.Checked)
        Helper.newConfiguration.BarCodeType.Add("Code93");
      if (cbCode128.Checked)
        Helper.newConfiguration.BarCodeType.Add("Code128");
      if (cbCodeCodabar.Checked)
        Helper.newConfiguration.BarCodeType.Add("Codabar");
      if (cbCode2of5.Checked)
        Helper.newConfiguration.BarCodeType.Add("Inter2of5");
      if (cbEan13.Checked)
        Helper.newConfiguration.BarCodeType.Add("EAN13");
      if (cbEan8.Checked)
        Helper.newConfiguration.BarCodeType.Add("EAN8");
      if (cbUPCa.Checked)
        Helper.newConfiguration.BarCodeType.Add("UPCA");
      if (cbUPCe.Checked)
        Helper.newConfiguration.BarCodeType.Add("UPCE");
      if (cbAdd2.Checked)
        Helper.newConfiguration.BarCodeType.Add("Add2");
      if (cbAdd5.Checked)
        Helper.newConfiguration.BarCodeType.Add("Add5");
      if (cbPostNet.Checked)
        Helper.newConfiguration.BarCodeType.Add("PostNet");
      if (cbRM4SCC.Checked)
        Helper.newConfiguration.BarCodeType.Add("RM4SCC");
      if (cbPdf417.Checked)
        Helper.newConfiguration.BarCodeType.Add("PDF417");
      if (cbDataMatrix.Checked)
        Helper.newConfiguration.BarCodeType.Add("DataMatrix");
      if (cbCodePatch.Checked)
        Helper.newConfiguration.BarCodeType.Add("PathCode");
      if (cbAustraliaPost.Checked)
        Helper.newConfiguration.BarCodeType.Add("AustraliaPost");
      if (cbIntelligentMail.Checked)
        Helper.newConfiguration.BarCodeType.Add("IntelligentMail");
      // This reads Checked whatever the Enabled state is. A 2D box ticked by the editing
      // constructor but disabled at load is still saved.
      if (cbQrCode.Checked)
        Helper.newConfiguration.BarCodeType.Add("QRCode");
      if (cbPlanet.Checked)
        Helper.newConfiguration.BarCodeType.Add("Planet");

      return true;
    }

    private void Step3_Load(object sender, EventArgs e)
    {
      lblStep1.Text = Helper.languageString("wizardNode1");
      lblStep2.Text = Helper.languageString("wizardNode2");
      lblStep3.Text = Helper.languageString("wizardNode3");
      lblStep4.Text = Helper.languageString("wizardNode4");
      lblStep5.Text = Helper.languageString("wizardNode5");
      lblStep6.Text = Helper.languageString("wizardNode6");
      lblStep7.Text = Helper.languageString("wizardNode7");
      lblStep8.Text = Helper.languageString("wizardNode8");
      lblDescription.Text = Helper.languageString("Step3lblHeader");
      lblHeadline.Text = Helper.languageString("Step3lblHeadline");
      lbl1DTitle.Text = Helper.languageString("Step3lbl1DTitle");
      lbl2DTitle.Text = Helper.languageString("Step3lbl2DTitle");
      lblPostalTitle.Text = Helper.languageString("Step3lblPostalTitle");

      // Disabling a box leaves its Checked value as it is; only user interaction is blocked.
      if (!Helper.lic.featureCheck("2d"))
      {
        cbPdf417.Enabled = false;
        cbQrCode.Enabled = false;
        cbDataMatrix.Enabled = false;
      }
      else
      {
        cbPdf417.Enabled = true;
        cbQrCode.Enabled = true;
        cbDataMatrix.Enabled = true;
      }
    }

    /// <summary>
    /// validateStep runs first, so the shared list is rewritten on every click, even when not
    /// editing. The number passed is the wizard node under this icon.
    /// </summary>
    private void imgStep1_Click(object sender, EventArgs e)
    {
      if (validateStep() && isEdit)
        this.main.nodeClicked(1);
    }

    private void pictureBox1_Click(object sender, EventArgs e)
    {
      if (validateStep() && isEdit)
        this.main.nodeClicked(2);
    }

    private void pictureBox3_Click(object sender, EventArgs e)
    {
      if (validateStep() && isEdit)
        this.main.nodeClicked(3);
    }

    private void pictureBox4_Click(object sender, EventArgs e)
    {
      if (validateStep() && isEdit)
        this.main.nodeClicked(4);
    }

    private void pictureBox5_Click(object sender, EventArgs e)
    {
      if (validateStep() && isEdit)
        this.main.nodeClicked(5);
    }

    private void pictureBox6_Click(object sender, EventArgs e)
    {
      if (validateStep() && isEdit)
        this.main.nodeClicked(6);
    }

    private void pictureBox7_Click(object sender, EventArgs e)
    {
      if (validateStep() && isEdit)
        this.main.nodeClicked(7);
    }

    /// <summary>
    /// Same pattern as the other icons: this one sends node 8, the rightmost icon, which sits at
    /// x=782.
    /// </summary>
    private void pictureBox8_Click(object sender, EventArgs e)
    {
      if (validateStep() && isEdit)
        this.main.nodeClicked(8);
    }

  }
}
