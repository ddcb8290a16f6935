/*
 * Wraps one lazily created unit-tool controller client and routes device monitoring, device
 * writing, unit selection and system-monitor checks through it. Most public methods first call
 * GetCabClient. It builds the proxy, runs Initialize and then SetInitialParameter, and keeps the
 * result in m_dzClient. If any step fails, the proxy is disposed so the next call tries again. The
 * monitoring and writing wrappers each forward one call with a scratch status variable and return
 * only its boolean result. CheckSysMonData and GetCPUErr open the system monitor, read raw byte
 * tables, decode bit fields and close it again. Tarminat disposes the client.
 */
using System;
using System.Linq;

namespace Mileria.GXW3.Dialog.UnitTool.UnitToolOperation.Managed.UnitToolGroup.AutoTuningTypeL
{
    /// <summary>
    /// GX内便利機能クラス
    /// </summary>
    public class CGD2ConfigCabIf
    {
        /// <summary> 同一エラー置き換えあり</summary>
        public const uint DZDEF_MMFILTERING_NON = 0x00000000;
        /// <summary> 同一エラー置き換えなし</summary>
        public const uint DZDEF_MMFILTERING_REPLACE_SAMEERROR = 0x00000001;
        /// <summary> 未登録</summary>
        public const uint MON_REGIST_UNREGIST = 0;
        /// <summary> 登録済み</summary>
        public const uint MON_REGIST_REGIST = 1;
        /// <summary> 監視中</summary>
        public const uint MON_REGIST_EXECUTING = 2;
        /// <summary> 一時登録解除</summary>
        public const uint MON_REGIST_RELEASE_TMP = 3;

        #region エラーコード
        /// <summary>DNAVI ESエラー 同一エラー登録エラー</summary>
        public const uint DNAVI_FAKE_ESERR__MM_SAME_ERROR = 0x0180FFF0;
        /// <summary>アクセスポイント設定 オープンエラー</summary>
        public const uint ESCOMM_ALREADY_OPEN_ERR = 0x01808001;
        /// <summary>チャンネル番号エラー</summary>
        public const uint ESCOMM_CHANNEL_NUMBER_ERR = 0x01808002;
        /// <summary>ドライバ未起動エラー</summary>
        public const uint ESCOMM_DRIVER_NOT_RUN_ERR = 0x01808003;
        /// <summary>イベント作成エラー</summary>
        public const uint ESCOMM_CREATE_OVERLAPEVENT_ERR = 0x01808004;
        /// <summary>MUTEX作成エラー</summary>
        public const uint ESCOMM_CREATE_MUTEX_ERR = 0x01808005;
        /// <summary>ソケットエラー</summary>
        public const uint ESCOMM_SOCKETOBJECT_CREATE_ERR = 0x01808006;
        /// <summary>ソケットエラー</summary>
        public const uint ESCOMM_SOCKET_CREATE_ERR = 0x01808007;
        /// <summary>ソケットエラー</summary>
        public const uint ESCOMM_SOCKET_CONNECT_ERR = 0x01808008;
        /// <summary>CommからのErrorReturn</summary>
        public const uint ESCOMM_OPEN_COMM_ERR = 0x01808009;
        /// <summary>SetupComm異常</summary>
        public const uint ESCOMM_SET_BUFFER_SIZE_ERR = 0x0180800A;
        /// <summary>GetCommState異常</summary>
        public const uint ESCOMM_GET_COMM_ERR = 0x0180800B;
        /// <summary>SetCommState異常</summary>
        public const uint ESCOMM_SET_COMM_ERR = 0x0180800C;
        /// <summary>SetCommTimeout異常</summary>
        public const uint ESCOMM_SET_TIMEOUT_ERR = 0x0180800D;
        /// <summary>共有メモリオープン失敗</summary>
        public const uint ESCOMM_SHAREDMEMORY_OPEN_ERR = 0x0180800E;
        /// <summary>アクセスポイント設定 クローズエラー</summary>
        public const uint ESCOMM_ALREADY_CLOSE_ERR = 0x01808101;
        /// <summary>通信クローズ失敗</summary>
        public const uint ESCOMM_CLOSE_COMM_ERR = 0x01808102;
        /// <summary>ドライバにクローズ通知できない</summary>
        public const uint ESCOMM_DRIVER_CLOSE_ERR = 0x01808103;
        /// <summary>イベント無効処理にてエラー</summary>
        public const uint ESCOMM_OVERLAPPEDEVENT_CLOSE_ERR = 0x01808104;
        /// <summary>MUTEXのクローズ処理にてエラー</summary>
        public const uint ESCOMM_CLOSE_MUTEX_ERR = 0x01808105;
        /// <summary>COMクローズ失敗</summary>
        public const uint ESCOMM_CLOSE_COM_ERR = 0x01808106;
        /// <summary>送信データ送信時のエラー</summary>
        public const uint ESCOMM_SEND_ERR = 0x01808201;
        /// <summary>送信データが５１２byte以上(NetUSB)</summary>
        public const uint ESCOMM_MAX_BUFFSIZE_OVER_ERR = 0x01808202;
        /// <summary>送受信キューが消去出来ない</summary>
        public const uint ESCOMM_CLEAR_QUE_ERR = 0x01808203;
        /// <summary>受信データ取得時のエラー</summary>
        public const uint ESCOMM_RECEIVE_ERR = 0x01808301;
        /// <summary>送信されていない</summary>
        public const uint ESCOMM_NOT_SEND_ERR = 0x01808302;
        /// <summary>(ドライバ内)Que制御でエラー</summary>
        public const uint ESCOMM_MESSEGE_QUE_RECEIVE_ERR = 0x01808303;
        /// <summary>アプリ側受信バッファ容量不足</summary>
        public const uint ESCOMM_BUFFER_NOT_ENOUGH_ERR = 0x01808304;
        /// <summary>制御コード使用時の指示に異常あり</summary>
        public const uint ESCOMM_CHANGE_COMM_CONTROL_ERR = 0x01808401;
        /// <summary>該当ファンクションが存在しない</summary>
        public const uint ESCOMM_FUNCTION_VALUE_ERR = 0x01808402;
        /// <summary>GetProcAddress異常</summary>
        public const uint ESCOMM_SET_FUNCTION_ERR = 0x01808403;
        /// <summary>OpenされてないのにChangeを行った</summary>
        public const uint ESCOMM_NOT_OPEN_ERR = 0x01808404;
        /// <summary>異常ﾊﾟﾗﾒｰﾀ　通信方式の違い　Byte,TCP/IP</summary>
        public const uint ESCOMM_COMBINATION_VALUE_ERR = 0x01808405;
        /// <summary>異常ﾊﾟﾗﾒｰﾀ　BAUDをはみ出た</summary>
        public const uint ESCOMM_BAUDRATE_VALUE_ERR = 0x01808406;
        /// <summary>異常ﾊﾟﾗﾒｰﾀ　BITLENをはみ出た</summary>
        public const uint ESCOMM_BITSIZE_VALUE_ERR = 0x01808407;
        /// <summary>異常ﾊﾟﾗﾒｰﾀ　ﾊﾟﾘﾃｨをはみ出た</summary>
        public const uint ESCOMM_PARITY_VALUE_ERR = 0x01808408;
        /// <summary>異常ﾊﾟﾗﾒｰﾀ　STOPBITをはみ出た</summary>
        public const uint ESCOMM_STOPBIT_VALUE_ERR = 0x01808409;
        /// <summary>異常ﾊﾟﾗﾒｰﾀ</summary>
        public const uint ESCOMM_VALUE_ERR = 0x0180840A;
        /// <summary>ﾀｲﾑｱｳﾄ</summary>
        public const uint ESCOMM_TIMEOUT_ERR = 0x0180840B;
        /// <summary>未接続状態</summary>
        public const uint ESCOMM_NOT_CONNECT_ERR = 0x0180840C;
        /// <summary>既に接続済み</summary>
        public const uint ESCOMM_ALREADY_CONNECT_ERR = 0x0180840D;
        /// <summary>アタッチ済み</summary>
        public const uint ESCOMM_ATTACH_FAILED_ERR = 0x0180840E;
        /// <summary>CD on</summary>
        public const uint ESCOMM_GET_MODEM_STATUS_ERR = 0x0180840F;
        /// <summary>CD off</summary>
        public const uint ESCOMM_CD_SIGNAL_OFF_ERR = 0x01808410;
        /// <summary>パスワード拒否</summary>
        public const uint ESCOMM_TEL_PASSWORD_ERR = 0x01808411;
        /// <summary>ｱｸｾｽｺｰﾄﾞ拒否</summary>
        public const uint ESCOMM_TEL_ACCESS_ERR = 0x01808412;
        /// <summary>ﾓﾃﾞﾑで一意に決まるｺｰﾙﾊﾞｯｸ情報が異常</summary>
        public const uint ESCOMM_CALLBACK_INF_ERR = 0x01808413;
        /// <summary>電話番号異常</summary>
        public const uint ESCOMM_CALLBACK_TELNUMBER_ERR = 0x01808414;
        /// <summary>ﾕｰｻﾞｷｬﾝｾﾙ処理</summary>
        public const uint ESCOMM_CALLBACK_CANCEL_ERR = 0x01808415;
        /// <summary>Load失敗</summary>
        public const uint ESCOMM_USBD_LOAD_ERR = 0x01808501;
        /// <summary>ドライバはOpen出来ない(aceID/Pass異常）</summary>
        public const uint ESCOMM_USBD_OPEN_ERR = 0x01808502;
        /// <summary>送信異常</summary>
        public const uint ESCOMM_USBD_SEND_ERR = 0x01808503;
        /// <summary>受信異常</summary>
        public const uint ESCOMM_USBD_RECEIVE_ERR = 0x01808504;
        /// <summary>タイムアウト</summary>
        public const uint ESCOMM_USBD_TIMEOUT_ERR = 0x01808505;
        /// <summary>初期化失敗（ドライバ処理中異常）</summary>
        public const uint ESCOMM_USBD_INIT_ERR = 0x01808506;
        /// <summary>ドライバへメッセージ送信異常</summary>
        public const uint ESCOMM_USBD_MISC_ERR = 0x01808507;

