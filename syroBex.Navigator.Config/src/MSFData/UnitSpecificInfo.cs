using System;

namespace syroBex.Navigator.Config.MSFData
{
    /// <summary>
	/// ユニット固有情報<br/>
	/// COperateParameterの構造体
	/// </summary>
	[Serializable]
    public class UnitSpecificInfo : System.ICloneable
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
		/// コンストラクタ
		/// </summary>
		public UnitSpecificInfo() : base() 
		{

		}

		/// <summary>
		/// コピーコンストラクタ
		/// </summary>
		public UnitSpecificInfo( UnitSpecificInfo src )
		{
			if ( src == null ) {
				// A null source is rejected up front rather than leaving a half-filled object.
				throw new System.ArgumentNullException();
			}
	  
            // Every field is a value type or enum, so plain assignment gives a copy that is fully
            // independent of src.
            wUnitSeries          = src.wUnitSeries;
			wUnitClass           = src.wUnitClass;
			wUnitClassDetail     = src.wUnitClassDetail;
			wUnitType            = src.wUnitType;
			ulObjectID           = src.ulObjectID;
			lObjectType			 = src.lObjectType;
			lConnectPointType	 = src.lConnectPointType;
		}

		/// <summary>
		/// There is no null check here, so a null scObject fails with a NullReferenceException on
		/// its first member access.
		/// </summary>
		public UnitSpecificInfo( SCObject scObject )
		{
			// The source values are narrowed to ushort by an unchecked cast, so any bits above 16
			// are dropped silently; for example 0x12345 becomes 0x2345.
			wUnitSeries = (ushort)scObject.UnitSeries;
			wUnitClass = (ushort)scObject.UnitClass;
			wUnitClassDetail = (ushort)scObject.UnitClassDetail;
			wUnitType = (ushort)scObject.UnitType;
			ulObjectID = scObject.ObjectID;
			lObjectType = scObject.ObjectType;

			// 接続ポイント取得
			lConnectPointType = scObject.GetConnectPointType();
		}

		/// <summary>
		/// コピーメソッド
		/// </summary>
		public virtual object Clone()
		{
			// Clone goes through the copy constructor, so any field added later must also be
			// copied there.
			return new UnitSpecificInfo( this );
		}
    }
}
