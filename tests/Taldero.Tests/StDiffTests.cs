/*
 * Runs the structured text line diff on two example files and checks the paired line list, the
 * counters derived from it, and the quick check used on export. Item1 and Item2 hold the source
 * and destination lines, with an empty string on the side where the line is missing.
 */
using System.Linq;
using Mileria.Taldero;
using Mileria.Taldero.VerifyData;
using Mileria.Taldero.VerifyData.St;
using Xunit;

namespace Taldero.Tests
{
    public class StDiffTests
    {
        [Fact]
        public void StDiffPairsTheChangedLineAndReportsTheInsertedOne()
        {
            var info = new VerifyImageViewForm.VerifyInfo
            {
                SrcFilePath = LadderDiffTests.CopyExample("st_src.xml"),
                DstFilePath = LadderDiffTests.CopyExample("st_dst.xml"),
            };
            // The manager is built directly rather than through CreateDiffManager, so the info
            // needs no data type.
            var manager = new StDiffManager();
            Assert.Equal(ReturnCodes.Success, manager.DoDiff(ref info));

            // Item3: 0 changed, 1 destination only, 2 source only, 3 common.
            Assert.Equal(new[]
            {
                "Count := Count + 1;|Count := Count + 1;|3",
                "Speed := Count * 2;|Speed := Count * 3;|0",
                "|Alarm := Speed > 100;|1",
                "Lamp := Start AND NOT Stop;|Lamp := Start AND NOT Stop;|3",
            }, manager.ComparedList.Select(l => l.Item1 + "|" + l.Item2 + "|" + l.Item3).ToArray());
            // The counts follow from the list above: one changed line, one destination-only line,
            // and 1 + 1 = 2 differences in total.
            Assert.Equal(1, manager.ResultUnmatchNum);
            Assert.Equal(1, manager.ResultOnlyDestinationNum);
            Assert.Equal(2, manager.ResultTotalUnmatchNum);

            // The quick check used on export: a line was inserted.
            info.SrcFilePath = LadderDiffTests.CopyExample("st_src.xml");
            info.DstFilePath = LadderDiffTests.CopyExample("st_dst.xml");
            Assert.True(manager.DoSimpleDiff(info));
        }
    }
}
