/*
 * Wraps one IUnitToolCommonOperationController proxy to check that the configured unit is mounted
 * and to read and write its devices. GetCabClient creates the proxy on first use, and
 * DisposeDzClient releases it. Most public operations first call CheckSysMonData, which matches
 * system-monitor slot data against the controller's start I/O and unit code, and they stop if the
 * unit is not found. Cyclic monitoring runs in three stages: create, open with a cycle time, then
 * register and start an address list. StopMonitor undoes those stages in reverse, guided by flags
 * that record which stages completed. ReadRandomDeviceData polls values only after a successful
 * start, and most failures are reported through ShowNaviErrorMessage.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Threading;
using Mileria.GXW3.Dialog.UnitTool.UnitToolOperation.Managed.UnitToolGroup.UnitToolCommonOperationController;

using Mileria.GXW3.Resource.StringTable.Managed;
using Mileria.GXW3.Standard.Managed.Globalization;


namespace Mileria.GXW3.Dialog.UnitTool.UnitToolOperation.Managed.UnitToolGroup.Sensor2TypeL
{
    internal class IntelliSensorCompCabHandler : IDisposable
    {
        #region type

        /// <summary>
        /// The numeric value doubles as the index into the dot and devName arrays in Read and
        /// Write, so BIT must stay 0 and WORD must stay 1.
        /// </summary>
        public enum DEVICE_RW_DATATYPE
        {
            BIT,
            WORD,
        }
        
        /// <summary>
        /// Selects which open/close pair Open and Close call; any value other than READ is treated
        /// as a write.
        /// </summary>
        private enum DEVICE_IO_TYPE
        {
            READ,
            Write
        }

        /// <summary>
        /// Request kinds passed as the first argument of GetSystemMonitorDataRunForX;
        /// CheckSysMonData uses XY_INFO for slot start I/O bytes and UNIT_ONLYCODE for unit code
        /// bytes.
        /// </summary>
        public enum SYSMON_DATA
        {
            BASE_JISSO = 1,   // ベース実装
            BASE_DOUSA = 2,   // ベース動作
            UNIT_JISSO = 3,   // ユニット実装
            UNIT_DOUSA = 4,   // ユニット動作
            XY_INFO    = 5,   // X/Y情報
            UNIT_DETAIL= 6,   // ユニット詳細情報
            BASE_MON   = 7,   // ベース監視
            UNIT_ALLMON= 8,   // ユニット全監視
            DETAIL_MON1= 9,   // 詳細監視1
            DETAIL_MON2= 10,   // 詳細監視2
            UNIT_ONLYCODE= 11,   // ユニット動作（ユニットコードのみ）
            BASE_INFOALL= 12,   // ベース情報全て
            SYSTEM_STATUS= 13,   // システムステータス
            MULTI_INFO  = 14,   // マルチスロット情報
            SUPPORT_INF = 15,   // サポートユニット/バージョン情報
	        ELECAP_INFO = 16,	// 停電までの時間/停電カウンタ
	        STOPELE_CNT = 17,	// CPUストップ要因/停電カウンタ
	        UNIT_JISSO2 = 18,	// UNIT_JISSO/種別コード
        }
        
        /// <summary>
        /// Caps the slot scan in CheckSysMonData at 65 slots of two bytes each, so at most 130
        /// bytes of the 500-byte buffers are examined.
        /// </summary>
        private const int SYSMON_MAXSLOT = 65;
        private const int DLG_OK = 1;
        /// <summary>
        /// Delays between polls in ReadRandomDeviceData: the no-current-value code retries every
        /// 100 ms with no limit, and the not-open code retries every 500 ms up to ten times.
        /// </summary>
        private const int SLEEP_ESMON_NO_GET_CURVALUE  = 100;	// DNavi仮想エラーコード:「ES_MON_NO_GET_CURVALUE」時のスリープ時間(ms)
        private const int SLEEP_ESCOMM_NOOPEN_ERR      = 500;	// DNavi仮想エラーコード:「ESCOMM_NOOPEN_ERR」時のスリープ時間(ms)

        private const UInt32 ESMON_NO_GET_CURVALUE  = 0x02000010 /* ES_MON_NO_GET_CURVALUE 現在値を取得できません。*/;
        private const UInt32 ESCOMM_NOOPEN_ERR      = 0x01801003 /* ES_COMM_NOOPEN_ERR モニター用デバイスが open されていません。*/;

        private const UInt64 ESCOMM_TIMEOUT_ERR     = 0x0180840B /* ES_COMM_TIMEOUT_ERR ｳｪｲﾄｺﾝﾄﾛｰﾗｰから応答がありません。*/;
        
        private const UInt64 ESCOMM_RECEIVE_DATA_ERR= 0x01802007 /* ES_COMM_RECEIVE_DATA_ERR ﾃﾞｰﾀ受信不完全です。*/;
        private const UInt64 ESCOMM_CONDITION_FAIL_ERR= 0x01802045 /* ES_COMM_CONDITION_FAIL_ERR ﾃﾞｰﾀ受信不完全です。*/;
        private const UInt64 ESCOMM_USBD_SEND_ERR    = 0x01808503 /* ES_COMM_USBD_SEND_ERR 通信データが送信できません。*/;
        private const UInt64 ESCOMM_USBD_TIMEOUT_ERR = 0x01808505 /* ES_COMM_USBD_TIMEOUT_ERR 通信データが受信できません。（タイムアウトエラー）*/;
        private const UInt64 ESCOMM_USBD_MISC_ERR    = 0x01808507 /* ES_COMM_USBD_MISC_ERR USBDに対してその他のエラー発生。*/;
        private const UInt64 DNAVI_FAKE_ESERR__MM_SAME_ERROR = 0x0180FFF0 /* DNAVI_FAKE_ESERR__MM_SAME_ERROR 既に同じ登録があります。*/;
        
        /// <summary>
        /// Each monitored address is followed by a NUL, so the list becomes one NUL-separated
        /// string; for example, D100 and M0 give D100\0M0\0.
        /// </summary>
        private const string MONITOR_DEVICE_FORMAT   = "{0}\0";

        #endregion

        #region field
        private const UInt32 SUCCESS = 0;
        
        /// <summary>
        /// Re-entry guard for ShowNaviErrorMessage; it stays set while the controller's message is
        /// being shown.
        /// </summary>
        private bool m_lock = false;
        
        /// <summary>
        /// Set by Open and cleared by Close; read and write sessions share it, so only one
        /// single-point session is tracked at a time.
        /// </summary>
        private bool m_isOpen = false;
        /// <summary>
        /// Stage flags for cyclic monitoring: created, opened with a cycle time, and started with
        /// the address list. StopMonitor checks each flag so it only undoes stages that completed.
        /// </summary>
        private bool m_isStartMonitor = false;
        private bool m_isCabOpen = false;
        private bool m_isStartCabMonitor = false;
        /// <summary>
        /// True only when GetCabClient built the proxy, which is what allows DisposeDzClient to
        /// dispose it.
        /// </summary>
        private bool m_isDzClientCreate = false;

        /// <summary>
        /// Number of addresses registered by the last successful StartMonitor. ReadRandomDeviceData
        /// refuses to run while it is 0 and sizes its value buffer from it.
        /// </summary>
        private ulong m_addrListCount = 0;
        private IUnitToolCommonOperationController m_dzClient = null;
        
        private  object m_lockErrorMessage = new object();
        private bool m_isShowNaviErrorMessage = false;
        
        /// <summary>
        /// When true, ShowNaviErrorMessage does nothing, so callers can suppress the controller's
        /// error popup.
        /// </summary>
        public bool showNaviErrorMessageFlg
        {
            get { return m_isShowNaviErrorMessage; }
            set { m_isShowNaviErrorMessage = value; }
        }
        #endregion

        #region method
        /// <summary>
        /// Builds and initializes the controller proxy ahead of use. Returns false if creation,
        /// Initialize or SetInitialParameter fails.
        /// </summary>
        public bool Initialize()
        {
            if (false == GetCabClient())
            {
                return false;
            }

            return true;
        }

        /// <summary>
        /// Clears the registered address count even when no proxy exists, and disposes the proxy
        /// only if this instance created it. After this, GetCabClient builds a new proxy on its
        /// next call.
        /// </summary>
        public void DisposeDzClient()
        {
            m_addrListCount = 0;
            
            if (m_isDzClientCreate)
            {
                if (m_dzClient != null)
                {
                    ((UnitToolCommonOperationControllerProxy)m_dzClient).Dispose();
                    m_dzClient = null;
                }

                m_isDzClientCreate = false;
            }
        }

        /// <summary>
        /// The disposing flag is not examined. Both paths only release the proxy and do not stop a
        /// running monitor or close an open device session.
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
        /// <summary>
        /// 対象ユニットの実装確認
        /// </summary>
        public bool CheckSysMonData()
        {
            bool isRes = false;

            byte[] slotIO = new byte[500];
            byte[] slotUnitCode = new byte[500];
            byte[] dwRealMonitorVerData = new byte[42];
            Int32 nGetSlotCnt = -1;
            Int32 error = 0;

            // The result is not checked; if creation failed, m_dzClient stays null and the method
            // returns false.
            GetCabClient();
            if (m_dzClient != null)
            {
                // If the open fails, no close is issued. Once the open succeeds, the close at the
                // end runs whether or not the reads succeeded.
                if (false == m_dzClient.GetSystemMonitorDataOpenForX(ref error))
                {
                    ShowNaviErrorMessage();
                    return false;
                }

                // Reads slot start-I/O bytes beginning at the controller's slot number.
                // nGetSlotCnt receives the count, and the second read overwrites it.
                if (false == m_dzClient.GetSystemMonitorDataRunForX(
                    (int)SYSMON_DATA.XY_INFO,
                    (int)m_dzClient.GetSlotNoIO(),
                    1,
                    ref nGetSlotCnt,
                    ref slotIO,
                    ref dwRealMonitorVerData,
                    ref error))
                {
                    ShowNaviErrorMessage();
                }
                else if (false == m_dzClient.GetSystemMonitorDataRunForX(
                    (int)SYSMON_DATA.UNIT_ONLYCODE,
                    (int)m_dzClient.GetSlotNoIO(),
                    1,
                    ref nGetSlotCnt,
                    ref slotUnitCode,
                    ref dwRealMonitorVerData,
                    ref error))
                {
                    ShowNaviErrorMessage();
                }
                else
                {
                    // Walks two bytes per slot. Start I/O is rebuilt as (high << 12) + (low << 4),
                    // so bytes 0x08, 0x00 give 0x0080, and the unit code as (high << 8) + low. The
                    // first slot whose start I/O matches decides the result, which is true only if
                    // its code equals GetProperCode.
                    for (int i = 0; (i < nGetSlotCnt) && (i < SYSMON_MAXSLOT * 2); i += 2)
                    {
                        if ((ushort)((slotIO[i + 1] << 12) + (slotIO[i] << 4)) == m_dzClient.GetStartIO())
                        {
                            if ((ushort)((slotUnitCode[i + 1] << 8) + slotUnitCode[i]) != m_dzClient.GetProperCode())
                                break;
                            else
                                isRes = true;
                            break;
                        }
                    }
                }
                m_dzClient.GetSystemMonitorDataCloseForX(ref error);
            }

            return isRes;
        }



        //------------------------------------------
        //  周期モニタ
        //--------------------e---------------------

        public bool StartMonitor(List<string> addrList, int cycleTime)
        {
            // The unit must be mounted before monitoring starts; this check also creates the proxy
            // that the calls below use.
            if (false == CheckSysMonData())
            {
                return false;
            }

            // 周期モニタ停止
            if (m_isStartMonitor)
            {
                StopMonitor();
            }

            Int32 error = 0;
            if (false == m_dzClient.MMRandomDeviceCreate(ref error))
            {
                ShowNaviErrorMessage();
                return false;
            }
            // Marked right after creation so that StopMonitor, called on a later failure, closes
            // what was created.
            m_isStartMonitor = true;

            if (false == m_dzClient.MMRandomDeviceCrtOpen(
                cycleTime,
                ref error))
            {
                StopMonitor();

                ShowNaviErrorMessage();

                return false;
            }

            ulong total = (ulong)addrList.Count();

            // Builds the NUL-separated address string that MMRandomDeviceStart receives together
            // with total as its count.
            string tmp = addrList.Aggregate(new StringBuilder(), (sb, addr) => sb.AppendFormat(MONITOR_DEVICE_FORMAT, addr)).ToString();

            // Set only after the cycle-time open succeeded, which tells StopMonitor to close it.
            m_isCabOpen = true;

            // Registration and start are skipped while a start is still flagged, and
            // m_addrListCount then keeps its earlier value.
            if (false == m_isStartCabMonitor)
            {
                if (false == m_dzClient.MMRandomDeviceStart
                    (
                    0, total,
                    0, 0,
                    null, tmp,
                    null, null,
                    ref error))
                {

                    // Rolls back the create and open stages before reporting the failure.
                    StopMonitor();

                    ShowNaviErrorMessage();

                    return false;
                }

                m_isStartCabMonitor = true;
                // Recording the count is what enables ReadRandomDeviceData.
                m_addrListCount = total;
            }

            return true;
        }

        public void StopMonitor()
        {
            // Errors from the teardown calls are ignored, and each flag is cleared regardless, so
            // a second call does nothing. m_addrListCount is left unchanged here; only
            // DisposeDzClient clears it.
            Int32 error = 0;

            if (m_isStartCabMonitor)
            {
                StopCabMonitor();
            }

            if (m_isCabOpen)
            {
                m_dzClient.MMRandomDeviceCrtOpenClose(ref error);

                m_isCabOpen = false;
            }

            if (m_isStartMonitor)
            {
                m_dzClient.MMRandomDeviceCreateClose(ref error);

                m_isStartMonitor = false;
            }
        }

        /// <summary>
        /// モニタ読込み
        /// </summary>
        /// <param name="val">値リスト</param>
        public bool ReadRandomDeviceData(ref List<ushort> val)
        {
            // Requires a successful StartMonitor. With no registered addresses it returns false
            // without showing an error.
            if (m_addrListCount <= 0)
            {
                return false;
            }

            bool isRes = false;
            ulong dwDnaviStat = 0,
                dwGetCount = m_addrListCount,
                dwGetCountMax = 0,
                dwMonTimes = 0;

            ushort[] wWord = new ushort[1];
            // gMarray holds one word per registered address and becomes the returned list.
            ushort[] gMarray = new ushort[dwGetCount];
            ulong[] sMarray = new ulong[1];
            ulong[] useMonitorData = new ulong[1];

            int nDetail = 0;
            int retryCnt = 0;
            bool isRetry = true;

            // Repeats until a read succeeds or the error handling below stops retrying.
            do
            {
                isRes = m_dzClient.MMRandomDeviceGetValue(
                    ref dwDnaviStat,
                    ref dwGetCount,
                    ref dwGetCountMax,
                    ref dwMonTimes,
                    ref wWord,
                    ref gMarray,
                    ref sMarray,
                    ref useMonitorData,
                    ref nDetail);

                if (isRes)
                {
                    break;
                }

                UInt32 lastError = 0;
                m_dzClient.GetLastError(ref lastError);

                // Without a current value, the poll repeats every 100 ms with no limit. The
                // not-open code is retried ten times 500 ms apart (about 5 s) before giving up,
                // and any other code stops at once.
                switch (lastError)
                {
                    case ESMON_NO_GET_CURVALUE:
                        Thread.Sleep(SLEEP_ESMON_NO_GET_CURVALUE);
                        break;
                    case ESCOMM_NOOPEN_ERR:
                        if (retryCnt < 10)
                        {
                            Thread.Sleep(SLEEP_ESCOMM_NOOPEN_ERR);
                            retryCnt++;
                        }
                        else
                        {
                            isRetry = false;
                        }
                        break;
                    default:
                        isRetry = false;
                        break;
                }

                // Once retrying stops, only the errors listed in CheckMonCondError count as
                // success, with whatever gMarray holds. Any other code is returned as a failure.
                if (false == isRetry && true == CheckMonCondError(lastError))
                {
                    isRes = true;
                }
            } while (isRetry);

            // On success, val is replaced by a new list whose length is the registered address
            // count; on failure, val is left unchanged.
            if (isRes)
            {
                val = gMarray.ToList();
            }
            else
            {
                ShowNaviErrorMessage();
            }

            return isRes;
        }

        /// <summary>
        /// Returns true for the communication or condition error codes that ReadRandomDeviceData
        /// tolerates as success.
        /// </summary>
        public bool CheckMonCondError(ulong dwDNaviError)
        {
            // Any code not listed, including SUCCESS (0), gives false.
            bool isRes = false;

            switch (dwDNaviError)
            {
                case 0x010A0002UL:
                case 0x010A4109UL:
                case 0x010E0002UL:
                case ESCOMM_TIMEOUT_ERR: //	ESCOMM_TIMEOUT_ERR – ｳｪｲﾄｺﾝﾄﾛｰﾗｰから応答がありません。
                case ESCOMM_RECEIVE_DATA_ERR: //	ESCOMM_RECEIVE_DATA_ERR - 通信データ不正
                case ESCOMM_CONDITION_FAIL_ERR:
                // 送信エラー（ドライバ側）
                case ESCOMM_USBD_SEND_ERR:
                // 受信タイムアウトエラー（ドライバ側）
                case ESCOMM_USBD_TIMEOUT_ERR:
                case ESCOMM_USBD_MISC_ERR:
                case DNAVI_FAKE_ESERR__MM_SAME_ERROR: // 既に同じ登録があります
                    isRes = true;
                    break;
                default:
                    break;
            }
            return isRes;
        }

        /// <summary>
        /// CAB周期モニタ停止
        /// </summary>
        private bool StopCabMonitor()
        {
            // Both stop and delete-all are attempted even if the stop fails, and the started flag
            // is cleared either way, so StopMonitor does not retry them. error is shared and ends
            // up holding the last call's code.
            Int32 error = 0;
            bool isRes1 = false;
            bool isRes2 = false;

            isRes1 = m_dzClient.MMRandomDeviceStop(ref error);
            isRes2 = m_dzClient.MMRandomDeviceDeleteAll(ref error);

            m_isStartCabMonitor = false;

            if (false == isRes2 ||
                false == isRes1)
            {
                return false;
            }
            
            return true;
        }

        //------------------------------------------
        //  1点読み出し/書き込み
        //------------------------------------------
        /// <summary>
        /// 書込み
        /// </summary>
        /// <param name="addr">アドレス</param>
        /// <param name="val">値</param>
        public bool WritePcOneDeviceData(string addr, UInt32 val)
        {
            // Each single-point write verifies the unit first, then opens, writes one bit and
            // closes. The close result does not affect the return value.
            if (false == CheckSysMonData())
            {
                return false;
            }

            Boolean isRes = true;

            isRes = Open(DEVICE_IO_TYPE.Write);
            if (isRes)
            {
                isRes = Write(DEVICE_RW_DATATYPE.BIT, addr, val);
                Close(DEVICE_IO_TYPE.Write);
            }

            return isRes;
        }

        public bool ReadPcOneDeviceData(string addr, ref UInt32 val)
        {
            if (false == CheckSysMonData())
            {
                return false;
            }

            Boolean isRes = true;

            // Reads one bit; val is written only when both the open and the read succeed.
            isRes = Open(DEVICE_IO_TYPE.READ);
            if (isRes)
            {
                isRes = Read(DEVICE_RW_DATATYPE.BIT, addr, ref val);
                Close(DEVICE_IO_TYPE.READ);
            }

            return isRes;
        }
        /// <summary>
        /// バッファメモリ書込み
        /// </summary>
        /// <param name="wIO">IO番号</param>
        /// <param name="dwBuffAdr">バッファメモリ開始アドレス</param>
        /// <param name="wAryData">バッファメモリ配列</param>
        public bool WriteBufferMemoryData(UInt16 wIO, UInt32 dwBuffAdr, List<ushort> wAryData)
        {
            String strDeviceAddr = "";
            // The address is the start I/O in hex and the buffer address in decimal; for example,
            // wIO 0x1A and dwBuffAdr 100 give U1A\G100.
            strDeviceAddr = string.Format(NumberFormat.DefaultInfo,
             "U{0:X}\\G{1}",
             wIO, dwBuffAdr);
            return (WritePcDeviceData(strDeviceAddr, ref wAryData));
        }

        private bool WritePcDeviceData(string lpszDeviceName, ref List<ushort> wAryData)
        {
            int error = 0;

            GetCabClient();

            List<UInt64> dwAryData = new List<UInt64>();

            UInt64 dwDataCnt = 0;
            string strDeviceName = "";

            strDeviceName.Format("{0}", lpszDeviceName, ref strDeviceName);
            // The number of words sent to the controller is taken from the size of wAryData.
            dwDataCnt = (UInt32)wAryData.GetCount();
            dwAryData.RemoveAll();
            dwAryData = new List<ulong>(new ulong[dwDataCnt]);

            ushort wIndex = 0;
            // Copies the words into the 64-bit array that the controller's write call takes.
            for (int i = 0; i < wAryData.GetCount(); i++)
            {
                wIndex = wAryData.GetAt(i);
                dwAryData.SetAt(i, wIndex);
            }
            bool isRes = true;

            // The close runs after the write attempt whatever its outcome, and its own error is
            // not reported.
            isRes = m_dzClient.DeviceAllWriteOpen(ref error);
            if (isRes)
            {
                UInt64[] newDwAryData = dwAryData.GetData();
                isRes = m_dzClient.DeviceAllWriteRun(dwDataCnt, strDeviceName, ref newDwAryData, ref error);
                m_dzClient.DeviceAllWriteClose(ref error);
            }
            if (isRes == false)
            {
                ShowNaviErrorMessage();
            }

            return isRes;
        }

        /// <summary>
        /// バッファメモリ読込み
        /// </summary>
        /// <param name="wIO">IO番号</param>
        /// <param name="dwBuffAdr">バッファメモリ開始アドレス</param>
        /// <param name="wAryData">バッファメモリ配列</param>
        public bool ReadBufferMemoryData(UInt16 wIO, UInt32 dwBuffAdr, ref List<ushort> wAryData)
        {
            String strDeviceAddr = "";
            // Uses the same U…\G… address form as WriteBufferMemoryData.
            strDeviceAddr = string.Format(NumberFormat.DefaultInfo,
             "U{0:X}\\G{1}",
             wIO, dwBuffAdr);

            return ReadPcDeviceData(strDeviceAddr, ref wAryData);
        }

        //------------------------------------------
        //  デバイス読み出し/書き込み
        //------------------------------------------
        private bool ReadPcDeviceData(string lpszDeviceName,ref List<ushort> wAryData)
        {
            int error = 0;
            bool isRes = false;

            GetCabClient();

            List<UInt64> dwAryData = new List<UInt64>();

            UInt64 dwDataCnt = 0;
            string strDeviceName = "";

            strDeviceName.Format("{0}", lpszDeviceName, ref strDeviceName);
            // The read length is the caller's wAryData count, so the list must be pre-sized to the
            // number of words wanted; an empty list requests zero words.
            dwDataCnt = (UInt32)wAryData.Count;
            dwAryData.RemoveAll();

            UInt64[] returnAry = new UInt64[new List<UInt64>(new ulong[dwDataCnt]).GetCount()];

            isRes = m_dzClient.DeviceAllReadOpen(ref error);
            if (isRes)
            {
                isRes = m_dzClient.DeviceAllReadRun(dwDataCnt, strDeviceName, ref returnAry, ref error);
                m_dzClient.DeviceAllReadClose(ref error);
            }
            if (isRes)
            {
                // The ushort cast keeps only the low 16 bits of each returned 64-bit value, and
                // the result overwrites the caller's entries in place.
                for (int i = 0; i < wAryData.GetCount(); i++)
                {
                    wAryData.SetAt(i, (ushort)returnAry[i]);
                }
            }
            else
            {
                ShowNaviErrorMessage();
            }
            return isRes;
        }


        #endregion

        #region DzClient Function
        /// <summary>
        /// These pass-throughs need an existing proxy; they do not call GetCabClient.
        /// </summary>
        public string GetUnitName()
        {
            return m_dzClient.GetUnitName();
        }
        public UInt16 GetStartIO()
        {
            return m_dzClient.GetStartIO();
        }

        /// <summary>
        /// CABコントロールの生成
        /// </summary>
        /// <returns>true:成功 false:失敗</returns>
        private bool GetCabClient()
        {
            // Returns at once if a proxy already exists, without re-checking its state.
            if (m_dzClient != null)
            {
                return true;
            }
            m_dzClient = new UnitToolCommonOperationControllerProxy();
            if (m_dzClient == null)
            {
                return false;
            }
            // Set before Initialize so that DisposeDzClient can release a proxy whose setup then
            // fails.
            m_isDzClientCreate = true;
            if (false == m_dzClient.Initialize())
            {
                DisposeDzClient();
                return false;
            }
            Int32 err = 0;
            if (false == m_dzClient.SetInitialParameter(ref err))
            {
                DisposeDzClient();
                return false;
            }
            // A true return that comes with a nonzero error code still counts as failure.
            if (0 != err)
            {
                DisposeDzClient();
                return false;
            }
            return true;
        }


        /// <summary>
        /// DZClient:NeoWhoAreYou
        /// </summary>
        /// <returns>成否</returns>
        public bool NeoWhoAreYou()
        {
            // Unlike most operations, this does not create the proxy, so it returns false unless
            // an earlier call already did.
            if (m_dzClient == null)
            {
                return false;
            }

            int error					= (int)0;
            string lpszPassword			= "";
            int processMinPasswordLenth = (int)0;
            int density					= (int)0;
            uint flashCapacity			= (uint)0;
            uint randomAccessCapacity	= (uint)0;
            int busNo					= (int)0;
            
            // Passes fixed arguments with an empty password. The returned capacity and bus values
            // are discarded, and only success or failure is reported.
            bool isRes = m_dzClient.NeoWhoAreYou(ref error,
                                                 (int)1,
                                                 lpszPassword,
                                                 (int)0,
                                                 ref processMinPasswordLenth,
                                                 ref density,
                                                 ref flashCapacity,
                                                 (int)1,
                                                 ref randomAccessCapacity,
                                                 ref busNo);
            if (!isRes)
            {
                ShowNaviErrorMessage();
                return false;
            }

            return true;
        }

        /// <summary>
        /// デバイス書込みのオープン
        /// </summary>
        /// <param name="type">タイプ</param>
        /// <returns>成否</returns>
        private bool Open(DEVICE_IO_TYPE type)
        {
            bool isRes = false;

            // Shared by single-point read and write. On success, m_isOpen tells Close that a
            // session is open.
            GetCabClient();
            if (m_dzClient != null)
            {
                Int32 error = 0;
                if (DEVICE_IO_TYPE.READ == type)
                {
                    isRes = m_dzClient.DeviceReadOpen(ref error);
                }
                else
                {
                    isRes = m_dzClient.DeviceWriteOpen(ref error);
                }
                if (isRes)
                {
                    m_isOpen = true;
                }
                else
                {
                    ShowNaviErrorMessage();
                }
            }

            return isRes;
        }

        /// <summary>
        /// デバイス書込みのクロース
        /// </summary>
        /// <param name="type">タイプ</param>
        /// <returns>成否</returns>
        private bool Close(DEVICE_IO_TYPE type)
        {
            bool isRes = false;

            GetCabClient();
            // Returns false without doing anything when no session is flagged open. The flag is
            // cleared even if the close call fails.
            if (m_dzClient != null && m_isOpen)
            {
                Int32 error = 0;
                if (DEVICE_IO_TYPE.READ == type)
                {
                    isRes = m_dzClient.DeviceReadClose(ref error);
                }
                else
                {
                    isRes = m_dzClient.DeviceWriteClose(ref error);
                }
                if (!isRes)
                {
                    ShowNaviErrorMessage();
                }
                m_isOpen = false;
            }

            return isRes;
        }

        /// <summary>
        /// デバイス読込み
        /// </summary>
        /// <param name="datatype">読込みデータタイプ 0:bit 1:ワード</param>
        /// <param name="addr">読込みアドレス M100、D100のような形式で指定。</param>
        /// <param name="value">値</param>
        /// <returns>成否</returns>
        private bool Read(DEVICE_RW_DATATYPE datatype,string addr, ref UInt32 value)
        {
            bool isRes = false;
            ulong[] dot = new ulong[3];
            string[] devName = new string[3] { "", "", "" };
            ushort[] bitDta = new ushort[1];
            ushort[] wordDta = new ushort[1];
            ulong[] bitErr = new ulong[1];
            ulong[] wordErr = new ulong[1];
            int error = 0;

            if (m_dzClient == null)
            {
                return isRes;
            }

            // The datatype indexes the parallel dot and devName arrays, with BIT filling slot 0
            // and WORD slot 1. Exactly one point of one type is requested, and the other entries
            // stay 0 and empty.
            dot[(int)datatype] = 1;
            devName[(int)datatype] = addr;
            isRes = m_dzClient.DeviceReadRun(
                dot[0],
                dot[1],
                0,
                0,
                devName[0],
                devName[1],
                "",
                "",
                ref bitDta,
                ref wordDta,
                ref bitErr,
                ref wordErr,
                0,
                ref error);
            if (isRes == false)
            {
                ShowNaviErrorMessage();
                return isRes;
            }

            // The value is taken from the buffer that matches the requested type; on failure,
            // value is not touched.
            switch (datatype)
            {
                case DEVICE_RW_DATATYPE.BIT:
                    value = bitDta[0];
                    break;
                case DEVICE_RW_DATATYPE.WORD:
                    value = wordDta[0];
                    break;
            }

            return isRes;
        }

        /// <summary>
        /// デバイス書込み
        /// </summary>
        /// <param name="datatype">書込みデータタイプ 0:bit 1:ワード</param>
        /// <param name="addr">書込みアドレス M100、D100のような形式で指定。</param>
        /// <param name="value">値</param>
        /// <returns>成否</returns>
        private bool Write(DEVICE_RW_DATATYPE datatype, string addr, UInt32 value)
        {
            bool isRes = false;
            ulong[] dot = new ulong[3];
            string[] devName = new string[3] { "", "", "" };
            ushort[] bitDta = new ushort[1];
            ushort[] wordDta = new ushort[1];
            ulong[] bitErr = new ulong[1];
            ulong[] wordErr = new ulong[1];
            int error = 0;

            if (m_dzClient == null)
            {
                return isRes;
            }

            dot[(int)datatype] = 1;
            devName[(int)datatype] = addr;
            // Only the low 16 bits of value are sent; for example, 0x12345 becomes 0x2345.
            switch (datatype)
            {
                case DEVICE_RW_DATATYPE.BIT:
                    bitDta[0] = (ushort)value;
                    break;
                case DEVICE_RW_DATATYPE.WORD:
                    wordDta[0] = (ushort)value;
                    break;
            }
            isRes = m_dzClient.DeviceWriteRun(dot[0],
                                              dot[1],
                                              0,
                                              0,
                                              devName[0],
                                              devName[1],
                                              "",
                                              "",
                                              bitDta,
                                              wordDta,
                                              bitErr,
                                              wordErr,
                                              ref error);
            if (isRes == false)
            {
                ShowNaviErrorMessage();
            }

            return isRes;
        }

        /// <summary>
        /// ユニット名取り込み『ユニット設置画面』表示
        /// </summary>
        /// <param name="supportCpu">フィルタ対象ユニットコードテーブル</param>
        /// <returns>成否</returns>
        public bool ShowUnitSelectDlg(ST_GD2COMUIINTELLITOOL_UNITCODETYPE[] supportCpu)
        {
            string title = null;
            // The dialog title is read from the string table, which is disposed right after the
            // read.
            using (StringTable stringTable = StringTable.CreateStringTable(this))
            {
                title = stringTable.GetString(GXW3StringID.LID_SelUnitDlgTitleConductor);
            }
            m_dzClient.SetTitle(title);
            m_dzClient.SetCodeFilterAry(supportCpu, true);

            // Any result other than DLG_OK (1), such as a cancel, returns false.
            if (DLG_OK != m_dzClient.DoModal())
            {
                return false;
            }

            return true;
        }

        #endregion

        #region utility

        private void ShowNaviErrorMessage()
        {
            // Skips the popup while one is already showing or when showNaviErrorMessageFlg is
            // true. m_lock is held set during display, so a re-entrant call at that time returns
            // at once.
            if (m_lock == false)
            {
                if(false == showNaviErrorMessageFlg)
                {
                    lock (m_lockErrorMessage)
                    {
                        m_lock = true;

                        m_dzClient.ShowNaviErrorMessage();

                        m_lock = false;
                    }
                }
            }
        }
        #endregion
    }
}
