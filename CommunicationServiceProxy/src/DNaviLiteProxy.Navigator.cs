/*
 * Implements the navigator-level calls of DNaviLiteProxy on top of the DataNavigator found through
 * its handle. These cover the group and connection IDs, a single LastError slot, and factories for
 * the operation proxies. The error getters, setters and message calls all read or write that one
 * LastError slot. Calls that need a navigator fall back to Fail when none resolves. The error
 * getters still return 0 in that case and report NotSupported as the code.
 */
using System;
using Mileria.GXW3.Platform.Native;

namespace Mileria.GXW3.Platform.Managed
{
    /// <summary>
    /// The navigator's operation proxies, each attached to this navigator, and its error state.
    /// </summary>
    public partial class DNaviLiteProxy
    {
        private IntPtr Handle
        {
            // This is the raw native pointer, not resolved to a navigator; it is handed to the
            // operation proxies so they reach the same navigator.
            get { unsafe { return (IntPtr)m_lpIDNavi; } }
        }

        public virtual int Initialize(IDNaviServerLiteProxy cDNaviServerProxy, int lGroupID, int lConnectID)
        {
            DataNavigator navi = Navigator;
            // Initialize succeeds only when the handle resolves and its IDs equal the ones given.
            // The server argument is not used, and a mismatch is not recorded as an error.
            if (navi == null || navi.GroupID != lGroupID || navi.ConnectID != lConnectID) return CommunicationEngine.NotSupported;
            // A successful Initialize starts with a clean error slot.
            navi.LastError = 0;
            return 0;
        }

        public virtual int GetGroupID(ref int lplGroupID)
        {
            DataNavigator navi = Navigator;
            if (navi == null) return Fail();
            lplGroupID = navi.GroupID;
            return 0;
        }

        public virtual int GetConnectID(ref int lplConnectID)
        {
            DataNavigator navi = Navigator;
            if (navi == null) return Fail();
            lplConnectID = navi.ConnectID;
            return 0;
        }

        public virtual int GetLastCompositeErrorCode(ref uint lpulErrorCode)
        {
            DataNavigator navi = Navigator;
            // This returns 0 even with no navigator; the caller then gets NotSupported as the
            // error code itself, so check the code and not the return value.
            lpulErrorCode = navi != null ? (uint)navi.LastError : (uint)CommunicationEngine.NotSupported;
            return 0;
        }

        public virtual int GetLastDNaviErrorCode(ref uint lpulErrorCode)
        {
            return GetLastCompositeErrorCode(ref lpulErrorCode);
        }

        public virtual int GetCorrESError(ref uint lpulErrorCode)
        {
            // The engine keeps no ES (program) errors apart from the navigator's last error.
            lpulErrorCode = 0;
            return 0;
        }

        public virtual int SetErrorCode(uint ErrorCode, byte CategoryID)
        {
            DataNavigator navi = Navigator;
            if (navi == null) return Fail();
            // CategoryID is dropped. The uint is stored as an int and read back as a uint, so
            // large codes survive: 0x80000001 is held as -2147483647 and returned as 0x80000001.
            navi.LastError = (int)ErrorCode;
            return 0;
        }

        public virtual int ResetError()
        {
            // Without a navigator this fails through Fail, unlike the error getters.
            return SetErrorCode(0, 0);
        }

        public virtual int GetErrorMessage(uint dwErrorCode, ref string lpszMessage, ref uint lpdwRetVal)
        {
            // No navigator is needed here: the text comes from the code alone, and lpdwRetVal is
            // always 0.
            lpszMessage = CommunicationEngine.Message(dwErrorCode);
            lpdwRetVal = 0;
            return 0;
        }

        public virtual int GetNaviErrorMessage(ref string lpszDNaviMessage, ref uint lpdwMessageBoxType)
        {
            uint code = 0;
            GetLastCompositeErrorCode(ref code);
            // Gets the message text for the navigator's last error, or for NotSupported when no
            // navigator resolves.
            lpszDNaviMessage = CommunicationEngine.Message(code);
            lpdwMessageBoxType = 0;
            return 0;
        }

