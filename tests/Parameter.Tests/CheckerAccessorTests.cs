using System.Collections.Generic;
using Mileria.GXW3.Controller.Checker.Managed;
using Mileria.GXW3.WorkWindow.Parameter.Common;
using Xunit;

namespace Parameter.Tests
{
    /// <summary>
    /// The parameter editors' input errors: a parts editor's check code becomes the checker's
    /// parameter error, with the checker's message, and the listed ignore codes add nothing.
    /// </summary>
    public class CheckerAccessorTests
    {
        [Fact]
        public void UIErrorCodeIsKeptAsTheCheckersErrorWithItsMessage()
        {
            var accessor = new CheckerAccessor();
            Assert.True(accessor.ConnectChecker());

            accessor.MakeUIError(7);
            Assert.False(accessor.IsError());

            accessor.MakeUIError(13);
            var errors = new List<ST_PARAM_CHECKRESULT>();
            accessor.GetErrorInfoList(ref errors);

            Assert.True(accessor.IsError());
            ST_PARAM_CHECKRESULT error = Assert.Single(errors);
            Assert.Equal(8228, error.iErrorCode);
            Assert.Contains("8228", error.szErrMessage);
        }
    }
}
