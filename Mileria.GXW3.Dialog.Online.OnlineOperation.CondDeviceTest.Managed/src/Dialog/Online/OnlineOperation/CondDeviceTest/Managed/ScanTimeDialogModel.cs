/*
 * Backs the scan time measurement dialog: it keeps the data the dialog shows and drives a DNavi
 * communication object that registers, polls and frees a scan time measurement on the CPU.
 * Initialize must run first. It fetches the condition device test controller, creates the DNavi
 * instance for a fixed main/sub number pair, and records whether a monitor function is already
 * active; Terminate deletes that same instance. A measurement runs as RegistScanTimeMeasurement,
 * then repeated GetScanTimeDetail calls, then FreeScanTimeMeasurement, while bOpenFlg tracks
 * whether PCStatusClose is still owed. The step range and CRC helpers go through the PLC format
 * controller, and the SFC ones use the zoom data stored earlier by SetInitDataForSFCAction.
 */
using System;
using System.Collections.Generic;
using System.Linq;

using Mileria.GXW3.ServiceBus.Managed;
using Mileria.GXW3.Controller.Online.Managed.OnlineOperation.CommonOperation;
using Mileria.GXW3.Controller.ReferenceData.Managed.Label;
using Mileria.GXW3.Entity.Managed;
using Mileria.GXW3.Entity.Managed.Framework;
using Mileria.GXW3.Platform.Managed;
using Mileria.GXW3.Utility.Managed;
using Mileria.GXW3.Entity.Managed.Base;
using Mileria.GXW3.Entity.Managed.Base.ProjectInfo;
using Mileria.GXW3.Controller.Checker.Managed;
using Mileria.GXW3.Controller.ExternalData.Managed.PLCFormat;
using Project = Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project;
using SystemInfo = Mileria.GXW3.Entity.Managed.Base.SystemInfo;


namespace Mileria.GXW3.Dialog.Online.OnlineOperation.CondDeviceTest.Managed
{
    public class ScanTimeDialogModel
    {
        /// <summary>
        /// Obtained in Initialize and set to null by Close; every delegating method dereferences it
        /// without a check, so they may only run between those two calls.
        /// </summary>
        private ICondDeviceTestController m_ICondDeviceTestController;
        /// <summary>
        /// Holds whatever SetInitData last stored; GetDisplayData hands it back unchanged.
        /// </summary>
        private ST_SCANTIME_MEASUREMENT_DISPLAY_DATA m_stScanTimeDisplayData;

        /// <summary>
        /// Stored by SetInitDataForSFCAction; its POU id, SFC step number and action object id feed
        /// the SFC step range conversions, so those conversions see initial values until it has
        /// been set.
        /// </summary>
        private ST_SCANTIME_MEASUREMENT_ZOOM_DATA m_stZoomData;

        private IDNaviServerLiteProxy m_IDNaviServer;
        /// <summary>
        /// Created in Initialize from the main/sub number pair; every PLC call and every error
        /// message in this class goes through it.
        /// </summary>
        private IDNaviLiteProxy m_IDNavi;

        /// <summary>
        /// Together with m_iDNaviSubNum this pair names the DNavi instance; Initialize and
        /// Terminate use the same pair, so the instance created is the one deleted.
        /// </summary>
        private const int m_iDNaviMainNum = 8;          // DNAVI通信メイン番号
        private const int m_iDNaviSubNum  = 2;

        /// <summary>
        /// Set when PCStatusOpen succeeds in RegistScanTimeMeasurement and cleared after
        /// PCStatusClose, whether that close happens in FreeScanTimeMeasurement or on a failure
        /// path of registration or polling; this keeps the close to once per open.
        /// </summary>
        private bool bOpenFlg = false;

        /// <summary>
        /// Captured once in Initialize by IsMonitor; GetScanTimeDetail clears it the first time it
        /// absorbs a USB send error, so only one such error is silenced.
        /// </summary>
        private bool m_bGXW3FunctionMonitor = false;    // GXW3コントロールにより、モニタしているか？

