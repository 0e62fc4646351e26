using System.Windows.Forms;
using MIA.Classes;
namespace MIA
{
    // PLACEHOLDER: to be written
    public class ImageEditor : Form
    {
        public ImageEditor() { }
        public ImageEditor(string[] files) { }
        public ImageEditor(string file, ImageProperties props, Mode mode) { }
    }
}
