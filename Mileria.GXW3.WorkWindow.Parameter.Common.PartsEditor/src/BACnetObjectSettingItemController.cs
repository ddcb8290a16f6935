/*
 * Keeps one BACnetObjectSettingItemInfo per registrable set number for one node and moves values
 * between those rows, the element's entity data and the checker. The expected order is Initialize
 * to connect the checker and entity, then NodeID and BACnetObjectType, then BuildItemInfoArray,
 * which loads window info and stored settings and fills the list so that each SetNo equals its
 * list index. The check methods open the element for setup, push non-default rows into the entity
 * with RegistNodeEdittingValue, run the checker, then close with CancelSetup. ChangeErrorStatus
 * maps checker results back onto row and column error marks, and ApplyEditValue passes each row to
 * its own ApplyEditValue.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Mileria.GXW3.WorkWindow.Parameter.Common;
using Mileria.GXW3.Controller.Checker.Managed;
using Mileria.GXW3.HardwareInfo.Managed.ParameterData;
using Mileria.GXW3.Utility.Managed.DeviceAnalyzer;
using Mileria.GXW3.Utility.Managed.Parameter;

namespace Mileria.GXW3.WorkWindow.Parameter.Common.PartsEditor
{
    /// <summary>
    /// BACnetオブジェクト設定一覧制御クラス。
    /// </summary>
    public class BACnetObjectSettingItemController : List<BACnetObjectSettingItemInfo>
    {
        /// <summary>
        /// エレメントID
        /// </summary>
        private ulong m_llElementID;

        /// <summary>
        /// エレメント名
        /// </summary>
        private string m_szChildElementName;

        /// <summary>
        /// ModuleEntity アクセッサクラスのインスタンスを格納する
        /// </summary>
        private EntityAccessor m_EntityAccessor;

        /// <summary>
        /// Checker アクセッサクラスのインスタンスを格納する
        /// </summary>
        private CheckerAccessor m_CheckerAccessor;

        /// <summary>
        /// ラベル情報
        /// </summary>
        private ST_PARAM_WNDINFO_BACNET_OBJECT_SETTING_ITEM m_stWndInfo;

        /// <summary>
        /// BACnet設定リンクかどうか
        /// </summary>
        bool m_bIsBACnetSet;

        /// <summary>
        /// フィルタリング対象のノードID
        /// </summary>
        private uint m_dwNodeID;

        /// <summary>
        /// BACnetオブジェクトタイプ
        /// </summary>
        private uint m_dwBACnetObjectType;

        /// <summary>
        /// コントロールイベント送信で使用
        /// </summary>
        protected EventTransfer m_EventTransferInstance;

        /// <summary>
        /// The element ID starts at zero, the name is empty and the window info is cleared.
        /// RecordCount and ObjectSettingItem reflect that cleared info until BuildItemInfoArray
        /// replaces it, and m_bIsBACnetSet stays false until then.
        /// </summary>
        public BACnetObjectSettingItemController(EventTransfer EventTransferInstance)
        {
            m_EventTransferInstance = EventTransferInstance;

            m_llElementID = 0;
            m_szChildElementName = string.Empty;

            m_EntityAccessor = new EntityAccessor();
            m_CheckerAccessor = new CheckerAccessor();

            m_stWndInfo = new ST_PARAM_WNDINFO_BACNET_OBJECT_SETTING_ITEM();
            m_stWndInfo.Clear();

            m_dwNodeID = 0;
            m_dwBACnetObjectType = 0;
        }

        /// <summary>
        /// 登録最大数
        /// </summary>
        public uint RecordCount
        {
            get { return m_stWndInfo.dwRegistMaxCount; }
        }

        /// <summary>
        /// BACnetオブジェクトタイプ
        /// </summary>
        public uint BACnetObjectType
        {
            // This value is copied into every row as BACnetObjectSetType when BuildItemInfoArray
            // runs, so changing it later does not update rows that already exist.
            get { return m_dwBACnetObjectType; }
            set { m_dwBACnetObjectType = value; }
        }

        /// <summary>
        /// BACnetオブジェクトをフィルタリング対象とするNodeID
        /// </summary>
        public uint NodeID
        {
            // BuildItemInfoArray reads this value to choose which node's window info and stored
            // settings to load, so set it before that call.
            get { return m_dwNodeID; }
            set { m_dwNodeID = value; }
        }

        /// <summary>
        /// 詳細119画面のオブジェクト設定項目
        /// </summary>
        public List<ST_PARAM_WNDINFO_BACNET_OBJECT_ITEM> ObjectSettingItem
        {
            get { return m_stWndInfo.stObjectSettingItem; }
        }

        /// <summary>
        /// 頭出しを初期化する。
        /// </summary>
        /// <param name="llElementID">エレメントID</param>
        /// <param name="szChildElementName">エレメント名</param>
        /// <returns>処理結果</returns>
        public bool Initialize(ulong llElementID, string szChildElementName)
        {
            // The ID and name are stored even when a connection fails, because every later entity
            // and checker call targets them.
            m_llElementID = llElementID;
            m_szChildElementName = szChildElementName;

            // The checker is connected first; if that fails, the entity is never connected.
            if (!m_CheckerAccessor.ConnectChecker())
            {
                return false;
            }

            // EntityAccessor側にデータをコピーしてもらう。
            if (!m_EntityAccessor.ConnectEntity(m_llElementID, m_szChildElementName))
            {
                return false;
            }

            return true;
        }

        /// <summary>
        /// 368画面の項目配列を作成する。
        /// </summary>
        /// <returns>処理結果</returns>
        public bool BuildItemInfoArray()
        {
            ParameterDataAccessor parameterData = new ParameterDataAccessor();
            if (!parameterData.ConnectParameterData(m_llElementID))
            {
                return false;
            }

            string szStationNoNetworkIndex = "";
            string szModuleKind = "";
            // The returned szStationNoNetworkIndex is used together with m_dwNodeID to pick the
            // window info below.
            EntityAccessor.GetModuleKindStr(m_llElementID, ref szStationNoNetworkIndex, ref szModuleKind);

            // This call replaces m_stWndInfo completely, so the row count, the object items and
            // the check node all come from this node and station.
            if (!parameterData.GetWndInfo_BACnetObjectSettingItem(m_dwNodeID, szStationNoNetworkIndex, out m_stWndInfo))
            {
                return false;
            }

            List<ST_PARAM_BACNET_OBJECT_SETTING> listBACnetObjectSetting = new List<ST_PARAM_BACNET_OBJECT_SETTING>();
            uint dwResult = m_EntityAccessor.GetEditingValue_BACnetObjectSetting(m_dwNodeID, ref listBACnetObjectSetting);
            // A nonzero result returns before the list is cleared, so the existing rows stay in
            // place.
            if (0 != dwResult)
            {
                return false;
            }
            // This flag records that the settings were read, which later makes CheckAllEditValue
            // set the BACnet validity flag before it registers values.
            m_bIsBACnetSet = true;

            this.Clear();
            ST_PARAM_BACNET_OBJECT_SETTING stItemSetting = new ST_PARAM_BACNET_OBJECT_SETTING();
            // A row is made for every registrable slot, even when nothing is stored for it. For
            // example, with dwRegistMaxCount 4 and stored settings for wSetNo 1 and 3, rows 0 and
            // 2 get InitializeItem(null). ChangeErrorStatus relies on SetNo equalling the list
            // index when it indexes rows by dwSubInfo.
            for (uint uiCount = 0; uiCount < m_stWndInfo.dwRegistMaxCount; uiCount++)
            {
                BACnetObjectSettingItemInfo itemInfo = new BACnetObjectSettingItemInfo();
                itemInfo.SetNo = (ushort)uiCount;
                itemInfo.DataCount = (uint)m_stWndInfo.stObjectSettingItem.Count;
                itemInfo.BACnetObjectSetType = m_dwBACnetObjectType;
                itemInfo.WndInfo = m_stWndInfo;
                itemInfo.Initialize();

                stItemSetting = null;
                if (listBACnetObjectSetting.Count > 0)
                {
                    // If several stored settings share a wSetNo, the last match wins.
                    foreach (var item in listBACnetObjectSetting)
                    {
                        if (uiCount == item.wSetNo)
                        {
                            stItemSetting = item;
                        }
                    }
                }

                itemInfo.InitializeItem(stItemSetting);

                // リストの項目に追加する。
                this.Add(itemInfo);
            }

            return true;
        }

        /// <summary>
        /// 初期／挿入／標準データに戻すされた場合に呼び出される。
        /// 変更している行を取得するための変数と
        /// 値表記を格納しておく変数のメンバを変更する。
        /// </summary>
        /// <param name="operation">操作用変数</param>
        public void RestoreDefaultValue(ref OperationData operation)
        {
            foreach (var itemInfo in this)
            {
                // Only editing data that reports IsEditting is added to the operation, so rows
                // that did not change leave no entry.
                List<EdittingData> edittingDataList = itemInfo.RestoreDefaultValue();
                foreach (var edittingData in edittingDataList)
                {
                    if (edittingData.IsEditting())
                    {
                        operation.AddData(edittingData);
                    }
                }
            }
        }

        /// <summary>
        /// 編集値をEntityに設定する。
        /// </summary>
        /// <returns>処理結果</returns>
        public bool ApplyEditValue()
        {
            foreach (var itemInfo in this)
            {
                // The loop stops at the first row that fails. Rows before it have already been
                // applied, and rows after it are not tried.
                if (!itemInfo.ApplyEditValue())
                {
                    return false;
                }
            }

            return true;
        }

        /// <summary>
        /// 製品初期値か判定する。
        /// </summary>
        /// <returns></returns>
        public bool IsDefaultValue()
        {
            bool bDefaultValue = true;
            foreach (var itemInfo in this)
            {
                // A single non-default row makes the whole list non-default, and an empty list
                // counts as default.
                if (!itemInfo.IsDefaultValue(-1))
                {
                    bDefaultValue = false;
                    break;
                }
            }
            return bDefaultValue;
        }

        /// <summary>
        /// 変更状態か判定する。
        /// </summary>
        /// <returns></returns>
        public bool IsModified()
        {
            foreach (var itemInfo in this)
            {
                if (itemInfo.Modified)
                {
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// 入力された値をチェックする。
        /// </summary>
        /// <param name="iRowID">1行目から0から数えたの編集中の行</param>
        /// <param name="iCol">編集中の列</param>
        /// <param name="bMessage">メッセージを表示するか</param>
        /// <param name="szInputString">入力された値。変換後の文字列で返される</param>
        /// <returns>処理結果</returns>
        public bool CheckInputString(int iRowID, int iCol, bool bMessage, ref string szInputString)
        {
            bool bResult = true;

            // Earlier results are cleared so that IsError below sees only errors from this input.
            m_CheckerAccessor.ClearResults();

            BACnetObjectSettingItemInfo curent = this[iRowID];
            // The same variable is passed as input and output, so TryParse can replace
            // szInputString with its converted text.
            uint dwRet = curent.TryParse(szInputString, iCol, bMessage, ref szInputString);
            if (0 != dwRet)
            {
                // A parse failure is reported through the checker before any entity state is
                // touched.
                m_CheckerAccessor.MakeUIError(dwRet, 0, 0, 0);

                if (bMessage) m_CheckerAccessor.ShowErrorMessage();
                return false;
            }

            // The element has to be in text edit mode before edit values are registered; every
            // later exit path ends that mode with CancelSetup.
            if (!EntityAccessor.OperateElement(SetupOperationType.OpenSetupParameter, m_llElementID, m_szChildElementName, false))
            {
                EntityAccessor.OperateElement(SetupOperationType.CancelSetup, m_llElementID, m_szChildElementName, false);
                return false;
            }

            string szTemp = string.Empty;
            // The cell's current text is saved so it can be restored at the end, whether the check
            // passes or fails.
            curent.GetValueString(iCol, ref szTemp);

            // 値を設定しておく（後に戻すので、この値は有効にならない）
            curent.SetValueString(iCol, szInputString);

            // EntityAccessor側に編集データを登録する。
            bResult = RegistNodeEdittingValue(m_CheckerAccessor, curent.SetNo);
            // The call above registers only this row's SetNo, so the missing-input check inside
            // RegistNodeEdittingValue does not run here.
            if (!bResult)
            {
                EntityAccessor.OperateElement(SetupOperationType.CancelSetup, m_llElementID, m_szChildElementName, false);
                return false;
            }

            //入力値をチェックする。
            if (m_CheckerAccessor.IsError())
            {
                // Errors raised during registration skip the forced check below.
                bResult = false;
            }

            if (bResult)
            {
                m_CheckerAccessor.CheckSimpleParameterForce(curent.NodeID, m_llElementID, m_szChildElementName);
            }

            if (m_CheckerAccessor.IsError())
            {
                // The result passes if no error falls on the edited column. Editing column 2 while
                // the checker reports only column 3 accepts the input, but an error on column 2
                // rejects it.
                bResult = CheckErrorResult(iCol);
            }
            // Setup mode is ended before the row is restored, whether the check passed or failed.
            EntityAccessor.OperateElement(SetupOperationType.CancelSetup, m_llElementID, m_szChildElementName, false);

            // チェック前の値に戻す。
            curent.SetValueString(iCol, szTemp);

            if (!bResult)
            {
                if (bMessage) m_CheckerAccessor.ShowErrorMessage();
                return false;
            }

            return true;
        }

        /// <summary>
        /// 新データを含め、入力されている値チェックを行う。
        /// エラーがあったら、エラー情報を設定する。
        /// </summary>
        /// <returns>処理結果</returns>
        public bool CheckEditValue()
        {
            m_CheckerAccessor.ClearResults();

            // 該当チェックを行う。
            return CheckOnlyAllEditValue(m_CheckerAccessor);
        }

        /// <summary>
        /// 編集値をチェックする
        /// ※タブをクリックしたときに使用
        /// </summary>
        /// <returns>処理結果</returns>
        public bool CheckOnlyAllEditValue(CheckerAccessor Checker)
        {
            bool bResult = true;
            // Both checks run even if the first one fails, so errors from each are collected. They
            // use the window info's node, not the NodeID property.
            if (!Checker.CheckSimpleParameter(m_stWndInfo.dwNodeID, m_llElementID, m_szChildElementName))
            {
                bResult = false;
            }

            if (!Checker.CheckMultipleParameter(m_stWndInfo.dwNodeID, m_llElementID, m_szChildElementName))
            {
                bResult = false;
            }

            List<ST_PARAM_CHECKRESULT> stList = new List<ST_PARAM_CHECKRESULT>();
            Checker.GetErrorInfoList(ref stList);
            // Errors are mapped onto rows even when the checks pass, which also clears marks left
            // by earlier checks.
            ChangeErrorStatus(stList);

            return bResult;
        }

        /// <summary>
        /// 編集値を全てチェックする
        /// ※「切り替え」「切り替え最大数」ボタンをクリックしたときに使用
        /// </summary>
        /// <returns>処理結果</returns>
        public bool CheckAllEditValue()
        {
            m_CheckerAccessor.ClearResults();

            // EntityAccessor側に編集データを登録する。
            if (!EntityAccessor.OperateElement(SetupOperationType.OpenSetupParameter, m_llElementID, m_szChildElementName, false))
            {
                return false;
            }

            // The BACnet validity flag is set to true in the entity only after BuildItemInfoArray
            // has read the settings.
            if (m_bIsBACnetSet)
            {
                bool bBACnetValidity = true;
                uint uiRes = m_EntityAccessor.SetEditingValue_Boolean(Mileria.GXW3.Utility.Managed.Parameter.NID.ENET_BACnet_Validity, ref bBACnetValidity);
                if (uiRes != 0)
                {
                    return false;
                }
            }

            // Every non-default row is registered here and checked for missing input.
            if (!RegistNodeEdittingValue(m_CheckerAccessor))
            {
                EntityAccessor.OperateElement(SetupOperationType.CancelSetup, m_llElementID, m_szChildElementName, false);
                return false;
            }

            bool bResult = true;

            // 入力値をチェックする。
            if (m_CheckerAccessor.IsError())
            {
                bResult = false;
            }

            // The simple and multiple checks are skipped when registration already produced
            // errors.
            if (bResult)
            {
                if (!m_CheckerAccessor.CheckSimpleParameter(m_stWndInfo.dwNodeID, m_llElementID, m_szChildElementName))
                {
                    bResult = false;
                }

                if (!m_CheckerAccessor.CheckMultipleParameter(m_stWndInfo.dwNodeID, m_llElementID, m_szChildElementName))
                {
                    bResult = false;
                }
            }
            EntityAccessor.OperateElement(SetupOperationType.CancelSetup, m_llElementID, m_szChildElementName, false);

            // This runs after CancelSetup, and the checker results drive the row error marks, the
            // event and the message.
            ChangeErrorItems();

            return bResult;
        }

        /// <summary>
        /// 格納値をEntityAccessor側のEdittingValueに設定する。
        /// </summary>
        /// <param name="Checker">チェッカー</param>
        /// <param name="iSetNo">対象の設定番号。-1のときは全件を対象にしてチェックを行う</param>
        /// <returns>処理結果</returns>
        public bool RegistNodeEdittingValue(CheckerAccessor Checker, int iSetNo = -1)
        {
            List<ST_PARAM_BACNET_OBJECT_SETTING> objectSetting = new List<ST_PARAM_BACNET_OBJECT_SETTING>();

            foreach (BACnetObjectSettingItemInfo itemInfo in this)
            {
                ST_PARAM_BACNET_OBJECT_SETTING itemSetting = new ST_PARAM_BACNET_OBJECT_SETTING();

                // Rows at their default values are never written, so the entity receives only
                // filled rows.
                if (!itemInfo.IsDefaultValue(-1))
                {
                    if (-1 == iSetNo)
                    {
                        // エラーチェック
                        itemInfo.CheckInputNone(ref Checker);
                    }

                    // With iSetNo -1, every non-default row is checked and registered. With a set
                    // number, only the matching row is registered and no missing-input check runs;
                    // for example, iSetNo 2 sends at most one setting.
                    if ((-1 == iSetNo) || (iSetNo == itemInfo.SetNo))
                    {
                        itemInfo.RegistEditValue(ref itemSetting);
                        objectSetting.Add(itemSetting);
                    }
                }
            }

            bool bResult = true;

            // Nothing is written when the checker already holds errors, and the method still
            // returns true in that case. Callers test Checker.IsError() to detect check failures.
            if (!Checker.IsError())
            {
                uint uiResult = m_EntityAccessor.SetEditingValue_BACnetObjectSetting(m_stWndInfo.dwNodeID, ref objectSetting);
                if (0 != uiResult)
                {
                    return false;
                }
            }
            else
            {
                List<ST_PARAM_CHECKRESULT> stList = new List<ST_PARAM_CHECKRESULT>();
                Checker.GetErrorInfoList(ref stList);
                ChangeErrorStatus(stList);
            }

            return bResult;
        }

        /// <summary>
        /// 入力にエラーがあったら、エラー情報を設定する
        /// </summary>
        public void ChangeErrorStatus(List<ST_PARAM_CHECKRESULT> CheckResultList)
        {
            // Every row's error mark is reset first, so the marks come only from the current
            // result list.
            foreach (var item in this)
            {
                item.SetError(false, -1);
            }

            foreach (var result in CheckResultList)
            {
                // Only results for the window-info node are shown; results with error code 8258
                // leave no cell mark.
                if (result.dwChkNodeID == m_stWndInfo.dwNodeID)
                {
                    if (8258 != result.iErrorCode)
                    {
                        // dwSubInfo selects the row by list index and dwSubInfo2 selects the
                        // column.
                        int iColumn = (int)result.dwSubInfo2;
                        this[(int)result.dwSubInfo].SetError(true, iColumn);
                    }
                }
            }
        }

        /// <summary>
        /// ステータス情報を取得する。
        /// </summary>
        /// <returns>ステータス</returns>
        public ushort CheckDataStatus()
        {
            // The method returns 2 when any row has an error, otherwise 1 when any row is
            // non-default, otherwise 0. An empty list returns 0.
            bool bData = false;
            bool bError = false;

            foreach (var item in this)
            {
                // 入力判定
                if (!item.IsDefaultValue(-1))
                {
                    bData = true;
                }

                // エラー判定
                if (item.IsError(-1))
                {
                    bError = true;
                    // Stopping early does not change the result, because an error outranks data.
                    break;
                }
            }

            // ステータス判断
            if (bError)
            {
                return 2;
            }
            if (bData)
            {
                return 1;
            }

            return 0;
        }

        /// <summary>
        /// フィルタリング対象のNodeIDがパラメータに含まれているか
        /// 上位から呼ばれたときのためにpublicにしている
        /// </summary>
        /// <param name="dwNodeID">上位から呼ばれたときのNodeID</param>
        /// <returns>含まれていたらTrue</returns>
        public bool IsIncludeNodeID(uint dwNodeID)
        {
            // The comparison uses the node from the loaded window info, not the NodeID property.
            return (dwNodeID == m_stWndInfo.dwNodeID);
        }

        /// <summary>
        /// エラーがあったら、イベント送信する
        /// </summary>
        private void ChangeErrorItems()
        {
            List<ST_PARAM_CHECKRESULT> stList = new List<ST_PARAM_CHECKRESULT>();
            // 対応するINDEXにエラーを設定する
            m_CheckerAccessor.GetErrorInfoList(ref stList);
            ChangeErrorStatus(stList);

            if (m_CheckerAccessor.IsError())
            {
                //-- エラーがあったので、変更行の反映ができなかったことを通知する
                ParamEventArgs ItemArgs = new ParamEventArgs();
                // The event carries only the first result; all results have already been mapped
                // onto rows above.
                ItemArgs.dwParam1 = stList[0].dwChkNodeID;				// NodeID
                ItemArgs.dwParam2 = stList[0].dwSubInfo;				// SetNo
                ItemArgs.dwParam3 = stList[0].dwSubInfo2;				// ColumnNo
                ItemArgs.bParam1 = true;                                // 項目単位のエラー
                ItemArgs.iParam1 = stList[0].iErrorCode;				// Error種別
                m_EventTransferInstance.FireEvent(m_llElementID, EventType.ErrorOccurred, ItemArgs);

                m_CheckerAccessor.ShowErrorMessage();
            }
        }

        /// <summary>
        /// エラーが出たときにGridに戻す値で戻していいかどうかを取得する。
        /// １番未使用の入力欄はエラーチェックされないと編集されないため
        /// </summary>
        /// <param name="col">列</param>
        /// <returns>エラーがあっても戻すならTrue、戻さないならFalse</returns>
        private bool CheckErrorResult(int col)
        {
            // The method returns false as soon as any checker error lies in the given column;
            // errors only in other columns leave it true.
            bool bResult = true;

            List<ST_PARAM_CHECKRESULT> stList = new List<ST_PARAM_CHECKRESULT>();
            m_CheckerAccessor.GetErrorInfoList(ref stList);
            foreach (var item in stList)
            {
                if (item.dwSubInfo2 == col)
                {
                    bResult = false;
                    break;
                }
            }

            return bResult;
        }

    }
}
