/*
 * Drives the interrupt-priority grid editor by holding one element ID and child element name and
 * passing most calls to an InterruptPriorityItemInfo it creates and owns. Initialize must run
 * before BuildItemInfoArray, because that method reads the window settings through
 * ParameterDataAccessor for the stored element ID and loads them into ItemInfo. The check and
 * register methods wrap each edit between an EntityAccessor.OperateElement call with 0 and a
 * matching call with 2, then run the checker. ChangeErrorItems turns the checker results into grid
 * error colouring and, on error, fires ErrorOccurred with the first failing node.
 */
using Mileria.GXW3.Utility.Managed.Parameter;
using Mileria.GXW3.Resource.StringTable.Managed;
using Mileria.GXW3.HardwareInfo.Managed.ParameterData;
using Mileria.GXW3.Controller.Checker.Managed;
using System.Collections.Generic;
using System.Windows.Forms;

namespace Mileria.GXW3.WorkWindow.Parameter.Common.PartsEditor
{
    /// <summary>
    /// 割込み優先度グリッドのコントローラクラス
    /// </summary>
    public class InterruptPriorityItemController
    {
        #region constructor

        /// <summary>
        /// Until Initialize runs, the element ID is 0 and the child name is empty, so ItemInfo is
        /// built here but cannot yet load data.
        /// </summary>
        public InterruptPriorityItemController(EventTransfer EventTransferInstance, Control editorControl)
        {
            m_EventTransferInstance = EventTransferInstance;
            m_EditorCtrl = editorControl;
            m_llElementID = 0;
            m_szChildElementName = "";
            m_CheckerAccessor = new CheckerAccessor();
            ItemInfo = new InterruptPriorityItemInfo(m_EventTransferInstance, m_EditorCtrl);
        }

        #endregion

        #region properties

        /// <summary>
        /// 初期表示用情報を取得する
        /// </summary>
        public InterruptPriorityItemInfo ItemInfo { get; set; }

        /// <summary>
        /// エラーメッセージの表示回数
        /// </summary>
        public ushort ErrorCounter { get; set; }

        #endregion

        #region public method

        /// <summary>
        /// 対象の要素IFと列挙子IFを設定し、コントローラで使用する変数の初期化を行います
        /// </summary>
        /// <param name="llElementID">[In]　パラメータIF機能 パラメータ要素ID</param>
        /// <param name="szChildElementName">[In]　GIFID文字列</param>
        /// <returns>true:初期化完了/false:初期化失敗</returns>
        public bool Initialize(ulong llElementID, string szChildElementName)
        {
            // Both IDs are stored before the checker connects, so they stay set even when this
            // method returns false.
            m_llElementID = llElementID;
            m_szChildElementName = szChildElementName;

            if (!m_CheckerAccessor.ConnectChecker())
            {
                return false;
            }
            else
            {
                return true;
            }
        }

        /// <summary>
        /// 初期表示用情報を生成する
        /// </summary>
        ///<returns>
        /// true:生成成功/false:生成失敗
        /// </returns>
        public bool BuildItemInfoArray()
        {
            ST_PARAM_WNDINFO_INTPRIORITY stWndInfo;
            // When reading the settings fails, ItemInfo is left unchanged.
            if (!GetInterruptPrioritySetting(out stWndInfo))
            {
                return false;
            }
            ItemInfo.SetWndStructInfo(stWndInfo);

            // Uses the IDs stored by Initialize, so calling this first would load data for element
            // ID 0.
            bool isOK = ItemInfo.InitializeItemInfo(m_llElementID, m_szChildElementName);
            return isOK;
        }

        private bool GetInterruptPrioritySetting(out ST_PARAM_WNDINFO_INTPRIORITY stWndInfo)
        {
            bool isOK = true;

            ParameterDataAccessor ParamData = new ParameterDataAccessor();
            // A failed connection only clears isOK: the window info read below is still attempted,
            // and the out value is assigned in both cases.
            if (!ParamData.ConnectParameterData(m_llElementID))
            {
                isOK = false;
            }

            // The result is false if either the connection or the read fails.
            if (!ParamData.GetWndInfo_InterruptPrioritySetting(out stWndInfo))
            {
                isOK = false;
            }

            return isOK;
        }

        /// <summary>
        /// デフォルト値に戻す
        /// </summary>
        /// <param name="iRow">
        /// 端子名称の範囲選択時は範囲の開始行を、
        /// ただ値の変更を行ったときは表示対象行を、
        /// 一括変更時は-1を渡すものとする。
        /// </param>
        /// <param name="iCount">
        /// 端子名称の範囲選択時は、範囲選択列数を入力する。
        /// それ以外の場合は、常に１にすること。
        /// </param>
        public OperationData RestoreDefaultValue(int iRow = -1, int iCount = 1)
        {
            // With the defaults (-1, 1), the doc comment above treats this as a change to the
            // whole grid.
            return ItemInfo.RestoreDefaultValue(iRow, iCount);
        }

        /// <summary>
        /// 編集値を確定します。
        /// </summary>
        public bool ApplyEditValue()
        {
            return ItemInfo.ApplyEditValue();
        }