        /// <summary>
        /// Composite error codes checked in RegistScanTimeMeasurement; instead of showing a
        /// message, ES_ERRCODE_4022 becomes return code 10 and ES_ERRCODE_4068 becomes return code
        /// 11.
        /// </summary>
        private const uint ES_ERRCODE_4022 = 0x010A4022u;
        private const uint ES_ERRCODE_4068 = 0x010A4068u;
        /// <summary>
        /// Compared in GetScanTimeDetail together with m_bGXW3FunctionMonitor to decide whether a
        /// polling error is shown.
        /// </summary>
        private const uint ESCOMM_USBD_SEND_ERR = 0x01808503u;//E_USBD_SEND
        /// <summary>
        /// Passed as the id argument to each of the five IsMonitor queries.
        /// </summary>
        private const UInt64 NoId = 0; // Id が無い

        /******************************************************************************
        * Method
        ******************************************************************************/
        #region [コンストラクタ/デストラクタ]

        public ScanTimeDialogModel()
        {
        }

        ~ScanTimeDialogModel()
        {
            // Runs the same Dispose(true) path as the public Dispose.
            Dispose(true);
        }

        /*****************************************************************
        * ＜関数名＞　Dispose
        ******************************************************************/
        protected virtual void Dispose(Boolean disposing)
        {
        }

        /*****************************************************************
        * ＜関数名＞　Dispose
        ******************************************************************/
        public void Dispose()
        {
            Dispose(true);
            // Once disposed explicitly, the finalizer is skipped.
            System.GC.SuppressFinalize(this);
        }
        #endregion

        #region [初期化/終了処理]
        /*****************************************************************
        * ＜関数名＞　Initialize
        ******************************************************************/
        public bool Initialize()
        {
            // Controller取得
            ServiceProvider serviceProvider
                = new ServiceProvider();
            // Fills m_ICondDeviceTestController; nothing here checks the result for null.
            serviceProvider.ProvideService<ICondDeviceTestController>(
                out m_ICondDeviceTestController);

            // 通信用のインスタンス
            using (PlatformProviderProxy provider = new PlatformProviderProxy())
            {
                ICommunicationServiceProxy communication
                    = provider.GetCommunicationService();
                // The communication service proxy is used only inside the using block, but the
                // DNavi object it returns is kept in m_IDNavi after the block ends.
                m_IDNavi = communication.GetDNavi(m_iDNaviMainNum, m_iDNaviSubNum);
            }

            // 機能にてモニタしいるか確認
            m_bGXW3FunctionMonitor = IsMonitor();

            // Returns true unconditionally.
            return true;
        }

        /*****************************************************************
        * ＜関数名＞　Close
        ******************************************************************/
        public void Close()
        {
            // Controller解放
            m_ICondDeviceTestController = null;
        }

        /*****************************************************************
        * ＜関数名＞　Terminate
        ******************************************************************/
        public bool Terminate()
        {
            bool ret = true;
            using (PlatformProviderProxy provider = new PlatformProviderProxy())
            {
                ICommunicationServiceProxy communication
                    = provider.GetCommunicationService();
                // Deletes the instance that Initialize created with the same main/sub pair.
                communication.DeleteDNavi(m_iDNaviMainNum, m_iDNaviSubNum);
                GC.Collect();
            }
            // Returns true unconditionally.
            return ret;
        }
        #endregion

        #region [ダイアログ初期表示データ取得関数]

        /*****************************************************************
        * ＜関数名＞　GetWindowHandle
        * ＜説明＞    ウィンドウハンドル取得
        * ＜入力値＞　
        * ＜戻り値＞  IntPtr ウィンドウハンドル
        ******************************************************************/
        public IntPtr GetWindowHandle()
        {
            // Needs Initialize to have run and Close not yet, since Close nulls the controller.
            return m_ICondDeviceTestController.GetWindowHandle();
        }

