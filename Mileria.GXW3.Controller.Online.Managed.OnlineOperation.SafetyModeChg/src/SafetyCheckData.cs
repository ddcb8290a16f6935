using System.Collections.Generic;

// The safety data check's records, as the safety mode change controller hands them to the safety
// data check dialog (292), which reads the members named here (not in the first commit). They are
// values: the dialog copies a record and changes the copy.
namespace Mileria.GXW3.Controller.Online.Managed.OnlineOperation.SafetyModeChg
{
    /// <summary>One safety file as one side (the CPU, the project now, the project at the last safety mode) holds it.</summary>
    public struct ST_SAFETYDATA_INFO
    {
        public bool bExistData;
        /// <summary>True when it matches the CPU's file.</summary>
        public bool bResultChk;
        public string szFileCRC;
        public int iFileID;
        public string szWriteUser;
        public string szWriteDate;
        public string szSafetyChangeUser;
        public string szSafetyChangeDate;
    }

    /// <summary>One row of the check's tree: a safety file (SAVE_PROGRAM kind) and its three sides.</summary>
    public struct ST_SAFETYCHK_MAINDATA_INFO
    {
        public string szItemName;
        public int iFileType;
        public int iFolderType;
        public bool bEditing;
        public ST_SAFETYDATA_INFO stCpuInfo;
        public ST_SAFETYDATA_INFO stNowPrjInfo;
        public ST_SAFETYDATA_INFO stSafetyPrjInfo;
    }

    /// <summary>One write of a safety file.</summary>
    public struct ST_DETAILHISTORY_DATA
    {
        public int iFileID;
        public string szFileCRC;
        public string szWriteUser;
        public string szWriteDate;
        /// <summary>The comparison with the CPU's write: "0" equal, "1" to "5" the kind of difference.</summary>
        public string szCompRslt;
    }

    /// <summary>A safety file's write history in the CPU and in the project.</summary>
    public struct ST_DETAILHISTORY_INFO
    {
        public string szItemName;
        public List<ST_DETAILHISTORY_DATA> stCPUHistoryList;
        public List<ST_DETAILHISTORY_DATA> stPRJHistoryList;
    }

    /// <summary>One change to safety mode.</summary>
    public struct ST_SAFETYMODEHISTORY_DATA
    {
        public string szVersion;
        public string szSafetyChangeUser;
        public string szSafetyChangeDate;
    }

    /// <summary>The safety mode changes the CPU and the project recorded.</summary>
    public struct ST_SAFETYMODEHISTORY_INFO
    {
        public string szItemName;
        public List<ST_SAFETYMODEHISTORY_DATA> stCPUHistoryList;
        public List<ST_SAFETYMODEHISTORY_DATA> stPRJHistoryList;
    }

    /// <summary>The kinds of safety file the check lists.</summary>
    public enum SAVE_PROGRAM
    {
        SAVE_PROGRAM_NONE = 0,
        SAVE_PROGRAM_CPU,
        SAVE_PROGRAM_SAFETY_SYSTEM,
        SAVE_PROGRAM_UNIT,
        SAVE_PROGRAM_UNIT_SFB,
        SAVE_PROGRAM_PROJECT,
        SAVE_PROGRAM_SFB,
        SAVE_PROGRAM_SUBROUTINE_FB,
    }

    /// <summary>The CPU's operating mode as GetSafetyMode reports it.</summary>
    public enum ONLINE_SAFETY_MODE
    {
        ONLINE_SAFE_MODE = 0,
        ONLINE_DEBUG_MODE = 1,
        ONLINE_PM_NONE = 2,
    }

    /// <summary>Return codes of the controller's calls.</summary>
    public enum SafetyModeChangeResult : uint
    {
        SUCCESS = 0,
        USER_AUTHENTICATION_CANCELED = 7,
        /// <summary>The connected CPU is no safety CPU, so it has no safety mode to change (the binary watch passes it over silently).</summary>
        CTRL_ERROR_ID_NOT_SAF = 8,
    }
}
