/*
 * A picture viewer control: a top strip holds a zoom drop-down and an optional caption, and below
 * it a padded panel scrolls or fits the image. Setting Image, picking a combo entry, the control's
 * Load event and picImage's Validated event all lead to refreshImageBox. refreshImageBox turns the
 * combo text into a PictureBoxSizeMode and hands picImage and panelScroller to one of three layout
 * helpers. In Load, the combo is set to Zoom, so the control first shows images fitted to the
 * viewport.
 */
using System;
using System.IO;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Drawing;
using System.Windows.Forms;

namespace MIA.UserControls
{
    public class ScrollablePictureBox : UserControl
    {
        private IContainer components = null;
        private Label label1;
        private PictureBox picImage;
        private SplitContainer splitView;
        private Panel panelScroller;
        private ComboBox cboZoomState;
        private Label lblLabelName;
        private PictureBox pictureBox1;

        #region Debug/Error Code
        /// <summary>
        /// When true, exceptions swallowed by the layout helpers are recorded in errorList.
        /// </summary>
        private bool DEBUG;
        /// <summary>
        /// AddFirst puts the newest message at the head of this list.
        /// </summary>
        private LinkedList<String> errorList = new LinkedList<String>();
        #endregion

        public ScrollablePictureBox()
        {
            InitializeComponent();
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
            ComponentResourceManager resources = new ComponentResourceManager(typeof(ScrollablePictureBox));
            this.label1 = new Label();
            this.picImage = new PictureBox();
            this.splitView = new SplitContainer();
            this.pictureBox1 = new PictureBox();
            this.lblLabelName = new Label();
            this.cboZoomState = new ComboBox();
            this.panelScroller = new Panel();
            ((ISupportInitialize)(this.picImage)).BeginInit();
            this.splitView.Panel1.SuspendLayout();
            this.splitView.Panel2.SuspendLayout();
            this.splitView.SuspendLayout();
            ((ISupportInitialize)(this.pictureBox1)).BeginInit();
            this.panelScroller.SuspendLayout();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.ForeColor = Color.Silver;
            this.label1.Location = new Point(12, 9);
            this.label1.Name = "label1";
            this.label1.Size = new Size(30, 13);
            this.label1.TabIndex = 0;
            this.label1.Text = "View";
            // 
            // picImage
            // 
            this.picImage.BackColor = Color.FromArgb(64, 64, 64);
            this.picImage.BackgroundImageLayout = ImageLayout.None;
            this.picImage.Dock = DockStyle.Fill;
            this.picImage.Location = new Point(5, 5);
            this.picImage.Margin = new Padding(5);
            this.picImage.Name = "picImage";
            this.picImage.Padding = new Padding(5);
            this.picImage.Size = new Size(570, 355);
            this.picImage.TabIndex = 2;
            this.picImage.TabStop = false;
            this.picImage.Validated += new EventHandler(this.picImage_Validated);
            this.picImage.Paint += new PaintEventHandler(this.picImage_Paint);
            this.picImage.SizeModeChanged += new EventHandler(this.picImage_SizeModeChanged);
            // 
            // splitView
            // 
            this.splitView.BackColor = Color.FromArgb(64, 64, 64);
            this.splitView.Dock = DockStyle.Fill;
            this.splitView.FixedPanel = FixedPanel.Panel1;
            this.splitView.IsSplitterFixed = true;
            this.splitView.Location = new Point(0, 0);
            this.splitView.Name = "splitView";
            this.splitView.Orientation = Orientation.Horizontal;
            // 
            // splitView.Panel1
            // 
            this.splitView.Panel1.BackColor = Color.FromArgb(64, 64, 64);
            this.splitView.Panel1.Controls.Add(this.pictureBox1);
            this.splitView.Panel1.Controls.Add(this.lblLabelName);
            this.splitView.Panel1.Controls.Add(this.cboZoomState);
            this.splitView.Panel1.Controls.Add(this.label1);
            // 
            // splitView.Panel2
            // 
            this.splitView.Panel2.BackColor = Color.Black;
            this.splitView.Panel2.Controls.Add(this.panelScroller);
            this.splitView.Panel2.Padding = new Padding(5);
            this.splitView.Size = new Size(590, 408);
            this.splitView.SplitterDistance = 29;
            this.splitView.TabIndex = 3;
            // 
            // pictureBox1
            // 
            this.pictureBox1.BackColor = Color.Transparent;
            this.pictureBox1.Image = ((Image)(resources.GetObject("pictureBox1.Image")));
            this.pictureBox1.Location = new Point(301, 4);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new Size(52, 22);
            this.pictureBox1.SizeMode = PictureBoxSizeMode.AutoSize;
            this.pictureBox1.TabIndex = 6;
            this.pictureBox1.TabStop = false;
            this.pictureBox1.Visible = false;
            // 
            // lblLabelName
            // 
            this.lblLabelName.AutoSize = true;
            this.lblLabelName.Font = new Font("Verdana", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.lblLabelName.ForeColor = Color.FromArgb(255, 255, 192);
            this.lblLabelName.Location = new Point(176, 9);
            this.lblLabelName.Name = "lblLabelName";
            this.lblLabelName.Size = new Size(119, 14);
            this.lblLabelName.TabIndex = 5;
            this.lblLabelName.Text = "PictureBoxControl";
            this.lblLabelName.Visible = false;
            // 
            // cboZoomState
            // 
            this.cboZoomState.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cboZoomState.FormattingEnabled = true;
            this.cboZoomState.Items.AddRange(new object[] {
            "Normal",
            "StretchImage",
            "Zoom"});
            this.cboZoomState.Location = new Point(48, 5);
            this.cboZoomState.Name = "cboZoomState";
            this.cboZoomState.Size = new Size(121, 21);
            this.cboZoomState.TabIndex = 4;
            this.cboZoomState.SelectedIndexChanged += new EventHandler(this.cboZoomState_SelectedIndexChanged);
            // 
            // panelScroller
            // 
            this.panelScroller.AutoSize = true;
            this.panelScroller.BackColor = Color.FromArgb(64, 64, 64);
            this.panelScroller.Controls.Add(this.picImage);
            this.panelScroller.Dock = DockStyle.Fill;
            this.panelScroller.Location = new Point(5, 5);
            this.panelScroller.Margin = new Padding(5);
            this.panelScroller.Name = "panelScroller";
            this.panelScroller.Padding = new Padding(5);
            this.panelScroller.Size = new Size(580, 365);
            this.panelScroller.TabIndex = 5;
            // 
            // ScrollablePictureBox
            // 
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.Controls.Add(this.splitView);
            this.Name = "ScrollablePictureBox";
            this.Size = new Size(590, 408);
            this.Load += new EventHandler(this.ScrollablePictureBox_Load);
            ((ISupportInitialize)(this.picImage)).EndInit();
            this.splitView.Panel1.ResumeLayout(false);
            this.splitView.Panel1.PerformLayout();
            this.splitView.Panel2.ResumeLayout(false);
            this.splitView.Panel2.PerformLayout();
            this.splitView.ResumeLayout(false);
            ((ISupportInitialize)(this.pictureBox1)).EndInit();
            this.panelScroller.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        /// <summary>
        /// Matching ignores case and surrounding spaces; text that matches no mode, including an
        /// empty string, falls back to Normal.
        /// </summary>
        private PictureBoxSizeMode GetPictureBoxSizeMode(string text)
        {
            PictureBoxSizeMode mode = PictureBoxSizeMode.Normal;
            if(text.ToLower().Trim() == "autosize")
            {
                mode = PictureBoxSizeMode.AutoSize;
            }
            if(text.ToLower().Trim() == "normal")
            {
                mode = PictureBoxSizeMode.Normal;
            }
            if (text.ToLower().Trim() == "zoom")
            {
                mode = PictureBoxSizeMode.Zoom;
            }
            if (text.ToLower().Trim() == "centerimage")
            {
                mode = PictureBoxSizeMode.CenterImage;
            }
            if (text.ToLower().Trim() == "stretchimage")
            {
                mode = PictureBoxSizeMode.StretchImage;
            }
            return mode;
        }

        /// <summary>
        /// Docks the box to fill the panel and turns off scrolling, so Zoom or StretchImage scale
        /// the image to the visible area.
        /// </summary>
        private void SetPreviewBoxDisplayZoomStretch(PictureBox box, Panel panel)
        {
            panel.ScrollControlIntoView(box);
            panel.Refresh();
            box.Dock = DockStyle.Fill;
            panel.Dock = DockStyle.Fill;
            panel.AutoScroll = false;
            panel.AutoSize = false;
            box.Top = 0;
            box.Left = 0;

            try
            {
                // The box is sized to the panel less 5 pixels in each direction, so a 580x365
                // panel gives a 575x360 box.
                box.Height = panel.Height - 5;
                box.Width = panel.Width - 5;
            }
            catch (Exception e)
            {
                // Failures are swallowed either way; the message is kept only in debug mode.
                if (DEBUG)
                {
                    errorList.AddFirst(e.Message);
                }
            }
        }

        /// <summary>
        /// Undocks the box and sizes it to the image's own pixel size, letting the panel show
        /// scrollbars once the image is larger than the viewport.
        /// </summary>
        private void SetPreviewBoxDisplayNormal(PictureBox box, Panel panel)
        {
            panel.ScrollControlIntoView(box);
            panel.Refresh();
            box.Dock = DockStyle.None;
            panel.Dock = DockStyle.Fill;
            panel.AutoScroll = true;
            panel.AutoSize = true;
            box.Top = 0;
            box.Left = 0;

            try
            {
                // With no image assigned, box.Image is null and this throws; the catch leaves the
                // box at its previous size.
                box.Height = box.Image.Height;
                box.Width = box.Image.Width;
            }
            catch (Exception e)
            {
                if (DEBUG)
                {
                    errorList.AddFirst(e.Message);
                }
            }
            // A second refresh repaints the panel after the box size changes.
            panel.Refresh();
        }

        /// <summary>
        /// Gives the same undocked, image-sized layout as Normal, without the final refresh.
        /// </summary>
        private void SetPreviewBoxDisplayCenter(PictureBox box, Panel panel)
        {
            panel.ScrollControlIntoView(box);
            panel.Refresh();
            box.Dock = DockStyle.None;
            panel.Dock = DockStyle.Fill;
            panel.AutoScroll = true;
            panel.AutoSize = true;
            box.Top = 0;
            box.Left = 0;

            try
            {
                box.Height = box.Image.Height;
                box.Width = box.Image.Width;
            }
            catch (Exception e)
            {
                if (DEBUG)
                {
                    errorList.AddFirst(e.Message);
                }
            }
        }

        private void cboZoomState_SelectedIndexChanged(object sender, EventArgs e)
        {
            refreshImageBox();
        }

        /// <summary>
        /// Sets SizeMode before the layout step, so the helper lays out a box that already has its
        /// new scaling rule.
        /// </summary>
        private void refreshImageBox()
        {
            PictureBoxSizeMode mode = GetPictureBoxSizeMode(cboZoomState.Text);
            picImage.SizeMode = mode;

            if (mode == PictureBoxSizeMode.Normal || mode == PictureBoxSizeMode.AutoSize)
            {
                SetPreviewBoxDisplayNormal(picImage, panelScroller);
            }
            else if (mode == PictureBoxSizeMode.StretchImage || mode == PictureBoxSizeMode.Zoom)
            {
                SetPreviewBoxDisplayZoomStretch(picImage, panelScroller);
            }
            else if (mode == PictureBoxSizeMode.CenterImage)
            {
                SetPreviewBoxDisplayCenter(picImage, panelScroller);
            }
        }

        private Image image = null;
        /// <summary>
        /// The getter returns the stored reference, not picImage.Image.
        /// </summary>
        public Image Image
        {
            get
            {
                return image;
            }
            set
            {
                // The setter assigns the image and re-runs the layout, so a new image takes the
                // current zoom choice without extra calls.
                image = value;
                picImage.Image = image;
                refreshImageBox();
            }
        }

        private bool bShowLabel = false;
        public bool ShowLabel
        {
            get
            {
                return bShowLabel;
            }
            set
            {
                bShowLabel = value;
                // The caption stays hidden until this is set true; LabelText alone does not show
                // it.
                lblLabelName.Visible = bShowLabel;
            }
        }

        private string labelText;
        public string LabelText
        {
            get
            {
                return labelText;
            }
            set
            {
                labelText = value;
                lblLabelName.Text = labelText;
            }
        }

        private bool showBorder = false;
        public bool ShowBorder
        {
            get
            {
                return showBorder;
            }
            set
            {
                // Panel2 has 5 pixels of padding around the scroller. A black Panel2 shows that
                // padding as a frame, and matching picImage's colour hides the frame.
                showBorder = value;
                if (showBorder)
                {
                    
                    splitView.Panel2.BackColor = Color.Black;
                }
                else
                {
                    splitView.Panel2.BackColor = picImage.BackColor;
                }
            }
        }

        /// <summary>
        /// The returned image is not assigned to the control; the caller sets Image. The file must
        /// already exist.
        /// </summary>
        public Image LoadFromFileNoLock(string filename)
        {
            //Reading the file into memory keeps the image file from being locked; the image keeps
            //reading from the memory stream, which stays open with it
            MemoryStream ms = new MemoryStream(File.ReadAllBytes(filename));
            return Image.FromStream(ms);
        }

        private void ScrollablePictureBox_Load(object sender, EventArgs e)
        {
            // Index 2 is "Zoom". Setting it raises SelectedIndexChanged, which runs the first
            // layout pass.
            cboZoomState.SelectedIndex = 2;
        }

        private void picImage_SizeModeChanged(object sender, EventArgs e)
        {
            
        }

        private void picImage_Validated(object sender, EventArgs e)
        {
            // Re-applies the layout for the current combo choice once the picture box has been
            // validated.
            refreshImageBox();
        }

        private void picImage_Paint(object sender, PaintEventArgs e)
        {
            
        }
    }
}
