/*
 * Provides four variable-length list parameters, for signed integers, unsigned integers, booleans
 * and strings, tagged as intermediate types 40 to 43. Each one uses the same access pattern:
 * AddData appends, GetListSize reports the count, and GetAtData and SetAtData take 1-based
 * indexes. These return 0 on success, and 7 when the index is 0 or past the count, without
 * touching the output or the list. The two numeric lists also offer SetDefault, which rebuilds the
 * list as a run of one repeated value.
 */
using System;

using System.Collections.Generic;
using System.Runtime.InteropServices;
using Mileria.GXW3.Utility.Native.Parameter;

namespace Mileria.GXW3.Utility.Managed.Parameter
{
	/// <summary>
	/// 符号付数値の可変長リストクラス
	/// </summary>
	public class CGCParam_IntermediateParam_IntegerListFXV : CGCParam_IntermediateParam , IGCParam_IntermediateParam_IntegerListFXV
	{
		/// <summary>
		/// 符号付整数
		/// </summary>
		private List<Int32> m_IntegerList;

		/// <summary>
		/// コンストラクタ（CGCParam_IntermediateParam_IntegerListFXV）
		/// </summary>
		public CGCParam_IntermediateParam_IntegerListFXV()
		{
			// 値の初期化
			SetIntermediateType(40u);
			// The list starts empty, so every indexed access returns 7 until data is added or
			// SetDefault is called.
			m_IntegerList = new List<int>();
		}

		#region IGCParam_IntermediateParam_IntegerListFXV メンバ
		/// <summary>
		/// リストにデータを追加する。
		/// </summary>
		/// <param name="dwInteger">追加データ</param>
		public virtual uint AddData(Int32 dwInteger)
		{
			m_IntegerList.Add(dwInteger);

			return 0;
		}

		/// <summary>
		/// リストのデフォルトデータを設定する。<para/>
		/// すでにデータが存在する場合は、現在設定されているデータをクリアする。<para/>
		/// </summary>
		/// <param name="dwSize">リストサイズ</param>
		/// <param name="dwInteger">追加データ</param>
		public virtual uint SetDefault(uint dwSize, Int32 dwInteger)
		{
			// Clearing first makes the call replace rather than extend. For example, dwSize 3 with
			// value -1 yields exactly [-1, -1, -1], and dwSize 0 leaves an empty list.
			m_IntegerList.Clear();
			if(0 < dwSize)
			{
				uint i = dwSize;
				// Counts i down from dwSize, so exactly dwSize copies are appended.
				while(i > 0)
				{
					m_IntegerList.Add(dwInteger);
					i--;
				}
			}

			return 0;
		}

		/// <summary>
		/// リストの件数を取得する。
		/// </summary>
		/// <param name="lpdwListSize">件数格納変数</param>
		public virtual uint GetListSize(ref uint lpdwListSize)
		{
			lpdwListSize = (uint)m_IntegerList.Count;
			return 0;
		}

		/// <summary>
		/// 指定した添え字に対応するデータを取得する。
		/// </summary>
		/// <param name="dwIndex">添え字（1～最大）</param>
		/// <param name="lpdwInteger">データ格納変数</param>
		public virtual uint GetAtData(uint dwIndex, ref Int32 lpdwInteger)
		{
			// Index 1 maps to element 0 and index Count maps to the last element; 0 and Count + 1
			// both fail the check. The uint and int operands are compared as long, so a large
			// index cannot wrap into range.
			if(dwIndex >= 1 && dwIndex <= m_IntegerList.Count)
			{
				lpdwInteger = m_IntegerList[(int)dwIndex - 1];
				return 0;
			}
			else
			{
				// Returns 7 without writing the output, so the caller's variable keeps its
				// previous value.
				return 7;
			}
		}

		/// <summary>
		/// 指定した添え字にデータをセットする。
		/// </summary>
		/// <param name="dwIndex">添え字（1～最大）</param>
		/// <param name="lInteger">データ</param>
		public virtual uint SetAtData(uint dwIndex, Int32 lInteger)
		{
			if(dwIndex >= 1 && dwIndex <= m_IntegerList.Count)
			{
				// Overwrites in place. The list never grows here, so new slots have to come from
				// AddData or SetDefault.
				m_IntegerList[(int)dwIndex - 1] = lInteger;
				return 0;
			}
			else
			{
				return 7;
			}
		}

