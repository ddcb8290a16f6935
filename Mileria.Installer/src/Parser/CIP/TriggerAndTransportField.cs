/*
 * Reads a 32-bit trigger-and-transport word, with transport class, trigger type and application
 * type each taken from fixed bits of the parsed Value. Parse first delegates to DWORDField for the
 * number, then rejects a word that sets more than one of the four application-type bits.
 * TransportClass and Trigger are views created in the constructor that hold this field, so their
 * flags follow the current Value rather than a snapshot. applicationType maps the set application
 * bit to a small code, or to NONE.
 */
using System;

namespace Mileria.SOLNORIA.Parser.CIP
{
    /// <summary>
    /// TriggerAndTransport項目を表すクラスです。
    /// </summary>
    public class TriggerAndTransportField : DWORDField
    {
        /// <summary>
        /// TransportClassのビットフィルタです。
        /// </summary>
        public static readonly UInt32 TRANSPORT_CLASS_ASSIGNMENT_MASK = 0b1111111;
        /// <summary>
        /// Class1のビットフィルタです。
        /// </summary>
        public static readonly UInt32 TRANSPORT_CLASS_CLASS1_MASK = 0b10;
        /// <summary>
        /// Class3のビットフィルタです。
        /// </summary>
        public static readonly UInt32 TRANSPORT_CLASS_CLASS3_MASK = 0b1000;
        /// <summary>
        /// TriggerTypeCyclicのビットフィルタです。
        /// </summary>
        public static readonly UInt32 TRIGGER_CYCLIC_MASK = 0x00010000;
        /// <summary>
        /// TriggerTypeChangeOfStateのビットフィルタです。
        /// </summary>
        public static readonly UInt32 TRIGGER_CHANGE_OF_STATE_MASK = 0x00020000;
        /// <summary>
        /// TriggerTypeApplicationのビットフィルタです。
        /// </summary>
        public static readonly UInt32 TRIGGER_APPLICATION_MASK = 0x00040000;
        /// <summary>
        /// ApplicationTypeListenOnlyのビットフィルタです。
        /// </summary>
        public static readonly UInt32 APPLICATION_TYPE_LISTEN_ONLY = 0x01000000;
        /// <summary>
        /// ApplicationTypeInputOnlyのビットフィルタです。
        /// </summary>
        public static readonly UInt32 APPLICATION_TYPE_INPUT_ONLY = 0x02000000;
        /// <summary>
        /// ApplicationTypeExclusiveOwnerのビットフィルタです。
        /// </summary>
        public static readonly UInt32 APPLICATION_TYPE_EXCLUSIVE_OWNER = 0x04000000;
        /// <summary>
        /// ApplicationTypeRedundantOwnerのビットフィルタです。
        /// </summary>
        public static readonly UInt32 APPLICATION_TYPE_REDUNDANT_OWNER = 0x08000000;

        /// <summary>
        /// アプリケーション種別の値を表すクラスです。
        /// </summary>
        public static class ApplicationType
        {
            /// <summary>
            /// Codes returned by applicationType; NONE means that none of the four application bits
            /// is set.
            /// </summary>
            public static readonly Byte LISTEN_ONLY = 0;
            public static readonly Byte INPUT_ONLY = 1;
            public static readonly Byte EXCLUSIVE_OWNER = 2;
            public static readonly Byte REDUNDANT_OWNER = 3;
            public static readonly Byte NONE = 0xFF;
        }

        #region プロパティ

        /// <summary>
        /// トランスポートクラスの情報の参照先のプロパティです。
        /// </summary>
        public TransportClassValue TransportClass
        {
            get
            {
                return m_cTransportClass;
            }
        }
        /// <summary>
        /// Assigned only in the constructor and never replaced.
        /// </summary>
        private TransportClassValue m_cTransportClass;

        /// <summary>
        /// トリガーの情報の参照先のプロパティです。
        /// </summary>
        public TriggerValue Trigger
        {
            get
            {
                return m_cTrigger;
            }
        }
        private TriggerValue m_cTrigger;
        #endregion

        /// <summary>
        /// TriggerAndTransportFieldを表すインスタンスを生成します。
        /// </summary>
        /// <param name="number">TriggerAndTransportFieldの項目番号です。</param>
        /// <param name="stringValue">TriggerAndTransportFieldの項目値(文字列)です。</param>
        internal TriggerAndTransportField(Int32 number, string stringValue) : base(number, stringValue)
        {
            // Both views keep a reference back to this field and read Value on every access.
            m_cTransportClass = new TransportClassValue(this);
            m_cTrigger = new TriggerValue(this);
        }

