// Enums and constant holders the memory capacity dialog names and no file holds. Their members
// are the ones the dialog's files use; the values are chosen here (no file gives them): indexes
// and kinds count from 0 in the order first met, sizes are the pixel widths the layout uses.
namespace Mileria.GXW3.Dialog.Offline.OfflineOperation.MemoryCapacity.Managed
{
    /// <summary>
    /// Values run from 0 in declaration order, so inserting or reordering members renumbers every
    /// later member.
    /// </summary>
    public enum IconID { Program_Execute, Folder_Closed, SystemParameter, SafetySystemParameter, GlobalDeviceComment, Favorite, ProgramFolder, FBFolder, SlaveUnit_Ethernet, SlaveUnit_CCLink, UnitParameter, Call_02, ParamFolder, CalledItemForCall, Program, SafeProgram, FunctionFolder, FBInitialFolder, GlobalLabelInitFolder, SFCWithoutStart, FuctionBlockSFC, FunctionSFC, SafetySFCWithoutStart, SFCWithStart, GlobalLabelFolder, Folder_FavoriteKindClose, GlobalLabel, FBLabelINIT, SafeGlobalLabel, GlobalLabelINIT, FunctionLabelINIT }
    /// <summary>
    /// The last member equals the member count, 12, so it can size an array indexed by the members
    /// before it. eMemoryCapacityIndex_Label here is 9, while the member of the same name in
    /// eMemoryCapacityExIndex is 2.
    /// </summary>
    public enum eMemoryCapacityDtlIndex { eMemoryCapacityIndex_Prg, eMemoryCapacityIndex_Rst, eMemoryCapacityIndex_Prm, eMemoryCapacityIndex_Dvc, eMemoryCapacityIndex_SDPrg, eMemoryCapacityIndex_SDRst, eMemoryCapacityIndex_SDPrm, eMemoryCapacityIndex_SDDvc, eMemoryCapacityIndex_Program, eMemoryCapacityIndex_Label, eMemoryCapacityIndex_Latch, eMemoryCapacityIndex_DataCount, eMemoryCapacityIndex_max }
    /// <summary>
    /// eMemoryCapacityIndex_max is 6, the number of members before it.
    /// </summary>
    public enum eMemoryCapacityIndex { eMemoryCapacityIndex_PrgMem, eMemoryCapacityIndex_SDMem, eMemoryCapacityIndex_DevMem, eMemoryCapacityIndex_DataMem, eMemoryCapacityIndex_DevMemLoc, eMemoryCapacityIndex_SafetyDevMemLoc, eMemoryCapacityIndex_max }
    /// <summary>
    /// Both members are 405, so converting 405 back to a name cannot tell which one was meant.
    /// </summary>
    public enum eAdd_Size { eAdd_Left = 405, eAdd_GridView = 405 }
    /// <summary>
    /// Plain int constants instead of an enum, so callers can compare them with an int kind without
    /// a cast. Consts are copied into the code that uses them at compile time.
    /// </summary>
    public static class eCategoryKind
    {
        public const int Module = 0;
        public const int DevMemLocalLabel = 1;
        public const int ModuleFuncDclr = 2;
        public const int FirmwareRas = 3;
        public const int NetworkPara = 4;
        public const int NExtnPrjApp = 5;
        public const int MotionParameters = 6;
        public const int CamSimu = 7;
        public const int CamparaMeter = 8;
        public const int PlcInfoData = 9;
        public const int LogicEquipment = 10;
        public const int BufferParameters = 11;
        public const int WriteDataListCab = 12;
        public const int MultiCPUSetting = 13;
        public const int MultiCPUNetSetting = 14;
        public const int MultiCPUDevSetting = 15;
    }
    /// <summary>
    /// Error is 0 and Success is 1 here, the reverse of GlobalConstant, where SUCCESS is 0 and
    /// ERROR is 1. A result must be compared with the constants of its own set.
    /// </summary>
    public static class eReturnKind
    {
        public const uint Error = 0;
        public const uint Success = 1;
        public const uint ErrInvalid = 2;
        public const uint ErrReadButReset = 3;
        public const uint ErrSendButReset = 4;
    }
    public static class PcReadWriteMenu
    {
        /// <summary>
        /// Nested in a static class, so callers name these as PcReadWriteMenu.MODE and
        /// PcReadWriteMenu.FAVORITE.
        /// </summary>
        public enum MODE { WRITE, READ, VERIFY, DELETE }
        public enum FAVORITE { READ, SWITCH_MONITOR_WRITE, DEVICE_DATA, SWITCH_VERIFY, ALL }
    }
    /// <summary>
    /// Column positions from Run (0) to ParamSize (7), in declaration order.
    /// </summary>
    public enum eColumnIndex { Run, Write, ItemSizeFlg, ItemName, FileSizeFlg, ProgramSize, UserDataSize, ParamSize }
    public enum PLCMemoryResult { RETURNCODE_APERR, RETURNCODE_NORMAL }
    public enum MessageID { JMS_SUCCESS }
    /// <summary>
    /// eMemoryCapacityIndex_max is 5, the number of members before it.
    /// </summary>
    public enum eMemoryCapacityExIndex { eMemoryCapacityIndex_Safety, eMemoryCapacityIndex_SafetyCommon, eMemoryCapacityIndex_Label, eMemoryCapacityIndex_Latch, eMemoryCapacityIndex_ProgramCacheMemory, eMemoryCapacityIndex_max }
    public enum DZ_SYSTEM_INFO_TYPE { DZDEF_UNITNAME_INFO, DZDEF_UNIT_ALL_DATA, DZDEF_UNIT_MODULEID, DZDEF_ML2_UNIT_MODULEID, DZDEF_UNIT_TYPEID, DZDEF_ML2_UNIT_TYPEID }
    /// <summary>
    /// Members are given explicit values, so their order can change without changing any value.
    /// </summary>
    public enum eCstControl_Size { eCstControl_Size_MemCapacityBarHeight = 20, eCstControl_Size_SI_PATTERN_1_ProgramWidthFixedValue = 300, eCstControl_Size_MemCapacityBarFontHeight = 9 }
    public enum eCPUVersionConsts { eCPU_VersionConsts_FX5U, eCPU_VersionConsts_FX5UC }
    public enum SUPPORTINFO2 { SUPPORTINFO2_SI_PATTERN, SUPPORTINFO2_NothingInformation, SUPPORTINFO2_NothingInformation_ON }
    public enum SUPPORTINFO1 { SUPPORTINFO1_SI_PATTERN, SUPPORTINFO1_NothingInformation }
    public enum eNEOWHOAREYOUResume { eNEOWHOAREYOUResume_DisConnect }
    /// <summary>
    /// Same value, 12, as eCstControl_Start_Left.
    /// </summary>
    public enum eCstControlInitSize { KeepOut_Left = 12 }
    public enum SRMLSubModuleType { MID_REQMEMORY }
    public enum PLCStatus_Info { REMOTE_STOP, REMOTE_RUN }
    public enum DeviceCommentColumn { Device, FirstDevNo, LastDevNo }
    /// <summary>
    /// RnSeries, Ver054Later and RSeries count up 0, 1, 2.
    /// </summary>
    public static class eModuleVersion
    {
        public const int RnSeries = 0;
        public const int Ver054Later = 1;
        public const int RSeries = 2;
    }
    public enum ImageType { Parameter }
    public enum CPU_OPERATION_STATUS_ID { _RUN, RESET }
    public enum eRelated { eRelatedRemotePass, eRelatedTime }
    public enum eCstControl_Start { eCstControl_Start_Left = 12 }
    public static class eCSVDataKind
    {
        public const int DevMemGlobalLabel = 0;
    }
    public enum UNIT_MODULE_INFO_TYPE { ML2_UNIT_MODULE_INFO_MAIN }
    public enum SupportFunctionFactor { EntryId_Common }
    public enum SupportFunctionCommon { CheckFX5 }
    public enum FillType { Zero }
    /// <summary>
    /// Only 0 and 2 are named; casting 1 to this enum gives an unnamed value.
    /// </summary>
    public enum CommonConsts { DEFINE_DRIVE_NATIVE_MEM = 0, DEFINE_DRIVE_IC_CARD = 2 }
    public enum onlinePLCErrorCode { RESULT_SUCCEEDED }
    public static class eSeriesNumber
    {
        /// <summary>
        /// Declared as ulong, so it compares with 64-bit series numbers without a cast.
        /// </summary>
        public const ulong iQ_R = 0;
    }
    public static class eFunctionID
    {
        public const ulong iQR_ModuleVersionGet = 0;
    }
    public static class WINDOWMESSAGE
    {
        public const int WM_QUERYENDSESSION = 17;
    }
    public enum SupportInfoType { eHWInfoSupportInfoType_SequencerSeries }
    public enum SupportInfoStyle { eHWInfoSupportInfoStyle_SequencerSeries_Fx3 }
    public static class ResultID
    {
        public const int NORMAL = 0;
    }
    public enum RemoteConnectType { None }
    public enum ProgressState { MsgNotice }
    public enum PLC_OPERATION_STATUS_ID { TO_RUN_WITH_OUT_PROJECT_SETTING }
    public enum IfLocalDevCapacityReqModeEnum { Safety }
    public enum HWINFO_ID { SD_CPU }

