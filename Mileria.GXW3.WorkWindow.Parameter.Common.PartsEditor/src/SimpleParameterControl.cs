/*
 * Shows one parameter element's items in a two-column tree grid and lets the user edit them. A
 * ParameterItemController owns all item data and validation, and every exchange with other views
 * goes through an EventTransfer keyed by the element ID. The constructor creates the controller
 * and caches the series pattern. InitializeControl registers the handlers and builds the item
 * list, and SwitchingShowGroup then rebuilds the rows for one group and fills them. Edits, paste,
 * delete and undo write values through item info objects, gather EdittingData into an
 * OperationData for the operation stack, and refresh cells with UpdateGrid.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Text;
using System.Windows.Forms;

using C1.Win.C1FlexGrid;

using Mileria.GXW3.Resource.StringTable.Managed;
using Mileria.GXW3.Entity.Managed;
using Mileria.GXW3.Entity.Managed.Framework;
using Mileria.GXW3.HardwareInfo.Managed;
using Mileria.GXW3.HardwareInfo.Managed.ParameterData;
using Mileria.GXW3.Standard.Managed;
using Mileria.GXW3.Utility.Managed.Parameter;
namespace Mileria.GXW3.WorkWindow.Parameter.Common.PartsEditor
{
    //
    // SimpleParameterControl クラス
    //
    public partial class SimpleParameterControl : UserControl, IBaseEditorControl
    {
        /// <summary>
        /// Column indices used by every cell access. The designer puts the tree on column 0
        /// (Tree.Column = 0), so TitleCol holds the indented item names. DataCol is the only column
        /// that gets per-item styles, editors and values.
        /// </summary>
        public const int TitleCol = 0;
        public const int DataCol  = 1;

        //
        // 行番号
        //
        public const int HeaderRow = 0;             // ヘッダ行

        //
        // ツリーの最上位レベル
        //
        public const int TreeTopLevel = 0;

        // 拡張容量設定なし
        public const int NO_EXTEND_CAPACITY = 0;

        // 拡張容量設定の拡張単位
        public const int EXTEND_CAPACITY_128KSTEP = 1;

        // CPUカテゴリのカテゴリ名称	
        public const string CPU_OTHER_SETTINGS = "CpuOtherSettings";

        //
        // メンバ変数
        //
        protected C1FlexGridEx FlexGrid;							// Grid
        /// <summary>
        /// Stored only when an InitializeControl overload receives a non-zero ID. Every SetEvent,
        /// SetNotify and FireEvent call uses it as the key, so a later initialization with 0 keeps
        /// the ID and registrations from the earlier call.
        /// </summary>
        private ulong m_llElementID;								// エレメントID（紐付いている要素のID）
        /// <summary>
        /// Source of every ParameterItemInfo that BuildGrid iterates and that lookups resolve by
        /// item ID or node ID. Dispose sets it to null after Terminate, which is why ItemChanged
        /// and GetParameterInfo test it for null first.
        /// </summary>
        protected ParameterItemController m_ItemController;			// 項目制御クラス
        /// <summary>
        /// Holds column widths per display group. ParameterGrid_AfterResizeColumn writes the
        /// widths, and SwitchingShowGroup reads the column-0 width back when a group is shown
        /// again.
        /// </summary>
        private WindowPlacement m_WindowPlacement;					// ウィンドウ配置クラス
        /// <summary>
        /// Display base for IPv4 items, Dec at start. The two IPv4 menu handlers switch it and
        /// UpdateGrid. Every cell update pushes it into each IP item and rebuilds that item's
        /// editor. Paste and undo set an item to Dec before writing a value and then restore this
        /// base.
        /// </summary>
        private BaseNumber m_IPAddrBaseNum;							// IPv4入力ダイアログの基数
        /// <summary>
        /// Shared message hub supplied by the owner. This control registers handlers on it and
        /// raises events through it. The constructor stores it before anything else because the
        /// controller factory passes it on.
        /// </summary>
        protected EventTransfer m_EventTransferInstance;            // イベント転送クラス

        // ラッチラベルエリアの項目ID	
        private const uint m_LatchLabelArea = 6113;

        /// <summary>
        /// Nesting depth of grid update suspension, 0 when painting is live. Only the transition
        /// from 0 to 1 calls FlexGrid.BeginUpdate, and only the return to 0 calls
        /// FlexGrid.EndUpdate. Nested callers such as BuildGrid inside SwitchingShowGroup therefore
        /// do not resume painting early.
        /// </summary>
        protected int m_iSuspendCount;                              // FlexGrid更新抑止のネスト数
        /// <summary>
        /// Cached result of the hardware support query in the constructor. Every branch limited to
        /// the Q series compares this value with SeriesType.Qseries, so that behaviour is fixed for
        /// the life of the control.
        /// </summary>
        private int m_iPattern;                                     // シリーズのパターン
        private System.ComponentModel.IContainer components;

        //
        // public メソッド
        //
        /// <summary>
        /// 印刷用ドキュメントを取得する
        /// </summary>
        public virtual System.Drawing.Printing.PrintDocument PrintDocument(bool bGetBasePrintDocument, ref int iSearchDetailStartIndex, ref ST_DISP_PATTERNINFO stDispPatternInfo)
        {
            // Produces no print document and leaves both ref arguments untouched. The method is
            // virtual, so a derived control can supply a real document.
            return null;
        }

        // コンストラクタ
        public SimpleParameterControl(EventTransfer EventTransferInstance)
        {
            // Must be set before CreateItemContoller because the default factory passes
            // m_EventTransferInstance to the controller's constructor. Swapping these lines would
            // hand the controller a null reference.
            m_EventTransferInstance = EventTransferInstance;

            // 項目制御クラスの生成
            CreateItemContoller();
            // ウィンドウ配置クラスの生成
            m_WindowPlacement = new WindowPlacement();
            // IPv4Address編集ダイアログの基数フラグ
            m_IPAddrBaseNum = BaseNumber.Dec;

            // The designer code creates FlexGrid and wires all of its event handlers, so the
            // grid's edit options can only be adjusted after this call.
            InitializeComponent();
            C1FlexGridEx.UpdateEditOptions(FlexGrid);

            // The hardware info service is resolved once through the service bus. The support
            // pattern for the Q series CPU setting is cached in m_iPattern and never read again.
            IHWInfoProvider provider = null;
            new Mileria.GXW3.ServiceBus.Managed.ServiceProvider().ProvideService<IHWInfoProvider>(out provider);
            m_iPattern = provider.GetSupportInfo(MacHardwareVal.SeriesQ, MacSupportInfo.PmCpuSetting);
        }

        /// <summary>
        /// 項目制御クラスの作成
        /// </summary>
        protected virtual void CreateItemContoller()
        {
            // Virtual factory called from the constructor before InitializeComponent, so an
            // override may replace the controller type but must not touch FlexGrid. The controller
            // receives the same EventTransfer this control uses.
            m_ItemController = new ParameterItemController(m_EventTransferInstance);
        }

        /// <summary>
        /// 初期化（コントロールレス構成）
        /// </summary>
        /// <param name="llElementID">作成するパラメータのエレメントID</param>
        public bool InitializeControl(ulong llElementID)
        {
            // Local copy of the cached series pattern, used to pick the Q-series-only
            // registrations and the module-kind branch below.
            int iPattern = m_iPattern;

            // Painting stays suspended for the whole setup. The finally block ends the suspension
            // on every exit, including each early return false.
            FlexGrid_BeginUpdate();
            try
            {
                // A zero ID skips handler registration and controller initialization. The notify
                // lists are still cleared and the item list rebuilt under the previously stored
                // m_llElementID.
                if (0 != llElementID)
                {
                    m_llElementID = llElementID;

                    // These handlers let other views call into this control through the
                    // EventTransfer, such as starting at a parameter, focusing the grid,
                    // refreshing cells or restoring link-point defaults. Each is keyed by the
                    // element ID.
                    m_EventTransferInstance.SetEvent(llElementID, EventType.ActiveParameter, new EventFuncParamArgs(this.ActiveParameter));
                    m_EventTransferInstance.SetEvent(llElementID, EventType.SetFocusFlexGrid, new EventFuncVoid(this.SetFocusFlexGrid));
                    m_EventTransferInstance.SetEvent(llElementID, EventType.UpdateGrid, new EventFuncVoid(this.UpdateGrid));
                    m_EventTransferInstance.SetEvent(llElementID, EventType.RegistOperationData, new EventFuncParamArgs(this.NotifyRegistOperationData));
                    m_EventTransferInstance.SetEvent(llElementID, EventType.RegistNodeEdittingValue, new EventFuncEdittingValueList(this.RegistNodeEdittingValue));
                    // Lets the controller ask whether a node is on screen. IsShowScreenByNode
                    // answers for this grid or forwards the question to another active editor
                    // view.
                    m_ItemController.func_IsShowScreen = new CallbackFunc_IsShowScreen(this.IsShowScreenByNode);
                    m_EventTransferInstance.SetEvent(llElementID, EventType.RestoreDefaultLinkPointExtendValue, new EventFuncVoid(this.RestoreDefaultLinkPointExtendValue));

                    // IPv4入力のメニュー
                    m_EventTransferInstance.SetControl(llElementID, MenuType.Modify_InputIPAddrHexType10, this);
                    // Each IPv4 base menu entry gets three registrations: the control that owns
                    // it, an update handler that reports enabled and checked bits, and the handler
                    // that runs on selection.
                    m_EventTransferInstance.SetHandlerOnUpdate(llElementID, MenuType.Modify_InputIPAddrHexType10, new EventFuncParamArgs(this.OnUpdateInputIPAddrHexType10));
                    m_EventTransferInstance.SetHandler(llElementID, MenuType.Modify_InputIPAddrHexType10, new EventFuncVoid(this.OnInputIPAddrHexType10));
                    m_EventTransferInstance.SetControl(llElementID, MenuType.Modify_InputIPAddrHexType16, this);
                    m_EventTransferInstance.SetHandlerOnUpdate(llElementID, MenuType.Modify_InputIPAddrHexType16, new EventFuncParamArgs(this.OnUpdateInputIPAddrHexType16));
                    m_EventTransferInstance.SetHandler(llElementID, MenuType.Modify_InputIPAddrHexType16, new EventFuncVoid(this.OnInputIPAddrHexType16));

                    // Qシリーズ追加分
                    if (SeriesType.Qseries == iPattern)
                    {
                        // The device area switch event is wired only for the Q series pattern.
                        // ChangeDeviceAreaEvent then resets the device area items.
                        m_EventTransferInstance.SetEvent(llElementID, EventType.ChangeDeviceAreaEvent, new EventFuncUInt32(this.ChangeDeviceAreaEvent));
                    }

                    // Controller initialization must succeed before the context menu and the
                    // ChangeValiableItem event are set up. A failure returns false, and the
                    // finally block still ends the update.
                    if (!m_ItemController.Initialize(llElementID))
                    {																		// 項目制御クラスの初期化
                        return false;
                    }

                    // ContextMenu を外部からセットする為に、表示用のものを作っておく
                    FlexGrid.ContextMenu = new ContextMenu();

                    // Registered only after the controller initialized, so the validity event can
                    // never reach an uninitialized controller.
                    m_EventTransferInstance.SetEvent(llElementID, EventType.ChangeValiableItem, new EventFuncUInt32(this.ChangeValiableItem));
                }

                // Both notify lists for the element are cleared before the SetNotify calls below.
                // Only the notifications that fit the current module kind are then registered
                // again.
                m_EventTransferInstance.ClearNotifyBeforeNode(m_llElementID);
                m_EventTransferInstance.ClearNotifyNode(m_llElementID);

                // Builds the item info list for the editor hosted by Parent. A failure returns
                // false before any module-specific notification is registered.
                if (!m_ItemController.BuildItemInfoArray(Parent))
                {										// 項目情報リストの構築
                    return false;
                }

                // Q限定パラメータのパターン
                if (SeriesType.Qseries == iPattern)
                {
                    // パラメータデータアクセサーの接続
                    if (!new ParameterDataAccessor().ConnectParameterData(m_llElementID))
                    {
                        // The Q branch first connects a ParameterDataAccessor to the element. A
                        // failure aborts initialization; the accessor itself is not kept.
                        return false;
                    }

                    // 自局モジュール種別文字列を取得
                    string strModuleKind = "";
                    string strConnectModuleKind = "";
                    // Reads the module kind strings for this element. Only strModuleKind is used
                    // to choose which connection-setting notifications to register.
                    if (false == EntityAccessor.GetModuleKindStr(m_llElementID, ref strModuleKind, ref strConnectModuleKind))
                    {
                        return false;
                    }

                    // 通信設定パラメータのノードID
                    if ("EthernetPort" == strModuleKind)
                    {
                        // An EthernetPort module reacts to connection-setting changes with the
                        // MODBUS/TCP availability update. An EthernetBasic or EthernetIP module
                        // uses the per-function Ethernet update instead. One kind string matches
                        // at most one of these branches, so ENET_ConnectionSetting gets at most
                        // one of the two handlers.
                        m_EventTransferInstance.SetNotify(m_llElementID, NID.ENET_ConnectionSetting, new EventFuncParamArgs(UpdatedConnectionSetting));
                    }

                    // プログラム容量設定
                    m_EventTransferInstance.SetNotify(m_llElementID, NID.ProgramSetting_ProgramCapacity, new EventFuncParamArgs(UpdateProgramCapacitySetting));

                    // リンク先入力支援ビューへ移動のメニュー
                    m_EventTransferInstance.SetEvent(m_llElementID, EventType.JumpLinkConnection, new EventFuncParamArgs(this.JumpLinkConnection));

                    if ("EthernetBasic" == strModuleKind ||
                        "EthernetIP" == strModuleKind)
                    {
                        // Registers the handler that sets the BACnet, e-mail and MQTT availability
                        // combos from the connection setting list.
                        m_EventTransferInstance.SetNotify(m_llElementID, NID.ENET_ConnectionSetting, new EventFuncParamArgs(UpdatedConnectionSettingForEthernet));
                    }
                }
                else
                {
                    // 自局モジュール種別文字列を取得
                    string strModuleKind = "";
                    string strConnectModuleKind = "";
                    // Outside the Q series the same module kind lookup decides the registration.
                    // Here only RJ71EN71 and ENCPUEther modules get the MODBUS/TCP availability
                    // update.
                    if (false == EntityAccessor.GetModuleKindStr(m_llElementID, ref strModuleKind, ref strConnectModuleKind))
                    {
                        return false;
                    }
                    // 通信設定パラメータのノードID
                    if ("RJ71EN71" == strModuleKind ||
                        "ENCPUEther" == strModuleKind)
                    {
                        m_EventTransferInstance.SetNotify(m_llElementID, NID.ENET_ConnectionSetting, new EventFuncParamArgs(UpdatedConnectionSetting));
                    }
                }
            }
            finally
            {
                FlexGrid_EndUpdate();
            }

            return true;
        }

        /// <summary>
        /// 初期化（コントロールあり構成）
        /// </summary>
        /// <param name="llElementID">作成するパラメータのエレメントID</param>
        /// <param name="szKind">作成するコントロールの種類</param>
        public bool InitializeControl(ulong llElementID, string szKind)
        {
            // A shorter variant of the control-less overload. It registers fewer handlers and no
            // module-kind notifications, and it passes szKind to BuildItemInfoArray so that only
            // items of that kind are built.
            FlexGrid_BeginUpdate();
            try
            {
                if (0 != llElementID)
                {
                    m_llElementID = llElementID;

                    m_EventTransferInstance.SetEvent(llElementID, EventType.ActiveParameter, new EventFuncParamArgs(this.ActiveParameter));
                    m_EventTransferInstance.SetEvent(llElementID, EventType.SetFocusFlexGrid, new EventFuncVoid(this.SetFocusFlexGrid));
                    m_EventTransferInstance.SetEvent(llElementID, EventType.UpdateGrid, new EventFuncVoid(this.UpdateGrid));
                    m_EventTransferInstance.SetEvent(llElementID, EventType.ChangeValiableItem, new EventFuncUInt32(this.ChangeValiableItem));
                    m_ItemController.func_IsShowScreen = new CallbackFunc_IsShowScreen(this.IsShowScreenByNode);

                    if (!m_ItemController.Initialize(llElementID))
                    {																		// 項目制御クラスの初期化
                        return false;
                    }

                    // ContextMenu を外部からセットする為に、表示用のものを作っておく
                    FlexGrid.ContextMenu = new ContextMenu();
                }

                // Builds the item list for szKind. A failure returns false after the finally block
                // ends the grid update.
                if (!m_ItemController.BuildItemInfoArray(Parent, szKind))
                {										 // 項目情報リストの構築
                    return false;
                }
            }
            finally
            {
                FlexGrid_EndUpdate();
            }

            return true;
        }

        /// <summary>
        /// 終了処理
        /// </summary>
        public void TerminateControl()
        {
            // Releases the controller's resources but keeps the reference. Dispose calls Terminate
            // as well and then sets the field to null.
            m_ItemController.Terminate();
        }

        /// <summary>
        /// 表示するグループを切り替える
        /// </summary>
        /// <param name="wGroupID">グループID</param>
        /// <param name="bShowBaseEditor">当コントロールを表示するかどうか</param>
        public void SwitchingShowGroup(ushort wGroupID, bool bShowBaseEditor = true)
        {
            // The order matters. ChangeShowInformation selects the group's items, BuildGrid
            // recreates the rows from them, and UpdateGrid writes values and colours. The Begin
            // and End calls nested inside BuildGrid and UpdateGrid only move the suspend counter.
            FlexGrid_BeginUpdate();
            try
            {
                m_ItemController.ChangeShowInformation(wGroupID);
                if (bShowBaseEditor == true)
                {
                    // Callers that navigate pass false so the control is not brought forward yet.
                    // JumpCursor shows it itself once it has found the target row.
                    CommonFunction.ShowEditorControl(Parent, this);
                }

                BuildGrid();

                UpdateGrid();
            }
            finally
            {
                FlexGrid_EndUpdate();
            }
            // Widths are applied after painting resumes. A stored width of 0 or -1 means none is
            // remembered for this group, and column 0 is then sized to its content. A stored 180
            // is used as is.
            int iColWidth = 0;
            m_WindowPlacement.GetColWidth(wGroupID, 0, ref iColWidth);
            if (0 != iColWidth && -1 != iColWidth)
            {
                FlexGrid.Cols[0].Width = iColWidth;
            }
            else
            {
                FlexGrid.AutoSizeCol(0);
            }
        }

        /// <summary>
        /// パラメータ開始イベント
        /// </summary>
        /// <param name="args">パラメータ項目のノードIDなどのパラメータ開始情報</param>
        public void ActiveParameter(ParamEventArgs args)
        {
            // For the Q series, a start on Latch_RangeList with a non-zero dwParam4 goes to a
            // device range item instead. dwParam4 values 39 and 48 pick NID.DevRangeR; any other
            // non-zero value picks NID.DevRangeM.
            if (SeriesType.Qseries == m_iPattern)
            {
                if (NID.Latch_RangeList == args.dwParam1 && 0 != args.dwParam4)
                {
                    // R,Mデバイスのラッチ設定有りに表示を合わせる。
                    uint uiTargetNodeID = NID.DevRangeM;
                    if (39 == args.dwParam4 || 48 == args.dwParam4)
                    {
                        // R
                        uiTargetNodeID = NID.DevRangeR;
                    }

                    // スクロール位置を移動
                    JumpCursorByNode(uiTargetNodeID);

                    // 目的の項目を開始する
                    m_ItemController.GetItemInfo_NodeID(uiTargetNodeID).ActiveParameter(args);

                    // Latch_RangeListの動作は終了する。
                    return;
                }
            }

            // General path: the node's group is shown and the cursor is moved to its row before
            // the item is examined.
            ParameterItemInfo itemInfo;				// 項目情報

            // スクロール位置を移動
            JumpCursorByNode(args.dwParam1);

            // 項目情報を取得
            itemInfo = m_ItemController.GetItemInfo_NodeID(args.dwParam1);

            // Q-series label combos can share a node with a synchronized item. When the jump came
            // from another item, the item ID in iParam1 picks the row. Otherwise the
            // unsynchronized lookup selects the item and its row.
            if (SeriesType.Qseries == m_iPattern && ItemType.LabelCombo == itemInfo.ItemType)
            {
                if (ParamEventArgs.JumpTypes.ClickFromAbroad == args.JumpType)
                {
                    uint dwItemID = (uint)args.iParam1;
                    if (itemInfo.ItemID != dwItemID)
                    {
                        // 別の項目から当パラメータ項目にジャンプしてきた場合
                        itemInfo = m_ItemController.GetItemInfo_ItemID(dwItemID);
                        JumpCursor(dwItemID);
                    }
                }
                else
                {
                    itemInfo = m_ItemController.GetItemInfo_NodeIDWithOutSync(args.dwParam1);
                    JumpCursor(itemInfo.ItemID);
                }
            }

            // A valid dialog-type item handles the start itself and returns early, so the grid is
            // not focused and the error-start check below is skipped.
            if (ItemType.ComboModifyDialog == itemInfo.ItemType ||
                ItemType.UInt32ComboDialog == itemInfo.ItemType)
            {
                if (itemInfo.ItemValid)
                {
                    itemInfo.ActiveParameter(args);
                    return;
                }
            }

            FlexGrid.Focus();				            // テキストボックスがフォーカスを持っている場合があるのでFlexGridにフォーカスを移す

            // エラーから開始した場合は整合チェックを行う
            if (ParamEventArgs.JumpTypes.InitializeFromError == args.JumpType)
            {
                // Starting from an error re-runs the controller's checks and repaints the error
                // colours. It then asks the owner to bring the item's category forward.
                m_ItemController.CheckEditValue();
                UpdateGrid();
                m_EventTransferInstance.FireEvent<EventParam>(m_llElementID, EventType.SetForegroundItemCategory, 0);
            }
        }

        /// <summary>
        /// 指定した項目にジャンプする
        /// <param name="dwItemID">移動する項目ID</param>
        /// </summary>
        public void JumpCursor(uint dwItemID)
        {
            // A valid dialog-type item opens its link editor instead of moving the cursor. No row
            // search, description update or selection happens in that case.
            ParameterItemInfo itemInfo = m_ItemController.GetItemInfo_ItemID(dwItemID);
            if (ItemType.ComboModifyDialog == itemInfo.ItemType ||
                ItemType.UInt32ComboDialog == itemInfo.ItemType )
            {
                if (itemInfo.ItemValid)
                {
                    itemInfo.ShowLinkEditor(this);
                    return;
                }
            }

            if (SeriesType.Qseries == m_iPattern)
            {
                // Passing false keeps SwitchingShowGroup from showing the control. The code below
                // shows it after the target row has been found.
                if (CPU_OTHER_SETTINGS == itemInfo.ElementName && 13101 == dwItemID)
                {
                    // CPUのその他設定の項目は、所属するグループを表示してからカテゴリを選択する
                    SwitchingShowGroup(itemInfo.GroupID, false);

                    // カテゴリを選択
                    m_EventTransferInstance.FireEvent<ushort>(m_llElementID, EventType.SetCategory, itemInfo.CategoryID);
                }
            }

            // Row 0 is the header and never carries an item ID. A result of 0 therefore means no
            // data row holds dwItemID.
            uint dwShowItemRow = 0;
            // 指定項目のデータ行の特定
            foreach (Row row in FlexGrid.Rows)
            {
                if (null != row.UserData && dwItemID == (uint)row.UserData)
                {
                    dwShowItemRow = (uint)row.SafeIndex;
                    break;
                }
            }
            // デバイスエリア関連の項目はラベルエリアの行に移動する
            if (m_ItemController.m_bOption)
            {
                // When the controller's m_bOption is set, these device-area item IDs and the latch
                // label area all land on row 3. dwItemID is replaced by 6130, so the description
                // and the panel focus event refer to the label-area item instead.
                if (6101 == dwItemID ||
                    6106 == dwItemID ||
                    6107 == dwItemID ||
                    6103 == dwItemID ||
                    6104 == dwItemID ||
                    6105 == dwItemID ||
                    m_LatchLabelArea == dwItemID)
                {
                    dwShowItemRow = 3;
                    dwItemID = 6130;        // ラベルエリア
                }
            }

            // The item has no row in the current group, so nothing is scrolled, selected or
            // announced.
            if (0 == dwShowItemRow)
            {
                return;
            }

            // 項目が非表示ならここで処理を抜ける
            if (false == FlexGrid.Rows[(int)dwShowItemRow].IsVisible)
            {
                return;
            }

            // 表示されていなければ表示を更新する
            if (false == CommonFunction.IsVisibleEditorControl(Parent, this))
            {
                // UpdateGrid runs only while the control is hidden, so its cells are refreshed
                // before it is shown.
                UpdateGrid();
            }

            // 当コントロールを表示
            CommonFunction.ShowEditorControl(Parent, this);

            // AfterSelChange is detached so the Select call below does not raise SetCategory,
            // description and panel focus events of its own. This method raises the description
            // and panel events itself and then attaches the handler again at its end.
            FlexGrid.AfterSelChange -= new RangeEventHandler(ParameterGrid_AfterSelChange);

            // TopRow scrolls the row to the top and LeftCol puts the value column first. Passing
            // true to Select scrolls the selected cell into view.
            FlexGrid.TopRow = (int)dwShowItemRow;					// FlexGridに表示開始行を指定
            FlexGrid.LeftCol = 1;
            FlexGrid.Select((int)dwShowItemRow, 1, true);			// FlexGridに表示開始列を指定
            // Gives the row header the same bold italic font that ParameterGrid_AfterSelChange
            // applies. ParameterGrid_BeforeSelChange resets it when the selection later moves.
            FlexGrid.Rows[(int)dwShowItemRow].StyleFixedNew.Font = new Font(DefaultFont, FontStyle.Bold | FontStyle.Italic);

            // 説明ビューを更新
            m_EventTransferInstance.FireEvent<string>(m_llElementID, EventType.OnDescription, m_ItemController.GetItemInfo_ItemID(dwItemID).GetDescription());

            // The Q series also tells the owner which item is selected, together with the module
            // kind string, so a panel can take focus for it.
            if (SeriesType.Qseries == m_iPattern)
            {
                // 自局モジュール種別文字列を取得
                string strModuleKind = "";
                string strConnectModuleKind = "";
                EntityAccessor.GetModuleKindStr(m_llElementID, ref strModuleKind, ref strConnectModuleKind);

                ParamEventArgs arg = new ParamEventArgs();
                arg.dwParam1 = dwItemID;
                arg.String = strModuleKind;
                m_EventTransferInstance.FireEvent<ParamEventArgs>(m_llElementID, EventType.JumpPanelFocusForSelectItemEvent, arg);
            }

            FlexGrid.AfterSelChange += new RangeEventHandler(ParameterGrid_AfterSelChange);
        }

        /// <summary>
        /// 指定したノードの項目情報にジャンプする
        /// </summary>
        /// <param name="dwNodeID">移動する項目ノードID</param>
        public void JumpCursorByNode(uint dwNodeID)
        {
            // Unknown nodes are ignored. For the Q CPU other-settings item with ID 13101,
            // JumpCursor already switches the group and selects the category, so this method
            // returns right after calling it.
            ParameterItemInfo itemInfo = m_ItemController.GetItemInfo_NodeID(dwNodeID);
            if (null == itemInfo)
            {
                return;
            }

            if (SeriesType.Qseries == m_iPattern)
            {
                if (CPU_OTHER_SETTINGS == itemInfo.ElementName && 13101 == itemInfo.ItemID)
                {
                    // 指定項目に行移動
                    JumpCursor(itemInfo.ItemID);
                    return;
                }
            }

            // スクロール位置を移動
            SwitchingShowGroup(itemInfo.GroupID, false);

            // 指定項目に行移動
            JumpCursor(itemInfo.ItemID);

            // カテゴリを選択
            m_EventTransferInstance.FireEvent<ushort>(m_llElementID, EventType.SetCategory, itemInfo.CategoryID);
        }

        /// <summary>
        /// 入力支援ビューへジャンプ
        /// </summary>
        /// <param name="dwItemID">入力支援ビューにジャンプする項目ID</param>
        public void JumpForGuidanceView(uint dwItemID)
        {
            // 移動先項目情報を取得する
            ParameterItemInfo itemInfo = GetParameterItemController().GetItemInfo_ItemID(dwItemID);
            // Looks up the item by ID through the public accessor. An unknown ID does nothing.
            if (null == itemInfo)
            {
                return;
            }

            // 対象項目へ移動
            JumpCursorByNode(itemInfo.NodeID);

            // リンクボタンを押下したのと同じ動作を行う
            if (ItemType.LnkOpenButton == itemInfo.ItemType)
            {
                // For a link-button item the jump also opens the link editor, and the grid is
                // refreshed after the editor returns. Other item types only move the cursor.
                itemInfo.ShowLinkEditor(this);
                UpdateGrid();
                return;
            }
        }

        /// <summary>
        /// デフォルトに戻す
        /// </summary>
        /// <param name="wGroupID">グループID</param>
        public void RestoreDefaultValue(ushort wGroupID)
        {
            // When another editor view is active, the restore is delegated to it and any edits it
            // reports are sent for the operation stack. Otherwise the controller restores the
            // group's defaults and this grid is refreshed. Both paths end by asking for the design
            // authorization to be updated.
            Control editorControl = CommonFunction.GetActiveEditorControl(Parent);
            if (null != editorControl && false == editorControl.Equals(this))
            {
                // 他のビューの処理を呼ぶ
                IPartsEditorControl partsEditorControl = (IPartsEditorControl)editorControl;
                if (null == partsEditorControl)
                {
                    return;
                }

                OperationData operationData = new OperationData();
                operationData.EditorControl = editorControl;
                operationData.EditGroup = wGroupID;

                partsEditorControl.RestoreDefaultValue(ref operationData);

                // An empty OperationData means the other view changed nothing, so no undo entry is
                // registered.
                if (0 < operationData.Count)
                {
                    // スタックへ登録するイベント通知を行う
                    m_EventTransferInstance.FireEvent<OperationData>(m_llElementID, EventType.NotifyRegistOperationData, operationData);
                }
            }
            else
            {
                // 当コントローラの処理を呼ぶ
                m_ItemController.RestoreDefaultValue(wGroupID, this);

                // 表示の更新
                UpdateGrid();
            }

            m_EventTransferInstance.FireEvent<EventParam>(m_llElementID, EventType.UpdateDesignAuthorization, 0);
        }

        /// <summary>
        /// 項目制御クラスのハンドルを取得
        /// </summary>
        /// <returns>項目制御クラスのハンドル</returns>
        public ParameterItemController GetParameterItemController()
        {
            // Returns the controller itself, so callers share its state, including the item infos
            // this grid displays.
            return m_ItemController;
        }
        /// <summary>
        /// 指定したNodeIDの値変更クラスを取得する
        /// </summary>
        /// <param name="dwNodeID">取得するノードID</param>
        /// <param name="itemInfo">取得できた場合に、取得項目をセットする戻し値</param>
        /// <returns>取得できたかどうか</returns>
        public bool GetItemInfo_NodeID(uint dwNodeID, out ParameterItemInfo itemInfo)
        {
            // A wrapper that reports through its return value whether the controller knows the
            // node. On false, itemInfo is null.
            itemInfo = m_ItemController.GetItemInfo_NodeID(dwNodeID);
            if (null == itemInfo)
            {
                return false;
            }

            return true;
        }

        /// <summary>
        /// 整合チェック
        /// </summary>
        /// <param name="wGroupID">グループID</param>
        public bool CheckEditValue(ushort wGroupID)
        {
            // A visible grid checks its displayed group and repaints the error colours. A hidden
            // grid checks against the active editor control instead and does not repaint. The
            // category event is raised in both cases.
            bool bAllValid = true;
            if (CommonFunction.IsVisibleEditorControl(Parent, this))
            {
                bAllValid = m_ItemController.CheckEditValue(wGroupID);

                UpdateGrid();
            }
            else
            {
                bAllValid = m_ItemController.CheckEditValue(CommonFunction.GetActiveEditorControl(Parent));
            }

            m_EventTransferInstance.FireEvent<EventParam>(m_llElementID, EventType.SetForegroundItemCategory, 0);

            return bAllValid;
        }
        /// <summary>
        /// 整合チェックを行い、編集値を反映する
        /// </summary>
        public bool ApplyEditValue()
        {
            // 編集中の値があれば、整合チェックを行う
            bool bAllValid = m_ItemController.CheckAllEditValue(true);
            // Edit values are committed only when every check passes: a warning for changed items,
            // default values for items the new input makes invalid, and then the apply itself. A
            // failure in either of the last two returns false without refreshing. A failed check
            // still refreshes and returns false.
            if (bAllValid)
            {
                m_ItemController.ShowWarningModifyItem(0);
                // 入力値を元に、無効となる項目のデフォルト値の登録
                if (!m_ItemController.RegistDefaultInvalidItem())
                {
                    return false;
                }
                if (!m_ItemController.ApplyEditValue())
                {
                    return false;
                }
            }

            // 表示更新
            UpdateGrid();
            m_EventTransferInstance.FireEvent<EventParam>(m_llElementID, EventType.SetForegroundItemCategory, 0);

            return bAllValid;
        }

        /// 変更有無を取得
        /// <returns>trueの場合、変更あり</returns>
        public bool IsModified()
        {
            // True when the controller reports unapplied changes. RestoreDefaultCellRange uses it
            // to decide whether to request the authorization update.
            return m_ItemController.IsModified();
        }

        /// <summary>
        /// FlexGridにフォーカスをセット
        /// </summary>
        public void SetFocusFlexGrid()
        {
            FlexGrid.Focus();
        }

        /// <summary>
        /// 指定したカテゴリーの状態を取得する
        /// </summary>
        /// <param name="wCategoryID">カテゴリID</param>
        public ushort CheckCategoryStatus(ushort wCategoryID)
        {
            // Returns the controller's status code for the category unchanged. This control adds
            // nothing to it.
            return m_ItemController.CheckCategoryStatus(wCategoryID);
        }

        /// <summary>
        /// 編集操作内容を復元する
        /// </summary>
        /// <param name="operationData">復元を行う編集操作内容情報</param>
        public void RestoreEditOperation(OperationData operationData)
        {
            // 編集項目を表示する
            CommonFunction.ShowEditorControl(Parent, operationData.EditorControl);

            // The recorded editor view is shown first. When it is another view, that view replays
            // the operation itself, and this grid then switches to the group and category of the
            // item that links to that view.
            if (false == this.Equals(operationData.EditorControl))
            {
                // 他のビューの編集項目のため他関数を呼ぶ
                IPartsEditorControl partsEditorControl = (IPartsEditorControl)operationData.EditorControl;
                if (null == partsEditorControl)
                {
                    return;
                }

                partsEditorControl.RestoreEditOperation(operationData);

                // 表示するカテゴリを決める
                ParameterItemInfo ParameterItemInfo = m_ItemController.GetLinkItemInfo(operationData.EditorControl);
                if (null != ParameterItemInfo)
                {
                    SwitchingShowGroup(ParameterItemInfo.GroupID, false);
                    m_EventTransferInstance.FireEvent<ushort>(m_llElementID, EventType.SetCategory, ParameterItemInfo.CategoryID);
                }
            }
            else
            {
                // Category変更
                SwitchingShowGroup(operationData.EditGroup, true);
                foreach (EdittingData editData in operationData)
                {
                    // editData.Row is a grid row index. It maps back to the same item only because
                    // SwitchingShowGroup has just rebuilt the grid for the recorded EditGroup.
                    uint dwItemID = (uint)FlexGrid.Rows[editData.Row].UserData;
                    ParameterItemInfo parameterItemInfo = m_ItemController.GetItemInfo_ItemID(dwItemID);

                    // Link-style items replay through their nested operation data. The existing
                    // comment notes it can be null, and the item's own RestoreEditOperation
                    // receives it as is.
                    if (ItemType.ComboModifyDialog == parameterItemInfo.ItemType ||
                        ItemType.UInt32ComboDialog == parameterItemInfo.ItemType ||
                        ItemType.LnkOpenButton == parameterItemInfo.ItemType ||
                        ItemType.ComboWithLink == parameterItemInfo.ItemType)
                    {
                        // このときのeditData.LinkOperationDataはnullかもしれない
                        parameterItemInfo.RestoreEditOperation(editData.LinkOperationData);
                    }
                    else
                    {
                        // 先に10進数を指定してからデータをセットする
                        parameterItemInfo.SetIPAddrBaseNum(BaseNumber.Dec);

                        // GetPasteString returns the value for the direction given by IsUndo. It
                        // is written while the item is in decimal base, as in Paste, and the
                        // display base is restored right after.
                        parameterItemInfo.SetValueString(editData.GetPasteString(operationData.IsUndo));    // データセット

                        // 表示用の基数に戻す
                        parameterItemInfo.SetIPAddrBaseNum(m_IPAddrBaseNum);    // 基数設定

                        // Re-evaluates validity after each replayed value, because one item's
                        // value can enable or disable others before the next entry is applied.
                        m_ItemController.ChangeValiableItem(parameterItemInfo.ItemID);
                    }
                }

                // 表示更新
                UpdateGrid();

                // The first Select places the cursor on the first edited cell. The second extends
                // the selection to LastOperatedRow and the last entry's column. With entries at
                // (2,1) and (5,1), rows 2 to 5 of the value column end up selected.
                if (0 < operationData.Count)
                {
                    // 編集部分を再選択
                    FlexGrid.Select(operationData[0].Row, operationData[0].Col);
                    FlexGrid.Select(operationData[0].Row, operationData[0].Col,
                                    operationData.LastOperatedRow, operationData[operationData.Count - 1].Col);

                    // Grid にフォーカスをセット
                    FlexGrid.Focus();
                }
            }

            m_EventTransferInstance.FireEvent<EventParam>(m_llElementID, EventType.UpdateDesignAuthorization, 0);
        }

        /// <summary>
        /// 編集操作を行う
        /// コピー
        /// </summary>
        public void Copy()
        {
            // Copy acts only when this grid is visible and focused; otherwise it goes to the
            // active editor view or does nothing. Each visible selected row adds its clip string
            // and a carriage return. Selecting rows 2 to 4 with row 3 hidden yields "a\rc\r".
            if (false == CommonFunction.IsVisibleEditorControl(Parent, this))
            {
                // 当コントロールが表示されていない場合は、他のビューの処理を呼ぶ
                IPartsEditorControl partsEditorControl = (IPartsEditorControl)CommonFunction.GetActiveEditorControl(Parent);
                if (null == partsEditorControl)
                {
                    return;
                }
                partsEditorControl.Copy();
                return;
            }
            
            if (false == FlexGrid.Focused)
            {
                return;
            }

            string szCopyText = "";

            // 選択範囲を取得
            CellRange SelectRange = FlexGrid.Selection;

            // 1行分ずつ編集データを連結する
            for (int Row = SelectRange.r1; Row <= SelectRange.r2; Row++)
            {
                // 非表示行は対象外とする
                if (false == FlexGrid.Rows[Row].IsVisible)
                {
                    continue;
                }
                ParameterItemInfo parameterItemInfo = m_ItemController.GetItemInfo_ItemID((uint)FlexGrid.Rows[Row].UserData);
                szCopyText += parameterItemInfo.GetClipString() + "\r";
            }

            // クリップボードへの設定に失敗しても処理を継続する
            try
            {
                // Clipboard errors are swallowed, so a failed copy leaves the clipboard unchanged
                // without telling the user.
                Clipboard.SetDataObject(szCopyText);
            }
            catch
            {
            }
        }

        /// <summary>
        /// 編集操作を行う
        /// 切り取り
        /// </summary>
        public void Cut()
        {
            // Cut is Copy followed by restoring defaults over the same selection. The focus check
            // here keeps a Cut without grid focus from resetting values that Copy would have
            // refused to copy.
            if (false == CommonFunction.IsVisibleEditorControl(Parent, this))
            {
                // 当コントロールが表示されていない場合は、他のビューの処理を呼ぶ
                IPartsEditorControl partsEditorControl = (IPartsEditorControl)CommonFunction.GetActiveEditorControl(Parent);
                if (null == partsEditorControl)
                {
                    return;
                }
                partsEditorControl.Cut();
                return;
            }
            
            // コピー
            if (false == FlexGrid.Focused)
            {
                return;
            }
            Copy();

            // 削除
            RestoreDefaultCellRange();
        }

        /// <summary>
        /// 編集操作を行う
        /// 貼り付け
        /// </summary>
        public void Paste()
        {
            // Pasting follows the same rules as Copy. It is forwarded while hidden, ignored
            // without grid focus, and aborted when the clipboard holds no text or cannot be read.
            if (false == CommonFunction.IsVisibleEditorControl(Parent, this))
            {
                // 当コントロールが表示されていない場合は、他のビューの処理を呼ぶ
                IPartsEditorControl partsEditorControl = (IPartsEditorControl)CommonFunction.GetActiveEditorControl(Parent);
                if (null == partsEditorControl)
                {
                    return;
                }
                partsEditorControl.Paste();
                return;
            }

            // 貼り付け
            if (false == FlexGrid.Focused)
            {
                return;
            }

            // クリップボードの文字列を取得
            string szPasteText = "";
            try
            {
                if (!ClipBoard.ContainsText())
                {
                    return;
                }
                szPasteText = ClipBoard.GetText();
            }
            catch
            {
                return;
            }

            List<PasteData> PasteDataList = new List<PasteData>();

            // Points carry columns as X and rows as Y, matching what CalcPasteRange expects.
            Point SelectTopLeft = new Point(FlexGrid.Selection.c1, FlexGrid.Selection.r1);
            Point SelectBottomRight = new Point(FlexGrid.Selection.c2, FlexGrid.Selection.r2);

            // Spreads the clipboard cells from the selection's top-left corner and moves them past
            // hidden rows. Rows beyond the grid are cut off there.
            CalcPasteRange(szPasteText, SelectTopLeft, SelectBottomRight, ref PasteDataList);

            OperationData operationData = new OperationData();
            operationData.EditorControl = this;

            bool bErrorFlg = false;
            foreach (PasteData pasteData in PasteDataList)
            {
                // The first entry beyond the last row ends the loop. An entry beyond the last
                // column skips only that cell.
                if (pasteData.Row >= FlexGrid.Rows.Count )
                {
                    break;
                }
                if (pasteData.Col >= FlexGrid.Cols.Count)
                {
                    continue;
                }

                ParameterItemInfo parameterItemInfo = m_ItemController.GetItemInfo_ItemID((uint)FlexGrid.Rows[pasteData.Row].UserData);

                // フォルダは対象外
                // 編集不可項目は無視する
                // 無効項目は無視する
                if ( false == (ItemType.Folder       != parameterItemInfo.ItemType
                                            && false == parameterItemInfo.ReadOnly  && parameterItemInfo.ItemValid) )
                {
                    // Folders, read-only items and invalid items are skipped silently. Only a
                    // failed input check sets the error flag.
                    continue;
                }

                // 先に10進数を指定してからデータをセットする
                parameterItemInfo.SetIPAddrBaseNum(BaseNumber.Dec);
                // 整合チェック
                if (!m_ItemController.CheckPasteString(parameterItemInfo.ItemID, pasteData.PasteString))
                {
                    // 入力できなかった場合は、格納しない
                    bErrorFlg = true;
                    // A rejected string is not stored, and the item's display base is restored
                    // before moving on. The remaining cells are still pasted, and one message
                    // after the loop reports all rejections.
                    parameterItemInfo.SetIPAddrBaseNum(m_IPAddrBaseNum);
                    continue;
                }

                // SetValueString writes the value and returns EdittingData. Only entries that
                // report IsEditting are recorded and trigger the validity update.
                EdittingData editData = parameterItemInfo.SetValueString(pasteData.PasteString);

                // 編集されていた場合はOperationDataに値をセットする
                if (editData.IsEditting())
                {
                    // Each recorded edit overwrites EditGroup, so a paste across groups keeps the
                    // group of the last changed item.
                    operationData.EditGroup = parameterItemInfo.GroupID;
                    operationData.AddData(editData);
                    m_ItemController.ChangeValiableItem(parameterItemInfo.ItemID);
                }

                // 表示用の基数に戻す
                parameterItemInfo.SetIPAddrBaseNum(m_IPAddrBaseNum);

            }

            // 警告
            if (bErrorFlg)
            {
                string szTitle = StringResource.Instance.GetString(GXW3StringID.IDS_MESGXW_CONTINUE);     // "GX Works3"
                MessageBox.Show(
                    StringResource.Instance.GetString(GXW3StringID.IDS_COMMON_MSG_PASTE_INVALIDITEM),
                    szTitle,
                    MessageBoxButtons.OK,
                    MessageBoxIcon.Information
                );
            }

            // 表示更新
            if (0 < operationData.Count)
            {
                // Refreshing and the operation stack entry happen only when at least one value
                // changed. A paste where every cell was rejected or unchanged leaves the grid as
                // it was.
                UpdateGrid();

                // スタックへ登録するイベント通知を行う
                m_EventTransferInstance.FireEvent<OperationData>(m_llElementID, EventType.NotifyRegistOperationData, operationData);

                m_EventTransferInstance.FireEvent<EventParam>(m_llElementID, EventType.UpdateDesignAuthorization, 0);
            }
        }

        /// <summary>
        /// 貼り付け可能な領域を確認する
        /// </summary>
        /// <param name="szPasteText">貼り付け対象文字列</param>
        /// <param name="SelectTopLeft">現在選択している領域の左上座標</param>
        /// <param name="SelectBottomRight">現在選択している領域の右下座標</param>
        /// <param name="PasteDataList">貼り付け領域情報</param>
        protected void CalcPasteRange(string szPasteText, Point SelectTopLeft, Point SelectBottomRight, ref List<PasteData> PasteDataList)
        {
            // CommonFunction computes positions as if all rows were visible. extraRow then counts
            // the hidden rows skipped so far. Example: rows 3 and 4 hidden, three lines pasted at
            // row 2. Row 2 stays 2, row 3 scans past 3 and 4 (extraRow 2) to 5, and row 4 becomes
            // 6.
            PasteDataList.Clear();
            List<PasteData> listPasteData = new List<PasteData>();
            CommonFunction.CalcPasteRange(szPasteText, SelectTopLeft, SelectBottomRight, ref listPasteData);

            int searchRow = 0;
            int extraRow = 0;

            foreach (PasteData pasteData in listPasteData)
            {
                if (searchRow != pasteData.Row)
                {
                    searchRow = pasteData.Row;
                    for (int Row = searchRow + extraRow; Row < FlexGrid.Rows.Count; Row++)
                    {
                        if (FlexGrid.Rows[Row].IsVisible)
                        {
                            break;
                        }
                        extraRow++;
                    }
                }
                int iPasteRow = pasteData.Row + extraRow;
                int iPasteCol = pasteData.Col;
                string szPasteString = pasteData.PasteString;

                // 範囲外のアドレスのケース
                if (iPasteRow < FlexGrid.Rows.Fixed ||
                    FlexGrid.Rows.Count <= iPasteRow)
                {
                    // The first entry outside the data rows ends the method. Entries already added
                    // stay in the list, and later ones are dropped.
                    return;
                }

                PasteData pastData = new PasteData(iPasteRow, iPasteCol, szPasteString);
                PasteDataList.Add(pastData);
            }
        }

        /// <summary>
        /// メニューの更新
        /// </summary>
        /// <param name="type">メニュータイプ</param>
        public int OnUpdateMenu(MenuType type)
        {
            // A menu entry is enabled only by its handler for the active editor control. Without
            // one, args.dwParam1 stays 0 and the menu gets status 0.
            bool bRegistHandler = m_EventTransferInstance.IsRegistHandler(m_llElementID, type, CommonFunction.GetActiveEditorControl(Parent));

            ParamEventArgs args = new ParamEventArgs();
            if (bRegistHandler)
            {
                m_EventTransferInstance.FireHandlerOnUpdate(m_llElementID, type, args);
            }

            return (int)(args.dwParam1);
        }

        /// <summary>
        /// Unlike CheckEditValue, this always checks the given group and repaints, whether or not
        /// the control is visible.
        /// </summary>
        public bool SwitchingCheckParameter(ushort wGroupID)
        {
            bool bAllValid = m_ItemController.CheckEditValue(wGroupID);

            UpdateGrid();

            m_EventTransferInstance.FireEvent<EventParam>(m_llElementID, EventType.SetForegroundItemCategory, 0);

            return bAllValid;
        }

        /// <summary>
        /// Change notifications can arrive after Dispose has cleared the controller, so they are
        /// ignored then.
        /// </summary>
        public void ItemChanged(ItemChangeEventArgs ItemChangeArgs)
        {
            if (null == m_ItemController)
            {
                return;
            }
            m_ItemController.ItemChanged(ItemChangeArgs);
        }

        public void UpdateWindow(ParamEventArgs args)
        {
        }

        /// <summary>
        /// リンクポイント拡張情報の値をリストアする
        /// </summary>
        public void RestoreDefaultLinkPointExtendValue()
        {
            // Runs through the RestoreDefaultLinkPointExtendValue event. The accessor supplies the
            // default target list for the module kind, and the controller restores those items
            // before the grid and the authorization are refreshed.
            ParameterDataAccessor paramAcc = new ParameterDataAccessor();
            if (false == paramAcc.ConnectParameterData(m_llElementID))
            {
                return;
            }

            // 本体モジュール種別,拡張ケーブル種別文字列
            string strModuleKind = string.Empty;
            string strSpecifiesModuleKind = string.Empty;

            EntityAccessor.GetModuleKindStr(m_llElementID, ref strModuleKind, ref strSpecifiesModuleKind);

            // 対象モジュールのデフォルト値を取得
            List<uint> targetLinkPointExtendList = new List<uint>() { };
            paramAcc.GetDefaultTarget_LinkPointExtend(out targetLinkPointExtendList, strModuleKind);

            // リストアを行う
            m_ItemController.RestoreDefaultValue(targetLinkPointExtendList);

            // 表示更新
            UpdateGrid();

            m_EventTransferInstance.FireEvent<EventParam>(m_llElementID, EventType.UpdateDesignAuthorization, 0);
        }

        /// <summary>
        /// ネットワークコンポジションを開くことが出来るかどうか
        /// </summary>
        public bool CheckCanOpenNetCompositionDlg()
        {
            // Decides whether the network composition dialog may open. Selection 0 passes.
            // Selection 1 and any unknown selection fail. Selection 2 passes only when the
            // sub-master setting is non-zero. A candidate that passes must also have setting mode
            // 0. For example, 2 with sub-master 1 and mode 0 opens.
            ParameterItemInfo itemInfo = m_ItemController.GetItemInfo_NodeID(NID.MNET_StationKind);
            uint uiSel = 0;
            itemInfo.GetValueSelectID(ref uiSel);
            bool btRet = true;
            switch (uiSel)
            {
                case 0:// 1:親局
                    btRet = true;
                    break;
                case 1: // 2:並列親局
                    btRet = false;
                    break;
                case 2: // 3:副親局
                    // uiSel is reused here for the sub-master selection, so the value tested below
                    // is no longer the station kind.
                    m_ItemController.GetItemInfo_NodeID(NID.MNET_SubMasterSetting).GetValueSelectID(ref uiSel);
                    if (0 == uiSel) // 1:無し
                    {
                        btRet = false;
                    }
                    else    // 2:有り
                    {
                        btRet = true;
                    }
                    break;
                default:
                    btRet = false;
                    break;
            }

            if (btRet)
            {
                // The setting-mode check applies to every case that passed so far; any mode other
                // than 0 blocks the dialog.
                m_ItemController.GetItemInfo_NodeID(NID.MNET_SettingMode).GetValueSelectID(ref uiSel);
                if (0 == uiSel)// 1:シンプル設定
                {
                    btRet = true;
                }
                else  // 2:拡張または通常設定
                {
                    btRet = false;
                }
            }

            if (btRet==false)
            {
                // One message explains every refusal. The caller only receives false and shows
                // nothing itself.
                string szTitle = StringResource.Instance.GetString(GXW3StringID.IDS_MESGXW_CONTINUE);     // "GX Works3"
                MessageBox.Show(
                    StringResource.Instance.GetString(GXW3StringID.IDS_COMMON_MSG_NET_CCIE_CONPOSITION_NOT_STARTING),
                    szTitle,
                    MessageBoxButtons.OK,
                    MessageBoxIcon.Information
                );
            }
            
            return btRet;
        }

        /// <summary>
        /// ネットワークコンポジションを開く
        /// </summary>
        /// <returns>成功可否</returns>
        public bool OpenNetCompositionDlg()
        {
            // Opens the link editor of the composition setting item and refreshes the grid,
            // because the editor may have written values. Without that item it returns false.
            ParameterItemInfo itemInfo = m_ItemController.GetItemInfo_NodeID(NID.MNET_Composition_Setting);
            if (null == itemInfo)
            {
                return false;
            }
            itemInfo.ShowLinkEditor(this);
            
            UpdateGrid();

            return true;
        }

        /// <summary>
        /// 「IPv4入力(10進表記)」
        /// </summary>
        /// <param name="arg">表示可能かどうかを返す</param>
        public void OnUpdateInputIPAddrHexType10(ParamEventArgs arg)
        {
            // Status bits: 1 when an IP address item is on screen, 2 when the current base is
            // decimal. A shown IP item in Dec gives 3, and no IP item with base Hex gives 0.
            int iSts = 1;
            if (false == m_ItemController.IsShowItemType((TypeItem)(ItemType.IPAddr)))
            {
                iSts = 0;
            }
            iSts |= (m_IPAddrBaseNum == BaseNumber.Dec) ? 2 : 0;

            // <Bitリスト>
            // * 0x1 : IPアドレス入力の項目が画面上に存在するか(存在するならtrue)
            // * 0x2 : IPアドレス入力の基数が「10進数」であるか(そうならtrue)
            arg.dwParam1 = (uint)iSts;
        }
        /// <summary>
        /// 「IPv4入力(10進表記)」
        /// </summary>
        public void OnInputIPAddrHexType10()
        {
            // Only the base changes here. UpdateGrid then rebuilds each IP item's editor and
            // reformats its value through PrepareUpdateCellIPAddr.
            m_IPAddrBaseNum = BaseNumber.Dec;

            UpdateGrid();
        }

        /// <summary>
        /// 「IPv4入力(16進表記)」
        /// </summary>
        /// <param name="arg">表示可能かどうかを返す</param>
        public void OnUpdateInputIPAddrHexType16(ParamEventArgs arg)
        {
            // Mirrors the decimal variant. Bit 2 is set when the base is hexadecimal, so exactly
            // one of the two menu entries reports the checked bit.
            int iSts = 1;
            if (false == m_ItemController.IsShowItemType((TypeItem)(ItemType.IPAddr)))
            {
                iSts = 0;
            }
            iSts |= (m_IPAddrBaseNum == BaseNumber.Hex) ? 2 : 0;

            // <Bitリスト>
            // * 0x1 : IPアドレス入力の項目が画面上に存在するか(存在するならtrue)
            // * 0x2 : IPアドレス入力の基数が「16進数」であるか(そうならtrue)
            arg.dwParam1 = (uint)iSts;
        }
        /// <summary>
        /// 「IPv4入力(16進表記)」
        /// </summary>
        public void OnInputIPAddrHexType16()
        {
            // Switches the shared base to hexadecimal and repaints, which applies the new base to
            // every IP item's value and editor.
            m_IPAddrBaseNum = BaseNumber.Hex;

            UpdateGrid();
        }

	    //
        // private メソッド
        //
        private void ParameterGrid_StartEdit(object sender, RowColEventArgs e)
        {
            // Header cells never start editing. Data rows need an item ID in UserData, because the
            // cast below would fail without one.
            if ((e.Col < FlexGrid.Cols.Fixed) || (e.Row < FlexGrid.Rows.Fixed))
            {										// ヘッダ部の場合
                return;								// エディット操作を行なわない
            }

            ParameterItemInfo itemInfo = m_ItemController.GetItemInfo_ItemID((uint)FlexGrid.Rows[e.Row].UserData);

            // 編集開始時にIPアドレス編集ダイアログに基数指定を行う
            if (ItemType.IPAddr == itemInfo.ItemType)
            {
                // The IP editor is rebuilt at edit start so it uses the current base even if the
                // base changed after the last UpdateGrid.
                CellStyle cellStyle = FlexGrid.GetCellStyle(e.Row, e.Col);
                cellStyle.Editor = new IPAddressControl(itemInfo.EditorType, m_IPAddrBaseNum);
                FlexGrid.SetCellStyle(e.Row, e.Col, cellStyle);
            }

            // ContextMenu を無効化
            FlexGrid.Editor.ContextMenu = new ContextMenu();
            // Resets Enter to move across on every edit start. ParameterGrid_ValidateEdit switches
            // it to None after rejected input.
            FlexGrid.KeyActionEnterEx = KeyActionEnum.MoveAcross;

            if (false == itemInfo.ItemValid || itemInfo.ReadOnly)
            {
                // Invalid and read-only items keep their cell but never open an editor. The steps
                // after this, expansion and unit stripping, are skipped.
                e.Cancel = true;									// エディットボックスを開かない
                return;
            }

            // 対象項目が非表示なら、親要素を展開する
            if (false == FlexGrid.Rows[e.Row].Node.Row.IsVisible)
            {
                // Editing a row inside a collapsed folder expands every ancestor from the top
                // down, so the edited row becomes visible.
                ExpandParentItem(FlexGrid.Rows[e.Row].Node.Parent);
            }

            // 数値項目で単位文字列が含まれていた場合は取り除く
            if (!string.IsNullOrEmpty(itemInfo.UnitStr))
            {
                string szTemp = FlexGrid.GetData(e.Row, e.Col).ToString();
                int index = szTemp.IndexOf(itemInfo.UnitStr);
                if (-1 != index)
                {
                    // The unit and the one character before it are removed, for example "100 ms"
                    // with unit "ms" becomes "100". Only the first occurrence of the unit is
                    // removed.
                    szTemp = szTemp.Remove(index - 1, itemInfo.UnitStr.Length + 1);
                    FlexGrid[e.Row, e.Col] = szTemp;
                }
            }
        }

        //
        // ValidateEditイベント
        //
        private void ParameterGrid_ValidateEdit(object sender, ValidateEditEventArgs e)
        {
            // 非表示なら処理をしない
            if (false == this.Visible)
            {
                // Validation is skipped while the control is hidden, so no value is written and no
                // operation is registered.
                return;
            }

            if ((e.Col < FlexGrid.Cols.Fixed) || (e.Row < FlexGrid.Rows.Fixed))
            {										// ヘッダ部の場合
                return;								// エディット操作を行なわない
            }

            ParameterItemInfo itemInfo = m_ItemController.GetItemInfo_ItemID((uint)FlexGrid.Rows[e.Row].UserData);
            string		editText = FlexGrid.Editor.Text;	// 編集テキストを取得
            
            // CheckInputString may rewrite editText through ref. On rejection nothing is stored,
            // and Enter stops moving to the next cell until the next edit start resets it.
            if (false == m_ItemController.CheckInputString((uint)FlexGrid.Rows[e.Row].UserData, ref editText))
            {
                FlexGrid.KeyActionEnterEx = KeyActionEnum.None;
                return;
            }

            // The value is written before the operation is built. editData keeps the old and new
            // values so that undo can reverse them.
            EdittingData editData = itemInfo.SetValueString(editText);

            // A changed Q-series label combo also writes its selected ID, as a decimal string,
            // into the synchronized partner item. Both changes go into one OperationData, and both
            // node IDs are offered for registration.
            if (SeriesType.Qseries == m_iPattern &&
	            ItemType.LabelCombo == itemInfo.ItemType&&
                editData.IsEditting())
            {			                            // ラベルコンボの値が編集された場合
                OperationData operationData = new OperationData();
                operationData.EditorControl = this;
                operationData.EditGroup = itemInfo.GroupID;

                operationData.AddData(editData);

                HashSet<uint>	registNodeList = new HashSet<uint>();
                registNodeList.Add(itemInfo.NodeID);

                ParameterItemInfoComboUIntSync itemInfoSync = itemInfo as ParameterItemInfoComboUIntSync;
                ParameterItemInfo itemInfoLink = m_ItemController.GetItemInfo_NodeIDWithOutSync(itemInfoSync.NodeIDSync);
                uint dwParam = 0;
                itemInfo.GetValueSelectID(ref dwParam);
                // 同期先へのデータの登録
                editData = itemInfoLink.SetValueString(dwParam.ToString());

                if (editData.IsEditting())
                {
                    operationData.AddData(editData);
                    registNodeList.Add(itemInfoLink.NodeID);
                }

                // The controller decides whether the changed nodes may be registered. If so, the
                // operation goes onto the stack; otherwise a cancel event is raised and the edit
                // is discarded.
                if (m_ItemController.NotifyRegistOperationData(registNodeList))
                {
                    // スタックへ登録するイベント通知を行う
                    m_EventTransferInstance.FireEvent<OperationData>(m_llElementID, EventType.NotifyRegistOperationData, operationData);
                }
                else
                {
                    // 編集無視する
                    m_EventTransferInstance.FireEvent<EventParam>(m_llElementID, EventType.CancelModifyData, 0);
                }
            }
            else
            {
                // An ordinary item is registered only when its value actually changed, so
                // confirming an unchanged cell leaves the stack alone.
                if (editData.IsEditting())
                {
                    OperationData operationData = new OperationData();
                    operationData.EditorControl = this;
                    operationData.EditGroup = itemInfo.GroupID;
                    operationData.AddData(editData);

                    HashSet<uint>	registNodeList = new HashSet<uint>();
                    registNodeList.Add(itemInfo.NodeID);
                    if (m_ItemController.NotifyRegistOperationData(registNodeList))
                    {
                        // スタックへ登録するイベント通知を行う
                        m_EventTransferInstance.FireEvent<OperationData>(m_llElementID, EventType.NotifyRegistOperationData, operationData);
                    }
                    else
                    {
                        // 編集無視する
                        m_EventTransferInstance.FireEvent<EventParam>(m_llElementID, EventType.CancelModifyData, 0);
                    }
                }
            }
        }

        //
        // AfterEditイベント
        //
        private void ParameterGrid_AfterEdit(object sender, RowColEventArgs e)
        {
            // Runs after each edit and again through LeaveEdit. It re-evaluates dependent
            // validity, checks Q capacity consistency, repaints, and requests an authorization
            // update.
            if ((e.Col < FlexGrid.Cols.Fixed) || (e.Row < FlexGrid.Rows.Fixed))
            {										// ヘッダ部の場合
                return;								// エディット操作を行なわない
            }

            ParameterItemInfo itemInfo = m_ItemController.GetItemInfo_ItemID((uint)FlexGrid.Rows[e.Row].UserData);

            m_ItemController.ChangeValiableItem(itemInfo.ItemID);

            // Qシリーズの入力容量のItemの場合、デバイスエリアとの整合をとる。
            CheckInputCapacityInfo(itemInfo);

            // 表示を更新
            UpdateGrid();

            m_EventTransferInstance.FireEvent<EventParam>(m_llElementID, EventType.UpdateDesignAuthorization, 0);

            // The Q series reports the edited item and module kind so the owner can move panel
            // focus, as a selection change does.
            if (SeriesType.Qseries == m_iPattern)
            {
                // 自局モジュール種別文字列を取得
                string strModuleKind = "";
                string strConnectModuleKind = "";
                EntityAccessor.GetModuleKindStr(m_llElementID, ref strModuleKind, ref strConnectModuleKind);

                ParamEventArgs arg = new ParamEventArgs();
                arg.dwParam1 = itemInfo.ItemID;
                arg.String = strModuleKind;
                m_EventTransferInstance.FireEvent<ParamEventArgs>(m_llElementID, EventType.JumpPanelFocusForSelectItemEvent, arg);
            }
        }

        private void ParameterGrid_LeaveEdit(object sender, RowColEventArgs e)
        {
			// Leaving the editor runs the same post-edit processing as AfterEdit.
			ParameterGrid_AfterEdit(sender, e);
        }


        /// <summary>
        /// Restores the header font of the row the selection leaves: bold for top-level rows,
        /// regular otherwise. The bounds check guards ranges outside the grid, and row 0, the
        /// header, keeps its style.
        /// </summary>
        private void ParameterGrid_BeforeSelChange(object sender, RangeEventArgs e)
        {
            if (0 <= e.OldRange.TopRow && 
                 0 <= e.OldRange.LeftCol &&
                 (e.OldRange.TopRow + 1) <= FlexGrid.Rows.Count && 
                 (e.OldRange.LeftCol + 1) <= FlexGrid.Cols.Count)
            {
                if (0 < e.OldRange.TopRow )
                {
                    if (FlexGrid.Rows[e.OldRange.TopRow].Node.Level == TreeTopLevel)
                    {
                        FlexGrid.Rows[e.OldRange.TopRow].StyleFixedNew.Font = new Font(DefaultFont, FontStyle.Bold);
                    }
                    else
                    {
                        FlexGrid.Rows[e.OldRange.TopRow].StyleFixedNew.Font = new Font(DefaultFont, FontStyle.Regular);
                    }
                }
            }

            return;
        }

        /// <summary>
        /// Marks the new top row's header bold italic. A selection outside the grid exits at once.
        /// A multi-row selection or a row without an item ID updates only the font and raises no
        /// events.
        /// </summary>
        private void ParameterGrid_AfterSelChange(object sender, RangeEventArgs e)
        {
            if (0 <= e.NewRange.TopRow && 
                 0 <= e.NewRange.LeftCol &&
                 (e.NewRange.TopRow + 1) <= FlexGrid.Rows.Count && 
                 (e.NewRange.LeftCol + 1) <= FlexGrid.Cols.Count)
            {
                if (0 < e.NewRange.TopRow )
                {
                    FlexGrid.Rows[e.NewRange.TopRow].StyleFixedNew.Font = new Font(DefaultFont, FontStyle.Bold | FontStyle.Italic);
                }
            }
            else
            {
                return;
            }

            if (e.NewRange.TopRow != e.NewRange.BottomRow)
            {									// 複数選択されている場合は
                return;
            }

            if(null == FlexGrid.Rows[e.NewRange.TopRow].UserData)
            {
                return;
            }

            // A single data row selection raises the category, description and, for the Q series,
            // panel focus events, all derived from the row's item ID.
            m_EventTransferInstance.FireEvent<ushort>(m_llElementID,
                                       EventType.SetCategory,
                                       m_ItemController.GetItemInfo_ItemID((uint)FlexGrid.Rows[e.NewRange.TopRow].UserData).CategoryID);

            // 説明ビューを更新
            m_EventTransferInstance.FireEvent<string>(m_llElementID,
                                       EventType.OnDescription,
                                       m_ItemController.GetItemInfo_ItemID((uint)FlexGrid.Rows[e.NewRange.TopRow].UserData).GetDescription());

            if (SeriesType.Qseries == m_iPattern)
            {
                // 自局モジュール種別文字列を取得
                string strModuleKind = "";
                string strConnectModuleKind = "";
                EntityAccessor.GetModuleKindStr(m_llElementID, ref strModuleKind, ref strConnectModuleKind);

                ParamEventArgs arg = new ParamEventArgs();
                arg.dwParam1 = (uint)FlexGrid.Rows[e.NewRange.TopRow].UserData;
                arg.String = strModuleKind;
                m_EventTransferInstance.FireEvent<ParamEventArgs>(m_llElementID, EventType.JumpPanelFocusForSelectItemEvent, arg);
            }
        }

        /// <summary>
        /// Password-type items are drawn with asterisks of the same length, for example "abc"
        /// becomes "***". The stored cell value is not changed.
        /// </summary>
        private void ParameterGrid_OwnerDraw(object sender, OwnerDrawCellEventArgs e)
        {
            if(null != FlexGrid.Rows[e.Row].UserData)
            {
                if (FlexGrid.Cols.Fixed <= e.Col)
                {
                    ParameterItemInfo itemInfo = m_ItemController.GetItemInfo_ItemID((uint)FlexGrid.Rows[e.Row].UserData);
                    if (itemInfo.ItemType == ItemType.PasswordText ||
                        itemInfo.ItemType == ItemType.PasswordCombo ||
                        itemInfo.ItemType == ItemType.ComboPassword ||
                        itemInfo.ItemType == ItemType.ComboPasswordExtend)
                    {
                        e.Text = new string('*', e.Text.Length);
                    }
                }
            }

            // The cell is drawn first and border lines are added on top. Handled is set at the end
            // so the grid does not draw the cell again.
            e.DrawCell();

            if (e.Row == HeaderRow)
            {
                // Header cells get right and bottom lines inset by the pen width in the fixed-area
                // colour. Data cells get a right line, and only value-column cells get a bottom
                // line.
                Pen pen = new Pen(ColorDefine.Boder_Color_Fixed, 1);

                // 右線描画
                float fRight = e.Bounds.Right - pen.Width;
                e.Graphics.DrawLine(pen, fRight, e.Bounds.Top, fRight, e.Bounds.Bottom - pen.Width);

                // 下線描画
                float fBottom = e.Bounds.Bottom - pen.Width;
                e.Graphics.DrawLine(pen, e.Bounds.Left, fBottom, e.Bounds.Right, fBottom);
            }
            else
            {
                Pen pen = new Pen(ColorDefine.Boder_Color_Default, 1);

                // 右線描画
                float fRight = e.Bounds.Right - pen.Width;
                e.Graphics.DrawLine(pen, fRight, e.Bounds.Top, fRight, e.Bounds.Bottom);

                // 下線描画
                if (DataCol <= e.Col)
                {
                    float fBottom = e.Bounds.Bottom - pen.Width;
                    e.Graphics.DrawLine(pen, e.Bounds.Left, fBottom, e.Bounds.Right, fBottom);
                }
            }

            // A horizontal line is added under any data row whose next row is top level,
            // separating top-level groups across both columns.
            if (HeaderRow < e.Row &&
                e.Row + 1 < FlexGrid.Rows.Count &&
                FlexGrid.Rows[e.Row + 1].Node.Level == TreeTopLevel)
            {
                Pen pen = new Pen(ColorDefine.Boder_Color_Default, 1);

                // 下線描画（次の行がLevel:0の場合）
                float fBottom = e.Bounds.Bottom - pen.Width;
                e.Graphics.DrawLine(pen, e.Bounds.Left, fBottom, e.Bounds.Right, fBottom);
            }

            e.Handled = true;
        }

        //
        // FlexGrid.KeypressEvent
        //
        private void ParameterGrid_KeyPressEdit(object sender, KeyPressEditEventArgs e)
        {
            // Rows without an item ID and non-numeric items accept every key. Key filtering
            // applies only to numeric items.
            if (null == FlexGrid.Rows[e.Row].UserData)
            {
                return;
            }

            // 数値項目では0～9と制御文字以外のものは遮断する
            ParameterItemInfo itemInfo = m_ItemController.GetItemInfo_ItemID((uint)FlexGrid.Rows[e.Row].UserData);

            if (false == itemInfo.IsNumericItem())
            {
                return;
            }

            // Code 0x07, backspace and Enter always pass, so editing keys and commit still work in
            // numeric cells.
            if (0x07 == e.KeyChar ||
                0x08 == e.KeyChar ||	// バックスペース
                0x0D == e.KeyChar)		// Enter
            {
                return;
            }

            // A non-digit is blocked unless it is '.' for a decimal item or '+' or '-' for a
            // signed item. '-' in an unsigned integer cell, for example, is rejected.
            if ('0' > e.KeyChar ||
                 '9' < e.KeyChar)
            {
                e.Handled = true;

                // 小数項目なら小数点を許可
                if (itemInfo.IsDecimalItem() && '.' == e.KeyChar)
                {
                    e.Handled = false;
                }

                if (itemInfo.IsSignedItem())
                {
                    if ('+' == e.KeyChar || '-' == e.KeyChar)
                    {
                        e.Handled = false;
                    }
                }

                return;
            }
        }

        //
        // FlexGrid.KeyupEvent
        //
        private void ParameterGrid_KeyUp(object sender, KeyEventArgs e)
        {
            // Delete restores defaults for the selected rows. It first expands the parent folders
            // of the first selected row if that row is hidden.
            if (Keys.Delete == e.KeyCode)
            {
                // 対象項目が非表示なら、親要素を展開する
                if (false == FlexGrid.Rows[FlexGrid.Selection.r1].Node.Row.IsVisible)
                {
                    ExpandParentItem(FlexGrid.Rows[FlexGrid.Selection.r1].Node.Parent);
                }
                RestoreDefaultCellRange();
                return;
            }

            // The menu key opens the context menu at the bottom-left of the first selected cell.
            // Cell coordinates are converted to screen coordinates first, as mouse clicks use.
            if (Keys.Apps == e.KeyCode)
            {
                // ショートカットメニューを表示する
                Rectangle rc = FlexGrid.GetCellRect(FlexGrid.Selection.r1, FlexGrid.Selection.c1);

                // クライアント座標をスクリーン座標へ変換
                Rectangle rcScreen = FlexGrid.RectangleToScreen(rc);

                // 現在選択しているセルの左下座標を渡す
                m_EventTransferInstance.FireEvent<Point>(m_llElementID, 
                                        EventType.ShowContextMenu,
                                        new Point(rcScreen.Left, rcScreen.Bottom));

                return;
            }
        }

        /// <summary>
        /// The element is looked up on every key press. The provider is disposed by the using
        /// block, and an unknown element ignores the key.
        /// </summary>
        private void ParameterGrid_KeyDown(object sender, KeyEventArgs e)
        {
            IElement element = null;
            using (EntityProvider prvdr = new EntityProvider())
            {
                ulong nID = m_llElementID;
                element = prvdr.FindElement(nID);
            }
            if (null == element)
            {
                return;
            }

            // Only these two elements turn Ctrl shortcuts into category-range events. KeyData must
            // match exactly, so Ctrl+Shift+C does not count as Ctrl+C.
            if ("MultiCpuSettings" == element.Name || 
                "SynchroSettings" == element.Name)
            {
                if ((Keys.C | Keys.Control) == e.KeyData)
                {
                    // Ctrl+Cキー
                    m_EventTransferInstance.FireEvent<EventParam>(m_llElementID, EventType.SetCopyTargetCellRangeFormCategory, 0);
                }
                else if ((Keys.V | Keys.Control) == e.KeyData)
                {
                    // Ctrl+Vキー
                    m_EventTransferInstance.FireEvent<EventParam>(m_llElementID, EventType.SetBasePasteCellRangeFormCategory, 0);
                }
                else if ((Keys.X | Keys.Control) == e.KeyData)
                {
                    // Ctrl+Xキー
                    m_EventTransferInstance.FireEvent<EventParam>(m_llElementID, EventType.SetMoveTargetCellRangeFormCategory, 0);
                }
                else if ((Keys.Z | Keys.Control) == e.KeyData)
                {
                    // Ctrl+Zキー
                    m_EventTransferInstance.FireEvent<EventParam>(m_llElementID, EventType.PressUndoOperation, 0);
                }
                else if ((Keys.Y | Keys.Control) == e.KeyData)
                {
                    // Ctrl+Yキー
                    m_EventTransferInstance.FireEvent<EventParam>(m_llElementID, EventType.PressRepeatOperation, 0);
                }
            }
        }

        //
        // KeyDownEditイベント
        //
        private void ParameterGrid_KeyDownEdit(object sender, KeyEditEventArgs e)
        {
            // Alt+Enter is swallowed while editing, so it neither commits nor leaves the editor.
            if (Keys.Return == e.KeyCode && e.Alt)
            {
                // Alt+Enterは無効
                e.Handled = true;
                return;
            }
        }

        /// <summary>
        /// Every column width is saved under the group now shown. SwitchingShowGroup later restores
        /// only column 0 from this list.
        /// </summary>
        private void ParameterGrid_AfterResizeColumn(object sender, RowColEventArgs e)
        {
            List<int> colInfo = new List<int>();
            for (int i = 0; i < FlexGrid.Cols.Count; i++)
            {
                colInfo.Add(FlexGrid.Cols[i].Width);
            }

            m_WindowPlacement.SetAtColWidthInfo(m_ItemController.GetDispGroupID(), colInfo);
        }

        /// <summary>
        /// Clicking a cell's "..." button opens the item's link editor, but only on data rows that
        /// carry an item ID and only for valid items.
        /// </summary>
        private void ParameterGrid_CellButtonClick(object sender, RowColEventArgs e)
        {
            if ((e.Col < FlexGrid.Cols.Fixed) || (e.Row < FlexGrid.Rows.Fixed))
            {										// ヘッダ部の場合
                return;								// 入力支援ビューを開かない
            }

            if (null == FlexGrid.Rows[e.Row].UserData)
            {
                return;
            }

            ParameterItemInfo itemInfo = m_ItemController.GetItemInfo_ItemID((uint)FlexGrid.Rows[e.Row].UserData);

            // 無効項目では開かない
            if(false == itemInfo.ItemValid)
            {
                return;
            }

            // 対象の入力支援ビューを開く
            itemInfo.ShowLinkEditor(this);

            UpdateGrid();
        }

        /// <summary>
        /// Right-click positions are converted with this control's PointToScreen. FlexGrid fills
        /// the control from (0,0), so that equals the grid's own coordinates.
        /// </summary>
        private void ParameterGrid_MouseUp(object sender, MouseEventArgs e)
        {
            if (MouseButtons.Right == e.Button)
            {
                Point pt = this.PointToScreen(new Point(e.X, e.Y));
                m_EventTransferInstance.FireEvent<Point>(m_llElementID, EventType.ShowContextMenu, pt);
            }
        }

        /// <summary>
        /// FlexGrid操作開始処理
        /// </summary>
        protected void FlexGrid_BeginUpdate()
        {
            // Example: counter 0 calls BeginUpdate and becomes 1; a nested call makes it 2. A
            // negative counter is treated as 0.
            if( 0 >= m_iSuspendCount )
            {
                FlexGrid.BeginUpdate();
                m_iSuspendCount = 1;
                return;
            }
            ++m_iSuspendCount;
        }

        /// <summary>
        /// FlexGrid操作終了処理
        /// </summary>
        protected void FlexGrid_EndUpdate()
        {
            // With counter 2 this only lowers it to 1. With 1, or any lower value, it resets to 0
            // and resumes painting.
            if( 1 < m_iSuspendCount )
            {
                --m_iSuspendCount;
                return;
            }
            m_iSuspendCount = 0;
            FlexGrid.EndUpdate();
        }

        /// <summary>
        /// ダブルクリックイベント
        /// </summary>
        /// <param name="sender">イベント送信側のオブジェクト</param>
        /// <param name="e">イベント</param>
        private void FlexGrid_MouseDoubleClick(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            // Only left double-clicks on data rows count. On a folder row the value column is
            // selected from the folder row down to its last descendant row.
            if (MouseButtons.Left != e.Button)
            {
                return;
            }

            // どのセルかを見る
            HitTestInfo hitTestInfo = FlexGrid.HitTest(e.X, e.Y);
            if (hitTestInfo.Row < FlexGrid.Rows.Fixed)
            {
                // 固定行ならば処理しない
                return;
            }

            ParameterItemInfo parameterItemInfo = m_ItemController.GetItemInfo_ItemID((uint)FlexGrid.Rows[hitTestInfo.Row].UserData);
            if (ItemType.Folder == parameterItemInfo.ItemType)
            {
                // 配下の行を特定し、選択状態にする
                List<int> allChildRowNo = new List<int>();
                // CollectChildsRowNo visits the subtree depth-first in row order, so its last
                // entry is the bottom row under the folder.
                CollectChildsRowNo(FlexGrid.Rows[hitTestInfo.Row], ref allChildRowNo);
                if (allChildRowNo.Count > 0)
                {
                    FlexGrid.Select(hitTestInfo.Row, 1/*Value列Row開始*/, allChildRowNo[allChildRowNo.Count - 1], 1/*Value列Row終了*/);
                }
            }

            // 無効項目では処理しない
            if (false == parameterItemInfo.ItemValid)
            {
                return;
            }

            // These item types open their link editor on double-click, and the grid is refreshed
            // afterwards. Folder rows are not in the list, so after selecting their children
            // nothing more happens.
            if (ItemType.ComboModifyDialog == parameterItemInfo.ItemType ||
                ItemType.ModifyDialog == parameterItemInfo.ItemType ||
                ItemType.LinkPointModifyButtonDeleg == parameterItemInfo.ItemType ||
                ItemType.ExtendPointModifyButtonDeleg == parameterItemInfo.ItemType ||
                ItemType.ExtendPointModifyDialog == parameterItemInfo.ItemType ||
                ItemType.LnkOpenButton == parameterItemInfo.ItemType ||
                ItemType.UInt32ComboDialog == parameterItemInfo.ItemType ||
                ItemType.ComboToolEditor == parameterItemInfo.ItemType ||
                ItemType.SetDeviceRangeDeleg == parameterItemInfo.ItemType ||
                ItemType.SetLatchRangeDeleg == parameterItemInfo.ItemType ||
                ItemType.ComboWithLink == parameterItemInfo.ItemType)
            {
                // 対象の入力支援ビューを開く
                parameterItemInfo.ShowLinkEditor(this);

                UpdateGrid();
            }
        }

        /// <summary>
        /// 入力セル作成イベント
        /// </summary>
        /// <param name="sender">イベント送信側のオブジェクト</param>
        /// <param name="e">イベント</param>
        private void ParameterGrid_SetupEditor(object sender, RowColEventArgs e)
        {
            // 固定セルの場合は処理しません
            if ((e.Col < FlexGrid.Cols.Fixed) || (e.Row < FlexGrid.Rows.Fixed))
            {
                // The editor is prepared before it appears. Only a TextBox editor on a data row
                // gets its settings, so combo and IP editors are left untouched.
                return;
            }

            if (null == FlexGrid.Rows[e.Row].UserData)
            {
                return;
            }

            TextBox textbox = FlexGrid.Editor as TextBox;

            if (textbox != null)
            {
                ParameterItemInfo parameterItemInfo = m_ItemController.GetItemInfo_ItemID((uint)FlexGrid.Rows[e.Row].UserData);

                // 編集ボックスが表示される前に設定変更するプロパティはここで実施する
                if (parameterItemInfo.ItemType == ItemType.PasswordText ||
                    parameterItemInfo.ItemType == ItemType.PasswordCombo ||
                    parameterItemInfo.ItemType == ItemType.ComboPassword ||
                    parameterItemInfo.ItemType == ItemType.ComboPasswordExtend)
                {
                    // Password items mask typed text with '*', and all other items explicitly
                    // reset the mask, because the same TextBox editor is reused across rows.
                    textbox.PasswordChar = '*';
                }
                else
                {
                    textbox.PasswordChar = '\0';
                }
                // 入力文字数を制限しない
                textbox.MaxLength = 0;
            }
        }

        /// <summary>
        /// FlexGridの構築
        /// </summary>
        private void BuildGrid()
        {
            // The three edit handlers are detached while the rows are cleared and attached again
            // before rows are added. That keeps exactly one subscription each and stops them
            // running during teardown.
            FlexGrid_BeginUpdate();
            try
            {
                FlexGrid.ValidateEdit -= new ValidateEditEventHandler(ParameterGrid_ValidateEdit);
                FlexGrid.AfterEdit -= new RowColEventHandler(ParameterGrid_AfterEdit);
                FlexGrid.LeaveEdit -= new RowColEventHandler(ParameterGrid_LeaveEdit);
                // 行見出しのスタイルをクリア
                for (int i = FlexGrid.Rows.Fixed; i < FlexGrid.Rows.Count - 1; i++)
                {
                    // Clears the fixed-column styles of the data rows so that fonts and colours
                    // from the previous group do not linger.
                    FlexGrid.Rows[i].StyleFixedNew.Clear();
                }

                // Removes the named per-item styles that BuildCell created, keyed by item ID, so a
                // rebuild starts from an empty style set.
                FlexGrid.Styles.Clear();

                FlexGrid.Clear();

                // 固定行以外の行を削除する
                FlexGrid.Rows.RemoveRange(FlexGrid.Rows.Fixed, FlexGrid.Rows.Count - FlexGrid.Rows.Fixed);

                FlexGrid.ValidateEdit += new ValidateEditEventHandler(ParameterGrid_ValidateEdit);
                FlexGrid.AfterEdit += new RowColEventHandler(ParameterGrid_AfterEdit);
                FlexGrid.LeaveEdit += new RowColEventHandler(ParameterGrid_LeaveEdit);

                // ヘッダ文字を設定
                FlexGrid.Cols[TitleCol].Caption = StringResource.Instance.GetString(GXW3StringID.IDS_KOR_ITEM);
                FlexGrid.Cols[DataCol].Caption = StringResource.Instance.GetString(GXW3StringID.IDS_KOR_VALUE);

                // ヘッダのテキスト位置を中央に合わせる
                FlexGrid.Cols[TitleCol].TextAlignFixed = TextAlignEnum.CenterCenter;
                FlexGrid.Cols[DataCol].TextAlignFixed = TextAlignEnum.CenterCenter;

                // メインループ
                foreach (ParameterItemInfo itemInfo in m_ItemController)
                {
                    // Items whose DispCol and DispRow are both -1 get no row. Others are inserted
                    // at DispRow, indented by ItemLevel, and tied to their item through UserData,
                    // which every lookup in this control relies on.
                    if (-1 != itemInfo.DispCol || -1 != itemInfo.DispRow)
                    {
                        Row row = FlexGrid.AddItem(itemInfo.ItemName, itemInfo.DispRow);
                        row.IsNode = true;
                        row.Node.Level = (int)itemInfo.ItemLevel;

                        // Top-level rows get bold headers. ParameterGrid_BeforeSelChange relies on
                        // the same level rule when it restores fonts.
                        if (0 == row.Node.Level)
                        {
                            row.StyleFixedNew.Font = new Font(DefaultFont, FontStyle.Bold );
                        }
                        row.StyleFixedNew.BackColor = BackColorDictionary.GetColor(itemInfo.Display);
                        row.StyleFixedNew.Border.Direction = BorderDirEnum.Horizontal;
                        row.StyleFixedNew.Border.Color = ColorDefine.BackColor_Control;

                        BuildCell(itemInfo, itemInfo.DispRow);
                        row.UserData = itemInfo.ItemID;
                        if (itemInfo.Hide)
                        {
                            // Hidden items keep a row so that their UserData still maps, but the
                            // row is invisible. Copy, paste and restore skip invisible rows.
                            FlexGrid.Rows[itemInfo.DispRow].Visible = false;
                        }
                    }
                }
            }
            finally
            {
                FlexGrid_EndUpdate();
            }
        }

        /// <summary>
        /// Cell作成
        /// </summary>
        /// <param name="itemInfo">作成内容が含まれる項目情報</param>
        /// <param name="iRow">作成領域</param>
        private void BuildCell(ParameterItemInfo itemInfo, int iRow)
        {
            // Chooses each value cell's editor style from the item type. Every non-folder case
            // creates a named style keyed by the item ID, which UpdateCell later recolours.
            switch (itemInfo.ItemType)
            {
                case ItemType.Folder:               // フォルダ
                    // Folder rows cannot be edited and get an empty placeholder value. UpdateCell
                    // skips them, so this stays their only content.
                    FlexGrid.Rows[iRow].AllowEditing = false;				// 編集有無を無効
                    FlexGrid.Rows[iRow].DataType = typeof(string);			// データ型が文字型
                    FlexGrid.Rows[iRow].TextAlign = TextAlignEnum.LeftCenter;	// 左寄り
                    FlexGrid.Rows[iRow].TextAlignFixed = TextAlignEnum.LeftTop;	// Fixed行見出しを左寄り
                    FlexGrid.Rows[iRow].StyleNew.BackColor = ColorDefine.BackColor_Control;
                    FlexGrid.Rows[iRow].StyleNew.Font = new Font(DefaultFont, FontStyle.Bold);
                    // ダミーのデータをセットする
                    FlexGrid[iRow, DataCol] = "";
                    break;

                #region コンボ編集型

                case ItemType.Combo:
                case ItemType.Combo_NOTNULL:
                case ItemType.LabelWithinRangeCombo:
                case ItemType.DeviceComboInfo:
                case ItemType.LabelCombo:
                    {
                        // コンボボックス型の場合はデータ一覧を作成
                        string	szComboKind = "";
                        for (int i = 0; i < itemInfo.ComboInfo.Count; i++)
                        {
                            // Combo entries are joined with a trailing '|', for example "Yes" and
                            // "No" become "Yes|No|", which the grid reads as its drop-down list.
                            szComboKind += itemInfo.ComboInfo[i].szItemName + "|";    // | で区切ってコンボボックスのリストを設定
                        }

                        CellStyle cellStyle = FlexGrid.Styles.Add(itemInfo.ItemID.ToString());
                        cellStyle.ComboList = szComboKind;				// コンボリストを設定
                        cellStyle.DataType = typeof(string);			// データ型が文字型
                        cellStyle.TextAlign = TextAlignEnum.LeftCenter;	// 左寄り
                        FlexGrid.SetCellStyle(iRow, DataCol, cellStyle);
                        break;
                    }

                #endregion

                #region ボタン編集型

                case ItemType.ComboModifyDialog:
                case ItemType.ModifyDialog:
                case ItemType.ExtendPointModifyDialog:
                case ItemType.LnkOpenButton:
                case ItemType.LinkPointModifyButtonDeleg:
                case ItemType.ExtendPointModifyButtonDeleg:
                case ItemType.LabelModifyDialog:
                case ItemType.UInt32ComboDialog:
                case ItemType.ComboToolEditor:
                case ItemType.SetDeviceRangeDeleg:
                case ItemType.SetLatchRangeDeleg:
                case ItemType.ComboWithLink:
                                                            // ボタンを用意
                    {
                        CellStyle cellStyle = FlexGrid.Styles.Add(itemInfo.ItemID.ToString());
                        cellStyle.DataType = typeof(string);			// データ型が文字型
                        // A ComboList of "..." gives the cell an ellipsis button that raises
                        // CellButtonClick, which opens the item's link editor.
                        cellStyle.ComboList = "...";					// ボタンを作成
                        cellStyle.TextAlign = TextAlignEnum.LeftCenter;	// 左寄り
                        FlexGrid.SetCellStyle(iRow, DataCol, cellStyle);
                        break;
                    }

                #endregion

                case ItemType.IPAddr:								// IPアドレス入力用編集ダイアログ
                    {
                        CellStyle cellStyle = FlexGrid.Styles.Add(itemInfo.ItemID.ToString());
                        // IP items get a custom editor built with the current base. UpdateCell
                        // replaces it whenever the base or the values change.
                        cellStyle.Editor = new IPAddressControl(itemInfo.EditorType, m_IPAddrBaseNum);
                        FlexGrid.SetCellStyle(iRow, DataCol, cellStyle);
                        break;
                    }

                case ItemType.LabelEtcCombo:
                    {
                        CellStyle cellStyle = FlexGrid.Styles.Add(itemInfo.ItemID.ToString());
                        cellStyle.DataType = typeof(string);			// データ型が文字型
                        cellStyle.TextAlign = TextAlignEnum.LeftCenter;	// 左寄り
                        FlexGrid.SetCellStyle(iRow, DataCol, cellStyle);
                        break;
                    }

                default:
                    {
                        CellStyle cellStyle = FlexGrid.Styles.Add(itemInfo.ItemID.ToString());
                        cellStyle.DataType = typeof(string);			// データ型が文字型
                        cellStyle.TextAlign = TextAlignEnum.LeftCenter;	// 左寄り
                        FlexGrid.SetCellStyle(iRow, DataCol, cellStyle);
                        break;
                    }
            }
        }

        /// <summary>
        /// Cell更新
        /// </summary>
        public void UpdateGrid()
        {
            // Totals are recomputed before any cell is written, because total items read values
            // the cells display. Every row with an item ID is refreshed in place.
            FlexGrid_BeginUpdate();
            try
            {
                // Total部の計算
                m_ItemController.UpdateTotalItem();

                foreach (Row rowData in FlexGrid.Rows)
                {
                    if (null != rowData.UserData)
                    {
                        UpdateCell((uint)rowData.UserData);
                    }
                }
            }
            finally
            {
                FlexGrid_EndUpdate();
            }
        }

        /// <summary>
        /// Cell更新
        /// </summary>
        /// <param name="dwItemID">作成内容が含まれる項目ID</param>
        private void UpdateCell(uint dwItemID)
        {
            // Value cell colour precedence: LabelEtcCombo is always TotalArea. LinkPointStatus is
            // TotalArea unless it has an error, which wins, or is invalid. Any other item is
            // Invalid before Error before Default, and otherwise colorIndex stays 0.
            ParameterItemInfo itemInfo = m_ItemController.GetItemInfo_ItemID(dwItemID);

            if (-1 != itemInfo.DispCol || -1 != itemInfo.DispRow)
            {
                // フォルダ行は処理しない
                if (ItemType.Folder == itemInfo.ItemType)
                {
                    return;
                }

                // Cell背景色の取得
                ushort colorIndex = 0;
                if (ItemType.LabelEtcCombo == itemInfo.ItemType)
                {
                    colorIndex = CellType.TotalArea;		// 合計表示
                }
                else if (ItemType.LinkPointStatus == itemInfo.ItemType)
                {
                    colorIndex = CellType.TotalArea;
                    if (itemInfo.ItemError)
                    {
                        // 容量オーバー
                        colorIndex = CellType.Error;
                    }
                    else if (!itemInfo.ItemValid)
                    {
                        colorIndex = CellType.Invalid;
                    }
                }
                else if (!itemInfo.ItemValid)
                {
                    colorIndex = CellType.Invalid;			// 編集不可
                }
                else if (itemInfo.ItemError)
                {
                    colorIndex = CellType.Error;			// 整合エラー
                }
                else if (itemInfo.IsDefaultValue())
                {
                    colorIndex = CellType.Default;			// 初期値
                }
                SetCellStyle(itemInfo.DispRow, DataCol, colorIndex);	// Cell背景色の設定

                // IPv4入力の場合は編集ダイアログを更新する
                PrepareUpdateCellIPAddr(itemInfo);
                
                // cell内容の設定
                if (CellType.Invalid == colorIndex &&
                    "" != itemInfo.InvalidValue)
                {
                    // An invalid item with a non-empty InvalidValue shows that text instead of its
                    // value. For Q memory size log items the unit is appended unless the text is a
                    // single space.
                    FlexGrid[itemInfo.DispRow, itemInfo.DispCol] = itemInfo.InvalidValue;
                    if (SeriesType.Qseries == m_iPattern &&
                        " " != itemInfo.InvalidValue &&
                        (NID.PCDev_MemSize_Log1 == itemInfo.NodeID ||
                        NID.PCDev_MemSize_Log2 == itemInfo.NodeID ||
                        NID.PCDev_MemSize_Log3 == itemInfo.NodeID ||
                        NID.PCDev_MemSize_Log4 == itemInfo.NodeID))
                    {
                        FlexGrid[itemInfo.DispRow, itemInfo.DispCol] = itemInfo.InvalidValue + " " + itemInfo.UnitStr;
                    }
                }
                else
                {
                    string szValue = "";

                    if (SeriesType.Qseries == m_iPattern)
                    {
                        // Qシリーズでラッチラベルエリアが無効の時はコンボの先頭項目を表示する。
                        if (m_LatchLabelArea == dwItemID &&
                            false == itemInfo.ItemValid)
                        {
                            // For the Q series, an invalid latch label area shows the name of its
                            // first combo entry instead of the stored value.
                            szValue = itemInfo.ComboInfo[0].szItemName;
                        }
                        else
                        {
                            itemInfo.GetValueString(ref szValue);
                        }
                    }
                    else
                    {
                        itemInfo.GetValueString(ref szValue);
                    }

                    FlexGrid[itemInfo.DispRow, itemInfo.DispCol] = szValue;
                }
            }
        }

        /// <summary>
        /// IPv4入力の項目の表示を編集ダイアログ起動前に更新する処理
        /// </summary>
        /// <param name="ItemInfo">表示を更新する項目情報</param>
        public void PrepareUpdateCellIPAddr(ParameterItemInfo ItemInfo)
        {
            // Runs on every cell update for IP items. The item and a freshly built editor both
            // receive the current base, and the previous editor is disposed first.
            if (ItemType.IPAddr != ItemInfo.ItemType)
            {
                return;
            }

            ItemInfo.SetIPAddrBaseNum(m_IPAddrBaseNum);

            CellStyle cellStyle = FlexGrid.GetCellStyle(ItemInfo.DispRow, ItemInfo.DispCol);
            if (false == cellStyle.Editor.IsDisposed)
            {
                cellStyle.Editor.Dispose();
            }
            cellStyle.Editor = new IPAddressControl(ItemInfo.EditorType, m_IPAddrBaseNum);

            FlexGrid.SetCellStyle(ItemInfo.DispRow, ItemInfo.DispCol, cellStyle);
        }

        /// <summary>
        /// Cell背景色の設定
        /// </summary>
        /// <param name="iRow">設定する行</param>
        /// <param name="iCol">設定する列</param>
        /// <param name="wCellType">CellType.xxxで定義されるセルのタイプ</param>
        private void SetCellStyle(int iRow, int iCol, ushort wCellType)
        {
            // Recolours the style currently attached to the cell and attaches it again. A cell
            // type that matches none of the cases leaves the existing colours unchanged.
            CellStyle cellStyle = FlexGrid.GetCellStyle(iRow, iCol);

            switch (wCellType)
            {
                case CellType.Black:
                    cellStyle.ForeColor = ColorDefine.ForeColor_Black;
                    cellStyle.BackColor = ColorDefine.BackColor_Default;
                    break;

                case CellType.Default:
                    cellStyle.ForeColor = ColorDefine.ForeColor_Default;
                    cellStyle.BackColor = ColorDefine.BackColor_Default;
                    break;

                case CellType.Invalid:
                    cellStyle.ForeColor = ColorDefine.ForeColor_Black;
                    cellStyle.BackColor = ColorDefine.BackColor_Mask;
                    break;

                case CellType.Error:
                    cellStyle.ForeColor = ColorDefine.ForeColor_Error;
                    cellStyle.BackColor = ColorDefine.BackColor_Error;
                    break;

                case CellType.TotalArea:
                    cellStyle.ForeColor = ColorDefine.ForeColor_Black;
                    cellStyle.BackColor = ColorDefine.BackColor_Total;
                    break;
            }

            FlexGrid.SetCellStyle(iRow, iCol, cellStyle);
        }

        /// <summary>
        /// 指定したセル領域のデータをデフォルト値に戻す
        /// </summary>
        private void RestoreDefaultCellRange()
        {
            // 操作スタック登録対象のノードID
            HashSet<uint> registNodeList = new HashSet<uint>();

            // Restores defaults on every visible selected row whose item is valid. The BACnet,
            // MODBUS/TCP, e-mail and MQTT availability items are excluded because
            // connection-setting updates set them.
            OperationData operationData = new OperationData();
            operationData.EditorControl = this;

            CellRange selectRange = FlexGrid.Selection;

            // 1行分ずつデフォルトに戻す
            for (int Row = selectRange.r1; Row <= selectRange.r2; Row++)
            {
                // 非表示なら無視
                if (false == FlexGrid.Rows[Row].IsVisible)
                {
                    continue;
                }

                ParameterItemInfo parameterItemInfo = m_ItemController.GetItemInfo_ItemID((uint)FlexGrid.Rows[Row].UserData);
                // 有効な項目で、接続設定から決まる項目以外の場合
                if( parameterItemInfo.ItemValid &&
                    NID.ENET_BACnet_Validity != parameterItemInfo.NodeID &&
                    NID.ENET_MODBUSTCPAvailability != parameterItemInfo.NodeID &&
                    NID.ENET_Email_Validity != parameterItemInfo.NodeID &&
                    NID.ENET_MQTT_Validity != parameterItemInfo.NodeID )
                {
                    // Resetting the link-point extension while it is set to 1 on one of the listed
                    // module kinds first asks for confirmation. Answering No ends the method at
                    // once.
                    if (NID.MNET_LinkPointExtend == parameterItemInfo.NodeID)
                    {
                        // 拡張設定有りの場合に警告を出す
                        uint usSelectValue = 0;
                        parameterItemInfo.GetValueSelectID(ref usSelectValue);
                        if (1 == usSelectValue)
                        {
                            // モジュール種別文字列を取得
                            string strModuleKind = string.Empty;
                            string strConnectModuleKind = string.Empty;
                            EntityAccessor.GetModuleKindStr(m_llElementID, ref strModuleKind, ref strConnectModuleKind);

                            if ("RJ71GP21" ==  strModuleKind ||
                                "ExternalPowerControl" ==  strModuleKind ||
                                "RedundantControl" ==  strModuleKind ||
                                "ExternalPowerRedControl" ==  strModuleKind ||
                                "ENCPUControl" ==  strModuleKind)
                            {
                                string szTitle = StringResource.Instance.GetString(GXW3StringID.IDS_MESGXW_CONTINUE);     // "GX Works3"
                                DialogResult result = MessageBox.Show(
                                    StringResource.Instance.GetString(GXW3StringID.ML4_IDS_PARAM_MSG80),
                                    szTitle,
                                    MessageBoxButtons.YesNo,
                                    MessageBoxIcon.Warning,
                                    MessageBoxDefaultButton.Button2);

                                if (DialogResult.No == result)
                                {
                                    return;
                                }
                                // Answering Yes raises the event that InitializeControl bound to
                                // RestoreDefaultLinkPointExtendValue, restoring the module's
                                // default link-point list.
                                m_EventTransferInstance.FireEvent<EventParam>(m_llElementID, EventType.RestoreDefaultLinkPointExtendValue, 0);
                            }
                        }
                    }

                    // デフォルトに戻す前の情報を編集情報(EdittingData)に保存する
                    EdittingData editData = parameterItemInfo.RestoreDefaultValue();

                    if (editData.IsEditting())
                    {
                        operationData.EditGroup = parameterItemInfo.GroupID;
                        operationData.AddData(editData );
                        m_ItemController.ChangeValiableItem(parameterItemInfo.ItemID);

                        registNodeList.Add(parameterItemInfo.NodeID);
                    }
                }
            }

            // 表示更新
            UpdateGrid();

            // As with cell edits, the controller decides whether the changed nodes go onto the
            // stack or the change is cancelled.
            if (0 < operationData.Count)
            {
                if (m_ItemController.NotifyRegistOperationData(registNodeList))
                {
                    // スタックへ登録するイベント通知を行う
                    m_EventTransferInstance.FireEvent<OperationData>(m_llElementID, EventType.NotifyRegistOperationData, operationData);
                }
                else
                {
                    // 無視する
                    m_EventTransferInstance.FireEvent<EventParam>(m_llElementID, EventType.CancelModifyData, 0);
                }
            }
            // Only an actual modified state requests an authorization update.
            if (IsModified())
            {
                m_EventTransferInstance.FireEvent<EventParam>(m_llElementID, EventType.UpdateDesignAuthorization, 0);
            }
        }

        /// <summary>
        /// ツリーで子要素の行位置を特定する
        /// </summary>
        /// <param name="rowData">調べる親行(フォルダ項目)</param>
        /// <param name="collectRowNo">子要素の行番号の格納先</param>
        private void CollectChildsRowNo(Row rowData, ref List<int> collectRowNo)
        {
            // Depth-first collection of the row indices of all descendants, parents before their
            // children, in the order they appear in the grid.
            foreach (Node node in rowData.Node.Nodes)
            {
                collectRowNo.Add(node.Row.SafeIndex);

                // 更に子要素を持っているなら再帰で追加
                if (0 < node.Nodes.Length)
                {
                    CollectChildsRowNo(node.Row, ref collectRowNo);
                }
            }
        }

        /// <summary>
        /// 指定したノードの項目が画面上に表示されているかどうかの判別
        /// </summary>
        /// <param name="dwNodeID">ノードID</param>
        /// <returns>表示されている場合はtrue</returns>
        public bool IsShowScreenByNode(uint dwNodeID)
        {
            // Another active editor view answers for its own nodes. Otherwise the node counts as
            // shown when any row of the current grid carries its item ID, even if that row is
            // hidden.
            Control activeEditorControl = CommonFunction.GetActiveEditorControl(Parent);
            if (null != activeEditorControl && false == activeEditorControl.Equals(this))
            {
                // 他のビューの処理を呼ぶ
                IPartsEditorControl partsEditorControl = (IPartsEditorControl)activeEditorControl;
                if (null == partsEditorControl)
                {
                    return false;
                }

                return partsEditorControl.IsIncludeNodeID(dwNodeID);
            }
            else
            {
                // 当パラメータ編集画面上に表示されているか調査する
                ParameterItemInfo itemInfo = m_ItemController.GetItemInfo_NodeID(dwNodeID);
                if (null == itemInfo)
                {
                    return false;
                }

                foreach (Row rowData in FlexGrid.Rows)
                {
                    if (null != rowData.UserData && itemInfo.ItemID == (uint)rowData.UserData)
                    {
                        return true;
                    }
                }

                return false;
            }
        }
        
        /// <summary>
        /// 子要素を持つ項目を特定し展開する
        /// </summary>
        /// <param name="ParentNode">FlexGridの親ノード</param>
        private void ExpandParentItem(Node ParentNode)
        {
            // Expands from the root down through recursion. Expanding the outer folder first keeps
            // the rows of inner folders displayable.
            if (null != ParentNode)
            {
                // 更に親要素があるなら再帰で展開
                if (null != ParentNode.Parent)
                {
                    ExpandParentItem(ParentNode.Parent);
                }

                // 引数でもらった親要素を展開する
                ParentNode.Expanded = true;
            }
        }

