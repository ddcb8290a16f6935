// Written from its callers (the statement/note edit dialog and DialogRestoreData).
namespace Mileria.GXW3.WorkWindow.Program.Ladder.Editor.View.Dialog.Common
{
    /// <summary>The unit the statement/note edit dialog moves, pastes and deletes by.</summary>
    internal enum StatementNoteEditMoveType
    {
        ByLine,
        ByCircuit,
        Unknown,
    }
}
