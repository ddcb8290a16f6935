using System;

namespace Mileria.SOLNORIA.Parser.CIP
{
    /// <summary>
    /// Base of every field of an EDS entry: the field's 1-based position in its entry and the text
    /// it was read from. Derived fields convert the text in Parse.
    /// </summary>
    public abstract class FieldBase : IDisposable
    {
        /// <summary>
        /// Prefix of a hexadecimal number.
        /// </summary>
        public const string HexPrefix = "0x";

        /// <summary>
        /// Prefix of a binary number.
        /// </summary>
        public const string BinPrefix = "0b";

        private int m_number;

        private string m_stringValue;

        private bool m_disposed;

        internal FieldBase(int number, string stringValue)
        {
            m_number = number;
            // A quoted field ("text") holds the text between its quotes.
            m_stringValue = stringValue != null && stringValue.Length > 1 && stringValue[0] == '"' && stringValue[stringValue.Length - 1] == '"'
                ? stringValue.Substring(1, stringValue.Length - 2) : stringValue;
        }

        ~FieldBase()
        {
            Dispose(false);
        }

        /// <summary>
        /// Gets the field number (1-based position in the entry).
        /// </summary>
        public int Number
        {
            get { return m_number; }
        }

        /// <summary>
        /// Gets the text the field was read from.
        /// </summary>
        public string StringValue
        {
            get { return m_stringValue; }
            protected set { m_stringValue = value; }
        }

        /// <summary>
        /// Converts StringValue to the field's value.
        /// </summary>
        internal abstract ParseState Parse();

        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        protected virtual void Dispose(bool disposing)
        {
            if (m_disposed)
            {
                return;
            }

            if (disposing)
            {
                m_stringValue = null;
            }

            m_disposed = true;
        }
    }
}
