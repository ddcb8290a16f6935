/*
 * Reads monitor data from a built-in positioning and high-speed-counter unit through
 * BuiltInMonitorCabIF and turns the raw words into display arrays for two axes and two counter
 * channels. ShowUnitSelectDlg must run first, because it stores the start I/O number that every
 * later read and request passes. The GetFunctionSelectState, GetSystemMonitorIOData, DeviceValue
 * and HSCounterValue reads fill private raw buffers. The decode methods then build the Disp arrays
 * from those buffers, and the IsPos/IsCounter checks read those arrays, so reads, decodes and
 * checks must run in that order. Combined device reads, counter reads and set requests share
 * lockobj so they do not overlap. Dispose releases the interface.
 */
using System;
using System.Linq;

namespace Mileria.GXW3.Dialog.UnitTool.UnitToolOperation.Managed.UnitToolGroup.BuiltInMonitorTypeL
{
    /// <summary>
    /// 内蔵ユニット_モニタのデータを扱うコントロールクラス
    /// </summary>
	public class MonitoringDataCtrl
	{
		// 複数チャンネルの機能選択状態［モニタ］のID列挙型
		public enum FunctionSelectionStateID : int
		{
			/// <summary>
			/// Each value is the index of the same axis or channel in FunctionSelectionStateBitPos,
			/// where that entry is its bit in the function selection word.
			/// </summary>
			AXIS1 = 0,	// 1軸
			AXIS2 = 1,	// 2軸
			CH1 = 2,	// CH1
			CH2 = 3,	// CH2
		};

		// 複数チャンネルの機能選択状態［モニタ］モニタ種別列挙型
		public enum FunctionSelectionStateMonitorType : int
		{
			/// <summary>
			/// The values are shift counts for IsFunctionSelectionState. POS selects bits 0–1 (the
			/// two axes) and HS_COUNTER selects bits 2–3 (the two channels).
			/// </summary>
			POS = 0,		// 位置決めが内蔵されているかのモニタ種別
			HS_COUNTER = 2	// カウンタが内蔵されているかのモニタ種別
		};
		// 高速カウンタ項目の有効ビット位置列挙型
		public enum HSCounterItemEnableBitPos : int
		{
			/// <summary>
			/// Follows the order of the first thirteen entries of HSCounterItemBitPos and
			/// HSCounterItemDataType. Those tables hold seventeen entries, four beyond COUNT.
			/// </summary>
			HIGH_SPEED_COUNTER_FUNCTION,	// 高速カウンタ機能
			CURRENT_VALUE_READ,				// 現在値読出
			LINGCOUNTER,					// リングカウンタ
			PRESET,							// プリセット
			COUNT_LATCH1,					// カウント値ラッチ1
			COUNT_LATCH2,					// カウント値ラッチ2
			COUNT_SAMPLE,					// カウント値のサンプルホールド読出
			AGREEOUTPUT,					// 一致出力
			FREQUENCY,						// 一致検出の周期時間
			SPEED,							// 速度一致検出量
			PULSE_RATE,						// パルス数一致検出量
			PWMOUTPUT,						// PWM出力
			COUNT							// カウント値
		};

		// I/O モニタ__機器エリア
		private const UInt16 IO_MONITPR_IN_DATA_SIZE = 16;			// 入力するデータの大きさ(byte)
		/// <summary>
		/// GetSystemMonitorDeviceValue copies 16 input bytes and then 8 output bytes out of the
		/// host I/O read. The same counts bound the detail-nibble loop and the error-bit loop.
		/// </summary>
		private const UInt16 IO_MONITPR_OUT_DATA_SIZE = 8;			// 出力するデータの大きさ(byte)
		
		// I/O モニタ__バッファ
		private const UInt16 IO_MONITPR_WORD_DATA_COUNT = 4;	// 取得するデータの大きさ(word指定)

		private const UInt16 IO_MONITPR_DATA_FILTER = 0x000f;

		// アドレスマップ情報の保持
		private int m_UnitNo;
		private string m_UnitName;
		/// <summary>
		/// Set by ShowUnitSelectDlg and passed to every device read and set request, so it stays 0
		/// until a unit has been chosen.
		/// </summary>
		private UInt16 m_StartIO;
		private BuiltInMonitorCabIF m_CabIF;
		private AddressMap m_AddressMap;

        // 複数チャンネルの機能選択状態［モニタ］ビット位置定義テーブル
        public readonly int[] FunctionSelectionStateBitPos = new int[] 
        {
            0x0001,	// AXIS1
            0x0002,	// AXIS2
            0x0004,	// CH1
            0x0008	// CH2
        };

