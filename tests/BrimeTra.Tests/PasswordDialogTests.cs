using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace BrimeTra.Tests
{
    [Collection("forms")]
    public class PasswordDialogTests
    {
        [Fact]
        public void OkOnlyWhenBothEntriesMatchAndThePasswordComesBack()
        {
            using (var dialog = new PasswordDialog())
            {
                var boxes = dialog.Controls.OfType<TextBox>().ToArray();
                var ok = dialog.Controls.OfType<Button>().Single();
                var enabled = new bool[4];
                dialog.Shown += (s, e) =>
                {
                    enabled[0] = ok.Enabled;
                    boxes[0].Text = "secret7";
                    enabled[1] = ok.Enabled;
                    boxes[1].Text = "secret8";
                    enabled[2] = ok.Enabled;
                    boxes[1].Text = "secret7";
                    enabled[3] = ok.Enabled;
                    ok.PerformClick();
                    if (dialog.DialogResult != DialogResult.OK) dialog.Close();
                };
                Assert.Equal(DialogResult.OK, dialog.ShowDialog());
                Assert.Equal(new[] { false, false, false, true }, enabled);
                Assert.Equal(7, dialog.securePassword.Length);
            }
        }
    }
}
