/*
 * Compares ladder exports in HTML and XML form. CopyExample and TempPath give each test private
 * copies in new temp folders, and other test classes reuse them. The diff manager lines up the
 * source and destination rows in AlignedSrcRows and AlignedDestRows. Describe reduces each row to
 * its differing cells, so the tests can compare plain text.
 */
using System;
using System.IO;
using System.Linq;
using Mileria.Taldero;
using Mileria.Taldero.Utility;
using Mileria.Taldero.VerifyData;
using Mileria.Taldero.VerifyData.Ladder;
using Mileria.Taldero.VerifyData.Ladder.IF;
using Xunit;

namespace Taldero.Tests
{
    public class LadderDiffTests
    {
        /// <summary>The diff deletes its input files when the settings say so: it works on copies.</summary>
        internal static string CopyExample(string name)
        {
            string path = TempPath(name);
            // File.Copy without overwrite succeeds because TempPath returns a path inside a newly
            // created folder.
            File.Copy(Path.Combine(AppContext.BaseDirectory, "examples", name), path);
            return path;
        }

        /// <summary>A path of the given name in a new folder of its own.</summary>
        internal static string TempPath(string name)
        {
            // A dashless GUID gives a new folder name on every call, so repeated calls and runs do
            // not share files.
            string dir = Path.Combine(Path.GetTempPath(), "taldero-tests-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(dir);
            return Path.Combine(dir, name);
        }

        private static string Describe(IHtmlElement tr)
        {
            // Matching cells are dropped, so a row with no differences becomes an empty string.
            // Each remaining cell reads as part class:device:diff kind, for example LD:X1:UnMatch.
            return string.Join(" ", tr.SearchTagAll(Tags.Td)
                .Where(td => td.DiffType != DiffTypeKind.Match)
                .Select(td => ElementCreator.ConvertToClassString(td.PartName) + ":" + td.DeviceName + ":" + td.DiffType));
        }

        [Fact]
        public void LadderDiffReportsTheChangedContactAndTheAddedCircuit()
        {
            var info = new VerifyImageViewForm.VerifyInfo
            {
                SrcFilePath = CopyExample("ladder_src.html"),
                DstFilePath = CopyExample("ladder_dst.html"),
                DataType = DataType.Ladder,
            };
            var manager = (LadderDiffManager)VerifyImageViewForm.CreateDiffManager(info.DataType);
            Assert.Equal(ReturnCodes.Success, manager.DoDiff(ref info));

            var src = manager.AlignedSrcRows.Select(Describe).ToList();
            var dst = manager.AlignedDestRows.Select(Describe).ToList();
            // Rows line up: the changed contact face to face, the added circuit against a blank row.
            Assert.Equal(src.Count, dst.Count);
            // The changed contact is not on the first aligned row, and the destination row at the
            // same index holds its counterpart, X2.
            int changed = src.IndexOf("LD:X1:UnMatch");
            Assert.True(changed > 0);
            Assert.Equal("LD:X2:UnMatch", dst[changed]);
            // The added circuit is found on the destination side by its contact and coil, after
            // the changed row.
            int added = dst.FindIndex(r => r.Contains("LD:X3:DestinationOnly") && r.Contains("COIL:Y2:DestinationOnly"));
            Assert.True(added > changed);
            // Its source counterpart is a blank row inserted to keep the two lists aligned.
            Assert.True(manager.AlignedSrcRows[added].BlankLine);
            // Each side has exactly two rows with a difference, and every other row describes as
            // an empty string.
            Assert.Equal(2, src.Count(r => r.Length > 0));
            Assert.Equal(2, dst.Count(r => r.Length > 0));
        }

        [Fact]
        public void LadderXmlExportIsComparedLikeTheHtmlOne()
        {
            var info = new VerifyImageViewForm.VerifyInfo
            {
                SrcFilePath = CopyExample("ladder_src.xml"),
                DstFilePath = CopyExample("ladder_dst.xml"),
                DataType = DataType.Ladder,
            };
            var manager = (LadderDiffManager)VerifyImageViewForm.CreateDiffManager(info.DataType);
            Assert.Equal(ReturnCodes.Success, manager.DoDiff(ref info));

            // In the XML export the only differing cell is the contact: X0 on the source side
            // against X1 on the destination side.
            Assert.Equal(new[] { "LD:X0:UnMatch" }, manager.AlignedSrcRows.Select(Describe).Where(r => r.Length > 0).ToArray());
            Assert.Equal(new[] { "LD:X1:UnMatch" }, manager.AlignedDestRows.Select(Describe).Where(r => r.Length > 0).ToArray());
        }
    }
}
