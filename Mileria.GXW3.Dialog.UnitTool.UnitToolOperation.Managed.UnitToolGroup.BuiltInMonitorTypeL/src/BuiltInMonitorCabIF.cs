/*
 * Connects a unit tool to a controller client that is created once and reused. Through that client
 * it opens a unit selection dialog, reads SD and X/Y devices, reads and writes a unit's two-port
 * memory, and sets request bits, then polls until the unit clears them. Every operation records
 * its first failing code in m_LastErrorCode, and GetErrorMessage turns that code into text.
 * Two-port memory access follows Open, Run, Close, and Close still runs after a failed Run so that
 * the session is released. Most methods use m_dzClient without a null check, so GetCabClient
 * (called by ShowUnitSelectDlg) must have created it first.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using Mileria.GXW3.Dialog.UnitTool.UnitToolOperation.Managed.UnitToolGroup.UnitToolCommonOperationController;

namespace Mileria.GXW3.Dialog.UnitTool.UnitToolOperation.Managed.UnitToolGroup.BuiltInMonitorTypeL
{
    /// <summary>
    /// 内蔵モニタ 通信クラス
    ///
    /// 通信先 : Controller
    /// </summary>
    public class BuiltInMonitorCabIF
    {
        /// <summary>
        /// Controller I/F
        /// </summary>
        IUnitToolCommonOperationController m_dzClient = null;

        /// <summary>
        /// Used by GetLSBuiltInUnitDataClose to test whether m_LastErrorCode is still unset, so a
        /// close error never overwrites an earlier code.
        /// </summary>
        private const uint SUCCESS = 0;

        /// <summary>
        /// データタイプ設定用
        /// </summary>
        private enum DEVICE_RW_DATATYPE
        {
            /// <summary>
            /// Member order matters: the values index pnRwDevCounts and strDevArray in DeviceRead,
            /// and the order matches the argument order of DeviceReadRun.
            /// </summary>
            BIT,
            WORD,
            DWORD,
            QWORD
        };

        /// <summary>
        /// 送信、戻り値 正常時
        /// </summary>
        private const int DLG_OK = 1;

        /// <summary>
        /// ビットオン  オフ
        /// </summary>
        private int OFF = 0;

        /// <summary>
        /// モニタデータ
        /// </summary>
        public enum SYSMON_DATA
        {
            /// <summary>
            /// 基本実装（DM）
            /// </summary>
            BASE_JISSO = 0x0001,

            /// <summary>
            /// 基本動作（DM）
            /// </summary>
            BASE_DOUSA = 0x0002,

            /// <summary>
            /// ユニット実装（DM）
            /// </summary>
            UNIT_JISSO = 0x0003,

            /// <summary>
            /// ユニット動作（DM）
            /// </summary>
            UNIT_DOUSA = 0x0004,

            /// <summary>
            /// XY情報（DM）
            /// </summary>
            XY_INFO = 0x0005,

            /// <summary>
            /// ユニット詳細（DM）
            /// </summary>
            UNIT_DETAIL = 0x0006,

            /// <summary>
            /// 自局・子局モニタ（SVB.BIT）
            /// </summary>
            BASE_MON = 0x0007,

            /// <summary>
            /// 自局・子局全情報（SVB.BIT/ERR/WAR）
            /// </summary>
            UNIT_ALLMON = 0x0008,

            /// <summary>
            /// 詳細1（DM）
            /// </summary>
            DETAIL_MON1 = 0x0009,

            /// <summary>
            /// 詳細2（DM）
            /// </summary>
            DETAIL_MON2 = 0x000A,

            /// <summary>
            /// ユニットコード（DM)
            /// </summary>
            UNIT_ONLYCODE = 0x000B,

            /// <summary>
            /// 基本情報全取得（DM）
            /// </summary>
            BASE_INFOALL = 0x000C,

            /// <summary>
            /// システム全体情報（DM）
            /// </summary>
            SYSTEM_STATUS = 0x000D,

            /// <summary>
            /// 多重化情報
            /// </summary>
            MULTI_INFO = 0x000E,

            /// <summary>
            /// サポート情報
            /// </summary>
            SUPPORT_INF = 0x000F,

            /// <summary>
            /// コンデンサ情報
            /// </summary>
            ELECAP_INFO = 0x0010,

            /// <summary>
            /// コンデンサ情報
            /// </summary>
            STOPELE_CNT = 0x0011,

            /// <summary>
            /// ユニット実装2（DM）
            /// </summary>
            UNIT_JISSO2 = 0x0012,

        };

        /// <summary>
        /// エラーリザルト
        /// </summary>
        public enum ERROR_RESULT
        {
            /// <summary>
            /// Returned by SetRequest and SetPresetRequest. TIME_OUT means every poll still found
            /// the request bit on; ERROR means an open, write, read or close call failed.
            /// </summary>
            ERROR = -1,
            SUCCESS = 0,
            TIME_OUT = 1
        }

        /// <summary>
        /// Set by DisposeDzClient so that repeated Dispose calls release the proxy only once.
        /// </summary>
        private bool m_disposed;

        /// <summary>
        /// 最終実行処理エラーコード
        /// </summary>
        public uint m_LastErrorCode;


        private const int SYSMON_MAXSLOT = 65;

        /// <summary>
        /// リクエスト完了待ちリトライ回数
        /// </summary>
        private int REQUEST_WAITING_RETRY_COUNT = 10;

        /// <summary>
        /// リクエスト完了待ち間隔（ms）
        /// </summary>
        private int REQUEST_WAITING_INTERVAL = 500;

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public BuiltInMonitorCabIF()
        {

        }

        /// <summary>
        /// Dispose処理
        /// </summary>
        public void Dispose()
        {
            // Releases the controller client through the same guarded path that DisposeDzClient
            // uses.
            this.DisposeDzClient();
        }
        /// <summary>
        ///
        /// 処理  ：モニタユニットシート選択ダイアログオープン
        ///
        /// 引数  ：ダイアログタイトル、ユニットコードフィルタ
        /// 戻り値：
        /// (true)    成功
        /// (false)   失敗
        /// </summary>
        public bool ShowUnitSelectDlg(string dlgTitle, ST_GD2COMUIINTELLITOOL_UNITCODETYPE[] filterAry)
        {
            int nRet=DLG_OK;
            uint lastErrorCode = 0;


            // Creates the client if none exists. If creation or Initialize fails, m_dzClient stays
            // null, so the next line returns false without setting m_LastErrorCode.
            GetCabClient();

            if (this.m_dzClient == null) return false;
            
            m_dzClient.SetTitle(dlgTitle);


            m_dzClient.SetCodeFilterAry(filterAry, true);

            // Any dialog result other than DLG_OK (1) counts as failure, and the client's last
            // error is copied into m_LastErrorCode.
            nRet = (int)m_dzClient.DoModal();

            if (nRet != DLG_OK)
            {
                m_dzClient.GetLastError(ref lastErrorCode);
                m_LastErrorCode = lastErrorCode;
                return false;
            }

            // Even after an OK result, an empty unit name means nothing was selected, so the call
            // still fails and records the last error.
            if (m_dzClient.GetUnitName().Length == 0)
            {
                m_dzClient.GetLastError(ref lastErrorCode);
                m_LastErrorCode = lastErrorCode;
                return false;
            }
            return true;
        }

        /// <summary>
        ///
        /// 処理  ：単位番号取得
        ///
        /// 引数  ：なし
        /// 戻り値：単位番号
        /// </summary>
        public int GetUnitNo()
        {
            // These getters dereference m_dzClient directly, so they need a client created by
            // GetCabClient (as a successful ShowUnitSelectDlg leaves it) and not yet released by
            // DisposeDzClient.
            return m_dzClient.GetUnitNo();
        }

        /// <summary>
        ///
        /// 処理  ：ユニット型番取得
        ///
        /// 引数  ：なし
        /// 戻り値：ユニット型番
        /// </summary>
        public string GetUnitName()
        {
            return m_dzClient.GetUnitName();
        }

        /// <summary>
        ///
        /// 処理  ：開始I/O取得
        ///
        /// 引数  ：なし
        /// 戻り値：開始I/O
        /// </summary>
        public ushort GetStartIO()
        {
            return m_dzClient.GetStartIO();
        }

        /// <summary>
        ///
        /// 処理  ：Controllerインスタンス取得
        ///
        /// 引数  ：なし
        /// 戻り値：なし
        /// </summary>
        public void GetCabClient()
        {
            int unitErrorCode = 0;

            // Only the first call, or the first after a failed Initialize, builds a client; later
            // calls keep the existing one.
            if (m_dzClient == null)
            {
                // The client is created and initialised only once. Later calls reuse it; one whose
                // Initialize failed is released, so the next call creates it again.
                this.m_dzClient = new UnitToolCommonOperationControllerProxy();
                if (m_dzClient == null)
                {
                    return;
                }

                if (!m_dzClient.Initialize())
                {
                    ((UnitToolCommonOperationControllerProxy)this.m_dzClient).Dispose();
                    m_dzClient = null;
                    return;
                }

                // Runs once for each created client, and only after Initialize has succeeded.
                this.m_dzClient.SetInitialParameter(ref unitErrorCode);
            }
        }

        #region 2ポートメモリデータ取得
        /// <summary>
        /// 2ポートメモリから指定WORDアドレス・サイズのデータを取得
        /// </summary>
        /// <param name="startIo">スタートIO</param>
        /// <param name="address">I/FのWORDアドレス</param>
        /// <param name="size">データサイズ（WORD数）</param>
        /// <param name="retData">取得したデータ</param>
        /// <param name="openFlg">オープン・クローズを行うかどうか</param>
        /// <returns>成功時true</returns>
        public bool Get2PortMemoryDataRead(int startIo, int address, int size, ref ushort[] retData, bool openFlg = true)
        {
            // Cleared so that any code left after this call comes from this read.
            this.m_LastErrorCode = 0;

            // retData's own length, not size, decides how many words are cleared and later filled.
            for (int index = 0; index < retData.Length; index++)
            {
                retData[index] = 0;
            }
            byte[] readData = new byte[size * 2];

            // Converts a word address to a byte offset: word address 0x10 becomes byte offset
            // 0x20.
            int cabAddress = address * 2;

            // With openFlg false, the caller is expected to have called GetLSBuiltInUnitDataOpen
            // itself and to call GetLSBuiltInUnitDataClose afterwards, so several reads can share
            // one session.
            if (openFlg && !GetLSBuiltInUnitDataOpen())
            {
                return false;
            }
            bool ret = GetLSBuiltInUnitDataRun(startIo, cabAddress, size * 2, ref readData);
            if (openFlg)
            {
                // The read result is passed in, so a failed read stays false even when the close
                // succeeds.
                ret = GetLSBuiltInUnitDataClose(ret);
            }
            // Decodes little-endian byte pairs into words. retData.Length must not exceed size, or
            // ToUInt16 runs past readData and throws. After a failed read, readData is still all
            // zeros, so retData ends up zero.
            for (int index = 0; index < retData.Length; index++)
            {
                retData[index] = BitConverter.ToUInt16(readData, index * 2);
            }
            return ret;
        }
        #endregion

        #region デバイスリード

        /// <summary>
        /// SDデバイスのリードを行います
        /// </summary>
        /// <param name="startIo">スタートIO</param>
        /// <param name="address">SD開始番号</param>
        /// <param name="size">取得点数</param>
        /// <param name="data">読み取ったWORD情報</param>
        /// <returns>成功時true</returns>
        public bool DeviceRead(int startIo, int address, int size, ref ushort[] data)
        {
            string[] SDAddress = new string[size];
            for (int i = 0; i < SDAddress.Length; i++)
            {
                // Builds decimal device names, so address 100 with size 2 gives "SD100" and
                // "SD101".
                SDAddress[i] = String.Format("SD{0:d}", address + i);
            }
            // With XYSize 0 and an empty X/Y list, this one-byte buffer is never written.
            byte[] XYData = new byte[1];
            return DeviceRead(startIo, new string[0], 0, ref XYData, SDAddress, size, ref data);
        } // end DeviceRead

        /// <summary>
        /// デバイスリード関数
        /// </summary>
        /// <param name="startIo">スタートIO</param>
        /// <param name="XYAddress">X及びYアドレス</param>
        /// <param name="XYSize">X及びYアドレスの点数</param>
        /// <param name="XYData">X及びYアドレスから取得した値</param>
        /// <param name="SDAddress">SDアドレス</param>
        /// <param name="SDSize">取得データサイズ</param>
        /// <param name="SDData">SDアドレスから取得した値</param>
        /// <returns>成功時true</returns>
        public bool DeviceRead(int startIo, string[] XYAddress, int XYSize, ref byte[] XYData, string[] SDAddress, int SDSize, ref ushort[] SDData)
        {
            int errCode = 0;
            this.m_LastErrorCode = 0;
            // If open fails, the method returns at once; no close is attempted because nothing was
            // opened.
            if (!m_dzClient.DeviceReadOpen(ref errCode))
            {
                this.m_LastErrorCode = (uint)errCode;
                return false;
            }

            bool ret = false;
            // One count and one name string per data type; the DWORD and QWORD entries stay 0 and
            // empty.
            ulong[] pnRwDevCounts = new ulong[4];
            String[] strDevArray = new String[] { "", "", "", "" };

            // 内部使用変数の初期化
            ushort[] XYOutData = new ushort[XYSize];
            ulong[] pnReadWordCount = new ulong[1] { 0 };
            ulong[] pnReadBitCount = new ulong[1] { 0 };
            int retErrorCode = 0;

            // リード点数設定
            pnRwDevCounts[0] = (ulong)XYSize;
            pnRwDevCounts[1] = (ulong)SDSize;

            List<String> tmpList = new List<string>();
            // Each X/Y address is shifted by the start I/O, so "X1A" with startIo 0x20 becomes
            // "X3A".
            foreach (String str in XYAddress)
            {
                // アドレスの開始I/Oを加算した変換処理を行います
                this.SplitAddressData(startIo, str, ref tmpList);
            }
            // リードデバイス名
            // BIT系
            strDevArray[(int)DEVICE_RW_DATATYPE.BIT] = BuildDeviceString(tmpList);
            // The names are NUL-separated with one extra NUL at the end, for example "X3A\0X3B\0".
            // An empty list gives just "\0".
            strDevArray[(int)DEVICE_RW_DATATYPE.BIT] += "\0";

            // SD names are passed through as built and get the same NUL terminator.
            strDevArray[(int)DEVICE_RW_DATATYPE.WORD] = BuildDeviceString(new List<string>(SDAddress));
            strDevArray[(int)DEVICE_RW_DATATYPE.WORD] += "\0";


            ret = m_dzClient.DeviceReadRun(pnRwDevCounts[(int)DEVICE_RW_DATATYPE.BIT],
                                           pnRwDevCounts[(int)DEVICE_RW_DATATYPE.WORD],
                                           pnRwDevCounts[(int)DEVICE_RW_DATATYPE.DWORD],
                                           pnRwDevCounts[(int)DEVICE_RW_DATATYPE.QWORD],
                                           strDevArray[(int)DEVICE_RW_DATATYPE.BIT],
                                           strDevArray[(int)DEVICE_RW_DATATYPE.WORD],
                                           strDevArray[(int)DEVICE_RW_DATATYPE.DWORD],
                                           strDevArray[(int)DEVICE_RW_DATATYPE.QWORD],
                                           ref XYOutData, ref SDData, ref pnReadWordCount, ref pnReadBitCount,0,ref retErrorCode);

            if (!ret)
            {
                m_LastErrorCode = (uint)retErrorCode;
            }
            else
            {
                // Keeps only the low byte of each returned bit value. XYData must hold at least
                // XYSize elements.
                for (int index = 0; index < XYSize; index++)
                {
                    XYData[index] = (byte)XYOutData[index];
                }
            }
            // Close is attempted after every successful open. Its code is kept only if no earlier
            // error was recorded, and a close failure turns a successful read into false.
            if (!m_dzClient.DeviceReadClose(ref errCode))
            {
                if (this.m_LastErrorCode == 0)
                {
                    this.m_LastErrorCode = (uint)errCode;
                }
                ret = false;
            }
            return ret;
        } // end DeviceRead

        #endregion

        #region リクエスト

        /// <summary>
        /// Writes a whole word with only requestBitPos set, for example bit 3 gives 0x0008, so the
        /// other bits of that word are written as 0. It then waits for the unit to clear the bit.
        /// </summary>
        public ERROR_RESULT SetRequest(int startIo, int requestAddress, int requestBitPos)
        {
            bool jisaki = false;
            ERROR_RESULT retVal = ERROR_RESULT.SUCCESS;
            if (!GetLSBuiltInUnitDataOpen())
            {
                return ERROR_RESULT.ERROR;
            }

            // The word address becomes a byte offset, and the request is written as 2 bytes.
            int address = requestAddress * 2;
            int size = 2;
            byte[] requestData = BitConverter.GetBytes((ushort)(1 << requestBitPos));
            if (!SetLSBuiltInUnitDataRun(startIo, address, size, ref requestData))
            {
                // Closes with false to release the session; the close result is irrelevant because
                // ERROR is returned anyway.
                GetLSBuiltInUnitDataClose(false);
                return ERROR_RESULT.ERROR;
            }

            // Returns SUCCESS, TIME_OUT or ERROR from polling the same request word.
            retVal = WaitLSBuiltInUnitDataRun(startIo, address, requestBitPos);
            
            jisaki = true;
            if (retVal != ERROR_RESULT.SUCCESS)
            {
                jisaki = false;
            }

            // Close returns false if the close failed or the wait did not succeed.
            jisaki = GetLSBuiltInUnitDataClose(jisaki);

            // A failed close turns SUCCESS into ERROR; TIME_OUT is returned unchanged even if the
            // close also fails.
            if (retVal == ERROR_RESULT.SUCCESS && !jisaki)
            {
                retVal = ERROR_RESULT.ERROR;
            }
            return retVal;
        }

        /// <summary>
        /// First writes data as 4 little-endian bytes (two words, low word first) at dataAddress:
        /// 0x00012345 is written as 45 23 01 00. It then sets and waits on the request bit as
        /// SetRequest does.
        /// </summary>
        public ERROR_RESULT SetPresetRequest(int startIo, int data, int dataAddress, int requestAddress, int requestBitPos)
        {
            bool jisaki = false;
            ERROR_RESULT retVal = ERROR_RESULT.SUCCESS;

            int address = dataAddress * 2;
            if (!GetLSBuiltInUnitDataOpen())
            {
                return ERROR_RESULT.ERROR;
            }
            int size = 4;
            byte[] preData = BitConverter.GetBytes(data);
            if (!SetLSBuiltInUnitDataRun(startIo, address, size, ref preData))
            {
                GetLSBuiltInUnitDataClose(false);
                return ERROR_RESULT.ERROR;
            }

            address = requestAddress * 2;
            size = 2;
            byte[] requestData = BitConverter.GetBytes((ushort)(1 << requestBitPos));
            if (!SetLSBuiltInUnitDataRun(startIo, address, size, ref requestData))
            {
                GetLSBuiltInUnitDataClose(false);
                return ERROR_RESULT.ERROR;
            }

            // address now holds the request word's byte offset, so polling watches the request
            // bit, not the preset data.
            retVal = WaitLSBuiltInUnitDataRun(startIo, address, requestBitPos);

            jisaki = true;
            if (retVal != ERROR_RESULT.SUCCESS)
            {
                jisaki = false;
            }

            jisaki = GetLSBuiltInUnitDataClose(jisaki);

            if (retVal == ERROR_RESULT.SUCCESS && !jisaki)
            {
                retVal = ERROR_RESULT.ERROR;
            }
            return retVal;
        }
        #endregion

        #region 2ポートメモリ実行時I/F

        /// <summary>
        /// Public so that callers of Get2PortMemoryDataRead with openFlg false can open the session
        /// themselves.
        /// </summary>
        public bool GetLSBuiltInUnitDataOpen()
        {
            int errCode = 0;
            bool retResult = m_dzClient.GetLSBuiltInUnitDataOpen(ref errCode);
            if (!retResult)
            {
                this.m_LastErrorCode = (uint)errCode;
            }
            return retResult;
        }

        private bool GetLSBuiltInUnitDataRun(int startIo, int address, int size, ref byte[] inData)
        {
            int errCode = 0;
            bool retResult = true;
            int addr = address;
            byte[] getData = new byte[size];
            // The start I/O is divided by 16 (integer division), so 0x40 is passed as 4. The same
            // conversion is used by every two-port call here.
            retResult = m_dzClient.GetLSBuiltInUnitDataRun(startIo / 16, addr, size, ref getData, ref errCode);
            if (!retResult)
            {
                this.m_LastErrorCode = (uint)errCode;
            }
            else
            {
                // Copies only on success; on failure the caller's buffer is left as it was. inData
                // must hold at least size bytes.
                for (int index = 0; index < size; index++)
                {
                    inData[index] = (byte)getData[index];
                }
            }
            return retResult;
        }

        private BuiltInMonitorCabIF.ERROR_RESULT WaitLSBuiltInUnitDataRun(int startIo,int address, int requestBitPos)
        {
            const int DATA_COUNT = 2;
            int errCode = 0;
            ERROR_RESULT retVal = ERROR_RESULT.TIME_OUT;
            int addr = address;
            int size = DATA_COUNT;
            ushort status = (ushort)(1 << requestBitPos);
            byte[] getStatus = new byte[DATA_COUNT];
            byte[] writeBuffer = new byte[DATA_COUNT]; 
            // Counts from 10 down to 0, so it makes 11 reads, each after a 500 ms sleep, about 5.5
            // seconds before giving up with TIME_OUT.
            for (int index = REQUEST_WAITING_RETRY_COUNT; index >= 0; index--)
            {
                System.Threading.Thread.Sleep(REQUEST_WAITING_INTERVAL);

                // The buffer is refilled with 0xFF each pass, so bytes the read does not overwrite
                // count as the bit still on rather than off.
                getStatus[0] = 0xff;
                getStatus[1] = 0xff;
                if (!m_dzClient.GetLSBuiltInUnitDataRun(startIo / 16, addr, size, ref getStatus, ref errCode))
                {

                    this.m_LastErrorCode = (uint)errCode;
                    retVal = ERROR_RESULT.ERROR;
                    break;
                }
                writeBuffer[0] = (byte)getStatus[0];
                writeBuffer[1] = (byte)getStatus[1];

                // The status word is decoded little-endian, matching how the request word was
                // written.
                status = BitConverter.ToUInt16(writeBuffer,0);

                // Success as soon as the unit has cleared the request bit; other bits in the word
                // are ignored.
                if (OFF == (status & (1 << requestBitPos)))
                {
                    retVal = ERROR_RESULT.SUCCESS;
                    break; // リターンがオフになったら終了
                }
            }
            // Only a failed read reaches this branch; it stores the same code already stored in
            // the loop.
            if (ERROR_RESULT.ERROR == retVal)
            {
                this.m_LastErrorCode = (uint)errCode;
            }
            return retVal;
        }

        private bool SetLSBuiltInUnitDataRun(int startIo, int address, int size, ref byte[] outData)
        {
            int errCode = 0;
            int addr = address;
            byte[] sendData = new byte[size];
            // Copies the first size bytes into a fresh array, so the controller call gets its own
            // buffer; outData must hold at least size bytes.
            for (int index = 0; index < size; index++)
            {
                sendData[index] = outData[index];
            }
            bool ret = m_dzClient.SetLSBuiltInUnitDataRun(startIo / 16, addr, size, ref sendData, ref errCode);
            if (!ret)
            {
                this.m_LastErrorCode = (uint)errCode;
            }
            return ret;
        }

        /// <summary>
        /// Returns false if either the close failed or preStatus is false. A close error code is
        /// stored only when no earlier code exists, so the first failure is the one reported.
        /// </summary>
        public bool GetLSBuiltInUnitDataClose(bool preStatus)
        {
            int errCode = 0;
            bool ret = true;
            ret = m_dzClient.GetLSBuiltInUnitDataClose(ref errCode);
            if (!ret)
            {
                if (this.m_LastErrorCode == SUCCESS)
                {
                    this.m_LastErrorCode = (uint)errCode;
                }
            }
            if (!preStatus)
            {
                ret = false;
            }
            return ret;
        }

        public string GetErrorMessage()
        {
            string strErrMsg = "";
            // Looks up the text for the last recorded code; the string stays empty unless the
            // client fills it.
            m_dzClient.GetErrorMessage(m_LastErrorCode, ref strErrMsg);
            return strErrMsg;
        }

        #endregion

        #region 共有処理

        /// <summary>
        /// 設定するデバイスの作成処理
        /// </summary>
        /// <param name="device">作成する複数のデバイス名を格納したリスト</param>
        /// <returns>NULL区切りのデバイス文字列</returns>
        private string BuildDeviceString(List<string> device)
        {
            // An empty list yields "", and one name yields that name with no separator.
            return String.Join("\0", device);
        } //  end BuildDeviceString

        /// <summary>
        /// デバイスの分解処理
        /// </summary>
        /// <param name="startIO">スタートIO</param>
        /// <param name="baseAddress">変換元アドレス</param>
        /// <param name="addressList">変換後アドレスの格納先</param>
        private void SplitAddressData(int startIO, String baseAddress, ref List<String> addressList)
        {
            int deviceAddr = 0;
            // Parses the part after the first character as hex. If parsing fails, deviceAddr
            // becomes 0, so "XZZ" with startIo 0x10 becomes "X10".
            int.TryParse(baseAddress.Substring(1), System.Globalization.NumberStyles.HexNumber,
                          System.Globalization.CultureInfo.InvariantCulture, out deviceAddr);

            // The device letter is kept, and the shifted address is written as uppercase hex
            // without leading zeros.
            string device = String.Concat(baseAddress[0], (deviceAddr + startIO).ToString("X"));
            addressList.Add(device);
        } // end SplitAddressData

        /// <summary>
        /// Controller IFのDisposeを行う
        /// </summary>
        public void DisposeDzClient()
        {
            // The guard makes a second call do nothing, even if a new client has been created
            // since.
            if (!this.m_disposed)
            {
                if (this.m_dzClient != null)
                {
                    ((UnitToolCommonOperationControllerProxy)this.m_dzClient).Dispose();
                }
                // Cleared so that later null checks see no client.
                m_dzClient = null;
                m_disposed = true;
            }
        }

        #endregion
    }
}
