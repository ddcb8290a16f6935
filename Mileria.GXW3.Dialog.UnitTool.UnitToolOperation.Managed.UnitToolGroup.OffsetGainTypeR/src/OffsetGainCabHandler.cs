/*
 * Runs offset and gain adjustment on one unit by reading and writing X and Y bits and U\G buffer
 * words through a remote controller client, with every address built from the unit's start I/O.
 * GetCabClient connects the client lazily and Open starts the device session. Read and Write are
 * the only paths to the device. Most operations write parameter words, turn a Y request bit on,
 * poll the matching X bit with Watch, then turn the Y bit off. Methods that change unit settings
 * first run CheckSysMonData, which closes the session, checks through the system monitor that the
 * slot still holds this unit, and reopens it. m_qCompatibleMode picks one of two buffer address
 * layouts for the whole instance.
 */
using System;
using System.Collections;
using System.Drawing.Drawing2D;
using System.Text;
using System.Windows.Forms;
using System.Threading;
using System.Globalization;

using Mileria.GXW3.Standard.Managed.Globalization;
using Mileria.GXW3.Resource.StringTable.Managed;
using Mileria.GXW3.Resource.Common;
using Mileria.GXW3.Dialog.UnitTool.UnitToolOperation.Managed.UnitToolGroup.UnitToolCommonOperationController;

namespace Mileria.GXW3.Dialog.UnitTool.UnitToolOperation.Managed.UnitToolGroup.OffsetGainTypeR
{
	/// <summary>
	/// Holds one client connection plus the session and layout flags, so one instance serves one
	/// unit at a time. Read, Write and GetDeviceAddr never connect on their own. Until Open, or a
	/// getter that calls GetCabClient, has created a client, they return false or an empty address.
	/// </summary>
	public class OffsetGainCabHandler
	{
		//===========================================================================================================
		#region [型定義]
		///<summary>
		///機能設定外部入出力信号種別
		///</summary>
		public enum OFFSETGAIN_DEVICE_TYPE
		{
			OFFSETGAIN_DEVICE_UNKNOWN = 0,                                      //不明;
			OFFSETGAIN_DEVICE_X       = 1,                                      //X;
			OFFSETGAIN_DEVICE_Y       = 2,                                      //Y;
			OFFSETGAIN_DEVICE_U       = 3,                                      //U;
		}

		///<summary>
		///機能設定外部入出力信号データ型
		///</summary>
		public enum OFFSETGAIN_DEVICE_RW_DATATYPE
		{
			/// <summary>
			/// The numeric values also index the size and address arrays in Read and Write, so a
			/// bit request uses the first slot and a word request the second.
			/// </summary>
			OFFSETGAIN_DEVICE_RW_BIT  = 0,                                      //bit;
			OFFSETGAIN_DEVICE_RW_WORD = 1,                                      //word;
		}

		///<summary>
		///機能設定ユニットIF種別
		///</summary>
		public enum OFFSETGAIN_GROUP_TYPE
		{
			OFFSETGAIN_GROUP_AD = 0,                                            //ADタイプ;
			OFFSETGAIN_GROUP_DA = 1,                                            //DAタイプ;
			OFFSETGAIN_GROUP_TI = 2,                                            //温度入力;
		}

		///<summary>
		///機能設定オフセットゲイン設定値
		///</summary>
		public enum OFFSETGAIN_TOGGLE_VALUE
		{
			/// <summary>
			/// Written as 0 or 1 to Y request bits, and compared with bit reads in Watch.
			/// </summary>
			OFFSETGAIN_VALUE_OFF = 0,                                           //OFF;
			OFFSETGAIN_VALUE_ON  = 1,                                           //ON;
		}

		///<summary>
		///機能設定結果
		///</summary>
		public enum OFFSETGAIN_RESULT
		{
			/// <summary>
			/// Watch produces all three. Every caller here lets TIMEOUT pass and stops a handshake
			/// only on FAILURE.
			/// </summary>
			OFFSETGAIN_RESULT_SUCCESS = 0,                                      //成功;
			OFFSETGAIN_RESULT_FAILURE = 1,                                      //失敗;
			OFFSETGAIN_RESULT_TIMEOUT = 2,                                      //タイムアウト;
		}

		///<summary>
		///機能設定モード
		///</summary>
		public enum OFFSETGAIN_MODE
		{
			OFFSETGAIN_MODE_UNKNOWN     = 0,                                    //不明;
			OFFSETGAIN_MODE_STANDARD    = 1,                                    //標準;
			OFFSETGAIN_MODE_OFFSETGAIN  = 2,                                    //オフセットゲイン;
			OFFSETGAIN_MODE_ERROR       = 3,                                    // error mode (named by the FXV unit dialogs of 265);
		}

		///<summary>
		///機能設定システム情報項目
		///</summary>
		public enum OFFSETGAIN_UNIT_HW_ITEM
		{
			/// <summary>
			/// The items are listed in the order GetUnitHWInfo parses the count-prefixed groups of
			/// the DETAIL_MON2 reply, and ITEM_MAX gives m_unitHWInfo four entries.
			/// </summary>
			OFFSETGAIN_UNIT_HW_LED_EQUIP  = 0,                                  //LED装着状態;
			OFFSETGAIN_UNIT_HW_LED_DETAIL = 1,                                  //LED詳細;
			OFFSETGAIN_UNIT_HW_SW_EQUIP   = 2,                                  //SW装着状態;
			OFFSETGAIN_UNIT_HW_SW_DETAIL  = 3,                                  //SW詳細;
			OFFSETGAIN_UNIT_HW_ITEM_MAX   = 4,                                  //項目数;
		}

		///オフセット・ゲイン調整の動作モード一覧
		public enum OFFSETGAIN_OPERATION_MODE
		{
			/// <summary>
			/// GetOperationModeMonitor casts the raw buffer word to this type, so a word matching
			/// no member comes back as that plain number; UNKNOWN is only returned when the read
			/// fails.
			/// </summary>
			OFFSETGAIN_OPERATION_MODE_UNKNOWN           = -1,                   // 情報無し
			OFFSETGAIN_OPERATION_MODE_STANDARD_H        =  0,                   // 標準モード(x128)
			OFFSETGAIN_OPERATION_MODE_STANDARD_M        =  1,                   // 標準モード(x64)
			OFFSETGAIN_OPERATION_MODE_STANDARD_L        =  2,                   // 標準モード(x32)
			OFFSETGAIN_OPERATION_MODE_SIMULTANEOUS      =  3,                   // 同時変換モード
			OFFSETGAIN_OPERATION_MODE_UNIT_SYNC         =  4,                   // ユニット間同期変換モード
			OFFSETGAIN_OPERATION_MODE                   =  5,                   // オフセット・ゲイン調整モード
			OFFSETGAIN_OPERATION_MODE_TRIG_CONVERSION   =  6,                   // トリガ変換モード
			OFFSETGAIN_OPERATION_MODE_NORMAL_WAVEFORM   = 11,                   // 通常波形変換モード
			/// <summary>
			/// With no explicit value this member takes 12, one past NORMAL_WAVEFORM.
			/// </summary>
			OFFSETGAIN_OPERATION_MODE_UNCHECK,                                  // the DA dialog refuses it with the modes it can't adjust in
		};

		///<summary>
		///システムモニタ共通で使用している定数を纏めた列挙型
		///</summary>
		public enum SYSMON_DATA
		{
			/// <summary>
			/// Passed as Int32 request kinds to the system monitor calls; this class uses XY_INFO,
			/// UNIT_ONLYCODE and DETAIL_MON2.
			/// </summary>
			BASE_JISSO = 1,
			BASE_DOUSA = 2,
			UNIT_JISSO = 3,
			UNIT_DOUSA = 4,
			XY_INFO = 5,
			UNIT_DETAIL = 6,
			BASE_MON = 7,
			UNIT_ALLMON = 8,
			DETAIL_MON1 = 9,
			DETAIL_MON2 = 10,
			UNIT_ONLYCODE = 11,
			BASE_INFOALL = 12,
			SYSTEM_STATUS = 13,
			MULTI_INFO = 14,
			SUPPORT_INF = 15,
			ELECAP_INFO = 16,
			STOPELE_CNT = 17,
			UNIT_JISSO2 = 18
		}
		#endregion

		#region [構造体定義]
		/// <summary>
		/// One parsed group of the DETAIL_MON2 reply: count is the count byte from the reply and
		/// value holds the bytes that followed it.
		/// </summary>
		private struct ST_OFFSETGAIN_UNIT_HW_INFO
		{
			public UInt16	count;                                              //取得数;
			public UInt16[]	value;                                              //値配列;

			/// <summary>
			/// Must run before value is used, because a default struct leaves value null. It also
			/// zeroes count, so groups missing from a short reply read as empty.
			/// </summary>
			public void	initialize()
			{
				count = 0;
				value = new UInt16[dINTELLIOFFSETGAIN_MAX_CH];
			}
		}
		#endregion

		#region [メンバー変数]
		/// <summary>
		/// Watch budgets in milliseconds. With the 500 ms retry span, the read budget allows one
		/// poll, the write budget ten and the ADDA budget sixteen.
		/// </summary>
		private readonly int OFFSETGAIN_READ_TIMEOUT_DEFAULT  = 500;			//読み出し待機時間;
		private readonly int OFFSETGAIN_WRITE_TIMEOUT_DEFAULT = 5000;			//書き込み待機時間;
		private readonly int OFFSETGAIN_WRITE_TIMEOUT_OFFSETGAIN_ADDA  = 8000;			//オフセットゲインADDA書き込み待機時間

		/// <summary>
		/// The sleep between Watch polls and the step by which its elapsed counter grows.
		/// </summary>
		private const int OFFSETGAIN_WATCH_RETRYSPAN_DEFAULT  = 500;            //Watchリトライ間隔;            

		/// <summary>
		/// Set only after DeviceReadOpen succeeds and cleared by Close or DisposeDzClient, so a
		/// close call is sent only for a session that was opened.
		/// </summary>
		private bool	                 m_open;                                //openフラグ;
		/// <summary>
		/// Stops a second error box from appearing while one is shown. It is read outside the lock,
		/// so a blocked request is skipped, not queued.
		/// </summary>
		private bool	                 m_lock;                                //lockフラグ;
		/// <summary>
		/// Created lazily by GetCabClient and set back to null by DisposeDzClient; while null,
		/// every device read and write is skipped.
		/// </summary>
		private UnitToolCommonOperationController.IUnitToolCommonOperationController    m_dzClient;  //dz接続先;
		private const int                SET_ERROR     = 1;                     //ERROR値;
		/// <summary>
		/// Serves as the channel count for the 16-bit masks, the length of each value array, the
		/// divisor that turns the start I/O into the U number in GetDeviceAddr, and the radix in
		/// GetSwitchInformationData.
		/// </summary>
		private const int                dINTELLIOFFSETGAIN_MAX_CH                = 16;               //最大チャンネル数;
		/// <summary>
		/// Chooses between two buffer layouts wherever an address is built; for example, the mode
		/// words are G296 and G297 normally, and G158 and G159 in Q-compatible mode.
		/// </summary>
		private bool                     m_qCompatibleMode = false;             //Q互換モード;
		/// <summary>
		/// Filled by GetUnitHWInfo and read by GetSwitchInfo. Its value arrays stay null until the
		/// first successful GetUnitHWInfo.
		/// </summary>
		private ST_OFFSETGAIN_UNIT_HW_INFO[]	m_unitHWInfo = 
											 new ST_OFFSETGAIN_UNIT_HW_INFO[(int)OFFSETGAIN_UNIT_HW_ITEM.OFFSETGAIN_UNIT_HW_ITEM_MAX];
																			    //ユニットHWINFO;
		private const int DLG_OK = 1;                                           //DIALOG値;
		/// <summary>
		/// Limits the CheckSysMonData scan to 65 two-byte entries, which is 130 bytes of the reply.
		/// </summary>
		private const int SYSMON_MAXSLOT = 65;				                    //SYSMON_MAXSLOT;

