using System.Windows.Forms;
namespace MIA.Forms
{
    // PLACEHOLDER: to be written
    public class ImportingImages : Form
    {
        public ProgressBar pbar = new ProgressBar();
        public Timer timer1 = new Timer();
        public Button btnDone = new Button();
        public Label lblFilename = new Label();
        public Label lblProgress = new Label();
        public bool cancel_pending;
    }
}
