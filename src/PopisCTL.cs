/*
 * A user control for inventory counts: the left grid lists counts, and the right side shows the
 * stations and lines of the selected count. A background poller raises change batches.
 * processChanges handles each batch by syncing the AktivniPopisi model on the UI thread and
 * redrawing the affected rows. Two ManualResetEvents coordinate batches with user actions.
 * holdUpdates is a gate that a batch must pass within 100 ms. holdForUpdate is reset while a batch
 * runs, and user actions wait up to 500 ms on it, so the two sides never work on the shared model
 * at the same time. Edits go through a floating PopisEdit editor, which keeps the gate closed
 * until it is saved or cancelled.
 */
using MSWData;
using MSWData.Popis;
using MSWData.Zadaci;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Diagnostics;
using System.Drawing;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using Telerik.WinControls.UI;
using UIControls.Dialogs;

namespace ValtaTor
{
    public partial class PopisCTL : UserControl
    {
        /// <summary>
        /// Created in the constructor but only subscribed and started in loadData, so no batch
        /// arrives before the count list is bound.
        /// </summary>
        private PopisChangePoller cpoller = null;
        /// <summary>
        /// The poller and arguments of the most recent batch, set by cpoller_gotChanges just before
        /// processChanges runs with them.
        /// </summary>
        private PopisChangePoller _lastpoller = null;
        private PopisChangeArgs _lastpollargs = null;

        private const string activateExecution = "Predaj na izvršenje";
        private const string modifyExecution = "Modifikuj popis";
        /// <summary>
        /// Placeholder text for the four value labels in the header panel, shown before any count
        /// has been loaded into them.
        /// </summary>
        private const string lockedExecution = "---";

        /// <summary>
        /// Starts as nedefinisan so the constructor's switch to neveredit counts as a change and
        /// applies the disabled layout.
        /// </summary>
        private ctlStates currentState = ctlStates.nedefinisan;
        /// <summary>
        /// Gate for poll processing: processChanges only proceeds if this is set within 100 ms.
        /// User actions and the open editor reset it to keep batches out.
        /// </summary>
        private ManualResetEvent holdUpdates;
        /// <summary>
        /// Set while no batch is running. processChanges resets it for the length of a batch, and
        /// user actions wait on it before touching the model.
        /// </summary>
        private ManualResetEvent holdForUpdate;

        private AktivniPopisi apop;
        private bool disposing;
        private PopisEdit popCTL;

        /// <summary>
        /// Control states. Only editable enables the list and its buttons; popis closes the update
        /// gate, and locked leaves the gate as it was.
        /// </summary>
        private enum ctlStates
        {
            nedefinisan = 0,
            editable = 1,
            locked = 2,
            neveredit = 3,
            popis = 4,
        }

        public PopisCTL()
        {
            // Both events start signalled, so the first poll batch and the first user action can
            // proceed without waiting.
            holdUpdates = new ManualResetEvent(true);
            holdForUpdate = new ManualResetEvent(true);
            InitializeComponent();
            setCTLstate(ctlStates.neveredit);

            apop = new AktivniPopisi();

            // The poller is only built here; the gotChanges subscription and startPolling happen
            // in loadData.
            cpoller = new MSWData.Popis.PopisChangePoller(true, true, true, true, 1);
        }

        /// <summary>
        /// Does nothing if the state is unchanged, so repeated calls cannot reopen or close the
        /// gate twice. The popis state resets holdUpdates, while editable and the default branch
        /// set it.
        /// </summary>
        private void setCTLstate(ctlStates newstate)
        {

            if (currentState != newstate)
            {
                currentState = newstate;
                switch (currentState)
                {
                    case ctlStates.editable:
                        rgv_popisi.Enabled = true;
                        btn_startPopis.Enabled = true;
                        btn_zakljuci.Enabled = true;
                        holdUpdates.Set();
                        break;
                    // Disables the controls but leaves holdUpdates as it is, so poll batches keep
                    // their current access.
                    case ctlStates.locked:
                        rgv_popisi.Enabled = false;
                        btn_startPopis.Enabled = false;
                        btn_zakljuci.Enabled = false;
                        break;
                    case ctlStates.popis:
                        rgv_popisi.Enabled = false;
                        btn_startPopis.Enabled = false;
                        btn_zakljuci.Enabled = false;
                        holdUpdates.Reset();
                        break;
                    // Covers nedefinisan and neveredit: everything is disabled, but poll batches
                    // may still run.
                    default:
                        rgv_popisi.Enabled = false;
                        btn_startPopis.Enabled = false;
                        btn_zakljuci.Enabled = false;
                        holdUpdates.Set();
                        break;
                }
            }

        }

        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);

