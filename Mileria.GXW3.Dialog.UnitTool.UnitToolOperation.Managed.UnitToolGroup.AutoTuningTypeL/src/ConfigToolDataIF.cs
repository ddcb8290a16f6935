/*
 * Drives one connection client obtained from CGD2DataMng and held in m_lpcgd2CabIF, which the
 * dialog uses to check the CPU, select a unit, monitor devices and write device values. ChkCPUType
 * must run first: it verifies the target through an I/O-unit client, releases that client, then
 * acquires the working client of the requested type. StartMonitor opens the random-device monitor,
 * registers the devices and opens writing, recording each stage in m_bIsMonitor,
 * m_bStartCabMonitor and m_bDeviceWriteOpen. StopMonitor undoes those stages in reverse and
 * releases the client. Failures are shown in a message box and returned as a uint code, where 0
 * means success.
 */
using System.Collections.Generic;
using System.Text;

using Mileria.GXW3.Dialog.UnitTool.UnitToolOperation.Managed.UnitToolGroup.UnitToolCommonOperationController;
using System.Windows.Forms;
using System.Threading;
using Mileria.GXW3.Resource.StringTable.Managed;
using Mileria.GXW3.Resource.Common;

namespace Mileria.GXW3.Dialog.UnitTool.UnitToolOperation.Managed.UnitToolGroup.AutoTuningTypeL
{
    /// <summary>
    /// ユニットとのデータ通信操作
    /// </summary>
    public class ConfigToolDataIF
    {
        /// <summary>
        /// 接続対象形式
        /// </summary>
        public const string CONNECTION_FORMAT = "{0}\r\n{1}";
        /// <summary>
        /// I/Oユニット名書式指定子
        /// </summary>
        public const string IO_UNIT_FORMAT = "{0}:{1}";
        /// <summary>
        /// 監視対象デバイスのデリミタ
        /// </summary>
        public const string MONITOR_DEVICE_DELIMITER = "\0";
        /// <summary>
        /// デバイス16進形式
        /// </summary>
        public const string DEVICE_HEX_FORMAT = "{0}{1:X}";
        /// <summary>
        /// バッファメモリ形式
        /// </summary>
        public const string BUFFERMEMORY_FORMAT = "U{0:X}\\G{1}";
        /// <summary>
        /// X デバイス
        /// </summary>
        public const string DEVICE_X = "K1X";
        /// <summary>
        /// Y デバイス
        /// </summary>
        public const string DEVICE_Y = "K1Y";
        /// <summary>
        /// 通信エラー：タイムアウト
        /// </summary>
        private const int E_TIMEOUT = (-3);
        /// <summary>
        /// 通信エラー：結果未返信(TIME OUT)
        /// </summary>
        private const int E_INTERNAL_ERROR = (-4);

        /// <summary>
        /// 文字列テーブル
        /// </summary>
        private StringTable m_stringTable;

        /// <summary>
        /// CGD2DataMngのデータ操作
        /// </summary>
        private CGD2DataMng m_lpgd2DataMng;

        /// <summary>
        /// プロジェクトＩＤ
        /// </summary>
        private long m_stProjectID;
        /// <summary>
        /// CGD2ConfigCabIfのデータ操作
        /// </summary>
        private CGD2ConfigCabIf m_lpcgd2CabIF;
        /// <summary>
        /// モニター状態変数
        /// </summary>
        private bool m_bIsMonitor;
        /// <summary>
        /// I/Oユニットのモニター状態変数
        /// </summary>
        private bool m_bStartCabMonitor;
        /// <summary>
        /// I/Oユニットのモニター機能使用時の種別
        /// </summary>
        private int m_lCabType;
        /// <summary>
        /// サイクル
        /// </summary>
        private int m_lCycleTime;
        /// <summary>
        /// 自場號機
        /// </summary>
        private int m_lMyCpuNo;
        /// <summary>
        /// デバイス書き込みオープン状態
        /// </summary>
        private bool m_bDeviceWriteOpen;


