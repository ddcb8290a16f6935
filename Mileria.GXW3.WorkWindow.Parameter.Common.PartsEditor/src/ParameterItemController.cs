/*
 * Holds the editing items of one parameter element as a list of ParameterItemInfo and drives them
 * as a group. It builds the items from parameter window data, lays out which rows of a group are
 * shown, passes enabled and disabled states between items through their row-control tables, and
 * validates edits through one shared CheckerAccessor. Initialize must run before any build or
 * check, because it sets the element ID that every accessor, entity call and event uses, and it
 * connects the checker. Checks that register values run between an EntityAccessor.OperateElement
 * call with mode 0 and a closing call with mode 1 or 2. Their results go to ChangeErrorItems,
 * which sets each item's error flag and reports through the EventTransfer.
 */
using System;
using Mileria.GXW3.Entity.Managed;
using Mileria.GXW3.Entity.Managed.Framework;
using Mileria.GXW3.Entity.Managed.Base;
using Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Option;
using Mileria.GXW3.HardwareInfo.Managed;
using Mileria.GXW3.HardwareInfo.Managed.ParameterData;
using Mileria.GXW3.Resource.StringTable.Managed;
using Mileria.GXW3.Utility.Managed.Parameter;
using System.Collections.Generic;
using System.Text;
using System.Windows.Forms;
using Mileria.GXW3.ServiceBus.Managed;
using Mileria.GXW3.Controller.Checker.Managed;
using Mileria.GXW3.WorkWindow.Parameter.Common.PartsEditorBridge;

namespace Mileria.GXW3.WorkWindow.Parameter.Common.PartsEditor
{

    public partial class ParameterItemController : List<ParameterItemInfo>
    {
        /// <summary>
        /// Element whose parameters these items edit; zero until Initialize stores the caller's ID,
        /// after which every accessor connection, entity operation and fired event is keyed by it.
        /// </summary>
        private ulong m_llElementID;
        /// <summary>
        /// One checker instance shared by the controller and, through SetCheckerAccessor, by every
        /// item built here. Each check method calls ClearResults first, so the errors and warnings
        /// read later by ChangeErrorItems and DispRoundInfo belong only to that pass.
        /// </summary>
        private CheckerAccessor m_CheckerAccessor;
        /// <summary>
        /// Callback taking a node ID and answering whether that node is on the screen being shown.
        /// ShowWarningModifyItem (group 0) and the warning branch of ChangeErrorItems invoke it
        /// without a null test, so it must be assigned before those paths run.
        /// </summary>
        public CallbackFunc_IsShowScreen func_IsShowScreen;
        /// <summary>
        /// Channel for every event this controller raises (ReloadAttribute, RegistOperationData,
        /// ChangeItemInvalid, RegistNodeIDs, ErrorOccurred, ChangeTab and others); also handed to
        /// each item through CreateItemInfo.
        /// </summary>
        protected EventTransfer m_EventTransferInstance;
        //イベント用可視タスクスケジューラ
        private static System.Threading.Tasks.TaskScheduler m_currentContext;

        /// <summary>
        /// Item IDs that select the items CheckCapacityEditValue checks. These are instance fields
        /// rather than constants, so a caller can retarget them; checkDispItem compares the same
        /// default numbers literally and does not read these fields.
        /// </summary>
        public UInt32 DEVICE_HI_AREA_ITEM_ID = 6106;
        public UInt32 DEVICE_LO_AREA_ITEM_ID = 6107;
        public UInt32 DEVICE_LABLE_AREA_ITEM_ID = 6104;
        public UInt32 DEVICE_LATCH_AREA_ITEM_ID = 6105;
        public UInt32 DEVICE_USE_ITEM_ID = 6103;

        /// <summary>
        /// Node ID compared in ChangeValiableItem, where the invalid-value handling for this item
        /// differs when m_iPattern is 1.
        /// </summary>
        public const uint NID_PCRas_EventHistory_SaveCount = 3372;

        /// <summary>
        /// Support value read once in the constructor. When it is 1 it turns on: option-based row
        /// hiding in ChangeShowInformation, the special save-count handling in ChangeValiableItem,
        /// item-side checks of PID-loop items, wider error matching in ChangeErrorItems, and
        /// keeping the station-number description in ReloadItemInfo.
        /// </summary>
        private int m_iPattern;
        private int m_iNetParamPattern;
        /// <summary>
        /// Support value read once in the constructor. When it is 1, ChangeValiableItem writes a
        /// value into the disabled save-count item, and RegistDefaultInvalidItem leaves that item's
        /// value as it is.
        /// </summary>
        private int m_iRasSettingPattern;

        /// <summary>
        /// Reset to false by Initialize. While it is true, ChangeShowInformation skips re-reading
        /// the project option and keeps whatever m_bOption already holds.
        /// </summary>
        public bool m_bPrintState = false;
        /// <summary>
        /// Cached value of the project's "SimpleDisplayDeviceLabelArea" option. When true,
        /// checkDispItem hides a fixed set of eleven item IDs instead of the single item it hides
        /// otherwise.
        /// </summary>
        public bool m_bOption = false;

        /// <summary>
        /// Runs once, before the type is first used.
        /// </summary>
        static ParameterItemController()
        {
            // FromCurrentSynchronizationContext throws InvalidOperationException when the calling
            // thread has no current synchronization context, so the type must first be touched
            // from a thread that has one, such as the UI thread.
            m_currentContext = System.Threading.Tasks.TaskScheduler.FromCurrentSynchronizationContext();
        }

        /// <summary>
        /// Only stores the event channel, creates a checker that is not yet connected, and caches
        /// three support values; the element ID and the checker connection come later from
        /// Initialize.
        /// </summary>
        public ParameterItemController(EventTransfer EventTransferInstance)
        {
            m_EventTransferInstance = EventTransferInstance;
            m_llElementID = 0;
            m_CheckerAccessor = new CheckerAccessor();

            // The hardware-info provider is fetched through a fresh ServiceProvider; the three
            // values are read once here and then stay fixed for the controller's lifetime.
            IHWInfoProvider HWInfoProvider;
            ServiceProvider serviceProvider = new ServiceProvider();
            serviceProvider.ProvideService<IHWInfoProvider>(out HWInfoProvider);
            
            m_iPattern = HWInfoProvider.GetSupportInfo(1, 11200);
            m_iNetParamPattern = HWInfoProvider.GetSupportInfo(1, 11400);
            m_iRasSettingPattern = HWInfoProvider.GetSupportInfo(1, 11202);
        }

        /// <summary>
        /// Must be called before either BuildItemInfoArray overload or any check. The element ID is
        /// stored first, so it is set even when connecting the checker fails and false is returned;
        /// in that case the two flags keep their earlier values.
        /// </summary>
        public bool Initialize(ulong llElementID)
        {
            m_llElementID = llElementID;

            // CheckerAccessor初期化
            if (!m_CheckerAccessor.ConnectChecker())
            {
                return false;
            }
            // Both display flags restart from false on every successful initialization, so a
            // reused controller does not inherit the previous print mode or option value.
            m_bPrintState = false;
            m_bOption = false;
            return true;
        }

        /// <summary>
        /// Lets each item release its own resources; the items stay in the list afterwards.
        /// </summary>
        public void Terminate()
        {
            foreach (var item in this) item.TerminateItem();
        }

        /// <summary>
        /// Rebuilds the item list from the option-filtered window data. The parameter-data
        /// connection, module kind/model and unit name are obtained first, and any failure there
        /// returns false with the old items untouched. After the old items are terminated and
        /// cleared, a later failure leaves the list empty. The link editors are wired, and
        /// ChangeValiableItem is run over every item, only after all items exist, because both look
        /// items up by ID across the whole list.
        /// </summary>
        public bool BuildItemInfoArray(Control ContainerCtrl)
        {
            ParameterDataAccessor parameterDataAcs = new ParameterDataAccessor();
            // ParameterDataAccessorの準備
            if (!parameterDataAcs.ConnectParameterData(m_llElementID))
            {
                return false;
            }

            // 現在のモジュール種別名を取得
            string szModuleKindStr = "";
            string szModelName = "";
            // Fills both the module kind and the model name; both are later concatenated to form
            // lookup keys.
            if (!EntityAccessor.GetModuleKindStr(m_llElementID, ref szModuleKindStr, ref szModelName))
            {
                return false;
            }
            string szUnitName;
            if (!EntityAccessor.GetUnitName(m_llElementID, out szUnitName))
            {
                return false;
            }

            // ターゲットエディタの削除
            foreach (var item in this)
            {
                // Each old item is terminated before Clear drops the references, so no item is
                // discarded while still holding its resources.
                item.TerminateItem();
            }
            this.Clear();

            // DataOperationAccessorの準備
            DataOperationAccessor DataAcs = new DataOperationAccessor();
            // Failing here or in the lookup below returns false with the list already empty.
            if(!DataAcs.ConnectDataOperation())
            {
                return false;
            }

            // 項目情報取得
            List<ST_PARAM_WNDINFO_SIMPLE_ITEM> SimpleItemInfoArray =
                new List<ST_PARAM_WNDINFO_SIMPLE_ITEM>();

            // The lookup key is the kind and model joined with nothing between them: kind
            // "RJ71GF11" with model "Master" gives "RJ71GF11Master".
            if (!DataAcs.GetSimpleItemInfoByOption(szUnitName, szModuleKindStr+szModelName, ref SimpleItemInfoArray))
            {
                return false;
            }
            // Only for these two module kinds in Master or Local model, and only when the element
            // is not itself named "UnitParameter", the rows with item IDs 420, 421 and 422 are
            // dropped before any item is created. For all other elements those rows stay.
            if("RJ71GF11" == szModuleKindStr || "ENCPUField" == szModuleKindStr)
            {
                if("Master" == szModelName || "Local" == szModelName)
                {
                    IElement element = null;
                    // The provider is disposed right after the lookup; only the element reference
                    // it returned is used afterwards.
                    using (EntityProvider Entitypro = new EntityProvider())
                    {
                        element = Entitypro.FindElement(m_llElementID);
                    }
                    if ("UnitParameter" != element.Name)
                    {
                        Predicate<ST_PARAM_WNDINFO_SIMPLE_ITEM> sameIdCheck01 = delegate (ST_PARAM_WNDINFO_SIMPLE_ITEM item)
                        {
                            return 420u == item.dwItemID;
                        };

                        // FindIndex returns -1 when the ID is absent, so the guard makes a missing
                        // row harmless. Only the first row with each ID is removed.
                        int pos01 = SimpleItemInfoArray.FindIndex(sameIdCheck01);
                        if (0 <= pos01)
                        {
                            SimpleItemInfoArray.RemoveAt(pos01);
                        }

                        Predicate<ST_PARAM_WNDINFO_SIMPLE_ITEM> sameIdCheck02 = delegate (ST_PARAM_WNDINFO_SIMPLE_ITEM item)
                        {
                            return 421u == item.dwItemID;
                        };

                        int pos02 = SimpleItemInfoArray.FindIndex(sameIdCheck02);
                        if (0 <= pos02)
                        {
                            SimpleItemInfoArray.RemoveAt(pos02);
                        }

                        Predicate<ST_PARAM_WNDINFO_SIMPLE_ITEM> sameIdCheck03 = delegate (ST_PARAM_WNDINFO_SIMPLE_ITEM item)
                        {
                            return 422u == item.dwItemID;
                        };

                        int pos03 = SimpleItemInfoArray.FindIndex(sameIdCheck03);
                        if (0 <= pos03)
                        {
                            SimpleItemInfoArray.RemoveAt(pos03);
                        }
                    }
                }

            }

            // ParameterItemInfo変換の準備
            szModuleKindStr = string.IsNullOrEmpty(szModuleKindStr) && string.IsNullOrEmpty(szModelName) ? "0" : szModuleKindStr + szModelName;
            // These two lists are passed by reference into every per-item call below, which uses
            // them as working buffers.
            List<ST_PARAM_WNDINFO_ROWCTRL> stRowCtrlInfoArray =
                new List<ST_PARAM_WNDINFO_ROWCTRL>();
            List<ST_PARAM_WNDINFO_TOTALINFO> stTotalInfoArray =
                new List<ST_PARAM_WNDINFO_TOTALINFO>();

            // ParameterItemInfo生成
            UInt16 wGroupID = SimpleItemInfoArray[0].wGroupID;
            int i = 0;
            // Count is re-read on every pass, and the list is passed by reference, so the loops
            // follow the list as it stands after each call.
            for (; i < SimpleItemInfoArray.Count; i++)
            {
                ST_PARAM_WNDINFO_SIMPLE_ITEM SimpleItemInfo = SimpleItemInfoArray[i];
                if (wGroupID != SimpleItemInfo.wGroupID) break;
                // By this point szModuleKindStr holds the joined kind and model, or "0" when both
                // were empty; for instance "" and "" give "0", and "RJ71GF11" and "Local" give
                // "RJ71GF11Local".
                _BuildItemInfoArray(SimpleItemInfo, ContainerCtrl, szUnitName, szModuleKindStr,
                    parameterDataAcs, ref SimpleItemInfoArray, ref stRowCtrlInfoArray, ref stTotalInfoArray);
            }
            for (; i < SimpleItemInfoArray.Count; i++)
            {
                ST_PARAM_WNDINFO_SIMPLE_ITEM SimpleItemInfo = SimpleItemInfoArray[i];
                _BuildItemInfoArray(SimpleItemInfo, ContainerCtrl, szUnitName, szModuleKindStr,
                    parameterDataAcs, ref SimpleItemInfoArray, ref stRowCtrlInfoArray, ref stTotalInfoArray);
            }

            // マルチリンクエディターにリンクエディターを渡す
            RegistMultiLinkEditor();
            //外部出力エディターにLinkEditorを渡す
            RegistOpenLinkEditor();

            // 項目の表示・非表示設定
            ChangeValiableItem();

            return true;
        }

