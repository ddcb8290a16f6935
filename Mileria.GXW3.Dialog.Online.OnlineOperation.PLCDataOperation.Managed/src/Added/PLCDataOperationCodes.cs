// The result codes, kinds, indexes and identifiers the PLC data operation dialog names and no
// part holds, with the members its files use; the success/normal member is 0, the others follow.

namespace Mileria.GXW3.Dialog.Online.OnlineOperation.PLCDataOperation.Managed
{
    /// <summary>
    /// Values follow declaration order from Normal at 0 to RCPFILE_HAS_TSN_INFORMATION at 51, with
    /// Failed at 6 and ProcessingCancelled at 9; a test against Normal separates success from every
    /// other member, and inserting a member shifts every value after it.
    /// </summary>
    public enum NaviAppResult
    {
        Normal,
        SDMemoryCPUBothSelected,
        EscapeOperation,
        NETCBP,
        NetworkSecurityError,
        NetworkIpAddressError,
        Failed,
        ImportCantDuplicateWrite,
        ImportCommentIsAutoGeneration,
        ProcessingCancelled,
        TargetNotSupported,
        SpecifiedTargetnotRegistered,
        NotExistFW,
        TapeStreamerNotConnected,
        FileNotSelected,
        SafetyPasswordUnmatch,
        AccessRecordsRejectedSafetyUnsigned,
        AccessRecordsRejectedSafetyMismatch,
        AccessRecordsRejectedSafetyAuth,
        AccessRecordsRejected,
        AccessRecordsRejectedMismatch,
        AccessRecordsRejectedAuth,
        AccessRecordsRejectedMissing,
        AccessRecordsNotSupportCommand,
        RcpFileItemInsufficient,
        RcpFileOutofDevice,
        AccessRecordsSvSdCustomizeKeyCodeWrongUid,
        AccessRecordsSvSdCustomizeNotKeyCode,
        ModifiedFeatureIdIsIncluded,
        InstructionFileError,
        OffsetValueError,
        FileOverWriteErr,
        FileSizeIsZero,
        SelectUnitNotMatch,
        NotSupportRemote,
        Operationlog0Error,
        DownloadWarning,
        NotMainBase,
        ForcedWriteATHDisabled,
        UnmatchTimeStamp,
        LabelDlltParse,
        LabelDlltType,
        LabelAddr,
        COMMAND_7AH_REJECTCODE_1H_ERROR,
        COMMAND_7AH_REJECTCODE_2H_ERROR,
        Not_Modified_FeatureId_error,
        TargetPlcUnsupportFile_Error,
        NotSupportTrackingTool,
        AddressNoError,
        RCPFILE_USE_ADVANCED_SECURITY,
        RCPFILE_HAS_UNDEFINED_INFORMATION,
        RCPFILE_HAS_TSN_INFORMATION,
    }

    /// <summary>
    /// NORMAL_END is 0 and is the default of an unset eRetcode; the two plugin results are 2 and 3.
    /// </summary>
    public enum eRetcode
    {
        NORMAL_END,
        ERR_UNKNOWN,
        ERR_SPPLUGIN_CANCEL,
        ERR_SPPLUGIN_UNREGIST,
    }

