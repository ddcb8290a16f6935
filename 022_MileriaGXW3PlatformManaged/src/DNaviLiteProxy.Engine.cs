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
            get { return CommunicationEngine.FromHandle((IntPtr)m_lpIDNavi); }
        }

        /// <summary>Records and returns the error of an operation the engine cannot run here.</summary>
        private int Fail()
        {
            DataNavigator navi = Navigator;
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

        public virtual int GetConnectID(ref int lplConnectID)
        {
            return Fail();
        }

        public virtual int GetCorrESError(ref uint lpulErrorCode)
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

        public virtual IDNavi_ConnectToSLICELiteProxy GetDNavi_ConnectToSLICEProxy()
        {
            return null;
        }

        public virtual IDNavi_FileOperationLiteProxy GetDNavi_FileOperationProxy()
        {
            return null;
        }

        public virtual IDNavi_FrgnInfoOperationLiteProxy GetDNavi_FrgnInfoOperationProxy()
        {
            return null;
        }

        public virtual IDNavi_PassOperationLiteProxy GetDNavi_PassOperationProxy()
        {
            return null;
        }

        public virtual IDNavi_PcCommOperationLiteProxy GetDNavi_PcCommOperationProxy()
        {
            return null;
        }

        public virtual IDNavi_PcEasyFunctionOperationLiteProxy GetDNavi_PcEasyFunctionProxy()
        {
            return null;
        }

        public virtual IDNavi_PcHighSpeedOperationLiteProxy GetDNavi_PcHighSpeedOperationProxy()
        {
            return null;
        }

        public virtual IDNavi_PcMonOperationLiteProxy GetDNavi_PcMonOperationProxy()
        {
            return null;
        }

        public virtual IDNavi_PcOfflineDataLiteProxy GetDNavi_PcOfflineDataProxy()
        {
            return null;
        }

        public virtual IDNavi_RegistryOperationLiteProxy GetDNavi_RegistryOperationProxy()
        {
            return null;
        }

        public virtual IDNavi_SPLiteProxy GetDNavi_SPLiteProxy()
        {
            return null;
        }

        public virtual int GetErrorMessage(uint dwErrorCode, ref string lpszMessage, ref uint lpdwRetVal)
        {
            return Fail();
        }

        public virtual int GetGroupID(ref int lplGroupID)
        {
            return Fail();
        }

        public virtual int GetLastCompositeErrorCode(ref uint lpulErrorCode)
        {
            return Fail();
        }

        public virtual int GetLastDNaviErrorCode(ref uint lpulErrorCode)
        {
            return Fail();
        }

        public virtual int GetMfcErrorMessage(ref string szErrorMessage)
        {
            return Fail();
        }

        public virtual int GetNaviErrorMessage(ref string lpszDNaviMessage, ref uint lpdwMessageBoxType)
        {
            return Fail();
        }

        public virtual int GetProjectCodePage(ref int lplUICodePage, ref uint lpdwRetVal)
        {
            return Fail();
        }

        public virtual int Initialize(IDNaviServerLiteProxy cDNaviServerProxy, int lGroupID, int lConnectID)
        {
            return Fail();
        }

        public virtual int IsESError(ref bool bResult)
        {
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

        public virtual int ResetError()
        {
            return Fail();
        }

        public virtual int SetErrorCode(uint ErrorCode, byte CategoryID)
        {
            return Fail();
        }

        public virtual int SetSemaphoreTimer(uint uiTime, short sGroup)
        {
            return Fail();
        }

        public virtual int ShowMessage(ref uint lpdwRetVal, uint ErrCode, int lMin, int lMax, ref string[] String, short sdirection)
        {
            return Fail();
        }

        public virtual int ShowNaviErrorMessage(ref uint ulRetVal)
        {
            return Fail();
        }
    }
}
