/*
 * Builds a printable document from this control's grid for the parts editor.
 * GetLinkEditorPrintDocument records the item name in the display-pattern info and, when the
 * control is its own parent, clears bGetSubPrintDocument. It then prepares the grid for printing
 * and returns the grid's own PrintDocument. Preparation fits output to the page width, auto-sizes
 * columns and rows, and blanks the footer.
 */
using System.Linq;
using System.Windows.Forms;

using Mileria.GXW3.WorkWindow.Parameter.Common;

namespace Mileria.GXW3.WorkWindow.Parameter.Common.PartsEditor
{
    /// <summary>
    /// コントロールの印刷描画、印刷関連のクラスです。(パーツエディタ)
    /// </summary>
    public class InterruptPriorityControlPrint
        :
        InterruptPriorityControl
    {
        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="EventTransferInstance">イベント転送のインスタンス</param>
        public InterruptPriorityControlPrint(EventTransfer EventTransferInstance)
            :
            base(EventTransferInstance)
        {
        }

        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="EventTransferInstance">イベント転送のインスタンス</param>
        /// <param name="parentCtrl">親コントロール</param>
        public InterruptPriorityControlPrint(EventTransfer EventTransferInstance, InterruptPriorityParentControl parentCtrl = null)
            :
            base(EventTransferInstance, parentCtrl)
        {
        }

        /// <summary>
        /// 印刷用オブジェクトの取得 (例：印刷プレビュー)
        /// </summary>
        /// <param name="stDispPatternInfo">表示パターン情報</param>
        /// <param name="ParentControl">親にあたるコンポーネントのインスタンス</param>
        /// <returns>印刷ドキュメントのインスタンス</returns>
        public override System.Drawing.Printing.PrintDocument GetLinkEditorPrintDocument(ref ST_DISP_PATTERNINFO stDispPatternInfo, Control ParentControl)
        {
            // Casting both sides to object compares references only, so no overloaded equality
            // operator takes part.
            if ((object)this == (object)m_ParentCtrl)
            {
                // 親コントロールが自分の場合は、親コントロールで印刷処理を行う
                stDispPatternInfo.bGetSubPrintDocument = false;
            }

            // The item name is appended on every call, with no check for a name already in the
            // list.
            stDispPatternInfo.szSubItemNameList.Add(stDispPatternInfo.szItemName);

            // The grid is configured just before its PrintDocument is returned, so the document
            // reflects the current sizing.
            InitializeFlexGridState(ref FlexGrid);
            return FlexGrid.PrintParameters.PrintDocument;
        }

        /// <summary>
        /// FlexGridの状態を初期化
        /// </summary>
        /// <param name="flexGrid">FlexGridのコントロールオブジェクト</param>
        protected void InitializeFlexGridState(ref C1FlexGridEx flexGrid)
        {
            flexGrid.PrintParameters.PrintGridFlags = C1.Win.C1FlexGrid.PrintGridFlags.FitToPageWidth;
            flexGrid.AutoSizeCols();
            // The default row height is set before AutoSizeRows, so automatic sizing runs last.
            flexGrid.Rows.DefaultSize = 18;
            flexGrid.AutoSizeRows();
            // Moves the selection to the top-left cell.
            flexGrid.Select(0, 0);

            // ページ番号非印刷
            flexGrid.PrintParameters.Footer = "";
        }
    }
}
