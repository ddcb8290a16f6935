/*
 * Declares plain integer constants and one record type for offline memory capacity work. These
 * cover index enums for data columns, favorites and memory areas; selectors for display unit,
 * operation mode and tab; error and result codes; and tree column and item kinds. Most index enums
 * number their members from zero without gaps and end with a MaxSize or MaxCount member equal to
 * the count of entries before it, so it can bound loops or size arrays. Mode, TreeItemKind and
 * tabMode add further members after that bound or marker, so those members fall outside the
 * counted range. Nothing here holds state or runs logic.
 */
namespace Mileria.GXW3.Dialog.Offline.OfflineOperation.MemoryCapacity.Managed
{
    /// <summary>
    /// データのインデックス
    /// </summary>
    internal enum DataIndex
    {
        name = 0,
        DispCheck = 1,
        FavoriteCheck = 2,
        /// <summary>
        /// MaxSize is 3, the count of name, DispCheck and FavoriteCheck, so an index i is valid
        /// while i &lt; MaxSize.
        /// </summary>
        MaxSize = 3,
    }

    /// <summary>
    /// 表示単位の設定
    /// </summary>
    public enum DispSetting
    {
        /// <summary>
        /// Byte is 0, so a DispSetting field that is never assigned reads as Byte.
        /// </summary>
        Byte = 0,
        Step = 1,
        Percent = 2,
    }

    /// <summary>
    /// お気に入りのインデックス
    /// </summary>
    internal enum FavoriteIndex
    {
        Param = 0,
        SlaveUnitParameter = 1,
        MotionSetting = 2,
        RecordingSetting = 3,
        GrobalLabel = 4,
        GlobalLabelInit = 5,
        LocalLabelInit = 6,
        prg = 7,
        Fun = 8,
        DevMem = 9,
        FileRegstor = 10,
        ExFileRegster = 11,
        DevInit = 12,
        GrobalCome = 13,
        LocalCome = 14,
        /// <summary>
        /// MaxSize is 15, one past LocalCome at 14. A new favorite must go before it, and MaxSize
        /// must be raised, to keep the count right.
        /// </summary>
        MaxSize = 15,
    }

    /// <summary>
    /// メモリーのインデックス
    /// </summary>
    internal enum MemoryIndex
    {
        ProgramMemory = 0,
        tmp = 1,
        SDMemoryCard = 2,
        DeviceMemory = 3,
        DataMemory = 4,
        DeviceMemoryLoc = 5,
        SafetyDeviceMemoryLoc = 6,
        /// <summary>
        /// MaxCount is 7 and counts ProgramMemory through SafetyDeviceMemoryLoc, which hold the
        /// values 0 to 6.
        /// </summary>
        MaxCount = 7,
    }

    /// <summary>
    /// メモリー詳細のインデックス
    /// </summary>
    internal enum MemoryIndexDtl
    {
        Program_DATA = 0,
        Source_DATA = 1,
        Parameter_DATA = 2,
        Comment_DATA = 3,
        Program_SD = 4,
        Source_SD = 5,
        Parameter_SD = 6,
        Comment_SD = 7,
        Program_MEMORY = 8,
        /// <summary>
        /// Label_MEMORY is 9 here but 0 in MemoryIndexDtlEX, so values of the two enums index
        /// different ranges and must not be mixed.
        /// </summary>
        Label_MEMORY = 9,
        LatchLabel_MEMORY = 10,
        MaxCount = 11,
    }

    /// <summary>
    /// メモリー詳細 (拡張) のインデックス
    /// </summary>
    internal enum MemoryIndexDtlEX
    {
        Label_MEMORY = 0,
        LatchLabel_MEMORY = 1,
        SafetyLabel_MEMORY = 2,
        SafetyCommonLabel_MEMORY = 3,
        ProgramCache_MEMORY = 4,
        /// <summary>
        /// MaxCount is 5 and counts Label_MEMORY through ProgramCache_MEMORY, which hold the values
        /// 0 to 4.
        /// </summary>
        MaxCount = 5,
    }

