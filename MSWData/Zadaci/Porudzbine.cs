/*
 * An order with its header, as the order list and the loaded order show it.
 */
namespace MSWData.Zadaci
{
    public class PorudzbineHederi
    {
        public string brojKupca { get; set; }
        public string grupaknj { get; set; }
    }

    public class PorudzbineSignalling
    {
        public int pID { get; set; }
        public string brojPorudzbine { get; set; }
        public PorudzbineHederi PorudzbineHederi { get; set; }
    }

    /// <summary>An active order with the lowest state of its tasks (null: no tasks yet).</summary>
    public class PorudzbineZadaciAgregat
    {
        public PorudzbineSignalling porudzbina { get; set; }
        public int? minStatus { get; set; }
    }
}
