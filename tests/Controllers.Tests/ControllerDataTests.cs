/*
 * Checks two data holders used by the controllers. The parameter checker's result list is read
 * with a position cursor that GetResultInfo advances and sets to NotExgist once no result remains.
 * The PLC file tree data has a copy constructor that gives the copy its own file entries.
 */
using System.Collections.Generic;
using Mileria.GXW3.Controller.Checker.Managed;
using Mileria.GXW3.Controller.Online.Managed.OnlineOperation.PLCDataOperation;
using Xunit;

namespace Controllers.Tests
{
    public class ControllerDataTests
    {
        [Fact]
        public void CheckResultsAreReadInOrderAndThePositionEndsAtNotExgist()
        {
            // As the parameter checker's callers walk the results: from FirstDataPos until -1.
            var results = new CheckResultsParam();
            Assert.False(results.IsExgistResult());
            results.AddResultInfo(new ST_PARAM_CHECKRESULT { iErrorCode = 11, dwChkNodeID = 1 });
            results.AddResultInfo(new ST_PARAM_CHECKRESULT { iErrorCode = 22, bWarning = true });
            Assert.True(results.IsExgistResult());

            var read = new List<int>();
            int pos = CheckResultsParam.FirstDataPos;
            var item = new ST_PARAM_CHECKRESULT();
            while (true)
            {
                // Each call fills item from the current position and moves pos on; pos is tested
                // after the call because the call that ends the walk returns the end marker
                // instead of a result.
                results.GetResultInfo(ref pos, ref item);
                if (pos == CheckResultsParam.NotExgist)
                {
                    break;
                }
                read.Add(item.iErrorCode);
            }
            // Two results added give exactly two reads, in the order they were added.
            Assert.Equal(new[] { 11, 22 }, read);

            // A negative position is refused the same way and leaves the result untouched.
            pos = -5;
            results.GetResultInfo(ref pos, ref item);
            Assert.Equal(CheckResultsParam.NotExgist, pos);
            // 22 is what the last successful read left in item.
            Assert.Equal(22, item.iErrorCode);
        }

        [Fact]
        public void ACopiedPlcFileListOwnsItsEntries()
        {
            // The PLC data operation dialogs copy a list before editing it.
            var source = new ReadPLCFileTreeViewData { szCpuName = "CPU1", FileList = new List<ReadPLCFileData> { new ReadPLCFileData { szFileName = "MAIN" } } };
            var copy = new ReadPLCFileTreeViewData(source);
            copy.FileList[0].szFileName = "SUB";
            Assert.Equal("CPU1", copy.szCpuName);
            // Renaming the copy's entry leaves the source's entry as MAIN, so the entries are
            // copied rather than shared.
            Assert.Equal("MAIN", source.FileList[0].szFileName);
            // Copying data whose FileList is null gives a null list, not an empty one.
            Assert.Null(new ReadPLCFileTreeViewData(new ReadPLCFileTreeViewData()).FileList);
        }
    }
}
