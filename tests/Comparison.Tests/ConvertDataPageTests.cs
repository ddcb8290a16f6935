/*
 * Builds an in-memory converted-data result with three rows: one equal, one differing and one
 * source-only. It feeds that result, with a colour setting, to the converted-data page for a
 * program file. The page is checked twice: after InitialUpdate it shows every row and colours the
 * differing row apart, and after DisplaySwitching it keeps only the rows that are not COMMON.
 */
using System.Collections.Generic;
using System.Drawing;
using Mileria.GXW3.Controller.Comparison.Managed.Creators.ConvertData;
using Mileria.GXW3.Entity.Managed.Base.Comparison;
using Mileria.GXW3.Entity.Managed.Base.User;
using Xunit;
using ProjectTypes = Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project.Types;

namespace Comparison.Tests
{
    /// <summary>The converted-data result page (112) of a program file.</summary>
    public class ConvertDataPageTests
    {
        /// <summary>
        /// n fills the number and both step columns, and the status is stored as the text of the
        /// enum's integer value.
        /// </summary>
        static Dictionary<string, string> Row(int n, string src, string dest, DiffItem status)
        {
            return new Dictionary<string, string>
            {
                { ConvertDataResultKey.Number, n.ToString() }, { ConvertDataResultKey.SrcStep, n.ToString() },
                { ConvertDataResultKey.SrcText, src }, { ConvertDataResultKey.DestStep, n.ToString() },
                { ConvertDataResultKey.DestText, dest }, { ConvertDataResultKey.ResultStatus, ((int)status).ToString() },
            };
        }

        // The page lists the result's rows, a differing row in the difference colours, and
        // "differences only" leaves out the rows both sides share.
        [Fact]
        public void PageListsTheRowsAndShowsOnlyDifferencesWhenSwitched()
        {
            var store = new LadderPageTests.LdResult(typeof(IConvertDataResult));
            store.Rows.Add(Row(0, "LD X0", "LD X0", DiffItem.COMMON));
            store.Rows.Add(Row(1, "OUT Y0", "OUT Y1", DiffItem.DIFF));
            // A source-only row with empty destination text.
            store.Rows.Add(Row(2, "END", "", DiffItem.ONLYSRC));
            var result = (IConvertDataResult)store.GetTransparentProxy();
            result.ComparerKey = "Mileria.GXW3.Controller.Comparison.Managed.Comparers.ConvertData.IConvertDataComparer";

            var page = new ConvertDataControl<ConvertDataPresentation, ConvertDataAbstraction>(ProjectTypes.ProgramFile);
            // The comparison colours the user settings hold (function 8), one per key.
            var data = ColorFontCacheTests.Setting("DejaVu Sans");
            // Each key adds 0x101010 to the running value before it is used, so the first key gets
            // 0x202020, the second 0x303030 and the ninth 0xA0A0A0; all nine colours differ.
            uint color = 0x101010u;
            foreach (string key in new[] { "NormalText", "NormalBack", "DiffText", "DiffBack", "DiffSrc", "SrcBack", "DiffDes", "DestBack", "InvalidBack" })
            {
                data.colorItemList.Add(new ColorItem { szKey = key, color = color += 0x101010u });
            }
            var colorFont = new ColorFontCacheTests.ColorFontSetting { FunctionId = 8u, Data = data };
            page.InitialUpdate(result, (IColorFontInfo)colorFont.GetTransparentProxy());

            var view = ((ConvertDataPresentation)page.Presentation).ListView;
            Assert.Equal(3, view.VirtualListSize);
            Assert.Equal("OUT Y1", view.ListViewItemCache[1].SubItems[4].Text);
            // Possible only because every key got its own colour above, so the differing row
            // cannot share the equal row's back colour.
            Assert.NotEqual(view.ListViewItemCache[0].BackColor, view.ListViewItemCache[1].BackColor);
            Assert.NotNull(page.Icon);

            // Switching drops the COMMON row: two rows remain, and the differing row moves to
            // index 0.
            page.DisplaySwitching();
            Assert.Equal(2, view.VirtualListSize);
            Assert.Equal("OUT Y0", view.ListViewItemCache[0].SubItems[2].Text);
        }
    }
}
