namespace Mileria.GXW3.Dialog.Online.OnlineOperation.PLCProgress.Managed
{
    /// <summary>tree item kind</summary>
    public enum TreeItemKind
    {
        // project folder
        ProjectFolder = 0,
        // cpu memory
        CPUMemory,
        // sd memory
        SDMemory,
        // program all folder
        PrgAllFolder,
        // program folder
        ProgramFolder,
        // program
        Program,
        // parameter folder
        ParamFolder,
        // parameter
        SystemParameter,
        // cpu parameter
        CPUParameter,
        // unitparameter
        UnitParameter,
        // unit data
	    UnitData,
	    // memory card parameter
	    MemoryCardParameter,
        // g label folder
	    GlobalLabelFolder,
	    // G label
	    GlobalLabel,
	    // program function folder
	    ProgramFunctionFolder,
	    // FB/FUN folder
	    FBFUNFolder,
        //FB
        Fb,
	    // device memory folder
	    DeviceMemoryFolder,
	    // device memory
	    DeviceMemory,
	    // device initial value folder
	    DeviceInitFolder,
	    // device initial value
	    DeviceInit,
	    // G DeviceTag Comment
	    GlobalDeviceComment,
	    // DeviceTag Comment
	    DeviceComment,
	    // L DeviceTag Comment
	    LocalDeviceComment,
	    // RemotePassword
	    RemotePassword,
	    // G Label initial value folder
	    GlobalLabelInitFolder,
	    // G Label initial value
	    GlobalLabelInit,
	    // L Label initial value folder
	    LocalLabelInitFolder,
	    // L Label initial value
	    LocalLabelInit,
	    // source info
	    SourceInfo,
	    // call tree info
	    CallTreeInfo,
	    // user data folder
	    UserDataFolder,
	    // user data
	    UserData,
	    // file regstor folder
	    FileRegstorFolder,
	    // file regstor
	    FileRegstor,
        // g label allocation
        GlobalLabelAllocation,
        //fun
        Fun,
        //sm
        SimpleMotion,
        // unitdataq
	    UnitDataQ,
	    // safetysystemparam
	    SafetySystemParameter,
	    // safetycpuparam
	    SafetyCpuParameter,
	    // safetyunitparam
	    SafetyUnitParameter,
	    // safety gProgram label folder
	    SafetyGlobalLabelfolder,
	    // safety g Program label
	    SafetyGlobalLabel,
	    // safety g Program label allocation
	    SafetyGlobalLabelAllocation,
		// safety gLabel folder
		SafetyCommonGlobalLabelfolder,
		// safety g Label label
		SafetyCommonGlobalLabel,
		// safety g Label label allocation
		SafetyCommonGlobalLabelAllocation,
		//safety program
		SafetyProgram,
	    // safety fb file
	    SafetyFbFile,
	    // safety fun file
	    SafetyFunFile,

        // event history
        EventHistory,

        // memory card
	    MemCardFolder,

        // simple motion
        SimpleMotionEx,

        // TAGFB
        TagFbFileRegstor,

        // ProfiNet
        ProfiNet,

        // unit data folder
        UnitDataFolder,

        // extended file regstor folder
        ExFileRegisterFolder,
        // extended file regstor
        ExFileRegister,
        // profibus
        PROFIBUS,
        // cc_iLinkIE
        CCIENexusSetingFolder,
        //Slave unit paremter
        SlaveUnitParameter,

        //MotionUnit
        MotionUnit,

        //L positioning unit paremter
        LPositioningUnitData,

        //L serial commu unit paremter
        LSrialCommuUnitData,

        //Safety Slave unit parameter
        SafetySlaveUnitParameter,

        // Recording Setting folder
        RecordingSetingFolder,
        // Recording Setting
        RecordingSeting,
        // FXOPC_UA
        FXOPCUA,

        // Came Reco unit paremter
        CameRecoUnitData,

        // TSN+
        TSNPlusUnitData,

        //Motion Setting folder
        MotionSettingFolder,
        //Calculation profile
        CalculationProfile,

        //MaxSize
        MaxSize
    }
}
