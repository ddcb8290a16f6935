/*
 * Shows one element's parameter items in a C1FlexGrid, one row per item and one column per
 * channel, and turns grid input into value changes on items held by a
 * ParameterChannelItemController. InitializeControl registers host event handlers with
 * EventTransfer and has the controller build its item table. SwitchingShowGroup then picks a
 * display group, BuildGrid creates rows and cells and writes each item ID into the cell's user
 * data, and UpdateGrid writes values and colours back from the items. Edits, pastes, cuts and
 * default restores all write through the items, run the controller's dependent-item recalculation,
 * redraw, and fire RegistOperationData so the host can replay them through RestoreEditOperation.
 * Key-press filters limit device and numeric input by unit kind, and the high-speed IO unit kinds
 * keep repeat-status flags that CheckEditValue reads.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using C1.Win.C1FlexGrid;
using System.Drawing;
using Mileria.GXW3.Standard.Managed.Globalization;
using Mileria.GXW3.Resource.StringTable.Managed;
using Mileria.GXW3.Entity.Managed.Base;
using Mileria.GXW3.Entity.Managed;
using Mileria.GXW3.Entity.Managed.Framework;
using Mileria.GXW3.HardwareInfo.Managed;
using Mileria.GXW3.WorkWindow.Parameter.Common.PartsEditor;
using System.ComponentModel;
using Mileria.GXW3.HardwareInfo.Managed.ParameterData;
using Mileria.GXW3.ServiceBus.Managed;
using Mileria.GXW3.Exception.Managed;

namespace Mileria.GXW3.WorkWindow.Parameter.Common.PartsEditor
{
    /// <summary>
    /// Grid editor for one element's channel items. Column 0 holds titles and columns 1 to
    /// m_wParallelCount - 1 hold one channel each. Each cell's user data holds the item ID used to
    /// find its item. Host events are keyed by the element ID, plus the item ID when m_szItemID is
    /// not empty.
    /// </summary>
    public class ChannelParameterControl : UserControl, IBaseChannelEditorControl, Mileria.GXW3.WorkWindow.Parameter.Common.IBaseEditorControl
    {
        /// <summary>
        /// タイトル列が格納されている列。
        /// </summary>
        public const int TitleCol = 0;
        /// <summary>
        /// データ列が格納されている列。
        /// </summary>
        public const int DataCol  = 1;
        /// <summary>
        /// ヘッダー行。
        /// </summary>
        public const int HeaderRow = 0;
        /// <summary>
        /// タイトル列ヘッダー。
        /// </summary>
        public const int HeaderCol = 0;
        /// <summary>
        /// ツリーのトップレベル。
        /// </summary>
        public const int TreeTopLevel = 0;

        // シリアルコミュニケーション(マイコン上位側)
        // 簡易PCリンク設定時の回路起動信号デバイス番号ビット
        private const string SimplePCLinkDeviceNumBit = "M1000";
        // シリアルコミュニケーション(マイコン上位側)
        // 並列リンク設定時の回路起動信号デバイス番号ビット
        private const string ParallelLinkDeviceNumBit = "M8000";
        // シリアルコミュニケーション(マイコン上位側)
        // 簡易PCリンク設定時の回路起動信号デバイス番号ワード
        private const string SimplePCLinkDeviceNumWord = "D0";
        // シリアルコミュニケーション(マイコン上位側)
        // 並列リンク設定時の回路起動信号デバイス番号ワード
        private const string ParallelLinkDeviceNumWord = "D490";

        private const uint ModbusDeviceRows = 4;
        private const ushort GroupIDSerialElvivia = 1;
        private const ushort GroupIDHSIOCountCompare = 2;
        /// <summary>
        /// Group of HighSpeedIO12001 items whose node IDs ListNodeID[24], ListNodeID[25] and
        /// HSIOMulticomOutputDataHex get their own key filters.
        /// </summary>
        private const ushort GroupIDHSIOMultiCompare = 3;
        /// <summary>
        /// Compared together with ItemIDGenInterPulseCatch in SetGridTitleType to choose flat
        /// titles for that group.
        /// </summary>
        private const ushort GroupIDInterrupt = 1;
        /// <summary>
        /// Compared together with ItemIDOPulseWidthMeas, both in SetGridTitleType and in
        /// ParameterGrid_AfterEdit, which clears pulse errors for this group.
        /// </summary>
        private const ushort GroupIDOPWM = 1;
        /// <summary>
        /// Compared together with ItemIDIPulseWidthMeas in ParameterGrid_AfterEdit. The three group
        /// constants above share the value 1 and differ only in the item ID they are checked with.
        /// </summary>
        private const ushort GroupIDIPWM = 1;
        /// <summary>
        /// Stored in m_TreeTitleType when titles are shown flat, with m_SubTitleSpace indentation
        /// instead of tree nodes.
        /// </summary>
        private const ushort TreeTitleNone = 0;
        /// <summary>
        /// Stored in m_TreeTitleType when BuildGrid turns title rows into tree nodes and
        /// ParameterGrid_BeforeSelChange reads levels from those nodes.
        /// </summary>
        private const ushort TreeTitleHave = 1;

        /// <summary>
        /// Fixed node IDs compared in ParameterGrid_KeyPressEdit for the HighSpeedIO12001 compare
        /// groups.
        /// </summary>
        private const UInt32 HSCounterCompare1Indirect    = 14816;
        /// <summary>
        /// Like HSCounterCompare1Indirect, this node accepts only D, R and digits.
        /// </summary>
        private const UInt32 HSCounterCompare2Indirect    = 14819;
        private const UInt32 HSCounterOutputDevice        = 14812;
        /// <summary>
        /// This node, in group 3, accepts only hexadecimal digits 0 to 9 and A to F.
        /// </summary>
        private const UInt32 HSIOMulticomOutputDataHex    = 14828;
        /// <summary>
        /// Last row, inclusive, whose errors UpdateItemErrorCommon clears for each pulse group.
        /// </summary>
        private const UInt32 IPWMRowCount                 = 8;
        /// <summary>
        /// With PluseERow 2 this covers rows 2 to 12 of the output pulse group.
        /// </summary>
        private const UInt32 OPWMRowCount                 = 12;

        //ItemID（物理ノードにはツリー表示情報が登録されていない為、ItemIDとGroupIDで設定する）
        //ComLink_T.ecp　
        protected const UInt32 ItemIDGenInterPulseCatch    = 11001;
        /// <summary>
        /// Compared as decimal strings with m_szItemID.
        /// </summary>
        protected const UInt32 ItemIDHighSpeedCounter      = 12001;
        /// <summary>
        /// Checked in IsDialogLinkItemID and, with GroupIDIPWM, in ParameterGrid_AfterEdit.
        /// </summary>
        protected const UInt32 ItemIDIPulseWidthMeas       = 13001;
        /// <summary>
        /// One of the item IDs for which IsDialogLinkItemID returns false, so no empty ContextMenu
        /// is put on the grid.
        /// </summary>
        protected const UInt32 ItemIDPositioning           = 21001;
        /// <summary>
        /// Checked in IsDialogLinkItemID, ParameterGrid_AfterEdit and SetGridTitleType.
        /// </summary>
        protected const UInt32 ItemIDOPulseWidthMeas       = 22001;
        /// <summary>
        /// Another single-item ID that IsDialogLinkItemID excludes when the support value is 1.
        /// </summary>
        protected const UInt32 ItemIDModbusDevice          = 3101;
        //ModbusRTUで使用
        protected const UInt32 ItemIDInputAnswerTimeStart  = 31001;
        /// <summary>
        /// UpdateInputAnswerTime ends its loop here when the add-on is present and inserts an extra
        /// node ID step after this item otherwise.
        /// </summary>
        protected const UInt32 ItemIDInputAnswerTimeMid    = 31008;
        /// <summary>
        /// With the add-on and HighSpeedIO21001, BuildCell spreads this choice item over all
        /// channel columns.
        /// </summary>
        protected const UInt32 ItemIDStopExceptionValid    = 1501;
        /// <summary>
        /// Last item ID UpdateInputAnswerTime updates when the add-on is absent.
        /// </summary>
        protected const UInt32 ItemIDInputAnswerTimeEnd    = 31016;
        //EhternetModbusTC.ecp　
        protected const UInt32 ItemIDEthernetPortModbusDevice = 1401;
        /// <summary>
        /// The only item ID IsDialogLinkItemID excludes when the support value is not 1.
        /// </summary>
        protected const UInt32 ItemIDIQREthernetPortModbusDevice = 21804;

        //高速カウンタ・高速入出力
        protected const UInt32 HSIOCountGroup2NodeIDCount = 319;
        protected const UInt32 HSIOPWMNodeIDOffset        = 7;
        protected const UInt32 HSIOPosNodeIDOffset        = 119;
        protected const UInt32 HSIOPosLineOffset          = 28;
        protected const UInt32 HSIOPWMNodeIDCount         = 4;
        /// <summary>
        /// Added to ListNodeID[31] in ParameterGrid_KeyPressEdit to reach the second node that
        /// accepts D and R devices.
        /// </summary>
        protected const UInt32 HSIOPosDataNodeIDCount     = 11; //新旧フォーマット用の区分無し．最大値を設定．
        protected const UInt32 HSIOPosotionData1          = 0;
        protected const UInt32 HSIOPosotionData2          = 1;
        protected const UInt32 HSIOPosotionData3          = 2;
        protected const UInt32 HSIOPosotionData4          = 3;
        protected const UInt32 HSIOXDeviceCount           = 16;         //X デバイス箇所
        protected const UInt32 HSIOCountCHCount           = 8;
        protected const UInt32 HSIOCountPresetLineOffset  = 3;
        protected const UInt32 HSIOCountEnableLineOffset  = 8;
        protected const UInt32 HSIOPWMCHCount             = 4;
        protected const UInt32 HSIOOutputPosLineCount     = 20;

        /// <summary>
        /// An edit in this row of the pulse groups triggers UpdateItemErrorCommon.
        /// </summary>
        protected const UInt32 PluseERow                = 2;
        /// <summary>
        /// Lower- and upper-case codes of the device letters that device-number cells accept.
        /// </summary>
        protected const char KeyDeviceDLow              = (char)0x64;
        /// <summary>
        /// Only the upper-case forms are checked for acceptance; each filter first raises the
        /// matching lower-case key.
        /// </summary>
        protected const char KeyDeviceDUp               = (char)0x44;
        protected const char KeyDeviceRLow              = (char)0x72;
        protected const char KeyDeviceRUp               = (char)0x52;
        protected const char KeyDeviceYLow              = (char)0x79;
        protected const char KeyDeviceYUp               = (char)0x59;
        protected const char KeyDeviceMLow              = (char)0x6d;
        protected const char KeyDeviceMUp               = (char)0x4d;
        protected const char KeyDeviceILow              = (char)0x69;
        protected const char KeyDeviceIUp               = (char)0x49;
        /// <summary>
        /// No input restriction ever filters these three control codes.
        /// </summary>
        protected const char KeyDEL                     = (char)0x07;
        /// <summary>
        /// Backspace is passed through untouched by every filter in ParameterGrid_KeyPressEdit.
        /// </summary>
        protected const char KeyBS                      = (char)0x08;
        /// <summary>
        /// Carriage return is passed through, so Enter still ends the edit in filtered cells.
        /// </summary>
        protected const char KeyCR                      = (char)0x0d;

        protected const UInt16 DescriptionShow          = 0; // 説明表示

        //定数定義
        private const int TitleColIndex = 0;
        /// <summary>
        /// Row 0 is the column header. Rebuilding removes every row from this index on, so
        /// RemoveRange(1, Count - 1) leaves only the header.
        /// </summary>
        private const int TitleRowIndex = 1;
        /// <summary>
        /// BuildGridStd and BuildGridLong set Cols.Fixed to this at the end, so the title column
        /// stays fixed while channel columns scroll.
        /// </summary>
        private const int GridFixCol = 1;
        /// <summary>
        /// Built-in array rows with this row type become bold headings whose text spans the data
        /// columns.
        /// </summary>
        private const int HSCounterRowType = 1;
        /// <summary>
        /// For AnalogPT and AnalogTC this item spans every channel column, both when built and when
        /// updated.
        /// </summary>
        protected const UInt32 ItemIDTempSet = 1101;
        /// <summary>
        /// Created in InitializeComponent and docked to fill this control, which
        /// ParameterGrid_MouseUp relies on for screen coordinates.
        /// </summary>
        protected Mileria.GXW3.WorkWindow.Parameter.Common.C1FlexGridEx FlexGrid;  // グリッド
        /// <summary>
        /// Set only when InitializeControl receives a nonzero ID; every event this control fires
        /// uses it as the first key.
        /// </summary>
        protected ulong m_llElementID;
        /// <summary>
        /// Written only by SetGridTitleType; until then it holds 0, which equals TreeTitleNone.
        /// </summary>
        private ushort m_TreeTitleType;
        /// <summary>
        /// Created by CreateItemContoller in the constructor and returned by
        /// GetParameterItemController.
        /// </summary>
        protected ParameterChannelItemController id;
        /// <summary>
        /// Holds column widths per display group; ParameterGrid_AfterResizeColumn writes them and
        /// ColWidthFix reads them back.
        /// </summary>
        protected WindowPlacement m_WindowPlacement;  // グリッドの配置情報
        /// <summary>
        /// Used as the grid's total column count, title column included, so there are
        /// m_wParallelCount - 1 channel columns. The constructor's 1 means no channel columns until
        /// SwitchingShowGroup reads the group setting.
        /// </summary>
        protected ushort m_wParallelCount;      // 並列数
        /// <summary>
        /// Number BuildTitle shows on the first channel column; later columns count up from it.
        /// </summary>
        protected ushort m_wParallelTopNo;      // 並列数の先頭番号
        /// <summary>
        /// Base caption of every channel column; BuildTitle appends a number or resolves it as
        /// variable text.
        /// </summary>
        protected string m_szParallelTitle;      // 並列タイトル
        /// <summary>
        /// Indentation that marks child items when titles are shown without a tree.
        /// </summary>
        protected const string m_SubTitleSpace = "       ";
        /// <summary>
        /// Keyed by unit kind; filled by InitializeControl(ulong, string) and by the repeat-status
        /// event handlers.
        /// </summary>
        protected Dictionary<string, bool> m_CheckRepeatFlg;  // リピート箇所チェックフラグ
        /// <summary>
        /// Entries are added for HighSpeedIO21001 and HighSpeedIO22001, the two kinds that register
        /// output repeat events.
        /// </summary>
        protected Dictionary<string, bool> m_CheckOutputRepeatFlg;  // リピート箇所チェックフラグ
        /// <summary>
        /// Read by CheckInputAnswerTimeStatus; entries exist for 11001, 12001, 13001 and 21001 but
        /// not 22001.
        /// </summary>
        protected Dictionary<string, bool> m_CheckInputAnswerTimeFlg;  // 入力応答時間初期値チェックフラグ
        /// <summary>
        /// Set by SetDialogContexMenu. The context menu handlers call it without a null test, so it
        /// must be set before the menu opens or is clicked.
        /// </summary>
        protected IDialogContexMenu m_DialogContexMenu = null;
        protected System.Windows.Forms.ContextMenuStrip ContextMenuStrip;
        /// <summary>
        /// Owns the context menu strip and image list, and Dispose releases it.
        /// </summary>
        private IContainer components;
        protected System.Windows.Forms.ToolStripSeparator MenuSeparator;
        protected System.Windows.Forms.ToolStripMenuItem btnUndo;
        protected System.Windows.Forms.ToolStripMenuItem btnRedo;
        protected System.Windows.Forms.ToolStripMenuItem btnCut;
        protected System.Windows.Forms.ToolStripMenuItem btnCopy;
        protected System.Windows.Forms.ToolStripMenuItem btnPaste;
        /// <summary>
        /// Nesting depth of FlexGrid_BeginUpdate calls.
        /// </summary>
        protected int m_iSuspendCount = 0;
        /// <summary>
        /// ShowSubWindow with an IOCheckMap overwrites this; the two-argument ShowSubWindow leaves
        /// it unchanged.
        /// </summary>
        protected ushort m_wFunctionID = 0;  //機能別の見る・書くを指定する
        /// <summary>
        /// Chooses built-in array 12 over 11 in BuildGridStd, the shorter loop in
        /// UpdateInputAnswerTime, and the merged stop-exception cell in BuildCell.
        /// </summary>
        protected bool m_bAddHighSpeedIO = false;
        /// <summary>
        /// Almost every host event goes through this instance; Paste and RestoreDefaultCellRange
        /// also fire UpdateTreeStatus through EventTransfer.Instance.
        /// </summary>
        protected EventTransfer m_EventTransferInstance;
        protected int ie = 0;
        /// <summary>
        /// Created by BuildGridStd and BuildGridLong, which are also the only places that attach
        /// ParameterGrid_AfterSelChangeCnt, its only reader.
        /// </summary>
        private Dictionary<DICTIONARY_LIBRARY_KEY, string> m_DescriLibrary;
        /// <summary>
        /// Created at the end of InitializeComponent and read by key to give the five menu items
        /// their images.
        /// </summary>
        private ImageList imageList1;
        /// <summary>
        /// Set only by InitializeControl(ulong, string). Every keyed fire converts it with
        /// Convert.ToUInt32, which throws FormatException for non-numeric text, so a non-empty
        /// value must be a decimal number.
        /// </summary>
        protected string m_szItemID = "";

        /// <summary>
        /// 印刷ドキュメントを取得する。
        /// </summary>
        public virtual System.Drawing.Printing.PrintDocument PrintDocument(bool bGetBasePrintDocument, ref int iSearchDetailStartIndex, ref ST_DISP_PATTERNINFO stDispPatternInfo)
        {
            // The base editor has no print document: callers get null and the ref arguments come
            // back unchanged.
            return null;
        }

        /// <summary>
        /// コンストラクタ。
        /// </summary>
        public ChannelParameterControl(Mileria.GXW3.WorkWindow.Parameter.Common.EventTransfer EventTransferInstance)
        {
            // Must be set before CreateItemContoller, which hands it to the controller.
            m_EventTransferInstance = EventTransferInstance;
            // 項目情報コントローラをインスタンス化する
            this.CreateItemContoller();

            // ウィンドウの配置情報をインスタンス化する
            m_WindowPlacement = new WindowPlacement();

            // 並列数を1に設定する。
            this.m_wParallelCount = 1;
            // Empty until SwitchingShowGroup reads the group's column setting.
            this.m_szParallelTitle = "";
            // The first channel column is numbered 1 unless the group setting says otherwise.
            this.m_wParallelTopNo = 1;
            // With an empty item ID every event uses the element-only key until
            // InitializeControl(ulong, string) stores one.
            this.m_szItemID = "";

            // The three flag tables start empty; InitializeControl(ulong, string) adds one entry
            // per high-speed unit kind.
            m_CheckRepeatFlg = new Dictionary<string, bool>();
            m_CheckOutputRepeatFlg = new Dictionary<string, bool>();
            m_CheckInputAnswerTimeFlg = new Dictionary<string, bool>();

            // グリッドと連動したコンテキストメニューを作成します。
            this.InitializeComponent();
            // Needs FlexGrid, which InitializeComponent creates.
            Mileria.GXW3.WorkWindow.Parameter.Common.C1FlexGridEx.UpdateEditOptions(FlexGrid);
            // Must follow InitializeComponent, which creates the menu items whose text it sets.
            this.InitialString();
            // This value stays until ShowSubWindow stores a function ID.
            this.m_wFunctionID = 99;
            this.m_bAddHighSpeedIO = false;

            // The hardware info provider is looked up from the service locator for each control
            // constructed.
            IHWInfoProvider provider;
            new ServiceProvider().ProvideService<IHWInfoProvider>(out provider);
            // The result is compared with 1 throughout the class to choose between two sets of
            // unit kinds and item IDs.
            ie = provider.GetSupportInfo(1, 11300);
        }

        /// <summary>
        /// 文字列設定
        /// </summary>
        private void InitialString()
        {
            // InitializeComponent is public and virtual, so each item is null-checked in case an
            // override leaves it unset.
            if (null != btnCut)
            {
                //切り取り
                btnCut.Text = StringResource.Instance.GetString(GXW3StringID.IDS_CUSTOMSTRING_EDITOR_CONTEXT_CUT);
                // Ctrl+T is the cut item's shortcut; ParameterGrid_KeyUp separately raises a Cut
                // event for Ctrl+X.
                btnCut.ShortcutKeys = (Keys.Control | Keys.T);
                // The shortcut text is hidden in the menu for all five items.
                btnCut.ShowShortcutKeys = false;
            }

            if (null != btnCopy)
            {
                //コピー
                btnCopy.Text = StringResource.Instance.GetString(GXW3StringID.IDS_CUSTOMSTRING_EDITOR_CONTEXT_COPY);
                btnCopy.ShortcutKeys = (Keys.Control | Keys.C);
                btnCopy.ShowShortcutKeys = false;
            }
            
            if (null != btnPaste)
            {
                //貼り付け
                btnPaste.Text = StringResource.Instance.GetString(GXW3StringID.IDS_CUSTOMSTRING_EDITOR_CONTEXT_PASTE);
                btnPaste.ShortcutKeys = (Keys.Control | Keys.V);
                btnPaste.ShowShortcutKeys = false;
            }
            
            if (null != btnUndo)
            {
                //元に戻す
                btnUndo.Text = StringResource.Instance.GetString(GXW3StringID.IDS_CUSTOMSTRING_EDITOR_CONTEXT_UNDO);
                btnUndo.ShortcutKeys = (Keys.Control | Keys.Z);
                btnUndo.ShowShortcutKeys = false;
            }
            
            if (null != btnRedo)
            {
                //やり直し
                btnRedo.Text = StringResource.Instance.GetString(GXW3StringID.IDS_CUSTOMSTRING_EDITOR_CONTEXT_REDO);
                btnRedo.ShortcutKeys = (Keys.Control | Keys.Y);
                btnRedo.ShowShortcutKeys = false;
            }
        }



        /// <summary>
        /// 項目情報コントローラをインスタンス化。
        /// </summary>
        protected virtual void CreateItemContoller()
        {
            // An override can supply a different controller; the base version hands the shared
            // event transfer to a new ParameterChannelItemController.
            id = new ParameterChannelItemController(m_EventTransferInstance);
        }



        /// <summary>
        /// エディター初期化。
        /// </summary>
        /// <param name="llElementID">要素のElementID</param>
        /// <returns>処理に成功したらtrue　処理に失敗したらfalse</returns>
        public virtual bool InitializeControl(ulong llElementID)
        {
            // A nonzero ID does first-time setup for the element; zero clears the grid and
            // rebuilds the current element's item table in place.
            if (llElementID != 0){
                // Stored before the handlers are registered, because the handlers fire with this
                // field.
                m_llElementID = llElementID;
                // These registrations use the element-only key even if m_szItemID was set earlier.
                m_EventTransferInstance.SetEvent(llElementID, EventType.ActiveParameter, new EventFuncParamArgs(ActiveParameter));
                m_EventTransferInstance.SetEvent(llElementID, EventType.SetFocusFlexGrid, new EventFuncVoid(SetFocusFlexGrid));
                m_EventTransferInstance.SetEvent(llElementID, EventType.UpdateGrid, new EventFuncVoid(UpdateGrid));
                // Only this overload hooks IsShowScreenByNode into the controller, so the
                // controller can ask whether a node's item is in the grid.
                GetParameterItemController().func_IsShowScreen = IsShowScreenByNode;
                // 独自の初期化処理を呼び出す
                if (!GetParameterItemController().Initialize(llElementID))
                {
                    // A failed controller initialisation stops before the element lookup and
                    // before any item table is built.
                    return false;
                }

                //仕様項目を追加する処理
                //表示する仕様タイプによりUnitの取得がかわるため、初期化後に取得する。
                ulong wElementID = m_llElementID;
                // The element is needed only for its name, which decides the context menu below.
                IElement elm = null;
                // The provider is disposed once the lookup ends; only the element reference is
                // kept.
                using (EntityProvider entPro = new EntityProvider())
                {
                    elm = entPro.FindElement(wElementID);
                }
                // An element ID that no longer resolves fails the initialisation.
                if (null == elm)
                {
                    return false;
                }

                // Read only after Initialize, because the controller fills it there.
                m_bAddHighSpeedIO = GetParameterItemController().GetAddHighSpeed();

                //ダイアログ連携の初期化
                if ("MultiCpuSettings" != elm.Name && "SynchroSettings" != elm.Name)
                {
                    // An empty ContextMenu takes precedence over the grid's ContextMenuStrip, so
                    // right-click shows nothing built in; ParameterGrid_MouseUp asks the host for
                    // a menu instead. MultiCpuSettings and SynchroSettings keep the strip.
                    FlexGrid.ContextMenu = new ContextMenu();
                }


                //テーブルからグループ情報,項目情報を生成
                if (!GetParameterItemController().BuildItemInfoArray(this.Parent))
                {
                    // Failure here leaves the handlers registered but no items built.
                    return false;
                }

                // Only the HighSpeedIO unit kind listens for UpdateInputAnswerTime, which
                // ApplyEditValue fires after InputAnswerTime edits.
                if(GetParameterItemController().GetUnitKind()=="HighSpeedIO")
                {
                    // The handler recomputes node IDs for the input answer time items and redraws
                    // the grid.
                    m_EventTransferInstance.SetEvent(llElementID, EventType.UpdateInputAnswerTime, new EventFuncVoid(this.UpdateInputAnswerTime));
                }
            }else{
                //イベント登録解除
                FlexGrid.ValidateEdit -= new ValidateEditEventHandler(ParameterGrid_ValidateEdit);
                // Removing each handler and adding it back after the clear leaves exactly one
                // subscription, whether it was attached before or not.
                FlexGrid.AfterEdit -= new RowColEventHandler(ParameterGrid_AfterEdit);
                FlexGrid.LeaveEdit -= new RowColEventHandler(ParameterGrid_LeaveEdit);

                // Clear empties cell contents, and RemoveRange then removes every row but the
                // header.
                FlexGrid.Clear();
                FlexGrid.Rows.RemoveRange(TitleRowIndex, FlexGrid.Rows.Count - TitleRowIndex);

                // Attached again so edits in the rebuilt grid are handled.
                FlexGrid.ValidateEdit += new ValidateEditEventHandler(ParameterGrid_ValidateEdit);
                FlexGrid.AfterEdit += new RowColEventHandler(ParameterGrid_AfterEdit);
                FlexGrid.LeaveEdit += new RowColEventHandler(ParameterGrid_LeaveEdit);

                // The unit kind decides whether the external serial port value must be registered
                // again before the rebuild.
                string szUnitKind = GetParameterItemController().GetUnitKind();

                // The list must have at least four entries, because it is read for every unit
                // kind.
                UInt32 dwNodeID = GetParameterItemController().GetNodeIDList()[3];
                // Only the eight ExSerialComm unit kinds go through the register step below.
                if (IsExPortSerialComm(szUnitKind))
                {
                    // The item for the fourth listed node is looked up in the controller's item
                    // dictionary by node ID.
                    ParameterChannelItemInfo itemInfo = GetParameterItemController().GetItemDictionary()[dwNodeID];

                    // OperateElement is called with 0 first. If that call or RegistEditValue
                    // fails, it is called with 2; only full success calls it with 1.
                    if (!EntityAccessor.OperateElement(0, m_llElementID, "", false))
                    {
                        EntityAccessor.OperateElement(2, m_llElementID, "", false);
                        return false;
                    }

                    if (!itemInfo.RegistEditValue())
                    {
                        EntityAccessor.OperateElement(2, m_llElementID, "", false);
                        return false;
                    }

                    // Reached only when both the start call and RegistEditValue succeed.
                    EntityAccessor.OperateElement(1, m_llElementID, "", false);

                }


                // Styles are cleared so that BuildCell and ChangeComboInfo add fresh named styles
                // on the next build.
                FlexGrid.Styles.Clear();

                //テーブルからグループ情報,項目情報を生成
                if (!GetParameterItemController().BuildItemInfoArray(this.Parent))
                {
                    // On this path the grid has already been cleared, so a failure leaves it
                    // empty.
                    return false;
                }


            }
            return true;
        }

        /// <summary>
        /// Exact, case-sensitive comparison of the unit kind.
        /// </summary>
        public bool IsExPortSerialComm( string szUnitKind)
        {
            // Eight ExSerialComm unit kinds give true; any other string, null included, gives
            // false.
            bool bResult = false;
            if ("ExSerialCommEasyPcLink" == szUnitKind)
            {
                bResult = true;
            }
            else if ("ExSerialCommParallelLink" == szUnitKind)
            {
                bResult = true;
            }
            else if ("ExSerialCommNoStep" == szUnitKind)
            {
                bResult = true;
            }
            else if ("ExSerialCommModbus_RTU" == szUnitKind)
            {
                bResult = true;
            }
            else if ("ExSerialCommInverter" == szUnitKind)
            {
                bResult = true;
            }
            else if ("ExSerialCommSLMP" == szUnitKind)
            {
                bResult = true;
            }
            else if ("ExSerialCommELVIVIA" == szUnitKind)
            {
                bResult = true;
            }
            else if ("ExSerialCommProtocol" == szUnitKind)
            {
                bResult = true;
            }
            return bResult;
        }




        /// <summary>
        /// エディター初期化。
        /// </summary>
        /// <param name="llElementID">要素のElementID</param>
        /// <returns>処理に成功したらtrue　処理に失敗したらfalse</returns>
        public virtual bool InitializeControl(ulong llElementID, String szItemID)
        {
            // Stored even when llElementID is 0, so later keyed fires still use it.
            m_szItemID = szItemID;
            if (llElementID != 0)
            {
                // A zero ID leaves the stored element ID unchanged.
                m_llElementID = llElementID;
                // An empty item ID registers the control for the whole element.
                if (m_szItemID.Equals(""))
                {
                    // Element-only registration, matching the keys the fires use when m_szItemID
                    // is empty.
                    m_EventTransferInstance.SetEvent(llElementID, EventType.ActiveParameter, new EventFuncParamArgs(ActiveParameter));
                    m_EventTransferInstance.SetEvent(llElementID, EventType.SetFocusFlexGrid, new EventFuncVoid(SetFocusFlexGrid));
                    m_EventTransferInstance.SetEvent(llElementID, EventType.UpdateGrid, new EventFuncVoid(UpdateGrid));
                }
                else
                {
                    // The item ID is converted on each registration, so it must be a decimal
                    // number here.
                    m_EventTransferInstance.SetEvent(llElementID, Convert.ToUInt32(m_szItemID), EventType.ActiveParameter, new EventFuncParamArgs(ActiveParameter));
                    m_EventTransferInstance.SetEvent(llElementID, Convert.ToUInt32(m_szItemID), EventType.SetFocusFlexGrid, new EventFuncVoid(SetFocusFlexGrid));
                    m_EventTransferInstance.SetEvent(llElementID, Convert.ToUInt32(m_szItemID), EventType.UpdateGrid, new EventFuncVoid(UpdateGrid));
                }

                // 独自の初期化処理を呼び出す
                if (!GetParameterItemController().Initialize(llElementID,szItemID))
                {
                    // A failed initialisation skips the context menu setup and the item table
                    // build.
                    return false;
                }
                //仕様項目を追加する処理
                //表示する仕様タイプによりUnitの取得がかわるため、初期化後に取得する。
                m_bAddHighSpeedIO = GetParameterItemController().GetAddHighSpeed();

                //ダイアログ連携の初期化
                if (IsDialogLinkItemID(m_szItemID))
                {
                    // Item IDs that IsDialogLinkItemID rejects keep the grid's context menu strip.
                    FlexGrid.ContextMenu = new ContextMenu();
                }
            }

            // Runs even when llElementID is 0.
            if (!GetParameterItemController().BuildItemInfoArray(this.Parent))
            {
                // Unlike the one-argument overload, this build also runs when llElementID is 0.
                return false;
            }

            // HighSpeedIO12001 registers ShowSubDialog here and again in its branch below.
            if ("HighSpeedIO12001" == GetParameterItemController().GetUnitKind())
            {
                m_EventTransferInstance.SetEvent(llElementID, EventType.ShowSubDialog, new EventFuncUInt16(this.ShowSubDialog));
            }

            if ("HighSpeedIO11001" == GetParameterItemController().GetUnitKind())
            {
                // Dictionary.Add throws ArgumentException when the same unit kind is added twice,
                // so this can run once per instance for a given unit kind.
                m_CheckRepeatFlg.Add(GetParameterItemController().GetUnitKind(), false);
                m_CheckInputAnswerTimeFlg.Add(GetParameterItemController().GetUnitKind(), false);
                // These registrations convert m_szItemID, so the high-speed unit kinds need a
                // numeric item ID; an empty one makes Convert.ToUInt32 throw FormatException.
                m_EventTransferInstance.SetEvent(llElementID, Convert.ToUInt32(m_szItemID), EventType.SetRepeatStatusInterrupt, new EventFuncString(SetRepeatStatus));
                m_EventTransferInstance.SetEvent(llElementID, Convert.ToUInt32(m_szItemID), EventType.ClearRepeatStatusInterrupt, new EventFuncString(ClearRepeatStatus));
                // ShowSubDialog is registered under the element-only key, unlike the repeat
                // handlers.
                m_EventTransferInstance.SetEvent(llElementID, EventType.ShowSubDialog, new EventFuncUInt16(this.ShowSubDialog));
            }
            else if ("HighSpeedIO12001" == GetParameterItemController().GetUnitKind())
            {
                m_CheckRepeatFlg.Add(GetParameterItemController().GetUnitKind(), false);
                m_CheckInputAnswerTimeFlg.Add(GetParameterItemController().GetUnitKind(), false);
                m_EventTransferInstance.SetEvent(llElementID, Convert.ToUInt32(m_szItemID), EventType.SetRepeatStatusCounter, new EventFuncString(SetRepeatStatus));
                m_EventTransferInstance.SetEvent(llElementID, Convert.ToUInt32(m_szItemID), EventType.ClearRepeatStatusCounter, new EventFuncString(ClearRepeatStatus));
                // The counter kind uses the counter variants of the repeat events but the same
                // SetRepeatStatus and ClearRepeatStatus methods.
                m_EventTransferInstance.SetEvent(llElementID, EventType.ShowSubDialog, new EventFuncUInt16(this.ShowSubDialog));
            }
            else if ("HighSpeedIO13001" == GetParameterItemController().GetUnitKind())
            {
                m_CheckRepeatFlg.Add(GetParameterItemController().GetUnitKind(), false);
                m_CheckInputAnswerTimeFlg.Add(GetParameterItemController().GetUnitKind(), false);
                m_EventTransferInstance.SetEvent(llElementID, Convert.ToUInt32(m_szItemID), EventType.SetRepeatStatusPulseMeasure, new EventFuncString(SetRepeatStatus));
                m_EventTransferInstance.SetEvent(llElementID, Convert.ToUInt32(m_szItemID), EventType.ClearRepeatStatusPulseMeasure, new EventFuncString(ClearRepeatStatus));
                // The pulse measure kind gets input repeat and input answer time flags, but no
                // output repeat flag.
                m_EventTransferInstance.SetEvent(llElementID, EventType.ShowSubDialog, new EventFuncUInt16(this.ShowSubDialog));
            }
            else if ("HighSpeedIO21001" == GetParameterItemController().GetUnitKind())
            {
                // HighSpeedIO21001 is the only kind given all three flags.
                m_CheckRepeatFlg.Add(GetParameterItemController().GetUnitKind(), false);
                m_CheckOutputRepeatFlg.Add(GetParameterItemController().GetUnitKind(), false);
                m_CheckInputAnswerTimeFlg.Add(GetParameterItemController().GetUnitKind(), false);
                // 21001 gets both input and output repeat handlers, matching CheckRepeatStatus,
                // which combines both flags for it.
                m_EventTransferInstance.SetEvent(llElementID, Convert.ToUInt32(m_szItemID), EventType.SetRepeatStatusPosition, new EventFuncString(SetRepeatStatus));
                m_EventTransferInstance.SetEvent(llElementID, Convert.ToUInt32(m_szItemID), EventType.ClearRepeatStatusPosition, new EventFuncString(ClearRepeatStatus));
                m_EventTransferInstance.SetEvent(llElementID, Convert.ToUInt32(m_szItemID), EventType.SetOutputRepeatStatusPosition, new EventFuncString(SetOutputRepeatStatus));
                m_EventTransferInstance.SetEvent(llElementID, Convert.ToUInt32(m_szItemID), EventType.ClearOutputRepeatStatusPosition, new EventFuncString(ClearOutputRepeatStatus));
                m_EventTransferInstance.SetEvent(llElementID, EventType.ShowSubDialog, new EventFuncUInt16(this.ShowSubDialog));
            }
            else if ("HighSpeedIO22001" == GetParameterItemController().GetUnitKind())
            {
                // HighSpeedIO22001 gets only the output repeat flag, and CheckRepeatStatus reads
                // only that flag for it.
                m_CheckOutputRepeatFlg.Add(GetParameterItemController().GetUnitKind(), false);
                // The PWM output kind registers only the output repeat handlers.
                m_EventTransferInstance.SetEvent(llElementID, Convert.ToUInt32(m_szItemID), EventType.SetOutputRepeatStatusPWMOutput, new EventFuncString(SetOutputRepeatStatus));
                m_EventTransferInstance.SetEvent(llElementID, Convert.ToUInt32(m_szItemID), EventType.ClearOutputRepeatStatusPWMOutput, new EventFuncString(ClearOutputRepeatStatus));
                m_EventTransferInstance.SetEvent(llElementID, EventType.ShowSubDialog, new EventFuncUInt16(this.ShowSubDialog));
            }
            // Returns true whether or not the unit kind matched any branch.
            return true;
        }

        //単項目表示の判定
        public bool IsDialogLinkItemID(string szItemID)
        {
            // Starts true and becomes false only for the listed single-item IDs.
            bool bResult = true;
            // With the support value 1, seven item IDs are excluded; otherwise only the IQR
            // Ethernet ID is.
            if(1 == ie)
            {
                // ToString gives the decimal form, so item 11001 matches the text "11001".
                if (ItemIDGenInterPulseCatch.ToString() == m_szItemID)
                {
                    bResult = false;
                }
                else if (ItemIDHighSpeedCounter.ToString() == m_szItemID)
                {
                    bResult = false;
                }
                else if (ItemIDIPulseWidthMeas.ToString() == m_szItemID)
                {
                    bResult = false;
                }
                else if (ItemIDPositioning.ToString() == m_szItemID)
                {
                    bResult = false;
                }
                else if (ItemIDOPulseWidthMeas.ToString() == m_szItemID)
                {
                    bResult = false;
                }
                else if (ItemIDModbusDevice.ToString() == m_szItemID)
                {
                    bResult = false;
                }
                else if (ItemIDEthernetPortModbusDevice.ToString() == m_szItemID)
                {
                    bResult = false;
                }
            }
            else
            {
                // The only exclusion when the support value is not 1.
                if (ItemIDIQREthernetPortModbusDevice.ToString() == m_szItemID)
                {
                    bResult = false;
                }
            }
            return bResult;
        }


        /// <summary>
        /// エディター終了。
        /// </summary>
        public virtual void TerminateControl()
        {
            // Only the controller is terminated; the registered event handlers are left in place.
            GetParameterItemController().Terminate();
        }



        /// <summary>
        /// 切り替え表示グループ切り替え。
        /// </summary>
        /// <param name="wShowGoupID">表示グループのＩＤ</param>
        public virtual void SwitchingShowGroup(UInt16 wGroupID, bool bShowBaseEditor = true)
        {
            // 再描画設定を保存しておく。
            bool bRedraw = FlexGrid.Redraw;
            // 再描画しないようにする。
            FlexGrid.Redraw = false;

            // 表示切り替えコントローラのグループを変更する。
            GetParameterItemController().ChangeShowInformation(wGroupID);

            // 表示切り替えコントローラから別売タイトル行を取得する
            GetParameterItemController().getShowInformationColSetting(wGroupID, ref m_wParallelCount, ref m_szParallelTitle, ref m_wParallelTopNo);

            // グリッドを改めて作る
            if (bShowBaseEditor)
            {
                // Skipped when called from JumpCursorByNode and similar paths, which show the
                // editor only after a target cell is found.
                CommonFunction.ShowEditorControl(this.Parent, this);
            }

            // ツリータイトルの有り無しを設定する
            this.SetGridTitleType(wGroupID);

            // Must come after getShowInformationColSetting and SetGridTitleType, because BuildGrid
            // reads m_wParallelCount and m_TreeTitleType.
            this.BuildGrid();
            // UpdateGrid needs the user data that BuildGrid has just set.
            this.UpdateGrid();

            // 再描画を再開する。
            FlexGrid.Redraw = bRedraw;

            // 列の幅補正
            ColWidthFix(wGroupID);
        }



        /// <summary>
        /// 仕様書のアクティブ化。
        /// </summary>
        /// <param name="args">付属情報</param>
        public virtual void ActiveParameter(ParamEventArgs args)
        {
            // A positive iParam2 picks the item by node and value index; zero or a negative value
            // uses the node alone.
            if (0 < args.iParam2)
            {
                // The cast is lossless because the value is known to be positive.
                JumpCursorByNodeAndIndex(args.dwParam1, (UInt32)args.iParam2);
            }
            else
            {
                // Switches the grid to the node's group and moves the cursor there.
                JumpCursorByNode(args.dwParam1);
            }

            // Looked up again by node alone, to decide who receives focus.
            ParameterChannelItemInfo itemInfo = GetParameterItemController().GetItemInfo_NodeID(args.dwParam1);
            if (itemInfo == null)
            {
                // An unknown node leaves focus where it is.
                return;
            }

            // These types pass the activation on to their own editor; all others only focus the
            // grid.
            if (TYPE.ITEM_TYPE_OPENPOPUP == itemInfo.ItemType ||
                (int)ItemControlKind.ItemControlKind_ListEditBitRange == itemInfo.ItemType ||
                TYPE.ITEM_TYPE_EMPTY == itemInfo.ItemType)
            {
                // Popup, bit range and empty-type items handle the activation in their own
                // editors.
                itemInfo.ActiveParameter(args);
            }
            else
            {
                // ソフトパーツの編集部分にフォーカスを当てる
                FlexGrid.Focus();
            }
        }



        /// <summary>
        /// 項目IDの指定による指定項目へのカーソル移動。
        /// </summary>
        /// <param name="dwItemID">項目ID</param>
        public virtual void JumpCursor(UInt32 dwItemID)
        {
            // The description is sent to the host whichever way the item is shown.
            String szDescription = "";

            // 対象項目を選択する
            ParameterChannelItemInfo itemInfo = GetParameterItemController().GetItemInfo_ItemID(dwItemID);
            // dwItemID must be known to the controller, since the result is used without a null
            // test.
            if (TYPE.ITEM_TYPE_OPENPOPUP == itemInfo.ItemType ||
                TYPE.ITEM_TYPE_EMPTY == itemInfo.ItemType)
            {
                // The link editor replaces the grid, so no grid cell is selected for this item.
                itemInfo.ShowLinkEditor(this);
                szDescription = "";
                // The description is computed after the link editor is shown.
                szDescription = GetParameterItemController().SetDescription(dwItemID);

                // An empty item ID sends under the element key; otherwise the control's item ID is
                // added.
                if (m_szItemID.Equals(""))
                {
                    m_EventTransferInstance.FireEvent<string>(m_llElementID, EventType.UpdateGuidance, szDescription);
                    // Only when the support value is 1 does the host also get the channel number
                    // request.
                    if(1 == ie)
                    {
                        ParamEventArgs args = new ParamEventArgs();
                        args.dwParam1 = dwItemID;
                        args.String = GetParameterItemController().GetUnitKind();
                        m_EventTransferInstance.FireEvent<ParamEventArgs>(m_llElementID, EventType.SetCommunicationCHNum, args);
                    }
                }
                else
                {
                    m_EventTransferInstance.FireEvent<string>(m_llElementID, Convert.ToUInt32(m_szItemID), EventType.UpdateGuidance, szDescription);
                    if(1 == ie)
                    {
                        ParamEventArgs args = new ParamEventArgs();
                        args.dwParam1 = Convert.ToUInt32(m_szItemID);
                        args.String = GetParameterItemController().GetUnitKind();
                        m_EventTransferInstance.FireEvent<ParamEventArgs>(m_llElementID, EventType.SetCommunicationCHNum, args);
                    }
                }
                // Link-type items are shown in their own editor and are not selected in the grid.
                return;
            }
            else if ((int)ItemControlKind.ItemControlKind_ListEditBitRange == itemInfo.ItemType)
            {
                // Int16WordSetting items are found in the grid after switching to their group,
                // without showing the base editor again.
                SwitchingShowGroup(itemInfo.GroupID, false);
            }

            UInt32 uiRow = 0;
            UInt32 uiCol = 0;
            bool found = false;
            // Rows are scanned in display order and the first matching cell wins; the flag ends
            // the outer loop once the inner loop has found one.
            foreach (Row row in FlexGrid.Rows)
            {
                if (true == found)
                {
                    break;
                }

                foreach (Column col in FlexGrid.Cols)
                {
                    // Cells with null user data are skipped; the others are unboxed as UInt32, the
                    // type the item IDs are stored as.
                    if (0 != col.Index &&
                        null != FlexGrid.GetUserData(row.Index, col.Index) &&
                         dwItemID == (UInt32)FlexGrid.GetUserData(row.Index, col.Index))
                    {
                        // SafeIndex is stored so the later Select calls get plain indexes.
                        uiRow = (UInt32)row.SafeIndex;
                        uiCol = (UInt32)col.SafeIndex;
                        found = true;
                        break;
                    }
                }
            }

            // Row 0 is the header and column 0 is skipped in the search, so 0 means the item has
            // no cell in the current layout.
            if (0 == uiRow)
            {
                return;  // 対象項目が無い時
            }

            // A hidden grid may hold stale values, so it is refreshed before it is shown.
            if (!CommonFunction.IsVisibleEditorControl(this.Parent, this))
            {
                this.UpdateGrid();
            }
            // Shows this control as the editor even if a link editor was active.
            CommonFunction.ShowEditorControl(this.Parent, this);

            // The selection handler is detached so the two Select calls do not each raise
            // description and category events. The description is sent once below and the handler
            // is attached again at the end. Both early returns above come before the detach.
            FlexGrid.AfterSelChange -= new C1.Win.C1FlexGrid.RangeEventHandler(ParameterGrid_AfterSelChange);
            // Selecting the last cell first scrolls the grid to its end, so the next Select
            // scrolls back to the target from there.
            FlexGrid.Select(FlexGrid.Rows.Count - 1, FlexGrid.Cols.Count - 1, true);
            FlexGrid.Select((int)uiRow, (int)uiCol, true);
            // The handler that normally marks the current row bold italic is detached here, so the
            // marking is done by hand.
            FlexGrid.Rows[(int)uiRow].StyleFixedNew.Font = new Font(DefaultFont, FontStyle.Bold | FontStyle.Italic);
            // Recomputed for the selected item so the host's guidance matches the new cursor cell.
            szDescription = "";
            szDescription = GetParameterItemController().SetDescription(dwItemID);
            if (m_szItemID.Equals(""))
            {
                m_EventTransferInstance.FireEvent<string>(m_llElementID, EventType.UpdateGuidance, szDescription);
                if (1 == ie)
                {
                    ParamEventArgs args = new ParamEventArgs();
                    args.dwParam1 = dwItemID;
                    args.String = GetParameterItemController().GetUnitKind();
                    m_EventTransferInstance.FireEvent<ParamEventArgs>(m_llElementID, EventType.SetCommunicationCHNum, args);
                }
            }
            else
            {
                m_EventTransferInstance.FireEvent<string>(m_llElementID, Convert.ToUInt32(m_szItemID), EventType.UpdateGuidance, szDescription);
                if (1 == ie)
                {
                    ParamEventArgs args = new ParamEventArgs();
                    args.dwParam1 = Convert.ToUInt32(m_szItemID);
                    args.String = GetParameterItemController().GetUnitKind();
                    m_EventTransferInstance.FireEvent<ParamEventArgs>(m_llElementID, EventType.SetCommunicationCHNum, args);
                }
            }
            // Attached again only on this path; the early returns above never detached it.
            FlexGrid.AfterSelChange += new C1.Win.C1FlexGrid.RangeEventHandler(ParameterGrid_AfterSelChange);
        }

        /// <summary>
        /// ノードIDの指定による指定項目へのカーソル移動。
        /// </summary>
        /// <param name="dwNodeID">ノードID</param>
        public virtual void JumpCursorByNode(UInt32 dwNodeID)
        {
            // 対象項目の項目情報を取得する
            ParameterChannelItemInfo itemInfo = GetParameterItemController().GetItemInfo_NodeID(dwNodeID);
            // A node with no item leaves the grid and category state unchanged.
            if (itemInfo == null)
            {
                return;  // 引数が対象項目に紐付かない場合
            }

            // Switching without showing the base editor; JumpCursor shows it once the cell is
            // found.
            SwitchingShowGroup(itemInfo.GroupID, false);
            // The item ID, not the node ID, is what the grid cells carry.
            this.JumpCursor(itemInfo.ItemID);
            // 項目の種類に合わせたカテゴリ状態変更要求を発行する
            if (m_szItemID.Equals(""))
            {
                // Sent after the jump so the host's category follows the item just selected.
                m_EventTransferInstance.FireEvent<UInt16>(m_llElementID, EventType.ChangeCategoryStatus, itemInfo.CategoryID);
            }
            else
            {
                m_EventTransferInstance.FireEvent<UInt16>(m_llElementID, Convert.ToUInt32(m_szItemID), EventType.ChangeCategoryStatus, itemInfo.CategoryID);
            }
        }

        /// <summary>
        /// Same flow as JumpCursorByNode, but the item is picked by node and value index.
        /// </summary>
        public virtual void JumpCursorByNodeAndIndex(UInt32 dwNodeID, UInt32 dwValueIndex)
        {
            // 対象項目の項目情報を取得する
            ParameterChannelItemInfo itemInfo = GetParameterItemController().GetItemInfo_NodeID(dwNodeID, dwValueIndex);
            // A node and index with no item leaves everything unchanged.
            if (itemInfo == null)
            {
                return;  // 引数が対象項目に紐付かない場合
            }

            // Switching first makes the item's row exist before JumpCursor searches for it.
            SwitchingShowGroup(itemInfo.GroupID, false);
            this.JumpCursor(itemInfo.ItemID);
            // 項目の種類に合わせたカテゴリ状態変更要求を発行する
            if (m_szItemID.Equals(""))
            {
                m_EventTransferInstance.FireEvent<UInt16>(m_llElementID, EventType.ChangeCategoryStatus, itemInfo.CategoryID);
            }
            else
            {
                m_EventTransferInstance.FireEvent<UInt16>(m_llElementID, Convert.ToUInt32(m_szItemID), EventType.ChangeCategoryStatus, itemInfo.CategoryID);
            }
        }

        /// <summary>
        /// The base editor does nothing for guidance view jumps.
        /// </summary>
        public virtual void JumpForGuidanceView(UInt32 dwItemID)
        {
           
        }

        /// <summary>
        /// 初期値に戻す。
        /// </summary>
        /// <param name="wGroupID">表示グループID</param>
        public virtual void RestoreDefaultValue(UInt16 wGroupID)
        {
            //初期値に戻す
            GetParameterItemController().SetDefaultValue(false);

            // The active editor is used without a null test, so GetActiveEditorControl must return
            // a control here.
            Control act = CommonFunction.GetActiveEditorControl(this.Parent);         
            if(!act.Equals(this))
            {
                //リンクダイアログがアクティブならそのダイアログを初期化する
                IPartsEditorControl linkDlgEditor = (IPartsEditorControl)act;
                if(null == linkDlgEditor)
                {
                    return;
                }
                // The link editor fills this record; only a non-empty one is registered for undo.
                OperationData linkData = new OperationData();
                linkData.EditorControl = act;
                linkData.EditGroup = wGroupID;
                linkDlgEditor.RestoreDefaultValue(ref linkData);
                //変更あり
                if (0 < linkData.Count)
                {
                    //編集後情報イベント登録
                    if (m_szItemID.Equals(""))
                    {
                        // Registering lets the host undo the link editor's restore as one step.
                        m_EventTransferInstance.FireEvent<OperationData>(m_llElementID, EventType.RegistOperationData, linkData);
                    }
                    else
                    {
                        m_EventTransferInstance.FireEvent<OperationData>(m_llElementID, Convert.ToUInt32(m_szItemID), EventType.RegistOperationData, linkData);
                    }
                }
            }
            else
            {
                //通常ならグリッドを更新
                GetParameterItemController().RestoreDefaultValue(wGroupID, this);

                //グリッド表示を更新
                this.UpdateGrid();
            }
            
            // 編集可否チェック要求イベントを発行する
            if (m_szItemID.Equals(""))
            {
                // The tree status request goes out on both paths, even when the link editor
                // changed nothing.
                m_EventTransferInstance.FireEvent<EventParam>(m_llElementID, EventType.UpdateTreeStatus, EventParam.None);
            }
            else
            {
                m_EventTransferInstance.FireEvent<EventParam>(m_llElementID, Convert.ToUInt32(m_szItemID), EventType.UpdateTreeStatus, EventParam.None);
            }
        }


        /// <summary>
        /// Same as RestoreDefaultValue, except that SetDefaultValue gets true.
        /// </summary>
        public virtual void RestoreFX3UDefaultValue(UInt16 wGroupID)
        {
            //初期値に戻す
            GetParameterItemController().SetDefaultValue(true);

            // Same branch as RestoreDefaultValue: a link editor is reset by itself, the grid by
            // the controller.
            Control act = CommonFunction.GetActiveEditorControl(this.Parent);
            if (!act.Equals(this))
            {
                //リンクダイアログがアクティブならそのダイアログを初期化する
                IPartsEditorControl linkDlgEditor = (IPartsEditorControl)act;
                if (null == linkDlgEditor)
                {
                    return;
                }
                // The record names the link editor as its owner, so RestoreEditOperation hands
                // undo back to it.
                OperationData linkData = new OperationData();
                linkData.EditorControl = act;
                linkData.EditGroup = wGroupID;
                linkDlgEditor.RestoreDefaultValue(ref linkData);
                //変更あり
                if (0 < linkData.Count)
                {
                    //編集後情報イベント登録
                    if (m_szItemID.Equals(""))
                    {
                        m_EventTransferInstance.FireEvent<OperationData>(m_llElementID, EventType.RegistOperationData, linkData);
                    }
                    else
                    {
                        m_EventTransferInstance.FireEvent<OperationData>(m_llElementID, Convert.ToUInt32(m_szItemID), EventType.RegistOperationData, linkData);
                    }
                }
            }
            else
            {
                //通常ならグリッドを更新
                GetParameterItemController().RestoreDefaultValue(wGroupID, this);

                //グリッド表示を更新
                this.UpdateGrid();
            }

            // 編集可否チェック要求イベントを発行する
            if (m_szItemID.Equals(""))
            {
                // Tree status is refreshed after either kind of restore.
                m_EventTransferInstance.FireEvent<EventParam>(m_llElementID, EventType.UpdateTreeStatus, EventParam.None);
            }
            else
            {
                m_EventTransferInstance.FireEvent<EventParam>(m_llElementID, Convert.ToUInt32(m_szItemID), EventType.UpdateTreeStatus, EventParam.None);
            }
        }

        /// <summary>
        /// 値をクリア
        /// </summary>
        /// <param name="wGroupID">表示グループID</param>
        public virtual void ClearValue(UInt16 wGroupID)
        {
            // The controller clears the group's values, with this control passed as context.
            GetParameterItemController().ClearValue(wGroupID, this);

            //グリッド表示を更新
            this.UpdateGrid();

            // 編集可否チェック要求イベントを発行する
            if (m_szItemID.Equals(""))
            {
                // Asks the host to re-evaluate which tree entries can be edited after the clear.
                m_EventTransferInstance.FireEvent<EventParam>(m_llElementID, EventType.UpdateTreeStatus, EventParam.None);
            }
            else
            {
                m_EventTransferInstance.FireEvent<EventParam>(m_llElementID, Convert.ToUInt32(m_szItemID), EventType.UpdateTreeStatus, EventParam.None);
            }
        }

        /// <summary>
        /// 項目情報コントローラを取得する。
        /// </summary>
        /// <returns>項目情報コントローラ</returns>
        public virtual ParameterChannelItemController GetParameterItemController()
        {
            // All controller access here goes through this accessor except in IsShowScreenByNode,
            // so an override changes the controller everywhere else.
            return id;
        }



        /// <summary>
        /// 各項目の入力チェック。
        /// </summary>
        /// <param name="wGroupID">表示グループID</param>
        /// <returns>入力結果</returns>
        public virtual bool CheckEditValue(UInt16 wGroupID)
        {
            // Stays true only if the controller's check passes.
            bool bRet = true;
            // A visible grid checks the group and redraws; otherwise the check runs against the
            // active link editor and the grid is not redrawn.
            if (CommonFunction.IsVisibleEditorControl(this.Parent, this))
            {
                // Errors found here appear in the grid on the redraw below.
                bRet = GetParameterItemController().CheckEditValue(wGroupID);
                this.UpdateGrid();
            }
            else
            {
                // The link editor being shown is what the controller checks.
                bRet = GetParameterItemController().CheckEditValue(CommonFunction.GetActiveEditorControl(this.Parent));
            }
            // 入力チェック結果を通知するイベントを発行する
            if (m_szItemID.Equals(""))
            {
                m_EventTransferInstance.FireEvent<EventParam>(m_llElementID, EventType.NotifyCheckEditValueResult, EventParam.None);
            }
            else
            {
                m_EventTransferInstance.FireEvent<EventParam>(m_llElementID, Convert.ToUInt32(m_szItemID), EventType.NotifyCheckEditValueResult, EventParam.None);
            }

            // Because IsHighSpeedIODlg already includes HighSpeedIO21001, the else-if below is
            // reached only for HighSpeedIO22001.
            if (IsHighSpeedIODlg(GetParameterItemController().GetUnitKind()))
            {
                // A failed check skips the repeat test and returns false at the end.
                if (bRet)
                {
                    // A true result from CheckRepeatStatus means a repeat flag is set, and that
                    // turns the result into false.
                    bRet = this.CheckRepeatStatus();
                    if (bRet)
                    {
                        // The message tells the user that a repeat setting blocks the check.
                        string caption = StringResource.Instance.GetString(GXW3StringID.IDS_CONFIRMATION);
                        MessageBox.Show(StringResource.Instance.GetString(GXW3StringID.IDS_HIGHSPEEDIO_REPEAT),
                            caption, MessageBoxButtons.OK, MessageBoxIcon.Information);
                        // A set repeat flag fails the check even though every item value passed.
                        return false;
                    }
                    return true;
                }
            }
            else if(("HighSpeedIO21001" == GetParameterItemController().GetUnitKind()) || ("HighSpeedIO22001" == GetParameterItemController().GetUnitKind()))
            {
                // Same repeat test for 22001, which reads only the output repeat flag.
                if (bRet)
                {
                    bRet = this.CheckRepeatStatus();
                    if (bRet)
                    {
                        string caption = StringResource.Instance.GetString(GXW3StringID.IDS_CONFIRMATION);
                        MessageBox.Show(StringResource.Instance.GetString(GXW3StringID.IDS_HIGHSPEEDIO_REPEAT),
                            caption, MessageBoxButtons.OK, MessageBoxIcon.Information);
                        return false;
                    }
                    return true;
                }
            }

            // Unit kinds without repeat flags return the controller's result as it is.
            return bRet;
        }

        /// <summary>
        /// Four kinds give true: 11001, 12001, 13001 and 21001. HighSpeedIO22001 gives false.
        /// </summary>
        public bool IsHighSpeedIODlg( string szUnitKind)
        {
            // Exact, case-sensitive comparisons; other strings give false.
            bool bResult = false;
            if ("HighSpeedIO11001" == szUnitKind)
            {
                bResult = true;
            }
            else if ("HighSpeedIO12001" == szUnitKind)
            {
                bResult = true;
            }
            else if ("HighSpeedIO13001" == szUnitKind)
            {
                bResult = true;
            }
            else if ("HighSpeedIO21001" == szUnitKind)
            {
                bResult = true;
            }
            return bResult;
        }

        /// <summary>
        /// 各項目の入力チェック。
        /// </summary>
        /// <returns>入力結果</returns>
        public virtual bool CheckEditValue()
        {
            // Checks every item, not one group, and always redraws; unlike the group overload
            // there is no visibility test and no repeat check.
            bool bRet = GetParameterItemController().CheckEditValue();
            this.UpdateGrid();
            // 入力チェック結果を通知するイベントを発行する
            if (m_szItemID.Equals(""))
            {
                m_EventTransferInstance.FireEvent<EventParam>(m_llElementID, EventType.NotifyCheckEditValueResult, EventParam.None);
            }
            else
            {
                m_EventTransferInstance.FireEvent<EventParam>(m_llElementID, Convert.ToUInt32(m_szItemID), EventType.NotifyCheckEditValueResult, EventParam.None);
            }
            // Returns the controller's result after the host has been told to read it.
            return bRet;
        }



        /// <summary>
        /// OKボタン押下時の入力チェックと値の確定。
        /// </summary>
        /// <returns>入力チェック結果</returns>
        public virtual bool ApplyEditValue()
        {
            // False until the full check passes and the controller applies the values.
            bool bRet = false;
            // Values are applied only when all items pass the check.
            bRet = GetParameterItemController().CheckAllEditValue();
            if (bRet)
            {
                // Apply runs only after a clean check.
                if (!GetParameterItemController().ApplyEditValue())
                {
                    // An apply failure returns before the redraw and the result event.
                    return false;
                }
            }

            // Redrawn even after a failed check, so the error colours appear.
            this.UpdateGrid();

            // 入力チェック結果を通知するイベントを発行する
            if (m_szItemID.Equals(""))
            {
                m_EventTransferInstance.FireEvent<EventParam>(m_llElementID, EventType.NotifyCheckEditValueResult, EventParam.None);
            }
            else
            {
                m_EventTransferInstance.FireEvent<EventParam>(m_llElementID, Convert.ToUInt32(m_szItemID), EventType.NotifyCheckEditValueResult, EventParam.None);
            }

            // This notification also runs when the check failed; only an apply failure skips it.
            if ("InputAnswerTime" == GetParameterItemController().GetUnitKind())
            {
                //入力応答時間の変更通知を行う

                //入力応答時間を発行
                //入力確認の特別処置で、HighSpeedIOの通知設定よりも先に通知を発行する必要があるので分離しています
                IRoot projectRoot = new EntityProvider().FindRoot("Project");
                // The project must contain a HighSpeedIO element.
                IElement highSpeedIOElement = ((IElement)projectRoot).FindFirstDescendant(Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project.Types.HighSpeedIO);
                // Each element is notified only where a handler is registered, both for the
                // element itself and for its InputConfirm function.
                if (m_EventTransferInstance.CheckEventLibrary(highSpeedIOElement.Id))
                {
                    // Sent under the element key only where that key has a handler registered.
                    m_EventTransferInstance.FireEvent<EventParam>(highSpeedIOElement.Id, EventType.UpdateInputAnswerTime, EventParam.None);
                }

                // The InputConfirm function ID is the sub key for the second registration.
                if (m_EventTransferInstance.CheckSubEventLibrary(highSpeedIOElement.Id, Convert.ToUInt32(FunctionID.InputConfirmFunID)))
                {
                    m_EventTransferInstance.FireEvent<EventParam>(highSpeedIOElement.Id, Convert.ToUInt32(FunctionID.InputConfirmFunID), EventType.UpdateInputAnswerTime, EventParam.None);
                }

                //ＨＳＩＯ盤単位の入力応答時間を発行
                IElement[] ahighSpeedIOAdditionElement = ((IElement)projectRoot).FindDescendants(Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project.Types.HighSpeedIOAddition);
                // FindDescendants may return null when no such element exists, and then only the
                // main element is notified.
                if (null != ahighSpeedIOAdditionElement)
                {
                    foreach (IElement HighSpeedIOAddition in ahighSpeedIOAdditionElement)
                    {
                        if (m_EventTransferInstance.CheckEventLibrary(HighSpeedIOAddition.Id))
                        {
                            // Each add-on element is notified only where it has a handler.
                            m_EventTransferInstance.FireEvent<EventParam>(HighSpeedIOAddition.Id, EventType.UpdateInputAnswerTime, EventParam.None);
                        }

                        if (m_EventTransferInstance.CheckSubEventLibrary(HighSpeedIOAddition.Id, Convert.ToUInt32(FunctionID.InputConfirmFunID)))
                        {
                            m_EventTransferInstance.FireEvent<EventParam>(HighSpeedIOAddition.Id, Convert.ToUInt32(FunctionID.InputConfirmFunID), EventType.UpdateInputAnswerTime, EventParam.None);
                        }
                    }
                }
            }

            // The check result is returned, not the notification outcome.
            return bRet;
        }

        /// <summary>
        /// グリッドの編集後の処理。
        /// </summary>
        /// <returns></returns>
        public virtual Boolean IsModified()
        {
            // The controller alone tracks modifications; the grid keeps no separate flag.
            return GetParameterItemController().IsModified();
        }

        /// <summary>
        /// グリッドにフォーカスを当てる。
        /// </summary>
        public virtual void SetFocusFlexGrid()
        {
            // Registered as the SetFocusFlexGrid handler in both InitializeControl overloads.
            FlexGrid.Focus();
        }



        /// <summary>
        /// 指定項目のカテゴリ状態取得。
        /// </summary>
        /// <param name="wCategoryID">項目情報格納配列の要素番号</param>
        /// <returns>カテゴリ状態</returns>
        public virtual UInt16 CheckCategoryStatus(UInt16 wCategoryID)
        {
            // Forwards the category ID to the controller without any grid lookup.
            return GetParameterItemController().CheckCategoryStatus(wCategoryID);
        }

        /// <summary>
        /// 編集操作を戻す
        /// </summary>
        /// <param name="operationData">編集操作情報</param>
        public virtual void RestoreEditOperation(OperationData operationData)
        {
            // The editor that recorded the operation is shown first, whether or not it is this
            // control.
            CommonFunction.ShowEditorControl(this.Parent, operationData.EditorControl);
            // Operations recorded by a link editor are replayed by that editor.
            if (!this.Equals(operationData.EditorControl))
            {
                //リンクダイアログ系ならそのダイアログに任す
                IPartsEditorControl linkDlgEditor = (IPartsEditorControl)operationData.EditorControl;
                if (null == linkDlgEditor)
                {
                    return;
                }
                // The link editor does its own redraw and selection, so nothing below runs.
                linkDlgEditor.RestoreEditOperation(operationData);
                return;
            }
                

            // The recorded Row and Col are grid positions, so the grid is rebuilt for the group
            // the operation was made in before the cells are looked up again.
            SwitchingShowGroup(operationData.EditGroup, true);
            // Each recorded cell is restored in order, all before one redraw.
            foreach (EdittingData data in operationData)
            {
                // After the rebuild each recorded Row and Col must hold an item ID again.
                ParameterChannelItemInfo itemInfo = GetParameterItemController().GetItemInfo_ItemID((UInt32)FlexGrid.GetUserData(data.Row, data.Col));
                // Link-type items replay the nested operation recorded for their own editor.
                if (TYPE.ITEM_TYPE_OPENPOPUP == itemInfo.ItemType ||
                    TYPE.ITEM_TYPE_EMPTY == itemInfo.ItemType)
                {
                    // The nested record belongs to the item's link editor.
                    itemInfo.RestoreEditOperation(data.LinkOperationData);
                }
                else
                {
                    // A hook for overrides; the base version does nothing.
                    BeforeRestoreEditValue(itemInfo);
                    // The string comes from the recorded data according to IsUndo, so undo and
                    // redo share this path.
                    itemInfo.SetValueString(data.GetPasteString(operationData.IsUndo));
                    // The same five follow-up calls run after every value change in this class
                    // (editing, paste, restoring defaults). Items that depend on this one are
                    // recalculated before the grid is redrawn.
                    GetParameterItemController().ChangeValiableItem(itemInfo.ItemID);
                    // false is passed as the second argument in every call here, as in the edit,
                    // paste and restore paths.
                    GetParameterItemController().ChangeUnitItem(itemInfo.ItemID, false);
                    GetParameterItemController().ChangeMultiValidItem(itemInfo.ItemID);
                    // Choice lists are refreshed for the changed item before the redraw.
                    GetParameterItemController().ChangeComboInfo(itemInfo.ItemID);
                    GetParameterItemController().ChangeCurValItem(itemInfo.ItemID);
                }
            }

            // One redraw after all cells instead of one per cell.
            UpdateGrid();
            
            // セルレンジ選択
            if (0 < operationData.Count)
            {
                // Selects the rectangle from the first to the last recorded cell so the restored
                // cells are shown.
                FlexGrid.Select(operationData[0].Row,
                    operationData[0].Col,
                    operationData[operationData.Count - 1].Row,
                    operationData[operationData.Count - 1].Col);

                // フォーカスを当てる
                FlexGrid.Focus();
            }
            
            
            // 編集可否チェック要求イベントを発行する
            if (m_szItemID.Equals(""))
            {
                // Tree status is refreshed whether or not any cell was restored.
                m_EventTransferInstance.FireEvent<EventParam>(m_llElementID, EventType.UpdateTreeStatus, EventParam.None);
            }
            else
            {
                m_EventTransferInstance.FireEvent<EventParam>(m_llElementID, Convert.ToUInt32(m_szItemID), EventType.UpdateTreeStatus, EventParam.None);
            }
        }

        /// <summary>
        /// 編集操作を戻す前の前処理
        /// </summary>
        /// <param name="ItemInfo"></param>
        public virtual void BeforeRestoreEditValue(ParameterChannelItemInfo ItemInfo)
        {
            // 何もしない
        }

        /// <summary>
        /// コピー操作。
        /// </summary>
        public virtual void Copy()
        {
            // When a link editor is shown instead of this grid, the request goes to that editor.
            if (!CommonFunction.IsVisibleEditorControl(this.Parent, this))
            {
                // The active editor must implement IPartsEditorControl; the cast fails otherwise.
                IPartsEditorControl editor = (IPartsEditorControl)CommonFunction.GetActiveEditorControl(this.Parent);
                if (null == editor)
                {
                    return;
                }
                // The link editor copies its own selection.
                editor.Copy();
                
                return;
            }

            // Only a grid that has focus is copied.
            if (!FlexGrid.Focused)
            {
                // Copy needs the grid focused, so a menu click that takes focus away copies
                // nothing.
                return;
            }

            String szValue = "";
            // The selection bounds are inclusive on all sides.
            CellRange cellRangeData = FlexGrid.Selection;

            // Rows join with CR and cells with tabs: a 2 by 2 selection of values a, b, c and d
            // gives "a\tb\rc\td\r".
            for (Int32 iRow = cellRangeData.r1; iRow <= cellRangeData.r2; iRow++)
            {
                for (Int32 iCol = cellRangeData.c1; iCol <= cellRangeData.c2; iCol++)
                {
                    // Every selected cell must carry an item ID, since its user data is unboxed
                    // without a null test.
                    ParameterChannelItemInfo itemInfo = GetParameterItemController().GetItemInfo_ItemID((UInt32)FlexGrid.GetUserData(iRow, iCol));
                    // The first cell of a row gets no leading tab.
                    if (iCol == cellRangeData.c1)
                    {
                        szValue += itemInfo.GetClipString();
                    }
                    else
                    {
                        // Each later cell is prefixed with a tab.
                        szValue += ("\t" + itemInfo.GetClipString());
                    }
                }
                // Every row ends with CR only, the last row included.
                szValue += "\r";
            }
            //クリップボードにコピー
            Clipboard.SetDataObject(szValue);
        }



        /// <summary>
        /// 切り取り動作。
        /// </summary>
        public virtual void Cut()
        {
            // When a link editor is shown, the cut goes to it.
            if (!CommonFunction.IsVisibleEditorControl(this.Parent, this))
            {
                IPartsEditorControl editor = (IPartsEditorControl)CommonFunction.GetActiveEditorControl(this.Parent);
                if (null == editor)
                {
                    return;
                }
                editor.Cut();

                return;
            }

            // Without focus nothing is cut or restored.
            if (!FlexGrid.Focused)
            {
                return;
            }

            // A cut is a copy followed by restoring defaults on the selection; only the restore is
            // recorded for undo.
            Copy();
            // Invalid items in the selection are skipped by the restore, so their values stay.
            RestoreDefaultCellRange();
        }



        /// <summary>
        /// 貼り付け動作
        /// </summary>
        public virtual void Paste()
        {
            // When a link editor is shown, the paste goes to it.
            if (!CommonFunction.IsVisibleEditorControl(this.Parent, this))
            {
                IPartsEditorControl editor = (IPartsEditorControl)CommonFunction.GetActiveEditorControl(this.Parent);
                if (null == editor)
                {
                    return;
                }
                editor.Paste();

                return;
            }

            if (!FlexGrid.Focused)
            {
                return;
            }

            // Only text on the clipboard is pasted.
            if (!Clipboard.GetDataObject().GetDataPresent(DataFormats.Text))
            {
                return;
            }
            // An empty clipboard text pastes nothing and raises no message.
            String szPasteString = Clipboard.GetText();
            // Returns before any grid change or event.
            if (string.IsNullOrEmpty(szPasteString))
            {
                return;
            }

            // Filled by CalcPasteRange with one entry per target cell.
            List<PasteData> pasteList = new List<PasteData>();
            // The points hold the column as X and the row as Y.
            System.Drawing.Point start = new System.Drawing.Point(FlexGrid.Selection.c1, FlexGrid.Selection.r1);
            System.Drawing.Point end = new System.Drawing.Point(FlexGrid.Selection.c2, FlexGrid.Selection.r2);
            // Entries are computed from the text and the two selection corners.
            CommonFunction.CalcPasteRange(szPasteString, start, end, ref pasteList);

            // One record collects every changed cell of this paste.
            OperationData operationData = new OperationData();
            operationData.EditorControl = this;
            bool berr = false;
            // Entries are applied in list order, so the earlier cells of a paste that stops at a
            // boundary are already changed.
            foreach (PasteData paste in pasteList)
            {
                // The first entry outside the grid ends the paste; entries after it are not
                // applied even if they would fit.
                if (FlexGrid.Rows.Count <= paste.Row)
                {
                    break;
                }
                if (FlexGrid.Cols.Count <= paste.Col)
                {
                    break;
                }

                // Each target cell inside the grid must carry an item ID.
                ParameterChannelItemInfo itemInfo = GetParameterItemController().GetItemInfo_ItemID((UInt32)FlexGrid.GetUserData(paste.Row, paste.Col));
                // Labels, read-only items and invalid items are skipped silently. Only strings
                // that fail CheckPasteString count toward the message below.
                if (TYPE.ITEM_TYPE_NO != itemInfo.ItemType &&
                    !itemInfo.ReadOnly &&
                    itemInfo.ItemValid)
                {
                    string szRefTempValue = paste.PasteString;
                    // A false result skips the cell without counting it as an error.
                    if (GetParameterItemController().RefCheckPasteString(itemInfo.ItemID, szRefTempValue))
                    {
                        paste.PasteString = szRefTempValue;

                        // Strings this check rejects are skipped and counted toward the single
                        // message below.
                        if(!GetParameterItemController().CheckPasteString(itemInfo.ItemID, paste.PasteString))
                        {
                            berr = true;
                            continue;
                        }

                        // 表示切替え対象かチェック
                        int nResult = GetParameterItemController().ExtendPortNoneChangeProtocol(itemInfo.NodeID, paste.PasteString);
                        // A result of 1 or 2 ends the paste at once after a redraw.
                        if (1 == nResult)
                        {
                            this.UpdateGrid();
                            // 編集可否チェック要求イベントを発行する
                            EventTransfer.Instance.FireEvent<EventParam>(m_llElementID, EventType.UpdateTreeStatus, EventParam.None);
                            return;
                        }
                        else if (2 == nResult)
                        {
                            this.UpdateGrid();
                            // 編集可否チェック要求イベントを発行する
                            EventTransfer.Instance.FireEvent<EventParam>(m_llElementID, EventType.UpdateTreeStatus, EventParam.None);
                            return;
                        }

                        // 編集貼り付け処理
                        EdittingData edData = itemInfo.SetValueString(paste.PasteString);
                        // A result that does not report an edit adds nothing to the undo record
                        // and triggers no recalculation.
                        if (edData.IsEditting())
                        {
                            // EditGroup takes the group of the last changed cell.
                            operationData.EditGroup = itemInfo.GroupID;
                            // Each changed cell joins the same record.
                            operationData.AddData(edData);
                            // The same five follow-up calls as in RestoreEditOperation, run per
                            // pasted cell.
                            GetParameterItemController().ChangeValiableItem(itemInfo.ItemID);
                            GetParameterItemController().ChangeUnitItem(itemInfo.ItemID, false);
                            GetParameterItemController().ChangeMultiValidItem(itemInfo.ItemID);
                            GetParameterItemController().ChangeComboInfo(itemInfo.ItemID);
                            GetParameterItemController().ChangeCurValItem(itemInfo.ItemID);

                        }
                        //Change PT/TC Start
                        if ("AnalogPT" == itemInfo.UnitKind || "AnalogTC" == itemInfo.UnitKind)
                        {
                            if (edData.IsEditting())
                            {
                                // A changed PT or TC value resets the temperature setting and type
                                // to their defaults through the controller.
                                GetParameterItemController().RestorePTTempSetDefaultValue(itemInfo);
                                GetParameterItemController().RestorePTTempTypeDefaultValue(itemInfo);
                            }
                        }
                        //Change PT/TC End
                    }
                    else
                    {
                        continue;
                    }
                }
            }

            // One message covers all rejected cells and comes after the other cells have been
            // applied.
            if (berr)
            {
                // The message follows the loop, so valid cells are already applied when it shows.
                string caption = StringResource.Instance.GetString(GXW3StringID.IDS_CONFIRMATION);
                MessageBox.Show(StringResource.Instance.GetString(GXW3StringID.IDS_CAN_NOT_ALL_PASTE),
                    caption, MessageBoxButtons.OK, MessageBoxIcon.Information);
            }

            // All changed cells go into one operation, so a single undo reverts the whole paste.
            if (0 < operationData.Count)
            {
                // Redraw and events only when at least one cell changed.
                UpdateGrid();

                // 編集後情報イベント登録
                if (m_szItemID.Equals(""))
                {
                    // The record lets the host undo the whole paste in one step.
                    m_EventTransferInstance.FireEvent<OperationData>(m_llElementID, EventType.RegistOperationData, operationData);
                    // 編集可否チェック要求イベントを発行する
                    m_EventTransferInstance.FireEvent<EventParam>(m_llElementID, EventType.UpdateTreeStatus, EventParam.None);
                }
                else
                {
                    m_EventTransferInstance.FireEvent<OperationData>(m_llElementID, Convert.ToUInt32(m_szItemID), EventType.RegistOperationData, operationData);
                    // 編集可否チェック要求イベントを発行する
                    m_EventTransferInstance.FireEvent<EventParam>(m_llElementID, Convert.ToUInt32(m_szItemID), EventType.UpdateTreeStatus, EventParam.None);
                }
            }
        }

        /// <summary>
        /// メニューの更新情報を取得する
        /// </summary>
        /// <param name="type">メニュー種別</param>
        /// <returns>取得した更新内容</returns>
        public virtual int OnUpdateMenu(MenuType type)
        {
            // Filled by the registered handler, if any.
            ParamEventArgs args = new ParamEventArgs();
            // Asks whether the active editor has a handler for this menu type under the element
            // key.
            bool registResult = m_EventTransferInstance.IsRegistHandler(m_llElementID, type, CommonFunction.GetActiveEditorControl(this.Parent));

            // 表示文字型を取得する イベントを登録してるエディタのみ
            if (registResult)
            {
                m_EventTransferInstance.FireHandlerOnUpdate(m_llElementID, type, args);
            }
            // dwParam1 is the result, so with no handler it is whatever value ParamEventArgs
            // starts with.
            return (Int32)args.dwParam1;
        }

        /// <summary>
        /// 編集値チェック
        /// </summary>
        /// <param name="wGroupID">表示グループID</param>
        /// <returns>処理結果</returns>
        public virtual bool SwitchingCheckParameter(UInt16 wGroupID)
        {
            // Checks the group without the visibility test and without the repeat check of
            // CheckEditValue(UInt16).
            bool bret = GetParameterItemController().CheckEditValue(wGroupID);
            // The grid is redrawn even when this control is not the visible editor.
            this.UpdateGrid();

            if (m_szItemID.Equals(""))
            {
                m_EventTransferInstance.FireEvent<EventParam>(m_llElementID, EventType.NotifyCheckEditValueResult, EventParam.None);
            }
            else
            {
                m_EventTransferInstance.FireEvent<EventParam>(m_llElementID, Convert.ToUInt32(m_szItemID), EventType.NotifyCheckEditValueResult, EventParam.None);
            }

            return bret;
        }

        /// <summary>
        /// コンテキストメニュー初期化
        /// </summary>
        /// <param name="DialogContexMenu">ダイアログのコンテキストインターフェイス</param>
        public virtual void SetDialogContexMenu(IDialogContexMenu DialogContexMenu)
        {
            // Must be called before the context menu opens, because UpdateContextMenuItems reads
            // this.
            m_DialogContexMenu = DialogContexMenu;

            return;
        }


        /// <summary>
        /// コンテキストメニューの各動作を許可するか調べる。
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        protected void UpdateContextMenuItems(System.Object sender, System.ComponentModel.CancelEventArgs e)
        {
            // Each item is enabled from the dialog interface each time the menu opens.
            btnUndo.Enabled = m_DialogContexMenu.CanUndo();
            btnRedo.Enabled = m_DialogContexMenu.CanRedo();

            btnCut.Enabled = m_DialogContexMenu.CanCut();
            btnCopy.Enabled = m_DialogContexMenu.CanCopy();
            btnPaste.Enabled = m_DialogContexMenu.CanPaste();
        }

        /// <summary>
        /// Menu clicks go to the dialog interface, not straight to this control's own Undo, Cut,
        /// Copy and Paste methods.
        /// </summary>
        protected void Undo_Click(System.Object sender, System.EventArgs e)
        {
            m_DialogContexMenu.Undo();

            return;
        }


        /// <summary>
        /// Redo is forwarded to the dialog interface like Undo.
        /// </summary>
        protected void Redo_Click(System.Object sender, System.EventArgs e)
        {
            m_DialogContexMenu.Redo();

            return;
        }


        /// <summary>
        /// BuildGridStd and BuildGridLong detach this handler for most function IDs, and BuildGrid
        /// attaches it again.
        /// </summary>
        protected void Cut_Click(System.Object sender, System.EventArgs e)
        {
            m_DialogContexMenu.Cut();

            return;
        }


        /// <summary>
        /// Detached and attached again together with Cut_Click.
        /// </summary>
        protected void Copy_Click(System.Object sender, System.EventArgs e)
        {
            m_DialogContexMenu.Copy();

            return;
        }


        /// <summary>
        /// Detached and attached again together with Cut_Click.
        /// </summary>
        protected void Paste_Click(System.Object sender, System.EventArgs e)
        {
            m_DialogContexMenu.Paste();

            return;
        }



        /// <summary>
        /// メモリダンプ取消。
        /// </summary>
        /// <param name="ItemInfo">対象項目</param>
        public virtual void DoCancel(ParameterChannelItemInfo ItemInfo)
        {
            // 実装はエディタ毎
            return;
        }



        /// <summary>
        /// 読出・書込。
        /// </summary>
        public virtual void DoDefaultSubWindow()
        {
            // 実装はエディタ毎
            return;
        }


        /// <summary>
        /// 表示項目のノード種別を変更する
        /// </summary>
        public virtual void SetNotifyChangeForHighSpeedIO(bool bCancel)
        {
            // 0 means no node with items has been seen yet.
            UInt32 dwEndModifiedNodeID = 0;
            // HighSpeedIOへ通知するnodeIDのリストを作成する
            List<Tuple<UInt32,UInt16>> eventItemList = new List<Tuple<UInt32,UInt16>>();

            // Each high-speed kind picks one list name; other kinds leave the list empty, so
            // nothing is notified.
            if ("HighSpeedIO11001".Equals(GetParameterItemController().GetUnitKind()))
            {
                GetParameterItemController().GetHighSpeedIONodeIDList("interrupt", ref eventItemList);
            }
            else if ("HighSpeedIO12001".Equals(GetParameterItemController().GetUnitKind()))
            {
                // Spec method 0 selects the "counter" list; any other value selects the "lcounter"
                // list.
                if (0 == GetParameterItemController().GetHSCounterSpecMethod())
                {//高速カウンタ
                    // 0 is the only spec method that selects the counter list.
                    GetParameterItemController().GetHighSpeedIONodeIDList("counter", ref eventItemList);
                }
                else
                {//大値カウンタ
                    GetParameterItemController().GetHighSpeedIONodeIDList("lcounter", ref eventItemList);
                }
            }
            else if ("HighSpeedIO13001".Equals(GetParameterItemController().GetUnitKind()))
            {
                // The pulse measure kind uses the "pmeasure" list.
                GetParameterItemController().GetHighSpeedIONodeIDList("pmeasure", ref eventItemList);
            }
            else if ("HighSpeedIO21001".Equals(GetParameterItemController().GetUnitKind()))
            {
                GetParameterItemController().GetHighSpeedIONodeIDList("position", ref eventItemList);
            }
            else if ("HighSpeedIO22001".Equals(GetParameterItemController().GetUnitKind()))
            {
                GetParameterItemController().GetHighSpeedIONodeIDList("pwm", ref eventItemList);
            }

            // Every listed node gets the first call, in list order.
            foreach (Tuple<UInt32, UInt16> node in eventItemList)
            {
                UInt32 nodeID = node.Item1;
                // The reference ends up holding the last listed node that has items.
                SetItemNotifyChangeForHighSpeedIO(nodeID, bCancel, ref dwEndModifiedNodeID);
            }

            // 最後に変更された項目へ通知する
            if (0 != dwEndModifiedNodeID)
            {
                // GetItemInfo_NodeID returns a single item, so only that item receives the final
                // true call, even when the node has several.
                ParameterChannelItemInfo endModifiedItemInfo = GetParameterItemController().GetItemInfo_NodeID(dwEndModifiedNodeID);
                // A node without an item stops here after the others were notified.
                if (endModifiedItemInfo == null)
                {
                    return;
                }
                // The last changed item gets true, marking it as the final notification.
                endModifiedItemInfo.SetNotifyChangeForHighSpeedIO(true, bCancel);
            }
        }



        /// <summary>
        /// ItemInfoDictionaryが管理するアイテム情報の通知。
        /// </summary>
        /// <param name="dwNodeID">ノードID</param>
        /// <param name="Cancel">操作通知の取消</param>
        /// <param name="dwEndModifiedNodeID">変更されたNodeIDを受け取る参照</param>
        public void SetItemNotifyChangeForHighSpeedIO(UInt32 dwNodeID, bool bCancel, ref UInt32 dwEndModifiedNodeID)
        {
            // The controller must return a list, empty or not; null is not tested.
            List<ParameterChannelItemInfo> itemList = GetParameterItemController().GetItemInfoList_NodeID(dwNodeID);
            foreach (ParameterChannelItemInfo item in itemList)
            {
                // Every item of the node gets false in this first pass.
                item.SetNotifyChangeForHighSpeedIO(false, bCancel);
            }

            // A node without items leaves the reference unchanged, so it keeps pointing at the
            // last node that had any.
            if (0 < itemList.Count)
            {
                dwEndModifiedNodeID = dwNodeID;
            }
        }



        /// <summary>
        /// 項目を更新する
        /// </summary>
        public void ItemChanged(ItemChangeEventArgs ItemChangeArgs)
        {

        }

        /// <summary>
        /// The base editor ignores window updates.
        /// </summary>
        public void UpdateWindow(ParamEventArgs args)
        {

        }

        /// <summary>
        /// ネットワーク構成の設定ボタンクリック時処理関数。
        /// </summary>
        public bool CheckCanOpenNetCompositionDlg()
        {
            // The base editor never offers the network composition dialog.
            return false;
        }

        /// <summary>
        /// ネットワーク構成の設定ボタンクリック時処理関数。
        /// </summary>
        public bool OpenNetCompositionDlg()
        {
            // Reports success without opening anything.
            return true;
        }

        /// <summary>
        /// セル編集イベント。
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        public virtual void ParameterGrid_StartEdit(object sender, RowColEventArgs e)
        {
            // Header row and title column cells are never edited.
            if (e.Col < FlexGrid.Cols.Fixed ||
                e.Row < FlexGrid.Rows.Fixed)
            {
                return;  // 固定部分は対象外
            }
            // Every editable cell must carry an item ID.
            ParameterChannelItemInfo ItemInfo = GetParameterItemController().GetItemInfo_ItemID((UInt32)FlexGrid.GetUserData(e.Row, e.Col));
            // An empty ContextMenu replaces the text box's built-in edit menu while a cell is
            // being edited.
            FlexGrid.Editor.ContextMenu = new ContextMenu();
            // Reset at every edit start because ParameterGrid_ValidateEdit sets it to None after
            // rejected input.
            FlexGrid.KeyActionEnterEx = KeyActionEnum.MoveAcross;

            if (!ItemInfo.ItemValid || ItemInfo.ReadOnly)
            {
                // Invalid and read-only items never open an editor.
                e.Cancel = true;
            }
            else if (!string.IsNullOrEmpty(ItemInfo.UnitStr))
            {
                // 単位付き項目は開始時に単位削除
                string strValue = FlexGrid.GetData(e.Row, e.Col).ToString();
                // The first occurrence of the unit text is taken.
                int nUnitIndex = strValue.IndexOf(ItemInfo.UnitStr);
                if (-1 != nUnitIndex)
                {
                    // Assumes one separator character before the unit. "100 ms" with UnitStr "ms"
                    // finds index 4 and removes three characters from index 3, leaving "100". The
                    // unit must not start the text: index 0 would make the start -1, and Remove
                    // throws.
                    strValue = strValue.Remove(nUnitIndex - 1, ItemInfo.UnitStr.Length + 1);
                    // The editor opens on the bare number.
                    FlexGrid[e.Row, e.Col] = strValue;
                }
            }
        }



        /// <summary>
        /// 編集可否確認。
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        public virtual void ParameterGrid_ValidateEdit(object sender, ValidateEditEventArgs e)
        {
            // Fixed cells are not validated.
            if (e.Col < FlexGrid.Cols.Fixed ||
                e.Row < FlexGrid.Rows.Fixed)
            {
                return;  // 固定部分は対象外
            }
            // The item is looked up before the text is checked, for the protocol test below.
            ParameterChannelItemInfo ItemInfo = GetParameterItemController().GetItemInfo_ItemID((UInt32)FlexGrid.GetUserData(e.Row, e.Col));

            // The editor's current text is validated, not the cell's stored value.
            string editText = FlexGrid.Editor.Text;
            // CheckInputString may rewrite editText, and the rewritten text is what gets stored.
            if (!GetParameterItemController().CheckInputString((UInt32)FlexGrid.GetUserData(e.Row, e.Col), ref editText))
            {
                // After rejected input, Enter no longer moves the cursor, so it stays on the cell.
                // The item keeps its old value because SetValueString is not reached.
                FlexGrid.KeyActionEnterEx = KeyActionEnum.None;
                return;
            }

            // 表示切替え対象かチェック
            int nResult = GetParameterItemController().ExtendPortNoneChangeProtocol(ItemInfo.NodeID, editText);
            // Results 1 and 2 return before SetValueString, so this handler stores nothing and
            // records no undo step.
            if (1 == nResult)
            {
                return;
            }
            else if (2 == nResult)
            {
                return;
            }

            // 編集貼り付け処理
            EdittingData edData = ItemInfo.SetValueString(editText);
            // Only an edit that reports a change becomes an undo step.
            if (edData.IsEditting())
            {
                // Each single-cell change becomes its own undo step.
                OperationData operationData = new OperationData();
                operationData.EditorControl = this;
                operationData.EditGroup = ItemInfo.GroupID;
                operationData.AddData(edData);

                // 編集後情報イベント登録
                if (m_szItemID.Equals(""))
                {
                    // The host keeps the record for undo and redo.
                    m_EventTransferInstance.FireEvent<OperationData>(m_llElementID, EventType.RegistOperationData, operationData);
                }
                else
                {
                    m_EventTransferInstance.FireEvent<OperationData>(m_llElementID, Convert.ToUInt32(m_szItemID), EventType.RegistOperationData, operationData);
                }
            }
            // The item's reference error is recomputed whether or not the value changed.
            GetParameterItemController().UpdateItemRefError((UInt32)FlexGrid.GetUserData(e.Row, e.Col));
            //Change PT/TC Start
            if ("AnalogPT" == ItemInfo.UnitKind || "AnalogTC" == ItemInfo.UnitKind)
            {
                // A changed PT or TC value resets the temperature setting and type to their
                // defaults.
                if (edData.IsEditting())
                {
                    GetParameterItemController().RestorePTTempSetDefaultValue(ItemInfo);
                    GetParameterItemController().RestorePTTempTypeDefaultValue(ItemInfo);
                }
            }
            //Change PT/TC End
        }



        /// <summary>
        /// セル編集終了イベント。
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        public virtual void ParameterGrid_AfterEdit(object sender, RowColEventArgs e)
        {
            // Edits in fixed cells are ignored.
            if (e.Col < FlexGrid.Cols.Fixed ||
                e.Row < FlexGrid.Rows.Fixed)
            {
                return;  // 固定部分は対象外
            }
            // The edited cell must carry an item ID.
            ParameterChannelItemInfo ItemInfo = GetParameterItemController().GetItemInfo_ItemID((UInt32)FlexGrid.GetUserData(e.Row, e.Col));

            // Dependent items are recalculated in the same order used after paste, undo and
            // restore.
            GetParameterItemController().ChangeValiableItem(ItemInfo.ItemID);
            GetParameterItemController().ChangeUnitItem(ItemInfo.ItemID, false);
            GetParameterItemController().ChangeMultiValidItem(ItemInfo.ItemID);
            GetParameterItemController().ChangeComboInfo(ItemInfo.ItemID);
            GetParameterItemController().ChangeCurValItem(ItemInfo.ItemID);

            // One redraw shows the edited value and every item recalculated with it.
            UpdateGrid();

            // 編集可否チェック要求イベントを発行する
            if (m_szItemID.Equals(""))
            {
                // Tree status is refreshed after every accepted edit.
                m_EventTransferInstance.FireEvent<EventParam>(m_llElementID, EventType.UpdateTreeStatus, EventParam.None);

                // The channel number request is sent only when the support value is 1.
                if(1 == ie)
                {
                    // Without an item ID, the channel number is sent only when the edited cell is
                    // the cursor cell.
                    if (e.Row == FlexGrid.CursorCell.TopRow)
                    {
                        if (e.Col == FlexGrid.CursorCell.LeftCol)
                        {
                            ParamEventArgs args = new ParamEventArgs();
                            args.dwParam1 = ItemInfo.ItemID;
                            args.String = GetParameterItemController().GetUnitKind();
                            m_EventTransferInstance.FireEvent<ParamEventArgs>(m_llElementID, EventType.SetCommunicationCHNum, args);
                        }
                    }
                }

            }
            else
            {
                m_EventTransferInstance.FireEvent<EventParam>(m_llElementID, Convert.ToUInt32(m_szItemID), EventType.UpdateTreeStatus, EventParam.None);

                if(1 == ie)
                {
                    // With an item ID the control's own item ID is sent, not the edited item's.
                    ParamEventArgs args = new ParamEventArgs();
                    args.dwParam1 = Convert.ToUInt32(m_szItemID);
                    args.String = GetParameterItemController().GetUnitKind();
                    m_EventTransferInstance.FireEvent<ParamEventArgs>(m_llElementID, EventType.SetCommunicationCHNum, args);
                }
            }

            //繰り返し初期値悪あり
            if (ItemIDIPulseWidthMeas.ToString().Equals(m_szItemID) && GroupIDIPWM == ItemInfo.GroupID)
            {
                // Only an edit in row 2 of the pulse group clears the errors below it.
                if (PluseERow == e.Row)
                {
                    // Rows 2 to 8 in the edited column.
                    UpdateItemErrorCommon(e, IPWMRowCount);
                }
            }
            else if (ItemIDOPulseWidthMeas.ToString().Equals(m_szItemID) && GroupIDOPWM == ItemInfo.GroupID)
            {
                if (PluseERow == e.Row)
                {
                    // Rows 2 to 12 in the edited column.
                    UpdateItemErrorCommon(e, OPWMRowCount);
                }
            }
        }



        /// <summary>
        /// セル編集終了イベント（マウスによるセル移動時）。
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        public virtual void ParameterGrid_LeaveEdit(object sender, RowColEventArgs e)
        {
            // ParameterGrid_AfterEdit と同じ処理
            ParameterGrid_AfterEdit(sender, e);
        }



        /// <summary>
        /// グリッドの選択変更前イベント ※従来からセルカーソルのみでの対応としている。
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        public virtual void ParameterGrid_BeforeSelChange(object sender, RangeEventArgs e)
        {
            // 範囲が見えない部分を指している場合は、処理を行わない
            if ((0 > e.OldRange.TopRow) || (0 > e.OldRange.LeftCol) || (FlexGrid.Rows.Count < e.OldRange.TopRow + 1) || (FlexGrid.Cols.Count < e.OldRange.LeftCol + 1))
            {
                // A range outside the grid, such as -1 before the first selection, leaves fonts
                // alone.
                return;
            }

            // Undoes the bold italic that ParameterGrid_AfterSelChange put on the old row.
            if (TreeTitleHave == m_TreeTitleType)
            {
                // The header row keeps its own style.
                if (0 < e.OldRange.TopRow)
                {
                    // Level-0 rows go back to bold, deeper rows to regular, as BuildGrid drew
                    // them.
                    if (0 == FlexGrid.Rows[e.OldRange.TopRow].Node.Level)
                    {
                        FlexGrid.Rows[e.OldRange.TopRow].StyleFixedNew.Font = new Font(DefaultFont, FontStyle.Bold);
                    }
                    else
                    {
                        FlexGrid.Rows[e.OldRange.TopRow].StyleFixedNew.Font = new Font(DefaultFont, FontStyle.Regular);
                    }
                }
            }
            else
            {
                if (0 < e.OldRange.TopRow)
                {
                    // Flat titles take the level from the item, so a cell without an item ID keeps
                    // its current font.
                    if (null == FlexGrid.GetUserData(e.OldRange.TopRow, e.OldRange.LeftCol))
                    {
                        return;
                    }
                    // The old cell's item decides between bold and regular.
                    if (0 == GetParameterItemController().GetItemInfo_ItemID((UInt32)FlexGrid.GetUserData(e.OldRange.TopRow, e.OldRange.LeftCol)).ItemLevel)
                    {
                        FlexGrid.Rows[e.OldRange.TopRow].StyleFixedNew.Font = new Font(DefaultFont, FontStyle.Bold);
                    }
                    else
                    {
                        FlexGrid.Rows[e.OldRange.TopRow].StyleFixedNew.Font = new Font(DefaultFont, FontStyle.Regular);
                    }
                }
            }
        }




        /// <summary>
        /// グリッドの選択変更後イベント。
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        public virtual void ParameterGrid_AfterSelChange(object sender, RangeEventArgs e)
        {
            // 範囲が見えない部分を指している場合は、処理を行わない
            if ((0 > e.NewRange.TopRow) || (0 > e.NewRange.LeftCol) || (FlexGrid.Rows.Count < e.NewRange.TopRow + 1) || (FlexGrid.Cols.Count < e.NewRange.LeftCol + 1))
            {
                // A range outside the grid is ignored.
                return;
            }

            // Row 0 is the header and keeps its style.
            if (0 < e.NewRange.TopRow)
            {
                // The bold italic font marks the current row until ParameterGrid_BeforeSelChange
                // resets it when the selection moves on.
                FlexGrid.Rows[e.NewRange.TopRow].StyleFixedNew.Font = new Font(DefaultFont, FontStyle.Bold | FontStyle.Italic);
            }
            // Only a single-row selection updates the description and the category.
            if (e.NewRange.TopRow != e.NewRange.BottomRow)
            {
                // 複数の範囲を指している場合は、処理を行わない
                return;
            }
            // Cells without an item ID send nothing to the host.
            if (null == FlexGrid.GetUserData(e.NewRange.TopRow, e.NewRange.LeftCol))
            {
                return;
            }
            // 説明文転送イベントを発行する
            String szDescription = "";
            // The top-left cell of the new range decides the description.
            szDescription = GetParameterItemController().SetDescription((UInt32)FlexGrid.GetUserData(e.NewRange.TopRow, e.NewRange.LeftCol));
            if (m_szItemID.Equals(""))
            {
                // The selected item's category goes to the host before the description.
                m_EventTransferInstance.FireEvent<UInt16>(m_llElementID, EventType.ChangeCategoryStatus, GetParameterItemController().GetItemInfo_ItemID((UInt32)FlexGrid.GetUserData(e.NewRange.TopRow, e.NewRange.LeftCol)).CategoryID);
                m_EventTransferInstance.FireEvent<String>(m_llElementID, EventType.UpdateGuidance, szDescription);
                if (1 == ie)
                {
                    ParamEventArgs args = new ParamEventArgs();
                    // With an empty item ID the selected item's own ID is sent.
                    args.dwParam1 = GetParameterItemController().GetItemInfo_ItemID((UInt32)FlexGrid.GetUserData(e.NewRange.TopRow, e.NewRange.LeftCol)).ItemID;
                    args.String = GetParameterItemController().GetUnitKind();
                    m_EventTransferInstance.FireEvent<ParamEventArgs>(m_llElementID, EventType.SetCommunicationCHNum, args);
                }
            }
            else
            {
                m_EventTransferInstance.FireEvent<UInt16>(m_llElementID, Convert.ToUInt32(m_szItemID), EventType.ChangeCategoryStatus, GetParameterItemController().GetItemInfo_ItemID((UInt32)FlexGrid.GetUserData(e.NewRange.TopRow, e.NewRange.LeftCol)).CategoryID);
                m_EventTransferInstance.FireEvent<String>(m_llElementID, Convert.ToUInt32(m_szItemID), EventType.UpdateGuidance, szDescription);
                if (1 == ie)
                {
                    ParamEventArgs args = new ParamEventArgs();
                    // With an item ID the control's ID is sent, whatever cell is selected.
                    args.dwParam1 = Convert.ToUInt32(m_szItemID);
                    args.String = GetParameterItemController().GetUnitKind();
                    m_EventTransferInstance.FireEvent<ParamEventArgs>(m_llElementID, EventType.SetCommunicationCHNum, args);
                }
            }
        }

        /// <summary>
        /// Always sends with the item ID key, so m_szItemID must parse as UInt32 here. Cells
        /// without an entry send an empty description.
        /// </summary>
        public virtual void ParameterGrid_AfterSelChangeCnt(object sender, RangeEventArgs e)
        {
            // 範囲が見えない部分を指している場合は、処理を行わない
            if ((0 > e.NewRange.TopRow) || (0 > e.NewRange.LeftCol) || (FlexGrid.Rows.Count < e.NewRange.TopRow + 1) || (FlexGrid.Cols.Count < e.NewRange.LeftCol + 1))
            {
                // A range outside the grid sends nothing.
                return;
            }

            String szDescription = "";
            if (e.NewRange.TopRow != e.NewRange.BottomRow)
            {
                // 複数の範囲を指している場合は、処理を行わない
                return;
            }
            // Keys use the grid row, which already includes the header offset added when the table
            // was built.
            DICTIONARY_LIBRARY_KEY afterRange;
            afterRange.iDictiRow = e.NewRange.TopRow;
            afterRange.iDictiCol = e.NewRange.LeftCol;
            // Cells without an entry keep the empty description.
            if (m_DescriLibrary.ContainsKey(afterRange))
            {
                szDescription = m_DescriLibrary[afterRange];
            }
            // An empty description is still sent, so the host's guidance clears.
            m_EventTransferInstance.FireEvent<String>(m_llElementID, Convert.ToUInt32(m_szItemID), EventType.UpdateGuidance, szDescription);
        }

        /// <summary>
        /// セル毎の描画。
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        public virtual void ParameterGrid_OwnerDraw(object sender, OwnerDrawCellEventArgs e)
        {
            // Password cells show one asterisk per character: the length stays visible, the text
            // does not.
            if (FlexGrid.GetUserData(e.Row, e.Col) != null && e.Col >= FlexGrid.Cols.Fixed)
            {
                // Only cells with an item ID outside the title column can be masked.
                ParameterChannelItemInfo ItemInfo = GetParameterItemController().GetItemInfo_ItemID((UInt32)FlexGrid.GetUserData(e.Row, e.Col));
                if ((int)ItemControlKind.ItemControlKind_ListComboEdit == ItemInfo.ItemType)
                {
                    e.Text = new string('*', e.Text.Length);
                }
            }

            // セル描画
            e.DrawCell();

            // 罫線追加
            if (0 == e.Row)
            {
                // 列ヘッダーの場合
                Pen edgePen = new Pen(ColorDefine.Boder_Color_Fixed, 1);
                //描画する座標を修正。不要なdrearLine描画の修正
                float sideScore = e.Bounds.Right - edgePen.Width;
                // Lines are drawn one pen width inside the right and bottom edges so they fall
                // within the cell being painted.
                e.Graphics.DrawLine(edgePen, sideScore, e.Bounds.Top, sideScore, e.Bounds.Bottom - 1);
                // The bottom line sits one pen width above the cell's lower edge.
                sideScore = e.Bounds.Bottom - edgePen.Width;
                e.Graphics.DrawLine(edgePen, e.Bounds.Left, sideScore, e.Bounds.Right, sideScore);
            }
            else
            {
                // それ以外の場合はデフォルトの罫線
                Pen edgePen = new Pen(ColorDefine.Boder_Color_Default, 1);
                float sideScore = e.Bounds.Right - edgePen.Width;
                // In the body the right line runs the full cell height.
                e.Graphics.DrawLine(edgePen, sideScore, e.Bounds.Top, sideScore, e.Bounds.Bottom);

                // Outside the header row, title column cells get only a right line.
                if (1 <= e.Col)
                {
                    sideScore = e.Bounds.Bottom - edgePen.Width;
                    // Data cells get a bottom line as well.
                    e.Graphics.DrawLine(edgePen, e.Bounds.Left, sideScore, e.Bounds.Right, sideScore);
                }

            }

            // A horizontal line is drawn under any row whose next row holds a level-0 item,
            // closing each group. The next row's title cell must carry an item ID. BuildGridStd
            // and BuildGridLong leave those cells null, but they also detach this handler.
            if (0 < e.Row && e.Row + 1 < FlexGrid.Rows.Count)
            {
                ParameterChannelItemInfo ItemInfo = GetParameterItemController().GetItemInfo_ItemID((UInt32)FlexGrid.GetUserData(e.Row + 1, TitleColIndex));
                // A level-0 item starts a new group, so the current row gets a closing line.
                if (0 == ItemInfo.ItemLevel)
                {
                    Pen edgePen = new Pen(ColorDefine.Boder_Color_Default, 1);
                    float ss = e.Bounds.Bottom - edgePen.Width;
                    e.Graphics.DrawLine(edgePen, e.Bounds.Left, ss, e.Bounds.Right, ss);
                }
            }

            // The cell is fully painted here, so the grid's own drawing is suppressed.
            e.Handled = true;
        }

        /// <summary>
        /// 文字入力制御用キー押下イベント。
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        public virtual void ParameterGrid_KeyPressEdit(object sender, KeyPressEditEventArgs e)
        {
            // Indexes 24, 25, 40 and 41 are read for HighSpeedIO12001 and index 31 for every other
            // unit kind. For those other kinds the list must have at least 32 entries.
            List<UInt32> ListNodeID = GetParameterItemController().GetNodeIDList();
            // Cells without an item ID get no key filtering.
            if (null == FlexGrid.GetUserData(e.Row, e.Col))
            {
                return;
            }
            List<UInt32> aListNodeID;
            aListNodeID = GetParameterItemController().GetNodeIDList();
            // The support value decides which unit kinds use the device-table filter.
            if(1 == ie)
            {
                // For these device-table units, letters are raised to upper case and only A to Z
                // and 0 to 9 pass. This block does not return, so the item checks further down
                // still run and may change the result.
                if ("SerialCommModbus_RTU3101" == GetParameterItemController().GetUnitKind() || "EthernetPort1401" == GetParameterItemController().GetUnitKind() || "ExSerialCommModbus_RTU3101" == GetParameterItemController().GetUnitKind())
                {
                    // Backspace, the 0x07 code and Enter always pass.
                    if (KeyBS == ( char )e.KeyChar || KeyDEL == ( char )e.KeyChar || KeyCR == ( char )e.KeyChar)
                    {
                        return;
                    }
                    if ('a' <= ( char )e.KeyChar && 'z' >= ( char )e.KeyChar)
                    {
                        // 'b' becomes 'B' here and passes the letter test below.
                        e.KeyChar = char.ToUpper(e.KeyChar, GXW3CultureInfo.CurrentCulture);
                        e.Handled = false;
                    }
                    // Letters A to Z and digits are allowed; everything else is rejected.
                    if ('A' <= ( char )e.KeyChar && 'Z' >= ( char )e.KeyChar)
                    {
                        e.Handled = false;
                    }
                    else if ('0' <= ( char )e.KeyChar && '9' >= ( char )e.KeyChar)
                    {
                        e.Handled = false;
                    }
                    else
                    {
                        // Symbols such as '-' or a space are rejected.
                        e.Handled = true;
                    }
                }
            }
            else
            {
                // The same filter for the other value of ie.
                if ("ENCPUEther21804" == GetParameterItemController().GetUnitKind() || "RJ71EN7121804" == GetParameterItemController().GetUnitKind())
                {
                    // Control keys pass for these Ethernet unit kinds as well.
                    if (KeyBS == ( char )e.KeyChar || KeyDEL == ( char )e.KeyChar || KeyCR == ( char )e.KeyChar)
                    {
                        return;
                    }
                    if ('a' <= ( char )e.KeyChar && 'z' >= ( char )e.KeyChar)
                    {
                        e.KeyChar = char.ToUpper(e.KeyChar, GXW3CultureInfo.CurrentCulture);
                        e.Handled = false;
                    }
                    if ('A' <= ( char )e.KeyChar && 'Z' >= ( char )e.KeyChar)
                    {
                        e.Handled = false;
                    }
                    else if ('0' <= ( char )e.KeyChar && '9' >= ( char )e.KeyChar)
                    {
                        e.Handled = false;
                    }
                    else
                    {
                        e.Handled = true;
                    }
                }
            }
            // The item decides the device and numeric filters that follow.
            ParameterChannelItemInfo ItemInfo = GetParameterItemController().GetItemInfo_ItemID((UInt32)FlexGrid.GetUserData(e.Row, e.Col));
            // Node IDs select the device cells.
            UInt32 dwNodeID = ItemInfo.NodeID;
            //デバイス入力制限
            if ("HighSpeedIO12001" == GetParameterItemController().GetUnitKind())
            {
                // Only the compare group's device nodes get letter filters.
                if (GroupIDHSIOCountCompare == ItemInfo.GroupID)
                {
                    // The node range from list entry 40 to entry 41 is inclusive.
                    if (dwNodeID >= ListNodeID[40] && dwNodeID <= ListNodeID[41])
                    {
                        //ImplicitOperandInput
                        if (KeyBS == ( char )e.KeyChar || KeyDEL == ( char )e.KeyChar || KeyCR == ( char )e.KeyChar)
                        {
                            return;
                        }
                        // Lower-case device letters are replaced in place, so the cell receives
                        // the upper-case letter.
                        if (KeyDeviceYLow == ( char )e.KeyChar || KeyDeviceMLow == ( char )e.KeyChar || KeyDeviceILow == ( char )e.KeyChar)
                        {
                            // Lower-case y, m and i are raised so the upper-case test accepts
                            // them.
                            e.KeyChar = char.ToUpper(e.KeyChar, GXW3CultureInfo.CurrentCulture);
                        }
                        if (KeyDeviceYUp == ( char )e.KeyChar || KeyDeviceMUp == ( char )e.KeyChar || KeyDeviceIUp == ( char )e.KeyChar)
                        {
                            e.Handled = false;
                        }
                        else if ('0' <= ( char )e.KeyChar && '9' >= ( char )e.KeyChar)
                        {
                            e.Handled = false;
                        }
                        else
                        {
                            // Any other key, for example 'X', is rejected.
                            e.Handled = true;
                        }
                        // These cells skip the numeric filter below.
                        return;
                    }
                    else if (dwNodeID == HSCounterCompare1Indirect || dwNodeID == HSCounterCompare2Indirect)
                    {
                        //Dextend
                        if (KeyBS == ( char )e.KeyChar || KeyDEL == ( char )e.KeyChar || KeyCR == ( char )e.KeyChar)
                        {
                            return;
                        }
                        // Lower-case d and r are raised before the test.
                        if (KeyDeviceDLow == ( char )e.KeyChar || KeyDeviceRLow == ( char )e.KeyChar)
                        {
                            e.KeyChar = char.ToUpper(e.KeyChar, GXW3CultureInfo.CurrentCulture);
                        }
                        if (KeyDeviceDUp == ( char )e.KeyChar || KeyDeviceRUp == ( char )e.KeyChar)
                        {
                            e.Handled = false;
                        }
                        else if ('0' <= ( char )e.KeyChar && '9' >= ( char )e.KeyChar)
                        {
                            e.Handled = false;
                        }
                        else
                        {
                            // Keys other than D, R and digits are rejected.
                            e.Handled = true;
                        }
                        return;
                    }
                    else if (dwNodeID == HSCounterOutputDevice)
                    {
                        //ImplicitOperand
                        if (KeyBS == ( char )e.KeyChar || KeyDEL == ( char )e.KeyChar || KeyCR == ( char )e.KeyChar)
                        {
                            return;
                        }
                        if (KeyDeviceYLow == ( char )e.KeyChar || KeyDeviceMLow == ( char )e.KeyChar || KeyDeviceILow == ( char )e.KeyChar)
                        {
                            e.KeyChar = char.ToUpper(e.KeyChar, GXW3CultureInfo.CurrentCulture);
                        }
                        if (KeyDeviceYUp == ( char )e.KeyChar || KeyDeviceMUp == ( char )e.KeyChar || KeyDeviceIUp == ( char )e.KeyChar)
                        {
                            e.Handled = false;
                        }
                        else if ('0' <= ( char )e.KeyChar && '9' >= ( char )e.KeyChar)
                        {
                            e.Handled = false;
                        }
                        else
                        {
                            e.Handled = true;
                        }
                        return;
                    }
                }
                else if (GroupIDHSIOMultiCompare == ItemInfo.GroupID)
                {
                    // Accepts D, R and digits.
                    if (dwNodeID == ListNodeID[24])
                    {
                        //Dextend
                        if (KeyBS == ( char )e.KeyChar || KeyDEL == ( char )e.KeyChar || KeyCR == ( char )e.KeyChar)
                        {
                            // Control keys pass before any test.
                            return;
                        }
                        if (KeyDeviceDLow == ( char )e.KeyChar || KeyDeviceRLow == ( char )e.KeyChar)
                        {
                            e.KeyChar = char.ToUpper(e.KeyChar, GXW3CultureInfo.CurrentCulture);
                        }
                        if (KeyDeviceDUp == ( char )e.KeyChar || KeyDeviceRUp == ( char )e.KeyChar)
                        {
                            e.Handled = false;
                        }
                        else if ('0' <= ( char )e.KeyChar && '9' >= ( char )e.KeyChar)
                        {
                            e.Handled = false;
                        }
                        else
                        {
                            e.Handled = true;
                        }
                        return;
                    }
                    else if (dwNodeID == ListNodeID[25])
                    {
                        //ImplicitOperand
                        if (KeyBS == ( char )e.KeyChar || KeyDEL == ( char )e.KeyChar || KeyCR == ( char )e.KeyChar)
                        {
                            return;
                        }
                        // Both branches raise the key; together they cover y, m, d and r.
                        if (KeyDeviceYLow == ( char )e.KeyChar || KeyDeviceMLow == ( char )e.KeyChar)
                        {
                            e.KeyChar = char.ToUpper(e.KeyChar, GXW3CultureInfo.CurrentCulture);
                        }
                        else if (KeyDeviceDLow == ( char )e.KeyChar || KeyDeviceRLow == ( char )e.KeyChar)
                        {
                            e.KeyChar = char.ToUpper(e.KeyChar, GXW3CultureInfo.CurrentCulture);
                        }

                        // This node accepts Y, M, D, R and digits.
                        if (KeyDeviceYUp == ( char )e.KeyChar || KeyDeviceMUp == ( char )e.KeyChar)
                        {
                            e.Handled = false;
                        }
                        else if (KeyDeviceDUp == ( char )e.KeyChar || KeyDeviceRUp == ( char )e.KeyChar)
                        {
                            e.Handled = false;
                        }
                        else if ('0' <= ( char )e.KeyChar && '9' >= ( char )e.KeyChar)
                        {
                            e.Handled = false;
                        }
                        else
                        {
                            // Any other key is rejected.
                            e.Handled = true;
                        }
                        return;
                    }
                    else if (dwNodeID == HSIOMulticomOutputDataHex)
                    {
                        //HexToDecimal
                        if (KeyBS == ( char )e.KeyChar || KeyDEL == ( char )e.KeyChar || KeyCR == ( char )e.KeyChar)
                        {
                            return;
                        }
                        // Only a to f are raised; 'g' stays lower case and is rejected.
                        if ('a' <= ( char )e.KeyChar && 'f' >= ( char )e.KeyChar)
                        {
                            e.KeyChar = char.ToUpper(e.KeyChar, GXW3CultureInfo.CurrentCulture);
                        }
                        // A to F and digits are allowed.
                        if ('A' <= ( char )e.KeyChar && 'F' >= ( char )e.KeyChar)
                        {
                            e.Handled = false;
                        }
                        else if ('0' <= ( char )e.KeyChar && '9' >= ( char )e.KeyChar)
                        {
                            e.Handled = false;
                        }
                        else
                        {
                            // Any other key is rejected.
                            e.Handled = true;
                        }
                        return;
                    }
                }
            }
            else
            {
                // Applies to every unit kind except HighSpeedIO12001. Node IDs ListNodeID[31] plus
                // 0, HSIOPosDataNodeIDCount (11), 22 and 33 accept D, R and digits.
                if (dwNodeID == ListNodeID[31] || dwNodeID == (ListNodeID[31] + HSIOPosDataNodeIDCount))
                {
                    //Dextend
                    if (KeyBS == ( char )e.KeyChar || KeyDEL == ( char )e.KeyChar || KeyCR == ( char )e.KeyChar)
                    {
                        return;
                    }
                    // Lower-case d and r are raised before the test.
                    if (KeyDeviceDLow == ( char )e.KeyChar || KeyDeviceRLow == ( char )e.KeyChar)
                    {
                        e.KeyChar = char.ToUpper(e.KeyChar, GXW3CultureInfo.CurrentCulture);
                    }
                    if (KeyDeviceDUp == ( char )e.KeyChar || KeyDeviceRUp == ( char )e.KeyChar)
                    {
                        e.Handled = false;
                    }
                    else if ('0' <= ( char )e.KeyChar && '9' >= ( char )e.KeyChar)
                    {
                        e.Handled = false;
                    }
                    else
                    {
                        // Keys other than D, R and digits are rejected.
                        e.Handled = true;
                    }
                    return;
                }
                else if (dwNodeID == (ListNodeID[31] + 22) || dwNodeID == (ListNodeID[31] + 33))
                {
                    //Dextend
                    if (KeyBS == ( char )e.KeyChar || KeyDEL == ( char )e.KeyChar || KeyCR == ( char )e.KeyChar)
                    {
                        return;
                    }
                    // The same D, R filter for the third and fourth position nodes.
                    if (KeyDeviceDLow == ( char )e.KeyChar || KeyDeviceRLow == ( char )e.KeyChar)
                    {
                        e.KeyChar = char.ToUpper(e.KeyChar, GXW3CultureInfo.CurrentCulture);
                    }
                    if (KeyDeviceDUp == ( char )e.KeyChar || KeyDeviceRUp == ( char )e.KeyChar)
                    {
                        e.Handled = false;
                    }
                    else if ('0' <= ( char )e.KeyChar && '9' >= ( char )e.KeyChar)
                    {
                        e.Handled = false;
                    }
                    else
                    {
                        e.Handled = true;
                    }
                    return;
                }
            }

            // Non-numeric items take any key not filtered above.
            if (!ItemInfo.IsNumericItem())
            {
                // Items that are not numeric take any key the checks above left alone.
                return;
            }
            //カーソル制御・数値のみ有効
            if (KeyBS == ( char )e.KeyChar || KeyDEL == ( char )e.KeyChar || KeyCR == ( char )e.KeyChar)
            {
                // Control keys pass for numeric items.
                return;
            }
            // Every key but a digit is dropped first. Then '.', '+', '-' and A to F are let back
            // in when the item is decimal, signed or hexadecimal. Lower-case a to f are raised
            // before the hexadecimal check.
            if ('0' > ( char )e.KeyChar || '9' < ( char )e.KeyChar)
            {
                // A digit never reaches this block and is always accepted.
                e.Handled = true;

                // A decimal item also takes '.'.
                if (ItemInfo.IsDecimalItem())
                {
                    // 小数点入力を許可する
                    if ('.' == ( char )e.KeyChar)
                    {
                        e.Handled = false;
                    }
                }
                // A signed item also takes '+' and '-'; a signed decimal item takes both those and
                // '.', and still rejects 'e'.
                if (ItemInfo.IsSignedItem())
                {
                    //符号を許可する
                    if ('+' == ( char )e.KeyChar || '-' == ( char )e.KeyChar)
                    {
                        e.Handled = false;
                    }
                }
                // A hexadecimal item also takes A to F; 'c' is raised to 'C' and accepted.
                if (ItemInfo.IsHexadecimalItem())
                {
                    //16進数の場合の制限：小文字は大文字に変換する
                    if ('a' <= ( char )e.KeyChar && 'f' >= ( char )e.KeyChar)
                    {
                        // Raised in place so the cell receives the upper-case letter.
                        e.KeyChar = char.ToUpper(e.KeyChar, GXW3CultureInfo.CurrentCulture);
                    }
                    if ('A' <= ( char )e.KeyChar && 'F' >= ( char )e.KeyChar)
                    {
                        e.Handled = false;
                    }
                }
            }
        }



        /// <summary>
        /// キー押下イベント。
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        public virtual void ParameterGrid_KeyUp(object sender, KeyEventArgs e)
        {
            // Delete restores the selection's defaults and records one undo step.
            if (Keys.Delete == e.KeyCode)
            {
                // デフォルト値にクリア
                RestoreDefaultCellRange();
            }
            else if (Keys.Apps == e.KeyCode)
            {
                // コンテキストメニューを表示する
                Rectangle rect = FlexGrid.GetCellRect(FlexGrid.Selection.r1, FlexGrid.Selection.c1);
                // The menu appears under the bottom-left corner of the first selected cell.
                Rectangle rectScreen = FlexGrid.RectangleToScreen(rect);
                // The menu request goes under the element key or the item key.
                if (m_szItemID.Equals(""))
                {
                    // The point is the bottom-left corner of the first selected cell, in screen
                    // coordinates.
                    m_EventTransferInstance.FireEvent<System.Drawing.Point>(m_llElementID, EventType.ShowContextMenu, new System.Drawing.Point(rectScreen.Left, rectScreen.Bottom));
                }
                else
                {
                    m_EventTransferInstance.FireEvent<System.Drawing.Point>(m_llElementID, Convert.ToUInt32(m_szItemID), EventType.ShowContextMenu, new System.Drawing.Point(rectScreen.Left, rectScreen.Bottom));
                }
            }
            // Shortcut keys become host events, so the host decides how copy, paste, cut, undo and
            // redo run.
            if (m_szItemID.Equals(""))
            {
                // KeyData must equal the key plus Control exactly, so Ctrl+Shift+C does not match.
                if ((Keys.C | Keys.Control) == e.KeyData)
                {
                    m_EventTransferInstance.FireEvent<EventParam>(m_llElementID, EventType.Copy, EventParam.None);
                }
                else if ((Keys.V | Keys.Control) == e.KeyData)
                {
                    m_EventTransferInstance.FireEvent<EventParam>(m_llElementID, EventType.Paste, EventParam.None);
                }
                else if ((Keys.X | Keys.Control) == e.KeyData)
                {
                    m_EventTransferInstance.FireEvent<EventParam>(m_llElementID, EventType.Cut, EventParam.None);
                }
                else if ((Keys.Z | Keys.Control) == e.KeyData)
                {
                    m_EventTransferInstance.FireEvent<EventParam>(m_llElementID, EventType.Undo, EventParam.None);
                }
                else if ((Keys.Y | Keys.Control) == e.KeyData)
                {
                    m_EventTransferInstance.FireEvent<EventParam>(m_llElementID, EventType.Redo, EventParam.None);
                }
            }
            else
            {
                // The same mapping keyed by the control's item ID.
                if ((Keys.C | Keys.Control) == e.KeyData)
                {
                    m_EventTransferInstance.FireEvent<EventParam>(m_llElementID, Convert.ToUInt32(m_szItemID), EventType.Copy, EventParam.None);
                }
                else if ((Keys.V | Keys.Control) == e.KeyData)
                {
                    m_EventTransferInstance.FireEvent<EventParam>(m_llElementID, Convert.ToUInt32(m_szItemID), EventType.Paste, EventParam.None);
                }
                else if ((Keys.X | Keys.Control) == e.KeyData)
                {
                    m_EventTransferInstance.FireEvent<EventParam>(m_llElementID, Convert.ToUInt32(m_szItemID), EventType.Cut, EventParam.None);
                }
                else if ((Keys.Z | Keys.Control) == e.KeyData)
                {
                    m_EventTransferInstance.FireEvent<EventParam>(m_llElementID, Convert.ToUInt32(m_szItemID), EventType.Undo, EventParam.None);
                }
                else if ((Keys.Y | Keys.Control) == e.KeyData)
                {
                    m_EventTransferInstance.FireEvent<EventParam>(m_llElementID, Convert.ToUInt32(m_szItemID), EventType.Redo, EventParam.None);
                }
            }
            
        }



        /// <summary>
        /// カラム幅変更イベント。
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        public virtual void ParameterGrid_AfterResizeColumn(object sender, RowColEventArgs e)
        {
            // カラム幅を配置情報にセットする
            List<int> ListColWidth = new List<int>();
            // Widths of all columns are stored, title column included.
            for (int idx = 0; idx < FlexGrid.Cols.Count; idx++)
            {
                ListColWidth.Add(FlexGrid.Cols[idx].Width);
            }
            // Stored under the current display group, so each group keeps its own widths.
            m_WindowPlacement.SetAtColWidthInfo(GetParameterItemController().GetDispGroupID(), ListColWidth);
        }


        /// <summary>
        /// リンクボタンボタンクリックイベント。
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        public virtual void ParameterGrid_CellButtonClick(object sender, RowColEventArgs e)
        {
            // Buttons in fixed cells are ignored.
            if (e.Col < FlexGrid.Cols.Fixed ||
                e.Row < FlexGrid.Rows.Fixed)
            {
                return;  // 固定部分は対象外
            }
            // Cells without an item ID have no button action.
            if (null == FlexGrid.GetUserData(e.Row, e.Col))
            {
                return;
            }
            ParameterChannelItemInfo ItemInfo = GetParameterItemController().GetItemInfo_ItemID((UInt32)FlexGrid.GetUserData(e.Row, e.Col));
            // Invalid items do not open their link editor.
            if (!ItemInfo.ItemValid)
            {
                return;
            }

            // The link editor may change the value, so the grid is redrawn afterwards.
            ItemInfo.ShowLinkEditor(this);

            // Values changed in the link editor appear on this redraw.
            UpdateGrid();
        }



        /// <summary>
        /// マウスアップイベント。
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        public virtual void ParameterGrid_MouseUp(Object sender, MouseEventArgs e)
        {
            //ShowContextMenu
            if (MouseButtons.Right == e.Button)
            {
                // FlexGrid fills this control from (0, 0), so grid coordinates convert correctly
                // through this control's PointToScreen.
                System.Drawing.Point ptCtx = this.PointToScreen(new System.Drawing.Point(e.X, e.Y));
                // With an item ID set, a right-click raises no event here.
                if (m_szItemID.Equals(""))
                {
                    // Only the element key raises the menu request.
                    m_EventTransferInstance.FireEvent<System.Drawing.Point>(m_llElementID, EventType.ShowContextMenu, ptCtx);
                }
            }
        }

        /// <summary>
        /// マウスダウン。
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        public virtual void ParameterGrid_BeforeMouseDown(object sender, BeforeMouseDownEventArgs e)
        {
            // Only single left clicks are handled; double clicks go to FlexGrid_MouseDoubleClick.
            if (MouseButtons.Left == e.Button && 2 > e.Clicks)
            {
                // The hit test decides whether a data cell was clicked.
                HitTestInfo htiResult = FlexGrid.HitTest(e.X, e.Y);
                if (HitTestTypeEnum.Cell == htiResult.Type)
                {
                    // Clicks on fixed cells are ignored.
                    if (htiResult.Column < this.FlexGrid.Cols.Fixed ||
                        htiResult.Row < this.FlexGrid.Rows.Fixed)
                    {
                        return;  // 固定部分は対象外
                    }
                    // Cells without an item ID are ignored.
                    if (null == FlexGrid.GetUserData(htiResult.Row, htiResult.Column))
                    {
                        return;
                    }
                    // The item type decides whether the view scrolls.
                    ParameterChannelItemInfo ItemInfo = GetParameterItemController().GetItemInfo_ItemID((UInt32)FlexGrid.GetUserData(htiResult.Row, htiResult.Column));

                    // ラベル以外
                    if (TYPE.ITEM_TYPE_NO != ItemInfo.ItemType &&
                        FlexGrid.Rows[htiResult.Row].AllowMerging)
                    {// 単項目は横を見せない
                        // Applies only to merged non-label rows, which BuildCell creates for the
                        // shared stop-exception and temperature cells.
                        FlexGrid.LeftCol = FlexGrid.Cols.Count;
                    }
                }
            }
        }



        /// <summary>
        /// グリッドの編集操作禁止。
        /// </summary>
        protected void FlexGrid_BeginUpdate()
        {
            // Only the outermost begin reaches the grid; nested calls just count. Begin, Begin,
            // End, End moves the count 1, 2, 1, 0 and calls the grid's BeginUpdate and EndUpdate
            // once each.
            if (0 >= m_iSuspendCount)
            {
                this.FlexGrid.BeginUpdate();
                // Set to 1 rather than incremented, so a count left at or below zero starts over.
                m_iSuspendCount = 1;
            }
            else
            {
                m_iSuspendCount++;
            }
        }



        /// <summary>
        /// グリッドの編集操作許可。
        /// </summary>
        protected void FlexGrid_EndUpdate()
        {
            // An end at a depth of 1 or less resets the count to 0 and calls the grid's EndUpdate.
            // Every FlexGrid_BeginUpdate must therefore pair with exactly one FlexGrid_EndUpdate,
            // as the try/finally blocks in BuildGrid and UpdateGrid do.
            if (1 < m_iSuspendCount)
            {
                m_iSuspendCount--;
            }
            else
            {
                // Reset to 0 rather than decremented, so extra ends cannot push it below zero.
                m_iSuspendCount = 0;
                this.FlexGrid.EndUpdate();
            }
        }




        /// <summary>
        /// グリッドのダブルクリックイベント。
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        public virtual void FlexGrid_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            // ツリー表示の場合の折りたたみ展開は通常動作とし、このイベントの処理は行わない
            HitTestInfo htiResult = FlexGrid.HitTest(e.X, e.Y);
            // Only the row is tested, so title cells in column 0 are handled too; BuildGrid gives
            // them item IDs.
            if (htiResult.Row < this.FlexGrid.Rows.Fixed)
            {
                return;  // 固定部分は対象外
            }

            // Cells without an item ID are ignored.
            if (null == FlexGrid.GetUserData(htiResult.Row, htiResult.Column))
            {
                return;
            }
            // (no comment)
            ParameterChannelItemInfo ItemInfo = GetParameterItemController().GetItemInfo_ItemID((UInt32)FlexGrid.GetUserData(htiResult.Row, htiResult.Column));

            // In tree mode a label row double-click selects its child rows; the link test below
            // still runs.
            if (TreeTitleHave == m_TreeTitleType && TYPE.ITEM_TYPE_NO == ItemInfo.ItemType)
            {
                //ツリーグループタイトルダブルクリックは配下の行を選択する
                List<int> ListCollectRowNo = new List<int>();
                // The rows come back in display order, so the first and last entries bound the
                // selection.
                CollectChildsRowNo(FlexGrid.Rows[htiResult.Row].Node.Row, ref ListCollectRowNo);
                // A node without children selects nothing.
                if (0 < ListCollectRowNo.Count)
                {
                    // Selects column 1 only, from the first to the last child row.
                    FlexGrid.Select(ListCollectRowNo[0], 1, ListCollectRowNo[ListCollectRowNo.Count - 1], 1);
                }
            }
            // Invalid items do not open their link editor.
            if (!ItemInfo.ItemValid)
            {
                return;
            }

            // Link-type items open their editor and the grid is redrawn.
            if (CheckIsLinkTypeItem(ItemInfo.ItemType))
            {
                ItemInfo.ShowLinkEditor(this);
                UpdateGrid();
            }
        }

        /// <summary>
        /// Item types that open a link editor on double-click.
        /// </summary>
        public bool CheckIsLinkTypeItem(UInt16 wItemType)
        {
            // False unless the type is one of the listed link kinds.
            bool bResult = false;
            if (TYPE.ITEM_TYPE_OPENPOPUP == wItemType)
            {
                bResult = true;
            }
            else if (13 == wItemType)
            {
                bResult = true;
            }
            else if (21 == wItemType)
            {
                bResult = true;
            }
            else if (22 == wItemType)
            {
                bResult = true;
            }
            //リンク
            else if ((int)ItemControlKind.ItemControlKind_ListEditBitRange == wItemType)
            {
                bResult = true;
            }
            else if (20 == wItemType)
            {
                bResult = true;
            }
            else if (TYPE.ITEM_TYPE_EMPTY == wItemType)
            {
                bResult = true;
            }
            // Types outside the list, labels included, give false.
            return bResult;
        }



        /// <summary>
        /// セルエディタの設定。
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        public virtual void ParameterGrid_SetupEditor(Object sender, RowColEventArgs e)
        {
            // Only data cells with an item ID change the editor settings.
            if (null != FlexGrid.GetUserData(e.Row, e.Col) && e.Col >= FlexGrid.Cols.Fixed)
            {
                // The as-cast gives null for other editor controls, such as drop-down lists, which
                // are left alone.
                System.Windows.Forms.TextBox editor = FlexGrid.Editor as System.Windows.Forms.TextBox;
                if (editor != null)
                {
                    ParameterChannelItemInfo ItemInfo = GetParameterItemController().GetItemInfo_ItemID((UInt32)FlexGrid.GetUserData(e.Row, e.Col));
                    // Password items mask their text while being edited.
                    if ((int)ItemControlKind.ItemControlKind_ListComboEdit == ItemInfo.ItemType)
                    {
                        editor.PasswordChar = '*';
                    }
                    else
                    {
                        // The editor can serve cells of any type, so the mask is cleared for cells
                        // that are not passwords.
                        editor.PasswordChar = '\0';
                    }
                    // Cleared on every edit so no earlier limit stays on the shared editor.
                    editor.MaxLength = 0;  // 文字数制限を解除する
                }
            }
        }

        /// <summary>
        /// 仕様書定義情報からエディター情報を構築する。
        /// </summary>
        public virtual void BuildGrid()
        {
            // Paired with FlexGrid_EndUpdate in the finally block so the count returns even if
            // building throws.
            FlexGrid_BeginUpdate();
            try
            {
                // パフォーマンス効率のため、リンク解除後に必要な処理を行う
                // イベント登録解除
                this.FlexGrid.ValidateEdit -= new ValidateEditEventHandler(ParameterGrid_ValidateEdit);
                this.FlexGrid.AfterEdit -= new RowColEventHandler(ParameterGrid_AfterEdit);
                this.FlexGrid.LeaveEdit -= new RowColEventHandler(ParameterGrid_LeaveEdit);
                this.btnCut.Click -= new EventHandler(Cut_Click);
                this.btnCopy.Click -= new EventHandler(Copy_Click);
                this.btnPaste.Click -= new EventHandler(Paste_Click);

                // Clear empties the cells, then RemoveRange removes every row below the header.
                FlexGrid.Clear();
                FlexGrid.Rows.RemoveRange(TitleRowIndex, FlexGrid.Rows.Count - TitleRowIndex);
                // パフォーマンス効率のため、リンク解除後に必要な処理を行う
                // イベント登録再設定
                this.FlexGrid.ValidateEdit += new ValidateEditEventHandler(ParameterGrid_ValidateEdit);
                this.FlexGrid.AfterEdit += new RowColEventHandler(ParameterGrid_AfterEdit);
                this.FlexGrid.LeaveEdit += new RowColEventHandler(ParameterGrid_LeaveEdit);
                // The menu clicks are attached again here because BuildGridStd and BuildGridLong
                // remove them for most function IDs.
                this.btnCut.Click += new EventHandler(Cut_Click);
                this.btnCopy.Click += new EventHandler(Copy_Click);
                this.btnPaste.Click += new EventHandler(Paste_Click);

                // Column 0 holds the titles and each further column holds one channel. A parallel
                // count of 5 gives channel columns 1 to 4.
                FlexGrid.Cols.Count = m_wParallelCount;
                // Merging is enabled for the grid, but only rows with AllowMerging set merge;
                // BuildCell sets it on label rows and shared cells.
                FlexGrid.AllowMerging = AllowMergingEnum.RestrictCols;

                // The title column always gets the same caption.
                FlexGrid.Cols[TitleColIndex].Caption = StringResource.Instance.GetString(GXW3StringID.IDS_PROJECTCONFIG_SETTING_CATEGORY_COLUMNT);
                FlexGrid.Cols[TitleColIndex].TextAlignFixed = C1.Win.C1FlexGrid.TextAlignEnum.CenterCenter;
                ParameterChannelItemController Its = GetParameterItemController();
                // The support value picks which unit kinds get the four fixed captions.
                if(1 == ie)
                {
                    // These Modbus device tables use fixed captions instead of numbered channel
                    // titles.
                    if ("SerialCommModbus_RTU3101" == Its.GetUnitKind() || "EthernetPort1401" == Its.GetUnitKind() || "ExSerialCommModbus_RTU3101" == Its.GetUnitKind())
                    {
                        // These four captions address columns 1 to 4, so this layout needs
                        // m_wParallelCount of at least 5.
                        FlexGrid.Cols[DataCol].Caption = StringResource.Instance.GetString(GXW3StringID.IDS_DIALOG_PARAM_ITEM_1);
                        FlexGrid.Cols[DataCol + 1].Caption = StringResource.Instance.GetString(GXW3StringID.IDS_DIALOG_PARAM_ITEM_2);
                        FlexGrid.Cols[DataCol + 2].Caption = StringResource.Instance.GetString(GXW3StringID.IDS_DIALOG_PARAM_ITEM_3);
                        FlexGrid.Cols[DataCol + 3].Caption = StringResource.Instance.GetString(GXW3StringID.IDS_DIALOG_PARAM_ITEM_4);
                        // Only alignment is set, so the fixed captions stay.
                        for (int index = DataCol; index < m_wParallelCount; index++)
                        {
                            FlexGrid.Cols[index].TextAlignFixed = C1.Win.C1FlexGrid.TextAlignEnum.CenterCenter;
                        }
                    }
                    else
                    {
                        // Other unit kinds get numbered or variable channel titles.
                        for (int index = DataCol; index < m_wParallelCount; index++)
                        {
                            BuildTitle(index);
                            FlexGrid.Cols[index].TextAlignFixed = C1.Win.C1FlexGrid.TextAlignEnum.CenterCenter;
                        }
                    }
                }
                else
                {
                    // The same fixed captions for the Ethernet device tables.
                    if ("ENCPUEther21804" == GetParameterItemController().GetUnitKind() || "RJ71EN7121804" == GetParameterItemController().GetUnitKind())
                    {
                        FlexGrid.Cols[DataCol].Caption = StringResource.Instance.GetString(GXW3StringID.IDS_DIALOG_PARAM_ITEM_1);
                        FlexGrid.Cols[DataCol + 1].Caption = StringResource.Instance.GetString(GXW3StringID.IDS_DIALOG_PARAM_ITEM_2);
                        FlexGrid.Cols[DataCol + 2].Caption = StringResource.Instance.GetString(GXW3StringID.IDS_DIALOG_PARAM_ITEM_3);
                        FlexGrid.Cols[DataCol + 3].Caption = StringResource.Instance.GetString(GXW3StringID.IDS_DIALOG_PARAM_ITEM_4);
                        for (int index = DataCol; index < m_wParallelCount; index++)
                        {
                            FlexGrid.Cols[index].TextAlignFixed = C1.Win.C1FlexGrid.TextAlignEnum.CenterCenter;
                        }
                    }
                    else
                    {
                        for (int index = DataCol; index < m_wParallelCount; index++)
                        {
                            BuildTitle(index);
                            FlexGrid.Cols[index].TextAlignFixed = C1.Win.C1FlexGrid.TextAlignEnum.CenterCenter;
                        }
                    }
                }

                // Holds the last title row created; only channel-1 items create rows and style
                // them.
                Row addItem = null;
                // 項目定義情報を取得しながら項目を生成する
                foreach (ParameterChannelItemInfo It in GetParameterItemController())
                {
                    // An item with -1 for both DispCol and DispRow stays in the controller but
                    // gets no cell.
                    if (-1 != It.DispCol || -1 != It.DispRow)
                    {
                        // 解析結果から１カラム目を構築する
                        // 最初の１カラム目を作りながら、次のカラム分の構築に分ける
                        if (1 == It.ParallelIndex)
                        {
                            // Only the channel-1 item of a row creates it; the other channels add
                            // cells to it through BuildCell, so that row must already exist.
                            if (TreeTitleHave == m_TreeTitleType)
                            {
                                // The row is inserted at DispRow, so the item's display row is its
                                // grid row index.
                                addItem = FlexGrid.AddItem(It.ItemName, It.DispRow);
                                // The title cell carries the item ID too. ParameterGrid_OwnerDraw
                                // and the flat branch of ParameterGrid_BeforeSelChange read it
                                // from there.
                                FlexGrid.SetUserData(It.DispRow, TitleColIndex, It.ItemID);
                                // The row becomes a tree node at the item's level.
                                addItem.IsNode = true;
                                // Level 0 is a top group, and deeper levels nest under it.
                                addItem.Node.Level = (int)It.ItemLevel;  // ツリーの深さ
                                if (0 == addItem.Node.Level)
                                {
                                    // ツリーの深さが0ならレベル0の親フォルダ
                                    addItem.StyleFixedNew.Font = new Font(DefaultFont, FontStyle.Bold);
                                }
                            }
                            else
                            {
                                string szTitle = "";
                                //タイトル行でない場合は、スペースで階層表現する
                                if (0 == It.ItemLevel)
                                {
                                    // Top-level items show their name as it is.
                                    szTitle = It.ItemName;
                                }
                                else
                                {
                                    // Child items are indented with seven spaces.
                                    szTitle = m_SubTitleSpace + It.ItemName;
                                }
                                addItem = FlexGrid.AddItem(szTitle, It.DispRow);
                                FlexGrid.SetUserData(It.DispRow, TitleColIndex, It.ItemID);
                                if (0 == It.ItemLevel)
                                {
                                    // ツリーの深さが0ならレベル0の親フォルダ
                                    addItem.StyleFixedNew.Font = new Font(DefaultFont, FontStyle.Bold);
                                }
                            }

                            // グループタイトル部分について色を設定する。
                            addItem.StyleFixedNew.BackColor = ColorDefine.BackColor_Control;
                            // Horizontal borders in the background colour hide the lines between
                            // title cells.
                            addItem.StyleFixedNew.Border.Direction = BorderDirEnum.Horizontal;
                            addItem.StyleFixedNew.Border.Color = ColorDefine.BackColor_Control;
                            // The Modbus device tables get their own title colour and vertical
                            // borders.
                            if(1 == ie)
                            {
                                if ("SerialCommModbus_RTU3101" == GetParameterItemController().GetUnitKind() || "EthernetPort1401" == GetParameterItemController().GetUnitKind() || "ExSerialCommModbus_RTU3101" == GetParameterItemController().GetUnitKind())
                                {
                                    addItem.StyleFixedNew.BackColor = ColorDefine.BackColor_ModbusDevice;
                                    addItem.StyleFixedNew.Border.Direction = BorderDirEnum.Vertical;
                                }
                            }
                            else
                            {
                                if ("ENCPUEther21804" == GetParameterItemController().GetUnitKind() || "RJ71EN7121804" == GetParameterItemController().GetUnitKind())
                                {
                                    addItem.StyleFixedNew.BackColor = ColorDefine.BackColor_ModbusDevice;
                                    addItem.StyleFixedNew.Border.Direction = BorderDirEnum.Vertical;
                                }
                            }
                        }


                        // 項目を格納する
                        BuildCell(It, It.DispRow, It.DispCol);
                    }
                }


            }
            finally
            {
                // Runs even if building throws.
                FlexGrid_EndUpdate();
            }
        }

        /// <summary>
        /// Called for columns 1 to m_wParallelCount - 1. The caption is reset to the plain title
        /// first, so a rebuild does not append the number twice.
        /// </summary>
        public virtual void BuildTitle(int iIndex)
        {
            // Plain title first; the number or variable text is applied below.
            FlexGrid.Cols[iIndex].Caption = m_szParallelTitle;
            // With a single channel column (parallel count 2) the plain title is used without a
            // number.
            if (2 < m_wParallelCount)
            {
                // Column numbers count from m_wParallelTopNo. With top number 1 and title "CH",
                // column 1 reads "CH1" and column 3 reads "CH3"; with top number 0, column 1 reads
                // "CH0".
                int iDispNo = m_wParallelTopNo + iIndex - 1;
                // The caption just set is tested for variable text.
                string szCaption = FlexGrid.Cols[iIndex].Caption;
                if (null == ChgeableStr.GetChgableStr(szCaption))
                {
                    FlexGrid.Cols[iIndex].Caption = FlexGrid.Cols[iIndex].Caption + iDispNo.ToString();
                }
                else
                {
                    // Variable titles are given the zero-based channel index instead, so column 1
                    // passes 0.
                    FlexGrid.Cols[iIndex].Caption = ChgeableStr.Change(m_llElementID, szCaption, (iIndex - DataCol));
                }
            }
        }

        /// <summary>
        /// Rebuilds the choice lists of choice-type items, except the item titled with
        /// IDS_INPUTOR_MONITOR_HSIO.
        /// </summary>
        public virtual void UpdateAddHighSpeedIOComboInfo()
        {
            // Every item is checked; non-choice types are skipped.
            foreach (ParameterChannelItemInfo itemInfo in GetParameterItemController())
            {
                // Null entries are skipped.
                if (null != itemInfo)
                {
                    switch (itemInfo.ItemType)
                    {
                        case TYPE.ITEM_TYPE_COMBO_UINT:
                        case TYPE.ITEM_TYPE_COMBO_BOOL:
                        case TYPE.ITEM_TYPE_BIT:
                        case (int)ItemControlKind.ItemControlKind_BitCheckBox:
                            // Compared with the localized title string, so the match follows the
                            // current language.
                            if (!(StringResource.Instance.GetString(GXW3StringID.IDS_INPUTOR_MONITOR_HSIO) == itemInfo.ItemName))
                            {
                                // The item rebuilds its own choice list.
                                itemInfo.ExecChgableComboInfo();
                            }
                            break;

                        default:
                            break;
                    }
                }
            }
        }

        /// <summary>
        /// 複数行に共通するセルのスタイルを統一する。
        /// </summary>
        /// <param name="ItemInfo">項目定義情報</param>
        /// <param name="iRow">セルのRow番号</param>
        /// <param name="iCol">セルのCokl番号</param>
        public virtual void BuildCell(ParameterChannelItemInfo ItemInfo, int iRow, int iCol)
        {
            // Every non-label branch stores the item ID in the cell's user data.
            CellStyle cellStyle;
            String szList;
            // The item type decides the cell layout.
            switch (ItemInfo.ItemType)
            {
                // Label rows are read-only, bold and merged across the channel columns.
                case TYPE.ITEM_TYPE_NO:
                    //編集不可セル
                    FlexGrid.Rows[iRow].AllowEditing = false;
                    // The whole row holds text.
                    FlexGrid.Rows[iRow].DataType = typeof(string);
                    FlexGrid.Rows[iRow].TextAlign = C1.Win.C1FlexGrid.TextAlignEnum.LeftCenter;
                    // The support value picks which unit kinds use the Modbus colour.
                    if(1 == ie)
                    {
                        if("SerialCommModbus_RTU3101" == GetParameterItemController().GetUnitKind() || "EthernetPort1401" == GetParameterItemController().GetUnitKind() || "ExSerialCommModbus_RTU3101" == GetParameterItemController().GetUnitKind())
                        {
                            FlexGrid.Rows[iRow].StyleNew.BackColor = ColorDefine.BackColor_ModbusDevice;
                        }
                        else
                        {
                            FlexGrid.Rows[iRow].StyleNew.BackColor = ColorDefine.BackColor_Control;
                        }
                    }
                    else
                    {
                        if("ENCPUEther21804" == GetParameterItemController().GetUnitKind() || "RJ71EN7121804" == GetParameterItemController().GetUnitKind())
                        {
                            FlexGrid.Rows[iRow].StyleNew.BackColor = ColorDefine.BackColor_ModbusDevice;
                        }
                        else
                        {
                            FlexGrid.Rows[iRow].StyleNew.BackColor = ColorDefine.BackColor_Control;
                        }
                    }                    
                    FlexGrid.Rows[iRow].StyleNew.Font = new Font(DefaultFont, FontStyle.Bold);

                    //データ領域結合
                    for (int iDataCol = DataCol; iDataCol < m_wParallelCount; iDataCol++)
                    {
                        // Set on each loop pass; the result is the same.
                        FlexGrid.Rows[iRow].AllowMerging = true;
                        // Description text appears only when DescriptionType is 0.
                        if (0 == ItemInfo.DescriptionType)
                        {
                            // 仕様書説明のコメント
                            FlexGrid[iRow, iDataCol] = ItemInfo.Description;
                        }
                        else
                        {
                            // Otherwise the channel cells are empty.
                            FlexGrid[iRow, iDataCol] = "";
                        }
                        // Every channel cell of a label row points at the label item, so clicks
                        // anywhere in the row find it.
                        FlexGrid.SetUserData(iRow, iDataCol, ItemInfo.ItemID);
                    }
                    // The row height fits the description text.
                    FlexGrid.AutoSizeRow(ItemInfo.DispRow);
                    break;
                //WORD設定
                case 35:
                    // The cell shows the item's ValueIndex as text when built.
                    cellStyle = FlexGrid.Styles.Add(ItemInfo.ItemID.ToString());
                    cellStyle.DataType = typeof(string);
                    cellStyle.TextAlign = C1.Win.C1FlexGrid.TextAlignEnum.LeftCenter;                   
                    FlexGrid.SetCellStyle(iRow, iCol, cellStyle);
                    FlexGrid.SetUserData(iRow, iCol, ItemInfo.ItemID);
                    // The ValueIndex is written as decimal text.
                    FlexGrid[iRow, iCol] = ItemInfo.ValueIndex.ToString();
                    break;
                //コンボボックス
                case TYPE.ITEM_TYPE_COMBO_UINT:
                case TYPE.ITEM_TYPE_COMBO_BOOL:
                case TYPE.ITEM_TYPE_BIT:
                case (int)ItemControlKind.ItemControlKind_BitCheckBox:
                    // Read-only choice items get no list, so no drop-down opens.
                    if (ItemInfo.ReadOnly)
                    {
                        // A read-only choice item gets a style with no list.
                        cellStyle = FlexGrid.Styles.Add(ItemInfo.ItemID.ToString());
                        cellStyle.DataType = typeof(string);
                        cellStyle.TextAlign = C1.Win.C1FlexGrid.TextAlignEnum.LeftCenter;
                        FlexGrid.SetCellStyle(iRow, iCol, cellStyle);
                        FlexGrid.SetUserData(iRow, iCol, ItemInfo.ItemID);
                    }
                    else
                    {
                        // The list is rebuilt from the item's choices each time.
                        szList = "";
                        for (int ComboIndex = 0; ComboIndex < ItemInfo.ComboInfo.Count; ComboIndex++)
                        {
                            // Each choice is followed by '|': "A" and "B" give "A|B|".
                            szList = szList + ItemInfo.ComboInfo[ComboIndex].szItemName + "|";
                        }
                        // The style is named by the item ID, as ChangeComboInfo expects.
                        cellStyle = FlexGrid.Styles.Add(ItemInfo.ItemID.ToString());
                        cellStyle.ComboList = szList;
                        cellStyle.DataType = typeof(string);
                        cellStyle.TextAlign = TextAlignEnum.LeftCenter;

                        // 高速入出力盤盤仕様
                        if (m_bAddHighSpeedIO && "HighSpeedIO21001" == GetParameterItemController().GetUnitKind() && ItemIDStopExceptionValid == ItemInfo.ItemID)
                        {
                            // The stop-exception item fills every channel column of its row, all
                            // sharing one style.
                            for (int iDataCol = DataCol; iDataCol < m_wParallelCount; iDataCol++)
                            {
                                FlexGrid.Rows[iRow].AllowMerging = true;
                                FlexGrid.SetCellStyle(iRow, iDataCol, cellStyle);
                                FlexGrid.SetUserData(iRow, iDataCol, ItemInfo.ItemID);
                            }
                            // The break skips the single-cell setup below.
                            break;
                        }

                        //Change PT/TC Start
                        if ("AnalogPT" == GetParameterItemController().GetUnitKind() || "AnalogTC" == GetParameterItemController().GetUnitKind())
                        {
                            // The temperature setting of PT/TC units likewise spans all channel
                            // columns.
                            if (ItemIDTempSet == ItemInfo.ItemID)
                            {
                                // The PT/TC temperature setting spans all channel columns.
                                for (int iDataCol = DataCol; iDataCol < m_wParallelCount; iDataCol++)
                                {
                                    FlexGrid.Rows[iRow].AllowMerging = true;
                                    FlexGrid.SetCellStyle(iRow, iDataCol, cellStyle);
                                    FlexGrid.SetUserData(iRow, iDataCol, ItemInfo.ItemID);
                                }
                                break;
                            }
                        }
                        //Change PT/TC End
                        FlexGrid.SetCellStyle(iRow, iCol, cellStyle);
                        FlexGrid.SetUserData(iRow, iCol, ItemInfo.ItemID);
                    }
                    break;
                //ボタン
                case TYPE.ITEM_TYPE_OPENPOPUP:
                case 13:
                case (int)ItemControlKind.ItemControlKind_ListEditBitRange:
                case 20:
                case 21:
                case 22:
                case 23:
                case TYPE.ITEM_TYPE_EMPTY:
                    // A ComboList of "..." shows an ellipsis button, and its click raises
                    // ParameterGrid_CellButtonClick.
                    cellStyle = FlexGrid.Styles.Add(ItemInfo.ItemID.ToString());
                    cellStyle.DataType = typeof(string);
                    //変更前ボタンで表示すべき文言
                    cellStyle.ComboList = "...";
                    cellStyle.TextAlign = TextAlignEnum.LeftCenter;
                    // Button cells keep this style until the next build.
                    FlexGrid.SetCellStyle(iRow, iCol, cellStyle);
                    FlexGrid.SetUserData(iRow, iCol, ItemInfo.ItemID);
                    break;
                //定数
                case (int)ItemControlKind.ItemControlKind_Total:
                    // Constant items are shown with the total colour by UpdateCell.
                    cellStyle = FlexGrid.Styles.Add(ItemInfo.ItemID.ToString());
                    cellStyle.DataType = typeof(string);
                    cellStyle.TextAlign = C1.Win.C1FlexGrid.TextAlignEnum.LeftCenter;
                    FlexGrid.SetCellStyle(iRow, iCol, cellStyle);
                    FlexGrid.SetUserData(iRow, iCol, ItemInfo.ItemID);
                    break;
                //共通仕様
                default:
                    // Other item types become text cells with their own named style.
                    cellStyle = FlexGrid.Styles.Add(ItemInfo.ItemID.ToString());
                    cellStyle.DataType = typeof(string);
                    cellStyle.TextAlign = C1.Win.C1FlexGrid.TextAlignEnum.LeftCenter;
                    FlexGrid.SetCellStyle(iRow, iCol, cellStyle);
                    FlexGrid.SetUserData(iRow, iCol, ItemInfo.ItemID);
                    break;
            }
        }



        /// <summary>
        /// 項目の値をグリッドに反映する。
        /// </summary>
        public virtual void UpdateGrid()
        {
            // Paired with FlexGrid_EndUpdate in finally.
            FlexGrid_BeginUpdate();
            try
            {
                // 項目定義情報を取得しながら項目を更新する
                bool bRedraw = FlexGrid.Redraw;
                // Every cell, header and title column included, is checked for an item ID.
                for (int iRow = 0; iRow < FlexGrid.Rows.Count; iRow++)
                {
                    for (int iCol = 0; iCol < FlexGrid.Cols.Count; iCol++)
                    {
                        if (null != FlexGrid.GetUserData(iRow, iCol))
                        {
                            // UpdateCell writes at the item's own DispRow and DispCol, so a title
                            // cell pointing at the same item keeps its title text.
                            UpdateCell((UInt32)FlexGrid.GetUserData(iRow, iCol));
                        }
                    }
                }
                // Redraw is restored to the value read before the loop.
                FlexGrid.Redraw = bRedraw;
            }
            finally
            {
                FlexGrid_EndUpdate();
            }
        }




        /// <summary>
        /// 項目の値をグリッドのセルに反映する。
        /// </summary>
        /// <param name="dwItemID">項目ID</param>
        public virtual void UpdateCell(UInt32 dwItemID)
        {
            // Item lookup by the ID stored in the cell.
            ParameterChannelItemInfo ItemInfo = GetParameterItemController().GetItemInfo_ItemID(dwItemID);
            // 不必要に書き換わらないようnullチェックする。
            if (ItemInfo == null)
            {
                // An unknown ID leaves the cell untouched.
                return;
            }

            // Both coordinates must be -1 for the item to be skipped.
            if (-1 == ItemInfo.DispCol && -1 == ItemInfo.DispRow)
            {
                return;  // 表示座標が無い場合は省略
            }
            // Labels keep the text BuildCell gave them.
            switch (ItemInfo.ItemType)
            {
                // Label rows are not recoloured or rewritten.
                case TYPE.ITEM_TYPE_NO:
                    break;
                default:
                    // Colour priority: constants are always type 5. Otherwise invalid (2) beats
                    // error (3), error beats default value (1), and anything else is 0.
                    UInt16 wCellType = 0;
                    switch (ItemInfo.ItemType)
                    {
                        // 定数項目は集計色で表示する
                        case (int)ItemControlKind.ItemControlKind_Total:
                            // Constants always use the total colour, whatever their state.
                            wCellType = 5;
                            break;

                        default:
                            // 色を変える
                            if (!ItemInfo.ItemValid)
                            {
                                // An invalid item is masked, even if it also has an error.
                                wCellType = 2; //factory
                            }
                            else if (ItemInfo.ItemError || ItemInfo.ItemRefError)
                            {
                                // エラー情報
                                wCellType = 3;
                            }
                            else if (ItemInfo.IsDefaultValue())
                            {
                                // 初期値
                                wCellType = 1;
                            }
                            break;
                    }
                    // The colour is set before the text.
                    SetCellStyle(ItemInfo.DispRow, ItemInfo.DispCol, wCellType);

                    // 項目値部分の表示値を更新する
                    if (2 == wCellType && "" != ItemInfo.InvalidValue)
                    {
                        // An invalid item shows its InvalidValue text when it has one.
                        FlexGrid[ItemInfo.DispRow, ItemInfo.DispCol] = ItemInfo.InvalidValue;
                    }
                    else if (ItemInfo.ItemBlank)
                    {
                        // A blank item shows an empty cell.
                        FlexGrid[ItemInfo.DispRow, ItemInfo.DispCol] = "";
                    }
                    else
                    {
                        // The choice list is rebuilt before the value is read so the cell and its
                        // list match.
                        ChangeComboInfo(dwItemID);
                        // Filled by the item with its display text.
                        String sztemp = "";
                        ItemInfo.GetValueString(ref sztemp);
                        //Change PT/TC Start
                        if ("AnalogPT" == ItemInfo.UnitKind || "AnalogTC" == ItemInfo.UnitKind)
                        {
                            // The shared temperature setting writes the same text into every
                            // channel column of its row. The break leaves the switch and skips the
                            // single-cell write below.
                            if (ItemIDTempSet == ItemInfo.ItemID)
                            {
                                // The same text goes into every channel column of the shared
                                // temperature row.
                                for (int iDataCol = DataCol; iDataCol < m_wParallelCount; iDataCol++)
                                {
                                    FlexGrid.Rows[ItemInfo.DispRow].AllowMerging = true;
                                    FlexGrid[ItemInfo.DispRow, iDataCol] = sztemp;
                                }
                                // Leaves the switch, so the single-cell write is skipped.
                                break;
                            }
                        }
                        //Change PT/TC End
                        FlexGrid[ItemInfo.DispRow, ItemInfo.DispCol] = sztemp;
                    }
                    break;
            }
        }



        /// <summary>
        /// セルに色情報をセットする
        /// </summary>
        /// <param name="iRow">行</param>
        /// <param name="iCol">列</param>
        /// <param name="wCellType">セルタイプ</param>
        public virtual void SetCellStyle(int iRow, int iCol, UInt16 wCellType)
        {
            // The style object itself is changed, so every cell sharing it changes colour
            // together. BuildCell gives each item its own style named by its item ID; cells
            // spanning all channels share one.
            CellStyle cs = FlexGrid.GetCellStyle(iRow, iCol);
            // The cell type picks the text and background colours.
            switch (wCellType)
            {
                case 0:
                    //NONE
                    cs.ForeColor = ColorDefine.ForeColor_Black;
                    // Normal values use the default background with black text.
                    cs.BackColor = ColorDefine.BackColor_Default;
                    break;
                case 1:
                    //Dafault
                    cs.ForeColor = ColorDefine.ForeColor_Default;
                    cs.BackColor = ColorDefine.BackColor_Default;
                    break;
                case 2:
                    //Factory
                    cs.ForeColor = ColorDefine.ForeColor_Black;
                    cs.BackColor = ColorDefine.BackColor_Mask;
                    break;
                case 3:
                    //Error
                    cs.ForeColor = ColorDefine.ForeColor_Error;
                    cs.BackColor = ColorDefine.BackColor_Error;
                    break;
                case 5:
                    //Data item
                    cs.ForeColor = ColorDefine.ForeColor_Black;
                    cs.BackColor = ColorDefine.BackColor_Total;
                    break;
                // Other values, such as 4, leave the colours as they are.
                default:
                    break;
            }
            // The changed style is written back to the cell.
            FlexGrid.SetCellStyle(iRow, iCol, cs);
        }



        /// <summary>
        /// 初期化操作。
        /// 選択範囲の項目をデフォルト値に戻す
        /// </summary>
        public virtual void RestoreDefaultCellRange()
        {
            // One record collects every restored cell.
            OperationData operationData = new OperationData();
            operationData.EditorControl = this;

            // The selection bounds are inclusive.
            CellRange cellRangeData = FlexGrid.Selection;
            for (Int32 iRow = cellRangeData.r1; iRow <= cellRangeData.r2; iRow++)
            {
                for (Int32 iCol = cellRangeData.c1; iCol <= cellRangeData.c2; iCol++)
                {
                    // Each selected cell must carry an item ID.
                    ParameterChannelItemInfo ItemInfo = GetParameterItemController().GetItemInfo_ItemID((UInt32)FlexGrid.GetUserData(iRow, iCol));
                    // Invalid items keep their values.
                    if (!ItemInfo.ItemValid)
                    {
                        continue;  // 切り替え外項目は対象外
                    }


                    // 文字列を項目毎に取得する
                    String szDefBefVal = "";
                    // The value before the restore is kept so it can be put back when the check
                    // below returns 1.
                    ItemInfo.GetValueString(ref szDefBefVal);
                    // The item restores its default and reports the change.
                    EdittingData eData = ItemInfo.RestoreDefaultValue();

                    // 表示切替え対象かチェック
                    int nResult = GetParameterItemController().ExtendPortNoneChangeProtocol(ItemInfo.NodeID, eData.AfterString);
                    // Result 1 puts the old value back and result 2 keeps the default. Both stop
                    // the loop at once, after a redraw.
                    if (1 == nResult)
                    {
                        // パラメータ項目の値を文字列で取得
                        ItemInfo.SetValueString(szDefBefVal);
                        // Value 1 puts back the old value before the redraw.
                        this.UpdateGrid();
                        // 編集可否チェック要求イベントを発行する
                        EventTransfer.Instance.FireEvent<EventParam>(m_llElementID, EventType.UpdateTreeStatus, EventParam.None);
                        return;
                    }
                    else if (2 == nResult)
                    {
                        // Value 2 keeps the default and stops.
                        this.UpdateGrid();
                        // 編集可否チェック要求イベントを発行する
                        EventTransfer.Instance.FireEvent<EventParam>(m_llElementID, EventType.UpdateTreeStatus, EventParam.None);
                        return;
                    }

                    // Only changed items are recorded and recalculated.
                    if (eData.IsEditting())
                    {
                        operationData.EditGroup = ItemInfo.GroupID;
                        operationData.AddData(eData);
                        GetParameterItemController().ChangeValiableItem(ItemInfo.ItemID);
                        GetParameterItemController().ChangeUnitItem(ItemInfo.ItemID, false);
                        GetParameterItemController().ChangeMultiValidItem(ItemInfo.ItemID);
                        GetParameterItemController().ChangeComboInfo(ItemInfo.ItemID);
                        GetParameterItemController().ChangeCurValItem(ItemInfo.ItemID);
                    }
                }
            }

            // Redraw and events only when something changed.
            if (0 < operationData.Count)
            {
                UpdateGrid();

                // 編集後情報イベント登録
                if (m_szItemID.Equals(""))
                {
                    m_EventTransferInstance.FireEvent<OperationData>(m_llElementID, EventType.RegistOperationData, operationData);
                    // 編集可否チェック要求イベントを発行する
                    m_EventTransferInstance.FireEvent<EventParam>(m_llElementID, EventType.UpdateTreeStatus, EventParam.None);
                }
                else
                {
                    m_EventTransferInstance.FireEvent<OperationData>(m_llElementID, Convert.ToUInt32(m_szItemID), EventType.RegistOperationData, operationData);
                    // 編集可否チェック要求イベントを発行する
                    m_EventTransferInstance.FireEvent<EventParam>(m_llElementID, Convert.ToUInt32(m_szItemID), EventType.UpdateTreeStatus, EventParam.None);
                }
            }
        }



        /// <summary>
        /// 指定した親要素の子要素の行番号を収集する
        /// </summary>
        /// <param name="rowData">指定した親要素</param>
        /// <param name="collectRowNo">子要素全てのNode.Row.SafeIndex</param>
        public virtual void CollectChildsRowNo(Row rowData, ref List<int> collectRowNo)
        {
            // Depth first: a child comes before its own children, and they come before the next
            // sibling. Parent A with child B (which has child C) and child D gives B, C, D.
            foreach (Node childNode in rowData.Node.Nodes)
            {
                // SafeIndex gives the child's grid row.
                collectRowNo.Add(childNode.Row.SafeIndex);
                // Nodes without children end the recursion.
                if (0 != childNode.Nodes.Length)
                {
                    CollectChildsRowNo(childNode.Row, ref collectRowNo);
                }
            }
        }

        /// <summary>
        /// 列幅をキャッシュフォルダから取得し、補正を行う。
        /// 外からのInsert/Add時使う。
        /// </summary>
        /// <param name="wGroupID">表示小GROUPID</param>
        public virtual void FixColWidth(UInt16 wGroupID)
        {
            // Same as ColWidthFix; this name is called from outside.
            ColWidthFix(wGroupID);
        }

        /// <summary>
        /// 列幅をキャッシュフォルダから取得し、補正を行う。
        /// </summary>
        /// <param name="wGroupID">表示小GROUPID</param>
        public virtual void ColWidthFix(UInt16 wGroupID)
        {
            // 列幅を配置情報から取得する
            int wColWidth = 0;
            // Sum of all column widths, used to decide whether spare width is shared out.
            int wTotalWidth = 0;
            // Every column, title included, is sized from the stored widths.
            for (int idx = 0; idx < m_wParallelCount; idx++)
            {
                wColWidth = 0;
                // The stored width of this group and column is returned by reference.
                m_WindowPlacement.GetColWidth(wGroupID, idx, ref wColWidth);
                // A stored width of 0 or -1 counts as none saved, and that column is sized to its
                // content.
                if (wColWidth != 0 && wColWidth != -1)
                {
                    // A stored width is used as it is.
                    FlexGrid.Cols[idx].Width = wColWidth;
                    wTotalWidth = wTotalWidth + wColWidth;
                }
                else
                {
                    // AutoSizeを無視して設定するようオプションをつける
                    FlexGrid.AutoSizeCol(idx);
                    // An auto-sized width also counts toward the total.
                    wTotalWidth = wTotalWidth + FlexGrid.Cols[idx].Width;
                }
            }
            // Spare width is shared out only when there are at least two channel columns and the
            // columns do not fill the grid.
            if (m_wParallelCount > 2 && wTotalWidth < FlexGrid.Width)
            {
                // For a 400-pixel grid with a 100-pixel title column, four columns in all and no
                // vertical scroll bar, each channel column gets (400 - 100 - 4) / 3 = 98 pixels.
                // The remainder of the integer division is dropped.
                int wColWidth2 = FlexGrid.Width - FlexGrid.Cols[0].Width - 4;
                // With a vertical scroll bar the width is reduced further.
                if (ScrollBars.Vertical == FlexGrid.ScrollBarsVisible)
                {
                    wColWidth2 = wColWidth2 - FlexGrid.ScrollableRectangle.Y;
                }

                // Integer division; the remainder is dropped.
                wColWidth2 = wColWidth2 / (m_wParallelCount - 1);
                // The title column keeps its width; only channel columns share the spare width.
                for (int idx = 1; idx < m_wParallelCount; idx++)
                {
                    m_WindowPlacement.GetColWidth(wGroupID, idx, ref wColWidth);
                    // A width the user has saved always wins over the shared-out width.
                    if (wColWidth != 0 && wColWidth != -1)
                    {
                        // A stored width takes priority over the shared width.
                        FlexGrid.Cols[idx].Width = wColWidth;
                    }
                    else
                    {
                        FlexGrid.Cols[idx].Width = wColWidth2;
                    }
                }
            }
            // The title column never exceeds half the grid width; on a 400-pixel grid it is capped
            // at 200.
            if (FlexGrid.Size.Width / 2 < FlexGrid.Cols[0].Width)
            {
                // The cap is applied last, after any stored width.
                FlexGrid.Cols[0].Width = FlexGrid.Size.Width / 2;
            }
        }

        /// <summary>
        /// Titles are flat, indented with spaces and without a tree, for the interrupt group of
        /// item 11001 and for group 1 of item 22001. They are also always flat for HighSpeedIO13001
        /// and 22001; every other case uses a tree. Must run before BuildGrid, which reads the
        /// result.
        /// </summary>
        public void SetGridTitleType(ushort wGroupID)
        {
            // The interrupt group of item 11001 has flat titles.
            if (ItemIDGenInterPulseCatch.ToString() == m_szItemID && GroupIDInterrupt == wGroupID)
            {
                m_TreeTitleType = TreeTitleNone;
            }
            else if (ItemIDOPulseWidthMeas.ToString() == m_szItemID && GroupIDOPWM == wGroupID)
            {
                m_TreeTitleType = TreeTitleNone;
            }
            else
            {
                // Every other combination starts with tree titles.
                m_TreeTitleType = TreeTitleHave;
            }

            // These two unit kinds always use flat titles, overriding the choice above.
            if (("HighSpeedIO13001" == GetParameterItemController().GetUnitKind()) || ("HighSpeedIO22001" == GetParameterItemController().GetUnitKind()))
            {
                m_TreeTitleType = TreeTitleNone;
            }
        }

        //入力応答時間更新通知
        public virtual void UpdateInputAnswerTime()
        {
            // The item range ends at 31008 or 31016, depending on the add-on.
            UInt32 dwItemNo = 0;
            UInt32 dwNodeID = 0;
            UInt64 llInputAnswerTimeElementID = 0;
            UInt32 uiInputDeviceNum = 0;
            UInt32 uiInputNum = 0;
            // The list must have at least 40 entries, since entry 39 is read.
            List<UInt32> ListNodeID = GetParameterItemController().GetNodeIDList();
            dwNodeID = ListNodeID[39];

            // When the input number cannot be read, the base node ID is used as it is.
            if (HighSpeedIOAddition.GetXDevNoInfo(m_llElementID, ref uiInputDeviceNum, ref uiInputNum))
            {
                // Each block of eight inputs takes nine node IDs in a row, so the start node is
                // the base plus nine per full block plus the remainder. For input number 10 that
                // is ListNodeID[39] + 9 + 2 = ListNodeID[39] + 11.
                dwNodeID = dwNodeID + 9 * (uiInputDeviceNum / 8) + (uiInputDeviceNum % 8);
            }

            // Every item is pointed at this element.
            llInputAnswerTimeElementID = HighSpeedIOAddition.GetInputAnswerTimeElementID();
            // With the add-on the loop covers item IDs 31001 to 31008 (eight items). Without it
            // the loop covers 31001 to 31016 (sixteen items).
            if (m_bAddHighSpeedIO)
            {
                // With the add-on only the first eight items are updated.
                dwItemNo = ItemIDInputAnswerTimeMid;
            }
            else
            {
                dwItemNo = ItemIDInputAnswerTimeEnd;
            }
            // Node IDs advance by one per item and by one more after ItemIDInputAnswerTimeMid,
            // which keeps the nine-per-eight spacing. From base B with input 0, items 31001..31008
            // get B..B+7 and items 31009..31016 get B+9..B+16.
            for (UInt32 dwItemID = ItemIDInputAnswerTimeStart; dwItemID <= dwItemNo; dwItemID++)
            {
                // Every item ID in the range must be known to the controller, because its item
                // info is used here without a check.
                GetParameterItemController().GetItemInfo_ItemID(dwItemID).UpdateInputAnswerTime(llInputAnswerTimeElementID,dwNodeID);
                // The next item takes the next node ID.
                dwNodeID = dwNodeID + 1;
                if (ItemIDInputAnswerTimeMid == dwItemID)
                {
                    // After 31008 one extra node ID is skipped, the ninth of each block of nine.
                    dwNodeID = dwNodeID + 1;
                }
            }

            // グリッド表示を更新
            UpdateGrid();
        }

        /// <summary>
        /// When the selected value ID is 0, clears the error flag of rows e.Row to RowCount
        /// inclusive in the same column, then recalculates and redraws. From row 2 with
        /// IPWMRowCount that is rows 2 to 8, and each of those cells must carry an item ID.
        /// </summary>
        public virtual void UpdateItemErrorCommon(RowColEventArgs e, UInt32 RowCount)
        {
            // The edited cell must carry an item ID.
            ParameterChannelItemInfo ItemInfo = GetParameterItemController().GetItemInfo_ItemID((UInt32)FlexGrid.GetUserData(e.Row, e.Col));
            UInt32 dwItemID = 0;

            // The selected value ID is read from the edited item.
            ItemInfo.GetValueSelectID(ref dwItemID);
            if(0 != dwItemID)
            {
                return;
            }

            // Rows from the edited row to RowCount, inclusive.
            for (int i = e.Row; i <= RowCount; i++)
            {
                // Each of these cells must carry an item ID.
                GetParameterItemController().GetItemInfo_ItemID((UInt32)FlexGrid.GetUserData(i, e.Col)).ItemError = false;
            }

            // The overload without an argument is called here, unlike the per-item calls
            // elsewhere.
            GetParameterItemController().ChangeValiableItem();

            UpdateGrid();
        }
        #region protected



        /// <summary>
        /// コンボ要素の更新。
        /// </summary>
        /// <param name="ItemID"></param>
        private void ChangeComboInfo(UInt32 ItemID)
        {
            // Only choice-type items are changed.
            ParameterChannelItemInfo ItemInfo = GetParameterItemController().GetItemInfo_ItemID(ItemID);

            // The item type decides whether a list is rebuilt.
            switch (ItemInfo.ItemType)
            {
                case TYPE.ITEM_TYPE_COMBO_UINT:
                case TYPE.ITEM_TYPE_COMBO_BOOL:
                case TYPE.ITEM_TYPE_BIT:
                case (int)ItemControlKind.ItemControlKind_BitCheckBox:
                    string szList = "";
                    // Read-only items and items with no choices keep their current style.
                    if (null != ItemInfo.ComboInfo && 0 < ItemInfo.ComboInfo.Count && false == ItemInfo.ReadOnly)
                    {
                        for (int ComboIndex = 0; ComboIndex < ItemInfo.ComboInfo.Count; ComboIndex++)
                        {
                            szList = szList + ItemInfo.ComboInfo[ComboIndex].szItemName + "|";
                        }
                        // The style named by the item ID is given a fresh list, built the same way
                        // as in BuildCell.
                        CellStyle cellStyle = FlexGrid.Styles.Add(ItemInfo.ItemID.ToString());
                        cellStyle.ComboList = szList;
                        cellStyle.DataType = typeof(string);
                        cellStyle.TextAlign = TextAlignEnum.LeftCenter;
                        // Set on the item's own cell only.
                        FlexGrid.SetCellStyle(ItemInfo.DispRow, ItemInfo.DispCol, cellStyle);
                    }
                    break;
                default:
                    break;
            }
        }



        /// <summary>
        /// 項目情報取得。
        /// </summary>
        /// <param name="dwNodeID">ノードID</param>
        /// <returns>項目情報</returns>
        public virtual ParameterChannelItemInfo GetItemInfo_NodeID(UInt32 dwNodeID)
        {
            // 対象項目の項目情報を取得する
            return GetParameterItemController().GetItemInfo_NodeID(dwNodeID); 
        }



        /// <summary>
        /// 指定項目のチャンネル情報取得。
        /// </summary>
        /// <param name="ItemInfoList">一つのElement内の項目情報リスト</param>
        /// <returns>チャンネル数</returns>
        public virtual bool GetChannelParameterInfo(out List<ParameterChannelItemInfo> ItemInfoList)
        {
            // False only when there is no controller.
            bool bResult = false;
            ItemInfoList = new List<ParameterChannelItemInfo>();
            // Every item the controller lists is added in the controller's order.
            if (null != GetParameterItemController())
            {
                foreach (ParameterChannelItemInfo ItemInfo in GetParameterItemController())
                {
                    ItemInfoList.Add(ItemInfo);
                }
                bResult = true;
            }
            return bResult;
        }


        /// <summary>
        /// Sets DispItemName and DispDescription on the controller's items while listing them.
        /// </summary>
        public virtual bool GetChannelParameterInfoForSearch(out List<ParameterChannelItemInfo> ItemInfoList)
        {
            // Like GetChannelParameterInfo, but items are prepared for search first.
            bool bResult = false;
            ItemInfoList = new List<ParameterChannelItemInfo>();
            if (null != GetParameterItemController())
            {
                foreach (ParameterChannelItemInfo ItemInfo in GetParameterItemController())
                {
                    //可変文字取得の為、検索時のみ参照ElemtIDを取得する
                    if (null != ChgeableStr.GetChgableStr(ItemInfo.ItemName))
                    {
                        // Variable names are resolved with index 0, the first channel.
                        ItemInfo.DispItemName = ChgeableStr.Change(m_llElementID, ItemInfo.ItemName, 0);
                    }
                    //説明文表示取得
                    if (0 < ItemInfo.DescriptionInputTypeList.Count)
                    {
                        // Only items with description input types get a display description.
                        ItemInfo.DispDescription = GetParameterItemController().SetDescription(ItemInfo.ItemID);
                    }
                    ItemInfoList.Add(ItemInfo);
                }
                bResult = true;
            }
            return bResult;
        }


        /// <summary>
        /// ParamernterItemInfoタイプの指定項目のItemInfo取得。
        /// </summary>
        /// <param name="ItemInfoList">一つのElement内の項目情報リスト</param>
        /// <returns>チャンネル数</returns>
        public virtual bool GetParameterInfo(out List<ParameterItemInfo> ItemInfoList)
        {
            // The base channel editor returns no ParameterItemInfo items.
            bool bResult = false;
            ItemInfoList = new List<ParameterItemInfo>();
            //返却するリストの型がチャンネルによって異なるため、このクラスでは空のリストを返す。
            return bResult;
        }



        /// <summary>
        /// ParamernterItemInfoタイプの指定項目のItemInfo取得。
        /// </summary>
        /// <param name="ItemInfoList">一つのElement内の項目情報リスト</param>
        /// <returns>チャンネル数</returns>
        public virtual bool GetParameterInfo(out List<IParameterItemInfo> ItemInfoList)
        {
            // False only when there is no controller.
            bool bResult = false;
            ItemInfoList = new List<IParameterItemInfo>();
            if (null != GetParameterItemController())
            {
                foreach (ParameterChannelItemInfo ItemInfo in GetParameterItemController())
                {
                    ItemInfoList.Add(ItemInfo);
                }
                bResult = true;
            }
            return bResult;
        }

        /// <summary>
        /// Always returns false with null.
        /// </summary>
        public virtual bool GetItemInfo_NodeID(UInt32 dwNodeID, out ParameterItemInfo itemInfo)
        {
            // The base editor has no ParameterItemInfo for any node.
            itemInfo = null;
            return false;
        }
        #endregion

        /// <summary>
        /// Handler for the SetRepeatStatus events that InitializeControl(ulong, string) registers;
        /// the unit kind comes as the event argument.
        /// </summary>
        public void SetRepeatStatus(string szUnitKind)
        {
            // Assigning through the indexer adds a missing key, so setting and clearing never
            // throw.
            m_CheckRepeatFlg[szUnitKind] = true;
        }

        /// <summary>
        /// Handler for the output repeat events of 21001 and 22001.
        /// </summary>
        public void SetOutputRepeatStatus(string szUnitKind)
        {
            m_CheckOutputRepeatFlg[szUnitKind] = true;
        }

        /// <summary>
        /// Clears only the input repeat flag.
        /// </summary>
        public void ClearRepeatStatus(string szUnitKind)
        {
            m_CheckRepeatFlg[szUnitKind] = false;
        }

        public void ClearOutputRepeatStatus(string szUnitKind)
        {
            m_CheckOutputRepeatFlg[szUnitKind] = false;
        }

        /// <summary>
        /// For 21001 either flag counts, and unit kinds not listed give false. Every listed kind
        /// must have been added by InitializeControl(ulong, string), or the indexer throws
        /// KeyNotFoundException.
        /// </summary>
        public bool CheckRepeatStatus()
        {
            if ((GetParameterItemController().GetUnitKind() == "HighSpeedIO11001") || (GetParameterItemController().GetUnitKind() == "HighSpeedIO12001") || (GetParameterItemController().GetUnitKind() == "HighSpeedIO13001"))
            {
                // 11001, 12001 and 13001 read only the input repeat flag.
                return m_CheckRepeatFlg[ GetParameterItemController().GetUnitKind()];
            }
            else if (GetParameterItemController().GetUnitKind() == "HighSpeedIO22001")
            {
                return m_CheckOutputRepeatFlg[GetParameterItemController().GetUnitKind()];
            }
            else if (GetParameterItemController().GetUnitKind() == "HighSpeedIO21001")
            {
                // The non-short-circuit | reads both flags, so both entries must exist for 21001.
                return (m_CheckRepeatFlg[GetParameterItemController().GetUnitKind()] | m_CheckOutputRepeatFlg[GetParameterItemController().GetUnitKind()]);
            }

            // Other unit kinds never block the check.
            return false;
        }

        /// <summary>
        /// Throws KeyNotFoundException for kinds without an entry, including HighSpeedIO22001.
        /// </summary>
        public bool CheckInputAnswerTimeStatus()
        {
            // The entry must exist for the current unit kind.
            return m_CheckInputAnswerTimeFlg[GetParameterItemController().GetUnitKind()];
        }

        /// <summary>
        /// エラーチェック
        /// </summary>
        public bool ClearItemError()
        {
            // Items are cleared in controller order.
            foreach (ParameterChannelItemInfo ItemInfo in GetParameterItemController())
            {
                // The first failure stops the loop; later items keep their errors.
                if(!ItemInfo.ClearItemError())
                {
                    return false;
                }
            }
            // True only when every item cleared.
            return true;
        }

        /// <summary>
        /// 初期化
        /// </summary>
        public virtual bool InitializeControl(ulong llElementID, UInt32 dwItemID, UInt16 wFunctionID, IOCheckMap IOCheckLibrary)
        {
            // The base editor does nothing and reports success.
            return true;
        }

        /// <summary>
        /// 機能定義書インスタンスを生成して、SubWindow側で使用する連携データを登録する
        /// </summary>
        /// <param name="IOCheckLibrary">連携データ</param>
        /// <param name="bButtonClick">読み出し、書込、確認ボタンを押した場合True 機器コピー=False</param>
        /// <param name="bGuidanceflg">ガイダンス表示かどうか判定</param>
        /// <returns>初期化処理結果</returns>
        public bool ShowSubWindow(UInt16 wFunctionID, IOCheckMap IOCheckLibrary, bool bButtonClick, bool bGuidanceflg = false)
        {
            // The function ID is stored before the controller initialises the sub window.
            m_wFunctionID = wFunctionID;
            // The controller builds the sub window data from the map.
            return GetParameterItemController().SubWindowInitialize(this.Parent, wFunctionID, IOCheckLibrary, bButtonClick ,bGuidanceflg );
        }

        /// <summary>
        /// 機能定義書インスタンスを生成して、SubWindow側で使用する連携データを登録する
        /// </summary>
        /// <param name="bButtonClick">読み出し、書込、確認ボタンを押した場合True 機器コピー=False</param>
        /// <returns>初期化処理結果</returns>
        public bool ShowSubWindow(UInt16 wFunctionID, bool bButtonClick)
        {
            // This overload leaves m_wFunctionID unchanged.
            return GetParameterItemController().SubWindowInitialize(this.Parent, wFunctionID, bButtonClick);
        }

        /// <summary>
        /// 切替え機能表示切り替え
        /// </summary>
        /// <param name="wGroupID">切り替え種別</param>
        public virtual bool SwitchingShowSubWindow(ushort wFunctionID, bool bShowBaseEditor = true)
        {
            // 何もしないでtrueを返す
            return true;
        }
        /// <summary>
        /// The base editor has no input confirm focus.
        /// </summary>
        public virtual void SetFocusInputConfirm()
        {
        }
        /// <summary>
        /// 標準モードグリッド生成処理
        /// </summary>
        protected virtual void BuildGridStd(UInt16 wFunctionID)
        {
            // BuildGrid later attaches only the three edit handlers again; the rest stay detached.
            this.FlexGrid.ValidateEdit -= new ValidateEditEventHandler(ParameterGrid_ValidateEdit);
            this.FlexGrid.AfterEdit -= new RowColEventHandler(ParameterGrid_AfterEdit);
            this.FlexGrid.LeaveEdit -= new RowColEventHandler(ParameterGrid_LeaveEdit);
            this.FlexGrid.OwnerDrawCell -= new OwnerDrawCellEventHandler(ParameterGrid_OwnerDraw);
            this.FlexGrid.BeforeSelChange -= new RangeEventHandler(ParameterGrid_BeforeSelChange);
            this.FlexGrid.AfterSelChange -= new RangeEventHandler(ParameterGrid_AfterSelChange);
            this.FlexGrid.StartEdit -= new RowColEventHandler(ParameterGrid_StartEdit);
            this.FlexGrid.MouseDoubleClick -= new MouseEventHandler(FlexGrid_MouseDoubleClick);
            this.FlexGrid.KeyUp -= new KeyEventHandler(ParameterGrid_KeyUp);
            this.FlexGrid.MouseUp -= new MouseEventHandler(ParameterGrid_MouseUp);
            this.FlexGrid.BeforeMouseDown -= new BeforeMouseDownEventHandler(ParameterGrid_BeforeMouseDown);

            // The grid is emptied to the header row.
            FlexGrid.Clear();
            FlexGrid.Rows.RemoveRange(TitleRowIndex, FlexGrid.Rows.Count - TitleRowIndex);
            // For function IDs 2 and 3 the cut, copy and paste menu clicks stay attached and no
            // description handler is added.
            if (2 != wFunctionID &&
                3 != wFunctionID)
            {
                // For function IDs other than 2 and 3 the menu clicks are detached and the
                // description handler is attached.
                this.btnCut.Click -= new EventHandler(Cut_Click);
                this.btnCopy.Click -= new EventHandler(Copy_Click);
                this.btnPaste.Click -= new EventHandler(Paste_Click);
                this.FlexGrid.AfterSelChange += new RangeEventHandler(this.ParameterGrid_AfterSelChangeCnt);
            }
            // An empty ContextMenu takes precedence over the grid's ContextMenuStrip.
            FlexGrid.ContextMenu = new ContextMenu();
            // A new dictionary for each build. Two entries with the same row and column make Add
            // throw ArgumentException.
            m_DescriLibrary = new Dictionary<DICTIONARY_LIBRARY_KEY, string>();

            // Total columns, title column included.
            FlexGrid.Cols.Count = m_wParallelCount;
            this.FlexGrid.AllowMerging = AllowMergingEnum.RestrictCols;

            // The title column gets the same caption as in BuildGrid.
            this.FlexGrid.Cols[TitleColIndex].Caption = StringResource.Instance.GetString(GXW3StringID.IDS_PROJECTCONFIG_SETTING_CATEGORY_COLUMNT);//"項目";
            this.FlexGrid.Cols[TitleColIndex].TextAlignFixed = C1.Win.C1FlexGrid.TextAlignEnum.CenterTop;

            // When the array is missing, the build stops here after the grid has been cleared.
            String[] constNameArray = BuiltInArray.GetConstArray("InputTitleName");
            // Without the title array nothing is built.
            if (null == constNameArray)
            {
                return;
            }


            //タイトル(次以降のカラム)生成
            for (int iColIdx = DataCol; iColIdx < m_wParallelCount; iColIdx++)
            {
                // Channel titles are built the same way as in BuildGrid.
                BuildTitle(iColIdx);
                this.FlexGrid.Cols[iColIdx].TextAlignFixed = C1.Win.C1FlexGrid.TextAlignEnum.CenterCenter;
            }

            List<ST_PARAM_WNDINFO_BUILTINUNITARRAY> BuiltInUnitList;
            // The add-on flag picks which of two built-in arrays is shown.
            if (m_bAddHighSpeedIO)
            {
                BuiltInUnitList = this.GetParameterItemController().GetBuiltInUnitArray(12);
            }
            else
            {
                BuiltInUnitList = this.GetParameterItemController().GetBuiltInUnitArray(11);
            }

            // Styles.Add(null) creates one unnamed style shared by every value cell.
            CellStyle CellStyle = this.FlexGrid.Styles.Add(null);
            CellStyle.DataType = typeof(string);
            CellStyle.TextAlign = C1.Win.C1FlexGrid.TextAlignEnum.CenterTop;

            Row addItem = null;
            // Grid row of the current entry.
            int iRow = 0;
            int iCol = 0;
            string sztext = "";
            string szKeytext = "";
            // Entries are processed in array order.
            for (int i = 0; i < BuiltInUnitList.Count; i++)
            {
                //表示する行は、先頭にタイトルが存在するのでインデックスを+1する
                iRow = BuiltInUnitList[i].iDispRow + TitleRowIndex;
                iCol = BuiltInUnitList[i].iDispCol;
                // The entry's display text.
                sztext = BuiltInUnitList[i].szValue;
                //行、列、説明のライブラリ設定
                DICTIONARY_LIBRARY_KEY LibraryKey;
                LibraryKey.iDictiRow = iRow;
                LibraryKey.iDictiCol = iCol;
                szKeytext = BuiltInUnitList[i].szComment;
                // Each grid position may appear only once.
                m_DescriLibrary.Add(LibraryKey, szKeytext);

                if (null != ChgeableStr.GetChgableStr(sztext))
                {
                    // Variable text is resolved with index 0.
                    sztext = ChgeableStr.Change(m_llElementID, sztext, 0);
                }

                // Column 0 entries create the row and other columns only write into it. Each row's
                // column-0 entry must therefore come before that row's other entries.
                if (0 == iCol)
                {
                    // Rows of this type are bold headings whose text spans the data columns.
                    if (HSCounterRowType == BuiltInUnitList[i].wRowType)
                    {
                        // A heading row is inserted at iRow.
                        addItem = this.FlexGrid.AddItem(sztext, iRow);
                        // These cells carry no item ID, so the handlers that skip null user data
                        // leave them alone.
                        FlexGrid.SetUserData(iRow, TitleCol, null);
                        addItem.StyleFixedNew.Font = new Font(DefaultFont, FontStyle.Bold);
                        // The heading row's data cells share the control colour.
                        FlexGrid.Rows[iRow].StyleNew.BackColor = ColorDefine.BackColor_Control;
                        FlexGrid.Rows[iRow].StyleNew.Font = new Font(DefaultFont, FontStyle.Bold);
                    }
                    else
                    {
                        // Other rows are indented like child items.
                        addItem = this.FlexGrid.AddItem(m_SubTitleSpace + sztext, iRow);
                        FlexGrid.SetUserData(iRow, TitleCol, null);
                    }

                    // グループタイトル部分について色を設定する。
                    addItem.StyleFixedNew.BackColor = ColorDefine.BackColor_Control;
                    addItem.StyleFixedNew.Border.Direction = BorderDirEnum.Horizontal;
                    addItem.StyleFixedNew.Border.Color = ColorDefine.BackColor_Control;

                    // Rows built here can never be edited.
                    FlexGrid.Rows[iRow].AllowEditing = false;
                    FlexGrid.Rows[iRow].DataType = typeof(string);
                    FlexGrid.Rows[iRow].TextAlign = C1.Win.C1FlexGrid.TextAlignEnum.LeftCenter;

                    // The row height fits its title text.
                    FlexGrid.AutoSizeRow(iRow);
                }
                else
                {
                    if (HSCounterRowType == BuiltInUnitList[i].wRowType)
                    {
                        // Heading rows merge their data cells.
                        FlexGrid.Rows[iRow].AllowMerging = true;
                        FlexGrid[iRow, iCol] = sztext;
                        FlexGrid.SetUserData(iRow, iCol, null);
                    }
                    else
                    {
                        // Value cells show text only and carry no item ID.
                        FlexGrid[iRow, iCol] = sztext;
                        FlexGrid.SetUserData(iRow, iCol, null);
                        FlexGrid.SetCellStyle(iRow, iCol, CellStyle);
                        // The style object is shared, so every value cell gets the same colour.
                        SetCellStyle(iRow, iCol, 1);
                    }
                }
            }

            //Fixed領域の指定
            FlexGrid.Cols.Fixed = GridFixCol;  // タイトル列だけは常に固定列とする
        }

        /// <summary>
        /// 長文モードグリッド生成処理
        /// </summary>
        protected virtual void BuildGridLong(UInt16 wFunctionID)
        {
            // The same handler removal as BuildGridStd.
            this.FlexGrid.ValidateEdit -= new ValidateEditEventHandler(ParameterGrid_ValidateEdit);
            this.FlexGrid.AfterEdit -= new RowColEventHandler(ParameterGrid_AfterEdit);
            this.FlexGrid.LeaveEdit -= new RowColEventHandler(ParameterGrid_LeaveEdit);
            this.FlexGrid.OwnerDrawCell -= new OwnerDrawCellEventHandler(ParameterGrid_OwnerDraw);
            this.FlexGrid.BeforeSelChange -= new RangeEventHandler(ParameterGrid_BeforeSelChange);
            this.FlexGrid.AfterSelChange -= new RangeEventHandler(ParameterGrid_AfterSelChange);
            this.FlexGrid.StartEdit -= new RowColEventHandler(ParameterGrid_StartEdit);
            this.FlexGrid.MouseDoubleClick -= new MouseEventHandler(FlexGrid_MouseDoubleClick);
            this.FlexGrid.KeyUp -= new KeyEventHandler(ParameterGrid_KeyUp);
            this.FlexGrid.MouseUp -= new MouseEventHandler(ParameterGrid_MouseUp);
            this.FlexGrid.BeforeMouseDown -= new BeforeMouseDownEventHandler(ParameterGrid_BeforeMouseDown);

            // The grid is emptied to the header row.
            FlexGrid.Clear();
            FlexGrid.Rows.RemoveRange(TitleRowIndex, FlexGrid.Rows.Count - TitleRowIndex);
            // For function IDs other than 2 and 3 the menu clicks are detached and the description
            // handler is attached.
            if (2 != wFunctionID &&
                3 != wFunctionID)
            {
                this.btnCut.Click -= new EventHandler(Cut_Click);
                this.btnCopy.Click -= new EventHandler(Copy_Click);
                this.btnPaste.Click -= new EventHandler(Paste_Click);
                this.FlexGrid.AfterSelChange += new RangeEventHandler(this.ParameterGrid_AfterSelChangeCnt);
            }
            // An empty ContextMenu takes precedence over the grid's ContextMenuStrip.
            FlexGrid.ContextMenu = new ContextMenu();
            // A new description table for this build.
            m_DescriLibrary = new Dictionary<DICTIONARY_LIBRARY_KEY, string>();

            FlexGrid.Cols.Count = m_wParallelCount;
            this.FlexGrid.AllowMerging = AllowMergingEnum.RestrictCols;

            this.FlexGrid.Cols[TitleColIndex].Caption = StringResource.Instance.GetString(GXW3StringID.IDS_PROJECTCONFIG_SETTING_CATEGORY_COLUMNT);//"項目";
            this.FlexGrid.Cols[TitleColIndex].TextAlignFixed = C1.Win.C1FlexGrid.TextAlignEnum.CenterTop;

            // Without the title array nothing is built.
            String[] constNameArray = BuiltInArray.GetConstArray("InputTitleName");
            if (null == constNameArray)
            {
                return;
            }


            //タイトル(次以降のカラム)生成
            for (int iColIdx = DataCol; iColIdx < m_wParallelCount; iColIdx++)
            {
                BuildTitle(iColIdx);
                this.FlexGrid.Cols[iColIdx].TextAlignFixed = C1.Win.C1FlexGrid.TextAlignEnum.CenterCenter;
            }

            //タイトル行をデータグリッドに展開
            int iRow = 0;
            int iCol = 0;
            String sztext = "";
            String szKeytext = "";

            // Long mode always uses built-in array 10.
            List<ST_PARAM_WNDINFO_BUILTINUNITARRAY> BuiltInUnitList = this.GetParameterItemController().GetBuiltInUnitArray(10);

            // One unnamed style shared by every value cell.
            CellStyle CellStyle = this.FlexGrid.Styles.Add(null);
            CellStyle.DataType = typeof(string);
            CellStyle.TextAlign = C1.Win.C1FlexGrid.TextAlignEnum.CenterTop;
            // Entries are processed in array order.
            for (int i = 0; i < BuiltInUnitList.Count; i++)
            {
                //表示する行は、先頭にタイトルが存在するのでインデックスを+1する
                iRow = BuiltInUnitList[i].iDispRow + TitleRowIndex;
                iCol = BuiltInUnitList[i].iDispCol;
                sztext = BuiltInUnitList[i].szValue;
                //行、列、説明のライブラリ設定
                DICTIONARY_LIBRARY_KEY LibraryKey;
                LibraryKey.iDictiRow = iRow;
                LibraryKey.iDictiCol = iCol;
                szKeytext = BuiltInUnitList[i].szComment;
                // Each grid position may appear only once.
                m_DescriLibrary.Add(LibraryKey, szKeytext);

                if (null != ChgeableStr.GetChgableStr(sztext))
                {
                    sztext = ChgeableStr.Change(m_llElementID, sztext, 0);
                }

                if (0 == iCol)
                {
                    //見出し行
                    Row addItem = this.FlexGrid.AddItem(sztext, iRow);
                    // Title cells carry no item ID.
                    FlexGrid.SetUserData(iRow, TitleCol, null);

                    // グループタイトル部分について色を設定する。
                    addItem.StyleFixedNew.BackColor = ColorDefine.BackColor_Control;
                    // Unlike BuildGridStd, no border colour is set here.
                    addItem.StyleFixedNew.Border.Direction = BorderDirEnum.Horizontal;

                    // Rows built here can never be edited.
                    FlexGrid.Rows[iRow].AllowEditing = false;
                    FlexGrid.Rows[iRow].DataType = typeof(string);
                    FlexGrid.Rows[iRow].TextAlign = C1.Win.C1FlexGrid.TextAlignEnum.LeftCenter;

                    FlexGrid.AutoSizeRow(iRow);
                }
                else
                {
                    // Value cells show text only.
                    FlexGrid[iRow, iCol] = sztext;
                    FlexGrid.SetUserData(iRow, iCol, null);
                    FlexGrid.SetCellStyle(iRow, iCol, CellStyle);
                    SetCellStyle(iRow, iCol, 1);
                }

            }

            //Fixed領域の指定
            FlexGrid.Cols.Fixed = GridFixCol;  // タイトル列だけは常に固定列とする
        }

        /// <summary>
        /// サブメニュー表示共通処理
        /// </summary>
        private void ShowSubDialog(ushort wFunctionID)
        {
            // false is passed as bButtonClick.
            this.ShowSubWindow(wFunctionID, false);
        }

        /// <summary>
        /// While a link editor is shown, the question goes to that editor. Otherwise the answer is
        /// true only if the node's item has a cell in the current grid. The field is read directly,
        /// so an override of GetParameterItemController is not used here.
        /// </summary>
        public bool IsShowScreenByNode(UInt32 dwNodeID)
        {
            // The active editor decides who answers.
            Control activeControl = CommonFunction.GetActiveEditorControl(this.Parent);
            // A null active control falls through to the grid search.
            if (activeControl != null && !activeControl.Equals(this))
            {
                IPartsEditorControl linkDlgEditor = (IPartsEditorControl)activeControl;
                if (null == linkDlgEditor)
                {
                    return false;
                }
                // The link editor answers for its own nodes.
                return linkDlgEditor.IsIncludeNodeID(dwNodeID);
            }

            // Item lookup by node.
            ParameterChannelItemInfo itemInfo = id.GetItemInfo_NodeID(dwNodeID);
            if (itemInfo == null)
            {
                return false;  // 引数が対象項目に紐付かなかった場合
            }
            // グリッド表示が表示されていれば、処理対象で「YES」を返す
            for (int iRow = 0; iRow < FlexGrid.Rows.Count; iRow++)
            {
                // Every cell is scanned, the title column included, and BuildGrid gives title
                // cells item IDs.
                for (int iCol = 0; iCol < FlexGrid.Cols.Count; iCol++)
                {
                    if ((null != FlexGrid.GetUserData(iRow, iCol)) && (itemInfo.ItemID == (UInt32)FlexGrid.GetUserData(iRow, iCol)))
                    {
                        // The first matching cell ends the scan.
                        return true;
                    }
                }
            }
            // グリッド表示には無かった場合は、仕様タイプ違いの「NO」を返す
            return false;
        }

        /// <summary>
        /// リソース解放作業。
        /// </summary>
        /// <param name="disposing"></param>
        protected override void Dispose(bool disposing)
        {
            // The container holds the context menu strip and the image list.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            // The base class disposes the child controls, the grid included.
            base.Dispose(disposing);
        }



        #region Component Designer generated code

        /// <summary>
        /// デザイナ サポートに必要なメソッドです。このメソッドの内容を
        /// コード エディタで変更しないでください。
        /// </summary>
        public virtual void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.ContextMenuStrip = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.btnCut = new System.Windows.Forms.ToolStripMenuItem();
            this.btnCopy = new System.Windows.Forms.ToolStripMenuItem();
            this.btnPaste = new System.Windows.Forms.ToolStripMenuItem();
            this.MenuSeparator = new System.Windows.Forms.ToolStripSeparator();
            this.btnUndo = new System.Windows.Forms.ToolStripMenuItem();
            this.btnRedo = new System.Windows.Forms.ToolStripMenuItem();
            this.FlexGrid = new Mileria.GXW3.WorkWindow.Parameter.Common.C1FlexGridEx();
            ((System.ComponentModel.ISupportInitialize)(this.FlexGrid)).BeginInit();
            this.SuspendLayout();
            // 
            // FlexGrid
            // 
            this.FlexGrid.AllowDragging = C1.Win.C1FlexGrid.AllowDraggingEnum.None;
            this.FlexGrid.ContextMenuStrip = this.ContextMenuStrip;
            this.FlexGrid.AllowSorting = C1.Win.C1FlexGrid.AllowSortingEnum.None;
            this.FlexGrid.AutoGenerateColumns = false;
            this.FlexGrid.ColumnInfo = "2,1,0,0,0,90,Columns:";
            this.FlexGrid.Dock = System.Windows.Forms.DockStyle.Fill;
            this.FlexGrid.DrawMode = C1.Win.C1FlexGrid.DrawModeEnum.OwnerDraw;
            this.FlexGrid.EditOptions = ((C1.Win.C1FlexGrid.EditFlags)(94));
            this.FlexGrid.ExtendLastCol = true;
            this.FlexGrid.KeyActionEnterEx = C1.Win.C1FlexGrid.KeyActionEnum.MoveAcross;
            this.FlexGrid.Location = new System.Drawing.Point(0, 0);
            this.FlexGrid.Name = "FlexGrid";
            this.FlexGrid.Rows.Count = 1;
            this.FlexGrid.Rows.DefaultSize = 18;
            this.FlexGrid.ScrollOptions = ((C1.Win.C1FlexGrid.ScrollFlags)(2));
            this.FlexGrid.ShowSortPosition = C1.Win.C1FlexGrid.ShowSortPositionEnum.None;
            this.FlexGrid.Size = new System.Drawing.Size(377, 256);
            this.FlexGrid.TabIndex = 0;
            this.FlexGrid.Tree.Column = 0;
            this.FlexGrid.Tree.Style = ((C1.Win.C1FlexGrid.TreeStyleFlags)(((C1.Win.C1FlexGrid.TreeStyleFlags.Lines | C1.Win.C1FlexGrid.TreeStyleFlags.Symbols) 
            | C1.Win.C1FlexGrid.TreeStyleFlags.Leaf)));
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
            this.FlexGrid.MouseUp += new System.Windows.Forms.MouseEventHandler(this.ParameterGrid_MouseUp);
            this.FlexGrid.BeforeMouseDown += new C1.Win.C1FlexGrid.BeforeMouseDownEventHandler(this.ParameterGrid_BeforeMouseDown);
            // 
            // ContextMenuStrip
            // 
            this.ContextMenuStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.btnUndo,
            this.btnRedo,
            this.MenuSeparator,
            this.btnCut,
            this.btnCopy,
            this.btnPaste});
            this.ContextMenuStrip.Name = "contextMenuStrip1";
            this.ContextMenuStrip.Size = new System.Drawing.Size(66, 98);
            this.ContextMenuStrip.Opening += new System.ComponentModel.CancelEventHandler(this.UpdateContextMenuItems);
            // 
            // btnCut
            // 
            this.btnCut.Name = "Cut";
            this.btnCut.Size = new System.Drawing.Size(65, 22);
            this.btnCut.Click += new System.EventHandler(this.Cut_Click);
            // 
            // btnCopy
            // 
            this.btnCopy.Name = "Copy";
            this.btnCopy.Size = new System.Drawing.Size(65, 22);
            this.btnCopy.Click += new System.EventHandler(this.Copy_Click);
            // 
            // btnPaste
            // 
            this.btnPaste.Name = "Paste";
            this.btnPaste.Size = new System.Drawing.Size(65, 22);
            this.btnPaste.Click += new System.EventHandler(this.Paste_Click);
            // 
            // MenuSeparator
            // 
            this.MenuSeparator.Name = "toolStripSeparator1";
            this.MenuSeparator.Size = new System.Drawing.Size(62, 6);
            // 
            // btnUndo
            // 
            this.btnUndo.Name = "Undo";
            this.btnUndo.Size = new System.Drawing.Size(65, 22);
            this.btnUndo.Click += new System.EventHandler(this.Undo_Click);
            // 
            // btnRedo
            // 
            this.btnRedo.Name = "Redo";
            this.btnRedo.Size = new System.Drawing.Size(65, 22);
            this.btnRedo.Click += new System.EventHandler(this.Redo_Click);
            // 
            // ChannelParameterControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.FlexGrid);
            this.Name = "ChannelParameterControl";
            this.Size = new System.Drawing.Size(377, 256);
            ((System.ComponentModel.ISupportInitialize)(this.FlexGrid)).EndInit();
            this.ResumeLayout(false);
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ChannelParameterControl));
            this.imageList1 = new System.Windows.Forms.ImageList(this.components);
            this.imageList1.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageList1.ImageStream")));
            this.imageList1.TransparentColor = System.Drawing.Color.Fuchsia;
            this.imageList1.Images.SetKeyName(0, "Cut");
            this.imageList1.Images.SetKeyName(1, "Paste");
            this.imageList1.Images.SetKeyName(2, "Copy");
            this.imageList1.Images.SetKeyName(3, "Undo");
            this.imageList1.Images.SetKeyName(4, "Redo");
            this.btnCut.Image = this.imageList1.Images["Cut"];
            this.btnCopy.Image = this.imageList1.Images["Copy"];
            this.btnPaste.Image = this.imageList1.Images["Paste"];
            this.btnUndo.Image = this.imageList1.Images["Undo"];
            this.btnRedo.Image = this.imageList1.Images["Redo"];
        }
        #endregion

        /// <summary>
        /// Key of m_DescriLibrary. Struct equality compares both fields, so two keys with the same
        /// row and column find the same entry.
        /// </summary>
        public struct DICTIONARY_LIBRARY_KEY
        {
            /// <summary>
            /// Grid row, including the header offset added when the table was built.
            /// </summary>
            public int iDictiRow;
            /// <summary>
            /// Grid column as given by the built-in array.
            /// </summary>
            public int iDictiCol;
        };

    }
}
