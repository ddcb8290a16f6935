/*
 * Writes label rows and device comments through the same interfaces the editors use and reads them
 * back. One fact reads them after the whole project is saved and reopened, the other through undo
 * and redo of a label history step. Labels are addressed by the row id that AddNewRow returns,
 * while their row numbers shift as rows are inserted.
 */
using System.Collections.Generic;
using System.IO;
using System.Linq;
using Mileria.GXW3.Domain.Managed.Lang;
using Mileria.GXW3.Entity.Managed;
using Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project;
using Mileria.GXW3.Entity.Managed.Framework;
using Xunit;

namespace Entity.Tests
{
    public class ProjectDataTests
    {
        /// <summary>
        /// Builds a device key whose code fields are fixed and whose number varies; writing and
        /// reading with D(100) must produce matching keys for GetValue to find the comment.
        /// </summary>
        static DeviceSet D(uint no) { return new DeviceSet(new DeviceCodeSet(0x0d, 0, 0, false), new DeviceNoSet(0, no, 0), 16); }

        // A project as the screens use it: a program unit with its local labels, the project's
        // device comments; what the label editor and the device comment editor write is read back
        // through the same interfaces, and again after the project is saved and opened.
        [Fact]
        public void LabelAndDeviceCommentWrittenInAProjectReadBackAfterSaveAndOpen()
        {
            var dir = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName());
            Directory.CreateDirectory(dir);
            try
            {
                using (var provider = new EntityProvider())
                {
                    var project = provider.CreateRoot("", dir, "Project");
                    var pou = provider.CreateElement(Types.PrgPou, "MAIN", project);
                    var labels = (ILabelBase)provider.CreateElement(Types.LocalLabel, "LocalLabel", pou);
                    // StartHistory and EndHistory bracket the row add so it is recorded as one
                    // history step.
                    labels.StartHistory(0, "add");
                    int rowId = labels.AddNewRow(VARTYPE_GROUP.V_SIMPLE, ClassTypeID.Var, 1, "Start", "start switch", "");
                    labels.EndHistory(0, 0);
                    var comment = (IDeviceComment)provider.CreateElement(Types.DeviceComment, "DeviceComment", project);
                    Assert.True(comment.SetValue(new List<CommentData> { new CommentData(D(100), 1, "line speed") }, "edit"));

                    // The label editor changes the comment cell of the row.
                    var cell = labels.CreateColumnData();
                    // The cell addresses its row by the id AddNewRow returned, not by row
                    // position.
                    cell.RowID = rowId;
                    cell.ColumnID = (int)COLUMNID_LIST.COLUMNID_COMMENT1;
                    cell.ColumnStringValue = "start button";
                    labels.UpdateColumnData(new List<IColumnData> { cell });
                    // The column update left an undo step behind.
                    Assert.True(labels.CheckUndo());

                    var file = Path.Combine(dir, "Project.gx3");
                    Assert.True(provider.SaveElement(file, project));
                    var opened = provider.CreateRoot(file, dir, "Project");

                    // From here everything is read through the loaded root, so the values must
                    // have come from the saved file.
                    var main = opened.FindChild("MAIN");
                    var readLabels = (ILocalLabel)main.FindChildren(Types.LocalLabel, false).Single();
                    var rows = new List<IRowData>();
                    readLabels.GetRowData(rows);
                    // Exactly one label row survives the round trip.
                    var row = Assert.Single(rows);
                    Assert.Equal("Start", row.GetStringValue(COLUMNID_LIST.COLUMNID_LABELNAME));
                    Assert.Equal("start button", row.GetStringValue(COLUMNID_LIST.COLUMNID_COMMENT1));
                    Assert.Equal((long)ClassTypeID.Var, row.GetLongValue(COLUMNID_LIST.COLUMNID_CLASS));
                    Assert.True(readLabels.GetAllLabelName(out var names));
                    Assert.Equal(new[] { "Start" }, names);

                    var readComment = (IDeviceComment)opened.FindFirstChild(Types.DeviceComment, false);
                    // GetValue looks the comment up by device and fills CmtData of the passed
                    // object in place; the comment text starts empty.
                    var asked = new CommentData(D(100), 1, "");
                    Assert.True(readComment.GetValue(asked));
                    Assert.Equal("line speed", asked.CmtData);
                }
            }
            finally
            {
                Directory.Delete(dir, true);
            }
        }
        // The label editor's rules: a row inserted at a row number moves the rows from there down;
        // one history step (StartHistory..EndHistory) is undone and redone as a whole.
        [Fact]
        public void LabelRowInsertMovesRowsAndHistoryStepUndoesAndRedoes()
        {
            using (var provider = new EntityProvider())
            {
                var project = provider.CreateRoot("", Path.GetTempPath(), "LabelRules");
                var labels = (ILabelBase)provider.CreateElement(Types.GlobalLabel, "GlobalLabel", project);
                // Both rows are added outside any history step, so the undo below takes back only
                // the insert.
                int a = labels.AddNewRow(VARTYPE_GROUP.V_SIMPLE, ClassTypeID.Var_Global, 1, "A", "", "");
                int b = labels.AddNewRow(VARTYPE_GROUP.V_SIMPLE, ClassTypeID.Var_Global, 1, "B", "", "");

                labels.StartHistory(0, "insert");
                // Inserts a row at row number 0, pushing B from row 1 down to row 2.
                labels.AddNewRow(0, (int)VARTYPE_GROUP.V_SIMPLE);
                labels.EndHistory(0, 0);
                Assert.Equal(2, labels.GetRow(b).RowNo);
                // Rows 0 to 2 are filled, so the next empty row is 3.
                Assert.Equal(3, labels.GetLastEmptyRowNo());

                int row = 0, col = 0;
                labels.Undo(ref row, ref col);
                // Undo removes only the inserted row; A and B keep their row ids.
                Assert.Equal(new[] { a, b }, Ids(labels));
                Assert.Equal(1, labels.GetRow(b).RowNo);
                Assert.True(labels.CheckRedo());
                labels.Redo(ref row, ref col);
                Assert.Equal(3, Ids(labels).Length);
                Assert.False(labels.CheckRedo());
            }
        }

        /// <summary>
        /// Returns row ids in the order GetRowData lists them, which the undo check expects to be A
        /// then B.
        /// </summary>
        static int[] Ids(ILabelBase labels)
        {
            var rows = new List<IRowData>();
            labels.GetRowData(rows);
            return rows.Select(r => r.RowID).ToArray();
        }
    }
}
