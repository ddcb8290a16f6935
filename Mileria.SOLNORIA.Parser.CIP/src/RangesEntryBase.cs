/*
 * Parses an entry made of minimum/maximum pairs and keeps each pair in ItemDictionary, with the
 * minimum field as key. CreateField folds each position onto key 1 or 2 by parity, and both keys
 * build UnknownField, so the values stay untyped. Parse runs base.Parse, checks the first pair,
 * then pairs up m_fieldList two at a time.
 */
using System;
using System.Collections.Generic;

namespace Mileria.SOLNORIA.Parser.CIP
{
    public class RangesEntryBase : MultiFieldsEntry
    {
        #region 棄却Warningに対する対応

        public enum RangesEntryFieldNumber
        {
            MinimumValue = 1,
            MaximumValue = 2,
        }

        #endregion

        #region フィールド

        /// <summary>
        /// Maps each minimum field object to its maximum field object; null until Parse succeeds
        /// and after Dispose.
        /// </summary>
        private Dictionary<FieldBase, FieldBase> m_itemDictionary;
        private static Dictionary<int, Func<int, string, FieldBase>> m_creates;
        private bool m_disposed;
        #endregion

        #region プロパティ

        public Dictionary<FieldBase, FieldBase> ItemDictionary
        {
            get { return m_itemDictionary; }
        }

        #endregion


        #region 生成と破棄

        protected RangesEntryBase(string keyword, List<string> stringValueList, int number) : base(keyword, stringValueList, number)
		{
		}

		static RangesEntryBase()
		{
			// Both halves build UnknownField, so only a value's position decides whether it
			// becomes a key or a value in ItemDictionary.
			m_creates = new Dictionary<int, Func<int, string, FieldBase>>()
			{
		        { (int)RangesEntryFieldNumber.MinimumValue, (num, val) => new UnknownField(num, val) },
		        { (int)RangesEntryFieldNumber.MaximumValue, (num, val) => new UnknownField(num, val) },
		    };
        }

        #endregion

        #region 破棄

        /// <summary>
        /// m_disposed makes a repeated call return before clearing or calling the base again.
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

        #region 解析Ⅰ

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
                    (int)RangesEntryFieldNumber.MinimumValue,
                    (int)RangesEntryFieldNumber.MaximumValue,
                };

                state = CheckRequiredField(requiredIndexList);
                if (state != ParseState.Normal)
                {
                    return state;
                }

                m_itemDictionary = new Dictionary<FieldBase, FieldBase>();
                // Example: fields [a, b, c, d] give {a → b, c → d}. An odd count makes the last i
                // + 1 read go out of range, and the catch returns SystemError.
                for (int i = 0; i < m_fieldList.Count; i += 2)
                {
                    m_itemDictionary.Add(m_fieldList[i], m_fieldList[i + 1]);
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
                    // Odd positions fold to 1 and even positions to 2, so position 5 gives 1 and
                    // position 6 gives 2; the built field still gets its real position.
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
				// An exception while building a field leaves it null and falls through to return
				// Normal, whereas the other entries return SystemError in this case.
				field = null;
			}

			return ParseState.Normal;
		}

	    #endregion
    }
}