		/// <summary>
		/// The channel count for the temperature-input paths, which handle only channels 0 to 7 of
		/// the masks.
		/// </summary>
		private const int dINTELLIOFFSETGAIN_CH8  = 8;							//INTELLIOFFSETGAIN_CH8;
		#endregion
		//===========================================================================================================
		//===========================================================================================================
		#region [共有変数]
		private object m_lockErrorMessage = new object();			            //エラー排他用;
		#endregion
		//===========================================================================================================
		#region [共有関数]
		///<summary>
		///機能設定例外エラー通知
		///</summary>
		///<param name="id">エラーID(共通en-us.txt)</param>
		public void ShowErrorMessage(GXW3StringID id)
		{
			StringTable stringTable = null;

			// A request made while the flag is set returns without showing anything. The flag is
			// cleared after the box closes, so the next error can be shown.
			if (!m_lock)
			{
				lock (m_lockErrorMessage)
				{
					m_lock = true;
					stringTable = StringTable.CreateStringTable(this);
					// MessageBox.Show blocks until the user closes the box, and the lock is held
					// for all of that time; the string table supplies both the message and the
					// caption.
					MessageBox.Show(
										stringTable.GetString(id),                                                      // 表示メッセージ
										stringTable.GetString((GXW3StringID)StringID.IDS_COMMON_APPNAME),               // アプリケーション名
										MessageBoxButtons.OK,
										MessageBoxIcon.Asterisk);

					m_lock = false;
				}
			}
		}

		///<summary>
		///機能設定ナビゲーションエラー発生
		///</summary>
		public void ShowNaviErrorMessage()
		{

			// Reports only when a client exists; the client shows its own navigation error text.
			if (null != m_dzClient)
			{
				if (!m_lock)
				{
					lock (m_lockErrorMessage)
					{
						m_dzClient.ShowNaviErrorMessage();
						m_lock = false;
					}
				}
			}
		}

		///<summary>
		///機能設定ナビゲーションI/F取得
		///</summary>
		private void GetCabClient()
		{
			// The setup runs once per connection: create the proxy, call Initialize, then call
			// SetInitialParameter, which must return true with a zero error code.
			if (null == m_dzClient)
			{
				m_dzClient = new UnitToolCommonOperationController.UnitToolCommonOperationControllerProxy();

				if (null == m_dzClient)
				{
					ShowErrorMessage(GXW3StringID.IDS_NAVI_ERROR_060);
					return;
				}

				// Each failed step shows the same message and disposes the half-built client, so
				// m_dzClient is null again and the next call starts over.
				if (!m_dzClient.Initialize()){
					ShowErrorMessage(GXW3StringID.IDS_NAVI_ERROR_060);
					DisposeDzClient();
					return;
				}

				int errorCode = 0;

				// SetInitialParameter can return true and still report a nonzero errorCode; both
				// that case and a false return count as failure.
				if (true == m_dzClient.SetInitialParameter(ref errorCode))
				{
					if (0 != errorCode)
					{
						ShowErrorMessage(GXW3StringID.IDS_NAVI_ERROR_060);
						DisposeDzClient();
						return;
					}
				}
				else
				{
					ShowErrorMessage(GXW3StringID.IDS_NAVI_ERROR_060);
					DisposeDzClient();
					return;
				}
			}
		}

		///<summary>
		///機能設定ナビゲーションI/F切断
		///</summary>
		public void DisposeDzClient()
		{
			if (null != m_dzClient)
			{
				if (m_open)
				{
					int errorCode = 0;
					// The close result is not checked here, so disposal goes ahead either way and
					// m_open ends up false.
					m_dzClient.DeviceReadClose(ref errorCode);
					m_open = false;
				}

				((UnitToolCommonOperationController.UnitToolCommonOperationControllerProxy)m_dzClient).Dispose();
				m_dzClient = null;
			}
		}

        ///<summary>
        ///機能設定デバイスアドレス取得
        ///</summary>
        ///<param name="devType">デバイス種別</param>
        ///<param name="relAddr">相対アドレス</param>
        ///<return>デバイスアドレス</return>
        public String GetDeviceAddr(OFFSETGAIN_DEVICE_TYPE devType, int relAddr)
        {
			// Returns an empty string when there is no client or the type is UNKNOWN; callers then
			// pass "" on to Read or Write.
			String retAddr = "";

			if (null != m_dzClient)
			{
				//指定デバイス種別別;
				switch (devType)
				{
					case OFFSETGAIN_DEVICE_TYPE.OFFSETGAIN_DEVICE_X:
						// X and Y addresses add relAddr to the start I/O and print the sum in hex;
						// start I/O 0x20 with relAddr 10 gives "X2A".
						retAddr = String.Format("X{0:X}", relAddr + m_dzClient.GetStartIO());
						break;
					case OFFSETGAIN_DEVICE_TYPE.OFFSETGAIN_DEVICE_Y:
						retAddr = String.Format("Y{0:X}", relAddr + m_dzClient.GetStartIO());
						break;
					case OFFSETGAIN_DEVICE_TYPE.OFFSETGAIN_DEVICE_U:
						// U addresses print the start I/O divided by 16 in hex and the buffer word
						// in decimal; start I/O 0x20 with relAddr 0x128 gives "U2\G296".
						retAddr = String.Format("U{0:X}\\G{1:d}", m_dzClient.GetStartIO() / dINTELLIOFFSETGAIN_MAX_CH , relAddr);
						break;
				}
			}

			return retAddr;
        }

		///<summary>
		///機能設定デバイスRW
		///</summary>
		///<param name="datatype">データ型</param>
		///<param name="addr">デバイスアドレス</param>
		///<param name="value">読み出し値</param>
		///<return>bool</return>
		private bool Read(OFFSETGAIN_DEVICE_RW_DATATYPE datatype, string addr, ref UInt32 value)
		{
			bool  retVal = false;

			// Only the slot chosen by datatype gets size 1 and the address, so one bit or one word
			// is requested and the other slot stays empty.
			UInt64[] reqSize = new UInt64[3];
			String[] tgtSdev = new String[] { "", "", "" };
			UInt16[] rdBuffBit = new UInt16[1];
			UInt16[] rdBuffWord = new UInt16[1];
			UInt64[] rdDevRedu1 = new UInt64[1];
			UInt64[] rdDevRedu2 = new UInt64[1];
			Int32 timeout = 0;

			if (null != m_dzClient)
			{
				//指定サイズ、デバイスのセット;
				reqSize[(int)datatype] = 1;
				tgtSdev[(int)datatype] = addr;

				//デバイス読み出し;
				retVal = m_dzClient.DeviceReadRun(reqSize[0], reqSize[1], 0, 0, tgtSdev[0], tgtSdev[1], "", "", ref rdBuffBit, ref rdBuffWord, ref rdDevRedu1, ref rdDevRedu2, 0, ref timeout);

				//読み出し成功時;
				if (retVal)
				{
					//読み出し結果サイズに応じた処理を行う;
					switch (datatype)
					{
						// The value comes from the buffer matching the requested type. When the
						// read fails, value keeps whatever the caller passed in.
						case OFFSETGAIN_DEVICE_RW_DATATYPE.OFFSETGAIN_DEVICE_RW_BIT:
							value = rdBuffBit[0];
							break;
						case OFFSETGAIN_DEVICE_RW_DATATYPE.OFFSETGAIN_DEVICE_RW_WORD:
							value = rdBuffWord[0];
							break;
					}
				}
				else
				{
					// A failed read is reported through the client's error box and returns false,
					// so callers only stop and show no message of their own.
					ShowNaviErrorMessage();
				}
			}

			return retVal;
		}

		///<summary>
		///機能設定デバイスWR
		///</summary>
		///<param name="datatype">データ型</param>
		///<param name="addr">デバイスアドレス</param>
		///<param name="value">書き込み値</param>
		///<return>bool</return>
		private bool Write(OFFSETGAIN_DEVICE_RW_DATATYPE datatype, string addr, uint value)
		{
			bool retVal   = false;

			UInt64[] reqSize = new UInt64[3];
			String[] tgtSdev = new String[] { "", "", "" };
			UInt16[] wrtBuffBit = new UInt16[1];
			UInt16[] wrtBuffWord = new UInt16[1];
			UInt64[] wrtDevRedu1 = new UInt64[1];
			UInt64[] wrtDevRedu2 = new UInt64[1];
			Int32 timeout = 0;

			if (null != m_dzClient)
			{
				//指定サイズ、デバイスのセット;
				reqSize[(int)datatype] = 1;
				tgtSdev[(int)datatype] = addr;

				// The value is cast to UInt16, so only its low 16 bits reach the device; a uint of
				// 0x1FFFF is written as 0xFFFF.
				switch (datatype)
				{
					case OFFSETGAIN_DEVICE_RW_DATATYPE.OFFSETGAIN_DEVICE_RW_BIT:     //ビット;
						wrtBuffBit[0] = (UInt16)value;
						break;
					case OFFSETGAIN_DEVICE_RW_DATATYPE.OFFSETGAIN_DEVICE_RW_WORD:    //ワード;
						wrtBuffWord[0] = (UInt16)value;
						break;
				}

				//デバイス書き込み;
				retVal = m_dzClient.DeviceWriteRun(reqSize[0], reqSize[1], 0, 0, tgtSdev[0], tgtSdev[1], "", "", wrtBuffBit, wrtBuffWord, wrtDevRedu1, wrtDevRedu2, ref timeout);

				//書き込み失敗時;
				if (!retVal)
				{
					ShowNaviErrorMessage();
				}
			}

			return retVal;
		}

		///<summary>
		///CPU通信ウォッチ
		///</summary>
		///<param name="addr">検索アドレス</param>
		///<param name="requestValue">リクエスト値</param>
		///<param name="timeout">引数タイムアウト</param>
		///<return>OFFSETGAIN_RESULT</return>
		private OFFSETGAIN_RESULT Watch(string addr, int requestValue, int timeout, int retrySpan = OFFSETGAIN_WATCH_RETRYSPAN_DEFAULT)
		{
			// Starts as TIMEOUT, so running out of budget returns that result with no extra step.
			OFFSETGAIN_RESULT retVal = OFFSETGAIN_RESULT.OFFSETGAIN_RESULT_TIMEOUT;
			uint value = 0;

			// Each pass reads before it sleeps, so a bit already at requestValue returns at once.
			// A timeout of 5000 with a 500 span reads at most ten times, about five seconds in
			// all; a timeout of 500 allows one read, and a timeout of 0 allows none.
			for (int i = 0; i < timeout; i += retrySpan)
			{
				// A failed read ends the wait at once with FAILURE instead of retrying.
				if (!Read(OFFSETGAIN_DEVICE_RW_DATATYPE.OFFSETGAIN_DEVICE_RW_BIT, addr, ref value))
				{
					retVal = OFFSETGAIN_RESULT.OFFSETGAIN_RESULT_FAILURE;
					break;
				}

				if (requestValue == value)
				{
					retVal = OFFSETGAIN_RESULT.OFFSETGAIN_RESULT_SUCCESS;
					break;
				}

				Thread.Sleep(retrySpan);
			}

			return retVal;
		}

