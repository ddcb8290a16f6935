using System.Windows.Forms;

using Mileria.GXW3.Resource.StringTable.Managed;
using Mileria.GXW3.Resource.Common;

namespace Mileria.GXW3.Dialog.UnitTool.UnitToolOperation.Managed.UnitToolGroup.OffsetGainDGTypeR
{
    #region StringID definition
    /// <summary>
    /// The StringID to be used in this group
    /// </summary>
    class StringID
    {
        public const int IDS_COMMON_APPNAME = (int)GXW3StringID.IDS_COMMON_APPNAME;
        public const int IDS_ERR_WRITE_INVALID = (int)GXW3StringID.IDS_ERR_WRITE_INVALID;
        public const int IDS_ERR_DUPLICATION_STARTIO = (int)GXW3StringID.IDS_ERR_DUPLICATION_STARTIO;
        public const int IDS_ST_OFFSET_GAIN = (int)GXW3StringID.IDS_ST_OFFSET_GAIN;
        /// <summary>
        /// Offset value is out of degree. (Dialog name OffsetGainDlg)
        /// </summary>
        public const GXW3StringID IDS_INTELLIOFFSET_OFFSET_ERR = (GXW3StringID)2000001;
        /// <summary>
        ///  Gain value is out of degree. (Dialog name  Offset /GainDlg)
        /// </summary>
        public const GXW3StringID IDS_INTELLIOFFSET_GAIN_ERR = (GXW3StringID)2000002;
        /// <summary>
        /// There is no target unit. (Dialog name OffsetGainDlg)
        /// </summary>
        public const GXW3StringID IDS_INTELLIOFFSET_UNIT_ERR = (GXW3StringID)2000003;
        /// <summary>
        /// ICould not set CH. (Dialog name OffsetGainDlg)
        /// </summary>
        public const GXW3StringID IDS_INTELLIOFFSET_CHANGE_SET = (GXW3StringID)2000004;
        /// <summary>
        /// The end value is below the start value. (Dialog name OffsetGainDlg)
        /// </summary>
        public const GXW3StringID IDS_INTELLIOFFSET_END_VER = (GXW3StringID)2000005;
        /// <summary>
        /// Specify the channel and execute it. (Dialog name OffsetGainDlg)
        /// </summary>
        public const GXW3StringID IDS_INTELLIOFFSET_CH_SELECT_ERR = (GXW3StringID)2000006;
        /// <summary>
        /// Mode cannot do. (Dialog name OffsetGainDlg)
        /// </summary>
        public const GXW3StringID IDS_INTELLIOFFSET_MODE_ERR = (GXW3StringID)2000007;
        /// <summary>
        /// To register can't do somehow. (Dialog name OffsetGainDlg)
        /// </summary>
        public const GXW3StringID IDS_INTELLIOFFSET_REGIST_ERR = (GXW3StringID)2000008;
        /// <summary>
        /// Can't switch to Normal Mode. (Dialog name OffsetGainDlg)
        /// </summary>
        public const GXW3StringID IDS_INTELLIOFFSET_NORMALMODE_SHIFT_ERR = (GXW3StringID)2000009;
        /// <summary>
        /// Error Clear can't do somehow. (Dialog name OffsetGainDlg)
        /// </summary>
        public const GXW3StringID IDS_INTELLIOFFSET_ERRCLEAR_ERR = (GXW3StringID)2000010;
        /// <summary>
        /// COM port can't be opened. (Dialog name OffsetGainDlg)
        /// </summary>
        public const GXW3StringID IDS_INTELLIOFFSET_ERR_COMOPEN = (GXW3StringID)2000011;
        /// <summary>
        /// There are no errors.
        /// </summary>
        public const GXW3StringID IDS_INTELLIOFFSET_ERRCODE_DEFAULT = (GXW3StringID)2000012;
        /// <summary>
        /// A handling performance failed to obtain.
        /// </summary>
        public const GXW3StringID IDS_INTELLIOFFSET_ERR_GET_HW_SWICH_INFO = (GXW3StringID)2000013;
        /// <summary>
        /// A communication error occurred.
        /// </summary>
        public const GXW3StringID IDS_INTELLIOFFSET_ERR_COMMUNICATION = (GXW3StringID)2000014;
        /// <summary>
        /// Since it is being set by other sections, the setting is completed beforehand.
        /// </summary>
        public const GXW3StringID IDS_INTELLIOFFSET_REGIST_VER = (GXW3StringID)2000015;
        /// <summary>
        /// It is set in [{2}]CH, executing. 
        /// </summary>
        public const GXW3StringID IDS_INTELLIOFFSET_START_AD_VER_C = (GXW3StringID)2000016;
        /// <summary>
        /// It cannot do in the mode except normal. 
        /// </summary>
        public const GXW3StringID IDS_INTELLIOFFSET_MODEUNKOWN_ERR = (GXW3StringID)2000017;
        /// <summary>
        /// Normal mode couldn't switch it because Offset Gain was used. 
        /// </summary>
        public const GXW3StringID IDS_INTELLIOFFSET_OFFSETGAIN_SHIFT_ERR = (GXW3StringID)2000018;
        /// <summary>
        /// Offset and Gain Settings
        /// </summary>
        public const GXW3StringID IDS_INTELLIOFFSET_OFFSET_GAIN_SETTING = (GXW3StringID)2000019;
        /// <summary>
        /// Execute Settings
        /// </summary>
        public const GXW3StringID IDS_INTELLIOFFSET_EXCUTE_SETTING = (GXW3StringID)2000020;
        /// <summary>
        /// Target unit:
        /// </summary>
        public const GXW3StringID IDS_INTELLIOFFSET_TARGET_UNIT = (GXW3StringID)2000021;
        /// <summary>
        /// Error Code:
        /// </summary>
        public const GXW3StringID IDS_INTELLIOFFSET_ERROR_CODE = (GXW3StringID)2000022;
        /// <summary>
        /// Error Clear
        /// </summary>
        public const GXW3StringID IDS_INTELLIOFFSET_ERROR_CLEAR = (GXW3StringID)2000023;
        /// <summary>
        /// Error info
        /// </summary>
        public const GXW3StringID IDS_INTELLIOFFSET_ERROR_DETAIL = (GXW3StringID)2000024;
        /// <summary>
        /// Channel Select
        /// </summary>
        public const GXW3StringID IDS_INTELLIOFFSET_SELECT_CHANNEL = (GXW3StringID)2000025;
        /// <summary>
        /// Offset state:
        /// </summary>
        public const GXW3StringID IDS_INTELLIOFFSET_OFFSET_STATE = (GXW3StringID)2000026;
        /// <summary>
        /// Gain state:
        /// </summary>
        public const GXW3StringID IDS_INTELLIOFFSET_GAIN_STATE = (GXW3StringID)2000027;
        /// <summary>
        /// Offset Setting
        /// </summary>
        public const GXW3StringID IDS_INTELLIOFFSET_OFFSET_SETTING = (GXW3StringID)2000028;
        /// <summary>
        /// Gain setting
        /// </summary>
        public const GXW3StringID IDS_INTELLIOFFSET_GAIN_SETTING = (GXW3StringID)2000029;
        /// <summary>
        /// Close
        /// </summary>
        public const GXW3StringID IDS_INTELLIOFFSET_DIALOG_CLOSE = (GXW3StringID)2000030;
        /// <summary>
        /// 1
        /// </summary>
        public const GXW3StringID IDS_INTELLIOFFSET_CHANNEL1 = (GXW3StringID)2000031;
        /// <summary>
        /// 2
        /// </summary>
        public const GXW3StringID IDS_INTELLIOFFSET_CHANNEL2 = (GXW3StringID)2000032;
        /// <summary>
        /// 3
        /// </summary>
        public const GXW3StringID IDS_INTELLIOFFSET_CHANNEL3 = (GXW3StringID)2000033;
        /// <summary>
        /// 4
        /// </summary>
        public const GXW3StringID IDS_INTELLIOFFSET_CHANNEL4 = (GXW3StringID)2000034;
        /// <summary>
        /// 5
        /// </summary>
        public const GXW3StringID IDS_INTELLIOFFSET_CHANNEL5 = (GXW3StringID)2000035;
        /// <summary>
        /// 6
        /// </summary>
        public const GXW3StringID IDS_INTELLIOFFSET_CHANNEL6 = (GXW3StringID)2000036;
        /// <summary>
        /// AD Unit
        /// </summary>
        public const GXW3StringID IDS_INTELLIOFFSET_AD_DLG_DESCRIPTION = (GXW3StringID)2000037;
        /// <summary>
        /// Error details
        /// </summary>
        public const GXW3StringID IDS_INTELLIOFFSET_ERROR_INFO_DETAIL = (GXW3StringID)2000038;
        /// <summary>
        /// Error Code：
        /// </summary>
        public const GXW3StringID IDS_INTELLIOFFSET_CODE = (GXW3StringID)2000039;
        /// <summary>
        /// Cause：
        /// </summary>
        public const GXW3StringID IDS_INTELLIOFFSET_CONTENT = (GXW3StringID)2000040;
        /// <summary>
        /// Solution：
        /// </summary>
        public const GXW3StringID IDS_INTELLIOFFSET_DISPOSAL = (GXW3StringID)2000041;
        /// <summary>
        /// Information could not be acquired.
        /// </summary>
        public const GXW3StringID IDS_INTELLIOFFSET_ERR_UNKNOWN_DESCRIPTION = (GXW3StringID)2000042;
        /// <summary>
        /// Please contact the seller.
        /// </summary>
        public const GXW3StringID IDS_INTELLIOFFSET_ERR_UNKNOWN_SOLUTION = (GXW3StringID)2000043;
        /// <summary>
        /// Unit changing process was interrupted. Continue/unit selecting was suspended. 
        /// </summary>
        public const GXW3StringID IDS_INTELLIOFFSET_UNIT_CHANGE_ERROR = (GXW3StringID)2000044;
        /// <summary>
        /// It is set in OFFSET and CH[]. 
        /// Execute ?. 
        /// </summary>
        public const GXW3StringID IDS_INTELLIOFFSET_DG_CONFIRMATION_OFFSET = (GXW3StringID)2000045;
        /// <summary>
        /// It is set in GAIN and CH[]. 
        /// Execute ?. 
        /// </summary>
        public const GXW3StringID IDS_INTELLIOFFSET_DG_CONFIRMATION_GAIN = (GXW3StringID)2000046;
        /// <summary>
        /// It is executing with target channel.
        /// </summary>
        public const GXW3StringID IDS_INTELLIOFFSET_DG_CURRENT_GUIDANCE = (GXW3StringID)2000047;
        /// <summary>
        /// Offset value is out of degree. (Dialog name DGOffsetDlg)
        /// </summary>
        public const GXW3StringID IDS_INTELLIOFFSET_DG_OFFSET_ERR = (GXW3StringID)2000048;
        /// <summary>
        /// Gain value is out of degree. (Dialog name DGGainDlg)
        /// </summary>
        public const GXW3StringID IDS_INTELLIOFFSET_DG_GAIN_ERR = (GXW3StringID)2000049;
    }
    #endregion StringID
}