        public virtual int ShowNaviErrorMessage(ref uint ulRetVal)
        {
            string message = null;
            uint type = 0;
            GetNaviErrorMessage(ref message, ref type);
            // Blocks until the box is closed, then passes back the DialogResult as a number, which
            // is 1 for OK.
            ulRetVal = (uint)System.Windows.Forms.MessageBox.Show(message);
            return 0;
        }

        public virtual int ShowMessage(ref uint lpdwRetVal, uint ErrCode, int lMin, int lMax, ref string[] String, short sdirection)
        {
            // Only ErrCode is used; the range, string list and direction arguments are ignored.
            lpdwRetVal = (uint)System.Windows.Forms.MessageBox.Show(CommunicationEngine.Message(ErrCode));
            return 0;
        }

        public virtual IDNavi_ConnectToSLICELiteProxy GetDNavi_ConnectToSLICEProxy()
        {
            // Each getter builds a new proxy bound to this navigator's handle. Proxies are
            // therefore not shared between calls, but all stay tied to this navigator.
            DNavi_ConnectToSLICELiteProxy p = new DNavi_ConnectToSLICELiteProxy();
            p.SetConnectToSLICE(Handle);
            return p;
        }

        public virtual IDNavi_FileOperationLiteProxy GetDNavi_FileOperationProxy()
        {
            DNavi_FileOperationLiteProxy p = new DNavi_FileOperationLiteProxy();
            p.SetFileOperation(Handle);
            return p;
        }

        public virtual IDNavi_FrgnInfoOperationLiteProxy GetDNavi_FrgnInfoOperationProxy()
        {
            DNavi_FrgnInfoOperationLiteProxy p = new DNavi_FrgnInfoOperationLiteProxy();
            p.SetFrgnInfoOperation(Handle);
            return p;
        }

        public virtual IDNavi_PassOperationLiteProxy GetDNavi_PassOperationProxy()
        {
            DNavi_PassOperationLiteProxy p = new DNavi_PassOperationLiteProxy();
            p.SetPassOperation(Handle);
            return p;
        }

        public virtual IDNavi_PcCommOperationLiteProxy GetDNavi_PcCommOperationProxy()
        {
            DNavi_PcCommOperationLiteProxy p = new DNavi_PcCommOperationLiteProxy();
            p.SetPCCommOperation(Handle);
            return p;
        }

        public virtual IDNavi_PcEasyFunctionOperationLiteProxy GetDNavi_PcEasyFunctionProxy()
        {
            DNavi_PcEasyFunctionOperationLiteProxy p = new DNavi_PcEasyFunctionOperationLiteProxy();
            p.SetPCEasyFunction(Handle);
            return p;
        }

        public virtual IDNavi_PcHighSpeedOperationLiteProxy GetDNavi_PcHighSpeedOperationProxy()
        {
            DNavi_PcHighSpeedOperationLiteProxy p = new DNavi_PcHighSpeedOperationLiteProxy();
            // The same handle is passed for both of SetPCHighSpeedOperation's pointer arguments.
            p.SetPCHighSpeedOperation(Handle, Handle);
            return p;
        }

        public virtual IDNavi_PcMonOperationLiteProxy GetDNavi_PcMonOperationProxy()
        {
            DNavi_PcMonOperationLiteProxy p = new DNavi_PcMonOperationLiteProxy();
            p.SetMonOperation(Handle);
            return p;
        }

        public virtual IDNavi_PcOfflineDataLiteProxy GetDNavi_PcOfflineDataProxy()
        {
            DNavi_PcOfflineDataLiteProxy p = new DNavi_PcOfflineDataLiteProxy();
            p.SetPcOfflineData(Handle);
            return p;
        }

        public virtual IDNavi_RegistryOperationLiteProxy GetDNavi_RegistryOperationProxy()
        {
            DNavi_RegistryOperationLiteProxy p = new DNavi_RegistryOperationLiteProxy();
            p.SetRegistryOperation(Handle);
            return p;
        }

        public virtual IDNavi_SPLiteProxy GetDNavi_SPLiteProxy()
        {
            DNavi_SPLiteProxy p = new DNavi_SPLiteProxy();
            p.SetDataNavigator_SP(Handle);
            return p;
        }
    }
}
