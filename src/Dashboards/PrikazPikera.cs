/*
 * Shows the pickers' current state as a list. When the user control loads, it creates a state
 * manager, has it load its data and binds its worker list to a list view. That list view's
 * icon-view items use a custom visual item stretched to the list's width.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Telerik.WinControls;
using Telerik.WinControls.Layouts;
using Telerik.WinControls.UI;
using Telerik.WinControls.UI.Data;
using MSWData;

namespace ValtaTor.Dashboards
{
    public class PikeriListaCTL : RadListView
    {
        public PikeriListaCTL()
        {
            this.VisualItemCreating += OnVisualItemCreating;
            this.Resize += PikeriListaCTL_Resize;
        }
        /// <summary>
        /// Keeps every item as wide as the list while keeping its height, so each item fills one
        /// row.
        /// </summary>
        private void PikeriListaCTL_Resize(object sender, EventArgs e)
        {
            this.ItemSize = new Size(this.Width, this.ItemSize.Height);
        }
        private void OnVisualItemCreating(object sender, ListViewVisualItemCreatingEventArgs e)
    {
        // Only icon view gets the custom item; other view types keep the default one.
        if (e.ListViewType == ListViewType.IconsView)
        {
            e.VisualItem = new PikerListaVisualItem();
                this.ItemSize = new Size(this.Width, this.ItemSize.Height);
            }
    }

}

    public class PrikazPikera : UserControl
    {
        private PikerStanjeManager _stanjePikera;
        private PikeriListaCTL listaPikera;
        private System.ComponentModel.IContainer components = null;

        public PrikazPikera()
        {
            InitializeComponent();
        }

        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
            InitData();
        }

        /// <summary>
        /// Each call builds a new manager and runs LoadData before binding, so the list receives
        /// ListaRadnika after loading.
        /// </summary>
        private void InitData()
        {
            this._stanjePikera = new PikerStanjeManager();
            _stanjePikera.LoadData();
            listaPikera.DataSource = _stanjePikera.ListaRadnika;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.listaPikera = new PikeriListaCTL();
            ((System.ComponentModel.ISupportInitialize)(this.listaPikera)).BeginInit();
            this.SuspendLayout();
            // 
            // listaPikera
            // 
            this.listaPikera.AllowArbitraryItemHeight = true;
            this.listaPikera.AllowArbitraryItemWidth = true;
            this.listaPikera.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.listaPikera.FullRowSelect = false;
            this.listaPikera.ItemSize = new System.Drawing.Size(913, 20);
            this.listaPikera.ItemSpacing = 10;
            this.listaPikera.Location = new System.Drawing.Point(3, 39);
            this.listaPikera.Name = "listaPikera";
            this.listaPikera.Size = new System.Drawing.Size(913, 604);
            this.listaPikera.TabIndex = 0;
            this.listaPikera.Text = "pikeriListaCTL1";
            this.listaPikera.ViewType = Telerik.WinControls.UI.ListViewType.IconsView;
            // 
            // PrikazPikera
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.DimGray;
            this.Controls.Add(this.listaPikera);
            this.Name = "PrikazPikera";
            this.Size = new System.Drawing.Size(919, 646);
            ((System.ComponentModel.ISupportInitialize)(this.listaPikera)).EndInit();
            this.ResumeLayout(false);

        }
    }

}
