/*
 * Turns document text changes into undo/redo state notifications on a DocumentEx and lets callers
 * bracket edits as a group. The constructor hooks the undo-history Cleared event and the
 * text-changed handler. StartGroup and EndGroup set the grouping state that the handler and
 * CanMergeIntoPreviousChange read. EndGroup must follow StartGroup to leave grouping and report
 * the end of the group.
 */
using System;
using ActiproSoftware.Text;
using ActiproSoftware.Text.Implementation;

namespace Mileria.TextEditCtrl {
    class UndoGroup {
        DocumentEx document;
        public ITextChangeType ChangeType { get; private set; }
        public bool IsGrouping { get; private set; }
        bool canMergeIntoPreviousChange = false;
        public bool CanMergeIntoPreviousChange {
            get {
                // Reading this changes state. Inside a group the first read returns false and
                // later reads return true, so after StartGroup the reads give false, true, true.
                // Outside a group every read returns false.
                bool prevMerge = (IsGrouping ? canMergeIntoPreviousChange : false);
                canMergeIntoPreviousChange = IsGrouping;
                return prevMerge;
            }
        }

        /// <summary>
        /// Set by any non-replacement text change and cleared by StartGroup and EndGroup; it
        /// decides whether EndGroup reports TopLevelGroupEnded.
        /// </summary>
        bool IsChangedDocumentText = false;

        public UndoGroup(DocumentEx document) {
            this.document = document;

            document.UndoHistory.Cleared += UndoHistory_Cleared;
            document.AddTextChangedEventHandler(OnDocumentTextChanged);
        }

        void OnDocumentTextChanged(object sender, TextSnapshotChangedEventArgs e) {
            // Replacement changes raise no notification and do not count as edits for the group.
            if (TextChangeTypes.TextReplacement == e.TextChange.Type) {
                return;
            }
            IsChangedDocumentText = true;

            // Chosen in priority order: Undo, then Redo, then AddMerge while grouping or for an
            // add-merged change, otherwise Add.
            var changeType = UndoRedoStateChangeType.Add;
            if (e.TextChange.IsUndo) changeType = UndoRedoStateChangeType.Undo;
            else if (e.TextChange.IsRedo) changeType = UndoRedoStateChangeType.Redo;
            else if (IsGrouping) changeType = UndoRedoStateChangeType.AddMerge;
            else if (e.TextChange.IsAddMerged) changeType = UndoRedoStateChangeType.AddMerge;
            document.OnUndoRedoStateChanged(new UndoRedoStateChangedEventArgs(changeType));
        }

        public void StartGroup(ITextChangeType groupChangeType) {
            this.ChangeType = groupChangeType;
            canMergeIntoPreviousChange = false;
            IsGrouping = true;
            IsChangedDocumentText = false;
        }

        public void EndGroup() {
            // A group with no text change raises nothing.
            if (IsChangedDocumentText) {
                document.OnUndoRedoStateChanged(new UndoRedoStateChangedEventArgs(UndoRedoStateChangeType.TopLevelGroupEnded));
            }

            canMergeIntoPreviousChange = false;
            IsGrouping = false;
            IsChangedDocumentText = false;
        }

        void UndoHistory_Cleared(object sender, EventArgs e) {
            document.OnUndoRedoStateChanged(new UndoRedoStateChangedEventArgs(UndoRedoStateChangeType.Clear));
        }
    }
}
