/*
 * Holds a serializable list of units and answers per-station queries: which recorder unit
 * represents a host station, which camera recorder units belong to it (at most four), whether a
 * slot is controlled by the station, and whether more than one CPU unit is present.
 * GetCameraRecorderUnitList builds on GetMasterRecorderUnit by placing the station's master camera
 * recorder before its slaves.
 */
using System.Collections.Generic;
using System.Linq;
using System.Runtime.Serialization;

namespace Recording.InterfaceData
{
    /// <summary>
    /// ユニット情報リストクラス
    /// </summary>
    [DataContract]
    public class UnitInfoList
    {
        public const int MaxCameraRecorderUnit = 4;  // カメラレコーダユニット最大数

        [DataMember]
        public List<UnitInfo> UnitInfos { get; set; } = new List<UnitInfo>();

        /// <summary>
        /// 対象局の代表レコーダユニット情報を返却します。
        /// </summary>
        /// <param name="hostStationNumber">対象局番</param>
        /// <returns>指定局番の最小スロットに存在するレコーダユニット情報</returns>
        internal UnitInfo GetMasterRecorderUnit(ushort hostStationNumber)
        {
            // The query keeps the station's units, sorts them by slot, then takes the first plain
            // recorder unit or Master camera recorder. Because && binds tighter than ||, the cast
            // runs only for camera recorder units. For example, a master camera recorder in slot 3
            // and a recorder unit in slot 5 yields the slot 3 unit.
            var recorderUnit = UnitInfos.Where((w) => w.IsControlledByHostStation(hostStationNumber))
                .OrderBy((unit) => unit.SlotNumber).Where((w) => w.IsRecorderUnit || w.IsCameraRecorderUnit && ((CameraRecorderUnitInfo)w).UnitParam.MasterSlave == MasterSlaveSetting.Master)
                .FirstOrDefault();

            return recorderUnit == null ? null : recorderUnit.IsRecorderUnit ? recorderUnit : (CameraRecorderUnitInfo)recorderUnit;
        }

        /// <summary>
        /// 対象局のカメラレコーダユニット情報リストを返却します。
        /// </summary>
        /// <param name="hostStationNumber">対象局番</param>
        /// <returns>指定局番のカメラレコーダユニット情報リスト</returns>
        internal List<CameraRecorderUnitInfo> GetCameraRecorderUnitList(ushort hostStationNumber)
        {
            var masterUnitList = new List<CameraRecorderUnitInfo>();
            // GetMasterRecorderUnit can return null when a host station has no recorder or master
            // unit; then only slave units are listed.
            var masterUnit = GetMasterRecorderUnit(hostStationNumber);
            // If the master is a plain recorder unit, it is not added, and the list then holds
            // slave camera recorders only.
            if (masterUnit != null && masterUnit.IsCameraRecorderUnit) { masterUnitList.Add((CameraRecorderUnitInfo)masterUnit); }
            var crUnitList = UnitInfos.Where((w) => w.IsControlledByHostStation(hostStationNumber)).OrderBy((unit) => unit.SlotNumber)
                .Where((w) => w.IsCameraRecorderUnit && ((CameraRecorderUnitInfo)w).UnitParam.MasterSlave == MasterSlaveSetting.Slave).ToList();

            //スレーブユニットを並び替えて最大レコーダユニット数になるように追加する
            //【IMPORTANT】rec.dllから取得したUNITパラメータは、
            //アイオナンバー順で返ってくるという前提
            if (crUnitList != null && crUnitList.Count > 0)
            {
                // The count starts at 1 if a master was added and 0 otherwise, so with a master at
                // most three slaves join. For example, a master plus five slaves yields the master
                // and the three lowest-slot slaves.
                var count = masterUnitList.Count;
                foreach (CameraRecorderUnitInfo crUnit in crUnitList)
                {
                    if (crUnit.IsControlledByHostStation(hostStationNumber))
                    {
                        masterUnitList.Add(crUnit);
                        count++;
                    }
                    if (count == MaxCameraRecorderUnit) { break; }
                }
            }
            // The final order is by I/O number, not by slot, so the master need not come first.
            return masterUnitList.OrderBy(o => o.IONumber).ToList<CameraRecorderUnitInfo>();
        }

        /// <summary>
        /// ホストステーションが管理するユニットならTrue
        /// </summary>
        /// <param name="hostStationNumber">対象局番</param>
        /// <param name="slotNumber">スロット番号</param>
        /// <returns>指定局番のスロット番号のユニットならtrue</returns>
        internal bool IsHostStationContol(ushort hostStationNumber, ushort slotNumber)
        {
            // The lookup takes the first unit with this slot number from any station and then asks
            // that unit about the given station; an empty slot gives false.
            var unitInfo = UnitInfos.FirstOrDefault((unit) => unit.SlotNumber == slotNumber);
            return (unitInfo == null) ? false : unitInfo.IsControlledByHostStation(hostStationNumber);
        }

        /// <summary>
        /// 含んでいるユニットにCPUユニットが１つならFalse、複数含んでいたらTrue
        /// </summary>
        internal bool IsMultiCPU()
        {
            // The loop stops and returns true on the second CPU unit without scanning the rest;
            // zero or one CPU unit gives false.
            var count = 0;
            foreach (var unit in UnitInfos)
            {
                if (unit.IsCpuUnit)
                {
                    count++;
                    if (2 <= count) return true;
                }
            }
            return false;
        }
    }
}
