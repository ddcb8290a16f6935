/*
 * Screens editor text changes before the base class applies automatic case correction. A paste or
 * snippet insertion that leaves an empty range in the current snapshot is skipped, and so are
 * comment-line toggles and spelling replacements. All other changes go on to the base handler.
 * AutoCorrect separately returns early on read-only documents before any correction.
 */
namespace Mileria.TextEditCtrl.STLanguage.Parser
{
    using ActiproSoftware.Text;
    using ActiproSoftware.UI.WinForms.Controls.SyntaxEditor;
    using System;

    public class STAutoCaseCorrector : ActiproSoftware.Text.Analysis.Implementation.AutoCaseCorrector
    {
        protected override void OnDocumentTextChanged(SyntaxEditor editor, EditorSnapshotChangedEventArgs e)
        {
            if ((ActiproSoftware.Text.TextChangeTypes.Paste == e.TextChange.Type) ||
                (ActiproSoftware.Text.TextChangeTypes.InsertCodeSnippetTemplate == e.TextChange.Type))
            {
                // 貼り付けの結果が空文字になっていたら（行の削除）書式変更を行わない
                TextSnapshotRange textSnapshotRange = e.ChangedSnapshotRange;
                // The changed range belongs to the event's snapshot, so it is translated into the
                // current snapshot to measure what the paste actually left there now.
                TextSnapshotRange SnapshotRangeToCurrent = textSnapshotRange.TranslateTo(editor.Document.CurrentSnapshot, ActiproSoftware.Text.TextRangeTrackingModes.Default);
                if (SnapshotRangeToCurrent.Length == 0)
                    return;
            }
            // 選択行のコメントアウト時には書式変更を行わないように対処
            if (e.TextChange.Type == ActiproSoftware.Text.TextChangeTypes.CommentLines)
            {
                return;
            }
            // 校正用辞書による文字列置き換え時には書式変更を行わないように対処
            if (e.TextChange.Type == ActiproSoftware.Text.TextChangeTypes.SpellingChange)
            {
                return;
            }
            // それ以外はAutoCaseCorrectorの処理を実行する
            base.OnDocumentTextChanged(editor, e);
        }

        public override void AutoCorrect(TextSnapshotRange snapshotRange)
        {
            // 読み取り用ファイルを開いている場合には書式変更等の処理は行わない
            if (snapshotRange.Snapshot.Document.IsReadOnly)
            {
                return;
            }
            // それ以外の場合はAutoCaseCorrectorの処理を実行する
            base.AutoCorrect(snapshotRange);
        }
    }
}
