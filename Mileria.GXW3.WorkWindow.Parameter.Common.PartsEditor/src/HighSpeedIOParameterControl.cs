/*
 * Drives a grid editor for high-speed IO parameters: a parameter item controller supplies item
 * infos, and the control lays them out as rows and parallel columns, paints them and keeps
 * cross-checks between them current. Initialization registers event handlers and builds the item
 * array. It then runs a full input/output consistency scan that fills the shared duplicate and
 * answer-time flag dictionaries and fires a set or clear status event for each group. Showing a
 * group sets m_GroupID, then SetGridTitleType picks the layout, BuildGrid creates rows and cell
 * styles, UpdateGrid writes values through UpdateCell, and ColWidthFix sizes the columns. Change
 * notifications from related objects and link-editor edits re-run the controller's checks and
 * refresh the grid, and saving reads the flags to decide which warning dialogs appear. An add flag
 * read from the controller switches the table sizes, table indices and row ranges used by the
 * checks to a second set.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using Mileria.GXW3.Entity.Managed;
using Mileria.GXW3.Entity.Managed.Base;
using Mileria.GXW3.Entity.Managed.Framework;
using Mileria.GXW3.Exception.Managed;
using Mileria.GXW3.HardwareInfo.Managed;
using Mileria.GXW3.HardwareInfo.Managed.ParameterData;
using Mileria.GXW3.Resource.StringTable.Managed;
using Mileria.GXW3.Standard.Managed.Globalization;
using Mileria.GXW3.WorkWindow.Parameter.Common;
using C1.Win.C1FlexGrid;

namespace Mileria.GXW3.WorkWindow.Parameter.Common.PartsEditor
{
    /// <summary>
    /// The check methods below read item IDs from built-in tables that they fetch from the
    /// controller by index. The flag dictionaries m_CheckRepeatFlg, m_CheckOutputRepeatFlg and
    /// m_CheckInputAnswerTimeFlg are keyed by the HighSpeedIO group strings. UpdateIOCheck and
    /// UpdateInputAnswerTime reset these flags and recompute them, and ShowRepeatMsg reads them
    /// when saving.
    /// </summary>
    public class HighSpeedIOParameterControl : ChannelParameterControl
    {
        #region メンバ

        /// <summary>
        /// 高速IO ノードIDリスト構造
        /// </summary>
        private List<Tuple<uint, ushort>> m_stHighSpeedIONodeIDList;

        #endregion メンバ

        #region 定数

        /// <summary>
        /// トピックのマスクフラグ
        /// </summary>
        private const uint RenewFlag = 1;

        /// <summary>
        /// 入力モジュール定数
        /// </summary>
        public const ushort InputModule = 1;

        /// <summary>
        /// 出力モジュール定数
        /// </summary>
        public const ushort OutputModule = 2;

        /// <summary>
        /// 入力一致チェック　 定数
        /// </summary>
        public const ushort InputConfirm = 3;

        /// <summary>
        /// 出力一致一致チェック 定数
        /// </summary>
        public const ushort OutputConfirm = 4;

        /// <summary>
        /// 出力最大数定数
        /// </summary>
        public const ushort OccupyInput = 4;

        /// <summary>
        /// 列の幅
        /// </summary>
        public const ushort ColWidth = 106;

        #region パラメータエディタ表示設定
        /// <summary>
        /// ツリー非表示
        /// </summary>
        private const int TreeTitleNone = 0;

        /// <summary>
        /// ツリー表示
        /// </summary>
        private const int TreeTitleHave = 1;

        /// <summary>
        /// 列項目単独表示
        /// </summary>
        private const int ColTypeSingle = 0;

        /// <summary>
        /// 列項目複数表示
        /// </summary>
        private const int ColTypeMultiple = 1;

        /// <summary>
        /// 最終列単独拡張非表示
        /// </summary>
        private const int ExtendNone = 0;

        /// <summary>
        /// 最終列単独拡張表示
        /// </summary>
        private const int ExtendHave = 1;

        /// <summary>
        /// フィルタ 左表示
        /// </summary>
        private const int TextAlignLeft = 0;

        /// <summary>
        /// フィルタ 中央表示
        /// </summary>
        private const int TextAlignCenter = 1;

        /// <summary>
        /// 重複チェック未設定
        /// </summary>
        private const int RepeatCheckUndo = 0;

        /// <summary>
        /// 重複チェック設定
        /// </summary>
        private const int RepeatCheckDo = 1;
        #endregion パラメータエディタ表示設定

        /// <summary>
        /// グレットの最小列
        /// </summary>
        private const int FirstColIndex = 1;

        /// <summary>
        /// 入力設定最大行  --高速IO
        /// </summary>
        private const int InputCheckAllRow = 60;

        /// <summary>
        /// 入力設定最大列
        /// </summary>
        private const int InputCheckAllCol = 17;

        /// <summary>
        /// 出力設定最大行
        /// </summary>
        private const int OutputCheckAllRow = 27;

        /// <summary>
        /// 出力設定最大列
        /// </summary>
        private const int OutputCheckAllCol = 17;

        /// <summary>
        /// 入力応答時間
        /// </summary>
        private const int InputCheckInputAnswerTimeIndex = 2;

        /// <summary>
        /// Row index where the answer-time value scan starts, and where input duplicate comparison
        /// starts. In both value checks the 11001 range runs from this row to
        /// InputCheckInterruptPulseCatchIndex.
        /// </summary>
        private const int InputCheckInterruptRiseIndex = 4;

        /// <summary>
        /// Inclusive end of the 11001 range in both answer-time value checks, so rows 4 to 8 belong
        /// to that group in either mode.
        /// </summary>
        private const int InputCheckInterruptPulseCatchIndex = 8;

        /// <summary>
        /// First row of the 12001 range in both value checks; the range runs to row 17 in standard
        /// mode and to row 11 in add mode.
        /// </summary>
        private const int InputCheckHSCounterCH1Index = 10;

        /// <summary>
        /// Inclusive end of the standard-mode 12001 range, giving rows 10 to 17; row 9, between the
        /// 11001 and 12001 ranges, sets no flag.
        /// </summary>
        private const int InputCheckHSCounterCH8Index = 17;

        /// <summary>
        /// Start of the standard-mode 13001 range, rows 19 to 22; row 18 lies between ranges and
        /// sets no flag.
        /// </summary>
        private const int InputCheckPWMCH1Index = 19;

        /// <summary>
        /// Inclusive end of the standard-mode 13001 range; row 23 after it sets no flag.
        /// </summary>
        private const int InputCheckPWMCH4Index = 22;

        /// <summary>
        /// Start of the standard-mode 21001 range, rows 24 to 59; because InputCheckAllRow is 60,
        /// the scan's last row, 59, is the end of this range.
        /// </summary>
        private const int InputCheckPOSStartIndex = 24;

        /// <summary>
        /// Inclusive end of the standard-mode 21001 range.
        /// </summary>
        private const int InputCheckPOSEndIndex = 59;

        /// <summary>
        /// Row where output duplicate comparison starts in UpdateIOItemCheck and
        /// SetRepeatCellStyle; an output item on this row has nothing above it to compare with.
        /// </summary>
        private const int OutputCheckPulseOutputIndex = 2;

        /// <summary>
        /// ペンブロシのサイズ——１
        /// </summary>
        private const int PenBrushOnePx = 1;
        #region 高速IO対応の定数
        /// <summary>
        /// 入力設定最大行
        /// </summary>
        private const int InputCheckAllRowForAdd = 30;

        /// <summary>
        /// 入力設定最大列
        /// </summary>
        private const int InputCheckAllColForAdd = 9;

        /// <summary>
        /// 出力設定最大行
        /// </summary>
        private const int OutputCheckAllRowForAdd = 15;

        /// <summary>
        /// 出力設定最大列
        /// </summary>
        private const int OutputCheckAllColForAdd = 9;

        /// <summary>
        /// Inclusive end of the add-mode 12001 range, rows 10 to 11; row 12 after it sets no flag.
        /// </summary>
        private const int InputCheckHSCounterCH2IndexForAdd = 11;

        /// <summary>
        /// Start of the add-mode 13001 range, rows 13 to 14. Several methods also pass this value,
        /// 13, as the built-in table index of the add-mode input table.
        /// </summary>
        private const int InputCheckPWMCH1IndexForAdd = 13;

        /// <summary>
        /// Inclusive end of the add-mode 13001 range. UpdateIOCheck and UpdateIOItemCheck also use
        /// this value, 14, as the table index of the add-mode output table.
        /// </summary>
        private const int InputCheckPWMCH2IndexForAdd = 14;

        /// <summary>
        /// Start of the add-mode 21001 range, rows 16 to 29; InputCheckAllRowForAdd of 30 makes row
        /// 29 the last scanned row, and row 15 sets no flag.
        /// </summary>
        private const int InputCheckPOSStartIndexForAdd = 16;

        /// <summary>
        /// Inclusive end of the add-mode 21001 range.
        /// </summary>
        private const int InputCheckPOSEndIndexForAdd = 29;
        #endregion

        /// <summary>
        /// 入力応答時間ItemID
        /// </summary>
        private const uint ItemIDInputAnswerTime = 10101;
        #endregion 定数

        #region エディタの制御

        /// <summary>
        /// 編集データの制御クラスのインスタンス
        /// </summary>
        public ParameterHighSpeedIOItemController m_ItemController;

        /// <summary>
        /// HighSpeedIO
        /// </summary>
        private ushort m_GroupID;

        /// <summary>
        /// HighSpeedIO
        /// </summary>
        private string m_UnitKind;

        /// <summary>
        /// HighSpeedIO
        /// </summary>
        private ushort m_TreeTitleType;

        /// <summary>
        /// HighSpeed
        /// </summary>
        private ushort m_GridColType;

        /// <summary>
        /// HighSpeed
        /// </summary>
        private ushort m_GridLastColType;

        /// <summary>
        /// HighSpeed
        /// </summary>
        private ushort m_TextAlign;

        /// <summary>
        /// HighSpeed
        /// </summary>
        private ushort m_RepeatFlg;
        #endregion エディタの制御

        /// <summary>
        /// デザイナ変数
        /// </summary>
        private System.ComponentModel.IContainer components;

        #region 初期化処理　

        /// <summary>
        /// 初期化処理　StartupEntryから呼び出さされて
        /// 共通処理を実行してから
        /// パラメータエディタの初期化を行う
        /// </summary>
        /// <param name="llElementID">UnitKindにより指定されるエレメントID</param>
        /// <returns>初期化処理の成功判断</returns>
        public override bool InitializeControl(ulong   llElementID)
        {
            // エレメント情報を格納
            m_llElementID = llElementID;

            // Set event
            m_EventTransferInstance.SetEvent(llElementID, Mileria.GXW3.WorkWindow.Parameter.Common.EventType.ActiveParameter, new EventFuncParamArgs(this.ActiveParameter));
            // These handlers are keyed by this element ID and registered before the controller is
            // initialized. Focus, grid refresh and answer-time refresh requests sent through the
            // shared EventTransfer for this element then reach this control.
            m_EventTransferInstance.SetEvent(llElementID, Mileria.GXW3.WorkWindow.Parameter.Common.EventType.SetFocusFlexGrid, new EventFuncVoid(this.SetFocusFlexGrid));
            m_EventTransferInstance.SetEvent(llElementID, Mileria.GXW3.WorkWindow.Parameter.Common.EventType.UpdateGrid, new EventFuncVoid(this.UpdateGrid));
            m_EventTransferInstance.SetEvent(llElementID, Mileria.GXW3.WorkWindow.Parameter.Common.EventType.UpdateInputAnswerTime, new EventFuncVoid(this.UpdateInputAnswerTime));

            // 編集データの制御クラスの初期化処理
            if (!this.GetParameterItemController().Initialize(llElementID))
            {
                // A failed controller initialization stops setup before any item array or check
                // state exists, and the caller receives false.
                return false;
            }

            // The element is looked up only to read its Name. The provider is disposed right after
            // the lookup, and a missing element makes initialization fail.
            IElement xContainer;
            using (EntityProvider aProvider = new EntityProvider())
            {
                xContainer = aProvider.FindElement(llElementID);
            }

            if (null == xContainer)
            {
                return false;
            }

            // The add flag must be read before the branches below, because it chooses between the
            // standard and ForAdd variants of the IO check calls.
            m_bAddHighSpeedIO = GetParameterItemController().GetAddHighSpeed();

            // Each initialization starts with an empty context menu; BuildGrid replaces it the
            // same way on every rebuild.
            this.FlexGrid.ContextMenu = new ContextMenu();

            // Node IDs and change notifications are set up only when the element is not the
            // answer-time element.
            if ("InputAnswerTime" != xContainer.Name)
            {
                // A new list is created on each initialization and filled by the controller under
                // the "other" key. A false result aborts setup before any notification is
                // registered.
                m_stHighSpeedIONodeIDList = new List<Tuple<uint, ushort>>();
                if (!this.GetParameterItemController().GetHighSpeedIONodeIDList("other", ref m_stHighSpeedIONodeIDList))
                {
                    return false;
                }

                // This call must come after the list is filled, because it walks that list to
                // register notifications and fill the controller's IO check library.
                this.setNotifyAllItem(llElementID);
            }

            // Builds the item infos for the parent container. Every later lookup of an item by ID,
            // in drawing, clicks and checks, depends on this array.
            if (!this.GetParameterItemController().BuildItemInfoArray(this.Parent))
            {
                return false;
            }

            // This test uses the controller's unit kind, while the earlier test used the element
            // name. For any unit other than the answer-time one, the five groups are recomputed
            // with false as the last argument. UpdateIOCheck then scans the tables once, fills the
            // flag dictionaries and fires every status event.
            if ("InputAnswerTime" != this.GetParameterItemController().GetUnitKind())
            {
                if (m_bAddHighSpeedIO)
                {
                    m_ItemController.UpdateIOCheckForAdd("HighSpeedIO11001", m_wFunctionID, false);
                    m_ItemController.UpdateIOCheckForAdd("HighSpeedIO12001", m_wFunctionID, false);
                    m_ItemController.UpdateIOCheckForAdd("HighSpeedIO13001", m_wFunctionID, false);
                    m_ItemController.UpdateIOCheckForAdd("HighSpeedIO22001", m_wFunctionID, false);
                    m_ItemController.UpdateIOCheckForAdd("HighSpeedIO21001", m_wFunctionID, false);
                }
                else
                {
                    m_ItemController.UpdateIOCheck("HighSpeedIO11001", m_wFunctionID, false);
                    m_ItemController.UpdateIOCheck("HighSpeedIO12001", m_wFunctionID, false);
                    m_ItemController.UpdateIOCheck("HighSpeedIO13001", m_wFunctionID, false);
                    m_ItemController.UpdateIOCheck("HighSpeedIO22001", m_wFunctionID, false);
                    m_ItemController.UpdateIOCheck("HighSpeedIO21001", m_wFunctionID, false);
                }
                this.UpdateIOCheck("HighSpeedIO21001");
            }

            return true;
        }

        /// <summary>
        /// Resets the controller's IO check library and rebuilds it from m_stHighSpeedIONodeIDList.
        /// It registers UpdateOtherObjDataChange for each node ID, so changes to those related
        /// objects come back to this control. The list must already be filled, and the controller
        /// must already be initialized.
        /// </summary>
        public void setNotifyAllItem(ulong llElementID)
        {
            // Libraryの初期化
            m_ItemController.InitializeIOCheckLibrary();
            // Each tuple pairs a node ID with an index. The node ID is both the notification key
            // and the library key, and the index is the value stored under it.
            foreach (var x in m_stHighSpeedIONodeIDList)
            {
                m_EventTransferInstance.SetNotifyForIOCheck(llElementID, x.Item1, new EventFuncParamArgs(this.UpdateOtherObjDataChange));

                // 関連付けを取る
                // IDとIndexの関連付けと高速IOに入力する
                m_ItemController.GetIOCheckLibrary().Add(x.Item1, x.Item2);
            }           
        }

        /// <summary>
        /// 関係個体データ変化通知を受信
        /// </summary>
        /// <param name="args"></param>
        public void UpdateOtherObjDataChange(ParamEventArgs args)
        {
            // The key stays at its initial value unless dwParam3 is one of the five handled group
            // numbers below.
            uint dwFlag      = 0;
            string szIOCheckKey = "";

            // The controller always processes the notification first, so its item data is current
            // even when the flag below is not the renew flag.
            m_ItemController.UpdateOtherObjDataChange(args);
            dwFlag = args.dwParam2;
            // Only a notification whose dwParam2 equals RenewFlag (1) triggers the recheck and
            // redraw; for any other value the handler ends after the controller update.
            if (HighSpeedIOParameterControl.RenewFlag == dwFlag)
            {
                // Maps the notifying group number to its group key. Note that 4 maps to 21001 and
                // 5 to 22001, the reverse of their numeric order.
                switch (args.dwParam3)
                {
                    case 1:
                        szIOCheckKey = "HighSpeedIO11001";
                        break;
                    case 2:
                        szIOCheckKey = "HighSpeedIO12001";
                        break;
                    case 3:
                        szIOCheckKey = "HighSpeedIO13001";
                        break;
                    case 4:
                        szIOCheckKey = "HighSpeedIO21001";
                        break;
                    case 5:
                        szIOCheckKey = "HighSpeedIO22001";
                        break;
                }  
                // グリッド情報のアップデートと
                // 入出力チェック情報の更新
                if (m_bAddHighSpeedIO)
                {
                    // The main editor path passes function ID 99 instead of m_wFunctionID.
                    // BuildGrid also checks for 99 when it attaches the edit handlers.
                    m_ItemController.UpdateIOCheckForAdd(szIOCheckKey, 99, true);
                }
                else
                {
                    m_ItemController.UpdateIOCheck(szIOCheckKey, 99, true);
                }
                // The grid is refreshed first, so cell styles reflect the controller's recheck.
                // UpdateIOCheck then clears and recomputes all flags and fires every set or clear
                // status event again.
                this.UpdateGrid();
                this.UpdateIOCheck(szIOCheckKey);
            }
        }

        /// <summary>
        /// 関係個体データ変化通知
        /// （生成・更新）を受信
        /// エンジンユニット詳細ダイヤログ
        /// （サブダイヤログ）
        /// </summary>
        /// <param name="args"></param>
        public void UpdateOtherObjDataChangeForSubDialog(ParamEventArgs args)
        {
            uint dwFlag      = 0;
            string szIOCheckKey = "";

            // Follows the flow of UpdateOtherObjDataChange, but for the sub-dialog. It passes this
            // dialog's m_wFunctionID to the controller and only refreshes the grid, without the
            // UpdateIOCheck scan or status events.
            m_ItemController.UpdateOtherObjDataChange(args);
            dwFlag = args.dwParam2;
            if (HighSpeedIOParameterControl.RenewFlag == dwFlag)
            {
                // Uses the same group-number-to-key mapping as the main handler, including 4 to
                // 21001 and 5 to 22001.
                switch (args.dwParam3)
                {
                    case 1:
                        szIOCheckKey = "HighSpeedIO11001";
                        break;
                    case 2:
                        szIOCheckKey = "HighSpeedIO12001";
                        break;
                    case 3:
                        szIOCheckKey = "HighSpeedIO13001";
                        break;
                    case 4:
                        szIOCheckKey = "HighSpeedIO21001";
                        break;
                    case 5:
                        szIOCheckKey = "HighSpeedIO22001";
                        break;
                }
                // グリッド情報のアップデートと
                // 入出力チェック情報の更新
                if (m_bAddHighSpeedIO)
                {
                    m_ItemController.UpdateIOCheckForAdd(szIOCheckKey, m_wFunctionID, true);
                }
                else
                {
                    m_ItemController.UpdateIOCheck(szIOCheckKey, m_wFunctionID, true);
                }
                this.UpdateGrid();

            }
        }

        /// <summary>
        /// 初期化処理 (入出力チェック条件ダイヤログ)
        /// </summary>
        /// <param name="llElementID"></param>
        /// <returns></returns>
        public override bool InitializeControl(ulong llElementID,uint dwItemID,ushort wFunctionID, IOCheckMap IOCheckLibrary)
        {
            // The function ID is stored before anything else, because SetGridTitleType, BuildGrid,
            // SwitchingShowSubWindow and the checks below all read m_wFunctionID.
            m_llElementID = llElementID;
            m_wFunctionID = wFunctionID;
            // 入力応答時間更新イベント
             m_EventTransferInstance.SetEvent(llElementID,System.Convert.ToUInt32( wFunctionID),Mileria.GXW3.WorkWindow.Parameter.Common.EventType.UpdateInputAnswerTime, new EventFuncVoid(this.UpdateInputAnswerTime));

            // 編集データの制御クラスの初期化処理
            if (!this.GetParameterItemController().Initialize(m_llElementID))
            {
                // As in the main overload, a failed controller initialization aborts before any
                // item array is built.
                return false;
            }

            IElement xContainer;
            using (EntityProvider aProvider = new EntityProvider())
            {
                // The lookup is only used for the element's Name and to fail when the element
                // cannot be found.
                xContainer = aProvider.FindElement(m_llElementID);
            }

            if (null == xContainer)
            {
                return false;
            }

            // Read before the branch so that the five recomputations below pick the standard or
            // ForAdd variant.
            m_bAddHighSpeedIO = GetParameterItemController().GetAddHighSpeed();

            // 入出力条件チェック
            if (m_wFunctionID == 0 || 1 == m_wFunctionID)
            {
                // SwitchingShowSubWindow maps function IDs 0 and 1 to the InputConfirm and
                // OutputConfirm groups. Only these two IDs get the IO check setup here; other
                // function IDs just build the item array in the else-if below.
                if ("InputAnswerTime" != xContainer.Name)
                {
                    // 他システムの依存情報のアップデート
                    m_stHighSpeedIONodeIDList = new List<Tuple<uint, ushort>>();
                    if (!this.GetParameterItemController().GetHighSpeedIONodeIDList("other", ref m_stHighSpeedIONodeIDList))
                    {
                        return false;
                    }

                    // Builds the item array with the item and function IDs passed to the dialog; a
                    // false result aborts initialization.
                    if (!this.GetParameterItemController().BuildItemInfoArray(this.Parent, dwItemID, wFunctionID))
                    {
                        return false;
                    }

                    // Libraryの初期化
                    m_ItemController.InitializeIOCheckLibrary();
                    // Copies the caller's IO check library, entry by entry, into this controller's
                    // newly reset library. It also registers the sub-dialog handler for each key,
                    // so related-object changes refresh this dialog's grid.
                    foreach (var x in IOCheckLibrary.Keys)
                    {
                        m_EventTransferInstance.SetNotifyForIOCheck(llElementID, x, new EventFuncParamArgs(this.UpdateOtherObjDataChangeForSubDialog));
                        m_ItemController.GetIOCheckLibrary().Add(x, IOCheckLibrary.GetItem(x));
                    }

                    // Recomputes the five groups in the order 11001, 12001, 13001, 21001, 22001
                    // before the flag scan that follows.
                    if (m_bAddHighSpeedIO)
                    {
                        m_ItemController.UpdateIOCheckForAdd("HighSpeedIO11001", m_wFunctionID, false);
                        m_ItemController.UpdateIOCheckForAdd("HighSpeedIO12001", m_wFunctionID, false);
                        m_ItemController.UpdateIOCheckForAdd("HighSpeedIO13001", m_wFunctionID, false);
                        m_ItemController.UpdateIOCheckForAdd("HighSpeedIO21001", m_wFunctionID, false);
                        m_ItemController.UpdateIOCheckForAdd("HighSpeedIO22001", m_wFunctionID, false);
                    }
                    else
                    {
                        m_ItemController.UpdateIOCheck("HighSpeedIO11001", m_wFunctionID, false);
                        m_ItemController.UpdateIOCheck("HighSpeedIO12001", m_wFunctionID, false);
                        m_ItemController.UpdateIOCheck("HighSpeedIO13001", m_wFunctionID, false);
                        m_ItemController.UpdateIOCheck("HighSpeedIO21001", m_wFunctionID, false);
                        m_ItemController.UpdateIOCheck("HighSpeedIO22001", m_wFunctionID, false);
                    }
                    this.UpdateIOCheck("HighSpeedIO21001");
                }
            }
            else if (!this.GetParameterItemController().BuildItemInfoArray(this.Parent, dwItemID, wFunctionID))
            {
                // For function IDs other than 0 and 1, only the item array is built, and a failure
                // returns false.
                return false;
            }

            return true;
        }

        #endregion 初期化処理　
        
        #region features

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public HighSpeedIOParameterControl(EventTransfer EventTransferInstance): base(EventTransferInstance)
        {
            // The controller must exist before anything else, because every method reaches item
            // data through GetParameterItemController, which returns this field.
            this.CreateItemContoller();
            //变数初始化
            this.m_GroupID = 0;
            this.m_UnitKind = "";
            // Layout fields start untreed, single-column and left-aligned, with no duplicate
            // checking. m_GridLastColType is not assigned here and keeps its default 0, which
            // equals ExtendNone. SetGridTitleType overwrites all of them before each build.
            this.m_TreeTitleType = TreeTitleNone;
            this.m_GridColType = ColTypeSingle;
            this.m_TextAlign = TextAlignLeft;
            this.m_RepeatFlg = RepeatCheckUndo;
        }

    
        /// <summary>
        /// 編集データの制御クラスの作成
        /// </summary>
        protected override void CreateItemContoller()
        {
            // The new controller gets the same EventTransfer instance the control was constructed
            // with.
            this.m_ItemController = new ParameterHighSpeedIOItemController(this.m_EventTransferInstance);
        }

        /// <summary>
        /// 編集データの制御クラスの返却
        /// </summary>
        /// <returns></returns>
        public override ParameterChannelItemController GetParameterItemController()
        {
            // Returned as the base controller type; the check methods cast it back to
            // ParameterHighSpeedIOItemController to reach the repeat-index and repeat-check
            // methods.
            return m_ItemController;
        }

        /// <summary>
        /// 指定サブグループ表示切替
        /// </summary>
        /// <param name="wGroupID">サブグループID</param>
        public override void SwitchingShowGroup(ushort wGroupID, Boolean bShowBaseEditor = true)
        {
            // The group ID is stored first because SetGridTitleType and UpdateGrid choose the
            // layout and the answer-time handling from m_GroupID.
            m_GroupID = wGroupID;
            // The previous Redraw state is saved and restored afterwards, so a caller that had
            // already suspended drawing keeps it suspended.
            bool bRedraw = this.FlexGrid.Redraw;

            // 描画を一時的に止める。
            this.FlexGrid.Redraw = false;

            // 指定グループIDの情報に切り替え
            this.GetParameterItemController().ChangeShowInformation(wGroupID);

            // グループのパラレル数、パラレルタイトル、パラレル番号開始を取得
            this.GetParameterItemController()
                .getShowInformationColSetting(wGroupID, ref this.m_wParallelCount, ref this.m_szParallelTitle, ref this.m_wParallelTopNo);

            // The order below matters. The title type must be set before BuildGrid reads the
            // layout fields, values are written only after cells and styles exist, and column
            // widths are fixed last so that auto-sizing measures filled cells.
            if (bShowBaseEditor)
            {
                // パラメータエディタを表示する
                Mileria.GXW3.WorkWindow.Parameter.Common.CommonFunction.ShowEditorControl(this.Parent, this);
            }

            // パラメータエディタのタイトル設定方式を指定
            this.SetGridTitleType();

            //// パラメータエディタの列数・行数 を指定の数で作成
            this.BuildGrid();

            //// 設定値のアップデート
            this.UpdateGrid();

            // 描画を復帰
            this.FlexGrid.Redraw = bRedraw;

            //// 列幅の復帰
            this.ColWidthFix(wGroupID);
        }

        /// <summary>
        /// グループの各セルの値を確認して、IO一致チェックは必要と判断し、
        /// ポップメッセージで、ユーザーを知らせる
        /// </summary>
        public override bool ApplyEditValue()
        {
            // The base class saves first. The messages shown afterwards do not change the result,
            // which is still the base save result.
            bool bSaveResult = base.ApplyEditValue();

            // ダイヤログ入出力条件一致確認
            if ("InputAnswerTime" != this.GetParameterItemController().GetUnitKind())
            {
                // Passing true selects the all-groups branch of ShowRepeatMsg, which tests every
                // group's flags regardless of m_GroupID.
                this.ShowRepeatMsg(true);
            }
            return bSaveResult;
        }

        /// <summary>
        /// 編集する際に、グループの各セルの値を確認して、IO一致チェックは必要と判断し、
        /// エラー情報をダイヤログで表示して、保存しない。
        /// </summary>
        /// <returns>チェック結果</returns>
        public override bool CheckEditValue(ushort wGroupID)
        {
            bool bGroupCheckResult = true;
            // The base validation runs first. If it fails, the duplicate and answer-time checks
            // are not reached and no message appears.
            bGroupCheckResult = base.CheckEditValue();
            if (!bGroupCheckResult)
            {
                return bGroupCheckResult;
            }
            // For any unit other than the answer-time one, the result comes from the per-group
            // branch of ShowRepeatMsg, which chooses its flags by m_GroupID.
            if ("InputAnswerTime" != this.GetParameterItemController().GetUnitKind())
            {
                bGroupCheckResult = this.ShowRepeatMsg(false);
                return bGroupCheckResult;
            }
            return bGroupCheckResult;
        }

        /// <summary>
        /// 選択変更前処理
        /// 行タイトルのフォント設定
        /// </summary>
        /// <param name="sender">sender</param>
        /// <param name="e">RangeEventArgs</param>
        public override void ParameterGrid_BeforeSelChange(object sender, RangeEventArgs e)
        {
            // Negative old ranges, meaning no previous selection, are ignored, and so are ranges
            // at or beyond the current row or column count. This keeps the row indexing below in
            // bounds.
            if (0 <= e.OldRange.TopRow && 0 <= e.OldRange.LeftCol)
            {
            }
            else
            {
                return;
            }

            if (e.OldRange.TopRow + 1 <= this.FlexGrid.Rows.Count && e.OldRange.LeftCol + 1 <= this.FlexGrid.Cols.Count)
            {
            }
            else
            {
                return;
            }

            // Restores the old row's title font to bold for a level-0 row and regular otherwise,
            // matching the fonts BuildGrid set. Row 0, the column header, is never changed.
            if(TreeTitleHave == this.m_TreeTitleType)
            {
                if (0 < e.OldRange.TopRow)
                {
                    // In tree mode the level is read from the row's tree node, which BuildGrid set
                    // from the item level.
                    if (this.FlexGrid.Rows[e.OldRange.TopRow].Node.Level == 0)
                    {
                        this.FlexGrid.Rows[e.OldRange.TopRow].StyleFixedNew.Font = new System.Drawing.Font(System.Windows.Forms.Control.DefaultFont,System.Drawing.FontStyle.Bold);
                    }
                    else
                    {
                        this.FlexGrid.Rows[e.OldRange.TopRow].StyleFixedNew.Font = new System.Drawing.Font(System.Windows.Forms.Control.DefaultFont,System.Drawing.FontStyle.Regular);
                    }
                }
            }
            else
            {
                if (0 < e.OldRange.TopRow)
                {
                    // Without a tree, the level comes from the item whose ID is stored in the
                    // cell's user data; a cell without an item ID is left as it is.
                    if (null == this.FlexGrid.GetUserData(e.OldRange.TopRow, e.OldRange.LeftCol))
                    {
                        return;
                    }
                    ParameterChannelItemInfo xItemInfo = this.GetParameterItemController().GetItemInfo_ItemID((uint)(this.FlexGrid.GetUserData(e.OldRange.TopRow, e.OldRange.LeftCol)));
                    if (0 == xItemInfo.ItemLevel)
                    {
                        this.FlexGrid.Rows[e.OldRange.TopRow].StyleFixedNew.Font = new System.Drawing.Font(System.Windows.Forms.Control.DefaultFont,System.Drawing.FontStyle.Bold);
                    }
                    else
                    {
                        this.FlexGrid.Rows[e.OldRange.TopRow].StyleFixedNew.Font = new System.Drawing.Font(System.Windows.Forms.Control.DefaultFont,System.Drawing.FontStyle.Regular);
                    }
                }
            }
        }

        /// <summary>
        /// 表示前処理
        /// 文字色と文字背景色の設定
        /// 罫線の表示
        /// </summary>
        /// <param name="sender">sender</param>
        /// <param name="e">OwnerDrawCellEventArgs</param>
        public override void ParameterGrid_OwnerDraw(object sender, OwnerDrawCellEventArgs e)
        {
            // パラメータエディタのエリア表示前の処理
            ParameterChannelItemInfo xItemInfo;

            // Only data columns whose user data holds an item ID are looked up; fixed columns and
            // cells without an ID are drawn with their text unchanged.
            if (null != this.FlexGrid.GetUserData(e.Row, e.Col) && e.Col >= this.FlexGrid.Cols.Fixed)
            {

                xItemInfo = this.GetParameterItemController().GetItemInfo_ItemID((uint)(this.FlexGrid.GetUserData(e.Row, e.Col)));

                // 伏字で表示する項目タイプ
                if(26 == xItemInfo.ItemType)
                {
                    // For example, a value text of four characters is drawn as four asterisks.
                    // Only the text passed to drawing changes; the cell content and the item value
                    // stay as they are.
                    e.Text = new string('*', e.Text.Length);
                }
            }
            
            // 描画を中止し、手動で描画
            e.DrawCell();

            // 線で描画を行う
            Pen xPenNomal;
            // The cell is drawn first and grid lines are painted over it by hand. Setting Handled
            // at the end keeps the grid from drawing the cell a second time.
            float x;
            // 固定列だけの場合
            if (e.Row == 0)
            {
                // The header row uses the fixed border colour and always gets both a right and a
                // bottom line. The right line stops one pixel short of the bottom edge.
                xPenNomal = new Pen(ColorDefine.Boder_Color_Fixed, PenBrushOnePx);
                x = e.Bounds.Right - xPenNomal.Width;
                e.Graphics.DrawLine(xPenNomal, x, e.Bounds.Top, x, (e.Bounds.Bottom - 1));

                x = e.Bounds.Bottom - xPenNomal.Width;
                e.Graphics.DrawLine(xPenNomal, e.Bounds.Left, x, e.Bounds.Right, x);
            }
            else
            {
                // Data rows always get a right line but get a bottom line only from column
                // FirstColIndex on, so the title column shows no horizontal lines inside a group.
                xPenNomal = new Pen(ColorDefine.Boder_Color_Default, PenBrushOnePx);
                x = e.Bounds.Right - xPenNomal.Width;
                e.Graphics.DrawLine(xPenNomal, x, e.Bounds.Top, x, e.Bounds.Bottom);

                if (FirstColIndex <= e.Col)
                {
                    x = e.Bounds.Bottom - xPenNomal.Width;
                    e.Graphics.DrawLine(xPenNomal, e.Bounds.Left, x, e.Bounds.Right, x);
                }
            }

            // When the next row's first-column item is at level 0, a bottom line is drawn across
            // the whole cell, including column 0, to separate the groups. The row+1 bound keeps
            // the last row from looking past the grid.
            if(0 < e.Row && e.Row+1 < this.FlexGrid.Rows.Count)
            {
                ParameterChannelItemInfo xItemInfo2;
                // Reads the item ID that BuildGrid stored in column 0 of the next row.
                xItemInfo2 = this.GetParameterItemController().GetItemInfo_ItemID((uint)(this.FlexGrid.GetUserData(e.Row + 1, 0)));
                if((0 == xItemInfo2.ItemLevel))
                {
                    xPenNomal = new Pen(ColorDefine.Boder_Color_Default, PenBrushOnePx);
                    x = e.Bounds.Bottom - xPenNomal.Width;
                    e.Graphics.DrawLine(xPenNomal, e.Bounds.Left, x, e.Bounds.Right, x);
                }
            }
            
            e.Handled = true;
        }

        /// <summary>
        /// Handles a double click on a data cell. In tree mode a type-1 item selects its child
        /// rows, and a valid link-type item opens its link editor.
        /// </summary>
        public override void FlexGrid_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            // The hit test gives the row and column under the mouse; a click on a header row stops
            // here.
            HitTestInfo xHit = this.FlexGrid.HitTest(e.X, e.Y);

            // 固定行だけの場合
            if (xHit.Row < this.FlexGrid.Rows.Fixed)
            {
                return;
            }

            // The hit cell must carry an item ID; a click on an empty data cell does nothing.
            if (null == this.FlexGrid.GetUserData(xHit.Row, xHit.Column))
            {
                return;
            }
            ParameterChannelItemInfo xItemInfo
                = this.GetParameterItemController().GetItemInfo_ItemID((uint)(this.FlexGrid.GetUserData(xHit.Row, xHit.Column)));

            // In tree mode, a type-1 item collects its child rows, and the selection spans column
            // 1 from the first child to the last. For example, children on rows 5 to 9 select rows
            // 5 to 9 of column 1. An empty child list selects nothing.
            if (TreeTitleHave == this.m_TreeTitleType && 1 == xItemInfo.ItemType)
            {
                List<int> anRowgList = new List<int>();
                this.CollectChildsRowNo(this.FlexGrid.Rows[xHit.Row].Node.Row, ref anRowgList);
                if (0 < anRowgList.Count)
                {
                    this.FlexGrid.Select(anRowgList[0], 1, anRowgList[(anRowgList.Count - 1)], 1);
                }
            }

            // Invalid items go no further, even after the child-row selection above.
            if (!xItemInfo.ItemValid)
            {
                return;
            }

            // リンクタイプの編集ダイヤログ（IOチェック条件等の画面）を表示
            if (CheckIsLinkTypeItem(xItemInfo.ItemType))
            {
                // The editor receives the controller's IO check library. The grid is refreshed
                // afterwards so that values and styles changed in the editor become visible.
                xItemInfo.ShowLinkEditor(this, m_ItemController.GetIOCheckLibrary());
                this.UpdateGrid();
            }
        }
        /// <summary>
        /// セルボタンデータが変更されるとき
        /// </summary>
        /// <param name="sender">sender</param>
        /// <param name="e">項目e</param>
        public override void ParameterGrid_CellButtonClick(object sender, RowColEventArgs e)
        {
            // 固定列だけの場合
            if (e.Col < this.FlexGrid.Cols.Fixed || e.Row < this.FlexGrid.Rows.Fixed)
            {
                // Fixed rows and columns are ignored; only data cells are handled.
                return;
            }

            if (null == this.FlexGrid.GetUserData(e.Row, e.Col))
            {
                // A cell without an item ID has no item whose editor could open.
                return;
            }

            ParameterChannelItemInfo xItemInfo = this.GetParameterItemController().GetItemInfo_ItemID((uint)(this.FlexGrid.GetUserData(e.Row, e.Col)));
            if (!xItemInfo.ItemValid)
            {
                return;
            }

            // No item-type test is made here. The button comes from the "..." combo list that
            // BuildCell gives to item types 11, 13 and 19 to 24.
            xItemInfo.ShowLinkEditor(this, m_ItemController.GetIOCheckLibrary());
            this.UpdateGrid();
        }

        #endregion features

        #region パラメータエディタの操作

        /// <summary>
        /// パラメータエディタGridのタイトル設定方式を指定
        /// </summary>
        public void SetGridTitleType()
        {
            // The unit kind is cached in m_UnitKind, which UpdateGrid and UpdateCell read later,
            // so this method must run before them.
            m_UnitKind = this.GetParameterItemController().GetUnitKind();

            //// 入力応答時間
            if ("InputAnswerTime" == this.m_UnitKind)
            {
                // The answer-time unit gets flat, centred single-title columns without duplicate
                // checking.
                this.m_TreeTitleType = TreeTitleNone;
                this.m_GridColType = ColTypeSingle;
                this.m_GridLastColType = ExtendNone;
                this.m_TextAlign = TextAlignCenter;
                this.m_RepeatFlg = RepeatCheckUndo;
            }
            else if ("HighSpeedIO" == this.m_UnitKind)
            {
                // 入出力条件
                if (InputModule == m_GroupID || OutputModule == m_GroupID)
                {
                    // Input and output condition groups (1 and 2) are shown as a tree with a
                    // stretched last column and left-aligned text, without duplicate checks.
                    this.m_TreeTitleType = TreeTitleHave;
                    this.m_GridColType = ColTypeSingle;
                    this.m_GridLastColType = ExtendHave;
                    this.m_TextAlign = TextAlignLeft;
                    this.m_RepeatFlg = RepeatCheckUndo;
                }
                // ツリーリスト以外
                else
                {
                    // Any other HighSpeedIO group, such as groups 3 and 4, gets flat multi-title
                    // columns with duplicate checking on, which enables the answer-time and repeat
                    // styling in UpdateCell.
                    this.m_TreeTitleType = TreeTitleNone;
                    this.m_GridColType = ColTypeMultiple;
                    this.m_GridLastColType = ExtendNone;
                    this.m_TextAlign = TextAlignCenter;
                    this.m_RepeatFlg = RepeatCheckDo;
                }
            }
            else
            {
                // サブダイヤログの場合
                if(m_wFunctionID == 0 || 1 == m_wFunctionID)
                {
                    // Any other unit kind is treated as the sub-dialog case. With function ID 0 or
                    // 1 it gets the multi-title layout; for other function IDs the fields keep
                    // whatever values they already had.
                    this.m_TreeTitleType = TreeTitleNone;
                    this.m_GridColType = ColTypeMultiple;
                    this.m_GridLastColType = ExtendNone;
                    this.m_TextAlign = TextAlignCenter;
                    this.m_RepeatFlg = RepeatCheckDo;
                }
            }
        }

        /// <summary>
        /// パラメータエディタのGridの構造を構築
        /// </summary>
        public override void BuildGrid()
        {
            // Grid初期化
            this.FlexGrid_BeginUpdate();
            // BeginUpdate and EndUpdate pair up through the finally block, so an early return,
            // such as a missing title array, still ends the update.
            try
            {
                // 列タイトル
                string[] szInputTitle = new string[1];

                // 列入力タイプ設定
                if (ColTypeMultiple == this.m_GridColType)
                {
                    // Multi-title columns need the built-in "InputTitleName" array. If it is
                    // missing, the method returns before clearing anything, and the previous grid
                    // stays in place.
                    szInputTitle = BuiltInArray.GetConstArray("InputTitleName");
                    if (null == szInputTitle)
                    {
                        return;
                    }
                }

                // イベント
                this.FlexGrid.ValidateEdit -= new ValidateEditEventHandler(ParameterGrid_ValidateEdit);
                this.FlexGrid.AfterEdit -= new RowColEventHandler(ParameterGrid_AfterEdit);
                this.FlexGrid.LeaveEdit -= new RowColEventHandler(ParameterGrid_LeaveEdit);

                // Gridクリア
                this.FlexGrid.Clear();
                // Clear empties the cells, and removing rows from index 1 leaves only the header
                // row; with a single row the range to remove is empty.
                this.FlexGrid.Rows.RemoveRange(1, this.FlexGrid.Rows.Count - 1);

                // 重複チェックを行う場合
                this.FlexGrid.AfterSelChange -= new RangeEventHandler(ParameterGrid_AfterSelChange);
                this.FlexGrid.KeyUp -= new KeyEventHandler(ParameterGrid_KeyUp);
                this.FlexGrid.MouseUp -= new MouseEventHandler(ParameterGrid_MouseUp);

                this.FlexGrid.ContextMenu = new ContextMenu();

                // The handlers were removed above, and removing one that is not attached does
                // nothing, so each is attached at most once and only when the function ID is 99.
                // For any other ID the grid has no edit-validation, after-edit, selection, key-up
                // or mouse-up handling.
                if (99 == m_wFunctionID)
                {
                    this.FlexGrid.ValidateEdit += new ValidateEditEventHandler(ParameterGrid_ValidateEdit);
                    this.FlexGrid.AfterEdit += new RowColEventHandler(ParameterGrid_AfterEdit);
                    this.FlexGrid.LeaveEdit += new RowColEventHandler(ParameterGrid_LeaveEdit);
                    this.FlexGrid.AfterSelChange += new RangeEventHandler(ParameterGrid_AfterSelChange);
                    this.FlexGrid.KeyUp += new KeyEventHandler(ParameterGrid_KeyUp);
                    this.FlexGrid.MouseUp += new MouseEventHandler(ParameterGrid_MouseUp);
                }

                // グループのパラレル数で、パラレルタイトルで、列数を作成する。
                this.FlexGrid.Cols.Count = this.m_wParallelCount;
                // The column count equals the group's parallel count from
                // getShowInformationColSetting, with column 0 as the title column. RestrictCols
                // merging lets rows with AllowMerging set, such as type-1 rows, merge equal
                // neighbouring cells.
                this.FlexGrid.AllowMerging = AllowMergingEnum.RestrictCols;
                //// 列構造再構成
                // カラムのタイトル設定
                this.FlexGrid.Cols[0].Caption = StringResource.Instance.GetString(GXW3StringID._10011);
                this.FlexGrid.Cols[0].TextAlignFixed = TextAlignEnum.CenterTop;
                // Data columns start at FirstColIndex. Single mode gives each one the shared
                // parallel title, and multiple mode lets BuildTitle set each one.
                for (int i = FirstColIndex; i < this.m_wParallelCount; i++)
                {
                    if(ColTypeSingle == m_GridColType)
                    {
                        // 単独表示
                        this.FlexGrid.Cols[i].Caption = this.m_szParallelTitle;
                    }
                    else
                    {
                        // 複数表示
                        BuildTitle(i);
                    }
                    this.FlexGrid.Cols[i].TextAlignFixed = TextAlignEnum.CenterCenter;
                }

                // 最終列単独拡張表示なら
                if(ExtendHave == m_GridLastColType)
                {
                    this.FlexGrid.ExtendLastCol = true;
                }
                else
                {
                    this.FlexGrid.ExtendLastCol = false;
                }

                //// 行構造再構成
                Row xTreeRow = null;
                // Items are visited in the controller's enumeration order. An item whose DispCol
                // and DispRow are both -1 has no shown position and gets no row or cell.
                foreach (ParameterChannelItemInfo ItemInfo in this.GetParameterItemController())
                {
                    if(-1 != ItemInfo.DispCol || -1 != ItemInfo.DispRow)
                    {
                        // Row Name Set
                        if (FirstColIndex == ItemInfo.ParallelIndex)
                        {
                            // ツリー
                            if(TreeTitleHave == m_TreeTitleType)
                            {
                                // A row is added only for the item in the first parallel column,
                                // so a row's title comes from that item. The item ID stored in
                                // column 0 is what OwnerDraw reads back to draw group separator
                                // lines.
                                xTreeRow = this.FlexGrid.AddItem(ItemInfo.ItemName, ItemInfo.DispRow);
                                this.FlexGrid.SetUserData(ItemInfo.DispRow, FirstColIndex - 1, ItemInfo.ItemID);
                                // Each row becomes a tree node at the item's level, and level-0
                                // rows are bold.
                                xTreeRow.IsNode = true;
                                xTreeRow.Node.Level = (int)ItemInfo.ItemLevel;
                                if (0 == xTreeRow.Node.Level)
                                {
                                    xTreeRow.StyleFixedNew.Font = new System.Drawing.Font(System.Windows.Forms.Control.DefaultFont, System.Drawing.FontStyle.Bold);
                                }
                            }
                            // ツリー以外
                            else
                            {
                                string xItemName = ItemInfo.ItemName;
                                // Names registered as changeable are replaced by the text produced
                                // for this element before they are displayed.
                                if (null !=ChgeableStr.GetChgableStr(xItemName))
                                {
                                    xItemName = ChgeableStr.Change(m_llElementID,xItemName, 0);
                                }

                                string xSpaceStr = "";
                                // Level-0 names stand alone; deeper levels get the m_SubTitleSpace
                                // prefix so they look indented without a tree.
                                if(0 == ItemInfo.ItemLevel)
                                {
                                    xSpaceStr = xItemName;
                                }
                                else
                                {
                                    xSpaceStr = m_SubTitleSpace + xItemName;
                                }

                                xTreeRow = this.FlexGrid.AddItem(xSpaceStr, ItemInfo.DispRow);
                                this.FlexGrid.SetUserData(ItemInfo.DispRow, FirstColIndex - 1, ItemInfo.ItemID);
                                if (0 == ItemInfo.ItemLevel)
                                {
                                    xTreeRow.StyleFixedNew.Font = new System.Drawing.Font(System.Windows.Forms.Control.DefaultFont, System.Drawing.FontStyle.Bold);
                                }
                            }
                            // In both branches the title cell gets the control back colour,
                            // horizontal borders in that same colour, and left-top aligned text.
                            xTreeRow.StyleFixedNew.BackColor = ColorDefine.BackColor_Control;
                            xTreeRow.StyleFixedNew.Border.Direction = BorderDirEnum.Horizontal;
                            xTreeRow.StyleFixedNew.Border.Color = ColorDefine.BackColor_Control;
                            xTreeRow.StyleFixedNew.TextAlign = TextAlignEnum.LeftTop;
                        }

                        // パラメータエディタの１個の品目は入出力チェックが必要かどうかで
                        // データをエディタの設置する。
                        this.BuildCell(ItemInfo, ItemInfo.DispRow, ItemInfo.DispCol);
                    }
                }
            }
            finally
            {
                // Grid初期化終了
                this.FlexGrid_EndUpdate();
            }
        }

        /// <summary>
        /// 情報配列に沿ってエディタ形式を設置
        /// </summary>
        public override void BuildCell(ParameterChannelItemInfo ItemInfo, int iRow, int iCol)
        {
            // Every branch stores the item ID as the cell's user data, which is how UpdateGrid,
            // OwnerDraw and the click handlers find the item again. Every branch except type 1
            // also creates a style named after the item ID.
            string szSelectString;
            CellStyle xStyle;

            switch (ItemInfo.ItemType)
            {
                // 文字列
                case 1:
                    
                    // Type 1 makes the whole row read-only, bold and control-coloured. Each data
                    // column gets the description, or an empty text when DescriptionType is not 0,
                    // plus the same item ID, so the equal texts merge.
                    this.FlexGrid.Rows[iRow].AllowEditing = false;
                    this.FlexGrid.Rows[iRow].DataType = typeof(string);
                    this.FlexGrid.Rows[iRow].TextAlign = TextAlignEnum.LeftCenter;
                    this.FlexGrid.Rows[iRow].StyleNew.BackColor = ColorDefine.BackColor_Control;
                    this.FlexGrid.Rows[iRow].StyleNew.Font = new System.Drawing.Font(System.Windows.Forms.Control.DefaultFont,System.Drawing.FontStyle.Bold);

                    for (int i = FirstColIndex; i < m_wParallelCount; i++)
                    {
                        this.FlexGrid.Rows[iRow].AllowMerging = true;
                        if (0 == ItemInfo.DescriptionType)
                        {
                            this.FlexGrid[iRow, i] = ItemInfo.Description;
                        }
                        else
                        {
                            this.FlexGrid[iRow, i] = "";
                        }

                        this.FlexGrid.SetUserData(iRow, i, ItemInfo.ItemID);
                    }
                   
                    break;
                    
                // 選択
                case 7:
                case 8:
                case 9:
                case 25:


                    // Combo entries are joined with a trailing bar; for example, names A and B
                    // give "A|B|", and an empty ComboInfo gives an empty list.
                    szSelectString = "";
                    for (int i = 0; i < ItemInfo.ComboInfo.Count; i++)
                    {
                        szSelectString = szSelectString + ItemInfo.ComboInfo[i].szItemName + "|";
                    }
                    // The style is named after the item ID, and SetInputAnswerTimeCellStyle later
                    // looks it up under that name.
                    xStyle = this.FlexGrid.Styles.Add(ItemInfo.ItemID.ToString());
                    xStyle.ComboList = szSelectString;
                    xStyle.DataType = typeof(string);
                    // Alignment follows m_TextAlign from SetGridTitleType; any other value leaves
                    // the style's alignment unset.
                    if (TextAlignLeft == m_TextAlign)
                    {
                        xStyle.TextAlign = TextAlignEnum.LeftCenter;
                    }
                    else if(TextAlignCenter == m_TextAlign)
                    {
                        xStyle.TextAlign = TextAlignEnum.CenterCenter;
                    }
                    this.FlexGrid.SetCellStyle(iRow, iCol, xStyle);
                    this.FlexGrid.SetUserData(iRow, iCol, ItemInfo.ItemID);
                    break;

                // ボタン対応リンクつき
                case 11:
                case 13:
                case 19:
                case 20:
                case 21:
                case 22:
                case 23:
                case 24:
                    xStyle = this.FlexGrid.Styles.Add(ItemInfo.ItemID.ToString());
                    xStyle.DataType = typeof(string);
                    // A combo list of "..." makes the grid show an ellipsis button instead of a
                    // drop-down, and pressing the button raises CellButtonClick.
                    xStyle.ComboList = "...";
                    xStyle.TextAlign = TextAlignEnum.LeftCenter;
                    this.FlexGrid.SetCellStyle(iRow, iCol, xStyle);
                    this.FlexGrid.SetUserData(iRow, iCol, ItemInfo.ItemID);
                    break;
                // リンクのみ
                case 14:

                    // Type 14 gets a plain left-aligned text style with no button; UpdateCell
                    // later colours it with style 5.
                    xStyle = this.FlexGrid.Styles.Add(ItemInfo.ItemID.ToString());
                    xStyle.DataType = typeof(string);
                    xStyle.TextAlign = TextAlignEnum.LeftCenter;
                    this.FlexGrid.SetCellStyle(iRow, iCol, xStyle);
                    this.FlexGrid.SetUserData(iRow, iCol, ItemInfo.ItemID);
                    break;
                // 16進の設定情報
                default:
                    // All remaining types get a text style. Note that the centred variant uses
                    // CenterTop here, while selection cells use CenterCenter.
                    xStyle = this.FlexGrid.Styles.Add(ItemInfo.ItemID.ToString());
                    xStyle.DataType = typeof(string);
                    if (TextAlignLeft == m_TextAlign)
                    {
                        xStyle.TextAlign = TextAlignEnum.LeftCenter;
                    }
                    else if (TextAlignCenter == m_TextAlign)
                    {
                        xStyle.TextAlign = TextAlignEnum.CenterTop;
                    }
                    this.FlexGrid.SetCellStyle(iRow, iCol, xStyle);
                    this.FlexGrid.SetUserData(iRow, iCol, ItemInfo.ItemID);
                    break;
            }
        }

        /// <summary>
        /// 設定情報をGridに表示
        /// </summary>
        public override void UpdateGrid()
        {
            // Grid更新開始
            this.FlexGrid_BeginUpdate();
            // EndUpdate runs in the finally block even if a cell update throws. Drawing is paused
            // for the loop and then set back to its earlier state.
            try
            {
                // Gridの描画をとめる
                bool bRedraw = this.FlexGrid.Redraw;
                this.FlexGrid.Redraw = false;

                // 入力応答時間の場合
                if ("HighSpeedIO" == this.m_UnitKind && InputConfirm == this.m_GroupID)
                {
                    // For the HighSpeedIO input-consistency group, the answer-time items are first
                    // refreshed from the project's InputAnswerTime element, so the cells below
                    // show current values.
                    GetInputAnswerTime();
                }

                // 設定情報をGridに設置
                for (int i = 0; i < this.FlexGrid.Rows.Count; i++)
                {
                    // Every cell that carries an item ID is updated, including the title column
                    // and every column of a type-1 row. UpdateCell returns early for type-1 items
                    // and for items without a shown position.
                    for (int j = 0; j < this.FlexGrid.Cols.Count; j++)
                    {
                        if (this.FlexGrid.GetUserData(i, j) != null)
                        {
                            this.UpdateCell((uint)(this.FlexGrid.GetUserData(i, j)));
                        }
                    }
                }

                // Gridの描画を戻す
                this.FlexGrid.Redraw = bRedraw;
            }
            finally
            {
                this.FlexGrid_EndUpdate();
            }
        }

        /// <summary>
        /// Points each answer-time item at its node in the project's InputAnswerTime element. It
        /// walks the item IDs in order, advancing a node ID that starts from the controller's node
        /// list and this element's expansion unit.
        /// </summary>
        private void GetInputAnswerTime()
        {
            uint dwTargetItemID = 0;
            uint dwBaseNodeID = 0;
            ulong llIOElementID = 0;
            uint dwExpansionUnitNumber = 0;
            uint dwXDevNo = 0;

            // Entry 39 of the controller's node list gives the starting node ID.
            dwBaseNodeID = GetParameterItemController().GetNodeIDList()[39];

            // When GetXDevNoInfo succeeds, the start is shifted by the expansion unit number, with
            // 9 nodes per block of 8 units. For example, unit 10 adds 9 × (10 / 8) + 10 % 8 = 9 +
            // 2 = 11, since integer division drops the remainder.
            if (HighSpeedIOAddition.GetXDevNoInfo(m_llElementID, ref dwExpansionUnitNumber, ref dwXDevNo))
            {
                dwBaseNodeID = dwBaseNodeID + (9 * (dwExpansionUnitNumber / 8)) + dwExpansionUnitNumber % 8;
            }

            // IOアイテムのエレメントID取得
            IElement xRootElement = (IElement)new EntityProvider().FindRoot("Project");
            // The InputAnswerTime child of the project root's first HighSpeedIO descendant
            // supplies the element; if no such child is found, nothing is updated.
            IElement xIOElement = xRootElement.FindFirstDescendant(Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project.Types.HighSpeedIO).FindChild("InputAnswerTime");

            if (null == xIOElement)
            {
                return;
            }
            llIOElementID = xIOElement.Id;

            // Add mode stops at the middle item ID, and standard mode runs on to the end ID.
            if (m_bAddHighSpeedIO)
            {
                dwTargetItemID = ItemIDInputAnswerTimeMid;
            }
            else
            {
                dwTargetItemID = ItemIDInputAnswerTimeEnd;
            }
            // 入力応答時間選択肢
            for (uint i = ItemIDInputAnswerTimeStart; i <= dwTargetItemID; i++)
            {
                // Each item gets the current node ID, which then advances by one, and after the
                // middle item it advances by one more. For example, with start node N and Mid two
                // IDs after Start, items Start to Mid use N to N+2, and the next item uses N+4.
                GetParameterItemController().GetItemInfo_ItemID(i).UpdateInputAnswerTime(llIOElementID, dwBaseNodeID);
                dwBaseNodeID++;
                if (ItemIDInputAnswerTimeMid == i)
                {
                    dwBaseNodeID++;
                }
            }
        }

        /// <summary>
        /// 入出力チェック設定
        /// </summary>
        public void UpdateIOCheck(string szUnitKind)
        {
            // Recomputes all duplicate and answer-time flags from scratch. It clears them, scans
            // the input table and then the output table cell by cell, and fires one set or clear
            // status event per group so that listeners always get the current state.
            uint dwItemID = 0;

            int iItemInputAllRow = 0;
            int iItemInputAllCol = 0;
            ushort wBuiltInArrayIndex = 0;
            
            //入力用の重複チェックフラグ
            m_CheckRepeatFlg["HighSpeedIO11001"] = false;
            m_CheckRepeatFlg["HighSpeedIO12001"] = false;
            m_CheckRepeatFlg["HighSpeedIO13001"] = false;
            m_CheckRepeatFlg["HighSpeedIO21001"] = false;

            //出力用の重複チェックフラグ
            m_CheckOutputRepeatFlg["HighSpeedIO21001"] = false;
            m_CheckOutputRepeatFlg["HighSpeedIO22001"] = false;

            //入力条件設定の応答時間が未入力をチェックするフラグ
            m_CheckInputAnswerTimeFlg["HighSpeedIO11001"] = false;
            m_CheckInputAnswerTimeFlg["HighSpeedIO12001"] = false;
            m_CheckInputAnswerTimeFlg["HighSpeedIO13001"] = false;
            m_CheckInputAnswerTimeFlg["HighSpeedIO21001"] = false;

            //入力設定、出力設定を開始する を判断する
            if(m_bAddHighSpeedIO)
            {
                // Add mode uses the 30-row, 9-column input table at built-in index 13; standard
                // mode uses the 60-row, 17-column table at index 3.
                iItemInputAllRow = InputCheckAllRowForAdd;
                iItemInputAllCol = InputCheckAllColForAdd;
                wBuiltInArrayIndex = InputCheckPWMCH1IndexForAdd;
            }
            else
            {
                iItemInputAllRow = InputCheckAllRow;
                iItemInputAllCol = InputCheckAllCol;
                wBuiltInArrayIndex = InputConfirm;
            }
            // 入力
            for (int i = FirstColIndex; i < iItemInputAllRow; i++)
            {
                // Row 0 and column 0 are skipped because the loops start at 1, and entries of 0
                // are skipped as well.
                for (int j = FirstColIndex; j < iItemInputAllCol; j++)
                {
                    dwItemID = BuiltInArray.GetInteger(GetParameterItemController().GetBuiltInUnitArray(wBuiltInArrayIndex), i, j);
                    if (0 != dwItemID)
                    {
                        //入力条件設定の応答時間は値入力チェック、高速カウンタと割込み機能の対応不要のチェック
                        if(InputCheckInputAnswerTimeIndex == i)
                        {
                            // Row 2 holds the answer-time items, which are checked for dependent
                            // values rather than duplicates. Every other input row goes to the
                            // duplicate check with the input flag set.
                            UpdateInputAnswerItemCheck(dwItemID, i, j);
                        }
                        else
                        {
                            this.UpdateIOItemCheck(dwItemID, i, j, true);
                        }
                    }
                }
            }

            if(m_bAddHighSpeedIO)
            {
                // The output scan uses the 15-by-9 table at index 14 in add mode and the 27-by-17
                // table at index 4 otherwise.
                iItemInputAllRow = OutputCheckAllRowForAdd;
                iItemInputAllCol = OutputCheckAllColForAdd;
                wBuiltInArrayIndex = InputCheckPWMCH2IndexForAdd;
            }
            else
            {
                iItemInputAllRow = OutputCheckAllRow;
                iItemInputAllCol = OutputCheckAllCol;
                wBuiltInArrayIndex = OutputConfirm;
            }
            // 出力
            for (int i = FirstColIndex; i < iItemInputAllRow; i++)
            {
                for (int j = FirstColIndex; j < iItemInputAllCol; j++)
                {
                    dwItemID = BuiltInArray.GetInteger(GetParameterItemController().GetBuiltInUnitArray(wBuiltInArrayIndex), i, j);
                    if (0 != dwItemID)
                    {
                        // Output rows only get the duplicate check with the input flag cleared; no
                        // answer-time check applies to them.
                        this.UpdateIOItemCheck(dwItemID, i, j, false);
                    }
                }
            }

            // 重複表示は各グループのIO接点の設定認可を通知する
            if (m_CheckRepeatFlg["HighSpeedIO11001"])
            {
                // Each group fires its set event when a duplicate was found and its clear event
                // otherwise. The event is keyed by this element and a group item ID and carries
                // the group key string.
                m_EventTransferInstance.FireEvent(m_llElementID,
                    Convert.ToUInt32(ItemIDGenInterPulseCatch),
                    EventType.SetRepeatStatusInterrupt,
                    "HighSpeedIO11001");
            }
            else
            {
                m_EventTransferInstance.FireEvent(m_llElementID,
                    Convert.ToUInt32(ItemIDGenInterPulseCatch),
                    EventType.ClearRepeatStatusInterrupt,
                    "HighSpeedIO11001");
            }
            
            if (m_CheckRepeatFlg["HighSpeedIO12001"])
            {
                m_EventTransferInstance.FireEvent(m_llElementID,
                    Convert.ToUInt32(ItemIDHighSpeedCounter),
                    EventType.SetRepeatStatusCounter,
                    "HighSpeedIO12001");
            }
            else
            {
                m_EventTransferInstance.FireEvent(m_llElementID,
                    Convert.ToUInt32(ItemIDHighSpeedCounter),
                    EventType.ClearRepeatStatusCounter,
                    "HighSpeedIO12001");
            }
            
            if (m_CheckRepeatFlg["HighSpeedIO13001"])
            {
                m_EventTransferInstance.FireEvent(m_llElementID,
                    Convert.ToUInt32(ItemIDIPulseWidthMeas),
                    EventType.SetRepeatStatusPulseMeasure,
                    "HighSpeedIO13001");
            }
            else
            {
                m_EventTransferInstance.FireEvent(m_llElementID,
                    Convert.ToUInt32(ItemIDIPulseWidthMeas),
                    EventType.ClearRepeatStatusPulseMeasure,
                    "HighSpeedIO13001");
            }
           
            if (m_CheckRepeatFlg["HighSpeedIO21001"])
            {
                m_EventTransferInstance.FireEvent(m_llElementID,
                    Convert.ToUInt32(ItemIDPositioning),
                    EventType.SetRepeatStatusPosition,
                    "HighSpeedIO21001");
            }
            else
            {
                m_EventTransferInstance.FireEvent(m_llElementID,
                    Convert.ToUInt32(ItemIDPositioning),
                    EventType.ClearRepeatStatusPosition,
                    "HighSpeedIO21001");
            }

            // 重複表示は各グループのIO接点の設定認可を通知する
            if (m_CheckOutputRepeatFlg["HighSpeedIO21001"])
            {
                // Output duplicates of 21001 and 22001 use their own output status events, so
                // input and output duplicates of 21001 are reported independently.
                m_EventTransferInstance.FireEvent(m_llElementID,
                    Convert.ToUInt32(ItemIDPositioning),
                    EventType.SetOutputRepeatStatusPosition,
                    "HighSpeedIO21001");
            }
            else
            {
                m_EventTransferInstance.FireEvent(m_llElementID,
                    Convert.ToUInt32(ItemIDPositioning),
                    EventType.ClearOutputRepeatStatusPosition,
                    "HighSpeedIO21001");
            }

            // 重複表示は各グループのIO接点の設定認可を通知する
            if (m_CheckOutputRepeatFlg["HighSpeedIO22001"])
            {
                m_EventTransferInstance.FireEvent(m_llElementID,
                    Convert.ToUInt32(ItemIDOPulseWidthMeas),
                    EventType.SetOutputRepeatStatusPWMOutput,
                    "HighSpeedIO22001");
            }
            else
            {
                m_EventTransferInstance.FireEvent(m_llElementID,
                    Convert.ToUInt32(ItemIDOPulseWidthMeas),
                    EventType.ClearOutputRepeatStatusPWMOutput,
                    "HighSpeedIO22001");
            }
        }

        /// <summary>
        /// 入力応答時間の値入力チェック
        /// </summary>
        /// <param name="dwItemID"></param>
        public void UpdateInputAnswerItemCheck(uint dwItemID, int iItemRow, int iItemCol)
        {
            int iItemInputAllRow = 0;
            ushort wBuiltInArrayIndex = 0;
            // The built-in "InputAnswerTime" list holds the answer-time choices that count as set;
            // without that list nothing is checked.
            string[] szLibraryStringArray = BuiltInArray.GetConstArray("InputAnswerTime");
            if (null == szLibraryStringArray)
            {
                return;
            }
            ParameterChannelItemInfo xItemInfo = GetParameterItemController().GetItemInfo_ItemID((uint)(dwItemID));
            // Only type-8 items are checked here; every other type returns at once.
            if (8 != xItemInfo.ItemType)
            {
                return;
            }
            //入力設定を開始するを判断する
            if (m_bAddHighSpeedIO)
            {
                iItemInputAllRow = InputCheckAllRowForAdd;
                wBuiltInArrayIndex = InputCheckPWMCH1IndexForAdd;
            }
            else
            {
                iItemInputAllRow = InputCheckAllRow;
                wBuiltInArrayIndex = InputConfirm;
            }
            //入力条件設定の応答時間選択肢の場合
            if (ItemIDInputAnswerTimeStart <= xItemInfo.ItemID && ItemIDInputAnswerTimeEnd >= xItemInfo.ItemID)
            {
                // Only items inside the answer-time ID range are handled. If the item's value
                // matches a listed choice, every row from InputCheckInterruptRiseIndex down in the
                // same column is read, and any non-empty value raises the flag of that row's
                // group.
                string szItemValueString = "";
                xItemInfo.GetValueString(ref szItemValueString);

                // The loop does not stop at a match, so a choice listed twice repeats the scan
                // without changing the result.
                for (int j = 0; j < szLibraryStringArray.Length; j++)
                {
                    if (szLibraryStringArray[j].Equals(szItemValueString))
                    {
                        //入力設定応答時間の値未入力チェック
                        //高速カウンタ・パルス出力の値未入力チェック
                        for (int i = InputCheckInterruptRiseIndex; i < iItemInputAllRow; i++)
                        {
                            // Reads the item ID at row i of the same column as the answer-time
                            // item.
                            dwItemID = BuiltInArray.GetInteger(GetParameterItemController().GetBuiltInUnitArray(wBuiltInArrayIndex), i, iItemCol);
                            ParameterChannelItemInfo xItemValueInfo = GetParameterItemController().GetItemInfo_ItemID(dwItemID);
                            string szItemValueString2 = "";
                            xItemValueInfo.GetValueString(ref szItemValueString2);
                            if (m_bAddHighSpeedIO)
                            {
                                CheckItemInfoValueNotNULLForAdd(szItemValueString2, i);
                            }
                            else
                            {
                                CheckItemInfoValueNotNULL(szItemValueString2, i);
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// 値未入力チェック
        /// </summary>
        /// <param name="szCheckItemInfoValue"></param>
        /// <param name="iRow"></param>
        private void CheckItemInfoValueNotNULL(string szCheckItemInfoValue, int iRow)
        {
            // Empty and single-space values count as unset. Standard ranges are rows 4–8 for
            // 11001, 10–17 for 12001, 19–22 for 13001 and 24–59 for 21001. For example, a value on
            // row 15 sets the 12001 flag, while rows 9, 18 and 23 set nothing.
            if ("" != szCheckItemInfoValue && " " != szCheckItemInfoValue)
            {
                if (InputCheckInterruptRiseIndex <= iRow && InputCheckInterruptPulseCatchIndex >= iRow)
                {
                    m_CheckInputAnswerTimeFlg["HighSpeedIO11001"] = true;
                }
                else if (InputCheckHSCounterCH1Index <= iRow && InputCheckHSCounterCH8Index >= iRow)
                {
                    m_CheckInputAnswerTimeFlg["HighSpeedIO12001"] = true;
                }
                else if (InputCheckPWMCH1Index <= iRow && InputCheckPWMCH4Index >= iRow)
                {
                    m_CheckInputAnswerTimeFlg["HighSpeedIO13001"] = true;
                }
                else if (InputCheckPOSStartIndex <= iRow && InputCheckPOSEndIndex >= iRow)
                {
                    m_CheckInputAnswerTimeFlg["HighSpeedIO21001"] = true;
                }
            }
        }

        /// <summary>
        /// 値未入力チェック
        /// </summary>
        /// <param name="szCheckItemInfoValue"></param>
        /// <param name="iRow"></param>
        private void CheckItemInfoValueNotNULLForAdd(string szCheckItemInfoValue, int iRow)
        {
            // Add-mode ranges are rows 4–8 for 11001, 10–11 for 12001, 13–14 for 13001 and 16–29
            // for 21001; rows 9, 12 and 15 set nothing. Flags are only set here, never cleared.
            if ("" != szCheckItemInfoValue && " " != szCheckItemInfoValue)
            {
                if (InputCheckInterruptRiseIndex <= iRow && InputCheckInterruptPulseCatchIndex >= iRow)
                {
                    m_CheckInputAnswerTimeFlg["HighSpeedIO11001"] = true;
                }
                else if (InputCheckHSCounterCH1Index <= iRow && InputCheckHSCounterCH2IndexForAdd >= iRow)
                {
                    m_CheckInputAnswerTimeFlg["HighSpeedIO12001"] = true;
                }
                else if (InputCheckPWMCH1IndexForAdd <= iRow && InputCheckPWMCH2IndexForAdd >= iRow)
                {
                    m_CheckInputAnswerTimeFlg["HighSpeedIO13001"] = true;
                }
                else if (InputCheckPOSStartIndexForAdd <= iRow && InputCheckPOSEndIndexForAdd >= iRow)
                {
                    m_CheckInputAnswerTimeFlg["HighSpeedIO21001"] = true;
                }
            }
        }

        /// <summary>
        /// 重複表示チェック
        /// </summary>
        /// <param name="dwItemID"></param>
        public void UpdateIOItemCheck(uint dwItemID, int iItemRow, int iItemCol ,bool bInputConfirm)
        {
            ushort wBuildInIndex = 0;
            ushort wBuildInIndex2 = 0;
            
            // Only type-6 items take part in duplicate checking; other types return at once.
            ParameterChannelItemInfo xItemInfo = this.GetParameterItemController().GetItemInfo_ItemID(dwItemID);
            // 入出力接点信号設定のみ行う
            if (6 != xItemInfo.ItemType)
            {
                return;
            }
            // The comparison tables use indices 13 and 14 in add mode and 3 and 4 otherwise,
            // matching the tables UpdateIOCheck scans.
            if(m_bAddHighSpeedIO)
            {
                wBuildInIndex = InputCheckPWMCH1IndexForAdd;
                wBuildInIndex2 = InputCheckPWMCH2IndexForAdd;
            }
            else
            {
                wBuildInIndex = InputConfirm;
                wBuildInIndex2 = OutputConfirm;
            }

            // The cast gives access to the high-speed repeat-index and repeat-check methods that
            // the base controller type does not expose.
            ParameterHighSpeedIOItemController xBaseItemController = (ParameterHighSpeedIOItemController)GetParameterItemController();

            // The repeat mark is cleared before the comparisons, so a value that is no longer
            // duplicated loses its mark; the controller's check calls below come before the mark
            // is read again.
            xItemInfo.ItemRepeat = false;

            string szItemValueString = "";
            xItemInfo.GetValueString(ref szItemValueString);

            // An empty or single-space value is not compared with anything.
            if (!szItemValueString.Equals("") && !szItemValueString.Equals(" "))
            {

                int nCheckIndex = 0;
                int nCheckStartIndex = 0;
                int nCheckEndIndex = 0;
                // 入力一致チェック
                if (bInputConfirm)
                {
                    // The input check index depends on both the row and the value, while the
                    // output index depends on the row alone.
                    if (m_bAddHighSpeedIO)
                    {
                        nCheckIndex = xBaseItemController.GetInputRepeatCheckIndexForAdd(iItemRow, szItemValueString);
                    }
                    else
                    {
                        nCheckIndex = xBaseItemController.GetInputRepeatCheckIndex(iItemRow, szItemValueString);
                    }
                    // Input comparison starts at row 4 and output comparison at row 2. Start and
                    // end are the same row, and the end value is used to skip an item that sits on
                    // that first row.
                    nCheckStartIndex = InputCheckInterruptRiseIndex;
                    nCheckEndIndex = InputCheckInterruptRiseIndex;
                }
                // 出力一致チェック
                else
                {
                    if (m_bAddHighSpeedIO)
                    {
                        nCheckIndex = xBaseItemController.GetOutputRepeatCheckIndexForAdd(iItemRow);
                    }
                    else
                    {
                        nCheckIndex = xBaseItemController.GetOutputRepeatCheckIndex(iItemRow);
                    }
                    nCheckStartIndex = OutputCheckPulseOutputIndex;
                    nCheckEndIndex = OutputCheckPulseOutputIndex;
                } 
                
                int nCheckIndex_Cur = 0;
                uint dwCheckItemID = 0;
                //各グループ内の重複のチェック
                ParameterChannelItemController aCurItemController = GetParameterItemController();

                // Each item is compared only with rows above it in the same column, so as
                // UpdateIOCheck scans from top to bottom, every pair is visited once. For example,
                // an input item on row 6 is compared with rows 4 and 5.
                for (int CheckRow = nCheckStartIndex; CheckRow < iItemRow; CheckRow++)
                {
                    //同種項目内を比較（繰り返し用紙標記）
                    if (xItemInfo.DispRow != nCheckEndIndex)
                    {
                        ParameterChannelItemInfo xTargetItemInfo;
                        if (bInputConfirm)
                        {
                            dwCheckItemID = BuiltInArray.GetInteger(aCurItemController.GetBuiltInUnitArray(wBuildInIndex), CheckRow, iItemCol);
                            xTargetItemInfo = GetParameterItemController().GetItemInfo_ItemID(dwCheckItemID);
                        }
                        else
                        {
                            dwCheckItemID = BuiltInArray.GetInteger(aCurItemController.GetBuiltInUnitArray(wBuildInIndex2), CheckRow, iItemCol);
                            xTargetItemInfo = GetParameterItemController().GetItemInfo_ItemID(dwCheckItemID);
                        }
                        string szTargetValueString = "";
                        xTargetItemInfo.GetValueString(ref szTargetValueString);

                        // Empty targets are skipped. For a filled target, the controller compares
                        // the two check indices, and then both items' ItemRepeat values are read
                        // so that a marked item raises its group's flag through SetRepeatStatus.
                        if (!szTargetValueString.Equals("") && !szTargetValueString.Equals(" "))
                        {
                            if(bInputConfirm)
                            {
                                if (m_bAddHighSpeedIO)
                                {
                                    nCheckIndex_Cur = xBaseItemController.GetInputRepeatCheckIndexForAdd(CheckRow, szTargetValueString);
                                }
                                else
                                {
                                    nCheckIndex_Cur = xBaseItemController.GetInputRepeatCheckIndex(CheckRow, szTargetValueString);
                                }

                                xBaseItemController.InputRepeatCheck(xItemInfo.ItemID, xTargetItemInfo.ItemID, nCheckIndex, nCheckIndex_Cur);
                            }
                            else
                            {

                                if (m_bAddHighSpeedIO)
                                {
                                    nCheckIndex_Cur = xBaseItemController.GetOutputRepeatCheckIndexForAdd(CheckRow);
                                }
                                else
                                {
                                    // 出力は番号が削られた位置ことを注意;
                                    nCheckIndex_Cur = xBaseItemController.GetOutputRepeatCheckIndex(CheckRow);
                                }
                                xBaseItemController.OutputRepeatCheck(xItemInfo.ItemID, xTargetItemInfo.ItemID, nCheckIndex, nCheckIndex_Cur);
                            }
                            
                            if (xItemInfo.ItemRepeat)
                            {
                                SetRepeatStatus(xItemInfo);
                            }

                            if (xTargetItemInfo.ItemRepeat)
                            {
                                SetRepeatStatus(xTargetItemInfo);
                            }
                        }
                    }
                }
            }
            else
            {
                xItemInfo.ItemRepeat = false;
            }
        }

        /// <summary>
        ///入力応答時間の設定情報を画面データテーブルから更新
        /// </summary>
        public override void UpdateInputAnswerTime()
        {
            uint dwItemID = 0;
            ushort wBuildInIndex=0;
            int iItemInputAllCol = 0;

            // The base refresh runs first. Then the five answer-time flags, including 22001, are
            // cleared and recomputed from row 2 of the input table. Duplicate flags and status
            // events are not touched here.
            base.UpdateInputAnswerTime();

            m_CheckInputAnswerTimeFlg["HighSpeedIO11001"] = false;
            m_CheckInputAnswerTimeFlg["HighSpeedIO12001"] = false;
            m_CheckInputAnswerTimeFlg["HighSpeedIO13001"] = false;
            m_CheckInputAnswerTimeFlg["HighSpeedIO21001"] = false;
            m_CheckInputAnswerTimeFlg["HighSpeedIO22001"] = false;

            //入力条件設定を判断する
            if(m_bAddHighSpeedIO)
            {
                iItemInputAllCol = InputCheckAllColForAdd;
                wBuildInIndex = InputCheckPWMCH1IndexForAdd;
            }
            else
            {
                iItemInputAllCol = InputCheckAllCol;
                wBuildInIndex = InputConfirm;
            }
            // Visits columns 1 up to the table width; a zero item ID in row 2 is skipped.
            for (int iItemInputAllColCheckOutput = 1; iItemInputAllColCheckOutput < iItemInputAllCol; iItemInputAllColCheckOutput++)
            {
                dwItemID = BuiltInArray.GetInteger(GetParameterItemController().GetBuiltInUnitArray(wBuildInIndex), 2, iItemInputAllColCheckOutput);
                if (0 != dwItemID)
                {
                    UpdateInputAnswerItemCheck(dwItemID, 2, iItemInputAllColCheckOutput);
                }
            }
        }

        /// <summary>
        /// 設定情報をGridに表示
        /// ※1個のエレメントの更新
        /// </summary>
        public override void UpdateCell(uint dwItemID)
        {
            // 対象品目情報を取得、エディタ位置開始場所-1が設定されていない場合
            // 指定パラレル場所以外のエレメントなので更新しなくて、帰る
            ParameterChannelItemInfo xItemInfo
                = this.GetParameterItemController().GetItemInfo_ItemID(dwItemID);

            // An item is skipped only when both positions are -1, the same test BuildGrid uses to
            // decide which items to place.
            if (-1 == xItemInfo.DispCol && -1 == xItemInfo.DispRow)
            {
                return;
            }

            // 表示情報を更新(タイプはFixの場合、対象外)
            if (1 == xItemInfo.ItemType)
            {
                // Type-1 rows keep the description that BuildCell wrote.
                return;
            }

            // The first matching case sets the style: link-only 5, invalid 2, error 3, repeated 6,
            // default value 1, otherwise 0. For example, an invalid item that is also repeated
            // shows style 2.
            ushort wCellStyleFlag = 0;
            // リンクのみの項目
            if(14 == xItemInfo.ItemType)
            {
                wCellStyleFlag = 5;
            }
            // 使用不可能
            else if (!xItemInfo.ItemValid)
            {
                wCellStyleFlag = 2;
            }
            // 最終値は異なっている
            else if (xItemInfo.ItemError)
            {
                wCellStyleFlag = 3;
            }
            // 値わ重複している場合
            else if (xItemInfo.ItemRepeat)
            {
                wCellStyleFlag = 6;
            }
            // デフォルト値設定の場合
            else if (xItemInfo.IsDefaultValue())
            {
                wCellStyleFlag = 1;
            }
            // セル特徴
            this.SetCellStyle(xItemInfo.DispRow, xItemInfo.DispCol, wCellStyleFlag);

            // The item's value text replaces the cell content on every update.
            string szItemValueString = "";
            xItemInfo.GetValueString(ref szItemValueString);
            // Gridに表示
            this.FlexGrid[xItemInfo.DispRow, xItemInfo.DispCol] = szItemValueString;

            // With duplicate checking on, these two calls run after the base style was set and may
            // replace it with style 7, 6 or 0.
            if (RepeatCheckDo == m_RepeatFlg)
            {
                // 入力応答時間設定の特殊対応
                SetInputAnswerTimeCellStyle(xItemInfo);
                // 入力一致チェック、出力一致チェックのチェック行の重複情報表示対応
                SetRepeatCellStyle(xItemInfo);
            }

            // 入力応答時間の場合、同じ値を表示する
            if ("InputAnswerTime" == m_UnitKind)
            {
                // In the answer-time unit, an item named with string 70460 or whose name ends in
                // "0" copies its value to related items.
                if (xItemInfo.ItemName.Equals(StringResource.Instance.GetString(GXW3StringID._70460)) || xItemInfo.ItemName.EndsWith("0"))
                {
                    SetSameValue(xItemInfo);
                }
            }
        }

        /// <summary>
        /// セル値の設定
        /// </summary>
        /// <param name="iRow"></param>
        /// <param name="iCol"></param>
        public override void SetCellStyle(int iRow, int iCol, ushort wCellType)
        {
            // The cell's current style is changed in place and set back on the cell. Style 4 and
            // any unknown value fall through to default and leave the colours as they were.
            CellStyle xStyle = this.FlexGrid.GetCellStyle(iRow, iCol);

            switch (wCellType)
            {
                // Normal
                case 0:
                    xStyle.ForeColor = ColorDefine.ForeColor_Black;
                    xStyle.BackColor = ColorDefine.BackColor_Default;
                    break;
                // ChangeValid
                case 1:
                    xStyle.ForeColor = ColorDefine.ForeColor_Default;
                    xStyle.BackColor = ColorDefine.BackColor_Default;
                    break;
                // NoChange Valid
                case 2:
                    xStyle.ForeColor = ColorDefine.ForeColor_Black;
                    xStyle.BackColor = ColorDefine.BackColor_Mask;
                    break;
                // Error
                case 3:
                    xStyle.ForeColor = ColorDefine.ForeColor_Error;
                    xStyle.BackColor = ColorDefine.BackColor_Error;
                    break;
                
                // Total
                case 5:
                    xStyle.ForeColor = ColorDefine.ForeColor_Black;
                    xStyle.BackColor = ColorDefine.BackColor_Total;
                    break;
                
                // 入一致チェック、出力一致チェック
                case 6:
                    xStyle.ForeColor = ColorDefine.ForeColor_Black;
                    xStyle.BackColor = ColorDefine.BackColor_Repeat;
                    break;

                // 入力応答時間
                case 7:
                    xStyle.ForeColor = ColorDefine.ForeColor_Black;
                    xStyle.BackColor = ColorDefine.BackColor_InputAnswerTimeRepeat;
                    break;
                default:
                    break;
            }
            this.FlexGrid.SetCellStyle(iRow, iCol, xStyle);
        }
        /// <summary>
        /// 入力応答時間のセル表示設定
        /// </summary>
        /// <param name="ItemInfo"></param>
        public void SetInputAnswerTimeCellStyle(ParameterChannelItemInfo ItemInfo)
        {
            bool bRepeatFlg = false;
            ushort wCellStyleFlg = 0;
            string[] szLibraryStringArray = BuiltInArray.GetConstArray("InputAnswerTime");

            if (null == szLibraryStringArray)
            {
                return;
            }

            // Only answer-time items are restyled. The cell shows style 7 when its displayed text
            // is a listed choice and the controller's CheckInputAnswerTime returns true for the
            // item; otherwise it shows style 0.
            if (ItemIDInputAnswerTimeStart <= ItemInfo.ItemID && ItemIDInputAnswerTimeEnd >= ItemInfo.ItemID)
            {
                this.FlexGrid.GetCellStyle(ItemInfo.DispRow, ItemInfo.DispCol);
                string xCellValue = (string)(this.FlexGrid[ItemInfo.DispRow, ItemInfo.DispCol]);

                for (int i = 0; i < szLibraryStringArray.Length; i++)
                {

                    if (szLibraryStringArray[i].Equals(xCellValue))
                    {

                        //高速カウンタ・パルス出力の値未入力チェック
                        bRepeatFlg = ((ParameterHighSpeedIOItemController)GetParameterItemController()).CheckInputAnswerTime(ItemInfo.ItemID);
                        break;
                    }
                }

                if (bRepeatFlg)
                {
                    wCellStyleFlg = 7;
                }

                CellStyle xStyle = this.FlexGrid.Styles[ItemInfo.ItemID.ToString()];
                // Clearing the ComboList bit makes the item's named style stop defining its own
                // drop-down list.
                xStyle.DefinedElements = xStyle.DefinedElements & ~StyleElementFlags.ComboList;
                this.SetCellStyle((int)(ItemInfo.DispRow), (int)(ItemInfo.DispCol), wCellStyleFlg);
            }
        }

        /// <summary>
        /// 入出力一致チェックのチェック行の重複情報を画面に表示
        /// </summary>
        public void SetRepeatCellStyle(ParameterChannelItemInfo ItemInfo)
        {
            // Repaints the duplicate marks for one type-6 item from the grid's displayed texts
            // rather than the item values. It compares the item with the rows above it in its
            // column, and m_GroupID chooses the input (3) or output (4) rules.
            ushort wCellStyleFlag = 0;
            // 入出力接点信号設定のみ行う
            if (6 != ItemInfo.ItemType)
            {
                return;
            }

            ParameterHighSpeedIOItemController xBaseItemController = (ParameterHighSpeedIOItemController)GetParameterItemController();

            // The repeat mark is reset first and then rebuilt by the comparisons below.
            ItemInfo.ItemRepeat = false;

            string xCellValue = (string)(this.FlexGrid[ItemInfo.DispRow, ItemInfo.DispCol]);
            if (!xCellValue.Equals("") && !xCellValue.Equals(" "))
            {
                int nCheckIndex = 0;
                int nCheckStartIndex = 0;
                int nCheckEndIndex = 0;

                // 入力一致
                if (InputConfirm == m_GroupID)
                {
                    if (m_bAddHighSpeedIO)
                    {
                        nCheckIndex = xBaseItemController.GetInputRepeatCheckIndexForAdd(ItemInfo.DispRow, xCellValue);
                    }
                    else
                    {
                        nCheckIndex = xBaseItemController.GetInputRepeatCheckIndex(ItemInfo.DispRow, xCellValue);
                    }
                    nCheckStartIndex = InputCheckInterruptRiseIndex;
                    nCheckEndIndex = InputCheckInterruptRiseIndex;
                }
                // 出力一致
                else if (OutputConfirm == m_GroupID)
                {
                    if (m_bAddHighSpeedIO)
                    {
                        nCheckIndex = xBaseItemController.GetOutputRepeatCheckIndexForAdd(ItemInfo.DispRow);
                    }
                    else
                    {
                        nCheckIndex = xBaseItemController.GetOutputRepeatCheckIndex(ItemInfo.DispRow);
                    }
                    nCheckStartIndex = OutputCheckPulseOutputIndex;
                    nCheckEndIndex = OutputCheckPulseOutputIndex;
                }

                int nCheckIndex_Cur = 0;

                // An item on the first comparison row has nothing above it and is drawn with style
                // 0.
                if (nCheckEndIndex == ItemInfo.DispRow)
                {
                    wCellStyleFlag = 0;
                    SetCellStyle(ItemInfo.DispRow, ItemInfo.DispCol, wCellStyleFlag);
                }

                for (int CheckRow = nCheckStartIndex; CheckRow < ItemInfo.DispRow; CheckRow++)
                {

                    if (nCheckEndIndex == ItemInfo.DispRow)
                    {
                        wCellStyleFlag = 0;
                        SetCellStyle(ItemInfo.DispRow, ItemInfo.DispCol, wCellStyleFlag);
                    }
                    else
                    {
                        // The target item is found through the item ID stored in the cell above,
                        // in the same column.
                        ParameterChannelItemInfo xTargetItemInfo = this.GetParameterItemController().GetItemInfo_ItemID((uint)(this.FlexGrid.GetUserData(CheckRow, (ItemInfo.DispCol))));
                        string xTargetValue = (string)(this.FlexGrid[CheckRow, (ItemInfo.DispCol)]);
                        // An empty target gives the item style 0 only if no earlier comparison has
                        // already marked it repeated.
                        if (xTargetValue.Equals("") || xTargetValue.Equals(" "))
                        {
                            wCellStyleFlag = 0;
                            if(!ItemInfo.ItemRepeat)
                            {
                                SetCellStyle(ItemInfo.DispRow, ItemInfo.DispCol, wCellStyleFlag);
                            }
                        }
                        else
                        {
                            // 入力一致
                            if (InputConfirm == m_GroupID)
                            {
                                if (m_bAddHighSpeedIO)
                                {
                                    nCheckIndex_Cur = xBaseItemController.GetInputRepeatCheckIndexForAdd(CheckRow, xTargetValue);
                                }
                                else
                                {
                                    nCheckIndex_Cur = xBaseItemController.GetInputRepeatCheckIndex(CheckRow, xTargetValue);
                                }

                                xBaseItemController.InputRepeatCheck(ItemInfo.ItemID, xTargetItemInfo.ItemID, nCheckIndex, nCheckIndex_Cur);
                            }
                            // 出力一致
                            else if (OutputConfirm == m_GroupID)
                            {
                                if (m_bAddHighSpeedIO)
                                {
                                    nCheckIndex_Cur = xBaseItemController.GetOutputRepeatCheckIndexForAdd(CheckRow);
                                }
                                else
                                {
                                    nCheckIndex_Cur = xBaseItemController.GetOutputRepeatCheckIndex(CheckRow);
                                }

                                xBaseItemController.OutputRepeatCheck(ItemInfo.ItemID, xTargetItemInfo.ItemID, nCheckIndex, nCheckIndex_Cur);
                            }
                            // After each comparison the item gets style 6 or 0 according to its
                            // current mark. A marked target gets style 6 but is not reset here.
                            if (ItemInfo.ItemRepeat)
                            {
                                wCellStyleFlag = 6;
                                SetCellStyle(ItemInfo.DispRow, ItemInfo.DispCol, wCellStyleFlag);
                            }
                            else
                            {
                                wCellStyleFlag = 0;
                                SetCellStyle(ItemInfo.DispRow, ItemInfo.DispCol, wCellStyleFlag);
                            }
                            if (xTargetItemInfo.ItemRepeat)
                            {
                                wCellStyleFlag = 6;
                                SetCellStyle(xTargetItemInfo.DispRow, xTargetItemInfo.DispCol, wCellStyleFlag);
                            }
                        }
                    }
                }
            }
            else
            {
                // An empty item is unmarked and drawn with style 0.
                ItemInfo.ItemRepeat = false;
                wCellStyleFlag = 0;
                SetCellStyle(ItemInfo.DispRow, ItemInfo.DispCol, wCellStyleFlag);
            }
        }

        /// <summary>
        /// 同じ値を表示する
        /// </summary>
        /// <param name="ItemInfo"></param>
        public void SetSameValue(ParameterChannelItemInfo ItemInfo)
        {
            // Copies one value to a list of related items that the controller supplies, writing
            // both the grid cell and the item's value.
            List<UInt32> ItemIDList = new List<uint>();
            ParameterHighSpeedIOItemController xBaseItemController = (ParameterHighSpeedIOItemController)GetParameterItemController();
            // For the item named with string 70460, the list is built from its own ID and the
            // value comes from the grid row just below it. For a name ending in "0", the list is
            // built from ItemID - 1 and the value is the item's own.
            if (ItemInfo.ItemName.Equals(StringResource.Instance.GetString(GXW3StringID._70460)))
            {
                xBaseItemController.GetInValiableItemList(ItemInfo.ItemID, ref ItemIDList);
            }
            else if(ItemInfo.ItemName.EndsWith("0"))
            {
                ParameterChannelItemInfo xPreItemInfo = this.GetParameterItemController().GetItemInfo_ItemID(ItemInfo.ItemID-1);
                xBaseItemController.GetInValiableItemList(xPreItemInfo.ItemID, ref ItemIDList);
            }

            // An empty list copies nothing.
            foreach (uint xItemID in ItemIDList)
            {
                ParameterChannelItemInfo xTargetItemInfo = xBaseItemController.GetItemInfo_ItemID(xItemID);
                string szValueString = "";
                if (ItemInfo.ItemName.Equals(StringResource.Instance.GetString(GXW3StringID._70460)))
                {
                    szValueString = (string)(this.FlexGrid[ItemInfo.DispRow + 1, ItemInfo.DispCol]);
                }
                else if(ItemInfo.ItemName.EndsWith("0"))
                {
                    ItemInfo.GetValueString(ref szValueString);
                }
                this.FlexGrid[xTargetItemInfo.DispRow, xTargetItemInfo.DispCol] = szValueString;
                xTargetItemInfo.SetValueString(szValueString);
            }
        }

        /// <summary>
        /// 列幅調整
        /// </summary>
        /// <param name="wGroupID">subgroupID</param>
        public override void ColWidthFix(ushort wGroupID)
        {
            // Saved widths of 0 or -1 are treated as unset, and the column is auto-sized instead.
            int nColWidth = 0;

            // エディタ左上角
            m_WindowPlacement.GetColWidth(wGroupID, 0, ref nColWidth);
            if (0 != nColWidth && -1 != nColWidth)
            {
                this.FlexGrid.Cols[0].Width = nColWidth;
            }
            else
            {
                this.FlexGrid.AutoSizeCol(0);
            }

            // The grid width becomes the sum of all column widths. For example, a saved 120 for
            // column 0 and an auto-sized 80 for column 1 give a width of 200.
            nColWidth = this.FlexGrid.Cols[0].Width;
            int nMaxColWidth = nColWidth;
            
            // 列毎に列幅調整
            for (int i = FirstColIndex; i < this.m_wParallelCount; i++)
            {
                // 一番左の列は調整済み
                nColWidth = 0;
                m_WindowPlacement.GetColWidth(wGroupID, i, ref nColWidth);
                if (0 != nColWidth && -1 != nColWidth)
                {
                    this.FlexGrid.Cols[i].Width = nColWidth;
                    nMaxColWidth = nMaxColWidth + this.FlexGrid.Cols[i].Width;
                }
                else
                {
                    this.FlexGrid.AutoSizeCol(i);
                    nMaxColWidth = nMaxColWidth + this.FlexGrid.Cols[i].Width;
                }
            }
            
            // GRIDの幅調整
            this.FlexGrid.Width = nMaxColWidth;
        }
        #endregion パラメータエディタの操作　入力設定、出力設定の操作

        #region エディタのエリアの操作（共通部品に実現できない共通機能）
        /// <summary>
        /// //入力条件設定を全部名行の場合で値未入力の場合はダイヤログ表示し
        /// ジャンプ者アプールする
        /// </summary>
        /// <param name="bAllCheckFlg"></param>
        private bool ShowRepeatMsg(bool bAllCheckFlg)
        {
            // Returns false at the first problem found, after showing one dialog. Answer-time gaps
            // are tested before duplicates; gaps use the Yes/No jump dialog and duplicates use an
            // OK box.
            string szTitle = StringResource.Instance.GetString(GXW3StringID._10000);
            string szInputAnswerTimeMessage = StringResource.Instance.GetString(GXW3StringID._70473);
            string szMessage = StringResource.Instance.GetString(GXW3StringID._70474);

            // コメントからのEditor全部保存するの場合
            if (bAllCheckFlg)
            {
                // The all-groups branch tests all four answer-time flags, then the four input
                // duplicate flags, then the two output duplicate flags, in pairs.
                if (m_CheckInputAnswerTimeFlg["HighSpeedIO11001"] || m_CheckInputAnswerTimeFlg["HighSpeedIO12001"])
                {
                    ShowMessageAndJump(szInputAnswerTimeMessage, szTitle);
                    return false;
                }
                else if (m_CheckInputAnswerTimeFlg["HighSpeedIO13001"] || m_CheckInputAnswerTimeFlg["HighSpeedIO21001"])
                {
                    ShowMessageAndJump(szInputAnswerTimeMessage, szTitle);
                    return false;
                }

                //入力のチェック
                if (m_CheckRepeatFlg["HighSpeedIO11001"] || m_CheckRepeatFlg["HighSpeedIO12001"])
                {
                    MessageBox.Show(szMessage,
                            szTitle,
                            MessageBoxButtons.OK,
                            MessageBoxIcon.Asterisk);
                    return false;
                }
                else if (m_CheckRepeatFlg["HighSpeedIO13001"] || m_CheckRepeatFlg["HighSpeedIO21001"])
                {
                    MessageBox.Show(szMessage,
                            szTitle,
                            MessageBoxButtons.OK,
                            MessageBoxIcon.Asterisk);
                    return false;
                }

                //出力のチェック
                if (m_CheckOutputRepeatFlg["HighSpeedIO21001"] || m_CheckOutputRepeatFlg["HighSpeedIO22001"])
                {
                    MessageBox.Show(szMessage,
                            szTitle,
                            MessageBoxButtons.OK,
                            MessageBoxIcon.Asterisk);
                    return false;
                }
            }
            // 個別ダイヤログで保存するの場合
            else
            {
                // 入力条件設定
                if (1 == m_GroupID)
                {
                    // Group 1 tests the answer-time and input duplicate flags of 11001, 12001 and
                    // 13001 only.
                    if (m_CheckInputAnswerTimeFlg["HighSpeedIO11001"] || m_CheckInputAnswerTimeFlg["HighSpeedIO12001"] || m_CheckInputAnswerTimeFlg["HighSpeedIO13001"])
                    {
                        ShowMessageAndJump(szInputAnswerTimeMessage, szTitle);
                        return false;
                    }

                    if (m_CheckRepeatFlg["HighSpeedIO11001"] || m_CheckRepeatFlg["HighSpeedIO12001"] || m_CheckRepeatFlg["HighSpeedIO13001"])
                    {
                        MessageBox.Show(szMessage,
                            szTitle,
                            MessageBoxButtons.OK,
                            MessageBoxIcon.Asterisk);
                        return false;
                    }
                }
                // 出力条件設定
                else if (2 == m_GroupID)
                {
                    // Group 2 tests the 21001 answer-time flag, then input and output duplicates
                    // of 21001 and output duplicates of 22001.
                    if (m_CheckInputAnswerTimeFlg["HighSpeedIO21001"])
                    {
                        ShowMessageAndJump(szInputAnswerTimeMessage, szTitle);
                        return false;
                    }

                    if (m_CheckRepeatFlg["HighSpeedIO21001"] || m_CheckOutputRepeatFlg["HighSpeedIO21001"] || m_CheckOutputRepeatFlg["HighSpeedIO22001"])
                    {
                        MessageBox.Show(szMessage,
                            szTitle,
                            MessageBoxButtons.OK,
                            MessageBoxIcon.Asterisk);
                        return false;
                    }
                }
                // 入力一致チェック
                else if (3 == m_GroupID)
                {
                    // Group 3 tests all four answer-time flags and all four input duplicate flags.
                    if (m_CheckInputAnswerTimeFlg["HighSpeedIO11001"] || m_CheckInputAnswerTimeFlg["HighSpeedIO12001"])
                    {
                        ShowMessageAndJump(szInputAnswerTimeMessage, szTitle);
                        return false;
                    }

                    if (m_CheckInputAnswerTimeFlg["HighSpeedIO13001"] || m_CheckInputAnswerTimeFlg["HighSpeedIO21001"])
                    {
                        ShowMessageAndJump(szInputAnswerTimeMessage, szTitle);
                        return false;
                    }

                    if (m_CheckRepeatFlg["HighSpeedIO11001"] || m_CheckRepeatFlg["HighSpeedIO12001"])
                    {
                        MessageBox.Show(szMessage,
                            szTitle,
                            MessageBoxButtons.OK,
                            MessageBoxIcon.Asterisk);
                        return false;
                    }
                    else if (m_CheckRepeatFlg["HighSpeedIO13001"] || m_CheckRepeatFlg["HighSpeedIO21001"])
                    {
                        MessageBox.Show(szMessage,
                            szTitle,
                            MessageBoxButtons.OK,
                            MessageBoxIcon.Asterisk);
                        return false;
                    }
                }
                // 出力一致チェック
                else if (4 == m_GroupID)
                {
                    // Group 4 tests only output duplicates; any other group ID passes every check
                    // and returns true.
                    if (m_CheckOutputRepeatFlg["HighSpeedIO21001"] || m_CheckOutputRepeatFlg["HighSpeedIO22001"])
                    {
                        MessageBox.Show(szMessage,
                            szTitle,
                            MessageBoxButtons.OK,
                            MessageBoxIcon.Asterisk);
                        return false;
                    }
                }
            }
            return true;
        }

        // 入力応答時間の値未入力の場合はダイヤログ表示し
        // ジャンプ者アプールする
        private void ShowMessageAndJump(string szInputAnswerTimeMessage, string szTitle)
        {
            // Yes opens the sub-window for function 0, then looks up the project's InputAnswerTime
            // element and jumps the guidance view to item 10101 there; No does nothing more.
            DialogResult result = MessageBox.Show(szInputAnswerTimeMessage,
                            szTitle,
                            MessageBoxButtons.YesNo,
                            MessageBoxIcon.Exclamation);
            if (DialogResult.Yes == result)
            {
                //入力条件設定ダイアログを表示する。
                this.ShowSubWindow(0, m_ItemController.GetIOCheckLibrary(), true, true);
                // ガイダンス
                IRoot xProjectRoot = new EntityProvider().FindRoot("Project");
                IElement xUnitPath = null;
                // Without a project root or without the element, the sub-window has already
                // opened, but no jump happens.
                if (null != xProjectRoot)
                {
                    xUnitPath = ((IElement)xProjectRoot).FindFirstDescendant(Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project.Types.HighSpeedIO).FindChild("InputAnswerTime");
                }
                if (null == xUnitPath)
                {
                    return;
                }

                GuidanceController.JumpGuidanceView(ItemIDInputAnswerTime, xUnitPath);
            }
        }

        // 入出力一致チェックのために重複表示する一時的な処理結果を集計する
        // 各グループのIO接点の設定したの処理の認可
        private void SetRepeatStatus(ParameterChannelItemInfo ItemInfo)
        {
            // Finds the group of a repeated item from its node ID and the controller's node list.
            // The first matching range wins, and flags are only ever set here, so UpdateIOCheck
            // must clear them before a scan.
            uint dwNodeID = ItemInfo.NodeID;
            bool bItemRepeat = ItemInfo.ItemRepeat;

            // Ranges are: entries 7 to 8 for input 11001, entry 9 plus 8 IDs for 12001, entry 10
            // plus 4 for 13001, entry 11 through entry 16 plus 27 for input 21001, entry 17 plus
            // 20 for output 21001, and entry 19 plus 4 for 22001.
            if (dwNodeID >= GetParameterItemController().GetNodeIDList()[7] && dwNodeID <= GetParameterItemController().GetNodeIDList()[8])
            {
                if (bItemRepeat)
                {
                    m_CheckRepeatFlg["HighSpeedIO11001"] = true;
                }
            }
            else if (dwNodeID >= GetParameterItemController().GetNodeIDList()[9] && dwNodeID <= GetParameterItemController().GetNodeIDList()[9] + 8 - 1)
            {
                // For example, with entry 9 equal to 500, node IDs 500 to 507 fall in this range.
                if (bItemRepeat)
                {
                    m_CheckRepeatFlg["HighSpeedIO12001"] = true;
                }
            }
            else if (dwNodeID >= GetParameterItemController().GetNodeIDList()[10] && dwNodeID <= GetParameterItemController().GetNodeIDList()[10] + 4 - 1)
            {
                if (bItemRepeat)
                {
                    m_CheckRepeatFlg["HighSpeedIO13001"] = true;
                }
            }
            else if (dwNodeID >= GetParameterItemController().GetNodeIDList()[11] && dwNodeID <= GetParameterItemController().GetNodeIDList()[16] + 28 - 1)
            {
                if (bItemRepeat)
                {
                    m_CheckRepeatFlg["HighSpeedIO21001"] = true;
                }
            }
            else if (dwNodeID >= GetParameterItemController().GetNodeIDList()[17] && dwNodeID <= GetParameterItemController().GetNodeIDList()[17] + 20 - 1)
            {
                if (bItemRepeat)
                {
                    m_CheckOutputRepeatFlg["HighSpeedIO21001"] = true;
                }
            }
            else if (dwNodeID >= GetParameterItemController().GetNodeIDList()[19] && dwNodeID <= GetParameterItemController().GetNodeIDList()[19] + 4 - 1)
            {
                if (bItemRepeat)
                {
                    m_CheckOutputRepeatFlg["HighSpeedIO22001"] = true;
                }
            }
        }

        /// <summary>
        ///入力条件設定を個別ダイヤログをオープンする（入力一致チェック、出力一致チェック）
        /// </summary>
        public override bool SwitchingShowSubWindow(ushort wFunctionID, bool bShowBaseEditor = true)
        {
            // Function ID 0 maps to InputConfirm (3); 1, 2 and 3 map to OutputConfirm (4); any
            // other ID returns false.
            bool bRedraw = this.FlexGrid.Redraw;
            this.FlexGrid.Redraw = false;

            switch (wFunctionID)
            {
                case 0:
                    m_GroupID = InputConfirm;
                    break;
                case 1:
                    m_GroupID = OutputConfirm;
                    break;
                case 2:
                case 3:
                    m_GroupID = OutputConfirm;
                    break;
                default:
                    return false;
            }

            // 指定グループIDの情報に切り替え
            if (0 == wFunctionID )
            {
                // Opening function 0 resets every type-8 item through InitializeItem before the
                // group information is switched.
                foreach (ParameterChannelItemInfo xItemInfo in GetParameterItemController())
                {
                    if (8 == xItemInfo.ItemType)
                    {
                        xItemInfo.InitializeItem();
                    }
                }
            }
            // 指定グループIDの情報に切り替え
            this.GetParameterItemController().ChangeShowInformation(m_GroupID);
            // グループのパラレル数、パラレルタイトル、パラレル番号開始を取得
            this.GetParameterItemController().getShowInformationColSetting(m_GroupID, ref this.m_wParallelCount, ref this.m_szParallelTitle, ref this.m_wParallelTopNo);
            // Functions 0 and 1 use the normal title-type setting and BuildGrid. Functions 2 and 3
            // skip showing the editor and SetGridTitleType and use BuildGridStd or BuildGridLong
            // instead.
            if (2 != wFunctionID && 3 != wFunctionID)
            {
                if (bShowBaseEditor)
                {
                    // パラメータエディタを表示する
                    Mileria.GXW3.WorkWindow.Parameter.Common.CommonFunction.ShowEditorControl(this.Parent, this);
                }

                // パラメータエディタのタイトル設定方式を指定
                this.SetGridTitleType();
                // パラメータエディタの列数・行数を情報配列でサイズ分に作成
                this.BuildGrid();
            }
            else
            {
                if (2 == wFunctionID)
                {
                    this.BuildGridStd(wFunctionID);
                }
                else
                {
                    this.BuildGridLong(wFunctionID);
                }
            }

            // 設定値のアップデート
            this.UpdateGrid();

            // 描画を復帰
            this.FlexGrid.Redraw = bRedraw;

            //// 列幅の復帰
            this.ColWidthFix(m_GroupID);

            return true;
        }

        /// <summary>
        /// 初期フオーカス
        /// </summary>
        public override void SetFocusInputConfirm()
        {
            // Moves the selection to row 1 of the first column, counting from 1, whose answer-time
            // item is set to a listed choice and has a non-empty value below it; if no column
            // qualifies, the selection stays where it is.
            uint dwItemID = 0;
            int iItemInputAllCol = 0;
            ushort wBuiltInArrayIndex = 0;
            int iColValue = 0;

            //入力条件設定を判断する
            if(m_bAddHighSpeedIO)
            {
                iItemInputAllCol = InputCheckAllColForAdd;
                wBuiltInArrayIndex = InputCheckPWMCH1IndexForAdd;
            }
            else
            {
                iItemInputAllCol = InputCheckAllCol;
                wBuiltInArrayIndex = InputConfirm;
            }
            for (int iItemInputAllColCheckOutput = 1; iItemInputAllColCheckOutput < iItemInputAllCol; iItemInputAllColCheckOutput++)
            {
                dwItemID = BuiltInArray.GetInteger(GetParameterItemController().GetBuiltInUnitArray(wBuiltInArrayIndex), 2, iItemInputAllColCheckOutput);
                if (0 != dwItemID)
                {
                    if(CheckInputAnswerItem(dwItemID, 2, iItemInputAllColCheckOutput, ref iColValue))
                    {
                        // Row, column, top row and left column are all set, so the chosen column
                        // is both selected and scrolled into view.
                        this.FlexGrid.Row = 1;
                        this.FlexGrid.Col = iColValue;
                        this.FlexGrid.TopRow = 1;
                        this.FlexGrid.LeftCol = iColValue;
                        break;
                    }
                }
            }
        }

        // 入力条件設定を全部名行の 条件はフォーカス対象列を計算
        private bool CheckInputAnswerItem(uint dwItemID, int InputCheckInputAnswerTimeIndex, int iCol, ref int iColValue)
        {
            // Runs the same test as UpdateInputAnswerItemCheck, but returns true at the first
            // non-empty row instead of setting group flags, and reports the column through
            // iColValue.
            bool bCheckValue = false;
            int iItemInputAllRow = 0;
            ushort wBuiltInArrayIndex = 0;
            string[] szLibraryStringArray = BuiltInArray.GetConstArray("InputAnswerTime");
            if (null == szLibraryStringArray)
            {
                return bCheckValue;
            }
            ParameterChannelItemInfo xItemInfo = GetParameterItemController().GetItemInfo_ItemID((uint)(dwItemID));
            if (8 != xItemInfo.ItemType)
            {
                return bCheckValue;
            }
            //入力設定を開始するを判断する
            if (m_bAddHighSpeedIO)
            {
                iItemInputAllRow = InputCheckAllRowForAdd;
                wBuiltInArrayIndex = InputCheckPWMCH1IndexForAdd;
            }
            else
            {
                iItemInputAllRow = InputCheckAllRow;
                wBuiltInArrayIndex = InputConfirm;
            }
            //入力条件設定の応答時間選択肢の場合
            if (ItemIDInputAnswerTimeStart <= xItemInfo.ItemID && ItemIDInputAnswerTimeEnd >= xItemInfo.ItemID)
            {
                string szItemValueString = "";
                xItemInfo.GetValueString(ref szItemValueString);
                for (int j = 0; j < szLibraryStringArray.Length; j++)
                {
                    if (szLibraryStringArray[j].Equals(szItemValueString))
                    {
                        //入力設定応答時間の値未入力チェック
                        //高速カウンタ・パルス出力の値未入力チェック
                        for (int i = InputCheckInterruptRiseIndex; i < iItemInputAllRow; i++)
                        {
                            dwItemID = BuiltInArray.GetInteger(GetParameterItemController().GetBuiltInUnitArray(wBuiltInArrayIndex), i, iCol);
                            ParameterChannelItemInfo xItemValueInfo = GetParameterItemController().GetItemInfo_ItemID(dwItemID);
                            string szItemValueString2 = "";
                            xItemValueInfo.GetValueString(ref szItemValueString2);
                            if ("" != szItemValueString2 && " " != szItemValueString2)
                            {
                                bCheckValue = true;
                                iColValue = iCol;
                                break;
                            }
                        }
                        // Stops after the first matching choice, whether or not a value was found
                        // below it.
                        break;
                    }
                }
            }
            return bCheckValue;
        }
        #endregion エディタのエリアの操作（共通部品に実現できない共通機能）

        /// <summary>
        ///  リソースを解放
        /// </summary>
        /// <param name="disposing">不要なリソースを展開する場合</param>
        protected override void Dispose(bool disposing)
        {
            // Designer components are released only on explicit disposal; the base class then
            // disposes the rest.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region コンポーネント デザイナで生成されたコード

        /// <summary>
        /// デザイナ サポートに必要なメソッドです。このメソッドの内容を 
        /// コード エディタで変更しないでください。
        /// </summary>
        public override void InitializeComponent()
        {
            this.FlexGrid = new C1FlexGridEx();
            ((System.ComponentModel.ISupportInitialize)(this.FlexGrid)).BeginInit();
            this.SuspendLayout();
            // 
            // FlexGrid
            // 
            this.FlexGrid.AllowDragging = C1.Win.C1FlexGrid.AllowDraggingEnum.None;
            this.FlexGrid.AllowSorting = C1.Win.C1FlexGrid.AllowSortingEnum.None;
            this.FlexGrid.AutoGenerateColumns = false;
            this.FlexGrid.ColumnInfo = "2,1,0,0,0,90,Columns:";
            this.FlexGrid.Dock = System.Windows.Forms.DockStyle.Fill;
            this.FlexGrid.DrawMode = C1.Win.C1FlexGrid.DrawModeEnum.OwnerDraw;
            this.FlexGrid.EditOptions = ((C1.Win.C1FlexGrid.EditFlags)(((((C1.Win.C1FlexGrid.EditFlags.CycleOnDoubleClick | C1.Win.C1FlexGrid.EditFlags.MultiCheck)
            | C1.Win.C1FlexGrid.EditFlags.UseMnemonic)
            | C1.Win.C1FlexGrid.EditFlags.ExitOnLeftRightKeys)
            | C1.Win.C1FlexGrid.EditFlags.EditOnRequest)));
            this.FlexGrid.ExtendLastCol = false;
            this.FlexGrid.KeyActionEnterEx = C1.Win.C1FlexGrid.KeyActionEnum.MoveAcross;
            this.FlexGrid.Location = new System.Drawing.Point(0, 0);
            this.FlexGrid.Name = "FlexGrid";
            this.FlexGrid.Rows.Count = 1;
            this.FlexGrid.Rows.DefaultSize = 18;
            this.FlexGrid.ScrollOptions = C1.Win.C1FlexGrid.ScrollFlags.ShowScrollTips;
            this.FlexGrid.ShowSortPosition = C1.Win.C1FlexGrid.ShowSortPositionEnum.None;
            this.FlexGrid.Size = new System.Drawing.Size(377, 256);
            this.FlexGrid.TabIndex = 0;
            this.FlexGrid.Tree.Column = 0;
            this.FlexGrid.Tree.Style = C1.Win.C1FlexGrid.TreeStyleFlags.Simple;
            this.FlexGrid.AfterResizeColumn += new C1.Win.C1FlexGrid.RowColEventHandler(ParameterGrid_AfterResizeColumn);
            this.FlexGrid.BeforeSelChange += new C1.Win.C1FlexGrid.RangeEventHandler(ParameterGrid_BeforeSelChange);
            this.FlexGrid.AfterSelChange += new C1.Win.C1FlexGrid.RangeEventHandler(ParameterGrid_AfterSelChange);
            this.FlexGrid.StartEdit += new C1.Win.C1FlexGrid.RowColEventHandler(ParameterGrid_StartEdit);
            this.FlexGrid.AfterEdit += new C1.Win.C1FlexGrid.RowColEventHandler(ParameterGrid_AfterEdit);
            this.FlexGrid.LeaveEdit += new C1.Win.C1FlexGrid.RowColEventHandler(ParameterGrid_LeaveEdit);
            this.FlexGrid.CellButtonClick += new C1.Win.C1FlexGrid.RowColEventHandler(ParameterGrid_CellButtonClick);
            this.FlexGrid.SetupEditor += new C1.Win.C1FlexGrid.RowColEventHandler(ParameterGrid_SetupEditor);
            this.FlexGrid.ValidateEdit += new C1.Win.C1FlexGrid.ValidateEditEventHandler(ParameterGrid_ValidateEdit);
            this.FlexGrid.KeyPressEdit += new C1.Win.C1FlexGrid.KeyPressEditEventHandler(ParameterGrid_KeyPressEdit);
            this.FlexGrid.OwnerDrawCell += new C1.Win.C1FlexGrid.OwnerDrawCellEventHandler(ParameterGrid_OwnerDraw);
            this.FlexGrid.KeyUp += new System.Windows.Forms.KeyEventHandler(ParameterGrid_KeyUp);
            this.FlexGrid.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(FlexGrid_MouseDoubleClick);
            this.FlexGrid.MouseUp += new System.Windows.Forms.MouseEventHandler(ParameterGrid_MouseUp);
            // 
            // HighSpeedIOParameterControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.FlexGrid);
            this.Name = "HighSpeedIOParameterControl";
            this.Size = new System.Drawing.Size(377, 256);
            ((System.ComponentModel.ISupportInitialize)(this.FlexGrid)).EndInit();
            this.ResumeLayout(false);

        }
        
        #endregion
    }
}