        /// <summary>
        /// Factory hook for one item. The default version passes the element, the container control
        /// and this controller's event channel to ParameterItemInfo.CreateItemInfo. A derived
        /// controller can override it to build other item types; returning null makes the second
        /// BuildItemInfoArray overload skip that row.
        /// </summary>
        protected virtual ParameterItemInfo CreateItemInfo(ST_PARAM_WNDINFO_SIMPLE_ITEM stWndInfo, UInt64 llElementID, Control ContainerCtrl)
        {
            return ParameterItemInfo.CreateItemInfo(stWndInfo, llElementID, ContainerCtrl, m_EventTransferInstance);
        }

        /// <summary>
        /// Builds items from the unfiltered item list for a caller-supplied kind key instead of the
        /// option-filtered lookup. Row-control and total data are attached here directly. Only the
        /// multi-link editors are wired before the enable/disable pass.
        /// </summary>
        public bool BuildItemInfoArray(Control ContainerCtrl, string szKind)
        {

            ParameterDataAccessor parameterDataAcs = new ParameterDataAccessor();
            // ParameterDataAccessorの準備
            if (!parameterDataAcs.ConnectParameterData(m_llElementID))
            {
                return false;
            }

            // 現在のモジュール種別名を取得
            string szModuleKindStr = "";
            string szModelName = "";
            if (!EntityAccessor.GetModuleKindStr(m_llElementID, ref szModuleKindStr, ref szModelName))
            {
                return false;
            }
            string szUnitName;
            // The success result of the unit-name lookup is not tested here, unlike in the other
            // overload.
            EntityAccessor.GetUnitName(m_llElementID, out szUnitName);
            // ターゲットエディタの削除
            this.Clear();

            // 項目情報取得
            List<ST_PARAM_WNDINFO_SIMPLE_ITEM> SimpleItemInfoArray =
                new List<ST_PARAM_WNDINFO_SIMPLE_ITEM>();
            // szKind is used as the lookup key exactly as given; the joined module kind computed
            // below is used only for the row-control and total lookups.
            if (!parameterDataAcs.GetItemList_Simple(szUnitName, szKind, ref SimpleItemInfoArray))
            {
                return false;
            }

            // ParameterItemInfo変換の準備

            szModuleKindStr = string.IsNullOrEmpty(szModuleKindStr) && string.IsNullOrEmpty(szModelName) ? "0" : szModuleKindStr + szModelName;
            List<ST_PARAM_WNDINFO_ROWCTRL> stRowCtrlInfoArray =
                new List<ST_PARAM_WNDINFO_ROWCTRL>();
            List<ST_PARAM_WNDINFO_TOTALINFO> stTotalInfoArray =
                new List<ST_PARAM_WNDINFO_TOTALINFO>();

            // ParameterItemInfo生成
            foreach (var SimpleItemInfo in SimpleItemInfoArray)
            {
                // A null result from the factory drops that row; every created item gets the
                // shared checker, so its own checks add to the same result set.
                ParameterItemInfo ItemInfo = CreateItemInfo(SimpleItemInfo, m_llElementID, ContainerCtrl);
                if (null != ItemInfo)
                {
                    ItemInfo.SetCheckerAccessor(m_CheckerAccessor);

                    // リストボックス
                    stRowCtrlInfoArray.Clear();
                    // The buffer is cleared before every lookup so that one item's rows never
                    // carry over to the next; the rows are attached only when the lookup succeeds
                    // and returns at least one entry.
                    if (parameterDataAcs.GetRowCtrlInfo(ItemInfo.ItemID, szUnitName, szModuleKindStr, ref stRowCtrlInfoArray))
                    {
                        if (0 < stRowCtrlInfoArray.Count)
                        {
                            ItemInfo.SetRowCtrlInfo(stRowCtrlInfoArray);
                        }
                    }
                    // コンボボックス
                    stTotalInfoArray.Clear();
                    // The total lookup takes the joined kind first and no unit name, unlike the
                    // row-control lookup; its rows are attached under the same non-empty rule.
                    if (parameterDataAcs.GetTotalInfo(szModuleKindStr, ItemInfo.ItemID, ref stTotalInfoArray))
                    {
                        if (0 < stTotalInfoArray.Count)
                        {
                            ItemInfo.SetTotalInfo(stTotalInfoArray);
                        }
                    }
                    Add(ItemInfo);
                }
            }

            // マルチリンクエディターにリンクエディターを渡す
            RegistMultiLinkEditor();

            // 項目の表示・非表示設定
            ChangeValiableItem();

            return true;
        }

        /// <summary>
        /// Lays out one group for display: the group's items get column 1 and consecutive rows from
        /// 1 in list order, and every other item gets -1/-1. For example, items in groups 3,2,3
        /// give rows 1, -1, 2. When m_iPattern is 1, items rejected by checkDispItem also get -1/-1
        /// and use up no row number.
        /// </summary>
        public void ChangeShowInformation(UInt16 wGroupID)
        {
            int iDispRow = 0;
            // The project option is re-read only when m_iPattern is 1 and m_bPrintState is false;
            // if the root, the option folder or the "Common" option is missing, m_bOption keeps
            // its previous value.
            if (1 == m_iPattern)
            {
                IRoot RootElement = null;
                using (var EntityPro = new EntityProvider())
                {
                    RootElement = EntityPro.FindRoot("Project");
                }
                if (RootElement != null && !m_bPrintState)
                {
                    IOptionFolder myFolder = (IOptionFolder)RootElement.FindFirstDescendant(Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Option.Types.OptionFolder);
                    if (myFolder != null)
                    {
                        IOption newTypeOption = (IOption)myFolder.FindChild("Common");
                        if (newTypeOption != null)
                        {
                            // The option's indexer result is assigned to a bool, so the named
                            // setting directly selects which item set checkDispItem hides.
                            m_bOption = newTypeOption["SimpleDisplayDeviceLabelArea"];
                        }
                    }
                }
            }
            foreach (var ItemInfo in this)
            {
                if (wGroupID == ItemInfo.GroupID)
                {
                    if (1 == m_iPattern)
                    {
                        if (!checkDispItem(m_bOption, ItemInfo))
                        {
                            ItemInfo.DispCol = -1;
                            ItemInfo.DispRow = -1;
                        }
                        else
                        {
                            iDispRow++;
                            ItemInfo.DispCol = 1;
                            ItemInfo.DispRow = iDispRow;
                        }
                    }
                    else
                    {
                        iDispRow++;
                        ItemInfo.DispCol = 1;
                        ItemInfo.DispRow = iDispRow;
                    }
                }
                else
                {
                    ItemInfo.DispCol = -1;
                    ItemInfo.DispRow = -1;
                }
            }
        }

        /// <summary>
        /// Restores every item of the group to its default and reports the changes as one
        /// operation. All resulting edits are collected into one OperationData tied to the editor
        /// control and group. Listeners are then asked about the set of changed node IDs; if they
        /// cancel, EditDeviceCancel is raised instead of RegistOperationData.
        /// </summary>
        public void RestoreDefaultValue(UInt16 wGroupID, Control BaseEditor)
        {
            string szModuleName = string.Empty;
            EntityAccessor.GetUnitName(m_llElementID, out szModuleName);
            // ReloadAttribute is raised before any item is reset, but only when IsLinkPointExtend
            // holds for the group and the unit is not "RJ71GN11-SX".
            if (IsLinkPointExtend(wGroupID) && szModuleName != "RJ71GN11-SX")
            {
                m_EventTransferInstance.FireEvent<EventParam>(m_llElementID, EventType.ReloadAttribute, (EventParam)0);
            }
            HashSet<UInt32> nodeIDList = new HashSet<UInt32>();

            OperationData stOperationData = new OperationData();
            stOperationData.EditorControl = BaseEditor;
            stOperationData.EditGroup = wGroupID;
            foreach (var ItemInfo in this)
            {
                if (wGroupID == ItemInfo.GroupID)
                {
                    // 無効項目で、参照項目の選択値が1の場合はデフォルト値に戻さない
                    if (!ItemInfo.ItemValid && 7005u == ItemInfo.NodeID)
                    {
                        // Invalid item 7005 keeps its value while item 7003 has selection ID 1;
                        // any other selection lets it fall through to the reset below.
                        ParameterItemInfo CompatibilityItemInfo = GetItemInfo_NodeID(7003u);
                        UInt32 mode = 0;
                        CompatibilityItemInfo.GetValueSelectID(ref mode);
                        if (1 == mode)
                        {
                            continue;
                        }
                    }

                    IHWInfoProvider HWInfoProvider;
                    ServiceProvider serviceProvider = new ServiceProvider();
                    serviceProvider.ProvideService<IHWInfoProvider>(out HWInfoProvider);
                    // The support value is fetched again for every item in the group. Item 6181 is
                    // reset only when it is 1.
                    int iPattern = HWInfoProvider.GetSupportInfo(1, 11300);
                    if (6181u == ItemInfo.NodeID && 1 != iPattern)
                    {
                        continue;
                    }
                    // With the support value at 1 and module kind "EthernetBasic", the Email and
                    // MQTT validity items keep their values. A failed module-kind lookup returns
                    // from the whole method, so no event is raised even for items already reset.
                    if (1 == iPattern)
                    {
                        // ETHERNET
                        string szModuleKindStr = "";
                        string szModelName = "";
                        if (!EntityAccessor.GetModuleKindStr(m_llElementID, ref szModuleKindStr, ref szModelName))
                        {
                            return;
                        }
                        if ("EthernetBasic" == szModuleKindStr)
                        {
                            if (NID.ENET_Email_Validity == ItemInfo.NodeID || NID.ENET_MQTT_Validity == ItemInfo.NodeID)
                            {
                                continue;
                            }
                        }
                    }

                    // The item computes and applies its own default and reports the change. A
                    // result with Validate false ends the loop, but the items already reset are
                    // still reported below.
                    EdittingData editData = ItemInfo.RestoreDefaultValue();
                    if (!editData.Validate)
                    {
                        break;
                    }
                    if (editData.IsEditting())
                    {
                        stOperationData.AddData(editData);
                        // Each changed item immediately passes its new state on to the items it
                        // controls, so items later in the loop see the updated valid flags.
                        ChangeValiableItem(ItemInfo.ItemID);
                        // 一括設定のため、通知用とする。
                        nodeIDList.Add(ItemInfo.NodeID);
                    }
                }
            }

            // With nothing changed no event is raised at all.
            if (0 < stOperationData.Count)
            {
                if (NotifyRegistOperationData(nodeIDList))
                {
                    m_EventTransferInstance.FireEvent<OperationData>(m_llElementID, EventType.RegistOperationData, stOperationData);
                }
                else
                {
                    m_EventTransferInstance.FireEvent<EventParam>(m_llElementID, EventType.EditDeviceCancel, (EventParam)0);
                }
            }
        }

