/*
 * Ties one element's file-selection parameter to a FbFileSelectItemInfo and a CheckerAccessor.
 * Initialize stores the element ID and child name that every later call passes on, so it must run
 * before BuildItemInfoArray and the check methods. The check methods share one pattern: call
 * OperateElement with 0, register the edit value, run the checker, then call OperateElement with 2
 * to restore. The restore call runs on the failure path as well as the success path. Checker
 * results are shared state: they are cleared at the start of each check and then mapped onto the
 * item's error flag. They are also reported through the EventTransfer as ErrorOccurred.
 */
using System.Collections.Generic;
using System.Windows.Forms;
using Mileria.GXW3.Controller.Checker.Managed;
using Mileria.GXW3.HardwareInfo.Managed.ParameterData;

namespace Mileria.GXW3.WorkWindow.Parameter.Common.PartsEditor
{
    /// <summary>
    /// FB file select item controller クラス
    /// </summary>
    public class FbFileSelectItemController
    {
        /// <summary>
        /// エレメントID
        /// </summary>
        private ulong m_llElementID;
        /// <summary>
        /// ユニデジ子エレメント名
        /// </summary>
        private string m_szChildElementName;

        /// <summary>
        /// CheckerAccessor
        /// </summary>
        private CheckerAccessor m_CheckerAccessor;

        /// <summary>
        /// Eventインスタンス
        /// </summary>
        protected EventTransfer m_EventTransferInstance;

        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="EventTransferInstance">Eventインスタンス</param>
        public FbFileSelectItemController(EventTransfer EventTransferInstance)
        {
            m_EventTransferInstance = EventTransferInstance;
            // Until Initialize runs, the element ID is 0 and the child name is empty.
            m_llElementID = 0;
            m_szChildElementName = "";
            m_CheckerAccessor = new CheckerAccessor();
            // ItemInfo is created here, so RestoreDefaultValue's null check only matters if a
            // caller assigns null through the public setter.
            ItemInfo = new FbFileSelectItemInfo();
        }

        /// <summary>
        /// アイテム情報
        /// </summary>
        public FbFileSelectItemInfo ItemInfo
        {
            get;
            set;
        }

        /// <summary>
        /// 初期化
        /// </summary>
        /// <param name="llElementID">エレメントID</param>
        /// <param name="szChildElementName">ユニデジ子エレメント名</param>
        /// <returns>成功ならtrue、失敗ならfalse</returns>
        public bool Initialize(ulong llElementID, string szChildElementName)
        {
            // Both values are stored before connecting, so they stay set even when the connection
            // fails and false is returned.
            m_llElementID = llElementID;
            m_szChildElementName = szChildElementName;

            if (false == m_CheckerAccessor.ConnectChecker())
            {
                return false;
            }

            return true;
        }

        /// <summary>
        /// ノード番号を含むアイテム構造体の配列を生成
        /// </summary>
        /// <returns>成功ならtrue、失敗ならfalse</returns>
        public bool BuildItemInfoArray()
        {
            ST_PARAM_WNDINFO_FBFILE structWndInfo;

            // Window settings must be read before ItemInfo is initialized. On failure ItemInfo is
            // left untouched.
            if (false == this.GetFbSetting(out structWndInfo))
            {
                return false;
            }

            this.ItemInfo.SetWndStructInfo(structWndInfo);

            // The result is that of ItemInfo's own initialization, using the element ID and name
            // stored by Initialize.
            return this.ItemInfo.InitializeItemInfo(this.m_llElementID, this.m_szChildElementName);
        }

        /// <summary>
        /// Get FB files setting parameter
        /// </summary>
        /// <param name="stWndInfo">最小値、最大値、改行数を取得する[O/-]</param>
        /// <returns>If success,return true else return false</returns>
        private bool GetFbSetting(out ST_PARAM_WNDINFO_FBFILE stWndInfo)
        {
            bool bIsSuccess = true;
            ParameterDataAccessor pd = new ParameterDataAccessor();
            // A failed connection does not stop the read below. Both calls always run, and true
            // comes back only if both succeed.
            if (false == pd.ConnectParameterData(this.m_llElementID))
            {
                bIsSuccess = false;
            }
            if (false == pd.GetWndInfo_FbFileSetting(out stWndInfo))
            {
                bIsSuccess = false;
            }
            return bIsSuccess;
        }

