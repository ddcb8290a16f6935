// Written from its callers: the values the editor's commands and the grid-side classes name.

namespace Mileria.GXW3.WorkWindow.Program.Ladder.Editor.View.Editor.Command.IF
{
    /// <summary>Direction of a Tab-key move between symbols.</summary>
    public enum TAB_DIRECTION
    {
        NEXT,
        PREVIOUS,
        NEXT_TAB,
    }
}
