/*
 * Gives symbolic names to fixed numeric string-table identifiers so that dialog code can fetch
 * display text by ID instead of embedding literal text. Every constant except the application-name
 * entry is an integer cast to the GXW3StringID enum. The application-name entry goes the other way
 * and exposes an existing enum member as a plain int. The class holds no state and has no methods.
 * Its members are compile-time constants, so code that uses them embeds the numbers when it is
 * compiled, and changing a value here takes effect there only after that code is rebuilt.
 */
using Mileria.GXW3.Resource.StringTable.Managed;

namespace Mileria.GXW3.Dialog.UnitTool.UnitToolOperation.Managed.UnitToolGroup.BuiltInMonitorTypeL
{
    /// <summary>
    /// No access modifier is given, so the class is internal and visible only inside its own
    /// assembly. No two constants below share a value, and each new entry needs an unused number to
    /// keep it that way.
    /// </summary>
    class StringID
    {
        /// <summary>
        /// This is the only member typed as int rather than GXW3StringID. It takes its value from a
        /// named member of the enum, so it follows that member if the enum changes. Code that
        /// passes it to an API expecting the enum must cast it back.
        /// </summary>
        public const int IDS_COMMON_APPNAME = (int)GXW3StringID.IDS_COMMON_APPNAME;
        #region DialogTitle

        /// <summary>
        /// A cast from an integer compiles whether or not the enum declares a member with that
        /// value, so nothing here checks that 2000000 has matching text in the table. A wrong
        /// number shows up only when the text is looked up.
        /// </summary>
        public const GXW3StringID IDS_SYSMON_FORM_TITLE                     = (GXW3StringID)2000000;

        #endregion

        #region StaticStrings

