/*
 * Colours editor display items for one view column. Each public setter names one display item and
 * says whether it sets the text colour, the back colour, or both. SetDisplayItemColor finds that
 * item's style in the column editor's highlighting style registry and overwrites the chosen side.
 * The bracket highlight text and back setters share the "DelimiterMatching" style, and each leaves
 * the other's colour in place.
 */
using System.Drawing;
using ActiproSoftware.Text;
using ActiproSoftware.Text.Implementation;

namespace Mileria.TextEditCtrl
{
    /// <summary>
    /// The display item colours the ST work window sets from its colour options, kept in the
    /// column editor's highlighting style registry under the display item's name (as
    /// SetTextSchemaColor keeps the text styles).
    /// </summary>
    public partial class TextEditCtrl
    {
        public void SetCurrentLineBackColor(Color color, ViewColumn column)
        {
            this.SetDisplayItemColor("CurrentLine", null, color, column);
        }

        public void SetErrorUnderLineColor(Color color, ViewColumn column)
        {
            this.SetDisplayItemColor("SquiggleLineSyntaxError", color, null, column);
        }

        public void SetOutlineColor(Color color, ViewColumn column)
        {
            this.SetDisplayItemColor("CollapsedText", color, null, column);
        }

        public void SetBracketHighlightTextColor(Color color, ViewColumn column)
        {
            this.SetDisplayItemColor("DelimiterMatching", color, null, column);
        }

        public void SetBracketHighlightBackColor(Color color, ViewColumn column)
        {
            this.SetDisplayItemColor("DelimiterMatching", null, color, column);
        }

        public void SetLineModificationMarkingUnsavedColor(Color color, ViewColumn column)
        {
            this.SetDisplayItemColor("LineModificationMarkUnsaved", null, color, column);
        }

        public void SetIncrementalSearchHighlightColor(Color color, ViewColumn column)
        {
            this.SetDisplayItemColor("IncrementalSearchMatch", null, color, column);
        }

        /// <summary>
        /// A null colour leaves that side of the style unchanged. For example,
        /// SetCurrentLineBackColor passes a null foreground, so only the current line's background
        /// changes.
        /// </summary>
        private void SetDisplayItemColor(string item, Color? foreground, Color? background, ViewColumn column)
        {
            var editor = this.Editor(column);
            // The style is looked up under a classification type built from the item name, so the
            // same name always reaches the same registry entry.
            var style = editor.HighlightingStyleRegistry[new ClassificationType(item)];
            if (foreground.HasValue) style.Foreground = foreground.Value;
            if (background.HasValue) style.Background = background.Value;
            // Invalidate makes the editor repaint at once; without it the new colour shows only
            // after something else redraws the view.
            editor.Invalidate();
        }
    }
}
