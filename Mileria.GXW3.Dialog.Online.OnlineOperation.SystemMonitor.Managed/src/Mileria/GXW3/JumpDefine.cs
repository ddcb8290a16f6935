namespace Mileria.GXW3
{
    /// <summary>
    /// ジャンプ履歴種別
    /// </summary>
    public enum JumpHistoryType : int
    {
        /// <summary>
        /// Each jump enum defines one value, so its number must match what the receiver of the jump
        /// request expects.
        /// </summary>
        JUMP_HISTORY_TYPE_ALL = 1
    }

    /// <summary>
    /// ジャンプ位置種別
    /// </summary>
    public enum JumpPositionType : int
    {
        /// <summary>
        /// Zero here is a named position type, not a default for no value.
        /// </summary>
        JUMP_POSITION_VIEW_POS = 0
    }

    /// <summary>
    /// ジャンプ詳細種別
    /// </summary>
    public enum JumpTypeDetail : int
    {
        JUMP_TD_SEARCH_ONE = 1
    }
}