        /// <summary>
        /// チェック
        /// </summary>
        /// <param name="dwCheckItemID">対象のチェック項目ID</param>
        /// <param name="szInputString">入力文字列[I/O]</param>
        /// <returns>成功ならtrue、失敗ならfalse</returns>
        public bool CheckInputString(uint dwCheckItemID, ref string szInputString)
        {
            // Results are cleared first, so IsError below reflects only this check.
            this.m_CheckerAccessor.ClearResults();

            // コントロールの入力値チェック
            uint uiResult = this.ItemInfo.TryParse(szInputString, ref szInputString);

            // A nonzero code from TryParse is shown as a UI error. No element operation has
            // started yet, so there is nothing to restore.
            if (0 != uiResult)
            {
                this.m_CheckerAccessor.MakeUIError(uiResult, 0, 0, 0);
                this.m_CheckerAccessor.ShowErrorMessage();
                return false;
            }

            //上記のCheckだけではないとき、必要あり時、以下のようなチェックを行う必要がある

            // CAMに下記のパラメータを渡して、編集値を取る
            if (false == EntityAccessor.OperateElement(0, this.m_llElementID, this.m_szChildElementName, false))
            {
                // If the first operation fails, nothing has been changed, so the method returns
                // without the restore call.
                return false;
            }

            if (false == this.RegistNodeEdittingValue())
            {
                // Restores the element before leaving, so a failed registration does not leave it
                // in the operated state.
                EntityAccessor.OperateElement(2, this.m_llElementID, this.m_szChildElementName, false);
                return false;
            }

            // 編集値のチェック
            bool bIsSucceeded = this.m_CheckerAccessor.CheckSimpleParameter(this.ItemInfo.NodeID, this.m_llElementID, this.m_szChildElementName);

            // CAMに渡したパラメータを元に戻す
            EntityAccessor.OperateElement(2, this.m_llElementID, this.m_szChildElementName, false);

            // A recorded error overrides bIsSucceeded and is shown to the user. Warnings are not
            // shown by this method.
            if (this.m_CheckerAccessor.IsError())
            {
                this.m_CheckerAccessor.ShowErrorMessage();
                return false;
            }
            else
            {
                return bIsSucceeded;
            }
        }

        /// <summary>
        /// 設定値を初期に戻す
        /// </summary>
        /// <param name="operation">● Op</param>
        public void RestoreDefaultValue(ref OperationData operation)
        {
            if (null == this.ItemInfo)
            {
                return;
            }

            // Indexes passed to ItemInfo are 1-based. For example, an FbFlieMaxNum of 3 gives 1, 2
            // and 3. Only entries that report IsEditting are recorded, so the operation holds just
            // the values actually changed.
            for (int iIndex = 0; iIndex < this.ItemInfo.FbFlieMaxNum; iIndex++)
            {
                EdittingData ed = this.ItemInfo.RestoreDefaultValue(iIndex + 1, 2);
                if (ed.IsEditting())
                {
                    // 戻す対象を記憶
                    operation.AddData(ed);
                }
            }
        }

        /// <summary>
        /// 編集値確認
        /// </summary>
        /// <returns>成功ならtrue、失敗ならfalse</returns>
        public bool ApplyEditValue()
        {
            return this.ItemInfo.ApplyEditValue();
        }

        /// <summary>
        /// 各ノードの編集値が初期値かどうかを確認
        /// </summary>
        /// <returns>初期値ならtrue; otherwise false.</returns>
        public bool IsDefaultValue()
        {
            return this.ItemInfo.IsDefaultValue(-1);
        }

        /// <summary>
        /// 編集状態の確認
        /// </summary>
        /// <returns>編集中ならtrue、非編集中ならfalse</returns>
        public bool IsModified()
        {
            return this.ItemInfo.IsModified();
        }