        /// <summary>
        /// 真
        /// </summary>
        public const bool TRUE = true;
        /// <summary>
        /// 偽
        /// </summary>
        public const bool FALSE = false;

        /// <summary>文字列転換__仮</summary>
        /// <param name="s">文字対象</param>
        /// <returns>文字列</returns>
        public string _T(string s)
        {
            return s;
        }

        /// <summary>個の関数保持、指定ミリ秒間、実行を一時停止__仮</summary>
        /// <param name="ms"></param>
        public void Sleep(int ms)
        {
            Thread.Sleep(ms);
        }

        /// <summary>逆マクロ</summary>
        /// <param name="IOAddress">アドレス</param>
        /// <returns>変換後のアドレス</returns>
        public static uint UDEVICENUM(int IOAddress)
        {
            // Drops the low four bits of the address, so 0x0120 becomes 0x12. The int is
            // reinterpreted as uint first, so a negative address shifts in zeros instead of the
            // sign bit.
            return ((uint)IOAddress >> 4);
        }

        /// <summary>呼び出し時の状態を検査する___仮</summary>
        /// <param name="p"></param>
        public void ASSERT(bool p)
        {

        }

        /// <summary>
        /// モニタ標識
        /// </summary>
        /// <returns>モニタ標識</returns>
        public bool IsMonitor()
        {
            // True from a successful MMRandomDeviceCrtOpen in StartMonitor until StopMonitor runs.
            // DeviceRead and DeviceWrite do nothing while it is false.
            return m_bIsMonitor;
        }

        /// <summary>
        /// I/Oユニットのモニタ標識
        /// </summary>
        /// <returns>I/Oユニットのモニタ標識</returns>
        public bool IsStartCabMonitor()
        {
            // Set only after MMRandomDeviceStart succeeds, and cleared by StopCabMonitor even when
            // stopping fails, so it never stays true after a stop attempt.
            return m_bStartCabMonitor;
        }

        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="lpgd2DataMng"></param>
        /// <param name="stProjectID"></param>
        public ConfigToolDataIF(CGD2DataMng lpgd2DataMng, long stProjectID)
        {
            // Only the data manager and project ID come from outside. The connection client is
            // acquired later by ChkCPUType, ShowUnitSelectDlg, DeviceRead or DeviceWrite.
            m_stringTable = StringTable.CreateStringTable(this);
            m_lpgd2DataMng = lpgd2DataMng;
            m_stProjectID = stProjectID;
            m_lpcgd2CabIF = null;
            m_bIsMonitor = false;
            m_bStartCabMonitor = false;
            m_lCabType = 0;
            // Default monitor cycle. StartMonitor replaces it with the caller's value before
            // opening the monitor.
            m_lCycleTime = 100;
            m_lMyCpuNo = 0;
            m_bDeviceWriteOpen = false;
            ASSERT(m_lpgd2DataMng != null);
        }

        /// <summary>
        /// デストラクタ
        /// </summary>
        ~ConfigToolDataIF()
        {
            // A client still held when the object is finalized, for example when StopMonitor was
            // never called, is returned to the data manager under the stored cab type.
            if (m_lpcgd2CabIF != null)
            {
                m_lpgd2DataMng.DeleteCabClient(m_lCabType, m_lpcgd2CabIF);
                m_lpcgd2CabIF = null;
            }
        }

