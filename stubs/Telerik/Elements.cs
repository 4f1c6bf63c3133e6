// Stand-in for Telerik UI for WinForms, built on Windows Forms: element tree, grid layout, panel element.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace Telerik.WinControls
{
    public enum RadAutoSizeMode { FitToAvailableSize, WrapAroundChildren }
    public enum RadFitToSizeMode { FitToParentBounds, FitToParentPadding, FitToParentContent }

    // Key of a value attached with RadElement.SetValue.
    public class RadProperty { internal RadProperty() { } }

    public class RadElement
    {
        readonly Dictionary<RadProperty, object> values = new Dictionary<RadProperty, object>();
        internal Size Desired;
        internal Rectangle Bounds;

        public RadElement() { CreateChildElements(); }

        public List<RadElement> Children { get; } = new List<RadElement>();
        public string Name { get; set; }
        public string Text { get; set; }
        public Color BackColor { get; set; }
        public Point Location { get; set; }
        public Size MinSize { get; set; }
        public bool AutoSize { get; set; }
        public RadAutoSizeMode AutoSizeMode { get; set; }
        public RadFitToSizeMode FitToSizeMode { get; set; }
        public bool StretchHorizontally { get; set; } = true;
        public bool StretchVertically { get; set; } = true;
        public ContentAlignment Alignment { get; set; }

        public void SetValue(RadProperty p, object v) => values[p] = v;
        public object GetValue(RadProperty p) => values.TryGetValue(p, out var v) ? v : null;

        protected virtual void CreateChildElements() { }
        protected virtual void SynchronizeProperties() { }
        internal void Synchronize() => SynchronizeProperties();

        // MinSize grown to hold the children at their Locations.
        internal virtual Size Measure()
        {
            int w = MinSize.Width, h = MinSize.Height;
            foreach (var c in Children)
            {
                var s = c.Measure();
                w = Math.Max(w, c.Location.X + s.Width);
                h = Math.Max(h, c.Location.Y + s.Height);
            }
            return Desired = new Size(w, h);
        }

        // Children sit at their Location; stretched ones take the rest of the space.
        internal virtual void Arrange(Rectangle r)
        {
            // Alignment, AutoSizeMode and FitToSizeMode are stored but never read by this layout,
            // while Telerik's element layout applies them.
            Bounds = r;
            foreach (var c in Children)
                c.Arrange(new Rectangle(r.X + c.Location.X, r.Y + c.Location.Y,
                    c.StretchHorizontally ? r.Width - c.Location.X : c.Desired.Width,
                    c.StretchVertically ? r.Height - c.Location.Y : c.Desired.Height));
        }

        internal virtual void Paint(Graphics g, Font f)
        {
            if (BackColor.A > 0)
                using (var b = new SolidBrush(BackColor)) g.FillRectangle(b, Bounds);
            foreach (var c in Children) c.Paint(g, f);
        }
    }

    // Behind a control's RootElement property; plain values only.
    public class RootRadElement : RadElement
    {
        public Rectangle ControlBounds { get; set; }
    }

    public class RadItem : RadElement
    {
        public AccessibleRole AccessibleRole { get; set; }
        public bool UseCompatibleTextRendering { get; set; }
        public event EventHandler Click;
        public void PerformClick() => Click?.Invoke(this, EventArgs.Empty);
    }
}

namespace Telerik.WinControls.Layouts
{
    public enum GridLayoutSizingType { Fixed, Proportional, Auto }

    public class GridLayoutRow
    {
        public GridLayoutSizingType SizingType { get; set; }
        public float ProportionalHeightWeight { get; set; } = 1;
        public float FixedHeight { get; set; }
        public float Height { get; set; }
    }

    public class GridLayoutColumn
    {
        public GridLayoutSizingType SizingType { get; set; }
        public float ProportionalWidthWeight { get; set; } = 1;
        public float FixedWidth { get; set; }
        public float Width { get; set; }
    }

    // Children go in the cell given by RowIndexProperty/ColumnIndexProperty.
    public class GridLayout : RadElement
    {
        public static readonly RadProperty RowIndexProperty = new RadProperty(), ColumnIndexProperty = new RadProperty();
        public List<GridLayoutRow> Rows { get; } = new List<GridLayoutRow>();
        public List<GridLayoutColumn> Columns { get; } = new List<GridLayoutColumn>();

        int Cell(RadElement c, RadProperty p) => (int)(c.GetValue(p) ?? 0);

        // Fixed tracks take their size, Auto ones their largest child, Proportional ones share the rest by weight.
        float[] Split(bool cols, float total)
        {
            var d = cols ? Columns.Select(c => (c.SizingType, c.FixedWidth, c.ProportionalWidthWeight)).ToList()
                         : Rows.Select(r => (r.SizingType, r.FixedHeight, r.ProportionalHeightWeight)).ToList();
            var p = cols ? ColumnIndexProperty : RowIndexProperty;
            var s = new float[d.Count];
            float ws = 0;
            for (int i = 0; i < s.Length; i++)
                if (d[i].Item1 == GridLayoutSizingType.Proportional) ws += d[i].Item3;
                else total -= s[i] = d[i].Item1 == GridLayoutSizingType.Fixed ? d[i].Item2
                    : Children.Where(c => Cell(c, p) == i).Select(c => (float)(cols ? c.Desired.Width : c.Desired.Height)).DefaultIfEmpty(0).Max();
            for (int i = 0; i < s.Length; i++)
                if (d[i].Item1 == GridLayoutSizingType.Proportional) s[i] = ws > 0 ? Math.Max(0, total) * d[i].Item3 / ws : 0;
            return s;
        }

        internal override Size Measure()
        {
            foreach (var c in Children) c.Measure();
            return Desired = new Size(Math.Max(MinSize.Width, (int)Split(true, 0).Sum()), Math.Max(MinSize.Height, (int)Split(false, 0).Sum()));
        }

        internal override void Arrange(Rectangle r)
        {
            Bounds = r;
            float[] w = Split(true, r.Width), h = Split(false, r.Height);
            for (int i = 0; i < w.Length; i++) Columns[i].Width = w[i];
            for (int i = 0; i < h.Length; i++) Rows[i].Height = h[i];
            foreach (var c in Children)
            {
                int ci = Cell(c, ColumnIndexProperty), ri = Cell(c, RowIndexProperty);
                c.Arrange(ci < w.Length && ri < h.Length
                    ? new Rectangle(r.X + (int)w.Take(ci).Sum(), r.Y + (int)h.Take(ri).Sum(), (int)w[ci], (int)h[ri]) : r);
            }
        }
    }
}

namespace Telerik.WinControls.Primitives
{
    // Fills its BackColor over its bounds, then paints its children (see RadElement.Paint).
    public class RadPanelElement : RadElement { }
}
