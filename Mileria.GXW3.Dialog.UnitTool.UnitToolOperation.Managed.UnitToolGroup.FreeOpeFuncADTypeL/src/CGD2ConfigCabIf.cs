/*
 * Wraps a device-communication controller so that callers can read and write word devices and
 * buffer memory, identify the connected board, show a unit selection dialog, and check the system
 * monitor for whether a unit at a given I/O number has an expected unit code. A single controller
 * instance is created lazily by GetCabClient and released by DeleteCabClient, reached through
 * Tarminat or Dispose. Most transfers open a read or write session on the controller, run it, then
 * close it. Failures are recorded in m_dwLastCabErrorCode from the controller's GetLastError, and
 * ShowNaviErrorMessage turns that code into a message box and clears it. Word data arrives as
 * ushort lists, is widened to ulong buffers for the controller, and on reads is narrowed back into
 * the caller's list.
 */
using System;
using System.Collections.Generic;
using System.Text;
using Mileria.GXW3.Dialog.UnitTool.UnitToolOperation.Managed.UnitToolGroup.UnitToolCommonOperationController;

namespace Mileria.GXW3.Dialog.UnitTool.UnitToolOperation.Managed.UnitToolGroup.FreeOpeFuncADTypeL
{
    /// <summary>
    /// 筐体I/Fのクラス
    /// </summary>
    public class CGD2ConfigCabIf : IDisposable
    {

        // マクロ
        #region マクロ

        // MAXスロット数
        private const int SYSMON_MAXSLOT = 42;
        /// <summary>
        /// All device calls go through this controller instance. GetCabClient creates and
        /// initializes it on first need, and DeleteCabClient disposes it and sets it back to null,
        /// so null means either not yet created or creation failed and was rolled back.
        /// </summary>
        private IUnitToolCommonOperationController m_dzClient = null;

        // TRUE/FALSE
        private const uint SUCCESS = 0;
        /// <summary>
        /// Compared with the result of DoModal in ShowUnitSelectDlg; any other result counts as the
        /// dialog being cancelled.
        /// </summary>
        private const int  DLG_OK  = 1;
        /// <summary>
        /// Returned by the uint methods when no controller is available, and by GetCabClient for
        /// any failed creation step.
        /// </summary>
        private const uint FAIL    = 1;
        /// <summary>
        /// Boolean aliases used in comparisons with controller results; a test such as TRUE == x
        /// behaves the same as testing x itself.
        /// </summary>
        private const bool TRUE    = true;
        private const bool FALSE   = false;

        // 読込みモード
        private const short MODE_READ = 0;

        #endregion

        #region プロパティ
	    /// <summary>
	    /// 筐体から取得したエラーを保持するプロパティ
	    /// </summary>
        public uint m_dwLastCabErrorCode { get; set; }
	    #endregion
   
        // 構造体
        #region 構造体
        public struct STPOWERINFO
        {
            // 電源名称
            public string szPowerName;
        }

        /// <summary>
        /// Being a struct, assigning an instance copies its fields, but IoSlotDetailArray is copied
        /// as a reference, so the copies share one list.
        /// </summary>
        public struct STBASEDETAIL
        {
            // ベース名称
            public string szBaseName;

            // ベース搭載有無
            public bool bBaseEquip;

            // ベース種別
            public ushort usBaseType;

            // ベーススロット数
            public ushort usBaseSlot;

            // ベースエラー種別
            public ushort usBaseErr;

            // ベース先頭ユニット番号
            public ushort usBaseStartUnit;

            // ベース最終ユニット番号
            public ushort usBaseEndUnit;

            // ベース総ユニット数
            public ushort usBaseUnit;

            // ベースエラーユニット数
            public ushort usBaseErrorUnit;

            // CPU数
            public ushort usCpuCnt;

            // 電源情報
            public STPOWERINFO stPowerInfo;

            // CPUスロット情報
            public STCPUSLOTDETAIL stCpuSlotDetail;
            
            // ユニット詳細情報
            public List<STIOSLOTDETAIL> IoSlotDetailArray;
        }

        public struct STCPUSLOTDETAIL
        {
            public string szUnitName;

            public long lIONo;

            public string szCpuFuncVer;

            public string szSerialNo;

            public bool bUnitEquip;

            public bool bAllocateErr;

            public ushort wUnitSeries;

            public ushort wUnitErr;

            public short wUnitErrCode;

            public string szManufactureNo;
        }

        public struct STIOSLOTDETAIL
        {
            public ushort usManagementCpu;

            public string szUnitName;

            public long lIONo;

            public string szCpuFuncVer;

            public string szSerialNo;

            public bool bUnitEquip;

            public bool bAllocateErr;

            public ushort wUnitTypeAct;

            public ushort wUnitSeries;

            public ushort wUnitErr;

            public short wUnitErrCode;

            public long usPoint;

            public long lPointEquip;

            public long lNetworkNo;

            public long lCodeNo;

            public string szManufactureNo;

            public string szIpaddress;

            public bool bUnitChange;

            public bool bAllotEmpty;
        }

        /// <summary>
        /// As with STBASEDETAIL, copies of this struct share the same BaseDetailArray list.
        /// </summary>
        public struct STSYSMONITORDATA
        {
            public string szSystemName;

            public ushort usChainBaseCnt;

            public ushort usAllSlot;

            public ushort usAllUnit;

            public ushort usErrorlUnit;

            public bool bCpuVer;

            public bool bMultiCpu;

            public ushort usMuttiCpuConct;

            public List<STBASEDETAIL> BaseDetailArray;
        }
        #endregion

