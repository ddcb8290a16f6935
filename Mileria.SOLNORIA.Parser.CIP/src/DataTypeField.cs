/*
 * Reads a one-byte data type code through the USINTField base. When the byte is one of the legacy
 * codes, it rewrites both the numeric value and the text to the matching current code. The mapping
 * lives in a static table filled once by the static constructor, and Parse consults it only after
 * the base parse succeeds. Each table entry pairs the replacement code with the hexadecimal text
 * that then becomes StringValue, so later readers see the current code in both forms.
 */
namespace Mileria.SOLNORIA.Parser.CIP
{
    using System.Collections.Generic;

    /// <summary>
    /// <see cref="T:Mileria.SOLNORIA.Parser.CIP.DataTypeField"/>クラス定義。
    /// </summary>
    public class DataTypeField : USINTField
    {
        /// <summary>
        /// Keyed by legacy code; each value pairs the current code with its hex text. The table is
        /// shared by all instances and is only read after the static constructor finishes.
        /// </summary>
        private static Dictionary<byte, _stElemnt> m_cnv4Legacy;

        /// <summary>
        /// コンストラクタ。
        /// </summary>
        /// <param name="number"><see cref="T:Mileria.SOLNORIA.Parser.CIP.FieldBase"/> object number.</param>
        /// <param name="stringValue">値（文字列）</param>
        internal DataTypeField(int number, string stringValue)
            : base(number, stringValue)
        {
        }

        /// <summary>
        /// Runs once, before the first use of the type. A duplicate legacy key in this initializer
        /// would make Dictionary.Add throw and leave the type unusable.
        /// </summary>
        static DataTypeField()
        {
            // debug用なので、定義元と同じ記載順にしている。ソートする場合は直す事。
            m_cnv4Legacy = new Dictionary<byte, _stElemnt>()
                {
                    { DataTypeCodeLegacy.WORDType,  new _stElemnt(DataTypeCodeConstant.WORDType, "0xD2") },  // 210 WORD
                    { DataTypeCodeLegacy.UINTType,  new _stElemnt(DataTypeCodeConstant.UINTType, "0xC7") },  // 199 UINT
                    { DataTypeCodeLegacy.INTType,   new _stElemnt(DataTypeCodeConstant.INTType, "0xC3") },   // 195 INT
                    { DataTypeCodeLegacy.BOOLType,  new _stElemnt(DataTypeCodeConstant.BOOLType, "0xC1") },  // 193 BOOL
                    { DataTypeCodeLegacy.SINTType,  new _stElemnt(DataTypeCodeConstant.SINTType, "0xC2") },  // 194 SINT
                    { DataTypeCodeLegacy.DINTType,  new _stElemnt(DataTypeCodeConstant.DINTType, "0xC4") },  // 196 DINT
                    { DataTypeCodeLegacy.LINTType,  new _stElemnt(DataTypeCodeConstant.LINTType, "0xC5") },  // 197 LINT
                    { DataTypeCodeLegacy.USINTType, new _stElemnt(DataTypeCodeConstant.USINTType, "0xC6") }, // 198 USINT
                    { DataTypeCodeLegacy.UDINTType, new _stElemnt(DataTypeCodeConstant.UDINTType, "0xC8") }, // 200 UDINT
                    { DataTypeCodeLegacy.ULINTType, new _stElemnt(DataTypeCodeConstant.ULINTType, "0xC9") }, // 201 ULINT
                    { DataTypeCodeLegacy.REALType,  new _stElemnt(DataTypeCodeConstant.REALType, "0xCA") },  // 202 REAL
                    { DataTypeCodeLegacy.LREALType, new _stElemnt(DataTypeCodeConstant.LREALType, "0xCB") }, // 203 LREAL
                    { DataTypeCodeLegacy.ITIMEType, new _stElemnt(DataTypeCodeConstant.ITIMEType, "0xD8") }, // 216 ITIME
                    { DataTypeCodeLegacy.TIMEType,  new _stElemnt(DataTypeCodeConstant.TIMEType, "0xDB") },  // 219 TIME
                    { DataTypeCodeLegacy.FTIMEType, new _stElemnt(DataTypeCodeConstant.FTIMEType, "0xD6") }, // 214 FTIME
                    { DataTypeCodeLegacy.LTIMEType, new _stElemnt(DataTypeCodeConstant.LTIMEType, "0xD7") }, // 215 LTIME
                    { DataTypeCodeLegacy.DATEType,  new _stElemnt(DataTypeCodeConstant.DATEType, "0xCD") },  // 205 DATE
                    { DataTypeCodeLegacy.TIME_OF_DAYType, new _stElemnt(DataTypeCodeConstant.TIME_OF_DAYType, "0xCE") },  // 206 TIME OF DAY
                    { DataTypeCodeLegacy.DATE_AND_TIMEType, new _stElemnt(DataTypeCodeConstant.DATE_AND_TIMEType, "0xCF") },  // 207 DATE AND TIME
                    { DataTypeCodeLegacy.STRINGType,  new _stElemnt(DataTypeCodeConstant.STRINGType, "0xD0") },  // 208 STRING
                    { DataTypeCodeLegacy.STRING2Type,  new _stElemnt(DataTypeCodeConstant.STRING2Type, "0xD5") },  // 213 STRING2
                    { DataTypeCodeLegacy.STRINGNType,  new _stElemnt(DataTypeCodeConstant.STRINGNType, "0xD9") },  // 217 STRINGN
                    { DataTypeCodeLegacy.SHORT_STRINGType,  new _stElemnt(DataTypeCodeConstant.SHORT_STRINGType, "0xDA") },  // 218 SHORT_STRING
                    { DataTypeCodeLegacy.BYTEType,  new _stElemnt(DataTypeCodeConstant.BYTEType, "0xD1") },  // 209 BYTE
                    { DataTypeCodeLegacy.DWORDType,  new _stElemnt(DataTypeCodeConstant.DWORDType, "0xD3") },  // 211 DWORD
                    { DataTypeCodeLegacy.LWORDType,  new _stElemnt(DataTypeCodeConstant.LWORDType, "0xD4") },  // 212 LWORD
                };
        }

