/*
 * Applies change batches from a ZadaciChangePoller to the active-orders grid and wires the
 * task-assignment control: its slot grids, total labels and context menus. A batch arrives on the
 * poller's thread in zpoller_gotChanges and is kept in _lastpoller and _lastpollargs. With
 * automatic update on, it is applied at once; otherwise updateCTL1_refreshRequest replays it
 * later. processChanges applies a batch only once the holdUpdates gate opens, resets holdForUpdate
 * for the duration, and locks the grid through rgvLockToggle. initCTLS attaches the handlers and
 * bindings that disposeCTLS detaches, and Dispose stops the poller before the wait handles and
 * controls go.
 */
using MSWData;
using MSWData.Zadaci;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Windows.Forms;
using Telerik.WinControls.Data;
using Telerik.WinControls.UI;

namespace ValtaTor
{
	public partial class ZadaciCTL : UserControl
	{
		#region Methods (40) 

		/// <summary>
		/// Safe to call from the poller thread: it re-posts itself with BeginInvoke, so the caller
		/// never waits and the label changes later, in call order.
		/// </summary>
		private void refreshUpdateStatus(string message)
		{
			if (updateCTL1.InvokeRequired)
			{
				refreshUpdateStatusDelg rec = new refreshUpdateStatusDelg(refreshUpdateStatus);
				this.BeginInvoke(rec, new object[] { message });
			}
			else
				updateCTL1.Status = message;
		}

		/// <summary>
		/// The id list is consumed, because matched ids are removed from it, so callers pass a
		/// copy. Only rows whose pID is listed are redrawn.
		/// </summary>
		private void refreshGridRows(System.Collections.Generic.List<int> refpIDs)
		{
			if (rgv_aktivnePor.InvokeRequired )
			{
				refreshGridRowsDelg rec = new refreshGridRowsDelg(refreshGridRows);
				this.BeginInvoke(rec, new object[] { refpIDs });
			}
			else
			{
				try
				{
					if (refpIDs != null && refpIDs.Count > 0)
					{
						// The scroll position is saved before redrawing and restored afterwards.
						// It is clamped to the new Maximum: for example, a saved 500 with a
						// Maximum of 400 gives 400.
						int val = rgv_aktivnePor.TableElement.VScrollBar.Value;
						foreach (GridViewRowInfo row in rgv_aktivnePor.Rows)
						{
							// Rows whose pID cell is null are never matched.
							int? pID = (int?)row.Cells["pID"].Value;
							if (pID != null && refpIDs.Contains(pID.Value))
							{
								// Removes every copy of the id, so duplicates in the batch cost
								// only one list entry and one redraw.
								while (refpIDs.Remove(pID.Value)) { }
								row.InvalidateRow();
							}
						}
						if (val < rgv_aktivnePor.TableElement.VScrollBar.Maximum)
			
							rgv_aktivnePor.TableElement.VScrollBar.Value = val;
						else
							rgv_aktivnePor.TableElement.VScrollBar.Value = rgv_aktivnePor.TableElement.VScrollBar.Maximum;
					}
				}
				catch (Exception ex)
				{
					UIControls.Dialogs.InfoDijalog.Show("Došlo je do problema prilikom osvežavanja redova. \n\r" + ex.Message, "Problem prilokom osvežavanja redova.");
				}
			}
		}

		private void updateCTL1_refreshRequest(object sender, EventArgs e)
		{
			// Before the first change event there is nothing to apply or acknowledge.
			if (_lastpoller == null) return;
			// Runs on the UI thread, so the Invoke inside processChanges runs directly.
			processChanges(_lastpoller, _lastpollargs);

			// posto je rucni update onda odmah updeate-ujemo verzije 
			_lastpoller.updateMaxVersions();	
		}

		/// <summary>
		/// Closes the drop-down without applying the checked slots.
		/// </summary>
		private void TMS_Odustani_MouseUP(object sender, MouseEventArgs e)
		{
			ToolStripMenuItem item = (ToolStripMenuItem)sender;
			ToolStripDropDown stripm = (ToolStripDropDown)item.GetCurrentParent();
			stripm.Close();
		}

		private void dgvALL_Leave(object sender, EventArgs e)
		{
			((DataGridView)sender).CurrentCell = null;
		}

		private void dgv_DataError(object sender, DataGridViewDataErrorEventArgs e)
		{
			UIControls.Dialogs.InfoDijalog.Show("Pojavio se problem prilikom obrade podataka za tabelu porudzbina." + (e.Exception != null ? "\n\r" + e.Exception.Message : ""), 
				                                "Problem u obradi podataka tabele." );

		}

