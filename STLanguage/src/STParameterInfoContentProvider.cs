/*
 * Supplies the content of a parameter-info popup for one function call. The caller sets
 * FunctionName, ParameterIndex and the text range to track. GetContent asks the document's
 * STDynamicSyntaxLanguage for hint text through OnQueryParameterInfo and renders it as HTML.
 * GetValidTextRange tells the popup where that range now lies in a later snapshot.
 */
using System;
using ActiproSoftware.UI.WinForms.Controls.SyntaxEditor.IntelliPrompt;
using ActiproSoftware.UI.WinForms.Controls.SyntaxEditor.IntelliPrompt.Implementation;
using ActiproSoftware.Text;
using ActiproSoftware.UI.WinForms.Controls.SyntaxEditor;
using Mileria.TextEditCtrl.STLanguage;
namespace Mileria.TextEditCtrl.STLanguage.Parser
{
    public class STParameterInfoContentProvider : IParameterizedContentProvider
    {
        #region ***** 日本語 *****
        #region ***************************************************************************
        /// <summary>
        /// 現在のエディタ オブジェクトを取得または設定
        /// </summary>   
        #endregion ***************************************************************************
        #endregion
        public IEditorView CurrentView { get; set; }

        #region ***** 日本語 *****
        #region ***************************************************************************
        /// <summary>
        /// 関数名を取得または設定
        /// </summary>   
        #endregion ***************************************************************************
        #endregion
        public string FunctionName { get; set; }

        #region ***** 日本語 *****
        #region ***************************************************************************
        /// <summary>
        /// パラメータのインデックスを取得または設定
        /// </summary>   
        #endregion ***************************************************************************
        #endregion
        public int? ParameterIndex { get; set; }

        #region ***** 日本語 *****
        #region ***************************************************************************
        /// <summary>
        /// 有効なテキストの始と終を取得または設定
        /// </summary>   
        #endregion ***************************************************************************
        #endregion
        public TextSnapshotRange ValidTextRange { private get; set; }

        #region ***** 日本語 *****
        #region ***************************************************************************
        /// <summary>
        /// テキスト フラグを取得または設定
        /// </summary>   
        #endregion ***************************************************************************
        #endregion
        public bool ValidTextRangeToDocumentEndFlag { get; set; }

        #region ***** 日本語 *****
        #region ***************************************************************************
        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="view">現在のエディタ オブジェクト</param>
        #endregion ***************************************************************************
        #endregion
        public STParameterInfoContentProvider(IEditorView view)
        {
            CurrentView = view;
            FunctionName = null;
            ParameterIndex = null;
            // Starts with an empty range and no function or parameter; FunctionName and
            // ParameterIndex must both be set before GetContent is called.
            ValidTextRange = new TextSnapshotRange();
            ValidTextRangeToDocumentEndFlag = false;
        }

        #region ***** 日本語 *****
        #region ***************************************************************************
        /// <summary>
        /// 表示するヒントテキストを取得
        /// </summary>
        /// <return>ヒントテキスト</return>
        #endregion ***************************************************************************
        #endregion
        public object GetContent()
        {
            // The language is looked up on every call through the view's current document.
            STDynamicSyntaxLanguage lang = (CurrentView.SyntaxEditor.Document.Language as STDynamicSyntaxLanguage);
            // ParameterIndex.Value throws InvalidOperationException if the index was never set.
            QueryParameterInfoEventArgs e = new QueryParameterInfoEventArgs(this.FunctionName, this.ParameterIndex.Value);
            // The language fills e.HintText from the function name and parameter index; the call
            // passes no sender.
            lang.OnQueryParameterInfo(null, e);
            // Null or empty hint text yields no content; any other text is treated as HTML markup.
            if (String.IsNullOrEmpty(e.HintText))
                return null;
            return new HtmlContentProvider(e.HintText).GetContent();
        }

        #region ***** 日本語 *****
        #region ***************************************************************************
        /// <summary>
        /// 指定した範囲に存在するテキストの範囲を取得
        /// </summary>   
        /// <param name="snapshot">対象のスナップショット</param>
        /// <return>現時点で有効なテキスト範囲</return>
        #endregion ***************************************************************************
        #endregion
        public TextRange GetValidTextRange(ITextSnapshot snapshot)
        {
            // ExpandBothEdges lets text inserted at either edge widen the range, so typing just
            // after its end keeps the range valid. The snapshot range is converted to plain
            // offsets.
            return (TextRange)this.ValidTextRange.TranslateTo(snapshot, TextRangeTrackingModes.ExpandBothEdges);
        }
    }
}
