/*
 * Defines compile-time ids for the managed string table, so the editor can refer to each display
 * text by name. GXW3StringID must be an enum, because C# allows const only for primitive, string
 * and enum types. The ids fall into numeric bands: 10000s for dialog controls and per-code labels,
 * 20000s for error texts and 30000s for parameter input and output texts. Because each member is
 * const, its value is copied into every caller at compile time, so renumbering an id means
 * rebuilding all code that uses it.
 */
using Mileria.GXW3.Resource.StringTable.Managed;

namespace Mileria.GXW3.WorkWindow.Parameter.Intelli.UserRegistFrameEditor
{
    /// <summary>
    /// With no access modifier the class is internal, so these ids are visible only inside this
    /// assembly. Const members are implicitly static, so callers read them as StringID.NAME without
    /// creating an instance.
    /// </summary>
    class StringID
    {
        /// <summary>
        /// Ids 10000 to 10013 run consecutively with no gaps, one per base dialog text. A new base
        /// text could take 10014 and still stay below the 10100 code-label band.
        /// </summary>
        public const GXW3StringID IDS_CONTROL_TITLE      = (GXW3StringID)10000;
        public const GXW3StringID IDS_CONTROL_BYTENO    = (GXW3StringID)10001;
        public const GXW3StringID IDS_CONTROL_STRING    = (GXW3StringID)10002;
        public const GXW3StringID IDS_CONTROL_HEX       = (GXW3StringID)10003;
        public const GXW3StringID IDS_CONTROL_GROUPI    = (GXW3StringID)10004;
        public const GXW3StringID IDS_CONTROL_RADIO_STRING = (GXW3StringID)10005;
        public const GXW3StringID IDS_CONTROL_RADIO_HEX = (GXW3StringID)10006;
        public const GXW3StringID IDS_CONTROL_BUTTON_INSI   = (GXW3StringID)10007;
        public const GXW3StringID IDS_CONTROL_GROUPN    = (GXW3StringID)10008;
        public const GXW3StringID IDS_CONTROL_RADIO_CONTROL = (GXW3StringID)10009;
        public const GXW3StringID IDS_CONTROL_RADIO_SPECIAL    = (GXW3StringID)10010;
        public const GXW3StringID IDS_CONTROL_BUTTON_INSN = (GXW3StringID)10011;
        public const GXW3StringID IDS_CONTROL_BUTTON_OK    = (GXW3StringID)10012;
        public const GXW3StringID IDS_CONTROL_BUTTON_CANCEL    = (GXW3StringID)10013;
        //個別文字
        //ASCIICODE
        public const GXW3StringID IDS_CONTROL_ASCIICODE_00    = (GXW3StringID)10100;
        /// <summary>
        /// In this family the offset from 10100 equals the code in the name read as hexadecimal.
        /// For example, 0A gives 10100 + 10 = 10110 and 1F gives 10100 + 31 = 10131. Code 02 is
        /// missing from this run and is declared further down at 11102.
        /// </summary>
        public const GXW3StringID IDS_CONTROL_ASCIICODE_01    = (GXW3StringID)10101;
        public const GXW3StringID IDS_CONTROL_ASCIICODE_03    = (GXW3StringID)10103;
        public const GXW3StringID IDS_CONTROL_ASCIICODE_04    = (GXW3StringID)10104;
        public const GXW3StringID IDS_CONTROL_ASCIICODE_05    = (GXW3StringID)10105;
        public const GXW3StringID IDS_CONTROL_ASCIICODE_06    = (GXW3StringID)10106;
        public const GXW3StringID IDS_CONTROL_ASCIICODE_07    = (GXW3StringID)10107;
        public const GXW3StringID IDS_CONTROL_ASCIICODE_08    = (GXW3StringID)10108;
        public const GXW3StringID IDS_CONTROL_ASCIICODE_09    = (GXW3StringID)10109;
        public const GXW3StringID IDS_CONTROL_ASCIICODE_0A    = (GXW3StringID)10110;
        public const GXW3StringID IDS_CONTROL_ASCIICODE_0B    = (GXW3StringID)10111;
        public const GXW3StringID IDS_CONTROL_ASCIICODE_0C    = (GXW3StringID)10112;
        public const GXW3StringID IDS_CONTROL_ASCIICODE_0D    = (GXW3StringID)10113;
        public const GXW3StringID IDS_CONTROL_ASCIICODE_0E    = (GXW3StringID)10114;
        public const GXW3StringID IDS_CONTROL_ASCIICODE_0F    = (GXW3StringID)10115;
        /// <summary>
        /// From here the ids jump from 10115 to 10116 because the hex suffix rolls over from 0F
        /// (15) to 10 (16), not because any entry is skipped.
        /// </summary>
        public const GXW3StringID IDS_CONTROL_ASCIICODE_10    = (GXW3StringID)10116;
        public const GXW3StringID IDS_CONTROL_ASCIICODE_11    = (GXW3StringID)10117;
        public const GXW3StringID IDS_CONTROL_ASCIICODE_12    = (GXW3StringID)10118;
        public const GXW3StringID IDS_CONTROL_ASCIICODE_13    = (GXW3StringID)10119;
        public const GXW3StringID IDS_CONTROL_ASCIICODE_14    = (GXW3StringID)10120;
        public const GXW3StringID IDS_CONTROL_ASCIICODE_15    = (GXW3StringID)10121;
        public const GXW3StringID IDS_CONTROL_ASCIICODE_16    = (GXW3StringID)10122;
        public const GXW3StringID IDS_CONTROL_ASCIICODE_17    = (GXW3StringID)10123;
        public const GXW3StringID IDS_CONTROL_ASCIICODE_18    = (GXW3StringID)10124;
        public const GXW3StringID IDS_CONTROL_ASCIICODE_19    = (GXW3StringID)10125;
        public const GXW3StringID IDS_CONTROL_ASCIICODE_1A    = (GXW3StringID)10126;
        public const GXW3StringID IDS_CONTROL_ASCIICODE_1B    = (GXW3StringID)10127;
        public const GXW3StringID IDS_CONTROL_ASCIICODE_1C    = (GXW3StringID)10128;
        public const GXW3StringID IDS_CONTROL_ASCIICODE_1D    = (GXW3StringID)10129;
        public const GXW3StringID IDS_CONTROL_ASCIICODE_1E    = (GXW3StringID)10130;
        public const GXW3StringID IDS_CONTROL_ASCIICODE_1F    = (GXW3StringID)10131;
        /// <summary>
        /// 7F breaks the offset pattern: it takes the next free slot, 10132, rather than 10100 +
        /// 127 = 10227. A lookup that added the code to the base would land on 10227, which no
        /// constant here uses, so this entry must be reached through its name.
        /// </summary>
        public const GXW3StringID IDS_CONTROL_ASCIICODE_7F    = (GXW3StringID)10132;
        //SPロット
        public const GXW3StringID IDS_CONTROL_SPCODE_00    = (GXW3StringID)10200;
        /// <summary>
        /// Unlike the other code families, these ids are numbered consecutively from 10200 to
        /// 10218, whatever code the name carries. For example, 04 maps to 10202 and FF to 10218, so
        /// the suffix cannot be turned into an id by arithmetic.
        /// </summary>
        public const GXW3StringID IDS_CONTROL_SPCODE_01    = (GXW3StringID)10201;
        public const GXW3StringID IDS_CONTROL_SPCODE_04    = (GXW3StringID)10202;
        public const GXW3StringID IDS_CONTROL_SPCODE_05    = (GXW3StringID)10203;
        public const GXW3StringID IDS_CONTROL_SPCODE_0A    = (GXW3StringID)10204;
        public const GXW3StringID IDS_CONTROL_SPCODE_0B    = (GXW3StringID)10205;
        public const GXW3StringID IDS_CONTROL_SPCODE_11    = (GXW3StringID)10206;
        public const GXW3StringID IDS_CONTROL_SPCODE_17    = (GXW3StringID)10207;
        public const GXW3StringID IDS_CONTROL_SPCODE_E5    = (GXW3StringID)10208;
        public const GXW3StringID IDS_CONTROL_SPCODE_EB    = (GXW3StringID)10209;
        public const GXW3StringID IDS_CONTROL_SPCODE_EE    = (GXW3StringID)10210;
        public const GXW3StringID IDS_CONTROL_SPCODE_F0    = (GXW3StringID)10211;
        public const GXW3StringID IDS_CONTROL_SPCODE_F1    = (GXW3StringID)10212;
        public const GXW3StringID IDS_CONTROL_SPCODE_F3    = (GXW3StringID)10213;
        public const GXW3StringID IDS_CONTROL_SPCODE_F4    = (GXW3StringID)10214;
        public const GXW3StringID IDS_CONTROL_SPCODE_F6    = (GXW3StringID)10215;
        public const GXW3StringID IDS_CONTROL_SPCODE_F7    = (GXW3StringID)10216;
        public const GXW3StringID IDS_CONTROL_SPCODE_F9    = (GXW3StringID)10217;
        public const GXW3StringID IDS_CONTROL_SPCODE_FF    = (GXW3StringID)10218;
        //制御コード
        public const GXW3StringID IDS_CONTROL_CTRLCODE_00    = (GXW3StringID)10300;
        /// <summary>
        /// This family has the same layout as the 10100 one, shifted to 10300. The offset equals
        /// the hex code for 00 to 1F (0D gives 10313), 02 is kept apart at 11302, and 7F takes
        /// 10332 instead of 10427.
        /// </summary>
        public const GXW3StringID IDS_CONTROL_CTRLCODE_01    = (GXW3StringID)10301;
        public const GXW3StringID IDS_CONTROL_CTRLCODE_03    = (GXW3StringID)10303;
        public const GXW3StringID IDS_CONTROL_CTRLCODE_04    = (GXW3StringID)10304;
        public const GXW3StringID IDS_CONTROL_CTRLCODE_05    = (GXW3StringID)10305;
        public const GXW3StringID IDS_CONTROL_CTRLCODE_06    = (GXW3StringID)10306;
        public const GXW3StringID IDS_CONTROL_CTRLCODE_07    = (GXW3StringID)10307;
        public const GXW3StringID IDS_CONTROL_CTRLCODE_08    = (GXW3StringID)10308;
        public const GXW3StringID IDS_CONTROL_CTRLCODE_09    = (GXW3StringID)10309;
        public const GXW3StringID IDS_CONTROL_CTRLCODE_0A    = (GXW3StringID)10310;
        public const GXW3StringID IDS_CONTROL_CTRLCODE_0B    = (GXW3StringID)10311;
        public const GXW3StringID IDS_CONTROL_CTRLCODE_0C    = (GXW3StringID)10312;
        public const GXW3StringID IDS_CONTROL_CTRLCODE_0D    = (GXW3StringID)10313;
        public const GXW3StringID IDS_CONTROL_CTRLCODE_0E    = (GXW3StringID)10314;
        public const GXW3StringID IDS_CONTROL_CTRLCODE_0F    = (GXW3StringID)10315;
        public const GXW3StringID IDS_CONTROL_CTRLCODE_10    = (GXW3StringID)10316;
        public const GXW3StringID IDS_CONTROL_CTRLCODE_11    = (GXW3StringID)10317;
        public const GXW3StringID IDS_CONTROL_CTRLCODE_12    = (GXW3StringID)10318;
        public const GXW3StringID IDS_CONTROL_CTRLCODE_13    = (GXW3StringID)10319;
        public const GXW3StringID IDS_CONTROL_CTRLCODE_14    = (GXW3StringID)10320;
        public const GXW3StringID IDS_CONTROL_CTRLCODE_15    = (GXW3StringID)10321;
        public const GXW3StringID IDS_CONTROL_CTRLCODE_16    = (GXW3StringID)10322;
        public const GXW3StringID IDS_CONTROL_CTRLCODE_17    = (GXW3StringID)10323;
        public const GXW3StringID IDS_CONTROL_CTRLCODE_18    = (GXW3StringID)10324;
        public const GXW3StringID IDS_CONTROL_CTRLCODE_19    = (GXW3StringID)10325;
        public const GXW3StringID IDS_CONTROL_CTRLCODE_1A    = (GXW3StringID)10326;
        public const GXW3StringID IDS_CONTROL_CTRLCODE_1B    = (GXW3StringID)10327;
        public const GXW3StringID IDS_CONTROL_CTRLCODE_1C    = (GXW3StringID)10328;
        public const GXW3StringID IDS_CONTROL_CTRLCODE_1D    = (GXW3StringID)10329;
        public const GXW3StringID IDS_CONTROL_CTRLCODE_1E    = (GXW3StringID)10330;
        public const GXW3StringID IDS_CONTROL_CTRLCODE_1F    = (GXW3StringID)10331;
        public const GXW3StringID IDS_CONTROL_CTRLCODE_7F    = (GXW3StringID)10332;
        //未接続
        public const GXW3StringID IDS_CONTROL_UNIT_NOMOUNT    = (GXW3StringID)10400;



