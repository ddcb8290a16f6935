/*
 * Prepares a C1FlexGrid to print the CC-Link station detail table. SetFlexGridLayout sets the row
 * and column counts, string cell types, alignment, the two-row fixed header, merging and column
 * visibility. InitializeFlexGridState then fits the grid to the page width, sizes columns and
 * rows, and clears the print footer. m_bIsSensorMode decides whether the unit status column is
 * merged or hidden. Both methods index columns up to CCL_COLUMN_UNIT_STATUS (13), so the grid
 * needs at least 14 columns before either runs. Layout should come first, because the column
 * sizing reads header text that layout-era content fills.
 */
using System;
namespace Mileria.GXW3.WorkWindow.Parameter.Common.PartsEditor
{
    using System.Collections.Generic;
    using C1.Win.C1FlexGrid;
    using Mileria.GXW3.Entity.Managed;
    using Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project;
    using Mileria.GXW3.Utility.Managed;
    using Mileria.GXW3.WorkWindow.Parameter.Common;

    /// <summary>
    /// 印刷用のFlexGrid
    /// </summary>
    public class NetCCLinkControlPrint : NetCCLinkControl
    {
        #region CCL詳細設定の列情報

        /// <summary>
        /// 画像列(※現在、印刷時は非表示専用)
        /// </summary>
        private const int CCL_COLUMN_IMAGE = 0;

        /// <summary>
        /// 局番列
        /// </summary>
        private const int CCL_COLUMN_STATION_NUMBER = 1;

        /// <summary>
        /// 形名列
        /// </summary>
        private const int CCL_COLUMN_FORM_NAME = 2;

        /// <summary>
        /// E-TYPE
        /// </summary>
        private const int CCL_COLUMN_ETYPE = 3;

        /// <summary>
        /// CC-Linkバージョン
        /// </summary>
        private const int CCL_COLUMN_CCLINK_VERSION = 4;

        /// <summary>
        /// 占有局数
        /// </summary>
        private const int CCL_COLUMN_OCCUPIED_STATION = 5;

        /// <summary>
        /// 拡張サイクリック局数
        /// </summary>
        private const int CCL_COLUMN_EXTEND_CYCLE = 6;

        /// <summary>
        /// リモート抹消局
        /// </summary>
        private const int CCL_COLUMN_REMOTE_STATION = 7;

        /// <summary>
        /// 予約局エラー検出局
        /// </summary>
        private const int CCL_COLUMN_RESERVE_ERR_STATION = 8;

        /// <summary>
        /// インテリジェントデバイス局(配信専用)
        /// </summary>
        private const int CCL_COLUMN_INTELI_SEND = 9;

        /// <summary>
        /// インテリジェントデバイス局(受信専用)
        /// </summary>
        private const int CCL_COLUMN_INTELI_RECIEVE = 10;

        /// <summary>
        /// インテリジェントデバイス局(自動更新)
        /// </summary>
        private const int CCL_COLUMN_INTELI_AUTO = 11;

        /// <summary>
        /// 局種別
        /// </summary>
        private const int CCL_COLUMN_STATION_MODE = 12;

        /// <summary>
        /// ユニット状態
        /// </summary>
        private const int CCL_COLUMN_UNIT_STATUS = 13;

        #endregion CCL詳細設定の列構成

        #region CCL詳細設定のヘッダ情報

        /// <summary>
        /// 列ヘッダ
        /// </summary>
        private const int CCL_HEADER_ROW = 2;

        /// <summary>
        /// 行ヘッダ
        /// </summary>
        private const int CCL_HEADER_COL = 3;

        #endregion CCL詳細設定のヘッダ情報

        /// <summary>
        /// 固定している列
        /// </summary>
        private const int CCL_FROZEN_COL = 2;
        /// <summary>
        /// シンプルセンサモードが有効な場合はTRUE
        /// </summary>
        private bool m_bIsSensorMode = false;

        /// <summary>
        /// 印刷用のFlexGrid
        /// </summary>
        private C1.Win.C1FlexGrid.C1FlexGrid flexGridPrint;

        /// <summary>
        /// 印刷パターンを保持する変数
        /// </summary>
        private int m_iPattern;

        #region コンストラクタ

        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="EventTransferInstance">EventTransferクラスのインスタンス</param>
        public NetCCLinkControlPrint(EventTransfer EventTransferInstance) :
            base(EventTransferInstance)
        {
            #region メンバーの初期化

            m_iPattern = 0;

            #endregion
        }

        #endregion

        #region コンポーネント