		///<summary>
		///機能設定モード取得
		///</summary>
		///<param name="offsetgainMode">機能設定モード</param>
		///<return>OFFSETGAIN_RESULT</return>
		///
		public OFFSETGAIN_RESULT GetMode(ref OFFSETGAIN_MODE offsetGainMode)
		{
			OFFSETGAIN_RESULT retVal = OFFSETGAIN_RESULT.OFFSETGAIN_RESULT_FAILURE;
			String addr ="";

			uint mon = 0;
			uint standby = 0;

			// Reads X10 and then X0. X10 on with X0 off gives offset-gain mode, the reverse gives
			// standard mode, and both on or both off give UNKNOWN.
			addr = GetDeviceAddr(OFFSETGAIN_DEVICE_TYPE.OFFSETGAIN_DEVICE_X, 10);
			if (Read(OFFSETGAIN_DEVICE_RW_DATATYPE.OFFSETGAIN_DEVICE_RW_BIT, addr, ref mon))
			{
				addr = GetDeviceAddr(OFFSETGAIN_DEVICE_TYPE.OFFSETGAIN_DEVICE_X, 0);
				if (Read(OFFSETGAIN_DEVICE_RW_DATATYPE.OFFSETGAIN_DEVICE_RW_BIT, addr, ref standby))
				{
					if ((mon == 1) && (standby == 0))
					{
						offsetGainMode = OFFSETGAIN_MODE.OFFSETGAIN_MODE_OFFSETGAIN;
					}
					else if ((mon == 0) && (standby == 1))
					{
						offsetGainMode = OFFSETGAIN_MODE.OFFSETGAIN_MODE_STANDARD;
					}
					else
					{
						offsetGainMode = OFFSETGAIN_MODE.OFFSETGAIN_MODE_UNKNOWN;
					}

					// SUCCESS only means both reads worked, and the mode may still be UNKNOWN. If
					// either read fails, offsetGainMode is left untouched.
					retVal = OFFSETGAIN_RESULT.OFFSETGAIN_RESULT_SUCCESS;
				}
			}

			return retVal;
		}
		//===========================================================================================================
		///<summary>
		///機能設定モード設定
		///</summary>
		///<param name="offsetgainMode">機能設定モード</param>
		///<param name="groupType">グループタイプ</param>
		///<return>OFFSETGAIN_RESULT</return>
		///
		public OFFSETGAIN_RESULT ShiftMode(OFFSETGAIN_MODE offsetGainMode, uint groupType)
		{
			// The unit check runs first. It closes and reopens the device session, and if it fails
			// nothing is written.
			OFFSETGAIN_RESULT retVal = OFFSETGAIN_RESULT.OFFSETGAIN_RESULT_FAILURE;
			String addr ="";
			uint modeConv = 0;
			uint modeProc = 0;
			uint response = 0;

			//出力前にシステムモニタで選択している自ユニットが間違いないか確認
			if( false == CheckSysMonData() )
			{
				//チェック失敗するとEXIT
				return retVal;
			}

			//機能種別、機能選択モード(変換処理)選択値;
			switch (offsetGainMode)
			{
				// AD and TI share one pair of codes, and any other groupType, not only DA, gets
				// the DA code. The two cases use the same two codes in swapped order, so entering
				// offset-gain mode writes the standard code first and returning to standard writes
				// it second.
				case OFFSETGAIN_MODE.OFFSETGAIN_MODE_OFFSETGAIN :  
					//オフセットゲインモードのビフォアプロセスは標準モードのアフタープロセスと同じとする;
					if ((uint)OFFSETGAIN_GROUP_TYPE.OFFSETGAIN_GROUP_AD == groupType || (uint)OFFSETGAIN_GROUP_TYPE.OFFSETGAIN_GROUP_TI == groupType)
					{
						modeConv = 0x00004144;     //標準モード(x16:AD/TI);
					}
					else  
					{
						modeConv = 0x00004441;     //標準モード(x16:DA);
					}
					modeProc = 0x00005260;     //オフセット・ゲイン調整モード(変換処理);
					break;
				case OFFSETGAIN_MODE.OFFSETGAIN_MODE_STANDARD :         //標準モード;
					//標準モードのビフォアプロセスはオフセットゲインモードのアフタープロセスと同じとする;
					modeConv = 0x00005260;     //オフセット・ゲイン調整モード(変換処理);
					//機能種別選択値;
					if ((uint)OFFSETGAIN_GROUP_TYPE.OFFSETGAIN_GROUP_AD == groupType || (uint)OFFSETGAIN_GROUP_TYPE.OFFSETGAIN_GROUP_TI == groupType)
					{
						modeProc = 0x00004144;     //標準モード(x16:AD/TI);
					}
					else
					{
						modeProc = 0x00004441;     //標準モード(x16:DA);
					}
					break;
				// Any other mode, UNKNOWN and ERROR included, returns FAILURE before any device
				// write.
				default :
					return retVal;
			}

			//変換処理(DeviceW(BIN));
			if (!m_qCompatibleMode)
			{
				// The first code goes to G296, or to G158 in Q-compatible mode, and the second
				// code goes to the next word.
				addr = GetDeviceAddr(OFFSETGAIN_DEVICE_TYPE.OFFSETGAIN_DEVICE_U, 0x128);
			}
			else
			{
				addr = GetDeviceAddr(OFFSETGAIN_DEVICE_TYPE.OFFSETGAIN_DEVICE_U, 0x9e);
			}

			if (Write(OFFSETGAIN_DEVICE_RW_DATATYPE.OFFSETGAIN_DEVICE_RW_WORD, addr, modeConv))
			{
				//変換処理(DeviceW(ASCII));
				if (!m_qCompatibleMode)
				{
					addr = GetDeviceAddr(OFFSETGAIN_DEVICE_TYPE.OFFSETGAIN_DEVICE_U, 0x129);
				}
				else
				{
					addr = GetDeviceAddr(OFFSETGAIN_DEVICE_TYPE.OFFSETGAIN_DEVICE_U, 0x9f);
				}

				if (Write(OFFSETGAIN_DEVICE_RW_DATATYPE.OFFSETGAIN_DEVICE_RW_WORD, addr, modeProc))
				{
					//モード切替(M/Cp Y9);
					addr = GetDeviceAddr(OFFSETGAIN_DEVICE_TYPE.OFFSETGAIN_DEVICE_Y, 9);
					// Y9 is read first and turned off if it is already on, so the following write
					// always turns it from off to on.
					if (Read(OFFSETGAIN_DEVICE_RW_DATATYPE.OFFSETGAIN_DEVICE_RW_BIT, addr, ref response))
					{
						if ((response == 0) || (Write(OFFSETGAIN_DEVICE_RW_DATATYPE.OFFSETGAIN_DEVICE_RW_BIT, addr, (uint)OFFSETGAIN_TOGGLE_VALUE.OFFSETGAIN_VALUE_OFF)))
						{
							if (Write(OFFSETGAIN_DEVICE_RW_DATATYPE.OFFSETGAIN_DEVICE_RW_BIT, addr, (uint)OFFSETGAIN_TOGGLE_VALUE.OFFSETGAIN_VALUE_ON))
							{
								//完了待機;
								addr = GetDeviceAddr(OFFSETGAIN_DEVICE_TYPE.OFFSETGAIN_DEVICE_X, 9);
								// X9 must drop to off within five seconds. A timeout still goes on
								// to clear Y9 and is then returned as TIMEOUT.
								OFFSETGAIN_RESULT ret = Watch(addr, (int)OFFSETGAIN_TOGGLE_VALUE.OFFSETGAIN_VALUE_OFF, OFFSETGAIN_WRITE_TIMEOUT_DEFAULT, OFFSETGAIN_WATCH_RETRYSPAN_DEFAULT);
								if (OFFSETGAIN_RESULT.OFFSETGAIN_RESULT_FAILURE != ret)
								{
									//Y_9 OFF;
									addr = GetDeviceAddr(OFFSETGAIN_DEVICE_TYPE.OFFSETGAIN_DEVICE_Y, 9);
									if (Write(OFFSETGAIN_DEVICE_RW_DATATYPE.OFFSETGAIN_DEVICE_RW_BIT, addr, (uint)OFFSETGAIN_TOGGLE_VALUE.OFFSETGAIN_VALUE_OFF))
									{
										// SUCCESS or TIMEOUT is returned only after Y9 is off
										// again; any failed read or write leaves FAILURE.
										retVal = ret;
									}
								}
							}
						}
					}
				}
			}

			return retVal;
		}
		//===========================================================================================================
		///<summary>
		///機能設定エラーコード取得
		///</summary>
		///<param name="errorCode">エラーコード</param>
		///<return>OFFSETGAIN_RESULT</return>
		///
		public OFFSETGAIN_RESULT GetErrorCode(ref UInt16 errorCode)
		{
			OFFSETGAIN_RESULT retVal = OFFSETGAIN_RESULT.OFFSETGAIN_RESULT_FAILURE;
			String addr ="";

			// errorCode is zeroed first, so every path except a successful error read returns 0.
			errorCode = 0;

			//ビジーチェック;
			addr = GetDeviceAddr(OFFSETGAIN_DEVICE_TYPE.OFFSETGAIN_DEVICE_X, 15);
			// With the 500 ms budget this is a single read of X15. If X15 is off, the call ends as
			// SUCCESS without reading the error word.
			OFFSETGAIN_RESULT ret = Watch(addr, (int)OFFSETGAIN_TOGGLE_VALUE.OFFSETGAIN_VALUE_ON, OFFSETGAIN_READ_TIMEOUT_DEFAULT, OFFSETGAIN_WATCH_RETRYSPAN_DEFAULT);
			if (OFFSETGAIN_RESULT.OFFSETGAIN_RESULT_FAILURE != ret)
			{
				if (OFFSETGAIN_RESULT.OFFSETGAIN_RESULT_TIMEOUT == ret)
				{
					//本処理でタイムアウトした場合は正常終了とする;
					retVal = OFFSETGAIN_RESULT.OFFSETGAIN_RESULT_SUCCESS;
				}
				else
				{
					uint val = 0;
					//エラーコード読み出し;
					if (!m_qCompatibleMode)
					{
						// The error word is G0 in the normal layout and G19 in Q-compatible mode.
						addr = GetDeviceAddr(OFFSETGAIN_DEVICE_TYPE.OFFSETGAIN_DEVICE_U, 0);
					}
					else
					{
						addr = GetDeviceAddr(OFFSETGAIN_DEVICE_TYPE.OFFSETGAIN_DEVICE_U, 0x13);
					}

					if (Read(OFFSETGAIN_DEVICE_RW_DATATYPE.OFFSETGAIN_DEVICE_RW_WORD, addr, ref val))
					{
						errorCode = (ushort)(val);
						retVal = OFFSETGAIN_RESULT.OFFSETGAIN_RESULT_SUCCESS;
					}
				}
			}

			return retVal;
		}

		///<summary>
		///機能設定エラークリア要求
		///</summary>
		///<return>OFFSETGAIN_RESULT</return>
		///
		public OFFSETGAIN_RESULT ClearError()
		{
			OFFSETGAIN_RESULT retVal = OFFSETGAIN_RESULT.OFFSETGAIN_RESULT_FAILURE;
			String addr ="";

			//ビジーチェック;
			addr = GetDeviceAddr(OFFSETGAIN_DEVICE_TYPE.OFFSETGAIN_DEVICE_X, 15);
			// Uses the same single read of X15: off means there is nothing to clear, and the call
			// returns SUCCESS with no writes.
			OFFSETGAIN_RESULT ret = Watch(addr, (int)OFFSETGAIN_TOGGLE_VALUE.OFFSETGAIN_VALUE_ON, OFFSETGAIN_READ_TIMEOUT_DEFAULT, OFFSETGAIN_WATCH_RETRYSPAN_DEFAULT);
			if (OFFSETGAIN_RESULT.OFFSETGAIN_RESULT_FAILURE != ret)
			{
				if(OFFSETGAIN_RESULT.OFFSETGAIN_RESULT_TIMEOUT == ret)
				{
					//本処理でタイムアウトした場合は正常終了とする;
					retVal = OFFSETGAIN_RESULT.OFFSETGAIN_RESULT_SUCCESS;
				}
				else
				{
					// With X15 on, Y15 is turned on and then off, and X15 dropping within five
					// seconds marks the clear as done. A timeout there is returned as TIMEOUT.
					addr = GetDeviceAddr(OFFSETGAIN_DEVICE_TYPE.OFFSETGAIN_DEVICE_Y, 15);
					//Y_15 ON;
					if (Write(OFFSETGAIN_DEVICE_RW_DATATYPE.OFFSETGAIN_DEVICE_RW_BIT, addr, (uint)OFFSETGAIN_TOGGLE_VALUE.OFFSETGAIN_VALUE_ON))
					{
						//完了待機;
						addr = GetDeviceAddr(OFFSETGAIN_DEVICE_TYPE.OFFSETGAIN_DEVICE_X, 15);
						ret = Watch(addr, (int)OFFSETGAIN_TOGGLE_VALUE.OFFSETGAIN_VALUE_OFF, OFFSETGAIN_WRITE_TIMEOUT_DEFAULT, OFFSETGAIN_WATCH_RETRYSPAN_DEFAULT);
						if (OFFSETGAIN_RESULT.OFFSETGAIN_RESULT_FAILURE != ret)
						{
							//Y_15 OFF;
							addr = GetDeviceAddr(OFFSETGAIN_DEVICE_TYPE.OFFSETGAIN_DEVICE_Y, 15);
							//Y_15 OFF;
							if (Write(OFFSETGAIN_DEVICE_RW_DATATYPE.OFFSETGAIN_DEVICE_RW_BIT, addr, (uint)OFFSETGAIN_TOGGLE_VALUE.OFFSETGAIN_VALUE_OFF))
							{
								retVal = ret;
							}
						}
					}
				}
			}

			return retVal;
		}