        /// <summary>
        /// デフォルト値かどうか調べる
        /// </summary>
        public bool IsDefaultValue()
        {
            return ItemInfo.IsDefaultValue(-1);
        }

        /// <summary>
        /// 変更状態かどうか調べる
        /// </summary>
        public bool IsModified()
        {
            return ItemInfo.IsModified();
        }

        /// <summary>
        /// チェックを行う
        /// </summary>
        /// <param name="Checker">[I/ ] Checkerアクセッサ</param>
        /// <returns>true:正常/false:異常あり</returns>
        public bool CheckEditValue(CheckerAccessor Checker)
        {
            // 単項目パラメータチェック呼び出し
            if (!Checker.CheckSimpleParameter(ItemInfo.NodeID, m_llElementID, m_szChildElementName))
            {
                // A simple-parameter failure returns at once, so the multiple-parameter check runs
                // only after the simple check passes.
                return false;
            }

            // 多項目パラメータチェック呼び出し
            if (!Checker.CheckMultipleParameter(ItemInfo.NodeID, m_llElementID, m_szChildElementName))
            {
                return false;
            }

            return true;
        }

        /// <summary>
        /// チェックを行う
        /// </summary>
        /// <returns>true:正常/false:異常あり</returns>
        public bool CheckEditValue()
        {
            // Clearing first keeps results from an earlier check out of this run. Passing false to
            // ChangeErrorItems only recolours the grid; it sends no event and shows no message.
            m_CheckerAccessor.ClearResults();

            bool bRet = CheckEditValue(m_CheckerAccessor);
            ChangeErrorItems(false);

            return bRet;
        }

        /// <summary>
        /// 編集値を登録する。
        /// </summary>
        public bool CheckAndRegistEditValue()
        {
            m_CheckerAccessor.ClearResults();
            // If the first call fails, nothing is registered or checked, and the closing call with
            // 2 is not made.
            if (!EntityAccessor.OperateElement(0, m_llElementID, m_szChildElementName, false))
            {
                return false;
            }
            if (!ItemInfo.RegistEditValue())
            {
                // The closing call with 2 is still made when registration fails, so each
                // successful call with 0 is matched.
                EntityAccessor.OperateElement(2, m_llElementID, m_szChildElementName, false);
                return false;
            }

            // チェックを行う
            bool bRet = CheckEditValue(m_CheckerAccessor);

            // The closing call comes before the error display, so it runs even when the check
            // fails.
            EntityAccessor.OperateElement(2, m_llElementID, m_szChildElementName, false);

            // エラー表示をおこなう
            ChangeErrorItems();

            return bRet;
        }

        /// <summary>
        /// Node情報の編集値の登録だけを行う。
        /// </summary>
        public bool RegistNodeEdittingValue()
        {
            // Unlike CheckAndRegistEditValue, this makes no OperateElement calls and runs no
            // checker.
            return ItemInfo.RegistEditValue();
        }

        /// <summary>
        /// 編集値のデータ状態を取得する。
        /// </summary>
        /// <returns>データ状態</returns>
        public ushort CheckDataStatus()
        {
            return ItemInfo.CheckDataStatus();
        }


        /// <summary>
        /// 担当するノードIDであるかどうか調べる
        /// </summary>
        /// <param name="dwNodeID">調べるノードID</param>
        /// <returns>true:担当する/false:担当しない</returns>
        public bool IsIncludeNodeID(uint dwNodeID)
        {
            // Each controller answers only for the single node held by its ItemInfo.
            return dwNodeID == ItemInfo.NodeID;
        }

        /// <summary>
        /// 貼り付け文字列のチェック処理
        /// <remarks>
        /// システムマネージャパラメータの独自編集エディターから呼ばれる。
        /// </remarks>
        /// </summary>
        /// <param name="iRow">行位置</param>
        /// <param name="szPasteString">貼り付け文字列</param>
        /// <returns>true:OK/false:NG</returns>
        public bool CheckPasteString(int iRow, string szPasteString)
        {
            // Results are cleared so the IsError test below sees only this paste.
            m_CheckerAccessor.ClearResults();

            // Parse前に表示用文字列からコンボボックスのリストNo取得
            ItemInfo.SetComboListNo(iRow);

            // A nonzero value is the error code. szPasteString is passed by ref, so the string
            // that is registered later is whatever TryParse leaves in it.
            uint ret = ItemInfo.TryParse(szPasteString, false, ref szPasteString);
            // The message box and counter increment are skipped once ErrorCounter is nonzero, so
            // only the first failure pops up a dialog; every parse failure still returns false.
            if (ret != 0u)
            {
                // The parse error is recorded in the checker even when no dialog is shown.
                m_CheckerAccessor.MakeUIError(ret, 0, 0, 0);
                if (ErrorCounter == 0)
                {
                    string szCaption = StringResource.Instance.GetString(GXW3StringID.Error);
                    MessageBox.Show(StringResource.Instance.GetString(GXW3StringID.Information_0012),
                                    szCaption, MessageBoxButtons.OK, MessageBoxIcon.Information);
                    ErrorCounter++;
                }
                return false;
            }

            // チェックを行う前処理を実行
            if (!EntityAccessor.OperateElement(0, m_llElementID, m_szChildElementName, false))
            {
                return false;
            }
            // 編集値を登録する
            if (!ItemInfo.RegistEditValue(iRow, szPasteString))
            {
                // The closing call is still made after a failed registration, to match the earlier
                // call with 0.
                EntityAccessor.OperateElement(2, m_llElementID, m_szChildElementName, false);
                return false;
            }

            // チェックを行う
            bool bRet = m_CheckerAccessor.CheckSimpleParameter(ItemInfo.NodeID, m_llElementID, m_szChildElementName);
            EntityAccessor.OperateElement(2, m_llElementID, m_szChildElementName, false);

            // A dialog appears only while ErrorCounter is 0. For a later paste with an error, the
            // counter is already 1, so the method skips this block and returns bRet.
            if ((m_CheckerAccessor.IsError()) && (ErrorCounter == 0))
            {
                string szCaption = StringResource.Instance.GetString(GXW3StringID.Error);
                MessageBox.Show(StringResource.Instance.GetString(GXW3StringID.Information_0012),
                                szCaption,
                                MessageBoxButtons.OK,
                                MessageBoxIcon.Information);

                ErrorCounter++;
                return false;
            }

            return bRet;
        }
        #endregion

