/*
 * Wraps the parameter checker controller obtained from the service bus and collects its results
 * for the parameter windows. ConnectChecker must succeed first, because every check and
 * pass-through call uses the controller it stores. Each Check method turns an element ID and child
 * name into an instance ID, runs one controller check, and hands any results to AppendResultData.
 * That method sorts them into three lists kept across calls: errors, warnings, and round-up
 * notices, which are also filed as warnings. The lists grow until ClearResults; the Is, Show and
 * Get methods read them through the GetResultInfo cursor, which comes back as -1 once no entry is
 * left.
 */
using System.Collections.Generic;
using System.Text;
using System.Windows.Forms;
using Mileria.GXW3.Controller.Checker.Managed;
using Mileria.GXW3.ServiceBus.Managed;
using Mileria.GXW3.Resource.StringTable.Managed;

namespace Mileria.GXW3.WorkWindow.Parameter.Common
{
    public partial class CheckerAccessor
    {
        /// <summary>
        /// Set by ConnectChecker and null until then.
        /// </summary>
        private ICheckerController m_IParameterChecker;
        /// <summary>
        /// Errors: results whose bWarning is false, plus every record created by MakeUIError.
        /// </summary>
        private CheckResultsParam m_CheckResults;
        /// <summary>
        /// Warnings, including round-up results after AppendResultData has marked them as warnings.
        /// </summary>
        private CheckResultsParam m_WarningResults;
        /// <summary>
        /// Round-up results only; each of them is also held in m_WarningResults.
        /// </summary>
        private CheckResultsParam m_RoundResults;

        public CheckerAccessor()
        {
            m_CheckResults = new CheckResultsParam();
            m_WarningResults = new CheckResultsParam();
            m_RoundResults = new CheckResultsParam();
        }

        /// <summary>
        /// チェッカーコントローラと接続する。
        /// </summary>
        /// <returns>接続 成否</returns>
        public bool ConnectChecker()
        {
            ServiceProvider provider = new ServiceProvider();
            // The controller comes back through the out argument. A null result makes the
            // connection fail, and the accessor then has no controller to call.
            provider.ProvideService(out m_IParameterChecker);

            if(m_IParameterChecker == null)
            {
                return false;
            }

            return true;
        }

        /// <summary>
        /// 「単体パラメータ」で実施するチェックを行う。
        /// </summary>
        /// <param name="llElementID">パラメータや二相資源が属している要素のインスタンス識別子（セルフスロットは-1）</param>
        /// <param name="dwNodeID">チェック対象ノードID</param>
        /// <param name="szChildElementName">チェック対象要素名</param>
        /// <returns>false:エラー</returns>
        public bool CheckSimpleParameter(uint dwNodeID, ulong llElementID, string szChildElementName)
        {
            long lInstID = 0;
            // If the instance ID cannot be resolved, the check is not run and nothing is recorded,
            // but false is still returned.
            if (false == EntityAccessor.GetUnitInstanceID(llElementID, szChildElementName, ref lInstID))
            {
                return false;
            }

            bool ret = true;
            CheckResultsParam errInfo = new CheckResultsParam();

            try
            {
                // errInfo is replaced by the controller's out result; the instance created above
                // only serves as an initial value.
                m_IParameterChecker.CheckSimpleParameter(lInstID, dwNodeID, out errInfo);
                if (errInfo.IsExgistResult() == true)
                {
                    // Returns false only when at least one non-warning result was recorded. A
                    // check that produces only warnings or round-up notices still returns true,
                    // although those results are kept for display.
                    if (AppendResultData(errInfo))
                    {
                        ret = false;
                    }
                }
            }
            catch (CheckerControllerException )
            {
                // A controller exception counts as failure but records nothing, so IsError keeps
                // its previous answer.
                ret = false;
            }

            return ret;
        }
        /// <summary>
        /// 「単体パラメータ」で実施するチェックを行うを強制的に行う。
        /// </summary>
        /// <param name="llElementID">パラメータや二相資源が属している要素のインスタンス識別子（セルフスロットは-1）</param>
        /// <param name="dwNodeID">チェック対象ノードID</param>
        /// <param name="szChildElementName">チェック対象要素名</param>
        /// <returns>false:エラー</returns>
        public bool CheckSimpleParameterForce(uint dwNodeID, ulong llElementID, string szChildElementName)
        {
            long lInstID = 0;
            if (false == EntityAccessor.GetUnitInstanceID(llElementID, szChildElementName, ref lInstID))
            {
                return false;
            }

            bool ret = true;
            CheckResultsParam errInfo = new CheckResultsParam();

            try
            {
                // Same flow as CheckSimpleParameter, but it calls the controller's forced variant
                // of the simple check.
                m_IParameterChecker.CheckSimpleParameterForce(lInstID, dwNodeID, out errInfo);
                if (errInfo.IsExgistResult() == true)
                {
                    if (AppendResultData(errInfo))
                    {
                        ret = false;
                    }
                }
            }
            catch (CheckerControllerException )
            {
                ret = false;
            }

            return ret;
        }


