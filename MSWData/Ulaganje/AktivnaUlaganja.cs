/*
 * The deliveries for the put-away screen: the list of deliveries, and the stations and lines of
 * the current one. The delivery list handed out stays bound to the screen; syncPrijemi brings it in
 * step with what the change poller reports.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using MSWData.Popis;

namespace MSWData.Ulaganje
{
    public class AktivnaUlaganja : IDisposable
    {
        /// <summary>
        /// {0} takes an optional WHERE placed before GROUP BY; mins and maxs are the lowest and
        /// highest task status of the delivery's receipts, both NULL for a delivery with no
        /// receipt.
        /// </summary>
        private const string ULAGANJA = "SELECT d.*, min(p.zstid) AS mins, max(p.zstid) AS maxs FROM prijem_dob d "
            + "LEFT JOIN prijem p ON p.pridobid = d.pridobid {0} GROUP BY d.pridobid ORDER BY d.pridobid";

        /// <summary>
        /// Only this list is kept for syncPrijemi; the stations and lines handed out are new lists
        /// on each call and are not synced.
        /// </summary>
        private BindingList<UlaganjeAgregat> ulaganja;

        public UlaganjeAgregat trenutnoUlaganje { get; set; }

        public BindingList<UlaganjeAgregat> pribaviListuUlaganja()
        {
            return ulaganja = new BindingList<UlaganjeAgregat>(citajUlaganja(""));
        }

        public BindingList<StaniceAgregat> pribaviStanice()
        {
            // dodeljena is true where the station has an assignment row for the current delivery;
            // prijema counts all deliveries the station is assigned to.
            return new BindingList<StaniceAgregat>(Baza.Citaj("SELECT s.stnid, s.naziv, ps.stnid IS NOT NULL AS dodeljena, "
                + "(SELECT count(*) FROM prijem_stanica x WHERE x.stnid = s.stnid) AS prijema "
                + "FROM stanica s LEFT JOIN prijem_stanica ps ON ps.stnid = s.stnid AND ps.pridobid = @p0 ORDER BY s.stnid",
                r => new StaniceAgregat
                {
                    stnID = r.V<short>("stnid"),
                    nazivStanice = r.V<string>("naziv"),
                    dodeljena = r.V<bool>("dodeljena"),
                    prijema = r.V<long>("prijema")
                }, trenutnoUlaganje.PriDobID));
        }

        /// <summary>Each receipt line with what was received and put away.</summary>
        public BindingList<LinijaUlaganja> pribaviListuLinijaUlaganja()
        {
            // The NULL columns give both line queries the same shape for citajLinije; ulozeno is 0
            // for a line with nothing put away, so a line with 10 received and 6 put away shows
            // neulozeno 4.
            return citajLinije("SELECT l.*, p.broj_prijema, coalesce(sum(u.kolicina), 0) AS ulozeno, NULL AS przaid, NULL AS vreme, NULL AS adresa, NULL AS adr_status "
                + "FROM prijem p JOIN prijem_linija l ON l.prid = p.prid LEFT JOIN ulaganje u ON u.praid = l.praid "
                + "WHERE p.pridobid = @p0 GROUP BY l.praid, p.broj_prijema ORDER BY l.praid", trenutnoUlaganje.PriDobID);
        }

        /// <summary>The station's put-away records for the current delivery.</summary>
        public BindingList<LinijaUlaganja> pribaviListuLinijaZaStanicu(StaniceAgregat stanica)
        {
            // One row per put-away record rather than per receipt line, ordered by time and then
            // by record ID.
            return citajLinije("SELECT l.*, p.broj_prijema, u.kolicina AS ulozeno, u.przaid, u.vreme, u.adresa, u.adr_status "
                + "FROM ulaganje u JOIN prijem_linija l ON l.praid = u.praid JOIN prijem p ON p.prid = l.prid "
                + "WHERE p.pridobid = @p0 AND u.stnid = @p1 ORDER BY u.vreme, u.przaid", trenutnoUlaganje.PriDobID, stanica.stnID);
        }

        /// <summary>Closes the delivery: its open put-away tasks reach EXECUT (4).</summary>
        public void zakljuciUlaganje(UlaganjeAgregat ulaganje)
        {
            // Only tasks below 4 are raised, so a cancelled one (5) keeps its status: receipts at
            // 2 and 5 end at 4 and 5, giving min 4 and max 5.
            Baza.Izvrsi("UPDATE prijem SET zstid = @p1 WHERE pridobid = @p0 AND zstid < @p1", ulaganje.PriDobID, (short)StatusiEnum.ESTATZAD.EXECUT);
            // The delivery is read again to refresh its min and max; [0] expects it to still
            // exist.
            ulaganje.zstID = citajUlaganja("WHERE d.pridobid = @p0", ulaganje.PriDobID)[0].zstID;
        }

        /// <summary>Assigns the station to the current delivery or frees it; the caller flips the flag.</summary>
        public void actDeactStanicu(bool aktivna, StaniceAgregat stanica)
        {
            // ON CONFLICT DO NOTHING makes assigning an already assigned station a no-op; deleting
            // a pair that is not there affects no rows.
            Baza.Izvrsi(aktivna ? "INSERT INTO prijem_stanica (pridobid, stnid) VALUES (@p0, @p1) ON CONFLICT DO NOTHING"
                : "DELETE FROM prijem_stanica WHERE pridobid = @p0 AND stnid = @p1", trenutnoUlaganje.PriDobID, stanica.stnID);
        }

        public void syncPrijemi(int[] prIDs, int? linecount)
        {
            if (ulaganja != null && prIDs != null)
                ChangePoller.primeni(ulaganja, prIDs, citajUlaganja("WHERE d.pridobid = ANY(@p0)", prIDs), u => u.PriDobID.Value);
        }

        private List<UlaganjeAgregat> citajUlaganja(string uslov, params object[] parametri)
        {
            return Baza.Citaj(string.Format(ULAGANJA, uslov), r => new UlaganjeAgregat
            {
                PriDobID = r.V<int>("pridobid"),
                brojIsporukeDobavljaca = r.V<string>("broj_isporuke"),
                stID = (byte)r.V<short>("stid"),
                zstID = new StatusZadataka { minStatus = (byte?)r.V<short?>("mins"), maxStatus = (byte?)r.V<short?>("maxs") },
                tzapoceto = r.V<DateTime?>("tzapoceto")
            }, parametri);
        }

        private static BindingList<LinijaUlaganja> citajLinije(string sql, params object[] parametri)
        {
            return new BindingList<LinijaUlaganja>(Baza.Citaj(sql, r => new LinijaUlaganja
            {
                praID = r.V<int>("praid"),
                prID = r.V<int>("prid"),
                przaID = r.V<int?>("przaid"),
                brojPrijema = r.V<string>("broj_prijema"),
                brReda = r.V<int?>("br_reda"),
                artikalno = r.V<string>("artikalno"),
                artikal = r.V<string>("artikal"),
                potrebno = r.V<decimal>("potrebno"),
                primljeno = r.V<decimal>("primljeno"),
                ulozeno = r.V<decimal>("ulozeno"),
                vremeUl = r.V<DateTime?>("vreme"),
                adrpoliceUl = r.V<string>("adresa"),
                ulAdresaStatus = r["adr_status"] is short s ? ((StatusiEnum.ESTAADR)s).ToString() : null
            }, parametri));
        }

        public void Dispose()
        {
            // After this, syncPrijemi does nothing.
            ulaganja = null;
        }
    }
}
