/*
 * Reads diagnostic data from a connected controller through remote proxy objects and turns it into
 * display state held in the model's fields. Each fetch method gets a proxy from
 * GetUnitDiagnosticsDNavi, asks the proxy once with a null buffer for the size of a
 * system-information block, allocates half that many ushort words and asks again, then passes the
 * buffer to an Analysis method and releases the proxy. The Analysis methods walk per-slot records
 * whose first word gives the count of words that follow, and fill version strings, the error
 * history list, the CPU slot and number, and the unit information list. AnalysisLED then joins
 * profile entries with device values from GetDeviceData through AnalysisDeviceData, whose shared
 * per-type counters make each profile entry take the next value of its type. Failed reads show a
 * navigator error message on the main thread and return false.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using Mileria.GXW3.Platform.Managed;
using System.Windows.Forms;
using System.Threading;
using Mileria.GXW3.Standard.Managed.Globalization;
using Mileria.GXW3.Resource.StringTable.Managed;
using Mileria.GXW3.HardwareInfo.Managed;
using Mileria.GXW3.ServiceBus.Managed;
using Mileria.GXW3.Exception.Managed;

namespace Mileria.GXW3.Dialog.Online.OnlineOperation.Unitdiagnostics.Managed
{
	/// <summary>
	/// ユニット診断
	/// </summary>
	/// <remarks>
	/// 名前空間：Mileria.GXW3.Dialog.Online.OnlineOperation.Unitdiagnostics<br />
	/// </remarks>
	public partial class UnitdiagnosticsModel
    {
        #region//メンバ関数定義(ポーリングタイマー内で使用する関数)

        /// <summary>
        /// デバイス読み込み値を取得するメソッド
        /// </summary>
        /// <param name="uiBitLength">ビットデバイスサイズ</param>
        /// <param name="uiWordLength">ワードデバイスサイズ</param>
        /// <param name="uiDWordLength">ダブルワードデバイスサイズ</param>
        /// <param name="uiQWordLength">クワッドワードデバイスサイズ</param>
        /// <param name="usBitDevice">ビットデバイスデータ</param>
        /// <param name="usWordDevice">ワードデバイスデータ</param>
        /// <param name="uiDWordDevice">ダブルワードデバイスデータ</param>
        /// <param name="ulQWordDeivce">クワッドワードデバイスデータ</param>
        /// <param name="bDispErrorMessage">エラーメッセージを表示するか否か</param>
        /// <returns>処理結果</returns>
        /// <remarks>
        /// モジュール名：MonitorGetValue<br />
        /// </remarks>
        public bool MonitorGetValue(ref uint uiBitLength, ref uint uiWordLength, ref uint uiDWordLength, ref uint uiQWordLength,
            ref ushort[] usBitDevice, ref ushort[] usWordDevice, ref uint[] uiDWordDevice, ref ulong[] ulQWordDeivce, bool bDispErrorMessage)
        {
            // 結果
            bool bResult = true;
            // Holds the last proxy return code; zero means success here and in every method below.
            int iResult = 0;
            // Filled by GetCorrESError after a failed read; it is compared only against the
            // monitor-busy code.
            uint dwNaviStatus = 0;

            // The proxy is obtained at the start of each call and released by ReleaseMonOperation
            // just before returning.
            IDNavi_PcMonOperationLiteProxy ILocalDNavi = null;

            // リモートオブジェクトの取得
            ILocalDNavi = GetUnitDiagnosticsDNavi().GetDNavi_PcMonOperationProxy();

            // Retries the bulk read for as long as the monitor reports busy. The loop ends on
            // success, or on any other error after bResult is set to false; the loop itself has no
            // retry count.
            while (true)
            {
                // ランダムデバイス値一括取得
                iResult = ILocalDNavi.MMRandomDeviceGetValue(ref uiBitLength, ref uiWordLength, ref uiDWordLength,
                    ref uiQWordLength, ref usBitDevice, ref usWordDevice, ref uiDWordDevice, ref ulQWordDeivce);

                // On zero the ref lengths and arrays now hold the values just read, and they go
                // back to the caller unchanged.
                if (iResult == 0)
                {
                    // Leaves the loop with bResult still true and iResult zero, so the check after
                    // the loop does nothing.
                    break;
                }

                // エラー情報を取得
                GetUnitDiagnosticsDNavi().GetCorrESError(ref dwNaviStatus);

                // Busy is the one error that is not reported: the thread yields and the read is
                // issued again.
                if (dwNaviStatus == (uint)ERROR_CODE_ESOperationLite.DNAVIP_E_PCMONITOR_BUSY)
                {
                    // Sleep(0) gives up the rest of the time slice to other ready threads without
                    // a fixed delay before the retry.
                    Thread.Sleep(0);
                    // The next read overwrites this value, so the retry starts from the read's own
                    // result.
                    iResult = 0;
                    continue;
                }

                // The message is shown only when the caller asks for it; a silent caller still
                // gets false back.
                if (bDispErrorMessage)
                {
                    // エラーメッセージを表示
                    iResult = ShowNaviErrorMessageMainthread();
                }
                // Any error other than busy ends the loop with a false result.
                bResult = false;
                break;
            }

            // Reached with a nonzero code when the loop ended on an error and either no message
            // was shown, or the message call itself returned nonzero; without bDispErrorMessage
            // this block stays silent.
            if (iResult != 0)
            {
                // エラーメッセージを表示
                if (bDispErrorMessage)
                {
                    iResult = ShowNaviErrorMessageMainthread();
                    bResult = false;
                }
            }

            // リモートオブジェクトの解放
            ILocalDNavi.ReleaseMonOperation();

            // True only when a read finished with a zero code.
            return bResult;
        }

        /// <summary>
        /// ランダムデバイス削除要求を発行するメソッド
        /// </summary>
        /// <returns>処理結果</returns>
        /// <remarks>
        /// モジュール名：MonitorClose<br />
        /// </remarks>
        public bool MonitorClose()
        {
            // 結果
            bool bResult = true;
            // Carries the return code through the three teardown calls; each step runs only after
            // the previous one returned zero.
            int iResult = 0;

            // Obtained here and released at the end whatever the outcome.
            IDNavi_PcMonOperationLiteProxy ILocalDNavi = null;

            // リモートオブジェクトの取得
            ILocalDNavi = GetUnitDiagnosticsDNavi().GetDNavi_PcMonOperationProxy();

            // ランダムデバイスの情報全削除
            iResult = ILocalDNavi.MMRandomDeviceDeleteAll();

            // 回線OPEN/CLOSE要求
            if (iResult == 0)
            {
                // Runs only after every registered random device was deleted; the first nonzero
                // code skips the remaining steps.
                iResult = ILocalDNavi.MMRandomDeviceCrtOpenClose();

                // 一般PLC端末用オブジェクト作成終了要求
                if (iResult == 0)
                {
                    // Last step of the teardown, reached only when both earlier calls returned
                    // zero.
                    iResult = ILocalDNavi.MMRandomDeviceCreateClose();
                }
            }

            // Unlike MonitorGetValue there is no flag here: any failed step always shows the error
            // message.
            if (iResult != 0)
            {
                // エラーメッセージを表示
                iResult = ShowNaviErrorMessageMainthread();
                // The error code of the failed step is not returned, only false.
                bResult = false;
            }
 
            // リモートオブジェクトの解放
            ILocalDNavi.ReleaseMonOperation();

            // True only when all three teardown calls returned zero.
            return bResult;
        }

        /// <summary>
        /// シーケンサバージョン情報を取得するメソッド
        /// </summary>
        /// <param name="uiSlotNo">取得したいスロットNo</param>
        /// <returns>処理結果</returns>
        /// <remarks>
        /// モジュール名：GetSystemDataArea<br />
        /// </remarks>
        public bool GetSystemDataArea(uint uiSlotNo)
        {
            // 結果
            bool bResult = true;
            // Return code of the two system-information calls; -1 is used for an empty size reply.
            int iResult = 0;

            // High-speed operation proxy; released through ReleasePCHighSpeedOperation at the end.
            IDNavi_PcHighSpeedOperationLiteProxy ILocalDNavi = null;

            // リモートオブジェクトの取得
            ILocalDNavi = GetUnitDiagnosticsDNavi().GetDNavi_PcHighSpeedOperationProxy();

            // シーケンサー装置情報を取得
            int iArraySize = 0;
            // Null on the first call, which only fills iArraySize; the buffer is allocated from
            // that size before the second call.
            ushort[] usDataArea = null;
            // First call with a null buffer: a size query for the device-information block.
            iResult = ILocalDNavi.GetSystemInformationData((uint)ESysInfDataID.MELSEC_Q_MELVIRIX_DEVICE_INFORMATION, ref iArraySize, ref usDataArea);

            // Only a successful size query goes on to the allocation and the second read.
            if (iResult == 0)
            {
                // A size of zero or less is turned into -1 so that the error message path runs as
                // for a failed call.
                if (iArraySize <= 0)
                {
                    // No proxy error is pending here, so the message shown comes from whatever
                    // error state the navigator holds.
                    iResult = -1;
                }
                else
                {
                    // iArraySize is used as a byte count: 40 gives 20 words; an odd size such as
                    // 41 also gives 20, because of integer division.
                    usDataArea = new ushort[iArraySize / 2];
                    // Second call fills the sized buffer with the same data ID.
                    iResult = ILocalDNavi.GetSystemInformationData((uint)ESysInfDataID.MELSEC_Q_MELVIRIX_DEVICE_INFORMATION, ref iArraySize, ref usDataArea);
                }
            }

            // On failure the message is shown and AnalysisFWVersion is skipped, so the model's
            // version fields keep their previous values.
            if (iResult != 0)
            {
                // エラーメッセージを表示
                iResult = ShowNaviErrorMessageMainthread();
                // The only path that makes this method return false.
                bResult = false;
            }
            else
            {
                // データを分析
                AnalysisFWVersion(uiSlotNo, usDataArea);
            }

            // リソース解放
            ILocalDNavi.ReleasePCHighSpeedOperation();

            // The return value of AnalysisFWVersion is not used; success here means the data was
            // read.
            return bResult;
        }

        /// <summary>
        /// ユニット診断のLED、スイッチ情報を取得するメソッド
        /// </summary>
        /// <param name="iSlotNo">取得したいスロットNo</param>
        /// <param name="stUnitInfoList">スロットに対する表示内容のリスト</param>
        /// <returns>処理結果</returns>
        /// <remarks>
        /// モジュール名：GetSystemDataAreaLEDInf<br />
        /// </remarks>
        public bool GetSystemDataAreaLEDInf(int iSlotNo, ref List<UnitdiagnosticsProfileDataAnalysis.ST_UNITINFO> stUnitInfoList)
        {
            // 結果
            bool bResult = true;
            // Return code of the LED/switch information calls.
            int iResult = 0;

            // Proxy released after the analysis, so it stays held while AnalysisLED runs.
            IDNavi_PcHighSpeedOperationLiteProxy ILocalDNavi = null;

            // リモートオブジェクトの取得
            ILocalDNavi = GetUnitDiagnosticsDNavi().GetDNavi_PcHighSpeedOperationProxy();

            // シーケンサー装置情報を取得
            int iArraySize = 0;
            // Null for the size query, then replaced by a buffer of iArraySize / 2 words.
            ushort[] usDataArea = null;
            // Size query for the LED and switch information block.
            iResult = ILocalDNavi.GetSystemInformationData((uint)ESysInfDataID.MELSEC_Q_MELVIRIX_LEDANDSWITCH_INFORMATION, ref iArraySize, ref usDataArea);

            // Continue only when the size query succeeded.
            if (iResult == 0)
            {
                // An empty or negative size counts as a failure.
                if (iArraySize <= 0)
                {
                    // Forces the error path below.
                    iResult = -1;
                }
                else
                {
                    // Byte count halved into words, for example 64 bytes to 32 words.
                    usDataArea = new ushort[iArraySize / 2];
                    // Reads the LED/switch block into the buffer.
                    iResult = ILocalDNavi.GetSystemInformationData((uint)ESysInfDataID.MELSEC_Q_MELVIRIX_LEDANDSWITCH_INFORMATION, ref iArraySize, ref usDataArea);
                }
            }

            // A failed read shows the message and leaves stUnitInfoList as the caller passed it.
            if (iResult != 0)
            {
                // エラーメッセージを表示
                iResult = ShowNaviErrorMessageMainthread();
                // False here without analysis.
                bResult = false;
            }
            else
            {
                // データを分析
                bResult = AnalysisLED(iSlotNo, usDataArea, ref stUnitInfoList);
            }

            // リソース解放
            ILocalDNavi.ReleasePCHighSpeedOperation();

            // On success this is the result of AnalysisLED, which returns true in the code shown.
            return bResult;
        }

        /// <summary>
        /// プログラムファイル名称最大文字数判定
        /// </summary>
        /// <remarks>
        /// モジュール名：GetSystemDataAreaFileNameMax<br />
        /// </remarks>
        public void GetSystemDataAreaFileNameMax()
        {
            // Return code of the file management information calls.
            int iResult = 0;

            // Declared early because the method can return before any proxy is obtained.
            IDNavi_PcHighSpeedOperationLiteProxy ILocalDNavi = null;
            // Size in bytes from the first call.
            int iArraySize = 0;
            // Null for the size query, then a buffer of half the byte size.
            ushort[] usDataArea = null;

            // 対応情報判定実施
            IHWInfoProvider ihWInfoProvider;
            // A new ServiceProvider is created on each call to look up the hardware information
            // provider.
            ServiceProvider service = new ServiceProvider();
            // The provider comes back through the out parameter and is used right away.
            service.ProvideService<IHWInfoProvider>(out ihWInfoProvider);
            // Asks whether the base CPU hardware supports the firmware version information item;
            // the answer decides whether the file information read happens at all.
            int iGetSupportInfo = ihWInfoProvider.GetSupportInfo((int)UNIT_SUPPORT_INFO.UNIT_SUPPORT_IF_FW_VER_INFO, (long)HARDWARE_ID.HARDWARE_ID_QCPU_BASE);

            // When support is disabled, the method returns before getting a proxy, so
            // m_iProgramFileNameMax keeps whatever value it already had.
            if (iGetSupportInfo == (int)RETURN_VALUE.DISABLED)
            {
                // No proxy was obtained, so nothing needs releasing on this path.
                return;
            }

            // リモートオブジェクトの取得
            ILocalDNavi = GetUnitDiagnosticsDNavi().GetDNavi_PcHighSpeedOperationProxy();

            // ファイル管理情報にて、要求しているCPUの機能情報を取得
            iResult = ILocalDNavi.GetSystemInformationData((uint)ESysInfDataID.MELSEC_Q_MELVIRIX_FILE_MANAGE_INFORMATION, ref iArraySize, ref usDataArea);

            // Same two-step size query then read as the other fetch methods.
            if (iResult == 0)
            {
                // An empty size reply is treated as a failure.
                if (iArraySize <= 0)
                {
                    // Sends the flow to the message path below.
                    iResult = -1;
                }
                else
                {
                    // Allocates iArraySize / 2 words.
                    usDataArea = new ushort[iArraySize / 2];
                    // Reads the file management information into the buffer.
                    iResult = ILocalDNavi.GetSystemInformationData((uint)ESysInfDataID.MELSEC_Q_MELVIRIX_FILE_MANAGE_INFORMATION, ref iArraySize, ref usDataArea);
                }
            }

            // The limit becomes 32 only when the read succeeded and UNIT_SUPPORT_INF_BIT14 is set
            // in the first word; a failed read shows a message and falls back to 8, the same as
            // when the bit is clear.
            if (iResult != 0)
            {
                // エラーメッセージを表示
                iResult = ShowNaviErrorMessageMainthread();
                //32文字まで対応しているか判定フラグを折っておく(他の機種が通らないようにするため)
                m_iProgramFileNameMax = 8;
            }
            else if ((usDataArea[0] & UNIT_SUPPORT_INF_BIT14) == 0)
            {
                //8文字
                m_iProgramFileNameMax = 8;
            }
            else
            {
                //32文字
                m_iProgramFileNameMax = 32;
            }

            // リソース解放
            ILocalDNavi.ReleasePCHighSpeedOperation();
        }
        

        #endregion


        #region//メンバ関数定義(上記以外のメンバ関数)
        /// <summary>
        /// ユニット実装数取得
        /// </summary>
        /// <param name="iSlotNo">[OUT]CPUユニット実装スロット</param>
        /// <param name="uiCPUNo">[OUT]CPUユニット実装ユニットNo</param>
        /// <param name="ILocalDNavi">[IN]リモートオブジェクト</param>
        /// <returns>処理結果</returns>
        /// <remarks>
        /// 名前空間：Mileria.GXW3.Dialog.Online.OnlineOperation.Unitdiagnostics.Managed<br />
        /// クラス名：UnitdiagnosticsModel<br />
        /// モジュール名：GetConnectCPU<br />
        /// </remarks>
        public bool GetConnectCPU(ref int iSlotNo, ref uint uiCPUNo, IDNaviLiteProxy ILocalDNavi = null)
        {
            // 結果
            bool bResult = true;
            // Return code of the unit mounting information calls.
            int iResult = 0;
            // Filled only in hidden mode, to record the error code without a message.
            uint dwNaviStatus = 0; 

            // High-speed proxy taken either from the model's own navigator or from the caller's
            // proxy.
            IDNavi_PcHighSpeedOperationLiteProxy ILocalPCHighSpeed = null;

            // ユニット情報情報取得のためのリモートオブジェクトを取得
            if (ILocalDNavi == null)
            {
                // No proxy passed in: use the model's own navigator, and later its main-thread
                // error message.
                ILocalPCHighSpeed = GetUnitDiagnosticsDNavi().GetDNavi_PcHighSpeedOperationProxy();
            }
            else
            {
                // The caller's proxy is used both for the read and, on failure, for reporting the
                // error.
                ILocalPCHighSpeed = ILocalDNavi.GetDNavi_PcHighSpeedOperationProxy();
            }
            
            // CPUユニット実装スロット数を取得
            int iArraySize = 0;
            // Null for the size query, replaced by a buffer before the second read.
            ushort[] usDataArea = null;
            // Size query for the unit mounting-state information block.
            iResult = ILocalPCHighSpeed.GetSystemInformationData(
                (uint)ESysInfDataID.MELSEC_Q_MELVIRIX_UNITNOWSTC_INFORMATION,
                ref iArraySize,
                ref usDataArea);

            // Continue only after a successful size query.
            if (iResult == 0)
            {
                // A size of zero or less is treated as a failure.
                if (iArraySize <= 0)
                {
                    // Forces the error path.
                    iResult = -1;
                }
                else
                {
                    // Byte count halved into words.
                    usDataArea = new ushort[iArraySize / 2];
                    // Reads the mounting-state words that AnalysisConnectCPU decodes.
                    iResult = ILocalPCHighSpeed.GetSystemInformationData(
                        (uint)ESysInfDataID.MELSEC_Q_MELVIRIX_UNITNOWSTC_INFORMATION,
                        ref iArraySize,
                        ref usDataArea);
                }
            }

            // How the error is reported depends on where the proxy came from: the model's own
            // navigator shows a main-thread message; a caller's proxy either records the code
            // silently in hidden mode or shows the message through that proxy.
            if (iResult != 0)
            {
                // エラーメッセージを表示
                if (ILocalDNavi == null)
                {
                    // 自分でエラーメッセージ表示
                    iResult = ShowNaviErrorMessageMainthread();
                }
                else
                {
                    // Hidden mode records the error code without any dialog.
                    if (this.IsOpenIFHiddenMode())
                    {
                        // 隠しモードの場合は、無通知エラーコード登録とする
                        ILocalDNavi.GetCorrESError(ref dwNaviStatus);
                        // The stored code comes from the caller's proxy, not from the model's
                        // navigator.
                        this.SetErrorCodeOpenIF(dwNaviStatus);
                    }
                    else
                    {
                        // 引数で渡された場合はそのIDNaviでメッセージ取得
                        iResult = ILocalDNavi.ShowNaviErrorMessage(ref dwNaviStatus);
                    }
                }

                // Any failed read gives false; iSlotNo and uiCPUNo are left as passed in.
                bResult = false;
            }
            else
            {
                // スロット数分割して情報格納
                bResult = AnalysisConnectCPU(ref iSlotNo, ref uiCPUNo, usDataArea);
            }

            // リモートオブジェクトの解放
            ILocalPCHighSpeed.ReleasePCHighSpeedOperation();

            // On success this is the result of AnalysisConnectCPU.
            return bResult;
        }

        /// <summary>
        /// エラー履歴を取得
        /// </summary>
        /// <param name="iSlotNo">[IN]スロット番号</param>
        /// <returns>処理結果</returns>
        /// <remarks>
        /// 名前空間：Mileria.GXW3.Dialog.Online.OnlineOperation.Unitdiagnostics.Managed<br />
        /// クラス名：UnitdiagnosticsModel<br />
        /// モジュール名：GetQErrorFromCPU<br />
        /// </remarks>
        public bool GetQErrorFromCPU(int iSlotNo)
        {
            // 結果
            bool bResult = true;
            // Return code of the error history calls.
            int iResult = 0;

            // Released after AnalysisQError has built the display list.
            IDNavi_PcHighSpeedOperationLiteProxy ILocalDNavi = null;

            // リモートオブジェクトの取得
            ILocalDNavi = GetUnitDiagnosticsDNavi().GetDNavi_PcHighSpeedOperationProxy();

            // エラーのデータ読み出し
            int iArraySize = 0;
            // Null for the size query, then sized from iArraySize.
            ushort[] usDataArea = null;

            // GetSystemInformationData2 takes a slot, and the slot passed here comes from the
            // m_iSlotNo field.
            iResult = ILocalDNavi.GetSystemInformationData2(
                (uint)ESysInfDataID.MELSEC_Q_MELVIRIX_CPUERROR_INFORMATION,
                (uint)m_iSlotNo,
                ref iArraySize,
                ref usDataArea
                );

            // Continue only after a successful size query.
            if (iResult == 0)
            {
                // An empty size reply counts as a failure.
                if (iArraySize <= 0)
                {
                    // Forces the message path.
                    iResult = -1;
                }
                else
                {
                    // Byte count halved into words.
                    usDataArea = new ushort[iArraySize / 2];
                    // Reads the error history of the slot held in m_iSlotNo.
                    iResult = ILocalDNavi.GetSystemInformationData2(
                        (uint)ESysInfDataID.MELSEC_Q_MELVIRIX_CPUERROR_INFORMATION,
                        (uint)m_iSlotNo,
                        ref iArraySize,
                        ref usDataArea
                        );
                }
            }

            // On failure m_stDispErrorList is left untouched, because AnalysisQError is what
            // clears and rebuilds it.
            if (iResult != 0)
            {
                // エラーメッセージを表示
                iResult = ShowNaviErrorMessageMainthread();
                // False without analysis.
                bResult = false;
            }
            else
            {
                // Rebuilds m_stDispErrorList from the buffer.
                bResult = AnalysisQError(usDataArea);
            }

            // リモートオブジェクトの解放
            ILocalDNavi.ReleasePCHighSpeedOperation();

            // True only when the read succeeded and the analysis returned true.
            return bResult;
        }
        
        /// <summary>
        /// ファームウェア情報解析
        /// </summary>
        /// <param name="uiSlotNo">実行したいスロットNo</param>
        /// <param name="usData">ファームウェア情報データ</param>
        /// <returns>処理結果</returns>
        /// <remarks>
        /// モジュール名：AnalysisFWVersion<br />
        /// </remarks>
        public bool AnalysisFWVersion(uint uiSlotNo, ushort[] usData)
        {
            // 結果
            bool bResult = true;
            // Word count of the current record, taken from the record's first word.
            ushort usCnt;
            // Word index into usData; it moves record by record, and inside the target record
            // field by field.
            uint uiNowStart = 0;
            // Index of the record being looked at; the target is the record whose index equals
            // uiSlotNo.
            uint uiUnitCnt = 0;
            // Two 16-bit words joined into one binary version, used in non-standard mode.
            ulong ulFWBinaryVer = 0;
            // Code string built from up to 16 bytes.
            string strFW = "";		//伝達コード文字列用
            uint i;
            // Counts zero bytes in the 16-byte code area in non-standard mode; 16 means the whole
            // area is zero and the code is not shown.
            long ZeroValue = 0;		//システム情報ブロックで実装ユニット負荷率バージョンもデータがある場合のみ表示を切り替えるための変数
            // Flags word saying which fields the target record carries; read only in standard
            // mode, otherwise it stays 0.
            ushort usSystemInfoBlock = 0;
            // Built from up to 6 characters in standard mode.
            string szVarsion="";
            // One character from the high byte of the fourth version word, or "-".
            string szBooterVar = "";
            // Type name of up to 18 characters, or "-".
            string szUnitVar = "";
            // One character from the low byte of the fourth version word, or "-".
            string szHWVar = "";
			
            // 変数初期化
            m_szMakeNum = "--";

            // 対応情報判定実施
			IHWInfoProvider ihWInfoProvider;
			// Looked up again here rather than passed in, so this method depends on the service
			// provider being available.
			ServiceProvider service = new ServiceProvider();
			// Fills ihWInfoProvider through the out parameter.
			service.ProvideService<IHWInfoProvider>(out ihWInfoProvider);
			// ENABLED_IN_STANDARD switches decoding to the flag-driven layout; any other answer
			// uses the fixed non-standard layout.
			int iGetSupportInfo = ihWInfoProvider.GetSupportInfo((int)UNIT_SUPPORT_INFO.UNIT_SUPPORT_IF_FW_VER_INFO, (long)HARDWARE_ID.HARDWARE_ID_QCPU_BASE);

            // Scans records until the target slot is found or the data runs out; if it runs out,
            // the strings stay empty and the fields are set from those empty values below.
            while ((uiNowStart < (uint)usData.Length))
            {
                // Each record is one count word followed by usCnt words, so the next record starts
                // at uiNowStart + usCnt + 1.
                usCnt = usData[uiNowStart];

                // Records are counted from 0, so slot 0 is the first record in the buffer.
                if (uiUnitCnt == uiSlotNo)
                {
                    // システム情報ブロック
                    if (iGetSupportInfo == (int)RETURN_VALUE.ENABLED_IN_STANDARD)
                    {
                        // The flags word is the third word of the record.
                        usSystemInfoBlock = usData[uiNowStart + 2];
                    }

                    // ユニットのシステムインフォメーションブロック
                    uiNowStart = uiNowStart + 6;
                    // The seventh and eighth words form the binary version, high word first:
                    // 0x0001 then 0x0203 give 0x10203.
                    ulFWBinaryVer = ((ulong)(usData[uiNowStart]) << 16);
                    uiNowStart = uiNowStart + 1;
                    // Low 16 bits of the binary version.
                    ulFWBinaryVer += ((ulong)(usData[uiNowStart]) << 0);
                    uiNowStart = uiNowStart + 1;

                    // 各システムインフォメーションブロックの情報を参照
                    if (iGetSupportInfo == (int)RETURN_VALUE.ENABLED_IN_STANDARD)
                    {
                        // ファームウェアバージョン
                        if (((int)SYSTEM_INFORMATION_BLOCK.FW_VER_INFO & usSystemInfoBlock) == (int)SYSTEM_INFORMATION_BLOCK.FW_VER_INFO)
                        {
                            // Up to 3 words give up to 6 characters, low byte before high byte in
                            // each word.
                            for (i = 0; 3 > i; i++)
                            {
                                // A zero low byte ends the string before anything from that word
                                // is appended.
                                if (0 == (0x00ff & usData[uiNowStart + i]))
                                {
                                    break;
                                }
                                // The low byte becomes one character.
                                szVarsion = szVarsion + ((char)(0x00ff & usData[uiNowStart + i])).ToString();

                                // A zero high byte ends the string after the low byte was
                                // appended.
                                if (0 == (0xff00 & usData[uiNowStart + i]))
                                {
                                    break;
                                }
                                // The high byte is shifted down and appended as the next
                                // character.
                                szVarsion = szVarsion + ((char)((0xff00 & usData[uiNowStart + i]) >> 8)).ToString();
                            }
                        }
                        else
                        {
                            // "-" is shown when the flags word does not mark the field as present.
                            szVarsion = "-";
                        }

                        // HWバージョン
                        if (((int)SYSTEM_INFORMATION_BLOCK.HW_VER_INFO & usSystemInfoBlock) == (int)SYSTEM_INFORMATION_BLOCK.HW_VER_INFO)
                        {
                            // The low byte of the fourth version word is a single character.
                            szHWVar = szHWVar + ((char)(0x00ff & usData[uiNowStart + 3])).ToString();
                        }
                        else
                        {
                            // Field not present in the flags word.
                            szHWVar = "-";
                        }

                        // Booterシステムバージョン
                        if (((int)SYSTEM_INFORMATION_BLOCK.BOOTER_VER_INFO & usSystemInfoBlock) == (int)SYSTEM_INFORMATION_BLOCK.BOOTER_VER_INFO)
                        {
                            // The high byte of the same fourth word is a single character.
                            szBooterVar = szBooterVar + ((char)((0xff00 & usData[uiNowStart + 3]) >> 8)).ToString();
                        }
                        else
                        {
                            // Field not present in the flags word.
                            szBooterVar = "-";
                        }
                    }

                    // Skips the four version words in both modes, so the code area always starts
                    // 12 words after the record's count word.
                    uiNowStart = uiNowStart + 4;

                    //機器情報
                    if (iGetSupportInfo == (int)RETURN_VALUE.ENABLED_IN_STANDARD)
                    {
                        // 伝達コード
                        if (((int)SYSTEM_INFORMATION_BLOCK.MAKE_NUM & usSystemInfoBlock) == (int)SYSTEM_INFORMATION_BLOCK.MAKE_NUM)
                        {
                            // 8 words give up to 16 characters, read low byte then high byte.
                            for (i = 0; 8 > i; i++)
                            {
                                // A zero low byte ends the code string.
                                if (0 == (0x00ff & usData[uiNowStart + i]))
                                {
                                    break;
                                }
                                // Appends the low byte as a character.
                                strFW = strFW + ((char)(0x00ff & usData[uiNowStart + i])).ToString();

                                // A zero high byte ends the string after the low byte.
                                if (0 == ((0xff00 & usData[uiNowStart + i]) >> 8))
                                {
                                    break;
                                }
                                // Appends the high byte as the next character.
                                strFW = strFW + ((char)((0xff00 & usData[uiNowStart + i]) >> 8)).ToString();
                            }
                        }
                        else
                        {
                            // Field not present in the flags word.
                            strFW = "-";
                        }
                    }
                    else
                    {
                        //QAシステムインフォメーションブロック
                        for (i = 0; 8 > i; i++)
                        {
                            // In this layout a 0xFF byte is left out, while a zero byte is
                            // appended as a '\0' character and counted in ZeroValue, so all 16
                            // bytes are looked at with no early stop.
                            if (0xff != (ushort)(0x00ff & usData[uiNowStart + i]))
                            {
                                // Zero bytes go into the string too, so its Length includes them.
                                strFW = strFW + ((char)(0x00ff & usData[uiNowStart + i])).ToString();
                                // Counts the byte just appended when it is zero.
                                if (0 == (0x00ff & usData[uiNowStart + i]))
                                {
                                    // Reaches 16 only when every byte in the code area is zero.
                                    ++ZeroValue;
                                }
                            }

                            // The same rule is applied to the high byte.
                            if (0xff != (ushort)((0xff00 & usData[uiNowStart + i]) >> 8))
                            {
                                // Appends the high byte, which may be zero.
                                strFW = strFW + ((char)((0xff00 & usData[uiNowStart + i]) >> 8)).ToString();
                                // Counts a zero high byte.
                                if (0 == ((0xff00 & usData[uiNowStart + i]) >> 8))
                                {
                                    // One step toward the all-zero total of 16.
                                    ++ZeroValue;
                                }
                            }
                        }
                    }

                    // 独自システムインフォメーションブロック
                    if (iGetSupportInfo == (int)RETURN_VALUE.ENABLED_IN_STANDARD)
                    {
                        // Skips the 8 code words; the type name starts 20 words after the count
                        // word.
                        uiNowStart = uiNowStart + 8;

                        // ユニット形名
                        if (((int)SYSTEM_INFORMATION_BLOCK.TYPE_NAME & usSystemInfoBlock) == (int)SYSTEM_INFORMATION_BLOCK.TYPE_NAME)
                        {
                            // 9 words give up to 18 characters.
                            for (i = 0; 9 > i; i++)
                            {
                                // A zero low byte ends the type name.
                                if (0 == (0x00ff & usData[uiNowStart + i]))
                                {
                                    break;
                                }
                                // Appends the low byte.
                                szUnitVar = szUnitVar + ((char)(0x00ff & usData
                                [uiNowStart + i])).ToString();

                                // A zero high byte ends the type name after the low byte.
                                if (0 == ((0xff00 & usData[uiNowStart + i]) >> 8))
                                {
                                    break;
                                }
                                // Appends the high byte.
                                szUnitVar = szUnitVar + ((char)((0xff00 & usData[uiNowStart + i]) >> 8)).ToString();
                            }
                        }
                        else
                        {
                            // Field not present in the flags word.
                            szUnitVar = "-";
                        }
                    }

                    // Stops after the target record, so later records are never read.
                    break;
                }

                // 次の開始位置へ
                uiNowStart = uiNowStart + (uint)(usCnt + 1);

                // スロットを
                uiUnitCnt = uiUnitCnt + 1;

            }

            // In standard mode all five fields are replaced; a slot that was not found leaves
            // every one of them as an empty string.
            if (iGetSupportInfo == (int)RETURN_VALUE.ENABLED_IN_STANDARD)
            {
                // Single character or "-".
                m_szHWVersion = szHWVar;
                // Single character or "-".
                m_szBooterFWVersion = szBooterVar;
                // Up to 18 characters or "-".
                m_szTypeName = szUnitVar;
                // Up to 6 characters or "-".
                m_szFWVersion = szVarsion;
                // Up to 16 characters or "-".
                m_szMakeNum = strFW;
            }
            else
            {
                // Hex without padding: 0x10203 becomes "10203"; a slot that was not found gives
                // "0".
                m_szFWVersion = String.Format("{0:X}", ulFWBinaryVer);

                // When all 16 code bytes were zero, m_szMakeNum keeps the "--" set at the start.
                if(ZeroValue != 16)
                {
				    //3バイト長のアスキーコードのデータ部に'-'が入る。（例、"ABC-01234DEFGGHI-01234J"←21byte)
                    //Motion CPUを除く、以下データ部3+4+8+2byte長
			    	if ((ProfileSeries_Q == m_iProfileTargetSeries) || (ProfileSeries_L == m_iProfileTargetSeries))
                    {
                        // Guards the Insert below, which needs at least one character.
                        if (1 <= strFW.Length)
                        {
                            // Inserts '-' before the last character: "1234567" becomes "123456-7".
                            // Kept '\0' characters count in Length.
                            strFW = strFW.Insert(strFW.Length - 1, "-");							
                        }
                    }
                    // For other series the string is stored without the dash.
                    m_szMakeNum = strFW;
                }
            }

            // Returns true on every path shown.
            return bResult;
        }

        /// <summary>
        /// エラーヒストリ解析
        /// </summary>
        /// <param name="usData">エラーヒストリ情報</param>
        /// <returns>処理結果</returns>
        /// <remarks>
        /// モジュール名：AnalysisQError<br />
        /// </remarks>
        public bool AnalysisQError(ushort[] usData)
        {
            // 結果
            bool bResult = true;
            // Index where reading of the rotated history starts; 0 means from the first entry.
            int iErrorCnt=0;
            // Number of history entries, taken from the third word.
            ushort usTotalErrorNum = 0;
            // Position taken from the fourth word; it picks where the rotation starts.
            ushort usNewErrorPos = 0;
            // Words 0 and 1 are skipped; word 2 is the count, word 3 the position, and entries
            // begin at word 4.
            uint iErrorListStart = 2;
            List<ushort> iErrorList = new List<ushort>();

            // A buffer of 3 words or fewer yields an empty list, and the display list is still
            // cleared below.
            if (iErrorListStart < usData.Length)
            {
                // 総エラー発生回数
                usTotalErrorNum = usData[iErrorListStart];
                // Moves to the position word.
                iErrorListStart = iErrorListStart + 1;

                // 最新のエラー要求位置
                usNewErrorPos = usData[iErrorListStart];
                // Entries start here.
                iErrorListStart = iErrorListStart + 1;

                // The buffer must hold at least 4 + usTotalErrorNum words, because entries are
                // copied straight from word 4 on.
                ushort[] usErrorStore = new ushort[usTotalErrorNum];

                // データ格納
                for (int i = 0; i < usTotalErrorNum; i++ )
                {
                    // Copies one entry; the cursor moves one word each time.
                    usErrorStore[i] = usData[iErrorListStart];
                    iErrorListStart = iErrorListStart + 1;
                }

                // リスト下から入れるため枠を取得
                iErrorCnt = 0;
                // The rotation start is used only when the position is in range and its entry is
                // nonzero; otherwise the list keeps stored order from index 0.
                if (usNewErrorPos < usTotalErrorNum)
                {
                    if (usErrorStore[usNewErrorPos] != 0)
                    {
                        iErrorCnt = usNewErrorPos;
                    }
                }

                // リスト作成
                for (int i = iErrorCnt; i < usTotalErrorNum; i++ )
                {
                    // Zero entries are empty slots and are left out.
                    if (usErrorStore[i] != 0)
                    {
                        iErrorList.Add(usErrorStore[i]);
                    }
                }

                // リスト作成（前半部分）
                if (iErrorCnt != 0)
                {
                    // Adds the entries before the rotation start. With 5 nonzero entries a,b,c,d,e
                    // and position 2, the list becomes c,d,e,a,b.
                    for (int i = 0; i < iErrorCnt; i++ )
                    {
                        if (usErrorStore[i] != 0)
                        {
                            // Appended after the tail, which completes the rotation.
                            iErrorList.Add(usErrorStore[i]);   
                        }
                    }
                }
            }

            // エラー履歴情報リストの初期化
            m_stDispErrorList.Clear();

            // エラー履歴情報リスト作成
            for (int i = iErrorList.Count - 1; 0 <= i; i--)
            {
                // The list is walked backwards, so c,d,e,a,b appear as b,a,e,d,c.
                stDispError stErrorInfo = new stDispError();
                stErrorInfo.bJump = false;
                stErrorInfo.iErrorCode = iErrorList[i];
                // Every entry starts with the normal status.
                stErrorInfo.iStatus = (int)ERROR_STAT.NORMAL;
                // The history has no time stamps, so "-" is shown.
                stErrorInfo.szTime = "-";
                // Numbers run 0,1,2,... in display order.
                stErrorInfo.iNumber = m_stDispErrorList.Count;
                // Appended in display order.
                m_stDispErrorList.Add(stErrorInfo);
            }

            // Always true; malformed data only shortens the list.
            return bResult;
        }

        /// <summary>
        /// ユニット実装数解析のみ行う
        /// </summary>
        /// <param name="iSlotNo">[IN,OUT]スロットNo</param>
        /// <param name="uiCpuNo">[IN,OUT]CPUNo</param>
        /// <param name="usData">CPUユニット実装スロット解析データ</param>
        /// <returns>[true/false] = [成功/失敗]</returns>
        /// <remarks>
        /// 名前空間：Mileria.GXW3.Dialog.Online.OnlineOperation.Unitdiagnostics.Managed<br />
        /// クラス名：UnitdiagnosticsModel<br />
        /// モジュール名：AnalysisConnectCPU<br />
        /// </remarks>
        public bool AnalysisConnectCPU(ref int iSlotNo, ref uint uiCpuNo, ushort[] usData)
        {
            // 結果
            bool bResult = true;
            // Index into usData that also becomes the CPU number.
            uint uiCnt = 0;
            // Search index over words 1 to 4.
            int iUnitCnt = 0;

            // 未接続時対応 直結
            if (usData.Length != 0)
            {
                // A negative slot means the caller wants the CPU this terminal is connected to;
                // otherwise the CPU at the given slot is looked up. An empty buffer changes
                // neither output and still returns true.
                if (iSlotNo < 0)
                {
                    // 他からの呼び出しでなく単独で呼ばれている場合は自端末が接続しているCPUを取得する
                    uiCnt = (uint)((0xF000 & usData[0]) >> m_iSDMemContoller); // CPU情報取得のそれぞれの意味はP525参照

                    // スロット情報取得
                    iSlotNo = usData[uiCnt] & 0x7F;
                    // uiCnt is the top 4 bits of word 0 shifted right by m_iSDMemContoller, for
                    // example 0x2000 with a shift of 12 gives 2; the slot is the low 7 bits of
                    // word usData[uiCnt], and the CPU number is uiCnt itself.
                    uiCpuNo = uiCnt;
                }
                else
                {
                    // AccessStationとしてCPU情報を取得した場合は、
                    // 指定されたスロット番号に位置するCPU情報を取得する
                    for (iUnitCnt = 1; iUnitCnt < 5; iUnitCnt++)
                    {
                        // Only the low 7 bits of each word hold the slot; the first of words 1 to
                        // 4 that matches decides the CPU number.
                        if ((usData[iUnitCnt] & 0x7F) == iSlotNo)
                        {
                            // The word's index is the CPU number; with no match uiCpuNo keeps its
                            // incoming value.
                            uiCpuNo = (uint)iUnitCnt;
                            // Stops at the first match.
                            break;
                        }
                    }
                }
            }

            // Always true, whether or not a match was found.
            return bResult;
        }

        /// <summary>
        /// ユニット診断の表示しているタブを更新する
        /// </summary>
        /// <param name="iTabControlPage">表示するページ</param>
        /// <returns>処理結果</returns>
        /// <remarks>
        /// 名前空間：Mileria.GXW3.Dialog.Online.OnlineOperation.Unitdiagnostics.Managed<br />
        /// クラス名：UnitdiagnosticsModel<br />
        /// モジュール名：SetDispTab<br />
        /// </remarks>
        public bool SetDispTab(int iTabControlPage)
        {
            // 結果
            bool bResult = true;

            // Only stores the page; nothing is refreshed here.
            m_iTabPage = iTabControlPage;

            // Always true.
            return bResult;
        }


        /// <summary>
        /// ユニット診断でのユニット情報格納
        /// </summary>
        /// <param name="iSlotNo">[IN,OUT]スロットNo</param>
        /// <param name="usData">ユニット診断システム情報解析データ</param>
        /// <param name="stUnitInfoList">[OUT]スロットに対する表示内容のリスト</param>
        /// <returns>[true/false] = [成功/失敗]</returns>
        /// <remarks>
        /// 名前空間：Mileria.GXW3.Dialog.Online.OnlineOperation.Unitdiagnostics.Managed<br />
        /// クラス名：UnitdiagnosticsModel<br />
        /// モジュール名：AnalysisLED<br />
        /// </remarks>
        public bool AnalysisLED(int iSlotNo, ushort[] usData, ref List<UnitdiagnosticsProfileDataAnalysis.ST_UNITINFO> stUnitInfoList)
        {
            // 結果
            bool bResult = true;
            // Cursor over usData; after the loop it is the offset AnalysisDeviceData reads from.
            uint uiStart = 0;
            // Start of the target slot's record; each section resets the cursor to it.
            uint uiSlotStart = 0;
            // Start of the section passed to AnalysisData.
            uint uiNowStart = 0;
            // Index of the record being looked at, counted from 0.
            uint uiUnitCnt = 0;
            // Word 5 of the record; in non-standard mode words 5, 7 and 9 hold section lengths
            // that are added to find later sections.
            uint uiSystemBlockStart_Temp = 0;
            // Flags word: 0x0001, 0x0002, 0x0004 and 0x0008 pick the sections decoded below, and
            // 0x4000 selects the status monitor path.
            ushort usSystemInfoBlock = 0;

            // ユニット情報取得
            while ((uiStart < (uint)usData.Length))
            {

                // Count of words after this count word; the next record starts usLedCnt + 1 words
                // on.
                ushort usLedCnt = usData[uiStart];


                // The uint counter is compared with the signed slot number; a negative slot never
                // matches, so the whole buffer is skipped.
                if (uiUnitCnt == iSlotNo)
                {
                    // 対象スロットの先頭位置を保持
                    uiSlotStart = uiStart;

                    // システム情報ブロック
                    if (0 < usData[uiStart])
                    {
                        // The flags are read only when the record has at least one word after the
                        // count.
                        usSystemInfoBlock = usData[uiStart + 2];
                    }
                    else
                    {
                        // An empty record has no flags, so every section is skipped and the loop
                        // breaks at the 0x0008 check.
                        usSystemInfoBlock = 0;
                    }


                    // With standard support and flag 0x4000, a true result from
                    // GetUnitStatusMonitor fills the list instead, and the section decoding is
                    // skipped; uiStart then stays at the slot start.
                    if ((m_iRetSupport == (int)RETURN_VALUE.ENABLED_IN_STANDARD) && ((0x4000 & usSystemInfoBlock) != 0) &&
                        (true == GetUnitStatusMonitor(ref stUnitInfoList)))
                    {
                        // Leaves the loop with uiStart at the target record's first word.
                        break;
                    }

                    // Model indication 読み出し
#region 1: システム形名要求対応

                    if ((0x0001 & usSystemInfoBlock) != 0)
                    {
                        // Modelindication分のオフセットを移動
                        uiSystemBlockStart_Temp = uiStart + 5;

                        // Standard layout puts this section 3 words after the count word;
                        // otherwise it starts after a 14-word header.
                        if (m_iRetSupport == (int)RETURN_VALUE.ENABLED_IN_STANDARD)
                        {
                            // Fixed offset in standard mode.
                            uiStart = uiStart + 3;
                        }
                        else
                        {
                            // First section after the 14-word header.
                            uiStart = uiStart + 14;
                        }
                        // Section start handed to AnalysisData.
                        uiNowStart = uiStart;
                        // Decodes the section with the "P_LEDInfo" profile key into
                        // stUnitInfoList.
                        AnalysisData(usData, uiNowStart, "P_LEDInfo", ref stUnitInfoList);
                    }
#endregion // システム形名要求対応

                    // 参照位置をスロットの先頭に戻す
                    uiStart = uiSlotStart;
                    // Cleared so the next section starts from fresh values.
                    uiNowStart = 0;
                    // Cleared along with the cursor.
                    uiSystemBlockStart_Temp = 0;

#region 2: LED情報要求対応

                    // Second section, present when flag 0x0002 is set.
                    if ((0x0002 & usSystemInfoBlock) != 0)
                    {
                        // Word 5 holds the length of the first section in non-standard mode.
                        uiSystemBlockStart_Temp = uiStart + 5;

                        if (m_iRetSupport == (int)RETURN_VALUE.ENABLED_IN_STANDARD)
                        {
                            // Fixed offset in standard mode.
                            uiStart = uiStart + 9;
                        }
                        else
                        {
                            // Header skip; the first section's length is added next, so a word 5
                            // of 6 puts this section 20 words after the count word.
                            uiStart = uiStart + 14;
                            //LED情報要求のアドレス
                            uiStart += (uint)usData[uiSystemBlockStart_Temp];
                        }
                        // Section start handed to AnalysisData.
                        uiNowStart = uiStart;
                        // Decodes with the "P_LogicalLEDInfo" profile key.
                        AnalysisData(usData, uiNowStart, "P_LogicalLEDInfo", ref stUnitInfoList);
                    }
#endregion // LED情報要求対応

                    // 参照位置をスロットの先頭に戻す
                    uiStart = uiSlotStart;
                    // Reset before the next section.
                    uiNowStart = 0;
                    // Reset along with the cursor.
                    uiSystemBlockStart_Temp = 0;

#region 3: ハードウェアスイッチ情報要求&論理スイッチ情報要求対応

                    // Third section, present when flag 0x0004 is set.
                    if ((0x0004 & usSystemInfoBlock) != 0)
                    {
                        // Words 5 and 7 are read from here.
                        uiSystemBlockStart_Temp = uiStart + 5;

                        if (m_iRetSupport == (int)RETURN_VALUE.ENABLED_IN_STANDARD)
                        {
                            // Fixed offset in standard mode.
                            uiStart = uiStart + 12;
                        }
                        else
                        {
                            // Header plus the first two section lengths: word 5 = 6 and word 7 = 4
                            // give 24 words after the count word.
                            uiStart = uiStart + 14;
                            //LED情報要求のアドレス
                            uiStart += (uint)usData[uiSystemBlockStart_Temp];
                            //ハードウェアスイッチ情報要求のアドレス
                            uiStart += (uint)usData[uiSystemBlockStart_Temp + 2];
                        }
                        // Section start handed to AnalysisData.
                        uiNowStart = uiStart;


                        // Decodes with the "HWSwitchInfo" profile key.
                        AnalysisData(usData, uiNowStart, "HWSwitchInfo", ref stUnitInfoList);
                    }

                    // 参照位置をスロットの先頭に戻す
                    uiStart = uiSlotStart;
                    // Reset before the last section.
                    uiNowStart = 0;
                    // Reset along with the cursor.
                    uiSystemBlockStart_Temp = 0;

                    // Fourth section, present when flag 0x0008 is set; this check also decides
                    // where uiStart ends up.
                    if ((0x0008 & usSystemInfoBlock) != 0)
                    {
                        // Words 5, 7 and 9 are read from here.
                        uiSystemBlockStart_Temp = uiStart + 5;

                        // Fixed offset in standard mode.
                        if (m_iRetSupport == (int)RETURN_VALUE.ENABLED_IN_STANDARD)
                        {
                            // Fixed offset of 14 in standard mode.
                            uiStart = uiStart + 14;
                        }
                        else
                        {
                            // Header plus all three earlier section lengths (words 5, 7 and 9).
                            uiStart = uiStart + 14;
                            //LED情報要求のアドレス
                            uiStart += (uint)usData[uiSystemBlockStart_Temp];
                            //ハードウェアスイッチ情報要求のアドレス
                            uiStart += (uint)usData[uiSystemBlockStart_Temp + 2];
                            //論理スイッチ情報要求のアドレス
                            uiStart += (uint)usData[uiSystemBlockStart_Temp + 4];
                        }
                        // Stays in uiStart when the loop breaks, so the common area below is read
                        // from here.
                        uiNowStart = uiStart;
                        // Decodes with the "LogicalSwitchInfo" profile key.
                        AnalysisData(usData, uiNowStart, "LogicalSwitchInfo", ref stUnitInfoList);

                    }
                    else
                    {
                        // Without flag 0x0008 the loop ends with uiStart back at the slot start.
                        break;
                    }
#endregion // ハードウェアスイッチ情報要求&論理スイッチ情報要求対応
                    // Ends the scan after the target slot, whatever sections were present.
                    break;
                }
                // 次の開始位置へ
                uiStart = uiStart + usLedCnt + 1;
                // スロットを
                uiUnitCnt = uiUnitCnt + 1;
            }

            // バージョン情報を格納していた変数の初期化 
            ulong ulFWBinaryVer = 0;
            // Empty code string stored below.
            string szMakeNum = "";


            // Formats a zero binary version, so the FW version field becomes "0".
            m_szFWVersion = String.Format("{0:X}", ulFWBinaryVer);
            // The code field becomes empty, unlike AnalysisFWVersion, which starts it as "--".
            m_szMakeNum = szMakeNum;

            // In standard mode the other version fields are reset as well.
            if (m_iRetSupport == (int)RETURN_VALUE.ENABLED_IN_STANDARD)
            {
                // Becomes "0".
                m_szHWVersion = String.Format("{0:X}",0);
                // Becomes "0".
                m_szBooterFWVersion = String.Format("{0:X}",0);
                // Type name cleared.
                m_szTypeName = "";
            }


            // Next unused bit value; shared with AnalysisDeviceData through ref.
            uint uiBitCnt = 0;
            // Next unused word value.
            uint uiWordCnt = 0;
            // Next unused double-word value.
            uint uiDWordCnt = 0;
            // Next unused quad-word value.
            uint uiQWordCnt = 0;
            // Position in szDeviceReadList, which gives the type of each device read in order.
            int iReadCnt = 0;

            //デバイス情報を取得
            ushort[] usBitDevice = null;
            // Filled by GetDeviceData with word values.
            ushort[] usWordDevice = null;
            // Filled by GetDeviceData with double-word values.
            uint[] uiDWordDevice = null;
            // Filled by GetDeviceData with quad-word values.
            ulong[] ulQWordDevice = null;
            // Type name of each device read, in the same order as the profile entries that name a
            // device.
            List<string> szDeviceReadList = null;
            // The common area is then decoded from uiStart; when m_szConnectorTypeData is "0x40",
            // safety extension unit entries are added next, continuing from the offset
            // AnalysisDeviceData left in uiStart.
            GetDeviceData(out usBitDevice, out usWordDevice, out uiDWordDevice, out ulQWordDevice, out szDeviceReadList);

            //共通のエリア情報格納
            AnalysisDeviceData(m_stCommonInfoList, 
                                usData, 
                                ref uiStart,
                                usBitDevice,
                                usWordDevice, 
                                uiDWordDevice, 
                                ulQWordDevice, 
                                szDeviceReadList, 
                                ref uiBitCnt, 
                                ref uiWordCnt, 
                                ref uiDWordCnt, 
                                ref uiQWordCnt, 
                                ref iReadCnt, 
                                ref stUnitInfoList);
            
            //コネクタタイプが安全拡張ケーブルコネクタのとき
            if ("0x40" == m_szConnectorTypeData)
            {
                //安全拡張ユニット情報格納
                GetSafetyUnitDataArea(m_iStartIoNo, ref stUnitInfoList, usData, ref uiStart);
            }

            // Returns true on every path shown.
            return bResult;
        }

        /// <summary>
        /// デバイス情報を分割、優先ユニット情報を格納
        /// </summary>
        private void AnalysisDeviceData(
            List<UnitdiagnosticsProfileDataAnalysis.ST_UNITINFO> stCommonInfoList,
            ushort[] usData,
            ref uint uiOffset,
            ushort[] usBitDevice,
            ushort[] usWordDevice,
            uint[] uiDWordDevice,
            ulong[] ulQWordDevice,
            List<string> szDeviceReadList,
            ref uint uiBitCnt,
            ref uint uiWordCnt,
            ref uint uiDWordCnt,
            ref uint uiQWordCnt,
            ref int iReadCnt,
            ref List<UnitdiagnosticsProfileDataAnalysis.ST_UNITINFO> stUnitInfoList,
            int iSafeExUnitNumFxv = 0)
        {
            // Makes sure the safety extension prefix goes onto only the first entry that is
            // appended in this call.
            bool bFirstFlg = false;

            // Profile entries are handled in list order, so their order must match the order of
            // the device reads and of the words at uiOffset.
            foreach (UnitdiagnosticsProfileDataAnalysis.ST_UNITINFO stUnitInfo in stCommonInfoList)
            {
                // Only entries whose target is "Others" are handled; all others are skipped and
                // not appended.
                string szTargetLED = "Others";

                // Skipped entries use up no counters and no data words.
                if (stUnitInfo.szTargetLED != szTargetLED)
                {
                    continue;
                }

                // For iUseSize 0 this becomes the profile entry; for positive sizes it stays
                // default unless a display string matches, and it is appended either way.
                UnitdiagnosticsProfileDataAnalysis.ST_UNITINFO stUnitInfoTemp = new UnitdiagnosticsProfileDataAnalysis.ST_UNITINFO();

                // Size 0 takes the value from the device read lists; a positive size reads it
                // straight from usData.
                if (stUnitInfo.iUseSize == 0)
                {
                    // Starts as the profile entry, and only szDevice is replaced below.
                    stUnitInfoTemp = stUnitInfo;

                    // プロファイルにデバイス名があったら優先
                    if (!String.IsNullOrEmpty(stUnitInfo.szDevice))
                    {
                        // デバイス値格納
                        string szDevice = "";

                        // With no device reads the entry is skipped and not appended; an entry
                        // without a device name is appended as it is.
                        if (null == szDeviceReadList || 0 == szDeviceReadList.Count)
                        {
                            continue;
                        }

                        // A null display list goes to the raw formatting branch further down.
                        if (null != stUnitInfo.stDispStringList)
                        {
                            // An empty, non-null list uses raw formatting with a suffix, mask and
                            // scale.
                            if (0 < stUnitInfo.stDispStringList.Count)
                            {
                                // 表示文字とデバイス値を対応する
                                // ビットデバイス
                                if ((m_szDeviceReadType_Bit == szDeviceReadList[iReadCnt]) &&
                                    (uiBitCnt < usBitDevice.Length))
                                {
                                    // Index over the display strings.
                                    int nCnt = 0;
                                    // Set when a display string matches the device value.
                                    bool bFind = false;

                                    // For each candidate that does not match, szDevice is set to
                                    // the formatted number; a later match overwrites it, so the
                                    // result is the matching string or the formatted value.
                                    for (nCnt = 0; nCnt < stUnitInfo.stDispStringList.Count; nCnt++)
                                    {
                                        // Read again for each candidate; uiBitCnt moves only after
                                        // the loop.
                                        int iDevData = usBitDevice[uiBitCnt];

                                        // Bit values are masked but not shifted.
                                        if (0 < stUnitInfo.usMaskPattern)
                                        {
                                            int iMask = stUnitInfo.usMaskPattern;

                                            iDevData = iDevData & iMask;
                                        }
                                        // Exact comparison against the masked value.
                                        if (stUnitInfo.stDispStringList[nCnt].iDeviceValue == iDevData)
                                        {
                                            // Display text for the matched value.
                                            stUnitInfoTemp.szDevice = stUnitInfo.stDispStringList[nCnt].szDispString;
                                            // Stops the fallback formatting for this value.
                                            bFind = true;
                                            // Leaves the candidate loop.
                                            break;
                                        }

                                        // 同デバイス値が見つからなかったとき
                                        if (!bFind)
                                        {
                                            // 連続データ受信の場合は、表示値を加工して表示
                                            stUnitInfoTemp.szDevice = CnvDspValueString(iDevData, stUnitInfoTemp);
                                        }
                                    }

                                    // Moves on only when the type matched and the counter was in
                                    // range.
                                    uiBitCnt++;
                                }

                                // ワードデバイス
                                if ((m_szDeviceReadType_Word == szDeviceReadList[iReadCnt]) &&
                                    (uiWordCnt < usWordDevice.Length))
                                {
                                    // Index over the display strings.
                                    int nCnt = 0;
                                    // Set when a display string matches.
                                    bool bFind = false;

                                    // Same match-or-format rule as for bit values.
                                    for (nCnt = 0; nCnt < stUnitInfo.stDispStringList.Count; nCnt++)
                                    {
                                        // Word value read again for each candidate.
                                        int iDevData = usWordDevice[uiWordCnt];

                                        // A mask of 0 leaves the whole word for the comparison.
                                        if (0 < stUnitInfo.usMaskPattern)
                                        {
                                            // Selects the bit field.
                                            int iMask = stUnitInfo.usMaskPattern;
                                            // Shift count that moves the field down to bit 0.
                                            int iBitRangeStart = stUnitInfo.iBitRangeStart;

                                            // Example: 0x0350 with mask 0x0F00 gives 0x0300.
                                            iDevData &= iMask;
                                            // A start of 0 leaves the masked value in place.
                                            if (0 < iBitRangeStart)
                                            {
                                                // 0x0300 shifted right by 8 gives 3, which is
                                                // compared with the display strings.
                                                iDevData >>= iBitRangeStart;
                                            }
                                        }
                                        // Exact comparison.
                                        if (stUnitInfo.stDispStringList[nCnt].iDeviceValue == iDevData)
                                        {
                                            // Display text for the matched value.
                                            stUnitInfoTemp.szDevice = stUnitInfo.stDispStringList[nCnt].szDispString;
                                            // Stops the fallback formatting.
                                            bFind = true;
                                            // Leaves the candidate loop.
                                            break;
                                        }

                                        // 同デバイス値が見つからなかったとき
                                        if (!bFind)
                                        {
                                            // 連続データ受信の場合は、表示値を加工して表示
                                            stUnitInfoTemp.szDevice = CnvDspValueString(iDevData, stUnitInfoTemp);
                                        }
                                    }

                                    // Moves past the word value just used.
                                    uiWordCnt++;
                                }

                                // ダブルワードデバイス
                                if ((m_szDeviceReadType_Dword == szDeviceReadList[iReadCnt]) &&
                                    (uiDWordCnt < uiDWordDevice.Length))
                                {
                                    // Index over the display strings.
                                    int nCnt = 0;
                                    // Set when a display string matches.
                                    bool bFind = false;

                                    // Same match-or-format rule as for word values.
                                    for (nCnt = 0; nCnt < stUnitInfo.stDispStringList.Count; nCnt++)
                                    {
                                        // The cast to int turns values above int.MaxValue negative
                                        // before masking.
                                        int iDevData = (int)uiDWordDevice[uiDWordCnt];

                                        // A mask of 0 leaves the full value.
                                        if (0 < stUnitInfo.usMaskPattern)
                                        {
                                            // The mask comes from a ushort field, so only the low
                                            // 16 bits can stay set.
                                            int iMask = stUnitInfo.usMaskPattern;

                                            // Shift count for the field.
                                            int iBitRangeStart = stUnitInfo.iBitRangeStart;
                                            // Keeps only the masked bits.
                                            iDevData = iDevData & iMask;

                                            // A start of 0 means no shift.
                                            if (0 < iBitRangeStart)
                                            {
                                                // Moves the field down to bit 0.
                                                iDevData >>= iBitRangeStart;
                                            }
                                        }
                                        // Exact comparison.
                                        if (stUnitInfo.stDispStringList[nCnt].iDeviceValue == iDevData)
                                        {
                                            // Display text for the matched value.
                                            stUnitInfoTemp.szDevice = stUnitInfo.stDispStringList[nCnt].szDispString;
                                            // Stops the fallback formatting.
                                            bFind = true;
                                            // Leaves the candidate loop.
                                            break;
                                        }

                                        // 同デバイス値が見つからなかったとき
                                        if (!bFind)
                                        {
                                            // 連続データ受信の場合は、表示値を加工して表示
                                            stUnitInfoTemp.szDevice = CnvDspValueString(iDevData, stUnitInfoTemp);
                                        }
                                    }

                                    // Moves past the double-word value just used.
                                    uiDWordCnt++;
                                }

                                // クワッドワードデバイス
                                if ((m_szDeviceReadType_Qword == szDeviceReadList[iReadCnt]) &&
                                    (uiQWordCnt < ulQWordDevice.Length))
                                {
                                    // Index over the display strings.
                                    int nCnt = 0;
                                    // Set when a display string matches.
                                    bool bFind = false;

                                    // Quad values use plain decimal for the fallback rather than
                                    // CnvDspValueString.
                                    for (nCnt = 0; nCnt < stUnitInfo.stDispStringList.Count; nCnt++)
                                    {
                                        // In an unchecked context the cast keeps only the low 32
                                        // bits of the 64-bit value.
                                        int iDevData = (int)ulQWordDevice[uiQWordCnt];

                                        // A mask of 0 leaves all 32 bits.
                                        if (0 < stUnitInfo.usMaskPattern)
                                        {
                                            // Quad values are masked with no shift.
                                            int iMask = stUnitInfo.usMaskPattern;
                                            // Keeps only the masked bits.
                                            iDevData = iDevData & iMask;
                                        }
                                        // Exact comparison.
                                        if (stUnitInfo.stDispStringList[nCnt].iDeviceValue == iDevData)
                                        {
                                            // Display text for the matched value.
                                            stUnitInfoTemp.szDevice = stUnitInfo.stDispStringList[nCnt].szDispString;
                                            // Stops the fallback formatting.
                                            bFind = true;
                                            // Leaves the candidate loop.
                                            break;
                                        }

                                        // 同デバイス値が見つからなかったとき
                                        if (!bFind)
                                        {
                                            //  連続データ受信の場合は、表示値を加工して表示
                                            stUnitInfoTemp.szDevice = iDevData.ToString();
                                        }
                                    }

                                    // Moves past the quad value just used.
                                    uiQWordCnt++;
                                }
                            }
                            else
                            {
                                // ビット型の場合
                                if (m_szDeviceReadType_Bit == szDeviceReadList[iReadCnt])
                                {
                                    // Bit value as a decimal number plus the profile's suffix
                                    // text.
                                    stUnitInfoTemp.szDevice = usBitDevice[uiBitCnt].ToString() + stUnitInfo.szAddAfterString;
                                    // Moves past the bit value.
                                    uiBitCnt++;
                                }

                                // ワード型の場合
                                if (m_szDeviceReadType_Word == szDeviceReadList[iReadCnt])
                                {
                                    // Raw word before masking.
                                    ushort usDevData = usWordDevice[uiWordCnt];
                                    // A nonzero mask extracts a bit field through
                                    // ChangeWordMaskValue, using the same range start as the match
                                    // path.
                                    if (stUnitInfo.usMaskPattern != 0)
                                    {
                                        // The masked value is the one scaled or formatted next.
                                        usDevData = ChangeWordMaskValue(stUnitInfo.iBitRangeStart, stUnitInfo.usMaskPattern, usDevData);
                                    }

                                    // Data types that IsSupportMinInc accepts are scaled by the
                                    // entry's minimum increment.
                                    if (IsSupportMinInc(stUnitInfo.szDataType) == true)
                                    {
                                        // Scaled text plus suffix.
                                        stUnitInfoTemp.szDevice = MultiplyByMinInc(stUnitInfo.minIncValue, usDevData, stUnitInfo.szDataType, 0) + stUnitInfo.szAddAfterString;
                                    }
                                    else
                                    {
                                        // Widened to int for CnvDspValueString.
                                        int iDevData = usDevData;
                                        // Formatted by the entry's sign and style settings, plus
                                        // suffix.
                                        stUnitInfoTemp.szDevice = CnvDspValueString(iDevData, stUnitInfoTemp) + stUnitInfo.szAddAfterString;
                                    }
                                    // Moves past the word value.
                                    uiWordCnt++;
                                }

                                // ダブルワード型の場合
                                if (m_szDeviceReadType_Dword == szDeviceReadList[iReadCnt])
                                {
                                    // "IP_V4" shows the four bytes in dotted form, most
                                    // significant first, with no suffix.
                                    if (stUnitInfo.szDataType == "IP_V4")
                                    {
                                        // Each part is one byte of the double word.
                                        uint tmp1, tmp2, tmp3, tmp4 = 0;
                                        // 0xC0A80001 gives 192 here.
                                        tmp1 = (uiDWordDevice[uiDWordCnt] & 0xff000000) >> 24;
                                        // Second byte, 168 in that example.
                                        tmp2 = (uiDWordDevice[uiDWordCnt] & 0x00ff0000) >> 16;
                                        // Third byte, 0.
                                        tmp3 = (uiDWordDevice[uiDWordCnt] & 0x0000ff00) >> 8;
                                        // Lowest byte, 1.
                                        tmp4 = (uiDWordDevice[uiDWordCnt] & 0x000000ff);
                                        szDevice = tmp1 + "." + tmp2 + "." + tmp3 + "." + tmp4;
                                        // No suffix is added for addresses.
                                        stUnitInfoTemp.szDevice = szDevice;
                                    }
                                    else if (IsSupportMinInc(stUnitInfo.szDataType) == true)
                                    {
                                        // Scaled by the minimum increment, plus suffix.
                                        stUnitInfoTemp.szDevice = MultiplyByMinInc(stUnitInfo.minIncValue, uiDWordDevice[uiDWordCnt], stUnitInfo.szDataType, 0) + stUnitInfo.szAddAfterString;
                                    }
                                    else
                                    {
                                        // Plain unsigned decimal plus suffix.
                                        stUnitInfoTemp.szDevice = uiDWordDevice[uiDWordCnt].ToString() + stUnitInfo.szAddAfterString;
                                    }
                                    // Moves past the double-word value.
                                    uiDWordCnt++;
                                }

                                // クワッドワード型の場合
                                if (m_szDeviceReadType_Qword == szDeviceReadList[iReadCnt])
                                {
                                    // "BIN64" is shown as 16 hex digits with no suffix: 255
                                    // becomes "00000000000000FF".
                                    if (stUnitInfo.szDataType == "BIN64")
                                    {
                                        // Zero-padded hex to 16 places.
                                        stUnitInfoTemp.szDevice = ulQWordDevice[uiQWordCnt].ToString("X16");
                                    }
                                    else
                                    {
                                        // Unsigned decimal plus suffix.
                                        stUnitInfoTemp.szDevice = ulQWordDevice[uiQWordCnt].ToString() + stUnitInfo.szAddAfterString;
                                    }
                                    // Moves past the quad value.
                                    uiQWordCnt++;
                                }

                            }
                        }
                        else
                        {
                            // 表示文字の定義がない場合
                            // ビット型の場合
                            if (m_szDeviceReadType_Bit == szDeviceReadList[iReadCnt])
                            {
                                // Bit value as decimal plus suffix.
                                stUnitInfoTemp.szDevice = usBitDevice[uiBitCnt].ToString() + stUnitInfo.szAddAfterString;
                                // Moves past the bit value.
                                uiBitCnt++;
                            }

                            // ワード型の場合
                            if (m_szDeviceReadType_Word == szDeviceReadList[iReadCnt])
                            {
                                // This path applies no mask to word values, only scaling or plain
                                // decimal.
                                if (IsSupportMinInc(stUnitInfo.szDataType) == true)
                                {
                                    // Scaled text plus suffix.
                                    stUnitInfoTemp.szDevice = MultiplyByMinInc(stUnitInfo.minIncValue, usWordDevice[uiWordCnt], stUnitInfo.szDataType, 0) + stUnitInfo.szAddAfterString;
                                }
                                else
                                {
                                    // Plain decimal plus suffix.
                                    stUnitInfoTemp.szDevice = usWordDevice[uiWordCnt].ToString() + stUnitInfo.szAddAfterString;
                                }
                                // Moves past the word value.
                                uiWordCnt++;
                            }

                            // ダブルワード型の場合
                            if (m_szDeviceReadType_Dword == szDeviceReadList[iReadCnt])
                            {
                                // Same dotted form as above, with no suffix.
                                if (stUnitInfo.szDataType == "IP_V4")
                                {
                                    // Each part is one byte of the double word.
                                    uint tmp1, tmp2, tmp3, tmp4 = 0;
                                    // Highest byte.
                                    tmp1 = (uiDWordDevice[uiDWordCnt] & 0xff000000) >> 24;
                                    // Second byte.
                                    tmp2 = (uiDWordDevice[uiDWordCnt] & 0x00ff0000) >> 16;
                                    // Third byte.
                                    tmp3 = (uiDWordDevice[uiDWordCnt] & 0x0000ff00) >> 8;
                                    // Lowest byte.
                                    tmp4 = (uiDWordDevice[uiDWordCnt] & 0x000000ff);
                                    // Bytes joined with dots.
                                    szDevice = tmp1 + "." + tmp2 + "." + tmp3 + "." + tmp4;
                                    // Stored without a suffix.
                                    stUnitInfoTemp.szDevice = szDevice;
                                }
                                else if (IsSupportMinInc(stUnitInfo.szDataType) == true)
                                {
                                    // Scaled text plus suffix.
                                    stUnitInfoTemp.szDevice = MultiplyByMinInc(stUnitInfo.minIncValue, uiDWordDevice[uiDWordCnt], stUnitInfo.szDataType, 0) + stUnitInfo.szAddAfterString;
                                }
                                else
                                {
                                    // Plain decimal plus suffix.
                                    stUnitInfoTemp.szDevice = uiDWordDevice[uiDWordCnt].ToString() + stUnitInfo.szAddAfterString;
                                }
                                // Moves past the double-word value.
                                uiDWordCnt++;
                            }

                            // クワッドワード型の場合
                            if (m_szDeviceReadType_Qword == szDeviceReadList[iReadCnt])
                            {
                                // Hex to 16 places with no suffix.
                                if (stUnitInfo.szDataType == "BIN64")
                                {
                                    // Zero-padded hex.
                                    stUnitInfoTemp.szDevice = ulQWordDevice[uiQWordCnt].ToString("X16");
                                }
                                else
                                {
                                    // Decimal plus suffix.
                                    stUnitInfoTemp.szDevice = ulQWordDevice[uiQWordCnt].ToString() + stUnitInfo.szAddAfterString;
                                }
                                // Moves past the quad value.
                                uiQWordCnt++;
                            }
                        }

                        // Moves once per entry that names a device, even when no type branch
                        // matched, keeping the type list in step with the profile.
                        iReadCnt++;
                    }
                }
                else if (0 < stUnitInfo.iUseSize)
                {
                    // プロファイルにデバイス名がない場合
                    if (1 == stUnitInfo.iUseSize)
                    {
                        // A one-word field is read at uiOffset, and the offset moves even when no
                        // display string matches.
                        ushort usData1 = usData[uiOffset];
                        // Keeps later entries in step with the data layout.
                        uiOffset += 1;

                        // The first matching display string supplies the text and colour.
                        for (int i = 0; i < stUnitInfo.stDispStringList.Count; i++)
                        {
                            // Compared with the raw word; there is no mask on this path.
                            if (stUnitInfo.stDispStringList[i].iDeviceValue == usData1)
                            {
                                // Name, level and colour are copied only on a match; without one
                                // the appended entry stays default.
                                stUnitInfoTemp.szDevice = stUnitInfo.stDispStringList[i].szDispString;
                                stUnitInfoTemp.szName = stUnitInfo.szName;
                                stUnitInfoTemp.iLevel = stUnitInfo.iLevel;
                                stUnitInfoTemp.iFontR = stUnitInfo.stDispStringList[i].iFontR;
                                stUnitInfoTemp.iFontG = stUnitInfo.stDispStringList[i].iFontG;
                                stUnitInfoTemp.iFontB = stUnitInfo.stDispStringList[i].iFontB;
                                // First match wins.
                                break;
                            }
                        }
                    }
                    else if (2 == stUnitInfo.iUseSize)
                    {
                        // Two words are read low word first: 0x0001 then 0x0002 give 0x00020001.
                        uint usData1 = usData[uiOffset];
                        // Moves to the high word.
                        uiOffset += 1;
                        // The second word fills bits 16 to 31.
                        usData1 |= (uint)((uint)usData[uiOffset] << 16);
                        // Moves the offset past both words.
                        uiOffset += 1;

                        // Same first-match rule as for one-word fields.
                        for (int i = 0; i < stUnitInfo.stDispStringList.Count; i++)
                        {
                            // The cast to int lets values with bit 31 set match negative display
                            // values.
                            if (stUnitInfo.stDispStringList[i].iDeviceValue == (int)usData1)
                            {
                                // Name, level and colour are taken from the match.
                                stUnitInfoTemp.szDevice = stUnitInfo.stDispStringList[i].szDispString;
                                stUnitInfoTemp.szName = stUnitInfo.szName;
                                stUnitInfoTemp.iLevel = stUnitInfo.iLevel;
                                stUnitInfoTemp.iFontR = stUnitInfo.stDispStringList[i].iFontR;
                                stUnitInfoTemp.iFontG = stUnitInfo.stDispStringList[i].iFontG;
                                stUnitInfoTemp.iFontB = stUnitInfo.stDispStringList[i].iFontB;
                                // First match wins.
                                break;
                            }
                        }
                    }
                }

                // 安全拡張ユニットの番号調査
                if (0 < iSafeExUnitNumFxv)
                {
                    // Only the first entry that gets here is prefixed, which marks where one
                    // safety extension unit's entries begin.
                    if (!bFirstFlg)
                    {

                        // Prefix text for the unit.
                        string szExNo;
                        // The string table format is filled with the unit number.
                        szExNo = string.Format(UnitdiagnosticsMessage.Instance.GetString(GXW3StringID.StringID_Unitdiagnostics_String006), iSafeExUnitNumFxv);
                        // Prepended to the entry's name.
                        stUnitInfoTemp.szName = szExNo + stUnitInfoTemp.szName;
                        // Blocks the prefix for the rest of this call.
                        bFirstFlg = true;
                    }
                }

                // Every entry that gets here is appended, including positive-size entries with no
                // match and entries with a negative size.
                stUnitInfoList.Add(stUnitInfoTemp);
            }

        }

        /// <summary>
        /// 連続デバイス値の場合の表示文字、表示形式を可変する
        /// </summary>
        /// <param name="iDevValue">デバイス値</param>
        /// <param name="stUnitInfo">表示設定</param>
        /// <returns>表示文字列</returns>
        private string CnvDspValueString(int iDevValue, UnitdiagnosticsProfileDataAnalysis.ST_UNITINFO stUnitInfo)
        {
            // Stays empty only if no branch assigns it; every path does.
            string szDspString = "";

            // Unsigned display reinterprets the bits: -1 shows as 4294967295.
            if (false == stUnitInfo.bIsMinus)
            {
                // Same bits read as unsigned.
                uint uiDevValue = (uint)iDevValue;

                // A profile format string such as "X4" overrides plain decimal.
                if (!String.IsNullOrEmpty(stUnitInfo.szDspstyle))
                {
                    // With "X4", 255 becomes "00FF".
                    szDspString = uiDevValue.ToString(stUnitInfo.szDspstyle);
                }
                else
                {
                    // Plain unsigned decimal.
                    szDspString = uiDevValue.ToString();
                }
            }
            else
            {
                // Signed display keeps negative values.
                if (!String.IsNullOrEmpty(stUnitInfo.szDspstyle))
                {
                    // Signed value with the profile's format string.
                    szDspString = iDevValue.ToString(stUnitInfo.szDspstyle);
                }
                else
                {
                    // Plain signed decimal.
                    szDspString = iDevValue.ToString();
                }
            }

            // The caller may append suffix text to this.
            return szDspString;
        }

        #endregion

    }

}
