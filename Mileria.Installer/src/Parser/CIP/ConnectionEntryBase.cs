/*
 * Turns one connection entry, already split into field strings, into typed field objects and
 * exposes them by name. The base class builds the fields through the CreateField override, which
 * looks up a constructor for each field number in a static table. Parse then lets the base finish,
 * passes field numbers 1, 2, 13, 14 and 15 to CheckRequiredField, and copies each list slot into a
 * typed member. The two SetReference overloads only touch members that Parse has filled, so they
 * are meant to run after it; with nothing filled they do nothing and return Normal. Dispose drops
 * the cached references before handing off to the base.
 */
using System;
using System.Collections.Generic;

namespace Mileria.SOLNORIA.Parser.CIP
{
    /// <summary>
    /// Connection Entry直接基底クラス
    /// </summary>
    public class ConnectionEntryBase : MultiFieldsEntry
    {
        #region ConnectionEntryFieldNumber

        /// <summary>
        /// Connection Entry Field Number
        /// </summary>
        public enum ConnectionEntryFieldNumber
        {

            /// <summary>トリガ・伝送方式</summary>
            TriggerAndTransport = 1,

            /// <summary>接続パラメータ</summary>
            ConnectionParameters = 2,

            /// <summary>O→T要求パケットインターバル数</summary>
            OtoTRPI = 3,

            /// <summary>O→Tマルチキャスト容量</summary>
            OtoTSize = 4,

            /// <summary>O→Tデータタイプ</summary>
            OtoTFormat = 5,

            /// <summary>T→O要求パケットインターバル数</summary>
            TtoORPI = 6,

            /// <summary>T→Oマルチキャスト容量</summary>
            TtoOSize = 7,

            /// <summary>T→Oデータタイプ</summary>
            TtoOFormat = 8,

            /// <summary>プロキシコンフィグレーションサイズ</summary>
            ProxyConfigSize = 9,

            /// <summary>プロキシコンフィグレーションフォーマット</summary>
            ProxyConfigFormat = 10,

            /// <summary>ターゲットコンフィグレーションサイズ</summary>
            TargetConfigSize = 11,

            /// <summary>ターゲットコンフィグレーションフォーマット</summary>
            TargetConfigFormat = 12,

            /// <summary>コネクション名文字列</summary>
            ConnectionNameString = 13,

            /// <summary>ヘルプ文字列</summary>
            HelpString = 14,

            /// <summary>パス</summary>
            Path = 15,

            /// <summary>安全コネクションの非同期フラグ</summary>
            SafetyASYNC = 16,

            /// <summary>安全コネクションのコンシューマ最大数</summary>
            SafetyMaxConsumerNumber = 17,
        }

        #endregion


        #region CieldCreates

        /// <summary>
        /// Connection Entry Creates
        /// </summary>
        private static Dictionary<int, Func<int, string, FieldBase>> m_creates
            = new Dictionary<int, Func<int, string, FieldBase>>()
            {
                { (int)ConnectionEntryFieldNumber.TriggerAndTransport, (num, val) => { return new TriggerAndTransportField(num, val); } },
                { (int)ConnectionEntryFieldNumber.ConnectionParameters, (num, val) => { return new ConnectionParametersField(num, val); } },
                { (int)ConnectionEntryFieldNumber.OtoTRPI, (num, val) => { return new RPIField(num, val); } },
                { (int)ConnectionEntryFieldNumber.OtoTSize, (num, val) => { return new SizeFiled(num, val); } },
                { (int)ConnectionEntryFieldNumber.OtoTFormat, (num, val) => { return new FormatFiled(num, val); } },
                { (int)ConnectionEntryFieldNumber.TtoORPI, (num, val) => { return new RPIField(num, val); } },
                { (int)ConnectionEntryFieldNumber.TtoOSize, (num, val) => { return new SizeFiled(num, val); } },
                { (int)ConnectionEntryFieldNumber.TtoOFormat, (num, val) => { return new FormatFiled(num, val); } },
                { (int)ConnectionEntryFieldNumber.ProxyConfigSize, (num, val) => { return new UnknownField(num, val); } },
                { (int)ConnectionEntryFieldNumber.ProxyConfigFormat, (num, val) => { return new UnknownField(num, val); } },
                { (int)ConnectionEntryFieldNumber.TargetConfigSize, (num, val) => { return new UnknownField(num, val); } },
                { (int)ConnectionEntryFieldNumber.TargetConfigFormat, (num, val) => { return new UnknownField(num, val); } },
                { (int)ConnectionEntryFieldNumber.ConnectionNameString, (num, val) => { return new STRINGField(num, val); } },
                { (int)ConnectionEntryFieldNumber.HelpString, (num, val) => { return new STRINGField(num, val); } },
                { (int)ConnectionEntryFieldNumber.Path, (num, val) => { return new PaddedEPATHField(num, val); } },
                { (int)ConnectionEntryFieldNumber.SafetyASYNC, (num, val) => { return new UnknownField(num, val); } },
                { (int)ConnectionEntryFieldNumber.SafetyMaxConsumerNumber, (num, val) => { return new UnknownField(num, val); } },
            };

