/*
 * Runs a safety data check against a connected controller and serves as the callback target for
 * the dialogs it opens. DoModal creates the model, reads the connection info and the system date,
 * and switches the connection to a standby CPU through a redundant-controller service. It fetches
 * the main data list, restores the connection and then shows the main dialog modally. While that
 * dialog is open, it calls back into the ISafetyDataCheck members to open detail dialogs for a
 * row, switch between the full and extracted list, export CSV and close dialogs. Those members
 * depend on the model, dialog, lists and flags that DoModal and the setters leave in the fields,
 * so DoModal must run first.
 */
namespace Mileria.GXW3.Dialog.Online.OnlineOperation.SafetyDataCheck.Managed
{
    using Mileria.GXW3.Resource.Common;
    using Mileria.GXW3.Resource.StringTable.Managed;
    using Mileria.GXW3.ServiceBus.Managed;
    using Mileria.GXW3.ServiceBus.Managed.Dialog;
    using Mileria.GXW3.Controller.Help.Managed.EManualController;
    using Mileria.GXW3.Controller.Online.Managed.OnlineOperation.CommonOperation;
    using Mileria.GXW3.Controller.Online.Managed.OnlineOperation.SafetyModeChg;
    using System;
    using System.Collections.Generic;
    using System.Windows.Forms;

    /// <summary>
    /// SafetyDataChkCtrlクラス
    /// </summary>
    /// <remarks>安全データチェックを制御するコントローラクラスです。</remarks>
    public class SafetyDataChkCtrl : ISafetyDataCheck, IDialog, IDisposable
    {
        /// <summary>安全データチェックモデル</summary>
        private SafetyDataChkModel m_SafetyDataCheckModel;
        /// <summary>安全データチェックダイアログ</summary>
        private SafetyDataChkDlg m_SafetyDataCheckDlg = null;
        /// <summary>安全データチェック詳細ダイアログ</summary>
        private SafetyDataChkDtlDlg m_SafetyDataCheckDetailDlg = null;
        /// <summary>プロジェクト変更履歴詳細ダイアログ</summary>
        private SafetyPrjHistDtlDlg m_projectHistoryDetailDlg = null;
        /// <summary>ユーザ認証設定状態</summary>
        private bool m_IsUserAuthority;
        /// <summary>プロジェクト変更履歴状態</summary>
        private bool m_IsProjectHistory;
        /// <summary>抜粋表示状態</summary>
        private bool m_IsExtraction;
        /// <summary>システム日時当月日付</summary>
        private string szDateTime = string.Empty;
        /// <summary>接続情報</summary>
        private ST_SAFETYCHK_CON_INFO stConnectInfo;
        /// <summary>メインリスト</summary>
        private List<ST_SAFETYCHK_MAINDATA_INFO> m_MainDataList = new List<ST_SAFETYCHK_MAINDATA_INFO>();
        /// <summary>抜粋リスト</summary>
        private List<ST_SAFETYCHK_MAINDATA_INFO> m_ExtractionDataList = new List<ST_SAFETYCHK_MAINDATA_INFO>();
        /// <summary>詳細変更履歴リスト</summary>
        private List<ST_DETAILHISTORY_INFO> m_DetailHistoryList = new List<ST_DETAILHISTORY_INFO>();
        /// <summary>プロジェクト変更履歴リスト</summary>
        private List<ST_SAFETYMODEHISTORY_INFO> m_SafetyModeHistoryList = new List<ST_SAFETYMODEHISTORY_INFO>();
        /// <summary> 抜粋リスト作成実施状態</summary>
        private bool m_bExtractionCreate;
        /// <summary>接続するナビ機能ID(Fixed value)</summary>
        private const int lDNaviFunctionGroupID = 2;
        /// <summary>重複CPU(Fixed value)</summary>
        private const int iSubFunctionID = 66;
        /// <summary>データ取得失敗時に出力するエラーコード</summary>
        private const int ERR_DATA_ACQUISITION_FAILURE = 2000;

