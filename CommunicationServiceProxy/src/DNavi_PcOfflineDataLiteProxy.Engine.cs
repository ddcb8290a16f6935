/*
 * Resolves this proxy's native handle to a DataNavigator and sends every offline-data member here
 * to Fail, apart from ReleasePcOfflineData. No setter stores its argument and no getter writes its
 * ref parameters, so a value given to a Set method here is never read back by its Get partner.
 * Only the connection, drive and duplex connection settings round-trip, because they go through
 * navi.Settings. Fail returns navi.Unsupported()'s code when a navigator exists and the
 * NotSupported constant when it does not.
 */
using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;
using Mileria.GXW3.Platform.Native;

namespace Mileria.GXW3.Platform.Managed
{
    /// <summary>
    /// The DNavi_PcOfflineDataLiteProxy members the native engine offers that have no device behind them here: each
    /// fails with CommunicationEngine.NotSupported (releases succeed).
    /// </summary>
    public partial class DNavi_PcOfflineDataLiteProxy
    {
        /// <summary>The native navigator behind this proxy, or null before it is set.</summary>
        private unsafe DataNavigator Navigator
        {
            // Looked up again on every read, so a handle changed between two calls yields a
            // different navigator. Methods that use it more than once copy it to a local first.
            get { return CommunicationEngine.FromHandle((IntPtr)m_lpIDNavi_PcOfflineData); }
        }

        /// <summary>Records and returns the error of an operation the engine cannot run here.</summary>
        private int Fail()
        {
            DataNavigator navi = Navigator;
            // The null branch returns without recording anything, because there is no navigator to
            // keep the error.
            return navi != null ? navi.Unsupported() : CommunicationEngine.NotSupported;
        }

        public virtual int ReleasePcOfflineData()
        {
            // Returns 0 whether or not a navigator is set, and frees nothing held by this proxy.
            return 0;
        }

        public virtual int ChgLadderLogicTest()
        {
            return Fail();
        }

        public virtual int IsLLTStatus(ref bool bLLTStatus)
        {
            // bLLTStatus keeps the value the caller passed in; only the return code carries an
            // outcome.
            return Fail();
        }

        public virtual int SetOnlineCpu(uint ulCpuType, string szCpuStr)
        {
            return Fail();
        }

        /// <summary>
        /// SetOnlineCpu keeps nothing, so this pair cannot round-trip, and ulCpuType and szCpuStr
        /// are left as passed.
        /// </summary>
        public virtual int GetOnlineCpu(ref uint ulCpuType, ref string szCpuStr)
        {
            return Fail();
        }

        public virtual int SetProjectCpu(string szCpuStr)
        {
            return Fail();
        }

        public virtual int GetProjectCpu(ref string szCpuStr)
        {
            return Fail();
        }

        public virtual int GetCpuSeries(ref ushort usSeries)
        {
            return Fail();
        }

        /// <summary>
        /// Both ref counts stay as passed, and SetAkiCap below does not store its values either.
        /// </summary>
        public virtual int GetAkiCap(ref int lAkicap, ref int lRenakicap)
        {
            return Fail();
        }

        public virtual int SetAkiCap(int lAkicap, int lRenakicap)
        {
            return Fail();
        }

        public virtual int SetAkiFlag(int lAki_flag)
        {
            return Fail();
        }

        public virtual int GetAkiFlag(ref int lAki_flag)
        {
            return Fail();
        }

        public virtual int CheckNetBoardCpuGroup(ushort usBoardType, ref uint ulCpuType, ref string szCpuStr)
        {
            return Fail();
        }

        public virtual int ChangeCpuType(ushort usSeriesID, ushort usNewPCTypeID)
        {
            return Fail();
        }

        /// <summary>
        /// lRetVal is never written; only the return code carries an outcome.
        /// </summary>
        public virtual int CnvCpuGroupForGPPW(string szCpuStr, ref int lRetVal)
        {
            return Fail();
        }

        public virtual int CnvC24CpuGroupForGPPW(string szCpuStr, ref int lRetVal)
        {
            return Fail();
        }

        public virtual int CnvUC24CpuGroupForGPPW(string szCpuStr, ref int lRetVal)
        {
            return Fail();
        }

        public virtual int SetPCConnection(uint ulCmbPos3, uint ulCmbPos4, uint ulCmbPos5)
        {
            return Fail();
        }

        public virtual int CheckC24GetCpuGroup(ref uint ulCpuType, ref string szCpuStr)
        {
            return Fail();
        }

        public virtual int CheckUC24GetCpuGroup(ref uint ulCpuType, ref string szCpuStr)
        {
            return Fail();
        }

        public virtual int GetPCConnection(ref uint ulCmbPos3, ref uint ulCmbPos4, ref uint ulCmbPos5)
        {
            return Fail();
        }

        /// <summary>
        /// The three mode values are neither stored nor checked.
        /// </summary>
        public virtual int ChgMacTransMode(ushort usMode, ushort usSeriesID, ushort usUnit)
        {
            return Fail();
        }

        public virtual int SetRetryCount(int lRCount)
        {
            return Fail();
        }

        public virtual int GetRetryCount(ref int lRCount)
        {
            return Fail();
        }