        #endregion


        #region プロパティ

        /// <summary> (Prop)トリガ・伝送方式  </summary>
        public TriggerAndTransportField TriggerAndTransport
        {
            // Every getter in this region returns a member that only Parse sets, so it is null
            // before a successful Parse, after Dispose(true), or where the list held no field for
            // that number.
            get 
            {
                return this.m_triggerAndTransport;
            }
        }
        
        /// <summary> (Prop)接続パラメータ</summary>
        public ConnectionParametersField ConnectionParameters
        {
            get
            {
                return this.m_connectionParameters;
            }
        }

        /// <summary> (Prop)O→T要求パケットインターバル数  </summary>
        public RPIField OTRPI
        {
            get 
            {
                return this.m_otRPI;
            }
        }
        
        /// <summary> (Prop)O→Tマルチキャスト容量 </summary>
        public SizeFiled OTsize
        {
            get
            {
                return this.m_otsize;
            }
        }

        /// <summary> (Prop)O→Tデータタイプ </summary>
        public FormatFiled OTformat
        {
            get
            {
                return this.m_otformat;
            }
        }

        /// <summary> (Prop)T→O要求パケットインターバル数 </summary>
        public RPIField TORPI
        {
            get
            {
                return this.m_toRPI;
            }
        }
        
        /// <summary> (Prop)T→Oマルチキャスト容量 </summary>
        public SizeFiled TOsize
        {
            get
            {
                return this.m_tosize;
            }
        }

        /// <summary> (Prop)T→Oデータタイプ </summary>
        public FormatFiled TOformat
        {
            get
            {
                return this.m_toformat;
            }
        }

        /// <summary> (Prop)プロキシコンフィグレーションサイズ </summary>        
        public FieldBase ProxyConfigSize
        {
            // The four configuration properties and the two safety properties are typed FieldBase
            // because the creator table builds an UnknownField for those numbers rather than a
            // specific field class.
            get
            {
                return this.m_proxyConfigSize;
            }
        }

        /// <summary> (Prop)プロキシコンフィグレーションフォーマット </summary>        
        public FieldBase ProxyConfigFormat
        {
            get
            {
                return this.m_proxyConfigFormat;
            }
        }
        
        /// <summary> (Prop)ターゲットコンフィグレーションサイズ </summary>        
        public FieldBase TargetConfigSize
        {
            get
            {
                return this.m_targetConfigSize;
            }
        }

        /// <summary> (Prop)ターゲットコンフィグレーションフォーマット </summary>        
        public FieldBase TargetConfigFormat
        {
            get
            {
                return this.m_targetConfigFormat;
            }
        }

        /// <summary> (Prop)コネクション名文字列 </summary>        
        public STRINGField ConnectionNameString
        {
            get
            {
                return this.m_connectionNameString;
            }
        }

        /// <summary> (Prop)ヘルプ文字列 </summary>        
        public STRINGField HelpString
        {
            get
            {
                return this.m_helpString;
            }
        }

        /// <summary> (Prop)パス </summary>        
        public EPATHField Path
        {
            // The creator table builds Path as a PaddedEPATHField, but both this property and the
            // cast in Parse read it through the EPATHField type.
            get
            {
                return this.m_path;
            }
        }
        /// <summary> (Prop)安全コネクションの非同期フラグ </summary>        
        public FieldBase SafetyASYNC
        {
            // Stays null when the entry has fewer than 16 fields, because Parse returns before
            // reading it.
            get
            {
                return this.m_safetyASYNC;
            }
        }

        /// <summary> (Prop)安全コネクションのコンシューマ最大数 </summary>        
        public FieldBase SafetyMaxConsumerNumber
        {
            // Stays null unless the entry has at least 17 fields.
            get
            {
                return this.m_safetyMaxConsumerNumber;
            }
        }

        #endregion


        #region 構築/破棄

        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="keyword">entry keyword string</param>
        /// <param name="stringValueList">ケタ毎に区切られたfield文字列のリスト</param>
        /// <param name="number">parameter number</param>
        protected ConnectionEntryBase(string keyword, List<string> stringValueList, int number)
            : base(keyword, stringValueList, number)
        { }

