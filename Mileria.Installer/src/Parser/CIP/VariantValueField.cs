/*
 * Holds a text field whose text is also read as three unsigned integer types, USINT, UINT and
 * UDINT; each typed value is kept only when the text parses as that type. Parse first runs the
 * base string parse, then tries each typed parser on the same text. Each result is stored under
 * its data type code in one dictionary. IsSupport asks whether a type code has a slot, and IsValid
 * asks whether that slot holds a parsed value. Dispose disposes each stored field and empties the
 * dictionary.
 */
using System.Collections.Generic;

namespace Mileria.SOLNORIA.Parser.CIP
{
    public class VariantValueField : STRINGField
    {
        public USINTField USINTValue
        {
            get
            {
                // Casts the value stored under the USINT type code. It is null when the text did
                // not parse as USINT or Parse has not run. Once Dispose has cleared the map, the
                // indexer throws KeyNotFoundException.
                return (USINTField)this.m_VariantValueList[DataTypeCodeConstant.USINTType];
            }
            private set
            {
                this.m_VariantValueList[DataTypeCodeConstant.USINTType] = value;
            }
        }

        public UINTField UINTValue
        {
            get 
            {
                // Same rules as USINTValue, applied to the UINT slot.
                return (UINTField)this.m_VariantValueList[DataTypeCodeConstant.UINTType];
            }
            private set
            {
                this.m_VariantValueList[DataTypeCodeConstant.UINTType] = value;
            }
        }

        public UDINTField UDINTValue
        {
            get
            {
                return (UDINTField)this.m_VariantValueList[DataTypeCodeConstant.UDINTType];
            }
            private set
            {
                this.m_VariantValueList[DataTypeCodeConstant.UDINTType] = value;
            }
        }

        /// <summary>
        /// All three keys exist from construction with null values. IsSupport is therefore true for
        /// these codes before any parse, and only IsValid tells a parsed slot from an empty one.
        /// </summary>
        private Dictionary<byte, FieldBase> m_VariantValueList =
            new Dictionary<byte, FieldBase>()
            {
                {DataTypeCodeConstant.USINTType, null },
                {DataTypeCodeConstant.UINTType, null },
                {DataTypeCodeConstant.UDINTType, null }
            };

        internal VariantValueField(int number, string stringValue) : base(number, stringValue)
        {
        }

        private bool m_disposed;
        protected override void  Dispose(bool disposing)
        {
 	        if (this.m_disposed)
            {
                return;
            }

            if (disposing)
            {
                foreach (KeyValuePair<byte, FieldBase> mapper in this.m_VariantValueList)
                {
                    if (mapper.Value != null)
                    {
                        mapper.Value.Dispose();
                    }
                }
                this.m_VariantValueList.Clear();
            }

            // set falg
            this.m_disposed = true;
            base.Dispose(disposing);
        }

        public bool IsSupport(byte datatype)
        {

            // True for exactly the three type codes in the map, whether or not their values
            // parsed. After Dispose it is false for every code.
            return this.m_VariantValueList.ContainsKey(datatype);
        }

        public bool IsValid(byte datatype)
        {
            bool result = false;
            FieldBase Data = null;
            if (this.m_VariantValueList.TryGetValue(datatype, out Data))
            {
                result = (Data != null);
            }
            else
            {
                result = false;
            }

            return result;

        }

        internal override ParseState Parse()
        {
            try
            {

                ParseState result = base.Parse();
                if (ParseState.Normal != result)
                {
                    return result;
                }

                // Empty text is accepted as-is, and all three typed slots stay null.
                if (string.IsNullOrEmpty(this.StringValue))
                {
                    return ParseState.Normal;
                }
                
                // USINT
                USINTField cUSINTValue = new USINTField(this.Number, this.StringValue);
                result = cUSINTValue.Parse();
                // FileParseError only means the text does not fit this type: the field is
                // disposed, its slot is set to null, and parsing goes on. Any other failure
                // disposes the field and ends Parse with that state, leaving later slots
                // untouched. For example, text 300 fails as a byte, so USINTValue is null, while
                // the wider parsers may still accept it.
                if (ParseState.FileParseError == result )
                {
                    cUSINTValue.Dispose();
                    cUSINTValue = null;
                }
                else if (ParseState.Normal != result)
                {
                    cUSINTValue.Dispose();
                    return result;
                }
                this.USINTValue = cUSINTValue;

                // UINT
                UINTField cUINTValue = new UINTField(this.Number, this.StringValue);
                result = cUINTValue.Parse();
                if (ParseState.FileParseError == result)
                {
                    cUINTValue.Dispose();
                    cUINTValue = null;
                }
                else if (ParseState.Normal != result)
                {
                    cUINTValue.Dispose();
                    return result;
                }
                this.UINTValue = cUINTValue;

                // UDINT
                UDINTField cUDINTValue = new UDINTField(this.Number, this.StringValue);
                result = cUDINTValue.Parse();
                if (ParseState.FileParseError == result)
                {
                    cUDINTValue.Dispose();
                    cUDINTValue = null;
                }
                else if (ParseState.Normal != result)
                {
                    cUDINTValue.Dispose();
                    return result;
                }
                this.UDINTValue = cUDINTValue;


            }
            catch
            {
                return ParseState.SystemError;
            }
            return ParseState.Normal;
        }

    }
}
