/*
 * Drives the email send address list item for an editor. It ties the item's edit values to an
 * entity element and to a checker. Initialize connects the checker and the entity for an element
 * ID and child name, and must run first because BuildItemInfoArray loads the list into ItemInfo
 * using the stored ID. The check and register methods share one bracket: OperateElement operation
 * 0 first, then the address list is written and checked, then OperateElement operation 2.
 * Operation 2 runs on every path once operation 0 has succeeded. Checker results are turned into
 * ItemInfo's error flag and, for an active check, into an ErrorOccurred event and checker
 * messages.
 */
using System.Collections.Generic;
using Mileria.GXW3.WorkWindow.Parameter.Common;
using Mileria.GXW3.Resource.StringTable.Managed;
using Mileria.GXW3.Controller.Checker.Managed;
using Mileria.GXW3.Utility.Managed.Parameter;

namespace Mileria.GXW3.WorkWindow.Parameter.Common.PartsEditor
{
    public class EmailAddressItemController
    {
        //--------------------------------------------------------
        // PUBLIC
        //--------------------------------------------------------
        /// <summary> 
        /// コンストラクタ
        /// </summary>
        public EmailAddressItemController(EventTransfer EventTransferInstance)
        {
            // The event transfer is kept for ChangeErrorItems, which fires ErrorOccurred through
            // it.
            m_EventTransferInstance = EventTransferInstance;

            // The element ID stays 0 and the child name stays empty until Initialize stores real
            // values.
            m_llElementID = 0;
            m_szChildElementName = "";
            m_CheckerAccessor = new CheckerAccessor();
            ItemInfo = new EmailAddressItemInfo();
            // This accessor is separate from the one inside ItemInfo, which connects on its own in
            // InitializeItemInfo. Here it is used only to write the email validity value.
            m_EntityAccessor = new EntityAccessor();
        }

        /// <summary>
        /// 項目情報アクセサを取得する
        /// </summary>
        public EmailAddressItemInfo ItemInfo { get; set; }

        //--------------------------------
        // Initialize() : 初期化処理
        //--------------------------------

        /// <summary>
        /// コントローラを初期化　
        /// </summary>
        /// <param name="llElementID">設定対象の要素ID</param>
        /// <param name="szChildElementName">子エレメント名</param>
        /// <returns>false：初期化失敗</returns>
        /// <returns>true：初期化成功</returns>
        public bool Initialize(ulong llElementID, string szChildElementName)
        {
            // The ID and name are stored before either connection is tried, so they stay set even
            // when Initialize returns false.
            m_llElementID = llElementID;
            m_szChildElementName = szChildElementName;

            // The checker is connected first; a failure there skips the entity connection.
            if (!m_CheckerAccessor.ConnectChecker())
            {
                return false;
            }

            if (!m_EntityAccessor.ConnectEntity(m_llElementID, m_szChildElementName))
            {
                return false;
            }

            return true;
        }

        /// <summary>
        /// 項目情報配列を作成する　
        /// </summary>
        /// <returns>false：失敗</returns>
        /// <returns>true：成功</returns>
        public bool BuildItemInfoArray()
        {
            // The flag is set before loading and stays true even if loading fails. It makes
            // CheckAndRegistEditValue also write true to ENET_Email_Validity.
            m_bEmailFunctionSet = true;
            return ItemInfo.InitializeItemInfo(m_llElementID, m_szChildElementName);
        }

        //--------------------------------
        // メール関連
        //--------------------------------

        #region チェック

        //--------------------------------
        // CheckInputString() : @範囲入力値チェック + 実値テスト代入

