using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using MIA.Classes;
using MIA.Forms;
using MIA.Processes;
using Xunit;

namespace MIA.Tests
{
    /// <summary>
    /// The batch dialog as FrmMain.StartProcessing opens it, on a source list filled the way
    /// AddFileToBatch fills it.
    /// </summary>
    public class ProcessingTests
    {
        /// <summary>Three 40x20 pictures in a fresh folder, and a source list naming them.</summary>
        private static ListView Sources(string dir)
        {
            ListView list = new ListView();
            foreach (string name in new[] { "a", "b", "c" })
            {
                string path = Path.Combine(dir, name + ".bmp");
                using (Bitmap b = new Bitmap(40, 20))
                {
                    using (Graphics g = Graphics.FromImage(b)) { g.Clear(Color.Gray); }
                    b.Save(path, ImageFormat.Bmp);
                }
                ListViewItem item = new ListViewItem(name + ".bmp");
                item.SubItems.Add("20");
                item.SubItems.Add("40");
                item.SubItems.Add("");
                item.SubItems.Add(path);
                item.SubItems.Add("");
                list.Items.Add(item);
            }
            return list;
        }

        private static string NewDir()
        {
            // ImageTransformer encodes through a file beside the (redirected) settings folder.
            Directory.CreateDirectory(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData));
            string dir = Path.Combine(Path.GetTempPath(), "mia-proc-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(dir);
            return dir;
        }

        /// <summary>50% resize, then a quarter turn: a 40x20 source comes out 10x20.</summary>
        private static ImageProperties HalfAndTurned()
        {
            ImageProperties props = new ImageProperties();
            props.Resize = YesNo.Yes;
            props.ResizeBy = ResizeBy.Percentage;
            props.ResizePercentage = 50;
            props.ArrangeRotate = RotateImage.Clockwise90deg;
            return props;
        }

        private static List<MemImage> Run(ProcessImageExecuter ex, string src, string dest, bool isTrial, bool useProjectPaths)
        {
            List<MemImage> result = null;
            Ui.Run(() =>
            {
                Processing p = new Processing(HalfAndTurned(), Sources(src), ex, Mode.Final, dest, isTrial, useProjectPaths);
                // An error shows a message box: answer it so the test fails instead of hanging.
                bool error = false;
                Assert.Equal(DialogResult.OK, Ui.WithModals(f => f != p && (error = Ui.Press(f, "OK")), () => p.ShowDialog()));
                Assert.False(error);
                result = p.getList().ToList();
                p.Dispose();
            });
            return result;
        }

        [Fact]
        public void DryRunListsTheTrialsTwoPlannedOutputsAndWritesNothing()
        {
            string src = NewDir();
            List<MemImage> list = Run(ProcessImageExecuter.Peek, src, "", true, false);

            Assert.Equal(2, list.Count);
            Assert.Equal(new[] { "a", "b" }, list.Select(m => m.NameOnly.Substring(0, 1)));
            Assert.All(list, m =>
            {
                Assert.Equal(".Jpg", Path.GetExtension(m.NameOnly));
                Assert.Equal("10", m.Width);
                Assert.Equal("20", m.Height);
                Assert.Equal("0.5", m.AspectRatio);
                Assert.Equal(Path.Combine(src, m.NameOnly), m.Destination);
            });
            Assert.Equal(3, Directory.GetFiles(src).Length);
        }

        [Fact]
        public void FinalRunWritesTransformedFilesBesideTheSourceOrInTheProjectDestination()
        {
            // Trial, beside the source: only the first two pictures are written.
            string src = NewDir();
            List<MemImage> list = Run(ProcessImageExecuter.Final, src, "", true, false);
            Assert.Equal(2, list.Count);
            Assert.Equal(5, Directory.GetFiles(src).Length);
            foreach (MemImage m in list)
            {
                Assert.Equal(src, Path.GetDirectoryName(m.Destination));
                using (Image written = Image.FromFile(m.Destination))
                {
                    Assert.Equal(new Size(10, 20), written.Size);
                    Assert.Equal(ImageFormat.Jpeg, written.RawFormat);
                }
            }

            // Full edition with project paths: all three land in the destination, none beside the source.
            src = NewDir();
            string dest = NewDir();
            list = Run(ProcessImageExecuter.Final, src, dest, false, true);
            Assert.Equal(3, list.Count);
            Assert.Equal(3, Directory.GetFiles(src).Length);
            Assert.Equal(list.Select(m => m.Destination).OrderBy(s => s), Directory.GetFiles(dest).OrderBy(s => s));
        }

        [Fact]
        public void CancelStopsTheBatchAndTheDialogStillReturnsOk()
        {
            string src = NewDir();
            List<MemImage> list = null;
            Ui.Run(() =>
            {
                // Thirty rows (the three pictures ten times over), so the batch is still running
                // when Cancel is pressed.
                ListView sources = Sources(src);
                for (int i = 0; i < 27; i++) { sources.Items.Add((ListViewItem)sources.Items[i].Clone()); }
                Processing p = new Processing(HalfAndTurned(), sources, ProcessImageExecuter.Final, Mode.Final, "", false, false);
                p.Shown += (s, e) => Ui.Field<Button>(p, "btnCancel").PerformClick();
                Assert.Equal(DialogResult.OK, p.ShowDialog());
                list = p.getList().ToList();
            });
            Assert.InRange(list.Count, 0, 29);
            Assert.All(list, m => Assert.True(File.Exists(m.Destination)));
        }

        [Fact]
        public void ImportWindowsButtonCancelsWhileImportingAndClosesWhenDone()
        {
            Ui.Run(() =>
            {
                ImportingImages ii = new ImportingImages();
                ii.Show();
                ii.btnDone.Text = "Cancel";
                ii.btnDone.PerformClick();
                Assert.True(ii.cancel_pending);
                Assert.True(ii.Visible);
                ii.btnDone.Text = "Done";
                ii.btnDone.PerformClick();
                Assert.True(ii.IsDisposed);
            });
        }
    }
}
