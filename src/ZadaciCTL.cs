/*
 * Shows the active orders in a grid, loads a chosen order into an AktivniZadaci instance and lets
 * the user hand its tasks over for execution or reopen them for changes. OnLoad runs initData,
 * which defines the warehouse slots, then initCTLS, then loadData, which fills the order grid and
 * starts the change poller. loadZadatak and dodeliZadatke both wait on holdForUpdate and close
 * holdUpdates while they work on the tasks, so they never run at the same time. setCTLstate ties
 * the control's state to which menus, weight inputs and buttons are enabled.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using MSWData.Zadaci;
using MSWReports;

using UIControls.Dialogs;
using Telerik.WinControls;
using MSWData;

namespace ValtaTor
{
    public partial class ZadaciCTL : UserControl
    {
        /// <summary>
        /// Caption of btn_aktiviraj in each state set by setCTLstate: this one in editable,
        /// modifyExecution in locked, lockedExecution in every other state.
        /// </summary>
        private const string activateExecution = "Predaj na izvršenje";
        private const string modifyExecution = "Modifikuj zadatak";
        private const string lockedExecution = "---";

        //ctlState
        ctlStates currentState = ctlStates.nedefinisan;

        //maksimalno tezina po slotu za magacin 1
        private Decimal? gtm1=null;
        //maksimalna težina po slotu za magacin 3
        private Decimal? gtm3=null;

        /// <summary>
        /// Both events start signaled. holdUpdates is reset while loadZadatak or dodeliZadatke
        /// works on the tasks, and their finally blocks set it again.
        /// </summary>
        private System.Threading.ManualResetEvent holdUpdates;
        /// <summary>
        /// loadZadatak and dodeliZadatke wait on this event for up to 500 ms before they touch the
        /// tasks, and return without doing anything if it is still closed.
        /// </summary>
        private System.Threading.ManualResetEvent holdForUpdate;

        /// <summary>
        /// Holds the slot definitions and the currently loaded order, and every read or write of
        /// tasks in this control goes through it.
        /// </summary>
        private AktivniZadaci zadaci;
        /// <summary>
        /// Built in the constructor but started only at the end of loadData, where its gotChanges
        /// event is wired to zpoller_gotChanges.
        /// </summary>
        private ZadaciChangePoller zpoller;

        private MSWData.Zadaci.ZadaciChangePoller _lastpoller = null;
        private ZadaciChangeArgs _lastpollargs = null;
        private DataGridView currentGrid;

        private bool disposing = false;

        System.ComponentModel.IContainer components = null;

        private TableLayoutPanel TLP_main;
        private TableLayoutPanel TLPM1;
        private Panel panel1;
        private Label label3;
        private NumericUpDown M1Tezina;
        private Label label4;
        private Label label5;
        private ValtaTor.FormattedLabel lbl_M1mMasa;
        private Label lbl_M1mPikova;
        private Label lbl_M1mArtikala;
        private Label lbl_M1vArtikala;
        private Label lbl_M1vPikova;
        private ValtaTor.FormattedLabel lbl_M1vMasa;
        private TableLayoutPanel TLPM2;
        private ValtaTor.FormattedLabel lbl_M2mMasa;
        private Label lbl_M2mPikova;
        private Label label8;
        private Panel panel2;
        private Label lbl_M2mArtikala;
        private TableLayoutPanel TLPM3;
        private ValtaTor.FormattedLabel lbl_M3mMasa;
        private Label lbl_M3mPikova;
        private Label label18;
        private Panel panel3;
        private Label label19;
        private NumericUpDown M3Tezina;
        private Label label20;
        private Label label21;
        private Label lbl_M3mArtikala;
        private Label lbl_M3vArtikala;
        private Label lbl_M3vPikova;
        private ValtaTor.FormattedLabel lbl_M3vMasa;
        private TableLayoutPanel TLP_heder;
        private Label label31;
        private Label label30;
        private Label label29;
        private Label label28;
        private Label label27;
        private Label label26;
        private Label label2;
        private TableLayoutPanel TLPMO;
        private ValtaTor.FormattedLabel lbl_OSTMasa;
        private Label lbl_OSTPikova;
        private Label label34;
        private Label lbl_OSTArtikala;
        private Label label6;
        private DataGridView dgv_M1mStanice;
        private DataGridView dgv_MOSTStanice;
        private DataGridView dgv_M1vStanice;
        private DataGridView dgv_M2sStanice;
        private DataGridView dgv_M3mStanice;
        private TableLayoutPanel TLPTotal;
        private Label lbl_TOTartikala;
        private Label lbl_TOTpikova;
        private ValtaTor.FormattedLabel lbl_TOTmasa;
        private DataGridView dgvTotal;
        /// <summary>
        /// setCTLstate leaves this button enabled in every state, while btn_aktiviraj is enabled
        /// only in the editable and locked states.
        /// </summary>
        private Telerik.WinControls.UI.RadDropDownButton btn_akcije;
        private Telerik.WinControls.UI.RadButton btn_aktiviraj;
        private Label lbl_dokument;
        private Label label7;
        private Label label1;
        private Label lbl_NDartikala;
        private Label lbl_NDpikova;
        private ValtaTor.FormattedLabel lbl_NDmasa;
        private DataGridViewTextBoxColumn dataGridViewTextBoxColumn14;
        private DataGridViewTextBoxColumn dataGridViewTextBoxColumn15;
        private DataGridViewTextBoxColumn dataGridViewTextBoxColumn16;
        /// <summary>
        /// initContextMenus rebuilds the drop-down of this menu's TSMI_Dodeli item for each loaded
        /// order, and setCTLstate enables this menu and cmstrip_dgv_slot only in the editable
        /// state.
        /// </summary>
        private ContextMenuStrip cmstrip_total;
        private ToolStripMenuItem TSMI_Raspodeli;
        private ToolStripMenuItem TSMI_Dodeli;
        private ToolStripTextBox TSTB_OdaberiS;
        private ToolStripMenuItem TSMI_Primeni;
        private Label label9;
        private Label label10;
        private Label label12;
        private ContextMenuStrip cmstrip_dgv_slot;
        private ToolStripMenuItem ukloniToolStripMenuItem;
        private Telerik.WinControls.UI.RadMenuItem rmi_pregledRucnog;
        private Telerik.WinControls.UI.RadMenuItem rmi_pregledSvih;
        private ToolStripMenuItem TSMI_UkloniSve;
        private ToolStripSeparator toolStripSeparator1;
        private ValtaTor.StanicaColumn stanicaColumn1;
        private ValtaTor.StanicaColumn stanicaColumn2;
        private ValtaTor.StanicaColumn stanicaColumn3;
        private ValtaTor.StanicaColumn stanicaColumn4;
        private ValtaTor.StanicaColumn stanicaColumn5;
        private ValtaTor.StanicaColumn stanicaColumn6;
        private DataGridViewTextBoxColumn dataGridViewTextBoxColumn17;
        private DataGridViewTextBoxColumn dataGridViewTextBoxColumn18;
        private ValtaTor.StanicaColumn stanicaColumn7;
        private DataGridViewTextBoxColumn dataGridViewTextBoxColumn19;
        private DataGridViewTextBoxColumn dataGridViewTextBoxColumn20;
        private DataGridViewTextBoxColumn dataGridViewTextBoxColumn13;
        private DataGridView dgv_M3vStanice;
        private ValtaTor.StanicaColumn dataGridViewTextBoxColumn5;
        private DataGridViewTextBoxColumn dataGridViewTextBoxColumn6;
        private DataGridViewTextBoxColumn dataGridViewTextBoxColumn7;
        private DataGridViewTextBoxColumn dataGridViewTextBoxColumn8;
        private ValtaTor.StanicaColumn dataGridViewTextBoxColumn1;
        private DataGridViewTextBoxColumn dataGridViewTextBoxColumn2;
        private DataGridViewTextBoxColumn dataGridViewTextBoxColumn3;
        private DataGridViewTextBoxColumn dataGridViewTextBoxColumn4;
        private ValtaTor.StanicaColumn M1m_col_stanica;
        private DataGridViewTextBoxColumn M1m_col_artikala;
        private DataGridViewTextBoxColumn M1m_col_pikova;
        private DataGridViewTextBoxColumn M1m_col_netoMasa;
        private ValtaTor.StanicaColumn dataGridViewTextBoxColumn9;
        private DataGridViewTextBoxColumn dataGridViewTextBoxColumn10;
        private DataGridViewTextBoxColumn dataGridViewTextBoxColumn11;
        private DataGridViewTextBoxColumn dataGridViewTextBoxColumn12;
        private ValtaTor.StanicaColumn stanicaColumn8;
        private DataGridViewTextBoxColumn dataGridViewTextBoxColumn21;
        private DataGridViewTextBoxColumn dataGridViewTextBoxColumn25;
        private DataGridViewTextBoxColumn dataGridViewTextBoxColumn26;
        private ValtaTor.StanicaColumn col_MOST_stanica;
        private DataGridViewTextBoxColumn col_MOST_artikala;
        private DataGridViewTextBoxColumn col_MOST_pikova;
        private DataGridViewTextBoxColumn col_MOST_netoMasa;
        private ValtaTor.StanicaColumn stanica;
        private DataGridViewTextBoxColumn dataGridViewTextBoxColumn22;
        private DataGridViewTextBoxColumn dataGridViewTextBoxColumn23;
        private DataGridViewTextBoxColumn dataGridViewTextBoxColumn24;
        private ValtaTor.updateCTL updateCTL1;
        private Telerik.WinControls.UI.RadGridView rgv_aktivnePor;
        private TableLayoutPanel TLPM4;
        private DataGridView dgv_M4sStanice;
        private ValtaTor.StanicaColumn stanicaColumn9;
        private DataGridViewTextBoxColumn dataGridViewTextBoxColumn27;
        private DataGridViewTextBoxColumn dataGridViewTextBoxColumn28;
        private DataGridViewTextBoxColumn dataGridViewTextBoxColumn29;
        private ValtaTor.FormattedLabel lbl_M4mMasa;
        private Label lbl_M4mPikova;
        private Label label13;
        private Panel panel5;
        private Label lbl_M4mArtikala;
        private TableLayoutPanel TLPM8;
        private DataGridView dgv_M8sStanice;
        private ValtaTor.StanicaColumn stanicaColumn13;
        private DataGridViewTextBoxColumn dataGridViewTextBoxColumn39;
        private DataGridViewTextBoxColumn dataGridViewTextBoxColumn40;
        private DataGridViewTextBoxColumn dataGridViewTextBoxColumn41;
        private ValtaTor.FormattedLabel lbl_M8mMasa;
        private Label lbl_M8mPikova;
        private Label label36;
        private Panel panel9;
        private Label lbl_M8mArtikala;
        private TableLayoutPanel TLPM7;
        private DataGridView dgv_M7sStanice;
        private ValtaTor.StanicaColumn stanicaColumn12;
        private DataGridViewTextBoxColumn dataGridViewTextBoxColumn36;
        private DataGridViewTextBoxColumn dataGridViewTextBoxColumn37;
        private DataGridViewTextBoxColumn dataGridViewTextBoxColumn38;
        private ValtaTor.FormattedLabel lbl_M7mMasa;
        private Label lbl_M7mPikova;
        private Label label32;
        private Panel panel8;
        private Label lbl_M7mArtikala;
        private TableLayoutPanel TLPM6;
        private DataGridView dgv_M6sStanice;
        private ValtaTor.StanicaColumn stanicaColumn11;
        private DataGridViewTextBoxColumn dataGridViewTextBoxColumn33;
        private DataGridViewTextBoxColumn dataGridViewTextBoxColumn34;
        private DataGridViewTextBoxColumn dataGridViewTextBoxColumn35;
        private ValtaTor.FormattedLabel lbl_M6mMasa;
        private Label lbl_M6mPikova;
        private Label label23;
        private Panel panel7;
        private Label lbl_M6mArtikala;
        private TableLayoutPanel TLPM5;
        private DataGridView dgv_M5sStanice;
        private ValtaTor.StanicaColumn stanicaColumn10;
        private DataGridViewTextBoxColumn dataGridViewTextBoxColumn30;
        private DataGridViewTextBoxColumn dataGridViewTextBoxColumn31;
        private DataGridViewTextBoxColumn dataGridViewTextBoxColumn32;
        private ValtaTor.FormattedLabel lbl_M5mMasa;
        private Label lbl_M5mPikova;
        private Label label16;
        private Panel panel6;
        private Label lbl_M5mArtikala;
        private SplitContainer splitContainerMain;
        private SplitContainer LeftSplit;

        /// <summary>
        /// The events are created before InitializeComponent, and setCTLstate must come after it
        /// because it sets properties on designer controls. currentState starts as nedefinisan, so
        /// the first setCTLstate call differs from it and the disabled layout is applied.
        /// </summary>
        public ZadaciCTL()
            : base()
        {
            holdUpdates = new System.Threading.ManualResetEvent(true);
            holdForUpdate = new System.Threading.ManualResetEvent(true);
            InitializeComponent();

            //kontrola je u prikazu koji ne dozvoljava unos
            setCTLstate(ctlStates.neveredit);

            //instanciranje klase koja prati promene na en zadataka, i raspoređuje zadatke
            zadaci = new AktivniZadaci();

            // Polling does not start here; loadData calls startPolling after the grid has been
            // filled.
            zpoller = new MSWData.Zadaci.ZadaciChangePoller(true, true, true, 1);
        }

        /// <summary>
        /// Does nothing when the requested state equals the current one, so callers can repeat the
        /// same state without redoing the work. Otherwise it records the new state and picks one of
        /// three enable patterns.
        /// </summary>
        private void setCTLstate(ctlStates newstate)
        {
            if (this.currentState != newstate)
            {
                this.currentState = newstate;
                switch (this.currentState)
                {
                    // In editable every editing control is enabled and the main button offers to
                    // hand the order over for execution.
                    case ctlStates.editable:
                        foreach (Control ctl in this.Controls)
                        {
                            this.cmstrip_dgv_slot.Enabled = true;
                            this.cmstrip_total.Enabled = true;
                            this.M1Tezina.Enabled = true;
                            this.M3Tezina.Enabled = true;
                            this.btn_aktiviraj.Enabled = true;
                            this.btn_akcije.Enabled = true;
                            this.btn_aktiviraj.Text = activateExecution;
                        }
                        break;
                    // In locked the slot menus and weight inputs are off, but the main button
                    // stays on with the modify caption, so dodeliZadatke can offer to reopen the
                    // order.
                    case ctlStates.locked:
                        this.cmstrip_dgv_slot.Enabled = false;
                        this.cmstrip_total.Enabled = false;
                        this.M1Tezina.Enabled = false;
                        this.M3Tezina.Enabled = false;
                        this.btn_aktiviraj.Enabled = true;
                        this.btn_akcije.Enabled = true;
                        this.btn_aktiviraj.Text = modifyExecution;
                        break;
                    // Any other state, neveredit included, disables editing and the main button,
                    // and only btn_akcije stays usable.
                    default:
                        this.cmstrip_dgv_slot.Enabled = false;
                        this.cmstrip_total.Enabled = false;
                        this.M1Tezina.Enabled = false;
                        this.M3Tezina.Enabled = false;
                        this.btn_aktiviraj.Enabled = false;
                        this.btn_akcije.Enabled = true;
                        this.btn_aktiviraj.Text = lockedExecution;
                        break;
                }
            }
        }

        /// <summary>
        /// initData must run before loadData, because the slots have to exist in zadaci before the
        /// order list is read and polling starts.
        /// </summary>
        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
            initData();
            initCTLS();
            loadData();
        }

        protected override void OnEnter(EventArgs e)
        {
            base.OnEnter(e);
        }


        /// <summary>
        /// Rebuilds the slot layout in a fixed order. It clears the slots first, then adds an m and
        /// a v slot for warehouses 1 and 3 with a weight limit, one s slot without a limit for
        /// warehouses 2 and 4 to 8, and the MOst slot with a null code. Last come the MTOT total
        /// slot of type HDR and the MPRE unassigned slot of type FTR, both with MPODELA.n.
        /// </summary>
        protected void initData()
        {
            //magacin 1 max težina po raspodeli
            this.gtm1 = 3.5M;
            //magacin 3 max težina po raspodeli
            this.gtm3 = 7.5M;
            
            zadaci.ClearSlots();

            //dodavanje slotova za magacin 1
            zadaci.AddSlot("M1m", "Magacin 1 <", "01", MSlot.MSLOTTIP.SLOT, MSlot.MPODELA.m, gtm1);
            // Both warehouse 1 slots get the same gtm1 value, 3.5, as their limit.
            zadaci.AddSlot("M1v", "Magacin 1 >", "01", MSlot.MSLOTTIP.SLOT, MSlot.MPODELA.v, gtm1);
            
            //dodavanje slotova za magacin 2
            zadaci.AddSlot("M2s", "Magacin 2", "02", MSlot.MSLOTTIP.SLOT, MSlot.MPODELA.s);

            //dodavanje slotova za magacin 3
            zadaci.AddSlot("M3m", "Magacin 3 <", "00", MSlot.MSLOTTIP.SLOT, MSlot.MPODELA.m, gtm3);
            // Both warehouse 3 slots share the "00" code and the gtm3 limit of 7.5.
            zadaci.AddSlot("M3v", "Magacin 3 >", "00", MSlot.MSLOTTIP.SLOT, MSlot.MPODELA.v, gtm3);

            //dodavanje slotova za magacin 4
            zadaci.AddSlot("M4s", "Magacin 4", "04", MSlot.MSLOTTIP.SLOT, MSlot.MPODELA.s);

            //dodavanje slotova za magacin 5
            zadaci.AddSlot("M5s", "Magacin 5", "05", MSlot.MSLOTTIP.SLOT, MSlot.MPODELA.s);

            //dodavanje slotova za magacin 6
            zadaci.AddSlot("M6s", "Magacin 6", "06", MSlot.MSLOTTIP.SLOT, MSlot.MPODELA.s);

            //dodavanje slotova za magacin 7
            zadaci.AddSlot("M7s", "Magacin 7", "07", MSlot.MSLOTTIP.SLOT, MSlot.MPODELA.s);

            //dodavanje slotova za magacin 8
            zadaci.AddSlot("M8s", "Magacin 8", "08", MSlot.MSLOTTIP.SLOT, MSlot.MPODELA.s);

            //dodavanje slotova za ostalu(special) roba
            zadaci.AddSlot("MOst", "Ostalo", null, MSlot.MSLOTTIP.SLOT, MSlot.MPODELA.s);
            
            //kreiranje ukupnog HDR slota
            zadaci.AddSlot("MTOT", "Ukupno", null, MSlot.MSLOTTIP.HDR, MSlot.MPODELA.n);

            //kreiranje preostalog FTR slota
            zadaci.AddSlot("MPRE", "Nedodeljeno", null, MSlot.MSLOTTIP.FTR, MSlot.MPODELA.n);
        }

        /// <summary>
        /// Remembers the selected order by its pID, rebinds the grid to a fresh list from zadaci
        /// and selects the matching row again. It then subscribes to the poller and starts it.
        /// </summary>
        protected void loadData()
        {
            // Stays null when no row is selected or the selected row has no bound item, and then
            // no row is reselected.
            int? odabranaPorudzbina = null;

            //pamćenje odabrane porudžbine
            if (this.rgv_aktivnePor.SelectedRows.Count>0
                && this.rgv_aktivnePor.SelectedRows[0].DataBoundItem!=null)
                odabranaPorudzbina = ((PorudzbineZadaciAgregat)this.rgv_aktivnePor.SelectedRows[0].DataBoundItem).porudzbina.pID;

            // The grid gets a new list, so the old selection is found again by its id rather than
            // by row object.
            BindingList<PorudzbineZadaciAgregat> bl = zadaci.pribaviListuPorudzbina();

            this.rgv_aktivnePor.DataSource = bl;
            this.rgv_aktivnePor.BestFitColumns();
            //ponovno odabiranje zapamćene porudžbine
            if (odabranaPorudzbina != null && odabranaPorudzbina.HasValue)
            {
                // Example: if the order with pID 42 was selected, the first row whose order has
                // pID 42 becomes selected and current and is scrolled into view. If no row has 42,
                // nothing is selected.
                foreach (Telerik.WinControls.UI.GridViewRowInfo row in this.rgv_aktivnePor.Rows)
                {
                    if (row.DataBoundItem != null
                        && ((PorudzbineZadaciAgregat)row.DataBoundItem).porudzbina.pID == odabranaPorudzbina)
                    {
                        row.IsSelected = true;
                        row.IsCurrent = true;
                        row.EnsureVisible();
                        break;
                    }
                }
            }

            // Column widths are fitted again after the reselection.
            this.rgv_aktivnePor.BestFitColumns();

            // The handler is attached before startPolling, so changes reported by the first poll
            // already reach zpoller_gotChanges.
            this.zpoller.gotChanges += new EventHandler<ZadaciChangeArgs>(zpoller_gotChanges);
            this.zpoller.startPolling();
        }

        /// <summary>
        /// When it is called from a thread other than the UI thread, it queues itself with
        /// BeginInvoke and returns at once, so the order loads later on the UI thread. On the UI
        /// thread it loads the order, updates the header label and context menu, and sets the
        /// control state from minStatus.
        /// </summary>
        private void loadZadatak(PorudzbineZadaciAgregat porudzbinaZadatak)
        {
            if (InvokeRequired)
            {
                loadZadatakDelegate d = new loadZadatakDelegate(loadZadatak);
                BeginInvoke(d, porudzbinaZadatak);
            }
            else
            {
                try
                {
                    // Waits up to 500 ms until no other update is running, then closes holdUpdates
                    // so nothing else works on the tasks while the order loads. An update still
                    // running may be waiting for this thread, so then the order is not loaded. The
                    // finally block always reopens it, even when loading throws.
                    if (!holdForUpdate.WaitOne(500)) return;
                    holdUpdates.Reset();
                    // ParentForm is used directly, so this control has to be hosted on a form when
                    // an order loads.
                    this.ParentForm.Cursor = Cursors.WaitCursor;

                    //sada je potrebno zatu učitati izabranu porudžbinu
                    this.zadaci.ucitajPorudzbinu(porudzbinaZadatak.porudzbina);
                    // The header has the form "Br.P.:<order number> Br.K.:<customer number>
                    // Br.grp.K.:<group>", built from the order and its header record.
                    this.lbl_dokument.Text = porudzbinaZadatak != null ? "Br.P.:" + porudzbinaZadatak.porudzbina.brojPorudzbine + " Br.K.:"+ porudzbinaZadatak.porudzbina.PorudzbineHederi.brojKupca + " Br.grp.K.:" + porudzbinaZadatak.porudzbina.PorudzbineHederi.grupaknj : "Nije odabrana porudžbina.";

                    // The TSMI_Dodeli drop-down is rebuilt for each loaded order.
                    initContextMenus(porudzbinaZadatak.porudzbina);

                    // minStatus equal to na_izvrsenju gives locked, so the order can only be
                    // reopened. A higher value gives neveredit and a lower value gives editable.
                    if (porudzbinaZadatak.minStatus == (int)ZADATAK_STATI.na_izvrsenju)
                    {
                        setCTLstate(ctlStates.locked);
                    }
                    else if (porudzbinaZadatak.minStatus > (int)ZADATAK_STATI.na_izvrsenju)
                    {
                        setCTLstate(ctlStates.neveredit);
                    }
                    else
                        setCTLstate(ctlStates.editable);
                }
                catch (Exception ex)
                {
                    // If an exception is thrown before setCTLstate runs, the control keeps the
                    // state it had before the load.
                    InfoDijalog.Show("Došlo je do problema prilikom učitavanja zadatka. \n\r" + ex.Message, "Pojavio se problem.");
                }
                finally
                {
                    // This block also runs after the early return at the wait. In that case it
                    // restores the cursor and sets holdUpdates, which had not been reset.
                    this.ParentForm.Cursor = Cursors.Default;
                    holdUpdates.Set();
                }
            }

        }

        /// <summary>
        /// What it does depends on currentState. In locked it asks whether to reopen the order for
        /// changes, in editable it hands the tasks over for execution, and in any other state it
        /// only passes the gate and restores the cursor.
        /// </summary>
        private void dodeliZadatke()
        {
            try
            {
                // This uses the same gate as loadZadatak, so handing tasks over and reloading an
                // order never overlap. As there, a click while an update still runs after 500 ms
                // does nothing.
                if (!holdForUpdate.WaitOne(500)) return;
                holdUpdates.Reset();
                this.ParentForm.Cursor = Cursors.WaitCursor;

                //ako je porudžbina već predata na izvršenje, modifikacija je dozvoljena
                //samo ako nijedan zadatak još nije u obradi
                if (currentState == ctlStates.locked)
                {
                    // Any answer other than Yes leaves the order locked and changes nothing.
                    System.Windows.Forms.DialogResult result = DaNeDijalog.Show("Porudžbina je već raspodeljena na zadatke i predata na izvršenje. Da li ste sigurni da želite da je modifikujete?", "Porudžbina već u obradi.");
                    if (result == System.Windows.Forms.DialogResult.Yes)
                    {
                        // Reopening is allowed only when the highest task status is below STARTED,
                        // meaning no mobile terminal has started on any task. A null result, such
                        // as when there are no tasks, is treated as not allowed and makes the
                        // control read-only.
                        int? maxstatus = zadaci.dobaviMaxStatus();
                        
                        // Example: if every task is below STARTED, all tasks are reset to kreiran
                        // and the control becomes editable, so the button shows activateExecution
                        // again and the next click hands the order over afresh.
                        if (maxstatus != null && maxstatus < (int)StatusiEnum.ESTATZAD.STARTED)
                        {
                            //reset for update
                            zadaci.resetujStanjaZadataka((byte)ZADATAK_STATI.kreiran);
                            setCTLstate(ctlStates.editable);
                        }
                        else
                        {
                            // neveredit disables btn_aktiviraj, so the user cannot try to modify
                            // the order again from this state.
                            setCTLstate(ctlStates.neveredit);
                            InfoDijalog.Show(@"Neki od zadataka su već u procesu obrade na mobilnim terminalima, pa dalje modifikacije nisu dozvoljene.", "Akcija nije moguća."); 
                        }
                    }
                }
                else if (currentState == ctlStates.editable)
                {
                    // The state is not changed after the handover here; the control changes state
                    // only through setCTLstate calls such as those in loadZadatak.
                    zadaci.dodeliNaIzvrsenje();
                }

                holdUpdates.Set();
            }
            catch (Exception err)
            {
                // Exceptions from either branch, dialogs included, are reported here, and the
                // finally block still restores the cursor and holdUpdates.
                MessageBox.Show("Dodela na izvršenje nije uspela. \n\r" + err.Message, "Problem u dodeli zadatka.");
            }
            finally
            {
                this.ParentForm.Cursor = Cursors.Default;
                holdUpdates.Set();
            }
        }

        /// <summary>
        /// Rebuilds the menu for the order already loaded in zadaci, and does nothing while no
        /// order is loaded.
        /// </summary>
        private void initContextMenus()
        {
            if (zadaci.currentP != null)
            {
                initContextMenus(zadaci.currentP);
            }
        }

        /// <summary>
        /// Rebuilds the TSMI_Dodeli drop-down. It keeps item 0, removes the rest, then adds a
        /// separator, one checkable item for each slot from GetSlots, a second separator, and the
        /// Primeni and Odustani items. The porudzbinaZadatak argument is not read in the body.
        /// </summary>
        private void initContextMenus(PorudzbineSignalling porudzbinaZadatak)
        {
            //container context menu-a za ukupno
            ToolStripMenuItem tsi = this.cmstrip_total.Items[TSMI_Dodeli.Name] as ToolStripMenuItem;
            if (tsi != null)
            {
                //upravljanje creacijom toolstrip irema u tsi.DropDownItems
                //skidaj itemse sve dok ne ostane prvi
                while (tsi.DropDownItems.Count > 1)
                {
                    // Removing index 1 again and again leaves only the first item, and each
                    // removed item is disposed once it is out of the collection.
                    var item = tsi.DropDownItems[1];
                    tsi.DropDownItems.RemoveAt(1);
                    item.Dispose();
                }

                //u context meni dodaj litu razdvojnih slotova
                tsi.DropDown.AutoClose = false;
                ToolStripSeparator tss = new ToolStripSeparator();
                tss.Margin = new Padding(0, 5, 0, 2);
                tsi.DropDownItems.Add(tss);

                // The call asks for SLOT-type slots with MPODELA.n and a true flag. When it
                // returns null, the drop-down ends with just the kept first item and one
                // separator.
                MSWData.Zadaci.MSlot[] stanice = zadaci.GetSlots(MSlot.MSLOTTIP.SLOT, MSlot.MPODELA.n, true);

                if (stanice != null)
                {
                    foreach (var stanica in stanice)
                    {
                        // Each item is inserted at index 2, just after the separator, so the slots
                        // appear in reverse order. Example: slots A, B, C end up as C, B, A at
                        // indexes 2 to 4, followed by the separator, Primeni and Odustani at 5 to
                        // 7.
                        ToolStripMenuItem tmi = new ToolStripMenuItem(stanica.Opis);
                        // The Tag keeps the MSlot itself, so code that reads the checked items can
                        // tell which slot each one stands for.
                        tmi.Tag = stanica;
                        // CheckOnClick lets each slot be toggled on its own, so several can be
                        // chosen before Primeni.
                        tmi.CheckOnClick = true;
                        tsi.DropDownItems.Insert(2, tmi);
                    }

                    ToolStripSeparator tss2 = new ToolStripSeparator();
                    tss2.Margin = new Padding(0, 2, 0, 5);
                    tsi.DropDownItems.Add(tss2);

                    //dugme koje potvrđuje odabrane slotove
                    ToolStripMenuItem m_buttonOK = new ToolStripMenuItem("Primeni");
                    // Primeni and Odustani react on MouseUp, and their handlers receive the mouse
                    // event arguments.
                    m_buttonOK.MouseUp += new MouseEventHandler(TMS_Primeni_MouseUP);
                    tsi.DropDownItems.Add(m_buttonOK);

                    //i dugme koje poništava odabrane razdvojne slotove
                    ToolStripMenuItem m_buttonNOK = new ToolStripMenuItem("Odustani");
                    m_buttonNOK.MouseUp += new MouseEventHandler(TMS_Odustani_MouseUP);
                    tsi.DropDownItems.Add(m_buttonNOK);
                } 
            }
        }
    }
}