        /// <summary>
        /// The password string is not kept anywhere, and GetRemotePassword leaves its ref argument
        /// unchanged.
        /// </summary>
        public virtual int SetRemotePassword(string szPassword)
        {
            return Fail();
        }

        public virtual int GetRemotePassword(ref string szPassword)
        {
            return Fail();
        }

        public virtual int ResetRemotePassword()
        {
            return Fail();
        }

        public virtual int ChgCpuTypeStr(string szBefCpuStr, ref string szAftCpuStr)
        {
            return Fail();
        }

        /// <summary>
        /// bDataList keeps the array the caller passed, including null.
        /// </summary>
        public virtual int GetTranferSettingInformatin(ref byte[] bDataList)
        {
            return Fail();
        }

        public virtual int SetTranferSettingInformatin(byte[] bDataList)
        {
            return Fail();
        }

        public virtual int CnvFromDetailPcTypeToAboutPcTypeByESCode(int lEsCpuType, ref int lAbstraction)
        {
            return Fail();
        }

        public virtual int GetBaudrateStatusInDNavi(ref int lConnectBaudrate, ref int lParamStatus, ref int lErrorCode)
        {
            return Fail();
        }

        public virtual int IsPrjCpuType( ref ushort usCpuType)
        {
            return Fail();
        }

        /// <summary>
        /// None of the five ref outputs, including the four arrays, is assigned. Because lCount
        /// keeps its incoming value, loops driven by it must check the return code first.
        /// </summary>
        public virtual int GetSupportCPUinDNaviPlus(int lCpuType, ref int lCount, ref string[] szCpuStrList, ref string[] szEsCpuStrList, ref int[] lEasysocketCodeList, ref int[] lGppwCodeList)
        {
            return Fail();
        }

        public virtual int GetDeviceDataListOfAutoRefreshForQ(int lEasysocketCode, ref string szDevName, ref int lDeviceRange)
        {
            return Fail();
        }

        public virtual int GetEquivalentCPUforQ(string szDevName, ref int lCount, ref int[] lProperCodeList, ref int[] lEquivalentCodeList)
        {
            return Fail();
        }

        /// <summary>
        /// SetWaitingCount keeps nothing, so GetWaitingCount below cannot return it.
        /// </summary>
        public virtual int SetWaitingCount(uint ulWait)
        {
            return Fail();
        }

        public virtual int GetWaitingCount(ref uint ulWait)
        {
            return Fail();
        }

        public virtual int GetDuplexQCPUErrorCode(ref int lControlResult, ref int lSystemResult)
        {
            return Fail();
        }

        public virtual int GetDuplexCPUStatusForDownloadInOffline(ref int lMode, ref int lSystem, ref int lAffiliate)
        {
            return Fail();
        }

        public virtual int SetTransientPathInformationToDNavi(ST_QNPRH_PAIRINFO stQnprhPairInfoList)
        {
            return Fail();
        }

        public virtual int AdjustLeapYear(int lStatus)
        {
            return Fail();
        }

        /// <summary>
        /// The MarshalAs attribute on the bool parameter only changes how it is marshalled across
        /// an interop boundary; in a managed call it has no effect on this body.
        /// </summary>
        public virtual int StartEndSim2(string szWorkSpaceHome, string szWorkSpaceName, string szProjectName, string szUserName, string szPassword, [MarshalAs(UnmanagedType.U1)] bool bSimulation, int lStartMode)
        {
            return Fail();
        }

        public virtual int SetQSLoginUserName(string szUserName)
        {
            return Fail();
        }

        public virtual int SetCPUAccessPassword(string szAccessPassword)
        {
            return Fail();
        }

        /// <summary>
        /// The sbyte array is neither read nor copied.
        /// </summary>
        public virtual int SetSemaphoreID(sbyte[] cSemaphoreID)
        {
            return Fail();
        }

        public virtual int SetBackupFlag([MarshalAs(UnmanagedType.U1)] bool bCloseBackupFlag, [MarshalAs(UnmanagedType.U1)] bool bDeleteBackupFlag)
        {
            return Fail();
        }

        public virtual int SetZ32DeviceInformation(byte[] bTargetDeviceTypeList, int lDeviceTypeCount)
        {
            return Fail();
        }

        public virtual int SetRemotePassFlag()
        {
            return Fail();
        }

        /// <summary>
        /// StartOptimizeCommunication and EndOptimizeCommunication both go to Fail, so there is no
        /// started state for End to close.
        /// </summary>
        public virtual int StartOptimizeCommunication(int lMethod)
        {
            return Fail();
        }

        public virtual int EndOptimizeCommunication()
        {
            return Fail();
        }

        public virtual int SetCompulsionReconnectQnUDE(int lCompulFlag)
        {
            return Fail();
        }

        /// <summary>
        /// ullLargeFreeSize is left as passed, and SetAkiCap_LargeFreeSize does not keep a value
        /// for it.
        /// </summary>
        public virtual int GetAkiCap_LargeFreeSize(ref ulong ullLargeFreeSize)
        {
            return Fail();
        }

        public virtual int SetAkiCap_LargeFreeSize(ulong ullLargeFreeSize)
        {
            return Fail();
        }

        /// <summary>
        /// Although both parameters are ref, neither is written.
        /// </summary>
        public virtual int SetDuplexQCPUErrorCode(ref int lControlResult, ref int lSystemResult)
        {
            return Fail();
        }
    }
}