        /// <summary>メモリ取得エラー</summary>
        public const uint ESMON_REQUEST_BUFFER_ERR = 0x02000001;
        /// <summary>共有メモリのバッファサイズエラー</summary>
        public const uint ESMON_SHAREMEM_ERR = 0x02000002;
        /// <summary>手配したデバイスメモリの取得エラー</summary>
        public const uint ESMON_MEMORYSLOT_ERR = 0x02000003;
        /// <summary>手配したデバイスメモリの開放エラー</summary>
        public const uint EMON_NEW_MEMORY_ERR = 0x02000004; //memory.cpp +49 用
        /// <summary>
        /// Shares the value 0x02000004 with EMON_NEW_MEMORY_ERR above, so a comparison against
        /// either constant matches the same error code.
        /// </summary>
        public const uint ESMON_NEW_MEMORY_ERR = 0x02000004;
        /// <summary>登録されていないデバイスのエラー</summary>
        public const uint ESMON_ERR_DEVICE_NOTREGIST = 0x02000005;
        /// <summary>LOGGERモジュールでエラーが発生して動作停止中</summary>
        public const uint ESMON_LOGGERSTOP_ERR = 0x02000006;
        /// <summary>GetCurValue開始エラーエラー</summary>
        public const uint ESMON_NO_GET_CURVALUE = 0x02000010;  //UT単4デバイス変更

        /// <summary>各メソッド実行タイムアウトエラー</summary>
        public const uint ESCOMM_RESOURCE_TIMEOUT_ERR = 0x01801001;
        /// <summary>Open(データが不揃い）</summary>
        public const uint ESCOMM_OPEN_ERR = 0x01801002;

        /// <summary>Openされていない</summary>
        public const uint ESCOMM_NOOPEN_ERR = 0x01801003;
        /// <summary>オープンタイプ異常</summary>
        public const uint ESCOMM_OPEN_TYPE_ERR = 0x01801004;
        /// <summary>ポート種類異常</summary>
        public const uint ESCOMM_PORT_TYPE_ERR = 0x01801005;
        /// <summary>ユニット種類異常</summary>
        public const uint ESCOMM_UNIT_TYPE_ERR = 0x01801006;
        /// <summary>PC種類異常</summary>
        public const uint ESCOMM_CPU_TYPE_ERR = 0x01801007;
        /// <summary>アクセス局種類異常</summary>
        public const uint ESCOMM_ACCESS_STATION_ERR = 0x01801008;
        /// <summary>レジストリオープン失敗</summary>
        public const uint ESCOMM_REGISTKEY_OPEN_ERR = 0x01801009;
        /// <summary>データ送受パケット異常</summary>
        public const uint ESCOMM_PACKET_TYPE_ERR = 0x0180100A;
        /// <summary>データ送受パケットプロトコル異常</summary>
        public const uint ESCOMM_PROTOCOL_TYPE_ERR = 0x0180100B;
        /// <summary>レジストリ取得異常　（この場合起動がおかしい）</summary>
        public const uint ESCOMM_REGIST_RETREIVAL_ERR = 0x0180100C;
        /// <summary>GetProcAddress異常 （この場合起動がおかしい）</summary>
        public const uint ESCOMM_GETPROCADDRESS_ERR = 0x0180100D;
        /// <summary>FreeLibrary異常（この場合終了処理がおかしい）</summary>
        public const uint ESCOMM_UNLOAD_LIBRARY_ERR = 0x0180100E;
        /// <summary>ＰＣからＭＥＬＳＥＣの応答無し 回線異常（仕様環境）</summary>
        public const uint ESCOMM_OBJECT_ACCESS_ERR = 0x0180100F;

        /// <summary>送信先からの返信具合により発生</summary>
        public const uint ESCOMM_RECEIVE_DATA_ERR = 0x01802007;
        /// <summary>動作条件リトライなしエラー</summary>
        public const uint ESCOMM_CONDITION_FAIL_ERR = 0x01802045;

