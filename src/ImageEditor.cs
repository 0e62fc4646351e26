/*
 * Previews one image as the ImageProperties would transform it, and saves the final result on
 * request. The constructor binds the caller's properties to the property grid, then opens the file
 * if one was given. OpenImage keeps the loaded image as the source of every later transform. Each
 * change reported by the grid rebuilds the preview from that image through RefreshImage with a
 * Peek transform. Save as runs a Final transform of the same image into the chosen file.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using MIA.Classes;
using MIA.UserControls;

namespace MIA
{
    /// <summary>
    /// Shows one image transformed by the ImageProperties it edits. The properties are the
    /// caller's own object, so every change made here reaches the caller.
    /// </summary>
    public class ImageEditor : Form
    {
        /// <summary>
        /// Base of the window title; OpenImage appends the opened file's name to it.
        /// </summary>
        private const string TITLE = "Image Editor";
        private const string FILTER_ACCEPTABLE_IMAGES = "Jpeg (*.Jpg *.Jpeg)|*.jpg;*.jpeg |Bitmap Image (*.bmp)|*.bmp|PNG (*.Png)|*.Png|Portable Network Graphics (*.Png)|*.png|GIF (*.gif)|*.gif|Tiff (*.Tiff)|*.Tiff|All Images (*.Jpeg *.Jpg *.Gif *.Bmp *.Png)|*.Jpeg;*.Jpg;*.Gif;*.Bmp;*.Png";

        private IContainer components = null;
        private MenuStrip menuStrip1;
        private ToolStripMenuItem menuFile;
        private ToolStripMenuItem menuFileOpen;
        private ToolStripMenuItem menuFileSaveAs;
        private ToolStripSeparator toolStripSeparator1;
        private ToolStripMenuItem menuFileClose;
        private SplitContainer splitContainer1;
        private ImageObjectPropertyGrid propertyGrid;
        private ScrollablePictureBox picImage;

        private ImageProperties imageObject;
        /// <summary>
        /// Passed unchanged to every ImageTransformer built here, for both the preview and the
        /// save.
        /// </summary>
        private Mode mode;
        /// <summary>
        /// Stays null until an image is opened; RefreshImage and the Save as handler both check it
        /// before transforming.
        /// </summary>
        private Image original = null;

        public ImageEditor() : this(null, new ImageProperties(), Mode.Final)
        {
        }

        /// <summary>
        /// Opens only files[0]; further paths are ignored, and an empty array fails on the index.
        /// </summary>
        public ImageEditor(string[] files) : this(files[0], new ImageProperties(), Mode.Final)
        {
        }

        public ImageEditor(string file, ImageProperties props, Mode mode)
        {
            // Must run first, because it creates propertyGrid and picImage, which the following
            // lines and OpenImage use.
            InitializeComponent();
            this.imageObject = props;
            this.mode = mode;
            this.propertyGrid.SelectedObject = this.imageObject;
            this.propertyGrid.start();
            if (file != null)
            {
                // The file is opened after the grid is bound, so the first preview already uses
                // the given properties.
                OpenImage(file);
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.menuStrip1 = new MenuStrip();
            this.menuFile = new ToolStripMenuItem();
            this.menuFileOpen = new ToolStripMenuItem();
            this.menuFileSaveAs = new ToolStripMenuItem();
            this.toolStripSeparator1 = new ToolStripSeparator();
            this.menuFileClose = new ToolStripMenuItem();
            this.splitContainer1 = new SplitContainer();
            this.propertyGrid = new ImageObjectPropertyGrid();
            this.picImage = new ScrollablePictureBox();
            this.menuStrip1.SuspendLayout();
            this.splitContainer1.Panel1.SuspendLayout();
            this.splitContainer1.Panel2.SuspendLayout();
            this.splitContainer1.SuspendLayout();
            this.SuspendLayout();
            // 
            // menuStrip1
            // 
            this.menuStrip1.Items.AddRange(new ToolStripItem[] {
            this.menuFile});
            this.menuStrip1.Location = new Point(0, 0);
            this.menuStrip1.Name = "menuStrip1";
            this.menuStrip1.Size = new Size(984, 24);
            this.menuStrip1.TabIndex = 0;
            // 
            // menuFile
            // 
            this.menuFile.DropDownItems.AddRange(new ToolStripItem[] {
            this.menuFileOpen,
            this.menuFileSaveAs,
            this.toolStripSeparator1,
            this.menuFileClose});
            this.menuFile.Name = "menuFile";
            this.menuFile.Size = new Size(37, 20);
            this.menuFile.Text = "&File";
            // 
            // menuFileOpen
            // 
            this.menuFileOpen.Name = "menuFileOpen";
            this.menuFileOpen.Size = new Size(160, 22);
            this.menuFileOpen.Text = "&Open image...";
            this.menuFileOpen.Click += new EventHandler(this.menuFileOpen_Click);
            // 
            // menuFileSaveAs
            // 
            this.menuFileSaveAs.Name = "menuFileSaveAs";
            this.menuFileSaveAs.Size = new Size(160, 22);
            this.menuFileSaveAs.Text = "&Save image as...";
            this.menuFileSaveAs.Click += new EventHandler(this.menuFileSaveAs_Click);
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = new Size(157, 6);
            // 
            // menuFileClose
            // 
            this.menuFileClose.Name = "menuFileClose";
            this.menuFileClose.Size = new Size(160, 22);
            this.menuFileClose.Text = "&Close";
            this.menuFileClose.Click += new EventHandler(this.menuFileClose_Click);
            // 
            // splitContainer1
            // 
            this.splitContainer1.Dock = DockStyle.Fill;
            this.splitContainer1.FixedPanel = FixedPanel.Panel1;
            this.splitContainer1.Location = new Point(0, 24);
            this.splitContainer1.Name = "splitContainer1";
            // 
            // splitContainer1.Panel1
            // 
            this.splitContainer1.Panel1.Controls.Add(this.propertyGrid);
            // 
            // splitContainer1.Panel2
            // 
            this.splitContainer1.Panel2.Controls.Add(this.picImage);
            this.splitContainer1.Size = new Size(984, 697);
            this.splitContainer1.SplitterDistance = 300;
            this.splitContainer1.TabIndex = 1;
            // 
            // propertyGrid
            // 
            this.propertyGrid.Dock = DockStyle.Fill;
            this.propertyGrid.Location = new Point(0, 0);
            this.propertyGrid.Name = "propertyGrid";
            this.propertyGrid.Size = new Size(300, 697);
            this.propertyGrid.TabIndex = 0;
            this.propertyGrid.propertyItemUpdated += new ImageObjectPropertyGrid.PropertyItemUpdated(this.propertyGrid_propertyItemUpdated);
            // 
            // picImage
            // 
            this.picImage.Dock = DockStyle.Fill;
            this.picImage.Location = new Point(0, 0);
            this.picImage.Name = "picImage";
            this.picImage.Size = new Size(680, 697);
            this.picImage.TabIndex = 0;
            // 
            // ImageEditor
            // 
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(984, 721);
            this.Controls.Add(this.splitContainer1);
            this.Controls.Add(this.menuStrip1);
            this.MainMenuStrip = this.menuStrip1;
            this.Name = "ImageEditor";
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = TITLE;
            this.menuStrip1.ResumeLayout(false);
            this.menuStrip1.PerformLayout();
            this.splitContainer1.Panel1.ResumeLayout(false);
            this.splitContainer1.Panel2.ResumeLayout(false);
            this.splitContainer1.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        /// <summary>
        /// Keeps an unlocked copy of the file as the original, and shows it transformed.
        /// </summary>
        private void OpenImage(string file)
        {
            // Replaces any earlier original; the preview is rebuilt straight away from the new
            // one.
            this.original = new Bitmap(this.picImage.LoadFromFileNoLock(file));
            this.Text = TITLE + " - " + Path.GetFileName(file);
            RefreshImage();
        }

        /// <summary>
        /// The same preview transform as the main window: Peek writes nothing.
        /// </summary>
        private void RefreshImage()
        {
            if (this.original == null)
            {
                return;
            }
            // The empty strings fill the source and output path arguments, since a Peek preview
            // writes no file.
            ImageTransformer img = new ImageTransformer(this.imageObject, this.original, "", "", ProcessImageExecuter.Peek, this.mode);
            // Each refresh transforms original again, not the image currently shown.
            this.picImage.Image = img.Transform(this.original, this.imageObject);
        }

        /// <summary>
        /// Final transform of the original image, written to the given file.
        /// </summary>
        private void SaveImageAs(string fileName)
        {
            // The source path is empty because the image comes from memory; only the output path
            // is given.
            ImageTransformer imt = new ImageTransformer(this.imageObject, this.original, "", fileName, ProcessImageExecuter.Final, this.mode);
            // The image this returns is discarded, so the window keeps showing the last Peek
            // preview.
            imt.Transform(this.original, fileName, ProcessImageExecuter.Final);
        }

        private void propertyGrid_propertyItemUpdated(object sender, string msg)
        {
            // The grid is redrawn first so it shows the updated values, then the preview is
            // rebuilt from them.
            this.propertyGrid.Refresh();
            RefreshImage();
        }

        private void menuFileOpen_Click(object sender, EventArgs e)
        {
            OpenFileDialog ofd = new OpenFileDialog();
            ofd.Filter = FILTER_ACCEPTABLE_IMAGES;
            if (ofd.ShowDialog() == DialogResult.OK)
            {
                OpenImage(ofd.FileName);
            }
        }

        private void menuFileSaveAs_Click(object sender, EventArgs e)
        {
            // Without this check, SaveImageAs would hand a null original to the transformer.
            if (this.original == null)
            {
                MessageBox.Show("No Image to save....");
                return;
            }
            SaveFileDialog sfd = new SaveFileDialog();
            sfd.Filter = FILTER_ACCEPTABLE_IMAGES;
            if (sfd.ShowDialog() == DialogResult.OK)
            {
                SaveImageAs(sfd.FileName);
            }
        }

        private void menuFileClose_Click(object sender, EventArgs e)
        {
            this.Close();
        }
    }
}