        /// <summary>
        /// CPUチック
        /// </summary>
        /// <returns>チック結果</returns>
        public uint ChkCPUType(int lCabType = (int)GD2ConfigCabGroupType.GD2COMUI_CABGRPTYPE_IOUNIT)
        {
            // Runs in two phases. First, an I/O-unit client is acquired only to confirm the target
            // with NeoWhoAreYou and is then released. Second, a client of type lCabType is
            // acquired and kept for monitoring. With the default argument, both phases use the
            // I/O-unit type.
            uint dwRetCode = 0;
            dwRetCode = m_lpgd2DataMng.GetCabClient((int)GD2ConfigCabGroupType.GD2COMUI_CABGRPTYPE_IOUNIT, ref m_lpcgd2CabIF);
            if (dwRetCode != 0)
            {
                // A failed acquisition shows string-table message 2000105 and returns the
                // manager's code unchanged.
                System.Windows.Forms.MessageBox.Show(m_stringTable.GetString((GXW3StringID)2000105), m_stringTable.GetString((GXW3StringID)StringID.IDS_COMMON_APPNAME), System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Information, System.Windows.Forms.MessageBoxDefaultButton.Button1);
                return dwRetCode;
            }

            int iCPUType = 0;
            if( m_lpcgd2CabIF.NeoWhoAreYou() != true )
            {
                // On a failed check, the client's last error becomes the result, and a nonzero
                // code ends the method once the client is released below. If GetLastError reports
                // 0, the method goes on to the second phase.
                m_lpcgd2CabIF.GetLastError(ref dwRetCode);
                string szErrMessage = _T("");
                m_lpcgd2CabIF.GetErrorMessage(dwRetCode, ref szErrMessage);
                System.Windows.Forms.MessageBox.Show(szErrMessage, m_stringTable.GetString((GXW3StringID)StringID.IDS_COMMON_APPNAME), System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Information, System.Windows.Forms.MessageBoxDefaultButton.Button1);
            }
            m_lMyCpuNo = iCPUType;
            if (m_lpcgd2CabIF != null)
            {
                // The checking client is released whether or not the check succeeded, before any
                // early return.
                uint bRetCode = m_lpgd2DataMng.DeleteCabClient((int)(GD2ConfigCabGroupType.GD2COMUI_CABGRPTYPE_IOUNIT), m_lpcgd2CabIF);
                ASSERT(bRetCode == 0);
                m_lpcgd2CabIF = null;
            }

            if (dwRetCode != 0)
            {
                return dwRetCode;
            }
            // Any client still held at this point is released and cleared before the working
            // client is fetched.
            if (m_lpcgd2CabIF != null)
            {
                m_lpgd2DataMng.DeleteCabClient(m_lCabType, m_lpcgd2CabIF);
                m_lpcgd2CabIF = null;
            }
            // The chosen type is stored because StopMonitor, the finalizer and the first
            // StartMonitor error path release the client under m_lCabType.
            m_lCabType = lCabType;
            // This client stays in m_lpcgd2CabIF and is the one that StartMonitor, CheckSysMonData
            // and GetCPUErr use. StopMonitor releases it.
            dwRetCode = m_lpgd2DataMng.GetCabClient(m_lCabType, ref m_lpcgd2CabIF);
            if (dwRetCode != 0)
            {
                System.Windows.Forms.MessageBox.Show(m_stringTable.GetString((GXW3StringID)2000105), m_stringTable.GetString((GXW3StringID)StringID.IDS_COMMON_APPNAME), System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Information, System.Windows.Forms.MessageBoxDefaultButton.Button1);
            }
            return dwRetCode;
        }

        /// <summary>
        /// ターゲット判断窗口表示
        /// </summary>
        /// <param name="title">タイトル</param>
        /// <param name="filterAry">フィルター対象</param>
        /// <param name="ioAddress">ターゲットI/0アドレス</param>
        /// <param name="unitCode">ターゲット型名</param>
        /// <param name="unitName">ターゲット全パス</param>
        /// <returns>ターゲット判断窗口表示が出来たかどうかを戻す</returns>
        public bool ShowUnitSelectDlg(string title, ST_GD2COMUIINTELLITOOL_UNITCODETYPE[] filterAry, ref int ioAddress, ref ushort unitCode, ref string unitName)
        {
            uint dwRetCode = 0;
            // Acquires an I/O-unit client into the shared field and lets that client show the unit
            // selection dialog. The client is not released here, and on return the ref arguments
            // hold whatever the dialog set.
            dwRetCode = m_lpgd2DataMng.GetCabClient((int)GD2ConfigCabGroupType.GD2COMUI_CABGRPTYPE_IOUNIT, ref m_lpcgd2CabIF);
            if (dwRetCode != 0)
            {
                System.Windows.Forms.MessageBox.Show(m_stringTable.GetString((GXW3StringID)2000105), m_stringTable.GetString((GXW3StringID)StringID.IDS_COMMON_APPNAME), System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Information, System.Windows.Forms.MessageBoxDefaultButton.Button1);
                // False here means no client was obtained. Otherwise the result is the client's
                // own dialog result.
                return false;
            }
            return m_lpcgd2CabIF.ShowUnitSelectDlg(title, filterAry, ref ioAddress, ref unitCode, ref unitName);
        }

