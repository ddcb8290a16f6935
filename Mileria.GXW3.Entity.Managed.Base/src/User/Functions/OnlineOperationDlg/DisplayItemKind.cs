using Mileria.GXW3.Entity.Managed.Framework;

namespace Mileria.GXW3.Entity.Managed.Base.User.Functions.OnlineOperationDlg
{
    /// <summary>
    /// オンライン操作下段／アラーム履歴リスト表示項目
    /// </summary>
    public enum DisplayItemKind
    {
        /// <summary>
        /// The items are numbered implicitly from 0 in the order written (IONo 0 through
        /// ManufactureInfo 18). Inserting or moving an item renumbers every item after it.
        /// </summary>
        IONo = 0,              //I/O No
        UnitPoint,             //ユニット台数
        UnitName,              //ユニット名
        Series,                //シリーズ
        ErrorStatus,           //エラー状態
        UnitStructure,         //ユニット構成
        ManagementCPU,         //管理CPU
        NetStatNo,             //NET/STAT番号
        NetStatNo2,            //NET/STAT-2番号
        NetStatNo3,            //NET/STAT-3番号
        IPAddressV4,           //IPアドレス(Ver.4)
        IPAddressV6,           //IPアドレス(Ver.6)
        IPAddress2V4,          //IPアドレス-2(Ver.4)
        IPAddress2V6,          //IPアドレス-2(Ver.6)
        IPAddress3V4,          //IPアドレス-3(Ver.4)
        Synchronization,       //Sync Status
        SafeUnitStatus,        //安全状態
        FirmwareVersion,       //ファームウェアバージョン
        ManufactureInfo,       //製造情報
        /// <summary>
        /// Max is 19, the count of items before it, and serves as a bound, not as an item.
        /// </summary>
        Max,

        /// <summary>
        /// Undefined is 99, outside the 0 to 19 range, so it can never match a real item or Max.
        /// </summary>
        Undefined = 99,

        // Items the system monitor dialog (308) shows that have no counterpart above.
        CpuMode,
        Fuse,
        PowerSupply,
        IOAssignment,
        SerialNo,
        VersionNo,
        LEDLevel,
        SwitchSetting,
        RefreshSet,
        SafetyMasterID,
        IEGateWay,
        LastError,
        ControllerInfo,
        ControllerStatus,
        TimeOut,
        KeyInfo,
        PCStatus,
        BackUpCFtoRAMTimingText,
        BackUpRAMtoCFTimingText,
        GXD2TrackDataLogRecordingStatus,
        BackupProgress,
        BackupNumber
    }
}
