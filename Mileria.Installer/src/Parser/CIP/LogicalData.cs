using System;

namespace Mileria.SOLNORIA.Parser.CIP
{
    /// <summary>
    /// 論理セグメントの論理データを表すクラスです。
    /// </summary>
    public class LogicalData
    {
        /// <summary>
        /// 論理セグメントの解釈方法のビットフィルタです。
        /// </summary>
        public static readonly byte LOGICAL_TYPE_FILTERBIT = (byte)0b11100;

        /// <summary>
        /// 論理セグメントの値の長さのビットフィルタです。
        /// </summary>
        public static readonly byte LOGICAL_FORMAT_FILTERBIT = (byte)0b00011;

        /// <summary>
        /// 論理セグメントの解釈方法の種類を表す列挙型です。
        /// </summary>
        public enum LogicalTypes : byte
        {
            /// <summary>
            /// クラスIDの論理セグメントのときの値です。
            /// </summary>
            ClassID = (byte)0b00000,
            /// <summary>
            /// インスタンスIDの論理セグメントのときの値です。
            /// </summary>
            Instance = (byte)0b00100,
            /// <summary>
            /// 接続点IDの論理セグメントのときの値です。
            /// </summary>
            ConnectionID = (byte)0b01100,
            /// <summary>
            /// 拡張論理セグメントのときの値です。
            /// </summary>
            ExtendedLogical = (byte)0b11100,
        }

        /// <summary>
        /// 論理セグメントの値の長さの種類を表す列挙型です。
        /// </summary>
        public enum LogicalFormats : byte
        {
            /// <summary>
            /// 8bitの論理セグメントのときの値です。
            /// </summary>
            Format8 = (byte)0b00,
            /// <summary>
            /// 16bitの論理セグメントのときの値です。
            /// </summary>
            Format16 = (byte)0b01,
            /// <summary>
            /// 32bitの論理セグメントのときの値です。
            /// </summary>
            Format32 = (byte)0b10,
            /// <summary>
            /// 予約領域のときの値です。
            /// </summary>
            Reserved = (byte)0b11,
        }

        /// <summary>
        /// 参照可能パラメータの種類を表す列挙型です。
        /// </summary>
        public enum RefParamType
        {
            /// <summary>
            /// 参照可能パラメータエントリ以外の場合の種類です。
            /// </summary>
            NonRef,
            /// <summary>
            /// プライベート参照パラメータの種類です。
            /// </summary>
            PrivateRef,
            /// <summary>
            /// 共有参照パラメータの種類です。
            /// </summary>
            ShareRef,
        }

        /// <summary>
        /// 論理セグメントの解釈の種類のプロパティです。
        /// </summary>
        public LogicalTypes LogicalType { get; internal set; }

        /// <summary>
        /// 論理セグメントの値の長さの種類のプロパティです。
        /// </summary>
        public LogicalFormats LogicalFormat { get; internal set; }

        /// <summary>
        /// 論理セグメントの値のプロパティです。
        /// </summary>
        public UInt32 Value { get; internal set; }

        /// <summary>
        /// 参照可能パラメータの種類のプロパティです。
        /// </summary>
        public RefParamType RefType { get; set; }

        /// <summary>
        /// 参照可能パラメータのキーのプロパティです。
        /// </summary>
        public String RefParamKey
        {
            get
            {
                return m_strRefParamKey;
            }
            internal set
            {
                m_strRefParamKey = value;
            }
        }
        /// <summary>
        /// Defaults to an empty string rather than null, so a segment that holds no parameter
        /// reference still gives a usable key.
        /// </summary>
        private String m_strRefParamKey = String.Empty;

        /// <summary>
        /// 参照先のパラメータオブジェクトのプロパティです。
        /// </summary>
        public ParamEntryBase ParamEntry { get; internal set; }

        /// <summary>
        /// 論理セグメントの論理データを表すインスタンスを生成します。
        /// </summary>
        internal LogicalData()
        {

        }

        /// <summary>
        /// 論理セグメントの論理データを表すインスタンスを生成します。
        /// </summary>
        /// <param name="logicalType">新しいインスタンスに適用する論理セグメントの解釈の種類です。</param>
        /// <param name="logicalFormat">新しいインスタンスに適用する論理セグメントの値の長さの種類です。</param>
        /// <param name="uiValue">新しいインスタンスに適用する論理セグメントの値です。</param>
        public LogicalData(LogicalTypes logicalType, LogicalFormats logicalFormat, UInt32 uiValue)
        {
            // Type and format are stored exactly as given, with no check that they agree with each
            // other or that the value fits the format.
            this.LogicalType = logicalType;
            this.LogicalFormat = logicalFormat;
            this.Value = uiValue;
            // A segment built from explicit values never refers to a parameter, so its reference
            // type is always NonRef.
            this.RefType = RefParamType.NonRef;
        }
    }
}
