using System;
using System.Collections.Generic;

namespace syroBex.Navigator.Config.MSFData
{
    /// <summary>
	/// ユニット情報のパラメータ情報v3<br/>
	/// SParameterInfoV3のEPARAMETERIFの情報
	/// </summary>
	[Serializable]
    public class SCParameterIF : SCParameterInfo
    {
        /// <summary>
		/// ネットワークタイプ
		/// 対象:SParameterIF.eParameterNwType
		/// </summary>
		private int m_eParameterNwType;
		/// <summary>
		/// 同軸/光ケーブル
		/// 対象:SParameterIF.eParameterCableType
		/// </summary>
		private int m_eParameterCableType;
		/// <summary>
		/// グループ番号
		/// 対象:SParameterIF.uiGroupNo
		/// </summary>
		private uint m_uiGroupNo;
		/// <summary>
		/// 各局毎のネットワーク番号
		/// 対象:SParameterIF.StationNo
		/// </summary>
		private uint m_StationNo;
		/// <summary>
		/// IPアドレス情報
		/// 対象:SParameterIF.byIPAddressArray
		/// </summary>
		private List<byte> m_byIPAddressArray;
		/// <summary>
		/// オブジェクトID
		/// 対象:SParameterIF.stConnectionObjectID
		/// </summary>
		private uint m_stConnectionObjectID;
		/// <summary>
		/// 接続ポイント座標
		/// 対象:SParameterIF.ulConnectPointPos
		/// </summary>
		private uint m_ulConnectPointPos;

		/// <summary>
		/// ネットワークタイプ取得
		/// </summary>
		public int ParameterNwType
		{
			get { return m_eParameterNwType; }
			set { m_eParameterNwType = value; }
		}

		/// <summary>
		/// 同軸/光ケーブル取得
		/// </summary>
		public int ParameterCableType
		{
			get { return m_eParameterCableType; }
			set { m_eParameterCableType = value; }
		}

		/// <summary>
		/// グループ番号取得
		/// </summary>
		public uint GroupNo
		{
			get { return m_uiGroupNo; }
			set { m_uiGroupNo = value; }
		}

		/// <summary>
		/// 各局毎のネットワーク番号取得
		/// </summary>
		public uint StationNo
		{
			get { return m_StationNo; }
			set { m_StationNo = value; }
		}

		/// <summary>
		/// IPアドレス情報取得
		/// </summary>
		public List<byte> IPAddress
		{
			get { return m_byIPAddressArray; }
			set { m_byIPAddressArray = value; }
		}

		/// <summary>
		/// オブジェクトID取得
		/// </summary>
		public uint ConnectionObjectID
		{
			get { return m_stConnectionObjectID; }
			set { m_stConnectionObjectID = value; }
		}

		/// <summary>
		/// 接続ポイント座標取得
		/// </summary>
		public uint ConnectPointPos
		{
			get { return m_ulConnectPointPos; }
			set { m_ulConnectPointPos = value; }
		}

		/// <summary>
		/// コンストラクタ
		/// </summary>
		public SCParameterIF()
			: base( ParameterType.EPARAMETERIF )
		{
			// The IP list starts empty rather than null.
			m_byIPAddressArray = new List<byte>();
		}

		/// <summary>
		/// コピーコンストラクタ
		/// </summary>
		public SCParameterIF( SCParameterIF src ) : base( src )
		{
			if ( src == null ) {
				// This check never fires, because base(src) has already thrown for a null src.
				throw new System.ArgumentNullException();
			}

            m_eParameterNwType     = src.m_eParameterNwType;
			m_eParameterCableType = src.m_eParameterCableType;
			m_uiGroupNo            = src.m_uiGroupNo;
			m_StationNo            = src.m_StationNo;

			// When the source list is null, the copy's IP list stays null.
			if(src.m_byIPAddressArray != null)
			{
				m_byIPAddressArray = new List<byte>(src.m_byIPAddressArray);
			}

			// コンバートでラベルがコピーされてしまうので初期値のままにしておく
			m_stConnectionObjectID = 0;

			// The connect point position is still copied, even though the object ID above is
			// reset.
			m_ulConnectPointPos = src.m_ulConnectPointPos;
		}

		/// <summary>
		/// コピーメソッド
		/// </summary>
		public override object Clone()
		{
			return new SCParameterIF( this );
		}
    }
}
