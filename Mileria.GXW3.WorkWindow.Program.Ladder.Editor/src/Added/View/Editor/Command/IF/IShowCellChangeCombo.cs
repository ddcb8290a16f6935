// Written from its callers: the editor's command parameters and the grid-side class that implements it.
using Mileria.GXW3.WorkWindow.Program.Ladder.Editor.View.Editor.Common;

namespace Mileria.GXW3.WorkWindow.Program.Ladder.Editor.View.Editor.Command.IF
{
    /// <summary>Shows the combo box that changes the element type of an empty cell (LDShowCellChangeCombo).</summary>
    internal interface IShowCellChangeCombo
    {
        void ShowCombo();

        LadderEditorDefine.SELECTED_ELEMENT_TYPE GetSelectedElementType();

        bool IsSelected();
    }
}
