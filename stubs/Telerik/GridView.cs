// Stand-in for Telerik UI for WinForms, built on Windows Forms: RadGridView shown through an inner DataGridView.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Telerik.WinControls.Data;

namespace Telerik.WinControls.Data
{
    // Designer only; sorting is not applied.
    public class SortDescriptor { public string PropertyName { get; set; } }
}

namespace Telerik.WinControls.UI
{
    public enum SystemRowPosition { Top, Bottom }
    public enum GridViewAutoSizeColumnsMode { None, Fill }
    public enum GridViewClipboardCopyMode { Disable, Cells, EnableAlwaysIncludeHeaderText }
    public class TableViewDefinition { }
    public class ValueChangingEventArgs : CancelEventArgs { }

    public class GridViewDataErrorEventArgs : EventArgs
    {
        internal GridViewDataErrorEventArgs(Exception x) { Exception = x; }
        public Exception Exception { get; }
    }

    public class GridRowElement
    {
        public GridViewRowInfo RowInfo { get; internal set; }
        public Font Font { get; set; }
        public Color ForeColor { get; set; }
    }

    public class RowFormattingEventArgs : EventArgs
    {
        internal RowFormattingEventArgs(GridRowElement e) { RowElement = e; }
        public GridRowElement RowElement { get; }
    }

    public class GridViewDataColumn
    {
        public string Name { get; set; }
        public string FieldName { get; set; }
        public string HeaderText { get; set; }
        public int Width { get; set; } = 100;
        public int MinWidth { get; set; }
        public int MaxWidth { get; set; }
        public bool IsVisible { get; set; } = true;
        public bool ReadOnly { get; set; }
        public string FormatString { get; set; }
        public bool EnableExpressionEditor { get; set; }
        public bool VisibleInColumnChooser { get; set; } = true;
        internal string Show(object v) => string.IsNullOrEmpty(FormatString) ? v?.ToString() : string.Format(FormatString, v);
    }
    public class GridViewTextBoxColumn : GridViewDataColumn { }
    public class GridViewDecimalColumn : GridViewDataColumn { }
    // Only displays the value.
    public class GridViewComboBoxColumn : GridViewDataColumn { }

    // Adding a column adds its display column to the inner grid.
    public class GridViewColumnCollection : Collection<GridViewDataColumn>
    {
        readonly DataGridView d;
        internal GridViewColumnCollection(DataGridView d) { this.d = d; }
        public GridViewDataColumn this[string name] => this.FirstOrDefault(c => c.Name == name);
        /// <summary>
        /// Copies the column's settings into the inner grid only when the column is inserted. Later
        /// changes to Width, IsVisible or HeaderText do not show, and removing or replacing a
        /// column leaves the inner grid unchanged, whereas Telerik's columns update the view.
        /// </summary>
        protected override void InsertItem(int i, GridViewDataColumn c)
        {
            base.InsertItem(i, c);
            d.Columns.Insert(i, new DataGridViewTextBoxColumn { Name = c.Name, HeaderText = c.HeaderText, Width = c.Width,
                MinimumWidth = Math.Max(2, c.MinWidth), Visible = c.IsVisible, SortMode = DataGridViewColumnSortMode.NotSortable });
        }
    }

    /// <summary>
    /// Of these settings only Columns reaches the inner grid, and the others are stored and
    /// ignored. For instance, AllowAddNewRow and AllowDeleteRow never add or remove rows as they do
    /// in Telerik.
    /// </summary>
    public class GridViewTemplate : ISupportInitialize
    {
        internal GridViewTemplate(DataGridView d) { Columns = new GridViewColumnCollection(d); }
        public GridViewColumnCollection Columns { get; }
        public SystemRowPosition AddNewRowPosition { get; set; }
        public bool AllowAddNewRow { get; set; }
        public bool AllowCellContextMenu { get; set; }
        public bool AllowDeleteRow { get; set; }
        public bool AutoGenerateColumns { get; set; }
        public GridViewAutoSizeColumnsMode AutoSizeColumnsMode { get; set; }
        public GridViewClipboardCopyMode ClipboardCopyMode { get; set; }
        public bool EnableAlternatingRowColor { get; set; }
        public List<SortDescriptor> SortDescriptors { get; } = new List<SortDescriptor>();
        public TableViewDefinition ViewDefinition { get; set; }
        void ISupportInitialize.BeginInit() { }
        void ISupportInitialize.EndInit() { }
    }

    public class GridViewCellInfo
    {
        readonly GridViewRowInfo r;
        readonly GridViewDataColumn c;
        internal GridViewCellInfo(GridViewRowInfo r, GridViewDataColumn c) { this.r = r; this.c = c; }
        // Bound columns read the FieldName path; unbound ones keep what was written.
        public object Value
        {
            get => string.IsNullOrEmpty(c.FieldName) ? (r.vals.TryGetValue(c, out var v) ? v : null) : r.g.Read(r.DataBoundItem, c.FieldName);
            // A value written to a column that has a FieldName is kept but never read back,
            // because the getter reads the bound item. Telerik writes such a value to the bound
            // item instead.
            set => r.vals[c] = value;
        }
    }