		// 複数チャンネルの機能選択状態［モニタ］モニタ種別のビット位置
		public int FUNCTION_SELECTION_STATE_MONITOR_BITPOS = 0x0003;

		// 高速カウンタ項目の有効ビット位置テーブル
		public readonly int[] HSCounterItemBitPos = new int[]
		{
			-1,	// 高速カウンタ機能
			 1,	// 現在値読出
			 2,	// リングカウンタ
			 2,	// プリセット
			 3,	// カウント値ラッチ1
			 4,	// カウント値ラッチ2		
			 5,	// カウント値のサンプルホールド読出
			 6,	// 一致出力
			 7,	// 一致検出の周期時間
			 7,	// 速度一致検出量
			 8,	// パルス数一致検出量
			 9,	// PWM出力
			10,	// カウント値
			11,	// 実測期間
			11,	// 実測パルス数
			-1,	// 現在値エラー
			-1,	// 現在値ワーニング
		};

		// 位置決め項目別データ種別（Int = 0、UInt = 1、DInt = 2、UDInt = 3）
		private readonly int[] PosItemDataType = new int[]
		{			// 現在値 +
			3,		// 現在値
			3,		// 動作位置
			2,		// 前回実施した動作
			2,		// 指令済み情報
			2,		// 実施情報
			2,		// 機器状態
		};

		// 高速カウンタ項目別データ種別（UInt = 0、DInt = 1、SD =2、UDInt = 3）
		private readonly int[] HSCounterItemDataType = new int[]
		{
			// 情報設定	    +
			2,  	// 高速カウンタ機能
			3,		// 現在値読出
			1,		// リングカウンタ
			1,		// プリセット
			1,		// カウント値ラッチ1
			1,		// カウント値ラッチ2		
			1,		// カウント値のサンプルホールド読出
			1,		// 一致出力
			1,		// 一致検出の周期時間
         	1,		// 速度一致検出量
			1,		// パルス数一致検出量
			1,		// PWM出力
			1,		// カウント値
			1,		// 実績期間
			1,		// 実績パルス数
			2,      // 現在値エラー = エラーアラーム
			2,		// 現在値ワーニング = ワーニング情報
		};

		// ユニットから取得した値
		private UInt16[] m_FunctionSelectionState = new UInt16[1];
		/// <summary>
		/// Four words packing sixteen 4-bit input item codes, decoded by
		/// GetIOMonitorInItemNameList.
		/// </summary>
		private UInt16[] IOInMonitorItemData = new UInt16[IO_MONITPR_WORD_DATA_COUNT];
		private byte[] IOInMonitorData = new byte[IO_MONITPR_IN_DATA_SIZE];
		private UInt16[] IOInMonitorDetailData = new UInt16[IO_MONITPR_WORD_DATA_COUNT];
		/// <summary>
		/// Two words packing eight 4-bit output item codes.
		/// </summary>
		private UInt16[] IOOutMonitorItemData = new UInt16[2];
		private byte[] IOOutMonitorData = new byte[IO_MONITPR_OUT_DATA_SIZE];
		/// <summary>
		/// A single word whose low eight bits are the per-output error mode flags.
		/// </summary>
		private UInt16[] IOOutMonitorErrorData = new UInt16[1];
		/// <summary>
		/// Eleven consecutive SD words per axis, filled by GetSystemMonitorDeviceValue.
		/// GetSystemMonitorPosData picks items out of them through PosItemDataIdx.
		/// </summary>
		private UInt16[][] PosItemAddressTbl = new UInt16[2][] 
		{
			new UInt16[11],
			new UInt16[11]
		};
		/// <summary>
		/// One word per channel whose bits mark which counter items are active, decoded by
		/// GetSystemMonitorHSCounterDataFlag.
		/// </summary>
		private UInt16[][] HSCounterFunctionEffectStateTbl = new UInt16[][]
		{
			new UInt16[1],
			new UInt16[1]
		};
		/// <summary>
		/// The per-channel counter item area read from two-port memory.
		/// GetSystemMonitorHSCounterData picks words out of it through HSCounterItemDataIdx.
		/// </summary>
		private UInt16[][] HSCounterItemAddressTbl = new UInt16[][]
		{
			new UInt16[174],
			new UInt16[174]
		};
		// SD9121-SD9130、SD9171-9180を読み出した結果
		private UInt16[][] HSCounterSdItemData = new UInt16[][]
		{
			new UInt16[5],
			new UInt16[5]
		};
		// クラスの呼び出し先に渡す値
		private int[] DispIOInMonitorItemData = new int[16];
		/// <summary>
		/// The decoded arrays are fields returned by reference, so an array a caller holds is
		/// overwritten by the next decode call.
		/// </summary>
		private int[] DispIOInMonitorDetailData = new int[16];
		private int[] DispIOOutMonitorItemData = new int[8];
		private int[] DispIOOutMonitorErrorData = new int[8];
		private int[][] DispPosItemAddressTbl = new int[2][]
		{
			new int[6],
			new int[6]
		};
		private bool[][] DispHSCounterFunctionEffectStateTbl = new bool[][]
		{
			new bool[17],
			new bool[17]
		};
		private int[][] DispHSCounterItemAddressTbl = new int[][]
		{
			new int[17],
			new int[17]
		};