    /// <summary>Result codes and the user data root the dialog's operations return and read.</summary>
    public static class GlobalConstant
    {
        /// <summary>
        /// SUCCESS is 0, so code that treats any nonzero result as failure also counts USER_CANCEL
        /// and WARNING as failures.
        /// </summary>
        public const uint SUCCESS = 0;
        public const uint ERROR = 1;
        public const uint USER_CANCEL = 2;
        public const uint WARNING = 3;
        /// <summary>
        /// Name of the root element for user data.
        /// </summary>
        public const string ELEMENT_ROOT_USER = "User";
    }

    /// <summary>The online operation's navigator result codes.</summary>
    public static class OnlineOperationController
    {
        /// <summary>
        /// Declared with a uint base so values compare with unsigned result codes.
        /// </summary>
        public enum NaviApiErrorBase : uint { MXW3COM_E_NONE = 0 }
    }
}

namespace Mileria.GXW3.HardwareInfo.Service
{
    /// <summary>The support information kinds the series checks ask the hardware catalogue for (values chosen).</summary>
    public enum HWInfoSupportInfoType { eHWInfoSupportInfoType_SequencerSeries }

    /// <summary>
    /// Fx3 is 1 here, but SupportInfoStyle's Fx3 member in the memory capacity namespace is 0.
    /// Converting between the two enums by number would match different styles.
    /// </summary>
    public enum HWInfoSupportInfoStyle { eHWInfoSupportInfoStyle_SequencerSeries_Fx, eHWInfoSupportInfoStyle_SequencerSeries_Fx3 }
}

namespace Mileria.GXW3.Dialog.Offline.OfflineOperation.MemoryCapacity.Managed
{
    /// <summary>The hardware information kind the request-memory pattern is asked under (value chosen).</summary>
    public enum HWInfoType { IID_HWINFO_REQMEMORY_RETPATTERN }

    /// <summary>The delete's result when it was cancelled (value chosen: past the error codes' success 0).</summary>
    public enum DeleteReturn : uint { NONPLC = 1 }
}

namespace Mileria.GXW3.HardwareInfo.Managed
{
    /// <summary>The catalogue document the safety parameter display is asked under (value chosen).</summary>
    public enum DocId : ulong { GXW3_DOCID_MEMORY_CARD }

    /// <summary>The catalogue function asked with DocId (value chosen).</summary>
    public enum FunctionId : ulong { GXW3_OFLLINE_MEMCAP_PARAMETER_SAFETY_DISP }
}