        /// <summary>
        /// パラメータチェックの実施
        /// </summary>
        /// <returns>成功ならtrue、失敗ならfalse</returns>
        public bool CheckEditValue()
        {
            this.m_CheckerAccessor.ClearResults();
            // Runs the checks on the shared accessor. It then updates the item's error flag only,
            // without firing the event or showing messages.
            bool ret = this.CheckEditValue(m_CheckerAccessor);
            this.ChangeErrorItems(false);
            return ret;
        }

        /// <summary>
        /// パラメータチェックの実施
        /// </summary>
        /// <param name="Checker">エラーチェック結果を取り扱うアクセサ</param>
        /// <returns>成功ならtrue、失敗ならfalse</returns>
        public bool CheckEditValue(CheckerAccessor Checker)
        {
            // The multiple-parameter check runs only if the simple check passes. Results go to the
            // accessor the caller supplies, which this method does not clear.
            if (false == Checker.CheckSimpleParameter(this.ItemInfo.NodeID, this.m_llElementID, this.m_szChildElementName))
            {
                return false;
            }

            if (false == Checker.CheckMultipleParameter(this.ItemInfo.NodeID, this.m_llElementID, this.m_szChildElementName))
            {
                return false;
            }

            return true;
        }

        /// <summary>
        /// パラメータチェック実施後ノードの値を記憶
        /// </summary>
        /// <returns>成功ならtrue、失敗ならfalse</returns>
        public bool CheckAndRegistEditValue()
        {
            // Clearing here is needed because the CheckEditValue overload below does not clear the
            // accessor itself.
            this.m_CheckerAccessor.ClearResults();
            // CAMに下記のパラメータを渡して、編集値を取る
            if (false == EntityAccessor.OperateElement(0, this.m_llElementID, this.m_szChildElementName, false))
            {
                return false;
            }

            if (false == this.ItemInfo.RegistEditValue())
            {
                EntityAccessor.OperateElement(2, this.m_llElementID, this.m_szChildElementName, false);
                return false;
            }

            // 編集値のチェック
            bool bIsSucceeded = this.CheckEditValue(m_CheckerAccessor);

            // CAMに渡したパラメータを元に戻す
            EntityAccessor.OperateElement(2, this.m_llElementID, this.m_szChildElementName, false);

            //CheckError Icon Flash
            this.ChangeErrorItems();

            return bIsSucceeded;
        }

        /// <summary>
        /// 値の記憶
        /// </summary>
        /// <returns>成功ならtrue、失敗ならfalse</returns>
        public bool RegistNodeEdittingValue()
        {
            return this.ItemInfo.RegistEditValue();
        }

        /// <summary>
        /// データステータスチェック
        /// </summary>
        /// <returns>データステータス</returns>
        public ushort CheckDataStatus()
        {
            return this.ItemInfo.CheckDataStatus();
        }

        /// <summary>
        /// ノードIDが含まれているか確認
        /// </summary>
        /// <param name="dwNodeID">ノードID</param>
        /// <returns>含まれているならtrue; otherwise false.</returns>
        public bool IsIncludeNodeID(uint dwNodeID)
        {
            // Only the item's single NodeID is compared.
            return (dwNodeID == this.ItemInfo.NodeID);
        }

