/*
 * Checks that the connected unit sits at the expected start I/O with the expected unit code. It
 * then reads or writes single bit or word devices, or runs a cyclic random-device monitor over a
 * list of addresses, all through an IUnitToolCommonOperationController. The controller is either
 * passed in or created on demand by GetCabClient, and only a controller created here is disposed.
 * Each public device read or write runs CheckSysMonData, then Open, Read or Write, then Close,
 * with m_isOpen linking Open to Close. StartMonitor builds the monitor in three flagged stages
 * that StopMonitor undoes in reverse, and ReadRandomDeviceData works only after StartMonitor
 * records a nonzero address count.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Threading;

using Mileria.GXW3.Standard.Managed.Globalization;
using Mileria.GXW3.Dialog.UnitTool.UnitToolOperation.Managed.UnitToolGroup.UnitToolCommonOperationController;
using Mileria.GXW3.Resource.StringTable.Managed;

namespace Mileria.GXW3.Dialog.UnitTool.UnitToolOperation.Managed.UnitToolGroup.SensorCompTypeL
{
    /// <summary>
    /// Flags record which client-creation, open and monitor steps have succeeded, so that teardown
    /// calls only the matching close, stop or dispose operations.
    /// </summary>
    internal class SensorCompCabHandler : IDisposable
    {
        /// <summary>
        /// Caps the scan in CheckSysMonData at SYSMON_MAXSLOT * 2 = 130 bytes, that is, 65 two-byte
        /// entries of the returned lists.
        /// </summary>
        private const int SYSMON_MAXSLOT = 65;

        /// <summary>
        /// DoModal result that ShowUnitSelectDlg treats as acceptance; any other value counts as
        /// cancel.
        /// </summary>
        private const int DLG_OK = 1;
        /// <summary>
        /// Wait in milliseconds between retries in ReadRandomDeviceData while the value is not yet
        /// available; this wait repeats with no retry limit.
        /// </summary>
        private const int SLEEP_ESMON_NO_GET_CURVALUE = 100;
        /// <summary>
        /// Wait in milliseconds between retries after a not-open error, for at most 10 retries, so
        /// about 5 seconds of waiting in total.
        /// </summary>
        private const int SLEEP_ESCOMM_NOOPEN_ERR = 500;
	    /// <summary>
	    /// ReadRandomDeviceData keeps retrying for as long as GetLastError reports this code.
	    /// </summary>
	    private const uint ESMON_NO_GET_CURVALUE = 0x02000010;		    // Take out data when this error doesn't occur 
        private const uint ESCOMM_NOOPEN_ERR = 0x01801003;              // SOCKET_NOT_OPEN 
        /// <summary>
        /// This code and the ones down to DNAVI_FAKE_ESERR__MM_SAME_ERROR are ulong, while
        /// GetLastError yields a uint that widens without change for the comparison;
        /// CheckMonCondError accepts each of them as a non-fatal result.
        /// </summary>
        private const ulong ESCOMM_TIMEOUT_ERR = 0x0180840B;             // TimeOutError 
        private const ulong ESCOMM_RECEIVE_DATA_ERR = 0x01802007;        // RECEIVE_VALUE_ERROR 
        private const ulong ESCOMM_CONDITION_FAIL_ERR = 0x01802045;      // GETVALUE_COND_FAIL 
        private const ulong ESCOMM_USBD_SEND_ERR = 0x01808503;           // USB send error 
        private const ulong ESCOMM_USBD_TIMEOUT_ERR = 0x01808505;        // USB timeout error 
        private const ulong ESCOMM_USBD_MISC_ERR = 0x01808507;           // USB other error 	
        // 本来返されないエラー.
        private const ulong DNAVI_FAKE_ESERR__MM_SAME_ERROR = 0x0180FFF0;

        /// <summary>
        /// Puts a NUL after each address, so "X10" and "X11" become "X10\0X11\0", the separated
        /// list passed to MMRandomDeviceStart.
        /// </summary>
        private const string MONITOR_DEVICE_FORMAT = "{0}\0";

        /// <summary>
        /// 排他フラグ.
        /// </summary>
        private bool m_lock;

        /// <summary>
        /// init成功フラグ.
        /// </summary>
        private bool m_isOpen;

        /// <summary>
        /// 汎用SysMonのオープンフラグ.
        /// </summary>
        private bool m_isStartMonitor;

        /// <summary>
        /// 汎用SysMonのオープンフラグ.
        /// </summary>
        private bool m_isCabOpen;

        /// <summary>
        /// 汎用SysMon監視オープンフラグ.
        /// </summary>
        private bool m_isStartCabMonitor;

        /// <summary>
        /// 内部でCabClientをnewしたかどうか
        /// </summary>
        private bool m_isDzClientCreate;

        /// <summary>
        /// アドレスリストの数.
        /// </summary>
        private ulong m_addrListCount;

        /// <summary>
        /// DNAVIゲート.
        /// </summary>
        private IUnitToolCommonOperationController m_dzClient;

        /// <summary>
        /// セマフォ ※ロックの管理に使用.
        /// </summary>
        private Object m_lockErrorMessage = new Object();

        /// <summary>
        /// デバイス入出力用定数.
        /// </summary>
        private enum DEVICE_IO_TYPE
        {
            /// <summary>
            /// デバイス読み込み.
            /// </summary>
            READ,
            /// <summary>
            /// デバイス書き込み.
            /// </summary>
            Write,
        };
        /// <summary>
        /// デバイスデータタイプ.
        /// </summary>
        public enum DEVICE_RW_DATATYPE
        {
            /// <summary>
            /// ビットデータ.
            /// </summary>
            BIT,
            /// <summary>
            /// ワードデータ.
            /// </summary>
            WORD,
        };

        /// <summary>
        /// SysMon情報用データ種類.
        /// </summary>
        public enum SYSMON_DATA
        {
            /// <summary>
            /// システム全体の実装情報.
            /// </summary>
            BASE_JISSO = 1,

            /// <summary>
            /// システム全体の動作状態FLG.
            /// </summary>
            BASE_DOUSA,

            /// <summary>
            /// ユニット毎の実装情報.
            /// </summary>
            UNIT_JISSO,

            /// <summary>
            /// ユニット毎の動作状態FLG.
            /// </summary>
            UNIT_DOUSA,

            /// <summary>
            /// リンク情報（全局・全ハード局）.
            /// </summary>
            XY_INFO,

            /// <summary>
            /// 詳細ユニット情報.
            /// </summary>
            UNIT_DETAIL,

            /// <summary>
            /// GXW3で未使用.
            /// </summary>
            BASE_MON,

            /// <summary>
            /// 全ユニットの詳細状態監視用情報.
            /// </summary>
            UNIT_ALLMON,

            /// <summary>
            /// ユニット毎の詳細動作状態情報（MULTI未対応ユニット用）.
            /// </summary>
            DETAIL_MON1,

            /// <summary>
            /// ユニット毎の詳細動作状態情報（MULTI対応ユニット用）.
            /// </summary>
            DETAIL_MON2,

            /// <summary>
            /// ユニットコード情報のみ.
            /// </summary>
            UNIT_ONLYCODE,

            /// <summary>
            /// システム全体の実装と動作情報.
            /// </summary>
            BASE_INFOALL,

            /// <summary>
            /// システムのステータス情報.
            /// </summary>
            SYSTEM_STATUS,

            /// <summary>
            /// ユニット識別情報.
            /// </summary>
            MULTI_INFO,

            /// <summary>
            /// サポート情報.
            /// </summary>
            SUPPORT_INF,

            /// <summary>
            /// コンデンサー情報.
            /// </summary>
            ELECAP_INFO,

            /// <summary>
            /// 無瞬断情報.
            /// </summary>
            STOPELE_CNT,

            /// <summary>
            /// ユニット毎の実装情報第2版.
            /// （実装 / 未実装、コードの詳細、装置名称、7セグメント表示コード取得可能としたもの）
            /// </summary>
            UNIT_JISSO2,
        };

        #region 初期化
        /// <summary>
        /// 初期化.
        /// </summary>
        /// <param name="dzClient">CabClient</param>
        public SensorCompCabHandler(IUnitToolCommonOperationController dzClient)
        {
            // The controller may be null here; GetCabClient then creates one on first use. An
            // injected controller leaves m_isDzClientCreate false, so DisposeDzClient will not
            // dispose it.
            this.m_dzClient = dzClient;
        }

        /// <summary>
        /// 初期化.
        /// </summary>
        /// <returns>true:成功 false:失敗</returns>
        public bool Initialize()
        {
            // CabClient作成
            if (!GetCabClient())
            {
                // False when no controller could be obtained; a controller created during the
                // attempt has already been disposed by GetCabClient.
                return false;
            }
            return true;
        }

        /// <summary>
        /// DzClient破棄,NULLチェック は呼び出し側で実施する.
        /// </summary>
        public void DisposeDzClient()
        {
            // 初期化フラグFalse
            m_addrListCount = 0;

            // Only a controller created by GetCabClient is disposed; one passed to the constructor
            // stays with its owner, though the address count is still reset above.
            if (m_isDzClientCreate)
            {
                if (null != m_dzClient)
                {
                    ((UnitToolCommonOperationControllerProxy)m_dzClient).Dispose();
                    // Clearing the reference lets a later GetCabClient call create a fresh
                    // controller.
                    m_dzClient = null;
                }
                m_isDzClientCreate = false;
            }
        }

        /// <summary>
        /// The disposing flag is not consulted; DisposeDzClient runs either way.
        /// </summary>
        protected virtual void Dispose(bool disposing)
        {
            DisposeDzClient();
        }

        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }
        #endregion
    
        /// <summary>
        /// システム監視情報.
        /// </summary>
        /// <returns>true:成功 false:失敗</returns>
        public bool CheckSysMonData()
        {
            // Stays false unless a matching entry is found, so an open failure, a query failure or
            // no match all return false.
            bool bRetVal = false;

            // SysMon情報.
            byte[] addrList = new byte[500];
            // The buffers go to the controller by ref; channel comes back as the byte count that
            // bounds the scan below.
            byte[] valList = new byte[500];
            byte[] sTransaction = new byte[6 * 7];
            int channel = -1;
            int DnaviErr = 0;

            // CabClientを作成
            GetCabClient();
            // The result of GetCabClient is not used; this null test covers a failed creation,
            // which returns false without a message.
            if (null != m_dzClient)
            {
                // オープン.
                if (!m_dzClient.GetSystemMonitorDataOpenForX(ref DnaviErr))
                {
                    //失敗
                    this.ShowNaviErrorMessage();
                    // Returns before the close call, since the open failed.
                    return false;
                }

                // 接続先のIOのユニット情報取得.
                if (!m_dzClient.GetSystemMonitorDataRunForX((int)SYSMON_DATA.XY_INFO, m_dzClient.GetSlotNoIO(), 1, ref channel, ref addrList, ref sTransaction, ref DnaviErr))
                {
                    // A failure here skips the second query, but the close call below still runs.
                    this.ShowNaviErrorMessage();
                }
                // 接続先のIOのユニットコードだけ取得.
                else if (!m_dzClient.GetSystemMonitorDataRunForX((int)SYSMON_DATA.UNIT_ONLYCODE, m_dzClient.GetSlotNoIO(), 1, ref channel, ref valList, ref sTransaction, ref DnaviErr))
                {
                    this.ShowNaviErrorMessage();
                }
                else
                {
                    // Both lists are read as two-byte entries, stepping by 2 up to the smaller of
                    // channel and 130. Addresses decode as (high << 12) + (low << 4) in 16 bits,
                    // so bytes 0x02, 0x00 give 0x0020; codes decode as (high << 8) + low, so bytes
                    // 0x41, 0x12 give 0x1241.
                    for (int i = 0; (i < channel) && (i < (SYSMON_MAXSLOT * 2)); i = i + 2)
                    {
                        // SysMon上の先頭IOのK番号の取得.
                        if ((ushort)((addrList[i + 1] << 12) + (addrList[i] << 4)) == m_dzClient.GetStartIO())
                        {
                            // SysMon上の先頭IOのユニットコードが一致するかどうか.
                            if ((ushort)((valList[i + 1] << 8) + valList[i]) != m_dzClient.GetProperCode())
                            {
                                // The first entry at the expected start I/O decides the result: a
                                // code mismatch stops the scan with false instead of looking for a
                                // later entry.
                                break;
                            }
                            // 成功
                            bRetVal = true;
                            break;
                        }
                    }
                }
                // クローズ.
                m_dzClient.GetSystemMonitorDataCloseForX(ref DnaviErr);
            }
            return bRetVal;
        }

        #region セルフモニタ監視処理

        /// <summary>
        /// 評価入力監視開始.
        /// </summary>
        /// <param name="addrList">監視対象のアドレス名リスト(Vecter = TAssyParamのシリアライズ)</param>
        /// <param name="cycleTime">評価時間(500～1000ms指定)</param>
        /// <returns>true:成功 false:失敗</returns>
        public bool StartMonitor(List<string> addrList, int cycleTime)
        {
            // システム監視情報.
            if (!CheckSysMonData())
            {
                // The unit check runs before any monitor state changes, so a mismatch leaves an
                // existing monitor running.
                return false;
            }
            // 起動中なら終了しておく.
            if(m_isStartMonitor)
            {
                // Tears down a previous monitor first so its create, open and start stages are not
                // left behind.
                StopMonitor();
            }

            // ランダムデバイス運転オープン.
            int DnaviErr = 0;
            // No stage flag is set yet, so a failure here needs no cleanup.
            if (!m_dzClient.MMRandomDeviceCreate(ref DnaviErr))
            {
                return false;
            }
            // Set right after creation so that any later failure can undo it through StopMonitor.
            m_isStartMonitor = true;

            // ランダムデバイス運転のオープン.
            if(!this.m_dzClient.MMRandomDeviceCrtOpen(cycleTime, ref DnaviErr))
            {
                // m_isCabOpen is still false, so StopMonitor only undoes the create stage here.
                StopMonitor();
                return false;
            }

            // The number of addresses becomes m_addrListCount and the size of the buffer that
            // ReadRandomDeviceData fills.
            ulong count = (ulong)addrList.Count();
            // An empty list gives an empty string and a count of 0, after which
            // ReadRandomDeviceData returns false.
            string addrString  = addrList.Aggregate(new StringBuilder(), (sb, addr) => sb.AppendFormat(MONITOR_DEVICE_FORMAT, addr)).ToString();

            // Marked open before the start call so that StopMonitor on a start failure also closes
            // the open stage.
            m_isCabOpen = true;
            if (!m_isStartCabMonitor)
            {
                if (!m_dzClient.MMRandomDeviceStart(
                    0,                          // 読取りデバイス数
                    count,                      // 監視対象アドレス数
                    0,                          // 回路番号
                    0,                          // テーブルナンバー
                    null,                       // 読取データ
                    addrString,                 // 登録アドレスリスト
                    null,                       // キーリスト
                    null,                       // 設定データ
                    ref DnaviErr))
                {
                    // Undoes the open and create stages; m_isStartCabMonitor is still false, so no
                    // stop call is made.
                    StopMonitor();
                    return false;
                }
                m_isStartCabMonitor = true;
                // Recorded only after a successful start, which is what enables
                // ReadRandomDeviceData.
                m_addrListCount = count;
            }

            return true;
        }

        /// <summary>
        /// 評価入力監視終了.
        /// </summary>
        public void StopMonitor()
        {
            int DnaviErr = 0;

            // 監視終了.
            if (m_isStartCabMonitor)
            {
                // Teardown runs in the reverse order of StartMonitor: stop and delete the
                // registered devices, close the open stage, then remove the created stage. Each
                // step runs only if its flag is set, and no result is checked.
                StopCabMonitor();
            }
            if (m_isCabOpen)
            {
                // ランダムデバイス運転のクローズ.
                m_dzClient.MMRandomDeviceCrtOpenClose(ref DnaviErr);
                m_isCabOpen = false;
            }
            if (m_isStartMonitor)
            {
                // ランダムデバイス運転用ファイル削除.
                m_dzClient.MMRandomDeviceCreateClose(ref DnaviErr);
                m_isStartMonitor = false;
            }
        }

        /// <summary>
        /// ランダムデバイス読み取り.
        /// </summary>
        /// <param name="val">読取り結果</param>
        /// <returns>true:成功 false:失敗</returns>
        public bool ReadRandomDeviceData(ref List<ushort> val)
        {
            // m_addrListCount is a ulong, so this is a zero test. Before a successful StartMonitor
            // or after DisposeDzClient, nothing is read and no message is shown.
            if (0 >= m_addrListCount)
            {
                return false;
            }

            bool bRet = false;

            // These values go by ref into every attempt and may be changed by it; MaxCount starts
            // at the registered address count.
            ulong Offset = 0;
            ulong MaxCount = m_addrListCount;
            ulong DataNum = 0;  // 読取りデータ数
            ulong KeyNum = 0;   // キー数
            ushort[] upReadData = new ushort[1];
            // One ushort per monitored address; this array is what val receives.
            ushort[] upWriteData = new ushort[MaxCount];
            ulong[] upKeyData = new ulong[1];
            ulong[] upFetchCount = new ulong[1];
            int channel = 0;
            // Counts only not-open retries; the no-value wait does not add to it.
            int count = 0;

            uint retVal = 0;
            const uint RETRY_COUNT = 10;
            
            // リトライループ.
            //ESMON_NO_GET_CURVALUE	Take out data when this error doesn't occur
            //ESCOMM_NOOPEN_ERR       SOCKET_NOT_OPEN
            while (true)
            {
                // Retries until success. On the no-value error it waits 100 ms and retries without
                // limit; on a not-open error it waits 500 ms for up to 10 retries; any other error
                // ends the loop.
                bRet = m_dzClient.MMRandomDeviceGetValue(
                    ref Offset, ref MaxCount, ref DataNum, ref KeyNum,
                    ref upReadData, ref upWriteData, ref upKeyData, ref upFetchCount,
                    ref channel);
                
                if (bRet)
                {
                    break;
                }
                
                // エラーコードの取得.
                retVal = 0;
                // retVal is reset first so that a GetLastError call that sets nothing reads as 0,
                // which matches neither retry code and ends the loop.
                m_dzClient.GetLastError(ref retVal);
                if (ESMON_NO_GET_CURVALUE == retVal)
                {
                    // Cab側から取得が出来るまで待つ.
                    Thread.Sleep(SLEEP_ESMON_NO_GET_CURVALUE);
                    continue;
                }

                // 通信エラーを検出した場合.
                if ((ESCOMM_NOOPEN_ERR == retVal) &&
                    (RETRY_COUNT > count))
                {
                    // 連続した通信エラーの場合.
                    count++;
                    // After 10 retries, the 11th consecutive not-open error breaks out, after 10 ×
                    // 500 = 5000 ms of waiting.
                    Thread.Sleep(SLEEP_ESCOMM_NOOPEN_ERR);
                    continue;
                }
                break;
            }

            // 取得に失敗した場合、エラーのチェック.
            if (!bRet && CheckMonCondError(retVal))
            {
                // A failure with a code that CheckMonCondError accepts counts as success, and val
                // then receives upWriteData as it stands after the failed call.
                bRet = true;
            }

            if (bRet)
            {
                // val is replaced by a new list built from the buffer; on failure it keeps its
                // previous contents.
                val = upWriteData.ToList();
            }
            else
            {
                //エラー表示.
                this.ShowNaviErrorMessage();
            }
            return bRet;
        }

        /// <summary>
        /// 検査時にエラーが発生しても正常終了とするエラーのチェック.
        /// </summary>
        /// <param name="dwDNaviError">Cabからのエラー</param>
        /// <returns>true:エラー false:正常</returns>
        public bool CheckMonCondError(ulong dwDNaviError)
        {
            // Returns true, meaning the caller may treat the failure as success, only for the
            // listed codes; any other code, including 0, returns false.
            bool value = false;
            switch (dwDNaviError)
            {
            case 0x010A0002:
            case 0x010A4109:
            case 0x010E0002:
            case ESCOMM_RECEIVE_DATA_ERR:
            case ESCOMM_CONDITION_FAIL_ERR:
            case ESCOMM_TIMEOUT_ERR:
            case ESCOMM_USBD_SEND_ERR:
            case ESCOMM_USBD_TIMEOUT_ERR:
            case ESCOMM_USBD_MISC_ERR:
            case DNAVI_FAKE_ESERR__MM_SAME_ERROR:
		        value = true;
		        break;
            }
            return value;
        }

        /// <summary>
        /// 評価入力監視終了.
        /// </summary>
        /// <returns>true:成功 false:失敗</returns>
        private bool StopCabMonitor()
        {
            // Stop and delete both always run, and the result is true only if both succeeded;
            // StopMonitor ignores this result.
            int DnaviErr = 0;

            // ランダムデバイス停止.
            bool bStop = m_dzClient.MMRandomDeviceStop(ref DnaviErr);
            // ランダムデバイス削除.
            bool bDelete = m_dzClient.MMRandomDeviceDeleteAll(ref DnaviErr);

            // Cleared whether or not stop and delete succeeded, so StopMonitor never repeats them.
            m_isStartCabMonitor = false;

            // 処理に失敗したかの判定.
            if (!bDelete || !bStop)
            {
                return false;
            }
            return true;
        }
        #endregion

        /// <summary>
        /// PCデバイスデータ書き込み.
        /// </summary>
        /// <param name="addr">ターゲット用アドレス(PMi X10 のように指定).</param>
        /// <param name="val">書き込みデータ.</param>
        /// <returns>true:成功 false:失敗.</returns>
        public bool WritePcOneDeviceData(string addr, uint val)
        {
            // システム監視情報.
            if (!CheckSysMonData())
            {
                // The unit check opens and closes its own system-monitor session on every call,
                // before the device channel is opened.
                return false;
            }
            bool bRetVal = true;
            // Close runs only after a successful Open, and the result of Write, not of Close, is
            // returned.
            bRetVal = this.Open(SensorCompCabHandler.DEVICE_IO_TYPE.Write);
            if (bRetVal)
            {
                // Write keeps only the low 16 bits of val, so 0x10001 is sent as 1.
                bRetVal = this.Write(SensorCompCabHandler.DEVICE_RW_DATATYPE.BIT, addr, val);
                this.Close(SensorCompCabHandler.DEVICE_IO_TYPE.Write);
            }
            return bRetVal;
        }

        /// <summary>
        /// ＰＣデバイスデータ読み込み.
        /// </summary>
        /// <param name="addr">ターゲット用アドレス(PMi X10 のように指定).</param>
        /// <param name="val">書き込みデータ.</param>
        /// <returns>true:成功 false:失敗.</returns>
        public bool ReadPcOneDeviceData(string addr, ref uint val)
        {
            // システム監視情報.
            if (!CheckSysMonData())
            {
                return false;
            }
            bool bRetVal = true;
            bRetVal = this.Open(SensorCompCabHandler.DEVICE_IO_TYPE.READ);
            if (bRetVal)
            {
                // val is set only when the read succeeds; on failure it keeps its input value.
                bRetVal = this.Read(SensorCompCabHandler.DEVICE_RW_DATATYPE.BIT, addr, ref val);
                this.Close(SensorCompCabHandler.DEVICE_IO_TYPE.READ);
             }
             return bRetVal;
        }

        /// <summary>
        /// ＰＣデバイスデータ(バッファメモリ)書き込み.
        /// </summary>
        /// <param name="addr">ターゲット用アドレス.</param>
        /// <param name="val">書き込みデータ.</param>
        /// <returns>true:成功 false:失敗.</returns>
        public bool WriteBufferMemoryData(string addr, int val)
        {
            // システム監視情報.
            if (!CheckSysMonData())
            {
                return false;
            }
            bool bRetVal = true;
            bRetVal = this.Open(SensorCompCabHandler.DEVICE_IO_TYPE.Write);
            if (bRetVal)
            {
                // The int is reinterpreted as uint and Write keeps the low 16 bits, so -1 is sent
                // as 0xFFFF and 70000 as 0x1170.
                uint wkVal = (uint)val;
                bRetVal = this.Write(SensorCompCabHandler.DEVICE_RW_DATATYPE.WORD, addr, wkVal);
                this.Close(SensorCompCabHandler.DEVICE_IO_TYPE.Write);
            }
            return bRetVal;
        }

        /// <summary>
        /// ＰＣデバイスデータ(バッファメモリ)読み込み.
        /// </summary>
        /// <param name="addr">ターゲット用アドレス.</param>
        /// <param name="val">書き込みデータ.</param>
        /// <returns>true:成功 false:失敗.</returns>
        public bool ReadBufferMemoryData(string addr, ref int val)
        {
            // システム監視情報.
            if (!CheckSysMonData())
            {
                return false;
            }
            bool bRetVal = true;
            bRetVal = this.Open(SensorCompCabHandler.DEVICE_IO_TYPE.READ);
            if (bRetVal)
            {
                uint value = 0;
                bRetVal = this.Read(SensorCompCabHandler.DEVICE_RW_DATATYPE.WORD, addr, ref value);
                // The word is sign-extended through Int16, so 0xFFFF reads as -1 and 0x8000 as
                // -32768. val is overwritten even when the read fails, with 0 in that case.
                val = (Int16)value;
                this.Close(SensorCompCabHandler.DEVICE_IO_TYPE.READ);
            }
            return bRetVal;
        }

        /// <summary>
        /// Does not call GetCabClient first, so a controller must already exist.
        /// </summary>
        public string GetUnitName()
        {
            return m_dzClient.GetUnitName();
        }

        /// <summary>
        /// Does not call GetCabClient first, so a controller must already exist.
        /// </summary>
        public UInt16 GetStartIO()
        {
            return m_dzClient.GetStartIO();
        }

        /// <summary>
        /// CabClient作成.
        /// </summary>
        /// <returns>true:成功 false:失敗</returns>
        private bool GetCabClient()
        {
            // An existing controller, whether injected or created earlier, is reused without being
            // initialized again.
            if (null != m_dzClient)
            {
                return true;
            }

            // The ownership flag is set before initialization so that DisposeDzClient on each
            // failure path disposes the new proxy and clears the reference.
            m_dzClient = new UnitToolCommonOperationControllerProxy();
            if (null == m_dzClient)
            {
                return false;
            }

            // CabClientを内部でnewしたことを記憶
            m_isDzClientCreate = true;

            // 初期化を行っていない場合
            if (!m_dzClient.Initialize())
            {
                DisposeDzClient();
                return false;
            }

            // 初期パラメータ設定.
            int DnaviErr = 0;
            // Both a false result and a nonzero DnaviErr count as failure.
            if (!m_dzClient.SetInitialParameter(ref DnaviErr))
            {
                DisposeDzClient();
                return false;
            }

            // エラーの場合は復帰.
            if (0 != DnaviErr)
            {
                DisposeDzClient();
                return false;
            }
            return true;
        }

        /// <summary>
        /// Does not create a controller; with none present it returns false without showing a
        /// message.
        /// </summary>
        public bool NeoWhoAreYou()
        {
            if (null == m_dzClient)
            {
                return false;
            }
            // The out values are local and discarded; only the success result is returned.
            int DnaviErr = 0;
            string pszReadData = "";
            int pnDeviceInfoCount = 0;
            int pnWriteDataCount = 0;
            uint pOpenAdrs = 0;

            uint punIOCnt = 0;
            int pnUnitNoCnt = 0;

            // Cab..1ユニットだけ取得.
            if (!m_dzClient.NeoWhoAreYou(
                ref DnaviErr,
                1,
                pszReadData,
                0,
                ref pnDeviceInfoCount,
                ref pnWriteDataCount,
                ref pOpenAdrs,
                1,
                ref punIOCnt,
                ref pnUnitNoCnt))
            {
                //NGの場合はエラー.
                this.ShowNaviErrorMessage();
                return false;
            }
            return true;
        }

        /// <summary>
        /// オープン.
        /// </summary>
        /// <param name="type">デバイス入出力タイプ</param>
        /// <returns>true:成功 false:失敗</returns>
        private bool Open(DEVICE_IO_TYPE type)
        {
            // Returns false without a message when no controller can be obtained.
            bool bRetVal = false;

            // CabClientを作成
            GetCabClient();
            if (null != m_dzClient)
            {
                int DnaviErr = 0;

                // オープン実行.
                if (type == SensorCompCabHandler.DEVICE_IO_TYPE.READ)
                {
                    // デバイス読み込み.
                    bRetVal = m_dzClient.DeviceReadOpen(ref DnaviErr);
                }
                else
                {
                    // デバイス書き込み.
                    bRetVal = m_dzClient.DeviceWriteOpen(ref DnaviErr);
                }
                if (bRetVal)
                {
                    // Lets Close act; the flag does not record whether a read or a write channel
                    // was opened.
                    m_isOpen = true;
                }
                else
                {
                    // エラー表示.
                    this.ShowNaviErrorMessage();
                }
            }
            return bRetVal;
        }

        /// <summary>
        /// クローズ.
        /// </summary>
        /// <param name="type">デバイス入出力タイプ</param>
        /// <returns>true:成功 false:失敗</returns>
        private bool Close(DEVICE_IO_TYPE type)
        {
            bool bRetVal = false;

            // CabClientを作成
            GetCabClient();
            // Nothing is closed unless Open succeeded. The type given here picks the close call,
            // so it must match the type given to Open.
            if (null != m_dzClient && m_isOpen)
            {
                int DnaviErr = 0;

                // クローズ実行.
                if (type == SensorCompCabHandler.DEVICE_IO_TYPE.READ)
                {
                    // デバイス読み込み.
                    bRetVal = m_dzClient.DeviceReadClose(ref DnaviErr);
                }
                else
                {
                    // デバイス書き込み.
                    bRetVal = m_dzClient.DeviceWriteClose(ref DnaviErr);
                }
                if (!bRetVal)
                {
                    // エラー表示.
                    this.ShowNaviErrorMessage();
                }
                // Cleared even when the close fails, so a failed close is not retried.
                m_isOpen = false;
            }
            return bRetVal;
        }

        /// <summary>
        /// デバイスデータ読み込み.
        /// </summary>
        /// <param name="datatype">データタイプ</param>
        /// <param name="addr">ターゲット用アドレス(PMi X10 のように指定)</param>
        /// <param name="value">書き込みデータ(参照渡し)</param>
        /// <returns>true:成功 false:失敗</returns>
        private bool Read(DEVICE_RW_DATATYPE datatype, string addr, ref uint value)
        {
            bool bRetVal = false;

            // Three slots are indexed by the enum value, with BIT at 0 and WORD at 1; only slots 0
            // and 1 are passed on, and only one of them is filled.
            ulong[] readCount = new ulong[3] { 0, 0, 0 };
            string[] readAddr = new string[3] { "", "", "" };
            ushort[] readBit = new ushort[1];
            ushort[] readWord = new ushort[1];
            ulong[] readBit64K = new ulong[1];
            ulong[] readWord64K = new ulong[1];
            int DnaviErr = 0;

            if (null != m_dzClient)
            {
                // For WORD with address A, readCount becomes {0, 1, 0} and readAddr becomes {"",
                // A, ""}, so the call asks for no bits and one word.
                readCount[(int)datatype] = 1;               // デバイス数.
                readAddr[(int)datatype] = addr;             // デバイスアドレス.
                // 読み込み実行.
                bRetVal = m_dzClient.DeviceReadRun(
                    readCount[0],
                    readCount[1],
                    0,
                    0,
                    readAddr[0],
                    readAddr[1],
                    "",
                    "",
                    ref readBit,
                    ref readWord,
                    ref readBit64K,
                    ref readWord64K,
                    0,
                    ref DnaviErr);
                if (!bRetVal)
                {
                    // エラー表示.
                    this.ShowNaviErrorMessage();
                }
                else
                {
                    // value is set only on success, from the first element of the array matching
                    // the type.
                    switch (datatype)
                    {
                    case SensorCompCabHandler.DEVICE_RW_DATATYPE.BIT:
                        value = readBit[0];
                        break;
                    case SensorCompCabHandler.DEVICE_RW_DATATYPE.WORD:
                        value = readWord[0];
                        break;
                    default:
                        break;
                    }
                }
            }
            return bRetVal;
        }

        /// <summary>
        /// デバイスデータ書き込み.
        /// </summary>
        /// <param name="datatype">データタイプ</param>
        /// <param name="addr">ターゲット用アドレス(PMi X10 のように指定)</param>
        /// <param name="value">書き込みデータ</param>
        /// <returns>true:成功 false:失敗</returns>
        private bool Write(DEVICE_RW_DATATYPE datatype, string addr, uint value)
        {
            bool bRetVal = false;

            ulong[] writeCount = new ulong[3] { 0, 0, 0 };
            string[] writeAddr = new string[3] { "", "", "" };
            ushort[] writeBit = new ushort[1];
            ushort[] writeWord = new ushort[1];
            ulong[] writeBit64K = new ulong[1];
            ulong[] writeWord64K = new ulong[1];
            int DnaviErr = 0;

            if (null != m_dzClient)
            {
                // Same slot indexing as Read: only the count and address for the given type are
                // set.
                writeCount[(int)datatype] = 1;              // デバイス数.
                writeAddr[(int)datatype] = addr;            // デバイスアドレス.
                // Only the buffer matching the type gets the value, truncated to 16 bits; the
                // other buffer stays 0.
                switch (datatype)
                {
                case SensorCompCabHandler.DEVICE_RW_DATATYPE.BIT:
                    writeBit[0] = (ushort)value;
                    break;
                case SensorCompCabHandler.DEVICE_RW_DATATYPE.WORD:
                    writeWord[0] = (ushort)value;
                    break;
                default:
                    break;
                }
                // 書き込み実行.
                bRetVal = m_dzClient.DeviceWriteRun(
                    writeCount[0],
                    writeCount[1],
                    0,
                    0,
                    writeAddr[0],
                    writeAddr[1],
                    "",
                    "",
                    writeBit,
                    writeWord,
                    writeBit64K,
                    writeWord64K,
                    ref DnaviErr);
                if (!bRetVal)
                {
                    // エラー表示.
                    this.ShowNaviErrorMessage();
                }
            }
            return bRetVal;
        }

        /// <summary>
        /// ユニット選択ダイアログを表示する.
        /// </summary>
        /// <param name="supportCpu">選択可能なユニットコード</param>
        /// <returns>true:正常 false:キャンセル</returns>
        public bool ShowUnitSelectDlg(ST_GD2COMUIINTELLITOOL_UNITCODETYPE[] supportCpu)
        {
            // The string table is disposed before the dialog is shown; only the title string is
            // kept.
            string title = null;
            using (StringTable stringTable = StringTable.CreateStringTable(this))
            {
                //  タイトル設定
                title = stringTable.GetString(GXW3StringID.SensorCab_IDS_DLGTITLE_UNITSELECT);    // "ユニット選択";
            }

            // タイトル設定　※ダイアログの初回表示時に実施しないとダメ.
            m_dzClient.SetTitle(title);

            // 接続可能なユニットのみ選択可能とする設定.
            m_dzClient.SetCodeFilterAry(supportCpu, true);

            // Cabダイアログ表示.
            if (DLG_OK != m_dzClient.DoModal())
            {
                // Any DoModal result other than DLG_OK gives false.
                return false;
            }

            return true;
        }

        /// <summary>
        /// DNAVI呼出結果エラー表示.
        /// </summary>
        private void ShowNaviErrorMessage()
        {
            // The unlocked m_lock check makes a call that arrives while a message is being shown
            // return at once. A call that passes the check before m_lock is set waits on the lock
            // and then shows its own message.
            if (!this.m_lock)
            {
                lock (this.m_lockErrorMessage)
                {
                    this.m_lock = true;

                    // エラーメッセージ表示.
                    m_dzClient.ShowNaviErrorMessage();

                    this.m_lock = false;
                }
            }
        }
    }
}