        /// <summary>
        /// モニタ開始
        /// </summary>
        /// <param name="dwLength">モニタデバイス個数</param>
        /// <param name="szCabRegistData">モニタデバイスリスト</param>
        /// <param name="lCycleTime">モニタ間隔時間</param>
        /// <returns>処理が正常終了かどうかを戻す</returns>
        public uint StartMonitor(uint dwLength, string szCabRegistData, int lCycleTime)
        {
            // Expects the working client acquired by ChkCPUType. The stages run in a fixed order:
            // create, cyclic open with the cycle time, device registration, then write open.
            uint dwRetCode = 0;

            ASSERT(m_lpcgd2CabIF != null);

            // Cleared first so that a StopMonitor triggered by a failure below never closes a
            // write channel this call did not open.
            m_bDeviceWriteOpen = false;
            // If the create stage fails, nothing is open yet, so the client is released directly
            // instead of through StopMonitor.
            if (m_lpcgd2CabIF.MMRandomDeviceCreate() != true)
            {
                m_lpcgd2CabIF.GetLastError(ref dwRetCode);
                string szErrMessage = _T("");
                m_lpcgd2CabIF.GetErrorMessage(dwRetCode, ref szErrMessage);
                System.Windows.Forms.MessageBox.Show(szErrMessage, m_stringTable.GetString((GXW3StringID)StringID.IDS_COMMON_APPNAME), System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Information, System.Windows.Forms.MessageBoxDefaultButton.Button1);

                uint dwTmpRet = m_lpgd2DataMng.DeleteCabClient(m_lCabType, m_lpcgd2CabIF);
                ASSERT(dwTmpRet == 0);
                m_lpcgd2CabIF = null;

                return dwRetCode;
            }
            // MonitorDlg passes MONITOR_CYCLE_TIME, which is 100.
            m_lCycleTime = lCycleTime;
            if (m_lpcgd2CabIF.MMRandomDeviceCrtOpen(m_lCycleTime) != true)
            {
                m_lpcgd2CabIF.GetLastError(ref dwRetCode);
                string szErrMessage = _T("");
                m_lpcgd2CabIF.GetErrorMessage(dwRetCode, ref szErrMessage);
                System.Windows.Forms.MessageBox.Show(szErrMessage, m_stringTable.GetString((GXW3StringID)StringID.IDS_COMMON_APPNAME), System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Information, System.Windows.Forms.MessageBoxDefaultButton.Button1);
                // m_bIsMonitor is still false at this point, so StopMonitor skips the close calls.
                // It only releases the client and resets the cab type and CPU number.
                StopMonitor();

                return dwRetCode;
            }
            // Set before StartCabMonitor because that method does nothing unless monitoring is on.
            m_bIsMonitor = true;

            // If writing then opens, this registration result becomes the return value. A
            // registration failure is therefore returned while the monitor and the write channel
            // stay open.
            dwRetCode = StartCabMonitor(dwLength, szCabRegistData);
            if (m_lpcgd2CabIF.DeviceWriteOpen() != true)
            {
                m_lpcgd2CabIF.GetLastError(ref dwRetCode);
                string szErrMessage = _T("");
                m_lpcgd2CabIF.GetErrorMessage(dwRetCode, ref szErrMessage);
                System.Windows.Forms.MessageBox.Show(szErrMessage, m_stringTable.GetString((GXW3StringID)StringID.IDS_COMMON_APPNAME), System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Information, System.Windows.Forms.MessageBoxDefaultButton.Button1);
                // Here StopMonitor stops registration if it started, then closes the cyclic-open
                // and create stages. The write close is skipped because its flag is still false.
                StopMonitor();
                return dwRetCode;
            }
            m_bDeviceWriteOpen = true;

            return dwRetCode;
        }

