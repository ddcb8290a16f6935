/*
 * Parses a class entry whose every field is a classification string. CreateField maps all positive
 * positions to STRINGField, and Parse, after the base parse and a check that position 1 is
 * present, copies the field list into a typed classification list. Dispose releases that list and
 * then passes on to the base class.
 */
using System;
using System.Collections.Generic;

namespace Mileria.SOLNORIA.Parser.CIP
{
    public class ClassEntry : MultiFieldsEntry
    {
        public enum GroupEntryFieldNumber
        {
            Classification = 1,
        }

        /// <summary>
        /// Null until Parse succeeds; holds the same field objects as the base field list, in
        /// position order.
        /// </summary>
        private List<STRINGField> m_classificationList = null;

        /// <summary>
        /// Only key 1 exists; CreateField folds every higher position onto it.
        /// </summary>
        static Dictionary<int, Func<int, string, FieldBase>> m_creates;

        static ClassEntry()
        {
            m_creates = new Dictionary<int, Func<int, string, FieldBase>>()
            { 
                {1, (num, val) => new STRINGField(num, val)},
            };
        }

        private bool m_disposed = false;

        /// <summary>
        /// Attribute of "ClassificationList" property
        /// </summary>
        public List<STRINGField> ClassificationList
        {
            get { return m_classificationList; }
        }

        internal ClassEntry(string keyword, List<string> stringValueList, int number)
            : base(keyword, stringValueList, number)
        {
        }

        protected override void Dispose(bool disposing)
        {
            if (m_disposed == true)
                return;

            if (disposing == true)
            {
                // dispose managed resources.
                m_classificationList = null;
            }

            m_disposed = true;

            // dispose unmanaged resources.
            base.Dispose(disposing);
        }

        /// <summary>
        /// analyze fields and create classification list.
        /// </summary>
        /// <returns>ParseState</returns>
        internal override ParseState Parse()
        {
            ParseState retState = base.Parse();
            if (retState != ParseState.Normal)
            {
                return retState;
            }

            try
            {
                // Required field check
                List<int> requireList = new List<int>() 
                { 
                    (int)GroupEntryFieldNumber.Classification,
                };
                // Position 1 must exist; the entry is refused before any fields are copied.
                retState = CheckRequiredField(requireList);
                if (retState != ParseState.Normal)
                {
                    return retState;
                }


                // get field list
                m_classificationList = new List<STRINGField>();
                // Every field is cast to STRINGField; any exception during the copy, such as a
                // failed cast, is returned as SystemError.
                for (int i = 0; i < m_fieldList.Count; ++i)
                {
                    m_classificationList.Add((STRINGField)m_fieldList[i]);
                }
            }
            catch (Exception)
            {
                return ParseState.SystemError;
            }

            return ParseState.Normal;;
        }

        /// <summary>
        /// create previous field's instance.
        /// </summary>
        /// <param name="number">field position</param>
        /// <param name="fieldValue">field value</param>
        /// <param name="field">out field</param>
        /// <returns>ParseState</returns>
        protected override ParseState CreateField(int number, string fieldValue, out FieldBase field)
        {
            field = null;
            try
            {
                // An empty value yields no field rather than an error.
                if (string.IsNullOrEmpty(fieldValue))
                {
                    field = null;
                    return ParseState.Normal;;
                }

                if (m_creates == null)
                {
                    field = null;
                    return ParseState.SystemError;
                }

                // Any position above 1 uses the classification factory, so position 5 becomes a
                // STRINGField numbered 5; only positions below 1 fall through to the base class.
                int key = number;
                if (1 < key)
                {
                    key = (int)GroupEntryFieldNumber.Classification;
                }

                Func<int, string, FieldBase> create = null;
                if (m_creates.TryGetValue(key, out create))
                {
                    field = create(number, fieldValue);
                    return ParseState.Normal;
                }

                // Reached only for positions below 1, which the table does not cover.
                ParseState retState = base.CreateField(number, fieldValue, out field);
                if (retState != ParseState.Normal)
                {
                    field = null;
                    return retState;
                }
            }
            catch (Exception)
            {
                field = null;
                return ParseState.SystemError;
            }

            return ParseState.Normal;
        }
    }
}