    /// <summary>
    /// Constants rather than an enum, so they compare directly with uint results; they run without
    /// gaps from NORMAL at 0 to BIN_FILE_NOEXIST at 37.
    /// </summary>
    public static class CPUerr
    {
        public const uint NORMAL = 0;
        public const uint UNSUPPORT = 1;
        public const uint MEMORYCARD_PATH_ERROR = 2;
        public const uint SDMEMORY_PASSWORD_ERR = 3;
        public const uint SDMEMORY_SYSPRO_TBL_DATA_ERR = 4;
        public const uint CHANGE_REQ = 5;
        public const uint MELPRJ_ERR = 6;
        public const uint SAME_NAME_DIFFERENT_PROJECT_ERR = 7;
        public const uint SAME_NAME_AND_PROJECT_DIFFERENT_CPU_TYPE_ERR = 8;
        public const uint SDMEMORY_PROJECTTYPE_DIFFERENCE_ERR = 9;
        public const uint SDMEMORY_MCDRACTIVE_ERR = 10;
        public const uint SDMEMORY_ACTIVE_PRG_INFO_ERR = 11;
        public const uint MB_OVERFLOW_ERR = 12;
        public const uint NODETAIL = 13;
        public const uint SDMEMORY_PLC_DIRECTORY_STRUCTURE_ERR = 14;
        public const uint SDMEMORY_ALREADY_WRITE_PASSWORD_ERR = 15;
        public const uint SDMEMORY_PROJECTDIR_BROKEN_ERR = 16;
        public const uint SDMEMORY_WR_OTHER_PASSWORD_ERR = 17;
        public const uint SDMEMORY_DEVGROUP_DEVICE_NUMS_SAVE_MULTIPLE_PROJECT = 18;
        public const uint SDMEMORY_MAKE_NEW_DIR_USE_SAMENAME_DIR = 19;
        public const uint NAVI_AREA_CREATE_ERR = 20;
        public const uint TARGET_RCP_IS_NOT_DIRECTOR = 21;
        public const uint EXTERNFILE_INVALID_MONITOR_INFO = 22;
        public const uint EXTERNFILE_NAVI_ACTIVE_DENY = 23;
        public const uint EXTERNFILE_NAVI_ACTIVE_CPU = 24;
        public const uint ERR_NO_DISPLAY_DOWNWLOAD_COMPLETE = 25;
        public const uint SDMEMORY_CPU_TYPE_DIFFERENCE_ERR = 26;
        public const uint SDMEMORY_OPERATION_MODE_NOT_READWRITE = 27;
        public const uint MELSECNET_H_DEVICE_PARAMETER_ERR = 28;
        /// <summary>
        /// CPU_BOOT_SUCCESS sits at 29 among the nonzero error values, so only a comparison with
        /// this constant itself picks it out from them.
        /// </summary>
        public const uint CPU_BOOT_SUCCESS = 29;
        public const uint SDMEMORY_MODULE_FORMAT_DIFFERENT = 30;
        public const uint SDMEMORY_MODULE_CONFIGURATION_DIFFERENT = 31;
        public const uint REDUNDANTCPU_FILESYSTEM_DIFFERENT = 32;
        public const uint SDMEMORY_MODULE_MELPRG_TOO_BIG = 33;
        public const uint SDMEMORY_CARD_COMMON_NO_SPACE = 34;
        public const uint DISCSPACE_SHORTAGE = 35;
        public const uint CPU_UNIT_NO_INFORMATION_FILE = 36;
        public const uint BIN_FILE_NOEXIST = 37;
    }

    /// <summary>
    /// PROGRAM is 0 and FIRMWARE 15; each kind's value is its position, so the order must be kept
    /// wherever a stream kind is stored as a number.
    /// </summary>
    public enum StreamType
    {
        PROGRAM,
        MONITOR,
        INIT_PROGRAM,
        LABEL,
        DEVICE_INITIAL,
        UNIT_LABEL,
        RESTORE,
        COMMENT,
        LOG_CONV,
        SYMBOLIC_INFORMATION,
        SETTING,
        GLOBAL_DEVICE,
        ONLINE_OPTION_COMMON,
        DEVICE_INITIAL_BEFORE_START_UP,
        SYSTEM_OPTION_BEFORE_START_UP,
        FIRMWARE,
    }

    /// <summary>
    /// SUCCESS is 0; a skipped unsupported item (3) is a separate value from the system error (1)
    /// and the user cancel (2).
    /// </summary>
    public enum PLCDataOperationErrorCode
    {
        SUCCESS,
        SYSTEM_ERROR,
        USER_CANCELED_ERROR,
        SKIP_NOT_SUPPORTED_ERROR,
    }

    /// <summary>
    /// Supported is 0, so an unset SupportInfo reads as Supported.
    /// </summary>
    public enum SupportInfo
    {
        Supported,
        UnSupported,
    }

