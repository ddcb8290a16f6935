namespace Mileria.GXW3.WorkWindow.PVDParameter.Common
{
    /// <summary>
    /// 共通数値定義
    /// </summary>
    public static class CommonNumberDefine
    {
        /// <summary>
        /// ツリーの有効のインデックス
        /// </summary>
        public static readonly int ParameterTreeValidIndex = 1;
    }
}