        /// <summary> テキストの仮チェック
        /// 外部モジュールから受け取った文字列を各項目にチェックさせる
        /// </summary>
        /// <param name="dwCheckItemID">check action id</param>
        /// <param name="szInputString">値</param>
        /// <returns>false：エラー</returns>
        /// <returns>true：正常</returns>
        public bool CheckInputString(uint dwCheckItemID, ref string szInputString)
        {
            bool bResult = true;

            // エラー情報初期化
            m_CheckerAccessor.ClearResults();

            // ItemInfo.TryParse returns 0 and copies the input unchanged, so the string keeps its
            // value and this error branch is not taken.
            uint dwTryResult = ItemInfo.TryParse(szInputString, ref szInputString);
            if (0 != dwTryResult)
            {
                m_CheckerAccessor.MakeUIError(dwTryResult, 0, 0, 0);
                m_CheckerAccessor.ShowErrorMessage();
                return false;
            }

            // If operation 0 fails, the method returns without the matching operation 2.
            if (!EntityAccessor.OperateElement(0, m_llElementID, m_szChildElementName, false))
            {
                return false;
            }

            // 代入テストを行う
            bResult = RegistNodeEdittingValue();
            if (!bResult)
            {
                // Operation 2 balances operation 0 before the failed write is reported.
                EntityAccessor.OperateElement(2, m_llElementID, m_szChildElementName, false);
                return false;
            }

            // bResult is always true at this point, because a false value returned above.
            if (bResult)
            {
                // The forced check's return value is ignored; its outcome is read later through
                // IsError.
                m_CheckerAccessor.CheckSimpleParameterForce(ItemInfo.NodeID, m_llElementID, m_szChildElementName);
            }

            // ElementInstanceデクリメント処理
            EntityAccessor.OperateElement(2, m_llElementID, m_szChildElementName, false);

            if (m_CheckerAccessor.IsError())
            {
                m_CheckerAccessor.ShowErrorMessage();
                bResult = false;
            }

            return bResult;
        }

        //--------------------------------
        // RestoreDefaultValue() : デフォルト値に戻す

        /// <summary>
        /// Accroundeditで使用する復元機能
        /// </summary>
        /// <param name="operation">変更データの登録先</param>
        public void RestoreDefaultValue(ref OperationData operation)
        {
            EmailAddressItemInfo itemInfo = ItemInfo;
            if (itemInfo != null)
            {
                // Rows are 1-based, so indices 0 to 9 map to rows 1 to 10. Only rows that actually
                // changed yield an entry with IsEditting set. Example: if only rows 2 and 5 hold
                // addresses, two entries are added to the operation.
                for (int inum = 0; inum < itemInfo.MailAddressMaxNum; inum++)
                {
                    EdittingData edittingdata = ItemInfo.RestoreDefaultValue(inum + 1, 1);
                    if (edittingdata.IsEditting())
                    {
                        operation.AddData(edittingdata);
                    }
                }
            }
        }

        //--------------------------------
        // ApplyEditValue() : 入力された項目値をすべて実際に反映

        /// <summary>
        /// 入力された項目値をすべて実際に反映する
        /// </summary>
        /// <returns>false：反映失敗</returns>
        /// <returns>true：反映成功</returns>
        public bool ApplyEditValue()
        {
            // The item only clears its modified and error flags here; nothing is written to the
            // entity.
            return ItemInfo.ApplyEditValue();
        }

        //--------------------------------
        // IsDefaultValue() : 編集値がデフォルト値か判定

        /// <summary> 
        /// 項目がデフォルト値であるかを判定する 
        /// </summary>
        /// <returns>true：デフォルト</returns>
        /// <returns>false：未デフォルト</returns>
        public bool IsDefaultValue()
        {
            return ItemInfo.IsDefaultValue();
        }

        /// <summary>
        /// 値が変更されているかを返却する
        /// </summary>
        /// <returns>true：変更あり</returns>
        /// <returns>false：変更なし</returns>
        public bool IsModified()
        {
            return ItemInfo.IsModified();
        }

        //--------------------------------
        // CheckEditValue() : checkerのチェック

        /// <summary>
        /// チェッカによるチェックを行なう
        /// （通信エラーチェック実施後に使用すること）
        /// </summary>
        /// <returns>false：エラーあり</returns>
        /// <returns>true：エラーなし</returns>
        public bool CheckEditValue()
        {
            // エラー情報初期化
            m_CheckerAccessor.ClearResults();
            // The no-argument form clears previous results and updates only ItemInfo's error flag.
            // Because ChangeErrorItems receives false, no event is fired and no message is shown.
            bool bRtnCode = CheckEditValue(m_CheckerAccessor);
            ChangeErrorItems(false);
            return bRtnCode;
        }