		///<summary>
		///機能設定オフセットゲイン登録要求
		///</summary>
		///<return>OFFSETGAIN_RESULT</return>
		///
		public OFFSETGAIN_RESULT RegisterOffsetGain()
		{
			OFFSETGAIN_RESULT retVal = OFFSETGAIN_RESULT.OFFSETGAIN_RESULT_FAILURE;
			String addr ="";

			//出力前にシステムモニタで選択している自ユニットが間違いないか確認
			if( false == CheckSysMonData() )
			{
				//チェック失敗するとEXIT
				return retVal;
			}

			// After the unit check, Y10 is turned on, X10 must drop to off, and Y10 is turned off;
			// X10 must then come back on.
			addr = GetDeviceAddr(OFFSETGAIN_DEVICE_TYPE.OFFSETGAIN_DEVICE_Y, 10);
			//Y_10 ON;
			if (Write(OFFSETGAIN_DEVICE_RW_DATATYPE.OFFSETGAIN_DEVICE_RW_BIT, addr, (uint)OFFSETGAIN_TOGGLE_VALUE.OFFSETGAIN_VALUE_ON))
			{
				//完了待機;
				addr = GetDeviceAddr(OFFSETGAIN_DEVICE_TYPE.OFFSETGAIN_DEVICE_X, 10);
				// A TIMEOUT here skips the second wait and is returned unchanged.
				OFFSETGAIN_RESULT ret = Watch(addr, (int)OFFSETGAIN_TOGGLE_VALUE.OFFSETGAIN_VALUE_OFF, OFFSETGAIN_WRITE_TIMEOUT_DEFAULT, OFFSETGAIN_WATCH_RETRYSPAN_DEFAULT);
				if (OFFSETGAIN_RESULT.OFFSETGAIN_RESULT_FAILURE != ret)
				{
					//Y_10 OFF;
					addr = GetDeviceAddr(OFFSETGAIN_DEVICE_TYPE.OFFSETGAIN_DEVICE_Y, 10);
					if (Write(OFFSETGAIN_DEVICE_RW_DATATYPE.OFFSETGAIN_DEVICE_RW_BIT, addr, (uint)OFFSETGAIN_TOGGLE_VALUE.OFFSETGAIN_VALUE_OFF))
					{
						//タイムアウトの場合はエラーチェック不要;
						if (OFFSETGAIN_RESULT.OFFSETGAIN_RESULT_TIMEOUT == ret)
						{
							//本処理でタイムアウトした場合は正常終了とする;
							retVal = ret;
						}
						else
						{
							//完了待機(X_10 ON);
							addr = GetDeviceAddr(OFFSETGAIN_DEVICE_TYPE.OFFSETGAIN_DEVICE_X, 10);
							// The final result is whatever this wait for X10 to return to on
							// gives, and Y10 is already off by then.
							ret = Watch(addr, (int)OFFSETGAIN_TOGGLE_VALUE.OFFSETGAIN_VALUE_ON, OFFSETGAIN_WRITE_TIMEOUT_DEFAULT, OFFSETGAIN_WATCH_RETRYSPAN_DEFAULT);
							retVal = ret;
						}
					}
				}
			}

			return retVal;
		}

        /// <summary>
        /// 装着ユニット状態取得
        /// </summary>
        /// <param name="slotNo">スロット番号</param>
        /// <returns>OFFSETGAIN_RESULT</returns>
        private OFFSETGAIN_RESULT GetUnitHWInfo(int slotNo)
        {
            OFFSETGAIN_RESULT retVal = OFFSETGAIN_RESULT.OFFSETGAIN_RESULT_FAILURE;
            Byte[] rdBuff = new Byte[500];
            int rdSize = -1;
            // Connects lazily, so this works without a prior Open.
            GetCabClient();
            if (null == m_dzClient)
            {
                return retVal;
            }

            int errorCode = 0;
            if (true == m_dzClient.GetSystemMonitorDataOpenForX( ref errorCode ))
            {
                const int xyInfoSize = 42;
                //装着情報:スロット番号が1オリジンなので1としています;
                Byte[] xyInfo = new Byte[xyInfoSize];
                if (false == m_dzClient.GetSystemMonitorDataRunForX((Int32)SYSMON_DATA.DETAIL_MON2, slotNo, 1,
                    ref rdSize, ref rdBuff,
                    ref xyInfo, ref errorCode))
                {
                    ShowNaviErrorMessage();
                }
                else
                {
                    //受信データのインデックス値;
                    int rdBuffIndex = 0;

                    //項目数のクリア;
                    for (int i = 0; i < m_unitHWInfo.Length; i++)
                    {
                        // All four groups are reset before parsing, so items missing from a short
                        // reply end with count 0.
                        m_unitHWInfo[i].initialize();
                    }

                    // LED装着状態〜;
                    for (int i = (int)OFFSETGAIN_UNIT_HW_ITEM.OFFSETGAIN_UNIT_HW_LED_EQUIP; i < (int)OFFSETGAIN_UNIT_HW_ITEM.OFFSETGAIN_UNIT_HW_ITEM_MAX && rdBuffIndex < rdSize; ++i)
                    {
                        //1BYTEデータ（取得数）を取得;
                        m_unitHWInfo[i].count = rdBuff[rdBuffIndex];
                        //次は値を取得するので加算;
                        ++rdBuffIndex;

                        // オーバーしない限りカウント数分値取得;
                        for (int j = 0; j < m_unitHWInfo[i].count && rdBuffIndex < rdSize; ++j, ++rdBuffIndex)
                        {
                            // The reply is a run of groups in item order, each a count byte
                            // followed by that many value bytes. Bytes [2, a, b, 1, c] give
                            // LED_EQUIP count 2 with a and b, and LED_DETAIL count 1 with c.
                            // Parsing stops at rdSize, even partway through a group.
                            m_unitHWInfo[i].value[j] = rdBuff[rdBuffIndex];
                        }
                    }
                    // Any successful run call gives SUCCESS, even when the reply held fewer than
                    // four groups.
                    retVal = OFFSETGAIN_RESULT.OFFSETGAIN_RESULT_SUCCESS;
                }
                // The monitor session is closed whether the run call worked or not, but only when
                // the open succeeded.
                m_dzClient.GetSystemMonitorDataCloseForX( ref errorCode );
            }
            else
            {
                ShowErrorMessage(GXW3StringID.IDS_NAVI_ERROR_002);
            }

                return retVal;
        }

		/// <summary>
		/// デバイスオープン(機能設定)
		/// </summary>
		/// <returns>bool</returns>
		public bool Open()
		{
			bool bRetVal = false;

			// Open is where the client normally gets connected before any device read or write.
			GetCabClient();

			if (null != m_dzClient)
			{
				int errorCode = 0;
				bRetVal = m_dzClient.DeviceReadOpen( ref errorCode );

				if (bRetVal)
				{
					// Only a successful DeviceReadOpen sets m_open, which Close and
					// DisposeDzClient both check.
					m_open = true;
				}
				else
				{
					ShowNaviErrorMessage();
				}
			}

			return bRetVal;
		}

		/// <summary>
		/// デバイスクローズ(機能設定)
		/// </summary>
		/// <returns>Success：True、Failure：False</returns>
		public bool Close()
		{
			bool bRetVal = false;

			//Cab接続未完了時の処理申請;
			GetCabClient();

			if (null != m_dzClient)
			{
				// With no open session this returns false without making a call. CheckSysMonData
				// stops on a false Close, so it, and every method that calls it, needs a prior
				// successful Open.
				if (m_open)
				{
					int errorCode = 0;
					bRetVal = m_dzClient.DeviceReadClose(ref errorCode);
					if (!bRetVal)
					{
						ShowNaviErrorMessage();
					}

					// m_open is cleared even when the close call fails, so a second Close does not
					// retry.
					m_open = false;
				}
			}

			return bRetVal;
		}

        /// <summary>
        /// スイッチ1〜5設定情報の取得
        /// </summary>
        /// <param name="slotNo">スロット番号</param>
        /// <param name="switchInfo">設定SW情報</param>
        /// <return>bool(trueは成功、falseは失敗)</return>
		public bool GetSwitchInfo(int slotNo, ref String[] switchInfo)
        {
            bool retVal = false;
            OFFSETGAIN_RESULT status = OFFSETGAIN_RESULT.OFFSETGAIN_RESULT_FAILURE;

			// Refreshes m_unitHWInfo for slotNo first. The three strings come from entries 0, 1
			// and 3 of the SW detail group, each as "X" plus four hex digits, so 0x12 gives
			// "X0012". switchInfo must hold at least three elements.
			status = GetUnitHWInfo(slotNo);

            if (OFFSETGAIN_RESULT.OFFSETGAIN_RESULT_SUCCESS == status)
			{
				switchInfo[0] = String.Format("X{0:X4}", m_unitHWInfo[(int)OFFSETGAIN_UNIT_HW_ITEM.OFFSETGAIN_UNIT_HW_SW_DETAIL].value[0]);
				switchInfo[1] = String.Format("X{0:X4}", m_unitHWInfo[(int)OFFSETGAIN_UNIT_HW_ITEM.OFFSETGAIN_UNIT_HW_SW_DETAIL].value[1]);
				switchInfo[2] = String.Format("X{0:X4}", m_unitHWInfo[(int)OFFSETGAIN_UNIT_HW_ITEM.OFFSETGAIN_UNIT_HW_SW_DETAIL].value[3]);
				retVal = true;
            }

            return retVal;
        }

		/// <summary>
		/// 指定装着ユニットのスイッチ設定情報読み出し
		/// </summary>
		/// <param name="slotNo">スロット番号</param>
		/// <param name="switchInfo">設定スイッチ情報</param>
		/// <returns>Success:true,Failure:false</returns>
		public bool GetSwitchInformationData(int slotNo, ref String switchInfo)
		{
			Byte[] rdBuff = null;
			int rdSize = -1;
			bool bRetVal = true;
			// "0" is the result whenever the slot is not reached or has no switch information, and
			// the method still returns true in those cases.
			switchInfo = "0";

			GetCabClient();
			if (null == m_dzClient)
			{
				return false;
			}
			int errorCode = 0;
			// The first call, made with a null buffer, supplies the reply size. The second call
			// fills a buffer allocated to exactly that size, and a false from either call returns
			// false.
			if (!m_dzClient.GetSystemInformationData((UInt16)targetUnitSystemNo.SWINFO, slotNo, ref rdSize, ref rdBuff, ref errorCode))
			{
				return false;
			}
			rdBuff = new Byte[rdSize];
			if (!m_dzClient.GetSystemInformationData((UInt16)targetUnitSystemNo.SWINFO, slotNo, ref rdSize, ref rdBuff, ref errorCode))
			{
				return false;
			}
				
			//該当ユニット内SW情報読み出し;
			UInt64 offset = 0;

			UInt64 sizeData = (UInt64)rdSize;       //受信データ分のサイズ;
			UInt64 offsetHead = 0;                  //搭載数位置;
			UInt64 offsetInfo = 0;                  //SW情報数データ位置;
			long slotCnt = 0;                       //装着台数;
			UInt16	SWinfoCount = 0;       //SW情報数;

			//装着スロット台数から受信データ取り出し;
			while (offset < sizeData)
			{
				//カードタイプ情報取り出し;
				UInt16 cardType = BitConverter.ToUInt16(rdBuff, (int)offset);
				//指定スロット番号の位置にきたかどうか;
				if (slotCnt == (slotNo + 1))
				{
					//選択ユニット情報取り出し;
					SWinfoCount = BitConverter.ToUInt16(rdBuff, (int)(offset + 4));

					// Bit 0x0008 of the word four bytes into the record must be set; otherwise the
					// loop ends and switchInfo stays "0".
					if ((SWinfoCount & 0x0008) == 0)
					{
						break;
					}

					//選択ユニット情報取り出し位置へ移動;
					offsetHead = offset + 10;
					// The three word counts at header bytes 10, 14 and 18 each add twice their
					// value in bytes after the fixed 28-byte header. Counts 2, 0 and 1 put the
					// switch block at 28 + 4 + 0 + 2 = 34 bytes into the record.
					offset += 28;

					//追加機能取り出し;
					UInt16 countnum = BitConverter.ToUInt16(rdBuff, (int)offsetHead);
					//サイズ倍返信されているためbyte数分ポインタを進める;
					offset += (UInt64)countnum * 2;
					//警告機能取り出し;
					countnum = BitConverter.ToUInt16(rdBuff, (int)(offsetHead + 4));
					//サイズ倍返信されているためbyte数分ポインタを進める;
					offset += (UInt64)countnum * 2;
					//エラー機能取り出し;
					countnum = BitConverter.ToUInt16(rdBuff, (int)(offsetHead + 8));
					//サイズ倍返信されているためbyte数分ポインタを進める;
					offset += (UInt64)countnum * 2;

					//SW情報数位置;
					offsetInfo = offset;

					//SW情報数データ取り出し;
					UInt16 swNum = BitConverter.ToUInt16(rdBuff, (int)offsetInfo + 6);
					// The top four bits of the word six bytes into the switch block become one hex
					// digit; 0xA123 gives 10, printed as "a" and upper-cased to "A" on the next
					// line.
					switchInfo = Convert.ToString((swNum & 0xf000) >> 12, dINTELLIOFFSETGAIN_MAX_CH);
					switchInfo = switchInfo.ToUpper(CultureInfo.InvariantCulture);
					break;
				}
				else
				{
					//装着スロット台数位置へ移動;
					offset += (UInt64)((cardType + 1) * 2);
					// Each record starts with a word count and spans that many words plus the
					// count word itself, so a leading 5 moves offset on by 12 bytes. Matching on
					// slotNo + 1 means slotNo 0 selects the second record.
					++slotCnt;
				}
			}

			return bRetVal;
		}