#region IBaseEditorControl メンバ

        /// <summary>
        /// 指定したNodeIDの値変更クラスを取得する
        /// </summary>
        /// <param name="dwNodeID">取得するノードID</param>
        /// <returns>戻り値が値変更クラス</returns>
        public ParameterItemInfo GetItemInfo_NodeID(uint dwNodeID)
        {
            // Direct pass-through to the controller. The result is null for an unknown node, which
            // callers check.
            return m_ItemController.GetItemInfo_NodeID(dwNodeID);
        }

        /// <summary>
        /// 指定したNodeIDの値変更クラスに値を設定する
        /// </summary>
        /// <param name="dwNodeID">設定するノードID</param>
        /// <param name="itemInfo">値変更クラス</param>
        /// <returns>編集情報(操作Undo用の情報)</returns>
        public EdittingData SetItemInfo_NodeID(uint dwNodeID, ParameterItemInfo itemInfo)
        {
            // Delegates to the controller and returns its EdittingData for undo. This grid is not
            // refreshed here.
            return m_ItemController.SetItemInfo_NodeID(dwNodeID, itemInfo);
        }

        /// <summary>
        /// 編集しているパラメータの項目情報を取得する
        /// </summary>
        /// <param name="ItemInfoList">項目情報の一覧リスト</param>
        /// <returns>成功可否</returns>
        public bool GetParameterInfo(out List<ParameterItemInfo> ItemInfoList)
        {
            // Lists every item the controller holds, not only those of the shown group. It returns
            // false with an empty list after Dispose.
            bool bRet = false;

            ItemInfoList = new List<ParameterItemInfo>();

            if (null != m_ItemController)
            {
                foreach (ParameterItemInfo parameterItemInfo in m_ItemController)
                {
                    ItemInfoList.Add(parameterItemInfo);
                }

                bRet = true;
            }
            return (bRet);
        }

        /// <summary>
        /// 編集しているパラメータの項目情報を取得する
        /// </summary>
        /// <param name="ItemInfoList">項目情報の一覧リスト</param>
        /// <returns>成功可否</returns>
        public bool GetParameterInfo(out List<IParameterItemInfo> ItemInfoList)
        {
            // Same as the overload above, but each item is exposed through the IParameterItemInfo
            // interface.
            bool bRet = false;

            ItemInfoList = new List<IParameterItemInfo>();

            if (null != m_ItemController)
            {
                foreach (ParameterItemInfo parameterItemInfo in m_ItemController)
                {
                    ItemInfoList.Add((IParameterItemInfo)parameterItemInfo);
                }

                bRet = true;
            }
            return (bRet);
        }

        /// <summary>
        /// Qシリーズの容量設定項目が変更された場合に整合チェックをおこなう
        /// </summary>
        /// <param name="ItemInfo">変更対象項目</param>
        private void CheckInputCapacityInfo(ParameterItemInfo ItemInfo)
        {
            // Only the Q-series hi, lo, label and latch area items trigger the capacity
            // consistency check after an edit.
            if (SeriesType.Qseries == m_iPattern)
            {
                if (m_ItemController.DEVICE_HI_AREA_ITEM_ID == ItemInfo.ItemID ||
                    m_ItemController.DEVICE_LO_AREA_ITEM_ID == ItemInfo.ItemID ||
                    m_ItemController.DEVICE_LABLE_AREA_ITEM_ID == ItemInfo.ItemID ||
                    m_ItemController.DEVICE_LATCH_AREA_ITEM_ID == ItemInfo.ItemID)
                {
                    // 容量とデバイスエリアの整合チェック
                    m_ItemController.CheckCapacityEditValue();
                }
            }
        }

        #endregion

        /// <summary>
        /// 操作スタック登録するイベント発生(EventHandler)
        /// </summary>
        /// <param name="args">操作スタック登録通知する項目NodeIDのListオブジェクトを含む引数</param>
        private void NotifyRegistOperationData(ParamEventArgs args)
        {
        }

        /// <summary>
        /// 編集操作スタック登録するイベント発生(EventFunc)
        /// </summary>
        /// <param name="registNodeList">操作スタック登録通知する項目NodeIDのList</param>
        private void RegistNodeEdittingValue(HashSet<uint> registNodeList)
        {
        }
		
		/// <summary>
		/// デバイスエリアの切換え通知
		/// </summary>
        /// <param name="dwComboID">Combo項目ID</param>
		public void ChangeDeviceAreaEvent(uint dwComboID)
		{
            // Resets these six device-area items to defaults on every switch. Combo ID 1 then sets
            // items 6106 and 6104 to fixed values and raises the change notification.
            List<uint> listItemID = new List<uint>();
            listItemID.Add(6106);
            listItemID.Add(6107);
            listItemID.Add(6109);
            listItemID.Add(6111);
            listItemID.Add(6104);
            listItemID.Add(6105);
            foreach (uint item in listItemID)
            {
                GetParameterItemController().GetItemInfo_ItemID(item).RestoreDefaultValue();
            }

            if (1 == dwComboID)
            {
                // フラッシュ型
                GetParameterItemController().GetItemInfo_ItemID(6106).SetValueString("7");
                GetParameterItemController().GetItemInfo_ItemID(6104).SetValueString("4");
                m_EventTransferInstance.FireEvent<EventParam>(m_llElementID, EventType.NotifyChangeDeviceAreaEvent, 0);
            }
		}

        /// <summary>
        /// 通信設定が更新された場合、他パラメータの設定を更新する
        /// </summary>
        /// <param name="args">通信設定を含む引数</param>
        public void UpdatedConnectionSetting(ParamEventArgs args)
        {
            // Sets the MODBUS/TCP availability combo to entry ID 1 when any connection uses
            // communicate step 12 or 13, and to 0 otherwise.
            bool bModbusConnect = false;
            CGCParam_IntermediateParam_ConnectionSetting pConnectionSetting = args.IntParam as CGCParam_IntermediateParam_ConnectionSetting;
            uint uiOptionCount = 0;
            pConnectionSetting.GetListSize(ref uiOptionCount);
            for (uint uiIndex = 0; uiIndex < uiOptionCount; ++uiIndex)
            {
                ST_PARAM_CONNECTION_SETTING stConnectionSetting = new ST_PARAM_CONNECTION_SETTING();
                pConnectionSetting.GetAtData(uiIndex, ref stConnectionSetting);
                if (12 == stConnectionSetting.wCommunicateStep ||
                    13 == stConnectionSetting.wCommunicateStep)
                {
                    bModbusConnect = true;
                    break;
                }
            }

            ParameterItemInfo pItemInfo = GetItemInfo_NodeID(NID.ENET_MODBUSTCPAvailability);
            if (null == pItemInfo)
            {
                return;
            }

            uint uiValue = 0; // 0:未接続
            if (bModbusConnect)
            {
                uiValue = 1;      // 1:接続済み
            }
            // Looks for the combo entry whose dwItemID equals the wanted value. Without one the
            // item is left as it is.
            int iCbSelIndx = pItemInfo.ComboInfo.FindIndex(delegate(ST_PARAM_WNDINFO_COMBO stComboInfo)
            {
                return uiValue == stComboInfo.dwItemID;
            });

            if (-1 == iCbSelIndx)
            {
                return;
            }

            uint uiCurSel = 0;
            pItemInfo.GetValueSelectID(ref uiCurSel);
            // When the current select ID already equals the found index, nothing is written and
            // the validity update is skipped.
            if (uiCurSel == iCbSelIndx)
            {
                return;
            }

            // コンボ選択を変更
            pItemInfo.SetValueString(pItemInfo.ComboInfo[iCbSelIndx].szItemName);

            // 有効判定
            m_ItemController.ChangeValiableItem(pItemInfo.ItemID);
        }

        /// <summary>
        /// リンク先入力支援ビューへジャンプ
        /// </summary>
        /// <param name="args">ジャンプ先のノードIDを含む引数</param>
        public void JumpLinkConnection(ParamEventArgs args)
        {
            // Unknown nodes are ignored. Otherwise this acts like pressing the item's link button,
            // including the jump to its row.
            ParameterItemInfo pItemInfo = m_ItemController.GetItemInfo_NodeID(args.dwParam1);
            if (null == pItemInfo)
            {
                return;
            }
            // リンク先のリンクボタンと同じ
            JumpForGuidanceView(pItemInfo.ItemID);
        }

        /// <summary>
        /// エレメントの有効チェック実行
        /// </summary>
        /// <param name="dwItemID">項目ID</param>
        public void ChangeValiableItem(uint dwItemID)
        {
            // Exposed for the ChangeValiableItem event. The controller re-evaluates which items
            // depend on this one and are valid.
            m_ItemController.ChangeValiableItem(dwItemID);
        }

        /// <summary>
        /// 通信設定が更新された場合、他パラメータの設定を更新する
        /// </summary>
        /// <param name="args">通信設定を含む引数</param>
        public void UpdatedConnectionSettingForBACnet(ParamEventArgs args)
        {
            // Same pattern as the MODBUS/TCP update, but communicate step 14 sets the BACnet
            // availability combo.
            bool bBACnetConnect = false;
            CGCParam_IntermediateParam_ConnectionSetting pConnectionSetting = args.IntParam as CGCParam_IntermediateParam_ConnectionSetting;
            uint uiOptionCount = 0;
            pConnectionSetting.GetListSize(ref uiOptionCount);
            for (uint uiIndex = 0; uiIndex < uiOptionCount; ++uiIndex)
            {
                ST_PARAM_CONNECTION_SETTING stConnectionSetting = new ST_PARAM_CONNECTION_SETTING();
                pConnectionSetting.GetAtData(uiIndex, ref stConnectionSetting);
                if (14 == stConnectionSetting.wCommunicateStep)
                {
                    bBACnetConnect = true;
                    break;
                }
            }

            ParameterItemInfo pItemInfo = GetItemInfo_NodeID(NID.ENET_BACnet_Validity);
            if (null == pItemInfo)
            {
                return;
            }

            uint uiValue = 0; // 0:「未接続」
            if (bBACnetConnect)
            {
                uiValue = 1;      // 1:「接続済み」
            }
            int iCbSelIndx = pItemInfo.ComboInfo.FindIndex(delegate(ST_PARAM_WNDINFO_COMBO stComboInfo)
            {
                return uiValue == stComboInfo.dwItemID;
            });

            if (-1 == iCbSelIndx)
            {
                return;
            }

            uint uiCurSel = 0;
            pItemInfo.GetValueSelectID(ref uiCurSel);
            if (uiCurSel == iCbSelIndx)
            {
                return;
            }

            // コンボ選択を変更
            pItemInfo.SetValueString(pItemInfo.ComboInfo[iCbSelIndx].szItemName);

            // 有効判定
            m_ItemController.ChangeValiableItem(pItemInfo.ItemID);
        }

        /// <summary>
        /// 通信設定が更新された場合、他パラメータの設定を更新する(イーサネットの各機能)
        /// </summary>
        /// <param name="args">通信設定を含む引数</param>
        public void UpdatedConnectionSettingForEthernet(ParamEventArgs args)
        {
            // Communicate steps 14, 15 and 16 map to the BACnet, e-mail and MQTT availability
            // items. All three are first reset to not connected, then set again for each step
            // present. Steps 15 and 3 leave only e-mail connected.
            Dictionary<ushort, uint> connectionSetting = new Dictionary<ushort, uint>()
            {
                { 14, NID.ENET_BACnet_Validity},
                { 15, NID.ENET_Email_Validity},
                { 16, NID.ENET_MQTT_Validity}
            };

            // 判定前に初期化
            foreach (KeyValuePair<ushort, uint> item in connectionSetting)
            {
                UpdatedFunctionValidity(item.Value, false);
            }

            // 判定する
            CGCParam_IntermediateParam_ConnectionSetting pConnectionSetting = args.IntParam as CGCParam_IntermediateParam_ConnectionSetting;
            uint uiOptionCount = 0;
            pConnectionSetting.GetListSize(ref uiOptionCount);
            for (uint uiIndex = 0; uiIndex < uiOptionCount; ++uiIndex)
            {
                ST_PARAM_CONNECTION_SETTING stConnectionSetting = new ST_PARAM_CONNECTION_SETTING();
                pConnectionSetting.GetAtData(uiIndex, ref stConnectionSetting);
                if (connectionSetting.ContainsKey(stConnectionSetting.wCommunicateStep))
                {
                    UpdatedFunctionValidity(connectionSetting[stConnectionSetting.wCommunicateStep], true);
                }
            }
        }

        /// <summary>
        /// 指定したノードの機能の接続有無を設定する
        /// </summary>
        /// <param name="dwNodeID">ノードID</param>
        /// <param name="bConnected">接続済みかどうか</param>
        private bool UpdatedFunctionValidity(uint dwNodeID, bool bConnected)
        {
            // Returns true when the node is absent or the combo already has the wanted selection.
            // It returns false only when no combo entry has the wanted ID; the caller shown
            // ignores the result.
            ParameterItemInfo pItemInfo = GetItemInfo_NodeID(dwNodeID);
            if (null == pItemInfo)
            {
                return true;
            }

            uint uiValue = 0; // 0:「未接続」
            if (bConnected)
            {
                uiValue = 1;      // 1:「接続済み」
            }
            int iCbSelIndx = pItemInfo.ComboInfo.FindIndex(delegate(ST_PARAM_WNDINFO_COMBO stComboInfo)
            {
                return uiValue == stComboInfo.dwItemID;
            });

            if (-1 == iCbSelIndx)
            {
                return false;
            }

            uint uiCurSel = 0;
            pItemInfo.GetValueSelectID(ref uiCurSel);
            if (uiCurSel == iCbSelIndx)
            {
                return true;
            }

            // コンボ選択を変更
            pItemInfo.SetValueString(pItemInfo.ComboInfo[iCbSelIndx].szItemName);

            // 有効判定
            m_ItemController.ChangeValiableItem(pItemInfo.ItemID);

            return true;
        }

        /// <summary>
        /// 使用中のリソースをすべてクリーンアップします。
        /// </summary>
        /// <param name="disposing">マネージ リソースが破棄される場合 true</param>
        protected override void Dispose(bool disposing)
        {
            // Disposes designer components, then terminates and drops the controller. Handlers
            // that check the field for null become no-ops after this.
            if (disposing && (components != null))
            {
                components.Dispose();
            }

            if (disposing && null != m_ItemController)
            {
                m_ItemController.Terminate();
                m_ItemController = null;
            }

            base.Dispose(disposing);
        }

		#region コンポーネント デザイナで生成されたコード

        /// <summary> 
        /// デザイナ サポートに必要なメソッドです。このメソッドの内容を  
        /// コード エディタで変更しないでください。 
        /// </summary> 
        private void InitializeComponent()
        {
            this.FlexGrid = new Mileria.GXW3.WorkWindow.Parameter.Common.C1FlexGridEx();
            ((System.ComponentModel.ISupportInitialize)(this.FlexGrid)).BeginInit();
            this.SuspendLayout();
            // 
            // FlexGrid
            // 
            this.FlexGrid.AllowSorting = C1.Win.C1FlexGrid.AllowSortingEnum.None;
            this.FlexGrid.AutoGenerateColumns = false;
            this.FlexGrid.ColumnInfo = "2,1,0,0,0,90,Columns:";
            this.FlexGrid.Dock = System.Windows.Forms.DockStyle.Fill;
            this.FlexGrid.DrawMode = C1.Win.C1FlexGrid.DrawModeEnum.OwnerDraw;
            this.FlexGrid.EditOptions = ((C1.Win.C1FlexGrid.EditFlags)(((((C1.Win.C1FlexGrid.EditFlags.MultiCheck | C1.Win.C1FlexGrid.EditFlags.CycleOnDoubleClick) 
            | C1.Win.C1FlexGrid.EditFlags.ExitOnLeftRightKeys) 
            | C1.Win.C1FlexGrid.EditFlags.UseMnemonic) 
            | C1.Win.C1FlexGrid.EditFlags.EditOnRequest)));
            this.FlexGrid.ExtendLastCol = true;
            this.FlexGrid.KeyActionEnterEx = C1.Win.C1FlexGrid.KeyActionEnum.MoveAcross;
            this.FlexGrid.Location = new System.Drawing.Point(0, 0);
            this.FlexGrid.Name = "FlexGrid";
            this.FlexGrid.Rows.Count = 1;
            this.FlexGrid.Rows.DefaultSize = 18;
            this.FlexGrid.ScrollOptions = C1.Win.C1FlexGrid.ScrollFlags.DelayedScroll;
            this.FlexGrid.ShowSortPosition = C1.Win.C1FlexGrid.ShowSortPositionEnum.None;
            this.FlexGrid.Size = new System.Drawing.Size(377, 256);
            this.FlexGrid.TabIndex = 0;
            this.FlexGrid.Tree.Column = 0;
            this.FlexGrid.Tree.Style = C1.Win.C1FlexGrid.TreeStyleFlags.SimpleLeaf;
            this.FlexGrid.AfterResizeColumn += new C1.Win.C1FlexGrid.RowColEventHandler(this.ParameterGrid_AfterResizeColumn);
            this.FlexGrid.BeforeSelChange += new C1.Win.C1FlexGrid.RangeEventHandler(this.ParameterGrid_BeforeSelChange);
            this.FlexGrid.AfterSelChange += new C1.Win.C1FlexGrid.RangeEventHandler(this.ParameterGrid_AfterSelChange);
            this.FlexGrid.StartEdit += new C1.Win.C1FlexGrid.RowColEventHandler(this.ParameterGrid_StartEdit);
            this.FlexGrid.AfterEdit += new C1.Win.C1FlexGrid.RowColEventHandler(this.ParameterGrid_AfterEdit);
            this.FlexGrid.LeaveEdit += new C1.Win.C1FlexGrid.RowColEventHandler(this.ParameterGrid_LeaveEdit);
            this.FlexGrid.CellButtonClick += new C1.Win.C1FlexGrid.RowColEventHandler(this.ParameterGrid_CellButtonClick);
            this.FlexGrid.SetupEditor += new C1.Win.C1FlexGrid.RowColEventHandler(this.ParameterGrid_SetupEditor);
            this.FlexGrid.ValidateEdit += new C1.Win.C1FlexGrid.ValidateEditEventHandler(this.ParameterGrid_ValidateEdit);
            this.FlexGrid.KeyPressEdit += new C1.Win.C1FlexGrid.KeyPressEditEventHandler(this.ParameterGrid_KeyPressEdit);
            this.FlexGrid.OwnerDrawCell += new C1.Win.C1FlexGrid.OwnerDrawCellEventHandler(this.ParameterGrid_OwnerDraw);
            this.FlexGrid.KeyUp += new System.Windows.Forms.KeyEventHandler(this.ParameterGrid_KeyUp);
            this.FlexGrid.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.FlexGrid_MouseDoubleClick);
            this.FlexGrid.MouseUp += new MouseEventHandler(this.ParameterGrid_MouseUp);
            this.FlexGrid.KeyDown += new System.Windows.Forms.KeyEventHandler(this.ParameterGrid_KeyDown);
            this.FlexGrid.KeyDownEdit += new C1.Win.C1FlexGrid.KeyEditEventHandler(this.ParameterGrid_KeyDownEdit);
            // 
            // SimpleParameterControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.FlexGrid);
            this.Name = "SimpleParameterControl";
            this.Size = new System.Drawing.Size(377, 256);
            ((System.ComponentModel.ISupportInitialize)(this.FlexGrid)).EndInit();
            this.ResumeLayout(false);

		}
		#endregion
    }
}
