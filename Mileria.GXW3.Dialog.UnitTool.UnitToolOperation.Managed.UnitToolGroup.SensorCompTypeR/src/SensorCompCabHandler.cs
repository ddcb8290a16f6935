/*
 * Wraps a unit-tool controller to read and write devices of one unit and to run a random-device
 * monitor on it. Most public operations first call CheckSysMonData. It reads system-monitor tables
 * to confirm that the unit at the controller's start I/O still reports the expected code. Only
 * then does an operation open a read or write session, transfer one bit or word, and close it. The
 * monitor path is StartMonitor, then repeated ReadRandomDeviceData calls, then StopMonitor, and
 * the flags m_isStartMonitor, m_isCabOpen and m_isStartCabMonitor record which stages must be
 * undone. Failures are reported through the controller's error message, guarded so that only one
 * shows at a time.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Threading;
using Mileria.GXW3.Dialog.UnitTool.UnitToolOperation.Managed;
using Mileria.GXW3.Dialog.UnitTool.UnitToolOperation.Managed.UnitToolGroup.UnitToolCommonOperationController;
using Mileria.GXW3.Resource.StringTable.Managed;

namespace Mileria.GXW3.Dialog.UnitTool.UnitToolOperation.Managed.UnitToolGroup.SensorCompTypeR
{
	internal class SensorCompCabHandler : IDisposable
	{
        /// <summary>
        /// Bounds the slot scan in CheckSysMonData: each entry is two bytes, so the loop reads at
        /// most 65 entries (130 bytes).
        /// </summary>
        private const int SYSMON_MAXSLOT = 65;
        /// <summary>
        /// Return value of DoModal that ShowUnitSelectDlg treats as OK; any other value counts as
        /// cancel.
        /// </summary>
        private const int DLG_OK = 1;
        /// <summary>
        /// Milliseconds ReadRandomDeviceData waits before retrying after ESMON_NO_GET_CURVALUE;
        /// that retry has no count limit.
        /// </summary>
        private const int SLEEP_ESMON_NO_GET_CURVALUE = 100;
        /// <summary>
        /// Milliseconds waited between retries after ESCOMM_NOOPEN_ERR; CheckSysMonData also uses
        /// this value as its 500-byte buffer size.
        /// </summary>
        private const int   SLEEP_ESCOMM_NOOPEN_ERR = 500;
        /// <summary>
        /// Codes compared with GetLastError to choose a retry path in ReadRandomDeviceData.
        /// </summary>
        private const uint ESMON_NO_GET_CURVALUE = 0x02000010;
        private const uint ESCOMM_NOOPEN_ERR = 0x01801003;
        /// <summary>
        /// This code and the following ones through DNAVI_FAKE_ESERR__MM_SAME_ERROR are among those
        /// CheckMonCondError accepts as tolerated.
        /// </summary>
        private const ulong ESCOMM_TIMEOUT_ERR = 0x0180840B;
        private const ulong ESCOMM_RECEIVE_DATA_ERR = 0x01802007;
        private const ulong ESCOMM_CONDITION_FAIL_ERR = 0x01802045;
        private const ulong ESCOMM_USBD_SEND_ERR = 0x01808503;
        private const ulong ESCOMM_USBD_TIMEOUT_ERR = 0x01808505;
        private const ulong ESCOMM_USBD_MISC_ERR = 0x01808507;
        private const ulong DNAVI_FAKE_ESERR__MM_SAME_ERROR = 0x0180FFF0;
        /// <summary>
        /// Each monitored device name is followed by a NUL, so the names join into one
        /// NUL-separated string: ["X0","Y1"] becomes "X0\0Y1\0".
        /// </summary>
        private const string MONITOR_DEVICE_FORMAT = "{0}\0";


        /// <summary>
        /// Chooses whether Open and Close use the controller's read or write session calls.
        /// </summary>
        private enum DEVICE_IO_TYPE
        {
            READ = 0,
            Write,
        }
        /// <summary>
        /// The numeric values index the three-slot count and name arrays in Read and Write (0 bit,
        /// 1 word), so they must keep these values.
        /// </summary>
        public enum DEVICE_RW_DATATYPE
        {
            BIT = 0,
            WORD = 1,
        }

		/// <summary>
		/// A non-null controller passed here is used as is; GetCabClient creates and initializes a
		/// proxy only when this is null.
		/// </summary>
		public SensorCompCabHandler ( IUnitToolCommonOperationController dzClient )
		{
            m_dzClient = dzClient;
		}

        /// <summary>
        /// Succeeds when a controller is already present, or when a new proxy could be created and
        /// initialized by GetCabClient.
        /// </summary>
        public bool Initialize()
        {
            if (!GetCabClient())
            {
                return (false);
            }
            return (true);
        }

        /// <summary>
        /// Dispose
        /// </summary>        
        public void Dispose()
        {
            // Only suppresses finalization; it does not stop a running monitor or close a session,
            // so StopMonitor must be called separately.
            GC.SuppressFinalize(this);
        }

        /// <summary>
        /// Table numbers passed to GetSystemMonitorDataRunForX; values start at 1, and
        /// CheckSysMonData uses only XY_INFO and UNIT_ONLYCODE.
        /// </summary>
        public enum SYSMON_DATA
        {
            BASE_JISSO = 1,
            BASE_DOUSA,
            UNIT_JISSO,
            UNIT_DOUSA,
            XY_INFO,
            UNIT_DETAIL,
            BASE_MON,
            UNIT_ALLMON,
            DETAIL_MON1,
            DETAIL_MON2,
            UNIT_ONLYCODE,
            BASE_INFOALL,
            SYSTEM_STATUS,
            MULTI_INFO,
            SUPPORT_INF,
            ELECAP_INFO,
            STOPELE_CNT,
            UNIT_JISSO2
        }

        /// <summary>
        /// SysMonからデータ取得
        /// </summary>
        /// <returns>true:成功 false:通信失敗</returns>
        public bool CheckSysMonData()
        {
            // Stays false unless the unit at the start I/O is found and its code matches
            // GetProperCode.
            bool bRetVal = false;

            byte[] monAry = new byte[SLEEP_ESCOMM_NOOPEN_ERR];    // 最大 500
            byte[] dWOrdAry = new byte[SLEEP_ESCOMM_NOOPEN_ERR];  // 最大 500
            byte[] supportAry = new byte[42];  // 最大 42
            // Shared by both run calls, so the scan loop below is bounded by the count returned
            // from the second (UNIT_ONLYCODE) call.
            int readCount = -1;     // 読み出しデータ数
            int openInfo = 0;
            // The result is ignored; the null check below decides whether to continue.
            GetCabClient();
            if (null != m_dzClient)
            {
                // If opening fails the method returns at once with no close call; after a
                // successful open the close below always runs.
                if (!m_dzClient.GetSystemMonitorDataOpenForX(ref openInfo))
                {
                    return (false);
                }
                // XY_INFO fills monAry with one two-byte entry per slot, read below as that slot's
                // start I/O address.
                if (!m_dzClient.GetSystemMonitorDataRunForX(
                        (int)SYSMON_DATA.XY_INFO, (int)m_dzClient.GetSlotNoIO(),
                        1, ref readCount, ref monAry, ref supportAry, ref openInfo))
                {
                    ShowNaviErrorMessage();
                }
                else if (!m_dzClient.GetSystemMonitorDataRunForX(
                        (int)SYSMON_DATA.UNIT_ONLYCODE, (int)m_dzClient.GetSlotNoIO(),
                        1, ref readCount, ref dWOrdAry, ref supportAry, ref openInfo))
                {
                    ShowNaviErrorMessage();
                }
                else
                {
                    // Walks both tables in step, two bytes per slot, stopping at the returned
                    // count or at 65 slots.
                    for (int i = 0; readCount > i && SYSMON_MAXSLOT * 2 > i; i += 2)
                    {
                        // Builds the start I/O from a low and a high byte shifted by 4 and 12:
                        // bytes 0x02, 0x01 give 0x1020. The ushort cast keeps only the low four
                        // bits of the high byte.
                        ushort iomSlotNo = (ushort)(((uint)(monAry[i + 1]) << 12) + ((uint)(monAry[i]) << 4));
                        if (iomSlotNo == m_dzClient.GetStartIO())
                        {
                            // The unit code is little-endian: bytes 0x34, 0x12 give 0x1234.
                            uint uid = ((uint)(dWOrdAry[i + 1]) << 8) + (uint)(dWOrdAry[i]);
                            if (uid != m_dzClient.GetProperCode())
                            {
                                // A matching slot with the wrong code ends the scan with false;
                                // slots at other addresses are skipped.
                                break;
                            }
                            bRetVal = true;
                            break;
                        }
                    }
                }
                m_dzClient.GetSystemMonitorDataCloseForX(ref openInfo);
            }
            return bRetVal;
        }

        /// <summary>
        /// ランダムデバイスモニタ開始
        /// </summary>
        /// <param name="addrList">監視するデバイス名</param>
        /// <param name="cycleTime">モニタタイミング 0:1ms 1:5ms 2:10ms 3:50ms 4:100ms<param>
        /// <returns>true:成功 false:通信失敗</returns>
		public bool StartMonitor ( List<string> addrList, int cycleTime )
		{
            // Confirms the expected unit is still present before any monitor resources are
            // created.
            if (!CheckSysMonData())
            {
                return (false);
            }

			// Restarting tears down the previous monitor first, so only one random-device session
			// is kept at a time.
			if ( m_isStartMonitor )
			{
				StopMonitor ();
			}
            int lastError = 0;      // 処理結果
            // ランダムデバイス作成
            if (!m_dzClient.MMRandomDeviceCreate(ref lastError))
            {
                return (false);
            }
            // Set right after creation so that StopMonitor, on any later failure, closes what was
            // created.
            m_isStartMonitor = true;

            // モニタタイミング設定
            if ( !m_dzClient.MMRandomDeviceCrtOpen ( cycleTime, ref lastError ) )
			{
				// m_isCabOpen is still false here, so StopMonitor skips the open-close call and
				// only closes the creation.
				StopMonitor();
				return (false);
			}

            // Two names give addrCount 2, which later sizes the word buffer in
            // ReadRandomDeviceData.
            ulong addrCount = (ulong)addrList.Count();               // ビットデバイス                
            string addrs = addrList.Aggregate(new StringBuilder(), (sb, addr) => sb.AppendFormat(MONITOR_DEVICE_FORMAT, addr)).ToString();  // 監視ビットデバイス名 

            m_isCabOpen = true;
            // If the cab monitor is already marked started, the start call is skipped and
            // m_addrListCount keeps its earlier value.
            if (!m_isStartCabMonitor)
            {
                // Only the word-device count and names are passed; the bit, double-word and real
                // slots get 0 or null.
                if (!m_dzClient.MMRandomDeviceStart(0, addrCount, 0, 0, null, addrs, null, null, ref lastError))
                {
                    StopMonitor();
                    return (false);
                }
                m_isStartCabMonitor = true;
                // Recorded only after a successful start; ReadRandomDeviceData refuses to read
                // while it is 0.
                m_addrListCount = addrCount;
            }
			return ( true );
		}

        /// <summary>
        /// ランダムデバイスモニタ停止
        /// </summary>
		public void StopMonitor ()
		{
			int lastError = 0;      // 処理結果
			// Undoes the stages in reverse order of StartMonitor: stop and delete the monitor,
			// close the timing open, then close the created device. Each flag is cleared, so a
			// second call does nothing.
			if ( m_isStartCabMonitor )
			{
				StopCabMonitor ();
			}
            if (m_isCabOpen)
            {
                m_dzClient.MMRandomDeviceCrtOpenClose(ref lastError);
                m_isCabOpen = false;
            }
            if (m_isStartMonitor)
            {
                m_dzClient.MMRandomDeviceCreateClose(ref lastError);
                m_isStartMonitor = false;
            }
		}

        public bool ReadRandomDeviceData(ref List<ushort> val)
        {
            // Without a successful StartMonitor there is no buffer size to read into.
            if (0 >= m_addrListCount)
            {
                return (false);
            }
            bool bResult = false;

            ulong ulBitCount = 0;           // ビットデバイス数
			// Passed by reference as the expected word count, taken from the names registered in
			// StartMonitor.
			ulong ulNameLen = m_addrListCount;          // モニタ文字列の長さアドレス文字列のビットサイズ
            ulong ulWordCount = 0;          // ワードデバイス数
            ulong ulDWordCount = 0;         // ダブルワードデバイス数
            ushort[] usBit = new ushort[1];
            // One ushort per monitored name; a fresh array is all zeros.
            ushort[] usWord = new ushort[ulNameLen];
            ulong[] ulDWord = new ulong[1];
            ulong[] ulReal = new ulong[1];
			int lastError = 0;		// 処理結果
			int errCount = 0;
            uint nRecvError = 0;

			while ( true )
			{
				// デバイスモニタ
				bResult = m_dzClient.MMRandomDeviceGetValue ( ref ulBitCount, ref ulNameLen, ref ulWordCount,
					ref ulDWordCount, ref usBit, ref usWord, ref ulDWord, ref ulReal, ref lastError );
                if ( bResult )
                {
                    // 読出成功
                    break;
                }
                // 読出失敗
                nRecvError = 0;
                m_dzClient.GetLastError(ref nRecvError);
                // This code waits 100 ms and retries without limit, so the loop ends only on
                // success or on a different code.
                if (ESMON_NO_GET_CURVALUE == nRecvError)
                {
                    Thread.Sleep(SLEEP_ESMON_NO_GET_CURVALUE);
                }
                else  if (ESCOMM_NOOPEN_ERR == nRecvError)
                {
                    // errCount counts not-open failures across the whole call: ten of them are
                    // retried after 500 ms each (about five seconds), and the next one ends the
                    // loop.
                    if (10 <= errCount)
                    {
                        // 読出失敗ここまで
                        break;
                    }
                    Thread.Sleep(SLEEP_ESCOMM_NOOPEN_ERR);
                    errCount++;
                }
                else
                {
                    // 読出失敗ここまで
                    break;
                }
			}

            // Only the failure codes listed in CheckMonCondError count as success. Any other
            // code, including giving up after repeated not-open errors, is reported as a failure.
            if (!bResult && CheckMonCondError(nRecvError))
            {
                bResult = true;
            }
            if (bResult)
            {
                // val is replaced only here; on failure the caller's list is left as it was.
                val = usWord.ToList();
            }
            else
            {
                ShowNaviErrorMessage();
            }
            return (bResult);
        }

        /// <summary>
        /// Returns true for communication or condition errors that occur while monitoring.
        /// ReadRandomDeviceData tolerates these and reports success.
        /// </summary>
        public bool CheckMonCondError(ulong dwDNaviError)
        {
            // Returns true for a fixed set of codes; any other value, including 0, gives false.
            bool bError = false;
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
                bError = true;
                break;
            default:
                break;
            }
            return (bError);
        }
        /// <summary>
        /// Calls delete even when stop fails and clears m_isStartCabMonitor either way, so
        /// StopMonitor goes on to the later stages; returns true only if both calls succeed.
        /// </summary>
        private bool StopCabMonitor()
        {
            int lastError = 0;      // 処理結果
            bool resultRandomStop = m_dzClient.MMRandomDeviceStop(ref lastError);
            // lastError is shared, so the stop call's value is overwritten here.
            bool resultRandomDel = m_dzClient.MMRandomDeviceDeleteAll(ref lastError);
            m_isStartCabMonitor = false;
            if (!resultRandomDel || !resultRandomStop)
            {
                return (false);
            }
            return (true);
        }

        /// <summary>
        /// デバイスデータ書込
        /// </summary>
        /// <param name="addr">PCデバイス名</param>
        /// <param name="val">書込値</param>
        /// <returns>true:成功 false:通信失敗</returns>
        public bool WritePcOneDeviceData(string addr, uint val)
        {
            // Each single-device access checks the unit, opens a write session, writes and closes,
            // so no session stays open between calls.
            if (!CheckSysMonData())
            {
                return (false);
            }
            bool bResult = true;
            //デバイス書込
            bResult = Open(DEVICE_IO_TYPE.Write);
            if (bResult)
            {
                // Write casts val to ushort, so only its low 16 bits are sent.
                bResult = Write(DEVICE_RW_DATATYPE.BIT, addr, val);
                Close(DEVICE_IO_TYPE.Write);
            }
            return (bResult);
        }

        /// <summary>
        /// デバイスデータ読込
        /// </summary>
        /// <param name="addr">PCデバイス名</param>
        /// <param name="val">読出値</param>
        /// <returns>true:成功 false:通信失敗</returns>
        public bool ReadPcOneDeviceData(string addr, ref uint val)
        {
            if (!CheckSysMonData())
            {
                return (false);
            }
            bool bResult = true;
            //デバイス読込
            bResult = Open(DEVICE_IO_TYPE.READ);
            if (bResult)
            {
                // Close runs even if the read failed, because the open succeeded.
                bResult = Read(DEVICE_RW_DATATYPE.BIT, addr, ref val);
                Close(DEVICE_IO_TYPE.READ);
            }
            return (bResult);
        }

        public bool WriteBufferMemoryData(string addr, int val)
        {
            if (!CheckSysMonData())
            {
                return (false);
            }
            bool bResult = true;
            bResult = Open(DEVICE_IO_TYPE.Write);
            if (bResult)
            {
                // The int is reinterpreted and Write keeps only the low 16 bits: -1 is sent as
                // 0xFFFF.
                uint usData = (uint)val;
                bResult = Write(DEVICE_RW_DATATYPE.WORD, addr, usData);
                Close(DEVICE_IO_TYPE.Write);
            }
            return (bResult);

        }

        public bool ReadBufferMemoryData(string addr, ref int val)
        {
            if (!CheckSysMonData())
            {
                return (false);
            }
            bool bResult = true;
            bResult = Open(DEVICE_IO_TYPE.READ);
            if (bResult)
            {
                uint usData = 0;
                bResult = Read(DEVICE_RW_DATATYPE.WORD, addr, ref usData);
                // The word is sign-extended through short, so 0xFFFF reads back as -1 and 0x7FFF
                // as 32767; val is assigned even when the read fails.
                val = (short)usData;
                Close(DEVICE_IO_TYPE.READ);
            }
            return (bResult);

        }

        /// <summary>
        /// These pass-throughs do not call GetCabClient, so the controller must already exist.
        /// </summary>
        public uint GetProperCode()
        {
            return (m_dzClient.GetProperCode());
        }

        public string GetUnitName()
        {
            return (m_dzClient.GetUnitName());
        }

        public ushort GetStartIO()
        {
            return (m_dzClient.GetStartIO());
        }

        /// <summary>
        /// Returns true at once if a controller exists. Otherwise the proxy is stored before
        /// initialization, so after a failed Initialize or SetInitialParameter a later call sees it
        /// non-null and returns true.
        /// </summary>
        private bool GetCabClient()
        {
            if (null != m_dzClient)
            {
                return (true);
            }

            // UnitToolCommonOperationController 部品取得
            m_dzClient = new UnitToolCommonOperationControllerProxy();
            if (null == m_dzClient)
            {
                return (false);
            }

            // 初期化
            if (!m_dzClient.Initialize())
            {
                return (false);
            }

            // ユニットツール単体モードの開始処理(ダイアログオープン状態設定とか)
            int lastError = 0;
            if (!m_dzClient.SetInitialParameter(ref lastError))
            {
                return (false);
            }
            // A successful SetInitialParameter is not enough; a non-zero lastError also counts as
            // failure.
            if (lastError != 0)
            {
                return (false);
            }
            return (true);
        }

        /// <summary>
        /// NeoWhoAreYouと通信
        /// </summary>
        public bool NeoWhoAreYou()
        {
            // Unlike Open and CheckSysMonData, this does not create a controller; it fails when
            // none exists.
            if (null == m_dzClient)
            {
                return (false);
            }

            int lastError = 0;
            string trwPinAry = "";
            int board_type = 0, istool = 0;
            uint ParamCompatiblity = 0, ParamThrough = 0;
            int curUnitIndex = 0;

            // The identification outputs are discarded; only whether the call succeeds reaches the
            // caller.
            if (!m_dzClient.NeoWhoAreYou(ref lastError, 1, trwPinAry, 0,
                ref board_type, ref istool, ref ParamCompatiblity, 1, ref ParamThrough, ref curUnitIndex))
            {
                ShowNaviErrorMessage();
                return (false);
            }
            return (true);
        }
        /// <summary>
        /// Returns true on success despite the local's name; m_isOpen records a successful open for
        /// Close.
        /// </summary>
        private bool Open(DEVICE_IO_TYPE type)
        {
            bool bError = false;
            GetCabClient();
            if (null != m_dzClient)
            {
                int lastError = 0;
                if (type == DEVICE_IO_TYPE.READ)
                {
                    bError = m_dzClient.DeviceReadOpen(ref lastError);
                }
                else
                {
                    bError = m_dzClient.DeviceWriteOpen(ref lastError);
                }
                if (!bError)
                {
                    ShowNaviErrorMessage();
                }
                else
                {
                    m_isOpen = true;
                }
            }
            return (bError);
        }

        /// <summary>
        /// Closes only if Open succeeded, and clears m_isOpen even when the close call fails; with
        /// no open session it returns false without showing an error.
        /// </summary>
        private bool Close(DEVICE_IO_TYPE type)
        {
            bool bError = false;
            GetCabClient();
            if (null != m_dzClient)
            {
                if (m_isOpen)
                {
                    int lastError = 0;
                    if (type == DEVICE_IO_TYPE.READ)
                    {
                        bError = m_dzClient.DeviceReadClose(ref lastError);
                    }
                    else
                    {
                        bError = m_dzClient.DeviceWriteClose(ref lastError);
                    }
                    if (!bError)
                    {
                        ShowNaviErrorMessage();
                    }
                    m_isOpen = false;
                }
            }
            return (bError);
        }

        /// <summary>
        /// Only the slot for the chosen type gets count 1 and the name: WORD sets wksiz to {0,1,0}
        /// and wks[1] to addr, so one word device is read into word[0]. Double-word and real counts
        /// are passed as 0.
        /// </summary>
        private bool Read(DEVICE_RW_DATATYPE datatype ,string addr, ref uint value)
        {
            bool bResult = false;
            ulong[] wksiz = new ulong[3];			/* デバイス番号配列 [0]:ビット,[1]:ワード,[2]:ダブルワード */
            string[] wks = { "","","" };

            ushort[] bit = new ushort[1];
            ushort[] word = new ushort[1];
            ulong[] dword = new ulong[1];
            ulong[] real = new ulong[1];
            int ret = 0;

            if (null != m_dzClient)
            {
                wksiz[(int)datatype] = 1;
                wks[(int)datatype] = addr;
                bResult = m_dzClient.DeviceReadRun(wksiz[0], wksiz[1], 0, 0, wks[0], wks[1], "", "",
                                                   ref bit, ref word, ref dword, ref real, 0, ref ret);
                // On failure value is left unchanged.
                if (!bResult)
                {
                    ShowNaviErrorMessage();
                }
                else
                {
                    switch (datatype)
                    {
                        case DEVICE_RW_DATATYPE.BIT:	/* BIT         */
                            value = bit[0];
                            break;
                        case DEVICE_RW_DATATYPE.WORD:	/* WORD        */
                            value = word[0];
                            break;
                    }
                }
            }
            return bResult;
        }

        /// <summary>
        /// Uses the same slot layout as Read; the value is placed in bit[0] or word[0] by type,
        /// cast to ushort.
        /// </summary>
        private bool Write(DEVICE_RW_DATATYPE datatype, string addr, uint value)
        {
            bool bResult = false;
            ulong[] wksiz = new ulong[3];			/* デバイス番号配列 [0]:ビット,[1]:ワード,[2]:ダブルワード */
            string[] wks = { "", "", "" };

            ushort[] bit = new ushort[1];
            ushort[] word = new ushort[1];
            ulong[] dword = new ulong[1];
            ulong[] real = new ulong[1];
            int ret = 0;
            if (null != m_dzClient)
            {
                wksiz[(int)datatype] = 1;
                wks[(int)datatype] = addr;
                switch (datatype)
                {
                case DEVICE_RW_DATATYPE.BIT:	/* BIT         */
                    bit[0] = (ushort)value;
                    break;
                case DEVICE_RW_DATATYPE.WORD:	/* WORD        */
                    word[0] = (ushort)value;
                    break;
                }
                bResult = m_dzClient.DeviceWriteRun(wksiz[0], wksiz[1], 0, 0, wks[0], wks[1], "", "",
                                                    bit, word, dword, real, ref ret);
                if (!bResult)
                {
                    ShowNaviErrorMessage();
                }
            }
            return (bResult);
        }
        /// <summary>
        /// unitSelectDlgにアクセスしてモーダル表示する
        /// </summary>
        /// <returns>true:OK false:Cancel</returns>
        public bool ShowUnitSelectDlg(ST_GD2COMUIINTELLITOOL_UNITCODETYPE[] supportCpu)
        {

            // The string table is disposed when the block ends, including on the early return.
            using (StringTable tempObj = StringTable.CreateStringTable<SensorCompCabHandler>(this))
            {               
                //titleタグ
                string titleTag = tempObj.GetString(GXW3StringID.STR_TAGNAME_SELECT_UNITGROUP_SELECT);
                m_dzClient.SetTitle(titleTag);

                m_dzClient.SetCodeFilterAry(supportCpu, true);

                // Only DLG_OK (1) counts as OK; any other result returns false.
                if (DLG_OK != m_dzClient.DoModal())
                {
                    return (false);
                }
            }
            return (true);

        }

        /// <summary>
        /// The flag is tested before taking the lock, so a call arriving while a message is showing
        /// returns without showing another instead of waiting. Because C# locks are reentrant on
        /// one thread, the flag is also what stops a nested call on the same thread.
        /// </summary>
        private void ShowNaviErrorMessage()
        {
            if (!m_lock)
            {
                lock(m_lockErrorMessage)
                {
                    m_lock = true;
                    m_dzClient.ShowNaviErrorMessage();
                    m_lock = false;
                }
            }
        }
        /// <summary>
        /// True while ShowNaviErrorMessage is displaying a message.
        /// </summary>
        private bool m_lock = false;
        /// <summary>
        /// True between a successful Open and the next Close; shared by read and write sessions.
        /// </summary>
        private bool m_isOpen = false;
        /// <summary>
        /// Monitor stage flags set by StartMonitor in this order and cleared by StopMonitor in
        /// reverse.
        /// </summary>
        private bool m_isStartMonitor = false;
        private bool m_isCabOpen = false;
        private bool m_isStartCabMonitor = false;
        /// <summary>
        /// Number of names in the running monitor; it sizes the word buffer and must be non-zero
        /// for a read.
        /// </summary>
        private ulong m_addrListCount = 0;
        private object m_lockErrorMessage = new object();
        /// <summary>
        /// Set by the constructor or created in GetCabClient; all device, monitor and dialog calls
        /// go through it.
        /// </summary>
        IUnitToolCommonOperationController m_dzClient;
    }
}
