/*
 * Gathers named identifiers of the GXW3StringID type in one class of constants, so the code in
 * this namespace can refer to each entry by name rather than by its raw number. One member reuses
 * a value that GXW3StringID already names and exposes it as an int. Every other member is an
 * integer literal cast to GXW3StringID. Those literals form one unbroken sequence from 0x1e8481 to
 * 0x1e850a, rising by one in declaration order. No state, methods or call order are involved,
 * because every member is a compile-time constant.
 */
using Mileria.GXW3.Resource.StringTable.Managed;

namespace Mileria.GXW3.Dialog.UnitTool.UnitToolOperation.Managed.UnitToolGroup.OffsetGainTypeFXV
{
    /// <summary>
    /// Holds only const fields, so nothing here is instantiated or initialised at run time. The
    /// compiler copies each const value into every caller when that caller is compiled, so a
    /// changed number here reaches a caller only after the caller is rebuilt. Because the class is
    /// internal, only this assembly, or an assembly it grants access to, can reach it.
    /// </summary>
    internal class StringID
    {
        /// <summary>
        /// Unlike every other member, this one is an int holding the underlying value of an
        /// existing GXW3StringID member. Code that takes an int can use it directly, but code that
        /// expects a GXW3StringID must cast it back. Its value follows that enum member and changes
        /// whenever the member does.
        /// </summary>
        public const int IDS_COMMON_APPNAME = (int)GXW3StringID.IDS_COMMON_APPNAME;
        /// <summary>
        /// C# never checks a cast from an integer to an enum, so this compiles whether or not
        /// GXW3StringID declares a member with this value; ToString on such a value gives the
        /// number rather than a name. Each constant below is one greater than the one above it, so
        /// 138 consecutive values are used, from 0x1e8481 to 0x1e850a. Nothing checks for
        /// duplicates, and two names given the same literal would compare equal and could not be
        /// told apart.
        /// </summary>
        public const GXW3StringID IDS_INTELLIOFFSET_DA_INPUT_VAL_ERR = (GXW3StringID)0x1e8481;

        public const GXW3StringID IDS_INTELLIOFFSET_OFFSET_ERR = (GXW3StringID)0x1e8482;

        public const GXW3StringID IDS_INTELLIOFFSET_GAIN_ERR = (GXW3StringID)0x1e8483;

        public const GXW3StringID IDS_INTELLIOFFSET_UNIT_ERR = (GXW3StringID)0x1e8484;

        public const GXW3StringID IDS_INTELLIOFFSET_CHANGE_SET = (GXW3StringID)0x1e8485;

        public const GXW3StringID IDS_INTELLIOFFSET_CH_SELECT_ERR = (GXW3StringID)0x1e8486;

        public const GXW3StringID IDS_INTELLIOFFSET_AD_CONFIRMATION_OFFSET = (GXW3StringID)0x1e8487;

        public const GXW3StringID IDS_INTELLIOFFSET_AD_CONFIRMATION_GAIN = (GXW3StringID)0x1e8488;

        public const GXW3StringID IDS_INTELLIOFFSET_REGIST_ERR = (GXW3StringID)0x1e8489;

        public const GXW3StringID IDS_INTELLIOFFSET_ERRCLEAR_ERR = (GXW3StringID)0x1e848a;

        public const GXW3StringID IDS_INTELLIOFFSET_ERR_COMOPEN = (GXW3StringID)0x1e848b;

        public const GXW3StringID IDS_INTELLIOFFSET_ERRCODE_DEFAULT = (GXW3StringID)0x1e848c;

        public const GXW3StringID IDS_INTELLIOFFSET_REGIST_VER = (GXW3StringID)0x1e848d;

        public const GXW3StringID IDS_INTELLIOFFSET_START_AD_VER_C = (GXW3StringID)0x1e848e;

        public const GXW3StringID IDS_INTELLIOFFSET_START_DA_VER_C = (GXW3StringID)0x1e848f;

