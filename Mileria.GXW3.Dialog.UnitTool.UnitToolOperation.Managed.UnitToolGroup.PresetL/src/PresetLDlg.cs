/*
 * Monitors and operates the counter channels of one unit at a fixed I/O address. The constructor
 * sizes parallel per-channel value and device-string lists from the unit code, and Initialize must
 * follow it: it builds the controls, sets localized text and starts monitoring through the
 * PresetLMgr passed in. While monitoring runs, a 5000 ms timer reads the channel values through
 * the manager and rewrites the grid. The preset-value, preset and outside-preset actions take the
 * selected row as the channel, pause the timer, check the unit's error state, write devices
 * through the manager, re-read them and resume the timer. m_bTimerStatus must stay in step with
 * every Start and Stop of m_timer_Monitor.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Mileria.GXW3.Resource.StringTable.Managed;
using Mileria.GXW3.Resource.Common;
using Mileria.GXW3.Standard.Managed;

/// <summary>
/// プリセットモニタ ダイアログ クラス
/// </summary>
namespace Mileria.GXW3.Dialog.UnitTool.UnitToolOperation.Managed.UnitToolGroup.PresetL
{
	/// <summary>プリセットダイアログクラスです。</summary>
	public partial class PresetLDlg : Form
	{
		//******************************************************************
		//
		// 定数定義
		//
		//******************************************************************

		/// <summary>スロット数の定義（基本Uの最大ベース分）</summary>
		public const Int32	SYSMON_MAXBASE		=		8;

		/// <summary>スロット数の定義（拡張Uの最大スロット分）</summary>
		public const Int32	SYSMON_MAXSLOT		=		65;

		/// <summary>
		/// 0x80　インテリジェント機能ユニット：ユニット種別
		/// </summary>
		public const Int32	UNITTYPEACT_INTELLIGENTUNIT		=		0x80;
		/// <summary>
		/// 監視状態(ON) 定義
		/// </summary>
		public const Int32 MONITOR_ON                     = 0; //監視ON
		/// <summary>
		/// 監視状態(OFF) 定義
		/// </summary>
		public const Int32 MONITOR_OFF                    = 1;  //監視OFF

		/// <summary>FALSE定数</summary>
		public const Boolean	FLG_OFF			=	false;
		/// <summary>
		///  0 : 成功
		/// </summary>
		public const ulong SUCCESS = 0x0000;       // 成功

		/// <summary>
		/// 入力Yのモニタ結果状態（On）
		/// </summary>
		public const int DEVICE_ON = 0;
		/// <summary>
		/// 入力Yのモニタ結果状態（OFF）
		/// </summary>
		public const int DEVICE_OFF = 1;

		/// <summary>
		/// ファンクションバージョンC以上ユニット用デバイスフォーマットX
		/// </summary>
		public const String DEVICE_HEX_FORMAT_X = "X{0:X}";
		/// <summary>
		/// ファンクションバージョンC以上ユニット用デバイスフォーマットY
		/// </summary>
		public const String DEVICE_HEX_FORMAT_Y = "Y{0:X}";
		/// <summary>
		/// ファンクションバージョンC以上ユニット用デバイスフォーマットU/G
		/// </summary>
		public const String DEVICE_HEX_FORMAT_G = "U{0:X}\\G{1:d}";
		/// <summary>
		/// ファンクションバージョンC以上ユニット用デバイスデータの区切り文字
		/// </summary>
		public const String DEVICE_DELIMITA = "\0";

		/// <summary>
		/// プリセット値の変更した場合
		/// </summary>
		public const Int32 PRESETVALUE_CHANGE = 3;

		/// <summary>
		/// プリセットを行った場合
		/// </summary>
		public const Int32 ON_PRESET = 2;

		/// <summary>
		/// 外部プリセットを行った場合
		/// </summary>
		public const Int32 ON_OUTSIDEPRESET = 4;

		/// <summary>
		/// システムモニタのユニットエラー定義
		/// </summary>
		public enum DZDEF_CAB_SYSMON_ERROR
		{
			/// <summary>
			/// usUnitErr in the system monitor data is compared against MINOR elsewhere, so only
			/// MODERATE (2) and MAJOR (3) count as "greater than MINOR" and block the preset
			/// actions.
			/// </summary>
			DZDEF_CAB_SYSMON_ERROR_NON					= 0x00,	/// 正常
			DZDEF_CAB_SYSMON_ERROR_MINOR				= 0x01,	/// 軽故障
			DZDEF_CAB_SYSMON_ERROR_MODERATE				= 0x02,	/// 重故障
			DZDEF_CAB_SYSMON_ERROR_MAJOR				= 0x03,	/// 致命的故障
		}

		/// <summary>
		/// プリセットモニタ画面のデバイス文字列
		/// </summary>
		public struct PresetBuffer
		{
			/// <summary>カウント許可デバイス</summary>
			public string szCount;
			/// <summary>プリセット要求デバイス</summary>
			public string szPreset;
			/// <summary>外部プリセット検出デバイス</summary>
			public string szOutsidePreset;
			/// <summary>外部プリセット検出リセットデバイス</summary>
			public string szOutsideReset;
			/// <summary>プリセット値デバイス</summary>
			public string szPresetValue;
			/// <summary>現在値デバイス</summary>
			public string szPresentValue;
		}

		/// <summary>
		/// プリセットモニタ画面のモニタ値
		/// </summary>
		public struct PresetValue
		{
			/// <summary>カウント方法</summary>
			public bool bCount;
			/// <summary>プリセット値</summary>
			public int iPresetValue;
			/// <summary>現在値</summary>
			public int iPresent;
			/// <summary>プリセット状態</summary>
			public bool bPreset;
			/// <summary>外部プリセット状態</summary>
			public bool bOutsidePreset;
		}

		/// <summary>
		/// Set only in Initialize. Every method except the constructor dereferences it, so
		/// Initialize must run before any other member or event handler is used.
		/// </summary>
		private PresetLMgr  m_PresetMgr                  = null;

		/// <summary>
		/// プリセットモニタ画面のデバイス設定構造体
		/// </summary>
		protected List <PresetValue> m_PresetValueList   = null;


		/// <summary>
		/// プリセットモニタ画面のデバイスリスト
		/// </summary>
		protected List <PresetBuffer> m_PresetBufferList = null;

		/// <summary>
		///プリセットモニタ画面のデバイスの合計バイト数
		/// </summary>
		private ulong m_ulLength                         = 0;

		/// <summary>
		///プリセットモニタ画面の有効CH数
		/// </summary>
		private Int32 m_iCH                              = 0;

		/// <summary>
		///プリセットモニタ画面ののI/Oアドレス
		/// </summary>
		private Int32 m_lIOAdress                        = 0;

		/// <summary>
		///プリセットモニタ画面のCH所得用文字列
		/// </summary>
		private string m_szCH                            = "";

		/// <summary>
		///プリセットモニタ画面の対象ユニット名
		/// </summary>
		private string m_szUnitName                      = "";

		/// <summary>
		///プリセットモニタ画面のユニットコード
		/// </summary>
		private ushort m_usUnitCode                      = 0;

		/// <summary>
		///プリセットモニタ画面のタイマー状態
		/// </summary>
		private Boolean m_bTimerStatus                   = false;

		/// <summary>デストラクタ</summary>
		~PresetLDlg()
		{
			// 最終リリースによるメモリ解放
			m_timer_Monitor.Dispose();
		}

		/// <summary>
		/// コンストラクタ設定
		/// </summary>
		/// <param name="selectDlgData"> ユニット選択画面の情報</param>
		public PresetLDlg( PresetLMgr.UNITINFODATA selectDlgData )
		{
			// The start I/O address serves three purposes: finding the unit's slot in
			// CheckSysMonData, deriving every device address in SetMonitorDeviceList, and building
			// the title label.
			m_lIOAdress = selectDlgData.usStartIO;
			// The proper code is narrowed to 16 bits. Only the two codes in the switch below give
			// the dialog any channels.
			m_usUnitCode = (ushort)selectDlgData.uiProperCode;
			m_ulLength = 0;
			m_szCH = "";
			m_szUnitName = "";
			m_bTimerStatus = false;
			m_PresetValueList = new List<PresetValue>();
			m_PresetBufferList = new List<PresetBuffer>();

			// The two structs are value types, so each Add below stores a copy. Reusing one local
			// for every channel therefore does not share state between list entries.
			PresetValue Value = new PresetValue();
			PresetBuffer Buffer = new PresetBuffer();
			// For any unit code other than these two, m_iCH stays 0. Both lists then stay empty
			// and the grid gets no rows.
			switch ( m_usUnitCode )
			{
				case 0xD040:
					m_iCH = 2;
					m_szCH = m_iCH.ToString();
					m_szUnitName = "LD62";
					break;
				case 0xD041:
					m_iCH = 2;
					m_szCH = m_iCH.ToString();
					m_szUnitName = "LD62D";
					break;
			}

			// Both lists get exactly m_iCH zeroed entries. SetMonitorDeviceList and the grid code
			// later index them by channel without adding to them.
			for ( int i = 0; i < m_iCH; i++ )
			{
				Value.bCount = false;
				Value.bOutsidePreset = false;
				Value.bPreset = false;
				Value.iPresent = 0;
				Value.iPresetValue = 0;
				Buffer.szCount = "";
				Buffer.szOutsidePreset = "";
				Buffer.szOutsideReset = "";
				Buffer.szPreset = "";
				Buffer.szPresentValue = "";
				Buffer.szPresetValue = "";
				m_PresetValueList.Add(Value);
				m_PresetBufferList.Add(Buffer);
			}
		}

		/// <summary>
		/// 初期化
		/// </summary>
		/// <param name="presetMgr">プリセットモニタのマネージャ</param>
		/// <returns>成否</returns>
		public Boolean Initialize( PresetLMgr presetMgr )
		{
			// マネージャの格納
			m_PresetMgr = presetMgr;

			// フォント変更
			FontSizeAdjustment.ChangeFontName( this, m_PresetMgr.GetFontName() );

			//言語による微調整
			if ( "ko-KR" == m_PresetMgr.GetCulture() || "zh-TW" == m_PresetMgr.GetCulture() )
			{
				// Korean and Traditional Chinese UIs get an 8-point font. This is done before
				// InitializeComponent so the designer-created controls inherit the size.
				int fontSize = 8;
				this.Font = new System.Drawing.Font( this.Font.Name, fontSize, this.Font.Style, System.Drawing.GraphicsUnit.Point, this.Font.GdiCharSet, this.Font.GdiVerticalFont );
			}

			// The designer controls, including m_timer_Monitor, are created only here and not in
			// the constructor. Until Initialize runs, every control field is null.
			InitializeComponent();

			// Runs after InitializeComponent because it walks this.Controls, which is empty before
			// that call.
			IntelliTextRenderCtrl.ChgTextRender( this.Controls );

			// 各文字列を設定
			this.Text = m_PresetMgr.GetString( GXW3StringID.IDS_DSUNITTOOL_OPE_PRESETLMONITOR );
			// モニタ状態(タイトル)
			m_groupBox_MonitorStatus.Text = m_PresetMgr.GetString( GXW3StringID.IDS_UNITTOOL_MONISTATUSTITEL );

			// モニタユニット(タイトル)
			m_label_TargetUnit.Text = m_PresetMgr.GetString( GXW3StringID.IDS_UNITTOOL_MONITORUNIT );

			// プリセット(タイトル)
			m_groupBox_Preset.Text = m_PresetMgr.GetString( GXW3StringID.IDS_DSUNITTOOL_OPE_PRESETLMONITOR );

			// 現在値(タイトル)
			m_label_Present.Text = m_PresetMgr.GetString( GXW3StringID.IDS_UNITTOOL_PRESETMONI_PRESETVALUE );

			// 閉じるボタン
			m_btn_Close.Text = m_PresetMgr.GetString( GXW3StringID.IDS_UNITTOOL_BTN_FOLCEEXIT );
			// プリセット値設定ボタン
			m_btn_PresetValue.Text = m_PresetMgr.GetString( GXW3StringID.IDS_UNITTOOL_PRESETMONI_PRESETVALUEFREEZ );
			// プリセットボタン
			m_btn_Preset.Text = m_PresetMgr.GetString( GXW3StringID.IDS_UNITTOOL_BTN_OWNPRESET );
			// 外部プリセットボタン
			m_btn_OutsidePreset.Text = m_PresetMgr.GetString( GXW3StringID.IDS_UNITTOOL_PRESETMONI_OUTPRESETFREEZ );
			// CH
			Column1.HeaderText = m_PresetMgr.GetString( GXW3StringID.IDS_DS_UNITTOOL_PRESETMONI_CH );
			// カウント方法
			Column2.HeaderText = m_PresetMgr.GetString( GXW3StringID.IDS_DS_UNITTOOL_PRESETMONI_COUNTMODE );
			// 現在値
			Column3.HeaderText = m_PresetMgr.GetString( GXW3StringID.IDS_DS_UNITTOOL_PRESETMONI_NOWVALUE );
			// プリセット値
			Column4.HeaderText = m_PresetMgr.GetString( GXW3StringID.IDS_DS_UNITTOOL_PRESETMONI_PRESETVALUE );
			// プリセット状態
			Column5.HeaderText = m_PresetMgr.GetString( GXW3StringID.IDS_DS_UNITTOOL_PRESETMONI_PRESETSTATUS );

			// タイマーを止める
			m_timer_Monitor.Stop();

			// モニタを開始する。
			if ( !m_PresetMgr.StartMonitor() )
			{
				// If monitoring cannot start, the dialog closes at once and returns false. The row
				// selection and label setup below are skipped.
				Close();
				return false;
			}

			//1CH目の行をハイライト表示
			int i = 0;
			// Selects CH1's row so the action buttons have a channel to act on. Indexing row 0
			// needs the grid to already hold a row at this point.
			m_dataGridView_PresetStatus.Rows[i].Selected = true;
			m_dataGridView_PresetStatus.StandardTab = true;

			// 対象ユニットのテキスト設定
			m_label_TargetUnitName.Text = m_lIOAdress.ToString( "X4" ) + ":" + m_szUnitName;

			// コントロールを有効無効設定する
			UpdateControls();

			// The target label shows the address as four hex digits. For example, address 0x20
			// with code 0xD040 displays "0020:LD62".
			return true;
		}

		/// <summary>
		///プリセット状態によってコントロールを有効無効設定する
		/// </summary>
		public void UpdateControls()
		{
			// モニタ中？
			if ( false == m_PresetMgr.IsMonitor() )
			{
				// プリセット操作ボタン非活性化
				m_btn_Preset.Enabled = false;
				// All three write actions stay disabled while the manager reports no monitoring.
				// Their handlers also return early in that state.
				m_btn_PresetValue.Enabled = false;
				m_btn_OutsidePreset.Enabled = false;

				// モニタステータスボタンの表示変更
				m_btn_Monitor.Text = m_PresetMgr.GetString( GXW3StringID.IDS_UNITTOOL_BTN_MONSTART );

				// モニタステータス表示変更
				m_label_MonitorStatus.Text = m_PresetMgr.GetString( GXW3StringID.IDS_UNITTOOL_MONITORSTATUS_STOP );
				// The same label text and colour pair is toggled in the else branch, so the label
				// always reflects the state IsMonitor reports at the time of the call.
				m_label_MonitorStatus.BackColor = System.Drawing.SystemColors.Control;
			}
			else
			{
				// プリセット操作ボタン活性化
				m_btn_Preset.Enabled = true;
				m_btn_PresetValue.Enabled = true;
				m_btn_OutsidePreset.Enabled = true;

				// モニタステータスボタンの表示変更
				m_btn_Monitor.Text = m_PresetMgr.GetString( GXW3StringID.IDS_UNITTOOL_BTN_MONSTOP );

				// モニタステータス表示変更
				m_label_MonitorStatus.Text = m_PresetMgr.GetString( GXW3StringID.IDS_UNITTOOL_MONITORSTATUS_MONITOR );
				m_label_MonitorStatus.BackColor = System.Drawing.Color.LawnGreen;
			}
		}

		/// <summary>
		/// モニタ用のタイマ更新
		/// </summary>
		/// <returns>成否</returns>
		public Boolean UpdateMonitorTimerEvent()
		{
		// プリセットのデバイスを取得する
		if (GetPresetSetting() == false)
		{
			// A failed read clears the manager's monitor flag before stopping the timer.
			// StopMonitorTimer then calls UpdateControls, which sees the stopped state and
			// disables the buttons.
			if( true == m_PresetMgr.IsMonitor() )
			{
			  m_PresetMgr.SetMonitorStatus( false );
			}
 			 // This stops the timer and sets m_bTimerStatus to false. The tick handler relies on
 			 // that and does not restart the timer when false is returned.
 			 StopMonitorTimer();
			 return false;
		 }
		return true;
		}

		/// <summary>
		/// プリセットのデバイスを取得する
		/// </summary>
		/// <returns>成否</returns>
		public Boolean GetPresetSetting()
		{
			// デバイスの読み込み成功？
			bool bSuccess =	m_PresetMgr.DeviceRead( m_PresetValueList );
			// DeviceRead gets the shared m_PresetValueList and fills it in. The grid is redrawn
			// only on success, so a failed read leaves the last good values on screen.
			if ( bSuccess )
			{
				// 監視値の更新
				SetMonitorValue( m_PresetValueList); // プリセットデバイスの設定
			}
			return bSuccess;
		}

		/// <summary>
		/// システムモニタデータから対象ユニットの実装状態を確認する。
		/// </summary>
		/// <param name="stsystemMonitorData">システムモニタデータ</param>
		/// <param name="bErrorFlg">対象ユニットが見つからない、または一致しない場合true</param>
		/// <param name="bFuncVer">確認処理が中断された場合false</param>
		/// <returns>成功の場合はTRUE、失敗の場合はFALSE</returns>
		public Boolean CheckSysMonData( PresetLMgr.STSYSMONITORDATA stsystemMonitorData,
											    ref Boolean bErrorFlg,  ref Boolean bFuncVer )
		{

			// bRet stays false unless a matching, equipped slot passes GetUnitCodeFromIOAddress.
			// bErrorFlg starts true and is cleared only when a slot matches the address and is
			// typed as an intelligent unit.
			Boolean				bRet            = false;
			bErrorFlg                           = true;

			// Scans SYSMON_MAXSLOT * 2 = 130 entries. The loop does not stop at a match, so a
			// later matching slot is evaluated too and can overwrite bRet.
			for ( int slotNo = 0; SYSMON_MAXSLOT * 2 > slotNo; slotNo++ )
			{
				// 取得したスロットの先頭I/OアドレスがPからのプリセットモニタが扱うユニットのアドレスと一致するか確認する。
				// "ユニット実装なし"、"1つ前の拡張ベースユニットの32ビット特殊機能ユニット部"はアドレス範囲に出てこないので探索対象外
				// "領域外設定"は扱わない
				// 特殊機能ユニットの情報と対象ユニットが一致するか確認する

				// インテリジェント機能ユニットの情報判定
				if ( UNITTYPEACT_INTELLIGENTUNIT == stsystemMonitorData.IoSlotDetailArray[slotNo].usUnitTypeAct
					&& m_lIOAdress == stsystemMonitorData.IoSlotDetailArray[slotNo].iIONo )
				{
					// 選択中ユニット情報が目標のユニット取得できました
					bErrorFlg = false;

					// 管理CPU=*1の場合、コントロール不可エラーを起こす
					if ( true != m_PresetMgr.IsControlableUnit(stsystemMonitorData.IoSlotDetailArray[slotNo].usManagementCpu))
					{
						// When the slot's managing CPU cannot be controlled, monitoring stops, the
						// user is told, and the dialog closes. bFuncVer becomes false, and the
						// method returns whatever bRet holds.
						m_PresetMgr.StopMonitor();
						MessageBox.Show( m_PresetMgr.GetString( GXW3StringID.IDS_UNITTOOL_ERRMSG_EXIT_CPU ),
							m_PresetMgr.GetString( (GXW3StringID)StringID.IDS_COMMON_APPNAME ),
							MessageBoxButtons.OK, MessageBoxIcon.Asterisk, MessageBoxDefaultButton.Button1 );
						Close();
						// bFuncVer is only ever set to false here. On every other path it keeps
						// the value the caller passed in.
						bFuncVer = false;
						break;
					}

					// モジュール実装ありの場合
					if ( stsystemMonitorData.IoSlotDetailArray[slotNo].bUnitEquip )
					{
						// 選択中ユニット情報を選択中ユニットモニタ範囲内のI/Oを取得する
						bRet = m_PresetMgr.GetUnitCodeFromIOAddress( m_lIOAdress, ref stsystemMonitorData );

						// 失敗の場合終了
						if ( !bRet )
						{
							// GetUnitCodeFromIOAddress receives the monitor data by ref, so the
							// unit-code comparison below uses whatever that call left in the slot
							// entry.
							m_PresetMgr.StopMonitor();
							bFuncVer = false;
							break;
						}
						// ユニットコードが異なる?
						if ( m_usUnitCode != stsystemMonitorData.IoSlotDetailArray[slotNo].usUnitCode )
						{
							// A unit code that differs from the one the dialog was built for
							// returns immediately, with bErrorFlg set to true again.
							bErrorFlg = true;
							return false;
						}
					}
				}
			}

			// Returns true only when a matching slot was equipped and its unit code checks
			// succeeded.
			return bRet;
		}

		/// <summary>
		/// プリセットモニタ用画面の表示
		/// </summary>
		/// <param name="presetDeviceList">設定画面の表示するリスト</param>
		public void SetMonitorValue( List < PresetValue > presetDeviceList )
		{
			// IO行表示データ書き換え
			// モニタ中に削除した場合を含むため、喪失時は再作成
			for ( int i = 0 ; i < m_iCH ; i++ )
			{
				// Adds one row per pass while the count differs from m_iCH. For example, with an
				// empty grid and m_iCH = 2, pass 0 adds row 0 and pass 1 adds row 1, so row i
				// exists before it is written.
				if ( m_dataGridView_PresetStatus.Rows.Count != m_iCH )
				{
					m_dataGridView_PresetStatus.Rows.Add();
				}
				// CH
				m_dataGridView_PresetStatus[ 0, i ].Value = "CH" + ( i + 1 ).ToString();

				// カウント方法
				if (false == m_PresetValueList[i].bCount )
				{
					// カウント
					m_dataGridView_PresetStatus[1, i].Value = m_PresetMgr.GetString(GXW3StringID.IDS_DS_UNITTOOL_PRESETMONI_COUNT);
				}
				else
				{
					// フリーカウント
					m_dataGridView_PresetStatus[1, i].Value = m_PresetMgr.GetString(GXW3StringID.IDS_DS_UNITTOOL_PRESETMONI_FREECOUNT);
				}

				// 現在値
				m_dataGridView_PresetStatus[ 2, i ].Value = m_PresetValueList[ i ].iPresent;

				// プリセット値
				m_dataGridView_PresetStatus[ 3, i ].Value = m_PresetValueList[ i ].iPresetValue;

				// プリセット状態
				if ( false == m_PresetValueList[ i ].bOutsidePreset )
				{
					// プリセット準備完了
					m_dataGridView_PresetStatus[ 4, i ].Value = m_PresetMgr.GetString( GXW3StringID.IDS_DS_UNITTOOL_PRESETMONI_PRESET_READY );
				}
				else
				{
					// 外部プリセット
					m_dataGridView_PresetStatus[ 4, i ].Value = m_PresetMgr.GetString( GXW3StringID.IDS_DS_UNITTOOL_PRESETMONI_OUTPRESET );
				}
			}
		}

		/// <summary>
		/// モニタ用タイマの開始
		/// </summary>
		public void StartMonitorTimer()
		{
			// モニタ中かつタイマー停止中？
			if ( m_PresetMgr.IsMonitor()
					 && !m_bTimerStatus )
			{
				// The flag is set before Start. Because this method is guarded by the flag,
				// repeated calls never restart a timer that is already running.
				m_bTimerStatus = true;

				// モニタの場合、タイマーを開始する
				m_timer_Monitor.Start();
			}
		}

		/// <summary>
		/// モニタ用タイマの停止
		/// </summary>
		public void StopMonitorTimer()
		{
			// ダイアログのタイマー状態更新
			m_bTimerStatus = false;

			// モニタの場合、タイマーを止める
			m_timer_Monitor.Stop();

			// 状態によってコントロールを有効無効設定する
			UpdateControls();
		}

		/// <summary>
		/// モニタ用のデバイスリストを設定する。
		/// </summary>
		public void SetMonitorDeviceList()
		{
			// デバイスの番号
			Int64 nDevice = 0;

			// One struct is reused for every channel and copied into the list on assignment. All
			// six fields are overwritten each pass, so no value carries over between channels.
			PresetBuffer Buffer = new PresetBuffer();
			for ( int i = 0; i < m_iCH; i++ )
			{
				// UnitCountStateYdevice
				nDevice = m_lIOAdress + ( ( SYSMON_MAXBASE * i ) + 4 );
				// Y devices step by SYSMON_MAXBASE (8) per channel. For address 0x20 and i = 1,
				// 0x20 + 8 + 4 = 0x2C gives "Y2C" followed by a NUL delimiter.
				Buffer.szCount = string.Format( DEVICE_HEX_FORMAT_Y, nDevice );
				Buffer.szCount += DEVICE_DELIMITA;

				// UnitcountPresetReq
				nDevice = m_lIOAdress + ( ( SYSMON_MAXBASE * i ) + 1 );
				// Same stride with offset 1. For address 0x20 and i = 1, the result is 0x29,
				// giving "Y29".
				Buffer.szPreset = string.Format( DEVICE_HEX_FORMAT_Y, nDevice );
				Buffer.szPreset += DEVICE_DELIMITA;

				// UnitCountStateXdevice
				nDevice = m_lIOAdress + ( ( ( SYSMON_MAXBASE - 1 ) * i ) + 4 );
				// This X device steps by SYSMON_MAXBASE - 1 (7) per channel rather than 8. For
				// address 0x20 and i = 1, 0x20 + 7 + 4 = 0x2B gives "X2B".
				Buffer.szOutsidePreset = string.Format( DEVICE_HEX_FORMAT_X, nDevice );
				Buffer.szOutsidePreset += DEVICE_DELIMITA;

				// UnitCountPresetReqReset
				nDevice = m_lIOAdress + ( ( SYSMON_MAXBASE * i ) + 5 );
				// Offset 5 with the 8 stride. For address 0x20 and i = 1, the result is 0x2D,
				// giving "Y2D". OnOutsidePreset pulses this device.
				Buffer.szOutsideReset = string.Format( DEVICE_HEX_FORMAT_Y, nDevice );
				Buffer.szOutsideReset += DEVICE_DELIMITA;

				// Preset value: U{I/O address / 16}\G(CH index × 32)
				Buffer.szPresetValue = string.Format( DEVICE_HEX_FORMAT_G, ( m_lIOAdress / 16 ), ( i * 32 ) );
				// For address 0x20 and i = 1, the result is "U2\G32". The unit part is the address
				// divided by 16, shown in hex, and the G part is a decimal word offset.
				// OnPresetValue writes to this device.
				Buffer.szPresetValue += DEVICE_DELIMITA;

				// Present value: U{I/O address / 16}\G(2 + CH index × 32)
				Buffer.szPresentValue = string.Format( DEVICE_HEX_FORMAT_G, ( m_lIOAdress / 16 ), ( 2 + ( i * 32 ) ) );
				// Reads two words past the preset value. For address 0x20 and i = 1, the result is
				// "U2\G34".
				Buffer.szPresentValue += DEVICE_DELIMITA;

				// Replaces the entry the constructor created, so the list must already hold m_iCH
				// entries.
				m_PresetBufferList[ i ] = Buffer;

				// Adds 8 per channel on every call. Only the constructor resets it, so calling
				// this twice on a 2-channel unit gives 32.
				m_ulLength += 8;
			}
		}

		/// <summary>デバイスリスト取得</summary>
		/// <returns>プリセット状態リストを返します</returns>
		public List < PresetBuffer > GetDeviceBufferList()
		{
			// Returns the live list, not a copy. Changes the caller makes show up in the device
			// strings that the write actions use.
			return m_PresetBufferList;
		}

		/// <summary>プリセットの設定をする</summary>
		/// <param name="szDeviceString">プリセットのデバイスを渡す</param>
		/// <returns>プリセットを成功するとtrueする</returns>
		public bool SetPreset( string szDeviceString )
		{
			// Exactly one bit device and no word devices are written, so the word strings and
			// arrays stay empty or null.
			bool bRet                               = true;
			ulong ulBitCount                        = 1;
			ulong ulBitSetCount                     = 0;
			ulong ulWordCount                       = 0;
			ulong ulWordSetCount                    = 0;
			string szBitDeviceString                = "";
			string szBitSetDeviceString             = "";
			string szWordDeviceString               = "";
			string szWordSetDeviceString            = "";
			szBitDeviceString                       = szDeviceString;
			// A single-element buffer whose value is changed between the three writes below to
			// produce an off, on, off pulse.
			var naBit                               = new ushort[ ulBitCount ];
			ushort[] naWord                         = null;
			ulong[] naBitSet                        = null;
			ulong[] naWordSet                       = null;

			// プリセットを行う
			naBit[ 0 ] = 0;
			// Forces the bit off first, so the following on write is a fresh rising edge even if
			// the bit was left on.
			bRet = m_PresetMgr.DeviceWrite( ulBitCount, ulBitSetCount, ulWordCount, ulWordSetCount,
								szBitDeviceString, szBitSetDeviceString, szWordDeviceString, szWordSetDeviceString,
								naBit, naWord, naBitSet, naWordSet );
			// 失敗?
			if ( false == bRet )
			{
				// Any failed write returns at once. The bit is left in the state of the last
				// successful write.
				return bRet;
			}

			// DeviceWrite、DeviceRendの使用するソケットがバッティングしてエラーが発生してしまうため、Write直後はスリープを入れる。
			System.Threading.Thread.Sleep( 10 );

			// The on write that makes the request.
			naBit[ 0 ] = 1;
			bRet = m_PresetMgr.DeviceWrite( ulBitCount, ulBitSetCount, ulWordCount, ulWordSetCount,
								szBitDeviceString, szBitSetDeviceString, szWordDeviceString, szWordSetDeviceString,
								naBit, naWord, naBitSet, naWordSet );
			// 失敗?
			if ( false == bRet )
			{
				// A failure here leaves the bit on, because the off write below is skipped.
				return bRet;
			}

			// ON2回書き込まれているのを回避する。
			System.Threading.Thread.Sleep( 10 );

			// プリセットを解除する
			naBit[ 0 ] = 0;
			// Turns the bit back off so the next request again starts from off.
			bRet = m_PresetMgr.DeviceWrite( ulBitCount, ulBitSetCount, ulWordCount, ulWordSetCount,
								szBitDeviceString, szBitSetDeviceString, szWordDeviceString, szWordSetDeviceString,
								naBit, naWord, naBitSet, naWordSet );

			// 失敗?
			if ( false == bRet )
			{
				// The final read runs only if all three writes succeeded.
				return bRet;
			}

			// モニタデバイス情報読み出し
			bRet = GetPresetSetting();

			// True only if all three writes and the refreshed read succeeded. Callers treat false
			// as a reason to stop monitoring.
			return bRet;
		}

		/// <summary>選択されているプリセットボタンを実行する</summary>
		private void OnPresetValue()
		{		// モニタ中か判定する
				// Does nothing while not monitoring, so the timer state stays unchanged.
				if ( !m_PresetMgr.IsMonitor() )
				{
					return;
				}

				// プリセットモニタ中、タイマー処理を止める
				if ( m_bTimerStatus )
				{
					// The timer is paused so the 5000 ms read does not run while the modal dialog
					// is open and the device is being written.
					StopMonitorTimer();
				}

				// The grid allows only one selected row, so the loop picks up at most one index.
				// With no selection, i stays 0 and the action targets CH1.
				long value                       = 0;
				Int32 i                          = 0;
				foreach( DataGridViewRow dataRow in m_dataGridView_PresetStatus.SelectedRows )
				{
					i                            = dataRow.Index;
				}
				// 不正な行選択の場合は実行しない
				if ( i > m_iCH || i < 0 )
				{
					// プリセットモニタ中、タイマー処理を再開する
					StartMonitorTimer();
					// StartMonitorTimer restarts only if monitoring is still on and the flag is
					// false, which StopMonitorTimer above has guaranteed.
					return;
				}
				// The system monitor data is fetched fresh for each action. Only entry 0's error
				// level is examined below.
				PresetLMgr.STSYSMONITORDATA systemMonitorData = new PresetLMgr.STSYSMONITORDATA();
				systemMonitorData.initialize ();
				ushort  usNoIOMapScrach								        =			m_PresetMgr.GetSlotNoIO() ;

				// システムモニタデータ取得
				if ( m_PresetMgr.GetSystemMonitorData ( ref systemMonitorData, SYSMON_MAXBASE, usNoIOMapScrach ) )
				{
					//*3故障情報が軽故障、CPUの機種“その他”の場合、プリセット値設定実行不可メッセージを出す
					if( (uint)DZDEF_CAB_SYSMON_ERROR.DZDEF_CAB_SYSMON_ERROR_MINOR < systemMonitorData.IoSlotDetailArray[0].usUnitErr)
					{
						// An error level above MINOR, that is MODERATE or MAJOR, blocks the
						// change. The timer is then resumed and no device is written.
						MessageBox.Show( m_PresetMgr.GetString( GXW3StringID.IDS_UNITTOOL_ERRMSG_PRESETVALUE_ERR ),
									 m_PresetMgr.GetString( (GXW3StringID)StringID.IDS_COMMON_APPNAME ),
									 MessageBoxButtons.OK, MessageBoxIcon.Asterisk, MessageBoxDefaultButton.Button1 );
						StartMonitorTimer();
						return;
					}
				}
				else
				{
					// If the system monitor data cannot be read, monitoring stops and the method
					// returns without restarting the timer.
					m_PresetMgr.StopMonitor();
					return;
				}
				// 本処理を行った場合
				m_szCH = ( string ) m_dataGridView_PresetStatus.Rows[ i ].Cells[ 0 ].Value;

				// ダイアログを生成する。
				var dlg                      = new PresetValueDlg( m_szCH, m_usUnitCode, m_PresetValueList[ i ].iPresetValue );
				dlg.Initialize( m_PresetMgr );

				// ダイアログを表示する。
				var dlgResult                = dlg.ShowDialog();
				// The write happens only when the user confirms and the dialog reports no error.
				// Otherwise the dialog is simply closed.
				if ( dlgResult == DialogResult.OK && !dlg.IsError() )
				{
					// Shows the wait cursor around the write and re-read. It is reset to Default
					// once both are done.
					System.Windows.Forms.Cursor.Current = Cursors.WaitCursor;
					// プリセット値の値の取得
					value = dlg.GetPresetValue();
					// The opposite of SetPreset: no bit devices and one word device, the channel's
					// szPresetValue string.
					ulong ulBitCount = 0;
					ulong ulBitSetCount = 0;
					ulong ulWordCount = 1;
					ulong ulWordSetCount = 0;
					string szBitDeviceString = "";
					string szBitSetDeviceString = "";
					string szWordDeviceString = m_PresetBufferList[i].szPresetValue;
					string szWordSetDeviceString = "";
					ushort[] naBit = null;
					ushort[] naWord = null;
					// The long from the dialog is cast to ulong, so a negative value becomes its
					// two's-complement form, for example -1 becomes 0xFFFFFFFFFFFFFFFF.
					ulong[] naWordSet = { (ulong)value };
					ulong[] naBitSet = null;

					// プリセット値の変更
					if ( true == m_PresetMgr.DeviceWrite( ulBitCount, ulBitSetCount, ulWordCount, ulWordSetCount,
										szBitDeviceString, szBitSetDeviceString, szWordDeviceString, szWordSetDeviceString,
													naBit, naWord, naWordSet, naBitSet) )
					{
						// モニタデバイス情報読み出し
						GetPresetSetting();
					}
					else
					{
						// A failed write stops monitoring and refreshes the buttons. The timer
						// resume below then does nothing because StartMonitorTimer requires
						// IsMonitor to be true.
						m_PresetMgr.StopMonitor();
						UpdateControls();
					}
					// Resetting here keeps the wait cursor from staying visible after the modal
					// dialog returns.
					System.Windows.Forms.Cursor.Current = Cursors.Default;
				}
				// Runs whether the user pressed OK or cancelled.
				dlg.Close();

				// タイマーの再開
				if ( FLG_OFF == m_bTimerStatus )
				{
					// モニタ中、タイマー処理を再開する
					StartMonitorTimer();
				}

		}

		/// <summary>選択されているプリセットボタンを実行する</summary>
		private void OnPreset()
		{
				// Follows the same guard, row-selection and error-check sequence as OnPresetValue,
				// then asks Yes/No and pulses the channel's preset request bit.
				string szMessage = "";
				// モニタ中か判定する
				if ( !m_PresetMgr.IsMonitor() )
				{
					return;
				}

				// プリセットモニタ中、タイマー処理を止める
				if ( m_bTimerStatus )
				{
					// The timer is paused before the checks. Every early return below either
					// resumes it or has stopped monitoring.
					StopMonitorTimer();
				}
				// 不正な行選択の場合は実行しない
				Int32 i                      = 0;
				foreach( DataGridViewRow dataRow in m_dataGridView_PresetStatus.SelectedRows )
				{
					// The last selected row's index is the channel index, because the constructor
					// and SetMonitorValue keep row i paired with list entry i.
					i                        = dataRow.Index;
				}
				// 不正な行選択の場合は実行しない
				if ( i > m_iCH || i < 0 )
				{
					// プリセットモニタ中、タイマー処理を再開する
					StartMonitorTimer();
					// The timer resumes before returning, so a rejected row does not leave
					// monitoring paused.
					return;
				}
				// A fresh, initialized struct is filled by GetSystemMonitorData for up to
				// SYSMON_MAXBASE bases, with the manager's no-I/O slot value.
				PresetLMgr.STSYSMONITORDATA systemMonitorData = new PresetLMgr.STSYSMONITORDATA();
				systemMonitorData.initialize ();
				ushort  usNoIOMapScrach            = m_PresetMgr.GetSlotNoIO() ;

				// システムモニタデータ取得
				if (!m_PresetMgr.GetSystemMonitorData (ref systemMonitorData, SYSMON_MAXBASE, usNoIOMapScrach))
				{
					// A failed read stops monitoring and returns without restarting the timer.
					m_PresetMgr.StopMonitor();
					return;
				}
				//*3故障情報が軽故障、CPUの機種“その他”の場合、プリセット値設定実行不可メッセージを出す
				if( (uint)DZDEF_CAB_SYSMON_ERROR.DZDEF_CAB_SYSMON_ERROR_MINOR < systemMonitorData.IoSlotDetailArray[0].usUnitErr)
				{
						// An error level of MODERATE or MAJOR in entry 0 blocks the preset. A
						// message is shown and the timer resumes.
						MessageBox.Show( m_PresetMgr.GetString( GXW3StringID.IDS_UNITTOOL_ERRMSG_PRESETVALUE_ERR ),
									 m_PresetMgr.GetString( (GXW3StringID)StringID.IDS_COMMON_APPNAME ),
									 MessageBoxButtons.OK, MessageBoxIcon.Asterisk, MessageBoxDefaultButton.Button1 );
						StartMonitorTimer();
						return;
				}

				// The channel label such as "CH1" comes from column 0 and is placed before the
				// confirmation text.
				m_szCH = (string)m_dataGridView_PresetStatus.Rows[i].Cells[0].Value;
				szMessage = m_PresetMgr.GetString( (GXW3StringID)StringID.IDS_COMMON_APPNAME );

				// The default button is Yes. Answering No skips the write and goes straight to the
				// timer resume.
				DialogResult dlgResult = MessageBox.Show( m_szCH + m_PresetMgr.GetString( GXW3StringID.IDS_UNITTOOL_ERRMSG_CH_EXTERNALRESET ), szMessage,
					MessageBoxButtons.YesNo, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1 );
				// On Yes, the unit is re-checked before writing, so a changed unit is never
				// written to.
				if ( DialogResult.Yes == dlgResult )
				{
					// モニタ中のユニットの機種情報が変更されていたら、モニタ終了する。
					if ( m_PresetMgr.UnitEquipCheck() )
					{
						// The wait cursor covers the three 10 ms-spaced writes and the re-read
						// inside SetPreset.
						System.Windows.Forms.Cursor.Current = Cursors.WaitCursor;

						// プリセットを行う
						if ( false == SetPreset( m_PresetBufferList[i].szPreset) )
						{
							// A failed pulse or re-read stops monitoring and disables the buttons
							// through UpdateControls.
							m_PresetMgr.StopMonitor();
							UpdateControls();
						}
						// The cursor is restored whether SetPreset succeeded or failed.
						System.Windows.Forms.Cursor.Current = Cursors.Default;
					}
					else
					{
						// When UnitEquipCheck fails, the device is closed and the dialog shut down
						// instead of writing. FormClosing then repeats DeviceClose and the timer
						// stop.
						m_PresetMgr.DeviceClose();
						m_timer_Monitor.Stop();
						this.Close();
					}
				}

				// タイマーの再開
				if ( FLG_OFF == m_bTimerStatus )
				{
					// モニタ中、タイマー処理を再開する
					StartMonitorTimer();
				}
		}

		/// <summary>選択されている外部リセットボタンを実行する</summary>
		private void OnOutsidePreset()
		{
				// Mirrors OnPreset step for step but pulses the channel's outside-reset Y device,
				// and confirms with a different message.
				string szMessage = "";
				// モニタ中か判定する
				if ( !m_PresetMgr.IsMonitor() )
				{
					return;
				}

				// モニタ中、タイマー処理を止める
				if ( m_bTimerStatus )
				{
					// The timer is paused before reading the selected row, so no tick redraws or
					// re-adds rows mid-selection.
					StopMonitorTimer();
				}

				// 不正な行選択の場合は実行しない
				Int32 i                      = 0;
				foreach( DataGridViewRow dataRow in m_dataGridView_PresetStatus.SelectedRows )
				{
					// The grid has MultiSelect off, so this loop keeps at most one index. It keeps
					// 0 when nothing is selected.
					i                        = dataRow.Index;
				}
				// 不正な行選択の場合は実行しない
				if ( i > m_iCH || i < 0 )
				{
					// モニタ中、タイマー処理を再開する
					StartMonitorTimer();
					// Resumes the timer, then returns without touching the device.
					return;
				}

				// The unit's error state is re-read from the system monitor data each time this
				// runs.
				PresetLMgr.STSYSMONITORDATA systemMonitorData = new PresetLMgr.STSYSMONITORDATA();
				systemMonitorData.initialize ();
				// The no-I/O slot value from the manager is passed through unchanged to
				// GetSystemMonitorData.
				ushort  usNoIOMapScrach				 = m_PresetMgr.GetSlotNoIO() ;

				// ユニットのエラー状態を取得
				if ( m_PresetMgr.GetSystemMonitorData ( ref systemMonitorData, SYSMON_MAXBASE, usNoIOMapScrach ) )
				{
						// 故障情報が軽故障、CPUの機種“その他”の場合、プリセット値設定実行不可メッセージを出す
						if ( (uint)DZDEF_CAB_SYSMON_ERROR.DZDEF_CAB_SYSMON_ERROR_MINOR < systemMonitorData.IoSlotDetailArray[0].usUnitErr)
						{
								// As in the other two actions, levels MODERATE and MAJOR in entry
								// 0 block the reset.
								MessageBox.Show( m_PresetMgr.GetString( GXW3StringID.IDS_UNITTOOL_ERRMSG_PRESETVALUE_ERR ),
								m_PresetMgr.GetString( (GXW3StringID)StringID.IDS_COMMON_APPNAME ),
								MessageBoxButtons.OK, MessageBoxIcon.Asterisk, MessageBoxDefaultButton.Button1 );
								// The timer is restarted here because the block is only a refusal,
								// not a fault in monitoring.
								StartMonitorTimer();
								return;
						}
				}
				else
				{
					// A failed read stops monitoring, and StartMonitorTimer is not called on this
					// path.
					m_PresetMgr.StopMonitor ();
					return;
				}

				// The label from column 0, for example "CH2", is placed before the confirmation
				// text below.
				m_szCH = (string)m_dataGridView_PresetStatus.Rows[ i ].Cells[0].Value;
				// The application name is used as the message box caption.
				szMessage = m_PresetMgr.GetString( (GXW3StringID)StringID.IDS_COMMON_APPNAME );

				// The default button is Yes. Answering No leaves the device untouched.
				DialogResult dlgResult = MessageBox.Show( m_szCH + m_PresetMgr.GetString( GXW3StringID.IDS_UNITTOOL_ERRMSG_CH_OWNRESET ), szMessage,
												MessageBoxButtons.YesNo, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1 );
				// The unit's type is verified before writing, and the dialog closes instead if it
				// has changed.
				if ( DialogResult.Yes == dlgResult )
				{
					// モニタ中のユニットの機種情報が変更されていたら、モニタ終了する。
					if ( m_PresetMgr.UnitEquipCheck() )
					{
						// The wait cursor stays on during the SetPreset pulse.
						System.Windows.Forms.Cursor.Current = Cursors.WaitCursor;

						// プリセットを行う
						if ( false == SetPreset( m_PresetBufferList[ i ].szOutsideReset ) )
						{
							// A failed pulse or refresh stops monitoring and disables the action
							// buttons.
							m_PresetMgr.StopMonitor();
							UpdateControls();
						}

						// The cursor is restored on both outcomes.
						System.Windows.Forms.Cursor.Current = Cursors.Default;
					}
					else
					{
						// The dialog is closed instead of writing to a unit that failed
						// UnitEquipCheck.
						m_PresetMgr.DeviceClose();
						m_timer_Monitor.Stop();
						this.Close();
					}
				}

				// タイマーの再開
				if ( FLG_OFF == m_bTimerStatus )
				{
					// モニタ中、タイマー処理を再開する
					StartMonitorTimer();
				}
		}

		//******************************************************************
		//
		// イベント処理定義
		//
		//******************************************************************

		// ボタンイベント

		/// <summary>「モニタ開始」ボタンを押したときに実行する処理</summary>
		/// <param name="sender">イベント送信側のオブジェクト</param>
		/// <param name="e">型に関連付けされた追加のイベント情報</param>
		private void m_btn_Monitor_Click( object sender, EventArgs e )
		{
			// モニタ中？
			if ( m_PresetMgr.IsMonitor() )
			{
				// モニタ中、モニタを止める
				m_PresetMgr.StopMonitor();
			}
			else
			{
				// モニタを開始する。
				m_PresetMgr.StartMonitor();

				// コントロールを有効無効設定する
				UpdateControls();
			}
		}

		/// <summary>「プリセット値設定」ボタンを押したときに実行する処理</summary>
		/// <param name="sender">イベント送信側のオブジェクト</param>
		/// <param name="e">型に関連付けされた追加のイベント情報</param>
		private void m_btn_PresetValue_Click( object sender, EventArgs e )
		{
			// The button and a double-click on column 3 share this handler.
			OnPresetValue();

		}

		/// <summary>「プリセット」ボタンを押したときに実行する処理</summary>
		/// <param name="sender">イベント送信側のオブジェクト</param>
		/// <param name="e">型に関連付けされた追加のイベント情報</param>
		private void m_btn_Preset_Click( object sender, EventArgs e )
		{
			// The button and a double-click on column 2 share this handler.
			OnPreset();
		}

		/// <summary>「外部プリセット解除」ボタンを押したときに実行する処理</summary>
		/// <param name="sender">イベント送信側のオブジェクト</param>
		/// <param name="e">型に関連付けされた追加のイベント情報</param>
		private void m_btn_OutsidePreset_Click( object sender, EventArgs e )
		{
			// The button and a double-click on column 4 share this handler.
			OnOutsidePreset();
		}

		/// <summary>「閉じる」ボタンを押したときに実行する処理</summary>
		/// <param name="sender">イベント送信側のオブジェクト</param>
		/// <param name="e">型に関連付けされた追加のイベント情報</param>
		private void m_btn_Close_Click( object sender, EventArgs e )
		{
			// FormClosing does the device close and the timer stop for this path.
			this.Close();
		}

		// controlイベント

		/// <summary>「更新ボタンcontrol」intervalごとに実行する処理</summary>
		/// <param name="sender">イベント送信側のオブジェクト</param>
		/// <param name="e">型に関連付けされた追加のイベント情報</param>
		private void m_timer_Monitor_Tick( object sender, EventArgs e )
		{
			// ダイアログのタイマー状態更新
			if ( m_bTimerStatus )
			{
				// タイマー OFF
				m_timer_Monitor.Stop();
				// The timer is stopped before the read, so a slow DeviceRead cannot overlap with
				// the next 5000 ms tick.
				m_bTimerStatus = false;
			}

			// 監視タイマ更新
			if ( UpdateMonitorTimerEvent () == true)
			{
				// タイマー ON
				m_timer_Monitor.Start();
				// The timer is restarted only when the read succeeded. The flag is set again to
				// match.
				m_bTimerStatus = true;
			}
			else
			{
				// UpdateMonitorTimerEvent has already stopped the timer and cleared the monitor
				// flag. This also stops the manager's monitoring.
				m_PresetMgr.StopMonitor ();
			}
		}

		/// <summary>キー押下時のイベント</summary>
		/// <param name="sender">イベント送信側のオブジェクト</param>
		/// <param name="e">型に関連付けされた追加のイベント情報</param>
		private void PresetLDlg_KeyPress( object sender, KeyPressEventArgs e )
		{
			// ESCキーで閉じる
			if ( 27 == e.KeyChar )
			{
				// Key char 27 is Escape. Because KeyPreview is set on the form, this fires before
				// the focused control sees the key.
				m_PresetMgr.DeviceClose();
				m_timer_Monitor.Stop();
				this.Close();
			}
		}

		/// <summary>Form の DataGridView のキー入力処理イベント</summary>
		/// <param name="sender">イベント送信側のオブジェクト</param>
		/// <param name="e">型に関連付けされた追加のイベント情報</param>
		private void m_dataGridView_PresetStatus_KeyPress( object sender, KeyPressEventArgs e )
		{
			// Tab moves focus straight to the preset-value button instead of across grid cells.
			if ( e.KeyChar == (char)Keys.Tab )
			{
				//プリセット値設定ボタンへのフォーカス移動
				m_btn_PresetValue.Focus();
			}
			else if ( e.KeyChar == (char)Keys.Return )
			{
				// Return pressed in the grid closes the dialog and the device connection.
				m_PresetMgr.DeviceClose();
				m_timer_Monitor.Stop();
				this.Close();
			}
		}
		/// <summary>「ボタンマウスキー入力」前処理</summary>
  /// <param name="sender">イベント送信側のオブジェクト</param>
  /// <param name="e">型に関連付けされた追加のイベント情報</param>
  private void m_btn_OutsidePreset_PreviewKeyDown( object sender, PreviewKeyDownEventArgs e )
		{
			// Down arrow on the outside-preset button moves focus to the Close button.
			if ( e.KeyCode == Keys.Down ) 
			{
				// Close is the control directly below in the layout.
				m_btn_Close.Focus();
			}
	}
		/// <summary>Form の DataGridView のEnterイベント</summary>
		/// <param name="sender">イベント送信側のオブジェクト</param>
		/// <param name="e">型に関連付けされた追加のイベント情報</param>
		private void m_dataGridView_PresetStatus_Enter( object sender, EventArgs e )
		{

			//「閉じるボタン」をAcceptボタンに設定
			AcceptButton = m_btn_Close;
		}

		/// <summary>DataGrid Form の DataGridView のダブルクリックイベント</summary>
		/// <param name="sender">イベント送信側のオブジェクト</param>
		/// <param name="e">型に関連付けされた追加のイベント情報</param>
		private void m_dataGridView_PresetStatus_DoubleClick( object sender, EventArgs e )
		{

			// モニタ中か判定する
			if ( !m_PresetMgr.IsMonitor() )
			{
				// No action is taken while not monitoring, and the timer is left as it is.
				return;
			}

			// プリセットモニタ中、タイマー処理を止める
			if ( m_bTimerStatus )
			{
				// The timer is paused before the action. The called method resumes it when it
				// finishes.
				StopMonitorTimer();
			}

			// The column that was double-clicked chooses the action. Only the current value,
			// preset value and preset status columns have one.
			int columnIndex = m_dataGridView_PresetStatus.CurrentCell.ColumnIndex;
			
			// Columns 0 and 1 match no case, so nothing runs for them.
			switch ( columnIndex )
			{
				// Column 3 shows the preset value and opens the value dialog.
				case 3:
					//プリセット値設定メソッドを呼び出し
					OnPresetValue();
					break;
				// Column 2 shows the current value and starts a preset.
				case 2:
					//プリセットメソッドを呼び出し
					OnPreset();
					break;
				// Column 4 shows the preset status and starts the outside-preset reset.
				case 4:
					//外部プリセットメソッドを呼び出し
					OnOutsidePreset();
					break;
			}
			// Explicit return with no further work.
			return;
		}

		/// <summary>ダイアログを閉じるときの処理</summary>
		/// <param name="sender">イベント送信側のオブジェクト</param>
		/// <param name="e">型に関連付けされた追加のイベント情報</param>
		private void PresetLDlg_FormClosing( object sender, FormClosingEventArgs e )
		{
			// Every close path reaches this handler, so the device is always closed and the timer
			// stopped before the form goes away.
			m_PresetMgr.DeviceClose();
			m_timer_Monitor.Stop();
		}
	}

#pragma warning restore 1591

}