            // Handlers are hooked before the first bind so that RowFormatting fills the Status
            // column of the initial rows. The control becomes editable only after the data is
            // loaded.
            initCTLS();
            loadData();
            setCTLstate(ctlStates.editable);
        }

        /// <summary>
        /// Rebinds the count list and keeps the selection. For example, if the row with popID 42
        /// was selected, the new list is searched for popID 42, and that row is selected, made
        /// current and scrolled into view. It also subscribes the poller and starts it polling.
        /// </summary>
        protected void loadData()
        {
            int? selectedpopack = null;
            // Rows without a bound item are skipped, so an empty or unbound grid leaves
            // selectedpopack null and no reselection is tried.
            if ((rgv_popisi.SelectedRows.Count > 0) && (rgv_popisi.SelectedRows[0].DataBoundItem != null))
            {
                selectedpopack = ((PopisiAgregat)rgv_popisi.SelectedRows[0].DataBoundItem).popis.popID;
            }

            BindingList<PopisiAgregat> blistpopisi = apop.pribaviListuPopisa();
            try
            {
                rgv_popisi.DataSource = blistpopisi;
                rgv_popisi.BestFitColumns();
            }
            catch (Exception ex) { throw ex; }
            if (selectedpopack.HasValue)
            {
                // Stops at the first match. If the count has gone from the new list, nothing is
                // selected.
                foreach (GridViewRowInfo ri in rgv_popisi.Rows)
                {
                    if (ri.DataBoundItem != null && ((PopisiAgregat)ri.DataBoundItem).popis.popID == selectedpopack.Value)
                    {
                        ri.IsSelected = true;
                        ri.IsCurrent = true;
                        ri.EnsureVisible();
                        break;
                    }
                }
            }
            rgv_popisi.BestFitColumns();
            cpoller.gotChanges += cpoller_gotChanges;
            cpoller.startPolling();

        }

        /// <summary>
        /// Delegate signatures used to marshal calls onto the UI thread through Invoke and
        /// BeginInvoke.
        /// </summary>
        delegate void syncPopiseDelg(int[] popIDs, int? linecount);
        delegate void syncPopiseStaniceDelg(PopisChangePoller.PopStanID[] pstnIDs, int? linecount);
        delegate void syncPopiseLinijeDelg(int[] popaIDs, int? linecount);
        delegate void refreshGridRowsDelg(List<int> refpopIDs);
        delegate void rgvLockToggleDelg(bool lockit);

        /// <summary>
        /// Handles one poll batch. If the gate cannot be taken within 100 ms, for example while the
        /// editor is open, the batch is skipped and args.ChangesProcessed stays false. Otherwise
        /// holdForUpdate is reset so user actions wait. Each changed entity kind, read from the
        /// poller's flags, is synced into apop on the UI thread, and then only the affected rows
        /// are redrawn.
        /// </summary>
        private void processChanges(PopisChangePoller poller, PopisChangeArgs args)
        {
            bool gotlock = false;
            // Sent through BeginInvoke, so the status text changes without blocking the polling
            // thread.
            refreshUpdateStatus("Osvežava se...");
            try
            {
                if ((poller == null) || (args == null)) return;
                gotlock = holdUpdates.WaitOne(100);
                if (gotlock == true)
                {
                    // Detaches SelectionChanged and suspends drawing of the count grid, so
                    // rebinding during the sync does not fire a line reload in the middle of the
                    // batch.
                    rgvLockToggle(true);
                    holdForUpdate.Reset();
                    List<int> selectedpopIDS = new List<int>();
                    List<short> selectedstanice = new List<short>();
                    List<int> selectedpopastanice = new List<int>();

                    int? popID = apop.trenutniPopis?.popis.popID;


                    // The flags are bit masks; each of the three kinds is tested on its own, so
                    // one batch can sync counts, station allocations and lines together.
                    PopisChangePoller.CHANGED_ENTITY chflags = poller.changeFlags;
                    if ((chflags & PopisChangePoller.CHANGED_ENTITY.POPIS) == PopisChangePoller.CHANGED_ENTITY.POPIS)
                    {
                        refreshUpdateStatus("Osvežavaju se dokumenta...");
                        if (args.popIDs != null) selectedpopIDS.AddRange(poller.popIDs);

                        //UI THREAD!!!
                        this.Invoke(new syncPopiseDelg(apop.syncPopise), args.popIDs, args.Plinecount);
                    }

                    if ((chflags & PopisChangePoller.CHANGED_ENTITY.POPSTAN) == PopisChangePoller.CHANGED_ENTITY.POPSTAN)
                    {
                        refreshUpdateStatus("Osvežavaju se alokacije dokumenata...");
                        if (args.popstIDs != null)
                        {
                            // Assumes every station entry has a stnID; .Value on a null one throws
                            // and ends the batch in the catch below.
                            selectedstanice.AddRange(args.popstIDs
                                                        .Select(i => i.stnID.Value)
                                                        .ToArray());
                        }

                        //UI THREAD!!!
                        this.Invoke(new syncPopiseStaniceDelg(apop.syncPopiseStanice), args.popstIDs, args.PSlinecount);
                    }

                    if ((chflags & PopisChangePoller.CHANGED_ENTITY.POPIS_LINIJA) == PopisChangePoller.CHANGED_ENTITY.POPIS_LINIJA)
                    {
                        refreshUpdateStatus("Osvežavaju se linije dokumenata...");
                        if (args.popaIDs != null) selectedpopastanice.AddRange(args.popaIDs);

                        //UI THREAD!!!
                        this.Invoke(new syncPopiseLinijeDelg(apop.syncPopisLinije), args.popaIDs, args.PLlinecount);
                    }


                    // Counts are redrawn first and lines after them; both calls post to the UI
                    // thread with BeginInvoke and do not wait.
                    if (selectedpopIDS != null)
                        refreshGridRows(selectedpopIDS);

                    if (selectedpopastanice != null)
                        refreshLineGridRows(selectedpopastanice);


                    refreshUpdateStatus("");
                    // Marked processed only when every step succeeded. An exception leaves it
                    // false and only writes a debug message.
                    args.ChangesProcessed = true;

                }

            }
            catch (Exception ex)
            {
                Debug.Print("Nije uspelo osvezavanje." + ex.Message);
            }
            finally
            {
                // The gate is not set here. Only the events changed by this batch are restored:
                // holdForUpdate is released so waiting user actions may proceed, and the grid lock
                // is lifted.
                if (gotlock == true)
                {
                    holdForUpdate.Set();
                    rgvLockToggle(false);
                }
            }

        }

        /// <summary>
        /// Redraws line-grid rows whose popaID is in the list and restores the scroll position. Any
        /// failure is silently ignored. Called off the UI thread, it posts itself with BeginInvoke
        /// and returns at once.
        /// </summary>
        private void refreshLineGridRows(List<int> refpopaIDs)
        {
            if (rgv_popis_lista.InvokeRequired)
            {// Windows Forms are not Thread Safe, we need to invoke this :(
                // We're not in the UI thread, so we need to call BeginInvoke
                refreshGridRowsDelg d = new refreshGridRowsDelg(refreshLineGridRows);
                this.BeginInvoke(d, refpopaIDs);
            }
            else
            {
                //We're in the UI thread and can update the control
                try
                {
                    int sv = rgv_popis_lista.TableElement.VScrollBar.Value;
                    if ((refpopaIDs != null) && (refpopaIDs.Count > 0))
                    {  //invalidate new rows.
                        foreach (GridViewRowInfo gr in rgv_popis_lista.Rows)
                        {
                            int? popaID = (int?)gr.Cells["popaID"].Value;
                            if (popaID.HasValue && (refpopaIDs.Contains(popaID.Value)))
                            {
                                while (refpopaIDs.Remove(popaID.Value)) ;
                                gr.InvalidateRow();
                            }
                        }
                        // Clamps the saved scroll position. For example, if it was 300 and the new
                        // maximum is 250, the bar is set to 250.
                        if (sv < rgv_popis_lista.TableElement.VScrollBar.Maximum)
                        {
                            rgv_popis_lista.TableElement.VScrollBar.Value = sv;
                        }
                        else
                        {
                            rgv_popis_lista.TableElement.VScrollBar.Value = rgv_popis_lista.TableElement.VScrollBar.Maximum;
                        }
                    }
                }
                catch (Exception ex) { }
            }
        }

        /// <summary>
        /// Same pattern as refreshLineGridRows, keyed by the hidden popID column of the count grid.
        /// Unlike that method, a failure here is shown to the user in a dialog.
        /// </summary>
        private void refreshGridRows(List<int> refpopIDs)
        {
            if (rgv_popisi.InvokeRequired)
            {// Windows Forms are not Thread Safe, we need to invoke this :(
                // We're not in the UI thread, so we need to call BeginInvoke
                refreshGridRowsDelg d = new refreshGridRowsDelg(refreshGridRows);
                this.BeginInvoke(d, refpopIDs);
            }
            else
            {
                //We're in the UI thread and can update the control
                try
                {
                    int sv = rgv_popisi.TableElement.VScrollBar.Value;
                    if ((refpopIDs != null) && (refpopIDs.Count > 0))
                    {  //invalidate new rows.
                        foreach (GridViewRowInfo gr in rgv_popisi.Rows)
                        {
                            int? popID = (int?)gr.Cells["popID"].Value;
                            if (popID.HasValue && (refpopIDs.Contains(popID.Value)))
                            {
                                while (refpopIDs.Remove(popID.Value)) ;
                                gr.InvalidateRow();
                            }
                        }
                        if (sv < rgv_popisi.TableElement.VScrollBar.Maximum)
                        {
                            rgv_popisi.TableElement.VScrollBar.Value = sv;
                        }
                        else
                        {
                            rgv_popisi.TableElement.VScrollBar.Value = rgv_popisi.TableElement.VScrollBar.Maximum;
                        }
                    }
                }
                catch (Exception ex)
                {
                    InfoDijalog.Show($"Došlo je do problema prilikom osvežavanja redova. \n\r{ex.Message}", "Problem prilokom osvežavanja redova.");
                }
            }
        }

        /// <summary>
        /// Uses Invoke rather than BeginInvoke, so the calling thread waits until the grid is
        /// actually locked or unlocked. Lock and unlock calls must be paired, or SelectionChanged
        /// ends up attached twice or not at all.
        /// </summary>
        private void rgvLockToggle(bool lockit)
        {
            if (rgv_popisi.InvokeRequired)
            {
                rgvLockToggleDelg d = new rgvLockToggleDelg(rgvLockToggle);
                this.Invoke(d, lockit);

            }
            else
            {
                try
                {
                    if (lockit == true)
                    {
                        rgv_popisi.SelectionChanged -= rgv_popisi_SelectionChanged;
                        rgv_popisi.SuspendLayout();
                        rgv_popisi.SuspendUpdate();
                    }
                    else
                    {
                        rgv_popisi.SelectionChanged += rgv_popisi_SelectionChanged;
                        rgv_popisi.ResumeLayout();
                        rgv_popisi.ResumeUpdate();
                    }
                }
                catch (Exception ex) { throw ex; }
            }
        }

        /// <summary>
        /// Opens an empty editor for a new count.
        /// </summary>
        private void dodajPopis()
        {
            // Waits up to 500 ms for a poll batch already running before the list is locked. A batch
            // may itself be waiting for this thread, so if it still runs the click does nothing.
            if (!holdForUpdate.WaitOne(500)) return;
            try
            {
                // Closes the gate before the editor opens, so no poll batch can run between the
                // wait above and the switch to the popis state.
                holdUpdates.Reset();
                rgvLockToggle(true);
                setCTLstate(ctlStates.popis);

                showPopisCTL(null);

            }
            catch (Exception ex) { throw ex; }
            finally
            {
                rgvLockToggle(false);
                // The gate stays closed while the editor is open.
                if (currentState != ctlStates.popis) holdUpdates.Set();
            }
        }

        /// <summary>
        /// Opens the editor filled with the chosen count's ID, name and location, with the gate
        /// closed as in dodajPopis.
        /// </summary>
        private void izmeniPopis(PopisiAgregat pa)
        {
            if (!holdForUpdate.WaitOne(500)) return;
            try
            {
                holdUpdates.Reset();
                rgvLockToggle(true);
                setCTLstate(ctlStates.popis);
                showPopisCTL(pa);
                
            }
            catch (Exception ex) { throw ex; }
            finally
            {
                rgvLockToggle(false);
                // The gate stays closed while the editor is open.
                if (currentState != ctlStates.popis) holdUpdates.Set();
            }
        }
        /// <summary>
        /// Asks for confirmation, then deletes the count through apop. A failed delete is shown in
        /// a dialog and does not propagate.
        /// </summary>
        private void brisiPopis(PopisiAgregat pa)
        {
            try
            {
                // The wait sits inside the try, so the finally reopens the gate even when this
                // returns early.
                if (!holdForUpdate.WaitOne(500)) return;
                holdUpdates.Reset();
                var answer = DaNeDijalog.Show($"Da li zaista želite da obrišete popis '{pa.popis.naziv}'({pa.popis.popID:0})", "Obrati pažnju!");
                if (answer == DialogResult.Yes)
                {
                    try
                    {
                        apop.brisiPopis(pa.popis.popID);
                    }
                    catch (Exception ex)
                    {
                        InfoDijalog.Show($"Došlo je do problema prilikom brisanja dokumenata '{pa.popis.naziv}'({pa.popis.popID:0}) \n\r {ex.Message}", "Važno obaveštenje!");
                    }
                }
                
            }
            catch (Exception ex) { throw ex; }
            finally
            {   
                holdUpdates.Set();
            }
        }

        /// <summary>
        /// Closes the given count through apop and reloads its lines, so the grids and the close
        /// button show its status after the call. A null count does nothing.
        /// </summary>
        private void zakljuciPopis(PopisiAgregat popis)
        {
            if (popis != null)
            {
                try
                {
                    if (!holdForUpdate.WaitOne(500)) return;
                    holdUpdates.Reset();
                    try
                    {
                        apop.zakljuciPopis(popis);
                        // Reloads from the same aggregate object, so the read-only decision uses
                        // whatever status apop.zakljuciPopis left on it.
                        ucitajLinijePopisa(popis);
                    }
                    catch (Exception ex)
                    {
                        InfoDijalog.Show($"Pojavio se problem prilikom zaključenja dokumenata. \n\r{ex.Message}", "Neuspešno zaključenje dokumenata.");
                    }
                }
                catch(Exception ex)
                {
                    throw ex;
                }
                finally
                {
                    holdUpdates.Set();
                }
            }
        }

        /// <summary>
        /// Keeps at most one editor: if one is already open, the call is ignored. For an existing
        /// count the editor is prefilled; for null it is empty.
        /// </summary>
        protected void showPopisCTL(PopisiAgregat popis)
        {
            if (popCTL == null)
            {
                if(popis!=null)
                {
                    popCTL = new PopisEdit(popis.popis.popID, popis.popis.naziv, popis.popis.lokacija);

                }
                else
                {
                    popCTL = new PopisEdit();

                }
                // With the designer sizes (Top 3, Height 485, Left 3) this places the editor at
                // Top 3 + 242 = 245 and Left 3 + 1 = 4, using integer division.
                popCTL.Top = this.rgv_popisi.Top + this.rgv_popisi.Height / 2;
                popCTL.Left = this.rgv_popisi.Left + (this.rgv_popisi.Left / 2);
                this.splitPanel1.Controls.Add(popCTL);
                popCTL.cancel += popCTL_cancel;
                popCTL.save += popCTL_save;
                this.popCTL.BringToFront();
            }
        }
        /// <summary>
        /// Removing and disposing the editor and switching to editable also reopens the update
        /// gate, because the editable state sets holdUpdates.
        /// </summary>
        protected void closePopisCTL()
        {
            if (popCTL != null)
            {
                this.splitPanel1.Controls.Remove(popCTL);
                popCTL.Dispose();
                popCTL = null;
            }
            setCTLstate(ctlStates.editable);
        }

        /// <summary>
        /// An editor with a PopID updates that count; one without creates a new count. The editor
        /// closes only on success, so invalid input can be corrected and saved again. Like
        /// dodajPopis, a save while a poll batch still runs after 500 ms does nothing.
        /// </summary>
        private void popCTL_save(object sender, EventArgs e)
        {
            if (!holdForUpdate.WaitOne(500)) return;
            try
            {
                holdUpdates.Reset();
                rgvLockToggle(true);
                // The editor's PopID is set only when it was opened for an existing count.
                if (popCTL.PopID.HasValue)
                {
                    apop.izmeniPopis(popCTL.PopID, popCTL.Naziv, popCTL.Lokacija);
                }
                else
                {
                    apop.dodajNoviPopis(popCTL.Naziv, popCTL.Lokacija);
                }
                // Reached only if the data layer accepted the values. The editor then closes and
                // the state becomes editable, so the finally below does not need to reopen the
                // gate.
                this.closePopisCTL();
            }
            catch(ArgumentException adex)            
            {
                UIControls.Dialogs.InfoDijalog.Show($"Niste uneli ispravne podatke: {adex.Message}","Neispravan unos dokumenata");
            }
            catch(Exception ex)
            {
                UIControls.Dialogs.InfoDijalog.Show($"Došlo je do problema prilikom čuvanja dokumenata. \n\r{ex.Message}", "Popis nije sačuvan.");
            }
            finally
            {
                // The gate stays closed while the editor is still open.
                if (currentState != ctlStates.popis) holdUpdates.Set();
                rgvLockToggle(false);
            }
        }

        /// <summary>
        /// Cancelling discards the editor without saving and returns to the editable state, which
        /// reopens the update gate.
        /// </summary>
        private void popCTL_cancel(object sender, EventArgs e)
        {
            this.closePopisCTL();
        }

        /// <summary>
        /// Makes the given count current in apop, binds its lines and stations, and fills the
        /// header labels. Statuses at or above EXECUT make both grids read-only and disable the
        /// close button.
        /// </summary>
        private void ucitajLinijePopisa(PopisiAgregat popisiAgregat)
        {
            apop.trenutniPopis = popisiAgregat;

            rgv_popis_lista.DataSource = apop.getLinijePopisa();
            dgv_stanice.DataSource = apop.getStanice();
            bool ro = popisiAgregat.popis.stID >= (byte)StatusiEnum.ESTAPOP.EXECUT;

            rgv_popis_lista.ReadOnly = ro;
            dgv_stanice.ReadOnly = ro;
            btn_zakljuci.Enabled = !ro;

            // Both checks only matter for a count without a popis part; in that case the header
            // panel is hidden instead of filled.
            if ((apop.trenutniPopis != null) && (apop.trenutniPopis.popis != null))
            {
                this.lbl_lokacija.Text = apop.trenutniPopis.popis.lokacija;
                this.lbl_naziv.Text = apop.trenutniPopis.popis.naziv;
                this.lbl_zapocet.Text = apop.trenutniPopis.popis.tzapoceto.ToString("d");
                // The status byte is cast to the status enum, so the label shows the enum member's
                // name, or the bare number for an undefined value.
                this.lbl_status.Text = ((StatusiEnum.ESTAPOP)apop.trenutniPopis.popis.stID).ToString();
                this.flp_popisData.Visible = true;
            }
            else
            {
                this.flp_popisData.Visible = false;
            }
        }

        /// <summary>
        /// Hooks the runtime event handlers; called once from OnLoad before the first data load.
        /// </summary>
        protected void initCTLS()
        {
            this.rgv_popisi.SelectionChanged += rgv_popisi_SelectionChanged;
            this.rgv_popisi.RowFormatting += rgv_popisi_RowFormatting;
            this.rgv_popisi.DataError += rgv_popisi_DataError;

            // Turned off so the columns from the designer, bound through DataPropertyName, are the
            // only ones shown.
            this.dgv_stanice.AutoGenerateColumns = false;

            this.dgv_stanice.DataError += dgv_stanice_DataError;
            this.dgv_stanice.CellContentClick += dgv_stanice_CellContentClick;

            this.rgv_popis_lista.DataError += rgv_popis_lista_DataError;

        }


        /// <summary>
        /// Handles the poller's gotChanges event and processes the batch on the calling thread.
        /// </summary>
        private void cpoller_gotChanges(object sender, PopisChangeArgs e)
        {
            _lastpoller = (PopisChangePoller)sender;
            _lastpollargs = e;
            // Reset first, so the args report success only if processChanges gets through the
            // whole batch.
            e.ChangesProcessed = false;
            refreshUpdateStatus("Ima novih promena.");
            processChanges(_lastpoller, _lastpollargs);
        }

        /// <summary>
        /// Clicks on the two checkbox columns write straight to the data layer, since the columns
        /// themselves are read-only. Header clicks have a negative row index and are ignored, as
        /// are all clicks while the grid is read-only (a closed count).
        /// </summary>
        private void dgv_stanice_CellContentClick(object sender, DataGridViewCellEventArgs e)
        {
            if (e.RowIndex < 0 || this.dgv_stanice.ReadOnly) return;
            //check if it is a show/hide checkbox
            if (e.ColumnIndex == this.col_aktivna.Index)
            {
                DataGridViewRow dr = this.dgv_stanice.Rows[e.RowIndex];
                StaniceAgregat currstanice = (StaniceAgregat)dr.DataBoundItem;

                try
                {
                    // The local flag is flipped only after apop succeeds, so a failure leaves the
                    // checkbox as it was.
                    apop.actDeactStanicu(!currstanice.dodeljena, currstanice);
                    currstanice.dodeljena = !currstanice.dodeljena;
                }
                catch (Exception ex)
                {
                    InfoDijalog.Show(ex.Message, "Problem prilikom izmene stanice.");
                }
            } else if (e.ColumnIndex == this.col_nepoznateAdrese.Index)
            {
                DataGridViewRow dr = this.dgv_stanice.Rows[e.RowIndex];
                StaniceAgregat currstanice = (StaniceAgregat)dr.DataBoundItem;

                try
                {
                    // Unlike the active column, the local nepoznateAdrese value is not changed
                    // here after the call.
                    apop.postaviNepoznateAdrese(!currstanice.nepoznateAdrese, currstanice);
                }
                catch (Exception ex)
                {
                    InfoDijalog.Show(ex.Message, "Problem prilikom izmene stanice.");
                }
            }

        }

        /// <summary>
        /// Data errors in all three grids are only written to debug output. The default error
        /// handling is not suppressed here.
        /// </summary>
        private void rgv_popis_lista_DataError(object sender, GridViewDataErrorEventArgs e)
        {
            Debug.Print(e.Exception.Message);
        }

        private void dgv_stanice_DataError(object sender, DataGridViewDataErrorEventArgs e)
        {
            Debug.Print(e.Exception.Message);
        }

        private void rgv_popisi_DataError(object sender, GridViewDataErrorEventArgs e)
        {
            Debug.Print(e.Exception.Message);
        }

        /// <summary>
        /// Runs each time a count row is drawn. It writes the status name into the unbound first
        /// column and styles the row by status: NEW is bold black, EXECUT is gray, CANCELED is gray
        /// with strikeout, and any other status is dark green.
        /// </summary>
        private void rgv_popisi_RowFormatting(object sender, RowFormattingEventArgs e)
        {
            if (e.RowElement.RowInfo.DataBoundItem != null)
            {
                PopisiAgregat pop = (PopisiAgregat)e.RowElement.RowInfo.DataBoundItem;
                try
                {
                    byte stid = pop.popis.stID;
                    e.RowElement.RowInfo.Cells[0].Value = ((StatusiEnum.ESTAPOP)(pop.popis.stID)).ToString();
                    switch (stid)
                    {
                        case (byte)StatusiEnum.ESTAPOP.NEW:
                            e.RowElement.Font = new Font(e.RowElement.Font, FontStyle.Bold);
                            e.RowElement.ForeColor = Color.Black;
                            break;
                        case (byte)StatusiEnum.ESTAPOP.EXECUT:
                            e.RowElement.Font = new Font(e.RowElement.Font, FontStyle.Regular);
                            e.RowElement.ForeColor = Color.Gray;
                            break;
                        case (byte)StatusiEnum.ESTAPOP.CANCELED:
                            e.RowElement.Font = new Font(e.RowElement.Font, FontStyle.Strikeout);
                            e.RowElement.ForeColor = Color.Gray;
                            break;
                        default:
                            //at all else.
                            e.RowElement.Font = new Font(e.RowElement.Font, FontStyle.Regular);
                            e.RowElement.ForeColor = Color.DarkGreen;
                            break;
                    }
                }
                catch (Exception ex) { Debug.Print("ObeleziException: " + ex.Message); }
            }
        }

        /// <summary>
        /// Marshals to the UI thread, then loads the selected count's lines.
        /// </summary>
        delegate void ucitajLinijePopisaDELG();
        private void ucitajLinijePopisa()
        {
            if (rgv_popisi.InvokeRequired)
            { // we're not in the UI thread, so we cannot set the label text
                ucitajLinijePopisaDELG d = new ucitajLinijePopisaDELG(ucitajLinijePopisa);
                this.Invoke(d);
            }
            else
            {
                // If a poll batch still holds holdForUpdate after 500 ms, this selection change is
                // dropped and the old lines stay on screen.
                bool gotLock =  holdForUpdate.WaitOne(500);
                
                if (gotLock == true)
                {
                    try
                    {
                        holdUpdates.Reset();
                        // Exactly one selected row enables closing, editing and deleting. Zero
                        // rows, or more than one, disables all three.
                        if (this.rgv_popisi.SelectedRows.Count == 1)
                        {
                            this.btn_zakljuci.Enabled = true;
                            this.izmeniPopisToolStripMenuItem.Enabled = true;
                            this.brisiPopisToolStripMenuItem.Enabled = true;

                            if (this.rgv_popisi.SelectedRows[0].DataBoundItem != null)
                            {
                                ucitajLinijePopisa((PopisiAgregat)this.rgv_popisi.SelectedRows[0].DataBoundItem);
                            }
                        }
                        else
                        {
                            this.btn_zakljuci.Enabled = false;
                            this.izmeniPopisToolStripMenuItem.Enabled = false;
                            this.brisiPopisToolStripMenuItem.Enabled = false;
                        }
                    }
                    catch (Exception ex)
                    {
                        throw ex;
                    }
                    finally
                    {
                        holdUpdates.Set();
                    }
                }
            }
        }

        /// <summary>
        /// Detached by rgvLockToggle during poll batches and reattached afterwards, so it only
        /// fires for selections made outside a batch.
        /// </summary>
        private void rgv_popisi_SelectionChanged(object sender, EventArgs e)
        {
            ucitajLinijePopisa();
        }
        /// <summary>
        /// Detaches only the two count-grid handlers. The other handlers from initCTLS stay
        /// attached.
        /// </summary>
        protected void disposeCTLS()
        {
            this.rgv_popisi.SelectionChanged -= rgv_popisi_SelectionChanged;
            this.rgv_popisi.RowFormatting -= rgv_popisi_RowFormatting;
        }

        delegate void refreshUpdateStatusDelg(string message);
        /// <summary>
        /// Uses BeginInvoke off the UI thread, so callers on the polling thread never wait for the
        /// label to update.
        /// </summary>
        private void refreshUpdateStatus(string message)
        {
            // InvokeRequired required compares the thread ID of the
            // calling thread to the thread ID of the creating thread.
            // If these threads are different, it returns true.
            if (this.lbl_updateStatus.InvokeRequired)
            {
                refreshUpdateStatusDelg d = new refreshUpdateStatusDelg(refreshUpdateStatus);
                this.BeginInvoke(d, message);
            }
            else
            {
                this.lbl_updateStatus.Text = message;
            }
        }


        /// <summary>
        /// Teardown runs once, guarded by the disposing field. Polling is stopped before the events
        /// and apop are disposed, so no batch is left using them. Later calls skip the teardown but
        /// still reach base.Dispose.
        /// </summary>
        public new void Dispose()
        {
            if (!disposing)
            {
                disposing = true;
                if (cpoller != null)
                {
                    cpoller.stopPolling();
                    cpoller.Dispose();
                    cpoller = null;
                }

                holdUpdates.Dispose();
                holdForUpdate.Dispose();

                this.disposeCTLS();
                this.apop.Dispose();
                // The disposing field is always true here, so this only checks that components
                // exists.
                if (disposing && (components != null))
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Routes the framework's dispose path into the public Dispose, so both paths share the one
        /// guarded teardown. The bool argument is ignored.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            this.Dispose();
        }

        private void btn_startPopis_MouseUp(object sender, MouseEventArgs e)
        {
            this.dodajPopis();
        }

        private void btn_zakljuci_MouseUp(object sender, MouseEventArgs e)
        {
            // The close button needs exactly one selected row. A null bound item reaches
            // zakljuciPopis, which ignores it.
            if (this.rgv_popisi.SelectedRows.Count == 1)
            {
                PopisiAgregat popis = (PopisiAgregat)this.rgv_popisi.SelectedRows[0].DataBoundItem;
                this.zakljuciPopis(popis);
            }
        }

        private void izmeniPopisToolStripMenuItem_MouseUp(object sender, MouseEventArgs e)
        {
            // The menu items act on the first selected row and ignore rows without a bound count.
            if (this.rgv_popisi.SelectedRows.Count > 0)
            {
                PopisiAgregat popis = (PopisiAgregat)this.rgv_popisi.SelectedRows[0].DataBoundItem;
                if (popis != null)
                {
                    this.izmeniPopis(popis);
                }
            }
        }

        private void brisiPopisToolStripMenuItem_MouseUp(object sender, MouseEventArgs e)
        {
            if (this.rgv_popisi.SelectedRows.Count > 0)
            {
                PopisiAgregat popis = (PopisiAgregat)this.rgv_popisi.SelectedRows[0].DataBoundItem;
                if (popis != null)
                {
                    this.brisiPopis(popis);
                }
            }
        }

        /// <summary>
        /// Same action as the "Novi popis" button.
        /// </summary>
        private void dodajPopisToolStripMenuItem_MouseUp(object sender, MouseEventArgs e)
        {
            this.dodajPopis();
        }
    }
}