        // 汎用パス指定(STGENPATH).filetypeで使用
        #region 汎用パス指定のEnum
        private enum FilePcFileType
        {
            /// <summary>
            /// Several names share one value, which C# enums allow, so Enum.GetName or ToString of
            /// such a value yields only one of the names, and a switch cannot have cases for two
            /// aliases of the same value.
            /// </summary>
            WEN = 0, GEN = 0,
            WPA = 1, GPA = 1,
            WPN = 2, GPN = 2,
            WBT = 3, GBT = 3,
            WTM = 4,
            WPG = 5, GPG = 5,
            WSP = 6, GSP = 6,
            WPG_MIC = 6, GPG_MIC = 6,
            WPL = 7, GPL = 7,
            WPF = 8,
            WCF = 9,
            WFB = 10,
            WFT = 11,
            WSD = 12,
            WPS = 13,
            WTF = 14,
            WSI = 15,
            LIB_WPG = 16, LIB_GPG = 16,
            LIB_WPL = 17, LIB_GPL = 17,
            LIB_APG = 18,
            LIB_FPG = 19,
            LIB_WPQ = 20, LIB_GPQ = 20,
            LIB_LPG = 21,
            MAC_WPG = 22, MAC_GPG = 22,
            MAC_WPL = 23, MAC_GPL = 23,
            MAC_APG = 24,
            MAC_FPG = 25,
            MAC_WPQ = 26, MAC_GPQ = 26,
            MAC_LPG = 27,
            PAT_WQK = 28, PAT_GQK = 28,
            MICRO = 29,
            STATEM = 30,
            NOTE = 31,
            SFC_SBG = 32,
            SFC_SBL = 33,
            LIB_ACT_SPG = 34,
            LIB_ACT_SPL = 35,
            LIB_ACT_APG = 36,
            LIB_ACT_FPG = 37,
            LIB_ACT_WPQ = 38, LIB_ACT_GPQ = 38,
            LIB_ACT_LPG = 39,
            MAC_ACT_SPG = 40,
            MAC_ACT_SPL = 41,
            MAC_ACT_APG = 42,
            MAC_ACT_FPG = 43,
            MAC_ACT_WPQ = 44, MAC_ACT_GPQ = 44,
            MAC_ACT_LPG = 45,
            PAT_ACT_SQK = 46,
            LIB_TRN_SPG = 47,
            LIB_TRN_SPL = 48,
            LIB_TRN_APG = 49,
            LIB_TRN_FPG = 50,
            LIB_TRN_WPQ = 51, LIB_TRN_GPQ = 51,
            LIB_TRN_LPG = 52,
            MAC_TRN_SPG = 53,
            MAC_TRN_SPL = 54,
            MAC_TRN_APG = 55,
            MAC_TRN_FPG = 56,
            MAC_TRN_WPQ = 57, MAC_TRN_GPQ = 57,
            MAC_TRN_LPG = 58,
            PAT_TRN_SQK = 59,
            SRF = 60,
            SER = 61,
            SCG = 62,
            SCL = 63,
            WCD = 64, GCD = 64,
            WDI = 65, GDI = 65,
            WCL = 66,
            WDV = 67, GDV = 67, DMD = 67,
            WDR = 68, GDR = 68, DME = 68,
            WDG = 69, GDG = 69, DMF = 69,
            WDJ = 70, GDJ = 70, DMG = 70,
            WTS = 71, GTS = 71,
            WTS_RSLT = 72, GTS_RSLT = 72,
            WTD = 73, GTD = 73, GTS_Q = 73,
            WTD_RSLT = 74, GTD_RSLT = 74, GTS_Q_RSLT = 74,
            WST = 75, GST = 75, STR = 75,
            WST_RSLT = 76, GST_RSLT = 76, STR_RSLT = 76,
            WTL = 77, GTL = 77,
            WTP = 78, GTP = 78, MTR = 79,
            WFD = 80, GFD = 80,
            WFL = 81, GFL = 81,
            WDA = 82, GDA = 82,
            WSU = 83, GSU = 83,
            WER = 84, GER = 84,
            PC_GCD = 85,
            WDS = 86, GDS = 86,
            WDL = 87, GDL = 87,
            QnADATFILE = 88,
            QMnDATFILE = 89,
            GEN_BIN = 90,
            GPA_I = 91,
            GSU_F = 92,
            TMP_FILE = 93,
            ES_FILE = 94,
            ES_CNFDATA = 95,
            MSEQUENC = 96, SSEQUENC = 97, TSEQUENC = 98, USEQUENC = 99,
            MMICRO = 100, SMICRO = 101,
            MSTATEM = 102, SSTATEM = 103, TSTATEM = 104, USTATEM = 105,
            MNOTE = 106, SNOTE = 107, TNOTE = 108, UNOTE = 109,
            KANJICOM = 110,
            NEWCOM = 111, NEWCOM2 = 112, NEWCOM3 = 113, NEWCOM4 = 114,
            KANACOM = 115,
            SFC_STP_COM = 116,
            SFC_TRN_COM = 117,
            SFC_BLK_TTL = 118,
            GTL_RSLT = 119,
            WFI = 120,
            CAB = 121,
            WSQ = 122,
            WSF = 123, GSF = 123,
            PCHIS = 124,
            GENRUN = 125
        }
        #endregion