        #endregion

        /// <summary>参照モード</summary>
        public const short MODE_READ = 0x0000;
        /// <summary>書き込みモード</summary>
        public const short MODE_WRITE = (0x1000 | 0x0010 | 0x0001);

        /// <summary>監視デバイスの区切り文字</summary>
        private const char MONITOR_DEVICE_DELIMITER = '\0';
        /// <summary>Xデバイス</summary>
        private const string DEVICE_X = "X";
        /// <summary>Yデバイス</summary>
        private const string DEVICE_Y = "Y";
        /// <summary>ビット指定の区切り文字</summary>
        private const char PERIOD = '.';
        /// <summary>空きスロット状態の最大数</summary>
        private const int SYSMON_MAXSLOT = 42;

        /// <summary>
        /// Assert
        /// </summary>
        /// <param name="p">bool型式</param>
        public void ASSERT(bool p)
        {

        }

        /// <summary>
        /// Created lazily by GetCabClient and released by DeleteCabClient. Every public wrapper
        /// calls GetCabClient first, and a client whose initialization failed is released again,
        /// so it stays null.
        /// </summary>
        private Mileria.GXW3.Dialog.UnitTool.UnitToolOperation.Managed.UnitToolGroup.UnitToolCommonOperationController.IUnitToolCommonOperationController m_dzClient;

        /// <summary>
        /// SUCCESS and FAIL are the codes GetCabClient returns, and DLG_OK is the value
        /// ShowUnitSelectDlg expects back from DoModal. TRUE and FALSE are only aliases for the C#
        /// literals.
        /// </summary>
        private const uint SUCCESS = 0x00000000;
        private const int DLG_OK = 1;
        private const uint FAIL = 0x00000001;
        private const bool TRUE = true;
        private const bool FALSE = false;

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public CGD2ConfigCabIf()
        {}

        /// <summary>
        /// CPU種別取得
        /// </summary>
        /// <returns></returns>
        public bool NeoWhoAreYou()
        {
            // GetCabClient returns nonzero only when the client could not be created or
            // initialized; in that case this method returns false at once.
            uint dwRet = 0x00000000;
            dwRet = GetCabClient();
            if (dwRet != 0x00000000)
            {
                return false;
            }
            // The query inputs are fixed: process ID 0, channel 1, a null IP string, ARP use 1 and
            // one support-information slot. Every ref output lands in a local that is not read
            // after the call.
            int dwProcID = 0;
            int dwChannelNo = 1;
            string pszIP = null;
            int dwArpUse = 1;
            int pdwCPUType = 0;
            int pdwConnectionType = 0;
            uint pdwTempSupportInformationArrayNum = 0;
            int dwSupportInformationArrayNum = 1;
            uint p_Dword = 0;
            int dwTempSupportInformationArray = 0;
            if (!m_dzClient.NeoWhoAreYou(ref dwProcID,
                                         dwChannelNo,
                                         pszIP,
                                         dwArpUse,
                                         ref pdwCPUType,
                                         ref pdwConnectionType,
                                         ref pdwTempSupportInformationArrayNum,
                                         dwSupportInformationArrayNum,
                                         ref p_Dword,
                                         ref dwTempSupportInformationArray))
            {
                // When the query fails, the last error code and its message text are read into
                // locals and go no further.
                m_dzClient.GetLastError(ref dwRet);
                string szErrorMessage = "";
                m_dzClient.GetErrorMessage(dwRet, ref szErrorMessage);
            }
            // Reached after both outcomes of the query, so true here only means that a client
            // exists.
            return true;
        }

        /// <summary>
        /// ユニット選択
        /// </summary>
        /// <param name="ioAddress"></param>
        /// <param name="unitCode"></param>
        /// <returns></returns>
        public bool ShowUnitSelectDlg(string title, Mileria.GXW3.Dialog.UnitTool.UnitToolOperation.Managed.UnitToolGroup.UnitToolCommonOperationController.ST_GD2COMUIINTELLITOOL_UNITCODETYPE[] filterAry, ref int ioAddress, ref ushort unitCode, ref string unitName)
        {
            // The return code is ignored here. If Initialize or SetInitialParameter failed,
            // m_dzClient is null and the method returns false.
            GetCabClient();
            if (m_dzClient == null)
            {
                return false;
            }
            // The title and the code filter are set on the client before DoModal, so the dialog it
            // runs is built with them.
            m_dzClient.SetTitle(title);

            m_dzClient.SetCodeFilterAry(filterAry, true);
            // Any result other than DLG_OK (1) returns false and leaves ioAddress, unitCode and
            // unitName unchanged.
            if (DLG_OK != m_dzClient.DoModal())
            {//ﾕｰｻﾞがOKを押下しなかった場合
                return false;
            }
            // The three outputs are read back from the client only after the dialog has closed
            // with DLG_OK.
            ioAddress = m_dzClient.GetStartIO();
            // The int from GetProperCode is cast to ushort; in the default unchecked context this
            // keeps the low 16 bits.
            unitCode = (ushort)m_dzClient.GetProperCode();
            unitName = m_dzClient.GetUnitName();
            return true;
        }

        /// <summary>
        /// ISystem.GetLastError の代理メソッド
        /// </summary>
        /// <param name="dwRet"></param>
        public void GetLastError(ref uint dwRet)
        {
            // Unlike most wrappers, this method and GetErrorMessage use m_dzClient without calling
            // GetCabClient. A client must already exist, for example after Initialize or an
            // earlier operation; if m_dzClient is null the call throws NullReferenceException.
            m_dzClient.GetLastError(ref dwRet);
        }
        /// <summary>
        /// ISystem.GetErrorMessage の代理メソッド
        /// </summary>
        /// <param name="dwRet">エラーコード</param>
        /// <param name="szErrorMessage">エラーメッセージ</param>
        public void GetErrorMessage(uint dwRet, ref string szErrorMessage)
        {
            m_dzClient.GetErrorMessage(dwRet, ref szErrorMessage);
        }

        /// <summary>
        /// ランダムデバイス監視用IFをCreateする。
        /// </summary>
        /// <returns>成功/失敗</returns>
        public bool MMRandomDeviceCreate()
        {
            // The client writes its status code into pdwRet, but the value is dropped and only the
            // boolean result is returned. The other monitoring and writing wrappers below follow
            // the same pattern.
            GetCabClient();
            if (m_dzClient == null)
            {
                return false;
            }
            int pdwRet = 0;
            return m_dzClient.MMRandomDeviceCreate(ref pdwRet);
        }

        /// <summary>
        /// ランダムデバイス監視用IFにてOpen処理を実施する。
        /// </summary>
        /// <param name="lCycleTime"></param>
        /// <returns></returns>
        public bool MMRandomDeviceCrtOpen(int lCycleTime)
        {
            GetCabClient();
            if (m_dzClient == null)
            {
                return false;
            }
            int pdwRet = 0;
            // lCycleTime is forwarded unchanged; the client decides how it is used.
            return m_dzClient.MMRandomDeviceCrtOpen(lCycleTime, ref pdwRet);
        }


