// Stand-in for Telerik UI for WinForms, built on Windows Forms: split container, buttons, menu item, text box.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Telerik.WinControls.UI.Docking;

namespace Telerik.WinControls.UI.Docking
{
    public enum SplitPanelSizeMode { Auto, Absolute, Relative, Fill }
}

namespace Telerik.WinControls.UI
{
    public class SplitPanelSizeInfo
    {
        public SizeF RelativeRatio { get; set; } = new SizeF(1, 1);
        public SplitPanelSizeMode SizeMode { get; set; }
        public Size SplitterCorrection { get; set; }
        public SizeF AutoSizeScale { get; set; }
    }

    public class SplitPanel : Panel, ISupportInitialize
    {
        public RootRadElement RootElement { get; } = new RootRadElement();
        public SplitPanelSizeInfo SizeInfo { get; } = new SplitPanelSizeInfo();
        void ISupportInitialize.BeginInit() { }
        void ISupportInitialize.EndInit() { }
    }

    // SplitPanels side by side in the order added, widths by RelativeRatio.Width, full height.
    public class RadSplitContainer : Panel, ISupportInitialize
    {
        public RootRadElement RootElement { get; } = new RootRadElement();
        public int SplitterWidth { get; set; } = 4;
        void ISupportInitialize.BeginInit() { }
        void ISupportInitialize.EndInit() { }

        /// <summary>
        /// Only RelativeRatio.Width is used. SizeMode, SplitterCorrection and AutoSizeScale are
        /// ignored, the panels always run left to right, and the SplitterWidth gaps cannot be
        /// dragged, unlike Telerik's splitters.
        /// </summary>
        protected override void OnLayout(LayoutEventArgs e)
        {
            base.OnLayout(e);
            var ps = Controls.OfType<SplitPanel>().ToList();
            float sum = ps.Sum(p => p.SizeInfo.RelativeRatio.Width), x = 0, free = ClientSize.Width - SplitterWidth * (ps.Count - 1);
            foreach (var p in ps)
            {
                float w = sum > 0 ? free * p.SizeInfo.RelativeRatio.Width / sum : free / ps.Count;
                p.SetBounds((int)x, 0, (int)(x + w) - (int)x, ClientSize.Height);
                x += w + SplitterWidth;
            }
        }
    }

    public class RadButton : Button, ISupportInitialize
    {
        void ISupportInitialize.BeginInit() { }
        void ISupportInitialize.EndInit() { }
    }

    public class RadMenuItem : RadItem { }

    // Pressing it drops a menu of its items below it; an entry clicks its item.
    public class RadDropDownButton : Button, ISupportInitialize
    {
        readonly ContextMenuStrip menu = new ContextMenuStrip();
        public List<RadItem> Items { get; } = new List<RadItem>();
        public RootRadElement RootElement { get; } = new RootRadElement();
        void ISupportInitialize.BeginInit() { }
        void ISupportInitialize.EndInit() { }

        protected override void OnClick(EventArgs e)
        {
            base.OnClick(e);
            menu.Items.Clear();
            foreach (var i in Items) menu.Items.Add(i.Text, null, (s, a) => i.PerformClick());
            menu.Show(this, 0, Height);
        }
    }

    // A TextBox with NullText shown greyed over it while empty and unfocused.
    public class RadTextBox : UserControl, ISupportInitialize
    {
        readonly TextBox box = new TextBox { Dock = DockStyle.Fill };
        readonly Label hint = new Label { ForeColor = SystemColors.GrayText, BackColor = SystemColors.Window };

        public RadTextBox()
        {
            Controls.Add(hint);
            Controls.Add(box);
            box.TextChanged += (s, e) => { Hint(); OnTextChanged(e); };
            box.GotFocus += (s, e) => Hint();
            box.LostFocus += (s, e) => Hint();
            hint.Click += (s, e) => box.Focus();
        }

        public override string Text { get => box.Text; set => box.Text = value ?? ""; }
        public string NullText { get => hint.Text; set => hint.Text = value; }
        public int MaxLength { get => box.MaxLength; set => box.MaxLength = value; }
        public HorizontalAlignment TextAlign
        {
            get => box.TextAlign;
            set
            {
                box.TextAlign = value;
                hint.TextAlign = value == HorizontalAlignment.Center ? ContentAlignment.MiddleCenter
                    : value == HorizontalAlignment.Right ? ContentAlignment.MiddleRight : ContentAlignment.MiddleLeft;
            }
        }
        void ISupportInitialize.BeginInit() { }
        void ISupportInitialize.EndInit() { }

        void Hint() => hint.Visible = box.Text.Length == 0 && !box.Focused;

        protected override void OnLayout(LayoutEventArgs e)
        {
            base.OnLayout(e);
            hint.Bounds = Rectangle.Inflate(box.Bounds, -3, -3);
        }
    }
}