        // 汎用グループ指定(STGENPATH)
        #region 汎用のグループ指定のEnum
        private enum FilePcGroup
        {
            /// <summary>
            /// Aliases such as IC and IC_IMG_QnA are the same value, so a comparison against either
            /// name matches both.
            /// </summary>
            DB = 0,
            PC = 1,
            IC = 2, IC_IMG_QnA = 2,
            IC_IMG_Q = 3,
            IC_DRV_QnA = 4,
            IC_DRV_Q = 5,
            GPPA = 6, ROM = 6,
            GPPQ = 7,
            GPPFXW = 8,
            GPPFXD = 9,
            MEDOC = 10,
            GPPW = 11,
            UNIV = 12,
            CNV = 13,
            SHAREDB = 14,
            REGISTRY = 15
        }
        #endregion

        // SYSMON取得パラメータ
        #region SYSMONパラメータのEnum
        private enum SYSMON_DATA
        {
            /// <summary>
            /// Of these request kinds, CheckSysMonData passes only XY_INFO and UNIT_ONLYCODE, cast
            /// to int, to GetSystemMonitorDataRunForX.
            /// </summary>
            BASE_JISSO = 1,     // ベース実装数取得(0～1ベース)
            BASE_DOUSA = 2,     // ベース動作数取得(0～1ベース)
            UNIT_JISSO = 3,     // ユニット実装数取得(0～1ベース)
            UNIT_DOUSA = 4,     // ユニット動作数取得(0～1ベース)
            XY_INFO = 5,        // ユニット連続実装情報(配置情報：X,Y) 
            UNIT_DETAIL = 6,    // ユニット詳細情報（0～1ベース）
            BASE_MON = 7,       // ベース情報取得(0～1ベース)
            UNIT_ALLMON = 8,    // ユニット全監視情報取得（0～1ベース）
            DETAIL_MON1 = 9,    // 上位詳細情報監視１取得（0～1ベース）
            DETAIL_MON2 = 10,    // 上位詳細情報監視２取得（0～1ベース）
            UNIT_ONLYCODE = 11,   //ユニットコード取得（0～1,8ベース） 
            BASE_INFOALL = 12,   //全ベース情報一括取得（0～1,8ベース）
            SYSTEM_STATUS = 13,	//ユニット稼動状態確認
            MULTI_INFO = 14,       // 0.マルチCPUユニット接続台数 返却値
            SUPPORT_INF = 15,       // 0.サポートメニュー返却値
            ELECAP_INFO = 16,       // 0.電解コンデンサ運転時間情報 返却値
            STOPELE_CNT = 17,       // 0.停止時電解コンデンサ 通電時間 返却値
            UNIT_JISSO2 = 18    // ユニット実装数取得2(モデル名、SERIALの追加)
        }
        #endregion

        /// <summary>
        /// アサート
        /// </summary>
        /// <param name="p">判定値</param>
        public void ASSERT(bool p)
        {
        }

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public CGD2ConfigCabIf()
        {
            // Starting at 0 means no pending error, so ShowNaviErrorMessage shows nothing until
            // some call records one.
            m_dwLastCabErrorCode = 0;
        }

        /// <summary>
        /// NEOコマンド実行関数(エラー表示なし)
        /// </summary>
        public bool NeoWhoAreYouWithNoShowError()
        {
            uint dwErr = 0;
            uint dwRet = 0;

            // CAB I/Fクラスのインスタンス取得
            dwRet = GetCabClient();

            // CAB I/Fクラスのチェック
            if ( dwRet != 0 )
            {
                // 失敗したら終了
                return false;
            }

            // NeoWhoAreYou calls GetCabClient again, which returns at once because the controller
            // now exists.
            bool bRet = NeoWhoAreYou();
            if ( !bRet )
            {
                // エラー取得
                m_dzClient.GetLastError( ref dwErr );
                // Reads the controller's last error again and stores it, overwriting the value
                // NeoWhoAreYou already recorded.
                m_dwLastCabErrorCode = dwErr;
            }

            // No message box is shown here; a caller can call ShowNaviErrorMessage afterward to
            // display the recorded error.
            return bRet;
        }

        /// <summary>
        /// 書込み pc デバイスデータ
        /// </summary>
        /// <param name="lpszDeviceName">先頭デバイス</param>
        /// <param name="wAryData">書込みデータ</param>
        /// <returns>CAB I/F 戻り値</returns>
        public uint WritePcOneDeviceData(string lpszDeviceName, List<ushort> wAryData)
        {
            // Stays 0 unless the controller reports a failure, so 0 is the success result.
            uint dwRet = 0;
            int lErrorCode = 0;

            // CAB I/Fクラスのチェック
            if (null == m_dzClient)
            {
                // Unlike the other transfer methods, this one does not call GetCabClient, so it
                // needs a controller created earlier through Initialize or another call; otherwise
                // it returns FAIL without touching m_dwLastCabErrorCode.
                return FAIL;
            }

            List<ulong> lpdwValue = new List<ulong>();
            uint dwLength = 0;
            string name = "";

            // デバイス
            name.Format( "{0}", lpszDeviceName, ref name );
            // The number of words written comes from wAryData, and the ulong buffer below gets the
            // same length.
            dwLength = (uint)wAryData.GetSize();

            // 作成のバッファを削除
            lpdwValue.RemoveAll();
            // The empty list is dropped and replaced with one holding dwLength zeros, so every
            // index the loop writes already exists.
            lpdwValue = null;

            // バッファの確保
            lpdwValue = new List<ulong>( new ulong[dwLength] );

            //配列のコピー
            ushort wData = 0;
            // Copies word by word, widening each value; for example words 0x0001 and 0xFFFF become
            // ulong 1 and 65535.
            for ( int wCount = 0; wCount < wAryData.GetCount(); ++wCount )
            {
                wData = wAryData.GetAt( wCount );
                lpdwValue.SetAt(  wCount, wData );
            }

            // ulong[]のポインタ変換
            ulong[] entry = lpdwValue.GetData();

            // 書込みスレッドのオープン
            if ( m_dzClient.DeviceWriteOpen( ref lErrorCode ) == TRUE )
            {
                // デバイスの書込み
                if ( !DeviceWriteRun(name, ref entry, dwLength ) )
                {
                    // エラー取得
                    m_dzClient.GetLastError( ref dwRet );
                }

                // 書込みスレッドのクローズ
                m_dzClient.DeviceWriteClose( ref lErrorCode );
            }
            else
            {
                // エラー取得
                m_dzClient.GetLastError( ref dwRet );
            }

            // 後処理
            m_dwLastCabErrorCode = dwRet;

            // The write session is closed after the run attempt whatever its outcome, and the
            // close result is not checked. Returns 0 when open and write both succeed; otherwise
            // returns the controller's last error, which was also stored.
            return dwRet;
        }

