/*
 * Drives the Zadaci screen against a database seeded with five stations in four warehouses, four
 * orders and the lines of P-1 spread over every case. Every test reseeds through Otvori and works
 * the screen's private grids, labels, menus and handlers on the UI thread through Ui. Slot and
 * Zbir read a slot grid's rows and a set of labels as text, so the expected sums can be traced
 * from the seed. Odaberi selects a station in a grid before a menu command acts on it. Database
 * changes made by SQL from outside, and results that reach the screen after a delay, are awaited
 * with Ui.Until.
 */
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using MSWData.Zadaci;
using Telerik.WinControls.UI;
using Xunit;

namespace ValtaTor.Tests
{
    /// <summary>The Zadaci screen as a user works it, against the database.</summary>
    public class ZadaciTests
    {
        // P-1 is split by warehouse (01 has < and >= slots at 3.5 kg, 00 at 7.5 kg) with one line
        // of an unknown warehouse and one with no station; P-2 is handed over, P-3 started, P-4
        // not active.
        private const string Podaci = "INSERT INTO stanica VALUES (1, 'A1', '01'), (2, 'A2', '01'), (3, 'B1', '02'), (4, 'C1', '00'), (5, 'X9', '99'); "
            + "INSERT INTO porudzbina (broj_porudzbine, broj_kupca, grupaknj, aktivna) VALUES ('P-1', 'K-1', 'G1', true), ('P-2', 'K-2', 'G2', true), ('P-3', 'K-3', 'G3', true), ('P-4', 'K-4', 'G4', false); "
            + "INSERT INTO porudzbina_linija (pid, stnid, artikal, kolicina, neto_masa) VALUES (1, 1, 'ART1', 10, 1.5), (1, 1, 'ART2', 2, 12), (1, 2, 'ART3', 5, 0.5), "
            + "(1, 3, 'ART4', 1, 20), (1, 4, 'ART5', 3, 8), (1, 4, 'ART6', 3, 2), (1, 5, 'ART7', 1, 4), (1, NULL, 'ART8', 1, 1), (2, 1, 'ART1', 1, 1), (3, 3, 'ART4', 1, 1); "
            + "INSERT INTO zadatak (pid, paid, slot, status) VALUES (2, 9, 'M1m', 1), (3, 10, 'M2s', 2)";

        /// <summary>
        /// Every test starts from the same seeded data; Reset restarts identities, so P-1 is order
        /// 1 and the tasks' ids follow from it.
        /// </summary>
        private static ZadaciCTL Otvori()
        {
            Db.Reset();
            Db.Sql(Podaci);
            return Ui.Show(() => new ZadaciCTL());
        }

        /// <summary>A slot grid's rows as "station artikala pikova masa".</summary>
        private static string[] Slot(ZadaciCTL ctl, string grid) =>
            Ui.Run(() => Ui.Get<DataGridView>(ctl, grid).Rows.Cast<DataGridViewRow>()
                .Select(r => string.Join(" ", r.Cells.Cast<DataGridViewCell>().Select(c => c.FormattedValue))).ToArray());

        /// <summary>
        /// Joins the texts of the given labels with spaces, so one assert can check a slot's
        /// article count, pieces and mass together.
        /// </summary>
        private static string Zbir(ZadaciCTL ctl, params string[] labele) =>
            Ui.Run(() => string.Join(" ", labele.Select(l => Ui.Get<Label>(ctl, l).Text)));

        /// <summary>
        /// Selection is cleared first, so that only the named station is selected. Rows are matched
        /// by their bound ZadaciStanice, not by cell text.
        /// </summary>
        private static void Odaberi(ZadaciCTL ctl, string grid, string stanica) => Ui.Run(() =>
        {
            DataGridView dgv = Ui.Get<DataGridView>(ctl, grid);
            dgv.ClearSelection();
            dgv.Rows.Cast<DataGridViewRow>().First(r => ((ZadaciStanice)r.DataBoundItem).stanica == stanica).Selected = true;
        });

