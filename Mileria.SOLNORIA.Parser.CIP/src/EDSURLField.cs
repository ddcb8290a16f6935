/*
 * Accepts a URL string only when it starts with one of the schemes http:, ftp: or file:, compared
 * without regard to case, and stores it unchanged as Value.
 */
namespace Mileria.SOLNORIA.Parser.CIP
{
    using System;
    using System.Diagnostics.CodeAnalysis;

    /// <summary>
    /// EDSURLField:EDSを定義する。
    /// </summary>
    public class EDSURLField : TypeField<string>
    {
        private static readonly string httpFormat = "http:";
        private static readonly string ftpFormat = "ftp:";
        private static readonly string fileFormat = "file:";

        /// <summary>
        /// Initializes an instance of the <see cref="EDSURLField"/> class.
        /// </summary>
        /// <param name="number">Field番号。</param>
        /// <param name="stringValue">Field文字列。</param>
        [SuppressMessage("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal EDSURLField(int number, string stringValue)
            : base(number, stringValue)
        {
        }

        /// <summary>
        /// 文字列からEntry情報を解析し、メンバ変数に保存する
        /// </summary>
        /// <returns>解析結果状態。</returns>
        internal override ParseState Parse()
        {
            try
            {
                if (string.IsNullOrEmpty(this.StringValue) == true)
                {
                    // Null or empty text is reported as SystemError.
                    return ParseState.SystemError;
                }

                foreach (var header in new[] { httpFormat, ftpFormat, fileFormat, })
                {
                    if (this.StringValue.StartsWith(header, StringComparison.OrdinalIgnoreCase))
                    {
                        // 内部データを保持する。
                        Value = StringValue;
                    }
                }

                if (string.IsNullOrEmpty(Value))
                {
                    // 不正な文字列。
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
