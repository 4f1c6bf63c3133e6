/*
 * The mechanism the change pollers share. Every insert, update or delete of a watched table leaves
 * a versioned row in the table promena (schema.sql). Every interval a poller reads the rows after
 * the version it has acknowledged and reports them as one batch through its gotChanges event. The
 * batch is acknowledged when a handler leaves ChangesProcessed true, or by updateMaxVersions();
 * until then each poll reports it again, together with what came after it.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using System.Linq;
using System.Threading;

namespace MSWData
{
    public class ChangeArgs : EventArgs
    {
        public bool ChangesProcessed { get; set; }
    }

    internal class Promena
    {
        public long ver;
        public string entitet;
        public int? id1, id2;
    }

    public abstract class ChangePoller : IDisposable
    {
        // The entity with index i sets bit 1 << i of the change flags; null where it is switched off.
        private readonly string[] entiteti;
        private readonly int interval;
        private long potvrdjeno, prijavljeno;
        private Thread nit;
        private readonly ManualResetEvent kraj = new ManualResetEvent(false);
        protected int flags;

        protected ChangePoller(int intervalSekundi, params string[] entiteti)
        {
            this.entiteti = entiteti;
            interval = intervalSekundi * 1000;
        }

        /// <summary>Only changes made after this call are reported; a second call does nothing.</summary>
        public void startPolling()
        {
            if (nit != null) return;
            potvrdjeno = prijavljeno = Baza.Skalar<long>("SELECT coalesce(max(ver), 0) FROM promena");
            kraj.Reset();
            nit = new Thread(() =>
            {
                while (!kraj.WaitOne(interval))
                {
                    try { poll(); }
                    catch (Exception ex) { Debug.Print("Promene nisu pročitane. " + ex.Message); }
                }
            }) { IsBackground = true, Name = GetType().Name };
            nit.Start();
        }

        /// <summary>Does not wait for a poll under way, which may be waiting for the UI thread.</summary>
        public void stopPolling()
        {
            kraj.Set();
            nit = null;
        }

        /// <summary>Acknowledges the last reported batch.</summary>
        public void updateMaxVersions()
        {
            potvrdjeno = prijavljeno;
        }

        private void poll()
        {
            List<Promena> promene = Baza.Citaj("SELECT ver, entitet, id1, id2 FROM promena WHERE ver > @p0 AND entitet = ANY(@p1) ORDER BY ver",
                r => new Promena { ver = r.V<long>("ver"), entitet = r.V<string>("entitet"), id1 = r.V<int?>("id1"), id2 = r.V<int?>("id2") },
                potvrdjeno, entiteti.Where(e => e != null).ToArray());
            if (promene.Count == 0 || kraj.WaitOne(0)) return;
            flags = promene.Aggregate(0, (f, p) => f | 1 << Array.IndexOf(entiteti, p.entitet));
            prijavljeno = promene[promene.Count - 1].ver;
            if (prijavi(promene).ChangesProcessed)
                potvrdjeno = prijavljeno;
        }

        /// <summary>Builds the batch's arguments and raises gotChanges with them.</summary>
        internal abstract ChangeArgs prijavi(List<Promena> promene);

        /// <summary>The distinct values, or null where there are none.</summary>
        internal static T[] niz<T>(IEnumerable<T> vrednosti)
        {
            T[] a = vrednosti.Distinct().ToArray();
            return a.Length > 0 ? a : null;
        }

        internal static int[] ids(List<Promena> promene, string entitet) =>
            niz(promene.Where(p => p.entitet == entitet && p.id1.HasValue).Select(p => p.id1.Value));

        /// <summary>How many changes of the entity the batch holds, or null where it holds none.</summary>
        internal static int? broj(List<Promena> promene, string entitet)
        {
            int n = promene.Count(p => p.entitet == entitet);
            return n > 0 ? n : (int?)null;
        }

        /// <summary>
        /// Brings a bound list in step with the fresh rows read for the changed keys: an item is
        /// replaced by its fresh row, a fresh row without an item is appended, and an item whose key
        /// has no fresh row any more is removed.
        /// </summary>
        internal static void primeni<T, K>(BindingList<T> lista, IEnumerable<K> kljucevi, List<T> sveze, Func<T, K> kljuc)
        {
            foreach (K k in kljucevi.Distinct())
            {
                T svez = sveze.FirstOrDefault(x => kljuc(x).Equals(k));
                int i = lista.ToList().FindIndex(x => kljuc(x).Equals(k));
                if (i < 0 && svez != null)
                    lista.Add(svez);
                else if (i >= 0 && svez != null)
                    lista[i] = svez;
                else if (i >= 0)
                    lista.RemoveAt(i);
            }
        }

        public void Dispose()
        {
            stopPolling();
        }
    }
}
