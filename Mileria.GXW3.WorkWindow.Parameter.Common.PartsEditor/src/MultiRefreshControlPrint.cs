/*
 * Produces the print-preview version of the multi-CPU refresh grid. It shares one static
 * memory-area control, built with the print event instance, across all print instances. Memory
 * offset display is turned on at construction. When the link editor asks for a document, the
 * grid's tree is shown and the item name is recorded. Unused data rows are trimmed from the end of
 * each of up to four tree blocks. Only then are the print flags and column and row sizes set, so
 * sizing covers just the rows that remain.
 */
using System.Collections.Generic;
using System.Drawing.Printing;
using System.Windows.Forms;
using C1.Win.C1FlexGrid;

namespace Mileria.GXW3.WorkWindow.Parameter.Common.PartsEditor
{
    /// <summary>
    /// マルチCPUマルチリフレッシュ印刷プレビューコントロール
    /// </summary>
    public class MultiRefreshControlPrint : MultiRefreshControl
    {
        /// <summary>印刷用メモリエリア情報コントロール</summary>
        private static MemConfCheckControl m_MemConfCheckControlForPrint = new MemConfCheckControl(EventTransfer.InstanceForPrint);

        /// <summary>参照プロパティ:メモリエリア情報コントロール</summary>
        protected override MemConfCheckControl m_MemConfCheckControl
        {
            // Returns the shared static instance instead of the base one, so every print control
            // reads the same memory-area information.
            get
            {
                return m_MemConfCheckControlForPrint;
            }
        }

        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="EventTransferInstance">イベント登録クラスのインスタンス</param>
        public MultiRefreshControlPrint(EventTransfer EventTransferInstance)
            : base(EventTransferInstance)
        {
            // The flag is set before ChangeMemoryOffset runs in the constructor, so print output
            // starts with the memory offset columns on.
            m_bShowMemoryOffset = true;
            ChangeMemoryOffset();
        }

        /// <summary>
        /// リンクエディタへ渡す印刷用ドキュメントの取得
        /// </summary>
        public override System.Drawing.Printing.PrintDocument GetLinkEditorPrintDocument(ref ST_DISP_PATTERNINFO stDispPatternInfo, System.Windows.Forms.Control ParentControl)
        {
            // The tree is shown and the item name is added to the sub-item list before any rows
            // are removed.
            stDispPatternInfo.bGetSubPrintDocument = false;
            FlexGrid.Tree.Show(-1);
            stDispPatternInfo.szSubItemNameList.Add(stDispPatternInfo.szItemName);
            // Trimming must come before InitializeFlexGridState, because AutoSizeCols and
            // AutoSizeRows would otherwise measure the empty rows as well.
            DeleteEmptyGridRow(ref FlexGrid);
            InitializeFlexGridState(ref FlexGrid);

            return FlexGrid.PrintParameters.PrintDocument;
        }

        #region Private Method

