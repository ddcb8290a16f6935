using System.Globalization;
using System.Threading;
using Mileria.GXW3.Resource.Common;
using Mileria.GXW3.Resource.StringTable.Managed;
using Mileria.GXW3.Standard.Managed;
using Xunit;

namespace Standard.Tests
{
    /// <summary>A part's own string IDs, numbered as the parts number theirs.</summary>
    internal class OwnIds
    {
        public const GXW3StringID IDS_OWN_WINDOWTITLE = (GXW3StringID)2000010;
    }

    public class StringTableTests
    {
        [Fact]
        public void LooksUpTheOwnersIdsThenTheSuitesThenTheNumber()
        {
            StringTable table = StringTable.CreateStringTable(this);

            // A number the owner's assembly names reads as the owner's name, whatever other parts call it.
            Assert.Equal("IDS_OWN_WINDOWTITLE", table.GetString(OwnIds.IDS_OWN_WINDOWTITLE));
            // The common IDs as the parts pass them: (GXW3StringID)StringID.IDS_COMMON_APPNAME.
            Assert.Equal("IDS_COMMON_APPNAME", table.GetString((GXW3StringID)StringID.IDS_COMMON_APPNAME));
            Assert.Equal("IDS_COMMON_APPNAME", table.GetCommonString(StringID.IDS_COMMON_APPNAME));
            // The shared table knows only the suite's names.
            Assert.Equal("IDS_COMMON_APPNAME", Singleton<StringResource>.Instance.GetString(GXW3StringID.IDS_COMMON_APPNAME));
            Assert.Equal("2000010", StringTableAccessor.Instance.GetString((GXW3StringID)2000010));
        }

        [Fact]
        public void FollowsTheUiCulture()
        {
            CultureInfo saved = Thread.CurrentThread.CurrentUICulture;
            try
            {
                StringTable table = StringTable.CreateStringTable(this);
                Thread.CurrentThread.CurrentUICulture = new CultureInfo("ko-KR");
                Assert.Equal("ko-KR", table.GetCulture());
                Thread.CurrentThread.CurrentUICulture = new CultureInfo("ja-JP");
                Assert.Equal("ja-JP", table.GetCulture());
                Assert.Equal("IDS_COMMON_APPNAME", table.GetString(GXW3StringID.IDS_COMMON_APPNAME));
            }
            finally
            {
                Thread.CurrentThread.CurrentUICulture = saved;
            }
        }
    }
}
