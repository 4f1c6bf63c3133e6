/*
 * Opens report windows from the screens that open them, starting from a reset database, and checks
 * the report name, parameters and rows each window shows. Izvestaj sets up a handler for the named
 * window before the click, then returns the text of the viewer's single text box. The tests search
 * that text for Server, Report and Parameter lines. Redovi turns the row lines of a local report
 * into dictionaries. PikeriTests checks the items of the picker dashboard's list.
 */
using System.Collections.Generic;
using System.Linq;
using System.Net;
using System.Windows.Forms;
using Microsoft.Reporting.WinForms;
using MSWData;
using MSWData.AAA;
using Telerik.WinControls;
using Telerik.WinControls.UI;
using Xunit;

namespace ValtaTor.Tests
{
    /// <summary>The report windows, opened from where the screens open them.</summary>
    public class ReportTests
    {
        /// <summary>Clicks the menu item or tile, and reads the report window that opens.</summary>
        private static string Izvestaj(string prozor, System.Action klik, string naslov = null)
        {
            // The handler is set up before the click, because the click is what opens the window.
            // A remote report must carry the izvestaji user in its credentials.
            var procitan = Ui.Dialog(prozor, f =>
            {
                ReportViewer rv = Ui.Sve<ReportViewer>(f).Single();
                if (naslov != null) Assert.Equal(naslov, f.Text);
                if (rv.ProcessingMode == ProcessingMode.Remote)
                    Assert.Equal("izvestaji", ((NetworkCredential)rv.ServerReport.ReportServerCredentials.NetworkCredentials).UserName);
                return Ui.Sve<TextBox>(rv).Single().Text;
            });
            Ui.Run(klik);
            return procitan.Result;
        }

        [Fact]
        public void UlaganjeAkcijeOpenTheServerReportsOfTheSelectedDelivery()
        {
            Db.Reset();
            UlaganjeCTL ctl = Ui.Show(() => new UlaganjeCTL());
            RadItem Stavka(string ime) => Ui.Run(() => Ui.Get<RadDropDownButton>(ctl, "btn_akcije").Items.Single(i => i.Name == ime));
            // With no delivery in the list, the report opens for delivery 0.
            Assert.Contains("priDobID = 0", Izvestaj("UlaganjaReportViewer", Stavka("rmi_pregledUlaganja").PerformClick));

            Db.Sql("INSERT INTO prijem_dob (broj_isporuke) VALUES ('ISP-1'), ('ISP-2')");
            RadGridView g = Ui.Get<RadGridView>(ctl, "rgv_ulaganja");
            Ui.Until(() => g.Rows.Count == 2, "isporuke");
            // Selecting the second delivery, id 2, makes the reports use priDobID 2.
            Ui.Run(() => g.Rows[1].IsSelected = true);

            string artikli = Izvestaj("UlaganjaReportViewer", Stavka("rmi_pregledUlaganja").PerformClick);
            Assert.Contains("Server: http://localhost/ReportServer", artikli);
            // The trailing line break keeps this from also matching UlozeneKolicineLinije or
            // UlozeneKolicineDetaljno.
            Assert.Contains("Report: /MSW/MSWReports/UlozeneKolicine\r\n", artikli);
            Assert.Contains("priDobID = 2", artikli);
            Assert.Contains("samoManjak = False", artikli);
            Assert.Contains("min_vreme = (null)", artikli);
            Assert.Contains("UlozeneKolicineLinije", Izvestaj("UlaganjaReportViewer", Stavka("rmi_pregledUlaganjaLinija").PerformClick));
            string detalji = Izvestaj("UlaganjaReportViewer", Stavka("rmi_pregledDetalji").PerformClick);
            Assert.Contains("UlozeneKolicineDetaljno", detalji);
            // The detail report is given only one parameter.
            Assert.Equal(1, detalji.Split('\n').Count(l => l.StartsWith("Parameter")));
            // Wrong placements open in their own window, PogresneAdreseViewer.
            Assert.Contains("PogresnoUlozeniArtikli", Izvestaj("PogresneAdreseViewer", Stavka("rmi_pregledNU").PerformClick));
            Ui.Close(ctl);
        }

        [Fact]
        public void OdrzavanjeReportTilesOpenTheirServerReports()
        {
            Db.Reset();
            // The main window builds the maintenance screen, so its tiles are reached through it.
            // Each tile's report window carries its own title.
            GlavniProzor prozor = Ui.Run(() => { GlavniProzor p = new GlavniProzor(); p.Show(); return p; });
            OdrzavanjeCTL odrzavanje = Ui.Run(() => Ui.Sve<OdrzavanjeCTL>(prozor).Single());
            string neisporuceno = Izvestaj("UniReportViewer", () => Ui.MouseUp(odrzavanje, "tl_neisporuceno_MouseUp"), "Neisp. Roba");
            Assert.Contains("Report: /MSW/MSWReports/NeisporucenaRoba", neisporuceno);
            Assert.Contains("PromeneAdresa", Izvestaj("UniReportViewer", () => Ui.MouseUp(odrzavanje, "tl_promeneAdresa_MouseUp"), "Promene Adresa"));
            Ui.Run(() => prozor.Close());
        }