    /// <summary>
    /// uint constants, so NORMAL (0) and GX_NG (1) compare with uint results without a cast.
    /// </summary>
    public static class ErrorDefMan
    {
        public const uint NORMAL = 0;
        public const uint GX_NG = 1;
    }

    /// <summary>
    /// One value per position, from STRING_PARA at 0 to STRING_DISSELECTALL at 21.
    /// </summary>
    public enum GXW3_FAVORITESETTING
    {
        STRING_PARA,
        STRING_LINE,
        STRING_PRG,
        STRING_LOCAL,
        STRING_DEVICE,
        STRING_BUFFER,
        STRING_PC,
        STRING_NETWORK,
        STRING_SYSOPE,
        STRING_ERROR,
        STRING_SAFE,
        STRING_FOLDER,
        STRING_BOOTFILE,
        STRING_FILEDATA,
        STRING_VERIFICATION,
        STRING_NAME_HEADER,
        STRING_CONDITION_HEADER,
        CONTROL_TEXT_DISPLAY_SETTING,
        STRING_DEFAULT_BUTTON,
        STRING_PARAPRG,
        STRING_SELECTALL,
        STRING_DISSELECTALL,
    }

    /// <summary>
    /// SCR is 0 and Fun is 20, one value per position.
    /// </summary>
    public enum SysFileKind
    {
        SCR,
        PRM,
        SommonComment,
        LibraryProject,
        RecLogCommon,
        RecLogCpu,
        SystemParameter,
        SystemMonitor,
        SystemMonitorData,
        StProgram,
        StSourceProgram,
        Sfc,
        SfcAction,
        Fb,
        FbFbdsource,
        Prg,
        St,
        SfcProgram,
        FbdProgram,
        Com,
        Fun,
    }

    /// <summary>
    /// SUCCESS_PARTS is 2, so a test for SUCCESS alone does not catch a partial success; FAILURE
    /// sits between them at 1.
    /// </summary>
    public enum COMMON_RESULT
    {
        SUCCESS,
        FAILURE,
        SUCCESS_PARTS,
    }

    /// <summary>
    /// NORMAL_COMP is 0 through SEL_TREE at 5, with CANC at 3.
    /// </summary>
    public enum eRETURN_CODE
    {
        NORMAL_COMP,
        PLC_READ_ERR,
        CANT_OPERATE_READ,
        CANC,
        INVALID_FILETYPE_SET,
        SEL_TREE,
    }

    /// <summary>
    /// USR_WRITE_MODE is 0, USR_READ_MODE 1 and DELETE_MODE 2, so an unset mode reads as write.
    /// </summary>
    public enum _modeEnum
    {
        USR_WRITE_MODE,
        USR_READ_MODE,
        DELETE_MODE,
    }

    /// <summary>The file grids' columns (their designers' order): the CPU drive (2), the SD card drive
    /// (3, which verify and delete read as drive 2), the intelligent unit drive (4), the detail button
    /// (5), and the column count (10).</summary>
    public enum TreeItemCheckBoxColIndex
    {
        /// <summary>
        /// Every value here is explicit, so reordering these lines changes no number; ColColMax
        /// stands apart at 10, leaving 6 to 9 unnamed.
        /// </summary>
        ColRowIdx = 2,
        ColProgIdx = 4,
        ColVerifyIdx = 3,
        ColDetailIdx = 5,
        ColColMax = 10,
    }

    /// <summary>
    /// uint constants running 0 to 5 in declaration order.
    /// </summary>
    public static class PCShControl
    {
        public const uint DEF_REG_OFFSET_SD_SERIAL_1 = 0;
        public const uint DEF_REG_OFFSET_SD_IO_NO = 1;
        public const uint DEF_REG_SD_UNIT_CODE_NO_0 = 2;
        public const uint DEF_REG_SD_PORT_CONCENTRATE = 3;
        public const uint DEF_REG_SD_UNIT_COMMUNICATION_IU_NUMBER_0 = 4;
        public const uint DEF_REG_PC_MODULE_INF_NAME_SIZE = 5;
    }

