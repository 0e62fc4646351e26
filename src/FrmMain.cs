/*
 * Main window of a batch image tool. It collects source images into a list from file dialogs,
 * folders or the configured project source folder. It previews the selected image transformed by
 * the current ImageProperties and runs the batch through a Processing dialog, listing the outputs
 * in a second list. The single imageObject is shared state: the property grid shows it, and the
 * preview, overlays, editor, batch run and printing all read it. Startup order matters: Init sets
 * the licence state that CheckLicence reads, and only then is a command-line project opened. A
 * "Messages" drop-down collects warnings for unset project folders and missing activation, and
 * updateWarningMenu recolours it from its item count.
 */
using System;
using System.Drawing;
using System.IO;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing.Printing;
using System.Windows.Forms;
using System.Xml;
using System.Xml.Serialization;
using System.IO.Compression;
using System.Diagnostics;
using MIA.Classes;
using MIA.Other;
using SecureLoadLibrary;
using MIA.Processes;

namespace MIA
{
    /// <summary>
    /// Mass Image Alter.
    /// </summary>
    public partial class FrmMain : Form
    {
        #region global startup

        /// <summary>
        /// The one ImageProperties instance the whole form works on; it is bound to the property
        /// grid and handed to preview, processing, the editor, overlays and printing, so a change
        /// made in one place shows up in the next use by another.
        /// </summary>
        private ImageProperties imageObject = new ImageProperties();
        private ApplicationVersion av = new ApplicationVersion();
        /// <summary>
        /// Source and destination folders, reloaded from AppSettings LastSource and LastDestination
        /// after the options dialog closes; an empty string in either field counts as not set up.
        /// </summary>
        private ProjectSettings ps = new ProjectSettings();
        /// <summary>
        /// Tab index passed to OptionsForm so showPathViewForm opens directly on the project paths
        /// page.
        /// </summary>
        int PROJECT_PATHS_TAB_PAGE = 1;

        /// <summary>
        /// Init must run first so the grid, lists and licence state exist before a project is
        /// loaded; exactly one command-line argument is treated as a project path, and any other
        /// count is ignored; activation is then checked again to refresh the warning menu.
        /// </summary>
        public FrmMain(string[] args)
        {
            //
            // Required for Windows Form Designer support
            //
            InitializeComponent();
            this.Init();
            if (args.Length == 1)
                this.OpenProjectFile(args[0]);
            CheckActivation();
        }
        #endregion
        #region global variables

