/*
 * The inventory counts for the Popis screen: the list of counts, and the lines and stations of the
 * current count. The lists handed out stay bound to the screen; the sync methods bring them in
 * step with what the change poller reports.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using Npgsql;

namespace MSWData.Popis
{
    public class AktivniPopisi : IDisposable
    {
        /// <summary>
        /// The subquery counts each count's lines, and count(*) comes back as bigint, read into a
        /// long. Readers append a tail to these strings: a WHERE, AND or ORDER BY clause.
        /// </summary>
        private const string POPISI = "SELECT p.*, (SELECT count(*) FROM popis_linija l WHERE l.popid = p.popid) AS linija FROM popis p ";
        /// <summary>
        /// LINIJE already ends inside a WHERE, so extra conditions start with AND.
        /// </summary>
        private const string LINIJE = "SELECT l.*, s.naziv FROM popis_linija l LEFT JOIN stanica s ON s.stnid = l.stnid WHERE l.popid = @p0 ";
        /// <summary>
        /// A station with no popis_stanica row for the count reads as not assigned and not allowing
        /// unknown addresses; dokumenata counts every count the station is assigned to.
        /// </summary>
        private const string STANICE = "SELECT s.stnid, s.naziv, coalesce(ps.dodeljena, false) AS dodeljena, coalesce(ps.nepoznate_adrese, false) AS nepoznate, "
            + "(SELECT count(*) FROM popis_stanica x WHERE x.stnid = s.stnid AND x.dodeljena) AS dokumenata "
            + "FROM stanica s LEFT JOIN popis_stanica ps ON ps.stnid = s.stnid AND ps.popid = @p0 ";

        /// <summary>
        /// These hold the lists last handed out, so the sync methods edit the very lists the screen
        /// is bound to; each is null until its getter runs.
        /// </summary>
        private BindingList<PopisiAgregat> popisi;
        private BindingList<PopisLinija> linije;
        private BindingList<StaniceAgregat> stanice;

        /// <summary>
        /// Must be set before getLinijePopisa, getStanice, the station setters or the line and
        /// station syncs, as each reads its popID.
        /// </summary>
        public PopisiAgregat trenutniPopis { get; set; }

        public BindingList<PopisiAgregat> pribaviListuPopisa()
        {
            return popisi = new BindingList<PopisiAgregat>(citajPopise("ORDER BY p.popid"));
        }

        public BindingList<PopisLinija> getLinijePopisa()
        {
            return linije = new BindingList<PopisLinija>(citajLinije("ORDER BY l.popaid"));
        }

        public BindingList<StaniceAgregat> getStanice()
        {
            return stanice = new BindingList<StaniceAgregat>(citajStanice("ORDER BY s.stnid"));
        }

        public void dodajNoviPopis(string naziv, string lokacija)
        {
            proveri(naziv);
            Baza.Izvrsi("INSERT INTO popis (naziv, lokacija) VALUES (@p0, @p1)", naziv, lokacija);
        }

        public void izmeniPopis(int? popID, string naziv, string lokacija)
        {
            proveri(naziv);
            Baza.Izvrsi("UPDATE popis SET naziv = @p1, lokacija = @p2 WHERE popid = @p0", popID, naziv, lokacija);
        }

        private static void proveri(string naziv)
        {
            if (string.IsNullOrWhiteSpace(naziv))
                throw new ArgumentException("naziv popisa je obavezan.", nameof(naziv));
        }

        public void brisiPopis(int popID)
        {
            Baza.Izvrsi("DELETE FROM popis WHERE popid = @p0", popID);
        }

        /// <summary>Closes the count (EXECUT); a cancelled count keeps its status.</summary>
        public void zakljuciPopis(PopisiAgregat popis)
        {
            // greatest keeps the higher status: NEW (0) becomes EXECUT (1), while CANCELED (2)
            // stays 2; the status the database ends with is copied back into the row.
            popis.popis.stID = (byte)Baza.Skalar<short>("UPDATE popis SET stid = greatest(stid, @p1) WHERE popid = @p0 RETURNING stid",
                popis.popis.popID, (short)StatusiEnum.ESTAPOP.EXECUT);
        }

        /// <summary>Assigns the station to the current count or frees it; the caller flips the flag.</summary>
        public void actDeactStanicu(bool aktivna, StaniceAgregat stanica)
        {
            postaviStanicu("dodeljena", aktivna, stanica);
        }

        public void postaviNepoznateAdrese(bool dozvoljene, StaniceAgregat stanica)
        {
            postaviStanicu("nepoznate_adrese", dozvoljene, stanica);
            // Unlike actDeactStanicu, this sets the flag itself, which raises PropertyChanged for
            // the grid.
            stanica.nepoznateAdrese = dozvoljene;
        }

        private void postaviStanicu(string kolona, bool vrednost, StaniceAgregat stanica)
        {
            // kolona is placed into the SQL text and comes only from the two callers above; the
            // upsert creates the pair's row on first use and otherwise changes just that column.
            Baza.Izvrsi($"INSERT INTO popis_stanica (popid, stnid, {kolona}) VALUES (@p0, @p1, @p2) "
                + $"ON CONFLICT (popid, stnid) DO UPDATE SET {kolona} = excluded.{kolona}", trenutniPopis.popis.popID, stanica.stnID, vrednost);
        }

        public void syncPopise(int[] popIDs, int? linecount)
        {
            if (popisi != null && popIDs != null)
                ChangePoller.primeni(popisi, popIDs, citajPopise("WHERE p.popid = ANY(@p0)", popIDs), p => p.popis.popID);
        }

        public void syncPopiseStanice(PopisChangePoller.PopStanID[] pstnIDs, int? linecount)
        {
            if (stanice != null && pstnIDs != null)
            {
                // Only the station part of each pair is used; the stations are read against the
                // current count, whatever count the pair named.
                short[] stnIDs = pstnIDs.Select(i => i.stnID.Value).ToArray();
                // The condition uses @p1 because citajStanice puts the current count's ID in front
                // as @p0.
                ChangePoller.primeni(stanice, stnIDs, citajStanice("WHERE s.stnid = ANY(@p1)", stnIDs), s => s.stnID);
            }
        }

        public void syncPopisLinije(int[] popaIDs, int? linecount)
        {
            if (linije != null && popaIDs != null)
                ChangePoller.primeni(linije, popaIDs, citajLinije("AND l.popaid = ANY(@p1)", popaIDs), l => l.popaID);
        }

        private List<PopisiAgregat> citajPopise(string uslov, params object[] parametri)
        {
            return Baza.Citaj(POPISI + uslov, r => new PopisiAgregat
            {
                popis = new PopisDokument
                {
                    popID = r.V<int>("popid"),
                    naziv = r.V<string>("naziv"),
                    lokacija = r.V<string>("lokacija"),
                    stID = (byte)r.V<short>("stid"),
                    tzapoceto = r.V<DateTime>("tzapoceto")
                },
                brojLinijaPopisa = r.V<long>("linija")
            }, parametri);
        }

        private List<PopisLinija> citajLinije(string uslov, params object[] parametri)
        {
            return Baza.Citaj(LINIJE + uslov, r => new PopisLinija
            {
                popaID = r.V<int>("popaid"),
                popID = r.V<int>("popid"),
                artikal = r.V<string>("artikal"),
                opis = r.V<string>("opis"),
                adresa = r.V<string>("adresa"),
                adrStatusString = ((StatusiEnum.ESTAADR)r.V<short>("adr_status")).ToString(),
                kolicina = r.V<decimal?>("kolicina"),
                sifraJM = r.V<string>("sifra_jm"),
                vreme = r.V<DateTime>("vreme"),
                stanica = r.V<string>("naziv"),
                stdAdresa = r.V<string>("std_adresa"),
                stdAdresa2 = r.V<string>("std_adresa2")
            }, new object[] { trenutniPopis.popis.popID }.Concat(parametri).ToArray());
        }

        private List<StaniceAgregat> citajStanice(string uslov, params object[] parametri)
        {
            return Baza.Citaj(STANICE + uslov, r => new StaniceAgregat
            {
                stnID = r.V<short>("stnid"),
                nazivStanice = r.V<string>("naziv"),
                dodeljena = r.V<bool>("dodeljena"),
                nepoznateAdrese = r.V<bool>("nepoznate"),
                dokumenata = r.V<long>("dokumenata")
            }, new object[] { trenutniPopis.popis.popID }.Concat(parametri).ToArray());
        }

        public void Dispose()
        {
            // With the lists dropped, later sync calls find null and do nothing.
            popisi = null;
            linije = null;
            stanice = null;
        }
    }
}
