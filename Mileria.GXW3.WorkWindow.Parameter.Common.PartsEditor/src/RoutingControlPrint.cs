/*
 * Prepares the routing editor's FlexGrid for printing and returns the grid's own print document.
 * GetLinkEditorPrintDocument first updates the caller's pattern info, then trims trailing rows
 * whose warning-count cell is blank, then fits the grid to page width, autosizes it and clears the
 * footer, so the returned document reflects the trimmed, resized grid.
 */
using System.Windows.Forms;
using C1.Win.C1FlexGrid;
using System.Drawing.Printing;
using Mileria.GXW3.WorkWindow.Parameter.Common;

namespace Mileria.GXW3.WorkWindow.Parameter.Common.PartsEditor
{
    /// <summary>
    /// リンク機能を用いるエディタが継承する上位クラス(印刷用)。
    /// </summary>
    public class RoutingControlPrint : RoutingControl
    {
        #region 初期化

        /// <summary>
        /// コンストラクタ。
        /// </summary>
        public RoutingControlPrint(EventTransfer EventTransferInstance) : base(EventTransferInstance) { }

        #endregion //初期化

        #region publicメソッド

        /// <summary>
        /// 要素別エディタ印刷用ドキュメント取得処理。
        /// </summary>
        /// <param name="stDispPatternInfo">要素別エディタ一覧画面で印刷パターンの設定された印刷対象要素の情報</param>
        /// <param name="ParentControl">リンクエディタが印刷用ドキュメント作成後のレイアウト情報を適用する親コントロール</param>
        /// <returns>リンクエディタ印刷用ドキュメント</returns>
        public override PrintDocument GetLinkEditorPrintDocument(ref ST_DISP_PATTERNINFO stDispPatternInfo, Control ParentControl)
        {
            // 要素別エディタ一覧画面で印刷パターンの設定された印刷対象要素の情報に必要情報の設定
            stDispPatternInfo.bGetSubPrintDocument = false;                                                   // サブ印刷ドキュメントを取得しない
            // Both changes reach the caller through the ref parameter; each call appends
            // szItemName again, so two calls on the same info add it twice.
            stDispPatternInfo.szSubItemNameList.Add(stDispPatternInfo.szItemName);                            // 印刷対象項目に項目名を登録

            // Trimming comes before sizing so the autosize calls measure only the rows that will
            // be printed.
            DeleteEmptyGridRow(ref FlexGrid);                                                                 // 未使用行を削除
            InitializeFlexGridState(ref FlexGrid);                                                            // FlexGridの状態を変更

            // FlexGridの印刷用ドキュメントを返す
            return FlexGrid.PrintParameters.PrintDocument;
        }

        /// <summary>
        /// グリッドの未使用行を削除する
        /// </summary>
        /// <param name="flexGrid">削除を適用するグリッド</param>
        protected void DeleteEmptyGridRow(ref C1FlexGridEx flexGrid)
        {
            // Moves the selection to the top-left cell so it does not sit on a row about to be
            // removed.
            flexGrid.Select(0, 0);
            int iLastRow = flexGrid.Rows.Count - 1;
            int iRow;
            // Scans upward from the last row and stops at the first row whose warning-count cell
            // holds non-blank text; rows 0 and 1 are never tested or removed.
            for (iRow = flexGrid.Rows.Count - 1; 2 <= iRow; --iRow)
            {
                // A null cell value is treated as empty text, so rows never set in this column
                // count as unused.
                if (!string.IsNullOrWhiteSpace(System.Convert.ToString(flexGrid.GetData(iRow, (int)eColumnInfo.WARNING_COUNT))))
                {
                    break;
                }
            }
            if (iRow == iLastRow)
            {
                return;
            }
            // Example: with 10 rows and text last found in row 6, rows 7 to 9 are removed (start
            // 7, count 3); if every tested row is blank the loop ends at 1 and rows 2 to 9 go.
            int iIndex = iRow + 1;
            int iCount = iLastRow - iRow;
            flexGrid.Rows.RemoveRange(iIndex, iCount);
        }

        /// <summary>
        /// グリッドの状態を設定する
        /// </summary>
        /// <param name="flexGrid">設定を適用するグリッド</param>
        protected void InitializeFlexGridState(ref C1FlexGridEx flexGrid)
        {
            flexGrid.PrintParameters.PrintGridFlags = PrintGridFlags.FitToPageWidth;
            flexGrid.AutoSizeCols();
            // The default height is set first, then AutoSizeRows fits each row to its content.
            flexGrid.Rows.DefaultSize = 18;
            flexGrid.AutoSizeRows();
            flexGrid.Select(0, 0);
            flexGrid.PrintParameters.Footer = "";
        }
        #endregion //publicメソッド
    }
}
