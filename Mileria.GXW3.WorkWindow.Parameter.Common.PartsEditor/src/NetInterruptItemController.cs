/*
 * Holds one NetInterruptItemInfo per registrable interrupt setting slot of a parameter node and
 * moves their values between the editor, the entity data and the checker. Initialize must run
 * first: it stores the element ID and child name that every later call uses and connects the
 * checker. BuildItemInfoArray then connects the entity, chooses SettingType from the module kind,
 * reads the window info and fills the list from stored settings. Edited values go back through
 * RegistNodeEdittingValue, and check results come back through ChangeErrorStatus, which marks the
 * matching items. Most methods share the node ID in m_stWndInfo and the results held in
 * m_CheckerAccessor.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;

using Mileria.GXW3.HardwareInfo.Managed.ParameterData;
using Mileria.GXW3.Utility.Managed.Parameter;

namespace Mileria.GXW3.WorkWindow.Parameter.Common.PartsEditor
{
    /// <summary>
    /// 連動割込み表示アイテム群のクラス
    /// </summary>
    public class NetInterruptItemController : List<NetInterruptItemInfo>
    {
        #region プライベート変数

        //親の要素ID
        private ulong m_llElementID;
        //要素名
        private string m_szChildElementName;

        //エンティティのアクセサクラスのインスタンス
        private EntityAccessor m_EntityAccessor;
        //チェックアクセスクラスのインスタンス
        private CheckerAccessor m_CheckerAccessor;

        //表示用Wnd情報
        private ST_PARAM_WNDINFO_NETINTERRUPT m_stWndInfo;

        //表示アイテムの設定タイプ
        private uint m_dwItemSettingType;
        //ワード入力形式
        private ushort m_wWordInputType;
        //リンクポイント拡張おすすめ設定
        private bool m_bLinkPointExtend;
        //モード設定
        private ushort m_wModeSetting;

        #endregion

        #region メンバ変数アクセッサ

        //イベント転送クラスのインスタンス
        protected Mileria.GXW3.WorkWindow.Parameter.Common.EventTransfer m_EventTransferInstance;

        /// <summary>
        /// 表示アイテムの設定タイプのプロパティ
        /// </summary>
        public uint SettingType
        {
            // Copied into each item only when BuildItemInfoArray creates it, so setting it later
            // leaves existing items unchanged.
            set
            {
                m_dwItemSettingType = value;
            }
            get
            {
                return m_dwItemSettingType;
            }
        }

        /// <summary>
        /// ワード入力形式
        /// </summary>
        public ushort WordInputType
        {
            get
            {
                return m_wWordInputType;
            }

            set
            {
                m_wWordInputType = value;
                // Unlike the other properties, the new value is pushed to every item already in
                // the list; items created afterwards do not receive it here.
                foreach (NetInterruptItemInfo ItemInfo in this)
                {
                    ItemInfo.WordInputType = value;
                }
            }
        }

        /// <summary>
        /// リンクポイント拡張おすすめ設定
        /// </summary>
        public bool LinkPointExtend
        {
            // Passed to each item's TryParse in CheckInputString, and updated by reference from
            // the entity in CheckAllEditValue.
            get
            {
                return m_bLinkPointExtend;
            }
            set
            {
                m_bLinkPointExtend = value;
            }
        }

        /// <summary>
        /// モード設定
        /// </summary>
        public ushort ModeSetting
        {
            // Written to the CNET_Mode node in CheckAllEditValue, and used with SettingType to
            // look up the mode setting version in CheckInputString.
            set
            {
                m_wModeSetting = value;
            }
            get
            {
                return m_wModeSetting;
            }
        }
        #endregion

        #region コンストラクタ

        /// <summary>コンストラクタ</summary>
        /// <param name="EventTransferInstance">イベント転送クラスのインスタンス</param>
        public NetInterruptItemController(Mileria.GXW3.WorkWindow.Parameter.Common.EventTransfer EventTransferInstance)
        {
            // Only creates the accessors and resets state; nothing is connected until Initialize
            // and BuildItemInfoArray run.
            m_EventTransferInstance = EventTransferInstance;
            m_llElementID = 0;
            m_szChildElementName = "";
            m_EntityAccessor = new EntityAccessor();
            m_CheckerAccessor = new CheckerAccessor();
            m_stWndInfo = new ST_PARAM_WNDINFO_NETINTERRUPT();
            // Until BuildItemInfoArray succeeds, the node ID used by IsIncludeNodeID and the
            // checks is whatever this Clear leaves.
            m_stWndInfo.Clear();
            m_dwItemSettingType = 0;
            m_wWordInputType = 0;
        }

        #endregion

        #region 初期化系のメソッド

        /// <summary>
        /// 初期化系の初期化処理を行います。
        ///   (エンティティ, チェッカーの初期化を行うので、パーツエディタ内で必ず最初 initialize 直前 に１度だけ呼び出して下さい)
        /// </summary>
        /// <param name="llElementID">エレメントID</param>
        /// <param name="szChildElementName">要素名</param>
        /// <returns>初期化が成功したらtrue</returns>
        public bool Initialize(ulong llElementID, string szChildElementName)
        {
            // The IDs are stored before connecting, so they are kept even when the checker
            // connection fails and false is returned.
            m_llElementID = llElementID;
            m_szChildElementName = szChildElementName;

            if (!m_CheckerAccessor.ConnectChecker()) return false;

            return true;
        }

        /// <summary>
        /// PLCパラメータアイテム情報の表示アイテム情報郡配列を構築します
        /// </summary>
        /// <returns>構築に成功したらtrue</returns>
        public bool BuildItemInfoArray()
        {
            // Uses the IDs stored by Initialize, so it must be called after it; any failure before
            // Clear below returns false and leaves the current items untouched.
            if (!m_EntityAccessor.ConnectEntity(m_llElementID, m_szChildElementName)) return false;

            //レジストリが存在するモジュールのリスト形式（UINT）モジュール種別で取得
            string szModuleKindName = "";
            string szNodeName = "";
            if (!EntityAccessor.GetModuleKindStr(m_llElementID, ref szModuleKindName, ref szNodeName)) return false;

            // Maps the module kind string to the setting type; for example "RJ61BT11" gives 3, and
            // any name not listed gives 0.
            switch (szModuleKindName)
            {
                case "RJ71GP21":        //ネットワークユニット(MELSECNET/H対応)
                case "ENCPUControl":    //CPUユニット
                case "RedundantControl":    //冗長CPUユニット
                case "RJ71GF11":        //ネットワークユニット(LLINK-G)
                case "ENCPUField":      //CPUユニット
                case "RedundantField":  //冗長CPUユニット
                case "RD77GF":          //ネットワークユニット(LLINK-G)
                case "LJ71GF11":        //ネットワークユニット(LLINK-G)
                    //連動割込１で使用されている
                    this.SettingType = 1;
                    break;

                case "RJ71EN71":        //ネットワークユニット(Ethernet対応)
                case "ENCPUEther":      //CPUユニット
                case "LJ71E71":         //ネットワークユニット(Ethernet対応)
                    //連動割込２で使用されている
                    this.SettingType = 2;
                    break;

                case "RJ61BT11":        //ネットワークユニット（CC-Link）
                    this.SettingType = 3;
                    break;

                case "QJ71LP21":        //ネットワークユニット(CC-Link IE Field)
                case "QJ71NT11":        //ネットワークユニット(CC-Link IE Field)
                case "RJ71LP21":        //ネットワークユニット(CC-Link IE Field)
                case "RedundantRJ71LP21":    //ネットワークユニット(CC-Link IE Field)
                case "RJ71BR11":        //ネットワークユニット(CC-Link IE Field)
                    this.SettingType = 4;
                    break;

                case "LJ61BT11":        //ネットワークユニット（CC-Link マスタ局モード）
                    this.SettingType = 5;
                    break;
                default:
                    this.SettingType = 0;
                    break;
            }

            ParameterDataAccessor ParameterDataAccess = new ParameterDataAccessor();
            if (!ParameterDataAccess.ConnectParameterData(m_llElementID)) return false;

            if (!ParameterDataAccess.GetWndInfo_NetInterrupt(szModuleKindName, out m_stWndInfo)) return false;

            List<ST_PARAM_INTERRUPT_SETTING> InterruptSettingList = new List<ST_PARAM_INTERRUPT_SETTING>();
            // A nonzero return is treated as failure.
            if (0 != m_EntityAccessor.GetEditingValue_NetInterrupt(m_stWndInfo.dwNodeID, ref InterruptSettingList)) return false;

            // Emptying the list first keeps a repeated build from appending a second set of items.
            this.Clear();
            // Creates exactly dwRegistMaxCount items with DataIndex 0, 1, 2 and so on, so each
            // item's position equals its DataIndex.
            for (uint i = 0; i < m_stWndInfo.dwRegistMaxCount; i++)
            {
                NetInterruptItemInfo ItemInfo = new NetInterruptItemInfo();
                ItemInfo.WndInfo = m_stWndInfo;
                ItemInfo.SettingType = this.SettingType;
                ItemInfo.DataIndex = i;
                this.Add(ItemInfo);
            }

            //取得した連動割込み設定から、表示情報を初期化
            foreach (ST_PARAM_INTERRUPT_SETTING ItemData in InterruptSettingList)
            {
                // Settings whose dwSINo is beyond the created items are skipped; with 16 items,
                // for example, a dwSINo of 16 or more is ignored. Slots with no stored setting
                // keep their freshly created state.
                if (this.Count <= ItemData.dwSINo) continue;
                NetInterruptItemInfo ItemInfo = this[(int)ItemData.dwSINo];
                ItemInfo.InitializeItem(ItemData, ItemInfo.DataIndex);
            }

            return true;
        }
        #endregion

        #region データアクセスを行うメソッド

        /// <summary>
        /// プライベートに保持している値を、デフォルトに戻します。
        /// </summary>
        /// <param name="operation">操作履歴</param>
        public void RestoreDefaultValue(ref OperationData operation)
        {
            foreach (NetInterruptItemInfo ItemInfo in this)
            {
                // Each item resets its values for the range 1 to 7 and returns the resulting edit
                // records. Only records that report IsEditting are added to the operation history,
                // so unchanged values add no history entries.
                List<EdittingData> EdittingDataList = ItemInfo.RestoreDefaultValue_Range(1, 7);

                foreach (EdittingData Data in EdittingDataList)
                {
                    if (Data.IsEditting()) operation.AddData(Data);
                }
            }
        }

        /// <summary>
        /// 編集用クエリに登録を行う
        /// </summary>
        /// <returns>登録に成功したらtrue</returns>
        public bool ApplyEditValue()
        {
            foreach (NetInterruptItemInfo ItemInfo in this)
            {
                // Stops at the first item that fails; items before it have already applied their
                // values.
                if (!ItemInfo.ApplyEditValue()) return false;
            }

            return true;
        }

        /// <summary>
        /// プライベートに保持している値が、すべてデフォルトか判定します。
        /// </summary>
        /// <returns>true:すべて空白もしくはデフォルト  false:値が設定されているもののあり</returns>
        public bool IsDefaultValue()
        {
            // An empty list counts as all default.
            bool bAllDefault = true;
            foreach (NetInterruptItemInfo ItemInfo in this)
            {
                if (!ItemInfo.IsDefaultValue())
                {
                    bAllDefault = false;
                    break;
                }
            }
            return bAllDefault;
        }

        /// <summary>
        /// 値が編集されているか取得する
        /// </summary>
        /// <returns>編集されていたらtrue</returns>
        public bool IsModified()
        {
            // Reads each item's Modified flag, not its default state, so the result can differ
            // from IsDefaultValue; it is false for an empty list.
            foreach (NetInterruptItemInfo ItemInfo in this)
            {
                if (ItemInfo.Modified)
                {
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// エンティティデータのインデックスから表示アイテムのインデックスを取得する
        /// </summary>
        /// <param name="dwEntityDataIndex">エンティティデータのインデックス</param>
        /// <returns>表示アイテムのインデックス（見つからない場合は0）</returns>
        public uint GetDispItemIndex(uint dwEntityDataIndex)
        {
            // Counts, in list order, only the items whose entity data is created successfully with
            // bSettingFlag set. RegistNodeEdittingValue uses the same filter to build the list it
            // writes to the entity, so an entity index is a position in that list. For example, if
            // only items 1 and 3 are set, entity index 0 gives 1 and entity index 1 gives 3.
            uint dwEntityIndex = 0;
            foreach (NetInterruptItemInfo ItemInfo in this)
            {
                bool bSettingFlag = false;
                int iErrorRow = -1;
                ST_PARAM_INTERRUPT_SETTING ItemData = new ST_PARAM_INTERRUPT_SETTING();

                if (ItemInfo.CreateEntityData(ref ItemData, ref bSettingFlag, ref iErrorRow) && bSettingFlag)
                {
                    if (dwEntityDataIndex == dwEntityIndex)
                    {
                        return ItemInfo.DataIndex;
                    }
                    dwEntityIndex++;
                }
            }
            // No match also returns 0, the same value as the first item's DataIndex.
            return 0;
        }
        #endregion

        #region チェック処理を行うメソッド
        /// <summary>
        /// １データのチェック
        /// </summary>
        /// <param name="iRowID">行ID</param>
        /// <param name="iCol">列ID</param>
        /// <param name="szInputString">入力文字列</param>
        /// <param name="bMessage">メッセージを表示するかどうか</param>
        /// <returns>チェック結果（異常の場合false）</returns>
        public bool CheckInputString(int iRowID, int iCol, bool bMessage, ref string szInputString)
        {
            // Drops earlier results so that only this cell's error is reported.
            m_CheckerAccessor.ClearResults();

            // iRowID is used directly as the list index and must be below Count.
            NetInterruptItemInfo ItemInfo = this[iRowID];

            IParameterData ParameterData;
            // Obtains the parameter data service on each call to look up the mode setting version.
            new Mileria.GXW3.ServiceBus.Managed.ServiceProvider().ProvideService(out ParameterData);
            ushort modeSettingVersion = ParameterData.GetModeSettingVersion((ushort)this.SettingType, m_wModeSetting);

            // szInputString is read as the input and also passed by reference, so TryParse can
            // replace the caller's string with its own form of the value; a nonzero return is an
            // error code.
            uint ret = ItemInfo.TryParse(szInputString, iCol, bMessage, ref szInputString, m_bLinkPointExtend, modeSettingVersion);

            if (0 != ret)
            {
                // The error code is registered in the checker, and the message is shown only when
                // bMessage is true.
                m_CheckerAccessor.MakeUIError(ret, 0, 0, 0);
                if (bMessage)
                {
                    m_CheckerAccessor.ShowErrorMessage();
                }
                return false;
            }

            return true;
        }

        /// <summary>
        /// プライベートに保持しているデータの全データをチェックし
        ///  もし、エラーだったらユーザにエラーメッセージを表示する。
        /// </summary>
        /// <returns>チェックOK:true NG:False</returns>
        public bool CheckEditValue()
        {
            m_CheckerAccessor.ClearResults();
            // Clears earlier results so that only errors from this run are mapped onto the items.
            return CheckOnlyAllEditValue(m_CheckerAccessor);
        }
        /// <summary>
        /// ・チェックを行う
        /// ・エラー発生時は、エラー色を表示する
        /// ・エラー発生時は、エラーメッセージを表示しない
        /// ・CheckEditValueと異なり、渡されたコレクションに対しチェックを行う
        /// </summary>
        /// <returns>チェック結果（エラーが発生した場合はfalse）</returns>
        public bool CheckOnlyAllEditValue(CheckerAccessor Checker)
        {
            // Both checks run even if the first fails, so errors from each are collected before
            // the items are marked.
            bool bCheckRet = true;
            if (!Checker.CheckSimpleParameter(m_stWndInfo.dwNodeID, m_llElementID, m_szChildElementName))
            {
                bCheckRet = false;
            }
            if (!Checker.CheckMultipleParameter(m_stWndInfo.dwNodeID, m_llElementID, m_szChildElementName))
            {
                bCheckRet = false;
            }

            List<Mileria.GXW3.Controller.Checker.Managed.ST_PARAM_CHECKRESULT> CheckResultList = new List<Mileria.GXW3.Controller.Checker.Managed.ST_PARAM_CHECKRESULT>();

            // Reads every error the passed checker holds, including any it held before this call,
            // and marks the matching items.
            Checker.GetErrorInfoList(ref CheckResultList);
            ChangeErrorStatus(CheckResultList);

            return bCheckRet;
        }

        /// <summary>
        /// 要素編集の編集エリアに編集値を反映させ、全データをチェックする
        /// </summary>
        /// <returns>true:正常 false:異常</returns>
        public bool CheckAllEditValue()
        {
            m_CheckerAccessor.ClearResults();
            // OperateElement with 0u opens the sequence; once it succeeds, every return path below
            // calls it again with 2u for the same element.
            if (!EntityAccessor.OperateElement(0u, m_llElementID, m_szChildElementName, false))
            {
                return false;
            }


            // Uses this class's own checker, so UI errors from items that cannot be converted end
            // up in the same results read below.
            if (!this.RegistNodeEdittingValue(m_CheckerAccessor))
            {
                EntityAccessor.OperateElement(2u, m_llElementID, m_szChildElementName, false);
                return false;
            }
            // m_bLinkPointExtend is passed by reference and may be updated by this call.
            if (!EntityAccessor.RegistLinkPointExtend(m_llElementID, m_szChildElementName, ref m_bLinkPointExtend))
            {
                EntityAccessor.OperateElement(2u, m_llElementID, m_szChildElementName, false);
                return false;
            }
            uint dwModeSetting = (uint)m_wModeSetting;
            uint dwRet = 1u;
            // The mode value is written only when the CNET_Mode node is valid for this entity;
            // otherwise this step is skipped without error.
            if (m_EntityAccessor.IsNodeValidity(Mileria.GXW3.Utility.Managed.Parameter.NID.CNET_Mode))
            {
                dwRet = m_EntityAccessor.SetEditingValue_UInteger(Mileria.GXW3.Utility.Managed.Parameter.NID.CNET_Mode, ref dwModeSetting);
                if (dwRet != 0u)
                {
                    EntityAccessor.OperateElement(2u, m_llElementID, m_szChildElementName, false);
                    return false;
                }
            }

            bool bRet = true;
            // IsError here reflects UI errors from RegistNodeEdittingValue, since the results were
            // cleared at the start; when there are any, the parameter checks are skipped.
            if (m_CheckerAccessor.IsError())
            {
                bRet = false;
            }
            if (bRet)
            {
                if (!m_CheckerAccessor.CheckSimpleParameter(m_stWndInfo.dwNodeID, m_llElementID, m_szChildElementName))
                {
                    bRet = false;
                }
                if (!m_CheckerAccessor.CheckMultipleParameter(m_stWndInfo.dwNodeID, m_llElementID, m_szChildElementName))
                {
                    bRet = false;
                }
            }

            // Runs on both success and check failure.
            EntityAccessor.OperateElement(2u, m_llElementID, m_szChildElementName, false);

            // Error marking and the error message come after the element is closed.
            this.ChangeErrorItems();
            return bRet;
        }

        #endregion

        #region プライベートメソッド

        /// <summary>
        /// エディットの値を全て登録する
        /// </summary>
        /// <returns>登録が成功したらtrue</returns>
        public bool RegistNodeEdittingValue(CheckerAccessor Checker)
        {
            List<ST_PARAM_INTERRUPT_SETTING> InterruptSettingList = new List<ST_PARAM_INTERRUPT_SETTING>();

            // Only items that report bSettingFlag are collected, in list order; GetDispItemIndex
            // reproduces this order.
            foreach (NetInterruptItemInfo ItemInfo in this)
            {
                bool bSettingFlag = false;
                int iErrorRow = -1;
                ST_PARAM_INTERRUPT_SETTING ItemData = new ST_PARAM_INTERRUPT_SETTING();

                if (!ItemInfo.CreateEntityData(ref ItemData, ref bSettingFlag, ref iErrorRow))
                {
                    // A conversion failure is recorded with the node ID, the item's DataIndex and
                    // the error row, and the loop continues so that every failing item is
                    // recorded.
                    Checker.MakeUIError(8u,
                                        m_stWndInfo.dwNodeID, ItemInfo.DataIndex, (uint)iErrorRow);
                }
                else if (bSettingFlag)
                {
                    InterruptSettingList.Add(ItemData);
                }
            }
            bool bRet = true;
            // The list is written to the entity only when the checker holds no error at all,
            // including errors from before this call; otherwise nothing is written and the items
            // are marked instead.
            if (!Checker.IsError())
            {
                if (0 != m_EntityAccessor.SetEditingValue_NetInterrupt(m_stWndInfo.dwNodeID, ref InterruptSettingList))
                {
                    bRet = false;
                }
            }
            else
            {
                List<Mileria.GXW3.Controller.Checker.Managed.ST_PARAM_CHECKRESULT> CheckResultList = new List<Mileria.GXW3.Controller.Checker.Managed.ST_PARAM_CHECKRESULT>();
                Checker.GetErrorInfoList(ref CheckResultList);
                ChangeErrorStatus(CheckResultList);
            }
            // Returns true when errors were only recorded, so callers read them through the
            // checker's IsError, as CheckAllEditValue does.
            return bRet;
        }

        /// <summary>
        /// チェック結果のエラーデータに対して、エラー状態を更新する
        /// </summary>
        /// <param name="CheckResultList">エラーの状態を更新するエラー情報のリスト</param>
        public void ChangeErrorStatus(
            List<Mileria.GXW3.Controller.Checker.Managed.ST_PARAM_CHECKRESULT> CheckResultList)
        {
            //エラー情報をクリア
            foreach (NetInterruptItemInfo ItemInfo in this)
            {
                // Clearing first means any item absent from the result list ends up without an
                // error mark.
                ItemInfo.SetError(false, -1);
            }

            foreach (Mileria.GXW3.Controller.Checker.Managed.ST_PARAM_CHECKRESULT CheckResult in CheckResultList)
            {
                int iItemInfoIndex =
                    this.FindIndex(delegate(NetInterruptItemInfo ItemInfo)
                                    {
                                        // Results for other nodes match no item.
                                        if (CheckResult.dwChkNodeID == m_stWndInfo.dwNodeID)
                                        {
                                            uint dwDataIndex = CheckResult.dwSubInfo;
                                            // For error code 8258, dwSubInfo is already a
                                            // DataIndex; for other codes it is an entity data
                                            // index and is converted through GetDispItemIndex.
                                            if (8258 != CheckResult.iErrorCode)
                                            {
                                                dwDataIndex = this.GetDispItemIndex(CheckResult.dwSubInfo);
                                            }

                                            return dwDataIndex == ItemInfo.DataIndex;
                                        }
                                        return false;
                                    } );

                if (-1 != iItemInfoIndex)
                {
                    // The column follows the same split: dwSubInfo2 is used as it is for 8258, and
                    // otherwise NetInterruptDataErrorConvert maps it together with the error code.
                    int iCol = (int)CheckResult.dwSubInfo2;
                    if (8258 != CheckResult.iErrorCode)
                    {
                        iCol = NetInterruptDataErrorConvert.GetErrorCol(CheckResult.iErrorCode, CheckResult.dwSubInfo2);
                    }

                    if (this.Count > iItemInfoIndex)
                    {
                        // FindIndex returns only the first matching item, so each result marks at
                        // most one item.
                        this[iItemInfoIndex].SetError(true, iCol);
                    }
                }
            }
        }

        /// <summary>
        /// 全データの設定状態を取得します。
        /// </summary>
        /// <returns>下記のいずれかの値が返ります。</returns>
        /// <retval>DATA_STATUS.DATA_STATUS_OK</retval>
        /// <retval>DATA_STATUS.DATA_STATUS_MODIFIED</retval>
        /// <retval>DATA_STATUS.DATA_STATUS_ERROR</retval>
        public ushort CheckDataStatus()
        {
            // An error takes precedence: the result is 2 if any item has an error, 1 if none has
            // but some item is not default, and otherwise 0. Here "modified" means differing from
            // default, not the Modified flag.
            bool bModified = false;
            bool bError = false;
            foreach (NetInterruptItemInfo itemInfo in this)
            {
                if (!itemInfo.IsDefaultValue())
                {
                    bModified = true;
                }
                if (itemInfo.IsError())
                {
                    bError = true;
                    // Stops at the first error, since the result is then 2 regardless of later
                    // items.
                    break;
                }
            }

            if (bError)
            {
                return 2;
            }
            else if (bModified)
            {
                return 1;
            }

            return 0;
        }

        /// <summary>
        /// 指定されたチェックノードIDがこのクラスが扱っているものに含まれているか取得する
        /// </summary>
        /// <param name="dwNodeID">判定するノードID</param>
        /// <returns>含まれていたらtrue</returns>
        public bool IsIncludeNodeID(uint dwNodeID)
        {
            // Only the single node taken from the window info is treated as included.
            return dwNodeID == m_stWndInfo.dwNodeID;
        }

        #endregion

        #region Private

        /// <summary>
        /// エラー色を設定します
        /// </summary>
        private void ChangeErrorItems()
        {
            List<Mileria.GXW3.Controller.Checker.Managed.ST_PARAM_CHECKRESULT> listCheckResult = new List<Mileria.GXW3.Controller.Checker.Managed.ST_PARAM_CHECKRESULT>();
            m_CheckerAccessor.GetErrorInfoList(ref listCheckResult);

            // Marks items from all current results before deciding whether to report.
            ChangeErrorStatus(listCheckResult);
            if (m_CheckerAccessor.IsError())
            {
                ParamEventArgs e = new ParamEventArgs();
                // Relies on the list holding at least one result whenever IsError is true; the
                // first result supplies the node, sub info and error code sent with the
                // ActiveParameter event.
                e.dwParam1 = listCheckResult[0].dwChkNodeID;
                e.dwParam2 = listCheckResult[0].dwSubInfo;
                e.dwParam3 = listCheckResult[0].dwSubInfo2;
                e.bParam1 = true;
                e.iParam1 = listCheckResult[0].iErrorCode;
                m_EventTransferInstance.FireEvent<ParamEventArgs>(m_llElementID,
                                                                        Mileria.GXW3.WorkWindow.Parameter.Common.EventType.ActiveParameter,
                                                                        e);
                // The message is shown after the event has been fired.
                m_CheckerAccessor.ShowErrorMessage();
            }
        }
        
        #endregion
    }
}
