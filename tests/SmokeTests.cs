using System.Windows.Forms;
using Xunit;
namespace MIA.Tests
{
    public class SmokeTests
    {
        [Fact]
        public void MessageBoxIsAnswered()
        {
            DialogResult r = DialogResult.None;
            Ui.Run(() =>
            {
                r = Ui.WithModals(f => Ui.Press(f, "Yes"), () => MessageBox.Show("hi", "t", MessageBoxButtons.YesNo));
            });
            Assert.Equal(DialogResult.Yes, r);
        }
    }
}