    /// <summary>
    /// RETURN_OK is 0 and the folder-name-in-use error is 1.
    /// </summary>
    public enum FUNCTION_RETURN
    {
        RETURN_OK,
        RETURN_ERR_FOLDER_NAME_ALREADY_USE,
    }

    public enum OnlineResultTreeColIndex
    {
        ColIdx_FileName,
    }

    /// <summary>
    /// Values run WRITE_SELECTED 0, READ_UNSELECTED 1, DELETE_UNSELECTED 2, WRITE_UNSELECTED 3,
    /// READ_SELECTED 4, DELETESELECTED 5; read and delete go from unselected to selected by adding
    /// 3, but write goes the other way, so no single offset maps every tab.
    /// </summary>
    public enum tab_image
    {
        WRITE_SELECTED,
        READ_UNSELECTED,
        DELETE_UNSELECTED,
        WRITE_UNSELECTED,
        READ_SELECTED,
        DELETESELECTED,
    }

    /// <summary>
    /// LastWriteTab is 0 and LastReadTab 1.
    /// </summary>
    public enum tab
    {
        LastWriteTab,
        LastReadTab,
    }

    /// <summary>
    /// SD is 0 through ParameterCpuProgSetting at 4.
    /// </summary>
    public enum eCtrlType
    {
        SD,
        PRG,
        PRAM,
        GlobalDeviceComment,
        ParameterCpuProgSetting,
    }

    /// <summary>
    /// DRIVE_NONE is 0; DRIVE_CARD_USER is 1 with the A data drives at 2 to 4, and
    /// DRIVE_CARD_USER_PC is 5 with the B data drives at 6 to 8, so each B member is its A
    /// counterpart plus 4.
    /// </summary>
    public enum eAccessNode
    {
        DRIVE_NONE,
        DRIVE_CARD_USER,
        DRIVE_CARD_DATA1A,
        DRIVE_CARD_DATA2A,
        DRIVE_CARD_DATA3A,
        DRIVE_CARD_USER_PC,
        DRIVE_CARD_DATA1B,
        DRIVE_CARD_DATA2B,
        DRIVE_CARD_DATA3B,
    }

    /// <summary>
    /// k_UnKnownError is 0 and k_Success 1, so an unset PCResultCode reads as unknown error, not
    /// success.
    /// </summary>
    public enum PCResultCode
    {
        k_UnKnownError,
        k_Success,
        k_Failed,
        k_NotSelectPlcData,
    }

    /// <summary>
    /// The four plain sectors are 0 to 3 and the DRIVE3_ sectors follow at 4 to 7.
    /// </summary>
    public enum HeapArea
    {
        PROGRAM_HEAP_SECTOR,
        ASSEMBLY_HEAP_SECTOR,
        FILE_HEAP_SECTOR,
        LABEL_HEAP_SECTOR,
        DRIVE3_PROGRAM_HEAP_SECTOR,
        DRIVE3_ASSEMBLY_HEAP_SECTOR,
        DRIVE3_FILE_HEAP_SECTOR,
        DRIVE3_DATA_HEAP_SECTOR,
    }

    /// <summary>
    /// The first member, ERR_PLCCONTROL_DRV_NONE, is 0, so an unset Def_NaviErr reads as that
    /// member; no member stands for no error.
    /// </summary>
    public enum Def_NaviErr
    {
        ERR_PLCCONTROL_DRV_NONE,
        ERR_RECOVERYPLC_TODOCUMENT_READ_CONVERTERROR,
        ERR_RECOVERYPLC_TODOCUMENT_READ_CONVERTRUNNING,
        ERR_PLCCONTROL_NOT_SUPPORTPLC,
        ERR_DIRECT_DRV_NONE,
        ERR_DIRECT_NO_DEVICE,
        ERR_DIRECT_VOLUME_FULL,
        ERR_RECOVERYSYSTEM_READONLY,
    }

    /// <summary>
    /// PROTOCPU is 0, LCPU 1 and MAINCPU_CPLUS 2.
    /// </summary>
    public enum ECPUType
    {
        PROTOCPU,
        LCPU,
        MAINCPU_CPLUS,
    }