        public const GXW3StringID IDS_INTELLIOFFSET_OFFSETGAIN_SHIFT_ERR = (GXW3StringID)0x1e8490;

        public const GXW3StringID IDS_INTELLIOFFSET_OFFSET_GAIN_SETTING = (GXW3StringID)0x1e8491;

        public const GXW3StringID IDS_INTELLIOFFSET_EXCUTE_SETTING = (GXW3StringID)0x1e8492;

        public const GXW3StringID IDS_INTELLIOFFSET_TARGET_UNIT = (GXW3StringID)0x1e8493;

        public const GXW3StringID IDS_INTELLIOFFSET_ERROR_CODE = (GXW3StringID)0x1e8494;

        public const GXW3StringID IDS_INTELLIOFFSET_ERROR_CLEAR = (GXW3StringID)0x1e8495;

        public const GXW3StringID IDS_INTELLIOFFSET_SELECT_CHANNEL = (GXW3StringID)0x1e8496;

        public const GXW3StringID IDS_INTELLIOFFSET_OFFSET_STATE = (GXW3StringID)0x1e8497;

        public const GXW3StringID IDS_INTELLIOFFSET_GAIN_STATE = (GXW3StringID)0x1e8498;

        public const GXW3StringID IDS_INTELLIOFFSET_OFFSET_SETTING = (GXW3StringID)0x1e8499;

        public const GXW3StringID IDS_INTELLIOFFSET_GAIN_SETTING = (GXW3StringID)0x1e849a;

        public const GXW3StringID IDS_INTELLIOFFSET_DIALOG_CLOSE = (GXW3StringID)0x1e849b;

        /// <summary>
        /// The eight channel constants take consecutive values, so for a 1-based channel number n
        /// from 1 to 8, CHANNEL1 plus (n − 1) yields the matching constant. For example, n = 3
        /// gives 0x1e849c + 2 = 0x1e849e, which is CHANNEL3. An n outside 1 to 8 lands on a
        /// neighbouring constant rather than failing: n = 9 gives 0x1e84a4, which is
        /// AD_DLG_DESCRIPTION.
        /// </summary>
        public const GXW3StringID IDS_INTELLIOFFSET_CHANNEL1 = (GXW3StringID)0x1e849c;

        public const GXW3StringID IDS_INTELLIOFFSET_CHANNEL2 = (GXW3StringID)0x1e849d;

        public const GXW3StringID IDS_INTELLIOFFSET_CHANNEL3 = (GXW3StringID)0x1e849e;

        public const GXW3StringID IDS_INTELLIOFFSET_CHANNEL4 = (GXW3StringID)0x1e849f;

        public const GXW3StringID IDS_INTELLIOFFSET_CHANNEL5 = (GXW3StringID)0x1e84a0;

        public const GXW3StringID IDS_INTELLIOFFSET_CHANNEL6 = (GXW3StringID)0x1e84a1;

        public const GXW3StringID IDS_INTELLIOFFSET_CHANNEL7 = (GXW3StringID)0x1e84a2;

        public const GXW3StringID IDS_INTELLIOFFSET_CHANNEL8 = (GXW3StringID)0x1e84a3;

        public const GXW3StringID IDS_INTELLIOFFSET_AD_DLG_DESCRIPTION = (GXW3StringID)0x1e84a4;

        public const GXW3StringID IDS_INTELLIOFFSET_ADJUSTMENT_VALUE = (GXW3StringID)0x1e84a5;

        public const GXW3StringID IDS_INTELLIOFFSET_ADJUSTMENT_VALUE_PLUS = (GXW3StringID)0x1e84a6;

        public const GXW3StringID IDS_INTELLIOFFSET_ADJUSTMENT_VALUE_MINUS = (GXW3StringID)0x1e84a7;

        public const GXW3StringID IDS_INTELLIOFFSET_ADJUSTMENT_CHANNEL_NO = (GXW3StringID)0x1e84a8;

        public const GXW3StringID IDS_INTELLIOFFSET_ADJUSTMENT_CHANNEL_NO_GRID = (GXW3StringID)0x1e84a9;

