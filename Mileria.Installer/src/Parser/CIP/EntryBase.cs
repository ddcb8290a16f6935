using System;
using System.Collections.Generic;

namespace Mileria.SOLNORIA.Parser.CIP
{
    /// <summary>
    /// Abstract class of Entry in a section
    /// </summary>
    public abstract class EntryBase : IDisposable
    {
        #region Fields

        /// <summary>
        /// Create Entry Keyword
        /// </summary>
        private string m_keyword = null;

        /// <summary>
        /// Create EntryNumber
        /// </summary>
        private int m_entryNumber = 0;

        /// <summary>
        /// Create StringValue List
        /// </summary>
        private List<string> m_stringValueList = null;

        /// <summary>
        /// Create FieldList
        /// </summary>
        protected List<FieldBase> m_fieldList = null;

        /// <summary>
        /// Dispose flag
        /// </summary>
        private bool m_disposed = false;

        #endregion Fields

        #region Properties

        /// <summary>
        /// Gets the keyword
        /// </summary>
        public string Keyword
        {
            get { return m_keyword; }
        }

        /// <summary>
        /// Gets the entryNumber
        /// </summary>
        public int EntryNumber
        {
            get { return m_entryNumber; }
        }

        /// <summary>
        /// Gets the field list
        /// </summary>
        public List<FieldBase> FieldList
        {
            get { return m_fieldList; }
        }

        /// <summary>
        /// Gets the value list
        /// </summary>
        protected List<string> StringValueList
        {
            get { return m_stringValueList; }
        }

        #endregion Properties

        #region Constructors

        /// <summary>
        /// Initializes a new instance of the EntryBase class.
        /// </summary>
        /// <param name="keyword">keyword</param>
        /// <param name="stringValueList">string value list</param>
        /// <param name="number">number</param>
        internal EntryBase(string keyword, List<string> stringValueList, int number)
        {
            m_keyword = keyword;
            m_stringValueList = stringValueList;
            m_entryNumber = number;
        }

        #endregion Constructors

        #region Methods

        /// <summary>
        /// Finalize operation
        /// </summary>
        ~EntryBase()
        {
            Dispose(false);
        }

        #region Public Methods

        #region Dispose Methods

        /// <summary>
        /// Dispose allocated resources by this class.
        /// </summary>
        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        /// <summary>
        /// Dispose allocated resources by this class.
        /// </summary>
        /// <param name="disposing">resource free flag</param>
        protected virtual void Dispose(bool disposing)
        {
            // Repeat calls do nothing; fields are disposed only on the explicit path.
            if (m_disposed)
            {
                return;
            }

            if (disposing)
            {
                m_keyword = null;
                m_stringValueList = null;

                if (m_fieldList != null)
                {
                    foreach (var field in m_fieldList)
                    {
                        if (field != null)
                        {
                            field.Dispose();
                        }
                    }

                    m_fieldList = null;
                }
            }

            m_disposed = true;
        }

        #endregion Dispose Methods

        #endregion Public Methods

        #region Internal Methods

        /// <summary>
        /// Call parse
        /// </summary>
        /// <returns>parse state</returns>
        internal virtual ParseState Parse()
        {
            // Field numbers are 1-based: the value at index i becomes field i + 1.
            if (m_stringValueList == null)
            {
                return ParseState.FileParseError;
            }

            try
            {
                m_fieldList = new List<FieldBase>();

                for (int i = 0; i < m_stringValueList.Count; ++i)
                {
                    // create Field
                    FieldBase field = null;
                    ParseState result = this.CreateField(i + 1, m_stringValueList[i], out field);
                    if (result != ParseState.Normal)
                    {
                        return result;
                    }

                    // An empty value gives a null field that is still added, so m_fieldList[n - 1]
                    // is always field n, which CheckRequiredField depends on. On a failure the
                    // list is left partly filled.
                    if (field != null)
                    {
                        // Field's Parse()
                        result = field.Parse();
                        if (result != ParseState.Normal)
                        {
                            return result;
                        }
                    }

                    // add Field collection
                    m_fieldList.Add(field);
                }
            }
            catch (System.Exception)
            {
                return ParseState.SystemError;
            }

            // normal ruturn
            return ParseState.Normal;
        }

        #endregion Internal Methods

        #region Protected Methods

        /// <summary>
        /// Create Field. If you need extended field, you create class derived from FieldBase, and override it.
        /// </summary>
        /// <param name="number">field number</param>
        /// <param name="fieldValue">field value</param>
        /// <param name="field">created field</param>
        /// <returns>parse state</returns>
        protected virtual ParseState CreateField(int number, string fieldValue, out FieldBase field)
        {
            field = null;

            try
            {
                // An empty value is not an error and yields no field. Any other value becomes an
                // UnknownField unless a derived class overrides this method to build typed fields.
                if (string.IsNullOrEmpty(fieldValue))
                {
                    // field is empty
                    field = null;

                    // recognize empty is normally
                    return ParseState.Normal;
                }
                else
                {
                    // create instance defaultly
                    field = new UnknownField(number, fieldValue);
                }
            }
            catch (System.Exception)
            {
                field = null;
                return ParseState.SystemError;
            }

            // nomal return
            return ParseState.Normal;
        }

        /// <summary>
        /// Check required field.
        /// </summary>
        /// <param name="requiredNumberList">check field number</param>
        /// <returns>check result is in field</returns>
        protected ParseState CheckRequiredField(List<int> requiredNumberList)
        {
            // check conditioon
            try
            {
                // The list must be in ascending order, since only its last number is compared with
                // the field count. Call this after Parse; before it m_fieldList is null and the
                // result is SystemError. A number below 1 also ends in SystemError.
                if (requiredNumberList == null || requiredNumberList.Count <= 0)
                {
                    return ParseState.SystemError;
                }

                // Fied count is smaller than required number at the end, means eds error.
                if (m_fieldList.Count < requiredNumberList[requiredNumberList.Count - 1])
                {
                    return ParseState.FileParseError;
                }

                // check required field
                foreach (int requiredNumber in requiredNumberList)
                {
                    // A present but empty value counts as missing. Values "1", "", "3" give [f1,
                    // null, f3]: required {1, 3} passes, {2} gives FileParseError, and {4} fails
                    // the count check.
                    if (m_fieldList[requiredNumber - 1] == null)
                    {
                        return ParseState.FileParseError;
                    }
                }
            }
            catch (System.Exception)
            {
                return ParseState.SystemError;
            }

            // normal return
            return ParseState.Normal;
        }

        #endregion Protected Methods

        #endregion Methods
    }
}
