/*
 * Copies a WinForms ListView into a C1FlexGrid so the list can be printed through the grid's
 * PrintDocument. Call Initialize, then SetData, then getPrintDocument. SetData writes a header row
 * sized to the page width and then appends one grid row per list item, styled with the item's
 * colors and a font reduced by RatioFontSize. Cell styles are cached in the grid by color-pair
 * name and reused across rows.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using System.Drawing.Printing;
using C1.Win.C1FlexGrid;

namespace Mileria.GXW3.Controller.Comparison.Managed.Creators
{
    public class ListControlPrint
    {
        #region constant

        /// <summary>
        /// Scales printed fonts, so a 10 pt list font prints at 8 pt.
        /// </summary>
        const float RatioFontSize = 0.8F;

        #endregion

        #region privte member

        protected C1FlexGrid m_flexGrid = new C1FlexGrid();

        #endregion

        #region constructor destructor

        public ListControlPrint()
        {
        }

        #endregion

        #region public accsessor

        /// <summary>
        /// Adjusts only the styles the grid holds at this moment, so this must run before SetData
        /// adds its header and row styles.
        /// </summary>
        public void Initialize()
        {
            SetFlexGridLayout();
            InitializeFlexGridState();
        }

        #endregion

        #region public method

        /// <summary>
        /// The grid prints whatever SetData last loaded, so call this after SetData.
        /// </summary>
        public PrintDocument getPrintDocument()
        {
            return m_flexGrid.PrintParameters.PrintDocument;
        }

        public void SetData(ListView listView, int pageSettingsWidth)
        {
            // ヘッダーの設定
            SetHeader(listView, pageSettingsWidth);

            // データの設定
            for (int index = 0; index < listView.Items.Count; index++)
            {
                SetRow(listView.Items[index]);

                // 行の背景色と文字の前景色の設定
                int rowMaxIndex = m_flexGrid.Rows.Count - 1;
                CellRange cellRange = m_flexGrid.GetCellRange(rowMaxIndex, 0, rowMaxIndex, m_flexGrid.Cols.Count - 1);
                CellStyle cellStyle = GetCellStyle(listView.Items[index].BackColor, listView.Items[index].ForeColor, listView.Items[index].Font);
                cellRange.Style = cellStyle;
            }
        }

        /// <summary>
        /// Works like the other overload, but selected items with a matching cache entry take their
        /// colors from the cache and their font from the ListView's own font.
        /// </summary>
        public void SetData(ListView listView, List<ListViewItem> cache , int pageSettingsWidth)
        {
            // ヘッダーの設定
            SetHeader(listView, pageSettingsWidth);

            // データの設定
            for (int index = 0; index < listView.Items.Count; index++)
            {
                SetRow(listView.Items[index]);

                // 行の背景色と文字の前景色の設定
                int rowMaxIndex = m_flexGrid.Rows.Count - 1;
                CellRange cellRange = m_flexGrid.GetCellRange(rowMaxIndex, 0, rowMaxIndex, m_flexGrid.Cols.Count - 1);
                CellStyle cellStyle = GetCellStyle(listView.Items[index].BackColor, listView.Items[index].ForeColor, listView.Items[index].Font);
                // The index check keeps a cache shorter than the item list from throwing, and
                // those items keep their own colors.
                if( listView.Items[index].Selected && index < cache.Count)
                    cellStyle=GetCellStyle( cache[index].BackColor, cache[index].ForeColor, listView.Font );
                cellRange.Style = cellStyle;
            }
        }

        #endregion

        #region private method

        private void SetFlexGridLayout()
        {
            // セルスタイルの設定
            foreach (CellStyle cellStyle in m_flexGrid.Styles)
            {
                cellStyle.DataType = typeof(string); // 文字列指定
                cellStyle.TextAlign = TextAlignEnum.LeftCenter; // 縦センタ左寄せ
                cellStyle.ImageAlign = ImageAlignEnum.LeftCenter; // 縦センタ左寄せ
                cellStyle.WordWrap = false; // 折り返し無し
            }
        }

        private void InitializeFlexGridState()
        {
            m_flexGrid.AutoSizeRows();
            m_flexGrid.Select(0, 0);
            // An empty footer suppresses the grid's default print footer.
            m_flexGrid.PrintParameters.Footer = "";
        }

        /// <summary>
        /// Resets the grid to exactly one header row, so rows from an earlier SetData are discarded
        /// before new ones are appended.
        /// </summary>
        private void SetHeader(ListView listView, int pageSettingsWidth)
        {
            // カラム幅計算
            m_flexGrid.Cols.Count = listView.Columns.Count;
            m_flexGrid.Cols.Fixed = 0;
            int widthMax = 0;
            foreach (ColumnHeader columnHeader in listView.Columns)
            {
                widthMax += columnHeader.Width;
            }

            // ヘッダー用行作成
            m_flexGrid.Rows.Count = 1;

            for (int index = 0; index < listView.Columns.Count; index++)
            {
                // 行カラム毎に値を設定
                ColumnHeader columnHeader = listView.Columns[index];
                m_flexGrid[0, index] = columnHeader.Text;

                // カラム幅の設定
                int width = (int)((float)pageSettingsWidth * (float)((float)columnHeader.Width / (float)widthMax));
                m_flexGrid.Cols[index].Width = width;
            }

            //  ヘッダ行の印刷設定と背景色の設定
            m_flexGrid.PrintParameters.PrintGridFlags = PrintGridFlags.FitToPageWidth;
            CellRange cellRange = m_flexGrid.GetCellRange(0, 0, 0, m_flexGrid.Cols.Count - 1);
            CellStyle cellStyle = m_flexGrid.Styles.Add("PrintHeaderRowStyle");
            cellStyle.BackColor = SystemColors.Control;
            cellStyle.ForeColor = SystemColors.ControlText;

	        Font font = new Font(listView.Font.Name, listView.Font.Size * RatioFontSize); // 少し文字サイズを小さくする
	        cellStyle.Font = font; 
	        cellRange.Style = cellStyle;
        }

        /// <summary>
        /// Appends a row at the end and fills it cell by cell from the item's sub-items, which are
        /// expected to line up with the header columns.
        /// </summary>
        private void SetRow(ListViewItem item)
        {
            m_flexGrid.Rows.Count++;
            int index = m_flexGrid.Rows.Count - 1;
            // Each row becomes a top-level node, so the grid treats all rows as siblings.
            m_flexGrid.Rows[index].IsNode = true;
            m_flexGrid.Rows[index].Node.Level = 0;

            for (int subIndex = 0; subIndex < item.SubItems.Count; subIndex++)
            {
                ListViewItem.ListViewSubItem subItem = item.SubItems[subIndex];
                m_flexGrid[index, subIndex] = subItem.Text;
            }
        }

        /// <summary>
        /// Returns the cached style named by concatenating the two color names, for example "White"
        /// and "Black" give "WhiteBlack", and creates it only on first use.
        /// </summary>
        private CellStyle GetCellStyle(Color backColor, Color foreColor, Font font)
        {
            string cellStyleName = backColor.Name + foreColor.Name;
            CellStyle bkColorStyle = m_flexGrid.Styles[cellStyleName];
            if (bkColorStyle == null)
            {
                bkColorStyle = m_flexGrid.Styles.Add(cellStyleName);
                bkColorStyle.BackColor = backColor;
                bkColorStyle.ForeColor = foreColor;
                // The font is set only when the style is created, so later rows with the same
                // colors reuse the first row's font even if their own font differs.
                Font listItemFont = new Font(font.Name, font.Size * RatioFontSize); // 少し文字サイズを小さくする
	            bkColorStyle.Font = listItemFont; 
            }
            return bkColorStyle;
        }

        #endregion
    }
}
