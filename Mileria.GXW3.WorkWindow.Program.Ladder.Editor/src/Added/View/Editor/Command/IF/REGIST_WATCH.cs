// Written from its callers: the values the editor's commands and the grid-side classes name.
namespace Mileria.GXW3.WorkWindow.Program.Ladder.Editor.View.Editor.Command.IF
{
    /// <summary>
    /// Target watch window of a watch registration. CellCommandBase passes the value cast to int
    /// as the watch window number, which the suite counts from 1 to 4 (0 means none).
    /// </summary>
    public enum REGIST_WATCH
    {
        W1 = 1,
        W2 = 2,
        W3 = 3,
        W4 = 4,
    }
}