		// ロックオブジェクト
		private object lockobj = new object();

		//****************************************************************
		// コンストラクタ
		//****************************************************************
		public MonitoringDataCtrl()
		{
			m_CabIF = new BuiltInMonitorCabIF();
			m_AddressMap = new AddressMap();
		}

		//****************************************************************
		//
		// 内容  ： Ｉ/Ｏ範囲 開始Ｉ/Ｏ番号を取得する。
		// 引数  ： なし
		// 戻り値： 開始Ｉ/Ｏ番号
		//
		//****************************************************************
		public UInt16 StartIO
		{
			get
			{
				return m_StartIO;
			}
		}

		//****************************************************************
		//
		// 内容  ： ユニット機種名を取得する。
		// 引数  ： なし
		// 戻り値： ユニット機種名
		//
		//****************************************************************
		public string UnitName
		{
			get
			{
				return m_UnitName;
			}
		}

		//****************************************************************
		//
		// 内容  ： ユニット選択画面を表示し、選択を受け付ける。
		// 引数  ： なし
		// 戻り値： なし
		//
		//****************************************************************
		public bool ShowUnitSelectDlg(string dlgTitle)
		{
			UnitToolCommonOperationController.ST_GD2COMUIINTELLITOOL_UNITCODETYPE[] unitCode = new UnitToolCommonOperationController.ST_GD2COMUIINTELLITOOL_UNITCODETYPE[1];

			// The selection dialog is limited to the one unit type these fixed codes describe.
			unitCode[0].wProperCode = 0x6290;
			unitCode[0].wCorrProperCode = 0x0000;
			unitCode[0].wCPUSeries = 0x0002; // ＬＳＣＰＵ系
			if (m_CabIF.ShowUnitSelectDlg(dlgTitle, unitCode) == false)
			{
				return (false);
			}
			// Unit number, name and start I/O are stored before the name check, so they are
			// replaced even when the method then returns false.
			this.m_UnitNo = m_CabIF.GetUnitNo();
			this.m_UnitName = m_CabIF.GetUnitName();
			this.m_StartIO = m_CabIF.GetStartIO();

			// An empty name counts as no usable unit selected.
			if (m_UnitName.Length == 0)
			{
				return false;
			}
			return true;
		}

		//****************************************************************
		//
		// 内容  ： 機能選択状態取得を行います
		// 引数  ： なし
		// 戻り値： 機能選択が使われているかの状態
		//
		//****************************************************************
		public bool GetFunctionSelectState()
		{
			// Fills the one-word m_FunctionSelectionState that IsFunctionSelectionState tests, so
			// call this before that check.
			return m_CabIF.DeviceRead(m_StartIO, m_AddressMap.FunctionSelectionStateTbl.address, m_AddressMap.FunctionSelectionStateTbl.dataSize, ref this.m_FunctionSelectionState);
		}

		//****************************************************************
		//
		// 内容  ： ｼｽﾃﾑﾓﾆﾀ範囲から表示データを取得する。（Ｉ/Ｏ・現在値モニタ)
		// （ハードウェアメンテナンスツール用)
		// 引数  ： なし
		// 戻り値： なし
		//。
		//****************************************************************
		public bool GetSystemMonitorIOData()
		{
			// The four reads run in a fixed order, and the first failure returns false and skips
			// the rest.
			if (m_CabIF.DeviceRead(m_StartIO, m_AddressMap.IOInMonitorItemAddressTbl.address, m_AddressMap.IOInMonitorItemAddressTbl.dataSize, ref this.IOInMonitorItemData) == false)
			{
				return (false);
			}

			// Detail settings and the output error state come from two-port memory with true as
			// the last argument. The counter reads pass false instead, inside their own open/close
			// pair.
			if (m_CabIF.Get2PortMemoryDataRead(m_StartIO, m_AddressMap.IOInMonitorDetailAddressTbl.address, m_AddressMap.IOInMonitorDetailAddressTbl.dataSize, ref this.IOInMonitorDetailData, true) == false)
			{
				return (false);
			}

			if (m_CabIF.DeviceRead(m_StartIO, m_AddressMap.IOOutMonitorItemAddressTbl.address, m_AddressMap.IOOutMonitorItemAddressTbl.dataSize, ref this.IOOutMonitorItemData) == false)
			{
				return (false);
			}

            //　I/Oモニタ出力エラー状態取得
            if (m_CabIF.Get2PortMemoryDataRead(m_StartIO, m_AddressMap.IOOutMonitorErrorAddressTbl.address, m_AddressMap.IOOutMonitorErrorAddressTbl.dataSize, ref this.IOOutMonitorErrorData, true) == false)
			{
				return (false);
			}
			
			return(true);
		}