        /// <summary>
        /// 「チャネルパラメータ」で実施するチェックを行う
        /// </summary>
        /// <param name="llElementID">パラメータや二相資源が属している要素のインスタンス識別子（セルフスロットは-1）</param>
        /// <param name="dwNodeID">チェック対象ノードID</param>
        /// <param name="szChildElementName">チェック対象要素名</param>
        /// <returns>false:エラー</returns>
        public bool CheckChannelParameter(uint dwNodeID, uint dwValueIndex, ulong llElementID, string szChildElementName)
        {
            long lInstID = 0;
            if (false == EntityAccessor.GetUnitInstanceID(llElementID, szChildElementName, ref lInstID))
            {
                return false;
            }

            bool ret = true;
            CheckResultsParam errInfo = new CheckResultsParam();

            try
            {
                // Value index 0 selects the ordinary simple check; any other index runs the FXV
                // check for that index.
                if (dwValueIndex == 0)
                {
                    // 「パラメータ（B、W、T、C、SB、SW）」の設定
                    m_IParameterChecker.CheckSimpleParameter(lInstID, dwNodeID, out errInfo);
                }
                else
                {
                    // 「パラメータ（FXV）」の設定
                    m_IParameterChecker.CheckSimpleParameterFXV(lInstID, dwNodeID, dwValueIndex, out errInfo);
                }

                if (errInfo.IsExgistResult() == true)
                {
                    AppendResultData(errInfo);
                }
                // Unlike the other checks, this returns false whenever any result exists,
                // including warnings and round-up notices.
                ret = !errInfo.IsExgistResult();
            }
            catch (CheckerControllerException )
            {
                ret = false;
            }

            return ret;
        }

        /// <summary>
        /// 「複数パラメータ」で実施するチェックを行う
        /// </summary>
        /// <param name="llElementID">パラメータや二相資源が属している要素のインスタンス識別子（セルフスロットは-1）</param>
        /// <param name="dwNodeID">チェック対象ノードID</param>
        /// <param name="szChildElementName">チェック対象要素名</param>
        /// <returns>false:エラー</returns>
        public bool CheckMultipleParameter(uint dwNodeID, ulong llElementID, string szChildElementName)
        {
            long lInstID = 0;
            if (false == EntityAccessor.GetUnitInstanceID(llElementID, szChildElementName, ref lInstID))
            {
                return false;
            }

            bool ret = true;
            CheckResultsParam errInfo = new CheckResultsParam();

            try
            {

                m_IParameterChecker.CheckMultipleParameter(lInstID, dwNodeID, out errInfo);
                if (errInfo.IsExgistResult() == true)
                {
                    if (AppendResultData(errInfo))
                    {
                        ret = false;
                    }
                }
            }
            catch (CheckerControllerException )
            {
                ret = false;
            }

            return ret;
        }

        /// <summary>
        /// ネットワーク登録最大台数チェックを行う
        /// </summary>
        /// <param name="szCreateUnitKind">"CPUユニット(ローカル)"/"入出力拡張ユニット(ローカル)"/"ネットワークユニット"/"高速カウンタユニット"/"パルスユニット"/
        /// "位置決めユニット"/"アナログユニット"/"スロット未装着"のいずれかが入る</param>
        /// <returns>false:エラー</returns>
        public bool CheckNetworkUnitMaxCount(string szCreateUnitKind)
        {
            bool ret = true;
            CheckResultsParam errInfo = new CheckResultsParam();

            try
            {

                // No instance ID lookup is needed here, because the controller receives only the
                // unit kind string.
                m_IParameterChecker.CheckNetworkUnitMaxCount(out errInfo, szCreateUnitKind);
                if (errInfo.IsExgistResult() == true)
                {
                    if (AppendResultData(errInfo) == true)
                    {
                        ret = false;
                    }
                }
            }
            catch (CheckerControllerException )
            {
                ret = false;
            }

            return ret;
         }

