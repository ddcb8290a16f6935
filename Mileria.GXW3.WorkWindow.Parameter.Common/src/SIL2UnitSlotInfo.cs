/*
 * A slot record that adds a hex CRC string to ST_PARAM_SLOTINFO. GetSIL2UnitSlotInfo builds one
 * from each SIL2 main-unit slot and then sets szCRC.
 */
namespace Mileria.GXW3.WorkWindow.Parameter.Common
{
    using Mileria.GXW3.Utility.Managed.Parameter;

    /// <summary>
    /// SIL2ユニットのスロット情報
    /// </summary>
    public class SIL2UnitSlotInfo : ST_PARAM_SLOTINFO
    {
        /// <summary>
        /// Empty until the CRC is assigned after construction.
        /// </summary>
        public string szCRC = string.Empty;

        public SIL2UnitSlotInfo()
        {
        }

        /// <summary>
        /// Copies the base slot record field by field. Any ST_PARAM_SLOTINFO field not assigned
        /// here keeps its default in the copy, so a field added to the base type must also be added
        /// here.
        /// </summary>
        public SIL2UnitSlotInfo(ST_PARAM_SLOTINFO src)
        {
            this.bOwnCpu = src.bOwnCpu;
            this.bRedundantGroup = src.bRedundantGroup;
            this.dwBaseNo = src.dwBaseNo;
            this.dwBaseSlotNo = src.dwBaseSlotNo;
            this.dwCodeKind = src.dwCodeKind;
            this.dwCpuErrorMode = src.dwCpuErrorMode;
            this.dwCpuNo = src.dwCpuNo;
            this.dwExUnitCode = src.dwExUnitCode;
            this.dwIONum = src.dwIONum;
            this.dwMasterCpu = src.dwMasterCpu;
            this.dwOccupationSlotNo = src.dwOccupationSlotNo;
            this.dwOccupationSlotNum = src.dwOccupationSlotNum;
            this.dwPecCodeKind = src.dwPecCodeKind;
            this.dwSlotNo = src.dwSlotNo;
            this.dwStationKind = src.dwStationKind;
            this.dwUnitCategoryID = src.dwUnitCategoryID;
            this.dwUnitCode = src.dwUnitCode;
            this.dwUnitKind = src.dwUnitKind;
            this.dwUnitKindDetail = src.dwUnitKindDetail;
            this.dwUnitPCSeries = src.dwUnitPCSeries;
            this.dwUnitReserve = src.dwUnitReserve;
            this.dwXYNo = src.dwXYNo;
            this.szComment = src.szComment;
            this.szUnitName = src.szUnitName;
            this.dwSIL2IdentifyInfo = src.dwSIL2IdentifyInfo;
        }
    }
}