        /// <summary>
        /// Returns the hand-over button's text, which the tests use to tell the order's state.
        /// </summary>
        private static string Dugme(ZadaciCTL ctl) => Ui.Run(() => Ui.Get<RadButton>(ctl, "btn_aktiviraj").Text);

        [Fact]
        public void ActiveOrdersAreListedWithTheirTaskStatusAndStyle()
        {
            ZadaciCTL ctl = Otvori();
            RadGridView g = Ui.Get<RadGridView>(ctl, "rgv_aktivnePor");
            Ui.Run(() =>
            {
                // P-4 is not active and is left out. P-1 has no tasks and shows NEW. P-2's task
                // has status 1 and shows ASSIGNED; P-3's has status 2 and shows STARTED.
                Assert.Equal(new object[] { "NEW", "ASSIGNED", "STARTED" }, g.Rows.Select(r => r.Cells[0].Value).ToArray());
                // The last cell is compared as an int, since boxed values must match by type.
                Assert.Equal(new object[] { "P-1", "K-1", "G1", 1 }, Enumerable.Range(1, 4).Select(i => g.Rows[0].Cells[i].Value).ToArray());
                Assert.True(PopisTests.Prikaz(g, 0).DefaultCellStyle.Font.Bold);
                Assert.Equal(Color.DarkGreen, PopisTests.Prikaz(g, 1).DefaultCellStyle.ForeColor);
                Assert.Equal(Color.Gray, PopisTests.Prikaz(g, 2).DefaultCellStyle.ForeColor);
            });
            Ui.Close(ctl);
        }

        [Fact]
        public void SelectingAnOrderSplitsItsLinesByWarehouseAndWeight()
        {
            ZadaciCTL ctl = Otvori();
            // The first order is selected when the screen opens, so its header and slots are
            // filled without a click.
            Assert.Equal("Br.P.:P-1 Br.K.:K-1 Br.grp.K.:G1", Zbir(ctl, "lbl_dokument"));
            // Warehouse 01 splits at 3.5 kg: ART1 at 1.5 and ART3 at 0.5 go below the limit, and
            // ART2 at 12 goes above. Each row shows the line's own mass, not mass times quantity.
            Assert.Equal(new[] { "A1 1 10 1.50", "A2 1 5 0.50" }, Slot(ctl, "dgv_M1mStanice"));
            Assert.Equal(new[] { "A1 1 2 12.00" }, Slot(ctl, "dgv_M1vStanice"));
            Assert.Equal(new[] { "B1 1 1 20.00" }, Slot(ctl, "dgv_M2sStanice"));
            Assert.Equal(new[] { "C1 1 3 2.00" }, Slot(ctl, "dgv_M3mStanice"));
            Assert.Equal(new[] { "C1 1 3 8.00" }, Slot(ctl, "dgv_M3vStanice"));
            // The line with no station shows as RUČNO, and X9 in warehouse 99 also lands here;
            // both share the MOST slot.
            Assert.Equal(new[] { "RUČNO 1 1 1.00", "X9 1 1 4.00" }, Slot(ctl, "dgv_MOSTStanice"));
            Assert.Empty(Slot(ctl, "dgv_M4sStanice"));
            // The total grid has one row per station: A1, A2, B1, C1, X9 and RUČNO. A1 and C1
            // appear once each, though their lines sit in two slots.
            Assert.Equal(6, Slot(ctl, "dgvTotal").Length);
            // M1m sums two articles, 10 + 5 = 15 pieces and 1.5 + 0.5 = 2.00 kg. The OST slot sums
            // 1 + 1 pieces and 4 + 1 = 5.00 kg.
            Assert.Equal("2 15 2.00", Zbir(ctl, "lbl_M1mArtikala", "lbl_M1mPikova", "lbl_M1mMasa"));
            Assert.Equal("2 2 5.00", Zbir(ctl, "lbl_OSTArtikala", "lbl_OSTPikova", "lbl_OSTMasa"));
            // All eight lines of P-1 are counted: 26 pieces and 49.00 kg. Nothing is unassigned
            // yet, so the ND labels are zero.
            Assert.Equal("8 26 49.00", Zbir(ctl, "lbl_TOTartikala", "lbl_TOTpikova", "lbl_TOTmasa"));
            Assert.Equal("0 0 0.00", Zbir(ctl, "lbl_NDartikala", "lbl_NDpikova", "lbl_NDmasa"));
            Assert.Equal("Predaj na izvršenje", Dugme(ctl));
            // Selecting another order while a poll batch waits for the UI thread leaves the UI
            // thread free for it.
            Assert.True(Ui.StepDuringBatch(ctl, () => Ui.Get<RadGridView>(ctl, "rgv_aktivnePor").Rows[1].IsSelected = true));
            Ui.Close(ctl);
        }

