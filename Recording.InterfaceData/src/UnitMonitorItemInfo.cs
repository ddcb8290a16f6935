/*
 * Carries one serializable unit monitor item: whether it belongs to a base or an expansion unit,
 * its start device string and a point count.
 */
using System.Runtime.Serialization;

namespace Recording.InterfaceData
{
    /// <summary>
    /// ユニットモニタアイテム情報のクラス
    /// </summary>
    [DataContract]
    public class UnitMonitorItemInfo
    {
        [DataMember]
        public UnitMonitorItemType UnitMonitorItemType { get; set; } // アイテムのタイプ

        [DataMember]
        public string StartDevice { get; set; } // 収集デバイス

        [DataMember]
        public int Points { get; set; } // 装置個数
    }
}
