/*
 * Holds the parameter screen's item objects for one element as a list and drives their load,
 * default restore, edit checking and saving. Initialize stores the element and connects the
 * checker, then BuildItemInfoArray reads window data and rebuilds the list from it. Many later
 * calls find the station-count edit box and the grid by fixed item IDs, and they choose between
 * the network-composition screen and the per-station setting screen from the module kind code and
 * the category ID. Writes and checks run between a SAVE_POINT open and a SAVE close of the
 * element. Station number, unit-protection flag and the reference composition lists are cached in
 * fields and written back when all edits are checked.
 */
using System;
using System.Collections.Generic;
using System.Text;
using Mileria.GXW3.WorkWindow.Parameter.Common;
using Mileria.GXW3.Entity.Managed;
using Mileria.GXW3.Entity.Managed.Framework;
using Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project;
using Mileria.GXW3.Utility.Managed.Parameter;
using Mileria.GXW3.HardwareInfo.Managed;
using Mileria.GXW3.HardwareInfo.Managed.ParameterData;
using Mileria.GXW3.Controller.Checker.Managed;
using Mileria.GXW3.Resource.StringTable.Managed;

namespace Mileria.GXW3.WorkWindow.Parameter.Common.PartsEditor
{
    /// <summary>
    /// ネットワークの構成と設定項目リストクラス
    /// </summary>
    public class NetCCompositionItemController : List<NetCCompositionItemInfo>
    {
        /// <summary>
        /// 局総数項目ID
        /// </summary>
        private const uint ITEM_ID_STA_COUNT = 4096;
        /// <summary>
        /// グリッド項目ID
        /// </summary>
        private const uint ITEM_ID_BASE_GRID = 16384;

        /// <summary>
        /// 要素ID
        /// </summary>
        private ulong m_llElementID;
        /// <summary>
        /// 子要素名称
        /// </summary>
        private string m_szChildElementName;
        /// <summary>
        /// チェッカーアクセサ
        /// </summary>
        private CheckerAccessor m_CheckerAccessor;
        /// <summary>
        /// 局総数ノードID
        /// </summary>
        private uint m_dwTotalStaCountNodeID;
        /// <summary>
        /// エンティティアクセサ
        /// </summary>
        private EntityAccessor m_entityAccessor;
        /// <summary>
        /// NetCCompositionコントローラ配置時に、各IOアドレスを再アサインするか
        /// </summary>
        private bool m_bAsignMethod = true;
        /// <summary>
        /// モジュール内機能種類コード値
        /// </summary>
        private ushort m_wCategoryID = 0;
        /// <summary>
        /// モジュール内機能種類文字列マップ
        /// </summary>
        private Dictionary<string, ushort> m_ModuleFuncKindMap = new Dictionary<string, ushort>();
        /// <summary>
        /// モジュール内機能種類コード値を持つ
        /// </summary>
        private ushort m_wModuleFuncKindValue = 0;

        /// <summary>
        /// 局インキーパラメータ設定で呼び出し元のネットワークシステム設定の設定内容：ネットワーク構成設定情報 Fixed839873
        /// </summary>
        private List<List<ST_PARAM_NETCCOMPOSITION>>  m_stRefNetCComposition = new List<List<ST_PARAM_NETCCOMPOSITION>>();

        /// <summary>
        /// 局ユニット保護・セキュア設定
        /// </summary>
        private bool m_bStaUnitSecure = true;

        /// <summary>
        /// 局番情報
        /// </summary>
        private uint m_dwStationNo = 0;
        
        /// <summary>
        /// イベント伝達クラスインスタンス
        /// </summary>
        protected EventTransfer m_EventTransferInstance;
        
        /// <summary>
        /// A-B番号拡張設定有無情報
        /// </summary>
        private bool m_bLinkPointExtend = false; // 864077

        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="EventTransferInstance">イベント伝達クラスインスタンス</param>
        public NetCCompositionItemController(EventTransfer EventTransferInstance)
        {
            // Resets the per-element state. m_wCategoryID and m_bLinkPointExtend keep their field
            // initializers, and the element stays unset (0) until Initialize is called.
            m_EventTransferInstance = EventTransferInstance;
            m_llElementID = 0;
            m_szChildElementName = "";
            // The checker is created here but not connected; Initialize connects it, and every
            // check method uses it.
            m_CheckerAccessor = new CheckerAccessor();
            m_dwTotalStaCountNodeID = 0;
            m_bAsignMethod = true;

            m_ModuleFuncKindMap = new Dictionary<string, ushort>();
            m_wModuleFuncKindValue = 0;

            m_stRefNetCComposition = new List<List<ST_PARAM_NETCCOMPOSITION>>() ;
            // The shared entity accessor starts unconnected; each Load and Regist method calls
            // ConnectEntity again before it reads or writes.
            m_entityAccessor = new EntityAccessor();
            m_bStaUnitSecure = true;
            m_dwStationNo = 0;
        }
                /// <summary>
        /// 再割付をするか
        /// </summary>
        public bool AssignMethod
        {
            // The setter pushes the flag only to grid items in the list at the time of the call;
            // the setter does not touch items that BuildItemInfoArray adds later.
            get { return m_bAsignMethod; }
            set
            {
                m_bAsignMethod = value;
                foreach (NetCCompositionItemInfo ItemInfo in this)
                {
                    NetCCompositionItemInfoGrid gridItemInfo = ItemInfo as NetCCompositionItemInfoGrid;
                    if (null != gridItemInfo)
                    {
                        gridItemInfo.AssignMethod = value;
                    }
                }
            }
        }

        /// <summary>
        /// 自局局番の情報が入ったノードIDを取得する
        /// </summary>
        public uint StaNoNodeID
        {
            get
            {
                // uint.MaxValue is the result when the list holds no grid item.
                uint nodeID = uint.MaxValue;
                foreach (NetCCompositionItemInfo ItemInfo in this)
                {
                    NetCCompositionItemInfoGrid gridItemInfo = ItemInfo as NetCCompositionItemInfoGrid;
                    if (null != gridItemInfo)
                    {
                        // The first grid item in list order decides the result; any later grid
                        // item is not consulted.
                        return gridItemInfo.StaNoNodeID;
                    }
                }

                return nodeID;
            }
        }
        
        
        /// <summary>
        ///  A-B番号拡張設定有無項目
        /// </summary>
        public bool LinkPointExtend // 864077
        {
            get
            {
                return m_bLinkPointExtend;
            }
            set
            {
                // CheckAllEditValue passes this field by ref to RegistLinkPointExtend, so its
                // value can change during that call.
                m_bLinkPointExtend = value;
            }
        }
        
        /// <summary>
        /// 初期化
        /// </summary>
        /// <param name="llElementID">要素ID</param>
        /// <param name="szChildElementName">子要素名称</param>
        /// <param name="wCategoryID">モジュール入力機能種類</param>
        /// <returns>動作結果 true=正常 , false=異常</returns>
        public bool Initialize(ulong llElementID, string szChildElementName, ushort wCategoryID)
        {
            // BuildItemInfoArray and every entity or checker call use these fields, so Initialize
            // must run before them.
            m_llElementID = llElementID;
            m_szChildElementName = szChildElementName;
            m_wCategoryID = wCategoryID;
            // This goes through the property, but right after construction the list is empty, so
            // only the field changes.
            this.AssignMethod = true;

            //チェッカーの接続
            if (!m_CheckerAccessor.ConnectChecker())
            {
                // On failure the element ID, child name and category are already stored; only the
                // checker stays unconnected.
                return false;
            }

            return true;
        }