        /// <summary>
        /// 読込み pc デバイスデータ
        /// </summary>
        /// <param name="lpszDeviceName">先頭デバイス</param>
        /// <param name="wAryData">読込みデータ</param>
        /// <returns>CAB I/F 戻り値</returns>
        public uint ReadPcOneDeviceData(string lpszDeviceName, ref List<ushort> wAryData)
        {
            uint dwRet = 0;
            int lErrorCode = 0;

            // Cab I/Fインスタンス作成
            GetCabClient();

            // CAB I/Fクラスのチェック
            if (null == m_dzClient)
            {
                // GetCabClient's result is ignored here, but a failed creation disposes and clears
                // m_dzClient, so this check catches it.
                return FAIL;
            }

            ulong[] lpdwValue;
            uint dwLength = 0;
            string name = "";

            // デバイス
            name.Format( "{0}", lpszDeviceName, ref name );
            // wAryData must already hold one element per word to read: its size sets how many
            // words are requested, and it receives the results in place.
            dwLength = (uint)wAryData.GetSize();

            // 配列の作成
            lpdwValue = new ulong[dwLength];

            // 導入ファイル数だけスレッドオープン
            bool bRet = TRUE;

            //ツールからアクセスしているため、WriteThreadではなくRead Threadにする
            bRet = m_dzClient.DeviceReadOpen( ref lErrorCode );
            // Uses the DeviceReadOpen and DeviceReadClose session pair, while ReadPcDeviceData
            // uses the DeviceAllRead calls instead.
            if ( bRet )
            {
                // デバイスのread
                bRet = DeviceReadRun( name, 1, ref lpdwValue, dwLength );
                if ( !bRet )
                {
                    // エラー取得
                    m_dzClient.GetLastError( ref dwRet );
                }

                // そのデバイス分スレッドクローズ
                m_dzClient.DeviceReadClose( ref lErrorCode );
            }
            else
            {
                // エラー取得
                m_dzClient.GetLastError( ref dwRet );
            }

            // On any failure wAryData is left as passed in; on success each result word replaces
            // the element at the same index.
            if (TRUE == bRet)
            {
                //配列のコピー
                uint dwData = 0;
                for ( int wCount = 0; wCount < wAryData.GetCount(); ++wCount )
                {
                    // Each value is narrowed through uint to ushort, keeping only its low 16 bits.
                    dwData = (uint)lpdwValue[wCount];
                    wAryData.SetAt( wCount, (ushort)dwData );
                }
            }

            // 後処理
            m_dwLastCabErrorCode = dwRet;

            // m_dwLastCabErrorCode is updated either way, so a success clears an earlier error.
            return dwRet;
        }

        /// <summary>
        /// 書込み バッファメモリデータ
        /// </summary>
        /// <param name="wIO">先頭I/O番号</param>
        /// <param name="dwBuffAdr">バッファメモリアドレス</param>
        /// <param name="wAryData">書込みデータ</param>
        /// <returns>CAB I/F 戻り値</returns>
        public uint WriteBufferMemoryData(ushort wIO, uint dwBuffAdr, List<ushort> wAryData)
        {
            string name = "";
            // Builds the device name from the start I/O number in hexadecimal and the buffer
            // address in decimal, joined by a single backslash; for example wIO 0x1A and dwBuffAdr
            // 200 give U1A\G200. The words are then written through the DeviceAllWrite path.
            name.Format( "U{0:X}\\G{1}", wIO, dwBuffAdr, ref name );
            return WritePcDeviceData( name, ref wAryData );
        }

        /// <summary>
        /// 読込み バッファメモリデータ
        /// </summary>
        /// <param name="wIO">先頭I/O番号</param>
        /// <param name="dwBuffAdr">バッファメモリアドレス</param>
        /// <param name="wAryData">読込みデータ</param>
        /// <returns>CAB I/F 戻り値</returns>
        public uint ReadBufferMemoryData(ushort wIO, uint dwBuffAdr, ref List<ushort> wAryData)
        {
            string name = "";
            // Uses the same name form as WriteBufferMemoryData, and the words are read into
            // wAryData in place through ReadPcDeviceData.
            name.Format( "U{0:X}\\G{1}", wIO, dwBuffAdr, ref name );
            return ReadPcDeviceData( name, ref wAryData );
        }

