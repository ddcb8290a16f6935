using Mileria.GXW3.Controller.Converter.Managed.FrontEnd.Process;
using Xunit;

namespace Converter.Tests
{
    public class UserTagFbCheckerTests
    {
        // A data type the project's FB definitions do not hold is not a user tag FB (and no
        // empty name is looked up).
        [Fact]
        public void UnknownFbTypeIsNoUserTagFb()
        {
            var checker = new UserTagFbChecker("Project");
            Assert.False(checker.IsUserTagFB("NO_SUCH_FB"));
            Assert.False(checker.IsUserTagFB(""));
        }
    }
}
