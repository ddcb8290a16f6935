// Written from its callers: the cell renderers ask the owning grid (LDEditorGridControl) through this interface.
using Mileria.GXW3.Domain.Managed.Lang;

namespace Mileria.GXW3.WorkWindow.Program.Ladder.Editor.View.Editor.Renderer.IF
{
    /// <summary>
    /// What a cell renderer may ask of the ladder grid that owns the cell.
    /// </summary>
    public interface IGridControlAccesor
    {
        /// <summary>Whether the given grid row is folded (closed).</summary>
        bool GetClosedRow(int rowIndex);

        /// <summary>Whether the grid is the pane that currently has the user's focus.</summary>
        bool IsCurrentPane();

        /// <summary>The id of the editor grid, used to key per-view load state.</summary>
        Id GetControlId();
    }
}