        /// <summary>
        /// The static-string numbering resumes at 2000002. No constant here uses 2000001, so that
        /// number sits unused between the title and this entry.
        /// </summary>
        public const GXW3StringID IDS_SYSMON_ERROR_HISTORY_CSV_NONE         = (GXW3StringID)2000002;
        public const GXW3StringID IDS_SYSMON_MONITOR_HIGHSPEED_CH1          = (GXW3StringID)2000003;
        public const GXW3StringID IDS_SYSMON_MONITOR_HIGHSPEED_CH2          = (GXW3StringID)2000004;
        public const GXW3StringID IDS_SYSMON_MONITOR_HIGHSPEED_MESSAGE1     = (GXW3StringID)2000005;
        public const GXW3StringID IDS_SYSMON_MONITOR_HIGHSPEED_MESSAGE2     = (GXW3StringID)2000006;
        public const GXW3StringID IDS_SYSMON_MONITOR_HIGHSPEED_MESSAGE3     = (GXW3StringID)2000007;
        public const GXW3StringID IDS_SYSMON_MONITOR_HIGHSPEED_MESSAGE4     = (GXW3StringID)2000008;
        /// <summary>
        /// The numbering jumps from 2000008 to 2000011, so 2000009 and 2000010 have no constant in
        /// this class.
        /// </summary>
        public const GXW3StringID IDS_SYSMON_MONITOR_HIGHSPEED_HZ           = (GXW3StringID)2000011;
        public const GXW3StringID IDS_SYSMON_MONITOR_HIGHSPEED_RPM          = (GXW3StringID)2000012;
        public const GXW3StringID IDS_SYSMON_MONITOR_HIGHSPEED_PULSESPEED   = (GXW3StringID)2000013;
        /// <summary>
        /// Another gap runs from 2000014 through 2000023. These two entries take 2000024 and
        /// 2000025, and the input labels that follow begin at 2000039.
        /// </summary>
        public const GXW3StringID IDS_SYSMON_MONITOR_HIGHSPEED_MESSAGE7     = (GXW3StringID)2000024;
        public const GXW3StringID IDS_SYSMON_MONITOR_HIGHSPEED_MESSAGE8     = (GXW3StringID)2000025;
        /// <summary>
        /// The input-signal labels form one unbroken run from 2000039 to 2000063. Entries for the
        /// two axes and the two counter channels are interleaved by number, for example 2000046 and
        /// 2000047, rather than grouped by axis or channel.
        /// </summary>
        public const GXW3StringID IDS_SYSMON_MONITOR_IO_HANYOU_I            = (GXW3StringID)2000039;    // 汎用入力
        public const GXW3StringID IDS_SYSMON_MONITOR_IO_WARIKOMI_I          = (GXW3StringID)2000040;    // 割込み入力
        public const GXW3StringID IDS_SYSMON_MONITOR_IO_PALSECATCH_I        = (GXW3StringID)2000041;    // Pルス
        public const GXW3StringID IDS_SYSMON_MONITOR_IO_CNTCH1A_I           = (GXW3StringID)2000042;
        public const GXW3StringID IDS_SYSMON_MONITOR_IO_CNTCH1B_I           = (GXW3StringID)2000043;
        public const GXW3StringID IDS_SYSMON_MONITOR_IO_CNTCH2A_I           = (GXW3StringID)2000044;
        public const GXW3StringID IDS_SYSMON_MONITOR_IO_CNTCH2B_I           = (GXW3StringID)2000045;
        public const GXW3StringID IDS_SYSMON_MONITOR_IO_JIKU1ZERO_I         = (GXW3StringID)2000046;    // 外部零点信号
        public const GXW3StringID IDS_SYSMON_MONITOR_IO_CNTCH1Z_I           = (GXW3StringID)2000047;
        public const GXW3StringID IDS_SYSMON_MONITOR_IO_JIKU2ZERO_I         = (GXW3StringID)2000048;
        public const GXW3StringID IDS_SYSMON_MONITOR_IO_CNTCH2Z_I           = (GXW3StringID)2000049;
        public const GXW3StringID IDS_SYSMON_MONITOR_IO_JIKU1GAIBU_I        = (GXW3StringID)2000050;    // 外部軸
        public const GXW3StringID IDS_SYSMON_MONITOR_IO_CNTCH1FUNC_I        = (GXW3StringID)2000051;
        public const GXW3StringID IDS_SYSMON_MONITOR_IO_JIKU2GAIBU_I        = (GXW3StringID)2000052;
        public const GXW3StringID IDS_SYSMON_MONITOR_IO_CNTCH2FUNC_I        = (GXW3StringID)2000053;
        public const GXW3StringID IDS_SYSMON_MONITOR_IO_JIKU1DRIVE_I        = (GXW3StringID)2000054;    // 駆動可信号
        public const GXW3StringID IDS_SYSMON_MONITOR_IO_CNTCH1RATTHI_I      = (GXW3StringID)2000055;
        public const GXW3StringID IDS_SYSMON_MONITOR_IO_JIKU2DRIVE_I        = (GXW3StringID)2000056;
        public const GXW3StringID IDS_SYSMON_MONITOR_IO_CNTCH2RATTHI_I      = (GXW3StringID)2000057;
        public const GXW3StringID IDS_SYSMON_MONITOR_IO_JIKU1KINTEN_I       = (GXW3StringID)2000058;    // 減速点信号
        public const GXW3StringID IDS_SYSMON_MONITOR_IO_JIKU2KINTEN_I       = (GXW3StringID)2000059;
        public const GXW3StringID IDS_SYSMON_MONITOR_IO_JIKU1UPLIMMIT_I     = (GXW3StringID)2000060;    // 上限リミット
        public const GXW3StringID IDS_SYSMON_MONITOR_IO_JIKU2UPLIMMIT_I     = (GXW3StringID)2000061;
        public const GXW3StringID IDS_SYSMON_MONITOR_IO_JIKU1DOWNLIMMIT_I   = (GXW3StringID)2000062;    // 下限リミット
        public const GXW3StringID IDS_SYSMON_MONITOR_IO_JIKU2DOWNLIMMIT_I   = (GXW3StringID)2000063;

        /// <summary>
        /// The output labels carry straight on from the inputs, taking 2000064 through 2000069.
        /// Further output labels resume at 2000103, after the position block.
        /// </summary>
        public const GXW3StringID IDS_SYSMON_MONITOR_IO_HANYOU_O     = (GXW3StringID)2000064;   // 汎用出力状態
        public const GXW3StringID IDS_SYSMON_MONITOR_IO_CNTCH1NO1_O  = (GXW3StringID)2000065;   // カウントCH1状態1
        public const GXW3StringID IDS_SYSMON_MONITOR_IO_CNTCH2NO1_O  = (GXW3StringID)2000066;   // カウントCH2状態1
        public const GXW3StringID IDS_SYSMON_MONITOR_IO_JIKU1HENSA_O = (GXW3StringID)2000067;
        public const GXW3StringID IDS_SYSMON_MONITOR_IO_CNTCH1NO2_O  = (GXW3StringID)2000068;
        public const GXW3StringID IDS_SYSMON_MONITOR_IO_JIKU2HENSA_O = (GXW3StringID)2000069;

