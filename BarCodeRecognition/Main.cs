/*
 * Provides the desktop control panel for the Windows service named in _serviceName. It lists the
 * service's configurations, lets the user add, edit and delete them, and starts, stops or restarts
 * the service. It also shows and deletes the XML logs, exports and imports the settings folder as
 * a zip archive, and handles licence activation and the UI language. Main_Load creates the shared
 * licence helper, fills the list through LoadConfiguration and creates the one ServiceController
 * that start and stop use. Each configuration change reloads the list and restarts the service. A
 * 500 ms timer polls the service status and sets the start/stop button caption, and the click
 * handler reads that caption to decide between starting and stopping.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Threading;
using System.Runtime.InteropServices;
using System.Xml;
using System.IO;
using System.Security.Cryptography;
using System.Diagnostics;
using System.ServiceProcess;
using System.Security.Principal;
using System.Security.AccessControl;
using ICSharpCode.SharpZipLib.Zip;

namespace BarCodeRecognition {
    /// <summary>
    /// The form does not hold the configurations itself. Classes.Helper.ConfigDataList, the
    /// reader's static list and the private ConfigDataList are separate lists, each filled by a
    /// different method.
    /// </summary>
    public class Main : Form {

        #region DESIGNER

        /// <summary>
        /// Owns the status timer, which is created with this container, so disposing the form also
        /// stops and releases the timer.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.MenuStrip mainMenu;
        private System.Windows.Forms.ToolStripMenuItem logfilesToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem registrationToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem helpToolStripMenuItem;
        private System.Windows.Forms.Label lblMainHeader;
        private BarCodeRecognition.Controls.HLine lineElement1;
        private System.Windows.Forms.Button btnServiceStartStop;
        private System.Windows.Forms.Button btnRestartService;
        private System.Windows.Forms.Label lblRegisterState;
        private System.Windows.Forms.Label lblRegisterInfo;
        private System.Windows.Forms.Label lblVersionString;
        private BarCodeRecognition.Controls.VLine vLine1;
        private System.Windows.Forms.Button btnEditConfiguration;
        private System.Windows.Forms.Label lblHeadline;
        private System.Windows.Forms.ListView lvConfigurations;
        private System.Windows.Forms.ColumnHeader columnHeader1;
        private System.Windows.Forms.Button btnDeleteConfiguration;
        private System.Windows.Forms.Button btnAddConfiguration;
        private System.Windows.Forms.ToolStripMenuItem anzeigenToolStripMenuItem;
        private System.Windows.Forms.PictureBox pServiceStatus;
        private System.Windows.Forms.ToolStripMenuItem logfilesLöschenToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem produktAktivierenToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem contactToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem aboutToolStripMenuItem;
        private System.Windows.Forms.Label lblServiceState;
        /// <summary>
        /// Enabled in the designer with a 500 ms interval, so polling begins once the form's
        /// message loop runs, without any call from Main_Load.
        /// </summary>
        private System.Windows.Forms.Timer ServiceCheck;
        /// <summary>
        /// Hidden, and InitializeComponent wires no Click handler to it.
        /// </summary>
        private System.Windows.Forms.Button button1;
        private System.Windows.Forms.ToolStripMenuItem fehlerlogToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem erfolgslogToolStripMenuItem;
        /// <summary>
        /// The three status picture boxes stay invisible. The timer only copies their Image into
        /// pServiceStatus.
        /// </summary>
        private System.Windows.Forms.PictureBox pStatusGreen;
        private System.Windows.Forms.PictureBox pStatusYellow;
        private System.Windows.Forms.PictureBox pStatusRed;
        private System.Windows.Forms.ToolStripMenuItem settingsToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem exportToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem importToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem deactivateToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem lIZENZINFOSANZEIGENToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem lizenzupdateToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem serviceToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem benutzeraccountToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem spracheToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem deutschToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem englischToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem französischToolStripMenuItem;

        /// <summary>
        /// Standard designer disposal. Only the components container is disposed here, and the
        /// controls are released by the base Form.
        /// </summary>
        protected override void Dispose(bool disposing) {
            if(disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer-built layout. The two empty list view items are placeholders that
        /// LoadConfiguration clears. Layout is suspended and the picture boxes are put in BeginInit
        /// before any property is set, then resumed at the end, so the controls are laid out once.
        /// </summary>
        private void InitializeComponent() {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Main));
            System.Windows.Forms.ListViewItem listViewItem1 = new System.Windows.Forms.ListViewItem("");
            System.Windows.Forms.ListViewItem listViewItem2 = new System.Windows.Forms.ListViewItem("");
            this.mainMenu = new System.Windows.Forms.MenuStrip();
            this.serviceToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.benutzeraccountToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.logfilesToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.anzeigenToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.erfolgslogToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.fehlerlogToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.logfilesLöschenToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.settingsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.exportToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.importToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.registrationToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.produktAktivierenToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.deactivateToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.lIZENZINFOSANZEIGENToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.lizenzupdateToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.helpToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.contactToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.aboutToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.spracheToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.deutschToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.englischToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.französischToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.lblMainHeader = new System.Windows.Forms.Label();
            this.lblRegisterState = new System.Windows.Forms.Label();
            this.lblRegisterInfo = new System.Windows.Forms.Label();
            this.lblVersionString = new System.Windows.Forms.Label();
            this.btnEditConfiguration = new System.Windows.Forms.Button();
            this.lblHeadline = new System.Windows.Forms.Label();
            this.lvConfigurations = new System.Windows.Forms.ListView();
            this.columnHeader1 = new System.Windows.Forms.ColumnHeader();
            this.btnDeleteConfiguration = new System.Windows.Forms.Button();
            this.btnAddConfiguration = new System.Windows.Forms.Button();
            this.lblServiceState = new System.Windows.Forms.Label();
            this.ServiceCheck = new System.Windows.Forms.Timer(this.components);
            this.button1 = new System.Windows.Forms.Button();
            this.pStatusRed = new System.Windows.Forms.PictureBox();
            this.pStatusYellow = new System.Windows.Forms.PictureBox();
            this.pStatusGreen = new System.Windows.Forms.PictureBox();
            this.btnRestartService = new System.Windows.Forms.Button();
            this.btnServiceStartStop = new System.Windows.Forms.Button();
            this.pServiceStatus = new System.Windows.Forms.PictureBox();
            this.vLine1 = new BarCodeRecognition.Controls.VLine();
            this.lineElement1 = new BarCodeRecognition.Controls.HLine();
            this.mainMenu.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pStatusRed)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pStatusYellow)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pStatusGreen)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pServiceStatus)).BeginInit();
            this.SuspendLayout();
            // 
            // mainMenu
            // 
            this.mainMenu.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.mainMenu.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.serviceToolStripMenuItem,
            this.logfilesToolStripMenuItem,
            this.settingsToolStripMenuItem,
            this.registrationToolStripMenuItem,
            this.helpToolStripMenuItem,
            this.spracheToolStripMenuItem});
            this.mainMenu.Location = new System.Drawing.Point(0, 0);
            this.mainMenu.Name = "mainMenu";
            this.mainMenu.Padding = new System.Windows.Forms.Padding(7, 2, 0, 2);
            this.mainMenu.RenderMode = System.Windows.Forms.ToolStripRenderMode.System;
            this.mainMenu.Size = new System.Drawing.Size(757, 24);
            this.mainMenu.TabIndex = 0;
            this.mainMenu.Text = "Main Menu";
            // 
            // serviceToolStripMenuItem
            // 
            this.serviceToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.benutzeraccountToolStripMenuItem});
            this.serviceToolStripMenuItem.Name = "serviceToolStripMenuItem";
            this.serviceToolStripMenuItem.Size = new System.Drawing.Size(64, 20);
            this.serviceToolStripMenuItem.Text = "&Service";
            this.serviceToolStripMenuItem.Visible = false;
            // 
            // benutzeraccountToolStripMenuItem
            // 
            this.benutzeraccountToolStripMenuItem.Name = "benutzeraccountToolStripMenuItem";
            this.benutzeraccountToolStripMenuItem.Size = new System.Drawing.Size(150, 22);
            this.benutzeraccountToolStripMenuItem.Text = "Dienstkonto";
            this.benutzeraccountToolStripMenuItem.Visible = false;
            this.benutzeraccountToolStripMenuItem.Click += new System.EventHandler(this.benutzeraccountToolStripMenuItem_Click);
            // 
            // logfilesToolStripMenuItem
            // 
            this.logfilesToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.anzeigenToolStripMenuItem,
            this.logfilesLöschenToolStripMenuItem});
            this.logfilesToolStripMenuItem.Name = "logfilesToolStripMenuItem";
            this.logfilesToolStripMenuItem.Size = new System.Drawing.Size(67, 20);
            this.logfilesToolStripMenuItem.Text = "&Logfiles";
            // 
            // anzeigenToolStripMenuItem
            // 
            this.anzeigenToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.erfolgslogToolStripMenuItem,
            this.fehlerlogToolStripMenuItem});
            this.anzeigenToolStripMenuItem.Name = "anzeigenToolStripMenuItem";
            this.anzeigenToolStripMenuItem.Size = new System.Drawing.Size(174, 22);
            this.anzeigenToolStripMenuItem.Text = "&Anzeigen";
            // 
            // erfolgslogToolStripMenuItem
            // 
            this.erfolgslogToolStripMenuItem.Name = "erfolgslogToolStripMenuItem";
            this.erfolgslogToolStripMenuItem.Size = new System.Drawing.Size(136, 22);
            this.erfolgslogToolStripMenuItem.Text = "Erfolgslog";
            this.erfolgslogToolStripMenuItem.Click += new System.EventHandler(this.erfolgslogToolStripMenuItem_Click);
            // 
            // fehlerlogToolStripMenuItem
            // 
            this.fehlerlogToolStripMenuItem.Name = "fehlerlogToolStripMenuItem";
            this.fehlerlogToolStripMenuItem.Size = new System.Drawing.Size(136, 22);
            this.fehlerlogToolStripMenuItem.Text = "Fehlerlog";
            this.fehlerlogToolStripMenuItem.Click += new System.EventHandler(this.fehlerlogToolStripMenuItem_Click);
            // 
            // logfilesLöschenToolStripMenuItem
            // 
            this.logfilesLöschenToolStripMenuItem.Name = "logfilesLöschenToolStripMenuItem";
            this.logfilesLöschenToolStripMenuItem.Size = new System.Drawing.Size(174, 22);
            this.logfilesLöschenToolStripMenuItem.Text = "L&ogfiles löschen";
            this.logfilesLöschenToolStripMenuItem.Click += new System.EventHandler(this.logfilesLöschenToolStripMenuItem_Click);
            // 
            // settingsToolStripMenuItem
            // 
            this.settingsToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.exportToolStripMenuItem,
            this.importToolStripMenuItem});
            this.settingsToolStripMenuItem.Name = "settingsToolStripMenuItem";
            this.settingsToolStripMenuItem.Size = new System.Drawing.Size(71, 20);
            this.settingsToolStripMenuItem.Text = "Settings";
            // 
            // exportToolStripMenuItem
            // 
            this.exportToolStripMenuItem.Name = "exportToolStripMenuItem";
            this.exportToolStripMenuItem.Size = new System.Drawing.Size(116, 22);
            this.exportToolStripMenuItem.Text = "Export";
            this.exportToolStripMenuItem.Click += new System.EventHandler(this.exportToolStripMenuItem_Click);
            // 
            // importToolStripMenuItem
            // 
            this.importToolStripMenuItem.Name = "importToolStripMenuItem";
            this.importToolStripMenuItem.Size = new System.Drawing.Size(116, 22);
            this.importToolStripMenuItem.Text = "Import";
            this.importToolStripMenuItem.Click += new System.EventHandler(this.importToolStripMenuItem_Click);
            // 
            // registrationToolStripMenuItem
            // 
            this.registrationToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.produktAktivierenToolStripMenuItem,
            this.deactivateToolStripMenuItem,
            this.lIZENZINFOSANZEIGENToolStripMenuItem,
            this.lizenzupdateToolStripMenuItem});
            this.registrationToolStripMenuItem.Name = "registrationToolStripMenuItem";
            this.registrationToolStripMenuItem.Size = new System.Drawing.Size(95, 20);
            this.registrationToolStripMenuItem.Text = "&Registration";
            // 
            // produktAktivierenToolStripMenuItem
            // 
            this.produktAktivierenToolStripMenuItem.Name = "produktAktivierenToolStripMenuItem";
            this.produktAktivierenToolStripMenuItem.Size = new System.Drawing.Size(226, 22);
            this.produktAktivierenToolStripMenuItem.Text = "Produkt aktivieren";
            this.produktAktivierenToolStripMenuItem.Click += new System.EventHandler(this.produktAktivierenToolStripMenuItem_Click);
            // 
            // deactivateToolStripMenuItem
            // 
            this.deactivateToolStripMenuItem.Name = "deactivateToolStripMenuItem";
            this.deactivateToolStripMenuItem.Size = new System.Drawing.Size(226, 22);
            this.deactivateToolStripMenuItem.Text = "Deactivate";
            this.deactivateToolStripMenuItem.Click += new System.EventHandler(this.deactivateToolStripMenuItem_Click);
            // 
            // lIZENZINFOSANZEIGENToolStripMenuItem
            // 
            this.lIZENZINFOSANZEIGENToolStripMenuItem.Name = "lIZENZINFOSANZEIGENToolStripMenuItem";
            this.lIZENZINFOSANZEIGENToolStripMenuItem.Size = new System.Drawing.Size(226, 22);
            this.lIZENZINFOSANZEIGENToolStripMenuItem.Text = "LIZENZINFOS ANZEIGEN";
            this.lIZENZINFOSANZEIGENToolStripMenuItem.Visible = false;
            // 
            // lizenzupdateToolStripMenuItem
            // 
            this.lizenzupdateToolStripMenuItem.Name = "lizenzupdateToolStripMenuItem";
            this.lizenzupdateToolStripMenuItem.Size = new System.Drawing.Size(226, 22);
            this.lizenzupdateToolStripMenuItem.Text = "Lizenzupdate";
            this.lizenzupdateToolStripMenuItem.Visible = false;
            this.lizenzupdateToolStripMenuItem.Click += new System.EventHandler(this.lizenzupdateToolStripMenuItem_Click);
            // 
            // helpToolStripMenuItem
            // 
            this.helpToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.contactToolStripMenuItem,
            this.aboutToolStripMenuItem});
            this.helpToolStripMenuItem.Name = "helpToolStripMenuItem";
            this.helpToolStripMenuItem.Size = new System.Drawing.Size(47, 20);
            this.helpToolStripMenuItem.Text = "&Help";
            // 
            // contactToolStripMenuItem
            // 
            this.contactToolStripMenuItem.Name = "contactToolStripMenuItem";
            this.contactToolStripMenuItem.Size = new System.Drawing.Size(123, 22);
            this.contactToolStripMenuItem.Text = "Contact";
            this.contactToolStripMenuItem.Click += new System.EventHandler(this.contactToolStripMenuItem_Click);
            // 
            // aboutToolStripMenuItem
            // 
            this.aboutToolStripMenuItem.Name = "aboutToolStripMenuItem";
            this.aboutToolStripMenuItem.Size = new System.Drawing.Size(123, 22);
            this.aboutToolStripMenuItem.Text = "About";
            this.aboutToolStripMenuItem.Click += new System.EventHandler(this.aboutToolStripMenuItem_Click);
            // 
            // spracheToolStripMenuItem
            // 
            this.spracheToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.deutschToolStripMenuItem,
            this.englischToolStripMenuItem,
            this.französischToolStripMenuItem});
            this.spracheToolStripMenuItem.Name = "spracheToolStripMenuItem";
            this.spracheToolStripMenuItem.Size = new System.Drawing.Size(70, 20);
            this.spracheToolStripMenuItem.Text = "&Sprache";
            this.spracheToolStripMenuItem.Visible = false;
            // 
            // deutschToolStripMenuItem
            // 
            this.deutschToolStripMenuItem.Name = "deutschToolStripMenuItem";
            this.deutschToolStripMenuItem.Size = new System.Drawing.Size(152, 22);
            this.deutschToolStripMenuItem.Text = "Deutsch";
            this.deutschToolStripMenuItem.Click += new System.EventHandler(this.deutschToolStripMenuItem_Click);
            // 
            // englischToolStripMenuItem
            // 
            this.englischToolStripMenuItem.Name = "englischToolStripMenuItem";
            this.englischToolStripMenuItem.Size = new System.Drawing.Size(152, 22);
            this.englischToolStripMenuItem.Text = "Englisch";
            this.englischToolStripMenuItem.Click += new System.EventHandler(this.englischToolStripMenuItem_Click);
            // 
            // französischToolStripMenuItem
            // 
            this.französischToolStripMenuItem.Name = "französischToolStripMenuItem";
            this.französischToolStripMenuItem.Size = new System.Drawing.Size(152, 22);
            this.französischToolStripMenuItem.Text = "Französisch";
            this.französischToolStripMenuItem.Click += new System.EventHandler(this.französischToolStripMenuItem_Click);
            // 
            // lblMainHeader
            // 
            this.lblMainHeader.BackColor = System.Drawing.Color.Transparent;
            this.lblMainHeader.Font = new System.Drawing.Font("Verdana", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblMainHeader.Location = new System.Drawing.Point(108, 41);
            this.lblMainHeader.Name = "lblMainHeader";
            this.lblMainHeader.Size = new System.Drawing.Size(637, 80);
            this.lblMainHeader.TabIndex = 1;
            this.lblMainHeader.Text = resources.GetString("lblMainHeader.Text");
            this.lblMainHeader.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblRegisterState
            // 
            this.lblRegisterState.BackColor = System.Drawing.Color.Transparent;
            this.lblRegisterState.ForeColor = System.Drawing.SystemColors.ControlDark;
            this.lblRegisterState.Location = new System.Drawing.Point(0, 345);
            this.lblRegisterState.Name = "lblRegisterState";
            this.lblRegisterState.Size = new System.Drawing.Size(204, 20);
            this.lblRegisterState.TabIndex = 7;
            this.lblRegisterState.Text = "Trial Mode";
            this.lblRegisterState.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lblRegisterInfo
            // 
            this.lblRegisterInfo.BackColor = System.Drawing.Color.Transparent;
            this.lblRegisterInfo.Location = new System.Drawing.Point(0, 366);
            this.lblRegisterInfo.Name = "lblRegisterInfo";
            this.lblRegisterInfo.Size = new System.Drawing.Size(204, 13);
            this.lblRegisterInfo.TabIndex = 8;
            this.lblRegisterInfo.Text = "10 days remaining";
            this.lblRegisterInfo.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lblVersionString
            // 
            this.lblVersionString.BackColor = System.Drawing.Color.Transparent;
            this.lblVersionString.Location = new System.Drawing.Point(0, 400);
            this.lblVersionString.Name = "lblVersionString";
            this.lblVersionString.Size = new System.Drawing.Size(204, 13);
            this.lblVersionString.TabIndex = 9;
            this.lblVersionString.Text = "Version 3.5";
            this.lblVersionString.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // btnEditConfiguration
            // 
            this.btnEditConfiguration.Enabled = false;
            this.btnEditConfiguration.Location = new System.Drawing.Point(367, 345);
            this.btnEditConfiguration.Name = "btnEditConfiguration";
            this.btnEditConfiguration.Size = new System.Drawing.Size(94, 23);
            this.btnEditConfiguration.TabIndex = 14;
            this.btnEditConfiguration.Text = "&Bearbeiten";
            this.btnEditConfiguration.UseVisualStyleBackColor = true;
            this.btnEditConfiguration.Click += new System.EventHandler(this.btnEditConfiguration_Click);
            // 
            // lblHeadline
            // 
            this.lblHeadline.AutoSize = true;
            this.lblHeadline.BackColor = System.Drawing.Color.Transparent;
            this.lblHeadline.Font = new System.Drawing.Font("Verdana", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblHeadline.ForeColor = System.Drawing.SystemColors.ControlDarkDark;
            this.lblHeadline.Location = new System.Drawing.Point(264, 158);
            this.lblHeadline.Name = "lblHeadline";
            this.lblHeadline.Size = new System.Drawing.Size(211, 18);
            this.lblHeadline.TabIndex = 15;
            this.lblHeadline.Text = "YOUR CONFIGURATIONS";
            // 
            // lvConfigurations
            // 
            this.lvConfigurations.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeader1});
            this.lvConfigurations.FullRowSelect = true;
            this.lvConfigurations.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.Nonclickable;
            listViewItem1.Checked = true;
            listViewItem1.StateImageIndex = 1;
            listViewItem2.StateImageIndex = 0;
            this.lvConfigurations.Items.AddRange(new System.Windows.Forms.ListViewItem[] {
            listViewItem1,
            listViewItem2});
            this.lvConfigurations.Location = new System.Drawing.Point(267, 182);
            this.lvConfigurations.Name = "lvConfigurations";
            this.lvConfigurations.Size = new System.Drawing.Size(415, 157);
            this.lvConfigurations.TabIndex = 16;
            this.lvConfigurations.UseCompatibleStateImageBehavior = false;
            this.lvConfigurations.View = System.Windows.Forms.View.Details;
            this.lvConfigurations.ItemCheck += new System.Windows.Forms.ItemCheckEventHandler(this.lvConfigurations_ItemCheck);
            this.lvConfigurations.SelectedIndexChanged += new System.EventHandler(this.lvConfigurations_SelectedIndexChanged);
            // 
            // columnHeader1
            // 
            this.columnHeader1.Text = "Konfiguration";
            this.columnHeader1.Width = 410;
            // 
            // btnDeleteConfiguration
            // 
            this.btnDeleteConfiguration.Enabled = false;
            this.btnDeleteConfiguration.Location = new System.Drawing.Point(267, 345);
            this.btnDeleteConfiguration.Name = "btnDeleteConfiguration";
            this.btnDeleteConfiguration.Size = new System.Drawing.Size(94, 23);
            this.btnDeleteConfiguration.TabIndex = 17;
            this.btnDeleteConfiguration.Text = "&Löschen";
            this.btnDeleteConfiguration.UseVisualStyleBackColor = true;
            this.btnDeleteConfiguration.Click += new System.EventHandler(this.btnDeleteConfiguration_Click);
            // 
            // btnAddConfiguration
            // 
            this.btnAddConfiguration.Location = new System.Drawing.Point(588, 345);
            this.btnAddConfiguration.Name = "btnAddConfiguration";
            this.btnAddConfiguration.Size = new System.Drawing.Size(94, 23);
            this.btnAddConfiguration.TabIndex = 18;
            this.btnAddConfiguration.Text = "&Hinzufügen";
            this.btnAddConfiguration.UseVisualStyleBackColor = true;
            this.btnAddConfiguration.Click += new System.EventHandler(this.btnAddConfiguration_Click);
            // 
            // lblServiceState
            // 
            this.lblServiceState.BackColor = System.Drawing.Color.Transparent;
            this.lblServiceState.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblServiceState.Location = new System.Drawing.Point(-3, 152);
            this.lblServiceState.Name = "lblServiceState";
            this.lblServiceState.Size = new System.Drawing.Size(207, 13);
            this.lblServiceState.TabIndex = 19;
            this.lblServiceState.Text = "Service started";
            this.lblServiceState.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // ServiceCheck
            // 
            this.ServiceCheck.Enabled = true;
            this.ServiceCheck.Interval = 500;
            this.ServiceCheck.Tick += new System.EventHandler(this.ServiceCheck_Tick);
            // 
            // button1
            // 
            this.button1.Location = new System.Drawing.Point(493, 405);
            this.button1.Name = "button1";
            this.button1.Size = new System.Drawing.Size(189, 23);
            this.button1.TabIndex = 20;
            this.button1.Text = "Generate Error";
            this.button1.UseVisualStyleBackColor = true;
            this.button1.Visible = false;
            // 
            // pStatusRed
            // 
            this.pStatusRed.Image = ((System.Drawing.Image)(resources.GetObject("pStatusRed.Image")));
            this.pStatusRed.Location = new System.Drawing.Point(327, 374);
            this.pStatusRed.Name = "pStatusRed";
            this.pStatusRed.Size = new System.Drawing.Size(63, 50);
            this.pStatusRed.TabIndex = 23;
            this.pStatusRed.TabStop = false;
            this.pStatusRed.Visible = false;
            // 
            // pStatusYellow
            // 
            this.pStatusYellow.Image = ((System.Drawing.Image)(resources.GetObject("pStatusYellow.Image")));
            this.pStatusYellow.Location = new System.Drawing.Point(262, 374);
            this.pStatusYellow.Name = "pStatusYellow";
            this.pStatusYellow.Size = new System.Drawing.Size(59, 50);
            this.pStatusYellow.TabIndex = 22;
            this.pStatusYellow.TabStop = false;
            this.pStatusYellow.Visible = false;
            // 
            // pStatusGreen
            // 
            this.pStatusGreen.Image = ((System.Drawing.Image)(resources.GetObject("pStatusGreen.Image")));
            this.pStatusGreen.Location = new System.Drawing.Point(202, 374);
            this.pStatusGreen.Name = "pStatusGreen";
            this.pStatusGreen.Size = new System.Drawing.Size(54, 50);
            this.pStatusGreen.TabIndex = 21;
            this.pStatusGreen.TabStop = false;
            this.pStatusGreen.Visible = false;
            // 
            // btnRestartService
            // 
            this.btnRestartService.Image = ((System.Drawing.Image)(resources.GetObject("btnRestartService.Image")));
            this.btnRestartService.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnRestartService.Location = new System.Drawing.Point(23, 242);
            this.btnRestartService.Name = "btnRestartService";
            this.btnRestartService.Size = new System.Drawing.Size(155, 57);
            this.btnRestartService.TabIndex = 6;
            this.btnRestartService.Text = "      Restart Service";
            this.btnRestartService.UseVisualStyleBackColor = true;
            this.btnRestartService.Click += new System.EventHandler(this.btnRestartService_Click);
            // 
            // btnServiceStartStop
            // 
            this.btnServiceStartStop.Image = ((System.Drawing.Image)(resources.GetObject("btnServiceStartStop.Image")));
            this.btnServiceStartStop.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnServiceStartStop.Location = new System.Drawing.Point(23, 179);
            this.btnServiceStartStop.Name = "btnServiceStartStop";
            this.btnServiceStartStop.Size = new System.Drawing.Size(155, 57);
            this.btnServiceStartStop.TabIndex = 5;
            this.btnServiceStartStop.Text = "   Start Service";
            this.btnServiceStartStop.UseVisualStyleBackColor = true;
            this.btnServiceStartStop.Click += new System.EventHandler(this.btnServiceStartStop_Click);
            // 
            // pServiceStatus
            // 
            this.pServiceStatus.BackColor = System.Drawing.Color.Transparent;
            this.pServiceStatus.Image = ((System.Drawing.Image)(resources.GetObject("pServiceStatus.Image")));
            this.pServiceStatus.Location = new System.Drawing.Point(18, 41);
            this.pServiceStatus.Name = "pServiceStatus";
            this.pServiceStatus.Size = new System.Drawing.Size(80, 80);
            this.pServiceStatus.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.pServiceStatus.TabIndex = 2;
            this.pServiceStatus.TabStop = false;
            // 
            // vLine1
            // 
            this.vLine1.Location = new System.Drawing.Point(202, 138);
            this.vLine1.MaximumSize = new System.Drawing.Size(2, 5000);
            this.vLine1.MinimumSize = new System.Drawing.Size(2, 50);
            this.vLine1.Name = "vLine1";
            this.vLine1.Size = new System.Drawing.Size(2, 327);
            this.vLine1.TabIndex = 10;
            // 
            // lineElement1
            // 
            this.lineElement1.BackColor = System.Drawing.Color.Transparent;
            this.lineElement1.Location = new System.Drawing.Point(0, 136);
            this.lineElement1.Name = "lineElement1";
            this.lineElement1.Size = new System.Drawing.Size(783, 10);
            this.lineElement1.TabIndex = 3;
            // 
            // Main
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(757, 434);
            this.Controls.Add(this.pStatusRed);
            this.Controls.Add(this.pStatusYellow);
            this.Controls.Add(this.pStatusGreen);
            this.Controls.Add(this.button1);
            this.Controls.Add(this.vLine1);
            this.Controls.Add(this.lblServiceState);
            this.Controls.Add(this.btnAddConfiguration);
            this.Controls.Add(this.btnDeleteConfiguration);
            this.Controls.Add(this.lvConfigurations);
            this.Controls.Add(this.lblHeadline);
            this.Controls.Add(this.btnEditConfiguration);
            this.Controls.Add(this.lblVersionString);
            this.Controls.Add(this.lblRegisterInfo);
            this.Controls.Add(this.lblRegisterState);
            this.Controls.Add(this.btnRestartService);
            this.Controls.Add(this.btnServiceStartStop);
            this.Controls.Add(this.lineElement1);
            this.Controls.Add(this.pServiceStatus);
            this.Controls.Add(this.lblMainHeader);
            this.Controls.Add(this.mainMenu);
            this.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MainMenuStrip = this.mainMenu;
            this.MaximizeBox = false;
            this.Name = "Main";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "BarcodeOCR";
            this.Load += new System.EventHandler(this.Main_Load);
            this.Paint += new System.Windows.Forms.PaintEventHandler(this.Main_Paint);
            this.mainMenu.ResumeLayout(false);
            this.mainMenu.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pStatusRed)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pStatusYellow)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pStatusGreen)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pServiceStatus)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        /// <summary>
        /// Stays null until Main_Load assigns it. StopService, StartService, RestartService and the
        /// log-delete handler all share this instance, while the timer builds its own.
        /// </summary>
        private ServiceController _docWatchServiceController;
        /// <summary>
        /// Filled only by ValidateWatcherFolderPaths each time a start is attempted. It is not the
        /// list shown in the list view.
        /// </summary>
        private List<WatcherService.Common.ConfigurationData> ConfigDataList;

        /// <summary>
        /// Native call that applies a theme by name to a window handle. Its integer result is
        /// ignored by the only caller.
        /// </summary>
        [DllImport("uxtheme.dll", ExactSpelling = true, CharSet = CharSet.Unicode)]
        public static extern int SetWindowTheme(IntPtr hWnd, string pszSubAppName, string pszSubIdList);

        /// <summary>
        /// The same name is used for the shared controller and for each per-tick controller, so
        /// both read the same service.
        /// </summary>
        string _serviceName = "BarcodeOCR";
        /// <summary>
        /// Builds the controls only. Licence, configurations and texts are set up later in
        /// Main_Load.
        /// </summary>
        public Main() {
            InitializeComponent();
        }

        /// <summary>
        /// Load Main but don't show
        /// </summary>
        public Main(bool uninstall) {
            // When the flag is true, the form is made invisible, the licence is uninstalled and
            // the application exits.
            try {
                // The controls are built even in uninstall mode, because the form object still
                // exists until the message loop ends.
                InitializeComponent();
                if(uninstall) {
                    // Zero opacity together with no taskbar entry keeps the form from appearing
                    // during the short uninstall run.
                    this.Opacity = 0;
                    ShowInTaskbar = false;
                    Classes.Helper.lic.Uninstall();
                    // Ends the message loop after the licence call. Any exception from this block
                    // is caught and ignored.
                    Application.Exit();
                }
            } catch(Exception ex) {
            }
        }

        #region FORM STANDARD METHODS

        /// <summary>
        /// The order matters. The licence helper comes first, then the list, then the controller,
        /// then the texts, which read licence state. The log size trimming runs last.
        /// </summary>
        private void Main_Load(object sender, EventArgs e) {
            try {
                // Applies the Explorer visual style to the list view.
                SetWindowTheme(lvConfigurations.Handle, "explorer", null);
                // The licence helper must exist before anything below reads its trial or
                // activation state.
                Classes.Helper.lic = new WatcherService.Common.LicenseHelper();
                // Runs before IsTrial, IsActivated or any other licence member is read below.
                Classes.Helper.lic.Required();

                LoadConfiguration();
                // The controller is created after the configurations are loaded. Start, stop and
                // restart all use this single instance.
                _docWatchServiceController = new ServiceController(_serviceName);

                /*
                 * Nach dem Laden der Konfiguration wird die Lblel fürs Gültigkeitsdatum
                 * geändert. Je nachdem ob eine Trial Version vorliegt oder die Vollversion.
                 */
                if(Classes.Helper.lic.IsTrial) {
                    // The format string gets the remaining trial days as its single argument.
                    lblRegisterInfo.Text = string.Format(Classes.Helper.languageString("lblDemoLicence"), Classes.Helper.lic.remainingDaysOfTrial());
                    lblRegisterState.Text = Classes.Helper.languageString("lblTrialMode");
                } else {
                    // For a full licence the registered user name replaces the day count in the
                    // info label.
                    lblRegisterInfo.Text = string.Format(Classes.Helper.languageString("lblRegisteredLicence"), Classes.Helper.lic.getUsername());
                    lblRegisterState.Text = Classes.Helper.languageString("lblLicenced");
                }

                // Load Language Strings
                this.Text = Classes.Helper.languageString("formName");
                // Each caption is looked up by key at load time. Changing a key here needs a
                // matching entry in the language resources.
                lblMainHeader.Text = Classes.Helper.languageString("lblMainHeader");
                btnRestartService.Text = Classes.Helper.languageString("btnServiceRestart");
                // The running product version is inserted into the localised format string, which
                // replaces the designer text.
                lblVersionString.Text = string.Format(Classes.Helper.languageString("lblVersionString"), Application.ProductVersion);
                lblHeadline.Text = Classes.Helper.languageString("lblHeaderText");
                columnHeader1.Text = Classes.Helper.languageString("lvhConfiguration");
                btnDeleteConfiguration.Text = Classes.Helper.languageString("btnDelete");
                btnAddConfiguration.Text = Classes.Helper.languageString("btnAdd");
                btnEditConfiguration.Text = Classes.Helper.languageString("btnEdit");

                // This caption is set again further down from a different key, and the later
                // assignment is the one that shows.
                serviceToolStripMenuItem.Text = Classes.Helper.languageString("menuService");
                logfilesToolStripMenuItem.Text = Classes.Helper.languageString("menuLogfiles");
                anzeigenToolStripMenuItem.Text = Classes.Helper.languageString("menuLogfilesView");
                logfilesLöschenToolStripMenuItem.Text = Classes.Helper.languageString("menuLogfilesDelete");
                registrationToolStripMenuItem.Text = Classes.Helper.languageString("menuRegistration");
                produktAktivierenToolStripMenuItem.Text = Classes.Helper.languageString("menuRegistrationActivate");
                deactivateToolStripMenuItem.Text = Classes.Helper.languageString("menuRegistrationDeactivate");
                helpToolStripMenuItem.Text = Classes.Helper.languageString("menuHelp");
                contactToolStripMenuItem.Text = Classes.Helper.languageString("menuHelpContact");
                aboutToolStripMenuItem.Text = Classes.Helper.languageString("menuHelpAbout");
                serviceToolStripMenuItem.Text = Classes.Helper.languageString("serviceToolStripMenuItem");
                settingsToolStripMenuItem.Text = Classes.Helper.languageString("menuSettings");
                importToolStripMenuItem.Text = Classes.Helper.languageString("menuImportSettings");
                exportToolStripMenuItem.Text = Classes.Helper.languageString("menuExportSettings");
                fehlerlogToolStripMenuItem.Text = Classes.Helper.languageString("menuErrorLog");
                erfolgslogToolStripMenuItem.Text = Classes.Helper.languageString("menuSuccessLog");
                // The language menu keeps fixed German captions, so every language is listed under
                // the same names whatever language is active.
                spracheToolStripMenuItem.Text = "&Sprache";
                deutschToolStripMenuItem.Text = "Deutsch";
                englischToolStripMenuItem.Text = "Englisch";
                französischToolStripMenuItem.Text = "Französisch";

                /*
                 * Aktivierte Produkte können nicht mehr aktiviert werden. 
                 * Dafür können die Lizenzinformation angesehen werden oder
                 * von einem anderen Computer deaktiviert werden.
                 */
                if(Classes.Helper.lic.IsActivated) {
                    // An activated product cannot be activated again. Only deactivation is offered
                    // then.
                    produktAktivierenToolStripMenuItem.Enabled = false;
                    // Deactivation is offered only for an activated licence, and activation only
                    // for one that is not activated. The two items are never enabled together.
                    deactivateToolStripMenuItem.Enabled = true;
                } else {
                    produktAktivierenToolStripMenuItem.Enabled = true;
                    deactivateToolStripMenuItem.Enabled = false;
                }

                /* 
                 * Hier wird die maximalgröße der einzelnen Logfiles bestimmt.
                 * Wenn die Datei die in logsize angegebene Größe in MB übersteigt
                 * wird Sie gelöscht.
                */
                int logsize = 50;

                // Both log files live in this shared application-data folder. The same folder is
                // exported, wiped on import and used by the log viewers.
                string userfile = Environment.GetFolderPath(System.Environment.SpecialFolder.CommonApplicationData) + @"\Keil IT\BarcodeOCR\";

                // The size check is done on each start of the form. Nothing trims the logs while
                // the form stays open.
                FileInfo logInfo = new FileInfo(userfile + @"SuccessLog.xml");
                // Integer division truncates to whole megabytes. A file of 52,428,800 bytes is
                // exactly 50 and is kept. A file of 53,477,376 bytes is 51 and is deleted.
                // Anything under 51 MB always survives.
                if(logInfo.Exists && (logInfo.Length / 1024 / 1024) > logsize) {
                    File.Delete(userfile + @"SuccessLog.xml");
                }
                logInfo = new FileInfo(userfile + @"ErrorLog.xml");
                // The error log follows the same 50 MB rule as the success log, checked on its
                // own.
                if(logInfo.Exists && (logInfo.Length / 1024 / 1024) > logsize) {
                    File.Delete(userfile + @"ErrorLog.xml");
                }

            } catch(Exception ex) {
                // Any failure in loading is thrown on out of the Load handler.
                throw ex;
            }
        }
        #endregion

        #region Start & Stop DocWatchService

        /// <summary>
        /// Blocks the UI thread for up to 5 seconds while it waits for the Stopped state.
        /// </summary>
        private void StopService() {
            try {
                // Lets pending window messages run before the blocking stop call.
                Application.DoEvents();
                // Exceptions are swallowed, so stopping an already stopped service or running past
                // the 5-second wait goes unreported.
                _docWatchServiceController.Stop();
                _docWatchServiceController.WaitForStatus(ServiceControllerStatus.Stopped, TimeSpan.FromMilliseconds(5000));
            } catch(Exception ex) {
            }
        }
        
        /// <summary>
        /// Waits up to another 5 seconds after StopService, so a restart may block the UI for about
        /// 10 seconds before starting.
        /// </summary>
        private void RestartService() {
            // The extra wait gives the service more time when StopService returned before it
            // reached Stopped. A timeout there throws into the empty catch and skips the start.
            try {
                StopService();
                _docWatchServiceController.WaitForStatus(ServiceControllerStatus.Stopped, TimeSpan.FromMilliseconds(5000));
                StartService();
            } catch(Exception ex) {
            }
        }

        /// <summary>
        /// Returns quietly for an empty list or failed validation. Neither the caller nor the timer
        /// learns why the service did not start.
        /// </summary>
        private void StartService() {
            try {
                // With an empty list the service is silently left stopped. This also applies to
                // restarts after the last configuration is deleted.
                if(lvConfigurations.Items.Count == 0) return;

                // Starting is refused unless every watched folder and all its subfolders can be
                // written and read.
                if(!ValidateWatcherFolderPaths()) {
                    MessageBox.Show(Classes.Helper.languageString("mainServiceNotStartedConfigProblem"), Classes.Helper.languageString("mainServiceNotStarted"), MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }

                Application.DoEvents();
                // Start does not wait for Running. The timer shows the transition through the
                // yellow and then green icon.
                _docWatchServiceController.Start();
            } catch(Exception ex) {
                // Errors from Start, such as missing rights or an unknown service, are shown to
                // the user as text.
                MessageBox.Show(ex.Message);
            }
        }

        /// <summary>
        /// Rereads the configurations rather than trusting the list view. An empty or null result
        /// counts as invalid, so the service is never started without configurations. A
        /// configuration with no watcher paths passes.
        /// </summary>
        private bool ValidateWatcherFolderPaths() {
            // A fresh reader is used, so the check sees what is on disk at this moment.
            WatcherService.Common.ConfigurationReader _configReader = new WatcherService.Common.ConfigurationReader();
            ConfigDataList = _configReader.LoadConfigurationData();

            if(ConfigDataList != null && ConfigDataList.Count > 0) {
                foreach(WatcherService.Common.ConfigurationData _data in ConfigDataList) {
                    if(_data.WatcherFolderPath != null && _data.WatcherFolderPath.Count > 0) {
                        foreach(string watcherFolderPath in _data.WatcherFolderPath) {
                            // Each listed path is checked with its whole subtree. The first
                            // failure ends validation for all configurations.
                            if(!HasPermission(watcherFolderPath, true))
                                return false;
                        }
                    }
                }
                return true;
            } else {
                return false;
            }
        }

        /// <summary>
        /// Returns true only when the folder exists and the write and read probe succeeds. With
        /// checkSubFolders set, every folder below it must pass too.
        /// </summary>
        private bool HasPermission(string folderPath, bool checkSubFolders) {
            // Null, empty or missing paths fail at once, before any file is written.
            if(String.IsNullOrEmpty(folderPath))
                return false;

            if(!Directory.Exists(folderPath))
                return false;

            // A GUID file name gives each probe its own file, so a probe cannot collide with a
            // document in the watched folder or with another probe.
            string _testFilePath = Path.Combine(folderPath, Guid.NewGuid().ToString() + ".ocrtemp");

            // A folder passes only if a file can be created, written, reopened and read back in
            // it. When subfolders are checked, every subfolder at every depth must pass the same
            // test. Any exception counts as no access.
            try {
                // The GUID name makes the file new, so OpenOrCreate creates it here. ReadWrite
                // access demands write permission.
                using(FileStream _fs = new FileStream(_testFilePath, FileMode.OpenOrCreate, FileAccess.ReadWrite)) {
                    using(StreamWriter _sw = new StreamWriter(_fs)) {
                        _sw.Write("This is a test file created by BarcodeOCR.");
                        _sw.Close();
                    }
                    _fs.Close();
                }

                // Reopening with read access only tests read permission apart from the write
                // above.
                using(FileStream _fs = new FileStream(_testFilePath, FileMode.OpenOrCreate, FileAccess.Read)) {
                    using(StreamReader _sr = new StreamReader(_fs)) {
                        // The content read is thrown away. Only whether the read succeeds is used.
                        _sr.ReadToEnd();
                        _sr.Close();
                    }

                    _fs.Close();
                }

                // This recursion covers the whole tree below the folder, so a deep or wide tree
                // makes one validation proportionally slower. Each level writes and deletes its
                // own probe file.
                if(checkSubFolders) {
                    if(!ValidateSubFolders(folderPath))
                        return false;
                }
            } catch {
                return false;
            } finally {
                // This runs on every path, including failures and the early return from the
                // subfolder check, so no probe file is left behind. File.Delete does not throw
                // when the file was never created.
                File.Delete(_testFilePath);
            }
            return true;
        }

        /// <summary>
        /// Lists only direct children. Each child passes through HasPermission with recursion on,
        /// so the two methods walk the tree together. This method is called inside HasPermission's
        /// try, so an access error from GetDirectories also counts as no access.
        /// </summary>
        private bool ValidateSubFolders(string folderPath) {
            string[] _directoriesStrings = Directory.GetDirectories(folderPath);

            // Stops at the first subfolder that fails. An empty folder has no children and passes.
            foreach(string directoryPath in _directoriesStrings) {
                if(!HasPermission(directoryPath, true))
                    return false;
            }
            return true;
        }

        #endregion

        #region UI AND BUTTON METHODS

        /// <summary>
        /// Paint Main Windows Background
        /// </summary>
        private void Main_Paint(object sender, PaintEventArgs e) {

            // The gradient runs vertically from the top edge down to a point as far below it as
            // the form is wide, going from light grey to darker grey. The brush is created and
            // disposed on every repaint.
            using LinearGradientBrush _gbrush = new LinearGradientBrush(new Point(0, 0), new Point(0, this.Width), Color.FromArgb(255, 236, 236, 236), Color.FromArgb(255, 206, 206, 206));
            // Fills only the client area, not the menu strip, which paints itself.
            e.Graphics.FillRectangle(_gbrush, this.ClientRectangle);

        }

        /// <summary>
        /// Start runs only when the caption equals the localised start text. Any other caption,
        /// including the designer default before translation, leads to stop.
        /// </summary>
        private void btnServiceStartStop_Click(object sender, EventArgs e) {
            // The branch is chosen by comparing the button caption with a language string. That
            // caption is set only by the status timer, so until the first tick the designer
            // caption decides which branch runs.
            if(btnServiceStartStop.Text == Classes.Helper.languageString("btnServiceStart")) {
                // This check shows a message for an empty list, while StartService alone would
                // return without one.
                if(lvConfigurations.Items.Count == 0) {
                    MessageBox.Show(Classes.Helper.languageString("mainNoConfig"));
                    return;
                }
                StartService();
            } else {
                // A stop is attempted even if the service is already stopping or stopped, and
                // errors are swallowed in StopService.
                StopService();
            }
        }

        /// <summary>
        /// Can block the UI for several seconds while the stop waits run.
        /// </summary>
        private void btnRestartService_Click(object sender, EventArgs e) {
            RestartService();
        }


        #endregion

        #region Configuration Crud

        /// <summary>
        /// Reloads and restarts after the dialog regardless of its result, so the service picks up
        /// any saved change.
        /// </summary>
        private void btnAddConfiguration_Click(object sender, EventArgs e) {
            // The dialog result is not checked. Its own code decides whether anything is saved.
            new UI.ConfigurationWindow().ShowDialog();
            LoadConfiguration();
            RestartService();
        }

        /// <summary>
        /// The selected item's Name is parsed back into a GUID to find the matching configuration.
        /// </summary>
        private void btnEditConfiguration_Click(object sender, EventArgs e) {
            try {
                // With no selection, SelectedItems[0] throws and the catch ends the handler. The
                // button is disabled in that case anyway.
                if(lvConfigurations.SelectedItems[0] != null) {
                    // Matches against the reader's static list, which LoadConfiguration refreshes.
                    // The service is restarted even when the dialog was cancelled.
                    foreach(WatcherService.Common.ConfigurationData _configData in WatcherService.Common.ConfigurationReader.ConfigDataList) {
                        // Rebuilds a Guid from the item Name on every step, and a Name that is not
                        // a GUID throws into the silent catch.
                        if(_configData.ConfigurationGuid == new Guid(lvConfigurations.SelectedItems[0].Name)) {
                            // No break follows, so every entry with the same GUID would open a
                            // dialog in turn.
                            new UI.ConfigurationWindow(_configData).ShowDialog();
                        }
                    }
                    LoadConfiguration();
                    RestartService();
                }
            } catch(Exception ex) {
            }
        }

        /// <summary>
        /// Deletes by the GUID in the selected item's Name, confirms to the user, then reloads and
        /// restarts so the service drops the removed configuration.
        /// </summary>
        private void btnDeleteConfiguration_Click(object sender, EventArgs e) {
            try {
                if(lvConfigurations.SelectedItems[0] != null) {
                    WatcherService.Common.ConfigurationReader _confReader = new WatcherService.Common.ConfigurationReader();
                    // The delete uses a fresh reader, and the list view is rebuilt only afterwards
                    // by LoadConfiguration.
                    _confReader.DeleteConfigurationData(new Guid(lvConfigurations.SelectedItems[0].Name));
                    MessageBox.Show(Classes.Helper.languageString("deleteConfigMessage"), Classes.Helper.languageString("deleteConfigMessageHeader"), MessageBoxButtons.OK);
                    LoadConfiguration();
                    RestartService();
                }
            } catch(Exception ex) {
                // Errors, including a missing selection or a bad GUID, are shown as their message.
                MessageBox.Show(ex.Message);
            }
        }

        /// <summary>
        /// Update Configurations
        /// </summary>
        private void LoadConfiguration() {
            // Each item's Name holds the configuration GUID. Edit and delete parse it back with
            // new Guid, so the Name must stay in that format.
            lvConfigurations.Items.Clear();

            // The list is set to an empty one before loading, so after a load that throws the
            // count check below sees zero and shows no items.
            Classes.Helper.ConfigDataList = new List<WatcherService.Common.ConfigurationData>();
            WatcherService.Common.ConfigurationReader _configReader = new WatcherService.Common.ConfigurationReader();
            try {
                Classes.Helper.ConfigDataList = _configReader.LoadConfigurationData();
            } catch(Exception ex) {
                // An unreadable configuration file is reported and left as it is; the list stays
                // empty.
                MessageBox.Show(ex.Message);
            }

            if(Classes.Helper.ConfigDataList.Count > 0) {
                foreach(WatcherService.Common.ConfigurationData _data in Classes.Helper.ConfigDataList) {
                    ListViewItem i = new ListViewItem();
                    // The Name of each item carries the GUID and the Text shows the configuration
                    // name, so two configurations may share a display name.
                    i.Name = _data.ConfigurationGuid.ToString();
                    i.Text = _data.ConfigurationName;
                    lvConfigurations.Items.Add(i);
                }
            } else {
                // Reset
                lvConfigurations.Items.Clear();
            }
        }

        #endregion

        #region Timer & Service Check

        /// <summary>
        /// Runs every 500 ms on the UI thread. A new controller is built and disposed each tick, so
        /// the status read is current. Stopped and Running set label, caption and icon.
        /// Transitional states change only the icon and leave the previous label and caption in
        /// place.
        /// </summary>
        private void ServiceCheck_Tick(object sender, EventArgs e) {
            // Exceptions, such as a service that is not installed, are swallowed, so the icon and
            // captions keep their last values.
            try {
                using ServiceController ctl = new ServiceController(_serviceName);
                // Reading Status on a new controller queries the service at once, with no cached
                // value.
                switch (ctl.Status) {
                    case ServiceControllerStatus.Stopped:
                        lblServiceState.Text = Classes.Helper.languageString("lblServiceStateStopped");
                        btnServiceStartStop.Text = Classes.Helper.languageString("btnServiceStart");
                        // The hidden status picture boxes serve only as image sources for the
                        // visible status icon.
                        pServiceStatus.Image = pStatusRed.Image;
                        break;

                    case ServiceControllerStatus.Running:
                        lblServiceState.Text = Classes.Helper.languageString("lblServiceStateStarted");
                        btnServiceStartStop.Text = Classes.Helper.languageString("btnServiceStop");
                        pServiceStatus.Image = pStatusGreen.Image;
                        break;
                    default:
                        pServiceStatus.Image = pStatusYellow.Image;
                        break;
                }
                // Lets other queued UI messages run after the controls are updated.
                Application.DoEvents();
            } catch(Exception ex) {
            }
        }
        #endregion
        
        #region Logfiles

        #region CheckIfLogFilesExists

        /// <summary>
        /// Shows the error log only if the file exists and parses as XML. Otherwise it shows the
        /// same empty-log notice as for a missing file.
        /// </summary>
        private void fehlerlogToolStripMenuItem_Click(object sender, EventArgs e) {
            string userfile = Environment.GetFolderPath(System.Environment.SpecialFolder.CommonApplicationData) + @"\Keil IT\BarcodeOCR\ErrorLog.xml";
            // The || stops early, so the XML check and its error box run only for a file that
            // exists.
            if(!File.Exists(userfile) || !xmlLoadCheck(userfile)) {
                MessageBox.Show(Classes.Helper.languageString("mainLogFileEmpty"), Classes.Helper.languageString("mainLogFileEmptyHeader"), MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
            }
            // The viewer gets only the file name and not the full path.
            frmLog _f = new frmLog("ErrorLog.xml");
            _f.ShowDialog();
        }

        /// <summary>
        /// Shows the parse exception and returns false, so a corrupt log is treated like a missing
        /// one.
        /// </summary>
        private bool xmlLoadCheck(string path) {
            // Loads the whole document only to prove it parses, and the loaded document is then
            // discarded.
            try {
                XmlDocument _xdoc = new XmlDocument();
                _xdoc.Load(path);
                return true;
            } catch(Exception ex) {
                MessageBox.Show(ex.ToString());
                return false;
            }
        }

        /// <summary>
        /// Same flow as the error-log viewer, but for the success log.
        /// </summary>
        private void erfolgslogToolStripMenuItem_Click(object sender, EventArgs e) {
            string userfile = Environment.GetFolderPath(System.Environment.SpecialFolder.CommonApplicationData) + @"\Keil IT\BarcodeOCR\SuccessLog.xml";
            if(!File.Exists(userfile) || !xmlLoadCheck(userfile)) {
                MessageBox.Show(Classes.Helper.languageString("mainLogFileEmpty"), Classes.Helper.languageString("mainLogFileEmptyHeader"), MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
            }
            frmLog _f = new frmLog("SuccessLog.xml");
            _f.ShowDialog();
        }

        #endregion

        #region Delete Logfiles
        /// <summary>
        /// Nothing happens unless the user answers Yes in a box owned by this form.
        /// </summary>
        private void logfilesLöschenToolStripMenuItem_Click(object sender, EventArgs e) {
            DialogResult action = MessageBox.Show(this, Classes.Helper.languageString("deleteLogfilesMessage"), Classes.Helper.languageString("deleteLogfilesMessageHeader"), MessageBoxButtons.YesNo, MessageBoxIcon.Question);
            if(action == DialogResult.Yes) {
                try {
                    string userfile = Environment.GetFolderPath(System.Environment.SpecialFolder.CommonApplicationData) + @"\Keil IT\BarcodeOCR\";
                    StopService();
                    // Log files are deleted only after the service has stopped, so it does not hold
                    // them open. The service is started again afterwards. A service that does not
                    // stop is reported and its logs are kept.
                    _docWatchServiceController.WaitForStatus(ServiceControllerStatus.Stopped, TimeSpan.FromMilliseconds(5000));
                    // File.Delete does not throw for a log file that is absent, so one missing log
                    // does not stop the other from being deleted.
                    File.Delete(userfile + @"SuccessLog.xml");
                    File.Delete(userfile + @"ErrorLog.xml");
                    // StartService is called again after deleting, so with no configurations the
                    // service is left stopped and the success message still appears.
                    StartService();
                    MessageBox.Show(Classes.Helper.languageString("mainLogFileDelete"), Classes.Helper.languageString("mainLogFileDeleteHeader"), MessageBoxButtons.OK, MessageBoxIcon.Information);
                } catch(Exception ex) {
                    MessageBox.Show(ex.Message);
                }
            }
        }
        #endregion
        #endregion

        #region ToolStrip Menu Items
        /// <summary>
        /// Thin wrappers that call the service methods directly.
        /// </summary>
        private void startToolStripMenuItem_Click(object sender, EventArgs e) {
            StartService();
        }

        private void pauseToolStripMenuItem_Click(object sender, EventArgs e) {
            StopService();
        }

        private void restartToolStripMenuItem_Click(object sender, EventArgs e) {
            RestartService();
        }

        #region Help
        /// <summary>
        /// Opens the help address through the shell, and a failure to launch is ignored.
        /// </summary>
        private void contactToolStripMenuItem_Click(object sender, EventArgs e) {
            try {
                Process.Start(new ProcessStartInfo("http://help.vendor.example"));
            } catch {
            }
        }

        /// <summary>
        /// The About dialog is modal, so the main form waits until it is closed.
        /// </summary>
        private void aboutToolStripMenuItem_Click(object sender, EventArgs e) {
            new UI.About().ShowDialog();
        }
        #endregion

        #region Settings
        /// <summary>
        /// Exports the whole settings folder, including configuration and logs, to one zip file
        /// chosen by the user.
        /// </summary>
        private void exportToolStripMenuItem_Click(object sender, EventArgs e) {
            SaveFileDialog _save = new SaveFileDialog();
            _save.Title = Classes.Helper.languageString("exportDialogTitle");
            _save.Filter = "Zip|*.zip";
            // The dialog result is not read, and the file name alone decides whether to export.
            _save.ShowDialog();
            // FileName stays empty when the dialog is cancelled, which skips the export.
            if(_save.FileName != string.Empty) {
                try {
                    // The trailing backslash path is the root given to the zip helper, and an
                    // existing target is handled by that helper.
                    Classes.Helper.createZip(Environment.GetFolderPath(System.Environment.SpecialFolder.CommonApplicationData) + @"\Keil IT\BarcodeOCR\", _save.FileName);
                } catch(Exception ex) {
                    MessageBox.Show("Error Compressing:\n" + ex.Message);
                }
            }
        }

        /// <summary>
        /// Replaces the whole settings folder with the contents of a chosen zip file after a Yes/No
        /// confirmation.
        /// </summary>
        private void importToolStripMenuItem_Click(object sender, EventArgs e) {
            OpenFileDialog _open = new OpenFileDialog();
            _open.Title = Classes.Helper.languageString("importDialogTitle");
            _open.Filter = "Zip|*.zip";
            _open.ShowDialog();
            // Cancelling leaves FileName empty, so nothing is asked or deleted.
            if(_open.FileName != string.Empty) {
                try {
                    DialogResult _result = MessageBox.Show(Classes.Helper.languageString("mainImportSettings"), Classes.Helper.languageString("mainImportSettingsHeader"), MessageBoxButtons.YesNo, MessageBoxIcon.Question);
                    if(_result == DialogResult.No) {
                        return;
                    }

                    // The archive is unpacked beside the settings folder first, so a damaged archive
                    // leaves the settings as they are. The service holds the log files open, so it
                    // is stopped while the whole settings folder is replaced, then started again.
                    string _settingsFolder = Environment.GetFolderPath(System.Environment.SpecialFolder.CommonApplicationData) + @"\Keil IT\BarcodeOCR";
                    // Unpacks to a sibling folder named with the .import suffix beside the
                    // settings folder.
                    Classes.Helper.unpackZip(_open.FileName, _settingsFolder + ".import");
                    StopService();
                    // A recursive delete removes the old settings and logs together. If it fails,
                    // the unpacked folder stays beside the old one.
                    Directory.Delete(_settingsFolder, true);
                    // Renames the unpacked folder into place, so the new settings take the
                    // original path.
                    Directory.Move(_settingsFolder + ".import", _settingsFolder);

                    // Reloads before starting, so StartService checks the imported list and
                    // folders.
                    LoadConfiguration();
                    StartService();
                } catch(Exception ex) {
                    MessageBox.Show(ex.Message);
                }
            }
        }
        #endregion

        #region Registration
        /// <summary>
        /// The result of Deactivate decides whether the form closes. On failure the form stays open
        /// with its current state.
        /// </summary>
        private void deactivateToolStripMenuItem_Click(object sender, EventArgs e) {
            // Closes the form only after a successful deactivation.
            if(Classes.Helper.lic.Deactivate()) {
                this.Close();
            }
        }

        /// <summary>
        /// When registration is cancelled or fails, the app keeps running with its current licence
        /// state.
        /// </summary>
        private void produktAktivierenToolStripMenuItem_Click(object sender, EventArgs e) {
            // Restarts so that the licence state and labels are read afresh at load.
            if(Classes.Helper.lic.ReShowRegistrationForm()) {
                Application.Restart();
            }
        }
        #endregion

        #endregion

        #region LIstView User Management

        /// <summary>
        /// Both buttons follow the selection count, so at zero both are disabled.
        /// </summary>
        private void lvConfigurations_SelectedIndexChanged(object sender, EventArgs e) {
            // Edit and delete require a selection because both read SelectedItems[0].
            btnDeleteConfiguration.Enabled = lvConfigurations.SelectedItems.Count > 0;
            btnEditConfiguration.Enabled = lvConfigurations.SelectedItems.Count > 0;
        }

        /// <summary>
        /// Opens the service-account dialog modally with this form as owner.
        /// </summary>
        private void benutzeraccountToolStripMenuItem_Click(object sender, EventArgs e) {
            new UI.ChangeServiceAccount().ShowDialog(this);
        }

        private void lvConfigurations_ItemCheck(object sender, ItemCheckEventArgs e) {
        }

        #endregion

        #region License Update

        /// <summary>
        /// Delegates the whole upgrade to the licence helper, and the form does not reload its
        /// labels afterwards.
        /// </summary>
        private void lizenzupdateToolStripMenuItem_Click(object sender, EventArgs e) {
            Classes.Helper.lic.upgradeLicense();
        }

        #endregion

        #region Language

        /// <summary>
        /// Strings are applied only in Main_Load, so a restart is needed for the new language to
        /// show.
        /// </summary>
        private void französischToolStripMenuItem_Click(object sender, EventArgs e) {
            // Stores the language code and restarts the app, so Main_Load runs again and loads the
            // strings for the new language.
            Classes.Helper.setNewLanguage("fr");
            Application.Restart();
        }

        private void englischToolStripMenuItem_Click(object sender, EventArgs e) {
            // Same flow as the French item, with the English code.
            Classes.Helper.setNewLanguage("en");
            Application.Restart();
        }

        private void deutschToolStripMenuItem_Click(object sender, EventArgs e) {
            // Same flow, with the German code.
            Classes.Helper.setNewLanguage("de");
            Application.Restart();
        }

        #endregion
    }
}
