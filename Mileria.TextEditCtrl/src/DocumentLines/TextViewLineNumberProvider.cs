/*
 * Supplies the line-number margin text from the DocumentLinesTagger stored in the document's
 * properties under its type. It uses the default provider when there is no document, no such
 * tagger, or a tagger with no tags. Once any tag exists, only tagged lines show a number.
 */
using System;
using ActiproSoftware.Text;
using ActiproSoftware.Text.Tagging;
using ActiproSoftware.UI.WinForms.Controls.SyntaxEditor;
using ActiproSoftware.UI.WinForms.Controls.SyntaxEditor.Implementation;

namespace Mileria.TextEditCtrl.DocumentLines {
    public class TextViewLineNumberProvider : DefaultTextViewLineNumberProvider {

        /// <summary>
        /// With tags present, the widest text is the longest custom number rather than one based on
        /// the document's line count.
        /// </summary>
        public override string GetLargestLineNumberText(ITextView view) {
            if (view == null) { return string.Empty; }
            var document = view.SyntaxEditor.Document;
            DocumentLinesTagger tagger;
            if (document == null || !document.Properties.TryGetValue(typeof(DocumentLinesTagger), out tagger) || tagger.Count <= 0) {
                return base.GetLargestLineNumberText(view);
            }
            return tagger.GetLargestLineNumberText();
        }

        public override string GetLineNumberText(ITextViewLine viewLine) {
            if (viewLine == null) { return string.Empty; }
            var document = viewLine.View.SyntaxEditor.Document;
            DocumentLinesTagger tagger;
            if (document == null || !document.Properties.TryGetValue(typeof(DocumentLinesTagger), out tagger) || tagger.Count <= 0) {
                return base.GetLineNumberText(viewLine);
            }
            // Builds a snapshot range over the view line so that GetTags checks the line where it
            // starts. The first match's CustomLineNumber is returned, which is null for a line
            // given only a back colour; an untagged line gets an empty string.
            var range = new TextSnapshotRange(document.CurrentSnapshot, viewLine.TextRange);
            foreach (var tagRange in tagger.GetTags(new NormalizedTextSnapshotRangeCollection(new[] { range }), null)) {
                return tagRange.Tag.CustomLineNumber;
            }
            return string.Empty;
        }
    }
}