        /// <summary>
        /// 拡張BD入力(FXV) チェックを行う
        /// </summary>
        /// <param name="llElementID">パラメータや二相資源が属している要素のインスタンス識別子（セルフスロットは-1）</param>
        /// <param name="dwNodeID">チェック対象ノードID</param>
        /// <param name="szChildElementName">チェック対象要素名</param>
        /// <returns>false:エラー</returns>
        public bool CheckExtendedBoardInputFXV(uint dwNodeID, ulong llElementID, string szChildElementName)
        {
            bool ret = true;
            try
            {
                // 「パラメータ（FXV）」の設定
                // チェック関数はCheckMultipleParameterを使用する
                ret = CheckMultipleParameter(dwNodeID, llElementID, szChildElementName);
            }
            catch (CheckerControllerException )
            {
                ret = false;
            }

            return ret;
         }

        /// <summary>
        /// チェッカーからの返却情報を全てクリアする
        /// </summary>
        public void ClearResults()
        {
            // Empties all three lists. Call this before a new round of checks, otherwise the Show
            // and Get methods still see the earlier results.
            m_CheckResults.Clear();
            m_WarningResults.Clear();
            m_RoundResults.Clear();
        }

        /// <summary>
        /// 保持状態の保持情報があるエラー情報の確認
        /// </summary>
        /// <returns>true: ある false: ない</returns>
        public bool IsError()
        {
            // True once any error has been recorded since the last ClearResults, whether by a
            // check or by MakeUIError.
            return m_CheckResults.IsExgistResult();
        }

        /// <summary>
        /// 保持状態の保持情報がある警告情報の確認
        /// </summary>
        /// <returns>true: ある false: ない</returns>
        public bool IsWarning()
        {
            // Round-up notices count here too, because AppendResultData files them as warnings.
            return m_WarningResults.IsExgistResult();
        }

        /// <summary>
        /// 保持状態の保持情報がある切上げ情報があるかの確認
        /// </summary>
        /// <returns>true: ある false: ない</returns>
        public bool IsRound()
        {
            return m_RoundResults.IsExgistResult();
        }