        /// <summary>
        /// The label set follows the same consecutive pattern and sits exactly 14 (0xe) above the
        /// plain channel set. Each CHANNELn therefore maps to CHANNELn_LABEL by adding 14; for
        /// example, CHANNEL1 at 0x1e849c plus 0xe gives 0x1e84aa, and CHANNEL8 at 0x1e84a3 plus 0xe
        /// gives 0x1e84b1.
        /// </summary>
        public const GXW3StringID IDS_INTELLIOFFSET_CHANNEL1_LABEL = (GXW3StringID)0x1e84aa;

        public const GXW3StringID IDS_INTELLIOFFSET_CHANNEL2_LABEL = (GXW3StringID)0x1e84ab;

        public const GXW3StringID IDS_INTELLIOFFSET_CHANNEL3_LABEL = (GXW3StringID)0x1e84ac;

        public const GXW3StringID IDS_INTELLIOFFSET_CHANNEL4_LABEL = (GXW3StringID)0x1e84ad;

        public const GXW3StringID IDS_INTELLIOFFSET_CHANNEL5_LABEL = (GXW3StringID)0x1e84ae;

        public const GXW3StringID IDS_INTELLIOFFSET_CHANNEL6_LABEL = (GXW3StringID)0x1e84af;

        public const GXW3StringID IDS_INTELLIOFFSET_CHANNEL7_LABEL = (GXW3StringID)0x1e84b0;

        public const GXW3StringID IDS_INTELLIOFFSET_CHANNEL8_LABEL = (GXW3StringID)0x1e84b1;

        public const GXW3StringID IDS_INTELLIOFFSET_DA_DLG_DESCRIPTION = (GXW3StringID)0x1e84b2;

        public const GXW3StringID IDS_INTELLIOFFSET_ADJUSTMENT_USER_RANGE = (GXW3StringID)0x1e84b3;

        public const GXW3StringID IDS_INTELLIOFFSET_USER_RANGE_V = (GXW3StringID)0x1e84b4;

        public const GXW3StringID IDS_INTELLIOFFSET_USER_RANGE_I = (GXW3StringID)0x1e84b5;

        public const GXW3StringID IDS_INTELLIOFFSET_USER_RANGE_V1 = (GXW3StringID)0x1e84b6;

        public const GXW3StringID IDS_INTELLIOFFSET_USER_RANGE_V2 = (GXW3StringID)0x1e84b7;

        public const GXW3StringID IDS_INTELLIOFFSET_USER_RANGE_V3 = (GXW3StringID)0x1e84b8;

        public const GXW3StringID IDS_INTELLIOFFSET_USER_RANGE_V4 = (GXW3StringID)0x1e84b9;

        public const GXW3StringID IDS_INTELLIOFFSET_USER_RANGE_I1 = (GXW3StringID)0x1e84ba;

        public const GXW3StringID IDS_INTELLIOFFSET_USER_RANGE_I2 = (GXW3StringID)0x1e84bb;

        public const GXW3StringID IDS_INTELLIOFFSET_ADJUSTMENT_VALUE_DESCRIPTION = (GXW3StringID)0x1e84bc;

        public const GXW3StringID IDS_INTELLIOFFSET_ERROR_DETAIL = (GXW3StringID)0x1e84bd;

        public const GXW3StringID IDS_INTELLIOFFSET_ERROR_INFO_DETAIL = (GXW3StringID)0x1e84be;

        public const GXW3StringID IDS_INTELLIOFFSET_CODE = (GXW3StringID)0x1e84bf;

        public const GXW3StringID IDS_INTELLIOFFSET_CONTENT = (GXW3StringID)0x1e84c0;

        public const GXW3StringID IDS_INTELLIOFFSET_DISPOSAL = (GXW3StringID)0x1e84c1;

        public const GXW3StringID IDS_INTELLIOFFSET_ERR_UNKNOWN_DESCRIPTION = (GXW3StringID)0x1e84c2;