        /// <summary>
        /// デバイス書込み機能用IFにおいてOpen処理を実施する
        /// </summary>
        /// <returns></returns>
        public bool DeviceWriteOpen()
        {
            // The write wrappers (open, run, close) each call GetCabClient again. If client
            // creation failed, they return false without reaching the client.
            GetCabClient();
            if (m_dzClient == null)
            {
                return false;
            }
            int pdwRet = 0;
            return m_dzClient.DeviceWriteOpen(ref pdwRet);
        }

        /// <summary>
        /// デバイス書込み機能用IFにおいてClose処理を実施する。
        /// </summary>
        /// <returns></returns>
        public bool DeviceWriteClose()
        {
            GetCabClient();
            if (m_dzClient == null)
            {
                return false;
            }
            int pdwRet = 0;
            return m_dzClient.DeviceWriteClose(ref pdwRet);
        }

        /// <summary>
        /// ランダムデバイス監視用IFにてOpenしたものをClose処理する。
        /// </summary>
        /// <returns></returns>
        public bool MMRandomDeviceCrtOpenClose()
        {
            GetCabClient();
            if (m_dzClient == null)
            {
                return false;
            }
            int pdwRet = 0;
            return m_dzClient.MMRandomDeviceCrtOpenClose(ref pdwRet);
        }

        /// <summary>
        /// ランダムデバイス監視用IFにてClose処理を実施する。
        /// </summary>
        /// <returns></returns>
        public bool MMRandomDeviceCreateClose()
        {
            GetCabClient();
            if (m_dzClient == null)
            {
                return false;
            }
            int pdwRet = 0;
            return m_dzClient.MMRandomDeviceCreateClose(ref pdwRet);
        }

        /// <summary>
        /// ランダムデバイス監視処理を実施する。
        /// </summary>
        /// <param name="dwLength"></param>
        /// <param name="lpszDevice"></param>
        /// <param name="lpdwValue"></param>
        /// <returns></returns>
        public bool MMRandomDeviceStart(uint dwLength, string lpszDevice, uint lpdwValue)
        {
            GetCabClient();
            if (m_dzClient == null)
            {
                return false;
            }
            // Only word devices are registered. The bit, timer and buffer-bit counts are zero with
            // empty device strings, and lpszDevice goes in as the word-device list with dwLength
            // as its count.
            ulong dwBitLength = 0;
            ulong dwWordLength = dwLength;
            ulong dwTimerLength = 0;
            ulong dwBufBitLength = 0;
            string lpszBitDevice = "";
            string lpszWordDevice = lpszDevice;
            string pszDigitalSetDevice = "";
            string pszIntegerSetDevice = "";
            int pdwRet = 0;
            return m_dzClient.MMRandomDeviceStart(dwBitLength, dwWordLength, dwTimerLength,
                    dwBufBitLength, lpszBitDevice, lpszWordDevice, pszDigitalSetDevice, pszIntegerSetDevice, ref pdwRet);
        }

        /// <summary>
        /// ランダムデバイス監視処理を停止する
        /// </summary>
        /// <returns></returns>
        public bool MMRandomDeviceStop()
        {
            GetCabClient();
            if (m_dzClient == null)
            {
                return false;
            }
            int pdwRet = 0;
            return m_dzClient.MMRandomDeviceStop(ref pdwRet);
        }

        /// <summary>
        /// ランダムデバイス監視において手配したデバイスメモリを全て開放する。
        /// </summary>
        /// <returns></returns>
        public bool MMRandomDeviceDeleteAll()
        {
            GetCabClient();
            if (m_dzClient == null)
            {
                return false;
            }
            int pdwRet = 0;
            return m_dzClient.MMRandomDeviceDeleteAll(ref pdwRet);
        }

        /// <summary>
        /// ランダムデバイス監視バッファから指定したデバイスをデバイスの数分数取得する。
        /// </summary>
        /// <param name="lpdwLength"></param>
        public bool MMRandomDeviceGetValue(ref uint lpdwLength, ref int lplConditionResult, ref int lplStepResult, ref uint[] lpdwValue)
        {
            // Both result outputs are reset to zero first and never written again, so they read 0
            // on every path, including a missing client.
            lplConditionResult = 0;
            lplStepResult = 0;
            GetCabClient();
            if (m_dzClient == null)
            {
                return false;
            }
            ulong dwBitLength = 0;
            ulong dwWordLength = lpdwLength;
            ulong dwTimerLength = 0;
            ulong dwBufBitLength = 0;
            // The bit, timer and buffer arrays have length zero. The word array is sized to
            // lpdwLength, so lpdwLength 3 gives a ushort[3] buffer for the client to fill.
            ushort[] lpdwBitValue = new ushort[dwBitLength];
            ushort[] lpdwWordValue = new ushort[dwWordLength];
            ulong[] pdwTimerValue = new ulong[dwTimerLength];
            ulong[] pdwBufBitValue = new ulong[dwBufBitLength];
            int pdwRet = 0;

            // Counts and arrays go by ref, so the client may replace them. The copy below reads
            // whatever word array comes back.
            bool bRet = m_dzClient.MMRandomDeviceGetValue(ref dwBitLength, ref dwWordLength, ref dwTimerLength,
                    ref dwBufBitLength, ref lpdwBitValue, ref lpdwWordValue, ref pdwTimerValue, ref pdwBufBitValue, ref pdwRet);

            // Copies lpdwLength words into lpdwValue whether or not bRet is true, widening each
            // ushort to uint. lpdwValue must hold at least lpdwLength elements. If the returned
            // word array is shorter, the indexing throws IndexOutOfRangeException.
            for (int i = 0; i < (long)lpdwLength; i++)
            {
                lpdwValue[i] = lpdwWordValue[i];
            }
            return bRet;
        }

