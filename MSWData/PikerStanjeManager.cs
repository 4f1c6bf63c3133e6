/*
 * The pickers and their current state, for the pickers dashboard.
 */
using System.ComponentModel;

namespace MSWData
{
    public class PikerStanje
    {
        public int pikID { get; set; }
        public string ime { get; set; }
        public string stanje { get; set; }

        public override string ToString()
        {
            // The name is what a list control shows for the item.
            return ime;
        }
    }

    public class PikerStanjeManager
    {
        public BindingList<PikerStanje> ListaRadnika { get; private set; }

        public void LoadData()
        {
            // Each call builds a new list, so a control bound to the previous one must be bound
            // again; pikid orders pickers with equal names.
            ListaRadnika = new BindingList<PikerStanje>(Baza.Citaj("SELECT * FROM piker ORDER BY ime, pikid",
                r => new PikerStanje { pikID = r.V<int>("pikid"), ime = r.V<string>("ime"), stanje = r.V<string>("stanje") }));
        }
    }
}
