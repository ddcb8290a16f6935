/*
 * Wraps one controller client to check that a device unit is the expected one, then either monitor
 * a list of device addresses periodically or read and write single bit or word values. The client
 * is the one given to the constructor or, if none, a proxy built and initialised on first use;
 * only a self-built one is disposed here. Every public read, write and monitor start first runs
 * CheckSysMonData, which fetches the system information table and matches the record at the
 * client's channel against the expected type code and number. Monitoring must go through
 * StartMonitor before ReadRandomDeviceData, and StopMonitor unwinds it in reverse using the state
 * flags. Single-point access runs a private open, one read or write, then close; failures are
 * reported through the client's own error message.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Threading;

using Mileria.GXW3.Dialog.UnitTool.UnitToolOperation.Managed.UnitToolGroup.UnitToolCommonOperationControllerFXV;
using Mileria.GXW3.Resource.StringTable.Managed;

namespace Mileria.GXW3.Dialog.UnitTool.UnitToolOperation.Managed.UnitToolGroup.SensorCompTypeFXV
{
    /// <summary>
    /// SensorCompTypeFXV用Cabライブラリラッパー
    /// </summary>
    internal class SensorCompCabHandler
    {
        /// <summary>
        /// Return value of DoModal that ShowUnitSelectDlg treats as OK; any other value counts as
        /// Cancel.
        /// </summary>
        private const int   DLG_OK                         = 1;
        /// <summary>
        /// Milliseconds to wait before asking again for current values when the monitor has none
        /// yet; the not-open wait below is also in milliseconds.
        /// </summary>
        private const int   SLEEP_ESMON_NO_GET_CURVALUE    = 100;
        private const int   SLEEP_ESCOMM_NOOPEN_ERR        = 500;

        /// <summary>
        /// Compared against the code from GetLastError after MMRandomDeviceGetValue fails; this
        /// code keeps ReadRandomDeviceData waiting and retrying.
        /// </summary>
        private const uint  ESMON_NO_GET_CURVALUE          = 33554448;       // ESMON_NO_GET_CURVALUE 現在値取得できていない（MMRandomDeviceGetValueのエラー戻り値と同じ）
        private const uint  ESCOMM_NOOPEN_ERR              = 25169923;       // ESCOMM_NOOPEN_ERR     SNDRCV関数は使用できない状態
        // ▼エラー定義 CABリブラリのソースよりデバイスモニタ中で発生したらエラー通知とする
        private const ulong ESCOMM_TIMEOUT_ERR             = 25199627;       // ESCOMM_TIMEOUT_ERR        DNAVI_ETHER.E_DNAVI_ETHER_PTHTMOERR
        private const ulong ESCOMM_RECEIVE_DATA_ERR        = 25174023;       // ESCOMM_RECEIVE_DATA_ERR   DNAVI_ETHER.E_DNAVI_ETHER_PTHRCVSTSERR
        private const ulong ESCOMM_CONDITION_FAIL_ERR      = 25174085;       // ESCOMM_CONDITION_FAIL_ERR DNAVI_ETHER.E_DNAVI_ETHER_PTHCONDERR
        private const ulong ESCOMM_USBD_TIMEOUT_ERR        = 25199877;       // ESCOMM_USBD_TIMEOUT_ERR   DNAVI_ETHER.E_DNAVI_ETHER_PTHUSBDTMOERR
        private const ulong ESCOMM_USBD_MISC_ERR           = 25199879;       // ESCOMM_USBD_MISC_ERR      DNAVI_ETHER.E_DNAVI_ETHER_PTHUSBDSONOTFNDERR
        private const ulong DNAVI_FAKE_ESERR__MM_SAME_ERROR	= 25231344;       // 同じエラー番号が設定されているエラーを返す時
        // ▲エラー定義 CABリブラリのソースよりデバイスモニタ中で発生したらエラー通知とする

        private const int SID_SELECT_DIALOG = 2000201;   // ユニット選択ダイアログのタイトル文字列ID

        /// <summary>
        /// Appends a NUL after each address, so the list is sent as one NUL-separated string.
        /// </summary>
        private const string MONITOR_DEVICE_FORMAT = "{0}\0";
        private const uint INTELLI_UNIT_SIZE         = 4;       // インテリユニットのサイズ（byte単位）
        private const uint INTELLI_UNIT_COUNT        = 16;      // インテリユニット数
        private const ushort INTELLI_UNIT_Offset      = 0x0;     // モジュール通信用インテリユニットのオフセットアドレス
        private const ushort INTELLI_UNIT_START_SLOT_NO   = 0x00;    // モジュール通信用インテリユニットのオフセットアドレス

        /// <summary>
        /// True while the client's error message is being shown, so overlapping calls in
        /// ShowNaviErrorMessage skip instead of showing it again.
        /// </summary>
        private bool m_lock;
        /// <summary>
        /// Set by a successful Open and cleared by Close; Close calls the client only while this is
        /// true.
        /// </summary>
        private bool m_isOpen;
        /// <summary>
        /// The three monitor flags record how far StartMonitor got (create, cyclic open, start), so
        /// StopMonitor undoes only the steps that succeeded, in reverse order.
        /// </summary>
        private bool m_isStartMonitor;
        private bool m_isCabOpen;
        private bool m_isStartCabMonitor;
        /// <summary>
        /// True only when GetCabClient built the client, so a client passed to the constructor is
        /// never disposed by DisposeDzClient.
        /// </summary>
        private bool m_isDzClientCreate;
        /// <summary>
        /// Number of addresses handed to the running monitor; ReadRandomDeviceData asks for exactly
        /// this many values and refuses while it is zero.
        /// </summary>
        private ulong m_addrListCount;

        /// <summary>
        /// Null when no client is given or after disposal; GetCabClient then builds a new one on
        /// demand.
        /// </summary>
        private IUnitToolCommonOperationControllerFXV m_dzClient;

        /// <summary>
        /// Lock object used only by ShowNaviErrorMessage.
        /// </summary>
        private object m_lockErrorMessage = new object();

        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="dzClient"> モニタライブラリ</param>
        public SensorCompCabHandler(IUnitToolCommonOperationControllerFXV dzClient)
        {
            // A non-null client here makes GetCabClient return it at once, with no Initialize or
            // SetInitialParameter call made on it.
            m_dzClient = dzClient;
        }
        /// <summary>
        /// モニタ初期化
        /// </summary>
        /// <returns>true:成功 false:失敗</returns>
        public bool Initialize()
        {
            // Builds and initialises the client if there is none; an existing client counts as
            // success.
            if (!this.GetCabClient())
            {
               return false;
            }
            return true;
        }
        ~SensorCompCabHandler()
        {
            // Releases the client only if it was built here; a client passed in from outside is
            // left alone.
            DisposeDzClient();
            if (null != m_lockErrorMessage)
            {
                m_lockErrorMessage = null;
            }
        }

        #region IDispose の実装
        /// <summary>
        /// m_dzClientの開放
        /// </summary>
        public void DisposeDzClient()
        {
            // Cleared first so ReadRandomDeviceData refuses to run once the client may be gone.
            m_addrListCount = 0;

            if (m_isDzClientCreate)
            {
                if (null != m_dzClient)
                {
                    ((UnitToolCommonOperationControllerFXVProxy)m_dzClient).Dispose();
                    m_dzClient = null;
                }
                m_isDzClientCreate = false;
            }
        }


        #endregion

        #region リフレッシュ

        /// <summary>
        /// 対象ユニットを監視可能であるかどうかのチェック
        /// </summary>
        /// <returns>true:監視可能、false:監視不可</returns>
        public bool CheckSysMonData()
        {
            int val = 0;
            ushort UnitNumType;
            byte[] interiInfoBuff = null;
            int bufferLen = -1;

            // Creates the client if needed; the result is not checked because the null test below
            // covers a failed creation.
            GetCabClient();

            if (null == m_dzClient)
            {
                return false;
            }

            int iRet = 0;// 戻り値取得用
            // Two-step fetch: with a null buffer and a length of -1 the call reports the needed
            // length in bufferLen, then a buffer of that size is made and the call is repeated to
            // fill it.
            if (!m_dzClient.GetSystemInformationData(0x0701, (int)SensorCompCabHandler.INTELLI_UNIT_START_SLOT_NO, ref bufferLen, ref interiInfoBuff, ref iRet))
            {
                return false;
            }
            // 領域ができたのを再取得。
            interiInfoBuff = new byte[bufferLen];
            // Same request again, now with a buffer of the reported size so the data itself is
            // copied in.
            if (!m_dzClient.GetSystemInformationData(0x0701, (int)SensorCompCabHandler.INTELLI_UNIT_START_SLOT_NO, ref bufferLen, ref interiInfoBuff, ref iRet))
            {
                return false;
            }

            //  ユニット番号情報の設定
            const uint unitSize = 8;        // 1ユニット分の情報サイズ（byte単位）
            // 128 bytes of 8-byte records gives at most 16 records, indexed 0 to 15 by i /
            // unitSize.
            const uint maxForCount = 128;   // ユニット情報全体のサイズ（byte単位）

            for (uint i = 0; i < maxForCount; i += unitSize)
            {
                // bufferLen is checked against the record's end, so a reply shorter than
                // 128 bytes ends the scan before an incomplete record is read.
                if (bufferLen < i + unitSize) // カバリッジ対応
                {
                    break;
                }
                // Bytes 2 and 3 of each record hold the type code; a zero code marks an empty
                // record and is skipped.
                UnitNumType = BitConverter.ToUInt16(interiInfoBuff, (int)i + 2);
                if (UnitNumType != 0)
                {
                    // Only the record whose index equals the client's channel count decides the
                    // result; for example a channel count of 3 selects the record at offset 24,
                    // with its type code read from offset 26.
                    if (i / unitSize == m_dzClient.GetChCnt())
                    {
                        // Bytes 0 and 1 of the chosen record must equal GetAdpNo, and its type
                        // code must equal GetProperCode, for the unit to be monitorable.
                        val = BitConverter.ToUInt16(interiInfoBuff, (int)i);
                        if (UnitNumType == m_dzClient.GetProperCode() && val == m_dzClient.GetAdpNo())
                        {
                            return true;
                        }
                        else
                        {
                            return false;
                        }
                    }
                }
            }
            // Reached when the chosen record is empty, lies past the returned length, or the
            // channel count is above 15.
            return false;
        }

        /// <summary>
        /// ユニットのモニタ開始
        /// </summary>
        /// <param name="addrList"> 監視するアドレス</param>
        /// <param name="cycleTime"> 監視周期</param>
        /// <returns>true:成功、false:失敗</returns>
        public bool StartMonitor( List<string> addrList , int cycleTime)
        {
            // Also ensures the client exists, since StartMonitor uses it directly from here on.
            if (!CheckSysMonData())
            {
                return false;
            }

            // A monitor already running is torn down first, so a second start replaces the address
            // list rather than adding to it.
            if (m_isStartMonitor)
            {
                StopMonitor();
            }

            int iRet = 0;
            // Step one of three: create the random-device monitor.
            if (!m_dzClient.MMRandomDeviceCreate(ref iRet))
            {
                return false;
            }

            // Set only after create succeeds, so a failure in the steps below lets StopMonitor
            // close the created monitor.
            m_isStartMonitor = true;
            // Step two: open cyclic reading with the given cycle time, which is passed through
            // unchanged.
            if (!m_dzClient.MMRandomDeviceCrtOpen(cycleTime, ref iRet))
            {
                StopMonitor();
                return false;
            }

            ulong wDataListCount = (ulong)addrList.Count(); 
            // Joins the addresses into one string, each ending in NUL; for example two addresses
            // "A" and "B" become "A\0B\0" with a count of 2.
            String concatString = addrList.Aggregate(new StringBuilder(), (sb, addr) => sb.AppendFormat(MONITOR_DEVICE_FORMAT, addr))
                                          .ToString();

            //エラーが来た時のために変数を準備しておく。 
            m_isCabOpen = true;
            // Step three runs only while the monitor is not marked started; on success the count
            // is kept for ReadRandomDeviceData.
            if (!m_isStartCabMonitor)
            {
                if (!m_dzClient.MMRandomDeviceStart(0, wDataListCount, 0, 0, null, concatString, null, null, ref iRet))
                {
                    StopMonitor();
                    return false;
                }
                m_isStartCabMonitor = true;
                m_addrListCount = wDataListCount;
            }

            return true;
        }

        /// <summary>
        /// ユニットのモニタ停止
        /// </summary>
        public void StopMonitor()
        {
            int iRet = 0;
            // Teardown runs in reverse of StartMonitor (stop and delete, close the cyclic open,
            // close the create), each step guarded by its flag and the flag cleared afterwards.
            if (m_isStartCabMonitor)
            {
                this.StopCabMonitor();
            }
            if (m_isCabOpen)
            {
                m_dzClient.MMRandomDeviceCrtOpenClose(ref iRet);
                m_isCabOpen = false;
            }
            if (m_isStartMonitor)
            {
                m_dzClient.MMRandomDeviceCreateClose(ref iRet);
                m_isStartMonitor = false;
            }
        }

        /// <summary>
        /// アドレスリストで指定されたアドレスの値を参照
        /// </summary>
        /// <param name="val">読み込んだアドレスの値</param>
        /// <returns>true:成功、false:失敗</returns>
        public bool ReadRandomDeviceData(ref List<ushort> val)
        {
            // Zero means StartMonitor has not completed or the client was disposed, so there is no
            // address list to read.
            if (0 >= m_addrListCount)
            {
                return false;
            }
 
            bool ret = false;
            ulong wStart = 0;
            // The read covers the whole list from index 0, and sValAryS is sized to hold one
            // ushort per monitored address.
            ulong wReqNo = m_addrListCount;

            ulong wRtnFrom = 0;
            ulong wRtnNo = 0;
            ushort[] sValAry = new ushort[1];
            ushort[] sValAryS = new ushort[wReqNo];
            ulong[] pdwFromAry = new ulong[1];
            ulong[] pdwNoAry = new ulong[1];
            int iRet = 0;
            // CAB内のリトライ数
            int retryInRib = 0;
            uint dwDNaviError = 0;

            // Repeats the read until it succeeds or the error code handling below ends the loop
            // with break.
            while (!(ret = m_dzClient.MMRandomDeviceGetValue(ref wStart, ref wReqNo, ref wRtnFrom, ref wRtnNo, ref sValAry, ref sValAryS, ref pdwFromAry, ref pdwNoAry, ref iRet)))
            {
                
                // ｴﾗｰ処理ES_NORMALを想定
                dwDNaviError = 0;
                m_dzClient.GetLastError(ref dwDNaviError);
                // ｴﾗｰ処理ES_NORMAL,ES_ERR特異となる項目はここ。
                if (SensorCompCabHandler.ESMON_NO_GET_CURVALUE == dwDNaviError)
                {
                    // No current value is available yet, so the read is retried after a 100 ms
                    // wait, with no retry count applied to this code.
                    System.Threading.Thread.Sleep(SLEEP_ESMON_NO_GET_CURVALUE);
                    continue;
                }
                else if ((SensorCompCabHandler.ESCOMM_NOOPEN_ERR == dwDNaviError) && (10 > retryInRib))
                {
                    // The not-open code is retried up to 10 times, 500 ms apart; after the tenth
                    // retry it falls through to break.
                    System.Threading.Thread.Sleep(SLEEP_ESCOMM_NOOPEN_ERR);
                    retryInRib++;
                    continue;
                }
                else
                {
                    break;
                }
            }

            // Errors on the monitor-time list are reported as success without the error message,
            // and val still receives sValAryS.
            if (!ret && this.CheckMonCondError(dwDNaviError))
            {
                ret = true;
            }

            if (ret)
            {
                // val is replaced only on success; on failure the caller's list is left as it was.
                val = sValAryS.ToList<ushort>();
            }
            else
            {
                ShowNaviErrorMessage();
            }
            return ret;
        }

        /// <summary>
        /// CABリブラリを「モニタライブラリ専用初期化」で初期化した時でのデバイスモニタで取得するエラーを判定
        /// </summary>
        /// <param name="dwDNaviError">エラーコード</param>
        /// <returns>true:モニタ中で使われるエラーコードと判定、false:モニタ中でありえないエラーコードと判定</returns>
        public bool CheckMonCondError(ulong dwDNaviError)
        {
            // True for exactly nine codes: three literal values and six named constants.
            // ESMON_NO_GET_CURVALUE never reaches here, since the read loop retries it, and the
            // not-open code is not on the list, so running out of its retries shows the error
            // message.
            bool blResult = false;

            // ▼エラー定義 CABリブラリのソースよりデバイスモニタ中で発生したらエラー通知とする 特殊エラー
            // ESCOMM_NOOPEN_ERR 戻り値の処理はメソッド「MMRandomDeviceGetValue」の中のため、ここでは判定しない
            if (17432578 == dwDNaviError
               || 17449225 == dwDNaviError
               || 17694722 == dwDNaviError
               || ESCOMM_TIMEOUT_ERR == dwDNaviError
               || ESCOMM_RECEIVE_DATA_ERR == dwDNaviError
               || ESCOMM_CONDITION_FAIL_ERR == dwDNaviError
               || ESCOMM_USBD_TIMEOUT_ERR == dwDNaviError
               || ESCOMM_USBD_MISC_ERR == dwDNaviError
               || DNAVI_FAKE_ESERR__MM_SAME_ERROR == dwDNaviError)
            {
                blResult = true;
            }

            return blResult;
        }

        /// <summary>
        /// ユニットのモニタ停止
        /// </summary>
        /// <returns>true:成功、false:失敗</returns>
        private bool StopCabMonitor()
        {
            int iRet = 0;
            // Both stop and delete-all are called even if the stop fails, so the monitor's address
            // list is always removed.
            bool ret = m_dzClient.MMRandomDeviceStop(ref iRet);
            bool deleteRet = m_dzClient.MMRandomDeviceDeleteAll(ref iRet);
            // Cleared whatever the results, so StopMonitor goes on to close the cyclic open and
            // the create.
            m_isStartCabMonitor = false;
            if (!deleteRet || !ret)
            {
                return false;
            }
            return true;
        }

        #endregion


        /// <summary>
        /// PCマイコンのデバイスに1点データを書き込む
        /// </summary>
        /// <param name="addr">書き込み先の先頭アドレス</param>
        /// <param name="val">書き込みデータ</param>
        /// <returns>true:成功、false:失敗</returns>
        public bool WritePcOneDeviceData(string addr, uint val)
        {
            // Checks the unit, creating the client if needed, before any device access.
            if (!CheckSysMonData())
            {
                return false;
            }
            bool ret = true;
            // Close runs only when Open succeeded, and the result of the Write is returned, not
            // that of the Close.
            ret = this.Open(DEVICE_IO_TYPE.Write);

            if (ret)
            {
                // A bit write sends the value truncated to 16 bits, as Write stores it in a
                // ushort.
                ret = Write(DEVICE_RW_DATATYPE.BIT, addr, val);
                this.Close(DEVICE_IO_TYPE.Write);
            }
            return ret;
        }

        /// <summary>
        /// PCマイコンのデバイスから1点データを読み込む
        /// </summary>
        /// <param name="addr">読み込み先の先頭アドレス</param>
        /// <param name="val">読み込んだデータ</param>
        /// <returns>true:成功、false:失敗</returns>
        public bool ReadPcOneDeviceData(string addr, ref uint val)
        {
            if (!CheckSysMonData())
            {
                return false;
            }
            bool ret = true;
            // Opens for reading; as with writing, the device is closed right after the single
            // access.
            ret = this.Open(DEVICE_IO_TYPE.READ);

            if (ret)
            {
                ret = this.Read(DEVICE_RW_DATATYPE.BIT, addr, ref val);
                this.Close(DEVICE_IO_TYPE.READ);
            }

            return ret;
        }
        /// <summary>
        /// バッファメモリの1WORDデータを書き込む
        /// </summary>
        /// <param name="addr">読み込み先のアドレス</param>
        /// <param name="val">書き込みデータ</param>
        /// <returns>true:成功、false:失敗</returns>
        public bool WriteBufferMemoryData(string addr, int val)
        {
            if (!CheckSysMonData())
            {
                return false;
            }

            bool ret = true;
            ret = this.Open(DEVICE_IO_TYPE.Write);
            if (ret)
            {
                // Reinterprets the bits; for example -1 becomes 0xFFFFFFFF, and Write then keeps
                // the low 16 bits, 0xFFFF.
                uint value = (uint)val;
                ret = this.Write(DEVICE_RW_DATATYPE.WORD, addr, value);
                this.Close(DEVICE_IO_TYPE.Write);

            }
            return ret;
        }

        /// <summary>
        /// バッファメモリの1WORDデータを読込む
        /// </summary>
        /// <param name="addr">読み込み先の先頭アドレス</param>
        /// <param name="val">読み込んだデータ</param>
        /// <returns>true:成功、false:失敗</returns>
        public bool ReadBufferMemoryData(string addr, ref int val)
        {
            if (!CheckSysMonData())
            {
                return false;
            }
            bool ret = true;
            ret = this.Open(DEVICE_IO_TYPE.READ);
            if (ret)
            {
                uint value = 0;
                ret = this.Read(DEVICE_RW_DATATYPE.WORD, addr, ref value);
                // The low 16 bits are read as signed; for example a read of 0xFFFF gives -1, and
                // 0x7FFF gives 32767.
                val = (short)value;
                this.Close(DEVICE_IO_TYPE.READ);
            }
            return ret;
        }
        /// <summary>
        /// コントローラ形式取得
        /// </summary>
        /// <returns>コントローラ形式</returns>
        public UInt32 GetProperCode()
        {
            return m_dzClient.GetProperCode();
        }
        /// <summary>
        /// ユニット名取得 (SensorCompTypeFXVの「コントローラ形式」用)
        /// </summary>
        /// <returns>ユニット名</returns>
        public String GetUnitName()
        {
            return m_dzClient.GetUnitName();
        }
        /// <summary>
        /// ユニット名取得 (SensorCompMenuTypeFXVの「Unit name」用)
        /// </summary>
        /// <returns>ユニット名</returns>
        public String GetUnitNameForFXV()
        {
            return m_dzClient.GetDeviceModel();
        }
        /// <summary>
        /// ユニット番号を取得する
        /// </summary>
        /// <returns>ユニット番号</returns>
        public UInt16 GetUnitNo()
        {
            // The channel count is cast to 16 bits, which drops any higher bits.
            return (UInt16)m_dzClient.GetChCnt();
        }

        /// <summary>
        /// CABが作成されてない場合は、作成する
        /// </summary>
        /// <returns>true:成功、false:失敗</returns>
        private bool GetCabClient()
        {
            // An existing client, including one given to the constructor, is used as it is.
            if (m_dzClient != null)
            {
                return true;
            }

            m_dzClient = new UnitToolCommonOperationControllerFXVProxy();

            if (null == m_dzClient)
            {
                return false;
            }

            // Set before initialisation so that a half-initialised client is still disposed; on
            // failure it is disposed here, so a later call initialises a new one.
            m_isDzClientCreate = true;
            if (!m_dzClient.Initialize())
            {
                DisposeDzClient();
                return false;
            }

            // Both a false return and a non-zero iRet count as failure; each failure path disposes
            // the new client so m_dzClient goes back to null.
            int iRet = 0;
            if (!m_dzClient.SetInitialParameter(ref iRet))
            {
                DisposeDzClient();
                return false;
            }

            if (iRet != 0)
            {
                DisposeDzClient();
                return false;
            }

            return true;
        }
        /// <summary>
        ///  ELVIVIA法認識
        /// </summary>
        /// <returns>true:成功、false:失敗（パケットタイムアウト）</returns>
        public bool NeoWhoAreYou()
        {
            // Unlike the read and write paths, this does not create a client, so it fails when
            // none exists yet.
            if (null == m_dzClient)
            {
                return false;
            }
            int iRet = 0;//戻り値格納
            string strRev = "";
            int win = 0;
            int cnt = 0;
            uint pKey = 0;
            uint pKeyCount = 0;
            int reEscapeNeededSize = 0;

            // Returns false after showing the client's error message when the call fails.
            if (!m_dzClient.NeoWhoAreYou(ref iRet, 1, strRev, 0, ref win, ref cnt, ref pKey, 1, ref pKeyCount, ref reEscapeNeededSize))
            {
                ShowNaviErrorMessage();
                return false;
            }
            return true;
        }

        /// <summary>
        /// デバイスチェンジ書込みオープン
        /// </summary>
        /// <param name="type">READ:読取、Write:書込</param>
        /// <returns>true:成功、false:失敗</returns>
        private bool Open(DEVICE_IO_TYPE type)
        {
            bool ret = false;
            this.GetCabClient();
            if (null != m_dzClient)
            {
                int dNaviError = 0;//戻り値格納
                // The type chooses between the read open and the write open; Close must be passed
                // the same type to call the matching close.
                if (DEVICE_IO_TYPE.READ == type)
                {
                    ret = m_dzClient.DeviceReadOpen(ref dNaviError);
                }
                else
                {
                    ret = m_dzClient.DeviceWriteOpen(ref dNaviError);
                }
                if (ret)
                {
                    // m_isOpen is a single flag and does not record whether the open was for
                    // reading or writing.
                    m_isOpen = true;
                }
                else
                {
                    ShowNaviErrorMessage();
                }
            }
            return ret;
        }

        /// <summary>
        /// デバイスチェンジ書込みクローズ
        /// </summary>
        /// <param name="type">READ:読取、Write:書込</param>
        /// <returns>true:成功、false:失敗</returns>
        private bool Close(DEVICE_IO_TYPE type)
        {
            bool ret = false;
            this.GetCabClient();
            // Does nothing and returns false unless a preceding Open succeeded.
            if (null != m_dzClient && m_isOpen)
            {
                int dNaviError = 0;//戻り値格納
                if (DEVICE_IO_TYPE.READ == type)
                {
                    ret = m_dzClient.DeviceReadClose(ref dNaviError);
                }
                else
                {
                    ret = m_dzClient.DeviceWriteClose(ref dNaviError);
                }
                if (!ret)
                {
                    ShowNaviErrorMessage();
                }
                // Cleared even when the close call fails, so the next Close does not try again.
                m_isOpen = false;
            }

            return ret;
        }

        /// <summary>
        /// デバイスの値を読み込む
        /// </summary>
        /// <param name="addr">読み込み先の先頭アドレス</param>
        /// <param name="value">読み込んだデータ</param>
        /// <returns>true:成功、false:失敗</returns>
        private bool Read(DEVICE_RW_DATATYPE datatype, string addr, ref uint value)
        {
            bool ret = false;

            //今回は参照しないアドレスの初期化
            UInt64[] bit = new UInt64[(int)DEVICE_RW_DATATYPE.WORD + 1] { 0, 0 };
            // Both arrays are indexed by DEVICE_RW_DATATYPE: only the requested slot gets a count
            // of 1 and the address, and the other slot keeps 0 and an empty string.
            string[] strAddr = new string[(int)DEVICE_RW_DATATYPE.WORD + 1] { "", "" };
            ushort[] bitValue = new ushort[1] { 0 };
            ushort[] wordValue = new ushort[1] { 0 };
            ulong[] dwFromAry = new ulong[1] { 0 };
            ulong[] dwNoAry = new ulong[1] { 0 };
            int retValue = 0;

            if (null != m_dzClient)
            {
                bit[(int)datatype] = 1;
                strAddr[(int)datatype] = addr;

                // For a WORD read the call receives counts 0 and 1 with addresses "" and addr, and
                // the result comes back in wordValue[0].
                ret = m_dzClient.DeviceReadRun(bit[(int)DEVICE_RW_DATATYPE.BIT], bit[(int)DEVICE_RW_DATATYPE.WORD], 0,////Uint-64(C#):unsigned long long &(C++)
                                               0,////Uint-64(C#):unsigned long long &(C++)
                                               strAddr[(int)DEVICE_RW_DATATYPE.BIT], strAddr[(int)DEVICE_RW_DATATYPE.WORD],
                                               "", "",
                                               ref bitValue, ref wordValue, ref dwFromAry, ref dwNoAry, 0, ref retValue);
                if (!ret)
                {
                    ShowNaviErrorMessage();
                }
                else
                {
                    // Copies the one value for the requested type into the caller's value; on
                    // failure value is left unchanged.
                    switch (datatype)
                    {
                        case DEVICE_RW_DATATYPE.BIT:
                            value = bitValue[0];
                            break;
                        case DEVICE_RW_DATATYPE.WORD:
                            value = wordValue[0];
                            break;
                    }
                }
            }
            return ret;
        }

        /// <summary>
        /// デバイスに値を書き込む
        /// </summary>
        /// <param name="addr">書き込み先の先頭アドレス</param>
        /// <param name="value">書き込みデータ</param>
        /// <returns>true:成功、false:失敗</returns>
        private bool Write(DEVICE_RW_DATATYPE datatype, string addr, uint value)
        {
            bool ret = false;

            //今回は参照しないアドレスの初期化
            UInt64[] bit = new UInt64[2] { 0, 0 };
            string[] strAddr = new string[2] { "", "" };

            ushort[] bitValue = new ushort[1] { 0 };
            ushort[] wordValue = new ushort[1] { 0 };
            ulong[] dwFromAry = new ulong[1] { 0 };
            ulong[] dwNoAry = new ulong[1] { 0 };
            int retValue = 0;

            if (null != m_dzClient)
            {
                // Same slot layout as Read: the requested type gets a count of 1 and the address,
                // and the other stays at 0 and "".
                bit[(int)datatype] = 1;
                strAddr[(int)datatype] = addr;

                switch (datatype)
                {
                    case DEVICE_RW_DATATYPE.BIT:
                        // The value is stored as a ushort, so only its low 16 bits are written;
                        // for example 0x12345 becomes 0x2345.
                        bitValue[0] = (ushort)value;
                        break;
                    case DEVICE_RW_DATATYPE.WORD:
                        wordValue[0] = (ushort)value;
                        break;
                }

                ret = m_dzClient.DeviceWriteRun(bit[(int)DEVICE_RW_DATATYPE.BIT], bit[(int)DEVICE_RW_DATATYPE.WORD], 0, 0,
                                                strAddr[(int)DEVICE_RW_DATATYPE.BIT], strAddr[(int)DEVICE_RW_DATATYPE.WORD],
                                                "", "", bitValue, wordValue, dwFromAry, dwNoAry, ref retValue);
                if (!ret)
                {
                    ShowNaviErrorMessage();
                }
            }
            return ret;
        }

        /// <summary>
        ///  ユニット選択ダイアログ表示
        /// </summary>
        /// <param name="supportCpu"> ユニット管理情報</param>
        /// <returns>true:OK、false:Cancel</returns>
        public bool ShowUnitSelectDlg(ST_GD2COMUIINTELLITOOL_UNITCODETYPE[] supportCpu)
        {
            // The dialog title comes from the string table entry SID_SELECT_DIALOG.
            StringTable stringTable = StringTable.CreateStringTable<SensorCompCabHandler>(this);
            String str = stringTable.GetString((GXW3StringID)SID_SELECT_DIALOG);
            m_dzClient.SetTitle(str);
            // intelliTool用の表CSVファイル全てを表示とする
            m_dzClient.SetCodeFilterAry(supportCpu,true);
            // Shows the client's dialog modally; only a return of DLG_OK counts as OK.
            int iRet = m_dzClient.DoModal();
            if (SensorCompCabHandler.DLG_OK != iRet)
            {
                return false;
            }
            return true;
        }


        #region privateメンバ
        /// <summary>
        /// エラーメッセージ表示
        /// </summary>
        private void ShowNaviErrorMessage()
        {
            // m_lock is read before taking the lock, so a call made while a message is already
            // being shown skips its message instead of waiting for a second one.
            if (!m_lock)
            {
                lock (m_lockErrorMessage)
                {
                    m_lock = true;
                    m_dzClient.ShowNaviErrorMessage();
                    m_lock = false;
                }
            }
        }
        #endregion

        /// <summary>
        /// デバイスアクセス種別
        /// </summary>
        private enum DEVICE_IO_TYPE : int
        {
            /// <summary>
            /// Chooses the read or write open and close in Open and Close.
            /// </summary>
            READ = 0,
            Write = 1,
        }

        /// <summary>
        /// デバイスデータ種別
        /// </summary>
        public enum DEVICE_RW_DATATYPE : int
        {
            /// <summary>
            /// These values are used as indices into the two-slot arrays in Read and Write, so they
            /// must stay 0 and 1.
            /// </summary>
            BIT = 0,
            WORD = 1,
        }
    }
}