    /// <summary>
    /// Intelligent is 0, SD 1 and CPU 2, so an unset DriveType reads as Intelligent.
    /// </summary>
    public enum DriveType
    {
        Intelligent,
        SD,
        CPU,
    }

    public enum SuppInfo
    {
        HWRev_SupTime,
    }

    /// <summary>
    /// The normal end is 3, after the three abnormal ends at 0 to 2, so an unset OpenIF reads as an
    /// abnormal end.
    /// </summary>
    public enum OpenIF
    {
        OpenIFAbnormalEnd_SelectPLCDataWriteTarget,
        OpenIFAbnormalEnd_DeviceLabelMemory,
        OpenIFAbnormalEnd_OtherError,
        OpenIFNormalEnd,
    }

    /// <summary>
    /// A single member at 0, which is also the default of this type.
    /// </summary>
    public enum ONLINE_WRITE_MODE
    {
        TRANS,
    }

    public enum ModuleID
    {
        FIRM_SUPPORT_INFODATAOPERATION_ONLINECONTROLLER,
    }

    public enum HwSupportTime
    {
        SupportOnlineData_RedundantCPU,
    }

    public enum FirmParameterID
    {
        FIRM_SUPPORT_SDCARDAUTHMOD,
        OL_MEM_PRGCHECK,
        FIRM_SUPPORT_SDCARDDATANOACCESS,
    }

    public enum ePCIndependentSoftwareInfo
    {
        CpuType,
        HWInfo,
    }

    public enum PlcOperationFileType
    {
        FILID_CPU,
        FILID_SYS,
    }

    /// <summary>
    /// FaultOrCancel is the only member and is 0, so an unset result reads as fault or cancel.
    /// </summary>
    public enum AuthenticationDialogResult
    {
        FaultOrCancel,
    }

    public enum WorkAreaIndex99
    {
        OperationMode,
    }

    /// <summary>
    /// WM_QUERYENDSESSION is 0 and WM_ENDSESSION 1 by position; the values are not taken from a
    /// window message table.
    /// </summary>
    public enum WindowMessagesConst
    {
        WM_QUERYENDSESSION,
        WM_ENDSESSION,
    }

    public enum SlvCuonnectIndex
    {
        CC_IEFB,
    }

    /// <summary>
    /// MemoryCardToOtherDevice is 0, SecurityLockError 1 and SourceToCpu 2, so the error member
    /// sits between the two ranges.
    /// </summary>
    public enum SecurityLockRange
    {
        MemoryCardToOtherDevice,
        SecurityLockError,
        SourceToCpu,
    }

    /// <summary>
    /// NONE is a uint 0.
    /// </summary>
    public static class RetCode
    {
        public const uint NONE = 0;
    }

    /// <summary>
    /// PLCS_FX3U is 0, PLCS_QU 1 and PLCS_LSERIES 2.
    /// </summary>
    public enum OBJECT_PLCSERIES
    {
        PLCS_FX3U,
        PLCS_QU,
        PLCS_LSERIES,
    }

    /// <summary>
    /// The numbers in these names are not their values; the members are 0, 1 and 2 by position.
    /// </summary>
    public enum GXW3_DIALOG_FAVORITESETTING
    {
        GXW3_IDS_STRING2000044,
        GXW3_IDS_STRING2000037,
        GXW3_IDS_STRING2000038,
    }

    public enum FileComboImageIndex
    {
        DRIVE_FOLDER,
    }

    public enum FOLDEROPERATIONTYPE
    {
        FOLDER_DELETE,
        FOLDER_RENAME,
        FOLDER_CREATE,
    }

    public enum eRemoteOperation
    {
        RemoteRun,
    }

    public enum eMemoryAreaNumber
    {
        MEMORY_AREA_SD,
        MEMORY_AREA_FD,
    }

    public enum eHWSupportItem
    {
        CSIINDX_IOSINDX,
    }

    public enum eHWSupportDevice
    {
        CpuModuleInfo,
    }

    public enum eFunction
    {
        UserOpeAvailablility,
    }

    public enum eCPU
    {
        LocalCPU,
    }

