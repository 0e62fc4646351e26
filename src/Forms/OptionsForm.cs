using System.Windows.Forms;
namespace MIA.Forms
{
    // PLACEHOLDER: to be written
    public class OptionsForm : Form { public OptionsForm() { } public OptionsForm(int tab) { } }
}
