/*
 * Parses a time-of-day item into a DateTime on the date of DateTime.MinValue. It accepts either
 * clock text in the HH:mm:ss.fff pattern or a millisecond count, written in decimal or as hex
 * digits after HexPrefix. The clock pattern is tried first on the unmodified text. Only when that
 * fails is the count parsed and range-checked, so a successful result always lies within the first
 * day.
 */
using System;

namespace Mileria.SOLNORIA.Parser.CIP
{
    /// <summary>
    /// TIME_OF_DAY項目を表すクラスです。
    /// </summary>
    public class TIMEOFDAYField : TypeField<DateTime>
    {
        private static readonly String TimeFormatHHmmssfff = "HH:mm:ss.fff";

        internal TIMEOFDAYField(Int32 number, string stringValue) : base(number, stringValue)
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
                    // Empty text is a system error rather than a file error, as in the other
                    // numeric fields.
                    return ParseState.SystemError;
                }

                // 基数未指定が8進表記になる問題を避けるため、文字列で先頭を判断し10→16進にする
                String strTargetValue = StringValue;
                System.Globalization.NumberStyles eStyles = System.Globalization.NumberStyles.Integer;
                if (strTargetValue.StartsWith(FieldBase.HexPrefix, StringComparison.OrdinalIgnoreCase))
                {
                    strTargetValue = strTargetValue.Substring(FieldBase.HexPrefix.Length);
                    eStyles = System.Globalization.NumberStyles.HexNumber;
                }

                DateTime dtResult = DateTime.MinValue;
                // The pattern is tried on the original text, so prefixed hex fails here and goes
                // on to the count branch. Text such as "12:30:05" without a millisecond part also
                // fails here, then fails as a number and becomes a file error.
                if (DateTime.TryParseExact(StringValue, TimeFormatHHmmssfff, System.Globalization.CultureInfo.InvariantCulture,
                    System.Globalization.DateTimeStyles.None, out dtResult))
                {
                    // 時間情報
                    Value = new DateTime(DateTime.MinValue.Year, DateTime.MinValue.Month, DateTime.MinValue.Day,
                                    dtResult.Hour, dtResult.Minute, dtResult.Second, dtResult.Millisecond);
                }
                else
                {
                    Int32 ulResult = 0;
                    if (Int32.TryParse(strTargetValue, eStyles, System.Globalization.CultureInfo.InvariantCulture, out ulResult))
                    {
                        // 整数範囲外はエラー
                        if ((ulResult < 0) || (86_400_000 <= ulResult))
                        {
                            // 1day≒8.64e7
                            return ParseState.FileParseError;
                        }
                        // After the failed exact parse, dtResult holds DateTime.MinValue, so 1000
                        // ms, written as 1000 or as 3E8 after the prefix, gives 00:00:01.000.
                        Value = dtResult.AddMilliseconds(ulResult);
                    }
                    else
                    {
                        return ParseState.FileParseError;
                    }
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
