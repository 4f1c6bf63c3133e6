/*
 * Drives the PopisCTL count screen against a database that is reset and filled with the same four
 * counts before each test. Each test checks both what the screen shows and what reaches the
 * tables. A test opens the screen with Otvori, acts through mouse-up handlers, direct handler
 * calls or prepared dialog answers, and closes the screen. Changes that come back only through the
 * poller are awaited with Ui.Until rather than read at once.
 */
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using MSWData.Popis;
using Telerik.WinControls.UI;
using Xunit;

namespace ValtaTor.Tests
{
    /// <summary>The Popis screen as a user works it, against the database.</summary>
    public class PopisTests
    {
        /// <summary>
        /// There are four counts with stid 0 to 3, so that every status style shows. Count 1 has
        /// two lines, one of them without a station, and no popis_stanica rows. Station A1 belongs
        /// to counts 2 and 3, and B1 belongs to none.
        /// </summary>
        private const string Podaci = "INSERT INTO stanica VALUES (1, 'A1', '01'), (2, 'B1', '02'); "
            + "INSERT INTO popis (naziv, lokacija, stid) VALUES ('Nov', 'Hala A', 0), ('Gotov', 'Hala B', 1), ('Otkazan', 'Hala C', 2), ('Ostali', 'Hala D', 3); "
            + "INSERT INTO popis_linija (popid, stnid, artikal, opis, adresa, adr_status, kolicina, sifra_jm, std_adresa, std_adresa2) "
            + "VALUES (1, 1, 'ART1', 'Šraf', '01-02', 1, 5, 'kom', '01-03', '01-04'), (1, NULL, 'ART2', 'Vijak', '02-02', 0, 2.5, 'kg', NULL, NULL); "
            + "INSERT INTO popis_stanica VALUES (2, 1, true, false), (3, 1, true, false)";

        private static PopisCTL Otvori()
        {
            Db.Reset();
            Db.Sql(Podaci);
            return Ui.Show(() => new PopisCTL());
        }

        /// <summary>
        /// Takes the row of the first DataGridView found inside the grid. The style assertions read
        /// DefaultCellStyle from that row.
        /// </summary>
        internal static DataGridViewRow Prikaz(RadGridView g, int red) => Ui.Sve<DataGridView>(g).First().Rows[red];

        [Fact]
        public void CountListShowsStatusNameLocationLinesAndStartStyledByStatus()
        {
            PopisCTL ctl = Otvori();
            RadGridView g = Ui.Get<RadGridView>(ctl, "rgv_popisi");
            Ui.Run(() =>
            {
                // The first column maps stid 0, 1 and 2 to NEW, EXECUT and CANCELED, and stid 3
                // shows as its number. col_popisano of count 1 is 2, from its two lines.
                Assert.Equal(new object[] { "NEW", "EXECUT", "CANCELED", "3" }, g.Rows.Select(r => r.Cells[0].Value).ToArray());
                Assert.Equal(new object[] { "Nov", "Hala A", 2L }, new[] { "col_nazivPopisa", "col_lokacija", "col_popisano" }.Select(c => g.Rows[0].Cells[c].Value).ToArray());
                Assert.NotNull(g.Rows[0].Cells["col_tzapoceto"].Value);
                // Styles follow the status: new is bold, closed is gray, cancelled is struck out,
                // and the remaining status is dark green.
                Assert.True(Prikaz(g, 0).DefaultCellStyle.Font.Bold);
                Assert.Equal(Color.Gray, Prikaz(g, 1).DefaultCellStyle.ForeColor);
                Assert.True(Prikaz(g, 2).DefaultCellStyle.Font.Strikeout);
                Assert.Equal(Color.DarkGreen, Prikaz(g, 3).DefaultCellStyle.ForeColor);
            });
            Ui.Close(ctl);
        }

