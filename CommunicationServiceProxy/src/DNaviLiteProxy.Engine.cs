/*
 * Gives DNaviLiteProxy its answers for calls it cannot carry out. Navigator resolves the stored
 * native pointer to its DataNavigator on every access. Fail turns each unsupported call into an
 * error code, going through that navigator when one exists. The ref arguments of these stubs are
 * never written, so callers keep whatever values they passed in.
 */
using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;
using Mileria.GXW3.Platform.Native;

namespace Mileria.GXW3.Platform.Managed
{
    /// <summary>
    /// The DNaviLiteProxy members the native engine offers that have no device behind them here: each
    /// fails with CommunicationEngine.NotSupported (releases succeed).
    /// </summary>
    public partial class DNaviLiteProxy
    {
        /// <summary>The native navigator behind this proxy, or null before it is set.</summary>
        private unsafe DataNavigator Navigator
        {
            // The result is not cached: each read asks CommunicationEngine.FromHandle for the
            // current m_lpIDNavi, so a newly set pointer takes effect at once.
            get { return CommunicationEngine.FromHandle((IntPtr)m_lpIDNavi); }
        }

        /// <summary>Records and returns the error of an operation the engine cannot run here.</summary>
        private int Fail()
        {
            DataNavigator navi = Navigator;
            // With a navigator, Unsupported supplies the code and records it on that navigator.
            // Without one, nothing can hold the error, so the bare NotSupported code is returned.
            return navi != null ? navi.Unsupported() : CommunicationEngine.NotSupported;
        }

        public virtual int ChangeConnectID(int lNewConnectID)
        {
            return Fail();
        }

        public virtual int ChangeGroupID(int lNewGroupID, int lNewConnectID)
        {
            return Fail();
        }

        public virtual int GetApplicationUICodePage(ref int lplUICodePage, ref uint lpdwRetVal)
        {
            return Fail();
        }

        public virtual int GetCorrFileErrorInfo(ref string FilePath, ref short sFileType)
        {
            return Fail();
        }

        public virtual int GetDNaviVersion(ref string szVerName)
        {
            return Fail();
        }

        public virtual int GetDNaviVersionOfEnglish(ref string szVerName)
        {
            return Fail();
        }

        public virtual int GetDNaviVersionOfJapanese(ref string szVerName)
        {
            return Fail();
        }

        public virtual int GetMfcErrorMessage(ref string szErrorMessage)
        {
            return Fail();
        }

        public virtual int GetProjectCodePage(ref int lplUICodePage, ref uint lpdwRetVal)
        {
            return Fail();
        }

        public virtual int IsESError(ref bool bResult)
        {
            // bResult is left as passed, so only the returned code tells the caller that the check
            // did not run.
            return Fail();
        }

        public virtual int IsESKeywordError(ref bool bResult)
        {
            return Fail();
        }

        public virtual int IsFileError(ref bool bResult)
        {
            return Fail();
        }

        public virtual int IsGeneralError(ref bool bResult)
        {
            return Fail();
        }

        public virtual int IsMemoryError(ref bool bResult)
        {
            return Fail();
        }

        public virtual int IsRPasswordError(ref bool bResult)
        {
            return Fail();
        }

        public virtual int IsShareDBError(ref bool bResult)
        {
            return Fail();
        }

        public virtual int SetSemaphoreTimer(uint uiTime, short sGroup)
        {
            // No timer is set; uiTime and sGroup are ignored.
            return Fail();
        }
    }
}
