// Written from its callers: the editor's command parameters and the grid-side class that implements it.

namespace Mileria.GXW3.WorkWindow.Program.Ladder.Editor.View.Editor.Command.IF
{
    /// <summary>Selects cells of the ladder grid after an edit command (LDGridCellSelector).</summary>
    internal interface ISelectCell
    {
        /// <summary>Adds the cell range top..bottom, left..right to the selection.</summary>
        void SelectCells(int top, int left, int bottom, int right);

        /// <summary>Selects again, once the grid has finished its edit, what the command edited.</summary>
        void SelectAfterRowEdit();
    }
}
