/*
 * Defines the kinds of undo/redo state change and the event data that carries one, read-only after
 * construction. UndoGroup raises all six kinds through its document.
 */
using System;

namespace Mileria.TextEditCtrl {
    public enum UndoRedoStateChangeType {
        Add,
        AddMerge,
        Clear,
        TopLevelGroupEnded,
        Undo,
        Redo,
    }

    public class UndoRedoStateChangedEventArgs : EventArgs {
        public UndoRedoStateChangeType ChangeType { get; private set; }

        public UndoRedoStateChangedEventArgs(UndoRedoStateChangeType changeType) {
            this.ChangeType = changeType;
        }
    }

    public delegate void UndoRedoStateChangedEventHandler(Object sender, UndoRedoStateChangedEventArgs e);
}
