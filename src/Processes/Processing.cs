using System.Collections.Generic;
using System.Windows.Forms;
using MIA.Classes;
namespace MIA.Processes
{
    // PLACEHOLDER: to be written
    public class Processing : Form
    {
        public Processing(ImageProperties props, ListView listSource, ProcessImageExecuter executer, Mode mode, string destination, bool isTrial, bool useProjectPaths) { }
        public LinkedList<MemImage> getList() { return null; }
    }
}
