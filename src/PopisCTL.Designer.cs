namespace ValtaTor
{
    partial class PopisCTL
    {
        private System.ComponentModel.IContainer components = null;

        #region Component Designer generated code

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            Telerik.WinControls.UI.GridViewTextBoxColumn gridViewTextBoxColumn1 = new Telerik.WinControls.UI.GridViewTextBoxColumn();
            Telerik.WinControls.UI.GridViewTextBoxColumn gridViewTextBoxColumn2 = new Telerik.WinControls.UI.GridViewTextBoxColumn();
            Telerik.WinControls.UI.GridViewTextBoxColumn gridViewTextBoxColumn3 = new Telerik.WinControls.UI.GridViewTextBoxColumn();
            Telerik.WinControls.UI.GridViewTextBoxColumn gridViewTextBoxColumn4 = new Telerik.WinControls.UI.GridViewTextBoxColumn();
            Telerik.WinControls.UI.GridViewTextBoxColumn gridViewTextBoxColumn5 = new Telerik.WinControls.UI.GridViewTextBoxColumn();
            Telerik.WinControls.UI.GridViewTextBoxColumn gridViewTextBoxColumn6 = new Telerik.WinControls.UI.GridViewTextBoxColumn();
            Telerik.WinControls.UI.GridViewTextBoxColumn gridViewTextBoxColumn7 = new Telerik.WinControls.UI.GridViewTextBoxColumn();
            Telerik.WinControls.UI.GridViewTextBoxColumn gridViewTextBoxColumn8 = new Telerik.WinControls.UI.GridViewTextBoxColumn();
            Telerik.WinControls.UI.GridViewTextBoxColumn gridViewTextBoxColumn9 = new Telerik.WinControls.UI.GridViewTextBoxColumn();
            Telerik.WinControls.UI.GridViewTextBoxColumn gridViewTextBoxColumn10 = new Telerik.WinControls.UI.GridViewTextBoxColumn();
            Telerik.WinControls.UI.GridViewDecimalColumn gridViewDecimalColumn1 = new Telerik.WinControls.UI.GridViewDecimalColumn();
            Telerik.WinControls.UI.GridViewComboBoxColumn gridViewComboBoxColumn1 = new Telerik.WinControls.UI.GridViewComboBoxColumn();
            Telerik.WinControls.UI.GridViewTextBoxColumn gridViewTextBoxColumn11 = new Telerik.WinControls.UI.GridViewTextBoxColumn();
            Telerik.WinControls.UI.GridViewTextBoxColumn gridViewTextBoxColumn12 = new Telerik.WinControls.UI.GridViewTextBoxColumn();
            Telerik.WinControls.UI.GridViewTextBoxColumn gridViewTextBoxColumn13 = new Telerik.WinControls.UI.GridViewTextBoxColumn();
            Telerik.WinControls.UI.GridViewTextBoxColumn gridViewTextBoxColumn14 = new Telerik.WinControls.UI.GridViewTextBoxColumn();
            Telerik.WinControls.UI.GridViewTextBoxColumn gridViewTextBoxColumn15 = new Telerik.WinControls.UI.GridViewTextBoxColumn();
            Telerik.WinControls.UI.GridViewTextBoxColumn gridViewTextBoxColumn16 = new Telerik.WinControls.UI.GridViewTextBoxColumn();
            this.radSplitContainer1 = new Telerik.WinControls.UI.RadSplitContainer();
            this.splitPanel1 = new Telerik.WinControls.UI.SplitPanel();
            this.btn_startPopis = new Telerik.WinControls.UI.RadButton();
            this.rgv_popisi = new Telerik.WinControls.UI.RadGridView();
            this.contextMenuStrip1 = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.izmeniPopisToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.brisiPopisToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.dodajPopisToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.splitPanel2 = new Telerik.WinControls.UI.SplitPanel();
            this.lbl_updateStatus = new System.Windows.Forms.Label();
            this.btn_zakljuci = new Telerik.WinControls.UI.RadButton();
            this.flp_popisData = new System.Windows.Forms.FlowLayoutPanel();
            this.lbl_lnaziv = new System.Windows.Forms.Label();
            this.lbl_naziv = new System.Windows.Forms.Label();
            this.lbl_llokacija = new System.Windows.Forms.Label();
            this.lbl_lokacija = new System.Windows.Forms.Label();
            this.lbl_lstatus = new System.Windows.Forms.Label();
            this.lbl_status = new System.Windows.Forms.Label();
            this.lbl_lzapocet = new System.Windows.Forms.Label();
            this.lbl_zapocet = new System.Windows.Forms.Label();
            this.sc_popisLista = new System.Windows.Forms.SplitContainer();
            this.dgv_stanice = new System.Windows.Forms.DataGridView();
            this.stanica = new ValtaTor.StanicaColumn();
            this.col_aktivna = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.col_nepoznateAdrese = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.Popisa = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.rgv_popis_lista = new Telerik.WinControls.UI.RadGridView();
            ((System.ComponentModel.ISupportInitialize)(this.radSplitContainer1)).BeginInit();
            this.radSplitContainer1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.splitPanel1)).BeginInit();
            this.splitPanel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.btn_startPopis)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.rgv_popisi)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.rgv_popisi.MasterTemplate)).BeginInit();
            this.contextMenuStrip1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.splitPanel2)).BeginInit();
            this.splitPanel2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.btn_zakljuci)).BeginInit();
            this.flp_popisData.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.sc_popisLista)).BeginInit();
            this.sc_popisLista.Panel1.SuspendLayout();
            this.sc_popisLista.Panel2.SuspendLayout();
            this.sc_popisLista.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgv_stanice)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.rgv_popis_lista)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.rgv_popis_lista.MasterTemplate)).BeginInit();
            this.SuspendLayout();
            // 
            // radSplitContainer1
            // 
            this.radSplitContainer1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.radSplitContainer1.Controls.Add(this.splitPanel1);
            this.radSplitContainer1.Controls.Add(this.splitPanel2);
            this.radSplitContainer1.Location = new System.Drawing.Point(0, 0);
            this.radSplitContainer1.Name = "radSplitContainer1";
            // 
            // radSplitContainer1.RootElement
            // 
            this.radSplitContainer1.RootElement.MinSize = new System.Drawing.Size(25, 25);
            this.radSplitContainer1.Size = new System.Drawing.Size(1075, 524);
            this.radSplitContainer1.SplitterWidth = 4;
            this.radSplitContainer1.TabIndex = 1;
            this.radSplitContainer1.TabStop = false;
            this.radSplitContainer1.Text = "radSplitContainer1";
            // 
            // splitPanel1
            // 
            this.splitPanel1.Controls.Add(this.btn_startPopis);
            this.splitPanel1.Controls.Add(this.rgv_popisi);
            this.splitPanel1.Location = new System.Drawing.Point(0, 0);
            this.splitPanel1.Name = "splitPanel1";
            // 
            // 
            // 
            this.splitPanel1.RootElement.MinSize = new System.Drawing.Size(25, 25);
            this.splitPanel1.Size = new System.Drawing.Size(413, 524);
            this.splitPanel1.SizeInfo.RelativeRatio = new System.Drawing.SizeF(0.3856209F, 1F);
            this.splitPanel1.SizeInfo.SizeMode = Telerik.WinControls.UI.Docking.SplitPanelSizeMode.Absolute;
            this.splitPanel1.SizeInfo.SplitterCorrection = new System.Drawing.Size(-69, 0);
            this.splitPanel1.TabIndex = 0;
            this.splitPanel1.TabStop = false;
            this.splitPanel1.Text = "splitPanel1";
            // 
            // btn_startPopis
            // 
            this.btn_startPopis.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btn_startPopis.Location = new System.Drawing.Point(3, 494);
            this.btn_startPopis.Name = "btn_startPopis";
            this.btn_startPopis.Size = new System.Drawing.Size(110, 24);
            this.btn_startPopis.TabIndex = 1;
            this.btn_startPopis.Text = "Novi popis";
            this.btn_startPopis.MouseUp += new System.Windows.Forms.MouseEventHandler(this.btn_startPopis_MouseUp);
            // 
            // rgv_popisi
            // 
            this.rgv_popisi.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.rgv_popisi.AutoSizeRows = true;
            this.rgv_popisi.BackColor = System.Drawing.SystemColors.Control;
            this.rgv_popisi.ContextMenuStrip = this.contextMenuStrip1;
            this.rgv_popisi.Cursor = System.Windows.Forms.Cursors.Default;
            this.rgv_popisi.Font = new System.Drawing.Font("Segoe UI", 8.25F);
            this.rgv_popisi.ForeColor = System.Drawing.Color.Black;
            this.rgv_popisi.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.rgv_popisi.Location = new System.Drawing.Point(3, 3);
            // 
            // 
            // 
            this.rgv_popisi.MasterTemplate.AddNewRowPosition = Telerik.WinControls.UI.SystemRowPosition.Bottom;
            this.rgv_popisi.MasterTemplate.AllowAddNewRow = false;
            this.rgv_popisi.MasterTemplate.AutoGenerateColumns = false;
            this.rgv_popisi.MasterTemplate.AutoSizeColumnsMode = Telerik.WinControls.UI.GridViewAutoSizeColumnsMode.Fill;
            this.rgv_popisi.MasterTemplate.ClipboardCopyMode = Telerik.WinControls.UI.GridViewClipboardCopyMode.Cells;
            gridViewTextBoxColumn1.EnableExpressionEditor = false;
            gridViewTextBoxColumn1.HeaderText = "Status";
            gridViewTextBoxColumn1.MinWidth = 64;
            gridViewTextBoxColumn1.Name = "col_status";
            gridViewTextBoxColumn1.ReadOnly = true;
            gridViewTextBoxColumn1.Width = 75;
            gridViewTextBoxColumn2.EnableExpressionEditor = false;
            gridViewTextBoxColumn2.FieldName = "popis.naziv";
            gridViewTextBoxColumn2.HeaderText = "Naziv dokumenata";
            gridViewTextBoxColumn2.MinWidth = 72;
            gridViewTextBoxColumn2.Name = "col_nazivPopisa";
            gridViewTextBoxColumn2.Width = 84;
            gridViewTextBoxColumn3.EnableExpressionEditor = false;
            gridViewTextBoxColumn3.FieldName = "popis.lokacija";
            gridViewTextBoxColumn3.HeaderText = "Lokacija";
            gridViewTextBoxColumn3.MinWidth = 64;
            gridViewTextBoxColumn3.Name = "col_lokacija";
            gridViewTextBoxColumn3.Width = 96;
            gridViewTextBoxColumn4.EnableExpressionEditor = false;
            gridViewTextBoxColumn4.FieldName = "brojLinijaPopisa";
            gridViewTextBoxColumn4.FormatString = "{0:0}";
            gridViewTextBoxColumn4.HeaderText = "Popisano Lokacija";
            gridViewTextBoxColumn4.MinWidth = 32;
            gridViewTextBoxColumn4.Name = "col_popisano";
            gridViewTextBoxColumn4.ReadOnly = true;
            gridViewTextBoxColumn4.Width = 60;
            gridViewTextBoxColumn5.EnableExpressionEditor = false;
            gridViewTextBoxColumn5.FieldName = "popis.tzapoceto";
            gridViewTextBoxColumn5.HeaderText = "Započet";
            gridViewTextBoxColumn5.MinWidth = 64;
            gridViewTextBoxColumn5.Name = "col_tzapoceto";
            gridViewTextBoxColumn5.ReadOnly = true;
            gridViewTextBoxColumn5.Width = 75;
            gridViewTextBoxColumn6.EnableExpressionEditor = false;
            gridViewTextBoxColumn6.FieldName = "popis.popID";
            gridViewTextBoxColumn6.HeaderText = "column1";
            gridViewTextBoxColumn6.IsVisible = false;
            gridViewTextBoxColumn6.Name = "popID";
            gridViewTextBoxColumn6.VisibleInColumnChooser = false;
            gridViewTextBoxColumn6.Width = 44;
            this.rgv_popisi.MasterTemplate.Columns.Add(gridViewTextBoxColumn1);
            this.rgv_popisi.MasterTemplate.Columns.Add(gridViewTextBoxColumn2);
            this.rgv_popisi.MasterTemplate.Columns.Add(gridViewTextBoxColumn3);
            this.rgv_popisi.MasterTemplate.Columns.Add(gridViewTextBoxColumn4);
            this.rgv_popisi.MasterTemplate.Columns.Add(gridViewTextBoxColumn5);
            this.rgv_popisi.MasterTemplate.Columns.Add(gridViewTextBoxColumn6);
            this.rgv_popisi.Name = "rgv_popisi";
            this.rgv_popisi.ReadOnly = true;
            this.rgv_popisi.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.rgv_popisi.Size = new System.Drawing.Size(407, 485);
            this.rgv_popisi.TabIndex = 0;
            this.rgv_popisi.Text = "popisi";
            // 
            // contextMenuStrip1
            // 
            this.contextMenuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.izmeniPopisToolStripMenuItem,
            this.brisiPopisToolStripMenuItem,
            this.dodajPopisToolStripMenuItem});
            this.contextMenuStrip1.Name = "contextMenuStrip1";
            this.contextMenuStrip1.Size = new System.Drawing.Size(142, 70);
            // 
            // izmeniPopisToolStripMenuItem
            // 
            this.izmeniPopisToolStripMenuItem.Name = "izmeniPopisToolStripMenuItem";
            this.izmeniPopisToolStripMenuItem.Size = new System.Drawing.Size(141, 22);
            this.izmeniPopisToolStripMenuItem.Text = "&Izmeni Popis";
            this.izmeniPopisToolStripMenuItem.MouseUp += new System.Windows.Forms.MouseEventHandler(this.izmeniPopisToolStripMenuItem_MouseUp);
            // 
            // brisiPopisToolStripMenuItem
            // 
            this.brisiPopisToolStripMenuItem.Name = "brisiPopisToolStripMenuItem";
            this.brisiPopisToolStripMenuItem.Size = new System.Drawing.Size(141, 22);
            this.brisiPopisToolStripMenuItem.Text = "&Briši Popis";
            this.brisiPopisToolStripMenuItem.MouseUp += new System.Windows.Forms.MouseEventHandler(this.brisiPopisToolStripMenuItem_MouseUp);
            // 
            // dodajPopisToolStripMenuItem
            // 
            this.dodajPopisToolStripMenuItem.Name = "dodajPopisToolStripMenuItem";
            this.dodajPopisToolStripMenuItem.Size = new System.Drawing.Size(141, 22);
            this.dodajPopisToolStripMenuItem.Text = "&Dodaj Popis";
            this.dodajPopisToolStripMenuItem.MouseUp += new System.Windows.Forms.MouseEventHandler(this.dodajPopisToolStripMenuItem_MouseUp);
            // 
            // splitPanel2
            // 
            this.splitPanel2.Controls.Add(this.lbl_updateStatus);
            this.splitPanel2.Controls.Add(this.btn_zakljuci);
            this.splitPanel2.Controls.Add(this.flp_popisData);
            this.splitPanel2.Controls.Add(this.sc_popisLista);
            this.splitPanel2.Location = new System.Drawing.Point(417, 0);
            this.splitPanel2.Name = "splitPanel2";
            // 
            // 
            // 
            this.splitPanel2.RootElement.MinSize = new System.Drawing.Size(25, 25);
            this.splitPanel2.Size = new System.Drawing.Size(658, 524);
            this.splitPanel2.SizeInfo.AutoSizeScale = new System.Drawing.SizeF(0.1143791F, 0F);
            this.splitPanel2.SizeInfo.RelativeRatio = new System.Drawing.SizeF(0.55F, 1F);
            this.splitPanel2.SizeInfo.SplitterCorrection = new System.Drawing.Size(69, 0);
            this.splitPanel2.TabIndex = 1;
            this.splitPanel2.TabStop = false;
            this.splitPanel2.Text = "splitPanel2";
            // 
            // lbl_updateStatus
            // 
            this.lbl_updateStatus.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.lbl_updateStatus.Location = new System.Drawing.Point(10, 494);
            this.lbl_updateStatus.Name = "lbl_updateStatus";
            this.lbl_updateStatus.Size = new System.Drawing.Size(326, 24);
            this.lbl_updateStatus.TabIndex = 21;
            this.lbl_updateStatus.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // btn_zakljuci
            // 
            this.btn_zakljuci.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btn_zakljuci.Enabled = false;
            this.btn_zakljuci.Location = new System.Drawing.Point(535, 494);
            this.btn_zakljuci.Name = "btn_zakljuci";
            this.btn_zakljuci.Size = new System.Drawing.Size(110, 24);
            this.btn_zakljuci.TabIndex = 2;
            this.btn_zakljuci.Text = "Zaključi popis";
            this.btn_zakljuci.MouseUp += new System.Windows.Forms.MouseEventHandler(this.btn_zakljuci_MouseUp);
            // 
            // flp_popisData
            // 
            this.flp_popisData.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.flp_popisData.Controls.Add(this.lbl_lnaziv);
            this.flp_popisData.Controls.Add(this.lbl_naziv);
            this.flp_popisData.Controls.Add(this.lbl_llokacija);
            this.flp_popisData.Controls.Add(this.lbl_lokacija);
            this.flp_popisData.Controls.Add(this.lbl_lstatus);
            this.flp_popisData.Controls.Add(this.lbl_status);
            this.flp_popisData.Controls.Add(this.lbl_lzapocet);
            this.flp_popisData.Controls.Add(this.lbl_zapocet);
            this.flp_popisData.Location = new System.Drawing.Point(6, 3);
            this.flp_popisData.Name = "flp_popisData";
            this.flp_popisData.Size = new System.Drawing.Size(639, 36);
            this.flp_popisData.TabIndex = 20;
            this.flp_popisData.Visible = false;
            // 
            // lbl_lnaziv
            // 
            this.lbl_lnaziv.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)));
            this.lbl_lnaziv.AutoSize = true;
            this.lbl_lnaziv.Location = new System.Drawing.Point(3, 0);
            this.lbl_lnaziv.Name = "lbl_lnaziv";
            this.lbl_lnaziv.Size = new System.Drawing.Size(39, 30);
            this.lbl_lnaziv.TabIndex = 3;
            this.lbl_lnaziv.Text = "popis:";
            this.lbl_lnaziv.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lbl_naziv
            // 
            this.lbl_naziv.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left)));
            this.lbl_naziv.AutoSize = true;
            this.lbl_naziv.Font = new System.Drawing.Font("Segoe UI", 15.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.lbl_naziv.Location = new System.Drawing.Point(48, 0);
            this.lbl_naziv.Name = "lbl_naziv";
            this.lbl_naziv.Size = new System.Drawing.Size(37, 30);
            this.lbl_naziv.TabIndex = 0;
            this.lbl_naziv.Text = lockedExecution;
            this.lbl_naziv.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lbl_llokacija
            // 
            this.lbl_llokacija.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)));
            this.lbl_llokacija.AutoSize = true;
            this.lbl_llokacija.Location = new System.Drawing.Point(91, 0);
            this.lbl_llokacija.Name = "lbl_llokacija";
            this.lbl_llokacija.Size = new System.Drawing.Size(52, 30);
            this.lbl_llokacija.TabIndex = 2;
            this.lbl_llokacija.Text = " lokacija:";
            this.lbl_llokacija.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lbl_lokacija
            // 
            this.lbl_lokacija.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)));
            this.lbl_lokacija.AutoSize = true;
            this.lbl_lokacija.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.lbl_lokacija.Location = new System.Drawing.Point(149, 0);
            this.lbl_lokacija.Name = "lbl_lokacija";
            this.lbl_lokacija.Size = new System.Drawing.Size(23, 30);
            this.lbl_lokacija.TabIndex = 1;
            this.lbl_lokacija.Text = lockedExecution;
            this.lbl_lokacija.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lbl_lstatus
            // 
            this.lbl_lstatus.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)));
            this.lbl_lstatus.AutoSize = true;
            this.lbl_lstatus.Location = new System.Drawing.Point(178, 0);
            this.lbl_lstatus.Name = "lbl_lstatus";
            this.lbl_lstatus.Size = new System.Drawing.Size(41, 30);
            this.lbl_lstatus.TabIndex = 5;
            this.lbl_lstatus.Text = "status:";
            this.lbl_lstatus.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lbl_status
            // 
            this.lbl_status.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)));
            this.lbl_status.AutoSize = true;
            this.lbl_status.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.lbl_status.Location = new System.Drawing.Point(225, 0);
            this.lbl_status.Name = "lbl_status";
            this.lbl_status.Size = new System.Drawing.Size(23, 30);
            this.lbl_status.TabIndex = 4;
            this.lbl_status.Text = lockedExecution;
            this.lbl_status.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lbl_lzapocet
            // 
            this.lbl_lzapocet.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)));
            this.lbl_lzapocet.AutoSize = true;
            this.lbl_lzapocet.Location = new System.Drawing.Point(254, 0);
            this.lbl_lzapocet.Name = "lbl_lzapocet";
            this.lbl_lzapocet.Size = new System.Drawing.Size(47, 30);
            this.lbl_lzapocet.TabIndex = 7;
            this.lbl_lzapocet.Text = "započet";
            this.lbl_lzapocet.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lbl_zapocet
            // 
            this.lbl_zapocet.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)));
            this.lbl_zapocet.AutoSize = true;
            this.lbl_zapocet.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.lbl_zapocet.Location = new System.Drawing.Point(307, 0);
            this.lbl_zapocet.Name = "lbl_zapocet";
            this.lbl_zapocet.Size = new System.Drawing.Size(23, 30);
            this.lbl_zapocet.TabIndex = 6;
            this.lbl_zapocet.Text = lockedExecution;
            this.lbl_zapocet.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // sc_popisLista
            // 
            this.sc_popisLista.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.sc_popisLista.Location = new System.Drawing.Point(3, 45);
            this.sc_popisLista.Name = "sc_popisLista";
            this.sc_popisLista.Orientation = System.Windows.Forms.Orientation.Horizontal;
            // 
            // sc_popisLista.Panel1
            // 
            this.sc_popisLista.Panel1.Controls.Add(this.dgv_stanice);
            // 
            // sc_popisLista.Panel2
            // 
            this.sc_popisLista.Panel2.Controls.Add(this.rgv_popis_lista);
            this.sc_popisLista.Size = new System.Drawing.Size(642, 443);
            this.sc_popisLista.SplitterDistance = 152;
            this.sc_popisLista.SplitterWidth = 12;
            this.sc_popisLista.TabIndex = 19;
            // 
            // dgv_stanice
            // 
            this.dgv_stanice.AllowUserToAddRows = false;
            this.dgv_stanice.AllowUserToDeleteRows = false;
            this.dgv_stanice.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.dgv_stanice.AutoSizeRowsMode = System.Windows.Forms.DataGridViewAutoSizeRowsMode.AllCellsExceptHeaders;
            this.dgv_stanice.BackgroundColor = System.Drawing.Color.Gainsboro;
            this.dgv_stanice.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.dgv_stanice.CellBorderStyle = System.Windows.Forms.DataGridViewCellBorderStyle.SingleHorizontal;
            this.dgv_stanice.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.stanica,
            this.col_aktivna,
            this.col_nepoznateAdrese,
            this.Popisa});
            this.dgv_stanice.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dgv_stanice.GridColor = System.Drawing.Color.White;
            this.dgv_stanice.Location = new System.Drawing.Point(0, 0);
            this.dgv_stanice.Margin = new System.Windows.Forms.Padding(0);
            this.dgv_stanice.Name = "dgv_stanice";
            this.dgv_stanice.ReadOnly = true;
            this.dgv_stanice.RowHeadersVisible = false;
            this.dgv_stanice.RowTemplate.DefaultCellStyle.BackColor = System.Drawing.Color.Gray;
            this.dgv_stanice.RowTemplate.DefaultCellStyle.ForeColor = System.Drawing.Color.White;
            this.dgv_stanice.RowTemplate.DefaultCellStyle.SelectionBackColor = System.Drawing.Color.Gray;
            this.dgv_stanice.RowTemplate.DefaultCellStyle.SelectionForeColor = System.Drawing.Color.White;
            this.dgv_stanice.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgv_stanice.Size = new System.Drawing.Size(642, 152);
            this.dgv_stanice.TabIndex = 18;
            // 
            // stanica
            // 
            this.stanica.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.AllCells;
            this.stanica.DataPropertyName = "nazivStanice";
            this.stanica.HeaderText = "Stanica";
            this.stanica.Name = "stanica";
            this.stanica.ReadOnly = true;
            this.stanica.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Automatic;
            this.stanica.Width = 69;
            // 
            // col_aktivna
            // 
            this.col_aktivna.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.col_aktivna.DataPropertyName = "dodeljena";
            this.col_aktivna.HeaderText = "Aktivna";
            this.col_aktivna.Name = "col_aktivna";
            this.col_aktivna.ReadOnly = true;
            // 
            // col_nepoznateAdrese
            // 
            this.col_nepoznateAdrese.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.col_nepoznateAdrese.DataPropertyName = "nepoznateAdrese";
            this.col_nepoznateAdrese.HeaderText = "Dozv. Nepoznate Adrese";
            this.col_nepoznateAdrese.Name = "col_nepoznateAdrese";
            this.col_nepoznateAdrese.ReadOnly = true;
            // 
            // Popisa
            // 
            this.Popisa.DataPropertyName = "dokumenata";
            this.Popisa.HeaderText = "Popisa";
            this.Popisa.Name = "Popisa";
            this.Popisa.ReadOnly = true;
            // 
            // rgv_popis_lista
            // 
            this.rgv_popis_lista.AutoSizeRows = true;
            this.rgv_popis_lista.BackColor = System.Drawing.SystemColors.Control;
            this.rgv_popis_lista.Cursor = System.Windows.Forms.Cursors.Default;
            this.rgv_popis_lista.Dock = System.Windows.Forms.DockStyle.Fill;
            this.rgv_popis_lista.Font = new System.Drawing.Font("Segoe UI", 8.25F);
            this.rgv_popis_lista.ForeColor = System.Drawing.Color.Black;
            this.rgv_popis_lista.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.rgv_popis_lista.Location = new System.Drawing.Point(0, 0);
            // 
            // 
            // 
            this.rgv_popis_lista.MasterTemplate.AllowAddNewRow = false;
            this.rgv_popis_lista.MasterTemplate.AllowCellContextMenu = false;
            this.rgv_popis_lista.MasterTemplate.AllowDeleteRow = false;
            this.rgv_popis_lista.MasterTemplate.AutoGenerateColumns = false;
            this.rgv_popis_lista.MasterTemplate.AutoSizeColumnsMode = Telerik.WinControls.UI.GridViewAutoSizeColumnsMode.Fill;
            gridViewTextBoxColumn7.EnableExpressionEditor = false;
            gridViewTextBoxColumn7.FieldName = "artikal";
            gridViewTextBoxColumn7.HeaderText = "Artikal";
            gridViewTextBoxColumn7.MinWidth = 82;
            gridViewTextBoxColumn7.Name = "pcol_artikal";
            gridViewTextBoxColumn7.ReadOnly = true;
            gridViewTextBoxColumn7.Width = 82;
            gridViewTextBoxColumn8.EnableExpressionEditor = false;
            gridViewTextBoxColumn8.FieldName = "opis";
            gridViewTextBoxColumn8.HeaderText = "Opis";
            gridViewTextBoxColumn8.MinWidth = 120;
            gridViewTextBoxColumn8.Name = "pcol_opis";
            gridViewTextBoxColumn8.ReadOnly = true;
            gridViewTextBoxColumn8.Width = 120;
            gridViewTextBoxColumn9.EnableExpressionEditor = false;
            gridViewTextBoxColumn9.FieldName = "adresa";
            gridViewTextBoxColumn9.HeaderText = "Adresa Police";
            gridViewTextBoxColumn9.MaxWidth = 120;
            gridViewTextBoxColumn9.MinWidth = 82;
            gridViewTextBoxColumn9.Name = "pcol_adresa";
            gridViewTextBoxColumn9.Width = 82;
            gridViewTextBoxColumn10.EnableExpressionEditor = false;
            gridViewTextBoxColumn10.FieldName = "adrStatusString";
            gridViewTextBoxColumn10.HeaderText = "Adr.Status";
            gridViewTextBoxColumn10.MinWidth = 64;
            gridViewTextBoxColumn10.Name = "pcol_status";
            gridViewTextBoxColumn10.ReadOnly = true;
            gridViewTextBoxColumn10.Width = 64;
            gridViewDecimalColumn1.EnableExpressionEditor = false;
            gridViewDecimalColumn1.FieldName = "kolicina";
            gridViewDecimalColumn1.FormatString = "{0:0.##}";
            gridViewDecimalColumn1.HeaderText = "Količina";
            gridViewDecimalColumn1.MinWidth = 64;
            gridViewDecimalColumn1.Name = "pcol_kolicina";
            gridViewDecimalColumn1.Width = 64;
            gridViewComboBoxColumn1.EnableExpressionEditor = false;
            gridViewComboBoxColumn1.FieldName = "sifraJM";
            gridViewComboBoxColumn1.HeaderText = "Jedinica M.";
            gridViewComboBoxColumn1.MinWidth = 64;
            gridViewComboBoxColumn1.Name = "pcol_jm";
            gridViewComboBoxColumn1.ReadOnly = true;
            gridViewComboBoxColumn1.Width = 64;
            gridViewTextBoxColumn11.EnableExpressionEditor = false;
            gridViewTextBoxColumn11.FieldName = "vreme";
            gridViewTextBoxColumn11.FormatString = "{0:g}";
            gridViewTextBoxColumn11.HeaderText = "Vreme";
            gridViewTextBoxColumn11.MinWidth = 84;
            gridViewTextBoxColumn11.Name = "pcol_tzapoceto";
            gridViewTextBoxColumn11.ReadOnly = true;
            gridViewTextBoxColumn11.Width = 84;
            gridViewTextBoxColumn12.EnableExpressionEditor = false;
            gridViewTextBoxColumn12.FieldName = "stanica";
            gridViewTextBoxColumn12.HeaderText = "Stanica";
            gridViewTextBoxColumn12.MinWidth = 64;
            gridViewTextBoxColumn12.Name = "pcol_stanica";
            gridViewTextBoxColumn12.ReadOnly = true;
            gridViewTextBoxColumn12.Width = 64;
            gridViewTextBoxColumn13.EnableExpressionEditor = false;
            gridViewTextBoxColumn13.FieldName = "popaID";
            gridViewTextBoxColumn13.HeaderText = "popaID";
            gridViewTextBoxColumn13.IsVisible = false;
            gridViewTextBoxColumn13.Name = "popaID";
            gridViewTextBoxColumn13.Width = 5;
            gridViewTextBoxColumn14.EnableExpressionEditor = false;
            gridViewTextBoxColumn14.FieldName = "popID";
            gridViewTextBoxColumn14.HeaderText = "popID";
            gridViewTextBoxColumn14.IsVisible = false;
            gridViewTextBoxColumn14.Name = "popID";
            gridViewTextBoxColumn14.Width = 5;
            gridViewTextBoxColumn15.EnableExpressionEditor = false;
            gridViewTextBoxColumn15.FieldName = "stdAdresa";
            gridViewTextBoxColumn15.HeaderText = "Std.Adresa";
            gridViewTextBoxColumn15.MinWidth = 85;
            gridViewTextBoxColumn15.Name = "col_stdadresa";
            gridViewTextBoxColumn15.ReadOnly = true;
            gridViewTextBoxColumn15.Width = 85;
            gridViewTextBoxColumn16.EnableExpressionEditor = false;
            gridViewTextBoxColumn16.FieldName = "stdAdresa2";
            gridViewTextBoxColumn16.HeaderText = "Std.Adresa2";
            gridViewTextBoxColumn16.MinWidth = 85;
            gridViewTextBoxColumn16.Name = "col_stdAdresa2";
            gridViewTextBoxColumn16.ReadOnly = true;
            gridViewTextBoxColumn16.Width = 85;
            this.rgv_popis_lista.MasterTemplate.Columns.Add(gridViewTextBoxColumn7);
            this.rgv_popis_lista.MasterTemplate.Columns.Add(gridViewTextBoxColumn8);
            this.rgv_popis_lista.MasterTemplate.Columns.Add(gridViewTextBoxColumn9);
            this.rgv_popis_lista.MasterTemplate.Columns.Add(gridViewTextBoxColumn10);
            this.rgv_popis_lista.MasterTemplate.Columns.Add(gridViewDecimalColumn1);
            this.rgv_popis_lista.MasterTemplate.Columns.Add(gridViewComboBoxColumn1);
            this.rgv_popis_lista.MasterTemplate.Columns.Add(gridViewTextBoxColumn11);
            this.rgv_popis_lista.MasterTemplate.Columns.Add(gridViewTextBoxColumn12);
            this.rgv_popis_lista.MasterTemplate.Columns.Add(gridViewTextBoxColumn13);
            this.rgv_popis_lista.MasterTemplate.Columns.Add(gridViewTextBoxColumn14);
            this.rgv_popis_lista.MasterTemplate.Columns.Add(gridViewTextBoxColumn15);
            this.rgv_popis_lista.MasterTemplate.Columns.Add(gridViewTextBoxColumn16);
            this.rgv_popis_lista.MasterTemplate.EnableAlternatingRowColor = true;
            this.rgv_popis_lista.Name = "rgv_popis_lista";
            this.rgv_popis_lista.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.rgv_popis_lista.Size = new System.Drawing.Size(642, 279);
            this.rgv_popis_lista.TabIndex = 0;
            this.rgv_popis_lista.Text = "radGridView1";
            // 
            // PopisCTL
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.SystemColors.Control;
            this.Controls.Add(this.radSplitContainer1);
            this.Name = "PopisCTL";
            this.Size = new System.Drawing.Size(1075, 524);
            ((System.ComponentModel.ISupportInitialize)(this.radSplitContainer1)).EndInit();
            this.radSplitContainer1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.splitPanel1)).EndInit();
            this.splitPanel1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.btn_startPopis)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.rgv_popisi.MasterTemplate)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.rgv_popisi)).EndInit();
            this.contextMenuStrip1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.splitPanel2)).EndInit();
            this.splitPanel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.btn_zakljuci)).EndInit();
            this.flp_popisData.ResumeLayout(false);
            this.flp_popisData.PerformLayout();
            this.sc_popisLista.Panel1.ResumeLayout(false);
            this.sc_popisLista.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.sc_popisLista)).EndInit();
            this.sc_popisLista.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dgv_stanice)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.rgv_popis_lista.MasterTemplate)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.rgv_popis_lista)).EndInit();
            this.ResumeLayout(false);

        }
        #endregion
        private Telerik.WinControls.UI.RadSplitContainer radSplitContainer1;
        private Telerik.WinControls.UI.SplitPanel splitPanel1;
        private Telerik.WinControls.UI.SplitPanel splitPanel2;
        private Telerik.WinControls.UI.RadGridView rgv_popisi;
        private Telerik.WinControls.UI.RadButton btn_startPopis;
        private Telerik.WinControls.UI.RadButton btn_zakljuci;
        private System.Windows.Forms.ContextMenuStrip contextMenuStrip1;
        private System.Windows.Forms.ToolStripMenuItem izmeniPopisToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem brisiPopisToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem dodajPopisToolStripMenuItem;
        private Telerik.WinControls.UI.RadGridView rgv_popis_lista;
        private System.Windows.Forms.DataGridView dgv_stanice;
        private System.Windows.Forms.SplitContainer sc_popisLista;
        private System.Windows.Forms.FlowLayoutPanel flp_popisData;
        private System.Windows.Forms.Label lbl_lnaziv;
        private System.Windows.Forms.Label lbl_naziv;
        private System.Windows.Forms.Label lbl_llokacija;
        private System.Windows.Forms.Label lbl_lokacija;
        private System.Windows.Forms.Label lbl_lstatus;
        private System.Windows.Forms.Label lbl_status;
        private System.Windows.Forms.Label lbl_lzapocet;
        private System.Windows.Forms.Label lbl_zapocet;
        private System.Windows.Forms.Label lbl_updateStatus;
        private ValtaTor.StanicaColumn stanica;
        private System.Windows.Forms.DataGridViewCheckBoxColumn col_aktivna;
        private System.Windows.Forms.DataGridViewCheckBoxColumn col_nepoznateAdrese;
        private System.Windows.Forms.DataGridViewTextBoxColumn Popisa;
    }
}