        /// <summary>
        /// UIエラー情報の作成
        /// </summary>
        /// <param name="dwErrCode">エラーコード</param>
        /// <param name="dwNodeID">ノード識別子</param>
        /// <param name="dwSubInfo">サブ情報</param>
        /// <param name="dwSubInfo2">サブ情報2</param>
        public void MakeUIError(uint dwErrCode, uint dwNodeID = 0, uint dwSubInfo = 0, uint dwSubInfo2 = 0)
        {
            // The record starts from the default struct, so fields not set below keep their
            // defaults. bWarning stays false, so every record made here goes to the error list.
            ST_PARAM_CHECKRESULT stErrInfo = default(ST_PARAM_CHECKRESULT);
            // Each recognised UI error number is mapped to a checker message code, and some cases
            // also copy the node ID and sub info into the record. A number not listed keeps the
            // default error code and is still recorded.
            switch (dwErrCode)
            {
                case 13:    //ComParamRange
                    stErrInfo.iErrorCode = 8228;
                    break;
                case 2:     //NoParamErr
                    stErrInfo.iErrorCode = 8226;
                    break;
                case 3:     //NoNeedReload
                    stErrInfo.iErrorCode = 8209;
                    break;
                case 4:     //NeedReload
                    stErrInfo.iErrorCode = 8213;
                    break;
                case 5:     //ComOverRange
                    stErrInfo.iErrorCode = 8214;
                    stErrInfo.dwChkNodeID = dwNodeID;
                    stErrInfo.dwSubInfo = dwSubInfo;
                    break;
                case 8:     //ComTypeRange 暫定版
                    stErrInfo.iErrorCode = 8258;
                    stErrInfo.dwChkNodeID = dwNodeID;
                    stErrInfo.dwSubInfo = dwSubInfo;
                    stErrInfo.dwSubInfo2 = dwSubInfo2;
                    break;
                case 9:     //LabelMallocFailed
                    stErrInfo.iErrorCode = 8195;
                    break;
                case 10:    //LabelTagToElementIDFailed
                    stErrInfo.iErrorCode = 8193;
                    stErrInfo.dwChkNodeID = dwNodeID;
                    stErrInfo.dwSubInfo = dwSubInfo;
                    stErrInfo.dwSubInfo2 = dwSubInfo2;
                    break;
                case 16:    //Unitlabel 1 Tag to MELSECNET header conversion failure
                    stErrInfo.iErrorCode = 73845;
                    stErrInfo.dwChkNodeID = dwNodeID;
                    stErrInfo.dwSubInfo = dwSubInfo;
                    stErrInfo.dwSubInfo2 = dwSubInfo2;
                    break;
                case 17:    //Unitlabel 1 Tag to relay initial value conversion failure
                    stErrInfo.iErrorCode = 73846;
                    stErrInfo.dwChkNodeID = dwNodeID;
                    stErrInfo.dwSubInfo = dwSubInfo;
                    stErrInfo.dwSubInfo2 = dwSubInfo2;
                    break;
                case 18:    //Unitlabel 1 Tag to relay communication range conversion failure (comment pin)
                    stErrInfo.iErrorCode = 73847;
                    stErrInfo.dwChkNodeID = dwNodeID;
                    stErrInfo.dwSubInfo = dwSubInfo;
                    stErrInfo.dwSubInfo2 = dwSubInfo2;
                    break;
                case 19:    //Unitlabel 1 Tag to link register RZ conversion failure
                    stErrInfo.iErrorCode = 73848;
                    stErrInfo.dwChkNodeID = dwNodeID;
                    stErrInfo.dwSubInfo = dwSubInfo;
                    stErrInfo.dwSubInfo2 = dwSubInfo2;
                    break;

                case 22:    //CheckID 0x0200 - Verification error / failure 【Strobe Devices】 Error message: Devices set in the high speed processing setting parameter cannot be specified at the same time as the strobe device or both device 1 and device 2.
                    stErrInfo.iErrorCode = 74538;
                    break;
                case 24:     //Global Label Tracking area over range : 
                    stErrInfo.iErrorCode = 8222;
                    stErrInfo.dwChkNodeID = dwNodeID;
                    stErrInfo.dwSubInfo = dwSubInfo;
                    break;
                case 6:     // チェッカーコントローラー内で異常が起きた場合
                case 7:     // チェック処理がキャンセルされた
                case 12:    // CPUユニット種が異なるため、CPU形名変更時にネットワークユニット設定が消えないよう設定した
                case 14:    // デバイスコメントのデバイス解析に失敗した
                case 20:    // 制御用ライブラリ接続に失敗した
                case 21:    // 同一オブジェクトに対して複数デバイスコメントの一括設定が指定された
                case 23:    // チェッカーが呼ばれたが、接続が削除されるべき局が無かった
                    // These numbers record nothing, because the method returns before any message
                    // is fetched.
                    return;
            }

            // 文言設定
            m_IParameterChecker.GetParamErrMessage(stErrInfo.iErrorCode, out stErrInfo.szErrMessage);

            // The message text was fetched from the controller by error code just before this, so
            // ConnectChecker must have succeeded even for UI errors.
            m_CheckResults.AddResultInfo(stErrInfo);
        }

        /// <summary>
        /// エラー情報のメッセージ表示を行う
        /// </summary>
        public void ShowErrorMessage()
        {
            // Nothing is shown when no error is held.
            if (m_CheckResults.IsExgistResult() == false)
            {
                return;
            }
            int irowIndex = 0;
            ST_PARAM_CHECKRESULT st_Info = new ST_PARAM_CHECKRESULT();

            // Only the first recorded error is shown; any further errors stay in the list.
            m_CheckResults.GetResultInfo(ref irowIndex, ref st_Info);
            string strCaption = StringResource.Instance.GetString(GXW3StringID.IDS_PARAM_MESSAGEBOX_CAPTION);
            MessageBox.Show(st_Info.szErrMessage, strCaption, MessageBoxButtons.OK, MessageBoxIcon.Information);
        }