        [Fact]
        public void NoviPopisCreatesANewCountRefusesAnEmptyNameAndOdustaniCloses()
        {
            PopisCTL ctl = Otvori();
            RadGridView g = Ui.Get<RadGridView>(ctl, "rgv_popisi");
            // A click while a poll batch waits for the UI thread leaves the UI thread free for it.
            Assert.True(Ui.StepDuringBatch(ctl, Ui.Klik(ctl, "btn_startPopis_MouseUp")));
            Ui.MouseUp(ctl, "btn_startPopis_MouseUp");
            // The start button opens a PopisEdit as popCTL. Both of its text boxes show their
            // prompts, and the location label is visible.
            PopisEdit edit = Ui.Get<PopisEdit>(ctl, "popCTL");
            Assert.Equal(new[] { "Unesi lokaciju", "Unesi naziv dokumenata" }, Ui.Run(() => Ui.Sve<RadTextBox>(edit).Select(t => t.NullText).ToArray()));
            Assert.True(Ui.Run(() => Ui.Sve<Label>(edit).Any(l => l.Text == "Unesi lokaciju" && l.Visible)));

            // The answer is prepared before the click, because saving shows InfoDijalog, and the
            // result holds the dialog's text. With empty fields the editor stays open.
            var odbijen = Ui.Answer("InfoDijalog", "OK");
            Ui.MouseUp(edit, "btn_save_MouseUp");
            Assert.Contains("Niste uneli ispravne podatke", odbijen.Result);
            Assert.Same(edit, Ui.Get<PopisEdit>(ctl, "popCTL"));

            Ui.Run(() => { edit.Naziv = "Novi"; edit.Lokacija = "Hala Z"; });
            Ui.MouseUp(edit, "btn_save_MouseUp");
            Assert.Null(Ui.Get<PopisEdit>(ctl, "popCTL"));
            // A saved count starts with stid 0 and with tzapoceto set at save time, checked here
            // as within the last minute of the database clock.
            Assert.Equal(1L, Db.Scalar<long>("SELECT count(*) FROM popis WHERE naziv = 'Novi' AND lokacija = 'Hala Z' AND stid = 0 AND tzapoceto > now() - interval '1 minute'"));
            // The new count reaches the list as its fifth row, at the end.
            Ui.Until(() => g.Rows.Count == 5 && (string)g.Rows[4].Cells["col_nazivPopisa"].Value == "Novi", "novi popis u listi");

            // The menu item opens the editor as the button does. Odustani closes it, and the count
            // list is then enabled.
            Ui.MouseUp(ctl, "dodajPopisToolStripMenuItem_MouseUp");
            Ui.MouseUp(Ui.Get<PopisEdit>(ctl, "popCTL"), "btn_odustani_MouseUp");
            Assert.Null(Ui.Get<PopisEdit>(ctl, "popCTL"));
            Assert.True(Ui.Run(() => g.Enabled));
            Ui.Close(ctl);
        }

        [Fact]
        public void IzmeniOpensTheCountFilledInAndSavesNameAndLocation()
        {
            PopisCTL ctl = Otvori();
            Ui.MouseUp(ctl, "izmeniPopisToolStripMenuItem_MouseUp");
            PopisEdit edit = Ui.Get<PopisEdit>(ctl, "popCTL");
            // Izmeni fills the editor from the selected first count: id 1, Nov, Hala A.
            Assert.Equal(new object[] { 1, "Nov", "Hala A" }, Ui.Run(() => new object[] { edit.PopID, edit.Naziv, edit.Lokacija }));
            // Another client's count does not come into the list while the editor is open.
            RadGridView g = Ui.Get<RadGridView>(ctl, "rgv_popisi");
            Db.Sql("INSERT INTO popis (naziv) VALUES ('Tudji')");
            // The wait gives the poller time to report the other count, but the list still has its
            // four rows.
            System.Threading.Thread.Sleep(2500);
            Assert.Equal(4, Ui.Run(() => g.Rows.Count));
            Ui.Run(() => { edit.Naziv = "Promenjen"; edit.Lokacija = "Hala Q"; });
            Ui.MouseUp(edit, "btn_save_MouseUp");
            Assert.Equal("Promenjen/Hala Q", Db.Scalar<string>("SELECT naziv || '/' || lokacija FROM popis WHERE popid = 1"));
            // After the save, both the edited name and the other client's count reach the list,
            // giving five rows.
            Ui.Until(() => g.Rows.Count == 5 && (string)g.Rows[0].Cells["col_nazivPopisa"].Value == "Promenjen", "izmena i tuđi popis u listi");
            Ui.Close(ctl);
        }