        [Fact]
        public void AWeightLimitCoversBothSlotsAndRaspodeliUsesIt()
        {
            ZadaciCTL ctl = Otvori();
            // The limit is set on the control and must reach the slot objects of both M1 halves,
            // as well as the Dodeli submenu's text.
            Ui.Run(() => Ui.Get<NumericUpDown>(ctl, "M1Tezina").Value = 1m);
            AktivniZadaci zadaci = Ui.Get<AktivniZadaci>(ctl, "zadaci");
            Assert.Equal(new decimal?[] { 1m, 1m }, new[] { "M1m", "M1v" }.Select(s => zadaci.GetSlot(s).GranicnaTezina).ToArray());
            ToolStripMenuItem dodeli = Ui.Get<ToolStripMenuItem>(ctl, "TSMI_Dodeli");
            Assert.Contains("Magacin 1 < 1 kg", Ui.Run(() => dodeli.DropDownItems.Cast<ToolStripItem>().Select(i => i.Text).ToArray()));

            // With a 1 kg limit both of A1's lines, at 1.5 and 12, fall in M1v: 10 + 2 = 12 pieces
            // and 13.50 kg. A2 stays in M1m because 0.5 is still below the limit.
            Odaberi(ctl, "dgvTotal", "A1");
            Ui.MouseUp(ctl, "TSMI_Raspodeli_MouseUp");
            Assert.Equal(new[] { "A2 1 5 0.50" }, Slot(ctl, "dgv_M1mStanice"));
            Assert.Equal(new[] { "A1 2 12 13.50" }, Slot(ctl, "dgv_M1vStanice"));
            Ui.Close(ctl);
        }

        [Fact]
        public void UkloniAndUkloniSveMoveStationsToNedodeljeno()
        {
            ZadaciCTL ctl = Otvori();
            ContextMenuStrip meni = Ui.Get<ContextMenuStrip>(ctl, "cmstrip_dgv_slot");
            Odaberi(ctl, "dgv_M1mStanice", "A2");
            // The context menu is opened on the grid, as a right click would, before its item's
            // handler is called.
            Ui.Run(() => Ui.Menu(Ui.Get<DataGridView>(ctl, "dgv_M1mStanice")));
            Ui.Run(() => Ui.Call(ctl, "ukloniToolStripMenuItem_MouseUp", meni.Items[0], new MouseEventArgs(MouseButtons.Left, 1, 0, 0, 0)));
            Assert.Equal(new[] { "A1 1 10 1.50" }, Slot(ctl, "dgv_M1mStanice"));
            // Removing A2 from M1m moves its one line to the unassigned group: 1 article, 5
            // pieces, 0.50 kg.
            Assert.Equal("1 5 0.50", Zbir(ctl, "lbl_NDartikala", "lbl_NDpikova", "lbl_NDmasa"));

            Ui.Run(() => Ui.Menu(Ui.Get<DataGridView>(ctl, "dgv_MOSTStanice")));
            // Ukloni sve empties the whole MOST slot, adding RUČNO and X9 to A2: 3 articles, 5 + 1
            // + 1 = 7 pieces and 0.5 + 1 + 4 = 5.50 kg.
            Ui.Run(() => Ui.Call(ctl, "TSMI_UkloniSve_MouseUp", meni.Items[2], new MouseEventArgs(MouseButtons.Left, 1, 0, 0, 0)));
            Assert.Empty(Slot(ctl, "dgv_MOSTStanice"));
            Assert.Equal("3 7 5.50", Zbir(ctl, "lbl_NDartikala", "lbl_NDpikova", "lbl_NDmasa"));
            Ui.Close(ctl);
        }

