/*
 * A WinForms wizard page that collects the folders to watch, one destination folder and one error
 * folder for a configuration. Paths arrive through three folder dialogs or through the add box. A
 * path on a mapped network drive is rewritten with WNetGetConnection as a share path before it
 * reaches the list or a text box. validateStep checks the choices in a fixed order, shows one
 * message for the first failure, and writes the values into Classes.Helper.newConfiguration. Each
 * timeline icon runs validateStep and, only in edit mode, asks the owning ConfigurationWindow to
 * show another step.
 */
namespace BarCodeRecognition.UI.Wizard
{
	using System;
	using System.ComponentModel;
	using System.Text;
	using System.Drawing;
	using System.IO;
	using System.Windows.Forms;
	using System.Runtime.InteropServices;
	using WatcherService.Common;

	/// <summary>
	/// Wizard page for the watched folders, the destination folder and the error folder.
	/// validateStep checks the choices and copies them into Classes.Helper.newConfiguration before
	/// the wizard moves on.
	/// </summary>
	public class Step2 : MasterPage
	{
		/// <summary>
		/// The owning window. Its only use here is nodeClicked, called from the timeline icon
		/// handlers.
		/// </summary>
		private ConfigurationWindow main;
		/// <summary>
		/// False after the one-argument constructor. True only after the edit constructor, and
		/// readonly, so it cannot change later.
		/// </summary>
		private readonly bool isEdit;

		/// <summary>
		/// Disposed in Dispose when it is not null.
		/// </summary>
		private System.ComponentModel.IContainer components;
		private System.Windows.Forms.TextBox txtDestinationFolder;
		private System.Windows.Forms.Label lblHeadline;
		private System.Windows.Forms.Label lblDestionationFolder;
		private System.Windows.Forms.Label lblDescription;
		private BarCodeRecognition.Controls.HLine hLine2;
		private BarCodeRecognition.Controls.HLine hLine1;
		private System.Windows.Forms.Label lblErrorFolder;
		private System.Windows.Forms.TextBox txtErrorFolder;
		private System.Windows.Forms.Label lblWatcherFolder;
		private System.Windows.Forms.Button btnDestinationFolder;
		private System.Windows.Forms.Button btnErrorFolder;
		private System.Windows.Forms.Button btnWatcherFolder;
		private System.Windows.Forms.Button btnDeleteSelected;
		private System.Windows.Forms.PictureBox pictureBox7;
		private System.Windows.Forms.PictureBox pictureBox6;
		private System.Windows.Forms.PictureBox pictureBox5;
		private System.Windows.Forms.PictureBox pictureBox4;
		private System.Windows.Forms.PictureBox pictureBox3;
		private System.Windows.Forms.PictureBox pictureBox1;
		private System.Windows.Forms.PictureBox imgStep1;
		private System.Windows.Forms.Label lblStep8;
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
		private System.Windows.Forms.Panel timeline1;
		private System.Windows.Forms.PictureBox pictureBox2;
		private BarCodeRecognition.Controls.HLine hLine3;
		private BarCodeRecognition.Controls.HLine hLine4;
		/// <summary>
		/// One dialog per browse button. Only fbdWatcherFolder is cleared before it is shown. The
		/// other two keep the path from their previous use.
		/// </summary>
		private System.Windows.Forms.FolderBrowserDialog fbdWatcherFolder;
		private System.Windows.Forms.FolderBrowserDialog fbdDestinationFolder;
		private System.Windows.Forms.FolderBrowserDialog fbdErrorFolder;
		private System.Windows.Forms.GroupBox boxAddWatcherFolder;
		private System.Windows.Forms.TextBox txtAddWatcherFolder;
		private System.Windows.Forms.Button btnAddButton;
		private System.Windows.Forms.Panel panel6;
		private System.Windows.Forms.PictureBox pictureBox61;
		private System.Windows.Forms.Label lblStep7;
		private System.Windows.Forms.Panel panel1;
		/// <summary>
		/// Single-column list. Each item's Text is one watched path, and validateStep copies these
		/// texts into WatcherFolderPath.
		/// </summary>
		private System.Windows.Forms.ListView lvFolderToWatch;
		private System.Windows.Forms.ColumnHeader columnHeader1;
		private System.Windows.Forms.Label lblAddWatcherFolderDesc;

		/// <summary>
		/// Called once at load with "explorer" and a null sub-list. Its return value is not read.
		/// </summary>
		[DllImport("uxtheme.dll", CharSet = CharSet.Unicode)]
		public static extern int SetWindowTheme(IntPtr hWnd, String pszSubAppName, String pszSubIdList);

		/// <summary>
		/// Takes a local device name of two characters, such as "Z:", and fills remoteName. length
		/// is passed in and out by reference.
		/// </summary>
		[DllImport("mpr.dll", CharSet = CharSet.Unicode, SetLastError = true)]
		public static extern int WNetGetConnection([MarshalAs(UnmanagedType.LPTStr)]
											   string localName, [MarshalAs(UnmanagedType.LPTStr)]
										   StringBuilder remoteName, ref int length);

		//**************************************
		//	Constructor
		//**************************************
		public Step2(ConfigurationWindow main)
		{
			// Creates the controls. It must run before anything that touches them.
			InitializeComponent();
			this.main = main;
		}

		/// <summary>
		/// Edit mode: preloads the list and text boxes from an existing configuration and sets
		/// isEdit, which lets the timeline icons jump to other steps.
		/// </summary>
		public Step2(ConfigurationData existingData, ConfigurationWindow main)
		{
			InitializeComponent();
			this.main = main;
			// Set before the list is filled, so edit mode is on for every later handler.
			isEdit = true;

			// Each stored path becomes one item, in stored order. Unlike btnAddButton_Click, this
			// step does no drive mapping.
			foreach (string strWatcher in existingData.WatcherFolderPath)
			{
				ListViewItem listitem = new ListViewItem
				{
					Text = strWatcher
				};
				lvFolderToWatch.Items.Add(listitem);
			}
			// Stored paths go straight into the text boxes. validateStep checks them again before
			// the wizard moves on.
			txtErrorFolder.Text = existingData.ErrorFolderPath;
			txtDestinationFolder.Text = existingData.DestinationFolderPath;
		}

