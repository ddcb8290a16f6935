/*
 * Holds an item whose text names a parameter and resolves it to the matching entry of a params
 * section. Parse does nothing and reports success. The lookup happens only when SetReference is
 * called with the section: it finds the entry whose Keyword equals the text, ignoring case, and
 * stores that entry as Value.
 */
using System;

namespace Mileria.SOLNORIA.Parser.CIP
{
    /// <summary>
    /// 参照パラメータ指定の項目を表すクラスです。
    /// </summary>
    public class RefParamField : TypeField<ParamEntryBase>
    {
        internal RefParamField(Int32 number, string stringValue) : base(number, stringValue)
        {
        }

        /// <summary>
        /// 値の解析を行うメソッドです。
        /// </summary>
        /// <returns>処理が成功したかどうかを示す値です。</returns>
        internal override ParseState Parse()
        {
            // 解析はRefParamField作成後に行っているので、ここでは何も行わない
            return ParseState.Normal;
        }

        /// <summary>
        /// 参照設定を行うメソッドです。
        /// </summary>
        /// <param name="cParamsSection">参照先の情報を格納しているParamsSectionのインスタンスです。</param>
        /// <returns>処理が成功したかどうかを示す値です。</returns>
        internal ParseState SetReference(ParamsSection cParamsSection)
        {
            try
            {
                if (null == cParamsSection)
                {
                    // A missing section is treated as a file error, while a section without a list
                    // is a system error.
                    return ParseState.FileParseError;
                }
                if (null == cParamsSection.ParamList)
                {
                    return ParseState.SystemError;
                }

                // Find returns the first match, so when keywords are duplicated the earlier entry
                // wins; Value is left unchanged on every error path.
                ParamEntryBase cEntry = cParamsSection.ParamList.Find(
                    o => { return (0 == string.Compare(o.Keyword, StringValue, StringComparison.OrdinalIgnoreCase)); });
                if (null == cEntry)
                {
                    // 見つからない場合はエラー
                    return ParseState.FileParseError;
                }
                this.Value = cEntry;
            }
            catch
            {
                return ParseState.SystemError;
            }
            return ParseState.Normal;
        }
    }
}
