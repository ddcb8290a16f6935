// Written from its callers: the editor's command parameters and the grid-side class that implements it.
using Mileria.GXW3.WorkWindow.Program.Ladder.Editor.Model.GridModel;

namespace Mileria.GXW3.WorkWindow.Program.Ladder.Editor.View.Editor.Command.IF
{
    /// <summary>Moves the grid cursor to a circuit position after an edit shifted the circuit (LDEditorShiftCell).</summary>
    internal interface IShiftCellCommand
    {
        void ShiftCell(GridModelCommon.CircuitShiftPos shiftpos);
    }
}
