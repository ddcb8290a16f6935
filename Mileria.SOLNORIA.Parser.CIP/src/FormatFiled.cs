/*
 * Holds one format field that names either a parameter or an assembly entry and later resolves
 * that name to the entry object. Parse only classifies the trimmed text by its leading keyword
 * into a ValueType. The SetReference overloads rely on that classification, so they must run after
 * Parse; they search a section's lists for an entry whose keyword equals the field text and keep
 * the match. Param and proxy-param names resolve through the params section and plain assembly
 * names through the assembly section; other kinds pass through both overloads unchanged.
 */
namespace Mileria.SOLNORIA.Parser.CIP
{
    using System;
    using System.Diagnostics.CodeAnalysis;

    /// <summary>
    /// <see cref="T:Mileria.SOLNORIA.Parser.CIP.FormatFiled"/>クラス定義。
    /// </summary>
    public class FormatFiled : FieldBase
    {
        /// <summary>
        /// Set by Parse and read by both SetReference overloads. It stays ValueType.None until
        /// Parse runs, which makes SetReference do nothing.
        /// </summary>
        private ValueType m_eValueType;
        /// <summary>
        /// Filled only by SetReference: m_cParamValue for the two param kinds and m_cAssemValue for
        /// AssemValue, while the other stays null.
        /// </summary>
        private ParamEntryBase m_cParamValue;
        private AssemEntryBase m_cAssemValue;

        /// <summary>
        /// 関連付けられているアンマネージ リソースを解放するか、
        /// または再設定に関連付けられているマネージ リソースを解放します。
        /// </summary>
        private bool m_disposed = false;

        /// <summary>
        /// 何を示すかの種別を取得する。
        /// </summary>
        public ValueType eValueType
        {
            get
            { return this.m_eValueType; }
        }

        /// <summary>
        /// 文字列解釈値を取得する。(eValueType で Paramの場合)
        /// </summary>
        public ParamEntryBase ParamValue
        {
            get
            { return this.m_cParamValue; }
        }

        /// <summary>
        /// 文字列解釈値を取得する。(eValueType で Assemの場合)
        /// </summary>
        public AssemEntryBase AssemValue
        {
            get
            { return this.m_cAssemValue; }
        }

        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="number"><see cref="T:Mileria.SOLNORIA.Parser.CIP.FieldBase"/>の番号。</param>
        /// <param name="stringValue">文字列値。</param>
        internal FormatFiled(int number, string stringValue)
            : base(number, stringValue)
        {
        }

        /// <summary>
        /// 関連付けられているアンマネージ リソースを解放し、
        /// オプションでマネージ リソースを解放します。
        /// </summary>
        /// <param name="disposing">
        /// マネージおよびアンマネージ リソースの両方を解放する場合は true。
        /// アンマネージ リソースだけを解放する場合は false。
        /// </param>
        protected override void Dispose(bool disposing)
        {
            // Repeated calls return at once, so the references are cleared and base.Dispose runs
            // only the first time.
            if (this.m_disposed == true)
            {
                return;
            }

            // References are dropped only when disposing is true; otherwise only the flag is set
            // before the base runs.
            if (disposing == true)
            {
                this.m_cParamValue = null;
                this.m_cAssemValue = null;
                this.m_eValueType = ValueType.None;
            }

            this.m_disposed = true;

            base.Dispose(disposing);
        }

        /// <summary>
        /// 文字列からEntry情報を解析し、メンバ変数に保存する
        /// </summary>
        /// <returns>解析結果状態。</returns>
        internal override ParseState Parse()
        {
            try
            {
                // A null StringValue makes Trim throw, and the catch reports SystemError. The
                // trimmed copy is used only for classification; StringValue itself is not changed.
                string tValue = this.StringValue;
                tValue = tValue.Trim();
                // The prefixes are tested in this order with case-insensitive matching, and the
                // first match decides the type.
                if (tValue.StartsWith(ParseConstant.Param, StringComparison.OrdinalIgnoreCase))
                {
                    this.m_eValueType = ValueType.ParamValue;
                }
                else if (tValue.StartsWith(ParseConstant.ProxyParam, StringComparison.OrdinalIgnoreCase))
                {
                    this.m_eValueType = ValueType.ProxyParamValue;
                }
                else if (tValue.StartsWith(ParseConstant.Assem, StringComparison.OrdinalIgnoreCase)
                    ||  tValue.StartsWith(ParseConstant.AssemExa, StringComparison.OrdinalIgnoreCase))
                {
                    this.m_eValueType = ValueType.AssemValue;
                }
                else if (tValue.StartsWith(ParseConstant.ProxyAssem, StringComparison.OrdinalIgnoreCase)
                     ||  tValue.StartsWith(ParseConstant.ProxiedAssem, StringComparison.OrdinalIgnoreCase))
                {
                    this.m_eValueType = ValueType.ProxyAssemValue;
                }
                else if (string.IsNullOrEmpty(tValue))
                {
                    // Empty or whitespace-only text is accepted as having no format.
                    this.m_eValueType = ValueType.None;
                }
                else
                {
                    // Any other leading text is a file error.
                    return ParseState.FileParseError;
                }
            }
            catch
            {
                return ParseState.SystemError;
            }

            return ParseState.Normal;
        }

