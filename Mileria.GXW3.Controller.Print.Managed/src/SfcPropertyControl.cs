/*
 * Sets up a two-column grid control by overriding two hooks of its FlexGridCtrl base. One hook
 * reports a column count of 2. The other gives the inherited m_flexGrid fixed widths of 300 for
 * column 0 and 200 for column 1.
 */
using C1.Win.C1FlexGrid;

using System.Drawing.Printing;

namespace Mileria.GXW3.Controller.Print.Managed
{
    /// <summary>
    /// SFCプロパティコントロール
    /// </summary>
    public class SfcPropertyControl : FlexGridCtrl
    {
        #region 定数
        /// <summary>
        /// Column indexes 0 and 1 are used as indexers into the grid's Cols collection, so they
        /// must stay below COLUMN_COUNT.
        /// </summary>
        private const int COLUMN_DATANAME = 0;
        private const int COLUMN_DATAVALUE = 1;
        private const int COLUMN_WIDTH_DATANAME = 300;
        private const int COLUMN_WIDTH_VALUE = 200;
        private const int COLUMN_COUNT = 2;
        
        #endregion

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public SfcPropertyControl()
            : base()
        {
        }

        /// <summary>
        /// 標準列数を取得する
        /// </summary>
        /// <returns>標準列数</returns>
        protected override int GetColCountDefault()
        {
            return COLUMN_COUNT;
        }

        /// <summary>
        /// FlexGridの列幅設定
        /// </summary>
        protected override void SetColWidth()
        {
            
            m_flexGrid.Cols[COLUMN_DATANAME].Width = COLUMN_WIDTH_DATANAME;
            m_flexGrid.Cols[COLUMN_DATAVALUE].Width = COLUMN_WIDTH_VALUE;
        }
    }
}
