/*
 * Reads and writes Windows registry values under a subkey for derived classes, reporting each
 * outcome as a SOLNORIAReturnCode value instead of letting exceptions escape. GetValue walks a
 * list of read descriptors: it fetches each named value, checks its registry kind against the
 * expected kind, stores the raw object and then calls SetResutlValue. SetResutlValue casts the
 * object to T and passes it to a caller-supplied callback. The two GetRegistryValue overloads wrap
 * this for a single String or DWord value and capture the result through a closure. SetValue opens
 * or creates the subkey and writes each SOLNORIADataValueForSet with its declared kind.
 */
using System;
using Microsoft.Win32;

namespace Mileria.SOLNORIA.Common
{
	/// <summary>
	/// SOLNORIA C#用データベースクラス
	/// </summary>
	/// @attention このクラス継承してアクセスしてください
	public class SOLNORIADataBase
	{
		/// <summary>
		/// コンストラクタ
		/// </summary>
		protected SOLNORIADataBase()
		{
		}

		/// <summary>
		/// レジストリのサブキーに登録されているキーを取得する
		/// </summary>
		/// <param name="cKey">対象レジストリキー</param>
		/// <param name="strSubKey">サブキー</param>
		/// <param name="cValueList">取得する情報</param>
		/// @return 処理結果
		protected static uint GetValue(RegistryKey cKey, string strSubKey, ref SOLNORIADataValueForGetBase[] cValueList)
		{
			// Holds the code returned by each item's SetResutlValue, but only SUCCESS ever reaches
			// the final return.
			uint uiRet = SOLNORIAReturnCode.SUCCESS;
			try
			{
				// An empty list passes this check and yields SUCCESS, provided the subkey exists.
				if (null == cKey ||
					null == strSubKey ||
					null == cValueList)
				{
					return SOLNORIAReturnCode.INVALID_ARGS;
				}

				// Opened read-only (false); the using block disposes the handle on every early
				// return as well.
				using (RegistryKey pSubKey = cKey.OpenSubKey(strSubKey, false))
				{
					// OpenSubKey returns null when the subkey does not exist.
					if (null == pSubKey)
					{
						return SOLNORIAReturnCode.REGISTRY_IS_NOT_EXIST;
					}

					// Items are handled in order and the first failure returns at once, so
					// callbacks for earlier items have already run and the caller may hold partial
					// results.
					foreach (SOLNORIADataValueForGetBase cValue in cValueList)
					{
						// With the default null, a missing name comes back as null; eOptions such
						// as DoNotExpandEnvironmentNames keep %NAME% text unexpanded in
						// ExpandString values.
						object objValue = pSubKey.GetValue(cValue.strName, null, cValue.eOptions);
						if (null == objValue)
						{
							return SOLNORIAReturnCode.REGISTRY_IS_NOT_EXIST;
						}

						// A value that exists with the wrong kind, for example a String where
						// DWord is expected, gives SYSTEM_ERROR rather than REGISTRY_IS_NOT_EXIST.
						if (pSubKey.GetValueKind(cValue.strName) != cValue.eDatatype)
						{
							return SOLNORIAReturnCode.SYSTEM_ERROR;
						}
						else
						{
							// Must be stored before SetResutlValue, which reads objValue.
							cValue.objValue = objValue;
							uiRet = cValue.SetResutlValue();
							if (SOLNORIAReturnCode.SUCCESS != uiRet)
							{
								return SOLNORIAReturnCode.SYSTEM_ERROR;
							}
						}
					}
				}
			}
			catch
			{
				// Registry exceptions such as denied access are turned into SYSTEM_ERROR.
				return SOLNORIAReturnCode.SYSTEM_ERROR;
			}

			return SOLNORIAReturnCode.SUCCESS;
		}

