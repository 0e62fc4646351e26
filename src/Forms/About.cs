using System.Windows.Forms;
namespace MIA.Forms
{
    // PLACEHOLDER: to be written
    public class About : Form { }
}
