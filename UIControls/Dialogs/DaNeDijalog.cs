/*
 * Builds a Yes/No dialog through Dijalog.Sastavi and shows it modally, returning which button
 * closed it.
 */
using System.Windows.Forms;

namespace UIControls.Dialogs
{
    /// <summary>Modal Yes/No question: "Da" answers Yes, "Ne" (and Esc) answers No.</summary>
    public class DaNeDijalog : Form
    {
        public DaNeDijalog(string text, string caption)
        {
            // Da is passed first, so Enter picks it; Ne is passed last, so Esc picks it.
            Dijalog.Sastavi(this, text, caption,
                new Button { Text = "Da", DialogResult = DialogResult.Yes },
                new Button { Text = "Ne", DialogResult = DialogResult.No });
        }

        public static DialogResult Show(string text, string caption)
        {
            // The using block disposes the form once ShowDialog returns.
            using (var d = new DaNeDijalog(text, caption)) return d.ShowDialog();
        }
    }
}