		public bool GetSystemMonitorDeviceValue()
		{
			// 入力デバイスU場所-Y127の読み出し実施
			int HostIOSize = m_AddressMap.XMonitorAddressMap.Length + m_AddressMap.YMonitorAddressMap.Length;
			// Counts words: the SD words of both axis tables plus every counter address of both
			// channels.
			int UnitSize = m_AddressMap.PosItemAddressTbl[0].dataSize + m_AddressMap.PosItemAddressTbl[1].dataSize + m_AddressMap.HSCounterAddressMap[0].Length + m_AddressMap.HSCounterAddressMap[1].Length;
			byte[] pBuffer = new byte[HostIOSize];
			UInt16[] UnitBuffer = new UInt16[UnitSize];

			string[] IOAddr = m_AddressMap.XMonitorAddressMap.Concat(m_AddressMap.YMonitorAddressMap).ToArray();// XとYの読み出し場所配列を結合
			// 22 = 2 axes × 11 consecutive SD addresses. For example, an axis base address of 100
			// yields SD100 through SD110.
			string[] UnitAddr = new string[22];// 位置決めの
			// SDを読み出し用に整える
			for (int i = 0; i < 2; i++)
			{
				for (int j = 0; j < 11; j++)
				{
					UnitAddr[11 * i + j] = string.Format("SD{0:d}", m_AddressMap.PosItemAddressTbl[i].address + j);
				}
			}
			// The address order is axis 1, axis 2, channel 1, channel 2. That order sets the word
			// order in UnitBuffer that the copies below rely on.
			string[] CntAddr1 = UnitAddr.Concat(m_AddressMap.HSCounterAddressMap[0]).ToArray();
			string[] CntAddr2 = CntAddr1.Concat(m_AddressMap.HSCounterAddressMap[1]).ToArray();
			
			lock (lockobj)
			{
				// A single combined read fetches host I/O bytes and unit words, so both halves
				// come from the same request.
				if (m_CabIF.DeviceRead(m_StartIO, IOAddr, HostIOSize, ref pBuffer, CntAddr2, UnitSize, ref UnitBuffer) == false)
				{
					return false;
				}
			}
			
			// 読みだしたデバイスを配列に格納する
			int iMakeData = 0;
			// 入力モニタ
			Buffer.BlockCopy(pBuffer, iMakeData, IOInMonitorData, 0, 16);
			// The output bytes start right after the 16 input bytes.
			iMakeData += 16;
			// 出力モニタ
			Buffer.BlockCopy(pBuffer, iMakeData, IOOutMonitorData, 0, 8);
			
			// The offset restarts for UnitBuffer. Buffer.BlockCopy counts bytes, so 22 bytes are
			// one axis's 11 words and 10 bytes are one channel's 5 SD words.
			iMakeData = 0;
			// 位置決め
			Buffer.BlockCopy(UnitBuffer, iMakeData, PosItemAddressTbl[0], 0, 22);
			iMakeData += 22;
			Buffer.BlockCopy(UnitBuffer, iMakeData, PosItemAddressTbl[1], 0, 22);
			iMakeData += 22;
			// 高速カウンタ
			Buffer.BlockCopy(UnitBuffer, iMakeData, HSCounterSdItemData[0], 0, 10);
			iMakeData += 10;
			Buffer.BlockCopy(UnitBuffer, iMakeData, HSCounterSdItemData[1], 0, 10);
			iMakeData += 10;
			
			return true;
		}
		