    public class GridViewCellInfoCollection
    {
        readonly GridViewRowInfo r;
        internal GridViewCellInfoCollection(GridViewRowInfo r) { this.r = r; }
        public GridViewCellInfo this[int i] => new GridViewCellInfo(r, r.g.MasterTemplate.Columns[i]);
        public GridViewCellInfo this[string name] => new GridViewCellInfo(r, r.g.MasterTemplate.Columns[name]);
    }

    public class GridViewRowInfo
    {
        internal readonly RadGridView g;
        internal readonly Dictionary<GridViewDataColumn, object> vals = new Dictionary<GridViewDataColumn, object>();
        internal GridViewRowInfo(RadGridView g, object o) { this.g = g; DataBoundItem = o; Cells = new GridViewCellInfoCollection(this); }
        public object DataBoundItem { get; internal set; }
        public GridViewCellInfoCollection Cells { get; }
        public bool IsSelected
        {
            get => g.sel == this;
            set { if (value) g.SetSel(this, false); else if (IsSelected) g.SetSel(null, false); }
        }
        public bool IsCurrent
        {
            get => g.cur == this;
            set { g.cur = value ? this : IsCurrent ? null : g.cur; g.Sync(); }
        }
        public void EnsureVisible() => g.ScrollTo(g.rows.IndexOf(this), true);
        public void InvalidateRow() => g.Format(g.rows.IndexOf(this));
    }

    public class GridTableElement
    {
        internal GridTableElement(RadGridView g) { VScrollBar = new RadScrollBarElement(g); }
        public RadScrollBarElement VScrollBar { get; }
    }

    // Value is the index of the first displayed row.
    public class RadScrollBarElement
    {
        readonly RadGridView g;
        internal RadScrollBarElement(RadGridView g) { this.g = g; }
        public int Maximum => Math.Max(0, g.rows.Count - 1);
        public int Value
        {
            get => Math.Max(0, Math.Min(g.inner.FirstDisplayedScrollingRowIndex, Maximum));
            set => g.ScrollTo(Math.Max(0, Math.Min(value, Maximum)), false);
        }
    }

    public class RadGridView : Control, ISupportInitialize
    {
        internal readonly DataGridView inner;
        internal readonly List<GridViewRowInfo> rows = new List<GridViewRowInfo>();
        internal GridViewRowInfo sel, cur;
        IList list;
        object ds;
        int upd, sync;

        public RadGridView()
        {
            inner = new Inner(this) { Dock = DockStyle.Fill, ReadOnly = true, RowHeadersVisible = false, MultiSelect = false,
                SelectionMode = DataGridViewSelectionMode.FullRowSelect, AllowUserToAddRows = false, AllowUserToDeleteRows = false };
            Controls.Add(inner);
            MasterTemplate = new GridViewTemplate(inner);
            TableElement = new GridTableElement(this);
            Rows = rows.AsReadOnly();
            // Moves made in the inner grid (mouse, keys, code) select that row.
            inner.CurrentCellChanged += (s, e) => { if (inner.CurrentCell != null) Adopt(inner.CurrentCell.RowIndex); };
            inner.SelectionChanged += (s, e) =>
            {
                foreach (DataGridViewRow r in inner.SelectedRows)
                    if (r.Index < rows.Count && rows[r.Index] != sel) { Adopt(r.Index); break; }
            };
            inner.DataError += (s, e) => Err(e.Exception);
        }

        public GridViewTemplate MasterTemplate { get; }
        public GridTableElement TableElement { get; }
        public ReadOnlyCollection<GridViewRowInfo> Rows { get; }
        public ReadOnlyCollection<GridViewRowInfo> SelectedRows => Array.AsReadOnly(sel == null ? new GridViewRowInfo[0] : new[] { sel });
        /// <summary>
        /// ReadOnly and AutoSizeRows are stored only: the inner grid is always read-only and keeps
        /// its fixed row height, unlike Telerik, where they control editing and row sizing.
        /// </summary>
        public bool ReadOnly { get; set; }
        public bool AutoSizeRows { get; set; }
        public event EventHandler SelectionChanged;
        public event EventHandler<RowFormattingEventArgs> RowFormatting;
        public event EventHandler<GridViewDataErrorEventArgs> DataError;

        // An IList; an IBindingList is followed through ListChanged.
        public object DataSource
        {
            get => ds;
            set
            {
                if (list is IBindingList o) o.ListChanged -= OnListChanged;
                ds = value;
                // A value that is not an IList, such as a DataTable, which is an IListSource,
                // gives no rows here, while Telerik binds it.
                list = value as IList;
                if (list is IBindingList n) n.ListChanged += OnListChanged;
                rows.Clear();
                Rebuild();
                SetSel(rows.FirstOrDefault(), true);
            }
        }

        public void SuspendUpdate() => upd++;
        public void ResumeUpdate() { if (upd > 0 && --upd == 0) Rebuild(); }

