/*
 * Drives a module's offset/gain adjustment through a lazily created operation controller. The
 * offset/gain steps build text device addresses (X and Y bits offset from the unit's start I/O,
 * and U\G buffer words), read or write them one at a time, and poll with Watch for the unit's
 * answer. Handshakes follow one pattern: turn the Y request off if it is on, set it, watch the
 * matching X bit, then clear Y. Open must succeed before ShiftMode, RegisterOffsetGain,
 * ChangeChannelRequest and ConfilmOffsetGain, because their CheckSysMonData closes the read
 * session, checks the slot's start I/O and unit code, and then reopens the session.
 * m_qCompatibleMode, set by SetQCompatibleMode, chooses between the R and the Q-compatible buffer
 * layouts.
 */
using System;
using System.Collections;
using System.Windows.Forms;
using Mileria.GXW3.Resource.StringTable.Managed;
using Mileria.GXW3.Resource.Common;
using Mileria.GXW3.Dialog.UnitTool.UnitToolOperation.Managed.UnitToolGroup.UnitToolCommonOperationController;


namespace Mileria.GXW3.Dialog.UnitTool.UnitToolOperation.Managed.UnitToolGroup.OffsetGainDGTypeR
{
    /// <summary>
    /// State lives in m_dzClient (created by GetCabClient, released by DisposeDzClient), m_open and
    /// m_qCompatibleMode. Device addresses always come from the start I/O and slot that the
    /// controller reports, so a handler instance serves the unit that the controller is bound to.
    /// </summary>
    public class OffsetGainCabHandler
    {
        /// <summary>
        /// True from a successful DeviceReadOpen in Open until the next Close or DisposeDzClient.
        /// While it is false, Close does nothing and returns false, and that makes CheckSysMonData
        /// fail.
        /// </summary>
        private bool m_open;
        /// <summary>
        /// Set while ShowErrorMessage has its box up, so a further ShowErrorMessage or
        /// ShowNaviErrorMessage call in that time shows nothing.
        /// </summary>
        private bool m_lock;
        /// <summary>
        /// Null until GetCabClient succeeds, and null again after DisposeDzClient. Read, Write and
        /// GetDeviceAddr return false or an empty address while it is null.
        /// </summary>
        private IUnitToolCommonOperationController m_dzClient;
        /// <summary>
        /// False, the default, selects the R buffer layout with per-channel words. True selects the
        /// Q-compatible layout with packed words.
        /// </summary>
        private bool m_qCompatibleMode;
        private object m_lockErrorMessage = new object();
        /// <summary>
        /// Four entries, one per OFFSETGAIN_UNIT_HW_ITEM below OFFSETGAIN_UNIT_HW_ITEM_MAX. Their
        /// value arrays stay null until GetUnitHWInfo calls initialize.
        /// </summary>
        private ST_OFFSETGAIN_UNIT_HW_INFO[] m_unitHWInfo = new ST_OFFSETGAIN_UNIT_HW_INFO[4];

        /// <summary>
        /// Used only for the error flag check in GetErrorCode and ClearError. With the 500 ms retry
        /// span, Watch makes one read and one sleep, so the flag has to be on already.
        /// </summary>
        private readonly int OFFSETGAIN_READ_TIMEOUT_DEFAULT = 500;
        /// <summary>
        /// Handshake wait. With the 500 ms span, Watch reads up to 10 times, which is about 5 s.
        /// </summary>
        private readonly int OFFSETGAIN_WRITE_TIMEOUT_DEFAULT = 5000;
		/// <summary>
		/// Longer wait used by the channel setting and confirm handshakes: up to 16 reads at 500
		/// ms.
		/// </summary>
		private readonly int OFFSETGAIN_WRITE_TIMEOUT_OFFSETGAIN_ADDA = 8000;
        /// <summary>
        /// Sleep between reads. It also steps Watch's loop counter, so it must be above zero or the
        /// loop never ends.
        /// </summary>
        private const int OFFSETGAIN_WATCH_RETRYSPAN_DEFAULT = 500;

        private const int SET_ERROR = 1;
        /// <summary>
        /// Channels covered by the R layout's offset/gain words and range select words: ch 0 to 5.
        /// Bits 6 and up of the channel masks are not looked at there.
        /// </summary>
        private const int INTELLIOFFSETGAIN_MAX_CH = 6;
        private const int DLG_OK = 1;
        /// <summary>
        /// Caps CheckSysMonData's scan at 65 two-byte entries (130 bytes), whatever size the
        /// monitor reports.
        /// </summary>
        private const int SYSMON_MAXSLOT = 65;
        /// <summary>
        /// Channels covered by the R layout's range mode and conversion permit words, which lie 200
        /// words apart.
        /// </summary>
        private const int INTELLIOFFSETGAIN_CH8 = 8;