        /// <summary>
        /// Raises NotifyRegistNodeIDs with the node ID set as the event object and returns the
        /// negation of Cancel as it stands after FireEvent returns. A handler vetoes by setting
        /// Cancel to true.
        /// </summary>
        public bool NotifyRegistOperationData(HashSet<UInt32> nodeIDList)
        {
            ParamEventArgs paramEventArgs = new ParamEventArgs();
            paramEventArgs.Object = nodeIDList;
            m_EventTransferInstance.FireEvent<ParamEventArgs>(m_llElementID, EventType.NotifyRegistNodeIDs, paramEventArgs);
            return !paramEventArgs.Cancel;
        }

        /// <summary>
        /// Stops at the first item whose apply fails; the items before it remain applied and the
        /// items after it are not touched.
        /// </summary>
        public bool ApplyEditValue()
        {
            foreach (var ItemInfo in this)
            {
                if (!ItemInfo.ApplyEditValue())
                {
                    return false;
                }
            }
            return true;
        }

        /// <summary>
        /// True as soon as any one item reports a modification; false for an empty list.
        /// </summary>
        public bool IsModified()
        {
            foreach (var ItemInfo in this)
                if (ItemInfo.IsModified()) return true;
            return false;
        }

        /// <summary>
        /// List.Find gives the first item with this ID, or null when none matches.
        /// </summary>
        public ParameterItemInfo GetItemInfo_ItemID(UInt32 dwItemID)
        {
            return this.Find(delegate (ParameterItemInfo ItemInfo)
            {
                return dwItemID == ItemInfo.ItemID;
            });
        }

        /// <summary>
        /// Items of types 11, 24, 20, 32, 39 and 19 can stand for several node IDs, so they match
        /// when IsIncludeNodeID accepts the ID. All other types match only on their own NodeID. For
        /// example, a type-19 item whose set includes 6180 is returned for 6180 even though its
        /// NodeID differs.
        /// </summary>
        public ParameterItemInfo GetItemInfo_NodeID(UInt32 dwNodeID)
        {
            return this.Find(delegate (ParameterItemInfo ItemInfo)
            {
                return (((((11 != ItemInfo.ItemType) && (24 != ItemInfo.ItemType))
                    && (20 != ItemInfo.ItemType))
                    && (32 != ItemInfo.ItemType))
                    && (39 != ItemInfo.ItemType))
                    ? (19 != ItemInfo.ItemType)
                    ? (dwNodeID == ItemInfo.NodeID)
                    : (ItemInfo.IsIncludeNodeID(dwNodeID))
                    : (ItemInfo.IsIncludeNodeID(dwNodeID));

            });
        }

        public ParameterItemInfo GetItemInfo_NodeIDWithOutSync(UInt32 dwNodeID)
        {
            return this.Find(delegate (ParameterItemInfo ItemInfo)
            {
                // Plain NodeID equality for every type, with type-38 items left out, so a
                // multi-node item is found here only by its own NodeID.
                return (dwNodeID == ItemInfo.NodeID) &&
                    !(ItemInfo.ItemType == 38);
            });
        }

        public ParameterItemInfo GetLinkItemInfo(Control LinkEditorCtrl)
        {
            return this.Find(delegate (ParameterItemInfo ItemInfo)
            {
                return ItemInfo.EqualsControl(LinkEditorCtrl);
            });
        }

        /// <summary>
        /// Copies the given item's value string into the item found for the node ID and returns
        /// that item's edit result. When nothing matches, an empty EdittingData comes back. The
        /// match is narrower than in GetItemInfo_NodeID: types 32 and 39 are compared by NodeID
        /// here, not by inclusion.
        /// </summary>
        public EdittingData SetItemInfo_NodeID(UInt32 dwNodeID, ParameterItemInfo itemInfo)
        {
            EdittingData editData = new EdittingData();
            ParameterItemInfo NodeIDInfo = this.Find(delegate (ParameterItemInfo ItemInfo)
            {
                return (((11 != ItemInfo.ItemType) && (24 != ItemInfo.ItemType))
                    && (20 != ItemInfo.ItemType))
                    ? (19 != ItemInfo.ItemType)
                    ? (dwNodeID == ItemInfo.NodeID)
                    : (ItemInfo.IsIncludeNodeID(dwNodeID))
                    : (ItemInfo.IsIncludeNodeID(dwNodeID));
            });
            if (null != NodeIDInfo)
            {
                string szValue = "";
                itemInfo.GetValueString(ref szValue);
                editData = NodeIDInfo.SetValueString(szValue);
            }
            return editData;
        }

        /// <summary>
        /// Runs the enable/disable pass for every item in list order; because each pass can flip
        /// others, an item later in the list can override what an earlier item set.
        /// </summary>
        public void ChangeValiableItem()
        {
            foreach (var ItemInfo in this)
            {
                ChangeValiableItem(ItemInfo.ItemID);
            }
        }

        /// <summary>
        /// Picks the row-control entry that applies to the item's current selection: the first
        /// entry whose select ID equals that selection and whose multi-conditions all hold. Its ID
        /// type and lists are returned. The lists handed back are the entry's own objects, not
        /// copies, so changing them changes the stored row data.
        /// </summary>
        public bool GetCtrlItemIDList(ParameterItemInfo item, ref UInt16 wIDType, ref List<UInt32> dwValidItemIDList, ref List<UInt32> dwInvalidItemIDList, ref List<string> szInvalidItemValueList)
        {
            List<ST_PARAM_WNDINFO_ROWCTRL> rowInfo = item.GetRowCtrlInfo();

            if (rowInfo == null)
            {
                return false;
            }

            // Zero is the selection ID used if the item leaves the variable unchanged.
            UInt32 dwSelectID = 0;
            item.GetValueSelectID(ref dwSelectID);

            foreach (var ctrlInfo in rowInfo)
            {
                // Entries are tried in stored order, so when two entries fit, the earlier one
                // wins.
                if (dwSelectID == ctrlInfo.dwSelectItemID && GetCtrlMultiItemIDList(ctrlInfo.dwMultiInfoList))
                {
                    wIDType = ctrlInfo.wIDType;
                    dwValidItemIDList = ctrlInfo.dwValidItemIDList;
                    dwInvalidItemIDList = ctrlInfo.dwInvalidItemIDList;
                    szInvalidItemValueList = ctrlInfo.szInvalidItemValueList;
                    return true;
                }
            }

            return false;
        }

        // ・rowinfoのコントロール参照テーブル上のマルチ条件(m_dwMultiInfoList)が全て成立した場合のみ反映
        //   不成立の場合は、該当rowinfoの任意のコントロールを参照しても反映されない。
        public bool GetCtrlMultiItemIDList(List<KeyValuePair<UInt32, UInt32>> dwMultiInfoList)
        {
            // No conditions means the entry always applies. Otherwise each key is an item ID whose
            // current selection must equal the value. For example, [(5,1),(8,0)] holds only when
            // item 5 selects 1 and item 8 selects 0.
            if (dwMultiInfoList.Count == 0)
            {
                return true;
            }

            foreach (var mulitkvp in dwMultiInfoList)
            {
                UInt32 value = 0;
                // Condition items are looked up by item ID, so each key must name an item in this
                // list.
                ParameterItemInfo item = GetItemInfo_ItemID(mulitkvp.Key);
                item.GetValueSelectID(ref value);
                if (value != mulitkvp.Value)
                {
                    return false;
                }
            }

            return true;
        }

