// Written from its callers: the editor's command parameters and the grid-side class that implements it.

namespace Mileria.GXW3.WorkWindow.Program.Ladder.Editor.View.Editor.Command.IF
{
    /// <summary>Sets the font size of the ladder grid (LDEditorSetFontSize).</summary>
    internal interface ISetFontSize
    {
        void SetFont(float fontsize);
    }
}
