// Stand-in for Telerik UI for WinForms, built on Windows Forms: RadListView painting element-tree visual items.
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Telerik.WinControls.UI.Data;

namespace Telerik.WinControls.UI
{
    public enum ListViewType { ListView, IconsView, DetailsView }

    public class IconListViewVisualItem : RadElement
    {
        internal object Data;
        public bool DrawText { get; set; } = true;

        // Text follows the data item.
        protected override void SynchronizeProperties() => Text = Data?.ToString();

        internal override void Paint(Graphics g, Font f)
        {
            if (BackColor.A == 0) g.FillRectangle(Brushes.White, Bounds);
            base.Paint(g, f);
            if (DrawText && !string.IsNullOrEmpty(Text))
                TextRenderer.DrawText(g, Text, f, Bounds, Color.Black, TextFormatFlags.VerticalCenter);
        }
    }

    // One visual item per data item, flowing left to right and wrapping, scrolled vertically.
    public class RadListView : ScrollableControl, ISupportInitialize
    {
        readonly List<IconListViewVisualItem> visualItems = new List<IconListViewVisualItem>();
        IList list;
        object ds;
        Size itemSize = new Size(200, 20);

        public RadListView()
        {
            AutoScroll = true;
            DoubleBuffered = true;
            ResizeRedraw = true;
        }

        /// <summary>
        /// ViewType only reaches VisualItemCreating in this stub, and every view uses the same
        /// wrapping layout, unlike Telerik, where DetailsView shows columns.
        /// </summary>
        public ListViewType ViewType { get; set; }
        public int ItemSpacing { get; set; }
        public bool AllowArbitraryItemHeight { get; set; }
        /// <summary>
        /// AllowArbitraryItemWidth and FullRowSelect are stored but ignored in this stub, so every
        /// item is ItemSize wide; in Telerik the first lets each item take its own width.
        /// </summary>
        public bool AllowArbitraryItemWidth { get; set; }
        public bool FullRowSelect { get; set; }
        public event EventHandler<ListViewVisualItemCreatingEventArgs> VisualItemCreating;
        public Size ItemSize { get => itemSize; set { itemSize = value; Arrange(); } }

        public object DataSource
        {
            get => ds;
            set
            {
                if (list is IBindingList o) o.ListChanged -= Changed;
                ds = value;
                list = value as IList;
                if (list is IBindingList n) n.ListChanged += Changed;
                Changed(null, null);
            }
        }

        void ISupportInitialize.BeginInit() { }
        void ISupportInitialize.EndInit() { }

        // Recreates the items; VisualItemCreating may replace each one.
        void Changed(object s, ListChangedEventArgs e)
        {
            // This stub builds one visual item for every data item and rebuilds them all on each
            // list change, while Telerik creates visual items only for the items in view.
            visualItems.Clear();
            if (list != null)
                foreach (object o in list)
                {
                    var a = new ListViewVisualItemCreatingEventArgs(ViewType, new IconListViewVisualItem());
                    VisualItemCreating?.Invoke(this, a);
                    a.VisualItem.Data = o;
                    a.VisualItem.Synchronize();
                    visualItems.Add(a.VisualItem);
                }
            Arrange();
        }

        // Items are ItemSize wide; AutoSize items may take their measured height.
        void Arrange()
        {
            int x = 0, y = 0, h = 0;
            foreach (var v in visualItems)
            {
                int ih = v.Measure().Height;
                if (!AllowArbitraryItemHeight || !v.AutoSize) ih = itemSize.Height;
                if (x > 0 && x + itemSize.Width > ClientSize.Width) { x = 0; y += h + ItemSpacing; h = 0; }
                v.Arrange(new Rectangle(x, y, itemSize.Width, ih));
                x += itemSize.Width + ItemSpacing;
                h = Math.Max(h, ih);
            }
            AutoScrollMinSize = new Size(0, y + h);
            Invalidate();
        }

        protected override void OnResize(EventArgs e)
        {
            base.OnResize(e);
            Arrange();
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            e.Graphics.TranslateTransform(AutoScrollPosition.X, AutoScrollPosition.Y);
            foreach (var v in visualItems) v.Paint(e.Graphics, Font);
        }
    }
}

namespace Telerik.WinControls.UI.Data
{
    public class ListViewVisualItemCreatingEventArgs : EventArgs
    {
        internal ListViewVisualItemCreatingEventArgs(ListViewType t, IconListViewVisualItem v) { ListViewType = t; VisualItem = v; }
        public ListViewType ListViewType { get; }
        public IconListViewVisualItem VisualItem { get; set; }
    }
}
