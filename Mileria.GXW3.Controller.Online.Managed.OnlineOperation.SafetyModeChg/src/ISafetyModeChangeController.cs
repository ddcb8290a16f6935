// The safety mode change controller's interface (not in the first commit): written from the calls
// of the safety mode change dialog (293), the safety data check (292) and the binary watch's online
// adapter (010); part 161
// holds its proxy.
using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;
using Mileria.GXW3.ServiceBus.Managed;

namespace Mileria.GXW3.Controller.Online.Managed.OnlineOperation.SafetyModeChg
{
    public interface ISafetyModeChangeController : IService
    {
        /// <summary>Logs on to the connected CPU for the page lMode names; szName gets the CPU's name. 0 on success.</summary>
        uint NeoWhoAreYou(ref string szName, int lMode, ref uint uiResult);

        /// <summary>The message for an error code this controller returned; false when it has none.</summary>
        [return: MarshalAs(UnmanagedType.U1)]
        bool GetErrorMessage(uint uiErrorCode, out string strErrorMessage);

        /// <summary>The window the controller's own messages and logon dialog belong to.</summary>
        void SetHWND(IntPtr hWnd);

        /// <summary>The CPU's operating mode (0 safety, 1 test). 0 on success.</summary>
        uint GetSafetyMode(out int iMode);

        /// <summary>Switches the CPU lTarget to safety mode; bRet tells whether it switched.</summary>
        uint TryToSafetyMode(uint uiUserAuthenticated, [MarshalAs(UnmanagedType.U1)] out bool bRet, int lTarget);

        /// <summary>Switches the CPU to test mode; bRet tells whether it switched.</summary>
        uint TryToTestMode(uint uiUserAuthenticated, [MarshalAs(UnmanagedType.U1)] out bool bRet);

        /// <summary>Test mode for whichever CPU is connected; bDuplex tells the caller to go the redundant pair's way instead.</summary>
        uint TryToTestModeDuplexEither(uint uiUserAuthenticated, [MarshalAs(UnmanagedType.U1)] out bool bDuplex, [MarshalAs(UnmanagedType.U1)] out bool bRet, [MarshalAs(UnmanagedType.U1)] out bool bJumpToBr);

        /// <summary>The connection route's name (for the check's heading); false when not connected.</summary>
        [return: MarshalAs(UnmanagedType.U1)]
        bool GetConnectType(ref string szConType);

        /// <summary>The personal computer's date and time as the check's file records it.</summary>
        [return: MarshalAs(UnmanagedType.U1)]
        bool GetSystemDate(ref string szDateTime);

        /// <summary>The safety files with their CPU and project sides. 0 on success.</summary>
        uint GetMainDataInfo(ref List<ST_SAFETYCHK_MAINDATA_INFO> mainDataList);

        /// <summary>Up to iMaxNum writes of one file (getType 1, named szItem) or of all files (getType 0). 0 on success.</summary>
        uint GetDetailHistoryInfo(int getType, string szItem, int iMaxNum, ref List<ST_DETAILHISTORY_INFO> historyList);

        /// <summary>Up to iMaxNum changes to safety mode, as GetDetailHistoryInfo. 0 on success.</summary>
        uint GetSafetyModeHistoryInfo(int getType, string szItem, int iMaxNum, ref List<ST_SAFETYMODEHISTORY_INFO> historyList);

        /// <summary>Whether the logged-on user may change the safety data.</summary>
        [return: MarshalAs(UnmanagedType.U1)]
        bool IsUserAuthority();

        /// <summary>Shows the logon to the CPU's user authentication. 0 when logged on.</summary>
        uint ShowUserAuthLogonDlgToPLC([MarshalAs(UnmanagedType.U1)] bool bSafety);
    }

    /// <summary>Results of the controller's and the redundant controller's calls as the dialogs compare them.</summary>
    public enum ResultStatus : uint
    {
        Normal = 0,
        ResultOK = 0,
        Abort = 1,
        CanceledForSanityChecksUser = 2,
        RedStandByFalsification = 3,
    }

    /// <summary>Whether the user was authenticated before a mode change is tried.</summary>
    public enum EnumConfirmUserAuthentication : uint
    {
        NotYet = 0,
        Done = 1,
    }

    /// <summary>The pages a logon (NeoWhoAreYou) is made for.</summary>
    public enum EnumLogonPage
    {
        LP_EL_ACTMODECHG = 1,
    }

    /// <summary>The CPU a safety mode change addresses.</summary>
    public enum CONST_Value
    {
        SafetyCPUMapSafetyCtrlCPU = 0,
    }

    /// <summary>
    /// Which CPUs of a redundant pair a mode change switched, as the redundant controller's
    /// TryToSafetyModeDuplex/TryToTestModeDuplex report it (0 before the call: none reported).
    /// </summary>
    public enum EnumRedund_Mode_Chg_Who : uint
    {
        CHANGE_NO_MAIN_NO_STANDBY = 1,
        CHANGE_SAFETY_MAIN_TEST_STANDBY = 2,
        CHANGE_SAFETY_MAIN_NOT_CHANGE_STANDBY = 3
    }
}