        /// <summary>
        /// 読込み pc デバイスデータ
        /// </summary>
        /// <param name="lpszDeviceName">先頭デバイス</param>
        /// <param name="wAryData">読込みデータ</param>
        /// <returns>CAB I/F 戻り値</returns>
        public uint ReadPcDeviceData(string lpszDeviceName, ref List<ushort> wAryData)
        {
            // dwRet starts at 0, which is both the success result and the early result for a null
            // wAryData. That early return happens before any controller call and leaves
            // m_dwLastCabErrorCode unchanged.
            uint dwRet = 0;

            // 配列がnullの場合(客先で使用する新しいバッファモニタ切り分け用)
            if (null == wAryData)
            {
                // 何もせず正常終了する
                return dwRet;
            }

            // Cab I/Fインスタンス作成
            GetCabClient();

            // CAB I/Fクラスのチェック
            if (null == m_dzClient)
            {
                // As in ReadPcOneDeviceData, a failed GetCabClient leaves m_dzClient null, and the
                // method ends here with FAIL.
                return FAIL;
            }

            ulong[] lpdwValue;
            uint dwLength = 0;
            string name = "";

            // デバイス
            name.Format( "{0}", lpszDeviceName, ref name );
            // Here the count comes from the list's Count, and the buffer receives one ulong per
            // requested word.
            dwLength = (uint)wAryData.Count;

            // 配列の作成
            lpdwValue = new ulong[dwLength];

            // 導入ファイル数だけスレッドオープン
            bool bRet = TRUE;
            int lErrorCode = 0;

            // Opens an all-device read session. The run call takes the word count first and the
            // device name second, and its error code output does not affect the result.
            bRet = m_dzClient.DeviceAllReadOpen( ref lErrorCode );
            if ( bRet )
            {
                // デバイスのread
                bRet = m_dzClient.DeviceAllReadRun( (ulong)dwLength, name, ref lpdwValue, ref lErrorCode );
                if ( !bRet )
                {
                    // エラー取得
                    m_dzClient.GetLastError( ref dwRet );
                }

                // そのデバイス分スレッドクローズ
                m_dzClient.DeviceAllReadClose( ref lErrorCode );
            }
            else
            {
                // エラー取得
                m_dzClient.GetLastError( ref dwRet );
            }

            // Copy-back happens only when both open and run succeeded. Each ulong is narrowed to
            // its low 16 bits; for example 0x12345 becomes 0x2345.
            if ( bRet )
            {
                // 配列のコピー
                uint dwData = 0;
                for ( int wCount = 0; wCount < wAryData.GetCount(); ++wCount )
                {
                    dwData = (uint)lpdwValue[wCount];
                    wAryData.SetAt( wCount, (ushort)dwData );
                }
            }

            // 後処理
            m_dwLastCabErrorCode = dwRet;

            return dwRet;
        }

        /// <summary>
        /// 書込み pc デバイスデータ
        /// </summary>
        /// <param name="lpszDeviceName">先頭デバイス</param>
        /// <param name="wAryData">書込みデータ</param>
        /// <returns>CAB I/F 戻り値</returns>
        public uint WritePcDeviceData(string lpszDeviceName, ref List<ushort> wAryData)
        {
            uint dwRet = 0;
            int lErrorCode = 0;

            // Cab I/Fの生成
            GetCabClient();

            // CAB I/Fクラスのチェック
            if (null == m_dzClient)
            {
                // Reached only if GetCabClient could not create and initialize the controller.
                return FAIL;
            }
            List<ulong> lpdwValue = new List<ulong>();
            ulong dwLength = 0;
            string name = "";

            // デバイス
            name.Format( "{0}", lpszDeviceName, ref name );
            // dwLength is a ulong here because DeviceAllWriteRun takes the count as ulong; the
            // buffer is still sized from the same value.
            dwLength = (uint)wAryData.GetSize();

            // 作成のバッファを削除
            lpdwValue.RemoveAll();
            lpdwValue = null;

            // バッファの確保
            lpdwValue = new List<ulong>( new ulong[dwLength] );

            //配列のコピー
            ushort wData = 0;
            // Widens each word into the ulong buffer at the same index, which the zero-filled list
            // already provides.
            for ( int wCount = 0; wCount < wAryData.GetCount(); ++wCount )
            {
                wData = wAryData.GetAt( wCount );
                lpdwValue.SetAt( wCount, wData );
            }

            // 書込みスレッドのオープン
            if ( TRUE == m_dzClient.DeviceAllWriteOpen( ref lErrorCode ) )
            {
                // ulong[]のポインタ変換
                ulong[] entry = lpdwValue.GetData();

                // デバイスの書込み
                if ( !m_dzClient.DeviceAllWriteRun( dwLength, name, ref entry, ref lErrorCode ) )
                {
                    // エラー取得
                    m_dzClient.GetLastError( ref dwRet );
                }

                // 書込みスレッドのクローズ
                m_dzClient.DeviceAllWriteClose( ref lErrorCode );
            }
            else
            {
                // エラー取得
                m_dzClient.GetLastError( ref dwRet );
            }

            // 後処理
            m_dwLastCabErrorCode = dwRet;

            // Like WritePcOneDeviceData, this returns 0 on success or the controller's last error,
            // and stores that value. The session is closed after a run attempt whatever its
            // outcome.
            return dwRet;
        }

