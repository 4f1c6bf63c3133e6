/*
 * Drives a PopisChangePoller against the database and checks that a batch of changes keeps being
 * reported through gotChanges until the handler either marks it processed or calls
 * updateMaxVersions. The handler does no checking itself: it records each report into a blocking
 * queue, and the test thread takes reports from that queue with timeouts. The shared odgovor
 * string decides how the handler answers each report.
 */
using System;
using System.Collections.Concurrent;
using MSWData.Popis;
using Xunit;

namespace ValtaTor.Tests
{
    /// <summary>The change mechanism the three pollers share.</summary>
    public class PollerTests
    {
        [Fact]
        public void ABatchIsReportedAgainUntilProcessedOrAcknowledged()
        {
            Db.Reset();
            Db.Sql("INSERT INTO popis (naziv) VALUES ('pre starta')");
            BlockingCollection<PopisChangeArgs> prijave = new BlockingCollection<PopisChangeArgs>();
            // The handler reads this on every report. "ne" leaves the batch pending, "obradi"
            // marks it processed, and "potvrdi" acknowledges it through updateMaxVersions while
            // ChangesProcessed stays false.
            string odgovor = "ne";
            using (PopisChangePoller poller = new PopisChangePoller(true, false, true, false, 1))
            {
                poller.gotChanges += (s, e) =>
                {
                    e.ChangesProcessed = odgovor == "obradi";
                    if (odgovor == "potvrdi") poller.updateMaxVersions();
                    prijave.Add(e);
                };
                poller.startPolling();
                // Stations are switched off, and the count written before the start is not reported.
                Db.Sql("INSERT INTO stanica VALUES (1, 'S', '01'); INSERT INTO popis_stanica VALUES (1, 1, true, false); INSERT INTO popis (naziv) VALUES ('a')");

                PopisChangeArgs prva = Sledeca(prijave);
                Assert.Equal(new[] { 2 }, prva.popIDs);
                Assert.Null(prva.popstIDs);
                Assert.Equal(PopisChangePoller.CHANGED_ENTITY.POPIS, poller.changeFlags);
                // Nothing was processed, so the same batch comes again.
                Assert.Equal(new[] { 2 }, Sledeca(prijave).popIDs);

                Db.Sql("INSERT INTO popis_linija (popid) VALUES (1)");
                odgovor = "obradi";
                // Repeats of the old batch may arrive before the new line is seen, so reports
                // without popaIDs are skipped. The pending popis 2 and the line's popis 1 then
                // come together in one batch.
                PopisChangeArgs zajedno = Sledeca(prijave, a => a.popaIDs != null);
                Assert.Equal(new[] { 2, 1 }, zajedno.popIDs);
                Assert.Equal(new[] { 1 }, zajedno.popaIDs);
                Assert.Equal(zajedno.popIDs, poller.popIDs);
                Assert.Equal(PopisChangePoller.CHANGED_ENTITY.POPIS | PopisChangePoller.CHANGED_ENTITY.POPIS_LINIJA, poller.changeFlags);
                // Once the batch is processed, no report comes within 2.5 seconds.
                Assert.False(prijave.TryTake(out _, 2500));

                odgovor = "potvrdi";
                Db.Sql("UPDATE popis SET naziv = 'b' WHERE popid = 2");
                Assert.Equal(new[] { 2 }, Sledeca(prijave).popIDs);
                // updateMaxVersions alone stops the repeat, although ChangesProcessed stays false.
                Assert.False(prijave.TryTake(out _, 2500));
            }
        }

        private static PopisChangeArgs Sledeca(BlockingCollection<PopisChangeArgs> prijave, Func<PopisChangeArgs, bool> uslov = null)
        {
            PopisChangeArgs a;
            // Each take waits up to 5 seconds and fails the test with "nema prijave" on a timeout.
            // Takes repeat for as long as the condition rejects the report taken.
            do Assert.True(prijave.TryTake(out a, 5000), "nema prijave");
            while (uslov != null && !uslov(a));
            return a;
        }
    }
}
