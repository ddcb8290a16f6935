using System;
using System.Collections.Generic;

namespace syroBex.Navigator.Config.MSFData
{
    /// <summary>
	/// ユニット情報のパラメータ情報v3<br/>
	/// SParameterInfoV3のEPARAMETERGOTの場合
	/// </summary>
	[Serializable]
    public class SCParameterGOT : SCParameterInfo
    {
        /// <summary>
		/// FLEX NET_IPアドレス情報
		/// 対象:SParameterGOT.byIPAddressArray
		/// </summary>
		private List<byte> m_byIPAddressArray;
		/// <summary>
		/// FLEX NET_ 接続ホスト一覧
		/// 対象:SParameterGOT.ConnectHostArray
		/// </summary>
		private List<SCParameterHost> m_ConnectHostArray;
		/// <summary>
		/// QCHコレクション情報
		/// 対象:SParameterGOT.CHArray
		/// </summary>
		private List<SCParameterCH> m_CHArray;
		/// <summary>
		/// 2ポート目の情報
		/// 対象:SParameterGOT.Ports2
		/// </summary>
		private SCParameterCH m_Ports2;

		/// <summary>
		/// FLEX NET_IPアドレス情報取得
		/// </summary>
		public List<byte> IPAddress
		{
			get { return m_byIPAddressArray; }
			set { m_byIPAddressArray = value; }
		}

		/// <summary>
		/// FLEX NET_ 接続ホスト一覧取得
		/// </summary>
		public List<SCParameterHost> ConnectHostArray
		{
			get { return m_ConnectHostArray; }
			set { m_ConnectHostArray = value; }
		}

		/// <summary>
		/// QCHコレクション情報取得
		/// </summary>
		public List<SCParameterCH> CHArray
		{
			get { return m_CHArray; }
			set { m_CHArray = value; }
		}

		/// <summary>
		/// 2ポート目の情報取得
		/// </summary>
		public SCParameterCH Port2
		{
			get { return m_Ports2; }
			set { m_Ports2 = value; }
		}

		/// <summary>
		/// コンストラクタ
		/// </summary>
		public SCParameterGOT()
			: base( ParameterType.EPARAMETERGOT )
		{
			// Every collection starts non-null, and Port2 starts as an empty SCParameterCH.
			m_byIPAddressArray = new List<byte>();
			m_ConnectHostArray = new List<SCParameterHost>();
			m_CHArray = new List<SCParameterCH>();
			m_Ports2 = new SCParameterCH();
		}

		/// <summary>
		/// コピーコンストラクタ
		/// </summary>
		public SCParameterGOT( SCParameterGOT src ) : base( src )
		{
			if ( src == null ) {
				// This check never fires, because base(src) has already thrown for a null src.
				throw new System.ArgumentNullException();
			}

			if(src.m_byIPAddressArray != null)
			{
				m_byIPAddressArray = new List<byte>(src.m_byIPAddressArray);
			}

			if(src.m_ConnectHostArray != null)
			{
				// This copies the list only. The SCParameterHost items inside it are shared with
				// the source, unlike the CH items below.
				m_ConnectHostArray = new List<SCParameterHost>(src.m_ConnectHostArray);
			}

			if(src.m_CHArray != null)
			{
				m_CHArray = new List<SCParameterCH>();

				foreach(var c in src.m_CHArray)
				{
					// Each channel entry is cloned, so the channel objects are independent of the
					// source.
					m_CHArray.Add(( SCParameterCH )c.Clone());
				}
			}

			// When the source Port2 is null, the copy's Port2 is null as well.
			if ( src.m_Ports2 != null )
				m_Ports2 = new SCParameterCH( src.m_Ports2 );
		}
		
		/// <summary>
		/// コピーメソッド
		/// </summary>
		public override object Clone()
		{
			return new SCParameterGOT( this );
		}
    }
}