		#endregion
	}

	/// <summary>
	/// 符号無数値の可変長リストクラス
	/// </summary>
	public class CGCParam_IntermediateParam_UIntegerListFXV : CGCParam_IntermediateParam , IGCParam_IntermediateParam_UIntegerListFXV
	{
		/// <summary>
		/// 符号無整数
		/// </summary>
		private List<UInt32> m_UIntegerList;

        /// <summary>
        /// コンストラクタ（CGCParam_IntermediateParam_UIntegerListFXV）
        /// </summary>
		public CGCParam_IntermediateParam_UIntegerListFXV()
		{
			// 値の初期化
			SetIntermediateType(41u);
			m_UIntegerList = new List<UInt32>();
		}

		#region IGCParam_IntermediateParam_UIntegerListFXV メンバ
		/// <summary>
		/// リストにデータを追加する。
		/// </summary>
		/// <param name="dwUInteger">追加データ</param>
		public virtual uint AddData(UInt32 dwUInteger)
		{
			m_UIntegerList.Add(dwUInteger);

			return 0;
		}

		/// <summary>
		/// リストのデフォルトデータを設定する。<para/>
		/// すでにデータが存在する場合は、現在設定されているデータをクリアする。<para/>
		/// </summary>
		/// <param name="dwSize">リストサイズ</param>
		/// <param name="dwUInteger">設定データ</param>
		public virtual uint SetDefault(uint dwSize, UInt32 dwUInteger)
		{
			// Replaces then fills, the same way as the signed list: dwSize 2 with value 5 gives
			// [5, 5].
			m_UIntegerList.Clear();
			if(0 < dwSize)
			{
				uint i = dwSize;
				while(i > 0)
				{
					m_UIntegerList.Add(dwUInteger);
					i--;
				}
			}

			return 0;
		}

		/// <summary>
		/// リストの件数を取得する。
		/// </summary>
		/// <param name="lpdwListSize">件数格納変数</param>
		public virtual uint GetListSize(ref uint lpdwListSize)
		{
			lpdwListSize = (uint)m_UIntegerList.Count;
			return 0;
		}

		/// <summary>
		/// 指定した添え字に対応するデータを取得する。
		/// </summary>
		/// <param name="dwIndex">添え字（1～最大）</param>
		/// <param name="lpdwUInteger">データ格納変数</param>
		public virtual uint GetAtData(uint dwIndex, ref UInt32 lpdwUInteger)
		{
			// Uses the same 1-based mapping as the signed list: index 2 of a three-element list
			// reads element 1.
			if(dwIndex >= 1 && dwIndex <= m_UIntegerList.Count)
			{
				lpdwUInteger = m_UIntegerList[(int)dwIndex - 1];
				return 0;
			}
			else
			{
				return 7;
			}
		}

		/// <summary>
		/// 指定した添え字にデータをセットする。
		/// </summary>
		/// <param name="dwIndex">添え字（1～最大）</param>
		/// <param name="dwUinteger">データ</param>
		public virtual uint SetAtData(uint dwIndex, UInt32 dwUinteger)
		{
			if(dwIndex >= 1 && dwIndex <= m_UIntegerList.Count)
			{
				// Replaces the value only; the count stays the same.
				m_UIntegerList[(int)dwIndex - 1] = dwUinteger;
				return 0;
			}
			else
			{
				return 7;
			}
		}

		#endregion
	}

    /// <summary>
    /// bool値の可変長リストクラス
    /// </summary>
	public class CGCParam_IntermediateParam_BoolListFXV : CGCParam_IntermediateParam , IGCParam_IntermediateParam_BoolListFXV
	{
		/// <summary>
		/// bool値リスト
		/// </summary>
		private List<bool> m_BoolListFXV;

		/// <summary>
		/// コンストラクタ（CGCParam_IntermediateParam_BoolListFXV）
		/// </summary>
		public CGCParam_IntermediateParam_BoolListFXV()
		{
			// 値の初期化
			SetIntermediateType(42u);
			// Unlike the numeric lists there is no SetDefault, so entries come only from AddData.
			m_BoolListFXV = new List<bool>();
		}