        /// <summary>
        /// Paramで指定された参照先を解決する。Paramのみ。
        /// </summary>
        /// <param name="cParamsSection">Paramセクション</param>
        /// <returns>解析結果状態。</returns>
        internal ParseState SetReference(ParamsSection cParamsSection)
        {
            try
            {
                // Paramの場合
                if ((ValueType.ParamValue == eValueType)
                 || (ValueType.ProxyParamValue == eValueType))
                {
                    // Reaching here means the field names a parameter, so a missing section is a
                    // file error, while a section without a list is a SystemError.
                    if (cParamsSection == null)
                    {
                        // 逆引きの設定時にParamがない場合、不正ファイル。
                        return ParseState.FileParseError;
                    }

                    if (cParamsSection.ParamList == null)
                    {
                        return ParseState.SystemError;
                    }

                    // The keyword is compared case-insensitively with the whole StringValue as
                    // stored, not the trimmed copy Parse used. ParamList is searched first and
                    // ProxyParamList only on a miss, so a keyword present in both resolves to the
                    // ParamList entry.
                    ParamEntryBase cParam = cParamsSection.ParamList.Find(o => string.Compare(o.Keyword, StringValue, StringComparison.OrdinalIgnoreCase) == 0);
                    if (cParam == null)
                    {
                        cParam = cParamsSection.ProxyParamList.Find(o => string.Compare(o.Keyword, StringValue, StringComparison.OrdinalIgnoreCase) == 0);
                    }
                    if (cParam == null)
                    {
                        return ParseState.FileParseError;
                    }

                    // ビットマップ定義だったら除外。
                    if (DataTypeCodeConstant.UINTType != cParam.DataType.Value)
                    {
                        // Only a parameter whose DataType is UINT is accepted; any other data type
                        // is a file error and leaves ParamValue unset.
                        return ParseState.FileParseError;
                    }

                    m_cParamValue = cParam;
                }
            }
            catch
            {
                return ParseState.SystemError;
            }

            return ParseState.Normal;
        }

        /// <summary>
        /// Assembleで指定された参照先を解決する。Assemのみ。
        /// </summary>
        /// <param name="cAssemblySection">Assembleセクション</param>
        /// <returns>解析結果状態。</returns>
        internal ParseState SetReference(AssemblySection cAssemblySection)
        {
            try
            {
                // Assemの場合
                if (ValueType.AssemValue == eValueType)
                {
                    // Only AssemValue is resolved here; ProxyAssemValue and None return Normal
                    // without any lookup.
                    if (cAssemblySection == null)
                    {
                        // 逆引きの設定時にAssemがない場合、不正ファイル。
                        return ParseState.FileParseError;
                    }

                    if (cAssemblySection.AssemList == null)
                    {
                        return ParseState.SystemError;
                    }

                    // AssemList is searched first, then AssemExaList. Unlike the param overload
                    // there is no data-type check, so any keyword match is kept.
                    AssemEntryBase cAssem = cAssemblySection.AssemList.Find(delegate(AssemEntry o) { return string.Compare(o.Keyword, StringValue, StringComparison.OrdinalIgnoreCase) == 0; });
                    if (cAssem == null)
                    {
                        cAssem = cAssemblySection.AssemExaList.Find(delegate(AssemExaEntry o) { return string.Compare(o.Keyword, StringValue, StringComparison.OrdinalIgnoreCase) == 0; });
                    }

                    if (cAssem == null)
                    {
                        // No match in either list means the field names an assembly keyword not
                        // present in the section.
                        return ParseState.FileParseError;
                    }

                    m_cAssemValue = cAssem;
                }
            }
            catch
            {
                return ParseState.SystemError;
            }

            return ParseState.Normal;
        }

        /// <summary>
        /// 何を示すかの種別。
        /// </summary>
        public enum ValueType
        {
            /// <summary>
            /// FormatはまだがNone。
            /// </summary>
            None = 0,

            /// <summary>
            /// Param値。
            /// </summary>
            ParamValue = 1,

            /// <summary>
            /// Proxy-Param値。
            /// </summary>
            ProxyParamValue = 2,

            /// <summary>
            /// Assem値。
            /// </summary>
            AssemValue = 3,

            /// <summary>
            /// Proxy-Assem値。
            /// 定義はされているが、本パーサは未定義。
            /// </summary>
            ProxyAssemValue = 4,
        }
    }
}