		/// <summary>
		/// currentGrid records which grid was clicked last.
		/// </summary>
		private void dgv_M_CellClick(object sender, DataGridViewCellEventArgs e)
		{
			currentGrid = (DataGridView)sender;
		}

		private void dgvTotal_CellClick(object sender, DataGridViewCellEventArgs e)
		{
			currentGrid = (DataGridView)sender;
		}

		private void rgv_aktivnePor_SelectionChanged(object sender, EventArgs e)
		{
			if (rgv_aktivnePor.SelectedRows.Count > 0)
			{
				// Only the first selected row is loaded.
				PorudzbineZadaciAgregat porz = (PorudzbineZadaciAgregat)(rgv_aktivnePor.SelectedRows[0].DataBoundItem);
				loadZadatak(porz);
			}
		}

		private void zpoller_gotChanges(object sender, ZadaciChangeArgs e)
		{
			// Kept so that a manual refresh can replay this batch later.
			_lastpoller = (ZadaciChangePoller)sender;
			_lastpollargs = e; 
			// Stays false until processChanges applies the batch.
			e.ChangesProcessed = false;
			refreshUpdateStatus("Ima novih promena.");

			if (updateCTL1.AutomaticUpdate)
				processChanges(_lastpoller, _lastpollargs);
			else
			{
				string statusmessage = "Promene: P:{0}, L:{1}, Z:{2}";
				// A null id array counts as 0. For example, 3 pIDs, null paIDs and 2 zpaIDs give
				// "P:3, L:0, Z:2".
				int ploads = e.pIDs != null ? e.pIDs.Length : 0, paloads = e.paIDs != null ? e.paIDs.Length : 0, zaloads = e.zpaIDs != null ? e.zpaIDs.Length : 0; 
				refreshUpdateStatus( string.Format( statusmessage, ploads, paloads, zaloads) );
			}

		}

		private void M1Tezina_ValueChanged(object sender, EventArgs e)
		{
			// Both M1 slots share one weight limit taken from the same box, and the context menus
			// are rebuilt after each change.
			zadaci.GetSlot("M1m").GranicnaTezina = M1Tezina.Value;
			zadaci.GetSlot("M1v").GranicnaTezina = M1Tezina.Value;
			initContextMenus();
		}

		private void M3Tezina_ValueChanged(object sender, EventArgs e)
		{
			zadaci.GetSlot("M3m").GranicnaTezina = M3Tezina.Value;
			zadaci.GetSlot("M3v").GranicnaTezina = M3Tezina.Value;
			initContextMenus();
		}

		private void cmstrip_dgv_slot_Opening(object sender, CancelEventArgs e)
		{
			if (sender != null)
			{
				ContextMenuStrip strip = (ContextMenuStrip)sender;
				if (strip.SourceControl != null && strip.SourceControl.GetType().IsAssignableFrom(typeof(DataGridView)))
				{
					DataGridView dgv = (DataGridView)strip.SourceControl;
					// Only the first item depends on a selection. Tag carries the source grid to
					// the item handlers, which read it back from the strip.
					strip.Items[0].Enabled = dgv.SelectedRows.Count > 0;
					strip.Tag = dgv;
				}
			}
		}

		private void cmstrip_total_Opening(object sender, CancelEventArgs e)
		{
			if (sender != null)
			{
				ContextMenuStrip strip = (ContextMenuStrip)sender;
				if (strip.SourceControl != null && strip.SourceControl.GetType().IsAssignableFrom(typeof(DataGridView)))
				{
					DataGridView dgv = (DataGridView)strip.SourceControl;
					bool enabled = dgv.SelectedRows.Count > 0;
					// Every item in this menu is enabled or disabled together.
					foreach (ToolStripItem item in strip.Items)
						item.Enabled = enabled;
					strip.Tag = dgv;
				}
			}
		}

		private void ukloniToolStripMenuItem_MouseUp(object sender, MouseEventArgs e)
		{
			if (sender != null)
			{
				ToolStripMenuItem mnuitem = (ToolStripMenuItem)sender;
				ContextMenuStrip strip = (ContextMenuStrip)mnuitem.GetCurrentParent();
				if (strip != null && strip.Tag != null)
				{
					DataGridView dgv = (DataGridView)strip.Tag;
					if (dgv.SelectedRows.Count > 0)
					{
						int i = 0;
						// The array is sized to the selection, so each selected row fills one
						// entry.
						ZadaciStanice[] removedTasks = new ZadaciStanice[dgv.SelectedRows.Count];
						foreach (DataGridViewRow row in dgv.SelectedRows)
							removedTasks[i++] = (ZadaciStanice)row.DataBoundItem;

						ukloniZadatke(removedTasks);
					}
				}
			}
		}

