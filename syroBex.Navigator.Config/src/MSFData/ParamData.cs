using System;
using System.Collections.Generic;

namespace syroBex.Navigator.Config.MSFData
{
    [Serializable]
    public class ParamData : System.ICloneable
    {
        /// <summary>
		/// パラメータデータ_シリーズ<br/>
		/// SParamDataのm_lSeries
		/// </summary>
		private int m_lSeries;

		/// <summary>
		/// パラメータデータ_パラメータ設定品ID<br/>
		/// SParamDataのm_lParamSetItemID
		/// </summary>
		private int m_lParamSetItemID;

		/// <summary>
		/// パラメータデータ_パラメータ構成員ID<br/>
		/// SParamDataのm_lParamMemberID
		/// </summary>
		private int m_lParamMemberID;

		/// <summary>
		/// パラメータデータ_入力方式<br/>
		/// SParamDataのm_lInputType
		/// </summary>
		private int m_lInputType;

		/// <summary>
		/// パラメータデータ_設定値<br/>
		/// SParamDataのm_dwSetValue
		/// </summary>
		private uint m_dwSetValue;

		/// <summary>
		/// パラメータデータ_IPアドレス<br/>
		/// SParamDataのm_bIPAddress
		/// </summary>
		private List<int> m_bIPAddress;

		/// <summary>
		/// パラメータデータ_表示パラメータ値<br/>
		/// SParamDataのm_lShowValue
		/// </summary>
		private int m_lShowValue;

		/// <summary>
		/// パラメータデータ_機器配置設定用IN/OUT<br/>
		/// SParamDataのm_strItemText
		/// </summary>
		private string m_strItemText;

		/// <summary>
		/// パラメータデータ_シリーズ取得
		/// </summary>
		public int Series
		{
			get { return m_lSeries; }
			set { m_lSeries = value; }
		}

		/// <summary>
		/// パラメータデータ_パラメータ設定品ID取得
		/// </summary>
		public int ParamSetItemID
		{
			get { return m_lParamSetItemID; }
			set { m_lParamSetItemID = value; }
		}

		/// <summary>
		/// パラメータデータ_パラメータ構成員ID取得
		/// </summary>
		public int ParamMemberID
		{
			get { return m_lParamMemberID; }
			set { m_lParamMemberID = value; }
		}

		/// <summary>
		/// パラメータデータ_入力方式取得
		/// </summary>
		public int InputType
		{
			get { return m_lInputType; }
			set { m_lInputType = value; }
		}

		/// <summary>
		/// パラメータデータ_設定値取得
		/// </summary>
		public uint SetValue
		{
			get { return m_dwSetValue; }
			set { m_dwSetValue = value; }
		}

		/// <summary>
		/// パラメータデータ_IPアドレス取得
		/// </summary>
		public List<int> IPAddress
		{
			// The setter stores the caller's list by reference and does not copy it.
			get { return m_bIPAddress; }
			set { m_bIPAddress = value; }
		}

		/// <summary>
		/// パラメータデータ_表示パラメータ値取得
		/// </summary>
		public int ShowValue
		{
			get { return m_lShowValue; }
			set { m_lShowValue = value; }
		}

		/// <summary>
		/// パラメータデータ_機器配置設定用IN/OUT取得
		/// </summary>
		public string ItemText
		{
			get { return m_strItemText; }
			set { m_strItemText = value; }
		}

		/// <summary>
		/// コンストラクタ
		/// </summary>
		public ParamData()
		{
			// A new instance starts with an empty IP list and empty item text rather than null.
			m_bIPAddress = new List<int>();
			m_strItemText = string.Empty;
		}

		/// <summary>
		/// コピーコンストラクタ
		/// </summary>
		public ParamData( ParamData src )
		{
			if ( src == null ) {
				throw new System.ArgumentNullException();
			}

            m_lSeries = src.m_lSeries;
			m_lParamSetItemID = src.m_lParamSetItemID;
			m_lParamMemberID = src.m_lParamMemberID;
			m_lInputType = src.m_lInputType;
			m_dwSetValue = src.m_dwSetValue;
			// This first shares the source list, and the block below then replaces it with a copy.
			// When the source list is null the result is null too.
			m_bIPAddress = src.m_bIPAddress;

			if(src.m_bIPAddress != null)
			{
				// The new list holds its own copy of the ints, so edits to it never reach the
				// source.
				m_bIPAddress = new List<int>(src.m_bIPAddress);
			}

			m_lShowValue = src.m_lShowValue;
			// The string is shared, and that is enough because strings are immutable.
			m_strItemText = src.m_strItemText;
		}

		/// <summary>
		/// コピーメソッド
		/// </summary>
		public virtual object Clone()
		{
			// Clone goes through the copy constructor.
			return new ParamData( this );
		}
    }
}