        [Fact]
        public void ZadaciAkcijeShowTheLoadedOrdersTaskRowsInTheLocalReport()
        {
            Db.Reset();
            // Order P-1 has one line on station A1 with a task in slot M1m, and one line with no
            // station and no task.
            Db.Sql("INSERT INTO stanica VALUES (1, 'A1', '01'); INSERT INTO porudzbina (broj_porudzbine) VALUES ('P-1'); "
                + "INSERT INTO porudzbina_linija (pid, stnid, artikal, kolicina, neto_masa) VALUES (1, 1, 'ART1', 2, 1), (1, NULL, 'ART2', 1, 3); "
                + "INSERT INTO zadatak (pid, paid, slot, status) VALUES (1, 1, 'M1m', 1)");
            // Credentials are set before the screen is created. The manual report's operater
            // parameter then reads operater.
            MSWData.AAA.Authorization.credentials = new Credentials(Preferences.Operater);
            ZadaciCTL ctl = Ui.Show(() => new ZadaciCTL());
            RadMenuItem rucno = Ui.Get<RadMenuItem>(ctl, "rmi_pregledRucnog"), svi = Ui.Get<RadMenuItem>(ctl, "rmi_pregledSvih");

            string[] samoRucno = Izvestaj("ZadaciReportViewer", rucno.PerformClick).Split('\n');
            Assert.Contains(samoRucno, l => l.StartsWith("Parameter operater = operater"));
            Assert.Contains(samoRucno, l => l.StartsWith("Parameter samoRucno = True"));
            Assert.Contains(samoRucno, l => l.StartsWith("Parameter datum = "));
            // The manual report keeps only ART2, the line with no station and no task.
            Assert.Equal(new[] { "ART2" }, Redovi(samoRucno).Select(r => r["artikal"]));

            List<Dictionary<string, string>> svi2 = Redovi(Izvestaj("ZadaciReportViewer", svi.PerformClick).Split('\n'));
            // The full report shows both lines, and the fields of the line with no task print as
            // (null).
            Assert.Equal(new[] { "ART1 A1 M1m 1", "ART2 (null) (null) (null)" }, svi2.Select(r => $"{r["artikal"]} {r["stanica"]} {r["slot"]} {r["status"]}"));
            Ui.Close(ctl);
        }

        /// <summary>
        /// Keeps the lines starting with pID= and trims the carriage return left by splitting on a
        /// line feed. Each line is then split on ';' into key=value pairs, keyed by the text before
        /// the first '='.
        /// </summary>
        private static List<Dictionary<string, string>> Redovi(string[] linije) =>
            linije.Where(l => l.StartsWith("pID=")).Select(l => l.Trim().Split(';').Select(p => p.Trim().Split('='))
                .ToDictionary(p => p[0], p => p[1])).ToList();
    }

    /// <summary>
    /// Checks the picker dashboard's list against the rows of the piker table.
    /// </summary>
    public class PikeriTests
    {
        [Fact]
        public void DashboardShowsOnePickerItemPerPickerAsWideAsTheList()
        {
            Db.Reset();
            Db.Sql("INSERT INTO piker (ime, stanje) VALUES ('Pera', 'radi'), ('Mika', 'pauza'), ('Laza', NULL)");
            Dashboards.PrikazPikera prikaz = Ui.Show(() => new Dashboards.PrikazPikera());
            RadListView lista = Ui.Get<RadListView>(prikaz, "listaPikera");
            Ui.Run(() =>
            {
                // visualItems is the list's private field, read by name. Each of the three picker
                // rows yields one item, and every item is a PikerListaVisualItem.
                List<IconListViewVisualItem> stavke = Ui.Get<List<IconListViewVisualItem>>(lista, "visualItems");
                Assert.Equal(3, stavke.Count);
                Assert.All(stavke, s => Assert.IsType<Dashboards.PikerListaVisualItem>(s));
                // Items as wide as the list make each picker wrap onto its own row.
                Assert.Equal(lista.Width, lista.ItemSize.Width);
            });
            Ui.Close(prikaz);

            Db.Reset();
            prikaz = Ui.Show(() => new Dashboards.PrikazPikera());
            // An empty piker table gives a list with no items.
            Assert.Empty(Ui.Run(() => Ui.Get<List<IconListViewVisualItem>>(Ui.Get<RadListView>(prikaz, "listaPikera"), "visualItems")));
            Ui.Close(prikaz);
        }
    }
}