        public const GXW3StringID IDS_INTELLIOFFSET_ERR_UNKNOWN_SOLUTION = (GXW3StringID)0x1e84c3;

        public const GXW3StringID IDS_INTELLIOFFSET_END_VER = (GXW3StringID)0x1e84c4;

        public const GXW3StringID IDS_INTELLIOFFSET_UNIT_CHANGE_ERROR = (GXW3StringID)0x1e84c5;

        public const GXW3StringID IDS_INTELLIOFFSET_TEMPERATURE_KIND = (GXW3StringID)0x1e84c6;

        public const GXW3StringID IDS_INTELLIOFFSET_TEMPERATURE_C = (GXW3StringID)0x1e84c7;

        public const GXW3StringID IDS_INTELLIOFFSET_TEMPERATURE_F = (GXW3StringID)0x1e84c8;

        public const GXW3StringID IDS_INTELLIOFFSET_TI_START_VER = (GXW3StringID)0x1e84c9;

        /// <summary>
        /// PT_0 to PT_3 and TC_0 to TC_11 form one run of 16 consecutive values, with the TC
        /// entries starting right after the PT ones. TC_0 therefore equals PT_0 plus 4, as 0x1e84ca
        /// + 4 = 0x1e84ce.
        /// </summary>
        public const GXW3StringID IDS_INTELLIOFFSET_TI_RANGE_PT_0 = (GXW3StringID)0x1e84ca;

        public const GXW3StringID IDS_INTELLIOFFSET_TI_RANGE_PT_1 = (GXW3StringID)0x1e84cb;

        public const GXW3StringID IDS_INTELLIOFFSET_TI_RANGE_PT_2 = (GXW3StringID)0x1e84cc;

        public const GXW3StringID IDS_INTELLIOFFSET_TI_RANGE_PT_3 = (GXW3StringID)0x1e84cd;

        public const GXW3StringID IDS_INTELLIOFFSET_TI_RANGE_TC_0 = (GXW3StringID)0x1e84ce;

        public const GXW3StringID IDS_INTELLIOFFSET_TI_RANGE_TC_1 = (GXW3StringID)0x1e84cf;

        public const GXW3StringID IDS_INTELLIOFFSET_TI_RANGE_TC_2 = (GXW3StringID)0x1e84d0;

        public const GXW3StringID IDS_INTELLIOFFSET_TI_RANGE_TC_3 = (GXW3StringID)0x1e84d1;

        public const GXW3StringID IDS_INTELLIOFFSET_TI_RANGE_TC_4 = (GXW3StringID)0x1e84d2;

        public const GXW3StringID IDS_INTELLIOFFSET_TI_RANGE_TC_5 = (GXW3StringID)0x1e84d3;

        public const GXW3StringID IDS_INTELLIOFFSET_TI_RANGE_TC_6 = (GXW3StringID)0x1e84d4;

        public const GXW3StringID IDS_INTELLIOFFSET_TI_RANGE_TC_7 = (GXW3StringID)0x1e84d5;

        public const GXW3StringID IDS_INTELLIOFFSET_TI_RANGE_TC_8 = (GXW3StringID)0x1e84d6;

        public const GXW3StringID IDS_INTELLIOFFSET_TI_RANGE_TC_9 = (GXW3StringID)0x1e84d7;

        public const GXW3StringID IDS_INTELLIOFFSET_TI_RANGE_TC_10 = (GXW3StringID)0x1e84d8;

        public const GXW3StringID IDS_INTELLIOFFSET_TI_RANGE_TC_11 = (GXW3StringID)0x1e84d9;

        /// <summary>
        /// Each hint constant is exactly 16 (0x10) above the range constant with the same suffix,
        /// so the two blocks line up entry for entry. For example, TI_RANGE_TC_11 at 0x1e84d9 plus
        /// 0x10 gives 0x1e84e9, which is TI_RANGEHINT_TC_11. Renumbering one block without the
        /// other would break that alignment.
        /// </summary>
        public const GXW3StringID IDS_INTELLIOFFSET_TI_RANGEHINT_PT_0 = (GXW3StringID)0x1e84da;

