namespace Mileria.GXW3.Dialog.UnitTool.UnitToolOperation.Managed.UnitToolGroup.PositioningMonitorTestTypeR
{
    /// <summary>
    /// 監視データ更新時の処理モードを定義します。
    /// </summary>
    public enum MonitoringMode
    {
        /// <summary>
        /// 運転中
        /// </summary>
        Operation,

        /// <summary>
        /// 運転中（軸制御）
        /// </summary>
        OperationAxisControl,

        /// <summary>
        /// 運転中（速度位置制御）
        /// </summary>
        OperationSpeedPositionControl,

        /// <summary>
        /// 運転中（位置速度制御）
        /// </summary>
        OperationPositionSpeedControl,

        /// <summary>
        /// 運転中（原点復帰）
        /// </summary>
        OperationHoming,

        /// <summary>
        /// 運転中（ＪＯＧ）
        /// </summary>
        OperationJOG,

        /// <summary>
        /// 起動履歴
        /// </summary>
        StartUpHistory,

        /// <summary>
        /// エラー履歴
        /// </summary>
        ErrorHistory,

        /// <summary>
        /// 警告履歴
        /// </summary>
        WarningHistory,
    }
}
