// Written from its callers: the editor's command parameters and the grid-side class that implements it.

namespace Mileria.GXW3.WorkWindow.Program.Ladder.Editor.View.Editor.Command.IF
{
    /// <summary>Sets the zoom of the ladder grid in percent (LDEditorSetScale).</summary>
    internal interface ISetScaleCommand
    {
        void SetScale(int scale);
    }
}
