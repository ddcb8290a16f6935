/*
 * Builds C1FlexGrid tables for printing network configuration and link scan settings.
 * SetFlexGridLayout sizes a grid and sets its string cell types, column alignment, two fixed
 * header rows, header-only merging and the hidden image column. InitializeFlexGridState is then
 * applied to the laid-out grid: it fits the page width, auto-sizes columns while the row-0 headers
 * of the RX/RY and RWw/RWr groups are blanked, restores those headers, sizes rows and clears the
 * footer. GetLinkScanEditorPrintDocument builds a separate tree-shaped grid from rows of strings
 * with levels, adds a sub-item name to the caller's pattern info and returns the grid's
 * PrintDocument.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Drawing;

using Mileria.GXW3.Resource.StringTable.Managed;
using Mileria.GXW3.WorkWindow.Parameter.Common;

namespace Mileria.GXW3.WorkWindow.Parameter.Common.PartsEditor
{
    public class NetBCompositionControlPrint: NetBCompositionControl
    {
        #region const

        // CIE-BASIC 列番号
        private const int CCIEFBASIC_COLUMN_IMAGE = 0;
        /// <summary>
        /// Column indexes 0 to 16 give 17 columns, so any grid passed to SetFlexGridLayout needs at
        /// least 17 columns or the column indexing there throws.
        /// </summary>
        private const int CCIEFBASIC_COLUMN_UNITCOUNT = 1;
        private const int CCIEFBASIC_COLUMN_FORMNAME = 2;
        private const int CCIEFBASIC_COLUMN_SPOTNO = 3;
        private const int CCIEFBASIC_COLUMN_ETYPE = 4;
        private const int CCIEFBASIC_COLUMN_RXRY_SPOT = 5;
        private const int CCIEFBASIC_COLUMN_RXRY_START = 6;
        private const int CCIEFBASIC_COLUMN_RXRY_END = 7;
        private const int CCIEFBASIC_COLUMN_RWWRWR_SPOT = 8;
        private const int CCIEFBASIC_COLUMN_RWWRWR_START = 9;
        private const int CCIEFBASIC_COLUMN_RWWRWR_END = 10;
        private const int CCIEFBASIC_COLUMN_GROUP_NO = 11;
        private const int CCIEFBASIC_COLUMN_RESERVE = 12;
        private const int CCIEFBASIC_COLUMN_IP_ADRESS = 13;
        private const int CCIEFBASIC_COLUMN_SUBNET_MASK = 14;
        private const int CCIEFBASIC_COLUMN_MAC_ADDRESS = 15;
        private const int CCIEFBASIC_COLUMN_COMMENT = 16;

        // CIE-BASIC Flexgrid表示情報
        private const int CCIEFBASIC_HEADER_ROW = 2;
        /// <summary>
        /// Freezing two columns keeps columns 0 and 1 (image and unit count) in place while the
        /// rest scroll.
        /// </summary>
        private const int CCIEFBASIC_FROZEN_COL = 2;

        // リンクスキャンエディタ列番号
        private const int LINKSCAN_COLUMN_ITEM = 0;
        /// <summary>
        /// Link scan grid has only an item column, shown as a tree, and a value column.
        /// </summary>
        private const int LINKSCAN_COLUMN_VALUE = 1;
        #endregion const

        #region フィールド

        // ネットワーク構成一覧FlexGrid
        private C1.Win.C1FlexGrid.C1FlexGrid flexGridPrint;
        #endregion

        #region コンストラクタ

        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="EventTransferInstance"></param>
        public NetBCompositionControlPrint(Mileria.GXW3.WorkWindow.Parameter.Common.EventTransfer EventTransferInstance)
            : base(EventTransferInstance)
        {
        }
        #endregion コンストラクタ

        /// <summary>
        /// Releases the unmanaged resources used by the System.Windows.Forms.UserControl and optionally releases the managed resources.
        /// </summary>
        /// <param name="disposing"> true to release both managed and unmanaged resources; false to release only unmanaged resources.</param>
        protected override void Dispose(bool disposing) 
        {
            // Managed resources are released only on the disposing path; setting the field to null
            // makes a repeated call skip the grid.
            if (disposing && (flexGridPrint != null)) 
            {
                flexGridPrint.Dispose();
                flexGridPrint = null;
            }
            // Base disposal runs in both paths so the inherited control is released too.
            base.Dispose(disposing);
        }

        #region 印刷処理

        /// <summary>
        /// FlexGridレイアウトの設定
        /// </summary>
        /// <param name="flexGrid"></param>
        /// <param name="iRow"></param>
        /// <param name="iCol"></param>
        protected void SetFlexGridLayout(ref C1.Win.C1FlexGrid.C1FlexGrid flexGrid, int iRow, int iCol)
        {
            // FlexGridのサイズ設定（行、列の数）
            flexGrid.Rows.Count = iRow;
            // Counts must be set before any Cols[i] or Rows[i] access below; fewer than 17 columns
            // or fewer than 2 rows makes those accesses fail.
            flexGrid.Cols.Count = iCol;
            // Every style in the collection, fixed styles included, becomes string-typed and
            // left-centred; the per-column settings below then override data-cell alignment.
            foreach (C1.Win.C1FlexGrid.CellStyle Style in flexGrid.Styles)
            {
                Style.DataType = typeof(string);
                Style.TextAlign = C1.Win.C1FlexGrid.TextAlignEnum.LeftCenter;
            }
            // White frozen style makes the two frozen columns look like ordinary data cells.
            flexGrid.Styles.Frozen.BackColor = Color.White;
            foreach (C1.Win.C1FlexGrid.Column Col in flexGrid.Cols)
            {
                Col.TextAlign = C1.Win.C1FlexGrid.TextAlignEnum.LeftCenter;
            }
            // Header (fixed) cells are centred in every column regardless of their data alignment.
            foreach (C1.Win.C1FlexGrid.Column Col in flexGrid.Cols)
            {
                Col.TextAlignFixed = C1.Win.C1FlexGrid.TextAlignEnum.CenterCenter;
            }
            // Counts and device ranges are right-aligned, identifiers and addresses centred, free
            // text left-aligned.
            flexGrid.Cols[CCIEFBASIC_COLUMN_IMAGE].TextAlign = C1.Win.C1FlexGrid.TextAlignEnum.CenterCenter;		// 画像
            flexGrid.Cols[CCIEFBASIC_COLUMN_UNITCOUNT].TextAlign = C1.Win.C1FlexGrid.TextAlignEnum.CenterCenter;	// 台数
            flexGrid.Cols[CCIEFBASIC_COLUMN_SPOTNO].TextAlign = C1.Win.C1FlexGrid.TextAlignEnum.CenterCenter;		// 局番号
            flexGrid.Cols[CCIEFBASIC_COLUMN_RXRY_SPOT].TextAlign = C1.Win.C1FlexGrid.TextAlignEnum.RightCenter;		// RX/RYSpots
            flexGrid.Cols[CCIEFBASIC_COLUMN_RXRY_START].TextAlign = C1.Win.C1FlexGrid.TextAlignEnum.RightCenter;		// RX/RY先頭
            flexGrid.Cols[CCIEFBASIC_COLUMN_RXRY_END].TextAlign = C1.Win.C1FlexGrid.TextAlignEnum.RightCenter;		// RX/RY最終
            flexGrid.Cols[CCIEFBASIC_COLUMN_RWWRWR_SPOT].TextAlign = C1.Win.C1FlexGrid.TextAlignEnum.RightCenter;		// RWW/RWRSpots
            flexGrid.Cols[CCIEFBASIC_COLUMN_RWWRWR_START].TextAlign = C1.Win.C1FlexGrid.TextAlignEnum.RightCenter;	// RWW/RWR先頭
            flexGrid.Cols[CCIEFBASIC_COLUMN_RWWRWR_END].TextAlign = C1.Win.C1FlexGrid.TextAlignEnum.RightCenter;	// RWW/RWR最終
            flexGrid.Cols[CCIEFBASIC_COLUMN_GROUP_NO].TextAlign = C1.Win.C1FlexGrid.TextAlignEnum.LeftCenter;		// グループNo
            flexGrid.Cols[CCIEFBASIC_COLUMN_RESERVE].TextAlign = C1.Win.C1FlexGrid.TextAlignEnum.LeftCenter;		// 予備
            flexGrid.Cols[CCIEFBASIC_COLUMN_IP_ADRESS].TextAlign = C1.Win.C1FlexGrid.TextAlignEnum.CenterCenter;		// IPアドレス
            flexGrid.Cols[CCIEFBASIC_COLUMN_SUBNET_MASK].TextAlign = C1.Win.C1FlexGrid.TextAlignEnum.CenterCenter;	// サブネットマスク
            flexGrid.Cols[CCIEFBASIC_COLUMN_MAC_ADDRESS].TextAlign = C1.Win.C1FlexGrid.TextAlignEnum.CenterCenter;	// MACアドレス
            flexGrid.Cols[CCIEFBASIC_COLUMN_COMMENT].TextAlign = C1.Win.C1FlexGrid.TextAlignEnum.LeftCenter;		// コメント

            // Suppress変更（FixedRow／FixedCol／FrozenCol）
            flexGrid.Cols.Fixed = 1;
            // Two fixed rows give a two-level header, with group titles in row 0 and sub-titles in
            // row 1.
            flexGrid.Rows.Fixed = CCIEFBASIC_HEADER_ROW;
            flexGrid.Cols.Frozen = CCIEFBASIC_FROZEN_COL;

            // MultiRow 結合
            flexGrid.Rows[0].AllowMerging = true;

            // Merging is limited to fixed cells, so equal adjacent header texts combine while
            // equal data values stay separate.
            flexGrid.AllowMergingFixed = C1.Win.C1FlexGrid.AllowMergingEnum.FixedOnly;

            // Each of the 17 columns allows merging so a header whose text is the same in rows 0
            // and 1 spans both rows.
            flexGrid.Cols[0].AllowMerging = true;
            flexGrid.Cols[1].AllowMerging = true;
            flexGrid.Cols[2].AllowMerging = true;
            flexGrid.Cols[3].AllowMerging = true;
            flexGrid.Cols[4].AllowMerging = true;
            flexGrid.Cols[5].AllowMerging = true;
            flexGrid.Cols[6].AllowMerging = true;
            flexGrid.Cols[7].AllowMerging = true;
            flexGrid.Cols[8].AllowMerging = true;
            flexGrid.Cols[9].AllowMerging = true;
            flexGrid.Cols[10].AllowMerging = true;
            flexGrid.Cols[11].AllowMerging = true;
            flexGrid.Cols[12].AllowMerging = true;
            flexGrid.Cols[13].AllowMerging = true;
            flexGrid.Cols[14].AllowMerging = true;
            flexGrid.Cols[15].AllowMerging = true;
            flexGrid.Cols[16].AllowMerging = true;

            // ImageColumn
            flexGrid.Cols[CCIEFBASIC_COLUMN_IMAGE].Visible = false;
        }

        /// <summary>
        /// FlexGridの初期処理
        /// </summary>
        /// <param name="flexGrid"></param>
        protected void InitializeFlexGridState(ref C1.Win.C1FlexGrid.C1FlexGrid flexGrid)
        {
            // Scales the printout so all visible columns fit the page width.
            flexGrid.PrintParameters.PrintGridFlags = C1.Win.C1FlexGrid.PrintGridFlags.FitToPageWidth;

            // ヘッダー情報を退避
            // ※ヘッダーを空欄にした状態でAutoSizeColsを実行すると結合したカラムを含む（結合されたヘッダーカラムを空欄にする時だけ）画面描画イベントが走る様子。
            //   画面描画イベントが走った結果、結合されたヘッダーカラムにヘッダー情報が再改変される様子。結合されたヘッダーカラムにヘッダー情報再改変を回避する為、退避しておく。
            Dictionary<int/*列*/, string> oHeader = new Dictionary<int, string>();
            // These six columns sit under merged group headers in row 0; their text is held aside
            // so AutoSizeCols measures only the sub-headers and data.
            int[] aryTargetSaveColHeader = { CCIEFBASIC_COLUMN_RXRY_SPOT
                                           , CCIEFBASIC_COLUMN_RXRY_START
                                           , CCIEFBASIC_COLUMN_RXRY_END
                                           , CCIEFBASIC_COLUMN_RWWRWR_SPOT
                                           , CCIEFBASIC_COLUMN_RWWRWR_START
                                           , CCIEFBASIC_COLUMN_RWWRWR_END };
            foreach (int iCol in aryTargetSaveColHeader)
            {
                // The cast throws if a header cell holds a non-string value; keys are distinct, so
                // Add does not meet a duplicate.
                oHeader.Add(iCol, (string)flexGrid[0, iCol]);
                // 結合されたカラム内の第1ヘッダー行に更新があるとAutoSizeColsがカラム内容が空欄であることを第1ヘッダー行で認識して想定外のカラム幅になる。
                // その為、カラム内容を空欄にしてAutoSizeColsを実行させる。
                flexGrid[0, iCol] = "";
            }

            // カラム幅をALL調整
            flexGrid.AutoSizeCols();

            // ヘッダー情報を復帰
            foreach (int iCol in aryTargetSaveColHeader)
            {
                // Restores the saved texts after sizing so the merged group headers print
                // unchanged.
                flexGrid[0, iCol] = oHeader[iCol];
            }

            // 行高調整
            flexGrid.Rows.DefaultSize = 18;
            // Rows start at height 18 and AutoSizeRows enlarges only those whose content needs
            // more.
            flexGrid.AutoSizeRows();

            // 先頭選択
            flexGrid.Select(0, 0);
            // An empty footer prints no page footer.
            flexGrid.PrintParameters.Footer = ""; // フッター(改ページ単位)
        }

        /// <summary>
        /// リンクスキャンエディタの印刷プレビュー／印刷設定ダイアログ／印刷実行
        /// </summary>
        /// <param name="stDispPatternInfo"></param>
        /// <param name="ParentControl"></param>
        /// <param name="outLinkScanItem"></param>
        public System.Drawing.Printing.PrintDocument GetLinkScanEditorPrintDocument(ref ST_DISP_PATTERNINFO stDispPatternInfo, Control ParentControl, List<Tuple<List<string>, int>> outLinkScanItem)
        {
            // Local variable hiding the field of the same name; Dispose does not see this grid.
            C1.Win.C1FlexGrid.C1FlexGrid flexGridPrint = new C1.Win.C1FlexGrid.C1FlexGrid();

            // レイアウトの設定
            flexGridPrint.Rows.Count = outLinkScanItem.Count;
            // Column count comes from the first tuple's string list, so an empty outLinkScanItem
            // throws here.
            flexGridPrint.Cols.Count = outLinkScanItem[0].Item1.Count;
            // ツリー表示列の指定
            flexGridPrint.Tree.Column = LINKSCAN_COLUMN_ITEM;
            // White border on the item column hides its grid lines so the tree reads as an
            // outline.
            flexGridPrint.Cols[LINKSCAN_COLUMN_ITEM].StyleNew.Border.Color = Color.White;
            // Same string type and left-centred alignment as in SetFlexGridLayout, applied to
            // every style.
            foreach (C1.Win.C1FlexGrid.CellStyle Style in flexGridPrint.Styles)
            {
                Style.DataType = typeof(string);
                Style.TextAlign = C1.Win.C1FlexGrid.TextAlignEnum.LeftCenter;
            }
            // ヘッダー行固定
            flexGridPrint.Cols[LINKSCAN_COLUMN_ITEM].TextAlignFixed = C1.Win.C1FlexGrid.TextAlignEnum.CenterCenter;
            // Header cells of both columns are centred; the item column is then shaded with the
            // control colour.
            flexGridPrint.Cols[LINKSCAN_COLUMN_VALUE].TextAlignFixed = C1.Win.C1FlexGrid.TextAlignEnum.CenterCenter;
            flexGridPrint.Cols[LINKSCAN_COLUMN_ITEM].StyleNew.BackColor = ColorDefine.BackColor_Control;

            // Each tuple fills one row in list order, and its strings fill columns from 0 upwards.
            int row = 0;
            foreach (Tuple<List<string>, int> content in outLinkScanItem)
            {
                // A tuple with more strings than the first tuple has raises an index error when
                // its extra strings are written.
                int col = 0;
                foreach (string strContent in content.Item1)
                {
                    int iLevel = content.Item2;
                    // Level -1 marks a plain row; any other value makes the row a tree node at
                    // that depth (set again per cell, with the same result).
                    if (-1 != iLevel)
                    {
                        flexGridPrint.Rows[row].IsNode = true;
                        flexGridPrint.Rows[row].Node.Level = iLevel;

                        // Top-level nodes get a bold fixed-cell font and shading, e.g. tuples
                        // (["Item","Value"],-1), (["Group",""],0), (["Station","1"],1) give three
                        // rows where row 1 is a bold shaded parent and row 2 its child at level 1.
                        if (iLevel == 0)
                        {
                            flexGridPrint.Rows[row].StyleFixedNew.Font = new Font(Control.DefaultFont, FontStyle.Bold);
                            flexGridPrint.Rows[row].StyleNew.BackColor = ColorDefine.BackColor_Control;
                        }
                    }
                    // Values are stored as given, with no conversion, since every style is
                    // string-typed.
                    flexGridPrint[row, col] = strContent;
                    col++;
                }
                row++;
            }

            flexGridPrint.AutoSizeRows();
            // Rows are sized before columns, the reverse of the order in InitializeFlexGridState.
            flexGridPrint.AutoSizeCols();

            // Adds the localised setting-item label to the caller's sub-item name list through the
            // ref parameter.
            stDispPatternInfo.szSubItemNameList.Add(Mileria.GXW3.WorkWindow.Parameter.Common.StringResource.Instance.GetString(GXW3StringID.PARAMETER_STRING_SETTING_ITEM));

            flexGridPrint.Select(0, 0);
            flexGridPrint.PrintParameters.Footer = ""; // フッター(改ページ単位)

            // Clears the caller's sub-print-document flag on the struct passed by ref.
            stDispPatternInfo.bGetSubPrintDocument = false;

            // Returns the grid's print document, which prints with the fit and footer settings
            // made above.
            return flexGridPrint.PrintParameters.PrintDocument;
        }
        #endregion 印刷処理
    }
}
