/*
 * A print-only form of IntelliParameterControl, built on the print instance of EventTransfer, that
 * sizes and lays out grids for printing. _templateUpdateWidth measures header text and raises
 * m_PrintColWidth to the widest result, and ResizeParameterGridSize then applies that width, with
 * a floor of 100, to the parameter grid's scrollable columns. OnRequestOriginalHeader fills a
 * print header request from stored strings. For ASLink printing, SetFlexGridLayout sets a
 * C1FlexGrid's size, alignment, merging and sensor column, and InitializeFlexGridState then fits
 * it to page width and autosizes it. The Condition struct pairs an ordered list of condition
 * strings with a ConditionResult.
 */
using System;
using System.Collections.Generic;
using Mileria.GXW3.WorkWindow.Parameter.Common;
using System.Drawing.Printing;
using C1.Win.C1FlexGrid;
using Mileria.GXW3.Controller.Print.Managed;
using Mileria.GXW3.HardwareInfo.Managed;

namespace Mileria.GXW3.WorkWindow.Parameter.IntelliParameter
{
    /// <summary>
    /// Intelli Parameter印刷専用クラス
    /// </summary>

    public class IntelliParameterControlPrint : IntelliParameterControl
    {
        #region メンバメソッド
        /// <summary>
        /// ASLInkパラメーター
        /// </summary>
        C1FlexGrid m_ASLinkFlexGrid;
        // Col Index Of ASLInkFlexGrid
        private const int ASL_COLUMN_IMAGE = 0;
        private const int ASL_COLUMN_NUMBER = 1;
        private const int ASL_COLUMN_INPUT_TYPE = 2;
        private const int ASL_COLUMN_ADDRESS = 3;
        private const int ASL_COLUMN_FORMNAME = 4;
        private const int ASL_COLUMN_ETYPE = 5;
        private const int ASL_COLUMN_OCCUPATTION_INPUT = 6;
        private const int ASL_COLUMN_OCCUPATTION_OUTPUT = 7;
        private const int ASL_COLUMN_OCCUPATTION_WORD_INPUT = 8;
        private const int ASL_COLUMN_OCCUPATTION_WORD_OUTPUT = 9;
        private const int ASL_COLUMN_DATAMODE = 10;
        /// <summary>
        /// SetFlexGridLayout computes the unit status column itself: 11 for series 1, and 8 for
        /// series 0.
        /// </summary>
        private const int ASL_COLUMN_UNIT_STATUS = 11;
        //ASLLink印刷に使用する定数
        private const int ASL_HEADER_ROW = 2;
        /// <summary>
        /// SetFlexGridLayout writes these two values as literals, 2 fixed rows and 4 frozen
        /// columns, instead of reading these constants.
        /// </summary>
        private const int ASL_FROZEN_COL = 4;
        /// <summary>
        /// InitializeFlexGridState sets this as the default row height before AutoSizeRows runs.
        /// </summary>
        private const int ASL_ROW_DEFAULT_SIZE = 18;
        /// <summary>
        /// パラメータデータ印刷時のカラム幅
        /// </summary>
        private int m_PrintColWidth;
        private string strOriginalHeadder1 = "";
        private string strOriginalHeadder2 = "";
        private List<string> strASLinkHeadderList = new List<string>();

        /// <summary>
        /// Adds the second original header first, if it is set, and then each ASLink header in list
        /// order. With an empty list, only the second header can be added.
        /// </summary>
        private void OnRequestOriginalHeader(object sender, RequestOriginalHeaderEventArgs e)
        {
            // Comparing against "" skips the second header when it was never set, so no blank
            // header line is added.
            if (strOriginalHeadder2 != "")
            {
                e.szOriginalHeader.Add(strOriginalHeadder2);
            }
            foreach (string strASLinkHeadder in strASLinkHeadderList)
            {
                e.szOriginalHeader.Add(strASLinkHeadder);
            }
        }
        /// <summary>
        ///  IntelliParameterControlPrintのコンストラクタ
        /// </summary>
        public IntelliParameterControlPrint()
            : base(EventTransfer.InstanceForPrint)
        {

        }


        /// <summary>
        /// パラメータセレクトグリッドの高さ幅変更
        /// </summary>
        public override void ResizeParameterGridSize()
        {
            //カラムサイズを変更
            for (int i = this.ParameterGrid.Cols.Fixed; i < this.ParameterGrid.Cols.Count; i++)
            {
                // Each column gets the larger of m_PrintColWidth and 100. For example, 140 gives
                // 140, and 0 or 100 gives 100. The loop starts at Cols.Fixed, so fixed columns
                // keep their width.
                if (this.m_PrintColWidth > 100)
                {
                    this.ParameterGrid.Cols[i].Width= this.m_PrintColWidth;
                }
                else
                {
                    this.ParameterGrid.Cols[i].Width = 100;
                }
            }
        }


