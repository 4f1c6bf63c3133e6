/*
 * Paints a flat button in one of three modes and picks among up to three images by tracking
 * whether the mouse is over it or pressing it. The mouse overrides set those two flags and
 * invalidate, and OnPaint reads them to choose the button state and the image, then lays the text
 * out in whatever area the image leaves. An image is loaded from the program's base folder as soon
 * as its name is assigned.
 */
using System;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using System.Windows.Forms.VisualStyles;

namespace EvnoNoWCF
{
    /// <summary>
    /// Flat button that can show images, loaded by file name from the program's folder: the normal one,
    /// the "over" one while the mouse is over it and the "down" one while it is pressed.
    /// </summary>
    public class SmallIconButton : Button
    {
        public enum drawingMode { TextOnly, ImageOnly, ImageAndText }

        private string normalName, overName, downName;
        private Image normal, over, down;
        private bool mouseOver, pressed;

        public SmallIconButton()
        {
            FlatStyle = FlatStyle.Flat;
        }

        public drawingMode ControlImageDwgmode { get; set; }
        public bool DrawButton { get; set; } = true;
        public Padding ImagePadding { get; set; }

        /// <summary>
        /// Assigning a name loads the image at once; an empty name or a missing file leaves the
        /// image null, so OnPaint falls back past that state.
        /// </summary>
        public string NormalImageName { get { return normalName; } set { normalName = value; normal = Ucitaj(value); } }
        public string OverImageName { get { return overName; } set { overName = value; over = Ucitaj(value); } }
        public string DownImageName { get { return downName; } set { downName = value; down = Ucitaj(value); } }

        private static Image Ucitaj(string ime)
        {
            if (string.IsNullOrEmpty(ime)) return null;
            string put = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, ime);
            return File.Exists(put) ? Image.FromFile(put) : null;
        }

        /// <summary>
        /// Each override invalidates so the changed flag shows on the next paint.
        /// </summary>
        protected override void OnMouseEnter(EventArgs e) { mouseOver = true; Invalidate(); base.OnMouseEnter(e); }
        protected override void OnMouseLeave(EventArgs e) { mouseOver = false; Invalidate(); base.OnMouseLeave(e); }
        protected override void OnMouseDown(MouseEventArgs e) { pressed = true; Invalidate(); base.OnMouseDown(e); }
        protected override void OnMouseUp(MouseEventArgs e) { pressed = false; Invalidate(); base.OnMouseUp(e); }

        protected override void OnPaint(PaintEventArgs e)
        {
            // Text-only with the button frame needs nothing custom, so the standard painting is
            // used.
            if (ControlImageDwgmode == drawingMode.TextOnly && DrawButton) { base.OnPaint(e); return; }
            var g = e.Graphics;
            g.Clear(BackColor);
            if (DrawButton)
                ButtonRenderer.DrawButton(g, ClientRectangle, pressed ? PushButtonState.Pressed : mouseOver ? PushButtonState.Hot : PushButtonState.Normal);
            var r = new Rectangle(ImagePadding.Left, ImagePadding.Top, Width - ImagePadding.Horizontal, Height - ImagePadding.Vertical);
            // The pressed image is tried first, then the over image (while over or pressed), then
            // the normal one: pressed with no down image shows over, or normal where over is also
            // missing.
            Image slika = (pressed ? down : null) ?? (mouseOver || pressed ? over : null) ?? normal;
            if (ControlImageDwgmode != drawingMode.TextOnly && slika != null)
            {
                // The image keeps its aspect ratio and fits the padded height (ImageOnly: the whole padded area).
                float k = Math.Min((float)r.Height / slika.Height, ControlImageDwgmode == drawingMode.ImageOnly ? (float)r.Width / slika.Width : float.MaxValue);
                // Example: in ImageAndText, a padded area 20 high and an image 40 wide by 32 high
                // give k = 0.625 and a 25 by 20 image.
                var s = new Size((int)(slika.Width * k), (int)(slika.Height * k));
                // ImageOnly centers the image horizontally; ImageAndText keeps it at the left
                // padding edge.
                int x = ControlImageDwgmode == drawingMode.ImageOnly ? r.X + (r.Width - s.Width) / 2 : r.X;
                g.DrawImage(slika, x, r.Y + (r.Height - s.Height) / 2, s.Width, s.Height);
                // The text then gets the part of the padded area to the right of the image.
                r = new Rectangle(x + s.Width, r.Y, r.Right - x - s.Width, r.Height);
            }
            if (ControlImageDwgmode != drawingMode.ImageOnly)
                TextRenderer.DrawText(g, Text, Font, r, ForeColor, TextFormatFlags.HorizontalCenter | TextFormatFlags.VerticalCenter);
        }
    }
}
