/*
 * Draws a cue text over an empty, unfocused text box after the normal paint. It repaints whenever
 * the text, focus, cue text or cue colour changes, since each of these decides whether the cue
 * shows.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace MIA.UserControls
{
    /// <summary>
    /// A text box that shows a cue (watermark) text while it is empty. The cue is only drawn;
    /// it never enters Text.
    /// </summary>
    public class DTTextBox : TextBox
    {
        private const int WM_PAINT = 0x000F;
        private string waterMarkText = "";
        private Color waterMarkColor = Color.Gray;

        public string WaterMarkText
        {
            get { return this.waterMarkText; }
            set { this.waterMarkText = value; this.Invalidate(); }
        }

        public Color WaterMarkColor
        {
            get { return this.waterMarkColor; }
            set { this.waterMarkColor = value; this.Invalidate(); }
        }

        protected override void WndProc(ref Message m)
        {
            // Base painting runs first, so the cue is drawn on top of the empty box instead of
            // being painted over.
            base.WndProc(ref m);
            if (m.Msg == WM_PAINT && this.Text.Length == 0 && !this.Focused && !string.IsNullOrEmpty(this.waterMarkText))
            {
                using (Graphics g = Graphics.FromHwnd(this.Handle))
                {
                    TextRenderer.DrawText(g, this.waterMarkText, this.Font, this.ClientRectangle, this.waterMarkColor, TextFormatFlags.Left | TextFormatFlags.VerticalCenter);
                }
            }
        }

        protected override void OnTextChanged(EventArgs e)
        {
            base.OnTextChanged(e);
            // Invalidate forces the WM_PAINT that adds or removes the cue; the focus overrides do
            // the same on entering and leaving the box.
            this.Invalidate();
        }

        protected override void OnGotFocus(EventArgs e)
        {
            base.OnGotFocus(e);
            this.Invalidate();
        }

        protected override void OnLostFocus(EventArgs e)
        {
            base.OnLostFocus(e);
            this.Invalidate();
        }
    }
}
