/*
 * The main window: one tab per screen. The maintenance tiles that have a report open it; the
 * others have no screen yet and stay unsubscribed.
 */
using System.Drawing;
using System.Windows.Forms;
using ValtaTor.Dashboards;
using ValtaTor.Reports;

namespace ValtaTor
{
    public class GlavniProzor : Form
    {
        private readonly TabControl tabovi = new TabControl { Dock = DockStyle.Fill };

        public GlavniProzor()
        {
            Text = "ValtaTor";
            ClientSize = new Size(1280, 800);

            // Only the maintenance screen's two report events are wired, each opening a modal
            // report viewer.
            OdrzavanjeCTL odrzavanje = new OdrzavanjeCTL();
            odrzavanje.OtvoriNeisporuceno += (s, e) => otvoriIzvestaj("NeisporucenaRoba", "Neisp. Roba");
            odrzavanje.OtvoriPromeneAdresa += (s, e) => otvoriIzvestaj("PromeneAdresa", "Promene Adresa");

            // Tabs appear in the order added here; the tab control joins the form after all its
            // pages.
            dodaj("Zadaci", new ZadaciCTL());
            dodaj("Popis", new PopisCTL());
            dodaj("Ulaganje", new UlaganjeCTL());
            dodaj("Održavanje", odrzavanje);
            dodaj("Pikeri", new PrikazPikera());
            Controls.Add(tabovi);
        }

        private void dodaj(string naslov, Control ekran)
        {
            // Each screen fills its tab page, which is appended after the existing tabs.
            ekran.Dock = DockStyle.Fill;
            TabPage strana = new TabPage(naslov);
            strana.Controls.Add(ekran);
            tabovi.TabPages.Add(strana);
        }

        private void otvoriIzvestaj(string izvestaj, string naslov)
        {
            // The report path is the fixed report folder plus the report name.
            UniReportViewer viewer = new UniReportViewer("/MSW/MSWReports/" + izvestaj, naslov);
            // Shown modally over this window; the viewer is disposed only after it closes.
            viewer.ShowDialog(this);
            viewer.Dispose();
        }
    }
}