        /// <summary>
        /// I/Oユニットのモニタ開始
        /// </summary>
        /// <param name="dwLength">モニタデバイス個数</param>
        /// <param name="szCabRegistData">モニタデバイスリスト</param>
        /// <returns>I/Oユニットのモニタ開始できたかどうかを戻す</returns>
        public uint StartCabMonitor(uint dwLength, string szCabRegistData)
        {
            uint dwRetCode = 0;

            // Registers the devices only while the monitor is open and registration has not
            // started yet. In every other case it returns 0 without calling the client.
            if (IsMonitor() && !IsStartCabMonitor())
            {
                if (!m_lpcgd2CabIF.MMRandomDeviceStart(dwLength, szCabRegistData, 0))
                {
                    m_lpcgd2CabIF.GetLastError(ref dwRetCode);
                    string szErrMessage = _T("");
                    m_lpcgd2CabIF.GetErrorMessage(dwRetCode, ref szErrMessage);
                    System.Windows.Forms.MessageBox.Show(szErrMessage, m_stringTable.GetString((GXW3StringID)StringID.IDS_COMMON_APPNAME), System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Information, System.Windows.Forms.MessageBoxDefaultButton.Button1);
                    return dwRetCode;
                }

                // The flag is set only on success, so a failed start can be tried again by calling
                // this method again.
                m_bStartCabMonitor = true;
            }
            else
            {
                ASSERT(false);
            }

            return dwRetCode;
        }

        /// <summary>
        /// モニタ停止
        /// </summary>
        /// <returns>モニタ停止できたかどうかを戻す</returns>
        public uint StopMonitor()
        {
            uint dwRetCode = 0;

            // Closes the stages in the reverse of StartMonitor's order, each only if its flag
            // shows it was opened, then clears m_bIsMonitor.
            if (IsMonitor())
            {
                bool bLocRet = true;
                if (m_bDeviceWriteOpen)
                {
                    bLocRet = m_lpcgd2CabIF.DeviceWriteClose();
                    ASSERT(bLocRet == true);
                }
                if (IsStartCabMonitor())
                {
                    dwRetCode = StopCabMonitor();
                    ASSERT(dwRetCode == 0);
                }
                bLocRet = m_lpcgd2CabIF.MMRandomDeviceCrtOpenClose();
                ASSERT(bLocRet == true);
                bLocRet = m_lpcgd2CabIF.MMRandomDeviceCreateClose();
                ASSERT(bLocRet == true);
                m_bIsMonitor = false;
            }

            // The client is released even when monitoring never started. This is how the failure
            // paths in StartMonitor and MonitorDlg.StartMonitor free the client that ChkCPUType
            // acquired.
            if (m_lpcgd2CabIF != null)
            {
                dwRetCode = m_lpgd2DataMng.DeleteCabClient(m_lCabType, m_lpcgd2CabIF);
                ASSERT(dwRetCode == 0);
                m_lCabType = 0;
                m_lpcgd2CabIF = null;
            }
            m_lMyCpuNo = 0;

            // Returns the release code when a client was held. Otherwise it returns the
            // registration-stop code if that ran, or else 0.
            return dwRetCode;
        }