        [Fact]
        public void BrisiAsksAndDeletesOnlyOnDa()
        {
            PopisCTL ctl = Otvori();
            RadGridView g = Ui.Get<RadGridView>(ctl, "rgv_popisi");
            // Answering Ne leaves the table as it was. The question names the count and its id, as
            // in 'Nov'(1).
            var pitanje = Ui.Answer("DaNeDijalog", "Ne");
            Ui.MouseUp(ctl, "brisiPopisToolStripMenuItem_MouseUp");
            Assert.Contains("'Nov'(1)", pitanje.Result);
            Assert.Equal(4L, Db.Scalar<long>("SELECT count(*) FROM popis"));

            pitanje = Ui.Answer("DaNeDijalog", "Da");
            Ui.MouseUp(ctl, "brisiPopisToolStripMenuItem_MouseUp");
            // Waits until the dialog has been answered before reading the table.
            pitanje.Wait();
            Assert.Equal(0L, Db.Scalar<long>("SELECT count(*) FROM popis WHERE popid = 1"));
            Ui.Until(() => g.Rows.Count == 3 && g.Rows.All(r => (string)r.Cells["col_nazivPopisa"].Value != "Nov"), "obrisan iz liste");
            Ui.Close(ctl);
        }

        [Fact]
        public void SelectingACountShowsItsDataLinesAndStations()
        {
            PopisCTL ctl = Otvori();
            RadGridView g = Ui.Get<RadGridView>(ctl, "rgv_popisi");
            RadGridView linije = Ui.Get<RadGridView>(ctl, "rgv_popis_lista");
            DataGridView stanice = Ui.Get<DataGridView>(ctl, "dgv_stanice");
            Ui.Run(() =>
            {
                Assert.Equal("Nov Hala A NEW", string.Join(" ", new[] { "lbl_naziv", "lbl_lokacija", "lbl_status" }.Select(l => Ui.Get<Label>(ctl, l).Text)));
                Assert.Equal(2, linije.Rows.Count);
                GridViewRowInfo red = linije.Rows[0];
                // These are all line columns except the one bound to vreme, in grid order.
                // adr_status 1 shows as NEPOZNATA, kolicina comes as a decimal, and stnid 1 shows
                // as the station name A1.
                Assert.Equal(new object[] { "ART1", "Šraf", "01-02", "NEPOZNATA", 5m, "kom", "A1", 1, 1, "01-03", "01-04" },
                    linije.MasterTemplate.Columns.Where(c => c.FieldName != "vreme").Select(c => red.Cells[c.Name].Value).ToArray());
                Assert.NotNull(red.Cells["pcol_tzapoceto"].Value);
                // Station A1 is not in count 1, so both of its boxes are clear. The last cell is
                // its number of counts: 2, from counts 2 and 3.
                Assert.Equal(new object[] { "A1", false, false, 2L }, stanice.Rows[0].Cells.Cast<DataGridViewCell>().Select(c => c.Value).ToArray());

                // Selecting count 2 refreshes the labels, empties the lines grid and ticks A1,
                // whose popis_stanica row belongs to that count.
                g.Rows[1].IsSelected = true;
                Assert.Equal("Gotov", Ui.Get<Label>(ctl, "lbl_naziv").Text);
                Assert.Empty(linije.Rows);
                Assert.Equal(true, stanice.Rows[0].Cells[1].Value);
            });
            Ui.Close(ctl);
        }

        [Fact]
        public void TickingAktivnaAndNepoznateAdreseStoresThemAtOnce()
        {
            PopisCTL ctl = Otvori();
            DataGridView stanice = Ui.Get<DataGridView>(ctl, "dgv_stanice");
            // Each handler call acts on station B1 in row 1 and writes to popis_stanica at once.
            // This creates B1's row for count 1.
            foreach (string kolona in new[] { "col_aktivna", "col_nepoznateAdrese" })
                Ui.Run(() => Ui.Call(ctl, "dgv_stanice_CellContentClick", stanice, new DataGridViewCellEventArgs(stanice.Columns[kolona].Index, 1)));
            Assert.Equal("true true", Db.Scalar<string>("SELECT dodeljena || ' ' || nepoznate_adrese FROM popis_stanica WHERE popid = 1 AND stnid = 2"));
            Assert.Equal(new object[] { true, true }, Ui.Run(() => new[] { stanice.Rows[1].Cells[1].Value, stanice.Rows[1].Cells[2].Value }));

            // A second click on Aktivna clears it again in the table.
            Ui.Run(() => Ui.Call(ctl, "dgv_stanice_CellContentClick", stanice, new DataGridViewCellEventArgs(stanice.Columns["col_aktivna"].Index, 1)));
            Assert.False(Db.Scalar<bool>("SELECT dodeljena FROM popis_stanica WHERE popid = 1 AND stnid = 2"));
            Ui.Close(ctl);
        }