        /// <summary>
        /// エラー情報リストを作成する
        /// </summary>
        public void GetErrorInfoList(ref List<ST_PARAM_CHECKRESULT> stErrorInfoList)
        {
            int resultIndex = 0;
            // The caller's list is cleared first and then filled with every held error, so it must
            // not be null.
            stErrorInfoList.Clear();
            do
            {
                ST_PARAM_CHECKRESULT stErrorInfo = new ST_PARAM_CHECKRESULT();
                m_CheckResults.GetResultInfo(ref resultIndex, ref stErrorInfo);
                // A cursor of -1 after the call means the list is exhausted, and that iteration
                // adds nothing.
                if (resultIndex != -1)
                {
                    stErrorInfoList.Add(stErrorInfo);
                }
            }
            while (resultIndex != -1);
        }

        /// <summary>
        /// 警告情報のメッセージ表示を行う
        /// </summary>
        public void ShowWarningMessage(int iResultPos = 0)
        {
            if (m_WarningResults.IsExgistResult() == false)
            {
                return;
            }
            int resultIndex = 0;
            int resultIndexBuff = 0;
            do
            {
                // resultIndex keeps the cursor value from before the call, so iResultPos is
                // compared with the position of the entry just read. With the default of 0 the
                // first warning is shown; if no position matches before the cursor reaches -1,
                // nothing is shown.
                resultIndex = resultIndexBuff;
                ST_PARAM_CHECKRESULT stErrorInfo = new ST_PARAM_CHECKRESULT();
                m_WarningResults.GetResultInfo(ref resultIndexBuff, ref stErrorInfo);
                if ((resultIndexBuff != -1) && (resultIndex == iResultPos))
                {
                    string strCaption = StringResource.Instance.GetString(GXW3StringID.IDS_PARAM_MESSAGEBOX_CAPTION);
                    MessageBox.Show(stErrorInfo.szErrMessage, strCaption, MessageBoxButtons.OK, MessageBoxIcon.Information);
                    break;
                }
            }
            while (resultIndexBuff != -1);
        }

        /// <summary>
        /// 切上げ情報のメッセージ表示を行う
        /// </summary>
        public void ShowRoundMessage(uint unit)
        {
            if (m_RoundResults.IsExgistResult() == false)
            {
                return;
            }
            int resultIndex = 0;
             do
            {
                ST_PARAM_CHECKRESULT stErrorInfo = new ST_PARAM_CHECKRESULT();
                // Only the first round-up entry is shown, and the loop breaks right after it.
                m_RoundResults.GetResultInfo(ref resultIndex, ref stErrorInfo);
                if (resultIndex != -1)
                {
                    string strCaption = StringResource.Instance.GetString(GXW3StringID.IDS_PARAM_MESSAGEBOX_CAPTION);
                    // szErrMessage is used as a composite format string: {0} receives dwSubInfo3 /
                    // unit and {1} receives dwRoundValue / unit. For example, 250 and 300 with
                    // unit 10 are shown as 25 and 30.
                    MessageBox.Show(CreateRoundMessage(ref stErrorInfo, unit), strCaption, MessageBoxButtons.OK, MessageBoxIcon.Information);
                    break;
                }
            }
            while (resultIndex != -1);
        }

        /// <summary>
        /// 一番最初に保持しているワーニング情報を取得する。
        /// </summary>
        /// <param name="stWarningResult">ワーニング情報の構造体</param>
        public void GetTopWarningResult(ref ST_PARAM_CHECKRESULT stWarningResult)
        {
            // With no warnings held, the caller's struct is left unchanged.
            if (m_WarningResults.IsExgistResult() == false)
            {
                return;
            }
            int resultIndex = 0;
            m_WarningResults.GetResultInfo(ref resultIndex, ref stWarningResult);
            return;
        }

        /// <summary>
        /// WarningResultsに保持している全ての警告情報を取得する
        /// </summary>
        /// <param name="WarningResultList">ワーニング情報のリスト</param>
        public void GetAllWarningResult(ref List<ST_PARAM_CHECKRESULT> WarningResultList)
        {
            // The caller's list is cleared and refilled with every held warning, round-up notices
            // included.
            WarningResultList.Clear();
            int resultIndex = 0;
            do
            {
                ST_PARAM_CHECKRESULT stErrorInfo = new ST_PARAM_CHECKRESULT();
                m_WarningResults.GetResultInfo(ref resultIndex, ref stErrorInfo);
                if (resultIndex != -1)
                {
                    WarningResultList.Add(stErrorInfo);
                }
            }
            while (resultIndex != -1);
        }