        /*****************************************************************
        * ＜関数名＞　SetInitData
        * ＜説明＞    初期表示データをContoroller側から受け取る
        * ＜入力値＞　ST_SCANTIME_MEASUREMENT_DISPLAY_DATA ダイアログ表示データ構造体
        * ＜戻り値＞  なし
        ******************************************************************/
        public void SetInitData(ST_SCANTIME_MEASUREMENT_DISPLAY_DATA stScanTimeDispData)
        {
            m_stScanTimeDisplayData = stScanTimeDispData;
        }

        /*****************************************************************
        * ＜関数名＞　GetDisplayData
        * ＜説明＞    受け取ったデータをダイアログに設定するデータに変換
        * ＜入力値＞　out ST_SCANTIME_MEASUREMENT_DISPLAY_DATA
        * ＜戻り値＞  なし
        ******************************************************************/
        public void GetDisplayData(out ST_SCANTIME_MEASUREMENT_DISPLAY_DATA stDisplayData)
        {
            stDisplayData = new ST_SCANTIME_MEASUREMENT_DISPLAY_DATA();
            // Returns the value last stored by SetInitData.
            stDisplayData = m_stScanTimeDisplayData;
        }

        /*****************************************************************
        * ＜関数名＞　SetInitDataForSFCAction
        * ＜説明＞    ステップ動作モニタからダブルクリックされた場合に送信された
        * ＜入力値＞　stZoomData ステップ動作モニタ情報
        * ＜戻り値＞  なし
        ******************************************************************/
        public void SetInitDataForSFCAction(ST_SCANTIME_MEASUREMENT_ZOOM_DATA stZoomData)
        {
            m_stZoomData = stZoomData;
        }

        /*****************************************************************
        * ＜関数名＞　GetInitDataForSFCAction
        * ＜説明＞    ステップ動作モニタからダブルクリックされた場合に送信された
        * ＜入力値＞　stZoomData ステップ動作モニタ情報
        * ＜戻り値＞  なし
        ******************************************************************/
        public void GetInitDataForSFCAction(out ST_SCANTIME_MEASUREMENT_ZOOM_DATA stZoomData)
        {
            stZoomData = new ST_SCANTIME_MEASUREMENT_ZOOM_DATA();
            // Returns the zoom data last stored by SetInitDataForSFCAction.
            stZoomData = m_stZoomData;
        }

        #endregion

        #region［コンボボックスリスト作成］

        /*****************************************************************
        * ＜関数名＞　GetStepDeviceList
        * ＜説明＞    ステップ動作モニタ用ステップデバイス情報リストを作成
        * ＜入力値＞　なし
        * ＜戻り値＞　ステップデバイス情報リスト
        ******************************************************************/
        public void GetStepDeviceList(out List<ST_SCANTIME_STEPLIST> listStepList)
        {
            listStepList = new List<ST_SCANTIME_STEPLIST>();

            // The controller's out parameter replaces the list created above, so the caller
            // receives the controller's list.
            m_ICondDeviceTestController.GetStepDeviceList(out listStepList);
        }

        #endregion

        #region［PartsStep→FileStep変換関数］
        /*****************************************************************
        * ＜関数名＞　GetFileNameAndStepNo
        * ＜説明＞    Parts多重化ステップ番号→ファイル変換ステップ番号に変換す
        * ＜入力値＞  strPouName Pouファイル名
        *             iPouStepNo Pouステップ番号
        * ＜戻り値＞　ファイル名と変換後ファイルステップ番号
        ******************************************************************/

        public bool GetFileNameAndStepNo(string strPouName, int iPouStepNo,
            out string strFileName, out int iFileStepNo)
        {
            // The controller takes the step number before the POU name and returns the step number
            // before the file name, the reverse of this method's parameter order; the bool result
            // is the controller's.
            return m_ICondDeviceTestController.PartsStepNoToFileStepNo(
                iPouStepNo, strPouName,
                out iFileStepNo, out strFileName);
        }

