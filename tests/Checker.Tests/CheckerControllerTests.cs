using System;
using Mileria.GXW3.Controller.Checker.Managed;
using Mileria.GXW3.ServiceBus.Managed;
using Mileria.GXW3.WorkWindow.Parameter.Common;
using Xunit;

namespace Checker.Tests
{
    public class CheckerControllerTests
    {
        // 099: the parameter editors (267 through 266's CheckerAccessor) connect to the checker the
        // bus loads from its proxy assembly; the editors that name labels (044's tag FB editor,
        // 075, 187, 220's LabelChecker) get a name's errors back from it.
        [Fact]
        public void EditorsGetTheCheckerAndItsLabelNameResults()
        {
            Assert.True(new CheckerAccessor().ConnectChecker());

            ICheckerController checker;
            Assert.True(new ServiceProvider().ProvideService(out checker));
            CheckResults result;
            Assert.True(checker.CheckLabelName("LAMP_1"));
            Assert.False(checker.CheckLabelName("1LAMP", out result));
            Assert.Equal(ErrorCodes.ProhibitionCharLabelError, result.GetErrorCode(0));
            checker.KeywordCheck(0, 65535, 2, 0, "END_IF", out result);
            Assert.Equal(ErrorCodes.IECKeywordLabelError, result.GetErrorCode(0));
            checker.KeywordCheck(0, 65535, 2, 0, "LAMP", out result);
            Assert.Equal(0, result.GetSize());
        }

        // A proxy the bus attached no native checker to fails each check with the framework's
        // mapped message, not the native error.
        [Fact]
        public void CheckWithoutNativeServiceFailsWithTheMappedMessage()
        {
            using (var proxy = new CheckerControllerProxy())
            {
                Assert.True(proxy.IsEmpty());
                var e = Assert.Throws<Exception>(() => proxy.CheckLabelName("LAMP"));
                Assert.Equal("Failed Process", e.Message);
            }
        }
    }
}
