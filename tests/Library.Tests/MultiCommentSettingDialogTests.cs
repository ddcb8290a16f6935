/*
 * Creates a comment setting element under a temporary Project root and opens the multi-comment
 * setting form over it. It checks that the grid mirrors the element, then edits the grid and
 * presses OK to check that the element takes the edits.
 */
using System.IO;
using Mileria.GXW3.Dialog.Comment.SettingDialog.Managed;
using Mileria.GXW3.Entity.Managed;
using Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project;
using Mileria.GXW3.Entity.Managed.Framework;
using Xunit;
using Col = Mileria.GXW3.Dialog.Comment.SettingDialog.Managed.MultiSettingGridControl.ColTypeIndex;

namespace Library.Tests
{
    public class MultiCommentSettingDialogTests
    {
        // 253: the multi-comment setting dialog shows one grid row per comment set of the project
        // (shown set 0, the others -1; enabled "1"/"0"; the title) and OK writes the rows back.
        [Fact]
        public void GridShowsTheProjectSettingAndOkWritesItBack()
        {
            using (var provider = new EntityProvider())
            {
                IElement project = provider.CreateRoot("", Path.GetTempPath(), "Project");
                try
                {
                    // Set 2 is made read-only and set 0 the shown one, so the grid has known
                    // values to show.
                    var setting = (IMultiCommentSetting)provider.CreateElement(Types.MultiCommentSetting, "MultiCommentSetting", project);
                    setting.SetEditable(2, false);
                    setting.SetVisibleNo(0);
                    using (var form = new MultiCommentSettingForm())
                    {
                        // The form finds the element made above through a new DataAdapter and
                        // returns false if it cannot set itself up.
                        Assert.True(form.InitializeSetting(new DataAdapter()));
                        var grid = form.Grid;
                        // Set n sits on grid row n+1: set 0's shown number is on row 1 and set 2's
                        // editable flag is on row 3.
                        Assert.Equal(16, grid.RowCount);
                        Assert.Equal(0, grid[1, (int)Col.VisibleNo].CellValue);
                        Assert.Equal(-1, grid[3, (int)Col.VisibleNo].CellValue);
                        Assert.Equal("1", grid[2, (int)Col.Editable].CellValue);
                        Assert.Equal("0", grid[3, (int)Col.Editable].CellValue);

                        // Moving the shown mark from row 1 to row 3 makes set 2 the shown one,
                        // which GetVisibleNo then returns as 2.
                        grid[1, (int)Col.VisibleNo].CellValue = -1;
                        grid[3, (int)Col.VisibleNo].CellValue = 0;
                        grid[2, (int)Col.Editable].CellValue = "0";
                        grid[3, (int)Col.CommentTitle].CellValue = "Line C";
                        form.OkButton_Click(null, System.EventArgs.Empty);
                    }
                    Assert.Equal(2, setting.GetVisibleNo());
                    Assert.False(setting.GetEditable(1));
                    Assert.Equal("Line C", setting.GetCmtTitle(2));
                }
                finally
                {
                    // The root is removed in finally, so it goes even when an assertion fails.
                    provider.DeleteElement(ref project);
                }
            }
        }
    }
}
