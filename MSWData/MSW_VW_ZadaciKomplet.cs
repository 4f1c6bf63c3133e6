/*
 * A row of the view msw_vw_zadacikomplet: an order line with its station and task, as the task
 * report (DataSet1) lists it.
 */
namespace MSWData
{
    public class MSW_VW_ZadaciKomplet
    {
        public int pID { get; set; }
        public string brojPorudzbine { get; set; }
        public string brojKupca { get; set; }
        public int paID { get; set; }
        public string artikal { get; set; }
        public string opis { get; set; }
        public decimal kolicina { get; set; }
        public decimal netoMasa { get; set; }
        public string stanica { get; set; }
        public int? zpaID { get; set; }
        public string slot { get; set; }
        public short? status { get; set; }
    }
}
