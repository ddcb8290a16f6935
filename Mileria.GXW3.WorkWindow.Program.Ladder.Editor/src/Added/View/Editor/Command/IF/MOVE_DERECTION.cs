// Written from its callers: the values the editor's commands and the grid-side classes name.

namespace Mileria.GXW3.WorkWindow.Program.Ladder.Editor.View.Editor.Command.IF
{
    /// <summary>Direction of a cursor move; SELECTED_* extend the selection while moving.</summary>
    public enum MOVE_DERECTION
    {
        UP,
        LEFT,
        RIGHT,
        SELECTED_RIGHT,
        SELECTED_LEFT,
        END,
        SELECTED_END,
        HOME,
        SELECTED_HOME,
        DOWN,
    }
}
