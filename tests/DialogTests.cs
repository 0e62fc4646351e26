/*
 * Exercises the main window's Options, About, Registration and PositionEditor dialogs and its
 * watermark-image menus end to end, asserting on the window's controls and on the persisted
 * settings. Each test builds a fresh FrmMain through NewMain and opens a dialog through the same
 * handler a menu or button uses. While that handler runs, Drive fills in and closes every dialog
 * of the expected type. Tests that change AppSettings.Default or UserDetails.Default copy the old
 * values first and write them back in a finally block, because Save persists them for later runs.
 * Temporary folders and images come from TempDir and MakeImage.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Windows.Forms;
using MIA.Classes;
using MIA.Forms;
using MIA.Other;
using Xunit;

namespace MIA.Tests
{
    /// <summary>
    /// The Options, About, Registration and PositionEditor dialogs, each driven from the main
    /// window the way its menu or button opens it.
    /// </summary>
    public class DialogTests
    {
        private static FrmMain NewMain()
        {
            // Construction runs inside Ui.WithModals with a callback that presses "OK" on each
            // form it is handed, and the constructor gets an empty argument array.
            FrmMain frm = Ui.WithModals(f => Ui.Press(f, "OK"), () => new FrmMain(new string[0]));
            // The window is shown before it is returned, so every test acts on a visible main
            // form.
            frm.Show();
            return frm;
        }

        /// <summary>
        /// Runs body; each dialog of type T it opens is filled by fill (once) and closed by its
        /// button field named button. Returns how many such dialogs opened.
        /// </summary>
        private static int Drive<T>(Action<T> fill, string button, Action body) where T : Form
        {
            // Add returns false for a form already in the set. Fill and the click therefore run
            // once per dialog instance even if the callback sees the same form again, and Count is
            // the number of distinct dialogs.
            HashSet<Form> seen = new HashSet<Form>();
            Ui.WithModals(f =>
            {
                T d = f as T;
                // Forms of any other type get false and are left untouched.
                if (d == null) { return false; }
                if (seen.Add(d))
                {
                    fill(d);
                    // The button is found as a field of the dialog, not by its caption, so callers
                    // name btnOK or btnCancel directly.
                    Ui.Field<Button>(d, button).PerformClick();
                }
                return true;
            }, () => { body(); return 0; });
            return seen.Count;
        }

        /// <summary>
        /// Shorthand for Ui.Field, used for the many private controls the tests read and set.
        /// </summary>
        private static T F<T>(object o, string name) { return Ui.Field<T>(o, name); }

        private static string TempDir()
        {
            // The "N" format gives 32 hex digits without hyphens, so each call gets a new folder
            // name; the folders are left in place after the test.
            string dir = Path.Combine(Path.GetTempPath(), "mia-dlg-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(dir);
            return dir;
        }

        /// <summary>
        /// Writes a size x size PNG filled with one colour and returns its full path, disposing the
        /// Graphics and Bitmap once saved.
        /// </summary>
        private static string MakeImage(string dir, string name, int size, Color color)
        {
            string path = Path.Combine(dir, name);
            using (Bitmap b = new Bitmap(size, size))
            {
                using (Graphics g = Graphics.FromImage(b)) { g.Clear(color); }
                b.Save(path, ImageFormat.Png);
            }
            return path;
        }

        /// <summary>
        /// Walks the control tree depth first, yielding each child before its own descendants; the
        /// starting control itself is not yielded.
        /// </summary>
        private static IEnumerable<Control> All(Control c)
        {
            foreach (Control x in c.Controls)
            {
                yield return x;
                foreach (Control y in All(x)) { yield return y; }
            }
        }

        /// <summary>Answers Mono's open file dialog with a full path typed as the file name.</summary>
        private static bool ChooseFile(Form f, string path)
        {
            // Each match overwrites name, so the last drop-down-style combo box in the tree is
            // taken as the file-name field.
            ComboBox name = null;
            foreach (Control c in All(f))
            {
                if (c is ComboBox && ((ComboBox)c).DropDownStyle == ComboBoxStyle.DropDown) { name = (ComboBox)c; }
            }
            // False means this form offered no field to type into, so it was not answered.
            if (name == null) { return false; }
            name.Text = path;
            foreach (Control c in All(f))
            {
                // Ampersands mark mnemonic keys in captions and are stripped, so "&Open" matches;
                // the first matching button is clicked and true is returned.
                if (c is Button && c.Text.Replace("&", "") == "Open") { ((Button)c).PerformClick(); return true; }
            }
            return false;
        }

        private static void Call(FrmMain frm, string handler)
        {
            // The handlers take a sender and EventArgs, so a plain object is passed as sender
            // together with EventArgs.Empty.
            Ui.Call(frm, handler, new object(), EventArgs.Empty);
        }

        [Fact]
        public void ProjectFoldersInOptionsClearTheWarningFeedImportAndSurviveARestart()
        {
            Ui.Run(() =>
            {
                AppSettings s = AppSettings.Default;
                // The old values are kept so the finally block can write them back after the
                // test's own values have been saved.
                string oldSource = s.LastSource, oldDest = s.LastDestination;
                bool oldUse = s.UseProjectPaths;
                string src = TempDir(), dst = TempDir();
                MakeImage(src, "a.png", 10, Color.Blue);
                MakeImage(src, "b.png", 10, Color.Blue);
                FrmMain frm = null;
                try
                {
                    // Empty project folders are saved first, so the new window starts with the
                    // project-paths warning in its message list.
                    s.LastSource = ""; s.LastDestination = ""; s.Save();
                    frm = NewMain();
                    // The same ToolStripMenuItem instance is checked for membership in the
                    // drop-down before and after each change.
                    ToolStripDropDownButton msgs = F<ToolStripDropDownButton>(frm, "cboMsgList");
                    ToolStripMenuItem warning = F<ToolStripMenuItem>(frm, "projectPathsNotSetUpWarning");
                    Assert.True(msgs.DropDownItems.Contains(warning));

                    // Records the tab Options opened on: 0 when reached from the Tools > Project
                    // Folders command, 1 from the warning item further down.
                    int tab = -1;
                    Drive<OptionsForm>(d =>
                    {
                        tab = F<TabControl>(d, "tabOptions").SelectedIndex;
                        F<TextBox>(d, "txtSource").Text = src;
                        F<TextBox>(d, "txtDestination").Text = dst;
                        F<CheckBox>(d, "chkUseProjectPaths").Checked = true;
                    }, "btnOK", () => Call(frm, "menuToolsProjectFolders_Click"));
                    Assert.Equal(0, tab);
                    // Saving both folders with project paths turned on removes the warning item
                    // from the message drop-down.
                    Assert.False(msgs.DropDownItems.Contains(warning));

                    // Images > Import reads the project source folder.
                    Call(frm, "menuImagesImport_Click");
                    ListView list = F<ListView>(frm, "listSource");
                    Assert.Equal(2, list.Items.Count);
                    // Sub-item 4 of each row holds the file's full path, so its directory must be
                    // the source folder just chosen.
                    Assert.Equal(src, Path.GetDirectoryName(list.Items[0].SubItems[4].Text));

                    // A restart reads the saved file again.
                    s.Reload();
                    Assert.Equal(src, s.LastSource);
                    Assert.Equal(dst, s.LastDestination);
                    Assert.True(s.UseProjectPaths);

                    // Emptying the destination through the plain Options command brings the
                    // warning back.
                    Drive<OptionsForm>(d => F<TextBox>(d, "txtDestination").Text = "", "btnOK",
                        () => Ui.Call(frm, "showOptions"));
                    Assert.True(msgs.DropDownItems.Contains(warning));

                    // The warning item opens Options on the folders tab; Cancel changes nothing.
                    int opened = Drive<OptionsForm>(d =>
                    {
                        tab = F<TabControl>(d, "tabOptions").SelectedIndex;
                        F<TextBox>(d, "txtDestination").Text = dst;
                    }, "btnCancel", () => warning.PerformClick());
                    // Opened counts distinct dialogs, so 1 shows that the warning item opened a
                    // single Options window.
                    Assert.Equal(1, opened);
                    Assert.Equal(1, tab);
                    Assert.Equal("", s.LastDestination);
                    Assert.True(msgs.DropDownItems.Contains(warning));
                }
                finally
                {
                    // If NewMain throws, frm is still null, hence the check before Dispose.
                    if (frm != null) { frm.Dispose(); }
                    s.LastSource = oldSource; s.LastDestination = oldDest; s.UseProjectPaths = oldUse; s.Save();
                }
            });
        }

        [Fact]
        public void GeneralOptionsReachPreScanAndTheCopyrightThemes()
        {
            Ui.Run(() =>
            {
                AppSettings s = AppSettings.Default;
                bool oldScan = s.EnableFilePreScan;
                string oldName = s.BusinessName;
                string dir = TempDir();
                string pic = MakeImage(dir, "p.png", 30, Color.Blue);
                FrmMain frm = NewMain();
                try
                {
                    Drive<OptionsForm>(d =>
                    {
                        // Pre-scan is turned off and a business name is entered, then OK saves
                        // both before any file is added.
                        F<CheckBox>(d, "chkPreScan").Checked = false;
                        F<TextBox>(d, "txtBusinessName").Text = "Acme Photo Pty";
                    }, "btnOK", () => Ui.Call(frm, "showOptions"));

                    Ui.Call(frm, "AddFileToBatch", new FileInfo(pic));
                    ListViewItem item = F<ListView>(frm, "listSource").Items[0];
                    // With pre-scan off, sub-items 1 and 2 of the new row hold "0".
                    Assert.Equal("0", item.SubItems[1].Text);
                    Assert.Equal("0", item.SubItems[2].Text);

                    // The CorprateCopy theme must build the watermark text from the saved business
                    // name.
                    Ui.Call(frm, "SetTheme", ImageTheme.CorprateCopy);
                    Assert.Contains("Acme Photo Pty", F<ImageProperties>(frm, "imageObject").WatermarkText);

                    // Cancel keeps the saved values.
                    Drive<OptionsForm>(d => F<TextBox>(d, "txtBusinessName").Text = "Other", "btnCancel",
                        () => Ui.Call(frm, "showOptions"));
                    // The edited name was cancelled, so the saved name is still the one from the
                    // first dialog.
                    Assert.Equal("Acme Photo Pty", s.BusinessName);
                }
                finally
                {
                    frm.Dispose();
                    s.EnableFilePreScan = oldScan; s.BusinessName = oldName; s.Save();
                }
            });
        }

        [Fact]
        public void AboutShowsTheVersion()
        {
            Ui.Run(() =>
            {
                ApplicationVersion av = new ApplicationVersion();
                FrmMain frm = NewMain();
                // The label texts are captured inside fill while the dialog is open, joined with
                // "|", and each ApplicationVersion part is then checked with Contains after the
                // window is disposed.
                string text = null;
                try
                {
                    int opened = Drive<About>(d =>
                    {
                        text = F<Label>(d, "lblName").Text + "|" + F<Label>(d, "lblVersion").Text + "|"
                            + F<Label>(d, "lblBuild").Text + "|" + F<Label>(d, "lblReleaseTitle").Text;
                    }, "btnOK", () => Call(frm, "aboutToolStripMenuItem_Click"));
                    // The About command must open exactly one dialog.
                    Assert.Equal(1, opened);
                }
                finally
                {
                    frm.Dispose();
                }
                Assert.Contains(av.ApplicationNameOnly, text);
                Assert.Contains(av.Version, text);
                Assert.Contains(av.Build, text);
                Assert.Contains(av.ReleaseTitle, text);
            });
        }

        [Fact]
        public void PositionEditorMovesThePreviewWatermarkAndCancelKeepsIt()
        {
            Ui.Run(() =>
            {
                string dir = TempDir();
                string pic = MakeImage(dir, "white.png", 200, Color.White);
                string mark = MakeImage(dir, "red.png", 40, Color.Red);
                FrmMain frm = NewMain();
                try
                {
                    ImageProperties props = F<ImageProperties>(frm, "imageObject");
                    // The mark starts opaque at its normal size in the Right/Bottom position, the
                    // corner opposite to where the test moves it.
                    props.AddWatermarkImage = YesNo.Yes;
                    props.WatermarkImage = mark;
                    props.WatermarkImageTransparent = YesNo.No;
                    props.WatermarkImageSize = WatermarkImageSizeMode.Normal;
                    props.WatermarkImageXPos = LeftCenterRight.Right;
                    props.WatermarkImageYPos = TopCenterBottom.Bottom;
                    Ui.Call(frm, "AddFileToBatch", new FileInfo(pic));
                    ListViewItem item = F<ListView>(frm, "listSource").Items[0];
                    item.Focused = true;
                    item.Selected = true;

                    bool preselected = false;
                    Drive<PositionEditor>(d =>
                    {
                        RadioButton[,] cells = F<RadioButton[,]>(d, "positions");
                        // Cell [2,2] must start checked to match Right/Bottom; checking [0,0] and
                        // pressing OK then gives Left/Top.
                        preselected = cells[2, 2].Checked;
                        cells[0, 0].Checked = true;
                    }, "btnOK", () => Call(frm, "toolbarPosition_Click"));
                    Assert.True(preselected);
                    Assert.Equal(LeftCenterRight.Left, props.WatermarkImageXPos);
                    Assert.Equal(TopCenterBottom.Top, props.WatermarkImageYPos);

                    // A copy of the preview is sampled. (30,30) lies inside the 40-pixel red mark
                    // now at the top left, and (170,170), near where the mark stood before, must
                    // read white again.
                    Bitmap shown = new Bitmap(F<MIA.UserControls.ScrollablePictureBox>(frm, "picOR").Image);
                    Color topLeft = shown.GetPixel(30, 30), bottomRight = shown.GetPixel(170, 170);
                    Assert.True(topLeft.R > 180 && topLeft.G < 100 && topLeft.B < 100, topLeft.ToString());
                    Assert.True(bottomRight.G > 200 && bottomRight.B > 200, bottomRight.ToString());

                    // Checking the centre cell [1,1] and then cancelling must leave the Left/Top
                    // position from the first edit.
                    Drive<PositionEditor>(d => F<RadioButton[,]>(d, "positions")[1, 1].Checked = true,
                        "btnCancel", () => Call(frm, "toolbarPosition_Click"));
                    Assert.Equal(LeftCenterRight.Left, props.WatermarkImageXPos);
                    Assert.Equal(TopCenterBottom.Top, props.WatermarkImageYPos);
                }
                finally
                {
                    frm.Dispose();
                }
            });
        }

        [Fact]
        public void WatermarkImageFromFileAndOverlayMenuSetItAndClearRemovesIt()
        {
            Ui.Run(() =>
            {
                // Files in the Overlays folder under application data appear as entries in the
                // template-image menu, found below by file name; the test file is deleted in
                // finally.
                string overlays = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData), "Overlays");
                Directory.CreateDirectory(overlays);
                string mark = MakeImage(overlays, "dialogtest-mark.png", 20, Color.Red);
                string file = MakeImage(TempDir(), "file.png", 20, Color.Red);
                FrmMain frm = NewMain();
                try
                {
                    ImageProperties props = F<ImageProperties>(frm, "imageObject");
                    // Every modal form opened by the handler is offered to ChooseFile, which types
                    // the file's full path and clicks Open.
                    Ui.WithModals(f => ChooseFile(f, file), () => { Call(frm, "menuImagesWatermarkImagesFromFile_Click"); return 0; });
                    Assert.Equal(file, props.WatermarkImage);

                    ToolStripItem entry = null;
                    // Entries are matched by their text, which is the overlay's file name.
                    foreach (ToolStripItem i in F<ToolStripMenuItem>(frm, "viewTemplateImageToolStripMenuItem").DropDownItems)
                    {
                        if (i.Text == "dialogtest-mark.png") { entry = i; }
                    }
                    Assert.NotNull(entry);
                    entry.PerformClick();
                    Assert.Equal(YesNo.Yes, props.AddWatermarkImage);
                    // GetFullPath normalises both sides, so two spellings of the same path compare
                    // equal.
                    Assert.Equal(Path.GetFullPath(mark), Path.GetFullPath(props.WatermarkImage));

                    Call(frm, "clearToolStripMenuItem_Click");
                    // Clearing leaves an empty string as the watermark path.
                    Assert.Equal("", props.WatermarkImage);
                }
                finally
                {
                    frm.Dispose();
                    File.Delete(mark);
                }
            });
        }

        [Fact]
        public void SavedRegistrationStaysTrialAndIsShownAgain()
        {
            Ui.Run(() =>
            {
                UserDetails u = UserDetails.Default;
                string oldEmail = u.Email, oldCountry = u.Country, oldCode = u.Code;
                FrmMain frm = NewMain();
                try
                {
                    // A new window starts as the trial edition, with the licence-registration item
                    // in the message list.
                    Assert.EndsWith("Trial Edition", frm.Text);
                    Assert.True(F<ToolStripDropDownButton>(frm, "cboMsgList").DropDownItems.Contains(F<ToolStripMenuItem>(frm, "licRegMenuItem")));

                    int opened = Drive<Registration>(d =>
                    {
                        F<TextBox>(d, "txtEmail").Text = "user@example.com";
                        F<TextBox>(d, "txtCountry").Text = "Australia";
                        // A 32-character code that CheckActivation rejects, so saving it must not
                        // change the edition.
                        F<TextBox>(d, "txtCode").Text = "0123456789abcdef0123456789abcdef";
                    }, "btnOK", () => Ui.Call(frm, "RunActivationWindow"));
                    Assert.Equal(1, opened);
                    u.Reload();
                    Assert.Equal("user@example.com", u.Email);
                    Assert.Equal("Australia", u.Country);
                    Assert.Equal("0123456789abcdef0123456789abcdef", u.Code);
                    // The boxed bool returned by CheckActivation must be false for the saved
                    // details.
                    Assert.False((bool)Ui.Call(frm, "CheckActivation"));
                }
                finally
                {
                    frm.Dispose();
                }

                // After a restart: still the trial, and the window shows the saved values again.
                frm = NewMain();
                string shown = null;
                try
                {
                    Assert.EndsWith("Trial Edition", frm.Text);
                    Drive<Registration>(d =>
                    {
                        shown = F<TextBox>(d, "txtEmail").Text + "|" + F<TextBox>(d, "txtCountry").Text + "|" + F<TextBox>(d, "txtCode").Text;
                    }, "btnCancel", () => Call(frm, "activateSoftwareToolStripMenuItem_Click"));
                    Assert.Equal("user@example.com|Australia|0123456789abcdef0123456789abcdef", shown);
                }
                finally
                {
                    frm.Dispose();
                    // Restores and saves the previous user details, so later runs start from them.
                    u.Email = oldEmail; u.Country = oldCountry; u.Code = oldCode; u.Save();
                }
            });
        }
    }
}