        #region 外部イベント
        #region コンストラクタ・デストラクタ
        /// <summary>
        /// SafetyDataChkCtrlクラス コンストラクタ
        /// </summary>
        /// <remarks>主にクラス初期化処理を行います。</remarks>
        public SafetyDataChkCtrl()
        {
            m_MainDataList.Clear();
            m_DetailHistoryList.Clear();
            m_SafetyModeHistoryList.Clear();
            m_ExtractionDataList.Clear();
        }
        /// <summary>
        /// SafetyDataChkCtrlクラス デストラクタ
        /// </summary>
        ~SafetyDataChkCtrl() { }
        #endregion
        #region IDisposeメンバ
        /// <summary>
        /// Dispose
        /// </summary>
        public void Dispose(){ }
        #endregion

        #region IDialogメンバ
        
        /// <summary>
        /// DoModal
        /// </summary>
        /// <returns>ダイアログ戻り値</returns>
        public virtual DialogResult DoModal()
        {
            #region MemberValues
            DialogResult dlgResult = DialogResult.Cancel;
            // Stays zero until a model call fills it in, so errors raised before GetConnectionInfo
            // are reported with code 0.
            uint uErrCode = 0;
            #endregion
            #region ProcessStart
            try
            {
                m_SafetyDataCheckModel = new SafetyDataChkModel();
                // Initialize receives this controller, so the model is tied to it before any data
                // call is made.
                ReturnType Ret = m_SafetyDataCheckModel.Initialize(this);
                if (ReturnType.Success != Ret)
                {
                    // An Initialize failure is shown with uErrCode still 0; for FailErrCode, the
                    // message lookup therefore runs on code 0.
                    DispErrorDialog(Ret, uErrCode);
                    return DialogResult.Abort;
                }

                //接続情報取得
                Ret = m_SafetyDataCheckModel.GetConnectionInfo(ref stConnectInfo, ref uErrCode);
                //ユーザ認証ダイアログでキャンセル
                if (ReturnType.UserAuthCancel == Ret)
                {
                    // A cancelled user-authentication dialog ends the run quietly with Abort and
                    // no error message, unlike every other failure here.
                    return DialogResult.Abort;
                }
                if (ReturnType.Success != Ret)
                {
                    DispErrorDialog(Ret, uErrCode);
                    return DialogResult.Abort;
                }

                //システム日付周辺の取得
                Ret = m_SafetyDataCheckModel.GetSystemDate(ref szDateTime);
                // GetSystemDate takes no error code, so a failure here is reported with whatever
                // code GetConnectionInfo left in uErrCode.
                if (ReturnType.Success != Ret)
                {
                    DispErrorDialog(Ret, uErrCode);
                    return DialogResult.Abort;
                }

                //スタンバイCPUへの切替
                ServiceProvider provider = new ServiceProvider();
                IRedundantController iRedunCtrlm = null;
                // The redundant-controller service is obtained through the service provider; if
                // none is supplied, it is reported as a system error.
                provider.ProvideService(out iRedunCtrlm);
                if (null == iRedunCtrlm)
                {
                    DispErrorDialog(ReturnType.SysErr, uErrCode);
                    return DialogResult.Abort;
                }
                // The two fixed constants are handed to the redundant controller before the switch
                // and are used as they stand.
                iRedunCtrlm.SetInitialParameter(iSubFunctionID, lDNaviFunctionGroupID);
                // A return value of 0 means the connection now goes to the standby CPU; any other
                // value is passed unchanged to ShowNaviErrorMessage in the else branch.
                uint uiRet = iRedunCtrlm.ReplaceConnectCpu(true);
                if (0 == uiRet)
                {
                    //メインリスト取得
                    Ret = m_SafetyDataCheckModel.GetMainDataInfo(ref m_MainDataList, ref uErrCode);
                    if (ReturnType.Success != Ret)
                    {
                        // The first failure is always shown, even when the logon-and-retry below
                        // then succeeds.
                        DispErrorDialog(Ret, uErrCode);
                        //ユーザ認証ログオンエラーの場合
                        if (m_SafetyDataCheckModel.IsUserAuthenticattionLogoneError(uErrCode))
                        {
                            // A logon dialog is offered only when the model classifies uErrCode as
                            // a user-authentication logon error; a return of 0 allows exactly one
                            // retry of the fetch.
                            uint logonRet = m_SafetyDataCheckModel.ShowUserAuthLogonDlgToPLC();
                            if (0 == logonRet)
                            {
                                //メインリスト再取得
                                Ret = m_SafetyDataCheckModel.GetMainDataInfo(ref m_MainDataList, ref uErrCode);
                                if (ReturnType.Success != Ret)
                                {
                                    DispErrorDialog(Ret, uErrCode);
                                }
                            }
                        }

                        // Ret is still a failure if the error was not a logon error, the logon
                        // returned nonzero, or the retry failed; each of these ends in Abort.
                        if (ReturnType.Success != Ret)
                        {
                            // The connection is switched back before returning, so an aborted run
                            // does not leave the session pointed at the standby CPU.
                            iRedunCtrlm.RestoreConnectCpu();
                            return DialogResult.Abort;
                        }
                    }

                    //CPU切替復旧
                    iRedunCtrlm.RestoreConnectCpu();

                    //ユーザ認証確認
                    m_IsUserAuthority = m_SafetyDataCheckModel.IsUserAuthority();

                    //ダイアログの表示
                    m_SafetyDataCheckDlg = new SafetyDataChkDlg();
                    // Initialize(this) comes before the setters, so the dialog can reach this
                    // controller for strings, fonts, help and button callbacks.
                    m_SafetyDataCheckDlg.Initialize(this);
                    m_SafetyDataCheckDlg.StartPosition = FormStartPosition.CenterScreen;
                    m_SafetyDataCheckDlg.SetSystemDate(szDateTime);
                    m_SafetyDataCheckDlg.SetConnectionInfo(stConnectInfo);
                    m_SafetyDataCheckDlg.SetUserAuthority(m_IsUserAuthority);
                    m_SafetyDataCheckDlg.SetDisplayData(m_MainDataList);
                    // Blocks until the main dialog closes; the callback methods below run during
                    // this call, and the dialog's result becomes the return value.
                    dlgResult = m_SafetyDataCheckDlg.ShowDialog();
                }
                else
                {
                    //ナビゲートエラー
                    iRedunCtrlm.ShowNaviErrorMessage(uiRet);
                    dlgResult = DialogResult.Abort;
                }
            }
            catch (Exception)
            {
                DispErrorDialog(ReturnType.SysErr, uErrCode);
                dlgResult = DialogResult.Abort;
            }
            #endregion
            return dlgResult;
        }

