namespace Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Functions.TagFbSetting
{
    /// <summary>
    /// プロパティのグリッド ビュー-列 モデル
    /// </summary>
    public class TagFbGridColPropertyModel
    {
        /// <summary>
        /// ビューの列番号。
        /// </summary>
        private int m_iColumnNo;

        /// <summary>
        /// 指定列の幅、ピクセル単位
        /// </summary>
        private int m_iColumnWidth;

        /// <summary>
        /// ビューの列番号 を取得/設定する。
        /// </summary>
        public int ColumnNo
        {
            // Column index in the grid view, with its width in pixels.
            get { return m_iColumnNo; }
            set { m_iColumnNo = value; }
        }

        /// <summary>
        /// 指定列の幅、ピクセル単位 を取得/設定する。
        /// </summary>
        public int ColumnWidth
        {
            get { return m_iColumnWidth; }
            set { m_iColumnWidth = value; }
        }


        /// <summary>ctor</summary>
        private TagFbGridColPropertyModel()
        {
        }

        /// <summary>ctor</summary>
        public TagFbGridColPropertyModel(int columnNo, int columnWidth)
        {
            // Neither value is checked for being negative or in range.
            m_iColumnNo = columnNo;
            m_iColumnWidth = columnWidth;
        }


    }
}