        /*****************************************************************
        * ＜関数名＞　GetFileStepNoForSFC
        * ＜説明＞    SFC・ラダーステップ番号 からステップの番号範囲
        * ＜入力値＞  iTargetSfcStepNo SFCステップ番号
        * ＜戻り値＞　None
        ******************************************************************/
        public bool GetFileStepNoForSFC(int iTargetSfcStepNo,
                                out uint ulStartStepNo,
                                out uint ulEndStepNo)
        {
            // Both outputs start at zero because they are passed by ref below, and they stay zero
            // if the controller leaves them untouched.
            ulStartStepNo = 0;
            ulEndStepNo = 0;

            ServiceProvider serviceProvider = new ServiceProvider();
            IPLCFormatController iPLCFormatController = null;
            // A new ServiceProvider is created on each call; the other PLC format helpers repeat
            // the same lookup.
            serviceProvider.ProvideService<IPLCFormatController>(out iPLCFormatController);

            // Uses the POU id from m_stZoomData with the caller's SFC step number, so
            // SetInitDataForSFCAction must run first for the range to belong to the monitored POU.
            return iPLCFormatController.GetMeasurementTargetStepNumber(
                        m_stZoomData.ullPouId,
                        iTargetSfcStepNo,
                        ref ulStartStepNo,
                        ref ulEndStepNo);
        }

        /*****************************************************************
        * ＜関数名＞　GetFileStepNoForSfcZoomLadder
        * ＜説明＞    SFC⇒ラダーズームステップ番号 からステップの番号範囲
        * ＜入力値＞  ulStartStepNo 開始ステップ番号
        *             ulEndStepNo   終了ステップ番号
        * ＜戻り値＞　None
        ******************************************************************/
        public bool GetFileStepNoForSfcZoomLadder(ref uint ulStartStepNo, ref uint ulEndStepNo)
        {
            ServiceProvider serviceProvider = new ServiceProvider();
            IPLCFormatController iPLCFormatController = null;
            serviceProvider.ProvideService<IPLCFormatController>(out iPLCFormatController);

            // The ref values go to the controller together with the stored POU id, SFC step number
            // and action object id; what they hold on return is the converted file step range.
            return iPLCFormatController.ConvertZoomStepToFileStep(
                        m_stZoomData.ullPouId,
                        m_stZoomData.iTargetSfcStepNo,
                        m_stZoomData.iActionObjectId,
                        ref ulStartStepNo,
                        ref ulEndStepNo);

        }

        #endregion

        #region［PLC通信関数］
        /*****************************************************************
        * ＜関数名＞　GetProgramCRC
        * ＜説明＞    ラダー、PouファイルのCRCを取得する。
        * ＜説明＞    ファイルデータを取得して、CRCを取り出す
        * ＜入力値＞  ラダー、Pouファイル名
        * ＜戻り値＞　ラダー、PouファイルのCRC
        ******************************************************************/
        public ulong GetProgramCRC(string szProgramName)
        {
            // Stays 0 when no program file matches the name or when no data comes back, so 0 is
            // returned in those cases.
            ulong CRC = 0;

            IElement TargetFile = null;
            List<byte> CrcExtractBinaryData = new List<byte>();

            using (EntityProvider aProvider = new EntityProvider())
            {
                IRoot root = aProvider.FindRoot("Project");
                // Collects the program file elements under the project root and picks the first
                // whose name matches case-insensitively.
                TargetFile = SearchTargetFileElementAtName(szProgramName, ((IElement)root).FindDescendants(Project.Types.ProgramFile));
            }

            ServiceProvider serviceProvider = new ServiceProvider();
            IPLCFormatController iPLCFormatController = null;
            serviceProvider.ProvideService<IPLCFormatController>(out iPLCFormatController);

            if (TargetFile != null)
            {
                // Reads the program data of the matched file under the fixed name "Program.qpg"
                // into CrcExtractBinaryData.
                iPLCFormatController.GetPLCData_Program(TargetFile.ElemId, "Program.qpg", CrcExtractBinaryData, false);

                // An empty result skips extraction, which indexes the list from byte 0 onward.
                if (0<CrcExtractBinaryData.Count)
                {
                    CRC = ExtractionCRC64AtFileData(CrcExtractBinaryData);
                }
            }
            return CRC;
        }

