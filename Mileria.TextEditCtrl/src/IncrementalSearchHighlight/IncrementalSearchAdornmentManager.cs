/*
 * Paints the background of find-match highlights on the IncrementalSearchDefinition layer. The
 * base class hands classification tag ranges to AddAdornment, which registers OnDrawAdornment as
 * the draw callback. That callback draws only tags whose classification key is FindMatchHighlight.
 * It fills the tag's bounds with the background colour of the style registered for that
 * classification in the editor.
 */
using System.Drawing;
using ActiproSoftware.UI.WinForms.Controls.SyntaxEditor;
using ActiproSoftware.UI.WinForms.Controls.SyntaxEditor.Adornments;
using ActiproSoftware.UI.WinForms.Controls.SyntaxEditor.Adornments.Implementation;
using ActiproSoftware.UI.WinForms.Controls.SyntaxEditor.Highlighting;
using ActiproSoftware.UI.WinForms.Controls.SyntaxEditor.Implementation;
using ActiproSoftware.Text.Tagging.Implementation;
using ActiproSoftware.Text.Implementation;
using ActiproSoftware.Text;
using ActiproSoftware.Text.Tagging;
using ActiproSoftware.UI.WinForms.Controls.Rendering;

namespace Mileria.TextEditCtrl.IncrementalSearchHighlight {
    public class IncrementalSearchAdornmentManager : DecorationAdornmentManagerBase<ITextView, ClassificationTag> {

        /// <summary>
        /// Classification key that marks a match; tags with any other key are skipped when drawing.
        /// </summary>
        private string FindMatchHighlightKey = "FindMatchHighlight";

        /// <summary>
        /// Creates an Instance.
        /// </summary>
        public IncrementalSearchAdornmentManager(ITextView view) : base(view, TextEditAdornmentLayerDefinitions.IncrementalSearchDefinition) {
        }
        private void OnDrawAdornment(TextViewDrawContext context, IAdornment adornment) {
            var tag = adornment.Tag as ClassificationTag;
            if (tag == null) { return; }
            if (FindMatchHighlightKey != tag.ClassificationType.Key) { return; }

            var style = adornment.ViewLine.View.SyntaxEditor.HighlightingStyleRegistry[tag.ClassificationType];
            // A classification with no registered style is not drawn.
            if (style == null) { return; }
            // The adornment location is shifted by the text-area origin and then moved left by the
            // horizontal scroll amount. For example, X 100 with a text area at X 30 and a scroll
            // of 40 gives 90.
            var rect = new Rectangle(adornment.Location.X, adornment.Location.Y, adornment.Size.Width, adornment.Size.Height);
            rect.Offset(context.TextAreaBounds.Location);
            rect.X = rect.X - adornment.ViewLine.View.ScrollState.HorizontalAmount;
            context.FillRectangle(rect, (Color)style.Background.Value);
        }

        protected override void AddAdornment(AdornmentChangeReason reason, ITextViewLine viewLine, TagSnapshotRange<ClassificationTag> tagRange, TextBounds bounds) {
            AdornmentLayer.AddAdornment(reason, OnDrawAdornment, bounds.Rect, tagRange.Tag, viewLine, tagRange.SnapshotRange, TextRangeTrackingModes.ExpandBothEdges, null);
        }

        /// <summary>
        /// Clears the layer before the base close runs, so no highlight stays on a closed view.
        /// </summary>
        protected override void OnClosed() {
            this.AdornmentLayer.RemoveAllAdornments(AdornmentChangeReason.ViewClosed);
            base.OnClosed();
        }




    }
}
