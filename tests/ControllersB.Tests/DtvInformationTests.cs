/*
 * Checks how DtvName joins a DTV's root header label name with its FB header's hardware name
 * extension, falling back to the FB label.
 */
using Mileria.GXW3.Controller.SymbolPos.Managed.Search;
using Xunit;

namespace ControllersB.Tests
{
    public class DtvInformationTests
    {
        /// <summary>
        /// Builds a DTV from just the three names that DtvName reads; the body item is empty.
        /// </summary>
        private static DtvInformation Dtv(string instance, string label, string hne)
        {
            return new DtvInformation
            {
                RootHeaderItem = new RootHeaderItem { LabelName = instance },
                FbHeaderItem = new FbHeaderItem { LabelName = label, HardwareNameExtension = hne },
                BodyItem = new RootBodyItem(),
            };
        }

        [Fact]
        public void DtvNameIsTheInstanceFollowedByTheHneOrElseTheLabel()
        {
            // No separator is added: "FB1" + ".IN_X" gives "FB1.IN_X". An empty or null extension
            // falls back to the label, so "FB1" + "IN" gives "FB1IN".
            Assert.Equal("FB1.IN_X", Dtv("FB1", "IN", ".IN_X").DtvName);
            Assert.Equal("FB1IN", Dtv("FB1", "IN", "").DtvName);
            Assert.Equal("FB1IN", Dtv("FB1", "IN", null).DtvName);
        }
    }
}