        public void BestFitColumns()
        {
            inner.AutoResizeColumns(DataGridViewAutoSizeColumnsMode.AllCells);
            for (int j = 0; j < MasterTemplate.Columns.Count; j++)
            {
                int m = MasterTemplate.Columns[j].MaxWidth;
                if (m > 0 && inner.Columns[j].Width > m) inner.Columns[j].Width = m;
            }
        }

        void ISupportInitialize.BeginInit() { }
        void ISupportInitialize.EndInit() { }

        protected override void OnContextMenuStripChanged(EventArgs e)
        {
            base.OnContextMenuStripChanged(e);
            inner.ContextMenuStrip = ContextMenuStrip;
        }

        void OnListChanged(object s, ListChangedEventArgs e)
        {
            if (e.ListChangedType == ListChangedType.ItemChanged && e.NewIndex < rows.Count)
            {
                rows[e.NewIndex].DataBoundItem = list[e.NewIndex];
                Format(e.NewIndex);
                return;
            }
            int si = rows.IndexOf(sel);
            Rebuild();
            if (!rows.Contains(cur)) cur = null;
            SetSel(sel == null || rows.Contains(sel) ? sel : rows.Count > 0 ? rows[Math.Min(si, rows.Count - 1)] : null, cur == null);
        }

        // Rows follow the list (rows of items still there are kept), then all are redisplayed.
        void Rebuild()
        {
            var old = rows.ToList();
            rows.Clear();
            if (list != null)
                foreach (object o in list)
                {
                    int k = old.FindIndex(r => r.DataBoundItem == o);
                    rows.Add(k < 0 ? new GridViewRowInfo(this, o) : old[k]);
                    if (k >= 0) old.RemoveAt(k);
                }
            if (upd > 0) return;
            sync++;
            inner.RowCount = rows.Count;
            sync--;
            for (int i = 0; i < rows.Count; i++) Format(i);
            Sync();
        }

        // Raises RowFormatting, then shows the row's texts, Font and ForeColor.
        internal void Format(int i)
        {
            if (upd > 0 || i < 0 || i >= inner.RowCount) return;
            // RowFormatting is raised once per row whenever the row is rebuilt or invalidated,
            // including rows off screen, rather than each time Telerik formats a visible row
            // element. Settings made in the handler therefore stay on the row until the next
            // Format.
            var el = new GridRowElement { RowInfo = rows[i], Font = Font, ForeColor = ForeColor };
            RowFormatting?.Invoke(this, new RowFormattingEventArgs(el));
            var d = inner.Rows[i];
            d.DefaultCellStyle.Font = el.Font;
            d.DefaultCellStyle.ForeColor = el.ForeColor;
            for (int j = 0; j < MasterTemplate.Columns.Count; j++)
                d.Cells[j].Value = MasterTemplate.Columns[j].Show(rows[i].Cells[j].Value);
        }

        internal void SetSel(GridViewRowInfo r, bool current)
        {
            var was = sel;
            sel = r;
            if (current) cur = r;
            Sync();
            if (was != r) SelectionChanged?.Invoke(this, EventArgs.Empty);
        }

        void Adopt(int i)
        {
            if (sync == 0 && i >= 0 && i < rows.Count) SetSel(rows[i], true);
        }

        // Puts the current row and the selection into the inner grid.
        internal void Sync()
        {
            if (upd > 0 || sync > 0) return;
            sync++;
            try
            {
                int c = rows.IndexOf(cur);
                var col = inner.Columns.Cast<DataGridViewColumn>().FirstOrDefault(x => x.Visible);
                if (c < 0 || col == null) inner.CurrentCell = null;
                else if (inner.CurrentCell?.RowIndex != c) inner.CurrentCell = inner[col.Index, c];
                foreach (DataGridViewRow d in inner.Rows) d.Selected = rows[d.Index] == sel;
            }
            finally { sync--; }
        }

        internal void ScrollTo(int i, bool ifHidden)
        {
            if (upd > 0 || i < 0 || i >= inner.RowCount) return;
            int f = inner.FirstDisplayedScrollingRowIndex;
            if (!ifHidden || i < f || i >= f + Math.Max(1, inner.DisplayedRowCount(false))) inner.FirstDisplayedScrollingRowIndex = i;
        }

        // Reads a dotted property path; null anywhere gives null.
        internal object Read(object o, string path)
        {
            foreach (var p in path.Split('.'))
            {
                if (o == null) return null;
                try { o = TypeDescriptor.GetProperties(o).Find(p, false)?.GetValue(o); }
                catch (Exception x) { Err(x.InnerException ?? x); return null; }
            }
            return o;
        }

        void Err(Exception x) => DataError?.Invoke(this, new GridViewDataErrorEventArgs(x));

        // Mono rebinds (resetting the current cell) on these; put our state back afterwards.
        class Inner : DataGridView
        {
            readonly RadGridView g;
            internal Inner(RadGridView g) { this.g = g; }
            protected override void OnHandleCreated(EventArgs e) { g.sync++; base.OnHandleCreated(e); g.sync--; g.Sync(); }
            protected override void OnBindingContextChanged(EventArgs e) { g.sync++; base.OnBindingContextChanged(e); g.sync--; g.Sync(); }
        }
    }
}