		#region IGCParam_IntermediateParam_BoolListFXV メンバ

		/// <summary>
		/// リストにデータを追加する。
		/// </summary>
		/// <param name="bValue">追加データ</param>
		public virtual uint AddData([MarshalAs(UnmanagedType.U1)]bool bValue)
		{
			m_BoolListFXV.Add(bValue);

			return 0;
		}

		/// <summary>
		/// リストのデータ件数を取得する。
		/// </summary>
		/// <param name="lpdwListSize">取得データ格納変数</param>
		public virtual uint GetListSize(ref uint lpdwListSize)
		{
			lpdwListSize = (uint)m_BoolListFXV.Count;
			return 0;
		}

		/// <summary>
		/// リストのデータ取得
		/// </summary>
		/// <param name="dwIndex">添え字（1～最大）</param>
		/// <param name="bValue">データ格納変数</param>
		public virtual uint GetAtData(uint dwIndex, ref bool bValue)
		{
			// An out-of-range index leaves bValue as it was and returns 7.
			if(dwIndex >= 1 && dwIndex <= m_BoolListFXV.Count)
			{
				bValue = m_BoolListFXV[(int)dwIndex - 1];
				return 0;
			}
			else
			{
				return 7;
			}
		}
        
		/// <summary>
		/// リストのデータ設定
		/// </summary>
		/// <param name="dwIndex">添え字（1～最大）</param>
		/// <param name="bValue">設定データ</param>
		public virtual uint SetAtData(uint dwIndex, [MarshalAs(UnmanagedType.U1)]bool bValue)
		{
            if (dwIndex >= 1 && dwIndex <= m_BoolListFXV.Count)
            {
                m_BoolListFXV[(int)dwIndex - 1] = bValue;
                return 0;
            }
            else
            {
                return 7;
            }
		}

		#endregion
	}


    /// <summary>
    /// 文字列の可変長リストクラス
    /// </summary>
	public class CGCParam_IntermediateParam_TextListFXV : CGCParam_IntermediateParam , IGCParam_IntermediateParam_TextListFXV
	{
		/// <summary>
		/// 文字列リスト
		/// </summary>
		private List<string> m_TextListFXV;

		/// <summary>
		/// コンストラクタ（CGCParam_IntermediateParam_TextListFXV）
		/// </summary>
		public CGCParam_IntermediateParam_TextListFXV()
		{
			// 値の初期化
			SetIntermediateType(43u);
			// Strings are stored as given, and the list also accepts null entries.
			m_TextListFXV = new List<string>();
		}

		#region IGCParam_IntermediateParam_TextListFXV メンバ

		/// <summary>
		/// リストにデータを追加する。
		/// </summary>
		/// <param name="szValue">文字</param>
		public virtual uint AddData(string szValue)
		{
			m_TextListFXV.Add(szValue);
            return 0;
		}

		/// <summary>
		/// リストのデータ数を取得する。
		/// </summary>
		public virtual uint GetListSize(ref uint lpdwListSize)
		{
			lpdwListSize = (uint)m_TextListFXV.Count;
            return 0;
		}

		/// <summary>
		/// 指定した添え字に対応するデータを取得する。
		/// </summary>
		/// <param name="dwIndex">添え字（1～最大）</param>
		public virtual uint GetAtData(uint dwIndex, ref string szValue)
		{
			// This list is 1-based like the others, so index 0 returns 7 and szValue is left
			// unchanged.
			if(dwIndex >= 1 && dwIndex <= m_TextListFXV.Count)
			{
				szValue = m_TextListFXV[(int)dwIndex - 1];
				return 0;
			}
			else
			{
				return 7;
			}
		}

		/// <summary>
		/// リストのデータ設定
		/// </summary>
		public virtual uint SetAtData(uint dwIndex, string szValue)
		{
            if (dwIndex >= 1 && dwIndex <= m_TextListFXV.Count)
            {
                // Replaces the value only; the count stays the same.
                m_TextListFXV[(int)dwIndex - 1] = szValue;
                return 0;
            }
            else
            {
                return 7;
            }
		}

		#endregion
	}
}
