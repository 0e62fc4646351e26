/*
 * Connects the main form's menu, toolbar, context-menu, list-view, property-grid and drag-and-drop
 * events to the form's working methods, so one action such as AddImage or StartProcessing is
 * reached from several controls. Dropped paths are sorted into image files, project files and
 * folders, and folders are expanded to their top-level files. Images are then added with a
 * progress dialog before project files are opened. During an import toolStripContainerMain is
 * disabled, and it is re-enabled once the batch ends. Watermark selection, clearing and
 * positioning write to imageObject and then call RefreshUI.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using MIA.Classes;
using System.IO;

namespace MIA
{
    public partial class FrmMain : Form
    {
        #region each menu item
        private void menuViewScriptEditor_Click(object sender, EventArgs e)
        {

        }

        private void menuViewAddNewScript_Click(object sender, EventArgs e)
        {

        }

        private void menuViewAdvancedView_Click(object sender, EventArgs e)
        {
            switchToAdvancedView();
        }

        private void menuViewSimpleView_Click(object sender, EventArgs e)
        {
            switchToSimpleView();
        }

        private void menuViewLivePreview_Click(object sender, EventArgs e)
        {
            livePreviewToggle();
        }
        private void menuImagesClearList_Click(object sender, EventArgs e)
        {
            clearList();
        }

        private void menuImagesAddImages_Click(object sender, EventArgs e)
        {
            AddImage();
        }

        private void menuImagesAddDirectory_Click(object sender, EventArgs e)
        {
            AddImagesFromDir();
        }

        private void menuImagesEditSelectedImage_Click(object sender, EventArgs e)
        {
            EditSelectedImage();
        }

        private void menuImagesTransformAllImages_Click(object sender, EventArgs e)
        {
            // Final is passed here for transform-all and also by the toolbar and context-menu
            // start commands; Peek is passed only by the dry-run menu item and the dry-run toolbar
            // button.
            StartProcessing(ProcessImageExecuter.Final);
        }

        private void menuImagesDryRun_Click(object sender, EventArgs e)
        {
            StartProcessing(ProcessImageExecuter.Peek);
        }

        private void menuImagesClearDest_Click(object sender, EventArgs e)
        {
            ClearDestList();
        }





        private void menuImagesClearSource_Click(object sender, EventArgs e)
        {
            ClearSourceList();
        }
        /// <summary>
        /// Empties the source list and calls ClearOR. It then disables the selection-dependent
        /// commands, because no item can be selected once the list is empty.
        /// </summary>
        private void ClearSourceList()
        {
            listSource.Items.Clear();
            ClearOR();
            EnableSelectedSourceCommands(false);
        }
        /// <summary>
        /// Mirrors ClearSourceList for the destination list, and also disables the source-selection
        /// commands.
        /// </summary>
        private void ClearDestList()
        {
            listDest.Items.Clear();
            ClearOR();
            EnableSelectedSourceCommands(false);
        }

        private void menuImagesImport_Click(object sender, EventArgs e)
        {
            importImageFromProjectPath();
        }

        /// <summary>
        /// Each theme item hands one ImageTheme preset to SetTheme; the item itself only chooses
        /// which preset is applied.
        /// </summary>
        private void style1890sToolStripMenuItem_Click(object sender, EventArgs e)
        {
            SetTheme(ImageTheme.Old1890s);
        }

        private void normalDefaultToolStripMenuItem_Click(object sender, EventArgs e)
        {
            SetTheme(ImageTheme.Normal);
        }

        private void style1940sToolStripMenuItem_Click(object sender, EventArgs e)
        {
            SetTheme(ImageTheme.Old1940s);
        }

        private void sepiaToneToolStripMenuItem_Click(object sender, EventArgs e)
        {
            SetTheme(ImageTheme.SepiaDefault);
        }

        private void style1940sWithWatermarkToolStripMenuItem_Click(object sender, EventArgs e)
        {
            SetTheme(ImageTheme.Old1940sWatermark);
        }

        private void blackAndWhiteGrayscaleToolStripMenuItem_Click(object sender, EventArgs e)
        {
            SetTheme(ImageTheme.GrayscalePhoto);
        }

        private void blackAndWhiteMonochromeToolStripMenuItem_Click(object sender, EventArgs e)
        {
            SetTheme(ImageTheme.BlackAndWhitePhoto);
        }

        private void corprateAndWatermarkToolStripMenuItem_Click(object sender, EventArgs e)
        {
            SetTheme(ImageTheme.CorprateCopy);
        }

        private void corporateCopySimpleToolStripMenuItem_Click(object sender, EventArgs e)
        {
            SetTheme(ImageTheme.CorprateCopySimple);
        }

        private void copyrightLogoCenterToolStripMenuItem_Click(object sender, EventArgs e)
        {
            SetTheme(ImageTheme.CopyrightLogoDefaultCenter);
        }

        private void copyrightLogoToFitIToolStripMenuItem_Click(object sender, EventArgs e)
        {
            SetTheme(ImageTheme.CopyrightLogoToFitCenter);
        }

        private void copyrightLogoBottomRightToolStripMenuItem_Click(object sender, EventArgs e)
        {
            SetTheme(ImageTheme.CopyrightLogoDefaultBottomRight);
        }

        private void corporateWithCopyrightLogoToolStripMenuItem_Click(object sender, EventArgs e)
        {
            SetTheme(ImageTheme.CorprateCopyWithCopyLogo);
        }

        private void copyrightLogoCenteredInImageToolStripMenuItem_Click(object sender, EventArgs e)
        {
            SetTheme(ImageTheme.CopyrightLogoTextBasedCentered);
        }

        private void thumbnails100X100ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            SetTheme(ImageTheme.Thumbnails100X100);
        }

        private void thumbnails200X200ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            SetTheme(ImageTheme.Thumbnails200X200);
        }

        private void thumbnails10X10ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            SetTheme(ImageTheme.Thumbnails10X10);
        }

        private void thumbnails500X500ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            SetTheme(ImageTheme.Thumbnails500X500);
        }

        private void thumbnails640X800ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            SetTheme(ImageTheme.Thumbnails640X800);
        }

        private void shrinkBy50PercentToolStripMenuItem_Click(object sender, EventArgs e)
        {
            SetTheme(ImageTheme.ShrinkBy50Percent);
        }

        private void shrinkBy75PercentToolStripMenuItem_Click(object sender, EventArgs e)
        {
            SetTheme(ImageTheme.ShrinkBy75Percent);
        }

        private void reduceFileSizeMaintainQualityToolStripMenuItem_Click(object sender, EventArgs e)
        {
            SetTheme(ImageTheme.ReduceSizeMaintainQuality);
        }

        private void reduceFileSizeLoseQualityToolStripMenuItem_Click(object sender, EventArgs e)
        {
            SetTheme(ImageTheme.ReduceSizeAbuseQuality);
        }

        /// <summary>
        /// Clicking the split button itself, rather than one of its drop-down items, applies the
        /// Normal preset, the same as the Normal (default) item.
        /// </summary>
        private void toolStripSplitButton1_ButtonClick(object sender, EventArgs e)
        {
            SetTheme(ImageTheme.Normal);
        }

        private void aboutToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // The About box is shown modally, so the main form waits until it closes.
            MIA.Forms.About frmabout = new MIA.Forms.About();
            frmabout.ShowDialog();
        }

        private void menuToolsProjectFolders_Click(object sender, EventArgs e)
        {
            showOptions();
        }

        private void toolbarSave_Click(object sender, EventArgs e)
        {
            Save();
        }

        private void printToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Print();
        }

        private void toolbarPrintPreview_Click(object sender, EventArgs e)
        {
            PrintPreview();
        }

        private void toolbarAddDirectory_Click(object sender, EventArgs e)
        {
            AddImagesFromDir();
        }

        private void toolbarAddImage_Click(object sender, EventArgs e)
        {
            AddImage();
        }

        private void toolbarImport_Click(object sender, EventArgs e)
        {
            importImageFromProjectPath();
        }

        private void toolbarDryRun_Click(object sender, EventArgs e)
        {
            StartProcessing(ProcessImageExecuter.Peek);
        }

        private void toolbarStart_Click(object sender, EventArgs e)
        {
            StartProcessing(ProcessImageExecuter.Final);
        }

        private void toolbarShowProperties_Click(object sender, EventArgs e)
        {
            toggleProperties();
        }

        private void toolbarShowResultsPane_Click(object sender, EventArgs e)
        {
            toggleResultsPane();
        }

        private void toolbarShowPreview_Click(object sender, EventArgs e)
        {
            togglePreview();
        }

        private void toolbarView_ButtonClick(object sender, EventArgs e)
        {

        }

        private void toolbarDetailedView_Click(object sender, EventArgs e)
        {
            viewDetailsView();
        }

        private void toolbarIconView_Click(object sender, EventArgs e)
        {
            viewIconView();
        }

        private void toolbarDelete_Click(object sender, EventArgs e)
        {
            RemoveSelectedSource();
        }

        private void toolbarLivePreviewToggle_Click(object sender, EventArgs e)
        {
            livePreviewToggle();
        }

        private void toolbarBack_Click(object sender, EventArgs e)
        {
            scrollBack();
        }

        private void toolbarForward_Click(object sender, EventArgs e)
        {
            scrollForward();
        }

        /// <summary>
        /// Runs while the context menu is opening, before it is shown; the CancelEventArgs is not
        /// passed on, so this handler never cancels the opening.
        /// </summary>
        private void cmenu_Opening(object sender, System.ComponentModel.CancelEventArgs e)
        {
            openContextMenu();
        }

        private void cmenuAddImage_Click(object sender, EventArgs e)
        {
            AddImage();
        }

        private void cmenuEditImage_Click(object sender, EventArgs e)
        {
            EditSelectedImage();
        }

        private void cmenuRemoveImage_Click(object sender, EventArgs e)
        {
            RemoveSelectedSource();
        }

        private void cmenuStart_Click(object sender, EventArgs e)
        {
            StartProcessing(ProcessImageExecuter.Final);
        }

        private void cmenuDetailsView_Click(object sender, EventArgs e)
        {
            viewDetailsView();
        }

        private void cmenuIconView_Click(object sender, EventArgs e)
        {
            viewIconView();
        }

        private void cmenuOpenInExternalApp_Click(object sender, EventArgs e)
        {
            openInExternalApp();
        }

        private void cmenuOpenFileLocation_Click(object sender, EventArgs e)
        {
            openFileLocationCMENU();
        }

        private void cmenuAddDirectory_Click(object sender, EventArgs e)
        {
            AddImagesFromDir();
        }
        #endregion

        #region all listviews
        /// <summary>
        /// Both selection events are handled: this one rechecks what the current selection allows,
        /// while SelectedIndexChanged below runs listSourceSelectedIndexChanged.
        /// </summary>
        private void listSource_ItemSelectionChanged(object sender, ListViewItemSelectionChangedEventArgs e)
        {
            CheckSelectedSourceItems();
        }
        /// <summary>
        /// Focus leaving the list disables the selection commands even if items stay selected.
        /// </summary>
        private void listSource_Leave(object sender, EventArgs e)
        {
            EnableSelectedSourceCommands(false);
        }
        private void listSource_SelectedIndexChanged(object sender, EventArgs e)
        {
            listSourceSelectedIndexChanged();
        }
        /// <summary>
        /// Double-clicking a source item opens it for editing, the same as the Edit menu and
        /// context-menu items.
        /// </summary>
        private void listSource_DoubleClick(object sender, EventArgs e)
        {
            EditSelectedImage();
        }
        private void listDest_SelectedIndexChanged(object sender, EventArgs e)
        {
            listDestSelectedIndexChanged();
        }
        #endregion

        #region dragdrop

        private void FrmMain_DragDrop(object sender, DragEventArgs e)
        {
            dragdrop(e);
        }

        private void FrmMain_DragEnter(object sender, DragEventArgs e)
        {
            dragenter(e);
        }

        /// <summary>
        /// Files are classified by extension, and FileTypeIsOK is checked first, so an extension it
        /// accepts is never treated as a project file. Otherwise a lower-cased extension equal to a
        /// miaformats entry marks a project file, and any other file is ignored.
        /// </summary>
        private void dragdrop(DragEventArgs e)
        {
            // AddFirst puts each new path at the head, so these lists hold paths in reverse of the
            // order found. Example: dropping x.jpg and a folder D holding d1.jpg puts x.jpg in
            // first and d1.jpg at the head later, so images are added as d1.jpg, then x.jpg.
            LinkedList<string> fileList = new LinkedList<string>();
            LinkedList<string> directoryList = new LinkedList<string>();
            LinkedList<string> projectFileList = new LinkedList<string>();

            // FileDrop data arrives as an array of full paths for the dropped files and folders.
            string[] input = ((string[])e.Data.GetData(DataFormats.FileDrop));

            foreach (string fl in input)
            {
                if (Directory.Exists(fl))
                {
                    // Folders are only queued here, so every dropped path is classified before any
                    // folder's contents are read.
                    directoryList.AddFirst(fl);
                }
                else if (File.Exists(fl))
                {
                    FileInfo fo = new FileInfo(fl);
                    if (FileTypeIsOK(fo.Extension))
                    {
                        fileList.AddFirst(fl);
                    }
                    else
                    {
                        foreach (string format in miaformats)
                        {
                            if (fo.Extension.ToLower() == format)
                            {
                                projectFileList.AddFirst(fl);
                            }
                        }
                    }
                }
            }
            // Only files directly inside each dropped folder are read: GetFiles with no arguments
            // does not descend into subfolders, and subfolders are not queued.
            foreach (string dir in directoryList)
            {
                DirectoryInfo di = new DirectoryInfo(dir);
                FileInfo[] filesInDir = di.GetFiles();
                foreach (FileInfo file in filesInDir)
                {
                    if (FileTypeIsOK(file.Extension))
                    {
                        fileList.AddFirst(file.FullName);
                    }
                    else
                    {
                        foreach (string format in miaformats)
                        {
                            if (file.Extension.ToLower() == format)
                            {
                                projectFileList.AddFirst(file.FullName);
                            }
                        }
                    }
                }
            }

            // Images are added before any project file is opened. The UI is re-enabled after both
            // steps, and RefreshUI then redraws the form.
            addMultipleFilesToBatch(fileList);
            addMultipleProjectFilesToBatch(projectFileList);
            GC.Collect();
            disableUIForImport(false);
            RefreshUI();
        }

        /// <summary>
        /// Opens each project file in list order and calls DoEvents after each one, so the form
        /// keeps painting between opens. The UI is re-enabled afterwards, even when the list is
        /// empty.
        /// </summary>
        private void addMultipleProjectFilesToBatch(LinkedList<string> projectfiles)
        {
            foreach (string fl in projectfiles)
            {
                OpenProjectFile(fl);
                System.Windows.Forms.Application.DoEvents();
            }
            disableUIForImport(false);
        }
        /// <summary>
        /// Folder form of the drop logic: it classifies the folder's top-level files the same way,
        /// adds the images and then opens the project files. It always returns true.
        /// </summary>
        private bool addMultipleFilesToBatch(DirectoryInfo di)
        {
            LinkedList<string> listOfFiles = new LinkedList<string>();
            LinkedList<string> listOfProjectFiles = new LinkedList<string>();
            foreach (FileInfo file in di.GetFiles())
            {
                if (FileTypeIsOK(file.Extension))
                {
                    listOfFiles.AddFirst(file.FullName);
                }
                else
                {
                    foreach (string format in miaformats)
                    {
                        if (file.Extension.ToLower() == format)
                        {
                            listOfProjectFiles.AddFirst(file.FullName);
                        }
                    }
                }
            }
            addMultipleFilesToBatch(listOfFiles);
            addMultipleProjectFilesToBatch(listOfProjectFiles);

            return true;
        }
        /// <summary>
        /// Adds each file while a non-modal ImportingImages dialog shows progress; the main form's
        /// pbar and the dialog's pbar share the same maximum and value. It always returns true,
        /// including when cancelled part-way.
        /// </summary>
        private bool addMultipleFilesToBatch(LinkedList<string> files)
        {
            disableUIForImport(true);
            int count = files.Count;
            int i = 0;

            MIA.Forms.ImportingImages ii = new MIA.Forms.ImportingImages();
            ii.Show();
            // Maximum is set before any Value, so Value never exceeds it. With an empty list both
            // maxima are 0 and the loop does not run.
            ii.pbar.Maximum = count;

            pbar.Maximum = count;
            this.UseWaitCursor = true;
            ii.timer1.Start();
            ii.btnDone.Text = "Cancel";

            foreach (string s in files)
            {
                FileInfo file = new FileInfo(s);
                AddFileToBatch(file);
                i++;
                pbar.Value = i;
                ii.pbar.Value = i;
                ii.lblFilename.Text = file.Name;
                // Example: after the third of ten files the label reads "3/10 files".
                ii.lblProgress.Text = i + "/" + count + " files";
                // DoEvents lets the dialog handle clicks during the loop. cancel_pending is
                // checked after each file, so the file being added always finishes before the loop
                // stops.
                System.Windows.Forms.Application.DoEvents();
                if (ii.cancel_pending)
                {
                    break;
                }
            }
            ii.timer1.Stop();
            ii.btnDone.Text = "Done";
            this.UseWaitCursor = false;

            // The dialog is disposed straight after its button text is set to Done, and the main
            // progress bar is then reset to 0.
            ii.Dispose();
            pbar.Value = 0;
            GC.Collect();
            disableUIForImport(false);
            return true;
        }
        #endregion

        #region UI Enable/Disable
        /// <summary>
        /// Disables much of the UI so no funny business happens
        /// like letting the user add more images while processing
        /// and causing possible overlap.
        /// </summary>
        private void disableUIForImport(bool p)
        {
            // p set to true disables the container and every control inside it; false enables it
            // again.
            bool r = !p;
            toolStripContainerMain.Enabled = r;
        }
        #endregion

        #region propertyGrid

        /// <summary>
        /// Only data carrying dropped files is given the Link effect; for other data this method
        /// leaves the effect as it is.
        /// </summary>
        private static void dragenter(DragEventArgs e)
        {
            if (e.Data.GetDataPresent(DataFormats.FileDrop))
            {
                e.Effect = DragDropEffects.Link;
            }
        }
        /// <summary>
        /// The grid is redrawn on every property change, but the image preview is rebuilt only
        /// while live preview is enabled.
        /// </summary>
        private void propertyGrid_propertyItemUpdated(object sender, string msg)
        {
            propertyGrid.Refresh();
            if (!livePreviewEnabled)
            {
                return;
            }
            RefreshImagePreview();
        }
        private void propertyGrid_tabChanged(object sender, int tab)
        {
            propertyGridTabChanged(tab);
        }
        #endregion

        #region util/other
        //This is the status bar label click
        private void statusStripLink_Click(object sender, EventArgs e)
        {
            // Process.Start hands the URL to the shell, which opens it with the default handler.
            System.Diagnostics.Process.Start(FrmMain.APPURL);
        }


        private void cmenuImport_Click(object sender, EventArgs e)
        {
            importImageFromProjectPath();
        }

        private void menuEditSelected_Click(object sender, EventArgs e)
        {
            EditSelectedImage();
        }

        private void addImageToMIAToolStripMenuItem_Click(object sender, EventArgs e)
        {
            AddImage();
        }

        private void saveImageAsToolStripMenuItem_Click(object sender, EventArgs e)
        {
            SaveImageAs();
        }

        private void refreshToolStripMenuItem_Click(object sender, EventArgs e)
        {
            RefreshUI();
        }

        private void saveProjectToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Save(true, true, FILTER_ProjectfileTYPES, FILTER_PROJECT_INDEX);
        }

        private void copyImageToolStripMenuItem_Click(object sender, EventArgs e)
        {
            CopyImageToClipboard();
        }
        /// <summary>
        /// Copies current image to clipboard.
        /// </summary>
        private void CopyImageToClipboard()
        {
            // Nothing is copied when no image is shown. A clone goes to the clipboard, so the
            // clipboard holds its own Image object, separate from the one picOR keeps displaying.
            if (picOR.Image != null)
            {
                Clipboard.SetImage((Image)picOR.Image.Clone());
            }
        }

        private void copyToolStripMenuItem_Click(object sender, EventArgs e)
        {
            CopyImageToClipboard();
        }

        private void toggleProjectNotesToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Passes the negation of projectNotesEnabled, so each click flips the project notes
            // between on and off.
            enableProjectNotes(!projectNotesEnabled);
        }

        private void listSource_Click(object sender, EventArgs e)
        {
        }

        private void viewTemplateImageToolStripMenuItem_Click(object sender, EventArgs e)
        {
        }

        private void clearToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Sets the watermark image path to an empty string and then redraws the form.
            imageObject.WatermarkImage = "";
            RefreshUI();
        }

        private void openFolderToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Process.Start on a folder path opens that folder in the shell's file browser.
            System.Diagnostics.Process.Start(PATH_TO_OVERLAYS);
        }
        #endregion

        private void FrmMain_Load(object sender, EventArgs e)
        {

        }

        private void toolbarPosition_Click(object sender, EventArgs e)
        {
            // The position editor opens modally with the current watermark X and Y. After it
            // closes, GetRectagularPosition is called and GetX and GetY are written back to
            // imageObject, before the dialog is disposed and the UI refreshed.
            Forms.PositionEditor f = new Forms.PositionEditor(imageObject.WatermarkImageXPos, imageObject.WatermarkImageYPos);
            f.ShowDialog();
            f.GetRectagularPosition();
            imageObject.WatermarkImageXPos = f.GetX();
            imageObject.WatermarkImageYPos = f.GetY();
            f.Dispose();
            RefreshUI();
        }

        private void contactSupportToolStripMenuItem_Click(object sender, EventArgs e)
        {
            System.Diagnostics.Process.Start(FrmMain.PROC_APPURLCONTACT);
        }

        private void activateSoftwareToolStripMenuItem_Click(object sender, EventArgs e)
        {
            RunActivationWindow();
        }

        private void tActivateToolStripMenuItem_Click(object sender, EventArgs e)
        {
            TestCheckActivation();
        }

        private void menuImagesWatermarkImagesFromFile_Click(object sender, EventArgs e)
        {
            // Passing the current image as the not-found value means cancelling the dialog keeps
            // any existing watermark image.
            imageObject.WatermarkImage = dlgSelectImage(imageObject.WatermarkImage);
            RefreshUI();
        }

        /// <summary>
        /// Shows an open-file dialog filtered to acceptable images. FileName is read before the
        /// dialog is disposed, and the chosen path is returned only when the user confirms with OK;
        /// otherwise notFound comes back unchanged.
        /// </summary>
        private string dlgSelectImage(string notFound)
        {
            OpenFileDialog ofd = new OpenFileDialog();
            ofd.Filter = FILTER_ACCEPTABLE_IMAGES;
            DialogResult dlgr = ofd.ShowDialog();
            string chosen = ofd.FileName;
            ofd.Dispose();
            if (dlgr == DialogResult.OK)
            {
                return chosen;
            }
            return notFound;
        }
    }
}
