/*
 * Parses an unsigned 16-bit item from decimal text, or from hex digits after HexPrefix, and stores
 * it as Value. Empty text is a system error, while text that does not parse or does not fit is a
 * file error.
 */
using System;

namespace Mileria.SOLNORIA.Parser.CIP
{
    /// <summary>
    /// UINT項目を表すクラスです。
    /// </summary>
    public class UINTField : TypeField<UInt16>
    {
        internal UINTField(Int32 number, string stringValue) : base(number, stringValue)
        {
        }

        /// <summary>
        /// 値の解析を行うメソッドです。
        /// </summary>
        /// <returns>処理が成功したかどうかを示す値です。</returns>
        internal override ParseState Parse()
        {
            try
            {
                // 未入力はエラー
                if (String.IsNullOrEmpty(StringValue))
                {
                    return ParseState.SystemError;
                }

                // 基数未指定が8進表記になる問題を避けるため、文字列で先頭を判断し10→16進にする
                String strTargetValue = StringValue;
                System.Globalization.NumberStyles eStyles = System.Globalization.NumberStyles.Integer;
                // The prefix match ignores case and the prefix is removed, because HexNumber does
                // not accept one. Without the prefix the text is read as decimal, so "10" gives
                // 10, while the prefix plus "10" gives 16.
                if (strTargetValue.StartsWith(HexPrefix, StringComparison.OrdinalIgnoreCase))
                {
                    strTargetValue = strTargetValue.Substring(HexPrefix.Length);
                    eStyles = System.Globalization.NumberStyles.HexNumber;
                }

                UInt16 ulResult = 0;
                // The accepted range is 0 to 65,535, so "70000" or a negative number fails here as
                // a file error, while the prefix plus "FFFF" gives 65535.
                if (UInt16.TryParse(strTargetValue, eStyles, System.Globalization.CultureInfo.InvariantCulture, out ulResult))
                {
                    this.Value = ulResult;
                }
                else
                {
                    return ParseState.FileParseError;
                }
            }
            catch (Exception)
            {
                return ParseState.SystemError;
            }
            return ParseState.Normal;
        }
    }
}
