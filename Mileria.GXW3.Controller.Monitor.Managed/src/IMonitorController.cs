namespace Mileria.GXW3.Controller.Monitor.Managed
{
    using Mileria.GXW3.Controller.Action.Managed;
    using Mileria.GXW3.Controller.Online.Managed.OnlineOperation.CommonOperation;
    using Mileria.GXW3.ServiceBus.Managed;
    using System.Collections.Generic;
    using Mileria.GXW3.AppEnvironment.Managed;

    /// <summary>
    /// Modify value device type for Monitor
    /// </summary>
    public class ModifyValueDeviceType
    {
        /// <summary>
        /// Device type unknown
        /// </summary>
        public const int DeviceTypeUnknown = 0;
        /// <summary>
        /// device type timer counter contact
        /// </summary>
        public const int DeviceTypeTimerCounterContact = 1;
        /// <summary>
        /// device type timer counter coil
        /// </summary>
        public const int DeviceTypeTimerCounterCoil = 2;
        /// <summary>
        /// device type timer counter value
        /// </summary>
        public const int DeviceTypeTimerCounterValue = 3;
    }

    /// <summary>
    /// IMonitorController Interface
    /// </summary>
    public interface IMonitorController : IService, IVersionable
    {
        /// <summary>
        /// to start work window.
        /// </summary>
        /// <param name="elementIdList">element Id</param>
        /// <returns>whether to success in starting work window</returns>
        bool StartWorkWindow(HashSet<ulong> elementIdList);
        /// <summary>
        /// to start Monitor
        /// </summary>
        /// <param name="szMonitorType">Monitor type</param>
        /// <returns>whether to success in starting Monitor</returns>
        bool Start(string szMonitorType);
        /// <summary>
        /// to start all Monitor
        /// </summary>
        /// <param name="elementIdList">Monitor element Id</param>
        /// <returns>whether to success in starting all Monitor</returns>
        bool StartAll(HashSet<ulong> elementIdList);
        /// <summary>
        /// to stop work window.
        /// </summary>
        /// <param name="elementIdList">element Id</param>
        /// <returns>whether to success in stopping work window</returns>
        bool StopWorkWindow(HashSet<ulong> elementIdList);
        /// <summary>
        /// to stop Monitor
        /// </summary>
        /// <param name="szMonitorType">monitor type</param>
        /// <returns>whether to success in stopping Monitor</returns>
        bool Stop(string szMonitorType);
        /// <summary>
        /// to stop all Monitor
        /// </summary>
        /// <returns>whether to success in stopping all Monitor</returns>
        bool StopAll();
        /// <summary>
        /// to check whether to monitor of the monitor type.
        /// </summary>
        /// <param name="szMonitorType">Monitor type</param>
        /// <param name="elementId">element Id</param>
        /// <returns>whether it is the monitor.</returns>
        bool IsMonitor(string szMonitorType, ulong elementId);
        /// <summary>
        /// to get the monitor window.
        /// </summary>
        /// <param name="elementIdList">Monitor element Id</param>
        /// <returns>whether to success in getting monitor window</returns>
        bool GetMonitorWindow(ref HashSet<ulong> elementIdList);
        /// <summary>
        /// to set FB instance.
        /// </summary>
        /// <param name="elementId">element Id</param>
        /// <param name="szFbInstance">FB instance</param>
        /// <param name="fbElementId">fb element Id</param>
        /// <returns>whether to success in setting FB instance</returns>
        bool SetFbInstance(ulong elementId,string szFbInstance,ulong fbElementId);
        /// <summary>
        /// to get the FB instance.
        /// </summary>
        /// <param name="elementId">element Id</param>
        /// <param name="szFbInstance">FB instance</param>
        /// <returns>whether to success in getting FB instance</returns>
        bool GetFbInstance(ulong elementId, ref string szFbInstance);
        /// <summary>
        /// to get the FB instance and fb element Id.
        /// </summary>
        /// <param name="elementId">element Id</param>
        /// <param name="szFbInstance">FB instance</param>
        /// <param name="fbElementId">fb element Id</param>
        /// <returns>whether to success in getting FB instance</returns>
        bool GetFbInstance(ulong elementId, ref string szFbInstance, ref ulong fbElementId);
        /// <summary>
        /// to set the prg file for the specified prg monitor.
        /// </summary>
        /// <param name="szPrgFile">prg file name.</param>
        /// <returns>whether to success in setting the prg file for the specified prg monitor.</returns>
        bool SetPrgFileForSpecifiedPrgMon(string szPrgFile);
        /// <summary>
        /// to get the prg file for the specified prg monitor.
        /// </summary>
        /// <param name="szPrgFile">prg file name.</param>
        /// <returns>whether to success in getting the prg file for the specified prg monitor.</returns>
        bool GetPrgFileForSpecifiedPrgMon(ref string szPrgFile);
        /// <summary>
        /// to set whether to show the specified prg monitor message.
        /// </summary>
        /// <param name="bShowSpecifiedPrgMontiorMsg">Whether to show the Specified Prg Montior message.</param>
        void SetShowSpecifiedPrgMontiorMsg(bool bShowSpecifiedPrgMontiorMsg);
        /// <summary>
        /// to get the id of the specified prg monitor.
        /// </summary>
        /// <returns>the id of the specified prg monitor.</returns>
        ushort GetProgramIdForPrgMonitor();
        /// <summary>
        /// to set program not specified.
        /// </summary>
        /// <returns>whether to success in setting program not specified.</returns>
        bool SetProgramNotSpecified();
        /// <summary>
        /// to modify value for Monitor.
        /// </summary>
        /// <param name="stInfo">modify value information</param>
        /// <returns>whether to success in modifying value</returns>
        bool ModifyValue(ST_AUTO_REGIST_INFO stInfo);
        /// <summary>
        /// to modify value for Monitor.
        /// </summary>
        /// <param name="stInfo">modify value information</param>
        /// <param name="deviceType">device type</param>
        /// <returns>whether to success in modifying value</returns>
        bool ModifyValue(ST_AUTO_REGIST_INFO stInfo,int deviceType);
        /// <summary>
        /// to modify value for Monitor.
        /// </summary>
        /// <param name="stInfo">modify value information</param>
        /// <param name="deviceType">device type</param>
        /// <param name="uiValue">device value</param>
        /// <returns>whether to success in modifying value</returns>
        bool ModifyValue(ST_AUTO_REGIST_INFO stInfo, int deviceType, uint uiValue);
        /// <summary>
        /// to modify value for Monitor.
        /// </summary>
        /// <param name="stInfoList">modify value information list</param>
        /// <param name="deviceType">device type</param>
        /// <returns>whether to success in modifying value</returns>
        bool ModifyValue(List<ST_AUTO_REGIST_INFO> stInfoList,int deviceType);

        /// <summary>
        /// to get FB instance list.
        /// </summary>
        /// <param name="elementId">element Id</param>
        /// <param name="fbInstanceList">fb instance list</param>
        /// <param name="fbElementId">FB element Id</param>
        /// <returns>whether to success in getting FB instance list</returns>
        bool GetFbInstanceList(ulong elementId, ref List<string> fbInstanceList, ref ulong fbElementId);

        /// <summary>
        /// to request setting device values.
        /// </summary>
        /// <param name="lFunctionId">function Id</param>
        /// <param name="lSubFunctionId">SubFunction Id</param>
        /// <param name="ulBitLength">bit length</param>
        /// <param name="ulWordLength">word length</param>
        /// <param name="ulDwordLength">double word length</param>
        /// <param name="ulQwordLength">Ext2 bit length</param>
        /// <param name="lpszBitDevice">bit device</param>
        /// <param name="lpszWordDevice">word device</param>
        /// <param name="lpszDwordDevice">double word device</param>
        /// <param name="lpszQwordDevice">Ext2 bit device</param>
        /// <returns>whether to success in requesting setting device values.</returns>
        bool MMRandomDeviceStart(
            int    lFunctionId,
            int    lSubFunctionId,
            uint   ulBitLength,
            uint   ulWordLength,
            uint   ulDwordLength,
            uint   ulQwordLength,
            string lpszBitDevice,
            string lpszWordDevice,
            string lpszDwordDevice,
            string lpszQwordDevice);

        /// <summary>
        /// to request setting device values.
        /// </summary>
        /// <param name="lFunctionId">function Id</param>
        /// <param name="lSubFunctionId">SubFunction Id</param>
        /// <param name="listBitDevice">bit device list</param>
        /// <param name="listWordDevice">word device list</param>
        /// <param name="listDwordDevice">double word device list</param>
        /// <param name="listQwordDevice">Ext2 bit device list</param>
        /// <returns>whether to success in requesting setting device values.</returns>
        bool MMRandomDeviceStart(
            int lFunctionId,
            int lSubFunctionId,
            List<string> listBitDevice,
            List<string> listWordDevice,
            List<string> listDwordDevice,
            List<string> listQwordDevice);

        /// <summary>
        /// to get setting device value after CPU returns.
        /// </summary>
        /// <param name="lFunctionId">function Id</param>
        /// <param name="lSubFunctionId">SubFunction Id</param>
        /// <param name="ulBitLength">bit length</param>
        /// <param name="ulWordLength">word length</param>
        /// <param name="ulDwordLength">double word length</param>
        /// <param name="ulQwordLength">Ext2 bit length</param>
        /// <param name="usBitValue">bit values</param>
        /// <param name="usWordValue">word values</param>
        /// <param name="ulDwordValue">double word values</param>
        /// <param name="ullQwordValue">Ext2 bit values</param>
        /// <returns>whether to success in getting setting device value after CPU returns.</returns>
        bool MMRandomDeviceGetValue(
            int lFunctionId,
            int lSubFunctionId,
            ref uint ulBitLength,
            ref uint ulWordLength,
            ref uint ulDwordLength,
            ref uint ulQwordLength,
            ref ushort[] usBitValue,
            ref ushort[] usWordValue,
            ref uint[] ulDwordValue,
            ref ulong[] ullQwordValue);

        /// <summary>
        /// to request to stop setting the device value which was sent before.
        /// </summary>
        /// <param name="lFunctionId">function Id</param>
        /// <param name="lSubFunctionId">SubFunction Id</param>
        /// <returns>whether to success to stop setting the device value which was sent before.</returns>
        bool MMRandomDeviceStop(int lFunctionId, int lSubFunctionId);
        /// <summary>
        /// to request to acquire error code including navigation error code from the CPU after the CPU returned response.
        /// </summary>
        /// <param name="lFunctionId">function Id</param>
        /// <param name="lSubFunctionId">SubFunction Id</param>
        /// <param name="lpulErrorCode">error code</param>
        /// <returns>whether to success in getting error code.</returns>
        bool MMRandomDeviceGetErrorCode(int lFunctionId, int lSubFunctionId, ref uint lpulErrorCode);
        /// <summary>
        /// to request to acquire new function Id.
        /// </summary>
        /// <param name="lFunctionId">function Id</param>
        /// <param name="lSubFunctionId">SubFunction Id</param>
        /// <returns>whether to success in rquesting to acquire new function Id.</returns>
        bool MMRandomDeviceGetNewFunctionId(ref int lFunctionId, ref int lSubFunctionId);
        /// <summary>
        /// to request to show a navigation error message box by using the acquired navigation error code.
        /// </summary>
        /// <param name="lFunctionId">function Id</param>
        /// <param name="lSubFunctionId">SubFunction Id</param>
        /// <returns>whether to success in requesting to show a Navigation error message box
        /// by using the acquired navigation error code.</returns>
        bool MMRandomDeviceShowNaviErrorMessage(int lFunctionId, int lSubFunctionId);
        /// <summary>
        /// Takes the modify-value setting as a plain int and returns nothing, so unlike the
        /// ModifyValue overloads the caller gets no success flag back from this call.
        /// </summary>
        void SetModifyValueLog(int lModifyValue);

        /// <summary>
        /// to SFC active block information from CPU.
        /// </summary>
        /// <param name="szPrgName">
        /// SFC Program Name
        /// </param>
        /// <param name="lstBlockActInfo">
        /// The list of block active infomation
        /// </param>
        /// <returns>
        /// If sucess, return true;
        /// </returns>
        bool GetSfcActiveBlock(
            string szPrgName,
            ref List<ST_BLOCK_ACTIVE_INFO_MNG> lstBlockActInfo);

        /// <summary>
        /// to SFC active step information from CPU.
        /// </summary>
        /// <param name="szPrgName">
        /// SFC Program Name
        /// </param>
        /// <param name="lstStepActInfo">
        /// The list of step active infomation
        /// </param>
        /// <returns>
        /// If sucess, return true;
        /// </returns>
        bool GetSfcActiveStep(
            string szPrgName,
            ushort usBlockNo,
            ref List<ST_STEP_ACTIVE_INFO_MNG> lstStepActInfo);

        /// <summary>
        /// to set SFC operation open.
        /// </summary>
        /// <param name="elementId">element Id</param>
        /// <returns>whether to success in setting SFC operation open.</returns>
        bool SetSFCOperationOpen(ulong elementId);

        /// <summary>
        /// to set SFC operation close.
        /// </summary>
        /// <param name="elementId">element Id</param>
        /// <returns>whether to success in setting SFC operation close.</returns>
        bool SetSFCOperationClose(ulong elementId);

        /// <summary>
        /// One bool covers the whole list, so a false result does not say which entry failed. The
        /// contract does not say what an empty list does; each implementation decides that.
        /// </summary>
        bool ModifyStepActivity(List<ST_MODIFY_STEP_ACTIVITY_MNG> stInfoValueList);

        /// <summary>
        /// to check whether is or not the auto scroll monitor.
        /// </summary>
        /// <param name="elementId">element Id</param>
        /// <returns>whether is or not the auto scroll monitor.</returns>
        bool IsAutoScroll(ulong elementId);

        /// <summary>
        /// to set auto scroll.
        /// </summary>
        /// <param name="bAutoScroll">whther to use auto scroll.</param>
        void SetAutoScroll(bool bAutoScroll);

        /// <summary>
        /// to check whether to start auto scroll monitor.
        /// </summary>
        /// <returns>whether to start auto scroll monitor.</returns>
        bool CheckAutoScrollStart();

        /// <summary>
        /// to get condition device test result.
        /// </summary>
        /// <param name="lpdwCRC">crc value</param>
        /// <param name="stInfo">condition device test result</param>
        /// <param name="bNeedUpdate">whether to need update</param>
        /// <param name="lpdwErrorCode">error code</param>
        /// <returns>whether to success in getting condition device test result</returns>
        bool GetConditionedDeviceTest2ForMonitor(
            ref uint lpdwCRC,
            out List<ST_CONDDEVICETEST_INFO_MNG> stInfo,
            out bool bNeedUpdate,
            out uint lpdwErrorCode);

        /// <summary>
        /// to Get Activated Step For Monitor.
        /// </summary>
        /// <param name="stInfo">Activated Step infomation</param>
        /// <param name="dwProgramNo">program no</param>
        /// <param name="bSupport">whether to support</param>
        /// <param name="dwErrorCode">error code</param>
        /// <returns>whether to success in getting Activated Step For Monitor</returns>
        bool GetActivatedStepForMonitor(
            out Dictionary<int, byte[]> stInfo,
            out uint dwProgramNo,
            out bool bSupport,
            out uint dwErrorCode);

        /// <summary>
        /// to check whether to auto start a open window.
        /// </summary>
        /// <param name="elementId">element Id</param>
        /// <returns>whether to start a open window</returns>
        bool CanAutoScrollOpenBlock(ulong elementId);

        /// <summary>
        /// to change Bit Label value
        /// </summary>
        /// <param name="stInfo">label information</param>
        /// <param name="bValue">true/false</param>
        /// <returns>whether to success in changing Bit Label value</returns>
        bool ChangeBitLabelValue(ChangeBitLabelInfo stInfo, bool bValue);

        /// <summary>
        /// to Check Stop Monitor At RunWrite
        /// </summary>
        /// <param name="elementId">element Id</param>
        /// <returns>whether to success in stopping Monitor At RunWrite</returns>
        bool IsStopMonitorAtRunWrite(ulong elementId);

        /// <summary>
        /// to erase stop monitor
        /// </summary>
        /// <param name="elementIdList">element Id list</param>
        void EraseStopMonitorAtRunWrite(HashSet<ulong> elementIdList);

        /// <summary>
        /// Get Activated Steps state
        /// </summary>
        /// <returns>Activated Steps state</returns>
        bool IsActivatedSteps();

        /// <summary>
        /// Set Activated Steps state
        /// </summary>
        /// <param name="bValue">Activated Steps state ture/false</param>
        void SetActivatedSteps(bool bValue);

        /// <summary>
        /// Get whether supports byte unit with label.
        /// </summary>
        /// <returns>whether supports</returns>
        bool GetCpuSupportSetDeviceWithLabelName();

        /// <summary>
        /// to request setting device values ex.
        /// </summary>
        /// <param name="lFunctionId">function Id</param>
        /// <param name="lSubFunctionId">SubFunction Id</param>
        /// <param name="listBitDeviceLabel">bit device label list</param>
        /// <param name="listWordDeviceLabel">word device label list</param>
        /// <param name="listDWordDeviceLabel">double word device label list</param>
        /// <param name="listQWordDeviceLabel">Ext2 bit device label list</param>
        /// <returns>whether to success in requesting setting device values ex.</returns>
        bool MMRandomDeviceStartEX(
            int lFunctionId,
            int lSubFunctionId,
            ref List<STDYNAMIC_LABEL_INFOEX> listBitDeviceLabel,
            ref List<STDYNAMIC_LABEL_INFOEX> listWordDeviceLabel,
            ref List<STDYNAMIC_LABEL_INFOEX> listDWordDeviceLabel,
            ref List<STDYNAMIC_LABEL_INFOEX> listQWordDeviceLabel);

        /// <summary>
        /// to get setting device value after CPU returns ex.
        /// </summary>
        /// <param name="lFunctionId">function Id</param>
        /// <param name="lSubFunctionId">SubFunction Id</param>
        /// <param name="ulBitLength">bit length</param>
        /// <param name="ulWordLength">word length</param>
        /// <param name="ulDwordLength">double word length</param>
        /// <param name="ulQwordLength">Ext2 bit length</param>
        /// <param name="usBitValue">bit values</param>
        /// <param name="usWordValue">word values</param>
        /// <param name="ulDwordValue">double word values</param>
        /// <param name="ullQwordValue">Ext2 bit values</param>
        /// <returns>whether to success in getting setting device value after CPU returns ex.</returns>
        bool MMRandomDeviceGetValueEX(
            int lFunctionId,
            int lSubFunctionId,
            ref uint ulBitLength,
            ref uint ulWordLength,
            ref uint ulDwordLength,
            ref uint ulQwordLength,
            ref ushort[] usBitValue,
            ref ushort[] usWordValue,
            ref uint[] ulDwordValue,
            ref ulong[] ullQwordValue);

        /// <summary>
        /// to request to stop setting the device value which was sent before ex.
        /// </summary>
        /// <param name="lFunctionId">function Id</param>
        /// <param name="lSubFunctionId">SubFunction Id</param>
        /// <returns>whether to success to stop setting the device value which was sent before ex.</returns>
        bool MMRandomDeviceStopEX(int lFunctionId, int lSubFunctionId);

        /// <summary>
        /// to modify value for Monitor ex.
        /// </summary>
        /// <param name="stInfo">modify value information</param>
        /// <param name="stBitDeviceLabel">bit device label</param>
        /// <returns>whether to success in modifying value ex.</returns>
        bool ModifyValueEX(
            ST_AUTO_REGIST_INFO stInfo,
            ref STDYNAMIC_LABEL_INFOEX stBitDeviceLabel);

        /// <summary>
        /// to modify value for Monitor ex.
        /// </summary>
        /// <param name="stInfo">modify value information</param>
        /// <param name="deviceType">device type</param>
        /// <param name="stBitDeviceLabel">bit device label</param>
        /// <returns>whether to success in modifying value ex.</returns>
        bool ModifyValueEX(
            ST_AUTO_REGIST_INFO stInfo,
            int deviceType,
            ref STDYNAMIC_LABEL_INFOEX stBitDeviceLabel);

        /// <summary>
        /// to modify value for Monitor ex.
        /// </summary>
        /// <param name="stInfo">modify value information</param>
        /// <param name="deviceType">device type</param>
        /// <param name="uiValue">device value</param>
        /// <param name="stBitDeviceLabel">bit device label</param>
        /// <returns>whether to success in modifying value ex.</returns>
        bool ModifyValueEX(
            ST_AUTO_REGIST_INFO stInfo,
            int deviceType,
            uint uiValue,
            ref STDYNAMIC_LABEL_INFOEX stBitDeviceLabel);

        /// <summary>
        /// to modify value for Monitor ex.
        /// </summary>
        /// <param name="stInfoList">modify value information list</param>
        /// <param name="deviceType">device type</param>
        /// <param name="listBitDeviceLabel">bit device label list</param>
        /// <returns>whether to success in modifying value ex.</returns>
        bool ModifyValueEX(
            List<ST_AUTO_REGIST_INFO> stInfoList,
            int deviceType,
            ref List<STDYNAMIC_LABEL_INFOEX> listBitDeviceLabel);
    }

    /// <summary>
    /// Specified program monitor.
    /// </summary>
    public class SpecifiedProgramMonitor
    {
        /// <summary>
        /// Id to represent the unregistered state
        /// </summary>
        public const int Unregistered = 0;

        /// <summary>
        /// This struct only groups constants (1, 2 and 0x1001), so it is reached as
        /// SpecifiedProgramMonitor.EasysocketDef. StdynamicLabel has a nested struct with the same
        /// name, so code must name the outer class to get the right set. These are C# const values,
        /// which are compiled into every assembly that uses them, so changing one means rebuilding
        /// those callers too.
        /// </summary>
        public struct EasysocketDef
        {
            /// <summary>
            /// Secify registration of Sequence Step Monitor
            /// </summary>
            public const int REGIST_MODE = 0x00000001;
            /// <summary>
            /// Change the registrated Sequence Step Monitor
            /// </summary>
            public const int MODIFY_MODE = 0x00000002;
            /// <summary>
            /// Read id mode
            /// </summary>
            public const int READID_MODE = 0x00001001;
        }
    }

    /// <summary>
    /// Stdynamic label.
    /// </summary>
    public class StdynamicLabel
    {
        /// <summary>
        /// This struct only groups constants and shares its name with
        /// SpecifiedProgramMonitor.EasysocketDef, so code must name the outer class. Only the
        /// values 2 to 5 are defined here; no name is given to 0 or 1. Because these are const
        /// values, they are compiled into callers, so changing them means rebuilding every caller.
        /// </summary>
        public struct EasysocketDef
        {
            /// <summary>
            /// label type int
            /// </summary>
            public const int LABEL_TYPE_INT = 2;
            /// <summary>
            ///  label type dint
            /// </summary>
            public const int LABEL_TYPE_DINT = 3;
            /// <summary>
            /// label type word
            /// </summary>
            public const int LABEL_TYPE_WORD = 4;
            /// <summary>
            /// label type dword
            /// </summary>
            public const int LABEL_TYPE_DWORD = 5;
        }
    }

    /// <summary>
    /// This is a value type, so assigning it copies both fields. The string is a reference and is
    /// shared, but strings are immutable, so sharing it is harmless. A default instance has
    /// ulDataType 0 and a null szName, so readers must handle a null name.
    /// </summary>
    public struct STDEVICEELEMENT_INFO
    {
        /// <summary>
        /// data type
        /// </summary>
        public uint ulDataType;
        /// <summary>
        /// name
        /// </summary>
        public string szName;
    }

    /// <summary>
    /// Holds up to three array dimensions. Each count/top pair and each element slot are numbered 1
    /// to 3, in that order. Counts are unsigned but tops are signed ints, so a dimension's starting
    /// index may be negative. In a default instance every number is 0, and the three elements have
    /// null names.
    /// </summary>
    public struct STDEVICESTRUCTURE_INFO
    {
        /// <summary>
        /// data offset
        /// </summary>
        public uint ulDataOffset;
        /// <summary>
        /// array count 1
        /// </summary>
        public uint ulArrayCount1;
        /// <summary>
        /// array count 2
        /// </summary>
        public uint ulArrayCount2;
        /// <summary>
        /// array count 3
        /// </summary>
        public uint ulArrayCount3;
        /// <summary>
        /// array top 1
        /// </summary>
        public int lArrayTop1;
        /// <summary>
        /// array top 2
        /// </summary>
        public int lArrayTop2;
        /// <summary>
        /// array top 3
        /// </summary>
        public int lArrayTop3;
        /// <summary>
        /// label element 1
        /// </summary>
        public STDEVICEELEMENT_INFO stLabelElement1;
        /// <summary>
        /// label element 2
        /// </summary>
        public STDEVICEELEMENT_INFO stLabelElement2;
        /// <summary>
        /// label element 3
        /// </summary>
        public STDEVICEELEMENT_INFO stLabelElement3;
    }

    /// <summary>
    /// Instances are passed by ref to ModifyValueEX and inside ref lists to MMRandomDeviceStartEX,
    /// so an implementation may write back into them; callers should read the fields again after
    /// those calls. The struct is copied on assignment, but stNestElement is a List reference, so
    /// copies share the same list, and a change through one copy shows in all of them. That list is
    /// null in a default instance, so it must be created before use or checked before reading.
    /// </summary>
    public struct STDYNAMIC_LABEL_INFOEX
    {
        /// <summary>
        /// name
        /// </summary>
        public string szName;
        /// <summary>
        /// data type
        /// </summary>
        public uint ulDataType;
        /// <summary>
        /// modify
        /// </summary>
        public byte ucModify;
        /// <summary>
        /// array count 1
        /// </summary>
        public uint ulArrayCount1;
        /// <summary>
        /// array count 2
        /// </summary>
        public uint ulArrayCount2;
        /// <summary>
        /// array count3
        /// </summary>
        public uint ulArrayCount3;
        /// <summary>
        /// array top 1
        /// </summary>
        public int lArrayTop1;
        /// <summary>
        /// array top 2
        /// </summary>
        public int lArrayTop2;
        /// <summary>
        /// array top 3
        /// </summary>
        public int lArrayTop3;
        /// <summary>
        /// label element 1
        /// </summary>
        public STDEVICEELEMENT_INFO stLabelElement1;
        /// <summary>
        /// label element 2
        /// </summary>
        public STDEVICEELEMENT_INFO stLabelElement2;
        /// <summary>
        /// label element 3
        /// </summary>
        public STDEVICEELEMENT_INFO stLabelElement3;
        /// <summary>
        /// nest
        /// </summary>
        public int lNest;
        /// <summary>
        /// elements of nest
        /// </summary>
        public List<STDEVICESTRUCTURE_INFO> stNestElement;
    }

    /// <summary>
    /// Block active information
    /// </summary>
    public struct ST_BLOCK_ACTIVE_INFO_MNG
    {
        /// <summary>
        /// exist flag
        /// </summary>
        public bool bIsExist;       // exist flag
        /// <summary>
        /// active flag
        /// </summary>
        public bool bIsActive;      // active flag
        /// <summary>
        /// has retain step flag
        /// </summary>
        public bool bHasRetainStep; // has retain step
        /// <summary>
        /// done end step flag
        /// </summary>
        public bool bDoneEndStep;   // done end step
        /// <summary>
        /// stopping block flag
        /// </summary>
        public bool bStoppingBlock; // stopping block
        /// <summary>
        /// stopped flag
        /// </summary>
        public bool bStopped;       // stopped
        /// <summary>
        /// starting block flag
        /// </summary>
        public bool bStartingBlock; // starting block
        /// <summary>
        /// transed flag
        /// </summary>
        public bool bTransed;       // transed
        /// <summary>
        /// pause flag
        /// </summary>
        public bool bPause;         // pause
        /// <summary>
        /// stop after trans flag
        /// </summary>
        public bool bStopAfterTrans;// stop after transition
        /// <summary>
        /// cont trans flag
        /// </summary>
        public bool bContTrans;     // cont transition flag
    }

    /// <summary>
    /// Step active information
    /// </summary>
    public struct ST_STEP_ACTIVE_INFO_MNG
    {
        /// <summary>
        /// Step number
        /// </summary>
        public short wStepNo;         // Step number
        /// <summary>
        /// Retain flag
        /// </summary>
        public bool bRetain;          // Retain flag
    }

    /// <summary>
    /// Each entry is one item in the list given to ModifyStepActivity. Because it is a struct,
    /// changing an entry taken from the list does not change the list until that entry is stored
    /// back.
    /// </summary>
    public struct ST_MODIFY_STEP_ACTIVITY_MNG
    {
        /// <summary>
        /// Despite its prefix, this field is a 32-bit unsigned int, so any value from 0 to
        /// uint.MaxValue fits, and code should not cut it down to 16 bits.
        /// </summary>
        public uint wValue;
        /// <summary>
        /// A signed int with no named constants in this file. Any value set here goes to the
        /// implementation as given.
        /// </summary>
        public int DataKind;
        /// <summary>
        /// A ulong, the same type as the element Ids used throughout IMonitorController, so values
        /// taken from those calls can be stored here directly.
        /// </summary>
        public ulong ElementID;
        /// <summary>
        /// Null in a default instance, so readers must handle a missing name.
        /// </summary>
        public string DataName;
    }

    /// <summary>
    /// Bit label change information
    /// </summary>
    public struct ChangeBitLabelInfo
    {
        /// <summary>
        /// Null in a default instance. ChangeBitLabelValue takes this struct by value, so any
        /// change the implementation makes never reaches the caller's copy.
        /// </summary>
        public string labelName;
        /// <summary>
        /// A ulong, the same type as the element Ids used by the other IMonitorController methods.
        /// </summary>
        public ulong  labelElementID;
    }
}