        /// <summary>
        /// NEOコマンド実行関数
        /// </summary>
        public bool NeoWhoAreYou()
        {
            uint dwRet = 0;

            // CAB I/Fクラスのインスタンス取得
            dwRet = GetCabClient();

            // CAB I/Fクラスのチェック
            if ( dwRet != 0 )
            {
                // 失敗したら終了
                return false;
            }

            // The ref values receive the board's code, firmware and function versions and serial
            // details, but this method uses only whether the call succeeded and discards them.
            int nOrgCode = 0;
            // Fixed inputs: the board series check, error message hiding and alternate serial
            // flags are all passed as 1, with no board name given.
            const int nBoardSeriesCheck = 1;
            string pszBoardNameCheck = null;
            const int nBoardSeriesErrorMessageHide = 1;
            int nFirmVer = 0;
            int nFuncVer = 0;
            uint dwSerialEffectiveness = 0;
            const int nAlternateSerialEffectiveness = 1;
            uint dwAlternateSerial = 0;
            int nAlternateDeviceType = 0;

            if ( !m_dzClient.NeoWhoAreYou( ref nOrgCode, nBoardSeriesCheck, pszBoardNameCheck, nBoardSeriesErrorMessageHide, ref nFirmVer, ref nFuncVer, ref dwSerialEffectiveness, nAlternateSerialEffectiveness, ref dwAlternateSerial, ref nAlternateDeviceType ) )
            {
                // エラー取得
                m_dzClient.GetLastError( ref dwRet );
                // Stores the failure code so ShowNaviErrorMessage can display it; no message is
                // shown here.
                m_dwLastCabErrorCode = dwRet;

                // 処理失敗
                return false;
            }

            // 処理成功
            return TRUE;
        }

        /// <summary>
        /// CABエラー取得関数
        /// </summary>
        /// <param name="dwRet">エラー保存先</param>
        public void GetLastError(ref uint dwRet)
        {
            // エラー取得
            m_dzClient.GetLastError( ref dwRet );

            return;
        }

        /// <summary>
        /// CABエラー文字列取得関数
        /// </summary>
        /// <param name="dwRet">エラー</param>
        /// <param name="szErrorMessage">エラー文字列保存先</param>
        public void GetErrorMessage(	uint dwRet, ref string szErrorMessage)
        {
            // エラー文字列取得
            m_dzClient.GetErrorMessage( dwRet, ref szErrorMessage );

            // Both this method and GetLastError forward to the controller without calling
            // GetCabClient, so the controller must already exist.
            return;
        }

        /// <summary>
        /// アラーム情報ダイアログ表示関数
        /// </summary>
        public bool ShowNaviErrorMessage()
        {
            string szErrorMessage = "";
            bool bRet = FALSE;

            // Set to null so the check afterward shows whether the controller supplied a message.
            szErrorMessage = null;

            // インスタンスが生成されているかつエラーありの場合
            if ( null != m_dzClient && 0 != m_dwLastCabErrorCode )
            {
                // エラーメッセージ取得
                bRet = m_dzClient.GetErrorMessage( m_dwLastCabErrorCode, ref szErrorMessage );

                // メッセージボックス表示
                if ( null != szErrorMessage )
                {
                    // 文字列テーブルをアタッチし、ダイアログを表示する
                    using ( Mileria.GXW3.Resource.StringTable.Managed.StringTable stringTable = Mileria.GXW3.Resource.StringTable.Managed.StringTable.CreateStringTable(this) ) {
                        // Shows the message with the application name from the string table as
                        // caption, an OK button and an information icon; the using block disposes
                        // the table after the box closes.
                        System.Windows.Forms.MessageBox.Show(szErrorMessage, stringTable.GetString ( (Mileria.GXW3.Resource.StringTable.Managed.GXW3StringID)Mileria.GXW3.Resource.Common.StringID.IDS_COMMON_APPNAME ), System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Information);
                    }
                }

                // エラー初期化
                m_dwLastCabErrorCode = 0;
            }

            // Returns the result of GetErrorMessage, or false when there is no controller or no
            // pending error. The code is cleared after any attempt, so a recorded error is not
            // shown twice.
            return bRet;
        }


        /// <summary>
        /// デバイス書込み実行
        /// </summary>
        /// <param name="lpszDevice">先頭デバイス</param>
        /// <param name="lpdwValue">書込みデータ</param>
        /// <param name="dwLength">長さ</param>
        /// <returns>戻り値</returns>
        public bool DeviceWriteRun(string lpszDevice, ref ulong[] lpdwValue, uint dwLength)
        {
            // Narrows each ulong to its low 16 bits for the word array; lpdwValue must hold at
            // least dwLength elements.
            ushort[] wValue = new ushort[dwLength];
            for ( uint dwCnt = 0; dwCnt < dwLength; dwCnt++ )
            {
                // コピー
                wValue[dwCnt] = (ushort)lpdwValue[dwCnt];
            }

            // The bit, extended and double-extended counts are passed as 0 with empty device
            // names, so these one-element arrays only fill required parameters.
            ushort[] bitValue = new ushort[1];
            ulong[] extValue = new ulong[1];
            ulong[] dblExtValue = new ulong[1];
            int errorCode = 0;

            // The controller's error code output is discarded, so callers obtain failures through
            // GetLastError.
            return m_dzClient.DeviceWriteRun( dwLength, 0, 0, 0, lpszDevice, "", "", "", wValue, bitValue, extValue, dblExtValue, ref errorCode );
        }

