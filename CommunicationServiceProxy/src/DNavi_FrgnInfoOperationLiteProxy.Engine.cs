/*
 * Supplies DNavi_FrgnInfoOperationLiteProxy with its CPU-type, PLC-series, path and
 * diagnostic-pointer queries, all answered by Fail. Fail resolves the navigator from the handle
 * field on each call and either lets it produce the error through Unsupported or returns the
 * engine constant. Because no ref argument is written, every answer a caller would read, whether a
 * bool, ID, string, array or IntPtr, comes back as the caller supplied it. The returned code is
 * therefore the only meaningful result, and ReleaseFrgnInfoOperation is the one member that
 * returns 0.
 */
using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;
using Mileria.GXW3.Platform.Native;

namespace Mileria.GXW3.Platform.Managed
{
    /// <summary>
    /// The DNavi_FrgnInfoOperationLiteProxy members the native engine offers that have no device behind them here: each
    /// fails with CommunicationEngine.NotSupported (releases succeed).
    /// </summary>
    public partial class DNavi_FrgnInfoOperationLiteProxy
    {
        /// <summary>The native navigator behind this proxy, or null before it is set.</summary>
        private unsafe DataNavigator Navigator
        {
            // The handle is cast to IntPtr for the lookup, and the result is not cached, so each
            // Fail call sees the navigator currently mapped to that handle.
            get { return CommunicationEngine.FromHandle((IntPtr)m_lpIDNavi_FrgnInfoOperation); }
        }

        /// <summary>Records and returns the error of an operation the engine cannot run here.</summary>
        private int Fail()
        {
            DataNavigator navi = Navigator;
            // When a navigator is present, Unsupported decides the code; otherwise the shared
            // constant is returned without consulting any navigator.
            return navi != null ? navi.Unsupported() : CommunicationEngine.NotSupported;
        }

        public virtual int ConvertPLCTypeIDEsToGppw(int lEsCpuTypeID, ref int lCpuTypeID, ref int lReturnCode)
        {
            // There are two error channels here, the return value and lReturnCode. Only the return
            // value is set, and lReturnCode keeps the caller's value.
            return Fail();
        }

        public virtual int ConvertPLCTypeIDGppwToEs(int lCpuTypeID, ref int lEsCpuTypeID, ref int lReturnCode)
        {
            return Fail();
        }

        /// <summary>
        /// szNewPLCTypeName is not derived from szOldPLCTypeName; it stays as passed, and
        /// szLanguage is not read.
        /// </summary>
        public virtual int ConvertPLCTypeString(string szLanguage, string szOldPLCTypeName, ref string szNewPLCTypeName, ref int lReturnCode)
        {
            return Fail();
        }

        /// <summary>
        /// ipCnctPtr stays as passed; for example, IntPtr.Zero stays IntPtr.Zero. It must not be
        /// used as a native pointer unless the returned code has been checked first.
        /// </summary>
        public virtual int GetCnctMgrPtr(ref IntPtr ipCnctPtr)
        {
            return Fail();
        }

        /// <summary>
        /// All three route values keep the caller's values; none is zeroed.
        /// </summary>
        public virtual int GetConnectionRoute(ref ushort sRoute1, ref ushort sRoute2, ref ushort sRoute3)
        {
            return Fail();
        }

        public virtual int GetCPUTypeString(ref string szCpuTypeString)
        {
            return Fail();
        }

        /// <summary>
        /// The lookup string is ignored and sCpuSeriesID is not written, so any input leaves the
        /// output exactly as the caller passed it.
        /// </summary>
        public virtual int GetCpuSeriesID(string szCpuTypeString, ref ushort sCpuSeriesID)
        {
            return Fail();
        }

        public virtual int GetCpuSeriesID2(ref ushort sCpuSeriesID)
        {
            return Fail();
        }

        public virtual int GetCpuSeriesIDGppwVer(string szCpuTypeString, ref ushort usCpuID)
        {
            return Fail();
        }

        public virtual int GetCpuTypeID(string szCpuTypeString, ref ushort sCpuTypeID)
        {
            return Fail();
        }

        public virtual int GetCpuTypeID2(ref ushort sCpuTypeID)
        {
            return Fail();
        }