        #region private method

        /// <summary>
        /// グリッドの背景とタブの色を変更する
        /// </summary>
        /// <param name="isActiveParameter">異常の詳細なパラメータ情報も通知するかどうかを指定する</param>
        private void ChangeErrorItems(bool isActiveParameter = true)
        {
            List<ST_PARAM_CHECKRESULT> CheckResultList = new List<ST_PARAM_CHECKRESULT>();
            // The list is filled from the results of the most recent check.
            m_CheckerAccessor.GetErrorInfoList(ref CheckResultList);

            // エラー行の変更
            ChangeErrorStatus(CheckResultList);

            // This early return skips the ErrorOccurred event and the error message, while the
            // rows have still been recoloured.
            if (!isActiveParameter)
            {
                return;
            }

            if (m_CheckerAccessor.IsError())
            {
                // 異常時にはエラーパラメータへ遷移させるために、NodeID、グループ、及びリスト番号を送信する
                ParamEventArgs args = new ParamEventArgs();
                // Only the first result is sent, and it is read only when IsError reports an
                // error. dwParam2 is left unset.
                args.dwParam1 = CheckResultList[0].dwChkNodeID;			// NodeID
                args.dwParam3 = CheckResultList[0].dwSubInfo2;			// Group Info(lower4byte)
                args.dwParam4 = CheckResultList[0].dwSubInfo3;			// List Number
                args.bParam1 = true;									// True:Error False:Normal
                m_EventTransferInstance.FireEvent(m_llElementID, EventType.ErrorOccurred, args);

                m_CheckerAccessor.ShowErrorMessage();
            }
        }

        #endregion


        /// <summary>
        /// Checker結果からセルの背景色（とGX側タブの文字色）を変更する
        /// </summary>
        /// <param name="CheckResultList">チェック結果</param>
        public void ChangeErrorStatus(List<ST_PARAM_CHECKRESULT> CheckResultList)
        {
            // 自分を含む結果が見つかったか
            int findIndex = CheckResultList.FindIndex(
                delegate(ST_PARAM_CHECKRESULT stCheckResult)
                {
                    // Matches on node ID alone, so any result for this grid's node counts,
                    // whichever row it came from.
                    return stCheckResult.dwChkNodeID == ItemInfo.NodeID;
                });

            // Passes true when a match was found. Row -1 and count 1 are the same pair that
            // RestoreDefaultValue uses by default.
            ItemInfo.SetError(-1 != findIndex, -1, 1);
        }

        /// <summary>
        /// デバイス番号からグリッドの行インデックスを取る
        /// </summary>
        /// <param name="dwDeviceNo">デバイス番号</param>
        /// <returns>-1:not found</returns>
        public int GetRowIndexFromPointerNo(uint dwDeviceNo)
        {
            // Returns the first matching row. For example, with pointer numbers [3, 5] and
            // dwDeviceNo 5, the result is 1; with dwDeviceNo 7, it is -1.
            return ItemInfo.EditValueList.FindIndex(
                delegate(ST_PARAM_INTERRUPT editvalue)
                {
                    return dwDeviceNo == editvalue.dwPointerNo;
                });
        }

        #region Private Field

        /// <summary>
        /// Set by Initialize, and passed to every checker, parameter-data, entity and event call.
        /// </summary>
        private ulong m_llElementID; // 要素ID
        private string m_szChildElementName; // GIGID文字列
        /// <summary>
        /// Shared by every check path, so each path clears its results before it starts.
        /// </summary>
        private CheckerAccessor m_CheckerAccessor; // チェックアクセッサー

        // 処理連絡クラスのインスタンス
        protected EventTransfer m_EventTransferInstance;

        // エディターController
        Control m_EditorCtrl;
        #endregion
    }
}