        /*****************************************************************
        * ＜関数名＞　SearchTargetFileElementAtName
        * ＜説明＞    指定したファイルがプロジェクト内に存在するかどう
        * ＜入力値＞  targetFileName ファイル名(ファイル名に拡張子は含まない)
        *             FileElements   探索対象ファイル
        * ＜戻り値＞　見つかったファイル(無い場合はnull)
        ******************************************************************/
        private IElement SearchTargetFileElementAtName(string targetFileNameNonEx, IElement[] FileElements)
        {
            IElement TargetFile = null;
            if (FileElements != null)
            {
                // FirstOrDefault gives null when nothing matches, and a null array also gives
                // null; if two files match, the first in FindDescendants order wins.
                TargetFile = FileElements.FirstOrDefault((file) =>
                {
                    // Both sides are upper-cased with the same culture, so "main" and "MAIN"
                    // match.
                    return (file.Name.ToUpper(Standard.Managed.Globalization.GXW3CultureInfo.CurrentCulture) ==
                        targetFileNameNonEx.ToUpper(Standard.Managed.Globalization.GXW3CultureInfo.CurrentCulture));
                });
            }
            return TargetFile;
        }

        /*****************************************************************
        * ＜関数名＞　ExtractionCRC64AtFileData
        * ＜説明＞    ファイルデータからCRCを取り出す関数
        * ＜入力値＞  バイナリデータ
        * ＜戻り値＞　CRC
        ******************************************************************/
        private UInt64 ExtractionCRC64AtFileData(List<byte> ucBinaryData)
        {
            ServiceProvider serviceProvider = new ServiceProvider();
            IPLCFormatController iPLCFormatController = null;
            serviceProvider.ProvideService<IPLCFormatController>(out iPLCFormatController);

            // リクエスト受け取り時の形式に調整
            iPLCFormatController.TrimHeaderData(ucBinaryData);

            // CRC前半部
            UInt64 pNextAddress = (UInt64)ucBinaryData[3] << 24;
            pNextAddress = pNextAddress + ((UInt64)ucBinaryData[2] << 16);
            pNextAddress = pNextAddress + ((UInt64)ucBinaryData[1] << 8);
            pNextAddress = pNextAddress + ((UInt64)ucBinaryData[0]);

            // CRC後半部
            return (((UInt64)ucBinaryData[(int)(pNextAddress - 1)] << 56)
                         + ((UInt64)ucBinaryData[(int)(pNextAddress - 2)] << 48)
                         + ((UInt64)ucBinaryData[(int)(pNextAddress - 3)] << 40)
                         + ((UInt64)ucBinaryData[(int)(pNextAddress - 4)] << 32)
                         + ((UInt64)ucBinaryData[(int)(pNextAddress - 5)] << 24)
                         + ((UInt64)ucBinaryData[(int)(pNextAddress - 6)] << 16)
                         + ((UInt64)ucBinaryData[(int)(pNextAddress - 7)] << 8)
                         + ((UInt64)ucBinaryData[(int)(pNextAddress - 8)]));
        }

