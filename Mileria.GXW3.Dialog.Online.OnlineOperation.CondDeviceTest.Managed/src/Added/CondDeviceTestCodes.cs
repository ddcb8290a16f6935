namespace Mileria.GXW3.Dialog.Online.OnlineOperation.CondDeviceTest.Managed
{
    /// <summary>
    /// Results of the conditional device test's checks (CondDeviceTestFunction): 0 is success,
    /// each other value one failure, which the dialogs turn into their STRID_GXW3_CDE_ERROR_CODE_*
    /// message. The codes stay inside this assembly.
    /// </summary>
    public enum CondDeviceErrorCode
    {
        CDE_ERROR_CODE_SUCCESS = 0,
        CDE_ERROR_CODE_ABNORMAL,
        CDE_ERROR_CODE_CANTGET_INFO,
        CDE_ERROR_CODE_CONDDEVICE_CREATE_FAIL,
        CDE_ERROR_CODE_CONDITION_NOT_SAVE,
        CDE_ERROR_CODE_CONPIL_CHECKED,
        CDE_ERROR_CODE_CONST_FALSE,
        CDE_ERROR_CODE_DEVICECODE,
        CDE_ERROR_CODE_DEVICE_RANGE_OVER,
        CDE_ERROR_CODE_DISPLAY_ERROR,
        CDE_ERROR_CODE_ERROR_SETTING_VALUE,
        CDE_ERROR_CODE_FAILED,
        CDE_ERROR_CODE_INVALID_DATATYPE,
        CDE_ERROR_CODE_INVALID_STEPNO,
        CDE_ERROR_CODE_INVALID_VARIABLETYPE,
        CDE_ERROR_CODE_NG_MACRO_FBINSTANCE,
        CDE_ERROR_CODE_NG_PVLABEL,
        CDE_ERROR_CODE_NOT_INT,
        CDE_ERROR_CODE_NOT_REGISTERED,
        CDE_ERROR_CODE_NO_COMPILE,
        CDE_ERROR_CODE_NO_DATA,
        CDE_ERROR_CODE_NO_MEMBER_LABEL,
        CDE_ERROR_CODE_NULL_INPUT_DATATYPE,
        CDE_ERROR_CODE_NULL_INPUT_DEVICE,
        CDE_ERROR_CODE_OVER_BRANCH,
        CDE_ERROR_CODE_OVER_END,
        CDE_ERROR_CODE_PROGRAM_EMPTY,
        CDE_ERROR_CODE_RANGE_DFLOAT,
        CDE_ERROR_CODE_RANGE_DINT,
        CDE_ERROR_CODE_REGISTER_OVER,
        CDE_ERROR_CODE_SAVE_CONDITION_FAIL,
        CDE_ERROR_CODE_TYPERELATION,
        CDE_ERROR_CODE_UNSUPPORTED_DEVICE,
    }

    /// <summary>
    /// The scan time measurement dialog's data: the kind of window it measures from and the
    /// results of its input checks (M_OK success, each other value one message).
    /// </summary>
    public static class ScanTimeDialogData
    {
        public enum DialogType
        {
            Ladder = 0,
            SFCStep = 1,
            SFCAction = 2
        }

        public const int M_OK = 0;
        public const int M_NOTACTIVE_DRWINDOW = 1;
        public const int M_NO_STEPNUMBER = 2;
        public const int M_OVER_POUSTEPNUMBER = 3;
        public const int M_STEP_CORRECT = 4;
        public const int M_INVALID_STEPNAME = 5;
        public const int M_INVALID_FORMAT = 6;
        public const int M_INVALID_PRGBLOCKNO = 7;
        public const int M_ALREADY_REGIST = 8;
        public const int M_AUTOMATIC_STOP = 9;
        public const int M_INVALID_BIT_SCANTIME = 10;
        public const int M_UNSUPPORT_INTELLIGENT = 11;
    }
}