		/// <summary>
		/// Wired to Load in InitializeComponent.
		/// </summary>
		private void Step2_Load(object sender, EventArgs e)
		{
			// Puts the cursor in the add box so a path can be typed at once.
			txtAddWatcherFolder.Focus();
			// Gives the list view the Explorer visual style.
			SetWindowTheme(lvFolderToWatch.Handle, "explorer", null);
			// All visible text comes from language strings. The designer texts are placeholders
			// that this replaces at load time.
			this.lblDescription.Text = Classes.Helper.languageString("Step2lblDescription");
			this.lblHeadline.Text = Classes.Helper.languageString("Step2lblHeadline");
			this.lblWatcherFolder.Text = Classes.Helper.languageString("Step2lblWatcherFolder");
			this.lblDestionationFolder.Text = Classes.Helper.languageString("Step2lblDestionationFolder");
			this.lblErrorFolder.Text = Classes.Helper.languageString("Step2ErrorFolder");
			this.boxAddWatcherFolder.Text = Classes.Helper.languageString("Step2AddWatcherFolder");
			this.columnHeader1.Text = Classes.Helper.languageString("Step2lvFolder");
			// The three browse buttons share one language key and so show the same caption.
			this.btnWatcherFolder.Text = Classes.Helper.languageString("wizardBrowseFolder");
			this.btnErrorFolder.Text = Classes.Helper.languageString("wizardBrowseFolder");
			this.btnDestinationFolder.Text = Classes.Helper.languageString("wizardBrowseFolder");
			this.btnDeleteSelected.Text = Classes.Helper.languageString("Step2btnDeleteSelected");
			this.lblAddWatcherFolderDesc.Text = Classes.Helper.languageString("Step2lblAddWatcherFolderDesc");
			this.btnAddButton.Text = Classes.Helper.languageString("Step2btnAddButton");

			//##### WIZARD #####
			this.lblStep1.Text = Classes.Helper.languageString("wizardNode1");
			// Each timeline label lblStepN takes the key wizardNodeN, for N from 1 to 8.
			this.lblStep2.Text = Classes.Helper.languageString("wizardNode2");
			this.lblStep3.Text = Classes.Helper.languageString("wizardNode3");
			this.lblStep4.Text = Classes.Helper.languageString("wizardNode4");
			this.lblStep5.Text = Classes.Helper.languageString("wizardNode5");
			this.lblStep6.Text = Classes.Helper.languageString("wizardNode6");
			this.lblStep7.Text = Classes.Helper.languageString("wizardNode7");
			this.lblStep8.Text = Classes.Helper.languageString("wizardNode8");
		}

		/// <summary>
		/// Lets the user pick the destination folder, then stores it either as a share path or
		/// exactly as picked.
		/// </summary>
		private void btnDestinationFolder_Click(object sender, EventArgs e)
		{
			// The dialog result is not read. What follows depends only on SelectedPath.
			fbdDestinationFolder.ShowDialog();

			bool found = false;

			// An empty SelectedPath leaves the text box as it was.
			if (fbdDestinationFolder.SelectedPath != string.Empty)
			{
				// Every logical drive is compared with the picked path's root. A root matches at
				// most one drive, so the text box is written at most once inside the loop.
				foreach (string logicalDrive in Directory.GetLogicalDrives())
				{
					var info = new DriveInfo(logicalDrive);
					// DriveInfo.Name and GetPathRoot both have the form "Z:\". They are compared
					// in lower case, so "z:\" also matches.
					string path = Path.GetPathRoot(fbdDestinationFolder.SelectedPath);
					if (info.Name.ToLower() == path.ToLower() && info.DriveType == DriveType.Network)
					{
						// 512 characters for the share name. The call reads size as the buffer
						// length and may write back the length it needs.
						var sb = new StringBuilder(512);
						int size = sb.Capacity;

						// WNetGetConnection takes only the drive letter and colon, such as "Z:",
						// and writes the share path for that mapping into sb. For "Z:\scans\in"
						// the root "Z:\" is 3 characters long, so pathEnd is "scans\in". If Z:
						// maps to \\server\share, the text box gets "\\server\share\scans\in".
						WNetGetConnection(fbdDestinationFolder.SelectedPath.Substring(0, 2), sb, ref size);

						// GetFullPath normalizes the path, and cutting off the root's length
						// leaves the part below the drive.
						string pathEnd = Path.GetFullPath(fbdDestinationFolder.SelectedPath).
							Substring(Path.GetPathRoot(fbdDestinationFolder.SelectedPath).Length);

						// TrimEnd strips trailing white space from the share name before
						// Path.Combine joins the two parts.
						txtDestinationFolder.Text = Path.Combine(sb.ToString().TrimEnd(), pathEnd);

						found = true;
					}
				}

				// Local drives, and paths whose root matches no network drive, are kept exactly as
				// the dialog returned them.
				if (!found)
				{
					txtDestinationFolder.Text = fbdDestinationFolder.SelectedPath;
				}
			}
		}

		/// <summary>
		/// Same steps as btnDestinationFolder_Click, but the result goes to txtErrorFolder.
		/// </summary>
		private void btnErrorFolder_Click(object sender, EventArgs e)
		{
			fbdErrorFolder.ShowDialog();

			bool found = false;

			if (fbdErrorFolder.SelectedPath != string.Empty)
			{
				foreach (string logicalDrive in Directory.GetLogicalDrives())
				{
					var info = new DriveInfo(logicalDrive);
					string path = Path.GetPathRoot(fbdErrorFolder.SelectedPath);
					if (info.Name.ToLower() == path.ToLower() && info.DriveType == DriveType.Network)
					{
						var sb = new StringBuilder(512);
						int size = sb.Capacity;

						// Same mapping as in btnDestinationFolder_Click, so the error folder is
						// also stored as a share path.
						WNetGetConnection(fbdErrorFolder.SelectedPath.Substring(0, 2), sb, ref size);

						string pathEnd = Path.GetFullPath(fbdErrorFolder.SelectedPath).
							Substring(Path.GetPathRoot(fbdErrorFolder.SelectedPath).Length);

						// Marks that a network drive matched, so the unmapped fallback below is
						// skipped.
						found = true;

						this.txtErrorFolder.Text = Path.Combine(sb.ToString().TrimEnd(), pathEnd);
					}
				}

				if (!found)
				{
					this.txtErrorFolder.Text = fbdErrorFolder.SelectedPath;
				}
			}
		}

