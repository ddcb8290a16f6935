/*
 * Manages one routing input item: stores the element it belongs to, loads that element's routing
 * window info into a RoutingItemInfo, and registers and checks edited values against the element.
 * Initialize must run before BuildItemInfoArray, since the element ID it passes on stays 0 until
 * then. Each registering method brackets its writes with a SAVE_POINT and a SAVE call to
 * EntityAccessor.OperateElement, then runs the single-parameter check and, only if that passes,
 * the multi-component check. ChangeErrorItems keeps only the check results whose node ID matches
 * ItemInfo.NodeID, marks them on ItemInfo and can fire an ErrorOccurred event through the
 * EventTransfer.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Mileria.GXW3.Resource.StringTable.Managed;
using Mileria.GXW3.HardwareInfo.Managed.ParameterData;
using Mileria.GXW3.Controller.Checker.Managed;

namespace Mileria.GXW3.WorkWindow.Parameter.Common.PartsEditor
{
    /// <summary>
    /// 入力範囲(下半分)の固定行のGridの初期化と管理機能を持つクラスになります。
    /// </summary>
    public class RoutingItemController
    {
        #region メンバ変数

        /// <summary>
        /// 入力項目情報
        /// </summary>
        public RoutingItemInfo ItemInfo { get; set; }

        /// <summary>
        /// 入力反映時のエラー数
        /// </summary>
        public UInt16 ErrorCounter { get; set; }

        /// <summary>
        /// 要素ID
        /// </summary>
        private ulong m_llElementID;

        /// <summary>
        /// 子要素名
        /// </summary>
        private string m_szChildElementName;

        /// <summary>
        /// 画面遷移要求処理
        /// </summary>
        protected EventTransfer m_EventTransferInstance;

        /// <summary>
        /// HWチェックアクセサ
        /// </summary>
        private CheckerAccessor m_CheckerAccessor;

        #endregion //メンバ変数

        #region コンストラクタ
        /// <summary>
        /// コンストラクタ。
        /// </summary>
        public RoutingItemController(EventTransfer EventTransferInstance)
        {
            // メンバ変数初期化
            m_EventTransferInstance = EventTransferInstance;
            m_llElementID = 0;
            m_szChildElementName = "";
                                                                        
            // HWチェックアクセサの生成
            m_CheckerAccessor = new CheckerAccessor();

            // 入力項目情報の生成
            ItemInfo = new RoutingItemInfo();
        }
        #endregion //コンストラクタ

        #region 入力初期処理
        /// <summary>
        /// 初期処理を行います。
        /// </summary>
        /// <param name="llElementID">入力項目が所属する要素ID</param>
        /// <param name="szChildElementName">入力項目が所属する子要素名</param>
        /// <returns>初期処理結果[true:正常終了、false:異常終了]</returns>
        public Boolean Initialize(ulong llElementID, string szChildElementName)
        {
            // メンバ変数初期化
            m_llElementID = llElementID;
            m_szChildElementName = szChildElementName;

            // コントローラに対して接続を行います。
            // 以降は接続を前提に処理を実行する。
            if (!m_CheckerAccessor.ConnectChecker())
            {
                // The element ID and child name are already stored when this failure is returned.
                return false;
            }
            
            return true;
        }

        /// <summary>
        /// 画面遷移要求情報からFlexGridの初期化を行います。
        /// </summary>
        /// <returns>初期化結果[true:正常終了、false:異常終了]</returns>
        public Boolean BuildItemInfoArray()
        {
            //計装安全ルーティングエディタのウィンドウ情報を取得
            ST_PARAM_WNDINFO_ROUTING_ITEM stWndInfo;
            // On failure ItemInfo keeps its previous window info and is not initialized.
            if (!GetRoutingSetting(out stWndInfo))
            {
                return false;
            }

            // ウィンドウ情報の保持
            ItemInfo.SetWndStructInfo(stWndInfo);

            return ItemInfo.InitializeItemInfo(m_llElementID, m_szChildElementName);
        }
        #endregion //入力初期処理

        #region 処理
        /// <summary>
        /// 計装安全ルーティングエディタのウィンドウ情報を取得する
        /// </summary>
        /// <param name="stWndInfo">ウィンドウ情報</param>
        /// <returns>取得結果[true:正常、false:異常]</returns>
        private Boolean GetRoutingSetting(out ST_PARAM_WNDINFO_ROUTING_ITEM stWndInfo)
        {
            // Both accessor calls always run; the result is false if either fails, and stWndInfo
            // holds whatever GetWndInfo_Routing wrote.
            Boolean bResult = true;
            ParameterDataAccessor ParamDataAccessor = new ParameterDataAccessor();

            // パラメータデータの接続
            if (!ParamDataAccessor.ConnectParameterData(m_llElementID))
            {
                bResult = false;
            }
            // ウィンドウ情報取得
            if (!ParamDataAccessor.GetWndInfo_Routing(out stWndInfo))
            {
                bResult = false;
            }
            return bResult;
        }

        /// <summary>
        /// 初期値リストアへのインタフェース。
        /// </summary>
        /// <param name="iRow1">初期値リストアを行う開始行[-1の場合は入力開始行]</param>
        /// <param name="iRow2">初期値リストアを行う終了行[-1の場合は入力最終行]</param>
        /// <param name="iCol1">初期値リストアを行う開始列[-1の場合は警告発報回数列]</param>
        /// <param name="iCol2">初期値リストアを行う終了列[-1の場合は入力対象スキャン列]</param>
        /// <returns>変更のあったセルの情報。</returns>
        public OperationData RestoreDefaultValue(int iRow1 = -1, int iRow2 = -1, int iCol1 = -1, int iCol2 = -1)
        {
            // Each -1 is replaced on its own; other values are passed through unchecked. Example:
            // with 3 edit values and all defaults, rows run from GridStartRow to GridStartRow + 2
            // and columns from WARNING_COUNT to ENTER_TARGET_SCAN.
            int iStartRow = iRow1 == -1 ? RoutingItemInfo.GridStartRow : iRow1;
            int iEndRow = iRow2 == -1 ? RoutingItemInfo.GridStartRow + ItemInfo.EditValueList.Count - 1 : iRow2;
            int iStartCol = iCol1 == -1 ? (int)eColumnInfo.WARNING_COUNT : iCol1;
            int iEndCol = iCol2 == -1 ? (int)eColumnInfo.ENTER_TARGET_SCAN : iCol2;
            return ItemInfo.RestoreDefaultValue(iStartRow, iEndRow, iStartCol, iEndCol);
        }

        /// <summary>
        /// 反映ボタン押下イベントが発生時の処理。
        /// </summary>
        /// <returns>入力情報の反映結果[true:正常終了、false:異常終了]</returns>
        public Boolean ApplyEditValue()
        {
            return ItemInfo.ApplyEditValue();
        }

        /// <summary>
        /// 全項目がデフォルト値かチェック処理。
        /// </summary>
        /// <returns>全項目の初期値情報[true:デフォルト値変更なし、false:デフォルト値変更あり]</returns>
        public Boolean IsDefaultValue()
        {
            return ItemInfo.IsDefaultValue(-1);
        }

        /// <summary>
        /// 変更点の有無チェック処理。
        /// </summary>
        /// <returns>全項目の初期値情報[true:変更あり、false:変更なし]</returns>
        public Boolean IsModified()
        {
            return ItemInfo.IsModified();
        }

        /// <summary>
        /// 入力値のチェック処理を行う。
        /// </summary>
        /// <returns>チェック結果[true:正常終了、false:異常終了]</returns>
        public Boolean CheckEditValue()
        {
            // チェック結果情報のクリア
            m_CheckerAccessor.ClearResults();
            // Passing false for isActiveParameter means error marks on ItemInfo are updated but no
            // event is fired and no message is shown.
            return CheckOnlyAllEditValue(m_CheckerAccessor, false);
        }
        /// <summary>
        /// 入力値のチェックのみ処理。
        /// </summary>
        /// <param name="Checker">エラー登録に使用するチェッカーアクセサ</param>
        /// <param name="isActiveParameter">アクティブにするか</param>
        /// <returns>チェック結果[true:正常終了、false:異常終了]</returns>
        public Boolean CheckOnlyAllEditValue(CheckerAccessor Checker, Boolean isActiveParameter = true)
        {
            // 単体チェック結果
            Boolean bResult = Checker.CheckSimpleParameter(
                                ItemInfo.NodeID,
                                m_llElementID,
                                m_szChildElementName);
            
            // 複数コンポーネントチェック結果
            if (bResult)
            {
                // The multi-component check runs only after the single-parameter check passes.
                bResult = Checker.CheckMultipleParameter(
                            ItemInfo.NodeID,
                            m_llElementID,
                            m_szChildElementName);
            }

            // エラー登録されたエラーの内容を確認し本エディタのエラー変更をおこなう。
            ChangeErrorItems(Checker, false, isActiveParameter);

            // ChangeErrorItems has already run whatever the result, so ItemInfo's error marks are
            // refreshed, with an empty map when the checker holds nothing for this NodeID.
            return bResult;
        }

        /// <summary>
        /// 全項目の入力値チェックを行います。
        /// </summary>
        /// <param name="Checker">チェックアクセサ</param>
        /// <returns>チェック結果[true:正常、false:異常]</returns>
        public Boolean CheckEditItem(CheckerAccessor Checker)
        {
            // 入力項目のチェック
            if (ItemInfo.CheckAll(Checker))
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// 入力値チェックと登録を行います。
        /// </summary>
        /// <returns>チェック結果[true:正常終了、false:異常終了]</returns>
        public Boolean CheckAndRegistEditValue()
        {
            // チェック結果情報のクリア
            m_CheckerAccessor.ClearResults();

            // If the save point cannot be opened, the method returns before any registration or
            // SAVE call.
            if (!EntityAccessor.OperateElement((uint)EntityAccessor.ElementAccessType.SAVE_POINT, m_llElementID, m_szChildElementName, false))
            {
                return false;
            }

            // 入力値の登録
            if (!RegistNodeEdittingValue(m_CheckerAccessor))
            {
                // The element operation is ended with SAVE even when registration fails.
                EntityAccessor.OperateElement((uint)EntityAccessor.ElementAccessType.SAVE, m_llElementID, m_szChildElementName, false);
                return false;
            }
            // チェック
            bool bChkEdit = !m_CheckerAccessor.IsError();
            // The full checks are skipped when registration already left errors in the checker.
            if (bChkEdit)
            {
                // 単体・複数コンポーネントチェック
                bChkEdit = CheckAllItemInfo();
            }
            // SAVE runs whether the checks passed or not, before ChangeErrorItems reads the
            // results and may show a message.
            EntityAccessor.OperateElement((uint)EntityAccessor.ElementAccessType.SAVE, m_llElementID, m_szChildElementName, false);
            // エラー登録されたエラーの内容を確認し本エディタのエラー変更をおこなう。
            ChangeErrorItems(m_CheckerAccessor, true, true);
            return bChkEdit;
        }

        /// <summary>
        /// すべてのチェックを行う
        /// </summary>
        /// <returns>チェック結果</returns>
        private Boolean CheckAllItemInfo()
        {
            // 単体チェック
            bool bResult = m_CheckerAccessor.CheckSimpleParameter(ItemInfo.NodeID, m_llElementID, m_szChildElementName);
            if (bResult)
            {
                // 複数コンポーネントチェック
                bResult = m_CheckerAccessor.CheckMultipleParameter(ItemInfo.NodeID, m_llElementID, m_szChildElementName);
            }
            return bResult;
        }

        /// <summary>
        /// 入力値を登録するだけの機能
        /// 入力されている場合のみ登録する
        /// </summary>
        /// <param name="Checker">エラー登録に使用するチェッカーアクセサ</param>
        /// <returns>true:登録済み,false:登録失敗</returns>
        public Boolean RegistNodeEdittingValue(CheckerAccessor Checker)
        {
            // 全項目が入力済みか判定します。
            if (!CheckEditItem(Checker))
            {
                // When CheckEditItem fails nothing is registered, yet true is returned, so
                // incomplete input is not reported as a registration failure.
                return true;
            }
            return ItemInfo.RegistEditValue();
        }

        /// <summary>
        /// 入力値の登録を行います。
        /// </summary>
        /// <param name="Checker">エラー登録に使用するチェッカーアクセサ</param>
        /// <returns>入力項目の登録結果[true:正常終了、false:異常終了]</returns>
        public Boolean RegistEditValue(CheckerAccessor Checker)
        {
            // 入力値の登録
            Boolean isResult = RegistNodeEdittingValue(Checker);
            // エラー登録されたエラーの内容を確認し本エディタのエラー変更をおこなう。
            ChangeErrorItems(Checker, false, true);
            // Returns the registration result; ChangeErrorItems is told to fire the event but show
            // no message.
            return isResult;
        }

        /// <summary>
        /// 現在のデータの状態を取得する
        /// </summary>
        /// <returns>データの状態</returns>
        public UInt16 CheckDataStatus()
        {
            return ItemInfo.CheckDataStatus();
        }

        /// <summary>
        /// 指定したIDが入力情報に含まれるかを判定する
        /// </summary>
        /// <param name="dwNodeID">判定するノードID</param>
        /// <returns>判定結果</returns>
        public Boolean IsIncludeNodeID(uint dwNodeID)
        {
            // 入力項目がFlexGridに含まれているか確認
            if (dwNodeID == ItemInfo.NodeID)
            {
                return true;
            }
            return false;
        }
        #endregion //処理

        #region チェック処理

        /// <summary>
        /// セルエディットの結果、検知した入力文字列のチェック処理
        /// </summary>
        /// <param name="iRow">指定行</param>
        /// <param name="iCol">指定カラム</param>
        /// <param name="szPasteString">入力文字列</param>
        /// <returns>チェック結果(正常終了:true, 異常終了:false)</returns>
        public Boolean CheckInputString(int iRow, int iCol, string szPasteString)
        {
            // チェック結果情報のクリア
            m_CheckerAccessor.ClearResults();

            // Unlike CheckAndRegistEditValue, SAVE is still called when opening the save point
            // fails.
            if (!EntityAccessor.OperateElement((uint)EntityAccessor.ElementAccessType.SAVE_POINT, m_llElementID, m_szChildElementName, false))
            {
                EntityAccessor.OperateElement((uint)EntityAccessor.ElementAccessType.SAVE, m_llElementID, m_szChildElementName, false);
                return false;
            }

            // 入力値を登録
            if (!ItemInfo.RegistEditValue(iRow, iCol, szPasteString))
            {
                EntityAccessor.OperateElement((uint)EntityAccessor.ElementAccessType.SAVE, m_llElementID, m_szChildElementName, false);
                return false;
            }

            //単体チェック
            bool bSimpleStatus = m_CheckerAccessor.CheckSimpleParameter(ItemInfo.NodeID, m_llElementID, m_szChildElementName);

            // A failed single check is re-judged by CheckErrorResult, so errors in columns other
            // than iCol leave the edit accepted.
            if (!bSimpleStatus)
            {
                //エラー情報の取得
                bSimpleStatus = CheckErrorResult(iCol);
            }

            //要素操作を終了する
            EntityAccessor.OperateElement((uint)EntityAccessor.ElementAccessType.SAVE, m_llElementID, m_szChildElementName, false);

            // A message appears only if the checker holds errors, the edited cell is in error and
            // the input is non-empty; clearing a cell never shows one.
            if (m_CheckerAccessor.IsError() && !bSimpleStatus && !string.IsNullOrEmpty(szPasteString))
            {
                // エラーメッセージ表示
                m_CheckerAccessor.ShowErrorMessage();
            }

            // 単体のみチェック結果を返す。
            return bSimpleStatus;
        }

        /// <summary>
        /// 貼り付け結果、検知した入力文字列のチェック処理
        /// </summary>
        /// <param name="iRow">指定行</param>
        /// <param name="iCol">指定カラム</param>
        /// <param name="szPasteString">貼り付ける文字列</param>
        /// <returns>チェック結果(正常終了:true, 異常終了:false)</returns>
        public Boolean CheckPasteString(int iRow, int iCol, string szPasteString)
        {
            // チェック結果情報のクリア
            m_CheckerAccessor.ClearResults();

            if (!EntityAccessor.OperateElement((uint)EntityAccessor.ElementAccessType.SAVE_POINT, m_llElementID, m_szChildElementName, false))
            {
                EntityAccessor.OperateElement((uint)EntityAccessor.ElementAccessType.SAVE, m_llElementID, m_szChildElementName, false);
                return false;
            }

            // 入力値を登録
            if (!ItemInfo.RegistEditValue(iRow, iCol, szPasteString))
            {
                EntityAccessor.OperateElement((uint)EntityAccessor.ElementAccessType.SAVE, m_llElementID, m_szChildElementName, false);
                return false;
            }

            //単体チェック
            bool bSimpleStatus = m_CheckerAccessor.CheckSimpleParameter(ItemInfo.NodeID, m_llElementID, m_szChildElementName);

            if (!bSimpleStatus)
            {
                //エラー情報の取得
                bSimpleStatus = CheckErrorResult(iCol);
            }

            //要素操作を終了する
            EntityAccessor.OperateElement((uint)EntityAccessor.ElementAccessType.SAVE, m_llElementID, m_szChildElementName, false);

            // The clipboard message is shown once while ErrorCounter is 0; later failing pastes
            // return false silently through bSimpleStatus.
            if (m_CheckerAccessor.IsError() && ErrorCounter == 0 && !bSimpleStatus)
            {
                string szMessageTitle = StringResource.Instance.GetString(GXW3StringID.TITLE);
                MessageBox.Show(StringResource.Instance.GetString(GXW3StringID.ERROR_CLIPBOARD_4), szMessageTitle, MessageBoxButtons.OK, MessageBoxIcon.Information);
                //全角文字が貼り付けられた時にメッセージが複数出ないようカウンタで制御
                ErrorCounter++;
                
                return false;
            }

            // 単体のみチェック結果を返す。
            return bSimpleStatus;
        }

        /// <summary>
        /// 編集・貼り付けされたセルがエラーかを取得する
        /// </summary>
        /// <param name="col">入力した列</param>
        /// <returns>チェック結果</returns>
        private bool CheckErrorResult(int col)
        {
            UInt32 colChk = 0;
            bool bResult = true;
            // Maps the grid column to the detail code the checker stores in dwSubInfo2.
            switch (col)
            {
                case (int)eColumnInfo.WARNING_COUNT:  //警告発報回数
                    colChk = (uint)eErrorDetailInfo.WARNING_COUNT;
                    break;
                case (int)eColumnInfo.WARNING_CYCLE:  //警告発報周期
                    colChk = (uint)eErrorDetailInfo.WARNING_CYCLE;
                    break;
                case (int)eColumnInfo.ENTER_TARGET_SCAN:  //入力対象スキャン
                    colChk = (uint)eErrorDetailInfo.INPUT_TARGET_SCAN;
                    break;
                default:
                    // Any other column counts as having no error.
                    return bResult;
            }

            //エラー情報取得
            List<ST_PARAM_CHECKRESULT> aryCheckResult = new List<ST_PARAM_CHECKRESULT>();
            m_CheckerAccessor.GetErrorInfoList(ref aryCheckResult);

            foreach (ST_PARAM_CHECKRESULT stCheckResult in aryCheckResult)
            {
                // Matches on dwSubInfo2 alone, without the node ID; one match makes the result
                // false.
                if (stCheckResult.dwSubInfo2 == colChk)
                {
                    bResult = false;
                    break;
                }
            }

            return bResult;
        }
        #endregion //チェック処理

        #region 親エディタ通知ロジック
        /// <summary>
        /// 検知したエラーのシステムエラーへの登録後に切り分けを行い専用エラー条件のエラーを除きエラーを通知します。
        /// </summary>
        /// <param name="Checker">エラー登録に使用するチェッカーアクセサ</param>
        /// <param name="isDispMessage">エラーメッセージを表示するか</param>
        /// <param name="isActiveParameter">アクティブにするか</param>
        private void ChangeErrorItems(CheckerAccessor Checker, Boolean isDispMessage = true, Boolean isActiveParameter = true)
        {
            //エラー情報取得
            List<ST_PARAM_CHECKRESULT> aryCheckResult = new List<ST_PARAM_CHECKRESULT>();
            Checker.GetErrorInfoList(ref aryCheckResult);

            // 自身を表すエラー情報再設定
            int iChangedErrorItemCount = ChangeErrorStatus(aryCheckResult);

            // 本項目のエラー変更し非アクティブにするなら何も行わない。
            if (!isActiveParameter)
            {
                // When inactive, ItemInfo's error marks are still updated, but no event or message
                // follows.
                return;
            }

            // 本項目のエラー変更回数が0でない場合
            if (0 < iChangedErrorItemCount)
            {
                // エラー追加イベント情報
                ParamEventArgs OutEventArgs = new ParamEventArgs();
                // Takes the first entry of the unfiltered list; it cannot be empty here because
                // the count above is positive.
                OutEventArgs.dwParam1 = aryCheckResult[0].dwChkNodeID;
                OutEventArgs.dwParam2 = aryCheckResult[0].dwSubInfo;
                OutEventArgs.dwParam3 = aryCheckResult[0].dwSubInfo2;
                OutEventArgs.bParam1 = true;

                // エラー追加イベント通知
                m_EventTransferInstance.FireEvent<ParamEventArgs>(m_llElementID, EventType.ErrorOccurred, OutEventArgs);

                // The message is shown only together with the event, never on its own.
                if (isDispMessage)
                {
                    // エラーメッセージを表示
                    Checker.ShowErrorMessage();
                }
            }
        }

        /// <summary>
        /// エラー情報の変更を行います。
        /// </summary>
        /// <param name="checkResultList">エラー情報リスト</param>
        /// <returns>エラーになった項目の数</returns>
        public int ChangeErrorStatus(List<ST_PARAM_CHECKRESULT> checkResultList)
        {
            // エラー登録項目ごとに以下を格納
            // key: エラー内容割り出しに使用する情報(dwSubInfo)
            // value: エラー内容割り出しに使用する情報(dwSubInfo2)
            Dictionary<uint, List<uint>> target = new Dictionary<uint, List<uint>>();

            // Groups this node's results by dwSubInfo. Example: (N,5,1), (N,5,2), (N,7,1) and one
            // entry for another node give {5:[1,2], 7:[1]} and a return value of 2.
            foreach (ST_PARAM_CHECKRESULT stCheckResult in checkResultList)
            {
                if (stCheckResult.dwChkNodeID == ItemInfo.NodeID)
                {
                    // エラー内容割り出しに使用する情報(dwSubInfo)
                    if (!target.ContainsKey(stCheckResult.dwSubInfo))
                    {
                        target.Add(stCheckResult.dwSubInfo, new List<uint>());
                    }
                    // エラー内容割り出しに使用する情報(dwSubInfo2)
                    target[stCheckResult.dwSubInfo].Add(stCheckResult.dwSubInfo2);
                }
            }

            // Index of the first entry for this node, or -1 when there is none.
            int index = checkResultList.FindIndex(delegate(ST_PARAM_CHECKRESULT stCheckResult)
            {
                return stCheckResult.dwChkNodeID == ItemInfo.NodeID;
            });

            // The flag is true exactly when target is non-empty.
            ItemInfo.SetError(!(-1 == index), target);

            // Counts distinct dwSubInfo keys, not entries: two results sharing one dwSubInfo count
            // once.
            return target.Count;
        }
        #endregion //親エディタ通知ロジック
    }
}