        public const GXW3StringID IDS_INTELLIOFFSET_TI_RANGEHINT_PT_1 = (GXW3StringID)0x1e84db;

        public const GXW3StringID IDS_INTELLIOFFSET_TI_RANGEHINT_PT_2 = (GXW3StringID)0x1e84dc;

        public const GXW3StringID IDS_INTELLIOFFSET_TI_RANGEHINT_PT_3 = (GXW3StringID)0x1e84dd;

        public const GXW3StringID IDS_INTELLIOFFSET_TI_RANGEHINT_TC_0 = (GXW3StringID)0x1e84de;

        public const GXW3StringID IDS_INTELLIOFFSET_TI_RANGEHINT_TC_1 = (GXW3StringID)0x1e84df;

        public const GXW3StringID IDS_INTELLIOFFSET_TI_RANGEHINT_TC_2 = (GXW3StringID)0x1e84e0;

        public const GXW3StringID IDS_INTELLIOFFSET_TI_RANGEHINT_TC_3 = (GXW3StringID)0x1e84e1;

        public const GXW3StringID IDS_INTELLIOFFSET_TI_RANGEHINT_TC_4 = (GXW3StringID)0x1e84e2;

        public const GXW3StringID IDS_INTELLIOFFSET_TI_RANGEHINT_TC_5 = (GXW3StringID)0x1e84e3;

        public const GXW3StringID IDS_INTELLIOFFSET_TI_RANGEHINT_TC_6 = (GXW3StringID)0x1e84e4;

        public const GXW3StringID IDS_INTELLIOFFSET_TI_RANGEHINT_TC_7 = (GXW3StringID)0x1e84e5;

        public const GXW3StringID IDS_INTELLIOFFSET_TI_RANGEHINT_TC_8 = (GXW3StringID)0x1e84e6;

        public const GXW3StringID IDS_INTELLIOFFSET_TI_RANGEHINT_TC_9 = (GXW3StringID)0x1e84e7;

        public const GXW3StringID IDS_INTELLIOFFSET_TI_RANGEHINT_TC_10 = (GXW3StringID)0x1e84e8;

        public const GXW3StringID IDS_INTELLIOFFSET_TI_RANGEHINT_TC_11 = (GXW3StringID)0x1e84e9;

        public const GXW3StringID IDS_INTELLIOFFSET_TI_OFFSET_INPUTVAL_ERR = (GXW3StringID)0x1e84ea;

        public const GXW3StringID IDS_INTELLIOFFSET_TI_GAIN_INPUTVAL_ERR = (GXW3StringID)0x1e84eb;

        public const GXW3StringID IDS_INTELLIOFFSET_OFFSET_PROGRESS = (GXW3StringID)0x1e84ec;

        public const GXW3StringID IDS_INTELLIOFFSET_GAIN_PROGRESS = (GXW3StringID)0x1e84ed;

        /// <summary>
        /// The four confirmation constants cover PT and TC for both offset and gain, in the order
        /// offset-PT, offset-TC, gain-PT, gain-TC, at 0x1e84ee through 0x1e84f1.
        /// </summary>
        public const GXW3StringID IDS_INTELLIOFFSET_TI_CONFIRMATION_OFFSET_FOR_PT = (GXW3StringID)0x1e84ee;

        public const GXW3StringID IDS_INTELLIOFFSET_TI_CONFIRMATION_OFFSET_FOR_TC = (GXW3StringID)0x1e84ef;

        public const GXW3StringID IDS_INTELLIOFFSET_TI_CONFIRMATION_GAIN_FOR_PT = (GXW3StringID)0x1e84f0;

        public const GXW3StringID IDS_INTELLIOFFSET_TI_CONFIRMATION_GAIN_FOR_TC = (GXW3StringID)0x1e84f1;

        public const GXW3StringID IDS_INTELLIOFFSET_TI_OFFSETGAIN_SHIFT_ERR = (GXW3StringID)0x1e84f2;