		/// <summary>
		/// Removes the selected watched folders after a Yes/No question.
		/// </summary>
		private void btnDeleteSelected_Click(object sender, EventArgs e)
		{
			// Deleting asks for confirmation first. Nothing is removed unless the user answers
			// Yes.
			if (lvFolderToWatch.SelectedItems.Count > 0)
			{
				DialogResult result = MessageBox.Show(Classes.Helper.languageString("Step2DeleteSelectedFolders"), Classes.Helper.languageString("Step2DeleteSelectedFoldersConfirm"),
													  MessageBoxButtons.YesNo, MessageBoxIcon.Question);

				if (result == DialogResult.Yes)
				{
					// Each selected item is removed from the list.
					foreach (ListViewItem listViewItem in lvFolderToWatch.SelectedItems)
					{
						listViewItem.Remove();
					}
					// Repaints the list at once after the removals.
					lvFolderToWatch.Update();
				}
			}
		}

		/// <summary>
		/// Browses for a watched folder and adds it straight away through the add handler.
		/// </summary>
		private void btnWatcherFolder_Click(object sender, EventArgs e)
		{
			// The dialog's path is reset first, so cancelling leaves SelectedPath empty and
			// nothing is added.
			fbdWatcherFolder.SelectedPath = "";
			fbdWatcherFolder.ShowDialog();

			if (fbdWatcherFolder.SelectedPath != string.Empty)
			{
				// Setting the text raises TextChanged, which enables the add button before the add
				// runs.
				txtAddWatcherFolder.Text = fbdWatcherFolder.SelectedPath;

				// Reuses the add logic, including drive mapping. The handler ignores sender and e,
				// so nulls are passed.
				this.btnAddButton_Click(null, null);
			}
		}

		//**************************************
		//	Validate Step
		//**************************************
		public override bool validateStep()
		{
			//**************************************
			//	check for destination folder
			//**************************************
			if (txtDestinationFolder.Text == string.Empty)
			{
				// The first failing check shows its own message and returns false, so the user
				// sees one problem at a time.
				MessageBox.Show(Classes.Helper.languageString("Step2NoDestinationFolder"), Classes.Helper.languageString("Step2NoSelectedFolderHeader"), MessageBoxButtons.OK, MessageBoxIcon.Stop);
				return false;
			}
			//**************************************
			//	check error folder
			//**************************************
			if (txtErrorFolder.Text == string.Empty)
			{
				// An empty error folder is refused here, before any existence check.
				MessageBox.Show(Classes.Helper.languageString("Step2NoErrorFolder"), Classes.Helper.languageString("Step2NoSelectedFolderHeader"), MessageBoxButtons.OK, MessageBoxIcon.Stop);
				return false;
			}
			//**************************************
			//	check watcher folder
			//**************************************
			if (lvFolderToWatch.Items.Count == 0)
			{
				// At least one watched folder is required.
				MessageBox.Show(Classes.Helper.languageString("Step2NoWatcherFolder"), Classes.Helper.languageString("Step2NoSelectedFolderHeader"), MessageBoxButtons.OK, MessageBoxIcon.Stop);
				return false;
			}
			// Leaving the step is refused while the add box still holds text, because that text
			// would otherwise never reach the list.
			if (txtAddWatcherFolder.Text != String.Empty)
			{
				MessageBox.Show(Classes.Helper.languageString("Step2EntryWasNotAdded"), Classes.Helper.languageString("Step2EntryWasNotAddedHeader"), MessageBoxButtons.OK, MessageBoxIcon.Stop);
				return false;
			}

			// Watched paths are checked first, then the destination, then the error folder.
			foreach (ListViewItem listViewItem in lvFolderToWatch.Items)
			{
				// Share paths ("\\...") are not checked for existence. Only local or drive-letter
				// paths are checked.
				if (!listViewItem.Text.StartsWith("\\\\") && !Directory.Exists(listViewItem.Text))
				{
					MessageBox.Show(String.Format(Classes.Helper.languageString("Step2SelectedFolderMissing"), listViewItem.Text), Classes.Helper.languageString("Step2SelectedFolderMissingHeader"), MessageBoxButtons.OK, MessageBoxIcon.Stop);
					return false;
				}
			}

			// The destination and error folders have no share-path exception. Each must exist as
			// given, including a "\\" path.
			if (!Directory.Exists(txtDestinationFolder.Text))
			{
				MessageBox.Show(String.Format(Classes.Helper.languageString("Step2SelectedFolderMissing"), txtDestinationFolder.Text), Classes.Helper.languageString("Step2SelectedFolderMissingHeader"), MessageBoxButtons.OK, MessageBoxIcon.Stop);
				return false;
			}

			if (!Directory.Exists(txtErrorFolder.Text))
			{
				MessageBox.Show(String.Format(Classes.Helper.languageString("Step2SelectedFolderMissing"), txtErrorFolder.Text), Classes.Helper.languageString("Step2SelectedFolderMissingHeader"), MessageBoxButtons.OK, MessageBoxIcon.Stop);
				return false;
			}

			// The shared configuration is filled here, before the duplicate and overlap checks
			// below. It therefore holds these values even when one of those checks then returns
			// false.
			Classes.Helper.newConfiguration.WatcherFolderPath.Clear();
			// List order is kept in the configuration.
			foreach (ListViewItem listViewItem in lvFolderToWatch.Items)
			{
				Classes.Helper.newConfiguration.WatcherFolderPath.Add(listViewItem.Text);
			}

			Classes.Helper.newConfiguration.ErrorFolderPath = txtErrorFolder.Text;
			Classes.Helper.newConfiguration.DestinationFolderPath = txtDestinationFolder.Text;

			// folder path must be different
			foreach (ListViewItem srcListViewItem in lvFolderToWatch.Items)
			{
				// Compares the texts ignoring case but without trimming. "C:\Scan" and "c:\scan"
				// count as duplicates, while "c:\scan" and "c:\scan\" do not at this point.
				foreach (ListViewItem tgtListViewItem in lvFolderToWatch.Items)
				{
					// Every item is compared with every other item, ignoring case. ReferenceEquals
					// skips the comparison of an item with itself, so only a real second entry
					// counts as a duplicate.
					if (srcListViewItem.Text.ToLower() == tgtListViewItem.Text.ToLower() &&
						!ReferenceEquals(srcListViewItem, tgtListViewItem))
					{
						MessageBox.Show(Classes.Helper.languageString("Step2WatcherAlreadyexisits"), Classes.Helper.languageString("Step2WatcherAlreadyexisitsHeader"), MessageBoxButtons.OK, MessageBoxIcon.Stop);
						return false;
					}
				}


				// Paths are trimmed, lower-cased and given exactly one trailing backslash, so
				// "C:\Scan" and "c:\scan\" both become "c:\scan\". The ending backslash also keeps
				// "c:\scan\" from matching "c:\scanner\".
				string comparisonDestinationTarget = txtDestinationFolder.Text.Trim().ToLower().TrimEnd('\\') + "\\";
				string comparisonErrorTarget = txtErrorFolder.Text.Trim().ToLower().TrimEnd('\\') + "\\";
				string comparisonSourceTarget = srcListViewItem.Text.ToLower().TrimEnd('\\') + "\\";

				if (!String.IsNullOrEmpty(comparisonDestinationTarget) || comparisonDestinationTarget == "\\")
				{
					Console.WriteLine(comparisonSourceTarget);
					Console.WriteLine(comparisonDestinationTarget);
					// Destination "c:\scan\out\" contains source "c:\scan\", so a destination
					// inside a watched folder is rejected.
					if (comparisonDestinationTarget.Contains(comparisonSourceTarget))
					{
						MessageBox.Show(Classes.Helper.languageString("Step2PathMustDiffer"), Classes.Helper.languageString("Step2PathMustDifferHeader"), MessageBoxButtons.OK, MessageBoxIcon.Stop);
						return false;
					}
				}

				// The same containment rule applies to the error folder.
				if (!string.IsNullOrEmpty(comparisonErrorTarget) && comparisonErrorTarget.Contains(comparisonSourceTarget))
				{
					MessageBox.Show(Classes.Helper.languageString("Step2PathMustDiffer"), Classes.Helper.languageString("Step2PathMustDifferHeader"), MessageBoxButtons.OK, MessageBoxIcon.Stop);
					return false;
				}

				// Any exception while reading the stored configurations is caught. The check
				// against other configurations is then skipped for this folder, and validation
				// goes on with the next one.
				try
				{
					// Only other stored configurations are compared here. The destination and
					// error checks above are separate.
					foreach (ConfigurationData configurationData in ConfigurationReader.ConfigDataList)
					{
						// Skips the configuration being edited, so its own stored watcher folders
						// do not count as conflicts.
						if (configurationData.ConfigurationGuid == Classes.Helper.newConfiguration.ConfigurationGuid) continue;
						
						foreach (string watcherFolderPath in configurationData.WatcherFolderPath)
						{
							// The same normalization as the source path, so the two compare equal
							// regardless of case and trailing backslash.
							string comparisonTarget = watcherFolderPath.ToLower().TrimEnd('\\') + "\\";

							// Only exact equality after normalization counts. A stored "c:\scan\"
							// does not conflict with a new "c:\scan\sub\".
							if (comparisonTarget == comparisonSourceTarget)
							{
								MessageBox.Show(Classes.Helper.languageString("Step2WatcherFolderAlreadyConfigurated"), Classes.Helper.languageString("Step2WatcherFolderAlreadyConfiguratedHeader"), MessageBoxButtons.OK, MessageBoxIcon.Stop);
								return false;
							}
						}
					}
				}
				catch (Exception)
				{
					// The service is not running... can't check against it...
				}
			}

			// Reached only when every check passed for every watched folder.
			return true;
		}

