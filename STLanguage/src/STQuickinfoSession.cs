/*
 * Quick-info session whose popup fills its area with the session content when that content is a
 * WinForms Control, and which can take the view's default foreground color. Reposition closes a
 * popup that has already been placed instead of moving it.
 */
using ActiproSoftware.UI.WinForms.Controls.SyntaxEditor.IntelliPrompt.Implementation;
using ActiproSoftware.UI.WinForms.Controls.SyntaxEditor.Primitives;
using System.Windows.Forms;

namespace Mileria.TextEditCtrl.STLanguage.Parser
{
    #region ***** 日本語 *****
    #region ***************************************************************************
    /// <summary>
    /// クイックヒントセッション オブジェクト
    /// </summary>   
    #endregion ***************************************************************************
    #endregion
    public class STQuickInfoSession : QuickInfoSession
    {
        /// <summary>
        /// Backing field for UseForeColor; STCollapsedRegionQuickInfoProvider sets it to true.
        /// </summary>
        private bool useForeColor;

        #region ***** 日本語 *****
        #region ***************************************************************************
        /// <summary>
        /// 前面色を取得または設定
        /// </summary>   
        #endregion ***************************************************************************
        #endregion
        public bool UseForeColor
        {
            get { return useForeColor; }
            set { useForeColor = value; }
        }

        #region ***** 日本語 *****
        #region ***************************************************************************
        /// <summary>   
        /// クイックヒント ポップアップを作成する
        /// </summary>
        #endregion ***************************************************************************
        #endregion
        protected override IntelliPromptQuickInfo CreatePopupContent()
        {
            IntelliPromptQuickInfo popup = new IntelliPromptQuickInfo(this);
            popup.Dock = DockStyle.Fill;
            // Content that is not a Control is not added to the popup here.
            Control control = this.Content as Control;
            if (control != null)
            {
                control.Dock = DockStyle.Fill;
                popup.Controls.Add(control);
            }
            // This is read when the popup is created, so UseForeColor must be set before the
            // session opens.
            if (this.UseForeColor)
            {
                popup.ForeColor = this.View.DefaultForegroundColor;
            }
            return popup;
        }

        #region ***** 日本語 *****
        #region ***************************************************************************
        /// <summary>   
        /// セッション ポップアップの再表示
        /// </summary>
        #endregion ***************************************************************************
        #endregion
        public override void Reposition()
        {
            // Once Bounds holds a value the popup has been placed before, and a later reposition
            // request closes it instead of moving it. Only a popup without bounds goes through the
            // base placement.
            if (this.Bounds.HasValue)
            {
                this.Close(true);
                return;
            }

            base.Reposition();
        }
    }

}
