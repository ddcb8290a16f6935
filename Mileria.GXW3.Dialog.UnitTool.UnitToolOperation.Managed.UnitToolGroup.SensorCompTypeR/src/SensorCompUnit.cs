/*
 * Drives sensor compensation for one unit through a handler. A profile supplies the channel count,
 * error and alarm entries, and per-range limits, names and units; every read and write goes to a
 * device address that the unit database builds from the handler's start I/O number. Initialize
 * must run first: it loads the profile and snapshots each channel's stop-mode word into
 * m_stopModeState, which RestoreStopMode later writes back. StartMonitor registers a fixed address
 * order that GetMonitorData decodes by position, so the two must stay in step. The setting flows
 * switch to setting mode, write a compensation kind and value or latch an offset or gain, then
 * pulse a command bit and poll its completion flag in 100 ms steps.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Threading;
using Mileria.GXW3.Resource.StringTable.Managed;
using Mileria.GXW3.Dialog.UnitTool.UnitToolOperation.Managed.UnitToolGroup.ProfileAccess;

namespace Mileria.GXW3.Dialog.UnitTool.UnitToolOperation.Managed.UnitToolGroup.SensorCompTypeR
{
	/// <summary>
	/// Holds the per-unit profile tables and the saved stop-mode states. Most operations return
	/// false or ERROR as soon as one handler read or write fails, and any earlier writes stay in
	/// place.
	/// </summary>
	class SensorCompUnit
	{
		/// <summary>
		/// Poll interval for every wait loop. The loops run from 0 through their count inclusive,
		/// so SLEEP_LOOP_NUM 50 gives up to 51 polls (about 5.1 s) and SLEEP_BACKUP_LOOP_NUM 200
		/// gives up to 201 polls (about 20.1 s).
		/// </summary>
		private const int SLEEP_MS = 100;
		// スリープループ回数
		private const int SLEEP_LOOP_NUM = 50;
		// バックアップ書き込み完了のスリープループ回数
		private const int SLEEP_BACKUP_LOOP_NUM = 200;
		// 監視間隔
		private const int MONITOR_MS = 200;

		// 入力値（1点補正のみ参照）
		private const int ONEPOINT_INPUT_VALUE_MIN = -5000;
		/// <summary>
		/// Fixed one-point bounds used only for Q-type units. GetMonitorData pairs them with
		/// COMP_DECIMALPOINT, so 5000 carries two implied decimal places.
		/// </summary>
		private const int ONEPOINT_INPUT_VALUE_MAX = 5000;
		private const int COMP_DECIMALPOINT = 2;

		// プロファイル情報
		private const string B_BASICSETTING = "B_BasicSetting";

		// モニタデータ種別
		private enum MONITOR_DATA_KIND
		{
			/// <summary>
			/// Offsets inside each channel's three-word block of the monitor list. The member count
			/// (3) is the block size GetMonitorData multiplies chNo by, so adding a member also
			/// needs StartMonitor to register one more address per channel.
			/// </summary>
			INPUT_RANGE = 0,	// 入力レンジ
			PV_VALUE,			// 測定値
			DECIMAL_POINT,		// 小数点位置
		}

		/// <summary>
		/// Offsets counted back from the last monitor word: control mode is the last word, the
		/// alarm code is the one before it and the error code is two before, which matches the
		/// order StartMonitor appends them.
		/// </summary>
		private enum MONITOR_DATA_ALL_KIND
		{
			CONTORL_MODE = 0,	// 動作モード
			ALARM_CODE = -1,	// アラームコード
			ERROR_CODE = -2,	// エラーコード
		}

		// モニタデータ構造体
		public struct ST_MONITOR_DATA
		{
			public string		inputRange;			// 入力レンジ
			/// <summary>
			/// Raw monitor word reinterpreted as signed.
			/// </summary>
			public short		PVValue;			// 測定値
			public string		engUnit;			// 工学単位
			public int			decimalPoint;		// 小数点位置
			public ushort		errorCode;			// エラーコード
			public ushort		alarmCode;			// アラームコード

			/// <summary>
			/// For Q units these are fixed at ±5000; otherwise they are the negative and positive
			/// span of the current input range.
			/// </summary>
			public int			onePointMin;		// 1点補正最小値
			public int			onePointMax;		// 1点補正最大値
			public int			onePointDecimalPoint;	// 1点補正小数点位置
			public string		onePointValueStr;	// 1点補正設定画面値表示文字
			public string		onePointDescStr;	// 1点補正説明文字

			/// <summary>
			/// Lowest min and highest max of the current range, after the compare-flag adjustment.
			/// </summary>
			public int			twoPointMin;		// 2点補正最小値
			public int			twoPointMax;		// 2点補正最大値
		}

		// 範囲比較フラグ
		public enum RANGE_COMPARE_TYPE : ushort
		{
			/// <summary>
			/// Bit flags on profile range entries. GetRangeInfo only tests RT and LT, moving the
			/// bound by one; any other flag leaves the raw value.
			/// </summary>
			NEQ			= 0x0000,
			RT			= 0x0001,
			RTE			= 0x0002,
			LT			= 0x0004,
			LTE			= 0x0008,
		}

		// 処理結果
		public enum SENSORCOMP_RESULT_TYPE
		{
			SUCCESS		= 0,
			ERROR		= 1,
			/// <summary>
			/// Means a command was written but the unit's completion flag was still off after the
			/// last poll.
			/// </summary>
			TIME_OUT	= 2,
		}

		// チャネル数
		private int m_chCount;

		// 動作モード状態
		private List<int> m_stopModeState;

		// プロファイル(運転モード)エラー情報リスト
		private List<ST_ERROR_INFO> m_errorInfo;

		// プロファイル(設定モード)アラーム情報リスト
		private List<ST_ALARM_INFO> m_alarmInfo;

		// プロファイル(入力レンジコンボ)
		// [ch][ControlMode][InputRange:文字列]
		private List<Dictionary<int, Dictionary<int, string>>> m_inputRangeInfo;

		// プロファイル(入力レンジ情報Max値)
		// [ch][InputRange][ControlMode][RangeInfo]
		private List<Dictionary<int, Dictionary<int, List<ST_RANGE_INFO>>>> m_rangeInfoMax;

		// プロファイル(入力レンジ情報Min値)
		// [ch][InputRange][ControlMode][RangeInfo]
		private List<Dictionary<int, Dictionary<int, List<ST_RANGE_INFO>>>> m_rangeInfoMin;

		// プロファイル(入力レンジの工学単位)
		// [ch][InputRange][文字列]
		private List<Dictionary<int, string>> m_inputRangeEngUnit;

		// テーブル
		private StringTable m_stringTable;

		// ハンドラー
		private SensorCompCabHandler m_handler;

		// DB
		private SensorCompUnitDB m_unitDB;

		// 初期化
		public SensorCompUnit( SensorCompCabHandler handler )
		{
			// The handler is kept for every later device access and is dereferenced immediately,
			// so it cannot be null here.
			m_handler = handler;
			// CreateDB is called with the handler's proper code and returns a factory. Invoking
			// the factory yields the address database that decides Q-type handling and all device
			// addresses.
			Func<SensorCompUnitDB> CreateDB = SensorCompUnitDB.CreateDB(m_handler.GetProperCode());
			m_unitDB	= CreateDB();
		}

		// オブジェクト初期化
		public bool Initialize()
		{
			// Created before ReadProfileData because the profile lookup keys are fetched from this
			// string table.
			m_stringTable = StringTable.CreateStringTable<SensorCompUnit>(this);

			// プロファイルデータの取得
			if (!ReadProfileData())
			{
				return false;
			}

			// 点数チェック
			if (m_chCount != m_unitDB.StopMode.Count())
			{
				// Each channel needs one stop-mode address. A profile channel count that differs
				// from the database list fails initialization, because the stop-mode snapshot and
				// the per-channel address lists share channel indices.
				return false;
			}

			//動作モード退避
			m_stopModeState = new List<int>();
			// Snapshots each channel's current stop mode in StopMode order so RestoreStopMode can
			// write the original values back. On any read failure the partial list is cleared.
			foreach( uint stopMode in m_unitDB.StopMode )
			{
				int modeVal = 0;
				if( !ReadBufferMemoryData( stopMode, ref modeVal ))
				{
					m_stopModeState.Clear();
					return false;
				}
				m_stopModeState.Add( modeVal );
			}

			return true;
		}

		// チャフネルリストを返す
		public string[] GetChannelList()
		{

			// Labels are the string-table prefix followed by a 1-based number, so three channels
			// give prefix+"1" through prefix+"3". Other methods take a 0-based chNo.
			string chLabel = m_stringTable.GetString(GXW3StringID.TXT_CH);
			//代入
			return Enumerable.Range(1, m_chCount).Select((chNo) =>
			{
				return chLabel + chNo.ToString();

			}).ToArray();
		}

		// エラー情報取得
		public bool GetErrorInfo(int errorCode, ref ST_ERROR_INFO errorInfo)
		{
			// Linear search that returns the first entry with a matching code. When nothing
			// matches, errorInfo keeps the caller's value and false is returned.
			bool findFlag = false;

			// リスト比較
			foreach (ST_ERROR_INFO errorData in m_errorInfo)
			{
				// 該当エラーコードが見つかった場合
				if (errorCode == errorData.iErrorCode)
				{
					// 情報構造体にコピー
					errorInfo = errorData;
					findFlag = true;
					//ループまで
					break;
				}
			}
			return findFlag;
		}

		// アラーム情報取得
		public bool GetAlarmInfo(int alarmCode, ref ST_ALARM_INFO alarmInfo)
		{
			// Same first-match search over the alarm entries; the ref argument is untouched when
			// nothing matches.
			bool findFlag = false;

			// リスト比較
			foreach (ST_ALARM_INFO alarmData in m_alarmInfo)
			{
				// 該当アラームコードが見つかった場合
				if (alarmCode == alarmData.iAlarmCode)
				{
					// 情報構造体にコピー
					alarmInfo = alarmData;
					findFlag = true;
					// ループまで
					break;
				}
			}
			return findFlag;
		}

		// 入力レンジ機能情報取得
		private bool GetRangeInfo(int chNo, int inputRange, List<Dictionary<int, Dictionary<int, List<ST_RANGE_INFO>>>> rangeInfo, ref int[] val)
		{
			// An out-of-range channel or an unknown input range fails. Otherwise val is replaced
			// by a new array whose length follows the profile list, not the caller's preallocated
			// size.
			if( chNo < 0 || rangeInfo.Count <= chNo )
			{
				return false;
			}

			var rangeCh = rangeInfo[chNo];

			if( !rangeCh.ContainsKey( inputRange ))
			{
				return false;
			}

			var rangeCtrl = rangeCh[inputRange];

			if( !rangeCtrl.Any() )
			{
				return false;
			}

			// Reads the list stored under key 0 of the inner dictionary and turns each limit into
			// an inclusive value: a strict greater-than flag adds one and a strict less-than flag
			// subtracts one. For example, rangeValue 100 gives 101 with RT and 99 with LT; RT wins
			// when both bits are set.
			val = rangeCtrl[0].Select(( info ) =>
				{
					int tempVal = info.rangeValue;
					if( ((int)RANGE_COMPARE_TYPE.RT & info.compareFlag) != 0 )
					{
						tempVal++;
					}
					else if( ((int)RANGE_COMPARE_TYPE.LT & info.compareFlag) != 0 )
					{
						tempVal--;
					}
					return tempVal;
				}).ToArray();

			return true;
		}

		// 入力レンジ文字列取得
		private bool GetInputRangeInfo(int chNo, int controlMode, int inputRange, ref string val)
		{
			// Lookup order is channel, then control mode, then input range. A miss at any level
			// returns false, which makes GetMonitorData fail.
			if( chNo < 0 || m_inputRangeInfo.Count <= chNo )
			{
				return false;
			}

			var rangeCh = m_inputRangeInfo[chNo];

			if( !rangeCh.ContainsKey( controlMode ))
			{
				return false;
			}

			var rangeCtrl = rangeCh[controlMode];

			if( !rangeCtrl.ContainsKey( inputRange ))
			{
				return false;
			}

			val = rangeCtrl[inputRange];

			return true;
		}

		// 工学単位取得
		private bool GetInputRangeEngUnit(int chNo, int inputRange, ref string val)
		{
			if( chNo < 0 || m_inputRangeEngUnit.Count <= chNo )
			{
				return false;
			}

			var rangeCh = m_inputRangeEngUnit[chNo];

			// A range with no unit is not an error: val becomes empty and true is returned. Only
			// an invalid channel fails.
			if (!rangeCh.ContainsKey(inputRange))
			{
				val = "";
			}
			else
			{
				val = rangeCh[inputRange];
			}
			return true;
		}

		// 監視開始
		public bool StartMonitor()
		{
			// 監視デバイスリスト作成
			List<string> monitorAddr = new List<string>();
			// 取得開始番号
			ushort startIO = m_handler.GetStartIO();

			// Address order is fixed: for each channel the input range, measured value and decimal
			// point, then the error code, alarm code and control mode once at the end. With two
			// channels that is indices 0-5, then 6 for error, 7 for alarm and 8 for control mode,
			// and GetMonitorData relies on this.
			string monitorAddr_1 = "";
			// 入力レンジ、測定値、小数点位置
			for (int i = 0; i < m_chCount; i++)
			{
				// 入力レンジ
				monitorAddr_1 = m_unitDB.GetDeviceAddr(startIO,m_unitDB.InputRange[i]);
				monitorAddr.Add(monitorAddr_1);

				// 測定値
				monitorAddr_1 = m_unitDB.GetDeviceAddr(startIO, m_unitDB.PVValue[i]);
				monitorAddr.Add(monitorAddr_1);

				// 小数点位置
				monitorAddr_1 = m_unitDB.GetDeviceAddr(startIO, m_unitDB.DecimalPoint[i]);
				monitorAddr.Add(monitorAddr_1);
			}

			// エラーコード
			monitorAddr_1 = m_unitDB.GetDeviceAddr(startIO, m_unitDB.ErrorCode);
			monitorAddr.Add(monitorAddr_1);

			// アラームコード
			monitorAddr_1 = m_unitDB.GetDeviceAddr(startIO, m_unitDB.AlarmCode);
			monitorAddr.Add(monitorAddr_1);

			// 制御モード
			monitorAddr_1 = m_unitDB.GetDeviceAddr(startIO, m_unitDB.ControlMode);
			monitorAddr.Add(monitorAddr_1);

			// 監視開始
			if (!m_handler.StartMonitor(monitorAddr, MONITOR_MS))
			{
				return false;
			}

			return true;
		}

		// 監視終了
		public void StopMonitor()
		{
			m_handler.StopMonitor();
		}

		// モニタデータの取得
		public bool GetMonitorData(int chNo, ref ST_MONITOR_DATA val)
		{
			// 監視データの取得
			List<ushort> monitordata = new List<ushort>();
			// Fetches the whole monitored list on each call, so every field for the channel comes
			// from the same read.
			if (!m_handler.ReadRandomDeviceData(ref monitordata))
			{
				return false;
			}

			// モニタデータ項目数取得
			int item_num = Enum.GetValues(typeof(MONITOR_DATA_KIND)).Length;
			// chNo is 0-based, so chNo 1 starts at index 3.
			int start_num = chNo * item_num;
			int last_num = monitordata.Count() - 1;
			// 該当箇所のデータを設定
			ushort inputRange = monitordata[start_num + (int)MONITOR_DATA_KIND.INPUT_RANGE];
			ushort PVValue = monitordata[start_num + (int)MONITOR_DATA_KIND.PV_VALUE];
			ushort decimalPoint = monitordata[start_num + (int)MONITOR_DATA_KIND.DECIMAL_POINT];
			// With two channels last_num is 8, so the alarm code is index 7 and the error code is
			// index 6.
			ushort alramCode = monitordata[last_num + (int)MONITOR_DATA_ALL_KIND.ALARM_CODE];
			ushort errorCode = monitordata[last_num + (int)MONITOR_DATA_ALL_KIND.ERROR_CODE];
			ushort ctrlMode = monitordata.Last();

			// 入力レンジ文字列
			string rangeStr = "";
			// The control-mode and input-range words select the profile entries. Any missing entry
			// returns false before val is touched.
			if (!GetInputRangeInfo(chNo, ctrlMode, inputRange, ref rangeStr))
			{
				return false;
			}

			// 工学単位
			string engUnit = "";
			if (!GetInputRangeEngUnit(chNo, inputRange, ref engUnit))
			{
				return false;
			}

			// GetRangeInfo replaces these arrays rather than filling them in place.
			int[] valMax = new int[2];
			if (!GetRangeInfo(chNo, inputRange, m_rangeInfoMax, ref valMax))
			{
				return false;
			}

			int[] valMin = new int[2];
			if (!GetRangeInfo(chNo, inputRange, m_rangeInfoMin, ref valMin))
			{
				return false;
			}
			val.inputRange			= rangeStr;
			// The cast reinterprets the word as signed, so 0xFFFF becomes -1.
			val.PVValue				= (short)PVValue;
			val.engUnit				= engUnit;
			val.decimalPoint		= decimalPoint;
			val.errorCode			= errorCode;
			val.alarmCode			= alramCode;


			// 1点補正
			if( m_unitDB.IsQUnit )
			{
				// Q型の場合は LonWorks と同様に固定値
				val.onePointMax			= ONEPOINT_INPUT_VALUE_MAX;
				val.onePointMin			= ONEPOINT_INPUT_VALUE_MIN;
				val.onePointDecimalPoint = COMP_DECIMALPOINT;

				// 説明文
				val.onePointValueStr	= m_stringTable.GetString(GXW3StringID.TXT_SENSORCOMP_COMP_INPUT_VALUE);		//"補正入力値"
				val.onePointDescStr		= m_stringTable.GetString(GXW3StringID.TXT_SENSORCOMP_COMP_DESC);			//"50～100%の範囲で補正を行うか、50～100%入力時の出力値を加減算して補正を行います。"
			}
			else // SensorComp
			{
				// The span is the largest adjusted max minus the smallest adjusted min. For
				// example, max {10000, 9000} and min {0, -1000} give 11000, so the limits are
				// -11000 to 11000.
				int onePointMax = valMax.Max() - valMin.Min();
				// スパン値 * -1 ～ スパン値までとする。
				val.onePointMax			= onePointMax;
				val.onePointMin			= onePointMax * -1;
				val.onePointDecimalPoint = decimalPoint;

				string minStr = val.onePointMin.ToString();
				string maxStr = val.onePointMax.ToString();

				// The decimal point is inserted by counting digits from the right, so decimalPoint
				// 2 turns 11000 into 110.00 and -11000 into -110.00.
				if (0 < val.onePointDecimalPoint )
				{
					minStr = minStr.Insert(minStr.Length - decimalPoint, ".");
					maxStr = maxStr.Insert(maxStr.Length - decimalPoint, ".");
				}
				val.onePointValueStr = string.Format((m_stringTable.GetString(GXW3StringID.TXT_SENSORCOMP_COMP_INPUT)), minStr, maxStr);	//"補正入力値　{0}～{1}%（{0}～{1}％の範囲で補正を行います。"
				val.onePointDescStr = string.Format((m_stringTable.GetString(GXW3StringID.TXT_SENSORCOMP_COMP_DESC2)), minStr, maxStr);	//"{0}～{1}％の範囲で補正を行うか、{0}～{1}％入力時の出力値を加減算して補正を行います。"
			}

			// 2点補正
			val.twoPointMin			= valMin.Min();
			val.twoPointMax			= valMax.Max();


			return true;
		}

		// ユニット名称取得
		public string GetUnitName()
		{
			return m_handler.GetUnitName();
		}

		// 制御先頭番号取得
		public ushort GetStartIO()
		{
			return m_handler.GetStartIO();
		}

		// 設定モード状態変化確認
		public bool GetSettingOperationModeStatus(ref SensorCompUnitDB.ON_OFF statusKind)
		{
			// statusKind receives the converted word only when the read succeeds.
			if (!ReadPcOneDeviceData(SensorCompUnitDB.OPERATION_TYPE.SETTING_OPERATION_MODE_STATUS, ref statusKind))
			{
				return false;
			}
			return true;
		}

		// 補正点数取得(1点:0,2点:1)
		public bool GetCompensationKind(int chNo, ref int val)
		{
			uint startAddr = 0;

			// Q-type units pack every channel's kind into the first CompensationKind word; other
			// units have one word per channel.
			if( m_unitDB.IsQUnit )
			{
				// Q型：先頭のデバイスを取得
				startAddr = m_unitDB.CompensationKind.First();
			}
			else // SensorComp
			{
				// SensorComp：CHNO番目のデバイスを取得 
				startAddr = m_unitDB.CompensationKind[chNo];
			}

			if( !ReadBufferMemoryData( startAddr, ref val ) )
			{
				return false;
			}

			// Qの場合には、CH毎に4bits情報を、CHNO番目の情報を取得
			if( m_unitDB.IsQUnit )
			{
				uint temp = Convert.ToUInt32(val);
				// Each channel uses four bits. For chNo 2 and word 0x0110 the shift is 8, so
				// (0x0110 >> 8) & 0xF gives 1.
				temp = ( temp >> chNo * 4 ) & 0xF;
				val = (int)temp;
			}

			return true;
		}

		// 補正値取得
		public bool GetCompensationValue(int chNo, ref int val)
		{
			// chNo indexes the database's per-channel address list directly, the same way
			// GetOffsetValue and GetGainValue do.
			uint startAddr = m_unitDB.Compensation[chNo];
			if (!ReadBufferMemoryData(startAddr, ref val))
			{
				return false;
			}
			return true;
		}

		// オフセット取得
		public bool GetOffsetValue(int chNo, ref int val)
		{
			uint startAddr = m_unitDB.Offset[chNo];
			if (!ReadBufferMemoryData(startAddr, ref val))
			{
				return false;
			}
			return true;
		}

		// ゲイン取得
		public bool GetGainValue(int chNo, ref int val)
		{
			uint startAddr = m_unitDB.Gain[chNo];
			if (!ReadBufferMemoryData(startAddr, ref val))
			{
				return false;
			}
			return true;
		}

		// 設定モード遷移
		public bool ChangeToSettingMode()
		{
			// 演算動作モードを「停止」にする
			if (!WritePcOneDeviceData(SensorCompUnitDB.OPERATION_TYPE.SETTING_OPERATION_MODE_COMMAND, SensorCompUnitDB.ON_OFF.OFF))
			{
				return false;
			}


			// 設定動作モードが「停止」になるまで
			SensorCompUnitDB.ON_OFF status = SensorCompUnitDB.ON_OFF.ON;

			// スリープループ
			for (int i = 0; i <= SLEEP_LOOP_NUM; i++)
			{
				// 待機
				Thread.Sleep(SLEEP_MS);

				// 「設定動作モード状態」が「停止」になった場合
				if (!ReadPcOneDeviceData(SensorCompUnitDB.OPERATION_TYPE.SETTING_OPERATION_MODE_STATUS, ref status))
				{
					return false;
				}

				// 設定動作モード状態が「停止」(0)の場合
				if ((int)status == 0)
				{
					// After an early exit, status keeps the last value read. If all 51 polls still
					// read ON, the check after the loop fails the call.
					break;
				}
			}

			// 設定モード状態確認
			if (SensorCompUnitDB.ON_OFF.ON == status)
			{
				return false;
			}


			// 「停止動作モード」の状態を退避
			m_stopModeState.Clear();
			// The stop modes are snapshotted again here, after the unit has stopped, so a later
			// restore writes back the values in effect at this transition rather than those from
			// Initialize.
			foreach (uint stopMode in m_unitDB.StopMode)
			{
				int modeVal = 0;
				if (!ReadBufferMemoryData(stopMode, ref modeVal))
				{
					m_stopModeState.Clear();
					return false;
				}
				m_stopModeState.Add(modeVal);
			}





			// 「停止動作モード」を「監視」にする
			if (!ChangeStopModeToMonitor())
			{
				return false;
			}

			return true;
		}

		// 演算(運転)動作モード遷移
		public bool ChangeToOperationMode()
		{
			// 「停止動作モード」を復元
			if (!RestoreStopMode())
			{
				return false;
			}

			// 演算動作モードを「演算」にする
			if (!WritePcOneDeviceData(SensorCompUnitDB.OPERATION_TYPE.SETTING_OPERATION_MODE_COMMAND, SensorCompUnitDB.ON_OFF.ON))
			{
				return false;
			}

			// 演算動作モードが「演算」になるまで
			SensorCompUnitDB.ON_OFF status = SensorCompUnitDB.ON_OFF.OFF;

			// スリープループ
			for (int i = 0; i <= SLEEP_LOOP_NUM; i++)
			{
				// 待機
				Thread.Sleep(SLEEP_MS);

				// 「設定動作モード状態」が「演算」になった場合
				if (!ReadPcOneDeviceData(SensorCompUnitDB.OPERATION_TYPE.SETTING_OPERATION_MODE_STATUS, ref status))
				{
					return false;
				}
				
				// 設定動作モード状態が「演算」の場合
				if (SensorCompUnitDB.ON_OFF.ON == status)
				{
					break;
				}
			}

			// 設定モード状態確認
			if ((int)status == 0)
			{
				// Still 0 after all polls means the status never read ON. The stop modes have
				// already been restored by this point.
				return false;
			}

			return true;
		}

		// エラー解除
		public bool ClearError()
		{
			// エラーリセット要求の前に「OFF」出力
			if (!WritePcOneDeviceData(SensorCompUnitDB.OPERATION_TYPE.ERROR_RESET_COMMAND, SensorCompUnitDB.ON_OFF.OFF))
			{
				return false;
			}

			// エラーリセット要求を「ON」にする
			if (!WritePcOneDeviceData(SensorCompUnitDB.OPERATION_TYPE.ERROR_RESET_COMMAND, SensorCompUnitDB.ON_OFF.ON))
			{
				return false;
			}

			// エラーが回復するまで
			SensorCompUnitDB.ON_OFF status = SensorCompUnitDB.ON_OFF.ON;

			// スリープループ
			for (int i = 0; i <= SLEEP_LOOP_NUM; i++)
			{
				// 待機
				Thread.Sleep(SLEEP_MS);

				// 「エラー発生中フラグ」が「OFF」になった場合
				if (!ReadPcOneDeviceData(SensorCompUnitDB.OPERATION_TYPE.ERROR_FLAG, ref status))
				{
					return false;
				}

				// エラー発生中フラグが「OFF」の場合
				if ((int)status == 0)
				{
					// The loop ends on the first OFF reading or after 51 polls. Either way the
					// reset command is dropped and true is returned, so an error flag that is
					// still set is not reported here.
					break;
				}
			}

			// エラーリセット要求を「OFF」にする
			if (!WritePcOneDeviceData(SensorCompUnitDB.OPERATION_TYPE.ERROR_RESET_COMMAND, SensorCompUnitDB.ON_OFF.OFF))
			{
				return false;
			}

			return true;
		}

		// 補正値設定
		public SENSORCOMP_RESULT_TYPE ExecSensorCompensation(int chNo, int compensationValue)
		{
			// Selects one-point compensation for the channel before the value is written. On
			// Q-type units, SetCompensationKind keeps the other channels' bits.
			if( !SetCompensationKind( chNo, SensorCompUnitDB.COMPRNSATION_KIND.POINT1 ))
			{
				return SENSORCOMP_RESULT_TYPE.ERROR;
			}
			// 作業用デバイスにデータをセット
			if (!WriteBufferMemoryData(m_unitDB.Compensation[chNo], compensationValue))
			{
				return SENSORCOMP_RESULT_TYPE.ERROR;
			}

			// 設定変更を実行
			return ExecSettingChangeCommand();
		}

		// オフセットの設定をする
		public SENSORCOMP_RESULT_TYPE ExecOffsetSetting(int chNo, int offsetValue)
		{
			// Offset setting selects two-point mode first, then writes the latch command as 0 and
			// then 1, so the command goes from off to on.
			if( !SetCompensationKind( chNo, SensorCompUnitDB.COMPRNSATION_KIND.POINT2 ))
			{
				return SENSORCOMP_RESULT_TYPE.ERROR;
			}
			// オフセット値の書き出し
			if (!WriteBufferMemoryData(m_unitDB.Offset[chNo], offsetValue))
			{
				return SENSORCOMP_RESULT_TYPE.ERROR;
			}

			// 「マイナスオフセットラッチ指令」をOFFにする
			if (!WriteBufferMemoryData(m_unitDB.OffsetLatchCommand[chNo], 0))
			{
				return SENSORCOMP_RESULT_TYPE.ERROR;
			}

			// 「マイナスオフセットラッチ指令」をONにする
			if (!WriteBufferMemoryData(m_unitDB.OffsetLatchCommand[chNo], 1))
			{
				return SENSORCOMP_RESULT_TYPE.ERROR;
			}

			// 「マイナスオフセットラッチ完了フラグ」を確認する
			int latchFlag = 0;
			// スリープループ
			for (int i = 0; i <= SLEEP_LOOP_NUM; i++)
			{
				// 待機
				Thread.Sleep(SLEEP_MS);

				// 「マイナスオフセットラッチ完了フラグ」をONまで待つ
				if (!ReadBufferMemoryData(m_unitDB.OffsetLatchStatus[chNo], ref latchFlag))
				{
					return SENSORCOMP_RESULT_TYPE.ERROR;
				}

				// マイナスオフセットラッチ完了フラグが「ON(1)」の場合
				if (1 == latchFlag)
				{
					// latchFlag keeps the last value read, so a reading of 1 on any poll ends the
					// wait.
					break;
				}

			}

			// 「マイナスオフセットラッチ指令」をOFFにする
			if (!WriteBufferMemoryData(m_unitDB.OffsetLatchCommand[chNo], 0))
			{
				// The latch command is cleared before the timeout is reported, so a TIME_OUT
				// result still leaves the command at 0.
				return SENSORCOMP_RESULT_TYPE.ERROR;
			}

			// タイムアウト
			if (latchFlag == 0)
			{
				return SENSORCOMP_RESULT_TYPE.TIME_OUT;
			}
			return SENSORCOMP_RESULT_TYPE.SUCCESS;
		}

		// ゲインの設定をする
		public SENSORCOMP_RESULT_TYPE ExecGainSetting(int chNo, int gainValue)
		{
			// Mirrors ExecOffsetSetting, using the gain address, latch command and latch status
			// lists.
			if( !SetCompensationKind( chNo, SensorCompUnitDB.COMPRNSATION_KIND.POINT2 ))
			{
				return SENSORCOMP_RESULT_TYPE.ERROR;
			}
			// ゲイン値の書き出し
			if (!WriteBufferMemoryData(m_unitDB.Gain[chNo], gainValue))
			{
				return SENSORCOMP_RESULT_TYPE.ERROR;
			}

			// 「マイナスゲインラッチ指令」をOFFにする
			if (!WriteBufferMemoryData(m_unitDB.GainLatchCommand[chNo], 0))
			{
				return SENSORCOMP_RESULT_TYPE.ERROR;
			}

			// 「マイナスゲインラッチ指令」をONにする
			if (!WriteBufferMemoryData(m_unitDB.GainLatchCommand[chNo], 1))
			{
				return SENSORCOMP_RESULT_TYPE.ERROR;
			}

			// 「マイナスゲインラッチ完了フラグ」を確認する
			int latchFlag = 0;
			// スリープループ
			for (int i = 0; i <= SLEEP_LOOP_NUM; i++)
			{
				// 待機
				Thread.Sleep(SLEEP_MS);

				// 「マイナスゲインラッチ完了フラグ」をONまで待つ
				if (!ReadBufferMemoryData(m_unitDB.GainLatchStatus[chNo], ref latchFlag))
				{
					return SENSORCOMP_RESULT_TYPE.ERROR;
				}

				// マイナスゲインラッチ完了フラグが「ON(1)」の場合
				if (1 == latchFlag)
				{
					break;
				}

			}

			// 「マイナスゲインラッチ指令」をOFFにする
			if (!WriteBufferMemoryData(m_unitDB.GainLatchCommand[chNo], 0))
			{
				return SENSORCOMP_RESULT_TYPE.ERROR;
			}

			// タイムアウト
			if (latchFlag == 0)
			{
				return SENSORCOMP_RESULT_TYPE.TIME_OUT;
			}
			return SENSORCOMP_RESULT_TYPE.SUCCESS;
		}

		// 設定値確定
		public SENSORCOMP_RESULT_TYPE ExecFixSetting(int chNo)
		{
			// No value is written here; the method only sets two-point mode and reuses the generic
			// setting-change handshake.
			if( !SetCompensationKind( chNo, SensorCompUnitDB.COMPRNSATION_KIND.POINT2 ))
			{
				return SENSORCOMP_RESULT_TYPE.ERROR;
			}
			return ExecSettingChangeCommand();
		}

		// 登録実行
		public SENSORCOMP_RESULT_TYPE ExecRegistration()
		{
			// 停止モードを戻しておく
			if( !RestoreStopMode() )
			{
				// Fails with ERROR when the current control mode has no entry in the change list
				// or a restore write fails.
				return SENSORCOMP_RESULT_TYPE.ERROR;
			}

			// 設定変更時バックアップ要求を実行する
			// 予めフラグを落としておく
			WritePcOneDeviceData(SensorCompUnitDB.OPERATION_TYPE.SETTING_VALUE_BUCKUP_COMMAND, SensorCompUnitDB.ON_OFF.OFF);
			//セットした設定値を設定変更時バックアップ要求をONにする
			if (!WritePcOneDeviceData(SensorCompUnitDB.OPERATION_TYPE.SETTING_VALUE_BUCKUP_COMMAND, SensorCompUnitDB.ON_OFF.ON))
			{
				// Only this ON write is checked; the OFF write just before it ignores its result.
				return SENSORCOMP_RESULT_TYPE.ERROR;
			}

			// 設定変更時バックアップ要求が「完了」になるまで
			SensorCompUnitDB.ON_OFF status = SensorCompUnitDB.ON_OFF.OFF;

			// スリープループ
			for (int i = 0; i <= SLEEP_BACKUP_LOOP_NUM; i++)
			{
				// 待機
				Thread.Sleep(SLEEP_MS);

				// 「設定変更時バックアップ完了フラグ」が完了になる
				if (!ReadPcOneDeviceData(SensorCompUnitDB.OPERATION_TYPE.SETTING_VALUE_BUCKUP_COMPLETION_FLAG, ref status))
				{
					return SENSORCOMP_RESULT_TYPE.ERROR;
				}

				// 設定変更時バックアップ完了フラグが「完了」の場合
				if (SensorCompUnitDB.ON_OFF.ON == status)
				{
					// The backup poll allows up to 201 reads, about 20 s, and the final status is
					// kept for the timeout check that follows the cleanup.
					break;
				}
			}

			// 「設定変更時バックアップ要求」を「OFF」にする
			if (!WritePcOneDeviceData(SensorCompUnitDB.OPERATION_TYPE.SETTING_VALUE_BUCKUP_COMMAND, SensorCompUnitDB.ON_OFF.OFF))
			{
				return SENSORCOMP_RESULT_TYPE.ERROR;
			}


			// 「停止動作モード」を「監視」にする
			if (!ChangeStopModeToMonitor())
			{
				return SENSORCOMP_RESULT_TYPE.ERROR;
			}

			// タイムアウト
			if ((int)status == 0)
			{
				// This is reached only after the command has been cleared and monitor mode set
				// again, so a timed-out backup still leaves the listed channels in monitor stop
				// mode.
				return SENSORCOMP_RESULT_TYPE.TIME_OUT;
			}

			return SENSORCOMP_RESULT_TYPE.SUCCESS;
		}

		// 設定変更時実行
		private SENSORCOMP_RESULT_TYPE ExecSettingChangeCommand()
		{
			// 「設定変更実行指令」を「OFF」にする
			if (!WritePcOneDeviceData(SensorCompUnitDB.OPERATION_TYPE.SETTING_CHANGE_COMMAND, SensorCompUnitDB.ON_OFF.OFF))
			{
				return SENSORCOMP_RESULT_TYPE.ERROR;
			}

			// 「設定変更実行指令」を「ON」にする
			if (!WritePcOneDeviceData(SensorCompUnitDB.OPERATION_TYPE.SETTING_CHANGE_COMMAND, SensorCompUnitDB.ON_OFF.ON))
			{
				return SENSORCOMP_RESULT_TYPE.ERROR;
			}


			// 「設定変更完了フラグ」が「ON」になるまで
			SensorCompUnitDB.ON_OFF status = SensorCompUnitDB.ON_OFF.OFF;

			// スリープループ
			for (int i = 0; i <= SLEEP_LOOP_NUM; i++)
			{
				// 待機
				Thread.Sleep(SLEEP_MS);

				// 「設定変更完了フラグ」が「ON」になった場合
				if (!ReadPcOneDeviceData(SensorCompUnitDB.OPERATION_TYPE.SETTING_CHANGE_COMPLETION_FLAG, ref status))
				{
					return SENSORCOMP_RESULT_TYPE.ERROR;
				}

				// 設定変更完了フラグが「ON」の場合
				if (SensorCompUnitDB.ON_OFF.ON == status)
				{
					break;
				}
			}

			// 「設定変更実行指令」を「OFF」にする
			if (!WritePcOneDeviceData(SensorCompUnitDB.OPERATION_TYPE.SETTING_CHANGE_COMMAND, SensorCompUnitDB.ON_OFF.OFF))
			{
				// The command is cleared whether or not the completion flag came on, so the next
				// call starts from OFF.
				return SENSORCOMP_RESULT_TYPE.ERROR;
			}

			// タイムアウト
			if ((int)status == 0)
			{
				// TIME_OUT when the completion flag was still 0 after the last poll.
				return SENSORCOMP_RESULT_TYPE.TIME_OUT;
			}
			return SENSORCOMP_RESULT_TYPE.SUCCESS;


		}


		// 補正点数を1点or2点で設定
		private bool SetCompensationKind( int chNo, SensorCompUnitDB.COMPRNSATION_KIND kind )
		{
			uint startAddr = 0;
			int value = 0;

			// Q型の場合は、CHNO番目の4ビットを0(1点)か1(2点)にして書き込む.
			if (m_unitDB.IsQUnit)
			{
				// 先頭のデバイスを取得
				startAddr = m_unitDB.CompensationKind.First();

				// Q型の場合は、CHNO ごとで4bitを消費しているため、該当の4bitを0にしてから、
				// 0(1点) か 1(2点)にして書き込む。
				int tempVal = 0;
				// Read-modify-write, so the other channels' 4-bit fields in the shared word are
				// kept.
				if (!ReadBufferMemoryData(startAddr, ref tempVal))
				{
					return false;
				}
				uint writeVal = Convert.ToUInt32(tempVal);
				// The mask clears this channel's nibble and every bit above bit 15. For example,
				// chNo 1 gives 0xFFFF - 0x00F0 = 0xFF0F. POINT2 then sets bit chNo*4, while POINT1
				// leaves the nibble at 0.
				writeVal &= (0xFFFFu - (0x0Fu << chNo * 4));
				if (kind == SensorCompUnitDB.COMPRNSATION_KIND.POINT2)
				{
					writeVal |= (0x01u << chNo * 4);
				}
				// そのままの値で代入する。
				value = Convert.ToInt32(writeVal);
			}
			else // SensorComp
			{
				// SensorComp：CHNO番目のデバイスを取得 
				startAddr = m_unitDB.CompensationKind[chNo];
				// そのままの値で代入する。
				value = (int)kind;
			}

			// 作業用デバイスにデータをセット(1点 0: 2点 1)
			if (!WriteBufferMemoryData(startAddr, value))
			{
				return false;
			}
			return true;
		}

		// 停止モード->監視設定に遷移
		private bool ChangeStopModeToMonitor()
		{
			int ctrlMode = 0;
			// The current control mode selects which channel indices are switched. A mode missing
			// from TAGET_STOP_MODE_CHANGE_LIST fails without writing anything.
			if( !ReadBufferMemoryData( m_unitDB.ControlMode, ref ctrlMode ))
			{
				return false;
			}

			if( !m_unitDB.TAGET_STOP_MODE_CHANGE_LIST.ContainsKey( ctrlMode ))
			{
				return false;
			}

			// Each listed value is an index into StopMode and m_stopModeState. Writing 1 sets that
			// channel's stop-mode word, and a failure partway leaves the earlier channels already
			// changed.
			foreach( int addr in m_unitDB.TAGET_STOP_MODE_CHANGE_LIST[ctrlMode] )
			{
				if (!WriteBufferMemoryData(m_unitDB.StopMode[addr], 1))
				{
					return false;
				}
			}
			return true;
		}

		// 停止モード状態へ復元
		private bool RestoreStopMode()
		{
			int ctrlMode = 0;
			if( !ReadBufferMemoryData( m_unitDB.ControlMode, ref ctrlMode ))
			{
				return false;
			}

			if( !m_unitDB.TAGET_STOP_MODE_CHANGE_LIST.ContainsKey( ctrlMode ))
			{
				return false;
			}

			//動作モードを戻しておく
			foreach( int addr in m_unitDB.TAGET_STOP_MODE_CHANGE_LIST[ctrlMode] )
			{
				// Writes back the snapshot taken in Initialize or the latest ChangeToSettingMode,
				// only for the channel indices the current control mode lists; other channels are
				// left as they are.
				if( !WriteBufferMemoryData( m_unitDB.StopMode[addr], m_stopModeState[addr] ) )
				{
					return false;
				}
			}
			return true;
		}

		// プロファイルデータ読込み
		private bool ReadProfileData()
		{
			// The accessor is disposed when this block exits, including on the early false
			// returns. Fields already assigned keep their partial data.
			using (IProfileAccessor profile = new ProfileAccessor())
			{
				string name = m_handler.GetUnitName();
				// プロファイル取得
				if (!profile.Initialize(name))
				{
					return false;
				}


				// 入力レンジ情報リスト(名称取得)用：コメントコード
				string	key_rangeName	= m_stringTable.GetString(GXW3StringID.TXT_SENSORCOMP_INPUT_RANGE);

				// 入力レンジ情報リスト(値取得)用：コメントコード
				string	key_rangeMaxVal	= m_stringTable.GetString(GXW3StringID.TXT_SENSORCOMP_INPUT_RANGE_MAX);

				// 入力レンジ情報リスト(値取得)用：コメントコード
				string	key_rangeMinVal	= m_stringTable.GetString(GXW3StringID.TXT_SENSORCOMP_INPUT_RANGE_MIN);

				// チャネル数の取得
				int chNum = 0;
				if (!profile.GetChannelCount(ref chNum))
				{
					return false;
				}
				// Stored before the remaining tables are read, so Initialize can compare it
				// against the stop-mode list.
				m_chCount = chNum;

				// エラー情報
				m_errorInfo = new List<ST_ERROR_INFO>();
				if (!profile.GetErrorInfo(ref m_errorInfo))
				{
					return false;
				}

				// アラーム情報
				m_alarmInfo = new List<ST_ALARM_INFO>();
				if (!profile.GetAlarmInfo(ref m_alarmInfo))
				{
					return false;
				}

				// 入力レンジ名称
				m_inputRangeInfo = new List<Dictionary<int, Dictionary<int, string>>>();
				// Range names, limits and units are all read from the B_BasicSetting section,
				// under keys taken from the string table.
				if (!profile.GetRangeComboInfo(B_BASICSETTING, key_rangeName, ref m_inputRangeInfo))
				{
					return false;
				}

				// 入力レンジMax情報
				m_rangeInfoMax = new List<Dictionary<int, Dictionary<int, List<ST_RANGE_INFO>>>>();
				if (!profile.GetRangeInfo(B_BASICSETTING, key_rangeMaxVal, ref m_rangeInfoMax))
				{
					return false;
				}

				// 入力レンジMin情報
				m_rangeInfoMin = new List<Dictionary<int, Dictionary<int, List<ST_RANGE_INFO>>>>();
				if (!profile.GetRangeInfo(B_BASICSETTING, key_rangeMinVal, ref m_rangeInfoMin))
				{
					return false;
				}

				// The engineering units are looked up with the max-value key, not a separate key.
				m_inputRangeEngUnit = new List<Dictionary<int, string>>();
				//工学単位
				if (!profile.GetEngUnitInfo(B_BASICSETTING, key_rangeMaxVal, ref m_inputRangeEngUnit))
				{
					return false;
				}
			}

			return true;
		}

		// PCワンポイント書込処理最上位
		private bool WritePcOneDeviceData(SensorCompUnitDB.OPERATION_TYPE type, SensorCompUnitDB.ON_OFF onOff)
		{

			string monitorAddr = "";

			// ユニット制御デバイス
			monitorAddr = m_unitDB.GetDeviceAddr(type, m_handler.GetStartIO());
			// The device address comes from the operation type plus the current start I/O, and
			// ON_OFF is sent as its numeric value.
			if (!m_handler.WritePcOneDeviceData(monitorAddr, (uint)onOff))
			{
				return false;
			}

			return true;
		}

		// PCワンポイント読込み処理最上位
		private bool ReadPcOneDeviceData(SensorCompUnitDB.OPERATION_TYPE type, ref SensorCompUnitDB.ON_OFF onOff)
		{
			string monitorAddr = m_unitDB.GetDeviceAddr( type, m_handler.GetStartIO() );
			// The caller's value is passed in as the initial word, and onOff changes only when the
			// read succeeds.
			uint uRetOnOff = (uint)onOff;

			if (!m_handler.ReadPcOneDeviceData(monitorAddr, ref uRetOnOff))
			{
				return false;
			}
			onOff = (SensorCompUnitDB.ON_OFF)uRetOnOff;
			return true;
		}

		// 指定アドレスの指定データ書込み
		private bool WriteBufferMemoryData(uint realAddr, int val)
		{
			// realAddr is a buffer-memory offset that GetDeviceAddr turns into a device address
			// relative to the start I/O, which is fetched from the handler on every call.
			string monitorAddr = m_unitDB.GetDeviceAddr(m_handler.GetStartIO(), realAddr);

			// 作業用バッファメモリに値をセットする
			if (!m_handler.WriteBufferMemoryData(monitorAddr, val))
			{
				return false;
			}
			return true;
		}

		// 指定アドレスの指定データ読込み
		private bool ReadBufferMemoryData(uint realAddr, ref int val)
		{
			// Uses the same address conversion as WriteBufferMemoryData; val is filled by the
			// handler.
			string monitorAddr = m_unitDB.GetDeviceAddr(m_handler.GetStartIO(), realAddr);

			// 作業用バッファメモリの値を読み込む
			if (!m_handler.ReadBufferMemoryData(monitorAddr, ref val))
			{
				return false;
			}
			return true;
		}

	}
}
