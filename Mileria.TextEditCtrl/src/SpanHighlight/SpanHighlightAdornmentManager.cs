/*
 * Draws decorations for SpanHighlightTag ranges in a text view on their own adornment layer. Each
 * AddAdornment call registers an adornment for a tag range on one view line, with OnDrawAdornment
 * as the paint callback. OnDrawAdornment chooses the drawing by the tag's classification key: a
 * dotted outline for "MonitorValue" and a solid fill for "MonitorValueFill", both in the
 * foreground colour of the matching highlighting style. Closing the manager removes every
 * adornment from the layer.
 */
using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using ActiproSoftware.Text;
using ActiproSoftware.Text.Tagging;
using ActiproSoftware.UI.WinForms.Controls.Rendering;
using ActiproSoftware.UI.WinForms.Controls.SyntaxEditor;
using ActiproSoftware.UI.WinForms.Controls.SyntaxEditor.Highlighting;
using ActiproSoftware.UI.WinForms.Controls.SyntaxEditor.Implementation;
using ActiproSoftware.UI.WinForms.Controls.SyntaxEditor.Adornments;
using ActiproSoftware.UI.WinForms.Controls.SyntaxEditor.Adornments.Implementation;
using ActiproSoftware.Text.Utility;

namespace Mileria.TextEditCtrl.SpanHighlight
{
    public class SpanHighlightAdornmentManager : DecorationAdornmentManagerBase<ITextView, SpanHighlightTag>
    {
        public SpanHighlightAdornmentManager(ITextView view) : base(view, TextEditAdornmentLayerDefinitions.SpanHighlightDefinition) { }

        private void OnDrawAdornment(TextViewDrawContext context, IAdornment adornment)
        {
            SpanHighlightTag spanHighlightTag = adornment.Tag as SpanHighlightTag;
            // Adornments carrying another tag type, and classification types with no registered
            // style, are skipped.
            if (spanHighlightTag == null) return;

            // Get the appropriate highlighting style
            IHighlightingStyle highlightingStyle = adornment.ViewLine.View.SyntaxEditor.HighlightingStyleRegistry[spanHighlightTag.ClassificationType];
            if (highlightingStyle == null) return;

            // Calculate the rectangle
            Rectangle rect = new Rectangle(adornment.Location.X, adornment.Location.Y, adornment.Size.Width, adornment.Size.Height);
            // Adornment bounds are relative to the text area, so this shifts them into view
            // coordinates and subtracts the horizontal scroll to keep them on scrolled text.
            rect.Offset(context.TextAreaBounds.Location);
            rect.X -= adornment.ViewLine.View.ScrollState.HorizontalAmount;

            // Keys other than these two draw nothing.
            switch (spanHighlightTag.ClassificationType.Key)
            {
                case "MonitorValue":
                    // A span over several lines is outlined piece by piece so the lines join into
                    // one shape. The first line draws under the text before the span, up its left
                    // side and along the top to the right edge. The last line draws its left,
                    // bottom and right sides and a top stroke to the right edge. Lines in between
                    // get only a left stroke.
                    if (spanHighlightTag.Range.StartLine.Index != spanHighlightTag.Range.EndLine.Index)
                    {
                        GraphicsPath gp = new GraphicsPath();
                        if (spanHighlightTag.Range.StartLine.Index == adornment.ViewLine.StartPosition.Line)
                        {
                            gp.AddLines(new Point[]{
                                new Point(context.TextAreaBounds.Left, rect.Bottom + 1),
                                new Point(rect.Left, rect.Bottom + 1),
                                new Point(rect.Left, rect.Top),
                                new Point(context.TextAreaBounds.Right, rect.Top)});
                        }
                        else if (spanHighlightTag.Range.EndLine.Index == adornment.ViewLine.StartPosition.Line)
                        {
                            gp.AddLines(new Point[]{
                                new Point(rect.Left, rect.Top),
                                new Point(rect.Left, rect.Bottom),
                                new Point(rect.Right, rect.Bottom),
                                new Point(rect.Right, rect.Top-1),
                                new Point(context.TextAreaBounds.Right, rect.Top - 1)});
                        }
                        else
                        {
                            gp.AddLines(new Point[]{
                                new Point(rect.Left, rect.Top),
                                new Point(rect.Left, rect.Bottom)});
                        }
                        // The points are already in view coordinates, so the geometry is drawn at
                        // origin (0, 0).
                        context.DrawGeometry(new Point(0, 0), gp, highlightingStyle.Foreground.Value,
                                            LineKind.Dot,
                                            0.0F);
                    }
                    else
                    {
                        // A span on a single line gets a plain dotted rectangle.
                        context.DrawRectangle(rect, highlightingStyle.Foreground.Value,
                                            LineKind.Dot,
                                            0.0F);
                    }
                    break;
                case "MonitorValueFill":
                    // On the first and middle lines of a multi-line span the fill runs to the
                    // right edge of the text area; on the last line it keeps the adornment width.
                    if (spanHighlightTag.Range.StartLine.Index != spanHighlightTag.Range.EndLine.Index)
                    {
                        if (spanHighlightTag.Range.StartLine.Index == adornment.ViewLine.StartPosition.Line)
                        {
                            rect.Width = context.TextAreaBounds.Right - rect.Left;
                        }
                        else if (spanHighlightTag.Range.EndLine.Index != adornment.ViewLine.StartPosition.Line)
                        {
                            rect.Width = context.TextAreaBounds.Right - rect.Left;
                        }
                    }
                    context.FillRectangle(rect, highlightingStyle.Foreground.Value);
                    break;
            }
        }

        protected override void AddAdornment(AdornmentChangeReason reason, ITextViewLine viewLine, TagSnapshotRange<SpanHighlightTag> tagRange, TextBounds bounds)
        {
            // The adornment keeps the tag, so OnDrawAdornment can read its range and
            // classification when painting.
            base.AdornmentLayer.AddAdornment(reason,
                                        new DrawAdornmentCallback(OnDrawAdornment),
                                        bounds.Rect, 
                                        tagRange.Tag, viewLine, 
                                        tagRange.SnapshotRange, 
                                        TextRangeTrackingModes.BeginBeforeInsertionKeepEndAfterInsertion, 
                                        null);
        }

        /// <summary>
        /// Clears the layer, with SourceClosed as the reason, before the base class finishes
        /// closing.
        /// </summary>
        protected override void OnClosed()
        {
            // Remove all adornments
            AdornmentLayer.RemoveAllAdornments(AdornmentChangeReason.SourceClosed);
            base.OnClosed();
        }
    }
}
