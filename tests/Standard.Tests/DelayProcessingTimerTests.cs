/*
 * Checks how a timer with a long interval runs its Elapsed handlers when ReadyToRun is called by
 * hand instead of waiting for the interval. A run is pending only between Start and the next
 * ReadyToRun or Cancel, and volatile processing drops the handlers once they have run or been
 * cancelled.
 */
using Mileria.GXW3.Standard.Managed;
using Xunit;

namespace Standard.Tests
{
    public class DelayProcessingTimerTests
    {
        [Fact]
        public void ReadyToRunRunsAPendingRunOnceAndVolatileHandlersOnlyOnce()
        {
            using (DelayProcessingTimer timer = new DelayProcessingTimer())
            {
                // A long interval keeps the timer from elapsing by itself while the test runs, so
                // every counted run comes from ReadyToRun.
                timer.Interval = 60000D;
                timer.VolatileProcessing = true;
                int runs = 0;
                timer.Elapsed += delegate { runs++; };

                // The timer is not started yet, so nothing is pending and this call runs nothing.
                timer.ReadyToRun();
                Assert.Equal(0, runs);

                timer.Start();
                timer.ReadyToRun();
                // The second ReadyToRun finds no pending run, so one Start gives at most one run.
                timer.ReadyToRun();
                Assert.Equal(1, runs);

                // Restarting after a volatile run does not bring the handler back, so the count
                // stays at 1.
                timer.Start();
                timer.ReadyToRun();
                Assert.Equal(1, runs);
            }
        }

        [Fact]
        public void CancelDropsVolatileHandlersAndKeepsTheOthers()
        {
            using (DelayProcessingTimer volatileTimer = new DelayProcessingTimer())
            using (DelayProcessingTimer keptTimer = new DelayProcessingTimer())
            {
                volatileTimer.Interval = keptTimer.Interval = 60000D;
                volatileTimer.VolatileProcessing = true;
                int volatileRuns = 0, keptRuns = 0;
                volatileTimer.Elapsed += delegate { volatileRuns++; };
                keptTimer.Elapsed += delegate { keptRuns++; };

                volatileTimer.Start();
                // Cancel on a volatile timer removes its handler, so the later Start and
                // ReadyToRun run nothing.
                volatileTimer.Cancel();
                volatileTimer.Start();
                volatileTimer.ReadyToRun();
                keptTimer.Start();
                // The non-volatile timer keeps its handler through Cancel: each later Start and
                // ReadyToRun pair runs it once, giving 2.
                keptTimer.Cancel();
                keptTimer.Start();
                keptTimer.ReadyToRun();
                keptTimer.Start();
                keptTimer.ReadyToRun();

                Assert.Equal(0, volatileRuns);
                Assert.Equal(2, keptRuns);
            }
        }
    }
}
