using System;

namespace syroBex.Navigator.Config.MSFData
{
    /// <summary>
	/// 拡張ユニット固有情報<br/>
	/// SUnitSpecificInfoExの構造体
	/// </summary>
	[Serializable]
    public class UnitSpecificInfoEx : System.ICloneable
    {
		/// <summary>
		/// Type:NAMESPACE::WORD<br/>
		/// シリーズ
		/// </summary>
		private ushort wUnitSeries;
		/// <summary>
		/// Type:NAMESPACE::WORD<br/>
		/// ユニットクラス
		/// </summary>
		private ushort wUnitClass;
		/// <summary>
		/// Type:System.UInt16<br/>
		/// ユニットクラス詳細
		/// </summary>
		private ushort wUnitClassDetail;
		/// <summary>
		/// Type:NAMESPACE::WORD<br/>
		/// ユニットType
		/// </summary>
		private ushort wUnitType;
		/// <summary>
		/// Type:NAMESPACE::DWORD<br/>
		/// オブジェクトID
		/// </summary>
		private uint ulObjectID;
		/// <summary>
		/// Type:NAMESPACE::ObjectType<br/>
		/// オブジェクトTYPE
		/// </summary>
		private ObjectType lObjectType;
		/// <summary>
		/// Type:NAMESPACE::ConnectPointType<br/>
		/// 接続ポイント
		/// </summary>
		private ConnectPointType lConnectPointType;
		/// <summary>
		/// Type:CString<br/>
		/// 画面名
		/// </summary>
		private string strFormName;
		/// <summary>
		/// Type:NAMESPACE::DWORD<br/>
		/// ベンダコードタイプ
		/// </summary>
		private uint dwVendorCodeType;
		/// <summary>
		/// Type:NAMESPACE::DWORD<br/>
		/// ベンダコード
		/// </summary>
		private uint dwVendorCode;
		/// <summary>
		/// Type:CString<br/>
		/// 予約ユニット設定品識別記号格納部
		/// </summary>
		private string strUnitConfigurationID;

		
		/// <summary>
		/// Type:NAMESPACE::WORD<br/>
		/// シリーズ取得
		/// </summary>
		public ushort UnitSeries
		{
			get { return wUnitSeries; }
			set { wUnitSeries = value; }
		}

		/// <summary>
		/// Type:NAMESPACE::WORD<br/>
		/// ユニットクラス取得
		/// </summary>
		public ushort UnitClass
		{
			get { return wUnitClass; }
			set { wUnitClass = value; }
		}

		/// <summary>
		/// Type:NAMESPACE::WORD<br/>
		/// ユニットクラス詳細取得
		/// </summary>
		public ushort UnitClassDetail
		{
			get { return wUnitClassDetail; }
			set { wUnitClassDetail = value; }
		}

		/// <summary>
		/// Type:NAMESPACE::WORD<br/>
		/// ユニットType取得
		/// </summary>
		public ushort UnitType
		{
			get { return wUnitType; }
			set { wUnitType = value; }
		}

		/// <summary>
		/// Type:NAMESPACE::DWORD<br/>
		/// オブジェクトID取得
		/// </summary>
		public uint ObjectID
		{
			get { return ulObjectID; }
			set { ulObjectID = value; }
		}

		/// <summary>
		/// Type:NAMESPACE::ObjectType<br/>
		/// オブジェクトTYPE取得
		/// </summary>
		public ObjectType ObjectType
		{
			get { return lObjectType; }
			set { lObjectType = value; }
		}

		/// <summary>
		/// Type:NAMESPACE::ConnectPointType<br/>
		/// 接続ポイント取得
		/// </summary>
		public ConnectPointType ConnectPointType
		{
			get { return lConnectPointType; }
			set { lConnectPointType = value; }
		}

		/// <summary>
		/// Type:CString<br/>
		/// 画面名取得
		/// </summary>
		public string FormName
		{
			// These strings start out null, because the default constructor leaves them unset.
			get { return strFormName; }
			set { strFormName = value; }
		}

		/// <summary>
		/// Type:NAMESPACE::DWORD<br/>
		/// ベンダコードタイプ取得
		/// </summary>
		public uint VendorCodeType
		{
			// The vendor code type and the vendor code are stored separately, and nothing here
			// checks that they agree with each other.
			get { return dwVendorCodeType; }
			set { dwVendorCodeType = value; }
		}

		/// <summary>
		/// Type:NAMESPACE::DWORD<br/>
		/// ベンダコード取得
		/// </summary>
		public uint VendorCode
		{
			get { return dwVendorCode; }
			set { dwVendorCode = value; }
		}

		/// <summary>
		/// Type:CString<br/>
		/// 予約ユニット設定品識別記号格納部取得
		/// </summary>
		public string UnitConfigurationID
		{
			get { return strUnitConfigurationID; }
			set { strUnitConfigurationID = value; }
		}

		/// <summary>
		/// コンストラクタ
		/// </summary>
		public UnitSpecificInfoEx()
			: base()
		{

		}

		/// <summary>
		/// コピーコンストラクタ
		/// </summary>
		public UnitSpecificInfoEx( UnitSpecificInfoEx src )
		{
			if ( src == null ) {
				// A null source is rejected before any field is touched.
				throw new System.ArgumentNullException();
			}

            // Every field is either a value type or a string, so this member-wise copy is a full
            // deep copy.
            wUnitSeries = src.wUnitSeries;
			wUnitClass = src.wUnitClass;
			wUnitClassDetail = src.wUnitClassDetail;
			wUnitType = src.wUnitType;
			ulObjectID = src.ulObjectID;
			lObjectType = src.lObjectType;
			lConnectPointType = src.lConnectPointType;
			// Strings are immutable, so sharing the reference still gives an independent copy.
			strFormName = src.strFormName;
			dwVendorCodeType = src.dwVendorCodeType;
			dwVendorCode = src.dwVendorCode;
			strUnitConfigurationID = src.strUnitConfigurationID;
		}

		/// <summary>
		/// コピーメソッド
		/// </summary>
		public virtual object Clone()
		{
			// Clone goes through the copy constructor, so any new field must be added to the copy
			// list above as well.
			return new UnitSpecificInfoEx( this );
		}
    }
}
