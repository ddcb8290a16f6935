
namespace Mileria.GXW3.HardwareInfo.Managed.ParameterData
{
    /// <summary>
    /// 各レコード情報用
    /// </summary>
    public struct ST_PARAM_AUTOREFRESH_WNDINFO_DEVINFO
    {
        /// <summary>
        /// デバイス名称
        /// </summary>
        public string szDevName;

        /// <summary>
        /// デバイスコード
        /// </summary>
        public uint dwDevCode;

        /// <summary>
        /// デバイス点数
        /// </summary>
        public uint dwDevPoint;

        /// <summary>
        /// 進数選択
        /// </summary>
        public ushort wRadix;

        /// <summary>
        /// 桁数選択
        /// </summary>
        public ushort wLot;

        /// <summary>
        /// 入力単位
        /// </summary>
        public ushort wInputUnit;

        /// <summary>
        /// 自動リフレッシュ設定
        /// </summary>
        public bool bIsAutoRefresh;
    }


}