        /// <summary>
        /// ディバイス書込み機能　形式ファイル指定形にて下記の形式の情報を送信し書込み処理を実施する。
        /// </summary>
        /// <param name="lpszDevice"></param>
        ///           lpszDevice           存在するデバイス名（ビット＋ワードデバイス区切りstringで
        ///                                                    文字列が一つ増える。
        ///                                                   監視デバイス区切りは'\0'
        /// <param name="lpdwValue"></param>
        /// <param name="dwLength"></param>
        /// <returns></returns>
        public bool DeviceWriteRun(string lpszDevice, ushort[] lpdwValue, uint dwLength)
        {
            GetCabClient();
            if (m_dzClient == null)
            {
                return false;
            }
            // デバイスをビットとワードに分離して、数値も分離する。
            string[] lpszDevArray = lpszDevice.Split(MONITOR_DEVICE_DELIMITER);
            System.Collections.Generic.List<string> lpszBitDefList = new System.Collections.Generic.List<string>();
            System.Collections.Generic.List<string> lpszWordDefList = new System.Collections.Generic.List<string>();
            System.Collections.Generic.List<ushort> lpdwBitValueList = new System.Collections.Generic.List<ushort>();
            System.Collections.Generic.List<ushort> lpdwWordValueList = new System.Collections.Generic.List<ushort>();
            ulong nBitLength = 0;
            ulong nWordLength = 0;
            ulong nDevIndex = 0;
            // Sorts each of the first dwLength entries. Names starting with X or Y, or containing
            // '.', become bit devices; all others become word devices, and each value stays paired
            // with its name. Example: X10, D100 and D200.3 split by '\0' with values {1, 500, 0}
            // and dwLength 3 give bits X10 and D200.3 with {1, 0}, and word D100 with {500}. The
            // split must yield at least dwLength parts and lpdwValue must hold dwLength values, or
            // indexing throws; extra parts are ignored.
            for (nDevIndex = 0; nDevIndex < dwLength; ++nDevIndex)
            {
                if (lpszDevArray[nDevIndex].StartsWith(DEVICE_X)
                    || lpszDevArray[nDevIndex].StartsWith(DEVICE_Y)
                    || lpszDevArray[nDevIndex].Contains(PERIOD))
                {
                    nBitLength++;
                    lpszBitDefList.Add(lpszDevArray[nDevIndex]);
                    lpdwBitValueList.Add(lpdwValue[nDevIndex]);
                }
                else
                {
                    nWordLength++;
                    lpszWordDefList.Add(lpszDevArray[nDevIndex]);
                    lpdwWordValueList.Add(lpdwValue[nDevIndex]);
                }
            }
            // ビットデバイスとワードデバイスを構築して、
            // 数値も構築する。
            string lpszBitDef = String.Join(MONITOR_DEVICE_DELIMITER.ToString(), lpszBitDefList);
            // Each group is rejoined with the same '\0' delimiter, and an empty group becomes an
            // empty string. In the example above, the bit list is X10 and D200.3 joined by '\0',
            // and the word list is just D100.
            string lpszWordDef = String.Join(MONITOR_DEVICE_DELIMITER.ToString(), lpszWordDefList);
            ushort[] lpdwBitValue = lpdwBitValueList.ToArray();
            ushort[] lpdwWordValue = lpdwWordValueList.ToArray();
            // Timer and buffer-bit data are sent with counts of 0 and empty device strings,
            // alongside these one-element arrays.
            ulong[] pdwTimerValue = new ulong[1];
            ulong[] pdwBufBitValue = new ulong[1];

            int pdwRet = 0;
            return m_dzClient.DeviceWriteRun(nBitLength, nWordLength, 0, 0, lpszBitDef, lpszWordDef,
                                             "", "", lpdwBitValue, lpdwWordValue, pdwTimerValue, pdwBufBitValue, ref pdwRet);
        }

        /// <summary>
        /// 初期化処理
        /// </summary>
        public void Initialize()
        {
            // Creates the client ahead of time. The result code is dropped, so a failure shows up
            // later as a null client, and the next wrapper call tries creation again.
            GetCabClient();
        }
        /// <summary>
        /// eSMAC DeviceAccess ドライバAPIのCreate処理をを行い取得する
        /// </summary>
        /// <returns></returns>
        private uint GetCabClient()
        {
            // The client is created only once. Later calls do nothing and return SUCCESS. A client
            // whose initialization failed is released, so the next call tries again.
            if (m_dzClient == null)
            {
                m_dzClient = new  Mileria.GXW3.Dialog.UnitTool.UnitToolOperation.Managed.UnitToolGroup.UnitToolCommonOperationController.UnitToolCommonOperationControllerProxy();

                if (m_dzClient == null)
                {
                    ASSERT(false);
                    return FAIL;
                }
                // Initialize must succeed before SetInitialParameter is called. Each failure path
                // disposes the half-built proxy through DeleteCabClient, which sets m_dzClient
                // back to null.
                if (!m_dzClient.Initialize())
                {
                    // ASSERT has an empty body, so these calls have no effect; failure is reported
                    // only through the FAIL return.
                    ASSERT(false);
                    DeleteCabClient();
                    return FAIL;
                }
                int dwRet = 0;
                // Setup counts as successful only if SetInitialParameter returns true and also
                // leaves dwRet at zero. A true return with a nonzero dwRet is treated the same as
                // false.
                if (m_dzClient.SetInitialParameter(ref dwRet))
                {
                    if (dwRet != 0)
                    {
                        ASSERT(false);
                        DeleteCabClient();
                        return FAIL;
                    }
                }
                else
                {
                    ASSERT(false);
                    DeleteCabClient();
                    return FAIL;
                }
            }
            return SUCCESS;
        }

        /// <summary>
        /// エクスポート関数CreateDzTearm2用クリエイトされたインスタンスの解放処理
        /// </summary>
        private void DeleteCabClient()
        {
            // Dispose is reached through a cast to the proxy type, which holds because
            // GetCabClient is the only place that assigns m_dzClient. Clearing the field lets the
            // next GetCabClient build a fresh client. With no client, this method does nothing.
            if (m_dzClient != null)
            {
                ((Mileria.GXW3.Dialog.UnitTool.UnitToolOperation.Managed.UnitToolGroup.UnitToolCommonOperationController.UnitToolCommonOperationControllerProxy)m_dzClient).Dispose();
                m_dzClient = null;
            }
        }

        /// <summary>
        /// 終了処理
        /// </summary>
        public void Tarminat()
        {
            // After this call, any wrapper that calls GetCabClient creates and initializes a new
            // client.
            DeleteCabClient();
        }

        #region RASDIAG_GX16.cpp より移植