        /// <summary>
        /// リンク転送設定に項目を設定可能かどうかの判定を行う。
        /// </summary>
        /// <param name="elementID">要素インスタンスID</param>
        /// <param name="bSystemMounting">bool型システム搭載フラグ</param>
        /// <returns>boolean型 true：設定可能なら、falseは設定不可能</returns>
        public bool IsEnableLinkTransferSetting(ulong elementID, bool bSystemMounting)
        {
            // This and the following pass-through methods forward to the controller and leave the
            // result lists untouched.
            return m_IParameterChecker.IsEnableLinkTransferSetting(elementID, bSystemMounting);
        }

        /// <summary>
        /// 存在チェック行う。
        /// </summary>
        /// <returns>true:存在する false:存在しない</returns>
        public bool IsExistLinkTransferSetting()
        {
            // The check is always made for the element named "Project".
            return m_IParameterChecker.IsExistLinkTransferSetting("Project");
        }

        /// <summary>
        /// CPU状態 の判定を行う。
        /// </summary>
        /// <param name="elementID">要素インスタンスID</param>
        /// <returns>boolean型 true：設定可能なら、falseは設定不可能</returns>
        public bool CheckCanApplyEditingParameterState(ulong elementID)
        {
            // The element ID is cast to long, so in an unchecked context IDs above long.MaxValue
            // become negative.
            return m_IParameterChecker.CheckCanApplyEditingParameterState((long)elementID);
        }

        /// <summary>
        /// CPU状態 の判定を行う。
        /// </summary>
        /// <param name="elementID">要素インスタンスID</param>
        /// <returns>boolean型 true：設定可能なら、falseは設定不可能</returns>
        public bool CheckCanDiscardParameterState(ulong elementID)
        {
            return m_IParameterChecker.CheckCanDiscardParameterState((long)elementID);
        }

        /// <summary>
        /// Tracking Area最大設定数をGlobal Labelに対してチェック
        /// </summary>
        /// <param name="ulTrackingSize">Tracking Area最大設定数</param>
        /// <param name="result">結果格納用</param>
        public void CheckGlobalLabelTrackingAreaSize(ref uint ulTrackingSize, out CheckResults result)
        {
            // The result comes back only through the out argument; it is not added to any of the
            // held lists.
            m_IParameterChecker.CheckGlobalLabelTrackingAreaSize(ref ulTrackingSize, out result);
        }

        /// <summary>
        /// Tracking Area最大設定数をLocal Labelに対してチェック
        /// </summary>
        /// <param name="ulTrackingSize">Tracking Area最大設定数</param>
        /// <param name="result">結果格納用</param>
        public void CheckLocalLabelTrackingAreaSize(ref uint ulTrackingSize, out CheckResults result)
        {
            m_IParameterChecker.CheckLocalLabelTrackingAreaSize(ref ulTrackingSize, out result);
        }

        /// <summary>
        /// Tracking Area最大設定数をLocal Deviceに対してチェック
        /// </summary>
        /// <param name="ulTrackingSize">Tracking Area最大設定数</param>
        /// <param name="result">結果格納用</param>
        public void CheckLocalDeviceTrackingAreaSize(ref uint ulTrackingSize, out CheckResults result)
        {
            m_IParameterChecker.CheckLocalDeviceTrackingAreaSize(ref ulTrackingSize, out result);
        }

        /// <summary>
        /// Tracking Area最大設定数をUnit Label Exに対してチェック
        /// </summary>
        /// <param name="ulTrackingSize">Tracking Area最大設定数</param>
        /// <param name="result">結果格納用</param>
        public void CheckUnitLabelExTrackingAreaSize(ref uint ulTrackingSize, out CheckResults result)
        {
            m_IParameterChecker.CheckUnitLabelExTrackingAreaSize(ref ulTrackingSize, out result);
        }

        /// <summary>
        /// GXW3メッセージカタログの文字取得
        /// </summary>
        /// <param name="message">文字列の格納先</param>
        /// <param name="stringID">文字ID</param>
        public void GetErrorMessage(int stringID, out string message)
        {
            m_IParameterChecker.GetErrorMessage(stringID, out message);
        }

