/*
 * Shows a modal information message with a single OK button, built by Dijalog.Sastavi.
 */
using System.Windows.Forms;

namespace UIControls.Dialogs
{
    /// <summary>Modal information dialog with one OK button.</summary>
    public class InfoDijalog : Form
    {
        public InfoDijalog(string text, string caption)
        {
            // With one button it is both Accept and Cancel button, so Enter and Esc close with OK.
            Dijalog.Sastavi(this, text, caption, new Button { Text = "OK", DialogResult = DialogResult.OK });
        }

        public static void Show(string text, string caption)
        {
            using (var d = new InfoDijalog(text, caption)) d.ShowDialog();
        }
    }
}