		private void btn_aktiviraj_MouseUp(object sender, MouseEventArgs e)
		{
			dodeliZadatke();
		}

		private void pregledRucno_Click(object sender, EventArgs e)
		{
			pregledZadataka(true);
		}

		private void pregledSvih_Click(object sender, EventArgs e)
		{
			pregledZadataka(false);
		}

		protected void disposeCTLS()
		{
			// Detaches the handlers that initCTLS attached.
			updateCTL1.refreshRequest -= updateCTL1_refreshRequest;
			rgv_aktivnePor.DataError -= rgv_aktivnePor_DataError;
			rgv_aktivnePor.RowFormatting -= rgv_aktivnePor_RowFormatting;
			rgv_aktivnePor.SelectionChanged -= rgv_aktivnePor_SelectionChanged;

			dgvTotal.Dispose();
			dgv_MOSTStanice.Dispose();
			dgv_M3vStanice.Dispose();
			dgv_M3mStanice.Dispose();
			dgv_M2sStanice.Dispose();
			dgv_M1vStanice.Dispose();
			dgv_M1mStanice.Dispose();
		}

		public new void Dispose()
		{
			// The disposing field guards the body, so the poller, the handles and the slots are
			// released once even when Dispose runs again through Dispose(bool).
			if (!disposing)
			{
				disposing = true;
				if (zpoller != null)
				{
					// The poller is stopped first, so no new batch reaches processChanges while
					// holdUpdates and holdForUpdate are being disposed.
					zpoller.stopPolling();
					zpoller.Dispose();
					zpoller = null;
				}
				holdUpdates.Dispose();
				holdForUpdate.Dispose();

				disposeCTLS();
				zadaci.Dispose();

				if (disposing && (components != null))
					components.Dispose();
			}
			// Reached on every call, with the field's value rather than the caller's argument.
			base.Dispose(disposing);
		}

		protected override void Dispose(bool disposing)
		{
			// Podrazumevani metod za Dispose. 
			Dispose();
		}

		private void rgv_aktivnePor_DataError(object sender, GridViewDataErrorEventArgs e)
		{
		}

		private void rgv_aktivnePor_ValueChanging(object sender, ValueChangingEventArgs e)
		{
		}

		private void rgv_aktivnePor_ViewRowFormatting(object sender, RowFormattingEventArgs e)
		{
		}

		private void MasterTemplate_Click(object sender, EventArgs e)
		{
		}

		protected void initCTLS()
		{
			// The twin of disposeCTLS: its handlers are attached here, before the first binding.
			updateCTL1.refreshRequest += updateCTL1_refreshRequest;
			rgv_aktivnePor.DataError += rgv_aktivnePor_DataError;
			rgv_aktivnePor.RowFormatting += rgv_aktivnePor_RowFormatting;
			rgv_aktivnePor.SelectionChanged += rgv_aktivnePor_SelectionChanged;

			vezi("M1m", dgv_M1mStanice, lbl_M1mArtikala, lbl_M1mPikova, lbl_M1mMasa);
			vezi("M1v", dgv_M1vStanice, lbl_M1vArtikala, lbl_M1vPikova, lbl_M1vMasa);
			vezi("M2s", dgv_M2sStanice, lbl_M2mArtikala, lbl_M2mPikova, lbl_M2mMasa);
			vezi("M3m", dgv_M3mStanice, lbl_M3mArtikala, lbl_M3mPikova, lbl_M3mMasa);
			vezi("M3v", dgv_M3vStanice, lbl_M3vArtikala, lbl_M3vPikova, lbl_M3vMasa);
			vezi("M4s", dgv_M4sStanice, lbl_M4mArtikala, lbl_M4mPikova, lbl_M4mMasa);
			vezi("M5s", dgv_M5sStanice, lbl_M5mArtikala, lbl_M5mPikova, lbl_M5mMasa);
			vezi("M6s", dgv_M6sStanice, lbl_M6mArtikala, lbl_M6mPikova, lbl_M6mMasa);
			vezi("M7s", dgv_M7sStanice, lbl_M7mArtikala, lbl_M7mPikova, lbl_M7mMasa);
			vezi("M8s", dgv_M8sStanice, lbl_M8mArtikala, lbl_M8mPikova, lbl_M8mMasa);
			vezi("MOst", dgv_MOSTStanice, lbl_OSTArtikala, lbl_OSTPikova, lbl_OSTMasa);
			vezi("MTOT", dgvTotal, lbl_TOTartikala, lbl_TOTpikova, lbl_TOTmasa);
			// MPRE has only totals, with no grid.
			vezi("MPRE", null, lbl_NDartikala, lbl_NDpikova, lbl_NDmasa);

			// The weight boxes start at the limits initData gave the slots.
			M1Tezina.Value = gtm1.Value;
			M3Tezina.Value = gtm3.Value;
		}

