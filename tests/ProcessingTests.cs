/*
 * Drives the main window's batch menu handlers and folder import through the Ui helpers, answers
 * their message boxes, and checks both the files written to disk and the rows shown in listDest.
 * MainWithThree gives most tests the same start: a window holding three grey pictures, with 50%
 * resize and sepia set on its shared properties. Menu calls a handler and collects the message box
 * texts in the order they appeared, and Shown then matches them by prefix. Each test makes its own
 * temp folder and runs its body inside Ui.Run. The cancel tests press Cancel from a timer or a
 * Shown event while the work is still going.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using MIA.Classes;
using MIA.Forms;
using MIA.Other;
using MIA.Processes;
using Xunit;

namespace MIA.Tests
{
    /// <summary>
    /// Dry run and Transform all as the main window runs them (StartProcessing and its Processing
    /// dialog), and the import of a folder with its ImportingImages window.
    /// </summary>
    public class ProcessingTests
    {
        /// <summary>
        /// Message box prefixes. Shown compares with StartsWith, so only these opening words must
        /// match.
        /// </summary>
        private const string FREE = "On the free version, the MAXIMUM";
        private const string SURE = "Are you sure you want to perform this action?";
        private const string DEST = "You must enter a destination path";

        private static string NewDir()
        {
            // A new GUID-named folder under the temp path keeps each test's files apart, so the
            // file counts checked later see only that test's pictures.
            string dir = Path.Combine(Path.GetTempPath(), "mia-proc-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(dir);
            return dir;
        }

        /// <summary>Grey 40x20 pictures p00.png, p01.png, ... in dir.</summary>
        private static string[] Greys(string dir, int count)
        {
            string[] paths = new string[count];
            for (int i = 0; i < count; i++)
            {
                // The "00" format gives two-digit names, so p00 to p19 sort in the order they were
                // created.
                paths[i] = Path.Combine(dir, "p" + i.ToString("00") + ".png");
                using (Bitmap b = new Bitmap(40, 20))
                {
                    // A flat grey has equal R, G and B, so any tint or brightness change shows up
                    // plainly in a single pixel.
                    using (Graphics g = Graphics.FromImage(b)) { g.Clear(Color.Gray); }
                    b.Save(paths[i], ImageFormat.Png);
                }
            }
            return paths;
        }

        /// <summary>
        /// The main window (trial box answered) with three grey pictures added through its own
        /// AddFileToBatch, and 50% resize with sepia set on its properties.
        /// </summary>
        private static FrmMain MainWithThree(string src)
        {
            // The constructor raises the trial box as a modal, which is answered by pressing OK.
            FrmMain frm = Ui.WithModals(f => Ui.Press(f, "OK"), () => new FrmMain(new string[0]));
            frm.Show();
            foreach (string p in Greys(src, 3)) { Ui.Call(frm, "AddFileToBatch", new FileInfo(p)); }
            // This is the window's own properties object, so the values set below apply to the
            // window's later runs.
            ImageProperties props = Ui.Field<ImageProperties>(frm, "imageObject");
            props.Resize = YesNo.Yes;
            props.ResizeBy = ResizeBy.Percentage;
            // 50% of 40x20 gives 20x10, the size the dry-run rows and written files are checked
            // against.
            props.ResizePercentage = 50;
            props.Effect = ImageEffect.Sepia;
            return frm;
        }

        /// <summary>
        /// Calls a menu handler, answering each message box with Yes or OK; returns the texts of
        /// the message boxes in the order they showed.
        /// </summary>
        private static List<string> Menu(FrmMain frm, string handler)
        {
            List<string> shown = new List<string>();
            Ui.WithModals(f =>
            {
                // Only message boxes are recorded and answered; returning false for any other form
                // leaves that form alone.
                if (f.GetType().Name != "MessageBoxForm") { return false; }
                shown.Add(Ui.Field<string>(f, "msgbox_text"));
                // Yes is tried first so that confirmation boxes go ahead; a box with only an OK
                // button falls through to the second press.
                return Ui.Press(f, "Yes") || Ui.Press(f, "OK");
            }, () => Ui.Call(frm, handler, new object(), EventArgs.Empty));
            return shown;
        }

        private static void Shown(List<string> shown, params string[] starts)
        {
            // The count is checked first, so an extra or missing box fails even when the listed
            // prefixes match.
            Assert.Equal(starts.Length, shown.Count);
            for (int i = 0; i < starts.Length; i++) { Assert.StartsWith(starts[i], shown[i]); }
        }

        private static string[] Row(ListViewItem item)
        {
            // Flattens a row's subitems into their texts; the tests read index 4 as the full
            // output path.
            return item.SubItems.Cast<ListViewItem.ListViewSubItem>().Select(s => s.Text).ToArray();
        }

        [Fact]
        public void DryRunPlansTheTrialsTwoAndTransformAllWritesThemWithTheProperties()
        {
            Ui.Run(() =>
            {
                string src = NewDir();
                FrmMain frm = MainWithThree(src);
                ListView dest = Ui.Field<ListView>(frm, "listDest");

                // The dry run shows only the free-version notice and writes nothing: the source
                // still holds three files, and only two of the three pictures are planned.
                Shown(Menu(frm, "menuImagesDryRun_Click"), FREE);
                Assert.Equal(3, Directory.GetFiles(src).Length);
                Assert.Equal(2, dest.Items.Count);
                string[][] planned = dest.Items.Cast<ListViewItem>().Select(Row).ToArray();
                // Each row shows the name with a .Jpg extension, then 20 and 10 from 50% of 40x20,
                // and a path in the source folder, because no project destination is in use.
                Assert.Equal(new[] { "p00.Jpg", "20", "10", "2", Path.Combine(src, "p00.Jpg") }, planned[0]);
                Assert.Equal(new[] { "p01.Jpg", "20", "10", "2", Path.Combine(src, "p01.Jpg") }, planned[1]);

                // Transform all asks for confirmation and then shows the same notice. It writes
                // two files beside the three sources, five in all, and appends two rows after the
                // dry run's two.
                Shown(Menu(frm, "menuImagesTransformAllImages_Click"), SURE, FREE);
                Assert.Equal(5, Directory.GetFiles(src).Length);
                Assert.Equal(4, dest.Items.Count);
                for (int i = 0; i < 2; i++)
                {
                    // Rows 2 and 3 must match the dry-run plan exactly.
                    Assert.Equal(planned[i], Row(dest.Items[2 + i]));
                    using (Bitmap written = new Bitmap(planned[i][4]))
                    {
                        Assert.Equal(new Size(20, 10), written.Size);
                        Color c = written.GetPixel(10, 5);
                        // Sepia on a flat grey must give red above green above blue.
                        Assert.True(c.R > c.G && c.G > c.B, "sepia tint, got " + c);
                    }
                }

                // Selecting a result shows the written file.
                dest.Items[3].Focused = true;
                // Selecting the row makes the window load that file into picOR; the size and
                // centre pixel show it is the written file.
                dest.Items[3].Selected = true;
                Bitmap shownImage = (Bitmap)Ui.Field<MIA.UserControls.ScrollablePictureBox>(frm, "picOR").Image;
                using (Bitmap written = new Bitmap(planned[1][4]))
                {
                    Assert.Equal(written.Size, shownImage.Size);
                    Assert.Equal(written.GetPixel(10, 5), shownImage.GetPixel(10, 5));
                }
                frm.Close();
            });
        }

        [Fact]
        public void EveryImageOfABatchGetsTheRequestedSizeTurnAndContrast()
        {
            Ui.Run(() =>
            {
                string src = NewDir();
                FrmMain frm = MainWithThree(src);
                ImageProperties props = Ui.Field<ImageProperties>(frm, "imageObject");
                // Width mode without keeping the aspect ratio asks for exactly 30x16 before the
                // turn.
                props.ResizeBy = ResizeBy.Width; props.ResizeAndKeepAspectRatio = YesNo.No; props.Width = 30; props.Height = 16;
                props.ArrangeRotate = RotateImage.Clockwise90deg; props.Effect = ImageEffect.Normal;
                // A brightness of 100 and a contrast of 1000 push the mid grey close to white.
                props.Brighten = YesNo.Yes; props.BrightenValue = 100; props.ContrastAdjustment = YesNo.Yes; props.ContrastValue = 1000;

                Shown(Menu(frm, "menuImagesTransformAllImages_Click"), SURE, FREE);
                Assert.Equal(2, Ui.Field<ListView>(frm, "listDest").Items.Count);
                foreach (ListViewItem row in Ui.Field<ListView>(frm, "listDest").Items)
                {
                    using (Bitmap written = new Bitmap(row.SubItems[4].Text))
                    {
                        // The clockwise quarter turn swaps 30x16 into 16x30; (8,15) is near the
                        // centre.
                        Assert.Equal(new Size(16, 30), written.Size);
                        Assert.True(written.GetPixel(8, 15).R > 240, "brightened grey with contrast, got " + written.GetPixel(8, 15));
                    }
                }
                // The run must not change the properties: width and height stay 30 and 16 even
                // though the output is turned.
                Assert.Equal(new[] { 30, 16 }, new[] { props.Width, props.Height });
                frm.Close();
            });
        }

        [Fact]
        public void WithProjectPathsTheFilesLandInTheDestinationAndNoDestinationRunsNothing()
        {
            Ui.Run(() =>
            {
                // UseProjectPaths is a shared setting, so it is restored in finally for later
                // tests.
                bool oldUse = AppSettings.Default.UseProjectPaths;
                string src = NewDir(), dst = NewDir();
                FrmMain frm = MainWithThree(src);
                ListView dest = Ui.Field<ListView>(frm, "listDest");
                ProjectSettings ps = Ui.Field<ProjectSettings>(frm, "ps");
                try
                {
                    AppSettings.Default.UseProjectPaths = true;
                    ps.Source = src;
                    ps.Destination = "";
                    // With project paths on and an empty destination, a third box asks for a
                    // destination, and nothing is written or listed.
                    Shown(Menu(frm, "menuImagesTransformAllImages_Click"), SURE, FREE, DEST);
                    Assert.Empty(dest.Items);
                    Assert.Equal(3, Directory.GetFiles(src).Length);

                    ps.Destination = dst;
                    Shown(Menu(frm, "menuImagesTransformAllImages_Click"), SURE, FREE);
                    Assert.Equal(3, Directory.GetFiles(src).Length);
                    // Once a destination is set, the outputs go only to dst, and the row paths
                    // name exactly those files.
                    Assert.Equal(new[] { Path.Combine(dst, "p00.Jpg"), Path.Combine(dst, "p01.Jpg") },
                        Directory.GetFiles(dst).OrderBy(s => s));
                    Assert.Equal(Directory.GetFiles(dst).OrderBy(s => s), dest.Items.Cast<ListViewItem>().Select(i => i.SubItems[4].Text).OrderBy(s => s));
                }
                finally
                {
                    AppSettings.Default.UseProjectPaths = oldUse;
                    frm.Close();
                }
            });
        }

        [Fact]
        public void CancelDuringAFolderImportKeepsTheFilesAddedSoFar()
        {
            Ui.Run(() =>
            {
                string src = NewDir();
                // Twenty pictures give the import enough work for the timer to catch it partway
                // through.
                string[] all = Greys(src, 20);
                FrmMain frm = Ui.WithModals(f => Ui.Press(f, "OK"), () => new FrmMain(new string[0]));
                frm.Show();
                ImportingImages seen = null;
                Timer timer = new Timer();
                timer.Interval = 1;
                // Ticks run only while messages are pumped during the import. The first
                // ImportingImages window whose button reads Cancel is clicked once, and seen keeps
                // it from being clicked again.
                timer.Tick += (s, e) =>
                {
                    foreach (Form f in Application.OpenForms)
                    {
                        ImportingImages ii = f as ImportingImages;
                        if (ii != null && ii.btnDone.Text == "Cancel" && seen == null)
                        {
                            seen = ii;
                            ii.btnDone.PerformClick();
                            break;
                        }
                    }
                };
                timer.Start();
                Ui.Call(frm, "ImportFromSpecificDir", new DirectoryInfo(src));
                // Stopped straight away so that no tick fires after the import has returned.
                timer.Stop();

                Assert.NotNull(seen);
                Assert.True(seen.IsDisposed);
                ListView list = Ui.Field<ListView>(frm, "listSource");
                // The cancel kept at least one file but not all of them, and every row's path is
                // one of the pictures created above.
                Assert.InRange(list.Items.Count, 1, all.Length - 1);
                Assert.All(list.Items.Cast<ListViewItem>(), i => Assert.Contains(i.SubItems[4].Text, all));
                frm.Close();
            });
        }

        [Fact]
        public void CancelStopsTheBatchAndTheDialogStillReturnsOk()
        {
            // Processing's own Cancel button: the main window's trial runs end too soon to press it.
            string src = NewDir();
            // Filled inside Ui.Run and checked after it returns.
            List<MemImage> list = null;
            Ui.Run(() =>
            {
                ListView sources = new ListView();
                foreach (string p in Greys(src, 30))
                {
                    // The path goes at index 4, the column Processing's rows are read from in the
                    // main window's tests.
                    sources.Items.Add(new ListViewItem(new[] { Path.GetFileName(p), "20", "40", "", p, "" }));
                }
                Processing p2 = new Processing(new ImageProperties(), sources, ProcessImageExecuter.Final, Mode.Final, "", false, false);
                // Cancel is pressed as soon as the dialog appears, well before all 30 pictures are
                // done.
                p2.Shown += (s, e) => Ui.Field<Button>(p2, "btnCancel").PerformClick();
                Assert.Equal(DialogResult.OK, p2.ShowDialog());
                list = p2.getList().ToList();
            });
            // Fewer than 30 pictures were written, and every image returned by the dialog has its
            // destination file on disk.
            Assert.InRange(list.Count, 0, 29);
            Assert.All(list, m => Assert.True(File.Exists(m.Destination)));
        }
    }
}
