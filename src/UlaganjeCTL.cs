/*
 * A WinForms control that lists supplier deliveries in a Telerik grid and shows the selected
 * delivery's stations and its receipt lines, either all together or for one station. A change
 * poller started in loadData raises gotChanges off the UI thread. cpoller_gotChanges hands that
 * change to processChanges, which syncs receipts through aulg on the UI thread and repaints the
 * affected rows. Two ManualResetEvents coordinate the work. While holdUpdates is reset, a refresh
 * skips its work; while holdForUpdate is reset, a refresh is running and the UI handlers wait for
 * it. The selection and close handlers wait on holdForUpdate, then reset holdUpdates until they
 * finish.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using MSWData.Ulaganje;
using MSWData.Popis;
using System.ComponentModel;
using MSWData;
using UIControls.Dialogs;
using System.Linq.Expressions;
using MSWReports;
using ValtaTor.Reports;

namespace ValtaTor
{
    public class UlaganjeCTL : UserControl
    {

        /// <summary>
        /// setCTLstate gives these states their effect. Only editable enables the delivery grid.
        /// popis resets holdUpdates so poller refreshes give up, locked leaves holdUpdates as it
        /// is, and every other state sets it.
        /// </summary>
        private enum ctlStates
        {
            nedefinisan = 0,
            editable = 1,
            locked = 2,
            neveredit = 3,
            popis = 4
        }

        /// <summary>
        /// Matches aulg.syncPrijemi, so that call can be marshalled to the UI thread with Invoke.
        /// </summary>
        private delegate void syncPrijemiDelg(int[] prIDs, int? linecount);
        private UlaganjeChangePoller cpoller;

        private const string activateExecution = "Predaj na izvršenje";
        private const string modifyExecution = "Modifikuj ulaganje";
        private const string lockedExecution = "---";

        /// <summary>
        /// Starts as nedefinisan, so the constructor's switch to neveredit always passes the change
        /// check in setCTLstate.
        /// </summary>
        private ctlStates currentState = ctlStates.nedefinisan;
        /// <summary>
        /// Signaled means poller refreshes may run. processChanges waits only 100 ms for it, and UI
        /// handlers reset it while they work.
        /// </summary>
        private ManualResetEvent holdUpdates;
        /// <summary>
        /// Reset while processChanges is applying a change. UI handlers wait up to 500 ms for it to
        /// be signaled again.
        /// </summary>
        private ManualResetEvent holdForUpdate;
        /// <summary>
        /// Holds the current delivery (trenutnoUlaganje) and supplies every list this control
        /// binds.
        /// </summary>
        private AktivnaUlaganja aulg;
        /// <summary>
        /// The station chosen in cb_popisSelect. Null means the aggregate line view.
        /// </summary>
        private StaniceAgregat selstan = null;


        /// <summary>
        /// The sender and args of the most recent gotChanges event, stored by cpoller_gotChanges
        /// before it processes them.
        /// </summary>
        private UlaganjeChangePoller _lastpoller = null;
        private UlaganjeChangeArgs _lastpollargs = null;

        /// <summary>
        /// Set on the first Dispose call, so the cleanup body runs only once.
        /// </summary>
        bool disposing = false;
        private Telerik.WinControls.UI.RadSplitContainer radSplitContainer1;
        private Telerik.WinControls.UI.SplitPanel splitPanel1;
        private Telerik.WinControls.UI.SplitPanel splitPanel2;
        private Telerik.WinControls.UI.RadGridView rgv_ulaganja;
        private System.Windows.Forms.DataGridView dgv_stanice;
        private System.Windows.Forms.SplitContainer sc_popisLista;
        private System.Windows.Forms.FlowLayoutPanel flp_popisData;
        private System.Windows.Forms.Label lbl_lnaziv;
        private System.Windows.Forms.Label lbl_naziv;
        private System.Windows.Forms.Label lbl_lstatus;
        private System.Windows.Forms.Label lbl_status;
        private System.Windows.Forms.Label lbl_lzapocet;
        private System.Windows.Forms.Label lbl_zapocet;
        private System.Windows.Forms.Label lbl_updateStatus;
        private ValtaTor.StanicaColumn stanica;
        private System.Windows.Forms.DataGridViewCheckBoxColumn col_aktivna;
        private System.Windows.Forms.DataGridViewTextBoxColumn Prijema;
        private System.Windows.Forms.ComboBox cb_popisSelect;
        private Telerik.WinControls.UI.RadGridView rgv_agregat;
        private Telerik.WinControls.UI.RadGridView rgv_linijeStanice;
        private System.Windows.Forms.Button btn_zakljuci;
        private Telerik.WinControls.UI.RadDropDownButton btn_akcije;
        private System.ComponentModel.IContainer components = null;
        private Telerik.WinControls.UI.RadMenuItem rmi_pregledUlaganja;
        private Telerik.WinControls.UI.RadMenuItem rmi_pregledUlaganjaLinija;
        private Telerik.WinControls.UI.RadMenuItem rmi_pregledDetalji;
        private Telerik.WinControls.UI.RadMenuItem rmi_pregledNU;


        public UlaganjeCTL()
        {
            // Both events start signaled, so neither a refresh nor a UI handler blocks before the
            // control is loaded.
            holdUpdates = new ManualResetEvent(true);
            holdForUpdate = new ManualResetEvent(true);
            InitializeComponent();
            // neveredit falls to the default branch: the grid is disabled and holdUpdates is set.
            setCTLstate(ctlStates.neveredit);
            aulg = new AktivnaUlaganja();
            // The poller is only created here. loadData subscribes to it and starts it.
            cpoller = new UlaganjeChangePoller(true, true, true, true, 1);
        }

        private void setCTLstate(ctlStates newstate)
        {
            // Asking for the current state again does nothing, so holdUpdates is not touched a
            // second time.
            if (currentState != newstate)
            {
                currentState = newstate;
                switch (currentState)
                {
                    case ctlStates.editable:
                        rgv_ulaganja.Enabled = true;
                        holdUpdates.Set();
                        break;
                    case ctlStates.locked:
                        rgv_ulaganja.Enabled = false;
                        break;
                    case ctlStates.popis:
                        rgv_ulaganja.Enabled = false;
                        holdUpdates.Reset();
                        break;
                    default:
                        rgv_ulaganja.Enabled = false;
                        holdUpdates.Set();
                        break;
                }
            }
        }

        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
            // Handlers are attached before loadData binds the grid, so the first rows are
            // formatted and the first selection loads lines. After that, the editable state
            // enables the grid.
            initCTLS();
            loadData();
            setCTLstate(ctlStates.editable);
        }

        protected void loadData()
        {
            // The selected delivery number is remembered so the same delivery can be reselected
            // after the grid is rebound to a fresh list.
            string selbroj = null;


            if (rgv_ulaganja.SelectedRows.Count > 0 && rgv_ulaganja.SelectedRows[0].DataBoundItem != null)
            {
                selbroj = ((UlaganjeAgregat)rgv_ulaganja.SelectedRows[0].DataBoundItem).brojIsporukeDobavljaca;
            }


            BindingList<UlaganjeAgregat> ulaganja = aulg.pribaviListuUlaganja();

            try
            {
                rgv_ulaganja.DataSource = ulaganja;
                rgv_ulaganja.BestFitColumns();
            }
            catch (Exception e)
            {
                throw e;
            }


            // Rows are matched by brojIsporukeDobavljaca. The first match is selected, made
            // current and scrolled into view.
            if (selbroj != null)
            {
                foreach (Telerik.WinControls.UI.GridViewRowInfo row in rgv_ulaganja.Rows)
                {
                    if (row.DataBoundItem != null && ((UlaganjeAgregat)row.DataBoundItem).brojIsporukeDobavljaca == selbroj)
                    {
                        row.IsSelected = true;
                        row.IsCurrent = true;
                        row.EnsureVisible();
                        break;
                    }
                }
            }

            rgv_ulaganja.BestFitColumns();

            // Each call adds this handler to the poller again and starts polling.
            cpoller.gotChanges += cpoller_gotChanges;
            cpoller.startPolling();
        }

        private void processChanges(UlaganjeChangePoller poller, UlaganjeChangeArgs args)
        {
            // Records whether holdUpdates was acquired, so the finally block releases only what
            // this call took.
            bool hasholded = false;

            try
            {

                if (poller == null || args == null)
                {
                    return;
                }

                refreshUpdateStatus("Osvežava se...");
                // If a UI handler holds holdUpdates for more than 100 ms, the refresh is skipped
                // and args.ChangesProcessed stays false.
                hasholded = holdUpdates.WaitOne(100);

                if (hasholded)
                {
                    // The grid is suspended before holdForUpdate is reset, and both are undone
                    // together in the finally block.
                    rgvLockToggle(true);
                    holdForUpdate.Reset();

                    List<string> brIspDobs = new List<string>();

                    // The flags come from the poller's changeFlags, not from args. Only the
                    // PRIJEMI bit triggers work here.
                    UlaganjeChangePoller.CHANGED_ENTITY mask = poller.changeFlags;
                    if ((mask & UlaganjeChangePoller.CHANGED_ENTITY.PRIJEMI) == UlaganjeChangePoller.CHANGED_ENTITY.PRIJEMI)
                    {
                        refreshUpdateStatus("Osvežavaju se prijemi...");
                        if (args.prIDs != null)
                        {
                            //UI THREAD!!!
                            this.Invoke(new syncPrijemiDelg(aulg.syncPrijemi), args.prIDs, args.PRlinecount);
                            // Collects the delivery numbers of bound items whose PriDobID is in
                            // prIDs. For example, with prIDs {5, 9} and one item having PriDobID
                            // 5, that item's number is added.
                            brIspDobs.AddRange(((BindingList<UlaganjeAgregat>)rgv_ulaganja.DataSource)
                                .Where(u => args.prIDs.Contains(u.PriDobID.Value))
                                .Select(u => u.brojIsporukeDobavljaca));
                        }
                    }

                    // The rows of the synced deliveries are repainted with their new data.
                    if (brIspDobs != null)
                        refreshGridRows(brIspDobs);

                    // Clears the status text and marks the change as handled, only when the whole
                    // refresh got this far.
                    refreshUpdateStatus("");
                    args.ChangesProcessed = true;
                }
            }
            catch (Exception e)
            {
                // Refresh errors are only printed to the debug output, so the poller thread keeps
                // going.
                Debug.Print("Nije uspelo osvezavanje." + e.Message);
            }
            finally
            {
                if (hasholded)
                {
                    holdForUpdate.Set();
                    rgvLockToggle(false);
                }
            }
        }

        private delegate void refreshGridRowsDelg(List<string> brIspDobs);

        private void refreshGridRows(List<string> brIspDobs)
        {
            // Off the UI thread, the call is posted with BeginInvoke and returns at once, before
            // any row is repainted.
            if (rgv_ulaganja.InvokeRequired)
            {
                refreshGridRowsDelg del = new refreshGridRowsDelg(refreshGridRows);
                this.BeginInvoke(del, new object[] { brIspDobs });
            }
            else
            {

                try
                {
                    // The vertical scroll position is saved so invalidating rows does not leave
                    // the user at another place in the list.
                    int vertScroll = rgv_ulaganja.TableElement.VScrollBar.Value;

                    if (brIspDobs != null && brIspDobs.Count > 0)
                    {
                        foreach (Telerik.WinControls.UI.GridViewRowInfo row in rgv_ulaganja.Rows)
                        {
                            // Reads the designer column col_brojIsporukeDob, which is bound to
                            // brojIsporukeDobavljaca.
                            string brIspDob = (string)row.Cells["col_brojIsporukeDob"].Value;

                            if (brIspDobs != null && brIspDobs.Contains(brIspDob))
                            {
                                while (brIspDobs.Remove(brIspDob)) { };
                                row.InvalidateRow();
                            }
                        }

                        // The saved position is restored, but never above the scroll bar's current
                        // Maximum.
                        if (vertScroll < rgv_ulaganja.TableElement.VScrollBar.Maximum)
                        {
                            rgv_ulaganja.TableElement.VScrollBar.Value = vertScroll;
                        }
                        else
                        {
                            rgv_ulaganja.TableElement.VScrollBar.Value = rgv_ulaganja.TableElement.VScrollBar.Maximum;
                        }
                    }
                }
                catch (Exception e)
                {
                    InfoDijalog.Show("Došlo je do problema prilikom osvežavanja redova. \n\r" + e.Message, "Problem prilokom osvežavanja redova.");
                }
            }
        }

        private delegate void rgvLockToggleDelg(bool lockit);
        private void rgvLockToggle(bool lockit)
        {
            // Uses the blocking Invoke, so the grid is really suspended or resumed before
            // processChanges goes on.
            if (rgv_ulaganja.InvokeRequired)
            {
                rgvLockToggleDelg del = new rgvLockToggleDelg(rgvLockToggle);
                this.Invoke(del, new object[] { lockit });
            }
            else
            {
                try
                {
                    if (lockit)
                    {
                        // Each suspend here is paired with the resume that processChanges calls in
                        // its finally block.
                        rgv_ulaganja.SuspendLayout();
                        rgv_ulaganja.SuspendUpdate();
                    }
                    else
                    {
                        rgv_ulaganja.ResumeLayout();
                        rgv_ulaganja.ResumeUpdate();
                    }
                }
                catch (Exception e)
                {
                    throw e;
                }
            }
        }

        private void zakljuciUlaganje()
        {
            // Acts only when exactly one delivery row is selected; with none or several, nothing
            // happens.
            if (rgv_ulaganja.SelectedRows.Count == 1)
            {
                UlaganjeAgregat ulaganje = (UlaganjeAgregat)rgv_ulaganja.SelectedRows[0].DataBoundItem;
                zakljuciUlaganje(ulaganje);
            }
        }

        /// <summary>
        /// The method waits up to 500 ms for a running poller refresh to finish, then blocks new
        /// ones while the confirmation dialog and the close operation run. holdUpdates is set again
        /// in every outcome.
        /// </summary>
        private void zakljuciUlaganje(UlaganjeAgregat ulaganje)
        {
            if (ulaganje != null)
            {

                try
                {
                    // It runs on the UI thread, which a refresh holding holdForUpdate may be waiting
                    // for, so it waits 500 ms at most; if the refresh still runs, nothing is done.
                    if (!holdForUpdate.WaitOne(500)) return;
                    // While the dialog and the close run, any refresh that starts gives up after
                    // 100 ms.
                    holdUpdates.Reset();

                    try
                    {
                        DialogResult res = DaNeDijalog.Show(String.Format("Da li želite da zaključite unos robe '{0}'?", ulaganje.brojIsporukeDobavljaca), "Zaključenje unosa robe.");
                        if (res == DialogResult.Yes)
                        {
                            aulg.zakljuciUlaganje(ulaganje);
                            // The lines are reloaded after the close so the labels and grids show
                            // the delivery's new state.
                            ucitajLinijeUlaganja(ulaganje);
                        }
                    }
                    catch (Exception exception)
                    {
                        InfoDijalog.Show("Pojavio se problem prilikom zaključenja ulaganja robe. \n\r" + exception.Message, "Neuspešno zaključenje ulaganja robe.");
                    }


                }
                catch (Exception e)
                {
                    throw e;
                }
                finally
                {
                    holdUpdates.Set();
                }

            }
        }

        private void ucitajLinijeUlaganja(UlaganjeAgregat ulaganjeAgregat)
        {

            try
            {
                // The current delivery is set first, and only then are its stations fetched.
                aulg.trenutnoUlaganje = ulaganjeAgregat;
                dgv_stanice.DataSource = aulg.pribaviStanice();
                if (aulg.trenutnoUlaganje != null)
                {
                    lbl_naziv.Text = aulg.trenutnoUlaganje.brojIsporukeDobavljaca;
                    lbl_zapocet.Text = aulg.trenutnoUlaganje.tzapoceto.Value.ToString("d");
                    // Shows "Nov" when there is no zstID or no minStatus. Otherwise it shows the
                    // name of the minStatus value in ESTATZAD.
                    lbl_status.Text = aulg.trenutnoUlaganje.zstID?.minStatus == null ? "Nov" : ((StatusiEnum.ESTATZAD)(aulg.trenutnoUlaganje.zstID.minStatus.Value)).ToString();


                    flp_popisData.Visible = true;

                    postaviLinije();
                }
                else
                {
                    // A null delivery only hides the info panel.
                    flp_popisData.Visible = false;
                }

            }
            catch (Exception e)
            {
                MessageBox.Show(e.Message);
            }
        }

        private void cb_popisSelect_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Item 0 is the text "Agregat ulaganja", not a StaniceAgregat, so choosing it sets
            // selstan to null and shows the aggregate grid.
            selstan = (cb_popisSelect.SelectedItem != null && cb_popisSelect.SelectedItem.GetType().IsAssignableFrom(typeof(StaniceAgregat))) ? (StaniceAgregat)cb_popisSelect.SelectedItem : null;
            postaviLinije();
        }

        private void postaviLinije()
        {

            // The handler is detached while the combo is refilled, so changing its items and
            // selection does not call postaviLinije again. It is attached again at the end.
            cb_popisSelect.SelectedIndexChanged -= cb_popisSelect_SelectedIndexChanged;

            BindingList<StaniceAgregat> lAgregat = aulg.pribaviStanice();
            dgv_stanice.DataSource = lAgregat;

            cb_popisSelect.DataSource = null;
            cb_popisSelect.Items.Clear();
            // The text entry always sits at index 0, ahead of the stations.
            cb_popisSelect.Items.Insert(0, "Agregat ulaganja");
            foreach (StaniceAgregat line in lAgregat)
            {
                cb_popisSelect.Items.Add(line);
            }

            if (selstan != null)
            {
                // The station is found again by stnID in the freshly fetched list, because those
                // are new objects. If it is gone, the view falls back to the aggregate.
                StaniceAgregat lng = lAgregat.Where(i => i.stnID == selstan.stnID).FirstOrDefault();
                if (lng != null)
                {
                    cb_popisSelect.SelectedItem = lng;
                }
                else
                {
                    selstan = null;
                }
            }

            // Only one of the two line grids is visible at a time, and the hidden one's DataSource
            // is cleared.
            if (selstan == null)
            {
                rgv_linijeStanice.Visible = false;
                rgv_agregat.Visible = true;

                rgv_agregat.BringToFront();
                rgv_agregat.DataSource = aulg.pribaviListuLinijaUlaganja();
                rgv_linijeStanice.DataSource = null;
                rgv_agregat.BestFitColumns();
            }
            else
            {
                rgv_agregat.Visible = false;
                rgv_linijeStanice.Visible = true;
                rgv_linijeStanice.BringToFront();

                rgv_linijeStanice.DataSource = aulg.pribaviListuLinijaZaStanicu(selstan);
                rgv_agregat.DataSource = null;
                rgv_linijeStanice.BestFitColumns();
            }

            if (selstan != null) cb_popisSelect.SelectedItem = selstan;
            cb_popisSelect.SelectedIndexChanged += cb_popisSelect_SelectedIndexChanged;
        }


        protected void initCTLS()
        {
            rgv_ulaganja.SelectionChanged += rgv_ulaganja_SelectionChanged;
            rgv_ulaganja.RowFormatting += rgv_ulaganja_RowFormatting;
            rgv_ulaganja.DataError += rgv_ulaganja_DataError;

            // Only the designer columns (stanica, col_aktivna, Prijema) are shown.
            dgv_stanice.AutoGenerateColumns = false;
            dgv_stanice.DataError += dgv_stanice_DataError;
            dgv_stanice.CellContentClick += dgv_stanice_CellContentClick;
        }


        private void cpoller_gotChanges(object sender, UlaganjeChangeArgs e)
        {
            _lastpoller = (UlaganjeChangePoller)sender;
            _lastpollargs = e;
            // Only processChanges sets ChangesProcessed back to true, after a complete refresh.
            e.ChangesProcessed = false;
            refreshUpdateStatus("Ima novih promena.");
            processChanges(_lastpoller, _lastpollargs);
        }


        private void dgv_stanice_CellContentClick(object sender, DataGridViewCellEventArgs e)
        {

            try
            {
                // A click on the column header comes with row index -1.
                if (e.ColumnIndex == col_aktivna.Index && e.RowIndex >= 0)
                {
                    DataGridViewRow row = dgv_stanice.Rows[e.RowIndex];
                    StaniceAgregat lsta = (StaniceAgregat)row.DataBoundItem;


                    try
                    {
                        // The service call comes first. The bound flag flips only if that call
                        // succeeds, so on failure the checkbox keeps showing the stored value.
                        aulg.actDeactStanicu(!lsta.dodeljena, lsta);
                        lsta.dodeljena = !lsta.dodeljena;
                    }
                    catch (Exception exc)
                    {
                        InfoDijalog.Show(exc.Message, "Problem prilikom izmene stanice.");
                    }
                }
            }
            catch (Exception ex)
            {
                throw ex;
            }
            finally
            {

            }
        }

        private void dgv_stanice_DataError(object sender, DataGridViewDataErrorEventArgs e)
        {
            Debug.Print(e.Exception.Message);
        }

        private void rgv_ulaganja_DataError(object sender, Telerik.WinControls.UI.GridViewDataErrorEventArgs e)
        {
            Debug.Print(e.Exception.Message);
        }

        private void rgv_ulaganja_RowFormatting(object sender, Telerik.WinControls.UI.RowFormattingEventArgs e)
        {


            if (e.RowElement.RowInfo.DataBoundItem != null)
            {

                UlaganjeAgregat ulaganje = (UlaganjeAgregat)e.RowElement.RowInfo.DataBoundItem;

                try
                {
                    // A missing zstID or status counts as 0. curstatus uses minStatus and
                    // revstatus uses maxStatus.
                    byte curstatus = ulaganje.zstID == null || !ulaganje.zstID.minStatus.HasValue ? (byte)0 : ulaganje.zstID.minStatus.Value;
                    byte revstatus = ulaganje.zstID == null || !ulaganje.zstID.maxStatus.HasValue ? (byte)0 : ulaganje.zstID.maxStatus.Value;
                    // When even minStatus is EXECUT, the row is bold, struck out and gray.
                    // Otherwise the style follows maxStatus: for example, a maxStatus of CANCELED
                    // gives struck-out gray text.
                    if (curstatus == (byte)StatusiEnum.ESTATZAD.EXECUT)
                    {
                        // Cells[0] is col_status, which has no FieldName, so its text is written
                        // here each time the row is formatted.
                        e.RowElement.RowInfo.Cells[0].Value = ((StatusiEnum.ESTATZAD)curstatus).ToString();
                        e.RowElement.Font = new System.Drawing.Font(e.RowElement.Font, System.Drawing.FontStyle.Strikeout | System.Drawing.FontStyle.Bold);
                        e.RowElement.ForeColor = System.Drawing.Color.Gray;

                    }
                    else
                    {
                        switch (revstatus)
                        {
                            case (byte)StatusiEnum.ESTATZAD.NEW:
                                e.RowElement.Font = new System.Drawing.Font(e.RowElement.Font, System.Drawing.FontStyle.Bold);
                                e.RowElement.ForeColor = System.Drawing.Color.Black;
                                break;
                            case (byte)StatusiEnum.ESTATZAD.EXECUT:
                                e.RowElement.Font = new System.Drawing.Font(e.RowElement.Font, System.Drawing.FontStyle.Regular);
                                e.RowElement.ForeColor = System.Drawing.Color.Gray;
                                break;
                            case (byte)StatusiEnum.ESTATZAD.CANCELED:
                                e.RowElement.Font = new System.Drawing.Font(e.RowElement.Font, System.Drawing.FontStyle.Strikeout);
                                e.RowElement.ForeColor = System.Drawing.Color.Gray;
                                break;
                            default:
                                e.RowElement.Font = new System.Drawing.Font(e.RowElement.Font, System.Drawing.FontStyle.Regular);
                                e.RowElement.ForeColor = System.Drawing.Color.DarkGreen;
                                break;
                        }

                        e.RowElement.RowInfo.Cells[0].Value = ((StatusiEnum.ESTATZAD)revstatus).ToString();


                    }
                }
                catch (Exception ex)
                {
                    Debug.Print("ObeleziException: " + ex.Message);
                }


            }
        }

        /// <summary>
        /// Selection changes use the same wait and hold pattern as closing a delivery, so lines are
        /// not reloaded while a poller refresh is running; if it still runs after 500 ms, the
        /// previous lines stay shown.
        /// </summary>
        private void rgv_ulaganja_SelectionChanged(object sender, EventArgs e)
        {
            try
            {
                // Waiting at most 500 ms keeps the UI thread from hanging while a refresh that
                // needs it runs.
                if (!holdForUpdate.WaitOne(500)) return;
                holdUpdates.Reset();

                if (rgv_ulaganja.SelectedRows.Count == 1)
                {
                    if (rgv_ulaganja.SelectedRows[0].DataBoundItem != null)
                    {
                        ucitajLinijeUlaganja((UlaganjeAgregat)rgv_ulaganja.SelectedRows[0].DataBoundItem);
                    }
                }
            }
            catch (Exception e1)
            {
                MessageBox.Show(e1.Message);
            }
            finally
            {
                holdUpdates.Set();
            }
        }

        private void btn_zakljuci_MouseUp(object sender, MouseEventArgs e)
        {
            zakljuciUlaganje();
        }

        private void pregledajUlaganje()
        {
            pregledajUlaganje(UlaganjaReportViewer.Mode.Artikli);
        }

        /// <summary>
        /// With no current delivery, or a missing PriDobID, 0 is passed to the report.
        /// </summary>
        private void pregledajUlaganje(UlaganjaReportViewer.Mode mode)
        {
            UlaganjaReportViewer uviewer;
            // PriDobID comes from the current delivery set by ucitajLinijeUlaganja.
            int prijID = aulg.trenutnoUlaganje?.PriDobID ?? 0;

            uviewer = new UlaganjaReportViewer(prijID, mode);
            // The viewer is modal and is disposed as soon as it closes.
            uviewer.ShowDialog();
            uviewer.Dispose();
        }

        private void pregledajNeispravneAdrese()
        {
            PogresneAdreseViewer uviewer;

            uviewer = new PogresneAdreseViewer();
            uviewer.ShowDialog();
            uviewer.Dispose();
        }

        protected void disposeCTLS()
        {
            // Detaches the selection and row formatting handlers attached in initCTLS.
            rgv_ulaganja.SelectionChanged -= rgv_ulaganja_SelectionChanged;
            rgv_ulaganja.RowFormatting -= rgv_ulaganja_RowFormatting;
        }

        private delegate void refreshUpdateStatusDelg(string message);

        private void refreshUpdateStatus(string message)
        {
            // As in PopisCTL: the poller's thread posts the text to the UI thread.
            if (lbl_updateStatus.InvokeRequired)
            {
                refreshUpdateStatusDelg del = new refreshUpdateStatusDelg(refreshUpdateStatus);
                this.BeginInvoke(del, new object[] { message });
            }
            else
            {
                lbl_updateStatus.Text = message;
            }
        }


        /// <summary>
        /// Hides Control.Dispose. The Dispose(bool) override below routes here too, so both paths
        /// share the same guard.
        /// </summary>
        public new void Dispose()
        {
            if (!disposing)
            {

                disposing = true;
                // The poller is stopped before the wait handles that processChanges uses are
                // disposed.
                if (cpoller != null)
                {
                    cpoller.stopPolling();
                    cpoller.Dispose();
                    cpoller = null;
                }

                holdUpdates.Dispose();
                holdForUpdate.Dispose();
                disposeCTLS();

                aulg.Dispose();
                if (disposing && (components != null))
                {
                    components.Dispose();
                }
            }
            // Runs on every call. After the first call the field is true, so the base class always
            // gets true.
            base.Dispose(disposing);
        }

        /// <summary>
        /// The framework's disposal path ignores its argument and runs the same cleanup.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            Dispose();
        }

        /// <summary>
        /// Each menu item opens UlaganjaReportViewer in a different mode: Artikli, Linije or
        /// Ulagaci. The last item opens the wrong-address viewer instead.
        /// </summary>
        private void rmi_pregledUlaganja_Click(object sender, EventArgs e)
        {
            pregledajUlaganje(UlaganjaReportViewer.Mode.Artikli);
        }

        private void rmi_pregledUlaganjaLinija_Click(object sender, EventArgs e)
        {
            pregledajUlaganje(UlaganjaReportViewer.Mode.Linije);
        }

        private void rmi_pregledDetalji_Click(object sender, EventArgs e)
        {
            pregledajUlaganje(UlaganjaReportViewer.Mode.Ulagaci);
        }

        private void rmi_pregledNU_Click(object sender, EventArgs e)
        {
            pregledajNeispravneAdrese();
        }

        /// <summary>
        /// Designer layout. rgv_agregat and rgv_linijeStanice start hidden until postaviLinije
        /// shows one of them. dgv_stanice is read-only, so the Aktivna checkbox changes only
        /// through dgv_stanice_CellContentClick.
        /// </summary>
        private void InitializeComponent()
        {
            Telerik.WinControls.UI.GridViewTextBoxColumn gridViewTextBoxColumn1 = new Telerik.WinControls.UI.GridViewTextBoxColumn();
            Telerik.WinControls.UI.GridViewTextBoxColumn gridViewTextBoxColumn2 = new Telerik.WinControls.UI.GridViewTextBoxColumn();
            Telerik.WinControls.UI.GridViewTextBoxColumn gridViewTextBoxColumn3 = new Telerik.WinControls.UI.GridViewTextBoxColumn();
            Telerik.WinControls.UI.GridViewTextBoxColumn gridViewTextBoxColumn4 = new Telerik.WinControls.UI.GridViewTextBoxColumn();
            Telerik.WinControls.UI.GridViewTextBoxColumn gridViewTextBoxColumn5 = new Telerik.WinControls.UI.GridViewTextBoxColumn();
            Telerik.WinControls.UI.TableViewDefinition tableViewDefinition1 = new Telerik.WinControls.UI.TableViewDefinition();
            Telerik.WinControls.UI.GridViewTextBoxColumn gridViewTextBoxColumn6 = new Telerik.WinControls.UI.GridViewTextBoxColumn();
            Telerik.WinControls.UI.GridViewTextBoxColumn gridViewTextBoxColumn7 = new Telerik.WinControls.UI.GridViewTextBoxColumn();
            Telerik.WinControls.UI.GridViewTextBoxColumn gridViewTextBoxColumn8 = new Telerik.WinControls.UI.GridViewTextBoxColumn();
            Telerik.WinControls.UI.GridViewTextBoxColumn gridViewTextBoxColumn9 = new Telerik.WinControls.UI.GridViewTextBoxColumn();
            Telerik.WinControls.UI.GridViewTextBoxColumn gridViewTextBoxColumn10 = new Telerik.WinControls.UI.GridViewTextBoxColumn();
            Telerik.WinControls.UI.GridViewTextBoxColumn gridViewTextBoxColumn11 = new Telerik.WinControls.UI.GridViewTextBoxColumn();
            Telerik.WinControls.UI.GridViewTextBoxColumn gridViewTextBoxColumn12 = new Telerik.WinControls.UI.GridViewTextBoxColumn();
            Telerik.WinControls.UI.GridViewTextBoxColumn gridViewTextBoxColumn13 = new Telerik.WinControls.UI.GridViewTextBoxColumn();
            Telerik.WinControls.UI.GridViewTextBoxColumn gridViewTextBoxColumn14 = new Telerik.WinControls.UI.GridViewTextBoxColumn();
            Telerik.WinControls.UI.GridViewTextBoxColumn gridViewTextBoxColumn15 = new Telerik.WinControls.UI.GridViewTextBoxColumn();
            Telerik.WinControls.Data.SortDescriptor sortDescriptor1 = new Telerik.WinControls.Data.SortDescriptor();
            Telerik.WinControls.UI.TableViewDefinition tableViewDefinition2 = new Telerik.WinControls.UI.TableViewDefinition();
            Telerik.WinControls.UI.GridViewTextBoxColumn gridViewTextBoxColumn16 = new Telerik.WinControls.UI.GridViewTextBoxColumn();
            Telerik.WinControls.UI.GridViewTextBoxColumn gridViewTextBoxColumn17 = new Telerik.WinControls.UI.GridViewTextBoxColumn();
            Telerik.WinControls.UI.GridViewTextBoxColumn gridViewTextBoxColumn18 = new Telerik.WinControls.UI.GridViewTextBoxColumn();
            Telerik.WinControls.UI.GridViewTextBoxColumn gridViewTextBoxColumn19 = new Telerik.WinControls.UI.GridViewTextBoxColumn();
            Telerik.WinControls.UI.GridViewTextBoxColumn gridViewTextBoxColumn20 = new Telerik.WinControls.UI.GridViewTextBoxColumn();
            Telerik.WinControls.UI.GridViewTextBoxColumn gridViewTextBoxColumn21 = new Telerik.WinControls.UI.GridViewTextBoxColumn();
            Telerik.WinControls.UI.GridViewTextBoxColumn gridViewTextBoxColumn22 = new Telerik.WinControls.UI.GridViewTextBoxColumn();
            Telerik.WinControls.UI.GridViewTextBoxColumn gridViewTextBoxColumn23 = new Telerik.WinControls.UI.GridViewTextBoxColumn();
            Telerik.WinControls.UI.GridViewTextBoxColumn gridViewTextBoxColumn24 = new Telerik.WinControls.UI.GridViewTextBoxColumn();
            Telerik.WinControls.UI.GridViewTextBoxColumn gridViewTextBoxColumn25 = new Telerik.WinControls.UI.GridViewTextBoxColumn();
            Telerik.WinControls.UI.GridViewTextBoxColumn gridViewTextBoxColumn26 = new Telerik.WinControls.UI.GridViewTextBoxColumn();
            Telerik.WinControls.UI.TableViewDefinition tableViewDefinition3 = new Telerik.WinControls.UI.TableViewDefinition();
            this.radSplitContainer1 = new Telerik.WinControls.UI.RadSplitContainer();
            this.splitPanel1 = new Telerik.WinControls.UI.SplitPanel();
            this.rgv_ulaganja = new Telerik.WinControls.UI.RadGridView();
            this.splitPanel2 = new Telerik.WinControls.UI.SplitPanel();
            this.btn_akcije = new Telerik.WinControls.UI.RadDropDownButton();
            this.rmi_pregledUlaganja = new Telerik.WinControls.UI.RadMenuItem();
            this.rmi_pregledUlaganjaLinija = new Telerik.WinControls.UI.RadMenuItem();
            this.rmi_pregledDetalji = new Telerik.WinControls.UI.RadMenuItem();
            this.btn_zakljuci = new System.Windows.Forms.Button();
            this.lbl_updateStatus = new System.Windows.Forms.Label();
            this.cb_popisSelect = new System.Windows.Forms.ComboBox();
            this.flp_popisData = new System.Windows.Forms.FlowLayoutPanel();
            this.lbl_lnaziv = new System.Windows.Forms.Label();
            this.lbl_naziv = new System.Windows.Forms.Label();
            this.lbl_lstatus = new System.Windows.Forms.Label();
            this.lbl_status = new System.Windows.Forms.Label();
            this.lbl_lzapocet = new System.Windows.Forms.Label();
            this.lbl_zapocet = new System.Windows.Forms.Label();
            this.sc_popisLista = new System.Windows.Forms.SplitContainer();
            this.dgv_stanice = new System.Windows.Forms.DataGridView();
            this.stanica = new ValtaTor.StanicaColumn();
            this.col_aktivna = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.Prijema = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.rgv_agregat = new Telerik.WinControls.UI.RadGridView();
            this.rgv_linijeStanice = new Telerik.WinControls.UI.RadGridView();
            this.rmi_pregledNU = new Telerik.WinControls.UI.RadMenuItem();
            ((System.ComponentModel.ISupportInitialize)(this.radSplitContainer1)).BeginInit();
            this.radSplitContainer1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.splitPanel1)).BeginInit();
            this.splitPanel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.rgv_ulaganja)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.rgv_ulaganja.MasterTemplate)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.splitPanel2)).BeginInit();
            this.splitPanel2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.btn_akcije)).BeginInit();
            this.flp_popisData.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.sc_popisLista)).BeginInit();
            this.sc_popisLista.Panel1.SuspendLayout();
            this.sc_popisLista.Panel2.SuspendLayout();
            this.sc_popisLista.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgv_stanice)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.rgv_agregat)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.rgv_agregat.MasterTemplate)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.rgv_linijeStanice)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.rgv_linijeStanice.MasterTemplate)).BeginInit();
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
            this.radSplitContainer1.TabIndex = 1;
            this.radSplitContainer1.TabStop = false;
            // 
            // splitPanel1
            // 
            this.splitPanel1.Controls.Add(this.rgv_ulaganja);
            this.splitPanel1.Location = new System.Drawing.Point(0, 0);
            this.splitPanel1.Name = "splitPanel1";
            // 
            // splitPanel1.RootElement
            // 
            this.splitPanel1.RootElement.MinSize = new System.Drawing.Size(25, 25);
            this.splitPanel1.Size = new System.Drawing.Size(413, 524);
            this.splitPanel1.SizeInfo.RelativeRatio = new System.Drawing.SizeF(0.3856209F, 1F);
            this.splitPanel1.SizeInfo.SizeMode = Telerik.WinControls.UI.Docking.SplitPanelSizeMode.Relative;
            this.splitPanel1.SizeInfo.SplitterCorrection = new System.Drawing.Size(-69, 0);
            this.splitPanel1.TabIndex = 0;
            this.splitPanel1.TabStop = false;
            this.splitPanel1.Text = "splitPanel1";
            // 
            // rgv_ulaganja
            // 
            this.rgv_ulaganja.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.rgv_ulaganja.AutoSizeRows = true;
            this.rgv_ulaganja.BackColor = System.Drawing.SystemColors.Control;
            this.rgv_ulaganja.Cursor = System.Windows.Forms.Cursors.Default;
            this.rgv_ulaganja.Font = new System.Drawing.Font("Segoe UI", 8.25F);
            this.rgv_ulaganja.ForeColor = System.Drawing.Color.Black;
            this.rgv_ulaganja.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.rgv_ulaganja.Location = new System.Drawing.Point(3, 3);
            // 
            // rgv_ulaganja.MasterTemplate
            // 
            this.rgv_ulaganja.MasterTemplate.AddNewRowPosition = Telerik.WinControls.UI.SystemRowPosition.Bottom;
            this.rgv_ulaganja.MasterTemplate.AllowAddNewRow = false;
            this.rgv_ulaganja.MasterTemplate.AutoGenerateColumns = false;
            this.rgv_ulaganja.MasterTemplate.AutoSizeColumnsMode = Telerik.WinControls.UI.GridViewAutoSizeColumnsMode.Fill;
            this.rgv_ulaganja.MasterTemplate.ClipboardCopyMode = Telerik.WinControls.UI.GridViewClipboardCopyMode.EnableAlwaysIncludeHeaderText;
            gridViewTextBoxColumn1.EnableExpressionEditor = false;
            gridViewTextBoxColumn1.HeaderText = "Status";
            gridViewTextBoxColumn1.MinWidth = 64;
            gridViewTextBoxColumn1.Name = "col_status";
            gridViewTextBoxColumn1.ReadOnly = true;
            gridViewTextBoxColumn1.Width = 64;
            gridViewTextBoxColumn2.EnableExpressionEditor = false;
            gridViewTextBoxColumn2.FieldName = "brojIsporukeDobavljaca";
            gridViewTextBoxColumn2.HeaderText = "Broj.Isp.Dob";
            gridViewTextBoxColumn2.MinWidth = 82;
            gridViewTextBoxColumn2.Name = "col_brojIsporukeDob";
            gridViewTextBoxColumn2.ReadOnly = true;
            gridViewTextBoxColumn2.Width = 82;
            gridViewTextBoxColumn3.EnableExpressionEditor = false;
            gridViewTextBoxColumn3.FieldName = "stID";
            gridViewTextBoxColumn3.HeaderText = "stID";
            gridViewTextBoxColumn3.IsVisible = false;
            gridViewTextBoxColumn3.Name = "col_stID";
            gridViewTextBoxColumn3.ReadOnly = true;
            gridViewTextBoxColumn3.Width = 46;
            gridViewTextBoxColumn4.EnableExpressionEditor = false;
            gridViewTextBoxColumn4.FieldName = "zstID";
            gridViewTextBoxColumn4.HeaderText = "zstID";
            gridViewTextBoxColumn4.IsVisible = false;
            gridViewTextBoxColumn4.Name = "col_zstID";
            gridViewTextBoxColumn4.Width = 46;
            gridViewTextBoxColumn5.EnableExpressionEditor = false;
            gridViewTextBoxColumn5.FieldName = "tzapoceto";
            gridViewTextBoxColumn5.FormatString = "{0:d}";
            gridViewTextBoxColumn5.HeaderText = "T.Zapoceto";
            gridViewTextBoxColumn5.MinWidth = 64;
            gridViewTextBoxColumn5.Name = "col_tzapoceto";
            gridViewTextBoxColumn5.ReadOnly = true;
            gridViewTextBoxColumn5.Width = 242;
            this.rgv_ulaganja.MasterTemplate.Columns.Add(gridViewTextBoxColumn1);
            this.rgv_ulaganja.MasterTemplate.Columns.Add(gridViewTextBoxColumn2);
            this.rgv_ulaganja.MasterTemplate.Columns.Add(gridViewTextBoxColumn3);
            this.rgv_ulaganja.MasterTemplate.Columns.Add(gridViewTextBoxColumn4);
            this.rgv_ulaganja.MasterTemplate.Columns.Add(gridViewTextBoxColumn5);
            this.rgv_ulaganja.MasterTemplate.ViewDefinition = tableViewDefinition1;
            this.rgv_ulaganja.Name = "rgv_ulaganja";
            this.rgv_ulaganja.ReadOnly = true;
            this.rgv_ulaganja.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.rgv_ulaganja.Size = new System.Drawing.Size(407, 485);
            this.rgv_ulaganja.TabIndex = 0;
            // 
            // splitPanel2
            // 
            this.splitPanel2.Controls.Add(this.btn_akcije);
            this.splitPanel2.Controls.Add(this.btn_zakljuci);
            this.splitPanel2.Controls.Add(this.lbl_updateStatus);
            this.splitPanel2.Controls.Add(this.cb_popisSelect);
            this.splitPanel2.Controls.Add(this.flp_popisData);
            this.splitPanel2.Controls.Add(this.sc_popisLista);
            this.splitPanel2.Location = new System.Drawing.Point(417, 0);
            this.splitPanel2.Name = "splitPanel2";
            // 
            // splitPanel2.RootElement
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
            // btn_akcije
            // 
            this.btn_akcije.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btn_akcije.BackColor = System.Drawing.SystemColors.ControlLightLight;
            this.btn_akcije.Items.AddRange(new Telerik.WinControls.RadItem[] {
            this.rmi_pregledUlaganja,
            this.rmi_pregledUlaganjaLinija,
            this.rmi_pregledDetalji,
            this.rmi_pregledNU});
            this.btn_akcije.Location = new System.Drawing.Point(560, 494);
            this.btn_akcije.Name = "btn_akcije";
            this.btn_akcije.RootElement.ControlBounds = new System.Drawing.Rectangle(560, 494, 140, 24);
            this.btn_akcije.Size = new System.Drawing.Size(85, 24);
            this.btn_akcije.TabIndex = 23;
            this.btn_akcije.Text = "Akcije";
            // 
            // rmi_pregledUlaganja
            // 
            this.rmi_pregledUlaganja.AccessibleRole = System.Windows.Forms.AccessibleRole.ListItem;
            this.rmi_pregledUlaganja.Name = "rmi_pregledUlaganja";
            this.rmi_pregledUlaganja.Text = "Pregled Ulaganja";
            this.rmi_pregledUlaganja.UseCompatibleTextRendering = false;
            this.rmi_pregledUlaganja.Click += new System.EventHandler(this.rmi_pregledUlaganja_Click);
            // 
            // rmi_pregledUlaganjaLinija
            // 
            this.rmi_pregledUlaganjaLinija.Name = "rmi_pregledUlaganjaLinija";
            this.rmi_pregledUlaganjaLinija.Text = "Pregled Ulaganja po Linijama";
            this.rmi_pregledUlaganjaLinija.Click += new System.EventHandler(this.rmi_pregledUlaganjaLinija_Click);
            // 
            // rmi_pregledDetalji
            // 
            this.rmi_pregledDetalji.Name = "rmi_pregledDetalji";
            this.rmi_pregledDetalji.Text = "Pregled Performansi";
            this.rmi_pregledDetalji.Click += new System.EventHandler(this.rmi_pregledDetalji_Click);
            // 
            // btn_zakljuci
            // 
            this.btn_zakljuci.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btn_zakljuci.Location = new System.Drawing.Point(410, 494);
            this.btn_zakljuci.Name = "btn_zakljuci";
            this.btn_zakljuci.Size = new System.Drawing.Size(144, 23);
            this.btn_zakljuci.TabIndex = 22;
            this.btn_zakljuci.Text = "Zaključi ulaganje";
            this.btn_zakljuci.UseVisualStyleBackColor = true;
            this.btn_zakljuci.MouseUp += new System.Windows.Forms.MouseEventHandler(this.btn_zakljuci_MouseUp);
            // 
            // lbl_updateStatus
            // 
            this.lbl_updateStatus.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.lbl_updateStatus.Location = new System.Drawing.Point(229, 494);
            this.lbl_updateStatus.Name = "lbl_updateStatus";
            this.lbl_updateStatus.Size = new System.Drawing.Size(175, 24);
            this.lbl_updateStatus.TabIndex = 24;
            this.lbl_updateStatus.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // cb_popisSelect
            // 
            this.cb_popisSelect.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.cb_popisSelect.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cb_popisSelect.FormattingEnabled = true;
            this.cb_popisSelect.Location = new System.Drawing.Point(12, 495);
            this.cb_popisSelect.Name = "cb_popisSelect";
            this.cb_popisSelect.Size = new System.Drawing.Size(211, 21);
            this.cb_popisSelect.TabIndex = 21;
            // 
            // flp_popisData
            // 
            this.flp_popisData.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.flp_popisData.Controls.Add(this.lbl_lnaziv);
            this.flp_popisData.Controls.Add(this.lbl_naziv);
            this.flp_popisData.Controls.Add(this.lbl_lstatus);
            this.flp_popisData.Controls.Add(this.lbl_status);
            this.flp_popisData.Controls.Add(this.lbl_lzapocet);
            this.flp_popisData.Controls.Add(this.lbl_zapocet);
            this.flp_popisData.Location = new System.Drawing.Point(3, 3);
            this.flp_popisData.Name = "flp_popisData";
            this.flp_popisData.Size = new System.Drawing.Size(642, 36);
            this.flp_popisData.TabIndex = 20;
            this.flp_popisData.Visible = false;
            // 
            // lbl_lnaziv
            // 
            this.lbl_lnaziv.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)));
            this.lbl_lnaziv.AutoSize = true;
            this.lbl_lnaziv.Location = new System.Drawing.Point(3, 0);
            this.lbl_lnaziv.Name = "lbl_lnaziv";
            this.lbl_lnaziv.Size = new System.Drawing.Size(42, 30);
            this.lbl_lnaziv.TabIndex = 3;
            this.lbl_lnaziv.Text = "prijem:";
            this.lbl_lnaziv.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lbl_naziv
            // 
            this.lbl_naziv.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left)));
            this.lbl_naziv.AutoSize = true;
            this.lbl_naziv.Font = new System.Drawing.Font("Segoe UI", 15.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.lbl_naziv.Location = new System.Drawing.Point(51, 0);
            this.lbl_naziv.Name = "lbl_naziv";
            this.lbl_naziv.Size = new System.Drawing.Size(37, 30);
            this.lbl_naziv.TabIndex = 0;
            this.lbl_naziv.Text = "---";
            this.lbl_naziv.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lbl_lstatus
            // 
            this.lbl_lstatus.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)));
            this.lbl_lstatus.AutoSize = true;
            this.lbl_lstatus.Location = new System.Drawing.Point(94, 0);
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
            this.lbl_status.Location = new System.Drawing.Point(141, 0);
            this.lbl_status.Name = "lbl_status";
            this.lbl_status.Size = new System.Drawing.Size(23, 30);
            this.lbl_status.TabIndex = 4;
            this.lbl_status.Text = "---";
            this.lbl_status.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lbl_lzapocet
            // 
            this.lbl_lzapocet.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)));
            this.lbl_lzapocet.AutoSize = true;
            this.lbl_lzapocet.Location = new System.Drawing.Point(170, 0);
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
            this.lbl_zapocet.Location = new System.Drawing.Point(223, 0);
            this.lbl_zapocet.Name = "lbl_zapocet";
            this.lbl_zapocet.Size = new System.Drawing.Size(23, 30);
            this.lbl_zapocet.TabIndex = 6;
            this.lbl_zapocet.Text = "---";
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
            this.sc_popisLista.Panel2.Controls.Add(this.rgv_agregat);
            this.sc_popisLista.Panel2.Controls.Add(this.rgv_linijeStanice);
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
            this.Prijema});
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
            // Prijema
            // 
            this.Prijema.DataPropertyName = "prijema";
            this.Prijema.HeaderText = "Prijema";
            this.Prijema.Name = "Prijema";
            this.Prijema.ReadOnly = true;
            // 
            // rgv_agregat
            // 
            this.rgv_agregat.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.rgv_agregat.AutoSizeRows = true;
            this.rgv_agregat.BackColor = System.Drawing.SystemColors.Control;
            this.rgv_agregat.Cursor = System.Windows.Forms.Cursors.Default;
            this.rgv_agregat.Font = new System.Drawing.Font("Segoe UI", 8.25F);
            this.rgv_agregat.ForeColor = System.Drawing.Color.Black;
            this.rgv_agregat.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.rgv_agregat.Location = new System.Drawing.Point(0, 0);
            // 
            // rgv_agregat.MasterTemplate
            // 
            this.rgv_agregat.MasterTemplate.AllowAddNewRow = false;
            this.rgv_agregat.MasterTemplate.AllowCellContextMenu = false;
            this.rgv_agregat.MasterTemplate.AllowDeleteRow = false;
            this.rgv_agregat.MasterTemplate.AutoGenerateColumns = false;
            this.rgv_agregat.MasterTemplate.AutoSizeColumnsMode = Telerik.WinControls.UI.GridViewAutoSizeColumnsMode.Fill;
            gridViewTextBoxColumn6.EnableExpressionEditor = false;
            gridViewTextBoxColumn6.FieldName = "praID";
            gridViewTextBoxColumn6.HeaderText = "praID";
            gridViewTextBoxColumn6.IsVisible = false;
            gridViewTextBoxColumn6.Name = "acol_praID";
            gridViewTextBoxColumn6.ReadOnly = true;
            gridViewTextBoxColumn6.Width = 601;
            gridViewTextBoxColumn7.EnableExpressionEditor = false;
            gridViewTextBoxColumn7.FieldName = "prID";
            gridViewTextBoxColumn7.HeaderText = "prID";
            gridViewTextBoxColumn7.IsVisible = false;
            gridViewTextBoxColumn7.Name = "acol_prID";
            gridViewTextBoxColumn7.Width = 601;
            gridViewTextBoxColumn8.EnableExpressionEditor = false;
            gridViewTextBoxColumn8.FieldName = "brojPrijema";
            gridViewTextBoxColumn8.HeaderText = "Br.Prijema";
            gridViewTextBoxColumn8.MinWidth = 86;
            gridViewTextBoxColumn8.Name = "acol_brPrijema";
            gridViewTextBoxColumn8.ReadOnly = true;
            gridViewTextBoxColumn8.Width = 86;
            gridViewTextBoxColumn9.EnableExpressionEditor = false;
            gridViewTextBoxColumn9.FieldName = "brReda";
            gridViewTextBoxColumn9.HeaderText = "Br.Reda";
            gridViewTextBoxColumn9.MinWidth = 84;
            gridViewTextBoxColumn9.Name = "acol_brReda";
            gridViewTextBoxColumn9.ReadOnly = true;
            gridViewTextBoxColumn9.Width = 84;
            gridViewTextBoxColumn10.EnableExpressionEditor = false;
            gridViewTextBoxColumn10.FieldName = "artikalno";
            gridViewTextBoxColumn10.HeaderText = "Br.Artikla";
            gridViewTextBoxColumn10.MinWidth = 84;
            gridViewTextBoxColumn10.Name = "acol_artikalno";
            gridViewTextBoxColumn10.Width = 84;
            gridViewTextBoxColumn11.EnableExpressionEditor = false;
            gridViewTextBoxColumn11.FieldName = "artikal";
            gridViewTextBoxColumn11.HeaderText = "Artikal";
            gridViewTextBoxColumn11.MinWidth = 120;
            gridViewTextBoxColumn11.Name = "acol_artikal";
            gridViewTextBoxColumn11.ReadOnly = true;
            gridViewTextBoxColumn11.Width = 120;
            gridViewTextBoxColumn12.EnableExpressionEditor = false;
            gridViewTextBoxColumn12.FieldName = "potrebno";
            gridViewTextBoxColumn12.FormatString = "{0:0}";
            gridViewTextBoxColumn12.HeaderText = "Potrebno";
            gridViewTextBoxColumn12.MinWidth = 64;
            gridViewTextBoxColumn12.Name = "acol_potrebno";
            gridViewTextBoxColumn12.ReadOnly = true;
            gridViewTextBoxColumn12.Width = 64;
            gridViewTextBoxColumn13.EnableExpressionEditor = false;
            gridViewTextBoxColumn13.FieldName = "primljeno";
            gridViewTextBoxColumn13.FormatString = "{0:0}";
            gridViewTextBoxColumn13.HeaderText = "Primljeno";
            gridViewTextBoxColumn13.MinWidth = 64;
            gridViewTextBoxColumn13.Name = "acol_primljeno";
            gridViewTextBoxColumn13.ReadOnly = true;
            gridViewTextBoxColumn13.Width = 64;
            gridViewTextBoxColumn14.EnableExpressionEditor = false;
            gridViewTextBoxColumn14.FieldName = "ulozeno";
            gridViewTextBoxColumn14.FormatString = "{0:0}";
            gridViewTextBoxColumn14.HeaderText = "Uloženo";
            gridViewTextBoxColumn14.MinWidth = 64;
            gridViewTextBoxColumn14.Name = "acol_ulozeno";
            gridViewTextBoxColumn14.ReadOnly = true;
            gridViewTextBoxColumn14.Width = 64;
            gridViewTextBoxColumn15.EnableExpressionEditor = false;
            gridViewTextBoxColumn15.FieldName = "neulozeno";
            gridViewTextBoxColumn15.FormatString = "{0:0}";
            gridViewTextBoxColumn15.HeaderText = "Neuloženo";
            gridViewTextBoxColumn15.MinWidth = 64;
            gridViewTextBoxColumn15.Name = "acol_neulozeno";
            gridViewTextBoxColumn15.ReadOnly = true;
            gridViewTextBoxColumn15.Width = 64;
            this.rgv_agregat.MasterTemplate.Columns.Add(gridViewTextBoxColumn6);
            this.rgv_agregat.MasterTemplate.Columns.Add(gridViewTextBoxColumn7);
            this.rgv_agregat.MasterTemplate.Columns.Add(gridViewTextBoxColumn8);
            this.rgv_agregat.MasterTemplate.Columns.Add(gridViewTextBoxColumn9);
            this.rgv_agregat.MasterTemplate.Columns.Add(gridViewTextBoxColumn10);
            this.rgv_agregat.MasterTemplate.Columns.Add(gridViewTextBoxColumn11);
            this.rgv_agregat.MasterTemplate.Columns.Add(gridViewTextBoxColumn12);
            this.rgv_agregat.MasterTemplate.Columns.Add(gridViewTextBoxColumn13);
            this.rgv_agregat.MasterTemplate.Columns.Add(gridViewTextBoxColumn14);
            this.rgv_agregat.MasterTemplate.Columns.Add(gridViewTextBoxColumn15);
            this.rgv_agregat.MasterTemplate.EnableAlternatingRowColor = true;
            sortDescriptor1.PropertyName = "acol_artikalno";
            this.rgv_agregat.MasterTemplate.SortDescriptors.AddRange(new Telerik.WinControls.Data.SortDescriptor[] {
            sortDescriptor1});
            this.rgv_agregat.MasterTemplate.ViewDefinition = tableViewDefinition2;
            this.rgv_agregat.Name = "rgv_agregat";
            this.rgv_agregat.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.rgv_agregat.Size = new System.Drawing.Size(642, 199);
            this.rgv_agregat.TabIndex = 1;
            this.rgv_agregat.Visible = false;
            // 
            // rgv_linijeStanice
            // 
            this.rgv_linijeStanice.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.rgv_linijeStanice.AutoSizeRows = true;
            this.rgv_linijeStanice.BackColor = System.Drawing.SystemColors.Control;
            this.rgv_linijeStanice.Cursor = System.Windows.Forms.Cursors.Default;
            this.rgv_linijeStanice.Font = new System.Drawing.Font("Segoe UI", 8.25F);
            this.rgv_linijeStanice.ForeColor = System.Drawing.Color.Black;
            this.rgv_linijeStanice.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.rgv_linijeStanice.Location = new System.Drawing.Point(0, 0);
            // 
            // rgv_linijeStanice.MasterTemplate
            // 
            this.rgv_linijeStanice.MasterTemplate.AllowAddNewRow = false;
            this.rgv_linijeStanice.MasterTemplate.AllowCellContextMenu = false;
            this.rgv_linijeStanice.MasterTemplate.AllowDeleteRow = false;
            this.rgv_linijeStanice.MasterTemplate.AutoGenerateColumns = false;
            this.rgv_linijeStanice.MasterTemplate.AutoSizeColumnsMode = Telerik.WinControls.UI.GridViewAutoSizeColumnsMode.Fill;
            gridViewTextBoxColumn16.EnableExpressionEditor = false;
            gridViewTextBoxColumn16.FieldName = "praID";
            gridViewTextBoxColumn16.HeaderText = "praID";
            gridViewTextBoxColumn16.IsVisible = false;
            gridViewTextBoxColumn16.Name = "scol_praID";
            gridViewTextBoxColumn16.ReadOnly = true;
            gridViewTextBoxColumn16.Width = 601;
            gridViewTextBoxColumn17.EnableExpressionEditor = false;
            gridViewTextBoxColumn17.FieldName = "prID";
            gridViewTextBoxColumn17.HeaderText = "prID";
            gridViewTextBoxColumn17.IsVisible = false;
            gridViewTextBoxColumn17.Name = "scol_prID";
            gridViewTextBoxColumn17.Width = 601;
            gridViewTextBoxColumn18.EnableExpressionEditor = false;
            gridViewTextBoxColumn18.FieldName = "przaID";
            gridViewTextBoxColumn18.HeaderText = "przaID";
            gridViewTextBoxColumn18.IsVisible = false;
            gridViewTextBoxColumn18.Name = "scol_przaID";
            gridViewTextBoxColumn18.ReadOnly = true;
            gridViewTextBoxColumn18.Width = 42;
            gridViewTextBoxColumn19.EnableExpressionEditor = false;
            gridViewTextBoxColumn19.FieldName = "brojPrijema";
            gridViewTextBoxColumn19.HeaderText = "Br.Prijema";
            gridViewTextBoxColumn19.MinWidth = 86;
            gridViewTextBoxColumn19.Name = "scol_brPrijema";
            gridViewTextBoxColumn19.ReadOnly = true;
            gridViewTextBoxColumn19.Width = 86;
            gridViewTextBoxColumn20.EnableExpressionEditor = false;
            gridViewTextBoxColumn20.FieldName = "brReda";
            gridViewTextBoxColumn20.HeaderText = "Br.Reda";
            gridViewTextBoxColumn20.MinWidth = 84;
            gridViewTextBoxColumn20.Name = "scol_brReda";
            gridViewTextBoxColumn20.ReadOnly = true;
            gridViewTextBoxColumn20.Width = 84;
            gridViewTextBoxColumn21.EnableExpressionEditor = false;
            gridViewTextBoxColumn21.FieldName = "artikalno";
            gridViewTextBoxColumn21.HeaderText = "Artikal";
            gridViewTextBoxColumn21.MinWidth = 84;
            gridViewTextBoxColumn21.Name = "scol_artikalno";
            gridViewTextBoxColumn21.Width = 84;
            gridViewTextBoxColumn22.EnableExpressionEditor = false;
            gridViewTextBoxColumn22.FieldName = "artikal";
            gridViewTextBoxColumn22.HeaderText = "Opis";
            gridViewTextBoxColumn22.MinWidth = 120;
            gridViewTextBoxColumn22.Name = "scol_artikal";
            gridViewTextBoxColumn22.ReadOnly = true;
            gridViewTextBoxColumn22.Width = 120;
            gridViewTextBoxColumn23.EnableExpressionEditor = false;
            gridViewTextBoxColumn23.FieldName = "ulozeno";
            gridViewTextBoxColumn23.FormatString = "{0:0}";
            gridViewTextBoxColumn23.HeaderText = "Uloženo";
            gridViewTextBoxColumn23.MinWidth = 64;
            gridViewTextBoxColumn23.Name = "scol_ulozeno";
            gridViewTextBoxColumn23.ReadOnly = true;
            gridViewTextBoxColumn23.Width = 64;
            gridViewTextBoxColumn24.EnableExpressionEditor = false;
            gridViewTextBoxColumn24.FieldName = "vremeUl";
            gridViewTextBoxColumn24.HeaderText = "Vreme Ul.";
            gridViewTextBoxColumn24.MinWidth = 86;
            gridViewTextBoxColumn24.Name = "col_vremeUl";
            gridViewTextBoxColumn24.ReadOnly = true;
            gridViewTextBoxColumn24.Width = 86;
            gridViewTextBoxColumn25.EnableExpressionEditor = false;
            gridViewTextBoxColumn25.FieldName = "adrpoliceUl";
            gridViewTextBoxColumn25.HeaderText = "Adr.Police.Ul";
            gridViewTextBoxColumn25.MinWidth = 86;
            gridViewTextBoxColumn25.Name = "scol_adresaUl";
            gridViewTextBoxColumn25.ReadOnly = true;
            gridViewTextBoxColumn25.Width = 86;
            gridViewTextBoxColumn26.EnableExpressionEditor = false;
            gridViewTextBoxColumn26.FieldName = "ulAdresaStatus";
            gridViewTextBoxColumn26.HeaderText = "St. Adr.";
            gridViewTextBoxColumn26.MinWidth = 64;
            gridViewTextBoxColumn26.Name = "scol_ulAdrStatus";
            gridViewTextBoxColumn26.ReadOnly = true;
            gridViewTextBoxColumn26.Width = 64;
            this.rgv_linijeStanice.MasterTemplate.Columns.Add(gridViewTextBoxColumn16);
            this.rgv_linijeStanice.MasterTemplate.Columns.Add(gridViewTextBoxColumn17);
            this.rgv_linijeStanice.MasterTemplate.Columns.Add(gridViewTextBoxColumn18);
            this.rgv_linijeStanice.MasterTemplate.Columns.Add(gridViewTextBoxColumn19);
            this.rgv_linijeStanice.MasterTemplate.Columns.Add(gridViewTextBoxColumn20);
            this.rgv_linijeStanice.MasterTemplate.Columns.Add(gridViewTextBoxColumn21);
            this.rgv_linijeStanice.MasterTemplate.Columns.Add(gridViewTextBoxColumn22);
            this.rgv_linijeStanice.MasterTemplate.Columns.Add(gridViewTextBoxColumn23);
            this.rgv_linijeStanice.MasterTemplate.Columns.Add(gridViewTextBoxColumn24);
            this.rgv_linijeStanice.MasterTemplate.Columns.Add(gridViewTextBoxColumn25);
            this.rgv_linijeStanice.MasterTemplate.Columns.Add(gridViewTextBoxColumn26);
            this.rgv_linijeStanice.MasterTemplate.EnableAlternatingRowColor = true;
            this.rgv_linijeStanice.MasterTemplate.ViewDefinition = tableViewDefinition3;
            this.rgv_linijeStanice.Name = "rgv_linijeStanice";
            this.rgv_linijeStanice.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.rgv_linijeStanice.Size = new System.Drawing.Size(642, 200);
            this.rgv_linijeStanice.TabIndex = 2;
            this.rgv_linijeStanice.Visible = false;
            // 
            // rmi_pregledNU
            // 
            this.rmi_pregledNU.Name = "rmi_pregledNU";
            this.rmi_pregledNU.Text = "Pregled Neispravnih Adresa";
            this.rmi_pregledNU.Click += new System.EventHandler(this.rmi_pregledNU_Click);
            // 
            // UlaganjeCTL
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.SystemColors.Control;
            this.Controls.Add(this.radSplitContainer1);
            this.Name = "UlaganjeCTL";
            this.Size = new System.Drawing.Size(1075, 524);
            ((System.ComponentModel.ISupportInitialize)(this.radSplitContainer1)).EndInit();
            this.radSplitContainer1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.splitPanel1)).EndInit();
            this.splitPanel1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.rgv_ulaganja.MasterTemplate)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.rgv_ulaganja)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.splitPanel2)).EndInit();
            this.splitPanel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.btn_akcije)).EndInit();
            this.flp_popisData.ResumeLayout(false);
            this.flp_popisData.PerformLayout();
            this.sc_popisLista.Panel1.ResumeLayout(false);
            this.sc_popisLista.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.sc_popisLista)).EndInit();
            this.sc_popisLista.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dgv_stanice)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.rgv_agregat.MasterTemplate)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.rgv_agregat)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.rgv_linijeStanice.MasterTemplate)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.rgv_linijeStanice)).EndInit();
            this.ResumeLayout(false);

        }
    }
}