        /// <summary>
        /// Both code-02 entries sit exactly 1000 above where their families' offset pattern would
        /// put them: 10102 + 1000 = 11102 and 10302 + 1000 = 11302. Any id derived as base plus
        /// code must handle 02 separately to reach these values.
        /// </summary>
        public const GXW3StringID IDS_CONTROL_ASCIICODE_02    = (GXW3StringID)11102;
        public const GXW3StringID IDS_CONTROL_CTRLCODE_02    = (GXW3StringID)11302;

        /// <summary>
        /// Error message ids run consecutively from 20000 to 20004, far from the control band, so a
        /// new error id could continue at 20005 without colliding.
        /// </summary>
        public const GXW3StringID IDS_ERR_UNKOWN = (GXW3StringID)20000;
        public const GXW3StringID IDS_ERR_BYTE_OVER = (GXW3StringID)20001;
        public const GXW3StringID IDS_ERR_FOUND_NO_HEX = (GXW3StringID)20002;
        public const GXW3StringID IDS_ERR_FOUND_FF = (GXW3StringID)20003;
        public const GXW3StringID IDS_ERR_ILLEGAL_FF_PATTERN = (GXW3StringID)20004;

        /// <summary>
        /// Parameter input texts take 30000 to 30002. Output texts start a separate sub-band at
        /// 30100, so 30003 to 30099 are unused between them.
        /// </summary>
        public const GXW3StringID IDS_PARAM_INPUT_TOPXY        = (GXW3StringID)30000;
        public const GXW3StringID IDS_PARAM_INPUT_UNITNAME    = (GXW3StringID)30001;
        public const GXW3StringID IDS_PARAM_INPUT_DATA        = (GXW3StringID)30002;

        /// <summary>
        /// The output sub-band holds only 30100. A further output text would naturally take 30101,
        /// keeping input and output ids distinguishable by their hundreds digit.
        /// </summary>
        public const GXW3StringID IDS_PARAM_OUTPUT_DATA        = (GXW3StringID)30100;
    }

}