        [Fact]
        public void ZakljuciClosesTheCountWhichThenIsReadOnly()
        {
            PopisCTL ctl = Otvori();
            Ui.MouseUp(ctl, "btn_zakljuci_MouseUp");
            // Closing the count sets stid 1, shows EXECUT, makes both grids read-only and disables
            // the button.
            Assert.Equal((short)1, Db.Scalar<short>("SELECT stid FROM popis WHERE popid = 1"));
            Ui.Run(() =>
            {
                Assert.Equal("EXECUT", Ui.Get<Label>(ctl, "lbl_status").Text);
                Assert.True(Ui.Get<RadGridView>(ctl, "rgv_popis_lista").ReadOnly);
                Assert.True(Ui.Get<DataGridView>(ctl, "dgv_stanice").ReadOnly);
                Assert.False(Ui.Get<RadButton>(ctl, "btn_zakljuci").Enabled);
            });
            // A click on a station's Aktivna box of the closed count stores and shows nothing.
            DataGridView stanice = Ui.Get<DataGridView>(ctl, "dgv_stanice");
            Ui.Run(() => Ui.Call(ctl, "dgv_stanice_CellContentClick", stanice, new DataGridViewCellEventArgs(stanice.Columns["col_aktivna"].Index, 1)));
            Assert.Equal(0L, Db.Scalar<long>("SELECT count(*) FROM popis_stanica WHERE popid = 1"));
            Assert.Equal(false, Ui.Run(() => stanice.Rows[1].Cells[1].Value));
            RadGridView g = Ui.Get<RadGridView>(ctl, "rgv_popisi");
            // The list learns of the new status only through the poller, so the test waits for it.
            Ui.Until(() => (string)g.Rows[0].Cells[0].Value == "EXECUT", "zaključen u listi");
            // A cancelled count is read-only too, and closing keeps it cancelled.
            Ui.Run(() => g.Rows[2].IsSelected = true);
            Assert.False(Ui.Run(() => Ui.Get<RadButton>(ctl, "btn_zakljuci").Enabled));
            // Calling zakljuciPopis directly on cancelled count 3 leaves its stid at 2.
            new AktivniPopisi().zakljuciPopis(new PopisiAgregat { popis = new PopisDokument { popID = 3 } });
            Assert.Equal((short)2, Db.Scalar<short>("SELECT stid FROM popis WHERE popid = 3"));
            Ui.Close(ctl);
        }

        [Fact]
        public void ChangesOfAnotherClientAppearThroughThePoller()
        {
            PopisCTL ctl = Otvori();
            List<string> statusi = new List<string>();
            Ui.Run(() => { Label l = Ui.Get<Label>(ctl, "lbl_updateStatus"); l.TextChanged += (s, e) => statusi.Add(l.Text); });
            RadGridView g = Ui.Get<RadGridView>(ctl, "rgv_popisi");
            RadGridView linije = Ui.Get<RadGridView>(ctl, "rgv_popis_lista");
            DataGridView stanice = Ui.Get<DataGridView>(ctl, "dgv_stanice");

            // Three inserts come from outside the screen: a line for count 1 on station B1, a new
            // count 5, and B1 joined to count 4.
            Db.Sql("INSERT INTO popis_linija (popid, stnid, artikal) VALUES (1, 2, 'ART9'); INSERT INTO popis (naziv) VALUES ('Tudji'); "
                + "INSERT INTO popis_stanica VALUES (4, 2, true, false)");
            Ui.Until(() => linije.Rows.Count == 3 && (string)linije.Rows[2].Cells["pcol_artikal"].Value == "ART9", "nova linija");
            // col_popisano of count 1 rises from 2 to 3 with the new line.
            Ui.Until(() => g.Rows.Count == 5 && (long)g.Rows[0].Cells["col_popisano"].Value == 3, "novi popis i broj linija");
            Ui.Until(() => (long)stanice.Rows[1].Cells[3].Value == 1, "broj popisa stanice");
            // The status label shows the refresh message during the update and is empty
            // afterwards.
            Ui.Until(() => statusi.Contains("Osvežavaju se linije dokumenata...") && statusi.Last() == "", "status osvežavanja");
            Ui.Close(ctl);
        }
    }
}
