/*
 * Static helpers for the settings views: they build a sorted value-to-text map for selectable
 * parameters, normalize line breaks, show message boxes, escape zero characters and widen
 * C1FlexGrid columns to fit their content.
 */
using System;
using System.Collections.Generic;
using C1.Win.C1FlexGrid;
using System.Text.RegularExpressions;
using System.Windows.Forms;

namespace Mileria.GXW3.WorkWindow.Parameter.BuiltInFuncSettingL.View
{
    public static class ViewUtil
    {
        //DataMapを作り出すためのメソッド
        public static SortedList<int,string> CreateDataMap(Dictionary<int, string> valueDic, HashSet<int> selectionTable)
        {
            // Walks the allowed values and keeps only those that have text in valueDic, silently
            // dropping the rest. SortedList orders by key, so the output is ascending whatever the
            // set's order: selection {3,0,1} with text for 0 and 1 gives entries 0 and 1.
            SortedList<int, string> dataMap = new SortedList<int, string>();

            foreach (int index in selectionTable)
            {
                if (valueDic.ContainsKey(index))
                {
                    string data = valueDic[index];
                    dataMap.Add(index, data);
                }
            }

            return dataMap;
        }

        //改行文字置換
        public static string ConvertEOL(string inputStr)
        {
            // Every CR, LF or CRLF first becomes LF, then each LF becomes CRLF, so "a\r\nb\rc"
            // becomes "a\nb\nc" and then "a\r\nb\r\nc". Replacing LF with CRLF directly would turn
            // an existing CRLF into CR CR LF.
            Regex regex = new Regex("\r\n|\r|\n");
            //まず \nへ置換してから\r\nへ置換することが重要 
            return regex.Replace(inputStr, "\n").Replace("\n", "\r\n");
        }

        public static void ShowErrorMessage(string title, string msg)
        {
            MessageBox.Show(msg, title, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
        }

        public static DialogResult ShowYesNoMessage(string title, string msg)
        {
            // Returns DialogResult.Yes or DialogResult.No; MessageBox.Show takes the text first
            // and the caption second.
            return MessageBox.Show(msg, title, MessageBoxButtons.YesNo, MessageBoxIcon.Warning);
        }
        
        //0文字のエスケープ処理
        public static string ZeroEscape(string inputStr)
        {
            Regex regex = new Regex("0");
            // Each '0' character becomes a backslash followed by 0, so "100" gives "1\0\0".
            return regex.Replace(inputStr, "\\0");
        }

        //複数行ヘッダ用のカラムの長さを調整
        public static void AutoResizeColsForMultiLineHeader(C1FlexGrid targetGrid)
        {
            int colsheaderRowCount = targetGrid.Rows.Fixed;
            int dataRowCount = targetGrid.Rows.Count;

            for (int index = 0; index < targetGrid.Cols.Count; index++)
            {
                int cellWidth = targetGrid.Cols[index].WidthDisplay;
                // Sizes from the first non-fixed row to the last row, so multi-line header rows do
                // not count, with a margin of 1. If that leaves the column narrower than before,
                // the old width is restored, so columns only grow.
                targetGrid.AutoSizeCols(colsheaderRowCount, index, dataRowCount - 1, index, 1, AutoSizeFlags.None);

                if (targetGrid.Cols[index].WidthDisplay < cellWidth) { targetGrid.Cols[index].Width = cellWidth; }
            }
        }

        //ヘッダが単行のカラムの長さを調整
        public static void AutoResizeColsForSingleLineHeader(C1FlexGrid targetGrid)
        {
            int dataRowCount = targetGrid.Rows.Count;

            for (int index = 0; index < targetGrid.Cols.Count; index++)
            {
                int cellWidth = targetGrid.Cols[index].WidthDisplay;
                // Works like the multi-line version, except that it starts at row 0, so the single
                // header row counts toward the width.
                targetGrid.AutoSizeCols(0, index, dataRowCount - 1, index, 1, AutoSizeFlags.None);

                if (targetGrid.Cols[index].WidthDisplay < cellWidth) { targetGrid.Cols[index].Width = cellWidth; }
            }
        }
    }
}