        /// <summary>
        /// DoModeless
        /// </summary>
        /// <param name="Parent">親ウィンドウハンドル</param>
        /// <returns>処理結果</returns>
        public virtual bool DoModeless(IntPtr Parent)
        {
            return true;
        }
                
        /// <summary>
        /// DoModeless
        /// </summary>
        /// <returns>処理結果</returns>
        public virtual bool DoModeless()
        {
            return true;
        }
        
        /// <summary>
        /// Close
        /// </summary>
        /// <returns>処理結果</returns>
        public virtual bool Close()
        {
            return true;
        }
        
        /// <summary>
        /// DoActive
        /// </summary>
        /// <returns>処理結果</returns>
        public virtual bool DoActive()
        {
            return true;
        }
        #endregion
        #endregion

        #region 内部処理
        #region ISafetyDataCheck メンバ

        /// <summary>
        /// メインデータグリッド詳細ボタンクリック
        /// </summary>
        /// <param name="IndexRowNum">詳細対象行番</param>
        public void CheckDetailDlgView(int IndexRowNum)
        {
            #region MemberValues
            ReturnType Ret = ReturnType.Success;
            uint uErrCode = 0;
            List<ST_SAFETYCHK_MAINDATA_INFO> DisplayList;
            ST_SAFETYCHK_MAINDATA_INFO stSafetyChkMainDataInfo = new ST_SAFETYCHK_MAINDATA_INFO();
            #endregion
            #region ProcessStart

            //Extract is true and then extracted list is assigned to DisplayList otherwise assign MainList to DisplayList
            if(true == m_IsExtraction)
            {
                DisplayList = m_ExtractionDataList;
            }
            else
            {
                DisplayList = m_MainDataList;
            }


            Ret = m_SafetyDataCheckModel.FindListTargetRowData(DisplayList, IndexRowNum, ref stSafetyChkMainDataInfo);
            // Any failure to find the row is reported as a system error, whatever Ret the model
            // returned.
            if (ReturnType.Success != Ret)
            {
                DispErrorDialog(ReturnType.SysErr, uErrCode);
                return;
            }

            try
            {
                //プロジェクト変更履歴判定
                if (true == m_IsProjectHistory)
                {
                    //表示名からアイテム名変換
                    bool bErrChg = false;
                    // The display name is converted to an item name and written back into the
                    // local row data; that converted name then keys both history lookups below.
                    bErrChg = m_SafetyDataCheckModel.ChangeDispNameToItemName(stSafetyChkMainDataInfo.iFileType, stSafetyChkMainDataInfo.szItemName, ref stSafetyChkMainDataInfo.szItemName);
                    if (false == bErrChg)
                    {
                        DispErrorDialog(ReturnType.SysErr, uErrCode);
                        return;
                    }

                    //詳細変更履歴一覧取得
                    List<ST_DETAILHISTORY_INFO> DetailHistoryList = new List<ST_DETAILHISTORY_INFO>();
                    DetailHistoryList.Clear();
                    Ret = m_SafetyDataCheckModel.GetDetailHistoryInfo(stSafetyChkMainDataInfo.szItemName, ref DetailHistoryList, ref uErrCode);
                    if (ReturnType.Success != Ret)
                    {
                        DispErrorDialog(Ret, uErrCode);
                        return;
                    }

                    //プロジェクト変更履歴一覧取得
                    List<ST_SAFETYMODEHISTORY_INFO> SafetyModeHistoryList = new List<ST_SAFETYMODEHISTORY_INFO>();
                    SafetyModeHistoryList.Clear();
                    Ret = m_SafetyDataCheckModel.GetSafetyModeHistoryInfo(stSafetyChkMainDataInfo.szItemName, ref SafetyModeHistoryList, ref uErrCode);
                    if (ReturnType.Success != Ret)
                    {
                        DispErrorDialog(Ret, uErrCode);
                        return;
                    }

                    //プロジェクト変更履歴詳細ダイアログ表示
                    m_projectHistoryDetailDlg = new SafetyPrjHistDtlDlg();
                    m_projectHistoryDetailDlg.Initialize(this);
                    // The main dialog becomes the owner, so the detail dialog stays above it.
                    m_projectHistoryDetailDlg.Owner = (Form)m_SafetyDataCheckDlg;
                    m_projectHistoryDetailDlg.SetDisplayData(DetailHistoryList, SafetyModeHistoryList);
                    m_projectHistoryDetailDlg.StartPosition = FormStartPosition.CenterScreen;
                    // Modal: the main dialog cannot be used until this detail dialog closes.
                    m_projectHistoryDetailDlg.ShowDialog();
                }
                //安全データチェック詳細
                else
                {
                    m_SafetyDataCheckDetailDlg = new SafetyDataChkDtlDlg();
                    m_SafetyDataCheckDetailDlg.Initialize(this);
                    m_SafetyDataCheckDetailDlg.Owner = (Form)m_SafetyDataCheckDlg;
                    // The safety mode shown comes from the connection info read in DoModal, not
                    // from the selected row.
                    m_SafetyDataCheckDetailDlg.SetDisplayData(stSafetyChkMainDataInfo, stConnectInfo.szSafetyMode);
                    m_SafetyDataCheckDetailDlg.StartPosition = FormStartPosition.CenterScreen;
                    m_SafetyDataCheckDetailDlg.ShowDialog();
                }
            }
            catch (Exception)
            {
                // After a system-error message, the flag decides which detail dialog field is
                // disposed and cleared, so no half-built form stays referenced.
                DispErrorDialog(ReturnType.SysErr, uErrCode);
                //本処理エラーの場合はクローズする
                if (m_IsProjectHistory)
                {
                    if (null != m_projectHistoryDetailDlg)
                    {
                        m_projectHistoryDetailDlg.Dispose();
                        m_projectHistoryDetailDlg = null;
                    }
                }
                else
                {
                    if (null != m_SafetyDataCheckDetailDlg)
                    {
                        m_SafetyDataCheckDetailDlg.Dispose();
                        m_SafetyDataCheckDetailDlg = null;
                    }
                }
            }
            #endregion
        }