		#endregion
		//===========================================================================================================
		//===========================================================================================================
		#region [共有関数(オフセットゲイン)]

		///<summary>
		///機能設定オフセット設定
		///</summary>
		///<param name="channel">有効チャンネル</param>
		///<return>OFFSETGAIN_RESULT</return>
		public OFFSETGAIN_RESULT SetOffset(UInt32 channel)
		{
			// The channel mask goes to the offset side and the gain mask is 0, so every gain flag
			// is written off.
			return SetOffsetGain(channel, 0);
		}

        ///<summary>
        ///機能設定オフセット設定（温度入力用）
        ///</summary>
        ///<param name="channel">有効チャンネル</param>
        ///<param name="tuningValue">チューニング値</param>
        ///<param name="userRange">ユーザーレンジ</param>
        ///<return>OFFSETGAIN_RESULT</return>
		public OFFSETGAIN_RESULT SetOffset(UInt32 channel, UInt16 tuningValue, UInt16 userRange)
		{
			// The user range is written first, and a failure there stops before any adjustment.
			// The tuning step runs after a TIMEOUT as well as after a SUCCESS, and its result
			// replaces the first one.
			if(!SetUserRange(channel, userRange))
			{
				return OFFSETGAIN_RESULT.OFFSETGAIN_RESULT_FAILURE;
			}

			OFFSETGAIN_RESULT ret = SetOffsetGain(channel, 0);
			if(OFFSETGAIN_RESULT.OFFSETGAIN_RESULT_FAILURE != ret)
			{
				ret = SetOffsetGainOfTuning(tuningValue);
			}

			return ret;
		}

		///<summary>
		///機能設定ゲイン設定
		///</summary>
		///<param name="channel">有効チャンネル</param>
		///<return>OFFSETGAIN_RESULT</return>
		public OFFSETGAIN_RESULT SetGain(UInt32 channel)
		{
			// Mirror of SetOffset: the mask goes to the gain side, so every offset flag is written
			// off.
			return SetOffsetGain(0, channel);
		}

        ///<summary>
        ///機能設定ゲイン設定（温度入力用）
        ///</summary>
        ///<param name="channel">有効チャンネル</param>
        ///<param name="tuningValue">チューニング値</param>
        ///<param name="userRange">ユーザーレンジ</param>
        ///<return>OFFSETGAIN_RESULT</return>
		public OFFSETGAIN_RESULT SetGain(UInt32 channel, UInt16 tuningValue, UInt16 userRange)
		{
			if(!SetUserRange(channel, userRange))
			{
				return OFFSETGAIN_RESULT.OFFSETGAIN_RESULT_FAILURE;
			}

			OFFSETGAIN_RESULT ret = SetOffsetGain(0, channel);
			if(OFFSETGAIN_RESULT.OFFSETGAIN_RESULT_FAILURE != ret)
			{
				ret = SetOffsetGainOfTuning(tuningValue);
			}

			return ret;
		}

		///<summary>
		///ユーザーレンジ設定実行処理
		///</summary>
		///<param name="channel">有効チャンネル</param>
		///<param name="userRange">ユーザーレンジ</param>
		///<return>成功[true]、失敗[false]</return>
		private bool SetUserRange(uint channel, UInt16 userRange)
		{
			if(!m_qCompatibleMode)
			{
				// In the normal layout, each set bit i writes userRange to G(4164 + i), so mask
				// 0x5 writes G4164 and G4166 and mask 0 writes nothing and returns true.
				// Q-compatible mode has one word, G25, whatever the mask.
				for (int i = 0; i < dINTELLIOFFSETGAIN_MAX_CH; i++)
				{
					if (((int)channel & (1 << i)) > 0) {
						String addr ="";
						addr = GetDeviceAddr(OFFSETGAIN_DEVICE_TYPE.OFFSETGAIN_DEVICE_U, 0x1044 + i);
						//アドレス設定;
						if (!Write(OFFSETGAIN_DEVICE_RW_DATATYPE.OFFSETGAIN_DEVICE_RW_WORD, addr, userRange))
						{
							return false;
						}
					}
				}

			}
			else
			{
				String addr ="";
				addr = GetDeviceAddr(OFFSETGAIN_DEVICE_TYPE.OFFSETGAIN_DEVICE_U, 0x19);
				//アドレス設定;
				if (!Write(OFFSETGAIN_DEVICE_RW_DATATYPE.OFFSETGAIN_DEVICE_RW_WORD, addr, userRange))
				{
					return false;
				}
			}

			return true;
		}

        ///<summary>
        ///機能設定オフセットゲイン処理
        ///</summary>
        ///<param name="offsetCh">有効チャンネル(オフセット)</param>
        ///<param name="gainCh">有効チャンネル(ゲイン)</param>
        ///<return>OFFSETGAIN_RESULT</return>
		private OFFSETGAIN_RESULT SetOffsetGain(uint offsetCh, uint gainCh)
		{
			OFFSETGAIN_RESULT retVal = OFFSETGAIN_RESULT.OFFSETGAIN_RESULT_FAILURE;
			String addr ="";

			//出力前にシステムモニタで選択している自ユニットが間違いないか確認;
			if (false == CheckSysMonData())
			{
				//チェック失敗するとEXIT;
				return retVal;
			}
				
			// The normal layout writes a 1-or-0 flag pair for all 16 channels: offset at G(4132 +
			// 2i) and gain at G(4133 + 2i). Channels outside both masks are therefore written to
			// 0, and channel 2 uses G4136 and G4137.
			if(!m_qCompatibleMode)
			{
				for (int i = 0; i < dINTELLIOFFSETGAIN_MAX_CH; i++) {
					addr = GetDeviceAddr(OFFSETGAIN_DEVICE_TYPE.OFFSETGAIN_DEVICE_U, 0x1024 + i * 2);

					UInt32 val = 0;

					//チャンネル指定あり;
					if (((int)offsetCh & (1 << i)) > 0) {
						val = 1;
					}

					if (!Write(OFFSETGAIN_DEVICE_RW_DATATYPE.OFFSETGAIN_DEVICE_RW_WORD, addr, val))
					{
						// The first failed write returns FAILURE, and channels already written
						// keep their new flags.
						return retVal;
					}

					addr = GetDeviceAddr(OFFSETGAIN_DEVICE_TYPE.OFFSETGAIN_DEVICE_U, 0x1025 + i * 2);

					val = 0;

					//チャンネル指定あり;
					if (((int)gainCh & (1 << i)) > 0) {
						val = 1;
					}

					if (!Write(OFFSETGAIN_DEVICE_RW_DATATYPE.OFFSETGAIN_DEVICE_RW_WORD, addr, val))
					{
						return retVal;
					}
				}
			}
			else
			{
				// Q-compatible mode writes the two masks whole to G22 and G23.
				addr = GetDeviceAddr(OFFSETGAIN_DEVICE_TYPE.OFFSETGAIN_DEVICE_U, 0x16);

				if (!Write(OFFSETGAIN_DEVICE_RW_DATATYPE.OFFSETGAIN_DEVICE_RW_WORD, addr, offsetCh))
				{
					return retVal;
				}

				addr = GetDeviceAddr(OFFSETGAIN_DEVICE_TYPE.OFFSETGAIN_DEVICE_U, 0x17);

				if (!Write(OFFSETGAIN_DEVICE_RW_DATATYPE.OFFSETGAIN_DEVICE_RW_WORD, addr, gainCh))
				{
					return retVal;
				}
			}

			//オフセットゲイン実行;
			addr = GetDeviceAddr(OFFSETGAIN_DEVICE_TYPE.OFFSETGAIN_DEVICE_Y, 11);

			//Y_11 OFF;
			if (Write(OFFSETGAIN_DEVICE_RW_DATATYPE.OFFSETGAIN_DEVICE_RW_BIT, addr, (uint)OFFSETGAIN_TOGGLE_VALUE.OFFSETGAIN_VALUE_OFF))
			{
				// Y11 is forced off before it is turned on, so it always goes from off to on.
				// Completion is X11 turning on within eight seconds.
				addr = GetDeviceAddr(OFFSETGAIN_DEVICE_TYPE.OFFSETGAIN_DEVICE_Y, 11);

				//Y_11 ON;
				if (Write(OFFSETGAIN_DEVICE_RW_DATATYPE.OFFSETGAIN_DEVICE_RW_BIT, addr, (uint)OFFSETGAIN_TOGGLE_VALUE.OFFSETGAIN_VALUE_ON))
				{
					//完了待機(X_11 ON);
					addr = GetDeviceAddr(OFFSETGAIN_DEVICE_TYPE.OFFSETGAIN_DEVICE_X, 11);
					OFFSETGAIN_RESULT ret = Watch(addr, (int)OFFSETGAIN_TOGGLE_VALUE.OFFSETGAIN_VALUE_ON, OFFSETGAIN_WRITE_TIMEOUT_OFFSETGAIN_ADDA, OFFSETGAIN_WATCH_RETRYSPAN_DEFAULT);
					if (OFFSETGAIN_RESULT.OFFSETGAIN_RESULT_FAILURE != ret)
					{
						//Y_11 OFF;
						addr = GetDeviceAddr(OFFSETGAIN_DEVICE_TYPE.OFFSETGAIN_DEVICE_Y, 11);
						//Y_11 OFF;
						if (Write(OFFSETGAIN_DEVICE_RW_DATATYPE.OFFSETGAIN_DEVICE_RW_BIT, addr, (uint)OFFSETGAIN_TOGGLE_VALUE.OFFSETGAIN_VALUE_OFF))
						{
							//タイムアウトの場合はエラーチェック不要;
							if (OFFSETGAIN_RESULT.OFFSETGAIN_RESULT_TIMEOUT == ret)
							{
								//本処理でタイムアウトした場合は正常終了とする;
								retVal = ret;
							}
							else
							{
								// Both TIMEOUT and SUCCESS are returned only after Y11 is off
								// again.
								retVal = OFFSETGAIN_RESULT.OFFSETGAIN_RESULT_SUCCESS;
							}
						}
					}
				}
			}

			return retVal;
		}