		/// <summary>
		/// Add a watcher folder
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void btnAddButton_Click(object sender, EventArgs e)
		{
			// Only a completely empty box is ignored. A box holding only spaces still becomes an
			// item.
			if (txtAddWatcherFolder.Text == "")
				return;

			// Paths that already start with "\\" are share paths and need no drive mapping.
			if (!txtAddWatcherFolder.Text.TrimStart().StartsWith("\\\\"))
			{
				// For "Z:\scans" the root is "Z:\". For relative text such as "scans" the root is
				// empty, and no drive matches.
				string path = Path.GetPathRoot(txtAddWatcherFolder.Text);
				foreach (string logicalDrive in Directory.GetLogicalDrives())
				{
					var info = new DriveInfo(logicalDrive);
					if (info.Name.ToLower() == path.ToLower() && info.DriveType == DriveType.Network)
					{
						var sb = new StringBuilder(512);
						int size = sb.Capacity;

						// The first two characters are taken as the device name, such as "Z:" from
						// "Z:\scans".
						WNetGetConnection(txtAddWatcherFolder.Text.Substring(0, 2), sb, ref size);

						string pathEnd = Path.GetFullPath(txtAddWatcherFolder.Text).
							Substring(Path.GetPathRoot(txtAddWatcherFolder.Text).Length);

						// The text box is overwritten with the share path before the item is
						// created, so the list holds the share path, not the drive letter.
						txtAddWatcherFolder.Text = Path.Combine(sb.ToString().TrimEnd(), pathEnd);
					}
				}
			}

			// No duplicate check here. Duplicates are caught later in validateStep.
			ListViewItem listitem = new ListViewItem
				{
					Text = txtAddWatcherFolder.Text
				};
			lvFolderToWatch.Items.Add(listitem);
			// Clearing the box disables the add button through TextChanged. It also keeps
			// validateStep from reporting an entry that was not added.
			txtAddWatcherFolder.Text = "";
		}

		/// <summary>
		/// Keeps the add button's Enabled state in step with the text box after every edit.
		/// </summary>
		private void txtAddWatcherFolder_TextChanged(object sender, EventArgs e)
		{
			// The add button is enabled only while the box contains text, so it cannot add an
			// empty entry.
			if (txtAddWatcherFolder.Text.Length > 0)
			{
				btnAddButton.Enabled = true;
			}
			else
			{
				btnAddButton.Enabled = false;
			}
		}

		/// <summary>
		/// Fires on each change of selection, including when removed items leave the selection
		/// empty.
		/// </summary>
		private void lvFolderToWatch_SelectedIndexChanged(object sender, EventArgs e)
		{
			// Delete is enabled only when at least one folder is selected.
			if (lvFolderToWatch.SelectedItems.Count > 0)
			{
				btnDeleteSelected.Enabled = true;
			}
			else
			{
				btnDeleteSelected.Enabled = false;
			}
		}