        /// <summary>
        /// Applies an item's row-control entry to the items it controls: listed items are enabled
        /// first, each enabled item then passes its own entry on recursively, and listed items are
        /// disabled last. An item that is itself invalid returns early and changes nothing, which
        /// is why an item must be marked valid before it is recursed into. Since disabling comes
        /// after the recursion, an ID that ends up on both sides finishes invalid.
        /// </summary>
        public void ChangeValiableItem(UInt32 dwItemID)
        {
            ParameterItemInfo SelfItemInfo = GetItemInfo_ItemID(dwItemID);
            // The AutoMemCopy item disables itself, and stops there, when the parameter data
            // reports an R CPU and the security menu is enabled; otherwise it continues like any
            // other item.
            if (NID.NPCRed_OpeMode_AutoMemCopy == SelfItemInfo.NodeID)
            {
                ParameterDataAccessor parameterDataAcs = new ParameterDataAccessor();

                // ParameterDataAccessorの準備
                if (!parameterDataAcs.ConnectParameterData(m_llElementID))
                {
                    return;
                }
                if (parameterDataAcs.IsRnPCPU_R())
                {
                    if (MainframeBridge.GetEnableChinaSecurityMenu())
                    {
                        SelfItemInfo.ItemValid = false;
                        return;
                    }
                }
            }
            // A disabled controller leaves its dependents as they are instead of forcing them one
            // way or the other.
            if (!SelfItemInfo.ItemValid)
            {
                return;
            }
            UInt16 wIDType = 0;
            List<UInt32> dwValidItemIDList = new List<UInt32>();
            List<UInt32> dwInvalidItemIDList = new List<UInt32>();
            List<string> szInvalidItemValueList = new List<string>();
            // Without a matching row-control entry the method does nothing.
            if (!GetCtrlItemIDList(SelfItemInfo, ref wIDType, ref dwValidItemIDList, ref dwInvalidItemIDList, ref szInvalidItemValueList))
            {
                return;
            }

            // A non-zero ID type announces the invalid list through ChangeItemInvalid before the
            // item itself is asked to adjust the three lists; when the item fails or leaves all
            // three lists empty, nothing more is applied.
            if (wIDType != 0)
            {
                m_EventTransferInstance.FireEvent<List<UInt32>>(m_llElementID, EventType.ChangeItemInvalid, dwInvalidItemIDList);
                if (!SelfItemInfo.GetCtrlItemIDListForItem(ref dwValidItemIDList, ref dwInvalidItemIDList, ref szInvalidItemValueList))
                {
                    return;
                }
                if (0 == dwValidItemIDList.Count && 0 == dwInvalidItemIDList.Count && 0 == szInvalidItemValueList.Count)
                {
                    return;
                }
            }

            //有効項目を有効にする
            foreach (UInt32 dwValidItemID in dwValidItemIDList)
            {
                // All listed items are marked valid before any recursion, so each recursive call
                // below passes its own validity test.
                GetItemInfo_ItemID(dwValidItemID).ItemValid = true;
            }
            //有効項目が制御する項目にも反映する
            foreach (UInt32 dwValidItemID in dwValidItemIDList)
            {
                // Depth-first: each enabled item's dependents are settled before the next enabled
                // item is visited.
                ChangeValiableItem(dwValidItemID);
            }

            //無効項目を無効にする
            for (int i = 0; i < dwInvalidItemIDList.Count; i++)
            {
                ParameterItemInfo Item = GetItemInfo_ItemID(dwInvalidItemIDList[i]);
                Item.ItemValid = false;

                // The value list is parallel to the invalid ID list: entry i belongs to invalid
                // item i, so when it is not empty it must be at least as long as the ID list.
                if (0 < szInvalidItemValueList.Count)
                {
                    Item.InvalidValue = szInvalidItemValueList[i];
                    // For the save-count item under m_iPattern 1, the displayed invalid value gets
                    // the unit string appended, so value V with unit U becomes "V U". When
                    // m_iRasSettingPattern is also 1, the item's value is first set to that
                    // invalid value if the controlling item is off its default, or to its own
                    // default if the controlling item is at default.
                    if (1 == m_iPattern && NID_PCRas_EventHistory_SaveCount == Item.NodeID)
                    {
                        if (1 == m_iRasSettingPattern)
                        {
                            if (!SelfItemInfo.IsDefaultValue())
                            {
                                Item.SetValueString(Item.InvalidValue);
                            }
                            else
                            {
                                Item.SetValueString(Item.DefaultValue);
                            }
                        }

                        var invalid = Item.InvalidValue;
                        Item.InvalidValue = invalid + " " + Item.UnitStr;
                    }
                }
            }
        }

        /// <summary>
        /// Validates one typed entry and may rewrite it. The text is first parsed and normalized in
        /// place; the station-kind items get an extra unit-count check. The value is then
        /// registered and checked inside an OperateElement 0/2 pair, and on success any revise or
        /// rounding notice is shown, possibly changing szInputString again. The return value is the
        /// checker's verdict for this item.
        /// </summary>
        public bool CheckInputString(UInt32 dwCheckItemID, ref string szInputString)
        {
            m_CheckerAccessor.ClearResults();
            ParameterItemInfo CheckItem = GetItemInfo_ItemID(dwCheckItemID);

            //入力の前の値取得
            string szVal = "";
            // The value before the edit is kept only to tell below whether a station-kind entry
            // actually changed.
            CheckItem.GetValueString(ref szVal);
            // 文字列解析／寄せ処理
            UInt32 dwParseErr = CheckItem.TryParse(szInputString, ref szInputString, true);
            // Parse result 0 and 11 both continue; 11 is later passed to DispRoundInfo, which
            // shows the item's revise message instead of a rounding notice. Any other code is
            // shown as a UI error and rejects the input.
            if (0 != dwParseErr && 11 != dwParseErr)
            {
                m_CheckerAccessor.MakeUIError(dwParseErr, 0, 0, 0);
                m_CheckerAccessor.ShowErrorMessage();
                return false;
            }

            if (NID.CNET_StationKind == CheckItem.NodeID || NID.MNET_StationKind == CheckItem.NodeID)
            {
                // The unit-count check runs only when the normalized text differs from the stored
                // text and support value 11000 is 1.
                if (!szVal.Equals(szInputString))
                {
                    IHWInfoProvider HWInfoProvider;
                    ServiceProvider serviceProvider = new ServiceProvider();
                    serviceProvider.ProvideService<IHWInfoProvider>(out HWInfoProvider);
                    int iPattern = HWInfoProvider.GetSupportInfo(1, 11000);

                    if (1 == iPattern)
                    {
                        string szModuleKindStr = "";
                        string szModelName = "";
                        if (!EntityAccessor.GetModuleKindStr(m_llElementID, ref szModuleKindStr, ref szModelName))
                        {
                            return false;
                        }
                        UInt32 value = 0;
                        CheckItem.GetValueSelectID(ref value);

                        // The model part comes from the item's current selection, read before the
                        // new text is registered: 0 gives "Local" and anything else "Master", so
                        // kind K becomes "KLocal" or "KMaster".
                        if (value == 0)
                        {
                            szModelName = "Local";
                        }
                        else
                        {
                            szModelName = "Master";
                        }

                        m_CheckerAccessor.CheckNetworkUnitMaxCount(szModuleKindStr + szModelName);
                        if (m_CheckerAccessor.IsError())
                        {
                            m_CheckerAccessor.ShowErrorMessage();
                            return false;
                        }
                    }
                }
            }

            // 入力値の検証
            if (!EntityAccessor.OperateElement(0, m_llElementID, CheckItem.ElementName, false))
            {
                // If mode 0 fails, nothing has been registered, so the method returns without the
                // closing mode 2 call.
                return false;
            }

            if (!CheckItem.RegistEditValue(szInputString))
            {
                // A rejected registration is closed with mode 2 before returning false.
                EntityAccessor.OperateElement(2, m_llElementID, CheckItem.ElementName,false);
                return false;
            }

            bool bResult = true;
            // Items whose setting is not valid still get checked, through the forced variant, so a
            // disabled item's entry is not accepted unchecked.
            if (CheckItem.IsValidSetting())
            {
                bResult = m_CheckerAccessor.CheckSimpleParameter(CheckItem.NodeID, m_llElementID, CheckItem.ElementName);
            }
            else
            {
                //有効無効に関わらず、チェックする
                bResult = m_CheckerAccessor.CheckSimpleParameterForce(CheckItem.NodeID, m_llElementID, CheckItem.ElementName);
            }
            // Mode 2 closes the operation whether the check passed or not; the checker's results
            // stay available for the lines below.
            EntityAccessor.OperateElement(2, m_llElementID, CheckItem.ElementName, false);
            if (m_CheckerAccessor.IsError())
            {
                m_CheckerAccessor.ShowErrorMessage();
            }
            else
            {
                // Runs only when no error was reported, and may replace szInputString with the
                // rounded text.
                DispRoundInfo(dwParseErr, CheckItem, ref szInputString);
            }

            return bResult;
        }

        /// <summary>
        /// Checks every item without registering values or opening an element operation. Two kinds
        /// of type-19 items are checked by the item itself: those containing node 6180 while
        /// support value 11300 is not 1, and, with m_iPattern 1, those containing the PID-validity
        /// node. All others go through both checker calls. Only the items' error flags are updated
        /// at the end; no message is shown.
        /// </summary>
        public bool CheckEditValue()
        {
            bool result = true;
            // Clearing first means the flags set by ChangeErrorItems reflect only this pass.
            m_CheckerAccessor.ClearResults();
            foreach (ParameterItemInfo ItemInfo in this)
            {
                if (19 == ItemInfo.ItemType
                    && ItemInfo.ItemValid && ItemInfo.IsIncludeNodeID(6180u))
                {
                    IHWInfoProvider HWInfoProvider;
                    ServiceProvider serviceProvider = new ServiceProvider();
                    serviceProvider.ProvideService<IHWInfoProvider>(out HWInfoProvider);
                    int iPattern = HWInfoProvider.GetSupportInfo(1, 11300);

                    if (1 != iPattern)
                    {
                        if (!ItemInfo.CheckEditValue(true))
                        {
                            result = false;
                        }
                        continue;
                    }
                }

                // PIDループの場合は項目側でチェックする
                if ((1 == m_iPattern
                    && 19 == ItemInfo.ItemType && ItemInfo.ItemValid && ItemInfo.IsIncludeNodeID(NID.CpuPID_PIDValidity)))
                {
                    if (!ItemInfo.CheckEditValue(true))
                    {
                        result = false;
                    }
                    continue;
                }

                // Both checker calls run even when the first fails, so the result set gathers
                // every error for the item.
                if (!m_CheckerAccessor.CheckSimpleParameter(ItemInfo.NodeID, m_llElementID, ItemInfo.ElementName))
                {
                    result = false;
                }

                if (!m_CheckerAccessor.CheckMultipleParameter(ItemInfo.NodeID, m_llElementID, ItemInfo.ElementName))
                {
                    result = false;
                }
            }

            // Passing false as the last argument stops ChangeErrorItems after setting the error
            // flags, so no event or message comes from this method.
            ChangeErrorItems(this, true, false);

            return result;
        }

        /// <summary>
        /// Checks the valid items of one group, leaving out types 1 and 14. Modified values of the
        /// whole list, not only the group, are registered first inside an OperateElement 0/2 pair.
        /// Seven item types check themselves and the rest use both checker calls. Errors and
        /// warnings are then reported, and the modified-item warning appears only when no error
        /// remains.
        /// </summary>
        public bool CheckEditValue(UInt16 wGroupID)
        {
            m_CheckerAccessor.ClearResults();
            List<ParameterItemInfo> CheckList = new List<ParameterItemInfo>();

            foreach (ParameterItemInfo ItemInfo in this)
            {
                if (1 != ItemInfo.ItemType &&
                     ItemInfo.ItemValid && 14 != ItemInfo.ItemType && wGroupID == ItemInfo.GroupID)
                {
                    CheckList.Add(ItemInfo);
                }
            }

            // 入力値の検証
            if (!EntityAccessor.OperateElement(0, m_llElementID, "", false))
            {
                // Mode 2 is issued even when mode 0 itself failed, so every exit path here closes
                // the same way.
                EntityAccessor.OperateElement(2, m_llElementID, "", false);
                return false;
            }
            if (!RegistNodeEdittingValue())
            {
                EntityAccessor.OperateElement(2, m_llElementID, "", false);
                return false;
            }
            bool result = true;
            // Errors raised while registering values skip the per-item checks, and those errors
            // alone decide the outcome.
            if (m_CheckerAccessor.IsError())
            {
                result = false;
            }
            else
            {
                foreach (ParameterItemInfo ItemInfo in CheckList)
                {
                    // These types check themselves through the item; this list includes 19 and 33,
                    // which GetItemInfo_NodeID does not match by inclusion.
                    if (11 == ItemInfo.ItemType ||
                        24 == ItemInfo.ItemType ||
                        19 == ItemInfo.ItemType ||
                        20 == ItemInfo.ItemType ||
                        32 == ItemInfo.ItemType ||
                        33 == ItemInfo.ItemType ||
                        39 == ItemInfo.ItemType)
                    {
                        if (!ItemInfo.CheckEditValue(true))
                        {
                            result = false;
                        }
                    }
                    else
                    {
                        if (!m_CheckerAccessor.CheckSimpleParameter(ItemInfo.NodeID, m_llElementID, ItemInfo.ElementName))
                        {
                            result = false;
                        }

                        if (!m_CheckerAccessor.CheckMultipleParameter(ItemInfo.NodeID, m_llElementID, ItemInfo.ElementName))
                        {
                            result = false;
                        }
                    }
                }
            }

            EntityAccessor.OperateElement(2, m_llElementID, "", false);
            // Error flags and messages cover only the group's items; with bCheckType true, any
            // warning is shown through the first warning entry.
            ChangeErrorItems(CheckList, true, true);
            if(!m_CheckerAccessor.IsError())
            {
                ShowWarningModifyItem(wGroupID);
            }
            return result;
        }

