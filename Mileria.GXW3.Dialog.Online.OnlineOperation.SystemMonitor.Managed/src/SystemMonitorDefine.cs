/*
 * Holds the types that record a selected unit and a search hit as a base, slot and power-number
 * position tagged with a SelectUnitKind, along with the display mode and connection-system
 * choices.
 */
namespace Mileria.GXW3.Dialog.Online.OnlineOperation.SystemMonitor.Managed
{
    /// <summary>
    /// 選択されたユニットの情報構造体
    /// </summary>
    internal struct SelectUnitData
    {
        public int SelectChainBaseNo;
        public int SelectSlotNo;
        /// <summary>
        /// A default-initialized struct reads as kind POWER, because POWER is the enum's zero
        /// value.
        /// </summary>
        public SelectUnitKind SelectUnitKind;
        public int SelectPowerNo;
    }

    /// <summary>
    /// 検索結果データ構造体
    /// </summary>
    internal struct SearchResultData
    {
        public string szBaseName;
        public int iIONo;
        public string szName;
        public string szLabel;
        public int iBaseIndex;
        public SelectUnitKind eKind;
        public int iSlotIndex;
        public int iPowerNo;
    }

    /// <summary>
    /// ユニットの種類の定義
    /// </summary>
    internal enum SelectUnitKind
    {
        POWER,
        CPU,
        UNIT
    }
    /// <summary>
    /// 接続系の定義
    /// </summary>
    internal enum SelectSystem
    {
        /// <summary>
        /// Direct is 0, so a default SelectSystem value is Direct.
        /// </summary>
        Direct,
        Other
    }

    /// <summary>
    /// 表示モード
    /// </summary>
    public enum SystemMonitorDispMode
    {
        /// <summary>
        /// ノーマル
        /// </summary>
        NORMAL,
        /// <summary>
        /// 冗長モード(貼り付け機能)
        /// </summary>
        REDUDANT
    }
}
