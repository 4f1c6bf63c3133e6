/*
 * Draws one picker entry in the list as a two-row grid instead of the item's own text. When the
 * child elements are created, fonts and colours are set up, the item's text drawing is turned off,
 * and a master grid of six columns is built. Four coloured panels are placed in its first two
 * columns, one per row. SynchronizeProperties only defers to the base item.
 */
using Telerik.WinControls;
using Telerik.WinControls.UI;
using System.Drawing;
using Telerik.WinControls.Primitives;
using Telerik.WinControls.Data;
using Telerik.WinControls.Layouts;

namespace ValtaTor.Dashboards
{
    public class PikerListaVisualItem : IconListViewVisualItem
    {
        /// <summary>
        /// Created anew for each visual item in CreateChildElements.
        /// </summary>
        Font maliFont = null, maliFontBold = null, captionFont = null, velikiFontBold = null;
        Color txtColor = Color.Empty, captionTxtColor = Color.Empty;

        GridLayout masterPanel;

        RadPanelElement pnl1;
        RadPanelElement pnl2;
        RadPanelElement pnl3;
        RadPanelElement pnl4;
        RadPanelElement pnl5;
        RadPanelElement pnl6;
        RadPanelElement pnl7;
        RadPanelElement pnl8;

        /// <summary>
        /// Builds the item's whole element tree; nothing here reads the bound data.
        /// </summary>
        protected override void CreateChildElements()
        {
            base.CreateChildElements();

            captionFont = new Font("Segoe UI", 10, FontStyle.Italic);
            maliFont = new Font("Segoe UI", 12, FontStyle.Regular);
            maliFontBold = new Font("Segoe UI", 12, FontStyle.Bold);
            velikiFontBold = new Font("Segoe UI", 14, FontStyle.Bold);
            txtColor = Color.Black;
            captionTxtColor = Color.DarkGray;

            // The item's own text is cleared and not drawn, so only the child panels show.
            this.Text = null;
            this.DrawText = false;
            this.AutoSize = true;
            // The item sizes itself to wrap its children, so the master grid decides its height.
            this.AutoSizeMode = RadAutoSizeMode.WrapAroundChildren;
            this.FitToSizeMode = RadFitToSizeMode.FitToParentContent;


            masterPanel = new GridLayout();
            masterPanel.StretchHorizontally = false;
            masterPanel.StretchVertically = false;
            // The grid is at least 480 by 64 pixels even when its panels are empty.
            masterPanel.MinSize = new Size(480, 64);
            masterPanel.AutoSize = true;
            masterPanel.AutoSizeMode = RadAutoSizeMode.WrapAroundChildren;
            masterPanel.FitToSizeMode = RadFitToSizeMode.FitToParentPadding;
            masterPanel.Location = new Point(0, 0);
            masterPanel.Name = "masterPanel";

            // Create Rows
            masterPanel.Rows.Add(new GridLayoutRow() { SizingType = GridLayoutSizingType.Proportional, ProportionalHeightWeight = 1 });
            // Two rows of equal weight share the height, so at the 64-pixel minimum each row is 32
            // pixels.
            masterPanel.Rows.Add(new GridLayoutRow() { SizingType = GridLayoutSizingType.Proportional, ProportionalHeightWeight = 1 });

            // Create Columns
            masterPanel.Columns.Add(new GridLayoutColumn() { SizingType = GridLayoutSizingType.Fixed, FixedWidth = 12, Width = 12 });
            // Fixed 12-pixel columns alternate with proportional ones of weight 1. At a width of
            // 480, the three fixed columns take 36 and each proportional column gets (480 - 36) /
            // 3 = 148.
            masterPanel.Columns.Add(new GridLayoutColumn() { SizingType = GridLayoutSizingType.Proportional, ProportionalWidthWeight = 1 });
            masterPanel.Columns.Add(new GridLayoutColumn() { SizingType = GridLayoutSizingType.Fixed, FixedWidth = 12, Width = 12 });
            masterPanel.Columns.Add(new GridLayoutColumn() { SizingType = GridLayoutSizingType.Proportional, ProportionalWidthWeight = 1 });
            masterPanel.Columns.Add(new GridLayoutColumn() { SizingType = GridLayoutSizingType.Fixed, FixedWidth = 12, Width = 12 });
            masterPanel.Columns.Add(new GridLayoutColumn() { SizingType = GridLayoutSizingType.Proportional, ProportionalWidthWeight = 1 });


            this.pnl1 = new RadPanelElement();
            this.pnl1.Alignment = ContentAlignment.TopCenter;
            this.pnl1.AutoSize = true;
            this.pnl1.AutoSizeMode = RadAutoSizeMode.WrapAroundChildren;
            this.pnl1.BackColor = Color.Gray;
            this.pnl1.Name = "pnl1";
            // pnl1 sits in row 0 of the 12-pixel column 0, and pnl2 goes below it in row 1.
            pnl1.SetValue(GridLayout.RowIndexProperty, 0);
            pnl1.SetValue(GridLayout.ColumnIndexProperty, 0);
            this.masterPanel.Children.Add(this.pnl1);

            this.pnl2 = new RadPanelElement();
            this.pnl2.Alignment = ContentAlignment.TopCenter;
            this.pnl2.AutoSize = true;
            this.pnl2.AutoSizeMode = RadAutoSizeMode.WrapAroundChildren;
            this.pnl2.BackColor = Color.DarkGray;
            this.pnl2.Name = "pnl2";
            pnl2.SetValue(GridLayout.RowIndexProperty, 1);
            pnl2.SetValue(GridLayout.ColumnIndexProperty, 0);
            this.masterPanel.Children.Add(this.pnl2);

            this.pnl3 = new RadPanelElement();
            this.pnl3.Alignment = ContentAlignment.TopCenter;
            this.pnl3.AutoSize = true;
            this.pnl3.AutoSizeMode = RadAutoSizeMode.WrapAroundChildren;
            this.pnl3.BackColor = Color.Green;
            this.pnl3.Name = "pnl3";
            pnl3.SetValue(GridLayout.RowIndexProperty, 0);
            // pnl3 and pnl4 fill the first proportional column, one per row, beside pnl1 and pnl2.
            pnl3.SetValue(GridLayout.ColumnIndexProperty, 1);
            this.masterPanel.Children.Add(this.pnl3);

            this.pnl4 = new RadPanelElement();
            this.pnl4.Alignment = ContentAlignment.TopCenter;
            this.pnl4.AutoSize = true;
            this.pnl4.AutoSizeMode = RadAutoSizeMode.WrapAroundChildren;
            this.pnl4.BackColor = Color.DarkGreen;
            this.pnl4.Name = "pnl4";
            pnl4.SetValue(GridLayout.RowIndexProperty, 1);
            pnl4.SetValue(GridLayout.ColumnIndexProperty, 1);
            this.masterPanel.Children.Add(this.pnl4);

            // Only the master grid is a direct child of the item; the panels reach the item
            // through the grid.
            this.Children.Add(this.masterPanel);
        }

        protected override void SynchronizeProperties()
        {
            base.SynchronizeProperties();
        }
    }
}