		public bool GetSystemMonitorHSCounterValue()
		{
			lock (lockobj)
			{
				// Two-port memory is opened before the counter reads. Every failure path closes it
				// with false, and success closes it with true.
				if (m_CabIF.GetLSBuiltInUnitDataOpen() == false)
				{
					return (false);
				}
				// The reads go channel 1 state, channel 1 items, channel 2 state, channel 2 items.
				if (m_CabIF.Get2PortMemoryDataRead(m_StartIO, m_AddressMap.HSCounterFunctionEffectStateTbl[0].address, m_AddressMap.HSCounterFunctionEffectStateTbl[0].dataSize, ref this.HSCounterFunctionEffectStateTbl[0], false) == false)
				{
					m_CabIF.GetLSBuiltInUnitDataClose(false);
					return (false);
				}

				if (m_CabIF.Get2PortMemoryDataRead(m_StartIO, m_AddressMap.HSCounterItemAddressTbl[0].address, m_AddressMap.HSCounterItemAddressTbl[0].dataSize, ref this.HSCounterItemAddressTbl[0], false) == false)
				{
					m_CabIF.GetLSBuiltInUnitDataClose(false);
					return (false);
				}
				if (m_CabIF.Get2PortMemoryDataRead(m_StartIO, m_AddressMap.HSCounterFunctionEffectStateTbl[1].address, m_AddressMap.HSCounterFunctionEffectStateTbl[1].dataSize, ref this.HSCounterFunctionEffectStateTbl[1], false) == false)
				{
					m_CabIF.GetLSBuiltInUnitDataClose(false);
					return (false);
				}
				if (m_CabIF.Get2PortMemoryDataRead(m_StartIO, m_AddressMap.HSCounterItemAddressTbl[1].address, m_AddressMap.HSCounterItemAddressTbl[1].dataSize, ref this.HSCounterItemAddressTbl[1], false) == false)
				{
					m_CabIF.GetLSBuiltInUnitDataClose(false);
					return (false);
				}

				m_CabIF.GetLSBuiltInUnitDataClose(true);
			}
			
			return true;
		}

		//****************************************************************
		//
		// 内容  ： 指定モニタの機能選択状態取得時の有無チェック
		// 引数  ： なし
		// 戻り値： 機能選択が使われているかの状態
		//
		//  範囲                                フラグ有      フラグ無
		//			モニタ１　--------　1      OR     0
		//　		モニタ１　--------　2            OR     0
		//　		モニタ２　--------　4      OR     0
		//　		モニタ２　--------　8            OR     0
		//
		//****************************************************************
		public int IsFunctionSelectionState(FunctionSelectionStateMonitorType type)
		{	// type = 2: モニタ種別 = HS_COUNTER = 高速カウンタ有無   FUNCTION_SELECTION_STATE_MONITOR_BITPOS = 2チャンネル分のビットマスク
			// Shifts the two-bit mask to the monitor type's position and back, giving 0–3, where
			// bit 0 is the first axis or channel and bit 1 the second. Example: with state 0x000D,
			// HS_COUNTER gives (0x000D & 0x000C) >> 2 = 3 (both channels), and POS gives 0x000D &
			// 0x0003 = 1 (first axis only).
			return (m_FunctionSelectionState[0] & (FUNCTION_SELECTION_STATE_MONITOR_BITPOS << (int)type)) >> (int)type;
		}
		public bool IsPosError(int axis)
		{
			// Reads slot 4 of the decoded axis row, so GetSystemMonitorPosData must have run;
			// before that the row is zero and this returns false. An axis outside 0–1 throws
			// IndexOutOfRangeException.
			int error = DispPosItemAddressTbl[axis][4];	// 装置状態一覧の0番目__エラー
			if (error == 0)
			{	// エラーで無い場合
				return false;
			}
			else
			{	// エラーである場合
				return true;
			}
		}

		public bool IsPosWarning(int axis)
		{
			// Slot 5 is the last decoded position item.
			int warning = DispPosItemAddressTbl[axis][5];	// 装置状態一覧の1番目__ワーニング
			if (warning == 0)
			{	// ワーにングで無い場合
				return false;
			}
			else
			{	// ワーニングである場合
				return true;
			}
		}
		
		public bool IsPosErrWarning(int axis)
		{
			if ((IsPosError(axis) == false) && (IsPosWarning(axis) == false))
			{	// エラーアラームとワーニング情報が共に無い場合
				return false;
			}
			else
			{	// どちらか1つでもある場合
				return true;
			}
		}

		public bool IsCounterError(int ch)
		{
			// Slot 15 comes from the channel's fourth SD word through
			// GetSystemMonitorHSCounterData, which must have run first.
			int error = DispHSCounterItemAddressTbl[ch][15];	// 装置状態一覧の15番目__現在値エラー
			if (error == 0)
			{	// エラーで無い場合
				return false;
			}
			else
			{	// エラーである場合
				return true;
			}
		}

		public bool IsCounterWarning(int ch)
		{
			// Slot 16 comes from the channel's fifth SD word.
			int warning = DispHSCounterItemAddressTbl[ch][16];	// 装置状態一覧の16番目__現在値ワーニング
			if (warning == 0)
			{	// ワーにングで無い場合
				return false;
			}
			else
			{	// ワーニングである場合
				return true;
			}
		}

