// Written from its callers: the values the editor's commands and the grid-side classes name.

namespace Mileria.GXW3.WorkWindow.Program.Ladder.Editor.View.Editor.Command.IF
{
    /// <summary>Which comment display was switched (device comment, note, statement, all).</summary>
    public enum CHANGE_COMMENT
    {
        DEVICECOMMENT,
        NOTE,
        STATEMENT,
        ALLCOMMENT,
        Device,
    }
}
