/*
 * Splits a space-separated path into segment objects and later links logical segments to
 * parameters. Parse reads each token as a hex byte and passes the token list to a logical or
 * unknown segment factory. It then continues at the index that factory reports. SetReference walks
 * the built list and attaches each logical segment that names a ParamsSection parameter to that
 * entry, so it must be called after Parse has filled Value. The SYMBOL_ANSI keyword yields an
 * empty list and only sets IsSymbolAnsi.
 */
using System;
using System.Collections.Generic;
using System.Globalization;

namespace Mileria.SOLNORIA.Parser.CIP
{
    /// <summary>
    /// Connection_Path      [Ver. 1.2]
    /// </summary>
    public class EPATHField : TypeField<List<SegmentBase>>
    {
        public static readonly string SYMBOL_ANSI = "SYMBOL_ANSI";

        private readonly string HALF_WIDTH_SPACE = " ";
        private bool m_bIsSymbolAnsi;

        // Default type is packed
        private SegmentBase.DataTypes m_eType = SegmentBase.DataTypes.Packed;

        public bool IsSymbolAnsi
        {
            get { return m_bIsSymbolAnsi; }
        }
        public SegmentBase.DataTypes Type
        {
            get { return m_eType; }
        }

        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="number"></param>
        /// <param name="stringValue"></param>
        internal EPATHField(int number, string stringValue, SegmentBase.DataTypes type)
            : base(number, stringValue)
        {
            // The constructor's type replaces the Packed default and is passed to every logical
            // segment that Parse builds.
            m_eType = type;
        }

        /// <summary>
        /// Parse
        /// </summary>
        /// <returns></returns>
        internal override ParseState Parse()
        {
            try
            {
                // Value is replaced on every call, so a repeated Parse discards earlier segments.
                // An empty string yields an empty list with Normal, and a null StringValue throws
                // in Split and returns SystemError.
                this.Value = new List<SegmentBase>();
                if (SYMBOL_ANSI.Equals(this.StringValue, StringComparison.OrdinalIgnoreCase))
                {
                    m_bIsSymbolAnsi = true;
                    // reset value if SYMBOL_ANSI
                    return ParseState.Normal;
                }
                string[] epathField = this.StringValue.Split(new string[] { HALF_WIDTH_SPACE }, StringSplitOptions.RemoveEmptyEntries);
                // The loop has no increment: each factory reports the next token index, and the
                // loop ends only when that index reaches the token count. Each factory must
                // therefore move past targetIndex.
                for (int i = 0; i < epathField.Length; )
                {
                    int next = 0;
                    // Create Segment
                    SegmentBase segment = CreateSegment(epathField, i, out next);
                    if (segment != null)
                    {
                        this.Value.Add(segment);
                    }
                    i = next;
                }
            }
            catch (Exception)
            {
                return ParseState.SystemError;
            }
            return ParseState.Normal;
        }

        /// <summary>
        /// Create Segment Instance
        /// </summary>
        /// <param name="epathField"></param>
        /// <param name="targetIndex"></param>
        /// <param name="nextIndex"></param>
        /// <returns></returns>
        private SegmentBase CreateSegment(string[] epathField, int targetIndex, out int nextIndex)
        {
            nextIndex = epathField.Length;

            byte target = 0;
            // Each token is read as one hex byte, so 20 gives 0x20. A non-hex token, or one too
            // large for a byte such as 1FF, goes to UnknownSegment.
            if (!byte.TryParse(epathField[targetIndex], NumberStyles.HexNumber, CultureInfo.InvariantCulture, out target))
            {
                return UnknownSegment.CreateInstance(epathField, targetIndex, out nextIndex);
            }
            // Check leftbits
            var maskbits = (byte)(target & SegmentBase.SEGMENT_TYPE_FILTERBIT);
            SegmentBase ret = null;
            switch (maskbits)
            {
                // Logical segment
                case 0x20:
                    ret = LogicalSegment.CreateInstance(this.Type, target, epathField, targetIndex, out nextIndex);
                    break;
                default:
                    ret = UnknownSegment.CreateInstance(epathField, targetIndex, out nextIndex);
                    break;
            }
            return ret;
        }

        /// <summary>
        /// Set Param Reference
        /// </summary>
        /// <param name="cParamsSection"></param>
        /// <returns></returns>
        internal ParseState SetReference(ParamsSection cParamsSection)
        {
            try
            {
                // A null section is allowed as long as no segment needs one, but a section whose
                // ParamList is null is rejected outright.
                if (cParamsSection != null && cParamsSection.ParamList == null)
                {
                    return ParseState.SystemError;
                }

                // Value must already be filled by Parse; if it is still null, the foreach throws
                // and the catch returns SystemError.
                foreach (var item in this.Value)
                {
                    LogicalSegment target = item as LogicalSegment;
                    if (target != null)
                    {
                        if (target.Data.RefType == LogicalSegment.RefTypes.ParamsSectionParameter)
                        {
                            // Check ParamsSection
                            if (cParamsSection == null)
                            {
                                return ParseState.FileParseError;
                            }
                            // Find Parameter
                            ParamEntryBase reference = cParamsSection.ParamList.Find(o => string.Compare(o.Keyword, target.Data.RefParamKey, StringComparison.OrdinalIgnoreCase) == 0);
                            // Not Found Parameter, try find again as ProxyParam
                            if (reference == null)
                            {
                                // Keywords match case-insensitively, and a name in ParamList wins
                                // over the same name in ProxyParamList.
                                reference = cParamsSection.ProxyParamList.Find(o => string.Compare(o.Keyword, target.Data.RefParamKey, StringComparison.OrdinalIgnoreCase) == 0);
                            }
                            if (reference == null)
                            {
                                return ParseState.FileParseError;
                            }
                            // Check Data Type
                            if (DataTypeCodeConstant.USINTType != reference.DataType.Value
                                && DataTypeCodeConstant.UINTType != reference.DataType.Value
                                && DataTypeCodeConstant.UDINTType != reference.DataType.Value)
                            {
                                // Reached when the parameter is not USINT, UINT or UDINT, the only
                                // types allowed to back a path segment.
                                return ParseState.FileParseError;
                            }
                            // Linking happens only after both checks pass. On an early return,
                            // segments handled before stay linked and later ones are left
                            // untouched.
                            target.Data.ParamEntry = reference;
                        }
                    }
                }
            }
            catch
            {
                return ParseState.SystemError;
            }
            return ParseState.Normal;
        }
    }
}
