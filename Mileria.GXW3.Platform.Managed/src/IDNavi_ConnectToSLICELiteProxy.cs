/*
 * Declares members for working with SLICE modules through a native object passed to
 * SetConnectToSLICE. No other member takes a connection handle, so the others rely on state the
 * implementation holds. Every member returns an int status, and data comes back through ref
 * structures, arrays and scalars.
 */
namespace Mileria.GXW3.Platform.Managed
{
    using System;

    public interface IDNavi_ConnectToSLICELiteProxy
    {
        int CancelForceOutTestModeRunForSLICE(ST_FORCE_OUTPUT_TEST_REQUEST stForceOutTestRequest, ref ST_FORCE_OUTPUT_TEST_RESULT stForceOutTestResult);
        int CloseForSLICE();
        int GetIntelModuleParameterRunForSLICE(ST_INTEL_PARAM_READ stProfibusMonData, ref ST_INTEL_PARAM_READ_RESULT stIntelParamResult);
        int GetHeadModuleStatusMonitorRunForSLICE(ref ST_HEAD_MODULE_MONITOR_DATA stHeadModuleMonitor);
        int GetNetworkParameterMonitorDataRunForSLICE(ref ST_NETWORK_PARAM_MONITOR_DATA stNetworkMonData);
        int GetPROFIBUSSideMonitorDataRunForSLICE(ref ST_PROFIBUS_SIDE_MONITOR_DATA stProfibusMonData);
        int GetSetIntelModuleParameterRunForSLICE(ST_INTEL_PARAM_WRITE stIntelParamWrite, ref ST_INTEL_PARAM_WRITE_RESULT stIntelParamWriteResult);
        /// <summary>
        /// bTotalSliceNumber is a byte, so at most 255 slices can be requested. The module array
        /// comes back by ref and may be a new array.
        /// </summary>
        int GetSliceModuleInformationRunForSLICE(ref ushort usSMInf, ref ST_MODULE_INFORMATION[] bModuleInf, byte bTotalSliceNumber);
        int GetSliceModuleMonitorDataRunForSLICE(ushort usSliceNumber, ref ST_MODULE_MONITOR_DATA stModuleMonData);
        int GetConnectionDataForSLICE(ref ST_CNCTDATA_SLICE stCnctData);
        /// <summary>
        /// lEntryStatus is the only input; the type code, name and extension fields all come back
        /// by ref.
        /// </summary>
        int NeoWhoAreYouForSLICE(ref ushort usTypeCode, int lEntryStatus, ref string szTypeName, ref int lExtensionFlag, ref int lExtensionTypeCodeNumber, ref int lExtensionTypeCode);
        int OpenForSLICE();
        int OSDownloadForSLICE(byte bSliceTotalStation, ushort usSliceNumber, byte bBootProgram, byte bOSProgram, ref byte bResult);
        /// <summary>
        /// The uploaded data arrives in a byte array that the call may replace, so read its Length
        /// after the call.
        /// </summary>
        int OSUploadForSLICE(ushort wSliceNumber, ref byte[] bUploadData);
        int ReleaseConnectToSLICE();
        int ResetHeadModuleRunForSLICE();
        int SetCommandRunForSLICE(ST_SLICE_COMMAND stSliceCommand, ref ST_SLICE_COMMAND_RESULT stSliceCommandResult);
        int SetConnectionDataForSLICE(ST_CNCTDATA_SLICE stCnctData);
        int SetConnectToSLICE(IntPtr NativePtr);
        int SetForceOutTestDataRunForSLICE(ST_FORCE_OUTPUT_TEST_DATA stForceOutData, ref ST_FORCE_OUTPUT_TEST_RESULT stForceOutTestResult);
        /// <summary>
        /// Start, Set and Cancel for force-output testing all report into
        /// ST_FORCE_OUTPUT_TEST_RESULT, and Start and Cancel take the same request type.
        /// </summary>
        int StartForceOutTestModeRunForSLICE(ST_FORCE_OUTPUT_TEST_REQUEST stForceOutTestRequest, ref ST_FORCE_OUTPUT_TEST_RESULT stForceOutTestResult);
    }
}