        /// <summary>
        /// I/Oユニットのモニタ停止
        /// </summary>
        /// <returns>I/Oユニットのモニタ停止できたかどうかを戻す</returns>
        public uint StopCabMonitor()
        {
            uint dwRetCode = 0;

            if (IsStartCabMonitor())
            {
                // Both the stop and the delete-all are attempted even if the first fails, and the
                // started flag is cleared regardless, so registration is never stopped twice. On
                // failure, the client's last error is shown and returned.
                bool bLocRet1 = m_lpcgd2CabIF.MMRandomDeviceStop();
                bool bLocRet2 = m_lpcgd2CabIF.MMRandomDeviceDeleteAll();
                m_bStartCabMonitor = false;
                if ((bLocRet2 != true) || (bLocRet1 != true))
                {
                    m_lpcgd2CabIF.GetLastError(ref dwRetCode);
                    string szErrMessage = _T("");
                    m_lpcgd2CabIF.GetErrorMessage(dwRetCode, ref szErrMessage);
                    System.Windows.Forms.MessageBox.Show(szErrMessage, m_stringTable.GetString((GXW3StringID)StringID.IDS_COMMON_APPNAME), System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Information, System.Windows.Forms.MessageBoxDefaultButton.Button1);
                }
            }
            return dwRetCode;
        }

        /// <summary>
        /// デバイス情報を読み込む
        /// </summary>
        /// <param name="dwLength">デバイスリストのサイズ</param>
        /// <param name="lpdwValue">デバイスリスト</param>
        /// <returns>情報を読み込みできたかどうかを戻す</returns>
        public uint DeviceRead(ref uint dwLength, ref uint[] lpdwValue)
        {
            uint dwRetCode = 0;
            uint dwRetCodeDetail = 0;
            int nRetryCnt = 0;

            // Fetches an I/O-unit client into the shared field on every call, then reads the
            // registered device values only while monitoring. When monitoring is off, it returns 0
            // and leaves dwLength and lpdwValue untouched.
            dwRetCode = m_lpgd2DataMng.GetCabClient((int)(GD2ConfigCabGroupType.GD2COMUI_CABGRPTYPE_IOUNIT), ref m_lpcgd2CabIF);
            if (dwRetCode != 0)
            {
                System.Windows.Forms.MessageBox.Show(m_stringTable.GetString((GXW3StringID)2000105), m_stringTable.GetString((GXW3StringID)StringID.IDS_COMMON_APPNAME), System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Information, System.Windows.Forms.MessageBoxDefaultButton.Button1);
                return dwRetCode;
            }

            if (IsMonitor())
            {
                bool bLocRet = true;

                // Retries depend on the detail code. 0x02000010 waits 100 ms and retries with no
                // limit; 0x01801003 waits 500 ms and retries up to 10 times; any other code ends
                // the loop. For example, if 0x01801003 keeps repeating, the read is tried 11 times
                // with 5000 ms of waiting before it gives up.
                while (true)
                {
                    dwRetCodeDetail = 0;
                    int lCnt = 0;
                    int lReadCnt = 0;

                    // lCnt and lReadCnt are filled by the client but are not used here.
                    bLocRet = m_lpcgd2CabIF.MMRandomDeviceGetValue(ref dwLength, ref lCnt, ref lReadCnt, ref lpdwValue);
                    if (bLocRet)
                    {
                        break;
                    }

                    m_lpcgd2CabIF.GetLastError(ref dwRetCodeDetail);
                    if (dwRetCodeDetail == 0x02000010)
                    {
                        Sleep(100);
                    }
                    else if (dwRetCodeDetail == 0x01801003)
                    {
                        if (10 <= nRetryCnt)
                        {
                            break;
                        }
                        Sleep(500);
                        nRetryCnt++;
                    }
                    else
                    {
                        break;
                    }
                }

                if (!bLocRet)
                {
                    // When the loop gives up, the client's last error is shown and returned. A
                    // successful read returns 0.
                    m_lpcgd2CabIF.GetLastError(ref dwRetCode);
                    string szErrMessage = _T("");
                    m_lpcgd2CabIF.GetErrorMessage(dwRetCode, ref szErrMessage);
                    System.Windows.Forms.MessageBox.Show(szErrMessage, m_stringTable.GetString((GXW3StringID)StringID.IDS_COMMON_APPNAME), System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Information, System.Windows.Forms.MessageBoxDefaultButton.Button1);
                }
            }
            return dwRetCode;
        }

