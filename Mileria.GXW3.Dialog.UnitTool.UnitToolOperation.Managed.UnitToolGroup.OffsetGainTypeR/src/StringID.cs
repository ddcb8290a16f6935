// The temperature input offset/gain dialog's string IDs (OffsetGainTIDlg names them StringID.X):
// numbered from 2000001 on in this assembly, so the string table names each number after its constant.
using Mileria.GXW3.Resource.StringTable.Managed;

namespace Mileria.GXW3.Dialog.UnitTool.UnitToolOperation.Managed.UnitToolGroup.OffsetGainTypeR
{
    /// <summary>
    /// Internal by default, so only code in this assembly can use these constants. Each one is the
    /// GXW3StringID under which the dialog's string table keeps one text, and the values must stay
    /// unique.
    /// </summary>
    class StringID
    {
        /// <summary>
        /// Unlike the rest, this one is an int that keeps the shared table's own ID rather than a
        /// number from 2000001 on. Callers cast it back, as OffsetGainDADlg does with
        /// (GXW3StringID)StringID.IDS_COMMON_APPNAME for every message box title. That is the only
        /// constant of this class the DA dialog uses; its other texts are looked up by literal
        /// numbers.
        /// </summary>
        public const int IDS_COMMON_APPNAME = (int)GXW3StringID.IDS_COMMON_APPNAME;
        /// <summary>
        /// The values run without gaps from 2000001 to 2000077. Changing one makes that name fetch
        /// a different table entry, because each number is matched to its text only through the
        /// table.
        /// </summary>
        public const GXW3StringID IDS_COMMON_CLEAR_BTN = (GXW3StringID)2000001;
        public const GXW3StringID IDS_COMMON_DETAIL_BTN = (GXW3StringID)2000002;
        public const GXW3StringID IDS_COMMON_ERRCODE = (GXW3StringID)2000003;
        public const GXW3StringID IDS_COMMON_UNITNAME = (GXW3StringID)2000004;
        public const GXW3StringID IDS_OSGN_BUSYERROR = (GXW3StringID)2000005;
        /// <summary>
        /// CHANNEL1 to CHANNEL8 are consecutive, so CHANNEL1 plus 4 gives 2000010, which is
        /// CHANNEL5.
        /// </summary>
        public const GXW3StringID IDS_OSGN_CHANNEL1 = (GXW3StringID)2000006;
        public const GXW3StringID IDS_OSGN_CHANNEL2 = (GXW3StringID)2000007;
        public const GXW3StringID IDS_OSGN_CHANNEL3 = (GXW3StringID)2000008;
        public const GXW3StringID IDS_OSGN_CHANNEL4 = (GXW3StringID)2000009;
        public const GXW3StringID IDS_OSGN_CHANNEL5 = (GXW3StringID)2000010;
        public const GXW3StringID IDS_OSGN_CHANNEL6 = (GXW3StringID)2000011;
        public const GXW3StringID IDS_OSGN_CHANNEL7 = (GXW3StringID)2000012;
        public const GXW3StringID IDS_OSGN_CHANNEL8 = (GXW3StringID)2000013;
        public const GXW3StringID IDS_OSGN_CHSELECT = (GXW3StringID)2000014;
        public const GXW3StringID IDS_OSGN_CHSIGH = (GXW3StringID)2000015;
        /// <summary>
        /// The three guidance texts sit at consecutive values, 2000016 to 2000018.
        /// </summary>
        public const GXW3StringID IDS_OSGN_CH_SETTING_GUIDANCE_1 = (GXW3StringID)2000016;
        public const GXW3StringID IDS_OSGN_CH_SETTING_GUIDANCE_2 = (GXW3StringID)2000017;
        public const GXW3StringID IDS_OSGN_CH_SETTING_GUIDANCE_3 = (GXW3StringID)2000018;
        public const GXW3StringID IDS_OSGN_CLOSEBTN = (GXW3StringID)2000019;
        public const GXW3StringID IDS_OSGN_DES_OSGN_TI = (GXW3StringID)2000020;
        public const GXW3StringID IDS_OSGN_DLG = (GXW3StringID)2000021;
        public const GXW3StringID IDS_OSGN_GAINSETTING = (GXW3StringID)2000022;
        public const GXW3StringID IDS_OSGN_GAINSTATE = (GXW3StringID)2000023;
        public const GXW3StringID IDS_OSGN_GAINTIMEOUT = (GXW3StringID)2000024;
        public const GXW3StringID IDS_OSGN_GAIN_TEMP_VALUE = (GXW3StringID)2000025;
        public const GXW3StringID IDS_OSGN_HEADLINE = (GXW3StringID)2000026;
        public const GXW3StringID IDS_OSGN_INITERROR = (GXW3StringID)2000027;
        public const GXW3StringID IDS_OSGN_INPUT_FORMAT_ERROR = (GXW3StringID)2000028;
        public const GXW3StringID IDS_OSGN_OFFSETERROR = (GXW3StringID)2000029;
        public const GXW3StringID IDS_OSGN_OFFSETNOCH = (GXW3StringID)2000030;
        public const GXW3StringID IDS_OSGN_OFFSETSETTING = (GXW3StringID)2000031;
        public const GXW3StringID IDS_OSGN_OFFSETSTATE = (GXW3StringID)2000032;
        public const GXW3StringID IDS_OSGN_OFFSETTIMEOUT = (GXW3StringID)2000033;
        public const GXW3StringID IDS_OSGN_OFFSET_TEMP_VALUE = (GXW3StringID)2000034;
        /// <summary>
        /// The RD8G and TD8G variants alternate by name, not by pair: GAIN_RD8G is 2000035 and the
        /// plain RD8G question is 2000037.
        /// </summary>
        public const GXW3StringID IDS_OSGN_QUESTION_GAIN_RD8G = (GXW3StringID)2000035;
        public const GXW3StringID IDS_OSGN_QUESTION_GAIN_TD8G = (GXW3StringID)2000036;
        public const GXW3StringID IDS_OSGN_QUESTION_RD8G = (GXW3StringID)2000037;
        public const GXW3StringID IDS_OSGN_QUESTION_TD8G = (GXW3StringID)2000038;
        public const GXW3StringID IDS_OSGN_RANGEMODE = (GXW3StringID)2000039;
        public const GXW3StringID IDS_OSGN_RANGE_ERROR = (GXW3StringID)2000040;
        public const GXW3StringID IDS_OSGN_RANGE_ERROR_GAIN = (GXW3StringID)2000041;
        public const GXW3StringID IDS_OSGN_SETGAIN = (GXW3StringID)2000042;
        public const GXW3StringID IDS_OSGN_SETOFFSET = (GXW3StringID)2000043;
        public const GXW3StringID IDS_OSGN_SHIFTMODE_QUESTION_RD8G = (GXW3StringID)2000044;
        public const GXW3StringID IDS_OSGN_SHIFTMODE_QUESTION_TD8G = (GXW3StringID)2000045;
        /// <summary>
        /// From here on, each setting text is followed at value plus one by its _HINT text. For
        /// example, RD8G_OFF is 2000046 and RD8G_OFF_HINT is 2000047.
        /// </summary>
        public const GXW3StringID IDS_RD8G_OFF = (GXW3StringID)2000046;
        public const GXW3StringID IDS_RD8G_OFF_HINT = (GXW3StringID)2000047;
        public const GXW3StringID IDS_RD8G_RESISTANCE = (GXW3StringID)2000048;
        public const GXW3StringID IDS_RD8G_RESISTANCE_HINT = (GXW3StringID)2000049;
        public const GXW3StringID IDS_RD8G_RTD_2WIRE = (GXW3StringID)2000050;
        public const GXW3StringID IDS_RD8G_RTD_2WIRE_HINT = (GXW3StringID)2000051;
        public const GXW3StringID IDS_RD8G_RTD_3WIRE = (GXW3StringID)2000052;
        public const GXW3StringID IDS_RD8G_RTD_3WIRE_HINT = (GXW3StringID)2000053;
        public const GXW3StringID IDS_RD8G_THERMOCOUPLE_EJLBTUAD_TYPE = (GXW3StringID)2000054;
        public const GXW3StringID IDS_RD8G_THERMOCOUPLE_EJLBTUAD_TYPE_HINT = (GXW3StringID)2000055;
        public const GXW3StringID IDS_RD8G_THERMOCOUPLE_KTYPE = (GXW3StringID)2000056;
        public const GXW3StringID IDS_RD8G_THERMOCOUPLE_KTYPE_HINT = (GXW3StringID)2000057;
        public const GXW3StringID IDS_RD8G_THERMOCOUPLE_R_S_N_TYPE = (GXW3StringID)2000058;
        public const GXW3StringID IDS_RD8G_THERMOCOUPLE_R_S_N_TYPE_HINT = (GXW3StringID)2000059;
        public const GXW3StringID IDS_RD8G_VOLTAGE = (GXW3StringID)2000060;
        public const GXW3StringID IDS_RD8G_VOLTAGE_HINT = (GXW3StringID)2000061;
        /// <summary>
        /// The TD8G block holds eight thermocouple types with a hint each, sixteen values from
        /// 2000062 to 2000077.
        /// </summary>
        public const GXW3StringID IDS_TD8G_THERMOCOUPLE_B_TYPE = (GXW3StringID)2000062;
        public const GXW3StringID IDS_TD8G_THERMOCOUPLE_B_TYPE_HINT = (GXW3StringID)2000063;
        public const GXW3StringID IDS_TD8G_THERMOCOUPLE_E_TYPE = (GXW3StringID)2000064;
        public const GXW3StringID IDS_TD8G_THERMOCOUPLE_E_TYPE_HINT = (GXW3StringID)2000065;
        public const GXW3StringID IDS_TD8G_THERMOCOUPLE_J_TYPE = (GXW3StringID)2000066;
        public const GXW3StringID IDS_TD8G_THERMOCOUPLE_J_TYPE_HINT = (GXW3StringID)2000067;
        public const GXW3StringID IDS_TD8G_THERMOCOUPLE_K_TYPE = (GXW3StringID)2000068;
        public const GXW3StringID IDS_TD8G_THERMOCOUPLE_K_TYPE_HINT = (GXW3StringID)2000069;
        public const GXW3StringID IDS_TD8G_THERMOCOUPLE_N_TYPE = (GXW3StringID)2000070;
        public const GXW3StringID IDS_TD8G_THERMOCOUPLE_N_TYPE_HINT = (GXW3StringID)2000071;
        public const GXW3StringID IDS_TD8G_THERMOCOUPLE_R_TYPE = (GXW3StringID)2000072;
        public const GXW3StringID IDS_TD8G_THERMOCOUPLE_R_TYPE_HINT = (GXW3StringID)2000073;
        public const GXW3StringID IDS_TD8G_THERMOCOUPLE_S_TYPE = (GXW3StringID)2000074;
        public const GXW3StringID IDS_TD8G_THERMOCOUPLE_S_TYPE_HINT = (GXW3StringID)2000075;
        public const GXW3StringID IDS_TD8G_THERMOCOUPLE_T_TYPE = (GXW3StringID)2000076;
        /// <summary>
        /// This is the highest value here. A new ID also needs a table entry under the same number,
        /// or the lookup will not find its text.
        /// </summary>
        public const GXW3StringID IDS_TD8G_THERMOCOUPLE_T_TYPE_HINT = (GXW3StringID)2000077;
    }
}
