namespace Mileria.GXW3.Dialog.UnitTool.UnitToolOperation.Managed.UnitToolGroup.PositioningMonitorTestTypeR
{
    /// <summary>
    /// 機能単位での表示データを更新する際、対象とする PANE を定義します。
    /// </summary>
    public enum PANE_TYPE
    {
        /// <summary>
        /// 左ペイン を更新する。
        /// </summary>
        UPDATE_DATA_TYPE_LEFT_PANE,

        /// <summary>
        /// 右ペイン を更新する。
        /// </summary>
        UPDATE_DATA_TYPE_RIGHT_PANE,

        /// <summary>
        /// 非表示ペイン を更新する。
        /// </summary>
        UPDATE_DATA_TYPE_HIDDEN_PANE,

        /// <summary>
        /// 機能単位の詳細情報監視表示エリアにおける、一列あたりの最大 PANE 数。
        /// </summary>
        MONITOR_PANE_NUM,

        /// <summary>All three panes in one monitor request.</summary>
        ALL,
    }
}
