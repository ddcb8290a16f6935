// Written from its callers: the editor's command parameters and the grid-side class that implements it.

namespace Mileria.GXW3.WorkWindow.Program.Ladder.Editor.View.Editor.Command.IF
{
    /// <summary>Refreshes the view after the statements shown for the selection changed (LDViewSelectedStatementCommand).</summary>
    internal interface ISelectedStatementCommand
    {
        void RefreshView();
    }
}