        /// <summary>
        /// 閉じるボタンクリック
        /// </summary>
        /// <returns>処理結果</returns>
        public bool PushButtonClose(DisplayID id)
        {
            #region ProcessStart
            bool bRet = true;
            // Each known DisplayID disposes the matching dialog and clears its field, which
            // expects that dialog to have been created; an unknown ID touches nothing and returns
            // false.
            switch (id)
            {
                case DisplayID.DISPID_SafetyDataCheckDialog:
                    m_SafetyDataCheckDlg.Dispose();
                    m_SafetyDataCheckDlg = null;
                    break;
                case DisplayID.DISPID_SafetyDataCheckDetailDialog:
                    m_SafetyDataCheckDetailDlg.Dispose();
                    m_SafetyDataCheckDetailDlg = null;
                    break;
                case DisplayID.DISPID_SafetyProjectHistoryDetailDialog:
                    m_projectHistoryDetailDlg.Dispose();
                    m_projectHistoryDetailDlg = null;
                    break;
                default :
                    bRet = false;
                    break;
            }
            #endregion
            return bRet;
        }

        /// <summary>
        /// チェック結果CSV出力
        /// </summary>
        /// <returns>処理結果</returns>
        public ReturnType CreateCsvFile()
        {
            #region MemberValues
            ReturnType Ret = ReturnType.Success;
            uint uErrCode = 0;
            #endregion
            #region ProcessStart

            //出力対象ファイルの指定
            using (SaveFileDialog CSVSaveFileDialog = new SaveFileDialog())
            {
                // Files typed without an extension receive ".csv".
                CSVSaveFileDialog.DefaultExt = "csv";
                // The file-type filter text is taken from the string resource table through
                // GetString.
                CSVSaveFileDialog.Filter = GetString((GXW3StringID)6002001);
                // If the user cancels, Success is returned with no file written and no message
                // shown.
                if (DialogResult.OK != CSVSaveFileDialog.ShowDialog())
                {
                    return Ret;
                }
                string strFileName = CSVSaveFileDialog.FileName;
                //変更モードによって出力項目を変更
                if (true == m_IsProjectHistory)
                {
                    //プロジェクト変更履歴
                    Ret = m_SafetyDataCheckModel.CreateSafetyHistoryCsvFile(strFileName, stConnectInfo, szDateTime, m_MainDataList, ref uErrCode);
                }
                else
                {
                    //安全データチェック
                    Ret = m_SafetyDataCheckModel.CreateSafetyDataCsvFile(strFileName, stConnectInfo, szDateTime, m_MainDataList);
                }
            }
            // Any failure is shown here once, and Ret is still returned to the caller.
            if (ReturnType.Success != Ret)
            {
                DispErrorDialog(Ret, uErrCode);
            }
            #endregion
            
            return Ret;
        }
        /// <summary>
        /// 変更履歴状態設定
        /// </summary>
        /// <param name="bProjectHistoryStatus">変更履歴状態</param>
        public void SetProjectHistoryStatus(bool bProjectHistoryStatus)
        {
            //変更履歴状態設定
            m_IsProjectHistory = bProjectHistoryStatus;
        }

