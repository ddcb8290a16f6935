/*
 * Paints a background colour across the whole text-area width for each line that carries a
 * DocumentLinesTag. The base class hands tag ranges to AddAdornment, which registers
 * OnDrawAdornment as the draw callback on the DocumentLinesDefinition layer. Painting then happens
 * in that callback using the tag's BackColor.
 */
using System.Drawing;
using ActiproSoftware.UI.WinForms.Controls.SyntaxEditor;
using ActiproSoftware.UI.WinForms.Controls.SyntaxEditor.Adornments;
using ActiproSoftware.UI.WinForms.Controls.SyntaxEditor.Adornments.Implementation;
using ActiproSoftware.UI.WinForms.Controls.SyntaxEditor.Implementation;
using ActiproSoftware.Text.Tagging.Implementation;
using ActiproSoftware.Text.Implementation;
using ActiproSoftware.Text;
using ActiproSoftware.Text.Tagging;
using ActiproSoftware.UI.WinForms.Controls.Rendering;

namespace Mileria.TextEditCtrl.DocumentLines {
    public class DocumentLinesAdornmentManager : DecorationAdornmentManagerBase<ITextView, DocumentLinesTag> {

        /// <summary>
        /// Creates an Instance.
        /// </summary>
        public DocumentLinesAdornmentManager(ITextView view) : base(view, TextEditAdornmentLayerDefinitions.DocumentLinesDefinition, false ) {
        }

        /// <summary>
        /// Ignores the adornment's X and width, so the fill spans the full text-area width; only
        /// the vertical position and height come from the adornment. For example, a text area at X
        /// 40, Y 0, width 500 and an adornment at Y 32, height 16 give the rectangle 40, 32, 500,
        /// 16.
        /// </summary>
        private void OnDrawAdornment(TextViewDrawContext context, IAdornment adornment) {
            var tag = adornment.Tag as DocumentLinesTag;
            if (tag == null) { return; }
            var rect = new Rectangle(context.TextAreaBounds.X, context.TextAreaBounds.Y + adornment.Location.Y, context.TextAreaBounds.Width, adornment.Size.Height);
            context.FillRectangle(rect, tag.BackColor);

        }
        /// <summary>
        /// Tracks the range with ExpandBothEdges so text typed at either end stays inside the
        /// adornment; the tag goes along for OnDrawAdornment to read.
        /// </summary>
        protected override void AddAdornment(AdornmentChangeReason reason, ITextViewLine viewLine, TagSnapshotRange<DocumentLinesTag> tagRange, TextBounds bounds) {
            AdornmentLayer.AddAdornment(reason, OnDrawAdornment, bounds.Rect, tagRange.Tag, viewLine, tagRange.SnapshotRange, TextRangeTrackingModes.ExpandBothEdges, null);
        }

        /// <summary>
        /// Clears the layer before the base close runs, so no adornment stays on a closed view.
        /// </summary>
        protected override void OnClosed() {
            this.AdornmentLayer.RemoveAllAdornments(AdornmentChangeReason.ViewClosed);
            base.OnClosed();
        }
    }



}