        /// <summary>
        /// interface IDisposable実装
        /// </summary>
        /// <param name="disposing">true:呼出し側によるメソッド呼出 false:ランタイムによるファイナライズメソッド処理</param>
        protected override void Dispose(bool disposing)
        {
            //二重解放防止
            if (this.m_disposed)
            {
                // A second call returns at once, so neither these members nor the base are
                // released twice.
                return;
            }

            // Only an explicit Dispose clears the cached field references; on the finalizer path
            // (disposing false) only the flag and the base call run.
            if (disposing)
            {
                m_triggerAndTransport = null;
                m_connectionParameters = null;
                m_otRPI = null;
                m_otsize = null;
                m_otformat = null;
                m_toRPI = null;
                m_tosize = null;
                m_toformat = null;
                m_proxyConfigSize = null;
                m_proxyConfigFormat = null;
                m_targetConfigSize = null;
                m_targetConfigFormat = null;
                m_connectionNameString = null;
                m_helpString = null;
                m_path = null;
                m_safetyASYNC = null;
                m_safetyMaxConsumerNumber = null;
            }

            m_disposed = true;

            // The base class runs its own cleanup last, after this class has released the members
            // it added.
            base.Dispose(disposing);
        }
        #endregion

        #region 初期化
        /// <summary>
        /// parse されたFiledを初期化
        /// </summary>
        /// <returns>ParseState.NormalならOK、それ以外ならNG</returns>
        internal override ParseState Parse()
        {
            ParseState state = ParseState.Normal;

            // The base parse must succeed first, because the members below are read from
            // m_fieldList, which this method only reads; any non-Normal state from the base is
            // passed back unchanged.
            state = base.Parse();
            if (state != ParseState.Normal)
            {
                return state;
            }

            try
            {
                // These are the fields the entry cannot do without: trigger/transport, connection
                // parameters, name string, help string and path. The RPI, size, format,
                // configuration and safety fields may be absent.
                List<int> fieldNumberList = new List<int>()
                {
                    (int)ConnectionEntryFieldNumber.TriggerAndTransport,
                    (int)ConnectionEntryFieldNumber.ConnectionParameters,
                    (int)ConnectionEntryFieldNumber.ConnectionNameString,
                    (int)ConnectionEntryFieldNumber.HelpString,
                    (int)ConnectionEntryFieldNumber.Path,
                };

                // A failed check is returned as it is, before any member is assigned, so the
                // members keep their earlier values (null on a fresh entry).
                state = CheckRequiredField(fieldNumberList);
                if (state != ParseState.Normal)
                {
                    return state;
                }

                // Field number n sits at list index n - 1, so TriggerAndTransport (1) is read from
                // index 0 and Path (15) from index 14. A missing optional field gives a null
                // member. A list shorter than 15 entries, or a field of another class, makes the
                // indexer or cast throw, and the catch below turns that into SystemError.
                m_triggerAndTransport = (TriggerAndTransportField)m_fieldList[(int)ConnectionEntryFieldNumber.TriggerAndTransport - 1];
                m_connectionParameters = (ConnectionParametersField)m_fieldList[(int)ConnectionEntryFieldNumber.ConnectionParameters - 1];
                m_otRPI = (RPIField)m_fieldList[(int)ConnectionEntryFieldNumber.OtoTRPI - 1];
                m_otsize = (SizeFiled)m_fieldList[(int)ConnectionEntryFieldNumber.OtoTSize - 1];
                m_otformat = (FormatFiled)m_fieldList[(int)ConnectionEntryFieldNumber.OtoTFormat - 1];
                m_toRPI = (RPIField)m_fieldList[(int)ConnectionEntryFieldNumber.TtoORPI - 1];
                m_tosize = (SizeFiled)m_fieldList[(int)ConnectionEntryFieldNumber.TtoOSize - 1];
                m_toformat = (FormatFiled)m_fieldList[(int)ConnectionEntryFieldNumber.TtoOFormat - 1];
                // The configuration fields are kept as plain FieldBase, so no cast can fail for
                // them.
                m_proxyConfigSize = m_fieldList[(int)ConnectionEntryFieldNumber.ProxyConfigSize - 1];
                m_proxyConfigFormat = m_fieldList[(int)ConnectionEntryFieldNumber.ProxyConfigFormat - 1];
                m_targetConfigSize = m_fieldList[(int)ConnectionEntryFieldNumber.TargetConfigSize - 1];
                m_targetConfigFormat = m_fieldList[(int)ConnectionEntryFieldNumber.TargetConfigFormat - 1];
                m_connectionNameString = (STRINGField)m_fieldList[(int)ConnectionEntryFieldNumber.ConnectionNameString - 1];
                m_helpString = (STRINGField)m_fieldList[(int)ConnectionEntryFieldNumber.HelpString - 1];
                m_path = (EPATHField)m_fieldList[(int)ConnectionEntryFieldNumber.Path - 1];

                // The two safety fields are optional trailing fields. With exactly 15 fields, 15 <
                // 16 holds and parsing ends here with both safety members null.
                if (m_fieldList.Count < (int)ConnectionEntryFieldNumber.SafetyASYNC)
                {
                    return ParseState.Normal;
                }
                m_safetyASYNC = m_fieldList[(int)ConnectionEntryFieldNumber.SafetyASYNC - 1];

                // With 16 fields, SafetyASYNC has just been read from index 15, and 16 < 17 ends
                // parsing with the consumer-number member left null.
                if (m_fieldList.Count < (int)ConnectionEntryFieldNumber.SafetyMaxConsumerNumber)
                {
                    return ParseState.Normal;
                }

                m_safetyMaxConsumerNumber = m_fieldList[(int)ConnectionEntryFieldNumber.SafetyMaxConsumerNumber - 1];
            }
            catch (Exception)
            {
                // Any exception, such as one from a short list or a failed cast, is reported as
                // SystemError; members assigned before the throw keep their new values.
                return ParseState.SystemError;
            }

            return ParseState.Normal;
        }

