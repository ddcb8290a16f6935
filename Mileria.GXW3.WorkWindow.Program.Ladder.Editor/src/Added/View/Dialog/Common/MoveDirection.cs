// Written from its callers (CircuitEditBase's cursor keys, DialogController and LDEditorGridControl.MoveDialog).
namespace Mileria.GXW3.WorkWindow.Program.Ladder.Editor.View.Dialog.Common
{
    /// <summary>The way a circuit edit dialog asks the editor to move the current cell.</summary>
    internal enum MoveDirection
    {
        None,
        UP,
        DOWN,
        LEFT,
        RIGHT,
    }
}