        public virtual int GetESCpuTypeID(string szCpuTypeString, ref ushort sCpuTypeID)
        {
            return Fail();
        }

        public virtual int GetESCpuTypeID2(ref ushort sCpuTypeID)
        {
            return Fail();
        }

        /// <summary>
        /// As with GetCnctMgrPtr, ipEtherPtr comes back unchanged and holds no engine object.
        /// </summary>
        public virtual int GetEtherDiagMgrPtr(ref IntPtr ipEtherPtr)
        {
            return Fail();
        }

        /// <summary>
        /// bExtraMode is not written, so the caller sees only its own prior value.
        /// </summary>
        public virtual int GetExtraModeForProjectDB2(ref bool bExtraMode)
        {
            return Fail();
        }

        public virtual int GetFunctionHideMode(ref uint ulHideMode)
        {
            return Fail();
        }

        /// <summary>
        /// szInstallString is not set, so a caller that builds a path from it gets its own starting
        /// value, possibly null.
        /// </summary>
        public virtual int GetInstallPath(ref string szInstallString)
        {
            return Fail();
        }

        public virtual int GetInstallPathOfDNaviSatellite(ref string szCpuTypeString)
        {
            return Fail();
        }

        public virtual int GetLanguageString(ref string szLanguageString)
        {
            return Fail();
        }

        public virtual int GetMakerString(ref string szMakerString)
        {
            return Fail();
        }

        public virtual int GetMaxIONumber(ref ushort sCpuSeriesID)
        {
            return Fail();
        }

        public virtual int GetESCpuTypeString(string szCpuTypeString, ref string szESCpyTypeString)
        {
            return Fail();
        }

        public virtual int GetESCpuTypeString2(ref string szESCpyTypeString)
        {
            return Fail();
        }

        public virtual int GetMessageLanguageString(ref string szCpuTypeString)
        {
            return Fail();
        }

        public virtual int GetMNETonEtherDiagMgrPtr(ref IntPtr ipMNetPtr)
        {
            return Fail();
        }

        /// <summary>
        /// lMonCycleTime is left unchanged; a caller using it as a timer interval would use
        /// whatever it passed in, for example 0.
        /// </summary>
        public virtual int GetMonitorCycleTime(ref int lMonCycleTime)
        {
            return Fail();
        }

        public virtual int GetMonitorFlg(ref bool bMonFlag)
        {
            return Fail();
        }

        public virtual int GetNet10RemoteMasterIOStatus(ushort sUnitNo, ref bool bRMIOStatus)
        {
            return Fail();
        }

        public virtual int GetParameterVersionInfo(ref uint ulSupportStructionVersion)
        {
            return Fail();
        }

        public virtual int GetPCDiagPtr(ref IntPtr ipPCDiagPtr)
        {
            return Fail();
        }

        public virtual int GetPlcSeriesEx(int lPlcTypeID, ref int lPlcSeriesExType)
        {
            return Fail();
        }

        public virtual int GetPlcSeriesID(int lPLCTypeID, ref int lPLCSeriesID)
        {
            return Fail();
        }

        /// <summary>
        /// The array reference is not replaced: a null passed in stays null, and iterating it
        /// afterwards would fail in the caller.
        /// </summary>
        public virtual int GetPlcSeriesIDList(ref int[] lPlcSeriesIDList)
        {
            return Fail();
        }

        public virtual int GetPlcSeriesString(int lPLCSeriesID, ref string szPLCSeriesString)
        {
            return Fail();
        }

        public virtual int GetPlcSeriesString2(int lPLCSeriesID, ref string szPLCSeriesString)
        {
            return Fail();
        }

        /// <summary>
        /// lPLCTypeID stays as passed, so an ID of 0 from the caller would reach later calls such
        /// as GetPlcTypeString unchanged, where it fails as well.
        /// </summary>
        public virtual int GetPlcTypeID(string szPLCType, ref int lPLCTypeID)
        {
            return Fail();
        }

        public virtual int GetPlcTypeIDList(int lPlcSeriesID, ref int[] lPlcTypeIDList)
        {
            return Fail();
        }

        public virtual int GetPlcTypeLanguage(int lPLCTypeID, ref int lSupportLanguage)
        {
            return Fail();
        }

