/*
 * These xUnit tests drive the main window FrmMain the way a user would. They open it, click its
 * menu, toolbar and context-menu items, answer its modal dialogs, and read its private controls by
 * field name to check list rows, preview sizes, pane states and saved project files. Each test
 * builds a fresh folder of pictures with Pictures, does its window work inside a Ui.Run callback,
 * and closes the window before that callback ends. Tests that change AppSettings.Default read the
 * old values first and write them back afterwards, so later tests start from the same settings.
 * The helpers F, G, Click and Advanced look up designer fields by name, so renaming a field breaks
 * every test that uses it.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Imaging;
using System.Drawing.Printing;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using System.Xml;
using MIA.Classes;
using MIA.Other;
using MIA.UserControls;
using Xunit;

namespace MIA.Tests
{
    /// <summary>The main window, as a user drives it through its menus, toolbar and panes.</summary>
    public class MainWindowTests
    {
        /// <summary>
        /// Walks the control tree depth first, yielding each child before its own descendants, so a
        /// search over the result also finds controls nested inside panels of a dialog. The root
        /// itself is never yielded, and a control with no children yields nothing.
        /// </summary>
        private static IEnumerable<Control> All(Control c)
        {
            foreach (Control x in c.Controls)
            {
                yield return x;
                foreach (Control y in All(x)) yield return y;
            }
        }

        /// <summary>Answers Mono's file dialogs: each call types the next text as the file name and
        /// presses Open/Save; any other modal gets its OK/Yes pressed. A window is left one tick to
        /// settle after it first shows.</summary>
        private static Func<Form, bool> Files(params string[] texts)
        {
            // i counts the dialogs that had a name typed in. Math.Min clamps it to the last text,
            // so Files(x) answers every dialog with x.
            int i = 0;
            // The first call for each form returns false without touching it. Only a later call,
            // once the form is in seen, fills it in.
            HashSet<Form> seen = new HashSet<Form>();
            return f =>
            {
                if (seen.Add(f)) return false;
                // The file-name box is taken to be the first editable drop-down combo box anywhere
                // in the dialog. A dialog without one, or without an Open or Save button, falls
                // through to the OK/Yes branch.
                ComboBox name = All(f).OfType<ComboBox>().FirstOrDefault(c => c.DropDownStyle == ComboBoxStyle.DropDown);
                Button go = All(f).OfType<Button>().FirstOrDefault(b => b.Text == "Open" || b.Text == "Save");
                // Yes is tried only when the OK attempt returns false.
                if (name == null || go == null) return Ui.Press(f, "OK") || Ui.Press(f, "Yes");
                // With Files(dir, "\"a.png\" \"b.png\"") the first dialog gets the folder path and
                // the second gets the quoted pair of names; a third dialog would get the pair
                // again.
                name.Text = texts[Math.Min(i++, texts.Length - 1)];
                go.PerformClick();
                return true;
            };
        }

        private static FrmMain Open()
        {
            // The window is built inside Ui.WithModals with a handler that presses OK, the same
            // pairing the tests use around clicks that open dialogs. The empty array passes no
            // command-line arguments, so no project is opened.
            FrmMain m = Ui.WithModals(f => Ui.Press(f, "OK"), () => new FrmMain(new string[0]));
            // Every test gets a visible window and must Close it itself.
            m.Show();
            return m;
        }

        /// <summary>
        /// F reads a field of the window by name. G goes one level further, into the
        /// ImageObjectPropertyGrid held in the window's propertyGrid field, where tabControl1 and
        /// the Simple tab's controls live.
        /// </summary>
        private static T F<T>(FrmMain m, string name) { return Ui.Field<T>(m, name); }
        /// <summary>
        /// The named field must hold a ToolStripItem (menu, toolbar or context-menu entry);
        /// PerformClick raises its Click.
        /// </summary>
        private static void Click(FrmMain m, string item) { F<ToolStripItem>(m, item).PerformClick(); }
        private static T G<T>(FrmMain m, string name) { return Ui.Field<T>(F<ImageObjectPropertyGrid>(m, "propertyGrid"), name); }

        /// <summary>A folder with a 40x30 red and a 20x20 blue picture and a text file.</summary>
        private static string Pictures()
        {
            // A new GUID per call gives each test its own folder under the temp path.
            string dir = Path.Combine(Path.GetTempPath(), "mia-mw-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(dir);
            Picture(dir, "a.png", 40, 30, Color.Red);
            Picture(dir, "b.png", 20, 20, Color.Blue);
            // The text file is there so imports and drops can be shown to leave non-pictures out.
            File.WriteAllText(Path.Combine(dir, "notes.txt"), "not a picture");
            return dir;
        }

        private static void Picture(string dir, string name, int w, int h, Color c)
        {
            using (Bitmap b = new Bitmap(w, h))
            {
                // Clear fills every pixel, so pixel (0,0) of a.png is pure red; the preview and
                // save tests compare that corner against red to detect a drawn border.
                using (Graphics g = Graphics.FromImage(b)) g.Clear(c);
                // The Graphics is disposed before Save, so its drawing is complete in the bitmap
                // that gets written.
                b.Save(Path.Combine(dir, name), ImageFormat.Png);
            }
        }

        private static void Select(FrmMain m, int i)
        {
            // Both focus and selection are set: the back/forward checks read FocusedItem, while
            // the preview follows the selected row. Earlier selections are not cleared, so the
            // print test deselects row 0 itself.
            ListViewItem item = F<ListView>(m, "listSource").Items[i];
            item.Focused = true;
            item.Selected = true;
        }

        /// <summary>
        /// picOR is the preview pane; its Image is what the tests measure and sample.
        /// </summary>
        private static Image Preview(FrmMain m) { return F<ScrollablePictureBox>(m, "picOR").Image; }

        /// <summary>
        /// imageObject holds the ImageProperties the window edits; the tests read and set it
        /// directly.
        /// </summary>
        private static ImageProperties Props(FrmMain m) { return F<ImageProperties>(m, "imageObject"); }

        /// <summary>Sets a property the way the Advanced tab's grid does, and raises its change.</summary>
        private static void Advanced(FrmMain m, string property, object value)
        {
            // The value is set through its PropertyDescriptor, the same path a PropertyGrid uses.
            // Setting it in code raises no PropertyValueChanged, so the grid's handler is then
            // called by hand with the grid's selected item and the old value.
            ImageObjectPropertyGrid grid = F<ImageObjectPropertyGrid>(m, "propertyGrid");
            PropertyGrid props = Ui.Field<PropertyGrid>(grid, "props");
            PropertyDescriptor pd = TypeDescriptor.GetProperties(Props(m))[property];
            // The old value is read before SetValue so the event args carry the value being
            // replaced.
            object old = pd.GetValue(Props(m));
            pd.SetValue(Props(m), value);
            Ui.Call(grid, "props_PropertyValueChanged", props, new PropertyValueChangedEventArgs(props.SelectedGridItem, old));
        }

        [Fact]
        public void ProgramStartsTheMainWindowAndOpensAProjectArgument()
        {
            // The project file lists one picture and a project description, for Program.Main to
            // open from its argument list.
            string dir = Pictures();
            string project = Path.Combine(dir, "saved.miaproj");
            File.WriteAllText(project, "<MIAProject><ProjectDetails><Description ID=\"Project\">hello</Description></ProjectDetails>"
                + "<Files><File Src=\"" + Path.Combine(dir, "a.png") + "\"/></Files></MIAProject>");
            // These two settings are kept so they can be written back after the program has run.
            string source = AppSettings.Default.LastSource, dest = AppSettings.Default.LastDestination;
            string seen = null;
            Ui.Run(() =>
            {
                // Program.Main runs its own message loop, on a thread of its own; a timer there
                // answers the trial notice and reads the main window once it shows.
                System.Threading.Thread program = new System.Threading.Thread(() =>
                {
                    // The timer is created on the new thread before Main starts, so its 200 ms
                    // ticks are handled by the message loop Main runs on that thread.
                    Timer t = new Timer { Interval = 200 };
                    t.Tick += (s, e) =>
                    {
                        // The list is copied first because pressing OK can close a form and change
                        // Application.OpenForms during the loop.
                        foreach (Form f in Application.OpenForms.Cast<Form>().ToList()) if (f.Modal) Ui.Press(f, "OK");
                        FrmMain m = Application.OpenForms.OfType<FrmMain>().FirstOrDefault(f => f.Visible);
                        if (m == null) return;
                        // The timer stops at the first visible main window, so the snapshot is
                        // taken once.
                        t.Stop();
                        TabControl tabs = G<TabControl>(m, "tabControl1");
                        // Everything seen goes into one string split on '|', so the asserts can
                        // run on the test thread after Join rather than on the program's thread.
                        // The two collapse flags are joined with no separator, giving e.g.
                        // FalseFalse.
                        seen = m.Text + "|" + string.Join(",", m.MainMenuStrip.Items.Cast<ToolStripItem>().Select(i => i.Text.Replace("&", "")))
                            + "|" + F<ToolStrip>(m, "toolStrip1").Visible + "|" + string.Join(",", tabs.TabPages.Cast<TabPage>().Select(p => p.Text))
                            + "|" + F<SplitContainer>(m, "splitContainerPreview").Panel2Collapsed + F<SplitContainer>(m, "splitContainerResults").Panel2Collapsed
                            + "|" + F<ListView>(m, "listSource").Items.Count + F<TextBox>(m, "txtProjectDetails").Text;
                        // The window is closed once read, so the program's thread can end.
                        m.Close();
                    };
                    t.Start();
                    // Main is a static non-public method of MIA.Program, so it is reached by
                    // reflection and given the project path as its only argument.
                    typeof(FrmMain).Assembly.GetType("MIA.Program").GetMethod("Main", BindingFlags.Static | BindingFlags.NonPublic).Invoke(null, new object[] { new[] { project } });
                });
                // The apartment state must be set before Start; Windows Forms windows and dialogs
                // need a single-threaded apartment.
                program.SetApartmentState(System.Threading.ApartmentState.STA);
                program.Start();
                program.Join();
            });
            AppSettings.Default.LastSource = source;
            AppSettings.Default.LastDestination = dest;
            // If the main window never became visible, seen is still null here and Split throws,
            // failing the test.
            string[] parts = seen.Split('|');
            Assert.Equal(new ApplicationVersion().ApplicationNameWithVersion + " Trial Edition", parts[0]);
            Assert.Equal("File,Edit,Images,Themes,View,Tools,Help", parts[1]);
            Assert.Equal("True", parts[2]);
            Assert.Equal("Simple,Advanced", parts[3]);
            Assert.Equal("FalseFalse", parts[4]);
            // One source row from the project's Files list followed by its Description text, with
            // no separator between them.
            Assert.Equal("1hello", parts[5]);
        }

        [Fact]
        public void ImagesAreAddedRemovedClearedAndSteppedThrough()
        {
            // dir is used for file dialogs and drops, and other for whole-folder imports. c.png is
            // a copy of the 40x30 picture, so the rows can be told apart by size when stepping.
            string dir = Pictures(), other = Pictures();
            File.Copy(Path.Combine(dir, "a.png"), Path.Combine(dir, "c.png"));
            // LastSource is kept because adding images may change it; it is written back after the
            // run.
            string source = AppSettings.Default.LastSource;
            Ui.Run(() =>
            {
                FrmMain m = Open();
                ListView list = F<ListView>(m, "listSource");
                // Add images: the file dialog, from the menu.
                Ui.WithModals(Files(dir, "\"a.png\" \"b.png\""), () => { Click(m, "menuImagesAddImages"); return 0; });
                // Row columns are name, 30 then 40 (a.png is 40 wide and 30 high), an empty
                // column, the full path, and that path with a .Jpg extension.
                Assert.Equal(new[] { "a.png", "30", "40", "", Path.Combine(dir, "a.png"), Path.Combine(dir, "a.Jpg") },
                    list.Items[0].SubItems.Cast<ListViewItem.ListViewSubItem>().Select(s => s.Text));
                Assert.Equal(2, list.Items.Count);
                // Toolbar and context menu open the same dialog.
                Ui.WithModals(Files(Path.Combine(dir, "c.png")), () => { Click(m, "toolbarAddImage"); return 0; });
                Ui.WithModals(Files(Path.Combine(dir, "c.png")), () => { Click(m, "cmenuAddImage"); return 0; });
                Assert.Equal(4, list.Items.Count);
                // The back and forward buttons step through the list, and the preview follows.
                Select(m, 1);
                Click(m, "toolbarForward");
                Assert.Equal(2, list.FocusedItem.Index);
                Assert.Equal(new Size(40, 30), Preview(m).Size);
                Click(m, "toolbarBack");
                Assert.Equal(new Size(20, 20), Preview(m).Size);
                Click(m, "toolbarBack");
                Assert.Equal(0, list.FocusedItem.Index);
                Assert.Equal(new Size(40, 30), Preview(m).Size);
                // Remove asks first: No keeps the row, Yes removes it.
                Ui.WithModals(f => Ui.Press(f, "No"), () => { Click(m, "toolbarDelete"); return 0; });
                Assert.Equal(4, list.Items.Count);
                Ui.WithModals(f => Ui.Press(f, "Yes"), () => { Click(m, "cmenuRemoveImage"); return 0; });
                Assert.Equal(3, list.Items.Count);
                // Clear Source empties the list with no modal handler in place.
                Click(m, "menuImagesClearSource");
                Assert.Empty(list.Items);
                // A folder (what Add directory gets from its dialog); the text file is left out.
                Ui.WithModals(f => { f.Close(); return true; }, () => { Click(m, "menuImagesAddDirectory"); return 0; });
                Ui.Call(m, "addMultipleFilesToBatch", new DirectoryInfo(other));
                Assert.Equal(2, list.Items.Count);
                // Import from the project source folder, from the menu and the context menu.
                Ui.Field<ProjectSettings>(m, "ps").Source = other;
                Click(m, "menuImagesImport");
                Click(m, "cmenuImport");
                Assert.Equal(6, list.Items.Count);
                // Dropping files, a folder and a project file on the window.
                Click(m, "menuImagesClearList");
                // The project file uses the files-only extension that the save test also writes,
                // and lists only other's b.png.
                string project = Path.Combine(other, "p.miapics");
                File.WriteAllText(project, "<MIAProject><Files><File Src=\"" + Path.Combine(other, "b.png") + "\"/></Files></MIAProject>");
                // The drop carries one picture, one text file and one folder; the folder also
                // holds the project file.
                DataObject data = new DataObject(DataFormats.FileDrop, new[] { Path.Combine(dir, "a.png"), Path.Combine(dir, "notes.txt"), other });
                Ui.Call(m, "FrmMain_DragDrop", m, new DragEventArgs(data, 0, 0, 0, DragDropEffects.All, DragDropEffects.Link));
                // The project file opens after the pictures, and opening a project starts afresh.
                Assert.Equal(new[] { "b.png" }, list.Items.Cast<ListViewItem>().Select(i => i.Text));
                // With the project file gone, the same drop only adds pictures. a.png from dir and
                // a.png and b.png from other join the b.png still listed, which sorts to a, a, b,
                // b.
                File.Delete(project);
                Ui.Call(m, "FrmMain_DragDrop", m, new DragEventArgs(data, 0, 0, 0, DragDropEffects.All, DragDropEffects.Link));
                Assert.Equal(new[] { "a.png", "a.png", "b.png", "b.png" }, list.Items.Cast<ListViewItem>().Select(i => i.Text).OrderBy(t => t));
                // A row is put straight into listDest so Clear Dest has something to remove.
                F<ListView>(m, "listDest").Items.Add("result");
                Click(m, "menuImagesClearDest");
                Assert.Empty(F<ListView>(m, "listDest").Items);
                Click(m, "menuImagesClearList");
                Assert.Empty(list.Items);
                m.Close();
            });
            AppSettings.Default.LastSource = source;
        }

        [Fact]
        public void PreviewFollowsBothTabsAndLivePreview()
        {
            string dir = Pictures();
            Ui.Run(() =>
            {
                FrmMain m = Open();
                // AddFileToBatch is private and is reached by name; it adds one row without any
                // dialog.
                Ui.Call(m, "AddFileToBatch", new FileInfo(Path.Combine(dir, "a.png")));
                Select(m, 0);
                Assert.Equal(new Size(40, 30), Preview(m).Size);
                // Simple tab: resize to 50 percent.
                G<TextBox>(m, "txtPercentage").Text = "50";
                G<CheckBox>(m, "chkResize").Checked = true;
                Assert.Equal(YesNo.Yes, Props(m).Resize);
                Assert.Equal(new Size(20, 15), Preview(m).Size);
                // Advanced tab: a thick border shows in the preview; resize off reaches the Simple tab.
                Advanced(m, "BorderStyle", ImageBorderStyles.Thick);
                Assert.NotEqual(Color.Red.ToArgb(), ((Bitmap)Preview(m)).GetPixel(0, 0).ToArgb());
                // Turning Resize off in the Advanced grid also unchecks the Simple tab's box. The
                // preview returns to 40x30 although the percentage is still 50.
                Advanced(m, "Resize", YesNo.No);
                Assert.False(G<CheckBox>(m, "chkResize").Checked);
                Assert.Equal(new Size(40, 30), Preview(m).Size);
                // Live preview off shows the untransformed picture.
                Click(m, "toolbarLivePreviewToggle");
                // The toolbar toggle and the View menu entry share one state, which is read from
                // the menu item.
                Assert.False(F<ToolStripMenuItem>(m, "menuViewLivePreview").Checked);
                Select(m, 0);
                // The row is selected again and the preview rebuilt. The corner comes back red
                // even though the thick border is still set.
                Ui.Call(m, "RefreshImagePreview");
                Assert.Equal(Color.Red.ToArgb(), ((Bitmap)Preview(m)).GetPixel(0, 0).ToArgb());
                m.Close();
            });
        }

        [Fact]
        public void EachThemeEntrySetsItsTheme()
        {
            string dir = Pictures();
            // Menu entry (~ stands for ToolStripMenuItem) = the theme its handler sets.
            string themes = "normalDefault~=Normal style1890s~=Old1890s style1940s~=Old1940s sepiaTone~=SepiaDefault "
                + "style1940sWithWatermark~=Old1940sWatermark blackAndWhiteGrayscale~=GrayscalePhoto "
                + "blackAndWhiteMonochrome~=BlackAndWhitePhoto corprateAndWatermark~=CorprateCopy corporateCopySimple~=CorprateCopySimple "
                + "copyrightLogoCenter~=CopyrightLogoDefaultCenter copyrightLogoToFitI~=CopyrightLogoToFitCenter "
                + "copyrightLogoBottomRight~=CopyrightLogoDefaultBottomRight corporateWithCopyrightLogo~=CorprateCopyWithCopyLogo "
                + "copyrightLogoCenteredInImage~=CopyrightLogoTextBasedCentered thumbnails100X100~=Thumbnails100X100 "
                + "thumbnails200X200~=Thumbnails200X200 thumbnails10X10~=Thumbnails10X10 thumbnails500X500~=Thumbnails500X500 "
                + "thumbnails640X800~=Thumbnails640X800 shrinkBy50Percent~=ShrinkBy50Percent "
                + "shrinkBy75Percent~=ShrinkBy75Percent reduceFileSizeMaintainQuality~=ReduceSizeMaintainQuality "
                + "reduceFileSizeLoseQuality~=ReduceSizeAbuseQuality";
            Ui.Run(() =>
            {
                FrmMain m = Open();
                Ui.Call(m, "AddFileToBatch", new FileInfo(Path.Combine(dir, "a.png")));
                Select(m, 0);
                // Live preview off while every entry is tried (Black & White needs the GDI stand-in).
                Click(m, "toolbarLivePreviewToggle");
                // Each entry has ~ replaced and is then split on '='. For example
                // sepiaTone~=SepiaDefault becomes the field sepiaToneToolStripMenuItem and
                // ImageTheme.SepiaDefault.
                foreach (string[] theme in themes.Split(' ').Select(t => t.Replace("~", "ToolStripMenuItem").Split('=')))
                {
                    Click(m, theme[0]);
                    ImageProperties expected = new ImageProperties();
                    // ImageThemes is created through Activator with nonPublic set to true, so a
                    // non-public constructor is accepted too. Its SetTheme fills a fresh
                    // ImageProperties as the expected value.
                    Ui.Call(Activator.CreateInstance(typeof(ImageProperties).Assembly.GetType("MIA.Classes.ImageThemes"), true), "SetTheme", expected, Enum.Parse(typeof(ImageTheme), theme[1]));
                    // The comparison uses the PrintProperties text, so every printed property must
                    // match, not just the ones a theme sets.
                    Assert.Equal(expected.PrintProperties(expected), Props(m).PrintProperties(Props(m)));
                }
                // The grid's Simple tab and the preview follow a theme.
                Click(m, "toolbarLivePreviewToggle");
                // With live preview back on, the 50 percent theme checks the Simple tab's Resize
                // box and shrinks the 40x30 preview to 20x15.
                Click(m, "shrinkBy50PercentToolStripMenuItem");
                Assert.True(G<CheckBox>(m, "chkResize").Checked);
                Assert.Equal(new Size(20, 15), Preview(m).Size);
                m.Close();
            });
        }

        [Fact]
        public void ProjectsAreSavedWholePropertiesOnlyOrFilesOnlyAndOpenedAgain()
        {
            string dir = Pictures();
            // The three settings this test changes are read first and restored and saved after the
            // run.
            bool useProjectPaths = AppSettings.Default.UseProjectPaths;
            string source = AppSettings.Default.LastSource, dest = AppSettings.Default.LastDestination;
            Ui.Run(() =>
            {
                FrmMain m = Open();
                Ui.Call(m, "AddFileToBatch", new FileInfo(Path.Combine(dir, "a.png")));
                Ui.Call(m, "AddFileToBatch", new FileInfo(Path.Combine(dir, "b.png")));
                F<TextBox>(m, "txtProjectDetails").Text = "details";
                F<TextBox>(m, "txtProjectDetails2").Text = "notes";
                AppSettings.Default.LastSource = dir;
                AppSettings.Default.LastDestination = "/tmp";
                // With UseProjectPaths on, the whole save is expected to write two ProjectPath
                // entries.
                AppSettings.Default.UseProjectPaths = true;
                // Four enum properties are changed so the reopened window can be checked for the
                // same values.
                Props(m).BorderStyle = ImageBorderStyles.Thick;
                Props(m).ApplyBorderBeforeAfterWatermark = BeforeAfter.After;
                Props(m).WatermarkTextStyle = WatermarkStyle.LightBurn;
                Props(m).WatermarkTextFontSize = WatermarkFontSize.UserSelected;
                string whole = Path.Combine(dir, "p.miaproj"), props = Path.Combine(dir, "p.miaprop"), files = Path.Combine(dir, "p.miapics");
                // All three saves go to the same folder: whole project, properties only, and files
                // only.
                Ui.WithModals(Files(whole), () => { Click(m, "saveProjectToolStripMenuItem"); return 0; });
                Ui.WithModals(Files(props), () => { Click(m, "savePropertiesOnlyToolStripMenuItem"); return 0; });
                Ui.WithModals(Files(files), () => { Click(m, "saveProjectFilesOnlyToolStripMenuItem"); return 0; });
                // Loads the file and counts nodes matching the XPath; a path that matches nothing
                // counts 0.
                Func<string, string, int> count = (file, path) => { XmlDocument x = new XmlDocument(); x.Load(file); return x.SelectNodes(path).Count; };
                // The whole project holds both files, 46 property items and two paths. The
                // properties-only save has no Files element, and the files-only save has no
                // Properties element.
                Assert.Equal(new[] { 2, 46, 2 }, new[] { count(whole, "MIAProject/Files/File"), count(whole, "MIAProject/Properties/PropertyItem"), count(whole, "MIAProject/ProjectPaths/Path") });
                Assert.Equal(new[] { 0, 46 }, new[] { count(props, "MIAProject/Files"), count(props, "MIAProject/Properties/PropertyItem") });
                Assert.Equal(new[] { 2, 0 }, new[] { count(files, "MIAProject/Files/File"), count(files, "MIAProject/Properties") });
                m.Close();

                // These settings are blanked before reopening, so the Source and UseProjectPaths
                // checks can only pass if opening the project sets them again.
                AppSettings.Default.LastSource = "";
                AppSettings.Default.UseProjectPaths = false;
                m = Open();
                Ui.WithModals(Files(whole), () => { Click(m, "menuFileOpenProject"); return 0; });
                Assert.Equal("details|notes", F<TextBox>(m, "txtProjectDetails").Text + "|" + F<TextBox>(m, "txtProjectDetails2").Text);
                Assert.True(AppSettings.Default.UseProjectPaths);
                Assert.Equal(dir, Ui.Field<ProjectSettings>(m, "ps").Source);
                Assert.Equal(2, F<ListView>(m, "listSource").Items.Count);
                Assert.Equal(ImageBorderStyles.Thick, Props(m).BorderStyle);
                Assert.Equal(BeforeAfter.After, Props(m).ApplyBorderBeforeAfterWatermark);
                Assert.Equal(WatermarkStyle.LightBurn, Props(m).WatermarkTextStyle);
                Assert.Equal(WatermarkFontSize.UserSelected, Props(m).WatermarkTextFontSize);
                m.Close();
            });
            AppSettings.Default.UseProjectPaths = useProjectPaths;
            AppSettings.Default.LastSource = source;
            AppSettings.Default.LastDestination = dest;
            // The restored values are saved to the settings store so they outlast the run.
            AppSettings.Default.Save();
        }

        [Fact]
        public void PrintsPreviewsAndSetsUpThePage()
        {
            string dir = Pictures();
            // Printed pages are expected as PDF files under HOME's PDF folder, or /root/PDF when
            // HOME is unset, and are counted there.
            string pdfs = Path.Combine(Environment.GetEnvironmentVariable("HOME") ?? "/root", "PDF");
            bool settings = AppSettings.Default.PrintImageSettings, fit = AppSettings.Default.PrintFitToPage;
            Ui.Run(() =>
            {
                FrmMain m = Open();
                Ui.Call(m, "AddFileToBatch", new FileInfo(Path.Combine(dir, "a.png")));
                Select(m, 0);
                Func<int> pdfCount = () => Directory.Exists(pdfs) ? Directory.GetFiles(pdfs, "*.pdf").Length : 0;
                // The PDF count once it is no longer the known one, or after the given half seconds.
                Func<int, int, int> pdfsAfter = (known, halfSeconds) =>
                {
                    // pdfsAfter(before, 60) polls up to 60 times at 500 ms, about 30 seconds, and
                    // stops as soon as the count differs from known. pdfsAfter(printed, 10) waits
                    // about 5 seconds, so an unchanged count shows the preview printed nothing.
                    for (int i = 0; i < halfSeconds && pdfCount() == known; i++) System.Threading.Thread.Sleep(500);
                    return pdfCount();
                };
                int before = pdfCount();
                Ui.WithModals(f => Ui.Press(f, "OK"), () => { Click(m, "printToolStripMenuItem"); return 0; });
                int printed = pdfsAfter(before, 60);
                Assert.True(printed > before, "no PDF in " + pdfs);
                // The preview dialog opens from the menu and draws its page there; it prints nothing.
                List<string> shown = new List<string>();
                PreviewPageInfo[] drawn = null;
                Image first = null;
                Ui.WithModals(f =>
                {
                    // page_infos is a private field of the preview control. While it is null the
                    // pages are not drawn yet, and false is returned without closing the dialog.
                    shown.Add(f.GetType().Name);
                    drawn = Ui.Field<PreviewPageInfo[]>(All(f).OfType<PrintPreviewControl>().Single(), "page_infos");
                    if (drawn == null) return false;
                    // The first page is copied into a new Bitmap before the dialog is closed.
                    first = drawn.Length > 0 ? new Bitmap(drawn[0].Image) : null;
                    f.Close();
                    return true;
                }, () => { Click(m, "printPreviewToolStripMenuItem"); return 0; });
                // Only the print preview dialog appeared; no print dialog came with it.
                Assert.Equal(new[] { "PrintPreviewDialog" }, shown.Distinct());
                Assert.Equal(printed, pdfsAfter(printed, 10));
                // Printing after the preview goes to the printer again.
                Ui.WithModals(f => Ui.Press(f, "OK"), () => { Click(m, "printToolStripMenuItem"); return 0; });
                // Printing after the preview adds exactly one more PDF.
                Assert.Equal(printed + 1, pdfsAfter(printed, 60));
                // Its pages show the picture, or the settings text.
                Func<Image, Func<Color, bool>, int> count = (image, c) =>
                {
                    Bitmap page = new Bitmap(image);
                    int n = 0;
                    // Samples every second pixel across and down, over the top half of the page
                    // only. A 1000x1000 page gives 500 x 250 = 125000 samples.
                    for (int x = 0; x < page.Width; x += 2) for (int y = 0; y < page.Height / 2; y += 2) if (c(page.GetPixel(x, y))) n++;
                    return n;
                };
                Func<Image> render = () =>
                {
                    // setupPrintDocument builds the document, and a PreviewPrintController
                    // collects its pages as images instead of printing them. Page 0 is returned.
                    PrintDocument doc = (PrintDocument)Ui.Call(m, "setupPrintDocument");
                    PreviewPrintController pc = new PreviewPrintController();
                    doc.PrintController = pc;
                    doc.Print();
                    return pc.GetPreviewPageInfo()[0].Image;
                };
                Func<Func<Color, bool>, int> pixels = c => count(render(), c);
                // The loose bounds let smoothed pixels near pure red still count.
                Func<Color, bool> red = c => c.R > 200 && c.G < 50 && c.B < 50;
                Assert.Single(drawn);
                Assert.True(count(first, red) > 0);
                Assert.True(pixels(red) > 0);
                // Fit to page: a tall picture reaches down to the bottom margin (one inch).
                Picture(dir, "tall.png", 60, 3000, Color.Red);
                Ui.Call(m, "AddFileToBatch", new FileInfo(Path.Combine(dir, "tall.png")));
                // Row 0 is deselected here because Select does not clear earlier selections.
                F<ListView>(m, "listSource").Items[0].Selected = false;
                Select(m, 1);
                AppSettings.Default.PrintFitToPage = true;
                Bitmap tall = new Bitmap(render());
                // lowest is the last row that has a red pixel in the left quarter of the page.
                int lowest = Enumerable.Range(0, tall.Height).Last(y => Enumerable.Range(0, tall.Width / 4).Any(x => red(tall.GetPixel(x, y))));
                // A one-inch bottom margin is about 100 pixels on the rendered page, so the
                // picture's lowest red row must be between 98 and 112 pixels above the bottom.
                Assert.InRange(lowest, tall.Height - 112, tall.Height - 98);
                // With PrintImageSettings on, the page carries the settings text instead of the
                // picture. It shows no red but does show dark pixels whose R+G+B is under 200.
                AppSettings.Default.PrintImageSettings = true;
                Assert.Equal(0, pixels(red));
                Assert.True(pixels(c => c.R + c.G + c.B < 200) > 0);
                // Printer settings: the page setup dialog.
                shown.Clear();
                Ui.WithModals(f => { shown.Add(f.GetType().Name); return Ui.Press(f, "OK"); }, () => { Click(m, "printerSettingsToolStripMenuItem"); return 0; });
                // Printer settings opens a single dialog type, DialogForm, which is answered with
                // OK.
                Assert.Equal(new[] { "DialogForm" }, shown.Distinct());
                m.Close();
            });
            // The two print settings are put back as they were before the test.
            AppSettings.Default.PrintImageSettings = settings;
            AppSettings.Default.PrintFitToPage = fit;
        }

        [Fact]
        public void SavesAndCopiesThePreviewedImage()
        {
            string dir = Pictures();
            Ui.Run(() =>
            {
                FrmMain m = Open();
                Ui.Call(m, "AddFileToBatch", new FileInfo(Path.Combine(dir, "a.png")));
                Select(m, 0);
                // A thick border is set so the saved file can be shown to hold the transformed
                // picture rather than the original.
                Advanced(m, "BorderStyle", ImageBorderStyles.Thick);
                string saved = Path.Combine(dir, "saved.png");
                Ui.WithModals(Files(saved), () => { Click(m, "saveImageAsToolStripMenuItem"); return 0; });
                // The saved file is looked up by the saved* prefix rather than the typed name, and
                // Single fails unless exactly one file matches.
                string written = Directory.GetFiles(dir, "saved*").Single();
                using (Bitmap b = new Bitmap(written))
                {
                    // The size stays 40x30 while the corner is no longer red: the border is drawn
                    // inside the picture and is kept in the file.
                    Assert.Equal(new Size(40, 30), b.Size);
                    Assert.NotEqual(Color.Red.ToArgb(), b.GetPixel(0, 0).ToArgb());
                }
                // Mono's X11 clipboard holds the image but cannot hand it back in the same process.
                Click(m, "copyImageToolStripMenuItem");
                Assert.True(Clipboard.ContainsImage());
                m.Close();
            });
        }

        [Fact]
        public void ViewMenuAndToolbarShowAndHidePanes()
        {
            Ui.Run(() =>
            {
                FrmMain m = Open();
                // The parts are: toolbar shown, properties pane collapsed, results collapsed,
                // preview collapsed, project notes collapsed, source list view, and the selected
                // property tab.
                Func<string> state = () => F<ToolStrip>(m, "toolStrip1").Visible + "," + F<SplitContainer>(m, "splitContainerProperties").Panel1Collapsed
                    + "," + F<SplitContainer>(m, "splitContainerResults").Panel2Collapsed + "," + F<SplitContainer>(m, "splitContainerPreview").Panel2Collapsed
                    + "," + F<SplitContainer>(m, "splitContainerPreviewNotes").Panel2Collapsed + "," + F<ListView>(m, "listSource").View
                    + "," + G<TabControl>(m, "tabControl1").SelectedTab.Text;
                Assert.Equal("True,False,False,False,True,Details,Simple", state());
                // Each of the seven entries changes one part of the state, in the same order, so
                // one pass flips every part.
                foreach (string item in new[] { "menuViewToolbar", "menuViewPropertiesWindow", "menuViewResultsPane", "menuViewPreviewPane",
                    "toggleProjectNotesToolStripMenuItem", "menuViewViewIcons", "menuViewAdvancedView" })
                    Click(m, item);
                Assert.Equal("False,True,True,True,False,LargeIcon,Advanced", state());
                // The second pass uses toolbar buttons for the same panes, showing they share
                // state with the menu entries. The view and tab entries pick Details and Simple
                // directly.
                foreach (string item in new[] { "menuViewToolbar", "toolbarShowProperties", "toolbarShowResults", "toolbarShowPreview",
                    "toggleProjectNotesToolStripMenuItem", "toolbarViewDetailedView", "menuViewSimpleView" })
                    Click(m, item);
                Assert.Equal("True,False,False,False,True,Details,Simple", state());
                // The context-menu icon view acts on listDest, not on listSource.
                Click(m, "cmenuIconView");
                Assert.Equal(View.LargeIcon, F<ListView>(m, "listDest").View);
                m.Close();
            });
        }
    }
}
