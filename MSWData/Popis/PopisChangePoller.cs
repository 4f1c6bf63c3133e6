/*
 * Watches inventory counts, their station assignments, their lines and the stations (one switch
 * each) and reports the changed IDs of each.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace MSWData.Popis
{
    public class PopisChangeArgs : ChangeArgs
    {
        public int[] popIDs;
        public PopisChangePoller.PopStanID[] popstIDs;
        public int[] popaIDs;
        // How many changes of counts, assignments and lines the batch holds (null: none).
        public int? Plinecount, PSlinecount, PLlinecount;
    }

    public class PopisChangePoller : ChangePoller
    {
        [Flags]
        public enum CHANGED_ENTITY
        {
            NONE = 0,
            POPIS = 1,
            POPSTAN = 2,
            POPIS_LINIJA = 4,
            STANICA = 8
        }

        public struct PopStanID
        {
            public int popID;
            public short? stnID;
        }

        public event EventHandler<PopisChangeArgs> gotChanges;

        public PopisChangePoller(bool popisi, bool popisStanice, bool linije, bool stanice, int interval)
            : base(interval, popisi ? "POPIS" : null, popisStanice ? "POPSTAN" : null, linije ? "POPIS_LINIJA" : null, stanice ? "STANICA" : null)
        {
        }

        public CHANGED_ENTITY changeFlags => (CHANGED_ENTITY)flags;

        /// <summary>The counts changed in the last reported batch.</summary>
        public int[] popIDs { get; private set; }

        internal override ChangeArgs prijavi(List<Promena> promene)
        {
            PopisChangeArgs args = new PopisChangeArgs
            {
                popIDs = ids(promene, "POPIS"),
                popstIDs = niz(promene.Where(p => p.entitet == "POPSTAN").Select(p => new PopStanID { popID = p.id1.Value, stnID = (short?)p.id2 })),
                popaIDs = ids(promene, "POPIS_LINIJA"),
                Plinecount = broj(promene, "POPIS"),
                PSlinecount = broj(promene, "POPSTAN"),
                PLlinecount = broj(promene, "POPIS_LINIJA")
            };
            popIDs = args.popIDs;
            gotChanges?.Invoke(this, args);
            return args;
        }
    }
}