        /// <summary>
        /// テンプレートフィールドに設定する値の計算
        /// </summary>
        /// <param name="szText">設定する値</param>
        /// <param name="iCols">取得した値の列数</param>
        protected override void _templateUpdateWidth(string szText, int iCols)
        {
            int iheadderRowWidth;
            // Holds the count of non-fixed columns, not a pixel width.
            int iUnitRowsWidth = this.ParameterGrid.Cols.Count - this.ParameterGrid.Cols.Fixed;

            // The text is measured in the default font made bold. The Graphics object is released
            // at the end of the method.
            System.Drawing.Graphics grfx = this.CreateGraphics();
            System.Drawing.Font font = new System.Drawing.Font(System.Windows.Forms.Control.DefaultFont,
                                                               System.Drawing.FontStyle.Bold);
            // 最大認識可能文字数が大きく違う場合は１列とみなす。
            if (0 == iCols)
            {
                // With no column count, the whole text must fit one column, so the full measured
                // width plus 1 is used.
                iheadderRowWidth = (int)grfx.MeasureString(szText, font).Width;
                iheadderRowWidth += 1;
            }
            else
            {
                // Spreads the text over the columns. For example, 6 unit columns and iCols 2 give
                // 3 per column, and text measuring 150 px gives 150/3 + 3 = 53.
                int iMaxCharsInColumn = iUnitRowsWidth / iCols;

                if (0 == iMaxCharsInColumn)
                {
                    // When there are fewer unit columns than iCols, the integer division gives 0.
                    // Clamping to 1 prevents a divide by zero on the next line.
                    iMaxCharsInColumn = 1;
                }
                //データを印刷するの時のマージンを計算
                iheadderRowWidth = ((int)grfx.MeasureString(szText, font).Width / iMaxCharsInColumn) ;
                iheadderRowWidth += iMaxCharsInColumn;
            }

            // Only a wider value replaces the stored width, so repeated calls keep the maximum.
            if (iheadderRowWidth > this.m_PrintColWidth)
            {
                this.m_PrintColWidth = iheadderRowWidth;
            }
            grfx.Dispose();

            return;
        }