        ///<summary>
        ///機能設定オフセット・ゲイン--温度入力設定値決定
        ///</summary>
        ///<param name="tuningValue">チューニング値</param>
        ///<return>OFFSETGAIN_RESULT</return>
		private OFFSETGAIN_RESULT SetOffsetGainOfTuning(UInt16 tuningValue)
		{
			OFFSETGAIN_RESULT retVal = OFFSETGAIN_RESULT.OFFSETGAIN_RESULT_FAILURE;
			String addr ="";

			// The tuning word goes to G4130, or to G24 in Q-compatible mode. Then Y12 is turned on
			// and X12 must turn on within eight seconds.
			if(!m_qCompatibleMode)
			{
				//チューニング値Bufferセット;
				addr = GetDeviceAddr(OFFSETGAIN_DEVICE_TYPE.OFFSETGAIN_DEVICE_U, 0x1022);
			}
			else
			{
				addr = GetDeviceAddr(OFFSETGAIN_DEVICE_TYPE.OFFSETGAIN_DEVICE_U, 0x18);
			}

			if (Write(OFFSETGAIN_DEVICE_RW_DATATYPE.OFFSETGAIN_DEVICE_RW_WORD, addr, tuningValue))
            {
				//オフセットゲイン実行;
				addr = GetDeviceAddr(OFFSETGAIN_DEVICE_TYPE.OFFSETGAIN_DEVICE_Y, 12);

				//Y_12 ON;
				if (Write(OFFSETGAIN_DEVICE_RW_DATATYPE.OFFSETGAIN_DEVICE_RW_BIT, addr, (uint)OFFSETGAIN_TOGGLE_VALUE.OFFSETGAIN_VALUE_ON))
                {
					//完了待機(X_12 ON);
					addr = GetDeviceAddr(OFFSETGAIN_DEVICE_TYPE.OFFSETGAIN_DEVICE_X, 12);
                    OFFSETGAIN_RESULT ret = Watch(addr, (int)OFFSETGAIN_TOGGLE_VALUE.OFFSETGAIN_VALUE_ON, OFFSETGAIN_WRITE_TIMEOUT_OFFSETGAIN_ADDA, OFFSETGAIN_WATCH_RETRYSPAN_DEFAULT);
					if (OFFSETGAIN_RESULT.OFFSETGAIN_RESULT_FAILURE != ret)
                    {
						//Y_12 OFF;
						addr = GetDeviceAddr(OFFSETGAIN_DEVICE_TYPE.OFFSETGAIN_DEVICE_Y, 12);
						//Y_12 OFF;
						if (Write(OFFSETGAIN_DEVICE_RW_DATATYPE.OFFSETGAIN_DEVICE_RW_BIT, addr, (uint)OFFSETGAIN_TOGGLE_VALUE.OFFSETGAIN_VALUE_OFF))
                        {
							// The watch result, SUCCESS or TIMEOUT, is returned only after Y12 is
							// off again.
							retVal = ret;
                        }
                    }
                }
            }

			return retVal;
		}

        ///<summary>
        ///機能設定スロット番号取得;
        ///</summary>
        ///<return>スロット番号</return>
        public ushort GetSlotNoIO()
        {
            // These getters each connect lazily and return 0, or an empty name, when no client can
            // be created.
            ushort retVal = 0;

            GetCabClient();

            if (null != m_dzClient)
            {
                retVal = m_dzClient.GetSlotNoIO();
            }
            return retVal;
        }

		///<summary>
		///機能設定先頭I/O番号取得;
		///</summary>
		///<return>先頭I/O番号</return>
		public ushort GetStartIO()
		{
			ushort retVal = 0;

			GetCabClient();

			if (null != m_dzClient)
			{
				retVal = m_dzClient.GetStartIO();
			}

			return retVal;
		}

		///<summary>
		///機能設定ユニット名取得
		///</summary>
		///<return>ユニット名</return>
		public String GetUnitName()
		{
			String retVal = "";

			GetCabClient();

			if (null != m_dzClient)
			{
				retVal = m_dzClient.GetUnitName();
			}

			return retVal;
		}

		///<summary>
		///機能設定固有コード取得;
		///</summary>
		///<return>固有コード</return>
		public UInt32 GetProperCode()
		{
			UInt32	retVal		= 0;

			GetCabClient();

			if (null != m_dzClient)
			{
				retVal = m_dzClient.GetProperCode();
			}

			return retVal;
		}
		#endregion
		//===========================================================================================================
        #region [外部IFプロパティ]
        /// <summary>
        /// Q互換モードのON/OFF設定
        /// </summary>
        /// <param name="qCompatibleMode">Q互換モードのON/OFF</param>
        public void SetQCompatibleMode(bool qCompatibleMode)
        {
            // Affects every address this instance builds from now on; nothing already written is
            // read again or rewritten.
            m_qCompatibleMode = qCompatibleMode;
        }
        #endregion
		//===========================================================================================================

		// ユニットダイアログ
		public bool ShowUnitSelectDlg(uint groupType)
		{
			// Two filter entries are always passed. AD fills both, DA fills only the first, and
			// any other group type, TI included, leaves both at their zeroed defaults.
			UnitToolCommonOperationController.ST_GD2COMUIINTELLITOOL_UNITCODETYPE[] m_code = new UnitToolCommonOperationController.ST_GD2COMUIINTELLITOOL_UNITCODETYPE[2];	//ユニットコード(DLL引数用);
			GetCabClient();

			if (null == m_dzClient)
			{
				return false;
			}

			StringTable	stringTable = StringTable.CreateStringTable(this);

			//タイトル設定	
			String	wstrTitle = stringTable.GetString(GXW3StringID.IDS_MSG_MODULECHANGE_CPU);						//"CPUユニットを変更する";
			m_dzClient.SetTitle(wstrTitle);

			//ユニット種別;
			//[OUT]ユニットコードパターンの登録;
			if ((uint)OFFSETGAIN_GROUP_TYPE.OFFSETGAIN_GROUP_AD == groupType)
			{
				//ADタイプ;
				m_code[0].wProperCode		= (ushort)0x600D;
				m_code[0].wCorrProperCode	= (ushort)0;
				m_code[0].wCPUSeries		= (ushort)CPUSeries.Q;

				m_code[1].wProperCode		= (ushort)0x6011;
				m_code[1].wCorrProperCode	= (ushort)0;
				m_code[1].wCPUSeries		= (ushort)CPUSeries.Q;
			}
			else if ((uint)OFFSETGAIN_GROUP_TYPE.OFFSETGAIN_GROUP_DA == groupType)
			{
				//DAタイプ;
				m_code[0].wProperCode		= (ushort)0x602B;
				m_code[0].wCorrProperCode	= (ushort)0;
				m_code[0].wCPUSeries		= (ushort)CPUSeries.Q;
			}

			m_dzClient.SetCodeFilterAry(m_code	, true);

			// Only a DoModal result of 1 returns true.
			if (DLG_OK != m_dzClient.DoModal())
			{
				return false;
			}

			return true;
		}

		///<summary>
		///システムモニタで選択している自ユニットの搭載状態確認
		///</summary>
		///<remarks></remarks>
		private bool CheckSysMonData()
		{
			Byte[] rdBuff = new Byte[500];
			Byte[] rdBuff2 = new Byte[500];
			Byte[] rdBuffTemp = new Byte[42];
			int rdSize = -1;
			bool bRet = false;
			GetCabClient();

			if (null == m_dzClient)
			{
				return false;
			}

			// The device session is closed before the system monitor is opened, and Open reopens
			// it at the end; on return, the session is open only if that Open succeeds.
			if (!Close())
			{
				return false;
			}

			int errorCode = 0;
			//読み出し開始;
			if (true != m_dzClient.GetSystemMonitorDataOpenForX(ref errorCode))
			{
				ShowErrorMessage(GXW3StringID.IDS_NAVI_ERROR_002);
				return false;
			}

			// Both requests are for the current slot: XY_INFO gives two bytes per entry for the
			// start I/O, and UNIT_ONLYCODE two bytes per entry for the unit code. The second
			// request overwrites rdSize, so the length of the code reply bounds the scan.
			if (false == m_dzClient.GetSystemMonitorDataRunForX((Int32)SYSMON_DATA.XY_INFO, (int)GetSlotNoIO(), 1,
				ref rdSize, ref rdBuff,
				ref rdBuffTemp, ref errorCode))
			{
				ShowNaviErrorMessage();
			}
			else if (false == m_dzClient.GetSystemMonitorDataRunForX((Int32)SYSMON_DATA.UNIT_ONLYCODE, (int)GetSlotNoIO(), 1,
				ref rdSize, ref rdBuff2,
				ref rdBuffTemp, ref errorCode))
			{
				ShowNaviErrorMessage();
			}
			else
			{
				// The scan stops at the first entry whose start I/O equals this unit's; bytes 0x02
				// and 0x00 give (0x00 << 12) + (0x02 << 4) = 0x20.
				for (int rdPos = 0; rdSize > rdPos && SYSMON_MAXSLOT * 2 > rdPos; rdPos += 2)
				{
					if ((ushort)((rdBuff[rdPos + 1] << 12) + (rdBuff[rdPos] << 4)) == GetStartIO())
					{

						//スロット情報の表示通り表示;
						if ((ushort)((rdBuff2[rdPos + 1] << 8) + rdBuff2[rdPos]) == GetProperCode())
						{
							// A matching code gives true. A different code shows a message and
							// gives false, and finding no matching start I/O gives false with no
							// message.
							bRet = true;
							break;
						}
						else
						{
							ShowErrorMessage(GXW3StringID.IDS_NAVI_TK_000456);
							break;
						}
					}
				}
			}
			// Closed on every path after a successful open, including when either request fails.
			m_dzClient.GetSystemMonitorDataCloseForX(ref errorCode);

			if (!Open())
			{
				return false;
			}

			return bRet;
		}

		// スロットのFWバージョンを取得する
		public bool GetUnitFWVersion(int slotNo, ref UInt16 usFWVersion)
		{
			Byte[] rdBuff = null;
			int rdSize = -1;
			bool bRetVal = true;

			GetCabClient();
			if (null == m_dzClient)
			{
				return false;
			}

			int errorCode = 0;

			// Same two-pass read as GetSwitchInformationData: the first call supplies the size and
			// the second fills a buffer of that size.
			if (!m_dzClient.GetSystemInformationData((UInt16)targetUnitSystemNo.FUNCTION_VERSION, slotNo, ref rdSize, ref rdBuff, ref errorCode))
			{
				return false;
			}

			rdBuff = new Byte[rdSize];

			if (!m_dzClient.GetSystemInformationData((UInt16)targetUnitSystemNo.FUNCTION_VERSION, slotNo, ref rdSize, ref rdBuff, ref errorCode))
			{
				return false;
			}
			//指定スロットから必要情報読み出し;
			UInt64	offsetData	= (UInt64)0;
			UInt64	sizeData	= (UInt64)rdSize;									//受信データ分のサイズ;
			UInt64	offsetHead	= (UInt64)0;
			UInt64	offsetVer	= (UInt64)0;
			long	slotCnt		= (long)0;								//装着台数;
			UInt16	SWinfoAbleFlag	= 0;

			//装着スロット台数から受信データ取り出し;
			while(offsetData < sizeData)
			{
				//カードタイプ情報取り出し;
				UInt16	cardType	= BitConverter.ToUInt16(rdBuff, (int)offsetData);
				//指定スロット番号の位置にきたかどうか;
				if(slotCnt == (slotNo + 1))
				{
					//機能バージョン可否情報取り出し;
					offsetHead = offsetData + 4;
					// In record slotNo + 1, bit 0x4 of the word at offset 4 says whether a version
					// is present; without that bit the method returns false.
					SWinfoAbleFlag	= BitConverter.ToUInt16(rdBuff, (int)offsetHead);

					if((SWinfoAbleFlag & 0x4) != 0)
					{
						//機能バージョン取出;
						offsetVer = offsetData + 16;
						//文字列を16bitに変換し格納;
						Byte[]	hfwVerWk = new Byte[2];
						String	fwVerbWk = "";
						hfwVerWk[0] = rdBuff[(int)offsetVer];
						hfwVerWk[1] = rdBuff[(int)offsetVer + 1];

						fwVerbWk = Encoding.ASCII.GetString(hfwVerWk);
						// The two bytes at record offset 16 are read as ASCII and parsed in
						// decimal, so "07" gives 7. Bytes that are not digits make
						// Convert.ToUInt16 throw.
						usFWVersion = Convert.ToUInt16(fwVerbWk);
						break;
					}
					else
					{
						bRetVal = false;
						break;
					}

				}
				else
				{
					//装着スロット台数位置へ移動;
					offsetData += (UInt64)((cardType + 1) * 2);
					// Steps over records the same way as GetSwitchInformationData. If the slot is
					// never reached, the method returns true and leaves usFWVersion unchanged.
					++slotCnt;
				}
			}

			return bRetVal;
		}