        /*****************************************************************
        * ＜関数名＞　CheckConnect
        * ＜説明＞    PLCと通信するか確認する
        * ＜入力値＞  なし
        * ＜戻り値＞　接続状態（true：接続　false：非接続）
        ******************************************************************/
        public bool CheckConnect()
        {
            bool bRet = true;

            int iRetCode = 0;
            uint ulCpuStatus = 0;
            string szCpuTypeName = "";
            int lPcpuTypeCode = 0;
            int lCpuSeriesCode = 0;
            ushort[] usCpuSupportStatus = new ushort[4];
            uint ulErrorCodeInDNAVI = 0;
            uint ulErrorCodeInDNAVI2 = 0;
            ushort usRomRamFlag = 0;

            // The function proxy obtained here is released at the end, whether or not the query
            // succeeded.
            IDNavi_PcEasyFunctionOperationLiteProxy functionProxy = m_IDNavi.GetDNavi_PcEasyFunctionProxy();

            // Only the return code decides the result; the CPU status, type name, codes and
            // support words filled by reference are not used afterwards.
            iRetCode = functionProxy.NeoWhoAreYou(
                ref ulCpuStatus,
                1,
                ref szCpuTypeName,
                1,
                ref lPcpuTypeCode,
                ref lCpuSeriesCode,
                ref usCpuSupportStatus,
                1,
                ref ulErrorCodeInDNAVI,
                ref usRomRamFlag);

            if (iRetCode != 0)
            {
                // Asks DNavi to show its error message; a failed query makes the method return
                // false.
                iRetCode = m_IDNavi.ShowNaviErrorMessage(ref ulErrorCodeInDNAVI2);
                bRet = false;
            }

            functionProxy.ReleasePCEasyFunction();

            return bRet;

        }

        /*****************************************************************
        * ＜関数名＞　CheckSupportBitScanTime
        * ＜説明＞    CpuがScanTimeBit測定対応をしているか確認する
        * ＜入力値＞  out bool メッセージ必要か
        * ＜戻り値＞　bool 対応状態
        ******************************************************************/
        public bool CheckSupportBitScanTime(out bool bNeedShowMessage)
        {
            bNeedShowMessage = false;

            int iRet = 0;
            // Eight words receive the CPU support status; only word 3 is inspected below.
            ushort[] aData = new ushort[8];         // CPU対応状態獲得時のNaviで使用して応答用

            // CPU対応状態獲得
            iRet = m_IDNavi.GetDNavi_PcEasyFunctionProxy().GetCpuSupportStatusForR(ref aData);
            if (iRet == 0)
            {
                // Bit 0x0800 of word 3 marks support. For example, aData[3] = 0x0801 passes and
                // 0x07FF fails, and the failing case asks the caller to show its own message.
                if ((aData[3] & 0x0800) == 0)
                {
                    bNeedShowMessage = true;
                    return false;
                }
            }
            else
            {
                uint ulErrorCodeInDNAVI = 0;
                // On a failed query DNavi shows its error, so bNeedShowMessage stays false and the
                // caller has nothing more to show.
                iRet = m_IDNavi.ShowNaviErrorMessage(ref ulErrorCodeInDNAVI);
                return false;
            }

            return true;
        }

