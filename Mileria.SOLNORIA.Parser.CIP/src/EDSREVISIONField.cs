/*
 * Parses a revision string of the form major.minor into two byte parts and keeps the original
 * string as Value. The string must split on '.' into exactly two pieces, and each piece must parse
 * as a byte.
 */
namespace Mileria.SOLNORIA.Parser.CIP
{
    using System;
    using System.Diagnostics.CodeAnalysis;
    using System.Linq;

    /// <summary>
    /// EDSREVISIONField:EDSを定義する。
    /// </summary>
    public class EDSREVISIONField : TypeField<string>
    {
        /// <summary>
        /// Set as a side effect of byte.TryParse in Parse; both stay 0 until a parse runs.
        /// </summary>
        private byte m_majRev = 0;
        private byte m_minRev = 0;

        /// <summary>
        /// Gets MajRev 変数。
        /// </summary>
        public byte MajRev
        {
            get
            { return this.m_majRev; }
        }

        /// <summary>
        /// Gets MinRev 変数。
        /// </summary>
        public byte MinRev
        {
            get
            { return this.m_minRev; }
        }

        /// <summary>
        /// Initializes an instance of the <see cref="EDSREVISIONField"/> class.
        /// </summary>
        /// <param name="number">Field番号。</param>
        /// <param name="stringValue">Field文字列。</param>
        [SuppressMessage("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal EDSREVISIONField(int number, string stringValue)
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

                // Example: "1.2" gives two parts and continues; "1.2.3" gives three and "12" gives
                // one, and both are rejected.
                string[] splittedRevs = StringValue.Split('.');
                if (2 != splittedRevs.Count())
                {
                    return ParseState.FileParseError;
                }

                // 内部データを保持する。
                if (byte.TryParse(splittedRevs[0], out m_majRev) && byte.TryParse(splittedRevs[1], out m_minRev))
                {
                    // Reached only when both parts parse; for example, "2.10" sets MajRev to 2 and
                    // MinRev to 10, and Value keeps the text unchanged.
                    Value = StringValue;
                }
                else
                {
                    // A part outside 0 to 255, such as in "1.256", or a non-number ends here.
                    // TryParse writes its out argument even when it fails, so MajRev or MinRev may
                    // already hold 0 or the first part's value.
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