		public bool IsCounterErrWarning(int ch)
		{
			if ((IsCounterError(ch) == false) && (IsCounterWarning(ch) == false))
			{	// エラーアラームとワーニング情報が共に無い場合
				return false;
			}
			else
			{	// どちらか1つでもある場合
				return true;
			}
		}
		//****************************************************************
		//
		// 内容  ：モニタ内のIN項目作成を行い戻り値として返します
		// 引数  ：int[]
		// 戻り値：なし
		//詳しくは p266 解析シート　参照
		//****************************************************************
		// I/Oモニタ 入力エリア項目
		public int[] GetIOMonitorInItemNameList()
		{
			for (int i = 0; i < DispIOInMonitorItemData.Length; i++)
    		{
				DispIOInMonitorItemData[i] = 0x0000;
			}
			for (int i = 0; i < IO_MONITPR_WORD_DATA_COUNT * 4; i++)
			{
				// Slot i is nibble i % 4 of word i / 4, low nibble first. For example, a first
				// word of 0x4321 gives 1, 2, 3, 4 in slots 0–3.
				DispIOInMonitorItemData[i] = GetHalfByteData(IOInMonitorItemData[i / 4], i % 4);
			}
			return DispIOInMonitorItemData;
		}

		// I/Oモニタ 入力エリアデータ
		public byte[] GetIOMonitorInDataList()
		{
			// Returns the internal buffer itself, which changes on the next
			// GetSystemMonitorDeviceValue.
			return IOInMonitorData;
		}

		// I/Oモニタ 入力エリア詳細設定リスト
		public int[] GetIOMonitorInDetailSettingList()
		{
			for (int i = 0; i < DispIOInMonitorDetailData.Length; i++)
			{
				DispIOInMonitorDetailData[i] = 0x0000;
			}
			for (int i = 0; i < IO_MONITPR_IN_DATA_SIZE; i++)
			{
				// Sixteen nibbles from the four detail words, in the same layout as the item list.
				DispIOInMonitorDetailData[i] = GetHalfByteData(IOInMonitorDetailData[i / 4], i % 4);
			}
			return DispIOInMonitorDetailData;
		}

		// I/Oモニタ 出力エリア項目
		public int[] GetIOMonitorOutItemNameList()
		{
			for (int i = 0; i < DispIOOutMonitorItemData.Length; i++)
			{
				DispIOOutMonitorItemData[i] = 0x0000;
			}
			for (int i = 0; i < IO_MONITPR_WORD_DATA_COUNT * 2; i++)
			{
				// Eight nibbles from the two output item words; slots 4–7 come from the second
				// word.
				DispIOOutMonitorItemData[i] = GetHalfByteData(IOOutMonitorItemData[i / 4], i % 4);
			}
			return DispIOOutMonitorItemData;
		}

		// I/Oモニタ 出力エリアデータ
		public byte[] GetIOMonitorOutDataList()
		{
			return IOOutMonitorData;
		}

		// I/Oモニタ 出力エリア 出力エラー発生時セーブモード
		public int[] GetIOMonitorOutErrorModeList()
		{
			for (int i = 0; i< DispIOOutMonitorErrorData.Length; i++)
			{
				DispIOOutMonitorErrorData[i] = 0x0000;
			}
			for (int i = 0; i < IO_MONITPR_OUT_DATA_SIZE; i++)
			{
				// Slot i is bit i of the error word. For example, 0x0005 gives 1, 0, 1, 0, 0, 0,
				// 0, 0.
				DispIOOutMonitorErrorData[i] = ((IOOutMonitorErrorData[0] >> i) & 0x0001);
			}
			return DispIOOutMonitorErrorData;
		}
		//****************************************************************
		//
		// 内容  ：モニタ内の上のデータを16分割して1マスのデータを返します
		// 引数  ：UInt16   data(取得したREGE込みのデータ)、int idx(取得したIOのデータサイズ分回す最大値)
		// 戻り値：int
		//****************************************************************
		private int GetHalfByteData(UInt16 data, int idx)
		{
			// Example: data 0x4321 with idx 2 shifts right by 8 and masks to 3.
			return ((data >> (idx * 4)) & 0x000F);
		}


