/*
 * Parses an entry whose raw values alternate between a numeric value and its text label, and maps
 * each label to its value. CreateField builds each field by the parity of its 1-based position
 * through the shared static table m_creates: odd positions become UDINTField and even positions
 * become STRINGField. Parse runs base.Parse, checks the required first pair, then walks
 * m_fieldList two at a time to fill ItemDictionary. Dispose drops the dictionary once and hands on
 * to the base.
 */
using System;
using System.Collections.Generic;

namespace Mileria.SOLNORIA.Parser.CIP
{
    public class EnumEntryBase : MultiFieldsEntry
    {
        #region フィールド

        /// <summary>
        /// Keys are the label field objects and values are the numeric field objects; null until
        /// Parse gets past the required-field check, and null again after Dispose.
        /// </summary>
        private Dictionary<STRINGField, UDINTField> m_itemDictionary;
        private static Dictionary<int, Func<int, string, FieldBase>> m_creates;
        private bool m_disposed;
        #endregion

        #region プロパティ

        public Dictionary<STRINGField, UDINTField> ItemDictionary
        {
            get { return m_itemDictionary; }
        }

        #endregion

        #region 棄却Warningに対する対応

        /// <summary>
        /// Positions within one value/label pair; CreateField folds every real position onto these
        /// two by parity.
        /// </summary>
        public enum EnumEntryFieldNumber
        {
            Enum = 1,
            EnumString = 2,
        }

        #endregion

        protected EnumEntryBase( string keyword, List<string> stringValueList, int number ) : base(keyword, stringValueList, number)
        {
        }

        static EnumEntryBase()
        {
            m_creates = new Dictionary<int, Func<int, string, FieldBase>>()
            {
                { (int)EnumEntryFieldNumber.Enum, (num, val) => new UDINTField(num, val) },
                { (int)EnumEntryFieldNumber.EnumString, (num, val) => new STRINGField(num, val) },
            };
        }
        
        #region 破棄

        /// <summary>
        /// m_disposed turns repeated calls into no-ops at this level, so the base Dispose is also
        /// reached only once from here.
        /// </summary>
        protected override void Dispose( bool disposing )
        {
            if (m_disposed)
            {
                return;
            }

            if (disposing)
            {
                m_itemDictionary = null;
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
                    (int)EnumEntryFieldNumber.Enum,
                    (int)EnumEntryFieldNumber.EnumString,
                };

                state = CheckRequiredField(requiredIndexList);
                if (state != ParseState.Normal)
                {
                    return state;
                }

                m_itemDictionary = new Dictionary<STRINGField, UDINTField>();
                // Index i holds the value at odd position i + 1, and index i + 1 holds its label.
                // Example: fields [0, "Off", 1, "On"] give {"Off" → 0, "On" → 1}. With an odd
                // field count the last i + 1 read is out of range, and the catch returns
                // SystemError.
                for (int i = 0; i < m_fieldList.Count; i += 2)
                {
                    m_itemDictionary.Add((STRINGField)m_fieldList[i + 1], (UDINTField)m_fieldList[i]);
                }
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
                    // Example: position 3 folds to 1 and builds UDINTField(3, value); position 4
                    // folds to 2 and builds STRINGField(4, value). The field keeps its real
                    // position, and only the table lookup uses the folded key.
                    int matchNum = ((number % 2 != 0)) ? 1 : 2;

                    if (m_creates.TryGetValue(matchNum, out var funcCreate))
                    {
                        field = funcCreate(number, fieldValue);
                        return ParseState.Normal;
                    }
                    else
                    {
                        var state = base.CreateField(matchNum, fieldValue, out field);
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