        /// <summary>
        /// Sets the value of Extraction
        /// </summary>
        /// <param name="bExtraction">Extraction</param>
     
        public void SetIsExtraction(bool bExtraction)
        {
            //Extraction is true then the extracted list is displayed, otherwise the main list is displayed
            m_IsExtraction = bExtraction;
           
            List<ST_SAFETYCHK_MAINDATA_INFO> ListTobeDisplayed;

            if(true == m_IsExtraction)
            {
                // The extracted list is built from the main list the first time extraction is
                // turned on and reused afterwards; nothing in the shown code clears
                // m_bExtractionCreate, so later toggles never rebuild it.
                if (false == m_bExtractionCreate)
                {
                    m_SafetyDataCheckModel.CreateExtractionDataList(m_MainDataList, ref m_ExtractionDataList);
                    m_bExtractionCreate = true;
                }
                ListTobeDisplayed = m_ExtractionDataList;
            }
            else
            {
                ListTobeDisplayed = m_MainDataList;
            }

            //Display the list
            m_SafetyDataCheckDlg.SetDisplayData(ListTobeDisplayed);
        }
        #endregion

        #region エラーダイアログ表示処理

        /// <summary>
        /// エラーダイアログ表示処理
        /// </summary>
        /// <param name="Ret">エラー種別</param>
        /// <param name="uErrCode">エラーコード</param>
        /// <remarks>エラーの内容毎に表示メッセージを切り分け、エラーダイアログを表示します。</remarks>
        private void DispErrorDialog(ReturnType Ret, uint uErrCode)
        {
            // Return types not handled below, such as Success or UserAuthCancel, show no message
            // at all.
            if (ReturnType.SysErr == Ret)
            {
                // メッセージ表示処理(システムエラー)
                SafetyDataChkMsg.Instance.ShowMessage((GXW3StringID)StringID.IDS_COMMON_MSG_EXCEPTION);
            }
            //C通信エラー
            else if (ReturnType.CnctErr == Ret)
            {
                string errorMsg = string.Empty;
                //詳細エラーコードの取得
                if (false == m_SafetyDataCheckModel.GetErrorMessage(uErrCode, ref errorMsg))
                {
                    SafetyDataChkMsg.Instance.ShowMessage((GXW3StringID)GXW3StringID.IDS_SAFETYDATACHK_107);
                }
                else
                {
                    SafetyDataChkMsg.Instance.ShowMessage(errorMsg);
                }
            }
            //処理失敗
            else if (ReturnType.Fail == Ret)
            {
                // Plain Fail ignores uErrCode and always shows the generic message.
                SafetyDataChkMsg.Instance.ShowMessage((GXW3StringID)GXW3StringID.IDS_SAFETYDATACHK_107);
            }
            //処理失敗(エラーコード)
            else if (ReturnType.FailErrCode == Ret)
            {
                //MCのデータ取得失敗時のエラーコードは、GXW3エラー一覧未登載なので、システムエラーを表示
                if (ERR_DATA_ACQUISITION_FAILURE == uErrCode)
                {
                    // メッセージ表示処理(システムエラー)
                    SafetyDataChkMsg.Instance.ShowMessage((GXW3StringID)5000001);
                    return;
                }
                
                string errorMsg = string.Empty;
                // For any other code, this follows the same lookup-or-generic pattern as the
                // connection-error branch, e.g. code 0 from an early failure goes through the
                // lookup too.
                if (!m_SafetyDataCheckModel.GetErrorMessage(uErrCode, ref errorMsg))
                {
                    SafetyDataChkMsg.Instance.ShowMessage((GXW3StringID)GXW3StringID.IDS_SAFETYDATACHK_107);
                }
                else
                {
                    //エラー対応表登録
                    SafetyDataChkMsg.Instance.ShowMessage(errorMsg);
                }
            }
        }
        #endregion