        /// <summary>
        /// 入力文字列のチェック
        /// </summary>
        /// <param name="iRow">貼り付け行番号</param>
        /// <param name="szPasteString">貼り付けしたい文字列</param>
        /// <returns>成功ならtrue、失敗ならfalse</returns>
        public bool CheckPasteString(int iRow, string szPasteString)
        {
            this.m_CheckerAccessor.ClearResults();

            // コントロールの入力値チェック
            uint uiResult = this.ItemInfo.TryParse(szPasteString, ref szPasteString);

            if (0 != uiResult)
            {
                this.m_CheckerAccessor.MakeUIError(uiResult, 0, 0, 0);
                this.m_CheckerAccessor.ShowErrorMessage();
                return false;
            }

            //上記のCheckだけではないとき、必要あり時、以下のようなチェックを行う必要がある

            // CAMに下記のパラメータを渡して、編集値を取る
            if (false == EntityAccessor.OperateElement(0, this.m_llElementID, this.m_szChildElementName, false))
            {
                return false;
            }

            if (false == this.ItemInfo.RegistEditValue())
            {
                EntityAccessor.OperateElement(2, this.m_llElementID, this.m_szChildElementName, false);
                return false;
            }

            // 編集値のチェック
            bool bIsSucceeded = this.m_CheckerAccessor.CheckSimpleParameter(this.ItemInfo.NodeID, this.m_llElementID, this.m_szChildElementName);

            // CAMに渡したパラメータを元に戻す
            EntityAccessor.OperateElement(2, this.m_llElementID, this.m_szChildElementName, false);

            // Unlike CheckInputString, a checker error is not shown here. The caller receives only
            // false.
            if (this.m_CheckerAccessor.IsError())
            {
                return false;
            }
            else
            {
                return bIsSucceeded;
            }
        }

        /// <summary>
        /// 単体警告を変更
        /// </summary>
        /// <param name="isActiveParameter">Setting Parameter Flag</param>
        private void ChangeErrorItems(bool isActiveParameter = true)
        {
            List<ST_PARAM_CHECKRESULT> errors = new List<ST_PARAM_CHECKRESULT>();
            // The error flag is updated from the full result list before the flag check, so
            // passive calls still mark the item.
            this.m_CheckerAccessor.GetErrorInfoList(ref errors);
            this.ChangeErrorStatus(errors);

            if (false == isActiveParameter)
            {
                return;
            }

            // Errors take priority over warnings. Only errors raise the event, which carries the
            // node ID and sub info of the first result in the list.
            if (this.m_CheckerAccessor.IsError())
            {
                ParamEventArgs args = new ParamEventArgs();
                args.dwParam1 = errors[0].dwChkNodeID;
                args.dwParam2 = errors[0].dwSubInfo;
                args.bParam1 = true;   //registed error

                this.m_EventTransferInstance.FireEvent<ParamEventArgs>(this.m_llElementID, EventType.ErrorOccurred, args);
                this.m_CheckerAccessor.ShowErrorMessage();
            }
            else if (this.m_CheckerAccessor.IsWarning())
            {
                this.m_CheckerAccessor.ShowWarningMessage(0);
            }
        }

        /// <summary>
        /// エラー状態変更
        /// </summary>
        /// <param name="CheckResultList">エラー状態変更リスト</param>
        public void ChangeErrorStatus(List<ST_PARAM_CHECKRESULT> CheckResultList)
        {
            // FindIndex returns -1 when no result names this node. For example, results for nodes
            // 5 and 9 with NodeID 9 give index 1, so SetError(true) is called.
            int index = CheckResultList.FindIndex(
                delegate(ST_PARAM_CHECKRESULT stCheckResult)
                {
                    return (stCheckResult.dwChkNodeID == this.ItemInfo.NodeID);
                });

            this.ItemInfo.SetError(!(-1 == index));
        }

        /// <summary>
        /// FBファイル選択コントロールの追加ボタンを押してFbFileSelecterDialogを表示
        /// </summary>
        /// <param name="iRow"> 表示するCell 行</param>
        /// <param name="FbProgramNameList">FBProgramのリスト</param>
        /// <param name="FbAddList">追加する音源ファイルのリスト</param>
        /// <returns> リターンの押し方によって返す値は変わる</returns>
        public DialogResult ShowWindow(int iRow, List<string> FbProgramNameList, ref List<string> FbAddList)
        {
            // The using block disposes the dialog once its list has been read.
            using (FileAddSelecterDialog fbSelecterDialog = new FileAddSelecterDialog(FbProgramNameList, iRow))
            {
                DialogResult result = fbSelecterDialog.ShowDialog();
                // FbAddList is replaced only on OK. For any other result the caller's list is left
                // as it was, and the result is returned either way.
                if (DialogResult.OK == result)
                {
                    FbAddList = fbSelecterDialog.AddFbList;
                }
                return result;
            }
        }
    }
}