        public virtual int GetPlcTypeString(int lPLCTypeID, ref string szPLCType)
        {
            return Fail();
        }

        public virtual int GetProtectCancelMessageMode(ref int lMessageMode)
        {
            return Fail();
        }

        public virtual int GetSPForeignInformation(ref IntPtr ipSPforeignPtr)
        {
            return Fail();
        }

        /// <summary>
        /// lCount and SupportFunction are both unchanged, so a caller that passes lCount 5 with a
        /// three-element array gets that mismatch back.
        /// </summary>
        public virtual int GetSupportFunctionInfo(ref int lCount, ref uint[] SupportFunction)
        {
            return Fail();
        }

        public virtual int GetSupportInstructionVersionForLib(ref int lSupportInstructionVersion)
        {
            return Fail();
        }

        public virtual int GetUsbSupportedFlg(ref bool bUSBSpt)
        {
            return Fail();
        }

        /// <summary>
        /// No Is member writes bResult, so a false result cannot be told apart from the caller's
        /// initial false unless the returned code is checked.
        /// </summary>
        public virtual int IsACPU(ref bool bResult)
        {
            return Fail();
        }

        public virtual int IsAMotionCPU(ref bool bResult)
        {
            return Fail();
        }

        public virtual int IsAnACPU(ref bool bResult)
        {
            return Fail();
        }

        public virtual int IsAnUCPU(ref bool bResult)
        {
            return Fail();
        }

        public virtual int IsFxCPU(ref bool bResult)
        {
            return Fail();
        }

        /// <summary>
        /// sCputype is not examined, so the answer does not depend on it, and bResult is left as
        /// passed.
        /// </summary>
        public virtual int IsFxCPU_FX3G(ushort sCputype, ref bool bResult)
        {
            return Fail();
        }

        public virtual int IsFxCPU_FX3U(ushort sCputype, ref bool bResult)
        {
            return Fail();
        }

        public virtual int IsLCPU(ushort sCputype, ref bool bResult)
        {
            return Fail();
        }

        public virtual int IsLCPU_Head(ushort sCputype, ref bool bResult)
        {
            return Fail();
        }

        public virtual int IsQCPU(ref bool bResult)
        {
            return Fail();
        }

        public virtual int IsQCPU_AMode(ref bool bResult)
        {
            return Fail();
        }

        public virtual int IsQCPU_Basic(ushort sCpuType, ref bool bResult)
        {
            return Fail();
        }

        public virtual int IsQCPU_QnPH(ushort sCpuType, ref bool bResult)
        {
            return Fail();
        }

        public virtual int IsQCPU_QnPRH(ushort sCpuType, ref bool bResult)
        {
            return Fail();
        }

        public virtual int IsQCPU_QnU(ushort sCputype, ref bool bResult)
        {
            return Fail();
        }

        public virtual int IsQCPU_QnU_Small(ushort sCputype, ref bool bResult)
        {
            return Fail();
        }

        public virtual int IsQCPU_QSS(ushort sCpuType, ref bool bResult)
        {
            return Fail();
        }

        public virtual int IsQCPU_RemoteIO(ushort sCpuType, ref bool bResult)
        {
            return Fail();
        }

        public virtual int IsQCPU_Univ(ushort sCputype, ref bool bResult)
        {
            return Fail();
        }

        public virtual int IsQnACPU(ref bool bResult)
        {
            return Fail();
        }

        /// <summary>
        /// Like the other checks, this fails rather than answering false.
        /// </summary>
        public virtual int IsQnPRHCPUSupported(ref bool bResult)
        {
            return Fail();
        }

        public virtual int IsQnUDCPU(ushort sCputype, ref bool bResult)
        {
            return Fail();
        }

        public virtual int IsQnUDECPU(ushort sCputype, ref bool bResult)
        {
            return Fail();
        }

        public virtual int IsQnUDVCPU(ushort sCputype, ref bool bResult)
        {
            return Fail();
        }

        public virtual int IsQSCPU(ushort sCputype, ref bool bResult)
        {
            return Fail();
        }

        /// <summary>
        /// Returns 0 without resolving the navigator, so release succeeds even if the handle maps
        /// to nothing.
        /// </summary>
        public virtual int ReleaseFrgnInfoOperation()
        {
            return 0;
        }
    }
}
