/*
 * Parses a three-value entry into a TxRx value kept as UnknownField, a ConnSize UINTField and a
 * PacketsPerSecond UDINTField. CreateField picks each type from the 1-based position through the
 * static table m_creates. After base.Parse and the required-field check on all three positions,
 * Parse copies them into the named fields. Positions past 3 go to the base CreateField and get no
 * property. Dispose clears the three references once before handing on to the base.
 */
using System;
using System.Collections.Generic;

namespace Mileria.SOLNORIA.Parser.CIP
{
    public class TSpecEntry : MultiFieldsEntry
    {

        #region フィールド

        /// <summary>
        /// Typed as FieldBase because position 1 is built as UnknownField, and Parse stores
        /// whatever object sits there without a cast.
        /// </summary>
        private FieldBase m_txRx;
        private UINTField m_connSize;
        private UDINTField m_packetsPerSecond;
        private static Dictionary<int, Func<int, string, FieldBase>> m_creates;
        private bool m_disposed;

        #endregion

        #region プロパティ

        public FieldBase TxRx
        {
            get { return m_txRx; }
        }

        public UINTField ConnSize
        {
            get { return m_connSize; }
        }

        public UDINTField PacketsPerSecond
        {
            get { return m_packetsPerSecond; }
        }

        #endregion

        #region 棄却Warningに対する対応

        /// <summary>
        /// These are 1-based positions, and the m_fieldList index is the value minus one.
        /// </summary>
        public enum TSpecEntryFieldNumber
        {
            TxRx = 1,
            ConnSize = 2,
            PacketsPerSecond = 3,
        }

        #endregion

        #region 生成と破棄

        internal TSpecEntry( string keyword, List<string> stringValueList, int number ) : base(keyword, stringValueList, number)
        {
        }

        static TSpecEntry()
        {
            // Changing a type here needs the matching cast in Parse; otherwise that cast throws
            // and Parse returns SystemError.
            m_creates = new Dictionary<int, Func<int, string, FieldBase>>()
            {
                { (int)TSpecEntryFieldNumber.TxRx, (num, val) => new UnknownField(num, val) },
                { (int)TSpecEntryFieldNumber.ConnSize, (num, val) => new UINTField(num, val) },
                { (int)TSpecEntryFieldNumber.PacketsPerSecond, (num, val) => new UDINTField(num, val) },
            };
        }


        #endregion

        #region 破棄

        /// <summary>
        /// m_disposed keeps a second call from clearing again or reaching the base twice.
        /// </summary>
        protected override void Dispose( bool disposing )
        {
            if (m_disposed)
            {
                return;
            }

            if (disposing)
            {
                m_txRx = null;
                m_connSize = null;
                m_packetsPerSecond = null;
            }

            m_disposed = true;

            base.Dispose(disposing);
        }

        #endregion
        
        #region 解析

        internal override ParseState Parse()
        {
            var state = base.Parse();
            if (state != ParseState.Normal)
            {
                return state;
            }

            try
            {
                // フィールドの数をチェック
                List<int> requiredIndexList = new List<int>
                {
                    (int)TSpecEntryFieldNumber.TxRx,
                    (int)TSpecEntryFieldNumber.ConnSize,
                    (int)TSpecEntryFieldNumber.PacketsPerSecond,
                };

                state = CheckRequiredField(requiredIndexList);
                if (state != ParseState.Normal)
                {
                    return state;
                }

                // These read indexes 0 to 2; a list shorter than three, or a wrongly typed element
                // at position 2 or 3, throws, and the catch returns SystemError.
                m_txRx = m_fieldList[(int)TSpecEntryFieldNumber.TxRx - 1];
                m_connSize = (UINTField)m_fieldList[(int)TSpecEntryFieldNumber.ConnSize - 1];
                m_packetsPerSecond = (UDINTField)m_fieldList[(int)TSpecEntryFieldNumber.PacketsPerSecond - 1];
            }
            catch (Exception)
            {
                return ParseState.SystemError;
            }

            return ParseState.Normal;
        }
        
        protected override ParseState CreateField(int number, string fieldValue, out FieldBase field)
        {
            field = null;

            try
            {
                // An empty or null value gives Normal with no field, leaving that position null.
                if (string.IsNullOrEmpty(fieldValue))
                {
                    field = null;
                    return ParseState.Normal;
                }
                else if (m_creates == null)
                {
                    field = null;
                    return ParseState.SystemError;
                }
                else
                {
                    if (m_creates.TryGetValue(number, out var funcCreate))
                    {
                        field = funcCreate(number, fieldValue);
                        return ParseState.Normal;
                    }
                    else
                    {
                        // Example: position 4 has no key, so the base decides. A non-Normal state
                        // comes back with the field cleared, and a Normal one reaches the final
                        // return with whatever field the base set.
                        var state = base.CreateField(number, fieldValue, out field);
                        if (state != ParseState.Normal)
                        {
                            field = null;
                            return state;
                        }
                    }
                }
            }
            catch (Exception)
            {
                field = null;
                return ParseState.SystemError;
            }

            return ParseState.Normal;
        }

        #endregion
    }
}
