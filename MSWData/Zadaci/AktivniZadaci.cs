/*
 * The active orders and the picking split of the loaded order. An order's lines are grouped by
 * station; a station's warehouse code puts its lines in that warehouse's slot, split between the
 * m (<) and v (>=) slot by the weight limit where the warehouse has two; lines with no matching
 * warehouse go to Ostalo. The total (HDR) slot shows all lines, the FTR slot those in no slot.
 * Handing over writes one task per line that is in a slot.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;

namespace MSWData.Zadaci
{
    public class AktivniZadaci : IDisposable
    {
        private readonly List<MSlot> slotovi = new List<MSlot>();
        private List<LinijaZadatka> linije = new List<LinijaZadatka>();
        private BindingList<PorudzbineZadaciAgregat> porudzbine;

        public PorudzbineSignalling currentP { get; private set; }

        public void ClearSlots()
        {
            slotovi.Clear();
        }

        public MSlot AddSlot(string code, string opis, string magacin, MSlot.MSLOTTIP tip, MSlot.MPODELA podela, decimal? granicnaTezina = null)
        {
            MSlot slot = new MSlot(code, opis, magacin, tip, podela, granicnaTezina);
            slotovi.Add(slot);
            return slot;
        }

        public MSlot GetSlot(string code)
        {
            return slotovi.FirstOrDefault(s => s.Code == code);
        }

        /// <summary>The slots of the type with the given split or, with izuzev, with any other.</summary>
        public MSlot[] GetSlots(MSlot.MSLOTTIP tip, MSlot.MPODELA podela, bool izuzev)
        {
            return slotovi.Where(s => s.Tip == tip && (s.Podela == podela) != izuzev).ToArray();
        }

        public BindingList<PorudzbineZadaciAgregat> pribaviListuPorudzbina()
        {
            return porudzbine = new BindingList<PorudzbineZadaciAgregat>(citajPorudzbine(""));
        }

        /// <summary>Brings the order list handed out in step with the changed orders.</summary>
        public void syncPorudzbine(int[] pIDs)
        {
            if (porudzbine != null && pIDs != null)
                ChangePoller.primeni(porudzbine, pIDs, citajPorudzbine("AND p.pid = ANY(@p0)", pIDs), p => p.porudzbina.pID);
        }

        /// <summary>
        /// Loads the order's lines: once the order has tasks, each line goes to its task's slot (a
        /// line without a task to none); before that the lines are split as the class comment says.
        /// </summary>
        public void ucitajPorudzbinu(PorudzbineSignalling porudzbina)
        {
            currentP = porudzbina;
            linije = Baza.Citaj("SELECT l.*, s.naziv, s.magacin, z.slot FROM porudzbina_linija l LEFT JOIN stanica s ON s.stnid = l.stnid "
                + "LEFT JOIN zadatak z ON z.paid = l.paid WHERE l.pid = @p0 ORDER BY l.paid", r => new LinijaZadatka
                {
                    paID = r.V<int>("paid"),
                    stnID = r.V<short?>("stnid"),
                    stanica = r.V<string>("naziv"),
                    magacin = r.V<string>("magacin"),
                    kolicina = r.V<decimal>("kolicina"),
                    netoMasa = r.V<decimal>("neto_masa"),
                    slot = GetSlot(r.V<string>("slot"))
                }, porudzbina.pID);
            if (!linije.Any(l => l.slot != null))
                linije.ForEach(l => l.slot = raspodela(l));
            prikazi();
        }

        /// <summary>
        /// Moves the stations' lines: with no slots given back where the split puts them, else into
        /// the first given slot that takes their weight, or the first one. Nedodeljeno (FTR) takes
        /// them out of every slot.
        /// </summary>
        public void premesti(IEnumerable<ZadaciStanice> stanice, MSlot[] cilj)
        {
            foreach (LinijaZadatka l in stanice.SelectMany(s => s.linije).ToList())
            {
                MSlot slot = cilj == null ? raspodela(l) : cilj.FirstOrDefault(s => s.prima(l.netoMasa)) ?? cilj[0];
                l.slot = slot.Tip == MSlot.MSLOTTIP.SLOT ? slot : null;
            }
            prikazi();
        }

        private MSlot raspodela(LinijaZadatka linija)
        {
            return slotovi.FirstOrDefault(s => s.Tip == MSlot.MSLOTTIP.SLOT && s.Magacin != null && s.Magacin == linija.magacin && s.prima(linija.netoMasa))
                ?? slotovi.First(s => s.Tip == MSlot.MSLOTTIP.SLOT && s.Magacin == null);
        }

        private void prikazi()
        {
            foreach (MSlot s in slotovi)
                s.prikazi(linije.Where(l => s.Tip == MSlot.MSLOTTIP.HDR || l.slot == (s.Tip == MSlot.MSLOTTIP.FTR ? null : s)).ToList());
        }

        /// <summary>The highest state of the loaded order's tasks; null where it has none.</summary>
        public int? dobaviMaxStatus()
        {
            return Baza.Citaj("SELECT max(status) AS m FROM zadatak WHERE pid = @p0", r => r.V<short?>("m"), currentP.pID)[0];
        }

        public void resetujStanjaZadataka(byte status)
        {
            Baza.Izvrsi("UPDATE zadatak SET status = @p1 WHERE pid = @p0", currentP.pID, (short)status);
        }

        /// <summary>Writes the loaded order's split as tasks to execute; a line in no slot loses its task.</summary>
        public void dodeliNaIzvrsenje()
        {
            List<LinijaZadatka> uSlotu = linije.Where(l => l.slot != null).ToList();
            Baza.Izvrsi("INSERT INTO zadatak (pid, paid, slot, status) SELECT @p0, u.paid, u.slot, @p3 FROM unnest(@p1::int[], @p2::text[]) AS u(paid, slot) "
                + "ON CONFLICT (paid) DO UPDATE SET slot = excluded.slot, status = excluded.status; "
                + "DELETE FROM zadatak WHERE pid = @p0 AND NOT paid = ANY(@p1)",
                currentP.pID, uSlotu.Select(l => l.paID).ToArray(), uSlotu.Select(l => l.slot.Code).ToArray(), (short)ZADATAK_STATI.na_izvrsenju);
        }

        /// <summary>The loaded order's lines with their tasks; samoRucno keeps those with no station.</summary>
        public List<MSW_VW_ZadaciKomplet> pribaviPregledZadataka(bool samoRucno)
        {
            return Baza.Citaj("SELECT * FROM msw_vw_zadacikomplet WHERE pid = @p0 AND (NOT @p1 OR stanica IS NULL) ORDER BY paid", r => new MSW_VW_ZadaciKomplet
            {
                pID = r.V<int>("pid"),
                brojPorudzbine = r.V<string>("broj_porudzbine"),
                brojKupca = r.V<string>("broj_kupca"),
                paID = r.V<int>("paid"),
                artikal = r.V<string>("artikal"),
                opis = r.V<string>("opis"),
                kolicina = r.V<decimal>("kolicina"),
                netoMasa = r.V<decimal>("neto_masa"),
                stanica = r.V<string>("stanica"),
                zpaID = r.V<int?>("zpaid"),
                slot = r.V<string>("slot"),
                status = r.V<short?>("status")
            }, currentP.pID, samoRucno);
        }

        private List<PorudzbineZadaciAgregat> citajPorudzbine(string uslov, params object[] parametri)
        {
            return Baza.Citaj("SELECT p.*, (SELECT min(status) FROM zadatak z WHERE z.pid = p.pid) AS mins FROM porudzbina p WHERE p.aktivna "
                + uslov + " ORDER BY p.pid", r => new PorudzbineZadaciAgregat
                {
                    porudzbina = new PorudzbineSignalling
                    {
                        pID = r.V<int>("pid"),
                        brojPorudzbine = r.V<string>("broj_porudzbine"),
                        PorudzbineHederi = new PorudzbineHederi { brojKupca = r.V<string>("broj_kupca"), grupaknj = r.V<string>("grupaknj") }
                    },
                    minStatus = r.V<short?>("mins")
                }, parametri);
        }

        public void Dispose()
        {
            porudzbine = null;
            linije.Clear();
        }
    }
}
