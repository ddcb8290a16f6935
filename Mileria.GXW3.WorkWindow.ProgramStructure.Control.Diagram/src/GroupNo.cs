namespace Mileria.GXW3.WorkWindow.ProgramStructure.Control.Diagram
{
    /// <summary>
    /// グループ分け番号
    /// </summary>
    public enum GroupNo
    {
        /// <summary>
        /// ローカルラベル
        /// </summary>
        /// <remarks>Max2</remarks>
        LocalLabel = 0,
        /// <summary>
        /// グローバルラベル
        /// </summary>
        GlobalLabel,

        /// <summary>
        /// 最大値
        /// </summary>
        Max,

        /// <summary>
        /// 不正値
        /// </summary>
        Invalid = 99
    }
}
