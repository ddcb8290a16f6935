// Written from its callers: the editor's command parameters and the grid-side class that implements it.

namespace Mileria.GXW3.WorkWindow.Program.Ladder.Editor.View.Editor.Command.IF
{
    /// <summary>Refreshes the view after one kind of comment was shown or hidden (LDViewChangeCommentCommand).</summary>
    internal interface IViewCommand
    {
        void RefreshView(CHANGE_COMMENT changeComment);
    }
}