        /// <summary>
        /// Set the structure of C1FlexGrid component
        /// </summary>
        /// <param name="iRow">Row of C1FlexGrid</param>
        /// <param name="iCol">Col of C1FlexGrid</param>
        /// <param name="bIsSensor">TRUE, if Selected Unit is Sensor</param>
        /// <returns>SeriesType seriesInfo:0,1</returns>
        protected bool SetFlexGridLayout(int iRow, int iCol, bool bIsSensor, int pcSeriesInfo,
                                        ref C1FlexGrid flexGrid)
        {
            // Only series 0 and 1 are laid out. Any other value returns false and leaves the grid
            // untouched.
            if (1 != pcSeriesInfo && 0 != pcSeriesInfo)
            {
                return false;
            }
            // iCol must reach past every column index used below. That means at least 9 for series
            // 0 and 12 for series 1, because the sensor column is always indexed.
            flexGrid.Rows.Count = iRow;     // From C1FlexGrid
            flexGrid.Cols.Count = iCol;     // From C1FlexGrid

            // Every style is forced to string text aligned left-center. The column settings below
            // override the alignment where a column needs it.
            foreach (CellStyle cellstyle in flexGrid.Styles)
            {
                cellstyle.DataType = typeof(string);
                cellstyle.TextAlign = TextAlignEnum.LeftCenter;
            }

            flexGrid.Styles.Frozen.BackColor = System.Drawing.Color.White;

            // Initialize Columns : Header Part
            foreach (Column column in flexGrid.Cols)
            {
                column.TextAlignFixed = TextAlignEnum.CenterCenter;
            }

            // Initialize Columns : Value Part
            foreach (Column column in flexGrid.Cols)
            {
                column.TextAlignFixed = TextAlignEnum.CenterCenter;
            }

            // Initialize Columns : Value Part
            flexGrid.Cols[ASL_COLUMN_IMAGE].TextAlign = TextAlignEnum.CenterCenter;
            // The image, number, input type, address and occupation input/output columns are
            // centered. Columns not set here keep the left-center style set earlier.
            flexGrid.Cols[ASL_COLUMN_NUMBER].TextAlign = TextAlignEnum.CenterCenter;
            flexGrid.Cols[ASL_COLUMN_INPUT_TYPE].TextAlign = TextAlignEnum.CenterCenter;
            flexGrid.Cols[ASL_COLUMN_ADDRESS].TextAlign = TextAlignEnum.CenterCenter;
            flexGrid.Cols[ASL_COLUMN_OCCUPATTION_INPUT].TextAlign = TextAlignEnum.CenterCenter;
            flexGrid.Cols[ASL_COLUMN_OCCUPATTION_OUTPUT].TextAlign = TextAlignEnum.CenterCenter;
            if (1 == pcSeriesInfo)
            {
                // Word occupation columns are centered for series 1 only.
                flexGrid.Cols[ASL_COLUMN_OCCUPATTION_WORD_INPUT].TextAlign = TextAlignEnum.CenterCenter;
                flexGrid.Cols[ASL_COLUMN_OCCUPATTION_WORD_OUTPUT].TextAlign = TextAlignEnum.CenterCenter;
            }

            // Column 0, the image column, is the one fixed column and is hidden below. Two header
            // rows stay fixed and the first four columns stay frozen.
            flexGrid.Cols.Fixed = 1;
            flexGrid.Rows.Fixed = 2;
            flexGrid.Cols.Frozen = 4;
            // Spill lets fixed-cell text run into neighbouring cells. The flags that follow choose
            // which rows and columns take part.
            flexGrid.AllowMergingFixed = AllowMergingEnum.Spill;
            flexGrid.Cols[0].AllowMerging = true;
            flexGrid.Cols[0].Visible = false;
            flexGrid.Rows[0].AllowMerging = true;
            flexGrid.Cols[1].AllowMerging = true;
            flexGrid.Cols[2].AllowMerging = true;
            flexGrid.Cols[3].AllowMerging = true;
            flexGrid.Cols[4].AllowMerging = true;
            flexGrid.Cols[5].AllowMerging = true;
            flexGrid.Cols[6].AllowMerging = true;
            flexGrid.Cols[7].AllowMerging = true;
            if (1 == pcSeriesInfo)
            {
                // Series 1 also merges columns 8 to 10.
                flexGrid.Cols[8].AllowMerging = true;
                flexGrid.Cols[9].AllowMerging = true;
                flexGrid.Cols[10].AllowMerging = true;
            }

            // The sensor state column is 11 for series 1. For series 0 it is three lower: 11 - 3 =
            // 8.
            int iSensorUnitState = 11;
            if (pcSeriesInfo == 0)
            {
                iSensorUnitState -= 3;
            }
            // The column is shown only when the selected unit is a sensor, and hidden otherwise.
            if (bIsSensor)
            {
                flexGrid.Cols[iSensorUnitState].AllowMerging = true;
                flexGrid.Cols[iSensorUnitState].Visible = true;
            }
            else
            {
                flexGrid.Cols[iSensorUnitState].Visible = false;
            }

            return true;
        }
        /// <summary>
        /// Initialize State of FlexGrid for Print
        /// </summary>
        /// <param name="flexGrid">reference object : FlexGrid for Print</param>
        /// <remarks>this for Print ASLink</remarks>
        protected void InitializeFlexGridState(ref C1FlexGrid flexGrid)
        {
            // The page-width fit is set before sizing, and columns are autosized to their content.
            flexGrid.PrintParameters.PrintGridFlags = PrintGridFlags.FitToPageWidth;
            flexGrid.AutoSizeCols();
            flexGrid.Rows.DefaultSize = ASL_ROW_DEFAULT_SIZE;
            // Rows autosize after the default height of 18 is set.
            flexGrid.AutoSizeRows();

            // The selection is moved to the top-left cell and the footer is cleared before
            // printing.
            flexGrid.Select(0, 0);
            flexGrid.PrintParameters.Footer = "";
        }
        #endregion
    }

    /// <summary>
    /// 条件構造体
    /// </summary>
    public struct Condition
    {
        // リストに追加された順に条件をチェックする
        public List<string> strConditionCheck;      ///< 条件
        /// <summary>
        /// Tells which kind of condition the strings in strConditionCheck express.
        /// </summary>
        public ConditionResult pConditionResult;    ///< 条件の種類

        /// <summary>
        /// 条件の設定
        /// </summary>
        /// <param name="strCheck">条件式</param>
        /// <param name="Result">条件の種類</param>
        public void Set(List<string> strCheck, ConditionResult Result)
        {
            // Stores the caller's list reference, so later changes to that list show here. Because
            // Condition is a struct, calling Set on a copy leaves the original unchanged.
            strConditionCheck = strCheck;
            pConditionResult = Result;
        }

    }
}
