/*
 * Exercises the external-diff adapter. SimpleVerify on two temporary files succeeds without any
 * viewer when their contents match, and fails when they differ and no viewer can be reached.
 * GetModificationIsoTime formats an element's modification date as local ISO 8601 text with an
 * offset; for an unknown id it returns false with an empty string.
 */
using System;
using System.IO;
using Mileria.GXW3.Controller.Comparison.Managed.Comparers.ExternalDiff;
using Mileria.GXW3.Entity.Managed;
using Mileria.GXW3.ServiceBus.Managed;
using Xunit;

namespace Comparison.Tests
{
    public class TalderoManagerAdapterTests
    {
        [Fact]
        public void SimpleVerifyAcceptsEqualFilesAndFailsWithoutTheViewer()
        {
            ITalderoManagerAdapter adapter;
            Assert.True(new ServiceProvider().ProvideService(out adapter));

            string a = Path.GetTempFileName(), b = Path.GetTempFileName();
            File.WriteAllText(a, "<Ladder><Block>LD X0</Block></Ladder>");
            File.WriteAllText(b, "<Ladder><Block>LD X0</Block></Ladder>");
            // Identical contents give 1 without needing the viewer.
            Assert.Equal(1, adapter.SimpleVerify(1, a, b, 2));

            // Different data needs the viewer; none stands beside the test, so the verify fails.
            File.WriteAllText(b, "<Ladder><Block>LD X1</Block></Ladder>");
            Assert.Equal(-1, adapter.SimpleVerify(1, a, b, 2));
            // No viewer was started, so there is nothing to bring to the foreground.
            Assert.False(adapter.SetForegroundTaldero());
        }

        [Fact]
        public void ModificationTimeIsReadFromTheBodyAndMissingBodyFails()
        {
            var adapter = new TalderoManagerAdapter();
            using (var provider = new EntityProvider())
            {
                var body = provider.CreateElement(0x7650002, "MAIN", provider.CreateRoot("", Path.GetTempPath(), "IsoTime"));
                string iso;
                Assert.True(adapter.GetModificationIsoTime(body.Id, out iso));
                // The expected text is the local time followed by the UTC offset with a colon,
                // which is what the zzz format gives.
                Assert.Equal(body.ModifiedDate.ToLocalTime().ToString("yyyy-MM-ddTHH:mm:sszzz"), iso);
                // An id that no element has returns false and sets the output to the empty string,
                // not null.
                Assert.False(adapter.GetModificationIsoTime(0xFFFFFFFFFFUL, out iso));
                Assert.Equal(string.Empty, iso);
            }
        }
    }
}