        /// <summary>
        /// The position labels run from 2000070 to 2000080, then skip 2000081 through 2000086. They
        /// continue from 2000087 in the block below.
        /// </summary>
        public const GXW3StringID IDS_SYSMON_MONITOR_POSITION_AXIS1                 = (GXW3StringID)2000070;
        public const GXW3StringID IDS_SYSMON_MONITOR_POSITION_AXIS2                 = (GXW3StringID)2000071;
        public const GXW3StringID IDS_SYSMON_MONITOR_POSITION_CURRENT_VALUE         = (GXW3StringID)2000072;
        public const GXW3StringID IDS_SYSMON_MONITOR_POSITION_CURRENT_SPEED         = (GXW3StringID)2000073;
        public const GXW3StringID IDS_SYSMON_MONITOR_POSITION_AXIS_OPE_STAT         = (GXW3StringID)2000074;
        public const GXW3StringID IDS_SYSMON_MONITOR_POSITION_RUN_DATA_NO           = (GXW3StringID)2000075;
        public const GXW3StringID IDS_SYSMON_MONITOR_POSITION_ERROR                 = (GXW3StringID)2000076;
        public const GXW3StringID IDS_SYSMON_MONITOR_POSITION_MESSAGE1              = (GXW3StringID)2000077;
        public const GXW3StringID IDS_SYSMON_MONITOR_POSITION_MESSAGE2              = (GXW3StringID)2000078;
        public const GXW3StringID IDS_SYSMON_MONITOR_POSITION_MESSAGE3              = (GXW3StringID)2000079;
        public const GXW3StringID IDS_SYSMON_MONITOR_POSITION_MESSAGE4              = (GXW3StringID)2000080;

        /// <summary>
        /// This second position run is contiguous from 2000087 up to 2000102. The IDs directly
        /// after it are used by the output labels.
        /// </summary>
        public const GXW3StringID IDS_SYSMON_MONITOR_POSITION_WARNING         = (GXW3StringID)2000087;
        public const GXW3StringID IDS_SYSMON_MONITOR_POSITION_PULSE           = (GXW3StringID)2000088;
        public const GXW3StringID IDS_SYSMON_MONITOR_POSITION_PULSES          = (GXW3StringID)2000089;
        public const GXW3StringID IDS_SYSMON_MONITOR_POSITION_IN_ERROR        = (GXW3StringID)2000090;
        public const GXW3StringID IDS_SYSMON_MONITOR_POSITION_WAITING         = (GXW3StringID)2000091;
        public const GXW3StringID IDS_SYSMON_MONITOR_POSITION_SUSPENDED       = (GXW3StringID)2000092;
        public const GXW3StringID IDS_SYSMON_MONITOR_POSITION_JOG_OPERATION   = (GXW3StringID)2000093;
        public const GXW3StringID IDS_SYSMON_MONITOR_POSITION_DURING_ZERORETURN = (GXW3StringID)2000094;
        public const GXW3StringID IDS_SYSMON_MONITOR_POSITION_POS_CONTROL     = (GXW3StringID)2000095;
        public const GXW3StringID IDS_SYSMON_MONITOR_POSITION_SPEED           = (GXW3StringID)2000096;
        public const GXW3StringID IDS_SYSMON_MONITOR_POSITION_LOCATION        = (GXW3StringID)2000097;
        public const GXW3StringID IDS_SYSMON_MONITOR_POSITION_STOP_AXIS       = (GXW3StringID)2000098;
        public const GXW3StringID IDS_SYSMON_MONITOR_POSITION_START_JOG       = (GXW3StringID)2000099;
        public const GXW3StringID IDS_SYSMON_MONITOR_POSITION_ZERORETURN_FAST = (GXW3StringID)2000100;
        public const GXW3StringID IDS_SYSMON_MONITOR_POSITION_SPEED_CONTROL   = (GXW3StringID)2000101;
        public const GXW3StringID IDS_SYSMON_MONITOR_POSITION_RUNNING         = (GXW3StringID)2000102;

