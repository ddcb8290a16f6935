namespace Mileria.GXW3.WorkWindow.Parameter.Common.PartsEditor
{
    /// <summary>
    /// プログラム設定　実行タイプ
    /// </summary>
    internal static class PrgSettingExecType
    {
        /// <summary>待機</summary>
        public const ushort Standby = 0;

        /// <summary>スキャン</summary>
        public const ushort Scan = 1;

        /// <summary>初期</summary>
        public const ushort Initial = 2;

        /// <summary>低速</summary>
        public const ushort LowSpeed = 3;

        /// <summary>定周期</summary>
        public const ushort FixedScan = 4;

        /// <summary>イベント</summary>
        public const ushort Event = 5;

        /// <summary>未登録</summary>
        public const ushort Unregistered = 6;

        /// <summary>未実行</summary>
        public const ushort NoExecutionType = 7;
    }
}