        /// <summary>
        /// デバイス読込み実行
        /// </summary>
        /// <param name="lpszDevice">先頭デバイス</param>
        /// <param name="lErrorCheck">エラーチェックの有無</param>
        /// <param name="dwValue">読込みデータ</param>
        /// <param name="dwLength">長さ</param>
        /// <returns>戻り値</returns>
        public bool DeviceReadRun(string lpszDevice, int lErrorCheck, ref ulong[] dwValue, uint dwLength)
        {
            // Only words are requested: the bit count and both extended counts are 0, so their
            // arrays are empty and their device names blank.
            ulong dwWordNums = dwLength;
            ulong dwBitNums = (ulong)0;
            ulong dwExtNums = (ulong)0;
            ulong dblExtNums = (ulong)0;

            string lpszWord = lpszDevice;
            string lpszBit = "";
            string lpszExtWord = "";
            string lpszDblExtWord = "";

            ushort[] lpwWordValue = new ushort[dwWordNums];
            ushort[] lpwBitValue = new ushort[dwBitNums];
            ulong[] lpdwExtValue = new ulong[dwExtNums];
            ulong[] lpdwDblExtValue = new ulong[dblExtNums];

            int errorCode = 0;

            bool bRet = m_dzClient.DeviceReadRun( dwWordNums, dwBitNums, dwExtNums, dblExtNums, lpszWord, lpszBit, lpszExtWord, lpszDblExtWord, ref lpwWordValue, ref lpwBitValue, ref lpdwExtValue, ref lpdwDblExtValue, lErrorCheck, ref errorCode );

            // 受領データのワード分処理
            for ( uint dwCount = 0; dwCount < dwLength; ++dwCount )
            {
                // The received words are copied into dwValue even when the call reports failure,
                // so dwValue must hold at least dwLength elements. The callers in this class copy
                // the data onward only when bRet is true.
                dwValue[dwCount] = lpwWordValue[dwCount];
            }

            // 戻り値返却
            return bRet;
        }

        /// <summary>
        /// ユニット選択ダイアログ表示
        /// </summary>
        /// <param name="title">ユニット選択ダイアログのタイトル</param>
        /// <param name="filterAry">表示対象とするユニットのユニットコード配列</param>
        /// <returns>戻り値</returns>
        public bool ShowUnitSelectDlg(string title, UnitToolCommonOperationController.ST_GD2COMUIINTELLITOOL_UNITCODETYPE[] filterAry)
        {

            // Creates the controller if needed. If that fails, m_dzClient stays null and the
            // method returns false, the same result as a cancelled dialog.
            GetCabClient();

            // CAB I/Fクラスのチェック
            if ( null == m_dzClient )
            {
                return FALSE;
            }

            // ユニット選択ダイアログのタイトルを設定
            m_dzClient.SetTitle( title );

            // ユニット選択ダイアログでの絞込み

            m_dzClient.SetCodeFilterAry( filterAry, true);

            // ユニット選択ダイアログを表示
            if( DLG_OK != m_dzClient.DoModal() )
            {
                 //キャンセルボタンが押された
                 return FALSE;
            }

            return TRUE;

        }

        /// <summary>
        /// ユニット名取得
        /// </summary>
        /// <returns></returns>
        public string GetUnitName()
        {
            // This accessor and the three below call the controller directly without GetCabClient,
            // so they need a controller created by an earlier call such as Initialize or
            // ShowUnitSelectDlg.
            return m_dzClient.GetUnitName();
        }

        /// <summary>
        /// ユニット先頭入出力番号取得
        /// </summary>
        /// <returns></returns>
        public ushort GetStartIO()
        {
            return m_dzClient.GetStartIO();
        }

        /// <summary>
        /// ユニット形名取得
        /// </summary>
        /// <returns></returns>
        public UInt32 GetProperCode()
        {
            return m_dzClient.GetProperCode();
        }

        /// <summary>
        /// ユニット形名取得
        /// </summary>
        /// <returns></returns>
        public UInt32 GetCorrProperCode()
        {
            return m_dzClient.GetCorrProperCode();
        }
        /// <summary>
        /// 初期化
        /// </summary>
        public void Initialize()
        {
            // Creates and initializes the controller but does not return the result; later calls
            // reveal a failure by returning FAIL or false while m_dzClient is null.
            GetCabClient();
            return;
        }

        #region Cabの警井
	    /// <summary>
	    /// Cab I/Fクラスのインスタンス生成を行う
	    /// </summary>
	    /// <returns>処理の成否を返す(0：成功、その他：失敗)</returns>
        private uint GetCabClient()
        {
            // インスタンス生成済みでなかった場合
            if (null == m_dzClient)
            {
                // Runs only on first use or after DeleteCabClient; once m_dzClient exists, later
                // calls go straight to SUCCESS without initializing again.
                m_dzClient = new Managed.UnitToolGroup.UnitToolCommonOperationController.UnitToolCommonOperationControllerProxy();
                // インスタンス生成に失敗した場合
                if (null == m_dzClient)
                {
                    return FAIL;
                }

                // 共通部分に初期化を依頼する。
                if( TRUE != m_dzClient.Initialize() )
                {
                    // 初期化に失敗した場合は、処理を中止する
                    DeleteCabClient();
                    // Each failure path disposes and clears the instance, so m_dzClient is never
                    // left half-initialized and the next call starts creation again from scratch.
                    return FAIL;
                }

                // CABにパラメータを渡して初期化させる
                int lCabErrCode = 0;
                // This step counts as success only when the call returns true and also reports a
                // CAB error code of 0.
                if (TRUE == m_dzClient.SetInitialParameter(ref lCabErrCode))
                {
                    // 初期化失敗した場合は処理を中止する
                    if (0 != lCabErrCode)
                    {
                        DeleteCabClient();
                        return FAIL;
                    }
                }
                else
                {
                    // 初期化失敗した場合も処理を中止する
                    DeleteCabClient();
                    return FAIL;
                }
            }

            return SUCCESS;
        }
        /// <summary>
        /// Cab I/Fクラスのインスタンスを削除する
        /// </summary>
        private void DeleteCabClient()
        {
            // インスタンスが生成済みの場合
            if (null != m_dzClient)
            {
                // インスタンスを破棄する
                ((Managed.UnitToolGroup.UnitToolCommonOperationController.UnitToolCommonOperationControllerProxy)m_dzClient).Dispose();
                // The cast relies on m_dzClient being the proxy type GetCabClient creates. Setting
                // it to null afterward makes repeated deletes harmless.
                m_dzClient = null;
            }
        }