        /// <summary>
        /// システムモニタデータにて指定したI/O No.のUnit Codeが等しいならtrue、異なるならfalse
        /// </summary>
        /// <returns></returns>
        public bool CheckSysMonData(int ioAddress, ushort unitCode)
        {
            // Starts false, so every path that does not find a matching slot, including open and
            // read failures, reports a mismatch.
            bool bRet = false;

            // パラメータ設定
            byte[] pbyModuleBaseX = new byte[500];
            // Both 500-byte tables are filled by the two monitor reads: first the module base
            // addresses, then the unit codes. Each slot takes two bytes at the same index in both
            // tables.
            byte[] pbyUnitCodeX = new byte[500];
            byte[] pbyNullSlotStatus = new byte[SYSMON_MAXSLOT];
            // Starts at -1 and is filled by the reads. The slot loop runs only while i is below
            // it, so if it stays negative no slot is examined.
            int pwRetX = -1;
            int pdwRet = 0;
            uint dwRet = 0;
            string szMessage = "";

            // SysMonドライバのオープン
            GetCabClient();
            if (m_dzClient != null)
            {
                bool bonRet;

                // If the monitor cannot be opened, the method returns false at once and skips the
                // close call.
                bonRet = m_dzClient.GetSystemMonitorDataOpenForX(ref pdwRet);
                if (!bonRet)
                {
                    return bRet;
                }

                // システムモニタデータを取得
                bonRet = m_dzClient.GetSystemMonitorDataRunForX((int)SYSMON_DATA.XY_INFO,
                    (int)m_dzClient.GetSlotNoIO(),
                    1,
                    ref pwRetX,
                    ref pbyModuleBaseX,
                    ref pbyNullSlotStatus,
                    ref pdwRet);
                // エラー処理
                if (!bonRet)
                {
                    // A failed read shows the client's error text in an information-icon box
                    // titled with the application name. bRet stays false and control falls through
                    // to the close call.
                    Mileria.GXW3.Resource.StringTable.Managed.StringTable stringTable = Mileria.GXW3.Resource.StringTable.Managed.StringTable.CreateStringTable<CGD2ConfigCabIf>(this);
                    m_dzClient.GetLastError(ref dwRet);
                    m_dzClient.GetErrorMessage(dwRet, ref szMessage);

                    System.Windows.Forms.MessageBox.Show(szMessage, stringTable.GetString((Mileria.GXW3.Resource.StringTable.Managed.GXW3StringID)Mileria.GXW3.Resource.Common.StringID.IDS_COMMON_APPNAME), System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Asterisk);
                }
                else
                {
                    // モニタするデータを取得
                    bonRet = m_dzClient.GetSystemMonitorDataRunForX((int)SYSMON_DATA.UNIT_ONLYCODE,
                        (int)m_dzClient.GetSlotNoIO(),
                        1,
                        ref pwRetX,
                        ref pbyUnitCodeX,
                        ref pbyNullSlotStatus,
                        ref pdwRet);

                    // エラー処理
                    if (!bonRet)
                    {
                        Mileria.GXW3.Resource.StringTable.Managed.StringTable stringTable = Mileria.GXW3.Resource.StringTable.Managed.StringTable.CreateStringTable<CGD2ConfigCabIf>(this);
                        m_dzClient.GetLastError(ref dwRet);
                        m_dzClient.GetErrorMessage(dwRet, ref szMessage);

                        System.Windows.Forms.MessageBox.Show(szMessage, stringTable.GetString((Mileria.GXW3.Resource.StringTable.Managed.GXW3StringID)Mileria.GXW3.Resource.Common.StringID.IDS_COMMON_APPNAME), System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Asterisk);
                    }
                    else
                    {
                        int i;
                        // Steps two bytes per slot. The i < 84 limit caps the scan at 42 slots,
                        // matching SYSMON_MAXSLOT, even when the reported count is larger.
                        for (i = 0; i < pwRetX && i < 84; i = i + 2)
                        {
                            // The base address is rebuilt as (byte i+1 << 12) + (byte i << 4).
                            // Example: bytes 0x03 and 0x01 give 0x1000 + 0x30 = 0x1030, which is
                            // then compared with ioAddress.
                            if ((ushort)(((ushort)pbyModuleBaseX[i + 1] << 12) + ((ushort)pbyModuleBaseX[i] << 4)) == ioAddress)
                            {
                                // The unit code is little-endian: low byte at i, high byte at i+1,
                                // so 0x34 then 0x12 gives 0x1234.
                                if ((ushort)(((ushort)pbyUnitCodeX[i + 1] << 8) + ((ushort)pbyUnitCodeX[i])) == unitCode)
                                {
                                    bRet = true;
                                    break;
                                }
                                // The first slot whose address matches ends the search either way.
                                // A different unit code there returns false even if a later slot
                                // would match.
                                break;
                            }
                        }
                    }
                }
                // エラー時もCloseさせる
                // SysMonドライバのクローズ
                m_dzClient.GetSystemMonitorDataCloseForX(ref pdwRet);
            }
            return bRet;
        }

        /// <summary>
        /// CpuErr取得処理
        /// </summary>
        /// <param name="bShowErr">NaviControlを表示するかどうか</param>
        /// <param name="bCPUErr">Err:true</param>
        /// <returns></returns>
        public uint GetCPUErr(bool bShowErr, ref bool bCPUErr)
        {
            // This method does not call GetCabClient, so the client must already exist. If it does
            // not, the method returns FAIL with bCPUErr false and makes no client calls.
            bool bRet = true;
            uint dwRet = SUCCESS;
            int pdwRet = 0;
            byte[] pbyUnitDetailInfo_ = new byte[500];
            byte[] pbyNullSlotStatus_ = new byte[SYSMON_MAXSLOT];

            // Cleared first so that every failure path reports no CPU error.
            bCPUErr = false;

            if (m_dzClient == null)
            {
                dwRet = FAIL;
                bRet = false;
            }

            if (bRet == true)
            {
                // SYSMONデータオープン
                bool bOpensys = false;
                int pdwRetOps = 0;
                // If the open fails, dwRet takes the client's last error code, which then decides
                // the optional error display below.
                bRet = m_dzClient.GetSystemMonitorDataOpenForX(ref pdwRetOps);

                if (!bRet)
                {
                    m_dzClient.GetLastError(ref dwRet);
                }
                else
                {
                    // Recording the successful open ensures the close call at the end runs only
                    // for a monitor that was actually opened.
                    bOpensys = true;
                    // bBase_check is set true here and never changed, so both guarded blocks run
                    // whenever the preceding steps succeeded.
                    bool bBase_check = true;
                    //*TOOL共通 STD11_07 SH7-5：モジュール選択ダイアログ放置時、GXソフトを終了すると、エラーが発生する
                    if (bRet == true)
                    {
                        if (bBase_check == true)
                        {
                            // SYSMON(ﾕﾆｯﾄ稼動状態）取得
                            bRet = m_dzClient.GetSystemMonitorDataRunForX((int)SYSMON_DATA.UNIT_ALLMON, 0, 0, ref pdwRet, ref pbyUnitDetailInfo_, ref pbyNullSlotStatus_, ref pdwRetOps);
                            // A failed status read leaves bCPUErr false and stores the client's
                            // last error in dwRet.
                            if (!bRet)
                            {
                                m_dzClient.GetLastError(ref dwRet);
                            }
                        }
                    }
                    if (bRet == true)
                    {
                        if (bBase_check == true)
                        {
                            // b2, b3
                            // UNIT稼動状態 2:停止中(異常)、3:停止中(初期化中)を見る
                            int wSystemOpeStatus = (int)(((pbyUnitDetailInfo_[1] & 0x0C) >> 2) & 0x03);
                            if ((int)wSystemOpeStatus >= 2)
                            {
                                bCPUErr = true;
                            }
                        }
                    }
                }
                // The display depends only on dwRet being nonzero. If GetLastError yields 0 after
                // a failed call, nothing is shown and SUCCESS is returned.
                if (dwRet != SUCCESS)
                {
                    if (bShowErr == true)
                    {
                        m_dzClient.ShowNaviErrorMessage();
                    }
                }

                // Close SYSMON データのClose
                if (bOpensys == true)
                {
                    m_dzClient.GetSystemMonitorDataCloseForX(ref pdwRetOps);
                }

            }


            // Returns SUCCESS, FAIL when no client exists, or the client's last error code.
            // bCPUErr is meaningful only when the status read succeeded.
            return dwRet;
        }
        #region "open"
        /// <summary>
        /// オープンモードの指定
        /// </summary>
        private enum OpenFlags
        {
            /// <summary>読み取り専用</summary>
            modeRead = 0x0000,
            /// <summary>書き込み専用</summary>
            modeWrite = 0x0001,
            /// <summary>読み書き両用</summary>
            modeReadWrite = 0x0002,
            /// <summary>
            /// Share modes use the 0x10 to 0x40 bits and access modes the low two bits, so one of
            /// each combines with OR. For example, MODE_WRITE is 0x1000 | 0x0010 | 0x0001 = 0x1011,
            /// which is modeCreate | shareExclusive | modeWrite. shareCompat and modeRead are both
            /// 0.
            /// </summary>
            shareCompat = 0x0000, // DOS互換
            shareExclusive = 0x0010, // 排他モード
            shareDenyWrite = 0x0020, // 書き込み禁止
            shareDenyRead = 0x0030, // 読み取り禁止
            shareDenyNone = 0x0040, // 共有モード
            /// <summary>子プロセスに伝わらないモードを指定する</summary>
            modeNoInherit = 0x0080,
            /// <summary>常に新しいファイルを作成する</summary>
            modeCreate = 0x1000,
            /// <summary>作成時、既存ファイルが存在した場合はファイルのクリアを行わない</summary>
            modeNoTruncate = 0x2000,
            /// <summary>常にテキストモードでファイルを開く</summary>
            typeText = 0x4000,
            /// <summary>ビットごとのモード</summary>
            typeBinary = (int)0x8000,
            /// <summary>バッファが使われない.直ちにキャッシュに書き込む、効率悪い</summary>
            osNoBuffer = 0x00010000,
            /// <summary>データはキャッシュにではなく、直ちにディスクに書き込む</summary>
            osWriteThrough = 0x00020000,
            /// <summary>デフォルト値にファイルアクセスを不統一なものにする</summary>
            osRandomAccess = 0x00040000,
            /// <summary>デフォルト値の一貫したファイルアクセスを提供する</summary>
            osSequentialScan = 0x00080000,
        }
        #endregion