		private void imgStep1_Click(object sender, EventArgs e)
		{
			// Validation always runs and may show messages. The jump to another step happens only
			// in edit mode and only when validation passes.
			if (validateStep())
				if (isEdit)
					main.nodeClicked(1);
		}

		/// <summary>
		/// Icon names do not follow node numbers. pictureBox1 is node 2, and pictureBox3 to
		/// pictureBox6 are nodes 3 to 6. Clicking this page's own node still runs validation.
		/// </summary>
		private void pictureBox1_Click(object sender, EventArgs e)
		{
			if (validateStep())
				if (isEdit)
					main.nodeClicked(2);
		}

		private void pictureBox3_Click(object sender, EventArgs e)
		{
			if (validateStep())
				if (isEdit)
					main.nodeClicked(3);
		}

		private void pictureBox4_Click(object sender, EventArgs e)
		{
			if (validateStep())
				if (isEdit)
					main.nodeClicked(4);
		}

		private void pictureBox5_Click(object sender, EventArgs e)
		{
			if (validateStep())
				if (isEdit)
					main.nodeClicked(5);
		}

		private void pictureBox6_Click(object sender, EventArgs e)
		{
			if (validateStep())
				if (isEdit)
					main.nodeClicked(6);
		}

		private void pictureBox61_Click(object sender, EventArgs e)
		{
			// pictureBox61 is the icon for the seventh step, so it maps to node 7. pictureBox7
			// maps to node 8.
			if (validateStep())
				if (isEdit)
					main.nodeClicked(7);
		}