        /// <summary>
        /// チェッカによるチェックを行なう（引数あり）
        /// （通信エラーチェック実施後に使用すること）
        /// </summary>
        /// <param name="Checker">引数として受け取ったチェッカ</param>
        /// <returns>false：エラーあり</returns>
        /// <returns>true：エラーなし</returns>
        public bool CheckEditValue(CheckerAccessor Checker)
        {
            // The multiple-parameter check runs only when the simple check passes.
            if (!Checker.CheckSimpleParameter(ItemInfo.NodeID, m_llElementID, m_szChildElementName))
            {
                return false;
            }

            if (!Checker.CheckMultipleParameter(ItemInfo.NodeID, m_llElementID, m_szChildElementName))
            {
                return false;
            }

            return true;
        }

        /// <summary>
        /// チェックを行った後に、内部データを登録する(Accround時とか)
        /// </summary>
        /// <returns>true：成功</returns>
        /// <returns>false：失敗</returns>
        public bool CheckAndRegistEditValue()
        {
            // エラー情報初期化
            m_CheckerAccessor.ClearResults();

            // The order is: open the element, enable mail, register the list, check, then close.
            // Every early return after the open closes the element again.
            if (!EntityAccessor.OperateElement(0, m_llElementID, m_szChildElementName, false)) return false;

            // 機能の有効化対応
            if (m_bEmailFunctionSet)
            {
                // The validity value must be passed by ref, so it is held in a local first. A
                // non-zero return from the setter means failure.
                bool bValue = true;
                uint ret = m_EntityAccessor.SetEditingValue_Boolean(NID.ENET_Email_Validity, ref bValue);
                if (ret != 0)
                {
                    EntityAccessor.OperateElement(2, m_llElementID, m_szChildElementName, false);
                    return false;
                }
            }

            // The address list is written before the check so the checker sees the edited values.
            // An all-blank list is written as an empty list.
            bool bRetCode = ItemInfo.RegistEditValue();
            if (!bRetCode)
            {
                EntityAccessor.OperateElement(2, m_llElementID, m_szChildElementName, false);
                return false;
            }

            // The check result is taken while the element is still held, and only then is
            // operation 2 called.
            bool Result = CheckEditValue(m_CheckerAccessor);
            EntityAccessor.OperateElement(2, m_llElementID, m_szChildElementName, false);

            // Errors are reported after the element has been released. With true, an error fires
            // ErrorOccurred and shows a message, and a warning shows a warning message.
            ChangeErrorItems(true);

            return Result;
        }

        /// <summary>
        /// 値を設定する
        /// </summary>
        /// <returns>true：成功</returns>
        /// <returns>false：失敗</returns>
        public bool RegistNodeEdittingValue()
        {
            // There is no operation 0 or 2 bracket here. Within this class it is only called from
            // CheckInputString, after operation 0 has succeeded.
            return ItemInfo.RegistEditValue();
        }

        //--------------------------------
        // CheckDataStatus() : ENTRYのステータスチェック

        /// <summary>
        /// 状態取得
        /// </summary>
        /// <returns>0 ： PAD_DATA_OK</returns>
        /// <returns>1 ： PAD_DATA_CHANGE</returns>
        /// <returns>2 ： PAD_DATA_ERROR</returns>
        public ushort CheckDataStatus()
        {
            // The returned status is ERROR when the item's error flag is set, WARNING when any row
            // holds a non-empty value, and NORMAL otherwise.
            return ItemInfo.CheckDataStatus();
        }

        #endregion

        /// <summary>
        /// 対象アイテムのノードIDが一致するか
        /// </summary>
        /// <param name="dwNodeID">一致判定のノードID</param>
        /// <returns>true：一致</returns>
        /// <returns>false：不一致</returns>
        public bool IsIncludeNodeID(uint dwNodeID)
        {
            // The item covers a single node, the send address list, so this is one comparison.
            return dwNodeID == ItemInfo.NodeID;
        }

