/*
 * Drives the Ulaganje screen against a database seeded with four deliveries, their receipts, two
 * receipt lines, one station assignment and two put-away rows. Every test reseeds through Otvori,
 * works the screen's private grids, labels and handlers on the UI thread through Ui, and checks
 * the result on screen or with SQL. Dialog answers are started as tasks before the click that
 * opens the dialog. Results that reach the screen later, such as SQL changes made from outside or
 * list updates after a click, are awaited with Ui.Until rather than read at once.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Telerik.WinControls.UI;
using Xunit;

namespace ValtaTor.Tests
{
    /// <summary>The Ulaganje screen as a user works it, against the database.</summary>
    public class UlaganjeTests
    {
        // ISP-1 is under way (tasks 0 and 2), ISP-2 has no receipts yet, ISP-3 is closed, ISP-4 has
        // a cancelled task.
        private const string Podaci = "INSERT INTO stanica VALUES (1, 'A1', '01'), (2, 'B1', '02'); "
            + "INSERT INTO prijem_dob (broj_isporuke, stid, tzapoceto) VALUES ('ISP-1', 1, '2026-12-01'), ('ISP-2', 0, '2026-12-02'), ('ISP-3', 0, '2026-12-03'), ('ISP-4', 0, '2026-12-04'); "
            + "INSERT INTO prijem (pridobid, broj_prijema, zstid) VALUES (1, 'PR-1', 0), (1, 'PR-2', 2), (3, 'PR-3', 4), (4, 'PR-4', 1), (4, 'PR-5', 5); "
            + "INSERT INTO prijem_linija (prid, br_reda, artikalno, artikal, potrebno, primljeno) VALUES (1, 1, 'ART1', 'Šraf', 10, 9), (2, 1, 'ART2', 'Ploča', 5, 5); "
            + "INSERT INTO prijem_stanica VALUES (3, 1); "
            + "INSERT INTO ulaganje (praid, stnid, kolicina, vreme, adresa, adr_status) VALUES (1, 1, 6, '2026-12-02 10:00', '01-01-01', 0), (1, 2, 2, '2026-12-02 11:00', '02-02-02', 1)";

        /// <summary>
        /// Each test starts from the same seeded data, because Reset restarts identities and the
        /// seed relies on ids 1 to 4 for deliveries and 1 to 5 for receipts.
        /// </summary>
        private static UlaganjeCTL Otvori()
        {
            Db.Reset();
            Db.Sql(Podaci);
            return Ui.Show(() => new UlaganjeCTL());
        }

        /// <summary>
        /// Returns one row's values in the master template's column order, so a whole row can be
        /// compared with one expected array.
        /// </summary>
        private static object[] Red(RadGridView g, int red) => g.MasterTemplate.Columns.Select(c => g.Rows[red].Cells[c.Name].Value).ToArray();

        [Fact]
        public void DeliveryListShowsStatusNumberAndStartStyledByTaskStates()
        {
            UlaganjeCTL ctl = Otvori();
            RadGridView g = Ui.Get<RadGridView>(ctl, "rgv_ulaganja");
            Ui.Run(() =>
            {
                // The later tests show that 4 is the closed receipt state and 5 the cancelled one:
                // closing ISP-1 sets both its receipts to 4 and shows EXECUT.
                Assert.Equal(new object[] { "STARTED", "NEW", "EXECUT", "CANCELED" }, g.Rows.Select(r => r.Cells[0].Value).ToArray());
                // Assert.Equal compares boxed values by type as well, so the second cell must be
                // given as a byte and the start as a DateTime.
                Assert.Equal(new object[] { "ISP-1", (byte)1, new DateTime(2026, 12, 1) }, new[] { 1, 2, 4 }.Select(i => g.Rows[0].Cells[i].Value).ToArray());
                Assert.NotNull(g.Rows[0].Cells["col_zstID"].Value);
                Assert.Equal(Color.DarkGreen, PopisTests.Prikaz(g, 0).DefaultCellStyle.ForeColor);
                Assert.True(PopisTests.Prikaz(g, 1).DefaultCellStyle.Font.Bold);
                Font zatvoren = PopisTests.Prikaz(g, 2).DefaultCellStyle.Font;
                Assert.True(zatvoren.Strikeout && zatvoren.Bold);
                Assert.True(PopisTests.Prikaz(g, 3).DefaultCellStyle.Font.Strikeout);
                Assert.Equal(Color.Gray, PopisTests.Prikaz(g, 3).DefaultCellStyle.ForeColor);
            });
            Ui.Close(ctl);
        }

        [Fact]
        public void SelectingADeliveryShowsItsDataStationsAndAggregateLines()
        {
            UlaganjeCTL ctl = Otvori();
            Ui.Run(() =>
            {
                // The date goes through the current culture's short pattern, the same way the
                // label formats it, so the test does not depend on the machine's locale.
                Assert.Equal("ISP-1 NEW " + new DateTime(2026, 12, 1).ToString("d"),
                    string.Join(" ", new[] { "lbl_naziv", "lbl_status", "lbl_zapocet" }.Select(l => Ui.Get<Label>(ctl, l).Text)));
                DataGridView stanice = Ui.Get<DataGridView>(ctl, "dgv_stanice");
                // A1 is unticked because the only prijem_stanica row links station 1 to delivery
                // 3, not to ISP-1. The third value must be a long to match.
                Assert.Equal(new object[] { "A1", false, 1L }, stanice.Rows[0].Cells.Cast<DataGridViewCell>().Select(c => c.Value).ToArray());
                RadGridView agregat = Ui.Get<RadGridView>(ctl, "rgv_agregat");
                Assert.True(agregat.Visible);
                Assert.Equal(new object[] { 1, 1, "PR-1", 1, "ART1", "Šraf", 10m, 9m, 8m, 1m }, Red(agregat, 0));
                // PR-1 and PR-2 both belong to ISP-1 and have one line each, which gives two
                // aggregate rows.
                Assert.Equal(2, agregat.Rows.Count);

                // Selecting the row must reload the header and the aggregate at once. ISP-2 has no
                // receipts, so no lines remain.
                Ui.Get<RadGridView>(ctl, "rgv_ulaganja").Rows[1].IsSelected = true;
                Assert.Equal("ISP-2 Nov", Ui.Get<Label>(ctl, "lbl_naziv").Text + " " + Ui.Get<Label>(ctl, "lbl_status").Text);
                Assert.Empty(agregat.Rows);
            });
            Ui.Close(ctl);
        }

        [Fact]
        public void ComboSwitchesBetweenTheAggregateAndAStationsPutAwayLines()
        {
            UlaganjeCTL ctl = Otvori();
            ComboBox cb = Ui.Get<ComboBox>(ctl, "cb_popisSelect");
            RadGridView agregat = Ui.Get<RadGridView>(ctl, "rgv_agregat");
            RadGridView stanica = Ui.Get<RadGridView>(ctl, "rgv_linijeStanice");
            Ui.Run(() =>
            {
                // The aggregate entry comes first, followed by one entry per station in id order,
                // so index 2 is B1.
                Assert.Equal(new[] { "Agregat ulaganja", "A1", "B1" }, cb.Items.Cast<object>().Select(i => i.ToString()).ToArray());
                cb.SelectedIndex = 2;
                Assert.True(stanica.Visible && !agregat.Visible);
                // Only ISP-1's second put-away row is at station 2, which yields a single row:
                // quantity 2, at 11:00, address 02-02-02.
                Assert.Equal(new object[] { 1, 1, 2, "PR-1", 1, "ART1", "Šraf", 2m, new DateTime(2026, 12, 2, 11, 0, 0), "02-02-02", "NEPOZNATA" }, Red(stanica, 0));
                Assert.Single(stanica.Rows);
                cb.SelectedIndex = 0;
                Assert.True(agregat.Visible && !stanica.Visible);
                Assert.Equal(2, agregat.Rows.Count);
            });
            Ui.Close(ctl);
        }

        [Fact]
        public void TickingAktivnaAssignsAndFreesTheStation()
        {
            UlaganjeCTL ctl = Otvori();
            DataGridView stanice = Ui.Get<DataGridView>(ctl, "dgv_stanice");
            // Column 1 is the Aktivna tick box and row 1 is B1. Reusing the same arguments lets
            // the second click undo the first.
            DataGridViewCellEventArgs klik = new DataGridViewCellEventArgs(1, 1);
            // A click on the column's header changes nothing.
            Ui.Run(() => Ui.Call(ctl, "dgv_stanice_CellContentClick", stanice, new DataGridViewCellEventArgs(1, -1)));
            // The handler writes to the database before Ui.Run returns, so the count can be read
            // straight afterwards.
            Ui.Run(() => Ui.Call(ctl, "dgv_stanice_CellContentClick", stanice, klik));
            Assert.Equal(1L, Db.Scalar<long>("SELECT count(*) FROM prijem_stanica WHERE pridobid = 1 AND stnid = 2"));
            Assert.Equal(true, Ui.Run(() => stanice.Rows[1].Cells[1].Value));
            Ui.Run(() => Ui.Call(ctl, "dgv_stanice_CellContentClick", stanice, klik));
            Assert.Equal(0L, Db.Scalar<long>("SELECT count(*) FROM prijem_stanica WHERE pridobid = 1 AND stnid = 2"));
            Ui.Close(ctl);
        }

        [Fact]
        public void ZakljuciAsksAndClosesTheDeliveryOnlyOnDa()
        {
            UlaganjeCTL ctl = Otvori();
            // A click while a poll batch waits for the UI thread leaves the UI thread free for it.
            Assert.True(Ui.StepDuringBatch(ctl, Ui.Klik(ctl, "btn_zakljuci_MouseUp")));
            // The answer task is started before the click, because Ui.MouseUp waits on Invoke
            // until the handler returns. The task is already polling for the dialog when it opens.
            var pitanje = Ui.Answer("DaNeDijalog", "Ne");
            Ui.MouseUp(ctl, "btn_zakljuci_MouseUp");
            Assert.Contains("'ISP-1'", pitanje.Result);
            // With Ne nothing is written: PR-1 keeps zstid 0, so the minimum for ISP-1 stays 0.
            Assert.Equal((short)0, Db.Scalar<short>("SELECT min(zstid) FROM prijem WHERE pridobid = 1"));

            pitanje = Ui.Answer("DaNeDijalog", "Da");
            Ui.MouseUp(ctl, "btn_zakljuci_MouseUp");
            pitanje.Wait();
            // With Da both receipts of ISP-1 move to 4, so the minimum and maximum are equal.
            Assert.Equal("4 4", Db.Scalar<string>("SELECT min(zstid) || ' ' || max(zstid) FROM prijem WHERE pridobid = 1"));
            Assert.Equal("EXECUT", Ui.Run(() => Ui.Get<Label>(ctl, "lbl_status").Text));
            RadGridView g = Ui.Get<RadGridView>(ctl, "rgv_ulaganja");
            // The label changes in the click, but the list row is refreshed later, so the test
            // waits for it.
            Ui.Until(() => (string)g.Rows[0].Cells[0].Value == "EXECUT" && PopisTests.Prikaz(g, 0).DefaultCellStyle.Font.Strikeout, "zaključen u listi");
            // A cancelled task stays cancelled when its delivery is closed.
            Ui.Run(() => g.Rows[3].IsSelected = true);
            pitanje = Ui.Answer("DaNeDijalog", "Da");
            Ui.MouseUp(ctl, "btn_zakljuci_MouseUp");
            pitanje.Wait();
            // ISP-4 had PR-4 at 1 and PR-5 at 5. Only PR-4 moves to 4, so the minimum and maximum
            // read 4 and 5.
            Assert.Equal("4 5", Db.Scalar<string>("SELECT min(zstid) || ' ' || max(zstid) FROM prijem WHERE pridobid = 4"));
            Ui.Close(ctl);
        }

        [Fact]
        public void ChangesOfAnotherClientAppearThroughThePoller()
        {
            UlaganjeCTL ctl = Otvori();
            List<string> statusi = new List<string>();
            // Every text the status label takes is recorded on the UI thread. A short-lived
            // refresh message is kept even if it is gone before Until looks.
            Ui.Run(() => { Label l = Ui.Get<Label>(ctl, "lbl_updateStatus"); l.TextChanged += (s, e) => statusi.Add(l.Text); });
            RadGridView g = Ui.Get<RadGridView>(ctl, "rgv_ulaganja");
            // The change is made as another client would: a fifth delivery, and ISP-4's open
            // receipt closed, leaving receipts 4 and 5.
            Db.Sql("INSERT INTO prijem_dob (broj_isporuke) VALUES ('ISP-5'); UPDATE prijem SET zstid = 4 WHERE pridobid = 4 AND zstid = 1");
            Ui.Until(() => g.Rows.Count == 5 && (string)g.Rows[4].Cells[1].Value == "ISP-5", "nova isporuka");
            // With its receipts at 4 and 5, ISP-4 now shows EXECUT instead of the CANCELED it
            // showed with receipts at 1 and 5.
            Ui.Until(() => (string)g.Rows[3].Cells[0].Value == "EXECUT", "stanje isporuke");
            // The refresh must show its message and end with an empty status. No dialog may be
            // left open by it.
            Ui.Until(() => statusi.Contains("Osvežavaju se prijemi...") && statusi.Last() == "", "status osvežavanja");
            Assert.False(Ui.Run(Ui.OpenDialog));
            Ui.Close(ctl);
        }
    }
}
