/*
 * Keeps per-line data set by callers, a custom line-number string and a back colour, in a
 * dictionary keyed by line index, and serves it to the editor as DocumentLinesTag tags.
 * SetLineNumberText and SetLineBackColor create or update one shared tag per line, so both values
 * can sit on the same tag. GetTags feeds the adornment manager, and GetLargestLineNumberText and
 * Count feed the line-number provider. Nothing in this class removes an entry.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Drawing;
using ActiproSoftware.Text;
using ActiproSoftware.Text.Parsing;
using ActiproSoftware.Text.Tagging;
using ActiproSoftware.Text.Tagging.Implementation;
using ActiproSoftware.Text.Utility;
using ActiproSoftware.UI.WinForms.Controls.SyntaxEditor.Implementation;

namespace Mileria.TextEditCtrl.DocumentLines {
    public class DocumentLinesTagger : TaggerBase<DocumentLinesTag> {
        /// <summary>
        /// Number of tagged lines; when it is zero, the line-number provider falls back to default
        /// numbering.
        /// </summary>
        public int Count { get { return tagList.Count; } }
        /// <summary>
        /// One tag object per line index; the setters change that same instance in place.
        /// </summary>
        private Dictionary<int, DocumentLinesTag> tagList = new Dictionary<int, DocumentLinesTag>();

        public DocumentLinesTagger(ICodeDocument document)
            : base("DocumentLine", null, document, true) {
        }


        /// <summary>
        /// Returns the longest CustomLineNumber by length, keeping the first one met on a tie, or
        /// an empty string when no tag has a number. For example, "10", "9a-1" and "123" give
        /// "9a-1".
        /// </summary>
        public string GetLargestLineNumberText() {
            string max = String.Empty;
            foreach (var item in tagList) {
                // Skips a tag that has only a back colour set, since its CustomLineNumber is still
                // null.
                if (item.Value.CustomLineNumber != null && max.Length < item.Value.CustomLineNumber.Length) {
                    max = item.Value.CustomLineNumber;
                }
            }
            return max;
        }

        /// <summary>
        /// Checks only the start line of each requested range, so a range spanning several lines
        /// yields at most the tag of its first line; a line with no entry yields nothing.
        /// </summary>
        public override System.Collections.Generic.IEnumerable<TagSnapshotRange<DocumentLinesTag>> GetTags(NormalizedTextSnapshotRangeCollection snapshotRanges, object parameter) {
            foreach (var snapshot in snapshotRanges) {
                if (tagList.ContainsKey(snapshot.StartLine.Index)) {
                    yield return new TagSnapshotRange<DocumentLinesTag>(snapshot, tagList[snapshot.StartLine.Index]);
                }
            }
        }

        /// <summary>
        /// Updates the existing tag's number and keeps any back colour already set, or adds a new
        /// tag that holds only the number.
        /// </summary>
        public void SetLineNumberText(int line, string number) {
            if (tagList.ContainsKey(line)) {
                tagList[line].CustomLineNumber = number;
            } else {
                tagList.Add(line, new DocumentLinesTag {
                    CustomLineNumber = number,
                });
            }
        }

        /// <summary>
        /// Updates the existing tag's colour and keeps any number already set, or adds a new tag
        /// that holds only the colour.
        /// </summary>
        public void SetLineBackColor(int line, Color color) {
            if (tagList.ContainsKey(line)) {
                tagList[line].BackColor = color;
            } else {
                tagList.Add(line, new DocumentLinesTag {
                    BackColor = color,
                });
            }
        }
    }
}
