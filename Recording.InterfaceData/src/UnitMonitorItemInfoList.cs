/*
 * Maps a ushort key to that key's list of unit monitor items; the dictionary starts empty, and
 * IEntityCallback.GetUnitMonitorItemInfo hands one back.
 */
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace Recording.InterfaceData
{
    /// <summary>
    /// ユニットモニタアイテムリストのクラス
    /// </summary>
    [DataContract]
    public class UnitMonitorItemInfoList
    {
        [DataMember]
        public Dictionary<ushort, List<UnitMonitorItemInfo>> UnitMonitorItemInfos { get; set; } = new Dictionary<ushort, List<UnitMonitorItemInfo>>();
    }
}