		// オフセットゲイン設定確認を取得する
		public bool GetOGSetRangeSelect(ref UInt32 uOGRnageSetValue)
		{
			String addr ="";
			UInt32	tempVal = 0;
			if(!m_qCompatibleMode)
			{
				// The normal layout reads the per-channel words at G(4164 + i), the same words
				// SetUserRange writes, and ORs each one shifted by i into the caller's value. Bits
				// already set on entry stay set, and words of 1 on channels 0 and 3 add 0x9.
				for (int i = 0; i < dINTELLIOFFSETGAIN_MAX_CH; i++)
				{
					addr = GetDeviceAddr(OFFSETGAIN_DEVICE_TYPE.OFFSETGAIN_DEVICE_U, 0x1044 + i);

					if (!Read(OFFSETGAIN_DEVICE_RW_DATATYPE.OFFSETGAIN_DEVICE_RW_WORD, addr, ref tempVal))
					{
						return false;
					}

					//アドレス設定;
					tempVal = tempVal << (int)i;
					uOGRnageSetValue = uOGRnageSetValue | tempVal	;
				}

			}
			else
			{
				addr = GetDeviceAddr(OFFSETGAIN_DEVICE_TYPE.OFFSETGAIN_DEVICE_U, 0x1a);
				//アドレス設定;
				if (!Read(OFFSETGAIN_DEVICE_RW_DATATYPE.OFFSETGAIN_DEVICE_RW_WORD, addr, ref tempVal))
				{
					return false;
				}

				// Q-compatible mode replaces the caller's value with G26 exactly as read.
				uOGRnageSetValue = tempVal;
			}
			return true;

		}

		// The channel selection as a bit map (bit i = channel i + 1), for the FXV unit dialogs of 265.
		public OFFSETGAIN_RESULT SetOGSetRangeSelect(uint wSetValue, ushort chSelect)
		{
			BitArray flags = new BitArray(dINTELLIOFFSETGAIN_MAX_CH);
			for (int i = 0; i < dINTELLIOFFSETGAIN_MAX_CH; i++)
			{
				flags[i] = 0 != (chSelect & (1 << i));
			}
			// The bool result of the BitArray overload becomes SUCCESS or FAILURE; this overload
			// never returns TIMEOUT.
			return SetOGSetRangeSelect(wSetValue, flags) ? OFFSETGAIN_RESULT.OFFSETGAIN_RESULT_SUCCESS : OFFSETGAIN_RESULT.OFFSETGAIN_RESULT_FAILURE;
		}

		// オフセットゲイン設定確認を変更する    
		public bool SetOGSetRangeSelect(uint wSetValue, BitArray bOGSetFlgArray)
		{
			String addr ="";
			int temp = 1;
			bool bresult = false;
			// The normal layout writes only the flagged channels, each as 1 or 0 from the matching
			// bit of wSetValue, so unflagged channels keep their words. bOGSetFlgArray needs at
			// least 16 entries.
			if(!m_qCompatibleMode)
			{
				for (int i = 0; i < dINTELLIOFFSETGAIN_MAX_CH; i++)
				{
					if (bOGSetFlgArray[i])
					{
						addr = GetDeviceAddr(OFFSETGAIN_DEVICE_TYPE.OFFSETGAIN_DEVICE_U, 0x1044 + i);
						if (temp == (wSetValue & temp))
						{
							bresult = Write(OFFSETGAIN_DEVICE_RW_DATATYPE.OFFSETGAIN_DEVICE_RW_WORD, addr, (UInt32)OFFSETGAIN_TOGGLE_VALUE.OFFSETGAIN_VALUE_ON);
						}
						else
						{
							//アドレス設定;
							bresult = Write(OFFSETGAIN_DEVICE_RW_DATATYPE.OFFSETGAIN_DEVICE_RW_WORD, addr, (UInt32)OFFSETGAIN_TOGGLE_VALUE.OFFSETGAIN_VALUE_OFF);
						}

						if (!bresult)
						{
							return false;
						}
					}
					// temp tracks 1 << i and shifts on unflagged channels too, so it stays in step
					// with i.
					temp = (int)temp << 1;
				}
			}
			else
			{
				UInt32	ret = 0;
				BitArray	SetBuf;									//以前設定値;
				BitArray	SetOgFlag;								//設定値;
				SetBuf		= new BitArray(dINTELLIOFFSETGAIN_MAX_CH);
				SetOgFlag	= new BitArray(dINTELLIOFFSETGAIN_MAX_CH);
				UInt32	dBuf = 0;
				UInt32	dWk = 0;

				// Q-compatible mode reads G26, changes it and writes it back: flagged bits take
				// wSetValue and the rest keep their current value. A current word of 0b0101 and a
				// wSetValue of 0b0011, with channels 0 and 1 flagged, gives 0b0111.
				addr = GetDeviceAddr(OFFSETGAIN_DEVICE_TYPE.OFFSETGAIN_DEVICE_U, 0x1a);

				bresult = Read(OFFSETGAIN_DEVICE_RW_DATATYPE.OFFSETGAIN_DEVICE_RW_WORD, addr, ref ret);
				if (!bresult)
				{
					return false;
				}
				for (int i = 0; i < dINTELLIOFFSETGAIN_MAX_CH; i++)
				{
					//現在の設定値を退避;
					if ((int)(1 << i) == (ret & (temp << i)))
					{
						SetBuf[i] = true;
					}
					else
					{
						SetBuf[i] = false;
					}
					//設定値を退避;
					if ((int)(1 << i) == (wSetValue & (temp << i)))
					{
						SetOgFlag[i] = true;
					}
					else
					{
						SetOgFlag[i] = false;
					}
					//画面で設定選択して無いものは、現在値を入れて情報上書きしない;
					if (false == bOGSetFlgArray[i])
					{
						SetOgFlag[i] = SetBuf[i];
					}
					//コード生成;
					if (SetOgFlag[i])
					{
						dWk = dWk = 1;
					}
					else
					{
						dWk = 0;
					}
					dWk = dWk << i;
					dBuf |= dWk;
				}

				// One write of the rebuilt word; a failed read above returns before anything is
				// written.
				bresult = Write(OFFSETGAIN_DEVICE_RW_DATATYPE.OFFSETGAIN_DEVICE_RW_WORD, addr, dBuf);
				if (!bresult)
				{
					return false;

				}
			}
			return true;
		}

		///<summary>
		///機能設定オフセット設定
		///</summary>
		///<param name="channel">有効チャンネル</param>
		///<return>OFFSETGAIN_RESULT</return>
		public OFFSETGAIN_RESULT SetOffsetTI(UInt32 channel, Int16 [] arysOffsetTempVal)
		{
			// The unused side gets eight zero temperatures. The caller's array, here and in
			// SetGainTI, must hold at least eight values.
			Int16 [] dummyGainTempVal = new Int16[dINTELLIOFFSETGAIN_CH8]{0,0,0,0,0,0,0,0};
			return SetOffsetGainTI(channel, 0, arysOffsetTempVal, dummyGainTempVal);
		}

		///<summary>
		///機能設定ゲイン設定
		///</summary>
		///<param name="channel">有効チャンネル</param>
		///<return>OFFSETGAIN_RESULT</return>
		public OFFSETGAIN_RESULT SetGainTI(UInt32 channel, Int16 [] arysGainTempVal)
		{
			Int16 [] dummyOffsetTempVal = new Int16[dINTELLIOFFSETGAIN_CH8]{0,0,0,0,0,0,0,0};
			return SetOffsetGainTI(0, channel, dummyOffsetTempVal, arysGainTempVal);
		}

        ///<summary>
        ///機能設定オフセットゲイン処理
        ///</summary>
        ///<param name="offsetCh">有効チャンネル(オフセット)</param>
        ///<param name="gainCh">有効チャンネル(ゲイン)</param>
        ///<return>OFFSETGAIN_RESULT</return>
        private OFFSETGAIN_RESULT SetOffsetGainTI(uint offsetCh, uint gainCh, Int16 [] arysOffsetTempVal, Int16 [] arysGainTempVal)
        {
            OFFSETGAIN_RESULT retVal = OFFSETGAIN_RESULT.OFFSETGAIN_RESULT_FAILURE;
            // Steps run in order: unit check, conversion permit, channel flags, temperature
            // values, then the Y11 request. A failed step returns FAILURE without running the
            // later ones.
            String addr = "";

            //出力前にシステムモニタで選択している自ユニットが間違いないか確認
            if (false == CheckSysMonData())
            {
                //チェック失敗するとEXIT
                return retVal;
            }

            //有効データコードの出力許可
            if (!SetConvPermit(offsetCh, gainCh))
            {
                return retVal;
            }

			if (!m_qCompatibleMode)
			{
				// Only channels 0 to 7 get flag pairs here, at the same G4132 + 2i and G4133 + 2i
				// words that SetOffsetGain uses.
				for (int i = 0; i < dINTELLIOFFSETGAIN_CH8; i++)
				{
					addr = GetDeviceAddr(OFFSETGAIN_DEVICE_TYPE.OFFSETGAIN_DEVICE_U, 0x1024 + i * 2);

					UInt32 val = 0;

					//チャンネル指定あり
					if (((int)offsetCh & (1 << i)) > 0)
					{
						val = 1;
					}

					if (!Write(OFFSETGAIN_DEVICE_RW_DATATYPE.OFFSETGAIN_DEVICE_RW_WORD, addr, val))
					{
						return retVal;
					}

					addr = GetDeviceAddr(OFFSETGAIN_DEVICE_TYPE.OFFSETGAIN_DEVICE_U, 0x1025 + i * 2);

					val = 0;

					//チャンネル指定あり
					if (((int)gainCh & (1 << i)) > 0)
					{
						val = 1;
					}

					if (!Write(OFFSETGAIN_DEVICE_RW_DATATYPE.OFFSETGAIN_DEVICE_RW_WORD, addr, val))
					{
						return retVal;
					}
				}
			}
			else
			{
				// In Q-compatible mode, the offset mask goes to G26 and the gain mask to G27.
				addr = GetDeviceAddr(OFFSETGAIN_DEVICE_TYPE.OFFSETGAIN_DEVICE_U, 0x1a);

				if (!Write(OFFSETGAIN_DEVICE_RW_DATATYPE.OFFSETGAIN_DEVICE_RW_WORD, addr, offsetCh))
				{
					return retVal;
				}

				addr = GetDeviceAddr(OFFSETGAIN_DEVICE_TYPE.OFFSETGAIN_DEVICE_U, 0x1b);

				if (!Write(OFFSETGAIN_DEVICE_RW_DATATYPE.OFFSETGAIN_DEVICE_RW_WORD, addr, gainCh))
				{
					return retVal;
				}
			}

			if (!m_qCompatibleMode)
			{
				for (int i = 0; i < dINTELLIOFFSETGAIN_CH8; i++)
				{
					// Temperature words are written for all eight channels whenever that side's
					// mask is nonzero, not only for selected channels. Each Int16 reaches the
					// device as its 16-bit pattern, so -5 is written as 0xFFFB.
					if (offsetCh != 0)
					{
						// Channel blocks are 200 words apart, with the offset temperature at G(562
						// + 200i) and the gain at G(564 + 200i), so channel 1 uses G762 and G764.
						addr = GetDeviceAddr(OFFSETGAIN_DEVICE_TYPE.OFFSETGAIN_DEVICE_U, 0x232 + (200 * i));

						if (!Write(OFFSETGAIN_DEVICE_RW_DATATYPE.OFFSETGAIN_DEVICE_RW_WORD, addr, (uint)arysOffsetTempVal[i]))
						{
							return retVal;
						}
					}
					if (gainCh != 0)
					{
						addr = GetDeviceAddr(OFFSETGAIN_DEVICE_TYPE.OFFSETGAIN_DEVICE_U, 0x234 + (200 * i));

						if (!Write(OFFSETGAIN_DEVICE_RW_DATATYPE.OFFSETGAIN_DEVICE_RW_WORD, addr, (uint)arysGainTempVal[i]))
						{
							return retVal;
						}
					}
				}


			}
			else
			{
				for (int i = 0; i < dINTELLIOFFSETGAIN_CH8; i++)
				{
					if (offsetCh != 0)
					{
						// Q-compatible values alternate: offset at G(28 + 2i) and gain at G(29 +
						// 2i).
						addr = GetDeviceAddr(OFFSETGAIN_DEVICE_TYPE.OFFSETGAIN_DEVICE_U, 0x1c + (2 * i));

						if (!Write(OFFSETGAIN_DEVICE_RW_DATATYPE.OFFSETGAIN_DEVICE_RW_WORD, addr, (uint)arysOffsetTempVal[i]))
						{
							return retVal;
						}
					}
					if (gainCh != 0)
					{
						addr = GetDeviceAddr(OFFSETGAIN_DEVICE_TYPE.OFFSETGAIN_DEVICE_U, 0x1d + (2 * i));

						if (!Write(OFFSETGAIN_DEVICE_RW_DATATYPE.OFFSETGAIN_DEVICE_RW_WORD, addr, (uint)arysGainTempVal[i]))
						{
							return retVal;
						}
					}
				}
			}

            //オフセットゲイン実行
			addr = GetDeviceAddr(OFFSETGAIN_DEVICE_TYPE.OFFSETGAIN_DEVICE_Y, 11);

            //Y_11 ON
			if (Write(OFFSETGAIN_DEVICE_RW_DATATYPE.OFFSETGAIN_DEVICE_RW_BIT, addr, (uint)OFFSETGAIN_TOGGLE_VALUE.OFFSETGAIN_VALUE_ON))
            {
                //完了待機(X_11 ON)
				addr = GetDeviceAddr(OFFSETGAIN_DEVICE_TYPE.OFFSETGAIN_DEVICE_X, 11);
                // Y11 is turned on directly here, and completion is X11 turning on within eight
                // seconds.
                OFFSETGAIN_RESULT ret = Watch(addr, (int)OFFSETGAIN_TOGGLE_VALUE.OFFSETGAIN_VALUE_ON, OFFSETGAIN_WRITE_TIMEOUT_OFFSETGAIN_ADDA, OFFSETGAIN_WATCH_RETRYSPAN_DEFAULT);
                if (OFFSETGAIN_RESULT.OFFSETGAIN_RESULT_FAILURE != ret)
                {
                    //Y_11 OFF
					addr = GetDeviceAddr(OFFSETGAIN_DEVICE_TYPE.OFFSETGAIN_DEVICE_Y, 11);
                    //Y_11 OFF
					if (Write(OFFSETGAIN_DEVICE_RW_DATATYPE.OFFSETGAIN_DEVICE_RW_BIT, addr, (uint)OFFSETGAIN_TOGGLE_VALUE.OFFSETGAIN_VALUE_OFF))
                    {
                        //タイムアウトの場合はエラーチェック不要
						if (OFFSETGAIN_RESULT.OFFSETGAIN_RESULT_TIMEOUT == ret)
                        {
                            //本処理でタイムアウトした場合は正常終了とする
                            retVal = ret;
                        }
                        else
                        {
                            retVal = OFFSETGAIN_RESULT.OFFSETGAIN_RESULT_SUCCESS;
                        }
                    }
                }
            }

            return retVal;
        }

