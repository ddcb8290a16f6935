/*
 * Checks that a new ConsistencyCheck, before any unit is set, returns -1 from both its write and
 * read checks and reports nothing inconsistent.
 */
using Mileria.GXW3.Dialog.Online.OnlineOperation.ConsistencyCheck.Managed;
using Xunit;

namespace OnlineDialogs.Tests
{
    public class ConsistencyCheckTests
    {
        [Fact]
        public void ChecksBeforeTheUnitIsSetFailAndFindNothingInconsistent()
        {
            using (var check = new ConsistencyCheck())
            {
                Assert.Equal(-1, check.DoConsistencyCheckOnWrite());
                Assert.Equal(-1, check.DoConsistencyCheckOnRead());
                Assert.False(check.IsInconsistent());
            }
        }
    }
}
