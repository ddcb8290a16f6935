/*
 * Keeps a field's raw text and also tries to read the same text as each of three unsigned sizes:
 * USINT, UINT and UDINT. Parse first stores the string through the STRINGField base. It then
 * stores each successful numeric parse in a dictionary keyed by data type code, leaving null for
 * any size the text does not fit. The typed properties, IsSupport and IsValid all read that
 * dictionary, so they are meaningful only after Parse and before Dispose. Dispose disposes the
 * stored fields and empties the dictionary.
 */
using System.Diagnostics.CodeAnalysis;
using System.Collections.Generic;

namespace Mileria.SOLNORIA.Parser.CIP
{
    /// <summary>
    /// Represents an VariantValue_Field.
    /// </summary>
    public class VariantValueField : STRINGField
    {
        #region Private Field

        /// <summary>
        /// Disposed has been completed already or not.
        /// </summary>
        private bool m_disposed;
        #endregion

        #region Property

        /// <summary>
        /// Gets USINT value.
        /// </summary>
        public USINTField USINTValue
        {
            get
            {
                // Null when the text did not fit USINT or Parse has not run. After Dispose the key
                // is gone and the dictionary indexer throws.
                return (USINTField)m_VariantValueList[DataTypeCodeConstant.USINTType];
            }
            private set
            {
                // The setter replaces the dictionary slot; a null value marks the size as not
                // parsed.
                m_VariantValueList[DataTypeCodeConstant.USINTType] = value;
            }
        }

        /// <summary>
        /// Gets UINT value.
        /// </summary>
        public UINTField UINTValue
        {
            get
            {
                // Null when the text did not fit UINT or Parse has not run; throws after Dispose
                // like USINTValue.
                return (UINTField)m_VariantValueList[DataTypeCodeConstant.UINTType];
            }
            private set
            {
                m_VariantValueList[DataTypeCodeConstant.UINTType] = value;
            }
        }

        /// <summary>
        /// Gets UDINT value.
        /// </summary>
        public UDINTField UDINTValue
        {
            get
            {
                // Null when the text did not fit UDINT or Parse has not run; throws after Dispose
                // like USINTValue.
                return (UDINTField)m_VariantValueList[DataTypeCodeConstant.UDINTType];
            }
            private set
            {
                m_VariantValueList[DataTypeCodeConstant.UDINTType] = value;
            }
        }

        /// <summary>
        /// Parsed values by data type.
        /// </summary>
        private Dictionary<byte, FieldBase> m_VariantValueList = new Dictionary<byte, FieldBase>()
        {
            { DataTypeCodeConstant.USINTType, null },
            { DataTypeCodeConstant.UINTType, null },
            { DataTypeCodeConstant.UDINTType, null },
        };

        #endregion

        #region TypeField メンバー

        /// <summary>
        /// Initializes a new instance of the <see cref="VariantValueField"/> class.
        /// </summary>
        /// <param name="number">Row number.</param>
        /// <param name="stringValue">Target string.</param>
        internal VariantValueField(int number, string stringValue) : base(number, stringValue)
        {
        }

        /// <summary>
        /// Releases unmanaged and - optionally - managed resources.
        /// </summary>
        /// <param name="disposing"><c>true</c> to release both managed and unmanaged resources; <c>false</c> to release only unmanaged resources.</param>
        protected override void Dispose(bool disposing)
        {
            #region アルゴリズム
            if (m_disposed)
            {
                return;
            }
            if (disposing)
            {
                // Each parsed sub-field is disposed before the dictionary is cleared, so none is
                // left holding resources.
                foreach (KeyValuePair<byte, FieldBase> tmp in m_VariantValueList)
                {
                    if(tmp.Value != null )
                    {
                        tmp.Value.Dispose();
                    }
                }

                // After clearing, IsSupport and IsValid return false for every code and the
                // property getters throw.
                m_VariantValueList.Clear();
            }

            m_disposed = true;

            // The base dispose then resets the string Value.
            base.Dispose(disposing);

            #endregion
        }

        /// <summary>
        /// 指定されたデータタイプを扱うかどうかを返す
        /// </summary>
        /// <param name="datatype">Data type code.</param>
        /// <returns>Whether the data type is handled.</returns>
        public bool IsSupport( byte datatype )
        {
            // True for the three codes seeded in the dictionary, whether or not their parse
            // succeeded. False for any other code and after Dispose.
            return m_VariantValueList.ContainsKey( datatype );
        }

        /// <summary>
        /// 指定されたデータタイプの値がパース成功しているかどうかを返す
        /// </summary>
        /// <param name="datatype">Data type code.</param>
        /// <returns>Whether the value of the data type was parsed.</returns>
        public bool IsValid( byte datatype )
        {
            bool ret = false;

            FieldBase field = null;
            // A code counts as valid only if it is present and was parsed; an unknown code gives
            // false rather than throwing.
            if (m_VariantValueList.TryGetValue(datatype, out field))
            {
                ret = ( field != null );
            }
            else
            {
                ret = false;
            }

            return ret;
        }

        /// <summary>
        /// Get value.
        /// </summary>
        /// <returns>Parsing result.</returns>
        [SuppressMessage("Microsoft.Reliability", "CA2000:スコープを失う前にオブジェクトを破棄")]
        internal override ParseState Parse()
        {
            try
            {
                // The base parse copies the raw text into Value, so the string form is available
                // even when no numeric size fits.
                ParseState state = base.Parse();

                if (state != ParseState.Normal)
                {
                    return state;
                }

                // Empty text is Normal here, unlike the numeric fields, which report it as
                // SystemError.
                if(string.IsNullOrEmpty(StringValue))
                {
                    // 値が設定されていない場合はすべてNULLのまま
                    return ParseState.Normal;
                }

                // USINT
                USINTField uSINTValue = new USINTField(Number, StringValue);
                // FileParseError only means the text does not fit this size. For example, '300'
                // fails USINT but still fits UINT and UDINT. Any other failure disposes the field
                // and aborts.
                state = uSINTValue.Parse();
                if (state == ParseState.FileParseError)
                {
                    uSINTValue.Dispose();
                    uSINTValue = null;
                }
                else if (state != ParseState.Normal)
                {
                    uSINTValue.Dispose();
                    return state;
                }
                // The slot is written even when it is null, so a later parse overwrites an earlier
                // result.
                USINTValue = uSINTValue;

                // UINT
                UINTField uINTValue = new UINTField(Number, StringValue);
                state = uINTValue.Parse();
                if (state == ParseState.FileParseError)
                {
                    uINTValue.Dispose();
                    uINTValue = null;
                }
                else if (state != ParseState.Normal)
                {
                    uINTValue.Dispose();
                    // On this abort path, sizes already stored above stay in the dictionary.
                    return state;
                }
                UINTValue = uINTValue;

                // UDINT
                UDINTField uDINTValue = new UDINTField(Number, StringValue);
                // UDINT is the widest of the three sizes, so '70000' ends with only this slot
                // filled.
                state = uDINTValue.Parse();
                if (state == ParseState.FileParseError)
                {
                    uDINTValue.Dispose();
                    uDINTValue = null;
                }
                else if (state != ParseState.Normal)
                {
                    uDINTValue.Dispose();
                    return state;
                }
                UDINTValue = uDINTValue;
            }
            catch
            {
                // Any exception is reported as SystemError, and slots filled before it remain.
                return ParseState.SystemError;
            }
            return ParseState.Normal;
        }

        #endregion
    }
}