        /// <summary>
        /// These output labels take 2000103 through 2000107, directly after the last position
        /// entry. They belong with the output block that ended at 2000069.
        /// </summary>
        public const GXW3StringID IDS_SYSMON_MONITOR_IO_CNTCH2NO2_O   = (GXW3StringID)2000103;
        public const GXW3StringID IDS_SYSMON_MONITOR_IO_JIKU1CWPULSEA_O = (GXW3StringID)2000104;
        public const GXW3StringID IDS_SYSMON_MONITOR_IO_JIKU2CWPULSEA_O = (GXW3StringID)2000105;
        public const GXW3StringID IDS_SYSMON_MONITOR_IO_JIKU1CCWSIGNB_O = (GXW3StringID)2000106;
        public const GXW3StringID IDS_SYSMON_MONITOR_IO_JIKU2CCWSIGNB_O = (GXW3StringID)2000107;

        /// <summary>
        /// The numbers 2000110 and 2000112 are skipped between these entries, so each ID in this
        /// short run stands alone or in a pair.
        /// </summary>
        public const GXW3StringID IDS_SYSMON_MONITOR_IO_NONE        = (GXW3StringID)2000108;
        public const GXW3StringID IDS_SYSMON_MONITOR_IO_INSIGNAL1   = (GXW3StringID)2000109;

        public const GXW3StringID IDS_SYSMON_MONITOR_IO_OUTSIGNAL1  = (GXW3StringID)2000111;

        public const GXW3StringID IDS_SYSMON_MONITOR_IO_ERROUT_CLR  = (GXW3StringID)2000113;
        public const GXW3StringID IDS_SYSMON_MONITOR_IO_ERROUT_CNT  = (GXW3StringID)2000114;

        // 詳細設定値
        public const GXW3StringID IDS_SYSMON_MONITOR_IO_DETAIL_VALUE_0_02MS    = (GXW3StringID)2000301;
        /// <summary>
        /// The detail-setting values run without gaps from 2000301 to 2000314, after a jump from
        /// 2000114. The time-based entries come first and the pulse-count entries after them.
        /// </summary>
        public const GXW3StringID IDS_SYSMON_MONITOR_IO_DETAIL_VALUE_0_1MS     = (GXW3StringID)2000302;
        public const GXW3StringID IDS_SYSMON_MONITOR_IO_DETAIL_VALUE_0_2MS     = (GXW3StringID)2000303;
        public const GXW3StringID IDS_SYSMON_MONITOR_IO_DETAIL_VALUE_0_4MS     = (GXW3StringID)2000304;
        public const GXW3StringID IDS_SYSMON_MONITOR_IO_DETAIL_VALUE_0_6MS     = (GXW3StringID)2000305;
        public const GXW3StringID IDS_SYSMON_MONITOR_IO_DETAIL_VALUE_1MS       = (GXW3StringID)2000306;
        public const GXW3StringID IDS_SYSMON_MONITOR_IO_DETAIL_VALUE_5MS       = (GXW3StringID)2000307;
        public const GXW3StringID IDS_SYSMON_MONITOR_IO_DETAIL_VALUE_10MS      = (GXW3StringID)2000308;
        public const GXW3StringID IDS_SYSMON_MONITOR_IO_DETAIL_VALUE_20MS      = (GXW3StringID)2000309;
        public const GXW3StringID IDS_SYSMON_MONITOR_IO_DETAIL_VALUE_70MS      = (GXW3StringID)2000310;
        public const GXW3StringID IDS_SYSMON_MONITOR_IO_DETAIL_VALUE_10KPULSES = (GXW3StringID)2000311;
        public const GXW3StringID IDS_SYSMON_MONITOR_IO_DETAIL_VALUE_50KPULSES = (GXW3StringID)2000312;
        public const GXW3StringID IDS_SYSMON_MONITOR_IO_DETAIL_VALUE_100KPULSES = (GXW3StringID)2000313;
        public const GXW3StringID IDS_SYSMON_MONITOR_IO_DETAIL_VALUE_200KPULSES = (GXW3StringID)2000314;
        /// <summary>
        /// The dummy entry takes 2000315. The number 2000316 is then skipped before the OFF and ON
        /// values at 2000317 and 2000318.
        /// </summary>
        public const GXW3StringID IDS_SYSMON_MONITOR_IO_DUMMY                   = (GXW3StringID)2000315;
        public const GXW3StringID IDS_SYSMON_MONITOR_IO_VALUE_OFF               = (GXW3StringID)2000317;
        public const GXW3StringID IDS_SYSMON_MONITOR_IO_VALUE_ON                = (GXW3StringID)2000318;

