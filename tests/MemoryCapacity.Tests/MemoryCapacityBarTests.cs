using Mileria.GXW3.Dialog.Offline.OfflineOperation.MemoryCapacity.Managed;
using Xunit;

namespace MemoryCapacity.Tests
{
    // The memory capacity dialog's bar: the used part plus the requested part against the memory's
    // maximum, flagged as an error from 95% of it or when the request alone exceeds it.
    public class MemoryCapacityBarTests
    {
        private static MemoryCapacityBar Show(long max, long used, long request)
        {
            MemoryCapacityBar bar = new MemoryCapacityBar();
            bar.MaxCapacity = max;
            bar.UsedCapacity = used;
            bar.RequestCapacity = request;
            bar.UpdateView();
            return bar;
        }

        [Fact]
        public void UsedPlusRequestFromNinetyFivePercentIsAnError()
        {
            using (MemoryCapacityBar fits = Show(1000, 300, 100))
            using (MemoryCapacityBar full = Show(1000, 900, 60))
            {
                Assert.False(fits.Error);
                Assert.True(full.Error);
            }
        }

        [Fact]
        public void RequestAboveTheMaximumIsAnErrorWithNothingUsed()
        {
            using (MemoryCapacityBar bar = Show(1000, 0, 1001))
            {
                Assert.True(bar.Error);
            }
        }
    }
}
