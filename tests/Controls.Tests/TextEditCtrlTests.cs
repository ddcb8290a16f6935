using System;
using System.Collections.Generic;
using ActiproSoftware.Text;
using Mileria.TextEditCtrl;
using Xunit;

namespace Controls.Tests
{
    /// <summary>
    /// The text edit control's editing commands as the ST work window calls them on the caret's
    /// rows: comment out and back, moving rows, undo.
    /// </summary>
    public class TextEditCtrlTests
    {
        private static TextEditCtrl Editor(string text, int row)
        {
            var control = new TextEditCtrl();
            control.Text = text;
            control.MoveCaret(row, 0, ViewColumn.Left);
            return control;
        }

        [Fact]
        public void CommentOutEnclosesTheCaretRowAndUncommentAndUndoTakeItBack()
        {
            using (var control = Editor("a := 1;\n  b := 2;\nc := 3;", 1))
            {
                control.CommentOut();
                Assert.Equal("a := 1;\n(*  b := 2;*)\nc := 3;", control.Text);
                control.Uncomment();
                Assert.Equal("a := 1;\n  b := 2;\nc := 3;", control.Text);
                control.Undo();
                Assert.Equal("a := 1;\n(*  b := 2;*)\nc := 3;", control.Text);
                Assert.True(control.CanRedo());
            }
        }

        [Fact]
        public void MovedRowsSwapWithTheirNeighbourAndStopAtTheEnds()
        {
            using (var control = Editor("a;\nb;\nc;", 2))
            {
                control.MoveSelectedLinesUp();
                Assert.Equal("a;\nc;\nb;", control.Text);
                control.MoveSelectedLinesDown();
                Assert.Equal("a;\nb;\nc;", control.Text);
                control.MoveSelectedLinesDown();
                Assert.Equal("a;\nb;\nc;", control.Text);
            }
        }

        // A label deleted in the same change as another is renamed: the renamed one is still
        // replaced in the text, and parsing is turned back on.
        [Fact]
        public void LabelChangeWithADeletedLabelStillRenamesTheOtherAndResumesParsing()
        {
            var spans = new SortedList<TextRange, Tuple<string, ulong, int>> { { new TextRange(0, 5), Tuple.Create("count", 7UL, 1) } };
            var holder = new DocumentHolder(7, "count := 1;", Tuple.Create(spans, (object)null));
            holder.OnLabelChanged(7, new Dictionary<int, string> { { 1, "count" }, { 2, "gone" } },
                new Dictionary<int, string> { { 1, "total" } }, new Dictionary<int, string> { { 1, "1" }, { 2, "1" } });
            Assert.Equal("total := 1;", holder.Text);
            Assert.True(holder.SemanticParsingEnabled);
        }
    }
}
