// Written from its callers: the editor's command parameters and the grid-side class that implements it.

namespace Mileria.GXW3.WorkWindow.Program.Ladder.Editor.View.Editor.Command.IF
{
    /// <summary>Selects rows of the ladder grid from the current row (LDGridSelectRow, LDGridCellSelector).</summary>
    internal interface ISelectRow
    {
        /// <summary>Adds rowCount rows starting at the current row to the selection.</summary>
        void SelectRow(int rowCount);
    }
}
