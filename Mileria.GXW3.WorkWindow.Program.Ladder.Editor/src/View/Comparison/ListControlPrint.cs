/*
 * Copies a ListView's headers, rows and colors into an off-screen C1FlexGrid and returns that
 * grid's print document. LDComparisonListView calls Initialize, then SetData, then
 * getPrintDocument. SetData resets the grid to a single header row and appends one grid row per
 * list item, so row 0 is always the header. Row and header styles are kept in the grid's style
 * collection, and row styles are reused by color-name key. Every font set here is scaled by
 * RatioFontSize.
 */
using System;
using System.Windows.Forms;

using System.Collections.Generic;

using System.Drawing;
using System.Drawing.Printing;
using C1.Win.C1FlexGrid;
using C1.Win.C1FlexGrid.Util;

namespace Mileria.GXW3.WorkWindow.Program.Ladder.Editor.View.Comparison {
    /// <summary>
    /// 比較結果ListViewを印刷するためのクラス
    /// </summary>
    public class ListControlPrint {
        /// <summary>
        /// Factor applied to every font size set in this class, e.g. a 10 pt list font prints at 8
        /// pt.
        /// </summary>
        private const float RatioFontSize = 0.8f;
        protected C1FlexGrid m_flexGrid = new C1FlexGrid();

        public ListControlPrint() { }

        /// <summary>
        /// 初期化処理
        /// </summary>
        public void Initialize() {
            SetFlexGridLayout();
            InitializeFlexGridState();
        }

        /// <summary>
        /// プリントドキュメント返却
        /// </summary>
        /// <returns>変換印刷ドキュメント</returns>
        public PrintDocument getPrintDocument() {
            return m_flexGrid.PrintParameters.PrintDocument;
        }

        /// <summary>
        /// ListViewのデータをFlexGridへ設定する処理
        /// </summary>
        /// <param name="listView"></param>
        public void SetData(ListView listView, List<ListViewItem> cache, int pageSettingsWidth) {
            // ヘッダの設定
            SetHeader(listView, pageSettingsWidth);

            // 行データの設定
            for(int i = 0; i < listView.Items.Count; i++) {
                SetRow(listView.Items[i]);

                // SetRow has just appended a row, so the last index is that row, and the style is
                // applied across every column.
                int rowIndex = m_flexGrid.Rows.Count - 1;
                CellRange row = m_flexGrid.GetCellRange(rowIndex, 0, rowIndex, m_flexGrid.Cols.Count - 1);

                CellStyle itemStyle = this.GetCellStyle(listView.Items[i].BackColor, listView.Items[i].ForeColor, listView.Items[i].Font);
                // For a selected item the colors come from the cache entry at the same index and
                // the font from the list; the index check keeps a shorter cache from being read
                // past its end.
                if (listView.Items[i].Selected && i < cache.Count) {
                    itemStyle = this.GetCellStyle(cache[i].BackColor, cache[i].ForeColor, listView.Font);
                }
                row.Style = itemStyle;
            }
        }

        /// <summary>
        /// FlexGridの初期化処理
        /// </summary>
        private void SetFlexGridLayout() {
            // スタイルの設定
            foreach (CellStyle style in this.m_flexGrid.Styles) {
                // Makes every cell left-aligned, unwrapped text for the styles present at this
                // point.
                style.DataType = typeof(string);
                style.TextAlign = TextAlignEnum.LeftCenter;
                style.ImageAlign = ImageAlignEnum.LeftCenter;
                style.WordWrap = false;
            }
        }

        /// <summary>
        /// FlexGridの状態を初期状態へ戻す
        /// </summary>
        private void InitializeFlexGridState() {
            // 全行の高さを一気に適切に設定する
            m_flexGrid.AutoSizeRows();

            // カーソルを前回掲げている位置から初期位置へ
            m_flexGrid.Select(0, 0);

            // 現状のst印刷もそうだが余計な記述はかかない
            m_flexGrid.PrintParameters.Footer = "";
        }

