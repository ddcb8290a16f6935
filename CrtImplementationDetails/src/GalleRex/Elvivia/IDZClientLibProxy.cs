using System;
using System.Linq;
using System.Runtime.InteropServices;

namespace GalleRex.Elvivia
{
    /// <summary>
    /// Interface Name    : IDZClientLibProxy
    /// File Name         : DZClientLibWrapper.cs
    /// Outline           : Proxy interface of the FPGA client library.
    /// </summary>
    public interface IDZClientLibProxy : IDisposable
    {

        /// <summary>
        /// Attachment issue
        /// </summary>
        /// <returns>GetLastErrorCode fetch value</returns>
        uint Attach( int lCodePage);
        /// <summary>
        /// Unattachment
        /// </summary>
        /// <returns>GetLastErrorCode fetch value</returns>
        uint Detach();
        /// <summary>
        /// Creating tentative project
        /// </summary>
        /// <param name="wPlcType">model type</param>
        /// <returns>GetLastErrorCode fetch value</returns>
        uint CreateProject(  ushort wPlcType);
        /// <summary>
        /// Closing tentative project
        /// </summary>
        /// <returns>GetLastErrorCode fetch value</returns>
        uint CloseProject();
        /// <summary>
        /// CPU information acquisition
        /// </summary>
        /// <param name="dwOutCpuType">CPU type</param>
        /// <param name="szOutCpuStr">model name</param>
        /// <param name="dwOutCnctType">connection destination type</param>
        /// <param name="dwOutExtCpuCode">extended mode identification code</param>
        /// <returns>GetLastErrorCode fetch value</returns>
        int SimpleWhoAreYou( ref uint dwOutCpuType, ref String szOutCpuStr, ref uint dwOutCnctType, ref uint dwOutExtCpuCode);
        /// <summary>
        /// PMCS-compatible unit check
        /// </summary>
        /// <param name="bSupportFlg">PMCS-compatible unit judgment result(0:incompatible, 1:suitable)</param>
        /// <returns>ResultCode obtained value</returns>
        uint IsExistingSupportCPUUnit( ref int  bSupportFlg);
        /// <summary>
        /// PMCS-compatible unit check (except CPU)
        /// </summary>
        /// <param name="lIONumber">PMCS-compatible unit's separate unit No</param>
        /// <param name="bSupportFlg">PMCS-compatible unit judgment result(0:incompatible, 1:suitable)</param>
        /// <returns>ResultCode obtained value</returns>
        uint IsExistingSupportUnit(  int lIONumber,  ref int  bSupportFlg);
        /// <summary>
        /// FPGA lock judgment by specified separate unit
        /// </summary>
        /// <param name="lIONumber">Separate unit's I/O number (0x3E0 to 0x3FF)</param>
        /// <param name="bPasswordFlg">FPGA locking judgment(0:lock invalid, 1:lock valid)</param>
        /// <param name="lComResult">Communication result</param>
        /// <returns>GetLastErrorCode fetch value</returns>
        uint IsSettingPassword(  int lIONumber,  ref int  bPasswordFlg,  ref int  lComResult);
        /// <summary>
        /// Separate unit information acquisition
        /// </summary>
        /// <param name="lIONumber">Separate unit's I/O number</param>
        /// <param name="wGetData">Buffer to set the acquired separate unit information</param>
        /// <returns>GetLastErrorCode fetch value</returns>
        uint GetUnitInfo( int lIONumber,  ref ushort[] wGetData);
        /// <summary>
        /// FPGA information writing(2 areas)
        /// </summary>
        /// <param name="lIONumber">Separate unit's I/O number (0x3E0 to 0x3FF)</param>
        /// <param name="lTarget">Setting target area(0:current value area1:standard value area)</param>
        /// <param name="wSetData">Data for writing to system area1</param>
        /// <param name="wSetData2">Data for writing to current value area or standard value area</param>
        /// <param name="lComResult">Communication result</param>
        /// <returns>GetLastErrorCode fetch value</returns>
        uint SetDataForFPGA(  int lIONumber,  int lTarget,  ushort[] wSetData,  ushort[] wSetData2,  ref int  lComResult);
        /// <summary>
        /// FPGA information writing(1 area)
        /// </summary>
        /// <param name="lIONumber">Separate unit's I/O number (0x3E0 to 0x3FF)</param>
        /// <param name="lTarget">Setting target area(2:system area)</param>
        /// <param name="wSetData">Data for writing to the system area</param>
        /// <param name="lComResult">Communication result</param>
        /// <returns>GetLastErrorCode fetch value</returns>
        uint SetDataForFPGA(  int lIONumber,  int lTarget,  ushort[] wSetData,  ref int  lComResult);
        /// <summary>
        /// System area writing(address specification)
        /// </summary>
        /// <param name="lIONumber">Separate unit's I/O number (0x3E0 to 0x3FF)</param>
        /// <param name="lWriteAddress">Address for writing to a system area (Address 0x0000 or 0x0002 can be specified)</param>
        /// <param name="wSetData">Data for writing to the system area</param>
        /// <returns>GetLastErrorCode fetch value</returns>
        uint SetDataAddressingForSystemArea(  int lIONumber,  int lWriteAddress,  ushort[] wSetData);
        /// <summary>
        /// FPGA information reading(2 areas)
        /// </summary>
        /// <param name="lIONumber">Separate unit's I/O number</param>
        /// <param name="lTarget">Reading target area(0:current value area1:standard value area)</param>
        /// <param name="strPassword">Password</param>
        /// <param name="wGetData">Buffer for reading system area</param>
        /// <param name="wGetData2">Buffer for reading current value area or standard value area</param>
        /// <param name="lComResult">Communication result</param>
        /// <returns>GetLastErrorCode fetch value</returns>
        uint GetDataForFPGA(  int lIONumber,  int lTarget,  string strPassword,  ref ushort[] wGetData,  ref ushort[] wGetData2,  ref int  lComResult);
        /// <summary>
        /// FPGA information reading(1 area)
        /// </summary>
        /// <param name="lIONumber">Separate unit's I/O number</param>
        /// <param name="lTarget">Reading target area(2:system area)</param>
        /// <param name="strPassword">Password</param>
        /// <param name="wGetData">Buffer for reading system area</param>
        /// <param name="lComResult">Communication result</param>
        /// <returns>GetLastErrorCode fetch value</returns>
        uint GetDataForFPGA(  int lIONumber,  int lTarget,  string strPassword,  ref ushort[] wGetData,  ref int  lComResult);
        /// <summary>
        /// System area reading(address specification)
        /// </summary>
        /// <param name="lIONumber">Separate unit's I/O number</param>
        /// <param name="lReadAddress">Address for reading a system area (Address 0x0000 or 0x0002 can be specified)</param>
        /// <param name="wGetData">Buffer for reading system area</param>
        /// <returns>GetLastErrorCode fetch value</returns>
        uint GetDataAddressingForSystemArea(  int lIONumber,  int lReadAddress,  ref ushort[] wGetData);
        /// <summary>
        /// FPGA start
        /// </summary>
        /// <param name="lIONumber">Separate unit's I/O number (0x3E0 to 0x3FF)</param>
        /// <param name="lComResult">Communication result</param>
        /// <returns>GetLastErrorCode fetch value</returns>
        uint StartFPGA(  int lIONumber,  ref int  lComResult);
        /// <summary>
        /// FPGA stop
        /// </summary>
        /// <param name="lIONumber">Separate unit's I/O number (0x3E0 to 0x3FF)</param>
        /// <param name="lComResult">Communication result</param>
        /// <returns>GetLastErrorCode fetch value</returns>
        uint StopFPGA(  int lIONumber,  ref int  lComResult);
        /// <summary>
        /// FPGA operation state confirmation
        /// </summary>
        /// <param name="lIONumber">Separate unit's I/O number</param>
        /// <param name="bOperatingState">FPGA operation state(0:FPGA stop 1:FPGA running)</param>
        /// <returns>GetLastErrorCode fetch value</returns>
        uint GetStateFPGA(  int lIONumber,  ref int  bOperatingState);
        /// <summary>
        /// Password registration/ deletion/ change
        /// </summary>
        /// <param name="lIONumber">Separate unit's I/O number (0x3E0 to 0x3FF)</param>
        /// <param name="strPassword">Password</param>
        /// <param name="lRegistPass">Password registration/ deletion/ change(0:delete specification 1:registration/change specification)</param>
        /// <param name="bArgsError">Error point of the specified argument</param>
        /// <returns>GetLastErrorCode fetch value</returns>
        uint RegistPassword(  int lIONumber,  string strPassword,  int lRegistPass,  ref int  bArgsError);
        /// <summary>
        /// Password comparison
        /// </summary>
        /// <param name="lIONumber">Separate unit's I/O number (0x3E0 to 0x3FF)</param>
        /// <param name="strPassword">Password</param>
        /// <param name="lComResult">Comparison result</param>
        /// <param name="bArgsError">Error point of the specified argument</param>
        /// <returns>GetLastErrorCode fetch value</returns>
        uint ComparePassword(  int lIONumber,  string strPassword,  ref int  lComResult,  ref int  bArgsError);
        /// <summary>
        /// Simulation information writing
        /// </summary>
        /// <param name="lIONumber">Separate unit's I/O number</param>
        /// <param name="wSetData">Data for writing simulation setting area</param>
        /// <param name="lComResult">Communication result</param>
        /// <returns>GetLastErrorCode fetch value</returns>
        uint SetSimulateSetting(  int lIONumber,  ushort[] wSetData,  ref int  lComResult);
        /// <summary>
        /// FPGA logging simulation execution
        /// </summary>
        /// <param name="lIONumber">Separate unit's I/O number</param>
        /// <param name="lComResult">Communication result</param>
        /// <returns>GetLastErrorCode fetch value</returns>
        uint RunSimulate(  int lIONumber,  ref int  lComResult);
        /// <summary>
        /// FPGA monitoring data acquisition
        /// </summary>
        /// <param name="lIONumber">Separate unit's I/O number</param>
        /// <param name="wMonitorData">Monitoring data acquired</param>
        /// <returns>GetLastErrorCode fetch value</returns>
        uint GetMonitorData(  int lIONumber,  ref ushort[] wMonitorData);
        /// <summary>
        /// Logging execution result acquisition
        /// </summary>
        /// <param name="lIONumber">Separate unit's I/O number</param>
        /// <param name="wLoggerData">Execution result data acquired from FPGA logging storage area</param>
        /// <param name="lComResult">Communication result</param>
        /// <returns>GetLastErrorCode fetch value</returns>
        uint GetLoggerData(  int lIONumber,  ref ushort[] wLoggerData,  ref int  lComResult);
        /// <summary>
        /// Execution result comment acquisition
        /// </summary>
        /// <param name="lIONumber">Separate unit's I/O number(0x3E0-0x3FF)</param>
        /// <param name="wCommentData">Execution result data comment read from the FPGA comment area(Please enter more than 192Byte)</param>
        /// <param name="lComResult">Communication result</param>
        /// <returns>GetLastErrorCode fetch value</returns>
        uint GetCommentData(  int lIONumber,  ref ushort[] wCommentData,  ref int  lComResult);
        /// <summary>
        /// Execution result comment writing
        /// </summary>
        /// <param name="lIONumber">Separate unit's I/O number(0x3E0-0x3FF)</param>
        /// <param name="wCommentData">Execution result data comment to write to FPGA comment area (Please enter more than 192Byte)</param>
        /// <param name="lComResult">Communication result</param>
        /// <returns>GetLastErrorCode fetch value</returns>
        uint SetCommentData(  int lIONumber,  ushort[] wCommentData,  ref int  lComResult);
        /// <summary>
        /// ErrorCode acquisition
        /// </summary>
        /// <param name="dwErrorCode">ErrorCode</param>
        /// <returns>GetLastErrorCode fetch value</returns>
        uint GetLastErrorCode( ref uint dwErrorCode);
        /// <summary>
        /// Error message acquisition
        /// </summary>
        /// <param name="dwErrorCode">Error code</param>
        /// <param name="strErrMessage">Error message</param>
        /// <returns>GetLastErrorCode fetch value</returns>
        uint GetErrorMessage(  uint dwErrorCode,  ref String strErrMessage);
        /// <summary>
        /// Triga Information Settings
        /// </summary>
        /// <param name="lIONumber">Separate unit's I/O number(0x3E0-0x3FF)</param>
        /// <param name="wSetData">Arguments</param>
        /// <param name="lComResult">Arguments</param>
        /// <returns>GetLastErrorCode fetch value</returns>
        uint SetTrigaData( int lIONumber,  ushort[] wSetData,  ref int lComResult);
        /// <summary>
        /// Triga Information Acquisition
        /// </summary>
        /// <param name="lIONumber">Separate unit's I/O number(0x3E0-0x3FF)</param>
        /// <param name="wGetData">Arguments</param>
        /// <param name="lComResult">Arguments</param>
        /// <returns>GetLastErrorCode fetch value</returns>
        uint GetTrigaData(  int lIONumber,  ref ushort[] wGetData,  ref int lComResult);
        /// <summary>
        /// TRIGA Start
        /// </summary>
        /// <param name="lIONumber">Separate unit's I/O number(0x3E0-0x3FF)</param>
        /// <param name="lComResult">Arguments</param>
        /// <returns>GetLastErrorCode fetch value</returns>
        uint StartTriga(  int lIONumber,  ref int lComResult);
        /// <summary>
        /// TRIGA Stop
        /// </summary>
        /// <param name="lIONumber">Separate unit's I/O number(0x3E0-0x3FF)</param>
        /// <param name="lComResult">Arguments</param>
        /// <returns>GetLastErrorCode fetch value</returns>
        uint StopTriga(  int lIONumber,  ref int lComResult);
        /// <summary>
        /// Triga Deleting Information
        /// </summary>
        /// <param name="lIONumber">Separate unit's I/O number(0x3E0-0x3FF)</param>
        /// <param name="wFlashRomFlg">Arguments</param>
        /// <param name="lComResult">Arguments</param>
        /// <returns>GetLastErrorCode fetch value</returns>
        uint DeleteTrigaData(  int lIONumber,  ushort[] wFlashRomFlg,  ref int lComResult);
        /// <summary>
        /// Sampling execution result acquisition
        /// </summary>
        /// <param name="lIONumber">Separate unit's I/O number (0x3E0 to 0x3FF)</param>
        /// <param name="wGetLoggerData">Execution result data acquisition buffer of sampling</param>
        /// <param name="wGetResponsData">Triga Start Response Data Acquisition Buffer</param>
        /// <param name="lComResult">Communication result</param>
        /// <returns>GetLastErrorCode fetch value</returns>
        uint ReadSamplingData( int lIONumber,  ref ushort[] wGetLoggerData,  ref ushort[] wGetResponsData,  ref int lComResult);
        /// <summary>
        /// Random Device Creation Start
        /// </summary>
        /// <param name="iReturnCode">Return code</param>
        /// <returns>boolean : Return value True=normal end/False=abnormal end </returns>
        [return: MarshalAs(UnmanagedType.U1)]	//ForC#
        bool MMRandomDeviceCreate( ref int iReturnCode);
        /// <summary>
        /// Random Device Creation End
        /// </summary>
        /// <param name="iReturnCode">Return code</param>
        /// <returns>boolean : Return value True=normal end/False=abnormal end </returns>
        [return: MarshalAs(UnmanagedType.U1)]	//ForC#
        bool MMRandomDeviceCreateClose( ref int iReturnCode);
        /// <summary>
        /// Random Device Creation Settings/Start
        /// </summary>
        /// <param name="iCycleTime">Sampling Interval</param>
        /// <param name="iReturnCode">Return code</param>
        /// <returns>boolean : Return value True=normal end/False=abnormal end </returns>
        [return: MarshalAs(UnmanagedType.U1)]	//ForC#
        bool MMRandomDeviceCrtOpen(  int iCycleTime,  ref int iReturnCode);
        /// <summary>
        /// Random device addition
        /// </summary>
        /// <param name="iReturnCode">Return code</param>
        /// <returns>boolean : Return value True=normal end/False=abnormal end </returns>
        [return: MarshalAs(UnmanagedType.U1)]	//ForC#
        bool MMRandomDeviceCrtOpenClose( ref int iReturnCode);
        /// <summary>
        /// Random Device Acquisition Start
        /// </summary>
        /// <param name="lCategoryID">I/O Category ID</param>
        /// <param name="loNumber">Separate unit's I/O number</param>
        /// <param name="ulBitLength">ulBitDeviceList storage bit number</param>
        /// <param name="ulWordLength">ulWordDeviceList storage word number</param>
        /// <param name="ulDwordLength">ulDwordLength storage Dword number</param>
        /// <param name="ulQwordLength">ulQwordDeviceList storage Qword</param>
        /// <param name="iReturnCode">Return code</param>
        /// <returns>boolean : Return value True=normal end/False=abnormal end </returns>
        [return: MarshalAs(UnmanagedType.U1)]	//ForC#
        bool MMRandomDeviceStart(  int  lCategoryID,  int  loNumber,  ref ulong   ulBitLength,  ref ulong   ulWordLength,  ref ulong   ulDwordLength,  ref ulong   ulQwordLength,  ref int  iReturnCode);
        /// <summary>
        /// Random Device Acquisition End
        /// </summary>
        /// <param name="iReturnCode">Return code</param>
        /// <returns>boolean : Return value True=normal end/False=abnormal end </returns>
        [return: MarshalAs(UnmanagedType.U1)]	//ForC#
        bool MMRandomDeviceStop( ref int iReturnCode);
        /// <summary>
        /// Random Device Acquisition
        /// </summary>
        /// <param name="ulBitLength">ulBitDeviceList storage bit number</param>
        /// <param name="ulWordLength">ulWordDeviceList storage word number</param>
        /// <param name="ulDwordLength">ulDwordDeviceList storage word number</param>
        /// <param name="ulQwordLength">ulQwordDeviceList storage  number</param>
        /// <param name="usBitDeviceList">CPU bit device value acquisition destination array</param>
        /// <param name="usWordDeviceList">CPU word device value acquisition destination array</param>
        /// <param name="ulDwordDeviceList">CPU dword device value acquisition destination array</param>
        /// <param name="ulQwordDeviceList">CPU qword device value acquisition destination array</param>
        /// <param name="iReturnCode">Return code</param>
        /// <returns>boolean : Return value True=normal end/False=abnormal end </returns>
        [return: MarshalAs(UnmanagedType.U1)]	//ForC#
        bool MMRandomDeviceGetValue(  ref ulong  ulBitLength,  ref ulong  ulWordLength,  ref ulong  ulDwordLength,  ref ulong  ulQwordLength,  ref ushort[] usBitDeviceList,  ref ushort[] usWordDeviceList,  ref ulong[] ulDwordDeviceList,  ref ulong[] ulQwordDeviceList,  ref int  iReturnCode);
        /// <summary>
        /// Open all addition channels of the random device
        /// </summary>
        /// <param name="iReturnCode">Return code</param>
        /// <returns>boolean : Return value True=normal end/False=abnormal end </returns>
        [return: MarshalAs(UnmanagedType.U1)]	//ForC#
        bool MMRandomDeviceDeleteAll( ref int iReturnCode);
        /// <summary>
        /// Device Batch Read Open
        /// </summary>
        /// <param name="lplReturnCode">Return code(Storage destination of return code of execution API)</param>
        /// <returns>boolean : Return value True=normal end/False=abnormal end </returns>
        [return: MarshalAs(UnmanagedType.U1)]	//ForC#
        bool DeviceReadOpen( ref int lplReturnCode);
        /// <summary>
        /// Device batch read close for Device Batch Read Open
        /// </summary>
        /// <param name="lplReturnCode">Return code(Storage destination of return code of execution API)</param>
        /// <returns>boolean : Return value True=normal end/False=abnormal end </returns>
        [return: MarshalAs(UnmanagedType.U1)]	//ForC#
        bool DeviceReadClose( ref int lplReturnCode);
        /// <summary>
        /// Device Batch Write Open
        /// </summary>
        /// <param name="lplReturnCode">Return code(Storage destination of return code of execution API)</param>
        /// <returns>boolean : Return value True=normal end/False=abnormal end </returns>
        [return: MarshalAs(UnmanagedType.U1)]	//ForC#
        bool DeviceWriteOpen( ref int lplReturnCode);
        /// <summary>
        /// Device batch write close for Device Batch Write Open
        /// </summary>
        /// <param name="lplReturnCode">Return code(Storage destination of return code of execution API)</param>
        /// <returns>boolean : Return value True=normal end/False=abnormal end </returns>
        [return: MarshalAs(UnmanagedType.U1)]	//ForC#
        bool DeviceWriteClose( ref int lplReturnCode);
        /// <summary>
        /// Continuous logging execution start
        /// </summary>
        /// <param name="lIONumber">Separate unit's I/O number (0x3E0 to 0x3FF)</param>
        /// <param name="lLoggingTime">Continuous logging execution time(1 to 3600 seconds)</param>
        /// <param name="lComResult">Communication result</param>
        /// <returns>GetLastErrorCode fetch value</returns>
        uint StartContinuousLogging( int lIONumber,  int lLoggingTime,  ref int lComResult);
        /// <summary>
        /// Continuous logging execution end
        /// </summary>
        /// <param name="lIONumber">Separate unit's I/O number (0x3E0 to 0x3FF)</param>
        /// <param name="lComResult">Communication result</param>
        /// <returns>GetLastErrorCode fetch value</returns>
        uint StopContinuousLogging( int lIONumber,  ref int lComResult);
        /// <summary>
        /// Continuous logging state confirmation
        /// </summary>
        /// <param name="lIONumber">Separate unit's I/O number(0x3E0 to 0x3FF)</param>
        /// <param name="lOperatingState">Operation state of continuous logging(0:continuous logging stop 1:continuous logging running 2:waiting for restart processing)</param>
        /// <returns>GetLastErrorCode fetch value</returns>
        uint GetStateContinuousLogging( int lIONumber,  ref int  lOperatingState);
        /// <summary>
        /// Logging interval acquisition
        /// </summary>
        /// <param name="lIONumber">Separate unit's I/O number(0x3E0 to 0x3FF)</param>
        /// <param name="lLoggingInterval">logging interval</param>
        /// <returns>GetLastErrorCode fetch value</returns>
        uint GetContinuousLoggingInterval( int lIONumber,  ref int  lLoggingInterval);
        /// <summary>
        /// Processing count setting acquisition
        /// </summary>
        /// <param name="lIONumber">Separate unit's I/O number(0x3E0 to 0x3FF)</param>
        /// <param name="usSettingCounterKind">Processing count type buffer</param>
        /// <param name="lComResult">Arguments</param>
        /// <returns>GetLastErrorCode fetch value</returns>
        uint GetSettingCounterKind(  int lIONumber,  ref ushort[] usSettingCounterKind,  ref int lComResult);
        /// <summary>
        /// Triga state confirmation
        /// </summary>
        /// <param name="lIONumber">Separate unit's I/O number(0x3E0-0x3FF)</param>
        /// <param name="lTrigaStatus">Triga state</param>
        /// <returns>GetLastErrorCode fetch value</returns>
        uint GetTrigaStatus( int lIONumber,  ref int lTrigaStatus);
    }
}
