namespace Mileria.GXW3.Dialog.Online.OnlineOperation.CondDeviceTest.Managed
{
    // The message ID sets the conditional device test dialogs return and compare. No part holds
    // them; their values stay apart from CondDeviceErrorCode (0 to 32), so that a code of one set
    // is never read as one of the other.

    /// <summary>Results of the confirm list's checks (load, save, add, selection).</summary>
    public enum PSMID_PRG
    {
        PELNOLOR_PSM_ERR_PRG_0001 = 0x30001,
        PELNOLOR_PSM_ERR_PRG_3155 = 0x33155,
        PELNOLOR_PSM_ERR_PRG_3156 = 0x33156,
        PELNOLOR_PSM_ERR_PRG_3157 = 0x33157,
        PELNOLOR_PSM_ERR_PRG_3163 = 0x33163,
        PELNOLOR_PSM_ERR_PRG_3167 = 0x33167,
        PELNOLOR_PSM_ERR_PRG_3168 = 0x33168,
        PELNOLOR_PSM_ERR_PRG_3170 = 0x33170,
    }

    /// <summary>The confirm dialog's file errors (reading or writing the saved list).</summary>
    public enum OnlineDialogId
    {
        ID_CONDDEVICETEST_LOADERROR = 0x40001,
        ID_CONDDEVICETEST_SAVEERROR = 0x40002,
    }

    /// <summary>Results of the online operations the confirm dialog starts.</summary>
    public enum OnlineResultID
    {
        RID_OL_NOTCONNECTED = 0x50001,
        RID_CDT_CHECKERROR = 0x50002,
    }

    /// <summary>
    /// The window messages that would activate the dialog (mouse activation, a click on the
    /// caption or the client area, a key): while the main frame is disabled they are swallowed.
    /// </summary>
    public enum DialogMessageId
    {
        DMID_ACTIVATE = 0x0021,             // WM_MOUSEACTIVATE
        DMID_ACTIVATE_MOUS_CLICK = 0x00A1,  // WM_NCLBUTTONDOWN
        DMID_ACTIVATE_MOUS_CLICK_ = 0x0201, // WM_LBUTTONDOWN
        DMID_ACTIVATE_KEY = 0x0100,         // WM_KEYDOWN
        DMID_ACTIVATE_KEY_ = 0x0104,        // WM_SYSKEYDOWN
    }

    /// <summary>Messages posted to the suite's main window.</summary>
    public enum GXW3Message : uint
    {
        /// <summary>A modeless dialog closed or lost the focus (wParam: its handle).</summary>
        GXW3_CHILDFRAME_KILLFOCUS = Mileria.GXW3.MessageID.WM_MODELESS_DIALOG_DEACTIVE_MESSAGE,
    }

    /// <summary>Which dialog asks CondDeviceTestFunction.GetMessage for a message.</summary>
    public enum METHOD_ARGUMENT
    {
        /// <summary>The confirm dialog (the register dialog asks with CDE_FUNCTION_TYPE_NORMAL_MONITOR).</summary>
        LABEL_MESSAGE = 1,
    }

    /// <summary>Results of the register dialog's registration.</summary>
    public enum CondDeviceTestResultCode
    {
        OK = 0,
        ERROR_EXECUTE_EXCEPTION = 0x60001,
        ERROR_GET_FILENAME_STEPNO = 0x60002,
        ERROR_GET_SETTING_VALUE = 0x60003,
    }

    /// <summary>Status codes of the step information controller: 0 is success.</summary>
    public enum ErrorCode : uint
    {
        ERR_CD_CMN_NORMALLY = 0,
    }

    /// <summary>Checks of the function's set-up (a controller it needs is missing).</summary>
    internal static class SafetyUtility
    {
        public static void SafetyAssert(bool condition)
        {
            System.Diagnostics.Debug.Assert(condition);
        }
    }
}