		/// <summary>
		/// レジストリに登録する
		/// </summary>
		/// <param name="cKey">対象レジストリキー</param>
		/// <param name="strSubKey">サブキー</param>
		/// <param name="cValueList">設定する情報</param>
		/// @return 処理結果
		protected static uint SetValue(RegistryKey cKey, string strSubKey, SOLNORIADataValueForSet[] cValueList)
		{
			try
			{
				if (null == cKey ||
					null == strSubKey ||
					null == cValueList)
				{
					return SOLNORIAReturnCode.INVALID_ARGS;
				}

				// CreateSubKey opens the subkey if it exists or creates it, and returns it
				// writable.
				using (RegistryKey cSubKey = cKey.CreateSubKey(strSubKey))
				{
					if (null == cSubKey)
					{
						return SOLNORIAReturnCode.SYSTEM_ERROR;
					}

					// Writes go in order, so if one item throws, the items before it stay written.
					foreach (SOLNORIADataValueForSet cValue in cValueList)
					{
						//objValueが型不一致の場合、Exception
						cSubKey.SetValue(cValue.strName, cValue.objValue, cValue.eDatatype);
					}
				}
			}
			catch
			{
				return SOLNORIAReturnCode.SYSTEM_ERROR;
			}

			return SOLNORIAReturnCode.SUCCESS;
		}

		/// <summary>
		/// 指定したサブキー内の指定した名前の値を取得する
		/// </summary>
		/// <param name="cKey">対象レジストリキー</param>
		/// <param name="szSubKey">サブキー</param>
		/// <param name="szKeyName">取得する名前（キー名）</param>
		/// <param name="szKeyValue">取得した値</param>
		/// @return 処理結果
		protected static uint GetRegistryValue(RegistryKey cKey, string szSubKey, string szKeyName, out string szKeyValue)
		{
			// Set first so that every failure path leaves the out value null.
			szKeyValue = null;
			uint uiRet = SOLNORIAReturnCode.SUCCESS;
			string strResult = string.Empty;

			try
			{
				// A one-item list whose callback copies the string into strResult; it runs only
				// when the value exists and is of String kind.
				SOLNORIADataValueForGetBase[] cValueList =
				{
					new SOLNORIADataValueForGet<string>(szKeyName, RegistryValueKind.String, delegate(string strValue) { strResult = strValue; } )
				};
				uiRet = GetValue(cKey, szSubKey, ref cValueList);
				if (SOLNORIAReturnCode.SUCCESS != uiRet)
				{
					// INVALID_ARGS is folded into SYSTEM_ERROR, but REGISTRY_IS_NOT_EXIST passes
					// through so callers can tell a missing value from a failure.
					if (SOLNORIAReturnCode.INVALID_ARGS == uiRet)
					{
						uiRet = SOLNORIAReturnCode.SYSTEM_ERROR;
					}
					return uiRet;
				}

				szKeyValue = strResult;
			}
			catch
			{
				return SOLNORIAReturnCode.SYSTEM_ERROR;
			}

			return SOLNORIAReturnCode.SUCCESS;
		}

		/// <summary>
		///  指定したサブキー内の指定した名前の値を取得する
		/// </summary>
		/// <param name="cKey">対象レジストリキー</param>
		/// <param name="szSubKey">サブキー</param>
		/// <param name="szKeyName">取得する名前（キー名）</param>
		/// <param name="uiKeyValue">取得した値</param>
		/// @return 処理結果
		protected static uint GetRegistryValue(RegistryKey cKey, string szSubKey, string szKeyName, out uint uiKeyValue)
		{
			uiKeyValue = 0;
			uint uiRet = SOLNORIAReturnCode.SUCCESS;
			uint uiResult = 0;

			try
			{
				// The registry returns DWord values as a boxed int, hence T = int; in the default
				// unchecked context the cast keeps the bits, so -1 becomes 4294967295.
				SOLNORIADataValueForGetBase[] cValueList =
				{
					new SOLNORIADataValueForGet<int>(szKeyName, RegistryValueKind.DWord, delegate(int iValue) { uiResult = (uint)iValue; } )
				};
				uiRet = GetValue(cKey, szSubKey, ref cValueList);
				if (SOLNORIAReturnCode.SUCCESS != uiRet)
				{
					if (SOLNORIAReturnCode.INVALID_ARGS == uiRet)
					{
						uiRet = SOLNORIAReturnCode.SYSTEM_ERROR;
					}
					return uiRet;
				}

				uiKeyValue = uiResult;
			}
			catch
			{
				return SOLNORIAReturnCode.SYSTEM_ERROR;
			}

			return SOLNORIAReturnCode.SUCCESS;
		}

