using System.Drawing.Printing;

namespace MIA.Other
{
    /// <summary>
    /// The document printed by the main window: text lines printed above the picture, the next
    /// line to print and the page count of the current job.
    /// </summary>
    public class MIAPrintDocument : PrintDocument
    {
        private string[] text = new string[1];
        private int offset;
        private int pageNumber;

        public string[] Text
        {
            get { return this.text; }
            set { this.text = value; }
        }

        public int Offset
        {
            get { return this.offset; }
            set { this.offset = value; }
        }

        public int PageNumber
        {
            get { return this.pageNumber; }
            set { this.pageNumber = value; }
        }
    }
}
