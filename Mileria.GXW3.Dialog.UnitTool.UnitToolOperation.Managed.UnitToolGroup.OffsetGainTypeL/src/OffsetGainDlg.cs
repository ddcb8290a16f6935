/*
 * Runs an offset/gain adjustment dialog for one I/O unit through an OffsetGainCabHandler.
 * Initialize has the user pick a unit, opens the handler and stores the unit's code, and
 * SetUnitName then shows the unit's start I/O and name. TimerBase polls the unit's mode and error
 * code and mirrors the code into the error box and buttons through ChangeErrorControls. ClearError
 * and CancelBase stop m_timer while they talk to the unit and restart it when the dialog stays
 * open. Failures set m_commErr or m_modeErr and call the overridable KillButtonEnable, and
 * CancelBase checks those flags when the form closes.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;

using System.Windows.Forms;

using Mileria.GXW3.Resource.StringTable.Managed;
using Mileria.GXW3.Resource.Common;
using Mileria.GXW3.Dialog.UnitTool.UnitToolOperation.Managed.UnitToolGroup.ProfileAccess;
using Mileria.GXW3.Dialog.UnitTool.Common.Managed;

namespace Mileria.GXW3.Dialog.UnitTool.UnitToolOperation.Managed.UnitToolGroup.OffsetGainTypeL
{
	/// <summary>
	/// Holds the handler, unit code and status flags shared by the error, close and polling paths;
	/// Initialize and KillButtonEnable are virtual so a derived form can extend them.
	/// </summary>
	public class OffsetGainDlg : Form
	{
		protected TextBox m_mfcUnitName;
		protected TextBox m_mfcErrCode;
		protected Button  m_mfcUnitErrDetails;
		protected Button  m_mfcErrClear;
		protected Button  m_mfcClose;
		/// <summary>
		/// Identification code from GetProperCode, 0 until Initialize succeeds; CancelBase compares
		/// it with the L60AD2DA2 code to pick its discard prompt.
		/// </summary>
		protected uint    m_unitCode;
		/// <summary>
		/// Set when a handler call returns failure in ClearError, CancelBase or TimerBase, and
		/// nothing in this class clears it; CancelBase then only shows a message and returns.
		/// </summary>
		protected bool    m_commErr;
		protected bool    m_formLoading;

		protected OffsetGainCabHandler m_handler;
		protected StringTable          m_stringTable;
		/// <summary>
		/// Its interval comes from the uint passed to StartErrorWatch, cast to int.
		/// </summary>
		protected Timer                m_timer;		// オフセットゲインモード用

		/// <summary>
		/// Profile error and alarm entries, loaded on first need by GetProfileErrorList and
		/// searched by GetErrorDetail; they are kept for the dialog's life, so later lookups reuse
		/// them.
		/// </summary>
		private List<ST_ERROR_INFO>  m_stErrorInfoList = new List<ST_ERROR_INFO>();
		private List<ST_ALARM_INFO>  m_stAlarmInfoList = new List<ST_ALARM_INFO>();

		/// <summary>
		/// Set through SetSettingFlg; CancelBase uses it to decide whether to prompt for discard or
		/// registration and whether to show the no-settings message.
		/// </summary>
		private bool      m_settingCheckFlg;
		/// <summary>
		/// Last error state and code written by ChangeErrorControls; m_errFlg blocks registration
		/// in CancelBase, and m_errCode is the code OnUnitErrorDetails looks up.
		/// </summary>
		private bool      m_errFlg;
		private ushort    m_errCode;

		/// <summary>
		/// Set by TimerBase when the unit is found outside offset/gain mode; CancelBase then
		/// returns at once, so no close or mode shift is attempted.
		/// </summary>
		protected bool    m_modeErr;

		private const int INTELLIOFFSET_HWDATA_SWITCHINFO_SWICH_4 = 2;

		/// <summary>
		/// Compared with the switch string read in CancelBase; only the normal-mode value leads
		/// CancelBase to shift the unit back to standard mode.
		/// </summary>
		protected const string INTELLIOFFSET_SWITCH_SZ_NOMALMODE		= "0";
		protected const string INTELLIOFFSET_SWITCH_SZ_OFFSETGAINMODE	= "F";

		protected const int  INTELLIOFFSETGAIN_GROUP_CH4			= 4;
		protected const int  INTELLIOFFSETGAIN_MAX_CH				= 8;

		/// <summary>
		/// Millisecond values when passed to StartErrorWatch, since Timer.Interval is in
		/// milliseconds.
		/// </summary>
		protected const uint INTELLIOFFSETGAIN_TIMER_VAL_AD			= 1000;
		protected const uint INTELLIOFFSETGAIN_TIMER_VAL_DA			= 5000;
		protected const uint INTELLIOFFSETGAIN_TIMER_VAL_TI			= 5000;

		protected const uint INTELLIOFFSETGAIN_TUNING_VAL_MIN		= 1;
		protected const uint INTELLIOFFSETGAIN_TUNING_VAL_MAX		= 3000;

		protected const uint INTELLIOFFSETGAIN_UNITCODE_L60AD4		= 32832;
		protected const uint INTELLIOFFSETGAIN_UNITCODE_L60ADVL8	= 32834;
		protected const uint INTELLIOFFSETGAIN_UNITCODE_L60ADIL8	= 32835;
		protected const uint INTELLIOFFSETGAIN_UNITCODE_L60DA4		= 33089;
		protected const uint INTELLIOFFSETGAIN_UNITCODE_L60DAVL8	= 33090;
		protected const uint INTELLIOFFSETGAIN_UNITCODE_L60DAIL8	= 33091;
		protected const uint INTELLIOFFSETGAIN_UNITCODE_L60AD42GH	= 32833;
		protected const uint INTELLIOFFSETGAIN_UNITCODE_L60AD2DA2	= 33857;

		/// <summary>
		/// Start I/O as four uppercase hex digits, a colon, then the name; for example address 32
		/// and name "X" give "0020:X".
		/// </summary>
		protected const string IO_UNIT_FORMAT						= "{0:X4}:{1}";

		public OffsetGainDlg()
		{
			m_settingCheckFlg = false;

			m_errFlg = false;
			m_errCode = 0;

			m_unitCode = 0;
			m_commErr = false;

			m_modeErr = false;

			m_formLoading = false;
		}

		/// <summary>
		/// Returns false when ShowUnitSelectDlg or Open fails; m_handler is replaced even then.
		/// SetUnitName, OnUnitErrorDetails and GetProfileErrorList read m_handler, so this must
		/// succeed before they run.
		/// </summary>
		public virtual bool Initialize ( uint groupType )
		{
			//==========================================================
			// CLオフセットゲイン処理ハンドラ初期化
			//==========================================================
			m_handler = new OffsetGainCabHandler();

			if ( !m_handler.ShowUnitSelectDlg( groupType ) )
			{
				return false;
			}

			//==========================================================
			// CLオープン処理
			//==========================================================
			if ( !m_handler.Open() )
			{
				return false;
			}

			//==========================================================
			// CL識別コード取得
			//==========================================================
			m_unitCode = m_handler.GetProperCode();

			return true;
		}

		/// <summary>
		/// Centres the form on its parent and fixes the border so the dialog cannot be resized.
		/// </summary>
		protected void OnInitDialog()
		{
			StartPosition = FormStartPosition.CenterParent;
			FormBorderStyle = FormBorderStyle.FixedDialog;
		}

		public void SetUnitName()
		{
			// Both values come from m_handler, so Initialize must have succeeded first.
			ushort ioAddress = m_handler.GetStartIO();
			string unitName = m_handler.GetUnitName();

			string str = "";

			str = string.Format( IO_UNIT_FORMAT, ioAddress, unitName );

			m_mfcUnitName.Text = str;
		}


		/// <summary>
		/// エラークリア
		/// </summary>
		/// <param name="offsetGainCabHandler">CEditオフセットゲインリトリガー処理ハンドラ</param>
		/// <param name="interval">タイマインターバル</param>
		/// <returns>処理結果</returns>
		public bool ClearError ( ref OffsetGainCabHandler offsetGainCabHandler, uint interval )
		{
			// A null handler returns false before the cursor or timer is touched.
			if ( null == offsetGainCabHandler )
			{
				return false;
			}

			Cursor.Current = Cursors.WaitCursor;

			//==========================================================
			// エラーチェックタイマー停止
			//==========================================================
			StopErrorWatch();

			//==========================================================
			// オフセットゲインリトリガーハンドラ ClearError 呼び出し
			//==========================================================
			OffsetGainCabHandler.OFFSETGAIN_RESULT retVal = OffsetGainCabHandler.OFFSETGAIN_RESULT.OFFSETGAIN_RESULT_FAILURE;

			retVal = offsetGainCabHandler.ClearError();

			// On failure the timer stays stopped, so polling does not resume, and the method
			// returns false.
			if ( OffsetGainCabHandler.OFFSETGAIN_RESULT.OFFSETGAIN_RESULT_FAILURE == retVal )
			{
				m_commErr = true;

				return false;
			}
			// A timeout shows a message and restarts polling without resetting the error display,
			// and every other result takes the reset path below.
			if ( OffsetGainCabHandler.OFFSETGAIN_RESULT.OFFSETGAIN_RESULT_TIMEOUT == retVal )
			{
				MessageBox.Show( m_stringTable.GetString( (GXW3StringID)GXW3StringTable_E.ID_UnitTool_OffsetGain_Info_Message_0013 ), m_stringTable.GetString( (GXW3StringID)Mileria.GXW3.Resource.Common.StringID.IDS_COMMON_APPNAME ), MessageBoxButtons.OK, MessageBoxIcon.Asterisk );

				// エラーチェックタイマー開始
				StartErrorWatch( interval );
			}
			else
			{
				// エラー状態リセット
				ChangeErrorControls( 0, false );

				// フォーカスを閉じるボタンに強制移動
				m_mfcClose.Focus();

				// エラーチェックタイマー開始
				StartErrorWatch( interval );
			}

			Cursor.Current = Cursors.Default;

			return true;
		}

		protected void StartErrorWatch ( uint interval )
		{
			// Timer.Interval rejects values below 1, so an interval of 0 throws here.
			m_timer.Interval = (int)interval;
			m_timer.Start();
		}

		protected void StopErrorWatch()
		{
			m_timer.Stop();
		}

		protected void SetSettingFlg ( bool settingFlg )
		{
			m_settingCheckFlg = settingFlg;
		}

		protected bool GetSettingFlg()
		{
			return m_settingCheckFlg;
		}

		/// <summary>
		/// A nonzero code shows as four decimal digits, for example 52 becomes "0052" and 12345
		/// stays "12345"; code 0 shows a string-table message instead. The detail and clear buttons
		/// follow errState.
		/// </summary>
		protected void ChangeErrorControls ( ushort errCode, bool errState )
		{
			string str = "";

			m_mfcUnitErrDetails.Enabled = errState;
			m_mfcErrClear.Enabled = errState;
			m_errFlg = errState;
			m_errCode = errCode;

			if ( 0 != errCode )
			{
				str = string.Format( "{0:D4}", errCode );
				m_mfcErrCode.Text = str;
			}
			else
			{
				str = m_stringTable.GetString( (GXW3StringID)GXW3StringTable_E.ID_UnitTool_OffsetGain_Info_Message_0015 );
				m_mfcErrCode.Text = str;
			}
		}

		protected bool GetErrFlg()
		{
			return m_errFlg;
		}

		// ユニットエラー詳細
		public void OnUnitErrorDetails()
		{
			string description = "";
			string solution = "";

			// Runs when either list is empty; GetProfileErrorList fetches only the lists that are
			// still empty.
			if ( 0 == m_stErrorInfoList.Count || 0 == m_stAlarmInfoList.Count )
			{
				// プロファイル情報取得
				GetProfileErrorList();
			}

			// GetErrorDetail returns true here even when no entry matches, because both strings
			// start non-null, so the detail dialog opens with fallback texts for unknown codes.
			if ( GetErrorDetail( m_errCode, ref description, ref solution ) )
			{
				OffsetGainUnitErrDetailDlg dlg = new OffsetGainUnitErrDetailDlg();

				dlg.SetShowErrorDetail( m_errCode, description, solution );
				dlg.ShowDialog();
				dlg.Dispose();
			}
		}


		/// <summary>
		/// 設定内容破棄（親クラス）
		/// </summary>
		/// <param name="offsetGainCabHandler">CEditオフセットゲインリトリガー処理ハンドラ</param>
		/// <returns>なし</returns>
		public void CancelBase ( ref OffsetGainCabHandler offsetGainCabHandler, long unitGroupType, uint interval, FormClosingEventArgs e )
		{
			// Runs while the form closes and sets e.Cancel to keep it open when the user cancels,
			// an error is pending, or registration fails or times out. Otherwise it stops polling,
			// closes the handler, reads the unit's switch, and for the normal-mode value reopens
			// the handler to shift the unit to standard mode.
			string str = "";
			string strSwitchInformation;
			OffsetGainCabHandler.OFFSETGAIN_RESULT retVal = OffsetGainCabHandler.OFFSETGAIN_RESULT.OFFSETGAIN_RESULT_FAILURE;
			ushort errCode = 0;


			//==========================================================
			// オフセットゲインリトリガーハンドラ NULLチェック
			//==========================================================
			if ( null == offsetGainCabHandler )
			{
				return;
			}

			//==========================================================
			// 通信エラー発生チェック
			//==========================================================
			if ( m_commErr )
			{
				str = m_stringTable.GetString( (GXW3StringID)GXW3StringTable_E.ID_UnitTool_OffsetGain_Info_Message_0017 );

				MessageBox.Show( str, m_stringTable.GetString( (GXW3StringID)Mileria.GXW3.Resource.Common.StringID.IDS_COMMON_APPNAME ), MessageBoxButtons.OK, MessageBoxIcon.Asterisk );

				return;
			}

			//==========================================================
			// モードエラー発生チェック
			//==========================================================
			if ( m_modeErr )
			{
				return;
			}

			//==========================================================
			// 設定内容破棄作業開始
			//==========================================================
			// 設定をしたかチェック
			if ( GetSettingFlg() )
			{
				// 破棄要求メッセージ取得
				if ( INTELLIOFFSETGAIN_UNITCODE_L60AD2DA2 == m_unitCode )
				{
					str = m_stringTable.GetString( (GXW3StringID)GXW3StringTable_E.ID_UnitTool_OffsetGain_Info_Message_0120 );
				}
				else
				{
					str = m_stringTable.GetString( (GXW3StringID)GXW3StringTable_E.ID_UnitTool_OffsetGain_Info_Message_0018 );
					if ( (long)OffsetGainCabHandler.OFFSETGAIN_GROUP_TYPE.OFFSETGAIN_GROUP_AD == unitGroupType )
					{
						str += "\n" + m_stringTable.GetString( (GXW3StringID)GXW3StringTable_E.ID_UnitTool_OffsetGain_Info_Message_0019 );
					}
				}
				// Cancel is the default button, so Enter cancels; Yes registers the settings, No
				// skips registration and continues to close, and Cancel keeps the form open.
				DialogResult dr = MessageBox.Show( str, m_stringTable.GetString( (GXW3StringID)Mileria.GXW3.Resource.Common.StringID.IDS_COMMON_APPNAME ), MessageBoxButtons.YesNoCancel, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button3 );

				if ( DialogResult.Cancel != dr )
				{
					// OK ボタン押下
					if ( DialogResult.Yes == dr )
					{
						// エラー検知チェック
						if ( GetErrFlg() )
						{
							str = m_stringTable.GetString( (GXW3StringID)GXW3StringTable_E.ID_UnitTool_OffsetGain_Info_Message_0004 );

							MessageBox.Show( str, m_stringTable.GetString( (GXW3StringID)Mileria.GXW3.Resource.Common.StringID.IDS_COMMON_APPNAME ), MessageBoxButtons.OK, MessageBoxIcon.Asterisk );

							e.Cancel = true;

							return;
						}
						else
						{
							// エラーチェックタイマー停止
							StopErrorWatch();

							// オフセットゲインリトリガーハンドラ RegisterOffsetGain 呼び出し
							retVal = offsetGainCabHandler.RegisterOffsetGain();

							// Failure leaves polling off and the form open; a timeout restarts
							// polling and also keeps the form open.
							if ( OffsetGainCabHandler.OFFSETGAIN_RESULT.OFFSETGAIN_RESULT_FAILURE == retVal )
							{
								m_commErr = true;

								KillButtonEnable();

								e.Cancel = true;

								return;
							}
							else if ( OffsetGainCabHandler.OFFSETGAIN_RESULT.OFFSETGAIN_RESULT_TIMEOUT == retVal )
							{
								str = m_stringTable.GetString( (GXW3StringID)GXW3StringTable_E.ID_UnitTool_OffsetGain_Info_Message_0011 );

								MessageBox.Show( str, m_stringTable.GetString( (GXW3StringID)Mileria.GXW3.Resource.Common.StringID.IDS_COMMON_APPNAME ), MessageBoxButtons.OK, MessageBoxIcon.Asterisk );

								// エラーチェックタイマー開始
								StartErrorWatch( interval );

								e.Cancel = true;

								return;
							}

							// オフセットゲインリトリガーハンドラ GetErrorCode 呼び出し
							retVal = offsetGainCabHandler.GetErrorCode( ref errCode );

							// Any result other than success, timeout included, counts as a
							// communication failure here.
							if ( OffsetGainCabHandler.OFFSETGAIN_RESULT.OFFSETGAIN_RESULT_SUCCESS != retVal )
							{
								m_commErr = true;

								KillButtonEnable();

								e.Cancel = true;

								return;
							}

							// エラーコードAPI エラーチェック
							if ( 0 != errCode )
							{
								// エラー状態セット
								ChangeErrorControls( errCode, true );

								// エラーメッセージ表示
								str = m_stringTable.GetString( (GXW3StringID)GXW3StringTable_E.ID_UnitTool_OffsetGain_Info_Message_0004 );
								MessageBox.Show( str, m_stringTable.GetString( (GXW3StringID)Mileria.GXW3.Resource.Common.StringID.IDS_COMMON_APPNAME ), MessageBoxButtons.OK, MessageBoxIcon.Asterisk );

								// エラーチェックタイマー開始
								StartErrorWatch( interval );

								e.Cancel = true;

								return;
							}
						}
					}
				}
				else
				{
					// 「キャンセル」ボタン押下時は閉じない
					e.Cancel = true;

					return;
				}
			}
			//==========================================================
			// 設定内容破棄作業終了
			//==========================================================

			//==========================================================
			// タイマ・CLクローズ
			//==========================================================
			StopErrorWatch();
			// If Close fails the method returns without cancelling, so the form still closes.
			if ( !offsetGainCabHandler.Close() )
			{
				return;
			}

			//==========================================================
			// ユニット補正値設定スイッチ（SW484）取得
			//==========================================================
			strSwitchInformation = INTELLIOFFSET_SWITCH_SZ_NOMALMODE;
			if ( !offsetGainCabHandler.GetSwitchInformationData( offsetGainCabHandler.GetSlotNoIO(), ref strSwitchInformation ) )
			{
				// 取得失敗
				str = m_stringTable.GetString( (GXW3StringID)GXW3StringTable_E.ID_UnitTool_OffsetGain_Info_Message_0016 );

				MessageBox.Show( str, m_stringTable.GetString( (GXW3StringID)Mileria.GXW3.Resource.Common.StringID.IDS_COMMON_APPNAME ), MessageBoxButtons.OK, MessageBoxIcon.Asterisk );

				return;
			}

			//==========================================================
			// 設定関連作業開始
			//==========================================================
			// 設定なし
			if ( !GetSettingFlg() )
			{
				str = m_stringTable.GetString( (GXW3StringID)GXW3StringTable_E.ID_UnitTool_OffsetGain_Info_Message_0006 );
				MessageBox.Show( str, m_stringTable.GetString( (GXW3StringID)Mileria.GXW3.Resource.Common.StringID.IDS_COMMON_APPNAME ), MessageBoxButtons.OK, MessageBoxIcon.Asterisk );
			}
			//==========================================================
			// 設定関連作業終了
			//==========================================================

			//==========================================================
			// 終了時スイッチが0の場合
			//==========================================================
			if ( INTELLIOFFSET_SWITCH_SZ_NOMALMODE == strSwitchInformation )
			{
				// オフセットゲインモード→通常モード切替処理
				if ( !offsetGainCabHandler.Open() )
				{
					return;
				}

				retVal = offsetGainCabHandler.ShiftMode( OffsetGainCabHandler.OFFSETGAIN_MODE.OFFSETGAIN_MODE_STANDARD, (uint)unitGroupType );

				// Failure returns silently and a timeout shows a message; neither sets e.Cancel,
				// so the form closes in both cases.
				if ( OffsetGainCabHandler.OFFSETGAIN_RESULT.OFFSETGAIN_RESULT_FAILURE == retVal )
				{
					return;
				}
				else if ( OffsetGainCabHandler.OFFSETGAIN_RESULT.OFFSETGAIN_RESULT_TIMEOUT == retVal )
				{
					str = m_stringTable.GetString( (GXW3StringID)GXW3StringTable_E.ID_UnitTool_OffsetGain_Info_Message_0012 );

					MessageBox.Show( str, m_stringTable.GetString( (GXW3StringID)Mileria.GXW3.Resource.Common.StringID.IDS_COMMON_APPNAME ), MessageBoxButtons.OK, MessageBoxIcon.Asterisk );

					return;
				}
			}
		}


		/// <summary>
		/// エラー状態監視（親クラス）
		/// </summary>
		/// <param name="offsetGainCabHandler">CEditオフセットゲインリトリガー処理ハンドラ</param>
		/// <param name="interval">繰返し時間</param>
		/// <returns>なし</returns>
		public void TimerBase ( ref OffsetGainCabHandler offsetGainCabHandler, uint interval )
		{
			// Handles one poll: stops m_timer, checks the mode, reads the error code, updates the
			// controls and restarts m_timer. Every failing return skips the restart, so polling
			// ends after a communication or mode error.
			ushort errCode = 0;

			//==========================================================
			// 自己増殖防止
			//==========================================================
			StopErrorWatch();

			OffsetGainCabHandler.OFFSETGAIN_RESULT retVal = OffsetGainCabHandler.OFFSETGAIN_RESULT.OFFSETGAIN_RESULT_FAILURE;
			OffsetGainCabHandler.OFFSETGAIN_MODE mode = OffsetGainCabHandler.OFFSETGAIN_MODE.OFFSETGAIN_MODE_UNKNOWN;

			//==========================================================
			// オフセットゲインリトリガーハンドラ GetMode 呼び出し
			//==========================================================
			retVal = offsetGainCabHandler.GetMode( ref mode );

			if ( OffsetGainCabHandler.OFFSETGAIN_RESULT.OFFSETGAIN_RESULT_SUCCESS != retVal )
			{
				m_commErr = true;

				KillButtonEnable();

				return;
			}

			// モード不正エラーチェック
			if ( OffsetGainCabHandler.OFFSETGAIN_MODE.OFFSETGAIN_MODE_OFFSETGAIN != mode )
			{
				MessageBox.Show( m_stringTable.GetString( (GXW3StringID)GXW3StringTable_E.ID_UnitTool_OffsetGain_Info_Message_0010 ), m_stringTable.GetString( (GXW3StringID)Mileria.GXW3.Resource.Common.StringID.IDS_COMMON_APPNAME ), MessageBoxButtons.OK, MessageBoxIcon.Asterisk );

				m_modeErr = true;

				KillButtonEnable();

				return;
			}


			//==========================================================
			// オフセットゲインリトリガーハンドラ GetErrorCode 呼び出し
			//==========================================================
			retVal = offsetGainCabHandler.GetErrorCode( ref errCode );

			if ( OffsetGainCabHandler.OFFSETGAIN_RESULT.OFFSETGAIN_RESULT_SUCCESS != retVal )
			{
				m_commErr = true;

				KillButtonEnable();

				return;
			}

			//オフセットゲインAD設定エラー
			if ( 0 != errCode )
			{
				// エラー状態セット
				ChangeErrorControls( errCode, true );
			}
			else
			{
				// エラー状態解除
				ChangeErrorControls( errCode, false );
			}

			//==========================================================
			// 自己増殖抑止再開
			//==========================================================
			StartErrorWatch( interval );
		}

		/// <summary>
		/// Called after communication, mode and registration failures; it is empty here, so a
		/// derived dialog decides which controls to disable.
		/// </summary>
		public virtual void KillButtonEnable()
		{
		}

		/// <summary>
		/// Searches errors first, then alarms, and takes the first match in list order, so an error
		/// wins when a code appears in both. Empty results fall back to string-table texts; for
		/// example, a code found in neither list returns true with both default texts.
		/// </summary>
		private bool GetErrorDetail( int errCode, ref string description, ref string solution )
		{
			if ( null == description | null == solution )
			{
				return false;
			}

			bool retVal = false;

			foreach ( ST_ERROR_INFO stErrorInfo in m_stErrorInfoList )
			{
				if ( errCode == stErrorInfo.iErrorCode )
				{
					// エラー検索
					description = stErrorInfo.szCause;
					solution = stErrorInfo.szSolution;
					retVal = true;
					break;
				}
			}

			if ( !retVal )
			{
				foreach ( ST_ALARM_INFO stAlarmInfo in m_stAlarmInfoList )
				{
					if ( errCode == stAlarmInfo.iAlarmCode )
					{
						// エラーが見つからないためワーニング検索
						description = stAlarmInfo.szCause;
						solution = stAlarmInfo.szSolution;

						break;
					}
				}
			}

			if ( string.IsNullOrEmpty( description ) )
			{
				// 原因の文言
				description = m_stringTable.GetString( (GXW3StringID)GXW3StringTable_E.ID_UnitTool_OffsetGain_Detail_0000 );
			}

			if ( string.IsNullOrEmpty( solution ) )
			{
				// 対処の文言
				solution = m_stringTable.GetString( (GXW3StringID)GXW3StringTable_E.ID_UnitTool_OffsetGain_Detail_0001 );
			}
			return true;
		}

		/// <summary>
		/// Fills only the lists that are still empty from the profile for the current unit name. If
		/// Initialize or the error fetch fails it stops, leaving the alarm list empty, and the next
		/// OnUnitErrorDetails call tries again.
		/// </summary>
		private void GetProfileErrorList()
		{
			using ( IProfileAccessor profileAccessor = new ProfileAccessor() )
			{
				string unitName = m_handler.GetUnitName();

				//-----------------------------------------------------------
				//	PA初期化
				//-----------------------------------------------------------
				if ( !profileAccessor.Initialize( unitName ) )
				{
					return;
				}

				//-----------------------------------------------------------
				//	CL-エラー情報取得
				//-----------------------------------------------------------
				if ( m_stErrorInfoList.Count == 0 )
				{
					if ( !profileAccessor.GetErrorInfo( ref m_stErrorInfoList ) )
					{
						return;
					}
				}


				//-----------------------------------------------------------
				//	CL-アラーム情報取得
				//-----------------------------------------------------------
				if ( m_stAlarmInfoList.Count == 0 )
				{
					if ( !profileAccessor.GetAlarmInfo( ref m_stAlarmInfoList ) )
					{
						return;
					}
				}
			}
		}
	}
}
