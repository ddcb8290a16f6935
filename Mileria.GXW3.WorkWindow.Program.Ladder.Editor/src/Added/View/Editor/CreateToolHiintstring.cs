// Written from its callers: CreateToolHint maps each cell renderer key to one of these builders.
using Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Option;
using Mileria.GXW3.WorkWindow.Program.Ladder.Editor.Model.GridModel.LadderViewCell;
using Mileria.GXW3.WorkWindow.Program.Ladder.Editor.View.Editor.Renderer.Model;

namespace Mileria.GXW3.WorkWindow.Program.Ladder.Editor.View.Editor
{
    /// <summary>
    /// Builds the tool hint text of one kind of cell.
    /// </summary>
    internal delegate string CreateToolHiintstring(
                                            ViewCell cell,
                                            LDEditorToolHint toolHint,
                                            LDEditorFontColor fontColor,
                                            Monitor_Value dispMode,
                                            int commentLength,
                                            int viewColLength);
}
