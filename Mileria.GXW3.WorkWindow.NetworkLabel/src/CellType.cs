namespace Mileria.GXW3.WorkWindow.NetworkLabel
{
    /// <summary>
    /// セルの種類
    /// </summary>
    public enum CellType : int
    {
        /// <summary>
        /// 通常セル
        /// </summary>
        Normal = 0,

        /// <summary>
        /// デフォルト値セル
        /// </summary>
        Default,

        /// <summary>
        /// 無効値セル
        /// </summary>
        Invalid,

        /// <summary>
        /// エラ－値セル
        /// </summary>
        Error,

        /// <summary>
        /// 編集不可セル
        /// </summary>
        NoEdit,

        /// <summary>
        /// タイトル
        /// </summary>
        Title
    }
}