        /// <summary>
        /// 終了処理
        /// </summary>
        public void Tarminat()
        {
            // Same effect as Dispose, and either can be called more than once.
            DeleteCabClient();
        }
        #endregion

        /// <summary>
        /// 終了処理
        /// </summary>
        /// 
        public void Dispose()
        {
            Dispose(true);
            System.GC.SuppressFinalize(this);
        }

        /// <summary>
        /// disposing is not checked, so the controller is released the same way on every call.
        /// </summary>
        protected virtual void Dispose(bool disposing)
        {
            // C#のオブジェクトを明示的に解放する場合に使用
            DeleteCabClient();
        }


	    #region SYSMON関連の警井
	    /// <summary>
	    /// システムモニタのデータの取得
	    /// </summary>
        /// <param name="ioAddress">変更ユニットの先頭I/O番号</param>
        /// <param name="unitCode">新規入替ユニットのユニットコード</param>
        /// <param name="bUnitMatch">アサインされたユニットのユニットコードが一致したかどうか</param>
        /// <returns>処理結果(0:成功、１以上：失敗)</returns>
        public uint CheckSysMonData(int ioAddress, ushort unitCode, ref bool bUnitMatch)
	    {
            // Byte buffers for the two system monitor results. Each entry takes two bytes, low
            // byte first, and at most 84 bytes are examined: 42 entries, matching SYSMON_MAXSLOT.
            byte[] ioAssignInfoAry = new byte[500];
            byte[] unitCodeAry     = new byte[500];
            byte[] baseSlotAry     = new byte[SYSMON_MAXSLOT];
            // Each run call fills dataSize, so the loop bound uses the value left by the later
            // UNIT_ONLYCODE call.
            int dataSize           = -1;
            // The close call also writes this variable, so the returned code is whatever the
            // controller left in it after closing.
            int cabErrorCode       = 0;

    	    // CAB-IF生成
    	    GetCabClient();
    	
            // If the controller cannot be created, nothing is read, 0 is returned and bUnitMatch
            // keeps the value passed in.
            if (null != m_dzClient)
            {
                // システムモニタのオープン
                if (!m_dzClient.GetSystemMonitorDataOpenForX(ref cabErrorCode))
                {
                    // エラー取得
                    m_dwLastCabErrorCode = (uint)cabErrorCode;

                    // エラーメッセージ表示
                    ShowNaviErrorMessage();
                    // The open failure is shown at once, and ShowNaviErrorMessage then clears
                    // m_dwLastCabErrorCode, so callers see this failure only through the return
                    // value.
                    return (uint)cabErrorCode;
                }

                // ユニット配置情報とユニットコードを取得する
                if (!m_dzClient.GetSystemMonitorDataRunForX((int)SYSMON_DATA.XY_INFO, (int)m_dzClient.GetSlotNoIO(), 1, ref dataSize, ref ioAssignInfoAry, ref baseSlotAry, ref cabErrorCode))
                {
                    // エラー取得
                    m_dwLastCabErrorCode = (uint)cabErrorCode;
                    // A failed run is shown and cleared, then control still falls through to the
                    // close call below.
                    ShowNaviErrorMessage();
                }
                else if (!m_dzClient.GetSystemMonitorDataRunForX((int)SYSMON_DATA.UNIT_ONLYCODE, (int)m_dzClient.GetSlotNoIO(), 1, ref dataSize, ref unitCodeAry, ref baseSlotAry, ref cabErrorCode))
                {
                    // エラー取得
                    m_dwLastCabErrorCode = (uint)cabErrorCode;
                    ShowNaviErrorMessage();
                }
                else
                {
                    // ここに来たら正常な取得が行われた
        	    	// アサインされているI/O番号とユニットコード(デバイスコード)を見て、操作対象ユニットと一致するのがあるかチェック

                    for (int  offsetWord = 0; (offsetWord < dataSize && (offsetWord) < 84); offsetWord = offsetWord + 2)
                    {
                        // Rebuilds the assigned I/O number from the entry's two bytes, truncated
                        // to 16 bits. For example, bytes 0x23 then 0x01 give (0x01<<12)+(0x23<<4)
                        // = 0x1000+0x230 = 0x1230, which is compared with ioAddress.
                        if ((UInt16)((ioAssignInfoAry[offsetWord+1] << 12) + (ioAssignInfoAry[offsetWord] << 4)) == ioAddress)
                        {
                            // アサインされているI/O番号が変更対象I/O番号と同じ場合
                            // ユニットコードが一致したか確認する

                            // ユニットコードが一致しなかったら終了
                            if ((UInt16)((unitCodeAry[offsetWord + 1] << 8) + unitCodeAry[offsetWord]) != unitCode)
                            {
                                // The unit code is read low byte first; for example bytes 0x34 and
                                // 0x12 give 0x1234. The first entry whose I/O number matches ends
                                // the search, whether or not its code matches.
                                break;
                            }

                            // 一致したかどうかを保存する
                            bUnitMatch = TRUE;
                            
                            // アサイン情報判定完了したので抜ける
                            break;
                        }
                    }
                }

                // システムモニタのクローズ
                m_dzClient.GetSystemMonitorDataCloseForX(ref cabErrorCode);
            }

            // bUnitMatch is only ever set to true, so a caller must pass it in as false to detect
            // a miss.
            return (uint)cabErrorCode;
	    }
        #endregion

    }
}