        /// <summary>
        /// 貼り付け文字列チェック
        /// 引数の編集値で貼り付けしてもよいかチェックする（各項目値のチェック型に応じて処理する）
        /// </summary>
        /// <param name="iRow">行</param>
        /// <param name="szPasteString">貼り付け文字列</param>
        /// <returns>true：成功</returns>
        /// <returns>false：失敗</returns>
        public bool CheckPasteString(int iRow, string szPasteString)
        {
            // This follows the same bracket as CheckInputString. The difference is that errors
            // found by the forced check make it return false without showing a message.
            m_CheckerAccessor.ClearResults();

            // 文字列の解析
            uint dwTryResult = ItemInfo.TryParse(szPasteString, ref szPasteString);
            // エラーがある時
            if (0 != dwTryResult)
            {
                // エラーを生成してエラーコードを返す
                m_CheckerAccessor.MakeUIError(dwTryResult, 0, 0, 0);
                m_CheckerAccessor.ShowErrorMessage();
                return false;
            }

            if (!EntityAccessor.OperateElement(0, m_llElementID, m_szChildElementName, false))
            {
                return false;
            }

            if (!ItemInfo.RegistEditValue())
            {
                EntityAccessor.OperateElement(2, m_llElementID, m_szChildElementName, false);
                return false;
            }

            // The forced check's own result is returned only when the checker holds no error
            // afterwards.
            bool Result = m_CheckerAccessor.CheckSimpleParameterForce(ItemInfo.NodeID, m_llElementID, m_szChildElementName);
            EntityAccessor.OperateElement(2, m_llElementID, m_szChildElementName, false);
            if (m_CheckerAccessor.IsError())
            {
                return false;
            }

            return (Result);
        }

        //--------------------------------
        // PRIVATE
        //--------------------------------

        private void ChangeErrorItems(bool isActiveParameter = true)
        {
            // The checker fills this list with its current results. The item's error flag is
            // updated from it before any early return.
            List<ST_PARAM_CHECKRESULT> errorResultList = new List<ST_PARAM_CHECKRESULT>();
            m_CheckerAccessor.GetErrorInfoList(ref errorResultList);
            ChangeErrorStatus(errorResultList);
            if (!isActiveParameter)
            {
                return;
            }

            if (m_CheckerAccessor.IsError())
            {
                ParamEventArgs args = new ParamEventArgs();
                // Only the first result supplies the node ID and sub info carried by the event.
                args.dwParam1 = errorResultList[0].dwChkNodeID;
                args.dwParam2 = errorResultList[0].dwSubInfo;
                args.bParam1 = true;
                m_EventTransferInstance.FireEvent(m_llElementID, EventType.ErrorOccurred, args);
                m_CheckerAccessor.ShowErrorMessage();
                return;
            }
            else if (m_CheckerAccessor.IsWarning())
            {
                // A warning message is shown only when there is no error, because the error branch
                // returns first.
                m_CheckerAccessor.ShowWarningMessage(0);
            }
        }

        public void ChangeErrorStatus(List<ST_PARAM_CHECKRESULT> CheckResultList)
        {
            // The item is flagged as in error when any result in the list names its node ID, and
            // cleared otherwise.
            if (CheckResultList.FindIndex(stCheckResult => stCheckResult.dwChkNodeID == ItemInfo.NodeID) == -1)
            {
                // エラーでない場合エラーの解除を行います
                ItemInfo.SetError(false);
            }
            else
            {
                // エラーの場合はエラー状態に
                ItemInfo.SetError(true);
            }
        }

        #region フィールド

        /// <summary>
        /// Both values are set by Initialize and passed to every entity and checker call.
        /// </summary>
        private ulong m_llElementID;
        private string m_szChildElementName;
        // Checker
        private CheckerAccessor m_CheckerAccessor;

        // EventTransfer
        protected EventTransfer m_EventTransferInstance;

        protected EntityAccessor m_EntityAccessor;
        /// <summary>
        /// Defaults to false, so the validity value is not written until BuildItemInfoArray has
        /// run.
        /// </summary>
        private bool m_bEmailFunctionSet;

        #endregion
    }
}
