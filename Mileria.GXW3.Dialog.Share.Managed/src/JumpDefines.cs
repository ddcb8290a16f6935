namespace Mileria.GXW3
{
    /// <summary>
    /// 履歴の種類
    /// </summary>
    public enum JumpHistoryType
    {
        /// <summary>絞込なし [default]</summary>
        JUMP_HISTORY_TYPE_ALL = 1,

    }

    /// <summary>
    /// ジャンプ先ビューの位置
    /// </summary>
    public enum JumpPositionType
    {
        /// <summary>A点の位置と指定ビューサイズで指定 [default]</summary>
        JUMP_POSITION_VIEW_POS = 0,

    }

    /// <summary>
    /// ジャンプ幾何要素詳細
    /// </summary>
    public enum JumpTypeDetail
    {
        /// <summary>最初の見つかった幾何要素</summary>
        JUMP_TD_SEARCH_ONE = 1,

    }
}
