/*
 * Rows of the put-away screen: a supplier's delivery with the lowest and highest state of its
 * receipts' put-away tasks, and a line of the delivery (the aggregate of a receipt line, or one
 * put-away record of a station).
 */
using System;

namespace MSWData.Ulaganje
{
    public class StatusZadataka
    {
        public byte? minStatus { get; set; }
        public byte? maxStatus { get; set; }
    }

    public class UlaganjeAgregat
    {
        public int? PriDobID { get; set; }
        public string brojIsporukeDobavljaca { get; set; }
        public byte stID { get; set; }
        public StatusZadataka zstID { get; set; }
        public DateTime? tzapoceto { get; set; }
    }

    public class LinijaUlaganja
    {
        public int praID { get; set; }
        public int prID { get; set; }
        public int? przaID { get; set; }
        public string brojPrijema { get; set; }
        public int? brReda { get; set; }
        public string artikalno { get; set; }
        public string artikal { get; set; }
        public decimal potrebno { get; set; }
        public decimal primljeno { get; set; }
        public decimal ulozeno { get; set; }
        public decimal neulozeno => primljeno - ulozeno;
        public DateTime? vremeUl { get; set; }
        public string adrpoliceUl { get; set; }
        public string ulAdresaStatus { get; set; }
    }
}