        [Fact]
        public void DodeliPutsSelectedStationsInTheTickedSlotsAndRaspodeliBack()
        {
            ZadaciCTL ctl = Otvori();
            ToolStripMenuItem dodeli = Ui.Get<ToolStripMenuItem>(ctl, "TSMI_Dodeli");
            Odaberi(ctl, "dgvTotal", "A1");
            Ui.Run(() =>
            {
                Ui.Menu(Ui.Get<DataGridView>(ctl, "dgvTotal"));
                dodeli.ShowDropDown();
                // The M2s entry is found by the MSlot in its Tag rather than by its text. Ticking
                // it selects it as the target for Primeni.
                dodeli.DropDownItems.OfType<ToolStripMenuItem>().First(i => (i.Tag as MSlot)?.Code == "M2s").Checked = true;
                ToolStripMenuItem primeni = dodeli.DropDownItems.OfType<ToolStripMenuItem>().First(i => i.Text == "Primeni");
                Ui.Call(ctl, "TMS_Primeni_MouseUP", primeni, new MouseEventArgs(MouseButtons.Left, 1, 0, 0, 0));
            });
            // Dodeli moves both of A1's lines, from M1m and M1v, into M2s beside B1, leaving M1v
            // empty.
            Assert.Equal(new[] { "A1 2 12 13.50", "B1 1 1 20.00" }, Slot(ctl, "dgv_M2sStanice"));
            Assert.Equal(new[] { "A2 1 5 0.50" }, Slot(ctl, "dgv_M1mStanice"));
            Assert.Empty(Slot(ctl, "dgv_M1vStanice"));

            Odaberi(ctl, "dgvTotal", "A1");
            // Raspodeli sends A1 back by weight, so its 12 kg line returns to M1v and M2s keeps
            // only B1.
            Ui.MouseUp(ctl, "TSMI_Raspodeli_MouseUp");
            Assert.Equal(new[] { "B1 1 1 20.00" }, Slot(ctl, "dgv_M2sStanice"));
            Assert.Equal(new[] { "A1 1 2 12.00" }, Slot(ctl, "dgv_M1vStanice"));
            Ui.Close(ctl);
        }

