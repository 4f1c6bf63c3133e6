/*
 * Watches deliveries (with their receipts' task states), their station assignments, the receipt
 * lines and the put-away records (one switch each); it reports the changed deliveries.
 */
using System;
using System.Collections.Generic;

namespace MSWData.Ulaganje
{
    public class UlaganjeChangeArgs : ChangeArgs
    {
        public int[] prIDs;
        // How many delivery changes the batch holds (null: none).
        public int? PRlinecount;
    }

    public class UlaganjeChangePoller : ChangePoller
    {
        [Flags]
        public enum CHANGED_ENTITY
        {
            NONE = 0,
            PRIJEMI = 1,
            PRISTAN = 2,
            PRIJEM_LINIJA = 4,
            ULAGANJE = 8
        }

        public event EventHandler<UlaganjeChangeArgs> gotChanges;

        public UlaganjeChangePoller(bool prijemi, bool stanice, bool linije, bool ulaganja, int interval)
            : base(interval, prijemi ? "PRIJEMI" : null, stanice ? "PRISTAN" : null, linije ? "PRIJEM_LINIJA" : null, ulaganja ? "ULAGANJE" : null)
        {
        }

        public CHANGED_ENTITY changeFlags => (CHANGED_ENTITY)flags;

        internal override ChangeArgs prijavi(List<Promena> promene)
        {
            UlaganjeChangeArgs args = new UlaganjeChangeArgs { prIDs = ids(promene, "PRIJEMI"), PRlinecount = broj(promene, "PRIJEMI") };
            gotChanges?.Invoke(this, args);
            return args;
        }
    }
}
