// Written from its callers: the values the editor's commands and the grid-side classes name.

namespace Mileria.GXW3.WorkWindow.Program.Ladder.Editor.View.Editor.Command.IF
{
    /// <summary>Target watch window (1 to 4) of a watch registration.</summary>
    public enum REGIST_WATCH
    {
        W1,
        W2,
        W3,
        W4,
    }
}
