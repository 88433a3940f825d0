using System;
using System.Drawing;
using System.Windows.Forms;

// Shows a form with a PlaceholderTextBox, then PasswordDialog over it; prints whether a password came back
// and its length, never the password.
static class Program
{
    [STAThread]
    static int Main()
    {
        int length = -1;
        using (var form = new Form { Text = "PasswordDialog example", ClientSize = new Size(340, 50) })
        using (var name = new PlaceholderTextBox { PromptText = "Certificate name", Location = new Point(12, 14), Width = 316 })
        {
            form.Controls.Add(name);
            form.Shown += (s, e) =>
            {
                using (var dialog = new PasswordDialog())
                {
                    if (dialog.ShowDialog(form) == DialogResult.OK)
                        length = dialog.securePassword.Length;
                }
                form.Close();
            };
            Application.Run(form);
        }
        Console.WriteLine(length < 0 ? "No password came back." : $"A password came back: {length} characters.");
        return length < 0 ? 1 : 0;
    }
}