        #region "form.cs"
        /// <summary>
        /// FIL_CNV_FORMATSET: Values of nPcType (Group No.)
        /// </summary>
        private enum FilePcGroup
        {
            /// <summary>
            /// Some names share a value (IC and IC_IMG_QnA are 2; GPPA and ROM are 6), so a numeric
            /// value cannot be mapped back to a single name.
            /// </summary>
            DB = 0,     //pcDB
            PC = 1,     //pcPC
            IC = 2,     //pcIC
            IC_IMG_QnA = 2,     //pcIC_IMG_QnA
            IC_IMG_Q = 3,     //pcIC_IMG_Q
            IC_DRV_QnA = 4,     //pcIC_DRV_QnA
            IC_DRV_Q = 5,     //pcIC_DRV_Q
            GPPA = 6,     //pcGPPA
            ROM = 6,     //pcIC_ROM
            GPPQ = 7,     //pcGPPQ
            GPPFXW = 8,     //pcGPPFXW
            GPPFXD = 9,     //pcGPPFXD
            MEDOC = 10,    //pcMEDOC
            GPPW = 11,    //pcGPPW
            UNIV = 12,    //pcUNIV
            CNV = 13,    //pcCNV
            SHAREDB = 14,    //pcSHAREDB
            REGISTRY = 15     //pcREGISTRY
        };
        /// <summary>
        /// FIL_CNV_FORMATSET: Values of nFileType
        /// </summary>
        private enum FilePcFileType
        {
            // GX/GPP(for Windows) file
            WEN = 0,   //FILE_WEN
            /// <summary>
            /// Many names are aliases for the same number; for example, WEN and GEN are both 0, and
            /// WDV, GDV and DMD are all 67. Converting such a value to text yields only one of its
            /// names.
            /// </summary>
            GEN = 0,   //FILE_GEN
            WPA = 1,   //FILE_WPA
            GPA = 1,   //FILE_GPA
            WPN = 2,   //FILE_WPN
            GPN = 2,   //FILE_GPN
            WBT = 3,   //FILE_WBT
            GBT = 3,   //FILE_GBT
            WTM = 4,   //FILE_WTM
            WPG = 5,   //FILE_WPG
            GPG = 5,   //FILE_GPG
            WSP = 6,   //FILE_WSP
            GSP = 6,   //FILE_GSP
            WPG_MIC = 6,   //FILE_WPG_MIC
            GPG_MIC = 6,   //FILE_GPG_MIC
            WPL = 7,   //FILE_WPL
            GPL = 7,   //FILE_GPL
            WPF = 8,   //FILE_WPF
            WCF = 9,   //FILE_WCF
            WFB = 10,  //FILE_WFB
            WFT = 11,  //FILE_WFT
            WSD = 12,  //FILE_WSD
            WPS = 13,  //FILE_WPS
            WTF = 14,  //FILE_WTF
            WSI = 15,  //FILE_WSI
            LIB_WPG = 16,  //FILE_LIB_WPG
            LIB_GPG = 16,  //FILE_LIB_GPG
            LIB_WPL = 17,  //FILE_LIB_WPL
            LIB_GPL = 17,  //FILE_LIB_GPL
            LIB_APG = 18,  //FILE_LIB_APG
            LIB_FPG = 19,  //FILE_LIB_FPG
            LIB_WPQ = 20,  //FILE_LIB_WPQ
            LIB_GPQ = 20,  //FILE_LIB_GPQ
            LIB_LPG = 21,  //FILE_LIB_LPG
            MAC_WPG = 22,  //FILE_MAC_WPG
            MAC_GPG = 22,  //FILE_MAC_GPG
            MAC_WPL = 23,  //FILE_MAC_WPL
            MAC_GPL = 23,  //FILE_MAC_GPL
            MAC_APG = 24,  //FILE_MAC_APG
            MAC_FPG = 25,  //FILE_MAC_FPG
            MAC_WPQ = 26,  //FILE_MAC_WPQ
            MAC_GPQ = 26,  //FILE_MAC_GPQ
            MAC_LPG = 27,  //FILE_MAC_LPG
            PAT_WQK = 28,  //FILE_PAT_WQK
            PAT_GQK = 28,  //FILE_PAT_GQK
            MICRO = 29,  //FILE_MICRO
            STATEM = 30,  //FILE_STATEM
            NOTE = 31,  //FILE_NOTE
            SFC_SBG = 32,  //FILE_SFC_SBG
            SFC_SBL = 33,  //FILE_SFC_SBL
            LIB_ACT_SPG = 34,  //FILE_LIB_ACT_SPG
            LIB_ACT_SPL = 35,  //FILE_LIB_ACT_SPL
            LIB_ACT_APG = 36,  //FILE_LIB_ACT_APG
            LIB_ACT_FPG = 37,  //FILE_LIB_ACT_FPG
            LIB_ACT_WPQ = 38,  //FILE_LIB_ACT_WPQ
            LIB_ACT_GPQ = 38,  //FILE_LIB_ACT_GPQ
            LIB_ACT_LPG = 39,  //FILE_LIB_ACT_LPG
            MAC_ACT_SPG = 40,  //FILE_MAC_ACT_SPG
            MAC_ACT_SPL = 41,  //FILE_MAC_ACT_SPL
            MAC_ACT_APG = 42,  //FILE_MAC_ACT_APG
            MAC_ACT_FPG = 43,  //FILE_MAC_ACT_FPG
            MAC_ACT_WPQ = 44,  //FILE_MAC_ACT_WPQ
            MAC_ACT_GPQ = 44,  //FILE_MAC_ACT_GPQ
            MAC_ACT_LPG = 45,  //FILE_MAC_ACT_LPG
            PAT_ACT_SQK = 46,  //FILE_PAT_ACT_SQK
            LIB_TRN_SPG = 47,  //FILE_LIB_TRN_SPG
            LIB_TRN_SPL = 48,  //FILE_LIB_TRN_SPL
            LIB_TRN_APG = 49,  //FILE_LIB_TRN_APG
            LIB_TRN_FPG = 50,  //FILE_LIB_TRN_FPG
            LIB_TRN_WPQ = 51,  //FILE_LIB_TRN_WPQ
            LIB_TRN_GPQ = 51,  //FILE_LIB_TRN_GPQ
            LIB_TRN_LPG = 52,  //FILE_LIB_TRN_LPG
            MAC_TRN_SPG = 53,  //FILE_MAC_TRN_SPG
            MAC_TRN_SPL = 54,  //FILE_MAC_TRN_SPL
            MAC_TRN_APG = 55,  //FILE_MAC_TRN_APG
            MAC_TRN_FPG = 56,  //FILE_MAC_TRN_FPG
            MAC_TRN_WPQ = 57,  //FILE_MAC_TRN_WPQ
            MAC_TRN_GPQ = 57,  //FILE_MAC_TRN_GPQ
            MAC_TRN_LPG = 58,  //FILE_MAC_TRN_LPG
            PAT_TRN_SQK = 59,  //FILE_PAT_TRN_SQK

