/*
 * Draws a clickable tile: its background, a centred icon and a wrapped title at the bottom left,
 * repainting whenever the icon or title changes.
 */
using System.Drawing;
using System.Windows.Forms;

namespace UIControls
{
    /// <summary>Clickable tile: the title at the bottom left and the icon, if any, in the middle.</summary>
    public class SimpleTile : Control
    {
        private Image icon;
        private string titleText;

        public SimpleTile()
        {
            // Double-buffered user painting with ResizeRedraw repaints the whole tile on every
            // resize, so the icon stays centred and the title stays at the bottom.
            SetStyle(ControlStyles.AllPaintingInWmPaint | ControlStyles.OptimizedDoubleBuffer | ControlStyles.ResizeRedraw | ControlStyles.UserPaint, true);
            Font = new Font(Font.FontFamily, 12f);
            Size = new Size(200, 200);
        }

        public Image Icon { get { return icon; } set { icon = value; Invalidate(); } }

        public string TitleText { get { return titleText; } set { titleText = value; Invalidate(); } }

        protected override void OnPaint(PaintEventArgs e)
        {
            e.Graphics.Clear(BackColor);
            if (icon != null)
                e.Graphics.DrawImage(icon, (Width - icon.Width) / 2, (Height - icon.Height) / 2, icon.Width, icon.Height);
            TextRenderer.DrawText(e.Graphics, titleText, Font, new Rectangle(8, 8, Width - 16, Height - 16), ForeColor,
                TextFormatFlags.Bottom | TextFormatFlags.Left | TextFormatFlags.WordBreak);
            base.OnPaint(e);
        }
    }
}
