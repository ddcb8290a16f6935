/*
 * Supplies hover tooltips for ST documents in two steps. GetContext asks the document's
 * STDynamicSyntaxLanguage for the text and range under the mouse and wraps them in the private
 * QuickInfoContext. RequestSession then turns that context into an STQuickInfoSession, whose
 * content is rendered from the text and opened over the range.
 */
using ActiproSoftware.Text;
using ActiproSoftware.UI.WinForms.Controls.SyntaxEditor;
using ActiproSoftware.UI.WinForms.Controls.SyntaxEditor.IntelliPrompt.Implementation;

namespace Mileria.TextEditCtrl.STLanguage.Parser
{
    /// <summary>
    /// Quick info on mouse hover: the parse error at the offset, or else the device/label
    /// information the language gives (STDynamicSyntaxLanguage.GetMouseHoverQuickInfo).
    /// </summary>
    public class STQuickInfoProvider : QuickInfoProviderBase
    {
        public STQuickInfoProvider() : base("STQuickInfo")
        {
        }

        public override object GetContext(IEditorView view, int offset)
        {
            var language = view.SyntaxEditor.Document.Language as STDynamicSyntaxLanguage;
            // A document in any other language, or in none, yields no context and so no tooltip.
            if (language == null)
            {
                return null;
            }
            int targetOffset = offset;
            // The range starts empty at the hover offset, and the language may widen it through
            // the ref argument to the span the tooltip belongs to; the targetOffset it hands back
            // is not read afterwards.
            TextRange range = new TextRange(offset);
            string text = language.GetMouseHoverQuickInfo(view.SyntaxEditor, offset, ref targetOffset, ref range);
            return string.IsNullOrEmpty(text) ? null : new QuickInfoContext(text, range);
        }

        protected override bool RequestSession(IEditorView view, object context)
        {
            var quickInfo = context as QuickInfoContext;
            if (quickInfo == null)
            {
                return false;
            }
            var session = new STQuickInfoSession();
            session.Context = context;
            // The text passes through HtmlContentProvider, so it is read as HTML-like markup
            // rather than shown literally.
            session.Content = new HtmlContentProvider(quickInfo.Text).GetContent();
            session.Open(view, quickInfo.Range);
            return true;
        }

        private class QuickInfoContext
        {
            public QuickInfoContext(string text, TextRange range) { this.Text = text; this.Range = range; }
            public string Text { get; private set; }
            public TextRange Range { get; private set; }
        }
    }
}