            SRF = 60,  //FILE_SRF
            SER = 61,  //FILE_SER
            SCG = 62,  //FILE_SCG
            SCL = 63,  //FILE_SCL
            WCD = 64,  //FILE_WCD
            GCD = 64,  //FILE_GCD
            WDI = 65,  //FILE_WDI
            GDI = 65,  //FILE_GDI
            WCL = 66,  //FILE_WCL
            WDV = 67,  //FILE_WDV
            GDV = 67,  //FILE_GDV
            DMD = 67,  //FILE_DMD
            WDR = 68,  //FILE_WDR
            GDR = 68,  //FILE_GDR
            DME = 68,  //FILE_DME
            WDG = 69,  //FILE_WDG
            GDG = 69,  //FILE_GDG
            DMF = 69,  //FILE_DMF
            WDJ = 70,  //FILE_WDJ
            GDJ = 70,  //FILE_GDJ
            DMG = 70,  //FILE_DMG
            WTS = 71,  //FILE_WTS
            GTS = 71,  //FILE_GTS
            WTS_RSLT = 72,  //FILE_WTS_RSLT
            GTS_RSLT = 72,  //FILE_GTS_RSLT
            WTD = 73,  //FILE_WTD
            GTD = 73,  //FILE_GTD
            GTS_Q = 73,  //FILE_GTS_Q
            WTD_RSLT = 74,  //FILE_WTD_RSLT
            GTD_RSLT = 74,  //FILE_GTD_RSLT
            GTS_Q_RSLT = 74,  //FILE_GTS_Q_RSLT
            WST = 75,  //FILE_WST
            GST = 75,  //FILE_GST
            STR = 75,  //FILE_STR
            WST_RSLT = 76,  //FILE_WST_RSLT
            GST_RSLT = 76,  //FILE_GST_RSLT
            STR_RSLT = 76,  //FILE_STR_RSLT
            WTL = 77,  //FILE_WTL
            GTL = 77,  //FILE_GTL
            WTP = 78,  //FILE_WTP
            GTP = 78,  //FILE_GTP
            MTR = 79,  //FILE_MTR
            WFD = 80,  //FILE_WFD
            GFD = 80,  //FILE_GFD
            WFL = 81,  //FILE_WFL
            GFL = 81,  //FILE_GFL
            WDA = 82,  //FILE_WDA
            GDA = 82,  //FILE_GDA
            WSU = 83,  //FILE_WSU
            GSU = 83,  //FILE_GSU
            WER = 84,  //FILE_WER
            GER = 84,  //FILE_GER
            PC_GCD = 85,  //FILE_PC_GCD
            WDS = 86,  //FILE_WDS
            GDS = 86,  //FILE_GDS
            WDL = 87,  //FILE_WDL
            GDL = 87,  //FILE_GDL

            QnADATFILE = 88,  //FILE_QnADATFILE
            QMnDATFILE = 89,  //FILE_QMnDATFILE

            GEN_BIN = 90,  //FILE_GEN_BIN
            GPA_I = 91,  //FILE_GPA_I
            GSU_F = 92,  //FILE_GSU_F
            TMP_FILE = 93,  //FILE_TMP_FILE
            ES_FILE = 94,  //FILE_ES_FILE
            ES_CNFDATA = 95,  //FILE_ES_CNFDATA

            MSEQUENC = 96,  //FILE_MSEQUENC
            SSEQUENC = 97,  //FILE_SSEQUENC
            TSEQUENC = 98,  //FILE_TSEQUENC
            USEQUENC = 99,  //FILE_USEQUENC
            MMICRO = 100,  //FILE_MMICRO
            SMICRO = 101,  //FILE_SMICRO
            MSTATEM = 102,  //FILE_MSTATEM
            SSTATEM = 103,  //FILE_SSTATEM
            TSTATEM = 104,  //FILE_TSTATEM
            USTATEM = 105,  //FILE_USTATEM
            MNOTE = 106,  //FILE_MNOTE
            SNOTE = 107,  //FILE_SNOTE
            TNOTE = 108,  //FILE_TNOTE
            UNOTE = 109,  //FILE_UNOTE
            KANJICOM = 110,  //FILE_KANJICOM
            NEWCOM = 111,  //FILE_NEWCOM
            NEWCOM2 = 112,  //FILE_NEWCOM2
            NEWCOM3 = 113,  //FILE_NEWCOM3
            NEWCOM4 = 114,  //FILE_NEWCOM4
            KANACOM = 115,  //FILE_KANACOM

            SFC_STP_COM = 116,  //FILE_SFC_STP_COM
            SFC_TRN_COM = 117,  //FILE_SFC_TRN_COM
            SFC_BLK_TTL = 118,  //FILE_SFC_BLK_TTL

            GTL_RSLT = 119,  //FILE_WTL_RSLT
            WFI = 120,  //FILE_WFI

            CAB = 121,  //FILE_CAB
            WSQ = 122,  //FILE_WSQ
            WSF = 123,  //FILE_WSF
            GSF = 123,  //FILE_GSF
            PCHIS = 124,  //FILE_PCHIS
            GENRUN = 125   //FILE_GENRUN
        };

        /// <summary>
        /// These are the data kinds passed as int to GetSystemMonitorDataRunForX. In this class
        /// only XY_INFO, UNIT_ONLYCODE and UNIT_ALLMON are used.
        /// </summary>
        private enum SYSMON_DATA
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
        };




        #endregion

        #endregion
    }
}
