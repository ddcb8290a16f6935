/*
 * Static helpers that fill a C1FlexGrid one row at a time. Each add method appends a row, copies
 * one string per grid column from the caller's list and returns the new row's index, which callers
 * can pass on, for example to SetCellIcon. AddFilterRow gives the row grey text, AddNode makes it
 * an outline node at a given level, and AddMergeRow writes one text into a new row that is merged
 * across every column.
 */
using System;
using System.Collections.Generic;

using C1.Win.C1FlexGrid;

namespace Mileria.GXW3.Controller.Print.Managed
{
    //======================================================================================
    // 概要：リスト処理を追加
    // 作成：2012.12.06 「リストモード廃止対応」
    //======================================================================================
    // 改訂：2013.09.12 リストモード復活対応
    //======================================================================================
    internal class FlexGridHelper
    {
        internal static int AddRow(C1FlexGrid grid, List<string> szColumnDataList)
        {
            int iColumnCount = grid.Cols.Count;

            Row row = grid.Rows.Add();
            // The list is read by grid column, so it must hold at least Cols.Count strings or the
            // List indexer throws; extra entries are ignored.
            for (int iIndex = 0; iColumnCount > iIndex; iIndex++)
            {
                row[iIndex] = szColumnDataList[iIndex];
            }

            return row.Index;
        }

        internal static int AddFilterRow(C1FlexGrid grid, List<string> szColumnDataList)
        {
            int iColumnCount = grid.Cols.Count;

            //フィルター行として追加
            Row row = grid.Rows.Add();
            // StyleNew gives this row its own style, so the grey text affects only this row.
            row.StyleNew.ForeColor = System.Drawing.Color.LightGray;

            for (int iIndex = 0; iColumnCount > iIndex; iIndex++)
            {
                row[iIndex] = szColumnDataList[iIndex];
            }

            return row.Index;
        }

        internal static int AddNode(C1FlexGrid grid, int iLevel, List<string> szColumnDataList)
        {
            int iColumnCount = grid.Cols.Count;

            Row row = grid.Rows.Add();
            row.IsNode = true;
            // Level sets this node's depth in the grid's outline.
            row.Node.Level = iLevel;

            for (int iIndex = 0; iColumnCount > iIndex; iIndex++)
            {
                row[iIndex] = szColumnDataList[iIndex];
            }

            return row.Index;
        }

        /// <summary>
        /// アイコン追加処理
        /// </summary>
        /// <param name="iRow">行位置</param>
        /// <param name="iCol">列位置</param>
        /// <param name="img">アイコンイメージ</param>
        internal static void SetCellIcon(C1FlexGrid grid, int iRow, int iCol, System.Drawing.Image img)
        {
            // Only a null image or a negative position is rejected; an index past the grid's end
            // still goes to GetCellRange.
            if (img == null || 0 > iRow || 0 > iCol)
            {
                return;
            }

            CellRange rng = grid.GetCellRange(iRow, iCol);

            //イメージの設定
            rng.Image = img;
        }

        //リストモード：追加
        // 作成：2012.12.06 「リストモード廃止対応」
        /// <summary>
        /// 行結合処理
        /// </summary>
        internal static void AddMergeRow(C1FlexGrid grid, string szColumnData)
        {
            int iRows = grid.Rows.Count;
            int iCols = grid.Cols.Count;

            // Raising Count appends one row whose index is the old count: with 5 rows and 4
            // columns the new row is 5 and the merge range runs from (5,0) to (5,3).
            grid.Rows.Count = iRows + 1;

            // Custom merging is set on every call so that the grid applies the ranges held in
            // MergedRanges.
            grid.AllowMerging = AllowMergingEnum.Custom;

            //Mergeの設定セルを作成
            CellRange range = grid.GetCellRange(iRows, 0, iRows, iCols - 1);
            range.Data = szColumnData;

            //行の結合リストに設定セルを追加
            grid.MergedRanges.Add(range);
        }

    }//end of class
}
