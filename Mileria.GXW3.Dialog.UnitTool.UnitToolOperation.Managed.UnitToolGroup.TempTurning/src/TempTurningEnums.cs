// 312's parameter attribute enumerations (its ENUM_* set), in no part of the first commit: written
// from the state classes and the dialog that use them (members in the order the states list them).
namespace Mileria.GXW3.Dialog.UnitTool.UnitToolOperation.Managed.UnitToolGroup.TempTurning
{
    /// <summary>制御方式</summary>
    public enum ENUM_CONTROL_MODE_KIND
    {
        /// <summary>
        /// Members after the first take implicit values counting up by one, so
        /// CONTROL_MODE_POSITION_EX is 6. Any code that stores or compares these as integers
        /// depends on this order, so a new member belongs at the end.
        /// </summary>
        CONTROL_MODE_NORMAL = 0,
        CONTROL_MODE_HEAT_AND_COOL,
        CONTROL_MODE_HEAT_AND_COOL_EX,
        CONTROL_MODE_MIXTURE,
        CONTROL_MODE_MIXTURE_EX,
        CONTROL_MODE_POSITION,
        CONTROL_MODE_POSITION_EX,
    }

    /// <summary>パラメータ分類</summary>
    public enum ENUM_PARAM_GROUP
    {
        /// <summary>
        /// The members are numbered 0 to 10 in declaration order, so PARAM_GROUP_ROOP_DIRECT is 10.
        /// Inserting a member in the middle would shift the value of every later group.
        /// </summary>
        PARAM_GROUP_INPUT_SIGNAL = 0,
        PARAM_GROUP_CTRL_PARAM,
        PARAM_GROUP_CTRL_ORDER,
        PARAM_GROUP_ALARM,
        PARAM_GROUP_LIMITOR,
        PARAM_GROUP_AUTO_TURNING,
        PARAM_GROUP_RISE_TEMP,
        PARAM_GROUP_RISE_TEMP_SAME,
        PARAM_GROUP_DISTURB_SUPPRESSION,
        PARAM_GROUP_OVER_SHOOT,
        PARAM_GROUP_ROOP_DIRECT,
    }

    /// <summary>データ種別</summary>
    public enum ENUM_PARAM_DATATYPE
    {
        /// <summary>
        /// Implicit numbering makes DATATYPE_BIT 0 and DATATYPE_QWORD_UNSIGNED 8. Reordering these
        /// members would change the integer stored for each data type.
        /// </summary>
        DATATYPE_BIT = 0,
        DATATYPE_WORD_SIGNED,
        DATATYPE_WORD_UNSIGNED,
        DATATYPE_WORD_SELECT_BIT,
        DATATYPE_WORD_SEPALATE_BIT,
        DATATYPE_DWORD_SIGNED,
        DATATYPE_DWORD_UNSIGNED,
        DATATYPE_QWORD_SIGNED,
        DATATYPE_QWORD_UNSIGNED,
    }

    /// <summary>グラフ種別</summary>
    public enum ENUM_CHART_TYPE
    {
        PROT_TYPE_MONITOR = 0,
        PROT_TYPE_IOSIGNAL,
    }

    /// <summary>設定単位</summary>
    public enum ENUM_ENG_UNIT
    {
        ENG_UNIT_NONE = 0,
        ENG_UNIT_INPUTRANGE,
        ENG_UNIT_TEMP_C,
        ENG_UNIT_TEMP_F,
        ENG_UNIT_PERCENT,
        ENG_UNIT_SECOND,
        ENG_UNIT_MINUTES,
        ENG_UNIT_TIMES,
    }

    /// <summary>分解能 (値は小数点以下の桁数: 10 のべき乗で割る)</summary>
    public enum ENUM_MIN_INC
    {
        /// <summary>
        /// Unlike the other enumerations here, these values are written out, so they stay fixed
        /// even if the members are reordered.
        /// </summary>
        MIN_INC_ZERO = 0,
        MIN_INC_FIRST_PLACE = 1,
        MIN_INC_INPUTRANGE = 2,
    }

    /// <summary>書換え可否</summary>
    public enum ENUM_DATA_ACCESS
    {
        DATA_ACCESS_R = 0,
        DATA_ACCESS_W,
        DATA_ACCESS_RW,
    }

    /// <summary>全チャンネル共通データ情報フラグ</summary>
    public enum ENUM_COMMON_DATA_FLG
    {
        /// <summary>
        /// COMMON_DATA_FLG_FALSE is 0, so a field of this type that has not been assigned reads as
        /// FALSE.
        /// </summary>
        COMMON_DATA_FLG_FALSE = 0,
        COMMON_DATA_FLG_TRUE,
    }

    /// <summary>プロトコル取得方法</summary>
    public enum ENUM_PROT_WAY
    {
        PROT_WAY_NORMAL = 0,
        PROT_WAY_ALARM,
        PROT_WAY_ALARM_DEADZONE,
        PROT_WAY_ADJUST_SENSITIVITY,
        PROT_WAY_NOISE_JUDGE_POSITION,
        PROT_WAY_ROOP_DISCONNECT_DEAD_BAND,
        PROT_WAY_DEVIATION,
        PROT_WAY_DEVIATION_DIFFERENTIAL,
        PROT_WAY_POSTION,
        PROT_WAY_VELOCITY,
    }

    /// <summary>制御停止⇔制御開始変更の対象ダイアログ種別 (UnitDB の変更リストのキー)</summary>
    public enum DIALOG_TYPE
    {
        /// <summary>
        /// Implicit numbering gives 0 through 6, with DIALOG_TEMP_RATE being 6. Each dialog kind
        /// therefore has a distinct value.
        /// </summary>
        DIALOG_TEMP_1234 = 0,
        DIALOG_TEMP_CT1,
        DIALOG_TEMP_CT2,
        DIALOG_TEMP_HIGHSPEED,
        DIALOG_TEMP_HYSTERESIS,
        DIALOG_TEMP_OL_SENSER,
        DIALOG_TEMP_RATE,
    }
}