        /// <summary>
        /// TriggerAndTransportのアプリケーション種別を返します。
        /// </summary>
        public Byte applicationType
        {
            get
            {
                // Bits are checked from lowest to highest and the first set one is returned, so if
                // several were set the lowest would win. For example, 0x04010002 has 0x04000000
                // set and yields EXCLUSIVE_OWNER (2).
                Byte lReturnType = ApplicationType.NONE;

                if ((Value & APPLICATION_TYPE_LISTEN_ONLY) != 0)
                {
                    lReturnType = ApplicationType.LISTEN_ONLY;
                }
                else if ((Value & APPLICATION_TYPE_INPUT_ONLY) != 0)
                {
                    lReturnType = ApplicationType.INPUT_ONLY;
                }
                else if ((Value & APPLICATION_TYPE_EXCLUSIVE_OWNER) != 0)
                {
                    lReturnType = ApplicationType.EXCLUSIVE_OWNER;
                }
                else if ((Value & APPLICATION_TYPE_REDUNDANT_OWNER) != 0)
                {
                    lReturnType = ApplicationType.REDUNDANT_OWNER;
                }
                else
                {
                    lReturnType = ApplicationType.NONE;
                }
                return lReturnType;
            }
        }
        /// <summary>
        /// 値の解析を行うメソッドです。
        /// </summary>
        /// <returns>処理が成功したかどうかを示す値です。</returns>
        internal override ParseState Parse()
        {
            try
            {
                // Number parsing and its errors come from DWORDField; only a Normal result goes on
                // to the bit check.
                ParseState resultState = base.Parse();
                if (ParseState.Normal != resultState)
                {
                    return resultState;
                }

                // アプリケーション種別のビットが１つ以下であることを確認
                int nBitCount = 0;
                // Each application bit is counted separately, and zero or one set bit passes:
                // 0x03000000 sets both listen-only and input-only, counts 2, and is a file error.
                UInt32[] uiaApplicationTypes =
                {
                    APPLICATION_TYPE_LISTEN_ONLY,
                    APPLICATION_TYPE_INPUT_ONLY,
                    APPLICATION_TYPE_EXCLUSIVE_OWNER,
                    APPLICATION_TYPE_REDUNDANT_OWNER,
                };
                for (int nLoop = 0; nLoop < uiaApplicationTypes.Length; ++nLoop)
                {
                    if (0 != (Value & uiaApplicationTypes[nLoop]))
                    {
                        ++nBitCount;
                    }
                }
                if (1 < nBitCount)
                {
                    return ParseState.FileParseError;
                }
            }
            catch
            {
                // Any exception raised during parsing or the bit check becomes a system error.
                return ParseState.SystemError;
            }
            return ParseState.Normal;
        }

        /// <summary>
        /// トランスポートクラスの情報を参照するためのクラスです。
        /// </summary>
        public class TransportClassValue
        {
            /// <summary>
            /// Back reference to the field whose Value the flags test; the view holds no other
            /// state.
            /// </summary>
            TriggerAndTransportField m_cParent;

            /// <summary>
            /// Class1がサポートされているかを返します。
            /// </summary>
            public bool Class1IsSupported
            {
                get
                {
                    // Tests bit 0x2 of the word, so 0x04010002 reports Class1 as supported and,
                    // lacking 0x8, Class3 as not.
                    return (TRANSPORT_CLASS_CLASS1_MASK & m_cParent.Value) != 0;
                }
            }

            /// <summary>
            /// Class3がサポートされているかを返します。
            /// </summary>
            public bool Class3IsSupported
            {
                get
                {
                    return (TRANSPORT_CLASS_CLASS3_MASK & m_cParent.Value) != 0;
                }
            }
            internal TransportClassValue(TriggerAndTransportField cParent)
            {
                m_cParent = cParent;
            }
        }

        /// <summary>
        /// トリガーの情報を参照するためのクラスです。
        /// </summary>
        public class TriggerValue
        {
            TriggerAndTransportField m_cParent;

            /// <summary>
            /// Cyclicがサポートされているかを返します。
            /// </summary>
            public bool CyclicIsSupported
            {
                get
                {
                    // Trigger bits are tested independently, so several can be true at once:
                    // 0x00030000 makes Cyclic and ChangeOfState true and Application false.
                    return (TRIGGER_CYCLIC_MASK & m_cParent.Value) != 0;
                }
            }

            /// <summary>
            /// ChangeOfStateがサポートされているかを返します。
            /// </summary>
            public bool ChangeOfStateIsSupported
            {
                get
                {
                    return (TRIGGER_CHANGE_OF_STATE_MASK & m_cParent.Value) != 0;
                }
            }

            /// <summary>
            /// Applicationがサポートされているかを返します。
            /// </summary>
            public bool ApplicationIsSupported
            {
                get
                {
                    return (TRIGGER_APPLICATION_MASK & m_cParent.Value) != 0;
                }
            }

            internal TriggerValue(TriggerAndTransportField cParent)
            {
                m_cParent = cParent;
            }
        }
    }
}