        /// <summary>
        ///  デバイス情報を書き込む
        /// </summary>
        /// <param name="lpszDevice">デバイスリスト</param>
        /// <param name="lpdwValue">書き込みの値</param>
        /// <param name="dwLength">デバイスリストのサイズ</param>
        /// <returns>情報を書き込みできたかどうかを戻す</returns>
        public uint DeviceWrite(string lpszDevice, ref System.Collections.Generic.List<uint> lpdwValue, uint dwLength)
        {
            uint dwRetCode = 0;

            // Like DeviceRead, this reacquires an I/O-unit client into the shared field and writes
            // only while monitoring. Otherwise it returns 0 without writing.
            dwRetCode = m_lpgd2DataMng.GetCabClient((int)GD2ConfigCabGroupType.GD2COMUI_CABGRPTYPE_IOUNIT, ref m_lpcgd2CabIF);
            if (dwRetCode != 0)
            {
                System.Windows.Forms.MessageBox.Show(m_stringTable.GetString((GXW3StringID)2000105), m_stringTable.GetString((GXW3StringID)StringID.IDS_COMMON_APPNAME), System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Information, System.Windows.Forms.MessageBoxDefaultButton.Button1);
                return dwRetCode;
            }
            if (IsMonitor())
            {
                ushort[] sz = new ushort[lpdwValue.Count];

                for (int i = 0; i < lpdwValue.Count; i++)
                {
                    // Each value is narrowed to 16 bits by truncation, so 0x12345 is sent as
                    // 0x2345. dwLength is passed on as given rather than taken from the list's
                    // count.
                    sz[i] = (ushort)lpdwValue[i];
                }

                if (!m_lpcgd2CabIF.DeviceWriteRun(lpszDevice, sz, dwLength))
                {
                    m_lpcgd2CabIF.GetLastError(ref dwRetCode);
                    string szErrMessage = _T("");
                    m_lpcgd2CabIF.GetErrorMessage(dwRetCode, ref szErrMessage);
                    System.Windows.Forms.MessageBox.Show(szErrMessage, m_stringTable.GetString((GXW3StringID)StringID.IDS_COMMON_APPNAME), System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Information, System.Windows.Forms.MessageBoxDefaultButton.Button1);
                }
            }
            return dwRetCode;
        }

        /// <summary>
        /// ターゲットのLCPU判断
        /// </summary>
        /// <returns></returns>
        public bool IsLCPU()
        {
            // Answers for the project ID given to the constructor. MonitorDlg passes 0.
            return m_lpgd2DataMng.IsLCPU(this.m_stProjectID);
        }

        /// <summary>
        /// デバイス情報判断
        /// </summary>
        /// <param name="ioAddress">I/0ユニットアドレス</param>
        /// <param name="unitCode">ユニットコード</param>
        /// <returns>デバイス情報が正常かどうかを戻す</returns>
        public bool CheckSysMonData(int ioAddress, ushort unitCode)
        {
            ASSERT(m_lpcgd2CabIF != null);
            // Needs the working client from ChkCPUType. Without it, m_lpcgd2CabIF is null and this
            // call throws a NullReferenceException.
            return m_lpcgd2CabIF.CheckSysMonData(ioAddress, unitCode);
        }

        /// <summary>
        /// CPUエラー判断
        /// </summary>
        /// <param name="bShowErr">エラーを表示するかどうか</param>
        /// <param name="bCPUErr">エラーが発生したかどうか</param>
        /// <returns>正常終了// 0x00 エラー:  // 0x01 ワーニング: </returns>
        public uint GetCPUErr(bool bShowErr, ref bool bCPUErr)
        {
            ASSERT(m_lpcgd2CabIF != null);
            // Like CheckSysMonData, this relies on the working client. Both the result and bCPUErr
            // come straight from the client.
            return m_lpcgd2CabIF.GetCPUErr(bShowErr, ref bCPUErr);
        }
    }
}
