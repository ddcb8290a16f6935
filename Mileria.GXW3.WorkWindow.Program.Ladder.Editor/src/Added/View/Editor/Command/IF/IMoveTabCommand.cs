// Written from its callers: the editor's command parameters and the grid-side class that implements it.
using Mileria.GXW3.Domain.Managed.Grid;
using Mileria.GXW3.Domain.Managed.Lang;

namespace Mileria.GXW3.WorkWindow.Program.Ladder.Editor.View.Editor.Command.IF
{
    /// <summary>Moves the cursor to the next or previous symbol with the Tab key (LDEditorMoveSymbol).</summary>
    internal interface IMoveTabCommand
    {
        void MoveSymbol(TAB_DIRECTION direction, Id blockID, GridPos pos);
    }
}