        /// <summary>
        /// ウィンドウ情報から各項目情報配列を生成する
        /// </summary>
        /// <param name="stWndInfoTitleArray"></param>
        /// <returns></returns>
        public bool BuildItemInfoArray(ref List<ST_PARAM_WNDINFO_NETCCOMPOSITION_TITLE_ITEM> stWndInfoTitleArray, ref ushort wModuleFuncKindValue)
        {
            // A new accessor is created and connected for each call; it is not kept after the
            // method returns.
            ParameterDataAccessor da = new ParameterDataAccessor();

            //パラメーターデータアクセサの接続
            if (!da.ConnectParameterData(m_llElementID))
            {
                return false;
            }
            // ネットワークユニットのモジュール内機能種別データをマップに格納
            List<ST_PARAM_WNDINFO_NETCCOMPOSITION_COMMON> stCommonArray = new List<ST_PARAM_WNDINFO_NETCCOMPOSITION_COMMON>();
            // Any read failure returns false before the item list is touched.
            if (!da.GetWndInfo_NetCCompositionCommon(ref stCommonArray))
            {
                return false;
            }
            foreach (ST_PARAM_WNDINFO_NETCCOMPOSITION_COMMON comInfo in stCommonArray)
            {
                // Dictionary.Add throws on a key that is already present, so unit IDs must be
                // unique, and the map is never cleared between calls.
                m_ModuleFuncKindMap.Add(comInfo.szNetWorkUnitID, comInfo.wModuleFuncKindValue);
            }
            // GetModuleFuncKindValue looks the element's kind string up in this map, so it must
            // run after the loop has filled it.
            m_wModuleFuncKindValue = GetModuleFuncKindValue();
            // The caller receives the same code that the screen-variant tests in this class use.
            wModuleFuncKindValue = m_wModuleFuncKindValue;

            // システム構成から局情報を取得し、ネットワーク機能から情報を取得する
            string moduleClass = string.Empty;
            string NetworkId = string.Empty;
            // Both strings are filled by the static call; a false return ends the build before any
            // item is created.
            if (!EntityAccessor.GetModuleKindStr(m_llElementID, ref moduleClass, ref NetworkId))
            {
                return false;
            }

            // データベースから各項目値を取得
            List<ST_PARAM_WNDINFO_NETCCOMPOSITION_SET_ITEM> stWndInfoSetItemArray = new List<ST_PARAM_WNDINFO_NETCCOMPOSITION_SET_ITEM>();
            // The lookup key is the two strings joined with no separator, e.g. "AB" + "12" gives
            // "AB12".
            string localStatusId = moduleClass + NetworkId;

            //自局の種別の取得(ネットワークユニットとの区別のため)
            string ItemsName = "";
            // The provider is disposed at the end of the using block; ItemsName stays "" when the
            // element is not of the unit-info type.
            using (EntityProvider provider = new EntityProvider())
            {
                IParameterMELSECNETUnitInfo items = provider.FindElement(m_llElementID) as IParameterMELSECNETUnitInfo;
                if (items != null)
                {
                    ItemsName = items.GetUnitName();
                }
            }

            bool retSts = false;
            // The module kind code together with the category picks which window data is read:
            // composition-screen items or per-station setting items.
            if (NetCCompositionCompareKind.IsNetCComposition(m_wModuleFuncKindValue, m_wCategoryID))
            {
                /* ネットワーク構成設定画面の初期化処理 */
                retSts = da.GetWndInfo_NetCComposition(localStatusId, ItemsName, ref stWndInfoTitleArray, ref stWndInfoSetItemArray);
            }
            else
            {
                /* 局別固有設定パラメーターの初期化処理 */
                retSts = da.GetWndInfo_StaInherentSetting(localStatusId, ItemsName, ref stWndInfoTitleArray, ref stWndInfoSetItemArray);
            }

            // && short-circuits, so the station-number load runs only if the read and the
            // unit-protection load both succeeded.
            retSts = retSts && LoadStaUnitSecure();
            retSts = retSts && LoadStationNo();
            if (!retSts)
            {
                // Returning here leaves the current item list unchanged, because Clear has not run
                // yet.
                return false;
            }

            // 構築処理
            this.Clear();
            // The first set item whose control type is 1 supplies, from its first data entry, the
            // maximum station value given to every created item; such an item with at least one
            // data entry must be present.
            ushort tmpMaxStationVal = (ushort)stWndInfoSetItemArray.Find(EditItem =>
            {
                return 1 == EditItem.iControlType;
            }).stSetItemData[0].iSubInfo2;
            foreach (ST_PARAM_WNDINFO_NETCCOMPOSITION_SET_ITEM item in stWndInfoSetItemArray)
            {
                NetCCompositionItemInfo ItemInfo = NetCCompositionItemInfo.CreateItemInfo(
                    item, m_llElementID, m_szChildElementName, m_EventTransferInstance, m_wCategoryID, m_wModuleFuncKindValue, tmpMaxStationVal);
                // The factory may return null for a set item; such entries are skipped and get no
                // list slot.
                if (null != ItemInfo)
                {
                    this.Add(ItemInfo);
                }
            }
            return true;
        }

        /// <summary>
        /// デフォルト値の取得
        /// </summary>
        /// <remarks>表示しているデータを元にIOアドレスを再計算し、編集データを作成する</remarks>
        /// <param name="operation">データバラエティ</param>
        public void RestoreDefaultValue(ref OperationData operation)
        {
            // The per-station setting screen uses the smaller row range in
            // RestoreDefaultValueStaInherentSet and skips the station-count handling below.
            if (NetCCompositionCompareKind.IsStationInherentSetting(m_wModuleFuncKindValue, m_wCategoryID))
            {
                // 局別固有設定
                this.RestoreDefaultValueStaInherentSet(ref operation);
                return;
            }
            // Networkシステム設定
            uint totalStationNumber = 0;
            foreach (NetCCompositionItemInfo ItemInfo in this)
            {
                NetCCompositionItemInfoGrid gridItemInfo = ItemInfo as NetCCompositionItemInfoGrid;
                if (null != gridItemInfo)
                {
                    // The grid is told the current station count as a string before its cells are
                    // restored.
                    ItemInfo.UpdateNetCCompositionSetCount(totalStationNumber.ToString());
                    // Columns are offset by 4 and passed as col - 4, so with 3 stations col runs 4
                    // to 6 and the grid sees station indexes 0 to 2.
                    for (uint col = 4; col < (totalStationNumber + 4); col++)
                    {
                        // Rows 2 to 42 are restored (the bound is 18 + 25 = 43, exclusive).
                        for (int row = 2; row < (18 + 25); row++)
                        {
                            EdittingData val = ItemInfo.RestoreDefaultValue((int)col - 4, row);
                            // Only cells that report an editing state are added to the operation,
                            // so unchanged defaults produce no data.
                            if (val.IsEditting())
                            {
                                operation.AddData(val);
                            }
                        }
                    }
                    // The grid is notified once, after all its cells are restored.
                    gridItemInfo.NotifyUpdate();
                }
                else
                {
                    NetCCompositionItemInfoEditBox editBoxItemInfo = ItemInfo as NetCCompositionItemInfoEditBox;
                    if (null != editBoxItemInfo)
                    {
                        // Only edit boxes are reset; other non-grid items keep their values but
                        // still feed the count below.
                        ItemInfo.RestoreDefaultValue(-1, -1);
                    }
                    // Every non-grid item overwrites the count, so the last one before the grid
                    // wins.
                    totalStationNumber = ItemInfo.GetValue(0, -1);
                }
            }
        }

        /// <summary>
        /// デフォルト値の取得
        /// </summary>
        /// <param name="operation">データバラエティ</param>
        private void RestoreDefaultValueStaInherentSet(ref OperationData operation)
        {
            // When no item has the grid ID, nothing is restored and the operation stays unchanged.
            NetCCompositionItemInfoGrid gridItemInfo = GetItemInfo(ITEM_ID_BASE_GRID) as NetCCompositionItemInfoGrid;
            if (null != gridItemInfo)
            {
                // The grid's own set count bounds the stations here; rows 2 to 13 are restored,
                // e.g. a count of 2 visits station indexes 0 and 1.
                for (uint col = 4; col < (gridItemInfo.NetCCompositionSetCount + 4); col++)
                {
                    for (int row = 2; row < (2 + 12); row++)
                    {
                        EdittingData val = gridItemInfo.RestoreDefaultValue((int)col - 4, row);
                        if (val.IsEditting())
                        {
                            operation.AddData(val);
                        }
                    }
                }
            }
        }
        /// <summary>
        /// 編集値の確定
        /// </summary>
        /// <returns>動作結果 true:正常 false:異常</returns>
        public bool ApplyEditValue()
        {
            foreach (NetCCompositionItemInfo ItemInfo in this)
            {
                // The loop stops at the first failure; items before it have already applied their
                // values.
                if (!ItemInfo.ApplyEditValue())
                {
                    return false;
                }
            }
            return true;
        }

