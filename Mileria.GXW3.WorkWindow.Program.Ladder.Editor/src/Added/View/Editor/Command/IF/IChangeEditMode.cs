// Written from its callers: the editor's command parameters and the grid-side class that implements it.
using Mileria.GXW3.WorkWindow.Program.Ladder.Editor.View.Editor.Common;

namespace Mileria.GXW3.WorkWindow.Program.Ladder.Editor.View.Editor.Command.IF
{
    /// <summary>Switches the editor between its edit modes (LDChangeEditMode).</summary>
    internal interface IChangeEditMode
    {
        void SetEditMode(LadderEditorDefine.EditorEditMode editMode);
    }
}