		/// <summary>
		/// Binds a slot's stations to its grid (Nedodeljeno has none) and its totals to its labels.
		/// </summary>
		private void vezi(string slot, DataGridView dgv, Label artikala, Label pikova, FormattedLabel masa)
		{
			MSlot s = zadaci.GetSlot(slot);
			if (dgv != null)
			{
				dgv.AutoGenerateColumns = false;
				dgv.DataSource = s.Stanice;
			}
			// The labels follow the slot's Artikala, Pikova and NetoMasa through data binding, not
			// through explicit updates.
			artikala.DataBindings.Add("Text", s, "Artikala");
			pikova.DataBindings.Add("Text", s, "Pikova");
			masa.DataBindings.Add("Value", s, "NetoMasa");
		}

		/// <summary>
		/// Runs on the poller's thread, or on the UI thread for a manual refresh. As in PopisCTL, the
		/// batch is skipped when the gate is not open within 100 ms, and ChangesProcessed stays false.
		/// Line and task changes report their order too, so pIDs holds every order to refresh.
		/// </summary>
		private void processChanges(ZadaciChangePoller poller, ZadaciChangeArgs args)
		{
			bool gotlock = false;
			bool reloadCurrent = false;
			refreshUpdateStatus("Osvežava se...");
			try
			{
				// Returning here still runs finally, but with gotlock false nothing is released,
				// and the status stays at "Osvežava se...".
				if (poller == null || args == null) return;
				gotlock = holdUpdates.WaitOne(100);
				if (gotlock)
				{
					rgvLockToggle(true);
					// Blocks anything waiting on holdForUpdate until finally sets it again, even
					// when syncing throws.
					holdForUpdate.Reset();
					if (args.pIDs != null)
					{
						//UI THREAD!!!
						this.Invoke(new Action<int[]>(zadaci.syncPorudzbine), args.pIDs);
						// Checked after syncing, so currentP is read in its updated state.
						reloadCurrent = zadaci.currentP != null && args.pIDs.Contains(zadaci.currentP.pID);
						// A copy is passed because refreshGridRows empties its list.
						refreshGridRows(new List<int>(args.pIDs));
					}
					refreshUpdateStatus("");
					args.ChangesProcessed = true;
				}
			}
			catch (Exception ex)
			{
				// Failures are only printed to debug output, so ChangesProcessed stays false for
				// the batch.
				System.Diagnostics.Debug.Print("Nije uspelo osvezavanje." + ex.Message);
			}
			finally
			{
				// The grid is unlocked and holdForUpdate reopened only when this call took the
				// gate.
				if (gotlock)
				{
					holdForUpdate.Set();
					rgvLockToggle(false);
				}
			}
			// The loaded order is loaded again once the gate is open, since loadZadatak waits on it.
			if (reloadCurrent)
				this.BeginInvoke(new EventHandler(rgv_aktivnePor_SelectionChanged), this, EventArgs.Empty);
		}

		/// <summary>
		/// As in PopisCTL: freezes the order list while a batch is applied, with SelectionChanged
		/// detached so that syncing rows does not load an order halfway through.
		/// </summary>
		private void rgvLockToggle(bool lockit)
		{
			if (rgv_aktivnePor.InvokeRequired)
			{
				rgvLockToggleDelg d = new rgvLockToggleDelg(rgvLockToggle);
				// Invoke rather than BeginInvoke, so the grid is locked before the batch goes on.
				this.Invoke(d, lockit);
			}
			else if (lockit)
			{
				// SelectionChanged is attached again by the unlock branch. A lock without its
				// matching unlock would leave selection changes without effect.
				rgv_aktivnePor.SelectionChanged -= rgv_aktivnePor_SelectionChanged;
				rgv_aktivnePor.SuspendLayout();
				rgv_aktivnePor.SuspendUpdate();
			}
			else
			{
				rgv_aktivnePor.SelectionChanged += rgv_aktivnePor_SelectionChanged;
				rgv_aktivnePor.ResumeLayout();
				rgv_aktivnePor.ResumeUpdate();
			}
		}

