/*
 * Stores the item's raw text unchanged as its value. Unlike the numeric fields, Parse rejects
 * nothing, so empty text is copied as is and still returns Normal.
 */
using System;

namespace Mileria.SOLNORIA.Parser.CIP
{
    /// <summary>
    /// STRING項目を表すクラスです。
    /// </summary>
    public class STRINGField : TypeField<String>
    {
        internal STRINGField(Int32 number, string stringValue) : base(number, stringValue)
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
                this.Value = this.StringValue;
            }
            catch (Exception)
            {
                return ParseState.SystemError;
            }
            return ParseState.Normal;
        }
    }
}