        /// <summary>
        /// Final check of every valid item, leaving out types 1 and 14, ending the operation with
        /// mode 1 on success or mode 2 on failure. Values are registered and checked as in the
        /// group version, but type-19 items are split by their node sets. Only when everything
        /// passes does each item run PostRegistAndCheck. Password-change notices for the nodes in
        /// the table are gathered into one message box. bModifiedWorkWindow is passed only to the
        /// mode 1 call.
        /// </summary>
        public bool CheckAllEditValue(bool bModifiedWorkWindow = false)
        {
            // Node IDs whose password-changed flag triggers a notice, each mapped to the text
            // added to the combined message.
            Dictionary<UInt32, GXW3StringID> dic = new Dictionary<UInt32, GXW3StringID>() {
                { 6243u, GXW3StringID.MSGID_PARAMETER_PROFINETIO_MISSSETTING_CHANGE_PASSWORD },
                { 6925u, GXW3StringID.MSGID_PARAMETER_MQTT_WARNING_CHANGE_MQTT_USER }
            };
            m_CheckerAccessor.ClearResults();
            List<ParameterItemInfo> CheckList = new List<ParameterItemInfo>();

            foreach (ParameterItemInfo ItemInfo in this)
            {
                if (1 != ItemInfo.ItemType &&
                     ItemInfo.ItemValid && 14 != ItemInfo.ItemType)
                {
                    CheckList.Add(ItemInfo);
                }
            }

            // 入力値の検証
            if (!EntityAccessor.OperateElement(0, m_llElementID, "", false))
            {
                EntityAccessor.OperateElement(2, m_llElementID, "", false);
                return false;
            }
            // Registration goes through RegistNodeEdittingValue, which also raises RegistNodeIDs
            // when it succeeds.
            if (!RegistNodeEdittingValue())
            {
                EntityAccessor.OperateElement(2, m_llElementID, "", false);
                return false;
            }
            bool result = true;
            if (m_CheckerAccessor.IsError())
            {
                result = false;
            }
            else
            {
                foreach (ParameterItemInfo ItemInfo in CheckList)
                {
                    // Unlike the group version, type 19 is not in this list; it is handled by the
                    // two branches below.
                    if (11 == ItemInfo.ItemType ||
                        24 == ItemInfo.ItemType ||
                        20 == ItemInfo.ItemType ||
                        32 == ItemInfo.ItemType ||
                        33 == ItemInfo.ItemType ||
                        39 == ItemInfo.ItemType)
                    {
                        if (!ItemInfo.CheckEditValue(true))
                        {
                            result = false;
                        }
                    }
                    else if (19 == ItemInfo.ItemType && ItemInfo.IsIncludeNodeID(6180u))
                    {
                        IHWInfoProvider HWInfoProvider;
                        ServiceProvider serviceProvider = new ServiceProvider();
                        serviceProvider.ProvideService<IHWInfoProvider>(out HWInfoProvider);
                        int iPattern = HWInfoProvider.GetSupportInfo(1, 11300);

                        // For a type-19 item containing node 6180, support value 1 selects the
                        // checker calls and any other value selects the item's own check, the
                        // reverse of how ChangeErrorItems matches such items.
                        if (1 == iPattern)
                        {
                            if (!m_CheckerAccessor.CheckSimpleParameter(ItemInfo.NodeID, m_llElementID, ItemInfo.ElementName))
                            {
                                result = false;
                            }

                            if (!m_CheckerAccessor.CheckMultipleParameter(ItemInfo.NodeID, m_llElementID, ItemInfo.ElementName))
                            {
                                result = false;
                            }
                        }
                        else
                        {
                            if (!ItemInfo.CheckEditValue(true))
                            {
                                result = false;
                            }
                        }
                    }
                    else if (19 == ItemInfo.ItemType && ItemInfo.IsIncludeNodeID(NID.CpuPID_PIDValidity))
                    {
                        // PIDループの場合は項目側でチェックする
                        if (1 == m_iPattern)
                        {
                            if (!ItemInfo.CheckEditValue(true))
                            {
                                result = false;
                            }
                            continue;
                        }
                    }
                    else
                    {
                        if (!m_CheckerAccessor.CheckSimpleParameter(ItemInfo.NodeID, m_llElementID, ItemInfo.ElementName))
                        {
                            result = false;
                        }

                        if (!m_CheckerAccessor.CheckMultipleParameter(ItemInfo.NodeID, m_llElementID, ItemInfo.ElementName))
                        {
                            result = false;
                        }
                    }
                }
            }
            //全部問題なかった場合
            if (result)
            {
                // The loop keeps going after a failed PostRegistAndCheck, so every item still runs
                // it; a password flag is read and cleared only for items that passed.
                var msg = new StringBuilder();
                foreach (ParameterItemInfo ItemInfo in CheckList)
                {
                    // result becomes false if any item's PostRegistAndCheck fails.
                    bool itemResult = ItemInfo.PostRegistAndCheck();
                    if (!itemResult)
                    {
                        result = false;
                    }
                    //パスワード変更判定
                    if (itemResult && dic.ContainsKey(ItemInfo.NodeID) && ItemInfo.PwdChanged)
                    {
                        // Texts for several changed nodes are appended one after another into a
                        // single notice, so the user sees one message box at most.
                        msg.Append(StringResource.Instance.GetString(dic[ItemInfo.NodeID]));
                        ItemInfo.PwdChanged = false;
                    }
                }
                //メッセージ表示
                if (msg.Length > 0)
                {
                    // The collected text is inserted into the apply-password message with
                    // string.Format and shown with the parameter dialog title.
                    MessageBox.Show(string.Format(StringResource.Instance.GetString(GXW3StringID.MSGID_PARAMETER_NETWORK_WARNING_APPLY_PASSWORD), msg.ToString())
                        , StringResource.Instance.GetString(GXW3StringID.MSGID_PARAMETERDIALOG_TITLE), MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                }
            }
            // A late PostRegistAndCheck failure also turns the closing call into mode 2.
            if (result)
            {
                EntityAccessor.OperateElement(1, m_llElementID, "", bModifiedWorkWindow);
            }
            else
            {
                EntityAccessor.OperateElement(2, m_llElementID, "", false);
            }
            // Warnings go through the on-screen filter, since bCheckType is false.
            ChangeErrorItems(CheckList, false, true);

            return result;
        }

        /// <summary>
        /// Checks only the device-area items chosen by the five configurable item IDs. After
        /// registering, only the multiple-parameter check is run; on success each item runs
        /// PostRegistAndCheck. Mode 2 closes the operation in every case, and errors are then
        /// reported through ChangeErrorItems.
        /// </summary>
        public bool CheckCapacityEditValue()
        {
            m_CheckerAccessor.ClearResults();
            List<ParameterItemInfo> CheckList = new List<ParameterItemInfo>();

            foreach (ParameterItemInfo ItemInfo in this)
            {
                // An item is included when its ID equals any of the five field values as they
                // stand at call time.
                if (DEVICE_HI_AREA_ITEM_ID == ItemInfo.ItemID || DEVICE_LO_AREA_ITEM_ID == ItemInfo.ItemID || DEVICE_LABLE_AREA_ITEM_ID == ItemInfo.ItemID || DEVICE_LATCH_AREA_ITEM_ID == ItemInfo.ItemID || DEVICE_USE_ITEM_ID == ItemInfo.ItemID)
                {
                    CheckList.Add(ItemInfo);
                }
            }

            // 入力値の検証
            if (!EntityAccessor.OperateElement(0, m_llElementID, "", false))
            {
                EntityAccessor.OperateElement(2, m_llElementID, "", false);
                return false;
            }
            if (!RegistNodeEdittingValue())
            {
                EntityAccessor.OperateElement(2, m_llElementID, "", false);
                return false;
            }
            bool result = true;
            if (m_CheckerAccessor.IsError())
            {
                result = false;
            }
            else
            {
                foreach (ParameterItemInfo ItemInfo in CheckList)
                {
                    if (!m_CheckerAccessor.CheckMultipleParameter(ItemInfo.NodeID, m_llElementID, ItemInfo.ElementName))
                    {
                        result = false;
                    }
                }
            }

            if (result)
            {
                foreach (ParameterItemInfo ItemInfo in CheckList)
                {
                    if (!ItemInfo.PostRegistAndCheck())
                    {
                        result = false;
                    }
                }
            }
            // Mode 2 is issued even when the result is true.
            EntityAccessor.OperateElement(2, m_llElementID, "", false);
            ChangeErrorItems(CheckList, false, true);
            return result;
        }

        /// <summary>
        /// Reports the worst status among the valid items of a category, leaving out type 1: 2 if
        /// any item returns 2, else 1 if any returns 1, else 0. The loop stops at the first 2, so
        /// statuses 1,2,0 return 2 without checking the third item. An empty category returns 0.
        /// </summary>
        public UInt16 CheckCategoryStatus(UInt16 wCategoryID)
        {
            bool bAdvice = false;
            bool bInvalid = false;
            foreach (ParameterItemInfo ItemInfo in this)
            {
                if (wCategoryID != ItemInfo.CategoryID || !ItemInfo.ItemValid ||
                     1 == ItemInfo.ItemType) continue;
                UInt16 wCheckStatus = ItemInfo.CheckDataStatus();
                if (1 == wCheckStatus)
                {
                    bAdvice = true;
                }
                if (2 == wCheckStatus)
                {
                    bInvalid = true;
                    break;
                }
            }
            if (bInvalid)
            {
                return 2;
            }
            if (bAdvice)
            {
                return 1;
            }
            return 0;
        }

        /// <summary>
        /// Returns the group of the first item with a display row, which after
        /// ChangeShowInformation is the group being shown; 0 when no item has a row.
        /// </summary>
        public UInt16 GetDispGroupID()
        {
            int index = this.FindIndex(delegate (ParameterItemInfo ItemInfo)
            {
                return (-1 != ItemInfo.DispRow);
            });
            if (-1 == index)
            {
                return 0;
            }
            return this[index].GroupID;
        }

        /// <summary>
        /// Checks through the editor control itself when it implements IPartsEditorControl, passing
        /// false and the freshly cleared shared checker; any other control returns false without
        /// checking.
        /// </summary>
        public bool CheckEditValue(System.Windows.Forms.Control DispControl)
        {
            IPartsEditorControl PartsEditorControl = DispControl as IPartsEditorControl;
            if (null == PartsEditorControl)
            {
                return false;
            }

            m_CheckerAccessor.ClearResults();
            return PartsEditorControl.CheckEditValue(false, m_CheckerAccessor);
        }

        /// <summary>
        /// Stricter than CheckInputString and silent: any parse result other than 0, including 11,
        /// rejects the pasted text. A rounded value is rejected as well. Nothing is shown to the
        /// user. TryParse gets false as its last argument here, versus true for typed input.
        /// </summary>
        public bool CheckPasteString(UInt32 dwCheckItemID, string szPasteString)
        {
            m_CheckerAccessor.ClearResults();
            //ペーストにてセットしようとしている値(szPasteString)を検証する。
            ParameterItemInfo CheckItem = GetItemInfo_ItemID(dwCheckItemID);

            // 文字列解析／寄せ処理
            UInt32 dwParseErr = CheckItem.TryParse(szPasteString, ref szPasteString, false);

            // Rejection happens before the element operation opens, so nothing is registered for
            // unparsable text.
            if (0 != dwParseErr)
            {
                //貼り付けできない値はエラー
                return false;
            }
            // 入力値の検証
            if (!EntityAccessor.OperateElement(0, m_llElementID, CheckItem.ElementName, false))
            {
                return false;
            }

            if (!CheckItem.RegistEditValue(szPasteString))
            {
                return false;
            }

            bool bResult = m_CheckerAccessor.CheckSimpleParameter(CheckItem.NodeID, m_llElementID, CheckItem.ElementName);
            // Even a value that passes the check is refused when the checker reports rounding, so
            // the pasted text must fit exactly.
            bResult = bResult && !m_CheckerAccessor.IsRound();
            // Closes the operation opened above after the check, whatever the result.
            EntityAccessor.OperateElement(2, m_llElementID, CheckItem.ElementName, false);
            return bResult;
        }

        /// <summary>
        /// Recomputes every total item (type 14) as a weighted sum of the items named in its total
        /// data. Each referenced value is parsed from its clip string as an unsigned integer,
        /// multiplied by the entry's unit factor and truncated to an integer. Texts that do not
        /// parse add nothing.
        /// </summary>
        public void UpdateTotalItem()
        {
            foreach (ParameterItemInfo ItemInfo in this)
            {
                if (14 == ItemInfo.ItemType)
                {
                    UInt32 dwTotalKeisu = 0;
                    foreach (ST_PARAM_WNDINFO_TOTALINFO stParamWndInfoTotalInfo in ItemInfo.TotalInfo)
                    {
                        ParameterItemInfo totalItem = GetItemInfo_ItemID(stParamWndInfoTotalInfo.dwItemID);
                        UInt32 value = 0;
                        if (UInt32.TryParse(totalItem.GetClipString(), out value))
                        {
                            // The cast truncates each product separately: "3" with factor 1.5
                            // gives 4 and "5" with factor 2 gives 10, so the total is 14, not
                            // 14.5.
                            value = (UInt32)(value * stParamWndInfoTotalInfo.dbItemUnit);
                            dwTotalKeisu += value;
                        }
                    }
                    // The sum uses default unchecked arithmetic, so a sum larger than
                    // UInt32.MaxValue wraps around before it is written.
                    ItemInfo.SetValueString(dwTotalKeisu.ToString());
                }
            }
        }

        /// <summary>
        /// Dispatches one item-change notification to the matching update of specific node items;
        /// kinds not listed fall to the default branch and change nothing.
        /// </summary>
        public void ItemChanged(ItemChangeEventArgs ItemChangeArgs)
        {
            switch (ItemChangeArgs.ItemChangeType)
            {
                // This kind resets four node items to their defaults; the two kinds that follow
                // reset only node 7005.
                case ItemChangeEventArgs.ItemChangeTypes.ClearHighCapacity:
                    {
                        //高容量制御関係の設定をデフォルト値に戻す
                        GetItemInfo_NodeID(7005u).RestoreDefaultValue();
                        GetItemInfo_NodeID(7010u).RestoreDefaultValue();
                        GetItemInfo_NodeID(7011u).RestoreDefaultValue();
                        GetItemInfo_NodeID(7029u).RestoreDefaultValue();
                        break;
                    }
                case ItemChangeEventArgs.ItemChangeTypes.ClearHighCapacity2:
                case ItemChangeEventArgs.ItemChangeTypes.ClearHighCapacity3:
                    {
                        GetItemInfo_NodeID(7005u).RestoreDefaultValue();
                        break;
                    }
                // Unpacks a buffer of six UInt32 fields, in platform byte order, at offsets 0, 4,
                // 8, 12, 16 and 20, and applies them to node items 7003, 7004, 7005, 7008, 7009
                // and 7010. The bytes from offset 24 up to dwValue go to node 7029. For the first
                // field, 4 leaves the item as it is; for the second and fourth, 9 does.
                case ItemChangeEventArgs.ItemChangeTypes.HighCapacityItemInfo:
                    {
                        //メモリ情報を設定する
                        byte[] bMemoryInfo = null;
                        UInt32 dwValue = 0;
                        int index = 0;
                        // dwValue carries the total number of valid bytes in the buffer and is
                        // used below to size the remaining data.
                        ItemChangeArgs.GetBinaryData(ref bMemoryInfo, ref dwValue);

                        UInt32 tmpMemoryDivCount = BitConverter.ToUInt32(bMemoryInfo, index);
                        index += sizeof(UInt32);
                        if (4 != tmpMemoryDivCount)
                        {
                            //[メモリ容量]
                            ParameterItemInfo MemoryDivItemInfo = GetItemInfo_NodeID(7003u);

                            // The field is applied only when the item is a
                            // ParameterItemInfoComboUInt; any other item type leaves it unapplied.
                            ParameterItemInfoComboUInt comboInfo = MemoryDivItemInfo as ParameterItemInfoComboUInt;

                            if (null != comboInfo)
                            {
                                // Starts at 4 so that, if the current selection is not written, it
                                // compares as the value that means no change.
                                UInt32 dwTmpValue = 4;
                                comboInfo.GetValueSelectID(ref dwTmpValue);

                                // When the selected count changes, the attributes of six nodes are
                                // reloaded for a new kind key, those items are rebuilt from the
                                // item list for that key, and only then is the new selection set
                                // and the change passed on. Any failed step returns from the whole
                                // method, so the fields after the first are not applied.
                                if (dwTmpValue != tmpMemoryDivCount)
                                {
                                    //容量変更が発生したため、項目の再読み直しを行う
                                    ParameterDataAccessor parameterDataAcs = new ParameterDataAccessor();

                                    // ParameterDataAccessorの準備
                                    if (!parameterDataAcs.ConnectParameterData(m_llElementID))
                                    {
                                        return;
                                    }

                                    // 現在のモジュール種別名を取得
                                    string szModuleKindStr = "";
                                    string szModelName = "";
                                    string szModuleKindTotalStr = "";
                                    if (!EntityAccessor.GetModuleKindStr(m_llElementID, ref szModuleKindStr, ref szModelName))
                                    {
                                        return;
                                    }

                                    //項目の検索用文字列を作成する
                                    if (!parameterDataAcs.GetStationKindString(szModuleKindStr, tmpMemoryDivCount, ref szModelName))
                                    {
                                        // The station-kind string for the new count replaces the
                                        // model name, and kind plus that model forms the key for
                                        // both the reload and the item lookup.
                                        return;
                                    }

                                    //作り直しを行うことで結果が変わる項目が対象
                                    szModuleKindTotalStr = szModuleKindStr + szModelName;
                                    // The same six node IDs drive both the attribute reload and
                                    // the item rebuild, and their order sets the rebuild order.
                                    UInt32[] nodeIDArray = {
                                            7003u
                                        ,   7004u
                                        ,   7028u
                                        ,   7009u
                                        ,   7010u
                                        ,   7020u
                                    };
                                    foreach (UInt32 tmpNodeID in nodeIDArray)
                                    {
                                        EntityAccessor.ReloadAttribute(m_llElementID, szModuleKindTotalStr, tmpNodeID);
                                    }

                                    // ユニット名を取得
                                    string szUnitName;
                                    EntityAccessor.GetUnitName(m_llElementID, out szUnitName);

                                    // 項目情報取得
                                    List<ST_PARAM_WNDINFO_SIMPLE_ITEM> SimpleItemInfoArray =
                                        new List<ST_PARAM_WNDINFO_SIMPLE_ITEM>();

                                    if (!parameterDataAcs.GetItemList_Simple(szUnitName, szModuleKindTotalStr, ref SimpleItemInfoArray))
                                    {
                                        return;
                                    }

                                    // ParameterItemInfo変換の準備
                                    List<ST_PARAM_WNDINFO_ROWCTRL> stRowCtrlInfoArray =
                                        new List<ST_PARAM_WNDINFO_ROWCTRL>();

                                    // ParameterItemInfo生成
                                    foreach (var tmpNodeID in nodeIDArray)
                                    {
                                        // Every row whose node ID matches is applied to the one
                                        // item GetItemInfo_NodeID finds for that node; the
                                        // row-control buffer is shared across these calls.
                                        foreach (var SimpleItemInfo in SimpleItemInfoArray)
                                        {
                                            if (SimpleItemInfo.dwNodeID == tmpNodeID)
                                            {
                                                ParameterItemInfo reloadParamInfo = GetItemInfo_NodeID(tmpNodeID);

                                                ReloadItemInfo(
                                                    ref reloadParamInfo,
                                                    SimpleItemInfo, szUnitName, szModuleKindTotalStr, parameterDataAcs, ref stRowCtrlInfoArray);
                                            }
                                        }
                                    }
                                    // The selection is set after the rebuilt items are in place,
                                    // the item is marked modified, and the enable/disable pass is
                                    // rerun from it.
                                    comboInfo.SetValueSelectID(tmpMemoryDivCount, false);
                                    comboInfo.Modified = true;

                                    ChangeValiableItem(comboInfo.ItemID);
                                }
                            }
                        }

                        // Each following field is read from the running index, so the fields must
                        // arrive in exactly this order.
                        UInt32 tmpCommDeviceSize = BitConverter.ToUInt32(bMemoryInfo, index);
                        index += sizeof(UInt32);
                        if (9 != tmpCommDeviceSize)
                        {
                            ParameterItemInfo CommDeviceSizeItemInfo = GetItemInfo_NodeID(7004u);
                            ParameterItemInfoComboUInt comboInfo = CommDeviceSizeItemInfo as ParameterItemInfoComboUInt;
                            if (null != comboInfo)
                            {
                                comboInfo.SetValueSelectID(tmpCommDeviceSize, true);
                                comboInfo.Modified = true;
                            }
                        }

                        UInt32 tmpRetentionSize = BitConverter.ToUInt32(bMemoryInfo, index);
                        index += sizeof(UInt32);
                        // The retention size is applied as text and has no skip value; every
                        // buffer sets it.
                        ParameterItemInfo RetentionSizeItemInfo = GetItemInfo_NodeID(7005u);
                        ParameterItemInfoUInteger uintInfo = RetentionSizeItemInfo as ParameterItemInfoUInteger;
                        if (null != uintInfo)
                        {
                            uintInfo.SetValueString(tmpRetentionSize.ToString());
                            uintInfo.Modified = true;
                        }

                        UInt32 tmpDevExpansionUnitSettings = BitConverter.ToUInt32(bMemoryInfo, index);
                        index += sizeof(UInt32);
                        if (9 != tmpDevExpansionUnitSettings)
                        {
                            ParameterItemInfo DevExpansionUnitSettingsItemInfo = GetItemInfo_NodeID(7008u);
                            ParameterItemInfoComboUInt comboInfo = DevExpansionUnitSettingsItemInfo as ParameterItemInfoComboUInt;
                            if (null != comboInfo)
                            {
                                comboInfo.SetValueSelectID(tmpDevExpansionUnitSettings, false);
                                comboInfo.Modified = true;
                            }
                        }

                        // The redundant-area and area settings are likewise always applied when
                        // the items have the expected type.
                        UInt32 tmpRedundantAreaSettings = BitConverter.ToUInt32(bMemoryInfo, index);
                        index += sizeof(UInt32);
                        ParameterItemInfo RedundantAreaSettingsItemInfo = GetItemInfo_NodeID(7009u);
                        ParameterItemInfoComboUInt arrayInfo = RedundantAreaSettingsItemInfo as ParameterItemInfoComboUInt;
                        if (null != arrayInfo)
                        {
                            arrayInfo.SetValueSelectID(tmpRedundantAreaSettings, false);
                            arrayInfo.Modified = true;
                        }

                        UInt32 tmpAreaSetting = BitConverter.ToUInt32(bMemoryInfo, index);
                        index += sizeof(UInt32);
                        ParameterItemInfo AreaSettingItemInfo = GetItemInfo_NodeID(7010u);
                        ParameterItemInfoComboUInt areaInfo = AreaSettingItemInfo as ParameterItemInfoComboUInt;
                        if (null != areaInfo)
                        {
                            areaInfo.SetValueSelectID(tmpAreaSetting, false);
                            areaInfo.Modified = true;
                        }

                        //残りのデータを取得する
                        byte[] bTotalInfo = new byte[dwValue - index];
                        // The remainder holds dwValue minus 24 bytes; with dwValue 40, bytes 24 to
                        // 39 become a 16-byte array.
                        for (uint i = 0; i < bTotalInfo.Length; ++i)
                        {
                            bTotalInfo[i] = bMemoryInfo[index + i];
                        }

                        UInt32 num = (UInt32)(bTotalInfo.Length);
                        GetItemInfo_NodeID(7029u).SetBinaryData(ref bTotalInfo, num);
                        break;
                    }
                case ItemChangeEventArgs.ItemChangeTypes.CautionTooltip:
                    {
                        GetItemInfo_NodeID(7010u).RestoreDefaultValue();
                        break;
                    }
                // Marks every non-default item (other than type 1) as modified so that the full
                // check registers it. Only if the whole check succeeds are the invalid items then
                // reset to defaults and registered.
                case ItemChangeEventArgs.ItemChangeTypes.InitializePartsEditor:
                    {
                        foreach (var ItemInfo in this)
                        {
                            if (1 != ItemInfo.ItemType)
                            {
                                //初期状態でないパラメータは編集状態にする
                                if (false == ItemInfo.IsDefaultValue())
                                {
                                    ItemInfo.Modified = true;
                                }
                            }
                        }
                        if (CheckAllEditValue())
                        {
                            RegistDefaultInvalidItem();
                        }
                    }
                    break;
                // Accepted but changes nothing here.
                case ItemChangeEventArgs.ItemChangeTypes.SyncUnitInfo:
                    {
                        break;
                    }
                case ItemChangeEventArgs.ItemChangeTypes.ChangeIpAddress:
                    {
                        byte[] data = null;
                        UInt32 size = 0;
                        ItemChangeArgs.GetBinaryData(ref data, ref size);

                        // The raw bytes and their size are forwarded unchanged to node item 6174.
                        GetItemInfo_NodeID(6174u).SetBinaryData(ref data, size);
                        break;
                    }
                default:
                    {
                        //異常ケース、何もしない
                        break;
                    }
            }
        }

        /// <summary>
        /// Resets each disabled, non-default item (other than type 1 and the excluded node IDs) to
        /// its default and registers it, inside an OperateElement 0/1 pair. The save-count node is
        /// left as it is only when m_iRasSettingPattern is 1. A registration failure stops the loop
        /// and makes the result false, yet mode 1 is still issued.
        /// </summary>
        public bool RegistDefaultInvalidItem()
        {
            bool result = true;
            //無効項目をデフォルト値に戻して登録する
            if (!EntityAccessor.OperateElement(0, m_llElementID, "", false))
            {
                // A failed mode 0 is closed with mode 2 and nothing is reset.
                EntityAccessor.OperateElement(2, m_llElementID, "", false);
                return false;
            }
            foreach (var ItemInfo in this)
            {
                if (1 != ItemInfo.ItemType &&
                    !ItemInfo.ItemValid && !ItemInfo.IsDefaultValue() &&
                    7010u != ItemInfo.NodeID &&
                    7011u != ItemInfo.NodeID &&
                    7029u != ItemInfo.NodeID &&
                    NID.CNET_Autodiscover != ItemInfo.NodeID &&
                    7005u != ItemInfo.NodeID &&
                    7009u != ItemInfo.NodeID &&
                    NID.MNET_StationNoB != ItemInfo.NodeID &&
                    NID.PCDev_MemSize_MemDump != ItemInfo.NodeID)
                {
                    // With m_iRasSettingPattern at 1, the save-count item keeps the value
                    // ChangeValiableItem gave it instead of returning to its default.
                    if (1 != m_iRasSettingPattern
                        || NID.PCRas_EventHistory_SaveCount != ItemInfo.NodeID)
                    {
                        ItemInfo.RestoreDefaultValue();

                        if (!ItemInfo.RegistEditValue())
                        {
                            result = false;
                            break;
                        }
                    }
                }
            }
            // Mode 1 closes the operation on both the success path and the early break above.
            EntityAccessor.OperateElement(1, m_llElementID, "", false);

            return result;
        }

        /// <summary>
        /// True when any displayed item has the given type. An item counts as hidden only when both
        /// its column and row are -1; a single -1 still counts as shown.
        /// </summary>
        public bool IsShowItemType(TypeItem itemType)
        {
            foreach (var ItemInfo in this)
            {
                if ((-1 == ItemInfo.DispCol) && (-1 == ItemInfo.DispRow))
                {
                    continue;
                }
                else if ((UInt16)itemType == ItemInfo.ItemType)
                {
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// Resets only the first item with each listed ID; IDs with no item are skipped. No
        /// registration or event follows, so callers handle that themselves.
        /// </summary>
        public void RestoreDefaultValue(List<UInt32> ItemIDList)
        {
            foreach (var ItemID in ItemIDList)
            {
                foreach (var ItemInfo in this)
                {
                    if (ItemID == ItemInfo.ItemID)
                    {
                        ItemInfo.RestoreDefaultValue();
                        break;
                    }
                }
            }
        }

        /// <summary>
        /// Shows at most one warning after a group edit, for nodes that the table lists under the
        /// current module kind. A listed item counts when it is modified and either belongs to the
        /// edited group, or group 0 is given and the screen callback accepts its node. Only the
        /// module kind is compared; the model name plays no part.
        /// </summary>
        public void ShowWarningModifyItem(UInt16 wGroupID)
        {
            // 特定のユニットで特定のパラメータが修正された場合
            // ワーニングメッセージを表示する
            List<Tuple<string, uint, GXW3StringID>> moduleKindDictionary = new List<Tuple<string, uint, GXW3StringID>>{
                Tuple.Create("RJ71GN11", NID.MNET_CommunicationCycle_MultiMidSpeed, GXW3StringID.MSGID_WARN_CHANGE_COMM_CUCLE_MNET),
                Tuple.Create("RJ71GN11", NID.MNET_CommunicationCycle_MultiLowSpeed, GXW3StringID.MSGID_WARN_CHANGE_COMM_CUCLE_MNET),
                Tuple.Create("RD78G", NID.MNET_CommunicationCycle_MultiMidSpeed, GXW3StringID.MSGID_WARN_CHANGE_COMM_CUCLE_MNET),
                Tuple.Create("RD78G", NID.MNET_CommunicationCycle_MultiLowSpeed, GXW3StringID.MSGID_WARN_CHANGE_COMM_CUCLE_MNET),
                Tuple.Create("RD78GH", NID.MNET_CommunicationCycle_MultiMidSpeed, GXW3StringID.MSGID_WARN_CHANGE_COMM_CUCLE_MNET),
                Tuple.Create("RD78GH", NID.MNET_CommunicationCycle_MultiLowSpeed, GXW3StringID.MSGID_WARN_CHANGE_COMM_CUCLE_MNET),
                Tuple.Create("RD78G(S)", NID.MNET_CommunicationCycle_MultiMidSpeed, GXW3StringID.MSGID_WARN_CHANGE_COMM_CUCLE_MNET),
                Tuple.Create("RD78G(S)", NID.MNET_CommunicationCycle_MultiLowSpeed, GXW3StringID.MSGID_WARN_CHANGE_COMM_CUCLE_MNET),
                Tuple.Create("LD78G(S)", NID.MNET_CommunicationCycle_MultiMidSpeed, GXW3StringID.MSGID_WARN_CHANGE_COMM_CUCLE_MNET),
                Tuple.Create("LD78G(S)", NID.MNET_CommunicationCycle_MultiLowSpeed, GXW3StringID.MSGID_WARN_CHANGE_COMM_CUCLE_MNET),
                Tuple.Create("FX5SSCG", NID.MNET_CommunicationCycle_MultiMidSpeed, GXW3StringID.MSGID_WARN_CHANGE_COMM_CUCLE_MNET),
                Tuple.Create("FX5SSCG", NID.MNET_CommunicationCycle_MultiLowSpeed, GXW3StringID.MSGID_WARN_CHANGE_COMM_CUCLE_MNET),
                Tuple.Create("TSNPlusTSN", NID.MNET_CommunicationCycle_MultiMidSpeed, GXW3StringID.MSGID_WARN_CHANGE_COMM_CUCLE_MNET),
                Tuple.Create("TSNPlusTSN", NID.MNET_CommunicationCycle_MultiLowSpeed, GXW3StringID.MSGID_WARN_CHANGE_COMM_CUCLE_MNET),
                Tuple.Create("RM2CPUNGN", NID.MNET_CommunicationCycle_MultiMidSpeed, GXW3StringID.MSGID_WARN_CHANGE_COMM_CUCLE_MNET),
                Tuple.Create("RM2CPUNGN", NID.MNET_CommunicationCycle_MultiLowSpeed, GXW3StringID.MSGID_WARN_CHANGE_COMM_CUCLE_MNET)
            };
            // Built fresh on each call from the table rows whose kind matches exactly, keyed by
            // node ID, so a node listed twice for the same kind keeps the last message.
            Dictionary<UInt32, GXW3StringID> ShowMessageDictionary = new Dictionary<UInt32, GXW3StringID>();

            string szModuleKindStr = "";
            string szModelName = "";
            EntityAccessor.GetModuleKindStr(m_llElementID, ref szModuleKindStr, ref szModelName);

            foreach (Tuple<string, uint, GXW3StringID> tuple in moduleKindDictionary)
            {
                if (tuple.Item1 == szModuleKindStr)
                {
                    ShowMessageDictionary[tuple.Item2] = tuple.Item3;
                }
            }
            // Kinds not in the table return without any item lookup.
            if (ShowMessageDictionary.Count == 0)
            {
                return;
            }
            foreach (KeyValuePair<UInt32, GXW3StringID> nodeID in ShowMessageDictionary)
            {
                ParameterItemInfo modifiedItem = this.Find(delegate (ParameterItemInfo itemInfo)
                    {
                        return (itemInfo.NodeID == nodeID.Key);
                    });
                if (modifiedItem != null && modifiedItem.Modified) {
                    // Reads as (group 0 and callback true) or (item in this group); for group 0,
                    // an item whose own group is 0 also matches even if the callback returns
                    // false.
                    if ((((wGroupID == 0) && (func_IsShowScreen(modifiedItem.NodeID)) || (modifiedItem.GroupID == wGroupID))))
                    {
                        MessageBox.Show(StringResource.Instance.GetString(ShowMessageDictionary[modifiedItem.NodeID])
                        , StringResource.Instance.GetString(GXW3StringID.MSGID_PARAMETERDIALOG_TITLE), MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                        return;
                    }
                }
            }
        }

        /// <summary>
        /// Shows how the input was adjusted: parse result 11 shows the item's revise message and
        /// skips the rounding query; otherwise, if the checker reports rounding for the item's
        /// unit, the rounded text is written back into szInputString and the rounding message is
        /// shown.
        /// </summary>
        private void DispRoundInfo(UInt32 dwParseErr, ParameterItemInfo ItemInfo, ref string szInputString)
        {
            if (11 == dwParseErr)
            {
                ItemInfo.ShowReviseMessage();
                return;
            }

            //丸め処理が行われた場合のメッセージ表示
            if (m_CheckerAccessor.GetRoundInfoByCheckInfo(ref szInputString, (UInt32)ItemInfo.Unit))
            {
                m_CheckerAccessor.ShowRoundMessage((UInt32)ItemInfo.Unit);
            }

        }

        //チェッカーにNodeIDの設定値を通知する
        public bool RegistNodeEdittingValue()
        {
            // Registers every modified item other than type 1, stopping at the first failure. Only
            // when all succeed and at least one node ID was collected is RegistNodeIDs raised,
            // once, with the whole set. The HashSet keeps node IDs shared by several items only
            // once.
            bool result = true;
            HashSet<UInt32> nodeIDList = new HashSet<UInt32>();

            foreach (var ItemInfo in this)
            {
                if (1 != ItemInfo.ItemType
                    && ItemInfo.IsModified())
                {
                    if (!ItemInfo.RegistEditValue())
                    {
                        result = false;
                        break;
                    }
                    nodeIDList.Add(ItemInfo.NodeID);
                }
            }
            if (result && 0 < nodeIDList.Count)
            {
                m_EventTransferInstance.FireEvent<HashSet<UInt32>>(m_llElementID, EventType.RegistNodeIDs, nodeIDList);
            }
            return result;
        }

        /// <summary>
        /// Sets each checked item's error flag from the checker's error list, leaving type-38 items
        /// unchanged, and, for an active parameter, reports the first error or the warnings.
        /// Multi-node type-19 items match an error on any of their nodes in three cases: they
        /// contain 6180 while support value 11300 is not 1, they contain Synchro_Select_Unit under
        /// the same condition, or they contain the PID-validity node while m_iPattern is 1. Every
        /// other item matches on its own NodeID only.
        /// </summary>
        private void ChangeErrorItems(List<ParameterItemInfo> CheckItemInfoList, bool bCheckType, bool isActiveParameter = true)
        {
            List<ST_PARAM_CHECKRESULT> CheckResultList = new List<ST_PARAM_CHECKRESULT>();
            m_CheckerAccessor.GetErrorInfoList(ref CheckResultList);

            IHWInfoProvider HWInfoProvider;
            ServiceProvider serviceProvider = new ServiceProvider();
            serviceProvider.ProvideService<IHWInfoProvider>(out HWInfoProvider);
            // Read once per call and used both in the matching below and for the tab switch after
            // an error.
            int Pattern = HWInfoProvider.GetSupportInfo(1, 11300);

            foreach (var ItemInfo in CheckItemInfoList)
            {
                if (38 == ItemInfo.ItemType)
                {
                    continue;
                }

                //リストボックス項目は複数のNodeIDを含むため、項目一致を複数判定する
                if (-1 == CheckResultList.FindIndex(
                    delegate (ST_PARAM_CHECKRESULT stCheckInfo)
                    {
                        // A 6180 item with the support value at 1 falls through to the later
                        // tests, ending at plain NodeID equality.
                        if (19 == ItemInfo.ItemType 
                                && ItemInfo.IsIncludeNodeID(6180u))
                        {
                            if (1 != Pattern)
                            {
                                return ItemInfo.IsIncludeNodeID(stCheckInfo.dwChkNodeID);
                            }
                        }
                        else if (19 == ItemInfo.ItemType
                                && ItemInfo.IsIncludeNodeID(NID.Synchro_Select_Unit) && 1 != Pattern)
                        {
                            return ItemInfo.IsIncludeNodeID(stCheckInfo.dwChkNodeID);
                        }

                        if (1 == m_iPattern)
                        {
                            if (19 == ItemInfo.ItemType
                                && ItemInfo.IsIncludeNodeID(NID.CpuPID_PIDValidity))
                            {
                                return ItemInfo.IsIncludeNodeID(stCheckInfo.dwChkNodeID);
                            }
                        }

                        // Items matched here show an error only for their own node ID, even if
                        // they cover more nodes.
                        return stCheckInfo.dwChkNodeID == ItemInfo.NodeID;
                    }))
                {
                    //入力Checkをおこなってるがエラーが発生しなかった NodeIDである
                    ItemInfo.ItemError = false;
                }
                else
                {
                    //入力CheckにてエラーのあったNodeIDである
                    ItemInfo.ItemError = true;
                }
            }

            // With isActiveParameter false, only the flags change: no event and no message.
            if (!isActiveParameter)
            {
                return;
            }

            if (m_CheckerAccessor.IsError())
            {
                // Only the first error is reported; this relies on IsError meaning the list is not
                // empty.
                ST_PARAM_CHECKRESULT stCheckInfo = CheckResultList[0];
                ParamEventArgs peventArgs = new ParamEventArgs();
                peventArgs.dwParam1 = stCheckInfo.dwChkNodeID;
                peventArgs.dwParam2 = stCheckInfo.dwSubInfo;
                peventArgs.dwParam3 = stCheckInfo.dwSubInfo2;
                peventArgs.dwParam4 = CheckResultList[0].dwSubInfo3;
                peventArgs.bParam1 = true;
                peventArgs.iParam1 = stCheckInfo.iErrorCode;
                // ErrorOccurred carries the first error's node, its three sub-info values and its
                // error code, with bParam1 set to true.
                m_EventTransferInstance.FireEvent<ParamEventArgs>(m_llElementID, EventType.ErrorOccurred, peventArgs);
                m_CheckerAccessor.ShowErrorMessage();

                // For two specific error codes, support value 1 also raises ChangeTab with a fixed
                // node ID in dwParam1; this happens after the error message has been shown.
                if (1 == Pattern)
                {
                    if (74305 == stCheckInfo.iErrorCode)
                    {
                        peventArgs.dwParam1 = NID.BNET_CCIEFieldBasic_Setting;
                        m_EventTransferInstance.FireEvent<ParamEventArgs>(m_llElementID, EventType.ChangeTab, peventArgs);
                    }
                    else if (74306 == stCheckInfo.iErrorCode)
                    {
                        peventArgs.dwParam1 = NID.ENET_ConnectionSetting;
                        m_EventTransferInstance.FireEvent<ParamEventArgs>(m_llElementID, EventType.ChangeTab, peventArgs);
                    }
                }
            }
            else if (m_CheckerAccessor.IsWarning())
            {
                // bCheckType true shows only warning index 0. Otherwise each warning whose node
                // the screen callback accepts is shown, by its own index.
                if (bCheckType)
                {
                    m_CheckerAccessor.ShowWarningMessage(0);
                }
                else
                {
                    //ウインドウ編集では、そのノードIDが含まれる画面で表示する
                    List<ST_PARAM_CHECKRESULT> stValidityChkResultList = new List<ST_PARAM_CHECKRESULT>();
                    m_CheckerAccessor.GetAllWarningResult(ref stValidityChkResultList);
                    for (int i = 0; i < stValidityChkResultList.Count; ++i)
                    {
                        if (func_IsShowScreen(stValidityChkResultList[i].dwChkNodeID))
                        {
                            m_CheckerAccessor.ShowWarningMessage(i);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// For each type-13 item, EditorType is used as the item ID of a link item, and that item's
        /// LinkEditor is copied in. A type-13 item must be a ParameterItemInfoMultiLink, since the
        /// cast throws otherwise. A target that is missing or not a link item leaves the multi-link
        /// unchanged.
        /// </summary>
        public void RegistMultiLinkEditor()
        {
            foreach (var item in this)
            {
                if (13 == item.ItemType)
                {
                    ParameterItemInfoMultiLink mulItem = (ParameterItemInfoMultiLink)item;
                    ParameterItemInfoLink link = GetItemInfo_ItemID(item.EditorType) as ParameterItemInfoLink;
                    if (null != link)
                    {
                        mulItem.LinkEditor = link.LinkEditor;
                    }
                }
            }
        }

        /// <summary>
        /// Rebuilds an existing item in place from a new window row: its item data is cleared, the
        /// row is applied, the item is reinitialized, and its row-control entries are reloaded by
        /// the same rule as in BuildItemInfoArray. Total data is not reloaded. The item reference
        /// itself is not replaced.
        /// </summary>
        protected void ReloadItemInfo(
            ref ParameterItemInfo ItemInfo,
            ST_PARAM_WNDINFO_SIMPLE_ITEM SimpleItemInfo,
            string szUnitName,
            string szUnitKind,
            ParameterDataAccessor ParameterDataAcs,
            ref List<ST_PARAM_WNDINFO_ROWCTRL> stRowCtrlInfoArray)
        {
            // Under m_iPattern 1, the station-number row takes the item's current description so
            // the reload keeps the text already shown.
            if (1 == m_iPattern && NID.CNET_StationNo == SimpleItemInfo.dwNodeID)
            {
                SimpleItemInfo.szDescription = ItemInfo.Description;
            }

            // Clearing first makes sure nothing from the old row survives the reload.
            ItemInfo.ClearItemInfo();
            ItemInfo.SetWndStructInfo(SimpleItemInfo);

            ItemInfo.ReInitializeItem();

            // リストボックス
            stRowCtrlInfoArray.Clear();
            // The buffer is cleared before the lookup, and the rows are attached only when some
            // were found, so an item with no entries keeps none from the previous call.
            if (ParameterDataAcs.GetRowCtrlInfo(ItemInfo.ItemID, szUnitName, szUnitKind, ref stRowCtrlInfoArray))
            {
                if (0 < stRowCtrlInfoArray.Count)
                {
                    ItemInfo.SetRowCtrlInfo(stRowCtrlInfoArray);
                }
            }
        }

        /// <summary>
        /// Decides whether an item is shown under m_iPattern 1. With the option on, eleven fixed
        /// item IDs are hidden, among them the default values of the five device-area fields; with
        /// it off, only item 6130 is hidden. Everything else returns true.
        /// </summary>
        private bool checkDispItem(bool bOption,ParameterItemInfo ItemInfo)
        {
            if (bOption)
            {
                if (6101u == ItemInfo.ItemID || 6114u == ItemInfo.ItemID || 
                    6106u == ItemInfo.ItemID || 6107u == ItemInfo.ItemID || 
                    6115u == ItemInfo.ItemID || 6103u == ItemInfo.ItemID ||
                    6104u == ItemInfo.ItemID || 6105u == ItemInfo.ItemID ||
                    6118u == ItemInfo.ItemID || 6119u == ItemInfo.ItemID ||
                    6113u == ItemInfo.ItemID)
                {
                    return false;
                }
                return true;
            }
            if(6130u == ItemInfo.ItemID)
            {
                return false;
            }
            return true;
        }

    }
}
