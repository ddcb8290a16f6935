/*
 * Parses a Size field as empty, a Param or ProxyParam reference, or an unsigned 32-bit number in
 * decimal or hex, then resolves references against the Params section. Parse stores the kind and
 * the number, and SetReference relies on that kind, so it must follow Parse. The caller supplies
 * the list of data-type codes a referenced parameter may have, so the field does not fix a single
 * type.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Globalization;

namespace Mileria.SOLNORIA.Parser.CIP
{
	public class SizeFiled
	: FieldBase
	{
		#region public Enum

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
		/// Size字段,Size Parse和参照
		/// </summary>
		/// <param name="number"></param>
		/// <param name="stringValue"></param>
		internal SizeFiled(int number, string stringValue)
		: base(number, stringValue)
		{
		}

		#endregion

		#region DisposalClass

		///<summary>资源的释放</summary>
		/// <param name="disposing">dispose flag</param>
		protected override void Dispose(bool disposing)
		{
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
		///Size字段值的Parse
		///</summary>
		///<returns> result</returns>
		internal override ParseState Parse()
		{
			try
			{
				#region
				// A null StringValue throws on Trim before the null check below is reached, and
				// the catch reports SystemError.
				string buff = StringValue;
				buff = buff.Trim();

				// An empty original value is accepted as None with no number stored.
				if (string.IsNullOrEmpty(StringValue))
				{
					m_eValueType = ValueType.None;
				}
				else if (buff.StartsWith(ParseConstant.Param, StringComparison.OrdinalIgnoreCase))
				{
					m_eValueType = ValueType.ParamValue;
				}
				else if (buff.StartsWith(ParseConstant.ProxyParam, StringComparison.OrdinalIgnoreCase))
				{
					m_eValueType = ValueType.ProxyParamValue;
				}
				else
				{
					// Unprefixed text must parse as a uint: for example, 256 gives NumberValue
					// 256, and HexPrefix followed by FF gives 255.
					NumberStyles numStyles = NumberStyles.Integer;
					if (buff.StartsWith(HexPrefix, StringComparison.OrdinalIgnoreCase))
					{
						//去除16进制前缀
						buff = buff.Substring(HexPrefix.Length);
						numStyles = NumberStyles.HexNumber;
					}

					uint value = 0;
					// Values above uint.MaxValue or below zero make TryParse fail, and the field
					// becomes a FileParseError.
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
		///Size字段值的参照
		///</summary>
		///<returns> result</returns>
		/// <param name="cParamsSection">Params</param>
		/// <param name="ucSupportDataType"> </param>
		internal ParseState SetReference(ParamsSection cParamsSection, List<Byte> ucSupportDataType)
		{
			try
			{
				#region
				// Empty and numeric sizes need no lookup and return Normal.
				if (ValueType.ParamValue == eValueType
					|| ValueType.ProxyParamValue == eValueType)
				{
					if (null == cParamsSection)
					{
						return ParseState.FileParseError;
					}
					if (null == cParamsSection.ParamList)
					{
						return ParseState.SystemError;
					}

					// Keywords are matched case-insensitively, with ParamList searched first and
					// then ProxyParamList.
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
					// The parameter's data-type code must appear in ucSupportDataType. A null list
					// throws here and becomes SystemError, and an empty list rejects every
					// reference.
					if (!ucSupportDataType.Contains(FindKey.DataType.Value))
					{
						return ParseState.FileParseError;
					}


					// The reference is stored only after both the lookup and the type check pass.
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

		/// <summary>
		/// Kind set by Parse; it stays None until then, so SetReference does nothing.
		/// </summary>
		private ValueType m_eValueType;

		//数值处理
		private uint m_uiNumberValue;

		//Param值的处理
		private ParamEntryBase m_cParamValue;

		private bool m_disposed;

		#endregion
	}
}
