/*
 * Shows a fixed About dialog whose labels and title are filled from one ApplicationVersion
 * instance right after the layout is built. btnOK is both the accept and the cancel button, so
 * Enter, Esc and a click all close it with DialogResult.OK.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

using MIA.Classes;

namespace MIA.Forms
{
    /// <summary>
    /// The About box: program name, version, build and release title.
    /// </summary>
    public class About : Form
    {
        private IContainer components = null;
        private Label lblName;
        private Label lblVersion;
        private Label lblBuild;
        private Label lblReleaseTitle;
        private Button btnOK;

        public About()
        {
            // Must run first because it creates the labels; the "About" title it sets is then
            // replaced below.
            InitializeComponent();
            ApplicationVersion av = new ApplicationVersion();
            this.lblName.Text = av.ApplicationNameOnly;
            this.lblVersion.Text = "Version " + av.Version;
            this.lblBuild.Text = "Build " + av.Build;
            this.lblReleaseTitle.Text = av.ReleaseTitle;
            this.Text = "About " + av.ApplicationShortName;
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
            this.lblName = new Label();
            this.lblVersion = new Label();
            this.lblBuild = new Label();
            this.lblReleaseTitle = new Label();
            this.btnOK = new Button();
            this.SuspendLayout();
            // 
            // lblName
            // 
            this.lblName.Font = new Font("Microsoft Sans Serif", 12F, FontStyle.Bold);
            this.lblName.Location = new Point(12, 12);
            this.lblName.Name = "lblName";
            this.lblName.Size = new Size(320, 24);
            this.lblName.TabIndex = 0;
            // 
            // lblVersion
            // 
            this.lblVersion.Location = new Point(12, 45);
            this.lblVersion.Name = "lblVersion";
            this.lblVersion.Size = new Size(320, 18);
            this.lblVersion.TabIndex = 1;
            // 
            // lblBuild
            // 
            this.lblBuild.Location = new Point(12, 66);
            this.lblBuild.Name = "lblBuild";
            this.lblBuild.Size = new Size(320, 18);
            this.lblBuild.TabIndex = 2;
            // 
            // lblReleaseTitle
            // 
            this.lblReleaseTitle.Location = new Point(12, 87);
            this.lblReleaseTitle.Name = "lblReleaseTitle";
            this.lblReleaseTitle.Size = new Size(320, 18);
            this.lblReleaseTitle.TabIndex = 3;
            // 
            // btnOK
            // 
            this.btnOK.DialogResult = DialogResult.OK;
            this.btnOK.Location = new Point(257, 118);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new Size(75, 23);
            this.btnOK.TabIndex = 4;
            this.btnOK.Text = "OK";
            // 
            // About
            // 
            this.AcceptButton = this.btnOK;
            this.CancelButton = this.btnOK;
            this.ClientSize = new Size(344, 153);
            this.Controls.Add(this.lblName);
            this.Controls.Add(this.lblVersion);
            this.Controls.Add(this.lblBuild);
            this.Controls.Add(this.lblReleaseTitle);
            this.Controls.Add(this.btnOK);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "About";
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "About";
            this.ResumeLayout(false);
        }
    }
}
