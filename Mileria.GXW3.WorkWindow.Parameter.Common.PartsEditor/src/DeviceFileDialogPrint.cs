/*
 * Builds a print document for a device file registration grid. GetPrintDocument records the item
 * name and window title in the caller's pattern info, trims trailing unregistered rows from the
 * grid, then applies print layout before returning the grid's PrintDocument. The grid is modified
 * in place, so rows removed for printing are gone from the dialog's grid.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using Mileria.GXW3.Utility.Managed.Parameter;

namespace Mileria.GXW3.WorkWindow.Parameter.Common.PartsEditor
{
    /// <summary>
    /// デバイスファイル登録ダイアログクラス
    /// </summary>
    public class DeviceFileDialogPrint : DeviceFileDialog
    {
        /// <summary>
        /// コンストラクタ
        /// </summary>
        public DeviceFileDialogPrint(ref List<ST_PARAM_PROGRAMSETTING> stSettingInfoList, int iIndex, string szDescription, bool bFileRegOfEachProgram, bool bCanExecutionCore)
            : base(ref stSettingInfoList, iIndex, szDescription, bFileRegOfEachProgram, bCanExecutionCore)
        {
        }

        /// <summary>
        /// 印刷物を生成します
        /// </summary>
        /// <param name="stDispPatternInfo">項目のパターン情報</param> 
        /// <returns>文書を印刷するプリンタおよび書式</returns> 
        public System.Drawing.Printing.PrintDocument GetPrintDocument(ref ST_DISP_PATTERNINFO stDispPatternInfo)
        {
            //項目のパターン情報
            stDispPatternInfo.bGetSubPrintDocument = false;
            // Two entries are appended in order, first the item name and then this window's
            // caption, and nothing is cleared beforehand.
            stDispPatternInfo.szSubItemNameList.Add(stDispPatternInfo.szItemName);
            stDispPatternInfo.szSubItemNameList.Add(this.Text);
            //不要な行を削除
            DeleteEmptyGridRow(ref this.FlexGrid);
            //印刷設定
            InitializeFlexGridState(ref this.FlexGrid);
            //印刷物
            return this.FlexGrid.PrintParameters.PrintDocument;
        }

        /// <summary>
        /// 登録なし行を削除
        /// </summary>
        /// <param name="flexGrid">FlexGridEx</param>
        protected void DeleteEmptyGridRow(ref C1FlexGridEx flexGrid)
        {
            flexGrid.Select(0, 0);

            //FlexGridの行数取得
            int index1 = flexGrid.Rows.Count - 1;
            int index2 = flexGrid.Rows.Count - 1;

            // Scans from the last row upward, stopping at row 2, for the last row whose column 2
            // is not blank; rows 0 and 1 are never tested. Example: 10 rows with rows 7 to 9 blank
            // and row 6 filled leaves index2 at 6, so rows 7 to 9 are removed.
            for (int count = index2; count >= 2; count--)
            {
                //FlexGridのデバイスファイルの値取得
                if (!String.IsNullOrWhiteSpace(System.Convert.ToString(flexGrid.GetData(index2, 2))))
                {
                    break;
                }
                index2--;
            }

            //削除行開始位置
            int StartIndex = index2 + 1;
            //削除行数
            int Count = index1 - index2;
            //登録なし行を削除
            if (index2 != index1)
            {
                // If every row from 2 up is blank, index2 ends at 1 and all rows from row 2 onward
                // are removed.
                flexGrid.Rows.RemoveRange(StartIndex, Count);

            }

        }

        /// <summary>
        /// FlexGridの印刷設定初期化
        /// </summary>
        /// <param name="flexGrid">FlexGridEx</param>
        protected void InitializeFlexGridState(ref C1FlexGridEx flexGrid)
        {
            //印刷設定
            flexGrid.PrintParameters.PrintGridFlags = C1.Win.C1FlexGrid.PrintGridFlags.ActualSize;
            flexGrid.AutoSizeCols();
            // The default height is set first, and AutoSizeRows then resizes each row to fit its
            // content.
            flexGrid.Rows.DefaultSize = 18;
            flexGrid.AutoSizeRows();
            flexGrid.Select(0, 0);
            // Select(0, 0) makes the top selected row row 0, so this restores a regular default
            // font on that row's fixed style.
            flexGrid.Rows[flexGrid.Selection.TopRow].StyleFixed.Font = new Font(Control.DefaultFont, FontStyle.Regular);
            flexGrid.PrintParameters.Footer = "";
            
        }
    }
}