		/// <summary>
		/// 
		/// 機能　　 ： エラーメッセージ表示を行う
		/// 引数　　 ： StringID   : エラーメッセージ
		/// 戻り値　 ： void
		/// 機能説明 ： エラーメッセージ表示を行う
		/// </summary>
		/// <param name="id"></param>
        public void ShowErrorMessage(GXW3StringID id)
        {
            // The flag is tested before the lock is taken. A call on the same thread while the
            // modal box runs its message loop therefore returns at once instead of stacking a
            // second box; the lock alone would not stop that, since it is reentrant.
            if (false == m_lock)
            {
                lock (m_lockErrorMessage)
                {
                    m_lock = true;
                    // The string table is built for each call, and the caption of the box is the
                    // common application name string.
                    StringTable strTable = StringTable.CreateStringTable(this);
                    MessageBox.Show(strTable.GetString(id), strTable.GetString((GXW3StringID)StringID.IDS_COMMON_APPNAME), MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    m_lock = false;
                }
            }
        }

		/// <summary>
		/// 
		/// 機能　　 ： Navi側発生のエラーメッセージの表示要求関数
		/// 引数　　 ： NONE
		/// 戻り値　 ： void
		/// 機能説明 ： Navi側発生のエラーメッセージの表示要求関数
		/// </summary>
        public void ShowNaviErrorMessage()
        {
            // Skipped while one of this handler's own boxes is up. The controller shows the
            // message for its own last failed call, so this is called right after a controller
            // call returns false.
            if (null != m_dzClient && false == m_lock)
            {
                lock (m_lockErrorMessage)
                {
                    m_dzClient.ShowNaviErrorMessage();
                    m_lock = false;
                }
            }
        }

		/// <summary>
		/// 
		/// 機能 : データ送受信用クラス作成
		/// 引数 : NONE
		/// 戻り値 : void
		/// 機能説明 : 
		/// </summary>
        private void GetCabClient()
        {
            // Creates the controller only once, and later calls return at once while it exists.
            // After a failure or DisposeDzClient the field is null, and the next call starts again
            // from scratch.
            if (null == m_dzClient)
            {
                // DZ内部クラスをインスタンス化/初期化/共通情報設定
                m_dzClient = new UnitToolCommonOperationControllerProxy();
                if (null == m_dzClient)
                {
                    ShowErrorMessage((GXW3StringID)StringID.IDS_ERR_WRITE_INVALID);
                    return;
                }

                // Initialize must succeed before SetInitialParameter. On failure the half-made
                // controller is disposed, so m_dzClient is null again and callers see no
                // controller.
                if (false == m_dzClient.Initialize())
                {
                    ShowErrorMessage((GXW3StringID)StringID.IDS_ERR_WRITE_INVALID);
                    DisposeDzClient();
                    return;
                }

                Int32 nRet = 0;
                // Both results count: the call must return true and also report nRet 0. Either
                // failure shows the same write-invalid message and drops the controller.
                if (m_dzClient.SetInitialParameter(ref nRet) == true)
                {
                    if (nRet != 0)
                    {
                        ShowErrorMessage((GXW3StringID)StringID.IDS_ERR_WRITE_INVALID);
                        DisposeDzClient();
                        return;
                    }
                }
                else
                {
                    ShowErrorMessage((GXW3StringID)StringID.IDS_ERR_WRITE_INVALID);
                    DisposeDzClient();
                    return;
                }
            }
        }


		/// <summary>
		/// 
		/// 機能 : データ送受信用クラスを削除 
		/// 引数 : NONE
		/// 戻り値 : void
		/// 機能説明 : 
		/// </summary>
		public void DisposeDzClient()
        {
            if (null != m_dzClient)
            {
                // An open read session is closed before disposal. m_open is cleared whatever
                // DeviceReadClose reports, so a later Open starts clean.
                if (true == m_open)
                {
                    Int32 nRet = 0;
                    m_dzClient.DeviceReadClose(ref nRet);
                    m_open = false;
                }
                ((UnitToolCommonOperationControllerProxy)m_dzClient).Dispose();
                m_dzClient = null;
            }
        }


		/// <summary>
		/// 
		/// 機能 : デバイスアドレスを取得
		/// 引数 : OFFSETGAIN_DEVICE_TYPE devType : デバイスタイプ
		/// 引数 : Int32                  relAddr : 相対アドレス
		/// 戻り値 : String               Device Address
		/// 機能説明 : 
		/// </summary>
        public String GetDeviceAddr(OFFSETGAIN_DEVICE_TYPE devType, Int32 relAddr)
        {
            // Stays empty when there is no controller or the type is UNKNOWN. Callers pass the
            // result on without checking it.
            String strDev = "";
            if (null != m_dzClient)
            {
                switch (devType)
                {
                    case OFFSETGAIN_DEVICE_TYPE.OFFSETGAIN_DEVICE_X:
                        {
                            // X+n and Y+n in these comments mean bit n past the start I/O, written
                            // in hex. For example, start I/O 0x20 and X_READMODE 10 give "X2A".
                            strDev = string.Format("X{0:X}", relAddr + (Int32)(m_dzClient.GetStartIO()));
                            break;
                        }
                    case OFFSETGAIN_DEVICE_TYPE.OFFSETGAIN_DEVICE_Y:
                        {
                            strDev = string.Format("Y{0:X}", relAddr + (Int32)(m_dzClient.GetStartIO()));
                            break;
                        }
                    case OFFSETGAIN_DEVICE_TYPE.OFFSETGAIN_DEVICE_U:
                        {
                            // Buffer words use the start I/O divided by 16 as the unit number in
                            // hex, and the word number in decimal. For example, start I/O 0x20 and
                            // word 0x128 give "U2\G296".
                            strDev = string.Format("U{0:X}\\G{1:d}", m_dzClient.GetStartIO() / 16, relAddr);
                            break;

                        }
                    default:
                        {
                            break;
                        }
                }
            }
            return strDev;
        }


		/// <summary>
		/// 
		/// 機能 : デバイスから値を読み込む
		/// 引数 : OFFSETGAIN_DEVICE_RW_DATATYPE datatype : タイプ
		/// 引数 : String                        addr     : アドレス
		/// 引数 : ref UInt32                    value    : 値
		/// 戻り値 : Boolean                     OK : TRUE / NG : FALSE
		/// 機能説明 : 
		/// </summary>
        private Boolean Read(OFFSETGAIN_DEVICE_RW_DATATYPE datatype, String addr, ref UInt32 value)
        {
            // The controller call takes parallel slots per data type. Only the slot indexed by
            // datatype (0 for bit, 1 for word) is flagged and addressed, so exactly one device is
            // read. value is left as it was when the call fails or there is no controller.
            Boolean bRet = false;

            // Three slots exist, but only indexes 0 and 1 are passed on. The
            // OFFSETGAIN_DEVICE_RW_DATATYPE values must stay 0 and 1 to index them.
            UInt64[] ulDeviceType = { 0, 0, 0 };
            String[] strAddress = { "", "", "" };
            UInt16[] usReadBuffer = { 0 };
            UInt16[] usWordReadBuffer = { 0 };
            UInt64[] ulReadBuffer = { 0 };
            UInt64[] ulWordReadBuffer = { 0 };

            Int32 nRet = 0;


            if (null != m_dzClient)
            {
                ulDeviceType[(Int32)datatype] = 1;
                strAddress[(Int32)datatype] = addr;

                // Arguments for address types 2 and 3 stay zero or empty. Of the four result
                // buffers, only the first slot of the bit buffer or the word buffer is copied
                // back.
                bRet = m_dzClient.DeviceReadRun(ulDeviceType[0], ulDeviceType[1],
                    0, 0, //アドレスタイプ2,3用
                    strAddress[0], strAddress[1], //アドレスタイプ0,1用
                    "", "", //アドレスタイプ2,3用
                    ref usReadBuffer,
                    ref usWordReadBuffer,
                    ref ulReadBuffer,
                    ref ulWordReadBuffer,
                    0, ref nRet);
                if (false == bRet)
                {//Navi管理の通信IF呼出し失敗
                    // The failure message is shown here, so callers of Read only return their own
                    // failure code and never show a second message.
                    ShowNaviErrorMessage();
                }
                else
                {
                    switch (datatype)
                    {
                        case OFFSETGAIN_DEVICE_RW_DATATYPE.OFFSETGAIN_DEVICE_RW_BIT:
                            {
                                // A bit read comes back as 0 or 1 in the first slot of the bit
                                // buffer.
                                value = usReadBuffer[0];
                                break;
                            }
                        case OFFSETGAIN_DEVICE_RW_DATATYPE.OFFSETGAIN_DEVICE_RW_WORD:
                            {
                                value = (UInt32)usWordReadBuffer[0];
                                break;
                            }
                    }
                }
            }
            return bRet;
        }

		/// <summary>
		/// 
		/// 機能 : デバイスに値を書き込む
		/// 引数 : OFFSETGAIN_DEVICE_RW_DATATYPE datatype : タイプ
		/// 引数 : String                        addr     : アドレス
		/// 引数 : UInt32                        value    : 値
		/// 戻り値 : Boolean                     OK : TRUE / NG : FALSE 
		/// 機能説明 : 
		/// </summary>
        private Boolean Write(OFFSETGAIN_DEVICE_RW_DATATYPE datatype, String addr, UInt32 value)
        {
            // Mirror of Read: one slot per type is flagged, and the value is narrowed to 16 bits.
            // Only the low 16 bits of value reach the device, so 0x12345 is written as 0x2345.
            Boolean bRet = false;

            UInt64[] ulDeviceType = { 0, 0, 0 };
            String[] strAddress = { "", "", "" };
            UInt16[] usWriteBuffer = { 0 };
            UInt16[] usWordWriteBuffer = { 0 };
            UInt64[] ulWriteBuffer = { 0 };
            UInt64[] ulWordWriteBuffer = { 0 };
            Int32 nRet = 0;

            if (null != m_dzClient)
            {
                ulDeviceType[(Int32)datatype] = 1;
                strAddress[(Int32)datatype] = addr;

                switch (datatype)
                {
                    case OFFSETGAIN_DEVICE_RW_DATATYPE.OFFSETGAIN_DEVICE_RW_BIT:
                        {
                            usWriteBuffer[0] = (UInt16)value;
                            break;
                        }
                    case OFFSETGAIN_DEVICE_RW_DATATYPE.OFFSETGAIN_DEVICE_RW_WORD:
                        {
                            usWordWriteBuffer[0] = (UInt16)value;
                            break;
                        }

                }
                bRet = m_dzClient.DeviceWriteRun(ulDeviceType[0], ulDeviceType[1],
                    0, 0, //アドレスタイプ2,3用
                    strAddress[0], strAddress[1], //アドレスタイプ0,1用
                    "", "", //アドレスタイプ2,3用
                    usWriteBuffer,
                    usWordWriteBuffer,
                    ulWriteBuffer,
                    ulWordWriteBuffer,
                    ref nRet);

                if (false == bRet)
                {//Navi管理の通信IF呼出し失敗
                    ShowNaviErrorMessage();
                }
            }
            return bRet;
        }

		/// <summary>
		/// 
		/// 機能 : 値の監視
		/// 引数 : TString                       addr : アドレス
		/// 引数 : Int32                   requestValue : 監視対象の値
		/// 引数 : Int32                        timeout : タイムアウト値
		/// 引数 : Int32                       retrySpan : リトライ間隔値(ms)
		/// 引数 : OFFSETGAIN_DEVICE_RW_DATATYPE dataType : タイプ
		/// 戻り値 : OFFSETGAIN_RESULT           OK : TRUE / NG : FALSE 
		/// 機能説明 : 
		/// </summary>
        private OFFSETGAIN_RESULT Watch(String addr, Int32 requestValue, Int32 timeout, Int32 retrySpan = 500, OFFSETGAIN_DEVICE_RW_DATATYPE dataType = OFFSETGAIN_DEVICE_RW_DATATYPE.OFFSETGAIN_DEVICE_RW_BIT)
        {
            // Starts as TIMEOUT. A loop that never matches, or never runs because timeout is zero
            // or less, therefore reports TIMEOUT, in the second case without any read.
            OFFSETGAIN_RESULT retVal = OFFSETGAIN_RESULT.OFFSETGAIN_RESULT_TIMEOUT;
            UInt32 readResult;
            // count tracks elapsed time in steps of retrySpan, so the number of reads is timeout
            // divided by retrySpan, rounded up. For example, 5000/500 gives 10 reads, 500/500
            // gives one and 501/500 gives two. Time spent inside Read is not counted.
            for (Int32 count = 0; count < timeout; count += retrySpan)
            {
                readResult = 0;
                // A communication failure ends the wait at once with FAILURE. Read has already
                // shown the controller's message.
                if (false == Read(dataType, addr, ref readResult))
                {//Navi管理の通信IF呼出し失敗
                    retVal = OFFSETGAIN_RESULT.OFFSETGAIN_RESULT_FAILURE;
                    break;
                }
                // Compared against the whole bit or word value, so a word watch for 1 does not
                // match 3.
                if (requestValue == readResult)
                {
                    retVal = OFFSETGAIN_RESULT.OFFSETGAIN_RESULT_SUCCESS;
                    break;
                }

                // Also sleeps after the last unmatched read, just before the loop exits with
                // TIMEOUT.
                System.Threading.Thread.Sleep(retrySpan);
            }
            return retVal;
        }


		/// <summary>
		/// 
		/// 機能 : OFFSET/GAIN動作モード情報取得
		/// 引数 : OFFSETGAIN_MODE offsetGainMode : OffsetGain動作モード列挙子
		/// 戻り値 : OFFSETGAIN_RESULT           成功:OFFSETGAIN_RESULT_SUCCESS / 失敗:OFFSETGAIN_RESULT_FAILURE 
		/// 機能説明 : OFFSET/GAIN動作モード情報取得
		/// </summary>
        public OFFSETGAIN_RESULT GetMode(ref OFFSETGAIN_MODE offsetGainMode)
        {
            OFFSETGAIN_RESULT retVal = OFFSETGAIN_RESULT.OFFSETGAIN_RESULT_FAILURE;

            String strDevAdd_StandMode = "";
            String strDevAdd_OffsetGainMode = "";
            UInt32 uiReadBuffer_StandMode = 0;
            UInt32 uiReadBuffer_OffsetGainMode = 0;

            //読出し
            strDevAdd_OffsetGainMode = GetDeviceAddr(OFFSETGAIN_DEVICE_TYPE.OFFSETGAIN_DEVICE_X, (Int32)OFFSETGAIN_COMMON_INTERFACE_DEVICE.OFFSETGAIN_COMMON_INTERFACE_DEVICE_X_READMODE);
            // X+10 is read first, then X+0. If either read fails, the method returns FAILURE with
            // offsetGainMode untouched.
            if (true == Read(OFFSETGAIN_DEVICE_RW_DATATYPE.OFFSETGAIN_DEVICE_RW_BIT, strDevAdd_OffsetGainMode, ref uiReadBuffer_OffsetGainMode))
            {

                strDevAdd_StandMode = GetDeviceAddr(OFFSETGAIN_DEVICE_TYPE.OFFSETGAIN_DEVICE_X, (Int32)OFFSETGAIN_COMMON_INTERFACE_DEVICE.OFFSETGAIN_COMMON_INTERFACE_DEVICE_X_RESPONSE);
                if (true == Read(OFFSETGAIN_DEVICE_RW_DATATYPE.OFFSETGAIN_DEVICE_RW_BIT, strDevAdd_StandMode, ref uiReadBuffer_StandMode))
                {
                    //判定させていただきます。
                    if ((uiReadBuffer_OffsetGainMode == 1) && (uiReadBuffer_StandMode == 0))
                    {
                        // Offset/gain mode needs X+10 on and X+0 off, and standard mode needs the
                        // reverse. Both on or both off map to UNKNOWN, and the method still
                        // reports SUCCESS in that case.
                        offsetGainMode = OFFSETGAIN_MODE.OFFSETGAIN_MODE_OFFSETGAIN;
                    }
                    else if ((uiReadBuffer_OffsetGainMode == 0) && (uiReadBuffer_StandMode == 1))
                    {
                        offsetGainMode = OFFSETGAIN_MODE.OFFSETGAIN_MODE_STANDARD;
                    }
                    else
                    {
                        offsetGainMode = OFFSETGAIN_MODE.OFFSETGAIN_MODE_UNKNOWN;
                    }
                    retVal = OFFSETGAIN_RESULT.OFFSETGAIN_RESULT_SUCCESS;
                }
            }

            return retVal;
        }


		/// <summary>
		/// 
		/// 機能 : OFFSET/GAIN動作モード切替
		/// 引数 : OFFSETGAIN_MODE offsetGainMode : OffsetGain動作モード列挙子
		/// 戻り値 : OFFSETGAIN_RESULT           成功:OFFSETGAIN_RESULT_SUCCESS / 失敗:OFFSETGAIN_RESULT_FAILURE 
		/// 機能説明 : OFFSET/GAIN動作モード切替
		/// </summary>
        public OFFSETGAIN_RESULT ShiftMode(OFFSETGAIN_MODE offsetGainMode)
        {
            // First checks that the slot still holds this unit, which also closes and reopens the
            // read session. A mismatch returns FAILURE before anything is written.
            OFFSETGAIN_RESULT retVal = OFFSETGAIN_RESULT.OFFSETGAIN_RESULT_FAILURE;
            String strDevAdd = "";
            if (false == CheckSysMonData())
            {
                return retVal;
            }

            UInt32 uiWriteBuffer_StandMode = 0;
            UInt32 uiWriteBuffer_OffsetGainMode = 0;
            //制御データ１等の変更
            if (OFFSETGAIN_MODE.OFFSETGAIN_MODE_OFFSETGAIN == offsetGainMode)
            {
                // Offset/gain mode puts 0x4144 in control word 1 and 0x5260 in control word 2, and
                // standard mode swaps the pair. Any other mode returns FAILURE with nothing
                // written.
                uiWriteBuffer_StandMode = 0x4144;
                uiWriteBuffer_OffsetGainMode = 0x5260;
            }
            else if (OFFSETGAIN_MODE.OFFSETGAIN_MODE_STANDARD == offsetGainMode)
            {
                uiWriteBuffer_StandMode = 0x5260;
                uiWriteBuffer_OffsetGainMode = 0x4144;
            }
            else
            {
                return retVal;
            }

            // The control words sit at 0x128/0x129 in the R layout and at 0x9E/0x9F in the
            // Q-compatible layout. Word 1 is written before word 2, and a failed write stops the
            // sequence.
            if (false == m_qCompatibleMode)
            {
                strDevAdd = GetDeviceAddr(OFFSETGAIN_DEVICE_TYPE.OFFSETGAIN_DEVICE_U, (Int32)OFFSETGAIN_BUFFER_DEVICE.OFFSETGAIN_DEVICE_U_DA_CNTLDATA1);
            }
            else
            {
                strDevAdd = GetDeviceAddr(OFFSETGAIN_DEVICE_TYPE.OFFSETGAIN_DEVICE_U, (Int32)OFFSETGAIN_BUFFER_DEVICE_Q.OFFSETGAIN_DEVICE_U_DA_CNTLDATA1);
            }

            if (true == Write(OFFSETGAIN_DEVICE_RW_DATATYPE.OFFSETGAIN_DEVICE_RW_WORD, strDevAdd, uiWriteBuffer_StandMode))
            {
                if (false == m_qCompatibleMode)
                {
                    strDevAdd = GetDeviceAddr(OFFSETGAIN_DEVICE_TYPE.OFFSETGAIN_DEVICE_U, (Int32)OFFSETGAIN_BUFFER_DEVICE.OFFSETGAIN_DEVICE_U_DA_CNTLDATA2);
                }
                else
                {
                    strDevAdd = GetDeviceAddr(OFFSETGAIN_DEVICE_TYPE.OFFSETGAIN_DEVICE_U, (Int32)OFFSETGAIN_BUFFER_DEVICE_Q.OFFSETGAIN_DEVICE_U_DA_CNTLDATA2);
                }

                if (true == Write(OFFSETGAIN_DEVICE_RW_DATATYPE.OFFSETGAIN_DEVICE_RW_WORD, strDevAdd, uiWriteBuffer_OffsetGainMode))
                {
                    UInt32 uiReadBuffer = 0;
                    strDevAdd = GetDeviceAddr(OFFSETGAIN_DEVICE_TYPE.OFFSETGAIN_DEVICE_Y, (Int32)OFFSETGAIN_COMMON_INTERFACE_DEVICE.OFFSETGAIN_COMMON_INTERFACE_DEVICE_Y_REQUEST);
                    // The request bit Y+9 is read first. If it is still on from an earlier step it
                    // is turned off, so the unit sees an off-to-on change when the bit is set
                    // next.
                    if (true == Read(OFFSETGAIN_DEVICE_RW_DATATYPE.OFFSETGAIN_DEVICE_RW_BIT, strDevAdd, ref uiReadBuffer))
                    {
                        if ((0 == uiReadBuffer) || (true == Write(OFFSETGAIN_DEVICE_RW_DATATYPE.OFFSETGAIN_DEVICE_RW_BIT, strDevAdd, 0)))
                        {
                            if (true == Write(OFFSETGAIN_DEVICE_RW_DATATYPE.OFFSETGAIN_DEVICE_RW_BIT, strDevAdd, 1))
                            {

                                strDevAdd = GetDeviceAddr(OFFSETGAIN_DEVICE_TYPE.OFFSETGAIN_DEVICE_X, (Int32)OFFSETGAIN_COMMON_INTERFACE_DEVICE.OFFSETGAIN_COMMON_INTERFACE_DEVICE_X_REQUEST);
                                // Success here means X+9 reads 0 within about 5 s. In the shown
                                // enum, X_REQUEST and Y_REQUEST share offset 9.
                                OFFSETGAIN_RESULT retWatch = Watch(strDevAdd, 0,
                                    OFFSETGAIN_WRITE_TIMEOUT_DEFAULT, OFFSETGAIN_WATCH_RETRYSPAN_DEFAULT, OFFSETGAIN_DEVICE_RW_DATATYPE.OFFSETGAIN_DEVICE_RW_BIT); // コールバック仕様書要求デバイス0←1をWatch

                                // TIMEOUT still goes on to clear Y+9. The watch result is returned
                                // only if that clearing write works; otherwise the method returns
                                // FAILURE.
                                if (OFFSETGAIN_RESULT.OFFSETGAIN_RESULT_FAILURE != retWatch)
                                {
                                    strDevAdd = GetDeviceAddr(OFFSETGAIN_DEVICE_TYPE.OFFSETGAIN_DEVICE_Y, (Int32)OFFSETGAIN_COMMON_INTERFACE_DEVICE.OFFSETGAIN_COMMON_INTERFACE_DEVICE_Y_REQUEST);
                                    if (true == Write(OFFSETGAIN_DEVICE_RW_DATATYPE.OFFSETGAIN_DEVICE_RW_BIT, strDevAdd, 0))
                                    {
                                        retVal = retWatch;
                                    }
                                }
                            }
                        }
                    }
                }
            }

            return retVal;
        }


		/// <summary>
		/// 
		/// 機能 : OFFSET/GAIN設定エラーコードの取得
		/// 引数 : ref UInt16 errorCode : エラーコード
		/// 戻り値 : OFFSETGAIN_RESULT         成功:OFFSETGAIN_RESULT_SUCCESS / 失敗:OFFSETGAIN_RESULT_FAILURE 
		/// 機能説明 : OFFSET/GAIN設定エラーコードの取得
		/// </summary>
        public OFFSETGAIN_RESULT GetErrorCode(ref UInt16 errorCode)
        {
            // errorCode is zeroed first, so the caller sees 0 whenever no error flag is found or
            // the code cannot be read.
            OFFSETGAIN_RESULT retVal = OFFSETGAIN_RESULT.OFFSETGAIN_RESULT_FAILURE;

            //エラー発生確認
            errorCode = 0;
            String strSendDev = "";
            strSendDev = GetDeviceAddr(OFFSETGAIN_DEVICE_TYPE.OFFSETGAIN_DEVICE_X, (Int32)OFFSETGAIN_COMMON_INTERFACE_DEVICE.OFFSETGAIN_COMMON_INTERFACE_DEVICE_X_RESULT_ERROR_OCCURRED);
            // With the 500 ms read timeout this is one read of X+15. TIMEOUT here means the error
            // flag is off, which counts as SUCCESS with code 0.
            OFFSETGAIN_RESULT result = Watch(strSendDev, (Int32)OFFSETGAIN_TOGGLE_VALUE.OFFSETGAIN_VALUE_ON,
                OFFSETGAIN_READ_TIMEOUT_DEFAULT, OFFSETGAIN_WATCH_RETRYSPAN_DEFAULT, OFFSETGAIN_DEVICE_RW_DATATYPE.OFFSETGAIN_DEVICE_RW_BIT); // 読み込み前、エラー状態確認をWatch

            if (OFFSETGAIN_RESULT.OFFSETGAIN_RESULT_FAILURE != result)
            {
                if (OFFSETGAIN_RESULT.OFFSETGAIN_RESULT_TIMEOUT == result)
                {//タイムアウト
                    retVal = OFFSETGAIN_RESULT.OFFSETGAIN_RESULT_SUCCESS;
                }
                else
                {//エラー発生中

                    UInt32 uiReadBuffer = 0;
                    //エラー内容読み込み
                    if (false == m_qCompatibleMode)
                    {
                        // The error code word is word 0 in the R layout and word 0x13 in the
                        // Q-compatible layout. A failed word read leaves the result at FAILURE.
                        strSendDev = GetDeviceAddr(OFFSETGAIN_DEVICE_TYPE.OFFSETGAIN_DEVICE_U, (Int32)OFFSETGAIN_BUFFER_DEVICE.OFFSETGAIN_DEVICE_U_DA_ERRORCODE);
                    }
                    else
                    {
                        strSendDev = GetDeviceAddr(OFFSETGAIN_DEVICE_TYPE.OFFSETGAIN_DEVICE_U, (Int32)OFFSETGAIN_BUFFER_DEVICE_Q.OFFSETGAIN_DEVICE_U_DA_ERRORCODE);
                    }
                    if (true == Read(OFFSETGAIN_DEVICE_RW_DATATYPE.OFFSETGAIN_DEVICE_RW_WORD, strSendDev, ref uiReadBuffer))
                    {//エラー読み込み
                        errorCode = (UInt16)uiReadBuffer;
                        retVal = OFFSETGAIN_RESULT.OFFSETGAIN_RESULT_SUCCESS;
                    }

                }

            }

            return retVal;
        }


		/// <summary>
		/// 
		/// 機能 : OFFSET/GAIN設定エラー解除
		/// 引数 : NONE
		/// 戻り値 : OFFSETGAIN_RESULT         成功:OFFSETGAIN_RESULT_SUCCESS / 失敗:OFFSETGAIN_RESULT_FAILURE 
		/// 機能説明 : OFFSET/GAIN設定エラー解除
		/// </summary>
        public OFFSETGAIN_RESULT ClearError()
        {
            // Makes the same single read of X+15 as GetErrorCode. If the error flag is already
            // off, the result is SUCCESS with nothing written.
            OFFSETGAIN_RESULT retVal = OFFSETGAIN_RESULT.OFFSETGAIN_RESULT_FAILURE;

            //エラー発生確認
            String strSendDev = "";
            strSendDev = GetDeviceAddr(OFFSETGAIN_DEVICE_TYPE.OFFSETGAIN_DEVICE_X, (Int32)OFFSETGAIN_COMMON_INTERFACE_DEVICE.OFFSETGAIN_COMMON_INTERFACE_DEVICE_X_RESULT_ERROR_OCCURRED);
            OFFSETGAIN_RESULT result = Watch(strSendDev, (Int32)OFFSETGAIN_TOGGLE_VALUE.OFFSETGAIN_VALUE_ON,
                OFFSETGAIN_READ_TIMEOUT_DEFAULT, OFFSETGAIN_WATCH_RETRYSPAN_DEFAULT, OFFSETGAIN_DEVICE_RW_DATATYPE.OFFSETGAIN_DEVICE_RW_BIT); // 読み込み前、エラー状態確認をWatch

            if (OFFSETGAIN_RESULT.OFFSETGAIN_RESULT_FAILURE != result)
            {
                if (OFFSETGAIN_RESULT.OFFSETGAIN_RESULT_TIMEOUT == result)
                {//タイムアウト

                    retVal = OFFSETGAIN_RESULT.OFFSETGAIN_RESULT_SUCCESS;
                }
                else
                {//エラー発生中
                    //エラー解除
                    strSendDev = GetDeviceAddr(OFFSETGAIN_DEVICE_TYPE.OFFSETGAIN_DEVICE_Y, (Int32)OFFSETGAIN_COMMON_INTERFACE_DEVICE.OFFSETGAIN_COMMON_INTERFACE_DEVICE_Y_ERROR_CLEAR);
                    // Sets Y+15, waits up to about 5 s for X+15 to drop, then clears Y+15 even on
                    // timeout. The watch result is returned only if the clearing write succeeds.
                    if (true == Write(OFFSETGAIN_DEVICE_RW_DATATYPE.OFFSETGAIN_DEVICE_RW_BIT, strSendDev, 1))
                    {
                        strSendDev = GetDeviceAddr(OFFSETGAIN_DEVICE_TYPE.OFFSETGAIN_DEVICE_X, (Int32)OFFSETGAIN_COMMON_INTERFACE_DEVICE.OFFSETGAIN_COMMON_INTERFACE_DEVICE_X_RESULT_ERROR_OCCURRED);
                        OFFSETGAIN_RESULT retWatch = Watch(strSendDev, (Int32)OFFSETGAIN_TOGGLE_VALUE.OFFSETGAIN_VALUE_OFF,
                            OFFSETGAIN_WRITE_TIMEOUT_DEFAULT, OFFSETGAIN_WATCH_RETRYSPAN_DEFAULT, OFFSETGAIN_DEVICE_RW_DATATYPE.OFFSETGAIN_DEVICE_RW_BIT);
                        if (OFFSETGAIN_RESULT.OFFSETGAIN_RESULT_FAILURE != retWatch)
                        {
                            strSendDev = GetDeviceAddr(OFFSETGAIN_DEVICE_TYPE.OFFSETGAIN_DEVICE_Y, (Int32)OFFSETGAIN_COMMON_INTERFACE_DEVICE.OFFSETGAIN_COMMON_INTERFACE_DEVICE_Y_ERROR_CLEAR);
                            if (true == Write(OFFSETGAIN_DEVICE_RW_DATATYPE.OFFSETGAIN_DEVICE_RW_BIT, strSendDev, 0))
                            {
                                retVal = retWatch;
                            }

                        }
                    }
                }
            }

            return retVal;

        }


		/// <summary>
		/// 
		/// 機能 : OFFSET/GAIN設定の登録
		/// 引数 : NONE
		/// 戻り値 : OFFSETGAIN_RESULT   成功:OFFSETGAIN_RESULT_SUCCESS / 失敗:OFFSETGAIN_RESULT_FAILURE 
		/// 機能説明 : OFFSET/GAIN設定の登録
		/// </summary>
        public OFFSETGAIN_RESULT RegisterOffsetGain()
        {
            OFFSETGAIN_RESULT retVal = OFFSETGAIN_RESULT.OFFSETGAIN_RESULT_FAILURE;

            // Requires the same slot check as the other writing steps, and fails before the
            // request bit is set.
            if (false == CheckSysMonData())
            {
                return retVal;
            }

            //登録開始要求
            String strSendDev = "";
            strSendDev = GetDeviceAddr(OFFSETGAIN_DEVICE_TYPE.OFFSETGAIN_DEVICE_Y, (Int32)OFFSETGAIN_COMMON_INTERFACE_DEVICE.OFFSETGAIN_COMMON_INTERFACE_DEVICE_Y_REGIST_START_REQUEST);
            if (true == Write(OFFSETGAIN_DEVICE_RW_DATATYPE.OFFSETGAIN_DEVICE_RW_BIT, strSendDev, 1))
            {
                strSendDev = GetDeviceAddr(OFFSETGAIN_DEVICE_TYPE.OFFSETGAIN_DEVICE_X, (Int32)OFFSETGAIN_COMMON_INTERFACE_DEVICE.OFFSETGAIN_COMMON_INTERFACE_DEVICE_X_REGIST_START_REQUEST);
                // X+10 must drop to 0 first. In the shown enum, X_REGIST_START_REQUEST,
                // X_REGIST_RESULT and X_READMODE all sit at offset 10, so both watches here read
                // the same bit: first for off, then for on.
                OFFSETGAIN_RESULT retWatch = Watch(strSendDev, (Int32)OFFSETGAIN_TOGGLE_VALUE.OFFSETGAIN_VALUE_OFF,
                    OFFSETGAIN_WRITE_TIMEOUT_DEFAULT, OFFSETGAIN_WATCH_RETRYSPAN_DEFAULT, OFFSETGAIN_DEVICE_RW_DATATYPE.OFFSETGAIN_DEVICE_RW_BIT); // 通信開始要求 0に追従確認をWatch
                if (OFFSETGAIN_RESULT.OFFSETGAIN_RESULT_FAILURE != retWatch)
                {
                    strSendDev = GetDeviceAddr(OFFSETGAIN_DEVICE_TYPE.OFFSETGAIN_DEVICE_Y, (Int32)OFFSETGAIN_COMMON_INTERFACE_DEVICE.OFFSETGAIN_COMMON_INTERFACE_DEVICE_Y_REGIST_START_REQUEST);
                    // Y+10 is cleared before a timeout is returned and before the result bit is
                    // checked. It is left set only when the first watch fails.
                    if (true == Write(OFFSETGAIN_DEVICE_RW_DATATYPE.OFFSETGAIN_DEVICE_RW_BIT, strSendDev, 0))
                    {
                        if (OFFSETGAIN_RESULT.OFFSETGAIN_RESULT_TIMEOUT == retWatch)
                        {// リクエストタイムアウトエラー
                            retVal = retWatch;
                        }
                        else
                        {
                            // 反応完了後、処理結果確認
                            strSendDev = GetDeviceAddr(OFFSETGAIN_DEVICE_TYPE.OFFSETGAIN_DEVICE_X, (Int32)OFFSETGAIN_COMMON_INTERFACE_DEVICE.OFFSETGAIN_COMMON_INTERFACE_DEVICE_X_REGIST_RESULT);
                            // X+10 must then come back on within about 5 s. This second watch
                            // result (SUCCESS, TIMEOUT or FAILURE) is returned as it is.
                            retWatch = Watch(strSendDev, (Int32)OFFSETGAIN_TOGGLE_VALUE.OFFSETGAIN_VALUE_ON,
                                OFFSETGAIN_WRITE_TIMEOUT_DEFAULT, OFFSETGAIN_WATCH_RETRYSPAN_DEFAULT, OFFSETGAIN_DEVICE_RW_DATATYPE.OFFSETGAIN_DEVICE_RW_BIT); // 通信処理要求完了 1をWatch


                            retVal = retWatch;

                        }
                    }
                }
            }

            return retVal;
        }


		/// <summary>
		/// 
		/// 機能 : デバイスをオープンする
		/// 引数 : NONE
		/// 戻り値 : Boolean        OK / FALSE 
		/// 機能説明 : デバイスをオープンする
		/// </summary>
        public Boolean Open()
        {
            // Creates the controller if needed. A DeviceReadOpen failure shows the controller's
            // message and leaves m_open false, and m_open false makes the later slot check fail.
            Boolean bRet = false;
            GetCabClient();
            if (null != m_dzClient)
            {
                Int32 nRet = 0;
                bRet = m_dzClient.DeviceReadOpen(ref nRet);
                if (false == bRet)
                {//Navi管理の通信IF呼出し失敗
                    ShowNaviErrorMessage();
                }
                else
                {
                    m_open = true;
                }
            }

            return bRet;
        }


		/// <summary>
		/// 
		/// 機能 : デバイスをクローズ
		/// 引数 : NONE
		/// 戻り値 : Boolean        OK / FALSE 
		/// 機能説明 : デバイスをクローズ
		/// </summary>
        public Boolean Close()
        {
            Boolean bRet = false;
            //Cab初期化
            GetCabClient();//close前に、念のためCab生成

            // Closing is skipped, and false returned, when no session is open. m_open is cleared
            // even if DeviceReadClose fails, so the next Close returns false.
            if (null != m_dzClient && true == m_open)
            {
                Int32 nRet = 0;
                //閉じる
                bRet = m_dzClient.DeviceReadClose(ref nRet);
                if (false == bRet)
                {//Navi管理の通信IF呼出し失敗
                    ShowNaviErrorMessage();
                }
                m_open = false;

            }

            return bRet;
        }

		/// <summary>
		/// 
		/// 機能 : SW＆システム情報を取得(UnitToolDzTypeと同じ処理)
		/// 引数 : slotNo       
		/// 引数 : out string   swInfo
		/// 戻り値 : String        OK / FALSE 
		/// 機能説明 : SW＆システム情報を取得(UnitToolDzTypeと同じ処理)
		/// </summary>
        public bool GetSwitchInformationData(Int32 slotNo, ref string switchInfo)
        {
            Byte[] buf = null;
            // A size of -1 and a null buffer ask the controller for the needed size first. The
            // second call, with a buffer of that size, fetches the data.
            Int32 reqSize = -1;
            Boolean ret = true;
            const UInt16 dzTypeSwitchInfo = (UInt16)SYSMON_INFO1.INFO_SYSTEM_STATE_SWITCH;       // SW＆システム情報を指定

            // "0" is what the caller gets when the slot's record is missing or has no structure
            // data. The method still returns true in those cases once both fetches succeed.
            switchInfo = "0";

            GetCabClient();

            // NULLの場合はエラー
            if (null == m_dzClient)
            {
                return false;
            }

            Int32 nRet = 0;
            // データなし？NG
            if (false == m_dzClient.GetSystemInformationData(dzTypeSwitchInfo, slotNo,
                ref reqSize, ref buf, ref nRet))
            {
                return false;
            }

            buf = new Byte[reqSize];            // reqSizeでバッファ確保
            if (false == m_dzClient.GetSystemInformationData(dzTypeSwitchInfo, slotNo,
                ref reqSize, ref buf, ref nRet))
            {
                return false;
            }

            ulong ofs = 0;
            ulong maxsize = (ulong)reqSize;
            ulong no = 0;
            ulong typeBuf = 0;
            Int64 cabNo = 0;
            UInt16 cabType = 0;

            // Each record starts with a little-endian word count of its body. The next record
            // starts (count+1)*2 bytes on, header word included, so a count of 13 moves 28 bytes.
            // Record index slotNo+1 is taken as the slot's record, so slot 0 is the second record.
            while (ofs < maxsize)
            {
                UInt16 size = (UInt16)BitConverter.ToUInt16(buf, (int)ofs);

                //自分のスロット番号に対し、構造情報有りだったら？
                if (cabNo == (slotNo + 1))
                {
                    // Flag 0x0008 in the record's type word at byte 4 marks structure data.
                    // Without it the walk stops and "0" stays.
                    cabType = (UInt16)BitConverter.ToUInt16(buf, (int)(ofs + 4));
                    if (0 == (0x0008 & cabType))
                    {
                        break;
                    }

                    // Three word counts sit at bytes 10, 14 and 18 of the record. After a 28-byte
                    // fixed part, the words of each count are skipped in turn: counts 2, 0 and 3
                    // move the offset 28+4+0+6 = 38 bytes.
                    no = (ulong)ofs + 10;

                    ofs += 28;

                    size = (UInt16)BitConverter.ToUInt16(buf, (int)no);
                    ofs += (ulong)size * 2;
                    size = (UInt16)BitConverter.ToUInt16(buf, (int)(no + 4));
                    ofs += (ulong)size * 2;
                    size = (UInt16)BitConverter.ToUInt16(buf, (int)(no + 8));
                    ofs += (ulong)size * 2;

                    // 要求情報データ付き
                    no = ofs;

                    // no=CABNo
                    typeBuf = (UInt16)BitConverter.ToUInt16(buf, ((int)no + 2));	//2を加えるとCPU稼動後SW
                    // The top four bits of the word 2 bytes into the request data become one
                    // uppercase hex digit. For example, 0xA123 gives "A".
                    switchInfo = Convert.ToString((Int32)(0x000f & (typeBuf >> 12)), 16);	//16進数表記上一桁　CPU稼動後SW
                    switchInfo = switchInfo.ToUpper(System.Globalization.CultureInfo.InvariantCulture);
                    break;
                }

                ofs += ((ulong)size + 1) * 2; // ヘッダと本体を丸めたバイト数
                cabNo++;
            }

            return ret;
        }

		/// <summary>
		/// 
		/// 機能 : 変更対象設定
		/// 引数 : UInt32 offsetCh : オフセットCH
		/// 引数 : UInt32  gainCh  : ゲインCH
		/// 戻り値 : OFFSETGAIN_RESULT    成功:OFFSETGAIN_RESULT_SUCCESS / 失敗:OFFSETGAIN_RESULT_FAILURE 
		/// 機能説明 : 変更対象設定
		/// </summary>
        public OFFSETGAIN_RESULT ChangeChannelRequest(UInt32 offsetCh, UInt32 gainCh)
        {
            OFFSETGAIN_RESULT retVal = OFFSETGAIN_RESULT.OFFSETGAIN_RESULT_FAILURE;

            if (false == CheckSysMonData())
            {
                return retVal;
            }

            //アドレス/ゲイン値の通知用デバイスへ書込み
            String strSendDev = "";
            if (false == m_qCompatibleMode)
            {//IntelliOffsetGain2, 3
                // In the R layout, each of channels 0 to 5 has an offset word at 0x1024+2*ch and a
                // gain word right after it, and each word is set to 1 when the channel's bit is in
                // the mask. For example, offsetCh 0x05 writes 1, 0, 1, 0, 0, 0 to the offset words
                // of ch 0 to 5.
                for (Int32 ch = 0; ch < INTELLIOFFSETGAIN_MAX_CH; ch++)
                {
                    strSendDev = GetDeviceAddr(OFFSETGAIN_DEVICE_TYPE.OFFSETGAIN_DEVICE_U, (Int32)OFFSETGAIN_BUFFER_DEVICE.OFFSETGAIN_DEVICE_U_DA_OFFSET_CH1 + ch * 2);
                    UInt32 offsetChValue = 0;
                    if (0 < ((Int32)offsetCh & (1 << ch)))
                    {
                        offsetChValue = 1;
                    }

                    //書込み
                    if (false == Write(OFFSETGAIN_DEVICE_RW_DATATYPE.OFFSETGAIN_DEVICE_RW_WORD, strSendDev, offsetChValue))
                    {
                        // A failed word write returns FAILURE at once, before the request bit is
                        // touched. Words of earlier channels stay written.
                        return retVal;
                    }

                    //アドレス/ゲイン値の通知用デバイスへ書込み
                    strSendDev = GetDeviceAddr(OFFSETGAIN_DEVICE_TYPE.OFFSETGAIN_DEVICE_U, (Int32)OFFSETGAIN_BUFFER_DEVICE.OFFSETGAIN_DEVICE_U_DA_GAIN_CH1 + ch * 2);
                    UInt32 gainChValue = 0;
                    if (0 < ((Int32)gainCh & (1 << ch)))
                    {
                        gainChValue = 1;
                    }

                    //書込み
                    if (false == Write(OFFSETGAIN_DEVICE_RW_DATATYPE.OFFSETGAIN_DEVICE_RW_WORD, strSendDev, gainChValue))
                    {
                        return retVal;
                    }
                }
            }
            else
            {//IntelligentOffsetGain
                // In the Q-compatible layout the masks go unchanged into words 0x16 and 0x17,
                // narrowed to 16 bits by Write.
                strSendDev = GetDeviceAddr(OFFSETGAIN_DEVICE_TYPE.OFFSETGAIN_DEVICE_U, (Int32)OFFSETGAIN_BUFFER_DEVICE_Q.OFFSETGAIN_DEVICE_U_DA_OFFSET);
                //書込み
                if (false == Write(OFFSETGAIN_DEVICE_RW_DATATYPE.OFFSETGAIN_DEVICE_RW_WORD, strSendDev, offsetCh))
                {
                    return retVal;
                }

                strSendDev = GetDeviceAddr(OFFSETGAIN_DEVICE_TYPE.OFFSETGAIN_DEVICE_U, (Int32)OFFSETGAIN_BUFFER_DEVICE_Q.OFFSETGAIN_DEVICE_U_DA_GAIN);
                //書込み
                if (false == Write(OFFSETGAIN_DEVICE_RW_DATATYPE.OFFSETGAIN_DEVICE_RW_WORD, strSendDev, gainCh))
                {
                    return retVal;
                }
            }
            //変更対象設定
            strSendDev = GetDeviceAddr(OFFSETGAIN_DEVICE_TYPE.OFFSETGAIN_DEVICE_Y, (Int32)OFFSETGAIN_COMMON_INTERFACE_DEVICE.OFFSETGAIN_COMMON_INTERFACE_DEVICE_Y_CH_SETTING_START_REQUEST);
            // [L: 発信開始要求]
            if (true == Write(OFFSETGAIN_DEVICE_RW_DATATYPE.OFFSETGAIN_DEVICE_RW_BIT, strSendDev, 1))
            {
                // Y+11 has been set, and X+11 must now come on within about 8 s (16 reads). Y+11
                // is then cleared, and TIMEOUT or SUCCESS is returned only if that clearing write
                // works.
                strSendDev = GetDeviceAddr(OFFSETGAIN_DEVICE_TYPE.OFFSETGAIN_DEVICE_X, (Int32)OFFSETGAIN_COMMON_INTERFACE_DEVICE.OFFSETGAIN_COMMON_INTERFACE_DEVICE_X_CH_SETTING_START_REQUEST);
                OFFSETGAIN_RESULT retWatch = Watch(strSendDev, (Int32)OFFSETGAIN_TOGGLE_VALUE.OFFSETGAIN_VALUE_ON,
                    OFFSETGAIN_WRITE_TIMEOUT_OFFSETGAIN_ADDA, OFFSETGAIN_WATCH_RETRYSPAN_DEFAULT, OFFSETGAIN_DEVICE_RW_DATATYPE.OFFSETGAIN_DEVICE_RW_BIT); // 変更対象設定要求済み FaFlag=1をWatch
                if (OFFSETGAIN_RESULT.OFFSETGAIN_RESULT_FAILURE != retWatch)
                {
                    strSendDev = GetDeviceAddr(OFFSETGAIN_DEVICE_TYPE.OFFSETGAIN_DEVICE_Y, (Int32)OFFSETGAIN_COMMON_INTERFACE_DEVICE.OFFSETGAIN_COMMON_INTERFACE_DEVICE_Y_CH_SETTING_START_REQUEST);
                    if (true == Write(OFFSETGAIN_DEVICE_RW_DATATYPE.OFFSETGAIN_DEVICE_RW_BIT, strSendDev, 0))
                    {
                        if (OFFSETGAIN_RESULT.OFFSETGAIN_RESULT_TIMEOUT == retWatch)
                        {// リクエストタイムアウトエラー
                            retVal = retWatch;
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

		/// <summary>
		/// 
		/// 機能 : OffsetGain設定確定要求
		/// 引数 : NONE
		/// 戻り値 : OFFSETGAIN_RESULT   成功:OFFSETGAIN_RESULT_SUCCESS / 失敗:OFFSETGAIN_RESULT_FAILURE 
		/// 機能説明 : OffsetGain設定確定要求
		/// </summary>
        public OFFSETGAIN_RESULT ConfilmOffsetGain()
        {
            // Uses the same slot check as the other writing steps. Y+12 is then set and X+12 is
            // watched for on for about 8 s.
            if (false == CheckSysMonData())
            {
                return OFFSETGAIN_RESULT.OFFSETGAIN_RESULT_FAILURE;
            }

            String strSendDev = string.Empty;
            strSendDev = GetDeviceAddr(OFFSETGAIN_DEVICE_TYPE.OFFSETGAIN_DEVICE_Y, (Int32)OFFSETGAIN_COMMON_INTERFACE_DEVICE.OFFSETGAIN_COMMON_INTERFACE_DEVICE_Y_CONFIRM_REQUEST);
            // FaFlag=1
            if (false == Write(OFFSETGAIN_DEVICE_RW_DATATYPE.OFFSETGAIN_DEVICE_RW_BIT, strSendDev, 1))
            {
                return OFFSETGAIN_RESULT.OFFSETGAIN_RESULT_FAILURE;
            }

            strSendDev = GetDeviceAddr(OFFSETGAIN_DEVICE_TYPE.OFFSETGAIN_DEVICE_X, (Int32)OFFSETGAIN_COMMON_INTERFACE_DEVICE.OFFSETGAIN_COMMON_INTERFACE_DEVICE_X_CONFIRM_REQUEST);
            OFFSETGAIN_RESULT retWatch = Watch(strSendDev, (Int32)OFFSETGAIN_TOGGLE_VALUE.OFFSETGAIN_VALUE_ON,
                OFFSETGAIN_WRITE_TIMEOUT_OFFSETGAIN_ADDA, OFFSETGAIN_WATCH_RETRYSPAN_DEFAULT, OFFSETGAIN_DEVICE_RW_DATATYPE.OFFSETGAIN_DEVICE_RW_BIT); // FaFlag=1　を確認
            // Only a communication failure returns here, with Y+12 still set. On TIMEOUT the
            // request is cleared first and the timeout is returned after that.
            if (OFFSETGAIN_RESULT.OFFSETGAIN_RESULT_FAILURE == retWatch)
            {
                return OFFSETGAIN_RESULT.OFFSETGAIN_RESULT_FAILURE;
            }


            //設定確定要求 0起動
            strSendDev = GetDeviceAddr(OFFSETGAIN_DEVICE_TYPE.OFFSETGAIN_DEVICE_Y, (Int32)OFFSETGAIN_COMMON_INTERFACE_DEVICE.OFFSETGAIN_COMMON_INTERFACE_DEVICE_Y_CONFIRM_REQUEST);
            // FaFlag=0
            if (false == Write(OFFSETGAIN_DEVICE_RW_DATATYPE.OFFSETGAIN_DEVICE_RW_BIT, strSendDev, 0))
            {
                return OFFSETGAIN_RESULT.OFFSETGAIN_RESULT_FAILURE;
            }

            // TIMEOUT reaches the caller only after Y+12 has been written back to 0.
            if (OFFSETGAIN_RESULT.OFFSETGAIN_RESULT_TIMEOUT == retWatch)
            {
                return OFFSETGAIN_RESULT.OFFSETGAIN_RESULT_TIMEOUT;
            }
            return OFFSETGAIN_RESULT.OFFSETGAIN_RESULT_SUCCESS;
        }


		/// <summary>
		/// 
		/// 機能 : BitエリアをOFFにする
		/// 引数 : NONE
		/// 戻り値 : OFFSETGAIN_RESULT   成功:OFFSETGAIN_RESULT_SUCCESS / 失敗:OFFSETGAIN_RESULT_FAILURE 
		/// 機能説明 : BitエリアをOFFにする
		/// </summary>
        public OFFSETGAIN_RESULT ResetBitStatus()
        {
            // Works through two request/answer pairs, Y+11/X+11 and then Y+12/X+12. The request is
            // turned off only if it reads on, and the answer bit is then read once, with no wait.
            // An answer still on gives FAILURE, and the second pair is not touched. No slot check
            // is made here.
            String strReqDev = GetDeviceAddr(OFFSETGAIN_DEVICE_TYPE.OFFSETGAIN_DEVICE_Y, (Int32)OFFSETGAIN_COMMON_INTERFACE_DEVICE.OFFSETGAIN_COMMON_INTERFACE_DEVICE_Y_CH_SETTING_START_REQUEST);
            String strResultDev = GetDeviceAddr(OFFSETGAIN_DEVICE_TYPE.OFFSETGAIN_DEVICE_X, (Int32)OFFSETGAIN_COMMON_INTERFACE_DEVICE.OFFSETGAIN_COMMON_INTERFACE_DEVICE_X_CH_SETTING_START_REQUEST);
            UInt32 uiReadData = 0;
            if (false == Read(OFFSETGAIN_DEVICE_RW_DATATYPE.OFFSETGAIN_DEVICE_RW_BIT, strReqDev, ref uiReadData))
            {
                return OFFSETGAIN_RESULT.OFFSETGAIN_RESULT_FAILURE;
            }
            // The && short-circuits, so the clearing write runs only when the request read on.
            if ((0 != uiReadData) &&
                (false == Write(OFFSETGAIN_DEVICE_RW_DATATYPE.OFFSETGAIN_DEVICE_RW_BIT, strReqDev, 0)))
            {
                return OFFSETGAIN_RESULT.OFFSETGAIN_RESULT_FAILURE;
            }

            // BitエリアのOFFを確認
            if (false == Read(OFFSETGAIN_DEVICE_RW_DATATYPE.OFFSETGAIN_DEVICE_RW_BIT, strResultDev, ref uiReadData))
            {
                return OFFSETGAIN_RESULT.OFFSETGAIN_RESULT_FAILURE;
            }
            if (0 != uiReadData)
            {
                return OFFSETGAIN_RESULT.OFFSETGAIN_RESULT_FAILURE;
            }

            // BitエリアをOFFにする
            strReqDev = GetDeviceAddr(OFFSETGAIN_DEVICE_TYPE.OFFSETGAIN_DEVICE_Y, (Int32)OFFSETGAIN_COMMON_INTERFACE_DEVICE.OFFSETGAIN_COMMON_INTERFACE_DEVICE_Y_CONFIRM_REQUEST);
            // Second pair: the same off-then-check sequence on the confirm request Y+12 and its
            // answer X+12.
            strResultDev = GetDeviceAddr(OFFSETGAIN_DEVICE_TYPE.OFFSETGAIN_DEVICE_X, (Int32)OFFSETGAIN_COMMON_INTERFACE_DEVICE.OFFSETGAIN_COMMON_INTERFACE_DEVICE_X_CONFIRM_REQUEST);
            if (false == Read(OFFSETGAIN_DEVICE_RW_DATATYPE.OFFSETGAIN_DEVICE_RW_BIT, strReqDev, ref uiReadData))
            {
                return OFFSETGAIN_RESULT.OFFSETGAIN_RESULT_FAILURE;
            }
            if ((0 != uiReadData) &&
                (false == Write(OFFSETGAIN_DEVICE_RW_DATATYPE.OFFSETGAIN_DEVICE_RW_BIT, strReqDev, 0)))
            {
                return OFFSETGAIN_RESULT.OFFSETGAIN_RESULT_FAILURE;

            }

            // BitエリアのOFFを確認
            if (false == Read(OFFSETGAIN_DEVICE_RW_DATATYPE.OFFSETGAIN_DEVICE_RW_BIT, strResultDev, ref uiReadData))
            {
                return OFFSETGAIN_RESULT.OFFSETGAIN_RESULT_FAILURE;
            }
            if (0 != uiReadData)
            {
                return OFFSETGAIN_RESULT.OFFSETGAIN_RESULT_FAILURE;
            }

            return OFFSETGAIN_RESULT.OFFSETGAIN_RESULT_SUCCESS;
        }

		/// <summary>
		/// 
		/// 機能 : OFFSET/GAIN設定リフレッシュ
		/// 引数 : NONE
		/// 戻り値 : OFFSETGAIN_RESULT     成功:OFFSETGAIN_RESULT_SUCCESS / 失敗:OFFSETGAIN_RESULT_FAILURE 
		/// 機能説明 : OFFSET/GAIN設定リフレッシュ
		/// </summary>
        public OFFSETGAIN_RESULT RefreshOffsetGain()
        {
            //アドレス/ゲイン値の通知用デバイスへ書込み
            String strSendDev = string.Empty;

            // Writes 0 to every channel's offset and gain word (ch 0 to 5 in the R layout) or to
            // the two packed Q words. It stops at the first failed write, and no request bit or
            // slot check follows.
            if (false == m_qCompatibleMode)
            {
                for (Int32 ch = 0; ch < INTELLIOFFSETGAIN_MAX_CH; ch++)
                {
                    strSendDev = GetDeviceAddr(OFFSETGAIN_DEVICE_TYPE.OFFSETGAIN_DEVICE_U, (Int32)OFFSETGAIN_BUFFER_DEVICE.OFFSETGAIN_DEVICE_U_DA_OFFSET_CH1 + ch * 2);
                    //書込み
                    if (false == Write(OFFSETGAIN_DEVICE_RW_DATATYPE.OFFSETGAIN_DEVICE_RW_WORD, strSendDev, (Int32)OFFSETGAIN_UNIT_DATA.OFFSETGAIN_UNIT_DATA_RELOAD_CHANGE_VAL))
                    {
                        return OFFSETGAIN_RESULT.OFFSETGAIN_RESULT_FAILURE;
                    }

                    //アドレス/ゲイン値の通知用デバイスへ書込み
                    strSendDev = GetDeviceAddr(OFFSETGAIN_DEVICE_TYPE.OFFSETGAIN_DEVICE_U, (Int32)OFFSETGAIN_BUFFER_DEVICE.OFFSETGAIN_DEVICE_U_DA_GAIN_CH1 + ch * 2);
                    //書込み
                    if (false == Write(OFFSETGAIN_DEVICE_RW_DATATYPE.OFFSETGAIN_DEVICE_RW_WORD, strSendDev, (Int32)OFFSETGAIN_UNIT_DATA.OFFSETGAIN_UNIT_DATA_RELOAD_CHANGE_VAL))
                    {
                        return OFFSETGAIN_RESULT.OFFSETGAIN_RESULT_FAILURE;
                    }
                }
            }
            else
            {
                //アドレス/ゲイン値の通知用デバイスへ書込み
                strSendDev = GetDeviceAddr(OFFSETGAIN_DEVICE_TYPE.OFFSETGAIN_DEVICE_U, (Int32)OFFSETGAIN_BUFFER_DEVICE_Q.OFFSETGAIN_DEVICE_U_DA_OFFSET);
                //書込み
                if (false == Write(OFFSETGAIN_DEVICE_RW_DATATYPE.OFFSETGAIN_DEVICE_RW_WORD, strSendDev, (Int32)OFFSETGAIN_UNIT_DATA.OFFSETGAIN_UNIT_DATA_RELOAD_CHANGE_VAL))
                {
                    return OFFSETGAIN_RESULT.OFFSETGAIN_RESULT_FAILURE;
                }

                strSendDev = GetDeviceAddr(OFFSETGAIN_DEVICE_TYPE.OFFSETGAIN_DEVICE_U, (Int32)OFFSETGAIN_BUFFER_DEVICE_Q.OFFSETGAIN_DEVICE_U_DA_GAIN);
                //書込み
                if (false == Write(OFFSETGAIN_DEVICE_RW_DATATYPE.OFFSETGAIN_DEVICE_RW_WORD, strSendDev, (Int32)OFFSETGAIN_UNIT_DATA.OFFSETGAIN_UNIT_DATA_RELOAD_CHANGE_VAL))
                {
                    return OFFSETGAIN_RESULT.OFFSETGAIN_RESULT_FAILURE;
                }
            }
            return OFFSETGAIN_RESULT.OFFSETGAIN_RESULT_SUCCESS;
        }


		/// <summary>
		/// 
		/// 機能 : 関連付け対象のCPUユニットを初期化
		/// 引数 : NONE
		/// 戻り値 : OFFSETGAIN_RESULT     成功:OFFSETGAIN_RESULT_SUCCESS / 失敗:OFFSETGAIN_RESULT_FAILURE 
		/// 機能説明 : 関連付け対象のCPUユニットを初期化
		/// </summary>
        public OFFSETGAIN_RESULT InterruptOffsetGain()
        {
            // Word 0x1050 takes the pointer, 0x1051 the execution request and 0x1052 reports
            // completion. These come from the interrupt enum whichever layout is set.
            String strInterruptIDAdd = GetDeviceAddr(OFFSETGAIN_DEVICE_TYPE.OFFSETGAIN_DEVICE_U, (Int32)OFFSETGAIN_INTERRUPT_DEV.OFFSETGAIN_INTERRUPT_DEV_IDD);
            String strInterruptFaAdd = GetDeviceAddr(OFFSETGAIN_DEVICE_TYPE.OFFSETGAIN_DEVICE_U, (Int32)OFFSETGAIN_INTERRUPT_DEV.OFFSETGAIN_INTERRUPT_DEV_FAD);
            String strInterruptFaAdd_x_SendCompleteDev6 = GetDeviceAddr(OFFSETGAIN_DEVICE_TYPE.OFFSETGAIN_DEVICE_U, (Int32)OFFSETGAIN_INTERRUPT_DEV.OFFSETGAIN_INTERRUPT_REQUEST_COMPLETE);

            String strSendCompRstDevAdd = GetDeviceAddr(OFFSETGAIN_DEVICE_TYPE.OFFSETGAIN_DEVICE_Y, (Int32)OFFSETGAIN_COMMON_INTERFACE_DEVICE.OFFSETGAIN_COMMON_INTERFACE_DEVICE_Y_CH_SETTING_START_REQUEST);

            UInt32 uiReadBuffer = 0;
            /* 送信完了反応リセット指令が0以外であれば 送信完了反応リセット指令←0書き込み */
            if (true == Read(OFFSETGAIN_DEVICE_RW_DATATYPE.OFFSETGAIN_DEVICE_RW_BIT, strSendCompRstDevAdd, ref uiReadBuffer))
            {
                // Y+11 is first forced off if it is on. A failure to read or clear it ends with
                // FAILURE before the interrupt area is touched.
                if ((0 != uiReadBuffer) &&
                    (false == Write(OFFSETGAIN_DEVICE_RW_DATATYPE.OFFSETGAIN_DEVICE_RW_BIT, strSendCompRstDevAdd, 0)))
                {
                    return OFFSETGAIN_RESULT.OFFSETGAIN_RESULT_FAILURE;
                }
            }
            else
            {
                return OFFSETGAIN_RESULT.OFFSETGAIN_RESULT_FAILURE;
            }

            /* 中断実行要求が0以外であれば 中断実行要求←0書き込み */
            uiReadBuffer = 0;
            // The execution request is reset to 0 if it is nonzero before the pointer is written.
            // The sequence therefore always starts from request 0 and sets the request to 1 only
            // after the pointer holds 1.
            if (false == Read(OFFSETGAIN_DEVICE_RW_DATATYPE.OFFSETGAIN_DEVICE_RW_WORD, strInterruptFaAdd, ref uiReadBuffer))
            {
                return OFFSETGAIN_RESULT.OFFSETGAIN_RESULT_FAILURE;
            }
            if ((0 != uiReadBuffer) &&
                (false == Write(OFFSETGAIN_DEVICE_RW_DATATYPE.OFFSETGAIN_DEVICE_RW_WORD, strInterruptFaAdd, 0)))
            {
                return OFFSETGAIN_RESULT.OFFSETGAIN_RESULT_FAILURE;
            }

            /* 中断ポインタ書き込み */
            if (false == Write(OFFSETGAIN_DEVICE_RW_DATATYPE.OFFSETGAIN_DEVICE_RW_WORD, strInterruptIDAdd, (int)OFFSETGAIN_INTERRUPT_DEVICE_REQUEST.OFFSETGAIN_INTERRUPT_SEND_REQUEST))
            {
                return OFFSETGAIN_RESULT.OFFSETGAIN_RESULT_FAILURE;
            }

            /* 中断ポインタ←0001H：中断実行要求 書き込み */
            if (false == Write(OFFSETGAIN_DEVICE_RW_DATATYPE.OFFSETGAIN_DEVICE_RW_WORD, strInterruptFaAdd, (int)OFFSETGAIN_TOGGLE_VALUE.OFFSETGAIN_VALUE_ON))
            {
                return OFFSETGAIN_RESULT.OFFSETGAIN_RESULT_FAILURE;
            }

            // Waits up to about 5 s for the completion word to equal exactly 1. This is a word
            // read, so any other nonzero value keeps it waiting.
            OFFSETGAIN_RESULT watchResult = Watch(strInterruptFaAdd_x_SendCompleteDev6, (Int32)OFFSETGAIN_TOGGLE_VALUE.OFFSETGAIN_VALUE_ON,
                OFFSETGAIN_WRITE_TIMEOUT_DEFAULT, OFFSETGAIN_WATCH_RETRYSPAN_DEFAULT, OFFSETGAIN_DEVICE_RW_DATATYPE.OFFSETGAIN_DEVICE_RW_WORD); // 送信完了反応確認をWatch

            // Only a communication failure leaves the request at 1. Otherwise the request is
            // written back to 0 before TIMEOUT or SUCCESS is returned.
            if (OFFSETGAIN_RESULT.OFFSETGAIN_RESULT_FAILURE == watchResult)
            {
                return OFFSETGAIN_RESULT.OFFSETGAIN_RESULT_FAILURE;
            }

            /* 中断ポインタ←0000H：中断実行要求中止 書き込み */
            if (false == Write(OFFSETGAIN_DEVICE_RW_DATATYPE.OFFSETGAIN_DEVICE_RW_WORD, strInterruptFaAdd, (int)OFFSETGAIN_TOGGLE_VALUE.OFFSETGAIN_VALUE_OFF))
            {
                return OFFSETGAIN_RESULT.OFFSETGAIN_RESULT_FAILURE;
            }

            if (OFFSETGAIN_RESULT.OFFSETGAIN_RESULT_TIMEOUT == watchResult)
            {//タイムアウト
                return OFFSETGAIN_RESULT.OFFSETGAIN_RESULT_TIMEOUT;
            }

            return OFFSETGAIN_RESULT.OFFSETGAIN_RESULT_SUCCESS;
        }


		/// <summary>
		/// 
		/// 機能 : CPUユニットのスロット番号を取得
		/// 引数 : CabClientからの処理なので、NONE
		/// 戻り値 : UInt16      スロット番号
		/// 機能説明 : CPUユニットのスロット番号を取得
		/// </summary>
        public UInt16 GetSlotNoIO()
        {
            // Each of these four getters creates the controller if needed and returns 0 or an
            // empty string when that fails. CheckSysMonData calls GetStartIO and GetProperCode
            // inside its scan loop, so every call asks the controller again.
            UInt16 wSlotNoIO = 0;
            GetCabClient();
            if (null != m_dzClient)
            {
                wSlotNoIO = m_dzClient.GetSlotNoIO();
            }
            return wSlotNoIO;
        }


		/// <summary>
		/// 
		/// 機能 : CPUユニットのS/M/0/0/0の下位8ビットの値を取得
		/// 引数 : CabClientからの処理なので、NONE
		/// 戻り値 : UInt16      S/M/0/0/0下位8ビットの値
		/// 機能説明 : CPUユニットのS/M/0/0/0の下位8ビットの値を取得
		/// </summary>
        public UInt16 GetStartIO()
        {
            UInt16 wStartIO = 0;
            GetCabClient();
            if (null != m_dzClient)
            {
                wStartIO = m_dzClient.GetStartIO();
            }
            return wStartIO;
        }


		/// <summary>
		/// 
		/// 機能 : ユニット名を取得
		/// 引数 : CabClientからの処理なので、NONE
		/// 戻り値 : String      UnitName : ユニット名
		/// 機能説明 : 
		/// </summary>
        public String GetUnitName()
        {
            String strUnitName = "";
            GetCabClient();
            if (null != m_dzClient)
            {
                strUnitName = m_dzClient.GetUnitName();
            }
            return strUnitName;
        }


		/// <summary>
		/// 
		/// 機能 : ユニットNoを取得
		/// 引数 : CabClientからの処理なので、NONE
		/// 戻り値 : UInt32      wCPUUnitNo : ユニットNo
		/// 機能説明 : 
		/// </summary>
        public UInt32 GetProperCode()
        {
            UInt32 wCPUUnitNo = 0;
            GetCabClient();
            if (null != m_dzClient)
            {
                wCPUUnitNo = m_dzClient.GetProperCode();
            }
            return wCPUUnitNo;
        }


		/// <summary>
		/// 
		/// 機能 : QCompatibleMode（LD77/QD77残モード）設定フラグの書込み
		/// 引数 : CabClientからの処理なので、NONE
		/// 戻り値 : void
		/// 機能説明 : QCompatibleMode（LD77/QD77残モード）設定フラグの書込み
		/// </summary>
        public void SetQCompatibleMode(bool qCompatibleMode)
        {
            // Read by every buffer-memory step afterwards. It is held apart from the controller
            // and survives DisposeDzClient.
            m_qCompatibleMode = qCompatibleMode;
        }


		/// <summary>
		/// 機能 : ビルディング型Dialog表示
		/// 機能説明 : ビルディング型Dialog表示
		/// 引数 : NONE
		/// 戻り値 : 正常終了 = true 異常終了 = false
		/// </summary>
        public bool ShowUnitSelectDlg()
        {
            // CabClient取得
            GetCabClient();

            // CabClientの生成が出来ていない
            if (null == m_dzClient)
            {
                return false;
            }

            // Unit選択Dialogタイトル名の取得と設定
            StringTable stringTable = StringTable.CreateStringTable(this);
            // The dialog title is the offset/gain caption string from the shared table.
            String strTitle = stringTable.GetString((GXW3StringID)StringID.IDS_ST_OFFSET_GAIN);
            m_dzClient.SetTitle(strTitle);

            // 表示対象ユニットコード設定
            ST_GD2COMUIINTELLITOOL_UNITCODETYPE[] unitCodeType = new ST_GD2COMUIINTELLITOOL_UNITCODETYPE[2];
            // Only units whose code is 0x600F or 0x6010, with CPU series 2 and a zero second code,
            // are offered. The second argument of SetCodeFilterAry is passed as true.
            unitCodeType[0].wProperCode = 0x600F;
            unitCodeType[0].wCorrProperCode = 0x0000;
            unitCodeType[0].wCPUSeries = 2;
            unitCodeType[1].wProperCode = 0x6010;
            unitCodeType[1].wCorrProperCode = 0x0000;
            unitCodeType[1].wCPUSeries = 2;
            m_dzClient.SetCodeFilterAry(unitCodeType, true);

            // OK以外はfalseをリターン
            if (DLG_OK != m_dzClient.DoModal())
            {
                // Any DoModal result other than DLG_OK (1), cancel included, returns false.
                return false;
            }

            return true;
        }


		/// <summary>
		/// 
		/// 機能: スロット番号とプロパTコード&先頭スロット番号exのチェック
		/// 引数: なし
		/// 戻り値: 正常終了&エラーなし=true その他=false
		/// 機能説明: スロット番号とプロパTコード&先頭スロット番号exのチェック
		///         : 前提：Closeメソッドが呼ばれていて、データの受信が非同期で行われていない状態
		/// </summary>
        private Boolean CheckSysMonData()
        {
            // Buffers of 500 bytes, of which the scan reads at most 130 bytes each. The 42-byte
            // buffer takes the monitor's timeout data.
            Byte[] buffAllSlot = new byte[500];
            Byte[] buffProper = new byte[500];
            Byte[] buffTimeOut = new byte[42];
            Int32 reqsize = -1;
            // bRet stays false unless the scan finds this unit's start I/O with a matching unit
            // code, so an empty or short answer fails the check.
            Boolean bRet = false;

            GetCabClient();

            // NULLの場合はエラー
            if (null == m_dzClient)
            {
                return false;
            }

            //前処理.Closeする
            if (false == Close())
            {
                // The read session is closed before the monitor is opened and reopened by Open at
                // the end. Close returns false when no session is open, so this check fails unless
                // Open succeeded earlier.
                return false;
            }

            Int32 nRet = 0;
            // 開く
            if (false == m_dzClient.GetSystemMonitorDataOpenForX(ref nRet))
            {
                // When the monitor fails to open, the method returns without reopening the read
                // session. m_open stays false, and later steps fail at Close until Open is called
                // again.
                ShowErrorMessage((GXW3StringID)StringID.IDS_ERR_WRITE_INVALID);
                return false;
            }

            // 当該ユニットの実装スロットを取得
            if (false == m_dzClient.GetSystemMonitorDataRunForX((Int32)SYSMON_DATA.XY_INFO, (Int32)GetSlotNoIO(), 1, ref reqsize, ref buffAllSlot, ref buffTimeOut, ref nRet))
            {//Navi管理の通信IF呼出し失敗
                // A failure of either monitor read still falls through to closing the monitor and
                // reopening the session, then returns false.
                ShowNaviErrorMessage();
            }
            // 当該ユニットのプロパT取得
            else if (false == m_dzClient.GetSystemMonitorDataRunForX((Int32)SYSMON_DATA.UNIT_ONLYCODE, (Int32)GetSlotNoIO(), 1, ref reqsize, ref buffProper, ref buffTimeOut, ref nRet))
            {//Navi管理の通信IF呼出し失敗
                ShowNaviErrorMessage();
            }
            else
            {
                // reqsize is shared by both monitor calls, so the bound is the size that the
                // unit-code read reported. Each entry is two bytes, and at most 65 entries are
                // scanned.
                for (int count = 0; count < reqsize && count < 2 * SYSMON_MAXSLOT; count += 2)
                {
                    //2Byte（16bit)のうち上位4bit以下を足す事で先頭スロット番号(0〜1FFF)を求める
                    //S/M/0から下位8bit以下をそのまま2Byte形式へ変換したものと比較するので、
                    //最大上位4bitを0埋めすると同じようなものになる
                    if ((UInt16)((buffAllSlot[count + 1] << 12) + (buffAllSlot[count] << 4)) == GetStartIO())
                    {//自分のユニットと一致
                        // The entry's start I/O is rebuilt as (high byte << 12) + (low byte << 4)
                        // in 16 bits, so bytes 0x23 and 0x01 give 0x1230. When it matches
                        // GetStartIO, the same entry's unit code (low byte first) must equal
                        // GetProperCode. A different code shows the duplicate start I/O message.
                        // Either way the scan stops at that first match.
                        if ((UInt16)((buffProper[count + 1] << 8) + buffProper[count +  0]) == GetProperCode())
                        {//プロパTも一致
                            bRet = true;
                        }
                        else
                        {
                            ShowErrorMessage((GXW3StringID)StringID.IDS_ERR_DUPLICATION_STARTIO);
                        }

                        //自ユニットと同じS/M/0を発見したらbreakしてしまっていいので
                        break;

                    }

                }
            }

            //前処理.閉じる
            m_dzClient.GetSystemMonitorDataCloseForX(ref nRet);

            // Reopened even when the check failed. A reopen failure returns false whatever the
            // check found.
            if (false == Open())
            {
                return false;
            }
            return bRet;
        }


		/// <summary>
		/// 
		/// 機能: Unit太情報の取得 (UnitToolDzType.cs内のSelf.GetUnitHWInfo()と同じ）
		/// 引数: Int32                       slotNo : スロット番号
		/// 戻り値: OFFSETGAIN_RESULT         成功:OFFSETGAIN_RESULT_SUCCESS / 失敗:OFFSETGAIN_RESULT_FAILURE
		/// 機能説明: Unit太情報の取得 (UnitToolDzType.cs内のSelf.GetUnitHWInfo()と同じ）
		/// </summary>
        private OFFSETGAIN_RESULT GetUnitHWInfo(Int32 slotNo)
        {
            // Fills m_unitHWInfo from the slot's DETAIL_MON2 data. The monitor is opened and
            // closed here without touching the read session or m_open.
            Byte[] buff = new Byte[500];
            Int32 reqSize = -1;      //返却サイズ

            OFFSETGAIN_RESULT ret = OFFSETGAIN_RESULT.OFFSETGAIN_RESULT_FAILURE;

            GetCabClient();

            // NULLの場合はエラー
            if (null == m_dzClient)
            {
                return ret;
            }

            Int32 nRet = 0;
            if (m_dzClient.GetSystemMonitorDataOpenForX(ref nRet))
            {
                Byte[] buff_ = new Byte[42];
                if (false == m_dzClient.GetSystemMonitorDataRunForX((Int32)SYSMON_DATA.DETAIL_MON2, slotNo, 1, ref reqSize, ref buff, ref buff_, ref nRet))
                {//Navi管理の通信IF呼出し失敗
                    ShowNaviErrorMessage();
                }
                else
                {
                    Int32 nHeadPoint = 0;
                    // All four items are reset first, so no values from an earlier slot survive a
                    // short answer.
                    for (Int32 Count = 0; Count < m_unitHWInfo.Length; Count++)
                    {
                        m_unitHWInfo[Count].initialize();
                    }

                    // The data is four groups in OFFSETGAIN_UNIT_HW_ITEM order, each a count byte
                    // followed by that many value bytes. For example, 2,0x11,0x22,0,1,0x05 gives
                    // item 0 the values 0x11 and 0x22, item 1 none, and item 2 the value 0x05.
                    // Each item holds at most 16 values, the size that initialize allocates.
                    for (Int32 slotGrpNo = 0; slotGrpNo < (Int32)OFFSETGAIN_UNIT_HW_ITEM.OFFSETGAIN_UNIT_HW_ITEM_MAX
                                        && nHeadPoint < reqSize; slotGrpNo++)
                    {
                        // The count byte is stored as it is. The inner loop also stops at reqSize
                        // if the data ends early, leaving the rest zero.
                        m_unitHWInfo[slotGrpNo].count = buff[nHeadPoint++];
                        for (Int32 MonCnt = 0; MonCnt < m_unitHWInfo[slotGrpNo].count
                            && nHeadPoint < reqSize; MonCnt++, nHeadPoint++)
                        {
                            m_unitHWInfo[slotGrpNo].value[MonCnt] = buff[nHeadPoint];
                        }
                    }

                    ret = OFFSETGAIN_RESULT.OFFSETGAIN_RESULT_SUCCESS;
                }
                // The monitor is closed on both outcomes once it has been opened.
                m_dzClient.GetSystemMonitorDataCloseForX(ref nRet);
            }
            else
            {
                ShowErrorMessage((GXW3StringID)StringID.IDS_ERR_WRITE_INVALID);
            }
            return ret;
        }

		/// <summary>
		/// 
		/// 機能: DIPスイッチ情報を取得
		/// 機能説明: 
		/// 引数: Int32          slotNo :       スロット番号
		/// 引数: String[]  switchInfo :    DIPスイッチ情報,文字列型([0]:DIP1〜4,[1]:DIP5〜8,[2]:DIP9〜B)
		/// 戻り値: Boolean                  OK=true, NG=false
		/// </summary>
        public Boolean GetSwitchInfo(Int32 slotNo, ref String[] switchInfo)
        {
            Boolean ret = false;
            OFFSETGAIN_RESULT result = OFFSETGAIN_RESULT.OFFSETGAIN_RESULT_FAILURE;

            // switchInfo must already have room for three strings. Each is "X" followed by four
            // hex digits of one switch detail value, so 0x0A becomes "X000A". The third string
            // takes value[3]. Nothing is written when the monitor read fails.
            result = GetUnitHWInfo(slotNo);
            if (OFFSETGAIN_RESULT.OFFSETGAIN_RESULT_SUCCESS == result)
            {
                switchInfo[0] = string.Format("X{0:X4}", m_unitHWInfo[(Int32)OFFSETGAIN_UNIT_HW_ITEM.OFFSETGAIN_UNIT_HW_SW_DETAIL].value[0]);
                switchInfo[1] = string.Format("X{0:X4}", m_unitHWInfo[(Int32)OFFSETGAIN_UNIT_HW_ITEM.OFFSETGAIN_UNIT_HW_SW_DETAIL].value[1]);
                switchInfo[2] = string.Format("X{0:X4}", m_unitHWInfo[(Int32)OFFSETGAIN_UNIT_HW_ITEM.OFFSETGAIN_UNIT_HW_SW_DETAIL].value[3]);

                ret = true;
            }

            return ret;
        }

		/// <summary>
		/// 
		/// 機能: OFFSET/GAIN設定NGのビットイメージを取得
		/// 機能説明: OFFSET/GAIN設定NGのビットイメージを取得
		/// 引数: UInt32* uOGRnageSetValue : [I/O]OFFSET/GAIN設定レンジのビットイメージ
		/// 戻り値: BOOL                    成功:TRUE,失敗:FALSE
		/// </summary>
        public bool GetOGSetRangeSelect(ref UInt32 uOGRnageSetValue)
        {
		    String strDevAdd = "";
		    UInt32 uiWordRead = 0;

		    // In the R layout, the range select words of channels 0 to 5 (from 0x1044 on) are each
		    // shifted to the channel's bit and ORed into the caller's value, which is not cleared
		    // first. For example, words 1, 0, 1 for ch 0 to 2 add 0x5.
		    if (false == m_qCompatibleMode)
		    {
			    //レンジ設定
			    for (Int32 i = 0; i < 6; i++)
			    {
				    strDevAdd = GetDeviceAddr(OFFSETGAIN_DEVICE_TYPE.OFFSETGAIN_DEVICE_U, (int)OFFSETGAIN_BUFFER_DEVICE.OFFSETGAIN_DEVICE_U_DA_RNGSEL_CH1 + i);
				    Read(OFFSETGAIN_DEVICE_RW_DATATYPE.OFFSETGAIN_DEVICE_RW_WORD, strDevAdd, ref uiWordRead);
				    uiWordRead <<= i;
				    uOGRnageSetValue = uOGRnageSetValue | uiWordRead;
			    }
		    }
		    else
		    {
			    // LD77/QD77などの残留品用
			    strDevAdd = GetDeviceAddr(OFFSETGAIN_DEVICE_TYPE.OFFSETGAIN_DEVICE_U, (int)OFFSETGAIN_BUFFER_DEVICE_Q.OFFSETGAIN_DEVICE_U_DA_RNGSEL_REQ);
			    // In the Q layout a read failure returns false with the caller's value untouched.
			    if (false == Read(OFFSETGAIN_DEVICE_RW_DATATYPE.OFFSETGAIN_DEVICE_RW_WORD, strDevAdd, ref uiWordRead))
			    {//Navi管理の通信IF呼出し失敗
				    return false;
			    }
			    // Otherwise the Q layout replaces the caller's value with the whole word.
			    uOGRnageSetValue = uiWordRead;
		    }

		    return true;
        }


		/// <summary>
		/// 
		/// 機能: OFFSET/GAIN設定レンジを設定する
		/// 機能説明: OFFSET/GAIN設定レンジを設定する
		///         : 当該Settingのみ設定前にValueを読み込むので、bitArrayの数が↓に入力した
		///           配列より多いと例外発生。
		/// 引数: UInt32   wSetValue :           OFFSET/GAIN設定レンジのビットイメージ
		/// 引数: BitArray bOGSetFlgArray :      送信するOFFSET/GAIN設定レンジのビットイメージの配列（ビットON/OFF）
		/// 戻り値: BOOL                    成功:TRUE,失敗:FALSE
		/// </summary>
        public bool SetOGSetRangeSelect(UInt32 wSetValue, BitArray bOGSetFlgArray)
        {
		    String strDevAdd = "";
		    Boolean ret_ = true;
		    Int32 maskbit = 0x01;

            // In the R layout, only flagged channels are written: 1 when the matching bit of
            // wSetValue is on, else 0. bOGSetFlgArray needs at least six entries or its indexer
            // throws. For example, wSetValue 0x2 with flags for ch 0 and 1 writes 0 to ch 0 and 1
            // to ch 1.
            if (false == m_qCompatibleMode)
            {
                //レンジ設定
                for (Int32 Count = 0; Count < 6; Count++)
                {
                    if (bOGSetFlgArray[Count] == true)
                    {
                        strDevAdd = GetDeviceAddr(OFFSETGAIN_DEVICE_TYPE.OFFSETGAIN_DEVICE_U, (Int32)OFFSETGAIN_BUFFER_DEVICE.OFFSETGAIN_DEVICE_U_DA_RNGSEL_CH1 + Count);
                        if (maskbit == ((Int32)wSetValue & maskbit))
                        {
                            ret_ = Write(OFFSETGAIN_DEVICE_RW_DATATYPE.OFFSETGAIN_DEVICE_RW_WORD, strDevAdd, (Int32)OFFSETGAIN_TOGGLE_VALUE.OFFSETGAIN_VALUE_ON);
                        }
                        else
                        {
                            ret_ = Write(OFFSETGAIN_DEVICE_RW_DATATYPE.OFFSETGAIN_DEVICE_RW_WORD, strDevAdd, (Int32)OFFSETGAIN_TOGGLE_VALUE.OFFSETGAIN_VALUE_OFF);
                        }

                        if (false == ret_)
                        {//Navi管理の通信IF呼出し失敗
                            return false;
                        }
                    }
                    // The mask moves on for every channel, flagged or not, so bit n always belongs
                    // to channel n.
                    maskbit = maskbit << 1;
                }
            }
            else
            {
                //読込、設定後、書込み
                UInt32 uiWordRead = 0;
                BitArray bOGSetFlgQArray = new BitArray(16);
                BitArray bOGSetValueArray = new BitArray(16);

                UInt32 uOGSetValue = 0;
                UInt32 uOGRawValue = 0;

                // LD77/QD77などの残留品用
                strDevAdd = GetDeviceAddr(OFFSETGAIN_DEVICE_TYPE.OFFSETGAIN_DEVICE_U, (int)OFFSETGAIN_BUFFER_DEVICE_Q.OFFSETGAIN_DEVICE_U_DA_RNGSEL_REQ);
                // The Q layout does a read-modify-write of the packed word. A read failure returns
                // false with nothing written.
                ret_ = Read(OFFSETGAIN_DEVICE_RW_DATATYPE.OFFSETGAIN_DEVICE_RW_WORD, strDevAdd, ref uiWordRead);
                if (false == ret_)
                {//Navi管理の通信IF呼出し失敗
                    return false;
                }

                // For each of bits 0 to 5, the new bit is taken when the channel is flagged, else
                // the bit that was read. For example, read 0b001011, wSetValue 0b000100 and flags
                // on ch 1 and 2 give 0b001101. Bits 6 to 15 of the word read are not carried over
                // and go out as 0.
                for (Int32 Count = 0; Count < 6; Count++)
                {
                    if ((maskbit << Count) == ((Int32)uiWordRead & maskbit << Count))
                    {
                        bOGSetFlgQArray[Count] = true;
                    }
                    else
                    {
                        bOGSetFlgQArray[Count] = false;
                    }

                    if ((maskbit << Count) == ((Int32)wSetValue & maskbit << Count))
                    {
                        bOGSetValueArray[Count] = true;
                    }
                    else
                    {
                        bOGSetValueArray[Count] = false;
                    }
                    //設定対象チャンネルのビットONにする
                    if (false == bOGSetFlgArray[Count])
                    {//設定対象外ならば
                        //設定前の値　のまま
                        bOGSetValueArray[Count] = bOGSetFlgQArray[Count];
                    }

                    if (true == bOGSetValueArray[Count])
                    {
                        uOGSetValue = uOGSetValue = 1;
                    }
                    else
                    {
                        uOGSetValue = 0;
                    }
                    // The chosen bit is shifted into place and ORed in, so the word is rebuilt
                    // from zero.
                    uOGSetValue = (UInt32)(uOGSetValue << Count);
                    uOGRawValue |= uOGSetValue;
                }

                //レンジ設定
                ret_ = Write(OFFSETGAIN_DEVICE_RW_DATATYPE.OFFSETGAIN_DEVICE_RW_WORD, strDevAdd, uOGRawValue);
                if (false == ret_)
                {//Navi管理の通信IF呼出し失敗
                    return false;
                }

            }


            return true;
        }

		/// <summary>
		/// 
		/// 機能: レンジ選択の設定値を取得する
		/// 機能説明: レンジ選択の設定値を取得する
		/// 引数: UInt16[] arysRangeMode : レンジモード格納配列
		/// 戻り値: Boolean              OK:TRUE, NG:FALSE
		/// </summary>
        public bool GetRangeMode(ref UInt16[] arysRangeMode)
        {
		    String strDevAdd = "";
		    UInt32 uiWordRead = 0;

		    UInt32 uiReadMode ;
		    UInt32 uiReadMask = 0x0000000F;

		    UInt32 uiBuffMode1 = 0;		// デバイスのBuff1保持用
		    UInt32 uiBuffMode2 = 0;		// デバイスのBuff2保持用

            // In the R layout, eight words are read at 430 plus 200 per channel (430, 630, up to
            // 1830), so arysRangeMode needs eight entries. A failed read returns false with
            // earlier entries already filled.
            if (false == m_qCompatibleMode)
            {
                for (Int32 Count = 0; Count < INTELLIOFFSETGAIN_CH8; Count++)
                {
                    strDevAdd = GetDeviceAddr(OFFSETGAIN_DEVICE_TYPE.OFFSETGAIN_DEVICE_U, ((Int32)OFFSETGAIN_BUFFER_DEVICE.OFFSETGAIN_DEVICE_U_RNGMODE_READ + Count * 200));
                    if (false == Read(OFFSETGAIN_DEVICE_RW_DATATYPE.OFFSETGAIN_DEVICE_RW_WORD, strDevAdd, ref uiWordRead))
                    {//Navi管理の通信IF呼出し失敗
                        return false;
                    }

                    arysRangeMode[Count] = (UInt16)uiWordRead;
                }
            }
            else
            {
                // LD77/QD77などの残留品用
                strDevAdd = GetDeviceAddr(OFFSETGAIN_DEVICE_TYPE.OFFSETGAIN_DEVICE_U, (Int32)OFFSETGAIN_BUFFER_DEVICE_Q.OFFSETGAIN_DEVICE_U_DA_RNGMODE_READ);
                if (false == Read(OFFSETGAIN_DEVICE_RW_DATATYPE.OFFSETGAIN_DEVICE_RW_WORD, strDevAdd, ref uiBuffMode1))
                {//Navi管理の通信IF呼出し失敗
                    return false;
                }

                strDevAdd = GetDeviceAddr(OFFSETGAIN_DEVICE_TYPE.OFFSETGAIN_DEVICE_U, (Int32)OFFSETGAIN_BUFFER_DEVICE_Q.OFFSETGAIN_DEVICE_U_DA_RNGMODE_READ_2);
                if (false == Read(OFFSETGAIN_DEVICE_RW_DATATYPE.OFFSETGAIN_DEVICE_RW_WORD, strDevAdd, ref uiBuffMode2))
                {//Navi管理の通信IF呼出し失敗
                    return false;
                }

		        // IntelliOffsetGain8チャネル分展開
		        for (Int32 Count = 0; Count < 4; Count++)
		        {
			        // デバイスのBuff1下位bit格納
			        uiReadMode = ((uint)uiBuffMode1 & uiReadMask);
			        // The Q layout packs four 4-bit modes per word, lowest nibble first. Word 1
			        // fills channels 0 to 3 and word 2 fills channels 4 to 7, so 0x4321 in word 1
			        // gives 1, 2, 3, 4.
			        arysRangeMode[Count] = (UInt16)uiReadMode;

			        // デバイスのBuff2下位bit格納
			        uiReadMode = ((uint)uiBuffMode2 & uiReadMask);
			        arysRangeMode[Count + 4] = (UInt16)uiReadMode;
			        // Both words shift right four bits, so the 0xF mask always reads the next
			        // channel.
			        uiBuffMode1 >>= 4;
			        uiBuffMode2 >>= 4;
                }

            }

            return true;
        }
        /// <summary>
        /// 関数名　： SetConvPermit
        /// 機能    ： OFFSET/GAIN値使用許可処理
        /// 引数    ： UInt32 offsetCh 下位ビット（Bit0〜Bit7）OFFSET値使用許可ch✕8
        /// 引数    ： UInt32 gainCh   下位ビット（Bit0〜Bit7）GAIN値使用許可ch✕8
        /// 戻り値  ： 成功:true / 失敗:false
        /// 機能説明： OFFSET/GAIN値使用許可処理
        /// </summary>
        private bool SetConvPermit(UInt32 offsetCh, UInt32 gainCh)
        {
            // In the R layout, each of the eight channel permit words (500 plus 200 per channel)
            // gets 0 when the channel's bit is in either mask and 1 otherwise. For example,
            // offsetCh 0x01 and gainCh 0x04 write 0 to ch 0 and 2 and 1 to the rest.
            Boolean ret = false;
            String devAdd = "";

            if (false == m_qCompatibleMode)
            {
                //アドレス値使用許可フラグの操作
                for (Int32 i = 0; i < INTELLIOFFSETGAIN_CH8; i++)
                {
                    devAdd = GetDeviceAddr(OFFSETGAIN_DEVICE_TYPE.OFFSETGAIN_DEVICE_U, (Int32)OFFSETGAIN_BUFFER_DEVICE.OFFSETGAIN_DEVICE_U_DA_CONV_PERMIT + i * 200);
                    UInt32 maskbit = 0x01;
                    UInt32 value = 0;
                    if (0 < ((Int32)offsetCh & maskbit << i) || 0 < ((Int32)gainCh & maskbit << i))
                    {
                        value = 0;
                    }
                    else
                    {
                        value = 1;
                    }

                    ret = Write(OFFSETGAIN_DEVICE_RW_DATATYPE.OFFSETGAIN_DEVICE_RW_WORD, devAdd, value);
                    if (false == ret)
                    {
                        return ret;
                    }
                }
            }
            else
            {
                devAdd = GetDeviceAddr(OFFSETGAIN_DEVICE_TYPE.OFFSETGAIN_DEVICE_U, (Int32)OFFSETGAIN_BUFFER_DEVICE_Q.OFFSETGAIN_DEVICE_U_DA_CONV_PERMIT);
                // The Q layout writes one word holding the low 8 bits of offsetCh inverted, or of
                // gainCh when offsetCh is 0. For example, offsetCh 0x05 writes 0xFA. Only one mask
                // is used when both are given.
                UInt32 uiValue = 0x000000FF;
                if (0 == offsetCh)
                {
                    uiValue = (Byte)~gainCh;
                }
                else
                {
                    uiValue = (Byte)~offsetCh;
                }

                ret = Write(OFFSETGAIN_DEVICE_RW_DATATYPE.OFFSETGAIN_DEVICE_RW_WORD, devAdd, uiValue);
                if (false == ret)
                {
                    return ret;
                }
            }

            UInt32 uiSetValue = 0;

            //設定前に設定デバイスにOFFを書込み
            devAdd = GetDeviceAddr(OFFSETGAIN_DEVICE_TYPE.OFFSETGAIN_DEVICE_Y, (Int32)OFFSETGAIN_COMMON_INTERFACE_DEVICE.OFFSETGAIN_COMMON_INTERFACE_DEVICE_Y_REQUEST);
            // Y+9 handshake as in ShiftMode: the bit is forced off if on, set, X+9 is watched for
            // 0 for about 5 s, and then Y+9 is cleared.
            ret = Read(OFFSETGAIN_DEVICE_RW_DATATYPE.OFFSETGAIN_DEVICE_RW_BIT, devAdd, ref uiSetValue);

            if (false == ret)
            {
                return ret;
            }
            if (0 != uiSetValue)
            {
                ret = Write(OFFSETGAIN_DEVICE_RW_DATATYPE.OFFSETGAIN_DEVICE_RW_BIT, devAdd, 0);		//requestにOFFを反映させないと先に進まない
                if (false == ret)
                {
                    return ret;
                }
            }

            //アドレス値使用許可要求フラグをONにして指示
            ret = Write(OFFSETGAIN_DEVICE_RW_DATATYPE.OFFSETGAIN_DEVICE_RW_BIT, devAdd, 1);		//requestにONを反映

            if (false == ret)
            {
                return ret;
            }

            devAdd = GetDeviceAddr(OFFSETGAIN_DEVICE_TYPE.OFFSETGAIN_DEVICE_X, (Int32)OFFSETGAIN_COMMON_INTERFACE_DEVICE.OFFSETGAIN_COMMON_INTERFACE_DEVICE_X_REQUEST);

            //1秒サイクル送信が走るまで処理を待つ
            OFFSETGAIN_RESULT retWatch = Watch(devAdd, (Int32)OFFSETGAIN_TOGGLE_VALUE.OFFSETGAIN_VALUE_OFF,
                OFFSETGAIN_WRITE_TIMEOUT_DEFAULT, OFFSETGAIN_WATCH_RETRYSPAN_DEFAULT, OFFSETGAIN_DEVICE_RW_DATATYPE.OFFSETGAIN_DEVICE_RW_BIT);

            // TIMEOUT is not reported: it falls through, Y+9 is cleared and the method returns
            // true.
            if (OFFSETGAIN_RESULT.OFFSETGAIN_RESULT_FAILURE == retWatch)
            {
                return ret;
            }

            //Yデバイス設定フラグをオフをする
            devAdd = GetDeviceAddr(OFFSETGAIN_DEVICE_TYPE.OFFSETGAIN_DEVICE_Y, (Int32)OFFSETGAIN_COMMON_INTERFACE_DEVICE.OFFSETGAIN_COMMON_INTERFACE_DEVICE_Y_REQUEST);
            ret = Write(OFFSETGAIN_DEVICE_RW_DATATYPE.OFFSETGAIN_DEVICE_RW_BIT, devAdd, 0);

            if (false == ret)
            {
                return ret;
            }

            return true;
        }

        /// <summary>
        /// 
        /// 機能 : OFFSET/GAIN動作状態の取得
        /// 引数 : OFFSETGAIN_OPERATION_MODE operationMode : OffsetGain動作状態列挙子
        /// 戻り値 : OFFSETGAIN_RESULT           成功:OFFSETGAIN_RESULT_SUCCESS / 失敗:OFFSETGAIN_RESULT_FAILURE 
        /// 機能説明 : OFFSET/GAIN動作モード情報取得
        /// </summary>
        public OFFSETGAIN_RESULT GetOperationModeMonitor(ref OFFSETGAIN_OPERATION_MODE operationMode)
        {
            OFFSETGAIN_RESULT retVal = OFFSETGAIN_RESULT.OFFSETGAIN_RESULT_FAILURE;

            String strDevAdd= "";
            UInt32 uiReadBuffer = 0;
            // UNKNOWN (-1) is set first and kept on a read failure. The word at 0x3C comes from
            // the R-layout enum whichever layout is set, and it is cast without a range check, so
            // a value such as 7 becomes an undeclared enum value.
            operationMode = OFFSETGAIN_OPERATION_MODE.OFFSETGAIN_OPERATION_MODE_UNKNOWN;

            //読出し
            strDevAdd = GetDeviceAddr(OFFSETGAIN_DEVICE_TYPE.OFFSETGAIN_DEVICE_U, (Int32)OFFSETGAIN_BUFFER_DEVICE.OFFSETGAIN_DEVICE_MONITOR_OPERATION_MODE);

            // 動作モードモニタ値読込み
            if (true == Read(OFFSETGAIN_DEVICE_RW_DATATYPE.OFFSETGAIN_DEVICE_RW_WORD, strDevAdd, ref uiReadBuffer))
            {
                operationMode = (OFFSETGAIN_OPERATION_MODE)(Int32)uiReadBuffer;
                retVal = OFFSETGAIN_RESULT.OFFSETGAIN_RESULT_SUCCESS;
            }

            return retVal;
        }

        /// <summary>
        /// 
        /// 機能: 指定スロットに搭載しているユニットのバージョン取得
        /// 引数: int32                    slotNo :       スロット番号
        /// 引数: ref ushort usFWVersion :       バージョン
        /// 戻り値: BOOL                  OK=TRUE, NG=FALSE
        /// </summary>
        public Boolean GetUnitFWVersion(Int32 slotNo, ref UInt16 usFWVersion)
        {
            // Uses the same two-call fetch and record walk as GetSwitchInformationData, on the
            // other system information table. usFWVersion is written only when the slot's record
            // has flag 0x0004. If no record matches, the method returns true without writing a
            // version.
            Byte[] buf = null;
            Int32 reqSize = -1;
            Boolean ret = true;
            const UInt16 zenInfo = (UInt16)SYSMON_INFO1.INFO_SYSTEM_STATE_USER_SERVICE;	// ユーザサービス情報を指定

            GetCabClient();

            // NULLの場合はエラー
            if (null == m_dzClient)
            {
                return false;
            }

            Int32 nRet = 0;
            // データなし？NG
            if (false == m_dzClient.GetSystemInformationData(zenInfo, slotNo,
                ref reqSize, ref buf, ref nRet))
            {
                return false;
            }

            // reqSize from the first call sizes the buffer. The walk then trusts the size words
            // inside it and stops at reqSize.
            buf = new Byte[reqSize];
            if (false == m_dzClient.GetSystemInformationData(zenInfo, slotNo,
                ref reqSize, ref buf, ref nRet))
            {
                return false;
            }

            UInt64 ofs = 0;
            UInt64 maxsize = (UInt64)reqSize;
            UInt64 no = 0;
            UInt64 typeBuf = 0;
            Int64 cabNo = 0;
            UInt16 cabType = 0;

            while (ofs < maxsize)
            {
                UInt16 size = (UInt16)BitConverter.ToUInt16(buf, (int)ofs);

                // Record slotNo+1 is the slot's record, as in GetSwitchInformationData. Here the
                // type word at byte 4 needs bit 0x0004.
                if (cabNo == (slotNo + 1))
                {	//自分のスロット番号に対し、構造情報有りだったら
                    typeBuf = ofs + 4;
                    cabType = (UInt16)BitConverter.ToUInt16(buf, (int)(typeBuf));
                    if (0 == (0x0004 & cabType))
                    {	//固有情報なし
                        ret = false;
                        break;
                    }

                    // The two bytes at offset 16 of the record are ASCII digits parsed as decimal,
                    // so bytes '1' and '2' give 12. Convert.ToUInt16 throws FormatException when
                    // they are not digits.
                    typeBuf = ofs + 16;
                    //Byte配列からString変換
					Byte[] ver = new Byte[2];
					String verString = "";
                    ver[0] = buf[typeBuf];			//BIN/DEC変換
                    ver[1] = buf[typeBuf + 1];		//BIN/DEC変換
                    verString = System.Text.Encoding.ASCII.GetString(ver);		//BIN/DEC変換
                    usFWVersion = Convert.ToUInt16(verString);	// 固有情報、型式　16進数表記下一桁　BIN/DEC変換
                    break;
                }

                ofs += (((UInt64)size + 1) * 2); // ヘッダと本体を丸めたバイト数
                cabNo++;
            }
            return ret;
        }

        /// <summary>
        /// One monitor group: the count of entries filled and up to 16 values. value is null until
        /// initialize runs, so the struct must be initialized before it is indexed.
        /// </summary>
        private struct ST_OFFSETGAIN_UNIT_HW_INFO
        {
            public UInt16 count;
            public UInt16[] value;

            public void initialize()
            {
                count = 0;
                value = new UInt16[16];
            }
        }

        /// <summary>
        /// The values double as slot indexes into Read's and Write's three-slot arrays, and only 0
        /// and 1 are handled.
        /// </summary>
        public enum OFFSETGAIN_DEVICE_RW_DATATYPE : int
        {
            OFFSETGAIN_DEVICE_RW_BIT = 0,
            OFFSETGAIN_DEVICE_RW_WORD = 1,
        }

        /// <summary>
        /// Selects the address format in GetDeviceAddr. UNKNOWN yields an empty string.
        /// </summary>
        public enum OFFSETGAIN_DEVICE_TYPE : int
        {
            OFFSETGAIN_DEVICE_UNKNOWN = 0,
            OFFSETGAIN_DEVICE_X = 1,
            OFFSETGAIN_DEVICE_Y = 2,
            OFFSETGAIN_DEVICE_U = 3,
        }

        public enum OFFSETGAIN_GROUP_TYPE : int
        {
            OFFSETGAIN_GROUP_AD = 0,
            OFFSETGAIN_GROUP_DA = 1,
            OFFSETGAIN_GROUP_TI = 2,
        }

        /// <summary>
        /// The outcome of GetMode and the target of ShiftMode, which accepts only STANDARD and
        /// OFFSETGAIN.
        /// </summary>
        public enum OFFSETGAIN_MODE : int
        {
            OFFSETGAIN_MODE_UNKNOWN = 0,
            OFFSETGAIN_MODE_STANDARD = 1,
            OFFSETGAIN_MODE_OFFSETGAIN = 2,
        }

        /// <summary>
        /// Cast straight from the operation mode monitor word, so values not listed still pass
        /// through as numbers.
        /// </summary>
        public enum OFFSETGAIN_OPERATION_MODE : int
        {
            OFFSETGAIN_OPERATION_MODE_UNKNOWN = -1,
            OFFSETGAIN_OPERATION_MODE_STANDARD_H = 0,
            OFFSETGAIN_OPERATION_MODE_STANDARD_M = 1,
            OFFSETGAIN_OPERATION_MODE_STANDARD_L = 2,
            OFFSETGAIN_OPERATION_MODE_SIMULTANEOUS = 3,
            OFFSETGAIN_OPERATION_MODE_UNIT_SYNC = 4,
            OFFSETGAIN_OPERATION_MODE = 5,
            OFFSETGAIN_OPERATION_MODE_NORMAL_WAVEFORM = 11,
        }

        /// <summary>
        /// SUCCESS, FAILURE for communication errors or a failed slot check, and TIMEOUT when the
        /// unit did not answer in time. Watch also yields these three.
        /// </summary>
        public enum OFFSETGAIN_RESULT : int
        {
            OFFSETGAIN_RESULT_SUCCESS = 0,
            OFFSETGAIN_RESULT_FAILURE = 1,
            OFFSETGAIN_RESULT_TIMEOUT = 2,
        }

        /// <summary>
        /// Written to request bits and words, and compared by Watch against the value read.
        /// </summary>
        public enum OFFSETGAIN_TOGGLE_VALUE : int
        {
            OFFSETGAIN_VALUE_OFF = 0,
            OFFSETGAIN_VALUE_ON = 1,
        }

        /// <summary>
        /// Indexes into m_unitHWInfo. MAX is the count, four, and bounds GetUnitHWInfo's group
        /// loop.
        /// </summary>
        public enum OFFSETGAIN_UNIT_HW_ITEM : int
        {
            OFFSETGAIN_UNIT_HW_LED_EQUIP = 0,
            OFFSETGAIN_UNIT_HW_LED_DETAIL = 1,
            OFFSETGAIN_UNIT_HW_SW_EQUIP = 2,
            OFFSETGAIN_UNIT_HW_SW_DETAIL = 3,
            OFFSETGAIN_UNIT_HW_ITEM_MAX = 4,
        }

        /// <summary>
        /// Data kind numbers passed as Int32 to GetSystemMonitorDataRunForX. The code here requests
        /// XY_INFO, UNIT_ONLYCODE and DETAIL_MON2.
        /// </summary>
        public enum SYSMON_DATA : int
        {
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
            UNIT_JISSO2 = 18,
        }
    }
}
