/*
 * Abstract base for the parameter classes SCParameterIF, SCParameterGOT, SCParameterUnit and
 * SCParameterPersonalComputer. Each derived constructor passes its own ParameterType to the base,
 * which stores it in a field that only the constructors write. Parameter exposes that kind
 * read-only, so callers can tell the concrete type without a type test. Clone is abstract, so each
 * subclass supplies its own copy, and derived copy constructors chain through the base copy
 * constructor to carry the kind across. The constants are plain int codes for network types and
 * cable types.
 */
using System;

namespace syroBex.Navigator.Config.MSFData
{
    /// <summary>
	/// ユニット情報のパラメータ情報v3<br/>
	/// SParameterInfoV3
	/// </summary>
	[Serializable]
    public abstract class SCParameterInfo : System.ICloneable
    {
        /// <summary>
		/// コピーメソッド
		/// </summary>
		public abstract object Clone();

        /// <summary>
		/// パラメータ種別。
		/// </summary>
		private ParameterType m_eParameterType;

		/// <summary>
		/// パラメータ種別取得
		/// </summary>
		public ParameterType Parameter
		{
			// There is no setter, so the kind is fixed at construction and a copied object keeps
			// the kind of its source.
			get
			{
				return m_eParameterType;
			}
		}

		// オプション通信ユニットのパラメータ設定フラグ
		public const int PNV_PARAMETER_IF_NONE_NWTYPE = 0x00000000;				// オプション通信ユニットのパラメータが設定されていない
		public const int PNV_PARAMETER_IF_ETHERNET_NWTYPE = 0x00000100;			// オプション通信ユニットのパラメータがイーサネットのパラメータが設定されている

		/// <summary>
		/// These network-type codes are int, the same type as SCParameterIF.ParameterNwType and
		/// SCParameterUnit.UnitNWType. A new code must differ from every value in this block, or
		/// the two meanings could not be told apart.
		/// </summary>
		public const int PNV_PARAMETER_IF_CCIECONTROL_MANAGER_NWTYPE = 0x00001301;	// オプション通信ユニットのパラメータがCC-IE制御ネットワーク 管理局のパラメータが設定されている
		public const int PNV_PARAMETER_IF_CCIECONTROL_NORMAL_NWTYPE = 0x00001302;	// オプション通信ユニットのパラメータがCC-IE制御ネットワーク 一般局のパラメータが設定されている
		public const int PNV_PARAMETER_IF_CCIECONTROLEX_MANAGER_NWTYPE = 0x00001311; // オプション通信ユニットのパラメータがCC-IE制御ネットワーク(拡張モード) 管理局のパラメータが設定されている
		public const int PNV_PARAMETER_IF_CCIECONTROLEX_NORMAL_NWTYPE = 0x00001312; // オプション通信ユニットのパラメータがCC-IE制御ネットワーク(拡張モード) 一般局のパラメータが設定されている
		public const int PNV_PARAMETER_IF_MNETH_MANAGER_NWTYPE = 0x00001201;		// オプション通信ユニットのパラメータがMNET/Hのパラメータが設定されている
		public const int PNV_PARAMETER_IF_MNETH_NORMAL_NWTYPE = 0x00001202;			// オプション通信ユニットのパラメータがMNET/Hのパラメータが設定されている
		public const int PNV_PARAMETER_IF_MNET10_MANAGER_NWTYPE = 0x00001203;		// オプション通信ユニットのパラメータがMNET/10のパラメータが設定されている
		public const int PNV_PARAMETER_IF_MNET10_NORMAL_NWTYPE = 0x00001204;		// オプション通信ユニットのパラメータがMNET/10のパラメータが設定されている
		public const int PNV_PARAMETER_IF_MNETHEX_MANAGER_NWTYPE = 0x00001211;		// オプション通信ユニットのパラメータがMNET/H拡張のパラメータが設定されている
		public const int PNV_PARAMETER_IF_MNETHEX_NORMAL_NWTYPE = 0x00001212;		// オプション通信ユニットのパラメータがMNET/H拡張のパラメータが設定されている
		public const int PNV_PARAMETER_IF_MNETH_MNETH_WAIT = 0x0000120A;			// オプション通信ユニットのパラメータがMNET/Hのパラメータが設定されている 中継受け（固定ＣＨ番号4でMNETH通信）

		public const int PNV_PARAMETER_IF_USB_NWTYPE = 0x00004500;	// オプション通信ユニットのパラメータがUSB通信のパラメータが設定されている
		public const int PNV_PARAMETER_IF_CCIEFIELD_MASTER_NWTYPE = 0x00001401;	// CC-IEフィールド 親局
		public const int PNV_PARAMETER_IF_CCIEFIELD_LOCAL_NWTYPE = 0x00001402;		// CC-IEフィールド 子局
		public const int PNV_PARAMETER_IF_CCIEFIELD_SUBMASTER_NWTYPE = 0x00001403;		// CC-IEフィールド SLMP局
		public const int PNV_PARAMETER_IF_CCIEFIELD_MOTIONMASTER_NWTYPE = 0x00001404;		// CC-IEフィールド モーション制御親局
		public const int PNV_PARAMETER_IF_CCIEFIELD_INTELLI_NWTYPE = 0x00001405;		// CC-IEフィールド インテリジェントデバイス局
		public const int PNV_PARAMETER_IF_CCIEFIELD_MASTER_LR_NWTYPE = 0x00001406;	// CC-IEフィールド(LR)

		public const int PNV_PARAMETER_IF_CCIEFIELD_INTELLI_LR_NWTYPE = 0x00001407;	// CC-IEフィールド(LR) インテリジェントデバイス局
		public const int PNV_PARAMETER_IF_CCLINKIETSN_MASTER_NWTYPE = 0x00001501;	// CC-Link IE TSN 親局
		public const int PNV_PARAMETER_IF_CCLINKIETSN_LOCAL_NWTYPE = 0x00001502;	// CC-Link IE TSN 子局
		public const int PNV_PARAMETER_IF_CCLINKIETSN_MOTIONMASTER_NWTYPE = 0x00001503;	// CC-Link IE TSN モーション制御親局
		public const int PNV_PARAMETER_IF_CCLINKIETSN_REMOTE_NWTYPE = 0x00001504;	// CC-Link IE TSN リモートデバイス局

		/// <summary>
		/// Cable codes 0 to 2 share the int type of SCParameterIF.ParameterCableType. Because 0
		/// means no cable type is chosen, a new SCParameterIF, whose constructor leaves that field
		/// at its default of 0, starts out with no cable type.
		/// </summary>
		public const int	PNV_PARAMETER_IF_NONETYPE_CABLE		= 0;			// 同軸/光ケーブル指定無し
		public const int	PNV_PARAMETER_IF_OPTICALTYPE_CABLE	= 1;			// 光ケーブル
		public const int	PNV_PARAMETER_IF_COAXIALTYPE_CABLE	= 2;			// 同軸ケーブル

        /// <summary>
		/// コンストラクタ
		/// </summary>
		public SCParameterInfo( ParameterType parameterType )
		{
			m_eParameterType = parameterType;
		}

		/// <summary>
		/// コピーコンストラクタ
		/// </summary>
		public SCParameterInfo( SCParameterInfo src )
		{
			// A null source throws here before anything is copied. Derived copy constructors run
			// this first through base(src), so their own null checks are never reached with a null
			// source.
			if ( src == null ) {
				throw new System.ArgumentNullException();
			}

            m_eParameterType = src.m_eParameterType;
		}
    }
}