        /// <summary>
        /// リソースの解放を行います。
        /// </summary>
        /// <param name="disposing">マネージ リソースが破棄される場合 true、破棄されない場合は false です。</param>
        protected override void Dispose(bool disposing)
        {
            // The print grid is released only during managed disposal and only if it still exists;
            // setting it to null afterwards makes a second Dispose call skip it.
            if (disposing && (null != this.flexGridPrint))
            {
                this.flexGridPrint.Dispose();
                this.flexGridPrint = null;
            }
            // The base class always gets its turn, after the print grid and whatever the value of
            // disposing.
            base.Dispose(disposing);
        }

        #endregion

        #region privateメソッド

        /// <summary>
        /// FlexGridのレイアウト設定
        /// </summary>
        /// <param name="flexGrid">FlexGrid</param>
        /// <param name="iRow">行数</param>
        /// <param name="iCol">列数</param>
        protected void SetFlexGridLayout(ref C1.Win.C1FlexGrid.C1FlexGrid flexGrid, int iRow, int iCol)
        {
            // FlexGridの行/列定義
            flexGrid.Rows.Count                 = iRow;               // FlexGridの行定義数(ヘッダ含)
            // Both counts include the header cells that become fixed further down (two rows, one
            // column), so iCol must be at least 14 for the column lookups that follow.
            flexGrid.Cols.Count                 = iCol;               // FlexGridの列定義数(ヘッダ含)

            // FlexGridの共通の設定
            foreach (CellStyle style in flexGrid.Styles)
            {
                // Every style, the fixed and frozen ones included, treats cell data as text
                // aligned left-centre; the per-column settings below override the alignment for
                // particular columns.
                style.DataType  = typeof(System.String);
                style.TextAlign = TextAlignEnum.LeftCenter;
            }

            // Frozen cells print on white rather than the default frozen colour.
            flexGrid.Styles.Frozen.BackColor    = System.Drawing.Color.White;       // インデックス背景色
            foreach (C1.Win.C1FlexGrid.Column col in flexGrid.Cols)
            {
                // Ordinary cells in every column default to left-centre, matching the styles
                // above.
                col.TextAlign                   = C1.Win.C1FlexGrid.TextAlignEnum.LeftCenter;
            }
            foreach (C1.Win.C1FlexGrid.Column col in flexGrid.Cols)
            {
                // Header (fixed) cells are centred in every column, independent of the data
                // alignment.
                col.TextAlignFixed              = C1.Win.C1FlexGrid.TextAlignEnum.CenterCenter;     // インデックス字寄せ
            }
            // The image and station number columns are centred, and the three intelligent device
            // columns are right-aligned, replacing the left-centre default.
            flexGrid.Cols[CCL_COLUMN_IMAGE].TextAlign                 = C1.Win.C1FlexGrid.TextAlignEnum.CenterCenter;     // 特定列の文字位置
            flexGrid.Cols[CCL_COLUMN_STATION_NUMBER].TextAlign        = C1.Win.C1FlexGrid.TextAlignEnum.CenterCenter;     // 特定列の文字位置
            flexGrid.Cols[CCL_COLUMN_INTELI_SEND].TextAlign           = C1.Win.C1FlexGrid.TextAlignEnum.RightCenter;      // 特定列の文字位置
            flexGrid.Cols[CCL_COLUMN_INTELI_RECIEVE].TextAlign        = C1.Win.C1FlexGrid.TextAlignEnum.RightCenter;      // 特定列の文字位置
            flexGrid.Cols[CCL_COLUMN_INTELI_AUTO].TextAlign           = C1.Win.C1FlexGrid.TextAlignEnum.RightCenter;      // 特定列の文字位置

            // One fixed column and two fixed rows form the header; the two rows hold a two-level
            // column header.
            flexGrid.Cols.Fixed                 = 1;                    // 固定列定義数
            flexGrid.Rows.Fixed                 = 2;                    // 固定行定義数

            // FlexGridの共通の設定
            flexGrid.Cols.Frozen                = CCL_FROZEN_COL;       // 固定インデックス数
            // Merging is limited to fixed cells, so equal neighbouring header texts join into
            // spanning headers while data cells with equal values stay separate.
            flexGrid.AllowMergingFixed          = AllowMergingEnum.FixedOnly;  // インデックスのマージ
            flexGrid.Cols[CCL_COLUMN_IMAGE].AllowMerging        = true; // 特定列のマージ

            // Row 0 can merge across columns, so one top-level caption can span several columns
            // below it.
            flexGrid.Rows[0].AllowMerging       = true;                 // 特定行のマージ
            flexGrid.Cols[CCL_COLUMN_STATION_NUMBER].AllowMerging        = true; // 特定列のマージ
            flexGrid.Cols[CCL_COLUMN_FORM_NAME].AllowMerging        = true; // 特定列のマージ
            flexGrid.Cols[CCL_COLUMN_ETYPE].AllowMerging        = true; // 特定列のマージ
            flexGrid.Cols[CCL_COLUMN_CCLINK_VERSION].AllowMerging        = true; // 特定列のマージ
            flexGrid.Cols[CCL_COLUMN_OCCUPIED_STATION].AllowMerging        = true; // 特定列のマージ
            flexGrid.Cols[CCL_COLUMN_EXTEND_CYCLE].AllowMerging        = true; // 特定列のマージ
            flexGrid.Cols[CCL_COLUMN_REMOTE_STATION].AllowMerging        = true; // 特定列のマージ
            flexGrid.Cols[CCL_COLUMN_RESERVE_ERR_STATION].AllowMerging        = true; // 特定列のマージ

            // In sensor mode the unit status column takes part in header merging like the other
            // columns.
            if (false != m_bIsSensorMode)
            {
                flexGrid.Cols[CCL_COLUMN_UNIT_STATUS].AllowMerging        = true; // 特定列のマージ
            }
            flexGrid.Cols[CCL_COLUMN_STATION_MODE].AllowMerging        = true; // 特定列のマージ
            flexGrid.Cols[CCL_COLUMN_INTELI_SEND].AllowMerging        = true; // 特定列のマージ
            flexGrid.Cols[CCL_COLUMN_INTELI_RECIEVE].AllowMerging        = true; // 特定列のマージ
            flexGrid.Cols[CCL_COLUMN_INTELI_AUTO].AllowMerging        = true; // 特定列のマージ

            // Outside sensor mode the unit status column is hidden entirely, so it neither prints
            // nor takes width.
            if (false == m_bIsSensorMode)
            {
                flexGrid.Cols[CCL_COLUMN_UNIT_STATUS].Visible = false;                 // ユニット状態
            }
            // The image column is hidden in both modes.
            flexGrid.Cols[CCL_COLUMN_IMAGE].Visible = false;                           // 特定列の非表示
        }
        /// <summary>
        /// FlexGridの状態設定
        /// </summary>
        /// <param name="flexGrid">FlexGrid</param>
        protected void InitializeFlexGridState(ref C1.Win.C1FlexGrid.C1FlexGrid flexGrid)
        {

            // FitToPageWidth scales the whole grid so that every visible column fits across one
            // printed page.
            flexGrid.PrintParameters.PrintGridFlags = PrintGridFlags.FitToPageWidth;

            flexGrid.AutoSizeCols();
            // This width of the send column is measured while its header text is still present,
            // and it becomes the target width for the three intelligent device columns below.
            int size = flexGrid.Cols[CCL_COLUMN_INTELI_SEND].WidthDisplay;

            // AutoSizeColsにオリジナルの計算式が入っており要素が自動で省略されるため、ヘッダをブランクにして再度AutoSizeColsを実行する
            Dictionary<int, string> buf = new Dictionary<int, string>();
            // The three intelligent device columns share one header caption and get their widths
            // from their data only.
            int[] columnArray =new []{ CCL_COLUMN_INTELI_SEND,CCL_COLUMN_INTELI_RECIEVE,CCL_COLUMN_INTELI_AUTO};
 
            foreach (int index in columnArray)
            {
                // Each column's row 0 caption is saved by column index and then blanked, so the
                // next AutoSizeCols sizes these columns by their data alone; the cast expects
                // text, which the string data type set in layout supplies.
                buf.Add(index, (string)flexGrid[0,index]);
                flexGrid[0, index] = "";
            }

            // Second sizing pass, now without the long header text in the three columns.
            flexGrid.AutoSizeCols();

            foreach (int index in columnArray)
            {
                // The captions go back unchanged once the widths have been measured.
                flexGrid[0, index] = buf[index];
            }

            int total=0;
            // SE_150のロードが遅いので少し余裕を持たせる
            foreach (var index in columnArray)
            {
                // Sum of the three data-based widths, compared below with the earlier header-based
                // width.
                total += flexGrid.Cols[index].WidthDisplay;
            }
            // If the header-based width is larger, the shortfall is shared evenly. Example: size
            // 121, total 90 → diff 31/3 = 10, each column +10, new total 120 (the remainder is
            // dropped). A shortfall under 3 would give 0, so diff is raised to 1.
            if (size > total)
            {
                int diff = (size - total) / columnArray.Length;
                if (0 >= diff)
                {
                    diff = 1;
                }
                foreach (var index in columnArray)
                {
                    flexGrid.Cols[index].WidthDisplay += diff;
                }
            }
            //行間幅の設定
            flexGrid.Rows.DefaultSize           = 18;               // 行間幅[ピクセル単位]
            // Rows start from an 18-pixel default, then grow where their content needs more
            // height.
            flexGrid.AutoSizeRows();
            //表示位置を左上にする
            flexGrid.Select(0, 0);

            // 印刷時のフッタを空にする
            flexGrid.PrintParameters.Footer = "";
        }
        #endregion

    }
}
