/*
 * Runs a batch of images through ImageTransformer on a BackgroundWorker behind a small modal
 * progress dialog. The constructor only stores its arguments, and the work starts once the dialog
 * is shown. DoWork transforms each image and writes its output file, and ProgressChanged updates
 * the labels on the UI thread. Each finished MemImage is filled with its old and new sizes and its
 * output path. It is then appended to the list that the caller reads through getList after the
 * dialog returns.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using MIA.Classes;

namespace MIA.Processes
{
    /// <summary>
    /// The batch dialog: runs every source image through ImageTransformer in a BackgroundWorker,
    /// shows the progress and the current file, and closes with OK when the worker ends (also
    /// after Cancel), leaving the results in getList().
    /// </summary>
    public class Processing : Form
    {
        /// <summary>
        /// The number of images a trial run processes; larger batches are cut down to this many.
        /// </summary>
        private const int TRIAL_LIMIT = 2;

        private IContainer components = null;
        private ProgressBar pbar;
        private Label lblFilename;
        private Label lblProgress;
        private Button btnCancel;
        private BackgroundWorker bw;

        private ImageProperties props;
        private ListView listSource;
        private ProcessImageExecuter executer;
        private Mode mode;
        private string destination;
        private bool isTrial;
        private bool useProjectPaths;
        /// <summary>
        /// Filled on the worker thread, so getList should be read only after the dialog has closed.
        /// </summary>
        private LinkedList<MemImage> list = new LinkedList<MemImage>();

        public Processing(ImageProperties props, ListView listSource, ProcessImageExecuter executer, Mode mode, string destination, bool isTrial, bool useProjectPaths)
        {
            this.props = props;
            this.listSource = listSource;
            this.executer = executer;
            this.mode = mode;
            this.destination = destination;
            this.isTrial = isTrial;
            this.useProjectPaths = useProjectPaths;
            InitializeComponent();
            // Set after InitializeComponent, which would otherwise overwrite this title with
            // Processing.
            if (executer == ProcessImageExecuter.Peek)
            {
                this.Text = "Dry run";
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
            this.components = new Container();
            this.pbar = new ProgressBar();
            this.lblFilename = new Label();
            this.lblProgress = new Label();
            this.btnCancel = new Button();
            this.bw = new BackgroundWorker();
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
            // btnCancel
            // 
            this.btnCancel.Location = new Point(297, 61);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new Size(75, 23);
            this.btnCancel.TabIndex = 3;
            this.btnCancel.Text = "Cancel";
            this.btnCancel.UseVisualStyleBackColor = true;
            this.btnCancel.Click += new EventHandler(this.btnCancel_Click);
            // 
            // bw
            // 
            this.bw.WorkerReportsProgress = true;
            this.bw.WorkerSupportsCancellation = true;
            this.bw.DoWork += new DoWorkEventHandler(this.bw_DoWork);
            this.bw.ProgressChanged += new ProgressChangedEventHandler(this.bw_ProgressChanged);
            this.bw.RunWorkerCompleted += new RunWorkerCompletedEventHandler(this.bw_RunWorkerCompleted);
            // 
            // Processing
            // 
            this.ClientSize = new Size(384, 96);
            this.ControlBox = false;
            this.Controls.Add(this.lblFilename);
            this.Controls.Add(this.pbar);
            this.Controls.Add(this.lblProgress);
            this.Controls.Add(this.btnCancel);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.Name = "Processing";
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "Processing";
            this.Load += new EventHandler(this.Processing_Load);
            this.Shown += new EventHandler(this.Processing_Shown);
            this.ResumeLayout(false);
        }

        public LinkedList<MemImage> getList()
        {
            return this.list;
        }

        private void Processing_Load(object sender, EventArgs e)
        {
            // Mono takes a title bar's height off the client area of a dialog without a control
            // box, which cuts the button off; setting the size again once loaded restores it.
            this.ClientSize = new Size(384, 96);
        }

        /// <summary>
        /// Starting here rather than in the constructor means the worker runs only once the dialog
        /// is visible, so every progress report has a window to update.
        /// </summary>
        private void Processing_Shown(object sender, EventArgs e)
        {
            // The list is read here, on the UI thread; the worker only gets the images built from it.
            this.bw.RunWorkerAsync(new BWImageListClass(this.props, this.listSource, this.executer));
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            // Disabled so a second click cannot repeat the request. The worker checks for
            // cancellation only at the start of each image, so the current file is still finished.
            this.btnCancel.Enabled = false;
            this.lblProgress.Text = "Cancelling...";
            this.bw.CancelAsync();
        }

        /// <summary>
        /// Runs on the worker thread: touches no control, reports through ReportProgress.
        /// </summary>
        private void bw_DoWork(object sender, DoWorkEventArgs e)
        {
            BWImageListClass work = (BWImageListClass)e.Argument;
            MemImage[] images = work.getImages();
            int count = images.Length;
            // The Trial Edition processes only the first images of the list.
            if (this.isTrial && count > TRIAL_LIMIT)
            {
                count = TRIAL_LIMIT;
            }

            // With an empty list, count is 0 and the loop never runs, so the percentage below
            // never divides by zero.
            for (int i = 0; i < count; i++)
            {
                if (this.bw.CancellationPending)
                {
                    e.Cancel = true;
                    return;
                }
                MemImage mim = images[i];
                UserState state = new UserState();
                state.CurrentFile = Path.GetFileName(mim.Source);
                state.NotificationText = (i + 1) + "/" + count + " files";
                // This is the progress before the current file. With 4 files, i = 1 gives 25.0, so
                // the bar stays below 100 until the worker ends.
                state.PercentComplete = i * 100.0 / count;
                state.MemoryImage = mim;
                this.bw.ReportProgress((int)state.PercentComplete, state);

                // Output goes to the project destination when useProjectPaths is set; otherwise it
                // goes next to the source file.
                string folder = this.useProjectPaths ? this.destination : Path.GetDirectoryName(mim.Source);
                string newExt = ImageTransformer.DeterminNewFileExtention(work.getProperties(), Path.GetExtension(mim.Source));
                // The source's base name is joined to the extension chosen for the properties,
                // inside the folder picked above.
                string outputPath = FileIOHelper.GetUniqueFileName(folder, Path.GetFileNameWithoutExtension(mim.Source) + newExt);

                Image image = MemImage.LoadFromFileNoLock(mim.Source);
                ImageTransformer transformer = new ImageTransformer(work.getProperties(), image, mim.Source, outputPath, work.Executer, this.mode);
                Image result = transformer.Transform(image, outputPath, work.Executer);

                // Sizes are stored as strings and must be read before the Dispose calls below.
                mim.OldWidth = image.Width + "";
                mim.OldHeight = image.Height + "";
                mim.Width = result.Width + "";
                mim.Height = result.Height + "";
                // At most two decimals: 1920 by 1080 gives 1.777..., formatted as 1.78, and 800 by
                // 800 gives 1.
                mim.AspectRatio = ((double)result.Width / result.Height).ToString("0.##");
                mim.NameOnly = Path.GetFileName(outputPath);
                mim.Destination = outputPath;
                image.Dispose();
                result.Dispose();
                // Only images that reach this line appear in the result, so after a cancel or a
                // failure the list holds the files finished so far.
                this.list.AddLast(mim);
            }
        }

        private void bw_ProgressChanged(object sender, ProgressChangedEventArgs e)
        {
            UserState state = (UserState)e.UserState;
            // DoWork reports values from 0 to below 100, so this stays inside the bar's default
            // range.
            this.pbar.Value = e.ProgressPercentage;
            this.lblFilename.Text = state.CurrentFile;
            this.lblProgress.Text = state.NotificationText;
        }

        /// <summary>
        /// Closes with OK whether the batch ended, was cancelled or failed, so the caller lists the
        /// images done so far.
        /// </summary>
        private void bw_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            if (e.Error != null)
            {
                // The message is shown on the UI thread, and the dialog then closes as it does
                // after any other ending.
                MessageBox.Show(e.Error.Message);
            }
            this.pbar.Value = 100;
            // Setting DialogResult on a modal form closes it and makes ShowDialog return OK.
            this.DialogResult = DialogResult.OK;
        }
    }
}
