/*
 * Shows a quick-info popup with the hidden text when the pointer rests on a collapsed outlining
 * region. It uses STQuickInfoSession so that the popup can take the view's default foreground
 * color.
 */
using ActiproSoftware.UI.WinForms.Controls.SyntaxEditor;
using ActiproSoftware.UI.WinForms.Controls.SyntaxEditor.IntelliPrompt.Implementation;
using ActiproSoftware.Text;
using Mileria.TextEditCtrl.STLanguage;

namespace Mileria.TextEditCtrl.STLanguage.Parser
{
    #region ***** 日本語 *****
    #region ***************************************************************************
    /// <summary>
    /// 折りたたみ領域用クイックヒント プロバイダ
    /// </summary>   
    #endregion ***************************************************************************
    #endregion
    public class STCollapsedRegionQuickInfoProvider : CollapsedRegionQuickInfoProvider
    {
        public STCollapsedRegionQuickInfoProvider()
        {
            this.IsSyntaxHighlightingEnabled = true;
            // Length is capped at 300, while MaxLines is left at int.MaxValue, so only the length
            // limit trims a large region.
            this.MaxLength = 300;
            this.MaxLines = int.MaxValue;
        }

        protected override bool RequestSession(IEditorView view, object context)
        {
            STQuickInfoSession session = new STQuickInfoSession();
            session.UseForeColor = true;
            session.Context = context;

            // Only a CollapsedRegionContext opens a session and returns true; for any other
            // context nothing is shown and false is returned.
            CollapsedRegionContext regionContext = context as CollapsedRegionContext;
            if (regionContext != null)
            {
                TextSnapshotRange range = regionContext.TagRange.SnapshotRange;
                session.Content = this.GetContent(view, range);
                session.Open(view, range.TextRange);
                return true;
            }
            return false;
        }
    }
}
