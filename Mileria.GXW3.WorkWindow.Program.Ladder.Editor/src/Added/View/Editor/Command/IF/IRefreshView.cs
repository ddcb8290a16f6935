// Written from its callers: the editor's command parameters and the grid-side class that implements it.

namespace Mileria.GXW3.WorkWindow.Program.Ladder.Editor.View.Editor.Command.IF
{
    /// <summary>Redraws the current cell (LDEditorRefreshCurrentCell).</summary>
    internal interface IRefreshView
    {
        void Refresh();
    }
}