    /// <summary>
    /// 操作モード
    /// </summary>
    public enum Mode
    {
        Write = 0,
        Read = 1,
        Verify = 2,
        Delete = 3,
        MemoryCalc = 4,
        UserDataWrite = 5,
        UserDataRead = 6,
        UserDataDelete = 7,
        NewRead = 8,
        MemCardWrite = 9,
        MemCardRead = 10,
        DevMemRangeWrite = 11,
        DevMemRangeRead = 12,
        /// <summary>
        /// MaxCount is 13 and counts only Write through DevMemRangeRead. The members after it fall
        /// outside that count, while ModeMax at 19 covers every value from 0 to 18.
        /// </summary>
        MaxCount = 13,
        // Modes the dialog names that the list above lacks (values follow on; ModeMax sizes the tab page array).
        LabelAllWrite = 14,
        BootedProgram = 15,
        Reread = 16,
        ModeSafetyWrite = 17,
        ExecTempFile = 18,
        ModeMax = 19,
    }

    /// <summary>
    /// PLC 操作のエラーコード
    /// </summary>
    public enum PLCOpeErrorCode
    {
        /// <summary>
        /// The five codes run consecutively from 285212672 to 285212676 and overlap no PLCOpeResult
        /// value, since those run from 0 to 22.
        /// </summary>
        ERROR_NOT_UNITLABEL = 285212672,
        ERROR_NOTFOUND_LABEL = 285212673,
        ERROR_NOTCOMPILED_LABEL = 285212674,
        ERROR_OVER_UNIT_COUNT = 285212675,
        ERROR_USER_CANCEL = 285212676,
    }

    /// <summary>
    /// PLC 操作の結果
    /// </summary>
    public enum PLCOpeResult
    {
        /// <summary>
        /// Success is 0, so default(PLCOpeResult), or a result field never assigned, reads as
        /// success rather than failure.
        /// </summary>
        PcOpe_Success = 0,
        PcOpe_Fail = 1,
        PcOpe_Cancel = 2,
        PcOpe_NoWriteTarget = 3,
        PcOpe_NoReadTarget = 4,
        PcOpe_NoDeleteTarget = 5,
        PcOpe_NoMessage = 6,
        PcOpe_FailNonStop = 7,
        PcOpe_Continue = 8,
        PcOpe_FailReadCallTree = 9,
        PcOpe_FailSecurity = 10,
        PcOpe_FailWriteProtect = 11,
        PcOpe_FailSDNoSet = 12,
        PcOpe_Reset = 13,
        PcOpe_DeviceCommentSizeOver = 14,
        PcOpe_ParameterNotEnough = 15,
        PcOpe_CPUAndSDMemoryBothChecked = 16,
        PcOpe_Higher_Ver_Error = 17,
        PcOpe_NoFile = 18,
        PcOpe_DriveNoSelect = 19,
        PcOpe_CPUTypeError = 20,
        PcOpe_NoSupportFile = 21,
        PcOpe_PathLengthOver = 22,
    }

    /// <summary>
    /// 実行中プログラムの情報
    /// </summary>
    public struct RunItemData
    {
        /// <summary>
        /// As a struct, a default RunItemData has a null FileName and zero RunStep and DriveNo.
        /// Assignment copies all three fields by value.
        /// </summary>
        public string FileName;
        public int RunStep;
        public ulong DriveNo;
    }

    /// <summary>
    /// ツリーの列のインデックス
    /// </summary>
    public enum TreeColumnIndex
    {
        /// <summary>
        /// Numbering starts at 1, so column index 0 has no member here.
        /// </summary>
        Tree = 1,
        Cpu = 2,
        Sd = 3,
        Intelli = 4,
        Detail = 5,
        Caption = 6,
        LastUpdate = 7,
        Size = 8,
    }

