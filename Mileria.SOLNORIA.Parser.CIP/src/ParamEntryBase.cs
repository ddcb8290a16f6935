/*
 * Turns the positional raw values of a parameter entry into typed field objects and exposes them
 * as named properties. CreateField picks each field's type from its 1-based position through the
 * static m_creates table, and positions outside 1 to 21 fall back to the base class. Parse runs
 * only after base.Parse succeeds and the required positions pass CheckRequiredField. It copies
 * positions 1 to 12 into named fields, checks the minimum, maximum and default values against the
 * data type, then takes the scaling and link positions 13 to 21 only as far as the field list
 * reaches. Dispose clears every named reference once before handing on to the base.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;
using System.Linq;

namespace Mileria.SOLNORIA.Parser.CIP
{
    public class ParamEntryBase : MultiFieldsEntry
    {
        #region 棄却Warningに対する対応

        /// <summary>
        /// Each value is the field's 1-based position in the entry, so its index in m_fieldList is
        /// the value minus one; m_creates and Parse both rely on this numbering.
        /// </summary>
        public enum ParamEntryFieldNumber
        {
            Reserved = 1,
            LinkPathSize = 2,
            LinkPath = 3,
            Descriptor = 4,
            DataType = 5,
            DataSize = 6,
            ParameterName = 7,
            UnitsString = 8,
            HelpString = 9,
            MinimumValue = 10,
            MaximumValue = 11,
            DefaultValue = 12,
            ScalingMultiplier = 13,
            ScalingDivider = 14,
            ScalingBase = 15,
            ScalingOffset = 16,
            MultiplierLink = 17,
            DivisorLink = 18,
            BaseLink = 19,
            OffsetLink = 20,
            DecimalPrecision = 21,
        }

        #endregion

        #region プロパティ

        /// <summary>
        /// Each field property returns what Parse assigned, or null if that position was empty or
        /// absent, or if the entry is unparsed or disposed.
        /// </summary>
        public USINTField Reserved
        {
            get { return m_reserved; }
        }

        public USINTField LinkPathSize
        {
            get { return m_linkPathSize; }
        }

        public EPATHField LinkPath
        {
            get { return m_linkPath; }
        }

        public WORDField Descriptor
        {
            get { return m_descriptor; }
        }

        public DataTypeField DataType
        {
            get { return m_dataType; }
        }

        public USINTField DataSize
        {
            get { return m_dataSize; }
        }

        public STRINGField ParameterName
        {
            get { return m_parameterName; }
        }

        public STRINGField UnitsString
        {
            get { return m_unitsString; }
        }

        public STRINGField HelpString
        {
            get { return m_helpString; }
        }

        public VariantValueField MinimumValue
        {
            get { return m_minimumValue; }
        }

        public VariantValueField MaximumValue
        {
            get { return m_maximumValue; }
        }

        public VariantValueField DefaultValue
        {
            get { return m_defaultValue; }
        }

        public UINTField ScalingMultiplier
        {
            get { return m_scalingMultiplier; }
        }

        public UINTField ScalingDivider
        {
            get { return m_scalingDivider; }
        }

        public UINTField ScalingBase
        {
            get { return m_scalingBase; }
        }

        public DINTField ScalingOffset
        {
            get { return m_scalingOffset; }
        }

        public UINTField MultiplierLink
        {
            get { return m_multiplierLink; }
        }

        public UINTField DivisorLink
        {
            get { return m_divisorLink; }
        }

        public UINTField BaseLink
        {
            get { return m_baseLink; }
        }

        public UINTField OffsetLink
        {
            get { return m_offsetLink; }
        }

        public USINTField DecimalPrecision
        {
            get { return m_decimalPrecision; }
        }

        public STRINGField InternationalParameterName
        {
            get { return m_internationalParameterName; }
        }

        public STRINGField InternationalEngineeringUnits
        {
            get { return m_internationalEngineeringUnits; }
        }

        public STRINGField InternationalHelpString
        {
            get { return m_internationalHelpString; }
        }

        /// <summary>
        /// This is the only settable property, and it can be set only from inside this assembly;
        /// Parse never assigns it, so it stays null until other code links an enum entry.
        /// </summary>
        public EnumEntryBase EnumEntryRef
        {
            get { return m_EnumEntryRef; }
            internal set { m_EnumEntryRef = value; }
        }

        #endregion

        #region 生成と破棄

        protected ParamEntryBase(string keyword, List<string> stringValueList, int number) : base(keyword, stringValueList, number)
        {
        }

        #endregion

        #region 破棄

        /// <summary>
        /// The attribute silences the analyzer's complexity warning for this long run of
        /// assignments and has no run-time effect.
        /// </summary>
        [SuppressMessage("Microsoft.Maintainability", "CA1502:AvoidExcessiveComplexity")]
        protected override void Dispose(bool disposing)
        {
            // m_disposed belongs to this level only, so a repeated call skips both the clearing
            // and the base call, while each subclass keeps its own flag.
            if (m_disposed)
            {
                return;
            }

            if (disposing)
            {
                m_reserved = null;
                m_linkPathSize = null;
                m_linkPath = null;
                m_descriptor = null;
                m_dataType = null;
                m_dataSize = null;
                m_parameterName = null;
                m_unitsString = null;
                m_helpString = null;
                m_minimumValue = null;
                m_maximumValue = null;
                m_defaultValue = null;
                m_scalingMultiplier = null;
                m_scalingDivider = null;
                m_scalingBase = null;
                m_scalingOffset = null;
                m_multiplierLink = null;
                m_divisorLink = null;
                m_baseLink = null;
                m_offsetLink = null;
                m_decimalPrecision = null;
                m_internationalParameterName = null;
                m_internationalEngineeringUnits = null;
                m_internationalHelpString = null;
            }

            m_disposed = true;

            base.Dispose(disposing);
        }
        
        #endregion
        
        #region 解析
        
        internal override ParseState Parse()
        {
            // Nothing below runs unless the base parse returns Normal, and any other state from it
            // is passed through unchanged.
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
                    (int)ParamEntryFieldNumber.Descriptor,
                    (int)ParamEntryFieldNumber.DataType,
                    (int)ParamEntryFieldNumber.ParameterName,
                    (int)ParamEntryFieldNumber.UnitsString,
                    (int)ParamEntryFieldNumber.HelpString,
                    (int)ParamEntryFieldNumber.DefaultValue,
                };

                // Only these six positions are passed as required; positions 1 to 3, 6, 10 and 11
                // are left out of the check.
                state = CheckRequiredField(requiredIndexList);
                if (state != ParseState.Normal)
                {
                    return state;
                }

	            // Positions 1 to 12 are read by direct index, up to index 11. If the list were
	            // shorter than 12, the read would throw and the catch would return SystemError. A
	            // null element casts to null, while an object of another type makes the cast
	            // throw.
	            m_reserved = (USINTField)m_fieldList[(int)ParamEntryFieldNumber.Reserved - 1];
	            m_linkPathSize = (USINTField)m_fieldList[(int)ParamEntryFieldNumber.LinkPathSize - 1];
	            // The LinkPath position is built as PackedEPATHField in m_creates and is read back
	            // here through the EPATHField type.
	            m_linkPath = (EPATHField)m_fieldList[(int)ParamEntryFieldNumber.LinkPath - 1];
	            m_descriptor = (WORDField)m_fieldList[(int)ParamEntryFieldNumber.Descriptor - 1];
	            m_dataType = (DataTypeField)m_fieldList[(int)ParamEntryFieldNumber.DataType - 1];
	            m_dataSize = (USINTField)m_fieldList[(int)ParamEntryFieldNumber.DataSize - 1];
	            m_parameterName = (STRINGField)m_fieldList[(int)ParamEntryFieldNumber.ParameterName - 1];
	            m_unitsString = (STRINGField)m_fieldList[(int)ParamEntryFieldNumber.UnitsString - 1];
	            m_helpString = (STRINGField)m_fieldList[(int)ParamEntryFieldNumber.HelpString - 1];
	            m_minimumValue = (VariantValueField)m_fieldList[(int)ParamEntryFieldNumber.MinimumValue - 1];
	            m_maximumValue = (VariantValueField)m_fieldList[(int)ParamEntryFieldNumber.MaximumValue - 1];
	            m_defaultValue = (VariantValueField)m_fieldList[(int)ParamEntryFieldNumber.DefaultValue - 1];

                // Minimum and maximum are optional, so each is checked only when present and only
                // when IsSupport says the data type can be checked; an unsupported type skips the
                // check rather than failing it. A value that fails IsValid ends the parse with
                // FileParseError before any scaling field is read.
                if (m_minimumValue != null && m_minimumValue.IsSupport(m_dataType.Value))
                {
                    if (m_minimumValue.IsValid(m_dataType.Value) == false)
                    {
                        return ParseState.FileParseError;
                    }
                }

                if (m_maximumValue != null && m_maximumValue.IsSupport(m_dataType.Value))
                {
                    if (m_maximumValue.IsValid(m_dataType.Value) == false)
                    {
                        return ParseState.FileParseError;
                    }
                }

                // The default value and data type are dereferenced without null checks, relying on
                // both being in the required list; a null here would throw and come back as
                // SystemError.
                if (m_defaultValue.IsSupport(m_dataType.Value))
                {
                    if (m_defaultValue.IsValid(m_dataType.Value) == false)
                    {
                        return ParseState.FileParseError;
                    }
                }
	            
                // 分数要素が無ければ終了
	            if (m_fieldList.Count < (int)ParamEntryFieldNumber.ScalingMultiplier)
	            {
	                return ParseState.Normal;
	            }

	            m_scalingMultiplier = (UINTField)m_fieldList[(int)ParamEntryFieldNumber.ScalingMultiplier - 1];

                if (m_fieldList.Count < (int)ParamEntryFieldNumber.ScalingDivider)
                {
                    return ParseState.Normal;
                }

                m_scalingDivider = (UINTField)m_fieldList[(int)ParamEntryFieldNumber.ScalingDivider - 1];

                if (m_fieldList.Count < (int)ParamEntryFieldNumber.ScalingBase)
                {
                    return ParseState.Normal;
                }

                m_scalingBase = (UINTField)m_fieldList[(int)ParamEntryFieldNumber.ScalingBase - 1];

                if (m_fieldList.Count < (int)ParamEntryFieldNumber.ScalingOffset)
                {
                    return ParseState.Normal;
                }

                m_scalingOffset = (DINTField)m_fieldList[(int)ParamEntryFieldNumber.ScalingOffset - 1];

                if (m_fieldList.Count < (int)ParamEntryFieldNumber.MultiplierLink)
                {
                    return ParseState.Normal;
                }

                m_multiplierLink = (UINTField)m_fieldList[(int)ParamEntryFieldNumber.MultiplierLink - 1];

                // リンク要素を最後まで登録
                if (m_fieldList.Count < (int)ParamEntryFieldNumber.DivisorLink)
                {
                    return ParseState.Normal;
                }

                m_divisorLink = (UINTField)m_fieldList[(int)ParamEntryFieldNumber.DivisorLink - 1];

                if (m_fieldList.Count < (int)ParamEntryFieldNumber.BaseLink)
                {
                    return ParseState.Normal;
                }

                m_baseLink = (UINTField)m_fieldList[(int)ParamEntryFieldNumber.BaseLink - 1];

                if (m_fieldList.Count < (int)ParamEntryFieldNumber.OffsetLink)
                {
                    return ParseState.Normal;
                }

                m_offsetLink = (UINTField)m_fieldList[(int)ParamEntryFieldNumber.OffsetLink - 1];

                if (m_fieldList.Count < (int)ParamEntryFieldNumber.DecimalPrecision)
                {
                    return ParseState.Normal;
                }

                // Position 21 is the last one read; any further fields stay in m_fieldList but get
                // no property.
                m_decimalPrecision = (USINTField)m_fieldList[(int)ParamEntryFieldNumber.DecimalPrecision - 1];
            }
            catch (Exception)
            {
                // Any exception in the steps above, such as a failed cast or index, becomes
                // SystemError, and the named fields assigned before it keep their values.
                return ParseState.SystemError;
            }

            return ParseState.Normal;
        }

	    /// <summary>
	    /// Builds one field from its 1-based position and raw text. An empty or null value yields a
	    /// null field with Normal, so optional positions simply stay empty. Positions in m_creates
	    /// get their fixed type. Any other position, such as 22 or 0, goes to the base CreateField:
	    /// a non-Normal state comes back with the field cleared, and a Normal one reaches the final
	    /// return with the field the base set.
	    /// </summary>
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
				else if (m_creates.TryGetValue(number, out var funcCreate))
				{
					field = funcCreate(number, fieldValue);
					return ParseState.Normal;
				}
				else
				{
				    var state = base.CreateField(number, fieldValue, out field);
				    if (state != ParseState.Normal)
				    {
				        field = null;
				        return state;
				    }
				}
			}
			catch ( Exception )
			{
				field = null;
				// A throwing field constructor turns into SystemError with no field.
				return ParseState.SystemError;
			}

			return ParseState.Normal;
	    }
        
        #endregion

        #region フィールド

        private USINTField m_reserved;
        private USINTField m_linkPathSize;
        private EPATHField m_linkPath;
        private WORDField m_descriptor;
        private DataTypeField m_dataType;
        private USINTField m_dataSize;
        private STRINGField m_parameterName;
        private STRINGField m_unitsString;
        private STRINGField m_helpString;
        private VariantValueField m_minimumValue;
        private VariantValueField m_maximumValue;
        private VariantValueField m_defaultValue;
        private UINTField m_scalingMultiplier;
        private UINTField m_scalingDivider;
        private UINTField m_scalingBase;
        private DINTField m_scalingOffset;
        private UINTField m_multiplierLink;
        private UINTField m_divisorLink;
        private UINTField m_baseLink;
        private UINTField m_offsetLink;
        private USINTField m_decimalPrecision;
        private STRINGField m_internationalParameterName;
        private STRINGField m_internationalEngineeringUnits;
        private STRINGField m_internationalHelpString;
        private EnumEntryBase m_EnumEntryRef;
        /// <summary>
        /// Built once by the static constructor and shared by every instance of this class and its
        /// subclasses; CreateField only reads it.
        /// </summary>
        private static Dictionary<int, Func<int, string, FieldBase>> m_creates;
        private bool m_disposed;
        
        [SuppressMessage("Microsoft.Maintainability", "CA1502:AvoidExcessiveComplexity")]
        static ParamEntryBase()
		{
			// Covers every position from 1 to 21 with one factory each, matching
			// ParamEntryFieldNumber. Changing a field's type here also needs the matching cast in
			// Parse; otherwise that cast throws and Parse returns SystemError.
			m_creates = new Dictionary<int, Func<int, string, FieldBase>>()
			{
		        { (int)ParamEntryFieldNumber.Reserved, (num, val) => new USINTField(num, val) },
		        { (int)ParamEntryFieldNumber.LinkPathSize, (num, val) => new USINTField(num, val) },
		        { (int)ParamEntryFieldNumber.LinkPath, (num, val) => new PackedEPATHField(num, val) },
		        { (int)ParamEntryFieldNumber.Descriptor, (num, val) => new WORDField(num, val) },
		        { (int)ParamEntryFieldNumber.DataType, (num, val) => new DataTypeField(num, val) },
		        { (int)ParamEntryFieldNumber.DataSize, (num, val) => new USINTField(num, val) },
		        { (int)ParamEntryFieldNumber.ParameterName , (num , val) => new STRINGField(num, val) },
		        { (int)ParamEntryFieldNumber.UnitsString , (num , val) => new STRINGField(num, val) },
		        { (int)ParamEntryFieldNumber.HelpString , (num , val) => new STRINGField(num, val) },
		        { (int)ParamEntryFieldNumber.MinimumValue, (num, val) => new VariantValueField(num, val) },
		        { (int)ParamEntryFieldNumber.MaximumValue, (num, val) => new VariantValueField(num, val) },
		        { (int)ParamEntryFieldNumber.DefaultValue, (num, val) => new VariantValueField(num, val) },
		        { (int)ParamEntryFieldNumber.ScalingMultiplier, (num, val) => new UINTField(num, val) },
		        { (int)ParamEntryFieldNumber.ScalingDivider, (num, val) => new UINTField(num, val) },
		        { (int)ParamEntryFieldNumber.ScalingBase, (num, val) => new UINTField(num, val) },
		        { (int)ParamEntryFieldNumber.ScalingOffset, (num, val) => new DINTField(num, val) },
		        { (int)ParamEntryFieldNumber.MultiplierLink, (num, val) => new UINTField(num, val) },
		        { (int)ParamEntryFieldNumber.DivisorLink, (num, val) => new UINTField(num, val) },
		        { (int)ParamEntryFieldNumber.BaseLink, (num, val) => new UINTField(num, val) },
		        { (int)ParamEntryFieldNumber.OffsetLink, (num, val) => new UINTField(num, val) },
		        { (int)ParamEntryFieldNumber.DecimalPrecision, (num, val) => new USINTField(num, val) },
			};
		}
        
        #endregion

    }
}
