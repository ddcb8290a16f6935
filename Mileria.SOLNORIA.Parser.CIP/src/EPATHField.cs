/*
 * Turns a space-separated EPATH text into a list of segment objects, then links logical segments
 * to the parameters they refer to. Parse either marks the field as SYMBOL_ANSI with an empty list
 * or walks the tokens one segment at a time. For each segment, CreateSegment picks a class from
 * the leading byte and reports where the next segment starts. The data type given to the
 * constructor is handed to every logical segment. SetReference iterates Value, so it must run
 * after Parse; it resolves each referencing logical segment against a params section.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;
using System.Globalization;

namespace Mileria.SOLNORIA.Parser.CIP
{
    /// <summary>
    /// Represents an EPATH_Field.
    /// </summary>
    public class EPATHField : TypeField<List<SegmentBase>>
    {
        #region Property

        /// <summary>
        /// Set only when the whole text equals SYMBOL_ANSI; Parse never clears it once it is set.
        /// </summary>
        private bool m_bIsSymbolAnsi;

        /// <summary>
        /// Gets a value indicating whether it is SYMBOL_ANSI.
        /// </summary>
        public bool IsSymbolAnsi
        {
            get
            {
                return m_bIsSymbolAnsi;
            }
        }

        /// <summary>
        /// Gets the type of the data.
        /// </summary>
        /// <remarks>It is available after Parse.</remarks>
        public SegmentBase.DataTypes Type
        {
            get
            {
                return m_eType;
            }
        }

        #endregion

        #region Const Field

        #region Public

        /// <summary>
        /// SYMBOL_ANSI
        /// </summary>
        public static readonly string SYMBOL_ANSI = "SYMBOL_ANSI";

        #endregion

        #endregion

        #region Private Field

        /// <summary>
        /// HALF_WIDTH_SPACE
        /// </summary>
        private readonly string HALF_WIDTH_SPACE = " ";

        /// <summary>
        /// Type of data.
        /// </summary>
        private SegmentBase.DataTypes m_eType = SegmentBase.DataTypes.Packed;

        #endregion

        #region TypeField メンバー

        /// <summary>
        /// Initializes a new instance of the <see cref="EPATHField"/> class.
        /// </summary>
        /// <param name="number">Row number.</param>
        /// <param name="stringValue">Target string.</param>
        /// <param name="type">Type of data.</param>
        internal EPATHField(int number, string stringValue, SegmentBase.DataTypes type)
            : base(number, stringValue)
        {
            // Stored before parsing because CreateSegment passes it to every LogicalSegment it
            // creates.
            m_eType = type;
        }

        /// <summary>
        /// Get value.
        /// </summary>
        /// <returns>Parsing result.</returns>
        internal override ParseState Parse()
        {
            try
            {
                // Value is replaced on every Parse, so a second parse never appends to an old
                // list.
                Value = new List<SegmentBase>();

                // The whole string is compared with SYMBOL_ANSI, ignoring case; on a match Value
                // stays an empty list.
                if (SYMBOL_ANSI.Equals(StringValue, StringComparison.OrdinalIgnoreCase))
                {
                    m_bIsSymbolAnsi = true;
                    return ParseState.Normal;
                }

                // Runs of spaces count as one separator, so '20  04' gives two tokens. A null
                // StringValue throws here and becomes SystemError; an empty one gives no tokens
                // and an empty list.
                string[] epathField = StringValue.Split(new string[] { HALF_WIDTH_SPACE }, StringSplitOptions.RemoveEmptyEntries);
                int targetIndex = 0;

                // The loop ends because every path through CreateSegment sets nextIndex beyond
                // targetIndex, in the worst case to the token count.
                while(targetIndex < epathField.Length)
                {
                    //次回解析時に開始するインデックスの初期設定
                    int nextIndex = 0;
                    SegmentBase parseSegment = CreateSegment(epathField, targetIndex, out nextIndex);

                    // A factory that fails returns null; that segment is skipped and parsing
                    // resumes at nextIndex.
                    if (parseSegment != null)
                    {
                        Value.Add(parseSegment);
                    }
                    targetIndex = nextIndex;
                }
            }
            catch (Exception)
            {
                return ParseState.SystemError;
            }
            return ParseState.Normal;
        }

        /// <summary>
        /// Creates the segment.
        /// </summary>
        /// <param name="epathField">EPATH field.</param>
        /// <param name="targetIndex">Target index.</param>
        /// <param name="nextIndex">Next index.</param>
        /// <returns>Segment.</returns>
        private SegmentBase CreateSegment(string[] epathField, int targetIndex, out int nextIndex)
        {
            // The default consumes all remaining tokens, so any path that does not move nextIndex
            // ends the walk.
            nextIndex = epathField.Length;

            byte segmentByte = 0x00;
            // A segment's first token must be a plain hex byte such as '20'. A non-hex token, or
            // one written with a 0x prefix, turns the rest of the text into one UnknownSegment.
            if (!byte.TryParse(epathField[targetIndex], NumberStyles.HexNumber, CultureInfo.InvariantCulture, out segmentByte))
            {
                return UnknownSegment.CreateInstance(epathField, targetIndex, out nextIndex);
            }

            // セグメントタイプ判別
            byte segmentTypeByte = (byte)(segmentByte & SegmentBase.SEGMENT_TYPE_FILTERBIT);
            SegmentBase retSegment = null;
            // Only the masked type bits choose the class. A masked value of 0x20 builds a
            // LogicalSegment with the field's data type; every other value becomes an
            // UnknownSegment that takes all remaining tokens.
            switch (segmentTypeByte)
            {
                case 0x20:
                    retSegment = LogicalSegment.CreateInstance(Type, segmentByte, epathField, targetIndex, out nextIndex);
                    break;
                default:
                    retSegment = UnknownSegment.CreateInstance(epathField, targetIndex, out nextIndex);
                    break;

            }
            
            return retSegment;
        }
        
        /// <summary>
        /// Sets a reference.
        /// </summary>
        /// <param name="cParamsSection">The parameter.</param>
        /// <returns>Parsing result.</returns>
        internal ParseState SetReference(ParamsSection cParamsSection)
        {
            try
            {
                // A section without a ParamList is a SystemError. A null section is accepted as
                // long as no segment needs a reference.
                if ((cParamsSection != null) &&
                    (cParamsSection.ParamList == null))
                {
                    return ParseState.SystemError;
                }

                // Before Parse, Value is null, so the foreach throws and the catch reports
                // SystemError.
                foreach (SegmentBase cSegmentBase in Value)
                {
                    LogicalSegment logicalSegment = cSegmentBase as LogicalSegment;
                    if (logicalSegment == null)
                    {
                        continue;
                    }

                    // Only referencing logical segments are resolved; NonRef logical segments and
                    // all other segment types are left as they are.
                    if (logicalSegment.Data.RefType != LogicalData.RefParamType.NonRef)
                    {
                        if (cParamsSection == null)
                        {
                            return ParseState.FileParseError;
                        }

                        // Keywords match ignoring case. ParamList is searched first, so a key
                        // found there wins over the same key in ProxyParamList.
                        ParamEntryBase cParamEntry = cParamsSection.ParamList.Find(o => string.Compare(o.Keyword, logicalSegment.Data.RefParamKey, StringComparison.OrdinalIgnoreCase) == 0);

                        if (cParamEntry == null)
                        {
                            cParamEntry = cParamsSection.ProxyParamList.Find(o => string.Compare(o.Keyword, logicalSegment.Data.RefParamKey, StringComparison.OrdinalIgnoreCase) == 0);
                        }

                        if (cParamEntry == null)
                        {
                            // A reference to a missing parameter is a file error. The walk stops
                            // here, and earlier segments stay linked.
                            return ParseState.FileParseError;
                        }

                        // 参照先パラメータのデータタイプがUSINT型,UINT型,UDINT型以外の場合
                        if ((DataTypeCodeConstant.USINTType != cParamEntry.DataType.Value) &&
                            (DataTypeCodeConstant.UINTType != cParamEntry.DataType.Value) &&
                            (DataTypeCodeConstant.UDINTType != cParamEntry.DataType.Value))
                        {
                            // A parameter of any other data type cannot serve as the reference, so
                            // the file is rejected at this segment.
                            return ParseState.FileParseError;
                        }

                        // The link is made only after both the lookup and the data type check have
                        // passed.
                        logicalSegment.Data.ParamEntry = cParamEntry;
                    }
                }
            }
            catch
            {
                return ParseState.SystemError;
            }
            
            return ParseState.Normal;
        }

        #endregion

    }
}
