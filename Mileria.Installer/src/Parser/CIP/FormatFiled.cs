/*
 * Classifies a Format field's text by its leading keyword prefix, then resolves it to a matching
 * entry from the Params or Assembly section. Parse must run first: it sets m_eValueType, which
 * each SetReference overload reads to decide whether to look anything up, so before Parse the type
 * is None and both lookups do nothing. The Params overload fills ParamValue only for Param and
 * ProxyParam values, and the Assembly overload fills AssemValue only for Assem values. Every
 * outcome is reported as a ParseState, with caught exceptions mapped to SystemError.
 */
using System;

namespace Mileria.SOLNORIA.Parser.CIP
{
	public class FormatFiled
	: FieldBase
	{
		#region public Enum

		/// <summary>
		/// Value kind chosen by Parse from the text's prefix; None is the default until Parse runs
		/// and is also what an empty value produces.
		/// </summary>
		public enum ValueType
		{
			None,
			ParamValue,
			ProxyParamValue,
			AssemValue,
			ProxyAssemValue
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

		public ParamEntryBase ParamValue
		{
			get
			{
				return m_cParamValue; 
			}
		}

		public AssemEntryBase AssemValue
		{
			get
			{
				return m_cAssemValue;
			}
		}

		#endregion


		#region Constructor
		/// <summary>
		/// Format字段,Format Parse和参照
		/// </summary>
		/// <param name="number"></param>
		/// <param name="stringValue"></param>
		internal FormatFiled(int number, string stringValue)
		: base(number, stringValue)
		{
		}

		#endregion

		#region DisposalClass

		///<summary>资源的释放</summary>
		/// <param name="disposing">dispose flag</param>
		protected override void Dispose(bool disposing)
		{
			// Repeated calls return here, so the references are cleared and base.Dispose runs only
			// once.
			if (m_disposed) return;
			// References are dropped only on an explicit dispose; the finalizer path just marks
			// the object disposed.
			if (disposing)
			{
				m_cParamValue = null;
				m_cAssemValue = null;
				m_eValueType = ValueType.None;
			}

			m_disposed = true;
			base.Dispose(disposing);
		}
		#endregion


		#region internal Method

		///<summary>
		///Format字段值的Parse
		///</summary>
		///<returns> result</returns>
		internal override ParseState Parse()
		{
			try
			{
				#region
				// A null StringValue makes Trim throw, which the catch below turns into
				// SystemError.
				string buff = StringValue;
				buff = buff.Trim();

				// The prefixes are tried in this order and the first match wins; the rest of the
				// text is not validated here.
				if (buff.StartsWith(ParseConstant.Param, StringComparison.OrdinalIgnoreCase))
				{
					m_eValueType = ValueType.ParamValue;
				}
				else if (buff.StartsWith(ParseConstant.ProxyParam, StringComparison.OrdinalIgnoreCase))
				{
					m_eValueType = ValueType.ProxyParamValue;
				}
				else if (buff.StartsWith(ParseConstant.Assem, StringComparison.OrdinalIgnoreCase)
						|| buff.StartsWith(ParseConstant.AssemExa, StringComparison.OrdinalIgnoreCase))
				{
					m_eValueType = ValueType.AssemValue;
				}
				else if (buff.StartsWith(ParseConstant.ProxyAssem, StringComparison.OrdinalIgnoreCase)
						 || buff.StartsWith(ParseConstant.ProxiedAssem, StringComparison.OrdinalIgnoreCase))
				{
					m_eValueType = ValueType.ProxyAssemValue;
				}
				else if (string.IsNullOrEmpty(buff))
				{
					m_eValueType = ValueType.None;
				}
				else
				{
					return ParseState.FileParseError;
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
		///Format字段值的参照
		///</summary>
		///<returns> result</returns>
		/// <param name="cParamsSection">Params</param>
		internal ParseState SetReference(ParamsSection cParamsSection)
		{
			try
			{
				#region
				// Other value kinds need no Params lookup and fall through to Normal.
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

					// The keyword is compared with the whole StringValue, ignoring case, and
					// ParamList is searched before ProxyParamList, so a keyword present in both
					// resolves to the ParamList entry.
					ParamEntryBase FindKey = cParamsSection.ParamList.Find(
							delegate(ParamEntry o)
							{
								return String.Compare(o.Keyword, StringValue, StringComparison.OrdinalIgnoreCase) == 0;
							}
						);
					if (null == FindKey)
					{
						// A null ProxyParamList throws here and is reported as SystemError.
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
					// A Format reference must point at a parameter whose data type is UINTType;
					// any other type fails the field even though the keyword matched.
					if (DataTypeCodeConstant.UINTType != FindKey.DataType.Value)
					{
						return ParseState.FileParseError;
					}

					// ParamValue is set only after both the lookup and the type check pass, so on
					// any failure it keeps its earlier value.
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

		///<summary>
		///Format字段值的参照
		///</summary>
		///<returns> result</returns>
		/// <param name="cAssemblySection">Assembly序列化对象</param>
		internal ParseState SetReference(AssemblySection cAssemblySection)
		{
			try
			{
				#region
				// Only AssemValue is resolved here; ProxyAssemValue and the other kinds return
				// Normal without setting AssemValue.
				if (ValueType.AssemValue == eValueType)
				{
					if (null == cAssemblySection)
					{
						return ParseState.FileParseError;
					}
					if (null == cAssemblySection.AssemList)
					{
						return ParseState.SystemError;
					}

					// Same lookup order as the Params overload: AssemList first, then
					// AssemExaList, both matched case-insensitively on Keyword, with no data-type
					// check for assembly entries.
					AssemEntryBase FindKey = cAssemblySection.AssemList.Find(
						delegate(AssemEntry o)
						{
							return String.Compare(o.Keyword, StringValue, StringComparison.OrdinalIgnoreCase) == 0;
						}
					);
					if (null == FindKey)
					{
						FindKey = cAssemblySection.AssemExaList.Find(
											delegate(AssemExaEntry o)
											{
												return String.Compare(o.Keyword, StringValue, StringComparison.OrdinalIgnoreCase) == 0;
											}
										);
					}
					if (null == FindKey)
					{
						return ParseState.FileParseError;
					}


					m_cAssemValue = FindKey;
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

		//Param值的处理
		private ParamEntryBase m_cParamValue;

		private AssemEntryBase m_cAssemValue;

		private bool m_disposed;

		#endregion
	}
}
