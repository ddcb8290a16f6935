namespace Mileria.GXW3.WorkWindow.ProgramStructure.Control.Diagram.ProgStructSyncfusion
{
    /// <summary>
    /// 方向
    /// </summary>
    internal enum Directions
    {
        /// <summary>
        /// なし
        /// </summary>
        None,

        /// <summary>
        /// 上方向
        /// </summary>
        Up,

        /// <summary>
        /// 下方向
        /// </summary>
        Down,

        /// <summary>
        /// 左方向
        /// </summary>
        Left,

        /// <summary>
        /// 右方向
        /// </summary>
        Right
    }
}