		private void pictureBox7_Click(object sender, EventArgs e)
		{
			if (validateStep())
				if (isEdit)
					main.nodeClicked(8);
		}

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			// components is disposed only on an explicit Dispose call. The base class then
			// releases the controls.
			if (disposing && components != null)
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Step2));
            this.fbdWatcherFolder = new System.Windows.Forms.FolderBrowserDialog();
            this.fbdDestinationFolder = new System.Windows.Forms.FolderBrowserDialog();
            this.fbdErrorFolder = new System.Windows.Forms.FolderBrowserDialog();
            this.lblAddWatcherFolderDesc = new System.Windows.Forms.Label();
            this.boxAddWatcherFolder = new System.Windows.Forms.GroupBox();
            this.btnAddButton = new System.Windows.Forms.Button();
            this.txtAddWatcherFolder = new System.Windows.Forms.TextBox();
            this.btnWatcherFolder = new System.Windows.Forms.Button();
            this.hLine4 = new BarCodeRecognition.Controls.HLine();
            this.hLine3 = new BarCodeRecognition.Controls.HLine();
            this.lblDescription = new System.Windows.Forms.Label();
            this.lblStep1 = new System.Windows.Forms.Label();
            this.lblDestionationFolder = new System.Windows.Forms.Label();
            this.lblHeadline = new System.Windows.Forms.Label();
            this.lblStep2 = new System.Windows.Forms.Label();
            this.lblStep3 = new System.Windows.Forms.Label();
            this.lblStep4 = new System.Windows.Forms.Label();
            this.lblStep5 = new System.Windows.Forms.Label();
            this.lblStep6 = new System.Windows.Forms.Label();
            this.lblStep7 = new System.Windows.Forms.Label();
            this.lblStep8 = new System.Windows.Forms.Label();
            this.lblErrorFolder = new System.Windows.Forms.Label();
            this.lblWatcherFolder = new System.Windows.Forms.Label();
            this.imgStep1 = new System.Windows.Forms.PictureBox();
            this.btnDestinationFolder = new System.Windows.Forms.Button();
            this.btnErrorFolder = new System.Windows.Forms.Button();
            this.btnDeleteSelected = new System.Windows.Forms.Button();
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.pictureBox2 = new System.Windows.Forms.PictureBox();
            this.pictureBox3 = new System.Windows.Forms.PictureBox();
            this.pictureBox4 = new System.Windows.Forms.PictureBox();
            this.pictureBox5 = new System.Windows.Forms.PictureBox();
            this.pictureBox61 = new System.Windows.Forms.PictureBox();
            this.pictureBox6 = new System.Windows.Forms.PictureBox();
            this.pictureBox7 = new System.Windows.Forms.PictureBox();
            this.panel1 = new System.Windows.Forms.Panel();
            this.panel2 = new System.Windows.Forms.Panel();
            this.panel3 = new System.Windows.Forms.Panel();
            this.panel6 = new System.Windows.Forms.Panel();
            this.panel4 = new System.Windows.Forms.Panel();
            this.panel5 = new System.Windows.Forms.Panel();
            this.timeline1 = new System.Windows.Forms.Panel();
            this.txtDestinationFolder = new System.Windows.Forms.TextBox();
            this.txtErrorFolder = new System.Windows.Forms.TextBox();
            this.lvFolderToWatch = new System.Windows.Forms.ListView();
            this.columnHeader1 = ((System.Windows.Forms.ColumnHeader)(new System.Windows.Forms.ColumnHeader()));
            this.boxAddWatcherFolder.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.imgStep1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox4)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox5)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox61)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox6)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox7)).BeginInit();
            this.SuspendLayout();
            // 
            // lblAddWatcherFolderDesc
            // 
            this.lblAddWatcherFolderDesc.Location = new System.Drawing.Point(420, 376);
            this.lblAddWatcherFolderDesc.Name = "lblAddWatcherFolderDesc";
            this.lblAddWatcherFolderDesc.Size = new System.Drawing.Size(428, 83);
            this.lblAddWatcherFolderDesc.TabIndex = 148;
            this.lblAddWatcherFolderDesc.Text = "label1";
            // 
            // boxAddWatcherFolder
            // 
            this.boxAddWatcherFolder.Controls.Add(this.btnAddButton);
            this.boxAddWatcherFolder.Controls.Add(this.txtAddWatcherFolder);
            this.boxAddWatcherFolder.Controls.Add(this.btnWatcherFolder);
            this.boxAddWatcherFolder.Location = new System.Drawing.Point(20, 376);
            this.boxAddWatcherFolder.Name = "boxAddWatcherFolder";
            this.boxAddWatcherFolder.Size = new System.Drawing.Size(369, 83);
            this.boxAddWatcherFolder.TabIndex = 0;
            this.boxAddWatcherFolder.TabStop = false;
            this.boxAddWatcherFolder.Text = "groupBox1";
            // 
            // btnAddButton
            // 
            this.btnAddButton.Enabled = false;
            this.btnAddButton.Location = new System.Drawing.Point(159, 49);
            this.btnAddButton.Name = "btnAddButton";
            this.btnAddButton.Size = new System.Drawing.Size(100, 23);
            this.btnAddButton.TabIndex = 4;
            this.btnAddButton.Text = "Hinzufügen";
            this.btnAddButton.UseVisualStyleBackColor = true;
            this.btnAddButton.Click += new System.EventHandler(this.btnAddButton_Click);
            // 
            // txtAddWatcherFolder
            // 
            this.txtAddWatcherFolder.Location = new System.Drawing.Point(6, 22);
            this.txtAddWatcherFolder.Name = "txtAddWatcherFolder";
            this.txtAddWatcherFolder.Size = new System.Drawing.Size(359, 21);
            this.txtAddWatcherFolder.TabIndex = 1;
            this.txtAddWatcherFolder.TextChanged += new System.EventHandler(this.txtAddWatcherFolder_TextChanged);
            // 
            // btnWatcherFolder
            // 
            this.btnWatcherFolder.Location = new System.Drawing.Point(265, 49);
            this.btnWatcherFolder.Name = "btnWatcherFolder";
            this.btnWatcherFolder.Size = new System.Drawing.Size(100, 23);
            this.btnWatcherFolder.TabIndex = 4;
            this.btnWatcherFolder.Text = "Browse";
            this.btnWatcherFolder.UseVisualStyleBackColor = true;
            this.btnWatcherFolder.Click += new System.EventHandler(this.btnWatcherFolder_Click);
            // 
            // hLine4
            // 
            this.hLine4.BackColor = System.Drawing.Color.Transparent;
            this.hLine4.Location = new System.Drawing.Point(0, 187);
            this.hLine4.Name = "hLine4";
            this.hLine4.Size = new System.Drawing.Size(895, 10);
            this.hLine4.TabIndex = 145;
            // 
            // hLine3
            // 
            this.hLine3.BackColor = System.Drawing.Color.Transparent;
            this.hLine3.Location = new System.Drawing.Point(0, 84);
            this.hLine3.Name = "hLine3";
            this.hLine3.Size = new System.Drawing.Size(890, 10);
            this.hLine3.TabIndex = 144;
            // 
            // lblDescription
            // 
            this.lblDescription.Location = new System.Drawing.Point(133, 95);
            this.lblDescription.Name = "lblDescription";
            this.lblDescription.Size = new System.Drawing.Size(730, 89);
            this.lblDescription.TabIndex = 83;
            this.lblDescription.Text = "What is special about ...";
            this.lblDescription.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblStep1
            // 
            this.lblStep1.Location = new System.Drawing.Point(-6, 49);
            this.lblStep1.Name = "lblStep1";
            this.lblStep1.Size = new System.Drawing.Size(105, 32);
            this.lblStep1.TabIndex = 133;
            this.lblStep1.Text = "NAME";
            this.lblStep1.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lblDestionationFolder
            // 
            this.lblDestionationFolder.Location = new System.Drawing.Point(420, 210);
            this.lblDestionationFolder.Name = "lblDestionationFolder";
            this.lblDestionationFolder.Size = new System.Drawing.Size(322, 36);
            this.lblDestionationFolder.TabIndex = 84;
            this.lblDestionationFolder.Text = "Destination Folder";
            this.lblDestionationFolder.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // 
            // lblHeadline
            // 
            this.lblHeadline.AutoSize = true;
            this.lblHeadline.BackColor = System.Drawing.Color.Transparent;
            this.lblHeadline.Font = new System.Drawing.Font("Verdana", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblHeadline.ForeColor = System.Drawing.SystemColors.ControlDarkDark;
            this.lblHeadline.Location = new System.Drawing.Point(16, 210);
            this.lblHeadline.Name = "lblHeadline";
            this.lblHeadline.Size = new System.Drawing.Size(229, 18);
            this.lblHeadline.TabIndex = 86;
            this.lblHeadline.Text = "SELECT FILE DESTINATION";
            // 
            // lblStep2
            // 
            this.lblStep2.Location = new System.Drawing.Point(101, 49);
            this.lblStep2.Name = "lblStep2";
            this.lblStep2.Size = new System.Drawing.Size(105, 32);
            this.lblStep2.TabIndex = 134;
            this.lblStep2.Text = "DESTINATION";
            this.lblStep2.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lblStep3
            // 
            this.lblStep3.Location = new System.Drawing.Point(208, 49);
            this.lblStep3.Name = "lblStep3";
            this.lblStep3.Size = new System.Drawing.Size(105, 32);
            this.lblStep3.TabIndex = 135;
            this.lblStep3.Text = "TYPES";
            this.lblStep3.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lblStep4
            // 
            this.lblStep4.Location = new System.Drawing.Point(315, 49);
            this.lblStep4.Name = "lblStep4";
            this.lblStep4.Size = new System.Drawing.Size(105, 32);
            this.lblStep4.TabIndex = 136;
            this.lblStep4.Text = "FILTER";
            this.lblStep4.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lblStep5
            // 
            this.lblStep5.Location = new System.Drawing.Point(422, 49);
            this.lblStep5.Name = "lblStep5";
            this.lblStep5.Size = new System.Drawing.Size(105, 32);
            this.lblStep5.TabIndex = 137;
            this.lblStep5.Text = "SCAN";
            this.lblStep5.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lblStep6
            // 
            this.lblStep6.Location = new System.Drawing.Point(529, 49);
            this.lblStep6.Name = "lblStep6";
            this.lblStep6.Size = new System.Drawing.Size(105, 32);
            this.lblStep6.TabIndex = 138;
            this.lblStep6.Text = "SPLITTING";
            this.lblStep6.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lblStep7
            // 
            this.lblStep7.Location = new System.Drawing.Point(636, 49);
            this.lblStep7.Name = "lblStep7";
            this.lblStep7.Size = new System.Drawing.Size(105, 32);
            this.lblStep7.TabIndex = 139;
            this.lblStep7.Text = "RENAMING";
            this.lblStep7.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lblStep8
            // 
            this.lblStep8.Location = new System.Drawing.Point(743, 49);
            this.lblStep8.Name = "lblStep8";
            this.lblStep8.Size = new System.Drawing.Size(105, 32);
            this.lblStep8.TabIndex = 139;
            this.lblStep8.Text = "ADVANCED";
            this.lblStep8.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lblErrorFolder
            // 
            this.lblErrorFolder.Location = new System.Drawing.Point(422, 274);
            this.lblErrorFolder.Name = "lblErrorFolder";
            this.lblErrorFolder.Size = new System.Drawing.Size(319, 34);
            this.lblErrorFolder.TabIndex = 111;
            this.lblErrorFolder.Text = "Dossier des erreurs pour les documents n&apos;ayant pas été traités correctement";
            this.lblErrorFolder.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // 
            // lblWatcherFolder
            // 
            this.lblWatcherFolder.AutoSize = true;
            this.lblWatcherFolder.Location = new System.Drawing.Point(16, 233);
            this.lblWatcherFolder.Name = "lblWatcherFolder";
            this.lblWatcherFolder.Size = new System.Drawing.Size(93, 13);
            this.lblWatcherFolder.TabIndex = 114;
            this.lblWatcherFolder.Text = "Watcher Folder";
            // 
            // imgStep1
            // 
            this.imgStep1.Image = ((System.Drawing.Image)(resources.GetObject("imgStep1.Image")));
            this.imgStep1.Location = new System.Drawing.Point(33, 19);
            this.imgStep1.Name = "imgStep1";
            this.imgStep1.Size = new System.Drawing.Size(27, 27);
            this.imgStep1.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.imgStep1.TabIndex = 120;
            this.imgStep1.TabStop = false;
            this.imgStep1.Click += new System.EventHandler(this.imgStep1_Click);
            // 
            // btnDestinationFolder
            // 
            this.btnDestinationFolder.Location = new System.Drawing.Point(748, 248);
            this.btnDestinationFolder.Name = "btnDestinationFolder";
            this.btnDestinationFolder.Size = new System.Drawing.Size(100, 23);
            this.btnDestinationFolder.TabIndex = 4;
            this.btnDestinationFolder.Text = "Browse";
            this.btnDestinationFolder.UseVisualStyleBackColor = true;
            this.btnDestinationFolder.Click += new System.EventHandler(this.btnDestinationFolder_Click);
            // 
            // btnErrorFolder
            // 
            this.btnErrorFolder.Location = new System.Drawing.Point(748, 310);
            this.btnErrorFolder.Name = "btnErrorFolder";
            this.btnErrorFolder.Size = new System.Drawing.Size(100, 23);
            this.btnErrorFolder.TabIndex = 4;
            this.btnErrorFolder.Text = "Browse";
            this.btnErrorFolder.UseVisualStyleBackColor = true;
            this.btnErrorFolder.Click += new System.EventHandler(this.btnErrorFolder_Click);
            // 
            // btnDeleteSelected
            // 
            this.btnDeleteSelected.Enabled = false;
            this.btnDeleteSelected.Location = new System.Drawing.Point(285, 353);
            this.btnDeleteSelected.Name = "btnDeleteSelected";
            this.btnDeleteSelected.Size = new System.Drawing.Size(100, 23);
            this.btnDeleteSelected.TabIndex = 119;
            this.btnDeleteSelected.Text = "Delete";
            this.btnDeleteSelected.UseVisualStyleBackColor = true;
            this.btnDeleteSelected.Click += new System.EventHandler(this.btnDeleteSelected_Click);
            // 
            // pictureBox1
            // 
            this.pictureBox1.Image = ((System.Drawing.Image)(resources.GetObject("pictureBox1.Image")));
            this.pictureBox1.Location = new System.Drawing.Point(140, 19);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new System.Drawing.Size(27, 27);
            this.pictureBox1.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.pictureBox1.TabIndex = 122;
            this.pictureBox1.TabStop = false;
            this.pictureBox1.Click += new System.EventHandler(this.pictureBox1_Click);
            // 
            // pictureBox2
            // 
            this.pictureBox2.Image = ((System.Drawing.Image)(resources.GetObject("pictureBox2.Image")));
            this.pictureBox2.Location = new System.Drawing.Point(20, 104);
            this.pictureBox2.Name = "pictureBox2";
            this.pictureBox2.Size = new System.Drawing.Size(70, 70);
            this.pictureBox2.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.pictureBox2.TabIndex = 140;
            this.pictureBox2.TabStop = false;
            // 
            // pictureBox3
            // 
            this.pictureBox3.Image = ((System.Drawing.Image)(resources.GetObject("pictureBox3.Image")));
            this.pictureBox3.Location = new System.Drawing.Point(247, 19);
            this.pictureBox3.Name = "pictureBox3";
            this.pictureBox3.Size = new System.Drawing.Size(27, 27);
            this.pictureBox3.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.pictureBox3.TabIndex = 124;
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
            this.pictureBox4.TabIndex = 126;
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
            this.pictureBox5.TabIndex = 128;
            this.pictureBox5.TabStop = false;
            this.pictureBox5.Click += new System.EventHandler(this.pictureBox5_Click);
            // 
            // pictureBox61
            // 
            this.pictureBox61.Image = ((System.Drawing.Image)(resources.GetObject("pictureBox61.Image")));
            this.pictureBox61.Location = new System.Drawing.Point(675, 19);
            this.pictureBox61.Name = "pictureBox61";
            this.pictureBox61.Size = new System.Drawing.Size(27, 27);
            this.pictureBox61.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.pictureBox61.TabIndex = 130;
            this.pictureBox61.TabStop = false;
            this.pictureBox61.Click += new System.EventHandler(this.pictureBox61_Click);
            // 
            // pictureBox6
            // 
            this.pictureBox6.Image = ((System.Drawing.Image)(resources.GetObject("pictureBox6.Image")));
            this.pictureBox6.Location = new System.Drawing.Point(568, 19);
            this.pictureBox6.Name = "pictureBox6";
            this.pictureBox6.Size = new System.Drawing.Size(27, 27);
            this.pictureBox6.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.pictureBox6.TabIndex = 130;
            this.pictureBox6.TabStop = false;
            this.pictureBox6.Click += new System.EventHandler(this.pictureBox6_Click);
            // 
            // pictureBox7
            // 
            this.pictureBox7.Image = ((System.Drawing.Image)(resources.GetObject("pictureBox7.Image")));
            this.pictureBox7.Location = new System.Drawing.Point(782, 19);
            this.pictureBox7.Name = "pictureBox7";
            this.pictureBox7.Size = new System.Drawing.Size(27, 27);
            this.pictureBox7.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.pictureBox7.TabIndex = 132;
            this.pictureBox7.TabStop = false;
            this.pictureBox7.Click += new System.EventHandler(this.pictureBox7_Click);
            // 
            // panel1
            // 
            this.panel1.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("panel1.BackgroundImage")));
            this.panel1.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.panel1.Location = new System.Drawing.Point(160, 29);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(90, 9);
            this.panel1.TabIndex = 123;
            // 
            // panel2
            // 
            this.panel2.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("panel2.BackgroundImage")));
            this.panel2.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.panel2.Location = new System.Drawing.Point(267, 29);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(90, 9);
            this.panel2.TabIndex = 125;
            // 
            // panel3
            // 
            this.panel3.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("panel3.BackgroundImage")));
            this.panel3.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.panel3.Location = new System.Drawing.Point(374, 29);
            this.panel3.Name = "panel3";
            this.panel3.Size = new System.Drawing.Size(90, 9);
            this.panel3.TabIndex = 127;
            // 
            // panel6
            // 
            this.panel6.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("panel6.BackgroundImage")));
            this.panel6.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.panel6.Location = new System.Drawing.Point(588, 29);
            this.panel6.Name = "panel6";
            this.panel6.Size = new System.Drawing.Size(90, 9);
            this.panel6.TabIndex = 129;
            // 
            // panel4
            // 
            this.panel4.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("panel4.BackgroundImage")));
            this.panel4.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.panel4.Location = new System.Drawing.Point(481, 29);
            this.panel4.Name = "panel4";
            this.panel4.Size = new System.Drawing.Size(90, 9);
            this.panel4.TabIndex = 129;
            // 
            // panel5
            // 
            this.panel5.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("panel5.BackgroundImage")));
            this.panel5.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.panel5.Location = new System.Drawing.Point(695, 29);
            this.panel5.Name = "panel5";
            this.panel5.Size = new System.Drawing.Size(90, 9);
            this.panel5.TabIndex = 131;
            // 
            // timeline1
            // 
            this.timeline1.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("timeline1.BackgroundImage")));
            this.timeline1.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.timeline1.Location = new System.Drawing.Point(53, 29);
            this.timeline1.Name = "timeline1";
            this.timeline1.Size = new System.Drawing.Size(90, 9);
            this.timeline1.TabIndex = 121;
            // 
            // txtDestinationFolder
            // 
            this.txtDestinationFolder.Location = new System.Drawing.Point(423, 250);
            this.txtDestinationFolder.Name = "txtDestinationFolder";
            this.txtDestinationFolder.Size = new System.Drawing.Size(319, 21);
            this.txtDestinationFolder.TabIndex = 1;
            // 
            // txtErrorFolder
            // 
            this.txtErrorFolder.Location = new System.Drawing.Point(423, 312);
            this.txtErrorFolder.Name = "txtErrorFolder";
            this.txtErrorFolder.Size = new System.Drawing.Size(319, 21);
            this.txtErrorFolder.TabIndex = 1;
            // 
            // lvFolderToWatch
            // 
            this.lvFolderToWatch.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeader1});
            this.lvFolderToWatch.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.None;
            this.lvFolderToWatch.Location = new System.Drawing.Point(20, 250);
            this.lvFolderToWatch.Name = "lvFolderToWatch";
            this.lvFolderToWatch.Size = new System.Drawing.Size(369, 97);
            this.lvFolderToWatch.TabIndex = 113;
            this.lvFolderToWatch.UseCompatibleStateImageBehavior = false;
            this.lvFolderToWatch.View = System.Windows.Forms.View.Details;
            this.lvFolderToWatch.SelectedIndexChanged += new System.EventHandler(this.lvFolderToWatch_SelectedIndexChanged);
            // 
            // columnHeader1
            // 
            this.columnHeader1.Width = 364;
            // 
            // Step2
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.Transparent;
            this.Controls.Add(this.lblAddWatcherFolderDesc);
            this.Controls.Add(this.boxAddWatcherFolder);
            this.Controls.Add(this.hLine4);
            this.Controls.Add(this.hLine3);
            this.Controls.Add(this.lblDescription);
            this.Controls.Add(this.lblStep1);
            this.Controls.Add(this.lblDestionationFolder);
            this.Controls.Add(this.lblHeadline);
            this.Controls.Add(this.lblStep2);
            this.Controls.Add(this.lblStep3);
            this.Controls.Add(this.lblStep4);
            this.Controls.Add(this.lblStep5);
            this.Controls.Add(this.lblStep6);
            this.Controls.Add(this.lblStep7);
            this.Controls.Add(this.lblStep8);
            this.Controls.Add(this.lblErrorFolder);
            this.Controls.Add(this.lblWatcherFolder);
            this.Controls.Add(this.imgStep1);
            this.Controls.Add(this.btnDestinationFolder);
            this.Controls.Add(this.btnErrorFolder);
            this.Controls.Add(this.btnDeleteSelected);
            this.Controls.Add(this.pictureBox1);
            this.Controls.Add(this.pictureBox2);
            this.Controls.Add(this.pictureBox3);
            this.Controls.Add(this.pictureBox4);
            this.Controls.Add(this.pictureBox5);
            this.Controls.Add(this.pictureBox61);
            this.Controls.Add(this.pictureBox6);
            this.Controls.Add(this.pictureBox7);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.panel2);
            this.Controls.Add(this.panel3);
            this.Controls.Add(this.panel6);
            this.Controls.Add(this.panel4);
            this.Controls.Add(this.panel5);
            this.Controls.Add(this.timeline1);
            this.Controls.Add(this.txtDestinationFolder);
            this.Controls.Add(this.txtErrorFolder);
            this.Controls.Add(this.lvFolderToWatch);
            this.DoubleBuffered = true;
            this.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Name = "Step2";
            this.Size = new System.Drawing.Size(866, 462);
            this.Load += new System.EventHandler(this.Step2_Load);
            this.boxAddWatcherFolder.ResumeLayout(false);
            this.boxAddWatcherFolder.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.imgStep1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox4)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox5)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox61)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox6)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox7)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

		}
		#endregion
	}
}
