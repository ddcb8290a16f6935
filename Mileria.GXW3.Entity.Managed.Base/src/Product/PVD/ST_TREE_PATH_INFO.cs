namespace Mileria.GXW3.Entity.Managed.Base.Product.PVD
{
    /// <summary>
    /// 行のパス取得のアウトパラ用構造体
    /// </summary>
    public class ST_TREE_PATH_INFO
    {
        /// <summary>
        /// 行番号
        /// </summary>
        public uint dwRowNo;
        /// <summary>
        /// 行データ名のパス
        /// </summary>
        public string szItemPath;
    }
}
