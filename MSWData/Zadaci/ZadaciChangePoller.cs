/*
 * Watches orders, order lines and picking tasks (one switch each) and reports the changed IDs of
 * each. A change of a line or task also reports its order.
 */
using System;
using System.Collections.Generic;

namespace MSWData.Zadaci
{
    public class ZadaciChangeArgs : ChangeArgs
    {
        public int[] pIDs;
        public int[] paIDs;
        public int[] zpaIDs;
    }

    public class ZadaciChangePoller : ChangePoller
    {
        [Flags]
        public enum CHANGED_ENTITY
        {
            NONE = 0,
            PORUDZBINA = 1,
            PORUDZBINA_LINIJA = 2,
            ZADATAK = 4
        }

        public event EventHandler<ZadaciChangeArgs> gotChanges;

        public ZadaciChangePoller(bool porudzbine, bool linije, bool zadaci, int interval)
            : base(interval, porudzbine ? "PORUDZBINA" : null, linije ? "PORUDZBINA_LINIJA" : null, zadaci ? "ZADATAK" : null)
        {
        }

        public CHANGED_ENTITY changeFlags => (CHANGED_ENTITY)flags;

        internal override ChangeArgs prijavi(List<Promena> promene)
        {
            ZadaciChangeArgs args = new ZadaciChangeArgs
            {
                pIDs = ids(promene, "PORUDZBINA"),
                paIDs = ids(promene, "PORUDZBINA_LINIJA"),
                zpaIDs = ids(promene, "ZADATAK")
            };
            gotChanges?.Invoke(this, args);
            return args;
        }
    }
}
