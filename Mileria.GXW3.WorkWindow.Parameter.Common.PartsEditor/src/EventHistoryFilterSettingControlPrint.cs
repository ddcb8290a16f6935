/*
 * Prepares the filter-setting grid for printing and hands back its print document. Rows holding
 * only default values are removed, then columns and rows are sized, so the document reflects the
 * trimmed grid.
 */
using System.Collections.Generic;
using System.Windows.Forms;
using Mileria.GXW3.WorkWindow.Parameter.Common;
using C1.Win.C1FlexGrid;
using System.Drawing.Printing;

namespace Mileria.GXW3.WorkWindow.Parameter.Common.PartsEditor
{
    public class EventHistoryFilterSettingControlPrint : EventHistoryFilterSettingControl
    {
        /// <summary>
        /// イベント履歴フィルタ設定のインスタンス
        /// </summary>
        /// <param name="EventTransferInstance">フィルタインスタンス</param>
        public EventHistoryFilterSettingControlPrint(EventTransfer EventTransferInstance)
            : base(EventTransferInstance)
        {
        }

        /// <summary>
        /// 印刷用機能復帰IDの印刷物面取得し印刷物面を返します。
        /// </summary>
        /// <param name="stDispPatternInfo">機能復帰IDの印刷に対応した印刷情報</param>
        /// <param name="ParentControl">親コントロール</param>
        /// <returns>印刷プリントドキュメント</returns>
        public override PrintDocument GetLinkEditorPrintDocument(ref ST_DISP_PATTERNINFO stDispPatternInfo, Control ParentControl)
        {
            stDispPatternInfo.bGetSubPrintDocument = false;
            // Each call appends the item name again, so repeated calls leave duplicates in the
            // list.
            stDispPatternInfo.szSubItemNameList.Add(stDispPatternInfo.szItemName);
            // Empty rows are removed before sizing so that auto-sizing measures only the rows that
            // will be printed.
            DeleteEmptyGridRow(ref FlexGrid);
            InitializeFlexGridState(ref FlexGrid);

            return FlexGrid.PrintParameters.PrintDocument;
        }

        /// <summary>
        /// FlexGridの状態を初期化 (印刷による影響を排除する)
        /// </summary>
        /// <param name="flexGrid">印刷プレビュー対象としたFlexGrid</param>
        protected void InitializeFlexGridState(ref C1FlexGridEx flexGrid)
        {
            // 印刷設定は一旦ここに集める
            flexGrid.PrintParameters.PrintGridFlags = PrintGridFlags.ActualSize;
            flexGrid.AutoSizeCols();
            // These fixed widths must follow AutoSizeCols, or auto-sizing would overwrite them;
            // the grid needs at least seven columns.
            flexGrid.Cols[4].Width = 135;
            flexGrid.Cols[5].Width = 25;
            flexGrid.Cols[6].Width = 135;
            // The default height is set first so AutoSizeRows starts from it.
            flexGrid.Rows.DefaultSize = 18;
            flexGrid.AutoSizeRows();
            flexGrid.Select(0, 1);

            flexGrid.PrintParameters.Footer = "";
        }

        /// <summary>
        /// 印刷用初期画面で空行をすべて削除
        /// </summary>
        /// <param name="flexGrid">印刷プレビュー対象としたFlexGrid</param>
        protected void DeleteEmptyGridRow(ref C1FlexGridEx flexGrid)
        {
            // Walking backwards keeps the indexes of unchecked rows stable after a removal;
            // stopping at 1 keeps row 0. With five rows, rows 4, 3, 2 and 1 are checked.
            for (int index = flexGrid.Rows.Count - 1; index >= 1; index--)
            {
                if (m_ItemController.IsDefaultValue(index))
                {
                    flexGrid.Rows.Remove(index);
                }
            }
        }
    }
}