    /// <summary>
    /// ツリー項目の種別
    /// </summary>
    public enum TreeItemKind
    {
        ProjectFolder = 0,
        CPUMemory = 1,
        SDMemory = 2,
        PrgAllFolder = 3,
        ProgramFolder = 4,
        Program = 5,
        ParamFolder = 6,
        SystemParameter = 7,
        CPUParameter = 8,
        UnitParameter = 9,
        UnitData = 10,
        MemoryCardParameter = 11,
        GlobalLabelFolder = 12,
        GlobalLabel = 13,
        ProgramFunctionFolder = 14,
        FBFUNFolder = 15,
        Fb = 16,
        DeviceMemoryFolder = 17,
        DeviceMemory = 18,
        DeviceInitFolder = 19,
        DeviceInit = 20,
        GlobalDeviceComment = 21,
        DeviceComment = 22,
        LocalDeviceComment = 23,
        RemotePassword = 24,
        GlobalLabelInitFolder = 25,
        GlobalLabelInit = 26,
        LocalLabelInitFolder = 27,
        LocalLabelInit = 28,
        SourceInfo = 29,
        CallTreeInfo = 30,
        UserDataFolder = 31,
        UserData = 32,
        FileRegstorFolder = 33,
        FileRegstor = 34,
        GlobalLabelAllocation = 35,
        Fun = 36,
        SimpleMotion = 37,
        UnitDataQ = 38,
        SafetySystemParameter = 39,
        SafetyCpuParameter = 40,
        SafetyUnitParameter = 41,
        SafetyGlobalLabelFolder = 42,
        SafetyGlobalLabel = 43,
        SafetyGlobalLabelAllocation = 44,
        SafetyCommonGlobalLabelFolder = 45,
        SafetyCommonGlobalLabel = 46,
        SafetyCommonGlobalLabelAllocation = 47,
        SafetyProgram = 48,
        SafetyFbFile = 49,
        SafetyFunFile = 50,
        EventHistory = 51,
        MemCardFolder = 52,
        SimpleMotionEx = 53,
        TagFbFileRegstor = 54,
        ProfiNet = 55,
        UnitDataFolder = 56,
        ExFileRegisterFolder = 57,
        ExFileRegister = 58,
        ProfiBus = 59,
        CCIENexusSetingFolder = 60,
        SlaveUnitParameter = 61,
        MotionUnit = 62,
        LPositioningUnitData = 63,
        LSrialCommuUnitData = 64,
        SafetySlaveUnitParameter = 65,
        RecordingSettingFolder = 66,
        RecordingSetting = 67,
        FXOPCUA = 68,
        CameRecoUnitData = 69,
        TSNPlusUnitData = 70,
        MotionSettingFolder = 71,
        CalculationProfile = 72,
        /// <summary>
        /// MaxSize is 73 and counts ProjectFolder through CalculationProfile, which hold 0 to 72.
        /// SlaveUnitParameterFolder at 74 lies beyond it, so an array sized by MaxSize has no slot
        /// for that value.
        /// </summary>
        MaxSize = 73,
        // The slave unit parameter folder node the tree shows (its image index).
        SlaveUnitParameterFolder = 74,
    }

    /// <summary>
    /// タブのモード
    /// </summary>
    public enum tabMode
    {
        Write = 0,
        Read = 1,
        Verify = 2,
        Delete = 3,
        UserWrite = 4,
        UserRead = 5,
        UserDelete = 6,
        MemCardWrite = 7,
        MemCardRead = 8,
        /// <summary>
        /// Undefined is 9 and follows the nine tab modes 0 to 8. M2G_1 and Engineering come after
        /// it, so a test of value &lt; Undefined leaves them out.
        /// </summary>
        Undefined = 9,
        // Tab modes the capacity calculation names that the list above lacks.
        M2G_1 = 10,
        Engineering = 11,
    }
}
