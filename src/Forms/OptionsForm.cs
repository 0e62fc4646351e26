/*
 * Edits the program's options on two tabs. Each AppSettings value is copied into its control when
 * the form is built, and all of them are written back and saved only when OK is clicked. Cancel
 * and Esc close the dialog without touching AppSettings, so any edits are dropped. Both Browse
 * buttons share one helper that fills the matching folder box.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

using MIA.Other;

namespace MIA.Forms
{
    /// <summary>
    /// The program options: general choices on tab 0, the project folders on tab 1. OK saves
    /// them to AppSettings.
    /// </summary>
    public class OptionsForm : Form
    {
        private IContainer components = null;
        private TabControl tabOptions;
        private TabPage tabGeneral;
        private TabPage tabProjectFolders;
        private CheckBox chkPreScan;
        private CheckBox chkSaveFilesToProject;
        private CheckBox chkPrintFileName;
        private CheckBox chkPrintImageSettings;
        private CheckBox chkPrintFitToPage;
        private Label lblBusinessName;
        private TextBox txtBusinessName;
        private Label lblSource;
        private TextBox txtSource;
        private Button btnBrowseSource;
        private Label lblDestination;
        private TextBox txtDestination;
        private Button btnBrowseDestination;
        private CheckBox chkUseProjectPaths;
        private Button btnOK;
        private Button btnCancel;

        public OptionsForm()
        {
            InitializeComponent();
            this.chkPreScan.Checked = AppSettings.Default.EnableFilePreScan;
            this.chkSaveFilesToProject.Checked = AppSettings.Default.SaveFilesToProject;
            this.chkPrintFileName.Checked = AppSettings.Default.PrintFileName;
            this.chkPrintImageSettings.Checked = AppSettings.Default.PrintImageSettings;
            this.chkPrintFitToPage.Checked = AppSettings.Default.PrintFitToPage;
            this.txtBusinessName.Text = AppSettings.Default.BusinessName;
            this.txtSource.Text = AppSettings.Default.LastSource;
            this.txtDestination.Text = AppSettings.Default.LastDestination;
            this.chkUseProjectPaths.Checked = AppSettings.Default.UseProjectPaths;
        }

        /// <summary>
        /// Chains to the parameterless constructor first, so the controls already exist and hold
        /// the saved values before the tab is chosen; 0 shows General and 1 shows Project Folders.
        /// </summary>
        public OptionsForm(int tab) : this()
        {
            this.tabOptions.SelectedIndex = tab;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Runs before the dialog closes, because btnOK's DialogResult is OK. It is also the
        /// AcceptButton, so pressing Enter in a text box saves too. Every option is written back
        /// whether it changed or not, and Save then persists the whole set.
        /// </summary>
        private void btnOK_Click(object sender, EventArgs e)
        {
            AppSettings.Default.EnableFilePreScan = this.chkPreScan.Checked;
            AppSettings.Default.SaveFilesToProject = this.chkSaveFilesToProject.Checked;
            AppSettings.Default.PrintFileName = this.chkPrintFileName.Checked;
            AppSettings.Default.PrintImageSettings = this.chkPrintImageSettings.Checked;
            AppSettings.Default.PrintFitToPage = this.chkPrintFitToPage.Checked;
            AppSettings.Default.BusinessName = this.txtBusinessName.Text;
            // The folder boxes are stored as typed, even when they are empty.
            AppSettings.Default.LastSource = this.txtSource.Text;
            AppSettings.Default.LastDestination = this.txtDestination.Text;
            AppSettings.Default.UseProjectPaths = this.chkUseProjectPaths.Checked;
            AppSettings.Default.Save();
        }

        private void btnBrowseSource_Click(object sender, EventArgs e)
        {
            this.BrowseFolder(this.txtSource);
        }

        private void btnBrowseDestination_Click(object sender, EventArgs e)
        {
            this.BrowseFolder(this.txtDestination);
        }

        /// <summary>
        /// Opens the folder picker at the path already in the box. The box changes only when the
        /// picker returns OK, so cancelling keeps a typed path intact.
        /// </summary>
        private void BrowseFolder(TextBox box)
        {
            FolderBrowserDialog dialog = new FolderBrowserDialog();
            dialog.SelectedPath = box.Text;
            if (dialog.ShowDialog() == DialogResult.OK)
            {
                box.Text = dialog.SelectedPath;
            }
        }

        private void InitializeComponent()
        {
            this.tabOptions = new TabControl();
            this.tabGeneral = new TabPage();
            this.tabProjectFolders = new TabPage();
            this.chkPreScan = new CheckBox();
            this.chkSaveFilesToProject = new CheckBox();
            this.chkPrintFileName = new CheckBox();
            this.chkPrintImageSettings = new CheckBox();
            this.chkPrintFitToPage = new CheckBox();
            this.lblBusinessName = new Label();
            this.txtBusinessName = new TextBox();
            this.lblSource = new Label();
            this.txtSource = new TextBox();
            this.btnBrowseSource = new Button();
            this.lblDestination = new Label();
            this.txtDestination = new TextBox();
            this.btnBrowseDestination = new Button();
            this.chkUseProjectPaths = new CheckBox();
            this.btnOK = new Button();
            this.btnCancel = new Button();
            this.tabOptions.SuspendLayout();
            this.tabGeneral.SuspendLayout();
            this.tabProjectFolders.SuspendLayout();
            this.SuspendLayout();
            // 
            // tabOptions
            // 
            this.tabOptions.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            this.tabOptions.Controls.Add(this.tabGeneral);
            this.tabOptions.Controls.Add(this.tabProjectFolders);
            this.tabOptions.Location = new Point(12, 12);
            this.tabOptions.Name = "tabOptions";
            this.tabOptions.SelectedIndex = 0;
            this.tabOptions.Size = new Size(420, 230);
            this.tabOptions.TabIndex = 0;
            // 
            // tabGeneral
            // 
            this.tabGeneral.Controls.Add(this.chkPreScan);
            this.tabGeneral.Controls.Add(this.chkSaveFilesToProject);
            this.tabGeneral.Controls.Add(this.chkPrintFileName);
            this.tabGeneral.Controls.Add(this.chkPrintImageSettings);
            this.tabGeneral.Controls.Add(this.chkPrintFitToPage);
            this.tabGeneral.Controls.Add(this.lblBusinessName);
            this.tabGeneral.Controls.Add(this.txtBusinessName);
            this.tabGeneral.Location = new Point(4, 22);
            this.tabGeneral.Name = "tabGeneral";
            this.tabGeneral.Padding = new Padding(3);
            this.tabGeneral.Size = new Size(412, 204);
            this.tabGeneral.TabIndex = 0;
            this.tabGeneral.Text = "General";
            this.tabGeneral.UseVisualStyleBackColor = true;
            // 
            // chkPreScan
            // 
            this.chkPreScan.AutoSize = true;
            this.chkPreScan.Location = new Point(12, 12);
            this.chkPreScan.Name = "chkPreScan";
            this.chkPreScan.Size = new Size(300, 17);
            this.chkPreScan.TabIndex = 0;
            this.chkPreScan.Text = "Pre-scan files when adding them (reads width and height)";
            // 
            // chkSaveFilesToProject
            // 
            this.chkSaveFilesToProject.AutoSize = true;
            this.chkSaveFilesToProject.Location = new Point(12, 37);
            this.chkSaveFilesToProject.Name = "chkSaveFilesToProject";
            this.chkSaveFilesToProject.Size = new Size(300, 17);
            this.chkSaveFilesToProject.TabIndex = 1;
            this.chkSaveFilesToProject.Text = "Save the file list in projects";
            // 
            // chkPrintFileName
            // 
            this.chkPrintFileName.AutoSize = true;
            this.chkPrintFileName.Location = new Point(12, 62);
            this.chkPrintFileName.Name = "chkPrintFileName";
            this.chkPrintFileName.Size = new Size(300, 17);
            this.chkPrintFileName.TabIndex = 2;
            this.chkPrintFileName.Text = "Print the file name";
            // 
            // chkPrintImageSettings
            // 
            this.chkPrintImageSettings.AutoSize = true;
            this.chkPrintImageSettings.Location = new Point(12, 87);
            this.chkPrintImageSettings.Name = "chkPrintImageSettings";
            this.chkPrintImageSettings.Size = new Size(300, 17);
            this.chkPrintImageSettings.TabIndex = 3;
            this.chkPrintImageSettings.Text = "Print the image settings instead of the image";
            // 
            // chkPrintFitToPage
            // 
            this.chkPrintFitToPage.AutoSize = true;
            this.chkPrintFitToPage.Location = new Point(12, 112);
            this.chkPrintFitToPage.Name = "chkPrintFitToPage";
            this.chkPrintFitToPage.Size = new Size(300, 17);
            this.chkPrintFitToPage.TabIndex = 4;
            this.chkPrintFitToPage.Text = "Fit the printed image to the page";
            // 
            // lblBusinessName
            // 
            this.lblBusinessName.AutoSize = true;
            this.lblBusinessName.Location = new Point(12, 145);
            this.lblBusinessName.Name = "lblBusinessName";
            this.lblBusinessName.Size = new Size(200, 13);
            this.lblBusinessName.TabIndex = 5;
            this.lblBusinessName.Text = "Business name (copyright themes):";
            // 
            // txtBusinessName
            // 
            this.txtBusinessName.Location = new Point(12, 163);
            this.txtBusinessName.Name = "txtBusinessName";
            this.txtBusinessName.Size = new Size(385, 20);
            this.txtBusinessName.TabIndex = 6;
            // 
            // tabProjectFolders
            // 
            this.tabProjectFolders.Controls.Add(this.lblSource);
            this.tabProjectFolders.Controls.Add(this.txtSource);
            this.tabProjectFolders.Controls.Add(this.btnBrowseSource);
            this.tabProjectFolders.Controls.Add(this.lblDestination);
            this.tabProjectFolders.Controls.Add(this.txtDestination);
            this.tabProjectFolders.Controls.Add(this.btnBrowseDestination);
            this.tabProjectFolders.Controls.Add(this.chkUseProjectPaths);
            this.tabProjectFolders.Location = new Point(4, 22);
            this.tabProjectFolders.Name = "tabProjectFolders";
            this.tabProjectFolders.Padding = new Padding(3);
            this.tabProjectFolders.Size = new Size(412, 204);
            this.tabProjectFolders.TabIndex = 1;
            this.tabProjectFolders.Text = "Project Folders";
            this.tabProjectFolders.UseVisualStyleBackColor = true;
            // 
            // lblSource
            // 
            this.lblSource.AutoSize = true;
            this.lblSource.Location = new Point(12, 12);
            this.lblSource.Name = "lblSource";
            this.lblSource.Size = new Size(80, 13);
            this.lblSource.TabIndex = 0;
            this.lblSource.Text = "Source folder:";
            // 
            // txtSource
            // 
            this.txtSource.Location = new Point(12, 30);
            this.txtSource.Name = "txtSource";
            this.txtSource.Size = new Size(300, 20);
            this.txtSource.TabIndex = 1;
            // 
            // btnBrowseSource
            // 
            this.btnBrowseSource.Location = new Point(322, 28);
            this.btnBrowseSource.Name = "btnBrowseSource";
            this.btnBrowseSource.Size = new Size(75, 23);
            this.btnBrowseSource.TabIndex = 2;
            this.btnBrowseSource.Text = "Browse...";
            this.btnBrowseSource.Click += new EventHandler(this.btnBrowseSource_Click);
            // 
            // lblDestination
            // 
            this.lblDestination.AutoSize = true;
            this.lblDestination.Location = new Point(12, 65);
            this.lblDestination.Name = "lblDestination";
            this.lblDestination.Size = new Size(100, 13);
            this.lblDestination.TabIndex = 3;
            this.lblDestination.Text = "Destination folder:";
            // 
            // txtDestination
            // 
            this.txtDestination.Location = new Point(12, 83);
            this.txtDestination.Name = "txtDestination";
            this.txtDestination.Size = new Size(300, 20);
            this.txtDestination.TabIndex = 4;
            // 
            // btnBrowseDestination
            // 
            this.btnBrowseDestination.Location = new Point(322, 81);
            this.btnBrowseDestination.Name = "btnBrowseDestination";
            this.btnBrowseDestination.Size = new Size(75, 23);
            this.btnBrowseDestination.TabIndex = 5;
            this.btnBrowseDestination.Text = "Browse...";
            this.btnBrowseDestination.Click += new EventHandler(this.btnBrowseDestination_Click);
            // 
            // chkUseProjectPaths
            // 
            this.chkUseProjectPaths.AutoSize = true;
            this.chkUseProjectPaths.Location = new Point(12, 120);
            this.chkUseProjectPaths.Name = "chkUseProjectPaths";
            this.chkUseProjectPaths.Size = new Size(300, 17);
            this.chkUseProjectPaths.TabIndex = 6;
            this.chkUseProjectPaths.Text = "Use the project folders (write processed images to the destination)";
            // 
            // btnOK
            // 
            this.btnOK.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            this.btnOK.DialogResult = DialogResult.OK;
            this.btnOK.Location = new Point(276, 252);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new Size(75, 23);
            this.btnOK.TabIndex = 1;
            this.btnOK.Text = "OK";
            this.btnOK.Click += new EventHandler(this.btnOK_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            this.btnCancel.DialogResult = DialogResult.Cancel;
            this.btnCancel.Location = new Point(357, 252);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new Size(75, 23);
            this.btnCancel.TabIndex = 2;
            this.btnCancel.Text = "Cancel";
            // 
            // OptionsForm
            // 
            this.AcceptButton = this.btnOK;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new Size(444, 287);
            this.Controls.Add(this.tabOptions);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.btnCancel);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "OptionsForm";
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "Options";
            this.tabOptions.ResumeLayout(false);
            this.tabGeneral.ResumeLayout(false);
            this.tabGeneral.PerformLayout();
            this.tabProjectFolders.ResumeLayout(false);
            this.tabProjectFolders.PerformLayout();
            this.ResumeLayout(false);
        }
    }
}
