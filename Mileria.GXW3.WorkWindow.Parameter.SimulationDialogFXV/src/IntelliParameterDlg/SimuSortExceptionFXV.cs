#region Using

using System;
using System.Text;

#endregion // Using

namespace Mileria.GXW3.WorkWindow.Parameter.IntelliParameterDlg
{
	/// <summary>
	/// 指令模擬補正N担当FXV例外クラス
	/// </summary>
	public class SimuSortExceptionFXV : Exception
	{
		#region Constructors

		/// <summary>
		/// コンストラクタ
		/// </summary>
		public SimuSortExceptionFXV ( SimuSortExceptionFXV.ERROR_NO iErrorNo, int iPosiDataNo )
		{
			this.m_iErrorNo		= iErrorNo;
			this.m_iPosiDataNo	= iPosiDataNo;
			m_iAxis				= PosiCommonFXV.SRCH_AXIS_NO.SRCH_AXIS1;
			m_lpUnitData		= null;
		}

		/// <summary>
		/// コンストラクタ
		/// </summary>
		public SimuSortExceptionFXV ( SimuSortExceptionFXV.ERROR_NO iErrorNo, int iPosiDataNo, PosiCommonFXV.SRCH_AXIS_NO iAxis, PosiUnitDataFXV lpUnitData )
		{
			this.m_iErrorNo		= iErrorNo;
			this.m_iPosiDataNo	= iPosiDataNo;
			m_iAxis				= iAxis;
			m_lpUnitData		= lpUnitData;
		}

		/// <summary>
		/// コンストラクタ
		/// </summary>
		public SimuSortExceptionFXV ( SimuSortExceptionFXV simException )
		{
			if ( this != simException )
			{
				m_iErrorNo = simException.m_iErrorNo;
				m_iPosiDataNo = simException.m_iPosiDataNo;
				m_iAxis = simException.m_iAxis;
				m_lpUnitData = simException.m_lpUnitData;
			}
		}

		#endregion // Constructors

		#region Public Method

