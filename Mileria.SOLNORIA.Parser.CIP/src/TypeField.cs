using System;
using System.Diagnostics.CodeAnalysis;

namespace Mileria.SOLNORIA.Parser.CIP
{
    /// <summary>
    /// Represent a Field of the section and the entry.
    /// </summary>
    /// <typeparam name="T">Evaluated type.</typeparam>
    public class TypeField<T> : FieldBase
    {
        #region Private Field

        /// <summary>
        /// Value.
        /// </summary>
        private T m_value;

        /// <summary>
        /// Disposed has been completed already or not.
        /// </summary>
        private bool m_disposed;

        #endregion

        #region Property

        /// <summary>
        /// Gets value.
        /// </summary>
        public T Value
        {
            get
            {
                return m_value;
            }
            protected set
            {
                m_value = value;
            }
        }

        #endregion
        
        #region FieldBase メンバー

        /// <summary>
        /// Initializes a new instance of the <see cref="TypeField&lt;T&gt;"/> class.
        /// </summary>
        /// <param name="number">Row number.</param>
        /// <param name="stringValue">Target string.</param>
        internal TypeField(int number, string stringValue) : base(number, stringValue)
        {
        }

        /// <summary>
        /// Releases unmanaged and - optionally - managed resources.
        /// </summary>
        /// <param name="disposing"><c>true</c> to release both managed and unmanaged resources; <c>false</c> to release only unmanaged resources.</param>
        protected override void Dispose(bool disposing)
        {
            #region アルゴリズム

            // Repeated calls do nothing, so disposing twice is harmless.
            if (m_disposed)
            {
                return;
            }

            if (disposing)
            {
                // The value is disposed only when it implements IDisposable, and then cleared to
                // its default in all cases.
                IDisposable idisp = m_value as IDisposable;
                if (idisp != null)
                {
                    idisp.Dispose();
                }

                m_value = default(T);
            }

            m_disposed = true;

            base.Dispose(disposing);

            #endregion
        }

        /// <summary>
        /// Get value.
        /// </summary>
        /// <returns>Parsing result.</returns>
        internal override ParseState Parse()
        {
            // The base form does no conversion and leaves Value at its default.
            return ParseState.Normal;
        }

        #endregion
    }
}
