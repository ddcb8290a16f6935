/*
 * Holds the product information list in a grid whose column count comes from the file's title
 * line. Square brackets are trimmed from the ends of titles and cells before they reach the base
 * grid. Each data row is padded with "-" or cut so its length equals the column count, which lets
 * the base AddNode fill every column. Unlike the base layout, this one does not set the outline
 * tree column.
 */
namespace Mileria.GXW3.Controller.Print.Managed
{
    using System;
    using System.Collections.Generic;
    using C1.Win.C1FlexGrid;
    
    /// <summary>
    /// 製品情報一覧表を表示するControl
    /// </summary>
    internal class ProductInfoListControl : FlexGridCtrl
    {
        /// <summary>
        /// 列の数を保持します。
        /// </summary>
        private Int32 m_ColCount = 1;

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public ProductInfoListControl() : base()
        {
        }

        /// <summary>
        /// Rows.Count = 1 clears earlier data rows. The column count must be set with SetColCount
        /// before this call.
        /// </summary>
        public override void SetFlexGridLayout()
        {
            ///<summary>
            ///FlexGridの初期設定
            ///行列数を初期化。
            ///</summary>
            m_flexGrid.Rows.Count = 1;

            ///<summary>
            /// 表の列数を設定
            ///</summary>
            m_flexGrid.Cols.Count = GetColCountDefault();

            ///<summary>
            /// 固定セルの数を 0 に設定
            ///</summary>
            m_flexGrid.Cols.Fixed = 0;

            ///<summary>
            ///文字列型、左詰
            ///</summary>
            foreach (C1.Win.C1FlexGrid.CellStyle style in m_flexGrid.Styles)
            {
                style.DataType = typeof(System.String);
                style.TextAlign = C1.Win.C1FlexGrid.TextAlignEnum.LeftTop;
                style.ImageAlign = C1.Win.C1FlexGrid.ImageAlignEnum.LeftTop;
                style.WordWrap = true;
            }

            ///<summary>
            ///Titleは中央真ん中
            ///</summary>
            m_flexGrid.Rows[0].TextAlign = C1.Win.C1FlexGrid.TextAlignEnum.CenterCenter;
        }

        /// <summary>
        /// The title list is trimmed in place, so the caller's list object also ends up without
        /// brackets.
        /// </summary>
        public override void SetColumnTitle(List<string> szColumnHeadTitleList)
        {
            // カッコを削除する
            DeleteParentheses(ref szColumnHeadTitleList);

            base.SetColumnTitle(szColumnHeadTitleList);
        }

        /// <summary>
        /// Every product row is a top-level outline node.
        /// </summary>
        public void AddNode(List<string> szColumnDataList)
        {
            //行の値を順次設定
            AddNode(0, szColumnDataList);
        }

        /// <summary>
        /// Order matters: brackets are trimmed, then the length is fixed to m_ColCount, then the
        /// base class writes the cells. For example, with 4 columns, ["[A]", "B"] becomes ["A",
        /// "B", "-", "-"].
        /// </summary>
        public override void AddNode(Int32 iNodeLevel, List<string> szColumnDataList)
        {
            // カッコを削除する
            DeleteParentheses(ref szColumnDataList);

            // m_ColCountと一致するようにList<string>の列数を修正する
            AdjustPrintData(ref szColumnDataList);

            base.AddNode(iNodeLevel, szColumnDataList);
        }

        internal void SetColCount(int iColCount)
        {
            // Stored only; it reaches the grid on the next SetFlexGridLayout call.
            m_ColCount = iColCount;
        }

        protected override int GetColCountDefault()
        {
            return m_ColCount;
        }

        // m_ColCountに合わせて、List<string>の列数を修正する
        private void AdjustPrintData(ref List<string> szColumnDataList)
        {
            // すでに同じになっている場合は何もしない
            if (m_ColCount == szColumnDataList.Count)
            {
                // A list whose length already equals the column count passes through unchanged.
                return;
            }

            // List<string>の列数より、m_ColCountが大きい場合
            if (m_ColCount > szColumnDataList.Count)
            {
                // List<string>にデータがない場合は"-"の文字をいれる
                int iEmptyData = m_ColCount - szColumnDataList.Count;
                for (int i = 0; i < iEmptyData; i++)
                {
                    // Missing cells are filled with "-". With 5 columns and 2 values, three "-"
                    // entries are appended.
                    szColumnDataList.Add("-");
                }
            }
            else    // 余分な列を落とす
            {
                // Cells are removed from the end. With 4 columns and 6 values, the last two are
                // dropped.
                int iRemoveCount = szColumnDataList.Count - m_ColCount;
                for (int i = 0; i < iRemoveCount; i++)
                {
                    szColumnDataList.RemoveAt(szColumnDataList.Count - 1);
                }
            }
        }

        // []を削除する
        private void DeleteParentheses(ref List<string> listData)
        {
            for (int i = 0; i < listData.Count; i++)
            {
                // Trim removes any run of brackets from both ends only. "[[x]]" becomes "x", while
                // "a[b]c" is left unchanged.
                listData[i] = listData[i].Trim('[', ']');
            }
        }
    }
}
