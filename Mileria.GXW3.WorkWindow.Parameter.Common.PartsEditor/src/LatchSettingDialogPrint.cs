/*
 * Hands the latch setting dialog's two grids to the shared print flow one at a time. Each
 * GetPrintDocument call reads iCurrentDispIndex from the shared ST_DISP_PATTERNINFO and prepares
 * the matching grid: FlexGrid1 under the Latch1 heading, or FlexGrid2 under Latch2. It adds the
 * item name and the heading to szSubItemNameList, advances the index, and clears
 * bGetSubPrintDocument once both grids have been handed out; any call after that returns null.
 * Before a grid's PrintDocument is returned, its trailing blank rows are removed from the grid
 * itself.
 */
using System.Drawing.Printing;
using Mileria.GXW3.WorkWindow.Parameter.Common;
using Mileria.GXW3.Utility.Managed.Parameter;

namespace Mileria.GXW3.WorkWindow.Parameter.Common.PartsEditor
{
    /// <summary>
    /// パーツエディタ機能用クラス（ラッチ設定ダイアログのプリント用クラス）
    /// </summary>
    public class LatchSettingDialogPrint : LatchSettingDialog
    {
        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="szDescription">説明文</param>
        public LatchSettingDialogPrint(string szDescription)
            : base(szDescription)
        {
        }

        #region パブリックメソッド
        /// <summary>
        /// 印刷処理用のPrintDocumentオブジェクトを取得する
        /// </summary>
        /// <param name="stDispPatternInfo">印刷レイアウト情報</param>
        /// <returns>印刷レイアウト情報に指定されているパターンのPrintDocumentオブジェクト</returns>
        public override PrintDocument GetPrintDocument(ref ST_DISP_PATTERNINFO stDispPatternInfo)
        {
            // The pattern count is set to 2 on every call, one per latch grid.
            stDispPatternInfo.iDispPatternCount = 2;
            // 印刷パターンの情報を取得
            stDispPatternInfo.bGetSubPrintDocument = true;
            // 印刷パターンのチェック
            if (stDispPatternInfo.iDispPatternCount <= stDispPatternInfo.iCurrentDispIndex)
            {
                // Past the last grid nothing is printed, and the flag is cleared so the caller
                // stops asking.
                stDispPatternInfo.bGetSubPrintDocument = false;
                return null;
            }
            // LatchRange対象のFgrid判定
            int iLatchIndex = stDispPatternInfo.iCurrentDispIndex;
            string szLatchRangeHeader = "";
            // Latch1の場合はLatch1Gridを印刷のデータ取得宛先として設定する。           
            if (iLatchIndex == 0)
            {
                // Index 0 prints FlexGrid1 under the Latch1 heading and index 1 prints FlexGrid2
                // under Latch2; the grid's column widths and row heights are reset before
                // printing.
                szLatchRangeHeader = Latch1.Text;
                // FlexGrid1の幅情報等を取得する。
                InitializeFlexGridState(ref this.FlexGrid1);
            }
            if (1 == iLatchIndex)
            {
                szLatchRangeHeader = Latch2.Text;
                InitializeFlexGridState(ref this.FlexGrid2);
            }
            // 印刷インデックス更新
            stDispPatternInfo.iCurrentDispIndex++;
            // 印刷パターンのチェック
            if (stDispPatternInfo.iDispPatternCount <= stDispPatternInfo.iCurrentDispIndex)
            {
                stDispPatternInfo.bGetSubPrintDocument = false;
            }
            // FlexGrid以外のコントロールのデータ取得処理
            // 印刷共通処理から設定されている、印刷画面のタイトルを引き継ぎ、
            // PrintDocumentを印刷するGridコントロールの印刷ヘッダの内容を追加して最終的な戻り値用のリストに格納する。
            // パーツエディタ印刷共通処理から設定される項目
            stDispPatternInfo.szSubItemNameList.Add(stDispPatternInfo.szItemName);
            // 印刷するFgridの印刷ヘッダに設定されている項目
            stDispPatternInfo.szSubItemNameList.Add(szLatchRangeHeader);

            // 印刷するGridのポインタを取得する。
            C1FlexGridEx printGrid = null;
            if (iLatchIndex == 0)
            {
                printGrid = this.FlexGrid1;
            }
            else if (1 == iLatchIndex)
            {
                printGrid = this.FlexGrid2;
            }
            if (printGrid != null)
            {
                // The blank trailing rows are removed from the dialog's own grid before its
                // PrintDocument is handed out.
                DeleteEmptyGridRow(ref printGrid);
                return printGrid.PrintParameters.PrintDocument;
            }
            else
            {
                return null;
            }

        }
        #endregion

        #region プライベートメソッド
        /// <summary>
        /// 印刷するFlexGridの表示状態の初期化
        /// </summary>
        protected void InitializeFlexGridState(ref C1FlexGridEx flexGrid)
        {
            // The whole grid is fitted to the page and its columns and rows are sized to their
            // contents; the selection moves to the first cell and the footer is cleared.
            flexGrid.PrintParameters.PrintGridFlags = C1.Win.C1FlexGrid.PrintGridFlags.FitToPage;
            flexGrid.AutoSizeCols();
            flexGrid.Rows.DefaultSize = 18;
            flexGrid.AutoSizeRows();
            flexGrid.Select(0, 0);
            flexGrid.PrintParameters.Footer = "";
        }

        /// <summary>
        /// 印刷するFlexgridに対する、空行の削除を行う
        /// </summary>
        protected void DeleteEmptyGridRow(ref C1FlexGridEx flexGrid)
        {
            // 行数
            int iRowCount = flexGrid.Rows.Count - 1;
            // Scans upward from the last row, checking column 1 only, and stops at the first row
            // with visible text.
            int iIndex = flexGrid.Rows.Count - 1;
            // 空きでない行を探る処理
            for (; iIndex >= 0; iIndex--)
            {
                // A cell for which GetData returns null is treated as blank, so such rows
                // count as empty.
                if (!(string.IsNullOrWhiteSpace(System.Convert.ToString(flexGrid.GetData(iIndex, 1)))))
                {
                    break;
                }
            }
            // The last row already has text, so nothing is removed.
            if (iIndex == iRowCount)
            {
                return;
            }

            int iStart = iIndex + 1;
            // Example: with 10 rows and the last text in row 6, rows 7 to 9 are removed (start 7,
            // count 3). If no row has text, the scan ends at -1 and every row is removed.
            int iDelCount = iRowCount - iIndex;

            flexGrid.Rows.RemoveRange(iStart, iDelCount);
            flexGrid.Select(0, 0);
        }
        #endregion
    }
}