		//****************************************************************
		//
		// 内容  ：ｼｽﾃﾑﾓﾆﾀ_位置決め 軸UN(n-1) 情報設定
		// 引数  ：なし
		// 戻り値：なし
		//詳しくは p273 参照
		//****************************************************************
		public int[][] GetSystemMonitorPosData()
		{
			// １０進数に直したのを格納する場所の初期化
			for (int i = 0; i < DispPosItemAddressTbl.Length; i++)
			{
				for (int j = 0; j < DispPosItemAddressTbl[i].Length; j++ )
				{
					DispPosItemAddressTbl[i][j] = 0;
				}
			}

			for (int i = 0; i < (DispPosItemAddressTbl.Length); i++)
			{
				for (int j = 0; j < DispPosItemAddressTbl[i].Length ; j++)
				{
					// PosItemDataType marks each item as two-word (3) or one-word (2), and any
					// other code leaves the slot at 0. PosItemDataIdx gives the item's word offset
					// within the axis's 11 raw words.
					switch (PosItemDataType[j])
					{
						case 2:
							DispPosItemAddressTbl[i][j] = (int)PosItemAddressTbl[i][m_AddressMap.PosItemDataIdx[j]];
							break;
						case 3:
							// Joins the word at the offset (low) with the next word (high).
							DispPosItemAddressTbl[i][j] = ToInt(PosItemAddressTbl[i], m_AddressMap.PosItemDataIdx[j]);
							break;
						default:
							break;
					}
				}
			}
			return DispPosItemAddressTbl;
		}
		//****************************************************************
		//
		// 内容  ：ｼｽﾃﾑﾓﾆﾀ_高速カウンタ 機能の各有効状態格納配列
		// 引数  ：なし
		// 戻り値：bool配列
		//詳しくは p416 参照
		//****************************************************************
		public bool[][] GetSystemMonitorHSCounterDataFlag()
		{
			// １０進数に直したのを格納する場所の初期化
			for (int i = 0; i < DispHSCounterFunctionEffectStateTbl.Length; i++)
			{
				for (int j = 0; j < DispHSCounterFunctionEffectStateTbl[i].Length; j++)
				{
					DispHSCounterFunctionEffectStateTbl[i][j] = false;
				}
			}

			for (int i = 0; i < ( DispHSCounterFunctionEffectStateTbl.Length); i++ )
			{
				for (int j = 0; j < DispHSCounterFunctionEffectStateTbl[i].Length ; j++ )
				{
					// Item j is on when bit HSCounterItemBitPos[j] of the channel's state word is
					// set, and several items share a bit (ring counter and preset both use bit 2).
					// For -1 entries, C# masks the shift count to 31, so a 16-bit word never
					// matches and those items stay false.
					if ((HSCounterFunctionEffectStateTbl[i][0] & (0x0001 << HSCounterItemBitPos[j])) == 0x0000)
					{
						DispHSCounterFunctionEffectStateTbl[i][j] = false;
					}
					else
					{
						DispHSCounterFunctionEffectStateTbl[i][j] = true;
					}
				}
			}
			return DispHSCounterFunctionEffectStateTbl;
		}

		//****************************************************************
		//
		// 内容  ：高速カウンタ 各項目[][]をｼｽﾃﾑﾓﾆﾀに割り当てた値を表示値に直して返します
		// 引数  ：なし
		// 戻り値：配列（表示値）
		//詳しくは p416 参照
		//****************************************************************
		public int[][] GetSystemMonitorHSCounterData()
		{
			// １０進数に直したのを格納する場所の初期化
			for (int i = 0; i < DispHSCounterItemAddressTbl.Length; i++)
			{
				for (int j = 0; j < DispHSCounterItemAddressTbl[i].Length; j++)
				{
					DispHSCounterItemAddressTbl[i][j] = 0;
				}
			}
			for (int i = 0; i < (DispHSCounterItemAddressTbl.Length); i++)// 最大配列数
			{
				// CurrentCnt steps through the channel's SD words and restarts for each channel.
				int CurrentCnt = 0;
				for (int j = 0; j < DispHSCounterItemAddressTbl[i].Length; j++)// 17回
				{
					// Types 0 and 1 read from the two-port buffer at HSCounterItemDataIdx; types 2
					// and 3 consume SD words in order. Traced for the current table: item 0 takes
					// SD word 0, item 1 joins words 1 and 2, and items 15 and 16 take words 3 and
					// 4, using all five.
					switch (HSCounterItemDataType[j])
					{
						case 0:
							DispHSCounterItemAddressTbl[i][j] = (int)HSCounterItemAddressTbl[i][(int)m_AddressMap.HSCounterItemDataIdx[j]];
							break;
						case 1:
							DispHSCounterItemAddressTbl[i][j] = ToInt(HSCounterItemAddressTbl[i], m_AddressMap.HSCounterItemDataIdx[j]);
							break;
						case 2:
							DispHSCounterItemAddressTbl[i][j] = HSCounterSdItemData[i][CurrentCnt];
							CurrentCnt++;
							break;
						case 3:
							DispHSCounterItemAddressTbl[i][j] = ToInt(HSCounterSdItemData[i], CurrentCnt);
							CurrentCnt += 2;
							break;
						default:
							break;
					}
				}
			}
			return DispHSCounterItemAddressTbl;
		}


