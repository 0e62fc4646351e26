/*
 * Opens ImageEditor on a 200 x 100 PNG with a 50 percent resize. It checks that the editor
 * previews the transformed picture and writes edits made in its property grid straight into the
 * caller's ImageProperties. It also checks that the picture is redrawn after each change and that
 * saving keeps the new size. A final check applies a theme to an ImageObjectPropertyGrid that has
 * no host.
 */
using System;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using MIA.Classes;
using MIA.UserControls;
using Xunit;

namespace MIA.Tests
{
    public class ImageEditorTests
    {
        [Fact]
        public void EditorShowsTransformedImageEditsCallersPropertiesAndSavesThem()
        {
            Ui.Run(() =>
            {
                // The folder name carries a new GUID, so repeated runs do not share the input
                // file.
                string dir = Path.Combine(Path.GetTempPath(), "mia-editor-" + Guid.NewGuid().ToString("N"));
                Directory.CreateDirectory(dir);
                string file = Path.Combine(dir, "in.png");
                using (Bitmap bmp = new Bitmap(200, 100))
                {
                    // The bitmap is saved blank; only its size matters here.
                    bmp.Save(file);
                }
                ImageProperties props = new ImageProperties();
                props.Resize = YesNo.Yes;
                props.ResizeBy = ResizeBy.Percentage;
                props.ResizePercentage = 50;

                using (ImageEditor editor = new ImageEditor(file, props, Mode.Final))
                {
                    editor.Show();
                    ScrollablePictureBox pic = Ui.Field<ScrollablePictureBox>(editor, "picImage");
                    // 50 percent of 200 x 100 gives 100 x 50.
                    Assert.Equal(new Size(100, 50), pic.Image.Size);

                    // The user edits through the editor's grid: the caller's object changes and
                    // the picture follows.
                    ImageObjectPropertyGrid grid = Ui.Field<ImageObjectPropertyGrid>(editor, "propertyGrid");
                    Ui.Field<TextBox>(grid, "txtPercentage").Text = "25";
                    // Button5 applies the typed percentage. The caller's props object changes in
                    // place, and 25 percent of 200 x 100 gives 50 x 25.
                    Ui.Field<Button>(grid, "button5").PerformClick();
                    Assert.Equal(25, props.ResizePercentage);
                    Assert.Equal(new Size(50, 25), pic.Image.Size);
                    Ui.Field<RadioButton>(grid, "radEffectSepia").Checked = true;
                    Assert.Equal(ImageEffect.Sepia, props.Effect);

                    string target = Path.Combine(dir, "out.jpg");
                    // SaveImageAs writes the transformed picture to the .jpg path, and the file
                    // read back must keep the 50 x 25 size.
                    Ui.Call(editor, "SaveImageAs", target);
                    using (Image saved = Image.FromFile(target))
                    {
                        Assert.Equal(new Size(50, 25), saved.Size);
                    }
                    editor.Close();
                }
                // A grid whose host listens to none of its events still takes a change.
                ImageObjectPropertyGrid alone = new ImageObjectPropertyGrid();
                alone.SelectedObject = new ImageProperties();
                // SetTheme returns true for the applied theme even though nothing handles the
                // grid's events.
                Assert.True(alone.setTheme(ImageTheme.SepiaDefault));
            });
        }
    }
}