        [Fact]
        public void HandingOverWritesTasksAndLocksAndModifikujReopensOnlyBeforeATerminalStarts()
        {
            ZadaciCTL ctl = Otvori();
            // X9 is removed before the hand-over, so it stays unassigned: the ND labels still read
            // 1 1 4.00 afterwards.
            Odaberi(ctl, "dgv_MOSTStanice", "X9");
            ContextMenuStrip meni = Ui.Get<ContextMenuStrip>(ctl, "cmstrip_dgv_slot");
            Ui.Run(() => Ui.Menu(Ui.Get<DataGridView>(ctl, "dgv_MOSTStanice")));
            Ui.Run(() => Ui.Call(ctl, "ukloniToolStripMenuItem_MouseUp", meni.Items[0], new MouseEventArgs(MouseButtons.Left, 1, 0, 0, 0)));

            Ui.MouseUp(ctl, "btn_aktiviraj_MouseUp");
            // The seven rows, each at status 1, match the station rows left in the slot grids: two
            // in M1m and one each in M1v, M2s, M3m, M3v and MOst.
            Assert.Equal("7 1 M1m,M1m,M1v,M2s,M3m,M3v,MOst", Db.Scalar<string>("SELECT count(*) || ' ' || max(status) || ' ' || string_agg(slot, ',' ORDER BY slot) FROM zadatak WHERE pid = 1"));
            // The lock is shown later than the write, so the button text is awaited rather than
            // read at once.
            Ui.Until(() => Ui.Get<RadButton>(ctl, "btn_aktiviraj").Text == "Modifikuj zadatak", "zaključano");
            Assert.Equal("1 1 4.00", Zbir(ctl, "lbl_NDartikala", "lbl_NDpikova", "lbl_NDmasa"));
            Assert.False(Ui.Run(() => Ui.Get<NumericUpDown>(ctl, "M1Tezina").Enabled));

            // Modifikuj asks first. With Da the tasks drop back to status 0 and the order can be
            // edited again.
            var pitanje = Ui.Answer("DaNeDijalog", "Da");
            Ui.MouseUp(ctl, "btn_aktiviraj_MouseUp");
            pitanje.Wait();
            Assert.Equal("Predaj na izvršenje", Dugme(ctl));
            Assert.Equal((short)0, Db.Scalar<short>("SELECT max(status) FROM zadatak WHERE pid = 1"));

            Ui.MouseUp(ctl, "btn_aktiviraj_MouseUp");
            Ui.Until(() => Ui.Get<RadButton>(ctl, "btn_aktiviraj").Text == "Modifikuj zadatak", "ponovo zaključano");
            // A terminal starting one task is simulated by setting its status to 2; the pause
            // gives the screen time to take in the change.
            Db.Sql("UPDATE zadatak SET status = 2 WHERE paid = 1");
            System.Threading.Thread.Sleep(2500);
            pitanje = Ui.Answer("DaNeDijalog", "Da");
            var razlog = Ui.Answer("InfoDijalog", "OK");
            // Both answers are already waiting: Da to the question, then OK to the note that the
            // order is already being processed.
            Ui.MouseUp(ctl, "btn_aktiviraj_MouseUp");
            Assert.Contains("već u procesu obrade", razlog.Result);
            Assert.Equal("---", Dugme(ctl));
            // The reopening is refused, so no task drops to 0: the started task stays at 2 and the
            // rest stay at 1.
            Assert.Equal((short)1, Db.Scalar<short>("SELECT min(status) FROM zadatak WHERE pid = 1"));
            Ui.Close(ctl);
        }

        [Fact]
        public void ChangesShowInTheStatusAndApplyAtOnceOrOnOsvezi()
        {
            ZadaciCTL ctl = Otvori();
            updateCTL status = Ui.Get<updateCTL>(ctl, "updateCTL1");
            // Osveži before any change has arrived leaves the screen as it is.
            Ui.Run(() => status.AutomaticUpdate = false);
            Ui.MouseUp(status, "btn_refresh_MouseUp");
            Assert.Equal("8 ---", Zbir(ctl, "lbl_TOTartikala") + " " + Ui.Run(() => status.Status));
            Ui.Run(() => status.AutomaticUpdate = true);
            // With automatic updates on, an added line is applied without a click and the status
            // is cleared.
            Db.Sql("INSERT INTO porudzbina_linija (pid, stnid, artikal, kolicina, neto_masa) VALUES (1, 3, 'ART9', 1, 1)");
            Ui.Until(() => Ui.Get<Label>(ctl, "lbl_TOTartikala").Text == "9" && status.Status == "", "primenjeno odmah");

            Ui.Run(() => status.AutomaticUpdate = false);
            Db.Sql("INSERT INTO porudzbina_linija (pid, stnid, artikal, kolicina, neto_masa) VALUES (1, 3, 'ART10', 1, 1)");
            // With automatic updates off, the change is only counted in the status, while the
            // totals stay at 9 until Osveži.
            Ui.Until(() => status.Status == "Promene: P:1, L:1, Z:0", "broj promena");
            Assert.Equal("9", Zbir(ctl, "lbl_TOTartikala"));
            // Invoke from the UI thread runs the delegate directly, so nesting Ui.MouseUp inside
            // Ui.Run does not wait on itself.
            Ui.Run(() => Ui.MouseUp(status, "btn_refresh_MouseUp"));
            Ui.Until(() => Ui.Get<Label>(ctl, "lbl_TOTartikala").Text == "10", "primenjeno na Osveži");
            // The pause lets the next check run with nothing pending, after which the status must
            // read empty again.
            System.Threading.Thread.Sleep(2500);
            Assert.Equal("", Ui.Run(() => status.Status));
            Ui.Close(ctl);
        }
    }
}
