// Written from its callers (DialogController and the cell commands that open the circuit edit dialogs).
namespace Mileria.GXW3.WorkWindow.Program.Ladder.Editor.View.Dialog.Common
{
    /// <summary>The circuit edit dialog a cell command asks DialogController to open.</summary>
    internal enum DialogType
    {
        NoDialog,
        EasySearchDialog,
        ExpertDialog,
        LineDialog,
        InstructionDialog,
        ArgumentDialog,
        PointerDialog,
        CommentDialog,
        NopDialog,
        FBSelector,
        FUNSelector,
        RenameDialog,
        StatementNoteDialog,
        JumpDialog,
        NopTemporaryDialog,
    }

    /// <summary>Whether a circuit edit dialog is shown modal or modeless.</summary>
    internal enum DialogMode
    {
        NONE,
        MODAL,
        MODELESS,
    }
}