        /// <summary>
        /// 文字列からEntry情報を解析し、メンバ変数に保存する
        /// </summary>
        /// <returns>解析結果状態。</returns>
        internal override ParseState Parse()
        {
            try
            {
                // The base parse fills Value from the string. Any non-Normal state is passed on
                // unchanged, so no remapping is attempted on a bad byte.
                ParseState state = base.Parse();
                if (ParseState.Normal != state)
                {
                    return state;
                }

                byte t = Value;
                // Only codes recognised as legacy are rewritten; any other byte keeps the value
                // and text the base produced. If a code is recognised as legacy but has no table
                // entry, the indexer throws KeyNotFoundException and the catch turns it into
                // SystemError.
                if (DataTypeCodeLegacy.IsLegacyCode(t))
                {
                    // Both the text and the value are replaced so StringValue and Value stay
                    // consistent. For example, the legacy WORD code becomes the current WORD code
                    // with the text "0xD2".
                    StringValue = m_cnv4Legacy[t].stringValue;
                    Value = m_cnv4Legacy[t].Value;
                }
            }
            catch (System.Exception )
            {
                // Any exception, whether from the base parse or the table lookup, is reported as
                // SystemError rather than as a file error.
                return ParseState.SystemError;
            }

            return ParseState.Normal;
        }

        /// <summary>
        /// 変換エレメント
        /// </summary>
        public struct _stElemnt
        {
            /// <summary>
            /// Immutable pair: set only by the constructor and exposed through read-only
            /// properties.
            /// </summary>
            private byte m_Value;
            private string m_stringValue;

            /// <summary>
            /// byte値
            /// </summary>
            public byte Value
            {
                get { return m_Value; }
            }

            /// <summary>
            /// 文字列
            /// </summary>
            public string stringValue
            {
                get { return m_stringValue; }
            }

            /// <summary>
            /// コンストラクタ（byte値、文字列値）
            /// </summary>
            /// <param name="Val">byte値</param>
            /// <param name="str">文字列</param>
            public _stElemnt(byte Val, string str)
            {
                m_Value = Val;
                m_stringValue = str;
            }
        }
    }
}
