/*
 * Holds the parameter set for a personal-computer object: a COM port number, a transmission-speed
 * code, a list of interface parameter objects and connection fields. The default constructor fixes
 * the kind as EPARAMETERPERSONALCOMPUTER and starts with an empty interface list. The copy
 * constructor copies the scalar fields and clones each SCParameterIF through its own Clone, so the
 * copy owns separate interface objects.
 */
using System;
using System.Collections.Generic;

namespace syroBex.Navigator.Config.MSFData
{
    /// <summary>
	/// ユニット情報のパラメータ情報v3<br/>
	/// SParameterInfoV3のEPARAMETERPERSONALCOMPUTERの場合
	/// </summary>
	[Serializable]
    public class SCParameterPersonalComputer : SCParameterInfo
    {
        /// <summary>
		/// 未設定
		/// </summary>
		public const uint PNV_PARAMETER_PERSONALCOMPUTER_COMPORT_NONE = 0;
		/// <summary>
		/// The speed codes 1 to 5 fit the UInt16 ComTransNo. Zero is not among them, and a newly
		/// constructed object leaves ComTransNo at 0.
		/// </summary>
		public const UInt16 PNV_PARAMETER_PERSONALCOMPUTER_TRANSNO_96 = 0x0001;
		public const UInt16 PNV_PARAMETER_PERSONALCOMPUTER_TRANSNO_192 = 0x0002;
		public const UInt16 PNV_PARAMETER_PERSONALCOMPUTER_TRANSNO_384 = 0x0003;
		public const UInt16 PNV_PARAMETER_PERSONALCOMPUTER_TRANSNO_576 = 0x0004;
		public const UInt16 PNV_PARAMETER_PERSONALCOMPUTER_TRANSNO_1152 = 0x0005;
		/// <summary>
		/// COM指定
		/// 対象:SParameterPersonalComputer.uiComPortNo
		/// </summary>
		private uint m_uiComPortNo;
		/// <summary>
		/// ComPC電送速度
		/// 対象:SParameterPersonalComputer.wComTransNo
		/// </summary>
		private UInt16 m_wComTransNo;
		/// <summary>
		/// 通信ユニット情報
		/// 対象:SParameterPersonalComputer.ParameterIFArray
		/// </summary>
		private List<SCParameterIF> m_ParameterIFArray;
		/// <summary>
		/// オブジェクトID
		/// 対象:SParameterPersonalComputer.stConnectionObjectID
		/// </summary>
		private uint m_stConnectionObjectID;
		/// <summary>
		/// 接続ポイント座標
		/// 対象:SParameterIF.ulConnectPointPos
		/// </summary>
		private uint m_ulConnectPointPos;

		/// <summary>
		/// COM指定取得
		/// </summary>
		public uint ComPortNo
		{
			get { return m_uiComPortNo; }
			set { m_uiComPortNo = value; }
		}

		/// <summary>
		/// ComPC電送速度取得
		/// </summary>
		public UInt16 ComTransNo
		{
			get { return m_wComTransNo; }
			set { m_wComTransNo = value; }
		}

		/// <summary>
		/// 通信ユニット情報取得
		/// </summary>
		public List<SCParameterIF> ParameterIFArray
		{
			get { return m_ParameterIFArray; }
			set { m_ParameterIFArray = value; }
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
		public SCParameterPersonalComputer()
			: base( ParameterType.EPARAMETERPERSONALCOMPUTER )
		{
			m_ParameterIFArray = new List<SCParameterIF>();
		}

		/// <summary>
		/// コピーコンストラクタ
		/// </summary>
		public SCParameterPersonalComputer( SCParameterPersonalComputer src ) : base( src )
		{
			if ( src == null ) {
				throw new System.ArgumentNullException();
			}

            m_uiComPortNo = src.m_uiComPortNo;
			m_wComTransNo = src.m_wComTransNo;

			// If the source list is null, this list stays null rather than empty, so
			// ParameterIFArray can be null after copying, as it can after a null set.
			if(src.m_ParameterIFArray != null)
			{
				m_ParameterIFArray = new List<SCParameterIF>();

				foreach(var pIF in src.m_ParameterIFArray)
				{
					// Each element goes through the SCParameterIF copy constructor, which resets
					// that interface's ConnectionObjectID to 0. Copied interfaces therefore lose
					// their object IDs, while this object's own ConnectionObjectID, copied below,
					// is kept.
					m_ParameterIFArray.Add(( SCParameterIF )pIF.Clone());
				}
			}

			m_stConnectionObjectID = src.m_stConnectionObjectID;
			m_ulConnectPointPos = src.m_ulConnectPointPos;
		}

		/// <summary>
		/// コピーメソッド
		/// </summary>
		public override object Clone()
		{
			return new SCParameterPersonalComputer( this );
		}
    }
}
