/*
 * Rows of the inventory count screen: a count with its number of lines, a count line written by
 * a terminal, and a station with its assignment to the current count (or delivery).
 */
using System;
using System.ComponentModel;
using System.Runtime.CompilerServices;

namespace MSWData.Popis
{
    public class PopisDokument
    {
        public int popID { get; set; }
        public string naziv { get; set; }
        public string lokacija { get; set; }
        public byte stID { get; set; }
        public DateTime tzapoceto { get; set; }
    }

    public class PopisiAgregat
    {
        public PopisDokument popis { get; set; }
        public long brojLinijaPopisa { get; set; }
    }

    public class PopisLinija
    {
        public int popaID { get; set; }
        public int popID { get; set; }
        public string artikal { get; set; }
        public string opis { get; set; }
        public string adresa { get; set; }
        public string adrStatusString { get; set; }
        public decimal? kolicina { get; set; }
        public string sifraJM { get; set; }
        public DateTime vreme { get; set; }
        public string stanica { get; set; }
        public string stdAdresa { get; set; }
        public string stdAdresa2 { get; set; }
    }

    /// <summary>
    /// A station; dodeljena and nepoznateAdrese tell the bound grid when they change.
    /// dokumenata counts the counts the station is assigned to, prijema the deliveries.
    /// </summary>
    public class StaniceAgregat : INotifyPropertyChanged
    {
        private bool _dodeljena, _nepoznateAdrese;

        public event PropertyChangedEventHandler PropertyChanged;

        public short stnID { get; set; }
        public string nazivStanice { get; set; }
        public long dokumenata { get; set; }
        public long prijema { get; set; }

        public bool dodeljena
        {
            get { return _dodeljena; }
            set { _dodeljena = value; promenjeno(); }
        }

        public bool nepoznateAdrese
        {
            get { return _nepoznateAdrese; }
            set { _nepoznateAdrese = value; promenjeno(); }
        }

        private void promenjeno([CallerMemberName] string svojstvo = null)
        {
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(svojstvo));
        }

        public override string ToString()
        {
            return nazivStanice;
        }
    }
}