        #region 標準処理
        /// <summary>
        /// 文字列取得
        /// </summary>
        /// <param name="id">文字列ID</param>
        /// <returns>文字列リソーステーブルの文言</returns>
        public string GetString(GXW3StringID id)
        {
            // Delegates to the shared message singleton, so the dialogs read their strings from
            // the same source as the error messages.
            return SafetyDataChkMsg.Instance.GetString(id);
        }
        /// <summary>
        /// フォントクラス
        /// </summary>
        /// <param name="cFormControl">フォームコントロール</param>
        public void SetFont(System.Windows.Forms.Form cFormControl)
        {
            // Applies the font through the same singleton, so every dialog this controller creates
            // can be styled the same way.
            SafetyDataChkMsg.Instance.SetFont(cFormControl);
        }
        /// <summary>
        /// OpenHelp
        /// </summary>
        /// <param name="name">name属性</param>
        public void OpenHelp(string name)
        {
            string strErrMsg = "";

            ServiceProvider provider = new ServiceProvider();
            IEManualController iEManualcontroller = null;
            // The help controller is looked up on each call; if no service is supplied, the common
            // exception message is shown and no help opens.
            provider.ProvideService<IEManualController>(out iEManualcontroller);
            if (null == iEManualcontroller)
            {
                SafetyDataChkMsg.Instance.ShowMessage((GXW3StringID)Mileria.GXW3.Resource.Common.StringID.IDS_COMMON_MSG_EXCEPTION);
                return;
            }

            // When DispHelpID fails, its error text is shown only if it is not empty; an empty
            // text leaves the failure silent.
            if (false == iEManualcontroller.DispHelpID(name, out strErrMsg))
            {
                if (false == string.IsNullOrEmpty(strErrMsg))
                {
                    SafetyDataChkMsg.Instance.ShowMessage(strErrMsg);
                }
            }
        }
        #endregion
        #endregion
    }
}