        /// <summary>
        /// ListViewのヘッダ情報を設定する処理
        /// </summary>
        /// <param name="listView">設定元ListView</param>
        private void SetHeader(ListView listView, int pageSettingsWidth) {
            // 表示範囲の行、列数を設定する
            m_flexGrid.Cols.Count = listView.Columns.Count;

            // No fixed columns, so column 0 holds data like any other column.
            m_flexGrid.Cols.Fixed = 0;

            // The sum of the list's column widths, used as the denominator when scaling each
            // column to the page.
            int defaultWidth = 0;
            foreach (ColumnHeader header in listView.Columns) {
                defaultWidth += header.Width;
            }

            // Drops any earlier rows so that the header is row 0 and SetRow appends from row 1.
            m_flexGrid.Rows.Count = 1;

            // ヘッダ行を設定する
            foreach (ColumnHeader header in listView.Columns) {
                int colIndex = listView.Columns.IndexOf(header);
                m_flexGrid[0, colIndex] = header.Text;

                // Each column gets its share of the printable width; widths 100 and 300 on a 750
                // page give (int)(750 × 0.25) = 187 and (int)(750 × 0.75) = 562, so truncation can
                // leave the total a little short.
                int width = (int)(pageSettingsWidth * ((float)header.Width / (float)defaultWidth));

                m_flexGrid.Cols[colIndex].Width = width;

            }

            // オリジナルサイズを使用する
            m_flexGrid.PrintParameters.PrintGridFlags = PrintGridFlags.ActualSize;

            // ヘッダの色を設定する
            CellRange HeaderRange =  m_flexGrid.GetCellRange(0, 0, 0, m_flexGrid.Cols.Count - 1);

            // スタイルを作成
            CellStyle style;
            style = m_flexGrid.Styles.Add("PrintHeaderRowStyle");

            // スタイルを変更
            style.BackColor = System.Drawing.SystemColors.Control;
            style.ForeColor = System.Drawing.SystemColors.ControlText;

            // 印刷設定に設定されたFontを用いる際、Zoom指定が効いてしまうのでサイズ調整を行う
            Font fnt = new Font(listView.Font.Name, (listView.Font.Size * RatioFontSize));
            // The header uses the list font scaled down, e.g. 9 pt becomes 7.2 pt.
            style.Font = fnt;

            HeaderRange.Style = style;
        }

        /// <summary>
        /// ListViewの行データを設定する
        /// </summary>
        /// <param name="row">設定元ListViewの行データ</param>
        private void SetRow(ListViewItem item) {
            // Grows the grid by one row and fills it from the item's subitems in column order.
            this.m_flexGrid.Rows.Count += 1;
            int rowIndex = m_flexGrid.Rows.Count - 1;

            // Each printed row is a tree node at level 0.
            m_flexGrid.Rows[rowIndex].IsNode = true;
            m_flexGrid.Rows[rowIndex].Node.Level = 0;

            for (int i = 0; i < item.SubItems.Count; i++) {
                ListViewItem.ListViewSubItem subItem = item.SubItems[i];
                m_flexGrid[rowIndex, i] = subItem.Text;
            }
        }


        /// <summary>
        /// 色（とフォントサイズ）を指定するとそれに基づいたスタイルを取得する
        /// </summary>
        /// <param name="backColor">背景色</param>
        /// <param name="foreColor">文字色</param>
        /// <returns>作成したスタイル</returns>
        private CellStyle GetCellStyle(System.Drawing.Color backColor, System.Drawing.Color foreColor, Font font) {
            // The style key is the two color names joined, e.g. "White" + "Black" = "WhiteBlack";
            // the first call with a color pair creates the style with that call's font, and later
            // calls with the same colors reuse it even when their font differs.
            string stName = backColor.Name + foreColor.Name;
            CellStyle itemStyle = m_flexGrid.Styles[stName];

            if (itemStyle == null) {
                itemStyle = m_flexGrid.Styles.Add(stName);
                itemStyle.BackColor = backColor;

                itemStyle.ForeColor = foreColor;

                // 印刷設定に設定されたFontを用いる際、Zoomも入っていると二重掛け状態になります
                // そのため、サイズ調整をP・PV版の印刷ボタン押下処理時に行っています
                Font fnt = new Font(font.Name, (font.Size * RatioFontSize));
                itemStyle.Font = fnt;
            }
            return itemStyle;
        }
    }
}