		/// <summary>
		/// col_status has no FieldName: its text, and the row's style, follow the lowest task state
		/// (none counts as 0).
		/// </summary>
		private void rgv_aktivnePor_RowFormatting(object sender, RowFormattingEventArgs e)
		{
			if (e.RowElement.RowInfo.DataBoundItem != null)
			{
				// A null minStatus counts as 0 and is narrowed to a byte before the enum cast.
				byte status = (byte)(((PorudzbineZadaciAgregat)e.RowElement.RowInfo.DataBoundItem).minStatus ?? 0);
				// Cells[0] is col_status, and its text is the name of the ESTATZAD value.
				e.RowElement.RowInfo.Cells[0].Value = ((StatusiEnum.ESTATZAD)status).ToString();
				switch (status)
				{
					// kreiran rows are bold black, na_izvrsenju rows regular dark green, and every
					// other state regular gray.
					case (byte)ZADATAK_STATI.kreiran:
						e.RowElement.Font = new System.Drawing.Font(e.RowElement.Font, System.Drawing.FontStyle.Bold);
						e.RowElement.ForeColor = System.Drawing.Color.Black;
						break;
					case (byte)ZADATAK_STATI.na_izvrsenju:
						e.RowElement.Font = new System.Drawing.Font(e.RowElement.Font, System.Drawing.FontStyle.Regular);
						e.RowElement.ForeColor = System.Drawing.Color.DarkGreen;
						break;
					default:
						e.RowElement.Font = new System.Drawing.Font(e.RowElement.Font, System.Drawing.FontStyle.Regular);
						e.RowElement.ForeColor = System.Drawing.Color.Gray;
						break;
				}
			}
		}

		/// <summary>
		/// The removed stations' lines go to Nedodeljeno, out of every slot.
		/// </summary>
		private void ukloniZadatke(ZadaciStanice[] removedTasks)
		{
			// The single target slot is MPRE, the one bound without a grid.
			zadaci.premesti(removedTasks, new MSlot[] { zadaci.GetSlot("MPRE") });
		}

		private void TSMI_UkloniSve_MouseUp(object sender, MouseEventArgs e)
		{
			// Tag holds the grid set when the menu opened. Every row of that grid is removed, not
			// only the selection.
			ContextMenuStrip strip = (ContextMenuStrip)((ToolStripMenuItem)sender).GetCurrentParent();
			if (strip != null && strip.Tag != null)
				ukloniZadatke(stanice(((DataGridView)strip.Tag).Rows));
		}

		/// <summary>
		/// The stations selected in Ukupno go back where the split by warehouse and weight puts them.
		/// </summary>
		private void TSMI_Raspodeli_MouseUp(object sender, MouseEventArgs e)
		{
			// A null target list leaves the placement to premesti.
			zadaci.premesti(stanice(dgvTotal.SelectedRows), null);
		}

		/// <summary>
		/// The ticked slots of the Dodeli list take the lines of the stations selected in Ukupno.
		/// </summary>
		private void TMS_Primeni_MouseUP(object sender, MouseEventArgs e)
		{
			ToolStripMenuItem item = (ToolStripMenuItem)sender;
			ToolStripDropDown stripm = (ToolStripDropDown)item.GetCurrentParent();
			// Only checked items that carry an MSlot in Tag count. With none, nothing moves, yet
			// both menus still close.
			MSlot[] slotovi = stripm.Items.OfType<ToolStripMenuItem>().Where(i => i.Checked && i.Tag is MSlot).Select(i => (MSlot)i.Tag).ToArray();
			if (slotovi.Length > 0)
				zadaci.premesti(stanice(dgvTotal.SelectedRows), slotovi);
			stripm.Close();
			// The Ukupno context menu is closed as well as the Dodeli drop-down.
			cmstrip_total.Close();
		}

		private static ZadaciStanice[] stanice(System.Collections.IEnumerable rows)
		{
			// Each row must be bound to a ZadaciStanice, or the cast throws.
			return rows.Cast<DataGridViewRow>().Select(r => (ZadaciStanice)r.DataBoundItem).ToArray();
		}

		/// <summary>
		/// Shows the loaded order's task rows in the task report; ručno keeps those with no station.
		/// </summary>
		private void pregledZadataka(bool samoRucno)
		{
			// Does nothing when no order is loaded.
			if (zadaci.currentP == null) return;
			MSWs.ZadaciReportViewer viewer = new MSWs.ZadaciReportViewer(zadaci.pribaviPregledZadataka(samoRucno));
			viewer.SamoRucno = samoRucno;
			// The dialog is modal, and the viewer is disposed once it closes.
			viewer.ShowDialog();
			viewer.Dispose();
		}

		#endregion Methods 
	}
}