		/// <summary>
		/// エラーメッセージの取得
		/// </summary>
		public String GetErrorMessage ()
		{
			String errMsg = "";

			switch ( m_iErrorNo )
			{
				case ERROR_NO.DWELL_TIME_OUT_OF_RANGE:
					errMsg = String.Format( StringResource.Instance.GetString (Resource.StringTable.Managed.GXW3StringID.errMSG_DWELL_TIME_OUT_OF_RANGE ), m_iPosiDataNo );
					break;
				case ERROR_NO.JUMP_TO_MYSELF:
					errMsg = String.Format( StringResource.Instance.GetString( Resource.StringTable.Managed.GXW3StringID.errMSG_JUMP_TO_MYSELF), m_iPosiDataNo );
					break;
				case ERROR_NO.CAN_NOT_SIMU:
					errMsg = String.Format( StringResource.Instance.GetString( Resource.StringTable.Managed.GXW3StringID.errMSG_CAN_NOT_SIMU ) );
					break;
				case ERROR_NO.SPEED_ZERO:
					errMsg = String.Format( StringResource.Instance.GetString( Resource.StringTable.Managed.GXW3StringID.errMSG_Speed_ZERO ), m_iPosiDataNo );
					break;
				case ERROR_NO.DIFFERENT_HOKAN_AXIS:
					errMsg = String.Format( StringResource.Instance.GetString( Resource.StringTable.Managed.GXW3StringID.errMSG_DIFERENT_HOKAN_AXIS ), m_iPosiDataNo );
					break;
				case ERROR_NO.MCODE_OUT_OF_RANGE:
					errMsg = String.Format( StringResource.Instance.GetString( Resource.StringTable.Managed.GXW3StringID.errMSG_MCODE_OUT_OF_RANGE ), m_iPosiDataNo );
					break;
				case ERROR_NO.FIRST_SPEED_CURRENT:
					errMsg = String.Format( StringResource.Instance.GetString( Resource.StringTable.Managed.GXW3StringID.errMSG_FIRST_SPEED_CURRENT ) );
					break;
				case ERROR_NO.IS_SAME_HOZYO_START:
					errMsg = String.Format( StringResource.Instance.GetString (Resource.StringTable.Managed.GXW3StringID.errMSG_IS_SAME_HOZYO_START ), m_iPosiDataNo );
					break;
				case ERROR_NO.IS_SAME_HOZYO_END:
					errMsg = String.Format( StringResource.Instance.GetString (Resource.StringTable.Managed.GXW3StringID.errMSG_IS_SAME_HOZYO_END ), m_iPosiDataNo );
					break;
				case ERROR_NO.IS_SAME_CENTER_START:
					errMsg = String.Format( StringResource.Instance.GetString (Resource.StringTable.Managed.GXW3StringID.errMSG_IS_SAME_CENTER_START ), m_iPosiDataNo );
					break;
				case ERROR_NO.IS_SAME_CENTER_END:
					errMsg = String.Format( StringResource.Instance.GetString (Resource.StringTable.Managed.GXW3StringID.errMSG_IS_SAME_CENTER_END ), m_iPosiDataNo );
					break;
				case ERROR_NO.PARSE_LIMIT_NUM:
					errMsg = String.Format( StringResource.Instance.GetString (Resource.StringTable.Managed.GXW3StringID.errMSG_POSITION_PARSE_LIMIT_NUM ) );
					break;
				case ERROR_NO.DIFFERENT_UNIT:
					errMsg = String.Format( StringResource.Instance.GetString (Resource.StringTable.Managed.GXW3StringID.errMSG_DIFFERENT_UNIT ) );
					break;
				case ERROR_NO.CAN_NOT_HAKEI_SIMU_CTRL:
					errMsg = String.Format( StringResource.Instance.GetString (Resource.StringTable.Managed.GXW3StringID.errMSG_CAN_NOT_HAKEI_SIMU_CTRL ), m_iPosiDataNo, m_lpUnitData.GetPosiCtrlDispStr (m_iAxis, m_iPosiDataNo) );
					break;
				case ERROR_NO.CAN_NOT_KISEKI_SIMU_CTRL:
					errMsg = String.Format( StringResource.Instance.GetString (Resource.StringTable.Managed.GXW3StringID.errMSG_CAN_NOT_KISEKI_SIMU_CTRL ), m_iPosiDataNo, m_lpUnitData.GetPosiCtrlDispStr (m_iAxis, m_iPosiDataNo) );
					break;
				case ERROR_NO.INVALID_ARC_DATA:
					errMsg = String.Format( StringResource.Instance.GetString (Resource.StringTable.Managed.GXW3StringID.errMSG_INVALID_ARC_DATA ), m_iPosiDataNo );
					break;
				case ERROR_NO.CAN_NOT_CALC_ARC_CENTER:
					errMsg = String.Format( StringResource.Instance.GetString (Resource.StringTable.Managed.GXW3StringID.errMSG_INVAID_ARC_CALC_CENTER ), m_iPosiDataNo );
					break;
				case ERROR_NO.WITHOUT_HOKAN_AXIS:
					errMsg = String.Format( StringResource.Instance.GetString (Resource.StringTable.Managed.GXW3StringID.errMSG_WITHOUT_HOKAN_AXIS ), m_iPosiDataNo );
					break;
				case ERROR_NO.ADDRESS_OVER:
					errMsg = String.Format( StringResource.Instance.GetString (Resource.StringTable.Managed.GXW3StringID.errMSG_ASINIMASU_OVER ), m_iPosiDataNo );
					break;
#if DEBUG
				default:
					System.Diagnostics.Debug.Assert( false );
					break;
#endif // DEBUG
			}

			return errMsg;
		}

		#endregion // Public Method

		#region Define

		/// <summary>エラーコード番号</summary>
		public enum ERROR_NO
		{
			DWELL_TIME_OUT_OF_RANGE,
			JUMP_TO_MYSELF,
			CAN_NOT_SIMU,
			SPEED_ZERO,
			DIFFERENT_HOKAN_AXIS,
			MCODE_OUT_OF_RANGE,
			FIRST_SPEED_CURRENT,
			IS_SAME_HOZYO_START,
			IS_SAME_HOZYO_END,
			IS_SAME_CENTER_START,
			IS_SAME_CENTER_END,
			PARSE_LIMIT_NUM,
			DIFFERENT_UNIT,
			CAN_NOT_HAKEI_SIMU_CTRL,
			CAN_NOT_KISEKI_SIMU_CTRL,
			INVALID_ARC_DATA,
			CAN_NOT_CALC_ARC_CENTER,
			WITHOUT_HOKAN_AXIS,
			ADDRESS_OVER
		}

		#endregion // Define

		#region Variable

		/// <summary>エラーコード</summary>
		private SimuSortExceptionFXV.ERROR_NO m_iErrorNo;
		/// <summary>指摘された位置情報データ番号</summary>
		private int m_iPosiDataNo;
		/// <summary>指摘された位置情報データの軸</summary>
		private PosiCommonFXV.SRCH_AXIS_NO m_iAxis;
		/// <summary>指摘された位置情報データの配列クラス</summary>
		private PosiUnitDataFXV m_lpUnitData;

		#endregion // Variable
	}
}