    public enum SupportInfoKindEnum
    {
        FXVSeries,
    }

    public enum ProjectProperty
    {
        AddLinkUnit,
    }

    /// <summary>
    /// Success is the only member and is 0, so it is also the default value.
    /// </summary>
    public enum OperationResult
    {
        Success,
    }

    /// <summary>
    /// MultipleCpu is 0, so an unset format type reads as MultipleCpu, not Standard.
    /// </summary>
    public enum OperationModeFormatType
    {
        MultipleCpu,
        Standard,
    }

    public enum OnlineChecktreeColIndex
    {
        ColIdx_RowID,
    }

    public enum IOSupportedFunctionID
    {
        PLC_DRIVE,
    }

    /// <summary>
    /// DZDEF_USR_DATA_USER is 0 and DZDEF_USR_DATA_PLC 1.
    /// </summary>
    public enum DriveNoType
    {
        DZDEF_USR_DATA_USER,
        DZDEF_USR_DATA_PLC,
    }

    public enum D_PLCDRANGE
    {
        MEM_CARD,
        SD_MEM_CARD,
    }

    /// <summary>
    /// The digits in these names are not values either; the members are 0 and 1.
    /// </summary>
    public enum CPUComBoModuleType
    {
        NZ2FD1P16B,
        NZ2FD1P32D,
    }

    public enum eDuplexType
    {
        NoDuplex,
    }

    public enum ServiceType
    {
        REMOTE_RUN,
    }

    public enum SelectedPasswordKind
    {
        Safety,
    }

    public enum SecurityVersionFromSourceInfo
    {
        None,
    }

    public enum PATH_Duplex
    {
        One,
    }

    public enum OBJECT_INFORMATION
    {
        PLCDATA,
    }

    public enum LabelMemoryType
    {
        DBG_DEV_PARAM,
    }

    public enum HWInfoType
    {
        IonMemory_af_and_NMemory_Sufficient_Check_Spec,
    }

    /// <summary>
    /// Path is nested in a static class, so it is written HWCategory.Path.FixedDisposal.
    /// </summary>
    public static class HWCategory
    {
        public enum Path
        {
            FixedDisposal,
        }
    }

    public enum FileDataSizeVer
    {
        Ver0,
    }

    public enum ESDFSwitchEnableFlag
    {
        SD_CARD_ACCESS_PROHIBIT,
    }

    public enum EMemoryCardUseIndex
    {
        PROGRAMMEMORY_UNSUPPORT,
    }

    public enum DataOperationProcess
    {
        CommentWrite,
    }

    public enum D_MODE
    {
        DOCUMENTREAD,
    }

    public enum CONST_NUM
    {
        PLCDATA_MOS,
    }

    // The read/write tree grid's columns: the file name is the tree column (1), after the image.
    public enum GridColumn
    {
        /// <summary>
        /// From FileName at 1 the rest count on: WriteTarget 2, VerifyTarget 3, FormatVerifyTarget
        /// 4; value 0 has no name.
        /// </summary>
        FileName = 1,
        WriteTarget,
        VerifyTarget,
        FormatVerifyTarget,
    }

    public enum ReturnCode
    {
        Error_OK,
        Error_PC_FAILED,
    }

    /// <summary>
    /// NORMAL_COMPLETION is 0 and the two memory card checks are 1 and 2.
    /// </summary>
    public enum Result
    {
        NORMAL_COMPLETION,
        ERR_GX_MEMCARD_CHECK_LOCK,
        ERR_GX_MEMCARD_CHECK_INS,
    }

    /// <summary>
    /// RET_NORMAL is the only member and is 0.
    /// </summary>
    public enum ErrorCode
    {
        RET_NORMAL,
    }
}

namespace Mileria.GXW3.Utility.Managed.Online.CommunicationOptimize
{
    /// <summary>
    /// These two enums live in the utility namespace, so code in the dialog namespace reaches them
    /// through that namespace; each has one member at 0.
    /// </summary>
    public enum eDNaviFunctionId
    {
        Communication_optimize,
    }

    public enum eDNaviFunctionGroupId
    {
        PC,
    }
}
