/*
 * Extends the edit-cell parameters for a statement/note dialog with an IShiftCellCommand, which
 * starts null because the constructor sets nothing.
 */
using Mileria.GXW3.WorkWindow.Program.Ladder.Editor.View.Editor.Command.IF;

namespace Mileria.GXW3.WorkWindow.Program.Ladder.Editor.View.Editor.Command.Param
{
    internal class ShowEditStatementNoteDialogParam : EditCellCommandParam
    {
        internal ShowEditStatementNoteDialogParam()
            : base()
        {
        }

        internal IShiftCellCommand ShiftCellCommand { get; set; }
    }
}
