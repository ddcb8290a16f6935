using Mileria.GXW3.WorkWindow.PVDParameter.Common;
using Mileria.GXW3.WorkWindow.PVDParameter.Common.PVDPartsEditor;
using Xunit;

namespace PVDParameter.Tests
{
    // 287: the PVD parts editor shows the grid data's cells, and cut, undo and apply go through
    // the data accessor the PVD window hands it.
    public class PVDPartsEditorTests
    {
        private class Accessor : PVDParameterDataAccessor
        {
            public ReturnCode Create() { return CreatePVDFramework(1, 0); }
        }

        private class Editor : PVDSimpleParameterControl
        {
            public Editor() : base(PVDEventTransfer.Instance) { }
            public C1FlexGridEx Grid { get { return FlexGrid; } }
        }

        // A pasted row is in error only when one of its cells failed the column check.
        [Fact]
        public void PasteRowIsInErrorOnlyWhenACellFailedItsCheck()
        {
            var row = new PasteRowData(2);
            row.ColDataList.Add(new PasteColData(1, "150"));
            Assert.False(row.IsError);
            row.ColDataList.Add(new PasteColData(2, "x") { ErrChecker = 1 });
            Assert.True(row.IsError);
        }

        [Fact]
        public void GridShowsCellsAndCutUndoAndApplyGoThroughTheGridData()
        {
            using (var accessor = new Accessor())
            using (var editor = new Editor())
            {
                Assert.False(editor.InitializeControl(7, 1, null, null, 0));
                Assert.Equal(ReturnCode.Succeed, accessor.Create());
                Assert.True(editor.InitializeControl(7, 1, accessor, null, 0));
                editor.Grid.Rows.Count = 4;
                editor.Grid.Cols.Count = 3;

                Assert.Equal(ReturnCode.Succeed, accessor.SetEditValue(2, 1, "150"));
                editor.UpdateWindow(null);
                Assert.Equal("150", editor.Grid[2, 1]);
                Assert.True(editor.IsModified());
                Assert.True(editor.ApplyEditValue());
                Assert.False(editor.IsModified());

                editor.SelectGridCell(2, 1, 2, 1);
                Assert.Equal(ReturnCode.Succeed, editor.Cut());
                Assert.Null(editor.Grid[2, 1]);
                Assert.True(editor.IsModified());

                editor.RestoreEditOperation(true);
                Assert.Equal("150", editor.Grid[2, 1]);

                editor.Grid.Select(0, 0);
                Assert.Equal(ReturnCode.Fail, editor.Copy());
            }
        }
    }
}
