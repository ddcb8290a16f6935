using Mileria.GXW3.Entity.Managed.Framework;

namespace Mileria.GXW3
{
    /// <summary> Jump列挙体 </summary>
    public enum JumpHistoryType
    {
        /// <summary> ジャンプ（GO TOBACK,GO AHEAD）か否か </summary>
        JUMP_HISTORY_TYPE_ALL = 1,
    }

    /// <summary> ジャンプ先の列挙型 </summary>
    public enum JumpPositionType
    {
        /// <summary> ビュー上の位置 </summary>
        JUMP_POSITION_VIEW_POS,
    }

    /// <summary>
    /// The only member starts at 1, so a default or unassigned JumpTypeDetail holds 0, which
    /// matches no named member.
    /// </summary>
    public enum JumpTypeDetail
    {
        /// <summary>詳細区分：行配置ジャンプ</summary>
        JUMP_TD_SEARCH_ONE = 1,
    }

}
