/*
 * Fills out DNavi_ConnectToSLICELiteProxy with its SLICE operations, every one routed through Fail
 * so the whole class shares one failure path. Fail gets the native navigator afresh from the
 * handle field on each call through Navigator. It lets that navigator produce the error when one
 * exists and falls back to the engine's constant when none does. No ref or array argument is ever
 * written, and ReleaseConnectToSLICE is the only member that returns 0.
 */
using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;
using Mileria.GXW3.Platform.Native;

namespace Mileria.GXW3.Platform.Managed
{
    /// <summary>
    /// The DNavi_ConnectToSLICELiteProxy members the native engine offers that have no device behind them here: each
    /// fails with CommunicationEngine.NotSupported (releases succeed).
    /// </summary>
    public partial class DNavi_ConnectToSLICELiteProxy
    {
        /// <summary>The native navigator behind this proxy, or null before it is set.</summary>
        private unsafe DataNavigator Navigator
        {
            // Resolved on every access rather than cached, so a handle assigned after construction
            // is picked up by the next call.
            get { return CommunicationEngine.FromHandle((IntPtr)m_lpIDNavi_ConnectToSLICE); }
        }

        /// <summary>Records and returns the error of an operation the engine cannot run here.</summary>
        private int Fail()
        {
            DataNavigator navi = Navigator;
            // Without a navigator the constant is returned as is; only the navigator branch goes
            // through Unsupported.
            return navi != null ? navi.Unsupported() : CommunicationEngine.NotSupported;
        }

        /// <summary>
        /// stForceOutTestResult is left exactly as the caller passed it, so callers must check the
        /// returned code before reading any field of it.
        /// </summary>
        public virtual int CancelForceOutTestModeRunForSLICE(ST_FORCE_OUTPUT_TEST_REQUEST stForceOutTestRequest, ref ST_FORCE_OUTPUT_TEST_RESULT stForceOutTestResult)
        {
            return Fail();
        }

        public virtual int CloseForSLICE()
        {
            return Fail();
        }

        public virtual int GetIntelModuleParameterRunForSLICE(ST_INTEL_PARAM_READ stProfibusMonData, ref ST_INTEL_PARAM_READ_RESULT stIntelParamResult)
        {
            return Fail();
        }

        public virtual int GetHeadModuleStatusMonitorRunForSLICE(ref ST_HEAD_MODULE_MONITOR_DATA stHeadModuleMonitor)
        {
            return Fail();
        }

        public virtual int GetNetworkParameterMonitorDataRunForSLICE(ref ST_NETWORK_PARAM_MONITOR_DATA stNetworkMonData)
        {
            return Fail();
        }

        public virtual int GetPROFIBUSSideMonitorDataRunForSLICE(ref ST_PROFIBUS_SIDE_MONITOR_DATA stProfibusMonData)
        {
            return Fail();
        }

        public virtual int GetSetIntelModuleParameterRunForSLICE(ST_INTEL_PARAM_WRITE stIntelParamWrite, ref ST_INTEL_PARAM_WRITE_RESULT stIntelParamWriteResult)
        {
            return Fail();
        }

        /// <summary>
        /// Neither usSMInf nor the bModuleInf array reference is replaced. A caller passing null
        /// gets null back, and bTotalSliceNumber is not used.
        /// </summary>
        public virtual int GetSliceModuleInformationRunForSLICE(ref ushort usSMInf, ref ST_MODULE_INFORMATION[] bModuleInf, byte bTotalSliceNumber)
        {
            return Fail();
        }

        public virtual int GetSliceModuleMonitorDataRunForSLICE(ushort usSliceNumber, ref ST_MODULE_MONITOR_DATA stModuleMonData)
        {
            return Fail();
        }

        public virtual int GetConnectionDataForSLICE(ref ST_CNCTDATA_SLICE stCnctData)
        {
            return Fail();
        }

        /// <summary>
        /// All five ref values, including szTypeName, keep the caller's values, so a null string
        /// passed in is still null after the call.
        /// </summary>
        public virtual int NeoWhoAreYouForSLICE(ref ushort usTypeCode, int lEntryStatus, ref string szTypeName, ref int lExtensionFlag, ref int lExtensionTypeCodeNumber, ref int lExtensionTypeCode)
        {
            return Fail();
        }

        /// <summary>
        /// Opening fails, and CloseForSLICE fails on its own regardless of it, so an
        /// open-then-close sequence cannot succeed here.
        /// </summary>
        public virtual int OpenForSLICE()
        {
            return Fail();
        }

        public virtual int OSDownloadForSLICE(byte bSliceTotalStation, ushort usSliceNumber, byte bBootProgram, byte bOSProgram, ref byte bResult)
        {
            return Fail();
        }

        public virtual int OSUploadForSLICE(ushort wSliceNumber, ref byte[] bUploadData)
        {
            return Fail();
        }

        public virtual int ReleaseConnectToSLICE()
        {
            // Succeeds unconditionally without consulting Navigator, so teardown never reports the
            // unsupported error, even with no handle set.
            return 0;
        }

        public virtual int ResetHeadModuleRunForSLICE()
        {
            return Fail();
        }

        public virtual int SetCommandRunForSLICE(ST_SLICE_COMMAND stSliceCommand, ref ST_SLICE_COMMAND_RESULT stSliceCommandResult)
        {
            return Fail();
        }

        public virtual int SetConnectionDataForSLICE(ST_CNCTDATA_SLICE stCnctData)
        {
            return Fail();
        }

        public virtual int SetForceOutTestDataRunForSLICE(ST_FORCE_OUTPUT_TEST_DATA stForceOutData, ref ST_FORCE_OUTPUT_TEST_RESULT stForceOutTestResult)
        {
            return Fail();
        }

        public virtual int StartForceOutTestModeRunForSLICE(ST_FORCE_OUTPUT_TEST_REQUEST stForceOutTestRequest, ref ST_FORCE_OUTPUT_TEST_RESULT stForceOutTestResult)
        {
            return Fail();
        }
    }
}
