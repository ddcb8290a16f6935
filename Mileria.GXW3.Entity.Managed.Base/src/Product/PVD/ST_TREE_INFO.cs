namespace Mileria.GXW3.Entity.Managed.Base.Product.PVD
{
    /// <summary>
    /// 行情報ツリー構造取得のアウトパラ用構造体
    /// </summary>
    public class ST_TREE_INFO
    {
        /// <summary>
        /// 行のデータ名
        /// </summary>
        public string szItemName;
        /// <summary>
        /// 行番号
        /// </summary>
        public uint dwRowNo;
        /// <summary>
        /// ネストレベル
        /// </summary>
        public uint dwNest;
        /// <summary>
        /// 非表示行かどうか
        /// </summary>
        public bool bIsHidden;
        /// <summary>
        /// 無効行かどうか
        /// </summary>
        public bool bIsInvalid;
        /// <summary>
        /// 階層行があるかどうか
        /// </summary>
        public bool bIsParent;
        /// <summary>
        /// 1階層下の行があるかどうか
        /// </summary>
        public bool bCollapsed;
        /// <summary>
        /// 詳細情報行かどうか
        /// </summary>
        public bool bIsDetail;
    }
}