        /*****************************************************************
        * ＜関数名＞　RegistScanTimeMeasurement
        * ＜説明＞    ScanTime取得用データの設定
        * ＜入力値＞　ST_SCANTIME_MEASUREMENT_REGIST_DATA stScanTimeRegistData 測定データ
        *             int 処理結果 0:正常 10:拡張ファイル中止 11:測定対象なし
        * ＜戻り値＞　bool ScanTimeMeasurement
        ******************************************************************/
        public bool RegistScanTimeMeasurement(
            ST_SCANTIME_MEASUREMENT_REGIST_DATA stScanTimeRegistData,
            out int iReturnCode)
        {
            // Zero also stays the code when a failure is shown through DNavi instead of being
            // mapped to 10 or 11.
            iReturnCode = 0;

            IDNavi_PcHighSpeedOperationLiteProxy highSpeedProxy = null;
            highSpeedProxy = m_IDNavi.GetDNavi_PcHighSpeedOperationProxy();

            ST_STEPNAME_HIGH stStartStep;
            // The registration data is copied field by field into the high-speed step structure,
            // first for the start step and then for the end step.
            stStartStep.usPattern = stScanTimeRegistData.stStartStep.wPattern;
            stStartStep.usSfcBlockNumber = stScanTimeRegistData.stStartStep.wSfcBlockNumber;
            stStartStep.usSfcStepNumber = stScanTimeRegistData.stStartStep.wSfcStepNumber;
            stStartStep.ulSequenceStepNumber = stScanTimeRegistData.stStartStep.dwSequenceStepNumber;

            ST_STEPNAME_HIGH stEndStep;
            stEndStep.usPattern = stScanTimeRegistData.stEndStep.wPattern;
            stEndStep.usSfcBlockNumber = stScanTimeRegistData.stEndStep.wSfcBlockNumber;
            stEndStep.usSfcStepNumber = stScanTimeRegistData.stEndStep.wSfcStepNumber;
            stEndStep.ulSequenceStepNumber = stScanTimeRegistData.stEndStep.dwSequenceStepNumber;

            // PCStatusOpen must succeed before ScanTimeRegist2. If it fails, registration is not
            // attempted and the failure path below runs with the open's return code.
            int iRetCode = highSpeedProxy.PCStatusOpen();
            if (iRetCode == 0)
            {
                bOpenFlg = true;
                // Reads the program CRC for the same file name; a file not found in the project
                // sends CRC 0.
                iRetCode = highSpeedProxy.ScanTimeRegist2(
                    stScanTimeRegistData.szFileName,
                    GetProgramCRC(stScanTimeRegistData.szFileName),
                    stStartStep,
                    stEndStep,
                    stScanTimeRegistData.lStatus);
            }

            if (iRetCode != 0)
            {
                uint ulErrorCodeInDNAVI = 0;
                m_IDNavi.GetLastCompositeErrorCode(ref ulErrorCodeInDNAVI);
                // Any other composite error is shown by DNavi, which leaves iReturnCode at 0 for
                // the caller.
                if ((ES_ERRCODE_4022 != ulErrorCodeInDNAVI) &&
                    (ES_ERRCODE_4068 != ulErrorCodeInDNAVI))
                {
                    uint ulErrorCodeInDNAVI2 = 0;
                    m_IDNavi.ShowNaviErrorMessage(ref ulErrorCodeInDNAVI2);
                }
                else
                {
                    iReturnCode = ((ES_ERRCODE_4022 == ulErrorCodeInDNAVI) ? 10 : 11);
                }
                // Closes the status only if it is still marked open, then reports failure.
                if (bOpenFlg)
                {
                    highSpeedProxy.PCStatusClose();
                    bOpenFlg = false;
                }
                return false;
            }
            return true;
        }

        /*****************************************************************
        * ＜関数名＞　FreeScanTimeMeasurement
        * ＜説明＞    ScanTime取得用データの解除
        * ＜入力値＞　int lStatus
        * ＜戻り値＞  bool 処理結果
        ******************************************************************/
        public bool FreeScanTimeMeasurement(int lStatus)
        {
            bool bRet = true;

            IDNavi_PcHighSpeedOperationLiteProxy highSpeedProxy = null;
            highSpeedProxy = m_IDNavi.GetDNavi_PcHighSpeedOperationProxy();

            // The status value is passed straight to ScanTimeFree; an error is shown by DNavi and
            // makes the result false.
            int iRetCode = highSpeedProxy.ScanTimeFree(lStatus);
            if (iRetCode != 0)
            {
                uint ulErrorCodeInDNAVI = 0;
                m_IDNavi.ShowNaviErrorMessage(ref ulErrorCodeInDNAVI);
                bRet = false;
            }
            // The status opened at registration is closed here even when freeing failed, so the
            // next registration starts with a fresh open.
            if (bOpenFlg)
            {
                highSpeedProxy.PCStatusClose();
                bOpenFlg = false;
            }
            return bRet;
        }