		///<summary>
		///機能設定レンジ種別取得
		///</summary>
		///<param name="arysRangeMode">レンジ種別情報</param>
		///<return>true(成功) / false(失敗)</return>
		public bool GetRangeMode(ref UInt16[] arysRangeMode)
		{
			String addr ="";
			UInt32 val = 0;
			UInt32 valAll = 0;
			UInt32 valtmp = 0;
			const UInt32 dummy = 0xf;

			if (!m_qCompatibleMode)
			{
				for (int i = 0; i < dINTELLIOFFSETGAIN_CH8; ++i)
				{
					// The normal layout reads one word per channel at G(430 + 200i), so channel 2
					// comes from G830.
					addr = GetDeviceAddr(OFFSETGAIN_DEVICE_TYPE.OFFSETGAIN_DEVICE_U, 430 + (200 * i));
					if (false == Read(OFFSETGAIN_DEVICE_RW_DATATYPE.OFFSETGAIN_DEVICE_RW_WORD, addr, ref val))
					{
						return false;
					}
					arysRangeMode[i] = (UInt16)(val);
				}
			}
			else
			{
				addr = GetDeviceAddr(OFFSETGAIN_DEVICE_TYPE.OFFSETGAIN_DEVICE_U, 0x14);
				if (false == Read(OFFSETGAIN_DEVICE_RW_DATATYPE.OFFSETGAIN_DEVICE_RW_WORD, addr, ref val))
				{
					return false;
				}
				addr = GetDeviceAddr(OFFSETGAIN_DEVICE_TYPE.OFFSETGAIN_DEVICE_U, 0x15);
				if (false == Read(OFFSETGAIN_DEVICE_RW_DATATYPE.OFFSETGAIN_DEVICE_RW_WORD, addr, ref valAll))
				{
					return false;
				}

				//ユーザレンジ1〜8までの情報を上位、下位と分けて取得
				for (int i = 0; i < 4; ++i)
				{
					//上位ユーザレンジ
					valtmp = val & dummy;
					// Q-compatible mode unpacks nibbles: nibble i of G20 goes to entry i and
					// nibble i of G21 to entry i + 4. G20 = 0x4321 gives entries 0 to 3 as 1, 2, 3
					// and 4, and arysRangeMode needs eight entries.
					arysRangeMode[i] = (UInt16)(valtmp);
					//下位ユーザレンジ
					valtmp = valAll & dummy;
					arysRangeMode[i+4] = (UInt16)(valtmp);
					val = val >> 4;
					valAll = valAll >> 4;
				}
			}
			

			return true;
		}

		//===========================================================================================================
		#region [非公開メソッド]
		///<summary>
		///チャンネル有効データコードの保持（出力許可）
		///</summary>
		///<remarks></remarks>
		private bool SetConvPermit(uint offsetCh, uint gainCh)
		{
			bool bRet = false;
			String addr ="";
			if (!m_qCompatibleMode)
			{
				for (int i = 0; i < dINTELLIOFFSETGAIN_CH8; i++)
				{
					// The normal layout writes 0 to G(500 + 200i) for each of channels 0 to 7 that
					// is in either mask, and 1 for the rest. Masks 0x1 and 0x4 write 0 to G500 and
					// G900.
					addr = GetDeviceAddr(OFFSETGAIN_DEVICE_TYPE.OFFSETGAIN_DEVICE_U, 500 + (i * 200));

					byte val = 1;

					//チャンネル指定あり
					if (((int)offsetCh & (1 << i)) > 0 || ((int)gainCh & (1 << i)) > 0)
					{
						val = 0;
					}
					//チャンネル禁止設定
					bRet = Write(OFFSETGAIN_DEVICE_RW_DATATYPE.OFFSETGAIN_DEVICE_RW_WORD, addr, val);						//Device_Wに設定;

					if (!bRet)
					{
						return bRet;
					}
				}
			}
			else
			{
				addr = GetDeviceAddr(OFFSETGAIN_DEVICE_TYPE.OFFSETGAIN_DEVICE_U, 0);
				// Q-compatible mode writes the complement of the low byte of the offset mask, or
				// of the gain mask when the offset mask is 0; offset mask 0x05 gives 0xFA.
				UInt32 ConvCh = (UInt32)(byte)~(offsetCh == 0 ? gainCh : offsetCh);

				bRet = Write(OFFSETGAIN_DEVICE_RW_DATATYPE.OFFSETGAIN_DEVICE_RW_WORD, addr, ConvCh);						//Device_Wに設定;
				if (!bRet)
				{
					return bRet;
				}
			}

			UInt32 tempVal = 0;												//機能チャンネル設定許可 Processing Permit Required;

			//機能チャンネル設定許可 Processing Permit Required;
			addr = GetDeviceAddr(OFFSETGAIN_DEVICE_TYPE.OFFSETGAIN_DEVICE_Y, 9);
			// Uses the same Y9 request and X9 completion handshake as ShiftMode: Y9 is forced off
			// if it is on, turned on, X9 is awaited off for up to five seconds, and Y9 is turned
			// off.
			bRet = Read(OFFSETGAIN_DEVICE_RW_DATATYPE.OFFSETGAIN_DEVICE_RW_BIT, addr, ref tempVal);
			if (!bRet)
			{
				return bRet;
			}
            if (0 != tempVal)
            {
                bRet = Write(OFFSETGAIN_DEVICE_RW_DATATYPE.OFFSETGAIN_DEVICE_RW_BIT, addr, (UInt32)OFFSETGAIN_TOGGLE_VALUE.OFFSETGAIN_VALUE_OFF);
                if (!bRet)
                {
                    return bRet;
                }
            }

			bRet = Write(OFFSETGAIN_DEVICE_RW_DATATYPE.OFFSETGAIN_DEVICE_RW_BIT, addr, (UInt32)OFFSETGAIN_TOGGLE_VALUE.OFFSETGAIN_VALUE_ON);
            if (!bRet)
            {
                return bRet;
            }


			//Device ON Msg Send To Modual
			addr = GetDeviceAddr(OFFSETGAIN_DEVICE_TYPE.OFFSETGAIN_DEVICE_X, 9);

			//Processing Completion待ち;
			OFFSETGAIN_RESULT retVal = Watch(addr, (int)OFFSETGAIN_TOGGLE_VALUE.OFFSETGAIN_VALUE_OFF, OFFSETGAIN_WRITE_TIMEOUT_DEFAULT, OFFSETGAIN_WATCH_RETRYSPAN_DEFAULT);
			if (OFFSETGAIN_RESULT.OFFSETGAIN_RESULT_FAILURE == retVal)
			{
				return bRet;
			}

			addr = GetDeviceAddr(OFFSETGAIN_DEVICE_TYPE.OFFSETGAIN_DEVICE_Y, 9);
			//処理完了 Processing Permit Required OFF;
			bRet = Write(OFFSETGAIN_DEVICE_RW_DATATYPE.OFFSETGAIN_DEVICE_RW_BIT, addr, (UInt32)OFFSETGAIN_TOGGLE_VALUE.OFFSETGAIN_VALUE_OFF);
			if (!bRet)
			{
				return bRet;
			}

			return true;
		}

        ///<summary>
        ///機能設定オフセットゲインモニタ情報取得
        ///</summary>
        ///<param name="operationMode">オフセットゲインモニタ情報</param>
        ///<return>OFFSETGAIN_RESULT</return>
        ///
        public OFFSETGAIN_RESULT GetOperationModeMonitor(ref OFFSETGAIN_OPERATION_MODE operationMode)
        {
            OFFSETGAIN_RESULT retVal = OFFSETGAIN_RESULT.OFFSETGAIN_RESULT_FAILURE;
            String           addr = "";
			uint             tmpVal   = 0;

			// operationMode is set to UNKNOWN first, so a failed read returns FAILURE with that
			// value.
			operationMode = OFFSETGAIN_OPERATION_MODE.OFFSETGAIN_OPERATION_MODE_UNKNOWN;

			addr = GetDeviceAddr(OFFSETGAIN_DEVICE_TYPE.OFFSETGAIN_DEVICE_U, (0x3c));
			if (Read(OFFSETGAIN_DEVICE_RW_DATATYPE.OFFSETGAIN_DEVICE_RW_WORD, addr, ref tmpVal))
			{
				// G60 is read and cast straight to the enum, with no range check.
				operationMode = (OFFSETGAIN_OPERATION_MODE)tmpVal;
				retVal = OFFSETGAIN_RESULT.OFFSETGAIN_RESULT_SUCCESS;
			}
            return retVal;
        }
		#endregion
	    //===========================================================================================================
    }
}
