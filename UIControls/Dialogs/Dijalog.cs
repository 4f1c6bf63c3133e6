/*
 * Lays out a fixed-size modal form with a filling text label and a bottom button row, sized to the
 * wrapped text.
 */
using System.Drawing;
using System.Windows.Forms;

namespace UIControls.Dialogs
{
    /// <summary>Builds a small modal dialog: the text in a label and the buttons in a row at the bottom.</summary>
    internal static class Dijalog
    {
        internal static void Sastavi(Form f, string text, string caption, params Button[] dugmad)
        {
            f.Text = caption;
            f.FormBorderStyle = FormBorderStyle.FixedDialog;
            f.StartPosition = FormStartPosition.CenterScreen;
            f.MinimizeBox = f.MaximizeBox = f.ShowInTaskbar = false;
            var lbl = new Label { Text = text, Dock = DockStyle.Fill, Padding = new Padding(12), TextAlign = ContentAlignment.MiddleLeft };
            var red = new FlowLayoutPanel { Dock = DockStyle.Bottom, Height = 40, FlowDirection = FlowDirection.RightToLeft, Padding = new Padding(6) };
            // Added last to first into a right-to-left row, the buttons read left to right in the
            // given order.
            for (int i = dugmad.Length - 1; i >= 0; i--) red.Controls.Add(dugmad[i]);
            f.Controls.Add(lbl);
            f.Controls.Add(red);
            // Text wraps at 376 px, the 400 px width less the label's padding; null counts as
            // empty.
            var vel = TextRenderer.MeasureText(text ?? "", lbl.Font, new Size(376, 0), TextFormatFlags.WordBreak);
            // Text height plus 24, at least 60, plus the 40 px row: 50 px of text gives 114.
            f.ClientSize = new Size(400, System.Math.Max(vel.Height + 24, 60) + 40);
            f.AcceptButton = dugmad[0];
            f.CancelButton = dugmad[dugmad.Length - 1];
        }
    }
}
