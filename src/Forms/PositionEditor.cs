using System.Windows.Forms;
using MIA.Classes;
namespace MIA.Forms
{
    // PLACEHOLDER: to be written
    public class PositionEditor : Form
    {
        LeftCenterRight x; TopCenterBottom y;
        public PositionEditor(LeftCenterRight x, TopCenterBottom y) { this.x = x; this.y = y; }
        public void GetRectagularPosition() { }
        public LeftCenterRight GetX() { return x; }
        public TopCenterBottom GetY() { return y; }
    }
}