		//****************************************************************
		//
		// 内容  ：指定した軸の現在値エラー解除を要求します
		// 引数  ：int     軸番号＝0:1軸,1:2軸
		// 戻り値：SetError
		//
		//****************************************************************
		public BuiltInMonitorCabIF.ERROR_RESULT RequestPositionDataErrorReset(int axisNo)
		{
			lock (lockobj)
			{
				// Sets the error-reset request bit at the axis's own address; axisNo 0 or 1
				// selects it.
				return m_CabIF.SetRequest(this.m_StartIO,
										  m_AddressMap.OperationPosTbl[(int)AddressMap.OperationPosType.ERROR_RESET].address[axisNo],
										  m_AddressMap.OperationPosTbl[(int)AddressMap.OperationPosType.ERROR_RESET].bitPosition);
			}
		}

		//****************************************************************
		//
		// 内容  ：指定した軸の原点復帰要求を行なう
		// 引数  ：int     軸番号＝0:1軸,1:2軸
		// 戻り値：SetError
		//
		//****************************************************************
		public BuiltInMonitorCabIF.ERROR_RESULT RequestPositionDataReturnOrigin(int axisNo)
		{
			lock (lockobj)
			{
				// Sets the origin-return request bit at the axis's own address.
				return m_CabIF.SetRequest(this.m_StartIO,
										  m_AddressMap.OperationPosTbl[(int)AddressMap.OperationPosType.ORIGIN_OFF].address[axisNo],
										  m_AddressMap.OperationPosTbl[(int)AddressMap.OperationPosType.ORIGIN_OFF].bitPosition);
			}
		}

		//****************************************************************
		//
		// 内容  ：指定した軸の高速カウンタエラー解除を要求します
		// 引数  ：int     リングカウンタのチャンネル番号＝0,1
		// 戻り値：SetError
		//
		//****************************************************************
		public BuiltInMonitorCabIF.ERROR_RESULT RequestHSCounterErrorReset(int lChNo)
		{
			lock (lockobj)
			{
				return m_CabIF.SetRequest(this.m_StartIO,
										  m_AddressMap.OperationHSCounterTbl[(int)AddressMap.OperationHSCounterType.ERROR_RESET].address[lChNo],
										  m_AddressMap.OperationHSCounterTbl[(int)AddressMap.OperationHSCounterType.ERROR_RESET].bitPosition);
			}
		}

		//****************************************************************
		//
		// 内容  ： 指定した軸の高速カウンタのプリセットを行う
		// 引数  ：int              リングカウンタのチャンネル番号＝0,1
		// 　　　：int              プリセット値
		//
		//****************************************************************
		public BuiltInMonitorCabIF.ERROR_RESULT RequestHSCounterPreset(int lChNo,
																	   int presetValue)
		{
			lock (lockobj)
			{
				// Passes the channel's preset-value address together with the channel's
				// preset-request address and bit.
				return m_CabIF.SetPresetRequest(this.m_StartIO,
											    presetValue,
											    m_AddressMap.OperationHSCounterTbl[(int)AddressMap.OperationHSCounterType.PRESET_INPUT].address[lChNo],
											    m_AddressMap.OperationHSCounterTbl[(int)AddressMap.OperationHSCounterType.PRESET].address[lChNo],
											    m_AddressMap.OperationHSCounterTbl[(int)AddressMap.OperationHSCounterType.PRESET].bitPosition);
			}
		}

		//****************************************************************
		//
		// 内容  ：UInt16の配列から2つの値を結合してInt型にして返す
		// 引数  ：held
		// 戻り値：held
		//****************************************************************
		private int ToInt(UInt16[] us, int pos)
		{
			// us[pos] is the low word and us[pos + 1] the high word, and the uint bits are read as
			// signed. Example: 0x0001 and 0xFFFF give 0xFFFF0001 = -65535. pos + 1 must be inside
			// the array.
			uint ans = us[pos];
			ans |= (uint)(us[pos + 1] << 16);

			return (int)ans;
		}

		//****************************************************************
		//
		// 内容  ：モニタ内で起こったエラーメッセージの内容を返します
		// 引数  ：なし
		// 戻り値：string
		//
		//****************************************************************
		public string GetErrorMessage()
		{
			return m_CabIF.GetErrorMessage();
		}

		//****************************************************************
		//
		// 内容  ：各項目毎の格納配列を終了処理を行い終了する
		// 引数  ：なし
		// 戻り値：なし
		//
		//****************************************************************
		public void Dispose()
		{
			// After this, m_CabIF is null, so later reads or requests throw
			// NullReferenceException. A second Dispose does nothing.
			if ( m_CabIF != null )
			{
				m_CabIF.Dispose();
				m_CabIF = null;
			}
		}
	}
}