        #endregion

        #region パラメータ項目参照先設定
        /// <summary>
        /// ReferenceList(Param項目)を設定
        /// </summary>
        /// <param name="cParamsSection">Paramsセクション</param>
        /// <returns>[Normal]正常 [SystemError]Exception発生エラー</returns>
        internal ParseState SetReference(ParamsSection cParamsSection)
        {
            try
            {
                ParseState state = ParseState.Normal;

                // The seven referencing fields are handled in a fixed order: O→T RPI, size and
                // format, then T→O RPI, size and format, then Path. A null member is skipped, and
                // the first non-Normal state stops the rest from being processed.
                if (this.OTRPI != null)
                {
                    state = this.OTRPI.SetReference(cParamsSection);
                    if (state != ParseState.Normal) { return state; }
                }
                if (this.OTsize != null)
                {
                    // Size fields also receive the list of data type codes a size may refer to,
                    // which holds only the UINT code.
                    state = this.OTsize.SetReference(cParamsSection, m_RefSizeSupprtDataType);
                    if (state != ParseState.Normal) { return state; }
                }
                if (this.OTformat != null)
                {
                    state = this.OTformat.SetReference(cParamsSection);
                    if (state != ParseState.Normal) { return state; }
                }

                // The T→O fields are reached only after all present O→T fields have returned
                // Normal.
                if (this.TORPI != null)
                {
                    state = this.TORPI.SetReference(cParamsSection);
                    if (state != ParseState.Normal) { return state; }
                }
                if (this.TOsize != null)
                {
                    state = this.TOsize.SetReference(cParamsSection, m_RefSizeSupprtDataType);
                    if (state != ParseState.Normal) { return state; }
                }
                if (this.TOformat != null)
                {
                    state = this.TOformat.SetReference(cParamsSection);
                    if (state != ParseState.Normal) { return state; }
                }
                if (this.Path != null)
                {
                    state = this.Path.SetReference(cParamsSection);
                    if (state != ParseState.Normal) { return state; }
                }
            }
            catch
            {
                // Any exception from a field's SetReference becomes SystemError; references
                // already set on earlier fields stay set.
                return ParseState.SystemError;
            }

            // Normal is also the result when every referencing member is null, for instance before
            // Parse has run.
            return ParseState.Normal;
        }
        #endregion

        #region アッセンブリ項目参照先設定
        /// <summary>
        /// ReferenceList(Assembly項目)を設定
        /// </summary>
        /// <param name="cAssemblySection">Assemblyセクション</param>
        /// <returns>[Normal]正常 [SystemError]Exception発生エラー</returns>
        internal ParseState SetReference(AssemblySection cAssemblySection)
        {
            try
            {
                ParseState state = ParseState.Normal;

                // Only the two format fields take references from the Assembly section, O→T before
                // T→O; RPI, size and path are handled only by the Params overload.
                if (this.OTformat != null)
                {
                    state = this.OTformat.SetReference(cAssemblySection);
                    if (state != ParseState.Normal) { return state; }
                }
                if (this.TOformat != null)
                {
                    state = this.TOformat.SetReference(cAssemblySection);
                    if (state != ParseState.Normal) { return state; }
                }
            }
            catch
            {
                // An exception from either format field is reported as SystemError; if the O→T one
                // already succeeded, its reference stays set.
                return ParseState.SystemError;
            }

            return ParseState.Normal;
        }
        #endregion