        /// <summary>
        /// Each TI_ constant has its own value, distinct from the non-TI constant whose name
        /// matches after the prefix. For example, TI_REGIST_VER here differs from REGIST_VER at
        /// 0x1e848d, so choosing the TI set or the plain set selects different entries.
        /// </summary>
        public const GXW3StringID IDS_INTELLIOFFSET_TI_REGIST_VER = (GXW3StringID)0x1e84f3;

        public const GXW3StringID IDS_INTELLIOFFSET_INPUTVAL_GUIDANCE1 = (GXW3StringID)0x1e84f4;

        public const GXW3StringID IDS_INTELLIOFFSET_INPUTVAL_GUIDANCE2_1 = (GXW3StringID)0x1e84f5;

        public const GXW3StringID IDS_INTELLIOFFSET_INPUTVAL_GUIDANCE2_2 = (GXW3StringID)0x1e84f6;

        public const GXW3StringID IDS_INTELLIOFFSET_TI_SETTING_RANGEMODE = (GXW3StringID)0x1e84f7;

        public const GXW3StringID IDS_INTELLIOFFSET_TI_OFFSET_TEMPVAL = (GXW3StringID)0x1e84f8;

        public const GXW3StringID IDS_INTELLIOFFSET_TI_GAIN_TEMPVAL = (GXW3StringID)0x1e84f9;

        public const GXW3StringID IDS_INTELLIOFFSET_TI_INPUT_TEMPVAL_ERR = (GXW3StringID)0x1e84fa;

        public const GXW3StringID IDS_INTELLIOFFSET_TI_END_VER = (GXW3StringID)0x1e84fb;

        public const GXW3StringID IDS_INTELLIOFFSET_TI_ADAPTER_ERR = (GXW3StringID)0x1e84fc;

        public const GXW3StringID IDS_INTELLIOFFSET_TI_REGIST_ERR = (GXW3StringID)0x1e84fd;

        public const GXW3StringID IDS_INTELLIOFFSET_TI_ERRCLEAR_ERR = (GXW3StringID)0x1e84fe;

        public const GXW3StringID IDS_INTELLIOFFSET_TI_ERR_COMOPEN = (GXW3StringID)0x1e84ff;

        public const GXW3StringID IDS_INTELLIOFFSET_TI_TARGET_ADAPTER = (GXW3StringID)0x1e8500;

        public const GXW3StringID IDS_INTELLIOFFSET_TI_ERR_UNKNOWN_DESCRIPTION = (GXW3StringID)0x1e8501;

        public const GXW3StringID IDS_INTELLIOFFSET_TI_ERR_UNKNOWN_SOLUTION = (GXW3StringID)0x1e8502;

        public const GXW3StringID IDS_INTELLIOFFSET_ERR_COMMUNICATION = (GXW3StringID)0x1e8503;

        public const GXW3StringID IDS_INTELLIOFFSET_TI_DLG_DESCRIPTION = (GXW3StringID)0x1e8504;

        public const GXW3StringID IDS_INTELLIOFFSET_START_ADA_VER_C = (GXW3StringID)0x1e8505;

        public const GXW3StringID IDS_INTELLIOFFSET_ADA_OFFSET_SETTING = (GXW3StringID)0x1e8506;

        public const GXW3StringID IDS_INTELLIOFFSET_ADA_GAIN_SETTING = (GXW3StringID)0x1e8507;

        public const GXW3StringID IDS_INTELLIOFFSET_AD_CONVERSION = (GXW3StringID)0x1e8508;

        public const GXW3StringID IDS_INTELLIOFFSET_DA_CONVERSION = (GXW3StringID)0x1e8509;

        /// <summary>
        /// This constant closes the sequence at 0x1e850a. A constant appended after it would
        /// continue the run at 0x1e850b.
        /// </summary>
        public const GXW3StringID IDS_INTELLIOFFSET_STATE = (GXW3StringID)0x1e850a;
    }
}
