namespace Mileria.GXW3.Entity.Managed.Base.Product.PVD
{
    /// <summary>
    /// 行情報取得のアウトパラ用構造体
    /// </summary>
    public class ST_ROW_INFO
    {
        /// <summary>
        /// 行のパスID
        /// </summary>
        public uint dwPathId;
        /// <summary>
        /// 行のデータID
        /// </summary>
        public uint dwDataId;
        /// <summary>
        /// 行の値の型
        /// </summary>
        public byte ucDataType;
        /// <summary>
        /// 行の変数名
        /// </summary>
        public string szItemName;
        /// <summary>
        /// 行の初期値
        /// </summary>
        public string szInitValue;
        /// <summary>
        /// 非表示行かどうか
        /// </summary>
        public bool bIsHidden;
        /// <summary>
        /// 無効行かどうか
        /// </summary>
        public bool bIsInvalid;
    }
}