        #region Field作成
        /// <summary>
        /// Fieldを作成
        /// </summary>
        /// <param name="number">作成するFieldの番号</param>
        /// <param name="fieldValue">Field文字列</param>
        /// <param name="field">FieldValue文字列からコンバートした値</param>
        /// <returns>ParseState.Normalなら成功、それ以外なら失敗</returns>
        protected override ParseState CreateField(int number, string fieldValue, out FieldBase field)
        {
            // field is assigned first so that every return path, including the catch, hands back a
            // defined value.
            field = null;

            try
            {
                // A null or empty string is not an error: it yields no field object and Normal,
                // which is how omitted optional fields get through creation.
                if (String.IsNullOrEmpty(fieldValue))
                {
                    field = null;
                    return ParseState.Normal;
                }

                // The static table is filled by its initializer; if it were null, creation reports
                // SystemError instead of throwing.
                if (m_creates == null)
                {
                    field = null;
                    return ParseState.SystemError;
                }

                Func<int, string, FieldBase> creator_delegate = null;
                // Numbers 1 to 17 all have an entry, so for them the table's constructor is called
                // with the original number and string. For example, number 3 gives an RPIField and
                // number 9 an UnknownField; a constructor that throws is caught below.
                if (m_creates.TryGetValue(number, out creator_delegate))
                {
                    field = creator_delegate(number, fieldValue);
                    return ParseState.Normal;
                }
                else
                {
                    // Any other number, such as 0 or 18, is left to the base class. A non-Normal
                    // result is passed on with field cleared, and a Normal result falls through to
                    // the final return with whatever field the base produced.
                    ParseState state = base.CreateField(number, fieldValue, out field);
                    if (state != ParseState.Normal)
                    {
                        field = null;
                        return state;
                    }
                }
            }
            catch (Exception)
            {
                field = null;
                return ParseState.SystemError;
            }

            // Reached only after the base class has handled a number outside the table with Normal
            // state.
            return ParseState.Normal;
        }
        #endregion


        #region プライベート定数

        /// <summary> Sizeが参照可能なデータタイプコード </summary>
        private static List<Byte> m_RefSizeSupprtDataType = new List<Byte>() { DataTypeCodeConstant.UINTType };

        #endregion


        #region メンバ変数

        /// <summary> (Prop)トリガ・伝送方式 </summary>
        private TriggerAndTransportField m_triggerAndTransport;

        /// <summary> (Prop)接続パラメータ </summary>
        private ConnectionParametersField m_connectionParameters;

        /// <summary> (Prop)O→T要求パケットインターバル数 </summary>
        private RPIField m_otRPI;

        /// <summary> (Prop)O→Tマルチキャスト容量 </summary>
        private SizeFiled m_otsize;

        /// <summary> (Prop)O→Tデータタイプ </summary>
        private FormatFiled m_otformat;

        /// <summary> (Prop)T→O要求パケットインターバル数 </summary>
        private RPIField m_toRPI;

        /// <summary> (Prop)T→Oマルチキャスト容量 </summary>
        private SizeFiled m_tosize;

        /// <summary> (Prop)T→Oデータタイプ </summary>
        private FormatFiled m_toformat;

        /// <summary> (Prop)プロキシコンフィグレーションサイズ </summary>    
        private FieldBase m_proxyConfigSize;

        /// <summary> (Prop)プロキシコンフィグレーションフォーマット </summary>    
        private FieldBase m_proxyConfigFormat;

        /// <summary> (Prop)ターゲットコンフィグレーションサイズ </summary>        
        private FieldBase m_targetConfigSize;

        /// <summary> (Prop)ターゲットコンフィグレーションフォーマット </summary>        
        private FieldBase m_targetConfigFormat;

        /// <summary> (Prop)コネクション名文字列 </summary>        
        private STRINGField m_connectionNameString;

        /// <summary> (Prop)ヘルプ文字列 </summary>        
        private STRINGField m_helpString;

        /// <summary> (Prop)パス </summary>        
        private EPATHField m_path;

        /// <summary> (Prop)安全コネクションの非同期フラグ </summary>        
        private FieldBase m_safetyASYNC;

        /// <summary> (Prop)安全コネクションのコンシューマ最大数 </summary>        
        private FieldBase m_safetyMaxConsumerNumber;

        /// <summary> disposeフラグ </summary>
        private bool m_disposed;

        #endregion
    }
}