		/// <summary>
		/// 情報を保持するデータ項目クラス
		/// </summary>
		protected class SOLNORIADataValue
		{
			/// <summary>
			/// 保持する名前
			/// </summary>
			private string m_strName = null;
			/// <summary>
			/// 保持する名前
			/// </summary>
			public string strName { get { return m_strName; } }

			/// <summary>
			/// 保持するタイプ
			/// </summary>
			private RegistryValueKind m_eDatatype = RegistryValueKind.Unknown;
			/// <summary>
			/// 保持するタイプ
			/// </summary>
			public RegistryValueKind eDatatype { get { return m_eDatatype; } }

			/// <summary>
			/// 保持する値
			/// </summary>
			private object m_objValue = null;
			/// <summary>
			/// 保持する値
			/// </summary>
			public object objValue
			{
				get { return m_objValue; }
				set { m_objValue = value; }
			}

			/// <summary>
			/// コンストラクタ
			/// </summary>
			/// <param name="in_strName">名前</param>
			/// <param name="in_eDatatype">タイプ</param>
			/// <param name="in_objValue">値</param>
			protected SOLNORIADataValue(string in_strName, RegistryValueKind in_eDatatype, object in_objValue = null)
			{
				m_strName = in_strName;
				m_eDatatype = in_eDatatype;
				m_objValue = in_objValue;
			}
		}

		/// <summary>
		/// 情報を保持するデータ項目クラス
		/// </summary>
		protected abstract class SOLNORIADataValueForGetBase : SOLNORIADataValue
		{
			/// <summary>
			/// レジストリを取得時のオプション
			/// </summary>
			private RegistryValueOptions m_eOptions;

			/// <summary>
			/// Converts objValue to the target type and delivers it; returns a SOLNORIAReturnCode
			/// value.
			/// </summary>
			public abstract uint SetResutlValue();

			/// <summary>
			/// レジストリを取得時のオプション
			/// </summary>
			/// （今はDoNotExpandEnvironmentNamesのみ）
			public RegistryValueOptions eOptions { get { return m_eOptions; } }

			/// <summary>
			/// コンストラクタ
			/// </summary>
			/// <param name="in_strName">名前</param>
			/// <param name="in_eDatatype">タイプ</param>
			/// <param name="in_eOptions">取得時のオプション</param>
			protected SOLNORIADataValueForGetBase(string in_strName, RegistryValueKind in_eDatatype, RegistryValueOptions in_eOptions)
				: base(in_strName, in_eDatatype)
			{
				m_eOptions = in_eOptions;
			}
		}

		/// <summary>
		/// 情報を保持するデータ項目クラス
		/// </summary>
		protected class SOLNORIADataValueForGet<T> : SOLNORIADataValueForGetBase
		{
			public delegate void SetResultValueType(T result);
			/// <summary>値セッター関数</summary>
			private SetResultValueType m_setResultValueFunc = null;

			/// <summary>
			/// コンストラク
			/// </summary>
			public SOLNORIADataValueForGet(string in_strName, RegistryValueKind in_eDatatype, SetResultValueType setResultValueFunc, RegistryValueOptions in_eOptions = RegistryValueOptions.None)
				: base(in_strName, in_eDatatype, in_eOptions)
			{
				m_setResultValueFunc = setResultValueFunc;
			}

			public override uint SetResutlValue()
			{
				try
				{
					// Unboxing needs the exact boxed type, so a mismatch throws
					// InvalidCastException, which is caught below as SYSTEM_ERROR; the cast runs
					// before the null-callback check.
					T retValue = (T)objValue;
					if (m_setResultValueFunc == null)
					{
						return SOLNORIAReturnCode.SYSTEM_ERROR;
					}
					m_setResultValueFunc(retValue);
				}
				catch
				{
					return SOLNORIAReturnCode.SYSTEM_ERROR;
				}

				return SOLNORIAReturnCode.SUCCESS;
			}
		}

		/// <summary>
		/// 情報を保持するデータ項目クラス
		/// </summary>
		protected class SOLNORIADataValueForSet : SOLNORIADataValue
		{
			/// <summary>
			/// コンストラクです
			/// </summary>
			public SOLNORIADataValueForSet(string in_strName, RegistryValueKind in_eDatatype, object in_objValue)
				: base(in_strName, in_eDatatype, in_objValue)
			{
			}
		}
    }
}