        /// <summary>
        /// 使用していないグリッド行の削除
        /// </summary>
        /// <param name="flexGrid">削除対象（グリッド）</param>
        protected void DeleteEmptyGridRow(ref C1FlexGridEx flexGrid)
        {
            // 選択状態を解除
            flexGrid.Select(0, 0);

            // グリッドの最終行番号を取得
            int totalRowCnt = flexGrid.Rows.Count - 1;

            // 各ツリー内の使用しない行を削除
            int beginCnt = 0;
            // Each tree block takes 34 rows: its setting row, its total row, then 32 data rows.
            // Data rows therefore run 4–35, 38–69, 72–103, and from 106 to the grid's last row.
            const int REFLESH_LINE1_BEGIN_ROW = (int)DevRowType.RefleshSettingLine1 + (int)DevRowType.Fixed;  // データ行（先頭 1ツリー目）
            const int REFLESH_LINE1_END_ROW = (int)DevRowType.RefleshSettingLine2 - 1;                         // データ行（末尾 1ツリー目）
            const int REFLESH_LINE2_BEGIN_ROW = (int)DevRowType.RefleshSettingLine2 + (int)DevRowType.Fixed;  // データ行（先頭 2ツリー目）
            const int REFLESH_LINE2_END_ROW = (int)DevRowType.RefleshSettingLine3 - 1;                         // データ行（末尾 2ツリー目）
            const int REFLESH_LINE3_BEGIN_ROW = (int)DevRowType.RefleshSettingLine3 + (int)DevRowType.Fixed;  // データ行（先頭 3ツリー目）
            const int REFLESH_LINE3_END_ROW = (int)DevRowType.RefleshSettingLine4 - 1;                         // データ行（末尾 3ツリー目）
            const int REFLESH_LINE4_BEGIN_ROW = (int)DevRowType.RefleshSettingLine4 + (int)DevRowType.Fixed;  // データ行（先頭 4ツリー目）
            // This is not a const because the fourth block ends at whatever the grid's last row
            // index is.
            int REFLESH_LINE4_END_ROW = totalRowCnt;                                                           // データ行（末尾 4ツリー目）

            // 各ツリーのデータ行の先頭
            List<int> FindBeginCnt = new List<int>();
            // 各ツリーのデータ行の末尾
            List<int> FindEndCnt = new List<int>();
            // Holds, for each tree, the row index of its last data row with a non-blank
            // device-point cell.
            List<int> FindListCnt = new List<int>();

            // 存在するツリーの先頭から末尾までを取扱う
            if (totalRowCnt > (int)DevRowType.RefleshSettingLine1)
            {   // 判定：1ツリー目
                // A tree is handled only when the last row index is past its setting row. For
                // example, with 70 rows (last index 69), only trees 1 and 2 are added.
                FindBeginCnt.Add(REFLESH_LINE1_BEGIN_ROW);
                FindEndCnt.Add(REFLESH_LINE1_END_ROW);
            }
            if (totalRowCnt > (int)DevRowType.RefleshSettingLine2)
            {   // 判定：2ツリー目
                FindBeginCnt.Add(REFLESH_LINE2_BEGIN_ROW);
                FindEndCnt.Add(REFLESH_LINE2_END_ROW);
            }
            if (totalRowCnt > (int)DevRowType.RefleshSettingLine3)
            {   // 判定：3ツリー目
                FindBeginCnt.Add(REFLESH_LINE3_BEGIN_ROW);
                FindEndCnt.Add(REFLESH_LINE3_END_ROW);
            }
            if (totalRowCnt > (int)DevRowType.RefleshSettingLine4)
            {   // 判定：4ツリー目
                FindBeginCnt.Add(REFLESH_LINE4_BEGIN_ROW);
                FindEndCnt.Add(REFLESH_LINE4_END_ROW);
            }

            // 条件式：各ツリーの先頭と末尾で要素数が合致しない場合
            if (FindBeginCnt.Count != FindEndCnt.Count) { return; }

            // 各ツリー内で値が設定されている最後の行を検出
            for (int i = 0; i < FindBeginCnt.Count; i++)
            {
                // Walks up from the tree's last row and stops at the first row whose DevWord cell
                // is not blank. If every data row is blank, the loop ends one row above the first
                // data row, at the total row. For tree 1 that is row 3, so all 32 data rows get
                // removed.
                int BeginCnt = FindBeginCnt[i];
                beginCnt = FindEndCnt[i];

                for (; beginCnt >= BeginCnt; beginCnt--)
                {
                    // 判定：セル値が空行か空白
                    if (!string.IsNullOrWhiteSpace(flexGrid.GetData(beginCnt, (int)MultiRefresh_DevColType.DevWord).ToString()))
                    {   // 条件式：セル値が空行でも空白でもないと判定したとき
                        break;
                    }
                }

                // 各ツリー内の行検出済み
                FindListCnt.Add(beginCnt);                                  // 各ツリー内の結果一覧
            }

            // 条件式：各ツリー内で行が特定できず、要素数が合致しない場合
            if (FindListCnt.Count != FindEndCnt.Count) { return; }

            // Trees are trimmed from last to first. This keeps the row indices stored for the
            // earlier trees valid after later rows are removed.
            if (FindListCnt.Count >= 1)
            {
                for (int i = FindListCnt.Count - 1; i >= 0; i--)
                {   // 末尾のツリーから削除処理を遂行する

                    int ExecCnt = FindListCnt[i];                       // 行検出位置
                    int AllCnt = FindEndCnt[i];                         // そのツリーにおける末尾

                    // 条件式：そのツリーにおける行検出位置と末尾の値が合致したとき→削除不要
                    if (ExecCnt == AllCnt) { continue; }

                    // Example: if tree 1's last used row is 10 and its end is 35, rows 11 to 35
                    // are removed, 25 rows in all.
                    int removeIndex = ExecCnt + 1;                      // 削除開始行
                    int removeCount = AllCnt - ExecCnt;                 // 削除行数

                    // グリッドの行を削除
                    flexGrid.Rows.RemoveRange(removeIndex, removeCount);

                    // 結合範囲の行位置を補正する
                    for (int mergeIndex = 0; mergeIndex < flexGrid.MergedRanges.Count; mergeIndex++)
                    {
                        // CellRange is a struct, so the shifted copy has to be written back into
                        // MergedRanges in place of the old entry.
                        CellRange cr = flexGrid.MergedRanges[mergeIndex];

                        // 条件式：削除開始行より後ろの結合範囲であれば
                        if (cr.r1 > removeIndex)
                        {
                            // 削除行数分だけ、結合範囲をずらす
                            cr.r1 -= removeCount;
                            cr.r2 -= removeCount;
                            flexGrid.MergedRanges.RemoveAt(mergeIndex);
                            flexGrid.MergedRanges.Insert(mergeIndex, cr);
                        }
                    }
                }
            }
            return;
        }

        /// <summary>
        /// グリッド状態の初期化
        /// </summary>
        /// <param name="flexGrid">処理対象（グリッド）</param>
        protected void InitializeFlexGridState(ref C1FlexGridEx flexGrid)
        {
            // 実寸で印刷
            flexGrid.PrintParameters.PrintGridFlags = PrintGridFlags.ActualSize;

            // 列幅の自動調整
            flexGrid.AutoSizeCols();

            // 行幅の自動調整
            flexGrid.Rows.DefaultSize = 18;
            // DefaultSize is set first, so it is the base height when AutoSizeRows fits each row
            // to its content.
            flexGrid.AutoSizeRows();

            // 選択範囲を解除
            flexGrid.Select(0, 0);

            // フッターを削除
            flexGrid.PrintParameters.Footer = "";
        }
        #endregion // Private Method

        #region Overrides
        /// <summary>
        /// 全CPUのCPU数が一致するかチェックを行う
        /// </summary>
        /// <param name="cpuNum">チェック対象とするCPUの台数</param>
        /// <returns>true:正常/false:エラー</returns>
        protected override bool CheckCpuCount(uint cpuNum)
        {
            // The print variant passes false as the second argument of the base check.
            return _CheckCpuCount(cpuNum, false);
        }
        #endregion
    }
}