        // ハイスピード機能監視
        public const GXW3StringID IDS_SYSMON_MONITOR_HIGHSPEED_RUNMODE          = (GXW3StringID)2000320;
        /// <summary>
        /// This high-speed monitor block is contiguous from 2000320 to 2000336. It is separate from
        /// the high-speed entries numbered below 2000030.
        /// </summary>
        public const GXW3StringID IDS_SYSMON_MONITOR_HIGHSPEED_CURRENT_VALUE    = (GXW3StringID)2000321;
        public const GXW3StringID IDS_SYSMON_MONITOR_HIGHSPEED_LINGCOUNTER_UP   = (GXW3StringID)2000322;
        public const GXW3StringID IDS_SYSMON_MONITOR_HIGHSPEED_LINGCOUNTER_DOWN = (GXW3StringID)2000323;
        public const GXW3StringID IDS_SYSMON_MONITOR_HIGHSPEED_PRESET           = (GXW3StringID)2000324;
        public const GXW3StringID IDS_SYSMON_MONITOR_HIGHSPEED_COUNT_LATCH1     = (GXW3StringID)2000325;
        public const GXW3StringID IDS_SYSMON_MONITOR_HIGHSPEED_COUNT_LATCH2     = (GXW3StringID)2000326;
        public const GXW3StringID IDS_SYSMON_MONITOR_HIGHSPEED_COUNT_SAMPLE     = (GXW3StringID)2000327;
        public const GXW3StringID IDS_SYSMON_MONITOR_HIGHSPEED_AGREEOUTPUT1POINT = (GXW3StringID)2000328;
        public const GXW3StringID IDS_SYSMON_MONITOR_HIGHSPEED_AGREEOUTPUT2POINT = (GXW3StringID)2000329;
        public const GXW3StringID IDS_SYSMON_MONITOR_HIGHSPEED_FREQUENCY        = (GXW3StringID)2000330;
        public const GXW3StringID IDS_SYSMON_MONITOR_HIGHSPEED_SPEED            = (GXW3StringID)2000331;
        public const GXW3StringID IDS_SYSMON_MONITOR_HIGHSPEED_PULSE_RATE       = (GXW3StringID)2000332;
        public const GXW3StringID IDS_SYSMON_MONITOR_HIGHSPEED_PWMOUTPUTONTIME  = (GXW3StringID)2000333;
        public const GXW3StringID IDS_SYSMON_MONITOR_HIGHSPEED_PWMOUTPUTCYCLE   = (GXW3StringID)2000334;
        public const GXW3StringID IDS_SYSMON_MONITOR_HIGHSPEED_ERROR            = (GXW3StringID)2000335;
        public const GXW3StringID IDS_SYSMON_MONITOR_HIGHSPEED_WARNING          = (GXW3StringID)2000336;

        // featureNo: 356743 ローカライズ対応
        // 項目名
        public const GXW3StringID IDS_SYSMON_MONITOR_IO_ROWTITLE_MONITORITEM    = (GXW3StringID)2000400;
        /// <summary>
        /// The row-title IDs occupy 2000400 through 2000403, one per column or row heading name.
        /// </summary>
        public const GXW3StringID IDS_SYSMON_MONITOR_IO_ROWTITLE_MONITORVALUE   = (GXW3StringID)2000401;
        public const GXW3StringID IDS_SYSMON_MONITOR_IO_ROWTITLE_DETAILSET      = (GXW3StringID)2000402;
        public const GXW3StringID IDS_SYSMON_MONITOR_IO_ROWTITLE_ERRMODE        = (GXW3StringID)2000403;

        // 値
        public const GXW3StringID IDS_SYSMON_MONITOR_HIGHSPEED_RUNMODE_0        = (GXW3StringID)2000420;
        /// <summary>
        /// The numeric suffix of each run-mode name equals its offset from 2000420. For example,
        /// RUNMODE_3 is 2000420 + 3 = 2000423, so all six values from 0 to 5 lie in one contiguous
        /// block ending at 2000425.
        /// </summary>
        public const GXW3StringID IDS_SYSMON_MONITOR_HIGHSPEED_RUNMODE_1        = (GXW3StringID)2000421;
        public const GXW3StringID IDS_SYSMON_MONITOR_HIGHSPEED_RUNMODE_2        = (GXW3StringID)2000422;
        public const GXW3StringID IDS_SYSMON_MONITOR_HIGHSPEED_RUNMODE_3        = (GXW3StringID)2000423;
        public const GXW3StringID IDS_SYSMON_MONITOR_HIGHSPEED_RUNMODE_4        = (GXW3StringID)2000424;
        public const GXW3StringID IDS_SYSMON_MONITOR_HIGHSPEED_RUNMODE_5        = (GXW3StringID)2000425;