        /// <summary>
        /// 切捨て情報からエディットテキストを取り出す
        /// </summary>
        /// <param name="szEditValue">エディットのテキスト</param>
        /// <param name="unit">変換単位</param>
        /// <returns>切捨処理が有るかの判定</returns>
        public bool GetRoundInfoByCheckInfo(ref string szEditValue, uint unit)
        {
            if (m_RoundResults.IsExgistResult() == false)
            {
                return false;
            }
            int resultIndex = 0;
            ST_PARAM_CHECKRESULT stErrorInfo = new ST_PARAM_CHECKRESULT();
            // Only the first round-up entry is considered, and its rounded value is the one
            // returned.
            m_RoundResults.GetResultInfo(ref resultIndex, ref stErrorInfo);
            if (IsRoundErrorCodes(stErrorInfo.iErrorCode) == true)
            {
                // The stored round value is converted back to display units; for example, a round
                // value of 1500 with unit 100 gives "15".
                szEditValue = (stErrorInfo.dwRoundValue / unit).ToString();
                return true;
            }
            return false;
         }

        /// <summary>
        /// 渡されたデータから保持する最終結果情報に結果情報を追加する
        /// </summary>
        /// <param name="AppendResult">ﾌﾟﾗｸﾞｲﾝに渡し追加された追加データ</param>
        public bool AppendResultData(CheckResultsParam AppendResult)
        {
            bool errFlg = false;
            int resultIndex = 0;
            do
            {
                ST_PARAM_CHECKRESULT stErrorInfo = new ST_PARAM_CHECKRESULT();
                AppendResult.GetResultInfo(ref resultIndex, ref stErrorInfo);
                // A cursor of -1 marks the end of the appended results, and no further entries are
                // read.
                if (resultIndex != -1)
                {
                    // 切上げ押下かの判定(切り上げ情報の補正)
                    if (ChangeWarningByRoundInfo(ref stErrorInfo) == true)
                    {
                        // A round-up result has just been marked as a warning. It is therefore
                        // copied to the round list here and to the warning list below, but never
                        // to the error list.
                        m_RoundResults.AddResultInfo(stErrorInfo);
                    }
                    
                    if (stErrorInfo.bWarning == false)
                    {
                        // エラー情報（ワーニング情報以外）をひとまとめに集める
                        m_CheckResults.AddResultInfo(stErrorInfo);
                        // The return value reports whether this call added any non-warning result,
                        // not whether errors were already held before it.
                        errFlg = true;
                    }
                    else
                    {
                        // ワーニング情報をひとまとめに集める
                        m_WarningResults.AddResultInfo(stErrorInfo);
                    }
                }
            }
            while (resultIndex != -1);

            return errFlg;
        }

        /// <summary>
        /// 切上げ結果情報の場合、Warning情報に変換
        /// </summary>
        /// <param name="stResult">結果情報</param>
        /// <returns>ture :切上げ情報 false :切上げ以外の情報</returns>
        private bool ChangeWarningByRoundInfo(ref ST_PARAM_CHECKRESULT stResult)
        {
            if (IsRoundErrorCodes(stResult.iErrorCode) == true)
            {
                // Marking the result as a warning makes AppendResultData file it with the warnings
                // rather than the errors.
                stResult.bWarning = true;
                return true;
            }

            return false;
        }

        /// <summary>
        /// エラーコードは切上げ情報を表しているコードか
        /// </summary>
        /// <param name="errorCode">エラーコード</param>
        private bool IsRoundErrorCodes(int errorCode)
        {
            // 変換後の値(入力値->切上処理->変換後の値)
            if (8235 == errorCode)
            {
                // Only error code 8235 counts as a round-up result; every other code returns
                // false.
                return true;
            }
            return false;
        }
        /// <summary>
        /// 切り上げ情報から切り上げ用のメッセージを作る。
        /// </summary>
        /// <param name="stResult">情報</param>
        /// <returns>切り上げ用メッセージ</returns>
        private string CreateRoundMessage(ref ST_PARAM_CHECKRESULT stResult ,uint unit)
        {
            // 切上げ通知
            // 表示メッセージ : XXXXの値(本来の値=(入力値/表示単位))は、範囲外です。
            return string.Format(stResult.szErrMessage, stResult.dwSubInfo3 / unit,stResult.dwRoundValue / unit);
        }
    }
}