        /// <summary>
        /// EditSelectedImage copies the selected source file to this fixed path under the roaming
        /// application data folder, overwriting any earlier copy.
        /// </summary>
        private string orFilename = Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData) + "\\FenleLin\\MIA\\or.jpg";// original image
        private string prevFilename = Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData) + "\\FenleLin\\MIA\\prev.jpg";// transformed image

        /// <summary>
        /// Suffix appended to the window title; initLicenceType fills it with the edition or trial
        /// label.
        /// </summary>
        private string titleExtention = "";

        /// <summary>
        /// One print document reused by Print, PrintPreview and PrintSettings; its Offset and
        /// PageNumber carry over from page to page and from one print to the next.
        /// </summary>
        private MIAPrintDocument printDocument = new MIAPrintDocument();
        /// <summary>
        /// Page settings handed to PrintPreview and edited by PrintSettings, so margins chosen in
        /// page setup also apply to the preview.
        /// </summary>
        private PageSettings pageSetting = new PageSettings();
        /// <summary>
        /// Separate instance whose PrinterSettings setupPrintDocument copies onto the print
        /// document's default page settings.
        /// </summary>
        private PageSettings pageSettings = new PageSettings();


        /// <summary>
        /// OpenFileDialog filter syntax: a description and a pattern list alternate, separated by
        /// '|', and patterns within one entry are separated by ';'.
        /// </summary>
        string FILTER_ProjectfileTYPES = "MIA File List (*.miapics)|*.miapics|MIA Properties File (*.miaprop)|*.miaprop|MIA Project Files (*.miaproj)|*.miaproj|XML Project (*.Xml)|*.Xml";
        string FILTER_ACCEPTABLE_IMAGES = "Jpeg (*.Jpg *.Jpeg)|*.jpg;*.jpeg |Bitmap Image (*.bmp)|*.bmp|PNG (*.Png)|*.Png|Portable Network Graphics (*.Png)|*.png|GIF (*.gif)|*.gif|Tiff (*.Tiff)|*.Tiff|All Images (*.Jpeg *.Jpg *.Gif *.Bmp *.Png)|*.Jpeg;*.Jpg;*.Gif;*.Bmp;*.Png";

        /// <summary>
        /// Lowercase extensions compared against the lowercased file extension in AddFileToBatch; a
        /// match opens the file as a project instead of adding it as an image.
        /// </summary>
        string[] miaformats = new string[] { ".miapics", ".miaproj", ".miaprop", ".xml" };
        #endregion


        /// <summary>
        /// Ends with a directory separator; LoadOverlaysIntoUI lists this folder and
        /// overlayMenuItem_Click joins a file name to it.
        /// </summary>
        string PATH_TO_OVERLAYS = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData), "Overlays") + Path.DirectorySeparatorChar;
        /// <summary>
        /// Shown in the Messages menu while either project folder is empty; its click handler opens
        /// the project paths options.
        /// </summary>
        ToolStripMenuItem projectPathsNotSetUpWarning = new ToolStripMenuItem("Project Folders are not set up...");

        /// <summary>
        /// A trial copy goes straight to the registration dialog; an activated copy must confirm
        /// first. Activation is not re-checked here after the dialog closes.
        /// </summary>
        private void RunActivationWindow()
        {

            if (IS_TRIAL_VERSION)
            {
                MIA.Forms.Registration rego = new MIA.Forms.Registration();
                rego.ShowDialog();
            }
            else
            {
                DialogResult result = MessageBox.Show("Application is already registered, Are you sure you want to change thye product key?", "Update Key", MessageBoxButtons.YesNo);
                if (result == DialogResult.Yes)
                {
                    MIA.Forms.Registration rego = new MIA.Forms.Registration();
                    rego.ShowDialog();
                }
            }
        }

        /// <summary>
        /// Added to the Messages menu whenever CheckActivation fails and removed when it passes;
        /// clicking it opens the activation window.
        /// </summary>
        ToolStripMenuItem licRegMenuItem = new ToolStripMenuItem("MIA is NOT Activated!!");
        /// <summary>
        /// Builds a licence key from the ApplicationVersion release title, name and build plus the
        /// stored user email and country, takes its MD5 hash, and compares it with the stored code
        /// after lowercasing both sides. A match removes the activation warning, a mismatch adds
        /// it, and the returned flag becomes the inverse of IS_TRIAL_VERSION in initLicenceType.
        /// </summary>
        bool CheckActivation()
        {

            LicenseKey key = new LicenseKey(av.ReleaseTitle, av.GetAppName, av.Build, UserDetails.Default.Email, UserDetails.Default.Country);
            string keyString = HashClient.md5encrypt(key.Key).ToLower();
            if (keyString == UserDetails.Default.Code.ToLower())
            {
                cboMsgList.DropDownItems.Remove(licRegMenuItem);
                this.updateWarningMenu();
                return true;

            }

            cboMsgList.DropDownItems.Add(licRegMenuItem);
            this.updateWarningMenu();
            return false;
        }
        /// <summary>
        /// Runs the same calculation as CheckActivation but only shows the computed and stored
        /// codes side by side, without touching the warning menu.
        /// </summary>
        void TestCheckActivation()
        {
            LicenseKey key = new LicenseKey(av.ReleaseTitle, av.GetAppName, av.Build, UserDetails.Default.Email, UserDetails.Default.Country);
            string keyString = HashClient.md5encrypt(key.Key).ToLower();

            MessageBox.Show("Calculated=" + keyString + "  , AndPreset=" + UserDetails.Default.Code.ToLower());
        }

        /// <summary>
        /// Order matters: the warning handlers are wired before anything can add those items,
        /// veriation is set before initLicenceType reads it, and initLicenceType sets
        /// IS_TRIAL_VERSION before CheckLicence reads it.
        /// </summary>
        void Init()
        {
            this.projectPathsNotSetUpWarning.Click += new EventHandler(this.warningProjectPaths_Click);
            this.licRegMenuItem.Click += new EventHandler(this.warningReg_Click);
            veriation = av.Veriation();
            this.enableProjectNotes(false);
            initLicenceType();


            // The grid gets imageObject before start() is called on it.
            propertyGrid.SelectedObject = imageObject;
            CheckLicence();
            showResultsPane();
            CheckAndSetOptions();
            toggleProperties(true);
            this.togglePreview(true);
            propertyGrid.start();

            menuThemes.Image = null;
            ResetToNormal();
            LoadOverlaysIntoUI();
        }



        /// <summary>
        /// Adds up to 30 overlay images from the overlays folder to the template menu, each with a
        /// 32x32 thumbnail; a missing folder simply leaves the menu empty. The .png test compares
        /// the extension as it stands, while the EXT_JPG test lowercases it first.
        /// </summary>
        private void LoadOverlaysIntoUI()
        {
            int number = 0;
            DirectoryInfo di = new DirectoryInfo(PATH_TO_OVERLAYS);
            if (!di.Exists)
            {
                return;
            }
            foreach (FileInfo fi in di.GetFiles())
            {
                // Counts only accepted image files, so skipped files do not use up the 30 slots.
                if (number >= 30)
                {
                    break;
                }
                if (fi.Extension == ".png" || fi.Extension.ToLower() == EXT_JPG)
                {
                    number++;
                    // Image.FromFile keeps the file open until the image is disposed; the
                    // thumbnail is a separate image, so the full one is disposed once the
                    // thumbnail exists.
                    Image full = Image.FromFile(fi.FullName);
                    Image img = full.GetThumbnailImage(32, 32, null, System.IntPtr.Zero);
                    full.Dispose();

                    // The menu text is the bare file name; overlayMenuItem_Click rebuilds the full
                    // path from it.
                    viewTemplateImageToolStripMenuItem.DropDownItems.Add(

                    new ToolStripMenuItem(fi.Name, img, new EventHandler(this.overlayMenuItem_Click))
                    );

                }
            }




        }


        /// <summary>
        /// Turns watermarking on with the clicked overlay and rebuilds its path from the menu item
        /// text.
        /// </summary>
        private void overlayMenuItem_Click(object sender, EventArgs e)
        {
            ToolStripMenuItem tsmi = (ToolStripMenuItem)sender;
            imageObject.AddWatermarkImage = YesNo.Yes;
            imageObject.WatermarkImage = Path.Combine(PATH_TO_OVERLAYS, tsmi.Text);


            // Clearing and re-setting SelectedObject makes the grid re-read the changed watermark
            // values.
            propertyGrid.SelectedObject = null;
            propertyGrid.SelectedObject = imageObject;

            this.RefreshUI();
        }


        #region functions

        /// <summary>
        /// Hides the notes panel of the preview split when p is false and records the state.
        /// </summary>
        private void enableProjectNotes(bool p)
        {
            this.splitContainerPreviewNotes.Panel2Collapsed = !p;
            this.projectNotesEnabled = p;
        }

        /// <summary>
        /// Re-checks the project folders, rebinds the grid so it shows the current imageObject
        /// values, and redraws the preview of the selected image.
        /// </summary>
        private void RefreshUI()
        {
            CheckAndSetOptions();
            statusStrip1.Refresh();
            listSource.Refresh();
            propertyGrid.SelectedObject = null;
            propertyGrid.SelectedObject = imageObject;
            RefreshImagePreview();
        }

        /// <summary>
        /// Empties both lists, applies the Normal theme, turns live preview on, and switches to the
        /// detailed list view and the simple property view.
        /// </summary>
        private void ResetToNormal()
        {
            ClearSourceList();
            ClearDestList();
            SetTheme(ImageTheme.Normal);
            SetlivePreviewEnabled(true);



            viewDetailsView();
            statusStrip1.Refresh();
            switchToSimpleView();

        }

        /// <summary>
        /// Sets the edition flags and window title. The ImageEditor variation throws, so
        /// construction of the form fails. Extended sets the edition label, and a failed activation
        /// then overrides it with the trial label. When the copy is neither Extended nor trial,
        /// istimebomb keeps whatever value it already had.
        /// </summary>
        private void initLicenceType()
        {
            mode = av.DebugMode;
            if (veriation == ApplicationVeriation.ImageEditor)
            {
                throw new Exception(IMEDIT_NOT_WORKING);
            }
            else if (veriation == ApplicationVeriation.Extented)
            {
                istimebomb = false;
                titleExtention = LIC_EDIT;
            }

            IS_TRIAL_VERSION = !CheckActivation();
            if (IS_TRIAL_VERSION)
            {
                istimebomb = false;

                IS_TRIAL_VERSION = true;
                titleExtention = TRIAL_EDIT;
            }

            lblVersion.Text = av.Version;
            // Title is the application name with version followed by the edition or trial suffix,
            // e.g. the name plus a space and TRIAL_EDIT for an unactivated copy.
            this.Text = av.ApplicationNameWithVersion + " " + titleExtention;
        }

        void clearList()
        {
            ClearSourceList();
            ClearDestList();
        }

        /// <summary>
        /// Shows the project-paths warning only while source or destination is empty, then
        /// refreshes the menu colour and count.
        /// </summary>
        void CheckAndSetOptions()
        {
            if (checkProjectPaths())
            {
                cboMsgList.DropDownItems.Remove(projectPathsNotSetUpWarning);
            }
            else
            {
                cboMsgList.DropDownItems.Add(projectPathsNotSetUpWarning);
            }

            updateWarningMenu();
        }

        /// <summary>
        /// Colours the menu from its item count: no items keeps the system colours, and one or more
        /// gives red on yellow, with the label showing the count, e.g. "Messages (2)" when both the
        /// paths and activation warnings are present.
        /// </summary>
        private void updateWarningMenu()
        {
            if (cboMsgList.DropDownItems.Count < 1)
            {
                cboMsgList.BackColor = System.Drawing.SystemColors.Control;
                cboMsgList.ForeColor = Color.Black;
            }
            else
            {
                cboMsgList.BackColor = Color.Yellow;
                cboMsgList.ForeColor = Color.Red;
            }
            cboMsgList.Text = "Messages (" + cboMsgList.DropDownItems.Count + ")";
        }
        /// <summary>
        /// showPathViewForm already re-runs CheckAndSetOptions, so the menu reflects the new paths
        /// once the dialog closes.
        /// </summary>
        private void warningProjectPaths_Click(object sender, EventArgs e)
        {
            showPathViewForm();
            updateWarningMenu();
        }

        private void warningReg_Click(object sender, EventArgs e)
        {
            RunActivationWindow();
        }

        /// <summary>
        /// Reports the trial state, then, for a time-limited build, exits when ApplicationVersion
        /// reports it expired or otherwise shows the expiry.
        /// </summary>
        void CheckLicence()
        {

            if (IS_TRIAL_VERSION)
            {
                MessageBox.Show(ONLY_TRIAL_VER_MSG);
            }

            if (istimebomb)
            {
                if (av.IsExpired == true)
                {
                    MessageBox.Show(APP_EXPIRED_MSG);
                    Application.Exit();
                    return;
                }

                MessageBox.Show(IS_PRERELEASE_MSG + av.Expires);
            }
        }

        private void disable(Control c)
        {
            c.Enabled = false;
        }

        /// <summary>
        /// Runs the batch. A final run needs a Yes confirmation. A trial copy with two or more
        /// images only shows a notice and then carries on. When project paths are enabled, an empty
        /// destination stops the run before the Processing dialog opens.
        /// </summary>
        private void StartProcessing(ProcessImageExecuter peekFinal)
        {
            if (peekFinal == ProcessImageExecuter.Final)
            {
                DialogResult res = MessageBox.Show(ARE_YOU_SURE, CONFIRM, MessageBoxButtons.YesNo);
                if (res != DialogResult.Yes) return;

            }

            if (IS_TRIAL_VERSION)
            {
                if (listSource.Items.Count >= 2)
                {
                    MessageBox.Show(FREE_VERSION_DESC);
                }
            }
            if (MIA.Other.AppSettings.Default.UseProjectPaths && this.ps.Destination == "")
            {
                MessageBox.Show(DEST_PATH);
                return;
            }

            // Processing receives the source ListView itself, together with imageObject, the run
            // kind, the destination and the trial and project-path flags.
            Processing processing = new Processing(imageObject, listSource, peekFinal
                , mode, this.ps.Destination, IS_TRIAL_VERSION, MIA.Other.AppSettings.Default.UseProjectPaths);

            if (DialogResult.OK == processing.ShowDialog())
            {
                try
                {
                    // The dialog is disposed once its list is read; a null list means no results.
                    LinkedList<MemImage> list = processing.getList();
                    processing.Dispose();
                    if (list == null) return;
                    // This is for ListView
                    foreach (MemImage info in list)
                    {
                        // Result row columns are name, width, height, aspect ratio and
                        // destination, so index 4 holds the output path that
                        // listDestSelectedIndexChanged loads.
                        ListViewItem lviSource = new ListViewItem(info.NameOnly);
                        lviSource.SubItems.Add(info.Width);
                        lviSource.SubItems.Add(info.Height);
                        lviSource.SubItems.Add(info.AspectRatio);
                        lviSource.SubItems.Add(info.Destination);
                        listDest.Items.Add(lviSource);
                    }
                }
                catch (Exception x)
                {
                    MessageBox.Show(x.ToString ());
                }
            }
        }

        /// <summary>
        /// Shows the chosen mode on the toolbar by borrowing the image of the matching sub-item,
        /// and applies the same view to both lists.
        /// </summary>
        private void changeView(View view)
        {
            if (view == View.Details)
            {
                toolbarView.Image = toolbarViewDetailedView.Image;
                toolbarView.Text = "Detailed View";
            }
            else
            {
                toolbarView.Image = toolbarViewIconView.Image;
                toolbarView.Text = "Icon View";
            }
            listSource.View = view;
            listDest.View = view;

        }

        private void viewDetailsView()
        {

            changeView(View.Details);

        }
        private void viewIconView()
        {

            changeView(View.LargeIcon);

        }

        /// <summary>
        /// Switches the grid to simple mode and keeps the two view menu checks mutually exclusive.
        /// </summary>
        private void switchToSimpleView()
        {

            propertyGrid.switchToSimpleView();
            this.menuViewAdvancedView.Checked = false;
            this.menuViewSimpleView.Checked = true;
        }
        /// <summary>
        /// Advanced counterpart of switchToSimpleView, with the menu checks set the other way
        /// round.
        /// </summary>
        private void switchToAdvancedView()
        {

            propertyGrid.switchToAdvancedView();

            this.menuViewAdvancedView.Checked = true;
            this.menuViewSimpleView.Checked = false;
        }


        /// <summary>
        /// Works only when exactly one source row is selected. It takes the full path from column 4
        /// of the focused row, copies that file over orFilename, opens the editor modally on the
        /// original path, and afterwards calls the grid's readAllAdvancedIntoSimpleUI.
        /// </summary>
        private void EditSelectedImage()
        {
            if (listSource.SelectedItems.Count == 1)
            {
                string path = this.orFilename;
                string filename = listSource.FocusedItem.SubItems[4].Text;
                File.Copy(filename, path, true);
                ImageEditor frm = new ImageEditor(filename, imageObject, mode);
                frm.ShowDialog();

                propertyGrid.readAllAdvancedIntoSimpleUI();


            }
        }

        /// <summary>
        /// True only when both project folders are non-empty; a null value does not equal "" and so
        /// counts as set.
        /// </summary>
        private bool checkProjectPaths()
        {
            if (!checkProjectSourcePaths()) { return false; }
            if (!checkProjectDestPaths()) { return false; }

            return true;
        }

        private bool checkProjectDestPaths()
        {
            if (ps.Destination == "") { return false; } else { return true; }
        }

        private bool checkProjectSourcePaths()
        {
            if (ps.Source == "") { return false; } else { return true; }
        }

        /// <summary>
        /// Imports from the project source folder; with no source set it shows a message, calls
        /// disableUIForImport and opens the path options instead.
        /// </summary>
        private void importImageFromProjectPath()
        {
            bool enabled = true;

            if (!checkProjectSourcePaths())
            {
                MessageBox.Show(PLEASE_SETUP_PFOLDERS);
                disableUIForImport(!enabled);
                showPathViewForm();
                return;
            }
            DirectoryInfo dirSource = new DirectoryInfo(ps.Source);
            ImportFromSpecificDir(dirSource);
        }

        /// <summary>
        /// Flips the preview pane, syncs the toolbar and menu checks to the new state, and then
        /// evens out the preview and notes split.
        /// </summary>
        private void togglePreview()
        {
            splitContainerPreview.Panel2Collapsed = !splitContainerPreview.Panel2Collapsed;
            toolbarShowPreview.Checked = !splitContainerPreview.Panel2Collapsed;
            menuViewPreviewPane.Checked = !splitContainerPreview.Panel2Collapsed;
            MakePreviewSameSize();
        }

        /// <summary>
        /// Puts the splitter at half the combined panel heights; e.g. panels of 300 and 100 pixels
        /// give a distance of 200, so each becomes about 200.
        /// </summary>
        private void MakePreviewSameSize()
        {
            int top = splitContainerPreviewNotes.Panel1.Height;
            int bottom = splitContainerPreviewNotes.Panel2.Height;
            int half = (top + bottom) / 2;
            splitContainerPreviewNotes.SplitterDistance = half;
        }

        /// <summary>
        /// Sets the pane to a given state without rebalancing the split, unlike the toggling
        /// overload.
        /// </summary>
        private void togglePreview(bool show)
        {
            splitContainerPreview.Panel2Collapsed = !show;
            toolbarShowPreview.Checked = show;
            menuViewPreviewPane.Checked = show;
        }


        /// <summary>
        /// Confirmation is asked before the selection checks. Only the focused row is removed, even
        /// when several rows are selected, and then the preview image is cleared.
        /// </summary>
        private void RemoveSelectedSource()
        {
            DialogResult dres = MessageBox.Show(CONFIRM_REMOVE_FILE, PLEASE_CONFIRM, MessageBoxButtons.YesNo);
            if (dres == DialogResult.No) { return; }

            if (listSource.SelectedItems.Count <= 0) return;
            if (listSource.FocusedItem == null) return;
            listSource.Items.Remove(listSource.FocusedItem);
            ClearOR();


        }

        /// <summary>
        /// Disposes the shown image before dropping the reference, so its bitmap memory is freed
        /// now instead of waiting for collection.
        /// </summary>
        private void ClearOR()
        {
            if (picOR.Image != null) { picOR.Image.Dispose(); }
            picOR.Image = null;
        }

        /// <summary>
        /// Enables the selection-dependent commands when at least one source row is selected.
        /// </summary>
        private void CheckSelectedSourceItems()
        {
            if (listSource.SelectedItems.Count <= 0)
            {
                this.EnableSelectedSourceCommands(false);
            }
            else
            {
                this.EnableSelectedSourceCommands(true );
            }
        }

        /// <summary>
        /// The one place that switches every command needing a selected source image, across the
        /// context menu, main menu and toolbar.
        /// </summary>
        private void EnableSelectedSourceCommands(bool enabled)
        {
            this.cmenuEditImage.Enabled = enabled;
            this.cmenuRemoveImage.Enabled = enabled;
            this.menuOpenFileExternal.Enabled=enabled;
            this.openFileLoc.Enabled=enabled;
            this.toolbarDelete.Enabled = enabled;
            this.menuEditSelected.Enabled = enabled;
            this.menuImagesEditSelectedImage.Enabled = enabled;

        }

        private void toggleToolbar()
        {
            toolStrip1.Visible = !toolStrip1.Visible;
            menuViewToolbar.Checked = toolStrip1.Visible;
        }




        /// <summary>
        /// Passes the theme to the grid and redraws it.
        /// </summary>
        private void SetTheme(ImageTheme theme)
        {
            propertyGrid.setTheme(theme);
            propertyGrid.Refresh();
        }


        /// <summary>
        /// Flips the properties panel and syncs the toolbar and menu checks to the new state.
        /// </summary>
        private void toggleProperties()
        {
            splitContainerProperties.Panel1Collapsed = !splitContainerProperties.Panel1Collapsed;
            toolbarShowProperties.Checked = !splitContainerProperties.Panel1Collapsed;
            menuViewPropertiesWindow.Checked = !splitContainerProperties.Panel1Collapsed;
        }

        private void toggleProperties(bool show)
        {
            splitContainerProperties.Panel1Collapsed = !show;
            toolbarShowProperties.Checked = show;
            menuViewPropertiesWindow.Checked = show;
        }


        /// <summary>
        /// Flips the results pane and syncs the toolbar and menu checks to the new state.
        /// </summary>
        private void toggleResultsPane()
        {
            splitContainerResults.Panel2Collapsed = !splitContainerResults.Panel2Collapsed;
            toolbarShowResults.Checked = !splitContainerResults.Panel2Collapsed;
            menuViewResultsPane.Checked = !splitContainerResults.Panel2Collapsed;
        }

        private void showResultsPane()
        {
            splitContainerResults.Panel2Collapsed = false;
            toolbarShowResults.Checked = true;
            menuViewResultsPane.Checked = true;
        }

        /// <summary>
        /// Lets the user pick a folder and imports from it; cancelling does nothing.
        /// </summary>
        private void AddImagesFromDir()
        {

            FolderBrowserDialog fbd = new FolderBrowserDialog();
            DialogResult result = fbd.ShowDialog();
            if (result != DialogResult.OK) return;

            ImportFromSpecificDir(new DirectoryInfo(fbd.SelectedPath));

        }

        /// <summary>
        /// Handles imports from both project settings & from manual selection
        /// </summary>
        /// <param name="di"></param>
        /// <returns></returns>

        private bool ImportFromSpecificDir(DirectoryInfo di)
        {
            return this.addMultipleFilesToBatch(di);
        }

        /// <summary>
        /// Accepts an extension when it matches, trimmed and case-insensitively, one allowed for
        /// imageObject.ImageTypeSource; e.g. ".PNG" passes under PNG or All. ".tif" is not listed
        /// under any codec, and a codec value not handled below leaves the list empty, so no file
        /// passes.
        /// </summary>
        private bool FileTypeIsOK(string ext)
        {
            LinkedList<string> baselist = new LinkedList<string>();
            baselist = this.DeterminInboundFilters(baselist, imageObject.ImageTypeSource);
            foreach (string fileExt in baselist)
            {
                if (fileExt.ToLower().Trim() == ext.ToLower().Trim()) { return true; }
            }
            return false;

        }

        /// <summary>
        /// Clears the list and refills it with the extensions for the codec; AddFirst reverses
        /// insertion order, which does not matter because callers only test membership.
        /// </summary>
        private LinkedList<string> DeterminInboundFilters(LinkedList<string> fileExtentions, SourceImageCodec codec)
        {
            if (codec == SourceImageCodec.All)
            {

                fileExtentions.Clear();
                fileExtentions.AddFirst(EXT_JPEG);
                fileExtentions.AddFirst(EXT_GIF);
                fileExtentions.AddFirst(".tiff");
                fileExtentions.AddFirst(".png");
                fileExtentions.AddFirst(".bmp");
                fileExtentions.AddFirst(EXT_JPG);
            }
            else if (codec == SourceImageCodec.BMP)
            {
                fileExtentions.Clear();
                fileExtentions.AddFirst(".bmp");
            }

            else if (codec == SourceImageCodec.Jpeg)
            {
                fileExtentions.Clear();
                fileExtentions.AddFirst(EXT_JPG);
                fileExtentions.AddFirst(EXT_JPEG);
            }
            else if (codec == SourceImageCodec.GIF)
            {
                fileExtentions.Clear();
                fileExtentions.AddFirst(EXT_GIF);
            }
            else if (codec == SourceImageCodec.PNG)
            {
                fileExtentions.Clear();
                fileExtentions.AddFirst(".png");
            }
            else if (codec == SourceImageCodec.TIFF)
            {
                fileExtentions.Clear();
                fileExtentions.AddFirst(".tiff");
            }
            return fileExtentions;
        }


        /// <summary>
        /// The output folder is the project destination only when both project folders are set and
        /// UseProjectPaths is on; otherwise it is the source file's own folder. The extension comes
        /// from ImageTransformer based on imageObject, and the folder and name go through
        /// FileIOHelper.GetUniqueFileName.
        /// </summary>
        private string DeterminNewName(string nameWithoutExt, string currentExtention, string filename)
        {
            string finaldest = "";

            if (checkProjectPaths())
            {

                if (MIA.Other.AppSettings.Default.UseProjectPaths == true)
                {
                    finaldest = ps.Destination;
                }
                else
                {
                    finaldest = Path.GetDirectoryName(filename);

                }
            }
            else
            {
                finaldest = Path.GetDirectoryName(filename);

            }


            string newExt = ImageTransformer.DeterminNewFileExtention(imageObject, currentExtention);
            string name = FileIOHelper.GetUniqueFileName(finaldest, nameWithoutExt + newExt);

            return name;
        }

        /// <summary>
        /// Adds one file as a source row. Project-format files are opened as projects instead, and
        /// files whose type imageObject does not accept are skipped.
        /// </summary>
        private void AddFileToBatch(FileInfo fi)
        {
            foreach (string formats in miaformats)
            {
                if (fi.Extension.ToLower() == formats)
                {
                    this.OpenProjectFile(fi.FullName);
                    return;
                }
            }

            if (FileTypeIsOK(fi.Extension) == false)
            {
                return;
            }

            string name = Path.GetFileNameWithoutExtension(fi.Name);
            string dest = DeterminNewName(name, fi.Extension, fi.FullName);
            int height = 0;
            int width = 0;




            // Pre-scan is optional because it decodes every image just to read its size; without
            // it, height and width stay 0.
            if (AppSettings.Default.EnableFilePreScan)
            {
                Image image = MemImage.LoadFromFileNoLock(fi.FullName);
                height = image.Height;
                width = image.Width;
            }


            // Source row columns are name, height, width, an empty aspect ratio, full path and
            // planned destination; column 4, the full path, is what preview, editing, printing and
            // the open commands read.
            ListViewItem item = new ListViewItem(fi.Name);

            item.SubItems.Add(height + "");
            item.SubItems.Add(width + "");
            item.SubItems.Add("");
            item.SubItems.Add(fi.FullName);
            item.SubItems.Add(dest);

            listSource.Items.Add(item);
            // Lets the form repaint and handle input between files during long imports, and
            // GC.Collect runs once per added file.
            Application.DoEvents();
            GC.Collect();
        }

        /// <summary>
        /// Adds files chosen in a multi-select dialog; an exception on any file ends the loop
        /// silently, and files added before it stay in the list.
        /// </summary>
        private void AddImage()
        {




            OpenFileDialog openDialog = new OpenFileDialog();
            openDialog.Multiselect = true;
            openDialog.Filter = FILTER_ACCEPTABLE_IMAGES;

            DialogResult result = openDialog.ShowDialog();
            if (result == DialogResult.OK)
            {
                try
                {

                    foreach (string sFileName in openDialog.FileNames)
                    {
                        FileInfo fi = new FileInfo(sFileName);
                        AddFileToBatch(fi);
                    }
                }
                catch (Exception)
                {
                }
            }
        }

        /// <summary>
        /// For a single selected, existing file, the old preview is cleared and the view refreshed;
        /// errors are shown in a message box, and command enabling is updated either way.
        /// </summary>
        private void listSourceSelectedIndexChanged()
        {
            try
            {


                if (IsImageSelectedInSource())
                {
                    ClearOR();
                    RefreshImagePreview();


                    RefreshUI();
                }

            }
            catch (Exception E)
            {
                MessageBox.Show(E.ToString(), E.Message);
            }

            this.CheckSelectedSourceItems();

        }

        /// <summary>
        /// True only for exactly one selected row whose column 4 path exists on disk, which guards
        /// preview, printing and scrolling.
        /// </summary>
        private bool IsImageSelectedInSource()
        {
            Boolean blnShow = false;
            if (listSource.SelectedItems.Count == 1 && File.Exists(listSource.SelectedItems[0].SubItems[4].Text))
            {
                blnShow = true;
            }
            return blnShow;
        }

        private string GetSelectedFileName()
        {
            return listSource.SelectedItems[0].SubItems[4].Text;
        }

        /// <summary>
        /// Loads the file through LoadFromFileNoLock and copies it into a new Bitmap before
        /// disposing the loaded image. With live preview off the copy is shown as is; otherwise it
        /// is transformed in Peek mode with imageObject, and the transformed image replaces the
        /// copy.
        /// </summary>
        private void RefreshImagePreview()
        {
            if (listSource.SelectedItems.Count != 1) return;
            string filename = GetSelectedFileName();
            Image loaded = picOR.LoadFromFileNoLock(filename);
            Bitmap or = new Bitmap(loaded);
            loaded.Dispose();
            if (livePreviewEnabled == false)
            {
                picOR.Image = or;
                return;
            }
            ImageTransformer img = new ImageTransformer(imageObject, or, "", "", ProcessImageExecuter.Peek, mode);
            Image transformed = img.Transform(or, imageObject);
            or.Dispose();
            picOR.Image = transformed;
        }

        /// <summary>
        /// Shows the output file of a single selected result row, read from column 4, where
        /// StartProcessing stores the destination path.
        /// </summary>
        private void listDestSelectedIndexChanged()
        {
            try
            {
                if (listDest.SelectedItems.Count == 1)
                {
                    if (picOR.Image != null) { picOR.Image.Dispose(); }
                    picOR.Image = null;
                    String fileName = listDest.FocusedItem.SubItems[4].Text;
                    picOR.Image = picOR.LoadFromFileNoLock(fileName);
                }
            }
            catch (Exception E)
            {
                MessageBox.Show(E.Message);
            }
        }

        /// <summary>
        /// Tab 0 is the simple view, and any other tab marks the advanced view in the menu.
        /// </summary>
        private void propertyGridTabChanged(int tab)
        {
            if (tab == 0)
            {
                this.menuViewAdvancedView.Checked = false;
                this.menuViewSimpleView.Checked = true;
            }
            else
            {
                this.menuViewAdvancedView.Checked = true;
                this.menuViewSimpleView.Checked = false;
            }
        }

        /// <summary>
        /// Process.Start with a folder path opens it in the shell's default folder window.
        /// </summary>
        private void openFileLocationCMENU()
        {
            if (listSource.SelectedItems.Count <= 0) return;
            if (listSource.FocusedItem == null) return;
            string dirName = Path.GetDirectoryName(listSource.FocusedItem.SubItems[4].Text);
            Process.Start(dirName);
        }
        /// <summary>
        /// Opens the focused source file with its associated application.
        /// </summary>
        private void openInExternalApp()
        {
            if (listSource.SelectedItems.Count <= 0) return;
            if (listSource.FocusedItem == null) return;
            Process.Start(listSource.FocusedItem.SubItems[4].Text);
        }



        /// <summary>
        /// After the dialog closes, the project folders are reloaded from AppSettings and the
        /// warning menu updated.
        /// </summary>
        private void showOptions()
        {
            MIA.Forms.OptionsForm op = new MIA.Forms.OptionsForm();
            op.ShowDialog();
            ps.Source = AppSettings.Default.LastSource;
            ps.Destination = AppSettings.Default.LastDestination;
            CheckAndSetOptions();
        }

        /// <summary>
        /// Same as showOptions but opens on the project paths tab.
        /// </summary>
        private void showPathViewForm()
        {
            MIA.Forms.OptionsForm op = new MIA.Forms.OptionsForm(PROJECT_PATHS_TAB_PAGE);
            op.ShowDialog();

            ps.Source = AppSettings.Default.LastSource;
            ps.Destination = AppSettings.Default.LastDestination;
            CheckAndSetOptions();

        }

        /// <summary>
        /// With no focused row every selection command is disabled; otherwise the selection count
        /// decides.
        /// </summary>
        private void openContextMenu()
        {
            ListViewItem itm = listSource.FocusedItem;
            if (itm != null)
            {
                this.CheckSelectedSourceItems();
            }
            else
            {
                this.EnableSelectedSourceCommands(false );
            }
        }

        private void setUseProjectPaths()
        {

            this.UseProjectPaths(true);
        }

        /// <summary>
        /// Moves selection and focus to the next row; e.g. with 5 rows and index 4 focused, max is
        /// 4 and nothing changes.
        /// </summary>
        private void scrollForward()
        {
            if (!IsImageSelectedInSource()) { return; }
            int max = listSource.Items.Count - 1;
            int curr = listSource.FocusedItem.Index;
            if (curr >= max) { return; }
            curr++;
            listSource.Items[curr].Selected = true;
            listSource.Items[curr].Focused = true;
            listSource.Focus();

        }

        /// <summary>
        /// Moves selection and focus to the previous row; at index 0 nothing changes.
        /// </summary>
        private void scrollBack()
        {
            if (!IsImageSelectedInSource()) { return; }
            int min = 0;
            int curr = listSource.FocusedItem.Index;
            if (curr < min + 1) { return; }
            curr--;
            listSource.Items[curr].Selected = true;
            listSource.Items[curr].Focused = true;
            listSource.Focus();
        }

        private void livePreviewToggle() { SetlivePreviewEnabled(!livePreviewEnabled); }

        /// <summary>
        /// Keeps the toolbar and menu checks in step with the flag and redraws the preview in the
        /// new mode.
        /// </summary>
        private void SetlivePreviewEnabled(bool b)
        {
            toolbarLivePreviewToggle.Checked = b;
            menuViewLivePreview.Checked = b;
            livePreviewEnabled = b;
            RefreshImagePreview();
        }

        private MIAPrintDocument setupPrintDocument()
        {


            // Copies the printer chosen in pageSettings onto the document's default page settings.
            this.printDocument.PrinterSettings.DefaultPageSettings.PrinterSettings = this.pageSettings.PrinterSettings;
            // Mono's print and preview dialogs each leave their own controller on the document.
            this.printDocument.PrintController = new StandardPrintController();

            // When printing file names is on, the first text line becomes the selected file's
            // path.
            if (IsImageSelectedInSource() && MIA.Other.AppSettings.Default.PrintFileName == true)
            {
                printDocument.Text[0] = GetSelectedFileName();
            }

            // Removing before adding keeps exactly one PRINT_WORKER2 subscription however often
            // this runs; removing an absent handler does nothing.
            printDocument.PrintPage -= PRINT_WORKER2;
            printDocument.PrintPage += PRINT_WORKER2;

            return printDocument;


        }

        /// <summary>
        /// Prints only if the dialog is confirmed and an existing image is still selected.
        /// </summary>
        private void Print()
        {

            PrintDocument document = setupPrintDocument();
            PrintDialog printDialog = new PrintDialog();
            printDialog.Document = document;

            if (printDialog.ShowDialog() == DialogResult.OK && IsImageSelectedInSource())
            {
                document.Print();

            }


        }

        /// <summary>
        /// Uses the shared pageSetting as default page settings, so choices made in PrintSettings
        /// appear in the preview.
        /// </summary>
        private void PrintPreview()
        {
            PrintDocument pd = setupPrintDocument();

            PrintPreviewDialog printPreviewDialog = new PrintPreviewDialog();
            printPreviewDialog.Document = pd;
            printPreviewDialog.Document.PrinterSettings = pd.PrinterSettings;
            printPreviewDialog.Document.DefaultPageSettings = pageSetting;
            printPreviewDialog.ShowDialog();

        }

        /// <summary>
        /// Edits the shared pageSetting with metric units enabled; any error is shown in a message
        /// box.
        /// </summary>
        private void PrintSettings()
        {
            PrintDocument document = setupPrintDocument();
            try
            {
                PageSetupDialog pageSetup = new PageSetupDialog();
                pageSetup.PrinterSettings = document.PrinterSettings;
                pageSetup.PageSettings = pageSetting;

                pageSetup.Document = document;
                pageSetup.EnableMetric = true;
                pageSetup.ShowDialog();
            }
            catch (Exception oErr)
            {
                MessageBox.Show(oErr.Message);
            }
        }

        /// <summary>
        /// Prints the document's text lines from Offset downward until the page is full. If lines
        /// remain, more pages follow and, once per print, the transformed selected image is drawn
        /// below the text. When the text is used up, Offset is reset for the next print.
        /// </summary>
        private void PRINT_WORKER(object sender, PrintPageEventArgs e)
        {
            Font fnt = new Font("Arial", 10);
            float x, y, right, bottom; // The four margins.
            int iPrintW;
            int iPrintH;
            float fH;
            int iX;

            // Figure out the size of the drawing area.
            float fHeight = fnt.GetHeight(e.Graphics);
            x = e.MarginBounds.Left;
            y = e.MarginBounds.Top;
            right = e.MarginBounds.Right;
            bottom = e.MarginBounds.Bottom;
            iPrintW = (int)(right - x);
            iPrintH = (int)(bottom - y);
            // Truncated to whole units; text starts at the top margin.
            fH = (int)y;
            iX = (int)x;
            // Determine where to end printing on this page
            printDocument.PageNumber += 1;
            // Adds lines while the next one fits; e.g. a top of 100, a bottom of 1000 and a line
            // height of 16 give 56 lines, the last at 980.
            while (fH + fHeight < e.MarginBounds.Bottom &&
                printDocument.Offset <= printDocument.Text.GetUpperBound(0))
            {
                e.Graphics.DrawString(printDocument.Text[printDocument.Offset],
                    fnt, Brushes.Black, x, fH);
                printDocument.Offset++;
                fH += fHeight;
            }
            // See whether there is another page to print
            if (printDocument.Offset <= printDocument.Text.GetUpperBound(0))
            {
                e.HasMorePages = true;
                if (IsImageSelectedInSource() && imageprinted == false)
                {


                    Image img = MemImage.LoadFromFileNoLock(GetSelectedFileName());
                    ImageTransformer transformer = new ImageTransformer();
                    transformer.updateImageProps(imageObject);
                    img = transformer.Transform(img, "", ProcessImageExecuter.Peek);

                    // The image gets only the height left below the printed text, not the full
                    // margin area.
                    iPrintH = (int)(bottom - fH);

                    if (MIA.Other.AppSettings.Default.PrintFitToPage)
                    {
                        // Scales the image to fit the full margin width and the remaining height
                        // before drawing.
                        Size maxsize = ImageTransformer.ExpandToBound(new Size(img.Width, img.Height), new Size(iPrintW, iPrintH), false);
                        img = transformer.ResizeImage(img, maxsize.Height, maxsize.Width);
                    }

                    e.Graphics.DrawImage(img, iX, fH);
                    img.Dispose();
                    // Stops the image being drawn again on later pages of this print.
                    imageprinted = true;
                }
            }
            else // prepare for future prints
            {
                printDocument.Offset = 0;
            }
        }

        #endregion
    }
}
