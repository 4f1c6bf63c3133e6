/*
 * A slot of the picking split: one warehouse's share of an order (or the part below or above its
 * weight limit), Ostalo, the total (HDR) or what is in no slot (FTR). It shows its lines grouped by
 * station, with their totals.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;

namespace MSWData.Zadaci
{
    public class MSlot
    {
        public enum MSLOTTIP { SLOT, HDR, FTR }

        /// <summary>m takes the lines below the weight limit, v the others, s all, n is no split.</summary>
        public enum MPODELA { m, v, s, n }

        private readonly string opis;

        // The totals' change events, which simple data binding listens to.
        public event EventHandler ArtikalaChanged, PikovaChanged, NetoMasaChanged;

        internal MSlot(string code, string opis, string magacin, MSLOTTIP tip, MPODELA podela, decimal? granicnaTezina)
        {
            Code = code;
            this.opis = opis;
            Magacin = magacin;
            Tip = tip;
            Podela = podela;
            GranicnaTezina = granicnaTezina;
        }

        public string Code { get; }
        public string Magacin { get; }
        public MSLOTTIP Tip { get; }
        public MPODELA Podela { get; }
        public decimal? GranicnaTezina { get; set; }

        /// <summary>The description, with the weight limit in force where the slot has one.</summary>
        public string Opis => GranicnaTezina.HasValue ? $"{opis} {GranicnaTezina:0.##} kg" : opis;

        public BindingList<ZadaciStanice> Stanice { get; } = new BindingList<ZadaciStanice>();
        public int Artikala { get; private set; }
        public decimal Pikova { get; private set; }
        public decimal NetoMasa { get; private set; }

        internal bool prima(decimal netoMasa)
        {
            return Podela == MPODELA.m ? netoMasa < GranicnaTezina : Podela != MPODELA.v || netoMasa >= GranicnaTezina;
        }

        internal void prikazi(IEnumerable<LinijaZadatka> linije)
        {
            Stanice.RaiseListChangedEvents = false;
            Stanice.Clear();
            foreach (var stanica in linije.GroupBy(l => l.stnID).OrderBy(g => g.First().stanica))
                Stanice.Add(new ZadaciStanice(stanica.ToList()));
            Stanice.RaiseListChangedEvents = true;
            Stanice.ResetBindings();

            Artikala = linije.Count();
            Pikova = linije.Sum(l => l.kolicina);
            NetoMasa = linije.Sum(l => l.netoMasa);
            ArtikalaChanged?.Invoke(this, EventArgs.Empty);
            PikovaChanged?.Invoke(this, EventArgs.Empty);
            NetoMasaChanged?.Invoke(this, EventArgs.Empty);
        }
    }

    /// <summary>A row of a slot grid: a station's lines in that slot.</summary>
    public class ZadaciStanice
    {
        internal readonly List<LinijaZadatka> linije;

        internal ZadaciStanice(List<LinijaZadatka> linije)
        {
            this.linije = linije;
        }

        /// <summary>The station's name; "---" (shown as RUČNO) where the lines are picked by hand.</summary>
        public string stanica => linije[0].stanica ?? "---";
        public int artikala => linije.Count;
        public decimal pikova => linije.Sum(l => l.kolicina);
        public decimal netoMasa => linije.Sum(l => l.netoMasa);
    }

    internal class LinijaZadatka
    {
        public int paID;
        public short? stnID;
        public string stanica, magacin;
        public decimal kolicina, netoMasa;
        public MSlot slot;
    }
}