        /*****************************************************************
        * ＜関数名＞　GetScanTimeDetail
        * ＜説明＞    ScanTime取得データを取得する
        * ＜入力値＞　int 測定終了状態 中間値：測定中、ステップ繰り返し実行完了：測定終了
        *             uint 取得時間
        * ＜戻り値＞  bool 処理結果
        ******************************************************************/
        public bool GetScanTimeDetail(ref int lExecuteFlag, ref uint lMicroSecond, ref uint lFirstData, ref uint lNowData, ref uint lMaxData, ref uint lMinData)
        {
            IDNavi_PcHighSpeedOperationLiteProxy highSpeedProxy = null;
            highSpeedProxy = m_IDNavi.GetDNavi_PcHighSpeedOperationProxy();

            // Each call fills the six caller variables by reference with the execute flag and the
            // timing values returned by the CPU.
            int iRetCode = highSpeedProxy.GetScanTimeDetail2(
                ref lExecuteFlag,
                ref lMicroSecond, ref lFirstData, ref lNowData, ref lMaxData, ref lMinData);

            if (iRetCode != 0)
            {
                uint ulErrorCodeInDNAVI = 0;
                // ラストエラーコードの取得
                m_IDNavi.GetLastCompositeErrorCode(ref ulErrorCodeInDNAVI);

                // 機能でモニタしている場合、最後の通信は通信エラーで返ってくる。
                if ((ESCOMM_USBD_SEND_ERR == ulErrorCodeInDNAVI) && m_bGXW3FunctionMonitor)
                {
                    m_bGXW3FunctionMonitor = false;
                }
                else
                {
                    // モニタではない場合はエラーを表示する
                    uint ulErrorCodeInDNAVI2 = 0;
                    m_IDNavi.ShowNaviErrorMessage(ref ulErrorCodeInDNAVI2);                
                }
                // Every failure, absorbed or shown, closes the status and returns false, so a
                // later FreeScanTimeMeasurement finds bOpenFlg cleared and skips the close.
                if (bOpenFlg)
                {
                    highSpeedProxy.PCStatusClose();
                    bOpenFlg = false;
                }
                return false;
            }
            return true;
        }

        #endregion

        #region GX Worksでモニタしていてか確認する

        /*****************************************************************
        * ＜関数名＞　IsMonitor
        * ＜説明＞    機能でモニタしているか確認
        * ＜入力値＞
        * ＜戻り値＞　bool モニタしいていたら、trueを返す
        ******************************************************************/
        private bool IsMonitor()
        {
            bool bIsMonitor = false;

            // A fresh provider is created per call; IsMonitor runs only from Initialize.
            ServiceProvider serviceProvider = new ServiceProvider();
            Controller.Monitor.Managed.IMonitorController imonitorController = null;

            serviceProvider.ProvideService<Controller.Monitor.Managed.IMonitorController>(out imonitorController);

            // With no monitor controller available, the result stays false.
            if (imonitorController != null)
            {
                // The result is true if any one of the five monitor types is active, each queried
                // with NoId; evaluation stops at the first active one.
                if (imonitorController.IsMonitor(SystemInfo.IMonitorStatusEventKeyValues.MONITOR_TYPE_WORK_WINDOW, NoId) ||
                    imonitorController.IsMonitor(SystemInfo.IMonitorStatusEventKeyValues.MONITOR_TYPE_PROGRAM_LIST, NoId) ||
                    imonitorController.IsMonitor(SystemInfo.IMonitorStatusEventKeyValues.MONITOR_TYPE_INTERRUPT_PROGRAM, NoId) ||
                    imonitorController.IsMonitor(SystemInfo.IMonitorStatusEventKeyValues.MONITOR_TYPE_WATCH, NoId) ||
                    imonitorController.IsMonitor(SystemInfo.IMonitorStatusEventKeyValues.MONITOR_TYPE_DATAFLOW, NoId))
                {
                    bIsMonitor = true;
                }
                else
                {
                    bIsMonitor = false;
                }
            }

            return bIsMonitor;
        }

        #endregion
    }
}
