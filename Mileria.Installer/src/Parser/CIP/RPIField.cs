/*
 * Parses an RPI field as either a Param or ProxyParam reference or an unsigned 32-bit number in
 * decimal or hex, then resolves references against the Params section. Parse sets m_eValueType and
 * m_uiNumberValue, and SetReference reads the type to decide whether a lookup is needed, so Parse
 * has to be called first. Unlike the Format field, an empty value is rejected, and a referenced
 * parameter must be of type UDINTType.
 */
using System;
using System.Globalization;

namespace Mileria.SOLNORIA.Parser.CIP
{
	public class RPIField
	: FieldBase
	{
		#region public member var

		/// <summary>
		/// Value Type
		/// </summary>
		public enum ValueType
		{
			None,
			NumberValue,
			ParamValue,
			ProxyParamValue
		}

		#endregion


		#region public Property

		///<summary>Acquires the Type of value</summary>
		public ValueType eValueType
		{
			get
			{
				return m_eValueType;
			}
		}

		///<summary>Acquires the numerical value</summary>
		public uint NumberValue
		{
			get
			{
				return m_uiNumberValue;
			}
		}

		///<summary>Acquires the Param value</summary>
		public ParamEntryBase ParamValue
		{
			get
			{
				return m_cParamValue;
			}
		}
		#endregion


		#region Constructor
		/// <summary>
		/// RPI字段,RPI Parse和参照
		/// </summary>
		/// <param name="number"></param>
		/// <param name="stringValue"></param>
		internal RPIField(int number, string stringValue)
		: base(number, stringValue)
		{
		}

		#endregion

		#region DisposalClass

		///<summary>资源的释放</summary>
		/// <param name="disposing">dispose flag</param>
		protected override void Dispose(bool disposing)
		{
			// The guard makes Dispose idempotent, so base.Dispose is reached once.
			if (m_disposed) return;
			if (disposing)
			{
				m_cParamValue = null;
				m_uiNumberValue = 0;
				m_eValueType = ValueType.None;
			}

			m_disposed = true;
			base.Dispose(disposing);
		}

		#endregion


		#region internal Method

		///<summary>
		///RPI字段值的Parse
		///</summary>
		///<returns> result</returns>
		internal override ParseState Parse()
		{
			try
			{
				#region
				// Null or empty text is rejected before Trim, so it yields SystemError rather than
				// the FileParseError given to malformed numbers.
				if (String.IsNullOrEmpty(StringValue))
				{
					return ParseState.SystemError;
				}
				string buff = StringValue;
				buff = buff.Trim();

				if (buff.StartsWith(ParseConstant.Param, StringComparison.OrdinalIgnoreCase))
				{
					m_eValueType = ValueType.ParamValue;
				}
				else if (buff.StartsWith(ParseConstant.ProxyParam, StringComparison.OrdinalIgnoreCase))
				{
					m_eValueType = ValueType.ProxyParamValue;
				}
				else
				{
					// Anything without a reference prefix must be a number; NumberStyles.Integer
					// allows surrounding whitespace and a leading sign.
					NumberStyles numStyles = NumberStyles.Integer;
					// With the prefix removed, HexPrefix followed by 1F parses as hex to 31;
					// without the prefix, 31 is read as decimal.
					if (buff.StartsWith(HexPrefix, StringComparison.OrdinalIgnoreCase))
					{
						//去除16进制前缀
						buff = buff.Substring(HexPrefix.Length);
						numStyles = NumberStyles.HexNumber;
					}

					uint value = 0;
					// Out-of-range text fails: 4294967296 exceeds uint.MaxValue and -5 is
					// negative, so both give FileParseError and leave NumberValue unchanged.
					if (uint.TryParse(buff, numStyles, CultureInfo.InvariantCulture, out value))
					{
						m_uiNumberValue = value;
						m_eValueType = ValueType.NumberValue;
					}
					else
					{
						return ParseState.FileParseError;
					}
				}
				#endregion
			}
			catch
			{
				return ParseState.SystemError;
			}

			return ParseState.Normal;
		}

		///<summary>
		///RPI字段值的参照
		///</summary>
		///<returns> result</returns>
		/// <param name="cParamsSection">Params</param>
		internal ParseState SetReference(ParamsSection cParamsSection)
		{
			try
			{
				#region
				// When a section is given, a null ParamList is a SystemError even for numeric
				// values, because this check comes before the value-type test.
				if(cParamsSection != null)
				{
					if (null == cParamsSection.ParamList)
					{
						return ParseState.SystemError;
					}
				}
				if (ValueType.ParamValue == eValueType
					|| ValueType.ProxyParamValue == eValueType)
				{
					// A reference with no section to resolve against is a file error, not a system
					// error.
					if (null == cParamsSection)
					{
						return ParseState.FileParseError;
					}

					// ParamList wins over ProxyParamList when both hold the keyword; matching
					// ignores case and a null ProxyParamList ends in SystemError.
					ParamEntryBase FindKey = cParamsSection.ParamList.Find(
						delegate(ParamEntry o)
						{
							return String.Compare(o.Keyword, StringValue, StringComparison.OrdinalIgnoreCase) == 0;
						}
					);
					if (null == FindKey)
					{
						FindKey = cParamsSection.ProxyParamList.Find(
											delegate(ProxyParamEntry o)
											{
												return String.Compare(o.Keyword, StringValue, StringComparison.OrdinalIgnoreCase) == 0;
											}
										);
					}
					if (null == FindKey)
					{
						return ParseState.FileParseError;
					}
					// RPI references must name a UDINTType parameter; a keyword match of any other
					// type fails.
					if (DataTypeCodeConstant.UDINTType != FindKey.DataType.Value)
					{
						return ParseState.FileParseError;
					}

					m_cParamValue = FindKey; 
				}
				#endregion
			}
			catch
			{
				return ParseState.SystemError;
			}

			return ParseState.Normal;
		}
		#endregion
		#region Private member var

		private ValueType m_eValueType;

		//数值处理
		private uint m_uiNumberValue;

		//Param值的处理
		private ParamEntryBase	m_cParamValue ;

		private bool m_disposed;

		#endregion
	}
}
