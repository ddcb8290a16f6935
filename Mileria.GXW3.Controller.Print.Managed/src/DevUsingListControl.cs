/*
 * Shows a device usage list in a grid with five fixed columns: device, contact, coil, parameter
 * and comment. SetFlexGridLayout right-aligns the three middle columns and gives the title row a
 * fixed height. The device and comment columns get fixed widths, while the other three keep their
 * auto-sized widths. Rows are added through FlexGridHelper either as plain rows or as single
 * merged rows, and the row and column counts are exposed to the caller.
 */
namespace Mileria.GXW3.Controller.Print.Managed
{
    using System;
    using System.Collections.Generic;

    /// <summary>
    /// デバイス使用リストの表示を管理する。
    /// </summary>
    public class DevUsingListControl : FlexGridCtrl
    {
        /// <summary>
        /// デバイスの列番号
        /// </summary>
        private const Int32 COLUMN_DEVICE = 0;

        /// <summary>
        /// 接点の列番号
        /// </summary>
        private const Int32 COLUMN_CONTACT = 1;

        /// <summary>
        /// コイルの列番号
        /// </summary>
        private const Int32 COLUMN_COIL = 2;

        /// <summary>
        /// パラメータの列番号
        /// </summary>
        private const Int32 COLUMN_PARAMETER = 3;

        /// <summary>
        /// コメントの列番号
        /// </summary>
        private const Int32 COLUMN_COMMENT = 4;

        /// <summary>
        /// 列の数を保持します。
        /// </summary>
        private const Int32 COLUMN_COUNT = 5;
        
        /// <summary>
        /// タイトル行の高さ
        /// </summary>
        private const Int32 TITLE_HEIGHT = 20;
        
        /// <summary>
        /// デバイス列の幅
        /// </summary>
        private const Int32 COLUMN_WIDTH_DEVICE = 100;

        /// <summary>
        /// コメント列の幅
        /// </summary>
        private const Int32 COLUMN_WIDTH_COMMENT = 400;


        public DevUsingListControl()
            : base()
        {
        }

        /// <summary>
        /// 行数を返します。
        /// </summary>
        /// <returns>行数</returns>
        public virtual Int32 GetRowsCount()
        {
            // The count includes the title row, so a list with no data rows reports 1.
            return m_flexGrid.Rows.Count;
        }

        /// <summary>
        /// 列数を返します。
        /// </summary>
        /// <returns>列数</returns>
        public virtual Int32 GetColsCount()
        {
            return m_flexGrid.Cols.Count;
        }
        //<summary>
        // 階層が未設定のFlexGridにルールを渡し行を追加する
        //</summary>
        public virtual void AddRow(List<string> szColumnDataList)
        {
            // Rows are added without an outline level.
            FlexGridHelper.AddRow(m_flexGrid, szColumnDataList);
        }
        
        /// <summary>
        /// Differs from the base layout by right-aligning the contact, coil and parameter columns
        /// and by fixing the title row height.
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
            /// アウトラインビューを表示する
            ///</summary>
            SetTreeOutLineState();

            ///<summary>
            ///文字列型、左詰
            ///</summary>
            foreach (C1.Win.C1FlexGrid.CellStyle style in m_flexGrid.Styles)
            {
                // These defaults are set on every style before the column and title-row alignments
                // that override them.
                style.DataType = typeof(System.String);
                style.TextAlign = C1.Win.C1FlexGrid.TextAlignEnum.LeftTop;
                style.ImageAlign = C1.Win.C1FlexGrid.ImageAlignEnum.LeftTop;
                style.WordWrap = true;
            }

            // Only the top-left default is replaced for these columns; the device and comment
            // columns stay left-aligned.
            m_flexGrid.Cols[COLUMN_CONTACT].TextAlign = C1.Win.C1FlexGrid.TextAlignEnum.RightTop;
            m_flexGrid.Cols[COLUMN_COIL].TextAlign = C1.Win.C1FlexGrid.TextAlignEnum.RightTop;
            m_flexGrid.Cols[COLUMN_PARAMETER].TextAlign = C1.Win.C1FlexGrid.TextAlignEnum.RightTop;
            //タイトル上書きのため、この順番にしておく
            m_flexGrid.Rows[0].TextAlign = C1.Win.C1FlexGrid.TextAlignEnum.CenterCenter;
            // 行の高さを調整する
            m_flexGrid.Rows[0].Height = TITLE_HEIGHT;
        }
        //<summary>
        // 階層が未設定のFlexGridに、
        // 1列を結合したルールを渡し行を追加する
        //</summary>
        public virtual void AddMergeRow(string szColumnData)
        {
            // A single text is passed in and FlexGridHelper spreads it as one merged row.
            FlexGridHelper.AddMergeRow(m_flexGrid, szColumnData);
        }

        /// <summary>
        /// 列数のセット
        /// </summary>
        protected override int GetColCountDefault()
        {
            // The column count is fixed at 5 and has no setter. COLUMN_COMMENT (4) is therefore
            // the last valid index, and the width override uses it.
            return COLUMN_COUNT;
        }

        /// <summary>
        /// 列サイズのセット
        /// </summary>
        protected override void SetColWidth()
        {
            //デバイスの列の幅を変更
            m_flexGrid.Cols[COLUMN_DEVICE].Width = COLUMN_WIDTH_DEVICE;

            //コメントの列の幅を変更
            m_flexGrid.Cols[COLUMN_COMMENT].Width = COLUMN_WIDTH_COMMENT;
        }
    }
}
