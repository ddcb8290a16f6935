using System;
using Mileria.GXW3.Controller.SymbolPos.Managed.Search;
using Xunit;
using NativeLocalList = Mileria.GXW3.Controller.SymbolPos.Native.Search.IResultLocalList;

namespace ControllersB.Tests
{
    public unsafe class ResultListProxyTests
    {
        // The search engines add their hits through the result list proxy and read them back as
        // records; an inline ST block's replace works on the partial list of the records inside
        // that block's position range.
        [Fact]
        public void RecordsAddedThroughTheProxyReadBackAndSplitByPositionRange()
        {
            IResultLocalList results = new ResultLocalListProxy((IntPtr)NativeLocalList.Create());
            results.SearchFor = "M0";
            results.AddRecord(5, "ID=5\tPI=Row=1", 0, "M0 := TRUE;", string.Empty);
            results.AddRecord(7, "ID=7\tPI=Blk=1,ISTJump=Row=2", 0, "OUT M0", string.Empty);
            results.AddRecord(7, "ID=7\tPI=Blk=1,ISTJump=Row=4", 3, string.Empty, "read only");
            results.AddRecord(9, "ID=9\tPI=Row=3", 0, "LD M0", string.Empty);
            results.PopBack();

            Assert.Equal(3, results.Records.Count);
            IResultRecord last = results.Records[2];
            Assert.Equal(new object[] { "M0", 7UL, "ID=7\tPI=Blk=1,ISTJump=Row=4", 3, "read only" },
                new object[] { last.SearchFor, last.SearchForElementId, last.SymbolPosition, last.RecordType, last.ErrorDescription });

            Tuple<IResultLocalList, uint> block = results.CreatePartialList("ID=7\tPI=Blk=1,ISTJump", 0);
            Assert.Equal(1u, block.Item2);
            Assert.Equal(new[] { "OUT M0", string.Empty }, block.Item1.Records.ConvertAll(r => r.Target));
            Assert.Equal("M0", block.Item1.SearchFor);
        }
    }
}
