/*
 * Shows an import's progress in a small topmost window with no control box, whose public controls
 * and flag are driven from outside. The importer writes the labels, the bar and the button text.
 * The button's handler either raises cancel_pending for the importer to poll or closes the window,
 * depending on the text the button shows at that moment.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace MIA.Forms
{
    /// <summary>
    /// Progress window of an import. The importer fills the controls itself; btnDone sets
    /// cancel_pending while it reads "Cancel", and closes the window once it reads "Done".
    /// </summary>
    public class ImportingImages : Form
    {
        private IContainer components = null;
        public ProgressBar pbar;
        public Timer timer1;
        public Button btnDone;
        public Label lblFilename;
        public Label lblProgress;
        /// <summary>
        /// Only ever set to true in this form; nothing here clears it.
        /// </summary>
        public bool cancel_pending;

        public ImportingImages()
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
            this.components = new Container();
            this.pbar = new ProgressBar();
            this.timer1 = new Timer(this.components);
            this.btnDone = new Button();
            this.lblFilename = new Label();
            this.lblProgress = new Label();
            this.SuspendLayout();
            // 
            // lblFilename
            // 
            this.lblFilename.AutoEllipsis = true;
            this.lblFilename.Location = new Point(12, 9);
            this.lblFilename.Name = "lblFilename";
            this.lblFilename.Size = new Size(360, 18);
            this.lblFilename.TabIndex = 0;
            this.lblFilename.Text = "";
            // 
            // pbar
            // 
            this.pbar.Location = new Point(12, 32);
            this.pbar.Name = "pbar";
            this.pbar.Size = new Size(360, 23);
            this.pbar.TabIndex = 1;
            // 
            // lblProgress
            // 
            this.lblProgress.Location = new Point(12, 64);
            this.lblProgress.Name = "lblProgress";
            this.lblProgress.Size = new Size(270, 18);
            this.lblProgress.TabIndex = 2;
            this.lblProgress.Text = "";
            // 
            // btnDone
            // 
            this.btnDone.Location = new Point(297, 61);
            this.btnDone.Name = "btnDone";
            this.btnDone.Size = new Size(75, 23);
            this.btnDone.TabIndex = 3;
            this.btnDone.Text = "Done";
            this.btnDone.UseVisualStyleBackColor = true;
            this.btnDone.Click += new EventHandler(this.btnDone_Click);
            // 
            // timer1
            // 
            this.timer1.Interval = 100;
            // 
            // ImportingImages
            // 
            this.ClientSize = new Size(384, 96);
            this.ControlBox = false;
            this.Controls.Add(this.lblFilename);
            this.Controls.Add(this.pbar);
            this.Controls.Add(this.lblProgress);
            this.Controls.Add(this.btnDone);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.Name = "ImportingImages";
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "Importing images";
            this.Load += new EventHandler(this.ImportingImages_Load);
            this.TopMost = true;
            this.ResumeLayout(false);
        }

        private void ImportingImages_Load(object sender, EventArgs e)
        {
            // Mono takes a title bar's height off the client area of a dialog without a control
            // box, which cuts the button off; setting the size again once loaded restores it.
            this.ClientSize = new Size(384, 96);
        }

        private void btnDone_Click(object sender, EventArgs e)
        {
            // This is an exact, case-sensitive match, so any other text, including the initial
            // Done, closes the window.
            if (this.btnDone.Text == "Cancel")
            {
                this.cancel_pending = true;
            }
            else
            {
                this.Close();
            }
        }
    }
}
