/*
 * Validates and evaluates literal tokens, giving each a value and either one data type or a set of
 * candidate types, and reports format, range and newline problems through the SemanticError sink
 * held for the analyzer's lifetime. Each public Analyze overload handles one literal kind:
 * decimal, based, real, logical, string or time. It first checks where underscores sit, then
 * parses with a private helper, then picks a type by value band. The candidate sets are built once
 * in the constructor from CompileOption.EnableTypeANY64, and the same flag also gates the 64-bit
 * bands at analysis time. ConstCast narrows an analyzed literal's type to a target type, and
 * ExecuteUSub flips its sign.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Text.RegularExpressions;
using System.Globalization;
using Mileria.GXW3.Utility.Managed.Translator.Parser.CommonTranslator.Checker;
using Mileria.GXW3.Utility.Managed.Translator.Parser.CommonTranslator.Model;
using Mileria.GXW3.Utility.Managed.Translator.Parser.CommonTranslator.Dictionary;
using Mileria.GXW3.Utility.Managed.Translator.Parser.CommonTranslator.Dictionary.Model;
using Mileria.GXW3.Standard.Managed.Globalization;

namespace Mileria.GXW3.Utility.Managed.Translator.Parser.CommonTranslator.Semantic {
    /// <summary>
    /// 字句解析定数準拠取得
    /// </summary>
    public class LiteralAnalyzer
    {
        /// <summary>
        /// エラー出力関数
        /// </summary>
        private delegate Operand ErrorFunc(Operand op1);

        /// <summary>
        /// 数値変換関数
        /// </summary>
        private delegate bool TryParse(string symbol, ref ulong value);

        /// <summary>
        /// 文字列リテラル解析フラグ(Propertyの定義方法がわからないため直接定義する)
        /// </summary>
        public bool doAnalyzeStringEscape;

        /// <summary>
        /// エラー出力先
        /// </summary>
        private SemanticError SemanticError;

        /// <summary>
        /// コンパイルオプション
        /// </summary>
        private CompileOption option;

        /// <summary>
        /// 基準データ型作成
        /// </summary>
        private DataType IntType1;
        /// <summary>
        /// IntType1 through IntType9 are the candidate sets for the value bands tested in
        /// Analyze(IntLiteral), from small negatives up to the top of the ulong range.
        /// </summary>
        private DataType IntType2;
        private DataType IntType3;
        private DataType IntType4;
        private DataType IntType5;
        private DataType IntType6;
        private DataType IntType7;
        private DataType IntType8;
        private DataType IntType9;

        /// <summary>
        /// HexType1 through HexType4 are the candidate sets for based literals, chosen by how many
        /// bits the parsed value occupies rather than by signed range.
        /// </summary>
        private DataType HexType1;
        private DataType HexType2;
        private DataType HexType3;
        private DataType HexType4;

        /// <summary>
        /// 字句解析定数準拠の取得
        /// </summary>
        public LiteralAnalyzer(SemanticError SemanticError, CompileOption option)
        {
            this.SemanticError = SemanticError;
            // The option must be stored before the sets below are built, because NewDataTypeMulti
            // reads option.EnableTypeANY64; the sets are built only here, so a later change to
            // that flag does not rebuild them.
            this.option = option;

            // Each set lists every type that can take the band's values; as the bands grow,
            // narrower types drop out. For example, IntType5 (32768..65535) has no INT but keeps
            // UINT and WORD.
            IntType1 = NewDataTypeMulti(DataType.INT, DataType.DINT, DataType.LINT);
            IntType2 = NewDataTypeMulti(DataType.DINT, DataType.LINT);
            IntType3 = NewDataTypeMulti(DataType.INT, DataType.DINT, DataType.LINT, DataType.UINT, DataType.UDINT, DataType.ULINT, DataType.WORD, DataType.DWORD, DataType.LWORD, DataType.BOOL);
            IntType4 = NewDataTypeMulti(DataType.INT, DataType.DINT, DataType.LINT, DataType.UINT, DataType.UDINT, DataType.ULINT, DataType.WORD, DataType.DWORD, DataType.LWORD);
            IntType5 = NewDataTypeMulti(DataType.DINT, DataType.LINT, DataType.UINT, DataType.UDINT, DataType.ULINT, DataType.WORD, DataType.DWORD, DataType.LWORD);
            IntType6 = NewDataTypeMulti(DataType.DINT, DataType.LINT, DataType.UDINT, DataType.ULINT, DataType.DWORD, DataType.LWORD);
            IntType7 = NewDataTypeMulti(DataType.LINT, DataType.UDINT, DataType.ULINT, DataType.DWORD, DataType.LWORD);
            IntType8 = NewDataTypeMulti(DataType.LINT, DataType.ULINT, DataType.LWORD);
            IntType9 = NewDataTypeMulti(DataType.ULINT, DataType.LWORD);

            // HexType1 lists the same members as IntType3 but is a separate instance.
            HexType1 = NewDataTypeMulti(DataType.INT, DataType.DINT, DataType.LINT, DataType.UINT, DataType.UDINT, DataType.ULINT, DataType.WORD, DataType.DWORD, DataType.LWORD, DataType.BOOL);
            HexType2 = NewDataTypeMulti(DataType.INT, DataType.DINT, DataType.LINT, DataType.UINT, DataType.UDINT, DataType.ULINT, DataType.WORD, DataType.DWORD, DataType.LWORD);
            HexType3 = NewDataTypeMulti(DataType.DINT, DataType.LINT, DataType.UDINT, DataType.ULINT, DataType.DWORD, DataType.LWORD);
            HexType4 = NewDataTypeMulti(DataType.LINT, DataType.ULINT, DataType.LWORD);
        }

        /// <summary>
        /// 文法チェック
        /// </summary>
        private bool CheckLiteralFormat(string value, Operand literal, ErrorFunc func)
        {
            // Padding with an underscore on each side lets one "__" search catch a leading, a
            // trailing or a doubled underscore. For example "1_000" becomes "_1_000_" and passes,
            // while "_1" gives "__1_" and "1__0" contains "__", so both fail; an empty value gives
            // "__" and fails too.
            if (("_" + value + "_").IndexOf("__") == -1)
            {
                return true;
            }

            // The error function reports the problem against the literal; its return value is
            // dropped, and the false result makes the calling Analyze return the literal without
            // parsing it.
            func(literal);
            return false;
        }

        /// <summary>
        /// 十進数文法チェック
        /// </summary>
        private bool GuaranteeLiteralFormat(IntLiteral literal)
        {
            // Only underscore placement is checked here; whether the characters are digits is not
            // checked.
            return CheckLiteralFormat(literal.Symbol, literal, SemanticError.ErrorDecimalLiteralFormat);
        }

        /// <summary>
        /// 実数文法チェック
        /// </summary>
        private bool GuaranteeLiteralFormat(RealLiteral literal)
        {
            // Dots and exponent markers become underscores, so an underscore next to them, or a
            // dot at either end, fails. For example "1.0e_5" gives "1_0__5" and fails, ".5" gives
            // "_5" and fails, and "1e+5" gives "1_5" and passes because signs are removed.
            string check = literal.Symbol.ToLower(GXW3CultureInfo.CurrentCulture).Replace(".", "_").Replace("e", "_").Replace("+", "").Replace("-", "");
            return CheckLiteralFormat(check, literal, SemanticError.ErrorRealLiteralFormat);
        }

        /// <summary>
        /// ベース指定文法チェック
        /// </summary>
        private bool GuaranteeLiteralFormat(HexLiteral literal)
        {
            // A '#' is treated as a separator, so "16#_FF" gives "16__ff" and fails.
            string check = literal.Symbol.ToLower(GXW3CultureInfo.CurrentCulture).Replace("#", "_");
            return CheckLiteralFormat(check, literal, SemanticError.ErrorBaseNumberLiteralFormat);
        }

        /// <summary>
        /// 範囲チェック
        /// </summary>
        private bool CheckRange(ulong value, ulong lo, ulong hi)
        {
            // Both bounds are inclusive.
            return hi >= value && value >= lo;
        }

        /// <summary>
        /// 範囲チェック
        /// </summary>
        private bool CheckRange(long value, long lo, long hi)
        {
            return hi >= value && value >= lo;
        }

        /// <summary>
        /// DataTypeMultiの作成
        /// </summary>
        private DataTypeMulti NewDataTypeMulti(params DataType[] types)
        {
            // With 64-bit types disabled, every type that reports itself as ANY64 is dropped from
            // the set, so the bands stay the same while their candidates shrink.
            if (option.EnableTypeANY64)
            {
                return DataType.newDataTypeMulti(types);
            }
            else
            {
                List<DataType> list = new List<DataType>();

                foreach (DataType type in types)
                {
                    if (!type.IsType(DataType.ANY64))
                    {
                        list.Add(type);
                    }
                }
                return DataType.newDataTypeMulti(list);
            }
        }

        /// <summary>
        /// 文法チェック
        /// </summary>
        private bool GuaranteeStringLiteral(StringLiteral literal)
        {
            // A carriage return or line feed in the processed string raises only a warning, so
            // this always returns true.
            if (literal.String.IndexOf("\r") != -1 || literal.String.IndexOf("\n") != -1)
            {
                SemanticError.WarningStringLiteralNewLine(literal);
            }

            return true;
        }

        /// <summary>
        /// 正の係数をを符号なし整数にする
        /// </summary>
        private bool TryParseInt(string sym, ref ulong result)
        {
            // The input is expected to be decimal digits only, because each character is turned
            // into a digit by subtracting '0' without any check. Input longer than 19 characters
            // goes to ulong.TryParse, which handles long runs of leading zeros and reports
            // overflow.
            char[] syms = sym.ToCharArray();
            int num = syms.Length;

            // 上限以上の0で埋められている場合に備える
            if (num > 19)
            {
                // 19桁以上は.NETのパーサに入れる
                return ulong.TryParse(sym, out result);
            }

            int i;
            for (i = 0; i < num && syms[i] == '0'; i++) ;

            // オーバーフローを考えてulongを使っているが
            // 19桁はlong.MaxValueに収まるので
            // キャストしない場合と同じ結果になり
            // Madicの仕様結果とも合う
            ulong parseValue = 0;
            for (; i < num; i++)
            {
                // At most 19 digits reach this loop, and 9999999999999999999 is below
                // ulong.MaxValue (18446744073709551615), so the sum cannot wrap. For example
                // "00123" skips two zeros and yields 123.
                parseValue = parseValue * 10 + (ulong)(syms[i] - '0');
            }

            result = parseValue;
            return true;
        }

        /// <summary>
        /// 負の係数をを符号なし整数にする
        /// </summary>
        private bool TryParseNegInt(string sym, ref long result)
        {
            // The value is built as a negative number so that -9223372036854775808, which has no
            // positive long counterpart, can be reached. For example "32768" yields -32768.
            char[] syms = sym.ToCharArray();
            int num = syms.Length;

            // 上限以上の0で埋められている場合に備える
            if (num > 19)
            {
                // 19桁以上は.NETのパーサに入れる
                return long.TryParse("-" + sym, out result);
            }

            int i;
            for (i = 0; i < num && syms[i] == '0'; i++) ;

            long parseValue = 0;
            for (; i < num; i++)
            {
                parseValue = parseValue * 10 - (syms[i] - '0');
            }

            result = parseValue;
            return true;
        }

        /// <summary>
        /// 十六進数数値の取得
        /// </summary>
        private bool TryParseHex(string sym, ref ulong result)
        {
            // Leading zeros are skipped before the 16-digit limit is applied, so zero padding
            // beyond 64 bits is still accepted.
            char[] syms = sym.ToCharArray();
            int num = syms.Length;
            int i;
            for (i = 0; i < num && syms[i] == '0'; i++);

            ulong parseValue = 0;

            // 16桁以上
            if (num - i > 16) return false;

            for (; i < num; i++)
            {
                ulong sumVal = (syms[i] > '9') ? (ulong)9 : 0;
                // The low nibble of a letter plus 9 gives its digit value: 'a' (0x61) gives 1+9=10
                // and 'F' (0x46) gives 6+9=15. So "1F" yields 1, then 16+15=31. No character is
                // validated here.
                parseValue = ((parseValue << 4) + (ulong)(syms[i] & (char)0xf)) + sumVal;
            }

            result = parseValue;
            return true;
        }

        /// <summary>
        /// 符号付き整数の定数解析
        /// </summary>
        public Literal Analyze(IntLiteral literal)
        {
            string value = literal.Symbol;

            // When CheckUS is set, underscore placement is validated and underscores are stripped
            // before parsing. A bad placement returns the literal with its error already reported
            // and with Value and Type left as they were.
            if (literal.CheckUS)
            {
                if (!GuaranteeLiteralFormat(literal))
                {
                    return literal;
                }

                value = value.Replace("_", "");
            }

            // A negated literal is parsed straight to a negative long. Values below -2147483648
            // are typed only when ANY64 is enabled; otherwise they are reported as overflow.
            if (literal.Negate)
            {
                // 符号付き解析
                if (!TryParseNegInt(value, ref literal.Value))
                {
                    // エラーは回復しない
                    SemanticError.ErrorNumericLiteralOverflow(literal);
                }
                else
                {
                    // 型を格納する
                    if (CheckRange(literal.Value, -32768L, -1L))
                    {
                        // For example -100 gets IntType1 (INT, DINT, LINT), while -40000 falls
                        // through to IntType2 because it is outside INT.
                        literal.Type = IntType1;
                    }
                    else
                    {
                        if (CheckRange(literal.Value, -2147483648L, -32769L))
                        {
                            literal.Type = IntType2;
                        }
                        else
                        {
                            if (CheckRange(literal.Value, long.MinValue, -2147483649L) && option.EnableTypeANY64)
                            {
                                literal.Type = DataType.LINT;
                            }
                            else
                            {
                                // エラーは回復しない
                                SemanticError.ErrorNumericLiteralOverflow(literal);
                            }
                        }
                    }
                }
            }
            else
            {
                // 符号なし解析
                ulong parseValue = 0;
                // Starting from ERROR means every overflow path leaves Type as ERROR.
                DataType dataType = DataType.ERROR;

                if (!TryParseInt(value, ref parseValue))
                {
                    // エラーは回復しない
                    SemanticError.ErrorNumericLiteralOverflow(literal);
                }
                else
                {
                    // 型を格納する
                    if (CheckRange(parseValue, 0, 1))
                    {
                        // Only 0 and 1 may also be BOOL.
                        dataType = IntType3;
                    }
                    else
                    {
                        if (CheckRange(parseValue, 2, 32767))
                        {
                            dataType = IntType4;
                        }
                        else
                        {
                            if (CheckRange(parseValue, 32768, 65535))
                            {
                                // For example 40000 gets IntType5: it is above INT's 32767 but
                                // still fits UINT and WORD.
                                dataType = IntType5;
                            }
                            else
                            {
                                if (CheckRange(parseValue, 65536, 2147483647))
                                {
                                    dataType = IntType6;
                                }
                                else
                                {
                                    if (CheckRange(parseValue, 2147483648, 4294967295))
                                    {
                                        dataType = IntType7;
                                    }
                                    else
                                    {
                                        // The two 64-bit bands are used only when ANY64 is
                                        // enabled, even when the digits parsed without trouble.
                                        if (CheckRange(parseValue, 4294967296, 9223372036854775807) && option.EnableTypeANY64)
                                        {
                                            dataType = IntType8;
                                        }
                                        else
                                        {
                                            if (CheckRange(parseValue, 9223372036854775808, ulong.MaxValue) && option.EnableTypeANY64)
                                            {
                                                dataType = IntType9;
                                            }
                                            else
                                            {
                                                // エラーは回復しない
                                                SemanticError.ErrorNumericLiteralOverflow(literal);
                                            }
                                        }
                                    }
                                }
                            }
                        }
                    }
                }

                // Value is written even after an overflow error. Values of 2^63 or more keep their
                // bit pattern and so read as negative: 9223372036854775808 is stored as
                // -9223372036854775808.
                literal.Value = (long)parseValue;
                literal.Type = dataType;
            }
            return literal;
        }

        /// <summary>
        /// 16進数定数として解析できるかの検証
        /// </summary>
        /// <param name="literal">解析した文字列</param>
        /// <returns>解析可能ならtrueを返す</returns>
        public bool CheckHexLiteral(string literal)
        {
            ulong parseValue = 0;

            // Accepts only bare hex digits with no prefix, sign or underscore, up to 64 bits of
            // value; the null provider means the current culture is used.
            return ulong.TryParse(literal, NumberStyles.AllowHexSpecifier, null, out parseValue);
        }

        /// <summary>
        /// 文字列の先頭の0を削除する
        /// </summary>
        /// <param name="symbol">削除する文字列</param>
        /// <returns>先頭の0を削除した文字列</returns>
        private string SkipReadingZero(string symbol)
        {
            int i;

            // The loop stops one short of the end, so at least one character remains: "000"
            // becomes "0" and "0070" becomes "70".
            for (i = 0; i < symbol.Length - 1; i++)
            {
                if (symbol[i] != '0')
                {
                    break;
                }
            }

            if (i != 0)
            {
                return symbol.Substring(i);
            }

            return symbol;
        }

        /// <summary>
        /// 文字列からULongに変換
        /// </summary>
        private bool TryParseBase(string symbol, int fromBase, out ulong value)
        {
            // Bad digits or overflow surface as exceptions from Convert.ToUInt64, not as a false
            // result, which is why the callers bound the length first.
            value = Convert.ToUInt64(symbol, fromBase);
            return true;
        }

        /// <summary>
        /// BASE16からの変換
        /// </summary>
        private bool TryParse16(string symbol, ref ulong value)
        {
            return ulong.TryParse(symbol, NumberStyles.AllowHexSpecifier, null, out value);
        }

        /// <summary>
        /// BASE8からの変換
        /// </summary>
        private bool TryParse8(string symbol, ref ulong value)
        {
            symbol = SkipReadingZero(symbol);

            // The limit is applied after leading zeros are stripped, so padding alone never causes
            // a rejection.
            if (symbol.Length > 21)
            {
                // 21桁に0が足りなくても先頭が0のはずなので0が足りないのはエラーにしない
                return false;
            }

            // After stripping, a 21-digit value cannot start with '0', so in effect it must start
            // with '1'. For example '2' followed by twenty '7's is rejected.
            if (symbol.Length == 21 && symbol[0] != '0' && symbol[0] != '1')
            {
                // overflow
                return false;
            }

            return TryParseBase(symbol, 8, out value);
        }

        /// <summary>
        /// BASE2からの変換
        /// </summary>
        private bool TryParse2(string symbol, ref ulong value)
        {
            symbol = SkipReadingZero(symbol);

            // More than 64 significant binary digits cannot fit in a ulong.
            if (symbol.Length > 64)
            {
                // 64桁に0が足りなくても先頭が0のはずなので0が足りないのはエラーにしない
                return false;
            }

            return TryParseBase(symbol, 2, out value);
        }

        /// <summary>
        /// ベース指定定数の解析
        /// </summary>
        public Literal Analyze(HexLiteral literal)
        {
            string value = literal.Symbol;

            // Underscores are handled the same way as for decimal literals.
            if (literal.CheckUS)
            {
                if (!GuaranteeLiteralFormat(literal))
                {
                    return literal;
                }

                value = value.Replace("_", "");
            }

            // デリゲート代入
            TryParse f = TryParseHex;
            // Hex parsing is the default, so any base other than 2 or 8 is read as hexadecimal.
            switch (literal.Base)
            {
                case 2:
                    f = TryParse2;
                    break;
                case 8:
                    f = TryParse8;
                    break;
            }

            ulong parseValue = 0;

            // TryParseHex fails only on more than 16 significant digits, and the base-8 and base-2
            // parsers fail only on their length rules.
            if (!f(value, ref parseValue))
            {
                // エラーは回復しない
                SemanticError.ErrorNumericLiteralOverflow(literal);
            }
            else
            {
                DataType dataType = DataType.ERROR;

                // Value is stored before the type is chosen, so it is kept even if the width check
                // below reports overflow.
                literal.Value = (long)parseValue;

                // 型を格納する
                if ((parseValue & 0xFFFFFFFFFFFFFFFE) == 0)
                {
                    dataType = HexType1;
                }
                else
                {
                    // The masks test bit width: zero under ~1 means 0 or 1, zero under the top 48
                    // bits means 16 bits. So 16#FFFF gets HexType2, which includes INT, whereas
                    // decimal 65535 gets IntType5, which does not.
                    if ((parseValue & 0xFFFFFFFFFFFF0000) == 0)
                    {
                        dataType = HexType2;
                    }
                    else
                    {
                        if ((parseValue & 0xFFFFFFFF00000000) == 0)
                        {
                            dataType = HexType3;
                        }
                        else
                        {
                            // Values wider than 32 bits are typed only when ANY64 is enabled.
                            if (option.EnableTypeANY64)
                            {
                                dataType = HexType4;
                            }
                            else
                            {
                                // エラーは回復しない
                                SemanticError.ErrorNumericLiteralOverflow(literal);
                            }
                        }
                    }
                }

                literal.Type = dataType;
            }
            return literal;
        }

        /// <summary>
        /// 浮動小数点Literalの正規化
        /// </summary>
        private string NormalizeRealLiterealDot(string LiteralSymbol)
        {
            // A literal with no dot gets one appended: "5" becomes "5.".
            if (LiteralSymbol.IndexOf(".") != -1)
                return LiteralSymbol;
            return LiteralSymbol + ".";
        }

        /// <summary>
        /// 浮動小数点Literalの正規化
        /// </summary>
        private string NormalizeRealLitereal(string LiteralSymbol)
        {
            // The caller lowercases the symbol first, so an uppercase 'E' is also found here and
            // the symbol is kept as is.
            if (LiteralSymbol.LastIndexOfAny(new char[] { 'e' }) != -1)
                return LiteralSymbol;
            int PM = LiteralSymbol.LastIndexOfAny(new char[] { '+', '-' });
            // An index of 0 means the only sign is the one placed in front by negation, so there
            // is no exponent to mark.
            if (PM <= 0)
            {
                return NormalizeRealLiterealDot(LiteralSymbol);
            }
            // A sign after the mantissa becomes an exponent: "1.5-3" becomes "1.5e-3" and "-2+4"
            // becomes "-2e+4".
            return LiteralSymbol.Substring(0, PM) + "e" + LiteralSymbol.Substring(PM);
        }

        /// <summary>
        /// REAL判定
        /// </summary>
        private bool isLREAL(double LiteralValue)
        {
            // Zero passes at once. Other values are rounded to 15 significant digits and then must
            // lie within the normal double magnitudes, from about 2.225e-308 to 1.798e308.
            if (LiteralValue == 0)
            {
                return true;
            }
            double ConvValue = RoundMelsecRealLiteral(LiteralValue, 14, 16);
            if (ConvValue < 0)
            {
                if (ConvValue < -1.79769313486231e308)
                {
                    return false;
                }
                if (ConvValue > -2.22507385850721e-308)
                {
                    return false;
                }
            }
            else
            {
                if (ConvValue > 1.79769313486231e308)
                {
                    return false;
                }
                if (ConvValue < 2.22507385850721e-308)
                {
                    return false;
                }
            }
            return true;
        }

        /// <summary>
        /// REAL判定
        /// </summary>
        private bool isREAL(double LiteralValue)
        {
            if (LiteralValue == 0)
            {
                return true;
            }
            // Rounding to 7 significant digits happens before the bounds are tested. For example
            // 1.17549479e-38 rounds to 1.175495e-38, equals the lower bound and is accepted as
            // REAL, although the unrounded value is below it.
            double ConvValue = RoundMelsecRealLiteral(LiteralValue, 6, 8);
            if (ConvValue < 0)
            {
                if (ConvValue < -3.402823e38)
                {
                    return false;
                }
                if (ConvValue > -1.175495e-38)
                {
                    return false;
                }
            }
            else
            {
                if (ConvValue > 3.402823e38)
                {
                    return false;
                }
                if (ConvValue < 1.175495e-38)
                {
                    return false;
                }
            }
            return true;
        }

        /// <summary>
        /// 精度丸め
        /// </summary>
        private double RoundMelsecRealLiteral(double LiteralValue, Int32 rank, Int32 length)
        {
            // The E16 format gives one digit before the decimal point, sixteen after it, then a
            // signed exponent, such as "1.5000000000000000E+000".
            char[] cs = LiteralValue.ToString("E16", NumberFormat.DefaultInfo).ToCharArray();
            // A leading '-' is skipped so that only mantissa digits are counted.
            int i = Char.IsDigit(cs[0]) ? 0 : 1;
            Int32 cnt = 0;
            // The loop stops just after the length-th digit, so the prefix keeps 1 integer digit
            // and length-1 fraction digits.
            while (cnt < length && i < cs.Length)
            {
                if (Char.IsDigit(cs[i]))
                {
                    cnt++;
                }
                i++;
            }
            string val = new string(cs, 0, i);
            // Rounding to rank decimals on the mantissa alone keeps rank+1 significant digits: 7
            // for REAL and 15 for LREAL.
            val = Convert.ToString(Math.Round(Convert.ToDouble(val, NumberFormat.DefaultInfo), rank), NumberFormat.DefaultInfo);
            i = cs.Length - 1;
            // The search stops before index 0, so the mantissa's leading '-' is never taken for
            // the exponent sign.
            while (i > 0)
            {
                if (cs[i].Equals('-') || cs[i].Equals('+'))
                {
                    break;
                }
                i--;
            }
            if (0 < i)
            {
                string exp = new string(cs, i, cs.Length - i);
                val += "e";
                val += exp;
            }
            else
            {
                // double.Epsilon is positive but smaller than both lower bounds, so returning it
                // makes isREAL and isLREAL reject the value.
                return double.Epsilon;
            }
            try
            {
                return Convert.ToDouble(val, NumberFormat.DefaultInfo);
            }
            catch (SystemException)
            {
                // A failed reparse also falls back to double.Epsilon, with the same rejecting
                // effect.
                return double.Epsilon;
            }
        }

        /// <summary>
        /// 実数変換
        /// </summary>
        private bool TryParseDouble(string symbol, out double value)
        {
            // NumberStyles.Float allows a sign, a decimal point, an exponent and surrounding white
            // space, but no thousands separators.
            return Double.TryParse(symbol, NumberStyles.Float, NumberFormat.DefaultInfo, out value);
        }

        /// <summary>
        /// 実数解析
        /// </summary>
        public Literal Analyze(RealLiteral literal)
        {
            // Unlike the integer forms, real literals are always checked for underscore placement,
            // whatever CheckUS says.
            if (!GuaranteeLiteralFormat(literal))
            {
                return literal;
            }

            string value = literal.Symbol.Replace("_", "").ToLower(GXW3CultureInfo.CurrentCulture);

            if (literal.Negate)
            {
                // The sign is added before normalization, which is why NormalizeRealLitereal
                // ignores a sign at index 0.
                value = "-" + value;
            }

            // 指数部正規化
            value = NormalizeRealLitereal(value);

            if(!TryParseDouble(value, out literal.Value))
            {
                // エラーは回復しない
                SemanticError.ErrorNumericLiteralOverflow(literal);
            }
            else if(isREAL(literal.Value))
            {
                // A value that fits REAL is offered as both REAL and LREAL, subject to the ANY64
                // filtering in NewDataTypeMulti.
                literal.Type = NewDataTypeMulti(DataType.REAL, DataType.LREAL);
            }
            else if(isLREAL(literal.Value))
            {
                literal.Type = DataType.LREAL;
            }
            else
            {
                // エラーは回復しない
                SemanticError.ErrorNumericLiteralOverflow(literal);
            }
            return literal;
        }

        /// <summary>
        /// 論理型解析
        /// </summary>
        public Literal Analyze(LogicalLiteral literal)
        {
            // The comparison ignores case, and every symbol other than TRUE gives false.
            literal.Value = literal.Symbol.ToUpper(GXW3CultureInfo.CurrentCulture).Equals("TRUE");
            literal.Type = DataType.BOOL;
            return literal;
        }


        /// <summary>
        /// 文字列変換子　（MatchEvaluator）
        /// </summary>
        private string ToUnicode(Match match)
        {
            // The first character of the match is dropped and the rest is read as a hex code
            // point.
            return Char.ConvertFromUtf32(Convert.ToInt32(match.Value.Substring(1), 16));
        }

        /// <summary>
        /// 文字列変換子　（MatchEvaluater）
        /// </summary>
        private string ToUnicode(string hex)
        {
            // AnalyzeStringEscape passes at most four hex digits, so the code point is at most
            // 0xFFFF and yields one UTF-16 character.
            return Char.ConvertFromUtf32(Convert.ToInt32(hex, 16));
        }

        /// <summary>
        ///  文字列エスケープ解析
        /// </summary>
        private string AnalyzeStringEscape(string literalString, out bool holdSymbol)
        {
            holdSymbol = false;

            // The field is false by default, so escapes are kept as written unless a caller turns
            // analysis on; holdSymbol still records whether a '$' appeared.
            if (!doAnalyzeStringEscape)
            {
                holdSymbol = (literalString.IndexOf("$") >= 0);
                return literalString;
            }

            String lineFeed = "\n";  //¥L
            // Environment.NewLine differs by platform ("\r\n" on Windows), so $N can add two
            // characters and change the computed Length.
            String newLine = Environment.NewLine;  //¥N
            String formFeed = "\u000C"; //¥P
            String returnFeed = "\r";  //¥R
            String tabFeed = "\t"; //¥T

            string[] splitStr = literalString.Split('$');
            // A single segment means there is no '$', and the string comes back unchanged with
            // holdSymbol false.
            if (splitStr.Length != 1)
            {
                holdSymbol = true;
                StringBuilder result = new StringBuilder();
                // A segment that follows a "$$" pair starts with ordinary text, not an escape
                // code. For example "a$$b" splits to "a", "" and "b" and gives "a$b".
                bool isTrimFront = true; //エスケープ文字の場合、本当のエスケープ文字であるか捨てられたエスケープ文字であるかを判別するためのフラグ
                for (int i = 0; i < splitStr.Length; i++)
                {
                    string target = splitStr[i];
                    if (isTrimFront)
                    {
                        result.Append(target);
                        isTrimFront = false;
                        continue;
                    }
                    // An empty segment comes from two '$' in a row and yields one '$'. A lone
                    // trailing '$' also gives an empty last segment, so "a$" stays "a$".
                    if (target == "")
                    {
                        result.Append("$");
                        isTrimFront = true;
                        continue;
                    }
                    //文字列長さ分の分割
                    //【$】を分離した結果「$」が残っているときがエスケープ文字であるため、残った文字列 1文字目により場合分け
                    char firstChar = target.Substring(0, 1).ToLower(GXW3CultureInfo.CurrentCulture)[0];
                    string backStr = target.Substring(1);
                    switch (firstChar)
                    {
                        case 'l':
                            result.Append(lineFeed);
                            break;
                        case 'n':
                            result.Append(newLine);
                            break;
                        case 'p':
                            result.Append(formFeed);
                            break;
                        case 'r':
                            result.Append(returnFeed);
                            break;
                        case 't':
                            result.Append(tabFeed);
                            break;
                        case '"':
                        case '\'':
                            // $" and $' give the quote character itself.
                            result.Append(firstChar);
                            break;
                        default:
                            // Any other escape is read as up to four hex digits giving a code point. For
                            // example, "$0041" gives "A" and the rest of the segment follows it.
                            int hexLength = Math.Min(4, target.Length);
                            string hex = target.Substring(0, hexLength);
                            result.Append(ToUnicode(hex));
                            backStr = target.Substring(hexLength);
                            break;
                    }
                    // Whatever follows the escape code in the segment is copied as it is.
                    result.Append(backStr);
                }

                literalString = result.ToString();
            }

            return literalString;
        }

        /// <summary>
        /// 文字列解析
        /// </summary>
        public Literal Analyze(StringLiteral literal)
        {
            bool holdSymbol = false;
            string doubleQuotation = "\"";

            string singleQuotationOrDoubleQuotation = literal.Symbol.Substring(0, 1);
            // The symbol must be at least two characters long; its first and last characters are
            // the quotes and are removed.
            string content = literal.Symbol.Substring(1, literal.Symbol.Length - 2); //エスケープ文字を解釈する前のそのままの値
            content = AnalyzeStringEscape(content, out holdSymbol); //エスケープ文字解析

            // HoldSymbol is set for any double-quoted literal, or whenever the content contains a
            // '$'.
            literal.HoldSymbol = ((singleQuotationOrDoubleQuotation == doubleQuotation) | holdSymbol);
            literal.String = content;

            if (singleQuotationOrDoubleQuotation == doubleQuotation)
            {
                // Length is taken after escapes are processed, so "$L" counts as one character.
                literal.Type = new DataTypeWSTRING()
                {
                    Length = content.Length
                };
            }
            else
            {
                literal.Type = new DataTypeSTRING()
                {
                    Length = content.Length
                };
            }
            // The newline check runs on the processed content, so a $L or $N escape also raises
            // the warning.
            GuaranteeStringLiteral(literal);
            return literal;
        }

        /// <summary>
        /// 時間アイテムの解析
        /// </summary>
        public Literal Analyze(TimeLiteral literal)
        {
            bool first = true;
            long time = 0;
            // The components are chained through Child, with the outer literal as the first
            // component.
            for (TimeLiteral item = literal; item != null; item = item.Child)
            {
                // If any component already failed analysis, the whole literal is typed ERROR and
                // no value is stored.
                if (SemanticError.IsError(item.Number))
                {
                    literal.Type = DataType.ERROR;
                    return literal;
                }

                if (item.Number is IntLiteral)
                {
                    item.Value = item.ToMillisecond((item.Number as IntLiteral).Value);
                }
                else if (item.Number is RealLiteral)
                {
                    item.Value = item.ToMillisecond((item.Number as RealLiteral).Value);
                }
                else
                {
                    // The error call's result is returned through `as`, so a result that is not a
                    // Literal becomes null.
                    return SemanticError.ErrorTimeLiteralFormat(literal) as Literal;
                }

                // The first component has no upper bound. Each later one must be strictly below
                // its own LimitNumber converted by ToMillisecond, and otherwise the error is
                // reported against that component.
                if (first)
                {
                    first = false;
                }
                else if (item.Value >= item.ToMillisecond(item.LimitNumber))
                {
                    return SemanticError.ErrorNumericLiteralOverflow(item) as Literal;
                }

                time += item.Value;
            }

            literal.Value = time;

            // The sign is applied to the summed total, not to each component.
            if (literal.Negate)
            {
                literal.Value = -(literal.Value);
            }

            // TIME holds a signed 32-bit millisecond count. A total of 2147483648 is rejected, but
            // when negated it becomes -2147483648 and is accepted.
            if (CheckRange(literal.Value, -2147483648L, 2147483647L))
            {
                literal.Type = DataType.TIME;
            }
            else
            {
                // エラーは回復しない
                SemanticError.ErrorNumericLiteralOverflow(literal);
            }
            return literal;
        }

        /// <summary>
        /// 定数伝搬の実行
        /// </summary>
        public static bool ConstCast(Operand operand, DataType type)
        {
            // Only literals can take on a propagated type; other operands return false and keep
            // their type.
            Literal literal = operand as Literal; // 伝搬可能な定数に対してしかできない
            if (literal == null)
            {
                return false;
            }

            if (!literal.Type.IsTypeClass(type)) // 53ビットの型チェックに問題がある
            {
                return false;
            }

            // The target must be at least as large as the literal's current type, so a literal can
            // only be widened.
            if (literal.Type.DataSize > type.DataSize)//伝搬側が大きくしかならない
            {
                return false;
            }

            // Assigning the single target type replaces any candidate set the literal carried.
            literal.Type = type; // ここで型を格納する
            return true;
        }

        /// <summary>
        /// Negate演算の実行
        /// </summary>
        public Literal ExecuteUSub(Literal literal)
        {
            IntLiteral il = literal as IntLiteral;
            if (il != null)
            {
                // Only Value is negated; Type keeps the set chosen for the unsigned value, and
                // literal kinds other than integer and real are returned unchanged.
                il.Value = -il.Value;
            }

            RealLiteral rl = literal as RealLiteral;
            if (rl != null)
            {
                rl.Value = -rl.Value;
            }

            return literal;
        }

    }

}