        // E-TN版追加フォーマット
        public const GXW3StringID IDS_SYSMON_MONITOR_IO_IN_DEVICE_NAME_FORMAT   = (GXW3StringID)2000500;
        /// <summary>
        /// The input and output device-name formats are the adjacent IDs 2000500 and 2000501.
        /// </summary>
        public const GXW3StringID IDS_SYSMON_MONITOR_IO_OUT_DEVICE_NAME_FORMAT  = (GXW3StringID)2000501;

        // ERM強化対応
        public const GXW3StringID IDS_SYSMON_MONITOR_IO_GROUP                   = (GXW3StringID)2000601;
        /// <summary>
        /// The group, label and button entries form a run without gaps from 2000601 to 2000613. The
        /// message entry after them starts a new hundred at 2000701.
        /// </summary>
        public const GXW3StringID IDS_SYSMON_MONITOR_POS_GROUP                  = (GXW3StringID)2000602;
        public const GXW3StringID IDS_SYSMON_MONITOR_COUNTER_GROUP              = (GXW3StringID)2000603;
        public const GXW3StringID IDS_SYSMON_MONITOR_OPE_MONITOR                = (GXW3StringID)2000604;
        public const GXW3StringID IDS_SYSMON_MONITOR_GUIDANCE                   = (GXW3StringID)2000605;
        public const GXW3StringID IDS_SYSMON_MONITOR_VAR_OPERATION              = (GXW3StringID)2000606;
        public const GXW3StringID IDS_SYSMON_MONITOR_COUNTER_PRESET_LABEL       = (GXW3StringID)2000607;
        public const GXW3StringID IDS_SYSMON_MONITOR_AXIS_LABEL                 = (GXW3StringID)2000608;
        public const GXW3StringID IDS_SYSMON_MONITOR_COUNTER_LABEL              = (GXW3StringID)2000609;
        public const GXW3StringID IDS_SYSMON_MONITOR_AXIS_ERROR_BUTTON          = (GXW3StringID)2000610;
        public const GXW3StringID IDS_SYSMON_MONITOR_AXIS_ORG_OFF_BUTTON        = (GXW3StringID)2000611;
        public const GXW3StringID IDS_SYSMON_MONITOR_COUNTER_ERROR_BUTTON       = (GXW3StringID)2000612;
        public const GXW3StringID IDS_SYSMON_MONITOR_COUNTER_PRESET_BUTTON      = (GXW3StringID)2000613;
        // 排他制御メッセージ
        public const GXW3StringID IDS_SYSMON_MONITOR_MESSAGE11                  = (GXW3StringID)2000701;


        // ERROR_DETAIL_STRING_ID  3000000-3000099
        public const GXW3StringID IDS_ERR_DETAIL_ERROR_INFO_DETAIL              = (GXW3StringID)3000001;
        /// <summary>
        /// These error-detail IDs fill 3000001 through 3000009, inside the 3000000 to 3000099 range
        /// named above them. No constant here uses 3000000 itself.
        /// </summary>
        public const GXW3StringID IDS_ERR_DETAIL_ERROR_INFO_DETAIL_CLOSE        = (GXW3StringID)3000002;
        public const GXW3StringID IDS_ERR_DETAIL_CODE                           = (GXW3StringID)3000003;
        public const GXW3StringID IDS_ERR_DETAIL_CONTENT                        = (GXW3StringID)3000004;
        public const GXW3StringID IDS_ERR_DETAIL_DISPOSAL                       = (GXW3StringID)3000005;
        public const GXW3StringID IDS_ERR_DETAIL_ERROR                          = (GXW3StringID)3000006;
        public const GXW3StringID IDS_ERR_DETAIL_ALARM                          = (GXW3StringID)3000007;
        public const GXW3StringID IDS_ERR_DETAIL_ERR_UNKNOWN_DESCRIPTION        = (GXW3StringID)3000008;
        /// <summary>
        /// This is the last constant. The #endregion after it closes the StaticStrings region, so
        /// that region holds the error-detail IDs as well as every entry from 2000002 onward.
        /// </summary>
        public const GXW3StringID IDS_ERR_DETAIL_ERR_UNKNOWN_SOLUTION           = (GXW3StringID)3000009;

        #endregion
    }
}