        /// <summary>
        /// デフォルト値かどうかの取得
        /// </summary>
        /// <returns>動作結果 true:デフォルト値である false:デフォルト値ではない</returns>
        public bool IsDefaultValue()
        {
            // An empty list counts as default; the first non-default item ends the scan.
            foreach (NetCCompositionItemInfo ItemInfo in this)
            {
                if (!ItemInfo.IsDefaultValue(-1, -1))
                {
                    return false;
                }
            }
            return true;
        }

        /// <summary>
        /// 変更の有無を取得する
        /// </summary>
        /// <returns>変更の有無 true=あり false=なし</returns>
        public bool IsModified()
        {
            // An empty list reports no modification.
            foreach (NetCCompositionItemInfo ItemInfo in this)
            {
                if (ItemInfo.IsModified())
                {
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// 指定した項目IDを持つ項目情報を取得する
        /// </summary>
        /// <param name="dwItemID">項目ID</param>
        /// <returns>項目情報 null＝ない</returns>
        public NetCCompositionItemInfo GetItemInfo(uint dwItemID)
        {
            // List.Find returns the first item with the ID, or null when none has it.
            return Find(delegate(NetCCompositionItemInfo ItemInfo)
            {
                return (dwItemID == ItemInfo.ItemID);
            });
        }

        /// <summary>
        /// 入力文字列チェックを行います。
        /// </summary>
        /// <param name="iStaIndex">局別インデックス</param>
        /// <param name="iCol">列インデックス</param>
        /// <param name="szInputString">入力文字列</param>
        /// <returns>エラーの有無 true=なし(チェックOK) false=あり(チェックError)</returns>
        public bool CheckInputString(int iStaIndex, int iCol, ref string szInputString)
        {
            // Clearing first makes IsError and IsWarning below reflect this input only.
            m_CheckerAccessor.ClearResults();

            // The grid item must exist; the calls below dereference it without a null check.
            NetCCompositionItemInfo ItemInfo = GetItemInfo(ITEM_ID_BASE_GRID);

            // 入力機 文字列変換 入力文字列チェック
            uint uiInputChkParam = 0;
            // The same string is passed as input and as ref output, so later steps use the
            // converted text; a non-zero result is the error code given to MakeUIError.
            uint uiInputChkRt = ItemInfo.TryParse(szInputString, iStaIndex, iCol, true, ref szInputString, ref uiInputChkParam);
            if (0 != uiInputChkRt)
            {
                m_CheckerAccessor.MakeUIError(uiInputChkRt, 0, 0, 0);
                m_CheckerAccessor.ShowErrorMessage();
                return false;
            }
            ST_NETCCOMPOSITION_CALC_DATA calcData = new ST_NETCCOMPOSITION_CALC_DATA(); 
            calcData.Clear();
            ItemInfo.GetNetCCompositionCalcData(iStaIndex, iCol, ref calcData);
            // A cell with a non-zero calculation type returns success right away, with no element
            // write and no checker run.
            if (calcData.iCalcType != 0)
            {
                return true;
            }

            //要素のオープン
            if (!EntityAccessor.OperateElement((uint)EntityAccessor.ElementAccessType.SAVE_POINT, m_llElementID, m_szChildElementName, false))
            {
                EntityAccessor.OperateElement((uint)EntityAccessor.ElementAccessType.SAVE, m_llElementID, m_szChildElementName, false);
                return false;
            }

            //編集値を一時領域にセットする
            if (!ItemInfo.RegistEditValue(szInputString, iStaIndex, iCol))
            {
                EntityAccessor.OperateElement((uint)EntityAccessor.ElementAccessType.SAVE, m_llElementID, m_szChildElementName, false);
                return false;
            }

            //簡易チェックの実行
            bool bRt = m_CheckerAccessor.CheckSimpleParameter(ItemInfo.NodeID, m_llElementID, m_szChildElementName);

            //要素のクローズ
            EntityAccessor.OperateElement((uint)EntityAccessor.ElementAccessType.SAVE, m_llElementID, m_szChildElementName, false);

            //エラーチェック
            if (m_CheckerAccessor.IsError())
            {
                m_CheckerAccessor.ShowErrorMessage();
                return false;
            }

            // A warning is shown but does not change the result.
            if (m_CheckerAccessor.IsWarning())
            {
                m_CheckerAccessor.ShowWarningMessage(0);
            }

            return bRt;
        }

        /// <summary>
        /// 項目の編集チェックを行
        /// </summary>
        /// <returns>動作結果 true=正常 , false=異常</returns>
        public bool CheckEditValue()
        {
            // Clears old results, then checks with the class's own checker.
            m_CheckerAccessor.ClearResults();

            return CheckOnlyAllEditValue(m_CheckerAccessor);
        }

        /// <summary>
        /// 項目の編集チェック(チェックのみ)
        /// </summary>
        /// <param name="Checker">任意のチェッカーアクセサ</param>
        /// <returns>動作結果 true=正常 , false=異常</returns>
        public bool CheckOnlyAllEditValue(CheckerAccessor Checker)
        {
            // CheckOnlyAllEditValue does not clear the passed checker, so its earlier results stay
            // and affect the error list built below.
            List<uint> nodeIDList = new List<uint>();
            CollectNodeIDInfo(ref nodeIDList);
            bool bRet = true;
            // Both checks run for every node even after a failure, so all errors are gathered in
            // one pass.
            foreach (uint nodeID in nodeIDList)
            {
                //エラーチェック
                if (!Checker.CheckSimpleParameter(nodeID, m_llElementID, m_szChildElementName))
                {
                    bRet = false;
                }
                if (!Checker.CheckMultipleParameter(nodeID, m_llElementID, m_szChildElementName))
                {
                    bRet = false;
                }
            }

            // エラー取得とエラー表示処理
            List<ST_PARAM_CHECKRESULT> CheckResultList = new List<ST_PARAM_CHECKRESULT>();
            Checker.GetErrorInfoList(ref CheckResultList);
            // The gathered results repaint the items' error states, including clearing states that
            // no longer fail.
            ChangeErrorStatus(CheckResultList);

            return bRet;
        }

        /// <summary>
        /// 項目の編集チェック
        /// </summary>
        /// <returns>動作結果 true=正常 , false=異常</returns>
        public bool CheckAllEditValue()
        {
            // Full validation: it writes every cached and edited value into the open element, runs
            // the checks, closes the element and reports errors.
            m_CheckerAccessor.ClearResults();
            List<NetCCompositionItemInfo> ItemInfoList = new List<NetCCompositionItemInfo>();
            CollectNodeItemInfo(ref ItemInfoList);
            //要素のオープン
            if (!EntityAccessor.OperateElement((uint)EntityAccessor.ElementAccessType.SAVE_POINT, m_llElementID, m_szChildElementName, false))
            {
                // A failed open returns false at once; no SAVE is issued on this path.
                return false;
            }

            // The writes run in this order and stop at the first failure; later writes are skipped
            // and the element is closed.
            if (!RegistStaUnitSecure()
                || !RegistStationNo()
                || !RegistNodeEdittingValue(ItemInfoList, m_CheckerAccessor)
                || !RegistRefNetCCompositionEditValue()) // 局インキー
            {
                EntityAccessor.OperateElement((uint)EntityAccessor.ElementAccessType.SAVE, m_llElementID, m_szChildElementName, false);
                return false;
            }
            // The link-point flag is written after the other values and passed by ref, so the
            // field may be updated by the call.
            if (!EntityAccessor.RegistLinkPointExtend(this.m_llElementID, m_szChildElementName, ref m_bLinkPointExtend) ) // 863019
            {
                EntityAccessor.OperateElement((uint)EntityAccessor.ElementAccessType.SAVE, m_llElementID, m_szChildElementName, false);
                return false;
            }

            //エラーチェック
            bool bRt = true;
            // ネットワーク構成設定画面専用チェック
            if (m_CheckerAccessor.IsError()) // Fixed85513
            {
                bRt = false;
            }

            // ネットワーク構成設定は特殊なので簡易＆複合チェック前にエラーチェック有無を判定
            if (bRt)
            {
                List<uint> NodeIDList = new List<uint>();
                CollectNodeIDInfo(ref NodeIDList);
                foreach (uint nodeID in NodeIDList)
                {
                    //エラーチェック
                    if (!m_CheckerAccessor.CheckSimpleParameter(nodeID, m_llElementID, m_szChildElementName))
                    {
                        bRt = false;
                    }
                    if (!m_CheckerAccessor.CheckMultipleParameter(nodeID, m_llElementID, m_szChildElementName))
                    {
                        bRt = false;
                    }
                }
            }

            //要素のクローズ
            EntityAccessor.OperateElement((uint)EntityAccessor.ElementAccessType.SAVE, m_llElementID, m_szChildElementName, false);

            // エラー取得とエラー表示処理
            List<ST_PARAM_CHECKRESULT> CheckResultList = new List<ST_PARAM_CHECKRESULT>();
            m_CheckerAccessor.GetErrorInfoList(ref CheckResultList);
            ChangeErrorStatus(CheckResultList);
            // The first result in the list fills the event: node ID, station index, column and
            // error code; IsError implies the list holds at least one entry.
            if (m_CheckerAccessor.IsError())
            {
                ParamEventArgs args = new ParamEventArgs();
                args.dwParam1 = CheckResultList[0].dwChkNodeID;
                args.dwParam2 = CheckResultList[0].dwSubInfo;
                args.dwParam3 = CheckResultList[0].dwSubInfo2;
                args.bParam1 = true;
                args.iParam1 = CheckResultList[0].iErrorCode;
                m_EventTransferInstance.FireEvent<ParamEventArgs>(m_llElementID, EventType.ErrorOccurred, args);
                m_CheckerAccessor.ShowErrorMessage();
            }
            else
            {
                if (m_CheckerAccessor.IsWarning())
                {
                    m_CheckerAccessor.ShowWarningMessage(0);
                }
            }

            // Warnings alone leave the result true.
            return bRt;
        }

        /// <summary>
        /// 項目編集値をノードIDをキーに集積
        /// </summary>
        public bool RegistNodeEdittingValue(CheckerAccessor Checker)
        {
            // Public form: registers every item in the list against the given checker.
            List<NetCCompositionItemInfo> ItemInfoList = new List<NetCCompositionItemInfo>();
            CollectNodeItemInfo(ref ItemInfoList);

            return RegistNodeEdittingValue(ItemInfoList, Checker);
        }

        /// <summary>
        /// 実行状態を取得(一件でもエラーであればエラーを返す)
        /// </summary>
        /// <returns>0 正常 , 1 警告, 2 エラー</returns>
        public ushort CheckDataStatus()
        {
            // Status codes are 0 ok, 1 warning, 2 error. The scan stops at the first error, so for
            // statuses 1, 0, 2 the result is 2.
            bool bIsWarning = false;
            bool bIsError = false;
            foreach (NetCCompositionItemInfo ItemInfo in this)
            {
                ushort wStatus = ItemInfo.CheckDataStatus();
                if (1 == wStatus)
                {
                    bIsWarning = true;
                }
                if (2 == wStatus)
                {
                    bIsError = true;
                    break;
                }
            }

            if (bIsError)
            {
                return 2;
            }
            if (bIsWarning)
            {
                return 1;
            }
            return 0;
        }

        /// <summary>
        /// 指定ノードIDが含まれているかどうかを検索する
        /// </summary>
        /// <param name="dwNodeID">項目情報</param>
        /// <returns>true=含む false=含まない</returns>
        public bool IsIncludeNodeID(uint dwNodeID)
        {
            // Besides each item's own node, the two master node IDs also match; uint.MaxValue
            // marks an unset master ID and never matches.
            foreach (NetCCompositionItemInfo Info in this)
            {
                if (dwNodeID == Info.NodeID)
                {
                    return true;
                }
                if ((uint.MaxValue != Info.LXLY1IOMasterNodeID) && (dwNodeID == Info.LXLY1IOMasterNodeID))
                {
                    return true;
                }
                if ((uint.MaxValue != Info.LXLY2IOMasterNodeID) && (dwNodeID == Info.LXLY2IOMasterNodeID))
                {
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// 局総数を取得する
        /// </summary>
        /// <returns>局総数</returns>
        public uint LoadTotalStaCountData()
        {
            if (m_dwTotalStaCountNodeID == 0)
            {
                // A node ID of 0 means no station-count node and gives 0.
                return 0;
            }

            // The shared accessor is replaced, so its earlier connection is dropped; the other
            // Load and Regist methods reconnect before use anyway.
            m_entityAccessor = new EntityAccessor();

            //エンティティアクセサの接続
            if (!m_entityAccessor.ConnectEntity(m_llElementID, m_szChildElementName))
            {
                return 0;
            }

            uint totalStaCount = 0;
            // A non-zero return is a read failure, so 0 can mean either a failure or a real count
            // of 0.
            if (m_entityAccessor.GetEditingValue_UInteger(m_dwTotalStaCountNodeID, ref totalStaCount) != 0)
            {
                return 0;
            }
            return totalStaCount;
        }

        /// <summary>
        /// 自局局番を保留
        /// </summary>
        /// <param name="args"></param>
        public void UpdateStaNo(ParamEventArgs args)
        {
            // staNo stays 0 if the event does not carry an unsigned-integer parameter.
            uint staNo = 0;
            CGCParam_IntermediateParam_UInteger uInt = args.IntParam as CGCParam_IntermediateParam_UInteger;
            if (uInt != null)
            {
                uInt.GetUInteger(ref staNo);
            }
            foreach (NetCCompositionItemInfo ItemInfo in this)
            {
                NetCCompositionItemInfoGrid Info = ItemInfo as NetCCompositionItemInfoGrid;
                if (Info != null)
                {
                    // Only grid items get the number; m_dwStationNo is updated separately by
                    // UpdateStationNo.
                    ItemInfo.MyStaNo = staNo;
                }
            }
        }

        /// <summary>
        /// 課題照会No.848003 対応
        /// ネットワークパラメータでエラー確認が実行された際に行われる簡易チェックで発生したエラー時に
        /// NetCComポジションのタイトルやグリッドの背景色が黄色くならない不具合を修正するほか
        /// 指摘事項対応としてグリッドのエラー表示を即時化する
        /// </summary>
        /// <param name="CheckResultList">Checkerクラスの簡易・複合を各パラメータ編集内容をチェックした結果エラーとなった項目のリストを取得する</param>
        public void ChangeErrorStatus(List<ST_PARAM_CHECKRESULT> CheckResultList)
        {
            // 今回のエラー取得で以前エラーがあったところにエラーがあるかもしれないのでリセット
            foreach (NetCCompositionItemInfo ItemInfo in this)
            {
                // All marks are cleared first, so cells that no longer fail lose their error
                // color.
                ItemInfo.SetError(false, -1, 0);            // エラー状態を解除
            }
            // エラーに該当する項目情報を渡して背景色を設定する
            foreach (NetCCompositionItemInfo ItemInfo in this)
            {
                // An item takes part only if at least one result carries its node ID.
                int iIndex = CheckResultList.FindIndex(delegate(ST_PARAM_CHECKRESULT stCheckResult)
                {
                    if (stCheckResult.dwChkNodeID == ItemInfo.NodeID)
                    {
                        return true;
                    }
                    return false;
                });
                if (-1 != iIndex)
                {
                    // Once an item matches, every entry of the list is applied to it, not only the
                    // entries with its node ID.
                    for (int i = 0; i < CheckResultList.Count; i++)
                    {
                        // Sub info values come as uint and are cast to int, so 0xFFFFFFFF becomes
                        // -1, which marks a whole column.
                        int iStaIndex = (int)CheckResultList[i].dwSubInfo;
                        int iCol = (int)CheckResultList[i].dwSubInfo2;
                        int iClick = 0;
                        // ネットワーク内機能種類と整合する列番号に差し替える処理
                        if (!IsLocalErrorCheckType(CheckResultList[i].iErrorCode))
                        {
                            iCol = NetCCompositionErrorConvert.GetErrorCol(CheckResultList[i].iErrorCode, (uint)iCol, m_wModuleFuncKindValue, m_wCategoryID, ref iClick);
                        }
                        if (-1 != iStaIndex)
                        {
                            ItemInfo.SetError(true, iCol, iStaIndex);   // 指定セルのエラー状態を更新
                        }
                        else
                        {
                            // 課題照会No.848829 ネットワークパラメータのNetCCompositionポジション画面でのエラー表示処理を即時にする
                            uint iGridCount = GetItemInfo(ITEM_ID_STA_COUNT).GetValue(0, -1);
                            for (int j = 0; j < iGridCount; j++)
                            {
                                ItemInfo.SetError(true, iCol, j);   // 指定セルのエラー状態を更新
                            }
                        }
                    }
                }
            }
        }

        /// <summary>NetCComのデータ数を取得する</summary>
        /// <returns>NetCCompositionのデータ数</returns>
        public int GetNetCCompositionCount()
        {
            int count = 0;
            // The composition screen takes the grid's data count; the per-station screen takes the
            // value of the station-count edit box.
            if(NetCCompositionCompareKind.IsNetCComposition(m_wModuleFuncKindValue, m_wCategoryID))
            {
                count = GetItemInfo(ITEM_ID_BASE_GRID).GetNetCCompositionCount();
            }
            else
            {
                count = (int)GetItemInfo(ITEM_ID_STA_COUNT).GetValue(0, -1);
            }
            return count;
        }

        /// <summary>
        /// 局別固有設定のグリッドコントローラに局総数を設定する
        /// </summary>
        /// <param name="totalStaCount">局総数</param>
        public void SetTotalStaCountForGrid(uint totalStaCount)
        {
            // Only the per-station setting screen passes; the cast below needs a grid item with
            // the base-grid ID.
            if (!NetCCompositionCompareKind.IsStationInherentSetting(m_wModuleFuncKindValue, m_wCategoryID))
            {
                // 局別固有設定ではない
                return;
            }
            ((NetCCompositionItemInfoGrid)GetItemInfo(ITEM_ID_BASE_GRID)).TotalStaCount = totalStaCount;
        }

        /// <summary>ネットワーク構成設定画面内で完結する(エラー判定不必要な)エラータイプが含まれているかチェック</summary>
        /// <remarks> SFIXED No.843395</remarks>
        /// <param name="iErrorCode">チェックのエラーコード</param>
        /// <returns>ネットワーク構成設定画面内で完結する(エラー判定不必要な)エラーに合致するときtrue、しないときfalse</returns>
        public bool IsLocalErrorCheckType(int iErrorCode)
        {
            bool isLocalError = false;
            // Codes 8258 and 73845 to 73848 inclusive count as local, e.g. 73846 gives true and
            // 73849 gives false.
            if (iErrorCode == 8258
                || (iErrorCode >= 73845 && iErrorCode <= 73848)
                )
            {
                isLocalError = true;
            }
            return isLocalError;
        }

        /// <summary>
        /// 項目情報から登録用のノードを集める
        /// </summary>
        /// <param name="ItemInfoList">項目情報リスト</param>
        private void CollectNodeItemInfo(ref List<NetCCompositionItemInfo> ItemInfoList)
        {
            // The list gets the same item references, not copies, and any previous content is
            // removed.
            ItemInfoList.Clear();
            foreach (NetCCompositionItemInfo ItemInfo in this)
            {
                ItemInfoList.Add(ItemInfo);
            }
        }

        /// <summary>
        /// 要素ノードIDを列挙
        /// </summary>
        /// <param name="nodeIDList">NodeID列</param>
        private void CollectNodeIDInfo(ref List<uint> nodeIDList)
        {
            // Each grid adds two more IDs after its own, so one edit box plus one grid gives four
            // IDs; duplicates are not removed.
            nodeIDList.Clear();
            foreach (NetCCompositionItemInfo ItemInfo in this)
            {
                nodeIDList.Add(ItemInfo.NodeID);
                NetCCompositionItemInfoGrid gridItemInfo = ItemInfo as NetCCompositionItemInfoGrid;
                if (null != gridItemInfo)
                {
                    nodeIDList.Add(gridItemInfo.LXLY1IOMasterNodeID);
                    nodeIDList.Add(gridItemInfo.LXLY2IOMasterNodeID);
                }
            }
        }

        /// <summary>
        /// 項目編集値をノードIDをキーに集積
        /// </summary>
        /// <param name="RegistItemInfoList">集積対象NodeList</param>
        /// <param name="Checker">任意のチェッカーアクセサ</param>
        private bool RegistNodeEdittingValue(List<NetCCompositionItemInfo> RegistItemInfoList, CheckerAccessor Checker)
        {
            //編集値をセット
            bool bRt = true;
            foreach (NetCCompositionItemInfo ItemInfo in RegistItemInfoList)
            {
                // Unmodified items are neither checked nor registered.
                if (ItemInfo.IsModified()) 
                {
                    NetCCompositionItemInfoGrid gridItemInfo = ItemInfo as NetCCompositionItemInfoGrid;
                    if (null != gridItemInfo)
                    {
                        // The station-count item must exist; its value bounds the rows checked
                        // below.
                        uint uiStaCount =  GetItemInfo(ITEM_ID_STA_COUNT).GetValue(0, -1);

                        // ノード同士のペア設定チェックを行う
                        for (int row = 0; row < uiStaCount; row++)
                        {
                            int errSettingNo = -1;
                            // A failed pair check raises UI error 8 with the node, the station row
                            // and the setting number that failed.
                            if (!gridItemInfo.CheckPairData(row, ref errSettingNo))
                            {
                                Checker.MakeUIError(8u, ItemInfo.NodeID, (uint)row, (uint)errSettingNo);
                            }
                        }

                        // Both checks return at once unless this is the per-station setting
                        // screen.
                        CheckEmptySetting1ForStaInherentSet(ref gridItemInfo, ref Checker, uiStaCount);
                        CheckRangeOverForStaInherentSet(ref gridItemInfo, ref Checker, uiStaCount);
                    }

                    // IsError covers every error held by the checker, including ones from earlier
                    // items, so after the first error no later item is registered, though later
                    // modified items still run their checks and repaint.
                    if (!Checker.IsError())
                    {
                        //編集値をセットするのに失敗したのでやめる
                        if (!ItemInfo.RegistEditValue())
                        {
                            // A failed write stops the loop; items before it stay registered in
                            // the element.
                            bRt = false;
                            break;
                        }
                    }
                    else
                    {
                        // ↓エラーのセルを設定する処理
                        List<ST_PARAM_CHECKRESULT> CheckResultList = new List<ST_PARAM_CHECKRESULT>();
                        Checker.GetErrorInfoList(ref CheckResultList);
                        // The error list is pushed to the cells as soon as errors exist, so
                        // failures show without waiting for the final check.
                        ChangeErrorStatus(CheckResultList);
                    }
                }
            }
            return bRt;
        }

        /// <summary>
        /// 局インキーの編集値登録
        /// </summary>
        /// <returns>動作結果 true:成功 false:失敗</returns>
        private bool RegistRefNetCCompositionEditValue()
        {
            // Reference composition data is written only on the per-station screen; the
            // composition screen reports success with nothing to do.
            if (NetCCompositionCompareKind.IsNetCComposition(m_wModuleFuncKindValue, m_wCategoryID))
            {
                // 局インキー以外の画面
                return true;
            }
            NetCCompositionItemInfoGrid gridItemInfo = GetItemInfo(ITEM_ID_BASE_GRID) as NetCCompositionItemInfoGrid;
            if (null == gridItemInfo)
            {
                // The per-station screen needs its grid; without it registration fails and
                // CheckAllEditValue closes the element.
                return false;
            }

            return gridItemInfo.RegistRefNetCCompositionEditValue();
        }

        /// <summary>
        /// ノード設定１をチェック
        /// ノード設定１の値が不正でないか評価
        /// </summary>
        /// <param name="gridItemInfo">局別固有設定情報</param>
        /// <param name="Checker">任意のチェッカーアクセサ</param>
        /// <param name="uiStaCount">局数</param>
        private void CheckEmptySetting1ForStaInherentSet(ref NetCCompositionItemInfoGrid gridItemInfo, ref CheckerAccessor Checker, uint uiStaCount)
        {
            if (!NetCCompositionCompareKind.IsStationInherentSetting(m_wModuleFuncKindValue, m_wCategoryID))
            {
                // 局別固有設定以外では評価しない
                return;
            }

            // 各局の設定１値をチェック
            int iErrIndex = -1;
            // Every station row is checked; each failing row adds its own UI error, so several
            // rows can fail in one pass.
            for (int row = 0; row < uiStaCount; row++)
            {
                if (!gridItemInfo.CheckEmptySetting1ForStaInherentSet(row, out iErrIndex))
                {
                    int iCol = 0;
                    NetCCompositionErrorConvert.GetDspItemComboIndex_StaInherentSet(iErrIndex, ref iCol);
                    // The error code depends on the combo index derived from the failing setting
                    // index: 0 gives 18, anything else gives 19.
                    Checker.MakeUIError((iCol == 0) ? 18u
                                                    : 19u,
                                        gridItemInfo.NodeID, (uint)row, (uint)iErrIndex);
                }
            }
        }

        /// <summary>
        /// ノード設定を値の範囲をチェック
        /// ノード設定に入力された値が不正でないか評価
        /// </summary>
        /// <param name="gridItemInfo">局別固有設定情報</param>
        /// <param name="Checker"></param>
        /// <param name="uiStaCount"></param>
        private void CheckRangeOverForStaInherentSet(ref NetCCompositionItemInfoGrid gridItemInfo, ref CheckerAccessor Checker, uint uiStaCount)
        {
            if (!NetCCompositionCompareKind.IsStationInherentSetting(m_wModuleFuncKindValue, m_wCategoryID))
            {
                // 局別固有設定以外では評価しない
                return;
            }

            // 各局の設定値をチェック
            int iErrIndex = -1;
            for (int row = 0; row < uiStaCount; row++)
            {
                if (!gridItemInfo.CheckRangeOverForStaInherentSet(row, out iErrIndex))
                {
                    int iCol = 0;
                    NetCCompositionErrorConvert.GetDspItemComboIndex_StaInherentSet(iErrIndex, ref iCol);
                    // As in the empty check, combo index 0 gives code 16 and any other gives 17.
                    Checker.MakeUIError((iCol == 0) ? 16u
                                                    : 17u, 
                                        gridItemInfo.NodeID, (uint)row, (uint)iErrIndex);
                }
            }
        }

        /// <summary>
        /// クリップボードデータへの入力文字列チェックを行います。
        /// </summary>
        /// <param name="iStaIndex">局別インデックス</param>
        /// <param name="iCol">列インデックス</param>
        /// <param name="szPasteString">貼付け文字列</param>
        /// <param name="szCheckPasteStr">貼付け文字列</param>
        /// <returns>エラーの有無 true=なし(チェックOK) false=あり(チェックError)</returns>
        public bool CheckPasteString(int iStaIndex, int iCol, string szPasteString, ref string szCheckPasteStr)
        {
            // Same flow as CheckInputString, except the converted text is handed back in
            // szCheckPasteStr instead of the input string.
            m_CheckerAccessor.ClearResults();

            NetCCompositionItemInfo ItemInfo = GetItemInfo(ITEM_ID_BASE_GRID);

            // 入力機 文字列変換 入力文字列チェック
            uint uiInputChkParam = 0;
            uint uiInputChkRt = ItemInfo.TryParse(szPasteString, iStaIndex, iCol, true, ref szPasteString, ref uiInputChkParam);
            if (0 != uiInputChkRt)
            {
                m_CheckerAccessor.MakeUIError(uiInputChkRt, 0, 0, 0);
                m_CheckerAccessor.ShowErrorMessage();
                return false;
            }
            // The output is set only after conversion succeeds; on a parse error the caller's
            // string is left unchanged.
            szCheckPasteStr = szPasteString;

            ST_NETCCOMPOSITION_CALC_DATA calcData = new ST_NETCCOMPOSITION_CALC_DATA(); 
            calcData.Clear();
            ItemInfo.GetNetCCompositionCalcData(iStaIndex, iCol, ref calcData);
            if (calcData.iCalcType != 0)
            {
                return true;
            }

            //要素のオープン
            if (!EntityAccessor.OperateElement((uint)EntityAccessor.ElementAccessType.SAVE_POINT, m_llElementID, m_szChildElementName, false))
            {
                // A failed open still issues SAVE before returning false.
                EntityAccessor.OperateElement((uint)EntityAccessor.ElementAccessType.SAVE, m_llElementID, m_szChildElementName, false);
                return false;
            }

            //編集値を一時領域にセットする
            if (!ItemInfo.RegistEditValue(szPasteString,iStaIndex, iCol))
            {
                EntityAccessor.OperateElement((uint)EntityAccessor.ElementAccessType.SAVE, m_llElementID, m_szChildElementName, false);
                return false;
            }

            //簡易チェックの実行
            bool bRt = m_CheckerAccessor.CheckSimpleParameter(ItemInfo.NodeID, m_llElementID, m_szChildElementName);

            //要素のクローズ
            EntityAccessor.OperateElement((uint)EntityAccessor.ElementAccessType.SAVE, m_llElementID, m_szChildElementName, false);

            //エラーチェック
            if (m_CheckerAccessor.IsError())
            {
                m_CheckerAccessor.ShowErrorMessage();
                return false;
            }

            if (m_CheckerAccessor.IsWarning())
            {
                m_CheckerAccessor.ShowWarningMessage(0);
            }

            return bRt;
        }

        /// <summary>
        /// モジュール内機能種類をEntityから取得する
        /// </summary>
        /// <returns></returns>
        private ushort GetModuleFuncKindValue()
        {
            // The result is 0 when the element has no parameter info or its kind string is not in
            // the map; the map is filled by BuildItemInfoArray.
            using (EntityProvider provider = new EntityProvider())
            {
                ushort  wModuleFuncKindValue = 0;
                IParameterInfo pinfo = provider.FindElement(this.m_llElementID) as IParameterInfo;
                if(pinfo == null)
                {
                    return wModuleFuncKindValue;
                }

                // ネットワークユニットの種別
                string szModuleFuncKindStr = pinfo.GetModuleFuncKindStr();
                if(m_ModuleFuncKindMap.ContainsKey(szModuleFuncKindStr))
                {
                    wModuleFuncKindValue = m_ModuleFuncKindMap[szModuleFuncKindStr];
                }
                return wModuleFuncKindValue;
            }
        }

        /// <summary>
        /// 局番ユニット保護の値を更新する
        /// </summary>
        public void UpdateStaUnitSecure(ParamEventArgs args)
        {
            CGCParam_IntermediateParam_Bool flag = args.IntParam as CGCParam_IntermediateParam_Bool;
            if (flag != null)
            {
                // Only the cached field changes; the entity is written later by
                // RegistStaUnitSecure.
                flag.GetCondition(ref m_bStaUnitSecure);
            }
        }
        /// <summary>
        /// 局番ユニット保護の値を読み込む
        /// </summary>
        private bool LoadStaUnitSecure()
        {
            //エンティティアクセサの接続
            if (!m_entityAccessor.ConnectEntity(m_llElementID, m_szChildElementName))
            {
                // A failed connect makes BuildItemInfoArray return false.
                return false;
            }
            IGCParam_IntermediateParam irt = null;
            uint uiRt = m_entityAccessor.GetParameterData(NID.MNET_StaUnitSecure, out irt);
            if (ParamErr.Success != uiRt)
            {
                return false;
            }
            if (irt == null)
            {
                // A missing parameter is not an error; the field keeps its current value, which
                // starts as true.
                return true;
            }

            // The parameter read here is treated as a boolean parameter.
            CGCParam_IntermediateParam_Bool flag = irt as CGCParam_IntermediateParam_Bool;
            if (ParamErr.Success != flag.GetCondition(ref m_bStaUnitSecure))
            {
                return false;
            }
            return true;
        }
        /// <summary>
        /// 局番ユニット保護の値
        /// </summary>
        private bool RegistStaUnitSecure()
        {
            //エンティティアクセサの接続
            if (!m_entityAccessor.ConnectEntity(m_llElementID, m_szChildElementName))
            {
                // RegistStaUnitSecure reads the parameter object first so that it can put the
                // cached value into it and write it back.
                return false;
            }
            IGCParam_IntermediateParam irt = null;
            uint uiRt = m_entityAccessor.GetParameterData(NID.MNET_StaUnitSecure, out irt);
            if (ParamErr.Success != uiRt)
            {
                return false;
            }
            if (irt == null)
            {
                // No parameter means nothing to write, and the result is success.
                return true;
            }

            CGCParam_IntermediateParam_Bool flag = irt as CGCParam_IntermediateParam_Bool;
            flag.SetCondition(m_bStaUnitSecure);
            // The entity copy changes only through SetParameterData; a non-success code fails
            // CheckAllEditValue.
            if (ParamErr.Success != m_entityAccessor.SetParameterData(NID.MNET_StaUnitSecure, ref irt))
            {
                return false;
            }
            return true;
        }
        /// <summary>
        /// 局番の値を更新する
        /// </summary>
        public void UpdateStationNo(ParamEventArgs args)
        {
            CGCParam_IntermediateParam_UInteger stationNo = args.IntParam as CGCParam_IntermediateParam_UInteger;
            if (stationNo != null)
            {
                // Only the cached number changes; RegistStationNo writes it to the entity.
                stationNo.GetUInteger(ref m_dwStationNo);
            }
        }

        /// <summary>
        /// 局番の値を読み込む
        /// </summary>
        private bool LoadStationNo()
        {
            //エンティティアクセサの接続
            if (!m_entityAccessor.ConnectEntity(m_llElementID, m_szChildElementName))
            {
                return false;
            }
            IGCParam_IntermediateParam irt = null;
            uint uiRt = m_entityAccessor.GetParameterData(NID.MNET_StationNo, out irt);
            if (ParamErr.Success != uiRt)
            {
                return false;
            }
            if (null == irt)
            {
                // A missing station-number parameter leaves m_dwStationNo unchanged and counts as
                // success.
                return true;
            }

            CGCParam_IntermediateParam_UInteger uint_Param = irt as CGCParam_IntermediateParam_UInteger;
            if (ParamErr.Success != uint_Param.GetUInteger(ref m_dwStationNo))
            {
                return false;
            }
            return true;
        }

        /// <summary>
        /// 局番の値を反映する
        /// </summary>
        private bool RegistStationNo()
        {
            //エンティティアクセサの接続
            if (!m_entityAccessor.ConnectEntity(m_llElementID, m_szChildElementName))
            {
                return false;
            }
            IGCParam_IntermediateParam irt = null;
            uint uiRt = m_entityAccessor.GetParameterData(NID.MNET_StationNo, out irt);
            if (ParamErr.Success != uiRt)
            {
                return false;
            }
            if (null == irt)
            {
                return true;
            }

            // The cached number is set into the read object and then written back; either step
            // failing returns false.
            CGCParam_IntermediateParam_UInteger uint_Param = irt as CGCParam_IntermediateParam_UInteger;
            if (ParamErr.Success != uint_Param.SetUInteger(m_dwStationNo))
            {
                return false;
            }
            if (ParamErr.Success != m_entityAccessor.SetParameterData(NID.MNET_StationNo, ref irt))
            {
                return false;
            }
            return true;
        }

        /// <summary>
        /// 局別情報保持
        /// </summary>
        public bool InitializeRefNetCComposition()
        {
            // Only a per-station setting screen on a master station loads reference data; every
            // other case returns true unchanged.
            if (!NetCCompositionCompareKind.IsStationInherentSetting(m_wModuleFuncKindValue, m_wCategoryID))
            {
                // 局別固有設定以外では評価しない
                return true;
            }
            if (NetCCompositionCompareKind.IsMasterStation(m_wModuleFuncKindValue))
            {
                // プロジェクト切り替え前のマスタ情報を取得
                List<ulong> elementIdList = new List<ulong>();
                // Only this element is loaded, so its data lands at index 0 of the reference list.
                elementIdList.Add(m_llElementID);
                if (!LoadRefNetCComposition(elementIdList))
                {
                    return false;
                }

                // Index 0 is this element's own composition; it is pushed into the grid.
                UpdateRefNetCComposition(0);

                // マスタ局の場合、局総数にマスタ局に登録されているサブ局情報の個数を設定する
                ((NetCCompositionItemInfoEditBox)GetItemInfo(ITEM_ID_STA_COUNT)).SetValueString(GetRefNetCCompositionCount(0).ToString(), -1, -1);
            }
            return true;
        }

        /// <summary>
        /// 参照先プロジェクトのマスタ局コンボ項目を更新する
        /// </summary>
        /// <param name="refProjectName">参照プロジェクト名</param>
        /// <param name="MasterStaItemList">マスタ局文字列リスト</param>
        /// <returns>処理結果情報</returns>
        public bool UpdateMasterStationComboItems(string refProjectName, out List<string> MasterStaItemList)
        {
            // 参照先プロジェクトのマスタ局情報を取得
            List<ulong> elementIdList;
            // The combo strings and element IDs come back in the same order, so a combo index also
            // selects the matching entry of the reference list after the load.
            if (!GetMasterStationInProject(refProjectName, out MasterStaItemList, out elementIdList))
            {
                return false;
            }

            // 参照先プロジェクトのマスタ局情報を取得
            if (!LoadRefNetCComposition(elementIdList))
            {
                return false;
            }

            return true;
        }

        /// <summary>
        /// 局インキー情報のエラーチェックを行う
        /// </summary>
        /// <param name="selIndex">局インキーコンボの選択インデックス</param>
        /// <param name="errMessage">エラー時のメッセージ</param>
        /// <returns>処理結果情報</returns>
        public bool CheckRefNetCComposition(int selIndex, out string errMessage)
        {
            bool bRt = true;

            errMessage = "";

            // 局インキーの情報の取得
            List<ST_PARAM_NETCCOMPOSITION> stNetCComposition;
            // An index outside the loaded lists yields null, which passes the check with an empty
            // message.
            GetRefNetCComposition(selIndex, out stNetCComposition);

            // ペア設定が１つでもあるとエラー
            if (null != stNetCComposition)
            {
                foreach (ST_PARAM_NETCCOMPOSITION composition in stNetCComposition)
                {
                    // One entry with a pairing value above 0 is enough; the message comes from the
                    // string table and the scan stops.
                    if (0 < composition.dwPairing)
                    {
                        errMessage = StringResource.Instance.GetString((GXW3StringID)40078);
                        bRt = false;
                        break;
                    }
                }
            }

            return bRt;
        }

        /// <summary>
        /// 局インキーの設定情報の更新処理
        /// </summary>
        /// <param name="selIndex">局インキーコンボの選択インデックス</param>
        /// <remarks>Fixed839873 サブ・マスタ局情報を基に局別固有設定画面のGridを初期化する</remarks>
        public void UpdateRefNetCComposition(int selIndex)
        {
            // Fixed839873
            // 選択したマスタ局の情報を使ってNetCCompositionの情報を更新する
            List<ST_PARAM_NETCCOMPOSITION> stNetCComposition;
            // An index outside the loaded lists passes null to the grid.
            GetRefNetCComposition(selIndex, out stNetCComposition);

            ((NetCCompositionItemInfoGrid)GetItemInfo(ITEM_ID_BASE_GRID)).UpdateRefNetCComposition(stNetCComposition);
        }

        /// <summary>
        /// 指定ネットワークNoの局インキー情報を読み込む
        /// </summary>
        /// <param name="elementIdList">要素IDリスト</param>
        /// <returns>処理結果情報</returns>
        private bool LoadRefNetCComposition(List<ulong> elementIdList)
        {
            bool bRt = true;

            // Any previous reference data is dropped before loading.
            m_stRefNetCComposition.Clear();

            List<List<ST_PARAM_NETCCOMPOSITION>> tmpStRefNetCCompositions = new List<List<ST_PARAM_NETCCOMPOSITION>>();
            for(int idListRow=0 ; idListRow<elementIdList.Count ; idListRow++)
            {
                string childElementName = string.Empty;
                List<ST_PARAM_NETCCOMPOSITION> tmpStNetCComposition = new List<ST_PARAM_NETCCOMPOSITION>();

                // エンティティアクセサの接続
                if (!m_entityAccessor.ConnectEntity(elementIdList[idListRow], childElementName))
                {
                    bRt = false;
                    break;
                }

                // ネットワーク構成設定情報の取得
                if (0 != m_entityAccessor.GetEditingValue_NetCComposition(NID.MNET_Composition_Setting, ref tmpStNetCComposition))
                {
                    bRt = false;
                    break;
                }
                tmpStRefNetCCompositions.Add(tmpStNetCComposition);
            }
            m_stRefNetCComposition = tmpStRefNetCCompositions;

            if (!bRt)
            {
                // On any failure the list is emptied, so partial results are never kept.
                m_stRefNetCComposition.Clear();
            }

            return bRt;
        }

        /// <summary>
        /// 対象マスタ局のネットワーク構成情報を取得
        /// </summary>
        /// <param name="selIndex">局インキーコンボの選択インデックス</param>
        /// <param name="stNetCComposition">ネットワーク構成設定情報</param>
        /// <returns>処理結果情報</returns>
        private bool GetRefNetCComposition(int selIndex, out List<ST_PARAM_NETCCOMPOSITION> stNetCComposition)
        {
            bool bRt = false;
            stNetCComposition = null;

            // 指定インデックスがメンバ変数の範囲内か確認
            if (0 <= selIndex && selIndex < m_stRefNetCComposition.Count)
            {
                stNetCComposition = m_stRefNetCComposition[selIndex];
                bRt = true;
            }
            return bRt;
        }

        /// <summary>
        /// 選択したマスタ局のネットワーク構成情報の要素数
        /// </summary>
        /// <param name="selIndex">局インキーコンボの選択インデックス</param>
        /// <returns>処理結果情報</returns>
        public int GetRefNetCCompositionCount(int selIndex)
        {
            int iNetCCompoCount = 0;

            // 指定インデックスがリストの範囲内であるか
            if (0 <= selIndex && selIndex < m_stRefNetCComposition.Count)
            {
                // count要素数を取得
                iNetCCompoCount = m_stRefNetCComposition[selIndex].Count;
            }

            return iNetCCompoCount;
        }


        /// <summary>
        /// 参照先プロジェクト内のマスタ局を取得
        /// </summary>
        /// <param name="refProjectName">参照プロジェクト名</param>
        /// <param name="masterStationItemList">マスタ局文字列リスト</param>
        /// <param name="elementIdList">要素IDリスト</param>
        /// <returns>処理結果情報</returns>
        private bool GetMasterStationInProject(string refProjectName , out List<string> masterStationItemList , out List<ulong> elementIdList)
        {
            using (EntityProvider provider = new EntityProvider())
            {
                masterStationItemList = new List<string>();
                elementIdList = new List<ulong>();

                // ルート
                provider.FindRoot(refProjectName);

                // パラメータ用エンティティを種類で取得
                IElement[] Elements = provider.FindElements(Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project.Types.ParameterMELSECNETUnitInfo, refProjectName);

                // ネットワークユニットじゃないとき == ネットワークユニットがない
                if (null == Elements)
                {
                    // No unit elements gives success with both lists empty.
                    return true;
                }

                // パラメータ用エンティティをEntityのクラスに当てはめる
                foreach (IElement element in Elements)
                {
                    IParameterMELSECNETUnitInfo unitInfo = element as IParameterMELSECNETUnitInfo;
                    if (null != unitInfo)
                    {
                        string szUnitClass = unitInfo.GetModuleFuncKindStr();
                        // Units whose kind string is not in the map are skipped.
                        if (m_ModuleFuncKindMap.ContainsKey(szUnitClass))
                        {
                            ushort unitClassValue = m_ModuleFuncKindMap[szUnitClass];
                            // A unit is kept only if CompareModuleKind matches its code against
                            // 4096 or against 8192.
                            if (!NetCCompositionCompareKind.CompareModuleKind(unitClassValue, 4096) &&
                                !NetCCompositionCompareKind.CompareModuleKind(unitClassValue, 8192))
                            {
                                continue;
                            }
                            // It must also be a master station and be mounted in the system.
                            if (NetCCompositionCompareKind.IsMasterStation(unitClassValue) && unitInfo.GetSystemMounting())
                            {
                                uint ioAddress = unitInfo.GetIONo();
                                string unitName = unitInfo.GetUnitName();

                                // The I/O number is written as four uppercase hex digits, e.g. 32
                                // gives "0020:" followed by the unit name.
                                masterStationItemList.Add(ioAddress.ToString("X4") + ":" + unitName);
                                elementIdList.Add(unitInfo.ElemId);
                            }
                        }
                    }
                }
            }
            return true;
        }

        /// <summary>
        /// グリッドで貼り付けの際の値の編集が行われた状態かどうかを識別する
        /// </summary>
        public bool IsValidRefNetCCompositionData(string szEditValue, int iStaCount, int iCol)
        {
            bool bRet = true;

            NetCCompositionItemInfoEditBox otherItemInfo = (NetCCompositionItemInfoEditBox)GetItemInfo(ITEM_ID_STA_COUNT);
            // The comparison is done in long so the int index and the uint count compare
            // correctly; with a count of 3, indexes 0 to 2 pass and 3 fails.
            if (0 > iStaCount || iStaCount >= (long)otherItemInfo.GetValue(0, -1))
            {
                return false;
            }
            // Columns 2 to 7 and column 41 count as edited values; every other column gives false.
            if ((2 <= iCol && iCol <= 7)
             || 41 == iCol)
            {
                bRet = true;
            }
            else
            {
                bRet = false;
            }
            return bRet;
        }

        /// <summary>
        /// グリッドで入力処理の際の値の編集が行われた状態かどうかを識別する
        /// </summary>
        /// <param name="szString">入力値</param>
        /// <param name="iStaCount">局数</param>
        /// <param name="iCol">列数</param>
        public void UpdateRefNetCCompositionEditValue(string szString, int iStaCount, int iCol)
        {
            int row = -1;

            // Columns 2 to 7 map to grid rows 14 to 19 (column + 12), e.g. column 4 goes to row
            // 16, and column 41 stays 41.
            switch (iCol)
            {
                case 2: row = 14; break;
                case 3: row = 15; break;
                case 4: row = 16; break;
                case 5: row = 17; break;
                case 6: row = 18; break;
                case 7: row = 19; break;
                case 41: row = 41; break;
            }
            // Any other column leaves row at -1, and nothing is written.
            if (-1 != row)
            {
                ((NetCCompositionItemInfoGrid)GetItemInfo(ITEM_ID_BASE_GRID)).SetValueString(szString, iStaCount, row);
            }
        }
    }
}
