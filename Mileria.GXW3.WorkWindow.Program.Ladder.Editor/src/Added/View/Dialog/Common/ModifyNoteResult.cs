// Written from its caller (CommonControl.CheckModifyNote).
namespace Mileria.GXW3.WorkWindow.Program.Ladder.Editor.View.Dialog.Common
{
    /// <summary>What to do with an instruction's note when a comment is entered for it.</summary>
    internal enum ModifyNoteResult
    {
        /// <summary>Notes are not shown on the circuit: nothing to do.</summary>
        NotRequired,
        /// <summary>The instruction has no note: the comment goes to the circuit's note.</summary>
        CellNote,
        /// <summary>The circuit has no note: only the entered comment is kept.</summary>
        InputNote,
        /// <summary>The two notes differ: ask before changing.</summary>
        ConfirmationModify,
        /// <summary>The notes are the same.</summary>
        SameNote,
    }
}
