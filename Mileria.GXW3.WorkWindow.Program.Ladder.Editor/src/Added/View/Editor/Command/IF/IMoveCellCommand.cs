// Written from its callers: the editor's command parameters and the grid-side class that implements it.

namespace Mileria.GXW3.WorkWindow.Program.Ladder.Editor.View.Editor.Command.IF
{
    /// <summary>Moves the grid cursor one step in a direction (LDEditorCellMove).</summary>
    internal interface IMoveCellCommand
    {
        void CellMove(MOVE_DERECTION direction);
    }
}
